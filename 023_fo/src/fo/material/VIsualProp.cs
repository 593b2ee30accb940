/*
 * Holds a material's visual look on top of the surface properties from SurfaceProp: an RGB colour,
 * optional texture, reflection and bump map objects, and texture scale. The copy constructor and
 * copyFrom copy these visual fields, sharing the map objects rather than cloning them. toXML turns
 * the surface XML, colour, texture and reflection link into an Appearence element and keeps it in
 * xml.
 */
using System.Xml.Serialization;

using xml.render;
using drarebex.xml;

namespace fo.material
{
    public class VisualProp:SurfaceProp
    {
    
        public static string defTag = "VisualProperty";

        public ListObject texture = null;
        public ListObject refl_map = null;
        public ListObject bump_map = null;

        public bool _byTexture = false;

        public double texture_amount = 1.0;
        public double size_x = 100.0;
        public double size_y = 100.0;

        public int red = 0;
        public int green = 0;
        public int blue = 0;


        public VisualProp()
        {
        }

        public VisualProp(VisualProp p)
            : base(p)
        {
            usedCount = p.usedCount;

            texture = p.texture;
            refl_map = p.refl_map;
            bump_map = p.bump_map;
            texture_amount = p.texture_amount;
            size_x = p.size_x;
            size_y = p.size_y;

            red = p.red;
            green = p.green;
            blue = p.blue;
        }

        public override void copyFrom(ListObject object1)
        {
            base.copyFrom(object1);

            if (object1 is VisualProp)
            {
                VisualProp v = (VisualProp)object1;

                texture = v.texture;
                refl_map = v.refl_map;
                bump_map = v.bump_map;
                texture_amount = v.texture_amount;
                size_x = v.size_x;
                size_y = v.size_y;
                red = v.red;
                green = v.green;
                blue = v.blue;
            }
        }

        public override ElementXML toXML(string tag)
        {
            // The element is built only on the first call and cached in xml. Later calls return it
            // unchanged, whatever tag they pass.
            if (xml == null)
            {
                SurfacePropertyType spt = (SurfacePropertyType)base.toXML(SurfaceProp.defTag);
                Appearence appearence = new Appearence(tag, Name);

                appearence.setSurfaceProperty(spt);

                // цвет элемента
                appearence.setColor(new ColorRGBType(red, green, blue));

                // текстура
                if (texture != null)
                {
                    // texture_amount, size_x and size_y reach the XML only here, so they are
                    // written only when a texture is set.
                    TexturePlanarType tm = new TexturePlanarType("TextureMap", texture.getLinkXML("TextureMapLink"), texture_amount, size_x, size_y);

                    appearence.setTexture(tm);
                }

                // отражение, ссылка на текстуру
                if (refl_map != null)
                {
                    appearence.setRefMap(refl_map.getLinkXML("RefMapLink"));
                }

                xml = appearence;
            }

            return xml;
        }

        public bool HaveTexture
        {
           get
            {
                // A texture object whose Name is null or empty counts as no texture.
                return (texture != null) && !string.IsNullOrEmpty(texture.Name);
            }
        }
    } //class VisualProp
}

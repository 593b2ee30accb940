/*
 * Holds a surface's visual attributes (surface property, color, texture mapping and a texture
 * link) as a labelled element. Each setter stores its value in the field and passes the same value
 * to addElement. The full constructor does that for all four parts, while the copy constructor
 * sets the fields only.
 */
namespace xml.render
{
    /**
     *  Класс  визуальных  характеристик  
     **/
    public class Appearence : xml.base_Renamed.CommonLabelType
    {
        ///<summary> визуальные характеристики поверхности</summary>
        public SurfacePropertyType property;
        ///<summary> цвет </summary>
        public ColorRGBType color;
        ///<summary> параметры текстуриирования</summary>
        public TexturePlanarType textureMap;

        ///<summary> ссылка на текстуру</summary>
        public base_Renamed.DataLinkType refMapLink;

        /// <summary>
        /// Each of the four parts is stored in its field and added through addElement, in this
        /// order.
        /// </summary>
        public Appearence(string tag, string name, SurfacePropertyType sp, ColorRGBType colorRGB, TexturePlanarType textureMap, base_Renamed.DataLinkType refMap) :base(tag,name,"")
        {
            addElement(this.property = sp);
            addElement(this.color = colorRGB);
            addElement(this.textureMap = textureMap);
            addElement(this.refMapLink = refMap);
        }
        /// <summary>
        /// Starts with no parts; the set methods add them one at a time.
        /// </summary>
        public Appearence(string tag, string name) : base(tag,name,"")
        {
        }
        public virtual void setSurfaceProperty(SurfacePropertyType sp){ 
            addElement(this.property = sp);
        }
        public virtual void setColor(ColorRGBType colorRGB){
            addElement(this.color = colorRGB);
        }
        public virtual void setTexture(TexturePlanarType textureMap) {
            addElement(this.textureMap = textureMap);
        }
        public virtual void setRefMap(base_Renamed.DataLinkType refMap) {
            addElement(this.refMapLink = refMap);
        }
        /**
	 * Конструктор-копт
	 */
        public Appearence(Appearence src)
            : base(src)
        {
            // Fields are set directly here without addElement, unlike the other constructor and
            // the setters.
            this.property = src.property;
            this.color = src.color;
            this.textureMap = src.textureMap;
            this.refMapLink = src.refMapLink;
        }
    }
}

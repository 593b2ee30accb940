/*
 * Declares two types: a profile core material element, whose body appends a ProfileCorePropertyXML
 * after the surface data, and a material list that wraps each material of an array in
 * MaterialOuterXML, keeping their order.
 */
using static SupportClass;

using fo;


namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class MaterialProfileCoreXML : MaterialSurfaceXML
    {
        public const string DefaultTag = "MATERIALPROFILECORE";
        internal ProfileCorePropertyXML m_property;

        public MaterialProfileCoreXML(fo.Material mat) : base(mat)
        {
            m_property = new ProfileCorePropertyXML(mat);
        }
        public override void writeBody(string indent, DataStream stream)
        {
            base.writeBody(indent, stream);
            if (m_property != null) {
                m_property.writeElement(indent, stream);
            }
        }
    }

    public class MaterialOuterListXML : MaterialListXML
    {
        public MaterialOuterListXML(fo.Material[] mat)
        {
            // A null array gives qty 0 and a null materails array.
            if (mat == null) {
                qty = 0;
                materails = null;
            }
            else {
                qty = mat.Length;
                materails = new MaterialOuterXML[mat.Length];
                for (int i = 0; i < materails.Length; i++) {
                    materails[i] = new MaterialOuterXML(mat[i]);
                }
            }
        }
        static public MaterialOuterListXML getMaterialList(fo.ItemsMaterialsList mList)
        {
            // A list with no items yields null instead of an empty list element, so callers must
            // check for null.
            if (mList.ItemsCount == 0)
                return null;
            return new MaterialOuterListXML(mList.getMaterialArray());
        }
    }
}

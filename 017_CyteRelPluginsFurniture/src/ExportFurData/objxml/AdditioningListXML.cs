/*
 * Builds the ADDITIONINGSLIST element either from ready AdditioningXML items or from arrays of
 * accessory operation or accessory material properties, wrapping each source entry in a new
 * AdditioningXML in the same order. writeElement opens the tag, writeBody writes QTY and then each
 * item one indent level deeper, and writeElement closes the tag.
 */
using System;

using static SupportClass;

using fo;
using material = fo.material;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    // <!ELEMENT ADDITIONINGSLIST (QTY, ADDITIONING+)>
    public class AdditioningListXML : ElementXML
    {
        public int qty;
        public AdditioningXML[] additionings;

        public AdditioningListXML() { }

        public AdditioningListXML(AdditioningXML[] mat)
        {
            additionings = mat;
            // qty follows the array length, so a null array gives 0 and a three-item array gives
            // 3; the array is stored by reference, not copied.
            qty = (mat == null) ? 0 : mat.Length;
        }

        public AdditioningListXML(material.AccOperationProp[] mat)
        {
            // Null input gives qty 0 and a null array; writeBody then writes only the QTY
            // element.
            if (mat == null) {
                qty = 0;
                additionings = null;
            } else {
                qty = mat.Length;
                additionings = new AdditioningXML[mat.Length];
                for (int i = 0; i < additionings.Length; i++) {
                    additionings[i] = new AdditioningXML(mat[i]);
                }
            }
        }
        public AdditioningListXML(material.AccMaterialProp[] mat)
        {
            // Same rule as the operation-property constructor: null input leaves qty at 0 and no
            // items.
            if (mat == null) {
                qty = 0;
                additionings = null;
            } else {
                qty = mat.Length;
                additionings = new AdditioningXML[mat.Length];
                for (int i = 0; i < additionings.Length; i++) {
                    additionings[i] = new AdditioningXML(mat[i]);
                }
            }
        }
        public override void writeElement(string indent, DataStream stream)
        {
            // A null or empty m_xmlName falls back to ADDITIONINGSLIST; otherwise the name set on
            // the element is used for both tags.
            string tagName = (m_xmlName == null || m_xmlName.Length == 0) ? "ADDITIONINGSLIST" : m_xmlName;
            writeBeginTag(indent, tagName, stream, true);
            this.writeBody(indent, stream);
            writeEndTag(indent, tagName, stream, true);
        }
        public override void writeBody(string indent, DataStream stream)
        {
            String inIndent = indent + INDENTSTR;
            // QTY comes from the qty field, not from the array, so code that replaces the public
            // additionings array must update qty to match.
            writeElement(inIndent, stream, "QTY", qty);
            // The loop is skipped when additionings is null, leaving QTY as the only element.
            for (int i = 0; additionings != null && i < additionings.Length; i++) {
                additionings[i].writeElement(inIndent, stream);
            }
        }
    }
}

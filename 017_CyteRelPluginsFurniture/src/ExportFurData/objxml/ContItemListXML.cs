/*
 * Converts a ContPath into the CONTITEMLIST element. Each path entry's m_item becomes a
 * ContItemXML from ContItemXML.create, numbered by its position, and the items' perimeters are
 * summed as they are built. writeBody writes QTY, then PERIMETER only when the sum is above zero,
 * then every item.
 */
using System;

using static SupportClass;

using ContBase;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    // <!ELEMENT CONTITEMLIST (QTY, PERIMETER?, (CONTITEMLINE | CONTITEMCARC)+)>
    public class ContItemListXML : ElementXML
    {
        internal int qty;
        /// <summary>
        /// Running total of item perimeters; for example, a line of 100 and an arc of 47.1 give
        /// 147.1.
        /// </summary>
        internal double m_perimetr = 0.0;
        public ContItemXML[] items;

        public ContItemListXML(ContPath path)
        {
            qty = path.Count;
            items = new ContItemXML[qty];
            for (int i = 0; i < items.Length; i++) {
                items[i] = ContItemXML.create(path[i].m_item, i);
                m_perimetr += items[i].perimeter;
            }
        }
		
        public override void writeElement(string indent, DataStream stream)
        {
            string tagName = (m_xmlName == null || m_xmlName.Length == 0) ? "CONTITEMLIST" : m_xmlName;
            writeBeginTag(indent, tagName, stream, true);
            this.writeBody(indent, stream);
            writeEndTag(indent, tagName, stream, true);
        }
        public override void writeBody(string indent, DataStream stream)
        {
            String inIndent = indent + INDENTSTR;
            writeElement(inIndent, stream, "QTY", qty);
            // An empty path leaves the total at 0.0, so PERIMETER is left out and only QTY is
            // written.
            if (m_perimetr > 0) {
                writeElement(inIndent, stream, "PERIMETER", m_perimetr);
            }
            for (int i = 0; i < qty; i++) {
                items[i].writeElement(inIndent, stream);
            }
        }
    }
}

/*
 * Walks a singly linked chain of StraightSawcut nodes through Next, wraps each node in a
 * StraightSawcut1XML with a running id, and writes the resulting array preceded by its count.
 */
using System.Collections.Generic;
using fo;
using static SupportClass;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class StraightSawcut_1ListXML : ElementXML
    {
        #region fields

        /// <summary>
        /// количество
        /// </summary>
        public int qty;

        /// <summary>
        /// список распилов 
        /// </summary>
        public StraightSawcut1XML[] ss;

        #endregion

        public StraightSawcut_1ListXML(StraightSawcut arr)
        {
            // With a null chain, qty stays 0 and ss stays null; writeBody then writes QTY as 0 and
            // its loop never touches ss.
            if (arr != null)
            {
                // Ids start at 1 and follow chain order, so a chain of three nodes gets ids 1, 2,
                // 3 and qty 3.
                int id = 1;
                List<StraightSawcut1XML> ar = new List<StraightSawcut1XML>();
                StraightSawcut curr = arr;
                while (curr != null)
                {
                    ar.Add(new StraightSawcut1XML(curr, id));
                    curr = curr.Next;
                    id++;
                }

                qty = ar.Count;
                ss = ar.ToArray();
            }

            ElementName = "SAWCUT_1";
        }

        public override void writeElement(string indent, DataStream stream)
        {
            // Falls back to STRAIGHTSAWCUT_1_LIST when no element name is stored.
            string eName = (m_xmlName == null || m_xmlName == string.Empty)
                               ? "STRAIGHTSAWCUT_1_LIST"
                               : m_xmlName;

            writeBeginTag(indent, eName, stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, eName, stream, true);
        }

        public override void writeBody(string indent, DataStream stream)
        {
            string indent1 = indent + INDENTSTR;

            writeElement(indent1, stream, "QTY", qty);
            // The loop is bounded by qty, which always equals ss.Length because both come from the
            // same list.
            for (int i = 0; i < qty; i++)
            {
                ss[i].writeElement(indent1, stream);
            }
        }
    }
}

/*
 * XML element wrappers for a linked list of straight saw cuts and an array of path strings. Each
 * constructor copies its source into an array with a count. writeElement emits an opening tag, a
 * QTY child and then each item, using m_xmlName when it is set and a fixed tag otherwise. Bodies
 * are indented one INDENTSTR deeper than the enclosing tag.
 */
using drarebex.util;
using CyteRel.bCAD4;
using System.Collections.Generic;
using Properties = CyteRel.Plugins.Furniture.ExportData.Properties;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    // список пилы
    public class StraightSawcutListXML : ElementXML
    {
        public int qty;
        public StraightSawcutXML[] ss;

        /// <summary>
        /// Walks the Next chain and numbers cuts from 1. A null head leaves qty 0 and ss null, and
        /// the write then emits only QTY.
        /// </summary>
        public StraightSawcutListXML(fo.StraightSawcut arr)
        {
            if (arr != null)
            {
                int id = 1;
                List<StraightSawcutXML> list = new List<StraightSawcutXML>();
                for (fo.StraightSawcut s = arr; s != null; s = s.Next)
                {
                    list.Add(new StraightSawcutXML(s, id));
                    id++;
                }
                qty = list.Count;
                ss = list.ToArray();
            }
            ElementName = "SAWCUT";
        }

        public override void writeElement(string indent, SupportClass.DataStream stream)
        {
            string tag = string.IsNullOrEmpty(m_xmlName) ? "STRAIGHTSAWCUTLIST" : m_xmlName;
            writeBeginTag(indent, tag, stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, tag, stream, true);
        }


        public override void writeBody(string indent, SupportClass.DataStream stream)
        {
            string ind = indent + INDENTSTR;
            writeElement(ind, stream, "QTY", qty);
            // The loop is bounded by qty rather than ss.Length, so the two must agree.
            for (int i = 0; i < qty; i++)
                ss[i].writeElement(ind, stream);
        }
    }

    // путь к панелям при экспорте в bCUT
    public class PathItemListXML : ElementXML
    {
        public int qty;
        public PathItemXML[] items;

        /// <summary>
        /// Items are numbered from 0, unlike the saw cuts. Null or empty input leaves qty 0 and
        /// items null, which writeBody handles because its loop runs qty times.
        /// </summary>
        public PathItemListXML(string[] path)
        {
            if (path != null && path.Length > 0)
            {
                qty = path.Length;
                items = new PathItemXML[qty];
                for (int i = 0; i < path.Length; i++)
                    items[i] = new PathItemXML(i, path[i]);
            }
        }

        public override void writeElement(string indent, SupportClass.DataStream stream)
        {
            string tag = string.IsNullOrEmpty(m_xmlName) ? "PATHITEMLIST" : m_xmlName;
            writeBeginTag(indent, tag, stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, tag, stream, true);
        }

        public override void writeBody(string indent, SupportClass.DataStream stream)
        {
            string ind = indent + INDENTSTR;
            writeElement(ind, stream, "QTY", qty);
            for (int i = 0; i < qty; i++)
                items[i].writeElement(ind, stream);
        }
    }

}

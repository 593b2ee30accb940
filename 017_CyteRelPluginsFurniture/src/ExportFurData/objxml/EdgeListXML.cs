/*
 * Turns edge data into nested XML elements written to a DataStream. EdgeListXML converts an Edge
 * array into EdgeXML children through UtilsXML.getEdge, then writes a QTY count followed by each
 * child. EdgeParamXML writes one indexed, named numeric parameter. Both types emit the opening
 * tag, then writeBody, then the closing tag, with body children placed one INDENTSTR deeper.
 */
using System;
using static SupportClass;
using fo;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class EdgeParamXML : ElementXML
    {
        // Индекс параметра
        public int index;
        // Имя параметра
        public String name = String.Empty;
        // значение
        public double value_Renamed;

        public EdgeParamXML(int paramIndex, String paramName, double paramValue)
        {
            index = paramIndex;
            // String.Copy throws on null, so paramName must not be null.
            name = String.Copy(paramName);
            value_Renamed = paramValue;
        }
        public override void writeElement(String indent, DataStream stream)
        {
            writeBeginTag(indent, "EDGEPARAM", stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, "EDGEPARAM", stream, true);
        }
        public override void writeBody(String indent, DataStream stream)
        {
            String contentIndent = indent + INDENTSTR;
            writeElement(contentIndent, stream, "INDEX", index);
            writeElement(contentIndent, stream, "NAME", name);
            writeElement(contentIndent, stream, "VALUE", value_Renamed);
        }
    }

    public class EdgeListXML : ElementXML
    {
        public int qty;
        public EdgeXML[] edges;

        /// <summary>
        /// A null or empty input leaves qty at 0 and edges null. writeBody loops only up to qty, so
        /// the null array is never read.
        /// </summary>
        public EdgeListXML(Edge[] edge)
        {
            if (edge == null || edge.Length == 0)
            {
                qty = 0;
                edges = null;
                return;
            }
            qty = edge.Length;
            edges = new EdgeXML[qty];
            for (int i = 0; i < edges.Length; i++)
            {
                // Each edge is converted with its position as index, so the third edge gets 2, and
                // every child uses the tag name EDGE.
                edges[i] = UtilsXML.getEdge(edge[i], i, "EDGE");
            }
        }
        public override void writeElement(String indent, DataStream stream)
        {
            // A name set in m_xmlName replaces the default EDGELIST tag.
            String tagName = String.IsNullOrEmpty(m_xmlName) ?
                "EDGELIST" : m_xmlName;
            writeBeginTag(indent, tagName, stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, tagName, stream, true);
        }
        public override void writeBody(String indent, DataStream stream)
        {
            String contentIndent = indent + INDENTSTR;
            writeElement(contentIndent, stream, "QTY", qty);
            for (int i = 0; i < qty; i++)
            {
                edges[i].writeElement(contentIndent, stream);
            }
        }
    }
}

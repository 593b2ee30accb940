/*
 * Builds an XML list of an edge's parameters by pairing names from the edge template with values
 * from the edge by position. It writes the list as a QTY count followed by one element per
 * parameter, named EDGEPARAMLIST unless an XML name has been set.
 */
using System;
using drarebex.util;
using fo;
using DataStream = SupportClass.DataStream;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    /// <summary>
    /// класс представлени€ списка параметров кромки в XML-формате 
    /// прекласс дл€ AccBindingXML
    /// </summary>
    public class EdgeParamListXML : ElementXML
    {
        public int qty;
        public EdgeParamXML[] param;

        public EdgeParamListXML(fo.Edge edge, fo.Edges.IEdge template)
        {
            // A template with no parameters leaves param null and qty zero, so writeBody emits
            // only QTY 0 and never touches the array.
            if (template.ParametersCount == 0)
            {
                qty = 0;
                param = null;
                return;
            }
            String[] paramNames = template.ParametersName();
            double[] paramValues = edge.getEdgeParam();
            // The array length follows the template's count, so the names and values arrays must
            // each hold at least that many entries or indexing throws.
            param = new EdgeParamXML[template.ParametersCount];
            qty = param.Length;
            for (int i = 0; i < param.Length; ++i)
            {
                param[i] = new EdgeParamXML(i, paramNames[i], paramValues[i]);
            }
        }

        public override void writeElement(string indent, DataStream stream)
        {
            string eltName = String.IsNullOrEmpty(m_xmlName) ? "EDGEPARAMLIST" : m_xmlName;
            writeBeginTag(indent, eltName, stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, eltName, stream, true);
        }

        /* пример элемента EDGE
        <SET_T_180.00_I>
          <ID>29</ID>
          <PARAMLIST>
            <QTY>1</QTY>
            <PARAM>
              <NAME>SetBack</NAME>
              <VALUE>0</VALUE>
            </PARAM>
          </PARAMLIST>
        </SET_T_180.00_I>
         */
        public override void writeBody(string indent, DataStream stream)
        {
            string innerIndent = indent + INDENTSTR;
            writeElement(innerIndent, stream, "QTY", qty);
            for (int i = 0; i < qty; ++i)
            {
                param[i].writeElement(innerIndent, stream);
            }
        }
    }
}

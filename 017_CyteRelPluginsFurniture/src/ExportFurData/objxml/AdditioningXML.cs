/*
 * Wraps one accessory material or accessory operation as an XML element holding its name, norm
 * value and unit. Only the material form carries a PATH list; the operation form leaves it null,
 * so no PATH element is written for it.
 */
using static SupportClass;
using fo.material;
using drarebex.util;
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class AdditioningXML : ElementXML
    {
        public String m_name = String.Empty;

        public PathItemListXML m_path = null;
        public Double m_norm;
        public int m_unit;

        public AdditioningXML(AccMaterialProp ap)
        {
            m_name = ap.material.Name;

            m_norm = ap.normValue;
            m_unit = ap.material.measure;

            m_path = new PathItemListXML(ap.path);
            m_path.ElementName = "PATH";
        }

        public AdditioningXML(AccOperationProp ap)
        {
            m_name = ap.operation.Name;

            m_norm = ap.normValue;
            m_unit = ap.operation.measure;

            m_path = null;
        }

        public override void writeElement(string indent, DataStream stream)
        {
            // An explicit element name set on the instance wins over the inherited default tag.
            String tag = (String.IsNullOrEmpty(m_xmlName)) ? DefaultTag : m_xmlName;
            writeBeginTag(indent, tag, stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, tag, stream, true);
        }

        public override void writeBody(string indent, DataStream stream)
        {
            String indentElemXML = indent + INDENTSTR;

            base.writeElement(indentElemXML, stream, "NAME", m_name);
            // PATH appears only when the list exists and has at least one item; NAME, NORM and
            // UNIT are always written, one indent level below the tag.
            if (m_path != null && m_path.items != null && m_path.items.Length > 0)
                m_path.writeElement(indentElemXML, stream);
            base.writeElement(indentElemXML, stream, "NORM", m_norm);
            base.writeElement(indentElemXML, stream, "UNIT", m_unit);

        }
    }
}

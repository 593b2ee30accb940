/*
 * Writes a price as a VALUE together with the currency name and sign from a CurrencyProp, under
 * PRICE unless another element name was set.
 */
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class PriceXML : ElementXML
    {
        public Double m_value;
        public fo.material.CurrencyProp m_prop;

        public PriceXML(Double value, fo.material.CurrencyProp property)
        {
            // NaN and negative inputs are stored as 0, so both -5 and NaN export as a value of 0.
            if (Double.IsNaN(value) || (value < 0))
            {
                m_value = 0;
            }
            else
            {
                m_value = value;
            }
            m_prop = property;
        }

        public override void writeElement(string indent, SupportClass.DataStream stream)
        {
            // Nothing is written when there is no currency, which also keeps writeBody from
            // reading m_prop when it is null.
            if (m_prop != null)
            {
                string name = (string.IsNullOrEmpty(m_xmlName)) ? "PRICE" : m_xmlName;
                writeBeginTag(indent, name, stream, true);
                writeBody(indent, stream);
                writeEndTag(indent, name, stream, true);
            }
        }

        public override void writeBody(string indent, SupportClass.DataStream stream)
        {
            string indObj = indent + INDENTSTR;
            writeElement(indObj, stream, "VALUE", m_value);
            writeElement(indObj, stream, "CURRENCY", m_prop.Name);
            writeElement(indObj, stream, "SIGN", m_prop.indication);
        }
    }
}

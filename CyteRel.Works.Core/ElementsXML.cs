using System;
using System.Globalization;
using System.Xml;

namespace CyteRel.Works.Core
{
    /// <summary>
    /// One setting as one element. Numbers are written with the invariant culture ('.' decimal
    /// mark, full precision), booleans as "true"/"false", so XmlReader's ReadElementContentAs*
    /// read them back; strings pass through StringToXML.
    /// </summary>
    public static class ElementsXML
    {
        public static void WriteDoubleElement(XmlWriter writer, string name, double val)
        {
            writer.WriteElementString(name, val.ToString("R", CultureInfo.InvariantCulture));
        }

        public static void WriteIntElement(XmlWriter writer, string name, int val)
        {
            writer.WriteElementString(name, val.ToString(CultureInfo.InvariantCulture));
        }

        public static void WriteBoolElement(XmlWriter writer, string name, bool val)
        {
            writer.WriteElementString(name, val ? "true" : "false");
        }

        public static void WriteStringElement(XmlWriter writer, string name, string val)
        {
            writer.WriteElementString(name, StringToXML.stringToXML(val));
        }

        /// <summary>
        /// Reads the number in the element the reader stands on and moves past its end. A ','
        /// decimal mark, as a hand-edited file on a comma locale has it, reads the same as '.'.
        /// </summary>
        public static double ReadElementDouble(XmlReader reader)
        {
            string s = reader.ReadElementContentAsString().Trim().Replace(',', '.');
            return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}

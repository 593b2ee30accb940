using System;
using System.Globalization;
using System.Text;
using System.Xml;

namespace CyteRel.Works.Core
{
    /// <summary>
    /// Text kept in the program's XML files. stringToXML turns the markup characters and every
    /// character outside printable ASCII into character references, so the text survives files
    /// written byte by byte in an ANSI code page and values with line breaks or edge blanks;
    /// StringFromXML turns them back.
    /// </summary>
    public static class StringToXML
    {
        public static string stringToXML(string val)
        {
            if (val == null)
                return string.Empty;
            StringBuilder sb = new StringBuilder(val.Length);
            foreach (char c in val)
            {
                switch (c)
                {
                    case '&': sb.Append("&amp;"); break;
                    case '<': sb.Append("&lt;"); break;
                    case '>': sb.Append("&gt;"); break;
                    case '"': sb.Append("&quot;"); break;
                    case '\'': sb.Append("&apos;"); break;
                    default:
                        if (c < ' ' || c > '~')
                            sb.Append("&#").Append(((int)c).ToString(CultureInfo.InvariantCulture)).Append(';');
                        else
                            sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        public static string StringFromXML(string val)
        {
            if (val == null)
                return string.Empty;
            StringBuilder sb = new StringBuilder(val.Length);
            for (int i = 0; i < val.Length; i++)
            {
                int end = val[i] == '&' ? val.IndexOf(';', i) : -1;
                string code = end > i ? val.Substring(i + 1, end - i - 1) : null;
                string text = code == null ? null : decode(code);
                if (text == null)
                {
                    sb.Append(val[i]);
                    continue;
                }
                sb.Append(text);
                i = end;
            }
            return sb.ToString();
        }

        private static string decode(string code)
        {
            switch (code)
            {
                case "amp": return "&";
                case "lt": return "<";
                case "gt": return ">";
                case "quot": return "\"";
                case "apos": return "'";
            }
            int n;
            if (code.StartsWith("#x", StringComparison.OrdinalIgnoreCase)
                && int.TryParse(code.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out n))
                return ((char)n).ToString();
            if (code.StartsWith("#") && int.TryParse(code.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out n))
                return ((char)n).ToString();
            return null;
        }

        /// <summary>Reads the value of the attribute the reader stands on.</summary>
        public static string ReadStringContent(XmlReader reader)
        {
            return StringFromXML(reader.ReadContentAsString());
        }

        /// <summary>Reads the text of the element the reader stands on and moves past its end.</summary>
        public static string ReadElementStringContent(XmlReader reader)
        {
            return StringFromXML(reader.ReadElementContentAsString());
        }
    }
}

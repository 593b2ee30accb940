/*
 * Writes one indexed path entry as a PATHITEM element with INDEX and VALUE children.
 */
using System;

using fo;
using static SupportClass;
using fo.util;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class PathItemXML : ElementXML
    {
        public int index = 0;
		public string value = string.Empty;

        public PathItemXML(int idx, string val)
        {
            index = idx;
            // String.Copy throws ArgumentNullException on null, so val must not be null. The
            // constructor stores its own copy of the text.
            value = String.Copy(val);
        }

        public override void writeElement(string indent, DataStream stream)
        {
            writeBeginTag(indent, "PATHITEM", stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, "PATHITEM", stream, true);
        }

        public override void writeBody(string indent, DataStream stream)
        {
            string auxIndent = indent + INDENTSTR;
            writeElement(auxIndent, stream, "INDEX", index);
			writeElement(auxIndent, stream, "VALUE", value);
        }
    }
}

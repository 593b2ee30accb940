/*
 * Captures an edge slot's ID, name and contour as the EDGEGEOMFORM element, converting the contour
 * through ContourXML and writing it after GUID and NAME.
 */
using System;

using fo;
using fo.Edges;

using CyteRel.bCAD4;
using static SupportClass;

using CyteRel.Plugins.Furniture.paneldrawing;



namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class EdgeGeomFormXML : ElementXML
    {
        public Guid GUID;
        public string name = string.Empty;
        public ContourXML contour;

        public EdgeGeomFormXML(EdgeSlot edge)
        {
            GUID = edge.EdgeID;
            // String.Copy throws ArgumentNullException if the slot's Name is null.
            name = String.Copy(edge.Name);
            contour = new ContourXML(edge.getContour());
        }

        public override void writeElement(string indent, DataStream stream)
        {
            string tagName = (m_xmlName == null || m_xmlName.Length == 0) ? "EDGEGEOMFORM" : m_xmlName;
            writeBeginTag(indent, tagName, stream, true);
            this.writeBody(indent, stream);
            writeEndTag(indent, tagName, stream, true);
        }
        public override void writeBody(string indent, DataStream stream)
        {
            String inIndent = indent + INDENTSTR;
            // Guid.ToString gives 32 lower-case hex digits in hyphenated groups; here they are
            // upper-cased and wrapped in braces.
            writeElement(inIndent, stream, "GUID", "{" + GUID.ToString().ToUpper() + "}");
            writeElement(inIndent, stream, "NAME", name);
            contour.writeElement(inIndent, stream);
        }
    }
}

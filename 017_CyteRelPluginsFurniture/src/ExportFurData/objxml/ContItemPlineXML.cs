/*
 * Represents a polyline contour item as CONTITEMPLINE. The base class's writeBody writes the
 * fields that come first, then the polyline's vertices are written inside a BODY element one
 * indent level further in. The perimeter stored here is what ContItemListXML adds into its list
 * total.
 */
using System;

using static SupportClass;

using ContBase;


namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    // <!ELEMENT CONTITEMPLINE (INDEX, EDGETYPES, LINETYPE, POLELINETYPE, PERIMETER, BODY)>
    public class ContItemPlineXML : ContItemXML
    {
        public VertexPlineXML[] body = null;

        public ContItemPlineXML(PolyLine pl, int idx) : base(idx)
        {
            double[] data = pl.getShape();
            // getShape returns a flat array with three numbers per vertex, so 12 values give 4
            // vertices. Integer division drops any remainder, so 13 values also give 4. Each
            // VertexPlineXML receives the whole array and its vertex number.
            body = new VertexPlineXML[data.Length / 3];
            for (int i = 0; i < body.Length; i++) {
                body[i] = new VertexPlineXML(data, i);
            }
            perimeter = pl.getPerimeter();
        }

        public override void writeElement(string indent, DataStream stream)
        {
            writeBeginTag(indent, "CONTITEMPLINE", stream, true);
            this.writeBody(indent, stream);
            writeEndTag(indent, "CONTITEMPLINE", stream, true);
        }

        public override void writeBody(string indent, DataStream stream) {
            base.writeBody(indent, stream);
            String inIndent = indent + INDENTSTR;
            String inIndent2 = inIndent + INDENTSTR;
            writeBeginTag(inIndent, "BODY", stream, true);
            for (int i = 0; i < body.Length; i++) {
                body[i].writeElement(inIndent2, stream);
            }
            writeEndTag(inIndent, "BODY", stream, true);
        }
    }
}

/*
 * Writes one polyline vertex as VERTEXPLINE, putting its index in the polyline before the X, Y and
 * Z values.
 */
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class VertexPlineXML : VertexXML
    {
        public int index = 0;

        public VertexPlineXML(double[] pline, Int32 vertIdx): base(pline, vertIdx)
        {
            index = vertIdx;
        }

        public override void writeElement(string indent, SupportClass.DataStream stream)
        {
            writeBeginTag(indent, "VERTEXPLINE", stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, "VERTEXPLINE", stream, true);
        }

        public override void writeBody(string indent, SupportClass.DataStream stream)
        {
            System.String indObj = indent + INDENTSTR;
            writeElement(indObj, stream, "INDEX", index);
            // The base gets the outer indent, not indObj, because it adds one indent level itself;
            // this keeps INDEX and the coordinates at the same depth.
            base.writeBody(indent, stream);
        }
    }
}

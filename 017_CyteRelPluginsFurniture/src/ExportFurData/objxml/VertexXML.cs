/*
 * Holds one point whose coordinates are rounded with Round.roundDoubleGeom when it is built. It
 * writes them as X, Y and Z under VERTEX or under the element name that was set.
 */
using System;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class VertexXML : ElementXML
    {
        public double X = 0;
        public double Y = 0;
        public double Z = 0;

        public VertexXML(double x, double y, double z)
        {
            X = Round.roundDoubleGeom(x);
            Y = Round.roundDoubleGeom(y);
            Z = Round.roundDoubleGeom(z);
        }

        public VertexXML(double[] vert)
            : this(vert[0], vert[1], vert[2])
        {
        }

        /// <summary>
        /// Reads the vertex at vertIdx from a flat array of x, y, z triples: vertIdx 2 takes
        /// elements 6, 7 and 8, so the array needs at least vertIdx * 3 + 3 entries.
        /// </summary>
        public VertexXML(double[] pline, Int32 vertIdx)
        {
            Int32 indx = vertIdx * 3;
            X = pline[indx++];
            Y = pline[indx++];
            Z = pline[indx];
            X = Round.roundDoubleGeom(X);
            Y = Round.roundDoubleGeom(Y);
            Z = Round.roundDoubleGeom(Z);
        }

        public override void writeElement(string indent, SupportClass.DataStream stream)
        {
            string name = string.IsNullOrEmpty(m_xmlName)?"VERTEX":m_xmlName;
            writeBeginTag(indent, name, stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, name, stream, true);
        }

        public override void writeBody(string indent, SupportClass.DataStream stream)
        {
            System.String indObj = indent + INDENTSTR;
            writeElement(indObj, stream, "X", X);
            writeElement(indObj, stream, "Y", Y);
            writeElement(indObj, stream, "Z", Z);
        }

        /// <summary>
        /// Two vertices count as equal when every coordinate differs by less than 2, so (0,0,0)
        /// equals (1.5,0,0) but not (2,0,0). The other vertex's coordinates are rounded in place
        /// before the comparison.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            VertexXML v = obj as VertexXML;
            if (v == null) return false;
            v.X = Round.roundDoubleGeom(v.X);
            v.Y = Round.roundDoubleGeom(v.Y);
            v.Z = Round.roundDoubleGeom(v.Z);
            Double dX = Math.Abs(X - v.X);
            Double dY = Math.Abs(Y - v.Y);
            Double dZ = Math.Abs(Z - v.Z);
            return (dX < 2) && (dY < 2) && (dZ < 2);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

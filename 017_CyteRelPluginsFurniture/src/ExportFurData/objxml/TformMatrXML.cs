/*
 * Holds a 4x4 transformation matrix and writes it as sixteen elements, A00 through A33. Each
 * element goes through the same writer overload with 7 as its last argument.
 */
using static SupportClass;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public class TformMatrXML : ElementXML
	{
		/// <summary>
		/// Field aRC holds row R, column C.
		/// </summary>
		public double a00 = 0;
		public double a01 = 0;
		public double a02 = 0;
		public double a03 = 0;

		public double a10 = 0;
		public double a11 = 0;
		public double a12 = 0;
		public double a13 = 0;

		public double a20 = 0;
		public double a21 = 0;
		public double a22 = 0;
		public double a23 = 0;

		public double a30 = 0;
		public double a31 = 0;
		public double a32 = 0;
		public double a33 = 0;

		/// <summary>
		/// The array is read row by row, so element 4*R+C goes to aRC; for example, matr[6] goes to
		/// a12. The array must hold at least 16 values, or indexing throws.
		/// </summary>
		public TformMatrXML(double[] matr)
		{
			a00 = matr[0];
            a01 = matr[1];
            a02 = matr[2];
            a03 = matr[3];

            a10 = matr[4];
            a11 = matr[5];
            a12 = matr[6];
            a13 = matr[7];

            a20 = matr[8];
            a21 = matr[9];
            a22 = matr[10];
            a23 = matr[11];

            a30 = matr[12];
            a31 = matr[13];
            a32 = matr[14];
            a33 = matr[15];
		}

		public override void writeElement(string indent, DataStream stream)
		{
			// A null or empty m_xmlName falls back to TFORMMATR. Setting the name first writes the
			// same matrix under another tag.
			string eName = (m_xmlName == null || m_xmlName == string.Empty) ? "TFORMMATR" : m_xmlName;
			writeBeginTag(indent, eName, stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, eName, stream, true);
		}

		public override void writeBody(string indent, DataStream stream)
		{
			string auxIndent = indent + INDENTSTR;
			// Output order is row by row, matching the constructor's layout.
			writeElement(auxIndent, stream, "A00", a00, 7);
			writeElement(auxIndent, stream, "A01", a01, 7);
			writeElement(auxIndent, stream, "A02", a02, 7);
			writeElement(auxIndent, stream, "A03", a03, 7);
			writeElement(auxIndent, stream, "A10", a10, 7);
			writeElement(auxIndent, stream, "A11", a11, 7);
			writeElement(auxIndent, stream, "A12", a12, 7);
			writeElement(auxIndent, stream, "A13", a13, 7);
			writeElement(auxIndent, stream, "A20", a20, 7);
			writeElement(auxIndent, stream, "A21", a21, 7);
			writeElement(auxIndent, stream, "A22", a22, 7);
			writeElement(auxIndent, stream, "A23", a23, 7);
			writeElement(auxIndent, stream, "A30", a30, 7);
			writeElement(auxIndent, stream, "A31", a31, 7);
			writeElement(auxIndent, stream, "A32", a32, 7);
			writeElement(auxIndent, stream, "A33", a33, 7);
		}
	}
}

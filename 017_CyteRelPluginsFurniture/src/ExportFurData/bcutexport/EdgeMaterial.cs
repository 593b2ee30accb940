/*
 * Serializes one edge material as a "material" element holding its full name, thickness and width.
 * These values are copied from the material when the object is built, and the material itself is
 * kept only for the null check and the equality test.
 */
using System;
using fo;
using fo.material;

namespace CyteRel.Plugins.Furniture.ExportFurData.bcutexport
{
	public class EdgeMaterial : CyteRel.Plugins.Furniture.ExportFurData.objxml.ElementXML
	{
		string name = string.Empty;
		float thickness;
		float width;
		fo.Material m_mat;

		public EdgeMaterial(fo.Material mat)
		{
			if (mat != null)
			{
				name = MaterialUtil.getMaterialFullName(mat, "");
				thickness = (float)mat.m_thickness;
				width = (float)mat.m_matProp._b;
			}
			m_mat = mat;
		}

		/// <summary>
		/// Two null materials count as equal. If only one side is null the result is false;
		/// otherwise the stored material's own Equals decides.
		/// </summary>
		public virtual bool isMaterialObjectsEquals(fo.Material mat)
		{
			if (m_mat == null)
			{
				return (mat == null);
			}
			else if (mat == null)
			{
				return false;
			}
			return m_mat.Equals(mat);
		}

		/// <summary>
		/// A null material produces a null-object tag instead of a body.
		/// </summary>
		public override void writeElement(string indent, SupportClass.DataStream stream)
		{
			string eName = "material";
			if (m_mat != null)
			{
				writeBeginTag(indent, eName, stream, true);
				writeBody(indent, stream);
				writeEndTag(indent, eName, stream, true);
			}
			else
			{
				writeNullObjectTag(indent, eName, stream);
			}
		}

		public override void writeBody(string indent, SupportClass.DataStream stream)
		{
			string auxIndent = indent + INDENTSTR;
			writeElement(auxIndent, stream, "name", name);
			writeElement(auxIndent, stream, "thickness", thickness);
			writeElement(auxIndent, stream, "width", width);
		}
	}
}

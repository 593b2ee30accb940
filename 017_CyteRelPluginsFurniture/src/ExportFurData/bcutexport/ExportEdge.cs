/*
 * Writes one edge as an XML "alias" element holding its name, its edge material and its allowance,
 * through the ElementXML tag helpers onto a DataStream.
 */
using System;

using fo;
using drarebex.util;
using CyteRel.Plugins.Furniture.ExportFurData.objxml;

namespace CyteRel.Plugins.Furniture.ExportFurData.bcutexport
{
	/// <summary>
	/// Exporterbar kant i en xml-sträng
	/// </summary>
	public class ExportEdge : ElementXML
	{
		private EdgeMaterial material;
		private string name = String.Empty;
		private string allowance = String.Empty;

		public ExportEdge(fo.Material mat, string name, string allowance)
		{
			this.name = name;
			this.allowance = allowance;
			material = new EdgeMaterial(mat);
			if(mat == null)
			{
				// A missing material clears the allowance to null, after the EdgeMaterial wrapper
				// has already been built from the null reference.
				this.allowance = null;
			}
		}

		public virtual bool isMaterialObjectsEquals(fo.Material mat)
		{
			// The comparison goes to the wrapped EdgeMaterial, so it is against the material given
			// at construction.
			return material.isMaterialObjectsEquals(mat);
		}

		#region Public properties
		public virtual string Name
		{
			get
			{
				return name;
			}
		}
		#endregion // Public properties

		#region Overridden ElementXML methods
		public override void writeElement(string indent, SupportClass.DataStream stream)
		{
			string tagName = "alias";
			writeBeginTag(indent,tagName, stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, tagName,stream, true);
		}

		public override void writeBody(string indent, SupportClass.DataStream stream)
		{
			// Children sit one INDENTSTR deeper than the alias tags, in the fixed order name,
			// material, allowance.
			string body = indent + INDENTSTR;

			writeElement(body, stream, "name", name);
			material.writeElement(body,stream);
			writeElement(body, stream, "allowance", allowance);
		}
		#endregion // Overridden ElementXML methods

	}
}

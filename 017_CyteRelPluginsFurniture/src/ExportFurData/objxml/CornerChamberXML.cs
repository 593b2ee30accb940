/*
 * Exports a chamfered corner as CORNERCHAMBER, whose children are the inherited POS element
 * followed by the horizontal and vertical chamfer sizes copied from the Corner at construction.
 */
using System;
using fo;
using drarebex.util;
using DataStream = SupportClass.DataStream;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	
	public class CornerChamberXML: CornerXML
	{
		public double sizeH;
		public double sizeV;
		
		/// <summary>
		/// Throws ArgumentException for any corner not in the chamfer state, so the sizes always
		/// come from a chamfered corner.
		/// </summary>
		public CornerChamberXML(Corner cn, int pos):base(pos)
		{
			
			// Specific corner check
			if (cn.ObjState != Corner.stateChamfer)
			{
				throw new System.ArgumentException("cn.getType() != Corner.stateChamfer");
			}
			
			this.sizeH = cn.ChamferH;
			this.sizeV = cn.ChamferV;
		}
		
		public override void writeElement(string indent, DataStream stream)
		{
			writeBeginTag(indent, "CORNERCHAMBER", stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, "CORNERCHAMBER", stream, true);
		}
		
		public override void  writeBody(string indent, DataStream stream)
		{
			string indStr = indent + INDENTSTR;
			
			// Order in XML file -------------------------------------------
			base.writeBody(indent, stream);
			
			writeElement(indStr, stream, "SIZEH", sizeH);
			
			writeElement(indStr, stream, "SIZEV", sizeV);
			
		}
	}
}

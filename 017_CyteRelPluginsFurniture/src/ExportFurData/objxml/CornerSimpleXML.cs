/*
 * Exports a plain corner as CORNERSIMPLE, whose only child is the inherited POS element; the
 * constructor just checks that the Corner is in the simple state and throws ArgumentException
 * otherwise.
 */
using System;
using fo;
using drarebex.util;
using DataStream = SupportClass.DataStream;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public class CornerSimpleXML: CornerXML
	{
		
		public CornerSimpleXML(Corner cn, int pos):base(pos)
		{
			
			
			// Specific corner check
			if (cn.ObjState != Corner.stateSimple)
			{
				throw new System.ArgumentException("cn.getType() != Corner.stateSimple");
			}
		}
		
		public override void  writeElement(string indent, DataStream stream)
		{
			writeBeginTag(indent, "CORNERSIMPLE", stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, "CORNERSIMPLE", stream, true);
		}
		
		public override void  writeBody(string indent, DataStream stream)
		{
			// Order in XML file -------------------------------------------
			base.writeBody(indent, stream);
			
		}
	}
}

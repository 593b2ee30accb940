/*
 * Base for corner exports: the static create picks the subclass from the corner's ObjState, and
 * each instance stores a validated position that writeBody renders as the POS child. Subclasses
 * wrap that body in their own tag and may append more children after POS.
 */
using System;
using fo;
using drarebex.util;
using DataStream = SupportClass.DataStream;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public class CornerXML: ElementXML
	{
		/// <summary>
		/// Dispatches on ObjState; a state other than simple, chamfer or round throws
		/// ApplicationException instead of returning a corner.
		/// </summary>
		public static CornerXML create(Corner cn, int pos)
		{
			int type= cn.ObjState;
			
			switch (type)
			{
				case Corner.stateSimple:
					return new CornerSimpleXML(cn, pos);
				case Corner.stateChamfer:
					return new CornerChamberXML(cn, pos);
				case Corner.stateRound:
					return new CornerRoundXML(cn, pos);
					default:
					throw new System.ApplicationException("Unknown corner type");
			}
		}
		
		private int m_pos;
		
		protected internal CornerXML(int pos)
		{
			setCornerPosition(pos);
		}
		
		
		public virtual void  setCornerPosition(int pos)
		{
			if (!CornerPosXML.valid(pos))
			{
				// Rejects the position before storing it, so m_pos only ever holds a value that
				// CornerPosXML.valid accepted.
				throw new System.ComponentModel.InvalidEnumArgumentException("pos", pos, typeof(CornerPosXML));
			}
			
			m_pos = pos;
		}
		
		public virtual string getCornerPositionCap()
		{
			// Maps the stored position to its POS text; for example, CornerPosXML.LEFT_TOP becomes
			// LEFTTOP.
			switch (m_pos)
			{
				
				case CornerPosXML.LEFT_BOTTOM: 
					return "LEFTBOTTOM";
				
				case CornerPosXML.LEFT_TOP: 
					return "LEFTTOP";
				
				case CornerPosXML.RIGHT_BOTTOM: 
					return "RIGHTBOTTOM";
				
				case CornerPosXML.RIGHT_TOP: 
					return "RIGHTTOP";
				
				default: 
					throw new System.ApplicationException("Unknown corner position");
				
			}
		}
		
		public override void  writeElement(string indent, DataStream stream)
		{
			writeBeginTag(indent, "CORNER", stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, "CORNER", stream, true);
		}
		
		public override void  writeBody(string indent, DataStream stream)
		{
			string indStr = indent + INDENTSTR;
			
			
			// Order in XML file -------------------------------------------
			
			// Corner position
			writeElement(indStr, stream, "POS", getCornerPositionCap());
			
		}
		
		
	}
}

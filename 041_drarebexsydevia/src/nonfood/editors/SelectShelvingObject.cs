/*
 * Picks the objects at one clicked point, optionally filtered by an object type GUID.
 * CaptionString and ObjectGuid need setting before the editor starts, since onInit shows the
 * caption and each click reads the filter. A left click stores whatever getObjectsInArea returns,
 * which may be null, and ends with code 0. A right click or Escape ends with code 1 and leaves any
 * earlier result in place.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.editors
{
	public class SelectShelvingObject:Editor
	{
		private Guid m_guid;
		private String m_statusStr;
		
		private int[] m_selObj;
		
		public SelectShelvingObject()
		{
			m_guid = System.Guid.Empty;
			m_statusStr = null;
			
			m_selObj = null;
		}
		
		public virtual String CaptionString
		{
			set
			{
				m_statusStr = value;
			}
			
		}
		public virtual System.Guid ObjectGuid
		{
			set
			{
				m_guid = value;
			}
			
		}

		public virtual int[] getSelectedObjects()
		{
			return m_selObj;
		}
		
		//Editor methods
		public override void  onInit()
		{
			setOnKeyboardAction(Editor.onKeybNone);
			//set status string
			bCAD.setStatusString(m_statusStr);
		}
		
		private int[] getObjectUnderTarget(double[] wrdPoint)
		{
			// Guid.Empty, which the constructor sets, means no type filter, so the overload
			// without a GUID is used.
			if (m_guid == System.Guid.Empty)
			{
				return bCAD.getObjectsInArea(wrdPoint, wrdPoint, true, bCAD.pickAll);
			}
			else
			{
				return bCAD.getObjectsInArea(wrdPoint, wrdPoint, true, bCAD.pickAll, m_guid);
			}
		}
		
		public override void  onLButtonDw(int nFlags, double[] world)
		{
			m_selObj = getObjectUnderTarget(world);
			exit(0);
		}
		
		public override void  onRButtonDw(int nFlags, double[] world)
		{
			exit(1);
		}
		public override void  onChar(char nChar)
		{
			// Character 27 is Escape. It goes the same way as a right click, whose world argument
			// is unused, so null is passed.
			if (nChar == (char) 27)
			{
				onRButtonDw(0, null);
			}
		}
	}
}

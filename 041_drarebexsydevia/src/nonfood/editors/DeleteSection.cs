/*
 * Waits for a left click on a section: it gathers section objects at the clicked point, passes
 * them to createNonFoodShelving, and keeps the first picked id that the shelving resolves to a
 * section object. Success ends the editor with code 0; a right click clears both results and ends
 * it with code 1. The caller reads the outcome through the two getters after exit.
 */
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood.objtypes;

namespace drarebex.sydevia.nonfood.editors
{
	public class DeleteSection:NonFoodBaseEditor
	{
		private NonFoodShelving m_nfs;
		private SecObject m_secObj;
		
		public DeleteSection()
		{
			m_nfs = null;
		}
		
		public virtual NonFoodShelving getNonFoodShelving()
		{
			return m_nfs;
		}
		
		public virtual SecObject getSelectedSectionObject()
		{
			return m_secObj;
		}
		
		//Editor methods
		public override void  onInit()
		{
			setStatusString(AppSpecific.db.getGUIString("msg_sel_sec_for_del"));
			setOnKeyboardAction(Editor.onKeybNone);
		}
		
		private bool createInsertSecData(double[] world)
		{
			// The pick area is the single clicked point, filtered by SecObject.guid.
			int[] objects = bCAD.getObjectsInArea(world, world, true, bCAD.pickAll, SecObject.guid);
			//try to select any section
			if (objects != null)
			{
				if ((m_nfs = createNonFoodShelving(objects, null)) != null)
				{
					for (int i = 0; i < objects.Length; i++)
					{
						// If the shelving is built but no id resolves, false is returned with
						// m_nfs still set, and the editor waits for another click.
						if ((m_secObj = m_nfs.findSecObjectById(objects[i])) != null)
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		
		public override void  onLButtonDw(int nFlags, double[] world)
		{
			if (createInsertSecData(world))
			{
				exit(0);
			}
		}
		
		public override void  onRButtonDw(int nFlags, double[] world)
		{
			m_nfs = null;
			m_secObj = null;
			exit(1);
		}
	}
}

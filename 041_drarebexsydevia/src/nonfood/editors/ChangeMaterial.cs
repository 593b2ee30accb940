/*
 * Drives a selection loop. onInit opens a SelectShelvingObject editor with a caption from the GUI
 * string table, and onRestore checks its outcome: it builds the shelving, then the object and its
 * first section from the picked ids. A failed build reopens the selector. A nonzero selector
 * result, or any other editor, ends with exit(1). Success ends with exit(0), after which the
 * getters return the picks.
 */
using System;
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood.objtypes;

namespace drarebex.sydevia.nonfood.editors
{
	public class ChangeMaterial : NonFoodBaseEditor
	{
		private NonFoodShelving m_fs;
		private Section m_sec;
		private SecObject m_obj;

		public ChangeMaterial() : base()
		{	
		}
		
		public override void onInit()
		{
			pushSelEditor();	
		}

		private void pushSelEditor()
		{
			SelectShelvingObject sso = new SelectShelvingObject();
			sso.ObjectGuid = SecObject.guid;			
			sso.CaptionString = AppSpecific.db.getGUIString("msg_sel_obj_for_color_change");
			sso.runEditor(m_ctxt);
		}

		public virtual SecObject getSelectedSecObject() { return m_obj; }

		public virtual Section getSelectedSection() { return m_sec; }

		public virtual NonFoodShelving getSelectedShelving() { return m_fs; }

		private bool createSectionAndSecObject(int [] objId)
		{
			foreach(int id in objId)
			{
				SecObject tmp = m_fs.findSecObjectById(id);
				if(tmp != null)
				{
					/// Get First Object with section.
					///
					m_obj = getFirstObjectWithSection(tmp);
					m_sec = m_obj.getOwnedSections()[0];
					break;
				}
			}

			return (m_sec != null);
		}

		public override void onRestore(Editor e, int res)
		{
			// Cleared first so that a failed or cancelled pass leaves the getters returning null
			// rather than an earlier pick.
			m_fs = null;
			m_sec = null;
			m_obj = null;
				
			if(e is SelectShelvingObject)
			{
				if(res != 0)
				{
					exit(1);
					return ;
				}

				SelectShelvingObject sso = (SelectShelvingObject)e;
				int [] objId = sso.getSelectedObjects();				
				if((m_fs = createNonFoodShelving(objId, null)) == null)
				{
					pushSelEditor();
					return ;
				}

				if(!createSectionAndSecObject(objId))
				{
					pushSelEditor();
					return ;
				}
				
				exit(0);
				return ;
			}

			exit(1);
			return ;
		}
	}
}

using System;
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood;
using drarebex.sydevia.nonfood.objtypes;

namespace drarebex.sydevia.nonfood.editors
{
	/// <summary> Special editor, that allows to add bend sections or
	/// sections with openings into existing NonFood-Shelving object.
	/// </summary>
	public class AddSection:NonFoodBaseEditor
	{
		/// <summary> The selected section object.</summary>
		private Section m_sec;
		
		/// <summary> The section rule object.</summary>
		private InsPointPointTform m_rule;
		
		/// <summary> The NonFood-Shelving object.</summary>
		private NonFoodShelving m_nfs;
		
		/// <summary> Type of the section insert position.</summary>
		private int m_secInsertType;
		
		/// <summary> Assigns a NonFood-Section class instance.</summary>
		/// <param name="qualifiedName">The qualified name of the NonFood-Section.
		/// 
		/// </param>
		/// <param name="type">The guid-alias of the type of the section,
		/// that needs to be created.
		/// </param>
		public virtual void  setSectionType(System.String qualifiedName, int type)
		{
			m_sec = Section.createSectionClassInstance(qualifiedName, type);                        
		}
		
		/// <summary> Returns NonFood-Shelving object.
		/// 
		/// </summary>
		/// <returns>NonFood-Shelving object.
		/// </returns>
		/// <seealso cref="NonFoodShelving">
		/// </seealso>
		public virtual NonFoodShelving getNonFoodShelving()
		{
			return m_nfs;
		}
		
		
		/// <summary> Returns section insert type.
		/// 
		/// </summary>
		/// <returns>Section insert type.
		/// </returns>
		public virtual int SectionInsType
		{
			get
			{
				return m_secInsertType;
			}
			
		}
		
		/// <summary> Overrided method, which have to setup the logic behaviour
		/// and the status tip. Note that this editor can work
		/// with the Select-Shelving Editor, when we set initially the NfShelvings to null.</summary>
		public override void  onInit()
		{
			if (m_nfs == null)
			{
				pushSelEditor();
				return ;
			}
			
			setStatusString(AppSpecific.db.getGUIString("msg_insert_point"));
			setOnKeyboardAction(Editor.onKeybVertex);
			// Assumes setSectionType has already run; m_sec is used to look up the rule.
			setRuleObject(m_nfs);
		}
		
		/// <summary> Pushes the Select-Shelving Editor.
		/// 
		/// </summary>
		private void  pushSelEditor()
		{
			SelectShelvingObject shelfEd = new SelectShelvingObject();
			shelfEd.ObjectGuid = NonFoodShelving.type_guid;
			shelfEd.CaptionString = AppSpecific.db.getGUIString("msg_sel_shelving");
			shelfEd.runEditor(m_ctxt);
		}
		
		/// <summary> Sets the section insert rule.
		/// 
		/// </summary>
		/// <param name="nfs">NonFood-Shelving object.
		/// 
		/// </param>
		private void  setRuleObject(NonFoodShelving nfs)
		{
			InsertRulesList insRulesList = nfs.getRulesList();
			// The cast throws if the shelving's rule for this section is not point-based.
			// getForteShelving checks this type before assigning.
			InsPoint insPoint = insRulesList.getInsPoint(m_sec.getSectionsInsGuid());
			m_rule = (InsPointPointTform) insPoint;
		}
		
		/// <summary> Get the Non-Food-Shelving object from the {@code objId}.
		/// 
		/// </summary>
		/// <param name="objId">The id's array.
		/// 
		/// </param>
		/// <returns> 
		/// True if some Non-Food-Shelving object was found,
		/// else return false.
		/// 
		/// </returns>
		private bool getForteShelving(int[] objId)
		{
			NonFoodShelving nfs = ProjectObjects.m_shelving.getShelving(objId, m_sec);
			if (nfs != null)
			{
				InsertRulesList insRulesList = nfs.getRulesList();
				InsPoint insPoint = insRulesList.getInsPoint(m_sec.getSectionsInsGuid());
				if (insPoint is InsPointPointTform)
				{
					m_rule = (InsPointPointTform) insPoint;
					m_nfs = nfs;
					return true;
				}
			}
			return false;
		}
		
		/// <summary> Overrided methodn, that checks the last editor and is used to do some of main internal work.
		/// But when we have completed our work, we exit from editor using the exit() system method.
		/// </summary>
		/// <param name="e">Executed (last) editor instance.
		/// </param>
		/// <param name="res">Result of editing: a value equal 0 means successful ending
		/// of editing, a non-zero value - error.
		/// </param>
		public override void  onRestore(Editor e, int res)
		{
			if (e is SelectShelvingObject)
			{
				if (res != 0)
				{
					// A cancelled selection ends this editor as well.
					exit(1);
					return ;
				}
				
				SelectShelvingObject shelfEd = (SelectShelvingObject) e;
				int[] selObj = shelfEd.getSelectedObjects();
				// On failure the user is asked to pick again instead of leaving the editor.
				if (!getForteShelving(selObj))
				{
					pushSelEditor();
					return ;
				}
				CyteRel.bCAD4.bCAD.setStatusString(AppSpecific.db.getGUIString("msg_insert_point"));
				setOnKeyboardAction(Editor.onKeybVertex);
				
				setFantom(m_sec.getFantom());
			}
			else
			{
				exit(1);
			}
		}
		
		
		/// <summary> Method, that is used to get the render-transformation, which shifts
		/// the fantom object to the first or to the last (Left-Right) point
		/// of the shelving object.
		/// </summary>
		/// <seealso cref="drarebex.sydevia.nonfood.objtypes.InsPointPointTform.isLeftInsert(CyteRel.bCAD4.Tform, double[])">
		/// </seealso>
		protected internal override void  calculateEditorTform(int nFlags, double[] world)
		{
			// The cursor side picks the end: left attaches before the first section (type 1),
			// right after the last (type 2). SectionInsType reports this choice to the caller.
			if (m_rule.isLeftInsert(m_scrviewTf, world))
			{
				m_sec.setSectionTform(m_nfs.getFirstSection(), 1);
				m_secInsertType = 1;
			}
			else
			{
				m_sec.setSectionTform(m_nfs.getLastSection(), 2);
				m_secInsertType = 2;
			}
			
			Tform tf = m_nfs.getShelvingTf();
			Tform secTf = m_sec.getSectionTform();
			// Shelving transform composed with the section's local transform places the preview at
			// the chosen end.
			tf.tformTform(m_shiftTf, secTf);
		}
		
		/// <summary> The overrided Editor Event-Handler, that is called when a user
		/// inputs a value from the keyboard and presses "Enter".
		/// 
		/// </summary>
		public override void onKeyboard(double[] world, int validNumbers)
		{
			// The typed coordinates are cleared but not used; the section side stays as last
			// computed on mouse move.
			for (int j = validNumbers; j < world.Length; j++)
			{
				world[j] = 0;
			}
			exit(0);
		}
		
		/// <summary> The overrided Editor Event-Handler, which we call
		/// when mouse Left-Button Down action detected.
		/// </summary>
		public override void  onLButtonDw(int nFlags, double[] world)
		{
			exit(0);
		}
		
		/// <summary> The overrided Editor Event-Handler, which we call
		/// when mouse Right-Button Down action detected.
		/// </summary>
		public override void  onRButtonDw(int nFlags, double[] world)
		{
			// -1 marks a cancelled insert for SectionInsType readers.
			m_secInsertType = - 1;
			exit(1);
		}
	}
}

/*
 * Editor that asks the user to click a section object in the drawing and records the shelving and
 * section object found there. setSectionType supplies the section that is passed to
 * createNonFoodShelving together with the ids found at the click. A left click that resolves to a
 * section object exits with 0, while a miss keeps the editor running. A right click clears both
 * results and exits with 1, and callers read them afterwards through getNonFoodShelving and
 * getSelectedSectionObject.
 */
using System;
using System.ComponentModel;

using Controls;


using bCAD = CyteRel.bCAD4.bCAD;
using Editor = CyteRel.bCAD4.Editor;

using Section = drarebex.sydevia.nonfood.objtypes.Section;
using NonFoodShelving = drarebex.sydevia.nonfood.objtypes.NonFoodShelving;

namespace drarebex.sydevia.nonfood.editors
{
	public class InsertSection : NonFoodBaseEditor
	{
        public InsertSection()
        {
            m_nfs = null;
        }
        //---------------------------------------------------------------------
        public virtual void setSectionType(String qualifiedName, int type)
        {
            // Stores the section built from qualifiedName and type, which createInsertSecData
            // later passes to createNonFoodShelving.
            m_sec = Section.createSectionClassInstance(qualifiedName, type);
        }
        //---------------------------------------------------------------------
        public virtual NonFoodShelving getNonFoodShelving()
        {
            return m_nfs;
        }
        //---------------------------------------------------------------------
        public virtual objtypes.SecObject getSelectedSectionObject()
        {
            return m_secObj;
        }
        //---------------------------------------------------------------------
        public override void onInit()
        {
            setStatusString(AppSpecific.db.getGUIString("msg_sel_sec_ins_after"));
            setOnKeyboardAction(Editor.onKeybNone);
        }
        //---------------------------------------------------------------------
        private bool createInsertSecData(double[] world)
        {
            // Both area corners are the click point, so only section objects at that point are
            // returned.
            int[] id = bCAD.getObjectsInArea(world, world, true, bCAD.pickAll, objtypes.SecObject.guid);
            if (id != null)
            {
                if ((m_nfs = createNonFoodShelving(id, m_sec)) != null)
                {
                    for (int i = 0; i < id.Length; ++i)
                {
                    // The first hit id that the shelving resolves to a section object wins.
                    m_secObj = m_nfs.findSecObjectById(id[i]);
                    if (m_secObj != null)
                        return true;
                }
                }
            }
            // On false, m_nfs can still hold the shelving from this click while m_secObj is null.
            return false;
        }
        //---------------------------------------------------------------------
        public override void onLButtonDw(int nFlags, double[] world)
        {
            // A miss keeps the editor active for another click.
            if (createInsertSecData(world))
                exit(0);
        }
        //---------------------------------------------------------------------
        public override void onRButtonDw(int nFlags, double[] world)
        {
            // Cleared so that a cancelled run reports null for both results.
            m_nfs = null;
            m_secObj = null;
            exit(1);
        }
        //---------------------------------------------------------------------
		private Section m_sec;
        private NonFoodShelving m_nfs;
        private objtypes.SecObject m_secObj;
	}
}

/*
 * Provides the shared lifecycle for room-based furniture tools: on start it loads the room and its
 * placed-object list, stops with a message if no room exists, then calls StartInitFunction and
 * StartMainFunction, which subclasses override. When a subclass's editor stops,
 * first_OnEditorStopped either ends the tool or updates the undo count and calls StartMainFunction
 * again, forming a loop. StopTool closes whichever form is stored in _mainForm.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using System.Windows.Forms;
using fo.bnd;

namespace CyteRel.Plugins.Furniture
{
    public class bComponentryTemplate : bCADEditor
    {
        public Form _mainForm;
        internal fo.Room m_room;
        internal CPlacer.PlacerObjectsList m_allObjList;
        internal drarebex.util.editor.CurEditor objEdit;
        internal CPlacer.RoomDataCreator rd;
        internal int _undoSteps;
        internal int _redoSteps;
        /// <summary>
        /// Object count when the tool started; _undoSteps is measured from it.
        /// </summary>
        internal int _startCount;

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int xx, int usedTools)
        {
            yield return null;
        }

        protected override void OnEditorStarted()
        {
            CyteRel.bCAD4.bCAD.setTformIdentity();
            UserBinding.setContext(this);
            rd = new CPlacer.RoomDataCreator();
            rd.run();            
            m_room = rd.getRoom();
        
            // Without a room nothing else is set up, and the tool stops before StartInitFunction
            // runs.
            if (m_room == null)
            {
                MessageBox.Show(foStrings.ID_MSG_NO_ROOM, foStrings.ID_STR_APP_CAP, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                StopTool();
                return;
            }
            _undoSteps = 0;
            _redoSteps = 0;
            m_allObjList = rd.getPlacerObjectsList();
            _startCount = m_allObjList.Count;
            if (!StartInitFunction())
            {
                StopTool();
                return;
            }
            StartMainFunction();      
        }

        internal virtual bool StartInitFunction()
        {
            return true;
        }

        internal virtual void StartMainFunction()
        {
            // The default round re-reads room data to refresh the object list; bComponentryInsert
            // overrides this without calling it.
            rd.run();
            m_allObjList = rd.getPlacerObjectsList();
        }

        public override void StopTool()
        {
            if (_mainForm != null)
            {
                _mainForm.Close();
            }
            _mainForm = null;

            base.StopTool();
            GC.Collect();
        }

        internal virtual void first_OnEditorStopped(CyteRel.bCAD4.Editor prev, int res)
        {
            // Detaching first means each editor's stop is handled only once.
            prev.OnEditorStopped -= first_OnEditorStopped;
            // Cancel from the editor or from OnEditorStoppedSpecific, whose default here is
            // Cancel, ends the tool instead of looping.
            if (objEdit.Result == drarebex.util.editor.EditorResult.Cancel)
            {
                OnEditorStopped(prev, res);
                StopTool();
                return;
            }
            if (OnEditorStoppedSpecific(prev, res) == drarebex.util.editor.EditorResult.Cancel)
            {
                OnEditorStopped(prev, res);
                StopTool();
                return;
            }
            base.OnEditorStopped(prev, res);
            objEdit = null;
            // Example: 5 objects at start and 7 now give _undoSteps of 2.
            _undoSteps = m_allObjList.Count - _startCount;

            StartMainFunction();
        }

        internal virtual drarebex.util.editor.EditorResult OnEditorStoppedSpecific(CyteRel.bCAD4.Editor prev, int res)
        {
            return drarebex.util.editor.EditorResult.Cancel;
        }
    }
}

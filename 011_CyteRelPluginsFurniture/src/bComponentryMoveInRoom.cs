/*
 * Moves furniture objects within a room using two editors in sequence. First a
 * SelPlacerObjsFromList lets the user pick objects. Then an InsertEditorOld moves them with free
 * snapping in move mode. first_OnEditorStopped ends the tool on cancel or an empty pick; otherwise
 * it records whether the objects were pre-selected and starts the move editor.
 * second_OnEditorStopped stops the tool after a cancel or a pre-selected move. Otherwise it clears
 * both editors and calls StartMainFunction again, so picking and moving repeat until the user
 * cancels.
 */
using System.Globalization;
using System.Threading;

using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.CPlacer;
using CyteRel.Plugins.Furniture.Properties;

namespace CyteRel.Plugins.Furniture
{
    [PluginAttribute("Furniture.bComponentryMoveInRoom")]
    public class bComponentryMoveInRoom : bComponentryTemplate
    {
        InsertEditorOld insEdit;
        private InsertObjectProperty insObj;

        /// <summary>
        /// StartInitFunction resets this to false, and its value is handed to the move editor's
        /// Copy before that editor runs.
        /// </summary>
        internal bool objCopy;
        /// <summary>
        /// Captured from the selection editor's Selected flag. second_OnEditorStopped uses it to
        /// decide between ending the tool and starting another pick.
        /// </summary>
        internal bool objPreSelected;

        public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.SalonCategoty, foStrings.ID_ARRANGE_ROOM_CAP
                                        , foStrings.MOVE_IN_ROOM_CAP, foStrings.MOVE_IN_ROOM_TT
                                        , foIMG.MoveObj, null);
        }

        internal override bool StartInitFunction()
        {
            _mainForm = null;
            objCopy = false;
            return true;
        }

        internal override void StartMainFunction()
        {
            base.StartMainFunction();
            objEdit = new SelPlacerObjsFromList(this, false, m_allObjList);
            objEdit.OnEditorStopped += new Editor.EditorStoppedHandler(first_OnEditorStopped);
            objEdit.runEditor(this);
        }

        internal override void first_OnEditorStopped(Editor prev, int res)
        {
            // Unsubscribes first so that this stage handler is not invoked again when the editor
            // is reused or restarted.
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(first_OnEditorStopped);
            if (objEdit.Result == drarebex.util.editor.EditorResult.Cancel)
            {
                OnEditorStopped(prev, res);
                StopTool();
            }
            else if (objEdit != null && objEdit is SelPlacerObjsFromList)
            {
                SelPlacerObjsFromList selEditor = (SelPlacerObjsFromList)objEdit;
                PlacerObjectsList objs = new PlacerObjectsList(selEditor.Objects);
                // Selected is read before OnEditorStopped runs, while the selection editor's state
                // is still at hand.
                objPreSelected = selEditor.Selected;
                OnEditorStopped(prev, res);

                // An empty pick stops the tool instead of opening a move editor with nothing to
                // move.
                if (objs == null || objs.Count > 0)
                {
                    insObj = new InsertObjectProperty(objs, SnapTypeEnum.SNAP_FREE, PlacingTypeEnum.PLACING_MOVE, false);
                    insEdit = new InsertEditorOld(this, insObj, m_room, m_allObjList);
                    insEdit.OnEditorStopped += new Editor.EditorStoppedHandler(second_OnEditorStopped);
                    // Copy is set before runEditor so the editor starts with the intended mode.
                    insEdit.Copy = objCopy;
                    insEdit.runEditor(this);
                }
                else StopTool();
            }
            else
            {
                OnEditorStopped(prev, res);
                StopTool();
            }
        }

        internal void second_OnEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(first_OnEditorStopped);

            // With pre-selected objects the tool performs a single move and ends; only objects
            // picked in the first stage lead to another round.
            if (insEdit.Result == drarebex.util.editor.EditorResult.Cancel || objPreSelected)
            {
                OnEditorStopped(prev, res);
                StopTool();
            }
            else
            {
                OnEditorStopped(prev, res);
                // Both editors are cleared so the restarted StartMainFunction builds a fresh
                // selection editor over m_allObjList rather than reusing the finished one.
                objEdit = insEdit = null;
                StartMainFunction();
            }
        }
    }
}

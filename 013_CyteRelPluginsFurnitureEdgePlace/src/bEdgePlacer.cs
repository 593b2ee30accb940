/*
 * Runs the edge tool as a chain of interactive editors and modal dialogs: edge selection, the edge
 * placer dialog, the groove dialog and an object pick for a new edge. Control passes between these
 * stages through editor-stopped callbacks. The stage methods return 0 to restart edge selection, 1
 * when another editor is already running and the flow will resume in that editor's callback, and
 * -1 to stop the tool. The layer saved at the first start is restored in StopTool, which also
 * clears the board storage taken from the selection.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using CyteRel.bCAD4;
using System.Windows.Forms;

using drarebex.util.editor;
using fo.Edges;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
    [Plugin("Furniture.bEdgePlacer")]
    public class bEdgePlacer: bCADEditor
    {
        /// <summary>
        /// InsertState value that the placer dialog and the groove dialog both report when the user
        /// asks to edit.
        /// </summary>
        private const int StateEdit = 6;

        //------------------------------------------------------------
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {

            ToolUIEnrty res;

            // Sets both the bCAD language and the thread UI culture before the caption strings for
            // the tool entry are read.
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            res = new ToolUIEnrty(bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.PanelEdit, foStrings.IDS_CH_EDGES_CAPTION, foStrings.IDS_CH_EDGES_CAPTION, foIMG.ChangeEdges_x16, foIMG.ChangeEdges_x32);         
            yield return res;
        }
     


		//---------------
        SelectEdgeEditor _editor;
        /// <summary>
        /// Undo and redo counts are handed to each new placer dialog. The undo count is read back
        /// after the dialog closes, so the next dialog continues from it.
        /// </summary>
        private int _undoSteps = 0;
        private int _redoSteps = 0;
        private string oldLayer = string.Empty;


        BoardStorage _boardStorage;
        EdgePlacerForm _placerForm;
        EditGrooveForm _editGrooveForm;
        SelObjs edtSelectObject;


		//--------------------------------------------------------------
        protected override void OnEditorStarted()
        {
            // The layer is captured only while oldLayer is still empty, so restarts keep the layer
            // that was current when the tool first started.
            if (string.IsNullOrEmpty(oldLayer))
            {
                oldLayer = bCAD.getCurrentLayer();
            }
            _undoSteps = _redoSteps = 0;
            RunEditor();
        }


        //--------------------------------------------------------------
        private void RunEditor()
        {
            _editor = new SelectEdgeEditor(this);
            _editor.UseApply = false;
            _editor.OnEditorStopped += select_OnEditorStopped;
            _editor.runEditor(this);
           
        }

        //--------------------------------------------------------------
        void select_OnEditorStopped(Editor prev, int res)
        {
            // Detaches from the finished editor; RunEditor subscribes a fresh one each time.
            prev.OnEditorStopped -= select_OnEditorStopped;
            OnEditorStopped(prev, res);
            bool stopTool = false;

            // Only a result of 0 carries the selection on to the placer dialog; any other result
            // stops the tool.
            if (res == 0) 
            {
                _boardStorage = _editor.boardStorage;
                // 0 restarts selection, -1 stops the tool, 1 means an editor is already running
                // (a pick resumes in edtSelecObject_OnRestore).
                int res2 = OnEditEdge();
                
				// After a 0 result, marks are cleared and a new selection starts. A result of 1
				// does nothing, because another editor is already running.
				if (res2 == 0)
				{
					bCAD.objectUnMarkAll();
					RunEditor();
				}
				else if (res2 == -1)
                {
					stopTool = true;
				}
			}
			else
            {
				stopTool = true;
			}

			if (stopTool)
            {
				StopTool();
			}
		}

        // show edge placer form
        //-------------------------------------------------------------
        int OnEditEdge()
        {  
           

            EdgePlacerData epData = new EdgePlacerData(_boardStorage);
            if (epData == null) return -1;
            
            epData.setBoardsBankData();
            
            _placerForm = new EdgePlacerForm(epData, this);
            _placerForm.UndoSteps = _undoSteps;
            _placerForm.RedoSteps = _redoSteps;

            // Any result other than OK in the edit state returns 0, so closing the dialog restarts
            // edge selection.
            DialogResult res = ShowModalForm(_placerForm);
            _undoSteps = _placerForm.UndoSteps;


            if (res == DialogResult.OK && _placerForm.InsertState == StateEdit)
            {
                // Nulling the groove form forces a new one, built for the current placer dialog's
                // edge.
                _editGrooveForm = null;
                return OnEditEdgeForm();
            }


            return 0;
        }

        //---------------------------------------
		// options to edit a groove if any 
		// needes to place in the boards
		//---------------------------------------

        int OnEditEdgeForm()
        {
            // The groove form is created once per placer dialog and reused, so its edges are set
            // only on creation.
            if (_editGrooveForm == null)
            {
                _editGrooveForm = new EditGrooveForm(this);
                _editGrooveForm.setEdges(_placerForm._editEdge);

            }
            
             

            DialogResult res = ShowModalForm(_editGrooveForm);

            if (res == DialogResult.OK)
            {
                if (_editGrooveForm.InsertState == StateEdit)
                {

                    // Resetting the state means that reopening the form after the pick does not
                    // launch another pick unless the user asks for one again.
                    _editGrooveForm.InsertState = -1;

                    // create and start selobjs to pick the editing object
                    edtSelectObject = new SelObjs(this, false);

                    edtSelectObject.OnEditorStopped += new Editor.EditorStoppedHandler(edtSelecObject_OnRestore);
                    edtSelectObject.SingeObjectSelect = false;
                    edtSelectObject.DontAsk = false;
                    edtSelectObject.UseFrame = true;

                    // The two pick flags are added together, so the pick accepts both kinds of
                    // object.
                    edtSelectObject.ObjectsType = bCAD.pickElarc + bCAD.pickXpline;
                    edtSelectObject.runEditor(this);

                    // The pick editor is now running; the flow resumes in
                    // edtSelecObject_OnRestore.
                    return 1; // continue
                }
                // OK without an edit request ends the edge edit and reopens the placer dialog,
                // passing that dialog's code back to the caller.
                _placerForm.OnEndEditEdge();
                
                return OnEditEdge();
            }
            else
            {
                // On cancel, this method restarts selection itself and returns 1, so callers do
                // not start a second selection editor.
                _placerForm.OnEndEditEdge();
                bCAD.objectUnMarkAll();

                RunEditor();
                return 1;
            }

        }

		//--------------------------------------------------------
		// get a new edge object to place in the given grooves
		//--------------------------------------------------------
        void edtSelecObject_OnRestore(Editor edt, int res)
        {
			edt.OnEditorStopped -= edtSelecObject_OnRestore;

			// A cancelled or empty pick leaves the groove unchanged, but the groove form is still
			// refreshed and reopened below.
			if (res != 0 || edtSelectObject.Objects == null || edtSelectObject.Objects.Length < 1)
			{
				OnEditorStopped(edt, 0);

				edtSelectObject = null;
			} 
			else 
			{
				// The picked objects, after splitting by SelObjsUtils.splitGroups, are unmarked
				// and passed to the groove form as the new edge.
				int[] objs = SelObjsUtils.splitGroups(edtSelectObject.Objects, true);
                
				OnEditorStopped(edt, 0);
				edtSelectObject = null;

				bCAD.objectUnMark(objs);
                _editGrooveForm.OnNewEdge(objs);
				
			}

            // refresh groove
            _editGrooveForm.returnFromEdit();

            // Reopen the groove form after every pick; 1 means another editor is already running.
            int res2 = OnEditEdgeForm();
            
			// The same codes as in select_OnEditorStopped apply here; any value other than 0 or 1
			// stops the tool.
			if (res2 == 0)
			{
				bCAD.objectUnMarkAll();
				RunEditor();
			}
			else if (res2 == 1) return;
			else
			{
				StopTool();
			}
		}


		//----------------
        public override void StopTool()
        {
            // Closes any open placer dialog, empties the board storage, clears marks and restores
            // the saved layer before the base class stops the tool.
            if (_placerForm != null)
            {
                _placerForm.Close();
                _placerForm = null;
            }
            if (_boardStorage != null)
            {
                _boardStorage.removeAllBoards();
            }
            bCAD.objectUnMarkAll();
            bCAD.setLayer(oldLayer, true, true);
            base.StopTool();

            GC.Collect();
        }


    }
}

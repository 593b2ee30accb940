/*
 * A plugin tool that builds a figured board from a closed contour of selected 2D objects, driving
 * a chain of editors and modal forms. Contour selection from StartEditor feeds
 * select_OnEditorStopped, which builds a FigBoard and opens FigBoardForm through OnShowForm. The
 * form's InsertState then chooses the next step: restart selection, run the insert editor, or open
 * the edge or groove sub-forms, which return to OnShowForm. Undo and redo step counts are carried
 * across these forms in _undoSteps and _redoSteps. The tool ends through StopTool only after
 * _toolStopped has been set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using fo;
using fo.Edges;

using CyteRel.bCAD4;
using drarebex.util.editor;
using System.Windows.Forms;
using System.Windows;
using System.Security.Policy;

namespace CyteRel.Plugins.Furniture.Boards
{
    [Plugin("Furniture.bFigBoard")]
    public class bFigBoard : bCADEditor
    {
        /// <summary>
        /// Result code from the insert editor meaning the board is placed and the whole tool should
        /// end rather than return to the form.
        /// </summary>
        private const int InsertFinished = -1;

        private String seledit_obj = foStrings.ID_SELEDIT_OBJ, show_contour = foStrings.ID_SHOW_CONTOUR, sel_2d_obj = foStrings.ID_SEL_2D_OBJ, another_c = foStrings.IDS_ANOTHER_C;
        private String err_caption = foStrings.IDS_ERROR, err_create = foStrings.IDS_ERR_CONTOUR;
          
        /// <summary>
        /// Возвращает типы инструментов, которые может выполнить модуль
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            // Because this is an iterator, the body runs only when the caller enumerates it. The
            // language id and this thread's UI culture are set before the single tool entry is
            // created.
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.GRP_NM_PARTS, foStrings.ID_FIG_BOARD, foStrings.ID_FIG_BOARD, foIMG.fig_board_x16, null); 
        }

        public bFigBoard() : base() { }


        private SelObjsContour _editor;
        private FigBoard _brd;
        private FigBoardForm _mainForm;
        private bool ignorePreSelected;
        private drarebex.ContextSaver _saver;
        /// <summary>
        /// Undo and redo counts built up by this tool, handed to each FigBoardForm and read back
        /// after it closes.
        /// </summary>
        private int _undoSteps;
        private int _redoSteps;
        private EditorInsertBoard _edtInsert;
        /// <summary>
        /// Board from the last form accepted with OK. If it is set when a contour is selected
        /// again, the new FigBoard is built from it instead of from scratch.
        /// </summary>
        private FigBoard _formBoard;
        private SelObjs edtSelectObject;
        /// <summary>
        /// Set just before every internal StopTool call; StopTool does nothing without it.
        /// </summary>
        private bool _toolStopped;

        protected override void OnEditorStarted()
        {
            // The saver is reverted in StopTool, and both counts start at zero for each run.
            _saver = new drarebex.ContextSaver();
            _undoSteps = 0;
            _redoSteps = 0;
            StartEditor();
        }

        /// <summary>
        /// Called by start and by repeat in iterations
        /// </summary>
        private void StartEditor()
        {
            _brd = new FigBoard(this);
            _editor = new SelObjsContour(this, true);
            _editor.UseApply = false;
            _editor.StopOnComplited = true;// контур должен быть замкнут
            _editor.ToolName = foStrings.ID_FIG_BOARD;
            _editor.IgnorePreSelected = ignorePreSelected;
            // StartEditor also restarts selection, so each call creates a new editor and
            // subscribes once; the handler then unsubscribes itself.
            _editor.OnEditorStopped += new Editor.EditorStoppedHandler(select_OnEditorStopped);
            _editor.runEditor(this);
        }

        private void select_OnEditorStopped(Editor prev, int res)
        {
            // Unsubscribing first means the handler cannot run again for this editor.
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(select_OnEditorStopped);
            // Remembered for the next selection run. It also decides, when a build fails, whether
            // to stop the tool instead of restarting selection.
            ignorePreSelected = _editor.Selected;
            // A non-OK selection restarts when part of a contour was picked and stops the tool
            // when nothing was.
            if (_editor.Result != EditorResult.OK)
            {
                OnEditorStopped(prev, res);
                if (_editor.Contour.Count > 0)
                {
                    StartEditor();
                }
                else
                {
                    _toolStopped = true;
                    StopTool();
                }
                return;
            }

  
            // Objects are read before OnEditorStopped and before the editor reference is dropped.
            int[] ids = _editor.Objects;
            OnEditorStopped(prev, res);
            _editor = null;

            if (ids == null || ids.Length == 0)
            {
                _toolStopped = true;
                StopTool();
                return;
            }

            bCAD.objectUnMark(ids);

            ids = SelObjsUtils.splitGroups(ids, true);


            if(_formBoard == null){
                _brd = new FigBoard(this);
            }else{
                _brd = new FigBoard(_formBoard);
            }

            // When the form is editing an existing board's contour, the new contour is pushed into
            // that form. Otherwise the new board must also have nonzero SizeA and SizeB.
            if ( _mainForm != null && _mainForm.InsertState == MainFormInsertState.EDIT_CONTOUR)
            {
                if (!_brd.fromObjects(ids, bCAD.getTform(), false))
                {
                    MessageBox.Show(err_create, err_caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // With ignorePreSelected set, a failed build ends the tool; otherwise
                    // selection is offered again.
                    if (ignorePreSelected)
                    {   // stop tool
                        _toolStopped = true;
                        StopTool();
                        return;
                    }

                    StartEditor();
                    return;
                }

                // The form takes the rebuilt board's transform and edges before the contour
                // objects are marked and stored on it.
                _mainForm.m_contTf = _brd.otf;
                _mainForm.chBoxByPlace.Enabled = true;
                _mainForm.setEdgeToNewBoardContour();
                _mainForm.fromBoard(_brd, false);

                bCAD.objectMark(ids);
                _mainForm.ContourObjects = ids;
                OnShowForm(ids);
            }
            else
            {
                if (!_brd.fromObjects(ids, bCAD.getTform(), false) || _brd.SizeA == 0 || _brd.SizeB == 0)
                {
                    MessageBox.Show(err_create, err_caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (ignorePreSelected)
                    { // stop tool
                        _toolStopped = true;
                        StopTool();
                        return;
                    }


                    StartEditor();
                    return;
                }

                bCAD.objectMark(ids);
                OnShowForm(ids);
            }
        }

        private void OnShowForm(int[] obj)
        {
            _formBoard = null;
            // An existing form is reused only while its InsertState is NONE; the OK paths of the
            // edge and groove sub-forms set NONE before calling back with null.
            if (_mainForm == null || _mainForm.InsertState != MainFormInsertState.NONE)
                _mainForm = new FigBoardForm(this, _brd, true, obj);

            // Counts go into the form before it is shown and are read back afterwards, whatever
            // the result.
            _mainForm.UndoSteps = _undoSteps;
            _mainForm.RedoSteps = _redoSteps;
            DialogResult result = ShowModalForm(_mainForm);
            _undoSteps = _mainForm.UndoSteps;
            _redoSteps = _mainForm.RedoSteps;

            // Any result other than OK clears the marks and returns to contour selection.
            if (result != DialogResult.OK)
            {
                bCAD.objectUnMarkAll();
                StartEditor();
                return;
            }

            _formBoard = _mainForm.FigureBoard;

            // NONE ends this step with the tool still active and clears ignorePreSelected. The
            // other states hand control to the next editor or form.
            if (_mainForm.InsertState == MainFormInsertState.NONE)
            {
                ignorePreSelected = false;
                return;
            }
            else if (_mainForm.InsertState ==  MainFormInsertState.INSERT)
            {
                _edtInsert = _mainForm._edtInsert;
                // With DoNothing on exit, the insert editor leaves the follow-up to
                // onRestoreInsertFree.
                _edtInsert.OnExitToDo = OnExitBehaviour.DoNothing;
                _edtInsert.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsertFree);
                _edtInsert.runEditor(this);
            }
            else if (_mainForm.InsertState == MainFormInsertState.EDIT_GROOVE ||
                     _mainForm.InsertState == MainFormInsertState.EDIT_CONTOUR)
            {
                bCAD.objectUnMarkAll();
                StartEditor();
            }
            else if (_mainForm.InsertState == MainFormInsertState.SEL_EDGE)
            {
                // Cleared so OnSelectEdgeForm fetches a fresh groove form from the main form; the
                // re-entry from edtSelecObject_OnRestore keeps the existing one.
                _editGrooveForm = null;
                OnSelectEdgeForm();
            }
            else if (_mainForm.InsertState == MainFormInsertState.SET_ENDG_EDIT_PARAM)
            {
                OnEditEdgeParamForm();
            }
        }

        EditEdgeParamForm _editEdgeParamForm;

        private void OnEditEdgeParamForm()
        {
            _editEdgeParamForm = _mainForm.EdgeParamForm;

            DialogResult result = DialogResult.Abort;
            // Without an edge-parameter form the result stays Abort and is handled as a cancel.
            if (_editEdgeParamForm != null)
                result = ShowModalForm(_editEdgeParamForm);

            // On cancel the main form's base edit is undone. On OK, InsertState is set to NONE
            // before the parameters are applied, so OnShowForm reuses the same form.
            if (result != DialogResult.OK)
            {
                _mainForm.CancelEditBase();
                OnShowForm(null);
            }
            else
            {
                _mainForm.InsertState = MainFormInsertState.NONE;
                _mainForm.OnEdgeParam();
                OnShowForm(null);
            }
        }

   
        private EditGrooveForm _editGrooveForm;
        private void OnSelectEdgeForm()
        {
            if (_editGrooveForm == null)
                _editGrooveForm = _mainForm.EditContForm;

            DialogResult result = ShowModalForm(_editGrooveForm);
            if (result != DialogResult.OK)
            {
                _formBoard = null;
                _mainForm.CancelEditBase();
                OnShowForm(null);
            }
            else
            {
                _mainForm.InsertState = MainFormInsertState.NONE;
                // The groove form asked for a new contour, so a multi-object selection with frame
                // picking is run, limited to the bCAD.pickElarc and bCAD.pickXpline types. Its
                // handler reopens this form.
                if (_editGrooveForm.InsertState == MainFormInsertState.EDIT_CONTOUR)
                {

                    _editGrooveForm.InsertState = MainFormInsertState.NONE;

                    edtSelectObject = new SelObjs(this, false);
                    edtSelectObject.OnEditorStopped += new Editor.EditorStoppedHandler(edtSelecObject_OnRestore);
                    edtSelectObject.SingeObjectSelect = false;
                    edtSelectObject.DontAsk = false;
                    edtSelectObject.UseFrame = true;
                    edtSelectObject.ObjectsType = bCAD.pickElarc + bCAD.pickXpline;
                    edtSelectObject.runEditor(this);
                }
                else
                {
                    _mainForm.EndEditBase();
                    _mainForm.OnUpdateEdges(_editGrooveForm);
                    OnShowForm(null);
                }
            }
        }

        private void edtSelecObject_OnRestore(Editor edt, int res)
        {
            edt.OnEditorStopped -= new Editor.EditorStoppedHandler(edtSelecObject_OnRestore);
            // A non-zero result or an empty selection just closes the selector. Either way the
            // groove form is told to return from editing and is reopened.
            if (res != 0 || edtSelectObject.Objects == null || edtSelectObject.Objects.Length < 1)
            {
                OnEditorStopped(edt, 0);
                edtSelectObject = null;
            }
            else
            {

                // The ids are taken before the selector is stopped and released, then unmarked and
                // passed to the groove form.
                int[] ids = SelObjsUtils.splitGroups(edtSelectObject.Objects, true);
                OnEditorStopped(edt, 0);
                edtSelectObject = null;
                bCAD.objectUnMark(ids);

                _editGrooveForm.OnNewEdge(ids);
            }
            _editGrooveForm.returnFromEdit();
            OnSelectEdgeForm();
        }

        private void onRestoreInsertFree(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreInsertFree);
            bCAD.objectUnMarkAll();
            // Deletes the first object in the insert editor's ObjsID before its results are read.
            bCAD.deleteObject(_edtInsert.ObjsID[0]);
            EditorInsertBoard edt = (EditorInsertBoard)prev;
            // The insert editor's undo steps are moved into this tool's count and zeroed there, so
            // they are not added twice. For example, 2 plus 3 gives 5, and since 3 is above zero
            // the redo count resets.
            int steps = edt._UndoSteps;
            edt._UndoSteps = 0;
            _undoSteps += steps;
            if (steps > 0)
                _redoSteps = 0;

            int [] ids_cr = edt.ObjsCopyID;
            // A non-empty ObjsCopyID means a board was inserted. If the form then removed the
            // contour's source objects, the state is fixed and the form forgets them.
            if (ids_cr != null && ids_cr.Length > 0)
            {
                _mainForm.BoardInserted = true;
                if (_mainForm.RemoveContourSoucesObjectIfNeeded())
                {
                    bCAD.fixState(0);
                    _mainForm.ContourObjects = null;
                }
            }

            // The editor is stopped with res passed through, except InsertFinished, which is
            // passed as 0.
            if (res != InsertFinished)
            {
                OnEditorStopped(prev, res);
            }
            else
            {
                OnEditorStopped(prev, 0);
            }

            _edtInsert = null;
            _formBoard = null;
            _mainForm.ObjID = -1;

            bCAD.objectUnMarkAll();
            // InsertFinished ends the tool with the counts reset; any other result returns to the
            // main form.
            if (res == InsertFinished)
            {
                _toolStopped = true;
                _undoSteps = 0;
                _redoSteps = 0;
                StopTool();
            }
            else
                OnShowForm(null);
        }

        public override void StopTool()
        {
            // Calls are ignored unless this class set _toolStopped, so the tool stops only through
            // its own paths; the flag is cleared before teardown.
            if (!_toolStopped)
                return;

            // Reverts the ContextSaver created in OnEditorStarted, then drops the form, boards,
            // marks and temporary buffer before the base stop.
            _saver.revert();
            _toolStopped = false;
          
            if (_mainForm != null)
            {
                _mainForm.Close();
                _mainForm = null;
            }
            _brd = null;
            _formBoard = null;
            bCAD.objectUnMarkAll();
            bCAD.clearTempBuf();
            base.StopTool();
            GC.Collect();
        }
    }  /******  END class bFigBoard  *******/
}

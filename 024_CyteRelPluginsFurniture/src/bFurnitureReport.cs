/*
 * Runs a furniture report inside the bCAD editor as a chain of modal forms and interactive editors
 * that hand control to each other through callbacks. OnEditorStarted asks for an import mode,
 * builds the report form once and loads the material tree. After that, ShowReportForm is the hub:
 * the state the user leaves the report form in decides whether objects are shown, a table is
 * inserted, bindings are placed, holes are added or a board is edited. Each of those flows opens
 * further forms or starts an editor, and that editor's stopped handler picks up the chain. Most
 * paths end by calling ShowReportForm again, and some end in StopTool. The undo and redo counters
 * are shared by every form: each form gets them before it is shown and returns them after it
 * closes. The board IDs marked on the report form are kept in _selectedBoards for the later steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.FurBinding;
using CyteRel.Plugins.Furniture.Boards;
using drarebex.util.editor;
using System.Windows.Forms;
using fo.bnd;
using fo.ui;
using CyteRel.Plugins.Furniture.BoardHoles;
using fo.material;
using CyteRel.Plugins.Furniture.FurBnd;
using CyteRel.Plugins.Furniture.FurBnd.BndPlacer;
using System.Collections;
using System.Threading;
using System.Globalization;
using CyteRel.UILibrary;
using System.Xml.Serialization;
using drarebex.geom.g3D;
using PanelDrawing;
namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    /// A tool session is a sequence of handler calls rather than a loop. Any change to one step
    /// must still end by starting the next form or editor, or by calling ShowReportForm or
    /// StopTool, or the user is left with nothing open.
    /// </summary>
    [PluginAttribute("Furniture.bFurnitureReport")]
    public class bFurnitureReport : bCADEditor
    {
        /// <summary>
        /// Names of layers that showItemObjects made visible so that report items could be viewed.
        /// edtShow_OnRestore walks this list to switch them back. A layer can be added more than
        /// once if several shown objects sit on it.
        /// </summary>
        private List<string> hidden_layers = new List<string>();

        /// <summary>
        /// Set by initMaterials to the data bank directory with "material\\" appended, and used as
        /// the folder from which material data is read.
        /// </summary>
        private string MATERIALDIR = string.Empty;
        /// <summary>
        /// Created only when it is null in OnEditorStarted, and reused for every return to the
        /// report. StopTool closes it and sets it back to null.
        /// </summary>
        private FurReport_MainForm _reportForm;

        /// <summary>
        /// Name of the layer that receives tables inserted from the report.
        /// </summary>
        private string annotation = Strings.IDS_ANNOTATION;

        /// <summary>
        /// Board IDs marked on the report form, copied from MarkedID before the binding, hole and
        /// edit flows. The hole and edit flows work on element 0 only.
        /// </summary>
        private List<int> _selectedBoards = new List<int>();

        /// <summary>
        /// Sets the global language and the current thread's UI culture before anything is yielded,
        /// so the localized captions in the entries come from that language. The method is an
        /// iterator, so this setup runs only when the caller starts enumerating. The two entries
        /// differ only in category, which lists the same tool under both the engineering and the
        /// furniture category.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            yield return new ToolUIEnrty(bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.PanelEdit, foStrings.ID_CAP_REPORT,
                foStrings.ID_CAP_REPORT, Furniture.Properties.Resources.FurnitureReport_16, Furniture.Properties.Resources.FurnitureReport_32);
            
            yield return new ToolUIEnrty(bcadVers.Furniture, foStrings.FurnitureCategoty, foStrings.PanelEdit, foStrings.ID_CAP_REPORT,
                foStrings.ID_CAP_REPORT, Furniture.Properties.Resources.FurnitureReport_16, Furniture.Properties.Resources.FurnitureReport_32);
        }

        protected override void OnEditorStarted()
        {
            // The saver is created before any other step so that StopTool, which calls
            // _saver.revert(), can run even when the import dialog is cancelled straight away.
            _saver = new drarebex.ContextSaver();

            if (_reportForm == null)
            {
                // The import mode dialog appears only when no report form exists yet, and its
                // choices fix the report mode, the disassemble mode and the processing flag for
                // that form.
                ImportModeForm importModeForm = new ImportModeForm();
                importModeForm.init(foStrings.ID_BOARDS_CAP, true, false, true, ChangeCodeNameSettings.Default);
                if (importModeForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    StopTool();
                    return;
                }
                else
                {
                    // The flags are checked in the order all, visible, selected, and the first one
                    // that is set wins. If none is set, report_mode stays 0.
                    int report_mode = 0;

                    if (importModeForm.AllBoard) 
                        report_mode = (int)FurReport_MainForm.ReportMode.RM_REPORT_ALL;
                    else
                        if (importModeForm.VisibleBoard) 
                            report_mode = (int)FurReport_MainForm.ReportMode.RM_REPORT_VISIBLE;
                        else
                            if (importModeForm.SelectedBoard) 
                                report_mode = (int)FurReport_MainForm.ReportMode.RM_REPORT_SELECTED;
                    
                    _reportForm = new FurReport_MainForm(this, report_mode, (int)FurReport_MainForm.WorkingMode.WM_COMMON, importModeForm.DisassembleMode, importModeForm.UseProcessing);
                }
            }
            // The material tree and favourites are reloaded on each start. Board edit forms later
            // receive them through setMaterialData.
            initMaterials();

            // Undo and redo counts begin at zero for each session. Every form then adds to them
            // and hands them back.
            _undoSteps = 0;
            _redoSteps = 0;

            ShowReportForm();
        }

        /// <summary>
        /// Builds m_tree from MaterialUtil and renames the root and the board, veneer and edge
        /// nodes with localized captions. Each rename is skipped when its node or the node's data
        /// is missing. It then fills the tree from MATERIALDIR and attaches the favourites list to
        /// the matching tree entries.
        /// </summary>
        private void initMaterials()
        {
            MATERIALDIR = drarebex.sys.baseDir.getDataBankDir() + "material\\";

            string material_bank = foStrings.ID_MAT_BANK;
            string material_board = foStrings.IDS_BOARD_MAT;
            string material_plane = foStrings.ID_PLANE_MAT;
            string material_edge = foStrings.IDS_EDGE_MAT1;

            // These five lists are local and are dropped after reading. Only m_tree and m_favList
            // are kept, and they are passed to the board and hole forms.
            ListMat material_boards = new ListMat();
            ListMat material_planes = new ListMat();
            ListMat material_edges = new ListMat();
            ListMat material_handles = new ListMat();
            ListMat material_profiles = new ListMat();
            m_favList = new ListMat();

            m_tree = MaterialUtil.initMaterialTreeNode();
            if (m_tree != null && m_tree.Data != null)
            {
                m_tree.Data.Name = material_bank;
            }
            MatTreeNode node = m_tree.getNode((int)MAT_CONTROL_EN.MATERIAL);
            if (node != null && node.Data != null)
            {
                node.Data.Name = material_board;
            }
            node = m_tree.getNode((int)MAT_CONTROL_EN.MATERIAL_VENEER);
            if (node != null && node.Data != null)
            {
                node.Data.Name = material_plane;
            }
            node = m_tree.getNode((int)MAT_CONTROL_EN.MATERIAL_EDGE);
            if (node != null && node.Data != null)
            {
                node.Data.Name = material_edge;
            }

            ReadWriteMaterial.readMaterialData(MATERIALDIR, material_boards, material_planes, material_edges, material_handles, material_profiles,  m_tree);

            ReadWriteMaterial.readFavouriteData(m_favList);
            MaterialUtil.findAllFavouritesData(m_favList, m_tree);
        }

        /// <summary>
        /// The central dispatch step. The state is reset to Common before the modal show so that a
        /// state left from an earlier pass is not acted on again. After the form closes, its State
        /// picks the next step. Common, or any state without a case, ends the tool. An exception
        /// thrown anywhere in the chain started from here has its type name and message traced, and
        /// then the tool stops.
        /// </summary>
        private void ShowReportForm() 
        {
            try
            {
                _reportForm.State = MainFormState.Common;
                ShowModalForm(_reportForm);

                switch (_reportForm.State)
                {
                    case MainFormState.ViewBCAD_State:
                        showItemObjects(_reportForm.ObjSelected);
                        break;
                    case MainFormState.InsertTableState:
                        string[][] table = _reportForm.InsertTable;
                        // The table is put on the annotation layer, which is created and set
                        // through setLayer before any table objects are drawn.
                        createLayer(annotation);
                        setLayer(annotation, true, true);
                        createTable(table);
                        break;                    
                    case MainFormState.InsertBindingState:
                        // The marked IDs are stored before the binding form opens, because later
                        // edge selection and placement read _selectedBoards.
                        _selectedBoards = _reportForm.MarkedID;
                        ShowBindingForm();
                        break;
                    case MainFormState.PanelHoleState:
                        _selectedBoards = _reportForm.MarkedID;
                        // null means no new contour, so the hole form opens with only the current
                        // board.
                        ShowHoleForm(null);
                        break;
                    case MainFormState.EditBoardState:
                        _selectedBoards = _reportForm.MarkedID;
                        OnEditBoard();
                        break;
                    default:
                        StopTool();
                        break;
                }
            }
            catch (System.Exception ex)
            {
                CyteRel.bCAD4.bCAD.traceMessage(ex.GetType().FullName);
                CyteRel.bCAD4.bCAD.traceMessage(ex.Message);
                StopTool();
            }
        }

        /// <summary>
        /// Reverted in StopTool, which restores whatever context was captured when the tool
        /// started.
        /// </summary>
        private drarebex.ContextSaver _saver;
        /// <summary>
        /// Running undo and redo counts. Each form receives them as UndoSteps and RedoSteps before
        /// it is shown and writes them back when it closes, so the counts carry across all forms of
        /// one session.
        /// </summary>
        private int _undoSteps;
        private int _redoSteps;
        private MatTreeNode m_tree;
        private ListMat m_favList;
        private Binding_Form _bindingForm;
        private SimpleBoardForm _smpBrdForm;
        private FigBoardForm _figBrdForm;
        private RoundBoardForm _bentBrdForm;
        private fo.Edges.EditGrooveForm _editGrooveForm;
        /// <summary>
        /// Remembers which board form the groove edit belongs to, so that
        /// edtSelecGrooveObject_OnRestore can reopen the right one.
        /// </summary>
        private bool _isSmpBoard;
        private EditEdgeParamForm _editEdgeParamForm;
        private fo.FigBoard _figBoard;
        /// <summary>
        /// Fed into each new contour editor and then updated from that editor's Selected flag when
        /// it stops.
        /// </summary>
        bool _ignorePreSelected = true;
        BoardHolesForm _holeForm;
        /// <summary>
        /// Keeps the hole name between ShowHoleForm calls, because that method builds a new
        /// BoardHolesForm each time.
        /// </summary>
        string _curHoleName = string.Empty;
        SelObjs edtSelectObject;
        SelObjsContour _contourEditor;
        EditorGetPoint edtPoint;
        /// <summary>
        /// Contour IDs last chosen for the hole form. OnShowGroove passes them back when it reopens
        /// the hole form.
        /// </summary>
        int[] _selectedContour;
        /// <summary>
        /// _editorInsert places report tables, and _edtInsert places bindings. Each has its own
        /// stopped handler.
        /// </summary>
        InsertObjectMulti _editorInsert;


        InsertObjectMulti _edtInsert;

       
        /*********************************************************************/
        /*                        config fig board                           */
        /*********************************************************************/
        private int OnEditEdgeForm(bool smpBoard)
        {
            _isSmpBoard = smpBoard;
            // The groove form is taken from whichever board form is active at the first call
            // after that board form was built. Later calls reuse it, even when the flag differs.
            if (_editGrooveForm == null)
            {
                if (smpBoard)
                    _editGrooveForm = _smpBrdForm.EditContForm;
                else
                    _editGrooveForm = _figBrdForm.EditContForm;
            }

            DialogResult res = ShowModalForm(_editGrooveForm);

            // On cancel the edge edit is abandoned and the parent board form is reopened. A figure
            // board must drop its pending base edit first. The reopened form's result is passed
            // on, 0 while an editor it started runs.
            if (res != System.Windows.Forms.DialogResult.OK)
            {
                if (smpBoard)
                    return ShowSmpBoardForm();
                _figBrdForm.CancelEditBase();
                return OnShowFigForm(null);
            }

            if (_editGrooveForm.InsertState == (int)State.BoardState.insertContourState)
            {
                // The insert state is cleared before the selection starts, so the next time the
                // groove form is shown it does not trigger another selection.
                _editGrooveForm.InsertState = -1;
                
                _edtSelectGroove = new SelObjs(this, false);
                _edtSelectGroove.OnEditorStopped += new Editor.EditorStoppedHandler(edtSelecGrooveObject_OnRestore);
                _edtSelectGroove.SingeObjectSelect = false;
                _edtSelectGroove.DontAsk = false;
                _edtSelectGroove.UseFrame = true;
                // The editor allows multiple selection with a frame, and the two pick masks are
                // added to give the object types it accepts.
                _edtSelectGroove.ObjectsType = pickElarc + bCAD.pickXpline;
                _edtSelectGroove.runEditor(this);
                return 0;
            }

            // A confirmed edge edit counts as one new undo step and clears redo, just like any
            // other new action.
            _undoSteps++;
            if (smpBoard)
            {
                _smpBrdForm.endEditEdge();
                _smpBrdForm.OnUpdateEdges(_editGrooveForm);
                _redoSteps = 0;
                return ShowSmpBoardForm();
            }
            else
            {
                _figBrdForm.EndEditBase();
                _figBrdForm.OnUpdateEdges(_editGrooveForm);
                _redoSteps = 0;
                return OnShowFigForm(null);
            }
        }

        SelObjs _edtSelectGroove = null;
        /// <summary>
        /// The handler removes itself first so that it cannot fire for a later run of another
        /// editor. The selected IDs are read before OnEditorStopped and before the editor reference
        /// is cleared. Whatever the result, the groove form is opened again for the board type
        /// stored in _isSmpBoard.
        /// </summary>
        private void edtSelecGrooveObject_OnRestore(Editor edt, int res)
        {
            edt.OnEditorStopped -= new Editor.EditorStoppedHandler(edtSelecGrooveObject_OnRestore);

            int[] baseEdges = SelObjsUtils.splitGroups(_edtSelectGroove .Objects, true);
            OnEditorStopped(edt, (int)EditorResult.OK);
            _edtSelectGroove = null;

            if (res == (int)EditorResult.OK)
            {
                objectUnMark(baseEdges);
                _editGrooveForm.OnNewEdge(baseEdges);
                _editGrooveForm.returnFromEdit();
            }
            OnEditEdgeForm(_isSmpBoard);
        }

        /// <summary>
        /// Starts an interactive contour selection for a figure board and returns 0, which tells
        /// callers that select_OnEditorStopped will continue the chain. _figBoard is set to a blank
        /// board here and is replaced once a contour has been chosen.
        /// </summary>
        private int StartContourEditor()
        {

                _figBoard = new fo.FigBoard(this);

                _contourEditor = new SelObjsContour(this, true);
                _contourEditor.UseApply = false;
                _contourEditor.ToolName = foStrings.IDS_EDIT;
                _contourEditor.IgnorePreSelected = _ignorePreSelected;
                _contourEditor.OnEditorStopped += new Editor.EditorStoppedHandler(select_OnEditorStopped);
                _contourEditor.runEditor(this);
                return 0;

        }

        /// <summary>
        /// When the editor is not confirmed, a non-empty partial contour starts a fresh contour
        /// editor, and an empty one stops the whole tool. When it is confirmed, the chosen IDs
        /// become a new figure board, and the name, code and comment of the form's current board
        /// are carried over when they are not empty. ShowReportForm is reached when the board
        /// cannot be built or when OnShowFigForm returns something other than 0.
        /// </summary>
        private void select_OnEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(select_OnEditorStopped);
            _ignorePreSelected = _contourEditor.Selected;

            if (_contourEditor.Result != EditorResult.OK)
            {
                OnEditorStopped(prev, res);
                if (_contourEditor.Contour.Count > 0)
                {
                    StartContourEditor();
                }
                else
                    StopTool();
                return;
            }
            
            // The list is taken before OnEditorStopped and before _contourEditor is cleared,
            // because both of those end the editor whose result is being read.
            List<int> IdsContour = _contourEditor.ObjectsList;
            OnEditorStopped(prev, res);
            _contourEditor = null;

            // An empty or missing list reopens the figure form without new contour objects. A
            // result of 0 means an editor is running, and its handler carries on the chain.
            if (IdsContour == null || IdsContour.Count == 0)
            {
                if (OnShowFigForm(IdsContour == null ? null : IdsContour.ToArray()) == 0)
                    return;
            }
            else
            {
                objectUnMark(IdsContour);

                // The IDs are reversed before groups are split, so the board is built from the
                // contour in the opposite order to the one the editor listed.
                IdsContour.Reverse();
                int[] contourID = SelObjsUtils.splitGroups(IdsContour, true);

                string name = string.Empty, code = string.Empty, comment = string.Empty;
                // save attributes
                if (_figBrdForm != null && _figBrdForm.FigureBoard != null)
                {
                    name = _figBrdForm.FigureBoard.Name;
                    code = _figBrdForm.FigureBoard.Code;
                    comment = _figBrdForm.FigureBoard.Comment;

                }

                _figBoard = new fo.FigBoard(this);
                // If the board cannot be built from the objects, an error box is shown, _figBoard
                // stays null and control falls through to ShowReportForm.
                if (!_figBoard.fromObjects(contourID, getTform(), false))
                {
                    MessageBox.Show(foStrings.IDS_ERR_CONTOUR, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _figBoard = null;
                }
                else
                {
                    if (!string.IsNullOrEmpty(name))
                        _figBoard.Name = name;
                    if (!string.IsNullOrEmpty(code))
                        _figBoard.Code = code;
                    if (!string.IsNullOrEmpty(comment))
                        _figBoard.Comment = comment;
                    if (_figBrdForm != null)
                    {
                        // The open figure form takes the new contour's transform, enables placing
                        // by position, reloads itself from the new board, resets its edges to the
                        // new contour and remembers the contour objects.
                        _figBrdForm.m_contTf = _figBoard.otf;
                        _figBrdForm.chBoxByPlace.Enabled = true;
                        _figBrdForm.fromBoard(_figBoard, true);
                        _figBrdForm.setEdgeToNewBoardContour();
                        _figBrdForm.ContourObjects = contourID;

                    }
                    if (OnShowFigForm(contourID) == 0)
                        return;
                }
            }
            ShowReportForm();
        }
        /// <summary>
        /// Shows the edge parameter form of the figure board form. If that form is missing, res
        /// stays Abort and is handled like a cancel. A cancel drops the pending base edit, and OK
        /// applies the parameters. Both paths reopen the figure form and return its result.
        /// </summary>
        private int OnEditEdgeParamForm()
        {
            _editEdgeParamForm = _figBrdForm.EdgeParamForm;
            DialogResult res = DialogResult.Abort;
            if (_editEdgeParamForm != null)
                res = ShowModalForm(_editEdgeParamForm);
            if (res != System.Windows.Forms.DialogResult.OK)
            {
                _figBrdForm.CancelEditBase();
                return OnShowFigForm(null);
            }
            _figBrdForm.InsertState = -1;
            _figBrdForm.OnEdgeParam();
            return OnShowFigForm(null);
        }

        /// <summary>
        /// Shows the figure board form, with the shared counters passed in and read back. It
        /// returns -1 on cancel or when no follow-up was chosen; otherwise it returns the result of
        /// the follow-up step. For example, choosing a new contour leads to StartContourEditor,
        /// which returns 0, so editFigBoard and OnEditBoard leave the report closed until
        /// select_OnEditorStopped resumes.
        /// </summary>
        int OnShowFigForm(int[] obj)
        {
            // The form is built here only when no figure form exists, using _figBoard and the
            // given contour objects.
            if (_figBrdForm == null)
            {
                _figBrdForm = new FigBoardForm(this, _figBoard, false, obj);
            }

            _figBrdForm.UndoSteps = _undoSteps;
            _figBrdForm.RedoSteps = _redoSteps;
            _figBrdForm.setBoardsID(_selectedBoards, this);
            
            DialogResult res = ShowModalForm(_figBrdForm);
            _undoSteps = _figBrdForm.UndoSteps;
            _redoSteps = _figBrdForm.RedoSteps;

            if (res != DialogResult.OK)
                return -1;

            // The state is read and then reset to -1 before dispatching, so showing the form again
            // does not repeat the same action.
            int state = _figBrdForm.InsertState;
            _figBrdForm.InsertState = -1;

            if (state == (int)State.BoardState.insertContourState)
            {
                return StartContourEditor();
            }
            if (state == (int)State.BoardState.editEdgeState)
            {
                return OnEditEdgeForm(false);
            }
            if (state == (int)State.BoardState.editEdgeParamState)
            {
                return OnEditEdgeParamForm();
            }
            return -1;
        }

        /// <summary>
        /// Loads the figure board with the given drawing ID into a new form. _editGrooveForm is
        /// cleared so that OnEditEdgeForm takes the groove form of this new board form. The board
        /// is marked while its forms are open and unmarked once OnShowFigForm returns, even if an
        /// editor it started is still running. Returns -1 when the board cannot be loaded.
        /// </summary>
        int editFigBoard(int id)
        {
            _figBoard = new fo.FigBoard(this);
            if (_figBoard.fromBCAD(id))
            {
                _figBrdForm = new FigBoardForm(this, true);
                _editGrooveForm = null;
                _figBrdForm.setMaterialData(m_tree, m_favList);
                _figBrdForm.setEditBoard(_figBoard, this);
                objectMark(id);
                int res = OnShowFigForm(null);
                objectUnMark(id);
                return res;
            }
            return -1;
        }

        /*********************************************************************/
        /*                        config smp board                           */
        /*********************************************************************/
        int editSmpBoard(int id)
        {
            fo.SmpBoard smpBoard = new fo.SmpBoard(this);
            if (!smpBoard.fromBCAD(id))
                return -1;

            SimpleBoardForm.INIFILENAME = "SmpBoard.ini";
            SimpleBoardForm.INIFILENAME_PANEL_MATERIALS = "SmpBoardPanelMaterials.ini";
            _smpBrdForm = new SimpleBoardForm(this, true);
            _editGrooveForm = null;
            _smpBrdForm.setMaterialData(m_tree, m_favList);
            _smpBrdForm.BoardsID = _selectedBoards;
            _smpBrdForm.setEditBoard(smpBoard, false);
            objectMark(id);
            int res = ShowSmpBoardForm();
            objectUnMark(id);
            return res;
        }
        /// <summary>
        /// Shows the simple board form with the shared counters. For the position state, it starts
        /// a size editor that uses the form's transform and returns 0. For the edge state, it
        /// passes control to the groove form. Every other result gives -1.
        /// </summary>
        private int ShowSmpBoardForm()
        {
            _smpBrdForm.UndoSteps = _undoSteps;
            _smpBrdForm.RedoSteps = _redoSteps;
            DialogResult res = ShowModalForm(_smpBrdForm);
            _undoSteps = _smpBrdForm.UndoSteps;
            _redoSteps = _smpBrdForm.RedoSteps;

            if (res != System.Windows.Forms.DialogResult.OK)
                return -1;

            int state = _smpBrdForm.InsertState;
            if (state == (int)State.BoardState.setPositionState)
            {
                _editorGetSize = new SizeEditor(this);
                _editorGetSize.setOnKeyboardAction(Editor.onKeybVertex);
                _editorGetSize.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreByRectangle);
                Tform tf = _smpBrdForm.getSizeEditorTform();
                _editorGetSize.setTform(tf);
                _editorGetSize.runEditor(this);
                return 0;
            }
            if (state == (int)State.BoardState.editEdgeState)
            {
                int r = OnEditEdgeForm(true);
                return r;
            }
            return -1;
        }
        SizeEditor _editorGetSize;
        /// <summary>
        /// On OK, SizeA and SizeB are read as width and length before OnEditorStopped ends the
        /// editor, and the board is resized and put in place. Either way the report form, not the
        /// board form, opens next.
        /// </summary>
        public void onRestoreByRectangle(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreByRectangle);
            if (_editorGetSize.Result == EditorResult.OK)
            {
                double width = _editorGetSize.SizeA;
                double length = _editorGetSize.SizeB;
                OnEditorStopped(prev, res);
                _smpBrdForm.setBoardSize(width, length);
                _smpBrdForm.PutBoard();
            }
            else
                OnEditorStopped(prev, res);
            ShowReportForm();
        }
        /******************** end of smp board config *******************************/
        private void editBentBoard(int id)
        {
            fo.BentBoard bentBoard = new fo.BentBoard(this);
            if (bentBoard.fromBCAD(id))
            {
                _bentBrdForm = new RoundBoardForm(this, true);
                _bentBrdForm.setMaterialData(m_tree, m_favList);
                _bentBrdForm.setEditBoard(bentBoard);
                objectMark(id);

                _bentBrdForm.UndoSteps = _undoSteps;
                _bentBrdForm.RedoSteps = _redoSteps;
                _bentBrdForm.setBoardsID(_selectedBoards, this);
                ShowModalForm(_bentBrdForm);
                _undoSteps = _bentBrdForm.UndoSteps;
                _redoSteps = _bentBrdForm.RedoSteps;

                objectUnMark(id);
            }
        }
        /// <summary>
        /// Edits only the first selected board. The board type is checked in the order figure,
        /// simple, bent, and an unknown type shows a message. An editRes of -1 means the edit is
        /// finished, so AfterEditBoards runs and the report is refreshed and reopened. An editRes
        /// of 0 means an interactive editor is running, and the report stays closed until that
        /// editor's handler continues.
        /// </summary>
        private void OnEditBoard() 
        {
            // An empty or null selection goes straight back to the report.
            if (_selectedBoards == null || _selectedBoards.Count < 1)
            {
                ShowReportForm();
                return;
            }

            int boardID = _selectedBoards[0];

            int editRes = -1;
            if (fo.FigBoard.isThisType(boardID))
            {
                editRes = editFigBoard(boardID);
            }
            else
                if (fo.SmpBoard.isThisType(boardID))
                {
                    editRes = editSmpBoard(boardID);
                }
                else
                    if (fo.BentBoard.isThisType(boardID))
                    {
                        editBentBoard(boardID);
                    }
                    else
                        MessageBox.Show(foStrings.UNKNOWN_BOARD_TYPE, foStrings.ID_BND_ERROR, MessageBoxButtons.OK);
            if (editRes < 0)
                _reportForm.AfterEditBoards();
            
            if (editRes != 0)
            {
                _reportForm.OnUpdateTabs();
                ShowReportForm();
            }
        }

        /// <summary>
        /// Locks both binding databases and shows the binding form, which is built once and reused.
        /// If FindPrevItem is set, the node last inserted is preselected, and the new choice is
        /// saved to settings on OK when it is not empty. A cancel refreshes the report's binding
        /// data and reopens the report. The insert state then chooses between running the form's
        /// placement editor and opening the rule form.
        /// </summary>
        private void ShowBindingForm()
        {

            ReadWriteBinding.lockBD();

            SimpleBnd.ReadWriteSmpBinding.lockBD();
            if (_bindingForm == null)
            {
                _bindingForm = new Binding_Form(this);
            }

            if (FurBindingSettings.Default.FindPrevItem)
            {
                _bindingForm.lastSelectedNode = FurBindingSettings.Default.LastInserted;
                _bindingForm.SelectLast();
            }

            _bindingForm.UndoSteps = _undoSteps;
            _bindingForm.RedoSteps = _redoSteps;
            DialogResult res = ShowModalForm(_bindingForm);
            _undoSteps = _bindingForm.UndoSteps;
            _redoSteps = _bindingForm.RedoSteps;

            if (res != System.Windows.Forms.DialogResult.OK)
            {
                 _reportForm.UpdateBinding();
              ShowReportForm();
                return;
            }

            if (FurBindingSettings.Default.FindPrevItem)
            {
                string last = _bindingForm.lastSelectedNode;
                if (!string.IsNullOrEmpty(last))
                {
                    FurBindingSettings.Default.LastInserted = last;
                    FurBindingSettings.Default.Save();
                }
            }


            if (_bindingForm.InsertState == (int)State.BindingState.insertBndState)
            {
                // The placement editor comes from the binding form, and the same restore handler
                // is attached whichever editor type it is.
                _edtInsert = _bindingForm.edtInsert;
                if (_edtInsert is FurBnd.BndPlacer.BndSmartIns.EditorInsertInRoom)
                    _edtInsert.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsertBinding);
                else
                    _edtInsert.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsertBinding);
                // DoNothing leaves the next step after exit to onRestoreInsertBinding.
                _edtInsert.OnExitToDo = OnExitBehaviour.DoNothing;
                _edtInsert.runEditor(this);
                return;
            }
            if (_bindingForm.InsertState == (int)State.BindingState.insertRuleState)
            {
                ShowRuleForm();
                return;
            }
        }

        /// <summary>
        /// Handles contour selection for the hole form. A cancel or an empty selection gives a null
        /// contour, which also clears _selectedContour, so the hole form reopens without a new
        /// contour. Otherwise the grouped IDs are split and unmarked before being passed on.
        /// </summary>
        private void edtSelecObject_OnRestore(Editor edt, int res)
        {
            edt.OnEditorStopped -= new Editor.EditorStoppedHandler(edtSelecObject_OnRestore);
            int[] contour = null;
            if (res != (int)EditorResult.OK || edtSelectObject.Objects == null || edtSelectObject.Objects.Length < 1)
            {
                OnEditorStopped(edt, (int)EditorResult.OK);
                edtSelectObject = null;
            }
            else
            {
                contour = SelObjsUtils.splitGroups(edtSelectObject.Objects, true);
                OnEditorStopped(edt, (int)EditorResult.OK);
                edtSelectObject = null;
                objectUnMark(contour);
            }
            _selectedContour = contour;
            ShowHoleForm(contour);
        }
        /// <summary>
        /// Handles contour selection for a groove in the hole form. A cancel, an empty selection or
        /// an edge the groove form rejects all return to the groove form. An accepted edge asks for
        /// a base point unless the groove lies on a free board edge.
        /// </summary>
        private void edtSelecContour_OnRestore(Editor edt, int res)
        {
            edt.OnEditorStopped -= new Editor.EditorStoppedHandler(edtSelecContour_OnRestore);

            if (res != (int)EditorResult.OK || edtSelectObject.Objects == null || edtSelectObject.Objects.Length < 1)
            {
                OnEditorStopped(edt, (int)EditorResult.OK);
                edtSelectObject = null;
                OnShowGroove();
                return;
            }
            int[] obj = edtSelectObject.Objects;
            obj = SelObjsUtils.splitGroups(obj, true);
            OnEditorStopped(edt, (int)EditorResult.OK);
            edtSelectObject = null;
            bool correct = _holeForm.GrooveForm.OnNewEdge(obj);
            if (!correct)
            {
                _holeForm.GrooveForm.returnFromEdit();
                OnShowGroove();
                return;
            }

            if (! _holeForm.GrooveForm.FreeBoardEdge)
            {
                edtPoint = new EditorGetPoint(this, foStrings.ID_GET_POINT);
                edtPoint.OnEditorStopped += new Editor.EditorStoppedHandler(edtSelectContourBasePoint_OnRestore);
                edtPoint.OnExitToDo = OnExitBehaviour.DoNothing;
                // The point editor ends as soon as a point is picked, and its handler then returns
                // to the groove form.
                edtPoint.ExitOnPointed = true;
                edtPoint.UseApply = true;
                edtPoint.runEditor(this);
            }
            else
            {
                _holeForm.GrooveForm.returnFromEdit();
                OnShowGroove();
            }
        }
        /// <summary>
        /// On cancel, the edge just added is removed from the groove form's selection before the
        /// groove form reopens. On OK, the snapped point is passed as an x, y, z triplet as the
        /// groove's base point.
        /// </summary>
        private void edtSelectContourBasePoint_OnRestore(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(edtSelectContourBasePoint_OnRestore);
            if (res != (int)EditorResult.OK)
            {
                OnEditorStopped(prev, res);
                _holeForm.GrooveForm.RemoveFromSelected();
                OnShowGroove();
                return;
            }
            double[] p = edtPoint.PointSnapped.ToTriplet();
            _holeForm.GrooveForm.SetBasePoint(p);

            OnEditorStopped(prev, (int)EditorResult.OK);
            edtPoint = null;

            _holeForm.GrooveForm.returnFromEdit();
            OnShowGroove();
        }

        /// <summary>
        /// Shows the groove form with its insert state reset. A cancel drops the pending base edit
        /// and reopens the hole form without a contour. On OK, a contour request starts a new
        /// selection and returns. Each edge state confirms the edit in its own edge control. All
        /// other OK results finish the base edit and reopen the hole form with _selectedContour.
        /// </summary>
        private void OnShowGroove()
        {
            _holeForm.GrooveForm.InsertState = -1;
            DialogResult res = ShowModalForm(_holeForm.GrooveForm);

            if (res != DialogResult.OK)
            {
                _holeForm.CancelEditBase();
                ShowHoleForm(null);
                return;
            }
            switch (_holeForm.GrooveForm.InsertState) 
            {
                case (int)State.BoardState.insertContourState:
                    edtSelectObject = new SelObjs(this, false);
                    edtSelectObject.OnEditorStopped += new Editor.EditorStoppedHandler(edtSelecContour_OnRestore);
                    edtSelectObject.SingeObjectSelect = false;
                    edtSelectObject.DontAsk = false;
                    edtSelectObject.UseFrame = true;
                    edtSelectObject.ObjectsType = pickElarc + bCAD.pickXpline;
                    edtSelectObject.runEditor(this);
                    return;
                case (int)State.BoardState.editEdgeState:
                    _holeForm._edgeCtrl.EditEdgeOK();
                    break;
                case (int)State.BoardState.editEdgeFmState:
                    _holeForm._edgeFmCtrl.EditEdgeOK();
                    break;
                case (int)State.BoardState.editSmallShellEdgeState:
                    _holeForm._edgeSSCtrl.EditEdgeOK();
                    break;
            }

            _holeForm.EndEditBase();
            ShowHoleForm(_selectedContour);
        }

        /// <summary>
        /// Builds a new hole form each time, loads the first selected board into it, and restores
        /// the previous contour and hole name. The method needs _selectedBoards to hold at least
        /// one ID. A cancel returns to the report without keeping the hole name. On OK, the insert
        /// state chooses between contour selection, a groove edit, or refreshing the report tabs
        /// and reopening the report.
        /// </summary>
        private void ShowHoleForm(int[] contour)
        {
            bool isPlain = isSalon();

            // The form's flag is the opposite of isSalon().
            _holeForm = new BoardHolesForm(this, !isPlain);
            _holeForm.setMaterialTree(m_tree);
            _holeForm._edgeCtrl.selEdgeMat.setContext(this);

            if (contour != null)
                _holeForm._contour = contour;
            if (!string.IsNullOrEmpty(_curHoleName))
                _holeForm.HoleName = _curHoleName;

            fo.BoardObject board = fo.SelectBoard.fromBCAD(this, _selectedBoards[0]);
            _holeForm.setBoard(board);

            _holeForm.BoardsID = _selectedBoards;
            _holeForm.UndoSteps = _undoSteps;
            _holeForm.RedoSteps = _redoSteps;
            DialogResult res = ShowModalForm(_holeForm);

            _undoSteps = _holeForm.UndoSteps;
            _redoSteps = _holeForm.RedoSteps;

            if (res != DialogResult.OK)
            {
                ShowReportForm();
                return;
            }

            _curHoleName = _holeForm.HoleName;

            switch (_holeForm.InsertState)
            {
                case (int)State.BoardState.insertContourState:

                        edtSelectObject = new SelObjs(this, false);
                        edtSelectObject.OnEditorStopped += new Editor.EditorStoppedHandler(edtSelecObject_OnRestore);
                        edtSelectObject.SingeObjectSelect = false;
                        // The selection also accepts frozen objects, and it skips contours the
                        // hole form already uses, so the same contour cannot be picked twice.
                        edtSelectObject.AddFrosen = true;
                        edtSelectObject.DontAsk = false;
                        edtSelectObject.UseFrame = true;
                        edtSelectObject.ObjectsType = pickElarc + bCAD.pickXpline;
                        edtSelectObject.StopGuids = null;
                        edtSelectObject.SkipList.AddRange(_holeForm.usedContours());
                        edtSelectObject.runEditor(this);
                    return;
                case (int)State.BoardState.editEdgeState:
                case (int)State.BoardState.editEdgeFmState:
                case (int)State.BoardState.editSmallShellEdgeState:
                    OnShowGroove();
                    return;
                default:
                    _reportForm.OnUpdateTabs();
                    ShowReportForm();
                    return;
            }

        }
        /// <summary>
        /// Opens a dialog that lets the user choose one of several picked edges. It returns the
        /// chosen edge ID, or -1 if the dialog is not confirmed.
        /// </summary>
        private int selectEdge(List<int> id)
        {
            SelObjForm dlg = new SelObjForm(this);
            dlg.setEdgesId(id);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                return dlg.getSelectedEdgeId();
            }
            return -1;
        }
        /// <summary>
        /// Clears all marks and marks only the first selected board as the board being edited, or
        /// passes -1 when there is none. It then starts edge selection with the opposite-edge
        /// setting from _param, so ShowRuleForm must have filled _param first.
        /// </summary>
        private void StartSelectEdge()
        {
            int edited = -1;
            if (_selectedBoards != null && _selectedBoards.Count > 0)
            {
                bCAD.objectUnMarkAll();
                edited = _selectedBoards[0];
                objectMark(edited);
            }
            _edgeSelector = new CyteRel.Plugins.Furniture.FurBnd.BndPlacer.SelectEdgeEditor(this);
            _edgeSelector.OnEditorStopped += new Editor.EditorStoppedHandler(selectEdge_OnEditorStopped);
            _edgeSelector.MsgObjectFirst = foStrings.ID_SEL_EDGE_ARRANGE;
            _edgeSelector.UseApply = false;
            _edgeSelector.SingeObjectSelect = true;
            _edgeSelector.DontAsk = true;
            _edgeSelector._oppositeEdge = _param.OppositeEdge;
            _edgeSelector._editBoard = edited;
            _edgeSelector._selectedBoards = _selectedBoards;
            _edgeSelector.runEditor(this);
        }

        /// <summary>
        /// Result -1 ends the whole tool after refreshing the binding data, and result 1 returns to
        /// the rule form. Otherwise, the one picked edge is used directly, or the user chooses
        /// among several in a dialog, and a cancel there restarts selection. Each successful
        /// placement adds one undo step and starts the next edge selection, so the user can keep
        /// placing until the editor ends with -1 or 1.
        /// </summary>
        private void selectEdge_OnEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(selectEdge_OnEditorStopped);

            if (res == -1)
            {
                _reportForm.UpdateBinding();
                OnEditorStopped(prev, (int)EditorResult.OK);
                StopTool();
                return;
            }
            if (res == 1)
            {
                OnEditorStopped(prev, res);
                ShowRuleForm();
                return;
            }

            int edge = -1;
            List<int> e = _edgeSelector.ObjectsList;

            if (e.Count > 1)
            {
                edge = selectEdge(e);
                if (edge == -1)
                {
                    _edgeSelector.OnCancel();
                    StartSelectEdge();
                    return;
                }
                _edgeSelector.SetSelectItem(edge);
            }
            else
                edge = e[0];

            bool corrected = _edgeSelector.AddBuRule(edge);
            // When the rule is not accepted, another edge selection starts.
            if (!corrected)
            {
                _edgeSelector.OnCancel();
                StartSelectEdge();
                return;
            }
            string lay = foStrings.ID_LAYERNAME_FASSTENERS;
            // Placed fasteners go onto their own layer, which is created and set before drawing.
            createLayer(lay);
            setLayer(lay, true, true);

            BindingPlacer drawer = new BindingPlacer(this, placerForm.bndNode, placerForm.Axes, placerForm.colorBnd, placerForm.colorAxis);
            bool group = placerForm.Group;
            // placeBnd returning 1 means success. Any other value shows a warning and goes back to
            // the rule form.
            res = drawer.placeBnd(_param, group, _edgeSelector, edge);
            if (res == 1)
            {
                _undoSteps++;
                _redoSteps = 0;

                _edgeSelector.OnOK();
                StartSelectEdge();
            }
            else
            {
                MessageBox.Show(foStrings.ID_CHANGE_DATA, placerForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _edgeSelector.OnCancel();
                ShowRuleForm();
            }
        }

        SelectEdgeEditor _edgeSelector;

        /// <summary>
        /// Built once in ShowRuleForm. Later calls only swap its binding node.
        /// </summary>
        PlacerForm placerForm;
        /// <summary>
        /// Refreshed from placerForm each time the rule form closes, including on cancel.
        /// </summary>
        CommonPlacerParam _param;

        /// <summary>
        /// Sets the binding layer for the binding node currently chosen and shows the placement
        /// rule form with the shared counters. A cancel returns to the binding form, and OK starts
        /// edge selection.
        /// </summary>
        private void ShowRuleForm()
        {
            BndTreeNode bndNode = _bindingForm.getTreeNode();
            _bindingForm.setBindingLayer(bndNode);

            if (placerForm == null)
            {
                placerForm = new PlacerForm(this, bndNode, _bindingForm.DrawAxesFlag, _bindingForm.BodyColor, _bindingForm.AxesColor);
            }
            else
                placerForm.bndNode = bndNode;

            placerForm.UndoSteps = _undoSteps;
            placerForm.RedoSteps = _redoSteps;
            DialogResult res = ShowModalForm(placerForm);
            _undoSteps = placerForm.UndoSteps;
            _redoSteps = placerForm.RedoSteps;

            _param = placerForm.getCommonPlacerParam();

            if (res != System.Windows.Forms.DialogResult.OK)
            {
                ShowBindingForm();
                return;
            }

            StartSelectEdge();
        }

        /// <summary>
        /// Draws the report table as a temporary object at the origin with an identity transform,
        /// then starts a multi-insert editor that places copies of it. The template is removed in
        /// onRestoreInsertObjs. A null or empty table goes straight back to the report.
        /// </summary>
        private void createTable(string[][] table)
        {

            if (table == null || table.Length == 0)
            {
                ShowReportForm();
                return;
            }

            DrawTable dt = new DrawTable(table);

            double[] basePoint = new double[3];
            basePoint[0] = basePoint[1] = basePoint[2] = 0;
            setTformIdentity();
            // The line width is saved before drawing and set back afterwards, so the width in
            // effect after the table is drawn is the same as before.
            double width = getLineWidth();

            setTemp(true);
            int tableID = dt.drawTable(basePoint);

            setTemp(false);
            setLineWidth(width);

            int[] ids = { tableID };
            _editorInsert = new InsertObjectMulti(this);
            _editorInsert.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsertObjs);
            _editorInsert.ObjsID = ids;
            _editorInsert.Copy = true;
            // Base points for placing copies come from the bounding box of the template table.
            _editorInsert.BasePointsLayersList = BoundingBox.BoundingBoxDirectionPointSet(_editorInsert.ObjsID, BoxDirectionEnum.none, false);
            _editorInsert.runEditor(this);

        }


        /// <summary>
        /// Deletes the template table whatever the result, because Copy placement leaves it behind.
        /// It then adds one undo step and reopens the report.
        /// </summary>
        public void onRestoreInsertObjs(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreInsertObjs);

            deleteObject(_editorInsert.ObjsID[0]);
            fixState(0);

            _undoSteps++;

            OnEditorStopped(prev, (int)EditorResult.OK);
            _editorInsert = null;

            ShowReportForm();

        }


        /// <summary>
        /// Counts one undo step for each copied binding and clears redo when any copies exist. The
        /// template's slot is set to -1 before the template is deleted, so the editor no longer
        /// holds its ID, and the delete runs only for a positive ID. Marks and the temporary buffer
        /// are then cleared, and the report's binding data is refreshed.
        /// </summary>
        private void onRestoreInsertBinding(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreInsertBinding);

            int insertId = _edtInsert.ObjsID[0];
            int[] copyId = _edtInsert.ObjsCopyID;
            if (copyId != null)
            {
                _undoSteps += copyId.Length;
                _redoSteps = 0;
            }
            _edtInsert.ObjsID[0] = -1;
            if (insertId > 0)
                deleteObject(insertId);

            OnEditorStopped(prev, (int)EditorResult.OK);
            _edtInsert = null;
            bCAD.objectUnMarkAll();
            bCAD.clearTempBuf();

            _reportForm.UpdateBinding();
            ShowReportForm();
        }

        /// <summary>
        /// Makes each listed object's layer visible if it was hidden, recording the layer, and then
        /// runs a cursor editor that waits until the user ends the view. A null or empty list, or a
        /// first ID below 0, returns straight to the report.
        /// </summary>
        private void showItemObjects(List<int> objID)
        {
            if (objID == null || objID.Count == 0 || objID[0] < 0)
            {
                ShowReportForm();
                return;
            }

            for (int i = 0; i < objID.Count; i++)
            {
                OBJECT o = OBJECT.attach(this, objID[i]);
                if ((getLayerState(o.layer) & (int)layerState.visible) == 0)//if layer is invisible
                {
                    hidden_layers.Add(o.layer);
                    setLayer(o.layer, false, true);
                }
            }

            edShow = new CurEditor(this);
            edShow.StatusString = foStrings.ID_REPORT_RET;
            edShow.ShowCursor = PluginCursors.IDC_SIZEALL;
            edShow.OnEditorStopped += new Editor.EditorStoppedHandler(edtShow_OnRestore);
            edShow.OnExitToDo = OnExitBehaviour.DoNothing;
            edShow.runEditor(this);

        }
        CurEditor edShow;
        /// <summary>
        /// Switches every recorded layer back with setLayer and clears the report's selected
        /// objects, so the next pass of the report does not show them again.
        /// </summary>
        private void edtShow_OnRestore(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(edtShow_OnRestore);

            OnEditorStopped(prev, (int)EditorResult.OK);
            edShow = null;

            for (int i = 0; i < hidden_layers.Count; i++)
                setLayer(hidden_layers[i], false, false);

            _reportForm.ObjSelected.Clear();


            ShowReportForm();
        }
        /// <summary>
        /// Reverts the context saved at start, closes and drops the report form, clears marks and
        /// the temporary buffer, and then lets the base class stop the tool.
        /// </summary>
        public override void StopTool()
        {
            _saver.revert();

            if (_reportForm != null)
            {
                _reportForm.Close();
                _reportForm = null;
            }

            bCAD.objectUnMarkAll();
            bCAD.clearTempBuf();

            base.StopTool();
            GC.Collect();
         }
    }
}

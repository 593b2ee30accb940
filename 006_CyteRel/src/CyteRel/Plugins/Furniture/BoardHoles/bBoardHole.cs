/*
 * A bCAD tool that lets the user pick a simple or figured board and then edit holes on it through
 * a modal form. Control moves back and forth between modal forms and interactive editors.
 * OnShowForm and OnShowGroove show the hole form and its groove form, then read an InsertState
 * code to decide which selection or point editor to start next. Each editor's stop handler then
 * calls one of those two methods again. The hole form, the last hole name, the undo/redo counts
 * and the last picked contour persist across these rounds until StopTool ends the tool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;

using Microsoft.Win32;
using CyteRel.bCAD4;
using fo;
using material = fo.material;

namespace CyteRel.Plugins.Furniture.BoardHoles
{
    [PluginAttribute("BoardHoles.bBoardHole")]
    public class bBoardHole : bCADEditor
    {
        /// <summary>
        /// InsertState codes read back from the hole form and its groove form after they close;
        /// they decide which interactive step runs next.
        /// </summary>
        private const int INSERT_NONE = -1;
        private const int INSERT_SELECT_SOLID = 6;
        private const int EDIT_BASE = 10;
        private const int EDIT_BASE_SS = 11;
        private const int EDIT_BASE_FM = 12;

        /// <summary>
        /// Created on the first board pick and reused after that. It is set to null when the form
        /// is closed without OK, and closed in StopTool.
        /// </summary>
        public BoardHolesForm _holeForm = null;
        private drarebex.util.editor.SelObjs _editor;
        /// <summary>
        /// Limits the board pick to simple and figured boards; filled in OnEditorStarted.
        /// </summary>
        private Guid[] _PartsGuids;

        /// <summary>
        /// Material bank tree and favourites list filled by initMaterials and handed to the form
        /// and the material selector; StopTool writes the favourites back.
        /// </summary>
        private fo.material.MatTreeNode m_tree = null;
        private fo.material.ListMat m_favList = null;
        private String MATERIALDIR = String.Empty;

        /// <summary>
        /// These carry the hole name and undo/redo counts from one showing of the form to the next.
        /// Only the undo count is read back after each showing.
        /// </summary>
        String _curHoleName = String.Empty;
        int _undoSteps = 0;
        int _redoSteps = 0;

        private drarebex.ContextSaver _saver = null;

        /// <summary>
        /// Sets the bCAD language and the thread's UI culture from langID before the single entry
        /// is built from foStrings values. Because this is an iterator, none of it runs until the
        /// caller enumerates the result.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools) 
        {
            CyteRel.bCAD4.bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            yield return (new ToolUIEnrty(
                bcadVers.Salon,
                foStrings.EngineeringCategory,
                foStrings.PanelEdit,
                foStrings.ID_HOLE,
                foStrings.HoleToolTip,
                foIMG.boardHole_x16));
        }

        /// <summary>
        /// Builds the material tree, names its root and its first three child nodes (boards,
        /// planes, edges), then loads material data from the data bank's material folder into the
        /// tree. It finally reads the favourites and matches them against the tree.
        /// </summary>
        private void initMaterials() 
        {
            MATERIALDIR = drarebex.sys.baseDir.getDataBankDir() + @"material\";
            String spBankTree = foStrings.ID_MAT_BANK;
            String spBoardTree = foStrings.IDS_BOARD_MAT;
            String spPlaneTree = foStrings.ID_PLANE_MAT;
            String spEdgeTree = foStrings.IDS_EDGE_MAT1;

            material.ListMat m_boards = new fo.material.ListMat();
            material.ListMat m_planes = new fo.material.ListMat();
            material.ListMat m_ledges = new fo.material.ListMat();
            material.ListMat m_finish = new fo.material.ListMat();
            material.ListMat m_favRead = new fo.material.ListMat();
            m_favList = new material.ListMat();

            m_tree = material.MaterialUtil.initMaterialTreeNode();

            if (m_tree != null && m_tree.Data != null) m_tree.Data.Name = spBankTree;
            material.MatTreeNode my_node = m_tree.getNode(0);
            if (my_node != null && my_node.Data != null) my_node.Data.Name = spBoardTree;
            my_node = m_tree.getNode(1);
            if (my_node != null && my_node.Data != null) my_node.Data.Name = spPlaneTree;
            my_node = m_tree.getNode(2);
            if (my_node != null && my_node.Data != null) my_node.Data.Name = spEdgeTree;
            material.ReadWriteMaterial.readMaterialData(MATERIALDIR, m_boards, m_planes, m_ledges, m_finish, m_favRead, m_tree);
            material.ReadWriteMaterial.readFavouriteData(m_favList);
            material.MaterialUtil.findAllFavouritesData(m_favList, m_tree);
        }

        /// <summary>
        /// Must run after initMaterials, because it passes m_tree, m_favList and MATERIALDIR to the
        /// static setup of SelectMatCtrl.
        /// </summary>
        private void setSelMatCtrlData() {
            fo.ui.SelectMatCtrl.setApplicationNameForRegistry(@"BoardHoles");

            fo.ui.SelectMatCtrl.setMaterialBankData(m_tree, m_favList);
            fo.util.Utils.setPreviewDataForSelMatCtrl(MATERIALDIR);
        }

        /// <summary>
        /// The context saver is created first so StopTool can revert it. Materials are loaded
        /// before FurnitureObject.PATH and the selector setup, since both use MATERIALDIR.
        /// </summary>
        protected override void OnEditorStarted()
        {
            _saver = new drarebex.ContextSaver();

            initMaterials();
            fo.FurnitureObject.PATH = MATERIALDIR;

            _undoSteps = 0;
            _redoSteps = 0;
            _PartsGuids = new Guid[] { drarebex.sys.StdGuids.SimpleBoardGuid, drarebex.sys.StdGuids.FiguredBoardGuid };
            setSelMatCtrlData();
            StartSelectObject();
        }

        /// <summary>
        /// Clears the remembered contour and starts a board pick; the result arrives in
        /// edit_OnEditorStopped.
        /// </summary>
        private void StartSelectObject()
        {
            _selectedContour = null;
            _editor = new drarebex.util.editor.SelObjs(this, true);
            _editor.MsgObjectFirst = foStrings.ID_SELEDIT_SMP_FIG_BOARD;
            _editor.ObjectsType = bCAD.pickAll;
            _editor.UseApply = false;
            _editor.ObjectGuids = _PartsGuids;
            _editor.OnEditorStopped += new Editor.EditorStoppedHandler(edit_OnEditorStopped);
            _editor.runEditor(this);
        }

        /// <summary>
        /// A nonzero res means the pick was cancelled, so the form is closed and the whole tool
        /// stops.
        /// </summary>
        void edit_OnEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= edit_OnEditorStopped;
            if (res != 0)
            {
                OnEditorStopped(prev, res);
                if (_holeForm != null)
                {
                    _holeForm.Close();
                    _holeForm = null;
                }
                StopTool();
                return;
            }
            // The picked objects are read before OnEditorStopped and before _editor is cleared.
            // Only the first object is used.
            int[] ss = _editor.Objects;
            OnEditorStopped(prev, res);
            _editor = null;

            BoardObject board = fo.SelectBoard.fromBCAD(this,ss[0]);
            if (board != null)
            {
                // The second constructor argument is true outside the Salon edition.
                if (_holeForm == null)
                {
                    bool bs = CyteRel.bCAD4.bCAD.isSalon();
                    _holeForm = new BoardHolesForm(this, !bs);
                }
                _holeForm.setMaterialTree(m_tree);
                _holeForm._edgeCtrl.selEdgeMat.setContext(this);
                _holeForm.setBoard(board);
                OnShowForm(null);
            }
            else drarebex.sys.baseDir.traceErrorMessage(foStrings.ERR_OBJECT_DATA);
        }

        drarebex.util.editor.SelObjs edtSelectObject;
        int[] _selectedContour = null;

        /// <summary>
        /// Runs after the contour pick started from OnShowForm. On cancel or an empty pick it
        /// passes null, so the form keeps its earlier _contour while _selectedContour becomes null.
        /// Otherwise groups are split into their members and unmarked before they reach the form.
        /// </summary>
        void edtSelecObject_OnRestore(Editor edt, int res)
        {
            edt.OnEditorStopped -= edtSelecObject_OnRestore;
            int[] ss = null;
            if (res != 0 || edtSelectObject.Objects == null || edtSelectObject.Objects.Length < 1)
            {
                OnEditorStopped(edt, 0);
                edtSelectObject = null;
            }
            else
            {
                ss = drarebex.util.editor.SelObjsUtils.splitGroups(edtSelectObject.Objects, true);
                OnEditorStopped(edt, 0);
                edtSelectObject = null;
                bCAD.objectUnMark(ss);
            }
            _selectedContour = ss;
            OnShowForm(ss);
        }

        /// <summary>
        /// A null contour leaves the form's current contour as it is. After the dialog closes,
        /// Abort stops the tool. Any other non-OK result drops the form and starts a new board
        /// pick. OK dispatches on the form's InsertState.
        /// </summary>
        private void OnShowForm(int[] contour)
        {
            if (contour != null) _holeForm._contour = contour;
            if (!String.IsNullOrEmpty(_curHoleName)) _holeForm.HoleName = _curHoleName;
            _holeForm.UndoSteps = _undoSteps;
            _holeForm.RedoSteps = _redoSteps;

            DialogResult dr = ShowModalForm(_holeForm);

            _undoSteps = _holeForm.UndoSteps;

            if (dr != DialogResult.OK)
            {
                _holeForm = null;
                if (dr == DialogResult.Abort) StopTool();
                else StartSelectObject();
                return;
            }

            _curHoleName = _holeForm.HoleName;

            switch (_holeForm.InsertState)
            {
                // Picks contours of the pickElarc and pickXpline kinds, skipping those the form
                // already uses; the result returns through edtSelecObject_OnRestore.
                case INSERT_SELECT_SOLID:
                    edtSelectObject = new drarebex.util.editor.SelObjs(this, false);
                    edtSelectObject.OnEditorStopped += new Editor.EditorStoppedHandler(edtSelecObject_OnRestore);

                    edtSelectObject.SingeObjectSelect = false;
                    edtSelectObject.AddFrosen = true;
                    edtSelectObject.DontAsk = false;
                    edtSelectObject.UseFrame = true;
                    edtSelectObject.ObjectsType = bCAD.pickElarc | bCAD.pickXpline;
                    edtSelectObject.StopGuids = null;
                    edtSelectObject.SkipList.AddRange(_holeForm.usedContours());
                    edtSelectObject.runEditor(this);
                    break;
                // All three base-edit states continue in the groove form.
                case EDIT_BASE:
                case EDIT_BASE_FM:
                case EDIT_BASE_SS:
                    OnShowGroove();
                    break;
                // Even after OK, any other state starts a new board pick while keeping the current
                // form.
                default:
                    StartSelectObject();
                    break;
            }
        }

        drarebex.util.editor.EditorGetPoint edtPoint;

        /// <summary>
        /// Runs after the contour pick started from the groove form. Every path ends back in the
        /// groove form, either directly or through the base-point handler.
        /// </summary>
        void edtSelecContour_OnRestore(Editor edt, int res)
        {
            edt.OnEditorStopped -= edtSelecContour_OnRestore;
            if (res != 0 || edtSelectObject.Objects == null || edtSelectObject.Objects.Length < 1)
            {
                OnEditorStopped(edt, 0);
                edtSelectObject = null;
                OnShowGroove();
            }
            else
            {
                int[] ss = edtSelectObject.Objects;
                ss = drarebex.util.editor.SelObjsUtils.splitGroups(ss, true);
                OnEditorStopped(edt, 0);
                edtSelectObject = null;

                // If the form rejects the new edge, the edit is closed and the groove form shown
                // again.
                bool ok = _holeForm.GrooveForm.OnNewEdge(ss);

                if (!ok)
                {
                    _holeForm.GrooveForm.returnFromEdit();
                    OnShowGroove();
                    return;
                }
                // Edges that are not free board edges also need a base point, picked next.
                if (!_holeForm.GrooveForm.FreeBoardEdge)
                {
                    // The point editor exits on the first picked point and then calls
                    // edtSelectContourBasePoint_OnRestore.
                    edtPoint = new drarebex.util.editor.EditorGetPoint(this, foStrings.ID_GET_POINT);
                    edtPoint.OnEditorStopped += new Editor.EditorStoppedHandler(edtSelectContourBasePoint_OnRestore);
                    edtPoint.OnExitToDo = drarebex.util.editor.OnExitBehaviour.DoNothing;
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
        }

        /// <summary>
        /// If the point pick is cancelled, the edge just added is removed again before the groove
        /// form returns.
        /// </summary>
        void edtSelectContourBasePoint_OnRestore(Editor prev, int res)
        {
            prev.OnEditorStopped -= edtSelectContourBasePoint_OnRestore;
            if (res != 0)
            {
                OnEditorStopped(prev, res);
                _holeForm.GrooveForm.RemoveFromSelected();
                OnShowGroove();
                return;
            }
            // The snapped point is read as an x,y,z triplet before edtPoint is released.
            double[] wCrd = edtPoint.PointSnapped.ToTriplet();
            _holeForm.GrooveForm.SetBasePoint(wCrd);
            OnEditorStopped(prev, res);
            edtPoint = null;
            _holeForm.GrooveForm.returnFromEdit();
            OnShowGroove();
        }

        /// <summary>
        /// InsertState is reset before showing, so a code left from an earlier round cannot start a
        /// step again. On a non-OK result the base edit is cancelled and the hole form returns with
        /// its current contour.
        /// </summary>
        private void OnShowGroove()
        {
            _holeForm.GrooveForm.InsertState = INSERT_NONE;
            DialogResult dr = ShowModalForm(_holeForm.GrooveForm);
            if (dr != DialogResult.OK)
            {
                _holeForm.CancelEditBase();
                OnShowForm(null);
                return;
            }
            switch (_holeForm.GrooveForm.InsertState)
            {
                case INSERT_SELECT_SOLID:
                    edtSelectObject = new drarebex.util.editor.SelObjs(this, false);
                    edtSelectObject.OnEditorStopped += new Editor.EditorStoppedHandler(edtSelecContour_OnRestore);

                    edtSelectObject.SingeObjectSelect = false;
                    edtSelectObject.DontAsk = false;
                    edtSelectObject.UseFrame = true;
                    edtSelectObject.ObjectsType = bCAD.pickElarc | bCAD.pickXpline;
                    edtSelectObject.runEditor(this);
                    break;

                // Each base-edit state confirms the edit in its own edge control; then the base
                // edit ends and the hole form returns with the last picked contour.
                case EDIT_BASE:
                    _holeForm._edgeCtrl.EditEdgeOK();
                    _holeForm.EndEditBase();
                    OnShowForm(_selectedContour);
                    break;
                case EDIT_BASE_FM:
                    _holeForm._edgeFmCtrl.EditEdgeOK();
                    _holeForm.EndEditBase();
                    OnShowForm(_selectedContour);
                    break;
                case EDIT_BASE_SS:
                    _holeForm._edgeSSCtrl.EditEdgeOK();
                    _holeForm.EndEditBase();
                    OnShowForm(_selectedContour);
                    break;
                default:
                    _holeForm.EndEditBase();
                    OnShowForm(_selectedContour);
                    break;
            }
        }

        /// <summary>
        /// Reverts the context saver from OnEditorStarted, closes any open form and saves the
        /// favourites. It then clears marks, the editor and the temporary buffer before the base
        /// class stops the tool.
        /// </summary>
        public override void StopTool()
        {
            _saver.revert();

            if (_holeForm != null)
            {
                _holeForm.Close();
                _holeForm = null;
            }

            material.ReadWriteMaterial.writeFavouriteData(m_favList);
            bCAD.objectUnMarkAll();
            bCAD.fetchEditor();
            bCAD.clearTempBuf();
            base.StopTool();
            GC.Collect();
        }
    }
}

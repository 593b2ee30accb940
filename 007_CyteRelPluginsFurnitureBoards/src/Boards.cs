/*
 * Adds three bCAD furniture tools for panels: CutBoards picks a cutting line or arc and then
 * panels, bRoundBoard loops between a dialog and sub-editors, and bMarkCenter rebuilds panels with
 * or without a centre line. EditorInsertBoard is the insert editor that puts the board thickness
 * on one side of the box overrun and draws a cursor with a base-point number and a face/back sign.
 * EdgeRow wraps an edge with a side label, a material and a material type, and exposes text and an
 * image for them. The tools drive work through editor callbacks: each handler unsubscribes, stops
 * the finished sub-editor and then starts the next step. StopTool clears the temporary buffer
 * before the base stop.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using drarebex.sys;
using drarebex.util;
using drarebex.util.editor;
using drarebex.ui;
using CyteRel.bCAD4;

using drarebex.geom.g3D;
using drarebex.geom;


using fo;
using fo.Edges;
using System.Windows.Forms;
using System.Collections;
#pragma warning disable 1591

namespace CyteRel.Plugins.Furniture.Boards
{
    /// <summary>
    /// Вставка определенной панели/ деталей для редактирования каркаса
    /// </summary>
    public class EditorInsertBoard : InsertObjectInBox
    {
        /// <summary>
        /// Russian languageID
        /// </summary>
        public const int LangRus = 1049;

        /// <summary>
        /// Thickness that defineOverrun puts on the back or front side of BoundariesOverrun; set it
        /// before onInit, because onInit and every keystroke read it.
        /// </summary>
        private double m_boardThikness = 0;

        /// <summary>
        /// Language ID read once in the constructor; LangRus switches the face/back signs to the
        /// drawLrus and drawT glyphs.
        /// </summary>
        private int _lang;

        public double BoardThikness
        {
            get { return m_boardThikness; }
            set { m_boardThikness = value; }
        }

        /// <summary>
        /// Makes this instance both the cursor editor and the keyboard editor of the base.
        /// Thickness starts at 0, so no overrun applies until BoardThikness is set.
        /// </summary>
        public EditorInsertBoard( bCADEditor ctxt)
            : base(ctxt)
        {
            m_cursorEditor = this;
            m_keyboardEditor = this;
            _lang = bCAD.getLanguageID();
            m_boardThikness = 0;
        }

        /// <summary>
        /// Действия при входе в редактор. Обычно вызывают defineOverrun() и defineBoundariesEffective();
        /// </summary>
        public override void onInit()
        {
            // Overrun is set after the base init and before defineBoundariesEffective, so the
            // overrun values are already in place when the effective boundaries are defined.
            base.onInit();
            defineOverrun();
            this.defineBoundariesEffective();
        }

        /// <summary>
        /// The sign fills a box whose top-left is (x, y). For example, SearchArea 5 and x = 10 give
        /// a circle centred at 15 with a 1-pixel dot inside it.
        /// </summary>
        public virtual void drawFront(int x, int y)
        {
            if (_lang == LangRus)
            {
                this.drawLrus(x, y);
                return;
            }
            int r = x + SearchArea;
            int c = y + SearchArea;
            this.drawCircle(r, c, SearchArea);
            this.drawCircle(r, c, 1);
        }

        /// <summary>
        /// Same box as drawFront, but with a cross inside the circle instead of a dot; x and y are
        /// shifted in place to the centre.
        /// </summary>
        public virtual void drawBack(int x, int y)
        {
            if (_lang == LangRus)
            {
                this.drawT(x, y);
                return;
            }
            x += SearchArea;
            y += SearchArea;
            drawCircle(x, y, SearchArea);
            drawCross(x, y, SearchArea);
        }

        /// <summary>
        /// Draws a marker and a cross of size 2·SearchArea at the cursor, then a small cross at the
        /// snapped point, then a label row placed right of and above the snapped point. For
        /// example, SearchArea 4 gives curr_size 8 and mark_size 12, so a snapped point (100, 200)
        /// puts the digit at (108, 188) and the face sign at (116, 188).
        /// </summary>
        public override void drawEditorCursor(int x, int y, InsertObjectSingle activEditor)
        {
            int curr_size = SearchArea * 2;
            int mark_size = SearchArea * 3;
            drawMarker(x, y);
            drawCross(x, y, curr_size);
            drawCross(activEditor.PointSnappedScrX, activEditor.PointSnappedScrY);
            x = activEditor.PointSnappedScrX + curr_size;
            y = activEditor.PointSnappedScrY - mark_size;
            // Base point indices 0–3 are shown as the digits 1–4; any other index draws zero.
            switch (BasePointsLayersList.BasePointIndex)
            {
                case 0:
                    drawOne(x, y);
                    break;
                case 1:
                    drawTwo(x, y);
                    break;
                case 2:
                    drawThree(x, y);
                    break;
                case 3:
                    drawFour(x, y);
                    break;
                default:
                    drawZero(x, y);
                    break;
            }
            x += curr_size;
            // For base point set 0 the SetsDirectionFace flag is inverted. So set 0 with the flag
            // false draws the front sign, and set 1 with the flag false draws the back sign.
            bool face = BasePointsLayersList.BasePointSetIndex == 0 ? !SetsDirectionFace : SetsDirectionFace;
            if (face)
            {
                drawFront(x, y);
            }
            else
            {
                drawBack(x, y);
            }
            drawFantom(x, y);
        }

        /// <summary>
        /// The thickness goes on one side and the other side is zeroed. For example, thickness 18
        /// with set 0 gives Back 18 and Front 0; any other set gives Back 0 and Front 18.
        /// </summary>
        private void defineOverrun()
        {
            int ppindx = BasePointsLayersList.BasePointSetIndex;
            if (ppindx == 0)
            {
                this.BoundariesOverrun.Back = m_boardThikness;
                this.BoundariesOverrun.Front = 0.0;
            }
            else
            {
                this.BoundariesOverrun.Back = 0;
                this.BoundariesOverrun.Front = m_boardThikness;
            }
        }

        /// <summary>
        /// Обработка нажатий на клавиатуре и их интерпретация. Обычно вызывают defineOverrun();
        /// </summary>
        /// <param name="nChar"></param>
        /// <param name="ctrlOn"></param>
        /// <param name="shftOn"></param>
        public override void onKeyboardPressed(char nChar, bool ctrlOn, bool shftOn)
        {
            // The base handler may switch the base point set, so the overrun is recomputed
            // afterwards to keep the thickness on the matching side.
            base.onKeyboardPressed(nChar, ctrlOn, shftOn);
            defineOverrun();
        }

        /// <summary>
        /// Количество шагов Undo
        /// </summary>
        public int _UndoSteps
        {
            // Exposes the base UndoSteps so bRoundBoard can read the count after an insert run and
            // reset it to 0.
            get { return UndoSteps; }
            set { UndoSteps = value; }
        }
    }

    /// <summary>
    /// Wraps an edge together with a side label, a material and a material type; its properties
    /// turn these into display text and a check image.
    /// </summary>
    class EdgeRow
    {
        public const string SideUndefined = "-0";

        private string _side = string.Empty;
        private IEdge _edge;
        /// <summary>
        /// Keeps the given edge reference itself; the material stays null and the type stays 0.
        /// </summary>
        public EdgeRow(IEdge edge, string side)
        {
            _edge = edge;
            // string.Copy throws on a null side, so both constructors need a non-null side.
            _side = string.Copy(side);
        }
        /// <summary>
        /// Copies the edge into a new EdgeSimple. A material with an empty name counts as none: it
        /// is also cleared on the passed edge, and _material stays null. Otherwise the edge's
        /// material is taken as is, including null.
        /// </summary>
        public EdgeRow(fo.Edge edge, string side)
        {
            _edge = new EdgeSimple();
            _edge.fromEdge(edge);
            if (edge._material != null && string.IsNullOrEmpty(edge._material.m_name))
            {
                edge._material = null;
            }
            else
            {
                _material = edge._material;
            }

            _materialType = edge.material_type;
            _side = string.Copy(side);
        }
        public string Side
        {
            get { return _side; }
            set { _side = value; }
        }
        public string Type
        {
            get
            {
                return _edge.Name;
            }
        }

        private Material _material;
        public Material Material
        {
            get { return _material; }
            set { _material = value; }
        }
        private int _materialType;
        public int MaterialType
        {
            get { return _materialType; }
            set { _materialType = value; }
        }
        /// <summary>
        /// Built by fo.Edge.getFullMaterialName from the stored material and MaterialType.
        /// </summary>
        public string MaterialFullName
        {
            get { return fo.Edge.getFullMaterialName(_material, MaterialType); }
        }
        /// <summary>
        /// Types 1 and 2 take precedence over any stored material and return the face and back
        /// material texts. For any other type, the material's name is returned, or the no-film text
        /// when there is no material.
        /// </summary>
        public string MaterialName
        {
            get
            {
                if (MaterialType == 1)
                {
                    return foStrings.IDS_EDGE_FACE_MAT;
                }
                if(MaterialType == 2)
                {
                    return foStrings.IDS_EDGE_BACK_MAT;
                }

                if (_material != null)
                {
                    return _material.m_name;
                }
                return foStrings.ID_NO_FILM;
            }
        }

        public bool Rotated
        {
            get { return _edge.Rotated; }
            set { _edge.Rotated = value; }
        }
        /// <summary>
        /// Returns the checked image when the wrapped edge is rotated, otherwise the empty image.
        /// </summary>
        public System.Drawing.Image RotatedImage
        {
            get
            {
                if (_edge.Rotated)
                {
                    return foIMG._checked;
                }
                return foIMG.empty;
            }
        }

        public IEdge Edge
        {
            get { return _edge; }
            set { _edge = value; }
        }
    }


    /// <summary>
    /// Калка и разделение панелей по своей длине
    /// </summary>
    [PluginAttribute("Furniture.CutBoards")]
    public class CutBoards : bCADEditor
    {
        /// <summary>
        /// GUID filter for panel picking, limited to simple and figured boards.
        /// </summary>
        private System.Guid[] PartsGuids = new System.Guid[]{StdGuids.SimpleBoardGuid, StdGuids.FiguredBoardGuid };

        private const int SINGLE    = 0;
        private const int TWO       = 1;

        private int _mode;
        private SelObjs _editor;
        private SelObjs _lineSel;
        /// <summary>
        /// Chosen line or arc; it is marked in bCAD while the tool runs, and StopTool unmarks it.
        /// </summary>
        private WIRE _cutter;
        private double[] _clickPoint;

        #region Интерфейс к bCAD

        /// <summary>
        /// Информация для интерфейса bCAD
        /// </summary>
        /// <param name="langID">ID языка меню текущего приложения</param>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(Int32 langID, Int32 usedTools)
        {
            // Sets the bCAD language and the thread UI culture, then yields a single null entry
            // instead of a ToolUIEnrty.
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return null;
        }

        #endregion

        /// <summary>
        /// Cancelling the mode dialog stops the tool before any picking. An exception while
        /// starting line picking is traced and also stops the tool.
        /// </summary>
        protected override void OnEditorStarted()
        {
            CutBoardsForm form = new CutBoardsForm() ;
            if (form.ShowDialog() != DialogResult.OK)
            {
                StopTool();
                return;
            }

            _mode = form.Mode;
            try
            {
                StartSelectLine();
            }
            catch (Exception exc)
            {
                drarebex.sys.baseDir.traceErrorMessage(exc);
                StopTool();
            }
        }

        /// <summary>
        /// Uses a frame pick without Apply, accepting arcs and polylines, with the GUID filter
        /// cleared. OnExitToDo.DoNothing leaves the next step to line_OnEditorStopped.
        /// </summary>
        private void StartSelectLine()
        {
            _lineSel = new SelObjs(this, true);
            _lineSel.UseFrame = true;
            _lineSel.UseApply = false;

            _lineSel.MsgObjectFirst = foStrings.ID_CuttingLine;
            _lineSel.ObjectsType = bCAD.pickElarc + bCAD.pickXpline;
            _lineSel.ObjectGuids = null;
            _lineSel.OnEditorStopped += new Editor.EditorStoppedHandler(line_OnEditorStopped);
            _lineSel.OnExitToDo = OnExitBehaviour.DoNothing;
            _lineSel.runEditor(this);
        }

        /// <summary>
        /// A pick that succeeds leads to panel picking; a cancel or empty pick stops the whole
        /// tool.
        /// </summary>
        private void line_OnEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(edit_OnEditorStopped);

            if ( res == (int)EditorResult.OK && _lineSel.Objects != null && _lineSel.Objects.Length > 0)
            {
                // The objects are copied before the selector is stopped and dropped; only the
                // first one becomes the cutter.
                int[] objs = _lineSel.Objects;

                OnEditorStopped(prev, (int)EditorResult.OK);
                _lineSel = null;

                int id = objs[0];
                int type = bCAD.getObjectType(id);

                if (type == bCAD.pickXpline)
                {
                    // A polyline is accepted only if it attaches with a body.
                    XPLINE cutter_line = WIRE.attach(this, id, XPLINE.attach_body) as XPLINE;
                    if (cutter_line != null && cutter_line.body != null)
                    {
                        _cutter = cutter_line;
                    }
                }
                else if (type == bCAD.pickElarc)
                {
                    ELARC cutter_line = OBJECT.attach(this, id) as ELARC;
                    if (cutter_line != null)
                    {
                        _cutter = cutter_line;
                    }
                }

                // If the pick is neither a usable polyline nor an arc, the line prompt is shown
                // again.
                if (_cutter == null)
                {
                    StartSelectLine();
                    return;
                }

                // Marks the cutter by serial number; StopTool unmarks it.
                bCAD.objectMark((_cutter as OBJECT).serialNumber);

                StartSelectPanel();
            }
            else
            {
                OnEditorStopped(prev, (int)EditorResult.OK);
                this.StopTool();
            }
        }

        /// <summary>
        /// Single pick with Apply, any object type, filtered to the board GUIDs in PartsGuids.
        /// </summary>
        private void StartSelectPanel()
        {
            _editor = new SelObjs(this, true);
            _editor.UseFrame = false;
            _editor.UseApply = true;

            _editor.MsgObjectFirst = foStrings.ID_SELEDIT_PART;
            _editor.ObjectsType = bCAD.pickAll;
            _editor.ObjectGuids = PartsGuids;
            _editor.OnEditorStopped += new Editor.EditorStoppedHandler(edit_OnEditorStopped);
            _editor.OnExitToDo = OnExitBehaviour.DoNothing;
            _editor.runEditor(this);
        }

        /// <summary>
        /// After each cut, panel picking starts again, so several panels can be cut with one
        /// cutter. A cancel or empty pick goes back to choosing a new line.
        /// </summary>
        private void edit_OnEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(edit_OnEditorStopped);

            if ( res == (int)EditorResult.OK && _editor.Objects != null && _editor.Objects.Length > 0)
            {
                _clickPoint = _editor.ClickPoint;

                int[] objs = _editor.Objects;

                OnEditorStopped(prev, (int)EditorResult.OK);
                _editor = null;

                int id = objs[0];

                cutBoard(id);

                StartSelectPanel();
            }
            else
            {
                StartSelectLine();
            }
        }

        /// <summary>
        /// Returns a FigBoard for either kind of board, converting a simple board, and writes the
        /// board's transform to tf. Returns null for other objects or when loading from bCAD fails.
        /// </summary>
        private FigBoard create(int id, ref Tform tf)
        {
            if (SmpBoard.isThisType(id))
            {
                SmpBoard oldBoard = new SmpBoard(this);
                if (!oldBoard.fromBCAD(id)) return null;
                tf = oldBoard.getTform();
                FigBoard figBoard = oldBoard.ConvertToFigBoard();
                return figBoard;
            }
            else if (FigBoard.isThisType(id))
            {
                FigBoard figBoard = new FigBoard(this);
                if (!figBoard.fromBCAD(id)) return null;
                tf = figBoard.getTform();
                return figBoard;
            }

            return null;
        }

        /// <summary>
        /// Swapping dir and inv gives the inverse of the board transform. The cutter is transformed
        /// with it into the board's local frame, and the new object ID is written to ids[0]. The
        /// return value is 0 in every case.
        /// </summary>
        private int cutBoard(int id)
        {
            Tform tf = new Tform();
            FigBoard figBoard = create(id, ref tf);

            if (figBoard != null)
            {
                Tform ctf = new Tform();
                ctf.dir = tf.inv;
                ctf.inv = tf.dir;

                int[] ids = new int[1];
                bCAD.transform(_cutter.serialNumber, ids, true, ctf);

                XPLINE cutter_line = WIRE.attach(this, ids[0], XPLINE.attach_body) as XPLINE;
                if (cutter_line != null && cutter_line.body != null)
                {
                    (figBoard as BoardObject).getBoardContour();
                }
            }

            return 0;
        }

        /// <summary>
        /// Unmarks the cutter if one was chosen, clears the temporary buffer, then runs the base
        /// stop.
        /// </summary>
        public override void StopTool()
        {
            if (_cutter != null)
            {
                bCAD.objectUnMark(_cutter.serialNumber);
            }

            bCAD.clearTempBuf();
            base.StopTool();

            GC.Collect();
        }
    }


    /// <summary>
    /// Закругление ребра панели
    /// </summary>
    [PluginAttribute("Furniture.bRoundBoard")]
    public class bRoundBoard : bCADEditor
    {
        /// <summary>
        /// Kept across dialog reopenings within one run. When it is null, a new form is created and
        /// the undo and redo counters start from 0.
        /// </summary>
        private RoundBoardForm _mainForm;
        private EditorInsertBoard _edtInsert;
        private GetTwoPoints _editorGetTwoPoint;
        /// <summary>
        /// Recreated on every OnEditorStarted; StopTool reverts the saver created last.
        /// </summary>
        private drarebex.ContextSaver _saver;

        /// <summary>
        /// Undo and redo counts gathered across sub-editor runs and handed back to the form each
        /// time it opens.
        /// </summary>
        private int _undoSteps;
        private int _redoSteps;

        #region Интерфейс к bCAD

        /// <summary>
        /// Информация для интерфейса bCAD
        /// </summary>
        /// <param name="langID">ID языка меню текущего приложения</param>
        /// <returns>Структура ToolUIEnrty с определением кода, иконок, текстов и горячих клавиш для отображения в ленте интерфейса bCAD</returns>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(Int32 langID, Int32 usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.GRP_NM_PARTS, foStrings.ID_BENT_BOAD_CAP, foStrings.ID_BENT_BOAD_TT, foIMG.bend_board_x16, foIMG.bend_board_x32);
        }

        #endregion

        /// <summary>
        /// Runs again after every sub-editor finishes, so the dialog reopens until it is cancelled
        /// or aborted.
        /// </summary>
        protected override void OnEditorStarted()
        {
            _saver = new drarebex.ContextSaver();

            try
            {
                if (_mainForm == null)
                {
                    _mainForm = new RoundBoardForm(this);
                    _undoSteps = 0;
                    _redoSteps = 0;
                }

                // The counters are written into the form before it is shown and read back
                // afterwards, so changes made in the dialog carry over.
                _mainForm.UndoSteps = _undoSteps;
                _mainForm.RedoSteps = _redoSteps;

                DialogResult dr = ShowModalForm(_mainForm);

                _undoSteps = _mainForm.UndoSteps;
                _redoSteps = _mainForm.RedoSteps;

                if (dr == DialogResult.Cancel || dr == DialogResult.Abort)
                {
                    StopTool();
                    return;
                }

                int insert_state = _mainForm.InsertState;
                // State 1 runs the form's insert editor and state 4 picks a rectangle; any other
                // state starts no sub-editor.
                switch (insert_state)
                {
                    case 1:
                        _edtInsert = _mainForm._edtInsert;
                        _edtInsert.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsertFree);
                        _edtInsert.Copy = true;
                        _edtInsert.runEditor(this);
                        break;

                    case 4:
                        _editorGetTwoPoint = new GetTwoPoints(this);
                        _editorGetTwoPoint.CursorType = GetPointsCursorType.Rectangle;
                        _editorGetTwoPoint.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreByRectangle);
                        _editorGetTwoPoint.runEditor(this);
                        break;
                }
            }
            catch (System.Exception exc)
            {
                // Exceptions are only traced; the tool is not stopped here.
                bCAD.traceMessage(exc.GetType().FullName);
                bCAD.traceMessage(exc.Message);
            }
        }

        /// <summary>
        /// Both corners are taken through the view transform, and the absolute differences in x and
        /// y become the board size. For example, (100, 50) and (400, 250) give width 300 and height
        /// 200. The dialog reopens whatever the result.
        /// </summary>
        public void onRestoreByRectangle(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreByRectangle);
            if ((EditorResult)_editorGetTwoPoint.Result == EditorResult.OK)
            {
                double[] p1 = _editorGetTwoPoint.Points[0].Triplet;
                double[] p2 = _editorGetTwoPoint.Points[1].Triplet;
                OnEditorStopped(prev, res);

                Tform viewTform = bCAD.getViewTform();
                viewTform.tformVector(p1, p1, false);
                viewTform.tformVector(p2, p2, false);

                double widht = Math.Abs(p1[0] - p2[0]);
                double height = Math.Abs(p1[1] - p2[1]);
                _mainForm.setBoardSize(widht, height);
            }
            else
            {
                OnEditorStopped(prev, res);
            }

            OnEditorStarted();
        }

        /// <summary>
        /// Adds the insert editor's undo steps to the running total.
        /// </summary>
        public void onRestoreInsertFree(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreInsertFree);

            int undoSteps = _edtInsert._UndoSteps;
            // Reset to 0 so the same steps are not counted again on the next insert run.
            _edtInsert._UndoSteps = 0;
            _undoSteps += undoSteps;

            // Any new undo step empties the redo count.
            if (undoSteps > 0)
            {
                _redoSteps = 0;
            }

            bCAD.objectUnMarkAll();
            // Unmarks everything and deletes the first object in the insert editor's ObjsID. The
            // form's object ID is then set to -1 and OldNorm is called.
            bCAD.deleteObject(_edtInsert.ObjsID[0]);

            _mainForm.ObjID = -1;
            _mainForm.OldNorm();

            OnEditorStopped(prev, 0);
            _edtInsert = null;

            // A negative result leaves the dialog closed.
            if (res >= 0)
            {
                OnEditorStarted();
            }
        }

        /// <summary>
        /// Reverts the saved context, closes the form if it is modal and drops it, so the next
        /// start builds a new form with zeroed counters.
        /// </summary>
        public override void StopTool()
        {
            _saver.revert();

            if (_mainForm != null)
            {
                if (_mainForm.Modal)
                {
                    _mainForm.Close();
                }
                _mainForm = null;
            }

            bCAD.clearTempBuf();
            base.StopTool();

            GC.Collect();
        }
    }


    /// <summary>
    /// Отмечает номер центра панелей. На одной панели - одна метка
    /// </summary>
    [PluginAttribute("Furniture.bMarkCenter")]
    public class bMarkCenter : bCADEditor
    {
        /// <summary>
        /// Scope from the mode dialog: getObjID reads 1 and 2 as all objects (false or true flag)
        /// and 4 as the current selection.
        /// </summary>
        private int _mode;

        /// <summary>
        /// Per board kind: 2 skips that kind, 0 rebuilds the board with a centre line, and any
        /// other value rebuilds it without one.
        /// </summary>
        private int _markSimple;
        private int _markFigure;

        private drarebex.ContextSaver _saver;

        #region Интерфейс к bCAD

        /// <summary>
        /// Информация для интерфейса bCAD
        /// </summary>
        /// <param name="langID">ID языка меню текущего приложения</param>
        /// <returns>Структура ToolUIEnrty с определением кода, иконок, текстов и горячих клавиш для отображения в ленте интерфейса bCAD</returns>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(Int32 langID, Int32 usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.PanelEdit, BoardStrings.IDS_MARK_CENTER, BoardStrings.IDS_MARK_CENTER_TITLE, foIMG.MarkCenter_x16, foIMG.MarkCenter_x32);
        }

        #endregion

        protected override void OnEditorStarted()
        {
            // The context is saved first; StopTool reverts it on every exit path.
            _saver = new drarebex.ContextSaver();

            MarkCentresModeForm form = new MarkCentresModeForm();
            if (form.ShowDialog() != DialogResult.OK)
            {
                StopTool();
                return;
            }

            _mode = form.Mode;
            _markSimple = form.StateSimple;
            _markFigure = form.StateFigure;
            markedList.Clear();

            // Redraw stays off through all the updates; StopTool turns it back on.
            bCAD.enableRedraw(false);
            bool fix = OperateBoards();

            // Boards that were marked before the rebuild are selected again under their new IDs.
            if (markedList.Count > 0)
            {
                bCAD.objectSelect(markedList);
            }

            // The bCAD state is fixed only when OperateBoards returns true.
            if (fix)
            {
                bCAD.fixState(0);
            }

            StopTool();
        }

        /// <summary>
        /// Any mode other than 1, 2 or 4 returns null.
        /// </summary>
        private int[] getObjID(int objType, Guid objGUID)
        {
            int[] ids = null;
            switch (objType)
            {
                case 1:
                    ids = bCAD.getAllObjects(false, objGUID);
                    break;

                case 2:
                    ids = bCAD.getAllObjects(true, objGUID);
                    break;

                case 4:
                    ids = bCAD.getSelectedObjects(objGUID);
                    break;
            }

            return ids;
        }

        
        /// <summary>
        /// Filled by OperateBoards with the new IDs of boards that were marked; cleared at each
        /// start.
        /// </summary>
        private List<int> markedList = new List<int>();
        /// <summary>
        /// Returns false and shows a message only when both kinds are skipped or neither kind
        /// yields a board array; otherwise it updates every board it got and returns true.
        /// </summary>
        private bool OperateBoards()
        {
            SmpBoard[] smpBoards = null;
            if (_markSimple != 2)
            {
                int[] objIDs = getObjID(_mode, StdGuids.SimpleBoardGuid);
                smpBoards = SmpBoard.createObjectsFromArray(this, objIDs);
            }

            FigBoard[] figBoards = null;
            if (_markFigure != 2)
            {
                int[] objIDs = getObjID(_mode, StdGuids.FiguredBoardGuid);
                figBoards = FigBoard.createObjectsFromArray(this, objIDs);
            }

            if (smpBoards == null && figBoards == null)
            {
                MessageBox.Show(BoardStrings.MarkCenterBoardsNotFind, BoardStrings.IDS_MARK_CENTER, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }


            if (smpBoards != null)
            {
                for (int i = 0; i < smpBoards.Length; i++)
                {
                    var board = smpBoards[i];
                    board.DrawCenterLine = _markSimple == 0;

                    // Marking is checked before updateBoard, because the update returns a new ID
                    // that replaces the old one in markedList.
                    bool marked = bCAD.inMarkBuf(board.ObjID);
                    // FurnitureObject.clr3D is shared static state, so it is set to this board's
                    // own colour before each update.
                    FurnitureObject.clr3D = board.ObjectColor;
                    int new_id = board.updateBoard(true, false);
                    if (marked)
                    {
                        markedList.Add(new_id);
                    }
                }
            }

            if (figBoards != null)
            {
                for (int i = 0; i < figBoards.Length; i++)
                {
                    var board = figBoards[i];
                    board.DrawCenterLine = _markFigure == 0;

                    bool marked = bCAD.inMarkBuf(board.ObjID);
                    FurnitureObject.clr3D = board.ObjectColor;
                    int new_id = board.updateBoard(true);
                    if (marked)
                    {
                        markedList.Add(new_id);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Reverts the saved context, turns redraw back on and clears the temporary buffer before
        /// the base stop.
        /// </summary>
        public override void StopTool()
        {
            _saver.revert();
            bCAD.enableRedraw(true);
            bCAD.clearTempBuf();
            base.StopTool();

            GC.Collect();
        }
    }
}

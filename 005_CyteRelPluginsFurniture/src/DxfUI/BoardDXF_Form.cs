/*
 * Runs a modal dialog that exports furniture boards (panels) to DXF files. The host calls
 * setBaseExportData to fill the export variants and load saved settings into the controls, then
 * setBoardWithEdge to build the panel list and select its first row. Activating a row copies that
 * board's parameters into the controls while _boardFromList is set, so the change handlers fired
 * by that copy do not write back into the board. Later user edits go to the active board and
 * refresh its list row and the preview. Export takes the checked rows, checks their table size,
 * confirms with dialogs, asks for a folder and writes the files, and every close saves the form
 * settings to the registry.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyteRel.Works.Core;
using CyteRel.Plugins.Furniture.DxfWoodworker;
using CyteRel.Plugins.Furniture.BoardDXF;
using fo;
using fo.util;

namespace CyteRel.Plugins.Furniture.DxfUI
{
    public class BoardDXF_Form : System.Windows.Forms.Form
    {
        #region Variables and Properties
        /// <summary>
        /// Warning shown by edt_leave when the text in a size box cannot be parsed as a number.
        /// </summary>
        protected internal static string ERR_ENTER_VAL = "Пожалуйста введите числовое значение";

        /// <summary>
        /// Prefix of the lower-limit message; edt_leave appends the rounded limit to it.
        /// </summary>
        protected internal static string ERR_ENTER_VAL_HIGH = "Пожалуйста введите число больше ";
        /// <summary>
        /// ERR_ENTER_VAL_BETWEEN, the low bound, ERR_ENTER_VAL_AND and the high bound are joined
        /// into one range message, e.g. prefix + "0" + ERR_ENTER_VAL_AND + "20".
        /// </summary>
        protected internal static string ERR_ENTER_VAL_BETWEEN = "Пожалуйста введите число между ";
        protected internal static string ERR_ENTER_VAL_AND = " и ";

        /// <summary>
        /// Shown when getBoardForExport returns null, meaning no board is left to export.
        /// </summary>
        protected internal static string ERR_BOARD_SEL = "Для экспорта необходимо выбрать одну или более панель";
        /// <summary>
        /// Window title, applied again in init after the designer code has run.
        /// </summary>
        protected internal static string APP_NAME = "Экспорт в DXF";

        /// <summary>
        /// True only while setBaseExportData runs m_paramApp.toAppForm, so checkbox handlers fired
        /// by that load do not copy the half-filled form back into m_paramApp.
        /// </summary>
        private bool _initMode;

        /// <summary>
        /// App-wide export settings: read from the registry in init, taken from the controls on
        /// export and on close, and saved in OnClosing.
        /// </summary>
        private ParamApp m_paramApp;
        /// <summary>
        /// Created on the first click of butParam and reused after that, so setWrkData runs only
        /// once.
        /// </summary>
        private ParamForm m_pf;

        /// <summary>
        /// Export variants shown in cboVariant; replaced by the ParamForm working set after each
        /// settings dialog.
        /// </summary>
        private BaseExport[] m_data;
        /// <summary>
        /// Passed only to ParamForm.setWrkData.
        /// </summary>
        private BaseExport[] m_permited;
        /// <summary>
        /// Boards as given by the host. Index i matches list row i and index i of
        /// m_boardWithoutEdge.
        /// </summary>
        private BaseBoard[] m_boardWithEdge;
        /// <summary>
        /// Same boards with edge thickness removed. Set to null when any board has no such version.
        /// </summary>
        private BaseBoard[] m_boardWithoutEdge;
        /// <summary>
        /// Board of the active list row; the edit handlers write their values into its BoardParam.
        /// </summary>
        private BaseBoard _board;
        /// <summary>
        /// Set while lVPanels_itemActivate pushes a board's values into the controls; handlers
        /// check it to skip writing back and redrawing.
        /// </summary>
        private bool _boardFromList;
        /// <summary>
        /// Index of the active row, -1 until a row has been activated.
        /// </summary>
        private int _panelIdx;
        /// <summary>
        /// Preview window, created on the first press of butPreview and then shown or hidden.
        /// </summary>
        private PreviewForm m_pform;

        #endregion

        /// <summary>
        /// Variable to store designer state
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Designer Controls
        internal System.Windows.Forms.Label lblVariant;
        internal System.Windows.Forms.Button butParam;
        public System.Windows.Forms.ComboBox cboVariant;
        public System.Windows.Forms.CheckBox chBoxSubPlaneFilm;
        public System.Windows.Forms.CheckBox chBoxSubEdgeFilm;
        internal System.Windows.Forms.GroupBox grBoxData;
        internal System.Windows.Forms.GroupBox grBoxExtCont;
        public System.Windows.Forms.CheckBox chBoxExtCont;
        public System.Windows.Forms.CheckBox chBoxWithSimpleEdge;
        public System.Windows.Forms.CheckBox chBoxPlaneDrill;
        internal System.Windows.Forms.GroupBox chBoxEdgeDrill;
        public System.Windows.Forms.CheckBox chBoxDrillMainDir;
        public System.Windows.Forms.CheckBox chBoxDrillAngles;
        public System.Windows.Forms.CheckBox chBoxHoles;
        public System.Windows.Forms.CheckBox chBoxMilling;
        public System.Windows.Forms.CheckBox chBoxSlots;
        internal System.Windows.Forms.GroupBox grBoxPanels;
        internal System.Windows.Forms.ListView lVPanels;
        internal System.Windows.Forms.GroupBox grBoxBlank;
        internal System.Windows.Forms.Label lblDeltaY;
        internal System.Windows.Forms.Label lblDeltaX;
        internal System.Windows.Forms.Label lblBlankB;
        internal System.Windows.Forms.Label lblBlankA;
        public System.Windows.Forms.TextBox edtDeltaX;
        public System.Windows.Forms.CheckBox chBoxUseBlank;
        public System.Windows.Forms.TextBox edtBlankA;
        public System.Windows.Forms.TextBox edtDeltaY;
        public System.Windows.Forms.TextBox edtBlankB;
        internal System.Windows.Forms.PictureBox picBoxBlank;
        internal System.Windows.Forms.GroupBox grBoxRotate;
        public System.Windows.Forms.CheckBox chBoxTexture;
        internal System.Windows.Forms.CheckBox butPreview;
        public System.Windows.Forms.ComboBox cboAngle;
        internal System.Windows.Forms.Label lblAngle;
        internal System.Windows.Forms.GroupBox grBoxEdge;
        public System.Windows.Forms.CheckBox chBoxBottom;
        public System.Windows.Forms.CheckBox chBoxRight;
        public System.Windows.Forms.CheckBox chBoxLeft;
        public System.Windows.Forms.CheckBox chBoxTop;
        private System.Windows.Forms.PictureBox picBoxEdge;
        public System.Windows.Forms.CheckBox chBoxEdge;
        internal System.Windows.Forms.GroupBox grBoxExportType;
        internal System.Windows.Forms.Button butExport;
        internal System.Windows.Forms.Button butCancel;
        internal System.Windows.Forms.ColumnHeader columnHeader1;
        internal System.Windows.Forms.ColumnHeader columnHeader2;
        internal System.Windows.Forms.ColumnHeader columnHeader3;
        internal System.Windows.Forms.ColumnHeader columnHeader4;
        internal System.Windows.Forms.ColumnHeader columnHeader5;
        internal System.Windows.Forms.ColumnHeader columnHeader6;
        internal System.Windows.Forms.ColumnHeader columnHeader7;
        #endregion

        /// <summary>
        /// The designer builds the controls before init touches picBoxEdge and picBoxBlank.
        /// </summary>
        public BoardDXF_Form()
        {
            InitializeComponent();
            init();
        }

        #region Implementation

        /// <summary>
        /// Disposes the base form first, then the designer container when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(true);

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
        }

        /// <summary>
        /// Resets the selection and lazily created forms to their empty state, sets up the two
        /// pictures, and loads saved settings from the registry.
        /// </summary>
        private void init()
        {
            _panelIdx = -1;
            _boardFromList = false;
            _board = null;
            m_pform = null;
            m_pf = null;

            // This light gray is passed by reference as the transparent color for the edge
            // picture.
            System.Drawing.Color transp = System.Drawing.Color.FromArgb(192, 192, 192);
            Utils.setTransparentColor(this.picBoxEdge, ref transp);
            picBoxBlank.BorderStyle = System.Windows.Forms.BorderStyle.None;

            m_paramApp = ParamApp.fromRegistry();

            this.Text = APP_NAME;
        }

        /// <summary>
        /// Builds the stripped array alongside the given one. If getNoEdgeBoard returns null for
        /// any board, the whole stripped array is dropped and the subtract-edge checkbox is
        /// disabled and unchecked, so later code always uses m_boardWithEdge. Unchecking it runs
        /// chBoxSubEdgeFilm_checkedChanged, which returns at once while the list is still empty.
        /// </summary>
        public virtual void setBoardWithEdge(BaseBoard[] board)
        {
            this.m_boardWithEdge = board;
            this.m_boardWithoutEdge = new BaseBoard[m_boardWithEdge.Length];
            for (int i = 0; i < m_boardWithEdge.Length; i++)
            {
                this.m_boardWithoutEdge[i] = m_boardWithEdge[i].getNoEdgeBoard();
                if (this.m_boardWithoutEdge[i] == null)
                {
                    this.m_boardWithoutEdge = null;
                    this.chBoxSubEdgeFilm.Enabled = false;
                    this.chBoxSubEdgeFilm.Checked = false;
                    break;
                }
            }

            // Rotates the boards of the array in use, then fills the list in the same order so row
            // i is board i.
            BaseBoard[] boards = 
                (chBoxSubEdgeFilm.Checked) ? m_boardWithoutEdge : m_boardWithEdge;
            rotateAlong(boards);
            setBoardsToList(boards);

            // Needs at least one board: row 0 is selected and activated so the controls show its
            // values.
            lVPanels.Items[0].Selected = true;
            lVPanels_itemActivate(lVPanels, EventArgs.Empty);
        }

        /// <summary>
        /// Variants are added before toAppForm so the saved settings can pick among them; _initMode
        /// guards handlers fired by that load.
        /// </summary>
        public virtual void setBaseExportData(BaseExport[] data, BaseExport[] permited)
        {
            m_data = data;
            m_permited = permited;

            cboVariant.Items.Clear();
            cboVariant.Items.AddRange(data);

            _initMode = true;
            m_paramApp.toAppForm(this);
            _initMode = false;
        }

        public virtual BaseExport[] getBaseExportData()
        {
            return m_data;
        }

        /// <summary>
        /// Width of every column except the first (number) column; result index 0 is column 1.
        /// </summary>
        private int[] getListViewColumnW()
        {
            int[] curW = new int[lVPanels.Columns.Count - 1];
            for (int i = 0; i < curW.Length; i++)
            {
                curW[i] = lVPanels.Columns[i + 1].Width;
            }
            return curW;
        }

        /// <summary>
        /// Raises curW[i] to the measured width of text[i] plus 12 pixels of padding, and never
        /// lowers it. Example: text 30 wide gives 42; a column already 54 wide stays 54. text[i]
        /// belongs to column i+1.
        /// </summary>
        private void setMaxWidth(int[] curW, string[] text, Graphics g)
        {
            for (int i = 0; i < text.Length; i++)
            {
                int w = SupportClass.GraphicsManager.GetTextSize(
                    g, SupportClass.GraphicsManager.manager.GetFont(g), text[i]).X + 12;
                if (w > curW[i])
                {
                    curW[i] = w;
                }
            }
        }

        /// <summary>
        /// Writes widths back with the same offset: colW[0] goes to column 1; column 0 is left
        /// alone.
        /// </summary>
        private void setListViewColumnW(int[] colW)
        {
            for (int i = 1; i <= colW.Length; i++)
            {
                lVPanels.Columns[i].Width = colW[i - 1];
            }
        }

        /// <summary>
        /// Widens columns to fit one row's strings without shrinking any of them.
        /// </summary>
        private void setListViewColumnW(string[] text)
        {
            int[] cur = getListViewColumnW();
            Graphics g = lVPanels.CreateGraphics();
            setMaxWidth(cur, text, g);
            g.Dispose();
            setListViewColumnW(cur);
        }

        /// <summary>
        /// Rebuilds every row. Starting widths come from the header texts and grow with each row's
        /// strings, so each column fits its widest entry. Null or empty input leaves an empty list
        /// sized to the headers.
        /// </summary>
        private void fillListView(string[][] subitems)
        {
            int colQty = lVPanels.Columns.Count - 1;
            int[] curW = new int[colQty];

            lVPanels.BeginUpdate();
            lVPanels.Items.Clear(); 

            Graphics g = lVPanels.CreateGraphics();             
            // calculate column width
            for (int i = 0; i < colQty; i++)
            {
                curW[i] = SupportClass.GraphicsManager.GetTextSize(g, 
                    lVPanels.Font, lVPanels.Columns[i+1].Text).X + 12;
            }

            if ((subitems != null) && (subitems.Length > 0))
            {
                int idx = 1;
                ListViewItem item;
                for (int i = 0; i < subitems.Length; i++)
                {
                    setMaxWidth(curW, subitems[i], g);
                    // The row text is its 1-based position, not a board property.
                    item = new ListViewItem(""+ idx);
                    ++idx;
                    item.SubItems.Clear();
                    item.SubItems.AddRange(subitems[i]);
                    lVPanels.Items.Add(item);
                    // New rows start checked, so by default every board is exported.
                    item.Checked = true;
                }
            }

            g.Dispose();
            setListViewColumnW(curW);
            lVPanels.EndUpdate();
        }

        private void rotateAlong(BaseBoard[] boards)
        {
            for (int i = 0; i < boards.Length; i++)
            {
                ParamBoard p = boards[i].BoardParam;
                // A board whose blank A side is shorter than B gets angle index 2, the index
                // cboAngle_selectedIndexChanged uses for its 90° item, and the rotation is applied
                // at once.
                if (p.BlankSizeA < p.BlankSizeB)
                {
                    p.setAngleIndex(2);
                    p.applyRotateAngle();
                }
            }
        }

        /// <summary>
        /// One row per board from getTableStrings; the order is kept because later code reads
        /// boards by row index.
        /// </summary>
        private void setBoardsToList(BaseBoard[] boards)
        {
            string[][] data = new string[boards.Length][];
            for (int i = 0; i < boards.Length; i++)
            {
                data[i] = boards[i].getTableStrings();
            }
            fillListView(data);
        }

        /// <summary>
        /// Refreshes only the active row's cells from _board. Does nothing before any row has been
        /// activated.
        /// </summary>
        private void updateCurBoardSubItems()
        {
            if (this._panelIdx == -1)
            {
                return;
            }

            lVPanels.Items[_panelIdx].SubItems.Clear();
            lVPanels.Items[_panelIdx].SubItems.AddRange(_board.getTableStrings());
        }

        /// <summary>
        /// Refreshes the row first, then redraws the preview only if it is open and visible.
        /// </summary>
        private void updatePreviewBoard()
        {
            updateCurBoardSubItems();
            if (m_pform != null && m_pform.Visible)
            {
                m_pform.redraw();
            }
        }

        /// <summary>
        /// Re-applies the active board's rotation, writes its blank values back into the form
        /// controls, and refreshes row and preview. Does nothing before a board is loaded.
        /// </summary>
        private void setBoardBlankParam()
        {
            if (_board != null)
            {
                _board.BoardParam.applyRotateAngle();
                _board.BoardParam.setBlankParamToAppForm(this);
                updatePreviewBoard();
            }
        }

        /// <summary>
        /// Three results: null when nothing is checked or the user accepts and no board is valid;
        /// an empty array when the user turns down the invalid-board dialog; otherwise the boards
        /// to write. Example: 3 checked, 1 failing isValidTableSize; Yes returns the other 2, any
        /// other answer returns an empty array. If none fail, every checked board is returned
        /// without a dialog.
        /// </summary>
        private BaseBoard[] getBoardForExport(BaseExport be)
        {
            List<BaseBoard> boards = new List<BaseBoard>();
            // Row i is read from the array currently shown, which relies on the list order
            // matching the array order.
            BaseBoard[] allBoards = 
                (chBoxSubEdgeFilm.Checked) ? m_boardWithoutEdge : m_boardWithEdge;
            for (int i = 0; i < lVPanels.Items.Count; i++)
            {
                if (lVPanels.Items[i].Checked)
                {
                    boards.Add(allBoards[i]);
                }
            }
            if (boards.Count == 0)
            {
                return null;
            }

            BaseBoard[] bb = boards.ToArray();
            // File names are filled for every checked board, including those later rejected by
            // size.
            be.fillFileNames(bb);

            boards.Clear();
            List<IllegalExportBoard> badBoards = new List<IllegalExportBoard>();
            for (int i = 0; i < bb.Length; i++)
            {
                if (be.isValidTableSize(bb[i]))
                {
                    boards.Add(bb[i]);
                }
                else
                {
                    badBoards.Add(new IllegalExportBoard(bb[i],
                        NoExportReason.BAD_TABLE_SIZE));
                }
            }
            if (badBoards.Count == 0)
            {
                return bb;
            }

            IllegalExportBoard[] ill = badBoards.ToArray();
            IllegalBoardForm f = new IllegalBoardForm();
            f.setBoards(ill);
            Utils.setModalFormLocation(f, this);
            if (f.ShowDialog(this) == DialogResult.Yes)
            {
                if (boards.Count == 0)
                {
                    return null;
                }
                else
                {
                    return boards.ToArray();
                }
            }
            else
            {
                // An empty array tells butExport_click to stop without a warning.
                return new BaseBoard[0];
            }
        }

        /// <summary>
        /// Turns the chosen file name into a folder: the extension is cut off, a backslash is added
        /// and the folder is created. Example: "C:\out\model.dxf" becomes "C:\out\model\". Returns
        /// null when the selector returns nothing.
        /// </summary>
        private string getExportPath()
        {
            string modelName = CyteRel.bCAD4.bCAD.getModelName(false);
            FileSelector fs = 
                new FileSelector(modelName, string.Empty, foStrings.ID_EXP_SAVE_CAP,
                16, false);

            string path = fs.SelectFile();
            if (!string.IsNullOrEmpty(path))
            {
                string ext = Path.GetExtension(path);
                if (ext != null)
                {
                    path = path.Substring(0, path.Length - ext.Length);
                }
                path += "\\";
                Directory.CreateDirectory(path);
                return path;
            }
            return null;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Opens the settings dialog on the current variant, then takes its working set as the new
        /// m_data. The combo is rebuilt from it and set to the index chosen in the dialog, which
        /// fires cboVariant_selectedIndexChanged.
        /// </summary>
        private void butParam_click(object source, EventArgs e)
        {
            if (m_pf == null)
            {
                m_pf = new ParamForm();
                m_pf.setWrkData(m_data, m_permited);    // set once
            }
            Utils.setModalFormLocation(m_pf, this);
            m_pf.SelectedSetIndex = cboVariant.SelectedIndex;
            m_pf.ShowDialog(this);
            m_data = m_pf.getWrkSet();
            // update
            cboVariant.Items.Clear();
            cboVariant.Items.AddRange(m_data);
            cboVariant.SelectedIndex = m_pf.SelectedSetIndex;
        }

        /// <summary>
        /// Enables the group's other controls to follow the checkbox, copies the form into
        /// m_paramApp unless settings are being loaded, and re-applies the active board's blank
        /// values.
        /// </summary>
        private void chBoxExtCont_checkedChanged(object source, EventArgs e)
        {
            DxfUiUtil.setControlsEnabled(this.grBoxExtCont, chBoxExtCont,
                chBoxExtCont.Checked);

            if (!_initMode)
            {
                this.m_paramApp.fromAppForm(this);
            }
            setBoardBlankParam();
        }

        /// <summary>
        /// The blank fields are enabled only when the checkbox is both enabled and checked. Outside
        /// a list load, the flag is stored on the active board and the row and preview are
        /// refreshed.
        /// </summary>
        public virtual void chBoxUseBlank_checkedChanged(object source, EventArgs e)
        {
            DxfUiUtil.setControlsEnabled(this.grBoxBlank, this.chBoxUseBlank,
                chBoxUseBlank.Enabled && chBoxUseBlank.Checked);

            if (!_boardFromList)
            {
                this._board.BoardParam.UseBlank = chBoxUseBlank.Checked;
                updatePreviewBoard();
            }
        }

        /// <summary>
        /// Same pattern for edge sending, but only the list row is refreshed, not the preview.
        /// </summary>
        private void chBoxEdge_checkedChanged(object source, EventArgs e)
        {
            DxfUiUtil.setControlsEnabled(this.grBoxEdge, this.chBoxEdge,
                this.chBoxEdge.Checked);

            if (!_boardFromList)
            {
                this._board.BoardParam.UseEdgeSend = this.chBoxEdge.Checked;
                updateCurBoardSubItems();
            }
        }

        /// <summary>
        /// Settings are captured first so they are current even if the export is abandoned. A null
        /// list shows the no-selection warning; an empty one means the user cancelled. After the
        /// file-list dialog returns OK and a folder is chosen, each board is written and the dialog
        /// closes.
        /// </summary>
        private void butExport_click(object source, EventArgs e)
        {
            m_paramApp.fromAppForm(this);

            BaseExport be = (BaseExport)cboVariant.SelectedItem;
            BaseBoard[] list = getBoardForExport(be);
            if (list == null)
            {
                MessageBox.Show(this, ERR_BOARD_SEL, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (list.Length == 0)
            {
                return;
            }
            BoardFilesForm f = new BoardFilesForm();
            f.setExportBoards(list);
            Utils.setModalFormLocation(f, this);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                string path = getExportPath();
                if (path != null)
                {
                    // Wait cursor during the write loop only.
                    Cursor = Cursors.WaitCursor;
                    for (int i = 0; i < list.Length; i++)
                    {
                        be.writeDxfFiles(list[i], path);
                    }
                    Cursor = Cursors.Default;
                    this.Close();
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Closing here still runs OnClosing, so settings are saved on cancel too.
        /// </summary>
        private void butCancel_click(object source, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads the first selected row's board into the controls. _boardFromList stays set during
        /// the load so the change handlers fired by it neither write back nor redraw. The board
        /// comes from whichever array the subtract-edge checkbox selects. An open preview is
        /// switched to the new board.
        /// </summary>
        private void lVPanels_itemActivate(object source, EventArgs e)
        {
            ListViewItem[] items = new ListViewItem[lVPanels.SelectedItems.Count];
            lVPanels.SelectedItems.CopyTo(items, 0);
            if (items.Length == 0)
            {
                return;
            }

            _boardFromList = true;
            this._panelIdx = items[0].Index;
            this._board = (chBoxSubEdgeFilm.Checked)
                ? m_boardWithoutEdge[_panelIdx] : m_boardWithEdge[_panelIdx];
            _board.BoardParam.toAppForm(this);
            if (m_pform != null && m_pform.Visible)
            {
                _board.createRotatedParam();
                m_pform.setPreviewBoard(this._board);
            }
            _boardFromList = false;
        }

        /// <summary>
        /// Wired to KeyUp, so keyboard moves through the list reload the controls.
        /// </summary>
        private void lVPanels_keyDown(object source, KeyEventArgs e)
        {
            lVPanels_itemActivate(source, e);
        }

        /// <summary>
        /// Wired to MouseUp, so a single click on a row reloads the controls, not only the activate
        /// gesture.
        /// </summary>
        private void lVPanels_mouseDown(object source, MouseEventArgs e)
        {
            lVPanels_itemActivate(source, e);
        }

        /// <summary>
        /// Skipped while a board is being loaded. Picks the corner diagram for the variant's base
        /// corner and enables angle drilling only if the variant accepts it, telling m_paramApp the
        /// same.
        /// </summary>
        private void cboVariant_selectedIndexChanged(object source, EventArgs e)
        {
            if (_boardFromList)
            {
                return;
            }

            BaseExport be = (BaseExport)cboVariant.SelectedItem;
            switch (be.BaseCornerVaule)
            {
                case BaseCorner.CORNER_LEFT_BOTTOM:
                    picBoxBlank.Image = BoardDXFImg.CornerLeftBottom;
                    break;
                case BaseCorner.CORNER_LEFT_TOP:
                    picBoxBlank.Image = BoardDXFImg.CornerLeftTop;
                    break;
                case BaseCorner.CORNER_RIGHT_BOTTOM:
                    picBoxBlank.Image = BoardDXFImg.CornerRightBottom;
                    break;
                case BaseCorner.CORNER_RIGHT_TOP:
                    picBoxBlank.Image = BoardDXFImg.CornerRightTop;
                    break;
            }

            chBoxDrillAngles.Enabled = be.isAngleDrillingAccepted();
            this.m_paramApp.setEnableAngDrill(be.isAngleDrillingAccepted());

            setBoardBlankParam();
        }

        /// <summary>
        /// This and the two drill handlers below copy the form into m_paramApp outside settings
        /// loading and re-apply the active board's blank values.
        /// </summary>
        private void chBoxWithSimpleEdge_checkedChanged(object source, EventArgs e)
        {
            if (!_initMode)
            {
                this.m_paramApp.fromAppForm(this);
            }
            setBoardBlankParam();
        }

        private void chBoxDrillMainDir_checkedChanged(object source, EventArgs e)
        {
            if (!_initMode)
            {
                this.m_paramApp.fromAppForm(this);
            }
            setBoardBlankParam();
        }

        private void chBoxDrillAngles_checkedChanged(object source, EventArgs e)
        {
            if (!_initMode)
            {
                this.m_paramApp.fromAppForm(this);
            }
            setBoardBlankParam();
        }

        /// <summary>
        /// Every close, whether by export, cancel or the window frame, takes the control state into
        /// m_paramApp and saves it to the registry.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            this.m_paramApp.fromAppForm(this);
            this.m_paramApp.toRegistry();
            base.OnClosing(e);
        }

        /// <summary>
        /// Maps combo position 0..3 to angle index 1..4; e.g. "180°" at position 2 sets index 3.
        /// Any other position throws, so the mapping must grow if items are added.
        /// </summary>
        private void cboAngle_selectedIndexChanged(object source, EventArgs e)
        {
            if (_boardFromList)
            {
                return;
            }

            switch (cboAngle.SelectedIndex)
            {
                case 0:
                    this._board.BoardParam.setAngleIndex(1);
                    break;
                case 1:
                    this._board.BoardParam.setAngleIndex(2);
                    break;
                case 2:
                    this._board.BoardParam.setAngleIndex(3);
                    break;
                case 3:
                    this._board.BoardParam.setAngleIndex(4);
                    break;
                default:
                    throw new ApplicationException("Check items qty in cboAngle");
            }
            setBoardBlankParam();
        }

        /// <summary>
        /// Stores whether rotation is relative to texture on the active board and re-applies its
        /// blank values.
        /// </summary>
        private void chBoxTexture_checkedChanged(object source, EventArgs e)
        {
            if (!_boardFromList)
            {
                this._board.BoardParam.setRelativeTexture(chBoxTexture.Checked);
                setBoardBlankParam();
            }
        }

        /// <summary>
        /// Each side checkbox stores its edge flag on the active board and refreshes only the list
        /// row.
        /// </summary>
        private void chBoxLeft_checkedChanged(object source, EventArgs e)
        {
            if (!_boardFromList)
            {
                this._board.BoardParam.EdgeLeft = chBoxLeft.Checked;
                updateCurBoardSubItems();
            }
        }

        private void chBoxTop_checkedChanged(object source, EventArgs e)
        {
            if (!_boardFromList)
            {
                this._board.BoardParam.EdgeTop = chBoxTop.Checked;
                updateCurBoardSubItems();
            }
        }

        /// <summary>
        /// Bound to Click instead of CheckedChanged, so it runs on user clicks but not when the
        /// Checked value is set in code.
        /// </summary>
        private void chBoxRight_click(object source, EventArgs e)
        {
            if (!_boardFromList)
            {
                this._board.BoardParam.EdgeRight = chBoxRight.Checked;
                updateCurBoardSubItems();
            }
        }

        private void chBoxBottom_checkedChanged(object source, EventArgs e)
        {
            if (!_boardFromList)
            {
                this._board.BoardParam.EdgeBottom = chBoxBottom.Checked;
                updateCurBoardSubItems();
            }
        }

        /// <summary>
        /// Shared Leave handler for the four blank and offset boxes. Each setter returns false when
        /// the value is out of range; success reformats the box to one decimal and refreshes,
        /// failure shows a message with the limit and keeps focus in the box.
        /// </summary>
        private void edt_leave(object source, EventArgs e)
        {
            if (lVPanels.SelectedItems.Count > 0)
            {
                ListViewItem[] items = new ListViewItem[lVPanels.SelectedItems.Count];
                lVPanels.SelectedItems.CopyTo(items, 0);
                // If the selection has moved to another row, the typed value is not applied; that
                // row's activation reloads the boxes.
                if (items.Length == 0 || _panelIdx != items[0].Index)
                {
                    return;
                }

                TextBox t = (TextBox)source;
                bool ok = false;
                string s = string.Empty;
                
                try
                {
                    double v = drarebex.DigitalParser.ParseDouble(t.Text);
                    ParamBoard p = this._board.BoardParam;
                    if (t == this.edtBlankA)
                    {
                        if (p.setBlankSizeA(v))
                        {
                            BoardDxfUtils.setDoubleToEdit(edtBlankA, p.BlankSizeA, 1);
                            ok = true;
                        }
                        else
                        {
                            // Lower limit is board size plus offset; e.g. size 600 and offset 10
                            // ask for a blank larger than 610.
                            s = ERR_ENTER_VAL_HIGH
                                + drarebex.util.Round.round(p.BoardSizeA + p.BoardDeltaX, 1);
                        }
                    }
                    else if (t == this.edtBlankB)
                    {
                        if (p.setBlankSizeB(v))
                        {
                            BoardDxfUtils.setDoubleToEdit(edtBlankB, p.BlankSizeB, 1);
                            ok = true;
                        }
                        else
                        {
                            s = ERR_ENTER_VAL_HIGH
                                + drarebex.util.Round.round(p.BoardSizeB + p.BoardDeltaY, 1);
                        }
                    }
                    else if (t == this.edtDeltaX)
                    {
                        if (p.setBoardDeltaX(v))
                        {
                            ok = true;
                            BoardDxfUtils.setDoubleToEdit(edtDeltaX, p.BoardDeltaX, 1);
                        }
                        else
                        {
                            // Offset range is 0 to blank minus board; e.g. blank 620 and board 600
                            // allow 0 to 20.
                            s = ERR_ENTER_VAL_BETWEEN
                                + drarebex.util.Round.round(0.0, 1) + ERR_ENTER_VAL_AND 
                                + drarebex.util.Round.round(p.BlankSizeA - p.BoardSizeA, 1);
                        }
                    }
                    else if (t == this.edtDeltaY)
                    {
                        if (p.setBoardDeltaY(v))
                        {
                            ok = true;
                            BoardDxfUtils.setDoubleToEdit(edtDeltaY, p.BoardDeltaY, 1);
                        }
                        else
                        {
                            s = ERR_ENTER_VAL_BETWEEN
                                + drarebex.util.Round.round(0.0, 1) + ERR_ENTER_VAL_AND 
                                + drarebex.util.Round.round(p.BlankSizeB - p.BoardSizeB, 1);
                        }
                    }
                    else
                    {
                        // Any other sender is outside the four boxes this handler is bound to.
                        throw new ApplicationException("Unknown edit control");
                    }
                }
                catch (FormatException)
                {
                    // A parse failure skips the setters and leaves the board unchanged.
                    s = ERR_ENTER_VAL;                
                }
                if (ok)
                {
                    updatePreviewBoard();
                }
                else
                {
                    // Focus goes back to the box with its text selected, so the user corrects it
                    // before moving on.
                    this.ActiveControl = t;
                    t.SelectAll();
                    MessageBox.Show(this, s, this.Text, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }

         /// <summary>
         /// Toggle button. The preview is created once, owned by this form, placed against this
         /// form's right edge with frame and caption sizes taken off, and its Closing event
         /// unchecks the button. Checked shows the active board at the current variant's base
         /// corner; unchecked hides it.
         /// </summary>
         private void butPreview_checkedChanged(object source, EventArgs e)
        {
            if (m_pform == null)
            {
                m_pform = new PreviewForm();
                m_pform.Owner = this;
                m_pform.Closing += new CancelEventHandler(preview_closing);
                Point loc = this.PointToScreen(new Point(this.Width, 0));
                loc.X -= new Point(SystemInformation.FixedFrameBorderSize).X;
                loc.Y -= SystemInformation.CaptionHeight +
                    new Point(SystemInformation.FixedFrameBorderSize).Y;
                m_pform.Location = loc;
            }

            if (butPreview.Checked)
            {                
                _board.createRotatedParam();
                m_pform.setPreviewBoard(_board, ((BaseExport)cboVariant.SelectedItem).BaseCornerVaule);
                m_pform.Show();
            }
            else
            {
                m_pform.Hide();
            }
        }

        /// <summary>
        /// Unchecking the button runs butPreview_checkedChanged, which hides the preview.
        /// </summary>
        private void preview_closing(object source, CancelEventArgs e)
        {
            butPreview.Checked = false;
        }

        /// <summary>
        /// Swaps the list between the with-edge and stripped arrays while keeping each row's check
        /// state by index, which relies on both arrays having the same length and order. Row 0 is
        /// then reselected and loaded. Does nothing on an empty list.
        /// </summary>
        private void chBoxSubEdgeFilm_checkedChanged(object source, EventArgs e)
        {
            if (lVPanels.Items.Count == 0)
            {
                return;
            }
            
            lVPanels.BeginUpdate();
            bool[] state = new bool[lVPanels.Items.Count];
            for (int i = 0; i < state.Length; i++)
            {
                state[i] = lVPanels.Items[i].Checked;
            }
            lVPanels.Items.Clear();
            this.setBoardsToList(chBoxSubEdgeFilm.Checked ? m_boardWithoutEdge : m_boardWithEdge);
            for (int i = 0; i < state.Length; i++)
            {
                lVPanels.Items[i].Checked = state[i];
            }
            lVPanels.Items[0].Selected = true;
            lVPanels_itemActivate(lVPanels, EventArgs.Empty);
            lVPanels.EndUpdate();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblVariant = new System.Windows.Forms.Label();
            this.cboVariant = new System.Windows.Forms.ComboBox();
            this.chBoxSubPlaneFilm = new System.Windows.Forms.CheckBox();
            this.chBoxSubEdgeFilm = new System.Windows.Forms.CheckBox();
            this.grBoxData = new System.Windows.Forms.GroupBox();
            this.chBoxSlots = new System.Windows.Forms.CheckBox();
            this.chBoxMilling = new System.Windows.Forms.CheckBox();
            this.chBoxHoles = new System.Windows.Forms.CheckBox();
            this.chBoxEdgeDrill = new System.Windows.Forms.GroupBox();
            this.chBoxDrillAngles = new System.Windows.Forms.CheckBox();
            this.chBoxDrillMainDir = new System.Windows.Forms.CheckBox();
            this.chBoxPlaneDrill = new System.Windows.Forms.CheckBox();
            this.grBoxExtCont = new System.Windows.Forms.GroupBox();
            this.chBoxWithSimpleEdge = new System.Windows.Forms.CheckBox();
            this.chBoxExtCont = new System.Windows.Forms.CheckBox();
            this.grBoxPanels = new System.Windows.Forms.GroupBox();
            this.butPreview = new System.Windows.Forms.CheckBox();
            this.grBoxEdge = new System.Windows.Forms.GroupBox();
            this.chBoxEdge = new System.Windows.Forms.CheckBox();
            this.picBoxEdge = new System.Windows.Forms.PictureBox();
            this.chBoxTop = new System.Windows.Forms.CheckBox();
            this.chBoxLeft = new System.Windows.Forms.CheckBox();
            this.chBoxRight = new System.Windows.Forms.CheckBox();
            this.chBoxBottom = new System.Windows.Forms.CheckBox();
            this.grBoxRotate = new System.Windows.Forms.GroupBox();
            this.lblAngle = new System.Windows.Forms.Label();
            this.cboAngle = new System.Windows.Forms.ComboBox();
            this.chBoxTexture = new System.Windows.Forms.CheckBox();
            this.grBoxBlank = new System.Windows.Forms.GroupBox();
            this.picBoxBlank = new System.Windows.Forms.PictureBox();
            this.edtBlankB = new System.Windows.Forms.TextBox();
            this.edtDeltaY = new System.Windows.Forms.TextBox();
            this.edtBlankA = new System.Windows.Forms.TextBox();
            this.chBoxUseBlank = new System.Windows.Forms.CheckBox();
            this.edtDeltaX = new System.Windows.Forms.TextBox();
            this.lblBlankA = new System.Windows.Forms.Label();
            this.lblBlankB = new System.Windows.Forms.Label();
            this.lblDeltaX = new System.Windows.Forms.Label();
            this.lblDeltaY = new System.Windows.Forms.Label();
            this.lVPanels = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.grBoxExportType = new System.Windows.Forms.GroupBox();
            this.butParam = new System.Windows.Forms.Button();
            this.butExport = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.grBoxData.SuspendLayout();
            this.chBoxEdgeDrill.SuspendLayout();
            this.grBoxExtCont.SuspendLayout();
            this.grBoxPanels.SuspendLayout();
            this.grBoxEdge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxEdge)).BeginInit();
            this.grBoxRotate.SuspendLayout();
            this.grBoxBlank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBlank)).BeginInit();
            this.grBoxExportType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblVariant
            // 
            this.lblVariant.Location = new System.Drawing.Point(16, 20);
            this.lblVariant.Name = "lblVariant";
            this.lblVariant.Size = new System.Drawing.Size(100, 16);
            this.lblVariant.TabIndex = 0;
            this.lblVariant.Text = "Вариант";
            // 
            // cboVariant
            // 
            this.cboVariant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVariant.Location = new System.Drawing.Point(16, 40);
            this.cboVariant.Name = "cboVariant";
            this.cboVariant.Size = new System.Drawing.Size(136, 21);
            this.cboVariant.TabIndex = 1;
            this.cboVariant.SelectedIndexChanged += new System.EventHandler(this.cboVariant_selectedIndexChanged);
            // 
            // chBoxSubPlaneFilm
            // 
            this.chBoxSubPlaneFilm.Location = new System.Drawing.Point(16, 96);
            this.chBoxSubPlaneFilm.Name = "chBoxSubPlaneFilm";
            this.chBoxSubPlaneFilm.Size = new System.Drawing.Size(168, 34);
            this.chBoxSubPlaneFilm.TabIndex = 4;
            this.chBoxSubPlaneFilm.Text = "Вычитать толщину покрытия";
            // 
            // chBoxSubEdgeFilm
            // 
            this.chBoxSubEdgeFilm.Location = new System.Drawing.Point(16, 72);
            this.chBoxSubEdgeFilm.Name = "chBoxSubEdgeFilm";
            this.chBoxSubEdgeFilm.Size = new System.Drawing.Size(168, 23);
            this.chBoxSubEdgeFilm.TabIndex = 3;
            this.chBoxSubEdgeFilm.Text = "Вычитать толщину кромок";
            this.chBoxSubEdgeFilm.CheckedChanged += new System.EventHandler(this.chBoxSubEdgeFilm_checkedChanged);
            // 
            // grBoxData
            // 
            this.grBoxData.Controls.Add(this.chBoxSlots);
            this.grBoxData.Controls.Add(this.chBoxMilling);
            this.grBoxData.Controls.Add(this.chBoxHoles);
            this.grBoxData.Controls.Add(this.chBoxEdgeDrill);
            this.grBoxData.Controls.Add(this.chBoxPlaneDrill);
            this.grBoxData.Controls.Add(this.grBoxExtCont);
            this.grBoxData.Location = new System.Drawing.Point(216, 8);
            this.grBoxData.Name = "grBoxData";
            this.grBoxData.Size = new System.Drawing.Size(368, 136);
            this.grBoxData.TabIndex = 1;
            this.grBoxData.TabStop = false;
            this.grBoxData.Text = "Данные для экспорта";
            // 
            // chBoxSlots
            // 
            this.chBoxSlots.Location = new System.Drawing.Point(112, 84);
            this.chBoxSlots.Name = "chBoxSlots";
            this.chBoxSlots.Size = new System.Drawing.Size(80, 23);
            this.chBoxSlots.TabIndex = 3;
            this.chBoxSlots.Text = "Пазы";
            // 
            // chBoxMilling
            // 
            this.chBoxMilling.Location = new System.Drawing.Point(16, 108);
            this.chBoxMilling.Name = "chBoxMilling";
            this.chBoxMilling.Size = new System.Drawing.Size(88, 23);
            this.chBoxMilling.TabIndex = 4;
            this.chBoxMilling.Text = "Канавки";
            // 
            // chBoxHoles
            // 
            this.chBoxHoles.Location = new System.Drawing.Point(16, 84);
            this.chBoxHoles.Name = "chBoxHoles";
            this.chBoxHoles.Size = new System.Drawing.Size(88, 23);
            this.chBoxHoles.TabIndex = 2;
            this.chBoxHoles.Text = "Вырезы";
            // 
            // chBoxEdgeDrill
            // 
            this.chBoxEdgeDrill.Controls.Add(this.chBoxDrillAngles);
            this.chBoxEdgeDrill.Controls.Add(this.chBoxDrillMainDir);
            this.chBoxEdgeDrill.Location = new System.Drawing.Point(200, 20);
            this.chBoxEdgeDrill.Name = "chBoxEdgeDrill";
            this.chBoxEdgeDrill.Size = new System.Drawing.Size(160, 72);
            this.chBoxEdgeDrill.TabIndex = 1;
            this.chBoxEdgeDrill.TabStop = false;
            this.chBoxEdgeDrill.Text = "Отверстия в торцах";
            // 
            // chBoxDrillAngles
            // 
            this.chBoxDrillAngles.Location = new System.Drawing.Point(8, 40);
            this.chBoxDrillAngles.Name = "chBoxDrillAngles";
            this.chBoxDrillAngles.Size = new System.Drawing.Size(144, 23);
            this.chBoxDrillAngles.TabIndex = 1;
            this.chBoxDrillAngles.Text = "Угловые направления";
            this.chBoxDrillAngles.CheckedChanged += new System.EventHandler(this.chBoxDrillAngles_checkedChanged);
            // 
            // chBoxDrillMainDir
            // 
            this.chBoxDrillMainDir.Location = new System.Drawing.Point(8, 16);
            this.chBoxDrillMainDir.Name = "chBoxDrillMainDir";
            this.chBoxDrillMainDir.Size = new System.Drawing.Size(144, 23);
            this.chBoxDrillMainDir.TabIndex = 0;
            this.chBoxDrillMainDir.Text = "Главные направления";
            this.chBoxDrillMainDir.CheckedChanged += new System.EventHandler(this.chBoxDrillMainDir_checkedChanged);
            // 
            // chBoxPlaneDrill
            // 
            this.chBoxPlaneDrill.Location = new System.Drawing.Point(208, 100);
            this.chBoxPlaneDrill.Name = "chBoxPlaneDrill";
            this.chBoxPlaneDrill.Size = new System.Drawing.Size(136, 23);
            this.chBoxPlaneDrill.TabIndex = 5;
            this.chBoxPlaneDrill.Text = "Отверстия в пласть";
            // 
            // grBoxExtCont
            // 
            this.grBoxExtCont.Controls.Add(this.chBoxWithSimpleEdge);
            this.grBoxExtCont.Controls.Add(this.chBoxExtCont);
            this.grBoxExtCont.Location = new System.Drawing.Point(8, 20);
            this.grBoxExtCont.Name = "grBoxExtCont";
            this.grBoxExtCont.Size = new System.Drawing.Size(184, 56);
            this.grBoxExtCont.TabIndex = 0;
            this.grBoxExtCont.TabStop = false;
            // 
            // chBoxWithSimpleEdge
            // 
            this.chBoxWithSimpleEdge.Location = new System.Drawing.Point(16, 24);
            this.chBoxWithSimpleEdge.Name = "chBoxWithSimpleEdge";
            this.chBoxWithSimpleEdge.Size = new System.Drawing.Size(160, 24);
            this.chBoxWithSimpleEdge.TabIndex = 1;
            this.chBoxWithSimpleEdge.Text = "Участки с гладким торцем";
            this.chBoxWithSimpleEdge.CheckedChanged += new System.EventHandler(this.chBoxWithSimpleEdge_checkedChanged);
            // 
            // chBoxExtCont
            // 
            this.chBoxExtCont.Location = new System.Drawing.Point(8, 0);
            this.chBoxExtCont.Name = "chBoxExtCont";
            this.chBoxExtCont.Size = new System.Drawing.Size(112, 16);
            this.chBoxExtCont.TabIndex = 0;
            this.chBoxExtCont.Text = "Внешний контур";
            this.chBoxExtCont.CheckedChanged += new System.EventHandler(this.chBoxExtCont_checkedChanged);
            // 
            // grBoxPanels
            // 
            this.grBoxPanels.Controls.Add(this.butPreview);
            this.grBoxPanels.Controls.Add(this.grBoxEdge);
            this.grBoxPanels.Controls.Add(this.grBoxRotate);
            this.grBoxPanels.Controls.Add(this.grBoxBlank);
            this.grBoxPanels.Controls.Add(this.lVPanels);
            this.grBoxPanels.Location = new System.Drawing.Point(8, 148);
            this.grBoxPanels.Name = "grBoxPanels";
            this.grBoxPanels.Size = new System.Drawing.Size(576, 360);
            this.grBoxPanels.TabIndex = 2;
            this.grBoxPanels.TabStop = false;
            this.grBoxPanels.Text = "Панели";
            // 
            // butPreview
            // 
            this.butPreview.Appearance = System.Windows.Forms.Appearance.Button;
            this.butPreview.Image = BoardDXFImg.Zoom;
            this.butPreview.Location = new System.Drawing.Point(544, 324);
            this.butPreview.Name = "butPreview";
            this.butPreview.Size = new System.Drawing.Size(23, 23);
            this.butPreview.TabIndex = 4;
            this.butPreview.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.butPreview.CheckedChanged += new System.EventHandler(this.butPreview_checkedChanged);
            // 
            // grBoxEdge
            // 
            this.grBoxEdge.Controls.Add(this.chBoxEdge);
            this.grBoxEdge.Controls.Add(this.picBoxEdge);
            this.grBoxEdge.Controls.Add(this.chBoxTop);
            this.grBoxEdge.Controls.Add(this.chBoxLeft);
            this.grBoxEdge.Controls.Add(this.chBoxRight);
            this.grBoxEdge.Controls.Add(this.chBoxBottom);
            this.grBoxEdge.Location = new System.Drawing.Point(312, 244);
            this.grBoxEdge.Name = "grBoxEdge";
            this.grBoxEdge.Size = new System.Drawing.Size(224, 104);
            this.grBoxEdge.TabIndex = 3;
            this.grBoxEdge.TabStop = false;
            // 
            // chBoxEdge
            // 
            this.chBoxEdge.Checked = true;
            this.chBoxEdge.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxEdge.Location = new System.Drawing.Point(8, 0);
            this.chBoxEdge.Name = "chBoxEdge";
            this.chBoxEdge.Size = new System.Drawing.Size(88, 16);
            this.chBoxEdge.TabIndex = 0;
            this.chBoxEdge.Text = "Передавать";
            this.chBoxEdge.CheckedChanged += new System.EventHandler(this.chBoxEdge_checkedChanged);
            // 
            // picBoxEdge
            // 
            this.picBoxEdge.Image = BoardDXFImg.p2;
            this.picBoxEdge.Location = new System.Drawing.Point(42, 40);
            this.picBoxEdge.Name = "picBoxEdge";
            this.picBoxEdge.Size = new System.Drawing.Size(140, 36);
            this.picBoxEdge.TabIndex = 1;
            this.picBoxEdge.TabStop = false;
            this.picBoxEdge.Text = "pictureBox2";
            // 
            // chBoxTop
            // 
            this.chBoxTop.Checked = true;
            this.chBoxTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxTop.Location = new System.Drawing.Point(108, 22);
            this.chBoxTop.Name = "chBoxTop";
            this.chBoxTop.Size = new System.Drawing.Size(16, 16);
            this.chBoxTop.TabIndex = 5;
            this.chBoxTop.CheckedChanged += new System.EventHandler(this.chBoxTop_checkedChanged);
            // 
            // chBoxLeft
            // 
            this.chBoxLeft.Checked = true;
            this.chBoxLeft.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxLeft.Location = new System.Drawing.Point(20, 48);
            this.chBoxLeft.Name = "chBoxLeft";
            this.chBoxLeft.Size = new System.Drawing.Size(16, 16);
            this.chBoxLeft.TabIndex = 2;
            this.chBoxLeft.CheckedChanged += new System.EventHandler(this.chBoxLeft_checkedChanged);
            // 
            // chBoxRight
            // 
            this.chBoxRight.Location = new System.Drawing.Point(188, 48);
            this.chBoxRight.Name = "chBoxRight";
            this.chBoxRight.Size = new System.Drawing.Size(16, 16);
            this.chBoxRight.TabIndex = 4;
            this.chBoxRight.Click += new System.EventHandler(this.chBoxRight_click);
            // 
            // chBoxBottom
            // 
            this.chBoxBottom.Location = new System.Drawing.Point(108, 78);
            this.chBoxBottom.Name = "chBoxBottom";
            this.chBoxBottom.Size = new System.Drawing.Size(16, 16);
            this.chBoxBottom.TabIndex = 3;
            this.chBoxBottom.CheckedChanged += new System.EventHandler(this.chBoxBottom_checkedChanged);
            // 
            // grBoxRotate
            // 
            this.grBoxRotate.Controls.Add(this.lblAngle);
            this.grBoxRotate.Controls.Add(this.cboAngle);
            this.grBoxRotate.Controls.Add(this.chBoxTexture);
            this.grBoxRotate.Location = new System.Drawing.Point(312, 184);
            this.grBoxRotate.Name = "grBoxRotate";
            this.grBoxRotate.Size = new System.Drawing.Size(224, 56);
            this.grBoxRotate.TabIndex = 2;
            this.grBoxRotate.TabStop = false;
            this.grBoxRotate.Text = "Поворот";
            // 
            // lblAngle
            // 
            this.lblAngle.Location = new System.Drawing.Point(16, 27);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(22, 16);
            this.lblAngle.TabIndex = 0;
            this.lblAngle.Text = "На угол";
            // 
            // cboAngle
            // 
            this.cboAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAngle.Items.AddRange(new object[] {
                                                           "0°",
                                                           "90°",
                                                           "180°",
                                                           "270°"});
            this.cboAngle.Location = new System.Drawing.Point(44, 24);
            this.cboAngle.Name = "cboAngle";
            this.cboAngle.Size = new System.Drawing.Size(68, 21);
            this.cboAngle.TabIndex = 1;
            this.cboAngle.SelectedIndexChanged += new System.EventHandler(this.cboAngle_selectedIndexChanged);
            // 
            // chBoxTexture
            // 
            this.chBoxTexture.Location = new System.Drawing.Point(124, 27);
            this.chBoxTexture.Name = "chBoxTexture";
            this.chBoxTexture.Size = new System.Drawing.Size(94, 16);
            this.chBoxTexture.TabIndex = 2;
            this.chBoxTexture.Text = "От текстуры";
            this.chBoxTexture.CheckedChanged += new System.EventHandler(this.chBoxTexture_checkedChanged);
            // 
            // grBoxBlank
            // 
            this.grBoxBlank.Controls.Add(this.picBoxBlank);
            this.grBoxBlank.Controls.Add(this.edtBlankB);
            this.grBoxBlank.Controls.Add(this.edtDeltaY);
            this.grBoxBlank.Controls.Add(this.edtBlankA);
            this.grBoxBlank.Controls.Add(this.chBoxUseBlank);
            this.grBoxBlank.Controls.Add(this.edtDeltaX);
            this.grBoxBlank.Controls.Add(this.lblBlankA);
            this.grBoxBlank.Controls.Add(this.lblBlankB);
            this.grBoxBlank.Controls.Add(this.lblDeltaX);
            this.grBoxBlank.Controls.Add(this.lblDeltaY);
            this.grBoxBlank.Location = new System.Drawing.Point(8, 184);
            this.grBoxBlank.Name = "grBoxBlank";
            this.grBoxBlank.Size = new System.Drawing.Size(296, 164);
            this.grBoxBlank.TabIndex = 1;
            this.grBoxBlank.TabStop = false;
            // 
            // picBoxBlank
            // 
            this.picBoxBlank.Location = new System.Drawing.Point(10, 28);
            this.picBoxBlank.Name = "picBoxBlank";
            this.picBoxBlank.Size = new System.Drawing.Size(181, 135);
            this.picBoxBlank.TabIndex = 1;
            this.picBoxBlank.TabStop = false;
            this.picBoxBlank.Text = "pictureBox1";
            // 
            // edtBlankB
            // 
            this.edtBlankB.AcceptsReturn = true;
            this.edtBlankB.Location = new System.Drawing.Point(224, 56);
            this.edtBlankB.MaxLength = 0;
            this.edtBlankB.Name = "edtBlankB";
            this.edtBlankB.Size = new System.Drawing.Size(48, 21);
            this.edtBlankB.TabIndex = 5;
            this.edtBlankB.Leave += new System.EventHandler(this.edt_leave);
            // 
            // edtDeltaY
            // 
            this.edtDeltaY.AcceptsReturn = true;
            this.edtDeltaY.Location = new System.Drawing.Point(224, 120);
            this.edtDeltaY.MaxLength = 0;
            this.edtDeltaY.Name = "edtDeltaY";
            this.edtDeltaY.Size = new System.Drawing.Size(48, 21);
            this.edtDeltaY.TabIndex = 9;
            this.edtDeltaY.Leave += new System.EventHandler(this.edt_leave);
            // 
            // edtBlankA
            // 
            this.edtBlankA.AcceptsReturn = true;
            this.edtBlankA.Location = new System.Drawing.Point(224, 32);
            this.edtBlankA.MaxLength = 0;
            this.edtBlankA.Name = "edtBlankA";
            this.edtBlankA.Size = new System.Drawing.Size(48, 21);
            this.edtBlankA.TabIndex = 3;
            this.edtBlankA.Leave += new System.EventHandler(this.edt_leave);
            // 
            // chBoxUseBlank
            // 
            this.chBoxUseBlank.Checked = true;
            this.chBoxUseBlank.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxUseBlank.Location = new System.Drawing.Point(8, 0);
            this.chBoxUseBlank.Name = "chBoxUseBlank";
            this.chBoxUseBlank.Size = new System.Drawing.Size(82, 16);
            this.chBoxUseBlank.TabIndex = 0;
            this.chBoxUseBlank.Text = "Заготовка";
            this.chBoxUseBlank.CheckedChanged += new System.EventHandler(this.chBoxUseBlank_checkedChanged);
            // 
            // edtDeltaX
            // 
            this.edtDeltaX.AcceptsReturn = true;
            this.edtDeltaX.Location = new System.Drawing.Point(224, 96);
            this.edtDeltaX.MaxLength = 0;
            this.edtDeltaX.Name = "edtDeltaX";
            this.edtDeltaX.Size = new System.Drawing.Size(48, 21);
            this.edtDeltaX.TabIndex = 7;
            this.edtDeltaX.Leave += new System.EventHandler(this.edt_leave);
            // 
            // lblBlankA
            // 
            this.lblBlankA.Location = new System.Drawing.Point(200, 35);
            this.lblBlankA.Name = "lblBlankA";
            this.lblBlankA.Size = new System.Drawing.Size(16, 16);
            this.lblBlankA.TabIndex = 2;
            this.lblBlankA.Text = "A=";
            // 
            // lblBlankB
            // 
            this.lblBlankB.Location = new System.Drawing.Point(200, 59);
            this.lblBlankB.Name = "lblBlankB";
            this.lblBlankB.Size = new System.Drawing.Size(16, 16);
            this.lblBlankB.TabIndex = 4;
            this.lblBlankB.Text = "B=";
            // 
            // lblDeltaX
            // 
            this.lblDeltaX.Location = new System.Drawing.Point(200, 99);
            this.lblDeltaX.Name = "lblDeltaX";
            this.lblDeltaX.Size = new System.Drawing.Size(16, 16);
            this.lblDeltaX.TabIndex = 6;
            this.lblDeltaX.Text = "X=";
            // 
            // lblDeltaY
            // 
            this.lblDeltaY.Location = new System.Drawing.Point(200, 123);
            this.lblDeltaY.Name = "lblDeltaY";
            this.lblDeltaY.Size = new System.Drawing.Size(16, 16);
            this.lblDeltaY.TabIndex = 8;
            this.lblDeltaY.Text = "Y=";
            // 
            // lVPanels
            // 
            this.lVPanels.AutoArrange = false;
            this.lVPanels.CheckBoxes = true;
            this.lVPanels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                       this.columnHeader1,
                                                                                       this.columnHeader2,
                                                                                       this.columnHeader3,
                                                                                       this.columnHeader7,
                                                                                       this.columnHeader4,
                                                                                       this.columnHeader5,
                                                                                       this.columnHeader6});
            this.lVPanels.FullRowSelect = true;
            this.lVPanels.GridLines = true;
            this.lVPanels.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lVPanels.HideSelection = false;
            this.lVPanels.Location = new System.Drawing.Point(8, 16);
            this.lVPanels.MultiSelect = false;
            this.lVPanels.Name = "lVPanels";
            this.lVPanels.Size = new System.Drawing.Size(560, 160);
            this.lVPanels.TabIndex = 0;
            this.lVPanels.Text = "listView1";
            this.lVPanels.UseCompatibleStateImageBehavior = false;
            this.lVPanels.View = System.Windows.Forms.View.Details;
            this.lVPanels.ItemActivate += new System.EventHandler(this.lVPanels_itemActivate);
            this.lVPanels.MouseUp += new MouseEventHandler(this.lVPanels_mouseDown);
            this.lVPanels.KeyUp += new KeyEventHandler(this.lVPanels_keyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "№";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Наименование";
            this.columnHeader2.Width = 54;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Код";
            this.columnHeader3.Width = 26;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Размер";
            this.columnHeader7.Width = 33;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Поворот";
            this.columnHeader4.Width = 43;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Заготовка";
            this.columnHeader5.Width = 51;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Кромки";
            this.columnHeader6.Width = 32;
            // 
            // grBoxExportType
            // 
            this.grBoxExportType.Controls.Add(this.lblVariant);
            this.grBoxExportType.Controls.Add(this.chBoxSubPlaneFilm);
            this.grBoxExportType.Controls.Add(this.chBoxSubEdgeFilm);
            this.grBoxExportType.Controls.Add(this.butParam);
            this.grBoxExportType.Controls.Add(this.cboVariant);
            this.grBoxExportType.Location = new System.Drawing.Point(8, 8);
            this.grBoxExportType.Name = "grBoxExportType";
            this.grBoxExportType.Size = new System.Drawing.Size(200, 136);
            this.grBoxExportType.TabIndex = 0;
            this.grBoxExportType.TabStop = false;
            this.grBoxExportType.Text = "Настройка экспорта";
            // 
            // butParam
            // 
            this.butParam.Image = BoardDXFImg.Settings_x16;
            this.butParam.Location = new System.Drawing.Point(160, 39);
            this.butParam.Name = "butParam";
            this.butParam.Size = new System.Drawing.Size(23, 23);
            this.butParam.TabIndex = 2;
            this.butParam.Click += new System.EventHandler(this.butParam_click);
            // 
            // butExport
            // 
            this.butExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butExport.Location = new System.Drawing.Point(24, 516);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(75, 23);
            this.butExport.TabIndex = 3;
            this.butExport.Text = "Экспорт";
            this.butExport.Click += new System.EventHandler(this.butExport_click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butCancel.Location = new System.Drawing.Point(104, 516);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 4;
            this.butCancel.Text = "Отмена";
            this.butCancel.Click += new System.EventHandler(this.butCancel_click);
            // 
            // BoardDXF_Form
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(592, 544);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butExport);
            this.Controls.Add(this.grBoxExportType);
            this.Controls.Add(this.grBoxPanels);
            this.Controls.Add(this.grBoxData);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BoardDXF_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Экспорт в DXF";
            this.grBoxData.ResumeLayout(false);
            this.chBoxEdgeDrill.ResumeLayout(false);
            this.grBoxExtCont.ResumeLayout(false);
            this.grBoxPanels.ResumeLayout(false);
            this.grBoxEdge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxEdge)).EndInit();
            this.grBoxRotate.ResumeLayout(false);
            this.grBoxBlank.ResumeLayout(false);
            this.grBoxBlank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBlank)).EndInit();
            this.grBoxExportType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

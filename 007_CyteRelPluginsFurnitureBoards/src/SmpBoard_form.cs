/*
 * Edits an existing simple rectangular board, or prepares a new one for insertion into the
 * drawing. A geometry tab (geomCtrl) and an edge tab (edgeCtrl) feed a shared working copy,
 * smpData, plus the SmpBoard in board and the edge array _edge. The constructors load the material
 * bank, the auto-code parameters and the last-used settings from an INI file. The accept, convert,
 * save and leave handlers all use the same sequence to pull edges and geometry from the controls
 * into smpData and board: setEdgeData, setSegmentQty, setBoardEdgesFromCtrl and setSmpBoardData.
 * The board is then checked with checkBoard and the material checks. The outcome reaches the
 * caller through DialogResult, InsertState, edtInsert and ChangeBoard. Closing with any result
 * other than Cancel writes the settings back through writeData.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

using drarebex.geom.g3D;
using drarebex.ui;
using drarebex.util;
using drarebex.geom;
using drarebex.sys;
using drarebex.util.editor;

using bCAD_Controls;
using AutoCode;
using CyteRel.bCAD4;

using CyteRel.Plugins.Furniture.Boards.Properties;

using fo.material;
using fo.Edges;
using fo.ui;
using fo;
using fo.util;

using InsBoard;

namespace CyteRel.Plugins.Furniture.Boards {
    /// <summary>
    /// Modal dialog whose result is read by the caller through DialogResult, InsertState,
    /// edtInsert, ChangeBoard, BoardsID and the FirstBoard/SecondBoard pair. Edge arrays exist in
    /// two orders here: the edge control's order and the board's order, which differ by reversing
    /// every element after the first.
    /// </summary>
    public class SmpBoard_form : System.Windows.Forms.Form {
        [Obfuscation(Exclude = true)]
        IContainer components;
        [Obfuscation(Exclude = true)]
        SmpBoardEdgeCtrl edgeCtrl;
        [Obfuscation(Exclude = true)]
        public SmpBoardGeomCtrl geomCtrl;
        [Obfuscation(Exclude = true)]
        Button btnInsert;
        [Obfuscation(Exclude = true)]
        Button btnCancel;

        [Obfuscation(Exclude = true)]
        TabControl tabCtrl;

        [Obfuscation(Exclude = true)]
        TabPage tabItem1;
        [Obfuscation(Exclude = true)]
        TabPage tabItem2;

        [Obfuscation(Exclude = true)]
        Button butSimpleEdge;
        [Obfuscation(Exclude = true)]
        Button butRead;
        [Obfuscation(Exclude = true)]
        Button butSave;
        [Obfuscation(Exclude = true)]
        Button butCodeParam;
        /// <summary>
        /// Its ColorNumber is copied into board.ObjectColor on every accept path, and it is the
        /// first int stored in the INI file.
        /// </summary>
        [Obfuscation(Exclude = true)]
        bCAD_Controls.ColorNumberButton btnColor;
        [Obfuscation(Exclude = true)]
        Button btnConvertToFigBoard;

        /// <summary>
        /// File under the INIT directory. writeData writes it and readData reads it back field by
        /// field, so both methods must keep the same field order.
        /// </summary>
        public static string INIFILENAME = "SmpBoard.ini";
        /// <summary>
        /// Board being edited, or the template for a new insertion. If it is still null, readData
        /// and setBCADParam create it from the editor context.
        /// </summary>
        public SmpBoard board;

        /// <summary>
        /// Working geometry and material data. setEdgeData, setEditBoard, setDefaultValue and
        /// butSimpleEdge_click each replace it with a new instance, so outside references to an old
        /// instance go stale.
        /// </summary>
        public SmpBoardData smpData;

        /// <summary>
        /// Edges in the edge control's order, with side and corner edges interleaved. Convert to
        /// board order before calling board.setEdges.
        /// </summary>
        private Edge[] _edge;

        //------------------
        //private staff --
        //------------------

        #region editor's staff

        private bCADEditor _ctxt;
        /// <summary>
        /// Gates writing the favourites list in writeData. init clears it and initMaterialData sets
        /// it, so after construction it is true only when this form loaded the material bank
        /// itself.
        /// </summary>
        private bool _readBank = true;

        /// <summary>
        /// True when setEditBoard ran with setButton false. btnInsert_click and
        /// btnConvertToFigBoard_click use it to pick the update path over the insert path.
        /// </summary>
        private bool isEdit = false;
        /// <summary>
        /// Values above 1 hide the insert button and are passed on to geomCtrl.setAlignShelf.
        /// </summary>
        private int mode = 0;

        private bool canRun = false;

        private MatTreeNode m_materialTree;
        private ListMat m_favList;
        private string MATERIALDIR = String.Empty;

        /// <summary>
        /// Shown by checkBoard when the board reports error code 2.
        /// </summary>
        private string msg = foStrings.IDS_EDGE_ERROR1 + "\r\n" + foStrings.IDS_EDGE_ERROR3;
        /// <summary>
        /// Segment count per quarter turn, derived from the registry angle step in getSegm and
        /// passed to smpData.setSegmentQty before each save of the board.
        /// </summary>
        private int segm = 5;
        /// <summary>
        /// Lets createLayer create and activate the panel layer only on the first insertion from
        /// this form.
        /// </summary>
        private bool firstInsert = true;
        /// <summary>
        /// IDs of the other boards edited together with board. Only the bCADEditor-only constructor
        /// creates it; otherwise it stays null unless the BoardsID setter receives a non-empty
        /// list.
        /// </summary>
        private List<int> m_boardID;

        /// <summary>
        /// Set when an edit or conversion was applied; exposed read-only through ChangeBoard.
        /// </summary>
        private bool m_changeBoard = false;

        private ToolTip toolTip1;
        #endregion

        public EditorInsertBoard edtInsert;
        /// <summary>
        /// Data for insertion between existing boards. btnInsert_click creates it only when the
        /// left or right border bit is set, and insertBoardByBoards consumes it after the dialog
        /// closes.
        /// </summary>
        private Board brdInsertData;
        private AutoCodeParam m_autoCodeParam;
        /// <summary>
        /// Set before closing: 0 after an edit was applied, 1 for free insertion through edtInsert,
        /// 2 when exactly one of the left/right border bits is set, 3 when both are set, 4 after
        /// the size button in the geometry control.
        /// </summary>
        public int InsertState;



        //-------------
        //-- public --
        //-------------

        #region public staff

        public SmpBoard_form(bCADEditor ctxt, int mode)
            : this(ctxt, false) {
            // The chained constructor has already run, so the controls exist and the INI settings
            // are loaded; m_boardID stays null in this path.
            _ctxt = ctxt;
            this.mode = mode;
            // For mode above 1 the form cannot insert, so only edit-style use remains.
            if (mode > 1) {
                btnInsert.Visible = false;
                geomCtrl.setAlignShelf(mode);
            }
        }
        public SmpBoard_form(bCADEditor ctxt)
            : this(ctxt, false) {
            // Only this constructor creates the ID list, so PutBoard and the edit paths may
            // process extra board IDs.
            m_boardID = new List<int>();
        }

        public SmpBoard_form(bCADEditor ctxt, bool edit) {
            // Controls must exist before any of the steps below touches geomCtrl, edgeCtrl or the
            // buttons.
            InitializeComponent();
            _ctxt = ctxt;
            // init must run before initMaterialData, because init clears _readBank and
            // initMaterialData sets it again. setLanguage must run before initMaterialData so that
            // MATERIALDIR is filled.
            getSegm();
            init();
            setLanguage();
            // With edit true, the material bank and the INI template are skipped. The caller is
            // then expected to supply them through setMaterialData and setEditBoard.
            if (!edit) {
                initMaterialData();
            }
            BoardUtil.ctxt = ctxt;
            edgeCtrl.readEdgeData();

            // Must exist before readData, because readData writes smpData.drawCenterLine even when
            // the stored board could not be read and setEditBoard never replaced smpData.
            smpData = new SmpBoardData();
            if (!edit) {
                readData();
            }
            geomCtrl.IsEdit = false;
        }

        /// <summary>
        /// Opens the form directly in edit mode for an existing board, using the static editor
        /// context of FurnitureObject instead of a passed one.
        /// </summary>
        public SmpBoard_form(SmpBoard board) {
            InitializeComponent();
            _ctxt = FurnitureObject._ctxt;
            getSegm();
            init();
            setLanguage();
            initMaterialData();
            btnInsert.Text = foStrings.ID_READY;
            btnCancel.Text = foStrings.ID_CANCEL;
            this.Text = foStrings.ID_SMP_BRD_EDIT;
            edgeCtrl.readEdgeData();
            // setButton false switches the form to edit mode, so the accept button updates this
            // board instead of starting an insertion.
            setEditBoard(board, false);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public int getColor() {
            return btnColor.ColorNumber;
        }

        #region init

        /// <summary>
        /// Takes the auto-code parameters from the document-level object data under -2 when that
        /// entry exists; otherwise it falls back to the application settings store. The same object
        /// is later given to geomCtrl and edited by butCodeParam_click.
        /// </summary>
        private void init() {
            _readBank = false;
            m_autoCodeParam = new AutoCodeParam();
            if (bCAD.chkObjectData(-2, StdGuids.AutoCodeParamGuid) == 1) {
                m_autoCodeParam.getParamFromStream(bCAD.getObjectData(-2, StdGuids.AutoCodeParamGuid));
            } else {
                m_autoCodeParam.getParamsFromRegistry((System.Configuration.ApplicationSettingsBase)ChangeCodeNameSettings.Default);
            }
            geomCtrl.setAutoCodeParam(m_autoCodeParam);
        }

        private void getSegm() {
            // Angle step read from the registry, with a default when the value is missing.
            double astep = reg.getDouble("Software\\CyteRel Group\\bCAD4\\CurSet",
                                         "Astep", 0.0872665);
            // Rounds a quarter turn divided by the step. With the default step: 1.5707963 /
            // 0.0872665 ≈ 18.0, plus 0.5 truncates to 18.
            segm = (int)((Math.PI / 2) / astep + .5);
        }


        /// <summary>
        /// Used with the edit constructor to hand in a material bank loaded elsewhere. _readBank
        /// stays false, so writeData does not write this favourites list back.
        /// </summary>
        [Browsable(false)]
        virtual public void setMaterialData(MatTreeNode materialTree,
                                    ListMat favList) {

            m_materialTree = materialTree;
            m_favList = favList;

            setSelMatCtrlData();
        }

        public bool ChangeBoard {
            get { return m_changeBoard; }
        }

        #endregion
        /// <summary>
        /// Reapplies the stored favourites preference to the checkbox each time the form is
        /// activated.
        /// </summary>
        protected override void OnActivated(EventArgs e) {
            geomCtrl.chkFavorite.Checked = BoardsSettings.Default.RoundBoardUseFavorites;
        }

        #region language
        /// <summary>
        /// Besides setting the material folder used by initMaterialData and setSelMatCtrlData, it
        /// hides the convert button; setEditBoard shows it again only in edit mode.
        /// </summary>
        [Browsable(false)]
        private void setLanguage() {
            MATERIALDIR = base_Renamed.getDataBankDir() + "material\\";
            btnConvertToFigBoard.Visible = false;
        }

        /// <summary>
        /// Builds the material tree, names its root and first three nodes, fills it from the
        /// material folder, marks favourites, and passes tree and favourites to the material
        /// selector. Returns whether the material data could be read.
        /// </summary>
        [Browsable(false)]
        private bool initMaterialData() {
            _readBank = true;
            string cap_BankMat = foStrings.ID_MAT_BANK;
            string cap_BoardMat = foStrings.IDS_BOARD_MAT;
            string cap_PlaneMat = foStrings.ID_PLANE_MAT;
            string cap_EdgeMat = foStrings.IDS_EDGE_MAT1;

            ListMat boardMaterial = new ListMat();
            ListMat planeMaterial = new ListMat();
            ListMat contourMaterial = new ListMat();
            ListMat edgeMaterial = new ListMat();
            ListMat extEdgeMaterial = new ListMat();
            m_favList = new ListMat();

            m_materialTree = MaterialUtil.initMaterialTreeNode();
            m_materialTree.Data.Name = cap_BankMat;
            m_materialTree.getNode(0).Data.Name = cap_BoardMat;
            m_materialTree.getNode(1).Data.Name = cap_PlaneMat;
            m_materialTree.getNode(2).Data.Name = cap_EdgeMat;

            canRun = ReadWriteMaterial.readMaterialData(MATERIALDIR,
                                    boardMaterial, planeMaterial,
                                    contourMaterial, edgeMaterial,
                                    extEdgeMaterial, m_materialTree, true);
            ReadWriteMaterial.readFavouriteData(m_favList);
            MaterialUtil.findAllFavouritesData(m_favList, m_materialTree);
            setSelMatCtrlData();
            return canRun;
        }

        /// <summary>
        /// Pushes the tree and favourites into static state of SelectMatCtrl, so every selector
        /// created afterwards sees this bank.
        /// </summary>
        private void setSelMatCtrlData() {
            SelectMatCtrl.setApplicationNameForRegistry("SimpleBoard");
            SelectMatCtrl.setMaterialBankData(m_materialTree, m_favList);
            Utils.setPreviewDataForSelMatCtrl(MATERIALDIR);
        }
        #endregion

        ///<summary>Sets board to edit</summary>
        public virtual void setEditBoard(SmpBoard board) {
            setEditBoard(board, false);
        }

        /// <summary>
        /// Write-only; forwards the ID to the current board through its CommentedObject view.
        /// </summary>
        public int ObjID {
            set { ((CommentedObject)board).ObjID = value; }
        }
        /// <summary>
        /// setButton true is used when loading a template (readData, butRead_click): captions and
        /// the edit flag stay in insert mode. setButton false turns on edit mode. The colour is
        /// taken from the board only when it has a real object ID, not -1.
        /// </summary>
        public virtual void setEditBoard(SmpBoard board, bool setButton) {
            m_changeBoard = false;
            if (!setButton) {
                btnInsert.Text = foStrings.ID_READY;
                this.Text = foStrings.ID_SMP_BRD_EDIT;
                btnCancel.Text = foStrings.ID_CANCEL;
                btnConvertToFigBoard.Visible = true;
            }
            if (board.ObjID != -1)
                btnColor.ColorNumber = board.ObjectColor;
            isEdit = !setButton;
            this.board = board;
            // Copies the board's data instead of sharing it, so control edits reach the board only
            // through setSmpBoardData.
            smpData = new SmpBoardData(board.getSmpBoardData());
            findAllMaterials();
            initEdgeData();

            geomCtrl.setBoardData(smpData);
            // Reapplies the control's current alignment after the new board data, since
            // setBoardData may reset what it shows.
            geomCtrl.setAlign(geomCtrl.getAlign(), geomCtrl.getByView(), setButton);

            // The edge control expects corner types in the order LB, RB, RT, LT.
            int[] cornerType = new int[4];
            cornerType[0] = smpData.cnLB.ObjState;
            cornerType[1] = smpData.cnRB.ObjState;
            cornerType[2] = smpData.cnRT.ObjState;
            cornerType[3] = smpData.cnLT.ObjState;
            edgeCtrl.setCornerType(cornerType);
            edgeCtrl.setEdge(_edge);
            edgeCtrl.setBoardSize(smpData.aSize, smpData.bSize,
                                  smpData.thickness);
        }

        public List<int> BoardsID {
            // Returns a copy, so callers cannot change the internal list. With no list it returns
            // an empty one.
            get {
                List<int> result = new List<int>();
                if (m_boardID == null) {
                    return result;
                }
                result.AddRange(m_boardID);
                return result;
            }
            set {
                // A null or empty list is ignored and any previous list is kept; a non-empty list
                // is stored by reference.
                if ((value == null) || (value.Count == 0))
                    return;
                m_boardID = value;
            }
        }

        ///<summary>Sets some parameters for editor from bCAD </summary>
        virtual public void setBCADParam(bCADEditor ctxt) {
            // Creates a default board for the context only when none exists yet.
            _ctxt = ctxt;
            if (board == null)
                board = new SmpBoard(ctxt);
        }

        #endregion

        //------------------
        //private functions
        //-------------------
        private void findAllMaterials() {
            // Resolves the board's material references against this form's material tree, then
            // copies the face, back and core materials into smpData.
            board.updateMaterialsData(m_materialTree, BoardUpdateMaterial.getInstanceForBoardCreationApp());

            smpData.materialFace = board.materialFace;
            smpData.materialBack = board.materialBack;
            smpData.materialCore = board.materialCore;
        }

        private void initEdgeData() {
            // Converts board order to control order. For 4 edges b0..b3, _edge becomes b0, b3, b2,
            // b1. If the board has no edges, _edge is left as it was and the button is disabled.
            Edge[] brdEdge = board.BoardEdges;
            bool isAllSimple = true;
            if ((brdEdge != null) && (brdEdge.Length > 0)) {
                int len = brdEdge.Length;
                _edge = new Edge[len];
                _edge[0] = brdEdge[0];
                isAllSimple = _edge[0].isSimpleEdge();
                for (int i = 1; i < len; i++) {
                    _edge[i] = brdEdge[len - i];
                    isAllSimple &= _edge[i].isSimpleEdge();
                }
            }
            butSimpleEdge.Enabled = !isAllSimple;
        }

        [Browsable(false)]
        private bool isAllSimpleEdge(Edge[] edge) {
            for (int i = 0; i < edge.Length; i++) {
                if (!edge[i].isSimpleEdge())
                    return false;
            }
            return true;
        }

        [Browsable(false)]
        private void setBoardEdgesFromCtrl() {
            _edge = edgeCtrl.getEdge();
            bool isSimple = isAllSimpleEdge(_edge);
            butSimpleEdge.Enabled = !isSimple;
            smpData.simple = isSimple;
            smpData.edgeSeg = 6;
            smpData.serNum = -1;
            Edge[] edge = new Edge[_edge.Length];
            edge[0] = _edge[0];
            int k = _edge.Length - 1;
            for (int i = 1; i < _edge.Length; i++) {
                edge[k] = _edge[i];
                k--;
            }
            board.setEdges(edge);
            board.updateHolesEdge(edgeCtrl.getRootEdge());
            board.updateFormMillingEdge();
        }

        /// <summary>
        /// Runs on every non-Cancel close. It first syncs edges and geometry into board, then
        /// stores colour, alignment, the by-view flag, border bits, the four deltas (left, right,
        /// front, back), the centre-line flag and the board bytes, in that order. Any exception
        /// while writing is swallowed.
        /// </summary>
        public virtual void writeData() {
            drarebex.sys.reg.setBoolean(drarebex.sys.reg.MEB_SUB_KEY, "drawBoardCenter", smpData.drawCenterLine);
            drarebex.sys.reg.setBoolean(drarebex.sys.reg.MEB_SUB_KEY,
                                   "BoardTextureAlong", geomCtrl.chkTextureByLen.Checked);

            // Same sync sequence as the accept handlers: edges from the control, corner-aware edge
            // rebuild, segment count, board-order edges, then data onto the board.
            _edge = edgeCtrl.getEdge();
            setEdgeData();
            smpData.setSegmentQty(segm);
            setBoardEdgesFromCtrl();
            board.setSmpBoardData(smpData);

            drarebex.util.SupportClass.File f = null;
            try {
                f = drarebex.util.SupportClass.File.Create(base_Renamed.getINITdir() + INIFILENAME);
                f.WriteInt(btnColor.ColorNumber);
                f.WriteInt(geomCtrl.getAlign());
                f.WriteBoolean(geomCtrl.getByView());
                f.WriteInt(geomCtrl.getBorderState());
                f.WriteDouble(geomCtrl.DeltaLeft);
                f.WriteDouble(geomCtrl.DeltaRight);
                f.WriteDouble(geomCtrl.DeltaFront);
                f.WriteDouble(geomCtrl.DeltaBack);
                f.WriteBoolean(smpData.drawCenterLine);

                // Holes, form milling and straight sawcut are detached only while serializing, so
                // the stored template has none of them; they are put back right after.
                BoardHole[] cH = board.m_holes;
                FormMilling cfm = board.formMilling;
                StraightSawcut cs = board.straightSawcut;
                board.m_holes = null;
                board.formMilling = null;
                board.straightSawcut = null;
                f.WriteBytes(board.writeData());
                board.m_holes = cH;
                board.formMilling = cfm;
                board.straightSawcut = cs;
                geomCtrl.nameBoad.saveDropDownData();
            }
            catch (Exception) {
            }
            finally {
                if (f != null) {
                    f.Close();
                }
            }
            // Favourites are written only when this form loaded the bank.
            if (_readBank)
                ReadWriteMaterial.writeFavouriteData(m_favList);
            // The auto-code parameters go back to the document only when the button is visible and
            // the document already holds that entry; otherwise edits made in the parameter dialog
            // are not stored there.
            if (this.butCodeParam.Visible && bCAD.chkObjectData(-2, drarebex.sys.StdGuids.AutoCodeParamGuid) == 1) {
                IDataStream f2ss = m_autoCodeParam.setParamToStream();
                bCAD.setObjectData(-2, drarebex.sys.StdGuids.AutoCodeParamGuid, fo.FurUtil.getBytes(f2ss));
            }
        }

        /// <summary>
        /// Fresh default geometry, all four corner types 0 (no corner edges), and four copies of
        /// the control's simple edge, so the simple-edge button starts disabled.
        /// </summary>
        private void setDefaultValue() {
            smpData = new SmpBoardData();
            geomCtrl.setBoardData(smpData);
            geomCtrl.setAlign(geomCtrl.getAlign(), geomCtrl.getByView(), true);
            edgeCtrl.setBoardSize(smpData.aSize, smpData.bSize, smpData.thickness);
            int[] cornerType = new int[4];
            edgeCtrl.setCornerType(cornerType);

            _edge = new Edge[4];

            Edge edg = edgeCtrl.getSimpleEdge().getEdge();
            for (int i = 0; i < 4; i++)
                _edge[i] = new Edge(edg);
            edgeCtrl.setEdge(_edge);
            butSimpleEdge.Enabled = false;
        }

        /// <summary>
        /// Loads the settings that writeData stored. A missing file gives defaults. The trailing
        /// bytes are a serialized board, loaded as a template with setEditBoard(board, true). If
        /// anything fails the board part, smpData is reset to defaults after the registry values
        /// are applied.
        /// </summary>
        public virtual void readData() {
            string name = base_Renamed.getExistsINITFile(INIFILENAME);
            if (!(System.IO.File.Exists(name) || System.IO.Directory.Exists(name))) {
                setDefaultValue();
                return;
            }
            drarebex.util.SupportClass.File f = null;
            bool readBoardOK = false;
            try {
                if (board == null)
                    board = new SmpBoard(_ctxt);
                f = drarebex.util.SupportClass.File.OpenRead(name);
                btnColor.ColorNumber = f.ReadInt();
                int align = f.ReadInt();
                bool byView = f.ReadBoolean();
                int boraderState = f.ReadInt();
                double deltaLeft = f.ReadDouble();
                double deltaRight = f.ReadDouble();
                double deltaFront = f.ReadDouble();
                double deltaBack = f.ReadDouble();
                bool drawCenterLine = f.ReadBoolean();

                // Everything after the fixed-size header up to the end of the file belongs to the
                // board.
                byte[] b = f.ReadBytes((int)(f.Length - f.Position));
                if (board.readData(b)) {
                    setEditBoard(board, true);
                    readBoardOK = true;
                    // Update align after smpData!
                    geomCtrl.setAlign(align, byView, true);
                    geomCtrl.setBorderState(boraderState);
                    // setDeltaValues takes its arguments as left, right, back, front, unlike the
                    // order in which the file stores them.
                    geomCtrl.setDeltaValues(deltaLeft, deltaRight, deltaBack, deltaFront);
                }
                geomCtrl.nameBoad.setDropDownData(base_Renamed.getUserDataDir() +
                    "BoardName.dat");
            }
            catch (Exception) {
            }
            finally {
                if (f != null) {
                    f.Close();
                    f = null;
                }
            }
            // The registry value is what ends up in smpData.drawCenterLine here, read even when
            // the file or board failed.
            smpData.drawCenterLine = drarebex.sys.reg.getBoolean(drarebex.sys.reg.MEB_SUB_KEY, "drawBoardCenter", true);
            geomCtrl.chkTextureByLen.Checked =
                    drarebex.sys.reg.getBoolean(drarebex.sys.reg.MEB_SUB_KEY, "BoardTextureAlong", true);

            if (!readBoardOK) {
                setDefaultValue();
                return;
            }
        }

        /// <summary>
        /// Replaces every edge with the simple edge, keeping the edge count, and marks the data as
        /// simple. Used when the board rejects its edges with error code 2.
        /// </summary>
        private void setAllEdgeSimple() {
            Edge[] mEdge = new Edge[_edge.Length];
            for (int i = 0; i < mEdge.Length; i++) {
                mEdge[i] = edgeCtrl.getSimpleEdge().getEdge();
            }
            edgeCtrl.setEdge(mEdge);
            _edge = edgeCtrl.getEdge();
            board.setEdges(_edge);
            smpData.simple = true;
            board.setSmpBoardData(smpData);
        }

        [Browsable(false)]
        private bool checkBoard() {
            if (((BoardObject)board).SizeA - smpData.cnLB.Hsize - smpData.cnRB.Hsize < -FurnitureObject.tolerance ||
                ((BoardObject)board).SizeA - smpData.cnLT.Hsize - smpData.cnRT.Hsize < -FurnitureObject.tolerance ||
                ((BoardObject)board).SizeB - smpData.cnLB.Vsize - smpData.cnLT.Vsize < -FurnitureObject.tolerance ||
                ((BoardObject)board).SizeB - smpData.cnRB.Vsize - smpData.cnRT.Vsize < -FurnitureObject.tolerance) {
                return false;
            }

            DialogResult res = DialogResult.Abort;
            bool validResult = board.valid();
            if (!validResult) {
                switch (board.ERR_CODE) {
                    case 2:
                        res = MessageBox.Show(this, msg, foStrings.IDS_ERROR,
                                              MessageBoxButtons.YesNo,
                                              MessageBoxIcon.Warning);
                        if (res == DialogResult.No)
                            return false;
                        setAllEdgeSimple();
                        break;
                    case 3:
                        res = MessageBox.Show(this, foStrings.IDS_ERR_HOLE, foStrings.IDS_ERROR,
                                              MessageBoxButtons.YesNo,
                                              MessageBoxIcon.Warning);
                        if (res == DialogResult.No)
                            return false;
                        board.m_holes = null;
                        board.formMilling = null;
                        board.straightSawcut = null;
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Starts from the view transform (by-view) or identity, then adds a rotation for align 1
        /// (-π/2 about the first axis) or align 2 (π/2 about the second). Any other align value
        /// leaves the start transform unchanged. The direct and inverse matrices are combined with
        /// swapped operand order.
        /// </summary>
        private Tform getTform(int align, bool byView) {
            Tform viewTform;
            if (byView) {
                viewTform = bCAD.getViewTform();
            } else {
                viewTform = new Tform();
            }

            Tform topTform = new Tform();
            double[] xyz = new double[3];

            switch (align) {
                case 1:
                    topTform.rotate(xyz, (-Math.PI) / 2, 0, 0);
                    Tform.matrMatrix(viewTform.dir, viewTform.dir, topTform.dir);
                    Tform.matrMatrix(viewTform.inv, topTform.inv, viewTform.inv);
                    break;
                case 2:
                    topTform.rotate(xyz, 0, (Math.PI) / 2, 0);
                    Tform.matrMatrix(viewTform.dir, viewTform.dir, topTform.dir);
                    Tform.matrMatrix(viewTform.inv, topTform.inv, viewTform.inv);
                    break;
            }
            return viewTform;
        }

        /// <summary>
        /// Only simle board now.
        /// </summary>
        private void setEdgeData() {
            // Snapshot of the previous geometry, taken before smpData is replaced from the
            // geometry control.
            SmpBoardData oldData = new SmpBoardData(smpData);

            // Old and new corners are held in the order RB, RT, LT, LB, so corner i sits between
            // side edge i and side edge i+1 in control order.
            Corner[] oldCorn = new Corner[4];
            oldCorn[0] = new Corner(oldData.cnRB);
            oldCorn[1] = new Corner(oldData.cnRT);
            oldCorn[2] = new Corner(oldData.cnLT);
            oldCorn[3] = new Corner(oldData.cnLB);

            smpData = new SmpBoardData(geomCtrl.getBoardData());
            if (board != null)
                board.setSmpBoardData(smpData);
            Corner[] newCorn = new Corner[4];
            newCorn[0] = new Corner(smpData.cnRB);
            newCorn[1] = new Corner(smpData.cnRT);
            newCorn[2] = new Corner(smpData.cnLT);
            newCorn[3] = new Corner(smpData.cnLB);

            // Rotated to LB, RB, RT, LT for the edge control: ct[0] comes from newCorn[3], and
            // ct[i+1] from newCorn[i].
            int[] ct = new int[4];
            ct[0] = newCorn[3].ObjState;
            for (int i = 0; i < ct.Length - 1; i++) {
                ct[i + 1] = newCorn[i].ObjState;
            }
            edgeCtrl.setBoardSize(smpData.aSize, smpData.bSize, smpData.thickness);
            edgeCtrl.setCornerType(ct);

            // Rebuilds the edges only when an earlier edge array exists. Otherwise the control
            // keeps its edges and only size and corner types are updated.
            if ((_edge != null) && (_edge.Length > 3)) { // "Old" _edge is exists
                // Define a new length of array of edges
                int len = 4;
                for (int i = 0; i < ct.Length; i++)
                    if (ct[i] != 0)
                        len++;
                Edge edg = edgeCtrl.getSimpleEdge().getEdge();
                Edge[] nEdge = new Edge[len];
                int p = 0, k = 0;
                // Walks the corners in order. p is the write position in nEdge and k is the read
                // position in the old _edge. Each step copies the side edge, then keeps, inserts,
                // drops or replaces the corner edge depending on how the corner type changed.
                for (int i = 0; i < 4; i++) {
                    nEdge[p++] = new Edge(_edge[k++]);
                    // Current corner == old corner --> simply copy an edge
                    if (newCorn[i].equals(oldCorn[i]) || (newCorn[i].ObjState == oldCorn[i].ObjState)) {
                        if (newCorn[i].ObjState != 0) {
                            nEdge[p++] = new Edge(_edge[k++]);
                        }
                        continue; // Next corner
                    }
                    // Now we scan possible events
                    // Cut new rounded corner?
                    if ((newCorn[i].ObjState != 0) && (oldCorn[i].ObjState == 0)) {
                        nEdge[p++] = new Edge(edg);
                        continue; // Next corner
                    }
                    // Cut new simple corner?
                    if ((oldCorn[i].ObjState != 0) && (newCorn[i].ObjState == 0)) {
                        k++; // scip an old edge
                        continue; // Next corner
                    }
                    // Changed type of corner?
                    nEdge[p++] = new Edge(edg);
                    k++; // scip an old edge
                    // Next corner
                }

                // Make all simple corner have similar color 
                // if the are based (derived) from its neighbors
                p = 0; // Corner 0 1 2 3 and edge 0   
                int id03 = 0, id12 = 0, // 1 2 
                    id23 = 0, id30 = 0, // 0 3
                    idb0 = 0, id0t = 0, // the current indeces of 
                    id1r = 0, id2l = 0; // edges around the corners
                idb0 = p++;
                if ((ct[0] = newCorn[0].ObjState) != 0)
                    id03 = p++;
                id0t = p++;
                if ((ct[1] = newCorn[1].ObjState) != 0)
                    id12 = p++;
                id1r = p++;
                if ((ct[2] = newCorn[2].ObjState) != 0)
                    id23 = p++;
                id2l = p++;
                if ((ct[3] = newCorn[3].ObjState) != 0)
                    id30 = p++;

                // First corner is simple 
                if (ct[0] == 1 && nEdge[id03].isSimpleEdge()) {
                    nEdge[idb0] = new Edge(nEdge[id03]);
                    nEdge[id0t] = new Edge(nEdge[id03]);
                    if (ct[1] == 1) {
                        nEdge[id12] = new Edge(nEdge[id03]);
                        nEdge[id1r] = new Edge(nEdge[id03]);
                        if (ct[2] == 1) {
                            nEdge[id23] = new Edge(nEdge[id03]);
                            nEdge[id2l] = new Edge(nEdge[id03]);
                            if (ct[3] == 1)
                                nEdge[id30] = new Edge(nEdge[id03]);
                        }
                    }
                    if (ct[3] == 1) {
                        nEdge[id30] = new Edge(nEdge[id03]);
                        nEdge[id2l] = new Edge(nEdge[id03]);
                        if (ct[2] == 1) {
                            nEdge[id23] = new Edge(nEdge[id03]);
                            nEdge[id1r] = new Edge(nEdge[id03]);
                            if (ct[1] == 1)
                                nEdge[id12] = new Edge(nEdge[id03]);
                        }
                    }
                }


                // Second corner is simple
                if (ct[1] == 1 && nEdge[id12].isSimpleEdge()) {
                    nEdge[id1r] = new Edge(nEdge[id12]);
                    nEdge[id0t] = new Edge(nEdge[id12]);
                    if (ct[2] == 1) {
                        nEdge[id23] = new Edge(nEdge[id12]);
                        nEdge[id2l] = new Edge(nEdge[id12]);
                        if (ct[3] == 1) {
                            nEdge[id30] = new Edge(nEdge[id12]);
                            nEdge[idb0] = new Edge(nEdge[id12]);
                            if (ct[0] == 1)
                                nEdge[id03] = new Edge(nEdge[id12]);
                        }
                    }
                    if (ct[0] == 1) {
                        nEdge[id03] = new Edge(nEdge[id12]);
                        nEdge[idb0] = new Edge(nEdge[id12]);
                        if (ct[3] == 1) {
                            nEdge[id30] = new Edge(nEdge[id12]);
                            nEdge[id2l] = new Edge(nEdge[id12]);
                            if (ct[2] == 1)
                                nEdge[id23] = new Edge(nEdge[id12]);
                        }
                    }
                }

                // Third corner is simple
                if (ct[2] == 1 && nEdge[id23].isSimpleEdge()) {
                    nEdge[id1r] = new Edge(nEdge[id23]);
                    nEdge[id2l] = new Edge(nEdge[id23]);
                    if (ct[3] == 1) {
                        nEdge[id30] = new Edge(nEdge[id23]);
                        nEdge[idb0] = new Edge(nEdge[id23]);
                        if (ct[0] == 1) {
                            nEdge[id03] = new Edge(nEdge[id23]);
                            nEdge[id0t] = new Edge(nEdge[id23]);
                            if (ct[1] == 1)
                                nEdge[id12] = new Edge(nEdge[id23]);
                        }
                    }
                    if (ct[1] == 1) {
                        nEdge[id12] = new Edge(nEdge[id23]);
                        nEdge[id0t] = new Edge(nEdge[id23]);
                        if (ct[0] == 1) {
                            nEdge[id03] = new Edge(nEdge[id23]);
                            nEdge[idb0] = new Edge(nEdge[id23]);
                            if (ct[3] == 1)
                                nEdge[id30] = new Edge(nEdge[id23]);
                        }
                    }
                }

                // Fourth corner is simple
                if (ct[3] == 1 && nEdge[id30].isSimpleEdge()) {
                    nEdge[id2l] = new Edge(nEdge[id30]);
                    nEdge[idb0] = new Edge(nEdge[id30]);
                    if (ct[0] == 1) {
                        nEdge[id03] = new Edge(nEdge[id30]);
                        nEdge[id0t] = new Edge(nEdge[id30]);
                        if (ct[1] == 1) {
                            nEdge[id12] = new Edge(nEdge[id30]);
                            nEdge[id1r] = new Edge(nEdge[id30]);
                            if (ct[2] == 1)
                                nEdge[id23] = new Edge(nEdge[id30]);
                        }
                    }
                    if (ct[2] == 1) {
                        nEdge[id23] = new Edge(nEdge[id30]);
                        nEdge[id1r] = new Edge(nEdge[id30]);
                        if (ct[1] == 1) {
                            nEdge[id12] = new Edge(nEdge[id30]);
                            nEdge[id0t] = new Edge(nEdge[id30]);
                            if (ct[0] == 1)
                                nEdge[id03] = new Edge(nEdge[id30]);
                        }
                    }
                }
                edgeCtrl.setEdge(nEdge);
            }
        }

        /// <summary>
        /// Removes only the first occurrence of the ID; a missing ID is ignored.
        /// </summary>
        private void removeID(List<int> from, int id) {
            int i = from.IndexOf(id);
            if (i >= 0) {
                from.RemoveAt(i);
            }
        }

        // insert info
        // bool returns
        // true - возможна дальнейшая вставка доски 
        // false - возникли ошибки при определении столешниц для вставки
        [Browsable(false)]
        public bool insertBoardByBoards() {
            // Works only on the border path: it needs brdInsertData from btnInsert_click and
            // returns false when neither the left nor the right bit is set. It sizes the board
            // from the neighbours, validates it, creates a hidden temporary board, and prepares
            // edtInsert with two base points and a forward offset.
            int borderData = geomCtrl.getBorderState();
            if (((borderData & 1) > 0) || ((borderData & 2) > 0)) {
                int ret = createSmartInsertData(brdInsertData, borderData);
                if (ret != 0) {
                    // A missing selection ends the insertion without a trace message; any other
                    // error is traced.
                    if (!InsBoard.InsBoardMsg.CURRENT_ERROR_MSG.Equals(foStrings.NO_BOARD_SELECTED)) {
                        bCAD.traceMessage(InsBoard.InsBoardMsg.CURRENT_ERROR_MSG);
                    }
                    return false;
                }

                // Set board
                smpData.aSize = brdInsertData.getSizeA();
                smpData.bSize = brdInsertData.getSizeB();
                board.setSizeA(smpData.aSize);
                board.setSizeB(smpData.bSize);
                // Texture angle is recomputed because both sizes may have changed to fit between
                // the boards.
                board.TextureAngle = geomCtrl.getTextureAngle(smpData.aSize, smpData.bSize);
                if (!checkBoard()) {
                    bCAD.traceMessage(foStrings.IDS_CORNER_ERROR);
                    return false;
                }
                string mmErrorString = BoardUtil.getMaterialGabaritErrorString(board);
                if (!string.IsNullOrEmpty(mmErrorString)) {
                    bCAD.traceMessage(mmErrorString);
                    return false;
                }
                Tform tf = brdInsertData.getInsertTform();
                bCAD.setTform(tf);

                // Create the base point by calculated insert data
                double[] IVert = brdInsertData.getInsertPoint();
                int[] objID = new int[1];
                // The board is built at the computed insert point with the insert transform
                // active, then hidden and placed in the temporary buffer for the insertion editor.
                objID[0] = board.createBoard(IVert);
                bCAD.objectVisibility(objID, false);
                bCAD.toTempBuf(objID);

                // Get the base Point
                double[][] createData = getBaseVert(IVert, tf, smpData);
                IVert[0] = createData[0][0];
                IVert[1] = createData[0][1];
                IVert[2] = createData[0][2];
                edtInsert = new EditorInsertBoard(_ctxt);

                PointsSetLCS pointset = new PointsSetLCS(new drarebex.geom.g3D.Point(IVert));
                PointsSetLCS point2 = new PointsSetLCS(new drarebex.geom.g3D.Point(createData[4][0], createData[4][1], createData[4][2]));
                pointset.LocalCS = new CoordinateSystem(tf, false);
                point2.LocalCS = pointset.LocalCS;
                pointset.ApplyTformToPoints(tf, false);
                point2.ApplyTformToPoints(tf, false);
                edtInsert.BasePointsLayersList.LoadData(pointset, false);
                edtInsert.BasePointsLayersList.LoadData(point2, false);
                edtInsert.KeepSet = false;
                edtInsert.SetsListCycled = false;
                edtInsert.ObjsID = objID;
                edtInsert.Copy = true;
                // All boundaries are zero except Front, which receives the move length from the
                // insert data.
                edtInsert.Boundaries = new BoxBoundary();
                edtInsert.Boundaries.Back = edtInsert.Boundaries.Front = 0;
                edtInsert.Boundaries.Top = edtInsert.Boundaries.Bottom = 0;
                edtInsert.Boundaries.Left = edtInsert.Boundaries.Right = 0;
                edtInsert.Boundaries.Front += brdInsertData.getMoveLen();
                edtInsert.BoardThikness = smpData.thickness;

                edtInsert.ByUCS = true;
                edtInsert.CoordinateSystemUser = new CoordinateSystem(tf, true);
                edtInsert.SetsDirectionFace = board.botNorm;
                return true;
            }
            return false;
        }


        /// <summary>
        /// The border bits map to sides: 1 left, 2 right, 4 top with DeltaBack, 8 bottom with
        /// DeltaFront. The parameter shadows the board field, while smpData is still the form's
        /// field. Returns -1 when the insert data rejects the placement, otherwise 0. A size is
        /// taken from smpData when it is not fixed by both top and bottom borders, or when no
        /// maximum was found (NaN). A and B swap when the sides are changed.
        /// </summary>
        private int createSmartInsertData(Board board, int borderData) {
            board.setLeftBorder(((borderData & 1) > 0), this.geomCtrl.DeltaLeft);
            board.setRightBorder(((borderData & 2) > 0), this.geomCtrl.DeltaRight);
            board.setTopBorder(((borderData & 4) > 0), this.geomCtrl.DeltaBack);
            board.setBottomBorder(((borderData & 8) > 0), this.geomCtrl.DeltaFront);

            // Align 0 uses insert type 2; every other align uses 1.
            board.setInsertType((this.geomCtrl.getAlign() == 0) ? 2 : 1);

            if (board.canInsertBoard() != 0) {
                return -1;
            }

            if (board.getChangeSides()) {
                if (((borderData & 4) == 0) || ((borderData & 8) == 0)) {
                    board.setSizeA(smpData.bSize);
                }
                if (Double.IsNaN(board.getMaxSizeB())) {
                    board.setSizeB(smpData.aSize);
                }
            } else {
                if (((borderData & 4) == 0) || ((borderData & 8) == 0)) {
                    board.setSizeB(smpData.bSize);
                }
                if (Double.IsNaN(board.getMaxSizeA())) {
                    board.setSizeA(smpData.aSize);
                }
            }

            return 0;
        }

        /// <summary>
        /// Builds the eight box corners from bP and the sizes in smpData: indices 0–3 are the
        /// bottom face, 4–7 the same corners raised by thickness. Each corner is then passed
        /// through tf. Example: bP (0,0,0), A 600, B 400, thickness 18 gives vertex 2 = (600,400,0)
        /// and vertex 4 = (0,0,18) before the transform.
        /// </summary>
        private double[][] getBaseVert(double[] bP, Tform tf, SmpBoardData data) {
            double[][] xyz = new double[][] {
                                new double[] { bP[0],            bP[1],            bP[2]},
                                new double[] { bP[0] + smpData.aSize, bP[1],            bP[2]},
                                new double[] { bP[0] + smpData.aSize, bP[1] + smpData.bSize, bP[2]},
                                new double[] { bP[0],            bP[1] + smpData.bSize, bP[2]},
                                new double[] { bP[0],            bP[1],            bP[2] + smpData.thickness},
                                new double[] { bP[0] + smpData.aSize, bP[1],            bP[2] + smpData.thickness},
                                new double[] { bP[0] + smpData.aSize, bP[1] + smpData.bSize, bP[2] + smpData.thickness},
                                new double[] { bP[0],            bP[1] + smpData.bSize, bP[2] + smpData.thickness}};
            double[][] result = xyz;
            double[] tmp = new double[3];
            for (int i = 0; i < result.Length; i++) {
                Vectmatr.vectCopy(tmp, result[i]);
                tf.tform_Vector(tmp, tmp, true);
                Vectmatr.vectCopy(result[i], tmp);
            }
            return result;
        }

        /// <summary>
        /// The panel layer is created and made current only once per form instance.
        /// </summary>
        private void createLayer() {
            if (firstInsert) {
                firstInsert = false;
                bCAD.createLayer(foStrings.IDS_3D_PAN);
                bCAD.setLayer(foStrings.IDS_3D_PAN, true, true);
            }
        }

        [Browsable(false)]
        public virtual int canLeaveFromUserCtrl() {
            Control c = geomCtrl.ActiveControl;
            if (c is TextBox) {
                if (!geomCtrl.editLeave((TextBox)c)) {
                    geomCtrl.Focus();
                    return 0;
                }
                return 1;
            }
            if (!geomCtrl.isMaterialOK() || !geomCtrl.isThicknessOK()) {
                DialogResult res = MessageBox.Show(this, foStrings.ID_WRONG_MAT,
                                                   foStrings.IDS_ERROR,
                                                   MessageBoxButtons.OKCancel,
                                                   MessageBoxIcon.Warning);
                if (res == DialogResult.OK) {
                    geomCtrl.Focus();
                    return 0;
                } else {
                    _ctxt.StopTool();
                    GC.Collect();
                    return -1;
                }
            }
            return 1;
        }

        //------------------------------------
        // Event handlers --
        //------------------------------------
        [Browsable(false)]
        private void tabCtrl_selectedIndexChanged(Object source, EventArgs e) {
            // Index 1 is the edge tab; it needs the current face and back materials to show edge
            // rows correctly.
            if (tabCtrl.SelectedIndex == 1) {
                edgeCtrl.setFaceBackMaterial(smpData.materialFace,
                                             smpData.materialBack);
                edgeCtrl.refreshListViewRow();
            }
        }

        /// <summary>
        /// Applies the form to the edited board using the sizes held in the geometry control,
        /// without pulling edges from the edge control. Extra board IDs are updated by reusing the
        /// same board object with each ID and its base points, so board ends up pointing at the
        /// last of them.
        /// </summary>
        public bool PutBoard() {
            board.setSizeA(geomCtrl.dataAsize);
            board.setSizeB(geomCtrl.dataBsize);


            string errMessage = BoardUtil.getMaterialGabaritErrorString(board);
            if (!string.IsNullOrEmpty(errMessage)) {
                if (MessageBox.Show(this, errMessage, foStrings.IDS_ERROR,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.No) {
                    return false;
                }
            }
            if (!checkBoard()) {
                bCAD.traceMessage(foStrings.IDS_CORNER_ERROR);
                return false;
            }
            board.ObjectColor = btnColor.ColorNumber;
            board.updateBoard();
            bCAD.fixState(0);
            m_changeBoard = true;
            InsertState = 0;
            // Setting OK before Close makes OnFormClosing write the settings.
            this.DialogResult = DialogResult.OK;
            if ((m_boardID != null) && (m_boardID.Count != 0)) {
                removeID(m_boardID, board.ObjID);
                for (int i = 0; i < m_boardID.Count; i++) {
                    board.ObjID = m_boardID[i];
                    board.basePoints = bCAD.getObjectVertices(m_boardID[i], StdGuids.BoardBasepointsGuid);
                    board.ObjectColor = btnColor.ColorNumber;
                    board.updateBoard();
                    bCAD.fixState(0);
                }
            }
            Close();
            return true;
        }

        [Browsable(false)]
        private void btnInsert_click(Object source, EventArgs e) {
            // Edits are synced into board before any branch. In edit mode the board and any extra
            // IDs are updated and the form closes. The border insert path only records InsertState
            // and closes. The free insert path builds a hidden board at the origin and prepares
            // edtInsert.
            if (canLeaveFromUserCtrl() != 1) {
                return;
            }

            _edge = edgeCtrl.getEdge();
            setEdgeData();
            smpData.setSegmentQty(segm);
            setBoardEdgesFromCtrl();
            board.setSmpBoardData(smpData);
            string materialMessage = BoardUtil.getMaterialErrorString(board);
            if (!string.IsNullOrEmpty(materialMessage)) {
                MessageBox.Show(this, materialMessage, foStrings.IDS_ERROR,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (isEdit) {
                string erroMessage = BoardUtil.getMaterialGabaritErrorString(board);
                if (!string.IsNullOrEmpty(erroMessage)) {
                    if (MessageBox.Show(this, erroMessage, foStrings.IDS_ERROR,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.No) {
                        return;
                    }
                }
                if (!checkBoard()) {
                    bCAD.traceMessage(foStrings.IDS_CORNER_ERROR);
                    return;
                }
                board.ObjectColor = btnColor.ColorNumber;
                board.updateBoard();
                bCAD.fixState(0);
                m_changeBoard = true;
                InsertState = 0;
                this.DialogResult = DialogResult.OK;
                if ((m_boardID != null) && (m_boardID.Count > 0)) {
                    removeID(m_boardID, board.ObjID);
                    for (int i = 0; i < m_boardID.Count; i++) {
                        board.ObjID = m_boardID[i];
                        board.basePoints = bCAD.getObjectVertices(m_boardID[i], StdGuids.BoardBasepointsGuid);
                        board.ObjectColor = btnColor.ColorNumber;
                        board.updateBoard();
                        bCAD.fixState(0);
                    }
                }
                Close();
                return;
            } else // Insert new board
              {
                board.ObjectColor = btnColor.ColorNumber;
                createLayer();
                int borderData = geomCtrl.getBorderState();
                // Insertion between boards is finished later by insertBoardByBoards, after the
                // dialog has closed.
                if (((borderData & 1) > 0) || ((borderData & 2) > 0)) {
                    brdInsertData = new Board(_ctxt);
                    if (geomCtrl.getByView()) {
                        brdInsertData.bCAD_Tform = bCAD.getViewTform();
                    } else {
                        brdInsertData.bCAD_Tform = new Tform();
                    }

                    if (((borderData & 1) > 0) && ((borderData & 2) > 0)) {
                        InsertState = 3;
                    } else {
                        InsertState = 2;
                    }
                    this.DialogResult = DialogResult.OK;
                    Close();
                } else {
                    //New board
                    string erroMessage = BoardUtil.getMaterialGabaritErrorString(board);
                    if (!string.IsNullOrEmpty(erroMessage)) {
                        if (MessageBox.Show(erroMessage, this.Text, MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Warning) == DialogResult.No) {
                            // Declining the size warning resets the board's object ID to -1 and
                            // keeps the form open.
                            board.ObjID = -1;
                            return;
                        }
                    }
                    if (!checkBoard()) {
                        bCAD.traceMessage(foStrings.IDS_CORNER_ERROR);
                        return;
                    }

                    Tform actTform = getTform(geomCtrl.getAlign(),
                                              geomCtrl.getByView());

                    // The board is created at the origin under an identity transform; the
                    // alignment transform is applied through the editor's user coordinate system
                    // instead.
                    bCAD.setTformIdentity();
                    double[] xyz = new double[3];
                    int[] objID = new int[1];
                    objID[0] = board.createBoard(xyz);
                    bCAD.toTempBuf(objID);
                    bCAD.objectVisibility(objID, false);
                    double[][] createData =
                        getBaseVert(xyz, new Tform(), smpData);
                    xyz[0] = createData[0][0];
                    xyz[1] = createData[0][1];
                    xyz[2] = createData[0][2];
                    edtInsert = new EditorInsertBoard(_ctxt);
                    edtInsert.BasePointsLayersList.LoadData(createData, 4, new CoordinateSystem());
                    edtInsert.KeepSet = false;
                    edtInsert.SetsListCycled = false;

                    edtInsert.ObjsID = objID;
                    edtInsert.Copy = true;

                    edtInsert.CoordinateSystemUser = new TformExt(actTform, true);
                    edtInsert.SetsDirectionFace = board.botNorm;

                    InsertState = 1;
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
            // Reached only by the two insert paths, after Close; the edit path returned earlier.
            geomCtrl.nameBoad.addString();
        }

        [Browsable(false)]
        private void btnConvertToFigBoard_click(Object source, EventArgs e) {
            if (canLeaveFromUserCtrl() != 1) {
                return;
            }
            _edge = edgeCtrl.getEdge();
            setEdgeData();
            smpData.setSegmentQty(segm);
            setBoardEdgesFromCtrl();
            board.setSmpBoardData(smpData);
            string materialMessage = BoardUtil.getMaterialErrorString(board);
            if (materialMessage != null) {
                bCAD.traceMessage(materialMessage);
                return;
            }
            if (isEdit) //Make Figure board
              {
                if (MessageBox.Show(this, foStrings.ID_W_NONREVERSIBLE_DATA_LOSS,
                    foStrings.ID_CAP_CONVERT_SMPBOARD_TO_FIG, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.No) {
                    return;
                }
                string erroMessage = BoardUtil.getMaterialGabaritErrorString(board);
                if (!string.IsNullOrEmpty(erroMessage)) {
                    if (MessageBox.Show(this, erroMessage, foStrings.IDS_ERROR,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.No) {
                        return;
                    }
                }
                if (!checkBoard()) {
                    bCAD.traceMessage(foStrings.IDS_CORNER_ERROR);
                    return;
                }

                bCAD.fixState(-1);
                FigBoard figBoard = board.ConvertToFigBoard();
                figBoard.setContour(figBoard.getContour());
                figBoard.ObjectColor = btnColor.ColorNumber;
                // Base points are read before the original object is deleted on the next line.
                figBoard.basePoints = bCAD.getObjectVertices(board.ObjID, StdGuids.BoardBasepointsGuid);
                figBoard.updateBoard(true);
                bCAD.deleteObject(board.ObjID);

                // Complete editing from board
                bCAD.fixState(0);
                m_changeBoard = true;
                if ((m_boardID != null) && (m_boardID.Count != 0)) {
                    removeID(m_boardID, board.ObjID);
                    for (int i = 0; i < m_boardID.Count; i++) {
                        figBoard.basePoints = bCAD.getObjectVertices(m_boardID[i], StdGuids.BoardBasepointsGuid);
                        bCAD.deleteObject(m_boardID[i]);
                        figBoard.ObjID = m_boardID[i];
                        figBoard.updateBoard(true);
                        bCAD.fixState(0);
                    }
                    this.DialogResult = DialogResult.OK;
                } else {
                    this.DialogResult = DialogResult.OK;
                    geomCtrl.nameBoad.addString();
                }
            }
        }

        private void btnCancel_click(Object source, EventArgs e) {
            // A Cancel result makes OnFormClosing skip writeData.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void butSimpleEdge_click(Object source, EventArgs e) {
            // Replaces every edge's geometry with the simple edge but keeps each edge's own
            // material and material type, then disables the button because all edges are now
            // simple.
            _edge = edgeCtrl.getEdge();

            smpData = new SmpBoardData(geomCtrl.getBoardData());

            Edge edg = edgeCtrl.getSimpleEdge().getEdge();
            for (int i = 0; i < _edge.Length; i++) {
                edg.material = _edge[i].material;
                edg.material_type = _edge[i].material_type;
                _edge[i] = new Edge(edg);
                _edge[i].material = edg.material;
                _edge[i].material_type = edg.material_type;
            }
            edgeCtrl.setEdge(_edge);
            butSimpleEdge.Enabled = false;
        }

        /// <summary>
        /// Every non-Cancel result persists the current settings and template, including the insert
        /// and size-pick closes.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e) {
            if (DialogResult != DialogResult.Cancel) {
                writeData();
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Syncs the form into board and writes it to a user-chosen .sbr file. Unlike writeData,
        /// holes, milling and sawcut are not detached, so they are saved too. Write errors are
        /// shown to the user.
        /// </summary>
        private void butSave_click(Object source, EventArgs e) {
            _edge = edgeCtrl.getEdge();

            setEdgeData();
            smpData.setSegmentQty(segm);
            _edge = edgeCtrl.getEdge();
            setBoardEdgesFromCtrl();
            board.ObjectColor = btnColor.ColorNumber;
            board.setSmpBoardData(smpData);

            if (!checkBoard()) {
                bCAD.traceMessage(foStrings.IDS_CORNER_ERROR);
                return;
            }

            System.Windows.Forms.SaveFileDialog fileDlg = new
            System.Windows.Forms.SaveFileDialog();
            fileDlg.FileName = smpData.name;
            fileDlg.Filter = foStrings.ID_SMP_BRD + " (*.sbr)|*.sbr";
            fileDlg.AddExtension = true;
            fileDlg.InitialDirectory = base_Renamed.getUserDataDir() + "Save\\";

            CommonDialogMTA dlg = new CommonDialogMTA();
            dlg.Parent = this;
            if (dlg.ShowDialog(fileDlg) == DialogResult.OK) {

                drarebex.util.SupportClass.File f = null;
                try {
                    f = drarebex.util.SupportClass.File.Create(fileDlg.FileName);
                    fileDlg.FileName = String.Empty;
                    f.WriteBytes(board.writeData());
                }
                catch (Exception ex) {
                    MessageBox.Show(this,
                                    ex.Message,
                                    foStrings.IDS_ERROR,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                finally {
                    if (f != null) {
                        f.Close();
                    }
                }
            }
        }

        [Browsable(false)]
        private void butRead_click(Object source, EventArgs e) {
            CommonDialogMTA dlg = new CommonDialogMTA();
            dlg.Parent = this;
            System.Windows.Forms.OpenFileDialog fileDlg = new System.Windows.Forms.OpenFileDialog();
            fileDlg.Filter = foStrings.ID_SMP_BRD + " (*.sbr)|*.sbr";
            fileDlg.AddExtension = true;
            fileDlg.InitialDirectory = base_Renamed.getUserDataDir() + "Save\\";
            if (dlg.ShowDialog(fileDlg) == DialogResult.OK) {
                drarebex.util.SupportClass.File f = null;
                try {
                    f = drarebex.util.SupportClass.File.OpenRead(fileDlg.FileName);
                    fileDlg.FileName = "";
                    byte[] buf = f.ReadBytes((int)f.Length);
                    bool isRead = board.readData(buf);
                    if (isRead) {
                        setEditBoard(board, true);
                    } else {
                        MessageBox.Show(this,
                                        foStrings.IDS_ERROR1,
                                        foStrings.IDS_ERROR,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
                catch (Exception) {
                    MessageBox.Show(this,
                                    foStrings.IDS_ERROR1,
                                    foStrings.IDS_ERROR,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                finally {
                    if (f != null) {
                        f.Close();
                    }
                }
            }
        }

        private void geomCtrl_boardSizeClick(Object source, EventArgs e) {
            // Closes with OK and InsertState 4, so settings are saved and the caller can handle
            // the size pick.
            this.DialogResult = DialogResult.OK;
            InsertState = 4;
            Close();
        }

        public void setBoardSize(double A, double B) {
            geomCtrl.setBoardSize(A, B);
        }

        public Tform getSizeEditorTform() {
            // In edit mode the board's own absolute transform, otherwise the transform a new board
            // would get from the current alignment.
            if (isEdit) {
                return board.getAbsTform();
            } else {
                return getTform(geomCtrl.getAlign(), geomCtrl.getByView());
            }
        }

        /// <summary>
        /// Keeps _edge and the simple-edge button in step with every edge change in the control.
        /// </summary>
        private void edgeCtrl_EdgeGeomChange(Object source, EventArgs e) {
            Edge[] m_edge = edgeCtrl.getEdge();
            butSimpleEdge.Enabled = !isAllSimpleEdge(m_edge);
            _edge = m_edge;
        }

        private void butCodeParam_click(Object source, EventArgs e) {
            // The dialog edits m_autoCodeParam in place; writeData stores the result in the
            // document when the entry exists there.
            ConstCodePartForm dlg = new ConstCodePartForm();
            dlg.setPrefixFileName(base_Renamed.getUserDataDir() + "AutoNumPref.dat");
            dlg.setAutoCodeParam(m_autoCodeParam);
            fo.util.Utils.setModalFormLocation(dlg, this);
            dlg.ShowDialog(this);
        }

        public fo.Edges.EditGrooveForm EditContForm {
            get {
                return edgeCtrl.EditContForm;
            }
        }

        /// <summary>
        /// Builds and wires the controls. Enter triggers btnInsert_click through AcceptButton and
        /// Escape triggers the Cancel button.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmpBoard_form));
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabItem1 = new System.Windows.Forms.TabPage();
            this.geomCtrl = new SmpBoardGeomCtrl();
            this.tabItem2 = new System.Windows.Forms.TabPage();
            this.edgeCtrl = new SmpBoardEdgeCtrl();
            this.butSimpleEdge = new System.Windows.Forms.Button();
            this.butCodeParam = new System.Windows.Forms.Button();
            this.butSave = new System.Windows.Forms.Button();
            this.butRead = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnConvertToFigBoard = new System.Windows.Forms.Button();
            this.btnColor = new bCAD_Controls.ColorNumberButton();
            this.tabCtrl.SuspendLayout();
            this.tabItem1.SuspendLayout();
            this.tabItem2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnInsert
            // 
            this.btnInsert.AccessibleDescription = null;
            this.btnInsert.AccessibleName = null;
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.BackgroundImage = null;
            this.btnInsert.Font = null;
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.TabStop = false;
            this.toolTip1.SetToolTip(this.btnInsert, resources.GetString("btnInsert.ToolTip"));
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabStop = false;
            this.toolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_click);
            // 
            // tabCtrl
            // 
            this.tabCtrl.AccessibleDescription = null;
            this.tabCtrl.AccessibleName = null;
            resources.ApplyResources(this.tabCtrl, "tabCtrl");
            this.tabCtrl.BackgroundImage = null;
            this.tabCtrl.Controls.Add(this.tabItem1);
            this.tabCtrl.Controls.Add(this.tabItem2);
            this.tabCtrl.Font = null;
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.toolTip1.SetToolTip(this.tabCtrl, resources.GetString("tabCtrl.ToolTip"));
            this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
            // 
            // tabItem1
            // 
            this.tabItem1.AccessibleDescription = null;
            this.tabItem1.AccessibleName = null;
            resources.ApplyResources(this.tabItem1, "tabItem1");
            this.tabItem1.BackgroundImage = null;
            this.tabItem1.Controls.Add(this.geomCtrl);
            this.tabItem1.Font = null;
            this.tabItem1.Name = "tabItem1";
            this.toolTip1.SetToolTip(this.tabItem1, resources.GetString("tabItem1.ToolTip"));
            this.tabItem1.UseVisualStyleBackColor = true;
            // 
            // geomCtrl
            // 
            this.geomCtrl.AccessibleDescription = null;
            this.geomCtrl.AccessibleName = null;
            resources.ApplyResources(this.geomCtrl, "geomCtrl");
            this.geomCtrl.BackgroundImage = null;
            this.geomCtrl.DeltaBack = 0D;
            this.geomCtrl.DeltaFront = 0D;
            this.geomCtrl.DeltaLeft = 0D;
            this.geomCtrl.DeltaRight = 0D;
            this.geomCtrl.Name = "geomCtrl";
            this.toolTip1.SetToolTip(this.geomCtrl, resources.GetString("geomCtrl.ToolTip"));
            this.geomCtrl.Leave += new System.EventHandler(this.geomCtrl_Leave);
            this.geomCtrl.BoardSizeClick += new System.EventHandler(this.geomCtrl_boardSizeClick);
            // 
            // tabItem2
            // 
            this.tabItem2.AccessibleDescription = null;
            this.tabItem2.AccessibleName = null;
            resources.ApplyResources(this.tabItem2, "tabItem2");
            this.tabItem2.BackgroundImage = null;
            this.tabItem2.Controls.Add(this.edgeCtrl);
            this.tabItem2.Font = null;
            this.tabItem2.Name = "tabItem2";
            this.toolTip1.SetToolTip(this.tabItem2, resources.GetString("tabItem2.ToolTip"));
            this.tabItem2.UseVisualStyleBackColor = true;
            // 
            // edgeCtrl
            // 
            this.edgeCtrl.AccessibleDescription = null;
            this.edgeCtrl.AccessibleName = null;
            resources.ApplyResources(this.edgeCtrl, "edgeCtrl");
            this.edgeCtrl.BackgroundImage = null;
            this.edgeCtrl.Name = "edgeCtrl";
            this.toolTip1.SetToolTip(this.edgeCtrl, resources.GetString("edgeCtrl.ToolTip"));
            this.edgeCtrl.Leave += new System.EventHandler(this.edgeCtrl_Leave);
            this.edgeCtrl.EdgeGeomChangeEvent += new System.EventHandler(this.edgeCtrl_EdgeGeomChange);
            // 
            // butSimpleEdge
            // 
            this.butSimpleEdge.AccessibleDescription = null;
            this.butSimpleEdge.AccessibleName = null;
            resources.ApplyResources(this.butSimpleEdge, "butSimpleEdge");
            this.butSimpleEdge.BackgroundImage = null;
            this.butSimpleEdge.Font = null;
            this.butSimpleEdge.Name = "butSimpleEdge";
            this.toolTip1.SetToolTip(this.butSimpleEdge, resources.GetString("butSimpleEdge.ToolTip"));
            this.butSimpleEdge.Click += new System.EventHandler(this.butSimpleEdge_click);
            // 
            // butCodeParam
            // 
            this.butCodeParam.AccessibleDescription = null;
            this.butCodeParam.AccessibleName = null;
            resources.ApplyResources(this.butCodeParam, "butCodeParam");
            this.butCodeParam.BackgroundImage = null;
            this.butCodeParam.Font = null;
            this.butCodeParam.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.AutoCodeParam1;
            this.butCodeParam.Name = "butCodeParam";
            this.butCodeParam.TabStop = false;
            this.toolTip1.SetToolTip(this.butCodeParam, resources.GetString("butCodeParam.ToolTip"));
            this.butCodeParam.Click += new System.EventHandler(this.butCodeParam_click);
            // 
            // butSave
            // 
            this.butSave.AccessibleDescription = null;
            this.butSave.AccessibleName = null;
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.BackgroundImage = null;
            this.butSave.Font = null;
            this.butSave.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.save;
            this.butSave.Name = "butSave";
            this.butSave.TabStop = false;
            this.toolTip1.SetToolTip(this.butSave, resources.GetString("butSave.ToolTip"));
            this.butSave.Click += new System.EventHandler(this.butSave_click);
            // 
            // butRead
            // 
            this.butRead.AccessibleDescription = null;
            this.butRead.AccessibleName = null;
            resources.ApplyResources(this.butRead, "butRead");
            this.butRead.BackgroundImage = null;
            this.butRead.Font = null;
            this.butRead.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.openFolder;
            this.butRead.Name = "butRead";
            this.butRead.TabStop = false;
            this.toolTip1.SetToolTip(this.butRead, resources.GetString("butRead.ToolTip"));
            this.butRead.Click += new System.EventHandler(this.butRead_click);
            // 
            // btnConvertToFigBoard
            // 
            this.btnConvertToFigBoard.AccessibleDescription = null;
            this.btnConvertToFigBoard.AccessibleName = null;
            resources.ApplyResources(this.btnConvertToFigBoard, "btnConvertToFigBoard");
            this.btnConvertToFigBoard.BackgroundImage = null;
            this.btnConvertToFigBoard.Font = null;
            this.btnConvertToFigBoard.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.SmpBoardToFigure;
            this.btnConvertToFigBoard.Name = "btnConvertToFigBoard";
            this.btnConvertToFigBoard.TabStop = false;
            this.toolTip1.SetToolTip(this.btnConvertToFigBoard, resources.GetString("btnConvertToFigBoard.ToolTip"));
            this.btnConvertToFigBoard.Click += new System.EventHandler(this.btnConvertToFigBoard_click);
            // 
            // btnColor
            // 
            this.btnColor.AccessibleDescription = null;
            this.btnColor.AccessibleName = null;
            resources.ApplyResources(this.btnColor, "btnColor");
            this.btnColor.BackgroundImage = null;
            this.btnColor.ColorNumber = 0;
            this.btnColor.Name = "btnColor";
            this.toolTip1.SetToolTip(this.btnColor, resources.GetString("btnColor.ToolTip"));
            // 
            // SmpBoard_form
            // 
            this.AcceptButton = this.btnInsert;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.btnConvertToFigBoard);
            this.Controls.Add(this.butCodeParam);
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.butRead);
            this.Controls.Add(this.butSimpleEdge);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnInsert);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmpBoard_form";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.tabCtrl.ResumeLayout(false);
            this.tabItem1.ResumeLayout(false);
            this.tabItem2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        [Browsable(false)]
        private void geomCtrl_Leave(object sender, EventArgs e) {
            if (!geomCtrl.isMaterialOK() || !geomCtrl.isThicknessOK()) {
                DialogResult res = MessageBox.Show(this, foStrings.ID_WRONG_MAT,
                                                   foStrings.IDS_ERROR,
                                                   MessageBoxButtons.OKCancel,
                                                   MessageBoxIcon.Warning);
                if (res != DialogResult.OK) {
                    _ctxt.StopTool();
                }
            } else {
                if (ActiveControl is SmpBoardGeomCtrl) {
                    Control c = geomCtrl.ActiveControl;
                    if (c is TextBox) {
                        if (geomCtrl.editLeave((TextBox)c)) {
                            tabCtrl.Enabled = true;
                        } else {
                            geomCtrl.Focus();
                        }
                    } else if (geomCtrl.isMaterialOK() && geomCtrl.isThicknessOK()) {
                        tabCtrl.Enabled = true;
                    } else {
                        DialogResult res = MessageBox.Show(this, foStrings.ID_WRONG_MAT,
                                                           foStrings.IDS_ERROR,
                                                           MessageBoxButtons.OKCancel,
                                                           MessageBoxIcon.Warning);
                        if (res == DialogResult.OK) {
                            geomCtrl.Focus();
                        } else {
                            _ctxt.StopTool();
                        }
                    }
                } else {
                    tabCtrl.Enabled = true;
                }
            }
            // The edge rebuild runs only while the tabs are enabled; a successful check returns to
            // the geometry tab.
            if (tabCtrl.Enabled) {
                setEdgeData();
                setBoardEdgesFromCtrl();
                if (checkBoard()) {
                    tabCtrl.SelectedIndex = 0;
                } else {
                    tabCtrl.Enabled = false;
                    geomCtrl.Focus();
                }
            }
        }

        public int FirstBoard {
            // -1 when no insert-between-boards data exists; the setter is then ignored.
            get { return (brdInsertData != null) ? brdInsertData.FirstBoard : -1; }
            set { if (brdInsertData != null) brdInsertData.FirstBoard = value; }
        }

        public int SecondBoard {
            get { return (brdInsertData != null) ? brdInsertData.SecondBoard : -1; }
            set { if (brdInsertData != null) brdInsertData.SecondBoard = value; }
        }

        public bool ByView {
            get { return geomCtrl.getByView(); }
        }

        /// <summary>
        /// Edges are synced into board even when the material warning was shown. The tabs are
        /// enabled and the geometry tab selected only when checkBoard succeeds.
        /// </summary>
        private void edgeCtrl_Leave(object sender, EventArgs e) {
            if (!geomCtrl.isMaterialOK() || !geomCtrl.isThicknessOK()) {
                DialogResult res = MessageBox.Show(this, foStrings.ID_WRONG_MAT,
                                                   foStrings.IDS_ERROR,
                                                   MessageBoxButtons.OKCancel,
                                                   MessageBoxIcon.Warning);
                if (res != DialogResult.OK) {
                    _ctxt.StopTool();
                    GC.Collect();
                }
            }
            setBoardEdgesFromCtrl();
            if (checkBoard()) {
                tabCtrl.Enabled = true;
                tabCtrl.SelectedIndex = 0;
            }
        }
    }
}

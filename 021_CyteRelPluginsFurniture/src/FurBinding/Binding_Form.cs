/*
 * Hosts a fastener and binding catalogue dialog for the CAD editor: a tree of standard fasteners,
 * holes, arbitrary blocks and componentry, with a preview, a detail panel, editing, search and
 * insertion. The constructor runs init(), which resolves data folders, reads settings and
 * catalogue files into m_bnd, m_bndtree and m_componentry, and builds the BndTreeNode roots shown
 * in tvBinding. Selecting a node drives setContolState, setPreviewImage and setBindingComment.
 * Insert draws the chosen item at the origin and leaves edtInsert configured for placement, then
 * closes with OK. Closing saves settings and, when flagged, rewrites the catalogue files.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

using fo.ui;
using fo.bnd;
using fo.material;

using SimpleBnd;

using CyteRel.Plugins.Furniture.FurBnd;
using BindingUtil = CyteRel.Plugins.Furniture.FurBnd.BindingUtil;
using CyteRel.Plugins.Furniture.FurBnd.BndPlacer.BndSmartIns;
using CyteRel.Plugins.Furniture.MaterialEditor;

using CyteRel.bCAD4;
using drarebex.sys;
using drarebex.util;
using drarebex.geom.g3D;
using drarebex.util.editor;

namespace CyteRel.Plugins.Furniture.FurBinding
{
    public class Binding_Form : Form
    {
        /// <summary>
        /// Fixed image size handed to the detached big preview window in initPreViewBig; that
        /// window is then locked to the resulting size.
        /// </summary>
        private  static int BigPreviewWidth = 600;
        private  static int BigPreviewHeight = 600;
        /// <summary>
        /// Static, so it is shared by every instance; init recomputes it from the readers' canWrite
        /// checks, and setButtonsEnabled uses it to gate the Edit button.
        /// </summary>
        private  static bool canWriteDataBank = true;

        /// <summary>
        /// Selects which tree roots are built and which insert path is used; MODE_MEBEL shows
        /// standard, hole, arbitrary and componentry roots, while MODE_SALON shows only
        /// componentry.
        /// </summary>
        private const int MODE_MEBEL = 1;
        public const int MODE_SALON = 2;

        /// <summary>
        /// Relative to the applet folder; initDirVar appends it to form CONST_IMG_DIR, which
        /// prefixes the preview HTML page and every preview image.
        /// </summary>
        private const string STR_ADD_HTML = "templates\\bnd\\";
        private const string STR_HTML_NAME = "BndPreview.htm";

        /// <summary>
        /// Static and overwritten by each construction with the designer size, before readINI
        /// resizes the form from saved settings.
        /// </summary>
        private static int WND_W_MIN;
        private static int WND_H_MIN;

        private System.ComponentModel.IContainer components;

        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TreeView tvBinding;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butInsert;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butExit;
        [Obfuscation(Exclude=true)]

        internal System.Windows.Forms.Button butEdit;
        [Obfuscation(Exclude = true)]
        internal bCAD_Controls.BreakLine breakLine1;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.ImageList imageList;
        [Obfuscation(Exclude=true)]
        internal CyteRel.Plugins.Furniture.FurBnd.BindingCtrl bndCtrl;
        [Obfuscation(Exclude=true)]
        internal CyteRel.Plugins.Furniture.FurBnd.ComponentryCtrl cmpCtrl;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butInsertBy;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtComment;
        [Obfuscation(Exclude=true)]
        internal BndPreview m_bndPreview;
        private CheckBox btnPreViewBig;
        private Button btnCancelSearch;
        private Button btnSearchBinding;
        private ToolTip toolTip;
        private ViewIMGForm preViewBig;
        /// <summary>
        /// Configured by insertBindingMebel just before the form closes with OK, and left public
        /// for the code that handles that result; it is not used inside this form after that.
        /// </summary>
        public drarebex.util.editor.InsertObjectMulti edtInsert;

        /// <summary>
        /// Host editor context passed to drawing, block insertion, modal form display, undo and
        /// redo, and StopTool on close.
        /// </summary>
        private bCAD4.bCADEditor _ctxt;
        private MaterialEditor.RenameForm renameForm;
        private CyteRel.Plugins.Furniture.FurBnd.CorkA_Form corkForm;
        private CyteRel.Plugins.Furniture.FurBnd.Dowel_Form dowelForm;
        private CyteRel.Plugins.Furniture.FurBnd.FasteningAngleA_Form faaForm;
        private CyteRel.Plugins.Furniture.FurBnd.FasteningAngleB_Form fabForm;
        private CyteRel.Plugins.Furniture.FurBnd.Screw_Form screwForm;
        private CyteRel.Plugins.Furniture.FurBnd.ShelfHolderA_Form shaForm;
        private CyteRel.Plugins.Furniture.FurBnd.Hole_Form holeForm;
        private CyteRel.Plugins.Furniture.FurBnd.UserBindingForm userBndForm;
        private DrawBinding draw;
        /// <summary>
        /// Set from the constructor argument; only MODE_MEBEL and MODE_SALON are compared against
        /// in this file.
        /// </summary>
        private int m_mode = -1;

        private string DATADIR = String.Empty;
        private string DATFILE = String.Empty;

        private string CONST_IMG_DIR = String.Empty;
        private string MATERIALDIR = String.Empty;
        private string BINDINGDIR = String.Empty;

        /// <summary>
        /// Replaced in both branches of setLanguage during init, so this initial text only lasts
        /// until construction finishes.
        /// </summary>
        private string DEF_LAYERNAME = "Крепёж";

        private ListMat m_currency;
        private ListMat m_producer;
        private ListMat m_block;
        private ListMat m_operation;

        /// <summary>
        /// Catalogue of standard fasteners; each standard edit form writes its edited array back
        /// into one of its fields, and it is written to DATFILE on close in MODE_MEBEL.
        /// </summary>
        private SimpleBnd.Binding m_bnd;
        /// <summary>
        /// Roots of the arbitrary and componentry catalogues read from BINDINGDIR;
        /// BndTreeNodeCreator and the user binding editor both work on these, so their edits are
        /// what writeBindingData persists.
        /// </summary>
        private fo.bnd.BindingTreeNode m_bndtree;
        private fo.bnd.BindingTreeNode m_componentry;

        private ReadWriteSmpBinding m_rsBnd;
        private BndTreeNodeCreator m_treeNodeCreator;

        /// <summary>
        /// Top-level tree nodes for standard, hole, arbitrary and componentry bindings; only
        /// m_cBndTree is created in MODE_SALON, so the other three stay null there.
        /// </summary>
        private BndTreeNode m_sBndTree;
        private BndTreeNode m_hBndTree;
        private BndTreeNode m_aBndTree;
        private BndTreeNode m_cBndTree;

        private string INSPOINT = foStrings.ID_INSPOINT;

        /// <summary>
        /// When true, initUBElemVector returns at once and m_ubElem stays empty, which makes
        /// canInsertUB accept every user binding; it also gates the saving done in OnFormClosing.
        /// </summary>
        private bool m_legal_bCAD = true;
        private bool crypo = bCAD.canCrypt();
        /// <summary>
        /// Dirty flags set by the two edit paths and by isHaveInsertData's extension swap;
        /// OnFormClosing checks them to decide which files to rewrite.
        /// </summary>
        private bool _saveSimpleBnd;
        private bool m_saveUserBnd;
        /// <summary>
        /// Common bindings already present in the drawing, gathered by initUBElemVector and grown
        /// by canInsertUB.
        /// </summary>
        private List<fo.CommonBinding> m_ubElem;

        /// <summary>
        /// Axes of the last inserted user binding, cleared at the start of each insert so a
        /// standard insert leaves it null.
        /// </summary>
        private double[] m_axes;
        /// <summary>
        /// Tree FullPath recorded by both insert buttons; SelectLast splits it on backslashes to
        /// find the node again when the form is reopened.
        /// </summary>
        public string lastSelectedNode = String.Empty;
        /// <summary>
        /// True until the first OnActivated, which uses it to run the initial expand and select
        /// once and to show the licence warning at most once.
        /// </summary>
        private bool m_firstTime = true;

        /// <summary>
        /// Result code read after the form closes with OK: 1 for a direct insert by butInsert, 7
        /// for an insert by rule by butInsertBy.
        /// </summary>
        public int InsertState;

        /// <summary> What InsertState tells the tool to do after OK. </summary>
        public static class InsertType
        {
            /// <summary>
            /// Value set by butInsert_click through insertBindingMebel; the Binding value below is
            /// what butInsertBy_click sets.
            /// </summary>
            public const int SingleInsert = 1;
            public const int Binding = 7;
        }
        /// <summary>
        /// Node found by ParseNodes during SelectLast; OnActivated selects it on first activation
        /// instead of the first root and then clears it.
        /// </summary>
        private TreeNode _parsedNode;

        /// <summary>
        /// init() depends on the designer controls from InitializeComponent, so that call must come
        /// first; the search list and board list are created after init, which does not use them.
        /// </summary>
        public Binding_Form(bCAD4.bCADEditor ctxt,int mode)
        {
            InitializeComponent();
            _ctxt = ctxt;
            draw = new DrawBinding(ctxt);
            m_mode = mode;
            init();
            _findBindingList = new List<TreeNode>();
            _boardID = new List<int>();

        }

        /// <summary>
        /// Defaults to MODE_MEBEL, which shows the full set of roots.
        /// </summary>
        public Binding_Form(bCAD4.bCADEditor ctxt):this(ctxt,MODE_MEBEL)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        [Obfuscation(Exclude = true)]
        private Label label1;
        [Obfuscation(Exclude = true)]
        private TextBox edtPrice;
        [Obfuscation(Exclude = true)]
        private Label lblPrice;
        [ Obfuscation( Exclude = true)]
        private TextBox edtProduser;
        [Obfuscation(Exclude = true)]
        private TextBox edtCode;
        [Obfuscation(Exclude = true)]
        private Label lblCode;
        [Obfuscation(Exclude = true)]
        private CheckBox chkFindPrevItem;

        
        #region History
        private Button btnRedo;
        private Button btnUndo;
        private int _undoSteps = 0;
        private int _redoSteps = 0;
        private List<int> _boardID;
        
        /// <summary>
        /// The setter also enables btnUndo only for a positive count, so setting 0 disables it;
        /// OnUndo and OnRedo update the backing fields directly instead.
        /// </summary>
        public int UndoSteps
        {
            get { return _undoSteps; }
            set
            {
                _undoSteps = value;
                btnUndo.Enabled = _undoSteps > 0;
            }
        }
        
        public int RedoSteps
        {
            get { return _redoSteps; }
            set
            {
                _redoSteps = value;
                btnRedo.Enabled = _redoSteps > 0;
            }
        }
        
        /// <summary>
        /// The getter returns a new list holding a copy of the IDs, so callers cannot change the
        /// stored list; the setter ignores null or empty input and keeps the previous list.
        /// </summary>
        public List<int> BoardsID
        {
            get
            {
                List<int> list = new List<int>();
                if (_boardID == null)
                {
                    return list;
                }

                list.AddRange(_boardID);
                return list;
            }
            set
            {
                if (value == null || value.Count == 0)
                {
                    return;
                }
                _boardID = value;
            }
        }

        #endregion 

        #region Search Binding

        private List<TreeNode> _findBindingList;

        #endregion

        /// <summary>
        /// Designer layout; besides placement it wires the tree, button, checkbox, Move and
        /// FormClosing events to the handlers below, including the OnFormClosing(object, ...)
        /// handler that saves the search checkbox state.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Binding_Form));
            this.tvBinding = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.butInsert = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.butEdit = new System.Windows.Forms.Button();
            this.butInsertBy = new System.Windows.Forms.Button();
            this.edtComment = new System.Windows.Forms.TextBox();
            this.btnPreViewBig = new System.Windows.Forms.CheckBox();
            this.btnCancelSearch = new System.Windows.Forms.Button();
            this.btnSearchBinding = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnRedo = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.edtPrice = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.edtProduser = new System.Windows.Forms.TextBox();
            this.edtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.chkFindPrevItem = new System.Windows.Forms.CheckBox();
            this.m_bndPreview = new CyteRel.Plugins.Furniture.FurBnd.BndPreview();
            this.bndCtrl = new CyteRel.Plugins.Furniture.FurBnd.BindingCtrl();
            this.cmpCtrl = new CyteRel.Plugins.Furniture.FurBnd.ComponentryCtrl();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            ((System.ComponentModel.ISupportInitialize)(this.m_bndPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // tvBinding
            // 
            resources.ApplyResources(this.tvBinding, "tvBinding");
            this.tvBinding.HideSelection = false;
            this.tvBinding.ImageList = this.imageList;
            this.tvBinding.Name = "tvBinding";
            this.tvBinding.ShowNodeToolTips = true;
            this.tvBinding.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvBinding_beforeExpand);
            this.tvBinding.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvBinding_beforeCollapse);
            this.tvBinding.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvBinding_afterSelect);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "FAngle.png");
            this.imageList.Images.SetKeyName(1, "Buckle.png");
            this.imageList.Images.SetKeyName(2, "Screw.png");
            this.imageList.Images.SetKeyName(3, "Bolt.png");
            this.imageList.Images.SetKeyName(4, "WoodScrew.png");
            this.imageList.Images.SetKeyName(5, "Cork.png");
            this.imageList.Images.SetKeyName(6, "ShelfHolder.png");
            this.imageList.Images.SetKeyName(7, "Dowel.png");
            this.imageList.Images.SetKeyName(8, "");
            this.imageList.Images.SetKeyName(9, "");
            this.imageList.Images.SetKeyName(10, "");
            // 
            // butInsert
            // 
            resources.ApplyResources(this.butInsert, "butInsert");
            this.butInsert.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Check_32x32;
            this.butInsert.Name = "butInsert";
            this.toolTip.SetToolTip(this.butInsert, resources.GetString("butInsert.ToolTip"));
            this.butInsert.Click += new System.EventHandler(this.butInsert_click);
            // 
            // butExit
            // 
            resources.ApplyResources(this.butExit, "butExit");
            this.butExit.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Log_Out_32x32;
            this.butExit.Name = "butExit";
            this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // butEdit
            // 
            resources.ApplyResources(this.butEdit, "butEdit");
            this.butEdit.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Edit_32x32;
            this.butEdit.Name = "butEdit";
            this.toolTip.SetToolTip(this.butEdit, resources.GetString("butEdit.ToolTip"));
            this.butEdit.Click += new System.EventHandler(this.butEdit_click);
            // 
            // butInsertBy
            // 
            resources.ApplyResources(this.butInsertBy, "butInsertBy");
            this.butInsertBy.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.CheckByRule_32;
            this.butInsertBy.Name = "butInsertBy";
            this.toolTip.SetToolTip(this.butInsertBy, resources.GetString("butInsertBy.ToolTip"));
            this.butInsertBy.Click += new System.EventHandler(this.butInsertBy_click);
            // 
            // edtComment
            // 
            this.edtComment.AcceptsReturn = true;
            resources.ApplyResources(this.edtComment, "edtComment");
            this.edtComment.BackColor = System.Drawing.SystemColors.Control;
            this.edtComment.Name = "edtComment";
            this.edtComment.ReadOnly = true;
            this.edtComment.TabStop = false;
            // 
            // btnPreViewBig
            // 
            this.btnPreViewBig.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Zoom;
            resources.ApplyResources(this.btnPreViewBig, "btnPreViewBig");
            this.btnPreViewBig.Name = "btnPreViewBig";
            this.btnPreViewBig.UseVisualStyleBackColor = true;
            this.btnPreViewBig.CheckStateChanged += new System.EventHandler(this.btPreViewBig_checkedChanged);
            // 
            // btnCancelSearch
            // 
            resources.ApplyResources(this.btnCancelSearch, "btnCancelSearch");
            this.btnCancelSearch.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.ClearFindResults_32x32;
            this.btnCancelSearch.Name = "btnCancelSearch";
            this.toolTip.SetToolTip(this.btnCancelSearch, resources.GetString("btnCancelSearch.ToolTip"));
            this.btnCancelSearch.UseVisualStyleBackColor = true;
            this.btnCancelSearch.Click += new System.EventHandler(this.OnCancelSearch);
            // 
            // btnSearchBinding
            // 
            resources.ApplyResources(this.btnSearchBinding, "btnSearchBinding");
            this.btnSearchBinding.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Preview_32x32;
            this.btnSearchBinding.Name = "btnSearchBinding";
            this.toolTip.SetToolTip(this.btnSearchBinding, resources.GetString("btnSearchBinding.ToolTip"));
            this.btnSearchBinding.UseVisualStyleBackColor = true;
            this.btnSearchBinding.Click += new System.EventHandler(this.OnSearchBinding);
            // 
            // btnRedo
            // 
            resources.ApplyResources(this.btnRedo, "btnRedo");
            this.btnRedo.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Redo_x32;
            this.btnRedo.Name = "btnRedo";
            this.toolTip.SetToolTip(this.btnRedo, resources.GetString("btnRedo.ToolTip"));
            this.btnRedo.UseVisualStyleBackColor = true;
            this.btnRedo.Click += new System.EventHandler(this.OnRedo);
            // 
            // btnUndo
            // 
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Undo_x32;
            this.btnUndo.Name = "btnUndo";
            this.toolTip.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.OnUndo);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // edtPrice
            // 
            this.edtPrice.AcceptsReturn = true;
            resources.ApplyResources(this.edtPrice, "edtPrice");
            this.edtPrice.Name = "edtPrice";
            this.edtPrice.ReadOnly = true;
            // 
            // lblPrice
            // 
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.lblPrice.Name = "lblPrice";
            // 
            // edtProduser
            // 
            this.edtProduser.AcceptsReturn = true;
            resources.ApplyResources(this.edtProduser, "edtProduser");
            this.edtProduser.BackColor = System.Drawing.SystemColors.Control;
            this.edtProduser.Name = "edtProduser";
            this.edtProduser.ReadOnly = true;
            // 
            // edtCode
            // 
            this.edtCode.AcceptsReturn = true;
            resources.ApplyResources(this.edtCode, "edtCode");
            this.edtCode.Name = "edtCode";
            this.edtCode.ReadOnly = true;
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // chkFindPrevItem
            // 
            resources.ApplyResources(this.chkFindPrevItem, "chkFindPrevItem");
            this.chkFindPrevItem.Name = "chkFindPrevItem";
            this.chkFindPrevItem.UseVisualStyleBackColor = true;
            // 
            // m_bndPreview
            // 
            resources.ApplyResources(this.m_bndPreview, "m_bndPreview");
            this.m_bndPreview.Name = "m_bndPreview";
            this.m_bndPreview.TabStop = false;
            // 
            // bndCtrl
            // 
            resources.ApplyResources(this.bndCtrl, "bndCtrl");
            this.bndCtrl.AngleDir = 1;
            this.bndCtrl.AxesColor = 5;
            this.bndCtrl.BodyColor = 8;
            this.bndCtrl.ByViewFlag = false;
            this.bndCtrl.DirectionProp = 4;
            this.bndCtrl.DrawAxesFlag = false;
            this.bndCtrl.Name = "bndCtrl";
            // 
            // cmpCtrl
            // 
            resources.ApplyResources(this.cmpCtrl, "cmpCtrl");
            this.cmpCtrl.InsertType = 0;
            this.cmpCtrl.MoveCornerVertices = false;
            this.cmpCtrl.Name = "cmpCtrl";
            // 
            // breakLine1
            // 
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            // 
            // Binding_Form
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnRedo);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.chkFindPrevItem);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edtPrice);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.edtProduser);
            this.Controls.Add(this.edtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.btnCancelSearch);
            this.Controls.Add(this.btnSearchBinding);
            this.Controls.Add(this.btnPreViewBig);
            this.Controls.Add(this.m_bndPreview);
            this.Controls.Add(this.edtComment);
            this.Controls.Add(this.butInsertBy);
            this.Controls.Add(this.bndCtrl);
            this.Controls.Add(this.cmpCtrl);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.butEdit);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butInsert);
            this.Controls.Add(this.tvBinding);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Binding_Form";
            this.ShowIcon = false;
            this.Move += new System.EventHandler(this.Binding_Form_move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.m_bndPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Builds the bold font used by MarkNode for search hits, taking the family and point size
        /// of the dialog font so a marked node differs from its neighbours only in weight.
        /// </summary>
        private void MarkFonts()
        {
            _normFont = SystemFonts.DialogFont;
            string name = _normFont.FontFamily.Name;
            float size = _normFont.SizeInPoints;
            _markFont = new Font(name, size, FontStyle.Bold);
        }

        /// <summary>
        /// Deep copy of a subtree: each node gets new text and images with NodeType and NodeData
        /// assigned, and children are copied recursively in order; every child is cast to
        /// BndTreeNode, so any other node type throws.
        /// </summary>
        private BndTreeNode getTreeCopy(BndTreeNode node)
        {
            BndTreeNode copy = new BndTreeNode(node.Text, node.ImageIndex, node.SelectedImageIndex);
            copy.NodeType = node.NodeType;
            copy.NodeData = node.NodeData;

            TreeNode child = node.FirstNode;
            while (child != null)
            {
                copy.Nodes.Add(getTreeCopy((BndTreeNode)child));

                child = child.NextNode;
            }

            return copy;
        }

        /// <summary>
        /// Replaces the children of to with deep copies of the children of from, leaving to itself
        /// in place so the node object stays in tvBinding; does nothing if either argument is null.
        /// </summary>
        private void setChildNodes(TreeNode to, TreeNode from)
        {
            if ((to == null) || (from == null)) return;

            to.Nodes.Clear();

            TreeNode child = from.FirstNode;
            while (child != null)
            {
                to.Nodes.Add(getTreeCopy((BndTreeNode)child));

                child = child.NextNode;
            }
        }

        /// <summary>
        /// Mirrors the expanded state of the editor's tree onto the rebuilt tree, level by level
        /// and matching children by position.
        /// </summary>
        private void expandNodes(TreeNode from, TreeNode node)
        {

            if (from.IsExpanded)
            {
                SupportClass.InvokeMethodAsVirtual(node, "Expand");
            }
            else
            {
                SupportClass.InvokeMethodAsVirtual(node, "Collapse");
            }

            // A folder added in the editor gives the rebuilt tree more nodes than the editor's.
            int n = Math.Min(node.GetNodeCount(false), from.GetNodeCount(false));// false - first level only
            for (int i = 0; i < n; i++)
            {
                expandNodes(from.Nodes[i], node.Nodes[i]);
            }
        }

        /// <summary>
        /// Draws image 8 of imageList: a white square of the list's image size with one dark pixel
        /// at every odd x on the middle row, for example 8 dots at x=1,3,...,15 and y=8 for a 16 by
        /// 16 image.
        /// </summary>
        private void prepareDotImage()
        {
            int w = imageList.ImageSize.Width;
            int h = imageList.ImageSize.Height;

            // grid style image
            Bitmap imgDot = new Bitmap(w, h);
            Graphics grDot = Graphics.FromImage(imgDot);
            SolidBrush brushDot = new SolidBrush(SystemColors.ControlDark);

            grDot.FillRectangle(new SolidBrush(Color.White), 0, 0, w, h);

            int i = 1;
            while (i < w)
            {
                grDot.FillRectangle(brushDot, i, h / 2, 1, 1);
                
                i += 2;
            }
            grDot.Dispose();

            imageList.Images[8] = imgDot;
        }

        /// <summary>
        /// Saves the insert options, the big preview toggle and the form size to user settings;
        /// readINI restores the same fields in the same grouping.
        /// </summary>
        private void writeINI()
        {
            //Binding
            FurBindingSettings.Default.BindingFormByViewFlag = this.bndCtrl.ByViewFlag;
            FurBindingSettings.Default.BindingFormDirection = this.bndCtrl.DirectionProp;
            FurBindingSettings.Default.BindingFormAngleDir = this.bndCtrl.AngleDir;
            FurBindingSettings.Default.BindingFormDrawAxesFlag = this.bndCtrl.DrawAxesFlag;
            FurBindingSettings.Default.BindingFormBodyColor = this.bndCtrl.BodyColor;
            FurBindingSettings.Default.BindingFormAxesColor = this.bndCtrl.AxesColor;

            //Componentry
            FurBindingSettings.Default.BindingFormInsertType = this.cmpCtrl.InsertType;
            FurBindingSettings.Default.BindingFormMoveCorner = this.cmpCtrl.MoveCornerVertices;

            FurBindingSettings.Default.BindingFormPreViewBig = this.btnPreViewBig.Checked;
            FurBindingSettings.Default.BindingFormW = this.Width;
            FurBindingSettings.Default.BindingFormH = this.Height;
            FurBindingSettings.Default.Save();
        }

        /// <summary>
        /// Setting btnPreViewBig.Checked here raises its CheckStateChanged handler, which shows or
        /// hides preViewBig, so init must create that window before this call.
        /// </summary>
        private void readINI()
        {
            //Binding
            this.bndCtrl.ByViewFlag = FurBindingSettings.Default.BindingFormByViewFlag;
            this.bndCtrl.DirectionProp = FurBindingSettings.Default.BindingFormDirection;
            this.bndCtrl.AngleDir = FurBindingSettings.Default.BindingFormAngleDir;
            this.bndCtrl.DrawAxesFlag = FurBindingSettings.Default.BindingFormDrawAxesFlag;
            this.bndCtrl.BodyColor = FurBindingSettings.Default.BindingFormBodyColor;
            this.bndCtrl.AxesColor = FurBindingSettings.Default.BindingFormAxesColor;
            //Componentry
            this.cmpCtrl.InsertType = FurBindingSettings.Default.BindingFormInsertType;
            this.cmpCtrl.MoveCornerVertices = FurBindingSettings.Default.BindingFormMoveCorner;

            //Binding
            this.btnPreViewBig.Checked = FurBindingSettings.Default.BindingFormPreViewBig;

            this.Width = FurBindingSettings.Default.BindingFormW;
            this.Height = FurBindingSettings.Default.BindingFormH;
        }

        /// <summary>
        /// Chooses the caption and the default layer name by mode; DEF_LAYERNAME is the layer used
        /// by setBindingLayer and the fallback layer in insertUserBinding.
        /// </summary>
        private void setLanguage()
        {
            if (m_mode == MODE_SALON)
            {
                this.Text = foStrings.ID_SALON_CAPTION;
                DEF_LAYERNAME = foStrings.ID_ROOT_CMP_LAYER;
            }
            else
            {
                this.Text = foStrings.ID_CAPTION_FASTENERS;
                DEF_LAYERNAME = foStrings.ID_LAYERNAME_FASSTENERS;
            }
        }

        private void initHTML()
        {
            m_bndPreview.setURL(CONST_IMG_DIR + STR_HTML_NAME, CONST_IMG_DIR + "NoBnd.bmp");
        }

        /// <summary>
        /// Loads producers, currencies and operations from MATERIALDIR and the block catalogues
        /// from BINDINGDIR into fresh lists and roots; the standard catalogue is read from DATFILE
        /// only outside MODE_SALON.
        /// </summary>
        private void initBindingData()
        {
            m_currency = new ListMat();
            m_producer = new ListMat();
            m_block = new ListMat();
            m_operation = new ListMat();

            m_bndtree = new fo.bnd.BindingTreeNode(BndConst.STR_ARBITRARY);
            m_componentry = new fo.bnd.BindingTreeNode(BndConst.STR_COMPONENTRY);

            ReadWriteMaterial.readProducer(MATERIALDIR, m_producer);
            ReadWriteMaterial.readOperation(MATERIALDIR, m_currency, m_operation);

            ReadWriteBinding.readBindingData(BINDINGDIR, m_producer, m_currency, m_block, m_operation, m_bndtree, m_componentry);

            if (m_mode != MODE_SALON)
            {
                // Currency and OperationList are assigned on the class before readBinding runs, so
                // they are in place for that call.
                m_rsBnd = new ReadWriteSmpBinding(DATFILE);
                ReadWriteSmpBinding.Currency = m_currency;
                ReadWriteSmpBinding.OperationList = m_operation;
                m_bnd = m_rsBnd.readBinding();
            }
            else
            {
                m_bnd = null;
            }

            // In MODE_SALON, or when reading fails to produce a catalogue, an empty one is used so
            // later code can rely on m_bnd not being null.
            if (m_bnd == null)
                m_bnd = new SimpleBnd.Binding();

            // Empty lists get one default producer and one default currency, so the edit forms
            // always have at least one entry to offer.
            if (m_producer.ItemsCount == 0)
                m_producer.addItem(new ListObject("CyteRel Group"));

            if (m_currency.ItemsCount == 0)
                m_currency.addItem(new CurrencyProp("Dollar", "$", "c"));
        }

        /// <summary>
        /// Builds the top-level nodes from the loaded catalogues; m_treeNodeCreator is kept because
        /// both edit paths later ask it to rebuild nodes from edited data.
        /// </summary>
        private void createBindingTreeNodes()
        {
            m_treeNodeCreator = new BndTreeNodeCreator(m_bnd, m_bndtree, m_componentry);

            if (m_mode == MODE_MEBEL)
            {
                m_sBndTree = m_treeNodeCreator.getStandartBindingNode();
                m_hBndTree = m_treeNodeCreator.getHoleNode();
                m_aBndTree = m_treeNodeCreator.getArbitraryBindingNode();
            }

            m_cBndTree = m_treeNodeCreator.getComponentryBindingNode();
        }

        /// <summary>
        /// Root order fixes node indexes: in MODE_MEBEL index 1 is the hole root, which OnActivated
        /// leaves collapsed; in MODE_SALON the componentry root is the only one.
        /// </summary>
        private void setTreeNodeToView()
        {
            tvBinding.BeginUpdate();
            tvBinding.Nodes.Clear();

            if (m_mode == MODE_MEBEL)
            {
                tvBinding.Nodes.Add(m_sBndTree);
                tvBinding.Nodes.Add(m_hBndTree);
                tvBinding.Nodes.Add(m_aBndTree);
            }

            tvBinding.Nodes.Add(m_cBndTree);

            tvBinding.EndUpdate();
        }

        /// <summary>
        /// All data folders derive from the data bank folder; FurnitureObject.PATH and the
        /// UserBinding block folder are static settings shared with other code that reads materials
        /// and blocks.
        /// </summary>
        private void initDirVar()
        {
            DATADIR = baseDir.getDataBankDir();
            
            CONST_IMG_DIR = bCAD.getAppletDir() + STR_ADD_HTML;

            MATERIALDIR = DATADIR + "material\\";

            BINDINGDIR = DATADIR + "block\\";

            DATFILE = DATADIR + "Binding.dat";
            
            fo.FurnitureObject.PATH = MATERIALDIR;
            UserBinding.setBlockFolder(BINDINGDIR);
        }

        /// <summary>
        /// Gathers the distinct common bindings of user binding objects already in the drawing;
        /// with m_legal_bCAD true it returns right after creating the empty list.
        /// </summary>
        private void initUBElemVector()
        {
            m_ubElem = new List<fo.CommonBinding>();

            if (m_legal_bCAD) return;

            int[] objIDs = bCAD.getGUIDObjects(false, false, StdGuids.UserBindingAxisGuid, StdGuids.UserBindingSolidGuid);

            UserBinding[] objs = UserBinding.createObjectsFromArray(_ctxt, objIDs);

            if (objs == null) return;

            UserBinding ub;
            fo.CommonBinding cb;
            for (int i = 0; i < objs.Length; i++)
            {
                ub = objs[i];

                cb = ub.getCommonBinding();
                if ((cb != null) && (m_ubElem.Contains(cb) == false))
                {
                    m_ubElem.Add(cb);
                }
            }
        }

        /// <summary>
        /// Creates the detached big preview owned by this form, so it stays above it and goes with
        /// it; the window is sized to BigPreviewWidth by BigPreviewHeight and then fixed by setting
        /// minimum and maximum to that size.
        /// </summary>
        private void initPreViewBig()
        {
            preViewBig = new ViewIMGForm(Properties.Resources.PreviewString);
            this.preViewBig.Closing += new System.ComponentModel.CancelEventHandler(this.preViewBig_closing);

            preViewBig.Owner = this;
            
            setPreviewBigLocation();
            preViewBig.ImgWidth = BigPreviewWidth;
            preViewBig.ImgHeight = BigPreviewHeight;
            
            preViewBig.ResetSize();

            preViewBig.MaximumSize = preViewBig.MinimumSize = preViewBig.Size;
        }

        /// <summary>
        /// The order matters: directories come before initHTML and the image lookups, preViewBig
        /// before readINI, the catalogue data before the tree nodes, and image 8 is redrawn before
        /// the tree is shown.
        /// </summary>
        private void init()
        {

            _saveSimpleBnd = false;
            m_saveUserBnd = false;

            WND_W_MIN = this.Width;
            WND_H_MIN = this.Height;

            // The data bank is writable only if the block catalogue can be written and, in
            // MODE_MEBEL, the standard catalogue as well.
            canWriteDataBank = fo.bnd.ReadWriteBinding.canWrite();

            if (m_mode == MODE_MEBEL)
            {
                canWriteDataBank &= ReadWriteSmpBinding.canWrite();
            }

            UserBinding.setContext(_ctxt);

            initDirVar();
            initHTML();
            initPreViewBig();

            setLanguage();

            readINI();

            initBindingData();
            prepareDotImage();

            createBindingTreeNodes();

            setTreeNodeToView();

            initUBElemVector();

            MarkFonts();

            renameForm = new MaterialEditor.RenameForm();

            if (m_mode == MODE_MEBEL)
            {
                chkFindPrevItem.Checked = FurBindingSettings.Default.FindPrevItem;
            }
            else
            {
                chkFindPrevItem.Checked = FurBindingSettings.Default.FindPrevItemSalon;
            }
        }

        /// <summary>
        /// Keeps the toggle in step when the user closes the preview window directly.
        /// </summary>
        private void preViewBig_closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            btnPreViewBig.Checked = false;
        }

        /// <summary>
        /// Places the preview against the right edge of the form: x is the screen position of the
        /// client origin moved by the form's full width, less one system border width, and y is the
        /// form's top.
        /// </summary>
        public void setPreviewBigLocation()
        {
            if (preViewBig != null)
            {
                System.Drawing.Point p = this.PointToScreen(new System.Drawing.Point(this.Width, this.Height));

                System.Drawing.Size border = SystemInformation.BorderSize;
                p.X -= border.Width;
                p.Y = this.Location.Y;
                
                preViewBig.Location = p;
            }
        }
        
        private fo.CommonBinding getCommonBinding(BndTreeNode node)
        {
            fo.CommonBinding cb = node.NodeData as fo.CommonBinding;
            return cb;
        }

        /// <summary>
        /// Picks the preview image by node type: type 0 or bit 1 set gives the placeholder, a
        /// standard type gives its fixed image, bit 2 set or no user binding gives the placeholder,
        /// and otherwise the block's image is looked up with the placeholder as fallback.
        /// </summary>
        private void setPreviewImage(BndTreeNode node)
        {
            string imgFile = string.Empty;
            string imgName = string.Empty;
            string imgPath = string.Empty;
            
            if (node == null)
            {
                imgFile = CONST_IMG_DIR + "NoBnd.bmp";
                imgName = this.Text;
                imgPath = string.Empty;
            }
            else
            {
                int type = node.NodeType;
                imgName = node.Text;
                imgPath = node.FullPath;
                
                fo.bnd.UserBinding ub = BindingUtil.getUserBinding(node);
                if (BndNodeType.containThisType(type, 1) || type == 0)
                {
                    imgFile = CONST_IMG_DIR + "NoBnd.bmp";
                }
                else if (BndNodeType.isStandartBindingType(type))
                {
                    imgFile = CONST_IMG_DIR + BindingUtil.getStandartBndImageName(type);
                }
                else if (BndNodeType.containThisType(type, 2) || ub == null)
                {
                    imgFile = CONST_IMG_DIR + "NoBnd.bmp";
                }
                else
                {
                    imgFile = BindingUtil.getImageName(BINDINGDIR, ub, CONST_IMG_DIR + "NoBnd.bmp");
                }
            }

            m_bndPreview.setImagePath(imgFile);
            this.preViewBig.setImageFileName(imgFile);
            this.preViewBig.Text = imgName;
            this.preViewBig.editFileName.Text = imgPath;
        }

        /// <summary>
        /// Blanks both previews and the big preview's title and path; nothing in this form calls
        /// it.
        /// </summary>
        public void ClearPreviewImage()
        {
            m_bndPreview.setImagePath(string.Empty);
            this.preViewBig.setImageFileName(string.Empty);
            this.preViewBig.Text = string.Empty;
            this.preViewBig.editFileName.Text = String.Empty;
        }
        private BndTreeNode getBndTreeNode(TreeNode node)
        {
            return node as BndTreeNode;
        }

        public BndTreeNode getTreeNode()
        {
            return this.getBndTreeNode(tvBinding.SelectedNode);
        }

        /// <summary>
        /// A node can be inserted only if neither type bit 1 nor bit 2 is set; arbitrary and
        /// componentry nodes also need a block file in BINDINGDIR, and every other type counts as
        /// insertable.
        /// </summary>
        private bool isHaveInsertData(BndTreeNode node)
        {
            int type = node.NodeType;

            if (((type & 2) > 0) || ((type & 1) > 0))
            {
                return false;
            }

            if ((BndNodeType.isArbitraryType(type)) || (BndNodeType.isComponentryType(type)))
            {
                fo.bnd.UserBinding ub = BindingUtil.getUserBinding(node);

                if ((ub == null) || (ub.Block == null))
                    return false;

                string path = BINDINGDIR + ub.Block.Name;

                bool f = File.Exists(path);

                // When encryption is available and the file is missing, the other extension is
                // tried: a missing x.mcr with an existing x.mcrc renames the block to x.mcrc, and
                // the reverse also holds; m_saveUserBnd then makes OnFormClosing write the new
                // name back.
                if (crypo && !f)
                {
                    string ext = Path.GetExtension(ub.Block.Name).ToLower();
                    string new_ext = String.Empty;
                    if (ext == ".mcr")
                    {
                        path = Path.ChangeExtension(path, ".mcrc");
                        new_ext = ".mcrc";
                    }
                    else if (ext == ".mcrc")
                    {
                        path = Path.ChangeExtension(path, ".mcr");
                        new_ext = ".mcr";
                    }

                    f = File.Exists(path);
                    
                    if (f && String.IsNullOrEmpty(new_ext) == false)
                    {
                        ub.Block.Name = Path.ChangeExtension(ub.Block.Name, new_ext);
                        m_saveUserBnd = true;
                    }
                }

                return f;
            }

            return true;
        }

        /// <summary>
        /// Edit needs type bit 1 clear and a writable data bank; insert by rule exists only in
        /// MODE_MEBEL and is hidden otherwise.
        /// </summary>
        private void setButtonsEnabled(int type, bool haveInsertData)
        {
            bool b = (type & 1) == 0;

            butEdit.Enabled = b && canWriteDataBank;

            butInsert.Enabled = haveInsertData;
            butInsertBy.Enabled = haveInsertData && m_mode == MODE_MEBEL;
            butInsertBy.Visible = m_mode == MODE_MEBEL;
        }

        /// <summary>
        /// With no node, the fastener options are shown in mode 0 and the buttons keep their
        /// previous state; componentry nodes in MODE_SALON switch to the componentry options
        /// instead.
        /// </summary>
        private void setContolState(BndTreeNode node)
        {
            if (node == null)
            {
                bndCtrl.Visible = true;
                cmpCtrl.Visible = false;

                bndCtrl.setBindingMode(0);

                return;
            }

            int type = node.NodeType;

            bool haveInsertData = isHaveInsertData(node);

            setButtonsEnabled(type, haveInsertData);

            bool b = BndNodeType.isComponentryType(type) & m_mode == MODE_SALON;

            if (b == false)
            {
                bndCtrl.setBindingMode(type);
            }

            bndCtrl.Visible = !b;
            cmpCtrl.Visible = b;

        }

        /// <summary>
        /// Shared setup for every standard edit form: rename dialog, operations, currencies and a
        /// position relative to this form.
        /// </summary>
        private void initEditBaseForm(EditBaseForm form)
        {
            form.setRenameForm(renameForm);
            form.setOperations(m_operation);
            form.setCurrency(m_currency);

            BindingUtil.setModalFormLocation(form, this);
        }

        /// <summary>
        /// Each standard edit form is created once and reused; the hole data is handed over only at
        /// creation, so later calls reopen it on the data it already holds.
        /// </summary>
        private EditBaseForm showEditHoleForm(int idx)
        {
            if (holeForm == null)
            {
                holeForm = new Hole_Form();
                holeForm.Text = BndConst.STR_HOLE;
            
                initEditBaseForm(holeForm);

                holeForm.setHole(m_bnd.hole);
            }

            holeForm.setBndSelectedIndex(idx);

            holeForm.ShowDialog(this);

            return holeForm;
        }

        /// <summary>
        /// Unlike most edit forms, this one gets its data on every call: the screws, joined from
        /// the three screw arrays and skipping null or empty ones, the corks and the angles, so it
        /// always sees the current catalogue.
        /// </summary>
        private EditBaseForm showEditFastAngForm(int idx)
        {
            if (faaForm == null)
            {
                faaForm = new FasteningAngleA_Form();
                faaForm.Text = BndConst.STR_FAST_ANG;

                initEditBaseForm(faaForm);
            }

            List<Screw> screws = new List<Screw>();
            if (m_bnd.cSunkScrew != null && m_bnd.cSunkScrew.Length > 0)
            {
                screws.AddRange(m_bnd.cSunkScrew);
            }
            if (m_bnd.cylScrew != null && m_bnd.cylScrew.Length > 0)
            {
                screws.AddRange(m_bnd.cylScrew);
            }
            if (m_bnd.woodScrew != null && m_bnd.woodScrew.Length > 0)
            {
                screws.AddRange(m_bnd.woodScrew);
            }
            
            faaForm.isScrew(screws);
            faaForm.isCork(m_bnd.cork);
            faaForm.setFasteningAngleA(m_bnd.fAngleA);
            
            faaForm.setBndSelectedIndex(idx);

            faaForm.ShowDialog(this);
            
            return faaForm;
        }

        private EditBaseForm showEditBuckleForm(int idx)
        {
            if (fabForm == null)
            {
                fabForm = new FasteningAngleB_Form();
                fabForm.Text = BndConst.STR_BUCKLE;

                initEditBaseForm(fabForm);
                
                fabForm.setFasteningAngleB(m_bnd.fAngleB);
            }
            
            fabForm.setBndSelectedIndex(idx);

            fabForm.ShowDialog(this);

            return fabForm;
        }

        /// <summary>
        /// One form serves all three screw kinds, so its title, kind index and screw array are
        /// reset on each call from whichever screw bit is set in type.
        /// </summary>
        private EditBaseForm showEditScrewForm(int type, int idx)
        {
            if (screwForm == null)
            {
                screwForm = new Screw_Form();

                initEditBaseForm(screwForm);
            }

            if ((type & BndNodeType.TYPE_CS_SCREW) != 0)
            {
                screwForm.Text = BndConst.STR_CS_SCREW;
                screwForm.setType(0);
                screwForm.setScrew(m_bnd.cSunkScrew);
            }
            else if ((type & BndNodeType.TYPE_CYL_SCREW) != 0)
            {
                screwForm.Text = BndConst.STR_CYL_SCREW;
                screwForm.setType(1);
                screwForm.setScrew(m_bnd.cylScrew);
            }
            else if ((type & BndNodeType.TYPE_WOOD_SCREW) != 0)
            {
                screwForm.Text = BndConst.STR_WOOD_SCREW;
                screwForm.setType(2);
                screwForm.setScrew(m_bnd.woodScrew);
            }

            screwForm.setBndSelectedIndex(idx);

            screwForm.ShowDialog(this);

            return screwForm;
        }

        private EditBaseForm showEditCorkForm(int idx)
        {
            if (corkForm == null)
            {
                corkForm = new CorkA_Form();
                corkForm.Text = BndConst.STR_CORK;

                initEditBaseForm(corkForm);

                corkForm.setCork(m_bnd.cork);
            }

            corkForm.setBndSelectedIndex(idx);

            corkForm.ShowDialog(this);
            
            return corkForm;
        }

        private EditBaseForm showEditShelfHolderForm(int idx)
        {
            if (shaForm == null)
            {
                shaForm = new ShelfHolderA_Form();
                shaForm.Text = BndConst.STR_SHELF_HOLDER;

                initEditBaseForm(shaForm);

                shaForm.setShelfHolder(m_bnd.sHoldA);
            }

            shaForm.setBndSelectedIndex(idx);

            shaForm.ShowDialog(this);

            return shaForm;
        }

        private EditBaseForm showEditDowelForm(int idx)
        {
            if (dowelForm == null)
            {
                dowelForm = new Dowel_Form();
                dowelForm.Text = BndConst.STR_DOWEL;
                    
                initEditBaseForm(dowelForm);

                dowelForm.setDowel(m_bnd.dowel);
            }

            dowelForm.setBndSelectedIndex(idx);
            
            dowelForm.ShowDialog(this);
            
            return dowelForm;
        }
       
        /// <summary>
        /// Opens the edit form matching the node's type, stores the form's result back into m_bnd,
        /// and when something changed rebuilds the parent's children and reselects the entry at the
        /// form's selected index; a root node edits from index 0 and is its own parent.
        /// </summary>
        private void editSimpleBinding(BndTreeNode node)
        {
            EditBaseForm form = null;
            fo.CommonBinding[] hole = null;

            int type = node.NodeType;
            bool root = BndNodeType.containThisType(type, BndNodeType.TYPE_ROOT);
            int idx = (root) ? 0 : node.Index;

            if (BndNodeType.containThisType(type, BndNodeType.TYPE_HOLE))
            {
                form = showEditHoleForm(idx);
                hole = m_bnd.hole = holeForm.getHole();
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_FAST_ANG))
            {
                form = showEditFastAngForm(idx);
                hole = m_bnd.fAngleA = faaForm.getFasteningAngleA();
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_BUCKLE))
            {
                form = showEditBuckleForm(idx);
                hole = m_bnd.fAngleB = fabForm.getFasteningAngleB();
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_CS_SCREW))
            {
                form = showEditScrewForm(type, idx);
                hole = m_bnd.cSunkScrew = screwForm.getScrew();
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_CYL_SCREW))
            {
                form = showEditScrewForm(type, idx);
                hole = m_bnd.cylScrew = screwForm.getScrew();
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_WOOD_SCREW))
            {
                form = showEditScrewForm(type, idx);
                hole = m_bnd.woodScrew = screwForm.getScrew();
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_CORK))
            {
                form = showEditCorkForm(idx);
                hole = m_bnd.cork = corkForm.getCork();
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_SHELF_HOLDER))
            {
                form = showEditShelfHolderForm(idx);
                hole = m_bnd.sHoldA = shaForm.getShelfHolder();
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_DOWEL))
            {
                form = showEditDowelForm(idx);
                hole = m_bnd.dowel = dowelForm.getDowel();
            }
            else
            {
                return; 
            }

            TreeNode parent;

            if (!root)
            {
                parent = node.Parent;
            }
            else
            {
                parent = node;
            }

            if ((form != null) && form.isEdited())
            {
                _saveSimpleBnd = true;

                if (BndNodeType.containThisType(type, BndNodeType.TYPE_ROOT))
                {
                    // The node was built for a root, so the root bit is cleared with XOR before
                    // the children are rebuilt; containThisType has just confirmed the bit is set,
                    // so XOR only clears it.
                    type ^= BndNodeType.TYPE_ROOT;
                }

                TreeNode tmpNode = m_treeNodeCreator.getCommonBindingNode(hole, type, "", 0);

                // The rebuilt children replace the old ones; they are copied into an array first
                // because a TreeNode cannot be added while it still belongs to tmpNode's
                // collection.
                parent.Nodes.Clear();

                TreeNode[] nodes = new TreeNode[tmpNode.GetNodeCount(false)];
                tmpNode.Nodes.CopyTo(nodes, 0);

                parent.Nodes.AddRange(nodes);
            }

            // The selected index from the form is used directly against the rebuilt children, so
            // it has to be within the new child count whenever the parent has children.
            idx = form.getBndSelectedIndex();

            if (parent.GetNodeCount(false) > 0)
            {
                parent.Expand();
                tvBinding.SelectedNode = parent.Nodes[idx];

            }
            else
                parent.Collapse();  
        }

        /// <summary>
        /// Opens the user binding editor, created once and bound to the shared catalogue lists;
        /// after an edit the arbitrary and componentry subtrees are rebuilt in place, then their
        /// expand state and selection are taken from the editor.
        /// </summary>
        private void editUserBinding(BndTreeNode node)
        {
            if (userBndForm == null)
            {
                userBndForm = new UserBindingForm(this._ctxt, this, m_mode == MODE_SALON);
                userBndForm.setHtmlPathes(CONST_IMG_DIR + STR_HTML_NAME, CONST_IMG_DIR + "NoBnd.bmp");

                userBndForm.setData(m_producer, m_currency, m_block, m_operation, m_bndtree, m_componentry);
                userBndForm.setRenameForm(renameForm);

                BindingUtil.setModalFormLocation(userBndForm, this);
            }

            TreeNode tnode = tvBinding.SelectedNode;

            userBndForm.setInitialTreeViewState(m_aBndTree, m_cBndTree, tvBinding.SelectedNode);

            userBndForm.ShowDialog(this);

            // The flag is overwritten, not OR-ed, so an extension swap recorded earlier by
            // isHaveInsertData is lost if this editing session changes nothing.
            m_saveUserBnd = userBndForm.isEdited;

            if (m_saveUserBnd)
            {
                BndTreeNode aNode = m_treeNodeCreator.getArbitraryBindingNode();
                BndTreeNode cNode = m_treeNodeCreator.getComponentryBindingNode();

                setChildNodes(m_aBndTree, aNode);
                setChildNodes(m_cBndTree, cNode);
            }

            if (m_aBndTree != null)
            {
                expandNodes(userBndForm.ArbitraryNode, m_aBndTree);
            }

            if (m_cBndTree != null)
            {
                expandNodes(userBndForm.ComponentryNode, m_cBndTree);
            }

            TreeNode selectedNode = userBndForm.getSelectedNode;

            if ((selectedNode == null) || (selectedNode.Tag == null))
            {
                selectedNode = tnode;
            }
            // None when the rebuild above dropped it.
            if (selectedNode != null && selectedNode.TreeView != tvBinding)
                selectedNode = null;

            BindingUtil.selectNode(tvBinding, selectedNode);
        }

        /// <summary>
        /// Selects the drawing layer for the insert: DEF_LAYERNAME, or in MODE_SALON for a
        /// non-standard node the second element of its full path, for example B for a path A, B, C;
        /// the layer is created if needed and made current.
        /// </summary>
        public void setBindingLayer(BndTreeNode node)
        {
            string layer = DEF_LAYERNAME;

            if ((m_mode == MODE_SALON) && (BndNodeType.isStandartBindingType(node.NodeType) == false))
            {
                string[] list = BindingUtil.getFullNodePath(node);

                if (list.Length > 1) layer = list[1];
            }

            bCAD.createLayer(layer);
            bCAD.setLayer(layer, true, true);
        }

        /// <summary>
        /// Draws the standard fastener at bp with the colours, direction and axes flag set in
        /// bndCtrl, casting the node data to the class for its type; angle fasteners get direction
        /// OR-ed with angleDir and the transform, and an unmatched type returns -1.
        /// </summary>
        private int insertStandartBinding(BndTreeNode node, int type, Tform tf, double[] bp)
        {
            m_axes = null;

            int objID = -1;
            
            int direction = this.bndCtrl.DirectionProp;
            int angleDir = this.bndCtrl.AngleDir;

            bool DrawAxesFlag = this.bndCtrl.DrawAxesFlag;

            draw.setColor(this.bndCtrl.BodyColor);
            draw.setAxisColor(this.bndCtrl.AxesColor);

            fo.CommonBinding cb = getCommonBinding(node);
            
            if (BndNodeType.containThisType(type, BndNodeType.TYPE_HOLE))
            {
                objID = draw.createHole(bp, (SimpleBnd.Hole)cb, direction, DrawAxesFlag);
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_FAST_ANG))
            {
                objID = draw.createFasteningAngleA(bp, (SimpleBnd.FasteningAngleA)cb, direction | angleDir, tf, DrawAxesFlag);
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_BUCKLE))
            {
                objID = draw.createFasteningAngleB(bp, (SimpleBnd.FasteningAngleB)cb, direction | angleDir, tf, DrawAxesFlag);
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_CS_SCREW))
            {
                objID = draw.createCSScrew(bp, (SimpleBnd.Screw)cb, direction, DrawAxesFlag);
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_CYL_SCREW))
            {
                objID = draw.createCylScrew(bp, (SimpleBnd.Screw)cb, direction, DrawAxesFlag);
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_WOOD_SCREW))
            {
                objID = draw.createWoodScrew(bp, (SimpleBnd.Screw)cb, direction, DrawAxesFlag);
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_CORK))
            {
                objID = draw.createCorkA(bp, (SimpleBnd.CorkA)cb, direction, DrawAxesFlag);
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_SHELF_HOLDER))
            {
                objID = draw.createShelfHolderA(bp, (SimpleBnd.ShelfHolderA)cb, direction, DrawAxesFlag);
            }
            else if (BndNodeType.containThisType(type, BndNodeType.TYPE_DOWEL))
            {
                objID = draw.createDowel(bp, (SimpleBnd.Dowel)cb, direction, DrawAxesFlag);
            }

            return objID;
        }

        /// <summary>
        /// Accepts any user binding when m_ubElem is empty; with 1 to 4 entries it adds this one
        /// and accepts, for example a fourth entry makes the count 5; from 5 on, only bindings
        /// already in the list are accepted.
        /// </summary>
        private bool canInsertUB(fo.bnd.UserBinding ub)
        {

            if (ub == null)
            {
                return false;
            }

            if (m_ubElem.Count == 0)
            {
                return true;
            }

            fo.CommonBinding cb = ub.getCommonBinding();

            if (m_ubElem.Count < 5)
            {
                m_ubElem.Add(cb);
                return true;
            }

            return m_ubElem.Contains(cb);
        }

        /// <summary>
        /// Inserts a block-based binding: in MODE_SALON the direction comes from cmpCtrl.InsertType
        /// instead of bndCtrl, and returns -1 with no binding or when canInsertUB refuses, in which
        /// case a warning is shown.
        /// </summary>
        private int insertUserBinding(BndTreeNode node, int type, Tform tf, double[] bp)
        {
            m_axes = null;

            int direction = this.bndCtrl.DirectionProp;

            if (m_mode == MODE_SALON) direction = cmpCtrl.InsertType;

            fo.bnd.UserBinding ubnd = BindingUtil.getUserBinding(node);

            if (ubnd == null) return -1;

            string[] path = BindingUtil.getFullNodePath(node);

            // default path - material is not first level folder : standart fasteners only
            string[] lpath = null;

            // The path without its root: a full path R, F, X gives lpath F, X, while a
            // single-element path leaves lpath null.
            if (path.Length > 1)
            {
                lpath = new string[path.Length - 1];
                
                int i = 0;
                while (i < lpath.Length)
                {
                    lpath[i] = path[i + 1];
                    i++;
                }
            }

            ubnd.ComponentryType = BndNodeType.isComponentryType(type);
            ubnd.setPath(lpath);

            int objID = -1;

            if (canInsertUB(ubnd))
            {
                if (m_mode == MODE_SALON)
                {
                    // for salon context root material folder it's a first level layer : lpath[0]
                    // for mebel context default layer
                    string layer = (lpath == null) ? DEF_LAYERNAME : lpath[0];
                                        
                    bCAD.createLayer(layer);
                    bCAD.setLayer(layer, true, true);
                }
                
                // lpath - replace on "material's path" after creating salon block
                // path - current path
                objID = ubnd.createBlock(bp, lpath ,direction, tf);
                m_axes = ubnd.getAxes();
            }
            else
            {
                objID = -1;

                MessageBox.Show(this, foStrings.ID_NO_LEGAL_SALON,
                                     this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return objID;
        }

        /// <summary>
        /// Resets the host transform to identity before drawing, sends standard types and all
        /// others down separate paths, and puts the resulting object ID into the host's temporary
        /// buffer.
        /// </summary>
        private int insertBinding(BndTreeNode node, double[] bp)
        {
            bCAD.setTformIdentity();

            Tform tf = new Tform();

            int type = node.NodeType;

            int objID = -1;

            if (BndNodeType.isStandartBindingType(type))
            {
                
                objID = insertStandartBinding(node, type, tf, bp);
            }
            else
            {
                objID = insertUserBinding(node, type, tf, bp);
            }

            bCAD.toTempBuf(objID);
            
            return objID;
        }

        /// <summary>
        /// Draws the selected binding at the origin, then prepares edtInsert to copy that object
        /// into place and closes with OK; room-bounded placement is used only in MODE_SALON with
        /// MoveCornerVertices off and when the model has a room.
        /// </summary>
        private void insertBindingMebel()
        {
            bool smart = (m_mode == MODE_SALON) & (cmpCtrl.MoveCornerVertices == false);

            BndTreeNode node = getTreeNode();
            // The layer is set before drawing so the new object goes onto it.
            setBindingLayer(node);

            double[] bp = new double[3];
            bp[0] = bp[1] = bp[2] = 0.0;
            int objID = insertBinding(getBndTreeNode(tvBinding.SelectedNode), bp);
            if (objID == -1)
            {
                MessageBox.Show(foStrings.LoadBlockFailed, foStrings.ID_DATA_READ_ERR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (smart)
            {
                fo.Room room = fo.Room.getModelRoom();
                if (room != null)
                {
                    edtInsert = new EditorInsertInRoom(_ctxt);
                    ((EditorInsertInRoom)edtInsert).Boundaries = room.BoundaryOut;
                    ((EditorInsertInRoom)edtInsert).UseObjectBounds = true;
                }
                else
                    edtInsert = new InsertObjectMulti(_ctxt);
            }
            else
            {
                edtInsert = new InsertObjectMulti(_ctxt);
            }

            Tform oTform = new Tform();

            // In MODE_MEBEL with ByViewFlag on, base points and the user coordinate system follow
            // the current view transform.
            bool mlcs = bndCtrl.ByViewFlag && m_mode == MODE_MEBEL;

            if (mlcs) oTform = bCAD.getViewTform();

            drarebex.geom.g3D.Point p = new drarebex.geom.g3D.Point(bp);
            int[] objList = { objID };
            PointsLayersList points = BoundingBox.BoundingBoxDirectionPointSet(objList, default(BoxDirectionEnum), mlcs);
            // If the origin is one of the bounding-box base points, the list starts on that point;
            // otherwise the origin is used as the starting point and the box points are loaded
            // after it.
            if (points.Contains(p))
            {
                edtInsert.BasePointsLayersList = new PointsLayersList();
                edtInsert.BasePointsLayersList.LoadData(points, mlcs);
                edtInsert.BasePointsLayersList.GoPoint(p);
            }
            else
            {
                edtInsert.BasePointsLayersList = new PointsLayersList(p, mlcs);
                edtInsert.BasePointsLayersList.LoadData(points, mlcs);
            }
            edtInsert.KeepSet = false;
            edtInsert.SetsListCycled = false;
            edtInsert.ObjsID = new int[] { objID };
            edtInsert.Copy = true;
            edtInsert.CoordinateSystemUser = new TformExt(oTform, true);

            InsertState = 1;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Makes the big preview follow this form's visibility: shown again and re-docked if
        /// toggled on, and hidden when the form hides.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Visible == true)
            {
                if (btnPreViewBig.Checked)
                {
                    preViewBig.Show();
                    setPreviewBigLocation();
                }
            }
            else
            {
                if (preViewBig.Visible)
                    preViewBig.Hide();
            }
        }

        /// <summary>
        /// Fills the detail fields from the user binding if the node has one, otherwise from its
        /// common binding; prices are rounded to 2 decimals with the locale delimiter followed by
        /// the currency sign, and group objects show no price.
        /// </summary>
        private void setBindingComment(BndTreeNode node)
        {
            edtComment.Text = String.Empty;
            edtCode.Text = String.Empty;
            edtProduser.Text = String.Empty;
            edtPrice.Text = String.Empty;

            char del = drarebex.util.Round.delimeter();

            if (node != null)
            {
                fo.bnd.UserBinding ub = BindingUtil.getUserBinding(node);

                if (ub != null)
                {
                    edtComment.Text = ub.Comment;
                    edtCode.Text = ub.Code; 
                    edtProduser.Text = (ub.Producer == null) ? string.Empty : ub.Producer.Name;
                    if (ub.GroupObject)
                    {
                        edtPrice.Text = String.Empty;
                    }
                    else
                    {
                        edtPrice.Text = drarebex.util.Round.round(ub.Price, 2, del, false) + "  " +
                                          ((ub.CurencyProp == null) ? string.Empty : ub.CurencyProp.indication);
                    }
                }
                else
                {
                    fo.CommonBinding cb = BindingUtil.getCommonBinding(node);

                    if (cb != null)
                    {
                        edtComment.Text = cb.comment;
                        edtCode.Text = cb.code;
                        edtProduser.Text = (cb.produser == null) ? string.Empty : cb.produser;
                        edtPrice.Text = drarebex.util.Round.round(cb.price, 2, del, false) + "  " +
                                          ((cb.currency == null) ? string.Empty : cb.currency.indication);

                    }
                }
            }
        }

        /// <summary>
        /// A single selection change updates the option panels and buttons, the previews and the
        /// detail fields.
        /// </summary>
        private void tvBinding_afterSelect(object source, TreeViewEventArgs e)
        {
            BndTreeNode node = getBndTreeNode(e.Node);

            setContolState(node);

            setPreviewImage(node);

            setBindingComment(node);
        }

        /// <summary>
        /// The host pane is hidden while the binding is drawn and shown again afterwards; the path
        /// is recorded first so SelectLast can return to this node.
        /// </summary>
        private void butInsert_click(object source, EventArgs e)
        {
            TreeNode selectedNode = this.tvBinding.SelectedNode;
            if (selectedNode != null)
            {
                lastSelectedNode = selectedNode.FullPath;
            }

            bCAD.showPane(false);
            insertBindingMebel();
            bCAD.showPane(true);
        }

        private void butExit_click(object source, EventArgs e) 
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Standard types go to the per-type edit forms, and every other type goes to the shared
        /// user binding editor.
        /// </summary>
        private void butEdit_click(object source, EventArgs e)
        {
            BndTreeNode node = getBndTreeNode(tvBinding.SelectedNode);
            if (node == null) return;
            
            int type = node.NodeType;

            if (BndNodeType.isStandartBindingType(type))
            {
                editSimpleBinding(node);
            }
            else
            {
                editUserBinding(node);
            }
        }

        /// <summary>
        /// Swaps an open-folder icon for its closed counterpart in pair A or B; nodes with any
        /// other icon are left alone, and the next handler does the reverse on expand.
        /// </summary>
        private void tvBinding_beforeCollapse(object source, TreeViewCancelEventArgs e)
        {
            int imgIdx = e.Node.ImageIndex;

            if (imgIdx == BindingUtil.EXPAND_A)
            {
                imgIdx = BindingUtil.COLLAPSE_A;
            }
            else if (imgIdx == BindingUtil.EXPAND_B)
            {
                imgIdx = BindingUtil.COLLAPSE_B;
            }
            else return;

            BindingUtil.setNodeImageIndex(e.Node, imgIdx);
        }

        private void tvBinding_beforeExpand(object source, TreeViewCancelEventArgs e)
        {
            int imgIdx = e.Node.ImageIndex;

            if (imgIdx == BindingUtil.COLLAPSE_A)
            {
                imgIdx = BindingUtil.EXPAND_A;
            }
            else if (imgIdx == BindingUtil.COLLAPSE_B)
            {
                imgIdx = BindingUtil.EXPAND_B;
            }
            else return;

            BindingUtil.setNodeImageIndex(e.Node, imgIdx);
        }

        /// <summary>
        /// On first activation every root except index 1 is expanded, then the node found by
        /// SelectLast, or the first root, is scrolled into view and selected; this assumes
        /// tvBinding has at least one root.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            if (m_firstTime)
            {
                TreeNode tn = tvBinding.Nodes[0];
                TreeNode next;
                do
                {
                    if (tn.Index != 1)
                        tn.Expand();
                    next = tn.NextNode;
                    tn = next;
                } while (next != null);

                if (_parsedNode != null)
                {
                    tn = _parsedNode;
                    _parsedNode = null;
                }
                else
                {
                    tn = tvBinding.Nodes[0];
                }

                tn.EnsureVisible();
                tvBinding.SelectedNode = tn;
            }

            if (m_legal_bCAD == false && m_firstTime)
            {
                m_firstTime = false;

                MessageBox.Show(this, foStrings.ID_NO_LEGAL,
                                     this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            m_firstTime = false;
        }

        /// <summary>
        /// Saves settings, then writes the catalogues: material lists only if something was edited,
        /// the standard catalogue on every close in MODE_MEBEL, and the block catalogue only after
        /// user binding changes; both databases are then unlocked, with any failure logged.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            writeINI();

            if (m_legal_bCAD)
            {
                bool createBakFile = reg.readCreateBak();

                if (userBndForm != null) userBndForm.clearClipboard();

                if (_saveSimpleBnd || m_saveUserBnd)
                {
                    ReadWriteMaterial.setCreateBakFile(createBakFile);
                    ReadWriteMaterial.writeProducer(MATERIALDIR, m_producer);
                    ReadWriteMaterial.writeCurrency(MATERIALDIR, m_currency);
                    ReadWriteMaterial.writeOperation(MATERIALDIR, m_currency, m_operation);
                }

                if (m_mode == MODE_MEBEL)
                {
                    ReadWriteSmpBinding.CreateBakFile = createBakFile;
                    m_rsBnd.writeBinding(m_bnd);
                }

                if (m_saveUserBnd)
                {
                    ReadWriteBinding.CreateBakFile = createBakFile;
                    ReadWriteBinding.writeBindingData(BINDINGDIR, m_producer, m_currency, m_block, m_operation, m_bndtree, m_componentry);
                }
            }


            try
            {
                ReadWriteBinding.unlockBD();
                ReadWriteSmpBinding.unlockBD();
            }
            catch (Exception ex)
            {
                baseDir.traceErrorMessage(ex);
            }

            // A non-modal form also ends the host tool, since no dialog caller is waiting for a
            // result.
            if (this.Modal == false)
                _ctxt.StopTool();

            // The base call raises FormClosing, so the handler OnFormClosing(object, ...) that
            // saves the search checkbox runs after the writes above.
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Read-only views of the current fastener options in bndCtrl.
        /// </summary>
        public bool DrawAxesFlag
        {
            get { return bndCtrl.DrawAxesFlag; }
        }

        public int BodyColor
        {
            get { return bndCtrl.BodyColor; }
        }

        public int AxesColor
        {
            get { return bndCtrl.AxesColor; }
        }

        /// <summary>
        /// Performs no insert itself; it records the selection and reports InsertState 7 with an OK
        /// result.
        /// </summary>
        private void butInsertBy_click(object source, EventArgs e)
        {
            TreeNode selectedNode = this.tvBinding.SelectedNode;
            if (selectedNode != null)
            {
                lastSelectedNode = selectedNode.FullPath;
            }

            InsertState = 7;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btPreViewBig_checkedChanged(object source, EventArgs e)
        {
            // Acts only on events from the preview toggle itself.
            if (source != btnPreViewBig)
                return;

            if (btnPreViewBig.Checked)
            {
                preViewBig.Show();
                setPreviewBigLocation();
            }
            else
            {
                preViewBig.Hide();
            }
        }

        /// <summary>
        /// Keeps the big preview attached to the form while it is dragged.
        /// </summary>
        private void Binding_Form_move(object source, System.EventArgs e)
        {
            setPreviewBigLocation();
        }

        #region Search Binding

        private Font _markFont;
        private Font _normFont;
        /// <summary>
        /// Walks the tree one path segment per level, taking the first node whose text matches
        /// exactly; at the last segment it collapses everything, expands the ancestors and stores
        /// the node in _parsedNode, and any segment without a match ends the walk silently.
        /// </summary>
        private void ParseNodes(string[] path, TreeNodeCollection nodes, int index)
        {
            string s = path[index];
            for (int i = 0; i < nodes.Count; i++)
            {
                TreeNode node = nodes[i];
                if (node.Text == s)
                {
                    if (index == path.Length - 1)
                    {
                        tvBinding.CollapseAll();
                        TreeNode p = node.Parent;
                        while (p != null)
                        {
                            p.Expand();
                            p = p.Parent;
                        }
                        _parsedNode = node;
                        node.EnsureVisible();
                        return;
                    }
                    ParseNodes(path, node.Nodes, ++index);
                    return;
                }
            }
        }

        /// <summary>
        /// Turns lastSelectedNode back into tree segments using the same backslash separator that
        /// FullPath joins with, then looks the node up; the result is used by OnActivated on first
        /// activation.
        /// </summary>
        public void SelectLast()
        {
            if (String.IsNullOrEmpty(lastSelectedNode))
            {
                return;
            }

            string[] path = lastSelectedNode.Split(separators, StringSplitOptions.None);
            if (path == null)
            {
                return;
            }

            if (tvBinding.Nodes.Count == 0)
            {
                return;
            }

            TreeNodeCollection nodes = tvBinding.Nodes; 
            ParseNodes(path, nodes, 0);
        }

        /// <summary>
        /// Searches below the selected node, or below its parent if it is a leaf, or below the
        /// first root if nothing is selected; an unchecked criterion is passed as an empty string,
        /// and the search form is disposed once its values have been read.
        /// </summary>
        private void OnSearchBinding(object sender, EventArgs e)
        {
            SearchBindinglForm _form = new SearchBindinglForm((ListMat)null);
            DialogResult form_result = _ctxt.ShowModalForm(_form);
            if (form_result != DialogResult.OK)
            {
                return;
            }

            bool name = _form.chkName.Checked;
            bool code = _form.chkCode.Checked;
            bool comment = _form.chkComment.Checked;
            bool producer = _form.chkProduser.Checked;
            bool infolders = _form.chkInFolders.Checked;

            string n = name ? _form.edtName.Text : String.Empty;
            string c = code ? _form.edtCode.Text : String.Empty;
            string cm = comment ? _form.edtComment.Text : String.Empty;
            string p = producer ? _form.cmbProduser.Text : String.Empty;

            _form.Dispose();
            _form = null;

            TreeNode node = tvBinding.SelectedNode;
            if (node == null)
            {
                if (tvBinding.Nodes.Count == 0)
                {
                    return;
                }
                node = tvBinding.Nodes[0];
            }
            else
            {
                if (node.FirstNode == null)
                {
                    node = node.Parent;
                }
            }

            SearchBinding sb = new SearchBinding();
            List<TreeNode> list = sb.tryFind(node, n, c, cm, p);
            // A successful search first clears the earlier marks and then marks the new hits; with
            // no hits the earlier marks stay and the cancel button keeps matching whether any
            // remain.
            if (list.Count > 0)
            {
                OnCancelSearch(null, EventArgs.Empty);
                _findBindingList.AddRange(list);
                OnMarkBindings();
            }
            else
            {
                MessageBox.Show(foStrings.ID_nothing_found);
            }

            tvBinding.SelectedNode = node;
            btnCancelSearch.Enabled = (_findBindingList.Count > 0);
        }

        /// <summary>
        /// Switches the node between bold and normal fonts; marking also expands every ancestor and
        /// scrolls the node into view.
        /// </summary>
        private void MarkNode(TreeNode node, bool mark)
        {
            node.NodeFont = (mark) ? _markFont : _normFont;

            node.Text = node.Text;//refresh 

            if (mark)
            {
                TreeNode p = node;
                while ((p = p.Parent) != null)
                {
                    p.Expand();
                }
                node.EnsureVisible();
            }
        }

        /// <summary>
        /// Collapses the whole tree first, so afterwards only the branches leading to hits are
        /// open; updates are batched between BeginUpdate and EndUpdate.
        /// </summary>
        private void OnMarkBindings()
        {
            if (_findBindingList.Count == 0)
            {
                return;
            }

            Cursor defaultCursor = Cursor.Current;
            this.Cursor = Cursors.WaitCursor;

            tvBinding.BeginUpdate();
            tvBinding.CollapseAll();
            
            for (int i = 0; i < _findBindingList.Count; i++)
            {
                TreeNode node = _findBindingList[i];
                MarkNode(node, true);
            }

            tvBinding.EndUpdate();

            this.Cursor = defaultCursor;
        }

        /// <summary>
        /// Restores the normal font on every hit and empties the list; OnSearchBinding also calls
        /// it directly to drop the earlier results.
        /// </summary>
        private void OnCancelSearch(object sender, EventArgs e)
        {
            Cursor defaultCursor = Cursor.Current;
            this.Cursor = Cursors.WaitCursor;

            tvBinding.BeginUpdate();

            for (int i = 0; i < _findBindingList.Count; i++)
            {
                TreeNode node = _findBindingList[i];
                MarkNode(node, false);

            }

            tvBinding.EndUpdate();

            this.Cursor = defaultCursor;

            _findBindingList.Clear();
            btnCancelSearch.Enabled = false;

        }

        /// <summary>
        /// Saves the find-previous checkbox under a separate setting for each mode.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_mode == MODE_MEBEL)
            {
                FurBindingSettings.Default.FindPrevItem = chkFindPrevItem.Checked;
            }
            else
            {
                FurBindingSettings.Default.FindPrevItemSalon = chkFindPrevItem.Checked;
            }
            
            FurBindingSettings.Default.Save();
        }

        /// <summary>
        /// Escape closes with Abort, which differs from Exit's Cancel, and reports the key as not
        /// handled; all other keys get the default handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }
            else
                return base.ProcessDialogKey(keyData);

            return false;
        }

        #endregion

        #region History

        /// <summary>
        /// Steps the host's plugin undo once and moves one step from the undo count to the redo
        /// count; the button is disabled at zero, so a click only comes with a positive count.
        /// </summary>
        private void OnUndo(object sender, EventArgs e)
        {
            bCAD4.Editor ed = new bCAD4.Editor(_ctxt);
            ed.onPluginUndo();
            _undoSteps--;
            btnUndo.Enabled = _undoSteps > 0;
            _redoSteps++;
            btnRedo.Enabled = _redoSteps > 0;
        }

        private void OnRedo(object sender, EventArgs e)
        {
            bCAD4.Editor ed = new bCAD4.Editor(_ctxt);
            ed.onPluginRedo();
            _redoSteps--;
            btnRedo.Enabled = _redoSteps > 0;
            _undoSteps++;
            btnUndo.Enabled = _undoSteps > 0;
        }

        #endregion History

        /// <summary>
        /// Matches the default TreeView path separator used by FullPath when lastSelectedNode is
        /// recorded.
        /// </summary>
        private string[] separators = { "\\" };
    }
}

/*
 * Builds and prepares the material bank editor window. The constructor runs the designer setup,
 * fixes the minimum sizes of the split panels and records the designer size as the smallest window
 * size, then calls init. init reads the write permission and edition flags, builds the hidden
 * assortment panel and two scratch objects, reads the data lists, creates the preview windows,
 * fills the edit controls first for an assortment and then for a material, and builds the material
 * tree. Window size and preview options are restored by readINI and saved by writeINI. Dispose
 * closes the preview windows that initPreview created.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.ComponentModel;
using System.Resources;
using SimpleBnd;
using drarebex;
using Controls;
using fo;
using fo.bnd;
using fo.material;
using fo.ui;
using CyteRel;
using CyteRel.bCAD4;
using CyteRel.Plugins;

namespace CyteRel.Plugins.Furniture.MaterialEditor
{
    public partial class EditMaterial : Form
    {
        private const string PROFILE_FILE_NAME = "material\\Profile";

        /// <summary>
        /// Smallest allowed window width and height. The constructor sets them from the designer
        /// size before init runs, and readINI raises any smaller stored size to them. They are
        /// static, so every new editor overwrites them.
        /// </summary>
        static int WND_W_MIN, WND_H_MIN;

        /// <summary>
        /// Editor context passed to the constructor and held for the life of the form.
        /// </summary>
        private CyteRel.bCAD4.bCADEditor _ctxt;
        /// <summary>
        /// Index of the selected tree node; -1 means no node, and init resets it to that.
        /// </summary>
        private int m_nodeIndex = -1;
        private bool m_firstTime = true;
        private string _edtName = String.Empty;
        private string _edtCode = String.Empty;
        private string _edtPrice = String.Empty;
        private string _edtComment = String.Empty;
        /// <summary>
        /// Cached texts of the edit boxes, all empty at start.
        /// </summary>
        private string _edtOverD = String.Empty, _edtLen = String.Empty, _edtWidth = String.Empty, _edtThickness = String.Empty, _edtDensity = String.Empty;

        private fo.material.ListMat _visualPropList;
        private fo.material.ListMat _textureList;
        private fo.material.ListMat _producerList;
        private fo.material.ListMat _currencyList;
        private fo.material.ListMat _operationList;
        private fo.material.ListMat _favouriteList;
        private SimpleBnd.Binding _simpleBinding;
        private BindingTreeNode _bindingTree;
        private BindingTreeNode _componentryTree;
        private fo.material.ListMat m_blockList;
        private ReadWriteSmpBinding m_rwBnd;
        /// <summary>
        /// m_clipboard holds a cut or copied tree node; init clears it and sets
        /// m_clipboardNodeIndex to -1.
        /// </summary>
        private MatTreeNode m_materialTree, m_clipboard;
        private FavTreeContainer m_favTree;
        private ContBase.ContourTreeNode m_contourTree;    
        private int m_clipboardNodeIndex;

        /// <summary>
        /// _data is the object the edit controls currently show. init points it at the assortment
        /// scratch object and then at the material scratch object.
        /// </summary>
        private ListObject _data, _editMatNode;
        private List<AccOperationProp> m_matOpList;
        private List<AccMaterialProp> m_accMatList;
        private OperationProp m_dataOp;
        private ContBase.Contour m_aCont;
        private string[] m_aContPath;
        private EditProducer m_editProducer;
        private EditCurrency m_editCurrency;
        private RenameForm m_renameForm;
        private SelContForm m_selContForm;
        /// <summary>
        /// Paste and selection flags; init sets them all to false.
        /// </summary>
        private bool m_canPaste,m_matAccSel,m_matMainSel,m_matOpSel;
        private int m_mode;
        private Hashtable m_measureTable;
        private string[] m_treePath;
        /// <summary>
        /// Selected indexes in the attendant-material and operation lists; -1 means none.
        /// </summary>
        private int m_selIndAcc;
        private int m_selIndOp;
        /// <summary>
        /// m_legal_bCAD is true when the host is not a demo, and m_mebelPro is true when it is the
        /// pro edition. Both are set in init.
        /// </summary>
        private bool m_legal_bCAD, m_mebelPro;
        /// <summary>
        /// Top-level nodes built from m_materialTree by createTree. init selects element 0, so the
        /// array must not be empty.
        /// </summary>
        private System.Windows.Forms.TreeNode[] m_materialView;
        private List<System.Windows.Forms.TreeNode> _findMaterialList;//list of found material
        /// <summary>
        /// Tab index captured at the end of init.
        /// </summary>
        private int m_curTabPage;

        /// <summary>
        /// Set by MarkFonts: the system dialog font and a bold copy of it at the same point size.
        /// </summary>
        private Font _markFont, _normFont;

        private AssortmentCtrl m_aCtrl;
        public Button _editButton;
        private System.Windows.Forms.TreeNode _editNode;
        public VisualProp _editProp;                        // Edited visual properties 
        private System.Windows.Forms.TreeNode old_node;
        /// <summary>
        /// Computed at field initialization, before the constructor body runs. The path ends with a
        /// backslash, so a file name can be appended directly.
        /// </summary>
        private string materialDIR = drarebex.sys.baseDir.getDataBankDir() + "material\\";

        internal ViewIMGForm faceView;
        internal ViewIMGForm backView;
        internal ViewIMGForm edgeView;
        internal PreviewProfForm previewSec;
        internal System.Windows.Forms.Button butDelFav;
        internal System.Windows.Forms.Button butFromDrawFav;
        internal System.Windows.Forms.Button butDwFav;
        internal System.Windows.Forms.Button butUpFav;
        internal System.Windows.Forms.Button butSortFav;
        internal System.Windows.Forms.Button butSetFav;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnFaceEdge;
        private System.Windows.Forms.Button btnFaceBack;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Button btnSearchMaterial;
        private System.Windows.Forms.Button btnCancelSearch;
        private System.Windows.Forms.CheckBox chkShortName;
        private System.Windows.Forms.CheckBox chkShowToolTips;
        private System.Windows.Forms.Button btnTestBank;
        private System.Windows.Forms.Button btnChangeOperations;
        private System.Windows.Forms.Button btnChangeAttendantMaterials;

        /// <summary>
        /// Designer component container; Dispose releases it together with the preview windows.
        /// </summary>
        [Obfuscation(Exclude = true)]
        private System.ComponentModel.IContainer components;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.ComboBox cboCurrency;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butProdEdit;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblEdge;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblBack;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblFace;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblThicknessM;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TabControl tabCtrl;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TabPage tabPage1;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblWidthM;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblLenM;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblWidth;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TreeView treeViewMainMat;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butExit;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtThickness;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblThickness;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtWidth;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.ContextMenu contextMenu;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtLen;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblLen;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtPrice;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblPrice;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.ComboBox cboMeasureType;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblMeasureType;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.ComboBox cboProducer;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblProducer;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtCode;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.ImageList imageListTree;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblCode;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtName;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblName;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TreeView treeViewMat;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TabPage tabPage3;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TabPage tabPage2;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem nmuRename;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem menuItem2;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem mnuCut;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem mnuCopy;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem mnuPaste;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem menuItem6;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem mnuMoveUp;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem mnuMoveDown;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem mnuDelete;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem mnuFolder;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butCurEdit;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox chBoxTexture;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblComment;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtComment;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TreeView treeViewMatAcc;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ListView lVAcc;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ColumnHeader columnHeader1;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butSetMatAcc;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TreeView treeViewMatOp;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ColumnHeader columnHeader2;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ListView lVOp;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butSetMatOp;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ListBox listBoxOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtCommentOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblNameOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtNameOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblMeasureTypeOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.ComboBox cboMeasureTypeOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblPriceOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtPriceOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblCommentOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.ComboBox cboCurrencyOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butCurrencyOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblDensity;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtDensity;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblDensityM;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ColumnHeader columnHeader3;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ColumnHeader columnHeader4;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtNorm;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ColumnHeader columnHeader5;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ToolTip toolTip;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblOverD;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtOverD;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox lblCaption;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label lblCodeOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtCodeOp;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TabPage tabPage4;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TreeView treeViewFav;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TreeView treeViewMatToFav;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ComboBox cboSchemaFav;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butCut;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butPast;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butCopy;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butRename;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butFolder;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butSet;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butDelete;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butSort;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butSortOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butDelMat;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butDelMatOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butDelOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butRenameOp;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butSetOp;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butRenameSchemaFav;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butDelSchemaFav;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butAddSchemaFav;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button btnMoveUp;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button btnMoveDown;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox btTexturePreview;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button btFace;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button btBack;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button btEdge;

        /// <summary>
        /// The order matters here. InitializeComponent must create the controls before they are
        /// sized. The window size is recorded before init, so readINI clamps against the designer
        /// size. m_matOpList is created only after init, so any code reached from init still sees
        /// it as null.
        /// </summary>
        public EditMaterial(CyteRel.bCAD4.bCADEditor ctxt)
        {
            InitializeComponent();

            // Keeps the second panel of each of the four split containers at least 260 pixels in
            // size.
            this.splitContainer1.Panel2MinSize = 260;
            this.splitContainer2.Panel2MinSize = 260;
            this.splitContainer3.Panel2MinSize = 260;
            this.splitContainer4.Panel2MinSize = 260;
            _ctxt = ctxt;
            WND_W_MIN = this.Width;
            WND_H_MIN = this.Height;

            init();
            m_matOpList = new List<AccOperationProp>();
        }

        /// <summary>
        /// Two scratch objects made by initTemporaryObjects: index 0 is a MaterialProp and index 1
        /// an Assortment. init uses them to prime the edit controls.
        /// </summary>
        ListObject[] m_tmpObj;
        /// <summary>
        /// When disposing, also releases the three image viewers and the section preview. These are
        /// owned windows made in initPreview; the null checks skip any that were never created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (faceView != null)
                    faceView.Dispose();
                if (backView != null)
                    backView.Dispose();
                if (edgeView != null)
                    edgeView.Dispose();
                if (previewSec != null)
                    previewSec.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Returns the name of the object being edited, or an empty string when _data is null.
        /// After construction _data is the material scratch object.
        /// </summary>
        public string MaterialName
        {
            get
            {
                string name = string.Empty;
                if (_data != null)
                    name = _data.Name;
                return name;
            }
        }
        /// <summary>
        /// Sets tooltips for the tree and operation buttons and the window title, then the names of
        /// the list view columns. The title gets a read-only suffix when canWriteDataBank is false,
        /// so init must set that flag first. lVAcc must have at least three columns and lVOp at
        /// least two, or the indexing throws.
        /// </summary>
        private void setLanguage()
        {
            toolTip.SetToolTip(butDelete, foStrings.IDS_DELETE_ITEM);
            toolTip.SetToolTip(butFolder, foStrings.IDS_CREATE_FOLDER);
            toolTip.SetToolTip(butRename, foStrings.ID_RENAME_ITEM);
            toolTip.SetToolTip(butCut, foStrings.IDS_CUT);
            toolTip.SetToolTip(butCopy, foStrings.IDS_COPY);
            toolTip.SetToolTip(butPast, foStrings.ID_PAST);
            toolTip.SetToolTip(butSet, foStrings.ID_SAVE_ITEM);
            toolTip.SetToolTip(butDelOp, foStrings.IDS_DELETE_ITEM);
            toolTip.SetToolTip(butRenameOp, foStrings.ID_RENAME_ITEM);
            toolTip.SetToolTip(butSetOp, foStrings.ID_SAVE_ITEM);
            toolTip.SetToolTip(butDelMat, foStrings.IDS_DELETE_ITEM);
            toolTip.SetToolTip(butDelMatOp, foStrings.IDS_DELETE_ITEM);
            string tmp = foStrings.ID_MAT_BANK;
            if (canWriteDataBank) Text = tmp; else Text = tmp + " (" + foStrings.ID_READ_ONLY + ")";

            lVAcc.Columns[0].Name = foStrings.ID_MAT_ATT;
            lVAcc.Columns[1].Name = foStrings.ID_RATE;
            lVAcc.Columns[2].Name = foStrings.IDS_DIM;

            lVOp.Columns[0].Name = foStrings.ID_OP_ATT;
            lVOp.Columns[1].Name = foStrings.ID_RATE;

            lblOverD.Text = foStrings.ID_OVERDRAFT;
        }
        /// <summary>
        /// Adds an AssortmentCtrl at (2,2) inside the right panel of splitContainer4, anchored on
        /// all four sides and hidden. Its buttons and text boxes are wired to the same handlers the
        /// form's own controls use, so leaving a field on either panel runs the same validation.
        /// The folder, sort, save, producer and currency buttons start disabled.
        /// </summary>
        private void initControl()
        {
            m_aCtrl = new AssortmentCtrl();
            splitContainer4.Panel2.Controls.Add(m_aCtrl);
            m_aCtrl.Visible = false;
            m_aCtrl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) |
              (AnchorStyles.Left | AnchorStyles.Right);

            Point p = new Point(2, 2);
            m_aCtrl.Location = p;
            m_aCtrl.BringToFront();
            m_aCtrl.butSec.Click += new EventHandler(this.butSec_click);
            m_aCtrl.butProdEdit.Click += new EventHandler(this.butProdEdit_click);
            m_aCtrl.butProfMat.Click += new EventHandler(this.butProfMat_click);
            m_aCtrl.butCurEdit.Click += new EventHandler(this.butCurEdit_click);
            m_aCtrl.butAddVisual.Click += new EventHandler(this.butAddVisual_click);
            m_aCtrl.edtTypeName.Leave += new EventHandler(this.edtString_leave);
            m_aCtrl.edtCode.Leave += new EventHandler(this.edtString_leave);
            m_aCtrl.edtPrice.Leave += new EventHandler(this.edt_leave);
            m_aCtrl.edtOverD.Leave += new EventHandler(this.edt_leave);
            m_aCtrl.edtLen.Leave += new EventHandler(this.edt_leave);
            m_aCtrl.edtDensity.Leave += new EventHandler(this.edt_leave);
            m_aCtrl.edtDimentionType.Leave += new EventHandler(this.edtMatA_leave);
            m_aCtrl.edtMaterialName.Leave += new EventHandler(this.edtMatA_leave);
            m_aCtrl.btFace.Click += new EventHandler(OnAppirance);
            m_aCtrl.btTexturePreview.CheckedChanged += new EventHandler(this.btTexturePreview_checkedChanged);
            m_aCtrl.butSec.ClientSizeChanged += new System.EventHandler(this.butSec_ClientSizeChanged);

            butFolder.Enabled = false;
            butSort.Enabled = false;
            butSet.Enabled = false;
            butProdEdit.Enabled = false;
            butCurEdit.Enabled = false;

        }
        /// <summary>
        /// Redraws the section button caption whenever the button is resized. It uses the current
        /// contour's name and path, or the no-section text when m_aCont is null.
        /// </summary>
        public void butSec_ClientSizeChanged(object sender, EventArgs e)
        {
            setButtonText(m_aCtrl.butSec, ((m_aCont == null) ? null : m_aCont.Name), m_aContPath, foStrings.ID_SECTION_NO);
        }
        private void initTemporaryObjects()
        {
            m_tmpObj = new ListObject[2];
            m_tmpObj[0] = new MaterialProp();
            m_tmpObj[1] = new Assortment();

        }
        /// <summary>
        /// Runs only once, because it returns when faceView already exists. It creates the face,
        /// back and edge image viewers and the section preview. Each is owned by this form, so they
        /// stay above it and close with it, and all four share one Closing handler. Each viewer is
        /// marked used or unused from the enabled state of its matching button.
        /// </summary>
        private void initPreview()
        {
            if (faceView == null)
            {
                faceView = new ViewIMGForm();
                backView = new ViewIMGForm();
                edgeView = new ViewIMGForm();
                faceView.Text = foStrings.IDS_FACE;
                backView.Text = foStrings.IDS_BACK;
                edgeView.Text = foStrings.IDS_EDGE;

                // Unlike PATH, the default image folder has no trailing separator.
                faceView.DefaultImagePath = backView.DefaultImagePath = edgeView.DefaultImagePath = drarebex.sys.baseDir.getDataBankDir() + "material";
                faceView.ImageBackgroundColor = backView.ImageBackgroundColor = edgeView.ImageBackgroundColor = Color.White;

                previewSec = new PreviewProfForm();
                previewSec.setConstCaptionPart(foStrings.ID_SECTION_LBL);

                faceView.Owner = this;
                faceView.Closing += new CancelEventHandler(previewMaterial_closing);

                backView.Owner = this;
                backView.Closing += new CancelEventHandler(previewMaterial_closing);

                edgeView.Owner = this;
                edgeView.Closing += new CancelEventHandler(previewMaterial_closing);

                previewSec.Owner = this;
                previewSec.Closing += new CancelEventHandler(previewMaterial_closing);

                updatePrewiewMaterial();

                faceView.setUsed(btFace.Enabled);
                backView.setUsed(btBack.Enabled);
                edgeView.setUsed(btEdge.Enabled);
            }
        }
        /// <summary>
        /// Sets _normFont to the system dialog font and builds _markFont as a bold font of the same
        /// family and point size.
        /// </summary>
        private void MarkFonts()
        {
            _normFont = System.Drawing.SystemFonts.DialogFont;
            string strCaption = _normFont.FontFamily.Name;
            float floatCaptionSize = _normFont.SizeInPoints;
            _markFont = new Font(strCaption, floatCaptionSize, FontStyle.Bold);
        }
        /// <summary>
        /// The order of steps matters. canWriteDataBank must be set before setLanguage writes the
        /// title. The lists must be created before readData fills them. The previews are created
        /// after the data is read. readINI runs last, after the minimum window size is known and
        /// the controls exist.
        /// </summary>
        private void init()
        {
            canWriteDataBank = fo.material.ReadWriteMaterial.canWrite();
            initControl();
            initTemporaryObjects();
            PATH = drarebex.sys.baseDir.getDataBankDir() + "material\\";
            _findMaterialList = new List<System.Windows.Forms.TreeNode>();
            MarkFonts();
            setLanguage();
            m_legal_bCAD = !bCAD.isDemo();
            m_mebelPro = bCAD.isPro();
            m_dataOp = new OperationProp();
            m_materialTree = initTree();
            _visualPropList = new ListMat();
            _textureList = new ListMat();
            _producerList = new ListMat();
            _currencyList = new ListMat();
            _operationList = new ListMat();
            m_blockList = new ListMat();
            _favouriteList = new ListMat();
            m_editProducer = null;
            m_editCurrency = null;

            m_clipboard = null;
            m_clipboardNodeIndex = -1;
            m_nodeIndex = -1;
            m_selIndAcc = -1;
            m_selIndOp = -1;
            m_renameForm = null;
            m_selContForm = null;
            m_canPaste = false;
            m_matAccSel = false;
            m_matMainSel = false;
            m_matOpSel = false;
            m_treePath = null;
            fillMeasureType();
            readData();

            initPreview();

            // The two passes fill the edit controls first from the Assortment and then from the
            // MaterialProp. _data therefore ends pointing at the material object.
            _data = m_tmpObj[1];//ассортимент
            setMaterial_EditCtrl();
            setMaterial();
            _data = m_tmpObj[0];//материал
            setMaterial_EditCtrl();
            setMaterial();

            // Builds the view nodes from the material tree, puts them into treeViewMat and selects
            // the first top-level node.
            m_materialView = createTree(m_materialTree);
            setNodesToViews(treeViewMat, treeViewMat, m_materialView);
            treeViewMat.SelectedNode = m_materialView[0];
            
            m_curTabPage = tabCtrl.SelectedIndex;

            treeViewMatOp.ShowNodeToolTips = true;
            treeViewMat.ShowNodeToolTips = true;
            treeViewMatToFav.ShowNodeToolTips = true;
            treeViewMainMat.ShowNodeToolTips = true;

            // These four controls start hidden. In readINI, chkShowToolTips is shown only when
            // chkShortName is both visible and checked, so it stays hidden after init.
            chkShortName.Visible = false;
            btnChangeOperations.Visible = false;
            btnChangeAttendantMaterials.Visible = false;
            chkShowToolTips.Visible = false;
            readINI();

            // The test button shows only while the first tab is selected.
            btnTestBank.Visible = tabCtrl.SelectedIndex == 0;
        }
        /// <summary>
        /// Names the root node with the window title, including any read-only suffix set by
        /// setLanguage. It then names the eight fixed category nodes at indexes 0 to 7, so the tree
        /// must have at least eight children.
        /// </summary>
        private void setMatTreeNodeStrings(MatTreeNode tree)
        {
            tree.Data.Name = Text;
            tree.getNode(0).Data.Name = BOARD_CORE_MAT;
            tree.getNode(1).Data.Name = BOARD_PLANE_MAT;
            tree.getNode(2).Data.Name = BOARD_EDGE_MAT;
            tree.getNode(3).Data.Name = PROFILE_CORE_MAT;
            tree.getNode(4).Data.Name = PROFILE_COVER_MAT;
            tree.getNode(5).Data.Name = ASSORTMENT;
            tree.getNode(6).Data.Name = ACCESSORYMAT;
            tree.getNode(7).Data.Name = SALON_MAT;
        }
        /// <summary>
        /// Creates the standard category tree and gives it the display names through
        /// setMatTreeNodeStrings.
        /// </summary>
        private MatTreeNode initTree()
        {
            MatTreeNode materialTree = MaterialUtil.initMaterialTreeNode();
            setMatTreeNodeStrings(materialTree);
            return materialTree;
        }
        /// <summary>
        /// Stacks the previews at the right edge of the form, starting at the form's top. The X
        /// value is the client origin plus the form width, minus the fixed frame border. For
        /// example, a client left of 108, a width of 800 and a border of 3 give 905. The face view
        /// sits at the top. The back and section previews share the point below it, so they
        /// overlap. The edge view sits below the back view.
        /// </summary>
        public virtual void setPreviewLocation()
        {
            if (faceView != null)
            {
                Point p = this.PointToScreen(new Point(this.Width, this.Height));
                p.X = p.X - new Point(System.Windows.Forms.SystemInformation.FixedFrameBorderSize).X;
                p.Y = Location.Y;
                faceView.Location = p;
                faceView.setUsed(btFace.Enabled);
                p.Y = p.Y + faceView.Height;
                backView.Location = p;
                backView.setUsed(btBack.Enabled);
                previewSec.Location = p;
                if (m_aCont != null)
                    previewSec.setContour(m_aCont);
                p.Y = p.Y + backView.Height;
                edgeView.Location = p;
                edgeView.setUsed(btEdge.Enabled);
            }
        }
        /// <summary>
        /// Restores the saved window size, raising each dimension to at least the designer size.
        /// For example, a saved width of 500 against a minimum of 700 becomes 700. It also restores
        /// the preview toggle and the two check boxes.
        /// </summary>
        private void readINI()
        {
            int iHeight = FurnitureSettings.Default.MaterialWinHeight;
            int iWidth = FurnitureSettings.Default.MaterialWinWidth;
            if (iHeight < WND_H_MIN)
                iHeight = WND_H_MIN;
            if (iWidth < WND_W_MIN)
                iWidth = WND_W_MIN;

            Height = iHeight;
            Width = iWidth;
            btTexturePreview.Checked = FurnitureSettings.Default.MaterialPreviewMaterialON;
            chkShortName.Checked = Settings.Default.ShortName;
            chkShowToolTips.Checked = Settings.Default.ShowToolTips;
            chkShowToolTips.Visible = chkShortName.Visible && chkShortName.Checked;
        }
        /// <summary>
        /// Stores the window size and preview toggle in the furniture settings and the check boxes
        /// in the general settings, saving each store.
        /// </summary>
        private void writeINI()
        {
            FurnitureSettings.Default.MaterialWinHeight = Height;
            FurnitureSettings.Default.MaterialWinWidth = Width;
            FurnitureSettings.Default.MaterialPreviewMaterialON = btTexturePreview.Checked;
            FurnitureSettings.Default.Save();
            Settings.Default.ShortName = chkShortName.Checked;
            Settings.Default.ShowToolTips = chkShowToolTips.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Seeds each list that is still empty with one default entry. Lists that already hold
        /// items are left as they are.
        /// </summary>
        private void initMaterialData()
        {
            if (_producerList.ItemsCount == 0)
            {
                ListObject[] array = new ListObject[1];
                array[0] = new ListObject("DEFAULT");
                _producerList.setArray(array);
            }
            // The currency list is seeded before the operation list, so getItem(0) below always
            // finds an item.
            if (_currencyList.ItemsCount == 0)
            {
                ListObject[] array = new CurrencyProp[1];
                array[0] = new CurrencyProp();
                ((CurrencyProp)array[0]).Name = "Dollar";
                ((CurrencyProp)array[0]).indication = "$";
                _currencyList.setArray(array);
            }
            if (_visualPropList.ItemsCount == 0)
            {
                ListObject[] array = new VisualProp[1];
                array[0] = new VisualProp();
                _visualPropList.setArray(array);
            }
            // The default operation takes the first currency and raises that currency's usedCount
            // by one, so the currency is counted as in use.
            if (_operationList.ItemsCount == 0)
            {
                ListObject[] array = new OperationProp[1];
                array[0] = new OperationProp();
                ((OperationProp)array[0]).currency = (CurrencyProp)_currencyList.getItem(0);
                ((ListObject)((OperationProp)array[0]).currency).usedCount++;
                _operationList.setArray(array);
            }
            initTree();
        }
    }
}

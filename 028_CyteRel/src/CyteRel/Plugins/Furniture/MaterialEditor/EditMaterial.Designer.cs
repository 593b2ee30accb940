using System.Windows.Forms;
using CyteRel.Plugins.Furniture.Properties;
using CyteRel.UILibrary;

namespace CyteRel.Plugins.Furniture.MaterialEditor
{
    public partial class EditMaterial : Form
    {
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditMaterial));
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.treeViewMainMat = new System.Windows.Forms.TreeView();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.treeViewMatAcc = new System.Windows.Forms.TreeView();
            this.butSetMatAcc = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.treeViewMatOp = new System.Windows.Forms.TreeView();
            this.lVOp = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.butDelMatOp = new System.Windows.Forms.Button();
            this.listBoxOp = new System.Windows.Forms.ListBox();
            this.edtCommentOp = new System.Windows.Forms.TextBox();
            this.edtCodeOp = new System.Windows.Forms.TextBox();
            this.lblMeasureTypeOp = new System.Windows.Forms.Label();
            this.lblCodeOp = new System.Windows.Forms.Label();
            this.cboMeasureTypeOp = new System.Windows.Forms.ComboBox();
            this.lblPriceOp = new System.Windows.Forms.Label();
            this.butSetMatOp = new System.Windows.Forms.Button();
            this.edtPriceOp = new System.Windows.Forms.TextBox();
            this.butSortOp = new System.Windows.Forms.Button();
            this.cboCurrencyOp = new System.Windows.Forms.ComboBox();
            this.lblNameOp = new System.Windows.Forms.Label();
            this.butCurrencyOp = new System.Windows.Forms.Button();
            this.butDelOp = new System.Windows.Forms.Button();
            this.lblCommentOp = new System.Windows.Forms.Label();
            this.edtNameOp = new System.Windows.Forms.TextBox();
            this.butRenameOp = new System.Windows.Forms.Button();
            this.butSetOp = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewFav = new System.Windows.Forms.TreeView();
            this.treeViewMatToFav = new System.Windows.Forms.TreeView();
            this.butSortFav = new System.Windows.Forms.Button();
            this.butDelFav = new System.Windows.Forms.Button();
            this.butSetFav = new System.Windows.Forms.Button();
            this.butFromDrawFav = new System.Windows.Forms.Button();
            this.butUpFav = new System.Windows.Forms.Button();
            this.butDwFav = new System.Windows.Forms.Button();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.treeViewMat = new System.Windows.Forms.TreeView();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.nmuRename = new System.Windows.Forms.MenuItem();
            this.mnuFolder = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mnuCut = new System.Windows.Forms.MenuItem();
            this.mnuCopy = new System.Windows.Forms.MenuItem();
            this.mnuPaste = new System.Windows.Forms.MenuItem();
            this.mnuDelete = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.mnuMoveUp = new System.Windows.Forms.MenuItem();
            this.mnuMoveDown = new System.Windows.Forms.MenuItem();
            this.butDelete = new System.Windows.Forms.Button();
            this.butSet = new System.Windows.Forms.Button();
            this.butFolder = new System.Windows.Forms.Button();
            this.butRename = new System.Windows.Forms.Button();
            this.butCopy = new System.Windows.Forms.Button();
            this.butPast = new System.Windows.Forms.Button();
            this.butCut = new System.Windows.Forms.Button();
            this.butSort = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btEdge = new System.Windows.Forms.Button();
            this.btBack = new System.Windows.Forms.Button();
            this.btFace = new System.Windows.Forms.Button();
            this.lblEdge = new System.Windows.Forms.Label();
            this.lblBack = new System.Windows.Forms.Label();
            this.edtName = new System.Windows.Forms.TextBox();
            this.btTexturePreview = new System.Windows.Forms.CheckBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.edtCode = new System.Windows.Forms.TextBox();
            this.edtOverD = new System.Windows.Forms.TextBox();
            this.lblProducer = new System.Windows.Forms.Label();
            this.lblOverD = new System.Windows.Forms.Label();
            this.cboProducer = new System.Windows.Forms.ComboBox();
            this.lblDensityM = new System.Windows.Forms.Label();
            this.lblMeasureType = new System.Windows.Forms.Label();
            this.edtDensity = new System.Windows.Forms.TextBox();
            this.cboMeasureType = new System.Windows.Forms.ComboBox();
            this.lblDensity = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.edtComment = new System.Windows.Forms.TextBox();
            this.edtPrice = new System.Windows.Forms.TextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.lblLen = new System.Windows.Forms.Label();
            this.chBoxTexture = new System.Windows.Forms.CheckBox();
            this.edtLen = new System.Windows.Forms.TextBox();
            this.butCurEdit = new System.Windows.Forms.Button();
            this.lblWidth = new System.Windows.Forms.Label();
            this.cboCurrency = new System.Windows.Forms.ComboBox();
            this.edtWidth = new System.Windows.Forms.TextBox();
            this.butProdEdit = new System.Windows.Forms.Button();
            this.lblThickness = new System.Windows.Forms.Label();
            this.edtThickness = new System.Windows.Forms.TextBox();
            this.lblLenM = new System.Windows.Forms.Label();
            this.lblWidthM = new System.Windows.Forms.Label();
            this.lblThicknessM = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.GroupBox();
            this.btnFaceEdge = new System.Windows.Forms.Button();
            this.btnFaceBack = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFace = new System.Windows.Forms.Label();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lVAcc = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.butDelMat = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.cboSchemaFav = new System.Windows.Forms.ComboBox();
            this.butAddSchemaFav = new System.Windows.Forms.Button();
            this.butDelSchemaFav = new System.Windows.Forms.Button();
            this.butRenameSchemaFav = new System.Windows.Forms.Button();
            this.edtNorm = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnChangeAttendantMaterials = new System.Windows.Forms.Button();
            this.btnChangeOperations = new System.Windows.Forms.Button();
            this.btnTestBank = new System.Windows.Forms.Button();
            this.chkShowToolTips = new System.Windows.Forms.CheckBox();
            this.chkShortName = new System.Windows.Forms.CheckBox();
            this.btnCancelSearch = new System.Windows.Forms.Button();
            this.btnSearchMaterial = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.lblCaption.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.errorProvider.SetError(this.splitContainer3, resources.GetString("splitContainer3.Error"));
            this.errorProvider.SetIconAlignment(this.splitContainer3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer3, ((int)(resources.GetObject("splitContainer3.IconPadding"))));
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            resources.ApplyResources(this.splitContainer3.Panel1, "splitContainer3.Panel1");
            this.splitContainer3.Panel1.Controls.Add(this.treeViewMainMat);
            this.errorProvider.SetError(this.splitContainer3.Panel1, resources.GetString("splitContainer3.Panel1.Error"));
            this.errorProvider.SetIconAlignment(this.splitContainer3.Panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer3.Panel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer3.Panel1, ((int)(resources.GetObject("splitContainer3.Panel1.IconPadding"))));
            this.toolTip.SetToolTip(this.splitContainer3.Panel1, resources.GetString("splitContainer3.Panel1.ToolTip"));
            // 
            // splitContainer3.Panel2
            // 
            resources.ApplyResources(this.splitContainer3.Panel2, "splitContainer3.Panel2");
            this.splitContainer3.Panel2.Controls.Add(this.treeViewMatAcc);
            this.splitContainer3.Panel2.Controls.Add(this.butSetMatAcc);
            this.errorProvider.SetError(this.splitContainer3.Panel2, resources.GetString("splitContainer3.Panel2.Error"));
            this.errorProvider.SetIconAlignment(this.splitContainer3.Panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer3.Panel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer3.Panel2, ((int)(resources.GetObject("splitContainer3.Panel2.IconPadding"))));
            this.toolTip.SetToolTip(this.splitContainer3.Panel2, resources.GetString("splitContainer3.Panel2.ToolTip"));
            this.toolTip.SetToolTip(this.splitContainer3, resources.GetString("splitContainer3.ToolTip"));
            // 
            // treeViewMainMat
            // 
            resources.ApplyResources(this.treeViewMainMat, "treeViewMainMat");
            this.errorProvider.SetError(this.treeViewMainMat, resources.GetString("treeViewMainMat.Error"));
            this.errorProvider.SetIconAlignment(this.treeViewMainMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("treeViewMainMat.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.treeViewMainMat, ((int)(resources.GetObject("treeViewMainMat.IconPadding"))));
            this.treeViewMainMat.HideSelection = false;
            this.treeViewMainMat.ImageList = this.imageListTree;
            this.treeViewMainMat.Name = "treeViewMainMat";
            this.toolTip.SetToolTip(this.treeViewMainMat, resources.GetString("treeViewMainMat.ToolTip"));
            this.treeViewMainMat.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMat_beforeExpand);
            this.treeViewMainMat.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMat_beforeCollapse);
            this.treeViewMainMat.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMainMat_beforeSelect);
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "Collapse.png");
            this.imageListTree.Images.SetKeyName(1, "Expande.png");
            this.imageListTree.Images.SetKeyName(2, "");
            this.imageListTree.Images.SetKeyName(3, "");
            // 
            // treeViewMatAcc
            // 
            resources.ApplyResources(this.treeViewMatAcc, "treeViewMatAcc");
            this.errorProvider.SetError(this.treeViewMatAcc, resources.GetString("treeViewMatAcc.Error"));
            this.errorProvider.SetIconAlignment(this.treeViewMatAcc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("treeViewMatAcc.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.treeViewMatAcc, ((int)(resources.GetObject("treeViewMatAcc.IconPadding"))));
            this.treeViewMatAcc.HideSelection = false;
            this.treeViewMatAcc.ImageList = this.imageListTree;
            this.treeViewMatAcc.Name = "treeViewMatAcc";
            this.toolTip.SetToolTip(this.treeViewMatAcc, resources.GetString("treeViewMatAcc.ToolTip"));
            this.treeViewMatAcc.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMat_beforeExpand);
            this.treeViewMatAcc.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMat_beforeCollapse);
            this.treeViewMatAcc.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMatAcc_beforeSelect);
            // 
            // butSetMatAcc
            // 
            resources.ApplyResources(this.butSetMatAcc, "butSetMatAcc");
            this.errorProvider.SetError(this.butSetMatAcc, resources.GetString("butSetMatAcc.Error"));
            this.errorProvider.SetIconAlignment(this.butSetMatAcc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSetMatAcc.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSetMatAcc, ((int)(resources.GetObject("butSetMatAcc.IconPadding"))));
            this.butSetMatAcc.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.set;
            this.butSetMatAcc.Name = "butSetMatAcc";
            this.toolTip.SetToolTip(this.butSetMatAcc, resources.GetString("butSetMatAcc.ToolTip"));
            this.butSetMatAcc.Click += new System.EventHandler(this.butSetMatAcc_click);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.errorProvider.SetError(this.splitContainer2, resources.GetString("splitContainer2.Error"));
            this.errorProvider.SetIconAlignment(this.splitContainer2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer2, ((int)(resources.GetObject("splitContainer2.IconPadding"))));
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.Controls.Add(this.treeViewMatOp);
            this.splitContainer2.Panel1.Controls.Add(this.lVOp);
            this.splitContainer2.Panel1.Controls.Add(this.butDelMatOp);
            this.errorProvider.SetError(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.Error"));
            this.errorProvider.SetIconAlignment(this.splitContainer2.Panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer2.Panel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer2.Panel1, ((int)(resources.GetObject("splitContainer2.Panel1.IconPadding"))));
            this.toolTip.SetToolTip(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.ToolTip"));
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.Controls.Add(this.listBoxOp);
            this.splitContainer2.Panel2.Controls.Add(this.edtCommentOp);
            this.splitContainer2.Panel2.Controls.Add(this.edtCodeOp);
            this.splitContainer2.Panel2.Controls.Add(this.lblMeasureTypeOp);
            this.splitContainer2.Panel2.Controls.Add(this.lblCodeOp);
            this.splitContainer2.Panel2.Controls.Add(this.cboMeasureTypeOp);
            this.splitContainer2.Panel2.Controls.Add(this.lblPriceOp);
            this.splitContainer2.Panel2.Controls.Add(this.butSetMatOp);
            this.splitContainer2.Panel2.Controls.Add(this.edtPriceOp);
            this.splitContainer2.Panel2.Controls.Add(this.butSortOp);
            this.splitContainer2.Panel2.Controls.Add(this.cboCurrencyOp);
            this.splitContainer2.Panel2.Controls.Add(this.lblNameOp);
            this.splitContainer2.Panel2.Controls.Add(this.butCurrencyOp);
            this.splitContainer2.Panel2.Controls.Add(this.butDelOp);
            this.splitContainer2.Panel2.Controls.Add(this.lblCommentOp);
            this.splitContainer2.Panel2.Controls.Add(this.edtNameOp);
            this.splitContainer2.Panel2.Controls.Add(this.butRenameOp);
            this.splitContainer2.Panel2.Controls.Add(this.butSetOp);
            this.errorProvider.SetError(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.Error"));
            this.errorProvider.SetIconAlignment(this.splitContainer2.Panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer2.Panel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer2.Panel2, ((int)(resources.GetObject("splitContainer2.Panel2.IconPadding"))));
            this.toolTip.SetToolTip(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.ToolTip"));
            this.toolTip.SetToolTip(this.splitContainer2, resources.GetString("splitContainer2.ToolTip"));
            // 
            // treeViewMatOp
            // 
            resources.ApplyResources(this.treeViewMatOp, "treeViewMatOp");
            this.errorProvider.SetError(this.treeViewMatOp, resources.GetString("treeViewMatOp.Error"));
            this.errorProvider.SetIconAlignment(this.treeViewMatOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("treeViewMatOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.treeViewMatOp, ((int)(resources.GetObject("treeViewMatOp.IconPadding"))));
            this.treeViewMatOp.HideSelection = false;
            this.treeViewMatOp.ImageList = this.imageListTree;
            this.treeViewMatOp.Name = "treeViewMatOp";
            this.toolTip.SetToolTip(this.treeViewMatOp, resources.GetString("treeViewMatOp.ToolTip"));
            this.treeViewMatOp.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMat_beforeExpand);
            this.treeViewMatOp.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMat_beforeCollapse);
            this.treeViewMatOp.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMatOp_beforeSelect);
            // 
            // lVOp
            // 
            resources.ApplyResources(this.lVOp, "lVOp");
            this.lVOp.AutoArrange = false;
            this.lVOp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
						this.columnHeader2,
						this.columnHeader5});
            this.errorProvider.SetError(this.lVOp, resources.GetString("lVOp.Error"));
            this.errorProvider.SetIconAlignment(this.lVOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lVOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lVOp, ((int)(resources.GetObject("lVOp.IconPadding"))));
            this.lVOp.FullRowSelect = true;
            this.lVOp.GridLines = true;
            this.lVOp.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lVOp.HideSelection = false;
            this.lVOp.MultiSelect = false;
            this.lVOp.Name = "lVOp";
            this.toolTip.SetToolTip(this.lVOp, resources.GetString("lVOp.ToolTip"));
            this.lVOp.UseCompatibleStateImageBehavior = false;
            this.lVOp.View = System.Windows.Forms.View.Details;
            this.lVOp.DoubleClick += new System.EventHandler(this.lVOp_doubleClick);
            this.lVOp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lVOp_mouseDown);
            this.lVOp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lVOp_keyUp);
            this.lVOp.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lVOp_itemDrag);
            this.lVOp.Click += new System.EventHandler(this.lVOp_click);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // butDelMatOp
            // 
            resources.ApplyResources(this.butDelMatOp, "butDelMatOp");
            this.errorProvider.SetError(this.butDelMatOp, resources.GetString("butDelMatOp.Error"));
            this.errorProvider.SetIconAlignment(this.butDelMatOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelMatOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butDelMatOp, ((int)(resources.GetObject("butDelMatOp.IconPadding"))));
            this.butDelMatOp.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Delete_x16;
            this.butDelMatOp.Name = "butDelMatOp";
            this.butDelMatOp.TabStop = false;
            this.toolTip.SetToolTip(this.butDelMatOp, resources.GetString("butDelMatOp.ToolTip"));
            this.butDelMatOp.Click += new System.EventHandler(this.butDelMatOpClick);
            // 
            // listBoxOp
            // 
            resources.ApplyResources(this.listBoxOp, "listBoxOp");
            this.errorProvider.SetError(this.listBoxOp, resources.GetString("listBoxOp.Error"));
            this.errorProvider.SetIconAlignment(this.listBoxOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("listBoxOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.listBoxOp, ((int)(resources.GetObject("listBoxOp.IconPadding"))));
            this.listBoxOp.Name = "listBoxOp";
            this.toolTip.SetToolTip(this.listBoxOp, resources.GetString("listBoxOp.ToolTip"));
            this.listBoxOp.SelectedIndexChanged += new System.EventHandler(this.listBoxOp_selectedIndexChanged);
            // 
            // edtCommentOp
            // 
            resources.ApplyResources(this.edtCommentOp, "edtCommentOp");
            this.edtCommentOp.AcceptsReturn = true;
            this.errorProvider.SetError(this.edtCommentOp, resources.GetString("edtCommentOp.Error"));
            this.errorProvider.SetIconAlignment(this.edtCommentOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtCommentOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtCommentOp, ((int)(resources.GetObject("edtCommentOp.IconPadding"))));
            this.edtCommentOp.Name = "edtCommentOp";
            this.toolTip.SetToolTip(this.edtCommentOp, resources.GetString("edtCommentOp.ToolTip"));
            this.edtCommentOp.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtCodeOp
            // 
            resources.ApplyResources(this.edtCodeOp, "edtCodeOp");
            this.edtCodeOp.AcceptsReturn = true;
            this.errorProvider.SetError(this.edtCodeOp, resources.GetString("edtCodeOp.Error"));
            this.errorProvider.SetIconAlignment(this.edtCodeOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtCodeOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtCodeOp, ((int)(resources.GetObject("edtCodeOp.IconPadding"))));
            this.edtCodeOp.Name = "edtCodeOp";
            this.toolTip.SetToolTip(this.edtCodeOp, resources.GetString("edtCodeOp.ToolTip"));
            this.edtCodeOp.Leave += new System.EventHandler(this.edtString_leave);
            this.edtCodeOp.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblMeasureTypeOp
            // 
            resources.ApplyResources(this.lblMeasureTypeOp, "lblMeasureTypeOp");
            this.errorProvider.SetError(this.lblMeasureTypeOp, resources.GetString("lblMeasureTypeOp.Error"));
            this.errorProvider.SetIconAlignment(this.lblMeasureTypeOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMeasureTypeOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblMeasureTypeOp, ((int)(resources.GetObject("lblMeasureTypeOp.IconPadding"))));
            this.lblMeasureTypeOp.Name = "lblMeasureTypeOp";
            this.toolTip.SetToolTip(this.lblMeasureTypeOp, resources.GetString("lblMeasureTypeOp.ToolTip"));
            // 
            // lblCodeOp
            // 
            resources.ApplyResources(this.lblCodeOp, "lblCodeOp");
            this.errorProvider.SetError(this.lblCodeOp, resources.GetString("lblCodeOp.Error"));
            this.errorProvider.SetIconAlignment(this.lblCodeOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCodeOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblCodeOp, ((int)(resources.GetObject("lblCodeOp.IconPadding"))));
            this.lblCodeOp.Name = "lblCodeOp";
            this.toolTip.SetToolTip(this.lblCodeOp, resources.GetString("lblCodeOp.ToolTip"));
            // 
            // cboMeasureTypeOp
            // 
            resources.ApplyResources(this.cboMeasureTypeOp, "cboMeasureTypeOp");
            this.cboMeasureTypeOp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cboMeasureTypeOp, resources.GetString("cboMeasureTypeOp.Error"));
            this.errorProvider.SetIconAlignment(this.cboMeasureTypeOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboMeasureTypeOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboMeasureTypeOp, ((int)(resources.GetObject("cboMeasureTypeOp.IconPadding"))));
            this.cboMeasureTypeOp.Name = "cboMeasureTypeOp";
            this.toolTip.SetToolTip(this.cboMeasureTypeOp, resources.GetString("cboMeasureTypeOp.ToolTip"));
            // 
            // lblPriceOp
            // 
            resources.ApplyResources(this.lblPriceOp, "lblPriceOp");
            this.errorProvider.SetError(this.lblPriceOp, resources.GetString("lblPriceOp.Error"));
            this.errorProvider.SetIconAlignment(this.lblPriceOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPriceOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblPriceOp, ((int)(resources.GetObject("lblPriceOp.IconPadding"))));
            this.lblPriceOp.Name = "lblPriceOp";
            this.toolTip.SetToolTip(this.lblPriceOp, resources.GetString("lblPriceOp.ToolTip"));
            // 
            // butSetMatOp
            // 
            resources.ApplyResources(this.butSetMatOp, "butSetMatOp");
            this.errorProvider.SetError(this.butSetMatOp, resources.GetString("butSetMatOp.Error"));
            this.errorProvider.SetIconAlignment(this.butSetMatOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSetMatOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSetMatOp, ((int)(resources.GetObject("butSetMatOp.IconPadding"))));
            this.butSetMatOp.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.set;
            this.butSetMatOp.Name = "butSetMatOp";
            this.toolTip.SetToolTip(this.butSetMatOp, resources.GetString("butSetMatOp.ToolTip"));
            this.butSetMatOp.Click += new System.EventHandler(this.butSetMatOpClick);
            // 
            // edtPriceOp
            // 
            resources.ApplyResources(this.edtPriceOp, "edtPriceOp");
            this.edtPriceOp.AcceptsReturn = true;
            this.errorProvider.SetError(this.edtPriceOp, resources.GetString("edtPriceOp.Error"));
            this.errorProvider.SetIconAlignment(this.edtPriceOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtPriceOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtPriceOp, ((int)(resources.GetObject("edtPriceOp.IconPadding"))));
            this.edtPriceOp.Name = "edtPriceOp";
            this.toolTip.SetToolTip(this.edtPriceOp, resources.GetString("edtPriceOp.ToolTip"));
            this.edtPriceOp.TextChanged += new System.EventHandler(this.edtTextChanged);
            this.edtPriceOp.Leave += new System.EventHandler(this.edtPriceOp_leave);
            this.edtPriceOp.Enter += new System.EventHandler(this.edit_enter);
            // 
            // butSortOp
            // 
            resources.ApplyResources(this.butSortOp, "butSortOp");
            this.errorProvider.SetError(this.butSortOp, resources.GetString("butSortOp.Error"));
            this.errorProvider.SetIconAlignment(this.butSortOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSortOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSortOp, ((int)(resources.GetObject("butSortOp.IconPadding"))));
            this.butSortOp.Name = "butSortOp";
            this.toolTip.SetToolTip(this.butSortOp, resources.GetString("butSortOp.ToolTip"));
            this.butSortOp.Click += new System.EventHandler(this.butSortOp_click);
            // 
            // cboCurrencyOp
            // 
            resources.ApplyResources(this.cboCurrencyOp, "cboCurrencyOp");
            this.cboCurrencyOp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cboCurrencyOp, resources.GetString("cboCurrencyOp.Error"));
            this.errorProvider.SetIconAlignment(this.cboCurrencyOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboCurrencyOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboCurrencyOp, ((int)(resources.GetObject("cboCurrencyOp.IconPadding"))));
            this.cboCurrencyOp.Name = "cboCurrencyOp";
            this.toolTip.SetToolTip(this.cboCurrencyOp, resources.GetString("cboCurrencyOp.ToolTip"));
            // 
            // lblNameOp
            // 
            resources.ApplyResources(this.lblNameOp, "lblNameOp");
            this.errorProvider.SetError(this.lblNameOp, resources.GetString("lblNameOp.Error"));
            this.errorProvider.SetIconAlignment(this.lblNameOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNameOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblNameOp, ((int)(resources.GetObject("lblNameOp.IconPadding"))));
            this.lblNameOp.Name = "lblNameOp";
            this.toolTip.SetToolTip(this.lblNameOp, resources.GetString("lblNameOp.ToolTip"));
            // 
            // butCurrencyOp
            // 
            resources.ApplyResources(this.butCurrencyOp, "butCurrencyOp");
            this.errorProvider.SetError(this.butCurrencyOp, resources.GetString("butCurrencyOp.Error"));
            this.errorProvider.SetIconAlignment(this.butCurrencyOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCurrencyOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butCurrencyOp, ((int)(resources.GetObject("butCurrencyOp.IconPadding"))));
            this.butCurrencyOp.Name = "butCurrencyOp";
            this.toolTip.SetToolTip(this.butCurrencyOp, resources.GetString("butCurrencyOp.ToolTip"));
            this.butCurrencyOp.Click += new System.EventHandler(this.butCurEdit_click);
            // 
            // butDelOp
            // 
            resources.ApplyResources(this.butDelOp, "butDelOp");
            this.errorProvider.SetError(this.butDelOp, resources.GetString("butDelOp.Error"));
            this.errorProvider.SetIconAlignment(this.butDelOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butDelOp, ((int)(resources.GetObject("butDelOp.IconPadding"))));
            this.butDelOp.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Delete_x16;
            this.butDelOp.Name = "butDelOp";
            this.toolTip.SetToolTip(this.butDelOp, resources.GetString("butDelOp.ToolTip"));
            this.butDelOp.Click += new System.EventHandler(this.butDelOp_click);
            // 
            // lblCommentOp
            // 
            resources.ApplyResources(this.lblCommentOp, "lblCommentOp");
            this.errorProvider.SetError(this.lblCommentOp, resources.GetString("lblCommentOp.Error"));
            this.errorProvider.SetIconAlignment(this.lblCommentOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCommentOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblCommentOp, ((int)(resources.GetObject("lblCommentOp.IconPadding"))));
            this.lblCommentOp.Name = "lblCommentOp";
            this.toolTip.SetToolTip(this.lblCommentOp, resources.GetString("lblCommentOp.ToolTip"));
            // 
            // edtNameOp
            // 
            resources.ApplyResources(this.edtNameOp, "edtNameOp");
            this.edtNameOp.AcceptsReturn = true;
            this.errorProvider.SetError(this.edtNameOp, resources.GetString("edtNameOp.Error"));
            this.errorProvider.SetIconAlignment(this.edtNameOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtNameOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtNameOp, ((int)(resources.GetObject("edtNameOp.IconPadding"))));
            this.edtNameOp.Name = "edtNameOp";
            this.toolTip.SetToolTip(this.edtNameOp, resources.GetString("edtNameOp.ToolTip"));
            this.edtNameOp.TextChanged += new System.EventHandler(this.edtTextChanged);
            this.edtNameOp.Leave += new System.EventHandler(this.edtString_leave);
            this.edtNameOp.Enter += new System.EventHandler(this.edit_enter);
            // 
            // butRenameOp
            // 
            resources.ApplyResources(this.butRenameOp, "butRenameOp");
            this.errorProvider.SetError(this.butRenameOp, resources.GetString("butRenameOp.Error"));
            this.errorProvider.SetIconAlignment(this.butRenameOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butRenameOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butRenameOp, ((int)(resources.GetObject("butRenameOp.IconPadding"))));
            this.butRenameOp.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.rename;
            this.butRenameOp.Name = "butRenameOp";
            this.toolTip.SetToolTip(this.butRenameOp, resources.GetString("butRenameOp.ToolTip"));
            this.butRenameOp.Click += new System.EventHandler(this.butRenameOp_click);
            // 
            // butSetOp
            // 
            resources.ApplyResources(this.butSetOp, "butSetOp");
            this.errorProvider.SetError(this.butSetOp, resources.GetString("butSetOp.Error"));
            this.errorProvider.SetIconAlignment(this.butSetOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSetOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSetOp, ((int)(resources.GetObject("butSetOp.IconPadding"))));
            this.butSetOp.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.set;
            this.butSetOp.Name = "butSetOp";
            this.toolTip.SetToolTip(this.butSetOp, resources.GetString("butSetOp.ToolTip"));
            this.butSetOp.Click += new System.EventHandler(this.butSetOp_click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.errorProvider.SetError(this.splitContainer1, resources.GetString("splitContainer1.Error"));
            this.errorProvider.SetIconAlignment(this.splitContainer1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer1, ((int)(resources.GetObject("splitContainer1.IconPadding"))));
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.treeViewFav);
            this.errorProvider.SetError(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.Error"));
            this.errorProvider.SetIconAlignment(this.splitContainer1.Panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer1.Panel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer1.Panel1, ((int)(resources.GetObject("splitContainer1.Panel1.IconPadding"))));
            this.toolTip.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.treeViewMatToFav);
            this.splitContainer1.Panel2.Controls.Add(this.butSortFav);
            this.splitContainer1.Panel2.Controls.Add(this.butDelFav);
            this.splitContainer1.Panel2.Controls.Add(this.butSetFav);
            this.splitContainer1.Panel2.Controls.Add(this.butFromDrawFav);
            this.splitContainer1.Panel2.Controls.Add(this.butUpFav);
            this.splitContainer1.Panel2.Controls.Add(this.butDwFav);
            this.errorProvider.SetError(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.Error"));
            this.errorProvider.SetIconAlignment(this.splitContainer1.Panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer1.Panel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer1.Panel2, ((int)(resources.GetObject("splitContainer1.Panel2.IconPadding"))));
            this.toolTip.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
            this.toolTip.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
            // 
            // treeViewFav
            // 
            resources.ApplyResources(this.treeViewFav, "treeViewFav");
            this.errorProvider.SetError(this.treeViewFav, resources.GetString("treeViewFav.Error"));
            this.errorProvider.SetIconAlignment(this.treeViewFav, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("treeViewFav.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.treeViewFav, ((int)(resources.GetObject("treeViewFav.IconPadding"))));
            this.treeViewFav.HideSelection = false;
            this.treeViewFav.ImageList = this.imageListTree;
            this.treeViewFav.Name = "treeViewFav";
            this.toolTip.SetToolTip(this.treeViewFav, resources.GetString("treeViewFav.ToolTip"));
            this.treeViewFav.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMat_beforeExpand);
            this.treeViewFav.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMat_beforeCollapse);
            this.treeViewFav.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FavoriteOnMouseMove);
            this.treeViewFav.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewFav_beforeSelect);
            // 
            // treeViewMatToFav
            // 
            resources.ApplyResources(this.treeViewMatToFav, "treeViewMatToFav");
            this.errorProvider.SetError(this.treeViewMatToFav, resources.GetString("treeViewMatToFav.Error"));
            this.errorProvider.SetIconAlignment(this.treeViewMatToFav, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("treeViewMatToFav.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.treeViewMatToFav, ((int)(resources.GetObject("treeViewMatToFav.IconPadding"))));
            this.treeViewMatToFav.HideSelection = false;
            this.treeViewMatToFav.ImageList = this.imageListTree;
            this.treeViewMatToFav.Name = "treeViewMatToFav";
            this.toolTip.SetToolTip(this.treeViewMatToFav, resources.GetString("treeViewMatToFav.ToolTip"));
            this.treeViewMatToFav.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMat_beforeExpand);
            this.treeViewMatToFav.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMat_beforeCollapse);
            this.treeViewMatToFav.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMatToFav_beforeSelect);
            // 
            // butSortFav
            // 
            resources.ApplyResources(this.butSortFav, "butSortFav");
            this.errorProvider.SetError(this.butSortFav, resources.GetString("butSortFav.Error"));
            this.errorProvider.SetIconAlignment(this.butSortFav, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSortFav.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSortFav, ((int)(resources.GetObject("butSortFav.IconPadding"))));
            this.butSortFav.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.sortAZ;
            this.butSortFav.Name = "butSortFav";
            this.toolTip.SetToolTip(this.butSortFav, resources.GetString("butSortFav.ToolTip"));
            this.butSortFav.Click += new System.EventHandler(this.butSortFav_click);
            // 
            // butDelFav
            // 
            resources.ApplyResources(this.butDelFav, "butDelFav");
            this.errorProvider.SetError(this.butDelFav, resources.GetString("butDelFav.Error"));
            this.errorProvider.SetIconAlignment(this.butDelFav, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelFav.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butDelFav, ((int)(resources.GetObject("butDelFav.IconPadding"))));
            this.butDelFav.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Delete_x16;
            this.butDelFav.Name = "butDelFav";
            this.toolTip.SetToolTip(this.butDelFav, resources.GetString("butDelFav.ToolTip"));
            this.butDelFav.Click += new System.EventHandler(this.butDelFav_click);
            // 
            // butSetFav
            // 
            resources.ApplyResources(this.butSetFav, "butSetFav");
            this.errorProvider.SetError(this.butSetFav, resources.GetString("butSetFav.Error"));
            this.errorProvider.SetIconAlignment(this.butSetFav, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSetFav.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSetFav, ((int)(resources.GetObject("butSetFav.IconPadding"))));
            this.butSetFav.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.set;
            this.butSetFav.Name = "butSetFav";
            this.toolTip.SetToolTip(this.butSetFav, resources.GetString("butSetFav.ToolTip"));
            this.butSetFav.Click += new System.EventHandler(this.butSetFav_click);
            // 
            // butFromDrawFav
            // 
            resources.ApplyResources(this.butFromDrawFav, "butFromDrawFav");
            this.errorProvider.SetError(this.butFromDrawFav, resources.GetString("butFromDrawFav.Error"));
            this.errorProvider.SetIconAlignment(this.butFromDrawFav, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butFromDrawFav.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butFromDrawFav, ((int)(resources.GetObject("butFromDrawFav.IconPadding"))));
            this.butFromDrawFav.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Update;
            this.butFromDrawFav.Name = "butFromDrawFav";
            this.toolTip.SetToolTip(this.butFromDrawFav, resources.GetString("butFromDrawFav.ToolTip"));
            this.butFromDrawFav.Click += new System.EventHandler(this.butFromDrawFav_click);
            // 
            // butUpFav
            // 
            resources.ApplyResources(this.butUpFav, "butUpFav");
            this.errorProvider.SetError(this.butUpFav, resources.GetString("butUpFav.Error"));
            this.errorProvider.SetIconAlignment(this.butUpFav, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butUpFav.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butUpFav, ((int)(resources.GetObject("butUpFav.IconPadding"))));
            this.butUpFav.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.arr_up;
            this.butUpFav.Name = "butUpFav";
            this.toolTip.SetToolTip(this.butUpFav, resources.GetString("butUpFav.ToolTip"));
            this.butUpFav.Click += new System.EventHandler(this.butUpFav_click);
            // 
            // butDwFav
            // 
            resources.ApplyResources(this.butDwFav, "butDwFav");
            this.errorProvider.SetError(this.butDwFav, resources.GetString("butDwFav.Error"));
            this.errorProvider.SetIconAlignment(this.butDwFav, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDwFav.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butDwFav, ((int)(resources.GetObject("butDwFav.IconPadding"))));
            this.butDwFav.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.arr_down;
            this.butDwFav.Name = "butDwFav";
            this.toolTip.SetToolTip(this.butDwFav, resources.GetString("butDwFav.ToolTip"));
            this.butDwFav.Click += new System.EventHandler(this.butDwFav_click);
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.errorProvider.SetError(this.splitContainer4, resources.GetString("splitContainer4.Error"));
            this.errorProvider.SetIconAlignment(this.splitContainer4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer4, ((int)(resources.GetObject("splitContainer4.IconPadding"))));
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            resources.ApplyResources(this.splitContainer4.Panel1, "splitContainer4.Panel1");
            this.splitContainer4.Panel1.Controls.Add(this.treeViewMat);
            this.splitContainer4.Panel1.Controls.Add(this.butDelete);
            this.splitContainer4.Panel1.Controls.Add(this.butSet);
            this.splitContainer4.Panel1.Controls.Add(this.butFolder);
            this.splitContainer4.Panel1.Controls.Add(this.butRename);
            this.splitContainer4.Panel1.Controls.Add(this.butCopy);
            this.splitContainer4.Panel1.Controls.Add(this.butPast);
            this.splitContainer4.Panel1.Controls.Add(this.butCut);
            this.splitContainer4.Panel1.Controls.Add(this.butSort);
            this.splitContainer4.Panel1.Controls.Add(this.btnMoveUp);
            this.splitContainer4.Panel1.Controls.Add(this.btnMoveDown);
            this.errorProvider.SetError(this.splitContainer4.Panel1, resources.GetString("splitContainer4.Panel1.Error"));
            this.errorProvider.SetIconAlignment(this.splitContainer4.Panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer4.Panel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer4.Panel1, ((int)(resources.GetObject("splitContainer4.Panel1.IconPadding"))));
            this.toolTip.SetToolTip(this.splitContainer4.Panel1, resources.GetString("splitContainer4.Panel1.ToolTip"));
            // 
            // splitContainer4.Panel2
            // 
            resources.ApplyResources(this.splitContainer4.Panel2, "splitContainer4.Panel2");
            this.splitContainer4.Panel2.Controls.Add(this.btEdge);
            this.splitContainer4.Panel2.Controls.Add(this.btBack);
            this.splitContainer4.Panel2.Controls.Add(this.btFace);
            this.splitContainer4.Panel2.Controls.Add(this.lblEdge);
            this.splitContainer4.Panel2.Controls.Add(this.lblBack);
            this.splitContainer4.Panel2.Controls.Add(this.edtName);
            this.splitContainer4.Panel2.Controls.Add(this.btTexturePreview);
            this.splitContainer4.Panel2.Controls.Add(this.lblName);
            this.splitContainer4.Panel2.Controls.Add(this.lblCode);
            this.splitContainer4.Panel2.Controls.Add(this.edtCode);
            this.splitContainer4.Panel2.Controls.Add(this.edtOverD);
            this.splitContainer4.Panel2.Controls.Add(this.lblProducer);
            this.splitContainer4.Panel2.Controls.Add(this.lblOverD);
            this.splitContainer4.Panel2.Controls.Add(this.cboProducer);
            this.splitContainer4.Panel2.Controls.Add(this.lblDensityM);
            this.splitContainer4.Panel2.Controls.Add(this.lblMeasureType);
            this.splitContainer4.Panel2.Controls.Add(this.edtDensity);
            this.splitContainer4.Panel2.Controls.Add(this.cboMeasureType);
            this.splitContainer4.Panel2.Controls.Add(this.lblDensity);
            this.splitContainer4.Panel2.Controls.Add(this.lblPrice);
            this.splitContainer4.Panel2.Controls.Add(this.edtComment);
            this.splitContainer4.Panel2.Controls.Add(this.edtPrice);
            this.splitContainer4.Panel2.Controls.Add(this.lblComment);
            this.splitContainer4.Panel2.Controls.Add(this.lblLen);
            this.splitContainer4.Panel2.Controls.Add(this.chBoxTexture);
            this.splitContainer4.Panel2.Controls.Add(this.edtLen);
            this.splitContainer4.Panel2.Controls.Add(this.butCurEdit);
            this.splitContainer4.Panel2.Controls.Add(this.lblWidth);
            this.splitContainer4.Panel2.Controls.Add(this.cboCurrency);
            this.splitContainer4.Panel2.Controls.Add(this.edtWidth);
            this.splitContainer4.Panel2.Controls.Add(this.butProdEdit);
            this.splitContainer4.Panel2.Controls.Add(this.lblThickness);
            this.splitContainer4.Panel2.Controls.Add(this.edtThickness);
            this.splitContainer4.Panel2.Controls.Add(this.lblLenM);
            this.splitContainer4.Panel2.Controls.Add(this.lblWidthM);
            this.splitContainer4.Panel2.Controls.Add(this.lblThicknessM);
            this.splitContainer4.Panel2.Controls.Add(this.lblCaption);
            this.errorProvider.SetError(this.splitContainer4.Panel2, resources.GetString("splitContainer4.Panel2.Error"));
            this.errorProvider.SetIconAlignment(this.splitContainer4.Panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer4.Panel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainer4.Panel2, ((int)(resources.GetObject("splitContainer4.Panel2.IconPadding"))));
            this.toolTip.SetToolTip(this.splitContainer4.Panel2, resources.GetString("splitContainer4.Panel2.ToolTip"));
            this.toolTip.SetToolTip(this.splitContainer4, resources.GetString("splitContainer4.ToolTip"));
            // 
            // treeViewMat
            // 
            resources.ApplyResources(this.treeViewMat, "treeViewMat");
            this.treeViewMat.ContextMenu = this.contextMenu;
            this.errorProvider.SetError(this.treeViewMat, resources.GetString("treeViewMat.Error"));
            this.errorProvider.SetIconAlignment(this.treeViewMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("treeViewMat.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.treeViewMat, ((int)(resources.GetObject("treeViewMat.IconPadding"))));
            this.treeViewMat.HideSelection = false;
            this.treeViewMat.ImageList = this.imageListTree;
            this.treeViewMat.Name = "treeViewMat";
            this.toolTip.SetToolTip(this.treeViewMat, resources.GetString("treeViewMat.ToolTip"));
            this.treeViewMat.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMat_beforeExpand);
            this.treeViewMat.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMat_beforeCollapse);
            this.treeViewMat.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMat_afterSelect);
            this.treeViewMat.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMat_beforeSelect);
            this.treeViewMat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewMat_keyDown);
            // 
            // contextMenu
            // 
            resources.ApplyResources(this.contextMenu, "contextMenu");
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
						this.nmuRename,
						this.mnuFolder,
						this.menuItem2,
						this.mnuCut,
						this.mnuCopy,
						this.mnuPaste,
						this.mnuDelete,
						this.menuItem6,
						this.mnuMoveUp,
						this.mnuMoveDown});
            this.contextMenu.Popup += new System.EventHandler(this.contextMenu_popup);
            // 
            // nmuRename
            // 
            resources.ApplyResources(this.nmuRename, "nmuRename");
            this.nmuRename.Index = 0;
            this.nmuRename.Click += new System.EventHandler(this.butRename_click);
            // 
            // mnuFolder
            // 
            resources.ApplyResources(this.mnuFolder, "mnuFolder");
            this.mnuFolder.Index = 1;
            this.mnuFolder.Click += new System.EventHandler(this.butFolder_click);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.Index = 2;
            // 
            // mnuCut
            // 
            resources.ApplyResources(this.mnuCut, "mnuCut");
            this.mnuCut.Index = 3;
            this.mnuCut.Click += new System.EventHandler(this.butCut_click);
            // 
            // mnuCopy
            // 
            resources.ApplyResources(this.mnuCopy, "mnuCopy");
            this.mnuCopy.Index = 4;
            this.mnuCopy.Click += new System.EventHandler(this.butCopy_click);
            // 
            // mnuPaste
            // 
            resources.ApplyResources(this.mnuPaste, "mnuPaste");
            this.mnuPaste.Index = 5;
            this.mnuPaste.Click += new System.EventHandler(this.butPast_click);
            // 
            // mnuDelete
            // 
            resources.ApplyResources(this.mnuDelete, "mnuDelete");
            this.mnuDelete.Index = 6;
            this.mnuDelete.Click += new System.EventHandler(this.butDelete_click);
            // 
            // menuItem6
            // 
            resources.ApplyResources(this.menuItem6, "menuItem6");
            this.menuItem6.Index = 7;
            // 
            // mnuMoveUp
            // 
            resources.ApplyResources(this.mnuMoveUp, "mnuMoveUp");
            this.mnuMoveUp.Index = 8;
            this.mnuMoveUp.Click += new System.EventHandler(this.mnuMoveUp_click);
            // 
            // mnuMoveDown
            // 
            resources.ApplyResources(this.mnuMoveDown, "mnuMoveDown");
            this.mnuMoveDown.Index = 9;
            this.mnuMoveDown.Click += new System.EventHandler(this.mnuMoveDown_click);
            // 
            // butDelete
            // 
            resources.ApplyResources(this.butDelete, "butDelete");
            this.errorProvider.SetError(this.butDelete, resources.GetString("butDelete.Error"));
            this.errorProvider.SetIconAlignment(this.butDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelete.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butDelete, ((int)(resources.GetObject("butDelete.IconPadding"))));
            this.butDelete.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Delete_x16;
            this.butDelete.Name = "butDelete";
            this.toolTip.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
            this.butDelete.Click += new System.EventHandler(this.butDelete_click);
            // 
            // butSet
            // 
            resources.ApplyResources(this.butSet, "butSet");
            this.errorProvider.SetError(this.butSet, resources.GetString("butSet.Error"));
            this.errorProvider.SetIconAlignment(this.butSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSet.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSet, ((int)(resources.GetObject("butSet.IconPadding"))));
            this.butSet.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.set;
            this.butSet.Name = "butSet";
            this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
            this.butSet.Click += new System.EventHandler(this.butSet_click);
            // 
            // butFolder
            // 
            resources.ApplyResources(this.butFolder, "butFolder");
            this.errorProvider.SetError(this.butFolder, resources.GetString("butFolder.Error"));
            this.errorProvider.SetIconAlignment(this.butFolder, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butFolder.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butFolder, ((int)(resources.GetObject("butFolder.IconPadding"))));
            this.butFolder.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Collapse;
            this.butFolder.Name = "butFolder";
            this.toolTip.SetToolTip(this.butFolder, resources.GetString("butFolder.ToolTip"));
            this.butFolder.Click += new System.EventHandler(this.butFolder_click);
            // 
            // butRename
            // 
            resources.ApplyResources(this.butRename, "butRename");
            this.errorProvider.SetError(this.butRename, resources.GetString("butRename.Error"));
            this.errorProvider.SetIconAlignment(this.butRename, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butRename.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butRename, ((int)(resources.GetObject("butRename.IconPadding"))));
            this.butRename.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.rename;
            this.butRename.Name = "butRename";
            this.toolTip.SetToolTip(this.butRename, resources.GetString("butRename.ToolTip"));
            this.butRename.Click += new System.EventHandler(this.butRename_click);
            // 
            // butCopy
            // 
            resources.ApplyResources(this.butCopy, "butCopy");
            this.errorProvider.SetError(this.butCopy, resources.GetString("butCopy.Error"));
            this.errorProvider.SetIconAlignment(this.butCopy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCopy.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butCopy, ((int)(resources.GetObject("butCopy.IconPadding"))));
            this.butCopy.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Copy;
            this.butCopy.Name = "butCopy";
            this.toolTip.SetToolTip(this.butCopy, resources.GetString("butCopy.ToolTip"));
            this.butCopy.Click += new System.EventHandler(this.butCopy_click);
            // 
            // butPast
            // 
            resources.ApplyResources(this.butPast, "butPast");
            this.errorProvider.SetError(this.butPast, resources.GetString("butPast.Error"));
            this.errorProvider.SetIconAlignment(this.butPast, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butPast.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butPast, ((int)(resources.GetObject("butPast.IconPadding"))));
            this.butPast.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Paste;
            this.butPast.Name = "butPast";
            this.toolTip.SetToolTip(this.butPast, resources.GetString("butPast.ToolTip"));
            this.butPast.Click += new System.EventHandler(this.butPast_click);
            // 
            // butCut
            // 
            resources.ApplyResources(this.butCut, "butCut");
            this.errorProvider.SetError(this.butCut, resources.GetString("butCut.Error"));
            this.errorProvider.SetIconAlignment(this.butCut, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCut.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butCut, ((int)(resources.GetObject("butCut.IconPadding"))));
            this.butCut.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Cut;
            this.butCut.Name = "butCut";
            this.toolTip.SetToolTip(this.butCut, resources.GetString("butCut.ToolTip"));
            this.butCut.Click += new System.EventHandler(this.butCut_click);
            // 
            // butSort
            // 
            resources.ApplyResources(this.butSort, "butSort");
            this.errorProvider.SetError(this.butSort, resources.GetString("butSort.Error"));
            this.errorProvider.SetIconAlignment(this.butSort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSort.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSort, ((int)(resources.GetObject("butSort.IconPadding"))));
            this.butSort.Name = "butSort";
            this.toolTip.SetToolTip(this.butSort, resources.GetString("butSort.ToolTip"));
            this.butSort.Click += new System.EventHandler(this.butSort_click);
            // 
            // btnMoveUp
            // 
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.errorProvider.SetError(this.btnMoveUp, resources.GetString("btnMoveUp.Error"));
            this.errorProvider.SetIconAlignment(this.btnMoveUp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnMoveUp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnMoveUp, ((int)(resources.GetObject("btnMoveUp.IconPadding"))));
            this.btnMoveUp.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.arr_up;
            this.btnMoveUp.Name = "btnMoveUp";
            this.toolTip.SetToolTip(this.btnMoveUp, resources.GetString("btnMoveUp.ToolTip"));
            this.btnMoveUp.Click += new System.EventHandler(this.mnuMoveUp_click);
            // 
            // btnMoveDown
            // 
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.errorProvider.SetError(this.btnMoveDown, resources.GetString("btnMoveDown.Error"));
            this.errorProvider.SetIconAlignment(this.btnMoveDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnMoveDown.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnMoveDown, ((int)(resources.GetObject("btnMoveDown.IconPadding"))));
            this.btnMoveDown.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.arr_down;
            this.btnMoveDown.Name = "btnMoveDown";
            this.toolTip.SetToolTip(this.btnMoveDown, resources.GetString("btnMoveDown.ToolTip"));
            this.btnMoveDown.Click += new System.EventHandler(this.mnuMoveDown_click);
            // 
            // btEdge
            // 
            resources.ApplyResources(this.btEdge, "btEdge");
            this.errorProvider.SetError(this.btEdge, resources.GetString("btEdge.Error"));
            this.errorProvider.SetIconAlignment(this.btEdge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btEdge.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btEdge, ((int)(resources.GetObject("btEdge.IconPadding"))));
            this.btEdge.Name = "btEdge";
            this.toolTip.SetToolTip(this.btEdge, resources.GetString("btEdge.ToolTip"));
            this.btEdge.Click += new System.EventHandler(this.OnAppirance);
            // 
            // btBack
            // 
            resources.ApplyResources(this.btBack, "btBack");
            this.errorProvider.SetError(this.btBack, resources.GetString("btBack.Error"));
            this.errorProvider.SetIconAlignment(this.btBack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btBack.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btBack, ((int)(resources.GetObject("btBack.IconPadding"))));
            this.btBack.Name = "btBack";
            this.toolTip.SetToolTip(this.btBack, resources.GetString("btBack.ToolTip"));
            this.btBack.Click += new System.EventHandler(this.OnAppirance);
            // 
            // btFace
            // 
            resources.ApplyResources(this.btFace, "btFace");
            this.errorProvider.SetError(this.btFace, resources.GetString("btFace.Error"));
            this.errorProvider.SetIconAlignment(this.btFace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btFace.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btFace, ((int)(resources.GetObject("btFace.IconPadding"))));
            this.btFace.Name = "btFace";
            this.toolTip.SetToolTip(this.btFace, resources.GetString("btFace.ToolTip"));
            this.btFace.Click += new System.EventHandler(this.OnAppirance);
            // 
            // lblEdge
            // 
            resources.ApplyResources(this.lblEdge, "lblEdge");
            this.errorProvider.SetError(this.lblEdge, resources.GetString("lblEdge.Error"));
            this.errorProvider.SetIconAlignment(this.lblEdge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblEdge.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblEdge, ((int)(resources.GetObject("lblEdge.IconPadding"))));
            this.lblEdge.Name = "lblEdge";
            this.toolTip.SetToolTip(this.lblEdge, resources.GetString("lblEdge.ToolTip"));
            // 
            // lblBack
            // 
            resources.ApplyResources(this.lblBack, "lblBack");
            this.errorProvider.SetError(this.lblBack, resources.GetString("lblBack.Error"));
            this.errorProvider.SetIconAlignment(this.lblBack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBack.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblBack, ((int)(resources.GetObject("lblBack.IconPadding"))));
            this.lblBack.Name = "lblBack";
            this.toolTip.SetToolTip(this.lblBack, resources.GetString("lblBack.ToolTip"));
            // 
            // edtName
            // 
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.AcceptsReturn = true;
            this.edtName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.errorProvider.SetError(this.edtName, resources.GetString("edtName.Error"));
            this.errorProvider.SetIconAlignment(this.edtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtName, ((int)(resources.GetObject("edtName.IconPadding"))));
            this.edtName.Name = "edtName";
            this.toolTip.SetToolTip(this.edtName, resources.GetString("edtName.ToolTip"));
            this.edtName.Leave += new System.EventHandler(this.edtString_leave);
            this.edtName.Enter += new System.EventHandler(this.edit_enter);
            // 
            // btTexturePreview
            // 
            resources.ApplyResources(this.btTexturePreview, "btTexturePreview");
            this.errorProvider.SetError(this.btTexturePreview, resources.GetString("btTexturePreview.Error"));
            this.errorProvider.SetIconAlignment(this.btTexturePreview, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btTexturePreview.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btTexturePreview, ((int)(resources.GetObject("btTexturePreview.IconPadding"))));
            this.btTexturePreview.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Zoom;
            this.btTexturePreview.Name = "btTexturePreview";
            this.btTexturePreview.TabStop = false;
            this.toolTip.SetToolTip(this.btTexturePreview, resources.GetString("btTexturePreview.ToolTip"));
            this.btTexturePreview.CheckedChanged += new System.EventHandler(this.btTexturePreview_checkedChanged);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.errorProvider.SetError(this.lblName, resources.GetString("lblName.Error"));
            this.errorProvider.SetIconAlignment(this.lblName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblName, ((int)(resources.GetObject("lblName.IconPadding"))));
            this.lblName.Name = "lblName";
            this.toolTip.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.errorProvider.SetError(this.lblCode, resources.GetString("lblCode.Error"));
            this.errorProvider.SetIconAlignment(this.lblCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblCode, ((int)(resources.GetObject("lblCode.IconPadding"))));
            this.lblCode.Name = "lblCode";
            this.toolTip.SetToolTip(this.lblCode, resources.GetString("lblCode.ToolTip"));
            // 
            // edtCode
            // 
            resources.ApplyResources(this.edtCode, "edtCode");
            this.edtCode.AcceptsReturn = true;
            this.errorProvider.SetError(this.edtCode, resources.GetString("edtCode.Error"));
            this.errorProvider.SetIconAlignment(this.edtCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtCode, ((int)(resources.GetObject("edtCode.IconPadding"))));
            this.edtCode.Name = "edtCode";
            this.toolTip.SetToolTip(this.edtCode, resources.GetString("edtCode.ToolTip"));
            this.edtCode.Leave += new System.EventHandler(this.edtString_leave);
            this.edtCode.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtOverD
            // 
            resources.ApplyResources(this.edtOverD, "edtOverD");
            this.edtOverD.AcceptsReturn = true;
            this.errorProvider.SetError(this.edtOverD, resources.GetString("edtOverD.Error"));
            this.errorProvider.SetIconAlignment(this.edtOverD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtOverD.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtOverD, ((int)(resources.GetObject("edtOverD.IconPadding"))));
            this.edtOverD.Name = "edtOverD";
            this.toolTip.SetToolTip(this.edtOverD, resources.GetString("edtOverD.ToolTip"));
            this.edtOverD.Leave += new System.EventHandler(this.edt_leave);
            this.edtOverD.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblProducer
            // 
            resources.ApplyResources(this.lblProducer, "lblProducer");
            this.errorProvider.SetError(this.lblProducer, resources.GetString("lblProducer.Error"));
            this.errorProvider.SetIconAlignment(this.lblProducer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblProducer.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblProducer, ((int)(resources.GetObject("lblProducer.IconPadding"))));
            this.lblProducer.Name = "lblProducer";
            this.toolTip.SetToolTip(this.lblProducer, resources.GetString("lblProducer.ToolTip"));
            // 
            // lblOverD
            // 
            resources.ApplyResources(this.lblOverD, "lblOverD");
            this.errorProvider.SetError(this.lblOverD, resources.GetString("lblOverD.Error"));
            this.errorProvider.SetIconAlignment(this.lblOverD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblOverD.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblOverD, ((int)(resources.GetObject("lblOverD.IconPadding"))));
            this.lblOverD.Name = "lblOverD";
            this.toolTip.SetToolTip(this.lblOverD, resources.GetString("lblOverD.ToolTip"));
            // 
            // cboProducer
            // 
            resources.ApplyResources(this.cboProducer, "cboProducer");
            this.cboProducer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cboProducer, resources.GetString("cboProducer.Error"));
            this.errorProvider.SetIconAlignment(this.cboProducer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboProducer.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboProducer, ((int)(resources.GetObject("cboProducer.IconPadding"))));
            this.cboProducer.Name = "cboProducer";
            this.toolTip.SetToolTip(this.cboProducer, resources.GetString("cboProducer.ToolTip"));
            // 
            // lblDensityM
            // 
            resources.ApplyResources(this.lblDensityM, "lblDensityM");
            this.errorProvider.SetError(this.lblDensityM, resources.GetString("lblDensityM.Error"));
            this.errorProvider.SetIconAlignment(this.lblDensityM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDensityM.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblDensityM, ((int)(resources.GetObject("lblDensityM.IconPadding"))));
            this.lblDensityM.Name = "lblDensityM";
            this.toolTip.SetToolTip(this.lblDensityM, resources.GetString("lblDensityM.ToolTip"));
            // 
            // lblMeasureType
            // 
            resources.ApplyResources(this.lblMeasureType, "lblMeasureType");
            this.errorProvider.SetError(this.lblMeasureType, resources.GetString("lblMeasureType.Error"));
            this.errorProvider.SetIconAlignment(this.lblMeasureType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMeasureType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblMeasureType, ((int)(resources.GetObject("lblMeasureType.IconPadding"))));
            this.lblMeasureType.Name = "lblMeasureType";
            this.toolTip.SetToolTip(this.lblMeasureType, resources.GetString("lblMeasureType.ToolTip"));
            // 
            // edtDensity
            // 
            resources.ApplyResources(this.edtDensity, "edtDensity");
            this.edtDensity.AcceptsReturn = true;
            this.errorProvider.SetError(this.edtDensity, resources.GetString("edtDensity.Error"));
            this.errorProvider.SetIconAlignment(this.edtDensity, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDensity.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtDensity, ((int)(resources.GetObject("edtDensity.IconPadding"))));
            this.edtDensity.Name = "edtDensity";
            this.toolTip.SetToolTip(this.edtDensity, resources.GetString("edtDensity.ToolTip"));
            this.edtDensity.Leave += new System.EventHandler(this.edt_leave);
            this.edtDensity.Enter += new System.EventHandler(this.edit_enter);
            // 
            // cboMeasureType
            // 
            resources.ApplyResources(this.cboMeasureType, "cboMeasureType");
            this.cboMeasureType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cboMeasureType, resources.GetString("cboMeasureType.Error"));
            this.errorProvider.SetIconAlignment(this.cboMeasureType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboMeasureType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboMeasureType, ((int)(resources.GetObject("cboMeasureType.IconPadding"))));
            this.cboMeasureType.Items.AddRange(new object[] {
						resources.GetString("cboMeasureType.Items"),
						resources.GetString("cboMeasureType.Items1")});
            this.cboMeasureType.Name = "cboMeasureType";
            this.toolTip.SetToolTip(this.cboMeasureType, resources.GetString("cboMeasureType.ToolTip"));
            // 
            // lblDensity
            // 
            resources.ApplyResources(this.lblDensity, "lblDensity");
            this.errorProvider.SetError(this.lblDensity, resources.GetString("lblDensity.Error"));
            this.errorProvider.SetIconAlignment(this.lblDensity, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDensity.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblDensity, ((int)(resources.GetObject("lblDensity.IconPadding"))));
            this.lblDensity.Name = "lblDensity";
            this.toolTip.SetToolTip(this.lblDensity, resources.GetString("lblDensity.ToolTip"));
            // 
            // lblPrice
            // 
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.errorProvider.SetError(this.lblPrice, resources.GetString("lblPrice.Error"));
            this.errorProvider.SetIconAlignment(this.lblPrice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPrice.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblPrice, ((int)(resources.GetObject("lblPrice.IconPadding"))));
            this.lblPrice.Name = "lblPrice";
            this.toolTip.SetToolTip(this.lblPrice, resources.GetString("lblPrice.ToolTip"));
            // 
            // edtComment
            // 
            resources.ApplyResources(this.edtComment, "edtComment");
            this.edtComment.AcceptsReturn = true;
            this.errorProvider.SetError(this.edtComment, resources.GetString("edtComment.Error"));
            this.errorProvider.SetIconAlignment(this.edtComment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtComment.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtComment, ((int)(resources.GetObject("edtComment.IconPadding"))));
            this.edtComment.Name = "edtComment";
            this.toolTip.SetToolTip(this.edtComment, resources.GetString("edtComment.ToolTip"));
            this.edtComment.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtPrice
            // 
            resources.ApplyResources(this.edtPrice, "edtPrice");
            this.edtPrice.AcceptsReturn = true;
            this.errorProvider.SetError(this.edtPrice, resources.GetString("edtPrice.Error"));
            this.errorProvider.SetIconAlignment(this.edtPrice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtPrice.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtPrice, ((int)(resources.GetObject("edtPrice.IconPadding"))));
            this.edtPrice.Name = "edtPrice";
            this.toolTip.SetToolTip(this.edtPrice, resources.GetString("edtPrice.ToolTip"));
            this.edtPrice.Leave += new System.EventHandler(this.edt_leave);
            this.edtPrice.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblComment
            // 
            resources.ApplyResources(this.lblComment, "lblComment");
            this.errorProvider.SetError(this.lblComment, resources.GetString("lblComment.Error"));
            this.errorProvider.SetIconAlignment(this.lblComment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblComment.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblComment, ((int)(resources.GetObject("lblComment.IconPadding"))));
            this.lblComment.Name = "lblComment";
            this.toolTip.SetToolTip(this.lblComment, resources.GetString("lblComment.ToolTip"));
            // 
            // lblLen
            // 
            resources.ApplyResources(this.lblLen, "lblLen");
            this.errorProvider.SetError(this.lblLen, resources.GetString("lblLen.Error"));
            this.errorProvider.SetIconAlignment(this.lblLen, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLen.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblLen, ((int)(resources.GetObject("lblLen.IconPadding"))));
            this.lblLen.Name = "lblLen";
            this.toolTip.SetToolTip(this.lblLen, resources.GetString("lblLen.ToolTip"));
            // 
            // chBoxTexture
            // 
            resources.ApplyResources(this.chBoxTexture, "chBoxTexture");
            this.chBoxTexture.Checked = true;
            this.chBoxTexture.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errorProvider.SetError(this.chBoxTexture, resources.GetString("chBoxTexture.Error"));
            this.errorProvider.SetIconAlignment(this.chBoxTexture, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxTexture.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxTexture, ((int)(resources.GetObject("chBoxTexture.IconPadding"))));
            this.chBoxTexture.Name = "chBoxTexture";
            this.toolTip.SetToolTip(this.chBoxTexture, resources.GetString("chBoxTexture.ToolTip"));
            // 
            // edtLen
            // 
            resources.ApplyResources(this.edtLen, "edtLen");
            this.edtLen.AcceptsReturn = true;
            this.errorProvider.SetError(this.edtLen, resources.GetString("edtLen.Error"));
            this.errorProvider.SetIconAlignment(this.edtLen, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtLen.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtLen, ((int)(resources.GetObject("edtLen.IconPadding"))));
            this.edtLen.Name = "edtLen";
            this.toolTip.SetToolTip(this.edtLen, resources.GetString("edtLen.ToolTip"));
            this.edtLen.Leave += new System.EventHandler(this.edt_leave);
            this.edtLen.Enter += new System.EventHandler(this.edit_enter);
            // 
            // butCurEdit
            // 
            resources.ApplyResources(this.butCurEdit, "butCurEdit");
            this.errorProvider.SetError(this.butCurEdit, resources.GetString("butCurEdit.Error"));
            this.errorProvider.SetIconAlignment(this.butCurEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCurEdit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butCurEdit, ((int)(resources.GetObject("butCurEdit.IconPadding"))));
            this.butCurEdit.Name = "butCurEdit";
            this.toolTip.SetToolTip(this.butCurEdit, resources.GetString("butCurEdit.ToolTip"));
            this.butCurEdit.Click += new System.EventHandler(this.butCurEdit_click);
            // 
            // lblWidth
            // 
            resources.ApplyResources(this.lblWidth, "lblWidth");
            this.errorProvider.SetError(this.lblWidth, resources.GetString("lblWidth.Error"));
            this.errorProvider.SetIconAlignment(this.lblWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblWidth.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblWidth, ((int)(resources.GetObject("lblWidth.IconPadding"))));
            this.lblWidth.Name = "lblWidth";
            this.toolTip.SetToolTip(this.lblWidth, resources.GetString("lblWidth.ToolTip"));
            // 
            // cboCurrency
            // 
            resources.ApplyResources(this.cboCurrency, "cboCurrency");
            this.cboCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cboCurrency, resources.GetString("cboCurrency.Error"));
            this.errorProvider.SetIconAlignment(this.cboCurrency, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboCurrency.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboCurrency, ((int)(resources.GetObject("cboCurrency.IconPadding"))));
            this.cboCurrency.Name = "cboCurrency";
            this.toolTip.SetToolTip(this.cboCurrency, resources.GetString("cboCurrency.ToolTip"));
            // 
            // edtWidth
            // 
            resources.ApplyResources(this.edtWidth, "edtWidth");
            this.edtWidth.AcceptsReturn = true;
            this.errorProvider.SetError(this.edtWidth, resources.GetString("edtWidth.Error"));
            this.errorProvider.SetIconAlignment(this.edtWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtWidth.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtWidth, ((int)(resources.GetObject("edtWidth.IconPadding"))));
            this.edtWidth.Name = "edtWidth";
            this.toolTip.SetToolTip(this.edtWidth, resources.GetString("edtWidth.ToolTip"));
            this.edtWidth.Leave += new System.EventHandler(this.edt_leave);
            this.edtWidth.Enter += new System.EventHandler(this.edit_enter);
            // 
            // butProdEdit
            // 
            resources.ApplyResources(this.butProdEdit, "butProdEdit");
            this.errorProvider.SetError(this.butProdEdit, resources.GetString("butProdEdit.Error"));
            this.errorProvider.SetIconAlignment(this.butProdEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butProdEdit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butProdEdit, ((int)(resources.GetObject("butProdEdit.IconPadding"))));
            this.butProdEdit.Name = "butProdEdit";
            this.toolTip.SetToolTip(this.butProdEdit, resources.GetString("butProdEdit.ToolTip"));
            this.butProdEdit.Click += new System.EventHandler(this.butProdEdit_click);
            // 
            // lblThickness
            // 
            resources.ApplyResources(this.lblThickness, "lblThickness");
            this.errorProvider.SetError(this.lblThickness, resources.GetString("lblThickness.Error"));
            this.errorProvider.SetIconAlignment(this.lblThickness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblThickness.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblThickness, ((int)(resources.GetObject("lblThickness.IconPadding"))));
            this.lblThickness.Name = "lblThickness";
            this.toolTip.SetToolTip(this.lblThickness, resources.GetString("lblThickness.ToolTip"));
            // 
            // edtThickness
            // 
            resources.ApplyResources(this.edtThickness, "edtThickness");
            this.edtThickness.AcceptsReturn = true;
            this.errorProvider.SetError(this.edtThickness, resources.GetString("edtThickness.Error"));
            this.errorProvider.SetIconAlignment(this.edtThickness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtThickness.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtThickness, ((int)(resources.GetObject("edtThickness.IconPadding"))));
            this.edtThickness.Name = "edtThickness";
            this.toolTip.SetToolTip(this.edtThickness, resources.GetString("edtThickness.ToolTip"));
            this.edtThickness.Leave += new System.EventHandler(this.edt_leave);
            this.edtThickness.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblLenM
            // 
            resources.ApplyResources(this.lblLenM, "lblLenM");
            this.errorProvider.SetError(this.lblLenM, resources.GetString("lblLenM.Error"));
            this.errorProvider.SetIconAlignment(this.lblLenM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLenM.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblLenM, ((int)(resources.GetObject("lblLenM.IconPadding"))));
            this.lblLenM.Name = "lblLenM";
            this.toolTip.SetToolTip(this.lblLenM, resources.GetString("lblLenM.ToolTip"));
            // 
            // lblWidthM
            // 
            resources.ApplyResources(this.lblWidthM, "lblWidthM");
            this.errorProvider.SetError(this.lblWidthM, resources.GetString("lblWidthM.Error"));
            this.errorProvider.SetIconAlignment(this.lblWidthM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblWidthM.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblWidthM, ((int)(resources.GetObject("lblWidthM.IconPadding"))));
            this.lblWidthM.Name = "lblWidthM";
            this.toolTip.SetToolTip(this.lblWidthM, resources.GetString("lblWidthM.ToolTip"));
            // 
            // lblThicknessM
            // 
            resources.ApplyResources(this.lblThicknessM, "lblThicknessM");
            this.errorProvider.SetError(this.lblThicknessM, resources.GetString("lblThicknessM.Error"));
            this.errorProvider.SetIconAlignment(this.lblThicknessM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblThicknessM.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblThicknessM, ((int)(resources.GetObject("lblThicknessM.IconPadding"))));
            this.lblThicknessM.Name = "lblThicknessM";
            this.toolTip.SetToolTip(this.lblThicknessM, resources.GetString("lblThicknessM.ToolTip"));
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Controls.Add(this.btnFaceEdge);
            this.lblCaption.Controls.Add(this.btnFaceBack);
            this.lblCaption.Controls.Add(this.label1);
            this.lblCaption.Controls.Add(this.lblFace);
            this.errorProvider.SetError(this.lblCaption, resources.GetString("lblCaption.Error"));
            this.errorProvider.SetIconAlignment(this.lblCaption, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCaption.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblCaption, ((int)(resources.GetObject("lblCaption.IconPadding"))));
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.TabStop = false;
            this.toolTip.SetToolTip(this.lblCaption, resources.GetString("lblCaption.ToolTip"));
            // 
            // btnFaceEdge
            // 
            resources.ApplyResources(this.btnFaceEdge, "btnFaceEdge");
            this.errorProvider.SetError(this.btnFaceEdge, resources.GetString("btnFaceEdge.Error"));
            this.errorProvider.SetIconAlignment(this.btnFaceEdge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnFaceEdge.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnFaceEdge, ((int)(resources.GetObject("btnFaceEdge.IconPadding"))));
            this.btnFaceEdge.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Down_x16;
            this.btnFaceEdge.Name = "btnFaceEdge";
            this.toolTip.SetToolTip(this.btnFaceEdge, resources.GetString("btnFaceEdge.ToolTip"));
            this.btnFaceEdge.UseVisualStyleBackColor = true;
            this.btnFaceEdge.Click += new System.EventHandler(this.AppiranceFromFace);
            // 
            // btnFaceBack
            // 
            resources.ApplyResources(this.btnFaceBack, "btnFaceBack");
            this.errorProvider.SetError(this.btnFaceBack, resources.GetString("btnFaceBack.Error"));
            this.errorProvider.SetIconAlignment(this.btnFaceBack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnFaceBack.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnFaceBack, ((int)(resources.GetObject("btnFaceBack.IconPadding"))));
            this.btnFaceBack.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Down_x16;
            this.btnFaceBack.Name = "btnFaceBack";
            this.toolTip.SetToolTip(this.btnFaceBack, resources.GetString("btnFaceBack.ToolTip"));
            this.btnFaceBack.UseVisualStyleBackColor = true;
            this.btnFaceBack.Click += new System.EventHandler(this.AppiranceFromFace);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // lblFace
            // 
            resources.ApplyResources(this.lblFace, "lblFace");
            this.errorProvider.SetError(this.lblFace, resources.GetString("lblFace.Error"));
            this.errorProvider.SetIconAlignment(this.lblFace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFace.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblFace, ((int)(resources.GetObject("lblFace.IconPadding"))));
            this.lblFace.Name = "lblFace";
            this.toolTip.SetToolTip(this.lblFace, resources.GetString("lblFace.ToolTip"));
            // 
            // tabCtrl
            // 
            resources.ApplyResources(this.tabCtrl, "tabCtrl");
            this.tabCtrl.Controls.Add(this.tabPage1);
            this.tabCtrl.Controls.Add(this.tabPage2);
            this.tabCtrl.Controls.Add(this.tabPage3);
            this.tabCtrl.Controls.Add(this.tabPage4);
            this.errorProvider.SetError(this.tabCtrl, resources.GetString("tabCtrl.Error"));
            this.errorProvider.SetIconAlignment(this.tabCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabCtrl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabCtrl, ((int)(resources.GetObject("tabCtrl.IconPadding"))));
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabCtrl, resources.GetString("tabCtrl.ToolTip"));
            this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.splitContainer4);
            // Mono's ErrorProvider adds its icon window to the parent of the control, and a TabControl
            // takes only tab pages: under Mono the tab pages get no error icon.
            if (System.Type.GetType("Mono.Runtime") == null) {
            this.errorProvider.SetError(this.tabPage1, resources.GetString("tabPage1.Error"));
            this.errorProvider.SetIconAlignment(this.tabPage1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPage1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPage1, ((int)(resources.GetObject("tabPage1.IconPadding"))));
            }
            this.tabPage1.Name = "tabPage1";
            this.toolTip.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip"));
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.splitContainer3);
            this.tabPage2.Controls.Add(this.lVAcc);
            this.tabPage2.Controls.Add(this.butDelMat);
            if (System.Type.GetType("Mono.Runtime") == null) {
            this.errorProvider.SetError(this.tabPage2, resources.GetString("tabPage2.Error"));
            this.errorProvider.SetIconAlignment(this.tabPage2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPage2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPage2, ((int)(resources.GetObject("tabPage2.IconPadding"))));
            }
            this.tabPage2.Name = "tabPage2";
            this.toolTip.SetToolTip(this.tabPage2, resources.GetString("tabPage2.ToolTip"));
            // 
            // lVAcc
            // 
            resources.ApplyResources(this.lVAcc, "lVAcc");
            this.lVAcc.AutoArrange = false;
            this.lVAcc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
						this.columnHeader1,
						this.columnHeader3,
						this.columnHeader4});
            this.errorProvider.SetError(this.lVAcc, resources.GetString("lVAcc.Error"));
            this.errorProvider.SetIconAlignment(this.lVAcc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lVAcc.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lVAcc, ((int)(resources.GetObject("lVAcc.IconPadding"))));
            this.lVAcc.FullRowSelect = true;
            this.lVAcc.GridLines = true;
            this.lVAcc.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lVAcc.HideSelection = false;
            this.lVAcc.MultiSelect = false;
            this.lVAcc.Name = "lVAcc";
            this.toolTip.SetToolTip(this.lVAcc, resources.GetString("lVAcc.ToolTip"));
            this.lVAcc.UseCompatibleStateImageBehavior = false;
            this.lVAcc.View = System.Windows.Forms.View.Details;
            this.lVAcc.DoubleClick += new System.EventHandler(this.lVAcc_doubleClick);
            this.lVAcc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lVAcc_mouseDown);
            this.lVAcc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lVAcc_keyUp);
            this.lVAcc.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lVAcc_itemDrag);
            this.lVAcc.Click += new System.EventHandler(this.lVAcc_click);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // butDelMat
            // 
            resources.ApplyResources(this.butDelMat, "butDelMat");
            this.errorProvider.SetError(this.butDelMat, resources.GetString("butDelMat.Error"));
            this.errorProvider.SetIconAlignment(this.butDelMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelMat.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butDelMat, ((int)(resources.GetObject("butDelMat.IconPadding"))));
            this.butDelMat.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Delete_x16;
            this.butDelMat.Name = "butDelMat";
            this.butDelMat.TabStop = false;
            this.toolTip.SetToolTip(this.butDelMat, resources.GetString("butDelMat.ToolTip"));
            this.butDelMat.Click += new System.EventHandler(this.butDelMat_click);
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Controls.Add(this.splitContainer2);
            if (System.Type.GetType("Mono.Runtime") == null) {
            this.errorProvider.SetError(this.tabPage3, resources.GetString("tabPage3.Error"));
            this.errorProvider.SetIconAlignment(this.tabPage3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPage3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPage3, ((int)(resources.GetObject("tabPage3.IconPadding"))));
            }
            this.tabPage3.Name = "tabPage3";
            this.toolTip.SetToolTip(this.tabPage3, resources.GetString("tabPage3.ToolTip"));
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Controls.Add(this.splitContainer1);
            this.tabPage4.Controls.Add(this.cboSchemaFav);
            this.tabPage4.Controls.Add(this.butAddSchemaFav);
            this.tabPage4.Controls.Add(this.butDelSchemaFav);
            this.tabPage4.Controls.Add(this.butRenameSchemaFav);
            if (System.Type.GetType("Mono.Runtime") == null) {
            this.errorProvider.SetError(this.tabPage4, resources.GetString("tabPage4.Error"));
            this.errorProvider.SetIconAlignment(this.tabPage4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPage4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPage4, ((int)(resources.GetObject("tabPage4.IconPadding"))));
            }
            this.tabPage4.Name = "tabPage4";
            this.toolTip.SetToolTip(this.tabPage4, resources.GetString("tabPage4.ToolTip"));
            // 
            // cboSchemaFav
            // 
            resources.ApplyResources(this.cboSchemaFav, "cboSchemaFav");
            this.cboSchemaFav.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cboSchemaFav, resources.GetString("cboSchemaFav.Error"));
            this.errorProvider.SetIconAlignment(this.cboSchemaFav, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboSchemaFav.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboSchemaFav, ((int)(resources.GetObject("cboSchemaFav.IconPadding"))));
            this.cboSchemaFav.Name = "cboSchemaFav";
            this.toolTip.SetToolTip(this.cboSchemaFav, resources.GetString("cboSchemaFav.ToolTip"));
            this.cboSchemaFav.SelectedIndexChanged += new System.EventHandler(this.cboSchemaFav_selectedIndexChanged);
            // 
            // butAddSchemaFav
            // 
            resources.ApplyResources(this.butAddSchemaFav, "butAddSchemaFav");
            this.errorProvider.SetError(this.butAddSchemaFav, resources.GetString("butAddSchemaFav.Error"));
            this.errorProvider.SetIconAlignment(this.butAddSchemaFav, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butAddSchemaFav.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butAddSchemaFav, ((int)(resources.GetObject("butAddSchemaFav.IconPadding"))));
            this.butAddSchemaFav.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Plus;
            this.butAddSchemaFav.Name = "butAddSchemaFav";
            this.toolTip.SetToolTip(this.butAddSchemaFav, resources.GetString("butAddSchemaFav.ToolTip"));
            this.butAddSchemaFav.Click += new System.EventHandler(this.butAddSchemaFav_click);
            // 
            // butDelSchemaFav
            // 
            resources.ApplyResources(this.butDelSchemaFav, "butDelSchemaFav");
            this.errorProvider.SetError(this.butDelSchemaFav, resources.GetString("butDelSchemaFav.Error"));
            this.errorProvider.SetIconAlignment(this.butDelSchemaFav, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelSchemaFav.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butDelSchemaFav, ((int)(resources.GetObject("butDelSchemaFav.IconPadding"))));
            this.butDelSchemaFav.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Delete_x16;
            this.butDelSchemaFav.Name = "butDelSchemaFav";
            this.toolTip.SetToolTip(this.butDelSchemaFav, resources.GetString("butDelSchemaFav.ToolTip"));
            this.butDelSchemaFav.Click += new System.EventHandler(this.butDelSchemaFav_click);
            // 
            // butRenameSchemaFav
            // 
            resources.ApplyResources(this.butRenameSchemaFav, "butRenameSchemaFav");
            this.errorProvider.SetError(this.butRenameSchemaFav, resources.GetString("butRenameSchemaFav.Error"));
            this.errorProvider.SetIconAlignment(this.butRenameSchemaFav, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butRenameSchemaFav.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butRenameSchemaFav, ((int)(resources.GetObject("butRenameSchemaFav.IconPadding"))));
            this.butRenameSchemaFav.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.rename;
            this.butRenameSchemaFav.Name = "butRenameSchemaFav";
            this.toolTip.SetToolTip(this.butRenameSchemaFav, resources.GetString("butRenameSchemaFav.ToolTip"));
            this.butRenameSchemaFav.Click += new System.EventHandler(this.butRenameSchemaFav_click);
            // 
            // edtNorm
            // 
            resources.ApplyResources(this.edtNorm, "edtNorm");
            this.edtNorm.AcceptsReturn = true;
            this.edtNorm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider.SetError(this.edtNorm, resources.GetString("edtNorm.Error"));
            this.errorProvider.SetIconAlignment(this.edtNorm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtNorm.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtNorm, ((int)(resources.GetObject("edtNorm.IconPadding"))));
            this.edtNorm.Name = "edtNorm";
            this.toolTip.SetToolTip(this.edtNorm, resources.GetString("edtNorm.ToolTip"));
            this.edtNorm.Leave += new System.EventHandler(this.edtNorm_leave);
            // 
            // btnChangeAttendantMaterials
            // 
            resources.ApplyResources(this.btnChangeAttendantMaterials, "btnChangeAttendantMaterials");
            this.errorProvider.SetError(this.btnChangeAttendantMaterials, resources.GetString("btnChangeAttendantMaterials.Error"));
            this.errorProvider.SetIconAlignment(this.btnChangeAttendantMaterials, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnChangeAttendantMaterials.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnChangeAttendantMaterials, ((int)(resources.GetObject("btnChangeAttendantMaterials.IconPadding"))));
            this.btnChangeAttendantMaterials.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.ChangeMaterial_x32;
            this.btnChangeAttendantMaterials.Name = "btnChangeAttendantMaterials";
            this.toolTip.SetToolTip(this.btnChangeAttendantMaterials, resources.GetString("btnChangeAttendantMaterials.ToolTip"));
            this.btnChangeAttendantMaterials.Click += new System.EventHandler(this.OnChangeMaterials);
            // 
            // btnChangeOperations
            // 
            resources.ApplyResources(this.btnChangeOperations, "btnChangeOperations");
            this.errorProvider.SetError(this.btnChangeOperations, resources.GetString("btnChangeOperations.Error"));
            this.errorProvider.SetIconAlignment(this.btnChangeOperations, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnChangeOperations.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnChangeOperations, ((int)(resources.GetObject("btnChangeOperations.IconPadding"))));
            this.btnChangeOperations.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.ChangeOperation_x32;
            this.btnChangeOperations.Name = "btnChangeOperations";
            this.toolTip.SetToolTip(this.btnChangeOperations, resources.GetString("btnChangeOperations.ToolTip"));
            this.btnChangeOperations.Click += new System.EventHandler(this.OnChangeOperations);
            // 
            // btnTestBank
            // 
            resources.ApplyResources(this.btnTestBank, "btnTestBank");
            this.errorProvider.SetError(this.btnTestBank, resources.GetString("btnTestBank.Error"));
            this.errorProvider.SetIconAlignment(this.btnTestBank, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnTestBank.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnTestBank, ((int)(resources.GetObject("btnTestBank.IconPadding"))));
            this.btnTestBank.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.TestBank;
            this.btnTestBank.Name = "btnTestBank";
            this.toolTip.SetToolTip(this.btnTestBank, resources.GetString("btnTestBank.ToolTip"));
            this.btnTestBank.Click += new System.EventHandler(this.OnTestBank);
            // 
            // chkShowToolTips
            // 
            resources.ApplyResources(this.chkShowToolTips, "chkShowToolTips");
            this.errorProvider.SetError(this.chkShowToolTips, resources.GetString("chkShowToolTips.Error"));
            this.errorProvider.SetIconAlignment(this.chkShowToolTips, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkShowToolTips.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkShowToolTips, ((int)(resources.GetObject("chkShowToolTips.IconPadding"))));
            this.chkShowToolTips.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.NoProperties_x32;
            this.chkShowToolTips.Name = "chkShowToolTips";
            this.toolTip.SetToolTip(this.chkShowToolTips, resources.GetString("chkShowToolTips.ToolTip"));
            this.chkShowToolTips.UseVisualStyleBackColor = true;
            this.chkShowToolTips.CheckedChanged += new System.EventHandler(this.ShowToolTips);
            // 
            // chkShortName
            // 
            resources.ApplyResources(this.chkShortName, "chkShortName");
            this.errorProvider.SetError(this.chkShortName, resources.GetString("chkShortName.Error"));
            this.errorProvider.SetIconAlignment(this.chkShortName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkShortName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkShortName, ((int)(resources.GetObject("chkShortName.IconPadding"))));
            this.chkShortName.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.layout_content_x32;
            this.chkShortName.Name = "chkShortName";
            this.toolTip.SetToolTip(this.chkShortName, resources.GetString("chkShortName.ToolTip"));
            this.chkShortName.UseVisualStyleBackColor = true;
            this.chkShortName.CheckedChanged += new System.EventHandler(this.ShortNameChanged);
            // 
            // btnCancelSearch
            // 
            resources.ApplyResources(this.btnCancelSearch, "btnCancelSearch");
            this.errorProvider.SetError(this.btnCancelSearch, resources.GetString("btnCancelSearch.Error"));
            this.errorProvider.SetIconAlignment(this.btnCancelSearch, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancelSearch.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnCancelSearch, ((int)(resources.GetObject("btnCancelSearch.IconPadding"))));
            this.btnCancelSearch.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.ClearFindResults_32x32;
            this.btnCancelSearch.Name = "btnCancelSearch";
            this.toolTip.SetToolTip(this.btnCancelSearch, resources.GetString("btnCancelSearch.ToolTip"));
            this.btnCancelSearch.UseVisualStyleBackColor = true;
            this.btnCancelSearch.Click += new System.EventHandler(this.OnCancelSearch);
            // 
            // btnSearchMaterial
            // 
            resources.ApplyResources(this.btnSearchMaterial, "btnSearchMaterial");
            this.errorProvider.SetError(this.btnSearchMaterial, resources.GetString("btnSearchMaterial.Error"));
            this.errorProvider.SetIconAlignment(this.btnSearchMaterial, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSearchMaterial.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnSearchMaterial, ((int)(resources.GetObject("btnSearchMaterial.IconPadding"))));
            this.btnSearchMaterial.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Preview_32x32;
            this.btnSearchMaterial.Name = "btnSearchMaterial";
            this.toolTip.SetToolTip(this.btnSearchMaterial, resources.GetString("btnSearchMaterial.ToolTip"));
            this.btnSearchMaterial.UseVisualStyleBackColor = true;
            this.btnSearchMaterial.Click += new System.EventHandler(this.OnSearchMaterial);
            // 
            // butExit
            // 
            resources.ApplyResources(this.butExit, "butExit");
            this.errorProvider.SetError(this.butExit, resources.GetString("butExit.Error"));
            this.errorProvider.SetIconAlignment(this.butExit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butExit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butExit, ((int)(resources.GetObject("butExit.IconPadding"))));
            this.butExit.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Log_Out_32x32;
            this.butExit.Name = "butExit";
            this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // EditMaterial
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnChangeAttendantMaterials);
            this.Controls.Add(this.btnChangeOperations);
            this.Controls.Add(this.btnTestBank);
            this.Controls.Add(this.chkShowToolTips);
            this.Controls.Add(this.chkShortName);
            this.Controls.Add(this.btnCancelSearch);
            this.Controls.Add(this.btnSearchMaterial);
            this.Controls.Add(this.edtNorm);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.butExit);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "EditMaterial";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Deactivate += new System.EventHandler(this.OnDeactivate);
            this.Resize += new System.EventHandler(this.EditMaterial_move);
            this.Move += new System.EventHandler(this.EditMaterial_move);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditMaterial_keyDown);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.lblCaption.ResumeLayout(false);
            this.tabCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

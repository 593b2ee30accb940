using System.Reflection;
namespace CyteRel.Plugins.Furniture.MaterialEditor
{
    partial class EditVisualProp
    {
        /// <summary>
        ///Required designer variable.
        /// </summary>
        [Obfuscation(Exclude=true)]
        private System.ComponentModel.IContainer components = null;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.ListBox listBoxItems;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblName;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtName;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TabControl tabCtrl;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtHoriz;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TabPage tabPage1;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TabPage tabPage2;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.GroupBox grBoxColor;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.GroupBox grBoxText;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblSizeVert;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtVert;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblVert;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblSizeHoriz;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button cboNewTex;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblHoriz;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.ComboBox cboTexName;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butOK;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.ToolTip toolTip;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.OpenFileDialog openFileDialog;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TrackBar trBarShininess;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TrackBar trBarRoughness;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TrackBar trBarTranspar;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TrackBar trBarSelfillum;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TrackBar trBarReflection;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TrackBar trBarRandomness;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TrackBar trBarRefraction;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtShininess;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtRoughness;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtTranspar;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtSelfillum;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtReflection;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtRandomness;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtRefraction;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblShininess;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblRoughness;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblTtransparency;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblSelf_ilum;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblReflection;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblRandomness;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblRefraction;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butFrom;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butDelete;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butSet;
        [Obfuscation(Exclude=true)]
        internal bCAD_Controls.BreakLine breakLine1;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butRename;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butDelTex;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butSort;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butDelRefl;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TrackBar trBarAmount;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblAmount;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtAmount;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.GroupBox grBoxRefl;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblReflTitle;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.ComboBox cboReflName;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button cboNewRefl;
        [Obfuscation(Exclude=true)]
        private System.Windows.Forms.GroupBox grpPreview;
        [Obfuscation(Exclude=true)]
        private System.Windows.Forms.ErrorProvider errorProvider;
        private CyteRel.Plugins.Furniture.MaterialEditor.ColorDlg colorCtrl;
        private fo.ui.ImageView previewTextureCtrl;
        private fo.ui.ImageView previewRefMapCtrl;
        private System.Windows.Forms.TextBox edtFind;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRename;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSort;
        private System.Windows.Forms.Button btnCancelSearch;
        private System.Windows.Forms.Button btnSearchMaterial;
        /// <summary>
        ///Clean up any resources being used.
        /// </summary>
        ///<param name="disposing">true if managed resources should be disposed; otherwise,
        /// false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyteRel.Plugins.Furniture.MaterialEditor.EditVisualProp));
            this.listBoxItems = new System.Windows.Forms.ListBox();
            this.lblName = new System.Windows.Forms.Label();
            this.edtName = new System.Windows.Forms.TextBox();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grBoxRefl = new System.Windows.Forms.GroupBox();
            this.cboNewRefl = new System.Windows.Forms.Button();
            this.cboReflName = new System.Windows.Forms.ComboBox();
            this.lblReflTitle = new System.Windows.Forms.Label();
            this.butDelRefl = new System.Windows.Forms.Button();
            this.grBoxText = new System.Windows.Forms.GroupBox();
            this.edtAmount = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.cboTexName = new System.Windows.Forms.ComboBox();
            this.cboNewTex = new System.Windows.Forms.Button();
            this.lblHoriz = new System.Windows.Forms.Label();
            this.edtHoriz = new System.Windows.Forms.TextBox();
            this.lblSizeHoriz = new System.Windows.Forms.Label();
            this.lblVert = new System.Windows.Forms.Label();
            this.edtVert = new System.Windows.Forms.TextBox();
            this.lblSizeVert = new System.Windows.Forms.Label();
            this.trBarAmount = new System.Windows.Forms.TrackBar();
            this.butDelTex = new System.Windows.Forms.Button();
            this.grBoxColor = new System.Windows.Forms.GroupBox();
            this.colorCtrl = new CyteRel.Plugins.Furniture.MaterialEditor.ColorDlg();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.butFrom = new System.Windows.Forms.Button();
            this.lblRefraction = new System.Windows.Forms.Label();
            this.lblRandomness = new System.Windows.Forms.Label();
            this.lblReflection = new System.Windows.Forms.Label();
            this.lblSelf_ilum = new System.Windows.Forms.Label();
            this.lblTtransparency = new System.Windows.Forms.Label();
            this.lblRoughness = new System.Windows.Forms.Label();
            this.lblShininess = new System.Windows.Forms.Label();
            this.edtRefraction = new System.Windows.Forms.TextBox();
            this.edtRandomness = new System.Windows.Forms.TextBox();
            this.edtReflection = new System.Windows.Forms.TextBox();
            this.edtSelfillum = new System.Windows.Forms.TextBox();
            this.edtTranspar = new System.Windows.Forms.TextBox();
            this.edtRoughness = new System.Windows.Forms.TextBox();
            this.edtShininess = new System.Windows.Forms.TextBox();
            this.trBarRefraction = new System.Windows.Forms.TrackBar();
            this.trBarRandomness = new System.Windows.Forms.TrackBar();
            this.trBarReflection = new System.Windows.Forms.TrackBar();
            this.trBarSelfillum = new System.Windows.Forms.TrackBar();
            this.trBarTranspar = new System.Windows.Forms.TrackBar();
            this.trBarRoughness = new System.Windows.Forms.TrackBar();
            this.trBarShininess = new System.Windows.Forms.TrackBar();
            this.butOK = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.butRename = new System.Windows.Forms.Button();
            this.butSet = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.btnCancelSearch = new System.Windows.Forms.Button();
            this.btnSearchMaterial = new System.Windows.Forms.Button();
            this.butSort = new System.Windows.Forms.Button();
            this.grpPreview = new System.Windows.Forms.GroupBox();
            this.previewRefMapCtrl = new fo.ui.ImageView();
            this.previewTextureCtrl = new fo.ui.ImageView();
            this.edtFind = new System.Windows.Forms.TextBox();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSort = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grBoxRefl.SuspendLayout();
            this.grBoxText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trBarAmount)).BeginInit();
            this.grBoxColor.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trBarRefraction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBarRandomness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBarReflection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBarSelfillum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBarTranspar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBarRoughness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBarShininess)).BeginInit();
            this.grpPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxItems
            // 
            this.listBoxItems.AccessibleDescription = null;
            this.listBoxItems.AccessibleName = null;
            resources.ApplyResources(this.listBoxItems, "listBoxItems");
            this.listBoxItems.BackgroundImage = null;
            this.errorProvider.SetError(this.listBoxItems, resources.GetString("listBoxItems.Error"));
            this.listBoxItems.Font = null;
            this.errorProvider.SetIconAlignment(this.listBoxItems, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("listBoxItems.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.listBoxItems, ((int)(resources.GetObject("listBoxItems.IconPadding"))));
            this.listBoxItems.Name = "listBoxItems";
            this.listBoxItems.TabStop = false;
            this.toolTip.SetToolTip(this.listBoxItems, resources.GetString("listBoxItems.ToolTip"));
            this.listBoxItems.SelectedIndexChanged += new System.EventHandler(this.listBoxItems_selectedIndexChanged);
            this.listBoxItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // lblName
            // 
            this.lblName.AccessibleDescription = null;
            this.lblName.AccessibleName = null;
            resources.ApplyResources(this.lblName, "lblName");
            this.errorProvider.SetError(this.lblName, resources.GetString("lblName.Error"));
            this.lblName.Font = null;
            this.errorProvider.SetIconAlignment(this.lblName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblName, ((int)(resources.GetObject("lblName.IconPadding"))));
            this.lblName.Name = "lblName";
            this.toolTip.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
            // 
            // edtName
            // 
            this.edtName.AcceptsReturn = true;
            this.edtName.AccessibleDescription = null;
            this.edtName.AccessibleName = null;
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.BackgroundImage = null;
            this.errorProvider.SetError(this.edtName, resources.GetString("edtName.Error"));
            this.edtName.Font = null;
            this.errorProvider.SetIconAlignment(this.edtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtName, ((int)(resources.GetObject("edtName.IconPadding"))));
            this.edtName.Name = "edtName";
            this.edtName.TabStop = false;
            this.toolTip.SetToolTip(this.edtName, resources.GetString("edtName.ToolTip"));
            this.edtName.Leave += new System.EventHandler(this.edtName_leave);
            // 
            // tabCtrl
            // 
            this.tabCtrl.AccessibleDescription = null;
            this.tabCtrl.AccessibleName = null;
            resources.ApplyResources(this.tabCtrl, "tabCtrl");
            this.tabCtrl.BackgroundImage = null;
            this.tabCtrl.Controls.Add(this.tabPage1);
            this.tabCtrl.Controls.Add(this.tabPage2);
            this.errorProvider.SetError(this.tabCtrl, resources.GetString("tabCtrl.Error"));
            this.tabCtrl.Font = null;
            this.errorProvider.SetIconAlignment(this.tabCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabCtrl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabCtrl, ((int)(resources.GetObject("tabCtrl.IconPadding"))));
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.toolTip.SetToolTip(this.tabCtrl, resources.GetString("tabCtrl.ToolTip"));
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.grBoxRefl);
            this.tabPage1.Controls.Add(this.grBoxText);
            this.tabPage1.Controls.Add(this.grBoxColor);
            // Mono's ErrorProvider adds its icon window to the parent of the control, and a TabControl
            // takes only tab pages: under Mono the tab pages get no error icon.
            if (System.Type.GetType("Mono.Runtime") == null) {
            this.errorProvider.SetError(this.tabPage1, resources.GetString("tabPage1.Error"));
            this.tabPage1.Font = null;
            this.errorProvider.SetIconAlignment(this.tabPage1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPage1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPage1, ((int)(resources.GetObject("tabPage1.IconPadding"))));
            }
            this.tabPage1.Name = "tabPage1";
            this.toolTip.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip"));
            // 
            // grBoxRefl
            // 
            this.grBoxRefl.AccessibleDescription = null;
            this.grBoxRefl.AccessibleName = null;
            resources.ApplyResources(this.grBoxRefl, "grBoxRefl");
            this.grBoxRefl.BackgroundImage = null;
            this.grBoxRefl.Controls.Add(this.cboNewRefl);
            this.grBoxRefl.Controls.Add(this.cboReflName);
            this.grBoxRefl.Controls.Add(this.lblReflTitle);
            this.grBoxRefl.Controls.Add(this.butDelRefl);
            this.errorProvider.SetError(this.grBoxRefl, resources.GetString("grBoxRefl.Error"));
            this.grBoxRefl.Font = null;
            this.errorProvider.SetIconAlignment(this.grBoxRefl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxRefl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grBoxRefl, ((int)(resources.GetObject("grBoxRefl.IconPadding"))));
            this.grBoxRefl.Name = "grBoxRefl";
            this.grBoxRefl.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxRefl, resources.GetString("grBoxRefl.ToolTip"));
            // 
            // cboNewRefl
            // 
            this.cboNewRefl.AccessibleDescription = null;
            this.cboNewRefl.AccessibleName = null;
            resources.ApplyResources(this.cboNewRefl, "cboNewRefl");
            this.cboNewRefl.BackgroundImage = null;
            this.errorProvider.SetError(this.cboNewRefl, resources.GetString("cboNewRefl.Error"));
            this.cboNewRefl.Font = null;
            this.errorProvider.SetIconAlignment(this.cboNewRefl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboNewRefl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboNewRefl, ((int)(resources.GetObject("cboNewRefl.IconPadding"))));
            this.cboNewRefl.Name = "cboNewRefl";
            this.toolTip.SetToolTip(this.cboNewRefl, resources.GetString("cboNewRefl.ToolTip"));
            this.cboNewRefl.Click += new System.EventHandler(this.cboNewTex_click);
            // 
            // cboReflName
            // 
            this.cboReflName.AccessibleDescription = null;
            this.cboReflName.AccessibleName = null;
            resources.ApplyResources(this.cboReflName, "cboReflName");
            this.cboReflName.BackgroundImage = null;
            this.cboReflName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cboReflName, resources.GetString("cboReflName.Error"));
            this.cboReflName.Font = null;
            this.errorProvider.SetIconAlignment(this.cboReflName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboReflName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboReflName, ((int)(resources.GetObject("cboReflName.IconPadding"))));
            this.cboReflName.Name = "cboReflName";
            this.toolTip.SetToolTip(this.cboReflName, resources.GetString("cboReflName.ToolTip"));
            this.cboReflName.SelectedIndexChanged += new System.EventHandler(this.cboReflName_selectedIndexChanged);
            // 
            // lblReflTitle
            // 
            this.lblReflTitle.AccessibleDescription = null;
            this.lblReflTitle.AccessibleName = null;
            resources.ApplyResources(this.lblReflTitle, "lblReflTitle");
            this.errorProvider.SetError(this.lblReflTitle, resources.GetString("lblReflTitle.Error"));
            this.lblReflTitle.Font = null;
            this.errorProvider.SetIconAlignment(this.lblReflTitle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblReflTitle.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblReflTitle, ((int)(resources.GetObject("lblReflTitle.IconPadding"))));
            this.lblReflTitle.Name = "lblReflTitle";
            this.toolTip.SetToolTip(this.lblReflTitle, resources.GetString("lblReflTitle.ToolTip"));
            // 
            // butDelRefl
            // 
            this.butDelRefl.AccessibleDescription = null;
            this.butDelRefl.AccessibleName = null;
            resources.ApplyResources(this.butDelRefl, "butDelRefl");
            this.butDelRefl.BackgroundImage = null;
            this.errorProvider.SetError(this.butDelRefl, resources.GetString("butDelRefl.Error"));
            this.butDelRefl.Font = null;
            this.errorProvider.SetIconAlignment(this.butDelRefl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelRefl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butDelRefl, ((int)(resources.GetObject("butDelRefl.IconPadding"))));
            this.butDelRefl.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Delete_x16;
            this.butDelRefl.Name = "butDelRefl";
            this.toolTip.SetToolTip(this.butDelRefl, resources.GetString("butDelRefl.ToolTip"));
            this.butDelRefl.Click += new System.EventHandler(this.butDelTex_click);
            // 
            // grBoxText
            // 
            this.grBoxText.AccessibleDescription = null;
            this.grBoxText.AccessibleName = null;
            resources.ApplyResources(this.grBoxText, "grBoxText");
            this.grBoxText.BackgroundImage = null;
            this.grBoxText.Controls.Add(this.edtAmount);
            this.grBoxText.Controls.Add(this.lblAmount);
            this.grBoxText.Controls.Add(this.cboTexName);
            this.grBoxText.Controls.Add(this.cboNewTex);
            this.grBoxText.Controls.Add(this.lblHoriz);
            this.grBoxText.Controls.Add(this.edtHoriz);
            this.grBoxText.Controls.Add(this.lblSizeHoriz);
            this.grBoxText.Controls.Add(this.lblVert);
            this.grBoxText.Controls.Add(this.edtVert);
            this.grBoxText.Controls.Add(this.lblSizeVert);
            this.grBoxText.Controls.Add(this.trBarAmount);
            this.grBoxText.Controls.Add(this.butDelTex);
            this.errorProvider.SetError(this.grBoxText, resources.GetString("grBoxText.Error"));
            this.grBoxText.Font = null;
            this.errorProvider.SetIconAlignment(this.grBoxText, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxText.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grBoxText, ((int)(resources.GetObject("grBoxText.IconPadding"))));
            this.grBoxText.Name = "grBoxText";
            this.grBoxText.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxText, resources.GetString("grBoxText.ToolTip"));
            // 
            // edtAmount
            // 
            this.edtAmount.AcceptsReturn = true;
            this.edtAmount.AccessibleDescription = null;
            this.edtAmount.AccessibleName = null;
            resources.ApplyResources(this.edtAmount, "edtAmount");
            this.edtAmount.BackgroundImage = null;
            this.errorProvider.SetError(this.edtAmount, resources.GetString("edtAmount.Error"));
            this.edtAmount.Font = null;
            this.errorProvider.SetIconAlignment(this.edtAmount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtAmount.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtAmount, ((int)(resources.GetObject("edtAmount.IconPadding"))));
            this.edtAmount.Name = "edtAmount";
            this.toolTip.SetToolTip(this.edtAmount, resources.GetString("edtAmount.ToolTip"));
            this.edtAmount.Leave += new System.EventHandler(this.edtInt_leave);
            this.edtAmount.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblAmount
            // 
            this.lblAmount.AccessibleDescription = null;
            this.lblAmount.AccessibleName = null;
            resources.ApplyResources(this.lblAmount, "lblAmount");
            this.errorProvider.SetError(this.lblAmount, resources.GetString("lblAmount.Error"));
            this.lblAmount.Font = null;
            this.errorProvider.SetIconAlignment(this.lblAmount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAmount.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblAmount, ((int)(resources.GetObject("lblAmount.IconPadding"))));
            this.lblAmount.Name = "lblAmount";
            this.toolTip.SetToolTip(this.lblAmount, resources.GetString("lblAmount.ToolTip"));
            // 
            // cboTexName
            // 
            this.cboTexName.AccessibleDescription = null;
            this.cboTexName.AccessibleName = null;
            resources.ApplyResources(this.cboTexName, "cboTexName");
            this.cboTexName.BackgroundImage = null;
            this.cboTexName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cboTexName, resources.GetString("cboTexName.Error"));
            this.cboTexName.Font = null;
            this.errorProvider.SetIconAlignment(this.cboTexName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboTexName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboTexName, ((int)(resources.GetObject("cboTexName.IconPadding"))));
            this.cboTexName.Name = "cboTexName";
            this.toolTip.SetToolTip(this.cboTexName, resources.GetString("cboTexName.ToolTip"));
            this.cboTexName.SelectedIndexChanged += new System.EventHandler(this.cboTexName_selectedIndexChanged);
            // 
            // cboNewTex
            // 
            this.cboNewTex.AccessibleDescription = null;
            this.cboNewTex.AccessibleName = null;
            resources.ApplyResources(this.cboNewTex, "cboNewTex");
            this.cboNewTex.BackgroundImage = null;
            this.errorProvider.SetError(this.cboNewTex, resources.GetString("cboNewTex.Error"));
            this.cboNewTex.Font = null;
            this.errorProvider.SetIconAlignment(this.cboNewTex, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboNewTex.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboNewTex, ((int)(resources.GetObject("cboNewTex.IconPadding"))));
            this.cboNewTex.Name = "cboNewTex";
            this.toolTip.SetToolTip(this.cboNewTex, resources.GetString("cboNewTex.ToolTip"));
            this.cboNewTex.Click += new System.EventHandler(this.cboNewTex_click);
            // 
            // lblHoriz
            // 
            this.lblHoriz.AccessibleDescription = null;
            this.lblHoriz.AccessibleName = null;
            resources.ApplyResources(this.lblHoriz, "lblHoriz");
            this.errorProvider.SetError(this.lblHoriz, resources.GetString("lblHoriz.Error"));
            this.lblHoriz.Font = null;
            this.errorProvider.SetIconAlignment(this.lblHoriz, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHoriz.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblHoriz, ((int)(resources.GetObject("lblHoriz.IconPadding"))));
            this.lblHoriz.Name = "lblHoriz";
            this.toolTip.SetToolTip(this.lblHoriz, resources.GetString("lblHoriz.ToolTip"));
            // 
            // edtHoriz
            // 
            this.edtHoriz.AcceptsReturn = true;
            this.edtHoriz.AccessibleDescription = null;
            this.edtHoriz.AccessibleName = null;
            resources.ApplyResources(this.edtHoriz, "edtHoriz");
            this.edtHoriz.BackgroundImage = null;
            this.errorProvider.SetError(this.edtHoriz, resources.GetString("edtHoriz.Error"));
            this.edtHoriz.Font = null;
            this.errorProvider.SetIconAlignment(this.edtHoriz, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtHoriz.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtHoriz, ((int)(resources.GetObject("edtHoriz.IconPadding"))));
            this.edtHoriz.Name = "edtHoriz";
            this.toolTip.SetToolTip(this.edtHoriz, resources.GetString("edtHoriz.ToolTip"));
            this.edtHoriz.Leave += new System.EventHandler(this.edtTexSize_leave);
            this.edtHoriz.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblSizeHoriz
            // 
            this.lblSizeHoriz.AccessibleDescription = null;
            this.lblSizeHoriz.AccessibleName = null;
            resources.ApplyResources(this.lblSizeHoriz, "lblSizeHoriz");
            this.errorProvider.SetError(this.lblSizeHoriz, resources.GetString("lblSizeHoriz.Error"));
            this.lblSizeHoriz.Font = null;
            this.errorProvider.SetIconAlignment(this.lblSizeHoriz, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSizeHoriz.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblSizeHoriz, ((int)(resources.GetObject("lblSizeHoriz.IconPadding"))));
            this.lblSizeHoriz.Name = "lblSizeHoriz";
            this.toolTip.SetToolTip(this.lblSizeHoriz, resources.GetString("lblSizeHoriz.ToolTip"));
            // 
            // lblVert
            // 
            this.lblVert.AccessibleDescription = null;
            this.lblVert.AccessibleName = null;
            resources.ApplyResources(this.lblVert, "lblVert");
            this.errorProvider.SetError(this.lblVert, resources.GetString("lblVert.Error"));
            this.lblVert.Font = null;
            this.errorProvider.SetIconAlignment(this.lblVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblVert.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblVert, ((int)(resources.GetObject("lblVert.IconPadding"))));
            this.lblVert.Name = "lblVert";
            this.toolTip.SetToolTip(this.lblVert, resources.GetString("lblVert.ToolTip"));
            // 
            // edtVert
            // 
            this.edtVert.AcceptsReturn = true;
            this.edtVert.AccessibleDescription = null;
            this.edtVert.AccessibleName = null;
            resources.ApplyResources(this.edtVert, "edtVert");
            this.edtVert.BackgroundImage = null;
            this.errorProvider.SetError(this.edtVert, resources.GetString("edtVert.Error"));
            this.edtVert.Font = null;
            this.errorProvider.SetIconAlignment(this.edtVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtVert.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtVert, ((int)(resources.GetObject("edtVert.IconPadding"))));
            this.edtVert.Name = "edtVert";
            this.toolTip.SetToolTip(this.edtVert, resources.GetString("edtVert.ToolTip"));
            this.edtVert.Leave += new System.EventHandler(this.edtTexSize_leave);
            this.edtVert.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblSizeVert
            // 
            this.lblSizeVert.AccessibleDescription = null;
            this.lblSizeVert.AccessibleName = null;
            resources.ApplyResources(this.lblSizeVert, "lblSizeVert");
            this.errorProvider.SetError(this.lblSizeVert, resources.GetString("lblSizeVert.Error"));
            this.lblSizeVert.Font = null;
            this.errorProvider.SetIconAlignment(this.lblSizeVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSizeVert.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblSizeVert, ((int)(resources.GetObject("lblSizeVert.IconPadding"))));
            this.lblSizeVert.Name = "lblSizeVert";
            this.toolTip.SetToolTip(this.lblSizeVert, resources.GetString("lblSizeVert.ToolTip"));
            // 
            // trBarAmount
            // 
            this.trBarAmount.AccessibleDescription = null;
            this.trBarAmount.AccessibleName = null;
            resources.ApplyResources(this.trBarAmount, "trBarAmount");
            this.trBarAmount.BackgroundImage = null;
            this.errorProvider.SetError(this.trBarAmount, resources.GetString("trBarAmount.Error"));
            this.trBarAmount.Font = null;
            this.errorProvider.SetIconAlignment(this.trBarAmount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarAmount.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.trBarAmount, ((int)(resources.GetObject("trBarAmount.IconPadding"))));
            this.trBarAmount.Maximum = 100;
            this.trBarAmount.Name = "trBarAmount";
            this.trBarAmount.TickFrequency = 10;
            this.toolTip.SetToolTip(this.trBarAmount, resources.GetString("trBarAmount.ToolTip"));
            this.trBarAmount.ValueChanged += new System.EventHandler(this.trBarAmount_scroll);
            this.trBarAmount.Scroll += new System.EventHandler(this.trBarAmount_scroll);
            // 
            // butDelTex
            // 
            this.butDelTex.AccessibleDescription = null;
            this.butDelTex.AccessibleName = null;
            resources.ApplyResources(this.butDelTex, "butDelTex");
            this.butDelTex.BackgroundImage = null;
            this.errorProvider.SetError(this.butDelTex, resources.GetString("butDelTex.Error"));
            this.butDelTex.Font = null;
            this.errorProvider.SetIconAlignment(this.butDelTex, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelTex.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butDelTex, ((int)(resources.GetObject("butDelTex.IconPadding"))));
            this.butDelTex.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Delete_x16;
            this.butDelTex.Name = "butDelTex";
            this.toolTip.SetToolTip(this.butDelTex, resources.GetString("butDelTex.ToolTip"));
            this.butDelTex.Click += new System.EventHandler(this.butDelTex_click);
            // 
            // grBoxColor
            // 
            this.grBoxColor.AccessibleDescription = null;
            this.grBoxColor.AccessibleName = null;
            resources.ApplyResources(this.grBoxColor, "grBoxColor");
            this.grBoxColor.BackgroundImage = null;
            this.grBoxColor.Controls.Add(this.colorCtrl);
            this.errorProvider.SetError(this.grBoxColor, resources.GetString("grBoxColor.Error"));
            this.grBoxColor.Font = null;
            this.errorProvider.SetIconAlignment(this.grBoxColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxColor.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grBoxColor, ((int)(resources.GetObject("grBoxColor.IconPadding"))));
            this.grBoxColor.Name = "grBoxColor";
            this.grBoxColor.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxColor, resources.GetString("grBoxColor.ToolTip"));
            // 
            // colorCtrl
            // 
            this.colorCtrl.AccessibleDescription = null;
            this.colorCtrl.AccessibleName = null;
            resources.ApplyResources(this.colorCtrl, "colorCtrl");
            this.colorCtrl.BackgroundImage = null;
            this.colorCtrl.DlgColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.errorProvider.SetError(this.colorCtrl, resources.GetString("colorCtrl.Error"));
            this.errorProvider.SetIconAlignment(this.colorCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("colorCtrl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.colorCtrl, ((int)(resources.GetObject("colorCtrl.IconPadding"))));
            this.colorCtrl.Name = "colorCtrl";
            this.toolTip.SetToolTip(this.colorCtrl, resources.GetString("colorCtrl.ToolTip"));
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Controls.Add(this.butFrom);
            this.tabPage2.Controls.Add(this.lblRefraction);
            this.tabPage2.Controls.Add(this.lblRandomness);
            this.tabPage2.Controls.Add(this.lblReflection);
            this.tabPage2.Controls.Add(this.lblSelf_ilum);
            this.tabPage2.Controls.Add(this.lblTtransparency);
            this.tabPage2.Controls.Add(this.lblRoughness);
            this.tabPage2.Controls.Add(this.lblShininess);
            this.tabPage2.Controls.Add(this.edtRefraction);
            this.tabPage2.Controls.Add(this.edtRandomness);
            this.tabPage2.Controls.Add(this.edtReflection);
            this.tabPage2.Controls.Add(this.edtSelfillum);
            this.tabPage2.Controls.Add(this.edtTranspar);
            this.tabPage2.Controls.Add(this.edtRoughness);
            this.tabPage2.Controls.Add(this.edtShininess);
            this.tabPage2.Controls.Add(this.trBarRefraction);
            this.tabPage2.Controls.Add(this.trBarRandomness);
            this.tabPage2.Controls.Add(this.trBarReflection);
            this.tabPage2.Controls.Add(this.trBarSelfillum);
            this.tabPage2.Controls.Add(this.trBarTranspar);
            this.tabPage2.Controls.Add(this.trBarRoughness);
            this.tabPage2.Controls.Add(this.trBarShininess);
            if (System.Type.GetType("Mono.Runtime") == null) {
            this.errorProvider.SetError(this.tabPage2, resources.GetString("tabPage2.Error"));
            this.tabPage2.Font = null;
            this.errorProvider.SetIconAlignment(this.tabPage2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPage2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPage2, ((int)(resources.GetObject("tabPage2.IconPadding"))));
            }
            this.tabPage2.Name = "tabPage2";
            this.toolTip.SetToolTip(this.tabPage2, resources.GetString("tabPage2.ToolTip"));
            // 
            // butFrom
            // 
            this.butFrom.AccessibleDescription = null;
            this.butFrom.AccessibleName = null;
            resources.ApplyResources(this.butFrom, "butFrom");
            this.butFrom.BackgroundImage = null;
            this.errorProvider.SetError(this.butFrom, resources.GetString("butFrom.Error"));
            this.butFrom.Font = null;
            this.errorProvider.SetIconAlignment(this.butFrom, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butFrom.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butFrom, ((int)(resources.GetObject("butFrom.IconPadding"))));
            this.butFrom.Name = "butFrom";
            this.toolTip.SetToolTip(this.butFrom, resources.GetString("butFrom.ToolTip"));
            this.butFrom.Click += new System.EventHandler(this.butFrom_click);
            // 
            // lblRefraction
            // 
            this.lblRefraction.AccessibleDescription = null;
            this.lblRefraction.AccessibleName = null;
            resources.ApplyResources(this.lblRefraction, "lblRefraction");
            this.errorProvider.SetError(this.lblRefraction, resources.GetString("lblRefraction.Error"));
            this.lblRefraction.Font = null;
            this.errorProvider.SetIconAlignment(this.lblRefraction, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRefraction.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblRefraction, ((int)(resources.GetObject("lblRefraction.IconPadding"))));
            this.lblRefraction.Name = "lblRefraction";
            this.toolTip.SetToolTip(this.lblRefraction, resources.GetString("lblRefraction.ToolTip"));
            // 
            // lblRandomness
            // 
            this.lblRandomness.AccessibleDescription = null;
            this.lblRandomness.AccessibleName = null;
            resources.ApplyResources(this.lblRandomness, "lblRandomness");
            this.errorProvider.SetError(this.lblRandomness, resources.GetString("lblRandomness.Error"));
            this.lblRandomness.Font = null;
            this.errorProvider.SetIconAlignment(this.lblRandomness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRandomness.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblRandomness, ((int)(resources.GetObject("lblRandomness.IconPadding"))));
            this.lblRandomness.Name = "lblRandomness";
            this.toolTip.SetToolTip(this.lblRandomness, resources.GetString("lblRandomness.ToolTip"));
            // 
            // lblReflection
            // 
            this.lblReflection.AccessibleDescription = null;
            this.lblReflection.AccessibleName = null;
            resources.ApplyResources(this.lblReflection, "lblReflection");
            this.errorProvider.SetError(this.lblReflection, resources.GetString("lblReflection.Error"));
            this.lblReflection.Font = null;
            this.errorProvider.SetIconAlignment(this.lblReflection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblReflection.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblReflection, ((int)(resources.GetObject("lblReflection.IconPadding"))));
            this.lblReflection.Name = "lblReflection";
            this.toolTip.SetToolTip(this.lblReflection, resources.GetString("lblReflection.ToolTip"));
            // 
            // lblSelf_ilum
            // 
            this.lblSelf_ilum.AccessibleDescription = null;
            this.lblSelf_ilum.AccessibleName = null;
            resources.ApplyResources(this.lblSelf_ilum, "lblSelf_ilum");
            this.errorProvider.SetError(this.lblSelf_ilum, resources.GetString("lblSelf_ilum.Error"));
            this.lblSelf_ilum.Font = null;
            this.errorProvider.SetIconAlignment(this.lblSelf_ilum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSelf_ilum.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblSelf_ilum, ((int)(resources.GetObject("lblSelf_ilum.IconPadding"))));
            this.lblSelf_ilum.Name = "lblSelf_ilum";
            this.toolTip.SetToolTip(this.lblSelf_ilum, resources.GetString("lblSelf_ilum.ToolTip"));
            // 
            // lblTtransparency
            // 
            this.lblTtransparency.AccessibleDescription = null;
            this.lblTtransparency.AccessibleName = null;
            resources.ApplyResources(this.lblTtransparency, "lblTtransparency");
            this.errorProvider.SetError(this.lblTtransparency, resources.GetString("lblTtransparency.Error"));
            this.lblTtransparency.Font = null;
            this.errorProvider.SetIconAlignment(this.lblTtransparency, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTtransparency.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblTtransparency, ((int)(resources.GetObject("lblTtransparency.IconPadding"))));
            this.lblTtransparency.Name = "lblTtransparency";
            this.toolTip.SetToolTip(this.lblTtransparency, resources.GetString("lblTtransparency.ToolTip"));
            // 
            // lblRoughness
            // 
            this.lblRoughness.AccessibleDescription = null;
            this.lblRoughness.AccessibleName = null;
            resources.ApplyResources(this.lblRoughness, "lblRoughness");
            this.errorProvider.SetError(this.lblRoughness, resources.GetString("lblRoughness.Error"));
            this.lblRoughness.Font = null;
            this.errorProvider.SetIconAlignment(this.lblRoughness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRoughness.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblRoughness, ((int)(resources.GetObject("lblRoughness.IconPadding"))));
            this.lblRoughness.Name = "lblRoughness";
            this.toolTip.SetToolTip(this.lblRoughness, resources.GetString("lblRoughness.ToolTip"));
            // 
            // lblShininess
            // 
            this.lblShininess.AccessibleDescription = null;
            this.lblShininess.AccessibleName = null;
            resources.ApplyResources(this.lblShininess, "lblShininess");
            this.errorProvider.SetError(this.lblShininess, resources.GetString("lblShininess.Error"));
            this.lblShininess.Font = null;
            this.errorProvider.SetIconAlignment(this.lblShininess, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblShininess.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblShininess, ((int)(resources.GetObject("lblShininess.IconPadding"))));
            this.lblShininess.Name = "lblShininess";
            this.toolTip.SetToolTip(this.lblShininess, resources.GetString("lblShininess.ToolTip"));
            // 
            // edtRefraction
            // 
            this.edtRefraction.AcceptsReturn = true;
            this.edtRefraction.AccessibleDescription = null;
            this.edtRefraction.AccessibleName = null;
            resources.ApplyResources(this.edtRefraction, "edtRefraction");
            this.edtRefraction.BackgroundImage = null;
            this.errorProvider.SetError(this.edtRefraction, resources.GetString("edtRefraction.Error"));
            this.edtRefraction.Font = null;
            this.errorProvider.SetIconAlignment(this.edtRefraction, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRefraction.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtRefraction, ((int)(resources.GetObject("edtRefraction.IconPadding"))));
            this.edtRefraction.Name = "edtRefraction";
            this.toolTip.SetToolTip(this.edtRefraction, resources.GetString("edtRefraction.ToolTip"));
            this.edtRefraction.Leave += new System.EventHandler(this.edtRefraction_leave);
            this.edtRefraction.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtRandomness
            // 
            this.edtRandomness.AcceptsReturn = true;
            this.edtRandomness.AccessibleDescription = null;
            this.edtRandomness.AccessibleName = null;
            resources.ApplyResources(this.edtRandomness, "edtRandomness");
            this.edtRandomness.BackgroundImage = null;
            this.errorProvider.SetError(this.edtRandomness, resources.GetString("edtRandomness.Error"));
            this.edtRandomness.Font = null;
            this.errorProvider.SetIconAlignment(this.edtRandomness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRandomness.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtRandomness, ((int)(resources.GetObject("edtRandomness.IconPadding"))));
            this.edtRandomness.Name = "edtRandomness";
            this.toolTip.SetToolTip(this.edtRandomness, resources.GetString("edtRandomness.ToolTip"));
            this.edtRandomness.Leave += new System.EventHandler(this.edtInt_leave);
            this.edtRandomness.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtReflection
            // 
            this.edtReflection.AcceptsReturn = true;
            this.edtReflection.AccessibleDescription = null;
            this.edtReflection.AccessibleName = null;
            resources.ApplyResources(this.edtReflection, "edtReflection");
            this.edtReflection.BackgroundImage = null;
            this.errorProvider.SetError(this.edtReflection, resources.GetString("edtReflection.Error"));
            this.edtReflection.Font = null;
            this.errorProvider.SetIconAlignment(this.edtReflection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtReflection.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtReflection, ((int)(resources.GetObject("edtReflection.IconPadding"))));
            this.edtReflection.Name = "edtReflection";
            this.toolTip.SetToolTip(this.edtReflection, resources.GetString("edtReflection.ToolTip"));
            this.edtReflection.Leave += new System.EventHandler(this.edtInt_leave);
            this.edtReflection.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtSelfillum
            // 
            this.edtSelfillum.AcceptsReturn = true;
            this.edtSelfillum.AccessibleDescription = null;
            this.edtSelfillum.AccessibleName = null;
            resources.ApplyResources(this.edtSelfillum, "edtSelfillum");
            this.edtSelfillum.BackgroundImage = null;
            this.errorProvider.SetError(this.edtSelfillum, resources.GetString("edtSelfillum.Error"));
            this.edtSelfillum.Font = null;
            this.errorProvider.SetIconAlignment(this.edtSelfillum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtSelfillum.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtSelfillum, ((int)(resources.GetObject("edtSelfillum.IconPadding"))));
            this.edtSelfillum.Name = "edtSelfillum";
            this.toolTip.SetToolTip(this.edtSelfillum, resources.GetString("edtSelfillum.ToolTip"));
            this.edtSelfillum.Leave += new System.EventHandler(this.edtInt_leave);
            this.edtSelfillum.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtTranspar
            // 
            this.edtTranspar.AcceptsReturn = true;
            this.edtTranspar.AccessibleDescription = null;
            this.edtTranspar.AccessibleName = null;
            resources.ApplyResources(this.edtTranspar, "edtTranspar");
            this.edtTranspar.BackgroundImage = null;
            this.errorProvider.SetError(this.edtTranspar, resources.GetString("edtTranspar.Error"));
            this.edtTranspar.Font = null;
            this.errorProvider.SetIconAlignment(this.edtTranspar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtTranspar.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtTranspar, ((int)(resources.GetObject("edtTranspar.IconPadding"))));
            this.edtTranspar.Name = "edtTranspar";
            this.toolTip.SetToolTip(this.edtTranspar, resources.GetString("edtTranspar.ToolTip"));
            this.edtTranspar.Leave += new System.EventHandler(this.edtInt_leave);
            this.edtTranspar.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtRoughness
            // 
            this.edtRoughness.AcceptsReturn = true;
            this.edtRoughness.AccessibleDescription = null;
            this.edtRoughness.AccessibleName = null;
            resources.ApplyResources(this.edtRoughness, "edtRoughness");
            this.edtRoughness.BackgroundImage = null;
            this.errorProvider.SetError(this.edtRoughness, resources.GetString("edtRoughness.Error"));
            this.edtRoughness.Font = null;
            this.errorProvider.SetIconAlignment(this.edtRoughness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRoughness.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtRoughness, ((int)(resources.GetObject("edtRoughness.IconPadding"))));
            this.edtRoughness.Name = "edtRoughness";
            this.toolTip.SetToolTip(this.edtRoughness, resources.GetString("edtRoughness.ToolTip"));
            this.edtRoughness.Leave += new System.EventHandler(this.edtInt_leave);
            this.edtRoughness.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtShininess
            // 
            this.edtShininess.AcceptsReturn = true;
            this.edtShininess.AccessibleDescription = null;
            this.edtShininess.AccessibleName = null;
            resources.ApplyResources(this.edtShininess, "edtShininess");
            this.edtShininess.BackgroundImage = null;
            this.errorProvider.SetError(this.edtShininess, resources.GetString("edtShininess.Error"));
            this.edtShininess.Font = null;
            this.errorProvider.SetIconAlignment(this.edtShininess, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtShininess.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtShininess, ((int)(resources.GetObject("edtShininess.IconPadding"))));
            this.edtShininess.Name = "edtShininess";
            this.toolTip.SetToolTip(this.edtShininess, resources.GetString("edtShininess.ToolTip"));
            this.edtShininess.Leave += new System.EventHandler(this.edtInt_leave);
            this.edtShininess.Enter += new System.EventHandler(this.edit_enter);
            // 
            // trBarRefraction
            // 
            this.trBarRefraction.AccessibleDescription = null;
            this.trBarRefraction.AccessibleName = null;
            resources.ApplyResources(this.trBarRefraction, "trBarRefraction");
            this.trBarRefraction.BackgroundImage = null;
            this.errorProvider.SetError(this.trBarRefraction, resources.GetString("trBarRefraction.Error"));
            this.trBarRefraction.Font = null;
            this.errorProvider.SetIconAlignment(this.trBarRefraction, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarRefraction.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.trBarRefraction, ((int)(resources.GetObject("trBarRefraction.IconPadding"))));
            this.trBarRefraction.Maximum = 100;
            this.trBarRefraction.Name = "trBarRefraction";
            this.trBarRefraction.TickFrequency = 10;
            this.toolTip.SetToolTip(this.trBarRefraction, resources.GetString("trBarRefraction.ToolTip"));
            this.trBarRefraction.ValueChanged += new System.EventHandler(this.trBarRefraction_scroll);
            this.trBarRefraction.Scroll += new System.EventHandler(this.trBarRefraction_scroll);
            // 
            // trBarRandomness
            // 
            this.trBarRandomness.AccessibleDescription = null;
            this.trBarRandomness.AccessibleName = null;
            resources.ApplyResources(this.trBarRandomness, "trBarRandomness");
            this.trBarRandomness.BackgroundImage = null;
            this.errorProvider.SetError(this.trBarRandomness, resources.GetString("trBarRandomness.Error"));
            this.trBarRandomness.Font = null;
            this.errorProvider.SetIconAlignment(this.trBarRandomness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarRandomness.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.trBarRandomness, ((int)(resources.GetObject("trBarRandomness.IconPadding"))));
            this.trBarRandomness.Maximum = 100;
            this.trBarRandomness.Name = "trBarRandomness";
            this.trBarRandomness.TickFrequency = 10;
            this.toolTip.SetToolTip(this.trBarRandomness, resources.GetString("trBarRandomness.ToolTip"));
            this.trBarRandomness.ValueChanged += new System.EventHandler(this.trBarRandomness_scroll);
            this.trBarRandomness.Scroll += new System.EventHandler(this.trBarRandomness_scroll);
            // 
            // trBarReflection
            // 
            this.trBarReflection.AccessibleDescription = null;
            this.trBarReflection.AccessibleName = null;
            resources.ApplyResources(this.trBarReflection, "trBarReflection");
            this.trBarReflection.BackgroundImage = null;
            this.errorProvider.SetError(this.trBarReflection, resources.GetString("trBarReflection.Error"));
            this.trBarReflection.Font = null;
            this.errorProvider.SetIconAlignment(this.trBarReflection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarReflection.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.trBarReflection, ((int)(resources.GetObject("trBarReflection.IconPadding"))));
            this.trBarReflection.Maximum = 100;
            this.trBarReflection.Name = "trBarReflection";
            this.trBarReflection.TickFrequency = 10;
            this.toolTip.SetToolTip(this.trBarReflection, resources.GetString("trBarReflection.ToolTip"));
            this.trBarReflection.ValueChanged += new System.EventHandler(this.trBarReflection_scroll);
            this.trBarReflection.Scroll += new System.EventHandler(this.trBarReflection_scroll);
            // 
            // trBarSelfillum
            // 
            this.trBarSelfillum.AccessibleDescription = null;
            this.trBarSelfillum.AccessibleName = null;
            resources.ApplyResources(this.trBarSelfillum, "trBarSelfillum");
            this.trBarSelfillum.BackgroundImage = null;
            this.errorProvider.SetError(this.trBarSelfillum, resources.GetString("trBarSelfillum.Error"));
            this.trBarSelfillum.Font = null;
            this.errorProvider.SetIconAlignment(this.trBarSelfillum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarSelfillum.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.trBarSelfillum, ((int)(resources.GetObject("trBarSelfillum.IconPadding"))));
            this.trBarSelfillum.Maximum = 100;
            this.trBarSelfillum.Name = "trBarSelfillum";
            this.trBarSelfillum.TickFrequency = 10;
            this.toolTip.SetToolTip(this.trBarSelfillum, resources.GetString("trBarSelfillum.ToolTip"));
            this.trBarSelfillum.ValueChanged += new System.EventHandler(this.trBarSelfillum_scroll);
            this.trBarSelfillum.Scroll += new System.EventHandler(this.trBarSelfillum_scroll);
            // 
            // trBarTranspar
            // 
            this.trBarTranspar.AccessibleDescription = null;
            this.trBarTranspar.AccessibleName = null;
            resources.ApplyResources(this.trBarTranspar, "trBarTranspar");
            this.trBarTranspar.BackgroundImage = null;
            this.errorProvider.SetError(this.trBarTranspar, resources.GetString("trBarTranspar.Error"));
            this.trBarTranspar.Font = null;
            this.errorProvider.SetIconAlignment(this.trBarTranspar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarTranspar.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.trBarTranspar, ((int)(resources.GetObject("trBarTranspar.IconPadding"))));
            this.trBarTranspar.Maximum = 100;
            this.trBarTranspar.Name = "trBarTranspar";
            this.trBarTranspar.TickFrequency = 10;
            this.toolTip.SetToolTip(this.trBarTranspar, resources.GetString("trBarTranspar.ToolTip"));
            this.trBarTranspar.ValueChanged += new System.EventHandler(this.trBarTranspar_scroll);
            this.trBarTranspar.Scroll += new System.EventHandler(this.trBarTranspar_scroll);
            // 
            // trBarRoughness
            // 
            this.trBarRoughness.AccessibleDescription = null;
            this.trBarRoughness.AccessibleName = null;
            resources.ApplyResources(this.trBarRoughness, "trBarRoughness");
            this.trBarRoughness.BackgroundImage = null;
            this.errorProvider.SetError(this.trBarRoughness, resources.GetString("trBarRoughness.Error"));
            this.trBarRoughness.Font = null;
            this.errorProvider.SetIconAlignment(this.trBarRoughness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarRoughness.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.trBarRoughness, ((int)(resources.GetObject("trBarRoughness.IconPadding"))));
            this.trBarRoughness.Maximum = 100;
            this.trBarRoughness.Name = "trBarRoughness";
            this.trBarRoughness.TickFrequency = 10;
            this.toolTip.SetToolTip(this.trBarRoughness, resources.GetString("trBarRoughness.ToolTip"));
            this.trBarRoughness.ValueChanged += new System.EventHandler(this.trBarRoughness_scroll);
            this.trBarRoughness.Scroll += new System.EventHandler(this.trBarRoughness_scroll);
            // 
            // trBarShininess
            // 
            this.trBarShininess.AccessibleDescription = null;
            this.trBarShininess.AccessibleName = null;
            resources.ApplyResources(this.trBarShininess, "trBarShininess");
            this.trBarShininess.BackgroundImage = null;
            this.errorProvider.SetError(this.trBarShininess, resources.GetString("trBarShininess.Error"));
            this.errorProvider.SetIconAlignment(this.trBarShininess, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarShininess.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.trBarShininess, ((int)(resources.GetObject("trBarShininess.IconPadding"))));
            this.trBarShininess.Maximum = 100;
            this.trBarShininess.Name = "trBarShininess";
            this.trBarShininess.TickFrequency = 10;
            this.toolTip.SetToolTip(this.trBarShininess, resources.GetString("trBarShininess.ToolTip"));
            this.trBarShininess.ValueChanged += new System.EventHandler(this.trBarShininess_scroll);
            this.trBarShininess.Scroll += new System.EventHandler(this.trBarShininess_scroll);
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
            this.butOK.Font = null;
            this.errorProvider.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
            this.butOK.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Check_32x32;
            this.butOK.Name = "butOK";
            this.butOK.TabStop = false;
            this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
            this.butOK.Click += new System.EventHandler(this.butOK_click);
            // 
            // butRename
            // 
            this.butRename.AccessibleDescription = null;
            this.butRename.AccessibleName = null;
            resources.ApplyResources(this.butRename, "butRename");
            this.butRename.BackgroundImage = null;
            this.errorProvider.SetError(this.butRename, resources.GetString("butRename.Error"));
            this.butRename.Font = null;
            this.errorProvider.SetIconAlignment(this.butRename, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butRename.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butRename, ((int)(resources.GetObject("butRename.IconPadding"))));
            this.butRename.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.rename;
            this.butRename.Name = "butRename";
            this.toolTip.SetToolTip(this.butRename, resources.GetString("butRename.ToolTip"));
            this.butRename.Click += new System.EventHandler(this.butRename_click);
            // 
            // butSet
            // 
            this.butSet.AccessibleDescription = null;
            this.butSet.AccessibleName = null;
            resources.ApplyResources(this.butSet, "butSet");
            this.butSet.BackgroundImage = null;
            this.errorProvider.SetError(this.butSet, resources.GetString("butSet.Error"));
            this.butSet.Font = null;
            this.errorProvider.SetIconAlignment(this.butSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSet.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSet, ((int)(resources.GetObject("butSet.IconPadding"))));
            this.butSet.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.set;
            this.butSet.Name = "butSet";
            this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
            this.butSet.Click += new System.EventHandler(this.butSet_click);
            // 
            // butDelete
            // 
            this.butDelete.AccessibleDescription = null;
            this.butDelete.AccessibleName = null;
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.BackgroundImage = null;
            this.errorProvider.SetError(this.butDelete, resources.GetString("butDelete.Error"));
            this.butDelete.Font = null;
            this.errorProvider.SetIconAlignment(this.butDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelete.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butDelete, ((int)(resources.GetObject("butDelete.IconPadding"))));
            this.butDelete.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Delete_x16;
            this.butDelete.Name = "butDelete";
            this.toolTip.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
            this.butDelete.Click += new System.EventHandler(this.butDelete_click);
            // 
            // btnCancelSearch
            // 
            this.btnCancelSearch.AccessibleDescription = null;
            this.btnCancelSearch.AccessibleName = null;
            resources.ApplyResources(this.btnCancelSearch, "btnCancelSearch");
            this.btnCancelSearch.BackgroundImage = null;
            this.errorProvider.SetError(this.btnCancelSearch, resources.GetString("btnCancelSearch.Error"));
            this.btnCancelSearch.Font = null;
            this.errorProvider.SetIconAlignment(this.btnCancelSearch, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancelSearch.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnCancelSearch, ((int)(resources.GetObject("btnCancelSearch.IconPadding"))));
            this.btnCancelSearch.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.ClearFindResults_32x32;
            this.btnCancelSearch.Name = "btnCancelSearch";
            this.toolTip.SetToolTip(this.btnCancelSearch, resources.GetString("btnCancelSearch.ToolTip"));
            this.btnCancelSearch.UseVisualStyleBackColor = true;
            // 
            // btnSearchMaterial
            // 
            this.btnSearchMaterial.AccessibleDescription = null;
            this.btnSearchMaterial.AccessibleName = null;
            resources.ApplyResources(this.btnSearchMaterial, "btnSearchMaterial");
            this.btnSearchMaterial.BackgroundImage = null;
            this.errorProvider.SetError(this.btnSearchMaterial, resources.GetString("btnSearchMaterial.Error"));
            this.btnSearchMaterial.Font = null;
            this.errorProvider.SetIconAlignment(this.btnSearchMaterial, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSearchMaterial.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnSearchMaterial, ((int)(resources.GetObject("btnSearchMaterial.IconPadding"))));
            this.btnSearchMaterial.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Preview_32x32;
            this.btnSearchMaterial.Name = "btnSearchMaterial";
            this.toolTip.SetToolTip(this.btnSearchMaterial, resources.GetString("btnSearchMaterial.ToolTip"));
            this.btnSearchMaterial.UseVisualStyleBackColor = true;
            // 
            // butSort
            // 
            this.butSort.AccessibleDescription = null;
            this.butSort.AccessibleName = null;
            resources.ApplyResources(this.butSort, "butSort");
            this.butSort.BackgroundImage = null;
            this.errorProvider.SetError(this.butSort, resources.GetString("butSort.Error"));
            this.butSort.Font = null;
            this.errorProvider.SetIconAlignment(this.butSort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSort.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSort, ((int)(resources.GetObject("butSort.IconPadding"))));
            this.butSort.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.sortAJA;
            this.butSort.Name = "butSort";
            this.toolTip.SetToolTip(this.butSort, resources.GetString("butSort.ToolTip"));
            this.butSort.Click += new System.EventHandler(this.butSort_click);
            // 
            // grpPreview
            // 
            this.grpPreview.AccessibleDescription = null;
            this.grpPreview.AccessibleName = null;
            resources.ApplyResources(this.grpPreview, "grpPreview");
            this.grpPreview.BackgroundImage = null;
            this.grpPreview.Controls.Add(this.previewRefMapCtrl);
            this.grpPreview.Controls.Add(this.previewTextureCtrl);
            this.errorProvider.SetError(this.grpPreview, resources.GetString("grpPreview.Error"));
            this.grpPreview.Font = null;
            this.errorProvider.SetIconAlignment(this.grpPreview, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpPreview.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grpPreview, ((int)(resources.GetObject("grpPreview.IconPadding"))));
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.TabStop = false;
            this.toolTip.SetToolTip(this.grpPreview, resources.GetString("grpPreview.ToolTip"));
            // 
            // previewRefMapCtrl
            // 
            this.previewRefMapCtrl.AccessibleDescription = null;
            this.previewRefMapCtrl.AccessibleName = null;
            resources.ApplyResources(this.previewRefMapCtrl, "previewRefMapCtrl");
            this.previewRefMapCtrl.BackgroundImage = null;
            this.previewRefMapCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewRefMapCtrl.DefaultImagePath = null;
            this.errorProvider.SetError(this.previewRefMapCtrl, resources.GetString("previewRefMapCtrl.Error"));
            this.errorProvider.SetIconAlignment(this.previewRefMapCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("previewRefMapCtrl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.previewRefMapCtrl, ((int)(resources.GetObject("previewRefMapCtrl.IconPadding"))));
            this.previewRefMapCtrl.ImageBackgroundColor = System.Drawing.Color.Transparent;
            this.previewRefMapCtrl.ImgHeight = 150;
            this.previewRefMapCtrl.ImgWidth = 150;
            this.previewRefMapCtrl.Name = "previewRefMapCtrl";
            this.toolTip.SetToolTip(this.previewRefMapCtrl, resources.GetString("previewRefMapCtrl.ToolTip"));
            // 
            // previewTextureCtrl
            // 
            this.previewTextureCtrl.AccessibleDescription = null;
            this.previewTextureCtrl.AccessibleName = null;
            resources.ApplyResources(this.previewTextureCtrl, "previewTextureCtrl");
            this.previewTextureCtrl.BackgroundImage = null;
            this.previewTextureCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewTextureCtrl.DefaultImagePath = null;
            this.errorProvider.SetError(this.previewTextureCtrl, resources.GetString("previewTextureCtrl.Error"));
            this.errorProvider.SetIconAlignment(this.previewTextureCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("previewTextureCtrl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.previewTextureCtrl, ((int)(resources.GetObject("previewTextureCtrl.IconPadding"))));
            this.previewTextureCtrl.ImageBackgroundColor = System.Drawing.Color.Transparent;
            this.previewTextureCtrl.ImgHeight = 150;
            this.previewTextureCtrl.ImgWidth = 150;
            this.previewTextureCtrl.Name = "previewTextureCtrl";
            this.toolTip.SetToolTip(this.previewTextureCtrl, resources.GetString("previewTextureCtrl.ToolTip"));
            // 
            // edtFind
            // 
            this.edtFind.AccessibleDescription = null;
            this.edtFind.AccessibleName = null;
            resources.ApplyResources(this.edtFind, "edtFind");
            this.edtFind.BackgroundImage = null;
            this.errorProvider.SetError(this.edtFind, resources.GetString("edtFind.Error"));
            this.edtFind.Font = null;
            this.errorProvider.SetIconAlignment(this.edtFind, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFind.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtFind, ((int)(resources.GetObject("edtFind.IconPadding"))));
            this.edtFind.Name = "edtFind";
            this.toolTip.SetToolTip(this.edtFind, resources.GetString("edtFind.ToolTip"));
            this.edtFind.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // pictureBox
            // 
            this.pictureBox.AccessibleDescription = null;
            this.pictureBox.AccessibleName = null;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BackgroundImage = null;
            this.errorProvider.SetError(this.pictureBox, resources.GetString("pictureBox.Error"));
            this.pictureBox.Font = null;
            this.errorProvider.SetIconAlignment(this.pictureBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pictureBox, ((int)(resources.GetObject("pictureBox.IconPadding"))));
            this.pictureBox.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Zoom;
            this.pictureBox.ImageLocation = null;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox, resources.GetString("pictureBox.ToolTip"));
            // 
            // breakLine1
            // 
            this.breakLine1.AccessibleDescription = null;
            this.breakLine1.AccessibleName = null;
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.breakLine1.BackgroundImage = null;
            this.errorProvider.SetError(this.breakLine1, resources.GetString("breakLine1.Error"));
            this.breakLine1.Font = null;
            this.errorProvider.SetIconAlignment(this.breakLine1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("breakLine1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.breakLine1, ((int)(resources.GetObject("breakLine1.IconPadding"))));
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
            // 
            // contextMenu
            // 
            this.contextMenu.AccessibleDescription = null;
            this.contextMenu.AccessibleName = null;
            resources.ApplyResources(this.contextMenu, "contextMenu");
            this.contextMenu.BackgroundImage = null;
            this.errorProvider.SetError(this.contextMenu, resources.GetString("contextMenu.Error"));
            this.contextMenu.Font = null;
            this.errorProvider.SetIconAlignment(this.contextMenu, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenu.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.contextMenu, ((int)(resources.GetObject("contextMenu.IconPadding"))));
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDelete,
            this.MenuItemRename,
            this.MenuItemSort});
            this.contextMenu.Name = "contextMenu";
            this.toolTip.SetToolTip(this.contextMenu, resources.GetString("contextMenu.ToolTip"));
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.AccessibleDescription = null;
            this.MenuItemDelete.AccessibleName = null;
            resources.ApplyResources(this.MenuItemDelete, "MenuItemDelete");
            this.MenuItemDelete.BackgroundImage = null;
            this.MenuItemDelete.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Delete_x16;
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.ShortcutKeyDisplayString = null;
            this.MenuItemDelete.Click += new System.EventHandler(this.butDelete_click);
            // 
            // MenuItemRename
            // 
            this.MenuItemRename.AccessibleDescription = null;
            this.MenuItemRename.AccessibleName = null;
            resources.ApplyResources(this.MenuItemRename, "MenuItemRename");
            this.MenuItemRename.BackgroundImage = null;
            this.MenuItemRename.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.rename;
            this.MenuItemRename.Name = "MenuItemRename";
            this.MenuItemRename.ShortcutKeyDisplayString = null;
            this.MenuItemRename.Click += new System.EventHandler(this.butRename_click);
            // 
            // MenuItemSort
            // 
            this.MenuItemSort.AccessibleDescription = null;
            this.MenuItemSort.AccessibleName = null;
            resources.ApplyResources(this.MenuItemSort, "MenuItemSort");
            this.MenuItemSort.BackgroundImage = null;
            this.MenuItemSort.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.sortAJA;
            this.MenuItemSort.Name = "MenuItemSort";
            this.MenuItemSort.ShortcutKeyDisplayString = null;
            this.MenuItemSort.Click += new System.EventHandler(this.butSort_click);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // EditVisualProp
            // 
            this.AcceptButton = this.butOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.butOK;
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.btnCancelSearch);
            this.Controls.Add(this.btnSearchMaterial);
            this.Controls.Add(this.edtFind);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.edtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.listBoxItems);
            this.Controls.Add(this.butSort);
            this.Controls.Add(this.butRename);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.butDelete);
            this.Controls.Add(this.butSet);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditVisualProp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Activated += new System.EventHandler(this.EditVisualProp_Activated);
            this.tabCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grBoxRefl.ResumeLayout(false);
            this.grBoxText.ResumeLayout(false);
            this.grBoxText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trBarAmount)).EndInit();
            this.grBoxColor.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trBarRefraction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBarRandomness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBarReflection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBarSelfillum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBarTranspar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBarRoughness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBarShininess)).EndInit();
            this.grpPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

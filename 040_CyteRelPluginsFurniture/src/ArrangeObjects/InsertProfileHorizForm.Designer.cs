namespace CyteRel.Plugins.Furniture.ArrangeObjects {
	partial class InsertProfileHorizForm {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpVertical;
		private System.Windows.Forms.GroupBox grpDeeps;
		private System.Windows.Forms.ErrorProvider errorProvider;
		internal System.Windows.Forms.CheckBox chkShortNames;
		internal System.Windows.Forms.Button butDelete;
		internal System.Windows.Forms.Button butSet;
		internal System.Windows.Forms.ComboBox cboRules;
		private System.Windows.Forms.TextBox txtPanelName;
		private System.Windows.Forms.Label lblPanelName;
		internal bCAD_Controls.BreakLine breakLine1;
		internal System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Button btnRedo;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.CheckBox chkNextStep;
		internal System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.ToolTip toolTip;
		internal System.Windows.Forms.TextBox editMinLength;
		internal System.Windows.Forms.Button btnMaterial;
		internal System.Windows.Forms.Button btnInsert;
		internal System.Windows.Forms.TextBox editOffsetForvard;
		internal System.Windows.Forms.RadioButton rbDirStHor;
		internal System.Windows.Forms.Label labelAssortment;
		internal System.Windows.Forms.Button btnAssortment;
		internal System.Windows.Forms.TextBox editOffsetHeight;
		internal System.Windows.Forms.RadioButton rbDirOppHor;
		internal System.Windows.Forms.Label labelMatCover;
		internal System.Windows.Forms.RadioButton rbDirStVert;
		internal System.Windows.Forms.RadioButton rbDirEndVert;
		internal System.Windows.Forms.RadioButton rbDirOppVert;
		internal System.Windows.Forms.RadioButton rbDirEndHor;
		internal System.Windows.Forms.GroupBox groupBox;
		internal System.Windows.Forms.TextBox editOffsetLeft;
		internal System.Windows.Forms.Label labelLeft;
		internal System.Windows.Forms.Label labelRight;
		internal System.Windows.Forms.TextBox editOffsetRight;
		internal System.Windows.Forms.Label lblMinLength;
		internal System.Windows.Forms.RadioButton btGrd180;
		internal System.Windows.Forms.GroupBox groupBox3;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.RadioButton btGrd90;
		internal System.Windows.Forms.RadioButton btGrd0;
		internal System.Windows.Forms.RadioButton btGrd270;
		internal System.Windows.Forms.CheckBox butMirrorHorz;
		internal System.Windows.Forms.CheckBox butMirrorVert;

        /// <summary>
        ///  Desing Code
        /// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertProfileHorizForm));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.grpDeeps = new System.Windows.Forms.GroupBox();
			this.rbDirStHor = new System.Windows.Forms.RadioButton();
			this.rbDirOppHor = new System.Windows.Forms.RadioButton();
			this.editOffsetForvard = new System.Windows.Forms.TextBox();
			this.rbDirEndHor = new System.Windows.Forms.RadioButton();
			this.grpVertical = new System.Windows.Forms.GroupBox();
			this.rbDirStVert = new System.Windows.Forms.RadioButton();
			this.rbDirEndVert = new System.Windows.Forms.RadioButton();
			this.rbDirOppVert = new System.Windows.Forms.RadioButton();
			this.editOffsetHeight = new System.Windows.Forms.TextBox();
			this.editMinLength = new System.Windows.Forms.TextBox();
			this.btnMaterial = new System.Windows.Forms.Button();
			this.btnInsert = new System.Windows.Forms.Button();
			this.labelAssortment = new System.Windows.Forms.Label();
			this.btnAssortment = new System.Windows.Forms.Button();
			this.labelMatCover = new System.Windows.Forms.Label();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.editOffsetRight = new System.Windows.Forms.TextBox();
			this.labelRight = new System.Windows.Forms.Label();
			this.labelLeft = new System.Windows.Forms.Label();
			this.editOffsetLeft = new System.Windows.Forms.TextBox();
			this.lblMinLength = new System.Windows.Forms.Label();
			this.btGrd180 = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.butMirrorVert = new System.Windows.Forms.CheckBox();
			this.butMirrorHorz = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btGrd270 = new System.Windows.Forms.RadioButton();
			this.btGrd90 = new System.Windows.Forms.RadioButton();
			this.btGrd0 = new System.Windows.Forms.RadioButton();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.chkShortNames = new System.Windows.Forms.CheckBox();
			this.butExit = new System.Windows.Forms.Button();
			this.btnRedo = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butSet = new System.Windows.Forms.Button();
			this.cboRules = new System.Windows.Forms.ComboBox();
			this.txtPanelName = new System.Windows.Forms.TextBox();
			this.lblPanelName = new System.Windows.Forms.Label();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.chkNextStep = new System.Windows.Forms.CheckBox();
			this.groupBox2.SuspendLayout();
			this.grpDeeps.SuspendLayout();
			this.grpVertical.SuspendLayout();
			this.groupBox.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.grpDeeps);
			this.groupBox2.Controls.Add(this.grpVertical);
			this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
			this.groupBox2.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
			// 
			// grpDeeps
			// 
			this.grpDeeps.AccessibleDescription = null;
			this.grpDeeps.AccessibleName = null;
			resources.ApplyResources(this.grpDeeps, "grpDeeps");
			this.grpDeeps.BackgroundImage = null;
			this.grpDeeps.Controls.Add(this.rbDirStHor);
			this.grpDeeps.Controls.Add(this.rbDirOppHor);
			this.grpDeeps.Controls.Add(this.editOffsetForvard);
			this.grpDeeps.Controls.Add(this.rbDirEndHor);
			this.errorProvider.SetError(this.grpDeeps, resources.GetString("grpDeeps.Error"));
			this.grpDeeps.Font = null;
			this.errorProvider.SetIconAlignment(this.grpDeeps, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpDeeps.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpDeeps, ((int)(resources.GetObject("grpDeeps.IconPadding"))));
			this.grpDeeps.Name = "grpDeeps";
			this.grpDeeps.TabStop = false;
			this.toolTip.SetToolTip(this.grpDeeps, resources.GetString("grpDeeps.ToolTip"));
			// 
			// rbDirStHor
			// 
			this.rbDirStHor.AccessibleDescription = null;
			this.rbDirStHor.AccessibleName = null;
			resources.ApplyResources(this.rbDirStHor, "rbDirStHor");
			this.rbDirStHor.BackgroundImage = null;
			this.errorProvider.SetError(this.rbDirStHor, resources.GetString("rbDirStHor.Error"));
			this.rbDirStHor.Font = null;
			this.errorProvider.SetIconAlignment(this.rbDirStHor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirStHor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbDirStHor, ((int)(resources.GetObject("rbDirStHor.IconPadding"))));
			this.rbDirStHor.Image = ArrangeObjectsImg.ico_front;
			this.rbDirStHor.Name = "rbDirStHor";
			this.toolTip.SetToolTip(this.rbDirStHor, resources.GetString("rbDirStHor.ToolTip"));
			this.rbDirStHor.CheckedChanged += new System.EventHandler(this.rbDirStHor_checkedChanged);
			// 
			// rbDirOppHor
			// 
			this.rbDirOppHor.AccessibleDescription = null;
			this.rbDirOppHor.AccessibleName = null;
			resources.ApplyResources(this.rbDirOppHor, "rbDirOppHor");
			this.rbDirOppHor.BackgroundImage = null;
			this.errorProvider.SetError(this.rbDirOppHor, resources.GetString("rbDirOppHor.Error"));
			this.rbDirOppHor.Font = null;
			this.errorProvider.SetIconAlignment(this.rbDirOppHor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirOppHor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbDirOppHor, ((int)(resources.GetObject("rbDirOppHor.IconPadding"))));
			this.rbDirOppHor.Image = ArrangeObjectsImg.ico_middle;
			this.rbDirOppHor.Name = "rbDirOppHor";
			this.toolTip.SetToolTip(this.rbDirOppHor, resources.GetString("rbDirOppHor.ToolTip"));
			this.rbDirOppHor.CheckedChanged += new System.EventHandler(this.rbDirOppHor_checkedChanged);
			// 
			// editOffsetForvard
			// 
			this.editOffsetForvard.AcceptsReturn = true;
			this.editOffsetForvard.AccessibleDescription = null;
			this.editOffsetForvard.AccessibleName = null;
			resources.ApplyResources(this.editOffsetForvard, "editOffsetForvard");
			this.editOffsetForvard.BackgroundImage = null;
			this.errorProvider.SetError(this.editOffsetForvard, resources.GetString("editOffsetForvard.Error"));
			this.editOffsetForvard.Font = null;
			this.errorProvider.SetIconAlignment(this.editOffsetForvard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetForvard.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.editOffsetForvard, ((int)(resources.GetObject("editOffsetForvard.IconPadding"))));
			this.editOffsetForvard.Name = "editOffsetForvard";
			this.toolTip.SetToolTip(this.editOffsetForvard, resources.GetString("editOffsetForvard.ToolTip"));
			this.editOffsetForvard.Leave += new System.EventHandler(this.editOffsetForvard_leave);
			this.editOffsetForvard.Enter += new System.EventHandler(this.edit_enter);
			// 
			// rbDirEndHor
			// 
			this.rbDirEndHor.AccessibleDescription = null;
			this.rbDirEndHor.AccessibleName = null;
			resources.ApplyResources(this.rbDirEndHor, "rbDirEndHor");
			this.rbDirEndHor.BackgroundImage = null;
			this.errorProvider.SetError(this.rbDirEndHor, resources.GetString("rbDirEndHor.Error"));
			this.rbDirEndHor.Font = null;
			this.errorProvider.SetIconAlignment(this.rbDirEndHor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirEndHor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbDirEndHor, ((int)(resources.GetObject("rbDirEndHor.IconPadding"))));
			this.rbDirEndHor.Image = ArrangeObjectsImg.ico_back;
			this.rbDirEndHor.Name = "rbDirEndHor";
			this.toolTip.SetToolTip(this.rbDirEndHor, resources.GetString("rbDirEndHor.ToolTip"));
			this.rbDirEndHor.CheckedChanged += new System.EventHandler(this.rbDirEndHor_checkedChanged);
			// 
			// grpVertical
			// 
			this.grpVertical.AccessibleDescription = null;
			this.grpVertical.AccessibleName = null;
			resources.ApplyResources(this.grpVertical, "grpVertical");
			this.grpVertical.BackgroundImage = null;
			this.grpVertical.Controls.Add(this.rbDirStVert);
			this.grpVertical.Controls.Add(this.rbDirEndVert);
			this.grpVertical.Controls.Add(this.rbDirOppVert);
			this.grpVertical.Controls.Add(this.editOffsetHeight);
			this.errorProvider.SetError(this.grpVertical, resources.GetString("grpVertical.Error"));
			this.grpVertical.Font = null;
			this.errorProvider.SetIconAlignment(this.grpVertical, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpVertical.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpVertical, ((int)(resources.GetObject("grpVertical.IconPadding"))));
			this.grpVertical.Name = "grpVertical";
			this.grpVertical.TabStop = false;
			this.toolTip.SetToolTip(this.grpVertical, resources.GetString("grpVertical.ToolTip"));
			// 
			// rbDirStVert
			// 
			this.rbDirStVert.AccessibleDescription = null;
			this.rbDirStVert.AccessibleName = null;
			resources.ApplyResources(this.rbDirStVert, "rbDirStVert");
			this.rbDirStVert.BackgroundImage = null;
			this.errorProvider.SetError(this.rbDirStVert, resources.GetString("rbDirStVert.Error"));
			this.rbDirStVert.Font = null;
			this.errorProvider.SetIconAlignment(this.rbDirStVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirStVert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbDirStVert, ((int)(resources.GetObject("rbDirStVert.IconPadding"))));
			this.rbDirStVert.Image = ArrangeObjectsImg.FromBottom;
			this.rbDirStVert.Name = "rbDirStVert";
			this.toolTip.SetToolTip(this.rbDirStVert, resources.GetString("rbDirStVert.ToolTip"));
			this.rbDirStVert.CheckedChanged += new System.EventHandler(this.rbDirStVert_checkedChanged);
			// 
			// rbDirEndVert
			// 
			this.rbDirEndVert.AccessibleDescription = null;
			this.rbDirEndVert.AccessibleName = null;
			resources.ApplyResources(this.rbDirEndVert, "rbDirEndVert");
			this.rbDirEndVert.BackgroundImage = null;
			this.errorProvider.SetError(this.rbDirEndVert, resources.GetString("rbDirEndVert.Error"));
			this.rbDirEndVert.Font = null;
			this.errorProvider.SetIconAlignment(this.rbDirEndVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirEndVert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbDirEndVert, ((int)(resources.GetObject("rbDirEndVert.IconPadding"))));
			this.rbDirEndVert.Image = ArrangeObjectsImg.FromTop;
			this.rbDirEndVert.Name = "rbDirEndVert";
			this.toolTip.SetToolTip(this.rbDirEndVert, resources.GetString("rbDirEndVert.ToolTip"));
			this.rbDirEndVert.CheckedChanged += new System.EventHandler(this.rbDirEndVert_checkedChanged);
			// 
			// rbDirOppVert
			// 
			this.rbDirOppVert.AccessibleDescription = null;
			this.rbDirOppVert.AccessibleName = null;
			resources.ApplyResources(this.rbDirOppVert, "rbDirOppVert");
			this.rbDirOppVert.BackgroundImage = null;
			this.errorProvider.SetError(this.rbDirOppVert, resources.GetString("rbDirOppVert.Error"));
			this.rbDirOppVert.Font = null;
			this.errorProvider.SetIconAlignment(this.rbDirOppVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirOppVert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbDirOppVert, ((int)(resources.GetObject("rbDirOppVert.IconPadding"))));
			this.rbDirOppVert.Image = ArrangeObjectsImg.VertOpp;
			this.rbDirOppVert.Name = "rbDirOppVert";
			this.toolTip.SetToolTip(this.rbDirOppVert, resources.GetString("rbDirOppVert.ToolTip"));
			this.rbDirOppVert.CheckedChanged += new System.EventHandler(this.rbDirOppVert_checkedChanged);
			// 
			// editOffsetHeight
			// 
			this.editOffsetHeight.AcceptsReturn = true;
			this.editOffsetHeight.AccessibleDescription = null;
			this.editOffsetHeight.AccessibleName = null;
			resources.ApplyResources(this.editOffsetHeight, "editOffsetHeight");
			this.editOffsetHeight.BackgroundImage = null;
			this.errorProvider.SetError(this.editOffsetHeight, resources.GetString("editOffsetHeight.Error"));
			this.editOffsetHeight.Font = null;
			this.errorProvider.SetIconAlignment(this.editOffsetHeight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetHeight.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.editOffsetHeight, ((int)(resources.GetObject("editOffsetHeight.IconPadding"))));
			this.editOffsetHeight.Name = "editOffsetHeight";
			this.toolTip.SetToolTip(this.editOffsetHeight, resources.GetString("editOffsetHeight.ToolTip"));
			this.editOffsetHeight.Leave += new System.EventHandler(this.editOffsetHeight_leave);
			this.editOffsetHeight.Enter += new System.EventHandler(this.edit_enter);
			// 
			// editMinLength
			// 
			this.editMinLength.AcceptsReturn = true;
			this.editMinLength.AccessibleDescription = null;
			this.editMinLength.AccessibleName = null;
			resources.ApplyResources(this.editMinLength, "editMinLength");
			this.editMinLength.BackgroundImage = null;
			this.errorProvider.SetError(this.editMinLength, resources.GetString("editMinLength.Error"));
			this.editMinLength.Font = null;
			this.errorProvider.SetIconAlignment(this.editMinLength, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editMinLength.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.editMinLength, ((int)(resources.GetObject("editMinLength.IconPadding"))));
			this.editMinLength.Name = "editMinLength";
			this.toolTip.SetToolTip(this.editMinLength, resources.GetString("editMinLength.ToolTip"));
			this.editMinLength.Leave += new System.EventHandler(this.editMinLength_leave);
			this.editMinLength.Enter += new System.EventHandler(this.edit_enter);
			// 
			// btnMaterial
			// 
			this.btnMaterial.AccessibleDescription = null;
			this.btnMaterial.AccessibleName = null;
			resources.ApplyResources(this.btnMaterial, "btnMaterial");
			this.btnMaterial.BackgroundImage = null;
			this.errorProvider.SetError(this.btnMaterial, resources.GetString("btnMaterial.Error"));
			this.btnMaterial.Font = null;
			this.errorProvider.SetIconAlignment(this.btnMaterial, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnMaterial.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnMaterial, ((int)(resources.GetObject("btnMaterial.IconPadding"))));
			this.btnMaterial.Name = "btnMaterial";
			this.toolTip.SetToolTip(this.btnMaterial, resources.GetString("btnMaterial.ToolTip"));
			this.btnMaterial.Click += new System.EventHandler(this.profileSelector);
			// 
			// btnInsert
			// 
			this.btnInsert.AccessibleDescription = null;
			this.btnInsert.AccessibleName = null;
			resources.ApplyResources(this.btnInsert, "btnInsert");
			this.btnInsert.BackgroundImage = null;
			this.btnInsert.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.errorProvider.SetError(this.btnInsert, resources.GetString("btnInsert.Error"));
			this.btnInsert.Font = null;
			this.errorProvider.SetIconAlignment(this.btnInsert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnInsert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnInsert, ((int)(resources.GetObject("btnInsert.IconPadding"))));
			this.btnInsert.Image = ArrangeObjectsImg.Check_32x32;
			this.btnInsert.Name = "btnInsert";
			this.toolTip.SetToolTip(this.btnInsert, resources.GetString("btnInsert.ToolTip"));
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_click);
			// 
			// labelAssortment
			// 
			this.labelAssortment.AccessibleDescription = null;
			this.labelAssortment.AccessibleName = null;
			resources.ApplyResources(this.labelAssortment, "labelAssortment");
			this.errorProvider.SetError(this.labelAssortment, resources.GetString("labelAssortment.Error"));
			this.labelAssortment.Font = null;
			this.errorProvider.SetIconAlignment(this.labelAssortment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelAssortment.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.labelAssortment, ((int)(resources.GetObject("labelAssortment.IconPadding"))));
			this.labelAssortment.Name = "labelAssortment";
			this.toolTip.SetToolTip(this.labelAssortment, resources.GetString("labelAssortment.ToolTip"));
			// 
			// btnAssortment
			// 
			this.btnAssortment.AccessibleDescription = null;
			this.btnAssortment.AccessibleName = null;
			resources.ApplyResources(this.btnAssortment, "btnAssortment");
			this.btnAssortment.BackgroundImage = null;
			this.errorProvider.SetError(this.btnAssortment, resources.GetString("btnAssortment.Error"));
			this.btnAssortment.Font = null;
			this.errorProvider.SetIconAlignment(this.btnAssortment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnAssortment.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnAssortment, ((int)(resources.GetObject("btnAssortment.IconPadding"))));
			this.btnAssortment.Name = "btnAssortment";
			this.toolTip.SetToolTip(this.btnAssortment, resources.GetString("btnAssortment.ToolTip"));
			this.btnAssortment.Click += new System.EventHandler(this.profileSelector);
			// 
			// labelMatCover
			// 
			this.labelMatCover.AccessibleDescription = null;
			this.labelMatCover.AccessibleName = null;
			resources.ApplyResources(this.labelMatCover, "labelMatCover");
			this.errorProvider.SetError(this.labelMatCover, resources.GetString("labelMatCover.Error"));
			this.labelMatCover.Font = null;
			this.errorProvider.SetIconAlignment(this.labelMatCover, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelMatCover.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.labelMatCover, ((int)(resources.GetObject("labelMatCover.IconPadding"))));
			this.labelMatCover.Name = "labelMatCover";
			this.toolTip.SetToolTip(this.labelMatCover, resources.GetString("labelMatCover.ToolTip"));
			// 
			// groupBox
			// 
			this.groupBox.AccessibleDescription = null;
			this.groupBox.AccessibleName = null;
			resources.ApplyResources(this.groupBox, "groupBox");
			this.groupBox.BackgroundImage = null;
			this.groupBox.Controls.Add(this.editOffsetRight);
			this.groupBox.Controls.Add(this.labelRight);
			this.groupBox.Controls.Add(this.labelLeft);
			this.groupBox.Controls.Add(this.editOffsetLeft);
			this.errorProvider.SetError(this.groupBox, resources.GetString("groupBox.Error"));
			this.groupBox.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox, ((int)(resources.GetObject("groupBox.IconPadding"))));
			this.groupBox.Name = "groupBox";
			this.groupBox.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox, resources.GetString("groupBox.ToolTip"));
			// 
			// editOffsetRight
			// 
			this.editOffsetRight.AcceptsReturn = true;
			this.editOffsetRight.AccessibleDescription = null;
			this.editOffsetRight.AccessibleName = null;
			resources.ApplyResources(this.editOffsetRight, "editOffsetRight");
			this.editOffsetRight.BackgroundImage = null;
			this.errorProvider.SetError(this.editOffsetRight, resources.GetString("editOffsetRight.Error"));
			this.editOffsetRight.Font = null;
			this.errorProvider.SetIconAlignment(this.editOffsetRight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetRight.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.editOffsetRight, ((int)(resources.GetObject("editOffsetRight.IconPadding"))));
			this.editOffsetRight.Name = "editOffsetRight";
			this.toolTip.SetToolTip(this.editOffsetRight, resources.GetString("editOffsetRight.ToolTip"));
			this.editOffsetRight.Leave += new System.EventHandler(this.editOffsetRight_leave);
			this.editOffsetRight.Enter += new System.EventHandler(this.edit_enter);
			// 
			// labelRight
			// 
			this.labelRight.AccessibleDescription = null;
			this.labelRight.AccessibleName = null;
			resources.ApplyResources(this.labelRight, "labelRight");
			this.errorProvider.SetError(this.labelRight, resources.GetString("labelRight.Error"));
			this.labelRight.Font = null;
			this.errorProvider.SetIconAlignment(this.labelRight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelRight.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.labelRight, ((int)(resources.GetObject("labelRight.IconPadding"))));
			this.labelRight.Name = "labelRight";
			this.toolTip.SetToolTip(this.labelRight, resources.GetString("labelRight.ToolTip"));
			// 
			// labelLeft
			// 
			this.labelLeft.AccessibleDescription = null;
			this.labelLeft.AccessibleName = null;
			resources.ApplyResources(this.labelLeft, "labelLeft");
			this.errorProvider.SetError(this.labelLeft, resources.GetString("labelLeft.Error"));
			this.labelLeft.Font = null;
			this.errorProvider.SetIconAlignment(this.labelLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelLeft.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.labelLeft, ((int)(resources.GetObject("labelLeft.IconPadding"))));
			this.labelLeft.Name = "labelLeft";
			this.toolTip.SetToolTip(this.labelLeft, resources.GetString("labelLeft.ToolTip"));
			// 
			// editOffsetLeft
			// 
			this.editOffsetLeft.AcceptsReturn = true;
			this.editOffsetLeft.AccessibleDescription = null;
			this.editOffsetLeft.AccessibleName = null;
			resources.ApplyResources(this.editOffsetLeft, "editOffsetLeft");
			this.editOffsetLeft.BackgroundImage = null;
			this.errorProvider.SetError(this.editOffsetLeft, resources.GetString("editOffsetLeft.Error"));
			this.editOffsetLeft.Font = null;
			this.errorProvider.SetIconAlignment(this.editOffsetLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetLeft.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.editOffsetLeft, ((int)(resources.GetObject("editOffsetLeft.IconPadding"))));
			this.editOffsetLeft.Name = "editOffsetLeft";
			this.toolTip.SetToolTip(this.editOffsetLeft, resources.GetString("editOffsetLeft.ToolTip"));
			this.editOffsetLeft.Leave += new System.EventHandler(this.editOffsetLeft_leave);
			this.editOffsetLeft.Enter += new System.EventHandler(this.edit_enter);
			// 
			// lblMinLength
			// 
			this.lblMinLength.AccessibleDescription = null;
			this.lblMinLength.AccessibleName = null;
			resources.ApplyResources(this.lblMinLength, "lblMinLength");
			this.errorProvider.SetError(this.lblMinLength, resources.GetString("lblMinLength.Error"));
			this.lblMinLength.Font = null;
			this.errorProvider.SetIconAlignment(this.lblMinLength, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMinLength.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblMinLength, ((int)(resources.GetObject("lblMinLength.IconPadding"))));
			this.lblMinLength.Name = "lblMinLength";
			this.toolTip.SetToolTip(this.lblMinLength, resources.GetString("lblMinLength.ToolTip"));
			// 
			// btGrd180
			// 
			this.btGrd180.AccessibleDescription = null;
			this.btGrd180.AccessibleName = null;
			resources.ApplyResources(this.btGrd180, "btGrd180");
			this.btGrd180.BackgroundImage = null;
			this.errorProvider.SetError(this.btGrd180, resources.GetString("btGrd180.Error"));
			this.btGrd180.Font = null;
			this.errorProvider.SetIconAlignment(this.btGrd180, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btGrd180.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btGrd180, ((int)(resources.GetObject("btGrd180.IconPadding"))));
			this.btGrd180.Name = "btGrd180";
			this.toolTip.SetToolTip(this.btGrd180, resources.GetString("btGrd180.ToolTip"));
			this.btGrd180.CheckedChanged += new System.EventHandler(this.btGrd180_checkedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Controls.Add(this.butMirrorVert);
			this.groupBox3.Controls.Add(this.butMirrorHorz);
			this.errorProvider.SetError(this.groupBox3, resources.GetString("groupBox3.Error"));
			this.groupBox3.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox3, ((int)(resources.GetObject("groupBox3.IconPadding"))));
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
			// 
			// butMirrorVert
			// 
			this.butMirrorVert.AccessibleDescription = null;
			this.butMirrorVert.AccessibleName = null;
			resources.ApplyResources(this.butMirrorVert, "butMirrorVert");
			this.butMirrorVert.BackgroundImage = null;
			this.errorProvider.SetError(this.butMirrorVert, resources.GetString("butMirrorVert.Error"));
			this.butMirrorVert.Font = null;
			this.errorProvider.SetIconAlignment(this.butMirrorVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butMirrorVert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butMirrorVert, ((int)(resources.GetObject("butMirrorVert.IconPadding"))));
			this.butMirrorVert.Image = ArrangeObjectsImg.MirrorVert;
			this.butMirrorVert.Name = "butMirrorVert";
			this.toolTip.SetToolTip(this.butMirrorVert, resources.GetString("butMirrorVert.ToolTip"));
			this.butMirrorVert.CheckedChanged += new System.EventHandler(this.butMirrorVert_checkedChanged);
			// 
			// butMirrorHorz
			// 
			this.butMirrorHorz.AccessibleDescription = null;
			this.butMirrorHorz.AccessibleName = null;
			resources.ApplyResources(this.butMirrorHorz, "butMirrorHorz");
			this.butMirrorHorz.BackgroundImage = null;
			this.errorProvider.SetError(this.butMirrorHorz, resources.GetString("butMirrorHorz.Error"));
			this.butMirrorHorz.Font = null;
			this.errorProvider.SetIconAlignment(this.butMirrorHorz, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butMirrorHorz.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butMirrorHorz, ((int)(resources.GetObject("butMirrorHorz.IconPadding"))));
			this.butMirrorHorz.Image = ArrangeObjectsImg.MirrorHorz;
			this.butMirrorHorz.Name = "butMirrorHorz";
			this.toolTip.SetToolTip(this.butMirrorHorz, resources.GetString("butMirrorHorz.ToolTip"));
			this.butMirrorHorz.CheckedChanged += new System.EventHandler(this.butMirrorHorz_checkedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.btGrd270);
			this.groupBox1.Controls.Add(this.btGrd180);
			this.groupBox1.Controls.Add(this.btGrd90);
			this.groupBox1.Controls.Add(this.btGrd0);
			this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
			this.groupBox1.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// btGrd270
			// 
			this.btGrd270.AccessibleDescription = null;
			this.btGrd270.AccessibleName = null;
			resources.ApplyResources(this.btGrd270, "btGrd270");
			this.btGrd270.BackgroundImage = null;
			this.errorProvider.SetError(this.btGrd270, resources.GetString("btGrd270.Error"));
			this.btGrd270.Font = null;
			this.errorProvider.SetIconAlignment(this.btGrd270, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btGrd270.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btGrd270, ((int)(resources.GetObject("btGrd270.IconPadding"))));
			this.btGrd270.Name = "btGrd270";
			this.toolTip.SetToolTip(this.btGrd270, resources.GetString("btGrd270.ToolTip"));
			this.btGrd270.CheckedChanged += new System.EventHandler(this.btGrd270_checkedChanged);
			// 
			// btGrd90
			// 
			this.btGrd90.AccessibleDescription = null;
			this.btGrd90.AccessibleName = null;
			resources.ApplyResources(this.btGrd90, "btGrd90");
			this.btGrd90.BackgroundImage = null;
			this.errorProvider.SetError(this.btGrd90, resources.GetString("btGrd90.Error"));
			this.btGrd90.Font = null;
			this.errorProvider.SetIconAlignment(this.btGrd90, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btGrd90.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btGrd90, ((int)(resources.GetObject("btGrd90.IconPadding"))));
			this.btGrd90.Name = "btGrd90";
			this.toolTip.SetToolTip(this.btGrd90, resources.GetString("btGrd90.ToolTip"));
			this.btGrd90.CheckedChanged += new System.EventHandler(this.btGrd90_checkedChanged);
			// 
			// btGrd0
			// 
			this.btGrd0.AccessibleDescription = null;
			this.btGrd0.AccessibleName = null;
			resources.ApplyResources(this.btGrd0, "btGrd0");
			this.btGrd0.BackgroundImage = null;
			this.errorProvider.SetError(this.btGrd0, resources.GetString("btGrd0.Error"));
			this.btGrd0.Font = null;
			this.errorProvider.SetIconAlignment(this.btGrd0, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btGrd0.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btGrd0, ((int)(resources.GetObject("btGrd0.IconPadding"))));
			this.btGrd0.Name = "btGrd0";
			this.toolTip.SetToolTip(this.btGrd0, resources.GetString("btGrd0.ToolTip"));
			this.btGrd0.CheckedChanged += new System.EventHandler(this.btGrd0_checkedChanged);
			// 
			// chkShortNames
			// 
			this.chkShortNames.AccessibleDescription = null;
			this.chkShortNames.AccessibleName = null;
			resources.ApplyResources(this.chkShortNames, "chkShortNames");
			this.chkShortNames.BackgroundImage = null;
			this.errorProvider.SetError(this.chkShortNames, resources.GetString("chkShortNames.Error"));
			this.chkShortNames.Font = null;
			this.errorProvider.SetIconAlignment(this.chkShortNames, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkShortNames.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkShortNames, ((int)(resources.GetObject("chkShortNames.IconPadding"))));
			this.chkShortNames.Image = ArrangeObjectsImg.layout_content_x32;
			this.chkShortNames.Name = "chkShortNames";
			this.toolTip.SetToolTip(this.chkShortNames, resources.GetString("chkShortNames.ToolTip"));
			this.chkShortNames.CheckedChanged += new System.EventHandler(this.OnShortName);
			// 
			// butExit
			// 
			this.butExit.AccessibleDescription = null;
			this.butExit.AccessibleName = null;
			resources.ApplyResources(this.butExit, "butExit");
			this.butExit.BackgroundImage = null;
			this.errorProvider.SetError(this.butExit, resources.GetString("butExit.Error"));
			this.butExit.Font = null;
			this.errorProvider.SetIconAlignment(this.butExit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butExit.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butExit, ((int)(resources.GetObject("butExit.IconPadding"))));
			this.butExit.Image = ArrangeObjectsImg.Log_Out_x32;
			this.butExit.Name = "butExit";
			this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
			this.butExit.Click += new System.EventHandler(this.OnExit);
			// 
			// btnRedo
			// 
			this.btnRedo.AccessibleDescription = null;
			this.btnRedo.AccessibleName = null;
			resources.ApplyResources(this.btnRedo, "btnRedo");
			this.btnRedo.BackgroundImage = null;
			this.errorProvider.SetError(this.btnRedo, resources.GetString("btnRedo.Error"));
			this.btnRedo.Font = null;
			this.errorProvider.SetIconAlignment(this.btnRedo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnRedo.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnRedo, ((int)(resources.GetObject("btnRedo.IconPadding"))));
			this.btnRedo.Image = ArrangeObjectsImg.Redo_x32;
			this.btnRedo.Name = "btnRedo";
			this.toolTip.SetToolTip(this.btnRedo, resources.GetString("btnRedo.ToolTip"));
			this.btnRedo.UseVisualStyleBackColor = true;
			this.btnRedo.Click += new System.EventHandler(this.OnRedo);
			// 
			// btnUndo
			// 
			this.btnUndo.AccessibleDescription = null;
			this.btnUndo.AccessibleName = null;
			resources.ApplyResources(this.btnUndo, "btnUndo");
			this.btnUndo.BackgroundImage = null;
			this.errorProvider.SetError(this.btnUndo, resources.GetString("btnUndo.Error"));
			this.btnUndo.Font = null;
			this.errorProvider.SetIconAlignment(this.btnUndo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnUndo.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnUndo, ((int)(resources.GetObject("btnUndo.IconPadding"))));
			this.btnUndo.Image = ArrangeObjectsImg.Undo_x32;
			this.btnUndo.Name = "btnUndo";
			this.toolTip.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
			this.btnUndo.UseVisualStyleBackColor = true;
			this.btnUndo.Click += new System.EventHandler(this.OnUndo);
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
			this.butDelete.Image = ArrangeObjectsImg.Delete;
			this.butDelete.Name = "butDelete";
			this.toolTip.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
			this.butDelete.Click += new System.EventHandler(this.OnDelRule);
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
			this.butSet.Image = ArrangeObjectsImg.@set;
			this.butSet.Name = "butSet";
			this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
			this.butSet.Click += new System.EventHandler(this.OnSetRule);
			// 
			// cboRules
			// 
			this.cboRules.AccessibleDescription = null;
			this.cboRules.AccessibleName = null;
			resources.ApplyResources(this.cboRules, "cboRules");
			this.cboRules.BackgroundImage = null;
			this.errorProvider.SetError(this.cboRules, resources.GetString("cboRules.Error"));
			this.cboRules.Font = null;
			this.errorProvider.SetIconAlignment(this.cboRules, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboRules.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cboRules, ((int)(resources.GetObject("cboRules.IconPadding"))));
			this.cboRules.Name = "cboRules";
			this.toolTip.SetToolTip(this.cboRules, resources.GetString("cboRules.ToolTip"));
			this.cboRules.SelectedIndexChanged += new System.EventHandler(this.OnSelectRule);
			// 
			// txtPanelName
			// 
			this.txtPanelName.AccessibleDescription = null;
			this.txtPanelName.AccessibleName = null;
			resources.ApplyResources(this.txtPanelName, "txtPanelName");
			this.txtPanelName.BackgroundImage = null;
			this.errorProvider.SetError(this.txtPanelName, resources.GetString("txtPanelName.Error"));
			this.txtPanelName.Font = null;
			this.errorProvider.SetIconAlignment(this.txtPanelName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtPanelName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.txtPanelName, ((int)(resources.GetObject("txtPanelName.IconPadding"))));
			this.txtPanelName.Name = "txtPanelName";
			this.toolTip.SetToolTip(this.txtPanelName, resources.GetString("txtPanelName.ToolTip"));
			this.txtPanelName.TextChanged += new System.EventHandler(this.OnPanelName);
			// 
			// lblPanelName
			// 
			this.lblPanelName.AccessibleDescription = null;
			this.lblPanelName.AccessibleName = null;
			resources.ApplyResources(this.lblPanelName, "lblPanelName");
			this.errorProvider.SetError(this.lblPanelName, resources.GetString("lblPanelName.Error"));
			this.lblPanelName.Font = null;
			this.errorProvider.SetIconAlignment(this.lblPanelName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPanelName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblPanelName, ((int)(resources.GetObject("lblPanelName.IconPadding"))));
			this.lblPanelName.Name = "lblPanelName";
			this.toolTip.SetToolTip(this.lblPanelName, resources.GetString("lblPanelName.ToolTip"));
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
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// chkNextStep
			// 
			this.chkNextStep.AccessibleDescription = null;
			this.chkNextStep.AccessibleName = null;
			resources.ApplyResources(this.chkNextStep, "chkNextStep");
			this.chkNextStep.BackgroundImage = null;
			this.errorProvider.SetError(this.chkNextStep, resources.GetString("chkNextStep.Error"));
			this.chkNextStep.Font = null;
			this.errorProvider.SetIconAlignment(this.chkNextStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkNextStep.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkNextStep, ((int)(resources.GetObject("chkNextStep.IconPadding"))));
			this.chkNextStep.Image = ArrangeObjectsImg.Next_x32;
			this.chkNextStep.Name = "chkNextStep";
			this.toolTip.SetToolTip(this.chkNextStep, resources.GetString("chkNextStep.ToolTip"));
			this.chkNextStep.UseVisualStyleBackColor = true;
			this.chkNextStep.CheckedChanged += new System.EventHandler(this.OnNextStep);
			// 
			// InsertProfileHorizForm
			// 
			this.AcceptButton = this.btnInsert;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.chkNextStep);
			this.Controls.Add(this.btnRedo);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.lblPanelName);
			this.Controls.Add(this.txtPanelName);
			this.Controls.Add(this.butDelete);
			this.Controls.Add(this.butSet);
			this.Controls.Add(this.cboRules);
			this.Controls.Add(this.chkShortNames);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.editMinLength);
			this.Controls.Add(this.lblMinLength);
			this.Controls.Add(this.groupBox);
			this.Controls.Add(this.labelMatCover);
			this.Controls.Add(this.btnMaterial);
			this.Controls.Add(this.btnAssortment);
			this.Controls.Add(this.labelAssortment);
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InsertProfileHorizForm";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Activated += new System.EventHandler(this.InsertProfileForm_activate);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InsertShelfForm_keyDown);
			this.groupBox2.ResumeLayout(false);
			this.grpDeeps.ResumeLayout(false);
			this.grpDeeps.PerformLayout();
			this.grpVertical.ResumeLayout(false);
			this.grpVertical.PerformLayout();
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}

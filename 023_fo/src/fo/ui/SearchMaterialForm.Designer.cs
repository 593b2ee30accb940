namespace fo.ui
{
    partial class SearchMaterialForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        // コントロール
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        public  System.Windows.Forms.CheckBox chkName;
        public  System.Windows.Forms.CheckBox chkCode;
        public  System.Windows.Forms.CheckBox chkProduser;
        public  System.Windows.Forms.TextBox edtName;
        public  System.Windows.Forms.TextBox edtCode;
        public  System.Windows.Forms.ComboBox cmbProduser;
        public  System.Windows.Forms.CheckBox chkNameRegister;
        public  System.Windows.Forms.CheckBox chkCodeRegister;
        private System.Windows.Forms.ToolTip toolTip;
        public  System.Windows.Forms.CheckBox chkThickness;
		public  System.Windows.Forms.TextBox  edtThickness;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private bCAD_Controls.BreakLine breakLine1;
		public string _copyedName = string.Empty;
		public string _copyedCode = string.Empty;
		public System.Windows.Forms.CheckBox chkCommentRegister;
		public System.Windows.Forms.TextBox edtComment;
		public System.Windows.Forms.CheckBox chkComment;
		public System.Windows.Forms.CheckBox chkInFolders;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchMaterialForm));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.chkName = new System.Windows.Forms.CheckBox();
			this.chkCode = new System.Windows.Forms.CheckBox();
			this.chkProduser = new System.Windows.Forms.CheckBox();
			this.edtName = new System.Windows.Forms.TextBox();
			this.edtCode = new System.Windows.Forms.TextBox();
			this.cmbProduser = new System.Windows.Forms.ComboBox();
			this.chkCodeRegister = new System.Windows.Forms.CheckBox();
			this.chkNameRegister = new System.Windows.Forms.CheckBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.chkCommentRegister = new System.Windows.Forms.CheckBox();
			this.chkThickness = new System.Windows.Forms.CheckBox();
			this.chkComment = new System.Windows.Forms.CheckBox();
			this.chkInFolders = new System.Windows.Forms.CheckBox();
			this.edtThickness = new System.Windows.Forms.TextBox();
			this.edtComment = new System.Windows.Forms.TextBox();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackgroundImage = null;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.errorProvider.SetError(this.btnOK, resources.GetString("btnOK.Error"));
			this.btnOK.Font = null;
			this.errorProvider.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
			this.btnOK.Image = global::CyteRel.Plugins.Furniture.foIMG.Check_32x32;
			this.btnOK.Name = "btnOK";
			this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.OnOk);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.btnCancel, resources.GetString("btnCancel.Error"));
			this.btnCancel.Font = null;
			this.errorProvider.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
			this.btnCancel.Image = global::CyteRel.Plugins.Furniture.foIMG.Log_Out_32x32;
			this.btnCancel.Name = "btnCancel";
			this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// chkName
			// 
			this.chkName.AccessibleDescription = null;
			this.chkName.AccessibleName = null;
			resources.ApplyResources(this.chkName, "chkName");
			this.chkName.BackgroundImage = null;
			this.errorProvider.SetError(this.chkName, resources.GetString("chkName.Error"));
			this.chkName.Font = null;
			this.errorProvider.SetIconAlignment(this.chkName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkName, ((int)(resources.GetObject("chkName.IconPadding"))));
			this.chkName.Name = "chkName";
			this.toolTip.SetToolTip(this.chkName, resources.GetString("chkName.ToolTip"));
			this.chkName.UseVisualStyleBackColor = true;
			this.chkName.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// chkCode
			// 
			this.chkCode.AccessibleDescription = null;
			this.chkCode.AccessibleName = null;
			resources.ApplyResources(this.chkCode, "chkCode");
			this.chkCode.BackgroundImage = null;
			this.errorProvider.SetError(this.chkCode, resources.GetString("chkCode.Error"));
			this.chkCode.Font = null;
			this.errorProvider.SetIconAlignment(this.chkCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkCode.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkCode, ((int)(resources.GetObject("chkCode.IconPadding"))));
			this.chkCode.Name = "chkCode";
			this.toolTip.SetToolTip(this.chkCode, resources.GetString("chkCode.ToolTip"));
			this.chkCode.UseVisualStyleBackColor = true;
			this.chkCode.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// chkProduser
			// 
			this.chkProduser.AccessibleDescription = null;
			this.chkProduser.AccessibleName = null;
			resources.ApplyResources(this.chkProduser, "chkProduser");
			this.chkProduser.BackgroundImage = null;
			this.errorProvider.SetError(this.chkProduser, resources.GetString("chkProduser.Error"));
			this.chkProduser.Font = null;
			this.errorProvider.SetIconAlignment(this.chkProduser, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkProduser.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkProduser, ((int)(resources.GetObject("chkProduser.IconPadding"))));
			this.chkProduser.Name = "chkProduser";
			this.toolTip.SetToolTip(this.chkProduser, resources.GetString("chkProduser.ToolTip"));
			this.chkProduser.UseVisualStyleBackColor = true;
			this.chkProduser.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// edtName
			// 
			this.edtName.AccessibleDescription = null;
			this.edtName.AccessibleName = null;
			resources.ApplyResources(this.edtName, "edtName");
			this.edtName.BackgroundImage = null;
			this.errorProvider.SetError(this.edtName, resources.GetString("edtName.Error"));
			this.edtName.Font = null;
			this.errorProvider.SetIconAlignment(this.edtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtName, ((int)(resources.GetObject("edtName.IconPadding"))));
			this.edtName.Name = "edtName";
			this.toolTip.SetToolTip(this.edtName, resources.GetString("edtName.ToolTip"));
			this.edtName.TextChanged += new System.EventHandler(this.OnOkEnabled);
			// 
			// edtCode
			// 
			this.edtCode.AccessibleDescription = null;
			this.edtCode.AccessibleName = null;
			resources.ApplyResources(this.edtCode, "edtCode");
			this.edtCode.BackgroundImage = null;
			this.errorProvider.SetError(this.edtCode, resources.GetString("edtCode.Error"));
			this.edtCode.Font = null;
			this.errorProvider.SetIconAlignment(this.edtCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtCode.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtCode, ((int)(resources.GetObject("edtCode.IconPadding"))));
			this.edtCode.Name = "edtCode";
			this.toolTip.SetToolTip(this.edtCode, resources.GetString("edtCode.ToolTip"));
			this.edtCode.TextChanged += new System.EventHandler(this.OnOkEnabled);
			// 
			// cmbProduser
			// 
			this.cmbProduser.AccessibleDescription = null;
			this.cmbProduser.AccessibleName = null;
			resources.ApplyResources(this.cmbProduser, "cmbProduser");
			this.cmbProduser.BackgroundImage = null;
			this.errorProvider.SetError(this.cmbProduser, resources.GetString("cmbProduser.Error"));
			this.cmbProduser.Font = null;
			this.cmbProduser.FormattingEnabled = true;
			this.errorProvider.SetIconAlignment(this.cmbProduser, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbProduser.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cmbProduser, ((int)(resources.GetObject("cmbProduser.IconPadding"))));
			this.cmbProduser.Name = "cmbProduser";
			this.toolTip.SetToolTip(this.cmbProduser, resources.GetString("cmbProduser.ToolTip"));
			// 
			// chkCodeRegister
			// 
			this.chkCodeRegister.AccessibleDescription = null;
			this.chkCodeRegister.AccessibleName = null;
			resources.ApplyResources(this.chkCodeRegister, "chkCodeRegister");
			this.chkCodeRegister.BackgroundImage = null;
			this.errorProvider.SetError(this.chkCodeRegister, resources.GetString("chkCodeRegister.Error"));
			this.chkCodeRegister.Font = null;
			this.errorProvider.SetIconAlignment(this.chkCodeRegister, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkCodeRegister.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkCodeRegister, ((int)(resources.GetObject("chkCodeRegister.IconPadding"))));
			this.chkCodeRegister.Image = global::CyteRel.Plugins.Furniture.foIMG.font;
			this.chkCodeRegister.Name = "chkCodeRegister";
			this.toolTip.SetToolTip(this.chkCodeRegister, resources.GetString("chkCodeRegister.ToolTip"));
			this.chkCodeRegister.UseVisualStyleBackColor = true;
			this.chkCodeRegister.CheckedChanged += new System.EventHandler(this.ChangeRegister);
			// 
			// chkNameRegister
			// 
			this.chkNameRegister.AccessibleDescription = null;
			this.chkNameRegister.AccessibleName = null;
			resources.ApplyResources(this.chkNameRegister, "chkNameRegister");
			this.chkNameRegister.BackgroundImage = null;
			this.errorProvider.SetError(this.chkNameRegister, resources.GetString("chkNameRegister.Error"));
			this.chkNameRegister.Font = null;
			this.errorProvider.SetIconAlignment(this.chkNameRegister, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkNameRegister.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkNameRegister, ((int)(resources.GetObject("chkNameRegister.IconPadding"))));
			this.chkNameRegister.Image = global::CyteRel.Plugins.Furniture.foIMG.font;
			this.chkNameRegister.Name = "chkNameRegister";
			this.toolTip.SetToolTip(this.chkNameRegister, resources.GetString("chkNameRegister.ToolTip"));
			this.chkNameRegister.UseVisualStyleBackColor = true;
			this.chkNameRegister.CheckedChanged += new System.EventHandler(this.ChangeRegister);
			// 
			// chkCommentRegister
			// 
			this.chkCommentRegister.AccessibleDescription = null;
			this.chkCommentRegister.AccessibleName = null;
			resources.ApplyResources(this.chkCommentRegister, "chkCommentRegister");
			this.chkCommentRegister.BackgroundImage = null;
			this.errorProvider.SetError(this.chkCommentRegister, resources.GetString("chkCommentRegister.Error"));
			this.chkCommentRegister.Font = null;
			this.errorProvider.SetIconAlignment(this.chkCommentRegister, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkCommentRegister.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkCommentRegister, ((int)(resources.GetObject("chkCommentRegister.IconPadding"))));
			this.chkCommentRegister.Image = global::CyteRel.Plugins.Furniture.foIMG.font;
			this.chkCommentRegister.Name = "chkCommentRegister";
			this.toolTip.SetToolTip(this.chkCommentRegister, resources.GetString("chkCommentRegister.ToolTip"));
			this.chkCommentRegister.UseVisualStyleBackColor = true;
			this.chkCommentRegister.CheckedChanged += new System.EventHandler(this.ChangeRegister);
			// 
			// chkThickness
			// 
			this.chkThickness.AccessibleDescription = null;
			this.chkThickness.AccessibleName = null;
			resources.ApplyResources(this.chkThickness, "chkThickness");
			this.chkThickness.BackgroundImage = null;
			this.errorProvider.SetError(this.chkThickness, resources.GetString("chkThickness.Error"));
			this.chkThickness.Font = null;
			this.errorProvider.SetIconAlignment(this.chkThickness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkThickness.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkThickness, ((int)(resources.GetObject("chkThickness.IconPadding"))));
			this.chkThickness.Name = "chkThickness";
			this.toolTip.SetToolTip(this.chkThickness, resources.GetString("chkThickness.ToolTip"));
			this.chkThickness.UseVisualStyleBackColor = true;
			this.chkThickness.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// chkComment
			// 
			this.chkComment.AccessibleDescription = null;
			this.chkComment.AccessibleName = null;
			resources.ApplyResources(this.chkComment, "chkComment");
			this.chkComment.BackgroundImage = null;
			this.errorProvider.SetError(this.chkComment, resources.GetString("chkComment.Error"));
			this.chkComment.Font = null;
			this.errorProvider.SetIconAlignment(this.chkComment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkComment.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkComment, ((int)(resources.GetObject("chkComment.IconPadding"))));
			this.chkComment.Name = "chkComment";
			this.toolTip.SetToolTip(this.chkComment, resources.GetString("chkComment.ToolTip"));
			this.chkComment.UseVisualStyleBackColor = true;
			this.chkComment.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// chkInFolders
			// 
			this.chkInFolders.AccessibleDescription = null;
			this.chkInFolders.AccessibleName = null;
			resources.ApplyResources(this.chkInFolders, "chkInFolders");
			this.chkInFolders.BackgroundImage = null;
			this.errorProvider.SetError(this.chkInFolders, resources.GetString("chkInFolders.Error"));
			this.chkInFolders.Font = null;
			this.errorProvider.SetIconAlignment(this.chkInFolders, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkInFolders.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkInFolders, ((int)(resources.GetObject("chkInFolders.IconPadding"))));
			this.chkInFolders.Image = global::CyteRel.Plugins.Furniture.foIMG.NoFolder_x32;
			this.chkInFolders.Name = "chkInFolders";
			this.toolTip.SetToolTip(this.chkInFolders, resources.GetString("chkInFolders.ToolTip"));
			this.chkInFolders.UseVisualStyleBackColor = true;
			this.chkInFolders.CheckedChanged += new System.EventHandler(this.InFoldersChanged);
			// 
			// edtThickness
			// 
			this.edtThickness.AccessibleDescription = null;
			this.edtThickness.AccessibleName = null;
			resources.ApplyResources(this.edtThickness, "edtThickness");
			this.edtThickness.BackgroundImage = null;
			this.errorProvider.SetError(this.edtThickness, resources.GetString("edtThickness.Error"));
			this.edtThickness.Font = null;
			this.errorProvider.SetIconAlignment(this.edtThickness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtThickness.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtThickness, ((int)(resources.GetObject("edtThickness.IconPadding"))));
			this.edtThickness.Name = "edtThickness";
			this.toolTip.SetToolTip(this.edtThickness, resources.GetString("edtThickness.ToolTip"));
			this.edtThickness.TextChanged += new System.EventHandler(this.OnTextValidate);
			// 
			// edtComment
			// 
			this.edtComment.AccessibleDescription = null;
			this.edtComment.AccessibleName = null;
			resources.ApplyResources(this.edtComment, "edtComment");
			this.edtComment.BackgroundImage = null;
			this.errorProvider.SetError(this.edtComment, resources.GetString("edtComment.Error"));
			this.edtComment.Font = null;
			this.errorProvider.SetIconAlignment(this.edtComment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtComment.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtComment, ((int)(resources.GetObject("edtComment.IconPadding"))));
			this.edtComment.Name = "edtComment";
			this.toolTip.SetToolTip(this.edtComment, resources.GetString("edtComment.ToolTip"));
			this.edtComment.TextChanged += new System.EventHandler(this.OnOkEnabled);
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
			// SearchMaterialForm
			// 
			this.AcceptButton = this.btnOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.chkInFolders);
			this.Controls.Add(this.chkCommentRegister);
			this.Controls.Add(this.edtComment);
			this.Controls.Add(this.chkComment);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.edtThickness);
			this.Controls.Add(this.chkThickness);
			this.Controls.Add(this.chkCodeRegister);
			this.Controls.Add(this.chkNameRegister);
			this.Controls.Add(this.cmbProduser);
			this.Controls.Add(this.edtCode);
			this.Controls.Add(this.edtName);
			this.Controls.Add(this.chkProduser);
			this.Controls.Add(this.chkCode);
			this.Controls.Add(this.chkName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchMaterialForm";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Activated += new System.EventHandler(this.OnActivated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
    }
}

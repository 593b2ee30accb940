namespace CyteRel.Plugins.Furniture.MaterialEditor
{
    partial class AssortmentCtrl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssortmentCtrl));
            this.grBoxName = new System.Windows.Forms.GroupBox();
            this.butProfMat = new System.Windows.Forms.Button();
            this.edtMaterialName = new System.Windows.Forms.TextBox();
            this.edtDimentionType = new System.Windows.Forms.TextBox();
            this.edtTypeName = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.edtCode = new System.Windows.Forms.TextBox();
            this.lblProducer = new System.Windows.Forms.Label();
            this.cboProducer = new System.Windows.Forms.ComboBox();
            this.butProdEdit = new System.Windows.Forms.Button();
            this.lblMeasureType = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.edtPrice = new System.Windows.Forms.TextBox();
            this.cboCurrency = new System.Windows.Forms.ComboBox();
            this.butCurEdit = new System.Windows.Forms.Button();
            this.edtComment = new System.Windows.Forms.TextBox();
            this.lblOverD = new System.Windows.Forms.Label();
            this.edtOverD = new System.Windows.Forms.TextBox();
            this.lblLen = new System.Windows.Forms.Label();
            this.edtLen = new System.Windows.Forms.TextBox();
            this.lblLenM = new System.Windows.Forms.Label();
            this.lblDensity = new System.Windows.Forms.Label();
            this.edtDensity = new System.Windows.Forms.TextBox();
            this.butSec = new System.Windows.Forms.Button();
            this.lblSec = new System.Windows.Forms.Label();
            this.btFace = new System.Windows.Forms.Button();
            this.lblFace = new System.Windows.Forms.Label();
            this.chBoxBend = new System.Windows.Forms.CheckBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.grBoxView = new System.Windows.Forms.GroupBox();
            this.butAddVisual = new System.Windows.Forms.Button();
            this.btTexturePreview = new System.Windows.Forms.CheckBox();
            this.cboDMeasure = new fo.ui.ComboBoxEx();
            this.cboMeasureType = new fo.ui.ComboBoxEx();
            this.grBoxName.SuspendLayout();
            this.grBoxView.SuspendLayout();
            this.SuspendLayout();
            // 
            // grBoxName
            // 
            this.grBoxName.AccessibleDescription = null;
            this.grBoxName.AccessibleName = null;
            resources.ApplyResources(this.grBoxName, "grBoxName");
            this.grBoxName.BackgroundImage = null;
            this.grBoxName.Controls.Add(this.butProfMat);
            this.grBoxName.Controls.Add(this.edtMaterialName);
            this.grBoxName.Controls.Add(this.edtDimentionType);
            this.grBoxName.Controls.Add(this.edtTypeName);
            this.grBoxName.Font = null;
            this.grBoxName.Name = "grBoxName";
            this.grBoxName.TabStop = false;
            // 
            // butProfMat
            // 
            this.butProfMat.AccessibleDescription = null;
            this.butProfMat.AccessibleName = null;
            resources.ApplyResources(this.butProfMat, "butProfMat");
            this.butProfMat.BackgroundImage = null;
            this.butProfMat.Font = null;
            this.butProfMat.Name = "butProfMat";
            // 
            // edtMaterialName
            // 
            this.edtMaterialName.AcceptsReturn = true;
            this.edtMaterialName.AccessibleDescription = null;
            this.edtMaterialName.AccessibleName = null;
            resources.ApplyResources(this.edtMaterialName, "edtMaterialName");
            this.edtMaterialName.BackgroundImage = null;
            this.edtMaterialName.Font = null;
            this.edtMaterialName.Name = "edtMaterialName";
            this.edtMaterialName.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtDimentionType
            // 
            this.edtDimentionType.AcceptsReturn = true;
            this.edtDimentionType.AccessibleDescription = null;
            this.edtDimentionType.AccessibleName = null;
            resources.ApplyResources(this.edtDimentionType, "edtDimentionType");
            this.edtDimentionType.BackgroundImage = null;
            this.edtDimentionType.Font = null;
            this.edtDimentionType.Name = "edtDimentionType";
            this.edtDimentionType.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtTypeName
            // 
            this.edtTypeName.AcceptsReturn = true;
            this.edtTypeName.AccessibleDescription = null;
            this.edtTypeName.AccessibleName = null;
            resources.ApplyResources(this.edtTypeName, "edtTypeName");
            this.edtTypeName.BackgroundImage = null;
            this.edtTypeName.Font = null;
            this.edtTypeName.Name = "edtTypeName";
            this.edtTypeName.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblCode
            // 
            this.lblCode.AccessibleDescription = null;
            this.lblCode.AccessibleName = null;
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Font = null;
            this.lblCode.Name = "lblCode";
            // 
            // edtCode
            // 
            this.edtCode.AcceptsReturn = true;
            this.edtCode.AccessibleDescription = null;
            this.edtCode.AccessibleName = null;
            resources.ApplyResources(this.edtCode, "edtCode");
            this.edtCode.BackgroundImage = null;
            this.edtCode.Font = null;
            this.edtCode.Name = "edtCode";
            this.edtCode.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblProducer
            // 
            this.lblProducer.AccessibleDescription = null;
            this.lblProducer.AccessibleName = null;
            resources.ApplyResources(this.lblProducer, "lblProducer");
            this.lblProducer.Font = null;
            this.lblProducer.Name = "lblProducer";
            // 
            // cboProducer
            // 
            this.cboProducer.AccessibleDescription = null;
            this.cboProducer.AccessibleName = null;
            this.cboProducer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboProducer, "cboProducer");
            this.cboProducer.BackgroundImage = null;
            this.cboProducer.Font = null;
            this.cboProducer.Name = "cboProducer";
            // 
            // butProdEdit
            // 
            this.butProdEdit.AccessibleDescription = null;
            this.butProdEdit.AccessibleName = null;
            resources.ApplyResources(this.butProdEdit, "butProdEdit");
            this.butProdEdit.BackgroundImage = null;
            this.butProdEdit.Font = null;
            this.butProdEdit.Name = "butProdEdit";
            // 
            // lblMeasureType
            // 
            this.lblMeasureType.AccessibleDescription = null;
            this.lblMeasureType.AccessibleName = null;
            resources.ApplyResources(this.lblMeasureType, "lblMeasureType");
            this.lblMeasureType.Font = null;
            this.lblMeasureType.Name = "lblMeasureType";
            // 
            // lblPrice
            // 
            this.lblPrice.AccessibleDescription = null;
            this.lblPrice.AccessibleName = null;
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.lblPrice.Font = null;
            this.lblPrice.Name = "lblPrice";
            // 
            // edtPrice
            // 
            this.edtPrice.AcceptsReturn = true;
            this.edtPrice.AccessibleDescription = null;
            this.edtPrice.AccessibleName = null;
            resources.ApplyResources(this.edtPrice, "edtPrice");
            this.edtPrice.BackgroundImage = null;
            this.edtPrice.Font = null;
            this.edtPrice.Name = "edtPrice";
            this.edtPrice.Enter += new System.EventHandler(this.edit_enter);
            // 
            // cboCurrency
            // 
            this.cboCurrency.AccessibleDescription = null;
            this.cboCurrency.AccessibleName = null;
            this.cboCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCurrency, "cboCurrency");
            this.cboCurrency.BackgroundImage = null;
            this.cboCurrency.Font = null;
            this.cboCurrency.Name = "cboCurrency";
            // 
            // butCurEdit
            // 
            this.butCurEdit.AccessibleDescription = null;
            this.butCurEdit.AccessibleName = null;
            resources.ApplyResources(this.butCurEdit, "butCurEdit");
            this.butCurEdit.BackgroundImage = null;
            this.butCurEdit.Font = null;
            this.butCurEdit.Name = "butCurEdit";
            // 
            // edtComment
            // 
            this.edtComment.AcceptsReturn = true;
            this.edtComment.AccessibleDescription = null;
            this.edtComment.AccessibleName = null;
            resources.ApplyResources(this.edtComment, "edtComment");
            this.edtComment.BackgroundImage = null;
            this.edtComment.Font = null;
            this.edtComment.Name = "edtComment";
            this.edtComment.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblOverD
            // 
            this.lblOverD.AccessibleDescription = null;
            this.lblOverD.AccessibleName = null;
            resources.ApplyResources(this.lblOverD, "lblOverD");
            this.lblOverD.Font = null;
            this.lblOverD.Name = "lblOverD";
            // 
            // edtOverD
            // 
            this.edtOverD.AcceptsReturn = true;
            this.edtOverD.AccessibleDescription = null;
            this.edtOverD.AccessibleName = null;
            resources.ApplyResources(this.edtOverD, "edtOverD");
            this.edtOverD.BackgroundImage = null;
            this.edtOverD.Font = null;
            this.edtOverD.Name = "edtOverD";
            this.edtOverD.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblLen
            // 
            this.lblLen.AccessibleDescription = null;
            this.lblLen.AccessibleName = null;
            resources.ApplyResources(this.lblLen, "lblLen");
            this.lblLen.Font = null;
            this.lblLen.Name = "lblLen";
            // 
            // edtLen
            // 
            this.edtLen.AcceptsReturn = true;
            this.edtLen.AccessibleDescription = null;
            this.edtLen.AccessibleName = null;
            resources.ApplyResources(this.edtLen, "edtLen");
            this.edtLen.BackgroundImage = null;
            this.edtLen.Font = null;
            this.edtLen.Name = "edtLen";
            this.edtLen.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblLenM
            // 
            this.lblLenM.AccessibleDescription = null;
            this.lblLenM.AccessibleName = null;
            resources.ApplyResources(this.lblLenM, "lblLenM");
            this.lblLenM.Font = null;
            this.lblLenM.Name = "lblLenM";
            // 
            // lblDensity
            // 
            this.lblDensity.AccessibleDescription = null;
            this.lblDensity.AccessibleName = null;
            resources.ApplyResources(this.lblDensity, "lblDensity");
            this.lblDensity.Font = null;
            this.lblDensity.Name = "lblDensity";
            // 
            // edtDensity
            // 
            this.edtDensity.AcceptsReturn = true;
            this.edtDensity.AccessibleDescription = null;
            this.edtDensity.AccessibleName = null;
            resources.ApplyResources(this.edtDensity, "edtDensity");
            this.edtDensity.BackgroundImage = null;
            this.edtDensity.Font = null;
            this.edtDensity.Name = "edtDensity";
            this.edtDensity.Enter += new System.EventHandler(this.edit_enter);
            // 
            // cboDMeasure
            // 
            this.cboDMeasure.AccessibleDescription = null;
            this.cboDMeasure.AccessibleName = null;
            this.cboDMeasure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDMeasure.Items.AddRange(new object[] {
            resources.GetString("cboDMeasure.Items")});
            resources.ApplyResources(this.cboDMeasure, "cboDMeasure");
            this.cboDMeasure.BackgroundImage = null;
            this.cboDMeasure.Font = null;
            this.cboDMeasure.Name = "cboDMeasure";
            this.cboDMeasure.Sorted = true;
            // 
            // butSec
            // 
            this.butSec.AccessibleDescription = null;
            this.butSec.AccessibleName = null;
            resources.ApplyResources(this.butSec, "butSec");
            this.butSec.BackgroundImage = null;
            this.butSec.Font = null;
            this.butSec.Name = "butSec";
            // 
            // lblSec
            // 
            this.lblSec.AccessibleDescription = null;
            this.lblSec.AccessibleName = null;
            resources.ApplyResources(this.lblSec, "lblSec");
            this.lblSec.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSec.Font = null;
            this.lblSec.Name = "lblSec";
            // 
            // btFace
            // 
            this.btFace.AccessibleDescription = null;
            this.btFace.AccessibleName = null;
            resources.ApplyResources(this.btFace, "btFace");
            this.btFace.BackgroundImage = null;
            this.btFace.Font = null;
            this.btFace.Name = "btFace";
            // 
            // lblFace
            // 
            this.lblFace.AccessibleDescription = null;
            this.lblFace.AccessibleName = null;
            resources.ApplyResources(this.lblFace, "lblFace");
            this.lblFace.Font = null;
            this.lblFace.Name = "lblFace";
            // 
            // chBoxBend
            // 
            this.chBoxBend.AccessibleDescription = null;
            this.chBoxBend.AccessibleName = null;
            resources.ApplyResources(this.chBoxBend, "chBoxBend");
            this.chBoxBend.BackgroundImage = null;
            this.chBoxBend.Checked = true;
            this.chBoxBend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxBend.Font = null;
            this.chBoxBend.Name = "chBoxBend";
            // 
            // lblComment
            // 
            this.lblComment.AccessibleDescription = null;
            this.lblComment.AccessibleName = null;
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.Font = null;
            this.lblComment.Name = "lblComment";
            // 
            // grBoxView
            // 
            this.grBoxView.AccessibleDescription = null;
            this.grBoxView.AccessibleName = null;
            resources.ApplyResources(this.grBoxView, "grBoxView");
            this.grBoxView.BackgroundImage = null;
            this.grBoxView.Controls.Add(this.btFace);
            this.grBoxView.Controls.Add(this.lblFace);
            this.grBoxView.Font = null;
            this.grBoxView.Name = "grBoxView";
            this.grBoxView.TabStop = false;
            // 
            // butAddVisual
            // 
            this.butAddVisual.AccessibleDescription = null;
            this.butAddVisual.AccessibleName = null;
            resources.ApplyResources(this.butAddVisual, "butAddVisual");
            this.butAddVisual.BackgroundImage = null;
            this.butAddVisual.Font = null;
            this.butAddVisual.Name = "butAddVisual";
            // 
            // btTexturePreview
            // 
            this.btTexturePreview.AccessibleDescription = null;
            this.btTexturePreview.AccessibleName = null;
            resources.ApplyResources(this.btTexturePreview, "btTexturePreview");
            this.btTexturePreview.BackgroundImage = null;
            this.btTexturePreview.Font = null;
            this.btTexturePreview.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Zoom;
            this.btTexturePreview.Name = "btTexturePreview";
            // 
            // cboMeasureType
            // 
            this.cboMeasureType.AccessibleDescription = null;
            this.cboMeasureType.AccessibleName = null;
            this.cboMeasureType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMeasureType.Items.AddRange(new object[] {
            resources.GetString("cboMeasureType.Items"),
            resources.GetString("cboMeasureType.Items1")});
            resources.ApplyResources(this.cboMeasureType, "cboMeasureType");
            this.cboMeasureType.BackgroundImage = null;
            this.cboMeasureType.Font = null;
            this.cboMeasureType.Name = "cboMeasureType";
            this.cboMeasureType.Sorted = true;
            // 
            // AssortmentCtrl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.btTexturePreview);
            this.Controls.Add(this.butAddVisual);
            this.Controls.Add(this.grBoxView);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.chBoxBend);
            this.Controls.Add(this.lblSec);
            this.Controls.Add(this.cboDMeasure);
            this.Controls.Add(this.edtDensity);
            this.Controls.Add(this.lblDensity);
            this.Controls.Add(this.lblLenM);
            this.Controls.Add(this.edtLen);
            this.Controls.Add(this.lblLen);
            this.Controls.Add(this.edtOverD);
            this.Controls.Add(this.lblOverD);
            this.Controls.Add(this.edtComment);
            this.Controls.Add(this.butCurEdit);
            this.Controls.Add(this.cboCurrency);
            this.Controls.Add(this.edtPrice);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.cboMeasureType);
            this.Controls.Add(this.lblMeasureType);
            this.Controls.Add(this.butProdEdit);
            this.Controls.Add(this.cboProducer);
            this.Controls.Add(this.lblProducer);
            this.Controls.Add(this.edtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.grBoxName);
            this.Controls.Add(this.butSec);
            this.Name = "AssortmentCtrl";
            this.grBoxName.ResumeLayout(false);
            this.grBoxName.PerformLayout();
            this.grBoxView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.GroupBox grBoxName;
        public System.Windows.Forms.TextBox edtTypeName;
        public System.Windows.Forms.TextBox edtDimentionType;
        public System.Windows.Forms.TextBox edtMaterialName;
        public System.Windows.Forms.Button butProfMat;
        public System.Windows.Forms.Label lblCode;
        public System.Windows.Forms.TextBox edtCode;
        public System.Windows.Forms.Label lblProducer;
        public System.Windows.Forms.ComboBox cboProducer;
        public System.Windows.Forms.Button butProdEdit;
        public System.Windows.Forms.Label lblMeasureType;
        public fo.ui.ComboBoxEx cboMeasureType;
        public System.Windows.Forms.Label lblPrice;
        public System.Windows.Forms.TextBox edtPrice;
        public System.Windows.Forms.ComboBox cboCurrency;
        public System.Windows.Forms.Button butCurEdit;
        public System.Windows.Forms.TextBox edtComment;
        public System.Windows.Forms.Label lblOverD;
        public System.Windows.Forms.TextBox edtOverD;
        public System.Windows.Forms.Label lblLen;
        public System.Windows.Forms.TextBox edtLen;
        public System.Windows.Forms.Label lblLenM;
        public System.Windows.Forms.Label lblDensity;
        public System.Windows.Forms.TextBox edtDensity;
        public fo.ui.ComboBoxEx cboDMeasure;
        public System.Windows.Forms.Button butSec;
        public System.Windows.Forms.Label lblSec;
        internal System.Windows.Forms.Button btFace;
        public System.Windows.Forms.Label lblFace;
        public System.Windows.Forms.CheckBox chBoxBend;
        public System.Windows.Forms.Label lblComment;
        public System.Windows.Forms.GroupBox grBoxView;
        public System.Windows.Forms.Button butAddVisual;
        internal System.Windows.Forms.CheckBox btTexturePreview;
    }
}

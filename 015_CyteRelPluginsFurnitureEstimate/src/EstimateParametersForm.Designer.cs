namespace CyteRel.Plugins.Furniture.Estimate
{
    partial class EstimateParametersForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EstimateParametersForm));
            this.btnVendor = new System.Windows.Forms.Button();
            this.chkFullPath = new System.Windows.Forms.CheckBox();
            this.chkCode = new System.Windows.Forms.CheckBox();
            this.chkExtra = new System.Windows.Forms.CheckBox();
            this.chkProfitability = new System.Windows.Forms.CheckBox();
            this.chkOriginalCurrency = new System.Windows.Forms.CheckBox();
            this.chkProduser = new System.Windows.Forms.CheckBox();
            this.chkComment = new System.Windows.Forms.CheckBox();
            this.chkJobUnits = new System.Windows.Forms.CheckBox();
            this.chkFactor = new System.Windows.Forms.CheckBox();
            this.chkPricePerUnit = new System.Windows.Forms.CheckBox();
            this.chkExcelUS = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cbFont = new System.Windows.Forms.ComboBox();
            this.butFontName = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grBoxFontName = new System.Windows.Forms.GroupBox();
            this.grBoxFontStyle = new System.Windows.Forms.GroupBox();
            this.edtFontItalic = new System.Windows.Forms.TextBox();
            this.picBoxFontItalic = new System.Windows.Forms.PictureBox();
            this.lblFW = new System.Windows.Forms.Label();
            this.lblFH = new System.Windows.Forms.Label();
            this.edtFontLW = new System.Windows.Forms.TextBox();
            this.edtFW = new System.Windows.Forms.TextBox();
            this.edtFH = new System.Windows.Forms.TextBox();
            this.picBoxFontLW = new System.Windows.Forms.PictureBox();
            this.picBoxFontHW = new System.Windows.Forms.PictureBox();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.grBoxFontName.SuspendLayout();
            this.grBoxFontStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFontItalic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFontLW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFontHW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // btnVendor
            // 
            resources.ApplyResources(this.btnVendor, "btnVendor");
            this.btnVendor.Name = "btnVendor";
            this.btnVendor.UseVisualStyleBackColor = true;
            this.btnVendor.Click += new System.EventHandler(this.VendorClick);
            // 
            // chkFullPath
            // 
            resources.ApplyResources(this.chkFullPath, "chkFullPath");
            this.chkFullPath.Name = "chkFullPath";
            this.chkFullPath.UseVisualStyleBackColor = true;
            // 
            // chkCode
            // 
            resources.ApplyResources(this.chkCode, "chkCode");
            this.chkCode.Name = "chkCode";
            this.chkCode.UseVisualStyleBackColor = true;
            // 
            // chkExtra
            // 
            resources.ApplyResources(this.chkExtra, "chkExtra");
            this.chkExtra.Name = "chkExtra";
            this.chkExtra.UseVisualStyleBackColor = true;
            // 
            // chkProfitability
            // 
            resources.ApplyResources(this.chkProfitability, "chkProfitability");
            this.chkProfitability.Name = "chkProfitability";
            this.chkProfitability.UseVisualStyleBackColor = true;
            // 
            // chkOriginalCurrency
            // 
            resources.ApplyResources(this.chkOriginalCurrency, "chkOriginalCurrency");
            this.chkOriginalCurrency.Name = "chkOriginalCurrency";
            this.chkOriginalCurrency.UseVisualStyleBackColor = true;
            // 
            // chkProduser
            // 
            resources.ApplyResources(this.chkProduser, "chkProduser");
            this.chkProduser.Name = "chkProduser";
            this.chkProduser.UseVisualStyleBackColor = true;
            // 
            // chkComment
            // 
            resources.ApplyResources(this.chkComment, "chkComment");
            this.chkComment.Name = "chkComment";
            this.chkComment.UseVisualStyleBackColor = true;
            // 
            // chkJobUnits
            // 
            resources.ApplyResources(this.chkJobUnits, "chkJobUnits");
            this.chkJobUnits.Name = "chkJobUnits";
            this.chkJobUnits.UseVisualStyleBackColor = true;
            // 
            // chkFactor
            // 
            resources.ApplyResources(this.chkFactor, "chkFactor");
            this.chkFactor.Name = "chkFactor";
            this.chkFactor.UseVisualStyleBackColor = true;
            // 
            // chkPricePerUnit
            // 
            resources.ApplyResources(this.chkPricePerUnit, "chkPricePerUnit");
            this.chkPricePerUnit.Name = "chkPricePerUnit";
            this.chkPricePerUnit.UseVisualStyleBackColor = true;
            // 
            // chkExcelUS
            // 
            resources.ApplyResources(this.chkExcelUS, "chkExcelUS");
            this.chkExcelUS.Name = "chkExcelUS";
            this.chkExcelUS.UseVisualStyleBackColor = true;
            // 
            // cbFont
            // 
            resources.ApplyResources(this.cbFont, "cbFont");
            this.cbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFont.Name = "cbFont";
            this.toolTip.SetToolTip(this.cbFont, resources.GetString("cbFont.ToolTip"));
            this.cbFont.SelectedIndexChanged += new System.EventHandler(this.OnFontSelect);
            // 
            // butFontName
            // 
            resources.ApplyResources(this.butFontName, "butFontName");
            this.butFontName.Image = global::CyteRel.Plugins.Furniture.Estimate.Properties.Resources.Open_32x32;
            this.butFontName.Name = "butFontName";
            this.toolTip.SetToolTip(this.butFontName, resources.GetString("butFontName.ToolTip"));
            this.butFontName.Click += new System.EventHandler(this.OnLoadFont);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Image = global::CyteRel.Plugins.Furniture.Estimate.Properties.Resources.Log_Out_32x32;
            this.btnCancel.Name = "btnCancel";
            this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Image = global::CyteRel.Plugins.Furniture.Estimate.Properties.Resources.Check_x32;
            this.btnOK.Name = "btnOK";
            this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnOK);
            // 
            // grBoxFontName
            // 
            resources.ApplyResources(this.grBoxFontName, "grBoxFontName");
            this.grBoxFontName.Controls.Add(this.cbFont);
            this.grBoxFontName.Controls.Add(this.butFontName);
            this.grBoxFontName.Name = "grBoxFontName";
            this.grBoxFontName.TabStop = false;
            // 
            // grBoxFontStyle
            // 
            resources.ApplyResources(this.grBoxFontStyle, "grBoxFontStyle");
            this.grBoxFontStyle.Controls.Add(this.edtFontItalic);
            this.grBoxFontStyle.Controls.Add(this.picBoxFontItalic);
            this.grBoxFontStyle.Controls.Add(this.lblFW);
            this.grBoxFontStyle.Controls.Add(this.lblFH);
            this.grBoxFontStyle.Controls.Add(this.edtFontLW);
            this.grBoxFontStyle.Controls.Add(this.edtFW);
            this.grBoxFontStyle.Controls.Add(this.edtFH);
            this.grBoxFontStyle.Controls.Add(this.picBoxFontLW);
            this.grBoxFontStyle.Controls.Add(this.picBoxFontHW);
            this.grBoxFontStyle.Name = "grBoxFontStyle";
            this.grBoxFontStyle.TabStop = false;
            // 
            // edtFontItalic
            // 
            this.edtFontItalic.AcceptsReturn = true;
            resources.ApplyResources(this.edtFontItalic, "edtFontItalic");
            this.edtFontItalic.Name = "edtFontItalic";
            this.edtFontItalic.Leave += new System.EventHandler(this.edtItalicLeave);
            this.edtFontItalic.Enter += new System.EventHandler(this.edtItalicLeave);
            // 
            // picBoxFontItalic
            // 
            this.picBoxFontItalic.BackColor = System.Drawing.SystemColors.Control;
            this.picBoxFontItalic.Image = global::CyteRel.Plugins.Furniture.Estimate.Properties.Resources.Font_Ital;
            resources.ApplyResources(this.picBoxFontItalic, "picBoxFontItalic");
            this.picBoxFontItalic.Name = "picBoxFontItalic";
            this.picBoxFontItalic.TabStop = false;
            // 
            // lblFW
            // 
            resources.ApplyResources(this.lblFW, "lblFW");
            this.lblFW.Name = "lblFW";
            // 
            // lblFH
            // 
            resources.ApplyResources(this.lblFH, "lblFH");
            this.lblFH.Name = "lblFH";
            // 
            // edtFontLW
            // 
            this.edtFontLW.AcceptsReturn = true;
            resources.ApplyResources(this.edtFontLW, "edtFontLW");
            this.edtFontLW.Name = "edtFontLW";
            this.edtFontLW.Leave += new System.EventHandler(this.edtFontLW_leave);
            this.edtFontLW.Enter += new System.EventHandler(this.edtFontLW_leave);
            // 
            // edtFW
            // 
            this.edtFW.AcceptsReturn = true;
            resources.ApplyResources(this.edtFW, "edtFW");
            this.edtFW.Name = "edtFW";
            this.edtFW.Leave += new System.EventHandler(this.edtNumber_leave);
            this.edtFW.Enter += new System.EventHandler(this.edt_enter);
            // 
            // edtFH
            // 
            this.edtFH.AcceptsReturn = true;
            resources.ApplyResources(this.edtFH, "edtFH");
            this.edtFH.Name = "edtFH";
            this.edtFH.Leave += new System.EventHandler(this.edtNumber_leave);
            this.edtFH.Enter += new System.EventHandler(this.edt_enter);
            // 
            // picBoxFontLW
            // 
            this.picBoxFontLW.BackColor = System.Drawing.SystemColors.Control;
            this.picBoxFontLW.Image = global::CyteRel.Plugins.Furniture.Estimate.Properties.Resources.Font_LW;
            resources.ApplyResources(this.picBoxFontLW, "picBoxFontLW");
            this.picBoxFontLW.Name = "picBoxFontLW";
            this.picBoxFontLW.TabStop = false;
            // 
            // picBoxFontHW
            // 
            this.picBoxFontHW.BackColor = System.Drawing.SystemColors.Control;
            this.picBoxFontHW.Image = global::CyteRel.Plugins.Furniture.Estimate.Properties.Resources.Font_HW;
            resources.ApplyResources(this.picBoxFontHW, "picBoxFontHW");
            this.picBoxFontHW.InitialImage = null;
            this.picBoxFontHW.Name = "picBoxFontHW";
            this.picBoxFontHW.TabStop = false;
            // 
            // breakLine1
            // 
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // EstimateParametersForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.grBoxFontStyle);
            this.Controls.Add(this.grBoxFontName);
            this.Controls.Add(this.chkExcelUS);
            this.Controls.Add(this.chkPricePerUnit);
            this.Controls.Add(this.chkFactor);
            this.Controls.Add(this.chkJobUnits);
            this.Controls.Add(this.chkComment);
            this.Controls.Add(this.chkProduser);
            this.Controls.Add(this.chkOriginalCurrency);
            this.Controls.Add(this.chkProfitability);
            this.Controls.Add(this.chkExtra);
            this.Controls.Add(this.chkCode);
            this.Controls.Add(this.chkFullPath);
            this.Controls.Add(this.btnVendor);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EstimateParametersForm";
            this.grBoxFontName.ResumeLayout(false);
            this.grBoxFontStyle.ResumeLayout(false);
            this.grBoxFontStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFontItalic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFontLW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFontHW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnVendor;
        private System.Windows.Forms.CheckBox chkFullPath;
        private System.Windows.Forms.CheckBox chkCode;
        private System.Windows.Forms.CheckBox chkExtra;
        private System.Windows.Forms.CheckBox chkProfitability;
        private System.Windows.Forms.CheckBox chkOriginalCurrency;
        private System.Windows.Forms.CheckBox chkProduser;
        private System.Windows.Forms.CheckBox chkComment;
        private System.Windows.Forms.CheckBox chkJobUnits;
        private System.Windows.Forms.CheckBox chkFactor;
        private System.Windows.Forms.CheckBox chkPricePerUnit;
        private System.Windows.Forms.CheckBox chkExcelUS;
        private System.Windows.Forms.ToolTip toolTip;
        internal System.Windows.Forms.GroupBox grBoxFontName;
        internal System.Windows.Forms.ComboBox cbFont;
        internal System.Windows.Forms.Button butFontName;
        internal System.Windows.Forms.GroupBox grBoxFontStyle;
        internal System.Windows.Forms.TextBox edtFontItalic;
        internal System.Windows.Forms.PictureBox picBoxFontItalic;
        internal System.Windows.Forms.Label lblFW;
        internal System.Windows.Forms.Label lblFH;
        internal System.Windows.Forms.TextBox edtFontLW;
        internal System.Windows.Forms.TextBox edtFW;
        internal System.Windows.Forms.TextBox edtFH;
        internal System.Windows.Forms.PictureBox picBoxFontLW;
        internal System.Windows.Forms.PictureBox picBoxFontHW;
        internal bCAD_Controls.BreakLine breakLine1;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}

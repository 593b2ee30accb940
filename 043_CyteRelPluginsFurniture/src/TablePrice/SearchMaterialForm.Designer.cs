using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
namespace CyteRel.Plugins.Furniture.TablePrice
{
    partial class SearchMaterialForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchMaterialForm));
            this.chkName = new System.Windows.Forms.CheckBox();
            this.chkCode = new System.Windows.Forms.CheckBox();
            this.chkProduser = new System.Windows.Forms.CheckBox();
            this.edtName = new System.Windows.Forms.TextBox();
            this.edtCode = new System.Windows.Forms.TextBox();
            this.cmbProduser = new System.Windows.Forms.ComboBox();
            this.chkCodeRegister = new System.Windows.Forms.CheckBox();
            this.chkNameRegister = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkInFolders = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // chkName
            // 
            resources.ApplyResources(this.chkName, "chkName");
            this.chkName.Name = "chkName";
            this.toolTip.SetToolTip(this.chkName, resources.GetString("chkName.ToolTip"));
            this.chkName.UseVisualStyleBackColor = true;
            this.chkName.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkCode
            // 
            resources.ApplyResources(this.chkCode, "chkCode");
            this.chkCode.Name = "chkCode";
            this.toolTip.SetToolTip(this.chkCode, resources.GetString("chkCode.ToolTip"));
            this.chkCode.UseVisualStyleBackColor = true;
            this.chkCode.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkProduser
            // 
            resources.ApplyResources(this.chkProduser, "chkProduser");
            this.chkProduser.Name = "chkProduser";
            this.toolTip.SetToolTip(this.chkProduser, resources.GetString("chkProduser.ToolTip"));
            this.chkProduser.UseVisualStyleBackColor = true;
            this.chkProduser.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // edtName
            // 
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.Name = "edtName";
            this.edtName.TextChanged += new System.EventHandler(this.OnOkEnabled);
            // 
            // edtCode
            // 
            resources.ApplyResources(this.edtCode, "edtCode");
            this.edtCode.Name = "edtCode";
            this.edtCode.TextChanged += new System.EventHandler(this.OnOkEnabled);
            // 
            // cmbProduser
            // 
            resources.ApplyResources(this.cmbProduser, "cmbProduser");
            this.cmbProduser.FormattingEnabled = true;
            this.cmbProduser.Name = "cmbProduser";
            // 
            // chkCodeRegister
            // 
            resources.ApplyResources(this.chkCodeRegister, "chkCodeRegister");
            this.chkCodeRegister.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.font;
            this.chkCodeRegister.Name = "chkCodeRegister";
            this.toolTip.SetToolTip(this.chkCodeRegister, resources.GetString("chkCodeRegister.ToolTip"));
            this.chkCodeRegister.UseVisualStyleBackColor = true;
            this.chkCodeRegister.CheckedChanged += new System.EventHandler(this.ChangeRegister);
            // 
            // chkNameRegister
            // 
            resources.ApplyResources(this.chkNameRegister, "chkNameRegister");
            this.chkNameRegister.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.font;
            this.chkNameRegister.Name = "chkNameRegister";
            this.toolTip.SetToolTip(this.chkNameRegister, resources.GetString("chkNameRegister.ToolTip"));
            this.chkNameRegister.UseVisualStyleBackColor = true;
            this.chkNameRegister.CheckedChanged += new System.EventHandler(this.ChangeRegister);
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
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Check_32x32;
            this.btnOK.Name = "btnOK";
            this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnOk);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Log_Out_32x32;
            this.btnCancel.Name = "btnCancel";
            this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkInFolders
            // 
            resources.ApplyResources(this.chkInFolders, "chkInFolders");
            this.chkInFolders.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Folder;
            this.chkInFolders.Name = "chkInFolders";
            this.toolTip.SetToolTip(this.chkInFolders, resources.GetString("chkInFolders.ToolTip"));
            this.chkInFolders.UseVisualStyleBackColor = true;
            this.chkInFolders.CheckedChanged += new System.EventHandler(this.InFoldersChanged);
            // 
            // SearchMaterialForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.chkInFolders);
            this.Controls.Add(this.breakLine1);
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
            this.Activated += new System.EventHandler(this.OnActivated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        public CheckBox chkName;
        public CheckBox chkCode;
        public CheckBox chkProduser;
        public TextBox edtName;
        public TextBox edtCode;
        public ComboBox cmbProduser;
        public CheckBox chkNameRegister;
        public CheckBox chkCodeRegister;
        private ToolTip toolTip;
        private ErrorProvider errorProvider;
        private bCAD_Controls.BreakLine breakLine1;
        /// <summary>
        /// 按文件夹分类
        /// </summary>
        public CheckBox chkInFolders;
    }
}

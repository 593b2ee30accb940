namespace CyteRel.Plugins.Furniture.FurBnd {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class Screw_Form : CyteRel.Plugins.Furniture.FurBnd.EditBaseForm {
    #region controls
    internal System.Windows.Forms.PictureBox picBoxImage;
    [System.Reflection.Obfuscation(Exclude = true)]
    private System.ComponentModel.IContainer components;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label label9;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butOK;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label label12;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ToolTip toolTip;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label label10;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TextBox edtD1;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TextBox edtL2;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label label11;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label label8;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label label7;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label label6;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TextBox edtL1;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label label5;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TextBox edtL;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label label4;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TextBox edtD;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label label3;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butSet;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butRename;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butDelete;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ListBox listBoxData;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TabPage tabPageOp;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TabPage tabPageParam;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TabControl tabCtrl;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal StdBndCtrl stdBndCtrl;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butSort;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal BndSimpleOpCtrl opCtrl;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TextBox edtNorm;
    #endregion

    #region overriden
    protected override void Dispose( bool disposing ) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
    #endregion

    #region InitializeComponent
    private void InitializeComponent()
    {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Screw_Form));
			this.label9 = new System.Windows.Forms.Label();
			this.butOK = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.label10 = new System.Windows.Forms.Label();
			this.edtD1 = new System.Windows.Forms.TextBox();
			this.edtL2 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.edtL1 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.edtL = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.edtD = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.listBoxData = new System.Windows.Forms.ListBox();
			this.tabPageOp = new System.Windows.Forms.TabPage();
			this.opCtrl = new CyteRel.Plugins.Furniture.FurBnd.BndSimpleOpCtrl();
			this.tabPageParam = new System.Windows.Forms.TabPage();
			this.stdBndCtrl = new CyteRel.Plugins.Furniture.FurBnd.StdBndCtrl();
			this.butSort = new System.Windows.Forms.Button();
			this.butSet = new System.Windows.Forms.Button();
			this.butRename = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.picBoxImage = new System.Windows.Forms.PictureBox();
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.edtNorm = new System.Windows.Forms.TextBox();
			this.tabPageOp.SuspendLayout();
			this.tabPageParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).BeginInit();
			this.tabCtrl.SuspendLayout();
			this.SuspendLayout();
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.Name = "butOK";
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// edtD1
			// 
			this.edtD1.AcceptsReturn = true;
			resources.ApplyResources(this.edtD1, "edtD1");
			this.edtD1.Name = "edtD1";
			this.edtD1.Leave += new System.EventHandler(this.edt_leave);
			this.edtD1.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtL2
			// 
			this.edtL2.AcceptsReturn = true;
			resources.ApplyResources(this.edtL2, "edtL2");
			this.edtL2.Name = "edtL2";
			this.edtL2.Leave += new System.EventHandler(this.edt_leave);
			this.edtL2.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// edtL1
			// 
			this.edtL1.AcceptsReturn = true;
			resources.ApplyResources(this.edtL1, "edtL1");
			this.edtL1.Name = "edtL1";
			this.edtL1.Leave += new System.EventHandler(this.edt_leave);
			this.edtL1.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// edtL
			// 
			this.edtL.AcceptsReturn = true;
			resources.ApplyResources(this.edtL, "edtL");
			this.edtL.Name = "edtL";
			this.edtL.Leave += new System.EventHandler(this.edt_leave);
			this.edtL.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// edtD
			// 
			this.edtD.AcceptsReturn = true;
			resources.ApplyResources(this.edtD, "edtD");
			this.edtD.Name = "edtD";
			this.edtD.Leave += new System.EventHandler(this.edt_leave);
			this.edtD.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// listBoxData
			// 
			resources.ApplyResources(this.listBoxData, "listBoxData");
			this.listBoxData.Name = "listBoxData";
			this.listBoxData.SelectedIndexChanged += new System.EventHandler(this.listBoxData_selectedIndexChanged);
			// 
			// tabPageOp
			// 
			this.tabPageOp.Controls.Add(this.opCtrl);
			resources.ApplyResources(this.tabPageOp, "tabPageOp");
			this.tabPageOp.Name = "tabPageOp";
			// 
			// opCtrl
			// 
			resources.ApplyResources(this.opCtrl, "opCtrl");
			this.opCtrl.Name = "opCtrl";
			this.opCtrl.SelectedBndIndex = -1;
			// 
			// tabPageParam
			// 
			this.tabPageParam.Controls.Add(this.stdBndCtrl);
			this.tabPageParam.Controls.Add(this.butSort);
			this.tabPageParam.Controls.Add(this.label10);
			this.tabPageParam.Controls.Add(this.edtD1);
			this.tabPageParam.Controls.Add(this.label9);
			this.tabPageParam.Controls.Add(this.label12);
			this.tabPageParam.Controls.Add(this.edtL2);
			this.tabPageParam.Controls.Add(this.label11);
			this.tabPageParam.Controls.Add(this.label8);
			this.tabPageParam.Controls.Add(this.label7);
			this.tabPageParam.Controls.Add(this.label6);
			this.tabPageParam.Controls.Add(this.edtL1);
			this.tabPageParam.Controls.Add(this.label5);
			this.tabPageParam.Controls.Add(this.edtL);
			this.tabPageParam.Controls.Add(this.label4);
			this.tabPageParam.Controls.Add(this.edtD);
			this.tabPageParam.Controls.Add(this.label3);
			this.tabPageParam.Controls.Add(this.butSet);
			this.tabPageParam.Controls.Add(this.butRename);
			this.tabPageParam.Controls.Add(this.butDelete);
			this.tabPageParam.Controls.Add(this.listBoxData);
			this.tabPageParam.Controls.Add(this.picBoxImage);
			resources.ApplyResources(this.tabPageParam, "tabPageParam");
			this.tabPageParam.Name = "tabPageParam";
			// 
			// stdBndCtrl
			// 
			resources.ApplyResources(this.stdBndCtrl, "stdBndCtrl");
			this.stdBndCtrl.Name = "stdBndCtrl";
			// 
			// butSort
			// 
			resources.ApplyResources(this.butSort, "butSort");
			this.butSort.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.sortAZ;
			this.butSort.Name = "butSort";
			this.butSort.Click += new System.EventHandler(this.butSort_click);
			// 
			// butSet
			// 
			resources.ApplyResources(this.butSet, "butSet");
			this.butSet.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.set;
			this.butSet.Name = "butSet";
			this.butSet.Click += new System.EventHandler(this.butSet_click);
			// 
			// butRename
			// 
			resources.ApplyResources(this.butRename, "butRename");
			this.butRename.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.rename;
			this.butRename.Name = "butRename";
			this.butRename.Click += new System.EventHandler(this.butRename_click);
			// 
			// butDelete
			// 
			resources.ApplyResources(this.butDelete, "butDelete");
			this.butDelete.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Delete;
			this.butDelete.Name = "butDelete";
			this.butDelete.Click += new System.EventHandler(this.butDelete_click);
			// 
			// picBoxImage
			// 
			resources.ApplyResources(this.picBoxImage, "picBoxImage");
			this.picBoxImage.Image = CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.CS_Screw;
			this.picBoxImage.Name = "picBoxImage";
			this.picBoxImage.TabStop = false;
			// 
			// tabCtrl
			// 
			resources.ApplyResources(this.tabCtrl, "tabCtrl");
			this.tabCtrl.Controls.Add(this.tabPageParam);
			this.tabCtrl.Controls.Add(this.tabPageOp);
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
			// 
			// edtNorm
			// 
			this.edtNorm.AcceptsReturn = true;
			this.edtNorm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.edtNorm, "edtNorm");
			this.edtNorm.Name = "edtNorm";
			// 
			// Screw_Form
			// 
			this.AcceptButton = this.butOK;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.edtNorm);
			this.Controls.Add(this.tabCtrl);
			this.Controls.Add(this.butOK);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Screw_Form";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Screw_Form_keyDown);
			this.tabPageOp.ResumeLayout(false);
			this.tabPageParam.ResumeLayout(false);
			this.tabPageParam.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).EndInit();
			this.tabCtrl.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

    }
    #endregion
  }
}

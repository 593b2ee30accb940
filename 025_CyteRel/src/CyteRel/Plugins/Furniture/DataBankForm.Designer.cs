namespace CyteRel.Plugins.Furniture
{
	partial class DataBankForm
	{
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Label lblUserFolder;
		internal System.Windows.Forms.TextBox txtUserParam;
		private System.Windows.Forms.Button btnOpenExplorerUsr;
		internal System.Windows.Forms.Label lblDataBank;
		internal bCAD_Controls.BreakLine breakLine2;
		private System.Windows.Forms.Button btnOpenExplorerLib;
		internal System.Windows.Forms.Label lblDataPathCur;
		internal System.Windows.Forms.TextBox lblCurParam;
		internal fo.ui.ComboBoxEx bankPath;
		internal System.Windows.Forms.Label lblDataPath;
		internal System.Windows.Forms.Label lblRulles;
		private System.Windows.Forms.Button btnBrowseComp;
		internal bCAD_Controls.BreakLine breakLine1;
		internal System.Windows.Forms.Button butCancel;
		internal System.Windows.Forms.Button butOK;
		private System.Windows.Forms.ToolTip toolTip;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataBankForm));
			this.lblUserFolder = new System.Windows.Forms.Label();
			this.txtUserParam = new System.Windows.Forms.TextBox();
			this.btnOpenExplorerUsr = new System.Windows.Forms.Button();
			this.lblDataBank = new System.Windows.Forms.Label();
			this.btnOpenExplorerLib = new System.Windows.Forms.Button();
			this.lblDataPathCur = new System.Windows.Forms.Label();
			this.lblCurParam = new System.Windows.Forms.TextBox();
			this.lblDataPath = new System.Windows.Forms.Label();
			this.lblRulles = new System.Windows.Forms.Label();
			this.btnBrowseComp = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.bankPath = new fo.ui.ComboBoxEx();
			this.breakLine2 = new bCAD_Controls.BreakLine();
			this.SuspendLayout();
			// 
			// lblUserFolder
			// 
			this.lblUserFolder.AccessibleDescription = null;
			this.lblUserFolder.AccessibleName = null;
			resources.ApplyResources(this.lblUserFolder, "lblUserFolder");
			this.lblUserFolder.Font = null;
			this.lblUserFolder.Name = "lblUserFolder";
			this.toolTip.SetToolTip(this.lblUserFolder, resources.GetString("lblUserFolder.ToolTip"));
			// 
			// txtUserParam
			// 
			this.txtUserParam.AccessibleDescription = null;
			this.txtUserParam.AccessibleName = null;
			resources.ApplyResources(this.txtUserParam, "txtUserParam");
			this.txtUserParam.BackgroundImage = null;
			this.txtUserParam.Font = null;
			this.txtUserParam.Name = "txtUserParam";
			this.txtUserParam.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtUserParam, resources.GetString("txtUserParam.ToolTip"));
			// 
			// btnOpenExplorerUsr
			// 
			this.btnOpenExplorerUsr.AccessibleDescription = null;
			this.btnOpenExplorerUsr.AccessibleName = null;
			resources.ApplyResources(this.btnOpenExplorerUsr, "btnOpenExplorerUsr");
			this.btnOpenExplorerUsr.BackgroundImage = null;
			this.btnOpenExplorerUsr.Font = null;
			this.btnOpenExplorerUsr.Name = "btnOpenExplorerUsr";
			this.toolTip.SetToolTip(this.btnOpenExplorerUsr, resources.GetString("btnOpenExplorerUsr.ToolTip"));
			this.btnOpenExplorerUsr.UseVisualStyleBackColor = true;
			this.btnOpenExplorerUsr.Click += new System.EventHandler(this.btnOpenExplorerUsr_Click);
			// 
			// lblDataBank
			// 
			this.lblDataBank.AccessibleDescription = null;
			this.lblDataBank.AccessibleName = null;
			resources.ApplyResources(this.lblDataBank, "lblDataBank");
			this.lblDataBank.Name = "lblDataBank";
			this.toolTip.SetToolTip(this.lblDataBank, resources.GetString("lblDataBank.ToolTip"));
			// 
			// btnOpenExplorerLib
			// 
			this.btnOpenExplorerLib.AccessibleDescription = null;
			this.btnOpenExplorerLib.AccessibleName = null;
			resources.ApplyResources(this.btnOpenExplorerLib, "btnOpenExplorerLib");
			this.btnOpenExplorerLib.BackgroundImage = null;
			this.btnOpenExplorerLib.Font = null;
			this.btnOpenExplorerLib.Name = "btnOpenExplorerLib";
			this.toolTip.SetToolTip(this.btnOpenExplorerLib, resources.GetString("btnOpenExplorerLib.ToolTip"));
			this.btnOpenExplorerLib.UseVisualStyleBackColor = true;
			this.btnOpenExplorerLib.Click += new System.EventHandler(this.btnOpenExplorerBnk_Click);
			// 
			// lblDataPathCur
			// 
			this.lblDataPathCur.AccessibleDescription = null;
			this.lblDataPathCur.AccessibleName = null;
			resources.ApplyResources(this.lblDataPathCur, "lblDataPathCur");
			this.lblDataPathCur.Font = null;
			this.lblDataPathCur.Name = "lblDataPathCur";
			this.toolTip.SetToolTip(this.lblDataPathCur, resources.GetString("lblDataPathCur.ToolTip"));
			// 
			// lblCurParam
			// 
			this.lblCurParam.AccessibleDescription = null;
			this.lblCurParam.AccessibleName = null;
			resources.ApplyResources(this.lblCurParam, "lblCurParam");
			this.lblCurParam.BackgroundImage = null;
			this.lblCurParam.Font = null;
			this.lblCurParam.Name = "lblCurParam";
			this.lblCurParam.ReadOnly = true;
			this.toolTip.SetToolTip(this.lblCurParam, resources.GetString("lblCurParam.ToolTip"));
			// 
			// lblDataPath
			// 
			this.lblDataPath.AccessibleDescription = null;
			this.lblDataPath.AccessibleName = null;
			resources.ApplyResources(this.lblDataPath, "lblDataPath");
			this.lblDataPath.Font = null;
			this.lblDataPath.Name = "lblDataPath";
			this.toolTip.SetToolTip(this.lblDataPath, resources.GetString("lblDataPath.ToolTip"));
			// 
			// lblRulles
			// 
			this.lblRulles.AccessibleDescription = null;
			this.lblRulles.AccessibleName = null;
			resources.ApplyResources(this.lblRulles, "lblRulles");
			this.lblRulles.Font = null;
			this.lblRulles.Name = "lblRulles";
			this.toolTip.SetToolTip(this.lblRulles, resources.GetString("lblRulles.ToolTip"));
			// 
			// btnBrowseComp
			// 
			this.btnBrowseComp.AccessibleDescription = null;
			this.btnBrowseComp.AccessibleName = null;
			resources.ApplyResources(this.btnBrowseComp, "btnBrowseComp");
			this.btnBrowseComp.BackgroundImage = null;
			this.btnBrowseComp.Font = null;
			this.btnBrowseComp.Name = "btnBrowseComp";
			this.toolTip.SetToolTip(this.btnBrowseComp, resources.GetString("btnBrowseComp.ToolTip"));
			this.btnBrowseComp.UseVisualStyleBackColor = true;
			this.btnBrowseComp.Click += new System.EventHandler(this.OnBrowseComp);
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Font = null;
			this.butCancel.Image = CyteRel.Plugins.Furniture.Properties.Resources.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.butOK.Font = null;
			this.butOK.Image = CyteRel.Plugins.Furniture.Properties.Resources.Check_32x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// 
			// breakLine1
			// 
			this.breakLine1.AccessibleDescription = null;
			this.breakLine1.AccessibleName = null;
			resources.ApplyResources(this.breakLine1, "breakLine1");
			this.breakLine1.BackgroundImage = null;
			this.breakLine1.Font = null;
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.TabStop = false;
			this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
			// 
			// bankPath
			// 
			this.bankPath.AccessibleDescription = null;
			this.bankPath.AccessibleName = null;
			resources.ApplyResources(this.bankPath, "bankPath");
			this.bankPath.BackgroundImage = null;
			this.bankPath.Font = null;
			this.bankPath.Items.AddRange(new object[] {
				resources.GetString("bankPath.Items"),
				resources.GetString("bankPath.Items1")});
			this.bankPath.Name = "bankPath";
			this.bankPath.Sorted = true;
			this.toolTip.SetToolTip(this.bankPath, resources.GetString("bankPath.ToolTip"));
			// 
			// breakLine2
			// 
			this.breakLine2.AccessibleDescription = null;
			this.breakLine2.AccessibleName = null;
			resources.ApplyResources(this.breakLine2, "breakLine2");
			this.breakLine2.BackgroundImage = null;
			this.breakLine2.Font = null;
			this.breakLine2.Name = "breakLine2";
			this.breakLine2.TabStop = false;
			this.toolTip.SetToolTip(this.breakLine2, resources.GetString("breakLine2.ToolTip"));
			// 
			// DataBankForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.btnBrowseComp);
			this.Controls.Add(this.lblRulles);
			this.Controls.Add(this.bankPath);
			this.Controls.Add(this.lblDataPath);
			this.Controls.Add(this.btnOpenExplorerLib);
			this.Controls.Add(this.lblDataPathCur);
			this.Controls.Add(this.lblCurParam);
			this.Controls.Add(this.lblDataBank);
			this.Controls.Add(this.breakLine2);
			this.Controls.Add(this.lblUserFolder);
			this.Controls.Add(this.txtUserParam);
			this.Controls.Add(this.btnOpenExplorerUsr);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataBankForm";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}

using System;
using System.Reflection;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.FurBinding.Properties;

namespace CyteRel.Plugins.Furniture.FurBnd
{
	partial class Hole_Form
	{

		
			// Required fields
			private System.ComponentModel.IContainer components;

			// Controls
			[Obfuscation(Exclude = true)]internal Button butOK;
			[Obfuscation(Exclude = true)]internal Label label4;
			[Obfuscation(Exclude = true)]internal Label lblExtra;
			[Obfuscation(Exclude = true)]internal Label lblComment;
			[Obfuscation(Exclude = true)]internal Label label11;
			[Obfuscation(Exclude = true)]internal Label label12;
			[Obfuscation(Exclude = true)]internal Label label7;
			[Obfuscation(Exclude = true)]internal Label label9;
			[Obfuscation(Exclude = true)]internal Label label1;
			[Obfuscation(Exclude = true)]internal Label label3;
			[Obfuscation(Exclude = true)]internal Label label10;
			[Obfuscation(Exclude = true)]ToolTip toolTip1;
			[Obfuscation(Exclude = true)]ErrorProvider errorProvider;
			[Obfuscation(Exclude = true)]internal PictureBox picBoxImage;
			[Obfuscation(Exclude = true)]SplitContainer splitContainer1;
			[Obfuscation(Exclude = true)]internal ListBox listBoxData;
			[Obfuscation(Exclude = true)]internal Button butSort;
			[Obfuscation(Exclude = true)]internal Button butSet;
			[Obfuscation(Exclude = true)]internal Button butRename;
			[Obfuscation(Exclude = true)]internal Button butDelete;
			
			[Obfuscation(Exclude = true)]internal TextBox edtName;
			[Obfuscation(Exclude = true)]internal TextBox edtComment;
			[Obfuscation(Exclude = true)]internal TextBox edtExtra;
			[Obfuscation(Exclude = true)]internal TextBox edtL;
			[Obfuscation(Exclude = true)]internal TextBox edtL2;
			[Obfuscation(Exclude = true)]internal TextBox edtD1;
			
			
			[Obfuscation(Exclude = true)]internal TabPage tabPageOp;
			[Obfuscation(Exclude = true)]internal TabPage tabPageParam;
			[Obfuscation(Exclude = true)]internal TabControl tabCtrl;
			[Obfuscation(Exclude = true)]internal BndSimpleOpCtrl opCtrl;
			
			[Obfuscation(Exclude = true)]internal TextBox edtNorm;


#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Hole_Form));
			this.tabPageOp = new System.Windows.Forms.TabPage();
			this.opCtrl = new CyteRel.Plugins.Furniture.FurBnd.BndSimpleOpCtrl();
			this.butOK = new System.Windows.Forms.Button();
			this.tabPageParam = new System.Windows.Forms.TabPage();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.listBoxData = new System.Windows.Forms.ListBox();
			this.butSort = new System.Windows.Forms.Button();
			this.butSet = new System.Windows.Forms.Button();
			this.butRename = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.edtD1 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.edtL2 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.edtL = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.picBoxImage = new System.Windows.Forms.PictureBox();
			this.edtName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblExtra = new System.Windows.Forms.Label();
			this.edtExtra = new System.Windows.Forms.TextBox();
			this.edtComment = new System.Windows.Forms.TextBox();
			this.lblComment = new System.Windows.Forms.Label();
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.edtNorm = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.tabPageOp.SuspendLayout();
			this.tabPageParam.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).BeginInit();
			this.tabCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// tabPageOp
			// 
			this.tabPageOp.AccessibleDescription = null;
			this.tabPageOp.AccessibleName = null;
			resources.ApplyResources(this.tabPageOp, "tabPageOp");
			this.tabPageOp.BackgroundImage = null;
			this.tabPageOp.Controls.Add(this.opCtrl);
			this.tabPageOp.Font = null;
			// Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl
			// refuses (it takes only tab pages): there the tab pages get no error icon.
			if (System.Type.GetType("Mono.Runtime") == null)
			{
				this.errorProvider.SetError(this.tabPageOp, resources.GetString("tabPageOp.Error"));
				this.errorProvider.SetIconAlignment(this.tabPageOp, ((ErrorIconAlignment)(resources.GetObject("tabPageOp.IconAlignment"))));
				this.errorProvider.SetIconPadding(this.tabPageOp, ((int)(resources.GetObject("tabPageOp.IconPadding"))));
			}
			this.tabPageOp.Name = "tabPageOp";
			this.toolTip1.SetToolTip(this.tabPageOp, resources.GetString("tabPageOp.ToolTip"));
			// 
			// opCtrl
			// 
			this.opCtrl.AccessibleDescription = null;
			this.opCtrl.AccessibleName = null;
			resources.ApplyResources(this.opCtrl, "opCtrl");
			this.opCtrl.BackgroundImage = null;
			this.errorProvider.SetError(this.opCtrl, resources.GetString("opCtrl.Error"));
			this.errorProvider.SetIconAlignment(this.opCtrl, ((ErrorIconAlignment)(resources.GetObject("opCtrl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.opCtrl, ((int)(resources.GetObject("opCtrl.IconPadding"))));
			this.opCtrl.Name = "opCtrl";
			this.opCtrl.SelectedBndIndex = -1;
			this.toolTip1.SetToolTip(this.opCtrl, resources.GetString("opCtrl.ToolTip"));
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
			this.butOK.Font = null;
			this.errorProvider.SetIconAlignment(this.butOK, ((ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
			this.butOK.Name = "butOK";
			this.toolTip1.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// 
			// tabPageParam
			// 
			this.tabPageParam.AccessibleDescription = null;
			this.tabPageParam.AccessibleName = null;
			resources.ApplyResources(this.tabPageParam, "tabPageParam");
			this.tabPageParam.BackgroundImage = null;
			this.tabPageParam.Controls.Add(this.splitContainer1);
			this.tabPageParam.Font = null;
			// Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl
			// refuses (it takes only tab pages): there the tab pages get no error icon.
			if (System.Type.GetType("Mono.Runtime") == null)
			{
				this.errorProvider.SetError(this.tabPageParam, resources.GetString("tabPageParam.Error"));
				this.errorProvider.SetIconAlignment(this.tabPageParam, ((ErrorIconAlignment)(resources.GetObject("tabPageParam.IconAlignment"))));
				this.errorProvider.SetIconPadding(this.tabPageParam, ((int)(resources.GetObject("tabPageParam.IconPadding"))));
			}
			this.tabPageParam.Name = "tabPageParam";
			this.toolTip1.SetToolTip(this.tabPageParam, resources.GetString("tabPageParam.ToolTip"));
			// 
			// splitContainer1
			// 
			this.splitContainer1.AccessibleDescription = null;
			this.splitContainer1.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.BackgroundImage = null;
			this.errorProvider.SetError(this.splitContainer1, resources.GetString("splitContainer1.Error"));
			this.splitContainer1.Font = null;
			this.errorProvider.SetIconAlignment(this.splitContainer1, ((ErrorIconAlignment)(resources.GetObject("splitContainer1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.splitContainer1, ((int)(resources.GetObject("splitContainer1.IconPadding"))));
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.AccessibleDescription = null;
			this.splitContainer1.Panel1.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
			this.splitContainer1.Panel1.BackgroundImage = null;
			this.splitContainer1.Panel1.Controls.Add(this.listBoxData);
			this.splitContainer1.Panel1.Controls.Add(this.butSort);
			this.splitContainer1.Panel1.Controls.Add(this.butSet);
			this.splitContainer1.Panel1.Controls.Add(this.butRename);
			this.splitContainer1.Panel1.Controls.Add(this.butDelete);
			this.errorProvider.SetError(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.Error"));
			this.splitContainer1.Panel1.Font = null;
			this.errorProvider.SetIconAlignment(this.splitContainer1.Panel1, ((ErrorIconAlignment)(resources.GetObject("splitContainer1.Panel1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.splitContainer1.Panel1, ((int)(resources.GetObject("splitContainer1.Panel1.IconPadding"))));
			this.toolTip1.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AccessibleDescription = null;
			this.splitContainer1.Panel2.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
			this.splitContainer1.Panel2.BackgroundImage = null;
			this.splitContainer1.Panel2.Controls.Add(this.label10);
			this.splitContainer1.Panel2.Controls.Add(this.edtD1);
			this.splitContainer1.Panel2.Controls.Add(this.label9);
			this.splitContainer1.Panel2.Controls.Add(this.label12);
			this.splitContainer1.Panel2.Controls.Add(this.edtL2);
			this.splitContainer1.Panel2.Controls.Add(this.label11);
			this.splitContainer1.Panel2.Controls.Add(this.label7);
			this.splitContainer1.Panel2.Controls.Add(this.edtL);
			this.splitContainer1.Panel2.Controls.Add(this.label4);
			this.splitContainer1.Panel2.Controls.Add(this.picBoxImage);
			this.splitContainer1.Panel2.Controls.Add(this.edtName);
			this.splitContainer1.Panel2.Controls.Add(this.label1);
			this.splitContainer1.Panel2.Controls.Add(this.label3);
			this.splitContainer1.Panel2.Controls.Add(this.lblExtra);
			this.splitContainer1.Panel2.Controls.Add(this.edtExtra);
			this.splitContainer1.Panel2.Controls.Add(this.edtComment);
			this.splitContainer1.Panel2.Controls.Add(this.lblComment);
			this.errorProvider.SetError(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.Error"));
			this.splitContainer1.Panel2.Font = null;
			this.errorProvider.SetIconAlignment(this.splitContainer1.Panel2, ((ErrorIconAlignment)(resources.GetObject("splitContainer1.Panel2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.splitContainer1.Panel2, ((int)(resources.GetObject("splitContainer1.Panel2.IconPadding"))));
			this.toolTip1.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
			this.toolTip1.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
			// 
			// listBoxData
			// 
			this.listBoxData.AccessibleDescription = null;
			this.listBoxData.AccessibleName = null;
			resources.ApplyResources(this.listBoxData, "listBoxData");
			this.listBoxData.BackgroundImage = null;
			this.errorProvider.SetError(this.listBoxData, resources.GetString("listBoxData.Error"));
			this.listBoxData.Font = null;
			this.errorProvider.SetIconAlignment(this.listBoxData, ((ErrorIconAlignment)(resources.GetObject("listBoxData.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.listBoxData, ((int)(resources.GetObject("listBoxData.IconPadding"))));
			this.listBoxData.Name = "listBoxData";
			this.toolTip1.SetToolTip(this.listBoxData, resources.GetString("listBoxData.ToolTip"));
			this.listBoxData.SelectedIndexChanged += new System.EventHandler(this.listBoxData_selectedIndexChanged);
			// 
			// butSort
			// 
			this.butSort.AccessibleDescription = null;
			this.butSort.AccessibleName = null;
			resources.ApplyResources(this.butSort, "butSort");
			this.butSort.BackgroundImage = null;
			this.errorProvider.SetError(this.butSort, resources.GetString("butSort.Error"));
			this.butSort.Font = null;
			this.errorProvider.SetIconAlignment(this.butSort, ((ErrorIconAlignment)(resources.GetObject("butSort.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butSort, ((int)(resources.GetObject("butSort.IconPadding"))));
			this.butSort.Image = Resources.sortAZ;
			this.butSort.Name = "butSort";
			this.toolTip1.SetToolTip(this.butSort, resources.GetString("butSort.ToolTip"));
			this.butSort.Click += new System.EventHandler(this.butSort_click);
			// 
			// butSet
			// 
			this.butSet.AccessibleDescription = null;
			this.butSet.AccessibleName = null;
			resources.ApplyResources(this.butSet, "butSet");
			this.butSet.BackgroundImage = null;
			this.errorProvider.SetError(this.butSet, resources.GetString("butSet.Error"));
			this.butSet.Font = null;
			this.errorProvider.SetIconAlignment(this.butSet, ((ErrorIconAlignment)(resources.GetObject("butSet.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butSet, ((int)(resources.GetObject("butSet.IconPadding"))));
			this.butSet.Image = Resources.set;
			this.butSet.Name = "butSet";
			this.toolTip1.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
			this.butSet.Click += new System.EventHandler(this.butSet_click);
			// 
			// butRename
			// 
			this.butRename.AccessibleDescription = null;
			this.butRename.AccessibleName = null;
			resources.ApplyResources(this.butRename, "butRename");
			this.butRename.BackgroundImage = null;
			this.errorProvider.SetError(this.butRename, resources.GetString("butRename.Error"));
			this.butRename.Font = null;
			this.errorProvider.SetIconAlignment(this.butRename, ((ErrorIconAlignment)(resources.GetObject("butRename.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butRename, ((int)(resources.GetObject("butRename.IconPadding"))));
			this.butRename.Image = Resources.rename;
			this.butRename.Name = "butRename";
			this.toolTip1.SetToolTip(this.butRename, resources.GetString("butRename.ToolTip"));
			this.butRename.Click += new System.EventHandler(this.butRename_click);
			// 
			// butDelete
			// 
			this.butDelete.AccessibleDescription = null;
			this.butDelete.AccessibleName = null;
			resources.ApplyResources(this.butDelete, "butDelete");
			this.butDelete.BackgroundImage = null;
			this.errorProvider.SetError(this.butDelete, resources.GetString("butDelete.Error"));
			this.butDelete.Font = null;
			this.errorProvider.SetIconAlignment(this.butDelete, ((ErrorIconAlignment)(resources.GetObject("butDelete.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butDelete, ((int)(resources.GetObject("butDelete.IconPadding"))));
			this.butDelete.Image = Resources.Delete;
			this.butDelete.Name = "butDelete";
			this.toolTip1.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
			this.butDelete.Click += new System.EventHandler(this.butDelete_click);
			// 
			// label10
			// 
			this.label10.AccessibleDescription = null;
			this.label10.AccessibleName = null;
			resources.ApplyResources(this.label10, "label10");
			this.errorProvider.SetError(this.label10, resources.GetString("label10.Error"));
			this.label10.Font = null;
			this.errorProvider.SetIconAlignment(this.label10, ((ErrorIconAlignment)(resources.GetObject("label10.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label10, ((int)(resources.GetObject("label10.IconPadding"))));
			this.label10.Name = "label10";
			this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
			// 
			// edtD1
			// 
			this.edtD1.AcceptsReturn = true;
			this.edtD1.AccessibleDescription = null;
			this.edtD1.AccessibleName = null;
			resources.ApplyResources(this.edtD1, "edtD1");
			this.edtD1.BackgroundImage = null;
			this.errorProvider.SetError(this.edtD1, resources.GetString("edtD1.Error"));
			this.edtD1.Font = null;
			this.errorProvider.SetIconAlignment(this.edtD1, ((ErrorIconAlignment)(resources.GetObject("edtD1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtD1, ((int)(resources.GetObject("edtD1.IconPadding"))));
			this.edtD1.Name = "edtD1";
			this.toolTip1.SetToolTip(this.edtD1, resources.GetString("edtD1.ToolTip"));
			this.edtD1.Leave += new System.EventHandler(this.edt_leave);
			this.edtD1.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label9
			// 
			this.label9.AccessibleDescription = null;
			this.label9.AccessibleName = null;
			resources.ApplyResources(this.label9, "label9");
			this.errorProvider.SetError(this.label9, resources.GetString("label9.Error"));
			this.label9.Font = null;
			this.errorProvider.SetIconAlignment(this.label9, ((ErrorIconAlignment)(resources.GetObject("label9.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label9, ((int)(resources.GetObject("label9.IconPadding"))));
			this.label9.Name = "label9";
			this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
			// 
			// label12
			// 
			this.label12.AccessibleDescription = null;
			this.label12.AccessibleName = null;
			resources.ApplyResources(this.label12, "label12");
			this.errorProvider.SetError(this.label12, resources.GetString("label12.Error"));
			this.label12.Font = null;
			this.errorProvider.SetIconAlignment(this.label12, ((ErrorIconAlignment)(resources.GetObject("label12.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label12, ((int)(resources.GetObject("label12.IconPadding"))));
			this.label12.Name = "label12";
			this.toolTip1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
			// 
			// edtL2
			// 
			this.edtL2.AcceptsReturn = true;
			this.edtL2.AccessibleDescription = null;
			this.edtL2.AccessibleName = null;
			resources.ApplyResources(this.edtL2, "edtL2");
			this.edtL2.BackgroundImage = null;
			this.errorProvider.SetError(this.edtL2, resources.GetString("edtL2.Error"));
			this.edtL2.Font = null;
			this.errorProvider.SetIconAlignment(this.edtL2, ((ErrorIconAlignment)(resources.GetObject("edtL2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtL2, ((int)(resources.GetObject("edtL2.IconPadding"))));
			this.edtL2.Name = "edtL2";
			this.toolTip1.SetToolTip(this.edtL2, resources.GetString("edtL2.ToolTip"));
			this.edtL2.Leave += new System.EventHandler(this.edt_leave);
			this.edtL2.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label11
			// 
			this.label11.AccessibleDescription = null;
			this.label11.AccessibleName = null;
			resources.ApplyResources(this.label11, "label11");
			this.errorProvider.SetError(this.label11, resources.GetString("label11.Error"));
			this.label11.Font = null;
			this.errorProvider.SetIconAlignment(this.label11, ((ErrorIconAlignment)(resources.GetObject("label11.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label11, ((int)(resources.GetObject("label11.IconPadding"))));
			this.label11.Name = "label11";
			this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.errorProvider.SetError(this.label7, resources.GetString("label7.Error"));
			this.label7.Font = null;
			this.errorProvider.SetIconAlignment(this.label7, ((ErrorIconAlignment)(resources.GetObject("label7.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label7, ((int)(resources.GetObject("label7.IconPadding"))));
			this.label7.Name = "label7";
			this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
			// 
			// edtL
			// 
			this.edtL.AcceptsReturn = true;
			this.edtL.AccessibleDescription = null;
			this.edtL.AccessibleName = null;
			resources.ApplyResources(this.edtL, "edtL");
			this.edtL.BackgroundImage = null;
			this.errorProvider.SetError(this.edtL, resources.GetString("edtL.Error"));
			this.edtL.Font = null;
			this.errorProvider.SetIconAlignment(this.edtL, ((ErrorIconAlignment)(resources.GetObject("edtL.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtL, ((int)(resources.GetObject("edtL.IconPadding"))));
			this.edtL.Name = "edtL";
			this.toolTip1.SetToolTip(this.edtL, resources.GetString("edtL.ToolTip"));
			this.edtL.Leave += new System.EventHandler(this.edt_leave);
			this.edtL.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.errorProvider.SetError(this.label4, resources.GetString("label4.Error"));
			this.label4.Font = null;
			this.errorProvider.SetIconAlignment(this.label4, ((ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
			this.label4.Name = "label4";
			this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// picBoxImage
			// 
			this.picBoxImage.AccessibleDescription = null;
			this.picBoxImage.AccessibleName = null;
			resources.ApplyResources(this.picBoxImage, "picBoxImage");
			this.picBoxImage.BackgroundImage = null;
			this.errorProvider.SetError(this.picBoxImage, resources.GetString("picBoxImage.Error"));
			this.picBoxImage.Font = null;
			this.errorProvider.SetIconAlignment(this.picBoxImage, ((ErrorIconAlignment)(resources.GetObject("picBoxImage.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.picBoxImage, ((int)(resources.GetObject("picBoxImage.IconPadding"))));
			this.picBoxImage.Image = Resources.Hole_big ;
			this.picBoxImage.ImageLocation = null;
			this.picBoxImage.Name = "picBoxImage";
			this.picBoxImage.TabStop = false;
			this.toolTip1.SetToolTip(this.picBoxImage, resources.GetString("picBoxImage.ToolTip"));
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
			this.errorProvider.SetIconAlignment(this.edtName, ((ErrorIconAlignment)(resources.GetObject("edtName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtName, ((int)(resources.GetObject("edtName.IconPadding"))));
			this.edtName.Name = "edtName";
			this.toolTip1.SetToolTip(this.edtName, resources.GetString("edtName.ToolTip"));
			this.edtName.Leave += new System.EventHandler(this.edtName_leave);
			this.edtName.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
			this.label1.Font = null;
			this.errorProvider.SetIconAlignment(this.label1, ((ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
			this.label1.Name = "label1";
			this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.errorProvider.SetError(this.label3, resources.GetString("label3.Error"));
			this.label3.Font = null;
			this.errorProvider.SetIconAlignment(this.label3, ((ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
			this.label3.Name = "label3";
			this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// lblExtra
			// 
			this.lblExtra.AccessibleDescription = null;
			this.lblExtra.AccessibleName = null;
			resources.ApplyResources(this.lblExtra, "lblExtra");
			this.errorProvider.SetError(this.lblExtra, resources.GetString("lblExtra.Error"));
			this.lblExtra.Font = null;
			this.errorProvider.SetIconAlignment(this.lblExtra, ((ErrorIconAlignment)(resources.GetObject("lblExtra.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblExtra, ((int)(resources.GetObject("lblExtra.IconPadding"))));
			this.lblExtra.Name = "lblExtra";
			this.toolTip1.SetToolTip(this.lblExtra, resources.GetString("lblExtra.ToolTip"));
			// 
			// edtExtra
			// 
			this.edtExtra.AcceptsReturn = true;
			this.edtExtra.AccessibleDescription = null;
			this.edtExtra.AccessibleName = null;
			resources.ApplyResources(this.edtExtra, "edtExtra");
			this.edtExtra.BackgroundImage = null;
			this.errorProvider.SetError(this.edtExtra, resources.GetString("edtExtra.Error"));
			this.edtExtra.Font = null;
			this.errorProvider.SetIconAlignment(this.edtExtra, ((ErrorIconAlignment)(resources.GetObject("edtExtra.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtExtra, ((int)(resources.GetObject("edtExtra.IconPadding"))));
			this.edtExtra.Name = "edtExtra";
			this.toolTip1.SetToolTip(this.edtExtra, resources.GetString("edtExtra.ToolTip"));
			this.edtExtra.Leave += new System.EventHandler(this.edt_leave);
			this.edtExtra.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtComment
			// 
			this.edtComment.AcceptsReturn = true;
			this.edtComment.AccessibleDescription = null;
			this.edtComment.AccessibleName = null;
			resources.ApplyResources(this.edtComment, "edtComment");
			this.edtComment.BackgroundImage = null;
			this.errorProvider.SetError(this.edtComment, resources.GetString("edtComment.Error"));
			this.edtComment.Font = null;
			this.errorProvider.SetIconAlignment(this.edtComment, ((ErrorIconAlignment)(resources.GetObject("edtComment.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtComment, ((int)(resources.GetObject("edtComment.IconPadding"))));
			this.edtComment.Name = "edtComment";
			this.toolTip1.SetToolTip(this.edtComment, resources.GetString("edtComment.ToolTip"));
			this.edtComment.Leave += new System.EventHandler(this.edtComment_leave);
			this.edtComment.Enter += new System.EventHandler(this.edit_enter);
			// 
			// lblComment
			// 
			this.lblComment.AccessibleDescription = null;
			this.lblComment.AccessibleName = null;
			resources.ApplyResources(this.lblComment, "lblComment");
			this.errorProvider.SetError(this.lblComment, resources.GetString("lblComment.Error"));
			this.lblComment.Font = null;
			this.errorProvider.SetIconAlignment(this.lblComment, ((ErrorIconAlignment)(resources.GetObject("lblComment.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblComment, ((int)(resources.GetObject("lblComment.IconPadding"))));
			this.lblComment.Name = "lblComment";
			this.toolTip1.SetToolTip(this.lblComment, resources.GetString("lblComment.ToolTip"));
			// 
			// tabCtrl
			// 
			this.tabCtrl.AccessibleDescription = null;
			this.tabCtrl.AccessibleName = null;
			resources.ApplyResources(this.tabCtrl, "tabCtrl");
			this.tabCtrl.BackgroundImage = null;
			this.tabCtrl.Controls.Add(this.tabPageParam);
			this.tabCtrl.Controls.Add(this.tabPageOp);
			this.errorProvider.SetError(this.tabCtrl, resources.GetString("tabCtrl.Error"));
			this.tabCtrl.Font = null;
			this.errorProvider.SetIconAlignment(this.tabCtrl, ((ErrorIconAlignment)(resources.GetObject("tabCtrl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.tabCtrl, ((int)(resources.GetObject("tabCtrl.IconPadding"))));
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.toolTip1.SetToolTip(this.tabCtrl, resources.GetString("tabCtrl.ToolTip"));
			this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
			// 
			// edtNorm
			// 
			this.edtNorm.AcceptsReturn = true;
			this.edtNorm.AccessibleDescription = null;
			this.edtNorm.AccessibleName = null;
			resources.ApplyResources(this.edtNorm, "edtNorm");
			this.edtNorm.BackgroundImage = null;
			this.edtNorm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.errorProvider.SetError(this.edtNorm, resources.GetString("edtNorm.Error"));
			this.edtNorm.Font = null;
			this.errorProvider.SetIconAlignment(this.edtNorm, ((ErrorIconAlignment)(resources.GetObject("edtNorm.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtNorm, ((int)(resources.GetObject("edtNorm.IconPadding"))));
			this.edtNorm.Name = "edtNorm";
			this.toolTip1.SetToolTip(this.edtNorm, resources.GetString("edtNorm.ToolTip"));
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// Hole_Form
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.edtNorm);
			this.Controls.Add(this.tabCtrl);
			this.Controls.Add(this.butOK);
			this.Icon = null;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Hole_Form";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Hole_Form_keyDown);
			this.tabPageOp.ResumeLayout(false);
			this.tabPageParam.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).EndInit();
			this.tabCtrl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

namespace CyteRel.Plugins.Furniture.FurCallout
{
	partial class FurCallout_Form
	{
		private System.ComponentModel.IContainer components;
		
		internal System.Windows.Forms.CheckedListBox settingsList;
		internal System.Windows.Forms.Button butInsert;
		internal System.Windows.Forms.Button butExit;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rbtNoUnderLine;
		private System.Windows.Forms.RadioButton rbtAllUnderLine;
		private System.Windows.Forms.RadioButton rbtAllTop;
		private System.Windows.Forms.RadioButton rbtNoTop;
		private System.Windows.Forms.CheckBox chkIgnoreGroups;
		internal bCAD_Controls.BreakLine breakLine1;
		private System.Windows.Forms.Button btnRedo;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmb_05;
		private System.Windows.Forms.ComboBox cmb_10;
		private System.Windows.Forms.ComboBox cmb_15;
		private System.Windows.Forms.ComboBox cmb_20;
		
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FurCallout_Form));
			this.settingsList = new System.Windows.Forms.CheckedListBox();
			this.butInsert = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.chkIgnoreGroups = new System.Windows.Forms.CheckBox();
			this.btnRedo = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.cmb_05 = new System.Windows.Forms.ComboBox();
			this.cmb_10 = new System.Windows.Forms.ComboBox();
			this.cmb_15 = new System.Windows.Forms.ComboBox();
			this.cmb_20 = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbtNoUnderLine = new System.Windows.Forms.RadioButton();
			this.rbtAllUnderLine = new System.Windows.Forms.RadioButton();
			this.rbtAllTop = new System.Windows.Forms.RadioButton();
			this.rbtNoTop = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// settingsList
			// 
			this.settingsList.AccessibleDescription = null;
			this.settingsList.AccessibleName = null;
			resources.ApplyResources(this.settingsList, "settingsList");
			this.settingsList.BackgroundImage = null;
			this.settingsList.CheckOnClick = true;
			this.settingsList.Font = null;
			this.settingsList.Name = "settingsList";
			this.toolTip.SetToolTip(this.settingsList, resources.GetString("settingsList.ToolTip"));
			this.settingsList.SelectedIndexChanged += new System.EventHandler(this.chListFields_selectedIndexChanged);
			// 
			// butInsert
			// 
			this.butInsert.AccessibleDescription = null;
			this.butInsert.AccessibleName = null;
			resources.ApplyResources(this.butInsert, "butInsert");
			this.butInsert.BackgroundImage = null;
			this.butInsert.Font = null;
			this.butInsert.Image = global::CyteRel.Plugins.Furniture.FurCallout.Properties.Resources.Check_32x32;
			this.butInsert.Name = "butInsert";
			this.toolTip.SetToolTip(this.butInsert, resources.GetString("butInsert.ToolTip"));
			this.butInsert.Click += new System.EventHandler(this.butInsert_click);
			// 
			// butExit
			// 
			this.butExit.AccessibleDescription = null;
			this.butExit.AccessibleName = null;
			resources.ApplyResources(this.butExit, "butExit");
			this.butExit.BackgroundImage = null;
			this.butExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butExit.Font = null;
			this.butExit.Image = global::CyteRel.Plugins.Furniture.FurCallout.Properties.Resources.Log_Out_32x32;
			this.butExit.Name = "butExit";
			this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
			this.butExit.Click += new System.EventHandler(this.butExit_click);
			// 
			// chkIgnoreGroups
			// 
			this.chkIgnoreGroups.AccessibleDescription = null;
			this.chkIgnoreGroups.AccessibleName = null;
			resources.ApplyResources(this.chkIgnoreGroups, "chkIgnoreGroups");
			this.chkIgnoreGroups.BackgroundImage = null;
			this.chkIgnoreGroups.Font = null;
			this.chkIgnoreGroups.Image = global::CyteRel.Plugins.Furniture.FurCallout.Properties.Resources.Group_x32;
			this.chkIgnoreGroups.Name = "chkIgnoreGroups";
			this.toolTip.SetToolTip(this.chkIgnoreGroups, resources.GetString("chkIgnoreGroups.ToolTip"));
			this.chkIgnoreGroups.UseVisualStyleBackColor = true;
			this.chkIgnoreGroups.CheckedChanged += new System.EventHandler(this.OnGroup);
			// 
			// btnRedo
			// 
			this.btnRedo.AccessibleDescription = null;
			this.btnRedo.AccessibleName = null;
			resources.ApplyResources(this.btnRedo, "btnRedo");
			this.btnRedo.BackgroundImage = null;
			this.btnRedo.Font = null;
			this.btnRedo.Image = global::CyteRel.Plugins.Furniture.FurCallout.Properties.Resources.Redo_32x32;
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
			this.btnUndo.Font = null;
			this.btnUndo.Image = global::CyteRel.Plugins.Furniture.FurCallout.Properties.Resources.Undo_32x32;
			this.btnUndo.Name = "btnUndo";
			this.toolTip.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
			this.btnUndo.UseVisualStyleBackColor = true;
			this.btnUndo.Click += new System.EventHandler(this.OnUndo);
			// 
			// cmb_05
			// 
			this.cmb_05.AccessibleDescription = null;
			this.cmb_05.AccessibleName = null;
			resources.ApplyResources(this.cmb_05, "cmb_05");
			this.cmb_05.BackgroundImage = null;
			this.cmb_05.Font = null;
			this.cmb_05.FormattingEnabled = true;
			this.cmb_05.Name = "cmb_05";
			this.toolTip.SetToolTip(this.cmb_05, resources.GetString("cmb_05.ToolTip"));
			// 
			// cmb_10
			// 
			this.cmb_10.AccessibleDescription = null;
			this.cmb_10.AccessibleName = null;
			resources.ApplyResources(this.cmb_10, "cmb_10");
			this.cmb_10.BackgroundImage = null;
			this.cmb_10.Font = null;
			this.cmb_10.FormattingEnabled = true;
			this.cmb_10.Name = "cmb_10";
			this.toolTip.SetToolTip(this.cmb_10, resources.GetString("cmb_10.ToolTip"));
			// 
			// cmb_15
			// 
			this.cmb_15.AccessibleDescription = null;
			this.cmb_15.AccessibleName = null;
			resources.ApplyResources(this.cmb_15, "cmb_15");
			this.cmb_15.BackgroundImage = null;
			this.cmb_15.Font = null;
			this.cmb_15.FormattingEnabled = true;
			this.cmb_15.Name = "cmb_15";
			this.toolTip.SetToolTip(this.cmb_15, resources.GetString("cmb_15.ToolTip"));
			// 
			// cmb_20
			// 
			this.cmb_20.AccessibleDescription = null;
			this.cmb_20.AccessibleName = null;
			resources.ApplyResources(this.cmb_20, "cmb_20");
			this.cmb_20.BackgroundImage = null;
			this.cmb_20.Font = null;
			this.cmb_20.FormattingEnabled = true;
			this.cmb_20.Name = "cmb_20";
			this.toolTip.SetToolTip(this.cmb_20, resources.GetString("cmb_20.ToolTip"));
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.rbtNoUnderLine);
			this.groupBox2.Controls.Add(this.rbtAllUnderLine);
			this.groupBox2.Controls.Add(this.rbtAllTop);
			this.groupBox2.Controls.Add(this.rbtNoTop);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
			// 
			// rbtNoUnderLine
			// 
			this.rbtNoUnderLine.AccessibleDescription = null;
			this.rbtNoUnderLine.AccessibleName = null;
			resources.ApplyResources(this.rbtNoUnderLine, "rbtNoUnderLine");
			this.rbtNoUnderLine.BackgroundImage = null;
			this.rbtNoUnderLine.Font = null;
			this.rbtNoUnderLine.Image = global::CyteRel.Plugins.Furniture.FurCallout.Properties.Resources.Nounderline;
			this.rbtNoUnderLine.Name = "rbtNoUnderLine";
			this.rbtNoUnderLine.TabStop = true;
			this.rbtNoUnderLine.Tag = 4;
			this.toolTip.SetToolTip(this.rbtNoUnderLine, resources.GetString("rbtNoUnderLine.ToolTip"));
			this.rbtNoUnderLine.UseVisualStyleBackColor = true;
			this.rbtNoUnderLine.Click += new System.EventHandler(this.OnPositionCheckedChange);
			// 
			// rbtAllUnderLine
			// 
			this.rbtAllUnderLine.AccessibleDescription = null;
			this.rbtAllUnderLine.AccessibleName = null;
			resources.ApplyResources(this.rbtAllUnderLine, "rbtAllUnderLine");
			this.rbtAllUnderLine.BackgroundImage = null;
			this.rbtAllUnderLine.Font = null;
			this.rbtAllUnderLine.Image = global::CyteRel.Plugins.Furniture.FurCallout.Properties.Resources.Allunderline;
			this.rbtAllUnderLine.Name = "rbtAllUnderLine";
			this.rbtAllUnderLine.TabStop = true;
			this.rbtAllUnderLine.Tag = 3;
			this.toolTip.SetToolTip(this.rbtAllUnderLine, resources.GetString("rbtAllUnderLine.ToolTip"));
			this.rbtAllUnderLine.UseVisualStyleBackColor = true;
			this.rbtAllUnderLine.Click += new System.EventHandler(this.OnPositionCheckedChange);
			// 
			// rbtAllTop
			// 
			this.rbtAllTop.AccessibleDescription = null;
			this.rbtAllTop.AccessibleName = null;
			resources.ApplyResources(this.rbtAllTop, "rbtAllTop");
			this.rbtAllTop.BackgroundImage = null;
			this.rbtAllTop.Font = null;
			this.rbtAllTop.Image = global::CyteRel.Plugins.Furniture.FurCallout.Properties.Resources.AllTop;
			this.rbtAllTop.Name = "rbtAllTop";
			this.rbtAllTop.TabStop = true;
			this.rbtAllTop.Tag = 2;
			this.toolTip.SetToolTip(this.rbtAllTop, resources.GetString("rbtAllTop.ToolTip"));
			this.rbtAllTop.UseVisualStyleBackColor = true;
			this.rbtAllTop.Click += new System.EventHandler(this.OnPositionCheckedChange);
			// 
			// rbtNoTop
			// 
			this.rbtNoTop.AccessibleDescription = null;
			this.rbtNoTop.AccessibleName = null;
			resources.ApplyResources(this.rbtNoTop, "rbtNoTop");
			this.rbtNoTop.BackgroundImage = null;
			this.rbtNoTop.Font = null;
			this.rbtNoTop.Image = global::CyteRel.Plugins.Furniture.FurCallout.Properties.Resources.NoTop;
			this.rbtNoTop.Name = "rbtNoTop";
			this.rbtNoTop.TabStop = true;
			this.rbtNoTop.Tag = 1;
			this.toolTip.SetToolTip(this.rbtNoTop, resources.GetString("rbtNoTop.ToolTip"));
			this.rbtNoTop.UseVisualStyleBackColor = true;
			this.rbtNoTop.Click += new System.EventHandler(this.OnPositionCheckedChange);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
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
			// FurCallout_Form
			// 
			this.AcceptButton = this.butInsert;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.butExit;
			this.Controls.Add(this.cmb_20);
			this.Controls.Add(this.cmb_15);
			this.Controls.Add(this.cmb_10);
			this.Controls.Add(this.cmb_05);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnRedo);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.chkIgnoreGroups);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.butInsert);
			this.Controls.Add(this.settingsList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FurCallout_Form";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

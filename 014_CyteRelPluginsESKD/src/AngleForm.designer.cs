#region Using directives

using System;

#endregion

namespace CyteRel.Plugins.ESKD
{
	/// <summary>
	/// Description of AngleForm.
	/// </summary>
	public class AngleForm : System.Windows.Forms.Form
	{
        #region CheckBoxes
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chkLabel;
        #endregion
		#region Buttons
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butOK;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butCancel;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ContextMenu contextMenu;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem mnuBackslash;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem mnuPlusmin;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem mnuDiam;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem mnuDegree;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.MenuItem mnuRough;
        #endregion
        #region CheckBox
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxTolDw;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxTolUp;
        #endregion
        #region Edits
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button butMainDim;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox groupBox1;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butTolDw;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butTolUp;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtTolDw, edtTolUp, edtMainDim;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TextBox edt;
        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Component
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AngleForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.butMainDim = new System.Windows.Forms.Button();
			this.chBoxTolDw = new System.Windows.Forms.CheckBox();
			this.chBoxTolUp = new System.Windows.Forms.CheckBox();
			this.butTolDw = new System.Windows.Forms.Button();
			this.edtTolDw = new System.Windows.Forms.TextBox();
			this.edtTolUp = new System.Windows.Forms.TextBox();
			this.butTolUp = new System.Windows.Forms.Button();
			this.edtMainDim = new System.Windows.Forms.TextBox();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.chkLabel = new System.Windows.Forms.CheckBox();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.mnuBackslash = new System.Windows.Forms.MenuItem();
			this.mnuPlusmin = new System.Windows.Forms.MenuItem();
			this.mnuDiam = new System.Windows.Forms.MenuItem();
			this.mnuDegree = new System.Windows.Forms.MenuItem();
			this.mnuRough = new System.Windows.Forms.MenuItem();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.butMainDim);
			this.groupBox1.Controls.Add(this.chBoxTolDw);
			this.groupBox1.Controls.Add(this.chBoxTolUp);
			this.groupBox1.Controls.Add(this.butTolDw);
			this.groupBox1.Controls.Add(this.edtTolDw);
			this.groupBox1.Controls.Add(this.edtTolUp);
			this.groupBox1.Controls.Add(this.butTolUp);
			this.groupBox1.Controls.Add(this.edtMainDim);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// butMainDim
			// 
			this.butMainDim.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.arrow;
			resources.ApplyResources(this.butMainDim, "butMainDim");
			this.butMainDim.Name = "butMainDim";
			this.butMainDim.UseVisualStyleBackColor = true;
			this.butMainDim.Click += new System.EventHandler(this.butMainDim_click);
			// 
			// chBoxTolDw
			// 
			this.chBoxTolDw.Checked = true;
			this.chBoxTolDw.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.chBoxTolDw, "chBoxTolDw");
			this.chBoxTolDw.Name = "chBoxTolDw";
			this.chBoxTolDw.CheckStateChanged += new System.EventHandler(this.chBoxTolDw_checkStateChanged);
			// 
			// chBoxTolUp
			// 
			this.chBoxTolUp.Checked = true;
			this.chBoxTolUp.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.chBoxTolUp, "chBoxTolUp");
			this.chBoxTolUp.Name = "chBoxTolUp";
			this.chBoxTolUp.CheckStateChanged += new System.EventHandler(this.chBoxTolUp_checkStateChanged);
			// 
			// butTolDw
			// 
			this.butTolDw.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.arrow;
			resources.ApplyResources(this.butTolDw, "butTolDw");
			this.butTolDw.Name = "butTolDw";
			this.butTolDw.TabStop = false;
			this.butTolDw.Click += new System.EventHandler(this.butTolDw_click);
			// 
			// edtTolDw
			// 
			this.edtTolDw.AcceptsReturn = true;
			resources.ApplyResources(this.edtTolDw, "edtTolDw");
			this.edtTolDw.Name = "edtTolDw";
			// 
			// edtTolUp
			// 
			this.edtTolUp.AcceptsReturn = true;
			resources.ApplyResources(this.edtTolUp, "edtTolUp");
			this.edtTolUp.Name = "edtTolUp";
			// 
			// butTolUp
			// 
			this.butTolUp.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.arrow;
			resources.ApplyResources(this.butTolUp, "butTolUp");
			this.butTolUp.Name = "butTolUp";
			this.butTolUp.TabStop = false;
			this.butTolUp.Click += new System.EventHandler(this.butTolUp_click);
			// 
			// edtMainDim
			// 
			this.edtMainDim.AcceptsReturn = true;
			resources.ApplyResources(this.edtMainDim, "edtMainDim");
			this.edtMainDim.Name = "edtMainDim";
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Check_32x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			this.butCancel.Click += new System.EventHandler(this.butCancel_click);
			// 
			// chkLabel
			// 
			resources.ApplyResources(this.chkLabel, "chkLabel");
			this.chkLabel.Checked = true;
			this.chkLabel.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkLabel.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Ask_x32;
			this.chkLabel.Name = "chkLabel";
			this.toolTip.SetToolTip(this.chkLabel, resources.GetString("chkLabel.ToolTip"));
			this.chkLabel.CheckedChanged += new System.EventHandler(this.OnAskChanged);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuBackslash,
            this.mnuPlusmin,
            this.mnuDiam,
            this.mnuDegree,
            this.mnuRough});
			// 
			// mnuBackslash
			// 
			this.mnuBackslash.Index = 0;
			resources.ApplyResources(this.mnuBackslash, "mnuBackslash");
			this.mnuBackslash.Click += new System.EventHandler(this.mnuBackslash_click);
			// 
			// mnuPlusmin
			// 
			this.mnuPlusmin.Index = 1;
			resources.ApplyResources(this.mnuPlusmin, "mnuPlusmin");
			this.mnuPlusmin.Click += new System.EventHandler(this.mnuPlusmin_click);
			// 
			// mnuDiam
			// 
			this.mnuDiam.Index = 2;
			resources.ApplyResources(this.mnuDiam, "mnuDiam");
			this.mnuDiam.Click += new System.EventHandler(this.mnuDiam_click);
			// 
			// mnuDegree
			// 
			this.mnuDegree.Index = 3;
			resources.ApplyResources(this.mnuDegree, "mnuDegree");
			this.mnuDegree.Click += new System.EventHandler(this.mnuDegree_click);
			// 
			// mnuRough
			// 
			this.mnuRough.Index = 4;
			resources.ApplyResources(this.mnuRough, "mnuRough");
			this.mnuRough.Click += new System.EventHandler(this.mnuRough_click);
			// 
			// AngleForm
			// 
			this.AcceptButton = this.butOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.chkLabel);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AngleForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		
		#region Methods
		public AngleForm()
		{
			InitializeComponent();
			chBoxTolUp.Checked = Dimensions.DimSettings.Default.AngleDimUp;
			chBoxTolDw.Checked = Dimensions.DimSettings.Default.AngleDimDw;
			chkLabel.Checked = Dimensions.DimSettings.Default.AngleDimQuery;
			enabled(edtTolUp, chBoxTolUp.Checked);
			enabled(edtTolDw, chBoxTolDw.Checked);
		}
		
		private void enabled(System.Windows.Forms.Control c, bool en)
		{
			c.BackColor = en ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
			c.Enabled = en;
		}

		private void showContextMenu(System.Windows.Forms.Control c)
		{
			System.Drawing.Point p = new System.Drawing.Point(c.ClientSize);
			p.X -= c.Width;
			contextMenu.Show(c, p);
		}
		
		private void butMainDim_click(object sender, System.EventArgs e)
		{
			edt = edtMainDim;
			showContextMenu(butMainDim);
		}
		
		private void butTolUp_click(object sender, System.EventArgs e)
		{
			edt = edtTolUp;
			showContextMenu(butTolUp);
		}
		
		private void butTolDw_click(object sender, System.EventArgs e)
		{
			edt = edtTolDw;
			showContextMenu(butTolDw);
		}
		
		private void chBoxTolUp_checkStateChanged(object sender, System.EventArgs e)
		{
			enabled(edtTolUp, chBoxTolUp.Checked);
			enabled(butTolUp, chBoxTolUp.Checked);
		}
		
		private void chBoxTolDw_checkStateChanged(object sender, System.EventArgs e)
		{
			enabled(edtTolDw, chBoxTolDw.Checked);
			enabled(butTolDw, chBoxTolDw.Checked);
		}

		private void butOK_click(object sender, System.EventArgs e)
		{
			Dimensions.DimSettings.Default.AngleDimUp = chBoxTolUp.Checked;
			Dimensions.DimSettings.Default.AngleDimDw = chBoxTolDw.Checked;
			Dimensions.DimSettings.Default.AngleDimQuery = chkLabel.Checked;
			Dimensions.DimSettings.Default.Save();
			DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		internal void prepareAngleDim(string text)
		{
			edtMainDim.Text = text;
			edtTolUp.Text = string.Empty;
			edtTolDw.Text = string.Empty;
		}

		private void mnuBackslash_click(object sender, EventArgs e)
		{
			edt.Paste(@"\\");
		}
		
		private void mnuPlusmin_click(object sender, EventArgs e)
		{
			edt.Paste(@"\2");
		}
		
		private void mnuDiam_click(object sender, EventArgs e)
		{
			edt.Paste(@"\0");
		}
		
		private void mnuDegree_click(object sender, EventArgs e)
		{
			edt.Paste("°");
		}
		
		private void mnuRough_click(object sender, EventArgs e)
		{
			edt.Paste(@"\3");
		}

		private void butCancel_click(object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
		#endregion
		
		public string MainAngle
		{
			get { return edtMainDim.Text; }
		}
		
		public string UpText
		{
			get { return edtTolUp.Text; }
		}
		
		public string DwText
		{
			get { return edtTolDw.Text; }
		}

		public bool Query
		{
			get { return chkLabel.Checked; }
		}

		private void OnAskChanged(object sender, EventArgs e)
		{
			if (chkLabel.Checked)
				chkLabel.Image = CyteRel.Plugins.ESKD.Properties.Resources.Ask_x32;
			else
				chkLabel.Image = CyteRel.Plugins.ESKD.Properties.Resources.DontAsk_x32;
		}
	}
}

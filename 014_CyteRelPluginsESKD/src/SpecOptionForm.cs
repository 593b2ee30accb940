/*
 * Settings dialog for a SpecOption, which callers load with setSpecOption and read back with
 * getSpecOption. Three NumericUpDown spinners hold the thick and thin line widths in hundredths
 * (100 means 1.0) and the row count. Their ValueChanged handlers copy each value into a text box
 * and into the form's own SpecOption. Typed text is parsed on Leave, clamped to the spinner's
 * range and assigned to the spinner.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using CyteRel.Plugins.ESKD.Specification;

namespace CyteRel.Plugins.ESKD
{
	public class SpecOptionForm : System.Windows.Forms.Form
	{
		private String SPEC_MASTER = SpecificationResource.ID_SPEC_MASTER;
		/// <summary>
		/// Message the error provider shows beside a text box whose input does not parse to a
		/// non-negative number.
		/// </summary>
		private String ENTER_HIGH_Z = SpecificationResource.ID_ENTER_HIGH_Z;
		private System.Windows.Forms.ErrorProvider errorProvider;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		[Obfuscation(Exclude=true)]
		private System.ComponentModel.IContainer components;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.GroupBox groupBox1;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.Button butOK;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.Button butCancel;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.Label label1;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.Label label2;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.TextBox edtThick;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.TextBox edtThin;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.NumericUpDown upDownThick;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.NumericUpDown upDownThin;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.GroupBox groupBox2;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.CheckBox chBoxNoInsc;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.Label lblRowCount;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.TextBox edtRowCount;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.NumericUpDown upDownRowCount;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.GroupBox groupBox3;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.RadioButton rButSqueeze;
		[Obfuscation(Exclude=true)]
		private System.Windows.Forms.RadioButton rButTransfer;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox chBoxInGroup;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox chBoxDrawFrame;
 
        /// <summary>
        /// The form owns this one instance, and the spinner handlers update it while the user
        /// edits. getSpecOption returns this same object every time, not a copy.
        /// </summary>
        private SpecOption data = new SpecOption();

		/// <summary>
		/// The designer leaves both width spinners at 10, so setting them here fires their handlers
		/// and gives default widths of 1.0 and 0.5.
		/// </summary>
		public SpecOptionForm()
		{
			initForm();
			upDownThick.Value = 100;
			upDownThin.Value = 50;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing && (components != null))
			{
				components.Dispose();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecOptionForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.upDownThin = new System.Windows.Forms.NumericUpDown();
            this.upDownThick = new System.Windows.Forms.NumericUpDown();
            this.edtThin = new System.Windows.Forms.TextBox();
            this.edtThick = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.upDownRowCount = new System.Windows.Forms.NumericUpDown();
            this.edtRowCount = new System.Windows.Forms.TextBox();
            this.lblRowCount = new System.Windows.Forms.Label();
            this.chBoxNoInsc = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rButTransfer = new System.Windows.Forms.RadioButton();
            this.rButSqueeze = new System.Windows.Forms.RadioButton();
            this.chBoxInGroup = new System.Windows.Forms.CheckBox();
            this.chBoxDrawFrame = new System.Windows.Forms.CheckBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownThin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownThick)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownRowCount)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.upDownThin);
            this.groupBox1.Controls.Add(this.upDownThick);
            this.groupBox1.Controls.Add(this.edtThin);
            this.groupBox1.Controls.Add(this.edtThick);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.groupBox1.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // upDownThin
            // 
            this.upDownThin.AccessibleDescription = null;
            this.upDownThin.AccessibleName = null;
            resources.ApplyResources(this.upDownThin, "upDownThin");
            this.errorProvider.SetError(this.upDownThin, resources.GetString("upDownThin.Error"));
            this.upDownThin.Font = null;
            this.errorProvider.SetIconAlignment(this.upDownThin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("upDownThin.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.upDownThin, ((int)(resources.GetObject("upDownThin.IconPadding"))));
            this.upDownThin.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.upDownThin.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upDownThin.Name = "upDownThin";
            this.upDownThin.TabStop = false;
            this.upDownThin.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upDownThin.ValueChanged += new System.EventHandler(this.upDownThin_valueChanged);
            // 
            // upDownThick
            // 
            this.upDownThick.AccessibleDescription = null;
            this.upDownThick.AccessibleName = null;
            resources.ApplyResources(this.upDownThick, "upDownThick");
            this.errorProvider.SetError(this.upDownThick, resources.GetString("upDownThick.Error"));
            this.upDownThick.Font = null;
            this.errorProvider.SetIconAlignment(this.upDownThick, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("upDownThick.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.upDownThick, ((int)(resources.GetObject("upDownThick.IconPadding"))));
            this.upDownThick.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.upDownThick.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upDownThick.Name = "upDownThick";
            this.upDownThick.TabStop = false;
            this.upDownThick.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upDownThick.ValueChanged += new System.EventHandler(this.upDownThick_valueChanged);
            // 
            // edtThin
            // 
            this.edtThin.AcceptsReturn = true;
            this.edtThin.AccessibleDescription = null;
            this.edtThin.AccessibleName = null;
            resources.ApplyResources(this.edtThin, "edtThin");
            this.edtThin.BackgroundImage = null;
            this.errorProvider.SetError(this.edtThin, resources.GetString("edtThin.Error"));
            this.edtThin.Font = null;
            this.errorProvider.SetIconAlignment(this.edtThin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtThin.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtThin, ((int)(resources.GetObject("edtThin.IconPadding"))));
            this.edtThin.Name = "edtThin";
            this.edtThin.Leave += new System.EventHandler(this.edtThickness_leave);
            // 
            // edtThick
            // 
            this.edtThick.AcceptsReturn = true;
            this.edtThick.AccessibleDescription = null;
            this.edtThick.AccessibleName = null;
            resources.ApplyResources(this.edtThick, "edtThick");
            this.edtThick.BackgroundImage = null;
            this.errorProvider.SetError(this.edtThick, resources.GetString("edtThick.Error"));
            this.edtThick.Font = null;
            this.errorProvider.SetIconAlignment(this.edtThick, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtThick.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtThick, ((int)(resources.GetObject("edtThick.IconPadding"))));
            this.edtThick.Name = "edtThick";
            this.edtThick.Leave += new System.EventHandler(this.edtThickness_leave);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
            this.label2.Font = null;
            this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.Font = null;
            this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
            this.butOK.Font = null;
            this.errorProvider.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
            this.butOK.Name = "butOK";
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.butCancel, resources.GetString("butCancel.Error"));
            this.butCancel.Font = null;
            this.errorProvider.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
            this.butCancel.Name = "butCancel";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.upDownRowCount);
            this.groupBox2.Controls.Add(this.edtRowCount);
            this.groupBox2.Controls.Add(this.lblRowCount);
            this.groupBox2.Controls.Add(this.chBoxNoInsc);
            this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.groupBox2.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // upDownRowCount
            // 
            this.upDownRowCount.AccessibleDescription = null;
            this.upDownRowCount.AccessibleName = null;
            resources.ApplyResources(this.upDownRowCount, "upDownRowCount");
            this.errorProvider.SetError(this.upDownRowCount, resources.GetString("upDownRowCount.Error"));
            this.upDownRowCount.Font = null;
            this.errorProvider.SetIconAlignment(this.upDownRowCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("upDownRowCount.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.upDownRowCount, ((int)(resources.GetObject("upDownRowCount.IconPadding"))));
            this.upDownRowCount.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.upDownRowCount.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.upDownRowCount.Name = "upDownRowCount";
            this.upDownRowCount.TabStop = false;
            this.upDownRowCount.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.upDownRowCount.ValueChanged += new System.EventHandler(this.upDownRowCount_valueChanged);
            // 
            // edtRowCount
            // 
            this.edtRowCount.AcceptsReturn = true;
            this.edtRowCount.AccessibleDescription = null;
            this.edtRowCount.AccessibleName = null;
            resources.ApplyResources(this.edtRowCount, "edtRowCount");
            this.edtRowCount.BackgroundImage = null;
            this.errorProvider.SetError(this.edtRowCount, resources.GetString("edtRowCount.Error"));
            this.edtRowCount.Font = null;
            this.errorProvider.SetIconAlignment(this.edtRowCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRowCount.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtRowCount, ((int)(resources.GetObject("edtRowCount.IconPadding"))));
            this.edtRowCount.Name = "edtRowCount";
            this.edtRowCount.Leave += new System.EventHandler(this.edtThickness_leave);
            // 
            // lblRowCount
            // 
            this.lblRowCount.AccessibleDescription = null;
            this.lblRowCount.AccessibleName = null;
            resources.ApplyResources(this.lblRowCount, "lblRowCount");
            this.errorProvider.SetError(this.lblRowCount, resources.GetString("lblRowCount.Error"));
            this.lblRowCount.Font = null;
            this.errorProvider.SetIconAlignment(this.lblRowCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRowCount.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblRowCount, ((int)(resources.GetObject("lblRowCount.IconPadding"))));
            this.lblRowCount.Name = "lblRowCount";
            // 
            // chBoxNoInsc
            // 
            this.chBoxNoInsc.AccessibleDescription = null;
            this.chBoxNoInsc.AccessibleName = null;
            resources.ApplyResources(this.chBoxNoInsc, "chBoxNoInsc");
            this.chBoxNoInsc.BackgroundImage = null;
            this.errorProvider.SetError(this.chBoxNoInsc, resources.GetString("chBoxNoInsc.Error"));
            this.chBoxNoInsc.Font = null;
            this.errorProvider.SetIconAlignment(this.chBoxNoInsc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxNoInsc.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxNoInsc, ((int)(resources.GetObject("chBoxNoInsc.IconPadding"))));
            this.chBoxNoInsc.Name = "chBoxNoInsc";
            this.chBoxNoInsc.CheckStateChanged += new System.EventHandler(this.chBoxNoInsc_checkStateChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.rButTransfer);
            this.groupBox3.Controls.Add(this.rButSqueeze);
            this.errorProvider.SetError(this.groupBox3, resources.GetString("groupBox3.Error"));
            this.groupBox3.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox3, ((int)(resources.GetObject("groupBox3.IconPadding"))));
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // rButTransfer
            // 
            this.rButTransfer.AccessibleDescription = null;
            this.rButTransfer.AccessibleName = null;
            resources.ApplyResources(this.rButTransfer, "rButTransfer");
            this.rButTransfer.BackgroundImage = null;
            this.rButTransfer.Checked = true;
            this.errorProvider.SetError(this.rButTransfer, resources.GetString("rButTransfer.Error"));
            this.rButTransfer.Font = null;
            this.errorProvider.SetIconAlignment(this.rButTransfer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButTransfer.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButTransfer, ((int)(resources.GetObject("rButTransfer.IconPadding"))));
            this.rButTransfer.Name = "rButTransfer";
            this.rButTransfer.TabStop = true;
            // 
            // rButSqueeze
            // 
            this.rButSqueeze.AccessibleDescription = null;
            this.rButSqueeze.AccessibleName = null;
            resources.ApplyResources(this.rButSqueeze, "rButSqueeze");
            this.rButSqueeze.BackgroundImage = null;
            this.errorProvider.SetError(this.rButSqueeze, resources.GetString("rButSqueeze.Error"));
            this.rButSqueeze.Font = null;
            this.errorProvider.SetIconAlignment(this.rButSqueeze, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButSqueeze.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButSqueeze, ((int)(resources.GetObject("rButSqueeze.IconPadding"))));
            this.rButSqueeze.Name = "rButSqueeze";
            // 
            // chBoxInGroup
            // 
            this.chBoxInGroup.AccessibleDescription = null;
            this.chBoxInGroup.AccessibleName = null;
            resources.ApplyResources(this.chBoxInGroup, "chBoxInGroup");
            this.chBoxInGroup.BackgroundImage = null;
            this.chBoxInGroup.Checked = true;
            this.chBoxInGroup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errorProvider.SetError(this.chBoxInGroup, resources.GetString("chBoxInGroup.Error"));
            this.chBoxInGroup.Font = null;
            this.errorProvider.SetIconAlignment(this.chBoxInGroup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxInGroup.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxInGroup, ((int)(resources.GetObject("chBoxInGroup.IconPadding"))));
            this.chBoxInGroup.Name = "chBoxInGroup";
            // 
            // chBoxDrawFrame
            // 
            this.chBoxDrawFrame.AccessibleDescription = null;
            this.chBoxDrawFrame.AccessibleName = null;
            resources.ApplyResources(this.chBoxDrawFrame, "chBoxDrawFrame");
            this.chBoxDrawFrame.BackgroundImage = null;
            this.chBoxDrawFrame.Checked = true;
            this.chBoxDrawFrame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errorProvider.SetError(this.chBoxDrawFrame, resources.GetString("chBoxDrawFrame.Error"));
            this.chBoxDrawFrame.Font = null;
            this.errorProvider.SetIconAlignment(this.chBoxDrawFrame, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxDrawFrame.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxDrawFrame, ((int)(resources.GetObject("chBoxDrawFrame.IconPadding"))));
            this.chBoxDrawFrame.Name = "chBoxDrawFrame";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // SpecOptionForm
            // 
            this.AcceptButton = this.butOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.chBoxDrawFrame);
            this.Controls.Add(this.chBoxInGroup);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpecOptionForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownThin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownThick)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownRowCount)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
 
 
 
		/// <summary>
		/// Only the toggles are copied here, because the spinner handlers have already written the
		/// widths and rows into data.
		/// </summary>
		public virtual SpecOption getSpecOption()
		{
            data.withoutMainInsc = chBoxNoInsc.Checked;
            data.transferText = rButTransfer.Checked;
            data.squeezeText = rButSqueeze.Checked;
            data.analyseGroup = chBoxInGroup.Checked;
            data.drawFrame = chBoxDrawFrame.Checked;

			return data;
		}

		/// <summary>
		/// Widths and rows reach data only through the spinners' ValueChanged handlers, and opt
		/// itself is not kept.
		/// </summary>
		public virtual void setSpecOption(SpecOption opt)
		{
            chBoxNoInsc.Checked = opt.withoutMainInsc;
            rButTransfer.Checked = opt.transferText;
            rButSqueeze.Checked = opt.squeezeText;
            chBoxInGroup.Checked = opt.analyseGroup;
            chBoxDrawFrame.Checked = opt.drawFrame;
            // Adding 0.5 before the handler's int truncation rounds to the nearest hundredth: 0.5
            // gives 50.5, which the handler reads as 50 and stores as 0.5.
            upDownThick.Value = (decimal)(opt.thickLineWidth * 100.0 + 0.5);
            upDownThin.Value = (decimal)(opt.thinLineWidth * 100.0 + 0.5);
            upDownRowCount.Value = opt.rows;
		}

		private void chBoxNoInsc_checkStateChanged(object source, System.EventArgs e)
		{
			bool furn = chBoxNoInsc.Checked;
			lblRowCount.Enabled = furn;
			edtRowCount.Enabled = furn;
			upDownRowCount.Enabled = furn;
		}

		private void upDownThick_valueChanged(object source, System.EventArgs e)
		{
			// The int cast drops any fraction the spinner holds, so a value of 100.5 shows as 1
			// and is stored as 1.0.
			edtThick.Text = (int)upDownThick.Value / 100.0 + "";
			data.thickLineWidth = (int)upDownThick.Value / 100.0;
		}

		private void upDownThin_valueChanged(object source, System.EventArgs e)
		{
			edtThin.Text = (int)upDownThin.Value / 100.0 + "";
			data.thinLineWidth = (int)upDownThin.Value / 100.0;
		}

		private void upDownRowCount_valueChanged(object source, System.EventArgs e)
		{
			edtRowCount.Text = (int)upDownRowCount.Value + "";
			data.rows = (int)upDownRowCount.Value;
		}

		/// <summary>
		/// Shared Leave handler for the thick, thin and row-count text boxes, which it tells apart
		/// by reference.
		/// </summary>
		private void edtThickness_leave(object sender, System.EventArgs e)
		{
			int inputValue;
			TextBox edt = sender as TextBox;
			if (edt == null)
				return;
			String text = (edt).Text;
			String msg = String.Empty;
			drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
			double val = parser.Parse(text);
			// NaN and negative results are rejected. Zero passes and is clamped up to the spinner
			// minimum later.
			bool ok = !Double.IsNaN(val) && val >= 0;
			if (!ok)
			{
				ActiveControl = edt;
				edt.SelectAll();
				msg = ENTER_HIGH_Z;
			}
			else
			{
				// Scale to hundredths and round, so 0.256 becomes 26.1 and is truncated to 26.
				inputValue = (int)(val * 100 + 0.5);

				if (edt == edtThick)
				{
					// Out-of-range input is clamped: 20 gives 2000, which sets the thick spinner
					// to its maximum of 1000 (width 10).
					if (inputValue > upDownThick.Maximum)
						upDownThick.Value = upDownThick.Maximum;
					else if (inputValue < upDownThick.Minimum)
						upDownThick.Value = upDownThick.Minimum;
					else
						upDownThick.Value = inputValue;
				}
				else if (edt == edtThin)
				{
					if (inputValue > upDownThin.Maximum)
						upDownThin.Value = upDownThin.Maximum;
					else if (inputValue < upDownThin.Minimum)
						upDownThin.Value = upDownThin.Minimum;
					else
						upDownThin.Value = inputValue;
				}
				else if (edt == edtRowCount)
				{
					// Undo the scaling for a row count. Integer division truncates, so 7.6 gives
					// 760 and then 7.
					inputValue = inputValue / 100;
					if (inputValue > upDownRowCount.Maximum)
						upDownRowCount.Value = upDownRowCount.Maximum;
					else if (inputValue < upDownRowCount.Minimum)
						upDownRowCount.Value = upDownRowCount.Minimum;
					else
						upDownRowCount.Value = inputValue;
				}
			}
			// On success msg is still empty, which clears any earlier error mark on this box.
			errorProvider.SetError(edt, msg);
		}

		private void initForm()
		{
			InitializeComponent();
 
		}
	}
}

/*
 * A modal dialog that collects a main dimension text plus optional upper and lower tolerance
 * texts. The constructor fills the main field from the caller and restores the two tolerance
 * checkboxes and the query toggle from DimSettings; OK writes those three flags back and saves
 * before closing. Each arrow button first records its text box in edt and then opens the shared
 * context menu, whose items paste fixed sequences into that box. After the dialog closes, callers
 * read MainDim, UpDim, DwDim and Query.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyteRel.Plugins.ESKD.Dimensions;
using CyteRel.Plugins.ESKD.Properties;

#endregion

namespace CyteRel.Plugins.ESKD
{
    public class DimValueForm : Form
    {
        /// <summary>
        /// Target of the context-menu pastes. The menu is opened only from the three arrow
        /// handlers, and each sets this first, so an item always acts on the box beside the arrow
        /// that opened it.
        /// </summary>
        private TextBox edt;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal Button butCancel;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal Button butOK;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal CheckBox chBoxTolDw;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal CheckBox chBoxTolUp;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal ContextMenu contextMenu;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal Button butTolDw;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal Button butTolUp;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal TextBox edtTolDw;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal TextBox edtTolUp;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal TextBox edtMainDim;

        private IContainer components;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal GroupBox groupBox1;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal MenuItem mnuBackslash;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal MenuItem mnuPlusmin;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal MenuItem mnuDiam;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal MenuItem mnuDegree;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal MenuItem mnuRough;

        [System.Reflection.Obfuscation(Exclude=true)]
        private Button butMainDim;

        [System.Reflection.Obfuscation(Exclude=true)]
        internal CheckBox chkQuery;

        private ToolTip toolTip;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.butMainDim = new System.Windows.Forms.Button();
            this.butTolDw = new System.Windows.Forms.Button();
            this.chBoxTolDw = new System.Windows.Forms.CheckBox();
            this.chBoxTolUp = new System.Windows.Forms.CheckBox();
            this.butTolUp = new System.Windows.Forms.Button();
            this.edtTolDw = new System.Windows.Forms.TextBox();
            this.edtTolUp = new System.Windows.Forms.TextBox();
            this.edtMainDim = new System.Windows.Forms.TextBox();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.mnuBackslash = new System.Windows.Forms.MenuItem();
            this.mnuPlusmin = new System.Windows.Forms.MenuItem();
            this.mnuDiam = new System.Windows.Forms.MenuItem();
            this.mnuDegree = new System.Windows.Forms.MenuItem();
            this.mnuRough = new System.Windows.Forms.MenuItem();
            this.chkQuery = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.butMainDim);
            this.groupBox1.Controls.Add(this.butTolDw);
            this.groupBox1.Controls.Add(this.chBoxTolDw);
            this.groupBox1.Controls.Add(this.chBoxTolUp);
            this.groupBox1.Controls.Add(this.butTolUp);
            this.groupBox1.Controls.Add(this.edtTolDw);
            this.groupBox1.Controls.Add(this.edtTolUp);
            this.groupBox1.Controls.Add(this.edtMainDim);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // butMainDim
            // 
            this.butMainDim.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.arrow;
            this.butMainDim.Location = new System.Drawing.Point(6, 30);
            this.butMainDim.Name = "butMainDim";
            this.butMainDim.Size = new System.Drawing.Size(20, 20);
            this.butMainDim.TabIndex = 0;
            this.butMainDim.UseVisualStyleBackColor = true;
            this.butMainDim.Click += new System.EventHandler(this.butMainDim_click);
            // 
            // butTolDw
            // 
            this.butTolDw.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.arrow;
            this.butTolDw.Location = new System.Drawing.Point(157, 43);
            this.butTolDw.Name = "butTolDw";
            this.butTolDw.Size = new System.Drawing.Size(20, 20);
            this.butTolDw.TabIndex = 5;
            this.butTolDw.TabStop = false;
            this.butTolDw.Click += new System.EventHandler(this.butTolDw_click);
            // 
            // chBoxTolDw
            // 
            this.chBoxTolDw.Location = new System.Drawing.Point(264, 44);
            this.chBoxTolDw.Name = "chBoxTolDw";
            this.chBoxTolDw.Size = new System.Drawing.Size(64, 16);
            this.chBoxTolDw.TabIndex = 7;
            this.chBoxTolDw.Text = "Нижнее";
            this.chBoxTolDw.CheckStateChanged += new System.EventHandler(this.chBoxTolDw_checkStateChanged);
            // 
            // chBoxTolUp
            // 
            this.chBoxTolUp.Location = new System.Drawing.Point(264, 18);
            this.chBoxTolUp.Name = "chBoxTolUp";
            this.chBoxTolUp.Size = new System.Drawing.Size(64, 16);
            this.chBoxTolUp.TabIndex = 4;
            this.chBoxTolUp.Text = "Верхнее";
            this.chBoxTolUp.CheckStateChanged += new System.EventHandler(this.chBoxTolUp_checkStateChanged);
            // 
            // butTolUp
            // 
            this.butTolUp.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.arrow;
            this.butTolUp.Location = new System.Drawing.Point(157, 17);
            this.butTolUp.Name = "butTolUp";
            this.butTolUp.Size = new System.Drawing.Size(20, 20);
            this.butTolUp.TabIndex = 2;
            this.butTolUp.TabStop = false;
            this.butTolUp.Click += new System.EventHandler(this.butTolUp_click);
            // 
            // edtTolDw
            // 
            this.edtTolDw.AcceptsReturn = true;
            this.edtTolDw.Location = new System.Drawing.Point(180, 42);
            this.edtTolDw.MaxLength = 0;
            this.edtTolDw.Name = "edtTolDw";
            this.edtTolDw.Size = new System.Drawing.Size(74, 21);
            this.edtTolDw.TabIndex = 6;
            this.edtTolDw.Text = "edit2";
            // 
            // edtTolUp
            // 
            this.edtTolUp.AcceptsReturn = true;
            this.edtTolUp.Location = new System.Drawing.Point(180, 16);
            this.edtTolUp.MaxLength = 0;
            this.edtTolUp.Name = "edtTolUp";
            this.edtTolUp.Size = new System.Drawing.Size(74, 21);
            this.edtTolUp.TabIndex = 3;
            this.edtTolUp.Text = "edit2";
            // 
            // edtMainDim
            // 
            this.edtMainDim.AcceptsReturn = true;
            this.edtMainDim.Location = new System.Drawing.Point(28, 30);
            this.edtMainDim.MaxLength = 0;
            this.edtMainDim.Name = "edtMainDim";
            this.edtMainDim.Size = new System.Drawing.Size(120, 21);
            this.edtMainDim.TabIndex = 1;
            this.edtMainDim.Text = "edit1";
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Log_Out_32x32;
            this.butCancel.Location = new System.Drawing.Point(58, 88);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(40, 40);
            this.butCancel.TabIndex = 3;
            this.toolTip.SetToolTip(this.butCancel, "Отменить");
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butOK.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Check_32x32;
            this.butOK.Location = new System.Drawing.Point(12, 88);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(40, 40);
            this.butOK.TabIndex = 2;
            this.toolTip.SetToolTip(this.butOK, "OK");
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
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
            this.mnuBackslash.Text = "Backslash \\";
            this.mnuBackslash.Click += new System.EventHandler(this.mnuBackslash_click);
            // 
            // mnuPlusmin
            // 
            this.mnuPlusmin.Index = 1;
            this.mnuPlusmin.Text = "Плюс/Минус";
            this.mnuPlusmin.Click += new System.EventHandler(this.mnuPlusmin_click);
            // 
            // mnuDiam
            // 
            this.mnuDiam.Index = 2;
            this.mnuDiam.Text = "Диаметр";
            this.mnuDiam.Click += new System.EventHandler(this.mnuDiam_click);
            // 
            // mnuDegree
            // 
            this.mnuDegree.Index = 3;
            this.mnuDegree.Text = "Градус °";
            this.mnuDegree.Click += new System.EventHandler(this.mnuDegree_click);
            // 
            // mnuRough
            // 
            this.mnuRough.Index = 4;
            this.mnuRough.Text = "Чистота";
            this.mnuRough.Click += new System.EventHandler(this.mnuRough_click);
            // 
            // chkQuery
            // 
            this.chkQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkQuery.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkQuery.Checked = true;
            this.chkQuery.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkQuery.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Ask_x32;
            this.chkQuery.Location = new System.Drawing.Point(309, 88);
            this.chkQuery.Name = "chkQuery";
            this.chkQuery.Size = new System.Drawing.Size(40, 40);
            this.chkQuery.TabIndex = 1;
            this.toolTip.SetToolTip(this.chkQuery, "Запрашивать");
            this.chkQuery.CheckedChanged += new System.EventHandler(this.OnAskChanged);
            // 
            // DimValueForm
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(361, 140);
            this.Controls.Add(this.chkQuery);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DimValueForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Значение размера";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The tolerance boxes start empty whatever was typed before; only their checked and
        /// enabled state is restored.
        /// </summary>
        public DimValueForm(string initText)
        {
            this.InitializeComponent();
            this.edtMainDim.Text = initText;
            this.edtTolDw.Text = string.Empty;
            this.edtTolUp.Text = string.Empty;
            this.chBoxTolUp.Checked = DimSettings.Default.LinearDimUp;
            this.chBoxTolDw.Checked = DimSettings.Default.LinearDimDw;
            this.chkQuery.Checked = DimSettings.Default.LinearDimQuery;
            // Called directly so the icon matches the restored state even when setting Checked
            // raised no change event.
            this.OnAskChanged(null, EventArgs.Empty);
            // Needed because CheckStateChanged fires only on a real change: the designer leaves
            // the checkboxes unchecked and the boxes enabled, so a restored false would otherwise
            // leave the box enabled.
            this.enabled(this.edtTolUp, this.chBoxTolUp.Checked);
            this.enabled(this.edtTolDw, this.chBoxTolDw.Checked);
        }

        /// <summary>
        /// Focus is set here rather than in the constructor because a control can take focus only
        /// once the form is visible.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.edtMainDim.SelectAll();
            this.edtMainDim.Focus();
        }

        /// <summary>
        /// The point starts at the control's client width and height, then moves left by its full
        /// width. For a 20×20 button whose client area equals its size, that gives (0, 20), so the
        /// menu opens at the button's bottom-left corner.
        /// </summary>
        private void showContextMenu(Control c)
        {
            Point point = new Point(c.ClientSize);
            point.X -= c.Width;
            this.contextMenu.Show(c, point);
        }

        private void butMainDim_click(object sender, EventArgs e)
        {
            this.edt = this.edtMainDim;
            this.showContextMenu(this.butMainDim);
        }

        private void butTolUp_click(object sender, EventArgs e)
        {
            this.edt = this.edtTolUp;
            this.showContextMenu(this.butTolUp);
        }

        private void butTolDw_click(object sender, EventArgs e)
        {
            this.edt = this.edtTolDw;
            this.showContextMenu(this.butTolDw);
        }

        /// <summary>
        /// The background colour changes together with Enabled, so a disabled box also looks
        /// greyed.
        /// </summary>
        private void enabled(Control c, bool en)
        {
            c.BackColor = (en ? SystemColors.Window : SystemColors.Control);
            c.Enabled = en;
        }

        private void chBoxTolUp_checkStateChanged(object sender, EventArgs e)
        {
            this.enabled(this.edtTolUp, this.chBoxTolUp.Checked);
        }

        private void chBoxTolDw_checkStateChanged(object sender, EventArgs e)
        {
            this.enabled(this.edtTolDw, this.chBoxTolDw.Checked);
        }

        /// <summary>
        /// Paste inserts at the caret of edt and replaces any selected text; the C# literal here is
        /// two backslash characters.
        /// </summary>
        private void mnuBackslash_click(object sender, EventArgs e)
        {
            this.edt.Paste("\\\\");
        }

        private void mnuPlusmin_click(object sender, EventArgs e)
        {
            this.edt.Paste("\\2");
        }

        private void mnuDiam_click(object sender, EventArgs e)
        {
            this.edt.Paste("\\0");
        }

        private void mnuDegree_click(object sender, EventArgs e)
        {
            this.edt.Paste("°");
        }

        private void mnuRough_click(object sender, EventArgs e)
        {
            this.edt.Paste("\\3");
        }

        public bool Query { get { return this.chkQuery.Checked; } }

        public string MainDim { get { return this.edtMainDim.Text; } }

        /// <summary>
        /// When its checkbox is cleared the value is empty even if the box still holds text, so
        /// text left in a disabled box never reaches the caller.
        /// </summary>
        public string UpDim { get { return this.chBoxTolUp.Checked ? this.edtTolUp.Text : string.Empty; } }

        public string DwDim { get { return this.chBoxTolDw.Checked ? this.edtTolDw.Text : string.Empty; } }

        /// <summary>
        /// Only the checkbox states are saved, not the texts. DialogResult is set here because
        /// butOK has no DialogResult of its own, unlike butCancel.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            DimSettings.Default.LinearDimUp = this.chBoxTolUp.Checked;
            DimSettings.Default.LinearDimDw = this.chBoxTolDw.Checked;
            DimSettings.Default.LinearDimQuery = this.chkQuery.Checked;
            DimSettings.Default.Save();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The checkbox looks like a button, so the icon is the only sign of its state; the
        /// constructor also calls this.
        /// </summary>
        private void OnAskChanged(object sender, EventArgs e)
        {
            if (this.chkQuery.Checked)
            {
                this.chkQuery.Image = Resources.Ask_x32;
            }
            else
            {
                this.chkQuery.Image = Resources.DontAsk_x32;
            }
        }
    }
}

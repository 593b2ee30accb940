/*
 * A modal options dialog that lets the user set a text block width and a tab size in spaces,
 * starting from the MuliLine.Default values. The constructor builds the controls and then copies
 * the stored values into them through setParameters. When focus leaves the width box, its text is
 * evaluated; bad input keeps focus there and shows an error, while good input is stored and shown
 * rounded. The spin box writes its value straight into the stored tab count. Callers read
 * TextWidth and SpacesCount after the dialog closes.
 */
namespace CyteRel.Plugins.ESKD.MultiLineText
{
    using System;
    using drarebex.ui;
    using System.ComponentModel;
    using System.Windows.Forms;
    using drarebex.util;
    using drarebex.geom;

    public class OptionForm : System.Windows.Forms.Form
    {
        private double _textWidth = MuliLine.Default.TextBlockWidth;
        private int _spaces = MuliLine.Default.TabSpaces;

        private System.Windows.Forms.ErrorProvider errorProvider;
        // Required designer variable.
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label lblRTab;
        internal System.Windows.Forms.Button butOK;
        internal System.Windows.Forms.Button butCancel;
        internal System.Windows.Forms.NumericUpDown upDownTab;
        internal System.Windows.Forms.Label lblSPC;

        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox edtTextWidth;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label3;
        
        public OptionForm()
        {
            // Required designer support.
            this.InitializeComponent();
            // This must run after InitializeComponent, because it reads the spin box limits and
            // writes to controls that exist only once that call has built them.
            this.setParameters();
        }

        /// <summary>Releases the unmanaged resources and optionally releases the managed resources.</summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Release the designer
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
        }

        public virtual void setParameters()
        {
            this.edtTextWidth.Text = Round.round(_textWidth, Tolerances.ToleranceDistanceDigit);

            // Clamps the stored count into the spin box range before assigning it, because
            // NumericUpDown.Value throws on out-of-range values. For example, 25 with the designer
            // Maximum of 20 becomes 20.
            if (_spaces > (int)this.upDownTab.Maximum)
            {
                _spaces = (int)this.upDownTab.Maximum;
            }
            if (_spaces < (int)this.upDownTab.Minimum)
            {
                _spaces = (int)this.upDownTab.Minimum;
            }
            this.upDownTab.Value = (decimal)_spaces;
        }

        public virtual double TextWidth
        {
            get
            {
                return _textWidth;
            }
        }

        /// <summary>
        /// Both fields are updated as the user edits, so this and TextWidth return the last
        /// accepted edits whichever button closed the dialog.
        /// </summary>
        public virtual int SpacesCount
        {
            get
            {
                return _spaces;
            }
        }

        private void edtTextWidth_leave(object source, EventArgs e)
        {
            string s = string.Empty;

                ArithmeticParser ap = new ArithmeticParser();
                // The parser accepts an arithmetic expression as well as a plain number, and a NaN
                // result is treated as a failed parse.
                double result = ap.Parse(this.edtTextWidth.Text);

                if (double.IsNaN(result))
                {
                    // Focus is kept in the box with its text selected so the user can retype at
                    // once, and _textWidth keeps its last good value.
                    this.ActiveControl = (Control)this.edtTextWidth;
                    this.edtTextWidth.SelectAll();
                    s = MultiLineTextStrings.ID_NUMBER;
                }
                else
                {
                    _textWidth = result;
                    this.edtTextWidth.Text = Round.round(_textWidth, Tolerances.ToleranceDistanceDigit);
                }
 
                // An empty message clears the marker, so a valid entry removes the error left by
                // an earlier failed one.
                this.errorProvider.SetError((Control)this.edtTextWidth, s);
        }

        private void upDownTab_valueChanged(object source, EventArgs e)
        {
            _spaces = (int)this.upDownTab.Value;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForm));
            this.lblRTab = new System.Windows.Forms.Label();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.upDownTab = new System.Windows.Forms.NumericUpDown();
            this.lblSPC = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edtTextWidth = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.upDownTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRTab
            // 
            resources.ApplyResources(this.lblRTab, "lblRTab");
            this.lblRTab.Name = "lblRTab";
            // 
            // butOK
            // 
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Name = "butOK";
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            // 
            // upDownTab
            // 
            this.upDownTab.InterceptArrowKeys = false;
            resources.ApplyResources(this.upDownTab, "upDownTab");
            this.upDownTab.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.upDownTab.Name = "upDownTab";
            this.upDownTab.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.upDownTab.ValueChanged += new System.EventHandler(this.upDownTab_valueChanged);
            // 
            // lblSPC
            // 
            resources.ApplyResources(this.lblSPC, "lblSPC");
            this.lblSPC.Name = "lblSPC";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // edtTextWidth
            // 
            this.edtTextWidth.AcceptsReturn = true;
            resources.ApplyResources(this.edtTextWidth, "edtTextWidth");
            this.edtTextWidth.Name = "edtTextWidth";
            this.edtTextWidth.Leave += new System.EventHandler(this.edtTextWidth_leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // OptionForm
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edtTextWidth);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSPC);
            this.Controls.Add(this.upDownTab);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.lblRTab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.upDownTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

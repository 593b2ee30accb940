/*
 * A modal dialog that collects a name and a positive whole-number count and turns them into a
 * FurReport.AccessorieItem. The caller runs prepareForShow before showing it and getAccessorie
 * after it closes with OK. The m_allOK flag is set when focus leaves the count box, and it gates
 * both closing with OK and building the item. The OK button stays enabled only while the name box
 * has text.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using bCAD_Controls;
using CyteRel.Plugins.Furniture.Properties;

namespace CyteRel.Plugins.Furniture
{
    public class FurReportAddAcc : Form
    {
        #region Components
        [Obfuscation(Exclude = true)]
        internal BreakLine breakLine;
        [Obfuscation(Exclude = true)]
        internal Button butOK;
        [Obfuscation(Exclude = true)]
        internal Button butCancel;
        [Obfuscation(Exclude = true)]
        internal Label lblName;
        [Obfuscation(Exclude = true)]
        internal TextBox edtName;
        [Obfuscation(Exclude = true)]
        internal Label lblCount;
        [Obfuscation(Exclude = true)]
        internal TextBox edtCount;
        private ErrorProvider errorProvider;
        private ToolTip toolTip1;
        private IContainer components;
        #endregion

        private string m_errCap = foStrings.ID_ERROR;
        private string m_errMsg = foStrings.ID_ENTER_HIGHER;
        /// <summary>
        /// Goes false when the count box is left holding non-positive or non-numeric text, and true
        /// again once it holds a valid count.
        /// </summary>
        bool m_allOK;

        public FurReportAddAcc()
        {
            initForm();
            m_allOK = true;
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Public

        /// <summary>
        /// Resets the count to "1" when its text is not a positive integer (for example "0" or
        /// "abc"), and sets the flag so a reused dialog starts valid.
        /// </summary>
        public virtual void prepareForShow()
        {
            edtName.Focus();
            setButOKEnabled();
            if (!isIntValue(edtCount.Text)) edtCount.Text = "1";
            m_allOK = true;
        }

        public virtual FurReport.AccessorieItem getAccessorie()
        {
            // Returns null while the flag marks the count as invalid.
            if (!m_allOK) return null;
            FurReport.AccessorieItem acc = FurReport.AccessorieItem.init(
                edtName.Text, int.Parse(edtCount.Text));
            return acc;
        }
        #endregion

        #region Private
        /// <summary>
        /// Returns true only when Convert.ToInt32 accepts the text and the value is above zero. "5"
        /// gives true; "0", "-2", "x" or an overflowing number give false, because the exception is
        /// swallowed.
        /// </summary>
        private bool isIntValue(string data)
        {
            bool v = false;
            try
            {
                int value = Convert.ToInt32(data);
                v = value > 0;
            }
            catch (Exception)
            {
            }
            return v;
        }

        private void setButOKEnabled()
        {
            butOK.Enabled = !string.IsNullOrEmpty(edtName.Text);
        }
        #endregion

        #region Event Handling
        private void edtName_textChanged(object source, EventArgs e)
        {
            setButOKEnabled();
        }

        private void edtCount_leave(object source, EventArgs e)
        {
            string er = string.Empty;
            if (!isIntValue(edtCount.Text))
            {
                // Keeps focus in the count box with its text selected so the user can retype it at
                // once.
                ActiveControl = edtCount;
                edtCount.SelectAll();
                er = m_errMsg;
                m_allOK = false;
            }
            else
            {
                m_allOK = true;
            }
            // An empty string clears the error icon; the message shows it.
            errorProvider.SetError(edtCount, er);
        }

        private void butOK_click(object source, EventArgs e)
        {
            if (!butOK.Enabled) return;
            // Moving focus to OK first lets edtCount_leave run and refresh m_allOK before the flag
            // is read.
            butOK.Focus();
            if (m_allOK) DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shared Enter handler for both text boxes; the cast assumes the sender is a TextBox.
        /// </summary>
        private void edt_enter(object source, EventArgs e)
        {
            TextBox edt = (TextBox)source;
            edt.SelectAll();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Only wraps InitializeComponent, which builds and lays out the controls.
        /// </summary>
        void initForm()
        {
            #region Managed Code
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            #endregion

        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FurReportAddAcc));
            this.breakLine = new bCAD_Controls.BreakLine();
            this.butOK = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.edtName = new System.Windows.Forms.TextBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.edtCount = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.butCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // breakLine
            // 
            this.breakLine.AccessibleDescription = null;
            this.breakLine.AccessibleName = null;
            resources.ApplyResources(this.breakLine, "breakLine");
            this.breakLine.BackgroundImage = null;
            this.errorProvider.SetError(this.breakLine, resources.GetString("breakLine.Error"));
            this.breakLine.Font = null;
            this.errorProvider.SetIconAlignment(this.breakLine, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("breakLine.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.breakLine, ((int)(resources.GetObject("breakLine.IconPadding"))));
            this.breakLine.Name = "breakLine";
            this.breakLine.TabStop = false;
            this.toolTip1.SetToolTip(this.breakLine, resources.GetString("breakLine.ToolTip"));
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.butOK.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Check_32x32;
            this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
            this.butOK.Font = null;
            this.errorProvider.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
            this.butOK.Name = "butOK";
            this.toolTip1.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
            this.butOK.Click += new System.EventHandler(this.butOK_click);
            // 
            // lblName
            // 
            this.lblName.AccessibleDescription = null;
            this.lblName.AccessibleName = null;
            resources.ApplyResources(this.lblName, "lblName");
            this.errorProvider.SetError(this.lblName, resources.GetString("lblName.Error"));
            this.lblName.Font = null;
            this.errorProvider.SetIconAlignment(this.lblName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblName, ((int)(resources.GetObject("lblName.IconPadding"))));
            this.lblName.Name = "lblName";
            this.toolTip1.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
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
            this.errorProvider.SetIconAlignment(this.edtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtName, ((int)(resources.GetObject("edtName.IconPadding"))));
            this.edtName.Name = "edtName";
            this.toolTip1.SetToolTip(this.edtName, resources.GetString("edtName.ToolTip"));
            this.edtName.Enter += new System.EventHandler(this.edt_enter);
            this.edtName.TextChanged += new System.EventHandler(this.edtName_textChanged);
            // 
            // lblCount
            // 
            this.lblCount.AccessibleDescription = null;
            this.lblCount.AccessibleName = null;
            resources.ApplyResources(this.lblCount, "lblCount");
            this.errorProvider.SetError(this.lblCount, resources.GetString("lblCount.Error"));
            this.lblCount.Font = null;
            this.errorProvider.SetIconAlignment(this.lblCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCount.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblCount, ((int)(resources.GetObject("lblCount.IconPadding"))));
            this.lblCount.Name = "lblCount";
            this.toolTip1.SetToolTip(this.lblCount, resources.GetString("lblCount.ToolTip"));
            // 
            // edtCount
            // 
            this.edtCount.AcceptsReturn = true;
            this.edtCount.AccessibleDescription = null;
            this.edtCount.AccessibleName = null;
            resources.ApplyResources(this.edtCount, "edtCount");
            this.edtCount.BackgroundImage = null;
            this.errorProvider.SetError(this.edtCount, resources.GetString("edtCount.Error"));
            this.edtCount.Font = null;
            this.errorProvider.SetIconAlignment(this.edtCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtCount.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtCount, ((int)(resources.GetObject("edtCount.IconPadding"))));
            this.edtCount.Name = "edtCount";
            this.toolTip1.SetToolTip(this.edtCount, resources.GetString("edtCount.ToolTip"));
            this.edtCount.Enter += new System.EventHandler(this.edt_enter);
            this.edtCount.Leave += new System.EventHandler(this.edtCount_leave);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Log_Out_32x32;
            this.errorProvider.SetError(this.butCancel, resources.GetString("butCancel.Error"));
            this.butCancel.Font = null;
            this.errorProvider.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
            this.butCancel.Name = "butCancel";
            this.toolTip1.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            // 
            // FurReportAddAcc
            // 
            this.AcceptButton = this.butOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.edtCount);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.edtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.breakLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FurReportAddAcc";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}

/*
 * A modal dialog for renaming an item, either as one name or as three name parts. The caller picks
 * the mode by calling setNameString or setNameStrings before showing it. That sets m_multiString,
 * switches which controls are visible and resizes the form. On OK the visible text is trimmed and
 * stored back only if the first field is not blank; otherwise an error icon appears and the dialog
 * stays open. The caller then reads the result through getNameString or getNameStrings, and the
 * form size is restored on construction and saved on closing through Settings.
 */
using System;
using System.Windows.Forms;
using fo;

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Zusammenfassung für RenameForm.
	/// </summary>
	public class RenameForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Three-part name used in multi mode; slots 0, 1 and 2 map to the type, dimension and
        /// material boxes and are overwritten on OK.
        /// </summary>
        private string[] m_nameA;
        [System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblCaption;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtName;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butOK;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.ErrorProvider errorProvider;
        /// <summary>
        /// True after setNameStrings, false after setNameString; it decides which controls show and
        /// which box OK validates.
        /// </summary>
        private bool m_multiString;
        private System.ComponentModel.IContainer components;
        [System.Reflection.Obfuscation(Exclude = true)]
        public GroupBox grBoxName;
        [System.Reflection.Obfuscation(Exclude = true)]
        public TextBox edtMaterialName;
        [System.Reflection.Obfuscation(Exclude = true)]
        public TextBox edtDimentionType;
        [System.Reflection.Obfuscation(Exclude = true)]
        public TextBox edtTypeName;
        /// <summary>
        /// Single-mode result; it keeps its previous value when the dialog is cancelled.
        /// </summary>
        private string m_name=string.Empty;

		public RenameForm()
		{
            InitializeComponent();
            // The placeholder puts the form in single mode first, then the saved size is applied,
            // so a stored size overrides the height that setControlVis set.
            setNameString("Test");
            OnLoadPosition();
            setLanguage();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }

        private void setLanguage()
        {
            Text = foStrings.ID_RENAME_ITEM;
            lblCaption.Text = foStrings.IDS_DESIGNATION;
            grBoxName.Text = foStrings.IDS_DESIGNATION;
        }
        private void setControlVis()
        {
            bool visible = !m_multiString;
            lblCaption.Visible = visible;
            edtName.Visible = visible;
            grBoxName.Visible = m_multiString;
            // Multi mode needs a taller form (132 instead of 94 pixels) to fit the group box.
            if (m_multiString) Height = 132;
            else Height = 94;
        }

        public  virtual void setNameString(string name)
        {
            // Null or empty input is ignored, leaving both the mode and the previous name
            // unchanged.
            if(String.IsNullOrEmpty(name))return;
            m_multiString = false;
            setControlVis();
            m_name = String.Copy(name);
            edtName.Text = name;
        }
        public virtual void setNameStrings(string[] name)
        {
            m_multiString = true;
            setControlVis();
            // Callers must pass at least three elements, because indexes 0 to 2 are read directly
            // below.
            m_nameA = fo.FurUtil.getStrings(name);
            edtTypeName.Text= name[0];
            edtDimentionType.Text = name[1];
            edtMaterialName.Text= name[2];
        }
        public virtual string getNameString()
        {
            return m_name;
        }
        public virtual string[] getNameStrings()
        {
            return FurUtil.getStrings(m_nameA);
        }

        /// <summary>
        /// Passes when the text has at least one non-whitespace character, so "  a " passes and "
        /// " fails.
        /// </summary>
        private bool isOKString(TextBox edt)
		{
			string n = edt.Text;
			n = n.Trim();
			if(n.Length > 0) return true;
			return false;
		}

		private void butOK_click(object source, System.EventArgs e)
		{
            TextBox n;
            // In multi mode only the type name box is checked; the other two may be blank and are
            // stored trimmed.
            if (m_multiString)
            {
                n = edtTypeName;
                if (isOKString(n))
                {
                    m_nameA[0] = edtTypeName.Text.Trim();
                    m_nameA[1] = edtDimentionType.Text.Trim();
                    m_nameA[2] = edtMaterialName.Text.Trim();
                    DialogResult = DialogResult.OK;
                    return;
                }
            }
            else
            {
                n = edtName;
                if (isOKString(n))
                {
                    m_name = edtName.Text.Trim();
                    DialogResult = DialogResult.OK;
                    return;
                }
            }
			// Reached only when the check failed, so DialogResult stays unset, the form remains
			// open and focus returns to the empty box.
			n.Focus();
			errorProvider.SetError(n, CyteRel.Plugins.Furniture.foStrings.IDS_ENTER_TITLE);
		}

		/// <summary>
		/// Selecting everything on entry lets typing replace the current text at once.
		/// </summary>
		private void edit_enter(object source, System.EventArgs e)
		{
			((TextBox)source).SelectAll();
		}
        private void OnLoadPosition()
        {
            System.Drawing.Size size = new System.Drawing.Size(Settings.Default.RenameStartW, Settings.Default.RenameStartH);

            // Size
            if ((size.Height == 0) || (size.Width == 0)) return;
            this.Size = size;
        }
        private void OnSavePosition()
        {
            System.Drawing.Size size = this.Size;
            System.Drawing.Point pos = this.Location;

            Settings.Default.RenameStartW = size.Width;
            Settings.Default.RenameStartH = size.Height;
            Settings.Default.Save();
        }
        /// <summary>
        /// The size is saved on every close, including Cancel.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            OnSavePosition();
            base.OnClosing(e);
        }
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameForm));
            this.lblCaption = new System.Windows.Forms.Label();
            this.edtName = new System.Windows.Forms.TextBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.grBoxName = new System.Windows.Forms.GroupBox();
            this.edtTypeName = new System.Windows.Forms.TextBox();
            this.edtDimentionType = new System.Windows.Forms.TextBox();
            this.edtMaterialName = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.grBoxName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AccessibleDescription = null;
            this.lblCaption.AccessibleName = null;
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.errorProvider.SetError(this.lblCaption, resources.GetString("lblCaption.Error"));
            this.lblCaption.Font = null;
            this.errorProvider.SetIconAlignment(this.lblCaption, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCaption.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblCaption, ((int)(resources.GetObject("lblCaption.IconPadding"))));
            this.lblCaption.Name = "lblCaption";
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
            this.edtName.Enter += new System.EventHandler(this.edit_enter);
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
            this.butOK.Font = null;
            this.errorProvider.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
            this.butOK.Name = "butOK";
            this.butOK.Click += new System.EventHandler(this.butOK_click);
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
            // grBoxName
            // 
            this.grBoxName.AccessibleDescription = null;
            this.grBoxName.AccessibleName = null;
            resources.ApplyResources(this.grBoxName, "grBoxName");
            this.grBoxName.BackgroundImage = null;
            this.grBoxName.Controls.Add(this.edtTypeName);
            this.grBoxName.Controls.Add(this.edtDimentionType);
            this.grBoxName.Controls.Add(this.edtMaterialName);
            this.errorProvider.SetError(this.grBoxName, resources.GetString("grBoxName.Error"));
            this.grBoxName.Font = null;
            this.errorProvider.SetIconAlignment(this.grBoxName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grBoxName, ((int)(resources.GetObject("grBoxName.IconPadding"))));
            this.grBoxName.Name = "grBoxName";
            this.grBoxName.TabStop = false;
            // 
            // edtTypeName
            // 
            this.edtTypeName.AcceptsReturn = true;
            this.edtTypeName.AccessibleDescription = null;
            this.edtTypeName.AccessibleName = null;
            resources.ApplyResources(this.edtTypeName, "edtTypeName");
            this.edtTypeName.BackgroundImage = null;
            this.errorProvider.SetError(this.edtTypeName, resources.GetString("edtTypeName.Error"));
            this.edtTypeName.Font = null;
            this.errorProvider.SetIconAlignment(this.edtTypeName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtTypeName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtTypeName, ((int)(resources.GetObject("edtTypeName.IconPadding"))));
            this.edtTypeName.Name = "edtTypeName";
            this.edtTypeName.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtDimentionType
            // 
            this.edtDimentionType.AcceptsReturn = true;
            this.edtDimentionType.AccessibleDescription = null;
            this.edtDimentionType.AccessibleName = null;
            resources.ApplyResources(this.edtDimentionType, "edtDimentionType");
            this.edtDimentionType.BackgroundImage = null;
            this.errorProvider.SetError(this.edtDimentionType, resources.GetString("edtDimentionType.Error"));
            this.edtDimentionType.Font = null;
            this.errorProvider.SetIconAlignment(this.edtDimentionType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDimentionType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtDimentionType, ((int)(resources.GetObject("edtDimentionType.IconPadding"))));
            this.edtDimentionType.Name = "edtDimentionType";
            this.edtDimentionType.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtMaterialName
            // 
            this.edtMaterialName.AcceptsReturn = true;
            this.edtMaterialName.AccessibleDescription = null;
            this.edtMaterialName.AccessibleName = null;
            resources.ApplyResources(this.edtMaterialName, "edtMaterialName");
            this.edtMaterialName.BackgroundImage = null;
            this.errorProvider.SetError(this.edtMaterialName, resources.GetString("edtMaterialName.Error"));
            this.edtMaterialName.Font = null;
            this.errorProvider.SetIconAlignment(this.edtMaterialName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtMaterialName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtMaterialName, ((int)(resources.GetObject("edtMaterialName.IconPadding"))));
            this.edtMaterialName.Name = "edtMaterialName";
            this.edtMaterialName.Enter += new System.EventHandler(this.edit_enter);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // RenameForm
            // 
            this.AcceptButton = this.butOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.grBoxName);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.edtName);
            this.Controls.Add(this.lblCaption);
            this.DoubleBuffered = true;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RenameForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grBoxName.ResumeLayout(false);
            this.grBoxName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}

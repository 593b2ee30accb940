/*
 * A modal rename dialog that edits either one name or three names (type, dimension, material),
 * chosen by whichever setter the caller calls before showing it. After the dialog returns OK, the
 * caller reads NameString or getNameStrings. OK trims the input and accepts it only when the
 * checked field is not blank; otherwise focus returns to that field and an error icon is shown.
 * The window size is restored from application settings in the constructor and written back on
 * every close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace CyteRel.Plugins.Furniture.MaterialEditor
{
	public class RenameForm : System.Windows.Forms.Form
	{
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblCaption;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtName;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butOK;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butCancel;
		/// <summary>
		/// Single-mode result; holds the trimmed text only after a successful OK.
		/// </summary>
		private string m_name = string.Empty;
		[Obfuscation(Exclude=true)]
		public System.Windows.Forms.GroupBox grBoxName;
		[Obfuscation(Exclude=true)]
		public System.Windows.Forms.TextBox edtMaterialName;
		[Obfuscation(Exclude=true)]
		public System.Windows.Forms.TextBox edtDimentionType;
		[Obfuscation(Exclude=true)]
		public System.Windows.Forms.TextBox edtTypeName;
		/// <summary>
		/// Three-slot working array for multi mode, written at indices 0 to 2 on OK; null until
		/// setNameStrings runs.
		/// </summary>
		string[] m_nameA=null;

		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Decides which controls are visible and which branch the OK handler validates.
		/// </summary>
		private bool m_multiString = false;

		private System.ComponentModel.IContainer components;

		public RenameForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Starts the dialog in single-name mode.
			this.setNameString("Test");
			// Runs after setNameString, so a saved size replaces the 94-pixel height, until a
			// later setter resets the height.
			OnLoadPosition();
			setLanguage();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region LANGUAGE

		private void setLanguage()
		{
			Text = foStrings.ID_RENAME_ITEM;
			lblCaption.Text = foStrings.IDS_DESIGNATION;
			grBoxName.Text = foStrings.IDS_DESIGNATION;
		}		
		#endregion


		#region SETUP DIALOG
		private void setControlVis()
		{
			bool bval = !m_multiString;
			this.lblCaption.Visible = bval;
			this.edtName.Visible = bval;
			grBoxName.Visible = m_multiString;

			// The taller height leaves room for the three-field group box.
			if(m_multiString) this.Height = 132;
			else this.Height = 94;
		}

		public virtual void setNameString(string name)
		{
			// A null or empty name leaves the previous mode and text unchanged.
			if (string.IsNullOrEmpty(name))
				return;
			m_multiString = false;
			this.setControlVis();
			m_name = string.Copy(name);
			this.edtName.Text = name;
		}

		public virtual void setNameStrings(string[] name)
		{
			m_multiString = true;
			this.setControlVis();

			m_nameA = fo.FurUtil.getStrings(name);
			// Reads indices 0 to 2, so the caller must pass at least three strings.
			this.edtTypeName.Text = name[0];
			this.edtDimentionType.Text = name[1];
			this.edtMaterialName.Text = name[2];
		}
		public virtual string NameString
		{
			get
			{
				return m_name;
			}
		}
		public virtual string[] getNameStrings()
		{
			return fo.FurUtil.getStrings(m_nameA);
		}
		#endregion
		#region DIALOG HANDLERS

		/// <summary>
		/// Whitespace-only text counts as empty.
		/// </summary>
		private bool isOKString(TextBox edt)
		{
			String str = edt.Text.Trim();
			return (str.Length>0)?true:false;
		}


		private void butOK_click(object source,System.EventArgs e)
		{
			TextBox edt=null;
			// In multi mode only the type name must be non-blank; the other two may be empty.
			if(m_multiString)
			{
				edt=this.edtTypeName;
				if(this.isOKString(edt))
				{
					m_nameA[0]= this.edtTypeName.Text.Trim();
					m_nameA[1]= this.edtDimentionType.Text.Trim();
					m_nameA[2]= this.edtMaterialName.Text.Trim();
					// Setting DialogResult closes the modal dialog.
					this.DialogResult = DialogResult.OK;
					return;
				}
			}
			else
			{
				edt=this.edtName;
				if(this.isOKString(edt))
				{
					m_name= this.edtName.Text.Trim();
					this.DialogResult= DialogResult.OK;
					return;
				}
			}
			// Reached only when validation fails, so the dialog stays open.
			edt.Focus();
			this.errorProvider.SetError(edt,foStrings.IDS_ENTER_TITLE); 
		}
		/// <summary>
		/// Selecting all on entry lets typing replace the whole value.
		/// </summary>
		private void edit_enter(object source,System.EventArgs e)
		{
			((TextBox)source).SelectAll();
		}
		#endregion


		#region SAVE/LOAD POSITION
		private void OnLoadPosition()
		{
			Size aSize =new Size(Settings.Default.RenameStartW, Settings.Default.RenameStartH);
			// A zero dimension means no size has been saved, so the designer size is kept.
			if (aSize.Height==0 || aSize.Width==0)
				return;
			Size = aSize;
		}
		private void OnSavePosition()
		{
			Size aSize = Size;
			aSize.Width =this.Width;
			aSize.Height= this.Height; 
			System.Drawing.Point aPos = this.Location;

			Settings.Default.RenameStartW = aSize.Width;
			Settings.Default.RenameStartH = aSize.Height;
			Settings.Default.Save();
			return;
		}

		/// <summary>
		/// Saves the size on every close, including Cancel.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			this.OnSavePosition();
			base.OnClosing (e);
		}

		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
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
			this.toolTip.SetToolTip(this.lblCaption, resources.GetString("lblCaption.ToolTip"));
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
			this.toolTip.SetToolTip(this.edtName, resources.GetString("edtName.ToolTip"));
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
			this.butOK.Image =  CyteRel.Plugins.Furniture.Properties.Resources.Check_32x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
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
			this.butCancel.Image =  CyteRel.Plugins.Furniture.Properties.Resources.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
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
			this.toolTip.SetToolTip(this.grBoxName, resources.GetString("grBoxName.ToolTip"));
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
			this.toolTip.SetToolTip(this.edtTypeName, resources.GetString("edtTypeName.ToolTip"));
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
			this.toolTip.SetToolTip(this.edtDimentionType, resources.GetString("edtDimentionType.ToolTip"));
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
			this.toolTip.SetToolTip(this.edtMaterialName, resources.GetString("edtMaterialName.ToolTip"));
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
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.grBoxName.ResumeLayout(false);
			this.grBoxName.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

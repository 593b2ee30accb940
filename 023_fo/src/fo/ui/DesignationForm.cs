/*
 * A modal dialog that asks for one line of text under a caption label and closes with OK only when
 * the trimmed text is non-empty. Callers can replace the button texts, the label and the warning
 * shown for blank input. Cancel closes through the form's CancelButton. Activating the form
 * selects the existing text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace fo.ui
{
	using Label = System.Windows.Forms.Label;
	/// <summary>
	/// Summary description for DialogDesignation.
	/// </summary>
	public class DesignationForm : Form
	{
		[Obfuscation(Exclude = true)]
		internal TextBox edtData;
		[Obfuscation(Exclude = true)]
		internal Label lblDesignation;
		[Obfuscation(Exclude = true)]
		internal Button butOK;
		[Obfuscation(Exclude = true)]
		internal Button butCancel;

		/// <summary>
		/// Both error strings are static, so changing them through setErrorCaption_Text or
		/// setErrorText_Text affects every instance of this dialog, not only the current one.
		/// </summary>
		private static string ERROR_CAPTION = "Error";
		private static string ERROR_TEXT = "The m_name must be set.";

		internal Container components = new Container();

		public DesignationForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated (e);
			// Selecting everything on activation means typing replaces the prefilled value instead
			// of appending to it.
			edtData.SelectAll();
		}

		public void setOK_Text(string text)
		{
			this.butOK.Text = text;
		}

		public void setCancel_Text(string text)
		{
			this.butCancel.Text = text;
		}

		public virtual void setDesidnation_Text(string text)
		{
			this.lblDesignation.Text = text;
		}

		public virtual void setErrorCaption_Text(string text)
		{
			ERROR_CAPTION = text;
		}

		public virtual void setErrorText_Text(string text)
		{
			ERROR_TEXT = text;
		}

		public string DataString
		{
			// The getter trims, so input made only of spaces reads as an empty string in
			// butOK_click.
			get { return edtData.Text.Trim(); }
			set { this.edtData.Text = value; }
		}

		//-------------------------------
		// events
		//-------------------------------
		private void edit_enter(object source, EventArgs e)
		{
			((TextBox) source).SelectAll();
		}

		private void butOK_click(object source, EventArgs e)
		{
			string v = DataString;
			if (v == null || v.Length == 0)
			{
				MessageBox.Show(this,ERROR_TEXT, ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Returning without setting DialogResult keeps the dialog open after the warning,
				// so the user can correct the entry.
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DesignationForm));
			this.edtData = new TextBox();
			this.lblDesignation = new Label();
			this.butOK = new Button();
			this.butCancel = new Button();
			this.SuspendLayout();
			// 
			// edtData
			// 
			this.edtData.AcceptsReturn = true;
			this.edtData.AccessibleDescription = null;
			this.edtData.AccessibleName = null;
			resources.ApplyResources(this.edtData, "edtData");
			this.edtData.BackgroundImage = null;
			this.edtData.Font = null;
			this.edtData.Name = "edtData";
			this.edtData.Enter += new EventHandler(this.edit_enter);
			// 
			// lblDesignation
			// 
			this.lblDesignation.AccessibleDescription = null;
			this.lblDesignation.AccessibleName = null;
			resources.ApplyResources(this.lblDesignation, "lblDesignation");
			this.lblDesignation.Font = null;
			this.lblDesignation.Name = "lblDesignation";
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.butOK.Font = null;
			this.butOK.Name = "butOK";
			this.butOK.Click += new EventHandler(this.butOK_click);
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = DialogResult.Cancel;
			this.butCancel.Font = null;
			this.butCancel.Name = "butCancel";
			// 
			// DesignationForm
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.lblDesignation);
			this.Controls.Add(this.edtData);
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DesignationForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

/*
 * Shows a small fixed-size dialog that asks for one non-empty text entry. The caller can change
 * the label, button and error texts through the setters, pre-fill or read the entry via
 * DataString, and check DialogResult after the dialog closes. OK closes the dialog only when the
 * trimmed entry is non-empty. Otherwise it shows a warning and leaves the dialog open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace drarebex.sydevia
{
	public class DesignationForm : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.TextBox edtData;
		internal System.Windows.Forms.Label lblDesignation;
		internal System.Windows.Forms.Button butOK;
		internal System.Windows.Forms.Button butCancel;
		internal System.ComponentModel.Container components = new System.ComponentModel.Container();

		/// <summary>
		/// Default caption and text for the empty-entry warning. They are static, so the setters
		/// below change them for every instance in the process, not just one form.
		/// </summary>
		private static string ERROR_CAPTION     = "Ошибка";
		private static string ERROR_TEXT        = "Необходимо ввести наименование";

		public DesignationForm()
		{
			//
			// Required for Windows Form Designer support
			//
			this.initForm();
		}

		//	allow normal DesignationForm disposal
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			//	call base
			base.Dispose(disposing);
		}

		//	define button text through function
		public virtual void setOK_Text(string text)
		{
			this.butOK.Text = text;
		}

		public virtual void setCancel_Text(string text)
		{
			this.butCancel.Text = text;
		}

		public virtual void setDesidnation_Text(string text)
		{
			this.lblDesignation.Text = text;
		}

		//	get error message from caller
		public virtual void setErrorCaption_Text(string text)
		{
			// Writes the shared static field, so the new caption also applies to all other
			// DesignationForm instances.
			ERROR_CAPTION = text;
		}

		//	get error message from caller
		public virtual void setErrorText_Text(string text)
		{
			ERROR_TEXT = text;
		}

		//*****************************************************************************
		//*****************************************************************************
		//	Beginn:	Properties

		public virtual string DataString
		{
			get 
			{
				// Trimmed, so an entry of only spaces reads as empty and fails the OK check.
				return this.edtData.Text.Trim();
			}

			set 
			{
				this.edtData.Text = value;
			}
		}
		//	End:	Properties
		//*****************************************************************************
		//*****************************************************************************

		//*****************************************************************************
		//*****************************************************************************
		//	Beginn:	Events

		//	edit_enter: we need this event for selecting the text
		private void edit_enter(object source, System.EventArgs e)
		{
			((System.Windows.Forms.TextBox) source).SelectAll();
		}

		//	butOK_click-handler
		private void butOK_click(object source, System.EventArgs e)
		{
			//	overrule default-behaviour.
			string buf = this.DataString;
			//	check for valid entry
			if ((buf == null) || (buf.Length == 0))
			{
				// DialogResult is not set on this path, so the modal dialog stays open for another
				// try.
				System.Windows.Forms.MessageBox.Show(this, ERROR_TEXT, ERROR_CAPTION, 
													 System.Windows.Forms.MessageBoxButtons.OK, 
													 System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			//	OK, close form...
			else
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		//	End:	Events
		//*****************************************************************************
		//*****************************************************************************

		private void initForm()
		{
			// The controls are created here, so the setters and DataString work only after the
			// constructor has run. OK is the AcceptButton, so Enter runs the validation. Cancel is
			// the CancelButton with DialogResult Cancel, so Escape or Cancel closes the dialog
			// without any check.
			this.InitializeComponent();
		}


		[System.STAThread]
		public static void Main(string[] args)
		{
			// Runs the dialog as the main form when launched on its own.
			System.Windows.Forms.Application.Run(new DesignationForm());
		}

		//*****************************************************************************
		//*****************************************************************************
		//	Beginn:	Designer controlled Inits

		private void InitializeComponent()
		{
			this.SuspendLayout();

			//	edtData
			this.edtData = new System.Windows.Forms.TextBox();
			this.edtData.MaxLength  = 0;
			this.edtData.AcceptsReturn = true;
			this.edtData.Location   = new System.Drawing.Point(104, 8);
			this.edtData.Size    = new System.Drawing.Size(new System.Drawing.Point(192,20));
			this.edtData.TabIndex   = 1;
			this.edtData.Text       = "edtData";
			this.edtData.Enter += new System.EventHandler(this.edit_enter);

			//	lblDesignation
			this.lblDesignation = new System.Windows.Forms.Label();
			this.lblDesignation.Location = new System.Drawing.Point(8, 11);
			this.lblDesignation.Size  = new System.Drawing.Size(new System.Drawing.Point(96,16));
			this.lblDesignation.TabIndex  = 0;
			this.lblDesignation.TabStop   = false;
			this.lblDesignation.Text      = "Наименование";

			//	butOK
			this.butOK   = new System.Windows.Forms.Button();
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butOK.Location  = new System.Drawing.Point(72, 40);
			this.butOK.Size   = new System.Drawing.Size(new System.Drawing.Point(75,23));
			this.butOK.TabIndex  = 2;
			this.butOK.Text      = "OK";
			this.butOK.Click    += new System.EventHandler(this.butOK_click);

			//	butCancel
			this.butCancel = new System.Windows.Forms.Button();
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butCancel.Location  = new System.Drawing.Point(152, 40);
			this.butCancel.Size   = new System.Drawing.Size(new System.Drawing.Point(75,23));
			this.butCancel.TabIndex  = 3;
			this.butCancel.Text      = "Отмена";
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;

			//	Form-props
			this.Text        = "DesignationForm";
			this.AcceptButton  = (System.Windows.Forms.IButtonControl)(this.butOK);
			this.AutoScaleBaseSize = new System.Drawing.Size(new System.Drawing.Point(5,13));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.CancelButton  = (System.Windows.Forms.IButtonControl)(this.butCancel);
			this.ClientSize    = new System.Drawing.Size(new System.Drawing.Point(302,69));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar  = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.butCancel, this.butOK, this.lblDesignation, this.edtData});

			this.ResumeLayout(false);
		}

		//	End:	Designer controlled Inits
		//*****************************************************************************
		//*****************************************************************************
	}
}

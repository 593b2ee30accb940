/*
 * A small fixed-size dialog that asks for one name, with a text box above OK and Cancel buttons.
 * SetName reads and writes the box's text directly, so text set before showing appears prefilled.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CyteRel.WinApp
{
	/// <summary>Asks for the name of a set of values (a new one, or a new name for one).</summary>
	public class NamedSet : Form
	{
		private readonly TextBox _edtName;

		public NamedSet()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 80);

			_edtName = new TextBox();
			_edtName.Name = "edtName";
			_edtName.SetBounds(10, 12, 300, 20);

			Button ok = new Button();
			ok.Name = "btnOk";
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(154, 46, 75, 23);

			Button cancel = new Button();
			cancel.Name = "btnCancel";
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(235, 46, 75, 23);

			Controls.AddRange(new Control[] { _edtName, ok, cancel });
			// Enter presses OK and Escape presses Cancel. When the dialog is shown modally, the
			// pressed button's DialogResult becomes the dialog's result and closes it.
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public string SetName
		{
			get { return _edtName.Text; }
			set { _edtName.Text = value; }
		}
	}
}

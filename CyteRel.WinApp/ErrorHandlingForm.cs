using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyteRel.WinApp
{
	/// <summary>
	/// Base form of the dialogs of the plug-in tools. It keeps the input errors its fields report
	/// (OnInputError with an empty text clears a field's error); HasErrors tells whether any is left.
	/// </summary>
	public class ErrorHandlingForm : Form
	{
		private readonly Dictionary<object, string> _inputErrors = new Dictionary<object, string>();

		public ErrorHandlingForm()
		{
		}

		protected bool HasErrors
		{
			get { return _inputErrors.Count > 0; }
		}

		protected void OnInputError(object sender, string error)
		{
			if (string.IsNullOrEmpty(error))
				_inputErrors.Remove(sender);
			else
				_inputErrors[sender] = error;
		}
	}
}

using System;
using System.Windows.Forms;

namespace CyteRel.WinApp
{
	/// <summary>
	/// Base form of the dialogs of the plug-in tools.
	/// </summary>
	public class ErrorHandlingForm : Form
	{
		public ErrorHandlingForm()
		{
		}
	}
}

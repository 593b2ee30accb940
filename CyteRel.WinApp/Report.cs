using System;
using System.Windows.Forms;

namespace CyteRel.WinApp
{
	/// <summary>Reports errors to the user.</summary>
	public static class Report
	{
		/// <summary>
		/// Shows the exception's message, with the messages of its inner exceptions, in an error
		/// box.
		/// </summary>
		public static void Exception(Exception ex)
		{
			string text = ex.Message;
			for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
				text += Environment.NewLine + inner.Message;
			MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}

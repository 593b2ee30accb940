using System.Windows.Forms;

namespace drarebex.ui
{
	/// <summary>
	/// Message boxes of the plug-ins: the text, and a caption and buttons where given.
	/// </summary>
	public static class MsgBox
	{
		public static DialogResult show(string text)
		{
			return MessageBox.Show(text);
		}

		public static DialogResult show(string text, string caption)
		{
			return MessageBox.Show(text, caption);
		}

		public static DialogResult show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
		{
			return MessageBox.Show(owner, text, caption, buttons);
		}
	}
}

/*
 * Check box whose native button window is created with the BS_MULTILINE style, so its caption can
 * wrap onto several lines.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace fo.ui
{
	/// <summary>
	/// Расширенный CheckBox
	/// </summary>
	[ToolboxItem(true)]
	public class CheckBoxEx : CheckBox
	{
		private const int BS_MULTILINE = 0x2000;

		[Browsable(false)]
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams	cp = base.CreateParams;
				cp.Style |= BS_MULTILINE;
				return cp;
			}
		}
	}
}

using System.Drawing;

namespace CyteRel.Plugins.Furniture.MaterialEditor
{
	/// <summary>
	/// The colour of a visual property (written from EditVisualProp, its only user): the swatch button of
	/// CyteRel.WinApp, whose click opens the colour dialog; DlgColor is the colour shown.
	/// </summary>
	public class ColorDlg : CyteRel.WinApp.ColorButton
	{
		public Color DlgColor
		{
			get { return Color; }
			set { Color = value; }
		}
	}
}

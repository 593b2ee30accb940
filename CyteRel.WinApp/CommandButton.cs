using System.Drawing;
using System.Windows.Forms;

namespace CyteRel.WinApp
{
	/// <summary>
	/// A large command button: its image keeps ImageMargin from the edge, and ImagePadding lies
	/// between the image and the text.
	/// </summary>
	public class CommandButton : Button
	{
		private Size _imageMargin;
		private Size _imagePadding;

		public Size ImageMargin
		{
			get { return _imageMargin; }
			set { _imageMargin = value; ApplyLayout(); }
		}

		public Size ImagePadding
		{
			get { return _imagePadding; }
			set { _imagePadding = value; ApplyLayout(); }
		}

		private void ApplyLayout()
		{
			Padding = new Padding(_imageMargin.Width, _imageMargin.Height, _imageMargin.Width, _imageMargin.Height);
			TextImageRelation = TextImageRelation.ImageBeforeText;
			ImageAlign = ContentAlignment.MiddleLeft;
			TextAlign = ContentAlignment.MiddleLeft;
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyteRel.WinApp
{
	/// <summary>
	/// A button that shows a colour as a swatch and lets the user pick another with the colour
	/// dialog.
	/// </summary>
	public class ColorButton : Button
	{
		private Color _color = Color.Black;

		public event EventHandler ColorChanged;

		public Color Color
		{
			get { return _color; }
			set
			{
				_color = value;
				Invalidate();
				if (ColorChanged != null)
					ColorChanged(this, EventArgs.Empty);
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = _color;
				if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
					Color = dialog.Color;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle swatch = ClientRectangle;
			swatch.Inflate(-6, -6);
			if (swatch.Width <= 0 || swatch.Height <= 0)
				return;
			using (Brush brush = new SolidBrush(_color))
				e.Graphics.FillRectangle(brush, swatch);
			e.Graphics.DrawRectangle(SystemPens.ControlDark, swatch);
		}
	}
}

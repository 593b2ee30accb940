using System.Drawing;
using System.Drawing.Drawing2D;

namespace CyteRel.Works.Core.GdiPlus
{
	/// <summary>
	/// Line styles offered in settings lists, by index: solid, dash, dot, dash-dot, dash-dot-dot.
	/// An index out of the list gives the solid line.
	/// </summary>
	public static class DrawDashStyle
	{
		private static readonly DashStyle[] _all =
		{
			DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot, DashStyle.DashDotDot
		};

		/// <summary>
		/// A black pen of the style: one unit wide for the screen, two for print.
		/// </summary>
		public static Pen FindSuitable(int index, bool screen)
		{
			Pen pen = new Pen(Color.Black, screen ? 1.0f : 2.0f);
			pen.DashStyle = index >= 0 && index < _all.Length ? _all[index] : DashStyle.Solid;
			return pen;
		}
	}
}

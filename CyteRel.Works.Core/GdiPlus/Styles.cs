using System.Drawing;
using System.Drawing.Drawing2D;

namespace CyteRel.Works.Core.GdiPlus
{
	/// <summary>
	/// Fill styles offered in settings lists, by index: 0 a solid fill, then hatches. An index
	/// out of the list gives the solid fill.
	/// </summary>
	public class Styles
	{
		private static readonly Styles[] _all =
		{
			new Styles(null),
			new Styles(HatchStyle.BackwardDiagonal),
			new Styles(HatchStyle.ForwardDiagonal),
			new Styles(HatchStyle.DiagonalCross),
			new Styles(HatchStyle.Cross),
			new Styles(HatchStyle.Horizontal),
			new Styles(HatchStyle.Vertical),
			new Styles(HatchStyle.Percent50),
		};

		private readonly HatchStyle? _hatch;

		private Styles(HatchStyle? hatch)
		{
			_hatch = hatch;
		}

		public static Styles FindSuitable(int index)
		{
			return index >= 0 && index < _all.Length ? _all[index] : _all[0];
		}

		/// <summary>A solid brush of the colour, or its hatch in the colour over white.</summary>
		public Brush CreateBrush(Color color)
		{
			if (_hatch == null)
				return new SolidBrush(color);
			return new HatchBrush(_hatch.Value, color, Color.White);
		}
	}
}

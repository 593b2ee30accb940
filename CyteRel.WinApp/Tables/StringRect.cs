using System.Drawing;
using System.Drawing.Drawing2D;

namespace CyteRel.WinApp.Tables
{
	/// <summary>
	/// A text placed on a page: its value, font and brush, its top-left PagePosition and the size
	/// measured by RecalcSize. Drawing shifts it by the context's DrawOffsef.
	/// </summary>
	public class StringRect
	{
		public string _value;
		public SizeF _size;
		public Brush _brush = Brushes.Black;
		private Font _font;
		private PointF _pagePosition;

		public StringRect(string value)
		{
			_value = value ?? string.Empty;
		}

		public Font Font
		{
			get { return _font ?? SystemFonts.DefaultFont; }
			set { _font = value; }
		}

		public PointF PagePosition
		{
			get { return _pagePosition; }
			set { _pagePosition = value; }
		}

		public PointF PageTopRight
		{
			get { return new PointF(_pagePosition.X + _size.Width, _pagePosition.Y); }
		}

		public float Width { get { return _size.Width; } }
		public float Height { get { return _size.Height; } }

		/// <summary>Takes the font and measures the text with it.</summary>
		public void RecalcSize(Graphics graphics, Font font)
		{
			Font = font;
			_size = graphics.MeasureString(_value, Font);
		}

		public StringRect Copy()
		{
			StringRect copy = new StringRect(_value);
			copy._size = _size;
			copy._brush = _brush;
			copy._font = _font;
			copy._pagePosition = _pagePosition;
			return copy;
		}

		public void Draw(IPrintContext context)
		{
			PointF p = Position(context);
			context.Graphics.DrawString(_value, Font, _brush, p);
		}

		/// <summary>
		/// Draws the text turned a quarter to the left, reading upward from PagePosition; the
		/// letters lie to the left of that point.
		/// </summary>
		public void DrawVertical(IPrintContext context, Font font)
		{
			Font = font;
			PointF p = Position(context);
			GraphicsState state = context.Graphics.Save();
			context.Graphics.TranslateTransform(p.X, p.Y);
			context.Graphics.RotateTransform(-90);
			context.Graphics.DrawString(_value, Font, _brush, 0, -Font.GetHeight(context.Graphics));
			context.Graphics.Restore(state);
		}

		private PointF Position(IPrintContext context)
		{
			return new PointF(_pagePosition.X + context.DrawOffsef.X, _pagePosition.Y + context.DrawOffsef.Y);
		}
	}
}

using System.Drawing;

namespace CyteRel.WinApp.Tables
{
	/// <summary>
	/// What a page block draws with: the target Graphics, the visible rectangle, the offset all
	/// blocks are shifted by, and the pens, brushes and font of a cutting map.
	/// </summary>
	public interface IPrintContext
	{
		Point DrawOffsef { get; set; }
		Rectangle ViewRect { get; }
		Graphics Graphics { get; }
		Font DefaultTextFont { get; }
		bool Printing { get; }
		uint PageNumber { get; }
		bool DisplayedMap { get; }

		Pen CutLinePen { get; }
		Pen CutCrossPen { get; }
		Pen CutCrossPenSawn { get; }
		Pen CutCrossPenSawed { get; }
		Pen ContourPen { get; }
		Brush WaneBrush { get; }
		Brush WasteBrush { get; }
		Brush BlockBrush { get; }
		Brush BlockBrushSawn { get; }
		Brush BlockBrushSawed { get; }
		Brush ScrapBrush { get; }
		Brush ScrapBrushSawn { get; }
		Brush ScrapBrushSawed { get; }
		Brush DefectBrush { get; }
		Brush BilletBrush { get; }
	}
}

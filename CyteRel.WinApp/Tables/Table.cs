/*
 * For each stored cell, draws its text and a black frame the size of that text's measured area,
 * both shifted by the context's DrawOffsef.
 */
using System.Collections.Generic;
using System.Drawing;

namespace CyteRel.WinApp.Tables
{
	/// <summary>A page block of text rows in columns, drawn with grid lines.</summary>
	public class Table : PageBlock
	{
		private readonly List<StringRect[]> _rows = new List<StringRect[]>();
		private SizeF _size;

		public override SizeF Size
		{
			get { return _size; }
		}

		public override void Draw(IPrintContext context)
		{
			foreach (StringRect[] row in _rows)
			{
				foreach (StringRect cell in row)
				{
					cell.Draw(context);
					// The frame takes the same offset that StringRect.Draw applies, so box and
					// text line up.
					context.Graphics.DrawRectangle(Pens.Black, cell.PagePosition.X + context.DrawOffsef.X,
						cell.PagePosition.Y + context.DrawOffsef.Y, cell.Width, cell.Height);
				}
			}
		}
	}
}

using System.Drawing;

namespace CyteRel.WinApp.Tables
{
	/// <summary>A block of a printed or shown page: it knows its size and draws itself.</summary>
	public abstract class PageBlock
	{
		public abstract SizeF Size { get; }

		public abstract void Draw(IPrintContext context);
	}
}

/*
 * Declares printing hooks: begin and end take a PrintDocument, PrintPage takes Graphics and
 * returns a bool.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace bCutter
{
	interface ICustomPrinter
	{
		void BeginPrint(PrintDocument document);
		bool PrintPage(Graphics graphics);
		void EndPrint(PrintDocument document);
	}
}

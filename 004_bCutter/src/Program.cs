using System;
using System.Windows.Forms;

namespace bCutter
{
	static class Program
	{
		/// <summary>Prints and previews the labels of the program.</summary>
		internal static readonly PrintManager PrintManager = new PrintManager();

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new bCutterForm());
		}
	}
}

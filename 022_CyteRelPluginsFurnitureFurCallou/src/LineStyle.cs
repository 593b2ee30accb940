/*
 * Maps a zero-based line-style index to its style name, in the order Solid through Divide.
 */
namespace CyteRel.Plugins.Furniture.FurCallout
{
	public class LineStyle
	{
		public const string Solid = "Solid";
		public const string Dashed = "Dashed";
		public const string Hidden = "Hidden";
		public const string Center = "Center";
		public const string Phantom = "Phantom";
		public const string Dot = "Dot";
		public const string Dashdot = "Dashdot";
		public const string Border = "Border";
		public const string Divide = "Divide";
		
		public LineStyle()
		{
		}
		
		/// <summary>
		/// Index 0 gives Solid and 8 gives Divide; any other value, including a negative one,
		/// yields string.Empty.
		/// </summary>
		public string selectedStyle(int sel) {
			if (sel == 0) {
				return Solid;
			}
			if (sel == 1) {
				return Dashed;
			}
			if (sel == 2) {
				return Hidden;
			}
			if (sel == 3) {
				return Center;
			}
			if (sel == 4) {
				return Phantom;
			}
			if (sel == 5) {
				return Dot;
			}
			if (sel == 6) {
				return Dashdot;
			}
			if (sel == 7) {
				return Border;
			}
			if (sel == 8) {
				return Divide;
			}
			
			return string.Empty;
		}
	}
}

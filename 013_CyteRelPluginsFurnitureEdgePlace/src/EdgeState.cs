/*
 * Integer codes for an edge's state; valid accepts only 1 through 3.
 */
namespace CyteRel.Plugins.Furniture.EdgePlacer
{
	public class EdgeState
	{
		public const int SELECTED = 1;
		public const int UNSELECTED = 2;
		public const int NOEDGE = 3;

		public static bool valid(int value)
		{
			return value >= SELECTED && value <= NOEDGE;
		}
	}
}

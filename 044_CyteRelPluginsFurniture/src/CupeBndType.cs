/*
 * Integer codes for furniture fastener kinds, such as screws, dowels, buckles and shelf holders,
 * numbered one to eight.
 */
namespace CyteRel.Plugins.Furniture
{
	public class CupeBndType
	{
		public const int FUR_FASTENINGANGLE = 1;
		public const int FUR_BUCKLE = 2;
		public const int FUR_COUNRETSUNKSCREW = 3;
		public const int FUR_CYLINDERSCREW = 4;
		public const int FUR_WOODSCREW = 5;
		public const int FUR_CORK = 6;
		public const int FUR_SHELFHOLDER = 7;
		public const int FUR_DOWEL = 8;
	}
}

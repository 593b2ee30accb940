/*
 * Integer codes for side and move-zone choices; each valid check accepts only the inclusive range
 * from its first to its last constant, so 3 passes EnumMoveZone but fails EnumTypes.
 */
namespace drarebex.sydevia.cashdesk
{
	public class EnumTypes
	{
		public const int LEFT = 1;
		public const int RIGHT = 2;

		public static bool valid(int val)
		{
			return val >= LEFT && val <= RIGHT;
		}
	}

	public class EnumMoveZone
	{
		public const int BY_SIGN = 1;
		public const int LOW_SIDE = 2;
		public const int HIGH_SIDE = 3;

		public static bool valid(int val)
		{
			return val >= BY_SIGN && val <= HIGH_SIDE;
		}
	}
}

/*
 * Numbers the eight binding directions 1 to 8 as combinations of down or top, right or left, and
 * front or back; valid accepts exactly that range.
 */
namespace fo.bnd
{
	public class BindingDirection
	{
		public const int DOWN_RIGHT_FRONT = 1;
		public const int DOWN_RIGHT_BACK = 2;
		
		public const int TOP_RIGHT_FRONT = 3;
		public const int TOP_RIGHT_BACK = 4;
		
		public const int DOWN_LEFT_FRONT = 5;
		public const int DOWN_LEFT_BACK = 6;
		
		public const int TOP_LEFT_FRONT = 7;
		public const int TOP_LEFT_BACK = 8;

        static public bool valid(int value)
        {
			return (value >= DOWN_RIGHT_FRONT) && (value <= TOP_LEFT_BACK);
		}
	}
}

/*
 * Integer codes for the kinds of board notch and cut, with a second set of names equal to the
 * first, and a range check over them.
 */
namespace bm
{
	public class BmNodeTypeEnum
	{
		public const int SIMPLE_NOTCH = 1;
		public const int FREE_NOTCH = 2;
		public const int FORM_MILLING = 3;
		public const int STRAIGHT_SAWCUT = 4;
		public const int STRAIGHT_SAWCUT_1 = 5;

		// The names the holes editor's form gives the same kinds.
		public const int BoardHole = SIMPLE_NOTCH;
		public const int FreeFormHole = FREE_NOTCH;
		public const int FormMilling = FORM_MILLING;
		public const int StraightSawcut = STRAIGHT_SAWCUT;
		public const int StraightSawcut_1 = STRAIGHT_SAWCUT_1;

		/// <summary>
		/// True only for 1 through 5, since the codes are contiguous.
		/// </summary>
		public static bool valid( int val )
		{
			return ( val >= SIMPLE_NOTCH ) && ( val <= STRAIGHT_SAWCUT_1 );
		}
	}
}

namespace bm
{
	/// <summary>
	/// Node type codes; valid accepts only the range 1 through 5.
	/// </summary>
	public class BmNodeTypeEnum
	{
		public const int SIMPLE_NOTCH = 1;
		public const int FREE_NOTCH = 2;
		public const int FORM_MILLING = 3;
		public const int STRAIGHT_SAWCUT = 4;
		public const int STRAIGHT_SAWCUT_1 = 5;

		public static bool valid( int val )
		{
			return ( val >= SIMPLE_NOTCH ) && ( val <= STRAIGHT_SAWCUT_1 );
		}
	}
}

/*
 * Integer constants for stream M types, with a range check accepting values 1 through 4 inclusive.
 */
namespace drarebex.sydevia.cashdesk
{
	/// <summary>
	/// Stream M types
	/// </summary>
	public class EnumStreamMTypes
	{
		public static bool valid(int val)
		{
			return val >= SIMPLE && val <= EN;
		}
		
		public const int SIMPLE = 1;
		public const int E = 2; 
		public const int N = 3; 
		public const int EN = 4;
	}
}

namespace drarebex.sydevia.cashdesk
{
	/// <summary> 
	/// Types of object separators in cash register
	/// </summary>
	public class EnumThingSeparatorType
	{
		/// <summary>
		/// Accepts 1 to 2 only; a new code added above OLD must also move the upper bound here.
		/// </summary>
		public static bool valid(int val)
		{
			return val >= NEW && val <= OLD;
		}
		
		public const int NEW = 1;
		public const int OLD = 2;
	}
}

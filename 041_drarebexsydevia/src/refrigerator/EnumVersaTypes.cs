/*
 * Integer codes for three variants, 1 through 3, with a range check.
 */
namespace drarebex.sydevia.refrigerator
{
	public class EnumVersaTypes
	{
		public EnumVersaTypes()
		{
		}
		
		public const int VERSA = 1;
		public const int VERSA_G = 2;
		public const int VERSA_A = 3;
		
		/// <summary>
		/// True for 1 to 3 inclusive; other values return false.
		/// </summary>
		public static bool valid(int val)
		{
			return !(val < VERSA || val > VERSA_A);
		}
	}
}

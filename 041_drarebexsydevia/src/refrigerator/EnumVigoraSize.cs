/*
 * Integer codes for the three Vigora sizes, with a range check that accepts only the values 1 to
 * 3.
 */
namespace drarebex.sydevia.refrigerator
{
	public class EnumVigoraSize
	{
		#region vigora size
		public const int SIZE_190 =  (1);
		public const int SIZE_250 =  (2);
		public const int SIZE_375 =  (3);
		#endregion

		public static bool valid(int val)
		{
			return (val >= 1 && val <= 3);
		}
	}
}

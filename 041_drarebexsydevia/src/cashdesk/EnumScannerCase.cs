/*
 * Integer codes for scanner case variants; valid accepts only the contiguous range 1 to 5.
 */
namespace drarebex.sydevia.cashdesk
{
	public class EnumScannerCase
	{
		public const int CASE_300 = 1;
		public const int CASE_CASHBOX = 2;
		public const int CASE_SIMPLE = 3;
		public const int CASE_CASHBOX_FM = 4;
		public const int CASE_FM = 5;

		public static bool valid(int val)
		{
			return val >= CASE_300 && val <= CASE_FM;
		}
	}
}

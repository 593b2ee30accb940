/*
 * Two buyer-plane codes; valid accepts only 1 or 2.
 */
namespace drarebex.sydevia.cashdesk
{
	public class EnumBuyerPlane
	{
		public const int TABLE = 1;
		public const int CONVEYER = 2;

		public static bool valid(int val)
		{
			return (val >= TABLE) && (val <= CONVEYER);
		}
	}
}

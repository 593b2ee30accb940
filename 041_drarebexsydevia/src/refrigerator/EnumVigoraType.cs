/*
 * Vigora type codes 1 and 2; valid accepts only these two.
 */
namespace drarebex.sydevia.refrigerator
{
	public class EnumVigoraType
	{
		public const int TYPE_M = 1;
		public const int TYPE_MF = 2;

		public static bool valid(int val)
		{
			return val >= TYPE_M && val <= TYPE_MF;
		}
	}
}

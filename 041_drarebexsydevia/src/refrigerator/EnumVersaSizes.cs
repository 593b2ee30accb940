/*
 * Three size codes, 1 to 3; valid accepts exactly the values from SIZE_190 through SIZE_375.
 */
namespace drarebex.sydevia.refrigerator
{
	public class EnumVersaSizes
	{
#region common

		public const int SIZE_190 = 1;
		public const int SIZE_250 = 2;
		public const int SIZE_375 = 3;

		public static bool valid(int val)
		{
			return (SIZE_190 <= val ? val <= SIZE_375 : false);
	}
#endregion
};
}

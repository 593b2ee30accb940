/*
 * Integer codes for material kinds, 1 through 5, with a check that a value falls in that range.
 */
namespace drarebex.sydevia.nonfood.objtypes
{
	public class MaterialType
	{
		public const int MAT_METAL = 1;
		public const int MAT_GLASS_CLEAR = 2;
		public const int MAT_GLASS_MATT = 3;
		public const int MAT_WOOD = 4;
		public const int MAT_UNKNOWN = 5;

		/// <summary>
		/// True for 1 to 5 inclusive; 0 or 6 return false.
		/// </summary>
		public static bool valid(int val)
		{
			return !(val < MAT_METAL || val > MAT_UNKNOWN);
		}
	}
}

/*
 * Integer codes for three section insert types, with a check accepting only 1 to 3.
 */
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes
{
	public class SectionInsertType
	{
		public const int LEFT = 1;
		public const int RIGHT = 2;
		public const int TWO_SUPORTS = 3;

		public static bool valid(int val)
		{
			return (val >= 1 && val <= 3);
		}
	}
}

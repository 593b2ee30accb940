/*
 * Integer codes for kinds of section object, UNDEFINED (0) through ATTACHED (5), with valid
 * accepting exactly that closed range.
 */
namespace drarebex.sydevia.nonfood.objtypes
{
	public class SectionObjectTypeEnum
	{
		
		public const int UNDEFINED = 0;
		
		public const int SUPPORT = 1;
		
		public const int BOTTOM = 2;
		
		public const int BUCKLE = 3;
		
		public const int SEW = 4;
		
		public const int ATTACHED = 5;
		
		public static bool valid(int val)
		{
			if (val >= 0 && val <= 5)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		public SectionObjectTypeEnum()
		{
		}
	}
}


/*
 * Integer codes 1 to 3 name side kinds, and valid accepts only that range.
 */
namespace drarebex.sydevia.refrigerator
	{
    public class EnumVigoraSideType
        {
        public const int NO_SIDE       = 1;
        public const int GLASS_SIDE    = 2;
        public const int MIRROR_SIDE   = 3;
        
		public static bool valid(int val)
			{
            // A new code outside 1 to 3 also needs this bound widened.
            return val >= 1 && val <= 3;
			}
		}

    }

/*
 * Integer codes for super-structure types, numbered 1 through 8 with no gaps, plus a range check.
 */
namespace drarebex.sydevia.refrigerator
{
    public class EnumSuperStructTypes
    {
        public const int VERSA_250_STRUCT_BOT = 1;
        public const int VERSA_250_STRUCT_BOTH = 2;
        public const int VERSA_375_STRUCT_BOT = 3;
        public const int VERSAA_190_STRUCT_BOTH = 4;
        public const int VERSAA_250_STRUCT_BOTH = 5;
        public const int VERSAG_250_STRUCT_BOT = 6;
        public const int VERSAG_250_STRUCT_BOTH = 7;
        public const int VERSAG_375_STRUCT_BOT = 8;

        /// <summary>
        /// True only for 1..8 inclusive; adding a code above 8 also needs this upper bound raised.
        /// </summary>
        public static bool valid(int val)
        {
            return val >= 1 && val <= 8;
        }
    }
}

/*
 * Integer codes for the scanner protection variants, 1 through 6, with a range check.
 */
namespace drarebex.sydevia.cashdesk
{
    public class EnumScannerProtection
    {
        public const int PROT_300 = 1;
        public const int PROT_300_L = 2;
        public const int PROT_560_S_L = 3;
        public const int PROT_560_S = 4;
        public const int PROT_560_L = 5;
        public const int PROT_560 = 6;

        /// <summary>
        /// The codes are contiguous, so a single range test covers all six; for example, 0 and 7
        /// both fail.
        /// </summary>
        public static bool valid(int val)
        {
            return (val >= PROT_300) && (val <= PROT_560);
        }
    }//Class EnumScannerProtection
}//namespace drarebex.sydevia.cashdesk

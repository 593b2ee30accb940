/*
 * Two integer case-size codes, and a check that accepts only 1 or 2.
 */
namespace drarebex.sydevia.cashdesk
{
    public class EnumScanerCaseSize
    {
        public const int CASE_300_MM = 1;
        public const int CASE_560_MM = 2;

        public static bool valid(int val)
        {
            return val >= CASE_300_MM && val <= CASE_560_MM;
        }
    }
}

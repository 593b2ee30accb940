/*
 * Bit flags that licence code masks against its active features.
 */
namespace bCutter.DongleSupport
{
    public class Features
    {
        public Features()
        {
        }

        public const int HasKey = 0x00000001; //1
        /// <summary>
        /// Bit 21; when it is clear, the licence counts as demo.
        /// </summary>
        public const int bCutter = 0x00200000; //2 097 152
    }
}

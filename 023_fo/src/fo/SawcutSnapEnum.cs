
/*
 * Holds three integer codes, 1 to 3, and a check that a value is one of them.
 */
namespace fo
{
    public class SawcutSnapEnum
    {
        public const int EXTERNAL = 1;
        public const int INTERNAL = 2;
        public const int CENTER = 3;

        public static bool valid(int val)
        {
            // Works only while the codes stay contiguous, so 0 or 4 returns false.
            return (val >= EXTERNAL && val <= CENTER);
        }
    }
}

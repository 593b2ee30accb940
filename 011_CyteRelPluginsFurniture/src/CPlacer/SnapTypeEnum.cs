/*
 * Integer snap-mode constants numbered 1 to 6, with a range check.
 */
namespace CyteRel.Plugins.Furniture.CPlacer
{
    public class SnapTypeEnum
    {
        public const int SNAP_FLOOR = 1;
        public const int SNAP_BOTTOM_SUSPENSION = 2;
        public const int SNAP_TOP_SUSPENSION = 3;
        public const int SNAP_CEILING = 4;
        public const int SNAP_FREE = 5;
        public const int SNAP_DEFINED = 6;

        public static bool valid(int val)
        {
            // Inclusive range: 1 and 6 pass, while 0 or 7 fail.
            return val >= SNAP_FLOOR && val <= SNAP_DEFINED;
        }
    }
}

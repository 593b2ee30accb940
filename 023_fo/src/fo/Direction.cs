/*
 * Defines integer bit flags for six directions, four FA_ combinations and five component contour
 * sides. Each constant is a single distinct bit, so values can be OR-ed into one mask and tested
 * with a bitwise AND.
 */
using drarebex.geom;
using ContBase;
using drarebex.util;

namespace fo
{
    /** Direction class must keep consistent with contour mark class to
      * avoid copying. Use carefully!
      */
    public class Direction
    {
        /// <summary>
        /// The six directions use bits 0 to 5.
        /// </summary>
        public const int UP_DIRECTION       =  0x00000001;
        public const int DOWN_DIRECTION     =  0x00000002;
        public const int LEFT_DIRECTION     =  0x00000004;
        public const int RIGHT_DIRECTION    =  0x00000008;
        public const int FRONT_DIRECTION    =  0x00000010;
        public const int BACK_DIRECTION     =  0x00000020;

        /// <summary>
        /// These use bits 20 to 23, well above the component bits.
        /// </summary>
        public const int FA_XPZP = 0x00100000;
        public const int FA_XPZM = 0x00200000;
        public const int FA_XMZP = 0x00400000;
        public const int FA_XMZM = 0x00800000;

        // new for component contour
        public const int COMPONENTRY_FACE     =           0x0000040;
        /// <summary>
        /// COMPONENTRY_FACE takes bit 6 and these take bits 7 to 10, so the component flags sit
        /// directly after BACK_DIRECTION and never overlap the direction bits.
        /// </summary>
        public const int COMPONENTRY_LEFT     =           0x0000080;
        public const int COMPONENTRY_RIGHT    =           0x0000100;
        public const int COMPONENTRY_REAR     =           0x0000200;
        public const int COMPONENTRY_BOTTOM   =           0x0000400;
    }
}

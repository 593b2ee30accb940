/*
 * Integer codes 1 to 7 for the placing modes, plus a range check on them.
 */
namespace CyteRel.Plugins.Furniture.CPlacer
{
    public class PlacingTypeEnum
    {
        public const int PLACING_INSIDE_ROOM = 1;
        public const int PLACING_FAR_WALL    = 2;
        public const int PLACING_NEAR_WALL   = 3;
        public const int PLACING_RIGHT_WALL  = 4;
        public const int PLACING_LEFT_WALL   = 5;
        public const int PLACING_MOVE        = 6;
        public const int PLACING_ROOM_AUTO   = 7;

        /// <summary>
        /// True only for values from 1 to 7: 0 and 8 both give false, and a new mode past
        /// PLACING_ROOM_AUTO needs this upper bound raised.
        /// </summary>
        public static bool valid( int val )
        {
            return (val >= PLACING_INSIDE_ROOM) && (val <= PLACING_ROOM_AUTO);
        }
    }
}

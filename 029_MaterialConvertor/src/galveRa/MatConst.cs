/*
 * Holds integer index constants, numbered 0 to 7, for material categories such as board, edge,
 * assortment, profile and salon.
 */
namespace galveRa
{
    public class MatConst
    {
        public const int MAT_BOARD_INDEX = 0;
        public const int MAT_PLANE_INDEX = 1;
        public const int MAT_EDGE_INDEX = 2;
        public const int MAT_ASSORTMENT_INDEX = 3;
        public const int MAT_ACCESSORYMAT_INDEX = 4;
        public const int MAT_PROFILE_INDEX = 5;
        public const int MAT_PROFILE_COVERING_INDEX = 6;
        public const int MAT_SALON_INDEX = 7;

        public MatConst()
        {

        }
    }
}

/*
 * Names three path modes, stored as the ints one to three.
 */
namespace fo
{
    public enum PathMode : int
    {
        CONTOUR_MODE = 1,
        BOARD_MODE = 2,
        OBJECT_MODE = 3,
    }
}

/*
 * Dimension line kinds; DrawDimension passes XDIM and YDIM to newDim.
 */
namespace SalonDimentions
{
    public enum LineOrientation
    {
        HORIZ = 1,
        VERT,
        ALIGN,
        DEEP,

        XDIM,
        YDIM,
        ZDIM
    }
}

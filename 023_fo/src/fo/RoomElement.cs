/*
 * Numbers room surfaces: walls 0 to 3, floor 4, ceiling 5, internal 6; negative values mean
 * external or undefined.
 */
namespace fo
{
    public enum RoomElement : int
    {
        External = -2,
        Undefined = -1,
        WallBack = 0,
        WallLeft = 1,
        WallFront = 2,
        WallRight = 3,
        Floor = 4,
        Ceiling = 5,
        Internal = 6,
    }
}

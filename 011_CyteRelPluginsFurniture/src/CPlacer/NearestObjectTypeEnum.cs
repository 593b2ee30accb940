/*
 * Six directions for finding the nearest object, numbered 1 to 6.
 */
namespace CyteRel.Plugins.Furniture.CPlacer
{
    public enum NearestObjectTypeEnum
    {
        NEAREST_LEFT    = 1,
        NEAREST_RIGHT   = 2,
        NEAREST_TOP     = 3,
        NEAREST_BOTTOM  = 4,
        NEAREST_FAR     = 5,
        NEAREST_NEAR    = 6
    } ;
}

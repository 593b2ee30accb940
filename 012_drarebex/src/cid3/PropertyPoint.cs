/*
 * A three-coordinate property tagged "POINT" with "X=", "Y=" and "Z=" labels; the array
 * constructor reads entries 0, 1 and 2 as the coordinates.
 */
namespace drarebex.cid3
{
    public class PropertyPoint : Property3D
    {
        public static string tagX = "X=";
        public static string tagY = "Y=";
        public static string tagZ = "Z=";

        public PropertyPoint() : base("POINT", tagX, tagY, tagZ)
        {
        }

        public PropertyPoint(double[] point) : this()
        {
            setParameters(point[0], point[1], point[2]);
        }
    }
}

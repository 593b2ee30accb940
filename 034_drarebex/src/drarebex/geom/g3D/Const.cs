/*
 * Shared points at the origin and at unit distance along each positive and negative axis. The
 * fields are public and assignable, so reassigning one affects every user.
 */
namespace drarebex.geom.g3D
{
	public static class Const
	{

        public static Point PointZero = new Point(0.0, 0.0, 0.0);
        public static Point PointXdir = new Point(1.0, 0.0, 0.0);
        public static Point PointYdir = new Point(0.0, 1.0, 0.0);
        public static Point PointZdir = new Point(0.0, 0.0, 1.0);

        public static Point PointXinv = new Point(-1.0, 0.0, 0.0);
        public static Point PointYinv = new Point(0.0, -1.0, 0.0);
        public static Point PointZinv = new Point(0.0, 0.0, -1.0);
    }
}

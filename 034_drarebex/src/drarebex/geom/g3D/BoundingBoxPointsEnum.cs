/*
 * Names eight bounding-box points, numbered 0 through 7 implicitly in declaration order.
 */
namespace drarebex.geom.g3D
{
	public enum BoundingBoxPointsEnum
	{
		ooo,
		X00,
		Y00,
		XY0,
		ooZ,
		X0Z,
		oYZ,
		XYZ
	}
}

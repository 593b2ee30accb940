/*
 * Result codes for a two-wall operation: Done is 0 and every other member is negative.
 */
namespace drarebex.geom.g3D
{
	public enum Betweeng2WallsResult
	{
		Done = 0,
		Undefined = -1,
		InverseVerticalBoundaries = -2,
		WallsOverlap = -3,
		WallsOverlapVerticalNot = -4,
	}
}

/*
 * Names six box faces, numbered 0 through 5 implicitly in declaration order.
 */
namespace drarebex.geom.g3D
{
	public enum BoxFacesEnum
	{
		Back,
		Front,
		Bottom,
		Top,
		Left,
		Right
	}
}

/*
 * Orthographic view codes: Not_ortho is 0, and Top through Right are implicitly 1 to 6.
 */
namespace drarebex.dxf.header
{
	public enum EnumOrthographicView
	{
		Not_ortho = 0,
		Top,
		Bottom,
		Front,
		Back,
		Left,
		Right
	}
}

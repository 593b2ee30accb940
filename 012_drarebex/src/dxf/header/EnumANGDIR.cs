/*
 * Angle direction codes: 0 means counterclockwise, 1 means clockwise.
 */
namespace drarebex.dxf.header
{
	public enum EnumANGDIR
	{
		COUNTERCLOCKWISE = 0,
		CLOCKWISE = 1
	}
}

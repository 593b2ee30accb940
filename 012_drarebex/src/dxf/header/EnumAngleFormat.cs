/*
 * Angle display format codes 0 to 4, from degrees through surveyor.
 */
namespace drarebex.dxf.header
{
	public enum EnumAngleFormat
	{
		degrees = 0,
		dms = 1,
		gradians = 2,
		radians = 3,
		surveyor = 4
	}
}

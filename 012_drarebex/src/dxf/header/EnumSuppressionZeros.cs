/*
 * Zero suppression codes 0 to 3; angular values use EnumSuppressionZerosAng instead.
 */
namespace drarebex.dxf.header
{
	public enum EnumSuppressionZeros
	{
		SuppressesZF_PreciselyZI = 0,
		IncZF_PreciselyZI = 1,
		IncZF_SuppressesZI = 2,
		IncZI_SuppressesZF = 3
	}
}

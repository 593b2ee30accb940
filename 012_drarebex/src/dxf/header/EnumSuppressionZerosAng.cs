/*
 * Angular zero suppression codes 0 to 3: none, leading, trailing or both.
 */
namespace drarebex.dxf.header
{
	public enum EnumSuppressionZerosAng
	{
		DisplaysAll = 0,
		SuppressesLeading = 1,
		SuppressesTrailing = 2,
		SuppressesLeadingTrailing = 3
	}
}

/*
 * Dimension text movement codes 0 to 2, from LineWithText to NoLeader.
 */
namespace drarebex.dxf.header
{
	public enum EnumDimTextMovement
	{
		LineWithText = 0,
		AddLeader = 1,
		NoLeader = 2
	}
}

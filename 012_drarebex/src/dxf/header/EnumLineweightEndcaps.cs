/*
 * Lineweight endcap style codes 0 to 3: none, round, angle, square.
 */
namespace drarebex.dxf.header
{
	public enum EnumLineweightEndcaps
	{
		none = 0,
		round = 1,
		angle = 2,
		square = 3
	}
}

/*
 * Lineweight joint style codes 0 to 3: none, round, angle, flat.
 */
namespace drarebex.dxf.header
{
	public enum EnumLineweightJoint
	{
		none = 0,
		round = 1,
		angle = 2,
		flat = 3
	}
}

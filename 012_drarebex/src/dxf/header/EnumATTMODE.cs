/*
 * Attribute display mode codes 0 to 2: none, normal or all.
 */
namespace drarebex.dxf.header
{
	public enum EnumATTMODE
	{
		NONE = 0,
		NORMAL = 1,
		ALL = 2
	}
}

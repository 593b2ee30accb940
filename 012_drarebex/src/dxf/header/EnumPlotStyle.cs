/*
 * Plot style codes 0 to 3: BYLAYER, BYBLOCK, BYDICTIONARY, BYOBJECT.
 */
namespace drarebex.dxf.header
{
	public enum EnumPlotStyle
	{
		BYLAYER = 0,
		BYBLOCK = 1,
		BYDICTIONARY = 2,
		BYOBJECT = 3
	}
}

/*
 * Cursor function codes: 0 selects DimLine and 1 selects TextDimLine.
 */
namespace drarebex.dxf.header
{
	public enum EnumCursorFunc
	{
		DimLine = 0,
		TextDimLine = 1
	}
}

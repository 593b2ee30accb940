/*
 * Horizontal dimension text position codes 0 to 4, relative to the dimension line.
 */
namespace drarebex.dxf.header
{
	public enum EnumHorizDimTextPos
	{
		AboveDimLineCenter = 0,
		AboveDimLineFirst = 1,
		AboveDimLineSecond = 2,
		AboveDimLineCenterFirst = 3,
		AboveDimLineCenterSecond = 4
	}
}

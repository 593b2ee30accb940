/*
 * Multiline justification codes: TOP is 0, MIDDLE 1, BOTTOM 2.
 */
namespace drarebex.dxf.header
{
	public enum EnumMultilineJustification
	{
		TOP = 0,
		MIDDLE = 1,
		BOTTOM = 2
	}
}

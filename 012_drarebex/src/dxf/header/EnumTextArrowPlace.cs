/*
 * Codes 0 to 3 that choose whether text, arrows or either move first.
 */
namespace drarebex.dxf.header
{
	public enum EnumTextArrowPlace
	{
		TextArrowsOutside = 0,
		MovesArrowsFirst = 1,
		MovesTextFirst = 2,
		MovesEitherTextArrows = 3
	}
}

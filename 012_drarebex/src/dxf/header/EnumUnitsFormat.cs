/*
 * Unit format codes 1 to 7; stacked and plain forms have separate values.
 */
namespace drarebex.dxf.header
{
	public enum EnumUnitsFormat
	{
		SCIENTIFIC = 1,
		DECIMAL = 2,
		ENGINEERING = 3,
		ARCHITECTURAL_STACKED = 4,
		FRACTIONAL_STACKED = 5,
		ARCHITECTURAL = 6,
		FRACTIONAL = 7
	}
}

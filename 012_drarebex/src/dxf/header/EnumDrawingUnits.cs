/*
 * Drawing unit system codes: 0 is English and 1 is Metric.
 */
namespace drarebex.dxf.header
{
	public enum EnumDrawingUnits
	{
		English = 0,
		Metric = 1
	}
}

/*
 * Short value whose group code must lie between 280 and 289 inclusive.
 */
namespace drarebex.dxf.util
{
	using static SupportClass;

	public class Value280_289Gr : ValueGrInt16Interval
	{
		public Value280_289Gr(int groupCode, short val) : base(groupCode, val, 280, 289)
		{
		}
	}
}

/*
 * Double value whose group code must lie between 40 and 59 inclusive.
 */
namespace drarebex.dxf.util
{
	using static SupportClass;

	public class Value40_59Gr : ValueGrDoubleInterval
	{
		public Value40_59Gr(int groupCode, double val) : base(groupCode, val, 40, 59)
		{
		}
	}
}

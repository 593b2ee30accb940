/*
 * Double value whose group code must lie between 120 and 129 inclusive.
 */
namespace drarebex.dxf.util
{
	using static SupportClass;

	public class Value120_129Gr : ValueGrDoubleInterval
	{
		public Value120_129Gr(int groupCode, double val) : base(groupCode, val, 120, 129)
		{
		}
	}
}

/*
 * Double value whose group code must lie between 10 and 39 inclusive.
 */
namespace drarebex.dxf.util
{
	using static SupportClass;

	public class Value10_39Gr : ValueGrDoubleInterval
	{
		public Value10_39Gr(int groupCode, double val) : base(groupCode, val, 10, 39)
		{
		}
	}
}

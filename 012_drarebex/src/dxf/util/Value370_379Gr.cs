/*
 * Short value whose group code must lie between 370 and 379 inclusive.
 */
namespace drarebex.dxf.util
{
	using static SupportClass;

	public class Value370_379Gr : ValueGrInt16Interval
	{
		public Value370_379Gr(int groupCode, short val) : base(groupCode, val, 370, 379)
		{
		}
	}
}

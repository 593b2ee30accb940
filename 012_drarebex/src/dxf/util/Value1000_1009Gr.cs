/*
 * String value for group codes 1000 to 1009, written with the longer string writer.
 */
namespace drarebex.dxf.util
{
	using static SupportClass;

	public class Value1000_1009Gr : ValueGrStringInterval
	{
		public Value1000_1009Gr(int groupCode, string str) : base(groupCode, str, 1000, 1009, true)
		{
		}
	}
}

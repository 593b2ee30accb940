/*
 * String value whose group code must be exactly 100.
 */
namespace drarebex.dxf.util
{
	using static SupportClass;

	public class Value100Gr : ValueGrStringInterval
	{
		public Value100Gr(int groupCode, string str) : base(groupCode, str, 100, 100, false)
		{
		}
	}
}

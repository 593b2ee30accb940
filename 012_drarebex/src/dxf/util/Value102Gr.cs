/*
 * String value whose group code must be exactly 102.
 */
namespace drarebex.dxf.util
{
	using static SupportClass;

	public class Value102Gr : ValueGrStringInterval
	{
		public Value102Gr(int groupCode, string str) : base(groupCode, str, 102, 102, false)
		{
		}
	}
}

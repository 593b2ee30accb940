/*
 * Double value whose group code must lie between 210 and 239 inclusive.
 */
namespace drarebex.dxf.util
{
	using static SupportClass;

	public class Value210_239Gr : ValueGrDoubleInterval
	{
		public Value210_239Gr(int groupCode, double val) : base(groupCode, val, 210, 239)
		{
		}
	}
}

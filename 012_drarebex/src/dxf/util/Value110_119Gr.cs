/*
 * A double-valued group whose constructor fixes the code interval at 110 to 119, so each instance
 * supplies only its group code and value.
 */
using drarebex.dxf.util;

namespace drarebex.dxf.util
{
	public class Value110_119Gr : ValueGrDoubleInterval
	{
		public Value110_119Gr(int groupCode,double val):
			base(groupCode, val, 110, 119)
		{

		}
	}
}

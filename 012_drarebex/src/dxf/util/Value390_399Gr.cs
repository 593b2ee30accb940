/*
 * A hex-string group whose constructor fixes the code interval at 390 to 399, so each instance
 * supplies only its group code and value.
 */
using System;
using drarebex.util;

namespace drarebex.dxf.util
{
	public class Value390_399Gr : ValueGrStringHexInterval
	{
		public Value390_399Gr(int groupCode, String val):
			base(groupCode, val, 390, 399)
		{

		}
	}
}

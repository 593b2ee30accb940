/*
 * A hex-string group whose constructor fixes the code interval at 320 to 329, so each instance
 * supplies only its group code and value.
 */
using System;
using drarebex.dxf.util;


namespace drarebex.dxf.util
{
	public class Value320_329Gr: ValueGrStringHexInterval
	{
		public Value320_329Gr(int groupCode,String val):
			base(groupCode, val, 320, 329)
		{

		}
	}
}

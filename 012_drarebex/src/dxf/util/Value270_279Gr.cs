/*
 * A 16-bit integer group whose constructor fixes the code interval at 270 to 279, so each instance
 * supplies only its group code and value.
 */
namespace drarebex.dxf.util
{
	public class Value270_279Gr : ValueGrInt16Interval
	{
		public Value270_279Gr(int groupCode,short val):
			base(groupCode, val, 270, 279)
		{

		}
	}
}

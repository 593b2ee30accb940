/*
 * Hex-string group value for codes 330 to 369, used here for handle references.
 */
namespace drarebex.dxf.util
{
	
	using DataStream = SupportClass.DataStream;
	public class Value330_369Gr:ValueGrStringHexInterval
	{
		
		public Value330_369Gr(int groupCode, System.String val):base(groupCode, val, 330, 369)
		{
		}
	}
}

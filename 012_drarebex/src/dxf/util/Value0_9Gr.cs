/*
 * String group value constructed with the group code range 0 to 9.
 */
namespace drarebex.dxf.util
{
	
	using DataStream = SupportClass.DataStream;
	
	public class Value0_9Gr:ValueGrStringInterval
	{
		public Value0_9Gr(int groupCode, System.String str):base(groupCode, str, 0, 9, true)
		{
		}
	}
}

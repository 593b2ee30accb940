/*
 * Integer group value whose allowed range is the single code 1071.
 */
namespace drarebex.dxf.util
{
	
	using DataStream = SupportClass.DataStream;
	public class Value1071Gr:ValueGrInt32Interval
	{
		
		public Value1071Gr(int groupCode, int val):base(groupCode, val, 1071, 1071)
		{
		}
	}
}

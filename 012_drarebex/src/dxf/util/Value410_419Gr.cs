/*
 * String group value for codes 410 to 419, built like the 0–9 string group.
 */
namespace drarebex.dxf.util
{
	
	using DataStream = SupportClass.DataStream;
	using CommonProp = drarebex.dxf.commondata.CommonProp;
	
	
	public class Value410_419Gr:ValueGrStringInterval
	{
		
		public Value410_419Gr(int groupCode, System.String str):base(groupCode, str, 410, 419, true)
		{
		}
	}
}

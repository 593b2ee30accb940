/*
 * An integer-valued property element: both constructors defer to the base, and setValue replaces
 * the stored value with the given int.
 */
using System;

namespace drarebex.cid3
{
	public class PropertyInteger : PropertyElement
	{
		public PropertyInteger(String tag):base(tag)
		{
		}
		public PropertyInteger(String tag,int value_Renamed,String comment):base(tag,value_Renamed,comment)
		{

		}

		public virtual void  setValue(int value_Renamed)
		{
			m_value = value_Renamed;
		}
	}
}

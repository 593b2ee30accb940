/*
 * String property element that stores a fresh copy of each value given to it.
 */
namespace drarebex.cid3
{
	
	public class PropertyString:PropertyElement
	{
		
		public PropertyString(System.String tag):base(tag)
		{
		}
		
		/// <summary>
		/// A null value throws inside String.Copy, before the base constructor runs.
		/// </summary>
		public PropertyString(System.String tag, System.String value_Renamed, System.String comment):base(tag, (System.Object) System.String.Copy(value_Renamed), comment)
		{
		}
		
		
		public virtual void  setValue(System.String value_Renamed)
		{
			m_value = System.String.Copy(value_Renamed);
		}
	}
}

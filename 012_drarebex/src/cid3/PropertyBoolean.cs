/*
******************************************************************
   Файл 'PropertyBoolean.cs'
   Класс 'PropertyBoolean'
******************************************************************
*/

using System;

namespace drarebex.cid3
{
	
	/** Класс PropertyBoolean. YES / NO*/
	public class PropertyBoolean:PropertyElement
	{
		public PropertyBoolean(System.String tag) : base(tag)
		{
		}
		
		public const int No = 0;
		public const int Yes = 1;
		public const int Def = 3;
		
		public PropertyBoolean(System.String tag, int value_Renamed, System.String comment) : base(tag, value_Renamed, comment)
		{
		}
		
		/// <summary>
		/// Stores the code with no range check; any value other than No or Yes later prints as DEF.
		/// </summary>
		public virtual void  setValue(int value_Renamed)
		{
			m_value = value_Renamed;
		}
		
		protected internal override System.String valueToString()
		{
			System.String ret;
			
			// The cast to int relies on m_value holding an int, as setValue and the three-argument
			// constructor store. Example: tag VISIBILITY holding Yes gives offs followed by
			// VISIBILITY=YES, while a stored 2 or Def gives VISIBILITY=DEF.
			switch ((int)m_value)
			{
				
				case No: 
					ret = "NO";
					break;
				
				case Yes: 
					ret = "YES";
					break;
				
				default: 
					ret = "DEF";
					break;
				
			}
			
			ret = offs + m_tag + '=' + ret;
			return ret;
		}
	}
}

namespace drarebex.dxf.util
{
	
	using DataStream = SupportClass.DataStream;
	
	public class ValueGrInt32Interval:ValueGr
	{
		private int m_val;
		
		/// <summary> Constructor for {@link ValueGrInt32Interval} class.</summary>
		/// <param name="groupCode">is an integer that is a marker of object
		/// </param>
		/// <param name="val">is an int value for storing  in object instance
		/// </param>
		/// <param name="minGrCode">is a code of group of constants, defines allowed range of object
		/// </param>
		/// <param name="maxGrCode">is a code of group of constants, defines allowed range of object
		/// </param>
		protected internal ValueGrInt32Interval(int groupCode, int val, int minGrCode, int maxGrCode):base(groupCode)
		{
			
			// Rejects a groupCode outside the range before the value is stored.
			if (minGrCode == maxGrCode)
			{
				throwRuntimeException(groupCode, minGrCode);
			}
			else
			{
				throwRuntimeException(groupCode, minGrCode, maxGrCode);
			}
			setValue(val);
		}
		
		
		/// <summary> Method for setting new int content</summary>
		/// <param name="val">is an int that is a new content of this object
		/// </param>
		public virtual void  setValue(int val)
		{
			// Any int is accepted. Only the group code is checked.
			m_val = val;
		}
		
		/// <summary> Method for getting elements content</summary>
		/// <returns> returns an int that is a content of an object
		/// </returns>
		public virtual int getValue()
		{
			return m_val;
		}
		
		/// <summary> Method for writing objects of class {@link ValueGrInt32Interval}.</summary>
		/// <param name="stream">is a {@link DataStream} to which element's content is written
		/// </param>
		public override void  write(DataStream stream)
		{
			// Written as an integer under the group code checked at construction.
			ValueWriter.writeIntValue(stream, m_valueGr, m_val);
		}
	}
}

namespace drarebex.dxf.util
{
	
	using DataStream = SupportClass.DataStream;
	
	public class ValueGrStringHexInterval:ValueGr
	{
		private System.String m_str;
		
		/// <summary> Constructor for {@link ValueGrStringHexInterval} class.</summary>
		/// <param name="groupCode">is an integer that is a marker of object
		/// </param>
		/// <param name="str">is a string that is a valid hexadecimal data
		/// </param>
		/// <param name="minGrCode">is a code of group of constants, defines allowed range of object
		/// </param>
		/// <param name="maxGrCode">is a code of group of constants, defines allowed range of object
		/// </param>
		public ValueGrStringHexInterval(int groupCode, System.String str, int minGrCode, int maxGrCode):base(groupCode)
		{
			// Checks that groupCode lies within the allowed range. A single code is checked when
			// the minimum equals the maximum.
			if (minGrCode == maxGrCode)
			{
				throwRuntimeException(groupCode, minGrCode);
			}
			else
			{
				throwRuntimeException(groupCode, minGrCode, maxGrCode);
			}
			setValue(str);
		}
		
		
		/// <summary> Method for setting a desirable hexadecimal number. It acts both as a setter and as validator.
		/// 
		/// </summary>
		/// <param name="val">is a string that is a valid hexadecimal data
		/// </param>
		public virtual void  setValue(System.String val)
		{
			// Every character must be 0 to 9, A to F or a to f, or a SystemException is thrown. An
			// empty string passes.
			m_str = new System.Text.StringBuilder(val).ToString();
			for (int i = 0; i < m_str.Length; i++)
			{
				char c = m_str[i];
				if (c < '0' || c > '9')
				{
					if (c < 'A' || c > 'F')
					{
						if (c < 'a' || c > 'f')
						{
							throw new System.SystemException("val is not hexadecimal value");
						}
					}
				}
			}
		}
		
		
		/// <summary> Method for getting a hexadecimal number that was previous defined as a string.</summary>
		/// <returns> returns a previous defined hexadecimal number
		/// </returns>
		public virtual System.String getValue()
		{
			return m_str;
		}
		
		/// <summary> Method for writing objects of class {@link ValueGrStringHexInterval}.</summary>
		/// <param name="stream">is a {@link DataStream} to which element's content is written
		/// </param>
		public override void  write(DataStream stream)
		{
			// The value is written as a string of up to 255 characters.
			ValueWriter.writeString255Value(stream, m_valueGr, m_str);
		}
	}
}

/*
 * Stores a string under a group code that is checked either for equality or against a range. The
 * len_2kb flag picks which of two ValueWriter string writers is used.
 */
namespace drarebex.dxf.util
{
	using static SupportClass;

	public class ValueGrStringInterval : ValueGr
	{
		private bool m_len_2kb;
		private string m_str;

		public ValueGrStringInterval(int groupCode, string str, int minGrCode, int maxGrCode, bool len_2kb) : base(groupCode)
		{
			if (minGrCode == maxGrCode)
			{
				throwRuntimeException(groupCode, minGrCode);
			}
			else
			{
				throwRuntimeException(groupCode, minGrCode, maxGrCode);
			}
			m_len_2kb = len_2kb;
			setValue(str);
		}
		public virtual void setValue(string val)
		{
			// Copies the text; a null argument becomes an empty string through StringBuilder.
			m_str = new System.Text.StringBuilder(val).ToString();
		}
		public virtual string getValue()
		{
			return m_str;
		}
		public override void write(DataStream stream)
		{
			if (m_len_2kb)
			{
				ValueWriter.writeString2049Value(stream, m_valueGr, m_str);
			}
			else
			{
				ValueWriter.writeString255Value(stream, m_valueGr, m_str);
			}
		}
	}
}

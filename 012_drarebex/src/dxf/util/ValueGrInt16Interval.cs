/*
 * Stores a short under a range-checked group code and writes it through ValueWriter's short
 * writer. setValue can replace the value after construction, but the group code stays fixed.
 */
namespace drarebex.dxf.util
{
	using static SupportClass;

	public class ValueGrInt16Interval : ValueGr
	{
		private short m_val;

		protected internal ValueGrInt16Interval(int groupCode, short val, int minGrCode, int maxGrCode) : base(groupCode)
		{
			throwRuntimeException(groupCode, minGrCode, maxGrCode);
			setValue(val);
		}
		public virtual void setValue(short val)
		{
			m_val = val;
		}
		public virtual short getValue()
		{
			return m_val;
		}
		public override void write(DataStream stream)
		{
			ValueWriter.writeShortValue(stream, m_valueGr, m_val);
		}
	}
}

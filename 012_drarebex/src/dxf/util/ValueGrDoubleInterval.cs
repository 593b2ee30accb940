/*
 * Stores a double under a group code that is checked against its range at construction, and writes
 * it through ValueWriter.
 */
namespace drarebex.dxf.util
{
	using static SupportClass;

	public class ValueGrDoubleInterval : ValueGr
	{
		private double m_val;

		protected internal ValueGrDoubleInterval(int groupCode, double val, int minGrCode, int maxGrCode) : base(groupCode)
		{
			throwRuntimeException(groupCode, minGrCode, maxGrCode);
			Value = val;
		}
		public virtual double Value
		{
			get
			{
				return m_val;
			}
			// The setter changes only the value; the group code stays as it was checked.
			set
			{
				m_val = value;
			}
		}

		public override void write(DataStream stream)
		{
			ValueWriter.writeDoubleValue(stream, m_valueGr, m_val);
		}
	}
}

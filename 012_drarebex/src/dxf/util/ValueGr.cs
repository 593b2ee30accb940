/*
 * Base for a group code and value pair. It offers the checks that subclasses run on their group
 * code, and a failed check throws SystemException.
 */
namespace drarebex.dxf.util
{
	using static SupportClass;

	public abstract class ValueGr
	{
		protected internal int m_valueGr;

		public ValueGr(int valueGr)
		{
			m_valueGr = valueGr;
		}
		public virtual void throwRuntimeException(int sendVal, int val)
		{
			if (sendVal != val)
			{
				throw new System.SystemException("Value should be equal to " + val);
			}
		}
		public virtual void throwRuntimeException(int sendVal, int min, int max)
		{
			// The bounds are inclusive: with 280 and 289, code 281 passes and code 290 throws.
			if (sendVal < min || sendVal > max)
			{
				throw new System.SystemException("Value should be in the range from " + min + " to " + max);
			}
		}
		public abstract void write(DataStream stream);
	}
}

/*
 * Pairs a display name with an integer type; ToString returns the name, so list controls show it.
 */
namespace bm
{
	public class BmTypeObject
	{
		private string m_name;
		int m_type;

		public BmTypeObject( string name, int type )
		{
			m_name = string.Copy( name );
			m_type = type;
		}

		public virtual int getType()
		{
			return m_type;
		}

		public override string ToString()
		{
			return m_name;
		}
	}
}

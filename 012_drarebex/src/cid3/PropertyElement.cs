/*
 * Holds one tagged value with an optional comment and writes it as a single line. The line is
 * indented by a static offset that all elements share and that block writers adjust.
 */
namespace drarebex.cid3
{
	using static SupportClass;

	public class PropertyElement : drarebex.exp.DocExport
	{
		public static string tab = "  ";
		/// <summary>
		/// Current indentation for every element; BlockElement.write grows it by tab and then
		/// restores it.
		/// </summary>
		protected internal static string offs = "";
		protected internal string m_tag;
		protected internal string m_comment;
		protected internal object m_value;

		public PropertyElement(string tag)
		{
			m_tag = tag;
			m_value = null;
			m_comment = System.String.Empty;
		}
		public PropertyElement(string tag, object value_Renamed, string comment)
		{
			if (System.String.IsNullOrEmpty(tag))
			{
				m_tag = System.String.Empty;
			}
			else
			{
				m_tag = System.String.Copy(tag);
			}
			Value = value_Renamed;
			Comment = comment;
		}
		public virtual string getTag()
		{
			return m_tag;
		}
		public virtual object Value
		{
			set
			{
				m_value = value;
			}
		}
		public virtual string Comment
		{
			// A null value is ignored, so the previous comment stays in place.
			set
			{
				if (value != null)
				{
					m_comment = System.String.Copy(value);
				}
			}
		}
		protected internal virtual string valueToString()
		{
			string outRenamed = offs + m_tag + '=' + m_value.ToString();
			return outRenamed;
		}
		public override string ToString()
		{
			string outRenamed = valueToString();
			if (!System.String.IsNullOrEmpty(m_comment))
			{
				// Example: tag LX, value 100 and comment note give "LX=100  note".
				outRenamed = outRenamed + tab + m_comment;
			}
			return outRenamed;
		}
		public override void write(DataStream stream)
		{
			// An element without a value produces no output at all, not even a blank line.
			if (m_value != null)
			{
				writeln(stream, ToString());
			}
		}
	}
}

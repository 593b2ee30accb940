/*
 * Writes a named block of property lines between a BEGIN tag line and an END tag line, after a
 * blank line and an optional comment line. Its child elements are indented one tab deeper by
 * growing the static offset that all elements share, which is restored once the body is written.
 */
namespace drarebex.cid3
{
	using static SupportClass;

	public class BlockElement : PropertyElement
	{
		public BlockElement(string tag) : base(tag)
		{
			m_value = new System.Collections.ArrayList();
		}
		public BlockElement(string tag, string comment) : this(tag)
		{
			Comment = comment;
		}
		public virtual void writeBody(DataStream stream)
		{
			if (m_comment != null && m_comment.Length > 0)
			{
				writeln(stream, offs + "'" + m_comment);
			}
			{
				System.Collections.ArrayList items = (System.Collections.ArrayList) m_value;
				PropertyElement element;
				int i = 0;
				int count = items.Count;
				for (; i < count; i++)
				{
					element = (PropertyElement) items[i];
					element.write(stream);
				}
			}
		}
		public override void write(DataStream stream)
		{
			// offs is static and shared, so it is saved here and restored after the body; without
			// that, later siblings would stay indented.
			string savedOffs = new System.Text.StringBuilder(offs).ToString();
			writeln(stream);
			if (m_comment != null && m_comment.Length > 0)
			{
				writeln(stream, offs + "'" + m_comment);
			}
			writeln(stream, offs + "BEGIN " + m_tag);
			offs += tab;
			writeBody(stream);
			offs = savedOffs;
			writeln(stream, offs + "END " + m_tag);
		}
	}
}

/*
 * Frames a section: group 0 SECTION, then group 2 with the section name, then the subclass's
 * writeBody output, then group 0 ENDSEC.
 */
namespace drarebex.dxf
{
	using drarebex.dxf.util;
	using static SupportClass;

	public abstract class SectionBase
	{
		private static Value0_9Gr m_sectionBegin = new Value0_9Gr(0, "SECTION");

		private static Value0_9Gr m_sectionEnd = new Value0_9Gr(0, "ENDSEC");

		private Value0_9Gr m_sectionName;

		public SectionBase(string name)
		{
			m_sectionName = new Value0_9Gr(2, name);
		}
		public virtual void write(DataStream stream)
		{
			m_sectionBegin.write(stream);
			m_sectionName.write(stream);
			// Subclasses supply only the content between the name and ENDSEC.
			writeBody(stream);
			m_sectionEnd.write(stream);
		}
		protected internal abstract void writeBody(DataStream stream);

	}
}

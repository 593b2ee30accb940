/*
 * Base for object records. The constructor takes the next shared handle. write emits the record
 * type and the handle, then the optional reactor and extension dictionary groups, then the owner
 * handle and the subclass marker.
 */
namespace drarebex.dxf.Objects
{
	using drarebex.dxf.util;
	using drarebex.dxf.commondata;
	using static SupportClass;

	public class ObjectElem
	{
		private static readonly Value102Gr REACTORS = new Value102Gr(102, "{ACAD_REACTORS");
		private static readonly Value102Gr XDICTIONARY = new Value102Gr(102, "{ACAD_XDICTIONARY");
		private static readonly Value102Gr END = new Value102Gr(102, "}");
		private Value0_9Gr m_recordType;
		private Value0_9Gr m_handle;
		private Value330_369Gr m_ownerHandle;

		private Value100Gr m_subClassMarker;
		protected internal Value330_369Gr m_ownerDicHandleSoft;
		protected internal Value330_369Gr m_ownerDicHandleHard;

		protected internal ObjectElem(string subClassMarker, string baseName, string parentHandle)
		{
			m_recordType = new Value0_9Gr(0, baseName);
			// Handles come from one static counter, so the order of construction decides the
			// handle values.
			m_handle = new Value0_9Gr(5, CommonProp.getNextHandleHex());
			if (subClassMarker != null)
			{
				m_subClassMarker = new Value100Gr(100, subClassMarker);
			}
			else
			{
				m_subClassMarker = null;
			}
			m_ownerHandle = new Value330_369Gr(330, parentHandle);
			m_ownerDicHandleSoft = null;
			m_ownerDicHandleHard = null;
		}
		public virtual string getHandle()
		{
			return m_handle.getValue();
		}
		public virtual void write(DataStream stream)
		{
			m_recordType.write(stream);
			m_handle.write(stream);
			// Reactor group: 102 {ACAD_REACTORS, then the soft owner handle, then 102 }.
			// Subclasses such as DICTIONARY set it.
			if (m_ownerDicHandleSoft != null)
			{
				REACTORS.write(stream);
				m_ownerDicHandleSoft.write(stream);
				END.write(stream);
			}
			if (!(m_ownerDicHandleHard == null))
			{
				XDICTIONARY.write(stream);
				m_ownerDicHandleHard.write(stream);
				END.write(stream);
			}
			// For these four types the owner handle comes before the subclass marker; all other
			// objects write the marker first. A null marker is left out.
			if (this is LAYOUT || this is DICTIONARY || this is MLINESTYLE || this is DICTIONARYVAR)
			{
				m_ownerHandle.write(stream);
				if (m_subClassMarker != null)
				{
					m_subClassMarker.write(stream);
				}
			}
			else
			{
				if (m_subClassMarker != null)
				{
					m_subClassMarker.write(stream);
				}
				m_ownerHandle.write(stream);
			}
		}
	}
}

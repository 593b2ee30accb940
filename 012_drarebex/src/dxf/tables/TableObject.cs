/*
 * Base for symbol table records. It takes a handle at construction and writes the fields common to
 * all records, which subclasses follow with their own groups.
 */
namespace drarebex.dxf.tables
{
	using drarebex.dxf.util;
	using drarebex.dxf.commondata;
	using static SupportClass;

	public class TableObject
	{
		private static readonly Value100Gr SUBCLASSMARKER = new Value100Gr(100, "AcDbSymbolTableRecord");
		private Table m_owner;
		private Value0_9Gr m_name;
		private Value0_9Gr m_handle;

		protected internal TableObject(Table owner, string name)
		{
			m_name = new Value0_9Gr(2, name);
			m_handle = new Value0_9Gr(5, CommonProp.getNextHandleHex());
			m_owner = owner;
		}

		public virtual string getName()
		{
			return m_name.getValue();
		}
		public virtual string getHandle()
		{
			return m_handle.getValue();
		}
		protected internal virtual void write(DataStream stream)
		{
			Value0_9Gr v = new Value0_9Gr(0, m_owner.getName());
			v.write(stream);
			// Dimstyle records carry their handle under group 105 instead of 5.
			if (this is Dimstyle)
			{
				Value105Gr v105 = new Value105Gr(105, m_handle.getValue());
				v105.write(stream);
			}
			else
			{
				m_handle.write(stream);
			}
			// Next come the owner handle, the generic symbol table marker and the owning table's
			// own subclass marker, then the group 2 name.
			Value330_369Gr v3 = new Value330_369Gr(330, m_owner.getHandle());
			v3.write(stream);
			SUBCLASSMARKER.write(stream);
			Value100Gr v100 = new Value100Gr(100, m_owner.getSubclassMarker());
			v100.write(stream);
			m_name.write(stream);
		}

	}
}

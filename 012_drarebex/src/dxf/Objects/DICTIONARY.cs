/*
 * Models a dictionary object that owns named objects. It keeps them in insertion order and answers
 * a duplicate name by returning the existing entry. It writes itself as a header followed by one
 * name and handle pair per entry. The entries' own records are written separately by
 * writeDictionaryItems.
 */
namespace drarebex.dxf.Objects
{
	using drarebex.dxf.util;
	using static SupportClass;

	public class DICTIONARY : NamedObjectElem
	{
		private Value280_289Gr m_cloneFlag;
		private System.Collections.ArrayList m_items;

		protected internal DICTIONARY(string parentHandle, string rootDicName, string baseName) : base(3, rootDicName, "AcDbDictionary", baseName, parentHandle)
		{
			// A parent handle of "0" means there is no owning dictionary, so no reactor group is
			// written.
			if (!parentHandle.Equals("0"))
			{
				m_ownerDicHandleSoft = new Value330_369Gr(330, parentHandle);
			}
			// Written with group code 281 right after the object header.
			m_cloneFlag = new Value280_289Gr(281, (short) 1);
			m_items = new System.Collections.ArrayList();
		}
		public DICTIONARY(string parentHandle, string rootDicName) : this(parentHandle, rootDicName, "DICTIONARY")
		{
		}
		public virtual NamedObjectElem find(string name)
		{
			NamedObjectElem dob;
			System.Collections.IEnumerator it = m_items.GetEnumerator();
			it.Reset();
			while (it.MoveNext())
			{
				dob = (NamedObjectElem) it.Current;
				if (dob.getName().Equals(name))
				{
					return dob;
				}
			}
			return null;
		}
		public virtual NamedObjectElem add(NamedObjectElem oe)
		{
			NamedObjectElem eExist = find(oe.getName());

			if (eExist == null)
			{
				m_items.Add(oe);
				return oe;
			}
			return eExist;
		}
		public virtual System.Collections.IEnumerator getEnumerator()
		{
			System.Collections.IEnumerator it = m_items.GetEnumerator();
			it.Reset();
			return it;
		}

		public virtual void writeDictionary(DataStream stream)
		{
			base.write(stream);
			m_cloneFlag.write(stream);
			// One pair of group values is reused for all entries: group 3 carries the entry name
			// and group 350 its handle.
			Value0_9Gr v3 = new Value0_9Gr(3, "");
			Value330_369Gr v350 = new Value330_369Gr(350, "");
			System.Collections.IEnumerator it = getEnumerator();
			while (it.MoveNext())
			{
				NamedObjectElem e = (NamedObjectElem) it.Current;
				v3.setValue(e.getName());
				v350.setValue(e.getHandle());
				v3.write(stream);
				v350.write(stream);
			}
		}
		public virtual void writeDictionaryItems(DataStream stream)
		{
			System.Collections.IEnumerator it = getEnumerator();
			while (it.MoveNext())
			{
				NamedObjectElem e = (NamedObjectElem) it.Current;
				e.write(stream);
			}
		}
	}
}

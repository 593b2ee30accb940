/*
 * Adds a name to an object record, stored under a group code the caller chooses, which DICTIONARY
 * uses to look entries up.
 */
namespace drarebex.dxf.Objects
{
	using drarebex.dxf.util;
	using static SupportClass;

	public class NamedObjectElem : ObjectElem
	{
		protected internal Value0_9Gr m_name;

		protected internal NamedObjectElem(int nameIdx, string name, string subClassMarker, string baseName, string parentHandle) : base(subClassMarker, baseName, parentHandle)
		{
			m_name = new Value0_9Gr(nameIdx, name);
		}
		public virtual string getName()
		{
			return m_name.getValue();
		}
	}
}

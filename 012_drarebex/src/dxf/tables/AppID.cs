/*
 * An application-ID table entry: it writes the base table-object data, then a group 70 flag that
 * is set to 0 at construction and not changed here.
 */
using System;
using drarebex.util;
using drarebex.dxf.util;

namespace drarebex.dxf.tables
{
	public class AppID : TableObject
	{
		Value60_79Gr m_flag;

		public AppID(Table owner, String name):base(owner, name)
		{
			m_flag=new Value60_79Gr(70, 0);
		}

		protected internal override void write(SupportClass.DataStream stream)
		{
			base.write(stream);
			m_flag.write(stream);

		}

	}
}

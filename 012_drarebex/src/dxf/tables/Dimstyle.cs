/*
 * Models a DXF dimension style entry with a flag, an angle decimal count and a text style handle,
 * written after the base table fields.
 */
using System;

using drarebex.dxf.util;
using DataStream = SupportClass.DataStream;

namespace drarebex.dxf.tables
{
	public class Dimstyle : TableObject
	{
		private  Value60_79Gr     m_flag;
		private  Value170_179Gr   m_DIMADEC; //# of decimal places for angles in Degree/Minutes/Seconds
		private  Value330_369Gr   m_DIMTXSTY;//ID of Style

		private Dimstyle(Table owner, String name) : base(owner, name)
		{
		}

		/// <summary>
		/// The private constructor makes this the only way to build one; stdStyle must be non-null
		/// since its handle is read.
		/// </summary>
		public static Dimstyle createStandartDimStyle(Table owner, Style stdStyle)
		{
			Dimstyle dimStyle = new Dimstyle(owner, "Standart");
			dimStyle.m_flag = new Value60_79Gr(70, 0);
			dimStyle.m_DIMADEC = new Value170_179Gr(179, 4);
			dimStyle.m_DIMTXSTY = new Value330_369Gr(340, stdStyle.getHandle());
		
			return dimStyle;
		}

		public virtual String getStyleHandle()
		{
			return m_DIMTXSTY.getValue();
		}

		protected internal override void write(DataStream stream)
		{
			// Base fields go first, then group codes 70, 179 and 340 in that order.
			base.write(stream);
			m_flag.write(stream);
			m_DIMADEC.write(stream);
			m_DIMTXSTY.write(stream);
   		}	
	}
}

/*
 * Creates a layer table record holding flags, color, line type name, lineweight and plot style
 * handle. These are written in that order after the common table record fields.
 */
namespace drarebex.dxf.tables
{
	using drarebex.dxf.util;
	using drarebex.dxf.commondata;
	using static SupportClass;

	public class Layer : TableObject
	{
		private Value60_79Gr m_flag;
		private Value60_79Gr m_color;
		private Value0_9Gr m_ltypeName;
		private Value370_379Gr m_lineweight;
		private Value390_399Gr m_plotStyleId;

		public Layer(Table owner, LType ltype, string name, int color) : base(owner, name)
		{
			m_flag = new Value60_79Gr(70, (short) 0);
			m_color = new Value60_79Gr(62, (short) color);
			m_ltypeName = new Value0_9Gr(6, ltype.getName());
			m_lineweight = new Value370_379Gr(370, (short) - 3);
			// Reads CommonProp.PlotStyleID at construction, so it must be set before layers are
			// created.
			m_plotStyleId = new Value390_399Gr(390, CommonProp.PlotStyleID);
		}
		protected internal override void write(DataStream stream)
		{
			base.write(stream);
			m_flag.write(stream);
			m_color.write(stream);
			m_ltypeName.write(stream);
			m_lineweight.write(stream);
			m_plotStyleId.write(stream);
		}
	}
}

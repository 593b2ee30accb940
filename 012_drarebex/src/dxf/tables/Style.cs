namespace drarebex.dxf.tables
{
	using drarebex.dxf.util;
	using static SupportClass;

	/// <summary>
	/// Text style table record. The document holds one, "Standart", which the header names as the
	/// current text style and the standard dimension style refers to by handle.
	/// </summary>
	public class Style : TableObject
	{
		private Value60_79Gr m_flag;
		private Value40_59Gr m_height;
		private Value40_59Gr m_widthFactor;
		private Value40_59Gr m_oblique;
		private Value60_79Gr m_genFlag;
		private Value40_59Gr m_lastHeight;
		private Value0_9Gr m_font;
		private Value0_9Gr m_bigFont;

		private Style(Table owner, string name, string font) : base(owner, name)
		{
			m_flag = new Value60_79Gr(70, 0);
			// A fixed height of 0 lets each text give its own height.
			m_height = new Value40_59Gr(40, 0);
			m_widthFactor = new Value40_59Gr(41, 1);
			m_oblique = new Value40_59Gr(50, 0);
			m_genFlag = new Value60_79Gr(71, 0);
			m_lastHeight = new Value40_59Gr(42, 2.5);
			m_font = new Value0_9Gr(3, font);
			m_bigFont = new Value0_9Gr(4, "");
		}

		public static Style createStandartTextStyle(Table owner)
		{
			return new Style(owner, "Standart", "txt");
		}

		protected internal override void write(DataStream stream)
		{
			base.write(stream);
			m_flag.write(stream);
			m_height.write(stream);
			m_widthFactor.write(stream);
			m_oblique.write(stream);
			m_genFlag.write(stream);
			m_lastHeight.write(stream);
			m_font.write(stream);
			m_bigFont.write(stream);
		}
	}
}

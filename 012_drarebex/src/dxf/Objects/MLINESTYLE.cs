/*
 * Builds the STANDARD multiline style object and writes its groups to a stream. The constructor is
 * private and sets only the base data and owner handle, so createStandardStyle is the only way in
 * this class to get an instance, and it fills every field that write reads. write emits the base
 * data first, then the style's own groups in a fixed order.
 */
namespace drarebex.dxf.Objects
{
	
	using DataStream = SupportClass.DataStream;
	
	using CommonProp = drarebex.dxf.commondata.CommonProp;
	using Value0_9Gr = drarebex.dxf.util.Value0_9Gr;
	using Value10_39Gr = drarebex.dxf.util.Value10_39Gr;
	using Value40_59Gr = drarebex.dxf.util.Value40_59Gr;
	using Value60_79Gr = drarebex.dxf.util.Value60_79Gr;
	using Value140_149Gr = drarebex.dxf.util.Value140_149Gr;
	using Value210_239Gr = drarebex.dxf.util.Value210_239Gr;
	using Value280_289Gr = drarebex.dxf.util.Value280_289Gr;
	using Value330_369Gr = drarebex.dxf.util.Value330_369Gr;
	using Value100Gr = drarebex.dxf.util.Value100Gr;
	
	public class MLINESTYLE:NamedObjectElem
	{
		private Value60_79Gr m_flag;
		private Value0_9Gr m_description;
		private Value60_79Gr m_fillColor;
		private Value40_59Gr m_startAng;
		private Value40_59Gr m_endAng;
		private Value60_79Gr m_elemNum;
		private Value40_59Gr m_offset;
		private Value60_79Gr m_color;
		private Value0_9Gr m_lineType;
		
		private MLINESTYLE(System.String name, System.String parentHandle):base(2, name, "AcDbMlineStyle", "MLINESTYLE", parentHandle)
		{
			// The owner dictionary handle goes in group 330; a parentHandle with any non-hex
			// character throws in the handle value's setValue.
			m_ownerDicHandleSoft = new Value330_369Gr(330, parentHandle);
		}
		
		public static MLINESTYLE createStandardStyle(System.String parentHandle)
		{
			MLINESTYLE mlineStyle = new MLINESTYLE("STANDARD", parentHandle);
			mlineStyle.m_flag = new Value60_79Gr(70, 1);
			mlineStyle.m_description = new Value0_9Gr(3, "");
			// Group 62 appears twice in the output: this fill colour, and the element colour set
			// below.
			mlineStyle.m_fillColor = new Value60_79Gr(62, 5);
			mlineStyle.m_startAng = new Value40_59Gr(51, 90);
			mlineStyle.m_endAng = new Value40_59Gr(52, 90);
			mlineStyle.m_elemNum = new Value60_79Gr(71, 1);
			mlineStyle.m_offset = new Value40_59Gr(49, - 0.5);
			mlineStyle.m_color = new Value60_79Gr(62, 256);
			mlineStyle.m_lineType = new Value0_9Gr(6, "BYLAYER");
			return mlineStyle;
		}
		
		
		/// <summary>
		/// Output follows field order; the element count comes before the per-element offset,
		/// colour and linetype groups.
		/// </summary>
		public override void  write(DataStream stream)
		{
			base.write(stream);
			m_flag.write(stream);
			m_description.write(stream);
			m_fillColor.write(stream);
			m_startAng.write(stream);
			m_endAng.write(stream);
			m_elemNum.write(stream);
			m_offset.write(stream);
			m_color.write(stream);
			m_lineType.write(stream);
		}
	}
}

namespace drarebex.dxf.Objects
{
	
	using DataStream = SupportClass.DataStream;
	using CommonProp = drarebex.dxf.commondata.CommonProp;
	using Point2D = drarebex.dxf.commondata.Point2D;
	using Point3D = drarebex.dxf.commondata.Point3D;
	using BlockRecord = drarebex.dxf.tables.BlockRecord;
	using Value0_9Gr = drarebex.dxf.util.Value0_9Gr;
	using Value10_39Gr = drarebex.dxf.util.Value10_39Gr;
	using Value40_59Gr = drarebex.dxf.util.Value40_59Gr;
	using Value60_79Gr = drarebex.dxf.util.Value60_79Gr;
	using Value140_149Gr = drarebex.dxf.util.Value140_149Gr;
	using Value280_289Gr = drarebex.dxf.util.Value280_289Gr;
	using Value330_369Gr = drarebex.dxf.util.Value330_369Gr;
	using Value100Gr = drarebex.dxf.util.Value100Gr;
	
	/// <summary>
	/// Layout object that ties a BlockRecord to its plot settings; the constructor also writes this
	/// layout's handle back into that block record.
	/// </summary>
	public class LAYOUT:NamedObjectElem
	{
		/// <summary> This class used for describes the LAYOUT object that is a part of the model-space layout. For elements used
		/// in layout class has constants.
		/// 
		/// </summary>
		public const short freeUCS = 0;
		public const short Top = 1;
		public const short Bottom = 2;
		public const short Front = 3;
		public const short Back = 4;
		public const short Left = 5;
		public const short Right = 6;
		
		
		private BlockRecord m_blockRecord;
		private PLOTSETTINGS m_plotSettings;
		private Value60_79Gr m_flag;
		private Value60_79Gr m_tabOrder;
		private Point2D m_limMin;
		private Point2D m_limMax;
		private Point3D m_insBase;
		private Point3D m_extMin;
		private Point3D m_extMax;
		private Value140_149Gr m_elevation;
		private Point3D m_originUCS;
		private Point3D m_xUCS;
		private Point3D m_yUCS;
		private Value60_79Gr m_typeUCS;
		private Value330_369Gr m_paperSpaceID;
		private static readonly Value100Gr m_subClassMarker = new Value100Gr(100, "AcDbLayout");
		
		/// <summary> Constructor for {@link LAYOUT} class</summary>
		/// <param name="name">is a name of new layout
		/// </param>
		/// <param name="parentHandle">is a hexadecimal number that contains the handle identifier of LAYOUT's owner object
		/// in dictionary
		/// </param>
		/// <param name="block">is a {@link BlockRecord} that acts as a part of model-space layout
		/// 
		/// </param>
		public LAYOUT(System.String name, System.String parentHandle, BlockRecord block):base(1, name, "AcDbPlotSettings", "LAYOUT", parentHandle)
		{
			m_blockRecord = block;
			m_ownerDicHandleSoft = new Value330_369Gr(330, parentHandle);
			// Group 330 here points at the block record that holds this layout's entities. It is
			// written last, after the owner dictionary handle.
			m_paperSpaceID = new Value330_369Gr(330, m_blockRecord.getHandle());
			// Two-way link: the block record stores this layout's handle, so one block record
			// should serve only one layout.
			m_blockRecord.setLayoutID(getHandle());
			m_flag = new Value60_79Gr(70, 1);
			m_tabOrder = new Value60_79Gr(71, 0);
			m_elevation = new Value140_149Gr(146, 0);
			// Group codes 13, 16 and 17 give the UCS origin and its X and Y axes; the defaults are
			// the world axes, which makes them orthogonal unit vectors.
			m_originUCS = new Point3D(0, 0, 0, 13);
			m_xUCS = new Point3D(1, 0, 0, 16);
			m_yUCS = new Point3D(0, 1, 0, 17);
			// Group 76 is 0, which is freeUCS among the constants above.
			m_typeUCS = new Value60_79Gr(76, 0);
		}
		
		/// <summary> Sets somewhat default properties for model layout and returns the LAYOUT representing this layout.
		/// 
		/// </summary>
		/// <param name="parentHandle">is a hexadecimal number that contains the handle identifier of LAYOUT's owner object
		/// in dictionary
		/// </param>
		/// <param name="block">is a {@link BlockRecord} that acts as a part of model-space layout
		/// </param>
		/// <returns> returns a LAYOUT for Model space layout
		/// </returns>
		public static LAYOUT createModelLayout(System.String parentHandle, BlockRecord block)
		{
			
			// The name "Model" marks the model-space layout, so it needs the block record that
			// belongs to model space.
			LAYOUT layout = new LAYOUT("Model", parentHandle, block);
			layout.m_plotSettings = PLOTSETTINGS.createNoPrinterSetting();
			layout.m_limMin = new Point2D(0.0, 0.0, 10);
			layout.m_limMax = new Point2D(0.0, 0.0, 11);
			layout.m_insBase = new Point3D(0.0, 0.0, 0.0, 12);
			// Minimum extents are +1E20 and maximum extents are -1E20. With min greater than max,
			// the extents read as empty until entities are added.
			layout.m_extMin = new Point3D(1E+20, 1E+20, 1E+20, 14);
			layout.m_extMax = new Point3D(- 1E+20, - 1E+20, - 1E+20, 15);
			return layout;
		}
		
		/// <summary> Sets somewhat default properties for numbered layouts and returns the LAYOUT representing this layout.
		/// 
		/// </summary>
		/// <param name="parentHandle">is a hexadecimal number that contains the handle identifier of LAYOUT's owner object
		/// in dictionary
		/// </param>
		/// <param name="block">is a {@link BlockRecord} that acts as a part of model-space layout
		/// </param>
		/// <param name="num">is a number used in name of layout, it is indeed incremented from 0 to the number of layouts
		/// -1
		/// </param>
		/// <returns> returns a LAYOUT for numbered layout
		/// </returns>
		public static LAYOUT createNumLayout(System.String parentHandle, BlockRecord block, int num)
		{
			// The name is "Layout" followed by the number, so num 0 gives "Layout0". Pass distinct
			// numbers so the layout names do not repeat.
			LAYOUT layout = new LAYOUT("Layout" + num, parentHandle, block);
			layout.m_plotSettings = PLOTSETTINGS.createNoPrinterSetting();
			layout.m_limMin = new Point2D(0.0, 0.0, 10);
			layout.m_limMax = new Point2D(0.0, 0.0, 11);
			layout.m_insBase = new Point3D(0.0, 0.0, 0.0, 12);
			// Paper layouts start with zero extents, unlike the inverted empty extents of the
			// model layout.
			layout.m_extMin = new Point3D(0.0, 0.0, 0.0, 14);
			layout.m_extMax = new Point3D(0.0, 0.0, 0.0, 15);
			return layout;
		}
		
		
		/// <summary> Used for caching the content of LAYOUT into {@link DataStream}
		/// 
		/// </summary>
		/// <param name="stream">is a {@link DataStream} to which layout's content is written
		/// 
		/// </param>
		public override void  write(DataStream stream)
		{
			// The sequence is fixed: common object fields, then the plot settings subclass data,
			// then the AcDbLayout marker and the layout data. Putting this data under the wrong
			// subclass marker misplaces the fields.
			base.write(stream);
			// The base was built with the "AcDbPlotSettings" marker, so the plot settings groups
			// must come straight after base.write.
			m_plotSettings.write(stream);
			m_subClassMarker.write(stream);
			m_name.write(stream);
			m_flag.write(stream);
			m_tabOrder.write(stream);
			m_limMin.write(stream);
			m_limMax.write(stream);
			m_insBase.write(stream);
			m_extMin.write(stream);
			m_extMax.write(stream);
			m_elevation.write(stream);
			m_originUCS.write(stream);
			m_xUCS.write(stream);
			m_yUCS.write(stream);
			m_typeUCS.write(stream);
			m_paperSpaceID.write(stream);
		}
		
		/// <summary> Class describes plot settings that can be used in LAYOUT class.
		/// 
		/// </summary>
		private class PLOTSETTINGS
		{
			/// <summary>
			/// Bit flags for group 70; combine them with OR.
			/// </summary>
			public const short PlotViewportBorders = 1;
			public const short ShowPlotStyles = 2;
			public const short PlotCentered = 4;
			public const short PlotHidden = 8;
			public const short UseStandardScale = 16;
			public const short PlotPlotStyles = 32;
			public const short ScaleLineweights = 64;
			public const short PrintLineweights = 128;
			public const short DrawViewportsFirst = 512;
			public const short ModelType = 1024;
			public const short UpdatePaper = 2048;
			public const short ZoomToPaperOnUpdate = 4096;
			public const short Initializing = 8192;
			public const short PrevPlotInit = 16384;
			
			public const short Plot_in_inches = 0;
			public const short Plot_in_millimeters = 1;
			public const short Plot_in_pixels = 2;
			
			public const short No_rotation = 0;
			public const short counterclockwise_90 = 1;
			public const short Upside_down = 2;
			public const short clockwise_90 = 3;
			
			public const short Last_screen_display = 0;
			public const short Drawing_extents = 1;
			public const short Drawing_limits = 2;
			/// <summary>
			/// Names of the values that group 74 can take to choose what area is plotted.
			/// </summary>
			public const short View_by_code_6 = 3;
			public const short Window_by_codes48_to_141 = 4;
			public const short Layout_information = 5;
			
			/// <summary>
			/// Names of the values for group 75, the standard scale. 0 means scale to fit.
			/// </summary>
			public const short Scaled_to_Fit = 0;
			
			public const short _1div128eq1 = 1;
			public const short _1div64eq1 = 2;
			public const short _1div32eq1 = 3;
			public const short _1div16eq1 = 4;
			public const short _3div32eq1 = 5;
			
			public const short _1div8eq1 = 6;
			public const short _3div16eq1 = 7;
			
			public const short _1div4eq1 = 8;
			public const short _3div8eq1 = 9;
			
			public const short _1div2eq1 = 10;
			public const short _3div4eq1 = 11;
			public const short _1eq1 = 12;
			public const short _3eq1 = 13;
			public const short _6eq1 = 14;
			public const short _eq = 15;
			
			public const short _1_to_1 = 16;
			public const short _1_to_2 = 17;
			public const short _1_to_4 = 18;
			public const short _1_to_8 = 19;
			public const short _1_to_10 = 20;
			public const short _1_to_16 = 21;
			public const short _1_to_20 = 22;
			public const short _1_to_30 = 23;
			public const short _1_to_40 = 24;
			public const short _1_to_50 = 25;
			public const short _1_to_100 = 26;
			
			public const short _2_to_1 = 27;
			public const short _4_to_1 = 28;
			public const short _8_to_1 = 29;
			public const short _10_to_1 = 30;
			public const short _100_to_1 = 31;
			public const short _1000_to_1 = 32;
			
			public Value0_9Gr m_pageName;
			public Value0_9Gr m_printerName;
			public Value0_9Gr m_paperSize;
			public Value0_9Gr m_plotViewName;
			public Value40_59Gr m_marginLeft;
			public Value40_59Gr m_marginBottom;
			public Value40_59Gr m_marginRight;
			public Value40_59Gr m_marginTop;
			public Value40_59Gr m_paperW;
			public Value40_59Gr m_paperH;
			public Value40_59Gr m_offsetX;
			public Value40_59Gr m_offsetY;
			public Value40_59Gr m_lowerLeftX;
			public Value40_59Gr m_upperRightY;
			public Value140_149Gr m_lowerLeftX1;
			public Value140_149Gr m_upperRightY1;
			public Value140_149Gr m_numCustomPrintScale;
			public Value140_149Gr m_denumCustomPrintScale;
			public Value60_79Gr m_plotLayoutFlag;
			public Value60_79Gr m_plotPaperUnits;
			public Value60_79Gr m_plotRotation;
			public Value60_79Gr m_plotType;
			public Value0_9Gr m_curStyleSheet;
			public Value60_79Gr m_stdScaleType;
			public Value140_149Gr m_scaleFactor;
			public Value140_149Gr m_imageOriginX;
			public Value140_149Gr m_imageOriginY;
			
			
			/// <summary> Constructor for PLOTSETTINGS class</summary>
			public PLOTSETTINGS()
			{
			}
			
			/// <summary> Sets some default settings for layout</summary>
			public static PLOTSETTINGS createNoPrinterSetting()
			{
				PLOTSETTINGS layout = new PLOTSETTINGS();
				layout.m_pageName = new Value0_9Gr(1, "");
				layout.m_printerName = new Value0_9Gr(2, "");
				layout.m_paperSize = new Value0_9Gr(4, "");
				layout.m_plotViewName = new Value0_9Gr(6, "");
				layout.m_marginLeft = new Value40_59Gr(40, 0);
				// Left and bottom margins use groups 40 and 41, written back to back.
				layout.m_marginBottom = new Value40_59Gr(41, 0);
				layout.m_marginRight = new Value40_59Gr(42, 0);
				layout.m_marginTop = new Value40_59Gr(43, 0);
				layout.m_paperW = new Value40_59Gr(44, 0);
				layout.m_paperH = new Value40_59Gr(45, 0);
				layout.m_offsetX = new Value40_59Gr(46, 0);
				layout.m_offsetY = new Value40_59Gr(47, 0);
				layout.m_lowerLeftX = new Value40_59Gr(48, 0);
				layout.m_upperRightY = new Value40_59Gr(49, 0);
				layout.m_lowerLeftX1 = new Value140_149Gr(140, 0);
				// The window upper-right corner uses groups 140 and 141, written as two
				// consecutive groups.
				layout.m_upperRightY1 = new Value140_149Gr(141, 0);
				layout.m_numCustomPrintScale = new Value140_149Gr(142, 1);
				layout.m_denumCustomPrintScale = new Value140_149Gr(143, 1);
				// These flags add up to 512+128+32+16 = 688. Adding a flag at or above 32768 would
				// overflow a short.
				layout.m_plotLayoutFlag = new Value60_79Gr(70, DrawViewportsFirst | PrintLineweights | PlotPlotStyles | UseStandardScale);
				layout.m_plotPaperUnits = new Value60_79Gr(72, Plot_in_millimeters);
				layout.m_plotRotation = new Value60_79Gr(73, No_rotation);
				// Plot type 5 takes the plotted area from the layout information.
				layout.m_plotType = new Value60_79Gr(74, Layout_information);
				// Group 7 names the current plot style table file.
				layout.m_curStyleSheet = new Value0_9Gr(7, "KUM.ctb");
				layout.m_stdScaleType = new Value60_79Gr(75, _1_to_1);
				// Group 147 is 1.0, which agrees with the 1:1 custom scale set by groups 142 and
				// 143.
				layout.m_scaleFactor = new Value140_149Gr(147, 1.0);
				layout.m_imageOriginX = new Value140_149Gr(148, 0);
				layout.m_imageOriginY = new Value140_149Gr(149, 0);
				return layout;
			}
			
			
			/// <summary> Writes current settings to DataStream class instance</summary>
			public virtual void  write(DataStream stream)
			{
				// This sequence must stay as it is. Each group follows the one before it in code
				// order, as readers expect.
				m_pageName.write(stream);
				m_printerName.write(stream);
				m_paperSize.write(stream);
				m_plotViewName.write(stream);
				m_marginLeft.write(stream);
				m_marginBottom.write(stream);
				m_marginRight.write(stream);
				m_marginTop.write(stream);
				m_paperW.write(stream);
				m_paperH.write(stream);
				m_offsetX.write(stream);
				m_offsetY.write(stream);
				m_lowerLeftX.write(stream);
				m_upperRightY.write(stream);
				m_lowerLeftX1.write(stream);
				m_upperRightY1.write(stream);
				m_numCustomPrintScale.write(stream);
				m_denumCustomPrintScale.write(stream);
				m_plotLayoutFlag.write(stream);
				m_plotPaperUnits.write(stream);
				m_plotRotation.write(stream);
				m_plotType.write(stream);
				m_curStyleSheet.write(stream);
				m_stdScaleType.write(stream);
				m_scaleFactor.write(stream);
				m_imageOriginX.write(stream);
				m_imageOriginY.write(stream);
			}
		}
	}
}

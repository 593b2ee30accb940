/*
 * Typed user settings of the program. Each property is a key into the ApplicationSettingsBase
 * store, and its attributes give a per-user scope and a default written as a string. Default is
 * the one shared instance through which the program reads and changes them. Save writes every
 * value back onto itself before saving, so defaults are stored explicitly. DefaultLengthUnit is
 * not a stored setting but a fixed unit.
 */
using System.Configuration;
using System.Drawing;
using CyteRel.Works.Core.Measures;

namespace bCutter.Properties
{
	/// <summary>
	/// The program's user settings: map colours, hatches, line styles and fonts, fence limits of the
	/// saw, label templates and switches, and where the maps were last opened from.
	/// </summary>
	public sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so that reads and writes through it are locked across
		/// threads, and every caller shares this one object.
		/// </summary>
		private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		/// <summary>
		/// Sets every value to itself before saving: Mono's settings provider writes a value never
		/// set as empty, which reads back as the type's empty value.
		/// </summary>
		public override void Save()
		{
			foreach (SettingsProperty property in Properties)
			{
				// Reading a value that was never set returns its DefaultSettingValue, and writing
				// it back marks it as set; for BilletSizeFont, Save then writes Arial, 10pt.
				this[property.Name] = this[property.Name];
			}
			base.Save();
		}

		/// <summary>The unit lengths are shown in.</summary>
		public static MeasureUnit DefaultLengthUnit
		{
			// A static getter with no setting attribute, so it is never saved and always returns
			// millimetres.
			get { return MeasureSystem.Millimeter; }
		}

		/// <summary>
		/// Font's type converter reads the default string as a family, a size and an optional
		/// style: here the Code 128 family at 16 points.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("Code 128, 16pt")]
		public Font BarCodeFont
		{
			// The key string must equal the property name, because the store names each setting
			// after its property; a mismatch throws SettingsPropertyNotFoundException.
			get { return (Font)this["BarCodeFont"]; }
			set { this["BarCodeFont"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Arial, 10pt")]
		public Font BilletSizeFont
		{
			get { return (Font)this["BilletSizeFont"]; }
			set { this["BilletSizeFont"] = value; }
		}

		/// <summary>
		/// style=Bold adds the bold style to the parsed font.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("Arial, 10pt, style=Bold")]
		public Font BoldFont
		{
			get { return (Font)this["BoldFont"]; }
			set { this["BoldFont"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Arial, 12pt, style=Bold")]
		public Font DetailNumberFont
		{
			get { return (Font)this["DetailNumberFont"]; }
			set { this["DetailNumberFont"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Arial, 9pt")]
		public Font DetailSizeFont
		{
			get { return (Font)this["DetailSizeFont"]; }
			set { this["DetailSizeFont"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Arial, 12pt, style=Bold")]
		public Font MaterialNameFont
		{
			get { return (Font)this["MaterialNameFont"]; }
			set { this["MaterialNameFont"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Arial, 10pt")]
		public Font MaterialSizeFont
		{
			get { return (Font)this["MaterialSizeFont"]; }
			set { this["MaterialSizeFont"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Arial, 10pt, style=Bold")]
		public Font ScrapNumberFont
		{
			get { return (Font)this["ScrapNumberFont"]; }
			set { this["ScrapNumberFont"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Arial, 8pt")]
		public Font ScrapSizeFont
		{
			get { return (Font)this["ScrapSizeFont"]; }
			set { this["ScrapSizeFont"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Arial, 6pt")]
		public Font SmallTicketFont
		{
			get { return (Font)this["SmallTicketFont"]; }
			// Each font getter unboxes to Font, so the setting's stored type and the cast must
			// agree.
			set { this["SmallTicketFont"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Arial, 8pt")]
		public Font TableContentFont
		{
			get { return (Font)this["TableContentFont"]; }
			set { this["TableContentFont"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Arial, 8pt, style=Bold")]
		public Font TableHeaderFont
		{
			get { return (Font)this["TableHeaderFont"]; }
			set { this["TableHeaderFont"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Arial, 8pt")]
		public Font TicketFont
		{
			get { return (Font)this["TicketFont"]; }
			set { this["TicketFont"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Arial, 8pt")]
		public Font WaneSizeFont
		{
			get { return (Font)this["WaneSizeFont"]; }
			set { this["WaneSizeFont"] = value; }
		}

		/// <summary>
		/// Named colour defaults are parsed by Color's type converter as known colours.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("White")]
		public Color BilletColor
		{
			get { return (Color)this["BilletColor"]; }
			set { this["BilletColor"] = value; }
		}

		/// <summary>
		/// One colour for each cut level, 0 to 3, held as four separate settings.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("Black")]
		public Color CutLineColorLevel0
		{
			get { return (Color)this["CutLineColorLevel0"]; }
			set { this["CutLineColorLevel0"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Blue")]
		public Color CutLineColorLevel1
		{
			get { return (Color)this["CutLineColorLevel1"]; }
			set { this["CutLineColorLevel1"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Green")]
		public Color CutLineColorLevel2
		{
			get { return (Color)this["CutLineColorLevel2"]; }
			set { this["CutLineColorLevel2"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Magenta")]
		public Color CutLineColorLevel3
		{
			get { return (Color)this["CutLineColorLevel3"]; }
			set { this["CutLineColorLevel3"] = value; }
		}

		/// <summary>
		/// The Sawed, Sawn and Screen colours are independent settings, so changing one leaves the
		/// others as they are.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("Gray")]
		public Color CutLineColorSawed
		{
			get { return (Color)this["CutLineColorSawed"]; }
			set { this["CutLineColorSawed"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Red")]
		public Color CutLineColorSawn
		{
			get { return (Color)this["CutLineColorSawn"]; }
			set { this["CutLineColorSawn"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Black")]
		public Color CutLineColorScreen
		{
			get { return (Color)this["CutLineColorScreen"]; }
			set { this["CutLineColorScreen"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("DarkRed")]
		public Color DefectColorScreen
		{
			get { return (Color)this["DefectColorScreen"]; }
			set { this["DefectColorScreen"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Silver")]
		public Color DetailColorSawed
		{
			get { return (Color)this["DetailColorSawed"]; }
			set { this["DetailColorSawed"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Orange")]
		public Color DetailColorSawn
		{
			get { return (Color)this["DetailColorSawn"]; }
			set { this["DetailColorSawn"] = value; }
		}

		/// <summary>
		/// Three numbers are read as red, green and blue: 255, 240, 200 gives R 255, G 240, B 200
		/// at full opacity.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("255, 240, 200")]
		public Color DetailColorScreen
		{
			get { return (Color)this["DetailColorScreen"]; }
			set { this["DetailColorScreen"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Black")]
		public Color DetailContourScreen
		{
			get { return (Color)this["DetailContourScreen"]; }
			set { this["DetailContourScreen"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Silver")]
		public Color ScrapColorSawed
		{
			get { return (Color)this["ScrapColorSawed"]; }
			set { this["ScrapColorSawed"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Orange")]
		public Color ScrapColorSawn
		{
			get { return (Color)this["ScrapColorSawn"]; }
			set { this["ScrapColorSawn"] = value; }
		}

		/// <summary>
		/// Read the same way: R 200, G 230, B 200 at full opacity.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("200, 230, 200")]
		public Color ScrapColorScreen
		{
			get { return (Color)this["ScrapColorScreen"]; }
			set { this["ScrapColorScreen"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Tan")]
		public Color WaneColorScreen
		{
			get { return (Color)this["WaneColorScreen"]; }
			set { this["WaneColorScreen"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("LightGray")]
		public Color WasteColorScreen
		{
			get { return (Color)this["WasteColorScreen"]; }
			set { this["WasteColorScreen"] = value; }
		}

		/// <summary>
		/// The dash and hatch values are plain integers, all 0 by default, and this class checks no
		/// range on them.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("0")]
		public int CrossCutDashSawed
		{
			get { return (int)this["CrossCutDashSawed"]; }
			set { this["CrossCutDashSawed"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int CrossCutDashSawn
		{
			get { return (int)this["CrossCutDashSawn"]; }
			set { this["CrossCutDashSawn"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int CrossCutDashScreen
		{
			get { return (int)this["CrossCutDashScreen"]; }
			set { this["CrossCutDashScreen"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int DefectHatchScreen
		{
			get { return (int)this["DefectHatchScreen"]; }
			set { this["DefectHatchScreen"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int DetailHatchSawed
		{
			get { return (int)this["DetailHatchSawed"]; }
			set { this["DetailHatchSawed"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int DetailHatchSawn
		{
			get { return (int)this["DetailHatchSawn"]; }
			set { this["DetailHatchSawn"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int DetailHatchScreen
		{
			get { return (int)this["DetailHatchScreen"]; }
			set { this["DetailHatchScreen"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int ScrapHatchSawed
		{
			get { return (int)this["ScrapHatchSawed"]; }
			set { this["ScrapHatchSawed"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int ScrapHatchSawn
		{
			get { return (int)this["ScrapHatchSawn"]; }
			set { this["ScrapHatchSawn"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int ScrapHatchScreen
		{
			get { return (int)this["ScrapHatchScreen"]; }
			set { this["ScrapHatchScreen"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int WaneHatchScreen
		{
			get { return (int)this["WaneHatchScreen"]; }
			set { this["WaneHatchScreen"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int WasteHatchScreen
		{
			get { return (int)this["WasteHatchScreen"]; }
			set { this["WasteHatchScreen"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("3")]
		public double AltendorfLWRatio
		{
			// The getter unboxes, so the setting type must be exactly double; reading it as int
			// would throw InvalidCastException.
			get { return (double)this["AltendorfLWRatio"]; }
			set { this["AltendorfLWRatio"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("1300")]
		public double AltendorfRipFence
		{
			get { return (double)this["AltendorfRipFence"]; }
			set { this["AltendorfRipFence"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0.5")]
		public double AltendorfWWRatio
		{
			get { return (double)this["AltendorfWWRatio"]; }
			set { this["AltendorfWWRatio"] = value; }
		}

		/// <summary>
		/// LeftFenceMin and LeftFenceMax default to 0 and 3200, and nothing here keeps the minimum
		/// below the maximum.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("3200")]
		public double LeftFenceMax
		{
			get { return (double)this["LeftFenceMax"]; }
			set { this["LeftFenceMax"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public double LeftFenceMin
		{
			get { return (double)this["LeftFenceMin"]; }
			set { this["LeftFenceMin"] = value; }
		}

		/// <summary>
		/// Unsigned, so it cannot hold a negative value; it defaults to 0.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("0")]
		public uint LabelBackCode
		{
			get { return (uint)this["LabelBackCode"]; }
			set { this["LabelBackCode"] = value; }
		}

		/// <summary>
		/// 300 by default, stored unsigned like LabelBackCode.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("300")]
		public uint PrinterDPI
		{
			get { return (uint)this["PrinterDPI"]; }
			set { this["PrinterDPI"] = value; }
		}

		/// <summary>
		/// Empty by default; Save still writes the empty string, so it reads back as empty rather
		/// than missing.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")]
		public string LabelBackEnding
		{
			get { return (string)this["LabelBackEnding"]; }
			set { this["LabelBackEnding"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("")]
		public string LabelFaceEnding
		{
			// Paired with LabelBackEnding above, and also empty by default.
			get { return (string)this["LabelFaceEnding"]; }
			set { this["LabelFaceEnding"] = value; }
		}

		/// <summary>
		/// A relative path with a forward slash, so the file it names depends on the folder it is
		/// resolved against.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("Labels/DetailLabel.xml")]
		public string LabelTemplateDetailFile
		{
			get { return (string)this["LabelTemplateDetailFile"]; }
			set { this["LabelTemplateDetailFile"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Labels/ScrapLabel.xml")]
		public string LabelTemplateScrapFile
		{
			get { return (string)this["LabelTemplateScrapFile"]; }
			set { this["LabelTemplateScrapFile"] = value; }
		}

		/// <summary>
		/// Empty by default until a folder is stored in it.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")]
		public string MapsFolder
		{
			get { return (string)this["MapsFolder"]; }
			set { this["MapsFolder"] = value; }
		}

		/// <summary>
		/// Stored as a culture name string, ru-RU by default; nothing in this class checks that the
		/// name is valid.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("ru-RU")]
		public string ProgramLanguage
		{
			get { return (string)this["ProgramLanguage"]; }
			set { this["ProgramLanguage"] = value; }
		}

		/// <summary>
		/// Boolean defaults are the strings True and False, converted to bool when first read.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("False")]
		public bool CutPackages
		{
			get { return (bool)this["CutPackages"]; }
			set { this["CutPackages"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool MapDetailsCode
		{
			get { return (bool)this["MapDetailsCode"]; }
			set { this["MapDetailsCode"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool MapDetailsEdges
		{
			// On by default, unlike MapDetailsCode above, which is off.
			get { return (bool)this["MapDetailsEdges"]; }
			set { this["MapDetailsEdges"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool MapsViewSplit
		{
			get { return (bool)this["MapsViewSplit"]; }
			set { this["MapsViewSplit"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool PrintLabels
		{
			// PrintLabels and PrintScrapsLabels are separate switches, and both are on by default.
			get { return (bool)this["PrintLabels"]; }
			set { this["PrintLabels"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool PrintMapLayoutStandard
		{
			get { return (bool)this["PrintMapLayoutStandard"]; }
			set { this["PrintMapLayoutStandard"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool PrintScrapsLabels
		{
			get { return (bool)this["PrintScrapsLabels"]; }
			set { this["PrintScrapsLabels"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool SortMapsByQuantity
		{
			get { return (bool)this["SortMapsByQuantity"]; }
			set { this["SortMapsByQuantity"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool ViewCutLevels
		{
			// On by default, like the other True switches above.
			get { return (bool)this["ViewCutLevels"]; }
			set { this["ViewCutLevels"] = value; }
		}
	}
}

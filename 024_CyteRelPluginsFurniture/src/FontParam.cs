/*
 * Holds the font name, height, width, line width, rotation and italic value for furniture reports,
 * each taken from FurReportSettings.Default when an instance is created.
 */
using drarebex;
namespace CyteRel.Plugins.Furniture
{
	public class FontParam
	{
		//	задать шрифт по умолчанию
		internal string fontName = FurReportSettings.Default.FontName;
		internal double fontHeight = FurReportSettings.Default.FontHeight;
		internal double fontWidth = FurReportSettings.Default.FontWidth;
		internal double fontLineWidth = FurReportSettings.Default.FontLineWidth;
		internal double fontRotate = FurReportSettings.Default.FontRotate;
		internal double fontItalic = FurReportSettings.Default.FontItalic;
		
		public FontParam() {}
	}
}

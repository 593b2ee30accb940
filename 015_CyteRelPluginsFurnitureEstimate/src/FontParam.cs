/*
 * Snapshots the table font settings from EstimateSettings.Default when each FontParam is
 * constructed; DrawTable reads them to size and draw text.
 */
using System;

namespace CyteRel.Plugins.Furniture.Estimate
{
	//параметры шрифта таблицы из пользовательских настроек
	public class FontParam
	{
		internal string fontName = EstimateSettings.Default.FontName;
		internal Double fontHeight = EstimateSettings.Default.FontHeight;
		internal Double fontWidth = EstimateSettings.Default.FontWidth;
		internal Double fontLineWidth = EstimateSettings.Default.FontLineWidth;
		internal Double fontRotate = EstimateSettings.Default.FontRotate;
		/// <summary>
		/// Slant in degrees; DrawTable converts it to radians and widens each column by font height
		/// times its sine.
		/// </summary>
		internal Double fontItalic = EstimateSettings.Default.FontItalic;

		public FontParam()
		{
		}
	}
}

namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    /// Font of the coordinate table: each instance starts from the saved user settings.
    /// </summary>
    public class FontParam
    {
        internal string fontName = SelectorSettings.Default.FontName;
        internal double fontHeight = SelectorSettings.Default.FontHeight;
        internal double fontWidth = SelectorSettings.Default.FontWidth;
        internal double fontLineWidth = SelectorSettings.Default.FontLineWidth;
        internal double fontRotate = SelectorSettings.Default.FontRotate;
        internal double fontItalic = SelectorSettings.Default.FontItalic;
    }
}

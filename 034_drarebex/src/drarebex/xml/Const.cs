/*
 * Collects the text and numbers used when writing XML: line and indent strings, tag and comment
 * delimiters, the declaration's version and encoding, namespace and schema names, and an
 * undefined-ID marker.
 */
namespace drarebex.xml
{
	public class Const
	{
		public const string NewLine = "\\r\\n";
		public const string IndentStr = "  ";
		protected internal const string CloseTagLine = @"/>";
		protected internal const string CommentOpen = @"<!--";
		protected internal const string CommentClose = @"-->";

		public const string xmlVersion = "1.0";
		public const string xmlEncoding = "windows-1251";
		public const string xmlnsCyteRel = @"http://vendor.example/xml/";
		/// <summary>
		/// Filled in when the class is first initialised, so an exception from baseDir surfaces as
		/// a TypeInitializationException.
		/// </summary>
		public readonly static string shemaDefDir =
            sys.baseDir.getTemplateDataBankDir();
		public const string shemaXmlns = @"http://www.w3.org/2001/XMLSchema-instance";
		public const string defShemaName = @"ExportProjectsData.xsd";
		protected internal const string objID_Name = @"objID";
		public const int objIDNotDefined = -1;

		/// <summary>
		/// Built once from xmlVersion and xmlEncoding into the full declaration line, with both
		/// values in double quotes.
		/// </summary>
		protected internal readonly static string XML_Version =
            @"<?xml version=""" + xmlVersion + @""" encoding=""" + xmlEncoding + @"""?>";

		protected internal const int listIncrement = 16;

		public Const()
		{
		}
    }
}

/*
 * Keeps one process-wide current error text in a static field, together with message strings
 * copied from foStrings.
 */
namespace CyteRel.Plugins.Furniture.ExpImp
{
	public class ExpImpErrMsg
	{
		/// <summary>
		/// Shared by all callers: it starts empty and keeps the last value set until the next
		/// assignment.
		/// </summary>
		private static string m_curError = string.Empty;

		public static string ErrorMsg
		{
			set
			{
				m_curError = value;
			}
			get
			{
				return m_curError;
			}
		}

		/// <summary>
		/// These strings are copied once, when the class is first initialized.
		/// </summary>
		public static string STR_FILE = foStrings.ID_FILE;
		public static string STR_FILE_NOT_FIND = foStrings.ID_NOT_FIND;
		public static string STR_FILE_CANT_READ = foStrings.ID_FILE_CANT_READ;
		public static string STR_FILE_CANT_CREATE = foStrings.ID_FILE_CANT_CREATE;
		public static string STR_FILE_ERROR_READ = foStrings.ID_FILE_ERROR_READ;
		public static string STR_FILE_WRONG_FORMAT = foStrings.ID_FILE_WRONG_FORMAT;
	}
}

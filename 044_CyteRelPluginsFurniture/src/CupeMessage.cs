/*
 * Holds message strings for thickness, millimetres, edges, errors and value-range prompts as
 * public static fields, each assigned from the matching foStrings entry when the type is
 * initialized.
 */
#region Using directives

using System.Windows.Forms;

#endregion

namespace CyteRel.Plugins.Furniture
{
    /// <summary>
	/// Summary description for CupeMessage.
	/// </summary>

	public class CupeMessage
	{
		/// <summary>
		/// Has no state of its own; callers read the static fields directly.
		/// </summary>
		public CupeMessage()
		{
		}
				
		public static string MSG_THICKNESS = foStrings.ID_THICKNESS;
		public static string MSG_MM = foStrings.ID_MM;
		public static string MSG_EDGE = foStrings.ID_EDGES;
		public static string MSG_ERROR = foStrings.ID_ERROR;		
		public static string MSG_ENTER_HIGH = foStrings.ID_ENTER_VALUE_BIGGER;
		public static string MSG_ENTER_BETWEEN = foStrings.ID_ENTER_VALUE_BETWEEN;
		public static string MSG_OR_EQUAL = foStrings.ID_OR_EQUAL;
		public static string MSG_AND = foStrings.ID_AND_MSG;
	}
}


/*
 * Adds the report form's application name, a static splitDrillSegment flag, and DataItem, which
 * pairs a report item with its displayed strings.
 */
namespace CyteRel.Plugins.Furniture
{
	//----------------------------------------------------------------------------
	public partial class FurReport_MainForm : System.Windows.Forms.Form
	{
		private static string APP_NAME		= "FurnitureReport";
		private static bool   splitDrillSegment = true;

		private class DataItem
		{
			public string[]                               _strings;
			public FurReport.ReportItem                   _item;
		}
	}//end FurReport_MainForm
	//----------------------------------------------------------------------------
}//end namespace CyteRel.Plugins.Furniture

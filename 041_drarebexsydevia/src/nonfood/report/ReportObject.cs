/*
 * Describes one non-food report tab (its tab and table names, row items and an extra item) for
 * ReportForm.setReportItems.
 */
using drarebex.sydevia.report;
using drarebex.sydevia.nonfood.objtypes;

namespace drarebex.sydevia.nonfood.report
{
	public class ReportObject
	{
		protected internal NonFoodShelving shelvingObj;

		public string tabName;
		public string tblName;
		public IReportItem[] items;
		public IReportItem ri;
	}
}

/*
 * Report tool that gathers drawing objects into the tabs of a report form. On start it opens the
 * shared database connection and asks through ImportModeForm whether to take all, visible or
 * selected objects. It then fills the ReportForm tab by tab with shelving, cash desks,
 * refrigerators, non-food objects and user-bound objects, and shows the form modally. One
 * ReportItemCreator serves the shelving, cash-desk and refrigerator tabs, so its GUID is reset
 * before each of those categories.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using fo.ui;

using drarebex.sydevia.cashdesk;
using drarebex.sydevia.refrigerator;
using drarebex.sydevia.report;
using drarebex.sydevia.shelving;

using CyteRel.bCAD4;
using _Office;


namespace SydeVia
{
	[Plugin("SydeVia.Report")]
	public class bElementsReport : bCADEditor
	{
		private ReportForm _form;

		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			// Language and UI culture are set before the entry is built, so the Properties.Strings
			// lookups resolve in the requested language; the int is used as a culture identifier.
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			yield return new ToolUIEnrty(bcadVers.Standard, 
				Properties.Strings.SydeVia, Properties.Strings.CommonGroup, "",
				Properties.Strings.ReportToolTip, null, Properties.Resources.StellReport);
		}

		protected override void OnEditorStarted()
		{
			drarebex.sydevia.AppSpecific.db = new drarebex.sydevia.DBAccess();
			drarebex.sydevia.AppSpecific.db.openConnection(true);

			_form = new ReportForm();

			// The form is shown only when the scope dialog was confirmed; setReportItem returns
			// false on cancel.
			if (setReportItem(this, _form))
				ShowModalForm(_form);

			// Runs on both paths, so the tool ends after the report closes or after a cancelled
			// dialog, and the connection is closed either way.
			this.StopTool();
		}

		public override void StopTool()
		{
			drarebex.sydevia.AppSpecific.db.closeConnection();
			bCAD.clearTempBuf();

			base.StopTool();
			GC.Collect();
		}

		/// <summary>
		/// Picks the creator query for the chosen scope, checking all, then visible, then selected,
		/// so the first flag that is set wins.
		/// </summary>
		private ReportItem[] getReportItem(bCADEditor ctxt,
			ReportItemCreator creator, ImportModeForm modeForm, ulong[] GUID,
			string tbl)
		{
			if (modeForm.AllBoard)
				return creator.getAllItems(ctxt, GUID, tbl);
			if (modeForm.VisibleBoard)
				return creator.getVisibleItems(ctxt, GUID, tbl);
			if (modeForm.SelectedBoard)
				return creator.getSelectedItems(ctxt, GUID, tbl);

			// Reached only when none of the three scope flags is set.
			throw new SystemException();
		}
		private ReportItem[] getUserBndReportItem(bCADEditor ctxt,
			ReportItemCreator creator, ImportModeForm modeForm)
		{
			if (modeForm.AllBoard)
				return creator.getUserBindingAllItems(ctxt);
			if (modeForm.VisibleBoard)
				return creator.getUserBindingVisibleItems(ctxt);
			if (modeForm.SelectedBoard)
				return creator.getUserBindingSelectedItems(ctxt);

			throw new SystemException();
		}

		private ReportItem[] getReportItem(bCADEditor ctxt,
			ReportItemCreator creator, ImportModeForm modeForm, string tbl)
		{
			if (modeForm.AllBoard)
				return creator.getAllItems(ctxt, tbl);
			if (modeForm.VisibleBoard)
				return creator.getVisibleItems(ctxt, tbl);
			if (modeForm.SelectedBoard)
				return creator.getSelectedItems(ctxt, tbl);

			throw new SystemException();
		}

		/// <summary>
		/// Non-food items come from their own creator, and each ReportObject names its own tab and
		/// table. If no scope flag is set, items stays null and nothing is added, where the other
		/// helpers throw.
		/// </summary>
		private void setNonFoodReportItem(bCADEditor ctxt,
			ImportModeForm modeForm, ReportForm form)
		{
			var creator = new drarebex.sydevia.nonfood.report.ReportItemsCreator(ctxt);
			drarebex.sydevia.nonfood.report.ReportObject[] items = null;

			if(modeForm.AllBoard)
				items = creator.getAllItems();
			else if (modeForm.VisibleBoard)
				items = creator.getAllVisibleItems();
			else if (modeForm.SelectedBoard)
				items = creator.getAllSelectedItems();

			if (items != null)
			{
				for(int i = 0; i < items.Length; i++)
				{
					form.setReportItems(items[i].tabName, items[i].tblName, items[i].items, items[i].ri);
				}
			}

		}

		/// <summary>
		/// Returns true once every tab is filled and false when the scope dialog is cancelled.
		/// </summary>
		private bool setReportItem(bCADEditor ctxt, ReportForm form)
		{
			var modeForm = new ImportModeForm();
			modeForm.init("Объекты Норд-Лайн", false, false, false, null);

			if (modeForm.ShowDialog() == DialogResult.OK) {
				var creator = new ReportItemCreator(null);
				// This GUID applies to the shelving calls below until it is replaced for cash
				// desks.
				creator.setGuid(drarebex.sydevia.shelving.ShelvingConst.guid);

				// Normal mode puts all shelving into one tab. Disassemble mode splits it into four
				// tabs, one per subtype GUID, all drawn from the Shelving table.
				if (!modeForm.DisassembleMode)
					form.setReportItems((int)ReportForm.Tabs.Shelving, "Shelving",
						getReportItem(ctxt, creator, modeForm, "Shelving"), new ReportItem());
				else {
					form.setReportItems((int)ReportForm.Tabs.SimpleShelving, "Shelving",
						getReportItem(ctxt, creator, modeForm, SimpleShelving.GUID, "Shelving"), new ReportItem());

					form.setReportItems((int)ReportForm.Tabs.InsularShelving, "Shelving",
						getReportItem(ctxt, creator, modeForm, InsularShelving.GUID, "Shelving"), new ReportItem());

					form.setReportItems((int)ReportForm.Tabs.DeepShelving, "Shelving",
						getReportItem(ctxt, creator, modeForm, DeepShelving.GUID, "Shelving"), new ReportItem());

					form.setReportItems((int)ReportForm.Tabs.SnakeShelving, "Shelving",
						getReportItem(ctxt, creator, modeForm, SnakeShelving.GUID, "Shelving"), new ReportItem());
				}

				creator.setGuid(drarebex.sydevia.cashdesk.Stream.guid_type);
				form.setReportItems((int)ReportForm.Tabs.CashDesk, "CashDesk",
					getReportItem(ctxt, creator, modeForm, "CashDesk"), new ReportItem());

				creator.setGuid(RefItem.refItemTypeGuid);
				form.setReportItems((int)ReportForm.Tabs.Refrigerator, "Refrigerator",
					getReportItem(ctxt, creator, modeForm, "Refrigerator"), new ReportItem());

				setNonFoodReportItem(ctxt, modeForm, form);

				// User-bound objects go to the NbObjects tab with no table name; this helper
				// passes no GUID or table.
				form.setReportItems((int)ReportForm.Tabs.NbObjects, null,
					getUserBndReportItem(ctxt, creator, modeForm), new ReportItem());

				return true;
			}
			return false;
		}

	}
}

/*
 * Plugin editor that registers a single price-list tool entry. When started, it opens TPForm
 * modally over a new MatBankData instance and shuts itself down once the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.bCAD4;
using CyteRel.UILibrary;
using System.Threading;
using System.Globalization;
using CyteRel.Plugins.Furniture.TablePrice;
using CyteRel.Plugins.Furniture.Properties;
using fo.util;
namespace CyteRel.Plugins.Furniture {
	[Plugin("Furniture.bTablePrice")]
	public class bTablePrice :bCADEditor
	{
		private TPForm _mainForm;
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			// Language and thread UI culture are set before the entry is built, so
			// culture-dependent resource lookups on this thread follow langID. As an iterator,
			// this body runs only when enumeration starts.
			bCAD.LanguageID = langID;
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
			yield return new ToolUIEnrty(bcadVers.Salon, 
			                             foStrings.DataBankCategory, 
			                             foStrings.PanelDataBank, 
			                             foStrings.ID_CAPTION_PRICE_LIST,
			                             foStrings.ID_CAPTION_PRICE_LIST,
			                             null, Resources.Rub_Euro);
		}
		protected override void OnEditorStarted()
		{
			// The wait cursor covers data loading and form construction, and is reset before the
			// form is shown.
			Cursor.Current = Cursors.WaitCursor;
			MatBankData MBD = new MatBankData();
			MatBankData.lockBD() ;
			_mainForm = new TPForm(MBD, this);
			Cursor.Current = Cursors.Default;
			// ShowModalForm blocks until the form closes, so StopTool runs after the user
			// finishes.
			ShowModalForm(_mainForm);
			StopTool();
		}
		public override void StopTool()
		{
			// The null check and reset let StopTool run more than once without disposing the form
			// twice.
			if(_mainForm != null){
				_mainForm.Dispose();
				_mainForm = null;
			}
			base.StopTool();
			GC.Collect();
		}

	}
}

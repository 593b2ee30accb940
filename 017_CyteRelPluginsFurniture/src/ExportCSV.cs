/*
 * Registers a furniture tool that asks which boards to export (all, visible or selected) and then
 * shows the sawmill CSV export form for that choice. OnEditorStarted drives the flow.
 * getObjectType shows the mode dialog, and a None result ends the tool at once. Otherwise the
 * chosen mode is passed to SawmillCSV_ExportForm as an int and the form is shown modally. StopTool
 * runs on both paths and releases the form held in _mainForm before the base class stops the tool.
 */
using System;
using System.Collections.Generic;

using CyteRel.Plugins.Furniture.saw_export;

namespace CyteRel.Plugins.Furniture
{
	[bCAD4.Plugin("Furniture.ExportCSV")]
	public class ExportCSV : CyteRel.bCAD4.bCADEditor
	{
		public SawmillCSV_ExportForm _mainForm;
		
		public override IEnumerable<CyteRel.bCAD4.ToolUIEnrty> GetUIInfo(Int32 langID, Int32 usedTools)
		{
            // Because this method is an iterator, the language and UI culture are set only when
            // the caller enumerates the result, just before the resource strings for the entry are
            // read.
            bCAD4.bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new bCAD4.ToolUIEnrty(bCAD4.bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.PanelManufacturing,
                ExportData.Properties.Strings.CAP_CSV,
                ExportData.Properties.Strings.TT_CSV,
                ExportData.Properties.Images.cutCSV_x16, null);
		}
		
		protected override void OnEditorStarted()
		{
			fo.ImportMode objMode = getObjectType();
			if (objMode == fo.ImportMode.None)
			{
				this.StopTool();
				return ;
			}
			_mainForm = new SawmillCSV_ExportForm(this, (int)objMode);
			this.ShowModalForm(this._mainForm);
			this.StopTool();
		}
		
		private fo.ImportMode getObjectType()
		{
			fo.ui.ImportModeForm modeForm = new fo.ui.ImportModeForm();
            modeForm.init("CSV", true, false, false, ExportData.ExportDataSettings.Default);
			System.Windows.Forms.DialogResult res = this.ShowModalForm(modeForm);
			if (res == System.Windows.Forms.DialogResult.OK)
			{
				// The flags are checked in the order All, Visible, Selected, so the first one set
				// wins; OK with no flag set still returns None.
				if (modeForm.AllBoard)
				{
					return fo.ImportMode.All;
				}
				if (modeForm.VisibleBoard)
				{
					return fo.ImportMode.Visible;
				}
				if (modeForm.SelectedBoard)
				{
					return fo.ImportMode.Selected;
				}
			}
			return fo.ImportMode.None;
		}
		
		public override void  StopTool()
		{
			if (_mainForm != null)
			{
                if (_mainForm.Modal)
                {
                    _mainForm.Close();
                    _mainForm = null;
                }
                else
                {
                    _mainForm.Dispose();
                }
			}
			base.StopTool();
			GC.Collect();
		}
	}
}

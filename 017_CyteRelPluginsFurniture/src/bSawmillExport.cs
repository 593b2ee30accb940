/*
 * Registers the sawmill export tool, which asks for the board scope (all, visible or selected) and
 * then opens SawmillExportForm for it. Before showing the form, OnEditorStarted asks it for an
 * error message, and if there is one, only a message box appears. Every path ends in StopTool,
 * which closes and disposes the form in _mainForm and clears the field before stopping the base
 * tool.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CyteRel.bCAD4;

using CyteRel.Plugins.Furniture.ExportData;
using CyteRel.Plugins.Furniture.ExportData.Properties;
using CyteRel.Plugins.Furniture.saw_export;

namespace CyteRel.Plugins.Furniture
{
	[Plugin("Furniture.bSawmillExport")]
	public class bSawmillExport : bCADEditor
	{
		public Form _mainForm;
		
		public override IEnumerable<ToolUIEnrty> GetUIInfo(Int32 langID, Int32 usedTools)
		{
            // The language and UI culture are set before the resource strings for the tool entry
            // are read; since this is an iterator, that happens only when the result is
            // enumerated.
            bCAD4.bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new bCAD4.ToolUIEnrty(bCAD4.bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.PanelManufacturing,
                Strings.CAP_SawKuz, Strings.TT_SawKuz,
			    Images.SawmillPluginK_x16, Images.SawmillPluginK_x32);
		}

		protected override void  OnEditorStarted()
		{
			fo.ImportMode objMode = getObjectType();
			if (objMode == fo.ImportMode.None)
			{
				this.StopTool();
				return ;
			}
			SawmillExportForm mainForm = new SawmillExportForm(this, (int)objMode);
			this._mainForm = mainForm;
			string message = mainForm.getErrorMessage();
			// A null message means the form is ready. Otherwise the message is shown with the
			// form's application name as caption, and the form is never displayed.
			if (message == null)
			{
				this.ShowModalForm(mainForm);
			}
			else
			{
				MessageBox.Show(message, mainForm.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			this.StopTool();
		}
		
		private fo.ImportMode getObjectType()
		{
			fo.ui.ImportModeForm modeForm = new fo.ui.ImportModeForm();
			modeForm.init(Strings.CAP_SawKuz, true, false, false, ExportDataSettings.Default);
			System.Windows.Forms.DialogResult res = this.ShowModalForm(modeForm);
			if (res == DialogResult.OK)
			{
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
                }
				_mainForm.Dispose();
				_mainForm = null;
			}
			base.StopTool();
			GC.Collect();
		}
	}
}

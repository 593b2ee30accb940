/*
 * Registers a furniture tool that opens the bCUT export form modally and stops itself once the
 * form returns.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Collections.Generic;

using drarebex.sys;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.ExportFurData.bcutexport;

using globalStrings = CyteRel.Plugins.Furniture.foStrings;

namespace CyteRel.Plugins.Furniture
{
    using ExportData.Properties;

    [Plugin("Furniture.Export_bCUT")]
    public class Export_bCUT : bCADEditor
    {
        public Form _mainForm = null;

        /// <summary>
        /// Sets the tool's language and the thread's UI culture from langID before yielding the
        /// single menu entry, so the caption and tooltip resources resolve in that language.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID,int usedTools)
        {
            LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

			yield return new ToolUIEnrty(bcadVers.Furniture,
				globalStrings.EngineeringCategory, globalStrings.PanelManufacturing,
                Strings.CAP_bCUT,
                Strings.TT_bCUT,
				null, Images.bcut_x32);
        }

        protected override void OnEditorStarted()
        {
            _mainForm = new bCUT_ExportForm(this);
            ShowModalForm(_mainForm);
            ((bCAD)this).StopTool();
        }

        /// <summary>
        /// A form still marked modal is closed and its field is cleared. Otherwise the form is
        /// disposed, but the field keeps its reference. The base stop runs afterwards, and then a
        /// garbage collection is forced.
        /// </summary>
        public override void StopTool()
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

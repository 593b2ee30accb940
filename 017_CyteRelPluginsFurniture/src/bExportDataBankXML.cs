/*
 * Editor tool that offers one export entry in the data bank panel; when started it shows
 * ExportDataBankForm modally and then stops itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.ExportFurData;
using CyteRel.Plugins.Furniture.ExportFurData.bcutexport;
using System.Globalization;

namespace CyteRel.Plugins.Furniture {
    /// <summary>
    /// data bank XML export tool
    /// </summary>
    [PluginAttribute("Furniture.bExportDataBankXML")]
    public class bExportDataBankXML : bCADEditor
    {
        public Form _mainForm;

        /// <summary>
        /// Sets the editor language and the thread UI culture from langID before yielding the
        /// single entry, so its localized strings resolve in that language.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            yield return new ToolUIEnrty(
                bcadVers.Salon,
                foStrings.DataBankCategory,
                foStrings.PanelDataBank,
                foStrings.ID_EXPORT,
                foStrings.ID_EXPORT,
                foIMG.XML_x16,
                foIMG.xml_x32);            
        }
        /// <summary>
        /// ShowModalForm is followed by StopTool, so the tool ends once the form is closed.
        /// </summary>
        protected override void OnEditorStarted(){

            this._mainForm = new ExportDataBankForm(bCAD.getAppletDir());
            ShowModalForm(this._mainForm);
            StopTool();
        }
        /// <summary>
        /// Closes a form that is still modal and clears the reference, otherwise disposes it; then
        /// runs the base stop and a full garbage collection.
        /// </summary>
        public override void StopTool(){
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

using System;
using System.Collections.Generic;
using Microsoft.Win32;
using CyteRel.bCAD4;
using fo;
using drarebex.util;
using CyteRel.Plugins.Furniture.ExportFurData;
using CyteRel.Plugins.Furniture.ExportData.Properties;
using CyteRel.Plugins.Furniture.ExportFurData.objxml;

namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    ///  ласс реализует функции плагина Export Data(XML) - сохранение данных о конструктивных и отделочных материалах 
    ///  в формате XML дл€ импорта в программу закупок
    /// </summary>
    [PluginAttribute("Furniture.bExportDataXML")]
    public class bExportDataXML : bCADEditor
    {
        public ExportFurData.ExportFurDataForm _mainForm = null;

        // плагин доступен в режиме UI и введ€ команды Furniture.bExportDataXML
        // переопределение функции GetUIInfo() позвол€ет сделать плагин видимым 
        // в меню Furniture 4.0->Engineering->Manufacturing->Export Data (XML)
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            // The UI culture is set to the requested language before the resource strings below
            // are read, so the menu entry comes out in that language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.EngineeringCategory,
                foStrings.PanelManufacturing, Strings.ID_EXPORT,
                Strings.TT_EXPORT_PROJECT_XML, null, Images.bExportXML_x32);
        }

        // переопределение функции OnEditorStarted(), котора€ вызываетс€ после запуска плагина
        protected override void OnEditorStarted()
        {
            // The form gets the model name and is shown modally, so StopTool runs only after the
            // user closes it.
            _mainForm = new ExportFurData.ExportFurDataForm(this, getModelName(false), string.Empty, true);
            ShowModalForm(_mainForm);
            StopTool();
        }

        /// <summary>
        /// закрывает форму плагина и останавливает плагин
        /// </summary>
        public override void StopTool()
        {
            if( _mainForm != null )
            {
                // A modal form is closed and the reference cleared. A non-modal one is disposed
                // but the reference is kept.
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
            // A forced collection runs after the form is released so its resources are reclaimed
            // before the tool returns.
            GC.Collect();
        }
    }
}

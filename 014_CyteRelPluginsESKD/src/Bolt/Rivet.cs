/*
 * Registers a rivet insertion tool in the fasteners gallery and, on start, sets up the rivet
 * dialog before the base template's own initialization runs. GetUIInfo yields a single tool entry.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using drarebex;
using drarebex.util.editor;
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Properties;

namespace CyteRel.Plugins.ESKD.Bolt
{
    [PluginAttribute("ESKD.Rivet")]
    public class Rivet : bInsertObjectsTemplate
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo( int langID, int usedTools )
        {
            bCAD.LanguageID                     = langID;
            // The language is set before any Strings member is read, so the entry's labels resolve
            // in the requested culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            ToolUIEnrty entry = new ToolUIEnrty(bcadVers.Standard, Strings.ID_ESKD, Strings.Fasteners, Strings.IDS_RIVET, Resources.Rivet_x16);
            entry._galleryName = Strings.Fasteners;
            yield return entry;
        }


        /// <summary>
        /// Nothing in this class changes it, so every RivetForm is built with 0.
        /// </summary>
        private int page = 0;
        public override bool StartInitFunction()
        {
            AppName                 = Strings.IDS_RIVET;
            MsgErrCreateObjects     = drarebexStrings.ErrCreateObjectsFailed;
            _mainForm               = new RivetForm(page);
            return base.StartInitFunction();
        }
    }
}

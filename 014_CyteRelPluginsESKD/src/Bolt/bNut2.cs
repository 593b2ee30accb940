/*
 * Plugin command for the second nut tool. It describes one toolbar entry in the fasteners gallery
 * and, on start, sets the app name and error text and builds a Nut2Form.
 */
using drarebex.util.editor;
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Properties;
using drarebex;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace CyteRel.Plugins.ESKD.Bolt
{
    [PluginAttribute("ESKD.bNut2")]
    public class bNut2 : bInsertObjectsTemplate
    {
        private int page = 0;

        /// <summary>
        /// The language and UI culture are set before any Strings value is read, so the labels come
        /// in the requested language. Only one entry is yielded.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            ToolUIEnrty entry =
                new ToolUIEnrty(bcadVers.Standard,
                                Strings.ID_ESKD,
                                Strings.Fasteners,
                                Strings.IDS_NUT2,
                                Resources.Nut2_x16);
            entry._galleryName = Strings.Fasteners;
            yield return entry;
            yield break;
        }

        public override bool StartInitFunction()
        {
            AppName = Strings.IDS_NUT2;
            MsgErrCreateObjects = drarebexStrings.ErrCreateObjectsFailed;
            // The form is created with page 0 before the base initialization runs, after the name
            // and error text are set.
            _mainForm = new Nut2Form(page);
            return base.StartInitFunction();
        }
    }
}

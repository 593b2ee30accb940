/*
 * Registers a plugin command named ESKD.Screw4 and relies on the inherited bInsertObjectsTemplate
 * for the rest of its work. GetUIInfo switches the bCAD language and the thread's UI culture to
 * the requested language, then yields a single gallery entry in the fasteners group.
 * StartInitFunction sets the command title and the error text for a failed insert. It then builds
 * a Screw4Form for the stored page and only after that runs the base initialisation.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Bolt;
using drarebex.util.editor;
using drarebex;
using CyteRel.Plugins.ESKD.Properties;

namespace CyteRel.Plugins.ESKD.Bolt
{

    [PluginAttribute("ESKD.Screw4")]
    public class bScrew4 : bInsertObjectsTemplate
    {

        private int page;

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            // The culture is set before the Strings lookups below, so the entry's texts come out
            // in the requested language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            var entry = new ToolUIEnrty(bcadVers.Standard,
                                        Strings.ID_ESKD,
                                        Strings.Fasteners,
                                        Strings.IDS_SCREW4,
                                        Resources.Screw4_x16);
            // The gallery name uses the same fasteners string as the group, so the entry is listed
            // in that gallery.
            entry._galleryName = Strings.Fasteners;
            yield return entry;
        }

        public override bool StartInitFunction()
        {
            AppName = Strings.IDS_SCREW4;
            MsgErrCreateObjects = drarebexStrings.ErrCreateObjectsFailed;
            _mainForm = new Screw4Form(page);
            return base.StartInitFunction();
        }
    }
}

/*
 * Two plugin tools follow one pattern. Each GetUIInfo sets the host language and the thread UI
 * culture, then yields a single tool entry in the Fasteners gallery. Each StartInitFunction sets
 * the app name and error message on the base template, builds its own dialog (Screw3Form or
 * BoltForm) and returns the result of the base start.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Properties;
using drarebex.util.editor;
using drarebex.util;

namespace CyteRel.Plugins.ESKD.Bolt {
    [PluginAttribute("ESKD.Screw3")]
    public class bScrew3 : bInsertObjectsTemplate {
        /// <summary>
        /// Being an iterator, this body runs only when the caller starts enumerating, so the
        /// language switch happens then and not at the call.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools) {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            var entry = new ToolUIEnrty(bcadVers.Standard,
                Strings.ID_ESKD, Strings.Fasteners, Strings.IDS_SCREW3, Resources.Screw3_x16);
            entry._galleryName = Strings.Fasteners;
            yield return entry;
        }
        /// <summary>
        /// Nothing in this class assigns it, so the form constructor receives its default 0.
        /// </summary>
        private int page;
        public override bool StartInitFunction() {
            base.AppName = Strings.IDS_SCREW3;
            base.MsgErrCreateObjects = drarebex.drarebexStrings.ErrCreateObjectsFailed;
            // The form is stored before base.StartInitFunction is called, and the base result is
            // returned unchanged.
            this._mainForm = new Screw3Form(page);
            return base.StartInitFunction();
        }
    }
    [PluginAttribute("ESKD.bBolt2")]
    public class bBolt2 : bInsertObjectsTemplate {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools) {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            var entry = new ToolUIEnrty(bcadVers.Standard,
                Strings.ID_ESKD, Strings.Fasteners, Strings.IDS_BOLT2, Resources.Bolt2_x16);
            entry._galleryName = Strings.Fasteners;
            yield return entry;
        }
        private int page;
        public override bool StartInitFunction() {
            base.AppName = Strings.IDS_BOLT2;
            base.MsgErrCreateObjects = drarebex.drarebexStrings.ErrCreateObjectsFailed;
            this._mainForm = new BoltForm(page);
            return base.StartInitFunction();
        }
    }
}

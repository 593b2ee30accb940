/*
 * Registers a plugin tool that, once the editor starts, hands all interaction to an AxesSelect
 * editor. GetUIInfo sets the language before it yields its single toolbar entry. StopTool drops
 * the editor, clears the temporary buffer and forces a garbage collection after the base stop.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Properties;

namespace CyteRel.Plugins.Standard
{
    [PluginAttribute("Standard.AxesComb")]
    public class AxesComb : bCADEditor
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            // The UI culture is set before the entry is built, so the Strings resource lookups
            // resolve in the requested language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, Strings.Plugins, Strings.Transform, Strings.AxesCombineStr, Resources.Transform_AxesCombine);
        }
        private AxesSelect axesEditor;

        protected override void OnEditorStarted()
        {
            axesEditor = new AxesSelect(this);
            axesEditor.runEditor(this);
        }

        public override void StopTool()
        {
            axesEditor = null;
            bCAD.clearTempBuf();
            base.StopTool();
            GC.Collect();
        }
    }
}

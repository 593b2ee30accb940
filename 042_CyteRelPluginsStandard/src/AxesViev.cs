/*
 * Registers a tool plugin under the name Standard.AxisView that, once started, hands all
 * interaction to a ViewByAxes editor. GetUIInfo yields one menu entry built from localized strings
 * and an icon. OnEditorStarted creates and runs the editor with this plugin as its context.
 * StopTool releases the editor, clears the temporary buffer, calls the base StopTool and then
 * forces a garbage collection.
 */
using System;
using System.Collections.Generic;
using drarebex.geom.g3D;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard
{
    [Plugin("Standard.AxisView")]
    public class AxesViev : bCADEditor
    {
        private ViewByAxes axesEditor;
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            // Language and UI culture are set before the entry is built, so the
            // Properties.Strings lookups return text in the language of langID.
            bCAD.LanguageID = langID;
            CultureInfo ci = new CultureInfo(langID);
            Thread.CurrentThread.CurrentUICulture = ci;
            yield return new ToolUIEnrty(
                    bcadVers.Standard,
                    CyteRel.Plugins.Standard.Properties.Strings.Plugins,
					CyteRel.Plugins.Standard.Properties.Strings.Transform,
                    CyteRel.Plugins.Standard.Properties.Strings.AxesVievStr,
                    CyteRel.Plugins.Standard.Properties.Resources.AxesViev_x16
                );
        }
        protected override void OnEditorStarted()
        {
            this.axesEditor = new ViewByAxes(this);
            this.axesEditor.runEditor(this);
        }
        public override void StopTool()
        {
            // Dropping the reference first lets the forced collection below reclaim the editor if
            // nothing else still holds it.
            this.axesEditor = null;
            bCAD.clearTempBuf();
            base.StopTool();
            GC.Collect();
        }
    }
}

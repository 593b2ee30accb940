/*
 * Registers a transform tool whose launch hands control to a PointSelect editor, held until the
 * tool stops. GetUIInfo sets the host language and the calling thread's UI culture before it
 * yields its one entry, so the Strings and Resources lookups resolve in that language.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Properties;

namespace CyteRel.Plugins.Standard
{
    [PluginAttribute("Standard.Angle3D")]
    public class Angle3D : bCADEditor
    {
        private PointSelect pointSelector;

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, Strings.Plugins, Strings.Transform, Strings.Angle3D, Resources.angle3D_x16);
        }

        protected override void OnEditorStarted()
        {
            pointSelector = new PointSelect(this);
            pointSelector.runEditor(this);
        }

        public override void StopTool()
        {
            // The selector is dropped and the temporary buffer cleared before base.StopTool runs.
            pointSelector = null;
            bCAD.clearTempBuf();
            base.StopTool();
            GC.Collect();
        }
    }
}

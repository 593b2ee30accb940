using System;
using System.Collections.Generic;
using System.Globalization;

using CyteRel.bCAD4;
using drarebex.util.editor;
using CyteRel.Plugins.Standard.Utility3D;
using drarebex.ui;
using System.Windows.Forms;
using System.Threading;
using CyteRel.Plugins.Standard.Properties;

namespace CyteRel.Plugins.Standard
{
    /// <summary>
    /// Registers the tool under this plugin name.
    /// </summary>
    [Plugin("Standard.ObjectRotator")]

    public class ObjectRotator : bCADEditor
    {
        private RotateObject rotator;
        private int oldColor;

        //returns strings for menus
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            // Language and UI culture are set before the entry is built so the Strings
            // resources resolve in the requested language. The one entry is shown in every tool set.
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, Strings.Plugins, Strings.Transform, Strings.ObjectRotator, global::CyteRel.Plugins.Standard.Properties.Resources.RotateObjects_x16);
        }

        #region Overrides
        protected override void OnEditorStarted()
        {
            // The current colour is saved before the rotator draws, so StopTool can restore it.
            oldColor = bCAD.getColor();
            rotator = new RotateObject(this);
            rotator.runEditor(this);
        }

        public override void StopTool()
        {
            // Restores the saved colour and clears the temporary drawing before the base stops the
            // tool.
            rotator = null;
            bCAD.setColor(oldColor);
            bCAD.clearTempBuf();
            base.StopTool();
            GC.Collect();
        }
        #endregion
    }
}

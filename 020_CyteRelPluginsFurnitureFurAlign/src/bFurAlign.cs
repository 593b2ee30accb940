/*
 * Registers the full-align tool in the Furniture engineering panel-edit group; when the editor
 * starts, it clears all marks and hands control to a FurFullAlign instance, and it clears marks
 * again when the tool stops.
 */
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.FurAlign.Properties;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

namespace CyteRel.Plugins.Furniture.FurAlign
{
    [PluginAttribute("Furniture.bFurAlign")]
    public class bFurAlign : bCADEditor
    {
        private FurFullAlign app;

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            // The UI culture follows langID, so the resource strings in the entry below load in
            // that language.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.PanelEdit, FurAlignStrings.ID_FurFullAlign, FurAlignStrings.FurFullAlignToolTip, AlignResources.FurAlign_x16);
            yield break;
        }

        protected override void OnEditorStarted()
        {
            // Marks left from an earlier run are cleared before the new command marks its own
            // picks.
            bCAD.objectUnMarkAll();
            this.app = new FurFullAlign(this);
            this.app.start();
        }

        public override void StopTool()
        {
            bCAD.objectUnMarkAll();
            base.StopTool();
            GC.Collect();
        }
    }
}

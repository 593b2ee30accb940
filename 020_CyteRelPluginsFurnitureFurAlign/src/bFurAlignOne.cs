/*
 * Registers the single-object align tool in the Furniture engineering panel-edit group; when the
 * editor starts, it clears all marks and starts a FurOneAlign chain of picks, and it clears marks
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
    [PluginAttribute("Furniture.bFurAlignOne")]
    public class bFurAlignOne : bCADEditor
    {
        private FurOneAlign app;
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            // Uses the FurOneAlign strings and icon, so this entry is listed separately from the
            // full-align tool.
            yield return new ToolUIEnrty(bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.PanelEdit, FurAlignStrings.ID_FurOneAlign, FurAlignStrings.FurOneAlignToolTip, AlignResources.FurAlignObject_x16);
            yield break;
        }

        protected override void OnEditorStarted()
        {
            bCAD.objectUnMarkAll();
            // The FurOneAlign object gets this editor as its context and runs its pick chain from
            // start.
            this.app = new FurOneAlign(this);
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

/*
 * Registers the line-align tool. It supplies one tool entry in the requested language; on start it
 * clears all marks and hands control to a LineAlign, and on stop it clears marks again and
 * restores the editor.
 */
using CyteRel.bCAD4;
using System.Collections.Generic;
using foStrings = CyteRel.Plugins.Furniture.foStrings;
using System.Threading;
using System.Globalization;
using CyteRel.Plugins.Furniture.FurAlign;
using P = CyteRel.Plugins.Furniture.FurAlign.Properties;

namespace CyteRel.Plugins.Furniture.FurAlign {
	[CyteRel.bCAD4.Plugin("Furniture.bFurAlignLine")]
	public class bFurAlignLine: CyteRel.bCAD4.bCADEditor {
		
		LineAlign lineAlign;

		public override IEnumerable<CyteRel.bCAD4.ToolUIEnrty> GetUIInfo(int langID, int usedTools) {
			bCAD.LanguageID = langID;
			// The UI culture is switched so that the resource strings and the icon below resolve
			// for langID.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			yield return new CyteRel.bCAD4.ToolUIEnrty(CyteRel.bCAD4.bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.PanelEdit, FurAlignStrings.ID_FurLineAlign, FurAlignStrings.FurLineAlignToolTip, P.AlignResources.FurAlignLine_x16);
		}

		protected override void OnEditorStarted() {
			bCAD.objectUnMarkAll();
			lineAlign = new LineAlign(this);
			lineAlign.start();
		}

		public override void StopTool() {
			bCAD.objectUnMarkAll();
			bCAD.fetchEditor();
			base.StopTool();
		}

	}
}

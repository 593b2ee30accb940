/*
 * Registers a plugin tool under the Transform menu. While the tool is active, a
 * ProjectorPointsEditor takes over interaction, and the editor and the temporary buffer are
 * released when the tool stops.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard
{
	[Plugin("Standard.PolyLineProjector")]
	public class PolyLineProjector : bCADEditor
	{
		#region Virtual Members

		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			// Because the method is an iterator, the language and UI culture are set only when the
			// caller starts enumerating. The resource strings below then resolve in that culture.
			bCAD.LanguageID = langID;

			System.Threading.Thread.CurrentThread.CurrentUICulture =
				new System.Globalization.CultureInfo(langID);

			yield return new ToolUIEnrty(
				bcadVers.Standard,
				Properties.Strings.Plugins,
				Properties.Strings.Transform,
				Properties.Strings.PolylineProjection,
				CyteRel.Plugins.Standard.Properties.Resources.Transform_Projector);
		}

		#endregion

		#region Class Members

		ProjectorPointsEditor projectorEditor;

		#endregion

		#region bCADEditor members

		protected override void OnEditorStarted()
		{
			projectorEditor = new ProjectorPointsEditor(this);
			((Editor)projectorEditor).runEditor(this);
			bCAD.setTformIdentity();
		}

		public override void StopTool()
		{
			projectorEditor = null;
			bCAD.clearTempBuf();
			base.StopTool();
			GC.Collect();
		}

		#endregion
	}
}

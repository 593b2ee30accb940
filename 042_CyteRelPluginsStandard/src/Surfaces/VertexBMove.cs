/*
 * Lists the block vertex move tool under Surfaces for the Standard version and, when started, runs
 * a BMoveEditor bound to this plugin.
 */
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.util;

namespace CyteRel.Plugins.Standard.Surfaces
{
	[Plugin("Standard.VertexBMove")]
	public class VertexBMove : CyteRel.bCAD4.bCADEditor
	{
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			// The culture is set before the strings are read, so the captions follow langID.
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			yield return new ToolUIEnrty(bcadVers.Standard, Properties.Strings.Surfaces , Properties.Strings.Surfaces, 
				Properties.Strings.VertexBlockMoveStr, Properties.Strings.VertexMoveStr, null, Properties.Resources.VertexBlockMove_x32);
		}

		protected override void OnEditorStarted()
		{
			BMoveEditor e = new BMoveEditor(this);
			e.runEditor(this);
		}
	}
}

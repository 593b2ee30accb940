/*
 * Registers a bCAD editor plugin. The plugin adds one tool entry to the Surfaces group, and when
 * the editor starts it hands control to a BRotEditor built around itself.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Properties;

namespace CyteRel.Plugins.Standard.Surfaces
{
	// Plugin attribute informations
	[Plugin("Standard.BlockRotate")]
	public class BlockRotate : bCADEditor
	{
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;
			// The UI culture is set before any Properties.Strings value is read, so the entry's
			// captions come out in the requested language.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			yield return new ToolUIEnrty(bcadVers.Standard, Properties.Strings.Surfaces, Properties.Strings.Surfaces,
				  Properties.Strings.VertexBlockRotateStr, Properties.Resources.VertexBlockRotate);
		}

		protected override void OnEditorStarted()
		{
			BRotEditor edit = new BRotEditor(this);
			edit.runEditor(this);
		}
	}
}

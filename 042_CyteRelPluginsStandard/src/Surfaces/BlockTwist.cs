using System.Collections.Generic;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces
{
	/// <summary>
	/// Plugin implementation for
	/// CyteRel UI
	/// </summary>
	[Plugin("Standard.BlockTwist")]
	public class BlockTwist : bCADEditor
	{
		protected override void OnEditorStarted()
		{
			// Starting the tool hands control to a BBendEditor run under this plugin.
			BBendEditor e = new BBendEditor(this, 1);
			e.runEditor(this);
		}
		/// <summary>
		/// Return the GUI string representation of the tool for CyteRel v4
		/// </summary>
		/// <param name="langID">The language ID</param>
		/// <returns>A list of texts</returns>
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			// The language is set before any resource string is read, so menu texts match langID.
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			yield return new ToolUIEnrty(bcadVers.Standard, Properties.Strings.Surfaces,Properties.Strings.Surfaces, Properties.Strings.VertexBlockTwistStr,
				Properties.Resources.VertexBlockTwist);
		}
	}
}

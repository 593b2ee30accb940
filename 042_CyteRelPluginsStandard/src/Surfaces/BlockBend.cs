/*
 * Registers a surfaces tool whose work is done by BBendEditor. GetUIInfo sets the language and UI
 * culture before it reads the localized category, name and icon. OnEditorStarted runs a
 * BBendEditor with this tool as its parent.
 */
using drarebex.geom.g3D;
using drarebex.util;
using drarebex.util.editor;

using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces
{
	#region BlockBend

	[CyteRel.bCAD4.Plugin("Standard.BlockBend")]
	public class BlockBend: bCADEditor
	{
		public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			yield return new ToolUIEnrty(bcadVers.Standard,
				CyteRel.Plugins.Standard.Properties.Strings.Surfaces,
				CyteRel.Plugins.Standard.Properties.Strings.Surfaces,
				CyteRel.Plugins.Standard.Properties.Strings.VertexBlockBendStr,
				CyteRel.Plugins.Standard.Properties.Resources.VertexBlockBend);
		}

        protected override void OnEditorStarted()
        {
            BBendEditor bbed = new BBendEditor(this, 0);
            
            bbed.runEditor(this);
        }

        public override void StopTool()
        {
            // The temporary buffer is cleared before the base stop, and afterwards OnEditorStopped
            // is raised with no editor and a result of 0.
            bCAD.clearTempBuf();
            base.StopTool();
            OnEditorStopped(null, 0);
        }
	}
	#endregion
}

/*
 * Registers a bCAD editor plugin that adds a board-to-DXF export entry to the tool UI. When
 * started, it shows the export form modally and then ends the tool.
 */
using System.Windows.Forms;

using drarebex.util;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.BoardDXF;

namespace CyteRel.Plugins.Furniture
{
	[Plugin("Furniture.bBoardDXF")]
	public class bBoardDXF : bCADEditor
	{
		
		#region ToolUI

		public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			// The language is set on both bCAD and the thread's UI culture before the entry is
			// built, so the captions come from that language's resources.
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			yield return new ToolUIEnrty(bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.PanelManufacturing, BoardDXFStrings.ID_CAPTION,
				BoardDXFStrings.TT_ExportToDXF, BoardDXFImg.bBoardDXF_x16, BoardDXFImg.bBoardDXF_x32);		
		}

		#endregion

		private BoardDxfForm _mainForm;

		private DialogResult result;
		protected override void OnEditorStarted()
		{	
			AppType.CUR_APP_TYPE = 1;
			// The form is created once and kept, so its state persists across runs within the same
			// editor instance.
			if (_mainForm == null)
				_mainForm = new BoardDxfForm(this);

			result = ShowModalForm(_mainForm);
			StopTool();
		}

		
		public bBoardDXF()
		{
			
		}

	}
}

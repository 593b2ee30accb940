/*
 * Registers a change-code-name tool for boards and profiles in the furniture plugin menus, then
 * runs it as a short modal workflow. The user first picks a scope (all, visible or selected
 * objects). Board basepoints and profiles in that scope are collected as object id arrays and
 * handed to ChangeCodeNameForm for editing. The tool is stopped on every exit path.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using drarebex.sys;
using fo;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
	[PluginAttribute("Furniture.bChangeCodeName")]
	public class bChangeCodeName : bCADEditor
	{
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			// This is an iterator, so the language and UI culture are set only when the caller
			// starts enumerating, just before the first entry is built.
			CyteRel.bCAD4.bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			yield return new ToolUIEnrty(bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.PanelEdit,
				 foStrings.IDS_CAPTION_CCN, foIMG.ChangeCodeName_x16);

			yield return new ToolUIEnrty(bcadVers.Furniture, foStrings.FurnitureCategoty, foStrings.PanelEdit,
				 foStrings.IDS_CAPTION_CCN, foIMG.ChangeCodeName_x16);
		}


		// Called after StartTool and before ended (StopTool)
		protected override void OnEditorStarted()
		{
			fo.ui.ImportModeForm fm = new fo.ui.ImportModeForm();
			fm.init(foStrings.IDS_BOARDS_CAP, true, ChangeCodeNameSettings.Default);
			if (ShowModalForm(fm) == DialogResult.OK)
			{
				ChangeCodeNameForm ccnf = new ChangeCodeNameForm(this);
				int[] aBoards = null;
				int[] aProfiles = null;
				// If none of the three scope flags is set, both arrays stay null and the empty
				// check below stops the tool.
				if (fm.AllBoard)
				{
					aBoards = bCAD.getAllObjects(false, StdGuids.BoardBasepointsGuid);
					aProfiles = bCAD.getAllObjects(false, StdGuids.ProfilesGuid);
				}
				else if (fm.VisibleBoard)
				{
					aBoards = bCAD.getAllObjects(true, StdGuids.BoardBasepointsGuid);
					aProfiles = bCAD.getAllObjects(true, StdGuids.ProfilesGuid);
				}
				else if (fm.SelectedBoard)
				{
					aBoards = bCAD.getSelectedObjects(StdGuids.BoardBasepointsGuid);
					aProfiles = bCAD.getSelectedObjects(StdGuids.ProfilesGuid);
				}
				// The form opens if at least one kind of object was found; for example, zero
				// boards and two profiles still continues.
				if ((aBoards == null || aBoards.Length==0) &&
					(aProfiles == null || aProfiles.Length == 0)
				   )
				{
					MessageBox.Show(foStrings.ID_NO_BOARD, foStrings.IDS_CAPTION_CCN);
					StopTool();
					return;
				}

				ccnf.setEditObjects(aBoards,aProfiles);
				
				ShowModalForm(ccnf);
				ccnf.Dispose();
			}
			// Also reached when the scope dialog is cancelled.
			StopTool();
		}
	};


}

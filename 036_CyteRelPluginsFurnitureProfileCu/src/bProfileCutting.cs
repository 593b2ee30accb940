/*
 * Editor plugin that runs profile cutting. On start it collects the model's profiles and stops if
 * there are none. Otherwise it shows the settings dialog repeatedly. Each OK runs a Cutter over
 * the chosen containers and, on success, shows the result dialog. Any other answer ends the tool,
 * and StopTool closes both dialogs and drops them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.ProfileCutting
{

	[PluginAttribute("Furniture.ProfileCutting")]
	public class bProfileCutting : bCADEditor
	{
		private CuttingForm _cuttingForm = null;
		private CutResultForm _resForm = null;

		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID,int usedTools)
		{
			// Language and UI culture are set before the entry is built, so its resource strings
			// come out in the requested language.
			bCAD.LanguageID = langID;

			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			yield return new ToolUIEnrty(bcadVers.Pro, foStrings.EngineeringCategory, foStrings.PanelManufacturing,
                ProfileCuttingStrings.ID_PROFILE_CUTTING, ProfileCuttingStrings.ID_PROFILE_CUTTING, null, ProfileCutting.Properties.Resources.ProfileCutting_x32);
		}

		protected override void OnEditorStarted()
		{

			ItemCreator itemCreator = getItemCreator();
			if (itemCreator == null || itemCreator.isModelContaintsProfiles() == false)
			{
				StopTool();
				return;
			}

			_cuttingForm = new CuttingForm(itemCreator);
			DialogResult dr = DialogResult.Ignore;
			// The dialog reopens after each cut, so the user can change parameters and cut again.
			while ((dr = ShowModalForm(_cuttingForm)) == DialogResult.OK){
				TryCut();
			}
			
			StopTool();

		}

		private void TryCut()
		{
			CuttingParam cutParam = _cuttingForm.CuttingParameters;
			Cutter cut = new Cutter(cutParam,this);
			CutItemContainer[] cntSortedArray = _cuttingForm.ItemContainers;
			if (cut.Cut(cntSortedArray))
			{
				// The result dialog is created once and reused for later cuts.
				if (_resForm == null)
				{
					_resForm = new CutResultForm();
				}
				_resForm.setCutResult(cut.CutResults);
				ShowModalForm(_resForm);
			}
		}


		private ItemCreator getItemCreator()
		{
			ItemCreator item = new ItemCreator(this);
			item.createProfilesList();
			return item;

		}

		public override void StopTool()
		{
			if (_cuttingForm != null)
			{
				_cuttingForm.Close();
				_cuttingForm = null;
			}
			if (_resForm != null)
			{
				_resForm.Close();
				_resForm = null;
			}

			base.StopTool();

			// Forces a garbage collection after the dialogs are released.
			System.GC.Collect();
		}



	}
}

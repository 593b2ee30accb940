/*
 * Assigns a cover material to profile objects in a bCAD drawing, or replaces covers they already
 * carry. On start the tool saves the current layer, asks for an import mode, loads the material
 * bank into a tree and builds profiles through an ObjectCreator set up to create profiles only. If
 * any profiles are found, a modal form picks the material and whether existing covers are
 * replaced, and UpdateProfiles applies that choice. StopTool runs on every path out of
 * OnEditorStarted; it closes the form, unmarks objects and restores the saved layer.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using CyteRel.bCAD4;


namespace CyteRel.Plugins.Furniture.EdgePlacer
{
    [PluginAttribute("Furniture.ProfileCovering")]
	public class ProfileCovering : bCADEditor
	{
		ProfileCoveringForm _coveringForm = null;
		fo.ui.ImportModeForm _modeForm = null;

        string oldLayer = "";

		List<fo.Profile> _profiles;
		fo.material.MatTreeNode _materialTree;
		fo.Material _coverMaterial;

		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;

            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			yield return new ToolUIEnrty(bcadVers.MP_Vers, foStrings.EngineeringCategory,
                foStrings.PanelEdit, Strings.ProfileCoverMaterial, Strings.ProfileCoverMaterial, null, EdgePlacerResource.ProfileCovering);

		}

		protected override void OnEditorStarted()
		{
            // The layer is captured only while oldLayer is empty, so StopTool restores the layer
            // that was active before the first start.
            if (string.IsNullOrEmpty(oldLayer))
            {
                oldLayer = bCAD.getCurrentLayer();
            }

			_modeForm = new fo.ui.ImportModeForm();
			_modeForm.init(foStrings.ID_BOARDS_CAP, true, false, false, ChangeCodeNameSettings.Default);
			if (_modeForm.ShowDialog() != DialogResult.OK)
			{
				StopTool();
				return;
			}

			initMaterialData();

			fo.util.ObjectCreator creator = getProfileCreator();
			creator.setBankData(null, _materialTree, null, null, null);
			// The form's disassembly choice overrides the true value set in getProfileCreator.
			creator.Disassembly = _modeForm.DisassembleMode;

            creator.AllDifferent = false;

			creator.createObjects(getObjectCreatorVisType(), true);

			createProfiles(creator);

			// When the creator returns no profiles (null or empty), a message is shown instead of
			// the covering form.
			if (_profiles.Count == 0)
            {
                MessageBox.Show(foStrings.ID_NO_BOARD, foStrings.IDS_CAPTION_CCN);
            }
			else
			{
				OnShowForm();
			}

			StopTool();
		}

		private void createProfiles(fo.util.ObjectCreator creator)
		{
			_profiles = new List<fo.Profile>();

			fo.Profile[] profiles = creator.Profiles;
			if (profiles != null)
            {
                _profiles.AddRange(profiles);
            }
		}

		private fo.util.ObjectCreator getProfileCreator()
		{
			fo.util.ObjectCreator creator = new fo.util.ObjectCreator(this);

			// The flags switch off boards, comments, bindings, holes, accessory materials,
			// operations and processing, so only profile objects are produced.
			creator.ApplicationType = 3;
			creator.Disassembly = true;
			creator.CreateBoardsObjects = false;
			creator.CreateProfilesObjects = true;
			creator.CreateCommentObjects = false;
			creator.CreateBindingObjects = false;
			creator.CreateHolesObjects = false;
			creator.FillAccessoryMaterials = false;
			creator.FillOperations = false;
			creator.Processing = false;

            return creator;
		}

		/// <summary>
		/// Maps the mode form's choice to a visibility type: all boards give 1, visible boards give
		/// 2, anything else gives 4; AllBoard is tested first, so it wins if both flags are set.
		/// </summary>
		private int getObjectCreatorVisType()
		{
			if (_modeForm.AllBoard) return 1;
			if (_modeForm.VisibleBoard) return 2;

			return 4;
		}

		private void OnShowForm()
		{
			_coveringForm = new ProfileCoveringForm(this);

			DialogResult dr = this.ShowModalForm(_coveringForm);

            if (dr != DialogResult.OK)
            {
                return;
            }

			// These values are read only after OK, so a cancelled form leaves every profile
			// unchanged.
			_coverMaterial = _coveringForm.CoverMaterial;
			bool removeCovering = _coveringForm.RemoveCovering;
			UpdateProfiles(removeCovering);
		}

		private void initMaterialData()
		{
			string path = drarebex.sys.baseDir.getDataBankDir() + @"material\";
			fo.FurnitureObject.PATH = path;

			fo.material.ListMat primal = new fo.material.ListMat(), finished = new fo.material.ListMat();
			fo.material.ListMat accFurn = new fo.material.ListMat(), accFront = new fo.material.ListMat();
			fo.material.ListMat accesory = new fo.material.ListMat(), favourites = new fo.material.ListMat();

			_materialTree = fo.material.MaterialUtil.initMaterialTreeNode();
			// Node 4 is renamed to the profile-cover caption before the bank is read; a missing
			// node, or one without data, is left alone.
			fo.material.MatTreeNode prof = _materialTree.getNode(4);
			if (prof != null && prof.Data != null)
			{
				prof.Data.Name = foStrings.ID_PROF_COVER;
			}

			fo.material.ReadWriteMaterial.readMaterialData(path, primal, finished, accFurn, accFront, accesory,
				_materialTree);
			fo.material.ReadWriteMaterial.readFavouriteData(favourites);
			fo.material.MaterialUtil.findAllFavouritesData(favourites, _materialTree);
		}

		private void UpdateProfiles(bool removeCovering)
		{
			int count = 0;

			for (int i = 0; i < _profiles.Count; ++i)
			{
				fo.Profile prof = _profiles[i];

				//set the right parent
				bCAD.objectParent(prof.ObjID);
				// Covered profiles are skipped unless removeCovering is set, in which case the old
				// cover is cleared and the chosen one assigned. Example: three profiles, one
				// covered, removeCovering false, gives two updates and a count of 2.
				if (prof.CoverMaterial != null)
				{
					if (!removeCovering) continue;
					prof.CoverMaterial = null;
				}

				prof.CoverMaterial = _coverMaterial;

				prof.updateProfile(true);
				++count;
			}

            // The drawing state is fixed only when at least one profile changed.
            if (count > 0)
            {
                bCAD.fixState(0);
            }
		}

		public override void StopTool()
		{
			if (_coveringForm != null)
            {
                _coveringForm.Close();
                _coveringForm = null;
            }

			bCAD.objectUnMarkAll();

			bCAD.setLayer(oldLayer, true, true);

			base.StopTool();

			GC.Collect();
		}
	}
}

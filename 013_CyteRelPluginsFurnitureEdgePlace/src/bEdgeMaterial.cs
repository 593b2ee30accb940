/*
 * Runs as a bCAD editor tool that applies one edge material to the edges of boards in the drawing.
 * On start it asks for an import mode and builds board objects for the chosen scope, split into
 * simple, figured and bent lists. It then shows EdgeMaterialForm repeatedly, applying the result
 * after each OK, until the user cancels. Boards thicker than the allowed limit are skipped, and
 * with no explicit material each board's face or back material is used. StopTool restores the
 * saved layer and clears marks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.bCAD4;
using bc = CyteRel.bCAD4.bCAD;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
	[PluginAttribute("Furniture.bEdgeMaterial")]
  public class bEdgeMaterial : bCADEditor
  {
		System.Guid[] PartsGuids = new System.Guid[] { drarebex.sys.StdGuids.SimpleBoardGuid, drarebex.sys.StdGuids.FiguredBoardGuid, drarebex.sys.StdGuids.BentBoardGuid };
    /// <summary>
    /// Captured only when still empty, so restarting the tool keeps the first layer; StopTool
    /// restores it.
    /// </summary>
    string oldLayer = string.Empty;
		int _materialType = -1;
		EdgeMaterialForm _placerForm;
		BoardStorage _boardStorage;
		fo.ui.ImportModeForm _modeForm;
		BoardCollector _boards;
		/// <summary>
		/// True only for the first dialog of each start, so the form's initial thickness check runs
		/// once per session.
		/// </summary>
		bool _firstTime = true;

		fo.Material _edgeMat;
		fo.material.MatTreeNode _materialTree;

	  /// <summary>
	  /// Cleared at the start of each per-list update, so after a run it holds only the skipped
	  /// boards of the last list processed.
	  /// </summary>
	  List<fo.BoardObject> _badBoards = new List<fo.BoardObject>();

		#region IBPlugin members (and "registration" attribute)

		/// <summary>
		/// Because this is an iterator, the language and UI culture are set when enumeration
		/// begins, before the localized strings in the entry are read.
		/// </summary>
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			yield return new ToolUIEnrty(
				bcadVers.Furniture,
				foStrings.EngineeringCategory,
				foStrings.PanelEdit,
				// Tool's name and description
				Strings.CloseEdges,
				Strings.CloseEdges,
				// Tool's icon
				null, EdgePlacerResource.CloseEdges_x32);
		}

		#endregion

		protected override void OnEditorStarted()
		{
			if (string.IsNullOrEmpty(oldLayer))
			{
				oldLayer = bCAD.getCurrentLayer();
			}
			_firstTime = true;
			_modeForm = new fo.ui.ImportModeForm();
			_modeForm.init(foStrings.ID_BOARDS_CAP, true, false, false, ChangeCodeNameSettings.Default);
			// Cancelling the import-mode dialog ends the tool before any boards are created.
			if (_modeForm.ShowDialog() != DialogResult.OK)
			{
				StopTool();
				return;
			}
			fo.util.ObjectCreator creator = getBoardObjectCreator();
			creator.Disassembly = _modeForm.DisassembleMode;
			creator.AllDifferent = false;
			creator.createObjects(getObjectCreatorVisType(), false);
			createBoardObjects(creator);
			// With no boards of any kind there is nothing to edit, so the tool stops after a
			// message.
			int boardCount = _boards.smpboard.Count + _boards.figboard.Count + _boards.bentboard.Count;
			if (boardCount == 0)
			{
				MessageBox.Show(foStrings.ID_NO_BOARD, foStrings.IDS_CAPTION_CCN);
				StopTool();
				return;
			}
			int ret;
			// OnShowForm returns 0 after applying a material and 1 on cancel, so the dialog
			// reopens after each application until the user cancels.
			do
			{
				ret = OnShowForm();
			} while (ret == 0);
			StopTool();
		}

		private void createBoardObjects(fo.util.ObjectCreator creator)
		{
			_boards = new BoardCollector();
			_boards.smpboard = createSmpBoard(creator);
			_boards.figboard = createFigBoard(creator);
			_boards.bentboard = createBentBoard(creator);
		}

		/// <summary>
		/// A null array becomes an empty list, so the Count and AddRange calls elsewhere never see
		/// null.
		/// </summary>
		private List<fo.BoardObject> createSmpBoard(fo.util.ObjectCreator oc)
		{
			List<fo.BoardObject> _boards = new List<fo.BoardObject>();
			fo.SmpBoard[] boards = oc.SmpBoards;
			if (boards == null)
			{
				return _boards;
			}
			for (int i = 0; i < boards.Length; i++)
			{
				_boards.Add(boards[i]);
			}
			return _boards;
		}

		private List<fo.BoardObject> createFigBoard(fo.util.ObjectCreator oc)
		{
			List<fo.BoardObject> _boards = new List<fo.BoardObject>();
			fo.FigBoard[] boards = oc.FigBoards;
			if (boards == null)
			{
				return _boards;
			}
			for (int i = 0; i < boards.Length; i++)
			{
				_boards.Add(boards[i]);
			}
			return _boards;
		}

		private List<fo.BoardObject> createBentBoard(fo.util.ObjectCreator oc)
		{
			List<fo.BoardObject> _boards = new List<fo.BoardObject>();
			fo.BentBoard[] boards = oc.BentBoards;
			if (boards == null)
			{
				return _boards;
			}
			for (int i = 0; i < boards.Length; i++)
			{
				_boards.Add(boards[i]);
			}
			return _boards;
		}

		private fo.util.ObjectCreator getObjectCreator()
		{
			fo.util.ObjectCreator oc = new fo.util.ObjectCreator(this);
			oc.ApplicationType = 3;
			oc.Disassembly = true;
			oc.CreateBoardsObjects = true;
			oc.CreateProfilesObjects = true;
			oc.CreateCommentObjects = false;
			oc.CreateBindingObjects = false;
			oc.CreateHolesObjects = false;
			oc.FillAccessoryMaterials = false;
			oc.FillOperations = false;
			oc.Processing = false;
			return oc;
		}

		/// <summary>
		/// Starts from the base configuration and also turns off profile creation, leaving board
		/// creation enabled.
		/// </summary>
		private fo.util.ObjectCreator getBoardObjectCreator()
		{
			fo.util.ObjectCreator oc = getObjectCreator();
			oc.Processing = false;
			oc.CreateBindingObjects = false;
			oc.CreateHolesObjects = false;
			oc.CreateProfilesObjects = false;
			oc.CreateCommentObjects = false;
			oc.CreateBindingObjects = false;
			return oc;
		}

		/// <summary>
		/// Maps the mode choice to the creator's scope value: all boards 1, visible boards 2,
		/// otherwise 4.
		/// </summary>
		private int getObjectCreatorVisType()
		{
			if (_modeForm.AllBoard)
			{
				return 1;
			}
			if (_modeForm.VisibleBoard)
			{
				return 2;
			}
			return 4;
		}

		private int OnShowForm()
		{
			EdgePlacerData pd = new EdgePlacerData(_boardStorage);
			if (pd == null)
			{
				return 1;
			}
			pd.setBoardsBankData();
			// _firstTime is read here and then cleared, so only the first form of a session gets
			// true.
			_placerForm = new EdgeMaterialForm(pd, this, _boards, _firstTime);
			_firstTime = false;
			_materialTree = pd.MaterialTree;
			DialogResult result = ShowModalForm(_placerForm);
			if (result != DialogResult.OK)
			{
				return 1;
			}
			{
				_edgeMat = _placerForm.SelectedMaterial;
				_materialType = _placerForm.MaterialType;
				bool useSimple = _placerForm.UseSimple;
				bool useFig = _placerForm.UseFigure;
				bool useBent = _placerForm.UseBent;
				bool removeEdges = _placerForm.RemoveEdge;
				UpdateBoards(useSimple, useFig, useBent, removeEdges);
			}
			return 0;
		}

		/// <summary>
		/// Each list is processed only if its kind was checked. The state is fixed only when at
		/// least one edge change was counted.
		/// </summary>
		private void UpdateBoards(bool useSimple, bool useFig, bool useBent, bool removeEdges)
		{
			int count = 0;
			if (useSimple)
			{
				count += UpdateBoards(_boards.smpboard, removeEdges);
			}
			if (useFig)
			{
				count += UpdateBoards(_boards.figboard, removeEdges);
			}
			if (useBent)
			{
				count += UpdateBoards(_boards.bentboard, removeEdges);
			}
			if (count > 0)
			{
				bCAD.fixState(bc.FIXSTATE_MODE.STATE_USER);
			}
		}

		private int UpdateBoards(List<fo.BoardObject> boards, bool removeEdges)
		{
			_badBoards.Clear();
			// With a material that has properties, the limit is its _b; for example, _b 22 accepts
			// boards up to 22 thick. With no material and face or back type the limit is 10000;
			// otherwise it stays 0, so every board with positive thickness is skipped.
			double maxThickness = 0.0;
			if (_edgeMat != null)
			{
				if (_edgeMat.HaveMaterialProp)
				{
					maxThickness = _edgeMat.m_matProp._b;
				}
			}
			else
			{
				if (_materialType == 1 || _materialType == 2)
				{
					maxThickness = 10000;
				}
			}
			int count = 0;
			fo.Material mat = _edgeMat;
			for (int i = 0; i < boards.Count; i++)
			{
				fo.BoardObject bo = boards[i];
				if (bo.Thickness > maxThickness)
				{
					_badBoards.Add(bo);
					continue;
				}
				int objID = bo.ObjID;
				bCAD.objectParent(bo.ObjID);
				fo.FurnitureObject.clr3D = bo.ObjectColor;
				// With no explicit material the edge takes each board's own face or back material;
				// for other types mat stays null.
				if (_edgeMat == null)
				{
					if (_materialType == 1)
					{
						mat = bo.FaceMaterial;
					}
					else if (_materialType == 2)
					{
						mat = bo.BackMaterial;
					}
				}
				// Refreshes the board's materials from the tree before the edge material is
				// applied.
				bo.updateMaterialsData(_materialTree, fo.BoardUpdateMaterial.getInstanceForBoardCreationApp());
				// SetEdgeMaterial receives count by reference, and the total returned here decides
				// whether the caller fixes the state.
				if (bo is fo.SmpBoard)
				{
					(bo as fo.SmpBoard).SetEdgeMaterial(mat, ref count, removeEdges);
					(bo as fo.SmpBoard).updateBoard(true, true);
				}
				else if (bo is fo.FigBoard)
				{
					(bo as fo.FigBoard).SetEdgeMaterial(mat, ref count, removeEdges);
					(bo as fo.FigBoard).updateBoard(true);
				}
				else if (bo is fo.BentBoard)
				{
					(bo as fo.BentBoard).SetEdgeMaterial(mat, ref count, removeEdges);
					(bo as fo.BentBoard).updateBoard(true);
				}
			}
			return count;
		}

		/// <summary>
		/// Closes any open form and clears board storage and marks before restoring the layer and
		/// ending the base tool.
		/// </summary>
		public override void StopTool()
		{
			if (_placerForm != null)
			{
				_placerForm.Close();
				_placerForm = null;
			}
			if (_boardStorage != null)
			{
				_boardStorage.removeAllBoards();
			}
			bCAD.objectUnMarkAll();
			bCAD.setLayer(oldLayer, true, true);
			base.StopTool();
			System.GC.Collect();
		}
  }
}

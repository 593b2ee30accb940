/*
 * Runs an editor tool that puts face and back covering materials on furniture boards, or removes
 * them. BoardComparer answers whether a BoardStorage holds any EdgeBentBoard. On start,
 * bMaterialCovering saves the current layer and asks the user how to import boards. It then
 * collects simple, figured and bent boards into a BoardCollector and loads the material tree.
 * After that it reshows the covering form until the user cancels, and each confirmed round applies
 * the chosen materials to the board kinds that were ticked. StopTool closes the form, clears marks
 * and restores the saved layer.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

using drarebex;
using sys = drarebex.sys;

using fom = fo.material;

using CyteRel.bCAD4;
using CyteRel.Plugins;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
    public class BoardComparer
    {
        BoardStorage m_bs;

        public BoardComparer(BoardStorage bs)
        {
            setBoards(bs);
        }

        public virtual void setBoards(BoardStorage bs)
        {
            m_bs = bs;
        }

        /// <summary>
        /// Returns false as soon as any board in the storage is an EdgeBentBoard, and true
        /// otherwise, which includes an empty storage.
        /// </summary>
        public virtual bool isHaveEdgeGeomPart()
        {
            for (int i = 0; i < m_bs.Count; i++)
            {
                Board brd = m_bs.getBoardAt(i);

                if (brd is EdgeBentBoard)
                {
                    return false;
                }
            }

            return true;
        }
    }

    [Plugin("Furniture.bMaterialCovering")]
    public class bMaterialCovering : bCADEditor
    {
        BoardCoveringForm m_CoveringForm;

        BoardStorage _boardStorage;
        fo.ui.ImportModeForm _modeForm;
        BoardCollector _boards;

        fom.MatTreeNode _materialTree;
        fo.Material _faceMaterial;
        fo.Material _backMaterial;

        #region DATA

        Guid[] PartsGuids = { sys.StdGuids.SimpleBoardGuid, sys.StdGuids.FiguredBoardGuid, sys.StdGuids.BentBoardGuid };

        string oldLayer = String.Empty;        

        #endregion

        #region OVERRIDES

        /// <summary>
        /// This is an iterator, so the language ID and thread UI culture are only set when the
        /// caller starts enumerating, just before the single localized entry is built.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return (new ToolUIEnrty(bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.PanelEdit,
                        Strings.CoverMaterial, Strings.CoverMaterial, null, EdgePlacerResource.BoardCovering));
        }

        protected override void OnEditorStarted()
        {
            // Only the first start captures the layer, so StopTool always restores the layer that
            // was active before the tool first ran.
            if (String.IsNullOrEmpty(this.oldLayer))
            {
                this.oldLayer = bCAD.getCurrentLayer();
            }

            _modeForm = new fo.ui.ImportModeForm();
            _modeForm.init(foStrings.ID_BOARDS_CAP, true, false, false, ChangeCodeNameSettings.Default);

            // Cancelling the import-mode dialog ends the tool before any boards are gathered.
            if (_modeForm.ShowDialog() != DialogResult.OK)
            {
                StopTool();
                return;
            }

            fo.util.ObjectCreator oc = getBoardObjectCreator();
            oc.Disassembly = _modeForm.DisassembleMode;
            oc.AllDifferent = false;

            // The creator must build its objects before createBoardObjects reads its SmpBoards,
            // FigBoards and BentBoards arrays.
            oc.createObjects(getObjectCreatorVisType(), false);
            createBoardObjects(oc);


            // The three lists are never null, because each create method returns an empty list
            // when the creator's array is null, so this sum counts all collected boards.
            int len = _boards.smpboard.Count + _boards.figboard.Count + _boards.bentboard.Count;
            if (len == 0)
            {
                MessageBox.Show(foStrings.ID_NO_BOARD, foStrings.IDS_CAPTION_CCN);
                StopTool();
                return;
            }

            initMaterialData();

            int ret;

            // OnShowForm returns 0 after applying materials and 1 on cancel, so the form keeps
            // reopening until the user cancels.
            do
            {
                ret = OnShowForm();
            } while (ret == 0);

            StopTool();
        }

        void createBoardObjects(fo.util.ObjectCreator creator)
        {
            _boards = new BoardCollector();

            _boards.smpboard = createSmpBoard(creator);
            _boards.figboard = createFigBoard(creator);
            _boards.bentboard = createBentBoard(creator);
        }

        /// <summary>
        /// Copies the creator's simple boards into a base-typed list; a null array yields an empty
        /// list rather than null.
        /// </summary>
        List<fo.BoardObject> createSmpBoard(fo.util.ObjectCreator oc)
        {
            List<fo.BoardObject> bs = new List<fo.BoardObject>();

            fo.SmpBoard[] boards = oc.SmpBoards;
            if (boards == null)
            {
                return bs;
            }

            for (int i = 0; i < boards.Length; i++)
            {
                bs.Add(boards[i]);
            }

            return bs;
        }

        List<fo.BoardObject> createFigBoard(fo.util.ObjectCreator oc)
        {
            List<fo.BoardObject> bs = new List<fo.BoardObject>();

            fo.FigBoard[] boards = oc.FigBoards;
            if (boards == null)
            {
                return bs;
            }

            for (int i = 0; i < boards.Length; i++)
            {
                bs.Add(boards[i]);
            }

            return bs;
        }

        List<fo.BoardObject> createBentBoard(fo.util.ObjectCreator oc)
        {
            List<fo.BoardObject> bs = new List<fo.BoardObject>();

            fo.BentBoard[] boards = oc.BentBoards;
            if (boards == null)
            {
                return bs;
            }

            for (int i = 0; i < boards.Length; i++)
            {
                bs.Add(boards[i]);
            }

            return bs;
        }

        /// <summary>
        /// Sets up a creator that disassembles and builds board and profile objects only, with
        /// comments, bindings, holes, accessory materials, operations and processing all turned
        /// off.
        /// </summary>
        fo.util.ObjectCreator getObjectCreator()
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

            return (oc);
        }

        /// <summary>
        /// Starts from getObjectCreator's settings and forces processing, bindings, holes and
        /// comments off; OnEditorStarted then overrides Disassembly from the dialog.
        /// </summary>
        fo.util.ObjectCreator getBoardObjectCreator()
        {
            fo.util.ObjectCreator oc = getObjectCreator();

            oc.Processing = false;
            oc.CreateBindingObjects = false;
            oc.CreateHolesObjects = false;
            oc.CreateCommentObjects = false;
            oc.CreateBindingObjects = false;

            return (oc);
        }

        /// <summary>
        /// Maps the dialog choice to the creator's visibility code: AllBoard gives 1 and wins over
        /// VisibleBoard, which gives 2; anything else gives 4.
        /// </summary>
        int getObjectCreatorVisType()
        {
            if (_modeForm.AllBoard)
            {
                return 1;
            }
            else if (_modeForm.VisibleBoard)
            {
                return 2;
            }
            else
            {
                return 4;
            }
        }

        int OnShowForm()
        {
            // Passing the last chosen materials back into a new form lets each round start from
            // the previous round's selection.
            m_CoveringForm = new BoardCoveringForm(this, _faceMaterial, _backMaterial);

            DialogResult d = ShowModalForm(m_CoveringForm);

            if (d != DialogResult.OK)
            {
                return 1;
            }

            // The materials are saved before applying, so they carry over to the next round even
            // when no board kind is ticked.
            _faceMaterial = m_CoveringForm.FaceMaterial;
            _backMaterial = m_CoveringForm.BackMaterial;

            bool useSimple = m_CoveringForm.UseSimple;
            bool useFig = m_CoveringForm.UseFigure;
            bool useBent = m_CoveringForm.UseBent;

            bool removeCovering = m_CoveringForm.RemoveCovering;

            this.UpdateBoards(useSimple, useFig, useBent, removeCovering);

            return 0;
        }

        void initMaterialData()
        {
            // Sets the static FurnitureObject.PATH to the data-bank material folder before the
            // tree and material files are read.
            string matDir = sys.baseDir.getDataBankDir() + @"material\";
            fo.FurnitureObject.PATH = matDir;

            fom.ListMat matList = new fom.ListMat();
            fom.ListMat chipboardlist = new fom.ListMat();
            fom.ListMat colorlist = new fom.ListMat();
            fom.ListMat decorlist = new fom.ListMat();
            fom.ListMat profilelist = new fom.ListMat();
            fom.ListMat favolist = new fom.ListMat();

            _materialTree = fom.MaterialUtil.initMaterialTreeNode();
            // Node 2 of the fresh tree is renamed to the localized edge-material caption only when
            // both the node and its Data exist.
            fom.MatTreeNode mtn = _materialTree.getNode(2);
            if (mtn != null)
            {
                if (mtn.Data != null)
                {
                    mtn.Data.Name = foStrings.IDS_EDGEMAT;
                }
            }
           
            // The material lists are local and only feed the read; _materialTree is the one result
            // kept, and UpdateBoards uses it later.
            fom.ReadWriteMaterial.readMaterialData(matDir, matList, chipboardlist, colorlist, decorlist, profilelist, _materialTree);

            fom.ReadWriteMaterial.readFavouriteData(favolist);
            fom.MaterialUtil.findAllFavouritesData(favolist, _materialTree);
        }

        /// <summary>
        /// Adds up the material uses reported for each ticked board kind and calls bCAD.fixState(0)
        /// only if the total is above zero, so an empty or no-op round leaves nothing to fix.
        /// </summary>
        void UpdateBoards(bool useSimple, bool useFig, bool useBent, bool removeCovering)
        {
            int usedMaterialCount = 0;

            if (useSimple)
            {
                usedMaterialCount += UpdateBoards(_boards.smpboard, removeCovering);
            }

            if (useFig)
            {
                usedMaterialCount += UpdateBoards(_boards.figboard, removeCovering);
            }

            if (useBent)
            {
                usedMaterialCount += UpdateBoards(_boards.bentboard, removeCovering);
            }

            if (usedMaterialCount > 0)
            {
                bCAD.fixState(0);
            }
        }

        /// <summary>
        /// Each board gets the shared face and back materials, and SetCoverMaterial raises the
        /// counter through ref. For example, two boards each reporting one use give a return value
        /// of 2.
        /// </summary>
        int UpdateBoards(List<fo.BoardObject> boards, bool removeCovering)
        {
            int usedMaterialCount = 0;
 
            for (int i = 0; i < boards.Count; i++)
            {
                fo.BoardObject bo = boards[i];
                // The static clr3D is set to this board's colour before its materials are updated,
                // so every board is processed with its own colour rather than the last one.
                fo.FurnitureObject.clr3D = bo.ObjectColor;

                bo.updateMaterialsData(_materialTree, fo.BoardUpdateMaterial.getInstanceForBoardCreationApp());

                // Simple boards call updateBoard with two flags, while figured and bent boards
                // take one; boards of any other type are skipped without being counted.
                if (bo is fo.SmpBoard)
                {
                    ((fo.SmpBoard)bo).SetCoverMaterial(_faceMaterial, _backMaterial, ref usedMaterialCount, removeCovering);
                    ((fo.SmpBoard)bo).updateBoard(true, true);
                }
                else if (bo is fo.FigBoard)
                {
                    ((fo.FigBoard)bo).SetCoverMaterial(_faceMaterial, _backMaterial, ref usedMaterialCount, removeCovering);
                    ((fo.FigBoard)bo).updateBoard(true);
                }
                else if (bo is fo.BentBoard)
                {
                    ((fo.BentBoard)bo).SetCoverMaterial(_faceMaterial, _backMaterial, ref usedMaterialCount, removeCovering);
                    ((fo.BentBoard)bo).updateBoard(true);

                }
            }

            return usedMaterialCount;
        }

        /// <summary>
        /// Tears down in order: closes and drops the covering form, empties any board storage,
        /// unmarks objects and restores the saved layer. Only then does it call the base StopTool,
        /// followed by a forced garbage collection.
        /// </summary>
        public override void StopTool()
        {
            if (m_CoveringForm != null)
            {
                m_CoveringForm.Close();
                m_CoveringForm = null;
            }

            if (_boardStorage != null)
            {
                _boardStorage.removeAllBoards();
            }

            bCAD.objectUnMarkAll();
            bCAD.setLayer(this.oldLayer, true, true);

            base.StopTool();

            GC.Collect();
        }
        #endregion
    }
}

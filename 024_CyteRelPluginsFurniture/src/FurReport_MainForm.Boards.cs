/*
 * Builds the report's arrays of boards, profiles, bindings and accessories from an ObjectCreator,
 * and totals the materials that the boards consume. Simple, figured and bent boards are grouped
 * into BoardItem entries with a count. Each entry then feeds its core, face, back, hole-edge,
 * form-milling and edge material into lists shared by all three board kinds, so equal materials
 * merge into one entry whatever board they come from. Drilling lists are built only when the
 * creator's Processing flag is set. Results land in the form's fields, and each list becomes an
 * array only when it is non-empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.bCAD4;
using fo;
using fo.util;
using fo.material;
using CyteRel.Plugins.Furniture.paneldrawing;
using ObjectCreator = fo.util.ObjectCreator;

namespace CyteRel.Plugins.Furniture
{
    public partial class FurReport_MainForm : Form
    {
        private void createBoardObjects(ObjectCreator creator)
        {
            // The output fields are cleared first so that a run finding nothing leaves them null
            // rather than holding the previous result.
            m_board = null;
            m_coreMat = null;
            m_planeMat = null;
            m_edgeMat = null;

            // These three lists are shared by the simple, figured and bent passes, so a material
            // used by two board kinds is totalled in a single entry.
            List<FurReport.MaterialItem> coreVec = new List<FurReport.MaterialItem>();
            List<FurReport.PlaneMaterialItem> planeVec = new List<FurReport.PlaneMaterialItem>();
            List<FurReport.EdgeMatItem> locEdgeVec = new List<FurReport.EdgeMatItem>();

            // A HoleGroup is made only in Processing mode and only when binding IDs exist; a null
            // group makes BoardDrilling return an empty drilling list.
            int[] id = creator.getUsedBindingID(getObjectCreatorVisType());
            HoleGroup holes = creator.Processing ? createHoleGroup(id) : null;

            // The call order fixes the order in m_board: simple boards first, then figured, then
            // bent.
            List<FurReport.BoardItem> sboard = createSmpBoard(creator, coreVec, planeVec, locEdgeVec, holes);
            List<FurReport.BoardItem> fbrd = createFigBoard(creator, coreVec, planeVec, locEdgeVec, holes);
            List<FurReport.BoardItem> bentBoards = createBentBoard(creator, coreVec, planeVec, locEdgeVec, holes);

            // Materials are gathered only from items in these lists, so when all three are empty
            // the material lists are empty as well, and returning here loses nothing.
            int len = sboard.Count + fbrd.Count + bentBoards.Count;
            if (len == 0)
                return;

            m_board = new FurReport.BoardItem[len];

            // Each list is copied at the running offset; for example, 3 simple, 2 figured and 1
            // bent give offsets 0, 3 and 5 in an array of length 6.
            copyBoardsFromVect(m_board, sboard, 0);
            copyBoardsFromVect(m_board, fbrd, sboard.Count);
            copyBoardsFromVect(m_board, bentBoards, sboard.Count + fbrd.Count);

            if (coreVec.Count > 0)
            {
                m_coreMat = coreVec.ToArray();
            }

            if (planeVec.Count > 0)
            {
                m_planeMat = planeVec.ToArray();
            }

            if (locEdgeVec.Count > 0)
            {
                m_edgeMat = locEdgeVec.ToArray();
            }
        }

        /// <summary>
        /// Fills m_profile and m_profileMat from createProfiles, which appends the profile
        /// materials to matVec as it builds the profiles.
        /// </summary>
        private void createProfileObjects(ObjectCreator oc)
        {
            m_profile = null;
            m_profileMat = null;
            List<FurReport.ProfileMatItem> matVec = new List<FurReport.ProfileMatItem>();
            List<FurReport.ProfileItem> profVec = createProfiles(oc, matVec);
            if (profVec.Count > 0)
            {
                m_profile = profVec.ToArray();
            }
            if (matVec.Count > 0)
            {
                m_profileMat = matVec.ToArray();
            }
        }

        private void createBindingObjects(ObjectCreator oc)
        {
            m_bnd = null;
            _furniture = null;
            _modFurniture = null;

            List<FurReport.BindingItem> stepVec = new List<FurReport.BindingItem>();
            List<FurReport.BindingItem> fastVec = new List<FurReport.BindingItem>();
            // m_bnd holds step cylinders, then fastening angles, then user bindings, in that
            // order.
            stepVec = createStepCylider(oc);
            fastVec = createFasteningAngle(oc);
            List<FurReport.BindingItem> usrVec = new List<FurReport.BindingItem>();
            List<FurReport.FurnitureReportItem> furVec = new List<FurReport.FurnitureReportItem>();
            List<FurReport.FurnitureReportItem> modFurVec = new List<FurReport.FurnitureReportItem>();
            // createUserBinding fills three lists at once; only the bindings go into m_bnd, while
            // the furniture items are kept in their own fields.
            createUserBinding(oc, usrVec, furVec, modFurVec);

            int len = stepVec.Count + fastVec.Count + usrVec.Count;
            if (len > 0)
            {
                m_bnd = new FurReport.BindingItem[len];
                copyBindingFromVect(m_bnd, stepVec, 0);
                copyBindingFromVect(m_bnd, fastVec, stepVec.Count);
                copyBindingFromVect(m_bnd, usrVec, stepVec.Count + fastVec.Count);
            }

            len = furVec.Count;
            if (len > 0)
            {
                _furniture = furVec.ToArray();
            }

            len = modFurVec.Count;
            if (len > 0)
            {
                _modFurniture = modFurVec.ToArray();
            }
        }

        /// <summary>
        /// m_accessorie is assigned only when at least one accessory is returned, and is not
        /// cleared beforehand in this method.
        /// </summary>
        private void createAccessoriesObjects(ObjectCreator oc)
        {
            List<FurReport.AccessorieItem> accVec = createAccessories(oc);
            if (accVec.Count > 0)
            {
                m_accessorie = accVec.ToArray();
            }
        }

        /// <summary>
        /// Copies vec into board starting at index from; the caller must size board to hold all
        /// lists, and the increment of from affects only this local copy.
        /// </summary>
        private void copyBoardsFromVect(FurReport.BoardItem[] board, List<FurReport.BoardItem> vec, int from)
        {
            int len = vec.Count;
            for (int i = 0; i < len; ++i)
            {
                board[from++] = vec[i];
            }
        }

        /// <summary>
        /// A null id array yields no group, and callers then treat the board as having no drilling.
        /// </summary>
        private HoleGroup createHoleGroup(int[] id)
        {
            if (id == null)
                return null;

            return HoleGroup.create(_ctxt, -1, id);
        }
        
        /// <summary>
        /// Sorts the top-level holes, then sorts each hole's getAllHoles result with the same
        /// sorter and arguments (1, 0, 0) before wrapping it. Without splitDrillSegment there is
        /// exactly one entry per hole, indexed by its sorted position. With it, addSplittedSegment
        /// may add several entries per hole and returns how many it added, so n stays the next free
        /// index across holes. A null input returns null.
        /// </summary>
        private DrillingListEqualsXml[] getEqualDrilingList(Hole[] hole)
        {
            if (hole == null)
                return null;

            HoleElemSorter sorter = new HoleElemSorter();
            sorter.sort(hole);

            if (!splitDrillSegment)
            {
                DrillingListEqualsXml[] _EDrillList = new DrillingListEqualsXml[hole.Length];
                for (int i = 0; i < hole.Length; ++i)
                {
                    Hole[] sortedHoles = (Hole[])hole[i].getAllHoles();
                    sorter.sort(sortedHoles, 1, 0, 0);
                    _EDrillList[i] = new DrillingListEqualsXml(sortedHoles, i);
                }

                return _EDrillList;
            }

            List<DrillingListEqualsXml> _EDrillList2 = new List<DrillingListEqualsXml>();
            int n = 0;
            for (int i = 0; i < hole.Length; i++)
            {
                Hole[] sortedHoles = (Hole[])hole[i].getAllHoles();
                sorter.sort(sortedHoles, 1, 0.0, 0.0);
                n += DrillingListEqualsXml.addSplittedSegment(_EDrillList2, sortedHoles, n);
            }
            return _EDrillList2.ToArray();
        }

        /// <summary>
        /// Face, back and edge holes each become their own part of the result; a null array gives a
        /// null part.
        /// </summary>
        private DrillingListXml BoardDrilingList(Hole[] holeF, Hole[] holeB, Hole[] holeE)
        {
            DrillingListXml _EDrilling = new DrillingListXml(getEqualDrilingList(holeF),
                                                              getEqualDrilingList(holeB),
                                                              getEqualDrilingList(holeE));
            return _EDrilling;
        }

        /// <summary>
        /// When no hole group or panel is available, this still returns a non-null DrillingListXml
        /// with all parts null. In Processing mode every simple or figured board therefore carries
        /// a drilling object, which affects how addBoard matches boards.
        /// </summary>
        private DrillingListXml BoardDrilling(BoardObject bo, HoleGroup hg)
        {
            if (hg == null)
            {
                return BoardDrilingList(null, null, null);
            }
            DrawingPanel drawPanel = DrawingPanelPlane.create(-1, bo);
            if (drawPanel == null)
            {
                return BoardDrilingList(null, null, null);
            }

            // The hole group must be set before prepareForDrawings, because the face, back and
            // edge hole arrays are read from the panel only after preparation.
            drawPanel.setHoleGroup(new HoleGroup[] { hg }, false);
            drawPanel.prepareForDrawings(1);

            Hole[] holeF = drawPanel.FaceDirHoles;
            Hole[] holeB = drawPanel.BackDirHoles;
            Hole[] holeE = drawPanel.EdgeDirHoles;
            return BoardDrilingList(holeF, holeB, holeE);
        }

        /// <summary>
        /// Works in two passes. The first pass groups the boards into items, so the second can add
        /// materials once per item, scaled by the item's count instead of once per board. The cast
        /// of item.Item to SmpBoard holds because only SmpBoards are added to this list.
        /// </summary>
        private List<FurReport.BoardItem> createSmpBoard(ObjectCreator oc, List<FurReport.MaterialItem> core, List<FurReport.PlaneMaterialItem> plane, List<FurReport.EdgeMatItem> edge, HoleGroup hg)
        {
            List<FurReport.BoardItem> vec = new List<FurReport.BoardItem>();

            SmpBoard[] sb = oc.SmpBoards;
            if (sb == null)
            {
                return vec;
            }

            for (int i = 0; i < sb.Length; ++i)
            {
                DrillingListXml drill = null;
                if (oc.Processing)
                {
                    drill = BoardDrilling(sb[i], hg);
                }
                addBoard(sb[i], vec, drill);
            }

            // Materials come from the board that the item holds in Item, multiplied by count;
            // boards merged into it by addObject are not read separately.
            for (int i = 0; i < vec.Count; ++i)
            {
                FurReport.BoardItem item = vec[i];
                SmpBoard board = (SmpBoard)item.Item;
                int count = item.getCount();
                FurnitureObjectData furData = ((FurnitureObject)board).getData();
                addCommonBoardMaterials(item, board, furData, core, plane, edge, count);
                addEdgeMaterial(item, board, edge, plane, count);
            }
            return vec;
        }

        /// <summary>
        /// Unlike simple and bent boards, figured board edges use the overload without the plane
        /// list, so every material edge goes to the edge list regardless of its material type.
        /// </summary>
        private List<FurReport.BoardItem> createFigBoard(ObjectCreator oc, List<FurReport.MaterialItem> core, List<FurReport.PlaneMaterialItem> plane, List<FurReport.EdgeMatItem> edge, HoleGroup hg)
        {
            List<FurReport.BoardItem> vec = new List<FurReport.BoardItem>();

            FigBoard[] sb = oc.FigBoards;
            if (sb == null)
            {
                return vec;
            }
            for (int i = 0; i < sb.Length; ++i)
            {
                DrillingListXml drill = null;
                if (oc.Processing)
                {
                    drill = BoardDrilling(sb[i], hg);
                }
                addBoard(sb[i], vec, drill);
            }

            for (int i = 0; i < vec.Count; ++i)
            {
                FurReport.BoardItem item = vec[i];
                FigBoard board = (FigBoard)item.Item;
                int count = item.getCount();
                FurnitureObjectData furData = ((FurnitureObject)board).getData();
                addCommonBoardMaterials(item, board, furData, core, plane, edge, count);
                addEdgeMaterial(item, board, edge, count);
            }
            return vec;
        }

        /// <summary>
        /// Bent boards get no drilling list even in Processing mode, so they group only among items
        /// whose drilling is null.
        /// </summary>
        private List<FurReport.BoardItem> createBentBoard(ObjectCreator oc, List<FurReport.MaterialItem> core, List<FurReport.PlaneMaterialItem> plane, List<FurReport.EdgeMatItem> edge, HoleGroup hg)
        {
            List<FurReport.BoardItem> vec = new List<FurReport.BoardItem>();

            BentBoard[] bb = oc.BentBoards;
            if (bb == null)
            {
                return vec;
            }

            for (int i = 0; i < bb.Length; ++i)
            {
                addBoard(bb[i], vec, null);
            }
            
            for (int i = 0; i < vec.Count; ++i)
            {
                FurReport.BoardItem item = vec[i];
                BentBoard board = (BentBoard)item.Item;
                int count = item.getCount();
                FurnitureObjectData furData = ((FurnitureObject)board).getData();
                addCommonBoardMaterials(item, board, furData, core, plane, edge, count);
                addEdgeMaterial(item, board, edge, plane, count);
            }
            
            return vec;
        }

        /// <summary>
        /// A board joins the first existing item with matching drilling whose addObject accepts it.
        /// A null drilling matches only a null drilling, and otherwise Equals decides. Only when no
        /// item accepts the board is a new CommonBoardItem created.
        /// </summary>
        private void addBoard(BoardObject board, List<FurReport.BoardItem> vec, DrillingListXml driling)
        {
            FurReport.BoardItem item;
            for (int i = 0; i < vec.Count; ++i)
            {
                item = vec[i];
                if ((item.driling == null && driling == null) ||
                    (item.driling != null && item.driling.Equals(driling)))
                {
                    if (item.addObject(board))
                    {
                        return;
                    }
                }
            }
            item = new FurReport.CommonBoardItem(board);
            if (item == null)
            {
                return;
            }
            item.driling = driling;
            BoardObject boardItem = item.Item;
            double sizeA = boardItem.SizeA;
            double sizeB = boardItem.SizeB;

            double a;
            // With texture enabled and a texture angle within 0.1 rad of π/2, A and B are swapped
            // so that they line up with the sheet's _a and _b; for example, 600×400 at π/2 is
            // checked as 400×600.
            if (!Double.IsNaN(boardItem.TextureAngle) && boardItem.CoreMaterial != null && boardItem.CoreMaterial.m_matProp != null
             && boardItem.CoreMaterial.m_matProp.texture_enabled)
            {
                if (Math.Abs(boardItem.TextureAngle - Math.PI / 2) < 0.1)
                {
                    a = sizeA;
                    sizeA = sizeB;
                    sizeB = a;
                }
            }

            //меньше материала по текстуре
            fo.Material material = boardItem.CoreMaterial;
            if (material != null && material.m_matProp != null)
            {
                // Without a usable texture direction the board may be turned on the sheet. The
                // longer side is compared with the longer sheet side, and the shorter with the
                // shorter. For example, a 2800×2070 sheet and a 2100×2800 board give maxS 2800,
                // which fits, but minS 2100 exceeds 2070 by more than 0.1, so the item is marked
                // not correct.
                if (Double.IsNaN(boardItem.TextureAngle)
                 || !boardItem.CoreMaterial.m_matProp.texture_enabled)
                {
                    double max = Math.Max(material.m_matProp._a, material.m_matProp._b);
                    double maxS = Math.Max(sizeA, sizeB);

                    double min = Math.Min(material.m_matProp._a, material.m_matProp._b);
                    double minS = Math.Min(sizeA, sizeB);

                    if (maxS - max > 0.1
                     || minS - min > 0.1)
                    {
                        item.correct = false;
                    }
                }
                else
                {
                    // With texture, the board may not be rotated, so A is checked against _a and B
                    // against _b directly, each with a 0.1 allowance.
                    double aCor = sizeA - material.m_matProp._a;
                    if (aCor > 0.1)
                    {
                        item.correct = false;
                    }

                    double bCor = sizeB - material.m_matProp._b;
                    if (bCor > 0.1)
                    {
                        item.correct = false;
                    }
                }
            }

            // Only a new item is tested against the filter; a board merged into an item already in
            // the list is not tested again.
            if (IsFilterCompatible(item))
            {
                vec.Add(item);
            }
        }

        /// <summary>
        /// The first existing item whose addMaterial accepts mat absorbs the square, length, count
        /// and volume, and the board item's object IDs are merged into it without duplicates.
        /// Otherwise a new item is made with the given type, and it is dropped if init returns
        /// null. A null material adds nothing.
        /// </summary>
        private void addMaterial(FurReport.BoardItem boardItem, fo.Material mat, List<FurReport.MaterialItem> vec, double square, double len, int count, double volume, int type)
        {
            if (mat == null)
                return;

            for (int i = 0; i < vec.Count; ++i)
            {
                FurReport.MaterialItem item = vec[i];
                if (item.addMaterial(mat, square, len, count, volume))
                {
                    List<int> id = boardItem._objectID;
                    for (int j = 0; j < id.Count; j++)
                    {
                        if (!item._objectID.Contains(id[j]))
                            item._objectID.Add(id[j]);
                    }
                    return;
                }
            }

            FurReport.MaterialItem newItem = FurReport.MaterialItem.init(boardItem, mat, square, len, count, volume, type);
            if (newItem != null)
            {
                vec.Add(newItem);
            }
        }

        /// <summary>
        /// Works like addMaterial for sheet (face, back or plane edge) materials; the length passed
        /// to addMaterial is always 0, and init takes no length or count.
        /// </summary>
        private void addPlane(FurReport.BoardItem boardItem, fo.Material mat, List<FurReport.PlaneMaterialItem> vec, double square, int count, double volume, int type)
        {
            if (mat == null)
                return;
            //вообще там нет необходимости сортировки по длине для повторного раскроя,
            //поэтому хватит и обычного сравнения
            int s = vec.Count;
            for (int i = 0; i < s; ++i)
            {
                FurReport.PlaneMaterialItem item = vec[i];
                if (item.addMaterial(mat, square, 0, count, volume))
                {
                    List<int> id = boardItem._objectID;
                    for (int j = 0; j < id.Count; j++)
                    {
                        if (!item._objectID.Contains(id[j]))
                            item._objectID.Add(id[j]);
                    }
                    return;
                }
            }

            FurReport.PlaneMaterialItem newItem = FurReport.PlaneMaterialItem.init(boardItem, mat, square, volume, type);
            if (newItem != null)
            {
                vec.Add(newItem);
            }
        }

        private void addCommonBoardMaterials(FurReport.BoardItem boardItem, BoardObject board, FurnitureObjectData furData, List<FurReport.MaterialItem> core, List<FurReport.PlaneMaterialItem> face, List<FurReport.EdgeMatItem> edge, int count)
        {
            // The volume of one board is a·b·t scaled by 1e-9; for example, 600·400·16 gives
            // 0.00384. The core, face and back calls each receive this volume times count.
            double volume = furData.a * furData.b * furData.t * 1.0E-9;
            addMaterial(boardItem, board.materialCore, core, furData.materialSquare * (double)count, furData._len * (double)count, count, volume * (double)count, 0);
            // Face and back go into the same plane list with type 1, so a material used on both
            // sides is totalled in one entry.
            addPlane(boardItem, board.materialFace, face, furData.faceMaterialSquare * (double)count, count, volume * (double)count, 1);
            addPlane(boardItem, board.materialBack, face, furData.backMaterialSquare * (double)count, count, volume * (double)count, 1);
            addHoleEdgeMaterial(boardItem, board, edge, face, count);
            addFormMillingMaterial(boardItem, board, edge, face, count);
        }

        /// <summary>
        /// Merges an edge item into the first existing entry that accepts it, or else appends the
        /// item itself; null items, which init may return, are ignored.
        /// </summary>
        private void addEdgeMaterial(FurReport.EdgeMatItem item, List<FurReport.EdgeMatItem> edge)
        {
            if (item == null)
                return;

            int s = edge.Count;
            for (int i = 0; i < s; ++i)
            {
                FurReport.EdgeMatItem eItem = edge[i];
                if (eItem.addEdgeMaterial(item))
                {
                    return;
                }
            }
            edge.Add(item);
        }

        /// <summary>
        /// Each edge with a material adds a strip whose length is its segment length times count.
        /// The width starts as the edge's perimeter and is replaced by the material's _b when the
        /// material has properties.
        /// </summary>
        private void addEdgeMaterial(FurReport.BoardItem boardItem, FigBoard fb, List<FurReport.EdgeMatItem> edgeVec, int count)
        {
            Edge[] edge = fb.BoardEdges;
            for (int i = 0; i < edge.Length; ++i)
            {
                if (edge[i]._material != null)
                {
                    double width = edge[i].getPerimeter();
                    double length = fb.getEdgeSegmentLen(i);
                    MaterialProp prop = ((fo.Material)edge[i]._material).m_matProp;
                    if (prop != null)
                    {
                        width = prop._b;
                    }
                    FurReport.EdgeMatItem item = FurReport.EdgeMatItem.init(boardItem, edge[i]._material, length * (double)count, width);
                    addEdgeMaterial(item, edgeVec);
                }
            }
        }

        /// <summary>
        /// Segments whose width or length is within tolerance are skipped. Callers pass only edges
        /// whose _material is set, which the property lookup below relies on.
        /// </summary>
        private void addCurrEdge(double width, double len, Edge curr, int count, FurReport.BoardItem boardItem, List<FurReport.PlaneMaterialItem> plane, List<FurReport.EdgeMatItem> locEdge)
        {
            if (width <= FurnitureObject.tolerance
             || len <= FurnitureObject.tolerance)
            {
                return;
            }

            MaterialProp prop = ((fo.Material)curr._material).m_matProp;

            bool isPlane = false;

            // The plane list is shared across boards, so a material already recorded as a face
            // material from any earlier board makes this edge count as area.
            if (curr._material != null)
            {
                int sPlane = plane.Count;
                for (int j = 0; j < sPlane; ++j)
                {
                    FurReport.PlaneMaterialItem pMat = plane[j];
                    if (pMat.m_material.Equals(curr._material))
                    {
                        isPlane = true;
                        break;
                    }
                }
            }

            // Material types 2 and 0, when not already a plane material, are totalled as edge
            // strips. Their width comes from the material's _b when available, otherwise from the
            // edge perimeter.
            if (!isPlane
             && (curr.material_type == 2 || curr.material_type == 0))
            {
                if (prop != null)
                {
                    width = prop._b;
                }
                FurReport.EdgeMatItem item = FurReport.EdgeMatItem.init(boardItem, curr._material, len * count, width);
                addEdgeMaterial(item, locEdge);
            }
            else
            {

                // Any other edge counts as sheet area: length·width·count·1e-6, so 1000 long, 20
                // wide and count 2 give 0.04. Its volume uses the material's _t scaled by 0.001,
                // and stays 0 without properties.
                double square = len * width * count * 1.0E-06;
                double volume = 0.0;
                if (prop != null)
                {
                    volume = square * prop._t * 0.001;
                }
                addPlane(boardItem, curr._material, plane, square, count, volume, 1);
            }
        }

        /// <summary>
        /// The edge array follows the board contour and holds a corner entry only when that
        /// corner's ObjState is not 0, so k advances past a corner only when the corner is active.
        /// Side lengths subtract the sizes of the corners at their ends. Edges are first merged
        /// into a local list, then into the shared list.
        /// </summary>
        private void addEdgeMaterial(FurReport.BoardItem boardItem, SmpBoard sb, List<FurReport.EdgeMatItem> edgeList, List<FurReport.PlaneMaterialItem> plane, int count)
        {
            Edge[] edge = sb.BoardEdges;
            if (edge == null)
            {
                return;
            }
            double boardLength = sb.SizeA;
            double boardWidth = sb.SizeB;

            int k = 0;
            List<FurReport.EdgeMatItem> locEdge = new List<FurReport.EdgeMatItem>();

            //0 x*(_a - CornerLB.H_size - CornerRB.H_size)
            Edge curr = edge[k];
            if (curr != null && curr._material != null)
            {

                double width = curr.getPerimeter();
                // Side 0 runs between cnLB and cnRB; for example, SizeA 800 with cnLB.Hsize 50 and
                // cnRB.Hsize 0 gives 750.
                double len = boardLength - sb.cnLB.Hsize - sb.cnRB.Hsize;
                addCurrEdge(width, len, curr, count, boardItem, plane, locEdge);
            }
            ++k;

            //1 x*CornerLB
            if (sb.cnLB.ObjState != 0)
            {
                curr = edge[k];
                if (curr != null && curr._material != null)
                {
                    double width = curr.getPerimeter();
                    double len = FurUtil.getCornerEdgeLenght(sb.cnLB);
                    addCurrEdge(width, len, curr, count, boardItem, plane, locEdge);
                }
                ++k;
            }
            //2 x*(_b - CornerLB.V_size - CornerLT.V_size)
            curr = edge[k];
            if (curr != null && curr._material != null)
            {
                double width = curr.getPerimeter();
                // Side 2 uses SizeB minus the vertical sizes of cnLB and cnLT.
                double len = boardWidth - sb.cnLB.Vsize - sb.cnLT.Vsize;
                addCurrEdge(width, len, curr, count, boardItem, plane, locEdge);
            }
            ++k;
            //3 x*CornerLT
            if (sb.cnLT.ObjState != 0)
            {
                curr = edge[k];
                if (curr != null && curr._material != null)
                {
                    double width = curr.getPerimeter();
                    double len = FurUtil.getCornerEdgeLenght(sb.cnLT);
                    addCurrEdge(width, len, curr, count, boardItem, plane, locEdge);
                }
                ++k;
            }
            //4 x*(_a - CornerLT.H_size - CornerRT.H_size)
            curr = edge[k];
            if (curr != null && curr._material != null)
            {
                double width = curr.getPerimeter();
                // Side 4 uses SizeA minus the horizontal sizes of cnLT and cnRT.
                double len = boardLength - sb.cnLT.Hsize - sb.cnRT.Hsize;
                addCurrEdge(width, len, curr, count, boardItem, plane, locEdge);
            }
            ++k;
            //5 x*CornerRT
            if (sb.cnRT.ObjState != 0)
            {
                curr = edge[k];
                if (curr != null && curr._material != null)
                {
                    double width = curr.getPerimeter();
                    double len = FurUtil.getCornerEdgeLenght(sb.cnRT);
                    addCurrEdge(width, len, curr, count, boardItem, plane, locEdge);
                }
                ++k;
            }
            //6 x*(_b - CornerRT.V_size - CornerRB.V_size)
            curr = edge[k];
            if (curr != null && curr._material != null)
            {
                double width = curr.getPerimeter();
                // Side 6 uses SizeB minus the vertical sizes of cnRT and cnRB.
                double len = boardWidth - sb.cnRT.Vsize - sb.cnRB.Vsize;
                addCurrEdge(width, len, curr, count, boardItem, plane, locEdge);
            }
            ++k;

            //7 x*CornerRB
            if (sb.cnRB.ObjState != 0)
            {
                curr = edge[k];
                if (curr != null && curr._material != null)
                {
                    double width = curr.getPerimeter();
                    double len = FurUtil.getCornerEdgeLenght(sb.cnRB);
                    addCurrEdge(width, len, curr, count, boardItem, plane, locEdge);
                }
            }

            if (locEdge.Count > 0)
            {
                for (int i = 0; i < locEdge.Count; ++i)
                {
                    addEdgeMaterial(locEdge[i], edgeList);
                }
            }
        }

        /// <summary>
        /// The four edges alternate between the developed length and the width, and the edge array
        /// must hold at least four entries. Each edge goes through addCurrEdge, so it may become a
        /// strip or an area.
        /// </summary>
        private void addEdgeMaterial(FurReport.BoardItem boardItem, BentBoard bb, List<FurReport.EdgeMatItem> edgeVec, List<FurReport.PlaneMaterialItem> face, int count)
        {
            Edge[] edge = bb.BoardEdges;

            if (edge == null)
            {
                return;
            }

            // The developed length is RealSizeA less DeltaA; for example, 1200 and 20 give 1180.
            double length = bb.RealSizeA - bb.DeltaA;
            double width = bb.SizeB;

            int k = 0;
            List<FurReport.EdgeMatItem> locEdge = new List<FurReport.EdgeMatItem>();

            Edge curr = edge[k];
            if (curr != null && curr._material != null)
            {
                double e_width = curr.getPerimeter();
                double len = length;
                addCurrEdge(e_width, len, curr, count, boardItem, face, locEdge);
            }
            ++k;
            curr = edge[k];
            if (curr != null && curr._material != null)
            {
                double e_width = curr.getPerimeter();
                double len = width;
                addCurrEdge(e_width, len, curr, count, boardItem, face, locEdge);
            }
            ++k;
            curr = edge[k];
            if (curr != null && curr._material != null)
            {
                double e_width = curr.getPerimeter();
                double len = length;
                addCurrEdge(e_width, len, curr, count, boardItem, face, locEdge);
            }
            ++k;
            curr = edge[k];
            if (curr != null && curr._material != null)
            {
                double e_width = curr.getPerimeter();
                double len = width;
                addCurrEdge(e_width, len, curr, count, boardItem, face, locEdge);
            }

            for (int i = 0; i < locEdge.Count; ++i)
            {
                addEdgeMaterial(locEdge[i], edgeVec);
            }
        }

        /// <summary>
        /// Only the first edge of each hole is read. Its material is totalled as a strip of the
        /// hole perimeter times count, and its width is the edge perimeter or the material's _b.
        /// Holes without edges, or whose first edge has no material, are skipped.
        /// </summary>
        private void addHoleEdgeMaterial(FurReport.BoardItem boardItem, BoardObject board, List<FurReport.EdgeMatItem> edgeList, List<FurReport.PlaneMaterialItem> face, int count)
        {
            if (board._holes == null) return;

            for (int i = 0; i < board._holes.Length; ++i)
            {
                if (board._holes[i] == null || (board._holes[i]._edge == null || board._holes[i]._edge.Length == 0))
                {
                    continue;
                }

                BoardHole hole = board._holes[i];

                if (hole != null && hole._edge[0] != null && hole._edge[0]._material != null)
                {
                    Edge currEdge = hole._edge[0];
                    double width = currEdge.getPerimeter();
                    double length = hole.getPerimeter();
                    if (width > FurnitureObject.tolerance && length > FurnitureObject.tolerance)
                    {
                        MaterialProp prop = ((fo.Material)currEdge._material).m_matProp;

                        if (prop != null)
                        {
                            width = prop._b;
                        }
                        FurReport.EdgeMatItem item = FurReport.EdgeMatItem.init(boardItem, currEdge._material, length * (double)count, width);
                        addEdgeMaterial(item, edgeList);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the milling chain through Next. Width is the perimeter of the milling edge
        /// contour, and length is the perimeter of the milling path contour.
        /// </summary>
        private void addFormMillingMaterial(FurReport.BoardItem boardItem, BoardObject board, List<FurReport.EdgeMatItem> edgeList, List<FurReport.PlaneMaterialItem> faceList, int count)
        {
            FormMilling mil = board.formMilling;
            while (mil != null)
            {
                fo.Material mat = mil.getMaterial();
                if (mat != null)
                {
                    double width = mil.Edge.getContour().getPerimeter();
                    double length = mil.getFormMillingPathContour().getPerimeter();
                    if (width > FurnitureObject.tolerance && length > FurnitureObject.tolerance)
                    {
                        // _onlyPlane is cleared only for the duration of getEdge and then
                        // restored, so the milling's stored flag is unchanged afterwards.
                        bool onlyPlane = mil.Edge._onlyPlane;
                        mil.Edge._onlyPlane = (false);
                        fo.Edge currEdge = mil.Edge.getEdge();
                        mil.Edge._onlyPlane = (onlyPlane);
                        // Edge types 2 and 0 become a strip of the milling's own material, with
                        // the width taken from the edge material's _b when present. Other types
                        // become area length·width·count/1e6 with zero volume; for example,
                        // 500·20·3 gives 0.03.
                        if (currEdge != null
                         && (currEdge.material_type == 2
                              || currEdge.material_type == 0))
                        {
                            MaterialProp prop = currEdge._material == null ? null : ((fo.Material)currEdge._material).m_matProp;
                            if (prop != null)
                            {
                                width = prop._b;
                            }
                            FurReport.EdgeMatItem item = FurReport.EdgeMatItem.init(boardItem, mat, length * (double)count, width);
                            addEdgeMaterial(item, edgeList);
                        }
                        else
                        {
                            addPlane(boardItem, mat, faceList, length * width * (double)count / 1000.0 / 1000.0, count, 0.0, 1);
                        }
                    }

                }

                mil = mil.Next;
            }
        }

    }
}

/*
 * Reads the furniture drawing through ObjectCreator, groups what it returns into report rows,
 * fills the report window's list tabs, and writes the shown tabs to text, CSV or Excel. fillTabs
 * drives a refresh: it builds a fresh creator for each object family, hands it to the
 * create*Objects methods, sorts, and then refills every tab. Rows are grouped by offering each new
 * object to the existing rows first and starting a new row only when none accepts it. The column
 * choices and column indexes all come from saveParam, so the visibility arrays, header names and
 * row strings must agree on those indexes. The output methods read back what the ListViews hold,
 * so a tab must be filled before it can be saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using fo;
using fo.util;
using CyteRel.Plugins.Furniture.FurReport;

namespace CyteRel.Plugins.Furniture
{
    // The report window's piece that was not in the tree, written from its callers in the other
    // pieces: the scope and mode values the tools pass, the object creators, the report items built
    // from them, the column sets, the filling of the tabs and the text, CSV and Excel output.
    public partial class FurReport_MainForm : Form
    {
        /// <summary>Which objects the report reads (ObjectCreator's OBJ_TYPE_* values).</summary>
        public enum ReportMode
        {
            /// <summary>
            /// Each report mode takes the matching ObjectCreator object type constant's value, so a
            /// mode can be cast straight to the int that createObjects expects.
            /// </summary>
            RM_REPORT_ALL = ObjectCreator.OBJ_TYPE_ALL,
            RM_REPORT_VISIBLE = ObjectCreator.OBJ_TYPE_VIS,
            RM_REPORT_SELECTED = ObjectCreator.OBJ_TYPE_SEL
        }

        public enum WorkingMode
        {
            /// <summary>
            /// The only working mode, set to the form's APP_COMMON value.
            /// </summary>
            WM_COMMON = APP_COMMON
        }

        private int getObjectCreatorVisType()
        {
            // The scope passed to every createObjects call in fillTabs, taken as stored in
            // m_objectType.
            return m_objectType;
        }

        private ObjectCreator getObjectCreator()
        {
            // Each call returns a new creator in report mode, bound to the form's bank data and
            // disassembly binding, with every object family switched off. The specialised creators
            // below start from it and switch on only the families they need, so one createObjects
            // pass reads one group of objects.
            ObjectCreator oc = new ObjectCreator(_ctxt);
            oc.ApplicationType = ObjectCreator.APP_MODE_REPORT;
            oc.setBankData(null, m_materialTree, m_binding, m_aTree, m_cTree);
            oc.Disassembly = m_disassemblyBnd;
            oc.CreateBoardsObjects = false;
            oc.CreateProfilesObjects = false;
            oc.CreateBindingObjects = false;
            oc.CreateCommentObjects = false;
            oc.CreateHolesObjects = false;
            return oc;
        }

        private ObjectCreator getBoardObjectCreator(bool processing)
        {
            // Panels only; holes are read only when processing is asked for, since the same flag
            // sets both Processing and CreateHolesObjects.
            ObjectCreator oc = getObjectCreator();
            oc.CreateBoardsObjects = true;
            oc.Processing = processing;
            oc.CreateHolesObjects = processing;
            return oc;
        }

        private ObjectCreator getProfileObjectCreator()
        {
            ObjectCreator oc = getObjectCreator();
            oc.CreateProfilesObjects = true;
            return oc;
        }

        private ObjectCreator getBindingObjectCreator()
        {
            // Bindings and commented objects are switched on together, because the one creator
            // feeds both the fastener and fitting rows and the accessory rows in fillTabs.
            ObjectCreator oc = getObjectCreator();
            oc.CreateBindingObjects = true;
            oc.CreateCommentObjects = true;
            return oc;
        }

        /// <summary>
        /// Reads the drawing again and refills every tab. The salon report reads fittings and
        /// fasteners only.
        /// </summary>
        private void fillTabs()
        {
            // The scope is read once, so every creator in this pass covers the same objects.
            int visType = getObjectCreatorVisType();
            // In salon mode no panel or profile creator is made, so only the binding creator below
            // runs.
            if (!_salonMode)
            {
                ObjectCreator cr = getBoardObjectCreator(_processing);
                cr.createObjects(visType, true);
                createBoardObjects(cr);

                cr = getProfileObjectCreator();
                cr.createObjects(visType, true);
                createProfileObjects(cr);
            }
            ObjectCreator oc = getBindingObjectCreator();
            oc.createObjects(visType, true);
            createBindingObjects(oc);
            // The accessory array is cleared right before createAccessoriesObjects, which gets the
            // same binding creator used for the fasteners.
            m_accessorie = null;
            createAccessoriesObjects(oc);

            // Sorting runs after every family is read and before any tab is filled, so the lists
            // are built from the data as sortBeforeAdd leaves it.
            sortBeforeAdd();

            // The tabs are filled one after another in tab order; each call rebuilds its list from
            // the form's current arrays.
            fillDetTab(true);
            fillMatTab(true);
            fillPlaneTab(true);
            fillEdgeTab(true);
            fillBindingTab(true);
            fillFurTab(true);
            fillProfTab(true);
            fillProfMatTab(true);
        }

        #region items
        /// <summary>
        /// Copies the rows of vec into bnd starting at index from. bnd must have room for every
        /// row: with from 3 and four rows, slots 3 to 6 are written. The advanced index stays local
        /// and does not reach the caller.
        /// </summary>
        private void copyBindingFromVect(FurReport.BindingItem[] bnd, List<FurReport.BindingItem> vec, int from)
        {
            for (int i = 0; i < vec.Count; ++i)
            {
                bnd[from++] = vec[i];
            }
        }

        /// <summary>Equal fasteners (by type) make one row with their count.</summary>
        private static void addBindingItem(List<FurReport.BindingItem> vec, CommonBinding bnd, int count, ParamFormData data)
        {
            // The first existing row whose addBinding accepts the fastener takes it, and the
            // search stops there. Row order is kept, so a new kind always lands at the end.
            for (int i = 0; i < vec.Count; ++i)
            {
                if (vec[i].addBinding(bnd, count, data))
                {
                    return;
                }
            }
            // No row matched, so a new row starts with the given count.
            vec.Add(FurReport.BindingItem.init(bnd, count));
        }

        private static void addFurnitureItem(List<FurReport.FurnitureReportItem> vec, CommonBinding bnd, int count, ParamFormData data)
        {
            for (int i = 0; i < vec.Count; ++i)
            {
                // Same grouping as addBindingItem, applied to fitting rows through addFurniture.
                if (vec[i].addFurniture(bnd, count, data))
                {
                    return;
                }
            }
            vec.Add(FurReport.FurnitureReportItem.initFurnitureItem(bnd, count));
        }

        private List<FurReport.BindingItem> createBindingItems(CommonBinding[] bnd)
        {
            List<FurReport.BindingItem> vec = new List<FurReport.BindingItem>();
            // A null array gives an empty list, not null, so callers can call AddRange on it
            // directly.
            if (bnd != null)
            {
                for (int i = 0; i < bnd.Length; ++i)
                {
                    // Each object read from the drawing counts as one piece; equal pieces add up
                    // in their shared row.
                    addBindingItem(vec, bnd[i], 1, saveParam);
                }
            }
            return vec;
        }

        /// <summary>Screws, dowels and other axis-symmetric fasteners.</summary>
        private List<FurReport.BindingItem> createStepCylider(ObjectCreator oc)
        {
            return createBindingItems(oc.AxisSymmetricBinding);
        }

        private List<FurReport.BindingItem> createFasteningAngle(ObjectCreator oc)
        {
            return createBindingItems(oc.getFasteningAngles());
        }

        /// <summary>
        /// Arbitrary user bindings are fasteners; componentry bindings are fittings, those changed
        /// in the drawing (Modified) listed apart.
        /// </summary>
        private void createUserBinding(ObjectCreator oc, List<FurReport.BindingItem> usrVec,
            List<FurReport.FurnitureReportItem> furVec, List<FurReport.FurnitureReportItem> modFurVec)
        {
            // Arbitrary bindings are added to the caller's list even when there are no componentry
            // bindings to read.
            usrVec.AddRange(createBindingItems(oc.ArbitraryBinding));
            CommonBinding[] cmp = oc.ComponentryBinding;
            if (cmp == null)
            {
                return;
            }
            for (int i = 0; i < cmp.Length; ++i)
            {
                // A componentry binding whose creator is not a UserBinding cannot be marked as
                // changed, so it goes to the plain fittings.
                fo.bnd.UserBinding ub = cmp[i].creator as fo.bnd.UserBinding;
                addFurnitureItem((ub != null && ub.Modified) ? modFurVec : furVec, cmp[i], 1, saveParam);
            }
        }

        /// <summary>Objects of the drawing that carry only a name (a kind string): accessories.</summary>
        private List<FurReport.AccessorieItem> createAccessories(ObjectCreator oc)
        {
            List<FurReport.AccessorieItem> vec = new List<FurReport.AccessorieItem>();
            CommentedObject[] co = oc.getCommentObjects();
            if (co == null)
            {
                return vec;
            }
            for (int i = 0; i < co.Length; ++i)
            {
                // Null slots in the commented objects are skipped without making a row.
                if (co[i] == null)
                {
                    continue;
                }
                bool added = false;
                // The search stops at the first row that accepts the object, so an object is never
                // counted twice.
                for (int j = 0; j < vec.Count && !added; ++j)
                {
                    added = vec[j].addAccessorie(co[i]);
                }
                if (!added)
                {
                    // init may return null, for example for an object it cannot turn into an
                    // accessory; such objects are dropped.
                    FurReport.AccessorieItem item = FurReport.AccessorieItem.init(co[i], 1);
                    if (item != null)
                    {
                        vec.Add(item);
                    }
                }
            }
            return vec;
        }

        /// <summary>
        /// Profiles by equal profile, and their profile and cover materials by length.
        /// </summary>
        private List<FurReport.ProfileItem> createProfiles(ObjectCreator oc, List<FurReport.ProfileMatItem> matVec)
        {
            List<FurReport.ProfileItem> vec = new List<FurReport.ProfileItem>();
            fo.Profile[] prof = oc.Profiles;
            if (prof == null)
            {
                return vec;
            }
            // First pass: equal profiles are merged into one row through addObject, in the same
            // way fasteners are merged.
            for (int i = 0; i < prof.Length; ++i)
            {
                bool added = false;
                for (int j = 0; j < vec.Count && !added; ++j)
                {
                    added = vec[j].addObject(prof[i]);
                }
                if (!added)
                {
                    vec.Add(FurReport.ProfileItem.init(prof[i]));
                }
            }
            // Second pass, once the rows hold their final counts: total length is path length
            // times count, so a row of three profiles with a 1200 path gives 3600. The same length
            // is added to both the profile material and the cover material.
            for (int i = 0; i < vec.Count; ++i)
            {
                fo.Profile p = vec[i].Item;
                double len = p.getPathLen() * vec[i].getCount();
                addProfileMaterial(matVec, vec[i], p.ProfileMaterial, len);
                addProfileMaterial(matVec, vec[i], p.CoverMaterial, len);
            }
            return vec;
        }

        private static void addProfileMaterial(List<FurReport.ProfileMatItem> vec, FurReport.ProfileItem prof, fo.FurObjectMat mat, double len)
        {
            // A profile without this material adds nothing to the material rows.
            if (mat == null)
            {
                return;
            }
            for (int i = 0; i < vec.Count; ++i)
            {
                if (vec[i].addProfileMaterial(prof, mat, len))
                {
                    return;
                }
            }
            // No row took the material, so it starts a new row with this profile's length.
            vec.Add(new FurReport.ProfileMatItem(prof, mat, len));
        }

        /// <summary>A fastener picked from the bank: joins an equal row or makes a new one.</summary>
        private void addBinding(CommonBinding bnd, int count)
        {
            // Null fasteners and counts of zero or less change nothing.
            if (bnd == null || count <= 0)
            {
                return;
            }
            // The array is rebuilt through a list, so m_bnd is a new array afterwards. A row's
            // list_ptr set by an earlier fill still refers to the old array until the tab is
            // filled again.
            List<FurReport.BindingItem> vec = new List<FurReport.BindingItem>();
            if (m_bnd != null)
            {
                vec.AddRange(m_bnd);
            }
            addBindingItem(vec, bnd, count, saveParam);
            m_bnd = vec.ToArray();
        }

        /// <summary>A fitting picked from the bank: joins an equal row or makes a new one.</summary>
        private void addFurniture(CommonBinding bnd, int count)
        {
            if (bnd == null || count <= 0)
            {
                return;
            }
            // Works like addBinding, but on _furniture; changed fittings in _modFurniture are not
            // searched.
            List<FurReport.FurnitureReportItem> vec = new List<FurReport.FurnitureReportItem>();
            if (_furniture != null)
            {
                vec.AddRange(_furniture);
            }
            addFurnitureItem(vec, bnd, count, saveParam);
            _furniture = vec.ToArray();
        }

        /// <summary>An accessory typed in by name: joins a row of that name or makes a new one.</summary>
        private void addAccessorie(string name, int count)
        {
            // The row is built before the count is checked; a null item or a count of zero or less
            // returns without changing anything.
            FurReport.AccessorieItem item = FurReport.AccessorieItem.init(name, count);
            if (item == null || count <= 0)
            {
                return;
            }
            List<FurReport.AccessorieItem> vec = new List<FurReport.AccessorieItem>();
            if (m_accessorie != null)
            {
                vec.AddRange(m_accessorie);
            }
            for (int i = 0; i < vec.Count; ++i)
            {
                // Names are compared with FurUtil.compareObjects. A match raises that row's count
                // in place, so a row of 2 with 3 added shows 5, and m_accessorie is not rebuilt.
                if (FurUtil.compareObjects(vec[i].Name, item.Name))
                {
                    vec[i].setAccessorieCount(vec[i].AccessorieCount + count, saveParam);
                    return;
                }
            }
            // Only a new name replaces m_accessorie with a longer array.
            vec.Add(item);
            m_accessorie = vec.ToArray();
        }

        /// <summary>
        /// Returns a copy of items without the first element equal to item, or null when nothing is
        /// left, so removing the last row leaves the array null instead of empty.
        /// </summary>
        private T[] withoutElementAt<T>(T[] items, ReportItem item) where T : ReportItem
        {
            if (items == null)
            {
                return null;
            }
            List<T> vec = new List<T>(items);
            // If item is not a T, the cast gives null and nothing equal to it is removed.
            vec.Remove(item as T);
            return vec.Count > 0 ? vec.ToArray() : null;
        }

        /// <summary>
        /// A new row of panels shows only when its kind is chosen in the filter; with processing
        /// choices set, only panels having one of them (as 033's panel list does).
        /// </summary>
        private bool IsFilterCompatible(FurReport.BoardItem item)
        {
            // A row without a panel never passes the filter.
            BoardObject board = item == null ? null : item.Item;
            if (board == null)
            {
                return false;
            }
            // The kind check comes first: a panel whose kind is switched off fails even if it
            // matches a processing choice.
            if ((board is SmpBoard && !_filter._useSimpleBoards)
                || (board is FigBoard && !_filter._useFigureBoards)
                || (board is BentBoard && !_filter._useBentBoards))
            {
                return false;
            }
            // Only a fully checked drilling box counts; an indeterminate state is treated as off.
            bool drilling = _filter._drillingState == (int)CheckState.Checked;
            // With no processing choice set, every panel of a chosen kind passes.
            if (!(_filter._useSawCut || _filter._useMilling || drilling || _filter._useHoles))
            {
                return true;
            }
            // From here any one matching choice is enough: either straight saw cut, form milling,
            // a hole count above zero, or a holes object.
            if (_filter._useSawCut && (board.straightSawcut != null || board.straightSawcut1 != null))
            {
                return true;
            }
            if (_filter._useMilling && board.formMilling != null)
            {
                return true;
            }
            if (drilling && item.driling != null
                && item.driling.faceTotalHoles + item.driling.backTotalHoles + item.driling.edgeTotalHoles > 0)
            {
                return true;
            }
            return _filter._useHoles && board._holes != null;
        }

        /// <summary>The panel filter changed: the panel tabs are built again.</summary>
        private void setBoardDataToList()
        {
            AfterEditBoards();
        }
        #endregion

        #region columns
        private bool[] createVisibleKorpArray()
        {
            ParamFormData d = saveParam;
            // The array has 20 slots and each saveParam index must lie in 0 to 19. Two settings
            // sharing an index would overwrite each other. The same array is passed to ItemsUtils,
            // so the list and the rows that ItemsUtils builds use one visibility.
            bool[] vis = new bool[20];
            vis[d.korpNameIndex] = d.korpName;
            vis[d.korpCodeIndex] = d.korpCode;
            vis[d.korpDimIndexA] = d.korpDimA;
            vis[d.korpDimIndexB] = d.korpDimB;
            vis[d.korpDimTIndex] = d.korpDimT;
            vis[d.korpDimCoreIndexA] = d.korpDimCoreA;
            vis[d.korpDimCoreIndexB] = d.korpDimCoreB;
            vis[d.korpSquareIndex] = d.korpSquare;
            vis[d.korpMaterialCoreIndex] = d.korpMaterialCore;
            vis[d.korpMaterialFaceIndex] = d.korpMaterialFace;
            vis[d.korpMaterialBackIndex] = d.korpMaterialBack;
            vis[d.korpEdgeIndex] = d.korpEdge;
            vis[d.korpTextureIndex] = d.korpTexture;
            vis[d.korpCountIndex] = d.korpCount;
            vis[d.korpWeightIndex] = d.korpWeight;
            vis[d.korpCommentIndex] = d.korpComment;
            vis[d.korpLETIndex] = d.korpLET;
            vis[d.korpRETIndex] = d.korpRET;
            vis[d.korpTETIndex] = d.korpTET;
            vis[d.korpBETIndex] = d.korpBET;
            ItemsUtils.setBoardVisibleColumns(vis);
            return vis;
        }

        private bool[] createVisibleMaterialArray()
        {
            ParamFormData d = saveParam;
            // Eight slots for the core material columns; the indexes come from saveParam, as for
            // the panels.
            bool[] vis = new bool[8];
            vis[d.matNameIndex] = d.matName;
            vis[d.matCodeIndex] = d.matCode;
            vis[d.matThickIndex] = d.matThick;
            vis[d.matSquareIndex] = d.matSquare;
            vis[d.matCommentIndex] = d.matComment;
            vis[d.matProduserIndex] = d.matProduser;
            vis[d.matWeightIndex] = d.matWeight;
            vis[d.matUnitIndex] = d.matUnit;
            ItemsUtils.setCoreMatVisibleColumns(vis);
            return vis;
        }

        private bool[] createVisiblePlaneArray()
        {
            ParamFormData d = saveParam;
            // Seven slots for the face material columns, indexed by saveParam.
            bool[] vis = new bool[7];
            vis[d.planeNameIndex] = d.planeName;
            vis[d.planeCodeIndex] = d.planeCode;
            vis[d.planeThickIndex] = d.planeThick;
            vis[d.planeSquareIndex] = d.planeSquare;
            vis[d.planeCommentIndex] = d.planeComment;
            vis[d.planeProduserIndex] = d.planeProduser;
            vis[d.planeWeightIndex] = d.planeWeight;
            ItemsUtils.setFaceMatVisibleColumns(vis);
            return vis;
        }

        private bool[] createVisibleEdgeArray()
        {
            ParamFormData d = saveParam;
            // Seven slots for the edge band columns, indexed by saveParam.
            bool[] vis = new bool[7];
            vis[d.edgeNameIndex] = d.edgeName;
            vis[d.edgeCodeIndex] = d.edgeCode;
            vis[d.edgeWidthIndex] = d.edgeWidth;
            vis[d.edgeLengthIndex] = d.edgeLength;
            vis[d.edgeThicknessIndex] = d.edgeThickness;
            vis[d.edgeProduserIndex] = d.edgeProduser;
            vis[d.edgeCommentIndex] = d.edgeComment;
            ItemsUtils.setEdgeMatVisibleColumns(vis);
            return vis;
        }

        private bool[] createVisibleBindingArray()
        {
            ParamFormData d = saveParam;
            // Five slots for the fastener columns, indexed by saveParam.
            bool[] vis = new bool[5];
            vis[d.bindingNameIndex] = d.bindingName;
            vis[d.bindingCodeIndex] = d.bindingCode;
            vis[d.bindingCountIndex] = d.bindingCount;
            vis[d.bindingProduserIndex] = d.bindingProduser;
            vis[d.bindingCommentIndex] = d.bindingComment;
            ItemsUtils.setBndVisibleColumns(vis);
            return vis;
        }

        /// <summary>Fittings and accessories share the fittings tab and its columns.</summary>
        private bool[] createVisibleFurnitureArray()
        {
            ParamFormData d = saveParam;
            bool[] vis = new bool[5];
            vis[d.furnitureNameIndex] = d.furnitureName;
            vis[d.furnitureCodeIndex] = d.furnitureCode;
            vis[d.furnitureCountIndex] = d.furnitureCount;
            vis[d.furnitureProduserIndex] = d.furnitureProduser;
            vis[d.furnitureCommentIndex] = d.furnitureComment;
            // One array is given to both the fitting and the accessory rows, so hiding a column
            // hides it for both kinds in the shared tab.
            ItemsUtils.setFurVisibleColumns(vis);
            ItemsUtils.setAccVisibleColumns(vis);
            return vis;
        }

        private bool[] createVisibleProfileArray()
        {
            ParamFormData d = saveParam;
            // Fifteen slots for the profile columns, indexed by saveParam.
            bool[] vis = new bool[15];
            vis[d.profNameIndex] = d.profName;
            vis[d.profCodeIndex] = d.profCode;
            vis[d.profSectionIndex] = d.profSection;
            vis[d.profPathIndex] = d.profPath;
            vis[d.profLenIndex] = d.profLen;
            vis[d.profCountIndex] = d.profCount;
            vis[d.profTypeIndex] = d.profType;
            vis[d.profTemplateIndex] = d.profTemplate;
            vis[d.profAngIndexA] = d.profAngA;
            vis[d.profAngIndexB] = d.profAngB;
            vis[d.profAssortmentIndex] = d.profAssortment;
            vis[d.profMaterialIndex] = d.profMaterial;
            vis[d.profMatCoverIndex] = d.profMatCover;
            vis[d.profWeightIndex] = d.profWeight;
            vis[d.profCommentIndex] = d.profComment;
            ItemsUtils.setProfileVisibleColumns(vis);
            return vis;
        }

        private bool[] createVisibleProfileMatArray()
        {
            ParamFormData d = saveParam;
            // Seven slots for the profile material columns, indexed by saveParam.
            bool[] vis = new bool[7];
            vis[d.profileMatNameIndex] = d.profileMatName;
            vis[d.profileMatCodeIndex] = d.profileMatCode;
            vis[d.profileMatLenIndex] = d.profileMatLen;
            vis[d.profileMatProduserIndex] = d.profileMatProduser;
            vis[d.profileMatCommentIndex] = d.profileMatComment;
            vis[d.profileMatWeightIndex] = d.profileMatWeight;
            vis[d.profileMatContourIndex] = d.profileMatContour;
            ItemsUtils.setProfMatVisibleColumns(vis);
            return vis;
        }

        // Column names of the dBase tables, at the column indexes of saveParam.
        private string[] getBoardColumnsName()
        {
            ParamFormData d = saveParam;
            // The names sit at the same saveParam indexes as the visibility array, so a name and
            // its on or off flag always match column by column.
            string[] res = new string[20];
            res[d.korpNameIndex] = "NAME";
            res[d.korpCodeIndex] = "CODE";
            res[d.korpDimIndexA] = "SIZE_A";
            res[d.korpDimIndexB] = "SIZE_B";
            res[d.korpDimTIndex] = "THICK";
            res[d.korpDimCoreIndexA] = "BILLET_A";
            res[d.korpDimCoreIndexB] = "BILLET_B";
            res[d.korpSquareIndex] = "SQUARE";
            res[d.korpMaterialCoreIndex] = "MAT_CORE";
            res[d.korpMaterialFaceIndex] = "MAT_FACE";
            res[d.korpMaterialBackIndex] = "MAT_BACK";
            res[d.korpEdgeIndex] = "EDGE";
            res[d.korpTextureIndex] = "TEXTURE";
            res[d.korpCountIndex] = "COUNT";
            res[d.korpWeightIndex] = "WEIGHT";
            res[d.korpCommentIndex] = "COMMENT";
            res[d.korpLETIndex] = "LET";
            res[d.korpRETIndex] = "RET";
            res[d.korpTETIndex] = "TET";
            res[d.korpBETIndex] = "BET";
            return res;
        }

        private string[] getMaterialColumnsName()
        {
            ParamFormData d = saveParam;
            string[] res = new string[8];
            res[d.matNameIndex] = "MAT";
            res[d.matCodeIndex] = "CODE";
            res[d.matThickIndex] = "THICK";
            res[d.matSquareIndex] = "SQUARE";
            res[d.matCommentIndex] = "COMM";
            res[d.matProduserIndex] = "PRODUSER";
            res[d.matWeightIndex] = "WEIGHT";
            res[d.matUnitIndex] = "UNIT";
            return res;
        }

        private string[] getPlaneColumnsName()
        {
            ParamFormData d = saveParam;
            string[] res = new string[7];
            res[d.planeNameIndex] = "MAT";
            res[d.planeCodeIndex] = "CODE";
            res[d.planeThickIndex] = "THICK";
            res[d.planeSquareIndex] = "SQUARE";
            res[d.planeCommentIndex] = "COMM";
            res[d.planeProduserIndex] = "PRODUSER";
            res[d.planeWeightIndex] = "WEIGHT";
            return res;
        }

        private string[] getEdgeColumnsName()
        {
            ParamFormData d = saveParam;
            string[] res = new string[7];
            res[d.edgeNameIndex] = "MAT";
            res[d.edgeCodeIndex] = "CODE";
            res[d.edgeWidthIndex] = "WIDTH";
            res[d.edgeLengthIndex] = "LENGTH";
            res[d.edgeThicknessIndex] = "THICK";
            res[d.edgeProduserIndex] = "PRODUSER";
            res[d.edgeCommentIndex] = "COMM";
            return res;
        }

        private string[] getAccColumnsName()
        {
            ParamFormData d = saveParam;
            // The accessory tables use the fitting column indexes, matching the shared visibility
            // array.
            string[] res = new string[5];
            res[d.furnitureNameIndex] = "TITLE";
            res[d.furnitureCodeIndex] = "CODE";
            res[d.furnitureCountIndex] = "COUNT";
            res[d.furnitureProduserIndex] = "PRODUSER";
            res[d.furnitureCommentIndex] = "COMMENT";
            return res;
        }

        /// <summary>The headers of a list's data columns (the number column left out), fit for a table.</summary>
        private string[] getListViewColumnName(ListView lv)
        {
            // Column 0 is the number column, so a list with five columns gives four names, read
            // from columns 1 to 4. An empty list gives an empty array.
            string[] res = new string[Math.Max(lv.Columns.Count - 1, 0)];
            for (int i = 0; i < res.Length; i++)
            {
                res[i] = adjustStringToDB(lv.Columns[i + 1].Text);
            }
            return res;
        }

        /// <summary>Dots become spaces and the ends are trimmed ("Thickness, mm." gives "Thickness, mm").</summary>
        private string adjustStringToDB(string str)
        {
            return str.Replace('.', ' ').Trim();
        }

        /// <summary>The rows of the fittings tab: fittings, changed fittings, then accessories.</summary>
        private ReportItem[] getFurnitureItems()
        {
            List<ReportItem> res = new List<ReportItem>();
            // Null arrays are skipped, so the result is empty, never null, when there is nothing
            // to list.
            if (_furniture != null) res.AddRange(_furniture);
            if (_modFurniture != null) res.AddRange(_modFurniture);
            if (m_accessorie != null) res.AddRange(m_accessorie);
            return res.ToArray();
        }

        private SortItem[][] getDataToDB(ReportItem[] fur, ReportItem[] acc, bool[] vis)
        {
            // The rows are always taken from getFurnitureItems, so the result matches what the
            // fittings tab shows.
            return getDataToDB(getFurnitureItems(), vis);
        }
        #endregion

        #region tabs
        /// <summary>
        /// Fills a tab's list: the number column, then the shown columns of each row; rows whose
        /// panel does not fit its sheet are drawn in the colour of faulty parts.
        /// </summary>
        private void fillList(ListView lv, string[] header, bool[] vis, ReportItem[] items, ReportItem[] owner)
        {
            // Columns and rows are both cleared, so each call rebuilds the list from scratch, with
            // updates held until EndUpdate.
            lv.BeginUpdate();
            lv.Items.Clear();
            lv.Columns.Clear();
            // The number column always comes first and is not part of header or vis; the output
            // methods and getListViewColumnName rely on this.
            lv.Columns.Add("N", 40);
            string[] names = ItemsUtils.getVisibleStrings(header, vis);
            if (names != null)
            {
                for (int i = 0; i < names.Length; i++)
                {
                    lv.Columns.Add(names[i], 100);
                }
            }
            if (items != null)
            {
                for (int i = 0; i < items.Length; i++)
                {
                    ReportItem item = items[i];
                    // Every current caller passes null for owner, so each row keeps the array it
                    // was listed from.
                    item.list_ptr = owner ?? items;
                    ListViewItem lvi = new ListViewItem((i + 1).ToString());
                    string[] cells = item.getReportString(saveParam);
                    // A row with no strings shows only its number.
                    if (cells != null)
                    {
                        for (int j = 0; j < cells.Length; j++)
                        {
                            lvi.SubItems.Add(cells[j] ?? string.Empty);
                        }
                    }
                    if (!item.correct)
                    {
                        lvi.ForeColor = FurReportSettings.Default.IncorrectDetailsColor;
                    }
                    // The row object is kept in Tag so the list can be mapped back to the row it
                    // shows.
                    lvi.Tag = item;
                    lv.Items.Add(lvi);
                }
            }
            lv.EndUpdate();
        }

        private void fillDetTab(bool first)
        {
            // The first argument is not used by this tab; the fill depends only on the form's
            // arrays and saveParam.
            fillList(listViewDet, _boardHeader, createVisibleKorpArray(), m_board, null);
        }

        private void fillMatTab(bool first)
        {
            fillList(listViewMat, m_boardMatHeader, createVisibleMaterialArray(), m_coreMat, null);
        }

        private void fillPlaneTab(bool first)
        {
            fillList(listViewPlane, m_planeMatHeader, createVisiblePlaneArray(), m_planeMat, null);
        }

        private void fillEdgeTab(bool first)
        {
            fillList(listViewEdge, m_edgeMatHeader, createVisibleEdgeArray(), m_edgeMat, null);
        }

        private void fillBindingTab(bool first)
        {
            fillList(listViewKrep, m_bndHeader, createVisibleBindingArray(), m_bnd, null);
        }

        /// <summary>Each row keeps the array it came from, which deleting and counting go by.</summary>
        private void fillFurTab(bool first)
        {
            bool[] vis = createVisibleFurnitureArray();
            fillList(listViewFur, _furHeader, vis, getFurnitureItems(), null);
            // fillList pointed each row at the combined array, which no field holds, so each row's
            // list_ptr is reset here to the field array the row really belongs to.
            foreach (ListViewItem lvi in listViewFur.Items)
            {
                ReportItem item = (ReportItem)lvi.Tag;
                // Accessories go by type; a fitting is looked for in _modFurniture and, if it is
                // not found there, belongs to _furniture.
                item.list_ptr = item is FurReport.AccessorieItem ? (ReportItem[])m_accessorie
                    : (_modFurniture != null && Array.IndexOf(_modFurniture, item) >= 0) ? _modFurniture : (ReportItem[])_furniture;
            }
        }

        private void fillProfTab(bool first)
        {
            fillList(listViewProf, m_profileHeader, createVisibleProfileArray(), m_profile, null);
        }

        private void fillProfMatTab(bool first)
        {
            fillList(listViewProfMat, m_profMatHeader, createVisibleProfileMatArray(), m_profileMat, null);
        }
        #endregion

        #region output
        /// <summary>The tabs that are shown and hold rows, in tab order.</summary>
        private List<TabPage> getOutputPages()
        {
            List<TabPage> res = new List<TabPage>();
            foreach (TabPage tp in tabCtrl.TabPages)
            {
                // A tab counts only when its Tag is a ListView; other tabs and empty lists are
                // skipped, and the order of TabPages is kept.
                ListView lv = tp.Tag as ListView;
                if (lv != null && lv.Items.Count > 0)
                {
                    res.Add(tp);
                }
            }
            return res;
        }

        /// <summary>Each shown tab as its caption, then its header and rows, cells split by sep.</summary>
        private void saveTextFile(string sep, string fileName)
        {
            // The file is overwritten, not appended, and is written in the form's ANSI encoding.
            using (StreamWriter sw = new StreamWriter(fileName, false, _encodingAnsi))
            {
                foreach (TabPage tp in getOutputPages())
                {
                    ListView lv = (ListView)tp.Tag;
                    // Each tab gives its caption line, one header line with the N column included,
                    // one line per row, and then an empty line.
                    sw.WriteLine(tp.Text);
                    string[] cells = new string[lv.Columns.Count];
                    for (int i = 0; i < cells.Length; i++)
                    {
                        cells[i] = lv.Columns[i].Text;
                    }
                    sw.WriteLine(string.Join(sep, cells));
                    foreach (ListViewItem lvi in lv.Items)
                    {
                        cells = new string[lvi.SubItems.Count];
                        for (int i = 0; i < cells.Length; i++)
                        {
                            // SubItems include the row number, so each line has as many cells as
                            // the header. The cells are joined by sep as they stand.
                            cells[i] = lvi.SubItems[i].Text;
                        }
                        sw.WriteLine(string.Join(sep, cells));
                    }
                    sw.WriteLine();
                }
            }
        }

        private void saveTxtFile(string fileName)
        {
            // Text output is the same table layout with tabs as the separator.
            saveTextFile("\t", fileName);
        }

        private void saveCsvFile(string sep, string fileName)
        {
            saveTextFile(sep, fileName);
        }

        /// <summary>Excel gets something only when a shown tab holds rows.</summary>
        private bool testExcelData()
        {
            // With nothing to export, the user sees the no-elements message and Excel is never
            // started.
            if (getOutputPages().Count > 0)
            {
                return true;
            }
            MessageBox.Show(this, foStrings.ID_NO_ELEMS, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>One worksheet a shown tab that holds rows, headed by its caption.</summary>
        private void setDataToExcel()
        {
            _Office.Excel oExcel = null;
            try
            {
                oExcel = new _Office.Excel();
                // Excel stays hidden while the sheets are filled and is shown only after every tab
                // has been written.
                oExcel.Visible = false;
                oExcel.NewDocument();
                // The decimal separator is set from readExcelSeparatorChar before any data is
                // written, so numbers in the cells use it.
                oExcel.DecimalSeparator = drarebex.sys.reg.readExcelSeparatorChar();
                List<TabPage> pages = getOutputPages();
                int sheetcount = oExcel.SheetsCount;
                // Sheets are only added, never removed: with one sheet and three tabs, two sheets
                // are added. Extra default sheets stay empty.
                if (sheetcount < pages.Count)
                {
                    oExcel.AddSheets(pages.Count - sheetcount);
                }
                for (int i = 0; i < pages.Count; i++)
                {
                    // Sheet numbers start at 1, so tab i goes to sheet i + 1, named by the tab
                    // caption.
                    oExcel.ArrayToWorksheet(i + 1, (ListView)pages[i].Tag, pages[i].Text);
                }
                oExcel.Visible = true;
            }
            catch (Exception ex)
            {
                // On failure the workbook is closed before the error message shows, so no
                // half-filled Excel stays open.
                if (oExcel != null) oExcel.Close();
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The COM objects are released both after success and after failure; on success
                // Excel stays open for the user.
                if (oExcel != null) oExcel.ReleaseComObjects();
            }
        }
        #endregion
    }
}

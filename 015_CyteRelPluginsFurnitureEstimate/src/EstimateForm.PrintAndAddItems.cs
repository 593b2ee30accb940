/*
 * Builds and extends the estimate held in m_estData from user actions. Printing writes the
 * material, work and price tables to a temporary HTML file and hands it to the shell's Print verb.
 * The add handlers pick materials, operations, bindings, component assemblies or block files and
 * merge them into the estimate lists. Merging follows one pattern: search the target list for an
 * equal entry and add counts and sums to it, otherwise append. Blocks are loaded by addBlocks,
 * which clears the shared id lists, fills them through objectsCollector and bindingSeparator,
 * feeds them to a copy of _objectCreator and folds the resulting EstimateData into m_estData.
 */
namespace CyteRel.Plugins.Furniture.Estimate
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Collections;

    using CyteRel.Plugins.Furniture.FurBnd;

    public partial class EstimateForm : Form
    {
        /// <summary>
        /// Writes the report to Estimate.html in the temporary directory and starts that file with
        /// the Print verb. The material and work tables are added only when their list views have
        /// rows; the price table is always written. If anything throws, the message is traced and
        /// the same file is started with the Open verb instead, so the user still sees whatever was
        /// written.
        /// </summary>
        private void butPrint_click(object source, EventArgs e)
        {
            // The file name is appended directly to the directory string, with no separator added
            // here.
            string fileName = drarebex.sys.baseDir.getTmpDir() + "Estimate.html";
            // Declared outside the try so the finally block can close it when an exception comes
            // before the explicit Close.
            SupportClass.File stream = null;
            try
            {
                stream = SupportClass.File.Create(fileName);
                stream.writeStringCharsAnsi("<HTML><HEAD>\r\n");
                stream.writeStringCharsAnsi(@"<style type=""text/css"">");

                // The CSS rule is wrapped in an HTML comment inside the style element, so browsers
                // that do not read style content do not render it as text.
                stream.writeStringCharsAnsi(@"<!--");
                stream.writeStringCharsAnsi("TABLE, TD, TR, TH { border : 1px dashed #CCCCCC; }");
                stream.writeStringCharsAnsi(@"-->");

                stream.writeStringCharsAnsi(@"</style>");
                
                // The Content-Type meta declares Windows-1251, so the bytes from
                // writeStringCharsAnsi are decoded in that code page when the file is opened.
                stream.writeStringCharsAnsi(@"<META NAME=""GENERATOR"" Content=""Furniture Report"">" + "\r\n" + 
                    @"<META HTTP-EQUIV=""Content-Type""" + 
                    "CONTENT=\"text/html; CHARSET=Windows-1251\">");
                // The title joins the form caption and m_modelName with a colon.
                stream.writeStringCharsAnsi(@"<TITLE>" + Text + @": " + m_modelName + @"</TITLE>" + "\r\n");
                stream.writeStringCharsAnsi("</HEAD><BODY>\r\n");

                // Empty list views are skipped, so no table with only a header is printed.
                if (lVMat.Items.Count > 0)
                    fo.util.Export.exportArrayToHTML(stream, getMaterialExcelString(), tabPageMat.Text);
                if (lVWork.Items.Count > 0)
                    fo.util.Export.exportArrayToHTML(stream, getWorkExcelString(), tabPageWork.Text);

                // The price table is exported unconditionally, from the array built by
                // copyPriceData.
                string[][] data = copyPriceData();
                fo.util.Export.exportArrayToHTML(stream, data, tabPagePrice.Text);
                stream.writeStringCharsAnsi("</BODY></HTML>");
                stream.Flush();
                stream.Close();
                // Nulling the reference after Close keeps the finally block from closing the
                // stream a second time.
                stream = null;

                // The Print verb asks the shell to print the file with the application registered
                // for it; the process is started and not waited on.
                System.Diagnostics.Process prc = new System.Diagnostics.Process();
                prc.StartInfo.Verb = "Print";
                prc.StartInfo.FileName = fileName;
                prc.Start();
            }
            catch (Exception ex)
            {
                // The error is only traced; the user gets the Open fallback below instead of a
                // message box.
                CyteRel.bCAD4.bCAD.traceMessage(ex.Message);

                System.Diagnostics.Process prc = new System.Diagnostics.Process();
                prc.StartInfo.Verb = "Open";
                prc.StartInfo.FileName = fileName;
                prc.Start();
            }
            finally
            {
                // Here the stream is non-null only when an exception came between Create and the
                // explicit Close.
                if (stream != null)
                    stream.Close();
                stream = null;
            }
        }

        /// <summary>
        /// Merges one picked material object into the matching list of m_estData. A Material is
        /// wrapped in a new ItemsMaterial carrying its countSum and priceSum, then routed by _type
        /// to the core, face, edge, accessory, profile or profile covering list. A
        /// ProfileAssortment goes to m_assortment unwrapped. Any other object or material type
        /// returns without adding anything. If the list already holds an equal entry, its sums grow
        /// by the object's sums; otherwise the new entry is appended.
        /// </summary>
        private void tryAddMaterial(fo.FurObjectMat furObj)
        {
            ArrayList list = null;
            // Stays null for a ProfileAssortment, which makes the append step add the object
            // itself.
            object newItem = null;

            fo.Material material;

            if (!(furObj is fo.Material))
            {
                if (furObj is fo.ProfileAssortment)
                    list = m_estData.m_assortment;
                else
                    return;
            }
            else
            {
                material = (fo.Material)furObj;

                // The sums are copied onto the wrapper's _material so the new entry starts with
                // the picked quantity and cost.
                newItem = new fo.ItemsMaterial(material);
                ((fo.ItemsMaterial)newItem)._material.countSum = material.countSum;
                ((fo.ItemsMaterial)newItem)._material.priceSum = material.priceSum;

                // Придать материалу нужный список
                switch (material._type)
                {
                    case fo.material.MaterialType.CORE_TYPE:
                        list = m_estData.m_materialCore;
                        break;
                    case fo.material.MaterialType.PLANE_TYPE:
                        list = m_estData.m_materialFace;
                        break;
                    case fo.material.MaterialType.EDGE_TYPE:
                        list = m_estData.m_materialEdge;
                        break;
                    case fo.material.MaterialType.ACCESSORY_TYPE:
                        list = m_estData.m_materialAcc;
                        break;
                    case fo.material.MaterialType.PROFILE_TYPE:
                        list = m_estData.m_materialProf;
                        break;
                    case fo.material.MaterialType.PROFILE_COVERING_TYPE:
                        list = m_estData.m_materialProfCover;
                        break;
                    // Unknown material types are dropped rather than added to a wrong list.
                    default:
                        return;
                }
            }

            // Each entry is tested as FurObjectMat and then as ItemsMaterial; the first entry that
            // Equals the object takes the sums and ends the search. Example: an entry at countSum
            // 2, priceSum 100 plus an equal object at 1 and 50 ends at 3 and 150.
            bool find = false;
            // Если в списке есть аналогичный материал, то объединить
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] is fo.FurObjectMat)
                {
                    fo.FurObjectMat mat = (fo.FurObjectMat)list[i];
                    if (mat.Equals(furObj))
                    {
                        mat.priceSum += furObj.priceSum;
                        mat.countSum += furObj.countSum;
                        find = true;
                        break;
                    }
                }

                if (list[i] is fo.ItemsMaterial)
                {
                    fo.ItemsMaterial itm = (fo.ItemsMaterial)list[i];
                    if (itm.Equals(furObj))
                    {
                        // For an ItemsMaterial entry the sums go to _material.m_matProp, not to
                        // the entry's own fields.
                        itm._material.m_matProp.priceSum += furObj.priceSum;
                        itm._material.m_matProp.countSum += furObj.countSum;
                        find = true;
                        break;
                    }
                }
            }

            // Добавить в ведомость
            if (!find)
            {
                // The wrapper is preferred when one was built, so material lists hold
                // ItemsMaterial objects.
                if (newItem != null)
                    list.Add(newItem);
                else
                    list.Add(furObj);
            }
        }

        /// <summary>
        /// Shows the material dialog and adds the choice through tryAddMaterial. When the choice is
        /// a Material with properties, each accessory material it lists is added too, and each
        /// listed operation is merged into m_estData.m_operation by Name. The view is rebuilt by
        /// fillData at the end.
        /// </summary>
        private void OnAddMaterial(object source, EventArgs e)
        {
            // The dialog is created once and reused, so later calls keep its mode and settings.
            if (_addMatForm == null)
            {
                _addMatForm = fo.ui.SelectMatForm.create(-1, // skladId
                    2, // mode
                    false, // calc
                    false, // setStrID
                    m_proVer, // isProVer
                    _ctxt);
                _addMatForm.setCreateNewFavouriteList(false);
                _addMatForm.Text = foStrings.IDS_ADD_MAT; // "Добавление материала";
            }

            setModalFormLocation(_addMatForm);
            if (_addMatForm.ShowDialog(this) != DialogResult.OK)
                return;

            fo.FurObjectMat selMat = _addMatForm.getSelectedMaterial();
            tryAddMaterial(selMat);

            // Добавить аксессуары, если необходимо
            fo.Material matWithAcc = selMat as fo.Material;
            if (matWithAcc != null && matWithAcc.m_matProp != null)
            {
                if (matWithAcc.m_matProp.accessoryMat != null)
                {
                    var accMat = matWithAcc.m_matProp.accessoryMat;
                    for (int i = 0; i < accMat.Count; i++)
                    {
                        fo.material.AccMaterialProp accMatProp = accMat[i];
                        fo.material.MaterialProp matProp = accMatProp.material;
                        // Example: parent countSum 4 with normValue 2 gives count 8, and unit
                        // price 3 gives priceSum 24. Both the object and its m_matProp receive
                        // these values before the merge.
                        var newObj = new fo.Material(matProp, accMatProp.path);

                        newObj.countSum =
                            newObj.m_matProp.countSum = matWithAcc.countSum*accMatProp.normValue;
                        newObj.priceSum =
                            newObj.m_matProp.priceSum = matProp.price*newObj.countSum;
                        tryAddMaterial(newObj);
                    }
                }

                // Добавить работы, если необходимо
                if (matWithAcc.m_matProp.operation != null)
                {
                    var accOps = matWithAcc.m_matProp.operation;
                    for (int i = 0; i < accOps.Count; i++)
                    {
                        fo.material.AccOperationProp op = accOps[i];
                        fo.material.OperationProp opProp = new fo.material.OperationProp(op.operation);
                        // The count scales the parent's property countSum by normValue; for
                        // example 4 × 2.5 gives 10.
                        opProp.countSum = matWithAcc.m_matProp.countSum*op.normValue;
                        bool find = false;
                        for (int j = 0; j < m_estData.m_operation.Count; j++)
                        {
                            fo.material.ListObject opr = (fo.material.ListObject) m_estData.m_operation[j];
                            // Operations match by Name only; a match gets countSum and usedCount
                            // added, and no new entry is appended.
                            if (opr.Name.Equals(opProp.Name))
                            {
                                opr.countSum += opProp.countSum;
                                opr.usedCount += opProp.usedCount;
                                find = true;
                                break;
                            }
                        }
                        if (!find)
                            m_estData.m_operation.Add(opProp);
                    }
                }
            }

            fillData();
        }

        /// <summary>
        /// Treats two bindings as equal when their calcCurrentBinding values differ by at most
        /// 0.001.
        /// </summary>
        private bool equalsByPrice(fo.CommonBinding cb0, fo.CommonBinding cb1)
        {
            double v0 = this.calcCurrentBinding(cb0);
            double v1 = this.calcCurrentBinding(cb1);

            return Math.Abs(v0 - v1) <= 0.001;
        }
        /// <summary>
        /// Compares two bindings by the boards and materials that a copy of the given ObjectCreator
        /// yields for them. The board counts must match, and every material on each side must be
        /// found on the other with countSum within 0.1. Checking both directions makes a material
        /// present on only one side fail the test. Example: 2.00 against 2.05 passes; 2.0 against
        /// 2.2 fails.
        /// </summary>
        public bool equalsByMaterial(fo.CommonBinding cb0, fo.CommonBinding cb1, fo.util.ObjectCreator oc)
        {
            // Провергка на присутстствие одинаковых материалов
            fo.util.ObjectCreator creator = new fo.util.ObjectCreator(oc); // Новый объект в котором выставлены нужные
            // флаги
            // калькуляции

            System.Collections.Generic.List<fo.BoardObject> boards0 = creator.getBoardList(cb0);
            System.Collections.Generic.List<fo.BoardObject> boards1 = creator.getBoardList(cb1);

            // Returns before any material lists are built when the board counts already differ.
            if (boards0.Count != boards1.Count)
                return false;

            fo.ItemsMaterialsList ml0 = creator.getObjMaterials(boards0);
            fo.ItemsMaterialsList ml1 = creator.getObjMaterials(boards1);

            List<fo.ItemsMaterial> items = ml0.List;
            for (int i = 0; i < items.Count; i++)
            {
                fo.ItemsMaterial im0 = items[i];
                // findItem looks up the same material in the other list; null means it is missing
                // there.
                fo.ItemsMaterial im1 = ml1.findItem(im0._material);
                if (im1 == null)
                    return false;

                double v0 = im0._material.countSum;
                double v1 = im1._material.countSum;
                if (Math.Abs(v0 - v1) > 0.1)
                    return false;
            }

            // The second pass repeats the check from the other side, catching materials only cb1
            // has.
            items = ml1.List;
            for (int i = 0; i < items.Count; i++)
            {
                fo.ItemsMaterial im0 = items[i];
                fo.ItemsMaterial im1 = ml0.findItem(im0._material);
                if (im1 == null)
                    return false;

                double v0 = im0._material.countSum;
                double v1 = im1._material.countSum;
                if (Math.Abs(v0 - v1) > 0.1)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Two bindings merge only when equalsByType holds and equalsByMaterial finds the same
        /// materials. The creator passed on is a copy of _objectCreator, and equalsByMaterial
        /// copies it once more.
        /// </summary>
        private bool compareCommonBinding(fo.CommonBinding cb0, fo.CommonBinding cb1)
        {
            if (!cb0.equalsByType(cb1))
                return false;

            // Провергка на присутстствие одинаковых материалов
            fo.util.ObjectCreator creator = new fo.util.ObjectCreator(_objectCreator); // Новый объект в котором выставлены нужные флаги
            // калькуляции

            return equalsByMaterial(cb0, cb1, creator);
        }

        /// <summary>
        /// Создать новый или добавить к имеющемуся
        /// </summary>
        private void OnAddBinding(object source, EventArgs e)
        {
            // Opens the binding dialog limited to accessory, facade and korpus kinds. For a user
            // binding, its block is loaded through addBlocks from the data bank block folder and
            // recorded in the load list under its bank path. The binding is then merged into
            // m_estData.m_bnd: an entry that compareCommonBinding accepts gets usedCount added and
            // priceSum recomputed; otherwise the array is rebuilt one longer with the new binding
            // last.
            initAddBndForm();

            this.setModalFormLocation(m_addBndForm);
            m_addBndForm.setBndMode(false, // jointing
                                    true, // accessory
                                    true, // facade
                                    true, // korpus
                                    false); // componentry
            if (m_addBndForm.ShowDialog(this) != DialogResult.OK)
                return;

            fo.CommonBinding cb = m_addBndForm.getSelectedBinding();
            if (cb == null) 
                return;
            cb.existInBank = true; // !
            int bID_ = -1;

            fo.bnd.UserBinding ub = cb.creator as fo.bnd.UserBinding;
            if (ub != null)
            {
                string[] path = cb._path;
                ub.setPath(path);
                string dir = drarebex.sys.baseDir.getDataBankDir() + @"block\";
                fo.bnd.UserBinding.setBlockFolder(dir);

                string kind = string.Empty;
                // _disassembly is passed as calc, so the block's parts enter the estimate only in
                // that mode; -1 means the load failed and the binding is not added.
                bID_ = addBlocks(dir + ub.Block.Name, ref kind, (int)cb.usedCount, ub, _disassembly);
                if (bID_ == -1)
                    return;

                // The loaded object id goes into the first slot of _objID.
                cb._objID[0] = bID_;

                // Example: path {"A","B"} and block Name give "A\B\Name".
                string targetPath = string.Empty;
                for (int i = 0; i < path.Length; i++)
                    targetPath += path[i] + "\\";
                targetPath += ub.Block.Name;

                // An empty or blank kind from bCAD falls back to the block name.
                if (string.IsNullOrEmpty(kind.Trim()))
                    kind = ub.Block.Name;

                LoadItem li = new LoadItem(kind, targetPath, cb.usedCount);
                _loadList.AddItem(li);
                btnLoadList.Enabled = _loadList._list.Count > 0;
            }

            // newLen stays 0 when m_bnd is null or empty, so the rebuilt array gets length 1.
            int newLen = 0;
            bool find = false;
            if (m_estData.m_bnd != null && m_estData.m_bnd.Length > 0)
            {
                for (int i = 0; i < m_estData.m_bnd.Length; i++)
                {
                    if (this.compareCommonBinding(m_estData.m_bnd[i], cb))
                    {
                        m_estData.m_bnd[i].usedCount += cb.usedCount;
                        // priceSum uses the stored price, which already carries the markup applied
                        // when the entry was added.
                        m_estData.m_bnd[i].priceSum = m_estData.m_bnd[i].price * m_estData.m_bnd[i].usedCount;
                        find = true;
                        break;
                    }
                }

                newLen = m_estData.m_bnd.Length;
            }

            if (!find)
            {
                newLen++;
                fo.CommonBinding[] b = new fo.CommonBinding[newLen];
                if (m_estData.m_bnd != null && m_estData.m_bnd.Length > 0)
                {
                    for (int i = 0; i < newLen - 1; i++)
                        b[i] = m_estData.m_bnd[i];
                }

                // Markup is applied only to a new entry. Example: price 200 with extra 0.15
                // becomes 230; for a type that is not a user binding it is then divided by 100,
                // giving 2.3, before priceSum = price × usedCount.
                cb.price *= (1 + cb.extra);
                if (!fo.BindingType.isUserBinding(cb.type))
                    cb.price /= 100;
                cb.priceSum = cb.price * cb.usedCount;

                b[newLen - 1] = cb;
                m_estData.m_bnd = b;

                // Counts binding entries appended, not merged quantities.
                ++m_bindingCount;
            }

            fillData();
        }

        /// <summary>
        /// Empties the shared id lists so ids from one block do not carry into the next addBlocks
        /// call.
        /// </summary>
        private void cleaObjectLists()
        {
            StepCilinderList.Clear();
            ScrewList.Clear();
            FasteningAngleList.Clear();
            ProfileList.Clear();
            SmpBoardList.Clear();
            FigBoardList.Clear();
            BentBoardList.Clear();
            UserBindingList.Clear();
        }

        /// <summary>
        /// Looks the binding up in a tree by name, under a path made of the node's own name
        /// followed by the binding's path. Example: node "Root" with path {"A","B"} searches
        /// {"Root","A","B"}. When found, the bank data is copied in, the binding's own path is set
        /// again after copyFrom, and FromBank is set. A null node leaves the binding unchanged.
        /// </summary>
        private void setUserBindingProp(fo.bnd.UserBinding ub, fo.bnd.BindingTreeNode node)
        {
            if (node == null)
                return;

            string[] sa = ub.getPath();

            // A null path counts as empty, so the search path is just the node name.
            int len = sa == null ? 0 : sa.Length;

            string[] saNew = new string[len + 1];
            for (int i = 0; i < len; i++)
                saNew[i + 1] = sa[i];

            saNew[0] = node.Name;

            fo.bnd.BindingTreeNode fnd = node.find(ub.Name, saNew);
            if (fnd != null)
            {
                ub.copyFrom(fnd.Data);
                ub.setPath(sa);
                ub.FromBank = true;
            }
        }

        /// <summary>
        /// Reads the binding from a bCAD object id, then fills it from m_cTree for componentry or
        /// from m_aTree otherwise.
        /// </summary>
        private fo.bnd.UserBinding calcBinding(int id)
        {
            var ub = new fo.bnd.UserBinding();
            ub.fromBCAD(id);

            if (ub.ComponentryType)
                setUserBindingProp(ub, m_cTree);
            else
                setUserBindingProp(ub, m_aTree);

            return ub;
        }

        // разделить конструкцию 
        private bool bindingSeparator(int grID, List<int> testList)
        {
            int[] ids = null;

            if (CyteRel.bCAD4.bCAD.getObjectType(grID) == CyteRel.bCAD4.bCAD.typeGroup)
                ids = CyteRel.bCAD4.bCAD.groupObjects(grID);
            else
                ids = new int[] { grID };

            // An empty or missing member list means nothing to split.
            if (ids == null || ids.Length == 0)
                return false;

            bool changed = false;
            for (int i = 0; i < ids.Length; i++)
            {
                int id = ids[i];
                // Проверка на визуальную конструкцию
                if (fo.bnd.UserBinding.isUserBinding(id))
                {
                    fo.bnd.UserBinding ub = calcBinding(id);

                    if (ub.SolidObject)
                    {
                        _solidBinding.Add(ub);
                        testList.Add(id);
                        changed = true;
                    }
                    else
                    {
                        // The && short-circuits, so a binding that is not a group gives false and
                        // is added as itself.
                        bool retVal = CyteRel.bCAD4.bCAD.getObjectType(id) == CyteRel.bCAD4.bCAD.typeGroup
                                      && bindingSeparator(id, testList);
                        if (!retVal)
                        {
                            testList.Add(id);
                            changed = true;
                        }
                    }

                    // Skips the plain group branch, so a binding group is never walked twice.
                    continue;
                }

                if (CyteRel.bCAD4.bCAD.getObjectType(id) == CyteRel.bCAD4.bCAD.typeGroup)
                {
                    bindingSeparator(id, testList);
                }
            } // for

            return changed;
        }

        /// <summary>
        /// Adds only when the id is not already present, so repeated splits do not duplicate ids.
        /// </summary>
        private void checkedAdd(List<int> list, int add)
        {
            if (!list.Contains(add))
                list.Add(add);
        }

        /// <summary>
        /// Fills the shared id lists with the parts found under grID by type GUID, with the solid
        /// user binding GUID passed as the exclusion. If grID itself reads as a solid user binding,
        /// it is recorded whole and its inner bindings are not split. Otherwise bindingSeparator
        /// finds binding units, and the user binding ids under each unit are gathered.
        /// </summary>
        private void objectsCollector(int grID)
        {
            Guid[] excluded = new Guid[] { drarebex.sys.StdGuids.UserBindingSolidGuid };

            int[] ids = CyteRel.bCAD4.bCAD.getGUIDObjects(grID, drarebex.sys.StdGuids.SimpleBoardGuid, excluded);
            if (ids != null)
                SmpBoardList.AddRange(ids);

            ids = CyteRel.bCAD4.bCAD.getGUIDObjects(grID, drarebex.sys.StdGuids.FiguredBoardGuid, excluded);
            if (ids != null)
                FigBoardList.AddRange(ids);

            ids = CyteRel.bCAD4.bCAD.getGUIDObjects(grID, drarebex.sys.StdGuids.BentBoardGuid, excluded);
            if (ids != null)
                BentBoardList.AddRange(ids);

            ids = CyteRel.bCAD4.bCAD.getGUIDObjects(grID, drarebex.sys.StdGuids.ProfilesGuid, excluded);
            if (ids != null)
                ProfileList.AddRange(ids);

            ids = CyteRel.bCAD4.bCAD.getGUIDObjects(grID, drarebex.sys.StdGuids.ScrewGuid, excluded);
            if (ids != null)
                ScrewList.AddRange(ids);

            ids = CyteRel.bCAD4.bCAD.getGUIDObjects(grID, drarebex.sys.StdGuids.FasteningAngleGuid, excluded);
            if (ids != null)
                StepCilinderList.AddRange(ids);

            // The board and profile lists above are filled before this check, so they are kept for
            // a solid binding too.
            fo.bnd.UserBinding ub = calcBinding(grID);
            if (ub.SolidObject)
            {
                UserBindingList.Add(grID);
                _solidBinding.Add(ub);
                return;
            }

            List<int> testList = new List<int>();
            bindingSeparator(grID, testList);
            for (int i = 0; i < testList.Count; i++)
            {
                int id = testList[i];
                int[] bndIds = CyteRel.bCAD4.bCAD.getGUIDObjects(id, drarebex.sys.StdGuids.UserBindingGuid, excluded);
                if (bndIds == null)
                    continue;

                List<int> bndList = new List<int>();
                int count = bndIds.Length;
                // With several bindings, solid ones are kept whole and group ones are split again,
                // falling back to the id itself when the split adds nothing.
                if (count > 1)
                {
                    for (int j = 0; j < count; j++)
                    {
                        int bndId = bndIds[j];
                        ub = calcBinding(bndId);
                        if (ub.SolidObject)
                        {
                            checkedAdd(bndList, bndId);
                        }
                        else if (CyteRel.bCAD4.bCAD.getObjectType(bndId) == CyteRel.bCAD4.bCAD.typeGroup)
                        {
                            bool retVal = bindingSeparator(bndId, bndList);
                            if (!retVal)
                                checkedAdd(bndList, bndId);
                        }
                    }
                }
                else
                {
                    // A single binding under a unit is taken directly, without reading its
                    // properties.
                    bndList.Add(bndIds[0]);
                }

                UserBindingList.AddRange(bndList);
            }
        }

        /// <summary>
        /// Shows the list of loaded blocks collected in _loadList in a modal form.
        /// </summary>
        private void OnLoadList(object sender, EventArgs e)
        {
            LoadItemsForm f = new LoadItemsForm(_loadList);
            _ctxt.ShowModalForm(f);
        }

        /// <summary>
        /// Loads a block file at the origin without rotation while bCAD temp mode is on. Returns
        /// the new object id, or -1 after clearing the temp buffer when loading fails. A user
        /// binding's path data is attached to the object under the user binding GUID, and kind
        /// receives the object's kind string. When calc is true, the block's parts are collected,
        /// built by a copy of _objectCreator, and added to m_estData as EstimateData for count
        /// copies.
        /// </summary>
        private int addBlocks(string path, ref string kind, int count, fo.bnd.UserBinding userBnd, bool calc)
        {
            CyteRel.bCAD4.bCAD.setTformIdentity();
            CyteRel.bCAD4.Tform mtx = new CyteRel.bCAD4.Tform();

            var pt = new double[] { 0, 0, 0 };
            var rotate = new double[] { 0, 0, 0 };
            int bID_ = -1;

            // Temp mode is switched on only around loadBlock.
            CyteRel.bCAD4.bCAD.setTemp(true);
            bID_ = CyteRel.bCAD4.bCAD.loadBlock(path, pt, null, rotate, 0);
            CyteRel.bCAD4.bCAD.setTemp(false);

            if (bID_ == -1)
            {
                CyteRel.bCAD4.bCAD.clearTempBuf();
                return bID_;
            }

            if (userBnd != null)
            {
                var sa = userBnd.getPath();
                var bytes = userBnd.getBytesData(sa);
                CyteRel.bCAD4.bCAD.setObjectData(bID_, drarebex.sys.StdGuids.UserBindingGuid, bytes);
            }
            kind = CyteRel.bCAD4.bCAD.getObjectKind(bID_);
            
            // The shared lists are cleared even when calc is false, so they never keep ids of an
            // earlier block.
            cleaObjectLists();

            if (calc)
                objectsCollector(bID_);

            if (calc)
            {
                var oc = new fo.util.ObjectCreator(_objectCreator);
                // The copy starts with no binding sources, so earlier calculations do not leak
                // into this block's figures.
                oc.clearBndSrc();
                
                // Создание всех компонентов конструкции
                calculateBoards(oc);
                oc.createProfile(ProfileList.ToArray(), true);
                ProfileList.Clear();
                oc.createAxisSym(StepCilinderList.ToArray(), true);
                StepCilinderList.Clear();
                oc.createUserBnd(UserBindingList.ToArray(), true);
                UserBindingList.Clear();
                oc.createFastAng(FasteningAngleList.ToArray(), true);
                FasteningAngleList.Clear();

                // The temp buffer is cleared only after the create calls have read the loaded
                // objects.
                CyteRel.bCAD4.bCAD.clearTempBuf();

                // A solid binding is added as one unit after its parts.
                if (userBnd != null && userBnd.SolidObject)
                    oc.addUserBnd(userBnd, true);

                oc.createOperationList();

                EstimateData newEst = new EstimateData();
                // count multiplies the block's figures in the new EstimateData before it is merged
                // into m_estData.
                newEst.fillEstimateData(oc, count);
                m_estData.addEstimateData(newEst);
            }

            return bID_;
        }

        /// <summary>
        /// Asks for a block file, then for a copy count in the AddBlocks dialog. The block is
        /// loaded through addBlocks, with _disassembly deciding whether its parts are calculated.
        /// It is recorded in the load list, then data, totals and views are refreshed.
        /// </summary>
        private void OnAddBlocks(object source, EventArgs e)
        {
            // Запросить имя блока
            fo.FileSelector selector = new fo.FileSelector(string.Empty, string.Empty, string.Empty,
                                                           fo.FileSelector.mcr_type, true);
            string fileName = selector.SelectFile();
            // Brings this form back to the front after the file selector closes.
            Activate();

            if (string.IsNullOrEmpty(fileName))
                return;
            if (!File.Exists(fileName))
                return;

            string blName = Path.GetFileName(fileName);
            var dlg = new AddBlocks(blName);
            if (_ctxt.ShowModalForm(dlg) != DialogResult.OK)
                return;

            int count = dlg.Count;
            // A zero or negative count aborts before anything is loaded.
            if (count <= 0)
                return;

            string kind = string.Empty;
            int bID_ = addBlocks(fileName, ref kind, count, null, _disassembly);
            if (bID_ == -1)
                return;

            if (string.IsNullOrEmpty(kind.Trim()))
                kind = blName;

            var li = new LoadItem(kind, fileName, count);
            _loadList.AddItem(li);
            btnLoadList.Enabled = _loadList._list.Count > 0;

            fillData();
            calcTotalPrice();
            copyDataToView();

            System.GC.Collect();
        }

        /// <summary>
        /// Follows the OnAddBinding flow with the dialog limited to componentry. When _disassembly
        /// is set, the parts come into the estimate through addBlocks and the assembly itself is
        /// not listed. Otherwise it is merged into m_cBnd: a matching entry gets usedCount added
        /// and priceSum recomputed, or a new entry is appended.
        /// </summary>
        private void OnAddAssembly(object source, EventArgs e)
        {
            initAddBndForm();

            setModalFormLocation(m_addBndForm);

            // STR_CAPTION is a static field, so the caption stays set for any later reader.
            SelectBindingForm.STR_CAPTION = foStrings.ID_ADD_C_PART;
            m_addBndForm.setBndMode(false,false, false, false, true);
            if (m_addBndForm.ShowDialog(this) != DialogResult.OK)
                return;

            fo.CommonBinding cb = m_addBndForm.getSelectedBinding();
            if (cb == null)
                return;

            int bID_ = -1;
            fo.bnd.UserBinding ub = cb.creator as fo.bnd.UserBinding;
            if (ub != null)
            {
                string[] path = cb._path;
                ub.setPath(path);
                string dir = drarebex.sys.baseDir.getDataBankDir() + @"block\";
                fo.bnd.UserBinding.setBlockFolder(dir);

                string kind = string.Empty;
                bID_ = addBlocks(dir + ub.Block.Name, ref kind, (int)cb.usedCount, ub, _disassembly);
                if (bID_ == -1)
                    return;

                cb._objID[0] = bID_;

                string targetPath = string.Empty;
                for (int i = 0; i < path.Length; i++)
                    targetPath += path[i] + "\\";
                targetPath += ub.Block.Name;

                if (string.IsNullOrEmpty(kind.Trim()))
                    kind = ub.Block.Name;

                LoadItem li = new LoadItem(kind, targetPath, cb.usedCount);
                _loadList.AddItem(li);
                btnLoadList.Enabled = _loadList._list.Count > 0;
            }

            // Если "плоский" список
            if (!_disassembly)
            {
                bool find = false;
                if (m_estData.m_cBnd != null && m_estData.m_cBnd.Length > 0)
                {
                    for (int i = 0; i < m_estData.m_cBnd.Length; i++)
                    {
                        if (this.compareCommonBinding(m_estData.m_cBnd[i], cb))
                        {
                            m_estData.m_cBnd[i].usedCount += cb.usedCount;
                            m_estData.m_cBnd[i].priceSum = m_estData.m_cBnd[i].price*m_estData.m_cBnd[i].usedCount;
                            find = true;
                            break;
                        }
                    }
                }

                if (!find)
                {
                    List<fo.CommonBinding> lb = new List<fo.CommonBinding>();
                    if (m_estData.m_cBnd != null && m_estData.m_cBnd.Length > 0)
                    {
                        lb.AddRange(m_estData.m_cBnd);
                    }

                    // Unlike OnAddBinding there is no division by 100: price 200 with extra 0.1
                    // becomes 220.
                    cb.price *= (1 + cb.extra);
                    cb.priceSum = cb.price*cb.usedCount;
                    lb.Add(cb);
                    m_estData.m_cBnd = lb.ToArray();
                    // Counts componentry entries appended, not merged quantities.
                    ++m_componentryCount;
                }
            }

            fillData();
            calcTotalPrice();
            copyDataToView();

            System.GC.Collect();
        }

        /// <summary>
        /// Builds the simple, figured and bent boards from the shared lists and clears each list
        /// once consumed.
        /// </summary>
        private void calculateBoards(fo.util.ObjectCreator oc)
        {
            // Создание листовых деталей конструкции
            oc.createSmpBoards(SmpBoardList.ToArray(), true);
            SmpBoardList.Clear();

            oc.createFigBoards(FigBoardList.ToArray(), true);
            FigBoardList.Clear();
                
            oc.createBentBoards(BentBoardList.ToArray(), true);
            BentBoardList.Clear();
        }

        /// <summary>
        /// Shows the operation dialog, created once and given m_operationList. The chosen operation
        /// is appended only if no operation with the same Name is already in m_estData.m_operation;
        /// an existing one is left unchanged.
        /// </summary>
        private void OnAddOperation(object source, EventArgs e)
        {
            if (m_addWorkForm == null)
            {
                m_addWorkForm = new EstimateAddWork();
                m_addWorkForm.setOperations(m_operationList);
            }

            setModalFormLocation(m_addWorkForm);
            if (m_addWorkForm.ShowDialog(this) != DialogResult.OK)
                return;

            fo.material.OperationProp newOper = m_addWorkForm.getOperation();
            // Добавить операцию
            bool find = false;
            for (int i = 0; i < m_estData.m_operation.Count; i++)
            {
                if (((fo.material.ListObject)m_estData.m_operation[i]).Name.Equals(newOper.Name))
                {
                    find = true;
                    break;
                }
            }

            if (!find)
                m_estData.m_operation.Add(newOper);
            
            fillData();
        }

        /// <summary>
        /// Builds export headers: designation, code only when _showCode is set, then count and
        /// price. The array is sized 4 or 3, so count ends equal to its length.
        /// </summary>
        private string[] getColumns()
        {
            string[] columns = new string[_showCode ? 4 : 3];
            int count = 0;
            columns[count++] = foStrings.ID_DESIGNATION; // "Обозначение";
            if (_showCode)
                columns[count++] = foStrings.IDS_CODE; // "Код";
            columns[count++] = foStrings.ID_SUMCOUNT; // "Количество";
            columns[count++] = foStrings.ID_PRICE_2; // "Цена";
            return columns;
        }
    }
}

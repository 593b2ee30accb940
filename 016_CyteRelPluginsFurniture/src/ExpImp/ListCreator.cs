/*
 * Builds the lists written on export. Each source list (visual properties, textures, producers,
 * currencies, operations, blocks) is copied item by item with usage counts set to zero. The simple
 * bindings, the two user binding trees and the material tree are then walked; every referenced
 * item is looked up by name in the copies and counted. Copies that end with a zero count are
 * dropped. Both setter methods must be called before createExportList, and the getters return null
 * until it has run. The walk also rewrites references inside the bound data so that they point at
 * the copies.
 */
namespace CyteRel.Plugins.Furniture.ExpImp {
    using fo.material;
    using System.Collections.Generic;
    using fo.bnd;
    using System;

    public class ListCreator {

        /// <summary>
        /// All fields start null, and the Exp lists are filled only by createExportList.
        /// </summary>
        public ListCreator() {
            m_visualPropList = null;
            m_textureList = null;
            m_producerList = null;
            m_currencyList = null;
            m_operationList = null;
            m_blockList = null;
            m_simpleBnd = null;
            m_aTree = null;
            m_cTree = null;
            m_materialTree = null;
            _edgesTree = null;
            m_visualPropListExp = null;
            m_textureListExp = null;
            m_producerListExp = null;
            m_currencyListExp = null;
            m_operationListExp = null;
            m_blockListExp = null;
        }

        /// <summary>
        /// 设置导出时需要的数据
        /// </summary>
        virtual public void setFurnitureExportData(SimpleBnd.Binding simpleBnd, BindingTreeNode aTree, BindingTreeNode cTree, MatTreeNode materialTree, fo.Edges.TreeNodeEdge edgesTree) {
            // Only references are stored here. createExportList later assigns copies, or null,
            // into these binding and material objects, so the caller's data is changed by the
            // export pass.
            m_simpleBnd = simpleBnd;
            m_aTree = aTree;
            m_cTree = cTree;
            m_materialTree = materialTree;
            _edgesTree = edgesTree;
        }

        /// <summary>
        /// 设置文档可用的mat\texture\producer\currency\operation\block列表
        /// </summary>
        virtual public void setFurnitureListData(ListMat visualPropList, ListMat textureList, ListMat producerList, ListMat currencyList, ListMat operationList, ListMat blockList) {
            // These lists are read only through getListCopy, and the marking pass works on the
            // copies it returns.
            m_visualPropList = visualPropList;
            m_textureList = textureList;
            m_producerList = producerList;
            m_currencyList = currencyList;
            m_operationList = operationList;
            m_blockList = blockList;
        }

        /// <summary>
        /// 生成导出文件所需的内容
        /// </summary>
        virtual public void createExportList() {
            // The order is required. Copying sets every count to zero, marking counts references
            // in the copies, and removal keeps only what marking counted.
            getAllListCopy();
            markAllUsedElems();
            removeAllUnused();
            return;
        }

        /// <summary>
        /// Each getter returns the filtered copy built by createExportList, or null before that
        /// call.
        /// </summary>
        public ListMat VisualPropList {
            get {
                return m_visualPropListExp;
            }
        }

        public ListMat TextureList {
            get {
                return m_textureListExp;
            }
        }

        public ListMat ProducerList {
            get {
                return m_producerListExp;
            }
        }

        /// <summary>
        /// 全局币种列表，该属性不是Get\Set属性，而是Get属性
        /// </summary>
        public ListMat CurrencyList {
            get {
                return m_currencyListExp;
            }
        }

        /// <summary>
        /// 全局操作列表，该属性不是Get\Set属性，而是Get属性
        /// </summary>
        public ListMat OperationList {
            get {
                return m_operationListExp;
            }
        }

        /// <summary>
        /// 全局加工列表，该属性不是Get\Set属性，而是Get属性
        /// </summary>
        public ListMat BlockList {
            get {
                return m_blockListExp;
            }
        }

        /// <summary>
        /// Copies src by calling, for each item, the constructor of objClass that takes a single
        /// objClass argument, and appends each copy with addItem(..., false). A null or empty
        /// source gives an empty list. If the constructor lookup or any item copy throws, the error
        /// is traced and the items copied so far are returned; for example, a failure on the third
        /// of five items yields a list of two.
        /// </summary>
        private ListMat getListCopy(ListMat src, Type objClass) {
            ListMat list = new ListMat();
            if (src == null || src.isEmpty) {
                return list;
            }

            System.Reflection.ConstructorInfo info = null;
            try {
                info = objClass.GetConstructor(new Type[] { objClass });
            } catch (Exception except) {
                drarebex.sys.baseDir.traceErrorMessage(except);
                return list;
            }

            for (int i = 0; i < src.ItemsCount; ++i) {
                try {
                    ListObject l = (ListObject)info.Invoke(new object[] { src.getItem(i) });
                    // Counts start at zero so that only items found by the marking pass survive
                    // removeUnusedItems.
                    l.usedCount = 0;
                    list.addItem(l, false);
                } catch (Exception except) {
                    drarebex.sys.baseDir.traceErrorMessage(except);
                    return list;
                }
            }

            return list;
        }

        /// <summary>
        /// 将需要保存的列表复制到一个新的
        /// </summary>
        private void getAllListCopy() {
            // Textures and producers are copied as plain ListObject, while the other lists use
            // their own item types so that the casts in the mark methods succeed.
            m_visualPropListExp = getListCopy(m_visualPropList, typeof(VisualProp));
            m_textureListExp = getListCopy(m_textureList, typeof(ListObject));
            m_producerListExp = getListCopy(m_producerList, typeof(ListObject));
            m_currencyListExp = getListCopy(m_currencyList, typeof(CurrencyProp));
            m_operationListExp = getListCopy(m_operationList, typeof(OperationProp));
            m_blockListExp = getListCopy(m_blockList, typeof(BlockObject));
        }

        /// <summary>
        /// 删除列表中未被使用的项
        /// </summary>
        private void removeUnusedItems(ListMat list) {
            // Takes a snapshot array, empties the list and re-adds only items with a nonzero
            // count, in their original order. With counts [2, 0, 1], the first and third items
            // remain.
            if (list.isEmpty) {
                return;
            }
            ListObject[] objs = list.getArray();
            list.removeAll();
            for (int i = 0; i < objs.Length; ++i) {
                if (objs[i].usedCount != 0) {
                    list.addItem(objs[i], false);
                }
            }
        }

        /// <summary>
        /// 标记指定币种
        /// </summary>
        private CurrencyProp markCurrency(CurrencyProp currency) {
            // Returns the currency copy with the same Name after counting it. It returns null when
            // the currency is null or its name is not in the exported list. Callers assign the
            // result back, so an unknown currency becomes null in the bound data.
            if (currency == null) {
                return null;
            }
            ListObject objTmp = m_currencyListExp.findObject(currency.Name);
            if (objTmp == null) {
                return null;
            }
            objTmp.usedCount++;
            return (CurrencyProp)objTmp;
        }

        /// <summary>
        /// 标记指定对象
        /// </summary>
        private ListObject markListObject(ListMat list, ListObject listObj) {
            // Uses the same Name lookup as markCurrency, but on any list. It is used for producers
            // and textures, where the caller likewise stores the returned copy or null.
            if (listObj == null) {
                return null;
            }
            ListObject objTmp = list.findObject(listObj.Name);
            if (objTmp == null) {
                return null;
            }
            objTmp.usedCount++;
            return objTmp;
        }

        /// <summary>
        /// 标记指定操作
        /// </summary>
        private void markOperation(AccOperationProp[] accOp) {
            // Each operation found by name in the exported operation list is counted and replaced
            // in its array entry by the copy. Its currency is then marked and relinked to the
            // currency copy. Unlike currencies, an operation whose name is missing keeps its old
            // reference. Every array entry is dereferenced, so entries must not be null.
            if (accOp == null) {
                return;
            }

            for (int i = 0; i < accOp.Length; ++i) {
                if (accOp[i].operation != null) {
                    ListObject obj = m_operationListExp.findObject(accOp[i].operation.Name);
                    if (obj != null) {
                        obj.usedCount++;
                        accOp[i].operation = (OperationProp)obj;
                        accOp[i].operation.currency = markCurrency(accOp[i].operation.currency);
                    }
                }
            }
        }

        /// <summary>
        /// 标记指定加工
        /// </summary>
        private BlockObject markBlock(BlockObject block) {
            // Counts and returns the block copy with the same Name; a null or unknown block gives
            // null.
            if (block == null) {
                return null;
            }
            ListObject objTmp = m_blockListExp.findObject(block.Name);
            if (objTmp == null) {
                return null;
            }
            objTmp.usedCount++;
            return (BlockObject)objTmp;
        }

        /// <summary>
        /// 获取指定材质所有属性
        /// </summary>
        private VisualProp markVisualProp(VisualProp vis) {
            // Besides counting the visual property copy, this marks its texture and refl_map in
            // the texture list and points the copy at the texture copies. As a result, textures
            // reached only through a kept visual property are kept as well.
            if (vis == null) {
                return null;
            }
            ListObject listobj = m_visualPropListExp.findObject(vis.Name);
            if (listobj == null) {
                return null;
            }
            VisualProp visTmp = (VisualProp)listobj;
            visTmp.texture = markListObject(m_textureListExp, visTmp.texture);
            visTmp.refl_map = markListObject(m_textureListExp, visTmp.refl_map);
            visTmp.usedCount++;
            return visTmp;
        }

        /// <summary>
        /// 获取简单捆绑中的操作
        /// </summary>
        private AccOperationProp[] getCommonBindingOp(fo.CommonBinding bnd) {
            // No operations gives null, which markOperation treats as nothing to mark.
            if (bnd.OperationCount == 0) {
                return null;
            }
            return bnd.toArray();
        }

        /// <summary>
        /// 获取用户捆绑中的操作
        /// </summary>
        private AccOperationProp[] getUserBindingOp(UserBinding bnd) {
            if (bnd.OperationCount == 0) {
                return null;
            }
            return bnd.toArray();
        }

        /// <summary>
        /// A null or empty list gives null, which markOperation skips.
        /// </summary>
        private AccOperationProp[] getAssortmentOp(List<AccOperationProp> vec) {
            if (vec == null || vec.Count == 0) {
                return null;
            }
            return vec.ToArray();
        }

        /// <summary>
        /// 获取辅助用料中的操作
        /// </summary>
        private AccOperationProp[] getAssortmentOp(Assortment a) {
            return getAssortmentOp(a.Operation);
        }

        /// <summary>
        /// 获取局部材料中的操作
        /// </summary>
        private AccOperationProp[] getMaterialOp(MaterialProp mat) {
            return getAssortmentOp(mat.operation);
        }

        /// <summary>
        /// 标记简单捆绑中所有被使用的项
        /// </summary>
        private void markAllUsedInCommBnd(fo.CommonBinding[] bnd) {
            // Relinks each binding's currency, setting it to null when the currency is not in the
            // export list, and counts the binding's operations.
            if (bnd == null || bnd.Length == 0) {
                return;
            }
            for (int i = 0; i < bnd.Length; ++i) {
                bnd[i].currency = markCurrency(bnd[i].currency);
                markOperation(getCommonBindingOp(bnd[i]));
            }
        }

        /// <summary>
        /// 标记所用简单捆绑中的数据
        /// </summary>
        private void markAllUsedInSmpBinding() {
            // m_simpleBnd must be set; each of its nine arrays may be null or empty.
            markAllUsedInCommBnd(m_simpleBnd.fAngleA);
            markAllUsedInCommBnd(m_simpleBnd.fAngleB);            
            markAllUsedInCommBnd(m_simpleBnd.cSunkScrew);
            markAllUsedInCommBnd(m_simpleBnd.cylScrew);
            markAllUsedInCommBnd(m_simpleBnd.woodScrew);
            markAllUsedInCommBnd(m_simpleBnd.cork);
            markAllUsedInCommBnd(m_simpleBnd.sHoldA);
            markAllUsedInCommBnd(m_simpleBnd.dowel);
            markAllUsedInCommBnd(m_simpleBnd.hole);
        }

        /// <summary>
        /// 标记所用捆绑中的数据
        /// </summary>
        private void markUserBinding(BindingTreeNode parent) {
            // Walks parent's children depth first and recurses into folders. For each other node,
            // the UserBinding's currency, producer and block are replaced by their copies, or by
            // null when absent, and its operations are counted.
            for (BindingTreeNode child = parent.FirstNode; child != null; child = child.NextNode) {
                if (child != null) {
                    if (child.isFolder) {
                        markUserBinding(child);
                    } else {
                        UserBinding bnd = child.Data;
                        bnd.CurencyProp = markCurrency(bnd.CurencyProp);
                        bnd.Producer = markListObject(m_producerListExp, bnd.Producer);
                        markOperation(getUserBindingOp(bnd));
                        bnd.Block = markBlock(bnd.Block);
                    }
                }
            }
        }

        /// <summary>
        /// 标记所用捆绑数据
        /// </summary>
        private void markAllUsedInUserBinding() {
            // Both trees must be set, because markUserBinding reads FirstNode of the node it is
            // given.
            markUserBinding(m_aTree);
            markUserBinding(m_cTree);
        }

        /// <summary>
        /// 标记家具件下所有用料中的数据
        /// </summary>
        private void markMaterialNode(MatTreeNode parent) {
            // Only MaterialProp and Assortment leaves are marked. A MaterialProp contributes its
            // currency, producer, face, back and edge visual properties and its operations. An
            // Assortment contributes its currency, producer, visualProp and operations. Any other
            // data type is passed over.
            for (MatTreeNode child = parent.FirstNode; child != null; child = child.NextNode) {
                if (child != null) {
                    ListObject obj = child.Data;
                    if (child.isFolder()) {
                        markMaterialNode(child);
                    } else if (obj is MaterialProp) {
                        MaterialProp mat = (MaterialProp)obj;
                        mat.currency = markCurrency(mat.currency);
                        mat.producer = markListObject(m_producerListExp, mat.producer);
                        mat.face = markVisualProp(mat.face);
                        mat.back = markVisualProp(mat.back);
                        mat.edge = markVisualProp(mat.edge);
                        markOperation(getMaterialOp(mat));
                    } else if (obj is Assortment) {
                        Assortment a = (Assortment)obj;
                        a.Currency = markCurrency(a.Currency);
                        a.Producer = markListObject(m_producerListExp, a.Producer);
                        a.visualProp = markVisualProp(a.visualProp);
                        markOperation(getAssortmentOp(a));
                    }
                }
            }
        }

        /// <summary>
        /// 标记所有用料数据
        /// </summary>
        private void markAllUsedInMaterial() {
            markMaterialNode(m_materialTree);
        }

        /// <summary>
        /// 标记所有被使用的对象
        /// </summary>
        private void markAllUsedElems() {
            // Each pass adds to the counts in the copies, and all three must finish before
            // removeAllUnused reads those counts.
            markAllUsedInSmpBinding();
            markAllUsedInUserBinding();
            markAllUsedInMaterial();
        }

        /// <summary>
        /// 删除所有无用项
        /// </summary>
        private void removeAllUnused() {
            // The only test is whether a count is above zero; how many references an item had
            // makes no further difference.
            removeUnusedItems(m_visualPropListExp);
            removeUnusedItems(m_textureListExp);
            removeUnusedItems(m_producerListExp);
            removeUnusedItems(m_currencyListExp);
            removeUnusedItems(m_operationListExp);
            removeUnusedItems(m_blockListExp);
        }

        /// <summary>
        /// Source lists and trees supplied by the two setters.
        /// </summary>
        private ListMat m_visualPropList;
        private ListMat m_textureList;
        private ListMat m_producerList;
        private ListMat m_currencyList;
        private ListMat m_operationList;
        private ListMat m_blockList;
        private SimpleBnd.Binding m_simpleBnd;
        private BindingTreeNode m_aTree;
        private BindingTreeNode m_cTree;
        private MatTreeNode m_materialTree;
        private fo.Edges.TreeNodeEdge _edgesTree;

        /// <summary>
        /// Filtered copies built by createExportList and exposed by the getters.
        /// </summary>
        private ListMat m_visualPropListExp;
        private ListMat m_textureListExp;
        private ListMat m_producerListExp;
        private ListMat m_currencyListExp;
        private ListMat m_operationListExp;
        private ListMat m_blockListExp;
    }
}

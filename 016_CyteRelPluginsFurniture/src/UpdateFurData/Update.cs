/*
 * Recomputes usage counts for the furniture data and relinks references to the objects held in the
 * current lists. updateData first sets every count in the lists, the material tree, the contour
 * tree and both binding trees to zero. It then walks the simple bindings, the material tree and
 * the two binding trees, looks referenced items up by name and increments the count of each one
 * found. Operations whose names are missing are removed from their owner, unmatched producers and
 * textures become null, and other unmatched references are left as they were. The setters must
 * supply the lists and trees before updateData runs.
 */
namespace CyteRel.Plugins.Furniture.UpdateFurData {
    using System.Collections.Generic;
    using fo.material;
    using fo.bnd;
    using ContBase;

    public class Update {

        /// <summary>
        /// All fields start null. The reset step accepts null lists and null trees, but lookups
        /// call findObject on the lists, so a list must be set whenever the data refer to it.
        /// </summary>
        public Update() {
            this.m_visualPropList = null;
            this.m_textureList = null;
            this.m_producerList = null;
            this.m_currencyList = null;
            this.m_operationList = null;
            this.m_binding = null;
            this.m_aTree = null;
            this.m_cTree = null;
            this.m_blockList = null;
            this.m_materialTree = null;
            this.m_contourTree = null;
        }

        /// <summary>
        /// These are write-only properties. The values are held by reference, and the objects they
        /// reach are changed by updateData.
        /// </summary>
        public ListMat VisualPropList {
            set {
                this.m_visualPropList = value;
            }
        }

        public ListMat TextureList {
            set {
                this.m_textureList = value;
            }
        }

        public ListMat ProducerList {
            set {
                this.m_producerList = value;
            }
        }

        public ListMat CurrencyList {
            set {
                this.m_currencyList = value;
            }
        }

        public ListMat OperationList {
            set {
                this.m_operationList = value;
            }
        }

        public SimpleBnd.Binding binding {
            set {
                this.m_binding = value;
            }
        }

        /// <summary>
        /// The two trees are reset and updated the same way, and either may be null.
        /// </summary>
        public virtual void setBindingTreeNode(fo.bnd.BindingTreeNode aTree, fo.bnd.BindingTreeNode cTree) {
            this.m_aTree = aTree;
            this.m_cTree = cTree;
        }

        public ListMat BlockList {
            set {
                this.m_blockList = value;
            }
        }

        public MatTreeNode matTreeNode {
            set {
                this.m_materialTree = value;
            }
        }

        /// <summary>
        /// The contour tree is only reset by updateData. Contour counts are rebuilt solely through
        /// each Assortment's SectionContour.
        /// </summary>
        public ContourTreeNode setContourTreeNode {
            set {
                this.m_contourTree = value;
            }
        }

        /// <summary>
        /// A null or empty list is skipped; otherwise every item's usedCount becomes zero.
        /// </summary>
        private void setListMatUsedToZero(ListMat list) {
            int count = list == null ? 0 : list.ItemsCount;
            if (list == null || count == 0) {
                return;
            }

            for (int i = 0; i < count; ++i) {
                list.getItem(i).usedCount = 0;
            }
        }
        /// <summary>
        /// Handles tree and all its following siblings, recursing into each node's children first.
        /// Only MaterialProp and Assortment data are reset, which matches the types that
        /// updateMatTreeNode counts.
        /// </summary>
        private void setMatTreeNodeUsedToZero(MatTreeNode tree) {
            if (tree == null) {
                return;
            }

            for (MatTreeNode node = tree; node != null; node = node.NextNode) {
                setMatTreeNodeUsedToZero(node.FirstNode);
                ListObject data = node.Data;
                if (data != null) {
                    if ((data is MaterialProp) || (data is Assortment)) {
                        data.usedCount = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Each contour is decreased by its own current UsedCount, which brings the count to zero.
        /// Siblings and children are visited as in setMatTreeNodeUsedToZero.
        /// </summary>
        private void setContTreeNodeUsedToZero(ContourTreeNode tree) {
            if (tree == null) {
                return;
            }

            for (ContourTreeNode node = tree; node != null; node = node.NextNode) {
                setContTreeNodeUsedToZero(node.FirstNode);
                Contour cont = node.Data;
                if (cont != null) {
                    cont.decreaseUsedCount(cont.UsedCount);
                }
            }
        }

        /// <summary>
        /// Folders are only recursed into. User bindings have CountUsed set to zero, a field
        /// separate from the usedCount of list items that the update pass does not increment.
        /// </summary>
        private void setBindingTreeNodeUsedToZero(BindingTreeNode tree) {
            if (tree == null) {
                return;
            }

            for (BindingTreeNode node = tree; node != null; node = node.NextNode) {
                if (node.isFolder) {
                    setBindingTreeNodeUsedToZero(node.FirstNode);
                } else {
                    UserBinding bnd = node.Data;
                    if (bnd != null) {
                        bnd.CountUsed = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Looks obj up by Name in list. A null obj gives null without touching list.
        /// </summary>
        private ListObject getListObject(ListMat list, ListObject obj) {
            if (obj != null) {
                return list.findObject(obj.Name);
            }
            return null;
        }

        /// <summary>
        /// The binding's currency is counted as it is, without a name lookup. Each operation is
        /// relinked to the list entry with the same name and counted together with its currency. An
        /// operation that is not found is removed.
        /// </summary>
        private void updateCommonBinding(fo.CommonBinding bnd) {
            if (bnd != null && bnd.currency != null) {
                bnd.currency.usedCount++;
            }
            if (bnd != null && bnd.OperationCount > 0) {
                AccOperationProp op;
                ListObject list;
                for (int i = 0; i < bnd.OperationCount; ++i) {
                    op = bnd.getOperation(i);
                    list = getListObject(m_operationList, op.operation);
                    if (list != null) {
                        op.operation = (OperationProp)list;
                        updateOperationProp(op.operation);
                        op.operation.usedCount++;
                    } else {
                        bnd.removeOperation(i);
                        // Stepping i back makes the loop look at slot i again after the removal.
                        // The loop bound rereads OperationCount, so it follows the shrinking
                        // count.
                        --i;
                    }
                }
            }
        }

        /// <summary>
        /// Counts the operation's currency once for each reference to the operation; the currency
        /// itself is not relinked.
        /// </summary>
        private void updateOperationProp(OperationProp prop) {
            if (prop != null && prop.currency != null) {
                prop.currency.usedCount++;
            }
        }

        /// <summary>
        /// Relinks the texture to the texture list entry with the same name and counts it; a
        /// texture whose name is not in the list becomes null.
        /// </summary>
        private void updateVisualProp(VisualProp prop) {
            if (prop != null && prop.texture != null) {
                prop.texture = m_textureList.findObject(prop.texture.Name);
                if (prop.texture != null) {
                    prop.texture.usedCount++;
                }
            }
        }

        /// <summary>
        /// A producer missing from its list becomes null. Currency, face, back and edge keep their
        /// old reference when not found, and are then not counted. A found visual property is
        /// counted once per side, so a property used as both face and back gets two.
        /// </summary>
        private void updateMaterialProp(MaterialProp matProp) {
            if (matProp == null) {
                return;
            }
            if (matProp.producer != null) {
                matProp.producer = m_producerList.findObject(matProp.producer.Name);
                if (matProp.producer != null) {
                    matProp.producer.usedCount++;
                }
            }
            ListObject list = getListObject(m_currencyList, matProp.currency);
            if (list != null) {
                matProp.currency = (CurrencyProp)list;
                matProp.currency.usedCount++;
            }

            list = getListObject(m_visualPropList, matProp.face);
            if (list != null) {
                matProp.face = (VisualProp)list;
                updateVisualProp(matProp.face);
                matProp.face.usedCount++;
            }

            list = getListObject(m_visualPropList, matProp.back);
            if (list != null) {
                matProp.back = (VisualProp)list;
                updateVisualProp(matProp.back);
                matProp.back.usedCount++;
            }

            list = getListObject(m_visualPropList, matProp.edge);
            if (list != null) {
                matProp.edge = (VisualProp)list;
                updateVisualProp(matProp.edge);
                matProp.edge.usedCount++;
            }

            // Accessory materials are searched by name, and also by path when one is given, under
            // the node returned by m_materialTree.getNode(6), so m_materialTree must be set. A
            // match replaces acc.material with that node's MaterialProp and counts it; no match
            // leaves it unchanged.
            if (matProp.accessoryMat != null) {
                for (int i = 0; i < matProp.accessoryMat.Count; ++i) {
                    AccMaterialProp acc = matProp.accessoryMat[i];
                    MatTreeNode node;
                    if (acc.path == null || acc.path.Length == 0) {
                        node = m_materialTree.getNode(6).find(acc.material.Name);
                    } else {
                        node = m_materialTree.getNode(6).find(acc.material.Name, acc.path);
                    }
                    if (node != null) {
                        acc.material = (MaterialProp)node.Data;
                        acc.material.usedCount++;
                    }
                }
            }

            if (matProp.operation != null) {
                for (int i = 0; i < matProp.operation.Count; ++i) {
                    AccOperationProp op = matProp.operation[i];
                    list = getListObject(m_operationList, op.operation);
                    if (list != null) {
                        op.operation = (OperationProp)list;
                        op.operation.usedCount++;
                        updateOperationProp(op.operation);
                    } else {
                        // RemoveAt shifts later operations down one place, so i is stepped back.
                        // With [A, X, B] and X missing, X is removed at i = 1, i goes to 0 and
                        // then back to 1, where B is now checked.
                        matProp.operation.RemoveAt(i);
                        --i;
                    }
                }
            }
        }

        /// <summary>
        /// Producer, Currency and visualProp are counted as they are, without relinking to the
        /// lists, and the section contour gains one use. AccessoryMat and Operation are
        /// dereferenced directly, so both must be non-null lists.
        /// </summary>
        private void updateAssortment(Assortment a) {
            if (a == null) {
                return;
            }

            if (a.Producer != null) {
                a.Producer.usedCount++;
            }

            if (a.Currency != null) {
                a.Currency.usedCount++;
            }

            if (a.visualProp != null) {
                a.visualProp.usedCount++;
            }

            if (a.SectionContour != null) {
                a.SectionContour.increaseUsedCount(1);
            }

            // Accessory materials are resolved exactly as in updateMaterialProp.
            List<AccMaterialProp> vec = a.AccessoryMat;
            int i;
            for (i = 0; i < vec.Count; ++i) {
                AccMaterialProp acc = vec[i];
                MatTreeNode node;
                if (acc.path == null || acc.path.Length == 0) {
                    node = m_materialTree.getNode(6).find(acc.material.Name);
                } else {
                    node = m_materialTree.getNode(6).find(acc.material.Name, acc.path);
                }
                if (node != null) {
                    acc.material = (MaterialProp)node.Data;
                    acc.material.usedCount++;
                }
            }

            // Operations follow the same relink-or-remove rule as in updateMaterialProp, including
            // the step back after RemoveAt.
            List<AccOperationProp> list = a.Operation;
            for (i = 0; i < list.Count; ++i) {
                AccOperationProp op = list[i];
                ListObject tmp = getListObject(m_operationList, op.operation);
                if (tmp != null) {
                    op.operation = (OperationProp)tmp;
                    op.operation.usedCount++;
                    updateOperationProp(op.operation);
                } else {
                    list.RemoveAt(i);
                    --i;
                }
            }
        }

        /// <summary>
        /// Currency and block are relinked and counted only when their names are found, and
        /// otherwise left as they were. The producer becomes null when it is missing. Operations
        /// follow the relink-or-remove rule of updateCommonBinding.
        /// </summary>
        private void updateUserBinding(UserBinding bnd) {
            if (bnd == null) {
                return;
            }

            ListObject obj = getListObject(m_currencyList, bnd.CurencyProp);

            if (obj != null) {
                bnd.CurencyProp = (CurrencyProp)obj;
                bnd.CurencyProp.usedCount++;
            }
            obj = getListObject(m_blockList, bnd.Block);
            if (obj != null) {
                bnd.Block = (BlockObject)obj;
                bnd.Block.usedCount++;
            }

            if (bnd.Producer != null) {
                bnd.Producer = m_producerList.findObject(bnd.Producer.Name);
                if (bnd.Producer != null) {
                    bnd.Producer.usedCount++;
                }
            }

            if (bnd.OperationCount > 0) {
                AccOperationProp op;
                for (int i = 0; i < bnd.OperationCount; ++i) {
                    op = bnd.getOperation(i);
                    obj = getListObject(m_operationList, op.operation);
                    if (obj != null) {
                        op.operation = (OperationProp)obj;
                        updateOperationProp(op.operation);
                        op.operation.usedCount++;
                    } else {
                        bnd.removeOperation(i);
                        --i;
                    }
                }
            }
        }

        /// <summary>
        /// Runs updateCommonBinding on every entry of each of the nine arrays and skips arrays that
        /// are null. Null entries are ignored by updateCommonBinding.
        /// </summary>
        private void updateSimpleBinding(SimpleBnd.Binding bnd) {
            if (bnd == null) {
                return;
            }

            if (bnd.cork != null) {
                for (int i = 0; i < bnd.cork.Length; ++i) {
                    updateCommonBinding(bnd.cork[i]);
                }
            }
            if (bnd.cSunkScrew != null) {
                for (int i = 0; i < bnd.cSunkScrew.Length; ++i) {
                    updateCommonBinding(bnd.cSunkScrew[i]);
                }
            }
            if (bnd.cylScrew != null) {
                for (int i = 0; i < bnd.cylScrew.Length; ++i) {
                    updateCommonBinding(bnd.cylScrew[i]);
                }
            }
            if (bnd.woodScrew != null) {
                for (int i = 0; i < bnd.woodScrew.Length; ++i) {
                    updateCommonBinding(bnd.woodScrew[i]);
                }
            }
            if (bnd.dowel != null) {
                for (int i = 0; i < bnd.dowel.Length; ++i) {
                    updateCommonBinding(bnd.dowel[i]);
                }
            }
            if (bnd.sHoldA != null) {
                for (int i = 0; i < bnd.sHoldA.Length; ++i) {
                    updateCommonBinding(bnd.sHoldA[i]);
                }
            }
            if (bnd.fAngleA != null) {
                for (int i = 0; i < bnd.fAngleA.Length; ++i) {
                    updateCommonBinding(bnd.fAngleA[i]);
                }
            }
            if (bnd.fAngleB != null) {
                for (int i = 0; i < bnd.fAngleB.Length; ++i) {
                    updateCommonBinding(bnd.fAngleB[i]);
                }
            }
            if (bnd.hole != null) {
                for (int i = 0; i < bnd.hole.Length; ++i) {
                    updateCommonBinding(bnd.hole[i]);
                }
            }
        }

        /// <summary>
        /// Starts at tree itself and follows NextNode, recursing into each node's children before
        /// handling its own data. Nodes whose data is neither MaterialProp nor Assortment are
        /// skipped.
        /// </summary>
        private void updateMatTreeNode(MatTreeNode tree) {
            if (tree == null) {
                return;
            }

            for (MatTreeNode node = tree; node != null; node = node.NextNode) {
                updateMatTreeNode(node.FirstNode);
                ListObject data = node.Data;
                if (data is MaterialProp) {
                    updateMaterialProp((MaterialProp)data);
                } else if (data is Assortment) {
                    updateAssortment((Assortment)data);
                }
            }
        }

        /// <summary>
        /// Uses the same walk as setBindingTreeNodeUsedToZero; nodes whose UserBinding is null are
        /// skipped.
        /// </summary>
        private void updateBindingTreeNode(BindingTreeNode tree) {
            if (tree == null) {
                return;
            }

            for (BindingTreeNode node = tree; node != null; node = node.NextNode) {
                if (node.isFolder) {
                    updateBindingTreeNode(node.FirstNode);
                } else {
                    UserBinding bnd = node.Data;
                    if (bnd != null) {
                        updateUserBinding(bnd);
                    }
                }
            }
        }

        /// <summary>
        /// All counts are set to zero before any counting, so each count reflects only the
        /// references found in this pass. The simple bindings are then counted, followed by the
        /// material tree and both binding trees.
        /// </summary>
        virtual public void updateData() {
            setListMatUsedToZero(m_visualPropList);
            setListMatUsedToZero(m_textureList);
            setListMatUsedToZero(m_producerList);
            setListMatUsedToZero(m_currencyList);
            setListMatUsedToZero(m_operationList);
            setListMatUsedToZero(m_blockList);

            setMatTreeNodeUsedToZero(m_materialTree);
            setContTreeNodeUsedToZero(m_contourTree);
            setBindingTreeNodeUsedToZero(m_aTree);
            setBindingTreeNodeUsedToZero(m_cTree);

            updateSimpleBinding(m_binding);

            updateMatTreeNode(m_materialTree);
            updateBindingTreeNode(m_aTree);
            updateBindingTreeNode(m_cTree);
        }

        private ListMat m_visualPropList;
        private ListMat m_textureList;
        private ListMat m_producerList;
        private ListMat m_currencyList;
        private ListMat m_operationList;
        private SimpleBnd.Binding m_binding;
        private BindingTreeNode m_aTree;
        private BindingTreeNode m_cTree;
        private ListMat m_blockList;
        private MatTreeNode m_materialTree;
        private ContourTreeNode m_contourTree;
    }
}

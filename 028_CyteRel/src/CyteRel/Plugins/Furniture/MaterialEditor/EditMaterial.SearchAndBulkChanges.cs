/*
 * Searches, highlights, checks and bulk-edits materials and assortments held in the editor's tree
 * views. A search reads its criteria from a modal dialog and runs SearchMaterial.tryFind under the
 * chosen tree node. It stores the hits in _findMaterialList, which OnMarkMaterials highlights and
 * OnCancelSearch clears; the database test reuses the same list to mark nodes whose textures are
 * missing. Bulk changes to operations and accessory materials follow one pattern: collect distinct
 * entries from the selected node and everything below it, let a dialog build a change list, then
 * apply that list to each node's own list. FindProdusers and FindCurrency walk the MatTreeNode
 * model (m_materialTree) rather than a TreeView.
 */
using CyteRel.Plugins.Furniture.Operation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using fo;
using fo.material;
using fo.ui;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.MaterialEditor {

    public partial class EditMaterial : Form {

        /// <summary>
        /// Stores _editProp as the new appearance of the object in _data. For a material, the slot
        /// is chosen by which button is being edited: face, back or edge. For an assortment, it
        /// becomes its single visualProp. _editProp and _editButton must be set on entry, and all
        /// four edit fields are reset to null at the end, so they must be set again before the next
        /// call. If _editButton is none of the three buttons, a material keeps its appearances.
        /// </summary>
        public void OnNewAppirance() {
            // The edited button's caption becomes the name of the appearance just chosen.
            _editButton.Text = _editProp.Name;

            MaterialProp mat = _data as MaterialProp;
            if (mat != null) {
                if (_editButton == btFace) mat.face = _editProp;
                else if (_editButton == btBack) mat.back = _editProp;
                else if (_editButton == btEdge) mat.edge = _editProp;
            } else {
                Assortment assort = _data as fo.material.Assortment;
                if (assort != null) {
                    assort.visualProp = _editProp;
                }
            }

            // Called only after the assignment above, so both calls see the new appearance.
            getMaterial(false);
            updatePrewiewMaterial();

            // Clearing these ends the current edit, so a later call cannot write into a stale
            // slot.
            _editButton = null;
            _editNode = null;
            _editProp = null;
            _editMatNode = null;
        }

        /// <summary>
        /// Runs when the form moves: it re-evaluates the cancel-search button from the current hit
        /// list and repositions the preview.
        /// </summary>
        void EditMaterial_move(object source, EventArgs e)
        {
            btnCancelSearch.Enabled = _findMaterialList.Count > 0;
            setPreviewLocation();
        }

        public fo.material.ListMat VisualPropList { get { return _visualPropList; } }
        public fo.material.ListMat TextureList { get { return _textureList; } }

        public MatTreeNode MaterialTree {
            get { return m_materialTree; }
        }

        /// <summary>
        /// Shows the search dialog and collects its criteria. It picks the tree of the active tab
        /// and starts the search from the selected node, or from the first top-level node when
        /// nothing is selected. It then replaces the previous highlight with the new hits. A
        /// cancelled dialog or an empty tree ends the method without touching the current marks.
        /// </summary>
        void OnSearchMaterial(object sender, EventArgs e) {
            SearchMaterialForm form = new SearchMaterialForm(_producerList);

            DialogResult res = _ctxt.ShowModalForm(form);
            if (res != DialogResult.OK) return;

            // Every criterion is read whether or not it is enabled, so tryFind always receives all
            // six values; a disabled text criterion becomes String.Empty and a disabled thickness
            // becomes NaN.
            bool useName = form.chkName.Checked;
            bool useCode = form.chkCode.Checked;
            bool useComment = form.chkComment.Checked;
            bool useProduser = form.chkProduser.Checked;
            bool searchThickness = form.chkThickness.Checked;

            string name = useName ? form.edtName.Text : String.Empty;
            string code = useCode ? form.edtCode.Text : String.Empty;
            string comment = useComment ? form.edtComment.Text : String.Empty;
            string producer = useProduser ? form.cmbProduser.Text : String.Empty;
            double thickness = searchThickness ? form.Thickness : Double.NaN;

            // All values are copied out of the dialog above, so it can be disposed before the
            // search runs.
            bool isFolder = form.chkInFolders.Checked;
            // форма больше не нужна
            form.Dispose(); form = null;
            
            TreeView myTreeView = treeViewMat;
            // The tab index is kept in m_curTabPage; index 0 keeps treeViewMat, and any index
            // other than 0 to 3 throws ApplicationException.
            m_curTabPage = tabCtrl.SelectedIndex;

            TreeNode root = treeViewMat.SelectedNode;
            if (m_curTabPage != 0) { // не в главном дереве
                // page: mainMat - 1, matOp - 2, matFave- 3
                if (m_curTabPage == 3) { // избранные материалы
                    root = treeViewMatToFav.SelectedNode;
                    myTreeView = treeViewMatToFav;
                } else if (m_curTabPage == 1) { // материалы отчетов
                    root = treeViewMainMat.SelectedNode;
                    myTreeView = treeViewMainMat;
                } else if (m_curTabPage == 2) { // операции
                    root = treeViewMatOp.SelectedNode;
                    myTreeView = treeViewMatOp;
                } else {
                    throw new ApplicationException("Illegal tab page index");
                }
            }

            // With no selection the search covers the whole tree from its first top-level node.
            if (root == null) {
                if (myTreeView.Nodes.Count == 0) return;
                root = myTreeView.Nodes[0];  // always root
            } else {
                // A selected node without children is a single material, so the search widens to
                // its parent; for example, selecting one board inside a folder searches that whole
                // folder.
                if (root.FirstNode == null) root = root.Parent; // folder!
            }

            SearchMaterial srch = new SearchMaterial();
            List<TreeNode> list = srch.tryFind(root
                , name
                , code
                , comment
                , producer
                , thickness
                , isFolder
            );

            // Old marks are reset only when something was found, so a search with no hits leaves
            // the previous highlight in place.
            if (list.Count > 0) {
                // The reset must come before AddRange, because OnCancelSearch unmarks every node
                // in _findMaterialList and then clears it; in the other order the new hits would
                // be wiped at once.
                OnCancelSearch(null, EventArgs.Empty); // previous reset
                _findMaterialList.AddRange(list);
                OnMarkMaterials();
            } else {
                MessageBox.Show(foStrings.ID_nothing_found);
            }

            // reset to initial state
            myTreeView.SelectedNode = root; 
            btnCancelSearch.Enabled = _findMaterialList.Count > 0;
        }

        /// <summary>
        /// Switches a node between the highlight font and the normal font. When marking, it expands
        /// every ancestor so the node is visible; unmarking does not collapse anything.
        /// </summary>
        void MarkNode(TreeNode node, bool mark) {

            node.NodeFont = mark ? _markFont : _normFont;

            // Assigning the same text again makes the TreeView re-measure the label under the new
            // font.
            node.Text = node.Text;

            if (mark) {
                TreeNode parent = node;
                while ((parent = parent.Parent) != null) parent.Expand();
            }
        }

        /// <summary>
        /// Highlights every node in _findMaterialList and does nothing for an empty list.
        /// treeViewMat is collapsed first, so after marking only the branches that lead to hits
        /// stay expanded. BeginUpdate and EndUpdate enclose the loop so the tree is redrawn once,
        /// not once per node.
        /// </summary>
        void OnMarkMaterials() {
            if (_findMaterialList.Count == 0) return;

            Cursor oldCursor = Cursor.Current;
            Cursor = Cursors.WaitCursor;

            treeViewMat.BeginUpdate();
            treeViewMat.CollapseAll();

            for (int index = 0; index < _findMaterialList.Count; index++) {
                TreeNode node = _findMaterialList[index];
                MarkNode(node, true);
            }
            treeViewMat.EndUpdate();
            btnCancelSearch.Enabled = _findMaterialList.Count > 0;

            Cursor = oldCursor;
        }

        /// <summary>
        /// Restores the normal font on every listed node, then empties the list and disables the
        /// cancel button. Other methods call it with a null sender as a reset before loading new
        /// hits. Branches expanded by marking stay expanded.
        /// </summary>
        void OnCancelSearch(object sender, EventArgs e) {

            Cursor oldCursor = Cursor.Current;
            Cursor = Cursors.WaitCursor;

            treeViewMat.BeginUpdate();
            for (int index = 0; index < _findMaterialList.Count; index++) {
                TreeNode node = _findMaterialList[index];
                MarkNode(node, false);
            }
            treeViewMat.EndUpdate();

            Cursor = oldCursor;

            _findMaterialList.Clear();
            btnCancelSearch.Enabled = false;
        }

        /// <summary>
        /// Поиск по производителям.
        /// </summary>
        private void CollectProdusers(MatTreeNode root, ListObject findProduser, List<ListObject> result) {

            // Depth-first over the model tree: each child is tested, then its own children are
            // searched before the next sibling. The result is therefore in pre-order, and the root
            // passed in is never tested itself.
            for (MatTreeNode node = root.FirstNode; node != null; node = node.NextNode) {
                if (node != null) {
                    ListObject lo = node.Data;
                    // Only materials and assortments are compared. Other node data, such as a
                    // folder, is skipped but still searched through by the recursive call below.
                    // Null producers never match.
                    if (lo is MaterialProp || lo is Assortment) {
                        MaterialProp mat = lo as MaterialProp;
                        if (mat != null) {
                            if (mat.producer != null && mat.producer.Equals(findProduser))
                                result.Add(lo);
                        } else {
                            Assortment sortiment = lo as Assortment;
                            if (sortiment.Producer != null && sortiment.Producer.Equals(findProduser)) 
                                result.Add(lo);
                        }
                    }

                    CollectProdusers(node, findProduser, result); 
                }
            }
        }

        /// <summary>
        /// Returns every material or assortment under m_materialTree whose producer Equals
        /// findProduser. The result is an empty list when there is no tree.
        /// </summary>
        internal List<ListObject> FindProdusers(ListObject findProduser) {
            List<ListObject> result = new List<ListObject>();

            MatTreeNode root = m_materialTree;
            if (root == null) return result;

            CollectProdusers(root, findProduser, result);
            return result;
        }

        /// <summary>
        /// Поиск валютам.
        /// </summary>
        private void CollectCurrency(MatTreeNode root, ListObject findCurrency, List<ListObject> result) {

            // Same pre-order walk as CollectProdusers, comparing the currency of each material or
            // assortment with Equals; null currencies are skipped.
            for (MatTreeNode node = root.FirstNode; node != null; node = node.NextNode) {
                if (node != null) {
                    ListObject lo = node.Data;
                    if (lo is MaterialProp || lo is Assortment) {
                        MaterialProp mat = lo as MaterialProp;
                        if (mat != null) {
                            if (mat.currency != null && mat.currency.Equals(findCurrency)) 
                                result.Add(lo);
                        } else {
                            Assortment sortiment = lo as Assortment;
                            if (sortiment.Currency != null && sortiment.Currency.Equals(findCurrency)) 
                                result.Add(lo);
                        }
                    }

                    CollectCurrency(node, findCurrency, result);
                }
            }
        }

        /// <summary>
        /// Returns every material or assortment under m_materialTree whose currency Equals
        /// findCurrency. The result is an empty list when there is no tree, and the root is not
        /// tested itself.
        /// </summary>
        internal List<ListObject> FindCurrency(ListObject findCurrency) {
            List<ListObject> result = new List<ListObject>();
            MatTreeNode root = m_materialTree;
            if (root == null) return result;

            CollectCurrency(root, findCurrency, result);
            return result;
        }

        /// <summary>
        /// Rebuilds the favourites list for the new short-name setting and swaps the toggle image.
        /// The tooltip toggle is visible only while the short-name box is both visible and checked.
        /// </summary>
        void ShortNameChanged(object sender, EventArgs e) {
            setCurrentFavouriteList();

            chkShortName.Image = chkShortName.Checked 
                ? Properties.Resources.layout_x32
                : Properties.Resources.layout_content_x32;

            chkShowToolTips.Visible = chkShortName.Visible && chkShortName.Checked;
        }

        void ShowToolTips(object sender, EventArgs e) {
            chkShowToolTips.Image = chkShowToolTips.Checked
                ? Properties.Resources.Properties_32x32
                : Properties.Resources.NoProperties_x32;
        }

        /// <summary>
        /// Shows the full name of the favourite under the mouse, but only while both short names
        /// and tooltips are on. old_node holds the last node hovered, so the tooltip is reset only
        /// when the pointer moves onto a different node, not on every mouse move.
        /// </summary>
        void FavoriteOnMouseMove(object sender, MouseEventArgs e) {
            
            if (!chkShortName.Checked || !chkShowToolTips.Checked) {
                toolTip.SetToolTip(treeViewFav, string.Empty);
                return;
            }

            TreeNode node = treeViewFav.GetNodeAt(e.X, e.Y);
            if (node == old_node) return;
            old_node = node;
            if (old_node == null) {
                toolTip.SetToolTip(treeViewFav, string.Empty);
                return;
            }
            string fullname = string.Empty;

            // A node whose Tag is not a MatTreeNode gets an empty tooltip.
            MatTreeNode child = old_node.Tag as MatTreeNode;
            if (child != null) {
                ListObject lo = child.Data;
                fullname = lo.Name;
            }
            toolTip.SetToolTip(treeViewFav, fullname);
        }

        /// <summary>
        /// Resolves the texture name against materialDIR and reports whether that file exists; for
        /// example, "oak.jpg" is looked up as materialDIR combined with "oak.jpg".
        /// </summary>
        bool findTexture(string texture) {
            string texName = System.IO.Path.Combine(materialDIR, texture);

            if (System.IO.File.Exists(texName)) return true;
            return false;
        }

        /// <summary>
        /// Returns true when the appearance names a texture or reflection map whose file is
        /// missing, and records each missing name once in texturesList. If the texture is missing,
        /// the method returns before looking at refl_map, so a missing reflection map in the same
        /// appearance is not listed. A null appearance counts as fine.
        /// </summary>
        bool CheckVisualProp(VisualProp test, List<string> texturesList) {
            if (test == null) return false;

            if (test.texture != null && !string.IsNullOrEmpty(test.texture.Name)) {
                string texture = test.texture.Name;
                if (!findTexture(texture)) {
                    if (!texturesList.Contains(texture)) texturesList.Add(texture);
                    return true;
                }
            }

            if (test.refl_map != null && !string.IsNullOrEmpty(test.refl_map.Name)) {
                string refMap = test.refl_map.Name;
                if (!findTexture(refMap)) {
                    if (!texturesList.Contains(refMap)) texturesList.Add(refMap);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Deletes from the material's own list every entry with no operation or with a norm that
        /// is NaN, zero or negative; for example, norms 2, 0 and NaN leave only the first entry.
        /// The deletions happen in a second pass, so the index loop over the list is not disturbed
        /// while it runs.
        /// </summary>
        void CheckOperations(List<AccOperationProp> operation) {
            if (operation == null) return;
            List<AccOperationProp> rem = new List<AccOperationProp>();

            for (int opr = 0; opr < operation.Count; opr++) {
                AccOperationProp acc_opr = operation[opr];
                if (acc_opr.operation == null || Double.IsNaN(acc_opr.normValue) || acc_opr.normValue <= 0) {
                    rem.Add(acc_opr);
                }
            }

            for (int opr = 0; opr < rem.Count; opr++) operation.Remove(rem[opr]);
        }

        /// <summary>
        /// Tests one tree node during the database check. The node's Tag must be a MatTreeNode with
        /// data; any other node is skipped.
        /// </summary>
        void CheckNode(TreeNode root, List<TreeNode> nodeList, List<string> texturesList) {
            object tag = root.Tag;
            if (tag == null) return;
            MatTreeNode node = tag as MatTreeNode;
            if (node == null) return;
            ListObject lo = node.Data;
            if (lo == null) return;

            if (lo is MaterialProp) {
                MaterialProp mat = (MaterialProp)lo;
                // This check changes data: invalid operations are removed from the material
                // whether or not the user later chooses to mark anything.
                CheckOperations(mat.operation);
                bool addNode = CheckVisualProp(mat.face, texturesList);
                // The compound |= always evaluates the call, so back and edge are checked even
                // after face failed, and every missing texture gets recorded.
                addNode |= CheckVisualProp(mat.back, texturesList);
                addNode |= CheckVisualProp(mat.edge, texturesList);
                if (addNode) nodeList.Add(root);
            } else if (lo is Assortment) {
                Assortment assort = (Assortment)lo;
                if(assort.visualProp!=null){
                    bool addNode = CheckVisualProp(assort.visualProp, texturesList);
                    if (addNode) nodeList.Add(root);
                }
            }
        }

        /// <summary>
        /// Recursively applies CheckNode to root, to the siblings that follow it, and to the nodes
        /// below them.
        /// </summary>
        void TestNodes(TreeNode root, List<TreeNode> nodeList, List<string> texturesList) {
            while (root != null) {
                CheckNode(root, nodeList, texturesList);

                for (TreeNode node = root.FirstNode; node != null; node = node.NextNode) {
                    TestNodes(node, nodeList, texturesList);
                }
                root = root.NextNode;
            }
        }

        /// <summary>
        /// Runs the database check over treeViewMat from its first top-level node. It then asks two
        /// separate questions: whether to mark the flagged nodes, which replaces any current search
        /// marks, and whether to write each missing texture name to the trace output. The texture
        /// question can only come up when some node was flagged, because names are recorded only
        /// together with a flagged node.
        /// </summary>
        void OnTestBank(object sender, EventArgs e) {
            if (m_materialTree == null) return;
            if (treeViewMat.Nodes.Count == 0) return;
            List<TreeNode> nodeList = new List<TreeNode>();
            List<string> texturesList = new List<string>();
            TreeNode root = treeViewMat.Nodes[0];

            Cursor = Cursors.WaitCursor;
            TestNodes(root, nodeList, texturesList);
            Cursor = Cursors.Arrow;

            if (nodeList.Count > 0) {
                DialogResult result = MessageBox.Show
                    (foStrings.TestDataBankMark,
                    foStrings.TestDataBank,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                if (result == System.Windows.Forms.DialogResult.Yes) {
                    OnCancelSearch(null, EventArgs.Empty); // previous reset
                    _findMaterialList.AddRange(nodeList);
                    OnMarkMaterials();
                }

                if (texturesList.Count > 0) {
                    result = MessageBox.Show
                        (foStrings.TestDataBankTrace,
                        foStrings.TestDataBank,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    if (result == System.Windows.Forms.DialogResult.Yes) {
                        for (int num = 0; num < texturesList.Count; num++) {
                            string texture = texturesList[num];
                            string trace = foStrings.strTexture + " <" + texture + "> " + foStrings.NotFind1;
                            bCAD.traceMessage(trace);
                        }
                    }
                }
            } else {
                MessageBox.Show(foStrings.ID_ProblemsNotFound);
            }
            System.GC.Collect();
        }

        /// <summary>
        /// Adds the accessory entry to every material below a folder node. A child without children
        /// is resolved to its MatTreeNode through setNodeIndex, getFullNodePath and getMatTreeNode.
        /// A child that has children, or one that cannot be resolved, is treated as a folder and
        /// recursed into. The same add instance is appended to each material, and m_matMainSel is
        /// left holding the value for the last child visited.
        /// </summary>
        void setFolderMaterial(TreeNode node, AccMaterialProp add, double norm) {
            for (TreeNode nextNode = node.FirstNode; nextNode != null; nextNode = nextNode.NextNode) {
                MatTreeNode lastNode = null;
                m_matMainSel = (nextNode.FirstNode == null);

                if (m_matMainSel) {
                    setNodeIndex(nextNode);

                    string[] path = getFullNodePath(nextNode);
                    lastNode = getMatTreeNode(m_nodeIndex, path, nextNode.Text);
                }

                if (lastNode == null) {
                    setFolderMaterial(nextNode, add, norm);
                } else { // материал
                    // Loads the resolved material's accessory list into m_accMatList, so
                    // setMaterial works on that material's list.
                    getMaterialAccList(lastNode);
                    setMaterial(add, norm, false);
                }
            }
        }

        /// <summary>
        /// Appends add to m_accMatList unless an entry that Equals it is already there. usedCount
        /// is raised only when the entry is actually added, so repeating the operation does not
        /// inflate it. The displayed accessory list is refreshed only when update is true.
        /// </summary>
        void setMaterial(AccMaterialProp add, double norm, bool update) {
            bool empty = true;

            for (int num = 0; num < m_accMatList.Count; num++) {
                if (add.Equals(m_accMatList[num])) {
                    empty = false;
                    break;
                }
            }

            if (empty) {
                m_accMatList.Add(add);
                add.material.usedCount++;

                if(update) {
                    setMaterialAcc();
                }
            }
        }

        /// <summary>
        /// Attaches the material selected in treeViewMatAcc as an accessory material. The full node
        /// path is used to look the material up in view 6, while upPath is stored in the new entry;
        /// a non-material selection is ignored. When the selected node in treeViewMainMat is a
        /// folder, the user enters a norm that applies to every material below it. Otherwise only
        /// the current material gets the entry.
        /// </summary>
        void butSetMatAcc_click(object source, EventArgs e) {
            TreeNode node = treeViewMatAcc.SelectedNode;
            if (node == null) return;

            string[] path = getFullNodePath(node);
            string[] upPath = removeFirstStringFromPath(path);

            MatTreeNode lastNode = getMatTreeNode(6, path, node.Text);
            if (!(lastNode.Data is MaterialProp)) return;
            MaterialProp matLast = (MaterialProp)lastNode.Data;

            AccMaterialProp add = new AccMaterialProp(matLast, upPath);

            TreeNode selectopernode = treeViewMainMat.SelectedNode;

            //остальных элементов
            if (selectopernode != null && selectopernode.FirstNode != null) {
                string name = FurUtil.getFullName(add.material.Name, add.path, true, null);
                Operation.SetOperationNorm form = new Operation.SetOperationNorm(selectopernode.Text, name, false);
                DialogResult result = _ctxt.ShowModalForm(form);
                if (result != System.Windows.Forms.DialogResult.OK) return;
                double norma = form.Norm();
                // A NaN or negative norm falls back to 1, while zero is kept; for example,
                // entering -2 gives a norm of 1.
                if (Double.IsNaN(norma) || norma < 0) norma = 1;
                add.normValue = norma;

                setFolderMaterial(selectopernode, add, norma);
            }

            //одного элемента
            else {
                setMaterial(add, 1.0f, true);
            }
        }

        /// <summary>
        /// Merges add into operationList, skipping any entry whose operation isEqual one already
        /// present. The first occurrence wins, so its norm is the one kept. A null add is ignored.
        /// </summary>
        void tryAddOperations(List<AccOperationProp> operationList, List<AccOperationProp> add) {
            if (add == null) return;

            for (int opr = 0; opr < add.Count; opr++) {
                AccOperationProp acc_opr = add[opr];
                bool exist = false;
                for (int i = 0; i < operationList.Count; i++) {
                    AccOperationProp exist_op = operationList[i];
                    if (exist_op.operation.isEqual(acc_opr.operation)) {
                        exist = true;
                        break;
                    }
                }
                if (!exist) {
                    operationList.Add(acc_opr);
                }
            }
        }

        /// <summary>
        /// Collects the operations of one node's material or assortment; nodes without a
        /// MatTreeNode tag or data contribute nothing.
        /// </summary>
        void CheckNodeOperations(TreeNode root, List<AccOperationProp> operationList) {
            object tag = root.Tag;
            if (tag == null) return;
            MatTreeNode node = tag as MatTreeNode;
            if (node == null) return;
            ListObject lo = node.Data;
            if (lo == null) return;

            if (lo is MaterialProp) {
                MaterialProp mat = (MaterialProp)lo;
                tryAddOperations(operationList, mat.operation);
            } else if (lo is Assortment) {
                Assortment assort = (Assortment)lo;
                tryAddOperations(operationList, assort.Operation);
            }
        }

        /// <summary>
        /// Recursively collects operations from root, from the siblings that follow it, and from
        /// the nodes below them.
        /// </summary>
        void CollectNodesOperations(TreeNode root, List<AccOperationProp> operationList) {
            while (root != null) {
                CheckNodeOperations(root, operationList);

                for (TreeNode node = root.FirstNode; node != null; node = node.NextNode) {
                    CollectNodesOperations(node, operationList);
                }
                root = root.NextNode;
            }
        }

        /// <summary>
        /// Applies a change list to one operation list in place. Only the first change whose _oldOp
        /// matches an entry is applied to it. A null _newOp deletes the entry. If _newOp is already
        /// in the list, the entry is deleted so the operation does not appear twice. Otherwise the
        /// entry is replaced at the same index.
        /// </summary>
        void tryChangeOperations(List<AccOperationProp> operationList, Operation.ChangeOperationList changeList) {
            if (changeList == null || operationList == null) return;

            List<ChangeOperation> list = changeList.List;
            for (int opr = 0; opr < operationList.Count; opr++) {
                AccOperationProp acc_opr = operationList[opr];
                for (int i = 0; i < list.Count; i++) {
                    ChangeOperation exist_op = list[i];
                    if (!acc_opr.operation.isEqual(exist_op._oldOp)) continue;
                    if (exist_op._newOp == null) { // remove
                        operationList.Remove(acc_opr);
                        // Stepping back one index makes the loop look next at the element that
                        // moved into this slot, so it is not skipped.
                        opr--;
                        break;
                    } else {
                        // test for presence
                        bool presence = false;
                        for (int j = 0; j < operationList.Count; j++) {
                            AccOperationProp old_op = operationList[j];
                            if (!old_op.operation.isEqual(exist_op._newOp)) continue;
                            presence = true;
                            break;
                        }

                        if (presence) { // remove
                            operationList.Remove(acc_opr);
                            opr--;
                            break;
                        } else { // replace
                            // The replacement is built from the old entry with only its operation
                            // swapped; for example, with [A, B] the change A to C gives [C, B],
                            // while the change A to B gives [B].
                            AccOperationProp new_op = new AccOperationProp(acc_opr);
                            new_op.operation = exist_op._newOp;
                            operationList.Remove(acc_opr);
                            operationList.Insert(opr, new_op);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the change list to one node's material or assortment operations; nodes without a
        /// MatTreeNode tag or data are skipped.
        /// </summary>
        void CheckNodeOperations(TreeNode root, Operation.ChangeOperationList changeList) {
            object tag = root.Tag;
            if (tag == null) return;
            MatTreeNode node = tag as MatTreeNode;
            if (node == null) return;
            ListObject lo = node.Data;
            if (lo == null) return;

            if (lo is MaterialProp) {
                MaterialProp mat = (MaterialProp)lo;
                tryChangeOperations(mat.operation, changeList);
            } else if (lo is Assortment) {
                Assortment mat = (Assortment)lo;
                tryChangeOperations(mat.Operation, changeList);
            }
        }

        /// <summary>
        /// Recursively applies the change list to root, to the siblings that follow it, and to the
        /// nodes below them.
        /// </summary>
        void ChangeNodesOperations(TreeNode root, Operation.ChangeOperationList changeList) {
            while (root != null) {
                CheckNodeOperations(root, changeList);

                for (TreeNode node = root.FirstNode; node != null; node = node.NextNode) {
                    ChangeNodesOperations(node, changeList);
                }
                root = root.NextNode;
            }
        }

        /// <summary>
        /// Bulk-replaces operations for the node selected in treeViewMatOp and everything below it.
        /// The distinct operations in use are collected first and shown in the dialog together with
        /// _operationList as the choices. The returned change list is then applied to the same set
        /// of nodes, and the operation view is refreshed. A warning ends the method when nothing
        /// was collected or no change was made.
        /// </summary>
        void OnChangeOperations(object sender, EventArgs e) {
            TreeNode selectMaterialNode = treeViewMatOp.SelectedNode;
            if (selectMaterialNode == null) return;
            List<AccOperationProp> operationList = new List<AccOperationProp>();
            // source node
            CheckNodeOperations(selectMaterialNode, operationList);
            // children nodes
            for (TreeNode child = selectMaterialNode.FirstNode; child != null; child = child.NextNode) {
                CollectNodesOperations(child, operationList);
            }

            if (operationList.Count == 0) {
                MessageBox.Show(this, Properties.Strings.IDS_NoOperations
                    , Properties.Strings.IDS_Info
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                return;
            }

            Operation.ChangeOperationForm form = new Operation.ChangeOperationForm();
            form.SetOperationList(operationList, _operationList);
            DialogResult res = _ctxt.ShowModalForm(form);
            if (res != DialogResult.OK) return;

            Operation.ChangeOperationList changeList = form._finalList;

            if (changeList == null || changeList.Count == 0) {
                MessageBox.Show(this, Properties.Strings.IDS_NoOperations
                    , Properties.Strings.IDS_Info
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                return;
            }

            // source node
            CheckNodeOperations(selectMaterialNode, changeList);
            // children nodes
            for (TreeNode child = selectMaterialNode.FirstNode; child != null; child = child.NextNode) {
                ChangeNodesOperations(child, changeList);
            }

            setMaterialOp();
        }

        /// <summary>
        /// Merges add into materialList, skipping any entry that Equals one already present; a null
        /// add is ignored.
        /// </summary>
        void tryAddMaterial(List<AccMaterialProp> materialList, List<AccMaterialProp> add) {
            if (add == null) return;

            for (int opr = 0; opr < add.Count; opr++) {
                AccMaterialProp acc_opr = add[opr];
                bool exist = false;
                for (int i = 0; i < materialList.Count; i++) {
                    AccMaterialProp exist_op = materialList[i];
                    if (exist_op.Equals(acc_opr)) {
                        exist = true;
                        break;
                    }
                }
                if (!exist) {
                    materialList.Add(acc_opr);
                }
            }
        }

        /// <summary>
        /// Collects the accessory materials of one node's material or assortment; nodes without a
        /// MatTreeNode tag or data contribute nothing.
        /// </summary>
        void CheckNodeMaterials(TreeNode root, List<AccMaterialProp> materialList) {
            object tag = root.Tag;
            if (tag == null) return;
            MatTreeNode node = tag as MatTreeNode;
            if (node == null) return;
            ListObject lo = node.Data;
            if (lo == null) return;

            if (lo is MaterialProp) {
                MaterialProp mat = (MaterialProp)lo;
                tryAddMaterial(materialList, mat.accessoryMat);
            } else if (lo is Assortment) {
                Assortment asort = (Assortment)lo;
                tryAddMaterial(materialList, asort.AccessoryMat);
            }
        }

        /// <summary>
        /// Recursively collects accessory materials from root, from the siblings that follow it,
        /// and from the nodes below them.
        /// </summary>
        void CollectNodesMaterials(TreeNode root, List<AccMaterialProp> materialList) {
            while (root != null) {
                CheckNodeMaterials(root, materialList);

                for (TreeNode node = root.FirstNode; node != null; node = node.NextNode) {
                    CollectNodesMaterials(node, materialList);
                }
                root = root.NextNode;
            }
        }

        /// <summary>
        /// Applies a material change list in place, matching whole entries with Equals. A null
        /// _newMat deletes the entry, and so does a _newMat that is already present. Otherwise a
        /// replacement is inserted at the same index. Unlike the operation version, the replacement
        /// is built from _newMat itself, not from the old entry.
        /// </summary>
        void tryChangeMaterial(List<AccMaterialProp> operationList, Operation.ChangeMaterialList changeList) {
            if (changeList == null || operationList == null) return;

            List<Operation.ChangeMaterial> list = changeList.List;
            for (int opr = 0; opr < operationList.Count; opr++) {
                AccMaterialProp acc_opr = operationList[opr];
                for (int i = 0; i < list.Count; i++) {
                    Operation.ChangeMaterial exist_op = list[i];
                    if (!acc_opr.Equals(exist_op._oldMat)) continue;
                    if (exist_op._newMat == null) { // remove
                        operationList.Remove(acc_opr);
                        opr--;
                        break;
                    } else {
                        // test for presence
                        bool presence = false;
                        for (int j = 0; j < operationList.Count; j++) {
                            AccMaterialProp old_op = operationList[j];
                            if (!old_op.Equals(exist_op._newMat)) continue;
                            presence = true;
                            break;
                        }

                        if (presence) { // remove
                            operationList.Remove(acc_opr);
                            opr--;
                            break;
                        } else { // replace
                            AccMaterialProp new_op = new AccMaterialProp(exist_op._newMat);
                            operationList.Remove(acc_opr);
                            operationList.Insert(opr, new_op);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the material change list to one node's material or assortment accessory list;
        /// nodes without a MatTreeNode tag or data are skipped.
        /// </summary>
        void CheckNodeMaterials(TreeNode root, Operation.ChangeMaterialList changeList) {
            object tag = root.Tag;
            if (tag == null) return;
            MatTreeNode node = tag as MatTreeNode;
            if (node == null) return;
            ListObject lo = node.Data;
            if (lo == null) return;

            if (lo is MaterialProp) {
                MaterialProp mat = (MaterialProp)lo;
                tryChangeMaterial(mat.accessoryMat, changeList);
            } else if (lo is Assortment) {
                Assortment mat = (Assortment)lo;
                tryChangeMaterial(mat.AccessoryMat, changeList);
            }
        }

        /// <summary>
        /// Recursively applies the material change list to root, to the siblings that follow it,
        /// and to the nodes below them.
        /// </summary>
        void ChangeNodesMaterials(TreeNode root, Operation.ChangeMaterialList changeList) {
            while (root != null) {
                CheckNodeMaterials(root, changeList);

                for (TreeNode node = root.FirstNode; node != null; node = node.NextNode) {
                    ChangeNodesMaterials(node, changeList);
                }
                root = root.NextNode;
            }
        }

		/// <summary>
		/// Bulk-replaces accessory materials for the node selected in treeViewMainMat and
		/// everything below it. The dialog receives m_materialView[3] as the source of replacement
		/// choices. After the changes are applied, only a selected single material has its
		/// accessory list reloaded and redrawn; a folder selection is not refreshed here.
		/// </summary>
		void OnChangeMaterials(object sender, EventArgs e) {
            TreeNode selectMaterialNode = treeViewMainMat.SelectedNode;
            if (selectMaterialNode == null) return;
            List<AccMaterialProp> materialList = new List<AccMaterialProp>();
            // source node
            CheckNodeMaterials(selectMaterialNode, materialList);
            // children nodes
            for (TreeNode child = selectMaterialNode.FirstNode; child != null; child = child.NextNode) {
                CollectNodesMaterials(child, materialList);
            }

            if (materialList.Count == 0) {
                MessageBox.Show(this, Properties.Strings.IDS_NoMaterials
                    , Properties.Strings.IDS_Info
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                return;
            }

            Operation.ChangeMaterialForm form = new Operation.ChangeMaterialForm();
            form.SetMaterialList(materialList, m_materialView[3]);

            DialogResult res = _ctxt.ShowModalForm(form);
            if (res != DialogResult.OK) return;

            Operation.ChangeMaterialList changeList = form._finalList;

            if (changeList == null || changeList.Count == 0) {
                MessageBox.Show(this, Properties.Strings.IDS_NoMaterials
                    , Properties.Strings.IDS_Info
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                return;
            }

            // source node
            CheckNodeMaterials(selectMaterialNode, changeList);
            // children nodes
            for (TreeNode child = selectMaterialNode.FirstNode; child != null; child = child.NextNode) {
                ChangeNodesMaterials(child, changeList);
            }

            if (selectMaterialNode.FirstNode == null) {
                // refresh material not folder
                MatTreeNode mat_node_vis = selectMaterialNode.Tag as MatTreeNode;
                getMaterialAccList(mat_node_vis);
                setMaterialAcc();
            }
		}
	}
}

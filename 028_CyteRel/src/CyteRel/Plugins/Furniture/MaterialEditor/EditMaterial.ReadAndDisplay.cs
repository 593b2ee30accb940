/*
 * Loads the material editor's data from the data bank directory into in-memory lists and trees,
 * shows those models in the form's tree views, combo boxes, list box and list views, and writes
 * edited control values back into the selected material. readData fixes the load order: contours,
 * then materials, old-material import, favourites, combo fills and operations, with binding data
 * last. Tree building starts from the MatTreeNode model: createTree(MatTreeNode) returns four
 * WinForms roots indexed by INDEXES, and setNodesToViews places them into a detail view and an
 * optional accessory view. The shared _data field decides whether the set/get methods take the
 * MaterialProp branch or the Assortment branch. The per-node operation and accessory lists are
 * staged in m_matOpList and m_accMatList before their list views are filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using drarebex.ui;
using CyteRel.UILibrary;
using drarebex.util;

using fo.bnd;
using fo.util;
using fo.material;

using SimpleBnd;

using ContBase;


namespace CyteRel.Plugins.Furniture.MaterialEditor
{
    public partial class EditMaterial : System.Windows.Forms.Form
    {
        //Инициализация пустой папки в дереве "Избранное" (DEFAULT).
        private void initFavouriteData()
        {
            // A default container is added only when the favourites list is empty, so favourites
            // already read from disk are kept as they are.
            if (_favouriteList.isEmpty == false)
                return;

            // The new container is the only entry in the list at this point and is flagged
            // Current.
            fo.material.FavTreeContainer defaultContainer = new fo.material.FavTreeContainer();
            defaultContainer.Name = "DEFAULT";
            defaultContainer.Current = true;
            _favouriteList.addItem(defaultContainer);
        }

        //Чтение Binding.dat и создание модели библиотек фурнитуры
        private void readBinidng()
        {
            // The binding path is the data bank directory plus "Binding.dat", joined by plain
            // string concatenation, so the directory string must already end with a separator.
            m_rwBnd = new ReadWriteSmpBinding(drarebex.sys.baseDir.getDataBankDir() + "Binding.dat");
            // These static properties are set before readBinding runs so that the read can use the
            // same currency and operation lists the form holds.
            ReadWriteSmpBinding.Currency = _currencyList;
            ReadWriteSmpBinding.OperationList = _operationList;
            _simpleBinding = m_rwBnd.readBinding();

            // Both binding trees get new roots on every call, so the read below fills empty trees
            // rather than adding to earlier ones.
            _bindingTree = new BindingTreeNode("aTree");
            _componentryTree = new BindingTreeNode("cTree");

            // BINDINGDIR ends with a backslash so that names can be appended to it directly.
            BINDINGDIR = drarebex.sys.baseDir.getDataBankDir() + "block\\";

            // The producer, currency and operation lists passed here are the same instances given
            // to ReadWriteSmpBinding above, and the two trees are the roots created just above.
            ReadWriteBinding.readBindingData(BINDINGDIR,
                                       _producerList,
                                       _currencyList,
                                       m_blockList,
                                       _operationList,
                                       _bindingTree,
                                       _componentryTree);

        }

        //Чтение файла сечений и создание дерева фигурных сечений
        private void readContours()
        {
            // The name is the data bank directory, PROFILE_FILE_NAME, the current language suffix
            // and ".dat". writeContours builds it the same way, so reads and writes go to the same
            // file for the active language.
            string fileName = drarebex.sys.baseDir.getDataBankDir()
                              + PROFILE_FILE_NAME + fo.util.Utils.getLangStr() + ".dat";
            m_contourTree = ContUtil.readContourTree(fileName,
                                                     foStrings.ID_SECTION_CAP,
                                                     foStrings.ID_PATH_CAP,
                                                     "MILLING");
        }
        //Запись файла сечений
        private void writeContours(bool bak)
        {
            string fileName = drarebex.sys.baseDir.getDataBankDir()
                              + PROFILE_FILE_NAME + fo.util.Utils.getLangStr() + ".dat";
            // The bak flag is passed unchanged to writeTree.
            m_contourTree.writeTree(fileName, bak);
        }


        //Чтение всех данных
        private bool readData()
        {
            // Contours must be read first because the next line hands the first node of
            // m_contourTree to ReadWriteMaterial before material data is read.
            readContours();
            ReadWriteMaterial.SectionTree = m_contourTree.FirstNode;

            // When the read fails, initMaterialData is called, but loading still continues and the
            // false result is returned at the end.
            bool result = ReadWriteMaterial.readMaterialData(PATH,
                                              _visualPropList,
                                              _textureList,
                                              _producerList,
                                              _currencyList,
                                              _operationList,
                                              m_materialTree);
            if (result == false)
                initMaterialData();

            // init can return null, and update runs only when an importer was created.
            ImportOldMaterial importer = ImportOldMaterial.init(_visualPropList,_producerList,_currencyList, m_materialTree);
            if (importer != null)
                importer.update();

            // Favourites are read before initFavouriteData, so the DEFAULT container is created
            // only when this read leaves the list empty.
            ReadWriteMaterial.readFavouriteData(_favouriteList);

            initFavouriteData();

            // The currency list fills both cboCurrency and cboCurrencyOp. With sel set to true,
            // each combo keeps its previous item if it is still present, otherwise it selects the
            // last item.
            updateCbo(cboProducer, _producerList, true);
            updateCbo(cboCurrency, _currencyList, true);
            updateCbo(cboCurrencyOp, _currencyList, true);

            
            updateCbo(m_aCtrl.cboProducer, _producerList, true);
            updateCbo(m_aCtrl.cboCurrency, _currencyList, true);

            // The favourites combo is filled with sel set to false, so updateCbo makes no
            // selection, and the default container is selected explicitly on the next lines.
            m_favTree = getDefaultContainer();
            updateCbo(cboSchemaFav, _favouriteList, false);
            
            cboSchemaFav.SelectedItem = m_favTree; // Выделяем его в комбо боксе

            // With no operations, a blank OperationProp is shown and delete and rename are
            // disabled. Otherwise the list box is filled.
            if (_operationList.ItemsCount == 0)
            {
                setOperation(new OperationProp());
                butDelOp.Enabled = false;
                butRenameOp.Enabled = false;
            }
            else
                updateListBox();

            // Binding data is read after the combo boxes are filled, so anything this read adds to
            // the producer or currency lists does not appear in those combos until updateCbo runs
            // again.
            readBinidng();
            // The result reflects only the material data read.
            return result;
        }

        //Корректировка иконки. Если есть подчиненные иконки отличные от основы, делаем её основой
        private void expandNodeByImage(TreeNode treeNode)
        {
            // Post-order walk: the method descends only into children whose image is not
            // INDEX_MAIN, so material leaves are never entered. After its children, a node expands
            // itself only if its own image is INDEX_ADDITIONAL.
            for (TreeNode node = treeNode.FirstNode; node != null; node = node.NextNode)
            {
                if (node.ImageIndex != (int)MAT_BOARD.INDEX_MAIN)
                    expandNodeByImage(node);
            }
            if (treeNode.ImageIndex == (int)MAT_BOARD.INDEX_ADDITIONAL)
                treeNode.Expand();
        }

        //Формирование дерева узлов материалов
        private void createTree(TreeNode treeNode, MatTreeNode matTreeNode)
        {
            // The loop runs getNodeCount times along the NextNode chain, so the count must match
            // the length of the sibling chain.
            int childCount = matTreeNode.getNodeCount();
            if (childCount == 0)
                return;
            MatTreeNode child = matTreeNode.FirstNode;
            for (int i = 0; i < childCount; i++)
            {
                ListObject data = child.Data;
                string name = data.Name;
                string viewName = name;
                // Short names apply only to material, assortment and favourite entries, and folder
                // names always stay in full.
                if (chkShortName.Checked)
                {
                    if (data is MaterialProp || data is Assortment || data is fo.material.FavouriteProp )
                    {
                        viewName = ShortName.ShortNameString(name);
                    }
                }
                TreeNode childTreeNode = new TreeNode(viewName);
                // Tag holds the model node itself, not its Data, so handlers can get back to the
                // MatTreeNode and its children.
                childTreeNode.Tag = child;
                // Image choice: MaterialProp and Assortment get INDEX_MAIN; a FavouriteProp gets
                // INDEX_MAIN if it exists in the bank and INDEX_MAIN_IMPORT if not; anything else,
                // such as a folder, gets INDEX_EMPTY.
                if (data is MaterialProp || data is Assortment)
                    setImageIndex(childTreeNode, (int)MAT_BOARD.INDEX_MAIN);
                else
                    if (data is fo.material.FavouriteProp)
                    {
                        if (((fo.material.FavouriteProp)data).isExistInBank())
                            setImageIndex(childTreeNode, (int)MAT_BOARD.INDEX_MAIN);
                        else
                            setImageIndex(childTreeNode, (int)MAT_BOARD.INDEX_MAIN_IMPORT);
                    }
                    else
                        setImageIndex(childTreeNode, (int)MAT_BOARD.INDEX_EMPTY);

                treeNode.Nodes.Add(childTreeNode);
                // Recursion mirrors the model, so the depth of the view branch equals the depth of
                // the model branch.
                createTree(childTreeNode, child);
                child = child.NextNode;
            }
        }


        private TreeNode createOneNodeTree(MatTreeNode matTree, int index)
        {
            // Builds one top-level branch from model child number index. Its label is the full
            // name, never shortened, and its image is INDEX_EMPTY.
            MatTreeNode matNode = matTree.getNode(index);
            TreeNode nodeTag = new TreeNode(matNode.Data.Name);
            setImageIndex(nodeTag, (int)MAT_BOARD.INDEX_EMPTY);
            nodeTag.Tag = matNode;
            createTree(nodeTag, matNode);
            return nodeTag;
        }

        private void setImageIndex(TreeNode node, int idx)
        {
            node.ImageIndex = idx;
            node.SelectedImageIndex = idx;
        }

        //Формирование дерева sheetTree
        //и
        //Формирование дерева profileTree
        private TreeNode createTree(MatTreeNode matTree, int index)
        {
            // Maps view roots to model branches. The board root groups branches 0, 1 and 2. The
            // profile root groups 5, 3 and 4 in that order. Salon is branch 7 alone and fur is
            // branch 6 alone. Any other index throws.
            TreeNode root = null;
            switch (index)
            {
                case (int)INDEXES.REF_TREE_BOARD:
                    root = new TreeNode(ROOT_BOARD_NAME);
                    setImageIndex(root, (int)MAT_BOARD.INDEX_EMPTY);

                    root.Nodes.Add(createOneNodeTree(matTree, 0));
                    root.Nodes.Add(createOneNodeTree(matTree, 1));
                    root.Nodes.Add(createOneNodeTree(matTree, 2));
                    break;
                case (int)INDEXES.REF_TREE_PROFILE:
                    root = new TreeNode(ROOT_PROFILE_MAT);
                    setImageIndex(root, (int)MAT_BOARD.INDEX_EMPTY);
                    root.Nodes.Add(createOneNodeTree(matTree, 5));
                    root.Nodes.Add(createOneNodeTree(matTree, 3));
                    root.Nodes.Add(createOneNodeTree(matTree, 4));
                    break;
                case (int)INDEXES.REF_TREE_SALON:
                    root = createOneNodeTree(matTree, 7);
                    break;
                case (int)INDEXES.REF_TREE_FUR:
                    root = createOneNodeTree(matTree, 6);
                    break;
                default:
                    throw new System.ApplicationException("Illegal tree node index");
            }
            return root;
        }


        private TreeNode[] createTree(MatTreeNode matTree)
        {
            // The array has four slots indexed by the INDEXES values, so each of the four REF_TREE
            // values must lie between 0 and 3.
            TreeNode[] nodes = new TreeNode[4];
            nodes[(int)INDEXES.REF_TREE_BOARD] = createTree(matTree, (int)INDEXES.REF_TREE_BOARD);
            nodes[(int)INDEXES.REF_TREE_PROFILE] = createTree(matTree, (int)INDEXES.REF_TREE_PROFILE);
            nodes[(int)INDEXES.REF_TREE_SALON] = createTree(matTree, (int)INDEXES.REF_TREE_SALON);
            nodes[(int)INDEXES.REF_TREE_FUR] = createTree(matTree, (int)INDEXES.REF_TREE_FUR);

            return nodes;

        }


        /// <summary>
        /// Создание элементов <see cref="m_measureTable"/> и <see cref="cboMeasureType"/> списка единиц измерения.
        /// </summary>
        private void fillMeasureType()
        {
            // The measure table is rebuilt on every call, keyed by unit index, and each key points
            // to the same MeasureType object that the main combo shows.
            m_measureTable = new Hashtable();
            cboMeasureType.Items.Clear();

            // The bounds are inclusive: every index from FirstUnitIndex through LastUnitIndex gets
            // an entry.
            for (int i = MeasureUnits.FirstUnitIndex; i < MeasureUnits.LastUnitIndex + 1; i++)
            {
                MeasureType mtst = new MeasureType(MeasureUnits.getMeasureUnitsText(i), i);
                cboMeasureType.Items.Add(mtst);
                m_measureTable.Add(i, mtst);
            }

            // The operation measure combo takes table entries 7 through 13 plus 45. These keys
            // must lie within the unit range, because a missing Hashtable key returns null and
            // ComboBox.Items.Add rejects null.
            for (int i = 7; i < 14; i++)
                cboMeasureTypeOp.Items.Add(m_measureTable[i]);
            cboMeasureTypeOp.Items.Add(m_measureTable[45]);


            // Selecting index 0 requires at least one item. The operation combo has eight items
            // after the loop above.
            cboMeasureTypeOp.SelectedIndex = 0;
            cboMeasureType.SelectedIndex = 0;

            // The density measure combo gets only table entries 34 and 36. setMaterial later
            // selects one of them by looking up the assortment's DensityMeasure in the same table.
            m_aCtrl.cboDMeasure.Items.Add(m_measureTable[34]);
            m_aCtrl.cboDMeasure.Items.Add(m_measureTable[36]);
        }


        // Возвращает выделенный узел дерева в выбранной вкладке.
        private TreeNode removeNodesFromView()
        {
            // The selected node is read before Clear, and the detached node is returned so the
            // caller can look for it again after rebuilding. On the salon tab two views are
            // cleared, but only treeViewMainMat's selection is returned. Any other tab value
            // throws.
            TreeNode selectedTreeNode;
            if (m_curTabPage == (int)TABLABELS.TAB_MAT)
            {
                selectedTreeNode = treeViewMat.SelectedNode;
                treeViewMat.Nodes.Clear();
            }
            else
                if (m_curTabPage == (int)TABLABELS.TAB_FAV)
                {
                    selectedTreeNode = treeViewMatToFav.SelectedNode;
                    treeViewMatToFav.Nodes.Clear();
                }
                else
                    if (m_curTabPage == (int)TABLABELS.TAB_SALON)
                    {
                        selectedTreeNode = treeViewMainMat.SelectedNode;
                        treeViewMainMat.Nodes.Clear();
                        treeViewMatAcc.Nodes.Clear();
                    }
                    else
                        if (m_curTabPage == (int)TABLABELS.TAB_OP)
                        {
                            selectedTreeNode = treeViewMatOp.SelectedNode;
                            treeViewMatOp.Nodes.Clear();
                        }
                        else
                        {
                            throw new System.ApplicationException("Illegal tab page index");
                        }
            return selectedTreeNode;
        }

        // Выделяет узел selNode в дереве, если root является одним из его корневых узлов.
        private void selectNodeInView(TreeView tv, TreeNode selNode, TreeNode root)
        {
            // Walks the top-level nodes from Nodes[0]. If root is one of them, selNode is
            // selected; otherwise the first top-level node is. Nodes[0] requires the view to have
            // at least one node.
            for (TreeNode node = tv.Nodes[0]; node != null; node = node.NextNode)
            {
                if (node == root)
                {
                    tv.SelectedNode = selNode;
                    return;
                }
            }
            tv.SelectedNode = tv.Nodes[0];
        }


        // Выделяет узел selNode в деревьях деталей и фурнитуры.
        private void selectNodeInViews(TreeView tvDet, TreeView tvAcc, TreeNode selNode)
        {
            TreeNode root = getRootNode(selNode);

            // When one view serves both roles, a single selection pass is enough.
            if (tvDet == tvAcc)
            {
                selectNodeInView(tvDet, selNode, root);
                return;
            }

            selectNodeInView(tvDet, selNode, root);
            // selectNodeInView always assigns SelectedNode, so a null here means selNode itself
            // was null and root matched. With no accessory view, the first top-level node is then
            // selected instead.
            if (tvAcc == null)
            {
                if (tvDet.SelectedNode == null)
                {
                    tvDet.SelectedNode = tvDet.Nodes[0];
                    return;
                }
            }
            else
                selectNodeInView(tvAcc, selNode, root);
        }


        //Выставить в текущее избранное отобранный список
        private void setCurrentFavouriteList()
        {
            // The favourite container is filled from the material tree and its node strings are
            // set before the four view roots are built from it.
            MaterialUtil.findFavouritesData(m_favTree, m_materialTree);
            setMatTreeNodeStrings(m_favTree.getTreeNode());

            TreeNode[] nodes = createTree(m_favTree.getTreeNode());
            TreeNode[] expandedNodes = null;
            // GetNodeCount(false) counts only top-level nodes. They are copied out before Clear so
            // their expansion state can be applied to the rebuilt roots.
            int expandedCount = treeViewFav.GetNodeCount(false);

            if (expandedCount > 0)
            {
                expandedNodes = new TreeNode[expandedCount];
                treeViewFav.Nodes.CopyTo(expandedNodes, 0);
            }
            treeViewFav.Nodes.Clear();

            // With a null accessory view, only the board, profile (when m_mebelPro is set) and
            // salon roots are added. The fur root is built but not shown.
            setNodesToViews(treeViewFav, null, nodes);

            if (expandedNodes != null)
            {
                // Old and new roots are paired by position in an array sized by the old count, so
                // the rebuilt view must have the same roots in the same order.
                nodes = new TreeNode[expandedCount];
                treeViewFav.Nodes.CopyTo(nodes, 0);
                for (int id = 0; id < nodes.Length; id++)
                {
                    expandByOriginal(nodes[id], expandedNodes[id]);
                }
            }
        }

        /// <summary>Рекурсивная загрузка дочерних узлов дерева.</summary>
        ///<param name="addNodes">Дерево.</param>
        ///<param name="root">Корень дерева.</param>
        ///<returns>void</returns>
        private void AddChild(TreeNode addNodes, TreeNode root)
        {
            //Проход по всем вершинам дерева root
            for (TreeNode node = root.FirstNode; node != null; node = node.NextNode)
            {
                // Copies each child of root under addNodes, keeping only Text and Tag. Image
                // indices are not copied. Text is shortened when short names are on and the source
                // image is INDEX_MAIN.
                int s = -1;
                string viewName = node.Text;
                if (chkShortName.Checked)
                {
                    if (node.ImageIndex == (int)MAT_BOARD.INDEX_MAIN)
                    {
                        viewName = ShortName.ShortNameString(node.Text);
                    }
                }

                TreeNode t = new TreeNode(viewName);
                t.Tag = node.Tag;

                // Nodes.Add returns the new node's index, and the recursion continues under that
                // newly added copy.
                s = addNodes.Nodes.Add(t);
                if (s >= 0)
                {
                    TreeNode ss = addNodes.Nodes[s];
                    AddChild(ss, node);
                }
            }
        }

        /// <summary>Загрузка корневого узла и его дочерних узлов в указанное дерево.</summary>
        ///<param name="root">Дерево.</param>
        ///<param name="child">Корневой узел.</param>
        ///<returns>void</returns>
        private void AddNodes(TreeView root, TreeNode child)
        {
            // Copies a top-level node into the view the same way AddChild copies children. In
            // addition, it sets a tooltip with the full name.
            int a = -1;
            string viewName = child.Text;
            if (chkShortName.Checked)
            {
                if (child.ImageIndex == (int)MAT_BOARD.INDEX_MAIN)
                {
                    viewName = ShortName.ShortNameString(child.Text);
                }
            }
            TreeNode t = new TreeNode(viewName);
            // The tooltip is set only when shortening changed the length, so a shortened name of
            // the same length gets none. Child copies made by AddChild never get tooltips.
            if (viewName.Length != child.Text.Length)
                t.ToolTipText = child.Text;
            t.Tag = child.Tag;
            a = root.Nodes.Add(t);
            if (a >= 0)
            {
                TreeNode b = root.Nodes[a];
                AddChild(b, child);
            }
        }

        private void setNodesToViews(System.Windows.Forms.TreeView tvDet,
                                     System.Windows.Forms.TreeView tvAcc,
                                     TreeNode[] nodes)
        {

            // The board and salon roots always go into the detail view, and the profile root only
            // when m_mebelPro is set. The fur root goes only into the accessory view.
            tvDet.BeginUpdate();
            tvDet.Nodes.Add(nodes[(int)INDEXES.REF_TREE_BOARD]);
            expandNodeByImage(nodes[(int)INDEXES.REF_TREE_BOARD]);


            if (m_mebelPro)
            {
                tvDet.Nodes.Add(nodes[(int)INDEXES.REF_TREE_PROFILE]);
                expandNodeByImage(nodes[(int)INDEXES.REF_TREE_PROFILE]);
            }


            tvDet.Nodes.Add(nodes[(int)INDEXES.REF_TREE_SALON]);
            expandNodeByImage(nodes[(int)INDEXES.REF_TREE_SALON]);

            // When both parameters name the same view, EndUpdate is deferred until after the fur
            // root is added, so one BeginUpdate/EndUpdate pair covers all roots. With distinct
            // views, each gets its own pair.
            if (tvDet != tvAcc)
            {
                tvDet.EndUpdate();
                if (tvAcc != null)
                    tvAcc.BeginUpdate();
            }
            if (tvAcc != null)
            {
                tvAcc.Nodes.Add(nodes[(int)INDEXES.REF_TREE_FUR]);
                expandNodeByImage(nodes[(int)INDEXES.REF_TREE_FUR]);
                tvAcc.EndUpdate();
            }
        }


        // Выводит в компонент ListBox список операций обработки.
        private void updateListBox()
        {
            // A null or empty list leaves the list box as it was.
            if ((_operationList == null) || (_operationList.ItemsCount == 0))
                return;

            // Items are stored as ToString strings, so the saved selection is a string and is
            // restored by value. If that text is no longer present, the last item is selected
            // instead: with 5 items that is index 4.
            object saveItem = listBoxOp.SelectedItem;
            listBoxOp.BeginUpdate();
            listBoxOp.Items.Clear();

            for (int i = 0; i < _operationList.ItemsCount; i++)
            {
                ListObject lstObj = _operationList.getItem(i);
                object item = lstObj.ToString();
                listBoxOp.Items.Add(item);
            }

            if (saveItem != null)
            {
                listBoxOp.SelectedItem = saveItem;
                if (listBoxOp.Items.IndexOf(saveItem) == -1)
                    listBoxOp.SelectedIndex = listBoxOp.Items.Count - 1;
            }
            listBoxOp.EndUpdate();
        }

        // Вывод list в ComboBox cbo с установкой на последний элемент.
        private void updateCbo(ComboBox cbo, ListMat list, bool sel)
        {
            // A null or empty list leaves the combo's old items in place.
            if ((list == null) || (list.ItemsCount == 0))
                return;

            // Items are added in list order, which lets other methods map SelectedIndex back to
            // the list with getItem.
            object saveItem = cbo.SelectedItem;

            cbo.BeginUpdate();
            cbo.Items.Clear();
            for (int i = 0; i < list.ItemsCount; i++)
                cbo.Items.Add(list.getItem(i));

            // The else belongs to the inner if. With sel set to true, the saved item is kept if
            // Contains finds it, otherwise the last item is chosen. With sel set to false, the
            // combo is left without a selection after Clear, for the caller to set.
            if (sel)
                if (saveItem != null && cbo.Items.Contains(saveItem))
                    cbo.SelectedItem = saveItem;
                else
                    cbo.SelectedIndex = cbo.Items.Count - 1;

            cbo.EndUpdate();
        }

        //Запрет/разрешения на нажатие иконок
        private void setImageButtonEnabled(bool first, TreeNode node)
        {
            // Accessory and salon nodes are treated as one level deeper than their TreeNode.Level.
            // For example, a node at Level 1 under the accessory tree is compared as level 2.
            // Every button also requires canWriteDataBank.
            bool isAcc     = isAccParent(node);
            bool isSalon   = isSalonParent(node, true);
            bool isAccSalon = isAcc ? true : isSalon;
            int level = node.Level;
            if (isAccSalon)
                level++;
            butDelete.Enabled    = (level > (int)MATLEVEL.LEVEL_TYPE)     && (canWriteDataBank);
            butRename.Enabled    = (level > (int)MATLEVEL.LEVEL_TYPE)     && (canWriteDataBank);
            butCut.Enabled       = (level > (int)MATLEVEL.LEVEL_TYPE)     && (canWriteDataBank);
            butCopy.Enabled      = (level > (int)MATLEVEL.LEVEL_TYPE)     && (canWriteDataBank);
            butFolder.Enabled    = (level > (int)MATLEVEL.LEVEL_FOLDER) && (canWriteDataBank);
            butSort.Enabled      = (level > (int)MATLEVEL.LEVEL_FOLDER) && (canWriteDataBank);
            // Set is enabled above LEVEL_TYPE, or at any depth for accessory and salon nodes.
            butSet.Enabled = ((level > (int)MATLEVEL.LEVEL_TYPE) || isAccSalon)
                                                                   && (canWriteDataBank);
            // Paste needs something cut or copied, and the clipboard must come from the same root
            // index as the current node.
            butPast.Enabled      = m_canPaste && (m_clipboardNodeIndex == m_nodeIndex) && (canWriteDataBank);

        }


        //Установить/выставить доступность полей при выборе узла
        private void setMaterialControlEn(int mode, bool en)
        {

            // Dispatches on the mode value, and any unmatched mode falls through to useMatRoot.
            switch (mode)
            {
                case (int)MAT_CONTROL_EN.ACCESSORY_MAT:  //Фурнитура
                    useAccessorymat(en);
                    break;
                case (int)MAT_CONTROL_EN.ASSORTMENT: //Сортамент только для вывода
                    useAssortment(en);
                    break;
                case (int)MAT_CONTROL_EN.BOARD_FOLDER://Папка "Плита"
                    useMatBoardFolder(en);
                    break;
                case (int)MAT_CONTROL_EN.MATERIAL: //Материалы (плита)
                    useMatBoard(en);
                    break;
                case (int)MAT_CONTROL_EN.MATERIAL_EDGE://Кромочный материал
                    useMatEdge(en);
                    break;
                case (int)MAT_CONTROL_EN.MATERIAL_VENEER://Шпон материал
                    useMatPlane(en);
                    break;
                case (int)MAT_CONTROL_EN.PROFILE_COVERING://Покрытие - устарел. ID_MATERIAL(4) !!!!!!!!!!
                    useMatProfileCovering(en);
                    break;
                case (int)MAT_CONTROL_EN.PROFILE_FOLDER://Папка "Профиль"
                    useMatProfileFolder(en);
                    break;
                case (int)MAT_CONTROL_EN.PROFILE_SECTION://Профильный материал(в моем понимании сечение!)
                    useMatProfile(en);
                    break;
                case (int)MAT_CONTROL_EN.SALON:
                    useMatSalon(en);
                    break;
                default:      //Аксессуары
                    useMatRoot(en);
                    break;
            }
        }


        /// <summary>Показать/спрятать [базу] "Сортамент".</summary>
        ///<param name="vis">Задает нужно ли показывать базу (true) или нет (false).</param>
        ///<returns>void</returns>
        private void setAssortmentControlVis(bool vis)
        {
            // The control is changed only when its visibility actually differs. It is brought to
            // the front when shown so that it sits above overlapping controls.
            if (m_aCtrl.Visible != vis)
            {
                m_aCtrl.Visible = vis;
                if (vis == true)
                    m_aCtrl.BringToFront();
            }
        }

        /// <summary>Возвращает by index, by path объект типа MatTreeNode</summary>
        ///<param name="index">Индекс корневого узла.</param>
        ///<param name="path">Путь расположения узла.</param>
        ///<param name="name">Имя узла.</param>
        ///<returns>MatTreeNode</returns>
        private MatTreeNode getMatTreeNode(int index, string[] path, string name)
        {
            // Resolution order: LEVEL_ROOT gives null; a null path gives the top-level branch; a
            // null name gives the node at path; otherwise name is searched under path.
            if (index == (int)MATLEVEL.LEVEL_ROOT)
                return null;

            if (path == null)
                return m_materialTree.getNode(index);

            if (name == null)
                return m_materialTree.getNode(index).getNode(path);
            else
                return m_materialTree.getNode(index).find(name, path);
        }

        // Проверка введенных данных для записи в класс материала
        private void faceToButton(bool back)
        {

            // Copies control values into the current MaterialProp. The face is looked up by the
            // button's text only when btFace is enabled, otherwise the old face is kept. Then the
            // face is copied onto the back (back set to true) or onto the edge (back set to false)
            // when that button is enabled, and the matching preview is refreshed.
            if (_data is MaterialProp)
            {
                MaterialProp data = (MaterialProp)_data;

                data._type = m_nodeIndex;
                data.comments = edtComment.Text;
                data.texture_enabled = chBoxTexture.Checked;//Записываем состояние чекбокса текстуры
                // Casting SelectedItem requires the measure combo to have a selection.
                data.measure = ((MeasureType)cboMeasureType.SelectedItem)._code;

                // Producer and currency are taken by combo index, which relies on updateCbo having
                // filled the combos in list order.
                data.producer = (ListObject)_producerList.getItem(cboProducer.SelectedIndex);
                data.currency = (CurrencyProp)_currencyList.getItem(cboCurrency.SelectedIndex);
                if (btFace.Enabled)
                    data.face = (VisualProp)_visualPropList.findObject(btFace.Text);

                if (back && btBack.Enabled)
                {
                    data.back = data.face;
                    backView.setImageVP(data.back);
                }

                if ((!back) && (btEdge.Enabled))
                {
                    data.edge = data.face;
                    edgeView.setImageVP(data.edge);
                }
            }
        }


        /// <summary>
        /// Writes the edited controls into _data. When updateCount is true, each referenced
        /// producer, currency, visual property and section contour gets its usage count raised by
        /// one per reference. For example, if face and back resolve to the same VisualProp, that
        /// object's count rises by 2.
        /// </summary>
        private void getMaterial(bool updateCount)
        {
            ListObject obj = _data;
            if (obj is MaterialProp)
            {
                MaterialProp data = (MaterialProp)obj;

                data._type = m_nodeIndex;
                data.comments = edtComment.Text;
                data.texture_enabled = chBoxTexture.Checked;//Записываем состояние чекбокса текстуры
                data.measure = ((MeasureType)cboMeasureType.SelectedItem)._code;

                data.producer = (ListObject)_producerList.getItem(cboProducer.SelectedIndex);
                if ((updateCount == true) && (data.producer != null))
                    data.producer.usedCount++;
                data.currency =(CurrencyProp) _currencyList.getItem(cboCurrency.SelectedIndex);
                if ((updateCount == true) && (data.currency != null))
                    data.currency.usedCount++;

                // Unlike faceToButton, a disabled face, back or edge button sets the matching
                // reference to null.
                if (btFace.Enabled)
                {
                    data.face = (VisualProp)_visualPropList.findObject(btFace.Text);
                    if ((updateCount == true) && (data.face != null))
                        data.face.usedCount++;
                }
                else
                    data.face = null;

                if (btBack.Enabled)
                {
                    data.back = (VisualProp)_visualPropList.findObject(btBack.Text);
                    if ((updateCount == true) && (data.back != null))
                        data.back.usedCount++;
                }
                else
                    data.back = null;

                if (btEdge.Enabled)
                {
                    data.edge = (VisualProp)_visualPropList.findObject(btEdge.Text);
                    if ((updateCount == true) && (data.edge != null))
                        data.edge.usedCount++;
                }
                else
                    data.edge = null;
            }
            else
            {
                if (obj is Assortment)
                {
                    Assortment data = (Assortment)obj;
                    // Dimension type and material name are trimmed, while comments are stored as
                    // typed.
                    data.DimentionType = m_aCtrl.edtDimentionType.Text.Trim();
                    data.MaterialName = m_aCtrl.edtMaterialName.Text.Trim();
                    data.Comments = m_aCtrl.edtComment.Text;
                    data.Flexible = m_aCtrl.chBoxBend.Checked;
                    data.Measure = ((MeasureType)m_aCtrl.cboMeasureType.SelectedItem)._code;
                    data.DensityMeasure = ((MeasureType)m_aCtrl.cboDMeasure.SelectedItem)._code;

                    data.Producer = (ListObject)_producerList.getItem(m_aCtrl.cboProducer.SelectedIndex);
                    if ((updateCount == true) && (data.Producer != null))
                        data.Producer.usedCount++;

                    data.Currency = (CurrencyProp)_currencyList.getItem(m_aCtrl.cboCurrency.SelectedIndex);
                    if ((updateCount == true) && (data.Currency != null))
                        data.Currency.usedCount++;


                    data.visualProp = (VisualProp)_visualPropList.findObject(m_aCtrl.btFace.Text);
                    if ((updateCount == true) && (data.visualProp != null))
                        data.visualProp.usedCount++;
                    // m_aCont and m_aContPath are the section state that setMaterial loaded from
                    // this assortment, or the state changed since then.
                    data.setContour(m_aCont, m_aContPath);
                    if ((updateCount == true) && (data.SectionContour != null))
                        data.SectionContour.increaseUsedCount(1);
                }
            }
        }

        // Установка имени на кнопке с учетом пути и длины кнопки.
        private void setButtonText(Button but, string name, string[] path, string noItem)
        {
            // A null name shows noItem. Otherwise path segments are prepended from the last one
            // outward while the measured text stays narrower than the button.
            if (name == null)
            {
                but.Text = noItem;
                return;
            }
            int len = but.ClientSize.Width;
            Font font = but.Font;
            Graphics gr = but.CreateGraphics();
            string fullName = name;

            int i; string buf;

            if ((path != null) && (path.Length > 0))
            {
                // For example, with path {"A","B"} and name "N": "B/N" fits and is kept, then
                // "A/B/N" is too wide, so the result is ".../B/N". If even "B/N" does not fit, the
                // result is ".../N". The bare name is never measured.
                for (i = path.Length - 1; i > -1; i--)
                {
                    buf = path[i] + '/' + fullName;
                    if (gr.MeasureString(buf, font).Width >= len)
                    {
                        fullName = ".../" + fullName;
                        break;
                    }
                    else
                        fullName = string.Copy(buf);
                }
            }
            // The Graphics object from CreateGraphics is disposed once measuring is finished.
            gr.Dispose();
            but.Text = fullName;
        }


        /// <summary>Отображение данных свойств материала на форме.</summary>
        ///<returns>void</returns>
        private void setMaterial_EditCtrl()
        {

            if (_data is MaterialProp)
            {

                MaterialProp data = (MaterialProp)_data;

                edtName.Text = data.Name;
                edtCode.Text = data.code;
                // Digits after the decimal point: density 5, price 2, length and width 1,
                // thickness 2, overdraft coefficient 3.
                edtDensity.Text = Round.round(data.density, 5);
                edtPrice.Text = Round.round(data.price, 2);
                edtLen.Text = Round.round(data._a, 1);
                edtWidth.Text = Round.round(data._b, 1);
                edtThickness.Text = Round.round(data._t, 2);
                // A null or empty comment clears the box, so text from the previously shown
                // material does not carry over.
                if (!string.IsNullOrEmpty(data.comments))
                    edtComment.Text = data.comments;
                else
                {
                    edtComment.Clear();
                }
                edtOverD.Text = Round.round(data.overdraft_koef, 3);
            }
            else
                if (_data is Assortment)
                {
                    Assortment data=(Assortment)_data;
                    m_aCtrl.edtTypeName.Text = data.TypeName;
                    m_aCtrl.edtDimentionType.Text = data.DimentionType;
                    m_aCtrl.edtMaterialName.Text = data.MaterialName;
                    m_aCtrl.edtCode.Text = data.Code;
                    m_aCtrl.edtPrice.Text = Round.round(data.Price,2);
                    m_aCtrl.edtLen.Text = Round.round(data.Len,1);
                    m_aCtrl.edtDensity.Text = Round.round(data.Density,5);
                    m_aCtrl.edtOverD.Text = Round.round(data.OverdraftKoef,3);
                    if (data.Comments != null)
                       m_aCtrl.edtComment.Text = data.Comments;
                    else
                    {
                        m_aCtrl.edtComment.Clear();
                    }
                }
        }


        /// <summary>Заполнение формы значениями свойств материала.</summary>
        ///<returns>void</returns>
        private void setMaterial()
        {

            // Selects the combo items and previews that match the current data. fillMeasureType
            // must already have run, because measures are looked up in m_measureTable and a
            // missing Hashtable key returns null.
            if (_data is MaterialProp)
            {

                MaterialProp data = (MaterialProp)_data;

                if (data.producer != null)
                    cboProducer.SelectedItem = data.producer;
                object ms = m_measureTable[data.measure];
                cboMeasureType.SelectedItem = ms;
                if (data.currency != null)
                    cboCurrency.SelectedItem = data.currency;
                chBoxTexture.Checked = data.texture_enabled;

                // A null face, back or edge marks its preview as unused but leaves the button text
                // unchanged.
                if (data.face != null)
                {
                    btFace.Text = data.face.Name;
                    faceView.setImageVP(data.face);
                }
                else
                    faceView.setUsed(false);
                if (data.back != null)
                {
                    btBack.Text = data.back.Name;
                    backView.setImageVP(data.back);
                }
                else
                    backView.setUsed(false);
                if (data.edge != null)
                {
                    btEdge.Text = data.edge.Name;
                    edgeView.setImageVP(data.edge);
                }
                else
                    edgeView.setUsed(false);

                // Materials have no section preview. The back preview is shown again when texture
                // preview is switched on.
                previewSec.Visible=false;
                if ((backView != null) && ( btTexturePreview.Checked))
                    backView.Visible = true;
            }
            else
                if (_data is Assortment)
                {
                    Assortment data = (Assortment)_data;

                    if (data.Producer != null)
                        m_aCtrl.cboProducer.SelectedItem = data.Producer;
                    object ms = m_measureTable[data.Measure];
                    m_aCtrl.cboMeasureType.SelectedItem = ms;
                    if (data.Currency != null)
                        m_aCtrl.cboCurrency.SelectedItem = data.Currency;

                    ms = m_measureTable[data.DensityMeasure];
                    m_aCtrl.cboDMeasure.SelectedItem = ms;

                    m_aCtrl.chBoxBend.Checked = data.Flexible;

                    VisualProp vp = data.visualProp;
                    if (vp != null)
                    {
                        m_aCtrl.btFace.Text = vp.Name;
                        faceView.setImageVP(vp);
                    }
                    // The assortment's contour and path are held in fields so that getMaterial can
                    // write them back with setContour.
                    m_aCont = data.SectionContour;
                    m_aContPath = data.SectionPath;
                    setButtonText(m_aCtrl.butSec, ((m_aCont == null) ? null : m_aCont.Name), m_aContPath,
                                                       foStrings.ID_SECTION_NO);
                    // For assortments the back and edge previews are marked unused. previewSec
                    // receives the contour only when one exists.
                    if (previewSec != null)
                    {
                        backView.setUsed(false);
                        if (m_aCont != null)
                            previewSec.setContour(m_aCont);
                    }
                    edgeView.setUsed(false);
                }
        }

        /// <summary>Определение списка операций[Избранное или прочее] и выдача результата
        /// в m_matOpList</summary>
        ///<param name="node">Узел дерева.</param>
        ///<returns>void</returns>
        private void getMaterialOpList(MatTreeNode node)
        {
            // A MaterialProp with no operation list gets a new list attached, so edits through
            // m_matOpList are stored on the material. For a null node or any other data, a new
            // empty list is used that is not attached to anything.
            ListObject data = null;
            if (node != null)
                data = node.Data;
            if (data is MaterialProp)
            {
                MaterialProp mProp = (MaterialProp)data;
                if (mProp.operation == null)
                    mProp.operation = new List<AccOperationProp>();
                m_matOpList = mProp.operation;
            }
            else
                if (data is Assortment)
                {
                    Assortment aProp = (Assortment)data;
                    m_matOpList = aProp.Operation;
                }
                else
                    m_matOpList = new List<AccOperationProp>();
        }

        /// <summary>Изменение списка операций[Избранное или прочее] на форме.</summary>
        ///<returns>void</returns>
        private void setMaterialOp()
        {
            lVOp.BeginUpdate();
            lVOp.Items.Clear();

            if (m_matOpList.Count == 0)
            {
                lVOp.EndUpdate();
                return;
            }

            // The sort works on the shared list in place, so it also reorders the material's own
            // operation list.
            m_matOpList.Sort(new AccOperationPropComparer());

            for (int i = 0; i < m_matOpList.Count; i++)
            {
                AccOperationProp accOpProp = (AccOperationProp)m_matOpList[i];
                // Null entries and entries without an operation are skipped, so the list view can
                // have fewer rows than the list.
                if ((accOpProp == null) || (accOpProp.operation == null))
                    continue;
                ListViewItem lViewItem = new ListViewItem(new string[] { accOpProp.operation.Name,
                                                                         Round.round(accOpProp.normValue,5)});
                lVOp.Items.Add(lViewItem);
            }
            lVOp.EndUpdate();
        }

        /// <summary>Определение списка полу-прокладочного материала
        /// [Избранное или прочее] и выдача результат в m_accMatList.</summary>
        ///<param name="node">Узел дерева.</param>
        ///<returns>void</returns>
        private void getMaterialAccList(MatTreeNode node)
        {
            // Same staging rule as getMaterialOpList: a MaterialProp without an accessory list
            // gets a new one attached, while other data gets an empty list that is not attached to
            // anything.
            ListObject data = null;
            if (node != null)
                data = node.Data;
            if (data is MaterialProp)
            {
                MaterialProp mProp = (MaterialProp)data;
                if (mProp.accessoryMat == null)
                    mProp.accessoryMat = new List<AccMaterialProp>();
                m_accMatList = mProp.accessoryMat;
            }
            else
                if (data is Assortment)
                {
                    Assortment aProp = (Assortment)data;
                    m_accMatList = aProp.AccessoryMat;
                }
                else
                    m_accMatList = new List<AccMaterialProp>();
        }

        private void setMaterialAcc()
        {
            lVAcc.BeginUpdate();
            lVAcc.Items.Clear();

            if (m_accMatList.Count == 0)
            {
                lVAcc.EndUpdate();
                return;
            }

            // The sort reorders the material's own accessory list in place.
            m_accMatList.Sort(new AccMaterialPropComparer());

            for (int i = 0; i < m_accMatList.Count; i++)
            {
                AccMaterialProp accProp = (AccMaterialProp)m_accMatList[i];
                string material = fo.FurUtil.getFullName(accProp.material.Name,
                                                   accProp.path,
                                                   true, null);
                // The row starts as norm value and measure text, and the material's full name is
                // inserted at position 0 to become the first column. The measure must exist in
                // m_measureTable, because ToString is called on the lookup result.
                ListViewItem lViewItem = new ListViewItem(new string[] { Round.round(accProp.normValue,5), 
                                                                        m_measureTable[accProp.material.measure].ToString()});
                // The AccMaterialProp is kept in Tag so that selectAccTreeNode can locate its node
                // in the accessory tree.
                lViewItem.Tag = accProp;
                lViewItem.SubItems.Insert(0, new ListViewItem.ListViewSubItem(lViewItem, material));
                lVAcc.Items.Add(lViewItem);

            }
            lVAcc.EndUpdate();
        }

        /// <summary> Выбор соответствующего материала в дереве фурнитуры на форме
        ///согласно выбранному узлу в списке.</summary>
        ///<returns>void</returns>
        private void selectAccTreeNode()
        {
            if ((lVAcc.SelectedItems == null) || (lVAcc.SelectedItems.Count == 0))
                return;

            // Only the first selected row is used.
            ListViewItem[] itms = new ListViewItem[lVAcc.SelectedItems.Count];
            lVAcc.SelectedItems.CopyTo(itms, 0);
            if ((itms == null) || (itms.Length == 0))
                return;

            AccMaterialProp accProp = itms[0].Tag as AccMaterialProp;
            string[] path = accProp.path;
            // Each path segment is resolved with findNode under the previous result, starting from
            // the accessory tree's first root, and the walk stops at the first null.
            TreeNode treeNode = treeViewMatAcc.Nodes[0];
            if (path != null)
            {

                for (int i = 0; i < path.Length; i++)
                {
                    treeNode = findNode(path[i], treeNode);
                    if (treeNode == null)
                        break;
                }
            }
            if (treeNode != null)
            {
                // The material name is searched under the last resolved node. Every ancestor of
                // the match is expanded so the selection is visible. When findNode yields null,
                // the loop does not run and the selection is set to null.
                treeNode = findNode(accProp.material.Name, treeNode);
                TreeNode res = treeNode;
                for (; treeNode != null; treeNode = treeNode.Parent)
                {
                    treeNode.Expand();
                }
                treeViewMatAcc.SelectedNode = res;
            }
        }

        /// <summary>Обнуление счетчиков использования для узла и дочерних узлов.</summary>
        ///<param name="node">Начальный узел.</param>
        ///<returns>void</returns>
        private void resetUsedCount(MatTreeNode node)
        {
            // Depth-first: the node and all its descendants have their usage counts set to zero.
            node.Data.usedCount = 0;
            for (MatTreeNode nodeChild = node.FirstNode; nodeChild != null; nodeChild = nodeChild.NextNode)
            {
                resetUsedCount(nodeChild);
            }
        }


        /// <summary>Рекурсивное копирование узлов дерева материалов.</summary>
        ///<param name="from">Копируемый узел.</param>
        ///<param name="to">В какой узел копировать.</param>
        ///<param name="up">Записывать ли даные в visual.dat или использовать существующие.</param>
        ///<returns>void</returns>
        private void copyMatTreeNode(MatTreeNode from, MatTreeNode to, bool up)
        {
            // Deep copy: each Data object is cloned through its copy constructor, and visual
            // references are updated on the clone according to up, so the source tree is left
            // unchanged.
            ListObject fromData = from.Data;
            if (fromData is MaterialProp)
            {
                fromData = new MaterialProp((MaterialProp)fromData);
                updateVisualParam((MaterialProp)fromData, up);
            }
            else
                if (fromData is Assortment)
                {
                    fromData = new Assortment((Assortment)fromData);
                    updateVisualParam((Assortment)fromData, up);
                }
                else
                {
                    fromData = new ListObject(fromData);
                }
            to.Data = fromData;


            // New child nodes are appended to to in source order, and each is attached before it
            // is filled by recursion. Existing children of to are kept, so copying a node with
            // children X and Y adds two more children.
            for (MatTreeNode fromChild = from.FirstNode; fromChild != null; fromChild = fromChild.NextNode)
            {
                MatTreeNode toChild = new MatTreeNode();
                to.addNode(toChild);
                copyMatTreeNode(fromChild, toChild, up);

            }
        }
    }
}

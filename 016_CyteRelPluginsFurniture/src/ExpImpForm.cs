/*
 * Shows the furniture data banks (materials, bindings and contours) as a tree, and moves that data
 * into or out of an exchange file with the bmf extension. The constructor takes a mode: 1 means
 * import and any other value means export. After setup, the banks are read through a TreeCreator
 * and three root nodes are added in a fixed order. Import, export and project selection all reach
 * these roots by index. On first activation the action button is wired and, in import mode, the
 * file import starts at once. Closing the form offers to save imported changes, stores the window
 * geometry and releases the exchange lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using fo;
using fo.bnd;
using fo.Edges;
using fo.material;
using fo.util;
using bCAD_Controls;
using SimpleBnd;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using drarebex.sys;
using CyteRel.bCAD4;
using Binding = SimpleBnd.Binding;
using CommonBinding = fo.CommonBinding;
using ListObject = fo.material.ListObject;
using Profile = fo.Profile;
using Utils = fo.util.Utils;

namespace CyteRel.Plugins.Furniture
{
    namespace ExpImp
    {
        /// <summary>
        /// Dialog for export and import. The layout of the tree is a contract shared by the methods
        /// below. Root 0 holds materials, root 1 holds bindings and root 2 holds contours. Under
        /// the binding root, children 0 to 8 are the fixed simple binding folders, child 9 is the
        /// arbitrary binding tree and child 10 is the componentry tree.
        /// </summary>
        public class ExpImpForm : Form
        {
            private const string EXPIMP_EXT = "bmf";

            /// <summary>
            /// Value 1 selects import; any other value selects export. The form checks it wherever
            /// the two flows differ.
            /// </summary>
            private int m_mode;
            private bCADEditor m_ctxt;
            /// <summary>
            /// Result of TreeCreator.readAllBanks. The tree is built only when this is true.
            /// </summary>
            private bool m_readDataOK;
            /// <summary>
            /// Re-entry guard for treeView_afterCheck. Changing Checked on other nodes raises
            /// AfterCheck again, and this flag stops that nested call from propagating once more.
            /// </summary>
            private bool m_allowCheck;
            /// <summary>
            /// While true, every node checked through treeView_afterCheck also has its ancestors
            /// expanded. selectProjectData turns it on only for the length of its run.
            /// </summary>
            private bool m_expandNodes;
            /// <summary>
            /// Owns the bank data read at startup. Tree building, export, import and project
            /// selection all read their source lists from it.
            /// </summary>
            private TreeCreator m_creator;
            private ToolTip toolTip;
            /// <summary>
            /// Created only in import mode, so it stays null during export. butSave_click depends
            /// on it, and butSave is visible only in import mode.
            /// </summary>
            private ImportMebelData m_impMebData;
            private IContainer components;

            [Obfuscation(Exclude = true)]
            internal BreakLine brLine;
            [Obfuscation(Exclude = true)]
            internal Button butExit;
            [Obfuscation(Exclude = true)]
            internal Button butAction;
            [Obfuscation(Exclude = true)]
            internal TreeView treeView;
            [Obfuscation(Exclude = true)]
            internal ImageList imageList;
            [Obfuscation(Exclude = true)]
            internal Button butSave;
            [Obfuscation(Exclude = true)]
            internal Button butCheckProjData;

            /// <summary>
            /// Makes OnActivated do its one-time setup only on the first activation.
            /// </summary>
            internal bool m_firstRun = true;

            /// <summary>
            /// Fixes the mode before init runs, because init picks the import or export layout from
            /// m_mode.
            /// </summary>
            public ExpImpForm(bCADEditor ctxt, int mode)
            {
                InitializeComponent();
                m_mode = mode;
                m_ctxt = ctxt;
                init();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(true);
            }

            /// <summary>
            /// Lets the caller find out whether the banks loaded. When this is false the tree is
            /// empty.
            /// </summary>
            public virtual bool ReadDataOK
            {
                get { return m_readDataOK; }
            }

            private void setLanguage()
            {
                butExit.Image = global::CyteRel.Plugins.Furniture.Resources.Log_Out_32x32;
                butSave.Image = global::CyteRel.Plugins.Furniture.Resources.Save_32x32;

                toolTip.SetToolTip(butExit, foStrings.ID_EXIT);
                toolTip.SetToolTip(butSave, foStrings.ID_SAVE);
                toolTip.SetToolTip(butCheckProjData, foStrings.ID_SELECT_PROJECT_DATA);
                butCheckProjData.Image = global::CyteRel.Plugins.Furniture.Resources.Select;
            }

            private void init()
            {
                m_readDataOK = false;
                m_allowCheck = true;
                m_expandNodes = false;
                setLanguage();
                readINI();
                // Mode 1 turns off the checkboxes and shows the Save button. Every other mode
                // keeps the checkboxes for choosing what to export.
                if (m_mode == 1)
                    initImportMode();
                else
                    initExportMode();

                // Runs after the mode setup, so both import and export show the full bank tree.
                createMebelData();
            }

            private void initImportMode()
            {
                treeView.CheckBoxes = false;
                butSave.Visible = true;
                // Save stays disabled until an import reports through NeedSave that the banks
                // changed.
                butSave.Enabled = false;
                butCheckProjData.Visible = false;
                toolTip.SetToolTip(butAction, foStrings.ID_IMPORT);
                butAction.Image = global::CyteRel.Plugins.Furniture.Resources.Import_x32;
                Text = foStrings.ID_CAP_IMPORT;
                // Created before createMebelData builds the tree. importMebData later gives it the
                // bank data and the tree nodes to merge into.
                m_impMebData = new ImportMebelData();
            }

            private void initExportMode()
            {
                treeView.CheckBoxes = true;
                butSave.Visible = false;
                toolTip.SetToolTip(butAction, foStrings.ID_EXPORT);
                butAction.Image = global::CyteRel.Plugins.Furniture.Resources.Export_x32;
                Text = foStrings.ID_CAP_EXPORT;
            }

            /// <summary>
            /// Stores the client size and the screen position. readINI applies them again when the
            /// next dialog opens.
            /// </summary>
            private void writeINI()
            {
                ExpImpSettings.Default.DialogHeight = ClientSize.Height;
                ExpImpSettings.Default.DialogWidth = ClientSize.Width;
                Point point = Location;
                ExpImpSettings.Default.DialogX = point.X;
                ExpImpSettings.Default.DialogY = point.Y;
                ExpImpSettings.Default.Save();
            }

            /// <summary>
            /// The stored values are applied exactly as saved, with no range check, so the dialog
            /// can reopen at a stored off-screen position.
            /// </summary>
            private void readINI()
            {
                int height = ExpImpSettings.Default.DialogHeight;
                int width = ExpImpSettings.Default.DialogWidth;
                ClientSize = new Size(width, height);
                var point = new Point(ExpImpSettings.Default.DialogX, ExpImpSettings.Default.DialogY);
                Location = point;
            }

            private void createMebelData()
            {
                m_creator = new TreeCreator(m_ctxt);
                // If any bank fails to load, the method returns before adding roots, which leaves
                // the tree empty.
                m_readDataOK = m_creator.readAllBanks();
                if (!m_readDataOK)
                    return;

                // These three Add calls fix root indices 0, 1 and 2. Import, export and
                // selectProjectData all rely on that order.
                TreeNode materialNode = createMaterialNode(m_creator.Materials);
                TreeNode bindingNode = createBindingNode(m_creator.SimpleBinding, m_creator.ArbitraryBinding, m_creator.ComponentryBinding);
                TreeNode contourNode = createContourNode(m_creator.Contours);
                treeView.Nodes.Add(materialNode);
                treeView.Nodes.Add(bindingNode);
                treeView.Nodes.Add(contourNode);
            }

            private void createTree(TreeNode treeNode, MatTreeNode matTreeNode)
            {
                // A null subtree counts as zero children, so leaves and null inputs end the
                // recursion.
                int nodeCount = (matTreeNode == null) ? 0 : matTreeNode.getNodeCount();
                if (nodeCount == 0)
                    return;

                MatTreeNode node = matTreeNode.FirstNode;
                // Walks exactly getNodeCount siblings through NextNode. For each one it adds a
                // tree node and recurses into that sibling's own children.
                for (int i = 0; i < nodeCount; i++)
                {
                    if (node != null)
                    {
                        ListObject data = node.Data;
                        var tnode = new TreeNode(data.Name);
                        // Material properties and assortments get image 6. Every other entry gets
                        // the folder image 2, which setExpandNodeImage swaps to 3 when the node
                        // opens.
                        if ((data is MaterialProp) || (data is Assortment))
                        {
                            ExpImpUtils.setTreeNodeImage(tnode, 6);
                        }
                        else
                        {
                            ExpImpUtils.setTreeNodeImage(tnode, 2);
                        }
                        treeNode.Nodes.Add(tnode);
                        createTree(tnode, node);
                        node = node.NextNode;
                    }
                }
            }

            /// <summary>
            /// Returns null when the material root or its data is missing. Otherwise the root gets
            /// image 0 and a copy of the whole subtree under it.
            /// </summary>
            private TreeNode createMaterialNode(MatTreeNode node)
            {
                if (node == null || node.Data == null)
                    return null;

                var treeNode = new TreeNode(node.Data.Name);
                ExpImpUtils.setTreeNodeImage(treeNode, 0);
                createTree(treeNode, node);
                return treeNode;
            }

            private void createTree(TreeNode treeNode, BindingTreeNode bndTreeNode)
            {
                // Dereferences bndTreeNode without a null check, so callers must pass an existing
                // node.
                int nodeCount = bndTreeNode.getNodeCount();
                if (nodeCount == 0)
                    return;

                BindingTreeNode bnode = bndTreeNode.FirstNode;
                for (int i = 0; i < nodeCount; i++)
                {
                    var tnode = new TreeNode(bnode.Name);
                    // Folders use image 2, which can switch to its open form. Binding leaves use
                    // image 21.
                    if (bnode.isFolder)
                        ExpImpUtils.setTreeNodeImage(tnode, 2);
                    else
                        ExpImpUtils.setTreeNodeImage(tnode, 21);

                    treeNode.Nodes.Add(tnode);
                    createTree(tnode, bnode);
                    bnode = bnode.NextNode;
                }
            }

            /// <summary>
            /// Builds one flat folder (image 2) with one leaf per binding, using the given image. A
            /// null or empty array still returns the folder, which keeps the nine simple binding
            /// folders at fixed positions 0 to 8.
            /// </summary>
            private TreeNode createTree(CommonBinding[] bnd, string name, int image)
            {
                var node = new TreeNode(name, 2, 2);
                if (bnd == null || bnd.Length == 0)
                    return node;

                int size = bnd.Length;
                for (int i = 0; i < size; i++)
                    node.Nodes.Add(new TreeNode(((ListObject) bnd[i]).Name, image, image));

                return node;
            }

            private TreeNode createUserBindingNode(BindingTreeNode aNode)

            {
                TreeNode node = new TreeNode(aNode.Name, 2, 2);
                createTree(node, aNode);
                return node;
            }

            private TreeNode createBindingNode(Binding simpleBnd, BindingTreeNode aNode, BindingTreeNode cNode)
            {
                // Child order matters. For example, fAngleA becomes child 0 and hole becomes child
                // 8. selectSimpleBinding maps binding type codes onto these same indices.
                var node = new TreeNode(foStrings.ID_ROOTNODE);
                ExpImpUtils.setTreeNodeImage(node, 0);
                var fangle = (CommonBinding[]) simpleBnd.fAngleA;
                node.Nodes.Add(createTree(fangle, foStrings.ID_FANGLE, 12));
                var buckle = (CommonBinding[]) simpleBnd.fAngleB;
                node.Nodes.Add(createTree(buckle, foStrings.ID_BUCKLE, 13));
                var cscrew = (CommonBinding[]) simpleBnd.cSunkScrew;
                node.Nodes.Add(createTree(cscrew, foStrings.ID_CSSCREW, 14));
                var cylscrew = (CommonBinding[]) simpleBnd.cylScrew;
                node.Nodes.Add(createTree(cylscrew, foStrings.ID_CYLSCREW, 15));
                var wscrew = (CommonBinding[]) simpleBnd.woodScrew;
                node.Nodes.Add(createTree(wscrew, foStrings.ID_WOODSCREW, 16));
                var cork = (CommonBinding[]) simpleBnd.cork;
                node.Nodes.Add(createTree(cork, foStrings.ID_CORK, 17));
                var sholder = (CommonBinding[]) simpleBnd.sHoldA;
                node.Nodes.Add(createTree(sholder, foStrings.ID_SHELFHOLDER, 18));
                var dowel = (CommonBinding[]) simpleBnd.dowel;
                node.Nodes.Add(createTree(dowel, foStrings.ID_DOWEL, 19));
                var hole = (CommonBinding[]) simpleBnd.hole;
                node.Nodes.Add(createTree(hole, foStrings.ID_PARTNAME_8, 20));

                // The arbitrary and componentry trees are added last, as children 9 and 10.
                // importMebData passes them by those indices, and selectProjectData finds them as
                // the last two children.
                var anode = new TreeNode(aNode.Name, 2, 2);
                var cnode = new TreeNode(cNode.Name, 2, 2);
                createTree(anode, aNode);
                createTree(cnode, cNode);
                node.Nodes.Add(anode);
                node.Nodes.Add(cnode);

                return node;
            }

            /// <summary>
            /// Tests the flag bits in a fixed order and returns on the first match. For example, a
            /// type with bits 1 and 2 both set (value 3) gets image 8 because bit 1 is tested
            /// first, while value 16 gets folder image 2. A type with none of the tested bits
            /// throws, which aborts building the contour tree.
            /// </summary>
            private static int getContourImageIndex(int contourType)
            {
                if (((contourType & 16) > 0) ||
                    ((contourType & ContBase.IContConst_Fields.MAINFOLDER) > 0))
                    return 2;
                if ((contourType & 1) > 0)
                    return 8;
                if ((contourType & 2) > 0)
                    return 9;
                if ((contourType & 64) > 0)
                    return 32;
                throw new SystemException();
            }

            private void createTree(TreeNode node, ContBase.ContourTreeNode contNode)
            {
                // Follows NextNode until null. A node whose Data is null is skipped along with its
                // whole subtree.
                for (ContBase.ContourTreeNode cnode = contNode.FirstNode; cnode != null; cnode = cnode.NextNode)
                {
                    ContBase.Contour cont = cnode.Data;
                    if (cont != null)
                    {
                        var tnode = new TreeNode();
                        tnode.Text = cont.Name;
                        ExpImpUtils.setTreeNodeImage(tnode, getContourImageIndex(cont.ObjType));
                        node.Nodes.Add(tnode);
                        createTree(tnode, cnode);
                    }
                }
            }

            private TreeNode createContourNode(ContBase.ContourTreeNode node)
            {
                if (node == null || node.Data == null)
                    return null;

                var treeNode = new TreeNode(node.Data.Name);
                ExpImpUtils.setTreeNodeImage(treeNode, 0);
                createTree(treeNode, node);
                return treeNode;
            }

            /// <summary>
            /// Recurses through each edge's AllEdges list. Every edge becomes a folder-image node
            /// whose children are its own sub-edges.
            /// </summary>
            private void createTree(TreeNode node, IEdge edge)
            {
                if (edge == null)
                    return;

                List<IEdge> edges = edge.AllEdges;
                for (int i = 0; i < edges.Count; i++)
                {
                    IEdge iedge = edges[i];
                    var tnode = new TreeNode(iedge.Name, 2, 2);
                    node.Nodes.Add(tnode);
                    createTree(tnode, iedge);
                }
            }

            private TreeNode createEdgesNode(TreeNodeEdge node)

            {
                var treeNode = new TreeNode(node.Name, 0, 0);
                createTree(treeNode, node.EdgeObject);
                return treeNode;
            }

            /// <summary>
            /// Expanding swaps image 0 to 1, 2 to 3 and 4 to 5. Any other image, such as a leaf
            /// icon, is left alone.
            /// </summary>
            private void setExpandNodeImage(TreeNode node)
            {
                int imgIndex = node.ImageIndex;
                if (imgIndex == 0)
                    imgIndex = 1;
                else if (imgIndex == 2)
                    imgIndex = 3;
                else if (imgIndex == 4)
                    imgIndex = 5;
                else
                    return;
                ExpImpUtils.setTreeNodeImage(node, imgIndex);
            }

            /// <summary>
            /// The reverse of setExpandNodeImage: odd images 1, 3 and 5 go back to 0, 2 and 4, and
            /// other images stay as they are.
            /// </summary>
            private void setCollapseNodeImage(TreeNode node)
            {
                int imgIndex = node.ImageIndex;
                if (imgIndex == 1)
                    imgIndex = 0;
                else if (imgIndex == 3)
                    imgIndex = 2;
                else if (imgIndex == 5)
                    imgIndex = 4;
                else
                    return;
                ExpImpUtils.setTreeNodeImage(node, imgIndex);
            }

            /// <summary>
            /// A parent ends up checked if at least one child is checked, and unchecked otherwise.
            /// The rule is then applied again one level up, so clearing the last checked leaf
            /// clears every ancestor that has no other checked child.
            /// </summary>
            private void setParentTreeNodeChecked(TreeNode child)
            {
                if (child.Parent == null)
                    return;

                TreeNode parent = child.Parent;
                for (TreeNode tmp = parent.FirstNode; tmp != null; tmp = tmp.NextNode)
                {
                    if (tmp.Checked)
                    {
                        parent.Checked = true;
                        setParentTreeNodeChecked(parent);
                        return;
                    }
                }
                parent.Checked = false;
                setParentTreeNodeChecked(parent);
            }

            /// <summary>
            /// Sets the whole subtree below the parent to the parent's state, depth first.
            /// </summary>
            private void setChildTreeNodeChecked(TreeNode parent, bool checked_Renamed)
            {
                for (TreeNode child = parent.FirstNode; child != null; child = child.NextNode)
                {
                    child.Checked = checked_Renamed;
                    setChildTreeNodeChecked(child, checked_Renamed);
                }
            }

            /// <summary>
            /// Expands only the ancestors, not the node itself, so a checked node becomes visible
            /// without opening its own children.
            /// </summary>
            private void expandParentNodes(TreeNode node)
            {
                while ((node = node.Parent) != null)
                    node.Expand();
            }

            /// <summary>
            /// Reads a bmf file and merges its data into the loaded banks and the visible tree. The
            /// banks are not written to disk here; that happens only when Save is pressed or
            /// confirmed.
            /// </summary>
            private void importMebData()
            {
                string importPath = string.Empty;
                var selectFile = new FileSelector(string.Empty, string.Empty, foStrings.ID_IMP_LOAD_CAP, 1, true);
                importPath = selectFile.SelectFile();
                // Brings the dialog back to the front after the file selector closes.
                Activate();
                if (string.IsNullOrEmpty(importPath))
                    return;

                if (Path.GetExtension(importPath) == null)
                    importPath = importPath + "." + "bmf";

                Cursor = Cursors.WaitCursor;
                var bmd = new ReadWriteExpImp();
                bool ok = bmd.readExportData(importPath);
                // On a read failure the error is shown and the method returns before the tree or
                // the bank data is touched.
                if (!ok)
                {
                    MessageBox.Show(this, ExpImpErrMsg.ErrorMsg, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Cursor = Cursors.Default;
                    return;
                }

                // BeginUpdate and EndUpdate wrap the merge so the tree is not redrawn for every
                // node it adds.
                treeView.BeginUpdate();
                m_impMebData.setFurnitureListData(m_creator.VisualPropList, m_creator.TextureList, m_creator.ProducerList, m_creator.CurrencyList, m_creator.OperationList, m_creator.BlockList);
                m_impMebData.setFurnitureData(m_creator.SimpleBinding, m_creator.ArbitraryBinding, m_creator.ComponentryBinding, m_creator.Materials, m_creator.Contours, m_creator.Edges);
                // Passes the binding root, its children 9 and 10 (arbitrary and componentry), the
                // material root and the contour root. These indices follow the order set in
                // createBindingNode and createMebelData.
                m_impMebData.setTreeNode(treeView.Nodes[1], treeView.Nodes[1].Nodes[9], treeView.Nodes[1].Nodes[10], treeView.Nodes[0], treeView.Nodes[2]);
                m_impMebData.setFurnitureListImpData(bmd.VisualPropList, bmd.TextureList, bmd.ProducerList, bmd.CurrencyList, bmd.OperationList, bmd.BlockList);
                m_impMebData.setFurnitureImpData(bmd.SimpleBinding, bmd.ArbitraryBinding, bmd.ComponentryBinding, bmd.Materials, bmd.Contours, bmd.Edges);
                // Merges the file data into the bank data and the tree nodes set above. It returns
                // false on failure, in which case ExpImpErrMsg.ErrorMsg is shown.
                bool opok = m_impMebData.addAllData();
                treeView.EndUpdate();
                if (opok)
                {
                    // Combined with OR so that a later import that changed nothing does not
                    // disable a Save still pending from an earlier one.
                    butSave.Enabled = butSave.Enabled || m_impMebData.NeedSave;
                    MessageBox.Show(foStrings.ID_SUCCESS, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                    MessageBox.Show(ExpImpErrMsg.ErrorMsg, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                Cursor = Cursors.Default;
            }

            /// <summary>
            /// Builds the subset of banks that matches the checked tree nodes and writes it to the
            /// chosen file.
            /// </summary>
            private void exportMebData()
            {
                string fileName = string.Empty;
                var selectFile = new FileSelector(fileName, string.Empty, foStrings.ID_EXP_SAVE_CAP, 1, false);
                fileName = selectFile.SelectFile();
                Activate();
                if (string.IsNullOrEmpty(fileName))
                    return;

                // The comparison is exact and case-sensitive. For example, "set.bmf" is kept as it
                // is, while "set.BMF" becomes "set.BMF.bmf".
                if (Path.GetExtension(fileName) == null || !Path.GetExtension(fileName).Equals(".bmf"))
                    fileName = fileName + "." + "bmf";

				// The material subset is taken from the material root together with the first
				// child of the contour root.
				MatTreeNode materialRoot = m_creator.getExportMaterials(m_creator.Materials, treeView.Nodes[0], treeView.Nodes[2].Nodes[0]);
				Binding simpleBinding = m_creator.getExportSimpleBinding(m_creator.SimpleBinding, treeView.Nodes[1]);
				int childrenCount = 0;
				if (treeView.Nodes[1] != null)
					childrenCount = treeView.Nodes[1].Nodes.Count;
				BindingTreeNode arbBinding = null;
				if (childrenCount >= 9)
					arbBinding = m_creator.getExportUserBinding(m_creator.ArbitraryBinding, treeView.Nodes[1].Nodes[9]);
				BindingTreeNode componentryBinding = null;
				if (childrenCount >= 10)
					componentryBinding = m_creator.getExportUserBinding(m_creator.ComponentryBinding, treeView.Nodes[1].Nodes[10]);
				ContBase.ContourTreeNode contours = null;
				// Contours are exported only when a third root exists, which createMebelData adds
				// when banks load.
				if (treeView.Nodes.Count > 2)
					contours = m_creator.getExportContours(m_creator.Contours, treeView.Nodes[2]);
				TreeNodeEdge edges = null;
				if (treeView.Nodes.Count > 3)
					edges = m_creator.getExportEdges(m_creator.Edges, treeView.Nodes[3]);

				// The lists given to the writer come from ListCreator after createExportList,
				// built from the chosen subset and the full bank lists, rather than from the bank
				// lists directly.
				var listCreator = new ListCreator();
				listCreator.setFurnitureExportData(simpleBinding, arbBinding, componentryBinding, materialRoot, edges);
				listCreator.setFurnitureListData(m_creator.VisualPropList, m_creator.TextureList, m_creator.ProducerList, m_creator.CurrencyList, m_creator.OperationList, m_creator.BlockList);
				listCreator.createExportList();

				var newBd = new ReadWriteExpImp();
				newBd.setFurnitureListData(listCreator.VisualPropList, listCreator.TextureList, listCreator.ProducerList, listCreator.CurrencyList, listCreator.OperationList, listCreator.BlockList);
				newBd.setFurnitureTree(simpleBinding, arbBinding, componentryBinding, materialRoot, contours);
				bool ok = newBd.writeExportData(fileName);
				// On a write failure the error is shown and the partial file is deleted, with any
				// exception from either step ignored. The finally block closes the dialog in every
				// case.
				if (!ok)
				{
					try
					{
						MessageBox.Show(this, ExpImpErrMsg.ErrorMsg, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						File.Delete(fileName);
					}
					catch (Exception) {}
					finally
					{
						butExit_click(butExit, EventArgs.Empty);
					}
				}
				else
					MessageBox.Show(this, foStrings.ID_SUCCESS, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

            /// <summary>
            /// Only applies to export. The action button is enabled when any root is checked.
            /// Because checks propagate upward, one checked leaf anywhere is enough to check its
            /// root.
            /// </summary>
            private void setActionButEn()
            {
                if (m_mode == 1)
                    return;
                int size = treeView.GetNodeCount(false);
                bool en = false;
                for (int i = 0; i < size; i++)
                {
                    if (treeView.Nodes[i].Checked)
                    {
                        en = true;
                        break;
                    }
                }
                butAction.Enabled = en;
            }

            /// <summary>
            /// Sets up an ObjectCreator with the loaded bank data. It creates boards, profiles,
            /// bindings and holes and fills accessory materials, while comments and operations are
            /// turned off.
            /// </summary>
            private ObjectCreator getObjectCreator()
            {
                var oc = new ObjectCreator(m_ctxt);
                oc.setBankData(m_creator.CurrencyList, m_creator.Materials, m_creator.SimpleBinding, m_creator.ArbitraryBinding, m_creator.ComponentryBinding);
                oc.ApplicationType = 1;
                oc.Disassembly = false;
                oc.CreateBoardsObjects = true;
                oc.CreateProfilesObjects = true;
                oc.CreateCommentObjects = false;
                oc.CreateBindingObjects = true;
                oc.CreateHolesObjects = true;
                oc.FillAccessoryMaterials = true;
                oc.FillOperations = false;
                oc.CreateAllMebelObjects = true;
                return oc;
            }

            /// <summary>
            /// Searches only the direct children and returns the first one whose text matches
            /// exactly, with case counted. It returns null when nothing matches.
            /// </summary>
            private TreeNode findNode(TreeNode parent, string str)
            {
                for (TreeNode child = parent.FirstNode; child != null; child = child.NextNode)
                {
                    if (child.Text.Equals(str))
                        return child;
                }
                return null;
            }

            /// <summary>
            /// Follows the path of child names from the parent and then looks for the named leaf. A
            /// missing segment or leaf ends the method silently with nothing checked.
            /// </summary>
            private void selectNode(TreeNode parent, string[] path, string name)
            {
                TreeNode node = parent;
                if (path != null)
                {
                    for (int i = 0; i < path.Length; i++)
                    {
                        node = findNode(node, path[i]);
                        if (node == null)
                            return;
                    }
                }
                node = findNode(node, name);
                if (node == null)
                    return;
                node.Checked = true;
                // Runs the same propagation as a user check, so children, ancestors and the action
                // button state all follow the new check.
                treeView_afterCheck(treeView, new TreeViewEventArgs(node));
            }

            private void selectFurObjectMatArray(TreeNode parent, FurObjectMat[] arr)
            {
                for (int i = 0; i < arr.Length; i++)
                    selectNode(parent, arr[i].m_path, arr[i].ToString());
            }

            private void selectListData(TreeNode parent, ItemsMaterialsList list)
            {
                if (list.ItemsCount == 0)
                    return;
                Material[] mats = list.getMaterialArray();
                selectFurObjectMatArray(parent, mats);
            }

            private void selectListData(TreeNode parent, ProfAList list)
            {
                if (list.ItemsCount == 0)
                    return;
                ProfileAssortment[] assos = list.getArray();
                selectFurObjectMatArray(parent, assos);
            }

            /// <summary>
            /// Each profile's section and path are looked up in separate try blocks, so a failure
            /// on the section does not stop the path from being checked. Exceptions from either
            /// lookup are ignored.
            /// </summary>
            private void selectProfilesData(TreeNode contParent, TreeNode pathParent, Profile[] prof)
            {
                if (prof == null)
                    return;
                for (var i = 0; i < prof.Length; i++)
                {
                    try
                    {
                        selectNode(contParent, prof[i].getSectionTreePos(), prof[i].getSection().Name);
                    }
                    catch (Exception) {}
                    try
                    {
                        selectNode(pathParent, prof[i].getPathTreePos(), prof[i].getPath().Name);
                    }
                    catch (Exception) {}
                }
            }

            /// <summary>
            /// Maps each binding's type code to the folder index used by createBindingNode. For
            /// example, type 1024 goes to folder 0 (the fAngleA list) and type 32 goes to folder 2
            /// (the cSunkScrew list). Unknown type codes are skipped.
            /// </summary>
            private void selectSimpleBinding(TreeNode parent, CommonBinding[] bnd)
            {
                if (bnd == null)
                    return;
                for (int i = 0; i < bnd.Length; i++)
                {
                    switch (bnd[i].type)
                    {
                        case 1024:
                            selectNode(parent.Nodes[0], null, ((ListObject) bnd[i]).Name);
                            break;
                        case 2048:
                            selectNode(parent.Nodes[1], null, ((ListObject) bnd[i]).Name);
                            break;
                        case 32:
                            selectNode(parent.Nodes[2], null, ((ListObject) bnd[i]).Name);
                            break;
                        case 64:
                            selectNode(parent.Nodes[3], null, ((ListObject) bnd[i]).Name);
                            break;
                        case 8:
                            selectNode(parent.Nodes[4], null, ((ListObject) bnd[i]).Name);
                            break;
                        case 16:
                            selectNode(parent.Nodes[5], null, ((ListObject) bnd[i]).Name);
                            break;
                        case 128:
                            selectNode(parent.Nodes[6], null, ((ListObject) bnd[i]).Name);
                            break;
                        case 4:
                            selectNode(parent.Nodes[7], null, ((ListObject) bnd[i]).Name);
                            break;
                        case 256:
                            selectNode(parent.Nodes[8], null, ((ListObject) bnd[i]).Name);
                            break;
                    }
                }
            }

            private void selectUserBinding(TreeNode parent, CommonBinding[] bnd)
            {
                if (bnd == null)
                    return;

                for (int i = 0; i < bnd.Length; i++)
                    selectNode(parent, bnd[i]._path, ((ListObject) bnd[i]).Name);
            }

            /// <summary>
            /// Checks every tree node that the drawing's objects use. Material lists go to children
            /// 0 to 6 of the material root, bindings go to the binding folders, and profile
            /// sections and paths go to contour children 0 and 1.
            /// </summary>
            private void selectProjectData(ObjectCreator oc)
            {
                m_expandNodes = true;
                TreeNode materialRoot = treeView.Nodes[0];
                ItemsMaterialsList mlist = oc.CoreMaterialList;
                selectListData(materialRoot.Nodes[0], mlist);
                mlist = oc.PlaneMaterialList;
                selectListData(materialRoot.Nodes[1], mlist);
                mlist = oc.EdgeMaterialList;
                selectListData(materialRoot.Nodes[2], mlist);
                mlist = oc.ProfileMaterialList;
                selectListData(materialRoot.Nodes[3], mlist);
                mlist = oc.ProfileCoverMaterialList;
                selectListData(materialRoot.Nodes[4], mlist);
                ProfAList profAList = oc.ProfileAssortmentList;
                selectListData(materialRoot.Nodes[5], profAList);
                mlist = oc.AccessoryMaterialList;
                selectListData(materialRoot.Nodes[6], mlist);

                TreeNode bindRoot = treeView.Nodes[1];
                selectSimpleBinding(bindRoot, oc.AxisSymmetricBinding);
                // The last two children of the binding root are the arbitrary and componentry
                // trees (indices 9 and 10 of 11) that createBindingNode added.
                selectUserBinding(bindRoot.Nodes[bindRoot.GetNodeCount(false) - 2], oc.ArbitraryBinding);
                selectUserBinding(bindRoot.Nodes[bindRoot.GetNodeCount(false) - 1], oc.ComponentryBinding);

                TreeNode contourRoot = treeView.Nodes[2];
                selectProfilesData(contourRoot.Nodes[0], contourRoot.Nodes[1], oc.Profiles);
                // Turned off again here so that later manual checks do not expand ancestors.
                m_expandNodes = false;
            }

            /// <summary>
            /// Asks only when Save is visible and enabled, which means import mode with unsaved
            /// changes. Answering Yes writes the banks through butSave_click.
            /// </summary>
            private void checkAndSave()
            {
                if (butSave.Visible && butSave.Enabled)
                {
                    if (MessageBox.Show(this, foStrings.ID_BANK_CHANGE, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                        butSave_click(butSave, EventArgs.Empty);
                }
            }

            private void butExit_click(object source, EventArgs e)
            {
                checkAndSave();
                // Disabled before Close so that the checkAndSave call in OnFormClosing does not
                // ask a second time.
                butSave.Enabled = false;
                Close();
            }

            /// <summary>
            /// Writes every imported bank back to the data bank folder. Each writer's static
            /// options (backup flag, currency and operation lists) are set just before it writes.
            /// </summary>
            private void butSave_click(object source, EventArgs e)
            {
                bool createBak = reg.readCreateBak();
                string matDir = baseDir.getDataBankDir() + "material\\";
                string bindDir = baseDir.getDataBankDir() + "block\\";
                // The profile section file name includes the current language string.
                string sectPath = baseDir.getDataBankDir() + "material\\" + "Profile" + Utils.getLangStr() + ".dat";
                var rwSimpleBnd = new ReadWriteSmpBinding(baseDir.getDataBankDir() + "Binding.dat");
                ReadWriteSmpBinding.Currency = m_impMebData.CurrencyList;
                ReadWriteSmpBinding.OperationList = m_impMebData.OperationList;
                ReadWriteSmpBinding.CreateBakFile = createBak;
                rwSimpleBnd.writeBinding(m_impMebData.SimpleBinding);
                ReadWriteBinding.CreateBakFile = createBak;
                ReadWriteBinding.writeBindingData(bindDir, m_impMebData.ProducerList, m_impMebData.CurrencyList,
                                                  m_impMebData.BlockList, m_impMebData.OperationList, m_impMebData.ArbitraryBinding, m_impMebData.ComponentryBinding);
                ReadWriteMaterial.setCreateBakFile(createBak);
                ReadWriteMaterial.writeMaterialData(matDir, m_impMebData.VisualPropList, m_impMebData.TextureList, m_impMebData.ProducerList, m_impMebData.CurrencyList,
                                                    m_impMebData.OperationList, m_impMebData.Materials);
                // Contours are written last, with the same backup flag as the other banks.
                m_impMebData.Contours.writeTree(sectPath, createBak);
                MessageBox.Show(this, foStrings.ID_SUCCESS, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Disabling Save marks the changes as stored, so exit and close do not ask again.
                butSave.Enabled = false;
            }

            private void treeView_beforeCollapse(object source, TreeViewCancelEventArgs e)
            {
                setCollapseNodeImage(e.Node);
            }

            private void treeView_beforeExpand(object source, TreeViewCancelEventArgs e)
            {
                setExpandNodeImage(e.Node);
            }

            /// <summary>
            /// The guard flag is cleared during propagation because every Checked change made there
            /// raises AfterCheck again. Without it, each nested event would walk the tree once
            /// more.
            /// </summary>
            private void treeView_afterCheck(object source, TreeViewEventArgs e)
            {
                if (!m_allowCheck)
                    return;
                m_allowCheck = false;
                setChildTreeNodeChecked(e.Node, e.Node.Checked);
                setParentTreeNodeChecked(e.Node);
                setActionButEn();
                m_allowCheck = true;
                // Expansion happens after the guard flag is restored and only while
                // selectProjectData runs.
                if (m_expandNodes)
                    expandParentNodes(e.Node);
            }

            private void butActionClick(object source, EventArgs e)
            {
                if (m_mode == 1)
                    importMebData();
                else
                    exportMebData();
            }

            /// <summary>
            /// Creates any missing folders (image 2) along the path, then adds the named leaf only
            /// if it is not already there, so repeated calls do not create duplicates.
            /// </summary>
            private void createMatNode(TreeNode parent, string[] path, string name)
            {
                MatTreeNode root = m_creator.Materials;
                TreeNode node = parent;
                if (path != null)
                {
                    for (int i = 0; i < path.Length; i++)
                    {
                        TreeNode child = node;
                        child = findNode(node, path[i]);
                        if (child == null)
                        {
                            var newNode = new TreeNode(path[i]);
                            ExpImpUtils.setTreeNodeImage(newNode, 2);
                            node.Nodes.Add(newNode);
                            node = newNode;
                        }
                        else
                            node = child;
                    }
                }
                if (findNode(node, name) == null)
                {
                    var newMat = new TreeNode(name);
                    node.Nodes.Add(newMat);
                }
            }

            private void createFurObjectMatArray(TreeNode parent, FurObjectMat[] arr)
            {
                for (int i = 0; i < arr.Length; i++)
                    createMatNode(parent, arr[i].m_path, arr[i].ToString());
            }

            private void createListData(TreeNode parent, ItemsMaterialsList list)
            {
                if (list.ItemsCount == 0)
                    return;
                Material[] mats = list.getMaterialArray();
                createFurObjectMatArray(parent, mats);
            }

            private void createListData(TreeNode parent, ProfAList list)
            {
                if (list.ItemsCount == 0)
                    return;
                ProfileAssortment[] assos = list.getArray();
                createFurObjectMatArray(parent, assos);
            }

            /// <summary>
            /// Adds the drawing's materials into the seven material list folders under root 0,
            /// using the same index order as selectProjectData.
            /// </summary>
            private void createModelMaterial(ObjectCreator oc)
            {
                TreeNode materialRoot = treeView.Nodes[0];
                ItemsMaterialsList mlist = oc.CoreMaterialList;
                createListData(materialRoot.Nodes[0], mlist);

                mlist = oc.PlaneMaterialList;
                createListData(materialRoot.Nodes[1], mlist);

                mlist = oc.EdgeMaterialList;
                createListData(materialRoot.Nodes[2], mlist);

                mlist = oc.ProfileMaterialList;
                createListData(materialRoot.Nodes[3], mlist);

                mlist = oc.ProfileCoverMaterialList;
                createListData(materialRoot.Nodes[4], mlist);

                ProfAList profAList = oc.ProfileAssortmentList;
                createListData(materialRoot.Nodes[5], profAList);

                mlist = oc.AccessoryMaterialList;
                createListData(materialRoot.Nodes[6], mlist);
                m_expandNodes = false;
            }

            /// <summary>
            /// Builds the drawing's objects and, in export mode, checks the bank entries they use.
            /// The button is hidden in import mode.
            /// </summary>
            private void butCheckProjData_click(object source, EventArgs e)
            {
                ObjectCreator oc = getObjectCreator();
                Cursor = Cursors.WaitCursor;
                oc.createObjects(1, true);
                if (m_mode != 1)
                    selectProjectData(oc);
                Cursor = Cursors.Default;
            }

            protected override void OnActivated(EventArgs e)
            {
                if (m_firstRun)
                {
                    // The action click handler is attached here instead of in InitializeComponent,
                    // which wires up the other buttons.
                    butAction.Click += new EventHandler(butActionClick);
                    m_firstRun = false;
                    int count = treeView.GetNodeCount(false);

                    // Expands only the roots. Their image swap happens through the BeforeExpand
                    // handler.
                    for (int i = 0; i < count; i++)
                        treeView.Nodes[i].Expand();
                    setActionButEn();
                    // In import mode the file import starts as soon as the dialog first appears.
                    if (m_mode == 1)
                        importMebData();
                }
                base.OnActivated(e);
            }

            /// <summary>
            /// Runs in order: offer to save, store geometry, release the exchange lock when one is
            /// held, and stop the editor tool when the form is modeless.
            /// </summary>
            protected override void OnFormClosing(FormClosingEventArgs e)
            {
                checkAndSave();
                writeINI();
                if (ReadWriteExpImp.canWrite())
                    ReadWriteExpImp.unlockBD();
                if (!Modal)
                    ((bCAD) m_ctxt).StopTool();
                base.OnFormClosing(e);
            }

            /// <summary>
            /// Checkboxes start on here. initImportMode turns them off again when the form is in
            /// import mode.
            /// </summary>
            private void InitializeComponent()
            {
                components = new Container();
                var resources = new ComponentResourceManager(typeof(ExpImpForm));
                brLine = new BreakLine();
                butExit = new Button();
                butAction = new Button();
                treeView = new TreeView();
                imageList = new ImageList(components);
                butSave = new Button();
                butCheckProjData = new Button();
                toolTip = new ToolTip(components);
                SuspendLayout();
                // 
                // brLine
                // 
                resources.ApplyResources(brLine, "brLine");
                brLine.Name = "brLine";
                brLine.TabStop = false;
                // 
                // butExit
                // 
                resources.ApplyResources(butExit, "butExit");
                butExit.Name = "butExit";
                butExit.Click += new EventHandler(butExit_click);
                // 
                // butAction
                // 
                resources.ApplyResources(butAction, "butAction");
                butAction.Name = "butAction";
                // 
                // treeView
                // 
                resources.ApplyResources(treeView, "treeView");
                treeView.CheckBoxes = true;
                treeView.HideSelection = false;
                treeView.ImageList = imageList;
                treeView.Name = "treeView";
                treeView.AfterCheck += new TreeViewEventHandler(treeView_afterCheck);
                treeView.BeforeExpand += new TreeViewCancelEventHandler(treeView_beforeExpand);
                treeView.BeforeCollapse += new TreeViewCancelEventHandler(treeView_beforeCollapse);
                // 
                // imageList
                // 
                imageList.ImageStream = (ImageListStreamer) resources.GetObject("imageList.ImageStream");
                imageList.TransparentColor = Color.Transparent;
                imageList.Images.SetKeyName(0, "");
                imageList.Images.SetKeyName(1, "");
                imageList.Images.SetKeyName(2, "");
                imageList.Images.SetKeyName(3, "");
                imageList.Images.SetKeyName(4, "");
                imageList.Images.SetKeyName(5, "");
                imageList.Images.SetKeyName(6, "");
                imageList.Images.SetKeyName(7, "");
                imageList.Images.SetKeyName(8, "");
                imageList.Images.SetKeyName(9, "");
                imageList.Images.SetKeyName(10, "");
                imageList.Images.SetKeyName(11, "");
                imageList.Images.SetKeyName(12, "");
                imageList.Images.SetKeyName(13, "");
                imageList.Images.SetKeyName(14, "");
                imageList.Images.SetKeyName(15, "");
                imageList.Images.SetKeyName(16, "");
                imageList.Images.SetKeyName(17, "");
                imageList.Images.SetKeyName(18, "");
                imageList.Images.SetKeyName(19, "");
                imageList.Images.SetKeyName(20, "");
                imageList.Images.SetKeyName(21, "");
                imageList.Images.SetKeyName(22, "");
                imageList.Images.SetKeyName(23, "");
                imageList.Images.SetKeyName(24, "");
                imageList.Images.SetKeyName(25, "");
                imageList.Images.SetKeyName(26, "");
                imageList.Images.SetKeyName(27, "");
                imageList.Images.SetKeyName(28, "");
                imageList.Images.SetKeyName(29, "");
                imageList.Images.SetKeyName(30, "");
                imageList.Images.SetKeyName(31, "");
                imageList.Images.SetKeyName(32, "");
                imageList.Images.SetKeyName(33, "");
                // 
                // butSave
                // 
                resources.ApplyResources(butSave, "butSave");
                butSave.Name = "butSave";
                butSave.Click += new EventHandler(butSave_click);
                // 
                // butCheckProjData
                // 
                resources.ApplyResources(butCheckProjData, "butCheckProjData");
                butCheckProjData.Name = "butCheckProjData";
                butCheckProjData.Click += new EventHandler(butCheckProjData_click);
                // 
                // ExpImpForm
                // 
                resources.ApplyResources(this, "$this");
                Controls.Add(butCheckProjData);
                Controls.Add(butSave);
                Controls.Add(treeView);
                Controls.Add(butAction);
                Controls.Add(butExit);
                Controls.Add(brLine);
                MaximizeBox = false;
                MinimizeBox = false;
                Name = "ExpImpForm";
                ResumeLayout(false);
            }
        }
    }
}

/*
 * Provides a dialog for browsing and editing a data bank of contours (sections, paths and
 * millings) held in a ContourTreeNode tree, which is mirrored by a TreeView whose node Tags point
 * at the matching data nodes. Construction restores the window size, reads the contour tree and
 * the material data, and builds the view; each selection updates the preview, recomputes the
 * operation flags and then enables the controls. Delete, cut, copy, paste, rename, new folder,
 * set, move and sort change the view and the data tree in step, so the two keep the same child
 * order. Picking geometry is split in two: selectContour records the node and closes the dialog,
 * and afterSelectContour later turns the chosen drawing objects into the current contour. Closing
 * saves the window size and, for the full version only, writes the contour and material data back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using bCAD_Controls;
using ContBase;
using fo.material;
using            fo.ui;
using            fo.util;
using            drarebex.sys;
using drarebex.util;
using            CyteRel.bCAD4;
using MenuItem = System.Windows.Forms.MenuItem;
using            Utils = fo.util.Utils;
using CyteRel.Plugins.Furniture.Prof.Properties;

namespace CyteRel.Plugins.Furniture.Prof
{
    /// <summary>
    /// The TreeView and the ContourTreeNode tree must keep identical child order, because several
    /// operations use a TreeNode index as the data index.
    /// </summary>
    public class EditProfile : System.Windows.Forms.Form, IProfileConst
    {
        #region // constants

        //
        static string BANK_CAP = foStrings.ID_BANK_CAP;
        /// <summary>
        /// These static captions are read once, when the type is first used, so every dialog
        /// instance shares them.
        /// </summary>
        static string SECTION_CAP = foStrings.ID_SECTION_CAP;
        static string PATH_CAP = foStrings.ID_PATH_CAP;
        static string MILLING_CAP = foStrings.ID_MILLING_CAP;
        static string DESIGNATION_STR = foStrings.ID_DESIGNATION;
        static string ERR_CAP_STR = foStrings.ID_ERR_CAP;
        static string ERR_TEXT_STR = foStrings.ID_ERR_TEXT;
        static string RENAME_CAP_STR = foStrings.ID_RENAME_CAP;
        static string FOLDER_CAP_STR = foStrings.ID_FOLDER_CAP;
        static string PROF_ITEM_SAME_NAME_STR = foStrings.ID_PROF_ITEM_SAME_NAME;
        /// <summary>
        /// Set in init from ContourTreeNode.canWrite(). It gates every editing control and menu
        /// item, and it adds a read-only suffix to the window title.
        /// </summary>
        static bool canWriteDataBank;

        /// <summary>
        /// These are bit masks tested with &amp; against Contour.ObjType; FOLDER_IND marks a
        /// folder, and getMainType checks the other three in path, section, milling order.
        /// </summary>
        private const int PATH_IND = 1;
        private const int SECTION_IND = 2;
        private const int FOLDER_IND = 16;
        private const int MILLING_IND = 64;

        /// <summary>
        /// These values are written to the public InsertState: selectContour uses INSERT_NONE or
        /// INSERT_MILLING, and butToDraw_click uses INSERT_PROFILE.
        /// </summary>
        private const int INSERT_NONE = 6;
        private const int INSERT_PROFILE = 9;
        private const int INSERT_MILLING = 14;

        #endregion

        /// <summary>
        /// When false, writeData saves nothing and the first activation shows the demo warning.
        /// </summary>
        private bool m_legal_bCAD;
        /// <summary>
        /// Cleared by the first OnActivated, so the root is auto-expanded and the demo warning
        /// appears only once.
        /// </summary>
        private bool m_firstTime = true;

        // material data

        private MatTreeNode _materialTree;
        /// <summary>
        /// Filled by readMaterialData and written back by writeData. deleteItem searches
        /// _materialTree for assortments whose section contour is about to be removed.
        /// </summary>
        private ListMat _visualPropList, _textureList, _producerList, _currencyList, _operationList;

        //
        private bCADEditor _ctxt;

        /// <summary>
        /// The root of the data tree; init expects its first three children to be the section, path
        /// and milling categories, in that order.
        /// </summary>
        private ContourTreeNode m_profileTree;
        /// <summary>
        /// The clipboard for cut and copy. pastItem builds a new node from it on every paste, so
        /// one clipboard can be pasted many times.
        /// </summary>
        private ContourTreeNode m_copyTree;
        /// <summary>
        /// The contour shown in the preview and used by Set and To Drawing. A folder selection
        /// leaves it unchanged, so the previous item stays in the preview.
        /// </summary>
        private Contour m_curContour;

        /// <summary>
        /// Created on first use by showDesignationForm and reused for every later rename or
        /// new-folder prompt.
        /// </summary>
        private DesignationForm m_desForm;

        //
        private bool m_deleteItem;
        /// <summary>
        /// setOperationFlags recomputes these flags for each selection, and setOperationCtrlEn
        /// applies them to the buttons.
        /// </summary>
        private bool m_createFolder;
        private bool m_renameItem;
        private bool m_cutItem;
        private bool m_copyItem;
        private bool m_pastItem;
        private bool m_setItem;
        /// <summary>
        /// These record the main type of the clipboard content. setOperationFlags allows paste only
        /// onto an item that shares one of these type bits.
        /// </summary>
        private bool m_copySection;
        private bool m_copyPath;
        private bool m_copyMilling;
        private bool m_drawItem;

        //
        private ToolTip toolTip;

        #region // search parameters
        internal System.Windows.Forms.Button btnMoveUp;
        internal System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnCancelSearch;
        private System.Windows.Forms.Button btnSearchBinding;
        /// <summary>
        /// Holds the nodes marked by the last search; OnCancelSearch unmarks them and empties the
        /// list.
        /// </summary>
        private List<TreeNode> _findProfileList;
        /// <summary>
        /// The bold variant of the dialog font is used for found nodes, and the normal font
        /// restores them.
        /// </summary>
        private Font _markFont;
        private Font _normFont;
        #endregion

        // Public props

        public int InsertState = 0;
        /// <summary>
        /// True only while cutItem calls deleteItem. It turns the refusal to delete a contour used
        /// by materials into a Yes/No question and skips the second confirmation in that case.
        /// </summary>
        private bool _delFromCut;

        /// <summary>
        /// Set by selectContour and read by afterSelectContour, so selectContour must run first.
        /// </summary>
        public TreeNode _selectContourNode = null;
        /// <summary>
        /// Set by butToDraw_click to the current contour just before the dialog closes with OK.
        /// </summary>
        public Contour ExportContour = null;

        #region designer fields

        [Obfuscation(Exclude = true)]
        private System.ComponentModel.IContainer components;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TreeView tVProfile;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butExit;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblName;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtName;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox grBoxPreview;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.PictureBox picBoxPreview;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butDel;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butFolder;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butRename;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butCut;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butCopy;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butPast;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butSet;
        [Obfuscation(Exclude = true)]
        internal bCAD_Controls.BreakLine breakLine1;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butSel;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ImageList imgListTv;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ContextMenu mnuTV;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnuRename;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnuFolder;
        [Obfuscation(Exclude = true)]
        internal MenuItem menuItem3;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnuCut;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnuCopy;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnuPast;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnuDel;
        [Obfuscation(Exclude = true)]
        internal MenuItem menuItem8;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnuMoveUp;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnuMoveDw;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butToDraw;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butSort;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblSize;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtSize;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblMM;

        #endregion

        #region constructor

        /// <summary>
        /// InitializeComponent must run first because init fills the TreeView and sets button
        /// states.
        /// </summary>
        public EditProfile(bCADEditor ctxt)
        {
            InitializeComponent();

            _ctxt = ctxt;
            // This edition check decides later whether writeData saves anything.
            m_legal_bCAD = bCAD.isPro();
            init();
        }

        #endregion

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads data and builds the view. The order matters: canWriteDataBank must be known before
        /// setLanguage sets the title, and m_profileTree must exist before the category names are
        /// set and the view is built.
        /// </summary>
        private void init()
        {
            // Removes the node that InitializeComponent adds from resources, so only the
            // data-built tree remains.
            tVProfile.Nodes.Clear();

            canWriteDataBank = ContourTreeNode.canWrite();
            fromRegistry();
            setLanguage();

            readData();
            MarkFonts();

            _findProfileList = new List<TreeNode>();
            btnCancelSearch.Enabled = false;

            // create, fill and add tree
            ContourTreeNode tmpNode;

            // The first three children of the data root are renamed to the localized captions.
            // This assumes they are section, path and milling in that order.
            tmpNode = m_profileTree.FirstNode;
            tmpNode.Data.Name = SECTION_CAP;
            tmpNode = tmpNode.NextNode;
            tmpNode.Data.Name = PATH_CAP;
            tmpNode = tmpNode.NextNode;
            tmpNode.Data.Name = MILLING_CAP;
            // The single top TreeNode stands for the whole bank and carries m_profileTree as its
            // Tag; it becomes level 0 and the three categories become level 1.
            TreeNode profTreeNode = new TreeNode();
            profTreeNode.Text = BANK_CAP;
            profTreeNode.Tag = m_profileTree;
            ProfileUtil.setImageIndex(profTreeNode, IProfileConst_Fields.COLLAPSE_MAIN_IMAGE);
            createTreeViewData(profTreeNode, m_profileTree);
            tVProfile.Nodes.Add(profTreeNode);
            //
            tVProfile.SelectedNode = profTreeNode;
            // The handler is called directly so that the preview, flags and buttons are set up for
            // the root before the first user selection.
            tVProfile_afterSelect(tVProfile, new TreeViewEventArgs(profTreeNode, TreeViewAction.Unknown));
        }

        /// <summary>
        /// Builds a bold font with the same family and point size as the dialog font, for marking
        /// search hits.
        /// </summary>
        private void MarkFonts()
        {
            _normFont = System.Drawing.SystemFonts.DialogFont;
            string family = _normFont.FontFamily.Name;
            float size  = _normFont.SizeInPoints;
            _markFont = new System.Drawing.Font(family,size,FontStyle.Bold);
        }

        /// <summary>
        /// The window size is kept in ProfileSettings, and toRegistry stores it again on closing.
        /// </summary>
        private void fromRegistry()
        {
            this.Width = ProfileSettings.Default.WindowWidth;
            this.Height = ProfileSettings.Default.WindowHight;
        }

        private void toRegistry()
        {
            ProfileSettings.Default.WindowWidth = this.Width;
            ProfileSettings.Default.WindowHight = this.Height;
            ProfileSettings.Default.Save();
        }

        /// <summary>
        /// Shows the bank caption, with the read-only marker added when the bank cannot be written.
        /// </summary>
        private void setLanguage()
        {
            string cap = foStrings.ID_CAPTION_PROF_BANK;
            if (canWriteDataBank)
            {
                Text = cap;
            }
            else
            {
                Text = cap + " (" + foStrings.ID_READ_ONLY + ")";
            }
        }

        /// <summary>
        /// Reads the material lists and the material tree from the material subfolder of the data
        /// bank directory. It must run after m_profileTree is loaded, because the section subtree
        /// is handed to ReadWriteMaterial first.
        /// </summary>
        private void readMaterialData()
        {
            // CAUTION!!! materialDir is set in FurnitureObject
            string basedir = baseDir.getDataBankDir();
            // The path ends with a backslash so that file names can be appended directly.
            fo.FurnitureObject.PATH = string.Format("{0}material\\", basedir);


            // Fresh lists are created on every read, so a second call replaces rather than merges
            // the earlier material data.
            _visualPropList = new ListMat();
            _textureList = new ListMat();
            _producerList = new ListMat();
            _currencyList = new ListMat();
            _operationList = new ListMat();
            _materialTree = MaterialUtil.initMaterialTreeNode();
            // материалы привязываются к сечениям dataBank-a, поэтому определяем правильно
            // ссылки на объекты, бывшая ошибка из-за пересоздания дерева в updateTreeAfterSort

            ReadWriteMaterial.SectionTree = m_profileTree.getNode(0);

            // The lists and the tree are filled in place by this call and later handed unchanged
            // to writeMaterialData.
            ReadWriteMaterial.readMaterialData(fo.FurnitureObject.PATH, _visualPropList,
                _textureList, _producerList, _currencyList, _operationList, _materialTree);
        }

        /// <summary>
        /// The contour file name is the profile file name plus the current language string plus
        /// ".dat", so each language reads its own bank file from the data bank directory.
        /// </summary>
        private void readData()
        {
            string dir = baseDir.getDataBankDir();
            string file = IProfileConst_Fields.PROFILE_FILE_NAME + Utils.getLangStr() + ".dat";
            StringBuilder buf = new StringBuilder();
            buf.Append(dir);
            buf.Append(file);

            m_profileTree = ContUtil.readContourTree(buf.ToString(), SECTION_CAP, PATH_CAP, MILLING_CAP);

            // The material data must come after the contour tree, because readMaterialData links
            // the materials to m_profileTree's section node.
            readMaterialData();
        }

        /// <summary>
        /// Writes back only in the full version. The backup setting from reg applies to both the
        /// contour file and the material files, which use the same paths as the read.
        /// </summary>
        private void writeData()
        {
            if (m_legal_bCAD)
            {
                bool crtBak = reg.readCreateBak();
                string dir = baseDir.getDataBankDir();
                string file = IProfileConst_Fields.PROFILE_FILE_NAME + Utils.getLangStr() + ".dat";
                StringBuilder buf = new StringBuilder();
                buf.Append(dir);
                buf.Append(file);

                m_profileTree.writeTree(buf.ToString(), crtBak);

                // WRITE MATERIAL HERE
                ReadWriteMaterial.setCreateBakFile(crtBak);
                ReadWriteMaterial.writeMaterialData(baseDir.getDataBankDir() + "material\\", _visualPropList,
                    _textureList, _producerList, _currencyList, _operationList, _materialTree
                    );
            }
        }

        /// <summary>
        /// Works out which operations the selected data node allows. For example, with a copied
        /// section (m_copySection) and a selected item whose type has SECTION_IND, paste is
        /// allowed; a path item would not allow it.
        /// </summary>
        private void setOperationFlags(ContourTreeNode contNode)
        {
            // Only the data root, m_profileTree, has no parent, so every operation except draw is
            // switched off for it.
            bool isRoot = (contNode.Parent == null);
            int type = contNode.Data.ObjType;
            // A main folder must have all the MAINFOLDER bits set, not just one of them.
            bool isFolder = (type & IContConst_Fields.MAINFOLDER) == IContConst_Fields.MAINFOLDER;
            int itemType = contNode.Data.ObjType;

            m_pastItem = ((itemType & PATH_IND) > 0) && m_copyPath
                         || ((itemType & SECTION_IND) > 0) && m_copySection
                         || ((itemType & MILLING_IND) > 0) && m_copyMilling;

            m_deleteItem = !isRoot;
            m_createFolder = !isRoot;
            m_renameItem = !isRoot;
            m_cutItem = (!isRoot && !isFolder);
            m_copyItem = (!isRoot && !isFolder);
            m_pastItem &= !isRoot;
            m_setItem = !isRoot;
            // Any item without the folder bit can be sent to the drawing.
            m_drawItem = (type & FOLDER_IND) == 0;
            // Set is allowed only when the current contour has the same type as the selected item
            // once the folder bit is removed. For example, a folder of type 16|2 = 18 XOR 16 gives
            // 2, which matches a current section contour of type 2.
            if (m_curContour != null)
            {
                int t = m_curContour.ObjType;
                if (isFolder)
                {
                    // XOR clears these bits here because the test above proved they are all set.
                    itemType ^= IContConst_Fields.MAINFOLDER;
                }
                else if ((type & FOLDER_IND) > 0)
                {
                    itemType ^= FOLDER_IND;
                }

                bool same = (itemType == t);
                m_setItem &= same;
            }
            else
            {
                m_setItem = false;
            }
        }

        /// <summary>
        /// The background colour follows the enabled state, so a disabled text box looks like the
        /// form.
        /// </summary>
        private void setControlEn(Control ctrl, bool en)
        {
            if (en)
            {
                ctrl.BackColor = SystemColors.Window;
            }
            else
            {
                ctrl.BackColor = SystemColors.Control;
            }
            ctrl.Enabled = en;
        }

        /// <summary>
        /// Level 0 is the bank node and level 1 holds the three categories, so delete, rename, cut,
        /// copy, draw and sort need level 2 or deeper.
        /// </summary>
        private void setOperationCtrlEn()
        {
            TreeNode node = tVProfile.SelectedNode;
            bool ch = node.Level > 1;
            butDel.Enabled = ch && m_deleteItem && canWriteDataBank;
            butRename.Enabled = ch && m_renameItem && canWriteDataBank; 
            butCut.Enabled = ch && m_cutItem && canWriteDataBank;
            butCopy.Enabled = ch && m_copyItem && canWriteDataBank;
            butFolder.Enabled = m_createFolder && canWriteDataBank;
            butPast.Enabled = m_pastItem && canWriteDataBank;
            butSet.Enabled = m_setItem && canWriteDataBank;
            butToDraw.Enabled = ch && m_drawItem;
            butSort.Enabled = ch;

            //
            bool en = (m_createFolder && canWriteDataBank);
            setControlEn(edtName, en);
            lblName.Enabled = en;
            butSel.Enabled = en;
            grBoxPreview.Enabled = en;
        }




        /// <summary>
        /// Wraps the contour in a new data node and a matching TreeNode. The caller still has to
        /// attach the data node to its parent data node.
        /// </summary>
        private TreeNode createTreeNodeObj(Contour cont)
        {
            ContourTreeNode contourTreeNode = new ContourTreeNode(cont);
            TreeNode treeNodeObj = new TreeNode();
            treeNodeObj.Text = contourTreeNode.Data.Name;
            treeNodeObj.Tag = contourTreeNode;
            ProfileUtil.setImageIndex(treeNodeObj, ProfileUtil.getImageIndex(cont.ObjType));
            return treeNodeObj;
        }

        /// <summary>
        /// Recursively mirrors every child of contNode under nodeObj, depth first, keeping the data
        /// order so that indices match.
        /// </summary>
        private void createTreeViewData(TreeNode nodeObj, ContourTreeNode contNode)
        {
            for (ContourTreeNode cont = contNode.FirstNode; cont != null; cont = cont.NextNode)
            {
                TreeNode treeNodeCh = new TreeNode();
                treeNodeCh.Text = cont.Data.Name;
                treeNodeCh.Tag = cont;
                ProfileUtil.setImageIndex(treeNodeCh, ProfileUtil.getImageIndex(cont.Data.ObjType));
                nodeObj.Nodes.Add(treeNodeCh);
                createTreeViewData(treeNodeCh, cont);
            }
        }

        private ContourTreeNode getNodeData(TreeNode node)
        {
            return node.Tag as ContourTreeNode;
        }

        private bool isExist(ContourTreeNode where, string what)
        {
            ContourTreeNode contour = where.find(what);
            return contour != null;
        }

        /// <summary>
        /// New items go into the selected node when it is a folder, and otherwise beside it, under
        /// its parent.
        /// </summary>
        private TreeNode getWhereAddNode(TreeNode curNode)
        {
            ContourTreeNode contNode = getNodeData(curNode);
            bool isFolder = (contNode.Data.ObjType & FOLDER_IND) > 0;
            if (isFolder)
            {
                return curNode;
            }
            return curNode.Parent;
        }

        /// <summary>
        /// Method searches material tree and gives you the list of assortiments that
        /// have contour as content and they are operating.
        /// </summary>
        /// <param name="root">start node of material tree</param>
        /// <param name="nodeList">this list is filled with nodes we have found</param>
        /// <param name="contour">contour object we are looking for</param>
        private void findInNode(MatTreeNode root, List<MatTreeNode> nodeList, Contour contour)
        {
            if (root == null || contour == null)
            {
                return;
            }

            // Only leaves are compared; inner material nodes are only walked through.
            if (root.FirstNode != null)
            {
                for (MatTreeNode curNode = root.FirstNode; curNode != null; curNode = curNode.NextNode)
                {
                    findInNode(curNode, nodeList, contour);
                }
            }
            else
            {
                ListObject lo = root.Data;
                Assortment assort = lo as Assortment;

                if (assort == null)
                {
                    return;
                }

                Contour cont = assort.SectionContour;
                // A leaf that is not an Assortment was already skipped, so only assortment section
                // contours are matched here.
                if (cont.Equals(contour))
                {
                    nodeList.Add(root);
                }
            }
        }

        /// <summary>
        /// finds all material tree nodes that use contours belonging to tree specified
        /// </summary>
        public virtual List<MatTreeNode> ContainsUsableNode(MatTreeNode view, Contour contour, 
            List<MatTreeNode> list)
        {
            // Only the children of view are searched, not view itself. The given list is appended
            // to and returned, so repeated calls add to the same results.
            for (MatTreeNode node = view.FirstNode; node != null; node = node.NextNode)
            {
                findInNode(node, list, contour);                
            }

            return list;
        }

        /// <summary>
        /// Removes the selected item after checking whether any material assortment uses it, and
        /// returns true only when the item was actually removed.
        /// </summary>
        private bool deleteItem()
        {
            TreeNode treeNode = tVProfile.SelectedNode;

            // Nothing to delete?
            if (treeNode == null)
                return false;

            ContourTreeNode contourTreeNodeObj = getNodeData(treeNode);
            Contour cont = contourTreeNodeObj.Data;

            // SEARCH HERE USEABLE PATHS or sections in ASSORTMENT

            List<MatTreeNode> listNode = new List<MatTreeNode>();

            if (contourTreeNodeObj == null)
                return false;


            bool isContour = true;
            // A leaf is checked on its own. For a folder, each direct child contour is checked and
            // all hits are collected into one list.
            if (contourTreeNodeObj.FirstNode == null)
            {
                Contour contour = contourTreeNodeObj.Data;
                ContainsUsableNode(_materialTree, contour, listNode);
            }
            else
            {
                isContour = false;
                for (ContourTreeNode curContourNode = contourTreeNodeObj.FirstNode;
                        curContourNode != null; curContourNode = curContourNode.NextNode)
                {
                    Contour contour = curContourNode.Data;
                    ContainsUsableNode(_materialTree, contour, listNode);
                }
            }

            if (listNode.Count > 0)
            {
                string str = String.Empty;
                if (isContour)
                {
                    str = foStrings.ID_USEABLE_SEC;
                }
                else
                {
                    str = foStrings.ID_USEABLE_FOLDER;
                }
                string strUse = str + "\r\n\r\n";
                // Each usage line is built from the assortment's ancestor names. For ancestors
                // root, A, B, C (collected as C, B, A, root), the reversed list without its first
                // two entries gives "B\C\" followed by the assortment name.
                for (int i = 0; i < listNode.Count; i++)
                {
                    MatTreeNode node = listNode[i];
                    List<string> listPath = new List<string>();
                    for (MatTreeNode par = node.Parent; par != null; par = par.Parent)
                    {
                        listPath.Add(par.Data.Name);
                    }
                    if (listPath.Count > 2)
                    {
                        listPath.Reverse();
                        listPath.RemoveRange(0, 2);
                        for (int j = 0; j < listPath.Count; j++)
                        {
                            strUse += listPath[j] + "\\";
                        }
                    }
                    ListObject lo = node.Data;
                    if (lo != null)
                    {
                        strUse += lo.Name + "\r\n\r\n";
                    }
                    // At most seven entries are listed; after the seventh, "..." is added and the
                    // loop stops.
                    if (i > 5)
                    {
                        strUse += "...\r\n\r\n";
                        break;
                    }
                }
                // When cutting, the user may go ahead despite the usages. A plain delete only
                // warns and refuses.
                if (_delFromCut)
                {
                    strUse += foStrings.CUT_USEABLE_SEC + "\r\n\r\n";
                    DialogResult dr = MessageBox.Show(this, strUse, Text, MessageBoxButtons.YesNo,
                                                              MessageBoxIcon.Question);
                    if (dr != DialogResult.Yes)
                        return false;
                }
                else
                {
                    MessageBox.Show(this, strUse, Text, MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                
                    return false;
                }
            }
            // END OF SEARCHING USEABLE CONTOURS

            if (!_delFromCut || listNode.Count == 0)
            {
                string str = foStrings.ID_REMOVE;
                // The folder bit is tested first, so a section folder is described as a folder.
                if ((cont.ObjType & FOLDER_IND) > 0)
                {
                    str += foStrings.ID_FOLDER;
                }
                else if ((cont.ObjType & PATH_IND) > 0)
                {
                    str += foStrings.ID_PATH;
                }
                else if ((cont.ObjType & SECTION_IND) > 0)
                {
                    str += foStrings.ID_SECTION;
                }

                str += ' ';
                str += cont.Name;

                if (MessageBox.Show(this, str, Text, MessageBoxButtons.YesNo,
                                                     MessageBoxIcon.Question) == DialogResult.No)
                    return false;
            }

            // The parent is captured before removal because the removed node no longer has a
            // parent afterwards.
            TreeNode parentNode = treeNode.Parent;

            // Tree and Data are removed!
            treeNode.Remove();
            // The view node and the data node are both removed, so the two trees keep the same
            // order.
            contourTreeNodeObj.remove();


            // A parent with no children left is collapsed.
            if (parentNode.GetNodeCount(false) == 0)
            {
                parentNode.Collapse();
            }

            return true;
        }

        /// <summary>
        /// The copy is taken before deleteItem because deletion removes the data node. The
        /// clipboard is replaced only if the deletion went ahead, so a cancelled cut keeps the
        /// earlier clipboard.
        /// </summary>
        private void cutItem()
        {
            TreeNode treeNode = tVProfile.SelectedNode;
            ContourTreeNode contourTreeNodeObj = getNodeData(treeNode);
            
            ContourTreeNode copy = new ContourTreeNode();
            copy.copyContourTreeNode(contourTreeNodeObj, copy);

            _delFromCut = true;
            if (deleteItem())
            {
                m_copyTree = copy;
                m_copyPath = (contourTreeNodeObj.Data.ObjType & PATH_IND) > 0;
                m_copyMilling = (contourTreeNodeObj.Data.ObjType & MILLING_IND) > 0;
                m_copySection = (contourTreeNodeObj.Data.ObjType & SECTION_IND) > 0;
                m_pastItem = true;
                butPast.Enabled = m_pastItem;
            }
            _delFromCut = false;
        }

        /// <summary>
        /// Fills the clipboard from the node and records its main type bits, which later decide
        /// where paste is allowed.
        /// </summary>
        private void copyItem(TreeNode node)
        {
            ContourTreeNode contourTreeNodeObj = getNodeData(node);
            m_copyTree = new ContourTreeNode();            
            m_copyTree.copyContourTreeNode(contourTreeNodeObj, m_copyTree);

            m_copyPath = (contourTreeNodeObj.Data.ObjType & PATH_IND) > 0;
            m_copyMilling = (contourTreeNodeObj.Data.ObjType & MILLING_IND) > 0;
            m_copySection = (contourTreeNodeObj.Data.ObjType & SECTION_IND) > 0;
            m_pastItem = true;
            butPast.Enabled = m_pastItem;
        }

        /// <summary>
        /// Inserts a new node built from the clipboard into the selected folder, or beside the
        /// selected item, after refusing names that already exist there.
        /// </summary>
        private void pastItem(TreeNode node)
        {
            if (m_copyTree == null)
            {
                return;
            }
            ContourTreeNode dataCopy = new ContourTreeNode();
            dataCopy.copyContourTreeNode(m_copyTree, dataCopy);
            int type = dataCopy.Data.ObjType;

            TreeNode treeNodeCopy = new TreeNode();
            treeNodeCopy.Text = dataCopy.Data.Name;
            treeNodeCopy.Tag = dataCopy;
            ProfileUtil.setImageIndex(treeNodeCopy, ProfileUtil.getImageIndex(type));
            // A folder brings its whole subtree, so child TreeNodes are built for the new view
            // node.
            if ((type & FOLDER_IND) > 0)
            {
                createTreeViewData(treeNodeCopy, dataCopy);
            }

            TreeNode parentNode = getWhereAddNode(node);
            ContourTreeNode parentContourNode = getNodeData(parentNode);
            if (isExist(parentContourNode, dataCopy.Data.Name))
            {
                MessageBox.Show(this, foStrings.ID_ITEM_EXIST, ERR_CAP_STR,
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //
            ContourTreeNode contourTreeNodeObj = getNodeData(node);
            // On a folder, the item is appended at the end. Otherwise it goes in at the selected
            // item's index, so for a selection at index 2 the new item takes index 2 and the old
            // one moves to 3, in both trees.
            if ((contourTreeNodeObj.Data.ObjType & FOLDER_IND) > 0)
            {
                contourTreeNodeObj.addNode(dataCopy);
                parentNode.Nodes.Add(treeNodeCopy);
            }
            else
            {
                int ind = node.Index;
                parentContourNode.insertNode(ind, dataCopy);
                parentNode.Nodes.Insert(ind, treeNodeCopy);
            }
            tVProfile.SelectedNode = treeNodeCopy;
        }

        /// <summary>
        /// Centres the modal form on this form. For example, a 600x400 form and a 200x100 dialog
        /// give the screen point of client (300, 200) minus (100, 50).
        /// </summary>
        private void setModalFormLocation(Form modalForm)
        {
            Point fP = this.PointToScreen(new Point((this.Width / 2), (this.Height / 2)));
            fP.X -= (modalForm.Width / 2);
            fP.Y -= (modalForm.Height / 2);

            modalForm.Location = fP;
        }

        private void createDesignationForm()
        {
            m_desForm = new DesignationForm();
            AddOwnedForm(m_desForm);
            m_desForm.setDesidnation_Text(DESIGNATION_STR);
            m_desForm.setErrorCaption_Text(ERR_CAP_STR);
            m_desForm.setErrorText_Text(ERR_TEXT_STR);
        }

        /// <summary>
        /// Returns the edited text on OK and an empty string on cancel. Callers treat an empty
        /// result as cancel.
        /// </summary>
        private string showDesignationForm(string caption, string data)
        {
            if (m_desForm == null)
            {
                createDesignationForm();
            }

            m_desForm.Text = caption;
            m_desForm.DataString = data;

            setModalFormLocation(m_desForm);

            if (m_desForm.ShowDialog() == DialogResult.OK)
                return m_desForm.DataString;

            return String.Empty;
        }

        /// <summary>
        /// Renames the item in both the view and the data. An empty or unchanged name does nothing,
        /// and a name already used by a sibling is refused.
        /// </summary>
        private void renameItem(TreeNode node)
        {
            ContourTreeNode treeContourNode = getNodeData(node);
            if (treeContourNode == null)
            {
                return;
            }

            string oldName = treeContourNode.Data.Name;
            string name = showDesignationForm(RENAME_CAP_STR, oldName);

            if (string.IsNullOrEmpty(name) || oldName.Equals(name))
            {
                return;
            }

            ContourTreeNode parentNode = treeContourNode.Parent;
            if (isExist(parentNode, name))
            {
                MessageBox.Show(this, foStrings.ID_ITEM_EXIST, ERR_CAP_STR,
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // set text
            node.Text = name;
            // set name
            treeContourNode.Data.Name = name;
        }

        /// <summary>
        /// Creates a folder whose type is FOLDER_IND plus the main type of its parent. For a parent
        /// in the section category this gives 16|2 = 18. The prompt starts with the selected node's
        /// name.
        /// </summary>
        private void addFolder(TreeNode node)
        {
            ContourTreeNode contourTreeNodeObj = getNodeData(node);
            if (contourTreeNodeObj == null)
            {
                return;
            }

            string name0 = contourTreeNodeObj.Data.Name;
            string name = showDesignationForm(FOLDER_CAP_STR, name0);

            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            // The new folder goes into the selected folder, or otherwise next to the selected
            // item.
            node = getWhereAddNode(node);
            ContourTreeNode parentContourNode = getNodeData(node);
            if (isExist(parentContourNode, name))
            {
                MessageBox.Show(this, foStrings.ID_ITEM_EXIST, ERR_CAP_STR,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int type = FOLDER_IND | getMainType(parentContourNode.Data.ObjType);
            Contour contourObj = new Contour(name);
            contourObj.ObjType = type;

            // The view node is added first; its data node is then attached to the parent data
            // node, so both trees end with the new folder last.
            TreeNode treeNodeContourObj = createTreeNodeObj(contourObj);
            node.Nodes.Add(treeNodeContourObj);

            getNodeData(node).addNode(getNodeData(treeNodeContourObj));

            tVProfile.SelectedNode = treeNodeContourObj;
        }

        /// <summary>
        /// Shows the bounding-box width and height rounded to one decimal with the local separator,
        /// or "-" when there is no contour. For example, bounds from (10, 5) to (130, 45) give 120
        /// by 40.
        /// </summary>
        private void setContourSize(Contour cont)
        {
            string size = "-";
            if (cont != null)
            {
                double[] p1 = new double[3];
                double[] p2 = new double[3];
                cont.getObjectBound(p1, p2);

                double x = p2[0] - p1[0];
                double y = p2[1] - p1[1];

                StringBuilder tmp = new StringBuilder();
                char c = Round.delimeter();
                tmp.Append(Round.round(x, 1, c, false));
                tmp.Append(" X ");
                tmp.Append(Round.round(y, 1, c, false));

                size = tmp.ToString();
            }

            edtSize.Text = size;
        }

        /// <summary>
        /// For a folder, the preview keeps the previous current contour. For any other item, a new
        /// Contour is built from the item's contour, becomes current, and its name is put in the
        /// name box.
        /// </summary>
        private void selectItem(ContourTreeNode node)
        {
            Contour cont = node.Data;
            if ((cont.ObjType & FOLDER_IND) > 0)
            {
                // It's folder. draw current cont
                Utils.drawProfile(m_curContour, picBoxPreview, false);
                setContourSize(m_curContour);
            }
            else
            {
                // It's not folder.
                m_curContour = new Contour(cont);
                Utils.drawProfile(m_curContour, picBoxPreview, false);
                setContourSize(m_curContour);
                edtName.Text = m_curContour.Name;
            }
        }

        /// <summary>
        /// Stores the current contour under the name in the box, in the selected folder or beside
        /// the selected item. A new name adds an item, an existing item of that name is replaced,
        /// and an existing folder of that name is refused.
        /// </summary>
        private void setItem(TreeNode node)
        {
            node = getWhereAddNode(node);
            // Name
            string name = edtName.Text;
            // Data
            ContourTreeNode parentNode = getNodeData(node);
            ContourTreeNode contourTreeNode = parentNode.find(name);
            // The name is set before the tree node is built, so the view text and the data agree.
            m_curContour.Name = name;


            // New Tree
            TreeNode profNodeObj = createTreeNodeObj(m_curContour);

            if (contourTreeNode == null)
            {
                parentNode.addNode(getNodeData(profNodeObj));
                node.Nodes.Add(profNodeObj);
                tVProfile.SelectedNode = profNodeObj;
            }
            else if ((contourTreeNode.Data.ObjType & FOLDER_IND) > 0)
            {
                MessageBox.Show(this, PROF_ITEM_SAME_NAME_STR, ERR_CAP_STR,
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The data index is used as the view index, which relies on both trees having the
                // same child order.
                int ind = contourTreeNode.getIndex();

                node = node.Nodes[ind];
                getNodeData(node).Data = getNodeData(profNodeObj).Data;
                tVProfile.SelectedNode = node;
            }
        }

        /// <summary>
        /// Clears the drawing's marks on the selected objects before the tool shows the dialog again
        /// (modally: a form shown here first takes no clicks then under Mono).
        /// </summary>
        private void showAfterSelect()
        {
            bCAD.remFromMarked(bCAD.getSelectedObjects(), false);
        }



        #region  search operations

        /// <summary>
        /// Scans the top-level nodes for the first whose text matches exactly, and returns null
        /// when none matches.
        /// </summary>
        private TreeNode findNode(TreeView tv, string name)
        {
            TreeNode node = tv.Nodes[0];
            int count = tv.GetNodeCount(false);
            for (int i = 0; i < count; ++i)
            {
                if (node.Text.Equals(name))
                {
                    return node;
                }
                node = node.NextNode;
            }

            return null;
        }

        /// <summary>
        /// Searches only the direct children. A null node gives null, so a chain of lookups stops
        /// quietly at the first missing level.
        /// </summary>
        private TreeNode findNode(TreeNode node, string name)
        {
            if (node == null)
            {
                return null;
            }

            TreeNode n = node.FirstNode;
            int count = node.GetNodeCount(false);
            for (int i = 0; i < count; ++i)
            {
                if (n.Text.Equals(name))
                {
                    return n;
                }
                n = n.NextNode;
            }

            return null;
        }

        /// <summary>
        /// Follows the path one name per level from the top nodes, then looks for name at the last
        /// level. For example, path {bank, Sections} and name X finds X under Sections.
        /// </summary>
        private TreeNode findNode(TreeView tv, string[] path, string name)
        {
            TreeNode node;
            if (path == null || path.Length == 0)
            {
                node = findNode(tv, name);
            }
            else
            {
                node = findNode(tv, path[0]);
                for (int i = 1; i < path.Length; ++i)
                {
                    node = findNode(node, path[i]);
                }
                node = findNode(node, name);
            }

            return node;
        }

        /// <summary>
        /// Re-expands the nodes in the rebuilt tree whose old counterparts showed the expanded
        /// icon, matching children by text. This relies on sibling names being unique, which paste,
        /// rename and new folder enforce.
        /// </summary>
        private void expandAfterSort(TreeNode nodeNew, TreeNode nodeOld)
        {
            TreeNode curNode = nodeOld.FirstNode;
            int count = nodeOld.GetNodeCount(false);
            for (int i = 0; i < count; ++i)
            {
                TreeNode n = findNode(nodeNew, curNode.Text);
                expandAfterSort(n, curNode);
                if (curNode.ImageIndex == IProfileConst_Fields.EXPAND_IMAGE)
                {
                    n.Expand();
                }
                curNode = curNode.NextNode;
            }
        }

        /// <summary>
        /// Returns the texts of the node's ancestors, root first, without the node's own text.
        /// </summary>
        private string[] getFullNodePath(TreeNode treeNode)
        {
            List<string> list = new List<string>();
            TreeNode parent = treeNode;
            parent = parent.Parent;
            while (parent != null)
            {
                list.Insert(0, parent.Text);
                parent = parent.Parent;
            }
            return list.ToArray();
        }

        /// <summary>
        /// Finds the node with the same text path in the current tree, because the old TreeNode
        /// objects are gone after a rebuild.
        /// </summary>
        private void selectNode(TreeView tv, TreeNode nodeCopy)
        {
            if (nodeCopy == null)
            {
                return;
            }

            string[] path = getFullNodePath(nodeCopy);
            TreeNode node = findNode(tv, path, nodeCopy.Text);
            if (node != null)
            {
                tv.SelectedNode = node;
                node.EnsureVisible();
            }
        }

        /// <summary>
        /// Rebuilds the whole view from the data after a sort, then restores the expansion state
        /// and the selection. The old root and the selection are captured before Clear discards
        /// them.
        /// </summary>
        private void setProfileTreeAfterSort()
        {
            TreeNode tNOld = tVProfile.Nodes[0];
            TreeNode selected = tVProfile.SelectedNode;
            TreeNode profTreeNode = new TreeNode();
            profTreeNode.Text = BANK_CAP;
            profTreeNode.Tag = m_profileTree;
            ProfileUtil.setImageIndex(profTreeNode, IProfileConst_Fields.COLLAPSE_MAIN_IMAGE);
            createTreeViewData(profTreeNode, m_profileTree);

            tVProfile.BeginUpdate();
            tVProfile.Nodes.Clear();
            tVProfile.Nodes.Add(profTreeNode);

            expandAfterSort(profTreeNode, tNOld);
            if (tNOld.ImageIndex == IProfileConst_Fields.EXPAND_MAIN_IMAGE)
            {
                profTreeNode.Expand();
            }

            selectNode(tVProfile, selected);
            tVProfile.EndUpdate();

        }

        #endregion

        #region // utilities

        /// <summary>
        /// Returns the first main type bit found, in path, section, milling order; for example,
        /// 64|1 = 65 gives PATH_IND. A type with none of these bits throws.
        /// </summary>
        private int getMainType(int type)
        {
            if ((type & PATH_IND) > 0) { return PATH_IND; }
            if ((type & SECTION_IND) > 0) { return SECTION_IND; }
            if ((type & MILLING_IND) > 0) { return MILLING_IND; }
            throw new ApplicationException("Unknown contour type");
        }

        /// <summary>
        /// Records the node, sets InsertState from its main type and closes with OK.
        /// afterSelectContour then reads _selectContourNode.
        /// </summary>
        private void selectContour(TreeNode node)
        {
            _selectContourNode = node;
            ContourTreeNode t = getNodeData(node);
            int type = getMainType(t.Data.ObjType);

            if ((type & MILLING_IND) > 0)
            {
                InsertState = INSERT_MILLING;
            }
            else
            {
                InsertState = INSERT_NONE;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Builds a contour of the selected node's main type from the drawing objects, using the
        /// current view transform, sets its base point, makes it current and enables Set. A null
        /// obj array only clears the drawing marks.
        /// </summary>
        public void afterSelectContour(int[] obj, double[] basePoint)
        {
            string name = edtName.Text;
            int ind = getNodeData(_selectContourNode).Data.ObjType;
            bool xy = ((ind & PATH_IND) > 0);
            bool xyz = ((ind & MILLING_IND) > 0);

            if (obj != null)
            {
                Tform curT = bCAD.getViewTform();
                Contour cont = ProfileUtil.createContour(_ctxt, obj, getMainType(ind), curT);

                showAfterSelect();

                if (cont != null)
                {

                    // For a milling, hole contours are dropped and the base point becomes the
                    // first corner of the contour's bounds, written by getObjectBound.
                    if (xyz)
                    {
                        double[] tmp = new double[3];
                        cont.HoleContours = null;
                        cont.getObjectBound(basePoint, tmp);
                    }
                    else
                    {
                        // Otherwise the picked point is transformed with the view transform and
                        // its z is set to 0.
                        curT.tformVector(basePoint, basePoint, false);
                        basePoint[2] = 0;
                    }
                    cont.setBasePoint(basePoint);
                    // For a path, the start point is set to x = 0 and y = 0 after the base point
                    // has been applied.
                    if (xy)
                    {
                        basePoint[0] = 0;
                        basePoint[1] = 0;
                        cont.StartPoint = basePoint;
                    }

                    m_curContour = new Contour(cont);
                    Utils.drawProfile(m_curContour, picBoxPreview, false);

                    m_setItem = true;
                    butSet.Enabled = m_setItem;
                }
                else
                {
                    if (xy)
                    {
                        MessageBox.Show(this, foStrings.ID_ERR_PATH_CR, ERR_CAP_STR,
                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(this, foStrings.ID_ERR_SEC_CR, ERR_CAP_STR,
                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                showAfterSelect();
            }

            // The name box is restored to the text it had on entry.
            edtName.Text = name;
        }

        #endregion

        #region // mouse events

        private void butSel_click(Object source, EventArgs e)
        {
            selectContour(tVProfile.SelectedNode);
        }

        private void butDel_click(Object source, EventArgs e)
        {
            deleteItem();
        }

        private void butSet_click(Object source, EventArgs e)
        {
            setItem(tVProfile.SelectedNode);
        }

        private void butPast_click(Object source, EventArgs e)
        {
            pastItem(tVProfile.SelectedNode);
        }

        private void butCopy_click(Object source, EventArgs e)
        {
            copyItem(tVProfile.SelectedNode);
        }

        private void butCut_click(Object source, EventArgs e)
        {
            cutItem();
        }

        private void butRename_click(Object source, EventArgs e)
        {
            renameItem(tVProfile.SelectedNode);
        }

        private void butFolder_click(Object source, EventArgs e)
        {
            addFolder(tVProfile.SelectedNode);
        }

        /// <summary>
        /// Swaps the selected node with its previous sibling. With the selection at index 3, the
        /// node at 2 is removed and reinserted at 3, and changeNodes(3, 2) swaps the data, so the
        /// selection moves to 2.
        /// </summary>
        private void mnuMoveUp_click(Object source, EventArgs e)
        {
            TreeNode curNode = tVProfile.SelectedNode;
            int curNum = curNode.Index;
            if (curNode.Parent == null)
            {
                return;
            }

            TreeNode prevNode = curNode.PrevNode;
            if (prevNode == null)
            {
                return;
            }

            TreeNode parentNode = curNode.Parent;
            prevNode.Remove();
            parentNode.Nodes.Insert(curNum, prevNode);

            ContourTreeNode parContNode = getNodeData(parentNode);
            parContNode.changeNodes(curNum, curNum - 1);

            TreeNode selectedNode = tVProfile.SelectedNode;
            EnableButtons(selectedNode);
        }

        /// <summary>
        /// Swaps with the next sibling. The node after the selection is removed and reinserted at
        /// its index, so the selection moves down one place, and changeNodes mirrors this in the
        /// data.
        /// </summary>
        private void mnuMoveDw_click(Object source, EventArgs e)
        {
            TreeNode curNode = tVProfile.SelectedNode;
            int curNum = curNode.Index;

            if (curNode.Parent == null)
            {
                return;
            }
            TreeNode nextNode = curNode.NextNode;
            if (nextNode == null)
            {
                return;
            }

            TreeNode parentNode = curNode.Parent;
            nextNode.Remove();
            parentNode.Nodes.Insert(curNum, nextNode);

            ContourTreeNode parContNode = getNodeData(parentNode);
            parContNode.changeNodes(curNum, curNum + 1);

            TreeNode selectedNode = tVProfile.SelectedNode;
            EnableButtons(selectedNode); 
        }



        // mnuTv_popup
        private void mnuTV_popup(Object source, EventArgs e)
        {
            TreeNode selectedNode = tVProfile.SelectedNode;
            EnableMenu(selectedNode);
        }

        private void butExit_click(Object source, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The expanded icon set here is what expandAfterSort reads to restore expansion after a
        /// rebuild.
        /// </summary>
        private void tVProfile_afterExpand(Object source, TreeViewEventArgs e)
        {
            if (e.Node.Parent == null)
            { // main folder
                ProfileUtil.setImageIndex(e.Node, IProfileConst_Fields.EXPAND_MAIN_IMAGE);
            }
            else
            {
                ProfileUtil.setImageIndex(e.Node, IProfileConst_Fields.EXPAND_IMAGE);
            }
        }

        private void tVProfile_afterCollapse(Object source, TreeViewEventArgs e)
        {
            if (e.Node.Parent == null)
            { // main folder
                ProfileUtil.setImageIndex(e.Node, IProfileConst_Fields.COLLAPSE_MAIN_IMAGE);
            }
            else
            {
                ProfileUtil.setImageIndex(e.Node, IProfileConst_Fields.COLLAPSE_IMAGE);
            }
        }

        /// <summary>
        /// Moving is allowed only below the category level and only when a sibling exists in that
        /// direction.
        /// </summary>
        private void EnableButtons(TreeNode node)
        {
            TreeNode prevNode = node.PrevNode;

            btnMoveUp.Enabled = (prevNode != null) && (node.Level > 1);
            TreeNode nextNode = node.NextNode;

            btnMoveDown.Enabled = (nextNode != null) && (node.Level > 1);
        }

        /// <summary>
        /// Copy is not gated by write access, because it changes only the clipboard.
        /// </summary>
        private void EnableMenu(TreeNode node)
        {
            TreeNode prevNode = node.PrevNode;
            TreeNode nextNode = node.NextNode;

            mnuFolder.Enabled = (node.Level > 0) && canWriteDataBank;
            mnuRename.Enabled = (node.Level > 1) && canWriteDataBank;
            mnuCut.Enabled = (node.Level > 1) && canWriteDataBank;
            mnuDel.Enabled = (node.Level > 1) && canWriteDataBank;
            mnuCopy.Enabled = (node.Level > 1);
            mnuPast.Enabled = canWriteDataBank;
            mnuMoveUp.Enabled = (prevNode != null) && (node.Level > 1);
            mnuMoveDw.Enabled = (nextNode != null) && (node.Level > 1);
        }



        /// <summary>
        /// selectItem runs before setOperationFlags because the Set check compares against the
        /// current contour that selectItem may replace.
        /// </summary>
        private void tVProfile_afterSelect(Object source, TreeViewEventArgs e)
        {
            ContourTreeNode contourTreeNodeObj = getNodeData(e.Node);

            selectItem(contourTreeNodeObj);
            setOperationFlags(contourTreeNodeObj);
            setOperationCtrlEn();
            EnableButtons(e.Node);
            EnableMenu(e.Node);
        }


        private void edtName_leave(Object source, EventArgs e)
        {
            // Jesli je prazdne ====> prazdna cesta, nesmie sa ulozit !!!
            string str = edtName.Text.Trim();
            if (str == null || str.Length == 0)
            {
                MessageBox.Show(this, ERR_TEXT_STR, ERR_CAP_STR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                edtName.Focus();
                return;
            }
        }

        #endregion

        #region // other events
        /// <summary>
        /// On the first activation, the bank node is expanded and the demo version is warned once.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {

            base.OnActivated(e);
            if (m_firstTime)
            {
                tVProfile.Nodes[0].Expand();

                m_firstTime = false;
                if (!m_legal_bCAD)
                {
                    MessageBox.Show(this, foStrings.ID_DEMO_MSG, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Every close saves the size and, in the full version, the data, including closes made by
        /// selectContour and butToDraw_click.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            toRegistry();
            writeData();

            base.OnClosing(e);
        }


        /// <summary>
        /// Does nothing without a current contour. Otherwise it hands the contour over through
        /// ExportContour and InsertState, and closes with OK.
        /// </summary>
        private void butToDraw_click(Object source, EventArgs e)
        {
            if (m_curContour != null)
            {
                ExportContour = m_curContour;
                InsertState = INSERT_PROFILE;
                DialogResult = DialogResult.OK;
                Close();
                Visible = false;
            }
        }

        private void butSort_click(Object source, EventArgs e)
        {
            TreeNode curNode = tVProfile.SelectedNode;
            if (curNode == null)
            {
                return;
            }

            // Yes sorts including subfolders, No sorts only this level, and Cancel aborts; the
            // view is then rebuilt from the sorted data.
            DialogResult ar = MessageBox.Show(this, foStrings.ID_SORT_SUBFOLDER, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (ar == DialogResult.Cancel)
            {
                return;
            }

            bool withSubFolder = (ar == DialogResult.Yes);

            ContourTreeNode t = getNodeData(curNode);
            if (t == null)
            {
                return;
            }
            t.sort(withSubFolder);

            setProfileTreeAfterSort();
        }

        #endregion

        #region //?
        private void edtName_enter(Object source, EventArgs e)
        {
            edtName.SelectAll();
        }

        #endregion

        #region search

        /// <summary>
        /// Asks for a name, searches under a root, marks the hits in bold and enables cancelling
        /// the search.
        /// </summary>
        private void OnSearchProfile(object sender, EventArgs e)
        {
            SearchProfileForm form = new SearchProfileForm();
            DialogResult dr = _ctxt.ShowModalForm(form);
            if (dr != DialogResult.OK)
            {
                form.Dispose();
                form = null;
                return;
            }
            string name = form.edtName.Text;

            form.Dispose();
            form = null;

            TreeNode root = tVProfile.SelectedNode;
            if (root == null)
            {
                if (tVProfile.Nodes.Count == 0) return;
                root = tVProfile.Nodes[0];
            }
            // we make search only if we can view item there
            // otherwise we trim its childern and move one level higher
            else if (root.FirstNode == null) root = root.Parent;
            SearchProfile m = new SearchProfile();
            List<TreeNode> listNode = m.tryFind(root, name, "", "", "", false, false);
            if (listNode.Count > 0)
            {
                // Earlier marks are removed before the new hits are stored, so only the latest
                // search stays marked.
                OnCancelSearch(null,EventArgs.Empty);// this pre_unmarks all profiles
                _findProfileList.AddRange(listNode);
                OnMarkProfiles();
            }
            else
            {
                MessageBox.Show(foStrings.ID_nothing_found);
            }
            tVProfile.SelectedNode = root;
            btnCancelSearch.Enabled = _findProfileList.Count > 0;
        }

        /// <summary>
        /// Sets the bold or normal font; when marking, it expands every ancestor and scrolls the
        /// node into view.
        /// </summary>
        private void MarkNode( TreeNode node, bool mark)
        {
               node.NodeFont = mark ? _markFont : _normFont;
               node.Text = node.Text;
                if (mark)
                {
                    for (TreeNode n = node; (n = n.Parent) != null; ) n.Expand();
                    node.EnsureVisible();
                }
        }

         /// <summary>
         /// Everything is collapsed first, so only the paths down to the hits end up expanded.
         /// </summary>
         private void OnMarkProfiles()
        {
            if (_findProfileList.Count == 0) return;
            Cursor old = Cursor.Current;
            this.Cursor = Cursors.WaitCursor;
            tVProfile.BeginUpdate();
            tVProfile.CollapseAll();
            for (int i = 0; i < _findProfileList.Count; ++i)
            {
                TreeNode node = _findProfileList[i];
                MarkNode(node,true);
            }
            tVProfile.EndUpdate();
            this.Cursor = old;
        }

        /// <summary>
        /// Restores the normal font on every marked node, then empties the list and disables the
        /// cancel button.
        /// </summary>
        private void OnCancelSearch(object sender, EventArgs e)
        {
            Cursor old = Cursor.Current;
            this.Cursor = Cursors.WaitCursor;
            tVProfile.BeginUpdate();
 
            for (int i = 0; i < _findProfileList.Count; ++i)
            {
                TreeNode node = _findProfileList[i];
                MarkNode(node,false);
            }
            tVProfile.EndUpdate();
            this.Cursor = old;
            _findProfileList.Clear();
            btnCancelSearch.Enabled = false;
        }
 

       #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls from resources. Context menu items and buttons share click handlers;
        /// for example, mnuCut and butCut both call butCut_click, and btnMoveUp uses
        /// mnuMoveUp_click. The tree node added here from resources is removed by init.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditProfile));
            this.tVProfile = new System.Windows.Forms.TreeView();
            this.mnuTV = new System.Windows.Forms.ContextMenu();
            this.mnuRename = new MenuItem();
            this.mnuFolder = new MenuItem();
            this.menuItem3 = new MenuItem();
            this.mnuCut = new MenuItem();
            this.mnuCopy = new MenuItem();
            this.mnuPast = new MenuItem();
            this.mnuDel = new MenuItem();
            this.menuItem8 = new MenuItem();
            this.mnuMoveUp = new MenuItem();
            this.mnuMoveDw = new MenuItem();
            this.imgListTv = new System.Windows.Forms.ImageList(this.components);
            this.butExit = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.edtName = new System.Windows.Forms.TextBox();
            this.grBoxPreview = new System.Windows.Forms.GroupBox();
            this.lblMM = new System.Windows.Forms.Label();
            this.edtSize = new System.Windows.Forms.TextBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.picBoxPreview = new System.Windows.Forms.PictureBox();
            this.butSel = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnCancelSearch = new System.Windows.Forms.Button();
            this.btnSearchBinding = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.butSort = new System.Windows.Forms.Button();
            this.butToDraw = new System.Windows.Forms.Button();
            this.butSet = new System.Windows.Forms.Button();
            this.butPast = new System.Windows.Forms.Button();
            this.butCopy = new System.Windows.Forms.Button();
            this.butCut = new System.Windows.Forms.Button();
            this.butRename = new System.Windows.Forms.Button();
            this.butFolder = new System.Windows.Forms.Button();
            this.butDel = new System.Windows.Forms.Button();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.grBoxPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // tVProfile
            // 
            this.tVProfile.AccessibleDescription = null;
            this.tVProfile.AccessibleName = null;
            resources.ApplyResources(this.tVProfile, "tVProfile");
            this.tVProfile.BackgroundImage = null;
            this.tVProfile.ContextMenu = this.mnuTV;
            this.tVProfile.Font = null;
            this.tVProfile.HideSelection = false;
            this.tVProfile.ImageList = this.imgListTv;
            this.tVProfile.Name = "tVProfile";
            this.tVProfile.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tVProfile.Nodes")))});
            this.toolTip.SetToolTip(this.tVProfile, resources.GetString("tVProfile.ToolTip"));
            this.tVProfile.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tVProfile_afterCollapse);
            this.tVProfile.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVProfile_afterSelect);
            this.tVProfile.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tVProfile_afterExpand);
            // 
            // mnuTV
            // 
            this.mnuTV.MenuItems.AddRange(new MenuItem[] {
            this.mnuRename,
            this.mnuFolder,
            this.menuItem3,
            this.mnuCut,
            this.mnuCopy,
            this.mnuPast,
            this.mnuDel,
            this.menuItem8,
            this.mnuMoveUp,
            this.mnuMoveDw});
            resources.ApplyResources(this.mnuTV, "mnuTV");
            this.mnuTV.Popup += new System.EventHandler(this.mnuTV_popup);
            // 
            // mnuRename
            // 
            resources.ApplyResources(this.mnuRename, "mnuRename");
            this.mnuRename.Index = 0;
            this.mnuRename.Click += new System.EventHandler(this.butRename_click);
            // 
            // mnuFolder
            // 
            resources.ApplyResources(this.mnuFolder, "mnuFolder");
            this.mnuFolder.Index = 1;
            this.mnuFolder.Click += new System.EventHandler(this.butFolder_click);
            // 
            // menuItem3
            // 
            resources.ApplyResources(this.menuItem3, "menuItem3");
            this.menuItem3.Index = 2;
            // 
            // mnuCut
            // 
            resources.ApplyResources(this.mnuCut, "mnuCut");
            this.mnuCut.Index = 3;
            this.mnuCut.Click += new System.EventHandler(this.butCut_click);
            // 
            // mnuCopy
            // 
            resources.ApplyResources(this.mnuCopy, "mnuCopy");
            this.mnuCopy.Index = 4;
            this.mnuCopy.Click += new System.EventHandler(this.butCopy_click);
            // 
            // mnuPast
            // 
            resources.ApplyResources(this.mnuPast, "mnuPast");
            this.mnuPast.Index = 5;
            this.mnuPast.Click += new System.EventHandler(this.butPast_click);
            // 
            // mnuDel
            // 
            resources.ApplyResources(this.mnuDel, "mnuDel");
            this.mnuDel.Index = 6;
            this.mnuDel.Click += new System.EventHandler(this.butDel_click);
            // 
            // menuItem8
            // 
            resources.ApplyResources(this.menuItem8, "menuItem8");
            this.menuItem8.Index = 7;
            // 
            // mnuMoveUp
            // 
            resources.ApplyResources(this.mnuMoveUp, "mnuMoveUp");
            this.mnuMoveUp.Index = 8;
            this.mnuMoveUp.Click += new System.EventHandler(this.mnuMoveUp_click);
            // 
            // mnuMoveDw
            // 
            resources.ApplyResources(this.mnuMoveDw, "mnuMoveDw");
            this.mnuMoveDw.Index = 9;
            this.mnuMoveDw.Click += new System.EventHandler(this.mnuMoveDw_click);
            // 
            // imgListTv
            // 
            this.imgListTv.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListTv.ImageStream")));
            this.imgListTv.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListTv.Images.SetKeyName(0, "");
            this.imgListTv.Images.SetKeyName(1, "");
            this.imgListTv.Images.SetKeyName(2, "");
            this.imgListTv.Images.SetKeyName(3, "");
            this.imgListTv.Images.SetKeyName(4, "");
            this.imgListTv.Images.SetKeyName(5, "");
            // 
            // butExit
            // 
            this.butExit.AccessibleDescription = null;
            this.butExit.AccessibleName = null;
            resources.ApplyResources(this.butExit, "butExit");
            this.butExit.BackgroundImage = null;
            this.butExit.Font = null;
            this.butExit.Image = Resources.Log_Out_32x32;
            this.butExit.Name = "butExit";
            this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // lblName
            // 
            this.lblName.AccessibleDescription = null;
            this.lblName.AccessibleName = null;
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Font = null;
            this.lblName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblName.Name = "lblName";
            this.toolTip.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
            // 
            // edtName
            // 
            this.edtName.AcceptsReturn = true;
            this.edtName.AccessibleDescription = null;
            this.edtName.AccessibleName = null;
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.BackgroundImage = null;
            this.edtName.Font = null;
            this.edtName.Name = "edtName";
            this.toolTip.SetToolTip(this.edtName, resources.GetString("edtName.ToolTip"));
            this.edtName.Leave += new System.EventHandler(this.edtName_leave);
            this.edtName.Enter += new System.EventHandler(this.edtName_enter);
            // 
            // grBoxPreview
            // 
            this.grBoxPreview.AccessibleDescription = null;
            this.grBoxPreview.AccessibleName = null;
            resources.ApplyResources(this.grBoxPreview, "grBoxPreview");
            this.grBoxPreview.BackgroundImage = null;
            this.grBoxPreview.Controls.Add(this.lblMM);
            this.grBoxPreview.Controls.Add(this.edtSize);
            this.grBoxPreview.Controls.Add(this.lblSize);
            this.grBoxPreview.Controls.Add(this.picBoxPreview);
            this.grBoxPreview.Font = null;
            this.grBoxPreview.Name = "grBoxPreview";
            this.grBoxPreview.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxPreview, resources.GetString("grBoxPreview.ToolTip"));
            // 
            // lblMM
            // 
            this.lblMM.AccessibleDescription = null;
            this.lblMM.AccessibleName = null;
            resources.ApplyResources(this.lblMM, "lblMM");
            this.lblMM.Font = null;
            this.lblMM.Name = "lblMM";
            this.toolTip.SetToolTip(this.lblMM, resources.GetString("lblMM.ToolTip"));
            // 
            // edtSize
            // 
            this.edtSize.AcceptsReturn = true;
            this.edtSize.AccessibleDescription = null;
            this.edtSize.AccessibleName = null;
            resources.ApplyResources(this.edtSize, "edtSize");
            this.edtSize.BackColor = System.Drawing.SystemColors.Control;
            this.edtSize.BackgroundImage = null;
            this.edtSize.Font = null;
            this.edtSize.Name = "edtSize";
            this.toolTip.SetToolTip(this.edtSize, resources.GetString("edtSize.ToolTip"));
            // 
            // lblSize
            // 
            this.lblSize.AccessibleDescription = null;
            this.lblSize.AccessibleName = null;
            resources.ApplyResources(this.lblSize, "lblSize");
            this.lblSize.Font = null;
            this.lblSize.Name = "lblSize";
            this.toolTip.SetToolTip(this.lblSize, resources.GetString("lblSize.ToolTip"));
            // 
            // picBoxPreview
            // 
            this.picBoxPreview.AccessibleDescription = null;
            this.picBoxPreview.AccessibleName = null;
            resources.ApplyResources(this.picBoxPreview, "picBoxPreview");
            this.picBoxPreview.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.picBoxPreview.BackgroundImage = null;
            this.picBoxPreview.Font = null;
            this.picBoxPreview.ImageLocation = null;
            this.picBoxPreview.Name = "picBoxPreview";
            this.picBoxPreview.TabStop = false;
            this.toolTip.SetToolTip(this.picBoxPreview, resources.GetString("picBoxPreview.ToolTip"));
            // 
            // butSel
            // 
            this.butSel.AccessibleDescription = null;
            this.butSel.AccessibleName = null;
            resources.ApplyResources(this.butSel, "butSel");
            this.butSel.BackgroundImage = null;
            this.butSel.Font = null;
            this.butSel.Name = "butSel";
            this.toolTip.SetToolTip(this.butSel, resources.GetString("butSel.ToolTip"));
            this.butSel.Click += new System.EventHandler(this.butSel_click);
            // 
            // btnCancelSearch
            // 
            this.btnCancelSearch.AccessibleDescription = null;
            this.btnCancelSearch.AccessibleName = null;
            resources.ApplyResources(this.btnCancelSearch, "btnCancelSearch");
            this.btnCancelSearch.BackgroundImage = null;
            this.btnCancelSearch.Font = null;
            this.btnCancelSearch.Image = Resources.ClearFindResults_32x32;
            this.btnCancelSearch.Name = "btnCancelSearch";
            this.toolTip.SetToolTip(this.btnCancelSearch, resources.GetString("btnCancelSearch.ToolTip"));
            this.btnCancelSearch.UseVisualStyleBackColor = true;
            this.btnCancelSearch.Click += new System.EventHandler(this.OnCancelSearch);
            // 
            // btnSearchBinding
            // 
            this.btnSearchBinding.AccessibleDescription = null;
            this.btnSearchBinding.AccessibleName = null;
            resources.ApplyResources(this.btnSearchBinding, "btnSearchBinding");
            this.btnSearchBinding.BackgroundImage = null;
            this.btnSearchBinding.Font = null;
            this.btnSearchBinding.Image = Resources.Preview_32x32;
            this.btnSearchBinding.Name = "btnSearchBinding";
            this.toolTip.SetToolTip(this.btnSearchBinding, resources.GetString("btnSearchBinding.ToolTip"));
            this.btnSearchBinding.UseVisualStyleBackColor = true;
            this.btnSearchBinding.Click += new System.EventHandler(this.OnSearchProfile);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.AccessibleDescription = null;
            this.btnMoveUp.AccessibleName = null;
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.BackgroundImage = null;
            this.btnMoveUp.Font = null;
            this.btnMoveUp.Image = Resources.arr_up;
            this.btnMoveUp.Name = "btnMoveUp";
            this.toolTip.SetToolTip(this.btnMoveUp, resources.GetString("btnMoveUp.ToolTip"));
            this.btnMoveUp.Click += new System.EventHandler(this.mnuMoveUp_click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.AccessibleDescription = null;
            this.btnMoveDown.AccessibleName = null;
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.BackgroundImage = null;
            this.btnMoveDown.Font = null;
            this.btnMoveDown.Image = Resources.arr_down;
            this.btnMoveDown.Name = "btnMoveDown";
            this.toolTip.SetToolTip(this.btnMoveDown, resources.GetString("btnMoveDown.ToolTip"));
            this.btnMoveDown.Click += new System.EventHandler(this.mnuMoveDw_click);
            // 
            // butSort
            // 
            this.butSort.AccessibleDescription = null;
            this.butSort.AccessibleName = null;
            resources.ApplyResources(this.butSort, "butSort");
            this.butSort.BackgroundImage = null;
            this.butSort.Font = null;
            this.butSort.Image = Resources.sortAZ;
            this.butSort.Name = "butSort";
            this.toolTip.SetToolTip(this.butSort, resources.GetString("butSort.ToolTip"));
            this.butSort.Click += new System.EventHandler(this.butSort_click);
            // 
            // butToDraw
            // 
            this.butToDraw.AccessibleDescription = null;
            this.butToDraw.AccessibleName = null;
            resources.ApplyResources(this.butToDraw, "butToDraw");
            this.butToDraw.BackgroundImage = null;
            this.butToDraw.Font = null;
            this.butToDraw.Image = Resources.from_bCAD_x16;
            this.butToDraw.Name = "butToDraw";
            this.toolTip.SetToolTip(this.butToDraw, resources.GetString("butToDraw.ToolTip"));
            this.butToDraw.Click += new System.EventHandler(this.butToDraw_click);
            // 
            // butSet
            // 
            this.butSet.AccessibleDescription = null;
            this.butSet.AccessibleName = null;
            resources.ApplyResources(this.butSet, "butSet");
            this.butSet.BackgroundImage = null;
            this.butSet.Font = null;
            this.butSet.Image = Resources.@set;
            this.butSet.Name = "butSet";
            this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
            this.butSet.Click += new System.EventHandler(this.butSet_click);
            // 
            // butPast
            // 
            this.butPast.AccessibleDescription = null;
            this.butPast.AccessibleName = null;
            resources.ApplyResources(this.butPast, "butPast");
            this.butPast.BackgroundImage = null;
            this.butPast.Font = null;
            this.butPast.Image = Resources.Paste_x16;
            this.butPast.Name = "butPast";
            this.toolTip.SetToolTip(this.butPast, resources.GetString("butPast.ToolTip"));
            this.butPast.Click += new System.EventHandler(this.butPast_click);
            // 
            // butCopy
            // 
            this.butCopy.AccessibleDescription = null;
            this.butCopy.AccessibleName = null;
            resources.ApplyResources(this.butCopy, "butCopy");
            this.butCopy.BackgroundImage = null;
            this.butCopy.Font = null;
            this.butCopy.Image = Resources.Copy_x16;
            this.butCopy.Name = "butCopy";
            this.toolTip.SetToolTip(this.butCopy, resources.GetString("butCopy.ToolTip"));
            this.butCopy.Click += new System.EventHandler(this.butCopy_click);
            // 
            // butCut
            // 
            this.butCut.AccessibleDescription = null;
            this.butCut.AccessibleName = null;
            resources.ApplyResources(this.butCut, "butCut");
            this.butCut.BackgroundImage = null;
            this.butCut.Font = null;
            this.butCut.Image = Resources.Cut_x16;
            this.butCut.Name = "butCut";
            this.toolTip.SetToolTip(this.butCut, resources.GetString("butCut.ToolTip"));
            this.butCut.Click += new System.EventHandler(this.butCut_click);
            // 
            // butRename
            // 
            this.butRename.AccessibleDescription = null;
            this.butRename.AccessibleName = null;
            resources.ApplyResources(this.butRename, "butRename");
            this.butRename.BackgroundImage = null;
            this.butRename.Font = null;
            this.butRename.Image = Resources.rename_x16;
            this.butRename.Name = "butRename";
            this.toolTip.SetToolTip(this.butRename, resources.GetString("butRename.ToolTip"));
            this.butRename.Click += new System.EventHandler(this.butRename_click);
            // 
            // butFolder
            // 
            this.butFolder.AccessibleDescription = null;
            this.butFolder.AccessibleName = null;
            resources.ApplyResources(this.butFolder, "butFolder");
            this.butFolder.BackgroundImage = null;
            this.butFolder.Font = null;
            this.butFolder.Image = Resources.Collapse;
            this.butFolder.Name = "butFolder";
            this.toolTip.SetToolTip(this.butFolder, resources.GetString("butFolder.ToolTip"));
            this.butFolder.Click += new System.EventHandler(this.butFolder_click);
            // 
            // butDel
            // 
            this.butDel.AccessibleDescription = null;
            this.butDel.AccessibleName = null;
            resources.ApplyResources(this.butDel, "butDel");
            this.butDel.BackgroundImage = null;
            this.butDel.Font = null;
            this.butDel.Image = Resources.Delete;
            this.butDel.Name = "butDel";
            this.toolTip.SetToolTip(this.butDel, resources.GetString("butDel.ToolTip"));
            this.butDel.Click += new System.EventHandler(this.butDel_click);
            // 
            // breakLine1
            // 
            this.breakLine1.AccessibleDescription = null;
            this.breakLine1.AccessibleName = null;
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.breakLine1.BackgroundImage = null;
            this.breakLine1.Font = null;
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
            // 
            // EditProfile
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.btnCancelSearch);
            this.Controls.Add(this.btnSearchBinding);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.butSort);
            this.Controls.Add(this.butToDraw);
            this.Controls.Add(this.butSel);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.butSet);
            this.Controls.Add(this.butPast);
            this.Controls.Add(this.butCopy);
            this.Controls.Add(this.butCut);
            this.Controls.Add(this.butRename);
            this.Controls.Add(this.butFolder);
            this.Controls.Add(this.butDel);
            this.Controls.Add(this.grBoxPreview);
            this.Controls.Add(this.edtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.tVProfile);
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "EditProfile";
            this.ShowIcon = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.grBoxPreview.ResumeLayout(false);
            this.grBoxPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

/*
 * Runs the dialog for placing non-food shelving. It reads shelving kinds, their section bases and
 * element pools from the database into a tree, and passes each chosen action to a ShelvingHelper.
 * The constructor builds the controls, opens the shared connection in AppSpecific.db, sets the
 * labels, fills the tree and then restores the last material and angle choices from application
 * settings. Selecting a node loads its picture, refills both material combos from the shelving
 * kind that owns the node, and shows either the section-type list or the element list, enabling
 * only the add buttons that fit that node. Buttons, Alt+digit keys, Enter and double-click hide
 * the form while the helper call runs and show it again afterwards; closing the form closes the
 * connection and saves the choices.
 */
namespace drarebex.sydevia.nonfood.ui
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using drarebex.sydevia.nonfood.objtypes;
    using System.Collections.Generic;
    using System.Collections;
    using fo.ui;
    using System.Runtime.InteropServices;
    using ADODB;

    /// <summary>
    /// Dialog form. All database access goes through the static AppSpecific.db that init creates,
    /// so the connection is open from construction until OnClosing.
    /// </summary>
    public class NonFoodForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tag of a top-level tree node, built from one NonFoodCore row. It names the tables that
        /// hold this shelving kind's section types, sections, element pools and elements, plus any
        /// fixed material GUIDs.
        /// </summary>
        private class ShelvingNode
        {
            private NonFoodForm enclosingInstance;
            internal string className;
            internal string name;
            /// <summary>
            /// Read by fillSectionTypes to build the section base nodes under this shelving.
            /// </summary>
            internal string secTypeTbl;
            /// <summary>
            /// Queried by getSectionTypes and filtered by the section base ID.
            /// </summary>
            internal string secTbl;
            /// <summary>
            /// Read by fillPooles for the element folder and by getAngularlyEnabled for each pool's
            /// angle flag.
            /// </summary>
            internal string objPoolTbl;
            /// <summary>
            /// Queried by getDetailsList and passed to addShelvingObject when an element is
            /// inserted.
            /// </summary>
            internal string objTbl;
            /// <summary>
            /// GUID returned by the shelving class; when it is not null, the metal combo is limited
            /// to that one material.
            /// </summary>
            internal string steelMat;
            /// <summary>
            /// Same as steelMat, but for the wood combo.
            /// </summary>
            internal string woodMat;

            public ShelvingNode(NonFoodForm enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }
            private void InitBlock(NonFoodForm enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            public NonFoodForm Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
            }

            public override string ToString()
            {
                return name;
            }
        }
        /// <summary>
        /// Tag of a section base node in the tree. It is also the item type of listBoxSecType,
        /// where getSectionTypes fills only m_name and m_type.
        /// </summary>
        private class SectionNode
        {
            private NonFoodForm enclosingInstance;
            internal string m_className;
            internal string m_name;
            internal string m_imageFile;
            /// <summary>
            /// In tree nodes this holds the ID of the section base row. In list-box rows it holds
            /// the type column of the section table, which the add handlers pass to the helper.
            /// </summary>
            internal int m_type;

            public SectionNode(NonFoodForm enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }
            private void InitBlock(NonFoodForm enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            public NonFoodForm Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
            }

            /// <summary>
            /// The ListBox displays each item through ToString, so this is the visible text of each
            /// section type row.
            /// </summary>
            public override string ToString()
            {
                return m_name;
            }
        }
        /// <summary>
        /// Tag of an element pool node; getDetailsList also uses this type for element rows,
        /// filling only m_name.
        /// </summary>
        private class ObjectNode
        {
            private NonFoodForm enclosingInstance;
            internal string m_name;
            internal string m_imageFile;
            /// <summary>
            /// Pool ID, used to filter the element table and to read the pool's angle flag.
            /// </summary>
            internal int m_type;

            public ObjectNode(NonFoodForm enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }
            private void InitBlock(NonFoodForm enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            public NonFoodForm Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
            }

            public override string ToString()
            {
                return m_name;
            }
        }

        #region DataMembers

        private const string MAT_MET = "MatMetCreate";
        private const string MAT_WOOD = "MatWoodCreate";
        private const string ANGULARLY = "AngularlyCreate";

        System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Receives every add, insert, move and delete action started from this form.
        /// </summary>
        ShelvingHelper m_sh;

        internal System.Windows.Forms.PictureBox picBox;
        internal System.Windows.Forms.TreeView treeViewItems;
        internal System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox cboMatMet;
        internal System.Windows.Forms.ComboBox cboMatWood;
        internal System.Windows.Forms.Button butAddShelving;
        internal System.Windows.Forms.Button butAddSecInside;
        internal System.Windows.Forms.Button butAddSecLineOneLne;
        internal System.Windows.Forms.Button butDelSec;
        internal System.Windows.Forms.Button butAddDet;
        internal System.Windows.Forms.Button butMoveDet;
        internal System.Windows.Forms.ImageList imgListTree;
        internal System.Windows.Forms.Button butDelDet;
        internal System.Windows.Forms.ListView listView;
        internal System.Windows.Forms.ColumnHeader columnHeader2;
        internal System.Windows.Forms.Panel panelSec;
        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.ListBox listBoxSecType;
        internal System.Windows.Forms.Button butExit;
        internal System.Windows.Forms.CheckBox chBoxAngularly;

        /// <summary>
        /// Static and not readonly: setLabels overwrites both captions with localized text, and
        /// initTree reads them afterwards as folder names, so setLabels must run first.
        /// </summary>
        private static string CAPTION_SEC = "Основание секции";
        private static string CAPTION_DET = "Навеска";

        private bool _firstActivate = true;

        #endregion

        /// <summary>
        /// Controls must exist before init labels and fills them, so initForm runs first.
        /// </summary>
        public NonFoodForm(ShelvingHelper sh)
        {
            initForm();
            m_sh = sh;
            init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Uses the same image for the selected and unselected states, so selecting a node does not
        /// change its icon.
        /// </summary>
        void setImageIndex(TreeNode node, int idx)
        {
            node.ImageIndex = idx;
            node.SelectedImageIndex = idx;
        }

        /// <summary>
        /// Folder nodes get no Tag; setSubItems treats such nodes as unknown and shows an empty
        /// element list with all add buttons off.
        /// </summary>
        TreeNode addFolderNode(TreeNode root, string text)
        {
            TreeNodeObj folder = new TreeNodeObj(text);
            this.setImageIndex(folder, 0);
            root.Nodes.Add(folder);
            return folder;
        }

        /// <summary>
        /// The pool ID goes into m_type and later drives the element query; fillPooles passes image
        /// index 3.
        /// </summary>
        void addChildPoolNode(TreeNode root, string name, string imgFile, int type, int imgIdx)
        {
            TreeNodeObj node = new TreeNodeObj(name);
            ObjectNode nodeInfo = new ObjectNode(this);
            nodeInfo.m_name = name;
            nodeInfo.m_type = type;
            nodeInfo.m_imageFile = imgFile;
            node.Tag = nodeInfo;
            setImageIndex(node, imgIdx);
            root.Nodes.Add(node);
        }

        /// <summary>
        /// Like addChildPoolNode, but also keeps the section class name that the add-shelving and
        /// add-section handlers send to the helper.
        /// </summary>
        void addChildSectionNode(TreeNode root, string name, string imgFile, int type, string className, int imgIdx)
        {
            TreeNodeObj node = new TreeNodeObj(name);
            SectionNode nodeInfo = new SectionNode(this);
            nodeInfo.m_name = name;
            nodeInfo.m_type = type;
            nodeInfo.m_imageFile = imgFile;
            nodeInfo.m_className = className;
            node.Tag = nodeInfo;
            setImageIndex(node, imgIdx);
            root.Nodes.Add(node);
        }

        /// <summary>
        /// Adds one section base node, with image index 2, for each row of the shelving's
        /// section-type table. An empty table adds nothing. COM errors are only traced, and the
        /// nodes added before the error stay.
        /// </summary>
        void fillSectionTypes(TreeNode root, ShelvingNode shNode)
        {
            try
            {
                ADODB.RecordsetClass rs = AppSpecific.db.getTableRecordsetForRead(shNode.secTypeTbl);

                // An empty recordset reports EOF at once; without this return, the do-while below
                // would read fields from no record.
                if (rs.EOF)
                    return;

                // Moves onto the first record if the cursor sits before it.
                if (rs.BOF)
                    rs.MoveNext();

                do
                {
                    int id = Convert.ToInt32(rs.Fields[DBAccess.nfID].Value.ToString());
                    string secName = rs.Fields[DBAccess.nfName].Value.ToString();
                    string secimgfile = rs.Fields[DBAccess.nfImgFile].Value.ToString();
                    string secClass = rs.Fields[DBAccess.nfClassName].Value.ToString();                  

                    addChildSectionNode(root, secName, secimgfile, id, secClass, 2);

                    rs.MoveNext();
                } while (!rs.EOF);

                rs.Close();
            }
            catch (COMException ex)
            {
                CyteRel.bCAD4.bCAD.traceMessage(ex.Message);
            }
        }

        /// <summary>
        /// Follows the same pattern as fillSectionTypes, but runs an ORDER BY query so the pools
        /// appear sorted by ID, each with image index 3.
        /// </summary>
        void fillPooles(TreeNode root, ShelvingNode shNode)
        {
            try
            {
                object oValue = 0;
                // The out argument receives the affected-record count and is not used; -1 leaves
                // the ADO command options unspecified.
                ADODB.RecordsetClass rs = (ADODB.RecordsetClass)AppSpecific.db.getConnection().Execute(
                    "SELECT * FROM " + shNode.objPoolTbl + " ORDER BY " + DBAccess.nfID, out oValue, -1);

                if (rs.EOF)
                    return;

                if (rs.BOF)
                    rs.MoveNext();

                do
                {
                    int id = Convert.ToInt32(rs.Fields[DBAccess.nfID].Value.ToString());
                    string poolName = rs.Fields[DBAccess.nfName].Value.ToString();
                    string poolImgFile = rs.Fields[DBAccess.nfImgFile].Value.ToString();

                    addChildPoolNode(root, poolName, poolImgFile, id, 3);

                    rs.MoveNext();
                } while (!rs.EOF);

                rs.Close();
            }
            catch (COMException ex)
            {
                CyteRel.bCAD4.bCAD.traceMessage(ex.Message);
            }
        }

        /// <summary>
        /// Overload for shelving kinds with a fixed material. The combo gets only the first
        /// material whose guid equals GUID and is disabled when none matches, so no other finish
        /// can be picked.
        /// </summary>
        void fillMaterialCbo(ComboBox cbo, int type, string GUID)
        {
            cbo.BeginUpdate();
            cbo.Items.Clear();

            MaterialGui[] mgui = AppSpecific.db.getMaterialGui("NFMat", type);

            for (int i = 0; i < mgui.Length; i++)
            {
                if (mgui[i].guid.Equals(GUID))
                {
                    cbo.Items.Add(mgui[i]);
                    // Setting SelectedIndex raises SelectedIndexChanged even inside BeginUpdate,
                    // so the matching material is stored in ProjectObjects at once.
                    cbo.SelectedIndex = 0;
                    break;
                }
            }

            cbo.Enabled = !(cbo.Items.Count == 0);

            cbo.EndUpdate();
        }

        /// <summary>
        /// Overload for free choice: reloads every material of the given type and tries to keep the
        /// previous selection.
        /// </summary>
        void fillMaterialCbo(ComboBox cbo, int type)
        {
            object selectedMat = cbo.SelectedItem;
            cbo.BeginUpdate();
            cbo.Items.Clear();

            cbo.Items.AddRange(AppSpecific.db.getMaterialGui("NFMat", type));

            if (selectedMat == null)
                cbo.SelectedIndex = 0;
            else
            {
                ComboBox cb = cbo;
                object o = selectedMat;
                cb.SelectedItem = o;
                // IndexOf compares with Equals, so the old item stays selected only if the new
                // list holds an equal object; otherwise the result is -1 and the first entry is
                // chosen.
                int idx = cb.Items.IndexOf(o);
                if (idx == -1)
                    cbo.SelectedIndex = 0;
            }

            cbo.EndUpdate();
        }        

        /// <summary>
        /// Builds the top level of the tree: one node per NonFoodCore row whose class name yields a
        /// shelving instance, each with a section-base folder and an element folder. Any exception
        /// stops the loop and is traced, keeping the nodes built so far.
        /// </summary>
        void initTree()
        {
            try
            {
                ADODB.RecordsetClass rs = AppSpecific.db.getTableRecordsetForRead("NonFoodCore");

                if (rs.EOF)
                    return;
                
                if (rs.BOF)
                    rs.MoveNext();
                
                do
                {
                    ShelvingNode sn = new ShelvingNode(this);

                    sn.name = rs.Fields["ShelvName"].Value.ToString();
                    sn.secTypeTbl = rs.Fields["SecTypeTblName"].Value.ToString();
                    sn.secTbl = rs.Fields["SecTblName"].Value.ToString();
                    sn.objPoolTbl = rs.Fields["ObjPoolTblName"].Value.ToString();
                    sn.objTbl = rs.Fields["ObjTblName"].Value.ToString();
                    sn.className = rs.Fields["ShelvClassName"].Value.ToString();

                    // читаем материалы для стелажа для того чтобы правильно вычислить цены 
                    // (возможно только при работе с зашивками)
                    NonFoodShelving shelf = NonFoodShelving.createSectionClassInstance(sn.className);
                    // A row whose class name gives no instance is skipped entirely; the instance
                    // is used only to read the two fixed material GUIDs.
                    if (shelf != null)
                    {
                        sn.steelMat = shelf.getSteelMaterialGUID();
                        sn.woodMat = shelf.getWoodMaterialGUID();

                        // The Tag holds the ShelvingNode, so getShelvingNode and
                        // getSelectedShelvingNode can reach the table names from any descendant.
                        TreeNodeObj siAndDetf = new TreeNodeObj(sn.name);
                        setImageIndex(siAndDetf, 0);
                        siAndDetf.Tag = sn;
                        treeViewItems.Nodes.Add(siAndDetf);

                        TreeNode secf = addFolderNode(siAndDetf, CAPTION_SEC);
                        TreeNode detf = addFolderNode(siAndDetf, CAPTION_DET);

                        fillSectionTypes(secf, sn);
                        fillPooles(detf, sn);

                        // we don't need empty folder
                        if (detf.GetNodeCount(false) == 0)
                            siAndDetf.Nodes[detf.Index].Remove();
                    }
                    // MoveNext sits outside the if, so skipped rows still advance the cursor.
                    rs.MoveNext();
                } while (!rs.EOF);
            }
            catch (System.Exception e)
            {
                CyteRel.bCAD4.bCAD.traceMessage(e.GetType().FullName);
                CyteRel.bCAD4.bCAD.traceMessage(e.Message);
            }
        }

        /// <summary>
        /// Loads localized texts. The two caption statics must be set here before initTree creates
        /// the folders.
        /// </summary>
        void setLabels()
        {
            this.Text = AppSpecific.db.getGUIString("non_food_cap");

            chBoxAngularly.Text = AppSpecific.db.getGUIString("ch_box_ang");

            CAPTION_SEC = AppSpecific.db.getGUIString("lbl_section_base");
            CAPTION_DET = AppSpecific.db.getGUIString("lbl_elements");

            label1.Text = AppSpecific.db.getGUIString("lbl_metal_mat");
            label2.Text = AppSpecific.db.getGUIString("lbl_wood_mat");
            lblName.Text = AppSpecific.db.getGUIString("lbl_name");
        }

        void setToolTips()
        {
            toolTip.SetToolTip(butAddDet, AppSpecific.db.getGUIString("but_insert_element"));
            toolTip.SetToolTip(butAddShelving, AppSpecific.db.getGUIString("but_add_shelving"));
            toolTip.SetToolTip(butAddSecInside, AppSpecific.db.getGUIString("but_insert_section"));
            toolTip.SetToolTip(butAddSecLineOneLne, AppSpecific.db.getGUIString("but_add_section"));
            toolTip.SetToolTip(butDelSec, AppSpecific.db.getGUIString("but_delete_section"));
            toolTip.SetToolTip(butMoveDet, AppSpecific.db.getGUIString("but_move_element"));
            toolTip.SetToolTip(butDelDet, AppSpecific.db.getGUIString("but_delete_element"));
            toolTip.SetToolTip(butExit, AppSpecific.db.getGUIString("but_exit"));
        }

        /// <summary>
        /// Creates and opens the shared connection first, because every fill method below reads
        /// through AppSpecific.db.
        /// </summary>
        void init()
        {
            AppSpecific.db = new DBAccess();
            AppSpecific.db.openConnection(true);

            setLabels();
            setToolTips();
            initTree();

            // Calls the BeforeSelect handler directly so the picture, material combos and
            // right-hand panel match the first shelving node when the form opens. This expects
            // NonFoodCore to have produced at least one node.
            treeViewItems.SelectedNode = treeViewItems.Nodes[0];
            treeViewItems_beforeSelect(treeViewItems,
                    new TreeViewCancelEventArgs(treeViewItems.Nodes[0], false, TreeViewAction.Unknown));
            // Runs last so the saved indices replace the combo selections the handler has just
            // made.
            fromRegistry();
        }

        /// <summary>
        /// Restores the values written by toRegistry. Setting SelectedIndex beyond the list throws,
        /// so the catch falls back to 0; for example, a saved 5 with three materials selects the
        /// first one. Each assignment raises SelectedIndexChanged and so updates the material in
        /// ProjectObjects.
        /// </summary>
        void fromRegistry()
        {
            int mm = SydeVia.Settings.Default.CreateMaterialMetal;
            int mw = SydeVia.Settings.Default.CreateMaterialWood;
            bool a = SydeVia.Settings.Default.CreateAngularly;

            try
            {
                cboMatMet.SelectedIndex = mm;
            }
            catch (System.Exception)
            {
                cboMatMet.SelectedIndex = 0;
            }

            try
            {
                cboMatWood.SelectedIndex = mw;
            }
            catch (System.Exception)
            {
                cboMatWood.SelectedIndex = 0;
            }

            chBoxAngularly.Checked = a;
        }

        /// <summary>
        /// Saves positions, not material identities, so a changed material list can map a saved
        /// index to a different material.
        /// </summary>
        void toRegistry()
        {
            SydeVia.Settings.Default.CreateMaterialMetal = cboMatMet.SelectedIndex;
            SydeVia.Settings.Default.CreateMaterialWood = cboMatWood.SelectedIndex;
            SydeVia.Settings.Default.CreateAngularly = chBoxAngularly.Checked;

            SydeVia.Settings.Default.Save();
        }

        /// <summary>
        /// Returns the section-table rows whose section-base column equals suptype, as SectionNode
        /// items carrying only name and type. Returns null when there are no rows or a COM error
        /// occurs.
        /// </summary>
        SectionNode[] getSectionTypes(int suptype, ShelvingNode shNode)
        {
            try
            {
                ADODB.ConnectionClass conn = AppSpecific.db.getConnection();
                String sql = "SELECT " + DBAccess.nfName + ", " + DBAccess.nfType + " " +
                                  "FROM " + shNode.secTbl + " " +
                                  "WHERE " + DBAccess.nfIdSec + " = " + suptype;
                object oValue = 0;
                RecordsetClass rs = (ADODB.RecordsetClass)conn.Execute(sql, out oValue, -1);

                if (rs.EOF)
                    return null;

                if (rs.BOF)
                    rs.MoveNext();

                ArrayList rows = new ArrayList();

                do
                {
                    int id = Convert.ToInt32(rs.Fields[DBAccess.nfType].Value.ToString());
                    string secName = rs.Fields[DBAccess.nfName].Value.ToString();

                    SectionNode row = new SectionNode(this);
                    row.m_name = secName;
                    row.m_type = id;

                    rows.Add(row);

                    rs.MoveNext();
                } while (!rs.EOF);

                rs.Close();

                // Converts the untyped ArrayList into a typed array so setSubItems can pass it to
                // ListBox.Items.AddRange.
                return (SectionNode[])rows.ToArray(typeof(SectionNode));
            }
            catch (COMException ex)
            {
                CyteRel.bCAD4.bCAD.traceMessage(ex.Message);
            }
            
            return null;
        }

        /// <summary>
        /// Reads the angle flag of one pool row. Returns false when the row is missing or the query
        /// fails.
        /// </summary>
        bool getAngularlyEnabled(int poolidx, ShelvingNode shNode)
        {
            try
            {
                ADODB.ConnectionClass conn = AppSpecific.db.getConnection();
                String sql = "SELECT " + DBAccess.nfAngularly + " " +
                                  "FROM " + shNode.objPoolTbl + " " +
                                  "WHERE " + DBAccess.nfID + " = " + poolidx;
                object oValue = 0;
                RecordsetClass rs = (ADODB.RecordsetClass)conn.Execute(sql, out oValue, -1);

                if (rs.EOF)
                    return false;

                if (rs.BOF)
                    rs.MoveNext();

                // The field value is unboxed directly, so the column must come back as a boolean.
                bool res = (bool)rs.Fields[DBAccess.nfAngularly].Value;

                rs.Close();

                return res;
            }
            catch (COMException ex)
            {
                CyteRel.bCAD4.bCAD.traceMessage(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Walks up through the parents until it finds a node tagged ShelvingNode, and returns null
        /// if it passes the root without finding one.
        /// </summary>
        ShelvingNode getSelectedShelvingNode(TreeNodeObj node)
        {
            while (node != null)
            {
                object treeNode = node.Tag;
                if (treeNode is ShelvingNode)
                    return (ShelvingNode)(treeNode);

                // The cast expects every parent to be a TreeNodeObj, which holds for all nodes
                // this form creates.
                node = (TreeNodeObj)node.Parent;
            }

            return null;
        }

        /// <summary>
        /// Returns the element names of one pool as ObjectNode items with only m_name set. Returns
        /// null when there are no rows or a COM error occurs.
        /// </summary>
        ObjectNode[] getDetailsList(int poolidx, ShelvingNode shNode)
        {
            try
            {
                ADODB.ConnectionClass conn = AppSpecific.db.getConnection();
                String sql = "SELECT " + DBAccess.nfName + " " +
                                "FROM " + shNode.objTbl + " " +
                                "WHERE " + DBAccess.nfPoolID + " = " + poolidx;
                object oValue = 0;
                RecordsetClass rs = (ADODB.RecordsetClass)conn.Execute(sql, out oValue, -1);

                if (rs.EOF)
                    return null;

                if (rs.BOF)
                    rs.MoveNext();

                List<ObjectNode> rows = new List<ObjectNode>();

                do
                {
                    string objname = rs.Fields[DBAccess.nfName].Value.ToString();
                    ObjectNode row = new ObjectNode(this);
                    row.m_name = objname;
                    rows.Add(row);
                    rs.MoveNext();
                } while (!rs.EOF);

                rs.Close();

                return rows.ToArray();
            }
            catch (COMException ex)
            {
                CyteRel.bCAD4.bCAD.traceMessage(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Switches the right-hand side by Tag type. A section base shows its section types with
        /// the first one selected; a pool shows its elements and the angle check box. Any other tag
        /// except a shelving root throws into the catch, which shows an empty element list. Only
        /// the add buttons follow the two flags; the delete and move buttons are not changed here.
        /// </summary>
        void setSubItems(TreeNode node)
        {
            bool isSection = false, isDetail = false;
            try
            {
                TreeNodeObj tn = (TreeNodeObj)node;
                object treeNode = tn.Tag;

                if (treeNode is SectionNode)
                {
                    listBoxSecType.Items.Clear();
                    listBoxSecType.Items.Clear();
                    // If getSectionTypes returns null, AddRange throws, and the catch shows the
                    // empty element list with the section buttons left off.
                    listBoxSecType.Items.AddRange(getSectionTypes(((SectionNode)treeNode).m_type, getSelectedShelvingNode(tn)));
                    listBoxSecType.SelectedIndex = 0;

                    panelSec.Show();
                    listView.Hide();
                    isSection = true;
                }
                else if (treeNode is ObjectNode)
                {
                    int poolidx = ((ObjectNode)treeNode).m_type;
                    ObjectNode[] objs = getDetailsList(poolidx, getSelectedShelvingNode(tn));
                    // The check box is enabled only when the pool's flag is true; butAddDet passes
                    // both its Enabled and Checked states on.
                    chBoxAngularly.Enabled = getAngularlyEnabled(poolidx, getSelectedShelvingNode(tn));

                    listView.Items.Clear();
                    if (objs != null)
                    {
                        for (int i = 0; i < objs.Length; ++i)
                            listView.Items.Add(objs[i].ToString());
                    }

                    listView.Show();
                    panelSec.Hide();
                    isDetail = true;
                }
                else if (!(treeNode is ShelvingNode))
                    throw new System.SystemException();
            }
            catch (System.Exception)
            {
                // Reached for folder nodes, which have no Tag, and for any failed lookup; the
                // angle option is switched off and the element list is emptied.
                chBoxAngularly.Enabled = false;

                listView.Show();
                listView.Items.Clear();
                panelSec.Hide();
            }

            // For a shelving root both flags stay false, and whichever panel was shown before
            // stays visible.
            butAddShelving.Enabled = isSection;
            butAddSecLineOneLne.Enabled = isSection;
            butAddSecInside.Enabled = isSection;
            butAddDet.Enabled = isDetail;
        }

        /// <summary>
        /// Unlike getSelectedShelvingNode, this has no null check; it relies on every tree node
        /// having a shelving ancestor, which initTree ensures.
        /// </summary>
        ShelvingNode getShelvingNode(TreeNodeObj node)
        {
            while (!(node.Tag is ShelvingNode))
                node = (TreeNodeObj)(node.Parent);
            return (ShelvingNode)node.Tag;
        }

        // ================================================================================
        // TREEVIEW EVENT HANDLERS
        // ================================================================================

        void treeViewItems_beforeExpand(object source, TreeViewCancelEventArgs e)
        {
            // Index 1 marks expanded nodes; beforeCollapse sets it back to 0.
            setImageIndex(e.Node, 1);
        }

        // Make TreeView node collapse.
        void treeViewItems_beforeCollapse(object source, TreeViewCancelEventArgs e)
        {
            setImageIndex(e.Node, 0);
        }

        // Show picture and subelement list of tree item.
        void treeViewItems_beforeSelect(object source, TreeViewCancelEventArgs e)
        {
            System.Drawing.Bitmap bmp;

            TreeNodeObj tn = (TreeNodeObj)e.Node;

            object treeNode = tn.Tag;
            // Image paths are relative to ProjectObjects.path. Nodes without an image of their
            // own, such as shelving roots and folders, show folder.gif.
            if (treeNode is ObjectNode)
                bmp = new Bitmap(objtypes.ProjectObjects.path + ((ObjectNode)(treeNode)).m_imageFile);
            else if (treeNode is SectionNode)
                bmp = new Bitmap(objtypes.ProjectObjects.path + ((SectionNode)(treeNode)).m_imageFile);
            else if (treeNode is ShelvingNode)
                bmp = new Bitmap(objtypes.ProjectObjects.path + "folder.gif");
            else
                bmp = new Bitmap(objtypes.ProjectObjects.path + "folder.gif");

            // The material combos depend on the shelving that owns the node, so they are refilled
            // on every selection. Type 1 is used for metal and 4 for wood, the same codes the
            // SelectedIndexChanged handlers use.
            ShelvingNode shNode = getShelvingNode(tn);

            if (shNode.steelMat == null)
            {
                fillMaterialCbo(cboMatMet, 1);
            }
            else
            {
                fillMaterialCbo(cboMatMet, 1, shNode.steelMat);
            }

            if (shNode.woodMat == null)
            {
                fillMaterialCbo(cboMatWood, 4);
            }
            else
            {
                fillMaterialCbo(cboMatWood, 4, shNode.woodMat);
            }

            picBox.Image = bmp;
            // BeforeSelect fires before SelectedNode changes, so the incoming node is passed
            // explicitly.
            setSubItems(e.Node);
        }

        // ================================================================================
        // BUTTONS EVENT HANDLERS
        // ================================================================================

        void butExit_click(object source, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enabled only for a section base node (see setSubItems); double-click reaches it only for
        /// such a node as well. Sends the shelving class, the section class and the type chosen in
        /// the list box.
        /// </summary>
        void butAddShelving_click(object source, System.EventArgs e)
        {
            TreeNodeObj treeNode = (TreeNodeObj)(treeViewItems.SelectedNode);
            ShelvingNode shNode = getSelectedShelvingNode(treeNode);
            string className = ((SectionNode)(treeNode.Tag)).m_className;
            SectionNode secType = ((SectionNode)listBoxSecType.SelectedItem);

            // The form stays hidden while the helper call runs and is shown again when the call
            // returns.
            this.Hide();
            m_sh.addNewShelving(null, shNode.className, className, secType.m_type);
            this.Show();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // Only clears the flag; nothing else runs on the first activation.
            if (_firstActivate)
            {
                // on first activation

                _firstActivate = false;
            }
        }

        /// <summary>
        /// The connection closes before the settings are saved; toRegistry reads only controls and
        /// settings, not the database.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            AppSpecific.db.closeConnection();
            toRegistry();
            base.OnClosing(e);
        }

        /// <summary>
        /// Also fired by programmatic selection in fillMaterialCbo and fromRegistry. Looks up the
        /// material by the selected item's display text and stores it in the static
        /// ProjectObjects.m_metalMat.
        /// </summary>
        void cboMatMet_selectedIndexChanged(object source, System.EventArgs e)
        {
            ProjectObjects.m_metalMat = AppSpecific.db.getMaterial("NFMat", 1, cboMatMet.SelectedItem.ToString());
        }

        /// <summary>
        /// The wood counterpart of the metal handler, using type 4 and ProjectObjects.m_woodMat.
        /// </summary>
        void cboMatWood_selectedIndexChanged(object source, System.EventArgs e)
        {
            ProjectObjects.m_woodMat = AppSpecific.db.getMaterial("NFMat", 4, cboMatWood.SelectedItem.ToString());
        }

        /// <summary>
        /// Passes the selected base's class name and the chosen section type to addShelvingSection.
        /// </summary>
        void butAddSecLineOneLne_click(object source, System.EventArgs e)
        {
            string className = ((SectionNode)(((TreeNodeObj)treeViewItems.SelectedNode).Tag)).m_className;
            SectionNode supType = ((SectionNode)listBoxSecType.SelectedItem);

            this.Hide();
            m_sh.addShelvingSection(className, supType.m_type);
            this.Show();
        }

        /// <summary>
        /// Like butAddSecLineOneLne_click, but calls insertShelvingSection with null as its first
        /// argument.
        /// </summary>
        void butAddSecInside_click(object source, System.EventArgs e)
        {
            string className = ((SectionNode)(((TreeNodeObj)treeViewItems.SelectedNode).Tag)).m_className;
            SectionNode supType = ((SectionNode)listBoxSecType.SelectedItem);

            this.Hide();
            m_sh.insertShelvingSection(null, className, supType.m_type);
            this.Show();
        }

        void butDelSec_click(object source, System.EventArgs e)
        {
            this.Hide();
            m_sh.deleteSection(null, this);
            this.Show();
        }

        /// <summary>
        /// Enabled only for a pool node. Both the Enabled and Checked states of the check box go to
        /// the helper, so it learns whether angled insertion is available and whether it was
        /// requested.
        /// </summary>
        void butAddDet_click(object source, System.EventArgs e)
        {
            TreeNodeObj treeNode = (TreeNodeObj)(treeViewItems.SelectedNode);
            ShelvingNode shNode = getSelectedShelvingNode(treeNode);

            ObjectNode ele = (ObjectNode)(treeNode.Tag);

            this.Hide();
            m_sh.addShelvingObject(shNode.objTbl, ele.m_type, chBoxAngularly.Enabled, chBoxAngularly.Checked);
            this.Show();
        }

        void butDelDet_click(object source, System.EventArgs e)
        {
            this.Hide();
            m_sh.deleteSectionObject(this);
            this.Show();
        }

        void butMoveDet_click(object source, System.EventArgs e)
        {
            this.Hide();
            m_sh.moveShelvingObject();
            this.Show();
        }

        // ================================================================================
        // FORM EVENT HANDLERS
        // ================================================================================

        void AppForm_keyDown(object source, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so this runs before the focused control
            // sees the key. Alt+1 to Alt+7 trigger, in order: add shelving, add section, insert
            // section, add element, move element, delete section and delete element, each only
            // when its button is enabled.
            if (e.Alt)
            {
                // XOR removes the Alt bit: Alt+3 arrives as Keys.D3 | Keys.Alt and becomes
                // Keys.D3. If Shift or Ctrl is held as well, that bit remains and no case matches.
                switch (e.KeyData ^ Keys.Alt)
                {
                    case Keys.D1:
                        if (butAddShelving.Enabled)
                        {
                            butAddShelving_click(butAddShelving, System.EventArgs.Empty);
                            e.Handled = true;
                            return;
                        }
                        break;
                    case Keys.D2:
                        if (butAddSecLineOneLne.Enabled)
                        {
                            butAddSecLineOneLne_click(butAddSecLineOneLne, System.EventArgs.Empty);
                            e.Handled = true;
                            return;
                        }
                        break;
                    case Keys.D3:
                        if (butAddSecInside.Enabled)
                        {
                            butAddSecInside_click(butAddSecInside, System.EventArgs.Empty);
                            e.Handled = true;
                            return;
                        }
                        break;
                    case Keys.D4:
                        if (butAddDet.Enabled)
                        {
                            butAddDet_click(butAddDet, System.EventArgs.Empty);
                            e.Handled = true;
                            return;
                        }
                        break;
                    case Keys.D5:
                        if (butMoveDet.Enabled)
                        {
                            butMoveDet_click(butMoveDet, System.EventArgs.Empty);
                            e.Handled = true;
                            return;
                        }
                        break;
                    case Keys.D6:
                        if (butDelSec.Enabled)
                        {
                            butDelSec_click(butDelSec, System.EventArgs.Empty);
                            e.Handled = true;
                            return;
                        }
                        break;
                    case Keys.D7:
                        if (butDelDet.Enabled)
                        {
                            butDelDet_click(butDelDet, System.EventArgs.Empty);
                            e.Handled = true;
                            return;
                        }
                        break;
                    default:
                        break;
                };
            }
            else
            {
                // Without Alt, Escape closes the form, Enter acts like a double-click on the tree,
                // Delete removes an element and Ctrl+Delete removes a section.
                if (e.KeyData == Keys.Escape)
                {
                    butExit_click(butExit, System.EventArgs.Empty);
                    e.Handled = true;
                    return;

                }
                else if (e.KeyData == Keys.Return)
                {
                    treeViewItems_doubleClick(treeViewItems, System.EventArgs.Empty);
                    e.Handled = true;
                    return;
                }
                else if (e.KeyData == (Keys.Delete))
                {
                    // KeyData equals Keys.Delete only with no modifier, so Ctrl+Delete skips this
                    // branch and reaches the next one, where XOR with Control leaves Keys.Delete.
                    if (butDelDet.Enabled)
                    {
                        butDelDet_click(butDelDet, System.EventArgs.Empty);
                        e.Handled = true;
                        return;
                    }
                }
                else if (e.Control && ((e.KeyData ^ Keys.Control) == Keys.Delete))
                {
                    if (butDelSec.Enabled)
                    {
                        butDelSec_click(butDelSec, System.EventArgs.Empty);
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a shelving for a section base node or an element for a pool node, and does nothing
        /// for any other node. It does not check Enabled, but setSubItems enables those buttons for
        /// exactly these node types.
        /// </summary>
        void treeViewItems_doubleClick(object source, System.EventArgs e)
        {
            TreeNodeObj treeNode = (TreeNodeObj)(treeViewItems.SelectedNode);
            object nodeData = treeNode.Tag;
            if (nodeData is SectionNode)
            {
                butAddShelving_click(butAddShelving, System.EventArgs.Empty);
            }
            else if (nodeData is ObjectNode)
            {
                butAddDet_click(butAddDet, System.EventArgs.Empty);
            }
        }

        #region GUI
        /// <summary>
        /// Runs the designer setup first, then centres the text and image on each button.
        /// </summary>
        private void initForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(this.GetType());

            butAddShelving.TextAlign = ContentAlignment.MiddleCenter;
            butAddShelving.ImageAlign = ContentAlignment.MiddleCenter;
            butAddSecInside.TextAlign = ContentAlignment.MiddleCenter;
            butAddSecInside.ImageAlign = ContentAlignment.MiddleCenter;
            butAddSecLineOneLne.TextAlign = ContentAlignment.MiddleCenter;
            butAddSecLineOneLne.ImageAlign = ContentAlignment.MiddleCenter;
            butDelSec.TextAlign = ContentAlignment.MiddleCenter;
            butDelSec.ImageAlign = ContentAlignment.MiddleCenter;
            butAddDet.TextAlign = ContentAlignment.MiddleCenter;
            butAddDet.ImageAlign = ContentAlignment.MiddleCenter;
            butMoveDet.TextAlign = ContentAlignment.MiddleCenter;
            butMoveDet.ImageAlign = ContentAlignment.MiddleCenter;
            butDelDet.TextAlign = ContentAlignment.MiddleCenter;
            butDelDet.ImageAlign = ContentAlignment.MiddleCenter;
            butExit.TextAlign = ContentAlignment.MiddleCenter;
            butExit.ImageAlign = ContentAlignment.MiddleCenter;
        }
        #endregion

        /// <summary>
        /// Designer layout. panelSec and listView sit at the same position and setSubItems shows
        /// only one of them at a time; KeyPreview routes keys to AppForm_keyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NonFoodForm));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Полка угловая для зашивки заподлицо 300 мм");
            this.picBox = new System.Windows.Forms.PictureBox();
            this.treeViewItems = new System.Windows.Forms.TreeView();
            this.imgListTree = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboMatWood = new System.Windows.Forms.ComboBox();
            this.cboMatMet = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.butAddShelving = new System.Windows.Forms.Button();
            this.butAddSecInside = new System.Windows.Forms.Button();
            this.butAddSecLineOneLne = new System.Windows.Forms.Button();
            this.butDelSec = new System.Windows.Forms.Button();
            this.butAddDet = new System.Windows.Forms.Button();
            this.butMoveDet = new System.Windows.Forms.Button();
            this.butDelDet = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panelSec = new System.Windows.Forms.Panel();
            this.listBoxSecType = new System.Windows.Forms.ListBox();
            this.lblName = new System.Windows.Forms.Label();
            this.butExit = new System.Windows.Forms.Button();
            this.chBoxAngularly = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelSec.SuspendLayout();
            this.SuspendLayout();
            // 
            // picBox
            // 
            this.picBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBox.Location = new System.Drawing.Point(408, 8);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(150, 150);
            this.picBox.TabIndex = 1;
            this.picBox.TabStop = false;
            this.picBox.Text = "pictureBox1";
            // 
            // treeViewItems
            // 
            this.treeViewItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewItems.HideSelection = false;
            this.treeViewItems.ImageIndex = 0;
            this.treeViewItems.ImageList = this.imgListTree;
            this.treeViewItems.Indent = 19;
            this.treeViewItems.Location = new System.Drawing.Point(8, 8);
            this.treeViewItems.Name = "treeViewItems";
            this.treeViewItems.SelectedImageIndex = 0;
            this.treeViewItems.Size = new System.Drawing.Size(336, 376);
            this.treeViewItems.TabIndex = 0;
            this.treeViewItems.Text = "treeView1";
            this.treeViewItems.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewItems_beforeExpand);
            this.treeViewItems.DoubleClick += new System.EventHandler(this.treeViewItems_doubleClick);
            this.treeViewItems.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewItems_beforeCollapse);
            this.treeViewItems.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewItems_beforeSelect);
            // 
            // imgListTree
            // 
            this.imgListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListTree.ImageStream")));
            this.imgListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListTree.Images.SetKeyName(0, "");
            this.imgListTree.Images.SetKeyName(1, "");
            this.imgListTree.Images.SetKeyName(2, "");
            this.imgListTree.Images.SetKeyName(3, "");
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.cboMatWood);
            this.panel1.Controls.Add(this.cboMatMet);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(352, 320);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 64);
            this.panel1.TabIndex = 4;
            this.panel1.Text = "panel1";
            // 
            // cboMatWood
            // 
            this.cboMatWood.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMatWood.Location = new System.Drawing.Point(110, 32);
            this.cboMatWood.Name = "cboMatWood";
            this.cboMatWood.Size = new System.Drawing.Size(144, 21);
            this.cboMatWood.TabIndex = 3;
            this.cboMatWood.SelectedIndexChanged += new System.EventHandler(this.cboMatWood_selectedIndexChanged);
            // 
            // cboMatMet
            // 
            this.cboMatMet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMatMet.Location = new System.Drawing.Point(110, 8);
            this.cboMatMet.Name = "cboMatMet";
            this.cboMatMet.Size = new System.Drawing.Size(144, 21);
            this.cboMatMet.TabIndex = 1;
            this.cboMatMet.SelectedIndexChanged += new System.EventHandler(this.cboMatMet_selectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Отделка ЛДСП";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Отделка металла";
            // 
            // butAddShelving
            // 
            this.butAddShelving.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butAddShelving.Image = global::SydeVia.Properties.Resources.add_shelving;
            this.butAddShelving.Location = new System.Drawing.Point(8, 390);
            this.butAddShelving.Text = "Добавить стеллаж";
            this.butAddShelving.Name = "butAddShelving";
            this.butAddShelving.Size = new System.Drawing.Size(76, 40);
            this.butAddShelving.TabIndex = 5;
            this.butAddShelving.Click += new System.EventHandler(this.butAddShelving_click);
            // 
            // butAddSecInside
            // 
            this.butAddSecInside.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butAddSecInside.Image = global::SydeVia.Properties.Resources.add_section_inside;
            this.butAddSecInside.Location = new System.Drawing.Point(168, 390);
            this.butAddSecInside.Text = "Вставить секцию";
            this.butAddSecInside.Name = "butAddSecInside";
            this.butAddSecInside.Size = new System.Drawing.Size(76, 40);
            this.butAddSecInside.TabIndex = 7;
            this.butAddSecInside.Click += new System.EventHandler(this.butAddSecInside_click);
            // 
            // butAddSecLineOneLne
            // 
            this.butAddSecLineOneLne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butAddSecLineOneLne.Image = global::SydeVia.Properties.Resources.add_section_line_on_line;
            this.butAddSecLineOneLne.Location = new System.Drawing.Point(88, 390);
            this.butAddSecLineOneLne.Text = "Добавить секцию";
            this.butAddSecLineOneLne.Name = "butAddSecLineOneLne";
            this.butAddSecLineOneLne.Size = new System.Drawing.Size(76, 40);
            this.butAddSecLineOneLne.TabIndex = 6;
            this.butAddSecLineOneLne.Click += new System.EventHandler(this.butAddSecLineOneLne_click);
            // 
            // butDelSec
            // 
            this.butDelSec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butDelSec.Image = global::SydeVia.Properties.Resources.delete_section;
            this.butDelSec.Location = new System.Drawing.Point(408, 390);
            this.butDelSec.Text = "Удалить секцию";
            this.butDelSec.Name = "butDelSec";
            this.butDelSec.Size = new System.Drawing.Size(76, 40);
            this.butDelSec.TabIndex = 10;
            this.butDelSec.Click += new System.EventHandler(this.butDelSec_click);
            // 
            // butAddDet
            // 
            this.butAddDet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butAddDet.Image = global::SydeVia.Properties.Resources.add_section_detail;
            this.butAddDet.Location = new System.Drawing.Point(248, 390);
            this.butAddDet.Text = "Вставить элемент";
            this.butAddDet.Name = "butAddDet";
            this.butAddDet.Size = new System.Drawing.Size(76, 40);
            this.butAddDet.TabIndex = 8;
            this.butAddDet.Click += new System.EventHandler(this.butAddDet_click);
            // 
            // butMoveDet
            // 
            this.butMoveDet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butMoveDet.Image = global::SydeVia.Properties.Resources.move_section_detail;
            this.butMoveDet.Location = new System.Drawing.Point(328, 390);
            this.butMoveDet.Text = "Переместить элемент";
            this.butMoveDet.Name = "butMoveDet";
            this.butMoveDet.Size = new System.Drawing.Size(76, 40);
            this.butMoveDet.TabIndex = 9;
            this.butMoveDet.Click += new System.EventHandler(this.butMoveDet_click);
            // 
            // butDelDet
            // 
            this.butDelDet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butDelDet.Image = global::SydeVia.Properties.Resources.delete_section_detail;
            this.butDelDet.Location = new System.Drawing.Point(488, 390);
            this.butDelDet.Text = "Удалить элемент";
            this.butDelDet.Name = "butDelDet";
            this.butDelDet.Size = new System.Drawing.Size(76, 40);
            this.butDelDet.TabIndex = 11;
            this.butDelDet.Click += new System.EventHandler(this.butDelDet_click);
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.AutoArrange = false;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listView.Enabled = false;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HideSelection = false;
            this.listView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listView.Location = new System.Drawing.Point(352, 168);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(256, 112);
            this.listView.TabIndex = 2;
            this.listView.Text = "listView1";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Наименование";
            this.columnHeader2.Width = 252;
            // 
            // panelSec
            // 
            this.panelSec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSec.Controls.Add(this.listBoxSecType);
            this.panelSec.Controls.Add(this.lblName);
            this.panelSec.Location = new System.Drawing.Point(352, 168);
            this.panelSec.Name = "panelSec";
            this.panelSec.Size = new System.Drawing.Size(260, 136);
            this.panelSec.TabIndex = 3;
            this.panelSec.Text = "panel2";
            // 
            // listBoxSecType
            // 
            this.listBoxSecType.IntegralHeight = false;
            this.listBoxSecType.Location = new System.Drawing.Point(0, 16);
            this.listBoxSecType.Name = "listBoxSecType";
            this.listBoxSecType.Size = new System.Drawing.Size(256, 120);
            this.listBoxSecType.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 16);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Наименование";
            // 
            // butExit
            // 
            this.butExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butExit.Image = global::SydeVia.Properties.Resources.LogOut_x32;
            this.butExit.Location = new System.Drawing.Point(568, 390);
            this.butExit.Text = "Выход";
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(40, 40);
            this.butExit.TabIndex = 12;
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // chBoxAngularly
            // 
            this.chBoxAngularly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chBoxAngularly.Enabled = false;
            this.chBoxAngularly.Location = new System.Drawing.Point(352, 288);
            this.chBoxAngularly.Name = "chBoxAngularly";
            this.chBoxAngularly.Size = new System.Drawing.Size(256, 16);
            this.chBoxAngularly.TabIndex = 16;
            this.chBoxAngularly.Text = "Вставлять под углом";
            // 
            // NonFoodForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(616, 433);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.panelSec);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.chBoxAngularly);
            this.Controls.Add(this.butDelDet);
            this.Controls.Add(this.butMoveDet);
            this.Controls.Add(this.butAddDet);
            this.Controls.Add(this.butDelSec);
            this.Controls.Add(this.butAddSecLineOneLne);
            this.Controls.Add(this.butAddSecInside);
            this.Controls.Add(this.butAddShelving);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.treeViewItems);
            this.Controls.Add(this.picBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(632, 471);
            this.Name = "NonFoodForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Торговое оборудование";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AppForm_keyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelSec.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

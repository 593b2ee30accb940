/*
 * A Windows Forms dialog that gathers the bindings used in the current drawing and pairs each with
 * a replacement from the data bank. It lets the user review the pairs in a selection control, then
 * writes the chosen ones back to the drawing. The constructor calls init, which reads saved
 * settings and loads the bank's binding trees and simple-binding file. init then fills four item
 * lists from the drawing, matches each item, and builds one control node per non-empty list. Apply
 * walks the four lists and updates items; settings are kept in ChangeBindingSettings, saved on
 * closing and when the copy checkboxes change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using fo;
using fo.bnd;
using fo.material;
using drarebex.sys;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;
using CyteRel.Plugins.Furniture.FurBnd;
using CyteRel.Plugins.Furniture.Properties;
using SimpleBnd;
using Binding = SimpleBnd.Binding;
using bCAD_Controls;

namespace CyteRel.Plugins.Furniture.ChangeBnd
{
    public class ChangeBndForm : Form
    {
        private const string STR_APP_NAME = "ChangeBinding";

        /// <summary>
        /// Static, so shared by all instances; set in init to the templates/bnd folder under the
        /// applet directory and used for preview HTML and images.
        /// </summary>
        private static string CONST_IMG_DIR = string.Empty;

        /// <summary>
        /// Static; set by initBinding to the data bank's block folder and passed to the tree
        /// reader, UserBinding and the selection form.
        /// </summary>
        private static string BINDINGDIR = string.Empty;

        private bCADEditor _ctxt;

        /// <summary>
        /// Root of the tree searched for old bindings whose type is 512; m_cTree is searched for
        /// every other type. Both are filled by readBindingData.
        /// </summary>
        private BindingTreeNode _aTree = null;

        private BindingTreeNode m_cTree = null;

        /// <summary>
        /// Simple bindings read from Binding.dat; initBinding replaces a null result with an empty
        /// Binding, so later find calls need no null check.
        /// </summary>
        private Binding m_binding = null;

        private SelectBindingForm m_selBnd = null;

        /// <summary>
        /// The four item lists come from BndElemsCreator; the confront methods give every item a
        /// NewBnd, equal to OldBnd when no match is found.
        /// </summary>
        private List<ChangeBndItem> m_stepCyl = new List<ChangeBndItem>();

        private List<ChangeBndItem> m_fastAng = new List<ChangeBndItem>();

        private List<ChangeBndItem> m_userBnd = new List<ChangeBndItem>();

        private List<ChangeBndItem> m_cBnd = new List<ChangeBndItem>();

        private bool _onlyCmp;

        private bool _allDifferent;

        private IContainer components;

        [Obfuscation(Exclude = true)]
        internal SelBndCtrl bndCtrl;

        [Obfuscation(Exclude = true)]
        internal Button butApply;

        [Obfuscation(Exclude = true)]
        internal Button butExit;

        [Obfuscation(Exclude = true)]
        internal Panel panel1;

        [Obfuscation(Exclude = true)]
        internal BreakLine breakLine;

        [Obfuscation(Exclude = true)]
        internal CheckBox chBoxRebuild;

        [Obfuscation(Exclude = true)]
        private ToolTip toolTip;

        [Obfuscation(Exclude = true)]
        private CheckBox chkShortName;

        [Obfuscation(Exclude = true)]
        private CheckBox chkCopyName;

        private CheckBox chkCopyCode;

        /// <summary>
        /// Setting the two copy checkboxes fires their handlers only when the value changes. Those
        /// handlers also swap icon and tooltip and save settings. bndCtrl._allDifferent is assigned
        /// after init, so after the nodes have already been filled.
        /// </summary>
        public ChangeBndForm(bCADEditor ctxt, int visType, bool onlyCmp, bool disassembly, bool allDifferent)
        {
            InitializeComponent();

            this._ctxt = ctxt;
            this._onlyCmp = onlyCmp;
            this._allDifferent = allDifferent;
            this.init(visType, disassembly);
            this.chkCopyName.Checked = ChangeBindingSettings.Default.CopyName;
            this.chkCopyCode.Checked = ChangeBindingSettings.Default.CopyCode;
            this.bndCtrl._allDifferent = allDifferent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// True when the drawing yielded at least one item in any of the four lists, i.e. when the
        /// dialog has something to show.
        /// </summary>
        public virtual bool canRun()
        {
            return (this.m_stepCyl.Count > 0 || this.m_fastAng.Count > 0 ||
                    this.m_userBnd.Count > 0 || this.m_cBnd.Count > 0);
        }

        /// <summary>
        /// Order matters. readProducer fills colorList, and readOperation fills stoneList and
        /// operList. These are then passed to readBindingData, which fills both trees; fixList is
        /// passed empty. The static Currency and OperationList are set before readBinding is
        /// called.
        /// </summary>
        private void initBinding()
        {
            ListMat stoneList = new ListMat();
            ListMat colorList = new ListMat();
            ListMat fixList = new ListMat();
            ListMat operList = new ListMat();

            this._aTree = new BindingTreeNode("aTree");
            this.m_cTree = new BindingTreeNode("cTree");

            String db = baseDir.getDataBankDir();
            String bndFile = db + "Binding.dat";
            String matD = db + "material" + Path.DirectorySeparatorChar;
            BINDINGDIR = db + "block" + Path.DirectorySeparatorChar;

            FurnitureObject.PATH = matD;
            ReadWriteMaterial.readProducer(matD, colorList);
            ReadWriteMaterial.readOperation(matD, stoneList, operList);
            ReadWriteBinding.readBindingData(BINDINGDIR, colorList, stoneList, fixList, operList, _aTree, m_cTree);
            ReadWriteSmpBinding rwb = new ReadWriteSmpBinding(bndFile);
            ReadWriteSmpBinding.Currency = stoneList;
            ReadWriteSmpBinding.OperationList = operList;
            m_binding = rwb.readBinding();
            if (m_binding == null)
            {
                m_binding = new Binding();
            }
            UserBinding.setContext(this._ctxt);
            UserBinding.setBlockFolder(BINDINGDIR);
        }

        /// <summary>
        /// Matches each old binding by name in the tree chosen by its type. With a path, the
        /// subtree for the first path element is located first and the name is looked up along the
        /// path. Without one, the whole tree is searched by name.
        /// </summary>
        private void confrontUserBnd(List<ChangeBndItem> items)
        {
            if ((items == null) || (items.Count == 0) ||
                (_aTree == null) || (m_cTree == null))
            {
                return;
            }
            for (int i = 0; i < items.Count; i++)
            {
                BindingTreeNode found = null;
                CommonBinding bnd = items[i].OldBnd;
                BindingTreeNode tree = ((bnd.type == 512) ? _aTree : m_cTree);
                if (bnd._path != null)
                {
                    tree = BindingTreeNode.find(bnd._path[0], tree, true);
                    if (tree != null)
                    {
                        found = tree.find(bnd.Name, bnd._path);
                    }
                }
                else
                {
                    found = BindingTreeNode.find(bnd.Name, tree, false);
                }
                // Missing entries and folders leave the item unchanged (NewBnd = OldBnd), so
                // updateBinding skips it unless rebuild-all is on.
                if ((found == null) || found.isFolder)
                {
                    items[i].NewBnd = items[i].OldBnd;
                }
                else
                {
                    // The replacement is built from bank data but keeps the old binding's path
                    // (converted via FurUtil.getStrings) and type.
                    CommonBinding nuovo = found.Data.getCommonBinding();
                    nuovo._path = FurUtil.getStrings(bnd._path);
                    nuovo.type = bnd.type;
                    nuovo.existInBank = true;
                    items[i].NewBnd = nuovo;
                }
            }
        }

        /// <summary>
        /// Looks each old binding up in the simple-binding collection; a match is flagged
        /// existInBank and becomes NewBnd, otherwise the item maps to itself.
        /// </summary>
        private void confrontSimpleBnd(List<ChangeBndItem> items)
        {
            if (items.Count == 0)
            {
                return;
            }
            for (int i = 0; i < items.Count; i++)
            {
                CommonBinding bnd = m_binding.find(items[i].OldBnd);
                if (bnd == null)
                {
                    items[i].NewBnd = items[i].OldBnd;
                }
                else
                {
                    bnd.existInBank = true;
                    items[i].NewBnd = bnd;
                }
            }
        }

        /// <summary>
        /// Only the step-cylinder and fastening-angle lists are simple bindings; user and
        /// componentry items go through the tree lookup instead.
        /// </summary>
        private void confrontSimpleBnd()
        {
            this.confrontSimpleBnd(m_stepCyl);
            this.confrontSimpleBnd(m_fastAng);
        }

        /// <summary>
        /// Replaces all four lists with fresh ones from BndElemsCreator and then pairs every item
        /// with a replacement. The wait cursor is shown meanwhile and the previous cursor is
        /// restored at the end.
        /// </summary>
        private void findAllDrawingBinding(int type, bool disassembly)
        {
            Cursor tmp = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            BndElemsCreator bndItems = BndElemsCreator.createBinding(this._ctxt, type, this._onlyCmp, disassembly, _allDifferent);
            this.m_stepCyl = bndItems.getStepCilinders();
            this.m_fastAng = bndItems.getFasteningAngle();
            this.m_userBnd = bndItems.getUserBinding();
            this.m_cBnd = bndItems.getComponentry();
            this.confrontSimpleBnd();
            this.confrontUserBnd(m_userBnd);
            this.confrontUserBnd(m_cBnd);
            this.Cursor = tmp;
        }

        private void addBndToNode(SelBndNode node, List<ChangeBndItem> bnd)
        {
            node.addItems(bnd);
        }

        /// <summary>
        /// Adds one node per non-empty list; only the step-cylinder node is marked Axisymmetric.
        /// The componentry node gets OnlyComponentry when the form was opened for componentry only.
        /// Also called from shortNamesChanged after removeAllNodes, rebuilding the nodes from the
        /// same lists.
        /// </summary>
        private void fillSelBndCtrl()
        {
            if (this.m_stepCyl.Count > 0)
            {
                SelBndNode stepCyl = new SelBndNode(ChangeBindingStr.ID_SYMMETRIC);
                stepCyl.Axisymmetric = true;
                this.addBndToNode(stepCyl, this.m_stepCyl);
                this.bndCtrl.addNode(stepCyl);
            }
            if (this.m_fastAng.Count > 0)
            {
                SelBndNode stepAng = new SelBndNode(ChangeBindingStr.ID_FAST_ANGLE);
                stepAng.Axisymmetric = false;
                this.addBndToNode(stepAng, this.m_fastAng);
                this.bndCtrl.addNode(stepAng);
            }
            if (this.m_userBnd.Count > 0)
            {
                SelBndNode user = new SelBndNode(ChangeBindingStr.ID_USER_BND);
                user.Axisymmetric = false;
                this.addBndToNode(user, this.m_userBnd);
                this.bndCtrl.addNode(user);
            }
            if (this.m_cBnd.Count > 0)
            {
                SelBndNode comp = new SelBndNode(ChangeBindingStr.ID_COMPONENTRY);
                if (this._onlyCmp)
                {
                    comp.OnlyComponentry = true;
                }
                comp.Axisymmetric = false;
                this.addBndToNode(comp, this.m_cBnd);
                this.bndCtrl.addNode(comp);
            }
        }

        private void initSelBndForm()
        {
            // The caption is a static setting, so it is assigned before the form is constructed.
            SelectBindingForm.STR_CAPTION = ChangeBindingStr.ID_CHANGE_BY;
            this.m_selBnd = new SelectBindingForm(STR_APP_NAME, this._ctxt);
            m_selBnd.StartPosition = FormStartPosition.CenterScreen;
            m_selBnd.setBinding(this.m_binding, this._aTree, this.m_cTree);
            m_selBnd.setGetCount(false);
            m_selBnd.setHtmlPathes(CONST_IMG_DIR + "BndPreview.htm",
                                   CONST_IMG_DIR + "NoBnd.bmp");
            m_selBnd.setImagePathes(BINDINGDIR, CONST_IMG_DIR);
        }

        /// <summary>
        /// readINI runs before the lists are filled. If it changes chkShortName, shortNamesChanged
        /// fills nothing then, because all lists are still empty. setBindningData needs the trees
        /// and m_binding from initBinding. The selection form must be attached to bndCtrl before
        /// nodes are added.
        /// </summary>
        private void init(int type, bool disassembly)
        {
            CONST_IMG_DIR = bCAD.getAppletDir() + "templates" + Path.DirectorySeparatorChar + "bnd" + Path.DirectorySeparatorChar;
            this.readINI();
            this.initBinding();
            this.findAllDrawingBinding(type, disassembly);
            ChangeBndItem.setBindningData(this.m_binding, this._aTree, this.m_cTree);
            this.initSelBndForm();
            this.bndCtrl.setSelectBindingForm(this.m_selBnd);
            this.fillSelBndCtrl();
        }

        private void writeINI()
        {
            ChangeBindingSettings.Default.ChangeBindingW = this.Size.Width;
            ChangeBindingSettings.Default.ChangeBindingH = this.Size.Height;
            ChangeBindingSettings.Default.ChangeBindingRebuild = this.chBoxRebuild.Checked;
            ChangeBindingSettings.Default.ShortNames = this.chkShortName.Checked;
            // Column 1 is the column whose width readINI restores from ColOldWidth.
            ChangeBindingSettings.Default.ColOldWidth = this.bndCtrl.bindingGrid.Columns[1].Width;
            ChangeBindingSettings.Default.Save();
        }

        private void readINI()
        {
            int w = ChangeBindingSettings.Default.ChangeBindingW;
            int h = ChangeBindingSettings.Default.ChangeBindingH;
            this.Size = new System.Drawing.Size(w, h);
            bndCtrl.bindingGrid.Columns[1].Width = ChangeBindingSettings.Default.ColOldWidth;
            this.chBoxRebuild.Checked = ChangeBindingSettings.Default.ChangeBindingRebuild;
            bndCtrl.bindingGrid.Columns[1].Width = ChangeBindingSettings.Default.ColOldWidth;
            chkShortName.Checked = ChangeBindingSettings.Default.ShortNames;
        }

        /// <summary>
        /// With all false, only items whose NewBnd differs from OldBnd are written. Example: three
        /// items, one unmatched (NewBnd = OldBnd), gives two updateBinding calls; with all true,
        /// three.
        /// </summary>
        private void updateBinding(List<ChangeBndItem> bnd, bool all)
        {
            if (bnd.Count == 0)
            {
                return;
            }
            for (int i = 0; (i < bnd.Count); i++)
            {
                ChangeBndItem item = bnd[i];
                //solo le diverse
                if (all || !(item.NewBnd.Equals(item.OldBnd)))
                {
                    item.updateBinding(this._ctxt);
                }
            }
        }

        private void butApply_click(System.Object source, EventArgs e)
        {
            // The dialog is hidden before the drawing is changed. Redraw stays disabled for the
            // whole batch and is re-enabled after fixState.
            this.Hide();
            bool all = this.chBoxRebuild.Checked;
            // The rebuild checkbox drives both the static flag on ChangeBndItem and the filter in
            // updateBinding.
            ChangeBndItem.setUpdateEqualsBnd(all);
            Cursor tmp = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            bCAD.enableRedraw(false);
            this.updateBinding(m_stepCyl, all);
            this.updateBinding(m_fastAng, all);
            this.updateBinding(m_userBnd, all);
            this.updateBinding(m_cBnd, all);
            bCAD.fixState(0);
            bCAD.enableRedraw(true);
            this.Cursor = tmp;
            // Close goes through OnClosing, so settings are written on Apply as well as on Exit.
            Close();
        }

        private void butExit_click(System.Object source, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves window size, rebuild flag, short-name flag and column width whenever the form
        /// closes, whichever way it is closed.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            this.writeINI();
            base.OnClosing(e);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChangeBndForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.bndCtrl = new SelBndCtrl();
            this.breakLine = new BreakLine();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.chkCopyCode = new System.Windows.Forms.CheckBox();
            this.chkCopyName = new System.Windows.Forms.CheckBox();
            this.chkShortName = new System.Windows.Forms.CheckBox();
            this.chBoxRebuild = new System.Windows.Forms.CheckBox();
            this.butExit = new System.Windows.Forms.Button();
            this.butApply = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.bndCtrl);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            this.toolTip.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // bndCtrl
            // 
            this.bndCtrl.AccessibleDescription = null;
            this.bndCtrl.AccessibleName = null;
            resources.ApplyResources(this.bndCtrl, "bndCtrl");
            this.bndCtrl.BackgroundImage = null;
            this.bndCtrl.MinimumSize = new System.Drawing.Size(495, 140);
            this.bndCtrl.Name = "bndCtrl";
            this.toolTip.SetToolTip(this.bndCtrl, resources.GetString("bndCtrl.ToolTip"));
            // 
            // breakLine
            // 
            this.breakLine.AccessibleDescription = null;
            this.breakLine.AccessibleName = null;
            resources.ApplyResources(this.breakLine, "breakLine");
            this.breakLine.BackgroundImage = null;
            this.breakLine.Font = null;
            this.breakLine.Name = "breakLine";
            this.breakLine.TabStop = false;
            this.toolTip.SetToolTip(this.breakLine, resources.GetString("breakLine.ToolTip"));
            // 
            // chkCopyCode
            // 
            this.chkCopyCode.AccessibleDescription = null;
            this.chkCopyCode.AccessibleName = null;
            resources.ApplyResources(this.chkCopyCode, "chkCopyCode");
            this.chkCopyCode.BackgroundImage = null;
            this.chkCopyCode.Font = null;
            this.chkCopyCode.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.NotCopyCode;
            this.chkCopyCode.Name = "chkCopyCode";
            this.toolTip.SetToolTip(this.chkCopyCode, resources.GetString("chkCopyCode.ToolTip"));
            this.chkCopyCode.UseVisualStyleBackColor = true;
            this.chkCopyCode.CheckedChanged += new System.EventHandler(this.OnCopyCodeChanged);
            // 
            // chkCopyName
            // 
            this.chkCopyName.AccessibleDescription = null;
            this.chkCopyName.AccessibleName = null;
            resources.ApplyResources(this.chkCopyName, "chkCopyName");
            this.chkCopyName.BackgroundImage = null;
            this.chkCopyName.Font = null;
            this.chkCopyName.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.NotCopy_x32;
            this.chkCopyName.Name = "chkCopyName";
            this.toolTip.SetToolTip(this.chkCopyName, resources.GetString("chkCopyName.ToolTip"));
            this.chkCopyName.UseVisualStyleBackColor = true;
            this.chkCopyName.CheckedChanged += new System.EventHandler(this.OnCopyChanged);
            // 
            // chkShortName
            // 
            this.chkShortName.AccessibleDescription = null;
            this.chkShortName.AccessibleName = null;
            resources.ApplyResources(this.chkShortName, "chkShortName");
            this.chkShortName.BackgroundImage = null;
            this.chkShortName.Font = null;
            this.chkShortName.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.layout_content_x32;
            this.chkShortName.Name = "chkShortName";
            this.toolTip.SetToolTip(this.chkShortName, resources.GetString("chkShortName.ToolTip"));
            this.chkShortName.UseVisualStyleBackColor = true;
            this.chkShortName.CheckedChanged += new System.EventHandler(this.shortNamesChanged);
            // 
            // chBoxRebuild
            // 
            this.chBoxRebuild.AccessibleDescription = null;
            this.chBoxRebuild.AccessibleName = null;
            resources.ApplyResources(this.chBoxRebuild, "chBoxRebuild");
            this.chBoxRebuild.BackgroundImage = null;
            this.chBoxRebuild.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.NoRefresh_x32;
            this.chBoxRebuild.Name = "chBoxRebuild";
            this.toolTip.SetToolTip(this.chBoxRebuild, resources.GetString("chBoxRebuild.ToolTip"));
            this.chBoxRebuild.CheckedChanged += new System.EventHandler(this.RebuildChanged);
            // 
            // butExit
            // 
            this.butExit.AccessibleDescription = null;
            this.butExit.AccessibleName = null;
            resources.ApplyResources(this.butExit, "butExit");
            this.butExit.BackgroundImage = null;
            this.butExit.Font = null;
            this.butExit.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Log_Out_32x32;
            this.butExit.Name = "butExit";
            this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // butApply
            // 
            this.butApply.AccessibleDescription = null;
            this.butApply.AccessibleName = null;
            resources.ApplyResources(this.butApply, "butApply");
            this.butApply.BackgroundImage = null;
            this.butApply.Font = null;
            this.butApply.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Check_x32;
            this.butApply.Name = "butApply";
            this.toolTip.SetToolTip(this.butApply, resources.GetString("butApply.ToolTip"));
            this.butApply.Click += new System.EventHandler(this.butApply_click);
            // 
            // ChangeBndForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.chkCopyCode);
            this.Controls.Add(this.chkCopyName);
            this.Controls.Add(this.chkShortName);
            this.Controls.Add(this.chBoxRebuild);
            this.Controls.Add(this.breakLine);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butApply);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeBndForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stores the new choice in the settings before rebuilding the nodes, so the rebuilt nodes
        /// can read it; the icon then reflects the state.
        /// </summary>
        private void shortNamesChanged(object sender, EventArgs e)
        {
            ChangeBindingSettings.Default.ShortNames = chkShortName.Checked;
            bndCtrl.removeAllNodes();
            this.fillSelBndCtrl();
            chkShortName.Image = (chkShortName.Checked ?
                                  Resources.layout_x32 :
                                  Resources.layout_content_x32);
        }

        /// <summary>
        /// Only swaps the icon; the checkbox value itself is read in butApply_click.
        /// </summary>
        private void RebuildChanged(object sender, EventArgs e)
        {
            chBoxRebuild.Image = (chBoxRebuild.Checked ?
                                  Resources.Refresh_32x32 :
                                  Resources.NoRefresh_x32);
        }

        /// <summary>
        /// Unlike the other options, the copy-name choice is saved immediately rather than on
        /// closing.
        /// </summary>
        private void OnCopyChanged(object sender, EventArgs e)
        {
            if (chkCopyName.Checked)
            {
                chkCopyName.Image = Resources.Copy_32x32;
                toolTip.SetToolTip(chkCopyName, ChangeBindingStr.CopyName);
            }
            else
            {
                chkCopyName.Image = Resources.NotCopy_x32;
                toolTip.SetToolTip(chkCopyName, ChangeBindingStr.DontCopyName);
            }
            ChangeBindingSettings.Default.CopyName = chkCopyName.Checked;
            ChangeBindingSettings.Default.Save();
        }

        /// <summary>
        /// Same pattern as OnCopyChanged for the copy-code option: icon and tooltip follow the
        /// state, and the setting is saved at once.
        /// </summary>
        private void OnCopyCodeChanged(object sender, EventArgs e)
        {
            if (chkCopyCode.Checked)
            {
                chkCopyCode.Image = Resources.CopyCode;
                toolTip.SetToolTip(chkCopyCode, ChangeBindingStr.CopyCode);
            }
            else
            {
                chkCopyCode.Image = Resources.NotCopyCode;
                toolTip.SetToolTip(chkCopyCode, ChangeBindingStr.DontCopyCode);
            }
            ChangeBindingSettings.Default.CopyCode = chkCopyCode.Checked;
            ChangeBindingSettings.Default.Save();
        }
    }
}

/*
 * Shows binding items in a grid, block by block. Each SelBndNode passed to addNode gets a grey
 * header row, then one row per item: an icon for the old binding's type, the old name, and a
 * button cell holding the new name. m_size and each node's NodeIndex track where rows fall, and
 * getNodeIndex maps a clicked row back to its node. A click marks the related binding objects in
 * bCAD. A click on the New cell also opens the form given through setSelectBindingForm, which must
 * be set before then, and stores the chosen binding. A context menu copies the old binding's name
 * or code to the clipboard.
 */
namespace CyteRel.Plugins.Furniture.ChangeBnd
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using CyteRel.Plugins.Furniture.FurBnd;

    [System.ComponentModel.ToolboxItem(true)]
    public class SelBndCtrl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Positions in imageList that getImageIndex returns; IMG_UNKNOWN (10) covers any binding
        /// type with no case there.
        /// </summary>
        private const int IMG_FASTENINGANGLE = 0;
        private const int IMG_BUCKLE = 1;
        private const int IMG_CSUNKSCREW = 2;
        private const int IMG_CYLSCREW = 3;
        private const int IMG_WOODSCREW = 4;
        private const int IMG_CORK = 5;
        private const int IMG_SHOLDA = 6;
        private const int IMG_DOWEL = 7;
        private const int IMG_HOLE = 8;
        private const int IMG_USERBND = 9;
        private const int IMG_UNKNOWN = 10;

        /// <summary>
        /// Column names that every cell lookup uses; InitializeComponent assigns them as the
        /// columns' Name.
        /// </summary>
        internal const string colImgStr = "Img";
        internal const string colNewStr = "New";
        internal const string colOldStr = "Old";

        /// <summary>
        /// Static, so one flag is shared by all instances of this control.
        /// </summary>
        private static bool _internalOp = false;

        private int m_row;
        private int m_col;
        /// <summary>
        /// One more than the number of grid rows filled so far, so m_size - 1 is the row the next
        /// header goes into.
        /// </summary>
        private int m_size;
        /// <summary>
        /// Nodes in the order they were added, so their NodeIndex values rise; getNodeIndex depends
        /// on that order.
        /// </summary>
        private List<SelBndNode> m_nodes;

        private System.Windows.Forms.DataGridViewImageColumn Img;
        private System.Windows.Forms.DataGridViewTextBoxColumn Old;
        private System.Windows.Forms.DataGridViewButtonColumn New;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem copyNameToolStripMenuItem;
        private ToolStripMenuItem copyCodeToolStripMenuItem;
        private SelectBindingForm m_selForm;

        /// <summary>
        /// When true, a click marks only the clicked item's bindings; when false, it marks the
        /// bindings of every item in the node.
        /// </summary>
        public bool _allDifferent;

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.DataGridView bindingGrid;
        internal System.Windows.Forms.ImageList imageList;

        /// <summary>
        /// COLOR_NO_DATA marks a new binding whose existInBank is false, COLOR_CAP fills header
        /// rows, and COLOR_NEW marks a binding changed by hand.
        /// </summary>
        private static readonly System.Drawing.Color COLOR_NO_DATA = System.Drawing.Color.FromArgb(255, 128, 128);
        private static readonly System.Drawing.Color COLOR_DIFF_T = System.Drawing.Color.FromArgb(255, 192, 128);
        private static readonly System.Drawing.Color COLOR_CAP    = System.Drawing.Color.FromArgb(224, 224, 224);
        private static readonly System.Drawing.Color COLOR_NEW    = System.Drawing.Color.Azure;

        // constructors/destructors

        public SelBndCtrl()
        {
            InitializeComponent();
            init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                    components.Dispose();
                }
            base.Dispose(disposing);
        }

        // members

        private void init()
        {
            // These texts replace the ones InitializeComponent set, so InitializeComponent must
            // run first.
            bindingGrid.Columns[colOldStr].HeaderText = ChangeBindingStr.ID_BND_OLD;
            bindingGrid.Columns[colNewStr].HeaderText = ChangeBindingStr.ID_BND_NEW;

            // Starting at 1 puts the first node's header on row 0.
            m_size    = 0 + 1;
            m_selForm = null;
            m_nodes   = new List<CyteRel.Plugins.Furniture.ChangeBnd.SelBndNode>();

            copyNameToolStripMenuItem.Text = ChangeBindingStr.ID_COPY_NAME;
            copyCodeToolStripMenuItem.Text = ChangeBindingStr.ID_COPY_CODE;
        }

        public virtual void setSelectBindingForm(SelectBindingForm form)
        {
            m_selForm = form;
        }

        public virtual void removeAllNodes()
        {
            // The counter, node list and grid rows are reset together so that row positions and
            // NodeIndex values stay in step.
            m_size = 0 + 1;
            m_nodes.Clear();
            bindingGrid.Rows.Clear();
        }

        public virtual void addNode(SelBndNode node)
        {
            // An empty node gets no header, so every stored node has at least one item row.
            if (node == null || node.ItemCount == 0)
                return;

            // add a header row
            _internalOp = true;
            // Example: after an earlier node with 2 items, m_size is 4, so this header goes to row
            // 3. A node with 3 items then fills rows 3 to 6 and leaves m_size at 8.
            int	newRow    = m_size - 1;
            node.NodeIndex  = newRow;
            m_nodes.Add(node);
            int itemCount = node.ItemCount;
            m_size += itemCount + 1;
            bindingGrid.Rows.Add();
            // newRow++ steps past the header, so item i lands on row NodeIndex + 1 + i; the click
            // and menu handlers reverse this.
            setBindingHeader(newRow++, node.NodeName);

            for (int i = 0; i < itemCount; i++)
            {
                bindingGrid.Rows.Add();
                setBindingRow(newRow++, node.getItem(i), false);
            }
            _internalOp = false;
        }

        // private helpers

        private int getImageIndex(int bndType)
        {
            // Maps a binding type value to an image slot; a type with no case keeps IMG_UNKNOWN,
            // and the 0x1000 case shares the user binding image.
            int imgIndex = IMG_UNKNOWN;

            switch (bndType)
            {
                case 0x0400:	// FA_FASTENING_ANGLE
                    imgIndex = IMG_FASTENINGANGLE;
                    break;
                case 0x0800:	// FA_BUCKLE
                    imgIndex = IMG_BUCKLE;
                    break;
                case 0x0020:	// FA_CSUNKSCREW
                    imgIndex = IMG_CSUNKSCREW;
                    break;
                case 0x0040:	// FA_CYLSCREW
                    imgIndex = IMG_CYLSCREW;
                    break;
                case 0x0008:	// FA_WOODSCREW
                    imgIndex = IMG_WOODSCREW;
                    break;
                case 0x0010:	// FA_CORK
                    imgIndex = IMG_CORK;
                    break;
                case 0x0080:	// FA_SHOLDA
                    imgIndex = IMG_SHOLDA;
                    break;
                case 0x0004:	// FA_DOWEL
                    imgIndex = IMG_DOWEL;
                    break;
                case 0x0100:	// FA_HOLE
                    imgIndex = IMG_HOLE;
                    break;
                case 0x0200:	// FA_USERBND
                    imgIndex = IMG_USERBND;
                    break;
                case 0x1000:	// FA_SHELF_CHAN_BND
					imgIndex = IMG_USERBND;
					break;
        }

            return imgIndex;
        }

        private void setBindingHeader(int row, string text)
        {
            // Every cell takes the caption colour, but only the Old cell gets text and the Img
            // cell gets the image keyed FolderExpanded, slot 11 of imageList.
            foreach (DataGridViewCell cell in bindingGrid.Rows[row].Cells)
            {
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                cell.Style.BackColor = COLOR_CAP;
            }
            bindingGrid.Rows[row].Cells[colOldStr].Value = text;

            bindingGrid.Rows[row].Cells[colImgStr].Value = imageList.Images["FolderExpanded"];
        }

        private void setRowColor(int row, Color color)
        {
            foreach (DataGridViewCell cell in this.bindingGrid.Rows[row].Cells)
            {
                cell.Style.BackColor = color;
            }
        }

        /// <summary>
        /// Scans nodes in order and returns the last node whose header lies above row, or -1 when
        /// row is a header or there are no nodes. Example: with headers at 0 and 3, row 5 runs the
        /// loop out and gives 1, while row 2 meets header 3 first and gives 0.
        /// </summary>
        private int getNodeIndex(int row)
        {
            int rsltIndex = -1;
            int count = m_nodes.Count;
            if (count == 0)
                return rsltIndex;

            int index;
            for (index = 0; index < count; index++)
            {
                SelBndNode node  = m_nodes[index];
                int headerRow = node.NodeIndex;

                if (headerRow == row)
                    // this is a header row
                    return -1;

                if (headerRow > row)
                {
                    // is this the one or the previous?
                    return index - 1;
                }
            }
            return index - 1;
        }


        private void bindingGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header have RowIndex -1.
            if (e.RowIndex < 0)
                return;

            int nodeIndex = getNodeIndex(e.RowIndex);
            // Header rows are ignored.
            if (nodeIndex == -1)
                return;

            _internalOp = true;
            // Earlier marks are cleared first, so only this click's bindings stay marked.
            bCAD4.bCAD.objectUnMarkAll();

            // mark the bindings
            SelBndNode currentNode = m_nodes[nodeIndex];
            List<int> bindingArray = new List<int>();

            List<ChangeBndItem> nodeList = currentNode.NodeList;

            if (_allDifferent)
            {
                // add to the selection
                int itemIndex = e.RowIndex - currentNode.NodeIndex - 1;
                ChangeBndItem item = currentNode.getItem(itemIndex);
                List<BindingID> list = item._bindingIdList;
                for (int i = 0; i < list.Count; i++)
                {
                    BindingID indexOf = (BindingID)list[i];
                    bindingArray.Add(indexOf.bindingID);
                }
            }
            else
            {
                //get all binding id of csub in node list
                for (int i = 0; i < nodeList.Count; i++)
                {
                    ChangeBndItem item = (ChangeBndItem)nodeList[i];
                    List<BindingID> list = item._bindingIdList;
                    for (int j = 0; j < list.Count; j++)
                    {
                        BindingID indexOf = (BindingID)list[j];
                        bindingArray.Add(indexOf.bindingID);
                    }
                }
            }
            if (bindingArray.Count > 0)
                bCAD4.bCAD.objectMark(bindingArray);

            // make sure it's the second column
            if (e.ColumnIndex != this.New.Index)
                return;

            int nItem = e.RowIndex - currentNode.NodeIndex - 1;
            // OnlyComponentry is checked before Axisymmetric, so it wins when both are set; each
            // branch passes its own set of five flags to setBndMode.
            if (currentNode.OnlyComponentry)
            {
                m_selForm.setBndMode(false, false, false, false, true);
            }
            else if (currentNode.Axisymmetric)
            {
                m_selForm.setBndMode(true, true, false, false, false);
            }
            else
            {
                m_selForm.setBndMode(false, false, true, true, true);
            }
            // The form opens with the item's current new binding preselected.
            m_selForm.setSelectedBnd(currentNode.getItem(nItem).NewBnd);

            string copyName = string.Empty;
            string copyCode = string.Empty;

            // When a copy setting is off or the old value is empty, an empty string goes to the
            // form, so text from an earlier click is not carried over.
            if (ChangeBindingSettings.Default.CopyName)
            {
                fo.CommonBinding old = currentNode.getItem(nItem).OldBnd;
                if (!string.IsNullOrEmpty(((fo.material.ListObject)old).Name))
                {
                    copyName = ((fo.material.ListObject)old).Name;
                }
            }
            if (ChangeBindingSettings.Default.CopyCode)
            {
                fo.CommonBinding old = currentNode.getItem(nItem).OldBnd;
                if (!string.IsNullOrEmpty(old.code))
                {
                    copyCode = old.code;
                }

            }

            m_selForm._copyedName = copyName;
            m_selForm._copyedCode = copyCode;

            // Only OK changes the item: the chosen binding is stored, flagged existInBank, and the
            // row redrawn with handChanged set, so the button cell turns COLOR_NEW.
            if (m_selForm.ShowDialog(ParentForm) == DialogResult.OK)
            {
                currentNode.getItem(nItem).NewBnd = m_selForm.getSelectedBinding();
                currentNode.getItem(nItem).NewBnd.existInBank = true;
                setBindingRow(e.RowIndex, (ChangeBndItem)currentNode.getItem(nItem), true);
            }

            // The form's tree is collapsed whether or not the dialog was accepted.
            m_selForm.collapseAllNodes();
            _internalOp = false;
        }

        /// <summary>
        /// With ShortNames off and a non-empty _path, FurUtil.getFullName builds the name from the
        /// name and the path; otherwise the plain name is used.
        /// </summary>
        private string itemName(fo.CommonBinding item)
        {
            string name = string.Empty;
            if (!ChangeBindingSettings.Default.ShortNames)
            {
                if (item._path != null && item._path.Length > 0)
                {
                    name = fo.FurUtil.getFullName(((fo.material.ListObject)item).Name, item._path, true, "");
                }
                else
                {
                    name = ((fo.material.ListObject)item).Name;
                }
            }
            else
                name = ((fo.material.ListObject)item).Name;

            return name;
        }

        private void setBindingRow(int row, ChangeBndItem item, bool handChanged)
        {
            fo.CommonBinding oldBnd = item.OldBnd;
            fo.CommonBinding newBnd = item.NewBnd;

            // The icon always follows the old binding's type, even after the new binding changes.
            bindingGrid.Rows[row].Cells[colImgStr].Value = imageList.Images[getImageIndex(oldBnd.type)];
            bindingGrid.Rows[row].Cells[colOldStr].Value = itemName(oldBnd);
            bindingGrid.Rows[row].Cells[colNewStr].Value = itemName(newBnd);

            // Only the New button cell is coloured: the window colour, or COLOR_NEW after a change
            // by hand. Either gives way to COLOR_NO_DATA when the new binding's existInBank is
            // false.
            Color bgColor = handChanged ? COLOR_NEW : SystemColors.Window;
            Color colColor = item.NewBnd.existInBank ? bgColor : COLOR_NO_DATA;


            var cell1 = this.bindingGrid.Rows[row].Cells[colNewStr] as System.Windows.Forms.DataGridViewButtonCell;
            cell1.FlatStyle = FlatStyle.Flat;
            cell1.Style.BackColor = colColor;
        }
        #region copy name adn code

        private void mnuCopyNameClick(object sender, EventArgs e)
        {
            // The clipboard is emptied first, so an empty selection or a header row leaves it
            // blank instead of holding an earlier value.
            bCAD4.bCAD.setClipboardText(string.Empty);
            DataGridViewSelectedRowCollection selectRow = bindingGrid.SelectedRows;
            if (selectRow == null || selectRow.Count == 0)
                return;
            // MultiSelect is off, so the first selected row is the only one.
            DataGridViewRow row = selectRow[0];
            int nodeIndex = getNodeIndex(row.Index);
            if (nodeIndex == -1)
                return;

            SelBndNode node = m_nodes[nodeIndex];
            // Same row-to-item arithmetic as in bindingGrid_CellClick.
            int itemIndex = row.Index - node.NodeIndex - 1;
            ChangeBndItem item = (ChangeBndItem)node.getItem(itemIndex);
            bCAD4.bCAD.setClipboardText(((fo.material.ListObject)item.OldBnd).Name);
        }
        private void mnuCopyCodeClick(object sender, EventArgs e)
        {
            // Same steps as mnuCopyNameClick, but the old binding's code goes to the clipboard.
            bCAD4.bCAD.setClipboardText(string.Empty);
            DataGridViewSelectedRowCollection selectRow = bindingGrid.SelectedRows;
            if (selectRow == null || selectRow.Count == 0)
                return;
            DataGridViewRow row = selectRow[0];
            int nodeIndex = getNodeIndex(row.Index);
            if (nodeIndex == -1)
                return;

            SelBndNode node = m_nodes[nodeIndex];
            int itemIndex = row.Index - node.NodeIndex - 1;
            ChangeBndItem item = (ChangeBndItem)node.getItem(itemIndex);

            bCAD4.bCAD.setClipboardText(item.OldBnd.code);
        }
        #endregion

        /// <summary>
        /// Builds the grid with three columns named by colImgStr, colOldStr and colNewStr, which
        /// all cell lookups depend on. It wires the cell click and menu handlers and loads the icon
        /// strip that the IMG_ constants index by position, plus the FolderExpanded image in slot
        /// 11.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle newCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelBndCtrl));
            this.bindingGrid = new System.Windows.Forms.DataGridView();
            this.Img = new System.Windows.Forms.DataGridViewImageColumn();
            this.Old = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.New = new System.Windows.Forms.DataGridViewButtonColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingGrid)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // bindingGrid
            //
            this.bindingGrid.AllowUserToAddRows = false;
            this.bindingGrid.AllowUserToDeleteRows = false;
            this.bindingGrid.AllowUserToResizeRows = false;
            this.bindingGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.bindingGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Img,
                this.Old,
                this.New});
            this.bindingGrid.ContextMenuStrip = this.contextMenuStrip;
            this.bindingGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bindingGrid.Location = new System.Drawing.Point(0, 0);
            this.bindingGrid.MultiSelect = false;
            this.bindingGrid.Name = "bindingGrid";
            this.bindingGrid.RowHeadersVisible = false;
            this.bindingGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.bindingGrid.ShowEditingIcon = false;
            this.bindingGrid.Size = new System.Drawing.Size(300, 86);
            this.bindingGrid.TabIndex = 0;
            this.bindingGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.bindingGrid_CellClick);
            //
            // Img
            //
            this.Img.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Img.HeaderText = "";
            this.Img.MinimumWidth = 20;
            this.Img.Name = colImgStr;
            this.Img.ReadOnly = true;
            this.Img.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Img.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Img.Width = 20;
            //
            // Old
            //
            this.Old.HeaderText = "Old element";
            this.Old.MinimumWidth = 100;
            this.Old.Name = colOldStr;
            this.Old.ReadOnly = true;
            this.Old.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Old.Width = 150;
            //
            // New
            //
            this.New.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            newCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.New.DefaultCellStyle = newCellStyle;
            this.New.HeaderText = "New element";
            this.New.MinimumWidth = 100;
            this.New.Name = colNewStr;
            this.New.ReadOnly = true;
            //
            // contextMenuStrip
            //
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.copyNameToolStripMenuItem,
                this.copyCodeToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(136, 48);
            //
            // copyNameToolStripMenuItem
            //
            this.copyNameToolStripMenuItem.Name = "copyNameToolStripMenuItem";
            this.copyNameToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.copyNameToolStripMenuItem.Text = "Copy name";
            this.copyNameToolStripMenuItem.Click += new System.EventHandler(this.mnuCopyNameClick);
            //
            // copyCodeToolStripMenuItem
            //
            this.copyCodeToolStripMenuItem.Name = "copyCodeToolStripMenuItem";
            this.copyCodeToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.copyCodeToolStripMenuItem.Text = "Copy code";
            this.copyCodeToolStripMenuItem.Click += new System.EventHandler(this.mnuCopyCodeClick);
            //
            // imageList
            //
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.White;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            this.imageList.Images.SetKeyName(6, "");
            this.imageList.Images.SetKeyName(7, "");
            this.imageList.Images.SetKeyName(8, "");
            this.imageList.Images.SetKeyName(9, "");
            this.imageList.Images.SetKeyName(10, "");
            this.imageList.Images.SetKeyName(11, "FolderExpanded");
            //
            // SelBndCtrl
            //
            this.Controls.Add(this.bindingGrid);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "SelBndCtrl";
            this.Size = new System.Drawing.Size(300, 86);
            ((System.ComponentModel.ISupportInitialize)(this.bindingGrid)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}

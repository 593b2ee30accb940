/// <summary>
///This Class is for select the new Material and get the old and chosen one
/// </summary>
/// 

using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System;

using fo;
using fo.ui;
using fo.material;


namespace CyteRel.Plugins.Furniture.ImportOldBoards
{
    [System.ComponentModel.ToolboxItem(true)]
    public class IOB_SelMat : UserControl
    {
        /// <summary>
        /// Builds the designer controls first, so the grid and its columns exist before the cell
        /// styles and header texts below are applied; the node list is created before any addNode
        /// call.
        /// </summary>
        public IOB_SelMat()
        {
            InitializeComponent();
            this.m_nodes = new List<SelMatNode>();

            // prevent grayed color of unselected cell.
            IOB_Grid.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            // Keeps selected cells' text the normal colour, so clicking a button cell does not
            // change how its label reads.
            IOB_Grid.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;

            this.setLanguage();
        }

        /// <summary>
        /// Label that CalcName returns when a material is null or its ToString() gives null.
        /// </summary>
        private string m_noMat = foStrings.ID_NOMAT;
        
        // node information
        List<SelMatNode> m_nodes;

        // 노드 정보를 저장하는 클래스 
        class SelMatNode
        {
            /// <summary>
            /// The node passed to addNode; its m_chMat array is changed in place when the user
            /// picks a material, so the caller's node sees the new choice.
            /// </summary>
            internal IOB_SelMatNode m_node;
            /// <summary>
            /// Grid row of this node's first material; the node's header row is the row just above
            /// it.
            /// </summary>
            internal int m_beginIndex;
            public SelMatNode(IOB_SelMatNode node, int beginIndex)
            {
                this.m_node = node;
                this.m_beginIndex = beginIndex;
            }
        }

        /// <summary>
        /// m_size - 1 is the row the next node header goes in. Starting at 1, a node with 3
        /// materials puts its header in row 0 and materials in rows 1 to 3, and m_size becomes 5.
        /// </summary>
        int m_size = 1;
        /// <summary>
        /// Size requested through updateSize; it stays (0, 0) until then, so OnResize leaves the
        /// control's size alone.
        /// </summary>
        Size _size = new Size(0, 0);

        #region move from designer
        private DataGridViewTextBoxColumn OldMat;
        private DataGridViewTextBoxColumn NewMat;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.DataGridView IOB_Grid;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires CellClick (material selection) and ColumnWidthChanged (label refit). The grid is
        /// read-only and rows can't be added or deleted by the user, so row layout is only changed
        /// by addNode and removeAllNodes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IOB_SelMat));
            this.IOB_Grid = new DataGridView();
            this.OldMat = new DataGridViewTextBoxColumn();
            this.NewMat = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.IOB_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // IOB_Grid
            // 
            this.IOB_Grid.AllowUserToAddRows = false;
            this.IOB_Grid.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.IOB_Grid, "IOB_Grid");
            this.IOB_Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.IOB_Grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.IOB_Grid.CausesValidation = false;
            this.IOB_Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.IOB_Grid.Columns.AddRange(new DataGridViewColumn[] {
                this.OldMat,
                this.NewMat});
            this.IOB_Grid.Name = "IOB_Grid";
            this.IOB_Grid.ReadOnly = true;
            this.IOB_Grid.RowHeadersVisible = false;
            this.IOB_Grid.CellClick += new DataGridViewCellEventHandler(this.IOB_Grid_CellClick);
            this.IOB_Grid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.OnColumnWidth);
            // 
            // OldMat
            // 
            this.OldMat.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.OldMat.DividerWidth = 4;
            resources.ApplyResources(this.OldMat, "OldMat");
            this.OldMat.Name = "OldMat";
            this.OldMat.ReadOnly = true;
            this.OldMat.Resizable = DataGridViewTriState.True;
            this.OldMat.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // NewMat
            // 
            this.NewMat.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.NewMat, "NewMat");
            this.NewMat.Name = "NewMat";
            this.NewMat.ReadOnly = true;
            this.NewMat.Resizable = DataGridViewTriState.True;
            this.NewMat.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // IOB_SelMat
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.IOB_Grid);
            this.Name = "IOB_SelMat";
            ((System.ComponentModel.ISupportInitialize)(this.IOB_Grid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region move from designer 2
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.ComponentModel.Container components = new System.ComponentModel.Container();
        #endregion

        /// <summary>
        /// Looks the columns up by the Name values set in InitializeComponent, so those names must
        /// stay "OldMat" and "NewMat".
        /// </summary>
        private void setLanguage()
        {
            IOB_Grid.Columns["OldMat"].HeaderText = foStrings.ID_OLDMAT;
            IOB_Grid.Columns["NewMat"].HeaderText = foStrings.ID_NEWMAT;
        }

        /// <summary>
        /// Resets the row counter and leaves one empty grid row, which becomes the header row of
        /// the next node added.
        /// </summary>
        public virtual void removeAllNodes()
        {
            m_size = 1;
            m_nodes.Clear();
            IOB_Grid.RowCount = m_size;
        }

        #region IOB_Material compatibles

        // 재질대치 큐브개체에 대치 재질 정보가 입력된 노드를 추가한다.
        internal virtual void addNode(IOB_SelMatNode node)
        {
            // Nodes without replacement entries add no rows and are not stored, so isAllOK and the
            // click handler never see them.
            if (node == null || node.m_chMat == null || node.m_chMat.Length == 0)
                return;

            // 검색을 위해 노드 정보 저장
            SelMatNode m = new SelMatNode(node, m_size);
            m_nodes.Add(m);

            // 노드 정보 표시
            int row = m_size - 1;
            IOB_Grid.Rows.Add();
            // Header goes in row m_size - 1; row then points at the first material row, which
            // equals the stored m_beginIndex.
            this.setMaterialHeader(row++, node.m_nodeName);

            // 재질 목록 표시
            for (int i = 0; i < node.m_chMat.Length; i++)
            {
                IOB_Grid.Rows.Add();

                string ntext = System.String.Empty;     // new material name
                Color ncolor = SystemColors.Window;     // new material color

                // 헤더에 대한 재질 셀(row 단위)
                DataGridViewTextBoxCell matcell = new DataGridViewTextBoxCell();

                // With m_setT the old cell shows name plus thickness rounded to one decimal, and a
                // thickness differing from the old one marks the row with COLOR_DIFF_T. An old
                // value that is not a Material leaves the old cell empty.
                if (node.m_setT)
                {
                    if (node.m_chMat[i].m_oldMat is Material)
                    {
                        Material old = (Material)node.m_chMat[i].m_oldMat;
                        System.String otext = " t = " + drarebex.util.Round.round(old.m_thickness, 1);

                        // calc cell name
                        otext = CalcName(matcell, old, otext);

                        matcell.Value = otext;

                        if (node.m_chMat[i].m_newMat is Material)
                        {
                            Material nnew = (Material)node.m_chMat[i].m_newMat;
                            if (nnew.m_thickness != old.m_thickness)
                                ncolor = COLOR_DIFF_T;

                            ntext += " t = " + drarebex.util.Round.round(nnew.m_thickness, 1);
                        }
                    }
                }
                else
                {
                    // Without m_setT only the name is shown and no thickness comparison is made.
                    FurObjectMat oldMat = ((FurObjectMat)node.m_chMat[i].m_oldMat);
                    string label = CalcName(matcell, oldMat, String.Empty);

                    matcell.Value = label;
                }

                // 헤더에 대한 재질을 삽입한다
                IOB_Grid.Rows[row].Cells[0] = matcell;

                // 재질을 찾지 못한 경우 - 빈공간 채우기
                if (node.m_chMat[i].m_newMat == null || !node.m_chMat[i].m_newMat.HaveBankData)
                    ncolor = COLOR_NO_DATA;

                // Win8, Win7에서 <...> 버튼의 색이 제대로 표시 되지 않아 버튼으로 변경
                DataGridViewButtonCell cell = new DataGridViewButtonCell();
                // ntext holds only the thickness suffix here; CalcName puts the new material's
                // name in front of it.
                ntext = CalcName(cell, node.m_chMat[i].m_newMat, ntext);
                cell.Value = ntext;
                IOB_Grid.Rows[row].Cells[1] = cell;

                // make button like combobox
                cell.FlatStyle = FlatStyle.Popup;

                // set color
                matcell.Style.BackColor = ncolor;
                // The selection colours are set equal to the normal ones, so a clicked row keeps
                // its status colour.
                cell.Style.BackColor = cell.Style.SelectionBackColor = ncolor;
                cell.Style.SelectionForeColor = cell.Style.ForeColor;

                row++;
            }

            // Points one row past the last material row, which is where the next node's header
            // goes.
            m_size = row + 1;
        }

        // 재질에 문제가 없으면 true를 반환
        public virtual bool isAllOK()
        {
            // Only nodes with m_selAll set are checked; any entry of theirs with no new material
            // or no bank data makes the result false. With no nodes the result is true.
            int nodeSize = m_nodes.Count;
            if (nodeSize == 0)
                return true;

            for (int i = 0; i < nodeSize; i++)
            {
                SelMatNode node = m_nodes[i];
                if (node.m_node.m_selAll)
                {
                    for (int j = 0; j < node.m_node.m_chMat.Length; j++)
                    {
                        if (node.m_node.m_chMat[j].m_newMat == null || !node.m_node.m_chMat[j].m_newMat.HaveBankData)
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion

        #region for external or write in this class
        // set material header
        private void setMaterialHeader(int row, string text)
        {
            foreach (DataGridViewCell cell in IOB_Grid.Rows[row].Cells)
            {
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                cell.Style.BackColor = COLOR_CAP;
            }

            IOB_Grid.Rows[row].Cells[0].Value = text;
        }

        // 폼을 시가에서 중앙에 올 수 있도록 폼의 위치를 설정한다.
        private void setModalFormLocation(Form form)
        {
            // Centres the form over this control in screen coordinates: a 200x100 control at
            // screen (50, 50) has centre (150, 100), so an 80x40 form is placed at (110, 80).
            Point cp = this.PointToScreen(new Point(this.Size.Width / 2, this.Size.Height / 2));
            cp.X -= form.Size.Width / 2;
            cp.Y -= form.Size.Height / 2;
            form.Location = cp;
        }

        // 주어진 행을 포함하고 있는 노드의 인덱스 값 반환
        private int getNodeIndex(int row)
        {
            // Returns the last node whose m_beginIndex is not above row. A header row maps to the
            // node before it (or -1 for the first header), and callers drop those rows with the
            // mindex < m_chMat.Length check. With begin rows 1 and 5, row 4 gives node 0 and
            // mindex 3, which is out of range for a node with 3 materials.
            int nodeSize = m_nodes.Count;
            if (nodeSize == 0)
                return -1;

            for (int i = 0; i < nodeSize; i++)
            {
                SelMatNode node = m_nodes[i];
                if (node.m_beginIndex > row)
                    return (i - 1);
            }
            return nodeSize - 1;
        }

        private static readonly Color COLOR_NO_DATA = Color.FromArgb(255, 128, 128);
        private static readonly Color COLOR_DIFF_T = Color.FromArgb(255, 192, 128);
        private static readonly Color COLOR_CAP = Color.FromArgb(0xE0, 0xE0, 0xE0);

        /// <summary>
        /// Forms(210, 140) ==> grid size : 201, 125
        /// </summary>
        /// <param name="size"></param>
        public virtual void updateSize(Size size)
        {
            // Shrinks the requested size by 9 by 15 for the grid: 210 by 140 gives 201 by 125.
            // OnResize applies it.
            _size = new Size(size.Width - 9, size.Height - 15);
            this.OnResize(EventArgs.Empty);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Only applies a size set through updateSize; before that, resizing keeps the base
            // behaviour.
            if (_size.Width > 0)
                this.Size = _size;
        }

        /// <summary>
        /// Returns m_noMat for null, a width-fitted label built from name plus iniName for
        /// Material, the ToString() text for ProfileAssortment, and STR_NO_MAT for any other type.
        /// The cell's current width limits the text, so labels are recomputed when columns resize.
        /// </summary>
        private String CalcName(DataGridViewCell cell, FurObjectMat material, String iniName)
        {
            if (material == null || material.ToString()==null)
                return String.Copy(m_noMat);

            String outLabel = String.Copy(iniName);

            int column_width = cell.Size.Width;

            String label = foStrings.STR_NO_MAT;

            // Needed by MaterialUtil.getMaterialButtonText, which uses the column width and this
            // drawing surface; it is disposed before returning.
            Graphics g = this.CreateGraphics();
            if (material is Material)
            {
                Material fmat = (Material)material;
                outLabel = fmat.m_name + iniName;
                label = MaterialUtil.getMaterialButtonText(outLabel, fmat.m_path, column_width, g);
            }
            else if (material is ProfileAssortment)
            {
                ProfileAssortment fmat = (ProfileAssortment)material;
                
                label = MaterialUtil.getMaterialButtonText(fmat.ToString(), fmat.m_path, column_width, g);
            }
            g.Dispose();

            return label; 
        }

        /// <summary>
        /// Rebuilds the labels of the resized column for every material row so they fit the new
        /// width. A change to OldMat updates column 0, and any other column updates column 1.
        /// </summary>
        private void OnColumnWidth(object sender, DataGridViewColumnEventArgs e)
        {
            // this instance callas twice, when the dialog launch and when user drag the bar)
            bool not_new = e.Column == OldMat;

            for (int i = 0; i < IOB_Grid.Rows.Count; i++)
            {
                DataGridViewRow row = IOB_Grid.Rows[i];

                DataGridViewCellCollection cells = row.Cells;

                // let's get size
                DataGridViewCell cell = not_new ? cells[0] : cells[1];

                int nindex = getNodeIndex(cell.RowIndex);
                if (nindex != -1)
                {
                    SelMatNode node = m_nodes[nindex];

                    int mindex = row.Index - node.m_beginIndex;

                    // Skips header rows and the trailing empty row, whose offset from the mapped
                    // node's first row is out of range.
                    if (mindex < node.m_node.m_chMat.Length)
                    {
                        FurObjectMat newObjMat = node.m_node.m_chMat[mindex].m_newMat;
                        FurObjectMat oldObjMat = node.m_node.m_chMat[mindex].m_oldMat;

                        string iniName = String.Empty;
                        FurObjectMat tObjMat = not_new ? oldObjMat : newObjMat;
                        if (tObjMat is Material)
                        {
                            Material newmat = (Material)tObjMat;

                            // Adds the same thickness suffix addNode used, so refitted labels
                            // match the originals.
                            if (node.m_node.m_setT)
                                iniName += " t = " + drarebex.util.Round.round(newmat.m_thickness, 1);
                        }

                        String label = CalcName(cell, not_new ? oldObjMat : newObjMat, iniName);

                        cell.Value = label;
                    }
                }
            }

        }
        #endregion
        #region events
        private void IOB_Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks carry a negative row or column index and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            DataGridViewCell cell = IOB_Grid[e.ColumnIndex, e.RowIndex];
            // Only material rows in the new-material column hold button cells; header rows and the
            // old column do not react.
            if (cell is DataGridViewButtonCell)
            {
                int nindex = getNodeIndex(e.RowIndex);
                if (nindex == -1)
                    return;

                SelMatNode node = m_nodes[nindex];

                int mindex = e.RowIndex - node.m_beginIndex;

                // The fourth argument is the inverse of m_selAll. The current new material is
                // preselected in the dialog.
                SelectMatForm matForm = SelectMatForm.create(node.m_node.m_nodeIndex, false, !node.m_node.m_selAll, false);
                matForm.Text = node.m_node.m_nodeName;

                matForm.setSelectedMaterial(node.m_node.m_chMat[mindex].m_newMat);
                setModalFormLocation(matForm);

                if (matForm.ShowDialog(this) == DialogResult.OK)
                {
                    FurObjectMat newObjMat = matForm.getSelectedMaterial();
                    // Writes the choice into the shared node so a later isAllOK call checks it.
                    node.m_node.m_chMat[mindex].m_newMat = newObjMat;

                    // 검색된 material node의 text 설정
                    String label = String.Empty;
                    if (newObjMat is Material)
                    {
                        Material newMat = (Material)newObjMat;

                        Material oldMat;
                        oldMat = (Material)node.m_node.m_chMat[mindex].m_oldMat;

                        // Recolours the row: a thickness different from the old material gives
                        // COLOR_DIFF_T, and an equal one resets it to the window colour.
                        if (newMat == null || newMat.m_thickness != oldMat.m_thickness)
                        {
                            IOB_Grid[1, e.RowIndex].Style.BackColor = COLOR_DIFF_T;
                            IOB_Grid[1, e.RowIndex].Style.SelectionBackColor = COLOR_DIFF_T;
                        }
                        else
                        {
                            IOB_Grid[1, e.RowIndex].Style.BackColor = SystemColors.Window;
                            IOB_Grid[1, e.RowIndex].Style.SelectionBackColor = SystemColors.Window;
                        }

                        if (node.m_node.m_setT)
                            label += " t = " + drarebex.util.Round.round(newMat.m_thickness, 1);
                    }

                    label = CalcName(cell, newObjMat, label);

                    cell.Value = label;
                }

                // The dialog is disposed whether it was confirmed or cancelled.
                matForm.Dispose();
            }
        }
        #endregion
    }
}

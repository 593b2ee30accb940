using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing;

using fo;
using fo.material;

namespace CyteRel.Plugins.Furniture.ChangeMaterials
{
    [ToolboxItem(true)]
    public class IOB_SelMat : UserControl
    {

        private IContainer components;

        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal DataGridView IOB_Grid;

        private DataGridViewTextBoxColumn OldMaterial;
        private DataGridViewTextBoxColumn NewMaterial;
        private List<SelMatNode> m_nodes;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem copyToolStripMenuItem;
        private DataGridViewTextBoxColumn CopyPrev;

        CyteRel.bCAD4.bCADEditor _ctxt;


        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private string m_noMat = foStrings.ID_NOMAT;
        private int m_size = 1;

        public IOB_SelMat()
        {
            this.InitializeComponent();
            this.m_nodes = new List<SelMatNode>();

            IOB_Grid.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            IOB_Grid.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;

            this.setLanguage();
        }

        private void setLanguage()
        {
            IOB_Grid.Columns["OldMaterial"].HeaderText = foStrings.ID_OLDMAT;
            IOB_Grid.Columns["NewMaterial"].HeaderText = foStrings.ID_NEWMAT;
            copyToolStripMenuItem.Text = Strings.ID_COPY;
        }

        private Size _size = new Size(0, 0);

        private int _selectedRow = -1;

        public void setContext(CyteRel.bCAD4.bCADEditor ctxt)
        {
            _ctxt = ctxt;
        }

        public virtual void removeAllNodes()
        {
            this.m_size = 1;
            this.m_nodes.Clear();

            this.IOB_Grid.RowCount = this.m_size - 1;
        }

        public void OnRecalcNames(bool shortNames)
        {
            ChangeMaterialsSettings.Default.ShortNames = shortNames;

            for (int i = 0; i < IOB_Grid.Rows.Count; i++)
            {
                DataGridViewRow row = IOB_Grid.Rows[i];

                DataGridViewCellCollection cells = row.Cells;

                for (int j = 0; j < 2; j++)
                {
                    DataGridViewCell cell = cells[j];

                    int j2 = this.getNodeIndex(cell.RowIndex);

                    if (j2 != -1)
                    {
                        SelMatNode node = m_nodes[j2];

                        int j3 = row.Index - node.m_beginIndex;

                        if (j3 < node.m_node.m_chMat.Count)
                        {
                            List<ChangeMaterial> l_chm = node.m_node.m_chMat.List;

                            FurObjectMat fom_new = l_chm[j3].m_newMat;
                            FurObjectMat fom_old = l_chm[j3].m_oldMat;

                            string name = string.Empty;

                            FurObjectMat fom = (j == 0) ? fom_old : fom_new;

                            if ((fom is Material) && (node.m_node.m_setT))
                            {
                                Material m = (Material)fom;

                                name += " t = " + drarebex.util.Round.round(m.m_thickness, 1);
                            }

                            name = CalcName(cell, fom, name);

                            cell.Value = name;
                        }
                    }
                }
            }
        }

        static Color COLOR_NO_DATA = Color.FromArgb(255, 128, 128);
        static Color COLOR_DIFF_T = Color.FromArgb(255, 192, 128);
        static Color COLOR_CAP = Color.FromArgb(0xE0, 0xE0, 0xE0);

        internal virtual void addNode(IOB_SelMatNode node)
        {
            if (node == null || node.m_chMat == null || node.m_chMat.Count == 0)
            {
                return;
            }

            SelMatNode selMatNode = new SelMatNode(node, this.m_size);

            this.m_nodes.Add(selMatNode);

            int row = this.m_size - 1;

            this.IOB_Grid.Rows.Add();

            setMaterialHeader(row++, node.m_nodeName);

            List<ChangeMaterial> l_chMat = node.m_chMat.List;

            for (int i = 0; i < l_chMat.Count; i++)
            {
                int index = IOB_Grid.Rows.Add();

                object pRow = null;

                if (index > 0)
                    pRow = this.IOB_Grid.Rows[index - 1].Tag;

                ChangeMaterial changeMaterial = l_chMat[i];

                IOB_Grid.Rows[index].Tag = changeMaterial.m_newMat;
                IOB_Grid.Rows[index].Cells[2].Value = string.Empty;
                

                string name = string.Empty;

                System.Drawing.Color color = System.Drawing.SystemColors.Window;

                DataGridViewTextBoxCell dgvcell = new DataGridViewTextBoxCell();

                if (node.m_setT)
                {
                    if (changeMaterial.m_newMat is Material)
                    {
                        Material material = (Material)changeMaterial.m_oldMat;

                        string str = " t = " + drarebex.util.Round.round(material.m_thickness, 1);

                        str = CalcName(dgvcell, material, str);
                        dgvcell.Value = str;

                        Material material2 = (Material)changeMaterial.m_newMat;

                        if (material2.m_thickness != material.m_thickness)
                        {
                            color = COLOR_DIFF_T;
                        }

                        name += " t = " + drarebex.util.Round.round(material2.m_thickness, 1);
                    }
                }else
                {
                    FurObjectMat oldMat = changeMaterial.m_oldMat;
                    string str = CalcName(dgvcell, oldMat, string.Empty);
                    dgvcell.Value = str;
                }

                IOB_Grid.Rows[row].Cells[0] = dgvcell;

                if (changeMaterial.m_newMat == null || !changeMaterial.m_newMat.HaveBankData)
                {
                    color = COLOR_NO_DATA;
                }

                DataGridViewButtonCell dgvcell_2 = new DataGridViewButtonCell();

                name = CalcName(dgvcell_2, changeMaterial.m_newMat, name);

                dgvcell_2.Value = name;

                // Mono's DataGridViewButtonCell refuses the Popup style (it throws): there the cells keep the standard one.
                if (Type.GetType("Mono.Runtime") == null)
                    dgvcell_2.FlatStyle = FlatStyle.Popup;

                dgvcell_2.Style.BackColor = dgvcell_2.Style.SelectionBackColor = color;
                dgvcell_2.Style.SelectionForeColor = dgvcell_2.Style.ForeColor;

                dgvcell_2.ToolTipText = Strings.SelectNewMaterial;

                IOB_Grid.Rows[row].Cells[1] = dgvcell_2;

                dgvcell_2 = new DataGridViewButtonCell();

                dgvcell_2.Value = string.Empty;
                if (Type.GetType("Mono.Runtime") == null)
                    dgvcell_2.FlatStyle = FlatStyle.Popup;
                dgvcell_2.Style.BackColor = dgvcell_2.Style.SelectionBackColor = color;
                dgvcell_2.Style.SelectionForeColor = dgvcell_2.Style.ForeColor;

                IOB_Grid.Rows[row].Cells[2] = dgvcell_2;

                if (pRow != null)
                {
                    dgvcell_2.ToolTipText = Strings.SetPrevMaterial;

                    IOB_Grid.Rows[row].Cells[2].Value = "↓";
                }
                else
                {
                    dgvcell_2.ToolTipText = Strings.SelectNewMaterial;
                }

                row++;
            }

            this.m_size = row + 1;
        }
        public virtual bool isAllOK()
        {
            int count = this.m_nodes.Count;

            if (count == 0)
            {
                return true;
            }

            for (int i = 0; i < count; i++)
            {
                if (m_nodes[i].m_node.m_selAll)
                {
                    List<ChangeMaterial> l_ChangeMaterials = m_nodes[i].m_node.m_chMat.List;

                    for (int j = 0; j < l_ChangeMaterials.Count; j++)
                    {
                        if (l_ChangeMaterials[j].m_newMat == null ||
                            !l_ChangeMaterials[j].m_newMat.HaveBankData)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        private void setMaterialHeader(int row, string text)
        {
            foreach (DataGridViewCell c in this.IOB_Grid.Rows[row].Cells)
            {
                c.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                c.Style.BackColor = COLOR_CAP;
            }

            IOB_Grid.Rows[row].Cells[0].Value = text;
            
            IOB_Grid.Rows[row].Cells[2].Value = string.Empty;
            
            IOB_Grid.Rows[row].Tag = null;
        }

        private void setModalFormLocation(Form form)
        {
            Point location = this.PointToScreen(new Point(this.Width / 2, this.Height / 2));

            location.X -= form.Width / 2;
            location.Y -= form.Height / 2;

            form.Location = location;
        }

        private int getNodeIndex(int row)
        {
            int size = this.m_nodes.Count;

            if (size == 0)
            {
                return -1;
            }

            int i;

            for (i = 0; i < size; i++)
            {
                SelMatNode node = this.m_nodes[i];

                if (node.m_beginIndex > row)
                {
                    return i - 1;
                }
            }

            return i - 1;
        }

        public virtual void updateSize(Size size)
        {
            _size = new Size(size.Width - 9, size.Height - 15);

            OnResize(EventArgs.Empty);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (_size.Width > 0)
                Size = _size;
        }

        private string CalcName(DataGridViewCell cell, FurObjectMat material, string iniName)
        {
            if (material == null || material.ToString() == null)
                return string.Copy(m_noMat);

            string name = string.Copy(iniName);

            int width = cell.Size.Width;

            string str = foStrings.STR_NO_MAT;

            Graphics g = CreateGraphics();

            if (material is Material)
            {
                Material mat = (Material)material;
                name = mat.m_name + iniName;

                if (ChangeMaterialsSettings.Default.ShortNames)
                {
                    str = name;
                }else
                {
                    str = MaterialUtil.getMaterialButtonText(name, mat.m_path, width, g);
                }

            }else
            if(material is ProfileAssortment)
            {
                ProfileAssortment mat = (ProfileAssortment)material;
                name = mat.ToString();

                if (ChangeMaterialsSettings.Default.ShortNames)
                {
                    str = name;
                }else
                {
                    str = MaterialUtil.getMaterialButtonText(name, mat.m_path, width, g);
                }
            }
            g.Dispose();
            return str;
        }

        void OnColumnWidth(object sender, DataGridViewColumnEventArgs e)
        {
            bool isLeft = e.Column == this.OldMaterial;


            for (int i = 0; i < IOB_Grid.Rows.Count; i++)
            {
                DataGridViewRow row = IOB_Grid.Rows[i];

                DataGridViewCellCollection cells = row.Cells;

                DataGridViewCell cell = isLeft ? cells[0] : cells[1];

                int j2 = this.getNodeIndex(cell.RowIndex);

                if (j2 != -1)
                {
                    SelMatNode node = m_nodes[j2];

                    int j3 = row.Index - node.m_beginIndex;

                    if (j3 < node.m_node.m_chMat.Count)
                    {
                        List<ChangeMaterial> l_chm = node.m_node.m_chMat.List;

                        FurObjectMat fom_new = l_chm[j3].m_newMat;
                        FurObjectMat fom_old = l_chm[j3].m_oldMat;

                        string name = string.Empty;

                        FurObjectMat fom = isLeft ? fom_old : fom_new;

                        if ((fom is Material) && (node.m_node.m_setT))
                        {
                            Material m = (Material)fom;

                            name += " t = " + drarebex.util.Round.round(m.m_thickness, 1);
                        }

                        name = CalcName(cell, isLeft ? fom_old : fom_new, name);

                        cell.Value = name;
                    }
                }
            }
        }

        private void RecolorGrid(FurObjectMat fom, Material oldMaterial, int row)
        {
            System.Drawing.Color c = System.Drawing.SystemColors.Window;

            if (fom is Material)
            {
                Material m = (Material)fom;

                if (m == null || m.m_thickness != oldMaterial.m_thickness)
                {
                    c = COLOR_DIFF_T;
                }else if (m != null && !m.HaveBankData)
                {
                    c = COLOR_NO_DATA;
                }
            }else
            if (fom is ProfileAssortment)
            {
                ProfileAssortment prfasstore = (ProfileAssortment)fom;

                Assortment prfAss = prfasstore.Assortment;

                if(prfAss == null)
                {
                    c = COLOR_NO_DATA;
                }
            }

            IOB_Grid[1, row].Style.BackColor = IOB_Grid[1, row].Style.SelectionBackColor = c;
            IOB_Grid[2, row].Style.BackColor = IOB_Grid[2, row].Style.SelectionBackColor = c;
        }

        public delegate void SelectonChanged(bool up, bool down);

        public event SelectonChanged SelectonChange;

        private void IOB_Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            int row = e.RowIndex;

            DataGridViewCell cell = IOB_Grid[e.ColumnIndex, row];

            if (cell is DataGridViewTextBoxCell)
            {
                _selectedRow = row;

                object selectedPrev = null;

                if (row > 0)
                {
                    selectedPrev = IOB_Grid.Rows[row - 1].Tag;
                }

                object selectedNext = null;

                if (row + 1 < IOB_Grid.RowCount)
                {
                    selectedNext = IOB_Grid.Rows[row + 1].Tag;
                }

                bool up = selectedPrev != null;
                bool down = selectedNext != null;

                if (SelectonChange != null)
                {
                    SelectonChange(up, down);
                }
                return;
            }else
            if (cell is DataGridViewButtonCell)
            {
                object selected = IOB_Grid.Rows[row].Tag;

                FurObjectMat selectedPrev = null;

                if (row > 0)
                {
                    selectedPrev = IOB_Grid.Rows[row - 1].Tag as FurObjectMat;
                }

                bool isCopyPrev = e.ColumnIndex == 2 && selected != null && selectedPrev != null;

                int j2 = this.getNodeIndex(row);

                if (j2 == -1)
                {
                    return;
                }

                SelMatNode node = m_nodes[j2];
                int j3 = row - node.m_beginIndex;

                if (j3 > 0)
                {
                    if (isCopyPrev)
                    {
                        List<ChangeMaterial> l_ChangeMaterials = node.m_node.m_chMat.List;

                        l_ChangeMaterials[j3].m_newMat = selectedPrev;

                        IOB_Grid.Rows[row].Tag = selectedPrev;

                        string name = string.Empty;

                        Material m = null;

                        if (selectedPrev is Material)
                        {
                            m = (Material)l_ChangeMaterials[j3].m_oldMat;
                        }

                        RecolorGrid(selectedPrev, m, row);

                        if (selectedPrev is Material)
                        {
                            Material mat = (Material)selectedPrev;

                            if (node.m_node.m_setT)
                            {
                                name += " t = " + drarebex.util.Round.round(mat.m_thickness, 1);
                            }
                        }

                        DataGridViewCell grcell = IOB_Grid[1, row];
                        name = CalcName(grcell, selectedPrev, name);
                        grcell.Value = name;

                        return;
                    }
                }

                string copyName = string.Empty;
                string copyCode = string.Empty;

                List<ChangeMaterial> l_listChMat = node.m_node.m_chMat.List;

                if(ChangeMaterialsSettings.Default.CopyName)
                {
                    ChangeMaterial ch = l_listChMat[j3];

                    if(ch != null && ch.m_oldMat != null)
                    {
                        Material m = ch.m_oldMat as Material;
                        if(m != null && !string.IsNullOrEmpty(m.m_name))
                        {
                            copyName = string.Copy(m.m_name);
                        }else
                        if (ch.m_oldMat is ProfileAssortment)
                        {
                            ProfileAssortment plist = (ProfileAssortment)ch.m_oldMat;

                            copyName = string.Copy(plist.ToString());
                        }
                    }
                }

                if (ChangeMaterialsSettings.Default.CopyCode)
                {
                    ChangeMaterial ch = l_listChMat[j3];

                    if (ch != null && ch.m_oldMat != null)
                    {
                        Material m = ch.m_oldMat as Material;
                        if (m != null && m.m_matProp != null)
                        {
                            copyCode = string.Copy(m.m_matProp.code);
                        }
                        else
                            if (ch.m_oldMat is ProfileAssortment)
                        {
                            ProfileAssortment plist = (ProfileAssortment)ch.m_oldMat;
                            Assortment assort = plist.Assortment;
                            if(assort != null)
                            {
                                copyCode = assort.Code; 
                            }

                            
                        }
                    }
                }
                int typeMat = node.m_node.m_nodeIndex;

                fo.ui.SelectMatForm selMatForm = fo.ui.SelectMatForm.create(typeMat,
                                                                            false,
                                                                            node.m_node.m_selAll ? false : true,
                                                                            false,
                                                                            _ctxt);

                selMatForm.Text = node.m_node.m_nodeName;

                selMatForm._copyedName = copyName;
                selMatForm._copyedCode = copyCode;

                if (typeMat == 2)
                {
                    selMatForm.setSelectedMaterial(l_listChMat[j3].m_newMat, true, true, false);
                }else
                {
                    selMatForm.setSelectedMaterial(l_listChMat[j3].m_newMat);
                }
                
                setModalFormLocation(selMatForm);

                if (selMatForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    FurObjectMat fom = selMatForm.getSelectedMaterial();

                    l_listChMat[j3].m_newMat = fom;

                    IOB_Grid.Rows[row].Tag = fom;

                    string name = string.Empty;

                    Material m = null;

                    if (fom is Material)
                    {
                        m = (Material)l_listChMat[j3].m_oldMat;
                    }

                    RecolorGrid(fom, m, row);

                    if (fom is Material)
                    {
                        Material mat = (Material)fom;

                        if (node.m_node.m_setT)
                        {
                            name += " t = " + drarebex.util.Round.round(mat.m_thickness, 1);
                        }
                    }


                    DataGridViewCell grcell = IOB_Grid[1, row];

                    name = CalcName(grcell, fom, name);
                    grcell.Value = name;
                }

                selMatForm.Dispose();
            }
        }
        public void MoveItemUp()
        {
            int j2 = this.getNodeIndex(_selectedRow);

            if (j2 == -1)
            {
                return;
            }

            SelMatNode node = m_nodes[j2];

            DataGridViewRow row = IOB_Grid.Rows[_selectedRow];

            int j3 = row.Index - node.m_beginIndex;

            if (j3 >= node.m_node.m_chMat.Count)
                return;

            List<ChangeMaterial> l_listChMat = node.m_node.m_chMat.List;

            ChangeMaterial chms_prev = l_listChMat[j3 - 1];
            ChangeMaterial chms_cur = l_listChMat[j3];

            FurObjectMat selected = row.Tag as FurObjectMat;

            FurObjectMat selectedPrev = null;

            if (_selectedRow > 0)
            {
                selectedPrev = IOB_Grid.Rows[_selectedRow - 1].Tag as FurObjectMat;
            }

            l_listChMat.Remove(chms_prev);

            l_listChMat.Insert(j3, chms_prev);

            OnRecalcNames(ChangeMaterialsSettings.Default.ShortNames);



            row = IOB_Grid.Rows[_selectedRow];

            row.Tag = selectedPrev;

            Material m = chms_prev.m_oldMat as Material;

            RecolorGrid(selectedPrev, m, _selectedRow);

            row.Selected = false;

            _selectedRow--;

            row = IOB_Grid.Rows[_selectedRow];

            m = chms_cur.m_oldMat as Material;

            RecolorGrid(selected, m, _selectedRow);

            row.Selected = true;

            row.Tag = selected;

            object selectedPrev_2 = null;

            if (_selectedRow > 0)
            {
                selectedPrev_2 = IOB_Grid.Rows[_selectedRow - 1].Tag;
            }

            bool up = selectedPrev_2 != null;

            if (SelectonChange != null)
            {
                SelectonChange(up, true);
            }
        }

        public void MoveItemDown()
        {
            int j2 = this.getNodeIndex(_selectedRow);

            if (j2 == -1)
            {
                return;
            }

            SelMatNode node = m_nodes[j2];

            DataGridViewRow row = IOB_Grid.Rows[_selectedRow];

            int j3 = row.Index - node.m_beginIndex;

            if (j3 >= node.m_node.m_chMat.Count)
                return;

            List<ChangeMaterial> l_listChMat = node.m_node.m_chMat.List;

            ChangeMaterial chms_next = l_listChMat[j3 + 1];
            ChangeMaterial chms_cur = l_listChMat[j3];

            FurObjectMat selected = row.Tag as FurObjectMat;

            FurObjectMat selectedNext = null;

            if (_selectedRow + 1 < IOB_Grid.RowCount)
            {
                selectedNext = IOB_Grid.Rows[_selectedRow + 1].Tag as FurObjectMat;
            }

            l_listChMat.Remove(chms_cur);

            l_listChMat.Insert(j3 + 1, chms_cur);

            OnRecalcNames(ChangeMaterialsSettings.Default.ShortNames);


            row = IOB_Grid.Rows[_selectedRow];

            Material m = chms_next.m_oldMat as Material;

            RecolorGrid(selectedNext, m, _selectedRow);

            row.Tag = selectedNext;

            row.Selected = false;

            _selectedRow++;

            row = IOB_Grid.Rows[_selectedRow];

            m = chms_cur.m_oldMat as Material;

            RecolorGrid(selected, m, _selectedRow);

            row.Selected = true;

            row.Tag = selected;

            object selectedNext_2 = null;

            if (_selectedRow + 1 < IOB_Grid.RowCount)
            {
                selectedNext_2 = IOB_Grid.Rows[_selectedRow + 1].Tag;
            }

            bool down = selectedNext_2 != null;

            if (SelectonChange != null)
            {
                SelectonChange(true, down);
            }
        }

        private void mnuCopy_click(object sender, EventArgs e)
        {
            int j2 = this.getNodeIndex(_selectedRow);

            if (j2 == -1)
            {
                return;
            }

            SelMatNode node = m_nodes[j2];

            DataGridViewRow row = IOB_Grid.Rows[_selectedRow];

            int j3 = row.Index - node.m_beginIndex;

            if (j3 >= node.m_node.m_chMat.Count)
                return;

            List<ChangeMaterial> l_listChMat = node.m_node.m_chMat.List;

            ChangeMaterial chms = l_listChMat[j3];

            if (chms == null || chms.m_oldMat == null)
                return;
            Material m = chms.m_oldMat as Material;

            if(m != null)
            {
                CyteRel.bCAD4.bCAD.setClipboardText(m.m_name);
            }else
            if (chms.m_oldMat is ProfileAssortment)
            {
                ProfileAssortment plist = (ProfileAssortment)chms.m_oldMat;
                CyteRel.bCAD4.bCAD.setClipboardText(plist.ToString());
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IOB_SelMat));
            this.IOB_Grid = new System.Windows.Forms.DataGridView();
            this.OldMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CopyPrev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.IOB_Grid)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // IOB_Grid
            // 
            this.IOB_Grid.AccessibleDescription = null;
            this.IOB_Grid.AccessibleName = null;
            this.IOB_Grid.AllowUserToAddRows = false;
            this.IOB_Grid.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.IOB_Grid, "IOB_Grid");
            this.IOB_Grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.IOB_Grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.IOB_Grid.BackgroundImage = null;
            this.IOB_Grid.CausesValidation = false;
            this.IOB_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.IOB_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OldMaterial,
            this.NewMaterial,
            this.CopyPrev});
            this.IOB_Grid.ContextMenuStrip = this.contextMenuStrip;
            this.IOB_Grid.Font = null;
            this.IOB_Grid.MultiSelect = false;
            this.IOB_Grid.Name = "IOB_Grid";
            this.IOB_Grid.ReadOnly = true;
            this.IOB_Grid.RowHeadersVisible = false;
            this.IOB_Grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.IOB_Grid_CellClick);
            this.IOB_Grid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.OnColumnWidth);
            // 
            // OldMaterial
            // 
            this.OldMaterial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OldMaterial.DividerWidth = 4;
            this.OldMaterial.FillWeight = 135.1351F;
            resources.ApplyResources(this.OldMaterial, "OldMaterial");
            this.OldMaterial.Name = "OldMaterial";
            this.OldMaterial.ReadOnly = true;
            this.OldMaterial.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OldMaterial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NewMaterial
            // 
            this.NewMaterial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NewMaterial.DividerWidth = 4;
            this.NewMaterial.FillWeight = 64.86487F;
            resources.ApplyResources(this.NewMaterial, "NewMaterial");
            this.NewMaterial.Name = "NewMaterial";
            this.NewMaterial.ReadOnly = true;
            this.NewMaterial.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.NewMaterial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CopyPrev
            // 
            this.CopyPrev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.CopyPrev, "CopyPrev");
            this.CopyPrev.Name = "CopyPrev";
            this.CopyPrev.ReadOnly = true;
            this.CopyPrev.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CopyPrev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.AccessibleDescription = null;
            this.contextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.BackgroundImage = null;
            this.contextMenuStrip.Font = null;
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.AccessibleDescription = null;
            this.copyToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.BackgroundImage = null;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.mnuCopy_click);
            // 
            // IOB_SelMat
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.IOB_Grid);
            this.Name = "IOB_SelMat";
            ((System.ComponentModel.ISupportInitialize)(this.IOB_Grid)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private class SelMatNode
        {
            internal IOB_SelMatNode m_node;
            internal int m_beginIndex;

            public SelMatNode(IOB_SelMatNode node, int beginIndex)
            {
                this.m_node = node;
                this.m_beginIndex = beginIndex;
            }
        }
    }
}

/*
 * Lets the user pick one fastener from a tree built from a SimpleBnd.Binding catalogue, set how
 * many to place and where, and optionally add backup dowels with their own count and positions,
 * then writes those choices into a BindingFur record. setBinding fills the dowel list,
 * setActivePart builds the tree from eight per-category flags, setBindingData loads a saved record
 * into the controls and getBindingData reads them back. Position grids are generated from the
 * geometry set by setElemParam, measured from the left edge or from the centre, and switching the
 * reference shifts existing values by about half the width. When the control is left, binding and
 * dowel holes are checked for overlap, and the leave is stopped with a warning if any pair
 * overlaps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using drarebex.util;

namespace CyteRel.Plugins.Furniture
{
    [ToolboxItem(true)]
    public partial class BindingControl : UserControl, IFurControl
    {
        /// <summary>
        /// Catalogue of fastener arrays, one per category; setActivePart reads bnd.dowel whenever
        /// the last flag is set, so setBinding must assign this first.
        /// </summary>
        internal SimpleBnd.Binding bnd = null;

        /// <summary>
        /// Record that setBindingData loads from and getBindingData writes to; OnLeave reads it as
        /// well, so it must be assigned through setBindingData before the control is left.
        /// </summary>
        internal BindingFur bndFur = null;

        private string ERROR = foStrings.ID_ERROR;

        /// <summary>
        /// Three text pieces of the overlap warning; OnLeave joins them as msg[0] + binding number
        /// + msg[1] + dowel number + msg[2].
        /// </summary>
        private string[] msg = new string[3];

        private string NO_BINDING = foStrings.ID_NO_BINDING;

        /// <summary>
        /// Category captions indexed 0..7, matching setpart and the switch cases in setActivePart;
        /// the 1-based part numbers stored in BindingFur are these indexes plus one. Tree nodes are
        /// mapped back to parts by ordinal comparison with these captions.
        /// </summary>
        private string[] PARTNAME = new string[8];

        private string ROOTNODE = foStrings.ID_ROOTNODE_WARDROBE;

        /// <summary>
        /// Position of the selected fastener's category node among the categories actually shown in
        /// the tree, not its part number; -1 when the root or a category node is selected. getType
        /// converts it.
        /// </summary>
        private int type = -1;

        /// <summary>
        /// Position of the selected fastener inside its category node, or -1.
        /// </summary>
        private int index = -1;

        /// <summary>
        /// Decimal places used when grid values are formatted; the constructor sets 3 through
        /// setPrecision.
        /// </summary>
        private int prec = 1;

        /// <summary>
        /// One flag per category in PARTNAME order; a cleared flag hides that category, and a
        /// cleared last flag disables the backup dowel option.
        /// </summary>
        private bool[] setpart = new bool[] { true, true, true, true, true, true, true, true };

        /// <summary>
        /// While true, upDownBnd_valueChanged and rButBnd_checkedChanged return at once, so
        /// restoring saved positions in setBindingData is not overwritten by regenerated or shifted
        /// values.
        /// </summary>
        private bool m_firstBinding = false;

        /// <summary>
        /// Same guard for the dowel count and dowel reference handlers.
        /// </summary>
        private bool m_firstDowel = false;

        /// <summary>
        /// Side margin, snapping step and element width used by setGridData, the reference switch
        /// handlers and OnLeave; setElemParam replaces these defaults. Half the width converts
        /// between left and centre reference.
        /// </summary>
        private double m_deltaSide = 16;

        private int m_step = 16;

        private double m_width = 400;

        internal System.ComponentModel.Container components = new System.ComponentModel.Container();

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        /// <summary>
        /// Name of the single value column both grids get in InitGrids, used for every column read
        /// and write.
        /// </summary>
        private static string ColValue = "Value";

        public BindingControl()
        {
            // Controls must exist before setLanguage writes their captions and rebuilds the grid
            // columns.
            this.InitializeComponent();
            this.setLanguage();
            this.setPrecision(3);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void setLanguage()
        {
            // The quantity and interval labels of the dowel group reuse the texts of the binding
            // group; InitGrids runs last so the grid column gets its localized header.
            this.PARTNAME[0] = foStrings.ID_PARTNAME_0;
            this.PARTNAME[1] = foStrings.ID_PARTNAME_1;
            this.PARTNAME[2] = foStrings.ID_PARTNAME_2;
            this.PARTNAME[3] = foStrings.ID_PARTNAME_3;
            this.PARTNAME[4] = foStrings.ID_PARTNAME_4;
            this.PARTNAME[5] = foStrings.ID_PARTNAME_5;
            this.PARTNAME[6] = foStrings.ID_PARTNAME_6;
            this.PARTNAME[7] = foStrings.ID_PARTNAME_7;
            this.msg[0] = foStrings.ID_BND_MSG_0_WARDROBE;
            this.msg[1] = foStrings.ID_BND_MSG_1_WARDROBE;
            this.msg[2] = foStrings.ID_BND_MSG_2_WARDROBE;
            label1.Text = foStrings.ID_CUR_CHOICE;
            label2.Text = foStrings.ID_QUANTITY;
            label5.Text = label2.Text;
            chBoxBackup.Text = foStrings.ID_DUPLCIATE;
            label3.Text = foStrings.ID_INTERVAL_TABLE;
            label4.Text = label3.Text;
            this.InitGrids();
        }

        private void InitGrids()
        {
            // Both grids get the same number-sign text and are rebuilt with one filling value
            // column named ColValue, clearing any existing columns first.
            gridBnd.NumberSign = gridDowel.NumberSign = foStrings.ID_NUMBER;
            gridBnd.ColumnsClear();
            gridBnd.AddDataColumn(ColValue, foStrings.ID_VALUE);
            gridBnd.ColumnAutosizeMode(ColValue, DataGridViewAutoSizeColumnMode.Fill);
            gridDowel.ColumnsClear();
            gridDowel.AddDataColumn(ColValue, foStrings.ID_VALUE);
            gridDowel.ColumnAutosizeMode(ColValue, DataGridViewAutoSizeColumnMode.Fill);
        }

        /// <summary>
        /// Определяет, может ли курсор покинуть данный элемент управления
        /// </summary>
        public virtual bool canLeave()
        {
            // Leaving is allowed here; the overlap check in OnLeave is what can keep the user in
            // the control.
            return true;
        }

        /// <summary>
        /// Определяет сообщение об ошибке, требующее наличия хотя бы одного крепежа
        /// </summary>
        public virtual string getErrorMessage()
        {
            return string.Empty;
        }

        /// <summary>
        /// Функция установки привязочных элементов
        /// </summary>
        /// <param name="binding">класс привязочных элементов</param>
        public virtual void setBinding(SimpleBnd.Binding binding)
        {
            bnd = binding;
            if (bnd.dowel != null)
            {
                // Combo items follow bnd.dowel order, so SelectedIndex is an index into that
                // array, which OnLeave relies on when reading the dowel diameter.
                cboDowel.BeginUpdate();
                for (int i = 0; i < bnd.dowel.Length; i++)
                {
                    cboDowel.Items.Add(bnd.dowel[i].Name);
                }
                cboDowel.SelectedIndex = 0;
                cboDowel.EndUpdate();
            }
            else
            {
                // Without a dowel array the backup option is unchecked and disabled, and the
                // handler disables the rest of the group box to match.
                chBoxBackup.Checked = false;
                chBoxBackup.Enabled = false;
                chBoxBackup_checkedChanged(chBoxBackup, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Установка активных элементов
        /// </summary>
        /// <param name="part">активные элементы</param>
        public virtual bool setActivePart(bool[] part)
        {
            // Anything other than exactly eight flags is rejected, leaving the previous flags and
            // tree untouched.
            if (part == null || part.Length != setpart.Length) return false;
            int i = 0;
            for (; i < part.Length; i++) setpart[i] = part[i];
            // The last flag belongs to the dowel category; the backup option is enabled only when
            // that category is active and a dowel array exists. The checked state is kept and the
            // handler re-applies it to the group box.
            if (!setpart[7])
            {
                chBoxBackup.Enabled = false;
                chBoxBackup_checkedChanged(chBoxBackup, EventArgs.Empty);
            }
            else if (bnd.dowel != null)
            {
                chBoxBackup.Enabled = true;
                chBoxBackup_checkedChanged(chBoxBackup, EventArgs.Empty);
            }
            if (bnd == null) return false;
            tvBinding.BeginUpdate();
            // The tree is rebuilt from scratch, so the previous selection is lost; setBindingData
            // reselects afterwards.
            tvBinding.Nodes.Clear();
            TreeNode root = new TreeNode(ROOTNODE);
            tvBinding.Nodes.Add(root);
            int j;
            // A category node is added only when its flag is set and its array is non-null, so
            // node positions shift: with flags 0 and 1 cleared, PARTNAME[2] becomes node 0. That
            // is why type stores a node position and getType and findTypeNode translate between
            // the two.
            for (i = 0; i < setpart.Length; i++)
            {
                if (setpart[i])
                {
                    switch (i)
                    {
                        case 0:
                            if (bnd.fAngleA != null)
                            {
                                root.Nodes.Add(PARTNAME[i]);
                                TreeNode node1 = root.LastNode;
                                for (j = 0; j < bnd.fAngleA.Length; j++) node1.Nodes.Add(bnd.fAngleA[j].Name);
                            } break;
                        case 1:
                            if (bnd.fAngleB != null)
                            {
                                root.Nodes.Add(PARTNAME[i]);
                                TreeNode node1 = root.LastNode;
                                for (j = 0; j < bnd.fAngleB.Length; j++) node1.Nodes.Add(bnd.fAngleB[j].Name);
                            } break;

                        case 2:
                            if (bnd.cSunkScrew != null)
                            {
                                root.Nodes.Add(PARTNAME[i]);
                                TreeNode node1 = root.LastNode;
                                for (j = 0; j < bnd.cSunkScrew.Length; j++) node1.Nodes.Add(bnd.cSunkScrew[j].Name);
                            } break;

                        case 3:
                            if (bnd.cylScrew != null)
                            {
                                root.Nodes.Add(PARTNAME[i]);
                                TreeNode node1 = root.LastNode;
                                for (j = 0; j < bnd.cylScrew.Length; j++) node1.Nodes.Add(bnd.cylScrew[j].Name);
                            } break;

                        case 4:
                            if (bnd.woodScrew != null)
                            {
                                root.Nodes.Add(PARTNAME[i]);
                                TreeNode node1 = root.LastNode;
                                for (j = 0; j < bnd.woodScrew.Length; j++) node1.Nodes.Add(bnd.woodScrew[j].Name);
                            } break;

                        case 5:
                            if (bnd.cork != null)
                            {
                                root.Nodes.Add(PARTNAME[i]);
                                TreeNode node1 = root.LastNode;
                                for (j = 0; j < bnd.cork.Length; j++) node1.Nodes.Add(bnd.cork[j].Name);
                            } break;

                        case 6:
                            if (bnd.sHoldA != null)
                            {
                                root.Nodes.Add(PARTNAME[i]);
                                TreeNode node1 = root.LastNode;
                                for (j = 0; j < bnd.sHoldA.Length; j++) node1.Nodes.Add(bnd.sHoldA[j].Name);
                            } break;

                        case 7:
                            if (bnd.dowel != null)
                            {
                                root.Nodes.Add(PARTNAME[i]);
                                TreeNode node1 = root.LastNode;
                                for (j = 0; j < bnd.dowel.Length; j++) node1.Nodes.Add(bnd.dowel[j].Name);
                            } break;
                    }
                }
            }
            tvBinding.EndUpdate();
            return true;
        }

        /// <summary>
        /// Установка параметров для расчета положения элементов
        /// </summary>
        /// <param name="deltaSide">мин. расстояние от боковины по X</param>
        /// <param name="step">шаг поверхности сверления</param>
        /// <param name="width">макс. ширина элемента сверления кратно 16</param>
        public virtual void setElemParam(double deltaSide, int step, double width)
        {
            // Stored without checks; the values take effect at the next grid generation, reference
            // switch or leave.
            m_deltaSide = deltaSide;
            m_step = step;
            m_width = width;
        }

        /// <summary>
        /// Turns the stored node position into the 1-based part number by matching the category
        /// caption against PARTNAME. Example: with only parts 2 and 7 shown, a fastener under the
        /// second category gives type 1, caption PARTNAME[6], result 7. A node position that does
        /// not exist throws inside the try and yields -1.
        /// </summary>
        private int getType()
        {
            int typ = type;
            if (typ != -1)
            {
                try
                {
                    string text = tvBinding.Nodes[0].Nodes[typ].Text;
                    for (int i = 0; i < PARTNAME.Length; i++)
                    {
                        if (string.CompareOrdinal(text, PARTNAME[i]) == 0)
                        {
                            typ = i + 1;
                            break;
                        }
                    }
                }
                catch (Exception) { typ = -1; }
            }
            return typ;
        }

        private int getIndex()
        {
            return index;
        }

        /// <summary>
        /// Inverse of getType: takes a 1-based part number and returns the position of its category
        /// node among the shown ones, or -1 when the number is below 1 or that category is not in
        /// the tree.
        /// </summary>
        private int findTypeNode(int type)
        {
            if (type < 1) return -1;
            TreeNodeCollection nodes = tvBinding.Nodes[0].Nodes;
            for (int i = 0; i < nodes.Count; i++)
                if (string.CompareOrdinal(nodes[i].Text, PARTNAME[type - 1]) == 0) return i;
            return -1;
        }

        /// <summary>
        /// Получение данных о привязочных элементов
        /// </summary>
        public virtual void getBindingData()
        {
            // Copies control state into bndFur; dimension types are 1 for left-edge reference and
            // 2 for centre.
            bndFur.bindingType = getType();
            bndFur.bindingIndex = getIndex();
            bndFur.bindingCount = (int)upDownBnd.Value;
            if (rButBndLeft.Checked) bndFur.dimensionTypeBnd = 1;
            else bndFur.dimensionTypeBnd = 2;
            bndFur.bindingPos = gridBnd.ColumnValueGet(ColValue);
            // dowelIndex is -1 whenever the backup option is unchecked or disabled, which OnLeave
            // tests to skip the overlap check.
            if (chBoxBackup.Checked && chBoxBackup.Enabled) bndFur.dowelIndex = cboDowel.SelectedIndex;
            else bndFur.dowelIndex = -1;
            bndFur.dowelCount = (int)upDownDowel.Value;
            if (rButDowelLeft.Checked) bndFur.dimensionTypeDowel = 1;
            else bndFur.dimensionTypeDowel = 2;
            bndFur.dowelPos = gridDowel.ColumnValueGet(ColValue);
        }

        /// <summary>
        /// Установка данных о привязочных элементов
        /// </summary>
        /// <param name="bf">класс с данными</param>
        /// <param name="part">активные элементы</param>
        public virtual void setBindingData(BindingFur bf, bool[] part)
        {
            // The tree is rebuilt and expanded with the root selected as a starting point;
            // selecting the root makes afterSelect clear type and index, so they are reassigned
            // from the record right after.
            bndFur = bf;
            setActivePart(part);
            tvBinding.ExpandAll();
            tvBinding.SelectedNode = tvBinding.Nodes[0];
            type = bndFur.bindingType;
            index = bndFur.bindingIndex;
            // The stored type is 1-based, so the category node whose text matches its PARTNAME
            // gives the 0-based index among the shown categories; root stays -1 when type is
            // below 1 or the category is not shown.
            int root = findTypeNode(type), i = 0;
            TreeNode typeNode;
            if (root != -1 && tvBinding.Nodes[0].Nodes.Count > root)
            {
                typeNode = tvBinding.Nodes[0].Nodes[root];
            }
            else
            {
                // When the category is not shown, the saved index is dropped and the root stands
                // in for the category node.
                index = -1;
                typeNode = tvBinding.Nodes[0];
            }
            // A negative saved index selects the category node itself; otherwise the category is
            // expanded and the saved fastener selected if it exists, which sets type and index
            // again through afterSelect.
            if (index < 0) tvBinding.SelectedNode = typeNode;
            else typeNode.Expand();
            if (bndFur.bindingIndex < typeNode.GetNodeCount(false)
                && bndFur.bindingIndex >= 0)
                tvBinding.SelectedNode = typeNode.Nodes[bndFur.bindingIndex];

            // Handlers are muted while the reference button and count are restored, so the radio
            // change does not shift the grid and the count change does not regenerate it. Counts
            // outside 1..10 fall back to 1.
            m_firstBinding = true;
            if (bndFur.dimensionTypeBnd == 1) rButBndLeft.Checked = true;
            else if (bndFur.dimensionTypeBnd == 2) rButBndCentre.Checked = true;
            if (bndFur.bindingCount >= upDownBnd.Minimum
                && bndFur.bindingCount <= upDownBnd.Maximum) upDownBnd.Value
                = bndFur.bindingCount;
            else upDownBnd.Value = upDownBnd.Minimum;

            // Saved positions are used only when their number matches the count; otherwise the
            // guard is lifted and the handler generates an evenly spaced set, for example a saved
            // count of 3 with two positions gives three fresh values.
            if (bndFur.bindingPos == null ||
                bndFur.bindingPos.Length != (int)upDownBnd.Value)
            {
                m_firstBinding = false;
                upDownBnd_valueChanged(upDownBnd, EventArgs.Empty);
            }
            else
            {
                int len = (int)upDownBnd.Value;
                gridBnd.RowsClear();
                for (i = 0; i < len; i++)
                {
                    gridBnd.RowAdd();
                    gridBnd.CellSetValue(i, ColValue, Round.round(bndFur.bindingPos[i], prec));
                }
            }

            // A stored -1 means no backup; it is replaced by 0 in the record so the combo still
            // gets a valid selection, and the option is unchecked. Unless the binding grid was
            // regenerated above, m_firstBinding is still set, so the checkbox handler does not
            // regenerate it here.
            if (bndFur.dowelIndex == -1)
            {
                bndFur.dowelIndex = 0;
                chBoxBackup.Checked = false;
                chBoxBackup_checkedChanged(chBoxBackup, EventArgs.Empty);
            }
            else if (cboDowel.Items.Count > 0)
            {
                chBoxBackup.Checked = true;
                chBoxBackup_checkedChanged(chBoxBackup, EventArgs.Empty);
            }
            // A dowel index past the combo items falls back to the first dowel.
            if (bndFur.dowelIndex < cboDowel.Items.Count) cboDowel.SelectedIndex = bndFur.dowelIndex;
            else if (cboDowel.Items.Count > 0) cboDowel.SelectedIndex = 0;

            // Same restore pattern for the dowel reference, count and positions.
            m_firstDowel = true;
            if (bndFur.dimensionTypeDowel == 1) rButDowelLeft.Checked = true;
            else if (bndFur.dimensionTypeDowel == 2) rButDowelCenter.Checked = true;
            if (bndFur.dowelCount >= upDownDowel.Minimum
                && bndFur.dowelCount <= upDownDowel.Maximum)
            {
                upDownDowel.Value = bndFur.dowelCount;
            }
            else upDownDowel.Value = upDownDowel.Minimum;
            if (bndFur.dowelPos == null ||
                bndFur.dowelPos.Length != (int)upDownDowel.Value)
            {
                m_firstDowel = false;
                upDownDowel_valueChanged(upDownDowel, EventArgs.Empty);
            }
            else
            {
                int len = (int)upDownDowel.Value;
                gridDowel.RowsClear();
                if (len > bndFur.dowelPos.Length) len = bndFur.dowelPos.Length;
                for (i = 0; i < len; i++)
                {
                    gridDowel.RowAdd();
                    gridDowel.CellSetValue(i, ColValue, Round.round(bndFur.dowelPos[i], prec));
                }
            }
            // Both guards are cleared so later user edits trigger the handlers again.
            m_firstDowel = false;
            m_firstBinding = false;
        }

        /// <summary>
        /// Выделение заданного элемента группы крепежных элементов
        /// </summary>
        /// <param name="type">тип активного элемента от 1 от</param>
        /// <param name="index">индекс элемента 0 до N</param>
        public virtual bool selectItem(int type, int index)
        {
            // Starts from the root, so a failed call leaves the root selected; type is a 1-based
            // part number and index a 0-based fastener position.
            tvBinding.ExpandAll();
            tvBinding.SelectedNode = tvBinding.Nodes[0];
            // Out-of-range or inactive parts clear type and index and return false.
            if (type > 8 || type < 1 || !setpart[type - 1])
            {
                this.type = -1;
                this.index = -1;
                return false;
            }

            // Maps the part number to the position of its category node among the shown
            // categories.
            int root = findTypeNode(type);
            TreeNode typeNode = root < 0 ? null : tvBinding.Nodes[0].Nodes[root];
            if (typeNode == null)
            {
                this.type = -1;
                this.index = -1;
                return false;
            }
            // A negative index selects only the category node, which afterSelect treats as no
            // fastener.
            if (index < 0)
            {
                tvBinding.SelectedNode = typeNode;
                return true;
            }

            typeNode.Expand();
            // An index past the category's items returns false with the root still selected.
            if (index >= typeNode.GetNodeCount(false))
            {
                return false;
            }
            tvBinding.SelectedNode = typeNode.Nodes[index];
            return true;
        }

        /// <summary>
        /// Установка точности для отображения данных
        /// </summary>
        /// <param name="prec">количество знаков после запятой</param>
        public virtual void setPrecision(int prec)
        {
            // Negative values are ignored; the new precision applies only to values written to the
            // grids later.
            if (prec < 0) return;
            this.prec = prec;
        }

        #region дополнительные функции

        /// <summary>
        /// Pairs the enabled state with the matching background colour, Window when editable and
        /// Control when not.
        /// </summary>
        private void enabledEdit(Control edt, bool en)
        {
            if (en)
                edt.BackColor = SystemColors.Window;
            else
                edt.BackColor = SystemColors.Control;
            edt.Enabled = en;
        }

        /// <summary>
        /// Fills a grid with len evenly spaced positions across the usable span M, the width minus
        /// the margin on each side. With the defaults (width 400, margin 16) M is 368: three
        /// positions from the left are 16, 200, 384 and from the centre -184, 0, 184, each then
        /// passed through roundRadix with m_step and formatted to prec decimals. One position sits
        /// in the middle, 200 from the left or 0 from the centre, which also avoids dividing by len
        /// - 1 = 0.
        /// </summary>
        private void setGridData(DataGridValueDouble grid, int len, bool left)
        {
            double M = m_width - 2 * m_deltaSide;

            double step, start = 0;
            string[] values = new string[len];
            if (len == 1)
            {
                step = 0;
                if (left) start = m_width / 2;
                else start = 0;
            }
            else
            {
                step = M / (len - 1);
                if (left)
                {
                    start = m_deltaSide;
                }
                else start = -M / 2;
            }
            for (int i = 0; i < len; i++)
                values[i] = Round.round(
                    fo.FurUtil.roundRadix(start + step * i, m_step, 0.1), prec);
            grid.ColumnValueSet(ColValue, values);
        }

        /// <summary>
        /// Reports whether the intervals level1 ± half_size1 and level2 ± half_size2 overlap by
        /// more than a touching point. Example: [95,105] and [104,112] overlap through the first
        /// test; [95,105] and [105,115] only touch and return false. Identical zero-width intervals
        /// also return false because of the min1 &lt; max1 test.
        /// </summary>
        private bool isInside(double level1, double level2,
            double half_size1, double half_size2)
        {
            double min1 = level1 - half_size1;
            double max1 = level1 + half_size1;
            double min2 = level2 - half_size2;
            double max2 = level2 + half_size2;

            if ((min1 < min2) && (max1 > min2)) return true;
            if ((min1 < max2) && (max1 > max2)) return true;
            // Covers the case where interval 2 lies inside interval 1 on its upper part; two
            // intervals with identical ends return true.
            if ((min2 < max1) && (max2 > max1)) return true;
            if ((min1 == min2) && (max1 == max2) && (min1 < max1)) return true;

            return false;
        }

        #endregion дополнительные функции

        #region обработчики событий

        private void tvBinding_afterSelect(object source, TreeViewEventArgs e)
        {
            // A null node sends the selection back to the root.
            if (e.Node == null)
            {
                tvBinding.SelectedNode = tvBinding.Nodes[0];
                return;
            }
            // Root and category nodes carry no fastener: the label shows the no-binding text, type
            // and index become -1 and the backup option is disabled. The root test comes first, so
            // Parent is not read for the root.
            if (string.CompareOrdinal(e.Node.Text, ROOTNODE) == 0
            || string.CompareOrdinal(e.Node.Parent.Text, ROOTNODE) == 0)
            {
                lblCurChoice.Text = NO_BINDING;
                this.type = -1;
                this.index = -1;
                if (chBoxBackup.Enabled)
                {
                    chBoxBackup.Enabled = false;
                    chBoxBackup_checkedChanged(chBoxBackup, EventArgs.Empty);
                }
                return;
            }
            lblCurChoice.Text = e.Node.Text;
            // The category's position among shown categories is stored, not its part number;
            // getType converts it later.
            this.type = e.Node.Parent.Index;
            this.index = e.Node.Index;
            // When dowels exist, backup is offered for every category except the dowel category
            // itself, recognised by its caption PARTNAME[7].
            if (cboDowel.Items.Count > 0)
            {
                chBoxBackup.Enabled = !(string.CompareOrdinal(e.Node.Parent.Text, PARTNAME[7]) == 0);
                chBoxBackup_checkedChanged(chBoxBackup, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Enables every control in the group box except the sender only when the option is both
        /// checked and enabled; callers pass the checkbox itself, so it keeps its own state. The
        /// binding grid is then regenerated through upDownBnd_valueChanged unless m_firstBinding is
        /// set, so toggling the option discards edited binding positions.
        /// </summary>
        private void chBoxBackup_checkedChanged(object source, EventArgs e)
        {
            bool bck = this.chBoxBackup.Checked & this.chBoxBackup.Enabled;
            for (int i = 0; i < grBoxBackup.Controls.Count; i++)
            {
                if (!ReferenceEquals(grBoxBackup.Controls[i], source))
                    grBoxBackup.Controls[i].Enabled = bck;
            }
            upDownBnd_valueChanged(source, e);
        }

        /// <summary>
        /// Regenerates the binding grid for the new count with the current reference; earlier
        /// values are replaced, not extended.
        /// </summary>
        private void upDownBnd_valueChanged(object source, EventArgs e)
        {
            if (m_firstBinding) return;
            int len = (int)upDownBnd.Value;
            this.setGridData(gridBnd, len, this.rButBndLeft.Checked);
        }

        private void upDownDowel_valueChanged(object source, EventArgs e)
        {
            if (m_firstDowel) return;
            int len = (int)upDownDowel.Value;
            setGridData(gridDowel, len, rButDowelLeft.Checked);
        }

        /// <summary>
        /// Runs for both radio buttons of the pair; the one being unchecked returns early, so each
        /// switch shifts the values once. Switching to left adds about half the width (cm,
        /// roundRadix of +m_width/2), switching to centre subtracts it: with width 400, a left
        /// position 200 becomes 0. A snapped value outside the allowed range is moved back by one
        /// m_step only. The left range runs from the margin to width minus margin; the centre range
        /// is symmetric, with maxValue lowered in steps until it lies at least m_deltaSide from
        /// m_width / 2.
        /// </summary>
        private void rButBnd_checkedChanged(object source, EventArgs e)
        {
            if (m_firstBinding) return;
            double kc = 1; // кофеициент смещения по координатам
            if (ReferenceEquals(source, rButBndCentre) && rButBndCentre.Checked) kc = -1;
            if (!((RadioButton)source).Checked) return;

            double maxValue, minValue, cm;
            if (ReferenceEquals(source, rButBndLeft) && rButBndLeft.Checked)
            {
                maxValue = fo.FurUtil.roundRadix(m_width - m_deltaSide, m_step, 0);
                minValue = fo.FurUtil.roundRadix(m_deltaSide, m_step, 0);
            }
            else
            {
                maxValue = fo.FurUtil.roundRadix((m_width - m_deltaSide) / 2, m_step, 0);
                while (Math.Abs(maxValue - m_width / 2) < m_deltaSide) maxValue -= m_step;
                minValue = -maxValue;
            }
            cm = fo.FurUtil.roundRadix(kc * m_width / 2, m_step, 0.5);

            double[] bndPos = gridBnd.ColumnValueGet(ColValue);
            string[] values = new string[bndPos.Length];
            for (int i = 0; i < bndPos.Length; i++)
            {
                bndPos[i] += cm;
                bndPos[i] = fo.FurUtil.roundRadix(bndPos[i], m_step, 0.1);
                if (bndPos[i] > maxValue) bndPos[i] -= m_step;
                else if (bndPos[i] < minValue) bndPos[i] += m_step;
                values[i] = Round.round(bndPos[i], prec);
            }
            gridBnd.ColumnValueSet(ColValue, values);
        }

        /// <summary>
        /// Same left/centre conversion for dowel positions, shifting by about half the width and
        /// snapping with roundRadix; the shifted values are written back without range clamping.
        /// </summary>
        private void rButDowel_checkedChanged(object source, EventArgs e)
        {
            if (m_firstDowel) return;
            double kc = 1; // кофеициент смещения по координатам
            if (ReferenceEquals(source, rButDowelCenter) && rButDowelCenter.Checked) kc = -1;
            if (!((RadioButton)source).Checked) return;

            double maxValue, minValue, cm;
            if (ReferenceEquals(source, rButDowelLeft) && rButDowelLeft.Checked)
            {
                maxValue = fo.FurUtil.roundRadix(m_width - m_deltaSide, m_step, 0);
                minValue = fo.FurUtil.roundRadix(m_deltaSide, m_step, 0);
            }
            else
            {
                maxValue = fo.FurUtil.roundRadix((m_width - m_deltaSide) / 2, m_step, 0);
                while (Math.Abs(maxValue - (m_width - m_deltaSide) / 2) < m_deltaSide)
                    maxValue -= m_step;
                minValue = -maxValue;
            }
            cm = fo.FurUtil.roundRadix(kc * m_width / 2, m_step, 0.5);

            double[] bndPos = gridDowel.ColumnValueGet(ColValue);
            string[] values = new string[bndPos.Length];
            for (int i = 0; i < bndPos.Length; i++)
            {
                bndPos[i] += cm;
                bndPos[i] = fo.FurUtil.roundRadix(bndPos[i], m_step, 0.1);
                values[i] = Round.round(bndPos[i], prec);
            }
            gridDowel.ColumnValueSet(ColValue, values);
        }

        /// <summary>
        /// Selects the whole text when a TextBox gains focus; other senders are ignored.
        /// </summary>
        private void edit_enter(object source, EventArgs e)
        {
            var edt = source as TextBox;
            if (edt != null) edt.SelectAll();
        }

        protected override void OnLeave(EventArgs e)
        {
            // Focus moves to the tree first so the grid is no longer the active control when
            // getBindingData reads its values.
            if (this.ActiveControl is DataGridValueDouble)
                tvBinding.Focus();

            this.getBindingData();
            // The check runs only when both a backup dowel and a fastener are chosen; half the
            // diameters of the chosen dowel and fastener are the interval half sizes.
            if (bndFur.dowelIndex != -1 && bndFur.bindingType != -1)
            {
                double bdw = this.bnd.dowel[bndFur.dowelIndex].d / 2;
                double bnd = 0, center = 0, world;
                // bindingType is the 1-based part number from getType; each case reads the hole
                // size field of that category's entry at bindingIndex.
                switch (bndFur.bindingType)
                {
                    case 1: // Угловой крепеж типа А
                        bnd = this.bnd.fAngleA[bndFur.bindingIndex].b;
                        break;
                    case 2: // Угловой крепеж типа В
                        bnd = this.bnd.fAngleB[bndFur.bindingIndex].b;
                        break;
                    case 3: // Потайная тара
                        bnd = this.bnd.cSunkScrew[bndFur.bindingIndex].bD;
                        break;
                    case 4: // Цилиндрический шуруп (по данным ф. Lamello)
                        bnd = this.bnd.cylScrew[bndFur.bindingIndex].bD;
                        break;
                    case 5: // Шуруп для прикручивания крыши (по данным ф. Kleeberg-Variant)
                        bnd = this.bnd.woodScrew[bndFur.bindingIndex].bD;
                        break;
                    case 6: // Дюбель
                        bnd = this.bnd.cork[bndFur.bindingIndex].d;
                        break;
                    case 7: // Минификс
                        bnd = this.bnd.sHoldA[bndFur.bindingIndex].d;
                        break;
                    case 8: // Dowel
                        bnd = this.bnd.dowel[bndFur.bindingIndex].d;
                        break;
                }
                bnd /= 2;
                // Centre-referenced positions move into left-edge coordinates by adding half the
                // width, so both lists are compared on one axis. Example, width 400: binding at 0
                // from the centre is 200, dowel at 204 from the left is 204; with half sizes of 4,
                // [196,204] and [200,208] overlap and the warning names binding 1 and dowel 1.
                if (bndFur.dimensionTypeBnd == 2) center = m_width / 2;
                if (bndFur.dimensionTypeDowel == 2) world = m_width / 2;
                else world = 0;
                for (int i = 0; i < bndFur.bindingPos.Length; i++)
                {
                    double v1 = center + bndFur.bindingPos[i];
                    for (int j = 0; j < bndFur.dowelPos.Length; j++)
                    {
                        double v2 = world + bndFur.dowelPos[j];
                        if (isInside(v1, v2, bnd, bdw))
                        {
                            // On the first overlap, focus is pulled back and base.OnLeave is
                            // skipped, so the Leave event is not raised; further overlapping pairs
                            // are not reported.
                            this.Focus();
                            MessageBox.Show(this, msg[0] + (i + 1) + msg[1]
                                + (j + 1) + msg[2], ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
            }
            base.OnLeave(e);
        }
        #endregion обработчики событий
    }
}

/*
 * Lets the user build a deep shelving unit as an ordered list of named sections, then insert it
 * into the bCAD drawing or update an existing one. getSection reads the controls into the scratch
 * section m_curSec, butSet_click copies it into the list, and choosing a list item loads it back
 * through setSection. _existSecSet is raised around every selection change made in code, so
 * listBoxItems_selectedIndexChanged does not reload the controls during that change. If
 * setShelving is called before the form is shown, m_tf is set and the form is in update mode. On
 * closing, the section parameters, angle step and direction are saved for the next session.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using bCAD_Controls;
using CyteRel.bCAD4;
using SydeVia.Properties;

namespace drarebex.sydevia.shelving
{
    public class DeepShelvingForm : Form
    {
        private const string REG_ANGLE = "InsertAngleDelta";
        private const string REG_DIR = "InsertDirection";
        private const string ERR_NEED_NAME = "Необходимо ввести наименование секции";
        private const string ERR_EXIST_NAME = "Секция с таким наименованием уже существует";
        private const string CONFIRM_DELETE = "Вы действительно хотите удалить секцию: ";
        /// <summary>
        /// Raised while code changes the list selection, so listBoxItems_selectedIndexChanged
        /// returns early and leaves the controls as they are.
        /// </summary>
        private bool _existSecSet;
        /// <summary>
        /// Scratch section that mirrors the controls. It is filled by getSection before it is
        /// copied into the list, and it is saved on closing.
        /// </summary>
        private SectionDeep m_curSec;
        /// <summary>
        /// Counter for default section names. It only grows, so a name freed by deleting a section
        /// below it is not offered again.
        /// </summary>
        private int m_nextIdx;
        private CyteRel.bCAD4.bCADEditor m_ctxt;
        /// <summary>
        /// Stays null in insert mode. setShelving sets it together with m_existId, and
        /// butInsert_click then updates that existing shelving instead of inserting a new one.
        /// </summary>
        private CyteRel.bCAD4.Tform m_tf;
        private RadioButton rbtLeftDir;
        private RadioButton rbtRightDir;
        private ToolTip toolTip;
        private int m_existId;
        /// <summary>
        /// Created only on the insert path of butInsert_click and kept after the form closes, so
        /// the caller can reach the editor that places the phantom.
        /// </summary>
        public InsertEditor _editor;

        internal Button butInsert;
        internal Button butExit;
        internal BreakLine breakLine2;
        internal Label lblAngStep;
        internal ComboBox cboAngStep;
        internal Button butDelete;
        internal Button butRename;
        internal Button butMoveDw;
        internal Button butMoveUp;
        internal Button butSet;
        internal ListBox listBoxItems;
        internal GroupBox groupBox1;
        internal GroupBox groupBox3;
        internal CheckBox chBoxAddPlinth;
        internal CheckBox chBoxAddShelf;
        internal CheckBox chkBotPriceholder;
        internal Label label17;
        internal NumericUpDown udBackPanelSolid420Qty;
        internal Label lblBackPanelSolid210Qty;
        internal NumericUpDown udBackPanelSolid210Qty;
        internal CheckBox chkShelf750Priceholder;
        internal NumericUpDown udShelf750Qty;
        internal Label label9;
        internal Label lblName;
        internal TextBox edtName;
        internal Button butNextName;
        internal GroupBox groupBox5;
        internal CheckBox chBoxAddPlug;
        internal Label label2;
        internal ComboBox cboH;
        internal Label label3;
        internal Label label4;
        internal ComboBox cboW;
        internal Label label5;
        internal Label label8;
        internal ComboBox cboColor;
        internal GroupBox groupBox2;

        public DeepShelvingForm(bCADEditor ctxt)
            : base()
        {
            // InitializeComponent must run before init, because init fills and selects controls
            // that it creates.
            initForm();
            m_ctxt = ctxt;
            init();
        }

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

        private void init()
        {
            m_tf = null;
            m_existId = -1;
            _existSecSet = false;
            m_nextIdx = 1;
            // The height list shows only the heights whose indexes are listed in DEEP_H_IDX.
            // Because of this, setSection maps a stored height to a combo index with
            // findHeightCboIndex instead of using it directly.
            for (int i = 0; i < ShelvingConst.DEEP_H_IDX.Length; i++)
            {
                this.cboH.Items.Add(ShelvingConst.H[ShelvingConst.DEEP_H_IDX[i]]);
            }
            for (int i = 0; i < ShelvingConst.W.Length; i++)
            {
                this.cboW.Items.Add(ShelvingConst.W[i]);
            }
            addColorItems();
            // The combos are filled before the saved section is applied, because setSection sets
            // SelectedIndex and that needs items. If any stored value is out of range for the
            // controls, the catch falls back to the values of a new SectionDeep.
            this.m_curSec = SectionDeep.fromRegistry();
            try
            {
                setSection(this.m_curSec);
            }
            catch (Exception)
            {
                this.m_curSec = new SectionDeep();
                setSection(this.m_curSec);
            }
            setShelvingButtonState();
            // Restores angle step and direction. edtName then gets the first free default name,
            // which is "Секция 1" while the list is empty.
            fromRegistry();
            this.edtName.Text = getSectionNextName();
        }

        /// <summary>
        /// Запись установленного состояния формы в настройки
        /// </summary>
        private void toRegistry()
        {
            // Stores the angle step as a combo index, so fromRegistry can only restore it
            // correctly while cboAngStep keeps the same six items in the same order.
            Briririx.Default.DeepAngleIndex = this.cboAngStep.SelectedIndex;
            Briririx.Default.DeepLeftDir = this.rbtLeftDir.Checked;
            Briririx.Default.Save();
        }
        private void fromRegistry()
        {
            this.cboAngStep.SelectedIndex = Briririx.Default.DeepAngleIndex;
            this.rbtLeftDir.Checked = Briririx.Default.DeepLeftDir;
        }
        private void addColorItems()
        {
            this.cboColor.Items.Add(ColorItem.RAL_3002);
            this.cboColor.Items.Add(ColorItem.RAL_5005);
            this.cboColor.Items.Add(ColorItem.RAL_9022);
            this.cboColor.Items.Add(ColorItem.RAL_1018);
            this.cboColor.Items.Add(ColorItem.RAL_6029);
        }

        /***********************************************************
         * установка параметров вставляемого стеллажа редактирования 
         * при назначении уже существующего стеллажа
         ***********************************************************/
        public virtual void setShelving(DeepShelving shelving)
        {
            // If there are no sections, m_tf is left null and the form stays in insert mode.
            ShelvingSection[] secs = shelving.getSections();
            if (secs != null)
            {
                m_tf = shelving.m_tf;
                m_existId = shelving.m_id;
                this.listBoxItems.Items.Clear();
                this.listBoxItems.Items.AddRange(secs);
                // Selecting the first item fires listBoxItems_selectedIndexChanged, which loads
                // that section into the controls and name box.
                this.listBoxItems.SelectedIndex = 0;
            }
            return;
        }

        /********************************
         * Установка параметров секции 
         * Используется при выводе формы:
         *  - последняя секция стеллажа
         *  - текущая секция список секций стелажа
         *********************************/
        private void setSection(SectionDeep sec)
        {
            // Height is set first. Its SelectedIndexChanged handler sets the back-panel maximums
            // and default counts, and the stored counts assigned below then overwrite those
            // defaults.
            this.cboH.SelectedIndex = ShelvingConst.findHeightCboIndex(sec.m_h, this.cboH);
            this.cboW.SelectedIndex = sec.m_w;
            this.cboColor.SelectedIndex = sec.m_color;
            this.chBoxAddPlug.Checked = sec.m_topPlug;
            this.chBoxAddPlinth.Checked = sec.m_botPlinth;
            this.chBoxAddShelf.Checked = sec.m_botShelf;
            // NumericUpDown.Value throws when given a value outside Minimum..Maximum. Such an
            // exception here, or from the combo indexes above, reaches the catch in init.
            this.udShelf750Qty.Value = sec.m_shelf750Qty;
            this.chkShelf750Priceholder.Checked = sec.m_shelf750PriceHolder;
            // An out-of-range back-panel count is replaced with the maximum for the current
            // height, and the new value is written back into sec. For example, a stored 9 with a
            // maximum of 4 becomes 4.
            if (sec.m_backSolid420Qty < this.udBackPanelSolid420Qty.Minimum ||
                sec.m_backSolid420Qty > this.udBackPanelSolid420Qty.Maximum)
            {
                sec.m_backSolid420Qty = (int)this.udBackPanelSolid420Qty.Maximum;
            }
            if (sec.m_backSolid210Qty < this.udBackPanelSolid210Qty.Minimum ||
                sec.m_backSolid210Qty > this.udBackPanelSolid210Qty.Maximum)
            {
                sec.m_backSolid210Qty = (int)this.udBackPanelSolid210Qty.Maximum;
            }

            this.udBackPanelSolid420Qty.Value = sec.m_backSolid420Qty;
            this.udBackPanelSolid210Qty.Value = sec.m_backSolid210Qty;
            this.udShelf750Qty.Value = sec.m_shelf750Qty;
            this.chkShelf750Priceholder.Checked = sec.m_shelf750PriceHolder;
            // Called directly because CheckedChanged only fires when the value changes. Without
            // this call, the bottom price-holder toggle could stay enabled or disabled to match an
            // older state.
            this.chBoxAddShelf_checkedChanged(this.chBoxAddShelf, EventArgs.Empty);
        }

        /********************************
         * Получение параметров секции 
         * Используется при изменении секции
         **********************************/
        private void getSection(SectionDeep sec)
        {
            // H_VALUE is read from the selected HeightObject, not the combo index, because the
            // height list is a filtered subset. Width and colour are stored as combo indexes.
            sec.m_h = ((HeightObject)(this.cboH.SelectedItem)).H_VALUE;
            sec.m_w = this.cboW.SelectedIndex;
            // These fields are fixed by the form and not taken from any control. The perforated
            // panel counts are always zero for sections built here.
            sec.m_type = 6;
            sec.m_color = this.cboColor.SelectedIndex;
            sec.m_topPlug = this.chBoxAddPlug.Checked;
            sec.m_setHorzSupport = true;

            sec.m_botD = 4;
            sec.m_botPlinth = this.chBoxAddPlinth.Checked;
            sec.m_botShelf = this.chBoxAddShelf.Checked;
            sec.m_shelf750Qty = (int)this.udShelf750Qty.Value;
            sec.m_shelf750PriceHolder = this.chkShelf750Priceholder.Checked;

            sec.m_backSolid420Qty = (int)this.udBackPanelSolid420Qty.Value;
            sec.m_backSolid210Qty = (int)this.udBackPanelSolid210Qty.Value;
            sec.m_backPerforated420Qty = 0;
            sec.m_backPerforated210Qty = 0;
            sec.m_shelf750Qty = (int)this.udShelf750Qty.Value;
            sec.m_shelf750PriceHolder = this.chkShelf750Priceholder.Checked;
        }

        /********************************
         * Разрешенное состояние кнопок стелажа 
         **********************************/
        private void setShelvingButtonState()
        {
            // Insert needs at least one section, because getShelving starts from item 0. Move
            // buttons are limited so that i + sign stays inside the list. For example, with 3
            // items and index 2 selected, only Move up is enabled.
            int count = this.listBoxItems.Items.Count;
            int idx = this.listBoxItems.SelectedIndex;
            this.butInsert.Enabled = count > 0;
            this.butDelete.Enabled = count > 0;
            this.butRename.Enabled = idx >= 0;
            this.butMoveDw.Enabled = count > 0 && idx < count - 1;
            this.butMoveUp.Enabled = count > 0 && idx > 0;
        }

        /********************************
         * Секция с заданным именем в списке секций 
         **********************************/
        private ShelvingSection getSectionWithName(string name)
        {
            for (int i = 0; i < this.listBoxItems.Items.Count; i++)
            {
                // Names are compared exactly, using each item's ToString, so case and spacing
                // matter. The first match is returned.
                if (name.Equals(this.listBoxItems.Items[i].ToString()))
                {
                    return (ShelvingSection)(this.listBoxItems.Items[i]);
                }
            }
            return null;
        }

        /********************************
         * Наименование cледующей секции 
         **********************************/
        private string getSectionNextName()
        {
            // Builds "Секция N" starting from m_nextIdx and skips names already in the list. For
            // example, if m_nextIdx is 1 and the list holds "Секция 1" and "Секция 2", the loop
            // stops at 3 and returns "Секция 3", and later calls start from 3.
            string name = "Секция" + ' ';
            while (getSectionWithName(name + m_nextIdx) != null)
            {
                m_nextIdx++;
            }
            return name + m_nextIdx;
        }

        /********************************
         * перемещает секцию вверх -1 вниз 1 
         **********************************/
        private void moveSelectedSection(int sign)
        {
            int i = this.listBoxItems.SelectedIndex;
            // The flag stops the remove, insert and reselect steps from loading the moved section
            // into the controls, so unsaved edits in the controls are kept.
            this._existSecSet = true;
            listBoxItems.BeginUpdate();
            object value = listBoxItems.SelectedItem;
            // Example: with i = 2 and sign = -1, the item is removed from index 2, inserted at
            // index 1 and reselected there. The button state guarantees that the target index
            // exists.
            listBoxItems.Items.RemoveAt(i);
            listBoxItems.Items.Insert(i + sign, value);
            listBoxItems.SelectedIndex = i + sign;
            listBoxItems.EndUpdate();
            setShelvingButtonState();
            this._existSecSet = false;
        }

        /********************************
         * Получение стелажа 
        **********************************/
        private SectionDeep getDeepShelving(int idx)
        {
            // Each list item is copied into a new SectionDeep, so linking the chain in getShelving
            // does not change the sections held by the list. SectionNumber records the item's
            // position in the list.
            ShelvingSection sec = (ShelvingSection)this.listBoxItems.Items[idx];
            SectionDeep sh = new SectionDeep();
            sh.copyFrom(sec);
            sh.m_name = string.Copy(sec.m_name);
            sh.SectionNumber = idx;
            return sh;
        }

        /// <summary>
        /// Builds a doubly linked chain of sections in list order, through Next and Prev, and
        /// stores its head in m_sec. The list must not be empty.
        /// </summary>
        private DeepShelving getShelving()
        {
            DeepShelving shelving = new DeepShelving();
            shelving.m_sec = getDeepShelving(0);
            ShelvingSection sec = shelving.m_sec;
            for (int i = 1; i < this.listBoxItems.Items.Count; i++)
            {
                sec.Next = getDeepShelving(i);
                sec.Next.Prev = sec;
                sec = sec.Next;
            }
            return shelving;
        }

        /********************************
         * Корректировка максимального количества элементов 
         **********************************/
        private void setBackSideCtrlState(int idx)
        {
            // Both tables are indexed by height value. A zero 210 mm count for that height
            // disables the 210 mm label and spinner.
            bool is210 = ShelvingConst.BACK_PANELS210_QTY[idx] != 0;
            this.lblBackPanelSolid210Qty.Enabled = is210;
            Utils.setControlEnabled(this.udBackPanelSolid210Qty, is210);
            // The counts are reset to the table values for the new height, so changing the height
            // discards counts the user typed.
            this.udBackPanelSolid420Qty.Value = ShelvingConst.BACK_PANELS420_QTY[idx];
            this.udBackPanelSolid210Qty.Value = ShelvingConst.BACK_PANELS210_QTY[idx];
            this.udBackPanelSolid210Qty.Enabled = is210;
            this.udBackPanelSolid210Qty.Enabled = is210;
        }

        /********************************
         * Процедуры-события формы 
         **********************************/
        private void chBoxAddShelf_checkedChanged(Object source, System.EventArgs e)
        {
            this.chkBotPriceholder.Enabled = this.chBoxAddShelf.Checked;
        }

        private void butBotPriceholder_click(Object source, System.EventArgs e)
        {
            // The price-holder check boxes are drawn as buttons, and their Click handlers invert
            // Checked.
            this.chkBotPriceholder.Checked = !this.chkBotPriceholder.Checked;
        }

        private void butShelf750Priceholder_click(Object source, System.EventArgs e)
        {
            this.chkShelf750Priceholder.Checked = !this.chkShelf750Priceholder.Checked;
        }

        private void cboH_selectedIndexChanged(Object source, System.EventArgs e)
        {
            int hVal = ((HeightObject)(this.cboH.SelectedItem)).H_VALUE;
            // Maximums are set before setBackSideCtrlState assigns the values, so those values
            // stay inside the new range.
            this.udBackPanelSolid420Qty.Maximum = ShelvingConst.BACK_PANELS420_QTY[hVal];
            this.udBackPanelSolid210Qty.Maximum = ShelvingConst.BACK_PANELS210_QTY[hVal];
            setBackSideCtrlState(hVal);
        }

        private void butDir_click(object source, EventArgs e)
        {
            // The two direction radio buttons are drawn as buttons, and this handler makes their
            // choice exclusive itself, checking the clicked one and clearing the other.
            RadioButton btn = source as RadioButton;
            if (btn == this.rbtLeftDir)
            {
                this.rbtLeftDir.Checked = true;
                this.rbtRightDir.Checked = false;
                return;
            }
            if (btn == this.rbtRightDir)
            {
                this.rbtRightDir.Checked = true;
                this.rbtLeftDir.Checked = false;
                return;
            }
        }
        private void but_keyDown(object source, KeyEventArgs e)
        {
            // Space on a focused direction button selects it, just as a click does.
            if (e.KeyData == Keys.Space)
            {
                this.butDir_click(source, e);
            }
        }
        private void cboColor_drawItem(object source,DrawItemEventArgs e)
        {
            // The combo asks for index -1 when there is no item to draw, so nothing is drawn.
            if (e.Index == -1)
                return;
            ColorItem item = (ColorItem)cboColor.Items[e.Index];
            Color color1= Color.FromArgb(item.R,item.G,item.B);
            Pen pen = new Pen(color1);
            HatchBrush brush = new HatchBrush(HatchStyle.Percent90, Color.FromArgb(item.R, item.G, item.B));
            SupportClass.GraphicsManager.manager.SetPen(e.Graphics, pen);

            // The hatch brush's foreground is the item's colour, so the swatch is filled with that
            // solid colour. The pen and brush are put into the graphics manager and read back
            // below.
            SupportClass.GraphicsManager.manager.SetBrush(e.Graphics, new SolidBrush(brush.ForegroundColor));
            SupportClass.GraphicsManager.manager.SetBackColor(e.Graphics, SystemColors.Window);
            // Clears the whole item with the window colour, then fills and outlines a swatch inset
            // by 2 pixels on each side, so a thin border of background shows around it.
            e.Graphics.FillRectangle(new SolidBrush(SupportClass.GraphicsManager.manager.GetBackColor(e.Graphics)), e.Bounds);
            e.DrawFocusRectangle();
            Rectangle rect = e.Bounds;
            rect.Inflate(-2, -2);
            e.Graphics.FillRectangle(SupportClass.GraphicsManager.manager.GetBrush(e.Graphics), rect);
            e.Graphics.DrawRectangle(SupportClass.GraphicsManager.manager.GetPen(e.Graphics), rect);
        }

        private void butDelete_click(Object source, System.EventArgs e)
        {
            if (MessageBox.Show(this, CONFIRM_DELETE + this.listBoxItems.SelectedItem,
                    this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            int idx = this.listBoxItems.SelectedIndex;
            this.listBoxItems.Items.RemoveAt(idx);
            // After the last item is removed, the selection moves to the new last item. For
            // example, deleting index 2 of 3 selects index 1. If the list becomes empty, idx
            // becomes -1 and the selection is cleared.
            if (idx >= this.listBoxItems.Items.Count)
            {
                idx = this.listBoxItems.Items.Count - 1;
            }
            this.listBoxItems.SelectedIndex = idx;
            setShelvingButtonState();
        }

        private void butRename_click(Object source, System.EventArgs e)
        {
            DesignationForm designationForm = new DesignationForm();
            designationForm.setErrorCaption_Text(this.Text);
            designationForm.Text = "Переименовать";
            designationForm.DataString = ((string)(this.listBoxItems.SelectedItem.ToString()));
            Utils.setModalFormLocation(designationForm, this);
            if (designationForm.ShowDialog(this) == DialogResult.OK)
            {
                string name = designationForm.DataString;
                // If the name is unchanged, nothing happens. A name that another section already
                // uses is rejected with a warning.
                if (name.Equals(this.listBoxItems.SelectedItem.ToString()))
                {
                    return;
                }
                if (getSectionWithName(name) != null)
                {
                    MessageBox.Show(this, ERR_EXIST_NAME, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                this._existSecSet = true;
                ShelvingSection sec = ((ShelvingSection)(this.listBoxItems.SelectedItem));
                sec.m_name = name;
                /*хак для прорисовки всех обозначений секций*/
                this.listBoxItems.Items[this.listBoxItems.SelectedIndex] = sec;
                this.listBoxItems.SelectedItem = sec;
                this._existSecSet = false;
            }
        }

        private void butMoveDw_click(System.Object source, System.EventArgs e)
        {
            moveSelectedSection(1);
        }

        private void butMoveUp_click(System.Object source, System.EventArgs e)
        {
            moveSelectedSection(-1);
        }

        private void butSet_click(System.Object source, System.EventArgs e)
        {
            // The name is trimmed before it is checked, so a name of only spaces is rejected as
            // empty.
            string name = this.edtName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show(this, ERR_NEED_NAME, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The existing section is looked up before the controls are read. A matching name
            // overwrites that section's parameters, and a new name adds a section.
            ShelvingSection sec = this.getSectionWithName(name);
            this.getSection(this.m_curSec);
            this._existSecSet = true;
            if (sec == null)
            {
                sec = new SectionDeep();
                sec.copyFrom(this.m_curSec);
                sec.m_name = name;
                this.listBoxItems.Items.Add(sec);
                this.listBoxItems.SelectedItem = sec;
                // After a section is added, the name box moves to the next free default name, so
                // pressing Set again adds another section instead of overwriting this one.
                this.butNextName_click(source, e);
            }
            else
            {
                sec.copyFrom(this.m_curSec);
                this.listBoxItems.SelectedItem = sec;
            }
            setShelvingButtonState();
            this._existSecSet = false;
        }

        private void listBoxItems_selectedIndexChanged(Object source, System.EventArgs e)
        {
            if (this._existSecSet)
            {
                return;
            }
            // If the selection is cleared, sec is null. The NullReferenceException this raises is
            // ignored, and the form keeps whatever was set before the failing step.
            ShelvingSection sec = ((ShelvingSection)(this.listBoxItems.SelectedItem));
            try
            {
                this.m_curSec.copyFrom(sec);
                setSection(this.m_curSec);
                this.edtName.Text = sec.m_name;
                setShelvingButtonState();
            }
            catch (System.NullReferenceException)
            {
            }
        }

        private void edt_leave(Object source, System.EventArgs e)
        {
        }
        private void butNextName_click(System.Object source, System.EventArgs e)
        {
            this.edtName.Text = getSectionNextName();
        }

        private void butInsert_click(System.Object source, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Resets the bCAD transform before the shelving is built.
            bCAD.setTformIdentity();
            DeepShelving shelving = getShelving();
            shelving.LeftDir = this.rbtLeftDir.Checked;
            // Update mode: the new sections are applied to the existing shelving with its stored
            // transform and id, and no interactive placement follows.
            if (this.m_tf != null)
            {
                shelving.m_tf = this.m_tf;
                shelving.m_id = this.m_existId;
                shelving.update(this.m_ctxt, false);
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            // Insert mode: the shelving is loaded with a new transform and the returned id is
            // passed to InsertEditor. The angle step is taken from ANGLE_DELTA at the combo's
            // index, so that table must stay in step with the six items in cboAngStep.
            int id = shelving.load(this.m_ctxt, new CyteRel.bCAD4.Tform());
            this.Cursor = Cursors.Arrow;
            this._editor = new InsertEditor(this.m_ctxt);
            _editor.AngleDelta = ShelvingConst.ANGLE_DELTA[this.cboAngStep.SelectedIndex];
            _editor.EditObjectsID(id);
            double[] p, f = { 0.0, 0.0, 0.0 };
            p = f;
            // The phantom starts at the origin. InsertEditor then uses the id to let the user
            // place and rotate it after the form closes.
            CyteRel.bCAD4.bCAD.setFantom(p, id);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void butExit_click(System.Object source, System.EventArgs e)
        {
            this.Close();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Runs on every close, including Exit, Escape and after Insert. The last parameters in
            // the controls become the defaults that SectionDeep.fromRegistry returns in the next
            // init.
            getSection(m_curSec);
            m_curSec.toRegistry();
            this.toRegistry();
            base.OnClosing(e);
        }

        private void DeepShelvingForm_keyDown(Object source, System.Windows.Forms.KeyEventArgs e)
        {
            // The form receives keys before its controls because InitializeComponent sets
            // KeyPreview. Ctrl+S acts as Set and Escape acts as Exit.
            if (e.KeyData == (Keys.S | Keys.Control))
            {
                this.butSet_click(this.butSet, e);
                return;
            }
            else if (e.KeyData == Keys.Space)
            {
                // Space is left unhandled, so it reaches the focused control, for example the
                // direction buttons' but_keyDown.
                e.Handled = false;
                return;
            }
            else if (e.KeyData == Keys.Escape)
            {
                e.Handled = true;
                this.butExit_click(source, e);
            }
        }

        private void initForm()
        {
            InitializeComponent();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(this.GetType());
            // Text and image are centred on the direction radio buttons, the list buttons, the
            // Next button and the price-holder toggles after the designer has created them.
            this.rbtLeftDir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtLeftDir.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtRightDir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtRightDir.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.butDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.butDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.butRename.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.butRename.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.butMoveDw.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.butMoveDw.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.butMoveUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.butMoveUp.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.butSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.butSet.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkBotPriceholder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkBotPriceholder.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkShelf750Priceholder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkShelf750Priceholder.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.butNextName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.butNextName.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Container that owns the tooltip. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeepShelvingForm));
            this.butInsert = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.breakLine2 = new bCAD_Controls.BreakLine();
            this.lblAngStep = new System.Windows.Forms.Label();
            this.cboAngStep = new System.Windows.Forms.ComboBox();
            this.listBoxItems = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkBotPriceholder = new System.Windows.Forms.CheckBox();
            this.chBoxAddShelf = new System.Windows.Forms.CheckBox();
            this.chBoxAddPlinth = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.udBackPanelSolid210Qty = new System.Windows.Forms.NumericUpDown();
            this.lblBackPanelSolid210Qty = new System.Windows.Forms.Label();
            this.udBackPanelSolid420Qty = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.udShelf750Qty = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.edtName = new System.Windows.Forms.TextBox();
            this.butNextName = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cboColor = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboW = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboH = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chBoxAddPlug = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkShelf750Priceholder = new System.Windows.Forms.CheckBox();
            this.rbtRightDir = new System.Windows.Forms.RadioButton();
            this.rbtLeftDir = new System.Windows.Forms.RadioButton();
            this.butSet = new System.Windows.Forms.Button();
            this.butMoveUp = new System.Windows.Forms.Button();
            this.butMoveDw = new System.Windows.Forms.Button();
            this.butRename = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udBackPanelSolid210Qty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udBackPanelSolid420Qty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udShelf750Qty)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // butInsert
            // 
            this.butInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butInsert.Image = global::SydeVia.Properties.Resources.Check_x32;
            this.butInsert.Location = new System.Drawing.Point(8, 230);
            this.butInsert.Name = "butInsert";
            this.butInsert.Size = new System.Drawing.Size(40, 40);
            this.butInsert.TabIndex = 6;
            this.toolTip.SetToolTip(this.butInsert, "Вставить");
            this.butInsert.Click += new System.EventHandler(this.butInsert_click);
            // 
            // butExit
            // 
            this.butExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butExit.Image = global::SydeVia.Properties.Resources.LogOut_x32;
            this.butExit.Location = new System.Drawing.Point(54, 230);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(40, 40);
            this.butExit.TabIndex = 7;
            this.toolTip.SetToolTip(this.butExit, "Выход");
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // breakLine2
            // 
            this.breakLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.breakLine2.Location = new System.Drawing.Point(8, 216);
            this.breakLine2.Name = "breakLine2";
            this.breakLine2.Size = new System.Drawing.Size(656, 8);
            this.breakLine2.TabIndex = 8;
            this.breakLine2.TabStop = false;
            this.breakLine2.Text = "breakLine2";
            // 
            // lblAngStep
            // 
            this.lblAngStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAngStep.Location = new System.Drawing.Point(540, 246);
            this.lblAngStep.Name = "lblAngStep";
            this.lblAngStep.Size = new System.Drawing.Size(70, 16);
            this.lblAngStep.TabIndex = 12;
            this.lblAngStep.Text = "Шаг по углу";
            // 
            // cboAngStep
            // 
            this.cboAngStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboAngStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAngStep.Items.AddRange(new object[] {
            "5°",
            "10°",
            "15°",
            "30°",
            "45°",
            "90°"});
            this.cboAngStep.Location = new System.Drawing.Point(616, 243);
            this.cboAngStep.Name = "cboAngStep";
            this.cboAngStep.Size = new System.Drawing.Size(44, 21);
            this.cboAngStep.TabIndex = 21;
            // 
            // listBoxItems
            // 
            this.listBoxItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxItems.IntegralHeight = false;
            this.listBoxItems.Location = new System.Drawing.Point(8, 8);
            this.listBoxItems.Name = "listBoxItems";
            this.listBoxItems.Size = new System.Drawing.Size(160, 167);
            this.listBoxItems.TabIndex = 11;
            this.listBoxItems.SelectedIndexChanged += new System.EventHandler(this.listBoxItems_selectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chkBotPriceholder);
            this.groupBox1.Controls.Add(this.chBoxAddShelf);
            this.groupBox1.Controls.Add(this.chBoxAddPlinth);
            this.groupBox1.Location = new System.Drawing.Point(176, 128);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(120, 80);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Оформление низа";
            // 
            // chkBotPriceholder
            // 
            this.chkBotPriceholder.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkBotPriceholder.Image = global::SydeVia.Properties.Resources.PriceHolder;
            this.chkBotPriceholder.Location = new System.Drawing.Point(80, 48);
            this.chkBotPriceholder.Name = "chkBotPriceholder";
            this.chkBotPriceholder.Size = new System.Drawing.Size(24, 24);
            this.chkBotPriceholder.TabIndex = 2;
            this.chkBotPriceholder.Click += new System.EventHandler(this.butBotPriceholder_click);
            // 
            // chBoxAddShelf
            // 
            this.chBoxAddShelf.Location = new System.Drawing.Point(16, 48);
            this.chBoxAddShelf.Name = "chBoxAddShelf";
            this.chBoxAddShelf.Size = new System.Drawing.Size(60, 23);
            this.chBoxAddShelf.TabIndex = 1;
            this.chBoxAddShelf.Text = "Полка";
            this.chBoxAddShelf.CheckedChanged += new System.EventHandler(this.chBoxAddShelf_checkedChanged);
            // 
            // chBoxAddPlinth
            // 
            this.chBoxAddPlinth.Location = new System.Drawing.Point(16, 24);
            this.chBoxAddPlinth.Name = "chBoxAddPlinth";
            this.chBoxAddPlinth.Size = new System.Drawing.Size(72, 23);
            this.chBoxAddPlinth.TabIndex = 0;
            this.chBoxAddPlinth.Text = "Плинтус";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.udBackPanelSolid210Qty);
            this.groupBox3.Controls.Add(this.lblBackPanelSolid210Qty);
            this.groupBox3.Controls.Add(this.udBackPanelSolid420Qty);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Location = new System.Drawing.Point(304, 128);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(176, 80);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Панель задняя (штук)";
            // 
            // udBackPanelSolid210Qty
            // 
            this.udBackPanelSolid210Qty.InterceptArrowKeys = false;
            this.udBackPanelSolid210Qty.Location = new System.Drawing.Point(120, 48);
            this.udBackPanelSolid210Qty.Name = "udBackPanelSolid210Qty";
            this.udBackPanelSolid210Qty.Size = new System.Drawing.Size(50, 21);
            this.udBackPanelSolid210Qty.TabIndex = 5;
            this.udBackPanelSolid210Qty.TabStop = false;
            this.udBackPanelSolid210Qty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udBackPanelSolid210Qty.ThousandsSeparator = true;
            // 
            // lblBackPanelSolid210Qty
            // 
            this.lblBackPanelSolid210Qty.Location = new System.Drawing.Point(16, 51);
            this.lblBackPanelSolid210Qty.Name = "lblBackPanelSolid210Qty";
            this.lblBackPanelSolid210Qty.Size = new System.Drawing.Size(104, 16);
            this.lblBackPanelSolid210Qty.TabIndex = 3;
            this.lblBackPanelSolid210Qty.Text = "Сплошная 210 мм";
            // 
            // udBackPanelSolid420Qty
            // 
            this.udBackPanelSolid420Qty.InterceptArrowKeys = false;
            this.udBackPanelSolid420Qty.Location = new System.Drawing.Point(120, 24);
            this.udBackPanelSolid420Qty.Name = "udBackPanelSolid420Qty";
            this.udBackPanelSolid420Qty.Size = new System.Drawing.Size(50, 21);
            this.udBackPanelSolid420Qty.TabIndex = 2;
            this.udBackPanelSolid420Qty.TabStop = false;
            this.udBackPanelSolid420Qty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udBackPanelSolid420Qty.ThousandsSeparator = true;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(16, 27);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(104, 16);
            this.label17.TabIndex = 0;
            this.label17.Text = "Сплошная 420 мм";
            // 
            // udShelf750Qty
            // 
            this.udShelf750Qty.InterceptArrowKeys = false;
            this.udShelf750Qty.Location = new System.Drawing.Point(88, 24);
            this.udShelf750Qty.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.udShelf750Qty.Name = "udShelf750Qty";
            this.udShelf750Qty.Size = new System.Drawing.Size(50, 21);
            this.udShelf750Qty.TabIndex = 2;
            this.udShelf750Qty.TabStop = false;
            this.udShelf750Qty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udShelf750Qty.ThousandsSeparator = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 27);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Полка 750 мм";
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Location = new System.Drawing.Point(184, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(88, 16);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Наименование";
            // 
            // edtName
            // 
            this.edtName.AcceptsReturn = true;
            this.edtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edtName.Location = new System.Drawing.Point(272, 8);
            this.edtName.MaxLength = 0;
            this.edtName.Name = "edtName";
            this.edtName.Size = new System.Drawing.Size(354, 21);
            this.edtName.TabIndex = 1;
            // 
            // butNextName
            // 
            this.butNextName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butNextName.Image = global::SydeVia.Properties.Resources.Next;
            this.butNextName.Location = new System.Drawing.Point(640, 9);
            this.butNextName.Name = "butNextName";
            this.butNextName.Size = new System.Drawing.Size(20, 20);
            this.butNextName.TabIndex = 2;
            this.butNextName.Click += new System.EventHandler(this.butNextName_click);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.cboColor);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.cboW);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.cboH);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.chBoxAddPlug);
            this.groupBox5.Location = new System.Drawing.Point(176, 32);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(488, 84);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Секция";
            // 
            // cboColor
            // 
            this.cboColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColor.Location = new System.Drawing.Point(408, 21);
            this.cboColor.Name = "cboColor";
            this.cboColor.Size = new System.Drawing.Size(64, 22);
            this.cboColor.TabIndex = 7;
            this.cboColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_drawItem);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(304, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 16);
            this.label8.TabIndex = 6;
            this.label8.Text = "Цвет элементов";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(264, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 16);
            this.label5.TabIndex = 5;
            this.label5.Text = "мм";
            // 
            // cboW
            // 
            this.cboW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboW.Location = new System.Drawing.Point(208, 21);
            this.cboW.Name = "cboW";
            this.cboW.Size = new System.Drawing.Size(48, 21);
            this.cboW.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(160, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Длина";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(120, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "мм";
            // 
            // cboH
            // 
            this.cboH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboH.Location = new System.Drawing.Point(64, 21);
            this.cboH.Name = "cboH";
            this.cboH.Size = new System.Drawing.Size(48, 21);
            this.cboH.TabIndex = 1;
            this.cboH.SelectedIndexChanged += new System.EventHandler(this.cboH_selectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Высота";
            // 
            // chBoxAddPlug
            // 
            this.chBoxAddPlug.Location = new System.Drawing.Point(16, 52);
            this.chBoxAddPlug.Name = "chBoxAddPlug";
            this.chBoxAddPlug.Size = new System.Drawing.Size(192, 23);
            this.chBoxAddPlug.TabIndex = 8;
            this.chBoxAddPlug.Text = "Установить заглушку на стойке";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.chkShelf750Priceholder);
            this.groupBox2.Controls.Add(this.udShelf750Qty);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(488, 128);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(176, 80);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Полки";
            // 
            // chkShelf750Priceholder
            // 
            this.chkShelf750Priceholder.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkShelf750Priceholder.Image = global::SydeVia.Properties.Resources.PriceHolder;
            this.chkShelf750Priceholder.Location = new System.Drawing.Point(144, 24);
            this.chkShelf750Priceholder.Name = "chkShelf750Priceholder";
            this.chkShelf750Priceholder.Size = new System.Drawing.Size(24, 24);
            this.chkShelf750Priceholder.TabIndex = 3;
            this.chkShelf750Priceholder.Click += new System.EventHandler(this.butShelf750Priceholder_click);
            // 
            // rbtRightDir
            // 
            this.rbtRightDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtRightDir.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtRightDir.Image = global::SydeVia.Properties.Resources.RightDir;
            this.rbtRightDir.Location = new System.Drawing.Point(438, 230);
            this.rbtRightDir.Name = "rbtRightDir";
            this.rbtRightDir.Size = new System.Drawing.Size(59, 40);
            this.rbtRightDir.TabIndex = 23;
            this.rbtRightDir.TabStop = true;
            this.rbtRightDir.UseVisualStyleBackColor = true;
            this.rbtRightDir.Click += new System.EventHandler(this.butDir_click);
            this.rbtRightDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.but_keyDown);
            // 
            // rbtLeftDir
            // 
            this.rbtLeftDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtLeftDir.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtLeftDir.Image = global::SydeVia.Properties.Resources.LeftDir;
            this.rbtLeftDir.Location = new System.Drawing.Point(373, 230);
            this.rbtLeftDir.Name = "rbtLeftDir";
            this.rbtLeftDir.Size = new System.Drawing.Size(59, 40);
            this.rbtLeftDir.TabIndex = 22;
            this.rbtLeftDir.TabStop = true;
            this.rbtLeftDir.UseVisualStyleBackColor = true;
            this.rbtLeftDir.Click += new System.EventHandler(this.butDir_click);
            this.rbtLeftDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.but_keyDown);
            // 
            // butSet
            // 
            this.butSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butSet.Image = global::SydeVia.Properties.Resources.set;
            this.butSet.Location = new System.Drawing.Point(144, 185);
            this.butSet.Name = "butSet";
            this.butSet.Size = new System.Drawing.Size(23, 23);
            this.butSet.TabIndex = 17;
            this.butSet.Click += new System.EventHandler(this.butSet_click);
            // 
            // butMoveUp
            // 
            this.butMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butMoveUp.Image = global::SydeVia.Properties.Resources.MoveUp;
            this.butMoveUp.Location = new System.Drawing.Point(92, 185);
            this.butMoveUp.Name = "butMoveUp";
            this.butMoveUp.Size = new System.Drawing.Size(23, 23);
            this.butMoveUp.TabIndex = 16;
            this.butMoveUp.Click += new System.EventHandler(this.butMoveUp_click);
            // 
            // butMoveDw
            // 
            this.butMoveDw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butMoveDw.Image = global::SydeVia.Properties.Resources.MoveDw;
            this.butMoveDw.Location = new System.Drawing.Point(64, 185);
            this.butMoveDw.Name = "butMoveDw";
            this.butMoveDw.Size = new System.Drawing.Size(23, 23);
            this.butMoveDw.TabIndex = 15;
            this.butMoveDw.Click += new System.EventHandler(this.butMoveDw_click);
            // 
            // butRename
            // 
            this.butRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butRename.Image = global::SydeVia.Properties.Resources.rename;
            this.butRename.Location = new System.Drawing.Point(36, 185);
            this.butRename.Name = "butRename";
            this.butRename.Size = new System.Drawing.Size(23, 23);
            this.butRename.TabIndex = 14;
            this.butRename.Click += new System.EventHandler(this.butRename_click);
            // 
            // butDelete
            // 
            this.butDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butDelete.Image = global::SydeVia.Properties.Resources.Delete_r_g;
            this.butDelete.Location = new System.Drawing.Point(8, 185);
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new System.Drawing.Size(23, 23);
            this.butDelete.TabIndex = 13;
            this.butDelete.Click += new System.EventHandler(this.butDelete_click);
            // 
            // DeepShelvingForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(672, 286);
            this.Controls.Add(this.rbtRightDir);
            this.Controls.Add(this.rbtLeftDir);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.butNextName);
            this.Controls.Add(this.edtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.listBoxItems);
            this.Controls.Add(this.butSet);
            this.Controls.Add(this.butMoveUp);
            this.Controls.Add(this.butMoveDw);
            this.Controls.Add(this.butRename);
            this.Controls.Add(this.butDelete);
            this.Controls.Add(this.cboAngStep);
            this.Controls.Add(this.lblAngStep);
            this.Controls.Add(this.breakLine2);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butInsert);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(688, 324);
            this.Name = "DeepShelvingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Стелаж увеличенной выкладки";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DeepShelvingForm_keyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udBackPanelSolid210Qty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udBackPanelSolid420Qty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udShelf750Qty)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}

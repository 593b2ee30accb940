/*
 * Dialog that sets up a cash-desk box and then either inserts one or more copies into the bCAD
 * drawing or rewrites an existing one. The constructor builds the controls. init then restores
 * saved choices and fills the type list. Picking a type fills the model list, and picking a model
 * pushes that Stream's option flags into the checkboxes and scanner combos through setCashDesk. On
 * the insert button, getCashDeskForInsert turns combo indexes and checkboxes back into the
 * Stream's numeric codes, and insertCashDesk loads, copies, spaces and rotates the boxes. A
 * non-null m_editStream makes that button update the edited object instead of inserting new ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using CyteRel.bCAD4;

namespace drarebex.sydevia.cashdesk
{
    public class CashdeskForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The order of calls matters. Controls must exist before _cashDeskData is set, and
        /// _cashDeskData must be set before init, because init ends in fillCboTypes, which reads
        /// Patterns and Items. m_ctxt is only needed later, by the insert and update paths.
        /// </summary>
        public CashdeskForm(bCADEditor ctxt, CashDeskData cashDeskData)
        {
            initForm();
            _cashDeskData = cashDeskData;
            init();
            m_ctxt = ctxt;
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

        /// <summary>
        /// The selection handlers are already attached by InitializeComponent, so each
        /// SelectedIndex set here runs them. fillCboTypes comes last so that selecting a type, and
        /// with it the first model, happens after the color, material, direction and separator
        /// combos have their items and selections. dirButtons must be built before butDir_click,
        /// which walks it.
        /// </summary>
        void init()
        {
            dirButtons = new RadioButton[] { rbtZPlusDir, rbtZMinusDir, rbtXPlusDir, rbtXMinusDir };
            m_editStream = null;
            m_thingSepQty = 1;
            m_cashDeskQty = 1;
            m_distance = SydeVia.Settings.Default.CashdeskDistance;
            edtThingSepQty.Text = m_thingSepQty.ToString();
            edtQty.Text = m_cashDeskQty.ToString();
            edtDistance.Text = m_distance.ToString();
            addColorItems();
            dirButton = SydeVia.Settings.Default.CashdeskDirButton;
            // Runs the same logic as a user click to check the saved exit-direction button and
            // record its index in dirButton.
            butDir_click(dirButtons[dirButton], EventArgs.Empty);
            bool right = SydeVia.Settings.Default.CashdeskRightDir;
            butInsertDir_click(right ? rbtRightDir : rbtLeftDir, EventArgs.Empty);
            int index = SydeVia.Settings.Default.CashdeskColorIndex;
            // Saved indexes at or beyond the item count fall back to the first entry. For example,
            // a stored color index of 7 against the five colors added above selects index 0.
            cboColor.SelectedIndex = (index < cboColor.Items.Count) ?
                index : 0;
            int materialIndex = SydeVia.Settings.Default.CashdeskMaterialIndex;
            cboMaterial.SelectedIndex = (materialIndex < cboMaterial.Items.Count) ?
                materialIndex : 0;
            cboDir.SelectedIndex = 0;
            cboThingSepType.SelectedIndex = 0;
            fillCboTypes();
        }
        /// <summary>
        /// Takes the first token of the stored name, split by the tokenizer on "VR", and trims it.
        /// getFullName builds names as the bare model name followed by " VRN" or " VRL", so this
        /// recovers the bare name that setEditCashDesk matches against the model list.
        /// </summary>
        string getConstStreamName(Stream cd)
        {
            SupportClass.Tokenizer tok = new SupportClass.Tokenizer(cd._name, "VR", false);
            return tok.NextToken().Trim();
        }
        /// <summary>
        /// Puts the form into edit mode for an existing box. Selecting the type whose pattern has
        /// the same Guid refills cboModel through cboType_selectedIndexChanged. The model is then
        /// found by its bare name. setCashDesk(cd, true) runs after both selections, because the
        /// selection handlers call setCashDesk with false and would not copy cd's own values.
        /// m_editStream is assigned last, and from then on butInsert_click updates instead of
        /// inserting.
        /// </summary>
        public virtual void setEditCashDesk(Stream cd)
        {
            Guid editID = cd._guid;
            int i;
            for (i = 0; i < _cashDeskData.Patterns.Count; i++)
            {
                Stream s = (Stream)_cashDeskData.Patterns[i];
                Guid sID = s._guid;
                if (sID == editID)
                {
                    cboType.SelectedIndex = i;
                    break;
                }
            }
            string constName = getConstStreamName(cd);
            for (i = 0; i < cboModel.Items.Count; i++)
            {
                if (((Stream)cboModel.Items[i])._name.Equals(constName))
                {
                    cboModel.SelectedIndex = i;
                    break;
                }
            }
            setCashDesk(cd, true);
            m_editStream = cd;

        }
        /// <summary>
        /// Order matters: setCashDesk finds a color by position in this list, and the saved
        /// CashdeskColorIndex refers to these positions.
        /// </summary>
        private void addColorItems()
        {
            cboColor.Items.Add(ColorItem.RAL_3002);
            cboColor.Items.Add(ColorItem.RAL_5005);
            cboColor.Items.Add(ColorItem.RAL_9022);
            cboColor.Items.Add(ColorItem.RAL_1018);
            cboColor.Items.Add(ColorItem.RAL_6029);
        }
        /// <summary>
        /// cboType positions equal indexes into both Patterns and Items, which
        /// cboType_selectedIndexChanged and getSelectedCashDesk rely on. Setting SelectedIndex at
        /// the end raises the type handler and fills the models.
        /// </summary>
        private void fillCboTypes()
        {
            int i;
            for (i = 0; i < _cashDeskData.Patterns.Count; i++)
            {
                Stream s = (Stream)_cashDeskData.Patterns[i];
                cboType.Items.Add(s.BaseName);
            }
            int index = SydeVia.Settings.Default.CashDeskTypeIndex;
            if (index < cboType.Items.Count)
                cboType.SelectedIndex = index;
            else
                cboType.SelectedIndex = 0;
        }
        /// <summary>
        /// Enables each option control from the Stream's capability flags and reloads the scanner
        /// combos. When setSpecificValues is false, only availability changes and the user's
        /// current choices stay. When it is true, the Stream's stored codes are mapped back to
        /// combo positions, the reverse of the get* methods. For example, m_material 2 selects the
        /// second material and any other value selects the first.
        /// </summary>
        private void setCashDesk(Stream cd, bool setSpecificValues)
        {
            chBoxAddThingSep.Enabled = cd.m_thingSepEn;
            chBoxAddFence.Enabled = cd.m_fenceEn;
            chBoxAddNumber.Enabled = cd.m_cashdeskNumberEn;
            chBoxShelfTblCnv.Enabled = cd.m_shelfTblCnvEn;
            chBoxAddStorageShelf.Enabled = cd.m_shelfStorageEn;
            chBoxAddCashdeskProt.Enabled = cd.m_cashdeskProtectionEn;
            lblScannerCase.Enabled = cd.m_scannerCaseEn;
            Utils.setControlEnabled(cboScannerCase, cd.m_scannerCaseEn);
            fillScannerCaseCbo(cd, setSpecificValues);
            fillScannerProtectionCbo(cd, setSpecificValues);
            setScannerProtEn(cd);
            if (!setSpecificValues)
                return;

            switch (cd.m_material)
            {
                case 2:
                    cboMaterial.SelectedIndex = 1;
                    break;
                default:
                    cboMaterial.SelectedIndex = 0;
                    break;
            }
            // m_type 1 selects cboDir index 1 and anything else selects index 0. This matches
            // getType, which returns 2 for index 0 and 1 for index 1.
            switch (cd.m_type)
            {
                case 1:
                    cboDir.SelectedIndex = 1;
                    break;
                default:
                    cboDir.SelectedIndex = 0;
                    break;
            }
            int colorIndex;
            // If no color item equals m_color, the current color selection is left unchanged.
            for (colorIndex = 0; colorIndex < cboColor.Items.Count; colorIndex++)
                if (((ColorItem)cboColor.Items[colorIndex]).Equals(cd.m_color))
                {
                    cboColor.SelectedIndex = colorIndex;
                    break;
                }
            chBoxAddThingSep.Checked = cd.m_thingSepEn;
            edtThingSepQty.Text = cd.m_thingSepQty.ToString();
            switch (cd.m_thingSepType)
            {
                case 1:
                    cboThingSepType.SelectedIndex = 1;
                    break;
                default:
                    cboThingSepType.SelectedIndex = 0;
                    break;
            }

            // The checked state of the separator box ends up taken from m_setThingSep. Setting
            // Checked raises chBoxAddThingSep_checkedChanged, which enables or disables the
            // separator type and quantity controls to match.
            chBoxAddThingSep.Checked = cd.m_setThingSep;
            m_thingSepQty = cd.m_thingSepQty;
            edtThingSepQty.Text = m_thingSepQty.ToString();
            chBoxAddFence.Checked = cd.m_setFence;
            chBoxAddNumber.Checked = cd.m_setCashdeskNumber;
            chBoxShelfTblCnv.Checked = cd.m_setShelfTblCnv;
            chBoxAddStorageShelf.Checked = cd.m_setShelfStorage;
            chBoxAddCashdeskProt.Checked = cd.m_setCashdeskProtection;
            chBoxAddScannerProt.Checked = cd.m_setScannerProtection;
        }
        /// <summary>
        /// m_scannerCaseSize 1 selects the one-item 300 list; any other size selects the four-item
        /// 560 list. The list is reloaded only when its first item is not the same string object as
        /// the wanted array's first item. That is a reference comparison, so moving between two
        /// models of the same size keeps the user's selection.
        /// </summary>
        private void fillScannerCaseCbo(Stream cd, bool setSpecificValues)
        {
            string[] cboItems;
            switch (cd.m_scannerCaseSize)
            {
                case 1:
                    cboItems = CASE_300;
                    break;
                default:
                    cboItems = CASE_560;
                    break;
            }
            if ((cboScannerCase.Items.Count <= 0) || (cboScannerCase.Items[0] != cboItems[0]))
            {
                cboScannerCase.Items.Clear();
                int i;
                for (i = 0; i < cboItems.Length; i++)
                    cboScannerCase.Items.Add(cboItems[i]);
            }
            if (setSpecificValues)
            {
                int selectedIndex;
                // Turns a stored case code into a list position, the reverse of
                // getScannerCaseType. For example, code 4 gives index 2, which getScannerCaseType
                // maps back to 4. Codes 1 and 3 both fall to index 0.
                switch (cd.m_scannerCase)
                {
                    case 2:
                        selectedIndex = 1;
                        break;
                    case 4:
                        selectedIndex = 2;
                        break;
                    case 5:
                        selectedIndex = 3;
                        break;
                    default:
                        selectedIndex = 0;
                        break;
                }
                cboScannerCase.SelectedIndex = selectedIndex;
            }
            else if (cboScannerCase.SelectedIndex == -1)
                cboScannerCase.SelectedIndex = 0;
        }
        /// <summary>
        /// Chooses and reloads the protection list by case size, in the same way as
        /// fillScannerCaseCbo. Without specific values, an empty selection defaults to the first
        /// entry.
        /// </summary>
        private void fillScannerProtectionCbo(Stream cd, bool setSpecificValues)
        {
            string[] cboItems;
            switch (cd.m_scannerCaseSize)
            {
                case 1:
                    cboItems = CASE_300_PROT;
                    break;
                default:
                    cboItems = CASE_560_PROT;
                    break;
            }
            if ((cboScannerProtType.Items.Count <= 0) || (cboScannerProtType.Items[0] != cboItems[0]))
            {
                cboScannerProtType.Items.Clear();
                int i;
                for (i = 0; i < cboItems.Length; i++)
                    cboScannerProtType.Items.Add(cboItems[i]);
            }
            if (setSpecificValues)
            {
                switch (cd.m_scannerProtectionType)
                {
                    case 1:
                        break;
                    case 2:
                        break;
                    case 3:
                        break;
                    case 4:
                        break;
                    case 5:
                        break;
                    case 6:
                        break;
                }
            }
            else if (cboScannerProtType.SelectedIndex == -1)
                cboScannerProtType.SelectedIndex = 0;
        }
        /// <summary>
        /// Scanner protection is allowed only when the Stream permits it and the selected case code
        /// is neither 4 nor 5. The checked-changed handler is called directly because changing
        /// Enabled does not raise CheckedChanged, and the protection type combo must follow the new
        /// state.
        /// </summary>
        private void setScannerProtEn(Stream cd)
        {
            int scannerCase = getScannerCaseType();
            bool enable = cd.m_scannerProtectionEn &&
                        (scannerCase != 4) && (scannerCase != 5);
            chBoxAddScannerProt.Enabled = enable;
            chBoxAddScannerProt_checkedChanged(chBoxAddScannerProt, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the selected model. When the type has no models, it falls back to the type's
        /// pattern from Patterns at the same index.
        /// </summary>
        Stream getSelectedCashDesk()
        {
            if (cboModel.Items.Count > 0)
                return (Stream)cboModel.SelectedItem;
            return (Stream)_cashDeskData.Patterns[cboType.SelectedIndex];
        }
        /// <summary>
        /// Turns combo positions into the material codes stored on the Stream: index 0 gives 1 and
        /// index 1 gives 2. An empty selection (-1) throws.
        /// </summary>
        int getMaterial()
        {
            int index = cboMaterial.SelectedIndex;
            switch (index)
            {
                case 0:
                    return 1;// Стойка стальная
                case 1:
                    return 2;// Стойка льняная
            }
            throw new ApplicationException("Unknown material");
        }
        int getType()
        {
            int index = cboDir.SelectedIndex;
            switch (index)
            {
                case 0:
                    return 2;
                case 1:
                    return 1;
            }
            throw new ApplicationException("Unknown type");
        }
        ColorItem getColor()
        {
            return (ColorItem)cboColor.SelectedItem;
        }
        /// <summary>
        /// Compares the selected item to the array entries by reference, not by text. The result is
        /// the case code saved on the Stream: 300 gives 1, and the four 560 entries give 3, 2, 4, 5
        /// in list order. It returns -1 when nothing is selected.
        /// </summary>
        int getScannerCaseType()
        {
            object selectedItem = cboScannerCase.SelectedItem;
            if (selectedItem == CASE_300[0])
                return 1;
            if (selectedItem == CASE_560[0])
                return 3;
            if (selectedItem == CASE_560[1])
                return 2;
            if (selectedItem == CASE_560[2])
                return 4;
            if (selectedItem == CASE_560[3])
                return 5;
            return -1;
        }
        /// <summary>
        /// Index 0 gives code 2 and index 1 gives code 1, the reverse of the mapping setCashDesk
        /// applies when it loads a Stream.
        /// </summary>
        int getThingSeparator()
        {
            int index = cboThingSepType.SelectedIndex;
            switch (index)
            {
                case 0:
                    return 2;
                case 1:
                    return 1;
            }
            throw new ApplicationException("Unknown thing separator");
        }
        /// <summary>
        /// Also compares by reference. The first two entries of the two protection arrays hold
        /// equal text, and only reference identity tells them apart, giving 1 and 2 for the 300
        /// list and 6, 5, 4, 3 for the 560 list. It returns -1 with no selection.
        /// </summary>
        int getScannerProtType()
        {
            object selectedItem = cboScannerProtType.SelectedItem;
            if (selectedItem == CASE_300_PROT[0])
                return 1;
            if (selectedItem == CASE_300_PROT[1])
                return 2;
            if (selectedItem == CASE_560_PROT[0])
                return 6;
            if (selectedItem == CASE_560_PROT[1])
                return 5;
            if (selectedItem == CASE_560_PROT[2])
                return 4;
            if (selectedItem == CASE_560_PROT[3])
                return 3;
            return -1;
        }
        /// <summary>
        /// Writes every form choice into the Stream returned by getSelectedCashDesk and returns
        /// that same object. Each checkbox counts only if it is both checked and enabled, so an
        /// option the model does not support is stored as false even when its box is ticked.
        /// </summary>
        Stream getCashDeskForInsert()
        {
            Stream cd = getSelectedCashDesk();
            cd.m_material = getMaterial();
            cd.m_type = getType();
            cd.m_color = getColor();
            cd.m_scannerCase = getScannerCaseType();
            cd.m_setThingSep = getAddData(chBoxAddThingSep);
            cd.m_thingSepType = getThingSeparator();
            cd.m_thingSepQty = m_thingSepQty;
            cd.m_setCashdeskProtection = getAddData(chBoxAddCashdeskProt);
            cd.m_setScannerProtection = getAddData(chBoxAddScannerProt);
            cd.m_scannerProtectionType = getScannerProtType();
            cd.m_setFence = getAddData(chBoxAddFence);
            cd.m_setCashdeskNumber = getAddData(chBoxAddNumber);
            cd.m_setShelfTblCnv = getAddData(chBoxShelfTblCnv);
            cd.m_setShelfStorage = getAddData(chBoxAddStorageShelf);
            return cd;
        }
        /// <summary>
        /// Builds a display name in this form: the base name, then " VRN" for material 1 or " VRL"
        /// otherwise, then a case suffix for codes 2, 4 or 5 when the scanner case is available,
        /// then the cboDir text, then the color name. For example, a steel box with case code 5
        /// gets the base name, " VRN", the code 5 suffix, the direction and the color.
        /// </summary>
        string getFullName(Stream stream)
        {
            string str = stream._name;
            str += (stream.m_material == 1) ? " VRN" : " VRL";
            if (stream.m_scannerCaseEn)
            {
                if (stream.m_scannerCase == 2)
                    str += " с ДЯ";
                else if (stream.m_scannerCase == 4)
                    str += " с ДЯ и ФС";
                else if (stream.m_scannerCase == 5)
                    str += " с ФС";
            }
            str += " " + cboDir.SelectedItem.ToString();
            str += " " + stream.m_color.Name;
            return str;
        }
        bool getAddData(CheckBox chBox)
        {
            return chBox.Checked && chBox.Enabled;
        }
        /// <summary>
        /// Builds a rotation about base point bp, using the second angle argument of Tform.rotate.
        /// Z+ gives -π/2, Z- gives π/2, X- gives π, and X+ leaves the angle at 0.
        /// </summary>
        Tform getRotateTform(double[] bp)
        {
            double angle = 0.0;
            if (rbtZPlusDir.Checked)
                angle = -Math.PI / 2;
            else if (rbtZMinusDir.Checked)
                angle = Math.PI / 2;
            else if (rbtXMinusDir.Checked)
                angle = Math.PI;
            Tform form = new Tform();
            form.rotate(bp, 0.0, angle, 0.0);
            return form;
        }
        /// <summary>
        /// Loads one box at the origin under its full name, then makes m_cashDeskQty - 1 more
        /// through bCAD.translate from the first box's id. Each new offset adds ZPlusSize +
        /// m_distance + ZMinusSize along the third coordinate, positive for left and negative for
        /// right. For example, sizes 400 and 400 with distance 200 and a quantity of 3 to the left
        /// give offsets 1000 and 2000. All boxes are then rotated together about the origin.
        /// </summary>
        int[] insertCashDesk()
        {
            Stream cashdesk = getCashDeskForInsert();

            string oldName = cashdesk._name;
            string fullName = getFullName(cashdesk);

            double[] pos = new double[3], pos2;
            // m_cashDeskQty is at least 1, because it starts at 1 and edt_leave rejects smaller
            // values, so idarr[0] always exists.
            int[] idarr = new int[m_cashDeskQty];
            int[] temppos, indx;
            pos2 = new double[] { pos[0], pos[1], pos[2] };
            cashdesk._name = fullName;
            idarr[0] = cashdesk.load(m_ctxt, pos);
            temppos = new int[] { idarr[0] };
            indx = new int[] { idarr[0] };
            int i;
            for (i = 1; i < m_cashDeskQty; i++)
            {
                pos2[2] += (cashdesk.ZPlusSize + m_distance + cashdesk.ZMinusSize) *
                                (rbtLeftDir.Checked ? 1 : -1);
                // temppos and pos stay fixed while pos2 accumulates. Each step therefore moves
                // from the first box by the running total, not from the previous copy. The id
                // written into indx is recorded as the next box.
                bCAD.translate(temppos, indx, true, pos, pos2);
                idarr[i] = indx[0];
            }
            bCAD.transform(idarr, null, false, getRotateTform(pos));
            // The Stream's name is restored after loading, so the model keeps its bare name for
            // later matching and name building.
            cashdesk._name = oldName;

            return idarr;
        }

        /// <summary>
        /// Draws a color item as a filled swatch with an outline, inset 2 pixels inside the
        /// window-colored item background. Index -1 is raised when there is no item to draw and is
        /// skipped.
        /// </summary>
        private void cboColor_drawItem(object source, System.Windows.Forms.DrawItemEventArgs e)
        {
            if (e.Index == -1)
            {
                return;
            }

            ColorItem color = (ColorItem)cboColor.Items[e.Index];
            Pen pen = new Pen(System.Drawing.Color.FromArgb(color.R, color.G, color.B));
            HatchBrush brush = new HatchBrush(HatchStyle.Percent90, System.Drawing.Color.FromArgb(color.R, color.G, color.B));
            SupportClass.GraphicsManager.manager.SetPen(e.Graphics, pen);
            SupportClass.GraphicsManager.manager.SetBrush(e.Graphics, new SolidBrush(brush.ForegroundColor));
            SupportClass.GraphicsManager.manager.SetBackColor(e.Graphics, SystemColors.Window);
            e.Graphics.FillRectangle(new SolidBrush(SupportClass.GraphicsManager.manager.GetBackColor(e.Graphics)), e.Bounds);
            e.DrawFocusRectangle();
            Rectangle rect = e.Bounds;
            rect.Inflate(-2, -2);
            e.Graphics.FillRectangle(SupportClass.GraphicsManager.manager.GetBrush(e.Graphics), rect);
            e.Graphics.DrawRectangle(SupportClass.GraphicsManager.manager.GetPen(e.Graphics), rect);
        }

        /// <summary>
        /// Makes the four exit-direction buttons behave as one group by checking only the source
        /// button. Its position in dirButtons is stored in dirButton, which butInsert_click saves
        /// as CashdeskDirButton.
        /// </summary>
        private void butDir_click(object source, System.EventArgs e)
        {
            RadioButton rb = (RadioButton)source;
            int i;
            for (i = 0; i < dirButtons.Length; i++)
            {
                bool chk = (object)dirButtons[i] == (object)rb;
                dirButtons[i].Checked = chk;
                if (chk)
                    dirButton = i;
            }
        }

        private void butDir_keyDown(object source, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                butDir_click(source, e);
            }
        }

        /// <summary>
        /// Keeps the left and right insertion buttons mutually exclusive. Nothing changes if the
        /// source is already checked. insertCashDesk reads rbtLeftDir to choose the sign of the
        /// spacing.
        /// </summary>
        private void butInsertDir_click(object source, System.EventArgs e)
        {
            RadioButton thisButton = (RadioButton)source;
            if (thisButton.Checked)
            {
                return;
            }
            if ((object)thisButton == (object)rbtLeftDir)
            {
                rbtLeftDir.Checked = true;
                rbtRightDir.Checked = false;
            }
            else if ((object)thisButton == (object)rbtRightDir)
            {
                rbtRightDir.Checked = true;
                rbtLeftDir.Checked = false;
            }
        }

        private void butInsertDir_keyDown(object source, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                butInsertDir_click(source, e);
            }
        }

        /// <summary>
        /// The separator type and quantity are editable only while the separator box is both
        /// checked and enabled.
        /// </summary>
        private void chBoxAddThingSep_checkedChanged(object source, System.EventArgs e)
        {
            bool checkedenabled = chBoxAddThingSep.Checked && chBoxAddThingSep.Enabled;
            lblThingSepType.Enabled = checkedenabled;
            lblThingSepQty.Enabled = checkedenabled;
            Utils.setControlEnabled(cboThingSepType, checkedenabled);
            Utils.setControlEnabled(edtThingSepQty, checkedenabled);
        }

        private void chBoxAddScannerProt_checkedChanged(object source, System.EventArgs e)
        {
            bool autoChecked = chBoxAddScannerProt.Checked && chBoxAddScannerProt.Enabled;
            Utils.setControlEnabled(cboScannerProtType, autoChecked);
        }

        /// <summary>
        /// Items at the selected type index is the list of model Streams for that type. It fills
        /// cboModel between BeginUpdate and EndUpdate. With no models, the pattern's flags are
        /// applied directly, and insertion is disabled because butInsert is enabled only when
        /// models exist. Otherwise, selecting index 0 passes control to
        /// cboModel_selectedIndexChanged.
        /// </summary>
        private void cboType_selectedIndexChanged(object source, System.EventArgs e)
        {
            if (cboType.SelectedIndex == -1)
            {
                return;
            }
            List<Stream> streams = (List<Stream>)_cashDeskData.Items[cboType.SelectedIndex];
            cboModel.BeginUpdate();
            cboModel.Items.Clear();
            int i;
            for (i = 0; i < streams.Count; i++)
            {
                cboModel.Items.Add(streams[i]);
            }
            cboModel.EndUpdate();
            if (cboModel.Items.Count == 0)
            {
                setCashDesk((Stream)_cashDeskData.Patterns[cboType.SelectedIndex], false);
                chBoxAddThingSep_checkedChanged(chBoxAddThingSep, e);
                chBoxAddScannerProt_checkedChanged(chBoxAddScannerProt, e);
            }
            else
                cboModel.SelectedIndex = 0;
            butInsert.Enabled = (cboModel.Items.Count != 0);
        }

        /// <summary>
        /// Guards against -1, which arises while the list is cleared or empty. Dependent controls
        /// are refreshed by hand, because setCashDesk(false) may change Enabled without changing
        /// Checked.
        /// </summary>
        private void cboModel_selectedIndexChanged(object source, System.EventArgs e)
        {
            if (cboModel.SelectedIndex == -1)
            {
                return;
            }
            setCashDesk((Stream)cboModel.SelectedItem, false);
            chBoxAddThingSep_checkedChanged(chBoxAddThingSep, e);
            chBoxAddScannerProt_checkedChanged(chBoxAddScannerProt, e);
        }

        private void cboScannerCase_selectedIndexChanged(object source, System.EventArgs e)
        {
            setScannerProtEn(getSelectedCashDesk());
        }

        /// <summary>
        /// Shared Leave handler for the three number fields. Text that fails to parse, or a value
        /// below the field's minimum (1 for the two quantities, 0 for distance), is replaced by the
        /// last accepted value. For example, typing "abc" into edtQty when m_cashDeskQty is 3 puts
        /// "3" back.
        /// </summary>
        private void edt_leave(object source, System.EventArgs e)
        {
            TextBox edit = source as TextBox;
            if (edit == null)
            {
                return;
            }
            int value = 0;
            bool tmpBool;
            try
            {
                value = Int32.Parse(edit.Text);
                tmpBool = true;
            }
            catch (FormatException)
            {
                tmpBool = false;
            }
            if ((object)edit == (object)edtThingSepQty)
            {
                if (!tmpBool || value < 1)
                    value = m_thingSepQty;
                else
                    m_thingSepQty = value;
            }
            else if ((object)edit == (object)edtQty)
            {
                if (!tmpBool || value < 1)
                    value = m_cashDeskQty;
                else
                    m_cashDeskQty = value;
            }
            else if ((object)edit == (object)edtDistance)
            {
                if (!tmpBool || value < 0)
                    value = m_distance;
                else
                    m_distance = value;
            }
            edit.Text = value.ToString();
        }

        /// <summary>
        /// In insert mode it saves the current choices to settings before inserting, builds the
        /// boxes, and hands their ids to a new InsertEditor kept in _editor and to bCAD.setFantom
        /// at the origin, then closes with OK. In edit mode no settings are saved. The rebuilt
        /// Stream takes the edited object's id and transform, so update rewrites that object where
        /// it stands.
        /// </summary>
        private void butInsert_click(object source, System.EventArgs e)
        {
            if (m_editStream == null)
            {
                Cursor = Cursors.WaitCursor;
                bCAD.setTformIdentity();
                SydeVia.Settings.Default.CashdeskRightDir = rbtRightDir.Checked;
                SydeVia.Settings.Default.CashdeskColorIndex = cboColor.SelectedIndex;
                SydeVia.Settings.Default.CashdeskMaterialIndex = cboMaterial.SelectedIndex;
                SydeVia.Settings.Default.CashdeskDirButton = dirButton;
                SydeVia.Settings.Default.CashdeskDistance = m_distance;
                SydeVia.Settings.Default.CashDeskTypeIndex = cboType.SelectedIndex;
                SydeVia.Settings.Default.Save();
                int[] idarr = insertCashDesk();
                bCAD.toTempBuf(idarr);
                this.Cursor = Cursors.Arrow;
                _editor = new InsertEditor(m_ctxt);
                _editor.setEditObjectsID(idarr);
                double[] fp;
                fp = new double[3];
                bCAD.setFantom(fp, idarr);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                Stream cd = getCashDeskForInsert();
                cd._name = getFullName(cd);
                cd.m_id = m_editStream.m_id;
                cd.m_tf = m_editStream.m_tf;
                cd.update(m_ctxt);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void butExit_click(object source, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// InitializeComponent must run first, because everything else in the form uses the
        /// controls it creates. Afterwards, text and image are centered on the six button-style
        /// radio buttons.
        /// </summary>
        private void initForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            var resources = new System.Resources.ResourceManager(GetType());

            rbtZPlusDir.TextAlign = ContentAlignment.MiddleCenter;
            rbtZPlusDir.ImageAlign = ContentAlignment.MiddleCenter;
            rbtZMinusDir.TextAlign = ContentAlignment.MiddleCenter;
            rbtZMinusDir.ImageAlign = ContentAlignment.MiddleCenter;
            rbtXPlusDir.TextAlign = ContentAlignment.MiddleCenter;
            rbtXPlusDir.ImageAlign = ContentAlignment.MiddleCenter;
            rbtXMinusDir.TextAlign = ContentAlignment.MiddleCenter;
            rbtXMinusDir.ImageAlign = ContentAlignment.MiddleCenter;
            rbtLeftDir.TextAlign = ContentAlignment.MiddleCenter;
            rbtLeftDir.ImageAlign = ContentAlignment.MiddleCenter;
            rbtRightDir.TextAlign = ContentAlignment.MiddleCenter;
            rbtRightDir.ImageAlign = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Creates and places all controls and wires their handlers, including the type, model and
        /// scanner case selection handlers, the Leave handler shared by the three number fields,
        /// and the insert and exit clicks. These handlers are live before init makes its first
        /// selections.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashdeskForm));
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.cboModel = new System.Windows.Forms.ComboBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.cboColor = new System.Windows.Forms.ComboBox();
            this.lblScannerCase = new System.Windows.Forms.Label();
            this.cboScannerCase = new System.Windows.Forms.ComboBox();
            this.cboScannerProtType = new System.Windows.Forms.ComboBox();
            this.chBoxAddScannerProt = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edtThingSepQty = new System.Windows.Forms.TextBox();
            this.lblThingSepQty = new System.Windows.Forms.Label();
            this.cboThingSepType = new System.Windows.Forms.ComboBox();
            this.lblThingSepType = new System.Windows.Forms.Label();
            this.chBoxAddThingSep = new System.Windows.Forms.CheckBox();
            this.chBoxShelfTblCnv = new System.Windows.Forms.CheckBox();
            this.chBoxAddStorageShelf = new System.Windows.Forms.CheckBox();
            this.chBoxAddFence = new System.Windows.Forms.CheckBox();
            this.chBoxAddNumber = new System.Windows.Forms.CheckBox();
            this.chBoxAddCashdeskProt = new System.Windows.Forms.CheckBox();
            this.lblMaterial = new System.Windows.Forms.Label();
            this.cboMaterial = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblDir = new System.Windows.Forms.Label();
            this.cboDir = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtXMinusDir = new System.Windows.Forms.RadioButton();
            this.rbtXPlusDir = new System.Windows.Forms.RadioButton();
            this.rbtZMinusDir = new System.Windows.Forms.RadioButton();
            this.rbtZPlusDir = new System.Windows.Forms.RadioButton();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.edtQty = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.edtDistance = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.rbtRightDir = new System.Windows.Forms.RadioButton();
            this.rbtLeftDir = new System.Windows.Forms.RadioButton();
            this.butExit = new System.Windows.Forms.Button();
            this.butInsert = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(8, 11);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(32, 16);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Тип";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Location = new System.Drawing.Point(40, 8);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(96, 21);
            this.cboType.TabIndex = 1;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_selectedIndexChanged);
            // 
            // cboModel
            // 
            this.cboModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModel.Location = new System.Drawing.Point(200, 8);
            this.cboModel.Name = "cboModel";
            this.cboModel.Size = new System.Drawing.Size(160, 21);
            this.cboModel.TabIndex = 3;
            this.cboModel.SelectedIndexChanged += new System.EventHandler(this.cboModel_selectedIndexChanged);
            // 
            // lblModel
            // 
            this.lblModel.Location = new System.Drawing.Point(152, 11);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(48, 16);
            this.lblModel.TabIndex = 2;
            this.lblModel.Text = "Модель";
            // 
            // lblColor
            // 
            this.lblColor.Location = new System.Drawing.Point(8, 83);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(34, 16);
            this.lblColor.TabIndex = 8;
            this.lblColor.Text = "Цвет";
            // 
            // cboColor
            // 
            this.cboColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColor.Location = new System.Drawing.Point(44, 80);
            this.cboColor.Name = "cboColor";
            this.cboColor.Size = new System.Drawing.Size(64, 22);
            this.cboColor.TabIndex = 9;
            this.cboColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_drawItem);
            // 
            // lblScannerCase
            // 
            this.lblScannerCase.Location = new System.Drawing.Point(128, 83);
            this.lblScannerCase.Name = "lblScannerCase";
            this.lblScannerCase.Size = new System.Drawing.Size(96, 16);
            this.lblScannerCase.TabIndex = 10;
            this.lblScannerCase.Text = "Корпус сканнера";
            // 
            // cboScannerCase
            // 
            this.cboScannerCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScannerCase.Location = new System.Drawing.Point(224, 80);
            this.cboScannerCase.Name = "cboScannerCase";
            this.cboScannerCase.Size = new System.Drawing.Size(136, 21);
            this.cboScannerCase.TabIndex = 11;
            this.cboScannerCase.SelectedIndexChanged += new System.EventHandler(this.cboScannerCase_selectedIndexChanged);
            // 
            // cboScannerProtType
            // 
            this.cboScannerProtType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScannerProtType.Location = new System.Drawing.Point(88, 45);
            this.cboScannerProtType.Name = "cboScannerProtType";
            this.cboScannerProtType.Size = new System.Drawing.Size(88, 21);
            this.cboScannerProtType.TabIndex = 2;
            // 
            // chBoxAddScannerProt
            // 
            this.chBoxAddScannerProt.Location = new System.Drawing.Point(16, 48);
            this.chBoxAddScannerProt.Name = "chBoxAddScannerProt";
            this.chBoxAddScannerProt.Size = new System.Drawing.Size(72, 16);
            this.chBoxAddScannerProt.TabIndex = 1;
            this.chBoxAddScannerProt.Text = "Сканера";
            this.chBoxAddScannerProt.CheckedChanged += new System.EventHandler(this.chBoxAddScannerProt_checkedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edtThingSepQty);
            this.groupBox1.Controls.Add(this.lblThingSepQty);
            this.groupBox1.Controls.Add(this.cboThingSepType);
            this.groupBox1.Controls.Add(this.lblThingSepType);
            this.groupBox1.Controls.Add(this.chBoxAddThingSep);
            this.groupBox1.Location = new System.Drawing.Point(8, 112);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(152, 88);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // edtThingSepQty
            // 
            this.edtThingSepQty.AcceptsReturn = true;
            this.edtThingSepQty.Location = new System.Drawing.Point(88, 56);
            this.edtThingSepQty.MaxLength = 0;
            this.edtThingSepQty.Name = "edtThingSepQty";
            this.edtThingSepQty.Size = new System.Drawing.Size(48, 21);
            this.edtThingSepQty.TabIndex = 4;
            this.edtThingSepQty.Text = "edit1";
            this.edtThingSepQty.Leave += new System.EventHandler(this.edt_leave);
            // 
            // lblThingSepQty
            // 
            this.lblThingSepQty.Location = new System.Drawing.Point(16, 59);
            this.lblThingSepQty.Name = "lblThingSepQty";
            this.lblThingSepQty.Size = new System.Drawing.Size(72, 16);
            this.lblThingSepQty.TabIndex = 3;
            this.lblThingSepQty.Text = "Количество";
            // 
            // cboThingSepType
            // 
            this.cboThingSepType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboThingSepType.Items.AddRange(new object[] {
            "Старый",
            "Новый"});
            this.cboThingSepType.Location = new System.Drawing.Point(56, 24);
            this.cboThingSepType.Name = "cboThingSepType";
            this.cboThingSepType.Size = new System.Drawing.Size(80, 21);
            this.cboThingSepType.TabIndex = 2;
            // 
            // lblThingSepType
            // 
            this.lblThingSepType.Location = new System.Drawing.Point(16, 27);
            this.lblThingSepType.Name = "lblThingSepType";
            this.lblThingSepType.Size = new System.Drawing.Size(32, 16);
            this.lblThingSepType.TabIndex = 1;
            this.lblThingSepType.Text = "Тип";
            // 
            // chBoxAddThingSep
            // 
            this.chBoxAddThingSep.Location = new System.Drawing.Point(7, 0);
            this.chBoxAddThingSep.Name = "chBoxAddThingSep";
            this.chBoxAddThingSep.Size = new System.Drawing.Size(138, 16);
            this.chBoxAddThingSep.TabIndex = 0;
            this.chBoxAddThingSep.Text = "Разделитель покупок";
            this.chBoxAddThingSep.CheckedChanged += new System.EventHandler(this.chBoxAddThingSep_checkedChanged);
            // 
            // chBoxShelfTblCnv
            // 
            this.chBoxShelfTblCnv.Location = new System.Drawing.Point(248, 208);
            this.chBoxShelfTblCnv.Name = "chBoxShelfTblCnv";
            this.chBoxShelfTblCnv.Size = new System.Drawing.Size(112, 16);
            this.chBoxShelfTblCnv.TabIndex = 15;
            this.chBoxShelfTblCnv.Text = "Полка передняя";
            // 
            // chBoxAddStorageShelf
            // 
            this.chBoxAddStorageShelf.Location = new System.Drawing.Point(248, 232);
            this.chBoxAddStorageShelf.Name = "chBoxAddStorageShelf";
            this.chBoxAddStorageShelf.Size = new System.Drawing.Size(112, 16);
            this.chBoxAddStorageShelf.TabIndex = 17;
            this.chBoxAddStorageShelf.Text = "Полка задняя";
            // 
            // chBoxAddFence
            // 
            this.chBoxAddFence.Location = new System.Drawing.Point(16, 208);
            this.chBoxAddFence.Name = "chBoxAddFence";
            this.chBoxAddFence.Size = new System.Drawing.Size(160, 16);
            this.chBoxAddFence.TabIndex = 14;
            this.chBoxAddFence.Text = "Ограничитель прохода";
            // 
            // chBoxAddNumber
            // 
            this.chBoxAddNumber.Location = new System.Drawing.Point(16, 232);
            this.chBoxAddNumber.Name = "chBoxAddNumber";
            this.chBoxAddNumber.Size = new System.Drawing.Size(160, 16);
            this.chBoxAddNumber.TabIndex = 16;
            this.chBoxAddNumber.Text = "Столбик с номером кассы";
            // 
            // chBoxAddCashdeskProt
            // 
            this.chBoxAddCashdeskProt.Location = new System.Drawing.Point(16, 24);
            this.chBoxAddCashdeskProt.Name = "chBoxAddCashdeskProt";
            this.chBoxAddCashdeskProt.Size = new System.Drawing.Size(136, 16);
            this.chBoxAddCashdeskProt.TabIndex = 0;
            this.chBoxAddCashdeskProt.Text = "Кассового аппарата";
            // 
            // lblMaterial
            // 
            this.lblMaterial.Location = new System.Drawing.Point(8, 51);
            this.lblMaterial.Name = "lblMaterial";
            this.lblMaterial.Size = new System.Drawing.Size(64, 16);
            this.lblMaterial.TabIndex = 4;
            this.lblMaterial.Text = "Материал";
            // 
            // cboMaterial
            // 
            this.cboMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMaterial.Items.AddRange(new object[] {
            "Нержавейка",
            "Лён"});
            this.cboMaterial.Location = new System.Drawing.Point(72, 48);
            this.cboMaterial.Name = "cboMaterial";
            this.cboMaterial.Size = new System.Drawing.Size(112, 21);
            this.cboMaterial.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboScannerProtType);
            this.groupBox2.Controls.Add(this.chBoxAddScannerProt);
            this.groupBox2.Controls.Add(this.chBoxAddCashdeskProt);
            this.groupBox2.Location = new System.Drawing.Point(168, 112);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(192, 88);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Установить защиту";
            // 
            // lblDir
            // 
            this.lblDir.Location = new System.Drawing.Point(208, 51);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(80, 16);
            this.lblDir.TabIndex = 6;
            this.lblDir.Text = "Направление";
            // 
            // cboDir
            // 
            this.cboDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDir.Items.AddRange(new object[] {
            "Правый",
            "Левый"});
            this.cboDir.Location = new System.Drawing.Point(288, 48);
            this.cboDir.Name = "cboDir";
            this.cboDir.Size = new System.Drawing.Size(72, 21);
            this.cboDir.TabIndex = 7;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbtXMinusDir);
            this.groupBox3.Controls.Add(this.rbtXPlusDir);
            this.groupBox3.Controls.Add(this.rbtZMinusDir);
            this.groupBox3.Controls.Add(this.rbtZPlusDir);
            this.groupBox3.Location = new System.Drawing.Point(8, 280);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(208, 72);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Направление выхода покупателей";
            // 
            // rbtXMinusDir
            // 
            this.rbtXMinusDir.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtXMinusDir.Image = SydeVia.Properties.Resources.BuyerDir4;
            this.rbtXMinusDir.Location = new System.Drawing.Point(160, 24);
            this.rbtXMinusDir.Text = "X-";
            this.rbtXMinusDir.Name = "rbtXMinusDir";
            this.rbtXMinusDir.Size = new System.Drawing.Size(40, 40);
            this.rbtXMinusDir.TabIndex = 3;
            this.rbtXMinusDir.TabStop = true;
            this.rbtXMinusDir.UseVisualStyleBackColor = true;
            this.rbtXMinusDir.Click += new System.EventHandler(this.butDir_click);
            // 
            // rbtXPlusDir
            // 
            this.rbtXPlusDir.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtXPlusDir.Image = SydeVia.Properties.Resources.BuyerDir3;
            this.rbtXPlusDir.Location = new System.Drawing.Point(112, 24);
            this.rbtXPlusDir.Text = "X+";
            this.rbtXPlusDir.Name = "rbtXPlusDir";
            this.rbtXPlusDir.Size = new System.Drawing.Size(40, 40);
            this.rbtXPlusDir.TabIndex = 2;
            this.rbtXPlusDir.TabStop = true;
            this.rbtXPlusDir.UseVisualStyleBackColor = true;
            this.rbtXPlusDir.Click += new System.EventHandler(this.butDir_click);
            // 
            // rbtZMinusDir
            // 
            this.rbtZMinusDir.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtZMinusDir.Image = SydeVia.Properties.Resources.BuyerDir2;
            this.rbtZMinusDir.Location = new System.Drawing.Point(64, 24);
            this.rbtZMinusDir.Text = "Z-";
            this.rbtZMinusDir.Name = "rbtZMinusDir";
            this.rbtZMinusDir.Size = new System.Drawing.Size(40, 40);
            this.rbtZMinusDir.TabIndex = 1;
            this.rbtZMinusDir.TabStop = true;
            this.rbtZMinusDir.UseVisualStyleBackColor = true;
            this.rbtZMinusDir.Click += new System.EventHandler(this.butDir_click);
            // 
            // rbtZPlusDir
            // 
            this.rbtZPlusDir.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtZPlusDir.Image = SydeVia.Properties.Resources.BuyerDir1;
            this.rbtZPlusDir.Location = new System.Drawing.Point(16, 24);
            this.rbtZPlusDir.Text = "Z+";
            this.rbtZPlusDir.Name = "rbtZPlusDir";
            this.rbtZPlusDir.Size = new System.Drawing.Size(40, 40);
            this.rbtZPlusDir.TabIndex = 0;
            this.rbtZPlusDir.TabStop = true;
            this.rbtZPlusDir.UseVisualStyleBackColor = true;
            this.rbtZPlusDir.Click += new System.EventHandler(this.butDir_click);
            // 
            // breakLine1
            // 
            this.breakLine1.Location = new System.Drawing.Point(120, 260);
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.Size = new System.Drawing.Size(240, 8);
            this.breakLine1.TabIndex = 19;
            this.breakLine1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 256);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 16);
            this.label1.TabIndex = 18;
            this.label1.Text = "Параметры вставки";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Расстояние";
            // 
            // edtQty
            // 
            this.edtQty.AcceptsReturn = true;
            this.edtQty.Location = new System.Drawing.Point(80, 16);
            this.edtQty.MaxLength = 0;
            this.edtQty.Name = "edtQty";
            this.edtQty.Size = new System.Drawing.Size(48, 21);
            this.edtQty.TabIndex = 1;
            this.edtQty.Text = "edit1";
            this.edtQty.Leave += new System.EventHandler(this.edt_leave);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Количество";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.edtDistance);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.edtQty);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new System.Drawing.Point(224, 280);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(136, 72);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.TabStop = false;
            // 
            // edtDistance
            // 
            this.edtDistance.AcceptsReturn = true;
            this.edtDistance.Location = new System.Drawing.Point(80, 40);
            this.edtDistance.MaxLength = 0;
            this.edtDistance.Name = "edtDistance";
            this.edtDistance.Size = new System.Drawing.Size(48, 21);
            this.edtDistance.TabIndex = 3;
            this.edtDistance.Text = "edit1";
            this.edtDistance.Leave += new System.EventHandler(this.edt_leave);
            // 
            // rbtRightDir
            // 
            this.rbtRightDir.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.rbtRightDir.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtRightDir.Image = SydeVia.Properties.Resources.RightDir;
            this.rbtRightDir.Location = new System.Drawing.Point(298, 357);
            this.rbtRightDir.Text = "Вправо";
            this.rbtRightDir.Name = "rbtRightDir";
            this.rbtRightDir.Size = new System.Drawing.Size(59, 40);
            this.rbtRightDir.TabIndex = 25;
            this.rbtRightDir.TabStop = true;
            this.rbtRightDir.UseVisualStyleBackColor = true;
            this.rbtRightDir.Click += new System.EventHandler(this.butInsertDir_click);
            this.rbtRightDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.butInsertDir_keyDown);
            // 
            // rbtLeftDir
            // 
            this.rbtLeftDir.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.rbtLeftDir.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtLeftDir.Image = SydeVia.Properties.Resources.LeftDir;
            this.rbtLeftDir.Location = new System.Drawing.Point(233, 357);
            this.rbtLeftDir.Text = "Влево";
            this.rbtLeftDir.Name = "rbtLeftDir";
            this.rbtLeftDir.Size = new System.Drawing.Size(59, 40);
            this.rbtLeftDir.TabIndex = 24;
            this.rbtLeftDir.TabStop = true;
            this.rbtLeftDir.UseVisualStyleBackColor = true;
            this.rbtLeftDir.Click += new System.EventHandler(this.butInsertDir_click);
            this.rbtLeftDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.butInsertDir_keyDown);
            // 
            // butExit
            // 
            this.butExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.butExit.Image = SydeVia.Properties.Resources.LogOut_x32;
            this.butExit.Location = new System.Drawing.Point(96, 357);
            this.butExit.Text = "Выход";
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(80, 40);
            this.butExit.TabIndex = 23;
            this.toolTip.SetToolTip(this.butExit, "Выход");
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // butInsert
            // 
            this.butInsert.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.butInsert.Image = SydeVia.Properties.Resources.Check_x32;
            this.butInsert.Location = new System.Drawing.Point(12, 357);
            this.butInsert.Text = "Вставить";
            this.butInsert.Name = "butInsert";
            this.butInsert.Size = new System.Drawing.Size(80, 40);
            this.butInsert.TabIndex = 22;
            this.toolTip.SetToolTip(this.butInsert, "Вставить");
            this.butInsert.Click += new System.EventHandler(this.butInsert_click);
            // 
            // CashdeskForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(370, 409);
            this.Controls.Add(this.rbtRightDir);
            this.Controls.Add(this.rbtLeftDir);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butInsert);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cboDir);
            this.Controls.Add(this.lblDir);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cboMaterial);
            this.Controls.Add(this.lblMaterial);
            this.Controls.Add(this.chBoxAddNumber);
            this.Controls.Add(this.chBoxAddFence);
            this.Controls.Add(this.chBoxAddStorageShelf);
            this.Controls.Add(this.chBoxShelfTblCnv);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cboScannerCase);
            this.Controls.Add(this.lblScannerCase);
            this.Controls.Add(this.cboColor);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.cboModel);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblType);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CashdeskForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Кассовые боксы";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }
        internal System.Windows.Forms.Label lblType;

        internal System.Windows.Forms.ComboBox cboType;

        internal System.Windows.Forms.ComboBox cboModel;

        internal System.Windows.Forms.Label lblModel;

        internal System.Windows.Forms.Label lblColor;

        internal System.Windows.Forms.ComboBox cboColor;

        internal System.Windows.Forms.Label lblScannerCase;

        internal System.Windows.Forms.ComboBox cboScannerCase;

        internal System.Windows.Forms.ComboBox cboScannerProtType;

        internal System.Windows.Forms.CheckBox chBoxAddScannerProt;

        internal System.Windows.Forms.GroupBox groupBox1;

        internal System.Windows.Forms.CheckBox chBoxAddThingSep;

        internal System.Windows.Forms.Label lblThingSepType;

        internal System.Windows.Forms.ComboBox cboThingSepType;

        internal System.Windows.Forms.Label lblThingSepQty;

        internal System.Windows.Forms.TextBox edtThingSepQty;

        internal System.Windows.Forms.CheckBox chBoxShelfTblCnv;

        internal System.Windows.Forms.CheckBox chBoxAddStorageShelf;

        internal System.Windows.Forms.CheckBox chBoxAddFence;

        internal System.Windows.Forms.CheckBox chBoxAddNumber;

        internal System.Windows.Forms.CheckBox chBoxAddCashdeskProt;

        internal System.Windows.Forms.Label lblMaterial;

        internal System.Windows.Forms.ComboBox cboMaterial;

        internal System.Windows.Forms.GroupBox groupBox2;

        internal System.Windows.Forms.Label lblDir;

        internal System.Windows.Forms.ComboBox cboDir;

        internal System.Windows.Forms.GroupBox groupBox3;

        internal bCAD_Controls.BreakLine breakLine1;

        internal System.Windows.Forms.Label label1;

        internal System.Windows.Forms.Label label3;

        internal System.Windows.Forms.TextBox edtQty;

        internal System.Windows.Forms.Label label2;

        internal System.Windows.Forms.GroupBox groupBox4;

        internal System.Windows.Forms.TextBox edtDistance;

        internal System.Windows.Forms.Button butInsert;

        internal System.Windows.Forms.Button butExit;
        /// <summary>
        /// Scanner case labels per case size. getScannerCaseType and fillScannerCaseCbo compare
        /// against these exact string objects, so list items must come from these arrays.
        /// </summary>
        private string[] CASE_300 = new string[] { "Простой 300" };
        private string[] CASE_560 = new string[] { "Простой 560", "С ящиком 560", "Ящик, Ф-мастер 560", "Фронт-мастер 560" };
        private string[] CASE_300_PROT = new string[] { "Простая", "Логотип" };
        /// <summary>
        /// The first two entries are built as new strings so they are distinct objects from the
        /// equal-text entries of CASE_300_PROT. The reference checks in getScannerProtType and
        /// fillScannerProtectionCbo depend on that difference.
        /// </summary>
        private string[] CASE_560_PROT = new string[] { new string("Простая".ToCharArray()), new string("Логотип".ToCharArray()), "Чашки", "Чашки + лого" };

        //Attributes
        private int m_thingSepQty;
        
        /// <summary>
        /// Number of boxes insertCashDesk creates; kept at 1 or more by edt_leave.
        /// </summary>
        private int m_cashDeskQty;

        /// <summary>
        /// Gap added between neighboring boxes in insertCashDesk; kept at 0 or more and saved as
        /// CashdeskDistance on insert.
        /// </summary>
        private int m_distance;

        /// <summary>
        /// Null in insert mode. setEditCashDesk sets it to the box being edited, which switches
        /// butInsert_click to the update path.
        /// </summary>
        private Stream m_editStream;

        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// Patterns and Items are read with the same cboType index: Patterns holds one Stream per
        /// type, and Items holds that type's list of model Streams.
        /// </summary>
        private CashDeskData _cashDeskData;

        /// <summary>
        /// Order matches the saved CashdeskDirButton index: Z+, Z-, X+, X-.
        /// </summary>
        private RadioButton[] dirButtons;
        int dirButton;

        /// <summary>
        /// Assigned only on the insert path of butInsert_click.
        /// </summary>
        public InsertEditor _editor;

        private bCADEditor m_ctxt;
        private System.Windows.Forms.RadioButton rbtXMinusDir;
        private System.Windows.Forms.RadioButton rbtXPlusDir;
        private System.Windows.Forms.RadioButton rbtZMinusDir;
        private System.Windows.Forms.RadioButton rbtZPlusDir;
        private System.Windows.Forms.RadioButton rbtLeftDir;
        private System.Windows.Forms.RadioButton rbtRightDir;
        private System.ComponentModel.IContainer components = null;
    }
}

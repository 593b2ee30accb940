/*
 * Implements a dialog that builds an ordered list of Versa display-case sections and then either
 * inserts them into the bCAD drawing as a new refrigerator or updates an existing one. The type,
 * size, structure and colour controls are copied into the scratch section m_curSec by
 * getVersa(Versa). From there, butSet_click copies them into list items. Selecting a list item
 * runs the reverse path through setVersa. Combo handlers fire each other in a fixed chain: type,
 * then size, then structure and default name. The _existSecSet flag mutes the list's selection
 * handler while the form itself rearranges the list. On Insert, getRefrigerator links fresh copies
 * of the list items into a chain, and the angle step and direction are saved to application
 * settings whenever the form closes.
 */
namespace drarebex.sydevia.refrigerator {
    using System;
    using System.ComponentModel;
    using CyteRel.bCAD4;
    using System.Resources;
    using System.Drawing;
    using System.Drawing.Drawing2D;


    using System.Windows.Forms;

    public class VersaForm : System.Windows.Forms.Form {
        /// <summary>
        /// Step angles in radians, indexed by cboAngStep.SelectedIndex, so their order must match
        /// the six combo items; for example, index 3 selects Math.PI/6 for the InsertEditor.
        /// </summary>
        public static readonly double[] ANGLE_DELTA = {
            (Math.PI/36) /* 5 */, 
            (Math.PI/18) /* 10 */, 
            (Math.PI/12) /* 15 */,
            (Math.PI/6)  /* 30 */,
            (Math.PI/4)  /* 45 */,
            (Math.PI/2)  /* 90 */ };

        const string REG_ANGLE = "InsertAngleDelta";
        const string REG_DIR = "InsertDirection";

        /// <summary>
        /// Set while the form itself removes, inserts or selects list items, so
        /// listBoxItems_selectedIndexChanged returns early and does not reload the controls from
        /// the list.
        /// </summary>
        bool _existSecSet = false;
        const string ERR_NEED_NAME = "Необходимо ввести наименование секции";
        const string ERR_EXIST_NAME = "Секция с таким наименованием уже существует";
        const string CONFIRM_DELETE = "Вы действительно хотите удалить секцию: ";

        /// <summary>
        /// Scratch section: getVersa fills it from the controls and the list handler fills it from
        /// the selected item; it is copied into list items and is never added itself.
        /// </summary>
        Versa m_curSec;
        /// <summary>
        /// One name counter per cboSecType item, reset to 1 whenever cboType changes;
        /// getSectionNextName advances it past names already in the list.
        /// </summary>
        int[] m_nextIdx;
        bCADEditor m_ctxt;
        /// <summary>
        /// Null means Insert creates a new refrigerator; setRefrigerator sets it to the edited
        /// refrigerator's transform, which switches butInsert_click to the update path.
        /// </summary>
        Tform m_tf;

        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox cboSecType;
        internal System.Windows.Forms.ListBox listBoxItems;
        internal System.Windows.Forms.Button butDelete;
        internal System.Windows.Forms.Button butRename;
        internal System.Windows.Forms.Button butMoveDw;
        internal System.Windows.Forms.Button butMoveUp;
        internal System.Windows.Forms.Button butSet;
        internal bCAD_Controls.BreakLine breakLine2;
        private System.Windows.Forms.RadioButton rbtRightDir;
        private System.Windows.Forms.RadioButton rbtLeftDir;
        internal System.Windows.Forms.Button butInsert;
        internal System.Windows.Forms.Button butExit;
        internal System.Windows.Forms.Label lblAngStep;
        internal System.Windows.Forms.ComboBox cboAngStep;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.ComboBox cboColor;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox cboType;
        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox edtName;
        internal System.Windows.Forms.Button butNextName;
        private System.Windows.Forms.ToolTip toolTip;
        internal System.Windows.Forms.ImageList imListDir;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.ImageList imageList;
        internal System.Windows.Forms.ComboBox cboStruct;

        /// <summary>
        /// initForm must run before init, because init selects combo items and reads controls that
        /// InitializeComponent creates.
        /// </summary>
        public VersaForm(bCADEditor ctxt) {
            initForm();
            m_ctxt = ctxt;

            init();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting cboType.SelectedIndex fires cboType_selectedIndexChanged, which sizes m_nextIdx
        /// and fills cboSecType and cboStruct, so it must precede the final getSectionNextName
        /// call.
        /// </summary>
        void init() {
            m_tf = null;
            m_existId = -1;
            _existSecSet = false;
            m_curSec = new Versa();
            addColorItems();
            cboColor.SelectedIndex = 0;
            cboType.SelectedIndex = 0;

            setRefButtonState();
            // Restores the saved angle index; a stored value outside 0..5 (other than -1) makes
            // the ComboBox throw.
            fromRegistry();

            edtName.Text = getSectionNextName();
        }

        /// <summary>
        /// The insertion order defines the colour indices; init then selects the first one.
        /// </summary>
        void addColorItems() {
            cboColor.Items.Add(ColorItem.RAL_3002);
            cboColor.Items.Add(ColorItem.RAL_5005);
            cboColor.Items.Add(ColorItem.RAL_9022);
            cboColor.Items.Add(ColorItem.RAL_1018);
            cboColor.Items.Add(ColorItem.RAL_6029);
        }

        /// <summary>
        /// Id of the refrigerator being edited, -1 for a new one; butInsert_click copies it onto
        /// the rebuilt refrigerator before updating.
        /// </summary>
        int m_existId;
        /// <summary>
        /// When getSections returns null, m_tf stays null, so Insert creates a new object, but the
        /// direction is still applied. Selecting index 0 fires the list handler, which loads the
        /// first section into the controls and refreshes the button states.
        /// </summary>
        public virtual void setRefrigerator(Refrigerator refrigerator) {
            RefItem[] secs = refrigerator.getSections();
            if (secs != null) {
                m_tf = refrigerator.m_tf;
                m_existId = refrigerator.m_id;
                listBoxItems.Items.Clear();
                listBoxItems.Items.AddRange(secs);
                listBoxItems.SelectedIndex = 0;
            }
            if (refrigerator.LeftDir) {
                rbtLeftDir.Checked = true;
                rbtRightDir.Checked = false;
            } else {
                rbtRightDir.Checked = true;
                rbtLeftDir.Checked = false;
            }
        }
        /// <summary>
        /// Called from OnClosing, so both Insert and Exit persist the angle step and direction.
        /// </summary>
        void toRegistry() {
            SydeVia.Properties.Briririx.Default.VersaAngleIndex = cboAngStep.SelectedIndex;
            SydeVia.Properties.Briririx.Default.VersaLeftDir = rbtLeftDir.Checked;
            SydeVia.Properties.Briririx.Default.Save();
        }

        void fromRegistry() {
            cboAngStep.SelectedIndex = SydeVia.Properties.Briririx.Default.VersaAngleIndex;
            rbtLeftDir.Checked = SydeVia.Properties.Briririx.Default.VersaLeftDir;
        }

        /// <summary>
        /// Set Form controls to a given section
        /// </summary>
        void setVersa(Versa sec) {
            // The colour is matched with Equals; if nothing matches, the previous colour selection
            // stays.
            for (int s = 0; s < cboColor.Items.Count; s++) {
                if (((ColorItem) cboColor.Items[s]).Equals(sec.color)) {
                    cboColor.SelectedIndex = s;
                    break;
                }
            }
            // _Type runs from 1 to 3. Changing it fires cboType_selectedIndexChanged, which resets
            // the size combo, so the size must be set after this line.
            cboType.SelectedIndex = sec._Type - 1;

            // This is the inverse of getVersa's size table. Size 2 means index 0 (250) for Versa
            // and Versa G, but index 1 (A 250) when _Type is 3.
            switch (sec.Size) {
                case 1: {
                    cboSecType.SelectedIndex = 0;
                } break;
                case 2: {
                    cboSecType.SelectedIndex = sec._Type == 3 ? 1 : 0;
                } break;
                case 3: {
                    cboSecType.SelectedIndex = 1;
                } break;
            }
            // Only codes 2 and 7 come from the second structure item; all other codes map to index
            // 0. This runs after the size is set because the size handler rebuilds cboStruct.
            switch (sec.SuperStructureType) {
                case 1: {
                    cboStruct.SelectedIndex = 0;
                } break;
                case 2: {
                    cboStruct.SelectedIndex = 1;
                } break;
                case 3: {
                    cboStruct.SelectedIndex = 0;
                } break;
                case 4: {
                    cboStruct.SelectedIndex = 0;
                } break;
                case 5: {
                    cboStruct.SelectedIndex = 0;
                } break;
                case 6: {
                    cboStruct.SelectedIndex = 0;
                } break;
                case 7: {
                    cboStruct.SelectedIndex = 1;
                } break;
                case 8: {
                    cboStruct.SelectedIndex = 0;
                } break;
            }
            // Set last, because the cboSecType handler fired above has replaced the name with a
            // generated one.
            edtName.Text = sec.Name;
        }

        /// <summary>
        /// Converts the combo indices into section codes. For example, Versa G 375 gives type 1 and
        /// size 1, which yields _Type 2 and Size 3; with structure index 0 it yields
        /// SuperStructureType 8.
        /// </summary>
        void getVersa(Versa sec) {
            sec.color = (ColorItem) cboColor.SelectedItem;
            int type = cboType.SelectedIndex;
            int size = cboSecType.SelectedIndex;
            sec._Type = type + 1;

            switch (size) {
                case 0: {
                    switch (type) {
                        case 0:
                        case 1: {
                            sec.Size = 2;
                        } break;
                        case 2: {
                            sec.Size = 1;
                        } break;
                    }
                } break;
                default: {
                    switch (type) {
                        case 0:
                        case 1: {
                            sec.Size = 3;
                        } break;
                        case 2: {
                            sec.Size = 2;
                        } break;
                    }
                } break;
            }

            // Index 0 maps type 0 to 1 or 3, type 1 to 6 or 8, and type 2 to 4 or 5, depending on
            // size. A second structure item exists only for types 0 and 1 with size 0, giving 2 or
            // 7.
            if (cboStruct.SelectedIndex == 0) {
                if (type == 0) {
                    sec.SuperStructureType = size == 0 ? 1 : 3;

                } else if (type == 1) {
                    sec.SuperStructureType = size == 0 ? 6 : 8;

                } else if (type == 2) {
                    sec.SuperStructureType = size == 0 ? 4 : 5;
                }
            } else {
                if ((type == 0) && (size == 0)) {
                    sec.SuperStructureType = 2;
                } else if ((type == 1) && (size == 0)) {
                    sec.SuperStructureType = 7;
                }
            }
        }

        /// <summary>
        /// cboType receives count == 0, so the family can change only while the list is empty. Move
        /// Down turns off on the last item and Move Up on the first; for example, with count 3 and
        /// selIdx 2, only Up is enabled.
        /// </summary>
        void setRefButtonState() {
            int count = listBoxItems.Items.Count;
            int selIdx = listBoxItems.SelectedIndex;
            Utils.setControlEnabled(cboType, count == 0);
            butInsert.Enabled = count > 0;
            butDelete.Enabled = count > 0;
            butRename.Enabled = selIdx >= 0;
            butMoveDw.Enabled = (count > 0) && selIdx < (count - 1);
            butMoveUp.Enabled = (count > 0) && selIdx > 0;
        }

        /// <summary>
        /// Finds the first item whose ToString equals the name exactly. It returns the list's own
        /// object, so callers that change it change the list item.
        /// </summary>
        Versa getSectionWithName(String name) {
            for (int i = 0; i < listBoxItems.Items.Count; i++) {
                if (name.Equals(listBoxItems.Items[i].ToString()))
                    return (Versa) listBoxItems.Items[i];
            }
            return null;
        }

        /// <summary>
        /// The name is the selected size text, a space, and that size's counter. The counter climbs
        /// while the name is taken: with "Versa 250 1" in the list, the counter becomes 2 and the
        /// method returns "Versa 250 2". A free name does not advance the counter.
        /// </summary>
        String getSectionNextName() {
            int idx = cboSecType.SelectedIndex;
            string baseName = cboSecType.SelectedItem.ToString() + ' ';
            String name;
            while (getSectionWithName(name = (baseName + m_nextIdx[idx])) != null) {
                m_nextIdx[idx]++;
            }
            return name;
        }

        /// <summary>
        /// sign is +1 or -1. setRefButtonState disables the button at either end, which keeps idx +
        /// sign inside the list.
        /// </summary>
        void moveSelectedSection(int sign) {
            int idx = listBoxItems.SelectedIndex;
            _existSecSet = true;

            listBoxItems.BeginUpdate();
            object item = listBoxItems.SelectedItem;
            listBoxItems.Items.RemoveAt(idx);
            listBoxItems.Items.Insert(idx + sign, item);
            listBoxItems.SelectedIndex = idx + sign;
            listBoxItems.EndUpdate();

            setRefButtonState();
            _existSecSet = false;
        }

        /// <summary>
        /// Returns a new Versa rather than the list item. Name is assigned explicitly, and
        /// SectionNumber is the 0-based list position.
        /// </summary>
        Versa getVersa(int idx) {
            Versa sec = (Versa) listBoxItems.Items[idx];
            Versa cur = new Versa();
            cur.copyFrom(sec);
            cur.Name = sec.Name;
            cur.SectionNumber = idx;
            return cur;
        }

        /// <summary>
        /// Links the copies into a doubly linked chain starting at m_sec; with three items the
        /// chain is 0&lt;-&gt;1&lt;-&gt;2. It needs at least one item, which Insert being enabled
        /// only when count &gt; 0 ensures.
        /// </summary>
        Refrigerator getRefrigerator() {
            Refrigerator e = new RefrigeratorVersa();
            e.m_sec = getVersa(0);
            Versa s = (Versa) e.m_sec;

            for (int i = 1; i < listBoxItems.Items.Count; i++) {
                s.setNext(getVersa(i));
                s.getNext().setPrev(s);
                s = (Versa) s.getNext();
            }
            return e;
        }

        /// <summary>
        /// After removal the selection moves to the same index, clamped to the new last item, or to
        /// -1 when the list is empty. The list handler then loads the new selection into the
        /// controls.
        /// </summary>
        void butDelete_click(Object source, System.EventArgs e) {
            DialogResult res = MessageBox.Show(this, CONFIRM_DELETE + listBoxItems.SelectedItem,
            this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.No) return;

            int idx = listBoxItems.SelectedIndex;
            listBoxItems.Items.RemoveAt(idx);
            if (idx >= listBoxItems.Items.Count)
                idx = listBoxItems.Items.Count - 1;
            listBoxItems.SelectedIndex = idx;

            setRefButtonState();
        }

        /// <summary>
        /// Keeping the same name returns silently, and a name used by another section is rejected.
        /// The item is removed and reinserted at its index under _existSecSet, so the list shows
        /// the new name without reloading the controls.
        /// </summary>
        void butRename_click(Object source, System.EventArgs e) {
            DesignationForm frm = new DesignationForm();
            frm.setErrorCaption_Text(this.Text);
            frm.Text = "Переименовать";
            frm.DataString = listBoxItems.SelectedItem.ToString();

            Utils.setModalFormLocation(frm, this);

            if (frm.ShowDialog(this) == DialogResult.OK) {
                string name = frm.DataString;
                if (name.Equals(listBoxItems.SelectedItem.ToString()))
                    return;

                if (getSectionWithName(name) != null) {
                    MessageBox.Show(this, ERR_EXIST_NAME, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                _existSecSet = true;
                Versa sec = (Versa) listBoxItems.SelectedItem;
                sec.Name = name;
                int idx = listBoxItems.SelectedIndex;
                listBoxItems.Items.RemoveAt(idx);
                listBoxItems.Items.Insert(idx, sec);
                listBoxItems.SelectedItem = sec;
                _existSecSet = false;
            }
        }

        void butMoveDw_click(Object source, System.EventArgs e) {
            moveSelectedSection(+1);
        }

        void butMoveUp_click(Object source, System.EventArgs e) {
            moveSelectedSection(-1);
        }

        /// <summary>
        /// A trimmed name is required. The controls are read into m_curSec before either branch. An
        /// existing section with that name is overwritten in place. Otherwise a new one is appended
        /// and a fresh name is generated, which skips the name just added.
        /// </summary>
        void butSet_click(Object source, System.EventArgs e) {
            string name = edtName.Text.Trim();
            if (name.Length == 0) {
                MessageBox.Show(this, ERR_NEED_NAME, this.Text,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Versa sec = getSectionWithName(name);
            getVersa(m_curSec);
            _existSecSet = true;
            if (sec == null) {
                sec = new Versa();
                sec.copyFrom(m_curSec);
                sec.Name = name;
                listBoxItems.Items.Add(sec);
                listBoxItems.SelectedItem = sec;
                butNextName_click(source, e);
            } else {
                sec.copyFrom(m_curSec);
                listBoxItems.SelectedItem = sec;
            }
            setRefButtonState();
            _existSecSet = false;
        }

        /// <summary>
        /// Copies the selection into m_curSec and then into the controls, so editing the controls
        /// never touches a list item until Set is pressed.
        /// </summary>
        void listBoxItems_selectedIndexChanged(Object source, System.EventArgs e) {
            if (_existSecSet) return;
            if (listBoxItems.Items.Count == 0)
                return;
            Versa s = (Versa) listBoxItems.SelectedItem;
            if (s != null) {
                try {
                    m_curSec.copyFrom(s);
                    setVersa(m_curSec);
                    edtName.Text = s.Name;
                    setRefButtonState();
                } catch (NullReferenceException) { }
            }
        }

        /// <summary>
        /// Replaces the size choices for the chosen family and resets every counter to 1. Selecting
        /// index 0 then fires cboSecType_selectedIndexChanged.
        /// </summary>
        void cboType_selectedIndexChanged(Object source, System.EventArgs e) {
            cboSecType.BeginUpdate();
            cboSecType.Items.Clear();
            switch (cboType.SelectedIndex) {
                case 0: {
                    cboSecType.Items.Add("Versa 250");
                    cboSecType.Items.Add("Versa 375");
                } break;
                case 1: {
                    cboSecType.Items.Add("Versa G 250");
                    cboSecType.Items.Add("Versa G 375");
                } break;
                case 2: {
                    cboSecType.Items.Add("Versa A 190");
                    cboSecType.Items.Add("Versa A 250");
                } break;
            }
            cboSecType.EndUpdate();

            // One counter per size item; the two-entry lists above give length 2.
            m_nextIdx = new int[cboSecType.Items.Count];
            for (int i = 0; i < m_nextIdx.Length; i++) {
                m_nextIdx[i] = 1;
            }

            cboSecType.SelectedIndex = 0;
        }

        /// <summary>
        /// Versa and Versa G offer a second structure option only for their first size, and Versa A
        /// offers a single option. Because index 0 is always reselected, any structure choice is
        /// lost when the size changes.
        /// </summary>
        void cboSecType_selectedIndexChanged(Object source, System.EventArgs e) {
            edtName.Text = getSectionNextName();

            cboStruct.BeginUpdate();
            cboStruct.Items.Clear();
            switch (cboType.SelectedIndex) {
                case 0:
                case 1: {
                        cboStruct.Items.Add("Освещение низ");
                        if (cboSecType.SelectedIndex == 0) {
                            cboStruct.Items.Add("Освещение низ+верх");
                        }
                    } break;
                case 2: {
                        cboStruct.Items.Add("Освещение низ+верх");
                    } break;
            }
            cboStruct.EndUpdate();

            cboStruct.SelectedIndex = 0;
        }

        /// <summary>
        /// Because a free name does not advance the counter, repeated clicks return the same name
        /// until it is used.
        /// </summary>
        void butNextName_click(Object source, System.EventArgs e) {
            edtName.Text = getSectionNextName();
        }

        /// <summary>
        /// Index -1 is requested when there is no item to draw. Each item gets a window-colour
        /// background, the focus rectangle, and a colour swatch inset 2 px on every side, filled
        /// and outlined with the item's RGB through pen and brush values registered with
        /// SupportClass.GraphicsManager for this Graphics.
        /// </summary>
        void cboColor_drawItem(Object source, System.Windows.Forms.DrawItemEventArgs e) {
            if (e.Index == -1) return;

            ColorItem color = (ColorItem) cboColor.Items[e.Index];
            Pen pen = new Pen(Color.FromArgb(color.R, color.G, color.B));
            HatchBrush hb = new HatchBrush(HatchStyle.Percent90, Color.FromArgb(color.R, color.G, color.B));
            SupportClass.GraphicsManager.manager.SetPen(e.Graphics, pen);
            SupportClass.GraphicsManager.manager.SetBrush(e.Graphics, new SolidBrush(hb.ForegroundColor));
            SupportClass.GraphicsManager.manager.SetBackColor(e.Graphics, SystemColors.Window);

            e.Graphics.FillRectangle(new SolidBrush(SupportClass.GraphicsManager.manager.GetBackColor(e.Graphics)), e.Bounds);
            e.DrawFocusRectangle();
            Rectangle rect = e.Bounds;
            rect.Inflate(-2, -2);
            e.Graphics.FillRectangle(SupportClass.GraphicsManager.manager.GetBrush(e.Graphics), rect);
            e.Graphics.DrawRectangle(SupportClass.GraphicsManager.manager.GetPen(e.Graphics), rect);
        }

        /// <summary>
        /// Keeps exactly one direction button checked. A source other than the two radio buttons
        /// changes nothing.
        /// </summary>
        void butDir_click(Object source, System.EventArgs e) {
            RadioButton rbt = source as RadioButton;
            if (rbt == rbtLeftDir) {
                rbtLeftDir.Checked = true;
                rbtRightDir.Checked = false;
            } else if (rbt == rbtRightDir) {
                rbtRightDir.Checked = true;
                rbtLeftDir.Checked = false;
            }
        }

        /// <summary>
        /// Space routes through butDir_click with the focused radio button as source.
        /// </summary>
        void but_keyDown(Object source, KeyEventArgs e) {
            if (e.KeyData == Keys.Space) {
                butDir_click(source, e);
            }
        }

        /// <summary>
        /// Editing reuses the stored transform and id and updates the existing object in place. A
        /// new insert loads into a buffer with a fresh Tform, moves it to the temporary buffer and
        /// starts an InsertEditor with the selected angle step. Both paths need a non-empty list.
        /// </summary>
        void butInsert_click(Object source, System.EventArgs e) {
            Cursor = Cursors.WaitCursor;
            bCAD.setTformIdentity();
            Refrigerator refr = getRefrigerator();
            refr.LeftDir = rbtLeftDir.Checked;
            if (m_tf != null) {
                refr.m_tf = m_tf;
                refr.m_id = m_existId;
                refr.update(m_ctxt);
            } else {
                int bufId = refr.load(m_ctxt, new Tform());
                bCAD.toTempBuf(bufId);
                Cursor = Cursors.Arrow;
                _editor = new InsertEditor(m_ctxt);
                _editor.AngleDelta = ANGLE_DELTA[cboAngStep.SelectedIndex];
                _editor.EditObjectsID(bufId);
            }
            // Closing here also runs OnClosing, which saves the angle and direction settings.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Assigned only on the new-insert path; it stays null after an update.
        /// </summary>
        public InsertEditor _editor;

        void butExit_click(Object source, System.EventArgs e) {
            Close();
        }

        /// <summary>
        /// Every way of closing the form passes through here, so the settings are always written.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            toRegistry();
            base.OnClosing(e);
        }

        /// <summary>
        /// Runs after InitializeComponent and centres the text and image on the direction radio
        /// button and the list and name buttons.
        /// </summary>
        void initForm() {
            InitializeComponent();
            ResourceManager resources = new System.Resources.ResourceManager(GetType());

            rbtLeftDir.Checked = false;
            rbtLeftDir.TextAlign = ContentAlignment.MiddleCenter;
            rbtLeftDir.ImageAlign = ContentAlignment.MiddleCenter;
            rbtLeftDir.Checked = false;
            rbtLeftDir.TextAlign = ContentAlignment.MiddleCenter;
            rbtLeftDir.ImageAlign = ContentAlignment.MiddleCenter;
            butDelete.TextAlign = ContentAlignment.MiddleCenter;
            butDelete.ImageAlign = ContentAlignment.MiddleCenter;
            butRename.TextAlign = ContentAlignment.MiddleCenter;
            butRename.ImageAlign = ContentAlignment.MiddleCenter;
            butMoveDw.TextAlign = ContentAlignment.MiddleCenter;
            butMoveDw.ImageAlign = ContentAlignment.MiddleCenter;
            butMoveUp.TextAlign = ContentAlignment.MiddleCenter;
            butMoveUp.ImageAlign = ContentAlignment.MiddleCenter;
            butSet.TextAlign = ContentAlignment.MiddleCenter;
            butSet.ImageAlign = ContentAlignment.MiddleCenter;
            butNextName.TextAlign = ContentAlignment.MiddleCenter;
            butNextName.ImageAlign = ContentAlignment.MiddleCenter;
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Creates the controls, wires their event handlers and makes cboColor owner-drawn. The
        /// items added here to cboSecType and cboStruct are cleared and refilled once init selects
        /// a type. cboAngStep's item order must match ANGLE_DELTA.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersaForm));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboSecType = new System.Windows.Forms.ComboBox();
            this.listBoxItems = new System.Windows.Forms.ListBox();
            this.butDelete = new System.Windows.Forms.Button();
            this.butRename = new System.Windows.Forms.Button();
            this.butMoveDw = new System.Windows.Forms.Button();
            this.butMoveUp = new System.Windows.Forms.Button();
            this.butSet = new System.Windows.Forms.Button();
            this.breakLine2 = new bCAD_Controls.BreakLine();
            this.rbtRightDir = new System.Windows.Forms.RadioButton();
            this.rbtLeftDir = new System.Windows.Forms.RadioButton();
            this.butInsert = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.lblAngStep = new System.Windows.Forms.Label();
            this.cboAngStep = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboColor = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.edtName = new System.Windows.Forms.TextBox();
            this.butNextName = new System.Windows.Forms.Button();
            this.imListDir = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.cboStruct = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label2.Location = new System.Drawing.Point(178, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Тип секции";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label3.Location = new System.Drawing.Point(178, 139);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "Суперструктура";
            // 
            // cboSecType
            // 
            this.cboSecType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cboSecType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSecType.Items.AddRange(new object[] {
            "Venta 125",
            "Venta 250",
            "Venta 375",
            "Открытый угол",
            "Закрытый угол"});
            this.cboSecType.Location = new System.Drawing.Point(272, 40);
            this.cboSecType.Name = "cboSecType";
            this.cboSecType.Size = new System.Drawing.Size(136, 21);
            this.cboSecType.TabIndex = 3;
            this.cboSecType.SelectedIndexChanged += new System.EventHandler(this.cboSecType_selectedIndexChanged);
            // 
            // listBoxItems
            // 
            this.listBoxItems.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.listBoxItems.IntegralHeight = false;
            this.listBoxItems.Location = new System.Drawing.Point(8, 8);
            this.listBoxItems.Name = "listBoxItems";
            this.listBoxItems.Size = new System.Drawing.Size(160, 176);
            this.listBoxItems.TabIndex = 16;
            this.listBoxItems.SelectedIndexChanged += new System.EventHandler(this.listBoxItems_selectedIndexChanged);
            // 
            // butDelete
            // 
            this.butDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.butDelete.Image = global::SydeVia.Properties.Resources.Delete_r_g;
            this.butDelete.Location = new System.Drawing.Point(8, 192);
            this.butDelete.Text = "×";
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new System.Drawing.Size(23, 23);
            this.butDelete.TabIndex = 12;
            this.butDelete.Click += new System.EventHandler(this.butDelete_click);
            // 
            // butRename
            // 
            this.butRename.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.butRename.Image = global::SydeVia.Properties.Resources.rename;
            this.butRename.Location = new System.Drawing.Point(36, 192);
            this.butRename.Text = "✎";
            this.butRename.Name = "butRename";
            this.butRename.Size = new System.Drawing.Size(23, 23);
            this.butRename.TabIndex = 13;
            this.butRename.Click += new System.EventHandler(this.butRename_click);
            // 
            // butMoveDw
            // 
            this.butMoveDw.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.butMoveDw.Image = global::SydeVia.Properties.Resources.MoveDw;
            this.butMoveDw.Location = new System.Drawing.Point(64, 192);
            this.butMoveDw.Text = "↓";
            this.butMoveDw.Name = "butMoveDw";
            this.butMoveDw.Size = new System.Drawing.Size(23, 23);
            this.butMoveDw.TabIndex = 14;
            this.butMoveDw.Click += new System.EventHandler(this.butMoveDw_click);
            // 
            // butMoveUp
            // 
            this.butMoveUp.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.butMoveUp.Image = global::SydeVia.Properties.Resources.MoveUp;
            this.butMoveUp.Location = new System.Drawing.Point(92, 192);
            this.butMoveUp.Text = "↑";
            this.butMoveUp.Name = "butMoveUp";
            this.butMoveUp.Size = new System.Drawing.Size(23, 23);
            this.butMoveUp.TabIndex = 15;
            this.butMoveUp.Click += new System.EventHandler(this.butMoveUp_click);
            // 
            // butSet
            // 
            this.butSet.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.butSet.Image = global::SydeVia.Properties.Resources.set;
            this.butSet.Location = new System.Drawing.Point(144, 192);
            this.butSet.Text = "+";
            this.butSet.Name = "butSet";
            this.butSet.Size = new System.Drawing.Size(23, 23);
            this.butSet.TabIndex = 11;
            this.butSet.Click += new System.EventHandler(this.butSet_click);
            // 
            // breakLine2
            // 
            this.breakLine2.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.breakLine2.Location = new System.Drawing.Point(8, 224);
            this.breakLine2.Name = "breakLine2";
            this.breakLine2.Size = new System.Drawing.Size(432, 8);
            this.breakLine2.TabIndex = 17;
            this.breakLine2.TabStop = false;
            this.breakLine2.Text = "breakLine2";
            // 
            // rbtRightDir
            // 
            this.rbtRightDir.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.rbtRightDir.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtRightDir.Image = global::SydeVia.Properties.Resources.RightDir;
            this.rbtRightDir.Location = new System.Drawing.Point(246, 241);
            this.rbtRightDir.Text = "Вправо";
            this.rbtRightDir.Name = "rbtRightDir";
            this.rbtRightDir.Size = new System.Drawing.Size(59, 40);
            this.rbtRightDir.TabIndex = 25;
            this.rbtRightDir.TabStop = true;
            this.rbtRightDir.UseVisualStyleBackColor = true;
            this.rbtRightDir.Click += new System.EventHandler(this.butDir_click);
            this.rbtRightDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.but_keyDown);
            // 
            // rbtLeftDir
            // 
            this.rbtLeftDir.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.rbtLeftDir.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtLeftDir.Image = global::SydeVia.Properties.Resources.LeftDir;
            this.rbtLeftDir.Location = new System.Drawing.Point(181, 241);
            this.rbtLeftDir.Text = "Влево";
            this.rbtLeftDir.Name = "rbtLeftDir";
            this.rbtLeftDir.Size = new System.Drawing.Size(59, 40);
            this.rbtLeftDir.TabIndex = 24;
            this.rbtLeftDir.TabStop = true;
            this.rbtLeftDir.UseVisualStyleBackColor = true;
            this.rbtLeftDir.Click += new System.EventHandler(this.butDir_click);
            this.rbtLeftDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.but_keyDown);
            // 
            // butInsert
            // 
            this.butInsert.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.butInsert.Image = global::SydeVia.Properties.Resources.Check_x32;
            this.butInsert.Location = new System.Drawing.Point(8, 241);
            this.butInsert.Text = "Вставить";
            this.butInsert.Name = "butInsert";
            this.butInsert.Size = new System.Drawing.Size(80, 40);
            this.butInsert.TabIndex = 18;
            this.toolTip.SetToolTip(this.butInsert, "Вставить");
            this.butInsert.Click += new System.EventHandler(this.butInsert_click);
            // 
            // butExit
            // 
            this.butExit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.butExit.Image = global::SydeVia.Properties.Resources.LogOut_x32;
            this.butExit.Location = new System.Drawing.Point(92, 241);
            this.butExit.Text = "Выход";
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(80, 40);
            this.butExit.TabIndex = 19;
            this.toolTip.SetToolTip(this.butExit, "Выход");
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // lblAngStep
            // 
            this.lblAngStep.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.lblAngStep.Location = new System.Drawing.Point(311, 251);
            this.lblAngStep.Name = "lblAngStep";
            this.lblAngStep.Size = new System.Drawing.Size(89, 16);
            this.lblAngStep.TabIndex = 22;
            this.lblAngStep.Text = "Шаг по углу";
            // 
            // cboAngStep
            // 
            this.cboAngStep.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.cboAngStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAngStep.Items.AddRange(new object[] {
            "5°",
            "10°",
            "15°",
            "30°",
            "45°",
            "90°"});
            this.cboAngStep.Location = new System.Drawing.Point(400, 248);
            this.cboAngStep.Name = "cboAngStep";
            this.cboAngStep.Size = new System.Drawing.Size(44, 21);
            this.cboAngStep.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label8.Location = new System.Drawing.Point(178, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 16);
            this.label8.TabIndex = 7;
            this.label8.Text = "Цвет элементов";
            // 
            // cboColor
            // 
            this.cboColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cboColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColor.Location = new System.Drawing.Point(272, 104);
            this.cboColor.Name = "cboColor";
            this.cboColor.Size = new System.Drawing.Size(136, 22);
            this.cboColor.TabIndex = 8;
            this.cboColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_drawItem);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.Location = new System.Drawing.Point(178, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Тип витрины";
            // 
            // cboType
            // 
            this.cboType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Items.AddRange(new object[] {
            "Versa",
            "Versa G",
            "Versa A"});
            this.cboType.Location = new System.Drawing.Point(272, 8);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(136, 21);
            this.cboType.TabIndex = 1;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_selectedIndexChanged);
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblName.Location = new System.Drawing.Point(178, 75);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(80, 16);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "Наименование";
            // 
            // edtName
            // 
            this.edtName.AcceptsReturn = true;
            this.edtName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.edtName.Location = new System.Drawing.Point(272, 72);
            this.edtName.MaxLength = 0;
            this.edtName.Name = "edtName";
            this.edtName.Size = new System.Drawing.Size(136, 21);
            this.edtName.TabIndex = 5;
            // 
            // butNextName
            // 
            this.butNextName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.butNextName.Image = global::SydeVia.Properties.Resources.Next;
            this.butNextName.Location = new System.Drawing.Point(416, 72);
            this.butNextName.Text = ">";
            this.butNextName.Name = "butNextName";
            this.butNextName.Size = new System.Drawing.Size(20, 20);
            this.butNextName.TabIndex = 6;
            this.butNextName.Click += new System.EventHandler(this.butNextName_click);
            // 
            // imListDir
            // 
            this.imListDir.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imListDir.ImageStream")));
            this.imListDir.TransparentColor = System.Drawing.Color.Transparent;
            this.imListDir.Images.SetKeyName(0, "");
            this.imListDir.Images.SetKeyName(1, "");
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            // 
            // cboStruct
            // 
            this.cboStruct.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cboStruct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStruct.Items.AddRange(new object[] {
            "Venta 125",
            "Venta 250",
            "Venta 375",
            "Открытый угол",
            "Закрытый угол"});
            this.cboStruct.Location = new System.Drawing.Point(272, 136);
            this.cboStruct.Name = "cboStruct";
            this.cboStruct.Size = new System.Drawing.Size(136, 21);
            this.cboStruct.TabIndex = 10;
            // 
            // VersaForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(448, 292);
            this.Controls.Add(this.rbtRightDir);
            this.Controls.Add(this.rbtLeftDir);
            this.Controls.Add(this.cboStruct);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboSecType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.butNextName);
            this.Controls.Add(this.edtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboColor);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cboAngStep);
            this.Controls.Add(this.lblAngStep);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butInsert);
            this.Controls.Add(this.breakLine2);
            this.Controls.Add(this.butSet);
            this.Controls.Add(this.butMoveUp);
            this.Controls.Add(this.butMoveDw);
            this.Controls.Add(this.butRename);
            this.Controls.Add(this.butDelete);
            this.Controls.Add(this.listBoxItems);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(464, 310);
            this.Name = "VersaForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Островные холодильные витрины-боенеты серии VERSA";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

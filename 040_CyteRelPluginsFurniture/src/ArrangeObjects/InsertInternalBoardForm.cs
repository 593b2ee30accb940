/*
 * Runs a dialog that collects settings for inserting internal boards into a furniture case, and
 * keeps named presets of those settings. The constructor works on a copy of the caller's
 * InsertCoverData, loads presets from InternalRules.xml into cboRules, creates a SimpleBoardForm
 * for the board's material and thickness, and restores the saved rule index, NextStep flag and
 * window position. Control edits write into that copy through event handlers. Selecting a preset
 * copies it in and refreshes the controls through ApplyData. Only btnInsertClick copies the
 * working data back to the caller and writes the board INI, the presets file and the settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CyteRel.Plugins.Furniture.Boards;

namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
    /// <summary>
    /// Диалоговое окно для вставки полок корпуса.
    /// </summary>
	public class InsertInternalBoardForm : Form, IGetArrangedBoard
	{
        /// <summary>
        /// Public INI file name that the constructor assigns to SimpleBoardForm.INIFILENAME before
        /// creating the board form.
        /// </summary>
        public const string INIFILENAME_INTERNAL_BOARD = "InternalBoardFront.ini";
        /// <summary>
        /// Presets file, resolved through getExistsINITFile both when reading and when writing.
        /// </summary>
        private const string FileInternalName = "InternalRules.xml";

        //===========================================================
        private int dir_start;
        /// <summary>
        /// dir_start, dir_end and dir_middle are only assigned in setLangRes for orientation 2. For
        /// other orientations they keep the int default of 0, which the direction tooltips and
        /// countBasePlane then use.
        /// </summary>
        private int dir_end;
        private int dir_middle;
        private ErrorProvider errorProvider;

        /// <summary>
        /// Read during construction by setLangRes and getSmpBoardFormMode, so a change after the
        /// constructor does not redo the header, tooltips or board form mode.
        /// </summary>
        public int orientation = 2; // 0 = горизонт, 1 = вертикаль, 2 = глубина

        /// <summary>
        /// Working copy edited by the controls; presets are copied into and out of it.
        /// </summary>
        internal InsertCoverData data;
        /// <summary>
        /// The caller's own object, which receives the edited values only when btnInsertClick
        /// copies data into it.
        /// </summary>
        internal InsertCoverData old_data;
        internal ComboBox cboRules;
        internal Button butDelete;
        internal Button butSet;

        /// <summary>
        /// Tooltips for btnFace, chosen in setLangRes by orientation and picked by setFaceIndex
        /// according to the board's normal side.
        /// </summary>
        private string tt_face_to_end = String.Empty;
        private string tt_face_to_start = String.Empty;
        private TextBox txtPanelName;
        private Label lblPanelName;
        internal bCAD_Controls.BreakLine breakLine1;
        /// <summary>
        /// Preset list whose indices match the cboRules items one to one; OnSelectRule and
        /// OnDelRule index both with the same number.
        /// </summary>
        private List<InsertCoverData> _rulesList = new List<InsertCoverData>();

        //===========================================================
        internal SimpleBoardForm _boardForm;
        //===========================================================

        private bool ask = true;

        //===========================================================
        public static double MinDistance = 0;
        public static double MinStep = 0.1;

        //===========================================================
        private int _undoSteps;

        private CheckBox chkNextStep;
        private Button btnRedo;
        private Button btnUndo;
        internal Button butExit;
        /// <summary>
        /// Counts of inserted and undone plugin edits. They only drive the enabled state of btnUndo
        /// and btnRedo; the actual undo and redo happen in the editor.
        /// </summary>
        private int _redoSteps;

        private System.ComponentModel.IContainer components;
        internal GroupBox groupBox2;
        internal GapsRectangle gapsRectangle;
        internal ToolTip toolTip;
        internal Button btnInsert;
        internal Label label6;
        internal Button btnThickness;
        internal TextBox editOffsetForvard;
        internal Label lblOffsetForvard;
        internal RadioButton rbDirSt;
        internal RadioButton rbDirEnd;
        internal RadioButton rbDirOpp;
        internal Button btnFace;
        internal Label label2;
        internal TextBox editMinLength;
        //===========================================================
        public InsertInternalBoardForm(InsertCoverData in_data, bCAD4.bCADEditor ctxt)
		{
            ShowInTaskbar = true;

			InitializeComponent();
            //===========================================================
            KeyPreview = true;
            //===========================================================

			old_data = in_data;
			// Edits go to this new object built from in_data. in_data itself only has its
			// minDistance zeroed below, and is otherwise written only in btnInsertClick.
			data = new InsertCoverData(in_data);

			//===========================================================
			if (data._minLength < 0.1)
			{
				data._minLength = 0.1;
			}

			//===========================================================
			setLangRes();

            //===========================================================
            data.gap = in_data.minDistance = 0.0;
            data.direction = 1;

            //===========================================================
            data.sizeFirstUse = false;

            //===========================================================
            data.startFrom = ArrangeTypes.typeStart;

			//===========================================================
			gapsRectangle.setData(data);
			// Provisional: the text and data.thickness are replaced below by the board form's
			// material thickness once that form exists.
			btnThickness.Text = data.thickness.ToString();
			btnInsert.Enabled = data.thickness > 0;

            //===========================================================
            data.qttyType = 2;
            // The dialog always works with quantity type 2 and one board; ApplyData resets the
            // same two values after each preset.
            data.qtty = 1;

            //===========================================================
            switch (data.basePlane)
            {
                // Checking a radio button raises its CheckedChanged handler, which enables or
                // disables the offset box and writes data.basePlane back. Unknown values fall to
                // rbDirSt and so become basePlane 0.
                case 2:
                    rbDirOpp.Checked = true;
                    break;
                case 1:
                    rbDirEnd.Checked = true;
                    break;
                case 0:
                default:
                    rbDirSt.Checked = true;
                    break;
            }

            // Since startFrom was set to typeStart above, no case here changes the radios during
            // construction.
            switch (data.startFrom)
            {
                case ArrangeTypes.typeMiddle:
                    rbDirOpp.Checked = true;
                    break;
                case ArrangeTypes.typeStart:
                    break;
                case ArrangeTypes.typeStartOffset:
                default:
                    break;
            }

			editOffsetForvard.Text = Convert.ToString(data.offsetOrtho);

            //===========================================================
            if (double.IsNaN(data._minLength) || data._minLength < 0.1)
            {
                // This second check also catches NaN, which the first one misses because NaN < 0.1
                // is false; NaN becomes 0.1 here.
                data._minLength = 0.1;
            }
 			editMinLength.Text = Convert.ToString(data._minLength);

            //===========================================================
            fo.FurnitureObject._ctxt = ctxt;

            //===========================================================
            SimpleBoardForm.INIFILENAME = INIFILENAME_INTERNAL_BOARD;
            // INIFILENAME and INIFILENAME_PANEL_MATERIALS are static, so these values stay in
            // effect for every SimpleBoardForm created afterwards, not only this one.
            SimpleBoardForm.INIFILENAME_PANEL_MATERIALS = null;
            // The mode comes from getSmpBoardFormMode; for the default orientation 2 it is 4.
            _boardForm = new SimpleBoardForm(ctxt, getSmpBoardFormMode());
            _boardForm.IniBoard();

            _boardForm.Text = Text;
            _boardForm.EnableSelectBoard = false;

            //===========================================================
            data.thickness = _boardForm._board.ThicknessByMaterials;
            // With a core material the label shows its name and thickness, e.g. a material named X
            // of thickness 16 gives "X (16)".
            if (_boardForm._board.CoreMaterial != null)
            {
                btnThickness.Text = _boardForm._board.CoreMaterial.m_name + " (" + _boardForm._board.ThicknessByMaterials.ToString() + ")";
            }
            else
            {
                btnThickness.Text = _boardForm._board.ThicknessByMaterials.ToString();
            }
            btnInsert.Enabled = data.thickness > 0;

            //===========================================================
            setFaceIndex();

            //=================
            // Params
            readInsertCoverRules();
            // Setting SelectedIndex raises SelectedIndexChanged, so OnSelectRule copies the saved
            // preset into data and reapplies it. A stored index at or beyond the item count leaves
            // no preset selected and data as built above.
            int index = ArrangeObjectsSettings.Default.InternalRuleIndex;
            if (cboRules.Items.Count > index)
            {
                cboRules.SelectedIndex = index;
            }
            // Delete is enabled only with more than one preset, so the last remaining preset can't
            // be removed.
            OnUpdateDelRule();

            chkNextStep.Checked = ArrangeObjectsSettings.Default.NextStep;
            // CheckedChanged fires only when the value actually changes, so OnNextStep is called
            // directly to set the image and tooltip in every case.
            OnNextStep(null, EventArgs.Empty);

            //=================
            // Form position
            int x = ArrangeObjectsSettings.Default.InternalFormX;
            int y = ArrangeObjectsSettings.Default.InternalFormY;
            Rectangle workingRectangle;
            // -1 in either saved coordinate means no saved position, and the form is centred in
            // the working area. For example, a 1920 by 1040 area and a 400 by 300 form give 760,
            // 370.
            if (x == -1 || y == -1)
            {
                workingRectangle = SystemInformation.WorkingArea;
                SetDesktopLocation((workingRectangle.Width - Width) / 2, (workingRectangle.Height - Height) / 2);
            }
            else
            {
                SetDesktopLocation(x, y);
            }
        }

        /// <summary>
        /// Refreshes the controls after data has been replaced by a preset, repeating the
        /// constructor's mapping. A preset whose startFrom is typeMiddle selects rbDirOpp, whose
        /// handler sets data.basePlane to 2 whatever was stored. data.thickness is taken from the
        /// board form's material, not from the preset.
        /// </summary>
        private void ApplyData()
        {
            //===========================================================
            gapsRectangle.setData(data);
            btnThickness.Text = data.thickness.ToString();
            btnInsert.Enabled = data.thickness > 0;

            //===========================================================
            data.qttyType = 2;
            data.qtty = 1;

            //===========================================================
            switch (data.basePlane)
            {
                case 2:
                    rbDirOpp.Checked = true;
                    break;
                case 1:
                    rbDirEnd.Checked = true;
                    break;
                case 0:
                default:
                    rbDirSt.Checked = true;
                    break;
            }

            switch (data.startFrom)
            {
                case ArrangeTypes.typeMiddle:
                    rbDirOpp.Checked = true;
                    break;
                case ArrangeTypes.typeStart:
                    break;
                case ArrangeTypes.typeStartOffset:
                default:
                    break;
            }

			editOffsetForvard.Text = Convert.ToString(data.offsetOrtho);

            //===========================================================
            editMinLength.Text = Convert.ToString(data._minLength);

            //===========================================================
            data.thickness = _boardForm._board.ThicknessByMaterials;
            if (_boardForm._board.CoreMaterial != null)
            {
                btnThickness.Text = _boardForm._board.CoreMaterial.m_name + " (" + _boardForm._board.ThicknessByMaterials.ToString() + ")";
            }
            else
            {
                btnThickness.Text = _boardForm._board.ThicknessByMaterials.ToString();
            }
            btnInsert.Enabled = data.thickness > 0;

            //===========================================================
            txtPanelName.Text = data._panelName;
        }

        private void OnUpdateDelRule()
        {
            butDelete.Enabled = cboRules.Items.Count > 1;
        }
        /// <summary>
        /// Replaces _rulesList with the file's contents and rebuilds the combo, which adds a
        /// built-in preset if the file gave none.
        /// </summary>
        private void readInsertCoverRules()
        {
            string fullPath = drarebex.sys.baseDir.getExistsINITFile(FileInternalName);
            ReadWriteRules rw = new ReadWriteRules();
            _rulesList = rw.readInternalRulesXML(fullPath);

            UpdateComboBox();
        }


        /// <summary>
        /// Uses the same fallback as UpdateComboBox, so the file is never written with zero
        /// presets. Presets added, changed or deleted in the dialog reach the file only through
        /// this call in btnInsertClick.
        /// </summary>
        private void writeInsertCoverRules()
        {
            string fullPath = drarebex.sys.baseDir.getExistsINITFile(FileInternalName);
            ReadWriteRules rw = new ReadWriteRules();
            if (_rulesList.Count == 0)
            {
                InsertCoverData rule = new InsertCoverData(data);
                if (string.IsNullOrEmpty(rule.Name))
                {
                    rule.Name = ArrangeObjectsStr.BuildIn;
                }
                _rulesList.Add(rule);
            }
            rw.writeInsertCoverParamXML(fullPath, _rulesList);
        }
        /// <summary>
        /// Clearing the items resets the selection to -1, so callers that want a selection set
        /// SelectedIndex again. Afterwards _rulesList always holds at least one preset, named
        /// BuildIn if data had no name.
        /// </summary>
        private void UpdateComboBox()
        {
            cboRules.BeginUpdate();
            cboRules.Items.Clear();
            if (_rulesList.Count == 0)
            {
                InsertCoverData rule = new InsertCoverData(data);
                if (string.IsNullOrEmpty(rule.Name))
                {
                    rule.Name = ArrangeObjectsStr.BuildIn;
                }
                _rulesList.Add(rule);

            }
            for (int i = 0; i < _rulesList.Count; ++i)
            {
                // Only Name is read here, so the element is held as InsertShelfData.
                InsertShelfData rule = _rulesList[i];

                cboRules.Items.Add(rule.Name);
            }
            cboRules.EndUpdate();
        }

        //#############################################################
        public virtual int getSmpBoardFormMode()
		{
			// Maps orientation to the SimpleBoardForm mode: 0 gives 2, 1 gives 3, 2 gives 4, and
			// anything else 0. The method is virtual and called from the constructor, so an
			// override runs before a derived class's constructor body.
			int smpBoardFormMode = 0;
			switch (orientation)
			{
				case 1 :
					smpBoardFormMode = 3;
					break;
				case 0 :
					smpBoardFormMode = 2;
					break;
				case 2 :
					smpBoardFormMode = 4;
					break;
			}
			return smpBoardFormMode;
		}

        /// <summary>
        /// Called from the constructor. The first header assignment is overwritten by hdr, chosen
        /// by orientation, and the three radio tooltips use the dir_ values set here.
        /// </summary>
        public virtual void setLangRes()
		{
            Text = ArrangeObjectsStr.ID_HDR_SHELVES;

			toolTip.SetToolTip(btnThickness, ArrangeObjectsStr.ID_BOARD_OPTIONS);
			gapsRectangle.Text = ArrangeObjectsStr.ID_HDR_SPACE_GAP;
			toolTip.SetToolTip(editMinLength, ArrangeObjectsStr.ID_TT_HEIGHT_MIN);
			toolTip.SetToolTip(label2, ArrangeObjectsStr.ID_TT_HEIGHT_MIN);
			toolTip.SetToolTip(lblOffsetForvard, ArrangeObjectsStr.ID_TT_TO_FORVARD);
			toolTip.SetToolTip(editOffsetForvard,ArrangeObjectsStr.ID_TT_TO_FORVARD);
			string hdr = String.Empty;
			switch (orientation)
			{
				case 2:
					hdr = ArrangeObjectsStr.ID_HDR_INTERNAL;
					tt_face_to_end = ArrangeObjectsStr.ID_TT_FACE_FRONT;
					tt_face_to_start = ArrangeObjectsStr.ID_TT_FACE_BACK;

					// Direction codes passed to Direction.getLangString for tooltips and stored in
					// data.direction by countBasePlane.
					dir_middle = 12;
					dir_start = 5;
					dir_end = 6;
					break;
				case 1:
					hdr = ArrangeObjectsStr.ID_HDR_PARTITIONS;
					tt_face_to_end = ArrangeObjectsStr.ID_TT_FACE_LEFT;
					tt_face_to_start = ArrangeObjectsStr.ID_TT_FACE_RIGHT;
					break;
                case 0:
                default:
					hdr = ArrangeObjectsStr.ID_HDR_SHELVES;
					tt_face_to_end = ArrangeObjectsStr.ID_TT_FACE_TOP;
					tt_face_to_start = ArrangeObjectsStr.ID_TT_FACE_BOTTOM;
					break;
			}
			Text = hdr;

			toolTip.SetToolTip(rbDirOpp,Direction.getLangString(dir_middle));
			toolTip.SetToolTip(rbDirSt,  Direction.getLangString(dir_start));
			toolTip.SetToolTip(rbDirEnd, Direction.getLangString(dir_end));
		}

        /// <summary>
        /// Returns the board form's own board object after copying the texture flag and color from
        /// the form into it; returns null if _boardForm is null.
        /// </summary>
        public virtual fo.SmpBoard getBoard()
        {
            if (_boardForm == null)
                return null;

            fo.SmpBoard board = _boardForm._board;
            board._textureByLen = _boardForm.TextureByLen;
            board.ObjectColor = _boardForm.getColor();

            return board;
        }

        /// <summary>
        /// Releases the form first, then the designer container that owns the tooltip and error
        /// provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);			//Always call base class method
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }

        public virtual void writeBoardINI()
        {
        
            _boardForm.writeData();
        }

        /// <summary>
        /// btnInsert carries DialogResult.OK, so a click sets the form's result to OK. Setting it
        /// back to None keeps a modal dialog open when no usable material was chosen.
        /// </summary>
        private void btnInsertClick(object source, EventArgs e)
        {
            // Opens the material dialog when the thickness or the core material is missing; if
            // it is still missing afterwards, nothing is inserted and this dialog stays open.
            if (_boardForm._smpData.thickness == 0.0 ||
                _boardForm._smpData.materialCore == null)
            {
                this.boardDataFromDialog();
                if (_boardForm._smpData.thickness == 0.0 ||
                    _boardForm._smpData.materialCore == null)
                {
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }

            // rbDirOpp disables the offset box, so a basePlane of 2 stores no offset.
            if (data.basePlane == 2)
            {
                data.offsetOrtho = 0.0;
            }
            // Only now does the caller's object receive the edited values.
            old_data.copy(data);

			writeBoardINI();
            writeInsertCoverRules();
            // The field is raised directly, not through UndoSteps, so btnUndo's enabled state is
            // not refreshed here.
            ++_undoSteps;

            // Persists the selected preset index and window position for the next constructor.
            ArrangeObjectsSettings.Default.InternalRuleIndex = cboRules.SelectedIndex;
            ArrangeObjectsSettings.Default.InternalFormX = DesktopLocation.X;
            ArrangeObjectsSettings.Default.InternalFormY = DesktopLocation.Y;
            ArrangeObjectsSettings.Default.Save();
        }

        /// <summary>
        /// Derives data.direction and data.basePlane from the radios, with rbDirOpp taking
        /// priority. rbDirEnd is assumed when neither of the other two is checked.
        /// </summary>
        private void countBasePlane()
        {
            if (rbDirOpp.Checked)
            {
                data.direction = dir_middle;
                data.basePlane = 2;
                return;
            }
            if (rbDirSt.Checked)
            {
                data.direction = dir_start;
                data.basePlane = 0;
            }
            else
            {
                data.direction = dir_end;
                data.basePlane = 1;
            }
        }

        /// <summary>
        /// Each radio handler acts only when its button becomes checked, so unchecking the other
        /// buttons does not undo the change.
        /// </summary>
        private void rbDirOpp_checkedChanged(object source, EventArgs e)
        {
            if (rbDirOpp.Checked)
            {
                lblOffsetForvard.Enabled = false;
                editOffsetForvard.Enabled = false;
                rbDirSt.Checked = false;
                rbDirEnd.Checked = false;
                data.basePlane = 2;
            }
        }
        private void rbDirSt_checkedChanged(object source, EventArgs e)
        {
            if (rbDirSt.Checked)
            {
                lblOffsetForvard.Enabled = true;
                editOffsetForvard.Enabled = true;
                rbDirOpp.Checked = false;
                rbDirEnd.Checked = false;
                data.basePlane = 0;
            }
        }
        private void rbDirEnd_checkedChanged(object source, EventArgs e)
        {
            if (rbDirEnd.Checked)
            {
                lblOffsetForvard.Enabled = true;
                editOffsetForvard.Enabled = true;
                rbDirOpp.Checked = false;
                rbDirSt.Checked = false;
                data.basePlane = 1;
            }
        }
        /// <summary>
        /// On a parse failure data.offsetOrtho keeps its value and the box is reset to it. The
        /// error icon stays and btnInsert remains disabled until a later successful TestValueDouble
        /// call.
        /// </summary>
        private void editOffsetForvard_leave(object source, EventArgs e)
        {
            if (TestValueDouble(editOffsetForvard))
            {
                data.offsetOrtho = tst_res;
            }
            if (double.IsNaN(data.offsetOrtho))
            {
                data.offsetOrtho = 0.0;
            }
            editOffsetForvard.Text = data.offsetOrtho.ToString();
        }
        /// <summary>
        /// KeyPreview is enabled in the constructor, so Escape reaches this handler even while a
        /// child control has focus.
        /// </summary>
        private void InsertShelfForm_keyDown(object source, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
        }
        /// <summary>
        /// Selecting all lets a typed value replace the old one.
        /// </summary>
        private void edit_enter(object source, EventArgs e)
        {
            if (source is TextBox)
                ((TextBox)source).SelectAll();
        }
        private void materialSelector(object source, EventArgs e)
        {
            boardDataFromDialog();
        }

        #region temp_data
        /// <summary>
        /// Output of the last TestValueDouble call, read right after a true return.
        /// </summary>
        double tst_res = 0;
        /// <summary>
        /// An empty message clears the control's error and re-enables btnInsert. Any other message
        /// shows the error, focuses the control, selects its text and disables btnInsert.
        /// </summary>
        private void ErrorShow(TextBox dlg_ctr, string msg)
        {
            errorProvider.SetError(dlg_ctr, msg);
            bool hasError = !string.IsNullOrEmpty(msg);
            if (hasError)
            {
                ActiveControl = dlg_ctr;
                dlg_ctr.SelectAll();
            }
            btnInsert.Enabled = !hasError;
        }
        /// <summary>
        /// Parses the box's text with ArithmeticParser, counting NaN or a FormatException as
        /// failure. Returns true only when no message was produced, with the value left in tst_res.
        /// </summary>
        private bool TestValueDouble(TextBox dlg_ctr)
        {
            string msg = String.Empty;
            try
            {
                drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
                tst_res = parser.Parse(dlg_ctr.Text);
                if (double.IsNaN(tst_res))
                {
                    msg = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
                }
            }
            catch (FormatException)
            {
                msg = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
            }
            ErrorShow(dlg_ctr, msg);
            return msg == String.Empty;
        }
        /// <summary>
        /// Like the other overload, but also rejects values outside min..max inclusive with msg. A
        /// FormatException still uses the generic conversion message.
        /// </summary>
        private bool TestValueDouble(TextBox dlg_ctr,double min,double max,String msg)
        {
            string ms = String.Empty;
            try
            {
                drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
                tst_res = parser.Parse(dlg_ctr.Text);
				if (double.IsNaN(tst_res) || tst_res < min || tst_res > max)
                {
                    ms = msg;
                }
            }
            catch(FormatException)
            {
                ms = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
            }

			ErrorShow(dlg_ctr, ms);
            return ms == String.Empty;
        }
        #endregion

        /// <summary>
        /// Pushes data's four offsets into the board form as text, shows that form modally, then
        /// takes thickness and core material back from its board. It returns OK in every case, so
        /// testBoardMaterial only cancels when canLeaveFromUserCtrl returns -1.
        /// </summary>
        private DialogResult boardDataFromDialog()
        {
            _boardForm.setEdtDeltaRight(data.OffsetWallRight.ToString());
            _boardForm.setEdtDeltaLeft(data.OffsetWallLeft.ToString());
            _boardForm.setEdtDeltaFront(data.OffsetFront.ToString());
            _boardForm.setEdtDeltaBack(data.OffsetBack.ToString());

            _boardForm.ShowDialog(this);
            
            data.thickness = _boardForm._board.ThicknessByMaterials;
            _boardForm._smpData.materialCore = _boardForm._board.CoreMaterial;

            btnThickness.Text = data.thickness.ToString();
            btnInsert.Enabled = data.thickness > 0;

            setFaceIndex();

            return DialogResult.OK;
        }
        /// <summary>
        /// Runs once per form, on first activation, because ask is cleared before the check. A
        /// canLeaveFromUserCtrl result of 1 means proceed and -1 closes this form with Cancel. Any
        /// other value opens the board dialog and checks again.
        /// </summary>
        private void testBoardMaterial()
        {
            if (ask)
            {
                if (_boardForm != null)
                {
                    ask = false;
                    int rc = _boardForm.canLeaveFromUserCtrl();
                    while (rc != 1)
                    {
                        DialogResult dr = DialogResult.Cancel;
                        if (rc != -1)
                        {
                            dr = boardDataFromDialog();
                        }
                        if (rc == -1 || dr == DialogResult.Cancel)
                        {
                            DialogResult = System.Windows.Forms.DialogResult.Cancel;
                            Close();
                            return;
                        }
                        rc = _boardForm.canLeaveFromUserCtrl();
                    }
                }
            }
        }
        private void InsertShelfForm_activate(object source, EventArgs e)
        {
            if (ask)
            {
                testBoardMaterial();
            }
        }

        /// <summary>
        /// BotNorm true shows the front image with tt_face_to_end; false shows the back image with
        /// tt_face_to_start.
        /// </summary>
        public virtual void setFaceIndex()
        {
            if (_boardForm.BotNorm)
            {
                toolTip.SetToolTip(btnFace, tt_face_to_end);
                btnFace.Image = ArrangeObjectsImg.mainFront;
            }
            else
            {
                toolTip.SetToolTip(btnFace, tt_face_to_start);
                btnFace.Image = ArrangeObjectsImg.mainBack;
            }
        }
        /// <summary>
        /// Flips the board's normal side, passes it to the board form and refreshes btnFace.
        /// </summary>
        private void btnFace_click(object source, EventArgs e)
        {
            _boardForm._board.botNorm = !_boardForm._board.botNorm;
            _boardForm.setBotNorm(_boardForm._board.botNorm);
            setFaceIndex();
        }
        private void editMinLength_leave(object source, EventArgs e)
        {
            // The + 0 appends the digit 0 to the message text. A value that passes the range check
            // can still be raised afterwards: 0.05 is accepted, then clamped to 0.1.
            if (TestValueDouble(editMinLength, 0, double.MaxValue, ArrangeObjectsStr.ID_MSG_MIN_BOARD_HEIGHT_MAST + 0))
            {
                data._minLength = tst_res;
            }
            if (double.IsNaN(data._minLength) || data._minLength < 0.1)
            {
                data._minLength = 0.1;
            }
            editMinLength.Text = data._minLength.ToString();
        }

        /// <summary>
        /// Copies the chosen preset into the working data; the preset itself stays unchanged until
        /// OnSetRule.
        /// </summary>
        private void OnSelectRule(object sender, EventArgs e)
        {
            int index = cboRules.SelectedIndex;
            if (index >= 0 && _rulesList != null && _rulesList.Count > index)
            {
                data.copy(_rulesList[index]);
                ApplyData();
                setFaceIndex();
            }
        }

        /// <summary>
        /// Uses the combo's trimmed text as the preset name, and an exact, case-sensitive match is
        /// overwritten with the current data. Otherwise a new preset is appended and selected,
        /// which through OnSelectRule copies it straight back into data and reapplies it.
        /// </summary>
        private void OnSetRule(object sender, EventArgs e)
        {
            string ruleName = cboRules.Text.Trim();
            setFaceIndex();
            if (_rulesList != null && _rulesList.Count > 0)
            {
                bool ruleFinding = false;
                for (int i = 0; i < _rulesList.Count; i++)
                {
                    InsertShelfData editRule = _rulesList[i];
                    if (editRule.Name == ruleName)
                    {
                        editRule.copy(data);
                        ruleFinding = true;
                        break;
                    }
                }
                if (ruleFinding == false)
                {
                    InsertCoverData rule = new InsertCoverData();
                    rule.copy(data);
                    rule.Name = ruleName;
                    _rulesList.Add(rule);

                    UpdateComboBox();
                    int row = _rulesList.Count - 1;
                    if (row >= 0)
                    {
                        cboRules.SelectedIndex = row;
                    }
                }
            }
            OnUpdateDelRule();
        }
        /// <summary>
        /// Removes the selected preset and keeps a selection; e.g. deleting index 2 of three leaves
        /// two items and selects index 1.
        /// </summary>
        private void OnDelRule(object sender, EventArgs e)
        {
            int row = cboRules.SelectedIndex;
            if (row >= 0 && _rulesList != null && _rulesList.Count > row)
            {
                _rulesList.RemoveAt(row);
                
                UpdateComboBox();
                if (cboRules.Items.Count <= row)
                {
                    row = cboRules.Items.Count - 1;
                }
                cboRules.SelectedIndex = row;
            }
            OnUpdateDelRule();
        }

        private void OnPanelName(object sender, EventArgs e)
        {
            data._panelName = txtPanelName.Text;
        }


        #region NextStep
        /// <summary>
        /// Exposes the checkbox state; OnNextStep saves each change to the settings at once.
        /// </summary>
        public bool NextStep
        {
            get
            {
                return chkNextStep.Checked;
            }
        }

        private void OnNextStep(object sender, EventArgs e)
        {
            bool isNextStep = chkNextStep.Checked;

            chkNextStep.Image = isNextStep ? ArrangeObjectsImg.Next_x32 : ArrangeObjectsImg.NotNext_x32;

            string nextStepMsg = isNextStep ? ArrangeObjectsStr.NextStep : ArrangeObjectsStr.NoNextStep;
            toolTip.SetToolTip(chkNextStep, nextStepMsg);

            ArrangeObjectsSettings.Default.NextStep = isNextStep;
            ArrangeObjectsSettings.Default.Save();
        }
        #endregion

        #region Undo and Redo
        /// <summary>
        /// The setters keep btnUndo and btnRedo enabled only while their count is above 0.
        /// </summary>
        public int UndoSteps
        {
            get
            {
                return _undoSteps;
            }
            set
            {
                _undoSteps = value;
                btnUndo.Enabled = _undoSteps > 0;
            }
        }
        public int RedoSteps
        {
            get
            {
                return _redoSteps;
            }
            set
            {
                _redoSteps = value;
                btnRedo.Enabled = _redoSteps > 0;
            }
        }


        /// <summary>
        /// Asks the editor on the shared context, set in the constructor, to undo one plugin step.
        /// One step then moves from the undo count to the redo count, e.g. 2 and 0 become 1 and 1.
        /// </summary>
        private void OnUndo(object sender, EventArgs e)
        {
            CyteRel.bCAD4.Editor _editor = new CyteRel.bCAD4.Editor((CyteRel.bCAD4.bCAD) fo.FurnitureObject._ctxt);
            _editor.onPluginUndo();
            --_undoSteps;
            btnUndo.Enabled = _undoSteps > 0;

            ++_redoSteps;
            btnRedo.Enabled = _redoSteps > 0;
        }
        /// <summary>
        /// Mirror of OnUndo: one step moves from the redo count back to the undo count.
        /// </summary>
        private void OnRedo(object sender, EventArgs e)
        {
            CyteRel.bCAD4.Editor _editor = new CyteRel.bCAD4.Editor((CyteRel.bCAD4.bCAD) fo.FurnitureObject._ctxt);
            _editor.onPluginRedo();
            --_redoSteps;
            btnRedo.Enabled = _redoSteps > 0;

            ++_undoSteps;
            btnUndo.Enabled = _undoSteps > 0;
        }
        #endregion

        /// <summary>
        /// Closes without setting DialogResult.
        /// </summary>
        private void OnExit(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// AcceptButton is btnInsert, so Enter triggers btnInsertClick. Activated leads to the
        /// one-time material check, and KeyDown to the Escape handling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertInternalBoardForm));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbDirSt = new System.Windows.Forms.RadioButton();
            this.rbDirOpp = new System.Windows.Forms.RadioButton();
            this.rbDirEnd = new System.Windows.Forms.RadioButton();
            this.editOffsetForvard = new System.Windows.Forms.TextBox();
            this.lblOffsetForvard = new System.Windows.Forms.Label();
            this.btnFace = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btnThickness = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.editMinLength = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnRedo = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.cboRules = new System.Windows.Forms.ComboBox();
            this.butDelete = new System.Windows.Forms.Button();
            this.butSet = new System.Windows.Forms.Button();
            this.txtPanelName = new System.Windows.Forms.TextBox();
            this.lblPanelName = new System.Windows.Forms.Label();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.gapsRectangle = new GapsRectangle();
            this.chkNextStep = new System.Windows.Forms.CheckBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.rbDirSt);
            this.groupBox2.Controls.Add(this.rbDirOpp);
            this.groupBox2.Controls.Add(this.rbDirEnd);
            this.groupBox2.Controls.Add(this.editOffsetForvard);
            this.groupBox2.Controls.Add(this.lblOffsetForvard);
            this.groupBox2.Controls.Add(this.btnFace);
            this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.groupBox2.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // rbDirSt
            // 
            this.rbDirSt.AccessibleDescription = null;
            this.rbDirSt.AccessibleName = null;
            resources.ApplyResources(this.rbDirSt, "rbDirSt");
            this.rbDirSt.BackgroundImage = null;
            this.errorProvider.SetError(this.rbDirSt, resources.GetString("rbDirSt.Error"));
            this.rbDirSt.Font = null;
            this.errorProvider.SetIconAlignment(this.rbDirSt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirSt.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbDirSt, ((int)(resources.GetObject("rbDirSt.IconPadding"))));
            this.rbDirSt.Image = ArrangeObjectsImg.ico_front_x32;
            this.rbDirSt.Name = "rbDirSt";
            this.toolTip.SetToolTip(this.rbDirSt, resources.GetString("rbDirSt.ToolTip"));
            this.rbDirSt.CheckedChanged += new System.EventHandler(this.rbDirSt_checkedChanged);
            // 
            // rbDirOpp
            // 
            this.rbDirOpp.AccessibleDescription = null;
            this.rbDirOpp.AccessibleName = null;
            resources.ApplyResources(this.rbDirOpp, "rbDirOpp");
            this.rbDirOpp.BackgroundImage = null;
            this.errorProvider.SetError(this.rbDirOpp, resources.GetString("rbDirOpp.Error"));
            this.rbDirOpp.Font = null;
            this.errorProvider.SetIconAlignment(this.rbDirOpp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirOpp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbDirOpp, ((int)(resources.GetObject("rbDirOpp.IconPadding"))));
            this.rbDirOpp.Image = ArrangeObjectsImg.ico_middle_x32;
            this.rbDirOpp.Name = "rbDirOpp";
            this.toolTip.SetToolTip(this.rbDirOpp, resources.GetString("rbDirOpp.ToolTip"));
            this.rbDirOpp.CheckedChanged += new System.EventHandler(this.rbDirOpp_checkedChanged);
            // 
            // rbDirEnd
            // 
            this.rbDirEnd.AccessibleDescription = null;
            this.rbDirEnd.AccessibleName = null;
            resources.ApplyResources(this.rbDirEnd, "rbDirEnd");
            this.rbDirEnd.BackgroundImage = null;
            this.errorProvider.SetError(this.rbDirEnd, resources.GetString("rbDirEnd.Error"));
            this.rbDirEnd.Font = null;
            this.errorProvider.SetIconAlignment(this.rbDirEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirEnd.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbDirEnd, ((int)(resources.GetObject("rbDirEnd.IconPadding"))));
            this.rbDirEnd.Image = ArrangeObjectsImg.ico_back_x32;
            this.rbDirEnd.Name = "rbDirEnd";
            this.toolTip.SetToolTip(this.rbDirEnd, resources.GetString("rbDirEnd.ToolTip"));
            this.rbDirEnd.CheckedChanged += new System.EventHandler(this.rbDirEnd_checkedChanged);
            // 
            // editOffsetForvard
            // 
            this.editOffsetForvard.AcceptsReturn = true;
            this.editOffsetForvard.AccessibleDescription = null;
            this.editOffsetForvard.AccessibleName = null;
            resources.ApplyResources(this.editOffsetForvard, "editOffsetForvard");
            this.editOffsetForvard.BackgroundImage = null;
            this.errorProvider.SetError(this.editOffsetForvard, resources.GetString("editOffsetForvard.Error"));
            this.editOffsetForvard.Font = null;
            this.errorProvider.SetIconAlignment(this.editOffsetForvard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetForvard.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editOffsetForvard, ((int)(resources.GetObject("editOffsetForvard.IconPadding"))));
            this.editOffsetForvard.Name = "editOffsetForvard";
            this.toolTip.SetToolTip(this.editOffsetForvard, resources.GetString("editOffsetForvard.ToolTip"));
            this.editOffsetForvard.Leave += new System.EventHandler(this.editOffsetForvard_leave);
            this.editOffsetForvard.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblOffsetForvard
            // 
            this.lblOffsetForvard.AccessibleDescription = null;
            this.lblOffsetForvard.AccessibleName = null;
            resources.ApplyResources(this.lblOffsetForvard, "lblOffsetForvard");
            this.errorProvider.SetError(this.lblOffsetForvard, resources.GetString("lblOffsetForvard.Error"));
            this.lblOffsetForvard.Font = null;
            this.errorProvider.SetIconAlignment(this.lblOffsetForvard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblOffsetForvard.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblOffsetForvard, ((int)(resources.GetObject("lblOffsetForvard.IconPadding"))));
            this.lblOffsetForvard.Name = "lblOffsetForvard";
            this.toolTip.SetToolTip(this.lblOffsetForvard, resources.GetString("lblOffsetForvard.ToolTip"));
            // 
            // btnFace
            // 
            this.btnFace.AccessibleDescription = null;
            this.btnFace.AccessibleName = null;
            resources.ApplyResources(this.btnFace, "btnFace");
            this.btnFace.BackgroundImage = null;
            this.errorProvider.SetError(this.btnFace, resources.GetString("btnFace.Error"));
            this.btnFace.Font = null;
            this.errorProvider.SetIconAlignment(this.btnFace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnFace.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnFace, ((int)(resources.GetObject("btnFace.IconPadding"))));
            this.btnFace.Image = ArrangeObjectsImg.mainFront;
            this.btnFace.Name = "btnFace";
            this.toolTip.SetToolTip(this.btnFace, resources.GetString("btnFace.ToolTip"));
            this.btnFace.Click += new System.EventHandler(this.btnFace_click);
            // 
            // btnInsert
            // 
            this.btnInsert.AccessibleDescription = null;
            this.btnInsert.AccessibleName = null;
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.BackgroundImage = null;
            this.btnInsert.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider.SetError(this.btnInsert, resources.GetString("btnInsert.Error"));
            this.btnInsert.Font = null;
            this.errorProvider.SetIconAlignment(this.btnInsert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnInsert.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnInsert, ((int)(resources.GetObject("btnInsert.IconPadding"))));
            this.btnInsert.Image = ArrangeObjectsImg.Check_32x32;
            this.btnInsert.Name = "btnInsert";
            this.toolTip.SetToolTip(this.btnInsert, resources.GetString("btnInsert.ToolTip"));
            this.btnInsert.Click += new System.EventHandler(this.btnInsertClick);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.errorProvider.SetError(this.label6, resources.GetString("label6.Error"));
            this.label6.Font = null;
            this.errorProvider.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
            this.label6.Name = "label6";
            this.toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // btnThickness
            // 
            this.btnThickness.AccessibleDescription = null;
            this.btnThickness.AccessibleName = null;
            resources.ApplyResources(this.btnThickness, "btnThickness");
            this.btnThickness.BackgroundImage = null;
            this.errorProvider.SetError(this.btnThickness, resources.GetString("btnThickness.Error"));
            this.btnThickness.Font = null;
            this.btnThickness.ForeColor = System.Drawing.SystemColors.WindowText;
            this.errorProvider.SetIconAlignment(this.btnThickness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnThickness.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnThickness, ((int)(resources.GetObject("btnThickness.IconPadding"))));
            this.btnThickness.Image = ArrangeObjectsImg.Settings_x16;
            this.btnThickness.Name = "btnThickness";
            this.toolTip.SetToolTip(this.btnThickness, resources.GetString("btnThickness.ToolTip"));
            this.btnThickness.Click += new System.EventHandler(this.materialSelector);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
            this.label2.Font = null;
            this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // editMinLength
            // 
            this.editMinLength.AcceptsReturn = true;
            this.editMinLength.AccessibleDescription = null;
            this.editMinLength.AccessibleName = null;
            resources.ApplyResources(this.editMinLength, "editMinLength");
            this.editMinLength.BackgroundImage = null;
            this.errorProvider.SetError(this.editMinLength, resources.GetString("editMinLength.Error"));
            this.editMinLength.Font = null;
            this.errorProvider.SetIconAlignment(this.editMinLength, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editMinLength.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editMinLength, ((int)(resources.GetObject("editMinLength.IconPadding"))));
            this.editMinLength.Name = "editMinLength";
            this.toolTip.SetToolTip(this.editMinLength, resources.GetString("editMinLength.ToolTip"));
            this.editMinLength.Leave += new System.EventHandler(this.editMinLength_leave);
            this.editMinLength.Enter += new System.EventHandler(this.edit_enter);
            // 
            // btnRedo
            // 
            this.btnRedo.AccessibleDescription = null;
            this.btnRedo.AccessibleName = null;
            resources.ApplyResources(this.btnRedo, "btnRedo");
            this.btnRedo.BackgroundImage = null;
            this.errorProvider.SetError(this.btnRedo, resources.GetString("btnRedo.Error"));
            this.btnRedo.Font = null;
            this.errorProvider.SetIconAlignment(this.btnRedo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnRedo.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnRedo, ((int)(resources.GetObject("btnRedo.IconPadding"))));
            this.btnRedo.Image = ArrangeObjectsImg.Redo_x32;
            this.btnRedo.Name = "btnRedo";
            this.toolTip.SetToolTip(this.btnRedo, resources.GetString("btnRedo.ToolTip"));
            this.btnRedo.UseVisualStyleBackColor = true;
            this.btnRedo.Click += new System.EventHandler(this.OnRedo);
            // 
            // btnUndo
            // 
            this.btnUndo.AccessibleDescription = null;
            this.btnUndo.AccessibleName = null;
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.BackgroundImage = null;
            this.errorProvider.SetError(this.btnUndo, resources.GetString("btnUndo.Error"));
            this.btnUndo.Font = null;
            this.errorProvider.SetIconAlignment(this.btnUndo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnUndo.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnUndo, ((int)(resources.GetObject("btnUndo.IconPadding"))));
            this.btnUndo.Image = ArrangeObjectsImg.Undo_x32;
            this.btnUndo.Name = "btnUndo";
            this.toolTip.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.OnUndo);
            // 
            // butExit
            // 
            this.butExit.AccessibleDescription = null;
            this.butExit.AccessibleName = null;
            resources.ApplyResources(this.butExit, "butExit");
            this.butExit.BackgroundImage = null;
            this.errorProvider.SetError(this.butExit, resources.GetString("butExit.Error"));
            this.butExit.Font = null;
            this.errorProvider.SetIconAlignment(this.butExit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butExit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butExit, ((int)(resources.GetObject("butExit.IconPadding"))));
            this.butExit.Image = ArrangeObjectsImg.Log_Out_x32;
            this.butExit.Name = "butExit";
            this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
            this.butExit.Click += new System.EventHandler(this.OnExit);
            // 
            // cboRules
            // 
            this.cboRules.AccessibleDescription = null;
            this.cboRules.AccessibleName = null;
            resources.ApplyResources(this.cboRules, "cboRules");
            this.cboRules.BackgroundImage = null;
            this.errorProvider.SetError(this.cboRules, resources.GetString("cboRules.Error"));
            this.cboRules.Font = null;
            this.errorProvider.SetIconAlignment(this.cboRules, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboRules.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboRules, ((int)(resources.GetObject("cboRules.IconPadding"))));
            this.cboRules.Name = "cboRules";
            this.toolTip.SetToolTip(this.cboRules, resources.GetString("cboRules.ToolTip"));
            this.cboRules.SelectedIndexChanged += new System.EventHandler(this.OnSelectRule);
            // 
            // butDelete
            // 
            this.butDelete.AccessibleDescription = null;
            this.butDelete.AccessibleName = null;
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.BackgroundImage = null;
            this.errorProvider.SetError(this.butDelete, resources.GetString("butDelete.Error"));
            this.butDelete.Font = null;
            this.errorProvider.SetIconAlignment(this.butDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelete.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butDelete, ((int)(resources.GetObject("butDelete.IconPadding"))));
            this.butDelete.Image = ArrangeObjectsImg.Delete;
            this.butDelete.Name = "butDelete";
            this.toolTip.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
            this.butDelete.Click += new System.EventHandler(this.OnDelRule);
            // 
            // butSet
            // 
            this.butSet.AccessibleDescription = null;
            this.butSet.AccessibleName = null;
            resources.ApplyResources(this.butSet, "butSet");
            this.butSet.BackgroundImage = null;
            this.errorProvider.SetError(this.butSet, resources.GetString("butSet.Error"));
            this.butSet.Font = null;
            this.errorProvider.SetIconAlignment(this.butSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSet.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSet, ((int)(resources.GetObject("butSet.IconPadding"))));
            this.butSet.Image = ArrangeObjectsImg.@set;
            this.butSet.Name = "butSet";
            this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
            this.butSet.Click += new System.EventHandler(this.OnSetRule);
            // 
            // txtPanelName
            // 
            this.txtPanelName.AccessibleDescription = null;
            this.txtPanelName.AccessibleName = null;
            resources.ApplyResources(this.txtPanelName, "txtPanelName");
            this.txtPanelName.BackgroundImage = null;
            this.errorProvider.SetError(this.txtPanelName, resources.GetString("txtPanelName.Error"));
            this.txtPanelName.Font = null;
            this.errorProvider.SetIconAlignment(this.txtPanelName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtPanelName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtPanelName, ((int)(resources.GetObject("txtPanelName.IconPadding"))));
            this.txtPanelName.Name = "txtPanelName";
            this.toolTip.SetToolTip(this.txtPanelName, resources.GetString("txtPanelName.ToolTip"));
            this.txtPanelName.TextChanged += new System.EventHandler(this.OnPanelName);
            // 
            // lblPanelName
            // 
            this.lblPanelName.AccessibleDescription = null;
            this.lblPanelName.AccessibleName = null;
            resources.ApplyResources(this.lblPanelName, "lblPanelName");
            this.errorProvider.SetError(this.lblPanelName, resources.GetString("lblPanelName.Error"));
            this.lblPanelName.Font = null;
            this.errorProvider.SetIconAlignment(this.lblPanelName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPanelName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblPanelName, ((int)(resources.GetObject("lblPanelName.IconPadding"))));
            this.lblPanelName.Name = "lblPanelName";
            this.toolTip.SetToolTip(this.lblPanelName, resources.GetString("lblPanelName.ToolTip"));
            // 
            // breakLine1
            // 
            this.breakLine1.AccessibleDescription = null;
            this.breakLine1.AccessibleName = null;
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.breakLine1.BackgroundImage = null;
            this.errorProvider.SetError(this.breakLine1, resources.GetString("breakLine1.Error"));
            this.breakLine1.Font = null;
            this.errorProvider.SetIconAlignment(this.breakLine1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("breakLine1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.breakLine1, ((int)(resources.GetObject("breakLine1.IconPadding"))));
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
            // 
            // gapsRectangle
            // 
            this.gapsRectangle.AccessibleDescription = null;
            this.gapsRectangle.AccessibleName = null;
            resources.ApplyResources(this.gapsRectangle, "gapsRectangle");
            this.gapsRectangle.BackgroundImage = null;
            this.errorProvider.SetError(this.gapsRectangle, resources.GetString("gapsRectangle.Error"));
            this.errorProvider.SetIconAlignment(this.gapsRectangle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gapsRectangle.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.gapsRectangle, ((int)(resources.GetObject("gapsRectangle.IconPadding"))));
            this.gapsRectangle.Name = "gapsRectangle";
            this.toolTip.SetToolTip(this.gapsRectangle, resources.GetString("gapsRectangle.ToolTip"));
            // 
            // chkNextStep
            // 
            this.chkNextStep.AccessibleDescription = null;
            this.chkNextStep.AccessibleName = null;
            resources.ApplyResources(this.chkNextStep, "chkNextStep");
            this.chkNextStep.BackgroundImage = null;
            this.errorProvider.SetError(this.chkNextStep, resources.GetString("chkNextStep.Error"));
            this.chkNextStep.Font = null;
            this.errorProvider.SetIconAlignment(this.chkNextStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkNextStep.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkNextStep, ((int)(resources.GetObject("chkNextStep.IconPadding"))));
            this.chkNextStep.Image = ArrangeObjectsImg.Next_x32;
            this.chkNextStep.Name = "chkNextStep";
            this.toolTip.SetToolTip(this.chkNextStep, resources.GetString("chkNextStep.ToolTip"));
            this.chkNextStep.UseVisualStyleBackColor = true;
            this.chkNextStep.CheckedChanged += new System.EventHandler(this.OnNextStep);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // InsertInternalBoardForm
            // 
            this.AcceptButton = this.btnInsert;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.chkNextStep);
            this.Controls.Add(this.btnRedo);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.lblPanelName);
            this.Controls.Add(this.txtPanelName);
            this.Controls.Add(this.butDelete);
            this.Controls.Add(this.butSet);
            this.Controls.Add(this.cboRules);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.editMinLength);
            this.Controls.Add(this.gapsRectangle);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnThickness);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertInternalBoardForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Activated += new System.EventHandler(this.InsertShelfForm_activate);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InsertShelfForm_keyDown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}

/*
 * Dialog that edits how front boards are arranged, working on a copy of the caller's
 * InsertCoverData and handing it back only when Insert succeeds. Text fields are parsed and
 * range-checked on Leave. Each parse result lands in the shared tst_res field and is then stored
 * into data. A SimpleBoardForm sub-dialog owns the board, and its thickness, core material and
 * face side gate the Insert button. Named rule sets are kept per insert case in an XML file and
 * mirrored in cboRules by index. On insert, the chosen rule index, window position and board INI
 * are saved, and the undo/redo buttons drive the editor's plugin undo stack.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Collections.Generic;
using fo;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.Boards;
using System.ComponentModel;


namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
	/// <summary>
	/// Summary description for InsertFrontBoardForm.
	/// </summary>
	public class InsertFrontBoardForm : Form, IGetArrangedBoard
	{
		/// <summary>
		/// The constructor puts this name into the static SimpleBoardForm.INIFILENAME just before
		/// the board sub-dialog is created. Because the field is static, every later user of
		/// SimpleBoardForm sees this value too.
		/// </summary>
		public const string INIFILENAME_INSERT_FRONT_BOARDS = "FrontBoard.ini";

        /// <summary>
        /// getFileName chooses one of these four by _insCase. FrontBoardRules.xml is used for any
        /// case other than horizontal, vertical or deeping.
        /// </summary>
        private const string FileFrontBoardName = "FrontBoardRules.xml";
        private const string FileFrontBoardVerticalName = "FrontBoardVerticalRules.xml";
        private const string FileFrontBoardHorizontalName = "FrontBoardHorizontalRules.xml";
        private const string FileFrontBoardDeepingName = "FrontBoardDeepingRules.xml";

        public static double MinLength = 0;
        public static double MinStep = 0.1;
        /// <summary>
        /// getSmpBoardFormMode reads this value to pick the board sub-dialog mode. The constructor
        /// sets it to arbitrary before the sub-dialog exists.
        /// </summary>
        public int _orientation = (int)CyteRel.Plugins.Furniture.Boards.COBoardOrientation.typeArbitrarily;
		/// <summary>
		/// data is the working copy that every handler edits, while old_data is the caller's
		/// object. old_data is written only at insert, through old_data.copy(data), and x.copy(y)
		/// copies y into x.
		/// </summary>
		internal InsertCoverData data;
		internal InsertCoverData old_data;
        /// <summary>
        /// These are the direction codes that countStartFrom writes for each radio button.
        /// setLangRes swaps them to right, left and horizontal in the vertical case.
        /// </summary>
        private int dir_start = Direction.dirStart;
        private int dir_end = Direction.dirEnd;
        private int dir_middle = Direction.dirMiddle;
		private ToolTip toolTip;
		/// <summary>
		/// setLangRes fills these tooltip texts and setFaceIndex uses them, so setLangRes has to
		/// run first.
		/// </summary>
		private string tt_face_to_end = string.Empty;
		private string tt_face_to_start = string.Empty;
		private ErrorProvider errorProvider;
        /// <summary>
        /// The list order matches the cboRules item order, because UpdateComboBox rebuilds the
        /// items from this list. A combo index can therefore index the list directly.
        /// </summary>
        private List<InsertCoverData> _rulesList = new List<InsertCoverData> ();
		/// <summary>
		/// This is a one-shot flag, so the board material check in testBoardMaterial runs only on
		/// the first activation.
		/// </summary>
		private bool ask = true;

		#region UI Commands
        /// <summary>
        /// A non-empty message marks the control, focuses it and selects its text. An empty message
        /// clears the mark. btnInsert follows only this control's latest result, and the thickness
        /// checks elsewhere also set it.
        /// </summary>
        private void ErrorShow(TextBox dlg_ctr, string msg)
        {
            errorProvider.SetError(dlg_ctr, msg);
            bool err = !String.IsNullOrEmpty(msg);
            if (err)
            {
                ActiveControl = dlg_ctr;
                dlg_ctr.SelectAll();
            }
            btnInsert.Enabled = !err;
        }
        /// <summary>
        /// The text goes through ArithmeticParser and the value is left in tst_res for the caller
        /// to read after a true return. A NaN result or a FormatException gives the generic
        /// conversion message.
        /// </summary>
        private bool TestValueDouble(TextBox dlg_ctr)
        {
            string button1Message = string.Empty;
            try
            {
                drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
                tst_res = parser.Parse(dlg_ctr.Text);
                if (Double.IsNaN(tst_res))
                {
                    button1Message = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
                }
            }
            catch (FormatException)
            {
                button1Message = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
            }
            ErrorShow(dlg_ctr, button1Message);
            return button1Message == String.Empty;
        }
        /// <summary>
        /// Both bounds are inclusive. For example, with min 0.1 the input "0.05" fails and shows
        /// the caller's msg, while an unparsable text shows the generic conversion message instead.
        /// </summary>
        private bool TestValueDouble(TextBox dlg_ctr, double min, double max, string msg)
        {
            string error_mess = String.Empty;
            try
            {
                drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
                tst_res = parser.Parse(dlg_ctr.Text);
                if (Double.IsNaN(tst_res) || (tst_res < min) || tst_res > max)
                {
                    error_mess = msg;
                }
            }
            catch (FormatException)
            {
                error_mess = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
            }
            ErrorShow(dlg_ctr, error_mess);
            return error_mess == String.Empty;
        }
        /// <summary>
        /// NaN is shown as "0", and any other value goes through Convert.ToString, which uses the
        /// current culture.
        /// </summary>
        private string ValidString(double data)
        {
            if (!Double.IsNaN(data))
                return(Convert.ToString(data));
            return "0";
        }


        /// <summary>
        /// The order of these steps matters. setLangRes needs the toolTip created by
        /// InitializeComponent, and UpdateValuesFromData needs _boardForm. Setting
        /// cboRules.SelectedIndex fires OnSelectRule, which overwrites data with the stored rule.
        /// </summary>
        public InsertFrontBoardForm(InsertCoverData in_data, bCADEditor ctxt, int insCase)
		{
            _insCase = insCase;
            ShowInTaskbar = true;
			_orientation = (int)CyteRel.Plugins.Furniture.Boards.COBoardOrientation.typeArbitrarily;
            KeyPreview = true;
			InitializeComponent();

            if (_insCase == InsertCoverData.CaseVertical)
            {
                rbDirOpp.Image = ArrangeObjectsImg.HorOpp_x32;
                Text = ArrangeObjectsStr.ID_HDR_FACADE_VERTICAL;
            }
            else
            {
                rbDirOpp.Image = ArrangeObjectsImg.VertOpp_x32;
                Text = ArrangeObjectsStr.ID_HDR_FACADE_HORIZONTAL;
            }

			setLangRes();

			old_data = in_data;
			data = new InsertCoverData(in_data);
			// Offsets and basePlane are cleared only on the working copy. old_data keeps its own
			// values until insert copies data over them.
			data.offsetStart = data.offsetEnd = 0f;
			data.basePlane = 0;
			// This is a static context, which OnUndo and OnRedo later cast to bCAD.
			FurnitureObject._ctxt = ctxt;
			SimpleBoardForm.INIFILENAME = INIFILENAME_INSERT_FRONT_BOARDS;
            
			// Both static settings must be in place before the SimpleBoardForm constructor runs on
			// the next line.
			SimpleBoardForm.INIFILENAME_PANEL_MATERIALS = null;
			_boardForm = new SimpleBoardForm(ctxt, getSmpBoardFormMode());
			_boardForm.IniBoard();
			_boardForm.Text = Text;
			_boardForm.EnableSelectBoard = false;
			UpdateValuesFromData();
			setFaceIndex();
            readFrontBoardRules();
            // FrontBoardRuleIndex is used for any case other than the three named ones.
            int index = ArrangeObjectsSettings.Default.FrontBoardRuleIndex;
            if (_insCase == InsertCoverData.CaseHorizontal)
                index = ArrangeObjectsSettings.Default.FrontBoardHorizontalRuleIndex;
            else if (_insCase == InsertCoverData.CaseVertical)
                index = ArrangeObjectsSettings.Default.FrontBoardVerticalRuleIndex;
            else if (_insCase == InsertCoverData.CaseDeeping)
                index = ArrangeObjectsSettings.Default.FrontBoardDeepingRuleIndex;

            // UpdateComboBox always leaves at least one item, so the fallback to 0 is a valid
            // index. Moving from the fresh combo's -1 raises SelectedIndexChanged, so data is
            // loaded from the selected rule.
            if (cboRules.Items.Count > index)
            {
                cboRules.SelectedIndex = index;
            }
            else
            {
                cboRules.SelectedIndex = 0;
            }

            // next step                        
            chkNextStep.Checked = ArrangeObjectsSettings.Default.NextStep;
            // This is called directly so the image and tooltip match the restored state, because
            // setting Checked raises CheckedChanged only when the value changes. The call also
            // saves the settings.
            OnNextStep(null, EventArgs.Empty);

            // forms position
            int x = ArrangeObjectsSettings.Default.FrontFormX;
            int y = ArrangeObjectsSettings.Default.FrontFormY;
            // A value of -1 means no saved position, so the form is centred on the working area.
            // For example, a 1920x1040 area and a 400x600 form give a location of (760, 220).
            if (x == -1 || y == -1)
            {
                System.Drawing.Rectangle screenSize = SystemInformation.WorkingArea;
                SetDesktopLocation((screenSize.Width - Width) / 2, (screenSize.Height - Height) / 2);
            }
            else
            {
                SetDesktopLocation(x, y);
            }
		}
		//-----------------------------------------------------------------------------
		protected override void OnActivated(EventArgs e)
		{
			// base.OnActivated raises Activated, so InsertShelfForm_activate runs the board check
			// before the controls are refreshed from data.
			base.OnActivated (e);
			UpdateValuesFromData();
		}
		//-----------------------------------------------------------------------------
		private void UpdateValuesFromData()
		{
			// Pushes data into the controls and also normalises it: _minLength is kept at 0.1 or
			// more, qtty at 1 or more, and thickness is taken from the board. Several assignments
			// here raise change handlers that write back into data.
			gapsRectangle.setData(data);
           
			if (_boardForm._board.CoreMaterial != null)
            {
                btnThickness.Text = _boardForm._board.CoreMaterial.m_name + " (" + _boardForm._board.ThicknessByMaterials.ToString() + ")";
            }
            else
                btnThickness.Text = _boardForm._board.ThicknessByMaterials.ToString();
			
			// This check uses the thickness stored in data. TestMaterial and the check at the end
			// of the method then reset btnInsert from the board's thickness.
			btnInsert.Enabled = data.thickness > 0;
			editGap.Text = ValidString(data.gap);
			TestMaterial();
			if (data.qttyType == ArrangeQttyTypes.setByStep)
			{
				radioButtonStep.Checked = true;
			}
			else
			{
				radioButtonQtty.Checked = true;
			}

			// Maps the stored direction code onto three radio buttons, with unknown codes falling
			// to rbDirSt. Checking a radio runs its handler, which replaces data.direction. For
			// example, dirLeft checks rbDirEnd and becomes dirEnd.
			switch (data.direction)
			{
				case Direction.dirEnd:
				case Direction.dirLeft:
				case Direction.dirArbitrarily:			// произвольное направление				  
					rbDirEnd.Checked = true;
					break;
				case Direction.dirMiddleStart:
				case Direction.dirTop:
				case Direction.dirDown:
				case Direction.dirMiddle:
				case Direction.dirMiddleEnd:
				case Direction.dirHorizontal:			// горизонтальное направление
					rbDirOpp.Checked = true;
					break;
				case Direction.dirStart:
				default:
					rbDirSt.Checked = true;
					break;
			}
			
			editOffsetForvard.Text = ValidString(data.offsetOrtho);
			editArrangeStep.Text = ValidString(data.getDistance());
			// The minimum is raised to 0.1 before display, so a stored 0 is shown as 0.1.
			if (data._minLength < 0.1)
				data._minLength = 0.1;
			editMinLength.Text = ValidString(data._minLength);
			// Keeps qtty at or above 1, which is also upDownQtty's Minimum. The assignment below
			// fires editQtty_leave through ValueChanged.
			if (data.qtty < 1)
				data.qtty = 1;
			upDownQtty.Value = (int)data.qtty;
			editGap.Text = ValidString(data.gap);
			editGap.Text = data.gap.ToString();
 			editHeightFirst.Text = data.sizeFirst.ToString();
			checkBoxHeightFirst.Checked = data.sizeFirstUse;

			// The board's thickness replaces whatever thickness came from the rule or from
			// in_data.
			data.thickness = _boardForm._board.ThicknessByMaterials;
			if (_boardForm._board.CoreMaterial != null)
            {
				btnThickness.Text = _boardForm._board.CoreMaterial.m_name + " (" + _boardForm._board.ThicknessByMaterials.ToString() + ")";
            }
            else
				btnThickness.Text = _boardForm._board.ThicknessByMaterials.ToString();

            btnInsert.Enabled = data.thickness > 0;

			txtPanelName.Text = data._panelName;

			// Unlike the other fields, this one is written with no NaN check.
			editStep.Text = System.Convert.ToString(data.stepRound);
		}

		//--------------------------------------------------------------------
		public virtual int getSmpBoardFormMode()
		{
            int mode = (int)COBoardOrientation.typeHorizontal;
            switch(_orientation)
            {
                case (int)CyteRel.Plugins.Furniture.Boards.COBoardOrientation.typeHorizontal:
                    mode = (int)COBoardOrientation.typeHorizontalEdging;
	            break;
                case (int)CyteRel.Plugins.Furniture.Boards.COBoardOrientation.typeVertical:
                    mode = (int)COBoardOrientation.typeVerticalEdging;
                    break;
                case (int)CyteRel.Plugins.Furniture.Boards.COBoardOrientation.typeArbitrarily:
                    mode = (int)COBoardOrientation.typeArbitrarilyEdging;
                    break;                
            }
			return mode;
		}

		/// <summary>
		/// Applies per-case icons, radio images, tooltips and labels, and sets the three direction
		/// codes that countStartFrom uses. It needs toolTip from InitializeComponent and must run
		/// before setFaceIndex reads tt_face_to_end and tt_face_to_start.
		/// </summary>
		public virtual void setLangRes()
		{
			if (_insCase == InsertCoverData.CaseVertical)
			{
				Icon = ArrangeObjectsImg.bInsertFacadeVerticalx161;
				rbDirEnd.Image = ArrangeObjectsImg.FromLeft_x32;
				rbDirSt.Image = ArrangeObjectsImg.FromRight_x32;
				// In the vertical case, start, end and middle become right, left and horizontal.
				dir_start = Direction.dirRigth;
				dir_end = Direction.dirLeft;
				dir_middle = Direction.dirHorizontal;

				radioButtonStep.Text = ArrangeObjectsStr.ID_HDR_WIDTH;
				toolTip.SetToolTip(radioButtonStep, ArrangeObjectsStr.ID_TT_WIDTH_RB);
				toolTip.SetToolTip(editArrangeStep, ArrangeObjectsStr.ID_TT_WIDTH);

				toolTip.SetToolTip(checkBoxHeightFirst, ArrangeObjectsStr.ID_TT_WIDTH_FIRST_RB);
				toolTip.SetToolTip(editHeightFirst, ArrangeObjectsStr.ID_TT_WIDTH_FIRST);

				label2.Text = ArrangeObjectsStr.ID_HDR_WIDTH_MIN;
				toolTip.SetToolTip(label2, ArrangeObjectsStr.ID_TT_WIDTH_MIN);
				toolTip.SetToolTip(editMinLength, ArrangeObjectsStr.ID_TT_WIDTH_MIN);
			}
			else
			{
				Icon = ArrangeObjectsImg.bInsertFrontBoardx161;
				rbDirEnd.Image = ArrangeObjectsImg.FromTop_x32;
				rbDirSt.Image = ArrangeObjectsImg.FromBottom_x32;
				dir_start = Direction.dirStart;
				dir_end = Direction.dirEnd;
				dir_middle = Direction.dirMiddle;

				radioButtonStep.Text = ArrangeObjectsStr.ID_HDR_HEIGHT;
				toolTip.SetToolTip(radioButtonStep, ArrangeObjectsStr.ID_TT_HEIGHT_RB);
				toolTip.SetToolTip(editArrangeStep, ArrangeObjectsStr.ID_TT_HEIGHT);
				toolTip.SetToolTip(checkBoxHeightFirst, ArrangeObjectsStr.ID_TT_HEIGHT_FIRST_RB);
				toolTip.SetToolTip(editHeightFirst, ArrangeObjectsStr.ID_TT_HEIGHT_FIRST_TXT);

				label2.Text = ArrangeObjectsStr.ID_MIN_HEIGHT;
				toolTip.SetToolTip(label2, ArrangeObjectsStr.ID_TT_HEIGHT_MIN);
				toolTip.SetToolTip(editMinLength, ArrangeObjectsStr.ID_TT_HEIGHT_MIN);
			}

			toolTip.SetToolTip(btnThickness, ArrangeObjectsStr.ID_BOARD_OPTIONS);
			toolTip.SetToolTip(radioButtonQtty, ArrangeObjectsStr.ID_TT_QTTY_RB);
			toolTip.SetToolTip(upDownQtty, ArrangeObjectsStr.ID_TT_QTTY);
			toolTip.SetToolTip(editGap, ArrangeObjectsStr.ID_TT_GAP);
			toolTip.SetToolTip(lblOffsetForvard, ArrangeObjectsStr.ID_TT_GAP_FRONT);
			toolTip.SetToolTip(editOffsetForvard, ArrangeObjectsStr.ID_TT_GAP_FRONT);
			toolTip.SetToolTip(rbDirOpp, Direction.getLangString(dir_middle));
			toolTip.SetToolTip(rbDirSt, Direction.getLangString(dir_start));
			toolTip.SetToolTip(rbDirEnd, Direction.getLangString(dir_end));
			toolTip.SetToolTip(lblOffsetForvard, ArrangeObjectsStr.ID_TT_TO_FORVARD);
			toolTip.SetToolTip(editOffsetForvard, ArrangeObjectsStr.ID_TT_TO_FORVARD);
			tt_face_to_end = ArrangeObjectsStr.ID_TT_FACE_FRONT;
			tt_face_to_start = ArrangeObjectsStr.ID_TT_FACE_BACK;
		}
		
		//-------------------------------------------------------------------
		private bool TestDoubleValue(TextBox dlg_ctr, double min, double max, string msg)
		{
			string error_mess = String.Empty;
			try
			{
				drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
				tst_res = parser.Parse(dlg_ctr.Text);
				if(Double.IsNaN(tst_res) || (tst_res < min) || tst_res > max)
					error_mess = msg;
			}
			catch(FormatException)
			{
				error_mess = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
			}
			ErrorShow(dlg_ctr, error_mess);
			return (error_mess == String.Empty);
		}

		//-------------------------------------------------------------------
		private void editStep_leave(object source, EventArgs e)
		{
			if(TestDoubleValue(editStep, 
				0.1, 
				data.minDistance,
				ArrangeObjectsStr.ID_MSG_STEP_SHELF_DISTANCE_MAST + Convert.ToString(data.minDistance)))
			{
				data.stepRound = tst_res;
				editStep.Text = data.stepRound.ToString();
			}
		}

        /// <summary>
        /// Wraps the board form's own SmpBoard in a new BlockBoard after stamping the chosen colour
        /// on it. Returns null when there is no board form.
        /// </summary>
        public ArrangePart GetArrangedObject()
        {
            if (_boardForm != null)
            {
                SmpBoard b = _boardForm._board;
                b.ObjectColor = _boardForm.getColor();
                BlockBoard k = new BlockBoard(b);
                return k;
            }
            return null;
        }

        /// <summary>
        /// Returns the board form's SmpBoard instance itself after setting its texture direction
        /// and colour, so changes the caller makes affect that board.
        /// </summary>
        public SmpBoard getBoard()
        {
            if (_boardForm == null)
                return null;
            SmpBoard b = _boardForm._board;
            b._textureByLen = _boardForm.TextureByLen;
            b.ObjectColor = _boardForm.getColor();

            return b;
        }
        
        /// <summary>
        /// Disposes the designer's components container only when called with disposing true.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			base.Dispose( disposing );
		    if( disposing )
            {
			    if(components != null)
                {
				    components.Dispose();
			    }
		    }
        }

        /// <summary>
        /// Запись данных панели данных ящика в ini файл
        /// </summary>
        public virtual void writeBoardINI()
        {
            // Delegates to the board form. The INI file name it works with was set statically in
            // the constructor.
            _boardForm.writeData();
        }

		//-------------------------------------------------------------------
		private void btnInsert_click(object source, EventArgs e)
		{
            // Будем вставлять обвязки из параметров панели ящика
            // если ранее не определен параметры и
            // пользователь решил не дейтвовать параметрами ящика
            if (_boardForm._smpData.thickness == 0 || _boardForm._smpData.materialCore == null)
            {
                boardDataFromDialog();
                if (_boardForm._smpData.thickness == 0 || _boardForm._smpData.materialCore == null)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }

			// The direction must be resolved from the radios before data is copied into old_data.
			// Otherwise the caller would get the generic codes set by the radio handlers instead
			// of the case-specific ones.
			countStartFrom();
			old_data.copy(data);
			writeBoardINI();
            // ------------------------
            // сохраняем данные настроек экрана
            writeFrontBoardRules();
            // ------------------------
            int index = cboRules.SelectedIndex;
            // Only the three named cases store an index, each in its own setting, which the
            // constructor reads back.
            if (_insCase == InsertCoverData.CaseHorizontal)
                ArrangeObjectsSettings.Default.FrontBoardHorizontalRuleIndex = index;
            else if (_insCase == InsertCoverData.CaseVertical)
                ArrangeObjectsSettings.Default.FrontBoardVerticalRuleIndex = index;
            else if (_insCase == InsertCoverData.CaseDeeping)
                ArrangeObjectsSettings.Default.FrontBoardDeepingRuleIndex = index;

            // The constructor restores this position on the next open.
            ArrangeObjectsSettings.Default.FrontFormX = DesktopLocation.X;
            ArrangeObjectsSettings.Default.FrontFormY = DesktopLocation.Y;

            ArrangeObjectsSettings.Default.Save();
            // Counts the insert as one undoable step for OnUndo.
            _undoSteps++;
		}
        //--------------------------------------------------------------------
        private string getFileName()
        {
            // Chooses the rules file by _insCase and passes it to getExistsINITFile. That call's
            // result is the path used for both reading and writing the rules.
            string fileName = FileFrontBoardName;
            if (_insCase == InsertCoverData.CaseHorizontal)
                fileName = FileFrontBoardHorizontalName;
            else if (_insCase == InsertCoverData.CaseVertical)
                fileName = FileFrontBoardVerticalName;
            else if (_insCase == InsertCoverData.CaseDeeping)
                fileName = FileFrontBoardDeepingName;
            string file = drarebex.sys.baseDir.getExistsINITFile(fileName);
            return file;
        }
        
        //--------------------------------------------------------------------
        // С Т А Р  Обвязки фасада ---------------------------------------------
        //--------------------------------------------------------------------
        private void readFrontBoardRules()
        {
            // Replaces the whole list with the file's contents and rebuilds the combo, which adds
            // a built-in rule if the list is empty.
            string file = getFileName();
            ReadWriteRules rw = new ReadWriteRules();
            _rulesList = rw.readFrontBoardRulesXML(file);
            UpdateComboBox();
        }
        private void writeFrontBoardRules()
        {
            string file = getFileName();
            ReadWriteRules rw = new ReadWriteRules();
            // Guarantees at least one rule is written. An empty list gets a copy of the current
            // data, named BuildIn if it has no name.
            if (_rulesList.Count == 0)
            {
                InsertCoverData newRule = new InsertCoverData(data);
                if (string.IsNullOrEmpty(newRule.Name))
                    newRule.Name = ArrangeObjectsStr.BuildIn;
                _rulesList.Add(newRule);
            }
            rw.writeFrontBoardRulesXML(file, _rulesList);
        }
        
        //-------------------------------------------------------------------
		private void radioButtonArrange_checkedChanged(object source, EventArgs e)
		{
			// Both radios share this handler, which runs for the one being unchecked as well as
			// the one being checked. Whichever is checked sets qttyType and enables only its own
			// input.
			if(radioButtonQtty.Checked)
			{
				data.qttyType = ArrangeQttyTypes.setByQuontaty;
				editArrangeStep.Enabled = false;				
				upDownQtty.Enabled = true;
				return;
			}
			if(radioButtonStep.Checked)
			{
				data.qttyType = ArrangeQttyTypes.setByStep;
				upDownQtty.Enabled = false;
				editArrangeStep.Enabled = true;				
			}
		}

		/// <summary>
		/// Converts the radio state into case-specific codes. For example, in the vertical case
		/// rbDirSt gives dirRigth with typeStart, and rbDirOpp gives dirHorizontal with typeMiddle.
		/// </summary>
		private void countStartFrom()
		{
			if(rbDirOpp.Checked)
			{
				data.startFrom = ArrangeTypes.typeMiddle;
				data.direction = dir_middle;
				return;
			}
			if(rbDirSt.Checked)
				data.direction = dir_start;
			else
				data.direction = dir_end;
			data.startFrom = ArrangeTypes.typeStart;
		}
		//-------------------------------------------------------------------
		private void rbDirOpp_checkedChanged(object source, EventArgs e)
		{
			// Sets the generic dirMiddleStart, which countStartFrom later replaces. It also turns
			// off the first-size inputs while arranging from the middle.
			if(rbDirOpp.Checked)
			{
				data.direction = Direction.dirMiddleStart;
				data.startFrom = ArrangeTypes.typeMiddle;
				rbDirSt.Checked = false;
				rbDirEnd.Checked = false;
				checkBoxHeightFirst.Enabled = false;
				editHeightFirst.Enabled = false;
			}
		}

		//-------------------------------------------------------------------
		private void rbDirSt_checkedChanged(object source, EventArgs e)
		{
			// Sets the generic dirStart. The first-size edit is enabled only when that option is
			// already in use.
			if(rbDirSt.Checked)
			{
				data.direction = Direction.dirStart;
				rbDirOpp.Checked = false;
				rbDirEnd.Checked = false;
				checkBoxHeightFirst.Enabled = true;
				editHeightFirst.Enabled = data.sizeFirstUse;
			}				
		}

		//-------------------------------------------------------------------
		private void rbDirEnd_checkedChanged(object source, EventArgs e) 
		{
			// Sets the generic dirEnd and otherwise mirrors rbDirSt_checkedChanged.
			if(rbDirEnd.Checked)
			{
				data.direction = Direction.dirEnd;
				rbDirOpp.Checked = false;
				rbDirSt.Checked = false;
				checkBoxHeightFirst.Enabled = true;
				editHeightFirst.Enabled = data.sizeFirstUse;
			}				
		}
		//-------------------------------------------------------------------
		private void editQtty_leave(object source, EventArgs e)
		{
			// This is wired to ValueChanged, so every change is stored, including the programmatic
			// one in UpdateValuesFromData.
			data.qtty = (int)upDownQtty.Value;
		}
		
		private void editArrangeStep_leave(object source, EventArgs e)
		{
			// The lower bound is _minLength, raised to at least 0.1. For example, with _minLength
			// 50 the input "40" is rejected and the text returns to the last valid distance. A NaN
			// parse sets the distance to 0.
			if (data._minLength < 0.1)
				data._minLength = 0.1;
			double min_value = data._minLength;
			if (TestValueDouble(editArrangeStep, min_value, Double.MaxValue, ArrangeObjectsStr.ID_MSG_MIN_BOARD_HEIGHT_MAST + Convert.ToString(data._minLength)))
			{
				data.setDistance(tst_res);
			}
			if(Double.IsNaN(tst_res))
				data.setDistance(0);
			editArrangeStep.Text = ValidString(data.getDistance());
		}
		
		//-------------------------------------------------------------------
		private void editOffsetForvard_leave(object source, EventArgs e)
		{
			// Any number is accepted. A NaN offset is reset to 0 and the text is rewritten from
			// the stored value.
			if(TestValueDouble(editOffsetForvard))
				data.offsetOrtho = tst_res;
			if(Double.IsNaN(data.offsetOrtho))
				data.offsetOrtho = 0;
			editOffsetForvard.Text = data.offsetOrtho.ToString();
		}

		private void editMinLength_leave(object source, EventArgs e)
		{
			// Accepts 0 or more, then raises the value to at least 0.1, so "0" is stored and shown
			// as 0.1.
			if(TestValueDouble(editMinLength, 0, Double.MaxValue, ArrangeObjectsStr.ID_MSG_MIN_BOARD_HEIGHT_MAST + 0))
			{
				data._minLength = tst_res;
				if (data._minLength < 0.1)
					data._minLength = 0.1;
				editMinLength.Text = data._minLength.ToString();
			}
		}
		//-------------------------------------------------------------
		private void editGap_leave(object source, EventArgs e)
		{
			// Accepts 0 or more, and a NaN gap is reset to 0. The error message ends with
			// data.minDistance.
			if(TestValueDouble(editGap, 0, Double.MaxValue, ArrangeObjectsStr.ID_MSG_STEP_SHELF_DISTANCE_MAST + Convert.ToString(data.minDistance)))
				data.gap = tst_res;
			if(Double.IsNaN(data.gap))
				data.gap = 0;
			editGap.Text = data.gap.ToString();
		}
		//-------------------------------------------------------------
		private void InsertShelfForm_keyDown(object source, KeyEventArgs e)
		{
			// This works because the constructor sets KeyPreview, so the form sees the key before
			// the focused control does.
			if (e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		//--------------------------------------------------------------------
		private void edit_enter(object source, EventArgs e)
		{
			// Selects all the text when a TextBox gets focus, so typing replaces the whole value.
			if(source is TextBox)
				((TextBox)source).SelectAll();
		}

		//--------------------------------------------------------------------
		private void materialSelector(object source, EventArgs e)
		{
			// Wired to btnThickness.Click, this opens the board sub-dialog.
			boardDataFromDialog();
		}

		//-------------------------------------------------------------------
		private DialogResult boardDataFromDialog()
		{
			// Passes the wall offsets as text into the modal board dialog, then reads thickness
			// and core material back and refreshes the button. It returns DialogResult.OK in every
			// path, and the modal's own result is not read.
			_boardForm.setEdtDeltaRight(data.OffsetWallRight.ToString());
			_boardForm.setEdtDeltaLeft(data.OffsetWallLeft.ToString());
			_boardForm.setEdtDeltaFront(data.OffsetFront.ToString());
			_boardForm.setEdtDeltaBack(data.OffsetBack.ToString());
			_boardForm.ShowDialog(this);
			data.thickness = _boardForm._board.ThicknessByMaterials;
			_boardForm._smpData.materialCore = _boardForm._board.CoreMaterial;
			if (_boardForm._board.CoreMaterial != null)
            {
				btnThickness.Text = _boardForm._board.CoreMaterial.m_name + " (" + _boardForm._board.ThicknessByMaterials.ToString() + ")";
            }
            else
				btnThickness.Text = _boardForm._board.ThicknessByMaterials.ToString();

			btnInsert.Enabled = data.thickness > 0;
			setFaceIndex();		  
			
			return DialogResult.OK;
		}

		private void testBoardMaterial()
		{
			// ask is cleared first, so activations caused by the board dialog do not run this
			// again. The loop shows the board dialog until the board form reports UserCtrlTrue. An
			// escape result cancels and closes this form.
			if(ask && _boardForm != null)
			{
				ask = false;
				int use_ctrl = _boardForm.canLeaveFromUserCtrl();
				while(use_ctrl != (int)SimpleBoardForm.userCtrlEnums.UserCtrlTrue)
				{
					if(use_ctrl == (int)SimpleBoardForm.userCtrlEnums.UserCtrlEscape || 
						boardDataFromDialog() == DialogResult.Cancel)
					{
						DialogResult = DialogResult.Cancel;
						Close();
						return;
					}
					else
						use_ctrl = _boardForm.canLeaveFromUserCtrl();
				}
			}
		}


		private void InsertShelfForm_activate(object source, EventArgs e)
		{
			// This is the Activated handler and runs before OnActivated refreshes the controls.
			if(ask)
			{
				testBoardMaterial();
			}
		}

		public virtual void setFaceIndex()
		{
			// Chooses the face button's image and tooltip from the board form's BotNorm state.
			if (_boardForm.BotNorm)
			{
				btnFace.Image = ArrangeObjectsImg.mainFront;
				toolTip.SetToolTip(btnFace, tt_face_to_end);
			}
			else
			{
				btnFace.Image = ArrangeObjectsImg.mainBack;
				toolTip.SetToolTip(btnFace, tt_face_to_start);
			}
		}

		private void btnFace_click(object source, EventArgs e)
		{
			// Toggles the face side on the board and pushes the new state into the board form
			// before the button is refreshed.
			_boardForm._board.botNorm = !_boardForm._board.botNorm;
			_boardForm.setBotNorm(_boardForm._board.botNorm);
			setFaceIndex();
		}

		private void editHeightFirst_leave(object source, EventArgs e)
		{
			// The lower bound is the current _minLength. For example, when it is 0.1 the input
			// "0.05" is rejected and sizeFirst keeps its value.
			if(TestValueDouble(editHeightFirst, data._minLength, Double.MaxValue, ArrangeObjectsStr.ID_MSG_HEIGHT_FIRST_VALUE + Convert.ToString(data._minLength)))
			{
				data.sizeFirst = tst_res;
				editHeightFirst.Text = data.sizeFirst.ToString();
			}
		}

		private void checkBoxHeightFirst_checkedChanged(object source, EventArgs e)
		{
			// Stores the flag and enables the first-size edit to match it.
			data.sizeFirstUse = checkBoxHeightFirst.Checked;
			editHeightFirst.Enabled = data.sizeFirstUse;
		}

		private void btnThickness_enter(object source, EventArgs e)
		{
			// Focus goes to the form before the board dialog opens.
			this.Focus();
			materialSelector(source, e);
		}

		private void TestMaterial()
		{
			SmpBoard b = null;
			if (_boardForm != null)
				b = _boardForm._board;
			// A NaN thickness fails the > 0 test, so Insert stays disabled for it as well as for 0
			// or a negative value.
			double thickness = b.ThicknessByMaterials;
			btnInsert.Enabled = thickness != Double.NaN && thickness > 0;
		}
		
		//-------------------------------------------------------------
		private void OnPanelName(object sender, EventArgs e)
		{
			// Runs on every text change, including assignments from UpdateValuesFromData.
			data._panelName = txtPanelName.Text;
		}
		
		//-------------------------------------------------------------
		private void UpdateComboBox()
		{
			// Clearing the items resets SelectedIndex to -1, and OnSelectRule ignores that.
			// BeginUpdate and EndUpdate avoid repainting for each item that is added.
			cboRules.BeginUpdate();
			cboRules.Items.Clear();
			if (_rulesList.Count == 0)
			{
				InsertCoverData newRule = new InsertCoverData(data);
				if (string.IsNullOrEmpty(newRule.Name))
					newRule.Name = ArrangeObjectsStr.BuildIn;
				_rulesList.Add(newRule);
			}
			for (int i = 0; i < _rulesList.Count; i++)
			{
				InsertCoverData rule = _rulesList[i];
				cboRules.Items.Add(rule.Name);
			}
			cboRules.EndUpdate();
		}


		private void OnUpdateDelRule()
		{
			// Delete is enabled only while more than one rule exists, so after each update the
			// last rule cannot be removed with the button.
			butDelete.Enabled = cboRules.Items.Count > 1;
		}

		private void OnSetRule(object sender, EventArgs e)
		{
			// Resolves the direction before saving, so rules store case-specific codes. The first
			// rule whose name equals the trimmed combo text, case-sensitively, receives the
			// current data. An unknown name adds a new rule and selects it, which reloads the same
			// values.
			string ruleName = cboRules.Text.Trim();
			countStartFrom();
			setFaceIndex();
			if (_rulesList != null && _rulesList.Count > 0)
			{
				bool found = false;
				for (int i = 0; i < _rulesList.Count; i++)
				{
					InsertCoverData rule = _rulesList[i];
					if (rule.Name == ruleName)
					{
						rule.copy(data);
						found = true;
						break;
					}
				}
				if (!found)
				{
					InsertCoverData newRule = new InsertCoverData();
					newRule.copy(data);
					newRule.Name = ruleName;
					_rulesList.Add(newRule);
					UpdateComboBox();
					int index = _rulesList.Count - 1;
					if (index >= 0)
						cboRules.SelectedIndex = index;
				}
			}
			OnUpdateDelRule();
		}

		private void OnDelRule(object sender, EventArgs e)
		{
			// Removes the selected rule and selects the same position, or the last one if it fell
			// off the end. For example, deleting index 2 of 3 selects index 1, and that selection
			// loads the rule into data.
			int index = cboRules.SelectedIndex;
			if (index >= 0 && _rulesList != null && _rulesList.Count > index)
			{
				_rulesList.RemoveAt(index);
				UpdateComboBox();
				if (cboRules.Items.Count <= index)
					index = cboRules.Items.Count - 1;
				cboRules.SelectedIndex = index;
			}
			OnUpdateDelRule();
		}


		private void OnSelectRule(object sender, EventArgs e)
		{
			// Copies the selected rule into data and refreshes the controls and face button. A -1
			// index, as while items are cleared, is ignored.
			int index = cboRules.SelectedIndex;
			if (index >= 0 && _rulesList != null && _rulesList.Count > index)
			{
				data.copy(_rulesList[index]);
				// ---
				UpdateValuesFromData();
				setFaceIndex();
			}
		}

		//-------------------------------------------------------------
		private void OnExit(object sender, EventArgs e)
		{
			// Closes the form without setting DialogResult.
			Close();
		}

        /// <summary>
        /// Each set updates btnUndo so it is enabled only while the count is positive.
        /// </summary>
        public int UndoSteps
        {
            set
            {
                _undoSteps = value;
                btnUndo.Enabled = _undoSteps > 0;
            }
            get
            {
                return _undoSteps;
            }
        }
        public int RedoSteps
        {
            set
            {
                _redoSteps = value;
                btnRedo.Enabled = _redoSteps > 0;
            }
            get
            {
                return _redoSteps;
            }
        }

        private void OnUndo(object sender, EventArgs e)
        {
            // Builds an Editor over the shared static context and asks it to undo. One step then
            // moves from the undo count to the redo count, and the counts are not checked here.
            Editor edit = new Editor(((bCAD)FurnitureObject._ctxt));
            edit.onPluginUndo();
            _undoSteps --;
            btnUndo.Enabled = _undoSteps > 0;
            _redoSteps ++;
            btnRedo.Enabled = _redoSteps > 0;
        }
        private void OnRedo(object sender, EventArgs e)
        {
            // This is the mirror of OnUndo: it redoes one plugin step and moves one count back
            // from redo to undo.
            Editor edit = new Editor(((bCAD)FurnitureObject._ctxt));
            edit.onPluginRedo();
            _redoSteps --;
            btnRedo.Enabled = _redoSteps > 0;
            _undoSteps ++;
            btnUndo.Enabled = _undoSteps > 0;
        }
        public bool NextStep
        {
            get { return chkNextStep.Checked; }
        }
        private void OnNextStep(object sender, EventArgs e)
        {
            // Syncs the image and tooltip with the checkbox and saves the setting at once.
            bool bCheck = chkNextStep.Checked;
            chkNextStep.Image = bCheck ? ArrangeObjectsImg.Next_x32 : ArrangeObjectsImg.NotNext_x32;
            string tt = bCheck ? ArrangeObjectsStr.NextStep : ArrangeObjectsStr.NoNextStep;
            toolTip.SetToolTip(chkNextStep, tt);
            ArrangeObjectsSettings.Default.NextStep = bCheck;
            ArrangeObjectsSettings.Default.Save();
        }

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertFrontBoardForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.editHeightFirst = new System.Windows.Forms.TextBox();
            this.checkBoxHeightFirst = new System.Windows.Forms.CheckBox();
            this.editArrangeStep = new System.Windows.Forms.TextBox();
            this.upDownQtty = new System.Windows.Forms.NumericUpDown();
            this.radioButtonStep = new System.Windows.Forms.RadioButton();
            this.radioButtonQtty = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.editOffsetForvard = new System.Windows.Forms.TextBox();
            this.rbDirSt = new System.Windows.Forms.RadioButton();
            this.rbDirOpp = new System.Windows.Forms.RadioButton();
            this.rbDirEnd = new System.Windows.Forms.RadioButton();
            this.lblOffsetForvard = new System.Windows.Forms.Label();
            this.btnFace = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.editMinLength = new System.Windows.Forms.TextBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.editGap = new System.Windows.Forms.TextBox();
            this.lblGap = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnThickness = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.butExit = new System.Windows.Forms.Button();
            this.btnRedo = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.butSet = new System.Windows.Forms.Button();
            this.cboRules = new System.Windows.Forms.ComboBox();
            this.txtPanelName = new System.Windows.Forms.TextBox();
            this.lblPanelName = new System.Windows.Forms.Label();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.gapsRectangle = new CyteRel.Plugins.Furniture.ArrangeObjects.GapsRectangle();
            this.lblMultiplicity = new System.Windows.Forms.Label();
            this.editStep = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.chkNextStep = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownQtty)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.editHeightFirst);
            this.groupBox1.Controls.Add(this.checkBoxHeightFirst);
            this.groupBox1.Controls.Add(this.editArrangeStep);
            this.groupBox1.Controls.Add(this.upDownQtty);
            this.groupBox1.Controls.Add(this.radioButtonStep);
            this.groupBox1.Controls.Add(this.radioButtonQtty);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // editHeightFirst
            // 
            this.editHeightFirst.AcceptsReturn = true;
            resources.ApplyResources(this.editHeightFirst, "editHeightFirst");
            this.errorProvider.SetIconAlignment(this.editHeightFirst, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editHeightFirst.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editHeightFirst, ((int)(resources.GetObject("editHeightFirst.IconPadding"))));
            this.editHeightFirst.Name = "editHeightFirst";
            this.toolTip.SetToolTip(this.editHeightFirst, resources.GetString("editHeightFirst.ToolTip"));
            this.editHeightFirst.Leave += new System.EventHandler(this.editHeightFirst_leave);
            this.editHeightFirst.Enter += new System.EventHandler(this.edit_enter);
            // 
            // checkBoxHeightFirst
            // 
            resources.ApplyResources(this.checkBoxHeightFirst, "checkBoxHeightFirst");
            this.errorProvider.SetIconAlignment(this.checkBoxHeightFirst, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxHeightFirst.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxHeightFirst, ((int)(resources.GetObject("checkBoxHeightFirst.IconPadding"))));
            this.checkBoxHeightFirst.Name = "checkBoxHeightFirst";
            this.toolTip.SetToolTip(this.checkBoxHeightFirst, resources.GetString("checkBoxHeightFirst.ToolTip"));
            this.checkBoxHeightFirst.CheckedChanged += new System.EventHandler(this.checkBoxHeightFirst_checkedChanged);
            // 
            // editArrangeStep
            // 
            this.editArrangeStep.AcceptsReturn = true;
            resources.ApplyResources(this.editArrangeStep, "editArrangeStep");
            this.errorProvider.SetIconAlignment(this.editArrangeStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editArrangeStep.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editArrangeStep, ((int)(resources.GetObject("editArrangeStep.IconPadding"))));
            this.editArrangeStep.Name = "editArrangeStep";
            this.toolTip.SetToolTip(this.editArrangeStep, resources.GetString("editArrangeStep.ToolTip"));
            this.editArrangeStep.Leave += new System.EventHandler(this.editArrangeStep_leave);
            this.editArrangeStep.Enter += new System.EventHandler(this.edit_enter);
            // 
            // upDownQtty
            // 
            resources.ApplyResources(this.upDownQtty, "upDownQtty");
            this.errorProvider.SetIconAlignment(this.upDownQtty, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("upDownQtty.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.upDownQtty, ((int)(resources.GetObject("upDownQtty.IconPadding"))));
            this.upDownQtty.InterceptArrowKeys = false;
            this.upDownQtty.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.upDownQtty.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownQtty.Name = "upDownQtty";
            this.upDownQtty.TabStop = false;
            this.toolTip.SetToolTip(this.upDownQtty, resources.GetString("upDownQtty.ToolTip"));
            this.upDownQtty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownQtty.ValueChanged += new System.EventHandler(this.editQtty_leave);
            // 
            // radioButtonStep
            // 
            resources.ApplyResources(this.radioButtonStep, "radioButtonStep");
            this.errorProvider.SetIconAlignment(this.radioButtonStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonStep.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonStep, ((int)(resources.GetObject("radioButtonStep.IconPadding"))));
            this.radioButtonStep.Name = "radioButtonStep";
            this.toolTip.SetToolTip(this.radioButtonStep, resources.GetString("radioButtonStep.ToolTip"));
            this.radioButtonStep.CheckedChanged += new System.EventHandler(this.radioButtonArrange_checkedChanged);
            // 
            // radioButtonQtty
            // 
            resources.ApplyResources(this.radioButtonQtty, "radioButtonQtty");
            this.errorProvider.SetIconAlignment(this.radioButtonQtty, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonQtty.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonQtty, ((int)(resources.GetObject("radioButtonQtty.IconPadding"))));
            this.radioButtonQtty.Name = "radioButtonQtty";
            this.toolTip.SetToolTip(this.radioButtonQtty, resources.GetString("radioButtonQtty.ToolTip"));
            this.radioButtonQtty.CheckedChanged += new System.EventHandler(this.radioButtonArrange_checkedChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.editOffsetForvard);
            this.groupBox2.Controls.Add(this.rbDirSt);
            this.groupBox2.Controls.Add(this.rbDirOpp);
            this.groupBox2.Controls.Add(this.rbDirEnd);
            this.groupBox2.Controls.Add(this.lblOffsetForvard);
            this.groupBox2.Controls.Add(this.btnFace);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // editOffsetForvard
            // 
            this.editOffsetForvard.AcceptsReturn = true;
            resources.ApplyResources(this.editOffsetForvard, "editOffsetForvard");
            this.errorProvider.SetIconAlignment(this.editOffsetForvard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetForvard.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editOffsetForvard, ((int)(resources.GetObject("editOffsetForvard.IconPadding"))));
            this.editOffsetForvard.Name = "editOffsetForvard";
            this.toolTip.SetToolTip(this.editOffsetForvard, resources.GetString("editOffsetForvard.ToolTip"));
            this.editOffsetForvard.Leave += new System.EventHandler(this.editOffsetForvard_leave);
            this.editOffsetForvard.Enter += new System.EventHandler(this.edit_enter);
            // 
            // rbDirSt
            // 
            resources.ApplyResources(this.rbDirSt, "rbDirSt");
            this.errorProvider.SetIconAlignment(this.rbDirSt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirSt.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbDirSt, ((int)(resources.GetObject("rbDirSt.IconPadding"))));
            this.rbDirSt.Image = ArrangeObjectsImg.FromBottom_x32;
            this.rbDirSt.Name = "rbDirSt";
            this.rbDirSt.TabStop = true;
            this.toolTip.SetToolTip(this.rbDirSt, resources.GetString("rbDirSt.ToolTip"));
            this.rbDirSt.CheckedChanged += new System.EventHandler(this.rbDirSt_checkedChanged);
            // 
            // rbDirOpp
            // 
            resources.ApplyResources(this.rbDirOpp, "rbDirOpp");
            this.errorProvider.SetIconAlignment(this.rbDirOpp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirOpp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbDirOpp, ((int)(resources.GetObject("rbDirOpp.IconPadding"))));
            this.rbDirOpp.Image = ArrangeObjectsImg.VertOpp_x32;
            this.rbDirOpp.Name = "rbDirOpp";
            this.rbDirOpp.TabStop = true;
            this.toolTip.SetToolTip(this.rbDirOpp, resources.GetString("rbDirOpp.ToolTip"));
            this.rbDirOpp.CheckedChanged += new System.EventHandler(this.rbDirOpp_checkedChanged);
            // 
            // rbDirEnd
            // 
            resources.ApplyResources(this.rbDirEnd, "rbDirEnd");
            this.errorProvider.SetIconAlignment(this.rbDirEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbDirEnd.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbDirEnd, ((int)(resources.GetObject("rbDirEnd.IconPadding"))));
            this.rbDirEnd.Image = ArrangeObjectsImg.FromTop_x32;
            this.rbDirEnd.Name = "rbDirEnd";
            this.rbDirEnd.TabStop = true;
            this.toolTip.SetToolTip(this.rbDirEnd, resources.GetString("rbDirEnd.ToolTip"));
            this.rbDirEnd.CheckedChanged += new System.EventHandler(this.rbDirEnd_checkedChanged);
            // 
            // lblOffsetForvard
            // 
            resources.ApplyResources(this.lblOffsetForvard, "lblOffsetForvard");
            this.errorProvider.SetIconAlignment(this.lblOffsetForvard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblOffsetForvard.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblOffsetForvard, ((int)(resources.GetObject("lblOffsetForvard.IconPadding"))));
            this.lblOffsetForvard.Name = "lblOffsetForvard";
            this.toolTip.SetToolTip(this.lblOffsetForvard, resources.GetString("lblOffsetForvard.ToolTip"));
            // 
            // btnFace
            // 
            resources.ApplyResources(this.btnFace, "btnFace");
            this.errorProvider.SetIconAlignment(this.btnFace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnFace.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnFace, ((int)(resources.GetObject("btnFace.IconPadding"))));
            this.btnFace.Image = ArrangeObjectsImg.mainFront;
            this.btnFace.Name = "btnFace";
            this.toolTip.SetToolTip(this.btnFace, resources.GetString("btnFace.ToolTip"));
            this.btnFace.Click += new System.EventHandler(this.btnFace_click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // editMinLength
            // 
            this.editMinLength.AcceptsReturn = true;
            resources.ApplyResources(this.editMinLength, "editMinLength");
            this.errorProvider.SetIconAlignment(this.editMinLength, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editMinLength.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editMinLength, ((int)(resources.GetObject("editMinLength.IconPadding"))));
            this.editMinLength.Name = "editMinLength";
            this.toolTip.SetToolTip(this.editMinLength, resources.GetString("editMinLength.ToolTip"));
            this.editMinLength.Leave += new System.EventHandler(this.editMinLength_leave);
            this.editMinLength.Enter += new System.EventHandler(this.edit_enter);
            // 
            // btnInsert
            // 
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider.SetIconAlignment(this.btnInsert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnInsert.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnInsert, ((int)(resources.GetObject("btnInsert.IconPadding"))));
            this.btnInsert.Image = ArrangeObjectsImg.Check_32x32;
            this.btnInsert.Name = "btnInsert";
            this.toolTip.SetToolTip(this.btnInsert, resources.GetString("btnInsert.ToolTip"));
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_click);
            // 
            // editGap
            // 
            this.editGap.AcceptsReturn = true;
            resources.ApplyResources(this.editGap, "editGap");
            this.errorProvider.SetIconAlignment(this.editGap, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editGap.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editGap, ((int)(resources.GetObject("editGap.IconPadding"))));
            this.editGap.Name = "editGap";
            this.toolTip.SetToolTip(this.editGap, resources.GetString("editGap.ToolTip"));
            this.editGap.Leave += new System.EventHandler(this.editGap_leave);
            this.editGap.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblGap
            // 
            resources.ApplyResources(this.lblGap, "lblGap");
            this.errorProvider.SetIconAlignment(this.lblGap, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblGap.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblGap, ((int)(resources.GetObject("lblGap.IconPadding"))));
            this.lblGap.Name = "lblGap";
            this.toolTip.SetToolTip(this.lblGap, resources.GetString("lblGap.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.errorProvider.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
            this.label6.Name = "label6";
            this.toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // btnThickness
            // 
            resources.ApplyResources(this.btnThickness, "btnThickness");
            this.btnThickness.BackColor = System.Drawing.SystemColors.Control;
            this.errorProvider.SetIconAlignment(this.btnThickness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnThickness.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnThickness, ((int)(resources.GetObject("btnThickness.IconPadding"))));
            this.btnThickness.Image = ArrangeObjectsImg.Settings_x16;
            this.btnThickness.Name = "btnThickness";
            this.toolTip.SetToolTip(this.btnThickness, resources.GetString("btnThickness.ToolTip"));
            this.btnThickness.UseVisualStyleBackColor = false;
            this.btnThickness.Click += new System.EventHandler(this.materialSelector);
            // 
            // butExit
            // 
            resources.ApplyResources(this.butExit, "butExit");
            this.errorProvider.SetIconAlignment(this.butExit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butExit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butExit, ((int)(resources.GetObject("butExit.IconPadding"))));
            this.butExit.Image = ArrangeObjectsImg.Log_Out_x32;
            this.butExit.Name = "butExit";
            this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
            this.butExit.Click += new System.EventHandler(this.OnExit);
            // 
            // btnRedo
            // 
            resources.ApplyResources(this.btnRedo, "btnRedo");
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
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.errorProvider.SetIconAlignment(this.btnUndo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnUndo.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnUndo, ((int)(resources.GetObject("btnUndo.IconPadding"))));
            this.btnUndo.Image = ArrangeObjectsImg.Undo_x32;
            this.btnUndo.Name = "btnUndo";
            this.toolTip.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.OnUndo);
            // 
            // butDelete
            // 
            resources.ApplyResources(this.butDelete, "butDelete");
            this.errorProvider.SetIconAlignment(this.butDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelete.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butDelete, ((int)(resources.GetObject("butDelete.IconPadding"))));
            this.butDelete.Image = ArrangeObjectsImg.Delete;
            this.butDelete.Name = "butDelete";
            this.toolTip.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
            this.butDelete.Click += new System.EventHandler(this.OnDelRule);
            // 
            // butSet
            // 
            resources.ApplyResources(this.butSet, "butSet");
            this.errorProvider.SetIconAlignment(this.butSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSet.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSet, ((int)(resources.GetObject("butSet.IconPadding"))));
            this.butSet.Image = ArrangeObjectsImg.set;
            this.butSet.Name = "butSet";
            this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
            this.butSet.Click += new System.EventHandler(this.OnSetRule);
            // 
            // cboRules
            // 
            resources.ApplyResources(this.cboRules, "cboRules");
            this.errorProvider.SetIconAlignment(this.cboRules, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboRules.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboRules, ((int)(resources.GetObject("cboRules.IconPadding"))));
            this.cboRules.Name = "cboRules";
            this.toolTip.SetToolTip(this.cboRules, resources.GetString("cboRules.ToolTip"));
            this.cboRules.SelectedIndexChanged += new System.EventHandler(this.OnSelectRule);
            // 
            // txtPanelName
            // 
            resources.ApplyResources(this.txtPanelName, "txtPanelName");
            this.errorProvider.SetIconAlignment(this.txtPanelName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtPanelName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtPanelName, ((int)(resources.GetObject("txtPanelName.IconPadding"))));
            this.txtPanelName.Name = "txtPanelName";
            this.toolTip.SetToolTip(this.txtPanelName, resources.GetString("txtPanelName.ToolTip"));
            this.txtPanelName.TextChanged += new System.EventHandler(this.OnPanelName);
            // 
            // lblPanelName
            // 
            resources.ApplyResources(this.lblPanelName, "lblPanelName");
            this.errorProvider.SetIconAlignment(this.lblPanelName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPanelName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblPanelName, ((int)(resources.GetObject("lblPanelName.IconPadding"))));
            this.lblPanelName.Name = "lblPanelName";
            this.toolTip.SetToolTip(this.lblPanelName, resources.GetString("lblPanelName.ToolTip"));
            // 
            // breakLine1
            // 
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.errorProvider.SetIconAlignment(this.breakLine1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("breakLine1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.breakLine1, ((int)(resources.GetObject("breakLine1.IconPadding"))));
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
            // 
            // gapsRectangle
            // 
            resources.ApplyResources(this.gapsRectangle, "gapsRectangle");
            this.errorProvider.SetIconAlignment(this.gapsRectangle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gapsRectangle.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.gapsRectangle, ((int)(resources.GetObject("gapsRectangle.IconPadding"))));
            this.gapsRectangle.Name = "gapsRectangle";
            this.toolTip.SetToolTip(this.gapsRectangle, resources.GetString("gapsRectangle.ToolTip"));
            // 
            // lblMultiplicity
            // 
            resources.ApplyResources(this.lblMultiplicity, "lblMultiplicity");
            this.errorProvider.SetIconAlignment(this.lblMultiplicity, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMultiplicity.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblMultiplicity, ((int)(resources.GetObject("lblMultiplicity.IconPadding"))));
            this.lblMultiplicity.Name = "lblMultiplicity";
            this.toolTip.SetToolTip(this.lblMultiplicity, resources.GetString("lblMultiplicity.ToolTip"));
            // 
            // editStep
            // 
            this.editStep.AcceptsReturn = true;
            resources.ApplyResources(this.editStep, "editStep");
            this.errorProvider.SetIconAlignment(this.editStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editStep.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editStep, ((int)(resources.GetObject("editStep.IconPadding"))));
            this.editStep.Name = "editStep";
            this.toolTip.SetToolTip(this.editStep, resources.GetString("editStep.ToolTip"));
            this.editStep.Leave += new System.EventHandler(this.editStep_leave);
            this.editStep.Enter += new System.EventHandler(this.edit_enter);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // chkNextStep
            // 
            resources.ApplyResources(this.chkNextStep, "chkNextStep");
            this.errorProvider.SetIconAlignment(this.chkNextStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkNextStep.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkNextStep, ((int)(resources.GetObject("chkNextStep.IconPadding"))));
            this.chkNextStep.Image = ArrangeObjectsImg.Next_x32;
            this.chkNextStep.Name = "chkNextStep";
            this.toolTip.SetToolTip(this.chkNextStep, resources.GetString("chkNextStep.ToolTip"));
            this.chkNextStep.UseVisualStyleBackColor = true;
            this.chkNextStep.CheckedChanged += new System.EventHandler(this.OnNextStep);
            // 
            // InsertFrontBoardForm
            // 
            this.AcceptButton = this.btnInsert;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.chkNextStep);
            this.Controls.Add(this.btnRedo);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.lblMultiplicity);
            this.Controls.Add(this.editStep);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.txtPanelName);
            this.Controls.Add(this.lblPanelName);
            this.Controls.Add(this.butDelete);
            this.Controls.Add(this.butSet);
            this.Controls.Add(this.cboRules);
            this.Controls.Add(this.gapsRectangle);
            this.Controls.Add(this.btnThickness);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.editMinLength);
            this.Controls.Add(this.lblGap);
            this.Controls.Add(this.editGap);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertFrontBoardForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Activated += new System.EventHandler(this.InsertShelfForm_activate);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InsertShelfForm_keyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownQtty)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Собственные переменные
		internal System.Windows.Forms.Button butDelete;
		internal System.Windows.Forms.Button butSet;
		internal System.Windows.Forms.ComboBox cboRules;
		private System.Windows.Forms.TextBox txtPanelName;
		private System.Windows.Forms.Label lblPanelName;
        /// <summary>
        /// Selects the insert case by comparison with InsertCoverData.CaseVertical, CaseHorizontal
        /// and CaseDeeping. The constructor sets it before anything reads it.
        /// </summary>
        int _insCase = 0;

		internal bCAD_Controls.BreakLine breakLine1;
		internal System.Windows.Forms.Label lblMultiplicity;
		internal System.Windows.Forms.TextBox editStep;

		internal System.Windows.Forms.Button butExit;
		private Button btnRedo;
		private Button btnUndo;
		/// <summary>
		/// These counts drive the undo and redo buttons. btnInsert_click and the two undo handlers
		/// change them directly.
		/// </summary>
		private int _undoSteps = 0;
		private int _redoSteps = 0;
        private CheckBox chkNextStep;
		#endregion
		#region Собственные методы

		/// <summary>
		/// This is the board sub-dialog. Its _board supplies the thickness, core material, colour
		/// and face side that this form reads and edits.
		/// </summary>
		internal SimpleBoardForm _boardForm;
        /// <summary>
        /// Holds the result of the last parse. Handlers read it right after a validation call
        /// returns, so any parse in between would overwrite it.
        /// </summary>
        internal double tst_res = 0.0f;		
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.RadioButton radioButtonQtty;
		internal System.Windows.Forms.RadioButton radioButtonStep;
		internal System.Windows.Forms.NumericUpDown upDownQtty;
		internal System.Windows.Forms.TextBox editArrangeStep;
		internal System.Windows.Forms.GroupBox groupBox2;
		internal GapsRectangle gapsRectangle;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.TextBox editMinLength;
		internal System.Windows.Forms.Button btnInsert;
		internal System.Windows.Forms.TextBox editGap;
		internal System.Windows.Forms.Label lblGap;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.Button btnThickness;
		internal System.Windows.Forms.TextBox editOffsetForvard;
		internal System.Windows.Forms.Label lblOffsetForvard;
		internal System.Windows.Forms.RadioButton rbDirSt;
		internal System.Windows.Forms.RadioButton rbDirEnd;
		internal System.Windows.Forms.RadioButton rbDirOpp;
		internal System.Windows.Forms.Button btnFace;
		internal System.Windows.Forms.CheckBox checkBoxHeightFirst;
		internal System.Windows.Forms.TextBox editHeightFirst;

        #endregion
    }
}

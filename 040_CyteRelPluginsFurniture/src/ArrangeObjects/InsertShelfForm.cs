/*
 * Modal dialog that collects the settings for inserting a row of shelves, partitions or a third
 * board orientation into a box: direction, quantity or spacing, offsets and the board itself. It
 * edits a copy of the caller's InsertShelfData and writes the result back into the original only
 * when Insert is pressed, along with the board ini file, the named rules file and the saved form
 * settings. The editor constructor chains to the basic one, then creates the SimpleBoardForm board
 * dialog and loads the saved rules. SetBox supplies the box whose height or width bounds the
 * quantity and spacing checks. Text boxes are checked on leave through ArithmeticParser; a failure
 * shows on the ErrorProvider and keeps Insert disabled until the value is corrected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using bCAD_Controls;
using drarebex.geom.g3D;
using drarebex.ui;
using drarebex.sys;
using drarebex.util;
using drarebex.util.editor;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.Boards;

namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
	public class InsertShelfForm : Form, IGetArrangedBoard
	{
        #region Constants
        /// <summary>
        /// The editor constructor copies these into SimpleBoardForm's static ini-name fields. The
        /// shelf file serves orientation 0 and any unknown value, and the partition file serves
        /// orientations 1 and 2.
        /// </summary>
        public const string INIFILENAME_SHELF                = "ShelfBoard.ini";			// ini-file for shelf board.
		public const string INIFILENAME_PANEL_MATERIALS	     = "SmpBoardPanelMaterials.ini";// ini-file for shelf bord panel material.
        public const string INIFILENAME_PARTITION			 = "PartitionBoard.ini";		// ini-file for partition board.
        #endregion Constants

        #region Private fields
        ErrorProvider	errorProvider;
		/// <summary>
		/// Direction codes that countStartFrom writes into data.direction; the constructor picks
		/// them per orientation: 1/2/10 for shelves, 4/3/11 for partitions and 5/6/12 for
		/// orientation 2.
		/// </summary>
		private	int		dir_start, dir_end, dir_middle;
		internal TextBox editOffsetWall;
		/// <summary>
		/// Holds the last value parsed by TestValueDouble or TestDoubleValue; the leave handlers
		/// read it right after a true return, so no other parse may run in between.
		/// </summary>
		internal double tst_res = double.NaN;
		internal TextBox editMinDistance;
		
		internal Button btnInsert;
		internal TextBox editStep;
		internal Label lblMultiplicity;
		internal System.Windows.Forms.TextBox editOffsetFront;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.TextBox editOffsetBack;
		internal System.Windows.Forms.Label label5;
		
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.Button btnThickness;
		internal System.Windows.Forms.TextBox editOffsetStart;
		internal System.Windows.Forms.CheckBox checkBoxStartGap;
		internal System.Windows.Forms.RadioButton rbtDirSt;
		internal System.Windows.Forms.RadioButton rbtDirEnd;
		internal System.Windows.Forms.RadioButton rbtDirOpp;
		internal System.Windows.Forms.Button btnFace;
		internal System.Windows.Forms.ImageList img32;
		internal System.Windows.Forms.Button butDelete;
		internal System.Windows.Forms.Button butSet;
		internal System.Windows.Forms.ComboBox cboRules;

		/// <summary>
		/// Rule files chosen by _orientation 0, 1 or 2 in readShelfRules and writeShelfRules;
		/// baseDir.getExistsINITFile turns the name into the path used.
		/// </summary>
		private const string FileShelfName = "ShelfRules.xml";
        private const string FilePartitionName = "PartitionRules.xml";
        private const string FileDeepingName = "DeepingRules.xml";
        #endregion Private fields

        #region Properties
        /// <summary>
        /// 0 shelf, 1 partition, 2 the third layout; it selects the direction codes, labels, rule
        /// file and which box dimension bounds the arrangement.
        /// </summary>
        public int	_orientation = -1;
		private string tt_face_to_end = string.Empty;
		private string tt_face_to_start = string.Empty;
		#endregion

		#region Form designer elements
		internal System.Windows.Forms.GroupBox groupBox1;
		
		internal NumericUpDown upDownQtty;
		internal System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.GroupBox groupBox3;
		internal System.Windows.Forms.ToolTip toolTip;

		internal Label label1;
		internal Label label2;

		#endregion Form designer elements

		/// <summary>
		/// Setting either counter also enables its button only while the count is above zero.
		/// </summary>
		public int UndoSteps
		{
			get{ return _undoSteps; }
			set
			{ 
				_undoSteps = value;
				btnUndo.Enabled = _undoSteps > 0;
			}
		}

		public int RedoSteps
		{
			get{ return _redoSteps; }
			set
			{ 
				_redoSteps = value;
				btnRedo.Enabled = _redoSteps > 0;
			}
		}
		/// <summary>
		/// Each click undoes one plugin step in the editor context shared through
		/// fo.FurnitureObject._ctxt and moves one count from undo to redo; OnRedo does the reverse.
		/// The editor constructor assigns that context, so these buttons depend on it.
		/// </summary>
		private void OnUndo(object sender, System.EventArgs e)
		{
			Editor ed = new Editor(fo.FurnitureObject._ctxt);
			ed.onPluginUndo();
			--_undoSteps;
			btnUndo.Enabled = _undoSteps > 0;

			++_redoSteps;
			btnRedo.Enabled = _redoSteps > 0;
		}

		private void OnRedo(object sender, System.EventArgs e)
		{
			Editor ed = new Editor(fo.FurnitureObject._ctxt);
			ed.onPluginRedo();
			--_redoSteps;
			btnRedo.Enabled = _redoSteps > 0;
			++_undoSteps;
			btnUndo.Enabled = _undoSteps > 0;
		}

		/// <summary>
		/// An empty message clears the error icon and re-enables Insert. Any other text focuses and
		/// selects the box and disables Insert, so one failed field blocks insertion until it is
		/// entered again correctly.
		/// </summary>
		private void ErrorShow(TextBox dlgCtr, string msg)
		{
			errorProvider.SetError(dlgCtr, msg);
			bool needErroe = ! string.IsNullOrEmpty(msg); 
			if(needErroe)
			{
				ActiveControl = dlgCtr;
				dlgCtr.SelectAll();
			}
			btnInsert.Enabled = ! needErroe;
		}

		#region Input / Output
		//	Input
		internal InsertShelfData data, old_data;
		/// <summary>
		/// Board settings dialog, created only by the editor constructor; ApplyData, OnRecalc,
		/// isValidQtty (when a box is set) and the board handlers read its board.
		/// </summary>
		internal SimpleBoardForm _boardForm;
        /// <summary>
        /// Cleared on the first activation so the board material check runs only once.
        /// </summary>
        private bool ask = true;
		
		//	Window
		private BoxBoundary	_box;
		/// <summary>
		/// Stores the box that bounds the arrangement, shrinks the quantity to what fits, then lets
		/// OnRecalc refresh the step. isValidQtty reads the board form here, so call this only
		/// after the editor constructor.
		/// </summary>
		public void SetBox(BoxBoundary box)
		{	_box = box;

			int qtty = data.qtty;
			isValidQtty(ref qtty);
			upDownQtty.Value = data.qtty = qtty;
			OnRecalc(false);
		}

		//	Output
        private SelObjs edtSelect;
		/// <summary>
		/// Parses with ArithmeticParser, so an expression is accepted; NaN or a FormatException
		/// gives the convert message, and success rewrites the box with the computed number.
		/// </summary>
		private bool TestValueDouble(TextBox dlgCtr)
		{
			string	msg = string.Empty;
			try
			{
				ArithmeticParser parser = new ArithmeticParser();
				tst_res = parser.Parse(dlgCtr.Text);

				if(double.IsNaN(tst_res))
				{
					msg = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
				}
				else
				{
					dlgCtr.Text = tst_res.ToString();
				}
			}
			catch(FormatException)
			{
				msg = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
			}

			ErrorShow(dlgCtr, msg);

			return msg == string.Empty;
		}
		private bool TestDoubleValue(TextBox dlgCtr, double min, double max, string msgMin, string msgMax)
		{
			string	msg = string.Empty;
			try
			{
				ArithmeticParser parser = new ArithmeticParser();
				tst_res = parser.Parse(dlgCtr.Text);

				// Range checks run only for an enabled box; a disabled box leaves msg empty and
				// returns true with whatever tst_res now holds.
				if(dlgCtr.Enabled)
				{
					if(double.IsNaN(tst_res))
					{
						msg = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
					}
					else if(tst_res < min)
					{
						msg = msgMin;
					}
					else if(tst_res > max)
					{
						msg = msgMax;
					}
					else
					{
						dlgCtr.Text = Convert.ToString(tst_res);
					}
				}
			}
			catch(FormatException)
			{
				msg = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
			}

			ErrorShow(dlgCtr, msg);

			return msg == string.Empty;
		}
		#endregion Input / Output
		/// <summary>
		/// Named rules that cboRules shows by index. UpdateComboBox and writeShelfRules add a
		/// built-in copy of data when the list is empty, so the combo always has at least one item.
		/// </summary>
		private List<InsertShelfData> _rulesList = new List<InsertShelfData>();
		#region Constructors
		public InsertShelfForm(InsertShelfData in_data, int orientation)
		{ 
			// Must be set before setLangRes, which reads it together with the dir_* codes assigned
			// in the switch below.
			_orientation = orientation;

			InitializeComponent();

			// Form-level key preview lets InsertShelfForm_keyDown close the form on Escape
			// whichever control has focus.
			this.KeyPreview = true;

			switch (_orientation)
			{
				case 0:	// Shelf.
				default:
					dir_start =  1;
					dir_end =  2;
					dir_middle = 10;

					Icon = ArrangeObjectsImg.InsertShelf;
					rbtDirSt.Image = ArrangeObjectsImg.FromBottom_x32;
					rbtDirOpp.Image = ArrangeObjectsImg.VertOpp_x32;
					rbtDirEnd.Image = ArrangeObjectsImg.FromTop_x32;
					break;

				case 1:	 // Partition.
					Icon = ArrangeObjectsImg.ShelfBoard_V;
					dir_start =  4;
					dir_end =  3;
					dir_middle = 11;
					rbtDirSt.Image = ArrangeObjectsImg.FromRight_x32;
					rbtDirOpp.Image = ArrangeObjectsImg.HorOpp_x32;
					rbtDirEnd.Image = ArrangeObjectsImg.FromLeft_x32;
					break;

				case 2:
					dir_start =  5;
					dir_end =  6;
					dir_middle = 12;
					rbtDirSt.Image = ArrangeObjectsImg.FromTop_x32;
					rbtDirOpp.Image = ArrangeObjectsImg.VertOpp_x32;
					rbtDirEnd.Image = ArrangeObjectsImg.FromBottom_x32;
					break;
			}
			
			// Runs after the switch so the tooltips use this orientation's direction codes. It
			// writes label text into the offset boxes, and the assignments below then replace that
			// text with numbers.
			setLangRes();

			// save input data.
			old_data = in_data;
			// Edits go to a copy; old_data receives them only through copy in btnInsertClick, so
			// cancelling leaves the caller's object unchanged.
			data = new InsertShelfData(in_data);
            if (data.thickness < 0)
                data.thickness = 0;
            btnInsert.Enabled = data.thickness > 0;

			editDistance.Text			= Convert.ToString(data.getDistance());
			editStep.Text				= Convert.ToString(data.stepRound);
			if(data.qttyType == 3)
                rbtStep.Checked = true;
			else
                rbtDistance.Checked = true;

			// What kinde of arrange needed.
			switch (data.direction) {
				// Codes 1, 4 and 5 select the start button and 7, 8 and 9 the middle button. Any
				// other code, including the middle codes 10 to 12, selects the end button until
				// the startFrom switch below corrects it.
				case 1:
				case 4:
				case 5:
					rbtDirSt.Checked = true;
					break;
				case 7:
				case 8:
				case 9:
					rbtDirOpp.Checked = true;
					break;
				default:
					rbtDirEnd.Checked = true;
					break;
			}

			checkBoxStartGap.Checked = false;
			switch (data.startFrom) {
				// countStartFrom stores middle directions as 10 to 12, which the switch above maps
				// to the end button; typeMiddle brings back the middle button.
				case ArrangeTypes.typeMiddle:
					rbtDirOpp.Checked = true;
					break;

				case ArrangeTypes.typeStartOffset: checkBoxStartGap.Checked = true;
					break;
			}
			editOffsetStart.Text		= Convert.ToString(data.offsetStart);
			editOffsetBack.Text			= Convert.ToString(data.offsetBack);
			editOffsetFront.Text		= Convert.ToString(data.offsetFront);
            editOffsetWall.Text			= Convert.ToString(data.offsetWallLeft);
			editArragneStep.Text		= Convert.ToString(data._step);
			editMinDistance.Text		= Convert.ToString(data.minDistance);

            chkAlignmentStep.Checked = ArrangeObjectsSettings.Default.UseAlignmentStep;

			if(data.qtty < 1)
			{
				data.qtty = 1;
			}

			int qtty = data.qtty;
			if(qtty <= 0)
			{
				qtty = 1;
			}

			// _box is still null here, so isValidQtty returns true without reading _boardForm,
			// which does not exist yet, and the spinner shows data.qtty clamped to at least 1.
			if(isValidQtty(ref qtty))
			{
				upDownQtty.Value = data.qtty;
			}
			else
			{
				upDownQtty.Value = data.qtty = qtty;
			}
			editStep.Text				= Convert.ToString(data.stepRound);
			editDistance.Text			= Convert.ToString(data.getDistance());
			chkDistance.Checked			= data._distanceChecked; // .step
			chkQtty.Checked				= data._qttyChecked;	// .dist
			// The handlers are called directly to apply the enable rules, because assigning an
			// unchanged Checked value raises no event.
			chkDistanceChanged(null, EventArgs.Empty);
			chkQttyChanged(null, EventArgs.Empty);
            chkRecalc.Checked = ArrangeObjectsSettings.Default.RecalcSelfBoard;
            chkRecalc.Enabled = !chkQtty.Checked || !chkDistance.Checked;
            // Sets the recalc icon and tooltip and saves the unchanged setting again; OnNextStep
            // below does the same for the next-step box.
            OnCheckCalc(null, EventArgs.Empty);
            chkNextStep.Checked = ArrangeObjectsSettings.Default.NextStep;
            OnNextStep(null, EventArgs.Empty);
        }
		// Set board-data to data and from data to bord in the window.
		private void ApplyData()
		{
			// Runs after a rule has been copied into data. It pushes data and the board into the
			// controls, takes the thickness from the board, and restores the saved desktop
			// position.
			btnThickness.Text			= _boardForm._board.CoreMaterial.m_name + " (" + _boardForm._board.ThicknessByMaterials + ")";
			data.thickness = _boardForm._board.ThicknessByMaterials;
			btnInsert.Enabled = data.thickness > 0;
			txtPanelName.Text			= data._panelName;
			chkDistance.Checked			= data._distanceChecked;
			chkQtty.Checked				= data._qttyChecked;
			chkDistanceChanged(null, EventArgs.Empty);
			chkQttyChanged(null, EventArgs.Empty);

			editDistance.Text			= Convert.ToString(data.getDistance());
			editStep.Text				= Convert.ToString(data.stepRound);
			if(data.qttyType == 3)
                rbtStep.Checked = true;
			else
                rbtDistance.Checked = true;

			// What kinde of arrange needed.
			switch (data.direction) 
			{
				case 1:
				case 4:
				case 5:
					rbtDirSt.Checked = true;
					break;
				case 7:
				case 8:
				case 9:
					rbtDirOpp.Checked = true;
					break;
				default:
					rbtDirEnd.Checked = true;
					break;
			}
			checkBoxStartGap.Checked = false;
			switch (data.startFrom) 
			{
				case ArrangeTypes.typeMiddle:
					rbtDirOpp.Checked = true;
					break;

				case ArrangeTypes.typeStartOffset: 
					checkBoxStartGap.Checked = true;
					break;
			}
			editOffsetStart.Text		= Convert.ToString(data.offsetStart);
			editOffsetBack.Text			= Convert.ToString(data.offsetBack);
			editOffsetFront.Text		= Convert.ToString(data.offsetFront);
            editOffsetWall.Text = Convert.ToString(data.offsetWallLeft);
            editArragneStep.Text		= Convert.ToString(data._step);
			editMinDistance.Text		= Convert.ToString(data.minDistance);

			upDownQtty.Value			= data.qtty;
			editStep.Text				= Convert.ToString(data.stepRound);
			editDistance.Text			= Convert.ToString(data.getDistance());
			chkDistance.Checked			= data._distanceChecked; // .step
			chkQtty.Checked				= data._qttyChecked;	// .dist
			chkDistanceChanged(null, EventArgs.Empty);
			chkQttyChanged(null, EventArgs.Empty);
			setFaceIndex();
            var pos_x = ArrangeObjectsSettings.Default.ShelfFormX;
            var pos_y = ArrangeObjectsSettings.Default.ShelfFormY;
            // -1 means no position was saved, so the form is centred on the working area; for
            // example, a 1920x1040 area and a 400x600 form give (760, 220).
            if (pos_x == -1 || pos_y == -1)
            {
                Rectangle r = SystemInformation.WorkingArea; 
                SetDesktopLocation((r.Width - this.Width) / 2, (r.Height - this.Height) / 2);
            }
            else
                SetDesktopLocation(pos_x, pos_y);
        }
		/// <summary>
		/// Chains to the first constructor, then wires the editor context and the board dialog. The
		/// static ini names are set before SimpleBoardForm is constructed, so the new dialog is
		/// built with this orientation's file.
		/// </summary>
		public InsertShelfForm(InsertShelfData in_data , bCADEditor ctxt, int ins_case) : this(in_data , ins_case)
		{
			fo.FurnitureObject._ctxt = ctxt;
			switch (_orientation)
			{
				case 1:
				case 2:
					SimpleBoardForm.INIFILENAME = INIFILENAME_PARTITION;
					break;
				case 0:
				default:
					SimpleBoardForm.INIFILENAME = INIFILENAME_SHELF;
					break;
			}
			SimpleBoardForm.INIFILENAME_PANEL_MATERIALS = INIFILENAME_PANEL_MATERIALS;
			// The mode comes from data.direction, the incoming direction, not from _orientation.
			int mode = getSmpBoardFormMode();

			_boardForm = new SimpleBoardForm(ctxt, mode);
			_boardForm.IniBoard();
			_boardForm.Text = this.Text;
			_boardForm.setAllEdgeSimple();
			_boardForm.EnableSelectBoard = false;
			if(_boardForm._board == null || _boardForm._board.CoreMaterial == null)
			{
				btnThickness.Text = "0";
			}
			else
			{
				btnThickness.Text =
                    _boardForm._board.CoreMaterial.m_name + " (" + _boardForm._board.ThicknessByMaterials + ")";
			}
			// A missing board or core material gives thickness 0, and btnInsertClick then keeps
			// reopening the board dialog until both exist.
			if(_boardForm._board == null || _boardForm._board.CoreMaterial == null)
			{
				data.thickness = 0;
			}
			else
			{
				data.thickness = _boardForm._board.ThicknessByMaterials;
			}
			btnThickness.Text = data.thickness.ToString();
			editDistance.Text = Convert.ToString(data.getDistance());
			editStep.Text = Convert.ToString(data.stepRound);
			setFaceIndex();

			readShelfRules();
			// Restores the saved rule index; a negative value becomes 0 and an index past the list
			// is ignored. Setting SelectedIndex raises OnSelectRule, which copies that rule into
			// data and calls ApplyData.
			int ruleIndex = ArrangeObjectsSettings.Default.ShelfRuleIndex;
			if(ruleIndex < 0)
			{
				ruleIndex = 0;
			}
			if(cboRules != null)
			{
				try
				{
					if(cboRules.Items != null && cboRules.Items.Count > ruleIndex)
					{
						cboRules.SelectedIndex = ruleIndex;
					}
				}
				catch
				{}
			}

			OnUpdateDelRule();
		}
		#endregion Constructors
		/// <summary>
		/// Rebuilds the combo items from _rulesList in order without selecting anything. A null or
		/// empty list is first seeded with a copy of data named BuildIn, so item i always matches
		/// rule i.
		/// </summary>
		private void UpdateComboBox()
		{
			cboRules.BeginUpdate();
			cboRules.Items.Clear();

			if(_rulesList == null)
			{
				_rulesList = new List<InsertShelfData>();
			}

			if(_rulesList.Count == 0)
			{
				InsertShelfData rd = new InsertShelfData(data);
				if(rd != null && string.IsNullOrEmpty(rd.Name))
				{
					rd.Name = ArrangeObjectsStr.BuildIn;
				}
				_rulesList.Add(rd);
			}
			for(int i = 0; i < _rulesList.Count; ++i)
			{
				InsertShelfData rd = _rulesList[i];
				cboRules.Items.Add(rd.Name);
			}

			cboRules.EndUpdate();
		}
		/// <summary>
		/// Loads the rule list for this orientation and refills the combo; for an orientation
		/// outside 0 to 2 the file name stays empty.
		/// </summary>
		private void readShelfRules()
		{
			string name = string.Empty;
			if(_orientation == 0)
			{
				name = FileShelfName;
			}
			else if(_orientation == 1)
			{
				name = FilePartitionName;
			}
			else if(_orientation == 2)
			{
				name = FileDeepingName;
			}

			string fname = baseDir.getExistsINITFile(name);
			ReadWriteRules rwr = new ReadWriteRules();

			_rulesList = rwr.readShelfRulesXML(fname);
			UpdateComboBox();
		}
		/// <summary>
		/// Saves the whole list to the orientation's file. An empty list is first seeded with the
		/// built-in copy of data, so the file is never written without rules.
		/// </summary>
		private void writeShelfRules()
		{
			string name = string.Empty;
			if(_orientation == 0)
			{
				name = baseDir.getExistsINITFile(FileShelfName);
			}
			else if(_orientation == 1)
			{
				name = baseDir.getExistsINITFile(FilePartitionName);
			}
			else if(_orientation == 2)
			{
				name = baseDir.getExistsINITFile(FileDeepingName);
			}

			ReadWriteRules rwr = new ReadWriteRules();

			if(_rulesList.Count == 0)
			{
				InsertShelfData rd = new InsertShelfData(data);
				if(string.IsNullOrEmpty(rd.Name))
				{
					rd.Name = ArrangeObjectsStr.BuildIn;
				}
				_rulesList.Add(rd);
			}

			rwr.writeShelfRulesXML(name, _rulesList);
		}
		/// <summary>
		/// Groups direction codes by axis: 1, 2, 7 and 10 give 2; 3, 4, 8 and 11 give 3; 5, 6, 9
		/// and 12 give 4; anything else gives 0. setFaceIndex uses the same groups.
		/// </summary>
		public virtual int getSmpBoardFormMode()
		{
			int	count;

			switch (data.direction)
			{
				case 1:
				case 2:
				case 7:
				case 10:
					count = 2;
					break;

				case 3:
				case 4:
				case 8:
				case 11:
					count = 3;
					break;

				case 5:
				case 6:
				case 9:
				case 12:
					count = 4;
					break;

				default: count = 0;
					break;
			}
			return count;
		}

		/// <summary>
		/// The orientation picks the labels, the title and the two face tooltips that setFaceIndex
		/// shows later; the title assigned first is replaced at the end.
		/// </summary>
		public virtual void setLangRes()
		{
			this.Text					= ArrangeObjectsStr.ID_HDR_SHELVES;
			toolTip.SetToolTip(btnThickness, ArrangeObjectsStr.ID_BOARD_OPTIONS);
			groupBox1.Text				= ArrangeObjectsStr.ID_HDR_CASE;
			rbtStep.Text				= ArrangeObjectsStr.ID_HDR_STEP;
			rbtDistance.Text			= ArrangeObjectsStr.ID_HDR_DISTANCE;
			groupBox2.Text				= ArrangeObjectsStr.ID_HDR_INSERT;
			toolTip.SetToolTip(rbtDirOpp, Direction.getLangString(dir_middle));
			groupBox3.Text				= ArrangeObjectsStr.ID_HDR_SPACE_GAP;
			toolTip.SetToolTip(rbtDirSt, Direction.getLangString(dir_start));
			toolTip.SetToolTip(rbtDirEnd, Direction.getLangString(dir_end));
			checkBoxStartGap.Text		= ArrangeObjectsStr.ID_INDENT;
			label2.Text					= ArrangeObjectsStr.ID_HDR_MIN_DIST;
			toolTip.SetToolTip(btnInsert, ArrangeObjectsStr.ID_HDR_INSERT);
			lblMultiplicity.Text		= ArrangeObjectsStr.ID_HDR_MULT_FACTOR;
			editOffsetFront.Text		= ArrangeObjectsStr.ID_FRONT;
			editOffsetBack.Text			= ArrangeObjectsStr.ID_REAR;
			editOffsetStart.Text		= ArrangeObjectsStr.ID_INDENT;
			string title;
			switch (_orientation)
			{
				case 2:
					label1.Text					= ArrangeObjectsStr.ID_HDR_FROM_SIDES;
					label4.Text					= ArrangeObjectsStr.ID_HDR_FROM_TOP;
					label5.Text					= ArrangeObjectsStr.ID_HDR_FROM_BOTTOM;
					title						= ArrangeObjectsStr.ID_HDR_FACADE_HORIZONTAL;
					tt_face_to_end = ArrangeObjectsStr.ID_TT_FACE_FRONT;
					tt_face_to_start = ArrangeObjectsStr.ID_TT_FACE_BACK;
					break;

				case 1:
					label1.Text					= ArrangeObjectsStr.ID_HDR_FROM_TOP_AND_BOTTOM;
					label4.Text					= ArrangeObjectsStr.ID_HDR_FROM_FRONT;
					label5.Text					= ArrangeObjectsStr.ID_HDR_FROM_BACK;
					title						= ArrangeObjectsStr.ID_HDR_PARTITIONS;
					tt_face_to_end = ArrangeObjectsStr.ID_TT_FACE_LEFT;
					tt_face_to_start = ArrangeObjectsStr.ID_TT_FACE_RIGHT;
					break;

				case 0:
				default:
					label1.Text					= ArrangeObjectsStr.ID_HDR_FROM_SIDES;
					label4.Text					= ArrangeObjectsStr.ID_HDR_FROM_FRONT;
					label5.Text					= ArrangeObjectsStr.ID_HDR_FROM_BACK;
					title						= ArrangeObjectsStr.ID_HDR_SHELVES;
					tt_face_to_end = ArrangeObjectsStr.ID_TT_FACE_TOP;
					tt_face_to_start = ArrangeObjectsStr.ID_TT_FACE_BOTTOM;
					break;
			}
			this.Text					= title;
		}
		/// <summary>
		/// Returns null before the editor constructor has run; otherwise it returns the dialog's
		/// live board after copying the texture direction and colour onto it.
		/// </summary>
		public virtual fo.SmpBoard getBoard()
		{
			if(_boardForm == null)
				return null;

			fo.SmpBoard board = _boardForm._board;
			board._textureByLen		= _boardForm.TextureByLen;
			board.ObjectColor	= _boardForm.getColor();

			return board;
		}

		/// <summary>
		/// The base form is disposed first, then the designer container with the tooltip, image
		/// list and error provider.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing ); //Always dispose

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
		}

		/// <summary>
		/// Saves the board dialog's data; requires the board dialog from the editor constructor.
		/// </summary>
		public virtual void writeBoardINI()
		{
			_boardForm.writeData();
		}

        #region Windows Form Designer generated code

        #region Form designer elements
        internal System.Windows.Forms.GroupBox groupBox4;
        internal RadioButton rbtDistance;
		internal TextBox editDistance;
		internal TextBox editArragneStep;
		internal RadioButton rbtStep;

		#endregion Form designer elements
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertShelfForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkRecalc = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.rbtDistance = new System.Windows.Forms.RadioButton();
			this.editDistance = new System.Windows.Forms.TextBox();
			this.editArragneStep = new System.Windows.Forms.TextBox();
			this.rbtStep = new System.Windows.Forms.RadioButton();
			this.chkDistance = new System.Windows.Forms.CheckBox();
			this.chkQtty = new System.Windows.Forms.CheckBox();
			this.upDownQtty = new System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbtDirSt = new System.Windows.Forms.RadioButton();
			this.rbtDirOpp = new System.Windows.Forms.RadioButton();
			this.rbtDirEnd = new System.Windows.Forms.RadioButton();
			this.editOffsetStart = new System.Windows.Forms.TextBox();
			this.checkBoxStartGap = new System.Windows.Forms.CheckBox();
			this.btnFace = new System.Windows.Forms.Button();
            this.img32 = new System.Windows.Forms.ImageList(this.components);
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.editOffsetBack = new System.Windows.Forms.TextBox();
			this.editOffsetFront = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.editOffsetWall = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.editMinDistance = new System.Windows.Forms.TextBox();
			this.btnInsert = new System.Windows.Forms.Button();
			this.editStep = new System.Windows.Forms.TextBox();
			this.lblMultiplicity = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.btnThickness = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnRedo = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butSet = new System.Windows.Forms.Button();
			this.cboRules = new System.Windows.Forms.ComboBox();
            this.lblPanelName = new System.Windows.Forms.Label();
            this.txtPanelName = new System.Windows.Forms.TextBox();
            this.chkNextStep = new System.Windows.Forms.CheckBox();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.chkAlignmentStep = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownQtty)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.chkRecalc);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.chkQtty);
            this.groupBox1.Controls.Add(this.upDownQtty);
            this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.groupBox1.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // chkRecalc
            // 
            this.chkRecalc.AccessibleDescription = null;
            this.chkRecalc.AccessibleName = null;
            resources.ApplyResources(this.chkRecalc, "chkRecalc");
            this.chkRecalc.BackgroundImage = null;
            this.errorProvider.SetError(this.chkRecalc, resources.GetString("chkRecalc.Error"));
            this.chkRecalc.Font = null;
            this.errorProvider.SetIconAlignment(this.chkRecalc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkRecalc.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkRecalc, ((int)(resources.GetObject("chkRecalc.IconPadding"))));
            this.chkRecalc.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.calculator;
            this.chkRecalc.Name = "chkRecalc";
            this.toolTip.SetToolTip(this.chkRecalc, resources.GetString("chkRecalc.ToolTip"));
            this.chkRecalc.UseVisualStyleBackColor = true;
            this.chkRecalc.CheckedChanged += new System.EventHandler(this.OnCheckCalc);
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.rbtDistance);
            this.groupBox4.Controls.Add(this.editDistance);
            this.groupBox4.Controls.Add(this.editArragneStep);
            this.groupBox4.Controls.Add(this.rbtStep);
            this.groupBox4.Controls.Add(this.chkDistance);
            this.errorProvider.SetError(this.groupBox4, resources.GetString("groupBox4.Error"));
            this.groupBox4.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox4, ((int)(resources.GetObject("groupBox4.IconPadding"))));
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            // 
            // rbtDistance
            // 
            this.rbtDistance.AccessibleDescription = null;
            this.rbtDistance.AccessibleName = null;
            resources.ApplyResources(this.rbtDistance, "rbtDistance");
            this.rbtDistance.BackgroundImage = null;
            this.errorProvider.SetError(this.rbtDistance, resources.GetString("rbtDistance.Error"));
            this.rbtDistance.Font = null;
            this.errorProvider.SetIconAlignment(this.rbtDistance, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtDistance.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbtDistance, ((int)(resources.GetObject("rbtDistance.IconPadding"))));
            this.rbtDistance.Name = "rbtDistance";
            this.toolTip.SetToolTip(this.rbtDistance, resources.GetString("rbtDistance.ToolTip"));
            this.rbtDistance.CheckedChanged += new System.EventHandler(this.radioButtonArrange_checkedChanged);
            // 
            // editDistance
            // 
            this.editDistance.AcceptsReturn = true;
            this.editDistance.AccessibleDescription = null;
            this.editDistance.AccessibleName = null;
            resources.ApplyResources(this.editDistance, "editDistance");
            this.editDistance.BackgroundImage = null;
            this.errorProvider.SetError(this.editDistance, resources.GetString("editDistance.Error"));
            this.editDistance.Font = null;
            this.errorProvider.SetIconAlignment(this.editDistance, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editDistance.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editDistance, ((int)(resources.GetObject("editDistance.IconPadding"))));
            this.editDistance.Name = "editDistance";
            this.toolTip.SetToolTip(this.editDistance, resources.GetString("editDistance.ToolTip"));
            this.editDistance.Leave += new System.EventHandler(this.editDistance_leave);
            // 
            // editArragneStep
            // 
            this.editArragneStep.AcceptsReturn = true;
            this.editArragneStep.AccessibleDescription = null;
            this.editArragneStep.AccessibleName = null;
            resources.ApplyResources(this.editArragneStep, "editArragneStep");
            this.editArragneStep.BackgroundImage = null;
            this.errorProvider.SetError(this.editArragneStep, resources.GetString("editArragneStep.Error"));
            this.editArragneStep.Font = null;
            this.errorProvider.SetIconAlignment(this.editArragneStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editArragneStep.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editArragneStep, ((int)(resources.GetObject("editArragneStep.IconPadding"))));
            this.editArragneStep.Name = "editArragneStep";
            this.toolTip.SetToolTip(this.editArragneStep, resources.GetString("editArragneStep.ToolTip"));
            this.editArragneStep.Leave += new System.EventHandler(this.editArrangeStep_leave);
            // 
            // rbtStep
            // 
            this.rbtStep.AccessibleDescription = null;
            this.rbtStep.AccessibleName = null;
            resources.ApplyResources(this.rbtStep, "rbtStep");
            this.rbtStep.BackgroundImage = null;
            this.errorProvider.SetError(this.rbtStep, resources.GetString("rbtStep.Error"));
            this.rbtStep.Font = null;
            this.errorProvider.SetIconAlignment(this.rbtStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtStep.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbtStep, ((int)(resources.GetObject("rbtStep.IconPadding"))));
            this.rbtStep.Name = "rbtStep";
            this.toolTip.SetToolTip(this.rbtStep, resources.GetString("rbtStep.ToolTip"));
            this.rbtStep.CheckedChanged += new System.EventHandler(this.radioButtonArrange_checkedChanged);
            // 
            // chkDistance
            // 
            this.chkDistance.AccessibleDescription = null;
            this.chkDistance.AccessibleName = null;
            resources.ApplyResources(this.chkDistance, "chkDistance");
            this.chkDistance.BackgroundImage = null;
            this.errorProvider.SetError(this.chkDistance, resources.GetString("chkDistance.Error"));
            this.chkDistance.Font = null;
            this.errorProvider.SetIconAlignment(this.chkDistance, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkDistance.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkDistance, ((int)(resources.GetObject("chkDistance.IconPadding"))));
            this.chkDistance.Name = "chkDistance";
            this.toolTip.SetToolTip(this.chkDistance, resources.GetString("chkDistance.ToolTip"));
            this.chkDistance.UseVisualStyleBackColor = true;
            this.chkDistance.CheckedChanged += new System.EventHandler(this.chkDistanceChanged);
            // 
            // chkQtty
            // 
            this.chkQtty.AccessibleDescription = null;
            this.chkQtty.AccessibleName = null;
            resources.ApplyResources(this.chkQtty, "chkQtty");
            this.chkQtty.BackgroundImage = null;
            this.errorProvider.SetError(this.chkQtty, resources.GetString("chkQtty.Error"));
            this.chkQtty.Font = null;
            this.errorProvider.SetIconAlignment(this.chkQtty, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkQtty.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkQtty, ((int)(resources.GetObject("chkQtty.IconPadding"))));
            this.chkQtty.Name = "chkQtty";
            this.toolTip.SetToolTip(this.chkQtty, resources.GetString("chkQtty.ToolTip"));
            this.chkQtty.UseVisualStyleBackColor = true;
            this.chkQtty.CheckedChanged += new System.EventHandler(this.chkQttyChanged);
            // 
            // upDownQtty
            // 
            this.upDownQtty.AccessibleDescription = null;
            this.upDownQtty.AccessibleName = null;
            resources.ApplyResources(this.upDownQtty, "upDownQtty");
            this.errorProvider.SetError(this.upDownQtty, resources.GetString("upDownQtty.Error"));
            this.upDownQtty.Font = null;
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
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.rbtDirSt);
            this.groupBox2.Controls.Add(this.rbtDirOpp);
            this.groupBox2.Controls.Add(this.rbtDirEnd);
            this.groupBox2.Controls.Add(this.editOffsetStart);
            this.groupBox2.Controls.Add(this.checkBoxStartGap);
            this.groupBox2.Controls.Add(this.btnFace);
            this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.groupBox2.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // rbtDirSt
            // 
            this.rbtDirSt.AccessibleDescription = null;
            this.rbtDirSt.AccessibleName = null;
            resources.ApplyResources(this.rbtDirSt, "rbtDirSt");
            this.rbtDirSt.BackgroundImage = null;
            this.errorProvider.SetError(this.rbtDirSt, resources.GetString("rbtDirSt.Error"));
            this.rbtDirSt.Font = null;
            this.errorProvider.SetIconAlignment(this.rbtDirSt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtDirSt.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbtDirSt, ((int)(resources.GetObject("rbtDirSt.IconPadding"))));
            this.rbtDirSt.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.FromBottom_x32;
            this.rbtDirSt.Name = "rbtDirSt";
            this.toolTip.SetToolTip(this.rbtDirSt, resources.GetString("rbtDirSt.ToolTip"));
            this.rbtDirSt.CheckedChanged += new System.EventHandler(this.rbDirSt_checkedChanged);
            // 
            // rbtDirOpp
            // 
            this.rbtDirOpp.AccessibleDescription = null;
            this.rbtDirOpp.AccessibleName = null;
            resources.ApplyResources(this.rbtDirOpp, "rbtDirOpp");
            this.rbtDirOpp.BackgroundImage = null;
            this.errorProvider.SetError(this.rbtDirOpp, resources.GetString("rbtDirOpp.Error"));
            this.rbtDirOpp.Font = null;
            this.errorProvider.SetIconAlignment(this.rbtDirOpp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtDirOpp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbtDirOpp, ((int)(resources.GetObject("rbtDirOpp.IconPadding"))));
            this.rbtDirOpp.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.VertOpp_x32;
            this.rbtDirOpp.Name = "rbtDirOpp";
            this.toolTip.SetToolTip(this.rbtDirOpp, resources.GetString("rbtDirOpp.ToolTip"));
            this.rbtDirOpp.CheckedChanged += new System.EventHandler(this.rbDirOpp_checkedChanged);
            // 
            // rbtDirEnd
            // 
            this.rbtDirEnd.AccessibleDescription = null;
            this.rbtDirEnd.AccessibleName = null;
            resources.ApplyResources(this.rbtDirEnd, "rbtDirEnd");
            this.rbtDirEnd.BackgroundImage = null;
            this.errorProvider.SetError(this.rbtDirEnd, resources.GetString("rbtDirEnd.Error"));
            this.rbtDirEnd.Font = null;
            this.errorProvider.SetIconAlignment(this.rbtDirEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtDirEnd.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbtDirEnd, ((int)(resources.GetObject("rbtDirEnd.IconPadding"))));
            this.rbtDirEnd.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.FromTop_x32;
            this.rbtDirEnd.Name = "rbtDirEnd";
            this.toolTip.SetToolTip(this.rbtDirEnd, resources.GetString("rbtDirEnd.ToolTip"));
            this.rbtDirEnd.CheckedChanged += new System.EventHandler(this.rbDirEnd_checkedChanged);
            // 
            // editOffsetStart
            // 
            this.editOffsetStart.AcceptsReturn = true;
            this.editOffsetStart.AccessibleDescription = null;
            this.editOffsetStart.AccessibleName = null;
            resources.ApplyResources(this.editOffsetStart, "editOffsetStart");
            this.editOffsetStart.BackgroundImage = null;
            this.errorProvider.SetError(this.editOffsetStart, resources.GetString("editOffsetStart.Error"));
            this.editOffsetStart.Font = null;
            this.errorProvider.SetIconAlignment(this.editOffsetStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetStart.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editOffsetStart, ((int)(resources.GetObject("editOffsetStart.IconPadding"))));
            this.editOffsetStart.Name = "editOffsetStart";
            this.toolTip.SetToolTip(this.editOffsetStart, resources.GetString("editOffsetStart.ToolTip"));
            this.editOffsetStart.Leave += new System.EventHandler(this.editOffsetStart_leave);
            this.editOffsetStart.Enter += new System.EventHandler(this.edit_enter);
            // 
            // checkBoxStartGap
            // 
            this.checkBoxStartGap.AccessibleDescription = null;
            this.checkBoxStartGap.AccessibleName = null;
            resources.ApplyResources(this.checkBoxStartGap, "checkBoxStartGap");
            this.checkBoxStartGap.BackgroundImage = null;
            this.errorProvider.SetError(this.checkBoxStartGap, resources.GetString("checkBoxStartGap.Error"));
            this.checkBoxStartGap.Font = null;
            this.errorProvider.SetIconAlignment(this.checkBoxStartGap, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxStartGap.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxStartGap, ((int)(resources.GetObject("checkBoxStartGap.IconPadding"))));
            this.checkBoxStartGap.Name = "checkBoxStartGap";
            this.toolTip.SetToolTip(this.checkBoxStartGap, resources.GetString("checkBoxStartGap.ToolTip"));
            this.checkBoxStartGap.CheckedChanged += new System.EventHandler(this.checkBoxStartGap_checkedChanged);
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
            this.btnFace.ImageList = this.img32;
            this.btnFace.Name = "btnFace";
            this.toolTip.SetToolTip(this.btnFace, resources.GetString("btnFace.ToolTip"));
            this.btnFace.Click += new System.EventHandler(this.btnFace_click);
            // 
            // img32
            // 
            this.img32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img32.ImageStream")));
            this.img32.TransparentColor = System.Drawing.Color.Transparent;
            this.img32.Images.SetKeyName(0, "");
            this.img32.Images.SetKeyName(1, "");
            this.img32.Images.SetKeyName(2, "");
            this.img32.Images.SetKeyName(3, "");
            this.img32.Images.SetKeyName(4, "");
            this.img32.Images.SetKeyName(5, "");
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.editOffsetBack);
            this.groupBox3.Controls.Add(this.editOffsetFront);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.editOffsetWall);
            this.groupBox3.Controls.Add(this.label1);
            this.errorProvider.SetError(this.groupBox3, resources.GetString("groupBox3.Error"));
            this.groupBox3.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox3, ((int)(resources.GetObject("groupBox3.IconPadding"))));
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // editOffsetBack
            // 
            this.editOffsetBack.AcceptsReturn = true;
            this.editOffsetBack.AccessibleDescription = null;
            this.editOffsetBack.AccessibleName = null;
            resources.ApplyResources(this.editOffsetBack, "editOffsetBack");
            this.editOffsetBack.BackgroundImage = null;
            this.errorProvider.SetError(this.editOffsetBack, resources.GetString("editOffsetBack.Error"));
            this.editOffsetBack.Font = null;
            this.errorProvider.SetIconAlignment(this.editOffsetBack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetBack.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editOffsetBack, ((int)(resources.GetObject("editOffsetBack.IconPadding"))));
            this.editOffsetBack.Name = "editOffsetBack";
            this.toolTip.SetToolTip(this.editOffsetBack, resources.GetString("editOffsetBack.ToolTip"));
            this.editOffsetBack.Leave += new System.EventHandler(this.editOffsetBack_leave);
            this.editOffsetBack.Enter += new System.EventHandler(this.edit_enter);
            // 
            // editOffsetFront
            // 
            this.editOffsetFront.AcceptsReturn = true;
            this.editOffsetFront.AccessibleDescription = null;
            this.editOffsetFront.AccessibleName = null;
            resources.ApplyResources(this.editOffsetFront, "editOffsetFront");
            this.editOffsetFront.BackgroundImage = null;
            this.errorProvider.SetError(this.editOffsetFront, resources.GetString("editOffsetFront.Error"));
            this.editOffsetFront.Font = null;
            this.errorProvider.SetIconAlignment(this.editOffsetFront, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetFront.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editOffsetFront, ((int)(resources.GetObject("editOffsetFront.IconPadding"))));
            this.editOffsetFront.Name = "editOffsetFront";
            this.toolTip.SetToolTip(this.editOffsetFront, resources.GetString("editOffsetFront.ToolTip"));
            this.editOffsetFront.Leave += new System.EventHandler(this.editOffsetFront_leave);
            this.editOffsetFront.Enter += new System.EventHandler(this.edit_enter);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.errorProvider.SetError(this.label5, resources.GetString("label5.Error"));
            this.label5.Font = null;
            this.errorProvider.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
            this.label5.Name = "label5";
            this.toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.errorProvider.SetError(this.label4, resources.GetString("label4.Error"));
            this.label4.Font = null;
            this.errorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // editOffsetWall
            // 
            this.editOffsetWall.AcceptsReturn = true;
            this.editOffsetWall.AccessibleDescription = null;
            this.editOffsetWall.AccessibleName = null;
            resources.ApplyResources(this.editOffsetWall, "editOffsetWall");
            this.editOffsetWall.BackgroundImage = null;
            this.errorProvider.SetError(this.editOffsetWall, resources.GetString("editOffsetWall.Error"));
            this.editOffsetWall.Font = null;
            this.errorProvider.SetIconAlignment(this.editOffsetWall, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editOffsetWall.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editOffsetWall, ((int)(resources.GetObject("editOffsetWall.IconPadding"))));
            this.editOffsetWall.Name = "editOffsetWall";
            this.toolTip.SetToolTip(this.editOffsetWall, resources.GetString("editOffsetWall.ToolTip"));
            this.editOffsetWall.Leave += new System.EventHandler(this.editOffsetWall_leave);
            this.editOffsetWall.Enter += new System.EventHandler(this.edit_enter);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.Font = null;
            this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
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
            // editMinDistance
            // 
            this.editMinDistance.AcceptsReturn = true;
            this.editMinDistance.AccessibleDescription = null;
            this.editMinDistance.AccessibleName = null;
            resources.ApplyResources(this.editMinDistance, "editMinDistance");
            this.editMinDistance.BackgroundImage = null;
            this.errorProvider.SetError(this.editMinDistance, resources.GetString("editMinDistance.Error"));
            this.editMinDistance.Font = null;
            this.errorProvider.SetIconAlignment(this.editMinDistance, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editMinDistance.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editMinDistance, ((int)(resources.GetObject("editMinDistance.IconPadding"))));
            this.editMinDistance.Name = "editMinDistance";
            this.toolTip.SetToolTip(this.editMinDistance, resources.GetString("editMinDistance.ToolTip"));
            this.editMinDistance.Leave += new System.EventHandler(this.editMinDistance_leave);
            this.editMinDistance.Enter += new System.EventHandler(this.edit_enter);
            // 
            // btnInsert
            // 
            this.btnInsert.AccessibleDescription = null;
            this.btnInsert.AccessibleName = null;
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.BackgroundImage = null;
            this.errorProvider.SetError(this.btnInsert, resources.GetString("btnInsert.Error"));
            this.btnInsert.Font = null;
            this.errorProvider.SetIconAlignment(this.btnInsert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnInsert.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnInsert, ((int)(resources.GetObject("btnInsert.IconPadding"))));
            this.btnInsert.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Check_32x32;
            this.btnInsert.Name = "btnInsert";
            this.toolTip.SetToolTip(this.btnInsert, resources.GetString("btnInsert.ToolTip"));
            this.btnInsert.Click += new System.EventHandler(this.btnInsertClick);
            // 
            // editStep
            // 
            this.editStep.AcceptsReturn = true;
            this.editStep.AccessibleDescription = null;
            this.editStep.AccessibleName = null;
            resources.ApplyResources(this.editStep, "editStep");
            this.editStep.BackgroundImage = null;
            this.errorProvider.SetError(this.editStep, resources.GetString("editStep.Error"));
            this.editStep.Font = null;
            this.errorProvider.SetIconAlignment(this.editStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editStep.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.editStep, ((int)(resources.GetObject("editStep.IconPadding"))));
            this.editStep.Name = "editStep";
            this.toolTip.SetToolTip(this.editStep, resources.GetString("editStep.ToolTip"));
            this.editStep.Leave += new System.EventHandler(this.editStep_leave);
            this.editStep.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblMultiplicity
            // 
            this.lblMultiplicity.AccessibleDescription = null;
            this.lblMultiplicity.AccessibleName = null;
            resources.ApplyResources(this.lblMultiplicity, "lblMultiplicity");
            this.errorProvider.SetError(this.lblMultiplicity, resources.GetString("lblMultiplicity.Error"));
            this.lblMultiplicity.Font = null;
            this.errorProvider.SetIconAlignment(this.lblMultiplicity, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMultiplicity.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblMultiplicity, ((int)(resources.GetObject("lblMultiplicity.IconPadding"))));
            this.lblMultiplicity.Name = "lblMultiplicity";
            this.toolTip.SetToolTip(this.lblMultiplicity, resources.GetString("lblMultiplicity.ToolTip"));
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
            this.errorProvider.SetIconAlignment(this.btnThickness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnThickness.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnThickness, ((int)(resources.GetObject("btnThickness.IconPadding"))));
            this.btnThickness.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Settings_x16;
            this.btnThickness.Name = "btnThickness";
            this.toolTip.SetToolTip(this.btnThickness, resources.GetString("btnThickness.ToolTip"));
            this.btnThickness.Click += new System.EventHandler(this.btnProperties_click);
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
            this.btnRedo.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Redo_x32;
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
            this.btnUndo.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Undo_x32;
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
            this.butExit.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Log_Out_x32;
            this.butExit.Name = "butExit";
            this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
            this.butExit.Click += new System.EventHandler(this.OnExit);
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
            this.butDelete.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Delete;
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
            this.butSet.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.set;
            this.butSet.Name = "butSet";
            this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
            this.butSet.Click += new System.EventHandler(this.OnSetRule);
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
            this.chkNextStep.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Next_x32;
            this.chkNextStep.Name = "chkNextStep";
            this.toolTip.SetToolTip(this.chkNextStep, resources.GetString("chkNextStep.ToolTip"));
            this.chkNextStep.UseVisualStyleBackColor = true;
            this.chkNextStep.CheckedChanged += new System.EventHandler(this.OnNextStep);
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
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // chkAlignmentStep
            // 
            this.chkAlignmentStep.AccessibleDescription = null;
            this.chkAlignmentStep.AccessibleName = null;
            resources.ApplyResources(this.chkAlignmentStep, "chkAlignmentStep");
            this.chkAlignmentStep.BackgroundImage = null;
            this.errorProvider.SetError(this.chkAlignmentStep, resources.GetString("chkAlignmentStep.Error"));
            this.chkAlignmentStep.Font = null;
            this.errorProvider.SetIconAlignment(this.chkAlignmentStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkAlignmentStep.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkAlignmentStep, ((int)(resources.GetObject("chkAlignmentStep.IconPadding"))));
            this.chkAlignmentStep.Name = "chkAlignmentStep";
            this.toolTip.SetToolTip(this.chkAlignmentStep, resources.GetString("chkAlignmentStep.ToolTip"));
            this.chkAlignmentStep.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.chkAlignmentStep);
            this.Controls.Add(this.chkNextStep);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.btnRedo);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.txtPanelName);
            this.Controls.Add(this.lblPanelName);
            this.Controls.Add(this.butDelete);
            this.Controls.Add(this.butSet);
            this.Controls.Add(this.cboRules);
            this.Controls.Add(this.btnThickness);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.editMinDistance);
            this.Controls.Add(this.lblMultiplicity);
            this.Controls.Add(this.editStep);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertShelfForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Activated += new System.EventHandler(this.InsertShelfForm_activate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InsertShelfForm_keyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownQtty)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Settles the direction and start mode, then saves the rule index, form position and
        /// alignment flag. It copies the result into the caller's old_data, writes the board ini
        /// and the rules, counts one undo step and closes with OK.
        /// </summary>
        private void btnInsertClick(object source, EventArgs e)
		{
			// Keeps reopening the board dialog until a thickness and core material exist;
			// cancelling the dialog leaves without inserting.
			while(_boardForm._smpData.thickness == 0 || _boardForm._smpData.materialCore == null)
			{
                if(boardDataFromDialog() == DialogResult.Cancel)
                    return;
            }
			// Must run before the copy below so that old_data gets the direction buttons as they
			// are now.
			countStartFrom();
			data._qttyChecked = chkQtty.Checked;
			data._distanceChecked = chkDistance.Checked;

            ArrangeObjectsSettings.Default.ShelfRuleIndex = cboRules.SelectedIndex;
            ArrangeObjectsSettings.Default.ShelfFormX = DesktopLocation.X;
            ArrangeObjectsSettings.Default.ShelfFormY = DesktopLocation.Y;
            ArrangeObjectsSettings.Default.UseAlignmentStep = chkAlignmentStep.Checked;
            ArrangeObjectsSettings.Default.Save();

			old_data.copy(data);
			writeBoardINI();
			writeShelfRules();
			++_undoSteps;
			DialogResult = DialogResult.OK;
			Close();
		}
		/// <summary>
		/// qttyType 1 means distance and 3 means step, matching the constructor's rbtStep test;
		/// only the box for the chosen mode stays editable.
		/// </summary>
		private void radioButtonArrange_checkedChanged(object source, EventArgs e)
		{
			if (rbtDistance.Checked)
            {
                data.qttyType = 1;
				editArragneStep.Enabled = false;
				editDistance.Enabled = true;
			} 
			else if (rbtStep.Checked)
            {
                data.qttyType = 3;
				editDistance.Enabled = false;
				editArragneStep.Enabled = true;
			}
		}

		/// <summary>
		/// Initializes direction and start-from information from the checked arrange-direction.
		/// </summary>
		private void countStartFrom()
		{
			if(rbtDirOpp.Checked)
			{	// Opposite direction:
				// Means direction not to start or End of box but to the "middle". 
				//dependence: insert direction(shelf, left, right...) - fixed.

				data.startFrom = ArrangeTypes.typeMiddle;
				data.direction = dir_middle;
			}
			else if(rbtDirSt.Checked)
			{
				// For example, a shelf with the start button and gap checked stores direction 1
				// with typeStartOffset.
				data.direction = dir_start;
				if(checkBoxStartGap.Checked)
				{ 
					data.startFrom = ArrangeTypes.typeStartOffset;
				}
				else
				{
					data.startFrom = ArrangeTypes.typeStart;
				}
			}
			else
			{
                data.direction = dir_end;
				if(checkBoxStartGap.Checked)
				{ 
					data.startFrom = ArrangeTypes.typeStartOffset;
				}
				else
				{
					data.startFrom = ArrangeTypes.typeStart;
				}
			}
		}
		
		// Checkbox Opposite direction.
		private void rbDirOpp_checkedChanged(object source, EventArgs e)
		{
			if(rbtDirOpp.Checked)
			{
				checkBoxStartGap.Enabled = false;	// no start if direction is middle.
				editOffsetStart.Enabled = checkBoxStartGap.Checked;
				// Each direction handler clears the other two buttons, so only one direction is
				// marked.
				rbtDirSt.Checked = false;
				rbtDirEnd.Checked = false;
			}
		}

		// Checkbox start direction.	
		// Means direction to: left(top, right, back...).
		private void rbDirSt_checkedChanged(object source, EventArgs e)
		{
			if(rbtDirSt.Checked)
			{
				checkBoxStartGap.Enabled = true;	// gap is nacessarry if direction to start.
				editOffsetStart.Enabled = checkBoxStartGap.Checked;
				rbtDirOpp.Checked = false;
				rbtDirEnd.Checked = false;
			}
		}

		// Checkbox end direction.
		// Means direction to: right(bottom, left, front...).
		private void rbDirEnd_checkedChanged(object source, EventArgs e)
		{
			if(rbtDirEnd.Checked)
			{
				checkBoxStartGap.Enabled = true;	// gap is nacessarry if direction to end.
				editOffsetStart.Enabled = checkBoxStartGap.Checked;
				rbtDirOpp.Checked = false;
				rbtDirSt.Checked = false;
			}
		}
		/// <summary>
		/// Only checking the box sets startFrom; unchecking leaves it as it was, and countStartFrom
		/// recomputes it at insert or when a rule is saved.
		/// </summary>
		private void checkBoxStartGap_checkedChanged(object source, EventArgs e)
		{
			bool en = checkBoxStartGap.Checked;
			editOffsetStart.Enabled = en;
			if(en)
			{
				if(rbtDirEnd.Checked || rbtDirSt.Checked)
				{
					data.startFrom = ArrangeTypes.typeStartOffset;
				}
				else
				{
					data.startFrom = ArrangeTypes.typeStart;
				}
			}
		}
		/// <summary>
		/// Lowers qtty until the evenly spread pitch reaches minDistance plus board thickness. The
		/// pitch is (gap - qtty*thickness)/(qtty+1) + thickness, rounded by Round.roundStep to
		/// stepRound. Example: height 700, offsetStart 0, thickness 16 and qtty 3 give 652/4 + 16 =
		/// 179 before rounding; with minDistance 150 the limit is 166, so 3 stands. Without a box
		/// it returns true at once.
		/// </summary>
		private bool isValidQtty(ref int qtty)
		{
			if(_box == null)
			{
				return true;
			}

			double gap = 0;
			// Shelves are bounded by the box height and partitions by its width; for other
			// orientations gap stays 0.
			if(_orientation == 0)
			{
				gap = _box.Heigth - data.offsetStart;				
			}
			else if(_orientation == 1)
			{
				gap = _box.Width - data.offsetStart;				
			}

			bool isValid = false;

			while(! isValid)
			{
				double distance = (gap - qtty*data.thickness)/(qtty + 1) + data.thickness;

				distance = Round.roundStep(distance, data.stepRound, TypeRound.RoundMax);
                var _thickness = _boardForm._board.ThicknessByMaterials;
                double minV = data.minDistance + _thickness;
                isValid = distance >= minV;
				if(! isValid)
				{
					--qtty;
				}
				// The loop stops once qtty reaches 1, so a false result can come back with a qtty
				// of 1 that was never tested; qtty never ends below 1.
				if(qtty <= 1)
				{
					break;
				}
			}
			if(qtty <= 1)
			{
				qtty = 1;
			}

			return isValid;
		}
		/// <summary>
		/// Runs only when recalc is enabled (exactly one of quantity and distance is checked), is
		/// checked, and a box is set. True derives the quantity from the step; false derives the
		/// step from the quantity.
		/// </summary>
		private void OnRecalc(bool distance)
		{
			if(! chkRecalc.Enabled || ! chkRecalc.Checked || _box == null)
				return;

			double gap = 0;
			if(_orientation == 0)
			{
				gap = _box.Heigth - data.offsetStart;				
			}
			else if(_orientation == 1)
			{
				gap = _box.Width - data.offsetStart;				
			}

			if(distance)
			{
				// edit step when distance used.
				double minV = data.minDistance + data.thickness;
				if(data._step < minV)
					return;
				// The quotient is truncated and capped at the spinner Maximum of 20, so gap 700
				// and step 179 give 3.91, which becomes 3. Setting Value raises ValueChanged,
				// which runs editQtty_leave.
				int qtty = (int)Math.Min(gap / data._step, (double)upDownQtty.Maximum);
				upDownQtty.Value = data.qtty = qtty;
			}
			else
			{
				// edit distance when step used.
				double dist = (gap - data.qtty*data.thickness)/(data.qtty + 1) + data.thickness;
				dist = Round.roundStep(dist, data.stepRound, TypeRound.RoundMax);
                var _thickness = _boardForm._board.ThicknessByMaterials;
                double minV = data.minDistance + _thickness;
                // The new pitch is kept only if it is above minDistance plus board thickness;
                // otherwise the step and both boxes keep their values.
                if (dist > minV && dist < double.MaxValue)
				{
					data._step = dist;
					editArragneStep.Text	= Convert.ToString(data._step);
                    editDistance.Text = Convert.ToString(data.getDistance());
				}
			}
		}
		// Edit box - quantity insert-objects.
		private void editQtty_leave(object source, EventArgs e)
		{
			// Wired to ValueChanged, so it runs on every spinner change, including assignments
			// made in code.
			int qtty = (int)upDownQtty.Value;
			isValidQtty(ref qtty);
			if(qtty != (int)upDownQtty.Value)
			{
				upDownQtty.Value = qtty;	// not valid -> set right qtty.
			}
			data.qtty = (int)upDownQtty.Value;
			if(chkQtty.Checked)
				OnRecalc(false);	// edit step when qtty is used.
		}

		// Maximum distance between boards.
		// For edit box box distance / step.
		private double maxDist(bool checkQtty)
		{
			// Upper bound for the distance and step boxes: the free length along the arrangement
			// axis, or MaxValue without a box or for orientation 2. With checkQtty set and
			// quantity checked it is divided by qtty, so 700 / 3 = 233.33.
			if(_box == null)
			{
				return double.MaxValue;
			}

			double dist = double.MaxValue;
			if(_orientation == 0)
			{
				dist = _box.Heigth - data.offsetStart;				
			}
			else if(_orientation == 1)
			{
				dist = _box.Width - data.offsetStart;				
			}

			if(checkQtty && chkQtty.Checked)
				dist /= data.qtty;

			return dist;
		}
		// Edit box distance between boards.
		private void editDistance_leave(object source, EventArgs e)
		{
			double maxV = maxDist(true); // when checking is qtty, gap must be in qtty*step.
			string msgMin	= ArrangeObjectsStr.ID_MSG_SHELF_DISTANCE_MAST_MORE + data.minDistance;
			string msgMax	= ArrangeObjectsStr.ID_MSG_SHELF_DISTANCE_MAST_NOT_MORE + maxV;
			if(TestDoubleValue(editDistance, data.minDistance, maxV, msgMin, msgMax))
			{
				// The step box is refreshed from data._step after the distance is stored. The
				// distance box is always rewritten from data afterwards, so a rejected entry shows
				// the stored value again.
				data.setDistance(tst_res);
				editArragneStep.Text = Convert.ToString(data._step);
				OnRecalc(true);
			}
			editDistance.Text = Convert.ToString(data.getDistance());
		}

		// Edit box step distance between boards.
		private void editArrangeStep_leave(object source, EventArgs e)
		{
            // The step's lower bound is minDistance plus board thickness, e.g. 150 + 16 = 166, and
            // a rejected entry is replaced by the stored step. boardDataFromDialog calls this to
            // recheck the step after the thickness changes.
            var _thickness = _boardForm._board.ThicknessByMaterials;
            double minV = data.minDistance + _thickness;
			double maxV = maxDist(true); // when checking is qtty, gap must be in qtty*step.
			string msgMin = ArrangeObjectsStr.ID_MSG_SHELF_DISTANCE_MAST_MORE + minV;
			string msgMax = ArrangeObjectsStr.ID_MSG_SHELF_DISTANCE_MAST_NOT_MORE + maxV;
			if(TestDoubleValue(editArragneStep, minV, maxV, msgMin, msgMax))
			{
				data._step = tst_res;
				editArragneStep.Text = Convert.ToString(data._step);
				editDistance.Text = Convert.ToString(data.getDistance());
				OnRecalc(true);	// edit distance when step is used.
			}
			else
			{
				editArragneStep.Text = Convert.ToString(data._step);
			}
		}

		// Edit box distance box-begin to insert-objects.
		private void editOffsetStart_leave(object source, EventArgs e)
		{
			if(TestValueDouble(editOffsetStart))
			{
				data.offsetStart	 = tst_res;
				// The start offset changes the free length, so the recalculation follows whichever
				// of distance or quantity is checked.
				OnRecalc(chkDistance.Checked);
			}
		}

		// Edit box distance from wall to wall in insert "floor".
		private void editOffsetWall_leave(object source, EventArgs e)
		{
			if(TestValueDouble(editOffsetWall))
			{
				// One box feeds both the left and the right wall offset.
				data.offsetWallLeft = tst_res;
				data.offsetWallRight = tst_res;
			}
		}
		
		// Edit box distance front forward for insert-board.
		private void editOffsetFront_leave(object source, EventArgs e)
		{
			if(TestValueDouble(editOffsetFront))
			{
				data.offsetFront = tst_res;
			}
		}
		// Edit box distance back backward for insert-board.
		private void editOffsetBack_leave(object source, EventArgs e)
		{
			if(TestValueDouble(editOffsetBack))
			{
				data.offsetBack = tst_res;
			}
		}
		
		// Minimum distance between shelves edit.
		private void editMinDistance_leave(object source, EventArgs e)
		{
			// Allowed range is 0 to the free length, with the quantity not taken into account.
			string msgMin	= ArrangeObjectsStr.ID_MSG_MIN_SHELF_DISTANCE_MAST_MORE + 0;
			double maxV = maxDist(false);
			string msgMax = ArrangeObjectsStr.ID_MSG_MIN_SHELF_DISTANCE_MAST_LESS + maxV;
			if(TestDoubleValue(editMinDistance, 0, maxV, msgMin, msgMax))
			{
				data.minDistance = tst_res;
			}
		}

		private void editStep_leave(object source, EventArgs e)
		{
			string msgMin	= ArrangeObjectsStr.ID_MSG_STEP_SHELF_DISTANCE_MAST + data.minDistance;
			double maxV = maxDist(false);
			// The rounding step must be at least 0.1 and at most the free length; both bounds show
			// the same message.
			if(TestDoubleValue(editStep, 0.1, maxV, msgMin, msgMin))
			{
				data.stepRound = tst_res;
			}
		}

		private void InsertShelfForm_keyDown(object source, KeyEventArgs e) {
			if(e.KeyCode == Keys.Escape) {
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		private void edit_enter(object source, EventArgs e) {
			// Selects the whole text on entry so that typing replaces the value.
			if(source is TextBox) {
				((TextBox)source).SelectAll();
			}
		}

		private void btnProperties_click(object source, EventArgs e)
		{
			boardDataFromDialog();
		}

		/// <summary>
		/// Passes the current offset texts to the board dialog and shows it modally; Cancel returns
		/// at once with nothing changed. On OK it saves the dialog data, refreshes the thickness,
		/// Insert state and face icon, then rechecks the step against the new thickness.
		/// </summary>
		private DialogResult boardDataFromDialog()
		{

            _boardForm.setEdtDeltaRight(editOffsetWall.Text);
            _boardForm.setEdtDeltaLeft(editOffsetWall.Text);
            _boardForm.setEdtDeltaFront(editOffsetFront.Text);
            _boardForm.setEdtDeltaBack(editOffsetBack.Text);
            DialogResult res = _boardForm.ShowDialog(this);
            if(res == DialogResult.Cancel)
                return res;
			_boardForm.OnSaveData();
			_boardForm.writeCommonBoardData();

			btnThickness.Text				= _boardForm._board.CoreMaterial.m_name	+	" (" + _boardForm._board.ThicknessByMaterials + ")";
			data.thickness					= _boardForm._board.ThicknessByMaterials;
            btnInsert.Enabled = _boardForm._board.ThicknessByMaterials > 0;
            setFaceIndex();
			editArrangeStep_leave(null, EventArgs.Empty);

			return 
				DialogResult.OK;
		}

		/// <summary>
		/// Editor-stopped callback that unsubscribes itself, so it fires once. A result of 0 with a
		/// selection loads the first selected object into the board dialog when fromBCAD succeeds;
		/// the board dialog is reopened in every case.
		/// </summary>
		public void onRestoreSelectBoard(Editor prev, int res)
		{
            prev.OnEditorStopped -= onRestoreSelectBoard;
			if(res == 0 && edtSelect.Objects.Length > 0)
			{
				bCADEditor ctxt = fo.FurnitureObject._ctxt;
				int obj = edtSelect.Objects[0];
				ctxt.OnEditorStopped(prev, 0);

				edtSelect = null;
				fo.SmpBoard brd = new fo.SmpBoard(ctxt);

				if(brd.fromBCAD(obj))
				{
					_boardForm.setEditBoard(brd, false);
				}
			}
			boardDataFromDialog();
		}

		/// <summary>
		/// A canLeaveFromUserCtrl result of 1 accepts the board, and -1 closes this form with
		/// Cancel. Any other value reopens the board dialog until the board is accepted or the
		/// dialog is cancelled.
		/// </summary>
		private void testBoardMaterial()
		{
			if(ask && _boardForm != null)
			{
                // Cleared before any dialog opens; closing that dialog reactivates this form, and
                // the flag keeps Activated from starting the check again.
                ask = false;
				int res = _boardForm.canLeaveFromUserCtrl();
				while(res != 1)
				{
					if(res == -1 || boardDataFromDialog() == DialogResult.Cancel)
					{
						DialogResult = DialogResult.Cancel;
						Close();
						return;
					}
					res = _boardForm.canLeaveFromUserCtrl();
				}
			}
		}
		private void InsertShelfForm_activate(object source, EventArgs e)
		{
			if(ask)
				testBoardMaterial();
		}

		/// <summary>
		/// Picks the btnFace image: base 0, 2 or 4 by direction group as in getSmpBoardFormMode,
		/// plus 1 when BotNorm is set, so direction 11 with BotNorm gives 3. The tooltip follows
		/// the same flag.
		/// </summary>
		public virtual void setFaceIndex()
		{
			int	fc = 0;
			switch(data.direction)
			{
				case 5:
				case 6:
				case 9:
				case 12:
					fc = 4;
					break;
				case 3:
				case 4:
				case 8:
				case 11:
					fc = 2;
					break;
				default:
				{
					fc = 0;
					break;
				}
			}

			if(_boardForm.BotNorm)
            {
                fc += 1;
                toolTip.SetToolTip(btnFace, tt_face_to_start);
            }
			else
            {
                toolTip.SetToolTip(btnFace, tt_face_to_end);
            }
			btnFace.ImageIndex = fc;
		}

		/// <summary>
		/// Toggles the board's flag and passes it to the dialog so both agree before the icon is
		/// redrawn.
		/// </summary>
		private void btnFace_click(object source, EventArgs e)
		{
			_boardForm._board.botNorm = ! _boardForm._board.botNorm;
			_boardForm.setBotNorm(_boardForm._board.botNorm);
			setFaceIndex();
		}

        /// <summary>
        /// Copies the chosen rule into data, not the other way round, and refreshes every control;
        /// out-of-range indexes, including -1 when nothing is selected, are ignored.
        /// </summary>
        private void OnSelectRule(object sender, EventArgs e)
		{
            int ruleIndex = cboRules.SelectedIndex;
			if(ruleIndex >= 0 && _rulesList != null && _rulesList.Count > ruleIndex)
			{
				data.copy(_rulesList[ruleIndex]);
				ApplyData();
				setFaceIndex();
			}
		}

		/// <summary>
		/// Saves the current settings as a rule named by the trimmed combo text. An exact name
		/// match is overwritten; otherwise a new rule is added and selected, which copies it back
		/// into data through OnSelectRule. Rules reach disk only in btnInsertClick.
		/// </summary>
		private void OnSetRule(object sender, EventArgs e)
		{
			string newName = cboRules.Text.Trim();

			countStartFrom();
			setFaceIndex();

			if(_rulesList != null && _rulesList.Count > 0)
			{
				bool found = false;
				for(int i = 0; i < _rulesList.Count; ++i)
				{
					InsertShelfData rd = _rulesList[i];
					if(rd.Name == newName)
					{
						rd.copy(data);
						found = true;
						break;
					}
				}
				if(! found)
				{
					InsertShelfData rd = new InsertShelfData();
					rd.copy(data);
					rd.Name = newName;
					_rulesList.Add(rd);
					UpdateComboBox();
					int inx = _rulesList.Count - 1;
					if(inx >= 0)
					{
						cboRules.SelectedIndex = inx;
					}
				}
			}
			OnUpdateDelRule();
		}

		/// <summary>
		/// At least one of quantity and distance stays checked: unchecking the last one checks the
		/// other, which raises that box's handler. Recalc is enabled only while exactly one of them
		/// is checked.
		/// </summary>
		void chkQttyChanged(object sender, EventArgs e)
		{
			data._qttyChecked = chkQtty.Checked;
			if(! chkQtty.Checked && ! chkDistance.Checked)
			{
				chkDistance.Checked = true;
			}
			upDownQtty.Enabled = chkQtty.Checked;
			chkRecalc.Enabled = ! chkQtty.Checked || ! chkDistance.Checked;
		}
		void chkDistanceChanged(object sender, EventArgs e)
		{
			data._distanceChecked = chkDistance.Checked;
			if(! chkQtty.Checked && ! chkDistance.Checked)
			{
				chkQtty.Checked = true;
			}

			rbtStep.Enabled = chkDistance.Checked;
			editArragneStep.Enabled = chkDistance.Checked;
			rbtDistance.Enabled = chkDistance.Checked;
			editDistance.Enabled = chkDistance.Checked;
			chkRecalc.Enabled = ! chkQtty.Checked || ! chkDistance.Checked;
		}

		/// <summary>
		/// Removes the selected rule and selects the same position again, or the new last item. The
		/// button is disabled when only one item is left, so it cannot empty the list.
		/// </summary>
		void OnDelRule(object sender, EventArgs e)
		{
            int ruleIndex = cboRules.SelectedIndex;
			if(ruleIndex >= 0 && _rulesList != null &&_rulesList.Count > ruleIndex)
			{
				_rulesList.RemoveAt(ruleIndex);
				UpdateComboBox();
				if(cboRules.Items.Count <= ruleIndex)
				{
					ruleIndex = cboRules.Items.Count - 1;
				}
				cboRules.SelectedIndex = ruleIndex;
			}
			OnUpdateDelRule();
		}

		private void OnUpdateDelRule()
		{
			if(cboRules == null || cboRules.Items == null)
			{
				butDelete.Enabled = false;
			}
			else
			{
				// Delete is allowed only while more than one rule is listed.
				butDelete.Enabled = cboRules.Items.Count > 1;
			}
		}
		private void OnPanelName(object sender, EventArgs e)
		{
			data._panelName = txtPanelName.Text;
		}
		/// <summary>
		/// Saves the setting on every toggle, including the call from the constructor.
		/// </summary>
		void OnCheckCalc(object sender, EventArgs e)
		{
			chkRecalc.Image = chkRecalc.Checked ? ArrangeObjectsImg.calculator : ArrangeObjectsImg.calculator_delete;
			ArrangeObjectsSettings.Default.RecalcSelfBoard = chkRecalc.Checked;
			ArrangeObjectsSettings.Default.Save();
			string toolTip = chkRecalc.Checked ? ArrangeObjectsStr.Recalc : ArrangeObjectsStr.NotRecalc;
			this.toolTip.SetToolTip(chkRecalc, toolTip);
		}
        /// <summary>
        /// The caller reads this once the dialog has closed; OnNextStep also saves the checkbox
        /// state.
        /// </summary>
        public bool NextStep { get { return chkNextStep.Checked;}  }
        void OnNextStep(object sender, EventArgs e)
        {
            bool check = chkNextStep.Checked;
            chkNextStep.Image = check ? ArrangeObjectsImg.Next_x32 : ArrangeObjectsImg.NotNext_x32;
            string toolTip = check ? ArrangeObjectsStr.NextStep : ArrangeObjectsStr.NoNextStep;
            this.toolTip.SetToolTip(chkNextStep, toolTip);
            ArrangeObjectsSettings.Default.NextStep = check;
            ArrangeObjectsSettings.Default.Save();
        }
        /// <summary>
        /// Closes without setting DialogResult, so a ShowDialog call reports Cancel.
        /// </summary>
        private void OnExit(object sender, EventArgs e)
		{
			Close();
		}
		private void OnClosing(object sender, FormClosedEventArgs e)
		{
		}
        private Label lblPanelName;
        private TextBox txtPanelName;
        internal BreakLine breakLine1;
        private Button btnRedo;
        private Button btnUndo;
        /// <summary>
        /// Steps this form can undo; btnInsertClick adds one for each insertion.
        /// </summary>
        private int _undoSteps;
        private CheckBox chkNextStep;
        private CheckBox chkAlignmentStep;
        private int _redoSteps;
        private CheckBox chkDistance;
        private CheckBox chkQtty;
        private Button butExit;
        private CheckBox chkRecalc;
        private System.ComponentModel.IContainer components;
    }

}

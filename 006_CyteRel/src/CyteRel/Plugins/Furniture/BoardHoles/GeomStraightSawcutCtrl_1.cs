/*
 * A WinForms control that edits one straight sawcut object for a board. It covers the board side,
 * a horizontal or vertical direction, the distance from a chosen board edge, the placement against
 * a shape's contour, and four margin values. setBoardParam supplies the board size,
 * setStraightSawcut copies the object's state into the controls, and getStraightSawcut writes the
 * controls back into the same object. Text boxes are checked against the board size when focus
 * leaves them, and accepted values are stored in BoardHolesSettings.Default. Two static methods
 * copy a sawcut to and from those settings, and of the two only writeStraightSawcut calls Save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using drarebex.ui;
using drarebex.util;
using drarebex.geom;

using CyteRel.UILibrary;

namespace CyteRel.Plugins.Furniture.BoardHoles {	
	/// <summary>
	/// Available in the designer toolbox; the control holds one sawcut object at a time in m_ss and
	/// edits it in place.
	/// </summary>
	[ToolboxItem(true)]
	public class GeomStraightSawcutCtrl_1 : UserControl {
		#region Methods

	    #region Dispose and load
        [global::System.Reflection.Obfuscation(Exclude = true)]
		private global::System.ComponentModel.IContainer components;
		/// <summary>
		/// Disposes the container that owns errorProvider and toolTip, both created with it in
		/// InitializeComponent, before the base control releases its children.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        // Required by the Windows Form Designer
        [global::System.Reflection.Obfuscation(Exclude=true)]
		internal GroupBox grBoxSS;
		[global::System.Reflection.Obfuscation(Exclude=true)] 
		internal RadioButton rButHorz;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal RadioButton rButVert;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal Label lblPlace;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal ComboBox cboPlace;
		[global::System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox butBottomSnap = new System.Windows.Forms.CheckBox();
		[global::System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox butTopSnap = new System.Windows.Forms.CheckBox();
		[global::System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox butLeftSnap = new System.Windows.Forms.CheckBox();
		[global::System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox butRightSnap = new System.Windows.Forms.CheckBox();
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtBottomSnap;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtTopSnap;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtLeftSnap;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtRightSnap;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal GroupBox grBoxPlaceBy;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal RadioButton rButPlaceCenter;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal RadioButton rButPlaceExt;
		[global::System.Reflection.Obfuscation(Exclude = true)]
		internal RadioButton rButPlaceInt;
		#endregion Dispose and load

		/// <summary>
		/// Localized strings read once when the class is initialized; getSnapMessage joins
		/// VAL_BETWEEN and AND into its out-of-range message.
		/// </summary>
		private static string ERROR = foStrings.IDS_ERROR;
		private static string VAL_BETWEEN = foStrings.ID_VAL_BETWEEN;
		private static string AND = foStrings.IDS_AND;

		/// <summary>
		/// Codes stored in the sawcut's SnapPoint: setPosParam maps them to the three placement
		/// radio buttons and throws on any other code, and getPosParam maps the buttons back.
		/// </summary>
		private const int SNAP_EXT = 1;
		private const int SNAP_INT = 2;
		private const int SNAP_CENTER = 3;

		/// <summary>
		/// Board size along X (A) and Y (B). getSnapParam measures right and top offsets back from
		/// these, and editLeave uses them as upper limits for the left/right and top/bottom boxes.
		/// </summary>
		private double m_boardA;
		private double m_boardB;
		private ErrorProvider errorProvider;
		private ToolTip toolTip;

		internal TextBox edtDeltaTop;
		internal TextBox edtDeltaBot;
		internal PictureBox pictureBox3;
		internal PictureBox pictureBox4;
		internal TextBox edtDeltaRight;
		internal PictureBox pictureBox2;
		internal TextBox edtDeltaLeft;
		internal PictureBox pictureBox1;
		fo.StraightSawcut m_ss;

		/// <summary>
		/// setLanguage runs after InitializeComponent so its localized side names replace the items
		/// the designer loaded from resources.
		/// </summary>
		public GeomStraightSawcutCtrl_1()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			setLanguage();
		}

		private void setLanguage()
		{
			cboPlace.Items.Clear();
			cboPlace.Items.AddRange(new object[]
			{
				foStrings.IDS_FACE_PLANE,
				foStrings.IDS_BACK_PLANE
			});
		}

		/// <summary>
		/// Validates the text box that currently has focus, so a caller can refuse to close while a
		/// value is out of range; any other focused control counts as valid.
		/// </summary>
		public virtual bool leave()
		{
			if (!(this.ActiveControl is TextBox))
			{
				return true;
			}
			return this.editLeave((TextBox)this.ActiveControl);
		}

		/// <summary>
		/// Values are only stored here; setSnapParam, getSnapParam and editLeave read them, so set
		/// them before setStraightSawcut.
		/// </summary>
		public virtual void setBoardParam(double boardA, double boardB)
		{
			m_boardA = boardA;
			m_boardB = boardB;
		}
		/// <summary>
		/// Order matters: setSnapParam calls getPosDelta, which reads the placement radio buttons
		/// that setPosParam has just set.
		/// </summary>
		public virtual void setStraightSawcut(fo.StraightSawcut ss)
		{
			if (null == ss)
			{
				throw new ApplicationException("ss == null");
			}
			m_ss = ss;
			setPlaneParam();
			setPosParam();
			setSnapParam();
		}
		/// <summary>
		/// Requires setStraightSawcut to have run, since every step writes into m_ss; unexpected
		/// control states throw, so a normal return is always true.
		/// </summary>
		public virtual bool getStraightSawcut()
		{
			getPlaneParam();
			getPosParam();
			getSnapParam();
			return true;
		}

		/// <summary>
		/// Indexes 0 and 1 match the two items setLanguage adds, in that order.
		/// </summary>
		private void getPlaneParam()
		{
			switch (cboPlace.SelectedIndex)
			{
			case 0:
				m_ss.BoardSide = fo.BoardSideEnum.FacePlane;
				break;
			case 1:
				m_ss.BoardSide = fo.BoardSideEnum.BackPlane;
				break;
			default:
				throw new ApplicationException("Unknown selected index");
			}
		}
		/// <summary>
		/// Throws for any board side other than the two listed.
		/// </summary>
		private void setPlaneParam()
		{
			if (fo.BoardSideEnum.FacePlane == m_ss.BoardSide)
			{
				cboPlace.SelectedIndex = 0;
			}
			else if (fo.BoardSideEnum.BackPlane == m_ss.BoardSide)
			{
				cboPlace.SelectedIndex = 1;
			}
			else
			{
				throw new ApplicationException("Add new BoardSideEnum constants");
			}
		}

		private void setPosParam()
		{
			int snap = m_ss.SnapPoint;
			switch (snap)
			{
			case SNAP_CENTER:
				rButPlaceCenter.Checked = true;
				break;
			case SNAP_EXT:
				rButPlaceExt.Checked = true;
				break;
			case SNAP_INT:
				rButPlaceInt.Checked = true;
				break;
			default:
				throw new ApplicationException("Add new SawcutSnapEnum constants");
			}
		}
		/// <summary>
		/// Throws when none of the three placement buttons is checked.
		/// </summary>
		private void getPosParam()
		{
			if (rButPlaceCenter.Checked)
			{
				m_ss.SnapPoint = SNAP_CENTER;
			}
			else if (rButPlaceExt.Checked)
			{
				m_ss.SnapPoint = SNAP_EXT;
			}
			else if (rButPlaceInt.Checked)
			{
				m_ss.SnapPoint = SNAP_INT;
			}
			else
			{
				throw new ApplicationException("Add new SawcutSnapEnum constants");
			}
		}

		/// <summary>
		/// Offset between the snapped edge and the base point: half the perimeter of the shape's
		/// start-end contour, negative for external and positive for internal placement, zero for
		/// centre or when there is no shape. Example: perimeter 4 with internal placement gives 2.
		/// </summary>
		private double getPosDelta()
		{
			if (null == m_ss.GeomForm)
			{
				return 0.0;
			}
			double delta = m_ss.GeomForm.getStartEndPointContour().getPerimeter();
			if (rButPlaceExt.Checked)
			{
				return -delta / 2;
			}
			else if (rButPlaceInt.Checked)
			{
				return delta / 2;
			}
			else if (rButPlaceCenter.Checked)
			{
				return 0.0;
			}
			else
			{
				throw new ApplicationException("Add new SawcutSnapEnum constants");
			}
		}

		/// <summary>
		/// Builds an axis direction and a base point from the checked direction and edge.
		/// Horizontal cuts fix Y and vertical cuts fix X; offsets from the top or right are taken
		/// back from the board size. Example: board B 600, top offset 100, delta 2 give Y = 600 -
		/// 100 - 2 = 498. Boxes that getEditValue cannot parse arrive as NaN.
		/// </summary>
		private void getSnapParam()
		{
			double[] dir = new double[3] { 0, 0, 0 }, pnt = new double[3] { 0, 0, 0 };
			double delta = getPosDelta();

			if (rButHorz.Checked)
			{
				dir[0] = 1;
				if (butBottomSnap.Checked)
				{
					pnt[1] = this.BottomSnap + delta;
				}
				else if (butTopSnap.Checked)
				{
					pnt[1] = m_boardB - this.TopSnap - delta;
				}
				else
				{
					throw new ApplicationException("Unknown Horizontal snap button");
				}
			}
			else if (rButVert.Checked)
			{
				dir[1] = 1;
				if (butLeftSnap.Checked)
				{
					pnt[0] = this.LeftSnap + delta;
				}
				else if (butRightSnap.Checked)
				{
					pnt[0] = m_boardA - this.RightSnap - delta;
				}
				else
				{
					throw new ApplicationException("Unknown Vertical snap button");
				}
			}
			else
			{
				throw new ApplicationException("Unknown direction radio button");
			}
			m_ss.setPlaceParam(pnt, dir);
			// Margins are read from the delta text boxes, which editLeave checks when a box is
			// left.
			m_ss.DeltaB = this.DeltaBot;
			m_ss.DeltaL = this.DeltaLeft;
			m_ss.DeltaR = this.DeltaRight;
			m_ss.DeltaT = this.DeltaTop;
		}

		/// <summary>
		/// Turns two cosines into angles and folds each into 0 to π/2, so a direction and its
		/// reverse score alike; the smaller one is the angle to the axis line. Example: cosines 1
		/// and -1 give 0 and π, both folded to 0.
		/// </summary>
		private double getMinimumAng(double cos1, double cos2)
		{
			double ang1 = Math.Acos(cos1);
			double ang2 = Math.Acos(cos2);
			if (ang1 > Math.PI / 2)
			{
				ang1 = Math.PI - ang1;
			}
			if (ang2 > Math.PI / 2)
			{
				ang2 = Math.PI - ang2;
			}
			return Math.Min(ang1, ang2);
		}

		/// <summary>
		/// Margin boxes are read through getEditValue, which rounds to one decimal or gives NaN,
		/// and written through setEditValue.
		/// </summary>
		private double DeltaTop
		{
			get { return getEditValue(edtDeltaTop); }
			set { setEditValue(edtDeltaTop, value); }
		}
		private double DeltaBot
		{
			get { return getEditValue(edtDeltaBot); }
			set { setEditValue(edtDeltaBot, value); }
		}
		private double DeltaLeft
		{
			get { return getEditValue(edtDeltaLeft); }
			set { setEditValue(edtDeltaLeft, value); }
		}
		private double DeltaRight
		{
			get { return getEditValue(edtDeltaRight); }
			set { setEditValue(edtDeltaRight, value); }
		}

		/// <summary>
		/// Inverse of getSnapParam. It restores the margins, then chooses horizontal when the
		/// direction is nearer the X axis than the Y axis; direction (1,0,0), for example, gives
		/// angles 0 and π/2. The half of the board holding the base point decides which edge the
		/// distance is measured from.
		/// </summary>
		private void setSnapParam()
		{
			double[] dir = m_ss.getDirrection();
			double[] pnt = m_ss.getBasePoint();

			double[] plusX = { 1, 0, 0 };
			double[] minusX = { -1, 0, 0 };
			double[] plusY = { 0, 1, 0 };
			double[] minusY = { 0, -1, 0 };
			// horzProj is the angle to the X axis and vertProj the angle to the Y axis, each
			// between 0 and π/2.
			double horzProj = getMinimumAng(Vectmatr.Vdot(dir, plusX), Vectmatr.Vdot(dir, minusX));
			double vertProj = getMinimumAng(Vectmatr.Vdot(dir, plusY), Vectmatr.Vdot(dir, minusY));
			double boardMidA = m_boardA / 2;
			double boardMidB = m_boardB / 2;
			double delta = getPosDelta();
			DeltaTop = m_ss.DeltaT;
			DeltaBot = m_ss.DeltaB;
			DeltaLeft = m_ss.DeltaL;
			DeltaRight = m_ss.DeltaR;
			if (vertProj > horzProj)
			{
				LeftSnap = BoardHolesSettings.Default.SawCut1LeftSnap;
				RightSnap = BoardHolesSettings.Default.SawCut1RightSnap;
				butLeftSnap.Checked = true;
				// Example: board B 600, base Y 498, delta 2. 498 lies above 300, so diff = 600 -
				// 498 - 2 = 100, and both top and bottom boxes show 100. When diff is zero or
				// below, the stored settings defaults are shown instead.
				if (pnt[1] > boardMidB)
				{
					double diff = m_boardB - pnt[1] - delta;
                    if (diff <= 0)
                    {
                        TopSnap = BoardHolesSettings.Default.SawCut1TopSnap;
                        BottomSnap = BoardHolesSettings.Default.SawCut1BottomSnap;
                    }
                    else
                    {
                        // Both boxes get the same rounded distance; getSnapParam reads back only
                        // the box of the checked edge.
                        BottomSnap = TopSnap = drarebex.util.Round.roundDouble(diff, 1);
                    }
					butTopSnap.Checked = true;
				}
				else
				{
					double diff = pnt[1] - delta;
                    if (diff <= 0)
                    {
                        TopSnap = BoardHolesSettings.Default.SawCut1TopSnap;
                        BottomSnap = BoardHolesSettings.Default.SawCut1BottomSnap;
                    }
                    else
                    {
                        BottomSnap = TopSnap = drarebex.util.Round.roundDouble(diff, 1);
                    }
					butBottomSnap.Checked = true;
				}
				rButHorz.Checked = true;
			}
			else
			{
				// The pair of edges that does not apply gets the stored defaults, with bottom
				// preselected.
				TopSnap = BoardHolesSettings.Default.SawCut1TopSnap;
				BottomSnap = BoardHolesSettings.Default.SawCut1BottomSnap;
				butBottomSnap.Checked = true;
				if (pnt[0] > boardMidA)
				{
					double diff = m_boardA - pnt[0] - delta;                    
                    if (diff <= 0)
                    {
                        LeftSnap = BoardHolesSettings.Default.SawCut1LeftSnap;
                        RightSnap = BoardHolesSettings.Default.SawCut1RightSnap;
                    }
                    else
                    {
                        LeftSnap = RightSnap = drarebex.util.Round.roundDouble(diff, 1);
                    }
                   
					butRightSnap.Checked = true;
				}
				else
				{
					double diff = pnt[0] - delta;
                    if (diff <= 0)
                    {
                        LeftSnap = BoardHolesSettings.Default.SawCut1LeftSnap;
                        RightSnap = BoardHolesSettings.Default.SawCut1RightSnap;
                    }
                    else
                    {
					     LeftSnap = RightSnap = drarebex.util.Round.roundDouble(diff, 1);
                    }

					butLeftSnap.Checked = true;
				}
				rButVert.Checked = true;
			}
			// Setting Checked to its current value raises no CheckedChanged, so both handlers are
			// called directly to bring the snap and margin controls in line with the chosen
			// direction.
			rButDir_checkedChanged(rButHorz, EventArgs.Empty);
			rButDir_checkedChanged(rButVert, EventArgs.Empty);
		}

		/// <summary>
		/// Parses through ArithmeticParser and rounds to one decimal; any exception leaves NaN,
		/// which callers pass on unchanged.
		/// </summary>
		private double getEditValue(TextBox edt)
		{
			double val = double.NaN;
			try
			{
				ArithmeticParser ap = new ArithmeticParser();
				val = ap.Parse(edt.Text);
				val = drarebex.util.Round.roundDouble(val,1);
			}
			catch (Exception)
			{
			}
			return val;
		}
		private void setEditValue(TextBox edt, double val)
		{
			edt.Text = Round.round(val, 1, Round.delimeter());
		}

		private double LeftSnap
		{
			get { return getEditValue(edtLeftSnap); }
			set { setEditValue(edtLeftSnap, value); }
		}
		private double RightSnap
		{
			get { return getEditValue(edtRightSnap); }
			set { setEditValue(edtRightSnap, value); }
		}
		private double TopSnap
		{
			get { return getEditValue(edtTopSnap); }
			set { setEditValue(edtTopSnap, value); }
		}
		private double BottomSnap
		{
			get { return getEditValue(edtBottomSnap); }
			set { setEditValue(edtBottomSnap, value); }
		}

		private void setEditEnabled(TextBox edt, bool enabled)
		{
			edt.BackColor = enabled ? SystemColors.Window : SystemColors.InactiveBorder;
			edt.Enabled = enabled;
		}

		/// <summary>
		/// The range is 0 to max inclusive, and an empty string means the value is accepted.
		/// Example: with max 600, -1 gives the message and 600 gives none.
		/// </summary>
		private string getSnapMessage(double val, double max)
		{
			if (val > max || val < 0)
			{
				return VAL_BETWEEN + Round.round(0.0, 1) + AND + Round.round(max, 1);
			}
			return string.Empty;
		}

		/// <summary>
		/// Validates one snap or margin box when focus leaves it. Negative, NaN or out-of-range
		/// input keeps focus in the box with its text selected and shows an error icon. Accepted
		/// input is rewritten rounded and stored in BoardHolesSettings.Default, without a call to
		/// Save. Returns false only on rejection or a null box.
		/// </summary>
		private bool editLeave(TextBox edt)
		{
			if (null == edt)
			{
				return false;
			}
			string txt = edt.Text;
			double val = -1;
			ArithmeticParser ap = new ArithmeticParser();
			double k = ap.Parse(txt);
			if (double.IsNaN(k) == false && k >= 0)
			{
				// Rounds half up to one decimal: 12.34 becomes 12.3 and 12.36 becomes 12.4. Input
				// that fails the test keeps -1, which getSnapMessage rejects.
				val = ((int)((k + 0.05) * 10)) / (double)10;
			}
			string mess = string.Empty;
			// The snap and delta boxes are range-checked against the board width or height.
			if (edt == edtLeftSnap || edt == edtRightSnap || edt == edtDeltaLeft || edt == edtDeltaRight)
			{
				mess = getSnapMessage(val, m_boardA);
			}
			else if (edt == edtTopSnap || edt == edtBottomSnap || edt == edtDeltaTop || edt == edtDeltaBot)
			{
				mess = getSnapMessage(val, m_boardB);
			}
			bool bRet = true;
			if (!string.IsNullOrEmpty(mess))
			{
				this.ActiveControl = edt;
				edt.SelectAll();
				bRet = false;
			}
			else
			{
				edt.Text = Round.round(val, 1, Round.delimeter());

                if(edt == edtLeftSnap)
                {
                    BoardHolesSettings.Default.SawCut1LeftSnap = val;
                }
                else if (edt == edtRightSnap)
                {
                    BoardHolesSettings.Default.SawCut1RightSnap = val;
                }
                else if (edt == edtTopSnap)
                {
                    BoardHolesSettings.Default.SawCut1TopSnap = val;
                }
                else if (edt == edtBottomSnap)
                {
                    BoardHolesSettings.Default.SawCut1BottomSnap = val;
                }
                else if (edt == edtDeltaTop)
                {
                    BoardHolesSettings.Default.SawCut1DeltaTop = val;
                }
                else if (edt == edtDeltaBot)
                {
                    BoardHolesSettings.Default.SawCut1DeltaBot = val;
                }
                else if (edt == edtDeltaLeft)
                {
                    BoardHolesSettings.Default.SawCut1DeltaLeft = val;
                }
                else if (edt == edtDeltaRight)
                {
                    BoardHolesSettings.Default.SawCut1DeltaRight = val;
                }
			}
			// An empty message clears any earlier error icon on this box.
			errorProvider.SetError(edt, mess);
			return bRet;
		}
		/// <summary>
		/// Leave handler of the four snap boxes; editLeave deals with a rejected value itself by
		/// putting focus back in the box.
		/// </summary>
		private void edtSnap_leave(object source, EventArgs e)
		{
			TextBox edt = source as TextBox;
			editLeave(edt);
		}
		/// <summary>
		/// Leave handler of the four margin boxes; it takes the same path as edtSnap_leave.
		/// </summary>
		private void edtDeltaLeave(object sender, EventArgs e)
		{
			TextBox edt = sender as TextBox;
			editLeave(edt);
		}

		/// <summary>
		/// Makes the top and bottom check boxes act as a pair: checking one enables its text box,
		/// disables the other box and unchecks the other check box. Unchecking returns at once, so
		/// the nested uncheck does not recurse.
		/// </summary>
		private void butHorzSnap_checkedChanged(object source, EventArgs e)
		{
			CheckBox cb = source as CheckBox;
			if (null == cb || !cb.Checked)
			{
				return;
			}
			CheckBox cbChecked;
			if (cb == butBottomSnap)
			{
				setEditEnabled(edtBottomSnap, true);
				setEditEnabled(edtTopSnap, false);
				cbChecked = butTopSnap;
			}
			else if (cb == butTopSnap)
			{
				setEditEnabled(edtBottomSnap, false);
				setEditEnabled(edtTopSnap, true);
				cbChecked = butBottomSnap;
			}
			else
			{
				throw new ApplicationException("Unknown Horizontal snap button");
			}
			cbChecked.Checked = false;
		}
		/// <summary>
		/// The same pairing for the left and right check boxes.
		/// </summary>
		private void butVertSnap_checkedChanged(object source, EventArgs e)
		{
			CheckBox cb = source as CheckBox;
			if (null == cb || !cb.Checked)
			{
				return;
			}
			CheckBox cbChecked;
			if (cb == butLeftSnap)
			{
				setEditEnabled(edtLeftSnap, true);
				setEditEnabled(edtRightSnap, false);
				cbChecked = butRightSnap;
			}
			else if (cb == butRightSnap)
			{
				setEditEnabled(edtLeftSnap, false);
				setEditEnabled(edtRightSnap, true);
				cbChecked = butLeftSnap;
			}
			else
			{
				throw new ApplicationException("Unknown Vertical snap button");
			}
			cbChecked.Checked = false;
		}
		/// <summary>
		/// Click fires after the check box has toggled, so clicking a checked box unchecks it and
		/// this handler checks it again; one box of each pair thus stays checked.
		/// </summary>
		private void butSnap_click(object source, EventArgs e)
		{
			CheckBox cb = source as CheckBox;
			if (null != cb && !cb.Checked)
			{
				cb.Checked = true;
			}
		}

		/// <summary>
		/// Horizontal enables the top/bottom edge check boxes and the left/right margins, and
		/// vertical the reverse. When enabled, both pair handlers are called and the unchecked one
		/// returns at once, so only the checked edge's box becomes editable. When disabled, both
		/// text boxes of that pair are greyed out.
		/// </summary>
		private void rButDir_checkedChanged(object source, EventArgs e)
		{
			RadioButton rb = (RadioButton)source;
			bool bChecked = rb.Checked;
			if (rb == rButHorz)
			{
				butTopSnap.Enabled = bChecked;
				butBottomSnap.Enabled = bChecked;
				edtDeltaLeft.Enabled = bChecked;
				edtDeltaRight.Enabled = bChecked;
				if (bChecked)
				{
					butHorzSnap_checkedChanged(butTopSnap, e);
					butHorzSnap_checkedChanged(butBottomSnap, e);
				}
				else
				{
					setEditEnabled(edtTopSnap, false);
					setEditEnabled(edtBottomSnap, false);
				}
			}
			else if (rb == rButVert)
			{
				butLeftSnap.Enabled = bChecked;
				butRightSnap.Enabled = bChecked;
				edtDeltaTop.Enabled = bChecked;
				edtDeltaBot.Enabled = bChecked;
				if (bChecked)
				{
					butVertSnap_checkedChanged(butLeftSnap, e);
					butVertSnap_checkedChanged(butRightSnap, e);
				}
				else
				{
					setEditEnabled(edtLeftSnap, false);
					setEditEnabled(edtRightSnap, false);
				}
			}
			else
			{
				throw new ApplicationException("Unknown direction radio button");
			}
		}

		/// <summary>
		/// Swaps the icons of the four edge check boxes to match the placement; it reads the
		/// current button states rather than the sender, so each placement button whose state
		/// changes leads to the same result.
		/// </summary>
		private void rButPlace_checkedChanged(object source, EventArgs e)
		{
			if (rButPlaceCenter.Checked)
			{
				butBottomSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignBottomSS;
				butTopSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignTopSS;
				butLeftSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignLeftSS;
				butRightSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignRightSS;
			}
			else if (rButPlaceExt.Checked)
			{
				butBottomSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignBottomExtSS;
				butTopSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignTopExtSS;
				butLeftSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignLeftExtSS;
				butRightSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignRightExtSS;
			}
			else if (rButPlaceInt.Checked)
			{
				butBottomSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignBottomIntSS;
				butTopSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignTopIntSS;
				butLeftSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignLeftIntSS;
				butRightSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignRightIntSS;
			}
			else
			{
				throw new ApplicationException("Add new SawcutSnapEnum constants");
			}
		}

        /// <summary>
        /// Fills ss from BoardHolesSettings.Default. The base point and direction arrays taken from
        /// ss are overwritten and passed back through setPlaceParam. The shape is looked up by name
        /// under root only when a name is stored, and GeomForm is left as it was when the lookup
        /// finds nothing.
        /// </summary>
        public static void readStraightSawcut(fo.StraightSawcut ss, fo.Edges.EdgeSlot root)
        {
            ss.Name = BoardHolesSettings.Default.Sawcut1Name;
            ss.BoardSide = BoardHolesSettings.Default.Sawcut1BoardSide;
            ss.SnapPoint = BoardHolesSettings.Default.Sawcut1SnapPoint;
            ss.SawcutLength = BoardHolesSettings.Default.Sawcut1Length;

            double[] pnt = ss.getBasePoint();
            pnt[0] = BoardHolesSettings.Default.Sawcut1BasepointX;
            pnt[1] = BoardHolesSettings.Default.Sawcut1BasepointY;
            pnt[2] = BoardHolesSettings.Default.Sawcut1BasepointZ;

            double[] dir = ss.getDirrection();
            dir[0] = BoardHolesSettings.Default.Sawcut1DirX;
            dir[1] = BoardHolesSettings.Default.Sawcut1DirY;
            dir[2] = BoardHolesSettings.Default.Sawcut1DirZ;

            ss.setPlaceParam(pnt, dir);

            string geomFormName = BoardHolesSettings.Default.Sawcut1GeomFormName;
            if (false == string.IsNullOrEmpty(geomFormName))
            {
                fo.Edges.EdgeSlot geomForm = (fo.Edges.EdgeSlot)root.find(geomFormName, null);
                if (null != geomForm)
                {
                    ss.GeomForm = geomForm;
                }
            }
            ss.DeltaB = BoardHolesSettings.Default.SawCut1DeltaBot;
            ss.DeltaL = BoardHolesSettings.Default.SawCut1DeltaLeft;
            ss.DeltaR = BoardHolesSettings.Default.SawCut1DeltaRight;
            ss.DeltaT = BoardHolesSettings.Default.SawCut1DeltaTop;
        }

        /// <summary>
        /// Copies ss into BoardHolesSettings.Default and saves; a null ss does nothing. A missing
        /// shape is stored as an empty name, which readStraightSawcut skips.
        /// </summary>
        public static void writeStraightSawcut(fo.StraightSawcut ss)
        {
            if (null == ss)
            {
                return;
            }
            BoardHolesSettings.Default.Sawcut1Name = ss.Name;
            BoardHolesSettings.Default.Sawcut1BoardSide = ss.BoardSide;
            BoardHolesSettings.Default.Sawcut1SnapPoint = ss.SnapPoint;
            BoardHolesSettings.Default.Sawcut1Length = ss.SawcutLength;

            double[] pnt = ss.getBasePoint();
            BoardHolesSettings.Default.Sawcut1BasepointX = pnt[0];
            BoardHolesSettings.Default.Sawcut1BasepointY = pnt[1];
            BoardHolesSettings.Default.Sawcut1BasepointZ = pnt[2];

            double[] dir = ss.getDirrection();
            BoardHolesSettings.Default.Sawcut1DirX = dir[0];
            BoardHolesSettings.Default.Sawcut1DirY = dir[1];
            BoardHolesSettings.Default.Sawcut1DirZ = dir[2];

            string geomFormName = string.Empty;
            if (null != ss.GeomForm)
            {
                geomFormName = ss.GeomForm.Name;
            }
            BoardHolesSettings.Default.Sawcut1GeomFormName = geomFormName;
            BoardHolesSettings.Default.SawCut1DeltaBot = ss.DeltaB;
            BoardHolesSettings.Default.SawCut1DeltaLeft = ss.DeltaL;
            BoardHolesSettings.Default.SawCut1DeltaRight = ss.DeltaR;
            BoardHolesSettings.Default.SawCut1DeltaTop = ss.DeltaT;
            BoardHolesSettings.Default.Save();
        }

		#endregion Methods

		#region Component Designer generated code
		/// <summary>
		/// Designer-built layout: texts, sizes and tooltips come from the resource file. The wiring
		/// here connects the snap and margin boxes to their Leave handlers, the edge check boxes to
		/// the Click and pair handlers, and the direction and placement radio buttons to their
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeomStraightSawcutCtrl_1));
            this.grBoxSS = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.edtDeltaLeft = new System.Windows.Forms.TextBox();
            this.edtDeltaRight = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.edtDeltaTop = new System.Windows.Forms.TextBox();
            this.butRightSnap = new System.Windows.Forms.CheckBox();
            this.edtDeltaBot = new System.Windows.Forms.TextBox();
            this.butLeftSnap = new System.Windows.Forms.CheckBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.butTopSnap = new System.Windows.Forms.CheckBox();
            this.butBottomSnap = new System.Windows.Forms.CheckBox();
            this.grBoxPlaceBy = new System.Windows.Forms.GroupBox();
            this.rButPlaceInt = new System.Windows.Forms.RadioButton();
            this.rButPlaceExt = new System.Windows.Forms.RadioButton();
            this.rButPlaceCenter = new System.Windows.Forms.RadioButton();
            this.edtRightSnap = new System.Windows.Forms.TextBox();
            this.edtLeftSnap = new System.Windows.Forms.TextBox();
            this.edtTopSnap = new System.Windows.Forms.TextBox();
            this.edtBottomSnap = new System.Windows.Forms.TextBox();
            this.cboPlace = new System.Windows.Forms.ComboBox();
            this.lblPlace = new System.Windows.Forms.Label();
            this.rButVert = new System.Windows.Forms.RadioButton();
            this.rButHorz = new System.Windows.Forms.RadioButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grBoxSS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.grBoxPlaceBy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // grBoxSS
            // 
            this.grBoxSS.AccessibleDescription = null;
            this.grBoxSS.AccessibleName = null;
            resources.ApplyResources(this.grBoxSS, "grBoxSS");
            this.grBoxSS.BackgroundImage = null;
            this.grBoxSS.Controls.Add(this.pictureBox1);
            this.grBoxSS.Controls.Add(this.edtDeltaLeft);
            this.grBoxSS.Controls.Add(this.edtDeltaRight);
            this.grBoxSS.Controls.Add(this.pictureBox2);
            this.grBoxSS.Controls.Add(this.edtDeltaTop);
            this.grBoxSS.Controls.Add(this.butRightSnap);
            this.grBoxSS.Controls.Add(this.edtDeltaBot);
            this.grBoxSS.Controls.Add(this.butLeftSnap);
            this.grBoxSS.Controls.Add(this.pictureBox3);
            this.grBoxSS.Controls.Add(this.pictureBox4);
            this.grBoxSS.Controls.Add(this.butTopSnap);
            this.grBoxSS.Controls.Add(this.butBottomSnap);
            this.grBoxSS.Controls.Add(this.grBoxPlaceBy);
            this.grBoxSS.Controls.Add(this.edtRightSnap);
            this.grBoxSS.Controls.Add(this.edtLeftSnap);
            this.grBoxSS.Controls.Add(this.edtTopSnap);
            this.grBoxSS.Controls.Add(this.edtBottomSnap);
            this.grBoxSS.Controls.Add(this.cboPlace);
            this.grBoxSS.Controls.Add(this.lblPlace);
            this.grBoxSS.Controls.Add(this.rButVert);
            this.grBoxSS.Controls.Add(this.rButHorz);
            this.errorProvider.SetError(this.grBoxSS, resources.GetString("grBoxSS.Error"));
            this.errorProvider.SetIconAlignment(this.grBoxSS, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxSS.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grBoxSS, ((int)(resources.GetObject("grBoxSS.IconPadding"))));
            this.grBoxSS.Name = "grBoxSS";
            this.grBoxSS.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxSS, resources.GetString("grBoxSS.ToolTip"));
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.errorProvider.SetError(this.pictureBox1, resources.GetString("pictureBox1.Error"));
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Font = null;
            this.errorProvider.SetIconAlignment(this.pictureBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pictureBox1, ((int)(resources.GetObject("pictureBox1.IconPadding"))));
            this.pictureBox1.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.rightBorder_hole;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // edtDeltaLeft
            // 
            this.edtDeltaLeft.AcceptsReturn = true;
            this.edtDeltaLeft.AccessibleDescription = null;
            this.edtDeltaLeft.AccessibleName = null;
            resources.ApplyResources(this.edtDeltaLeft, "edtDeltaLeft");
            this.edtDeltaLeft.BackColor = System.Drawing.SystemColors.Window;
            this.edtDeltaLeft.BackgroundImage = null;
            this.errorProvider.SetError(this.edtDeltaLeft, resources.GetString("edtDeltaLeft.Error"));
            this.edtDeltaLeft.Font = null;
            this.errorProvider.SetIconAlignment(this.edtDeltaLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaLeft.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtDeltaLeft, ((int)(resources.GetObject("edtDeltaLeft.IconPadding"))));
            this.edtDeltaLeft.Name = "edtDeltaLeft";
            this.toolTip.SetToolTip(this.edtDeltaLeft, resources.GetString("edtDeltaLeft.ToolTip"));
            this.edtDeltaLeft.Leave += new System.EventHandler(this.edtDeltaLeave);
            // 
            // edtDeltaRight
            // 
            this.edtDeltaRight.AcceptsReturn = true;
            this.edtDeltaRight.AccessibleDescription = null;
            this.edtDeltaRight.AccessibleName = null;
            resources.ApplyResources(this.edtDeltaRight, "edtDeltaRight");
            this.edtDeltaRight.BackColor = System.Drawing.SystemColors.Window;
            this.edtDeltaRight.BackgroundImage = null;
            this.errorProvider.SetError(this.edtDeltaRight, resources.GetString("edtDeltaRight.Error"));
            this.edtDeltaRight.Font = null;
            this.errorProvider.SetIconAlignment(this.edtDeltaRight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaRight.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtDeltaRight, ((int)(resources.GetObject("edtDeltaRight.IconPadding"))));
            this.edtDeltaRight.Name = "edtDeltaRight";
            this.toolTip.SetToolTip(this.edtDeltaRight, resources.GetString("edtDeltaRight.ToolTip"));
            this.edtDeltaRight.Leave += new System.EventHandler(this.edtDeltaLeave);
            // 
            // pictureBox2
            // 
            this.pictureBox2.AccessibleDescription = null;
            this.pictureBox2.AccessibleName = null;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackgroundImage = null;
            this.errorProvider.SetError(this.pictureBox2, resources.GetString("pictureBox2.Error"));
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Font = null;
            this.errorProvider.SetIconAlignment(this.pictureBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pictureBox2, ((int)(resources.GetObject("pictureBox2.IconPadding"))));
            this.pictureBox2.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.leftBorder_hole;
            this.pictureBox2.ImageLocation = null;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            // 
            // edtDeltaTop
            // 
            this.edtDeltaTop.AcceptsReturn = true;
            this.edtDeltaTop.AccessibleDescription = null;
            this.edtDeltaTop.AccessibleName = null;
            resources.ApplyResources(this.edtDeltaTop, "edtDeltaTop");
            this.edtDeltaTop.BackColor = System.Drawing.SystemColors.Window;
            this.edtDeltaTop.BackgroundImage = null;
            this.errorProvider.SetError(this.edtDeltaTop, resources.GetString("edtDeltaTop.Error"));
            this.edtDeltaTop.Font = null;
            this.errorProvider.SetIconAlignment(this.edtDeltaTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaTop.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtDeltaTop, ((int)(resources.GetObject("edtDeltaTop.IconPadding"))));
            this.edtDeltaTop.Name = "edtDeltaTop";
            this.toolTip.SetToolTip(this.edtDeltaTop, resources.GetString("edtDeltaTop.ToolTip"));
            this.edtDeltaTop.Leave += new System.EventHandler(this.edtDeltaLeave);
            // 
            // butRightSnap
            // 
            this.butRightSnap.AccessibleDescription = null;
            this.butRightSnap.AccessibleName = null;
            resources.ApplyResources(this.butRightSnap, "butRightSnap");
            this.butRightSnap.BackgroundImage = null;
            this.errorProvider.SetError(this.butRightSnap, resources.GetString("butRightSnap.Error"));
            this.butRightSnap.Font = null;
            this.errorProvider.SetIconAlignment(this.butRightSnap, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butRightSnap.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butRightSnap, ((int)(resources.GetObject("butRightSnap.IconPadding"))));
            this.butRightSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignRightSS;
            this.butRightSnap.Name = "butRightSnap";
            this.toolTip.SetToolTip(this.butRightSnap, resources.GetString("butRightSnap.ToolTip"));
            this.butRightSnap.Click += new System.EventHandler(this.butSnap_click);
            this.butRightSnap.CheckedChanged += new System.EventHandler(this.butVertSnap_checkedChanged);
            // 
            // edtDeltaBot
            // 
            this.edtDeltaBot.AcceptsReturn = true;
            this.edtDeltaBot.AccessibleDescription = null;
            this.edtDeltaBot.AccessibleName = null;
            resources.ApplyResources(this.edtDeltaBot, "edtDeltaBot");
            this.edtDeltaBot.BackColor = System.Drawing.SystemColors.Window;
            this.edtDeltaBot.BackgroundImage = null;
            this.errorProvider.SetError(this.edtDeltaBot, resources.GetString("edtDeltaBot.Error"));
            this.edtDeltaBot.Font = null;
            this.errorProvider.SetIconAlignment(this.edtDeltaBot, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaBot.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtDeltaBot, ((int)(resources.GetObject("edtDeltaBot.IconPadding"))));
            this.edtDeltaBot.Name = "edtDeltaBot";
            this.toolTip.SetToolTip(this.edtDeltaBot, resources.GetString("edtDeltaBot.ToolTip"));
            this.edtDeltaBot.Leave += new System.EventHandler(this.edtDeltaLeave);
            // 
            // butLeftSnap
            // 
            this.butLeftSnap.AccessibleDescription = null;
            this.butLeftSnap.AccessibleName = null;
            resources.ApplyResources(this.butLeftSnap, "butLeftSnap");
            this.butLeftSnap.BackgroundImage = null;
            this.errorProvider.SetError(this.butLeftSnap, resources.GetString("butLeftSnap.Error"));
            this.butLeftSnap.Font = null;
            this.errorProvider.SetIconAlignment(this.butLeftSnap, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butLeftSnap.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butLeftSnap, ((int)(resources.GetObject("butLeftSnap.IconPadding"))));
            this.butLeftSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignLeftSS;
            this.butLeftSnap.Name = "butLeftSnap";
            this.toolTip.SetToolTip(this.butLeftSnap, resources.GetString("butLeftSnap.ToolTip"));
            this.butLeftSnap.Click += new System.EventHandler(this.butSnap_click);
            this.butLeftSnap.CheckedChanged += new System.EventHandler(this.butVertSnap_checkedChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.AccessibleDescription = null;
            this.pictureBox3.AccessibleName = null;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackgroundImage = null;
            this.errorProvider.SetError(this.pictureBox3, resources.GetString("pictureBox3.Error"));
            this.pictureBox3.ErrorImage = null;
            this.pictureBox3.Font = null;
            this.errorProvider.SetIconAlignment(this.pictureBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pictureBox3, ((int)(resources.GetObject("pictureBox3.IconPadding"))));
            this.pictureBox3.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.topBorder_hole;
            this.pictureBox3.ImageLocation = null;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox3, resources.GetString("pictureBox3.ToolTip"));
            // 
            // pictureBox4
            // 
            this.pictureBox4.AccessibleDescription = null;
            this.pictureBox4.AccessibleName = null;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BackgroundImage = null;
            this.errorProvider.SetError(this.pictureBox4, resources.GetString("pictureBox4.Error"));
            this.pictureBox4.ErrorImage = null;
            this.pictureBox4.Font = null;
            this.errorProvider.SetIconAlignment(this.pictureBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pictureBox4, ((int)(resources.GetObject("pictureBox4.IconPadding"))));
            this.pictureBox4.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.bottomBorder_hole;
            this.pictureBox4.ImageLocation = null;
            this.pictureBox4.InitialImage = null;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox4, resources.GetString("pictureBox4.ToolTip"));
            // 
            // butTopSnap
            // 
            this.butTopSnap.AccessibleDescription = null;
            this.butTopSnap.AccessibleName = null;
            resources.ApplyResources(this.butTopSnap, "butTopSnap");
            this.butTopSnap.BackgroundImage = null;
            this.errorProvider.SetError(this.butTopSnap, resources.GetString("butTopSnap.Error"));
            this.butTopSnap.Font = null;
            this.errorProvider.SetIconAlignment(this.butTopSnap, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butTopSnap.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butTopSnap, ((int)(resources.GetObject("butTopSnap.IconPadding"))));
            this.butTopSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignTopSS;
            this.butTopSnap.Name = "butTopSnap";
            this.toolTip.SetToolTip(this.butTopSnap, resources.GetString("butTopSnap.ToolTip"));
            this.butTopSnap.Click += new System.EventHandler(this.butSnap_click);
            this.butTopSnap.CheckedChanged += new System.EventHandler(this.butHorzSnap_checkedChanged);
            // 
            // butBottomSnap
            // 
            this.butBottomSnap.AccessibleDescription = null;
            this.butBottomSnap.AccessibleName = null;
            resources.ApplyResources(this.butBottomSnap, "butBottomSnap");
            this.butBottomSnap.BackgroundImage = null;
            this.errorProvider.SetError(this.butBottomSnap, resources.GetString("butBottomSnap.Error"));
            this.butBottomSnap.Font = null;
            this.errorProvider.SetIconAlignment(this.butBottomSnap, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butBottomSnap.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butBottomSnap, ((int)(resources.GetObject("butBottomSnap.IconPadding"))));
            this.butBottomSnap.Image = global::CyteRel.Plugins.Furniture.BoardHoles.Properties.Resources.AlignBottomSS;
            this.butBottomSnap.Name = "butBottomSnap";
            this.toolTip.SetToolTip(this.butBottomSnap, resources.GetString("butBottomSnap.ToolTip"));
            this.butBottomSnap.Click += new System.EventHandler(this.butSnap_click);
            this.butBottomSnap.CheckedChanged += new System.EventHandler(this.butHorzSnap_checkedChanged);
            // 
            // grBoxPlaceBy
            // 
            this.grBoxPlaceBy.AccessibleDescription = null;
            this.grBoxPlaceBy.AccessibleName = null;
            resources.ApplyResources(this.grBoxPlaceBy, "grBoxPlaceBy");
            this.grBoxPlaceBy.BackgroundImage = null;
            this.grBoxPlaceBy.Controls.Add(this.rButPlaceInt);
            this.grBoxPlaceBy.Controls.Add(this.rButPlaceExt);
            this.grBoxPlaceBy.Controls.Add(this.rButPlaceCenter);
            this.errorProvider.SetError(this.grBoxPlaceBy, resources.GetString("grBoxPlaceBy.Error"));
            this.grBoxPlaceBy.Font = null;
            this.errorProvider.SetIconAlignment(this.grBoxPlaceBy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxPlaceBy.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grBoxPlaceBy, ((int)(resources.GetObject("grBoxPlaceBy.IconPadding"))));
            this.grBoxPlaceBy.Name = "grBoxPlaceBy";
            this.grBoxPlaceBy.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxPlaceBy, resources.GetString("grBoxPlaceBy.ToolTip"));
            // 
            // rButPlaceInt
            // 
            this.rButPlaceInt.AccessibleDescription = null;
            this.rButPlaceInt.AccessibleName = null;
            resources.ApplyResources(this.rButPlaceInt, "rButPlaceInt");
            this.rButPlaceInt.BackgroundImage = null;
            this.errorProvider.SetError(this.rButPlaceInt, resources.GetString("rButPlaceInt.Error"));
            this.rButPlaceInt.Font = null;
            this.errorProvider.SetIconAlignment(this.rButPlaceInt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButPlaceInt.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButPlaceInt, ((int)(resources.GetObject("rButPlaceInt.IconPadding"))));
            this.rButPlaceInt.Name = "rButPlaceInt";
            this.toolTip.SetToolTip(this.rButPlaceInt, resources.GetString("rButPlaceInt.ToolTip"));
            this.rButPlaceInt.CheckedChanged += new System.EventHandler(this.rButPlace_checkedChanged);
            // 
            // rButPlaceExt
            // 
            this.rButPlaceExt.AccessibleDescription = null;
            this.rButPlaceExt.AccessibleName = null;
            resources.ApplyResources(this.rButPlaceExt, "rButPlaceExt");
            this.rButPlaceExt.BackgroundImage = null;
            this.errorProvider.SetError(this.rButPlaceExt, resources.GetString("rButPlaceExt.Error"));
            this.rButPlaceExt.Font = null;
            this.errorProvider.SetIconAlignment(this.rButPlaceExt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButPlaceExt.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButPlaceExt, ((int)(resources.GetObject("rButPlaceExt.IconPadding"))));
            this.rButPlaceExt.Name = "rButPlaceExt";
            this.toolTip.SetToolTip(this.rButPlaceExt, resources.GetString("rButPlaceExt.ToolTip"));
            this.rButPlaceExt.CheckedChanged += new System.EventHandler(this.rButPlace_checkedChanged);
            // 
            // rButPlaceCenter
            // 
            this.rButPlaceCenter.AccessibleDescription = null;
            this.rButPlaceCenter.AccessibleName = null;
            resources.ApplyResources(this.rButPlaceCenter, "rButPlaceCenter");
            this.rButPlaceCenter.BackgroundImage = null;
            this.errorProvider.SetError(this.rButPlaceCenter, resources.GetString("rButPlaceCenter.Error"));
            this.rButPlaceCenter.Font = null;
            this.errorProvider.SetIconAlignment(this.rButPlaceCenter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButPlaceCenter.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButPlaceCenter, ((int)(resources.GetObject("rButPlaceCenter.IconPadding"))));
            this.rButPlaceCenter.Name = "rButPlaceCenter";
            this.toolTip.SetToolTip(this.rButPlaceCenter, resources.GetString("rButPlaceCenter.ToolTip"));
            this.rButPlaceCenter.CheckedChanged += new System.EventHandler(this.rButPlace_checkedChanged);
            // 
            // edtRightSnap
            // 
            this.edtRightSnap.AcceptsReturn = true;
            this.edtRightSnap.AccessibleDescription = null;
            this.edtRightSnap.AccessibleName = null;
            resources.ApplyResources(this.edtRightSnap, "edtRightSnap");
            this.edtRightSnap.BackgroundImage = null;
            this.errorProvider.SetError(this.edtRightSnap, resources.GetString("edtRightSnap.Error"));
            this.edtRightSnap.Font = null;
            this.errorProvider.SetIconAlignment(this.edtRightSnap, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRightSnap.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtRightSnap, ((int)(resources.GetObject("edtRightSnap.IconPadding"))));
            this.edtRightSnap.Name = "edtRightSnap";
            this.toolTip.SetToolTip(this.edtRightSnap, resources.GetString("edtRightSnap.ToolTip"));
            this.edtRightSnap.Leave += new System.EventHandler(this.edtSnap_leave);
            // 
            // edtLeftSnap
            // 
            this.edtLeftSnap.AcceptsReturn = true;
            this.edtLeftSnap.AccessibleDescription = null;
            this.edtLeftSnap.AccessibleName = null;
            resources.ApplyResources(this.edtLeftSnap, "edtLeftSnap");
            this.edtLeftSnap.BackgroundImage = null;
            this.errorProvider.SetError(this.edtLeftSnap, resources.GetString("edtLeftSnap.Error"));
            this.edtLeftSnap.Font = null;
            this.errorProvider.SetIconAlignment(this.edtLeftSnap, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtLeftSnap.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtLeftSnap, ((int)(resources.GetObject("edtLeftSnap.IconPadding"))));
            this.edtLeftSnap.Name = "edtLeftSnap";
            this.toolTip.SetToolTip(this.edtLeftSnap, resources.GetString("edtLeftSnap.ToolTip"));
            this.edtLeftSnap.Leave += new System.EventHandler(this.edtSnap_leave);
            // 
            // edtTopSnap
            // 
            this.edtTopSnap.AcceptsReturn = true;
            this.edtTopSnap.AccessibleDescription = null;
            this.edtTopSnap.AccessibleName = null;
            resources.ApplyResources(this.edtTopSnap, "edtTopSnap");
            this.edtTopSnap.BackgroundImage = null;
            this.errorProvider.SetError(this.edtTopSnap, resources.GetString("edtTopSnap.Error"));
            this.edtTopSnap.Font = null;
            this.errorProvider.SetIconAlignment(this.edtTopSnap, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtTopSnap.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtTopSnap, ((int)(resources.GetObject("edtTopSnap.IconPadding"))));
            this.edtTopSnap.Name = "edtTopSnap";
            this.toolTip.SetToolTip(this.edtTopSnap, resources.GetString("edtTopSnap.ToolTip"));
            this.edtTopSnap.Leave += new System.EventHandler(this.edtSnap_leave);
            // 
            // edtBottomSnap
            // 
            this.edtBottomSnap.AcceptsReturn = true;
            this.edtBottomSnap.AccessibleDescription = null;
            this.edtBottomSnap.AccessibleName = null;
            resources.ApplyResources(this.edtBottomSnap, "edtBottomSnap");
            this.edtBottomSnap.BackgroundImage = null;
            this.errorProvider.SetError(this.edtBottomSnap, resources.GetString("edtBottomSnap.Error"));
            this.edtBottomSnap.Font = null;
            this.errorProvider.SetIconAlignment(this.edtBottomSnap, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtBottomSnap.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtBottomSnap, ((int)(resources.GetObject("edtBottomSnap.IconPadding"))));
            this.edtBottomSnap.Name = "edtBottomSnap";
            this.toolTip.SetToolTip(this.edtBottomSnap, resources.GetString("edtBottomSnap.ToolTip"));
            this.edtBottomSnap.Leave += new System.EventHandler(this.edtSnap_leave);
            // 
            // cboPlace
            // 
            this.cboPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPlace.AccessibleDescription = null;
            this.cboPlace.AccessibleName = null;
            resources.ApplyResources(this.cboPlace, "cboPlace");
            this.cboPlace.BackgroundImage = null;
            this.errorProvider.SetError(this.cboPlace, resources.GetString("cboPlace.Error"));
            this.cboPlace.Font = null;
            this.errorProvider.SetIconAlignment(this.cboPlace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboPlace.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboPlace, ((int)(resources.GetObject("cboPlace.IconPadding"))));
            this.cboPlace.Items.AddRange(new object[] {
            resources.GetString("cboPlace.Items"),
            resources.GetString("cboPlace.Items1")});
            this.cboPlace.Name = "cboPlace";
            this.toolTip.SetToolTip(this.cboPlace, resources.GetString("cboPlace.ToolTip"));
            // 
            // lblPlace
            // 
            this.lblPlace.AccessibleDescription = null;
            this.lblPlace.AccessibleName = null;
            resources.ApplyResources(this.lblPlace, "lblPlace");
            this.errorProvider.SetError(this.lblPlace, resources.GetString("lblPlace.Error"));
            this.lblPlace.Font = null;
            this.errorProvider.SetIconAlignment(this.lblPlace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPlace.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblPlace, ((int)(resources.GetObject("lblPlace.IconPadding"))));
            this.lblPlace.Name = "lblPlace";
            this.toolTip.SetToolTip(this.lblPlace, resources.GetString("lblPlace.ToolTip"));
            // 
            // rButVert
            // 
            this.rButVert.AccessibleDescription = null;
            this.rButVert.AccessibleName = null;
            resources.ApplyResources(this.rButVert, "rButVert");
            this.rButVert.BackgroundImage = null;
            this.errorProvider.SetError(this.rButVert, resources.GetString("rButVert.Error"));
            this.rButVert.Font = null;
            this.errorProvider.SetIconAlignment(this.rButVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButVert.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButVert, ((int)(resources.GetObject("rButVert.IconPadding"))));
            this.rButVert.Name = "rButVert";
            this.toolTip.SetToolTip(this.rButVert, resources.GetString("rButVert.ToolTip"));
            this.rButVert.CheckedChanged += new System.EventHandler(this.rButDir_checkedChanged);
            // 
            // rButHorz
            // 
            this.rButHorz.AccessibleDescription = null;
            this.rButHorz.AccessibleName = null;
            resources.ApplyResources(this.rButHorz, "rButHorz");
            this.rButHorz.BackgroundImage = null;
            this.errorProvider.SetError(this.rButHorz, resources.GetString("rButHorz.Error"));
            this.rButHorz.Font = null;
            this.errorProvider.SetIconAlignment(this.rButHorz, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButHorz.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButHorz, ((int)(resources.GetObject("rButHorz.IconPadding"))));
            this.rButHorz.Name = "rButHorz";
            this.toolTip.SetToolTip(this.rButHorz, resources.GetString("rButHorz.ToolTip"));
            this.rButHorz.CheckedChanged += new System.EventHandler(this.rButDir_checkedChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // GeomStraightSawcutCtrl_1
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.grBoxSS);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "GeomStraightSawcutCtrl_1";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.grBoxSS.ResumeLayout(false);
            this.grBoxSS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.grBoxPlaceBy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}

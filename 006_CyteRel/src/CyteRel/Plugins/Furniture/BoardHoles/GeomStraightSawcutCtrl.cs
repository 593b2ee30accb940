/*
 * Edits where a straight sawcut sits on a rectangular board, using a WinForms panel, and copies
 * the same cut to and from the user's stored settings. A caller passes the board sizes with
 * setBoardParam and then the StraightSawcut with setStraightSawcut. That call fills the plane
 * combo, the snap-point radios and the offset text boxes from the cut's base point and direction.
 * Later, leave checks the focused box and getStraightSawcut writes the controls back through
 * setPlaceParam. The offsets exist only as text in the four boxes, and the checkbox and radio
 * handlers enable only the box of the checked edge in the chosen direction. The static
 * readStraightSawcut and writeStraightSawcut copy a cut to and from BoardHolesSettings.Default.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

using drarebex.ui;
using drarebex.util;
using drarebex.geom;
using fo;
using fo.Edges;

namespace CyteRel.Plugins.Furniture.BoardHoles {
	[ToolboxItem(true)]
	public class GeomStraightSawcutCtrl : UserControl {

		private static string	ERROR = foStrings.IDS_ERROR;

		private static string	VAL_BETWEEN = foStrings.ID_VAL_BETWEEN;
		private static string	AND = foStrings.IDS_AND;

		/// <summary>
		/// Board size along X, used with the left/right offsets and pt[0], and along Y, used with
		/// the top/bottom offsets and pt[1]. Both stay 0 until setBoardParam, so call it before
		/// setStraightSawcut or the offsets and range checks are measured against 0.
		/// </summary>
		private double	m_boardA = 0;
		private double	m_boardB = 0;

		#region Инициализация

		private ErrorProvider errorProvider;
		private ToolTip toolTip;

		#endregion Инициализация

		/// <summary>
		/// The cut being edited. It stays null until setStraightSawcut, and the get/set helpers
		/// below dereference it, so calling getStraightSawcut first throws NullReferenceException.
		/// </summary>
		private StraightSawcut	m_ss = null;

		#region Windows Form Designer generated code

		[Obfuscation(Exclude=true)]
		private System.ComponentModel.IContainer components;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.GroupBox grBoxSS;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButHorz;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButVert;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblPlace;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ComboBox cboPlace;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox butBottomSnap = new System.Windows.Forms.CheckBox();
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtBottomSnap;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox butTopSnap = new System.Windows.Forms.CheckBox();
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtTopSnap;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox butLeftSnap = new System.Windows.Forms.CheckBox();
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtLeftSnap;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox butRightSnap = new System.Windows.Forms.CheckBox();
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtRightSnap;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.GroupBox grBoxPlaceBy;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButPlaceCenter;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButPlaceExt;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButPlaceInt;

		/// <summary>
		/// Releases the designer's component container, which owns errorProvider and toolTip, on
		/// explicit disposal.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// setLanguage must run after InitializeComponent because it replaces the combo items the
		/// designer loaded from resources.
		/// </summary>
		public GeomStraightSawcutCtrl() {
			InitializeComponent();
			setLanguage();
		}

		/// <summary>
		/// The item order sets the index mapping used by setPlaneParam and getPlaneParam: index 0
		/// is the face plane and index 1 the back plane.
		/// </summary>
		private void setLanguage() {
			cboPlace.Items.Clear();
			cboPlace.Items.AddRange(new object[] {foStrings.IDS_FACE_PLANE, foStrings.IDS_BACK_PLANE});
		}

		#region Вызов из внешних МО.

		/// <summary>
		/// Вызывается из внешних модулей.
		///		- перед применением.
		/// </summary>
		public virtual bool leave() {
			// Only a focused TextBox is checked, through the same editLeave used on focus loss. A
			// false result means the value was out of range and focus was put back on that box.
			if (this.ActiveControl is TextBox) {
				return editLeave((TextBox)this.ActiveControl);
			}
			return true;
		}

		/// <summary>
		/// Размеры По - горизонтальной и вертикальной сторонам.
		/// </summary>
		public virtual void setBoardParam(double boardA, double boardB) {
			// Only stores the sizes and refreshes nothing on screen.
			m_boardA = boardA;
			m_boardB = boardB;
		}

		/// <summary>
		/// Параметры выборки.
		/// </summary>
		public virtual void setStraightSawcut(StraightSawcut ss) {
			// setPosParam must come before setSnapParam, because setSnapParam reads the snap-point
			// radios through getPosDelta to undo the width shift.
			if (ss == null) {
				throw new System.ApplicationException("ss == null");
			}
			m_ss = ss;
			setPlaneParam();
			setPosParam();
			setSnapParam();
		}

		/// <summary>
		/// Прочитать параметры 
		/// </summary>
		public virtual bool getStraightSawcut() {
			// Each step throws ApplicationException when its controls are in a state it does not
			// map, so true is returned only after all three have written into m_ss.
			getPlaneParam();
			getPosParam();
			getSnapParam();
			return true;
		}

		#endregion

		#region Параметры выборки

		/// <summary>
		/// Получить позицию
		/// </summary>
		private void getPlaneParam() {
			// A SelectedIndex of -1, meaning nothing is chosen, falls to the default case and
			// throws.
			switch (cboPlace.SelectedIndex) {
				case 0:
					m_ss.BoardSide = BoardSideEnum.FacePlane;
					return;
				case 1:
					m_ss.BoardSide = BoardSideEnum.BackPlane;
					return;
				default:
					throw new System.ApplicationException("Unknown selected index");
			}
		}

		/// <summary>
		/// Отобразить положение выборки.
		/// </summary>
		private void setPlaneParam() {
			// Any BoardSide other than the two listed throws instead of leaving the combo
			// unselected.
			if (m_ss.BoardSide == BoardSideEnum.FacePlane) {
				cboPlace.SelectedIndex = 0;
			} else if (m_ss.BoardSide == BoardSideEnum.BackPlane) {
				cboPlace.SelectedIndex = 1;
			} else {
				throw new System.ApplicationException("Add new BoardSideEnum constants");
			}
		}

		/// <summary>
		/// Отобразить точку привязки
		/// </summary>
		private void setPosParam() {
			// SnapPoint 3 selects rButPlaceCenter, 1 selects rButPlaceExt and 2 selects
			// rButPlaceInt. getPosParam uses the same mapping in reverse, and any other value
			// throws.
			int snap = m_ss.SnapPoint;

			if (snap == 3) {
				rButPlaceCenter.Checked = true;
			} else if (snap == 1) {
				rButPlaceExt.Checked = true;
			} else if (snap == 2) {
				rButPlaceInt.Checked = true;
			} else {
				throw new System.ApplicationException("Add new SawcutSnapEnum constants");
			}
		}

		/// <summary>
		/// Получить выбранную точку привязки.
		/// </summary>
		private void getPosParam() {
			if (rButPlaceCenter.Checked) {
				m_ss.SnapPoint = 3;
			} else if (rButPlaceExt.Checked) {
				m_ss.SnapPoint = 1;
			} else if (rButPlaceInt.Checked) {
				m_ss.SnapPoint = 2;
			} else {
				throw new System.ApplicationException("Add new SawcutSnapEnum constants");
			}
		}

		/// <summary>
		/// Смещение ширины выборки
		/// </summary>
		private double getPosDelta() {
			// The shift is half the perimeter of the form's start-end contour, signed by the snap
			// radio. A perimeter of 8 gives -4 for rButPlaceExt, +4 for rButPlaceInt and 0 for the
			// center. With no GeomForm the shift is 0 whatever radio is checked. getSnapParam adds
			// this shift and setSnapParam subtracts it, which keeps the two inverse.
			if (m_ss.GeomForm == null) {
				return 0.0;
			}
			double delta = m_ss.GeomForm.getStartEndPointContour().getPerimeter();
			if (rButPlaceExt.Checked) {
				return -delta/2.0;
			} else if (rButPlaceInt.Checked) {
				return delta/2.0;
			} else if (rButPlaceCenter.Checked) {
				return 0.0;
			} else {
				throw new System.ApplicationException("Add new SawcutSnapEnum constants");
			}
		}

		/// <summary>
		/// Получить выбранную привязку.
		/// </summary>
		private void getSnapParam() {
			// Builds a fresh base point and an axis-aligned direction, leaving the other
			// coordinates 0. For horizontal, dir is (1,0,0) and y is BottomSnap + width, or
			// m_boardB - TopSnap - width when measuring from the top. For example, m_boardB 600,
			// TopSnap 100 and width 4 give y 496. Vertical does the same along x, using m_boardA
			// and the left/right boxes.
			double[] dir, pt;
			double width;

			double[]	boardDir = new double[3];
			dir = boardDir;

			double[]	point = new double[3];
			pt = point;
			width = getPosDelta();

			if (rButHorz.Checked) {
				dir[0] = 1.0;
				if (butBottomSnap.Checked) {
					pt[1] = BottomSnap + width;
				} else if (butTopSnap.Checked) {
					pt[1] = m_boardB - TopSnap - width;
				}
				else {
					throw new System.ApplicationException("Unknown Horizontal snap button");
				}
			} else if (rButVert.Checked) {
				dir[1] = 1.0;
				if (butLeftSnap.Checked) {
					pt[0] = LeftSnap + width;
				} else if (butRightSnap.Checked) {
					pt[0] = m_boardA - RightSnap - width;
				} else {
					throw new System.ApplicationException("Unknown Vertical snap button");
				}
			} else {
				throw new System.ApplicationException("Unknown direction radio button");
			}

			m_ss.setPlaceParam(pt, dir);
		}

		/// <summary>
		/// Получить минимальный ассиметричный угол между заданными векторами.
		/// </summary>
		/// <returns>Угол в диапазоне 0 - Pi/2</returns>
		private double getMinimumAng(double cos1, double cos2) {
			// Math.Acos gives 0..π, and any angle above π/2 is folded back, so each value is the
			// angle to the nearer end of its axis. Cosines that are negatives of each other, as
			// for X and -X, fold to the same angle: 0.6 and -0.6 give 0.927 and 2.214 rad, and
			// both end at 0.927.
			double ang1, ang2;
			ang1 = Math.Acos(cos1);
			ang2 = Math.Acos(cos2);
			if (ang1 > Math.PI/2.0) {
				ang1 = Math.PI - ang1;
			}
			if (ang2 > Math.PI/2.0) {
				ang2 = Math.PI - ang2;
			}
			return Math.Min(ang1, ang2);
		}

		/// <summary>
		/// Отображить конкретную привязку.
		/// </summary>
		private void setSnapParam() {

			// вычисление положения и размера выборки
			double[]	dir = m_ss.getDirrection();
			double[]	pt = m_ss.getBasePoint();
			double[]		X, mX, Y, mY;
			// Unit axes and their negatives. Their dot products with dir are cosines only when dir
			// has unit length.
			double[] dX = new double[]{1,0,0};
			X = dX;
			double[] dmX = new double[]{-1,0,0};
			mX = dmX;
			double[] dY = new double[]{0,1,0};
			Y = dY;
			double[] dmY = new double[]{0,-1,0};
			mY = dmY;

			double	cosX, cosmX, maxCosX;
			cosX = Vectmatr.Vdot(dir, X);
			cosmX = Vectmatr.Vdot(dir, mX);
			maxCosX = getMinimumAng(cosX, cosmX);

			double	cosY, cosmY, maxCosY;
			cosY = Vectmatr.Vdot(dir, Y);
			cosmY = Vectmatr.Vdot(dir, mY);
			maxCosY = getMinimumAng(cosY, cosmY);

			double	maxWidEtalone, maxHeiEtalone;
			maxWidEtalone = m_boardA / 2.0;
			maxHeiEtalone = m_boardB / 2.0;

			double width = getPosDelta();

			// A larger angle to Y than to X means dir lies nearer the X axis, so the cut is shown
			// as horizontal; equal angles choose vertical. For dir (0.6,0.8,0), the angle to X is
			// 0.927 and to Y is 0.644, so the vertical branch runs.
			if (maxCosY > maxCosX) {
				LeftSnap = BoardHolesSettings.Default.SawCutLeftSnap;
				RightSnap = BoardHolesSettings.Default.SawCutRightSnap;
				butLeftSnap.Checked = true;
				// The offset is measured from the edge nearer the base point. Above half the
				// height it is taken from the top as m_boardB - (y + width); otherwise from the
				// bottom as y - width. For example, m_boardB 600, y 450 and width 0 give 150 from
				// the top. A result of 0 or less falls back to the saved top and bottom values.
				// Otherwise both boxes get the same number.
				if (pt[1] > maxHeiEtalone) {
					double val = m_boardB - (pt[1] + width);
					if (val <= 0.0) {
						TopSnap = BoardHolesSettings.Default.SawCutTopSnap;
						BottomSnap = BoardHolesSettings.Default.SawCutBottomSnap;
					} else {
						TopSnap = BottomSnap = Round.roundDouble(val, 1);
					}
					butTopSnap.Checked = true;
				} else {
					double val = pt[1] - width;
					if (val <= 0.0) {
						TopSnap = BoardHolesSettings.Default.SawCutTopSnap;
						BottomSnap = BoardHolesSettings.Default.SawCutBottomSnap;
					} else {
						TopSnap = BottomSnap = Round.roundDouble(val, 1);
					}
					butBottomSnap.Checked = true;
				}
				rButHorz.Checked = true;
			} else {
				// In the vertical branch the top/bottom pair comes from saved settings with bottom
				// checked, and the x offset is found the same way against m_boardA.
				TopSnap = BoardHolesSettings.Default.SawCutTopSnap;
				BottomSnap = BoardHolesSettings.Default.SawCutBottomSnap;
				butBottomSnap.Checked = true;
				if (pt[0] > maxWidEtalone) {
					double val = m_boardA - (pt[0] + width);
					if (val <= 0.0) {
						LeftSnap = BoardHolesSettings.Default.SawCutLeftSnap;
						RightSnap = BoardHolesSettings.Default.SawCutRightSnap;
					} else {
						LeftSnap = RightSnap = Round.roundDouble(val, 1);
					}
					butRightSnap.Checked = true;
				} else {
					double val = pt[0] - width;
					if (val <= 0.0) {
						LeftSnap = BoardHolesSettings.Default.SawCutLeftSnap;
						RightSnap = BoardHolesSettings.Default.SawCutRightSnap;
					} else {
						LeftSnap = RightSnap = Round.roundDouble(val, 1);
					}
					butLeftSnap.Checked = true;
				}
				rButVert.Checked = true;
			}

			// Both direction handlers are called directly because setting Checked to the value it
			// already has raises no CheckedChanged. Without these calls the enabled state of the
			// checkboxes and boxes would not be refreshed.
			rButDir_checkedChanged(rButHorz, EventArgs.Empty);
			rButDir_checkedChanged(rButVert, EventArgs.Empty);
		}

		#endregion

		#region Предопределенные привязки сверления

		/// <summary>
		/// The four offset properties only read and write their text boxes, and each getter yields
		/// NaN when the text does not parse.
		/// </summary>
		private double LeftSnap {
			get {
				return getEditValue(edtLeftSnap);
			}
			set {
				setEditValue(edtLeftSnap, value);
			}
		}
				
		private double RightSnap {
			get {
				return getEditValue(edtRightSnap);
			}
			set {
				setEditValue(edtRightSnap, value);
			}
		}

		private double TopSnap {
			get {
				return getEditValue(edtTopSnap);
			}
			set {
				setEditValue(edtTopSnap, value);
			}
		}
		
		private double BottomSnap {
			get {
				return getEditValue(edtBottomSnap);
			}
			set {
				setEditValue(edtBottomSnap, value);
			}
		}
		
		/// <summary>
		/// Прочитать значение в TextBox
		/// </summary>
		private double getEditValue(TextBox edt) {
			// The text may be an arithmetic expression for ArithmeticParser. The result is rounded
			// to one decimal, and any exception leaves NaN.
			double result = double.NaN;
			try {
				ArithmeticParser p = new ArithmeticParser();
				result = p.Parse(edt.Text);
				result = Round.roundDouble(result, 1);
			} catch (Exception) {}
			return result;
		}

		/// <summary>
		/// Formats to one decimal using the separator that Round.delimeter() returns.
		/// </summary>
		private void setEditValue(TextBox edt, double val) {
			edt.Text = Round.round(val, 1, Round.delimeter());
		}

		/// <summary>
		/// A disabled box also gets the InactiveBorder background, so it looks distinct from the
		/// editable one.
		/// </summary>
		private void setEditEnabled(TextBox edt, bool enabled) {
			edt.BackColor = enabled ? SystemColors.Window : SystemColors.InactiveBorder;
			edt.Enabled = enabled;
		}

		/// <summary>
		/// The allowed range is 0..max inclusive. An empty string means the value is valid; any
		/// other result is the error text that errorProvider shows.
		/// </summary>
		private string getSnapMessage(double val, double max) {
			if (val < 0.0 || val > max) {
				return VAL_BETWEEN + Round.round(0.0, 1) + AND + Round.round(max, 1);
			}
			return String.Empty;
		}

		/// <summary>
		/// Проверка значения edt при потере фокуса.
		/// </summary>
		private bool editLeave(TextBox edt) {

			// Zero, negative or unparsable input leaves val at -1, which getSnapMessage rejects,
			// so only positive offsets pass. Positive values are rounded to one decimal: 12.36
			// becomes (12.41*10)=124.1, truncated to 124, giving 12.4. On failure, focus returns
			// to the box with its text selected and false is returned. On success, the text is
			// rewritten and the value is stored in BoardHolesSettings.Default without calling
			// Save. The error icon is set or cleared either way.
			if (edt == null) {
				return false;
			}

			string		text = edt.Text;
			double		val = -1.0;
			ArithmeticParser	parser = new ArithmeticParser();
			double retVal = parser.Parse(text);
			if (!Double.IsNaN(retVal) && (retVal > 0.0)) {
				val = (int)((retVal + 0.05) * 10.0) / 10.0;
			}

			string		msg = string.Empty;

			if (edt == edtLeftSnap || edt == edtRightSnap) {
				msg = getSnapMessage(val, m_boardA);
			} else if (edt == edtTopSnap || edt == edtBottomSnap) {
				msg = getSnapMessage(val, m_boardB);
			}

			bool leave = true;
			if (!string.IsNullOrEmpty(msg)) {
				this.ActiveControl = edt;
				edt.SelectAll();
				leave = false;
			} else {
				edt.Text = Round.round(val, 1, Round.delimeter());
				if (edt == edtLeftSnap) {
					BoardHolesSettings.Default.SawCutLeftSnap = val;
				} else if (edt == edtRightSnap) {
					BoardHolesSettings.Default.SawCutRightSnap = val;
				} else if (edt == edtTopSnap) {
					BoardHolesSettings.Default.SawCutTopSnap = val;
				} else if (edt == edtBottomSnap) {
					BoardHolesSettings.Default.SawCutBottomSnap = val;
				}
			}
			errorProvider.SetError(edt, msg);

			return leave;
		}

		/// <summary>
		/// The Leave handler of all four offset boxes. Its result is dropped, so a rejected value
		/// only keeps focus and shows the error icon.
		/// </summary>
		private void edtSnap_leave(object source, EventArgs e) {
			editLeave(source as TextBox);
		}

		/// <summary>
		/// Изменение снапа от верха/до низа.
		/// </summary>
		private void butHorzSnap_checkedChanged(object source, EventArgs e) {
			// Makes the bottom/top pair act like radio buttons. Only a checked box acts: it
			// enables its own edit, disables the other, and unchecks the other box. That
			// unchecking raises this handler again for the other box, which returns at once
			// because it is no longer checked.
			CheckBox but = source as CheckBox;
			if ((but == null) || (!but.Checked)) {
				return;
			}

			CheckBox otherSnap;
			if (but == butBottomSnap) {
				setEditEnabled(edtBottomSnap, true);
				setEditEnabled(edtTopSnap, false);
				otherSnap = butTopSnap;
			} else if (but == butTopSnap) {
				setEditEnabled(edtBottomSnap, false);
				setEditEnabled(edtTopSnap, true);
				otherSnap = butBottomSnap;
			} else {
				throw new System.ApplicationException("Unknown Horizontal snap button");
			}
			otherSnap.Checked = false;
		}

		/// <summary>
		/// Изменить снап от левой до правой.
		/// </summary>
		private void butVertSnap_checkedChanged(object source, EventArgs e) {
			// The same pairing for left and right. rButDir_checkedChanged also calls it with each
			// box to reapply the enabled edits after the direction changes.
			CheckBox but = source as CheckBox;
			if ((but == null) || (!but.Checked)) {
				return;
			}

			CheckBox otherSnap;
			if (but == butLeftSnap) {
				setEditEnabled(edtLeftSnap, true);
				setEditEnabled(edtRightSnap, false);
				otherSnap = butRightSnap;
			} else if (but == butRightSnap) {
				setEditEnabled(edtLeftSnap, false);
				setEditEnabled(edtRightSnap, true);
				otherSnap = butLeftSnap;
			} else {
				throw new System.ApplicationException("Unknown Vertical snap button");
			}

			otherSnap.Checked = false;
		}

		/// <summary>
		/// Выбор какого-либо снапа
		/// </summary>
		private void butSnap_click(object source, EventArgs e) {
			// Clicking a checked box unchecks it before Click is raised, so checking it again here
			// keeps one box of each pair selected.
			CheckBox but = source as CheckBox;
			if ((but != null) && (!but.Checked)) {
				but.Checked = true;
			}
		}

		#endregion

		#region Предопределенные направления выборки

		/// <summary>
		/// Выбор направления с-ки 
		/// </summary>
		private void rButDir_checkedChanged(object source, EventArgs e) {

			// The cast throws for any source that is not a RadioButton. When a direction is
			// checked, its two snap checkboxes are enabled and both pair handlers run, so only the
			// checked box's edit becomes editable. When it is unchecked, both edits for that
			// direction are disabled.
			RadioButton but = (RadioButton)source;
			bool	enabled = but.Checked;

			if (but == rButHorz) {
				// горизонтальные привязки.
				butTopSnap.Enabled = enabled;
				butBottomSnap.Enabled = enabled;
				if (enabled) {
					butHorzSnap_checkedChanged(butTopSnap, e);
					butHorzSnap_checkedChanged(butBottomSnap, e);
				} else {
					setEditEnabled(edtTopSnap, false);
					setEditEnabled(edtBottomSnap, false);
				}
			} else if (but == rButVert) {
				// вертикальные привязки.
				butLeftSnap.Enabled = enabled;
				butRightSnap.Enabled = enabled;
				if (enabled) {
					butVertSnap_checkedChanged(butLeftSnap, e);
					butVertSnap_checkedChanged(butRightSnap, e);
				} else {
					setEditEnabled(edtLeftSnap, false);
					setEditEnabled(edtRightSnap, false);
				}
			} else {
				throw new System.ApplicationException("Unknown direction radio button");
			}
		}

		/// <summary>
		/// Изменить тип позиционирования.
		/// </summary>
		private void rButPlace_checkedChanged(object source, EventArgs e) {

			// Only swaps the four snap checkbox images to match the chosen snap point. Offsets are
			// not recalculated here; getPosDelta reads these radios when values are read or
			// written.
			if (rButPlaceCenter.Checked) {
				butBottomSnap.Image = Properties.Resources.AlignBottomSS;
				butTopSnap.Image = Properties.Resources.AlignTopSS;
				butLeftSnap.Image = Properties.Resources.AlignLeftSS;
				butRightSnap.Image = Properties.Resources.AlignRightSS;
			} else if (rButPlaceExt.Checked) {
				butBottomSnap.Image = Properties.Resources.AlignBottomExtSS;
				butTopSnap.Image = Properties.Resources.AlignTopExtSS;
				butLeftSnap.Image = Properties.Resources.AlignLeftExtSS;
				butRightSnap.Image = Properties.Resources.AlignRightExtSS;
			} else if (rButPlaceInt.Checked) {
				butBottomSnap.Image = Properties.Resources.AlignBottomIntSS;
				butTopSnap.Image = Properties.Resources.AlignTopIntSS;
				butLeftSnap.Image = Properties.Resources.AlignLeftIntSS;
				butRightSnap.Image = Properties.Resources.AlignRightIntSS;
			} else {
				throw new System.ApplicationException("Add new SawcutSnapEnum constants");
			}
		}

		#endregion

		#region Сохранение в настройках пользователя

		/// <summary>
		/// Прочитать параметры выборки из параметров пользователя.
		/// </summary>
		public static void readStraightSawcut(StraightSawcut ss, EdgeSlot root) {
			// Fills ss from the saved settings. The point and direction arrays returned by ss are
			// overwritten and passed back through setPlaceParam. The geometric form is looked up
			// by its saved name under root; an empty name or a failed lookup leaves ss.GeomForm
			// unchanged.
			ss.Name = BoardHolesSettings.Default.SawcutName;
			ss.BoardSide = BoardHolesSettings.Default.SawcutBoardSide;
			ss.SnapPoint = BoardHolesSettings.Default.SawcutSnapPoint;
			ss.SawcutLength = BoardHolesSettings.Default.SawcutLength;

			double[]	pt = ss.getBasePoint();
			pt[0] = BoardHolesSettings.Default.SawcutBasepointX;
			pt[1] = BoardHolesSettings.Default.SawcutBasepointY;
			pt[2] = BoardHolesSettings.Default.SawcutBasepointZ;
			double[]	dir = ss.getDirrection();
			dir[0] = BoardHolesSettings.Default.SawcutDirX;
			dir[1] = BoardHolesSettings.Default.SawcutDirY;
			dir[2] = BoardHolesSettings.Default.SawcutDirZ;
			ss.setPlaceParam(pt, dir);

			string	formName = BoardHolesSettings.Default.SawcutGeomFormName;
			if (!string.IsNullOrEmpty(formName)) {
				EdgeSlot	form = (EdgeSlot)root.find(formName, null);
				if (form != null) {
					ss.GeomForm = form;
				}
			}
		}

		/// <summary>
		/// Записать параметры выборки для отображения по умолчанию.
		/// </summary>
		public static void writeStraightSawcut(StraightSawcut ss) {
			// Writes the same keys that readStraightSawcut reads, with an empty form name when ss
			// has no GeomForm, and Save persists them. A null ss writes nothing.
			if (ss == null) {
				return;
			}
			BoardHolesSettings.Default.SawcutName = ss.Name;
			BoardHolesSettings.Default.SawcutBoardSide = (int)ss.BoardSide;
			BoardHolesSettings.Default.SawcutSnapPoint = ss.SnapPoint;
			BoardHolesSettings.Default.SawcutLength = ss.SawcutLength;

			double[]	pt = ss.getBasePoint();
			BoardHolesSettings.Default.SawcutBasepointX = pt[0];
			BoardHolesSettings.Default.SawcutBasepointY = pt[1];
			BoardHolesSettings.Default.SawcutBasepointZ = pt[2];
			pt = ss.getDirrection();
			BoardHolesSettings.Default.SawcutDirX = pt[0];
			BoardHolesSettings.Default.SawcutDirY = pt[1];
			BoardHolesSettings.Default.SawcutDirZ = pt[2];

			string	formName = string.Empty;
			if (ss.GeomForm != null) {
				formName = ss.GeomForm.Name;
			}
			BoardHolesSettings.Default.SawcutGeomFormName = formName;

			BoardHolesSettings.Default.Save();
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Besides layout and resources, this wires the event flow. Each snap checkbox goes to
		/// butSnap_click and to its horizontal or vertical CheckedChanged handler, and each offset
		/// box's Leave goes to edtSnap_leave. The direction radios go to rButDir_checkedChanged and
		/// the snap-point radios to rButPlace_checkedChanged.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeomStraightSawcutCtrl));
			this.grBoxSS = new System.Windows.Forms.GroupBox();
			this.butRightSnap = new System.Windows.Forms.CheckBox();
			this.butLeftSnap = new System.Windows.Forms.CheckBox();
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
			this.grBoxSS.Controls.Add(this.butRightSnap);
			this.grBoxSS.Controls.Add(this.butLeftSnap);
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
			this.cboPlace.AccessibleDescription = null;
			this.cboPlace.AccessibleName = null;
			resources.ApplyResources(this.cboPlace, "cboPlace");
			this.cboPlace.BackgroundImage = null;
			this.cboPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
			// GeomStraightSawcutCtrl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.grBoxSS);
			this.errorProvider.SetError(this, resources.GetString("$this.Error"));
			this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
			this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
			this.Name = "GeomStraightSawcutCtrl";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.grBoxSS.ResumeLayout(false);
			this.grBoxSS.PerformLayout();
			this.grBoxPlaceBy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

	}
}

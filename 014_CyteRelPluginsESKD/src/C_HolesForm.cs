/*
 * Runs a dialog for choosing a centre-hole form, its diameter pair and drawing options, then
 * exposes the choices through internal properties after it closes with OK. Each form button loads
 * a slice of one table in mD into the two diameter combos. Picking an index in either combo
 * mirrors it into the other and refreshes the cone angle, the hole label and the minimum length.
 * The integer _state records the current form, and every switch uses it to choose a table and a
 * row offset. Settings are read from C_HolesSettings at construction and written back by
 * butFinish_click, and rotation edits redraw a small outline preview.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using bCAD_Controls;

using drarebex.util;

using CyteRel.Works.Core;
using CyteRel.Plugins.ESKD.C_Holes;

namespace CyteRel.Plugins.ESKD
{
	/// <summary>
	/// Summary description for C_HolesForm.
	/// </summary>
	public partial class C_HolesForm: CyteRel.WinApp.ErrorHandlingForm
	{
		/// <summary>
		/// The preview outline is laid out on an 88-unit grid centred on (44,44). Its first and
		/// last points coincide so the polygon closes. cSP is a buffer of the same length that
		/// drawPreview overwrites with rotated copies.
		/// </summary>
		public C_HolesForm(int page)
			: base()
		{
			// Required for Windows Form Designer support
			sP = new Point[8] { new Point(16, 44), new Point(29, 31), new Point(48, 31), new Point(72, 17),
				new Point(72, 71), new Point(48, 57), new Point(29, 57), new Point(16, 44) };
			cSP = new Point[]{new Point(),new Point(),new Point(),new Point(),
					new Point(),new Point(),new Point(),new Point()};
			// Order matters here. The controls must exist before loadAData fills the combos.
			// loadAData must also run before readAppINI, because _state already starts at 1, so
			// restoring form A through rButA_click does nothing and relies on this earlier load.
			InitializeComponent();
			loadAData();
			readAppINI();
			tabCtrl.SelectedIndex = page;
			this.DialogResult = DialogResult.None;
		}
		/// <summary>
		/// Holds the hole tables, which the switches below read by combo index plus a per-form
		/// offset.
		/// </summary>
		public C_HolesData mD = new C_HolesData();
		private int _cboEnter = 1;
		/// <summary>
		/// Form codes are 1 A, 2 B, 3 C, 4 E, 5 F, 6 H, 7 P, 8 R and 9 T; only 5, 6 and 7 enable
		/// the length field.
		/// </summary>
		private int _state = 1;
		/// <summary>
		/// Lower bound for the length field. loadEdtL sets it for forms F, H and P, and it keeps
		/// its last value for the other forms.
		/// </summary>
		private float _lmin = 0;
		private String _name = String.Empty;
		private double _angle = 0; //угол поворота детали
		private double _step = 90; //шаг поворота по часовой стрелке
		private double lineWidth = 1; //толщина линии контура детали
		private Point[] sP;//массив начальных координат окружности контура детали
		private Point[] cSP;//массив текущих координат окружности контура детали
		/// <summary>
		/// Clearing both lists drops their selection, so the later SelectedIndex = 0 in each load
		/// method raises cboD_selectedIndexChanged. That handler then sets cboD1, the label and the
		/// length.
		/// </summary>
		private void cboBeginUpdate()
		{
			cboD.BeginUpdate();
			cboD1.BeginUpdate();
			cboD.Items.Clear();
			cboD1.Items.Clear();
		}
		private void cboEndUpdate()
		{
			cboD.EndUpdate();
			cboD1.EndUpdate();
		}
		private void loadAData()
		{
			cboBeginUpdate();
			// Row i feeds item i of both combos, so for form A the combo index equals the table
			// row and setTipCurCh uses it without an offset.
			foreach(var tABT in mD.tABT) {
				cboD.Items.Add((float)tABT.d);
				cboD1.Items.Add((float)tABT.d1);
			}
			edtAlfa.Text = "60.0";
			cboD.SelectedIndex = 0;
			lblFN.Text = mD.name_Hole[0];
			cboEndUpdate();
		}
		/// <summary>
		/// The guard skips reloading when this form is already current, so a repeat click keeps the
		/// chosen diameter. Resetting _cboEnter to 1 lets the coming cboD selection drive cboD1.
		/// </summary>
		private void rButA_click(object sender, EventArgs e)
		{
			if (_state != 1) {
				rButA.Checked = true;
				_state = 1;
				edtL.Enabled = false;
				_cboEnter = 1;
				loadAData();
			}
		}
		private void loadBData()
		{
			cboBeginUpdate();
			// Rows 0 and 1 are skipped, so combo index k maps to table row k + 2; setTipCurCh
			// applies the same +2 offset for form B.
			for (int i = 2; i < mD.tABT.Length; i++) {
				var item = mD.tABT[i];
				cboD.Items.Add((float)item.d);
				cboD1.Items.Add((float)item.d2);
			}
			edtAlfa.Text = "60.0";
			cboD.SelectedIndex = 0;
			lblFN.Text = mD.name_Hole[1];
			cboEndUpdate();
		}
		private void rButB_click(object sender, EventArgs e)
		{
			if (_state != 2) {
				rButB.Checked = true;
				_state = 2;
				edtL.Enabled = false;
				_cboEnter = 1;
				loadBData();
			}
		}
		private void loadCData()
		{
			cboBeginUpdate();
			foreach(var tCE in mD.tCE) {
				cboD.Items.Add((float)tCE.d);
				cboD1.Items.Add((float)tCE.d1);
			}
			edtAlfa.Text = "75.0";
			cboD.SelectedIndex = 0;
			lblFN.Text = mD.name_Hole[3];
			cboEndUpdate();
		}
		private void rButC_click(object sender, EventArgs e)
		{
			if (_state != 3) {
				rButC.Checked = true;
				_state = 3;
				edtL.Enabled = false;
				_cboEnter = 1;
				loadCData();
			}
		}
		private void loadEData()
		{
			cboBeginUpdate();
			foreach(var tCE in mD.tCE) {
				cboD.Items.Add((float)tCE.d);
				cboD1.Items.Add((float)tCE.d2);
			}
			edtAlfa.Text = "75.0";
			cboD.SelectedIndex = 0;
			lblFN.Text = mD.name_Hole[4];
			cboEndUpdate();
		}
		private void rButE_click(object sender, EventArgs e)
		{
			if (_state != 4) {
				rButE.Checked = true;
				_state = 4;
				edtL.Enabled = false;
				_cboEnter = 1;
				loadEData();
			}
		}
		private void loadHData()
		{
			cboBeginUpdate();
			// Row 0 is skipped, so combo index k is row k + 1, and loadEdtAlfa, setTipCurCh and
			// loadEdtL all add 1 for state 6. No cone angle is set here; loadEdtAlfa reads it from
			// the row instead.
			for (int i = 1; i < mD.tFH.Length; i++) {
				var item =  mD.tFH[i];
				cboD.Items.Add((float)item.d);
				cboD1.Items.Add((float)item.d3);
			}
			cboD.SelectedIndex = 0;
			lblFN.Text = mD.name_Hole[7];
			cboEndUpdate();
		}
		private void rButH_click(object sender, EventArgs e)
		{
			if (_state != 6) {
				rButH.Checked = true;
				_state = 6;
				edtL.Enabled = true;
				_cboEnter = 1;
				loadHData();
			}
		}
		private void loadPData()
		{
			cboBeginUpdate();
			foreach(var tP in mD.tP) {
				cboD.Items.Add((float)tP.d);
				cboD1.Items.Add((float)tP.d3);
			}
			edtAlfa.Text = "60.0";
			cboD.SelectedIndex = 0;
			lblFN.Text = mD.name_Hole[8];
			cboEndUpdate();
		}
		private void rButP_click(object sender, EventArgs e)
		{
			if (_state != 7) {
				rButP.Checked = true;
				_state = 7;
				edtL.Enabled = true;
				_cboEnter = 1;
				loadPData();
			}
		}
		private void loadTData()
		{
			cboBeginUpdate();
			// Form T uses rows 6 through Length - 5, so combo index k is row k + 6, matching
			// setTipCurCh. For example, a 14-row table yields rows 6 to 9, which is four items.
			for (int i = 6; i < (mD.tABT.Length - 4); i++) {
				var item = mD.tABT[i];
				cboD.Items.Add((float)item.d);
				cboD1.Items.Add((float)item.d3);
			}
			edtAlfa.Text = "60.0";
			cboD.SelectedIndex = 0;
			lblFN.Text = mD.name_Hole[2];
			cboEndUpdate();
		}
		private void rButT_click(object sender, EventArgs e)
		{
			if (_state != 9) {
				rButT.Checked = true;
				_state = 9;
				edtL.Enabled = false;
				_cboEnter = 1;
				loadTData();
			}
		}
		private void loadRData()
		{
			cboBeginUpdate();
			foreach(var tR in mD.tR) {
				cboD.Items.Add((float)tR.d);
				cboD1.Items.Add((float)tR.d1);
			}
			cboD.SelectedIndex = 0;
			edtAlfa.Text = "60.0";
			lblFN.Text = mD.name_Hole[5];
			cboEndUpdate();
		}
		private void rButR_click(object sender, EventArgs e)
		{
			if (_state != 8) {
				rButR.Checked = true;
				_state = 8;
				edtL.Enabled = false;
				_cboEnter = 1;
				loadRData();
			}
		}
		private void loadFData()
		{
			cboBeginUpdate();
			// Form F uses every tFH row with no offset, and fills the second combo from d2 where
			// form H uses d3.
			foreach(var tFH in mD.tFH) {
				cboD.Items.Add((float)tFH.d);
				cboD1.Items.Add((float)tFH.d2);
			}
			cboD.SelectedIndex = 0;
			lblFN.Text = mD.name_Hole[6];
			cboEndUpdate();
		}
		private void rButF_click(object sender, EventArgs e)
		{
			if (_state != 5) {
				rButF.Checked = true;
				_state = 5;
				edtL.Enabled = true;
				_cboEnter = 1;
				loadFData();
			}
		}
		/// <summary>
		/// Settings are saved before closing, so the next dialog opens on the same form, diameter,
		/// view and rotation.
		/// </summary>
		private void butFinish_click(object sender, EventArgs e)
		{
			saveAppINI();
			CloseForm(DialogResult.OK);
		}
		private void readAppINI()
		{
			rButMain.Checked = C_HolesSettings.Default.MainView;
			cboScale.SelectedIndex = C_HolesSettings.Default.Scale;
			_angle = C_HolesSettings.Default.Angle;
			_step = C_HolesSettings.Default.StepAngle;
			lineWidth = C_HolesSettings.Default.LineWidth;
			toEdit();
			btnColor.ColorNumber = C_HolesSettings.Default.Color;
			// Each branch calls a click handler directly with a null sender; the handlers shown
			// never read their arguments.
			switch (C_HolesSettings.Default.State) {
				case 1:
					rButA_click(null, EventArgs.Empty);
					break;
				case 2:
					rButB_click(null, EventArgs.Empty);
					break;
				case 3:
					rButC_click(null, EventArgs.Empty);
					break;
				case 4:
					rButE_click(null, EventArgs.Empty);
					break;
				case 5:
					rButF_click(null, EventArgs.Empty);
					break;
				case 6:
					rButH_click(null, EventArgs.Empty);
					break;
				case 7:
					rButP_click(null, EventArgs.Empty);
					break;
				case 8:
					rButR_click(null, EventArgs.Empty);
					break;
				case 9:
					rButT_click(null, EventArgs.Empty);
					break;
				default:
					rButA_click(null, new EventArgs());
					break;
			}
			// The saved diameter index is applied only when it is less than the number of items
			// in the newly loaded list.
			if (cboD.Items.Count > C_HolesSettings.Default.DiameterNumber) {
				cboD.SelectedIndex = C_HolesSettings.Default.DiameterNumber;
			}
			// This overwrites the minimum length that loadEdtL just wrote with the stored value.
			// It runs even for forms whose length field is disabled.
			edtL.Text = C_HolesSettings.Default.Length.ToString();
			chBoxName.Checked = C_HolesSettings.Default.NameBlock;
		}
		private void saveAppINI()
		{
			C_HolesSettings.Default.AutoWidth = edtLW.Enabled;
			C_HolesSettings.Default.MainView = rButMain.Checked;
			C_HolesSettings.Default.Scale = cboScale.SelectedIndex;
			C_HolesSettings.Default.Angle = _angle;
			C_HolesSettings.Default.StepAngle = _step;
			C_HolesSettings.Default.LineWidth = lineWidth;
			C_HolesSettings.Default.Color = btnColor.ColorNumber;
			C_HolesSettings.Default.State = _state;
			C_HolesSettings.Default.DiameterNumber = cboD.SelectedIndex;
			C_HolesSettings.Default.Length = drarebex.DigitalParser.ParseDouble(edtL.Text);
			C_HolesSettings.Default.NameBlock = chBoxName.Checked;
			C_HolesSettings.Default.Save();
		}
		
		
		private void CloseForm(DialogResult result)
		{
			DialogResult = result;
			Close();
		}
		#region C_HolesForm_Events
		/// <summary>
		/// Escape closes the dialog with Cancel and reports the key as not handled; every other key
		/// goes to the base class.
		/// </summary>
		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			if (keyData == Keys.Escape)
				CloseForm(DialogResult.Cancel);
			else
				return base.ProcessDialogKey(keyData);
			return false;
		}
		/// <summary>
		/// Only forms F and H take their cone angle from the table row. The other forms keep the
		/// fixed text set by their load method.
		/// </summary>
		private void loadEdtAlfa()
		{
			int index = cboD.SelectedIndex;
			switch (_state) {
				case 5:
					edtAlfa.Text = "" + mD.tFH[index].alfa;
					break;
				case 6:
					edtAlfa.Text = "" + mD.tFH[index + 1].alfa;
					break;
				default:
					return;
			}
		}
		private string convertFloatToString(float value_Renamed)
		{
			if ((((int)value_Renamed) < value_Renamed))
				return "" + value_Renamed;
			else
				return "" + value_Renamed;
		}

		/// <summary>
		/// For form P the tip is replaced by a single space, so the length test below leaves off
		/// the MM_S unit. For F and H, values of 1200 or more get a "&gt;" prefix.
		/// </summary>
		private void setTipCurCh()
		{
			String strTip = SUG_DIAM_S;
			int index = cboD.SelectedIndex;
			switch (_state) {
				case 1:
					strTip += mD.tABT[index].bD;
					break;
				case 2:
					strTip += mD.tABT[index + 2].bD;
					break;
				case 3:
					strTip += mD.tCE[index].bD;
					break;
				case 4:
					strTip += mD.tCE[index].bD;
					break;
				case 5:
					if (mD.tFH[index].dF >= 1200)
						strTip += ">" + mD.tFH[index].dF;
					else
						strTip += mD.tFH[index].dF;
					break;
				case 6:
					if (mD.tFH[index + 1].dH >= 1200)
						strTip += ">" + mD.tFH[index + 1].dH;
					else
						strTip += mD.tFH[index + 1].dH;
					break;
				case 7:
					strTip = " ";
					break;
				case 8:
					strTip += mD.tR[index].bD;
					break;
				case 9:
					strTip += mD.tABT[index + 6].bD;
					break;
			}
			if (strTip.Length > 5)
				strTip += MM_S;
			toolTip.SetToolTip(lblCurCh, strTip);
		}

        /// <summary>
        /// The label is ID_HOLE_N, a form tag and the diameter, followed by HOLE_GOST_S. For
        /// example, form F with diameter 3 gives ID_HOLE_N + "F M3" + HOLE_GOST_S. The same text is
        /// returned by HoleName when chBoxName is checked.
        /// </summary>
        private void nameHole()
        {
            float i_f = float.Parse(cboD.SelectedItem.ToString());
            String i_s = convertFloatToString(i_f);
			_name = C_HolesResource.ID_HOLE_N;
            String hole_Gost = HOLE_GOST_S;

            switch (_state)
            {
				case 1: _name += "A" + i_s; break;
				case 2: _name += "B" + i_s; break;
				case 3: _name += "C" + i_s; break;
				case 4: _name += "E" + i_s; break;
				case 5: _name += "F M" + i_s; break;
				case 6: _name += "H M" + i_s; break;
				case 7: _name += "P M" + i_s; break;
				case 8: _name += "R" + i_s; break;
				case 9: _name += "T" + i_s; break;
			}
			_name += hole_Gost;
			lblCurCh.Text = _name;
			setTipCurCh();
		}

		private void loadEdtL()
		{
			int index = cboD.SelectedIndex;
			switch (_state) {
				case 5:
					_lmin = mD.tFH[index].l;
					edtL.Text = "" + _lmin;
					break;
				case 6:
					_lmin = mD.tFH[index + 1].l2;
					edtL.Text = "" + _lmin;
					break;
				case 7:
					_lmin = mD.tP[index].bL;
					edtL.Text = "" + _lmin;
					break;
				default:
					return;
            }
		}
		private void cboD_selectedIndexChanged(object sender, EventArgs e)
		{
			// _cboEnter records which combo the user is driving. Only that combo's handler syncs
			// the other one, which stops the two SelectedIndexChanged handlers from calling each
			// other endlessly. Each form switch resets it to 1, as does a change made in cboD
			// while it has focus, and entering cboD1 sets it to 2.
			if (cboD.Focused)
				_cboEnter = 1;
			if (_cboEnter == 1) {
				cboD1.SelectedIndex = cboD.SelectedIndex;
				loadEdtAlfa();
				nameHole();
				loadEdtL();
			}
		}
		/// <summary>
		/// Syncs only after cboD1 has been entered, since entering it sets _cboEnter to 2.
		/// </summary>
		private void cboD1_selectedIndexChanged(object sender, EventArgs e)
		{
			if (_cboEnter == 2) {
				cboD.SelectedIndex = cboD1.SelectedIndex;
				loadEdtAlfa();
				nameHole();
				loadEdtL();
			}
		}

		/// <summary>
		/// When the value fails the check, a disabled field gets its text put back to _lmin. An
		/// enabled field keeps its text and is refocused and selected by chkField.
		/// </summary>
		private void edtL_leave(object sender, EventArgs e)
		{
			if (!chkField(edtL, true, _lmin, 128))
				if (!edtL.Enabled) {
					edtL.Text = "" + _lmin;
				}
		}
		internal int GetPage()
		{
			return tabCtrl.SelectedIndex;
		}
		internal double D_value
		{
			get { return drarebex.DigitalParser.ParseDouble(cboD.SelectedItem.ToString()); }
		}
		internal double L_value
		{
			get { return drarebex.DigitalParser.ParseDouble(edtL.Text); }
		}
		internal double Alfa
		{
			get { return drarebex.DigitalParser.ParseDouble(edtAlfa.Text); }
		}
		internal String HoleName
		{
			get {
				if (chBoxName.Checked)
					return lblCurCh.Text;
				else
					return String.Empty;
			}
		}
		/// <summary>
		/// Splits the scale text at ':' and divides the left number by the right. For example, "1 :
		/// 2.5" gives 0.4 and " 2.5 : 1" gives 2.5.
		/// </summary>
		internal double inScale()
		{
			double scale = 1;
			SupportClass.Tokenizer st = new SupportClass.Tokenizer(cboScale.SelectedItem.ToString(), ":");
			scale *= drarebex.DigitalParser.ParseDouble(st.NextToken().Trim());
			scale /= drarebex.DigitalParser.ParseDouble(st.NextToken().Trim());
			return scale;
		}
		internal int DrawingColor
		{
			get { return btnColor.ColorNumber; }
		}
		/// <summary>
		/// Returns 1 for the main view and 2 for the top view.
		/// </summary>
		internal int View
		{
			get {
				if (rButMain.Checked)
					return 1;
				return 2;
			}
		}
		internal int DIndex
		{
			get { return cboD.SelectedIndex; }
		}
		internal int State
		{
			get { return _state; }
		}
		internal double Angle
		{
			get { return _angle; }
		}
		/// <summary>
		/// Returns true when the text parses and lies in [min, max]. An empty or unparsable text
		/// gets ID_ENTER_HIGH_Z, a value below min gets ENTER_HIGH_S plus min, and a value above
		/// max gets ID_ENTER_MAX plus max. The message goes to errorProvider, where an empty one
		/// clears it. butFinish is disabled first and re-enabled only on success, so its state
		/// follows the most recent check of any field.
		/// </summary>
		private bool chkField(TextBox field, bool select, double min, double max)
		{
			butFinish.Enabled = false;
			String s = String.Empty;
			if (field.Text.Length == 0) {
				s = C_HolesResource.ID_ENTER_HIGH_Z;
			} else {
				try {
					double dd = (double)Double.Parse(field.Text);
					if (dd < min)
						s = ENTER_HIGH_S + "" + min;
					else if (dd > max)
						s = C_HolesResource.ID_ENTER_MAX + "" + max;
				} catch {
					s = C_HolesResource.ID_ENTER_HIGH_Z;
				}
			}
			if (s.Length > 0) {
				if (select) {
					ActiveControl = field;
					field.SelectAll();
				}
			}
			errorProvider.SetError(field, s);
			butFinish.Enabled = (s.Length == 0);
			return (s.Length == 0);
		}
		private void edtL_textChanged(object sender, EventArgs e)
		{
			chkField(edtL, false, _lmin, 128);
		}
		private void edtLW_textChanged(object sender, EventArgs e)
		{
			chkField(edtLW, false, 0.001, 128);
		}
		private void cboD1_enter(object sender, EventArgs e)
		{
			_cboEnter = 2;
		}
		#region Обработка поворота детали
		/// <summary>
		/// Rotates each outline point about (44,44) by the negated _angle and scales the 88-unit
		/// grid to the panel's client height. For example, at _angle 90 the point (72,17) maps to
		/// (17,16) before scaling. The two extra lines join points 1 and 6 and points 2 and 5,
		/// which lie on x = 29 and x = 48 in the unrotated outline.
		/// </summary>
		private void drawPreview()
		{
			double ang = -_angle * (Math.PI / 180);
			double scale = picPreview.ClientRectangle.Height / 88d;
			double x = Math.Cos(ang);
			double y = Math.Sin(ang);
			for (int i = 0; i < sP.Length; i++) {
				cSP[i].X = (int)drarebex.util.Round.roundDouble((((sP[i].X - 44) * x) -
					((sP[i].Y - 44) * y) + 44) * scale);
				cSP[i].Y = (int)drarebex.util.Round.roundDouble((((sP[i].X - 44) * y) +
					((sP[i].Y - 44) * x) + 44) * scale);
			}
			// Drawing goes straight to the panel's graphics, so the background is filled first to
			// erase the previous outline.
			using (Graphics g = picPreview.CreateGraphics())
			using (SolidBrush sb = new SolidBrush(picPreview.BackColor)) {
				g.FillRectangle(sb, picPreview.ClientRectangle);
				Pen curPen = new System.Drawing.Pen(Color.Black);
				g.DrawPolygon(curPen, cSP);
				g.DrawLine(curPen, cSP[1], cSP[6]);
				g.DrawLine(curPen, cSP[2], cSP[5]);
			}
		}
		/// <summary>
		/// For inputs within ±360, folds the angle into the range from -180 up to but not including
		/// 180. For example, 270 becomes -90, 180 becomes -180, -270 becomes 90, and 360 passes
		/// through -360 to 0. The preview is redrawn from _angle, which callers set before calling,
		/// and the folded value is written to edtAngle.
		/// </summary>
		private double angelConvert(double a)
		{
			if (a >= 180)
				a -= (int)((a / 360) + 1) * 360;
			if (a < -180)
				a += 360 + (int)((a / 360) + 1) * 360;
			drawPreview();
			String[] n = new String[1] { ((float)a).ToString() };
			edtAngle.Lines = n;
			return a;
		}
		private void toEdit()
		{
			edtAngle.Text = ((float)_angle) + "";
			edtStep.Text = ((float)_step) + "";
			edtLW.Text = ((float)lineWidth) + "";
		}
		/// <summary>
		/// toEdit first drops any text left unapplied in the edit boxes, then the step is
		/// subtracted; for example, 0 with step 90 becomes -90.
		/// </summary>
		private void picAngleDown_click(object sender, EventArgs e)
		{
			toEdit();
			_angle -= _step;
			_angle = angelConvert(_angle);
		}
		private void picPreview_paint(object sender, PaintEventArgs e)
		{
			drawPreview();
		}
		private void picBoxA2_click(object sender, EventArgs e)
		{
			_angle = 0;
			toEdit();
			angelConvert(_angle);
		}
		private void picAngleUp_click(object sender, EventArgs e)
		{
			toEdit();
			_angle += _step;
			_angle = angelConvert(_angle);
		}
		private void edtAngle_leave(object sender, EventArgs e)
		{
			// Accepts angles from -360 to 360 before folding; an invalid entry leaves _angle
			// unchanged.
			if (chkField(edtAngle, true, -360, 360)) {
				_angle = drarebex.DigitalParser.ParseDouble(edtAngle.Text);
				_angle = angelConvert(_angle);
				toEdit();
			}

		}
		private void edtStep_leave(object sender, EventArgs e)
		{
			// The step may be -180 to 180; a negative step reverses the direction of both arrow
			// buttons.
			if (chkField(edtStep, true, -180, 180)) {
				_step = drarebex.DigitalParser.ParseDouble(edtStep.Text);
				toEdit();
			}
		}
		private void edtLW_leave(object sender, EventArgs e)
		{
			// This leave check accepts 0, while the typing check in edtLW_textChanged requires at
			// least 0.001.
			if (chkField(edtLW, true, 0, 128)) {
				lineWidth = drarebex.DigitalParser.ParseDouble(edtLW.Text);
				toEdit();
			}
		}
		private void picBoxMain2_click(object sender, EventArgs e)
		{
			rButMain.Checked = true;
			ActiveControl = rButMain;
		}
		private void picBoxTop_click(object sender, EventArgs e)
		{
			rButTop.Checked = true;
			ActiveControl = rButTop;
		}
		#endregion //Поворот детали
		#endregion //Обработка сообщений
        /// <summary>
        /// These texts are read from C_HolesResource once, when the type is first used.
        /// </summary>
        private static string HOLE_GOST_S = C_HolesResource.ID_HOLE_GOST;
        private static string SUG_DIAM_S = C_HolesResource.ID_SUG_DIAM;
        private static string MM_S = C_HolesResource.ID_MM;
		private static string ENTER_HIGH_S = C_HolesResource.ID_ENTER_HIGH;
	}
}

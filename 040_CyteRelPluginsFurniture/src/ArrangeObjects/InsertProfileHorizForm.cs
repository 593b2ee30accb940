/*
 * Dialog for inserting horizontal profiles. It keeps an editable copy, data, of the caller's
 * InsertProfileData, and only copies it back into that object when an insert is confirmed. Radio
 * buttons, check boxes and text-box Leave handlers write straight into data. Every typed value is
 * checked through TestValueDouble, which leaves its parsed number in the shared field tst_res. The
 * embedded Prof.InsertProfile dialog, frm_prof, supplies material, section and mirroring, and
 * btnInsert_click makes it write the part. Named rules are kept in _rulesList, loaded from and
 * saved to an XML file. Selecting a rule in cboRules copies it into data and redraws all controls
 * through ApplyData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using bCAD_Controls;

using CyteRel.bCAD4;

using Prof = CyteRel.Plugins.Furniture.Prof;

namespace CyteRel.Plugins.Furniture.ArrangeObjects {
	public partial class InsertProfileHorizForm : Form, IGetArrangedProfile {
		/// <summary>
		/// File name passed to getExistsINITFile when the rules are read and written.
		/// </summary>
		private const string FileProfileHorisName = @"ProfileHorisRules.xml";

        public int orientation = 2;
		public static double MinLength = 0;
		public static double MinStep = 0.1;

		int dir_start;
		int dir_end;
		int dir_middle;

		/// <summary>
		/// Working copy that every handler edits; old_data is the caller's object and receives it
		/// in btnInsert_click.
		/// </summary>
		internal InsertProfileData data;
		internal InsertProfileData old_data;
		internal fo.Profile m_profile;
		List<InsertProfileData> _rulesList = new List<InsertProfileData>();

		internal Prof.InsertProfile frm_prof;
		/// <summary>
		/// Last value parsed by TestValueDouble; the Leave handlers read it immediately after a
		/// successful test, so nothing may call a test in between.
		/// </summary>
		internal double tst_res;
		private fo.Material _material;
		private ContBase.Contour _contour;
		private fo.ProfileAssortment _assortment;
		private fo.Profile _profile;
		private int _undoSteps;
		private int _redoSteps;

		#region Constructor

		/// <summary>
		/// The order below matters. InitializeComponent must run before any control is touched, and
		/// the dir_* codes must be set before setLangRes builds tooltips from them. The rule index
		/// is restored after frm_prof is ready, because selecting it overwrites data through
		/// OnSelectRule.
		/// </summary>
		public InsertProfileHorizForm(InsertProfileData in_data, bCADEditor ctxt) {
			ShowInTaskbar = true;

			// Overrides the field initializer value of 2.
			orientation = 9;

			initForm();

			KeyPreview = true;

			dir_start = 1;
			dir_end = 2;
			dir_middle = 10;

			setLangRes();

			old_data = in_data;
			data = new InsertProfileData(in_data);
			// Start and end offsets are always reset for this dialog, whatever the caller passed
			// in.
			data.offsetStart = data.offsetEnd = 0.0;
			data.ProfPathOrientation = 3;

			// Setting a radio button to Checked can fire its handler, which rewrites data. For
			// example, a stored vertical code of 10 becomes 7 once rbDirOppVert_checkedChanged
			// runs.
			switch (data.DirectionOffsetVertical) {
				case 1:
					editOffsetHeight.Text = Convert.ToString(data.OffsetBottom);
					editOffsetHeight.Enabled = true;
					rbDirStVert.Checked = true;
					break;
				case 7:
				case 10:
					editOffsetHeight.Enabled = false;
					rbDirOppVert.Checked = true;
					break;
				case 2:
				default:
					editOffsetHeight.Text = Convert.ToString(data.OffsetTop);
					editOffsetHeight.Enabled = true;
					rbDirEndVert.Checked = true;
					break;
			}

			// Codes 9 and 12 both select the middle button. Any code other than 5, 9 or 12 falls
			// to the back button, whose handler stores 6.
			switch (data.DirectionOffsetDeeping) {
				case 5:
					rbDirStHor.Checked = true;
					break;
				case 9:
				case 12:
					rbDirOppHor.Checked = true;
					break;
				default:
					rbDirEndHor.Checked = true;
					break;
			}

			editOffsetRight.Text = data.OffsetWallRight.ToString();
			editOffsetLeft.Text = data.OffsetWallLeft.ToString();
			editMinLength.Text = data.MinLength.ToString();

			updateRotateAngleBottons();

			// Stored in a static field that OnUndo and OnRedo later cast to bCAD.
			fo.FurnitureObject._ctxt = ctxt;
			frm_prof = Prof.InsertProfile.initInsertProfile(ctxt, Prof.InsertProfileDialogMode.InBox);
			// Without frm_prof, m_profile stays null and btnInsert_click returns early.
			if (initSuccessful()) {
                frm_prof.FormActivate();
				m_profile = getProfile();
				frm_prof.setEditProfile(m_profile, null);
				frm_prof.Text = this.Text;
				updateProfileData();
				frm_prof.PreviewShow(false);
			}

			// Setting Checked can fire OnShortName, which saves the setting again.
			chkShortNames.Checked = ArrangeObjectsSettings.Default.ProfileShortName;

			readProfileHorizRules();
			int idx = ArrangeObjectsSettings.Default.ProfileHorizRuleIndex;
			// Only restores a saved index that is still inside the list, e.g. index 3 is ignored
			// when only 2 rules were read.
			if(cboRules.Items.Count > idx) {
				cboRules.SelectedIndex = idx;
			}
			OnUpdateDelRule();

			chkNextStep.Checked = ArrangeObjectsSettings.Default.NextStep;
			// Called directly because CheckedChanged does not fire when the restored value equals
			// the current one, and the image and tooltip still need syncing.
			OnNextStep(null, EventArgs.Empty);

			// Forma auf aktuelle Position setzen
			int x = ArrangeObjectsSettings.Default.ProfileHorisFormX;
			int y = ArrangeObjectsSettings.Default.ProfileHorisFormY;
			// -1 in either coordinate means no position was saved. The form is then centred in the
			// working area, e.g. width 1920 and form width 400 give x = 760.
			if(x == -1 || y == -1) {
				// Mittelpunkt Desktop
				Rectangle rectDesktop = SystemInformation.WorkingArea;
				SetDesktopLocation((rectDesktop.Width - Width) / 2, (rectDesktop.Height - Height) / 2);
			}
			else {
				// Form auf eingestellte Stelle setzen
				SetDesktopLocation(x, y);
			}
		}
        #endregion Constructor

		private void initForm() {
			InitializeComponent();
		}

        /// <summary>
        /// Redraws every control from data after a rule has been copied into it. Unlike the
        /// constructor, it also fills editOffsetForvard from OffsetFront or OffsetBack and restores
        /// the panel name.
        /// </summary>
        private void ApplyData() {
			switch (data.DirectionOffsetVertical) {
				case 1:
					editOffsetHeight.Text = Convert.ToString(data.OffsetBottom);
					editOffsetHeight.Enabled = true;
					rbDirStVert.Checked = true;
					break;
				case 7:
				case 10:
					editOffsetHeight.Enabled = false;
					rbDirOppVert.Checked = true;
					break;
				case 2:
				default:
					editOffsetHeight.Text = Convert.ToString(data.OffsetTop);
					editOffsetHeight.Enabled = true;
					rbDirEndVert.Checked = true;
					break;
			}

			switch (data.DirectionOffsetDeeping) {
				case 5:
					editOffsetForvard.Text = Convert.ToString(data.OffsetFront);
					rbDirStHor.Checked = true;
					break;
				case 9:
				case 12:
					rbDirOppHor.Checked = true;
					break;
				default:
					editOffsetForvard.Text = Convert.ToString(data.OffsetBack);
					rbDirEndHor.Checked = true;
					break;
			}

			editOffsetRight.Text = data.OffsetWallRight.ToString();
			editOffsetLeft.Text = data.OffsetWallLeft.ToString();
			editMinLength.Text = data.MinLength.ToString();

			updateRotateAngleBottons();

			chkShortNames.Checked = ArrangeObjectsSettings.Default.ProfileShortName;

			// Assigning Text fires OnPanelName, which writes the same value back into data.
			txtPanelName.Text = data._panelName;
		}

		public virtual bool initSuccessful() {
			return (null != this.frm_prof);
		}

		#region Input check

		/// <summary>
		/// An empty msg clears the error mark. A non-empty msg focuses the box and selects its text
		/// so the user can retype. In both cases btnInsert is re-evaluated.
		/// </summary>
		private void ErrorShow(TextBox dlg_ctr, string msg) {
			errorProvider.SetError(dlg_ctr, msg);
			bool isError = !string.IsNullOrEmpty(msg);
			if(isError) {
				this.ActiveControl = dlg_ctr;
				dlg_ctr.SelectAll();
			}
			btnInsert.Enabled = !isError && CanInsert();
		}

		/// <summary>
		/// Insert is allowed only when none of the five numeric boxes carries an error. With a
		/// material set, the section button must also show text; without one, an assortment must
		/// exist.
		/// </summary>
		private bool CanInsert() {
			foreach(TextBox tb in new TextBox[] { editOffsetForvard, editOffsetHeight, editOffsetLeft, editOffsetRight, editMinLength }) {
				if(!string.IsNullOrEmpty(errorProvider.GetError(tb))) return false;
			}
			return null != _material ? !string.IsNullOrEmpty(btnAssortment.Text) : null != _assortment;
		}

		/// <summary>
		/// Evaluates the text with ArithmeticParser. A NaN result or a FormatException both yield
		/// the cannot-convert message.
		/// </summary>
		private bool TestValueDouble(TextBox dlg_ctr) {
			string err = string.Empty;
			try {
				drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
				tst_res = parser.Parse(dlg_ctr.Text);
				if(double.IsNaN(tst_res)) {
					err = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
				}
			}
			catch(FormatException) {
				err = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
			}
			ErrorShow(dlg_ctr, err);
			return err == string.Empty;
		}

		/// <summary>
		/// Range-checked variant: the parsed value is passed through roundDouble with 1 before the
		/// min/max check, and the box text is replaced with the result only when it passes. For min
		/// length, "0" fails because 0 &lt; 0.1, while "250" passes and is written back as "250".
		/// </summary>
		private bool TestValueDouble(TextBox dlg_ctr, double min, double max, string msg) {
			string err = string.Empty;
			try {
				drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
				tst_res = parser.Parse(dlg_ctr.Text);
				tst_res = drarebex.util.Round.roundDouble(tst_res, 1);
				if(double.IsNaN(tst_res) || tst_res < min || tst_res > max) {
					err = msg;
				}
				else {
					dlg_ctr.Text = tst_res.ToString();
				}
			}
			catch(FormatException) {
				err = ArrangeObjectsStr.ID_MSG_CANNT_CONVERT_VALUE;
			}
			ErrorShow(dlg_ctr, err);
			return err == string.Empty;
		}
		#endregion Input check

		#region Работа с профилем

		/// <summary>
		/// Pulls the current profile from frm_prof. With a material, the section contour is shown
		/// and insert needs section text. Otherwise the assortment decides whether insert is
		/// enabled. Mirror boxes are then synced, which fires their handlers with the same values.
		/// </summary>
		private void updateProfileData() {
			_profile = frm_prof.getProfileDialogData();
			string labelMat = string.Empty;
			string labelAsst = string.Empty;

			_material = _profile.ProfileMaterial;
			if(null != _material) {
				_contour = _profile.getSection();
				labelMat = ArrangeObjectsStr.ID_HDR_MATERIAL;
				labelAsst = ArrangeObjectsStr.ID_HDR_SECTION;
				btnInsert.Enabled = !string.IsNullOrEmpty(btnAssortment.Text);
			}
			else {
				// Может быть равен null, если в библиотеке нет сечения
				_assortment = _profile.profileAssortment;
				if(null != _assortment) {
					labelMat = ArrangeObjectsStr.ID_HDR_MATERIAL_COVER;
					labelAsst = ArrangeObjectsStr.ID_HDR_SECTION;
					btnInsert.Enabled = true;
				}
				else {
					labelMat = ArrangeObjectsStr.ID_HDR_MATERIAL_COVER;
					labelAsst = ArrangeObjectsStr.ID_HDR_SECTION;
					btnInsert.Enabled = false;
				}
			}

			labelMatCover.Text = labelMat;
			labelAssortment.Text = labelAsst;

			butMirrorHorz.Checked = frm_prof.MirrorHorz;
			butMirrorVert.Checked = frm_prof.MirrorVert;

			AssortmentText();
		}

		/// <summary>
		/// The returned profile gets a fixed path built from the coordinate array, and takes the
		/// panel name only when one is set.
		/// </summary>
		public virtual fo.Profile getProfile() {
			fo.Profile prof = frm_prof.getProfileDialogData();
			double[] coords = { 0.0, 0.0, 0.0, 100, 0.0, 0.0 };
			ContBase.Contour path = ContBase.Contour.MakeBy(coords);
			prof.setPath(null, path);
			if(!string.IsNullOrEmpty(data._panelName)) {
				prof.Name = data._panelName;
			}
			return prof;
		}
		#endregion Работа с профилем

		/// <summary>
		/// Tooltips set in code replace the resource tooltips. editOffsetForvard is assigned twice,
		/// and the second text wins.
		/// </summary>
		public virtual void setLangRes() {
			toolTip.SetToolTip(this.editOffsetForvard, ArrangeObjectsStr.ID_TT_GAP_FRONT);

			toolTip.SetToolTip(this.rbDirOppVert, Direction.getLangString(dir_middle));
			toolTip.SetToolTip(this.rbDirStVert, Direction.getLangString(dir_start));
			toolTip.SetToolTip(this.rbDirEndVert, Direction.getLangString(dir_end));

			toolTip.SetToolTip(this.editOffsetForvard, ArrangeObjectsStr.ID_TT_TO_FORVARD);
			toolTip.SetToolTip(this.grpVertical, ArrangeObjectsStr.ID_TT_ALONG_VERTICAL);
			toolTip.SetToolTip(this.grpDeeps, ArrangeObjectsStr.ID_TT_ALONG_DEEPS);
			toolTip.SetToolTip(this.editMinLength, ArrangeObjectsStr.ID_TT_MIN_LENGTH);
			toolTip.SetToolTip(this.lblMinLength, ArrangeObjectsStr.ID_TT_MIN_LENGTH);
			toolTip.SetToolTip(this.rbDirEndHor, ArrangeObjectsStr.ID_HDR_FROM_BACK);
			toolTip.SetToolTip(this.rbDirOppHor, ArrangeObjectsStr.ID_HDR_FROM_MIDDLE);
			toolTip.SetToolTip(this.rbDirStHor, ArrangeObjectsStr.ID_HDR_FROM_FRONT);
			toolTip.SetToolTip(this.butMirrorHorz, ArrangeObjectsStr.ID_TT_MIRROR_HORIZ);
			toolTip.SetToolTip(this.butMirrorVert, ArrangeObjectsStr.ID_TT_MIRROR_VERT);
		}

		#region Disposing
		/**
       * @brief освобождает ресурсы формы
       */
		protected override void Dispose(bool disposing) {
			// frm_prof is disposed even when disposing is false, after the base form and the
			// component container.
			base.Dispose(disposing);

			if (disposing) {
				if (this.components != null)
					this.components.Dispose();
			}
			if (this.frm_prof != null)
				this.frm_prof.Dispose();
		}
		#endregion Disposing

		/**
       * Записываем параметры детали в файл
       */
		public virtual void writePartINI() {
			frm_prof.writeData();
		}

		/**
        * Обновление состояния кнопок ВРАЩЕНИЯ
        */
		private void updateRotateAngleBottons() {
			// Codes 1 to 4 map to the 0, 90, 180 and 270 buttons; any other code leaves the
			// rotation buttons as they are.
			int valueRotate = data.Rotate;
			switch (valueRotate) {
				case 1:
					btGrd0.Checked = true;
					break;
				case 2:
					btGrd90.Checked = true;
					break;
				case 3:
					btGrd180.Checked = true;
					break;
				case 4:
					btGrd270.Checked = true;
					break;
				default:
					break;
			}
			return;
		}

		/**
       * calls writePartINI method.
       */
		private void btnInsert_click(object source, EventArgs e) {
			// btnInsert is both the AcceptButton and a DialogResult.OK button, so Enter also lands
			// here.
			if(null == frm_prof || null == m_profile) return;

			countStartFrom();
			// Publishes the edited values into the caller's object before the part is written.
			old_data.copy(data);
			writePartINI();

			ArrangeObjectsSettings.Default.ProfileHorizRuleIndex = cboRules.SelectedIndex;
			ArrangeObjectsSettings.Default.ProfileHorisFormX = DesktopLocation.X;
			ArrangeObjectsSettings.Default.ProfileHorisFormY = DesktopLocation.Y;
			ArrangeObjectsSettings.Default.Save();

			// Текущее правило записать в файл
			writeProfileHorizRules();

			// Adds to the field directly rather than through the UndoSteps setter.
			_undoSteps++;
		}

		#region ProfileHorizRules
		private void readProfileHorizRules() {
			string filePath = drarebex.sys.baseDir.getExistsINITFile(FileProfileHorisName);
			ReadWriteRules rw = new ReadWriteRules();
			// UpdateComboBox seeds one rule when the file yields none, so the combo always has at
			// least one entry afterwards.
			_rulesList = rw.readProfileRulesXML(filePath);

			UpdateComboBox();
		}

		private void writeProfileHorizRules() {
			// Ищем файл с параметрами протоколов
			string filePath = drarebex.sys.baseDir.getExistsINITFile( FileProfileHorisName);
			ReadWriteRules rw = new ReadWriteRules();
			// Same seeding as UpdateComboBox: an empty list is written with a copy of data, named
			// BuildIn when it has no name.
			if(_rulesList.Count == 0) {
				InsertProfileData newRuleData = new InsertProfileData(data);
				if(string.IsNullOrEmpty(newRuleData.Name)) {
					newRuleData.Name = ArrangeObjectsStr.BuildIn;
				}
				_rulesList.Add(newRuleData);
			}

			rw.writeProfileRulesXML(filePath, _rulesList);
		}

        #endregion ProfileHorizRules

        /// <summary>
        /// Middle maps to typeMiddle with direction 10. Both bottom and top use typeStart and
        /// differ only in direction, 1 or 2.
        /// </summary>
        private void countStartFrom() {
			if(rbDirOppVert.Checked) {
				data.startFrom = ArrangeTypes.typeMiddle;
				data.direction = dir_middle;
			}
			else {
				data.direction = rbDirStVert.Checked ? dir_start : dir_end;
				data.startFrom = ArrangeTypes.typeStart;
			}
		}

		/**
       * sets value rbDirOppVert.
       */
		private void rbDirOppVert_checkedChanged(object source, EventArgs e) {
			// Middle placement has no height offset, so the box is zeroed and locked.
			if(rbDirOppVert.Checked) {
				data.DirectionOffsetVertical = 7;
				rbDirStVert.Checked = false;
				rbDirEndVert.Checked = false;
				editOffsetHeight.Text = Convert.ToString(0.0);
				editOffsetHeight.Enabled = false;
			}
		}

		/**
       * sets value rbDirStVert.
       */
		private void rbDirStVert_checkedChanged(object source, EventArgs e) {
			if(rbDirStVert.Checked) {
				data.DirectionOffsetVertical = 1;
				rbDirOppVert.Checked = false;
				rbDirEndVert.Checked = false;
				editOffsetHeight.Text = Convert.ToString(data.OffsetBottom);
				editOffsetHeight.Enabled = true;
			}
		}

		/**
       * sets value rbDirEndVert.
       */
		private void rbDirEndVert_checkedChanged(object source, EventArgs e) {
			if(rbDirEndVert.Checked) {
				data.DirectionOffsetVertical = 2;
				rbDirOppVert.Checked = false;
				rbDirStVert.Checked = false;
				editOffsetHeight.Text = Convert.ToString(data.OffsetTop);
				editOffsetHeight.Enabled = true;
			}
		}

		/**
       * sets value rbDirOppHor.
       */
		private void rbDirOppHor_checkedChanged(object source, EventArgs e) {
			if(rbDirOppHor.Checked) {
				data.DirectionOffsetDeeping = 9;
				rbDirStHor.Checked = false;
				rbDirEndHor.Checked = false;
				// Middle placement has no depth offset, so the box is zeroed, its tooltip blanked
				// and the box locked.
				editOffsetForvard.Text = Convert.ToString(0.0);
				toolTip.SetToolTip(this.editOffsetForvard, " ");
				editOffsetForvard.Enabled = false;
			}
		}

		/**
       * sets value rbDirStHor.
       */
		private void rbDirStHor_checkedChanged(object source, EventArgs e) {
			if(rbDirStHor.Checked) {
				data.DirectionOffsetDeeping = 5;
				rbDirOppHor.Checked = false;
				rbDirEndHor.Checked = false;
				editOffsetForvard.Text = Convert.ToString(data.OffsetFront);
				toolTip.SetToolTip(this.editOffsetForvard, ArrangeObjectsStr.ID_TT_TO_FORVARD);
				editOffsetForvard.Enabled = true;
			}
		}

		/**
       * sets value rbDirEndHor.
       */
		private void rbDirEndHor_checkedChanged(object source, EventArgs e) {
			if(rbDirEndHor.Checked) {
				data.DirectionOffsetDeeping = 6;
				rbDirOppHor.Checked = false;
				rbDirStHor.Checked = false;
				editOffsetForvard.Text = Convert.ToString(data.OffsetBack);
				toolTip.SetToolTip(this.editOffsetForvard, ArrangeObjectsStr.ID_TT_TO_BACK);
				editOffsetForvard.Enabled = true;
			}
		}

		/**
       * sets value editOffsetForvard.
       */
		private void editOffsetForvard_leave(object source, EventArgs e) {
			if(TestValueDouble(editOffsetForvard)) {
				// Only code 6 writes OffsetBack; every other code, including middle, writes
				// OffsetFront.
				if(data.DirectionOffsetDeeping == 6) {
					data.OffsetBack = tst_res;
					editOffsetForvard.Text = data.OffsetBack.ToString();
				}
				else {
					data.OffsetFront = tst_res;
					editOffsetForvard.Text = data.OffsetFront.ToString();
				}
			}
		}

		/**
       * sets value editOffsetHeight.
       */
		private void editOffsetHeight_leave(object source, EventArgs e) {
			if(TestValueDouble(editOffsetHeight)) {
				// Code 1 edits OffsetBottom; any other vertical code edits OffsetTop.
				if(data.DirectionOffsetVertical == 1) {
					data.OffsetBottom = tst_res;
					editOffsetHeight.Text = data.OffsetBottom.ToString();
				}
				else {
					data.OffsetTop = tst_res;
					editOffsetHeight.Text = data.OffsetTop.ToString();
				}
			}
		}

		/**
       * sets value editOffsetLeft.
       */
		private void editOffsetLeft_leave(object source, EventArgs e) {
			if(TestValueDouble(editOffsetLeft)) {
				data.OffsetWallLeft = tst_res;
				editOffsetLeft.Text = data.OffsetWallLeft.ToString();
			}
		}

		/**
       * sets value editOffsetRight.
       */
		private void editOffsetRight_leave(object source, EventArgs e) {
			if(TestValueDouble(editOffsetRight)) {
				data.OffsetWallRight = tst_res;
				editOffsetRight.Text = data.OffsetWallRight.ToString();
			}
		}

		/**
       * sets value editMinLength.
       */
		private void editMinLength_leave(object source, EventArgs e) {
			// The message gets the bound 0.1 appended as text.
			if(TestValueDouble(editMinLength, 0.1, double.MaxValue,
					ArrangeObjectsStr.ID_MSG_MIN_PROFILE_LENGTH_MAST + 0.1)) {
				data.MinLength = tst_res;
				editMinLength.Text = data.MinLength.ToString();
			}
		}

		/**
       * @brief Обрабатывает событие нажатия на клавишу.
       */
		private void InsertShelfForm_keyDown(object source, KeyEventArgs e) {
			// Нажата клавиша Escape - закрыть форму
			if(e.KeyCode == Keys.Escape) {
				// KeyPreview, set in the constructor, lets the form see Escape even while a text
				// box has focus.
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		private void edit_enter(object source, EventArgs e) {
			TextBox edit = source as TextBox;
			if(null != edit) {
				edit.SelectAll();
			}
		}

		// Вызов редактора профиля
		private void profileSelector(object source, EventArgs e) {
			profileDataFromDialog();
		}

		private DialogResult profileDataFromDialog() {
			// Modal; data is refreshed only when the dialog returns OK, so Cancel keeps the
			// previous material and section.
			DialogResult res = frm_prof.ShowDialog(this);

			if(DialogResult.OK == res) {
				updateProfileData();
			}
			return res;
		}

		private void InsertProfileForm_activate(object source, EventArgs e) {
		}

		private void butMirrorHorz_checkedChanged(object source, EventArgs e) {
			frm_prof.MirrorHorz = butMirrorHorz.Checked;
		}

		private void butMirrorVert_checkedChanged(object source, EventArgs e) {
			frm_prof.MirrorVert = butMirrorVert.Checked;
		}

		// Обработка вращения детали на 0.
		private void btGrd0_checkedChanged(object source, EventArgs e) {
			// Each rotation handler stores its code (1 to 4) and clears the other three buttons;
			// the unchecking calls fire handlers that do nothing because Checked is false.
			if(btGrd0.Checked) {
				data.Rotate = 1;
				btGrd90.Checked = false;
				btGrd180.Checked = false;
				btGrd270.Checked = false;
			}
		}
		// Обработка вращения детали на 90.
		private void btGrd90_checkedChanged(object source, EventArgs e) {
			if(btGrd90.Checked) {
				data.Rotate = 2;
				btGrd0.Checked = false;
				btGrd180.Checked = false;
				btGrd270.Checked = false;
			}
		}
		// Обработка вращения детали на 180.
		private void btGrd180_checkedChanged(object source, EventArgs e) {
			if(btGrd180.Checked) {
				data.Rotate = 3;
				btGrd0.Checked = false;
				btGrd90.Checked = false;
				btGrd270.Checked = false;
			}
		}
		// Обработка вращения детали на 270.
		private void btGrd270_checkedChanged(object source, EventArgs e) {
			if(btGrd270.Checked) {
				data.Rotate = 4;
				btGrd0.Checked = false;
				btGrd90.Checked = false;
				btGrd180.Checked = false;
			}
		}
		#region Все для деталей из сечения
		// Установить текст на кнопках материала и сортамента
		private void AssortmentText() {
			// Material text comes from _material when set. Otherwise it is built from the cover
			// material's path segments joined with backslashes, e.g. path {"A","B"} with name "C"
			// gives "A\B\C". Short mode shows only "C".
			string textMaterial = foStrings.STR_NO_MAT;
			string fullNameMat = string.Empty;
			if(null != _material) {
				textMaterial = _material.m_name;
			}
			else if((null != _assortment) && (null != _profile)) {
				fo.Material covMat = _profile.CoverMaterial;
				if(null != covMat) {
					if(null != covMat.m_path) {
						for(int j = 0; j < covMat.m_path.Length; j++) {
							fullNameMat += covMat.m_path[j] + "\\";
						}
					}
					fullNameMat += covMat.m_name;
					if(chkShortNames.Checked) {
						textMaterial = covMat.m_name;
					}
					else {
						textMaterial = fullNameMat;
					}
				}
			}
			// Установить текст на кнопке
			btnMaterial.Text = textMaterial;

			string textAssortment = foStrings.STR_NO_MAT;
			string fullNameProf = string.Empty;
			if(null != _contour) {
				textAssortment = _contour.Name;
			}
			else if(null != _assortment) {
				fullNameProf = _assortment.TypeName + @"\" + _assortment.Assortment.Name;
				if(chkShortNames.Checked) {
					textAssortment = _assortment.SectionContour.Name;
				}
				else {
					textAssortment = fullNameProf;
				}
			}
			// Установить текст на кнопке
			btnAssortment.Text = textAssortment;

			// In short mode the full names move to the tooltips; they stay empty when the material
			// or contour branch was taken.
			if(chkShortNames.Checked) {
				toolTip.SetToolTip(btnMaterial, fullNameMat);
				toolTip.SetToolTip(labelMatCover, fullNameMat);
				toolTip.SetToolTip(btnAssortment, fullNameProf);
				toolTip.SetToolTip(labelAssortment, fullNameProf);
			}
			else {
				toolTip.SetToolTip(btnMaterial, string.Empty);
				toolTip.SetToolTip(labelMatCover, string.Empty);
				toolTip.SetToolTip(btnAssortment, string.Empty);
				toolTip.SetToolTip(labelAssortment, string.Empty);
			}
		}
		#endregion

		private void OnShortName(System.Object sender, System.EventArgs e) {
			// Установить текст на кнопках материала и сортамента
			AssortmentText();

			// The setting is saved on every toggle, including the one caused by the constructor.
			chkShortNames.Image = chkShortNames.Checked ? ArrangeObjectsImg.layout_x32 : ArrangeObjectsImg.layout_content_x32;
			ArrangeObjectsSettings.Default.ProfileShortName = chkShortNames.Checked;
			ArrangeObjectsSettings.Default.Save();
		}

		private void OnSelectRule(System.Object sender, EventArgs e) {
			int nr = cboRules.SelectedIndex;
			// Copies the chosen rule into data in place, then redraws; data keeps its identity, so
			// old_data is touched only on insert.
			if(0 <= nr && null != _rulesList && _rulesList.Count > nr) {
				data.copy(_rulesList[nr]);
				ApplyData();
			}
		}

		private void OnSetRule(System.Object sender, EventArgs e) {
			// The combo text is the rule name. countStartFrom runs first so the stored rule
			// carries the current start and direction.
			string name = cboRules.Text.Trim();
			countStartFrom();

			if(null != _rulesList && _rulesList.Count > 0) {
				bool change = false;
				// Ищем Regel
				for(int i = 0; i < _rulesList.Count; i++) {
					InsertProfileData rule = _rulesList[i];
					// The first rule whose name matches exactly is overwritten; duplicate names
					// after it are never reached.
					if(rule.Name == name) {
						rule.copy(data);
						change = true;
						break;
					}
				}

				// Noch nicht in Liste, dann hinzufügen
				if(change == false) {
					InsertProfileData info = new InsertProfileData();
					info.copy(data);
					info.Name = name;
					_rulesList.Add(info);
					UpdateComboBox();

					// Setze aktuellen Eintrag
					int idx = _rulesList.Count - 1;
					if(idx >= 0) {
						// Selecting the new entry fires OnSelectRule, which copies the just-stored
						// values back into data.
						cboRules.SelectedIndex = idx;
					}
				}
			}
			OnUpdateDelRule();
		}

		private void OnDelRule(System.Object sender, EventArgs e) {
			// Lösche akt. Eintrag
			int nr = cboRules.SelectedIndex;
			if(0 <= nr && null != _rulesList && _rulesList.Count > nr) {
				// After removal the index is clamped to the new end, e.g. deleting entry 2 of 3
				// selects entry 1. Selecting it loads that rule into data.
				_rulesList.RemoveAt(nr);
				UpdateComboBox();
				// Index
				if(cboRules.Items.Count <= nr) nr = cboRules.Items.Count - 1;
				cboRules.SelectedIndex = nr;
			}

			OnUpdateDelRule();
		}

		private void UpdateComboBox() {
			cboRules.BeginUpdate();
			cboRules.Items.Clear();

			// Keeps the list non-empty: an empty list is reseeded with a copy of data.
			if(_rulesList.Count == 0) {
				InsertProfileData newRuleData = new InsertProfileData(data);
				if(string.IsNullOrEmpty(newRuleData.Name)) {
					newRuleData.Name = ArrangeObjectsStr.BuildIn;
				}
				_rulesList.Add(newRuleData);
			}

			for(int i = 0; i < _rulesList.Count; i++) {
				InsertProfileData rule = _rulesList[i];
				cboRules.Items.Add(rule.Name);
			}
			cboRules.EndUpdate();
		}

		private void OnUpdateDelRule() {
			// Delete stays disabled while only one rule remains.
			butDelete.Enabled = cboRules.Items.Count > 1;
		}

		#region Panel Name
		private void OnPanelName(System.Object sender, EventArgs e) {
			data._panelName = txtPanelName.Text;
		}
		#endregion Panel Name

		#region Exit
		private void OnExit(System.Object sender, EventArgs e) {
			this.Close();
		}
		#endregion Exit

		#region Undo/Redo
		public int UndoSteps {
			get { return _undoSteps; }
			set {
				_undoSteps = value;
				btnUndo.Enabled = _undoSteps > 0;
			}
		}
		public int RedoSteps {
			get { return _redoSteps; }
			set {
				_redoSteps = value;
				btnRedo.Enabled = _redoSteps > 0;
			}
		}

		private void OnUndo(System.Object sender, EventArgs e) {
			// A new Editor wraps the shared context on each call. The counters move one step
			// between undo and redo, and each button is enabled only above zero.
			CyteRel.bCAD4.Editor editor = new CyteRel.bCAD4.Editor((CyteRel.bCAD4.bCAD)fo.FurnitureObject._ctxt);
			editor.onPluginUndo();

			// Ein Undo roll back, verringert Undos und erhöht Redos
			_undoSteps--;
			btnUndo.Enabled = _undoSteps > 0;
			_redoSteps++;
			btnRedo.Enabled = _redoSteps > 0;
		}

		private void OnRedo(System.Object sender, EventArgs e) {
			CyteRel.bCAD4.Editor editor = new CyteRel.bCAD4.Editor((CyteRel.bCAD4.bCAD)fo.FurnitureObject._ctxt);
			editor.onPluginRedo();

			// Ein Redo roll back, verringert Redos und erhöht Undos
			_redoSteps--;
			btnRedo.Enabled = _redoSteps > 0;
			_undoSteps++;
			btnUndo.Enabled = _undoSteps > 0;
		}
		#endregion Undo/Redo

		#region Next Step
		public bool NextStep {
			// Read by the caller to decide whether to continue after an insert.
			get {	return chkNextStep.Checked; }
		}

		private void OnNextStep(System.Object sender, EventArgs e) {
			bool check = chkNextStep.Checked;
			chkNextStep.Image = check ? ArrangeObjectsImg.Next_x32 : ArrangeObjectsImg.NotNext_x32;
			string sToolTip = check ? ArrangeObjectsStr.NextStep : ArrangeObjectsStr.NoNextStep;
			toolTip.SetToolTip(chkNextStep, sToolTip);

			ArrangeObjectsSettings.Default.NextStep = check;
			ArrangeObjectsSettings.Default.Save();
		}
		#endregion Next Step
	}
}

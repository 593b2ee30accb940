/*
 * Dialog for choosing which part properties appear in a furniture callout, along with the
 * top/underline style, four line-style symbols and the group selection mode, all persisted through
 * FurCalloutSettings. The constructor builds the controls. init then fills the combo boxes before
 * readINI sets their SelectedIndex, and loads the field flags before adding the checklist items,
 * so each item starts with its saved check state. Insert and Exit both save the settings through
 * writeINI and close with OK or Cancel. The public getIndex, SizePos, topStyle and ProfileString
 * members expose the choices. The undo and redo buttons call the editor and keep step counters
 * seeded through UndoSteps and RedoSteps.
 */
using System;
using System.Windows.Forms;
using dim;
using fo.bnd;
using CyteRel.bCAD4;

using System.Drawing;


namespace CyteRel.Plugins.Furniture.FurCallout {
	public partial class FurCallout_Form : System.Windows.Forms.Form {
		/// <summary>
		/// Positions of the items in settingsList and of the matching flags in _fields; init adds
		/// the items in this order, so the constants, the flags and the items must stay aligned.
		/// </summary>
		public const int NameIdex = 0;
		public const int CodeIndex = 1;
		public const int CommentIndex = 2;
		public const int SizeIndex = 3;
		public const int ThicknessIndex = 4;
		public const int ProfileIndex = 5;
		public const int MaterialIndex = 6;
		public const int UnderlineIndex = 7;

		private string m_selObj = CallOutStrings.IDS_SEL_OBJ;

		private bCADEditor _ctxt;
		/// <summary>
		/// One show flag per field index; chListFields_selectedIndexChanged reads the checklist by
		/// position for every entry, so its length must not exceed the item count.
		/// </summary>
		private bool[] _fields = {true, true, true, true, true, true, true, false};
		/// <summary>
		/// Holds the Tag value of the chosen position radio button, 1 to 4.
		/// </summary>
		private int m_topStyle;
		private DimensionParam _dim = null;
		private int _sizePos;
		private int _undoSteps;
		private int _redoSteps;

		/// <summary>
		/// Items for all four symbol combo boxes, listed in the same order as the cases of
		/// LineStyle.selectedStyle; the stored Symbol_* settings are indices into this list.
		/// </summary>
		string[] styles = { FurCalloutStrings.Solid, 
			FurCalloutStrings.Dashed, FurCalloutStrings.Hidden, FurCalloutStrings.Center, FurCalloutStrings.Phantom, 
			FurCalloutStrings.Dot, FurCalloutStrings.Dashdot, FurCalloutStrings.Border, FurCalloutStrings.Divide};

		public FurCallout_Form(bCADEditor ctxt) {
			_ctxt = ctxt;
			initForm();
			init();
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			if (disposing && (components != null)) {
				components.Dispose();
			}
		}

		public int topStyle {
			get {
				return m_topStyle;
			}
		}

		private void initForm() {
			InitializeComponent();
			new System.Resources.ResourceManager(this.GetType());
		}

		private void init() {

			UserBinding.setContext(_ctxt);
			// Default only; readINI replaces it with the saved TopStyle.
			m_topStyle = 1;

			// The items must be filled before readINI sets SelectedIndex, because an index beyond
			// the item count would throw.
			cmb_05.Items.Clear();
			cmb_05.Items.AddRange(styles);

			cmb_10.Items.Clear();
			cmb_10.Items.AddRange(styles);

			cmb_15.Items.Clear();
			cmb_15.Items.AddRange(styles);

			cmb_20.Items.Clear();
			cmb_20.Items.AddRange(styles);

			readINI();

			settingsList.Items.Clear();
			settingsList.Items.Add(FurCalloutStrings.Name, _fields[NameIdex]);
			settingsList.Items.Add(FurCalloutStrings.Code, _fields[CodeIndex]);
			settingsList.Items.Add(FurCalloutStrings.Comment, _fields[CommentIndex]);
			settingsList.Items.Add(FurCalloutStrings.Size, _fields[SizeIndex]);
			settingsList.Items.Add(FurCalloutStrings.Thickness, _fields[ThicknessIndex]);
			settingsList.Items.Add(FurCalloutStrings.ProfileLength, _fields[ProfileIndex]);
			settingsList.Items.Add(FurCalloutStrings.Material, _fields[MaterialIndex]);
			settingsList.Items.Add(FurCalloutStrings.Underline, _fields[UnderlineIndex]);

			// Brings the radio buttons in line with the style loaded by readINI.
			setTopStyle(m_topStyle);
			_dim = new DimensionParam();

			// Called directly so _fields and the Insert button's enabled state are synced at start
			// even though no selection changed.
			chListFields_selectedIndexChanged(settingsList, EventArgs.Empty);
		}

		private void readINI() {
			_sizePos = FurCalloutSettings.Default.SizePos;
			_fields[NameIdex] = FurCalloutSettings.Default.ShowName;
			_fields[CodeIndex] = FurCalloutSettings.Default.ShowCode;
			_fields[CommentIndex] = FurCalloutSettings.Default.ShowComment;
			_fields[SizeIndex] = FurCalloutSettings.Default.ShowSize;
			_fields[ThicknessIndex] = FurCalloutSettings.Default.ShowThickness;
			_fields[ProfileIndex] = FurCalloutSettings.Default.ShowLength;
			_fields[MaterialIndex] = FurCalloutSettings.Default.ShowMaterial;
			_fields[UnderlineIndex] = FurCalloutSettings.Default.ShowUnderline;
			
			// symbols
			cmb_05.SelectedIndex = FurCalloutSettings.Default.Symbol_05;
			cmb_10.SelectedIndex = FurCalloutSettings.Default.Symbol_10;
			cmb_15.SelectedIndex = FurCalloutSettings.Default.Symbol_15;
			cmb_20.SelectedIndex = FurCalloutSettings.Default.Symbol_20;

			m_topStyle = FurCalloutSettings.Default.TopStyle;
			chkIgnoreGroups.Checked = FurCalloutSettings.Default.InGroups;
			// Setting Checked to the value it already has raises no CheckedChanged, so the icon,
			// tooltip and split-group mode are applied here explicitly.
			OnGroup(null, EventArgs.Empty);
		}

		private void writeINI() {
			FurCalloutSettings.Default.SizePos = _sizePos;
			FurCalloutSettings.Default.ShowName = _fields[NameIdex];
			FurCalloutSettings.Default.ShowCode = _fields[CodeIndex];
			FurCalloutSettings.Default.ShowComment = _fields[CommentIndex];
			FurCalloutSettings.Default.ShowSize = _fields[SizeIndex];
			FurCalloutSettings.Default.ShowThickness = _fields[ThicknessIndex];
			FurCalloutSettings.Default.ShowLength = _fields[ProfileIndex];
			FurCalloutSettings.Default.ShowMaterial = _fields[MaterialIndex];
			FurCalloutSettings.Default.ShowUnderline = _fields[UnderlineIndex];
			FurCalloutSettings.Default.Symbol_05 = cmb_05.SelectedIndex;
			FurCalloutSettings.Default.Symbol_10 = cmb_10.SelectedIndex;
			FurCalloutSettings.Default.Symbol_15 = cmb_15.SelectedIndex;
			FurCalloutSettings.Default.Symbol_20 = cmb_20.SelectedIndex;
			FurCalloutSettings.Default.TopStyle = m_topStyle;
			FurCalloutSettings.Default.InGroups = chkIgnoreGroups.Checked;
			FurCalloutSettings.Default.Save();
		}

		/// <summary>
		/// A style that matches no Tag leaves all four buttons unchecked while m_topStyle still
		/// keeps the value.
		/// </summary>
		private void setTopStyle(int style) {
			m_topStyle = style;
			rbtNoTop.Checked = style == (int)rbtNoTop.Tag;
			rbtAllTop.Checked = style == (int)rbtAllTop.Tag;
			rbtAllUnderLine.Checked = style == (int)rbtAllUnderLine.Tag;
			rbtNoUnderLine.Checked = style == (int)rbtNoUnderLine.Tag;
		}

		/// <summary>
		/// Positions of the checked items in ascending order; with Name, Size and Material checked
		/// the result is {0, 3, 6}.
		/// </summary>
		public int[] getIndex() {
			int[] items = new int[settingsList.CheckedIndices.Count];
			settingsList.CheckedIndices.CopyTo (items, 0);
			return items;
		}

		public int SizePos {
			get {
				return _sizePos;
			}
		}

		public string ProfileString(int index) {
			return settingsList.Items[index].ToString();
		}

		/// <summary>
		/// Settings are saved even when the dialog is cancelled.
		/// </summary>
		void butExit_click(object source, EventArgs e){

			writeINI();
			DialogResult = System.Windows.Forms.DialogResult.Cancel;

			this.Close();
		}
		void butInsert_click(object source, EventArgs e){

			writeINI();
			DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
		void chListFields_selectedIndexChanged(object source, EventArgs e){

			int[] items = new int[settingsList.CheckedIndices.Count];
			settingsList.CheckedIndices.CopyTo (items, 0);

			// Insert is disabled while no field is checked.
			bool enable = items != null && items.Length > 0;
			if (butInsert.Enabled != enable) {
				butInsert.Enabled = enable;
			}

			// Copies every item's check state into _fields by position.
			for (int i = 0; i < _fields.Length; i++) {
				_fields[i] = settingsList.GetItemChecked(i);
			}
		}

        /// <summary>
        /// Wired to Click rather than CheckedChanged. It stores the clicked button's Tag, so
        /// clicking rbtAllUnderLine sets m_topStyle to 3.
        /// </summary>
        void OnPositionCheckedChange(object sender, EventArgs e) {
            RadioButton bt = sender as RadioButton;
            if (bt == null) {
                return;
            }
            int tag = (int)bt.Tag;
            this.rbtNoTop.Checked = (bt == rbtNoTop);
            this.rbtAllTop.Checked = (bt == rbtAllTop);
            this.rbtAllUnderLine.Checked = (bt == rbtAllUnderLine);
            this.rbtNoUnderLine.Checked = (bt == rbtNoUnderLine);
            setTopStyle(tag); 
        }

		void OnGroup(object sender, EventArgs e) {
			bool isGroup = chkIgnoreGroups.Checked;
            chkIgnoreGroups.Image = isGroup? 
                Properties.Resources.Ungroup_x32: Properties.Resources.Group_x32;
            string str = isGroup? FurCalloutStrings.SelectInsideGroup: FurCalloutStrings.SelectGroup;
            toolTip.SetToolTip(chkIgnoreGroups, str);
			// Passes the group mode to bCAD so that selection picks objects inside groups when the
			// box is checked.
			bCAD.setSplitGroup(chkIgnoreGroups.Checked);
		}

		public int UndoSteps {
			get {
				return _undoSteps;
			}
			// The button is enabled only for a positive count.
			set {
				_undoSteps = value;
				btnUndo.Enabled = _undoSteps > 0;
			}
		}

		public int RedoSteps {
			get {
				return _redoSteps;
			}
			set {
				_redoSteps = value;
				btnRedo.Enabled = _redoSteps > 0;
			}
		}

		/// <summary>
		/// Each undo moves one step from the undo count to the redo count, so 2/0 becomes 1/1 and
		/// both buttons stay enabled.
		/// </summary>
		void OnUndo(object sender, EventArgs e) {

			Editor editor = new CyteRel.bCAD4.Editor((bCAD)_ctxt);
			editor.onPluginUndo();

			_undoSteps--;
			btnUndo.Enabled = _undoSteps > 0;
			_redoSteps++;
			btnRedo.Enabled = _redoSteps > 0;
		}
		void OnRedo(object sender, EventArgs e) {
			Editor editor = new CyteRel.bCAD4.Editor((bCAD)_ctxt);
			editor.onPluginRedo();
			_redoSteps--;				
			btnRedo.Enabled = _redoSteps > 0;
			_undoSteps++;
			btnUndo.Enabled = _undoSteps > 0;
		}
	}
}

/*
 * A WinForms user control that edits one ByEdgeParam placement setup through text boxes, radio
 * buttons and check boxes, and keeps named presets in a material list shown in the cboTypes combo
 * box. m_curParam is the single working object: setParam pushes its values into the controls, and
 * getParam pulls them back. Hosts supply the preset list with setDataList, take a copy with
 * getCurrentParam, and persist the settings as bytes under the registry value "ByEdgeParam". Text
 * boxes are validated when they lose focus, and failures show through the error provider. Saving
 * and deleting presets look them up by the trimmed combo box text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.FurBinding;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer {
	#region class ByEdgeControl
	[ToolboxItem(true)]
	public class ByEdgeControl : UserControl, IByControl	{
		/// <summary>
		/// Prompt texts for the delete and replace confirmations, and the name given to a fresh
		/// default preset.
		/// </summary>
		private static string STR_DEL_MSG = foStrings.ID_DELETE_REC;
		private static string STR_REP_MSG = foStrings.ID_CHANGE_REC;
		private static string STR_DEF_NAME = foStrings.ID_INTO_EDGE;

		private const int PREC = 1;

		/// <summary>
		/// Each entry binds one text box. The array index is the key that setEdtControlParam and
		/// getEdtControlParam use to pair a box with a ByEdgeParam field, so the order here must
		/// not change on its own.
		/// </summary>
		private EdtCtrlType[] m_valueEdit;
		/// <summary>
		/// The working parameter object. Callers and the preset list only ever receive copies of it
		/// through copyFrom, never the object itself.
		/// </summary>
		private ByEdgeParam m_curParam;
		private ErrorProvider errorProvider;
		private ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
		private CheckBox chkOppositeCorner;
		/// <summary>
		/// Stays null until setDataList runs. The Set and Delete handlers call into it without a
		/// null check.
		/// </summary>
		private fo.material.ListMat m_list;

        #region Данные контролов
		[System.Reflection.Obfuscation(Exclude = true)]
        internal PictureBox picBoxMain;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtDeltaEnd;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtDeltaStart;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal RadioButton rButSides;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal RadioButton rButCenter;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal RadioButton rButSide;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal CheckBox butBndQty;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal CheckBox butBndDelta;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtQty;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtStep;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtMinStep;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal Label lblStep;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal CheckBox chBoxBySize;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal Panel panel1;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal RadioButton rButOutValue;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal RadioButton rButInValue;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtOutValue;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtInValue;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal GroupBox groupBox1;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal RadioButton rButByCenter;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal RadioButton rButFromFace;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal RadioButton rButFromBack;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal PictureBox picBoxBndDelta;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtPlaneDelta;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal ComboBox cboTypes;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal Button butSet;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal Button butDelete;
        #endregion

		#region init component
		/// <summary>
		/// InitializeComponent must run first, because initValueEdit reads the text box fields it
		/// creates.
		/// </summary>
		public ByEdgeControl() {
			InitializeComponent();
			init();
		}
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void init() {
			initValueEdit();
			m_curParam= new ByEdgeParam(STR_DEF_NAME);
			setParam(m_curParam);
		}

		/// <summary>
		/// Index map: 0 DeltaSegEnd, 1 DeltaSegStart, 2 PlaceZDelta, 3 ShiftInValue, 4
		/// ShiftOutValue, 5 Step (edtMinStep), 6 BndStep (edtStep), 7 BndQty (edtQty).
		/// </summary>
		private void initValueEdit() {
			m_valueEdit= new EdtCtrlType[]{
				new EdtCtrlType( edtDeltaEnd,		10,	PREC),
				new EdtCtrlType( edtDeltaStart,		10,	PREC),
				new EdtCtrlType( edtPlaneDelta,		10,	PREC),
				new EdtCtrlType( edtInValue,		10,	PREC),
				new EdtCtrlType( edtOutValue,		10,	PREC),
				new EdtCtrlType( edtMinStep,		6,	PREC),
				new EdtCtrlType( edtStep,			6,	PREC),
				new EdtCtrlType( edtQty,			5,	PREC)
			};
		}
		#endregion

		#region public function
		/// <summary>
		/// BeginUpdate/EndUpdate batch the item refill into a single repaint. setParam then
		/// restores the current values into the controls after the list is rebuilt.
		/// </summary>
		public virtual void setDataList(fo.material.ListMat list) {
			m_list= list;
			cboTypes.BeginUpdate();
			cboTypes.Items.Clear();
			for(int i = 0; i < m_list.ItemsCount; i++) {
				fo.material.ListObject par = m_list.getItem(i);
				cboTypes.Items.Add(par);
			}
			cboTypes.EndUpdate();
			setParam(m_curParam);
		}

		/// <summary>
		/// Commits the focused text box before the host reads values. It returns false only when
		/// that box fails validation, and true when focus is on any other control.
		/// </summary>
		public virtual bool leave(bool showDialog) {
			if(ActiveControl is TextBox)
				return editLeave((TextBox) ActiveControl, showDialog);
			return true;
		}
		/// <summary>
		/// leave(false) replaces invalid text with m_curParam's values and shows no dialog. A new
		/// copy is returned, so changes the caller makes do not reach the control.
		/// </summary>
		public virtual CommonPlacerParam getCurrentParam() {
			leave(false);
			getParam(m_curParam);
			CommonPlacerParam p= new ByEdgeParam();
			p.copyFrom(m_curParam);
			return p;
		}
		/// <summary>
		/// A null byte array from the parameter means nothing is written.
		/// </summary>
		public virtual void saveToRegistry(string appName) {
			CommonPlacerParam par= getCurrentParam();
			byte[] bytes= par.getPlacerParamBytes();
			if(bytes == null)
				return;
			Microsoft.Win32.RegistryKey key= drarebex.sys.reg.getSubMebKey(appName);
			drarebex.sys.reg.setBytes(key, "ByEdgeParam", bytes);
		}
		/// <summary>
		/// A missing value, or data that does not deserialize to a ByEdgeParam, falls back to a new
		/// default preset named STR_DEF_NAME.
		/// </summary>
		public virtual void loadFromRegistry(string appName) {
			Microsoft.Win32.RegistryKey key= drarebex.sys.reg.getSubMebKey(appName);
			byte[] bytes= drarebex.sys.reg.getBytes(key, "ByEdgeParam", null);
			if(bytes == null) {
				m_curParam= new ByEdgeParam(STR_DEF_NAME);
				return;
			}
			object o= ByEdgeParam.readPlacerParam(new global::SupportClass.MemoryStream(bytes));
			if(o is ByEdgeParam)
				m_curParam= (ByEdgeParam) o;
			else
				m_curParam= new ByEdgeParam(STR_DEF_NAME);
			setParam(m_curParam);
		}

		#endregion
		#region private function

		#region state control
		/// <summary>
		/// The codes 1, 2 and 3 match PlaceFromControlsState, so a set followed by a get returns
		/// the same value. Any other code throws.
		/// </summary>
		private void setPlaceFromControlsState(int val) {
			RadioButton button= null;
			switch(val) {
				case 1:
					button= rButSides;
					break;
				case 2:
					button= rButCenter;
					break;
				case 3:
					button= rButSide;
					break;
				default:
					throw new ApplicationException("Unknown EnumPlaceFrom value");
			}
			button.Checked= true;
		}
		/// <summary>
		/// Throws if no button in the group is checked.
		/// </summary>
		private int PlaceFromControlsState() {
			if(rButSides.Checked)
				return 1;
			if(rButCenter.Checked)
				return 2;
			if(rButSide.Checked)
				return 3;
			throw new ApplicationException("Unknown PlaceFrom conrtol");
		}
		/// <summary>
		/// Both handlers are called directly because CheckedChanged does not fire when the button
		/// was already checked. This keeps the enabled state of edtInValue and edtOutValue in step
		/// with the value.
		/// </summary>
		private void setShiftTypeControlsState(int val) {
			RadioButton button= null;
			switch(val) {
				case 1:
                    button = rButInValue;
					break;
				case 2:
					button= rButOutValue;
					break;
				default:
					throw new ApplicationException("Unknown EnumShiftType value");
			}
			button.Checked= true;
			rButOutValue_checkedChanged(rButOutValue, EventArgs.Empty);
			rButInValue_checkedChanged(rButInValue, EventArgs.Empty);
		}
		private int ShiftTypeControlsState() {
			if (rButInValue.Checked)
                return 1;
			if (rButOutValue.Checked)
                return 2;
			throw new ApplicationException("Unknown ShiftType control");
		}
		/// <summary>
		/// The handler reads both the face and back buttons, so the sender passed to it does not
		/// matter.
		/// </summary>
		private void setPlaceZStartControlsState(int val) {
			RadioButton button= null;
			switch(val) {
				case 1:
                    button = rButFromFace;
					break;
				case 2:
                    button = rButFromBack;
					break;
				case 3:
					button= rButByCenter;
					break;
				default:
					throw new ApplicationException("Unknown EnumPlaceZStart value");
			}
			button.Checked= true;
			rButFromFaceBack_checkedChanged(button, EventArgs.Empty);
		}
		private int PlaceZStartControlsState() {
			if(rButFromFace.Checked)
                return 1;
			if(rButFromBack.Checked)
				return 2;
			if(rButByCenter.Checked)
				return 3;
			throw new ApplicationException("Unknown PlaceZStart control");
		}
		#endregion
		#region get/set controls param
		private void setEdtControlParam(ByEdgeParam param) {
			m_valueEdit[0].setData(param.DeltaSegEnd);
			m_valueEdit[1].setData(param.DeltaSegStart);
			m_valueEdit[2].setData(param.PlaceZDelta);
            m_valueEdit[3].setData(param.ShiftInValue);
            m_valueEdit[4].setData(param.ShiftOutValue);
			m_valueEdit[5].setData(param.Step);
			m_valueEdit[6].setData(param.BndStep);
			m_valueEdit[7].setData(param.BndQty);
		}
		/// <summary>
		/// BndQty is read as an integer and every other field as a double.
		/// </summary>
		private void getEdtControlParam(ByEdgeParam param) {
			double v= m_valueEdit[0].getDouble();
			if(v != param.DeltaSegEnd)
				 param.DeltaSegEnd= v;
			v= m_valueEdit[1].getDouble();
			if(v != param.DeltaSegStart)
				param.DeltaSegStart= v;
			param.PlaceZDelta= m_valueEdit[2].getDouble();
			param.ShiftInValue= m_valueEdit[3].getDouble();
			param.ShiftOutValue= m_valueEdit[4].getDouble();
			param.Step= m_valueEdit[5].getDouble();
			param.BndStep= m_valueEdit[6].getDouble();
			param.BndQty= m_valueEdit[7].getInteger ();
		}

		/// <summary>
		/// The mode handlers are called directly so images and enabled states refresh. For example,
		/// if UseQtyMode and UseDeltaMode are both false, the qty handler forces delta on, and then
		/// clearing delta forces qty back on. The result is qty checked and delta unchecked.
		/// </summary>
		private void setParam(ByEdgeParam param) {
			cboTypes.Text= param.Name;
			setEdtControlParam(param);
			setPlaceFromControlsState(param.PlaceFrom);
			setShiftTypeControlsState(param.UseShiftType);
			setPlaceZStartControlsState(param.PlaceZStart);
			butBndQty.Checked= param.UseQtyMode;
			butBndQty_checkedChanged(butBndQty, EventArgs.Empty);
			butBndDelta.Checked= param.UseDeltaMode;
			butBndDelta_checkedChanged(butBndDelta, EventArgs.Empty);
			chBoxBySize.Checked= param.ByGabarit;
			chkOppositeCorner.Checked= param.OppositeEdge;
		}
		/// <summary>
		/// Throws ApplicationException through the state readers if a radio group has nothing
		/// checked.
		/// </summary>
		private void getParam(ByEdgeParam param) {
			param.Name= cboTypes.Text.Trim();
			getEdtControlParam(param);
			param.PlaceFrom= PlaceFromControlsState();
			param.UseShiftType = ShiftTypeControlsState();
			param.PlaceZStart= PlaceZStartControlsState();
			param.UseQtyMode= butBndQty.Checked;
			param.UseDeltaMode= butBndDelta.Checked;
			param.ByGabarit= chBoxBySize.Checked;
			param.OppositeEdge= chkOppositeCorner.Checked;
		}
		#endregion
		/// <summary>
		/// Greys the background along with disabling, so inactive boxes look distinct.
		/// </summary>
		private void setControlEnabled(Control ctrl, bool en) {
			Color color= en ? SystemColors.Window : SystemColors.Control;
			ctrl.BackColor= color;
			ctrl.Enabled= en;
		}
		/// <summary>
		/// On invalid input with a dialog, the box keeps focus with its text selected and the error
		/// text is shown. Without a dialog, every box is reset from m_curParam and the error is
		/// cleared. Valid input is written into m_curParam and then written back to all boxes,
		/// which reformats their text. A box missing from m_valueEdit only has its error cleared.
		/// </summary>
		private bool editLeave(TextBox edt, bool showErrDialog) {
			string errMsg= string.Empty;
			for(int i= 0; i < m_valueEdit.Length; i++) {
				EdtCtrlType ctrType= m_valueEdit[ i];
				if(ctrType.isThisEdit(edt)) {
					if(ctrType.valid() == false) {
						if(showErrDialog) {
							edt.SelectAll();
							edt.Focus();
							errMsg= ctrType.getErrorString();
						}
						else
							setEdtControlParam(m_curParam);
						errorProvider.SetError(edt, errMsg);
						return false;
					}
					double v= ctrType.getDouble();
					getEdtControlParam(m_curParam);
					setEdtControlParam(m_curParam);
					errorProvider.SetError(edt, errMsg);
					return true;
				}
			}
			errorProvider.SetError(edt, errMsg);
			return true;
		}
		#region event handler
		/// <summary>
		/// Focus loss always shows validation errors.
		/// </summary>
		private void edt_leave(object source, EventArgs e) {
			editLeave((TextBox) source, true);
		}
		/// <summary>
		/// A new name adds a copy to both the list and the combo box and selects it. Selecting it
		/// raises selectedIndexChanged, which copies the same values back into m_curParam. An
		/// existing name is overwritten only after the user confirms.
		/// </summary>
		private void butSet_click(object source, System.EventArgs e) {
			string name= cboTypes.Text.Trim();
			getParam(m_curParam);
			fo.material.ListObject obj= m_list.findObject(name);
			if(obj == null) {
				obj= new ByEdgeParam();
				((ByEdgeParam) obj).copyFrom(m_curParam);
				m_list.addItem(obj);
				cboTypes.Items.Add(obj);
				cboTypes.SelectedItem= obj;
			}
			else {
				if(MessageBox.Show(this, STR_REP_MSG, Parent.Text,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					return;
				((ByEdgeParam) obj).copyFrom(m_curParam);
			}
		}

		/// <summary>
		/// Only ByEdgeParam entries are deleted. Afterwards the same index stays selected unless
		/// the removed item was last. For example, with 3 items, deleting index 2 leaves a count of
		/// 2, which equals the index, so index 1 is selected.
		/// </summary>
		private void butDelete_click(object source, System.EventArgs e) {
			string name= cboTypes.Text.Trim();
			if(name.Length == 0)
				return;
			fo.material.ListObject obj= m_list.findObject(name);
			if(obj is ByEdgeParam) {
				if(MessageBox.Show(this, STR_DEL_MSG, Parent.Text,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					return;
				int index= cboTypes.SelectedIndex;
				m_list.removeItem(obj);
				cboTypes.Items.Remove(obj);
				int count= m_list.ItemsCount;
				if(count == 0)
					return;
				if(count == index)
					index--;
				cboTypes.SelectedIndex= index;
			}
		}
	
		/// <summary>
		/// This handler and the delta handler keep at least one mode checked: clearing one checks
		/// the other. The image follows the checked state.
		/// </summary>
		private void butBndQty_checkedChanged(object source, EventArgs e) {
			bool chk= butBndQty.Checked;
			setControlEnabled(edtQty, chk);
			if(!chk && ! butBndDelta.Checked)
				butBndDelta.Checked= true;
			if(butBndQty.Checked)
				butBndQty.Image= global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.BndQty;
			else
				butBndQty.Image= global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.NoBndQty;
		}
		private void butBndDelta_checkedChanged(object source, EventArgs e) {
			bool chk= butBndDelta.Checked;
			setControlEnabled(edtStep, chk);
			if(!chk && ! butBndQty.Checked)
				butBndQty.Checked= true;
			if(butBndDelta.Checked)
				butBndDelta.Image= global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.BndDelta;
			else
				butBndDelta.Image= global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.NoBndDelta;

		}

		private void rButInValue_checkedChanged(object source, EventArgs e) {
			setControlEnabled(edtInValue, rButInValue.Checked);
		}
		private void rButOutValue_checkedChanged(object source, EventArgs e) {
			setControlEnabled(edtOutValue, rButOutValue.Checked);
		}
		/// <summary>
		/// The plane delta box is enabled for the face or back start, and disabled for the center
		/// start.
		/// </summary>
		private void rButFromFaceBack_checkedChanged(object source, EventArgs e) {
			setControlEnabled(edtPlaneDelta,
				rButFromFace.Checked | rButFromBack.Checked);
		}

		/// <summary>
		/// The selected preset is copied into m_curParam rather than referenced, so later edits do
		/// not change the stored preset until Set is pressed.
		/// </summary>
		private void cboTypes_selectedIndexChanged(object source, EventArgs e) {
			object obj= cboTypes.SelectedItem;
			if(obj is ByEdgeParam) {
				m_curParam.copyFrom((ByEdgeParam) obj);
				setParam(m_curParam);
			}
		}
		/// <summary>
		/// Set is enabled only when the trimmed name is non-empty.
		/// </summary>
		private void cboTypes_textChanged(object source, EventArgs e) {
			string name= cboTypes.Text.Trim();
			butSet.Enabled= name.Length > 0;
		}
		private void edit_enter(object source, System.EventArgs e) {
			((TextBox) source).SelectAll();
		}

		/// <summary>
		/// A right click closes the hosting form. ParentForm is used without a null check.
		/// </summary>
		private void ByEdgeControl_mouseDown(object source, System.Windows.Forms.MouseEventArgs e) {
			if(e.Button == MouseButtons.Right)
				ParentForm.Close();
		}
	
		#endregion
		#endregion

		/// <summary>
		/// Layout and texts come from per-control resources through ApplyResources. Every numeric
		/// box gets the edt_leave and edit_enter handlers. The three PlaceFrom buttons and
		/// rButByCenter get no CheckedChanged handler.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ByEdgeControl));
            this.edtDeltaEnd = new System.Windows.Forms.TextBox();
            this.edtDeltaStart = new System.Windows.Forms.TextBox();
            this.rButSides = new System.Windows.Forms.RadioButton();
            this.rButCenter = new System.Windows.Forms.RadioButton();
            this.rButSide = new System.Windows.Forms.RadioButton();
            this.edtQty = new System.Windows.Forms.TextBox();
            this.edtStep = new System.Windows.Forms.TextBox();
            this.edtMinStep = new System.Windows.Forms.TextBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.chBoxBySize = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.edtInValue = new System.Windows.Forms.TextBox();
            this.edtOutValue = new System.Windows.Forms.TextBox();
            this.rButInValue = new System.Windows.Forms.RadioButton();
            this.rButOutValue = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rButFromBack = new System.Windows.Forms.RadioButton();
            this.rButFromFace = new System.Windows.Forms.RadioButton();
            this.rButByCenter = new System.Windows.Forms.RadioButton();
            this.edtPlaneDelta = new System.Windows.Forms.TextBox();
            this.picBoxBndDelta = new System.Windows.Forms.PictureBox();
            this.cboTypes = new System.Windows.Forms.ComboBox();
            this.butDelete = new System.Windows.Forms.Button();
            this.butSet = new System.Windows.Forms.Button();
            this.butBndDelta = new System.Windows.Forms.CheckBox();
            this.butBndQty = new System.Windows.Forms.CheckBox();
            this.picBoxMain = new System.Windows.Forms.PictureBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.chkOppositeCorner = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBndDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // edtDeltaEnd
            // 
            this.edtDeltaEnd.AcceptsReturn = true;
            this.edtDeltaEnd.AccessibleDescription = null;
            this.edtDeltaEnd.AccessibleName = null;
            resources.ApplyResources(this.edtDeltaEnd, "edtDeltaEnd");
            this.edtDeltaEnd.BackgroundImage = null;
            this.errorProvider.SetError(this.edtDeltaEnd, resources.GetString("edtDeltaEnd.Error"));
            this.edtDeltaEnd.Font = null;
            this.errorProvider.SetIconAlignment(this.edtDeltaEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaEnd.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtDeltaEnd, ((int)(resources.GetObject("edtDeltaEnd.IconPadding"))));
            this.edtDeltaEnd.Name = "edtDeltaEnd";
            this.toolTip1.SetToolTip(this.edtDeltaEnd, resources.GetString("edtDeltaEnd.ToolTip"));
            this.edtDeltaEnd.Leave += new System.EventHandler(this.edt_leave);
            this.edtDeltaEnd.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtDeltaStart
            // 
            this.edtDeltaStart.AcceptsReturn = true;
            this.edtDeltaStart.AccessibleDescription = null;
            this.edtDeltaStart.AccessibleName = null;
            resources.ApplyResources(this.edtDeltaStart, "edtDeltaStart");
            this.edtDeltaStart.BackgroundImage = null;
            this.errorProvider.SetError(this.edtDeltaStart, resources.GetString("edtDeltaStart.Error"));
            this.edtDeltaStart.Font = null;
            this.errorProvider.SetIconAlignment(this.edtDeltaStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaStart.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtDeltaStart, ((int)(resources.GetObject("edtDeltaStart.IconPadding"))));
            this.edtDeltaStart.Name = "edtDeltaStart";
            this.toolTip1.SetToolTip(this.edtDeltaStart, resources.GetString("edtDeltaStart.ToolTip"));
            this.edtDeltaStart.Leave += new System.EventHandler(this.edt_leave);
            this.edtDeltaStart.Enter += new System.EventHandler(this.edit_enter);
            // 
            // rButSides
            // 
            this.rButSides.AccessibleDescription = null;
            this.rButSides.AccessibleName = null;
            resources.ApplyResources(this.rButSides, "rButSides");
            this.rButSides.BackgroundImage = null;
            this.errorProvider.SetError(this.rButSides, resources.GetString("rButSides.Error"));
            this.rButSides.Font = null;
            this.errorProvider.SetIconAlignment(this.rButSides, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButSides.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButSides, ((int)(resources.GetObject("rButSides.IconPadding"))));
            this.rButSides.Name = "rButSides";
            this.toolTip1.SetToolTip(this.rButSides, resources.GetString("rButSides.ToolTip"));
            // 
            // rButCenter
            // 
            this.rButCenter.AccessibleDescription = null;
            this.rButCenter.AccessibleName = null;
            resources.ApplyResources(this.rButCenter, "rButCenter");
            this.rButCenter.BackgroundImage = null;
            this.errorProvider.SetError(this.rButCenter, resources.GetString("rButCenter.Error"));
            this.rButCenter.Font = null;
            this.errorProvider.SetIconAlignment(this.rButCenter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButCenter.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButCenter, ((int)(resources.GetObject("rButCenter.IconPadding"))));
            this.rButCenter.Name = "rButCenter";
            this.toolTip1.SetToolTip(this.rButCenter, resources.GetString("rButCenter.ToolTip"));
            // 
            // rButSide
            // 
            this.rButSide.AccessibleDescription = null;
            this.rButSide.AccessibleName = null;
            resources.ApplyResources(this.rButSide, "rButSide");
            this.rButSide.BackgroundImage = null;
            this.errorProvider.SetError(this.rButSide, resources.GetString("rButSide.Error"));
            this.rButSide.Font = null;
            this.errorProvider.SetIconAlignment(this.rButSide, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButSide.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButSide, ((int)(resources.GetObject("rButSide.IconPadding"))));
            this.rButSide.Name = "rButSide";
            this.toolTip1.SetToolTip(this.rButSide, resources.GetString("rButSide.ToolTip"));
            // 
            // edtQty
            // 
            this.edtQty.AcceptsReturn = true;
            this.edtQty.AccessibleDescription = null;
            this.edtQty.AccessibleName = null;
            resources.ApplyResources(this.edtQty, "edtQty");
            this.edtQty.BackgroundImage = null;
            this.errorProvider.SetError(this.edtQty, resources.GetString("edtQty.Error"));
            this.edtQty.Font = null;
            this.errorProvider.SetIconAlignment(this.edtQty, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtQty.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtQty, ((int)(resources.GetObject("edtQty.IconPadding"))));
            this.edtQty.Name = "edtQty";
            this.toolTip1.SetToolTip(this.edtQty, resources.GetString("edtQty.ToolTip"));
            this.edtQty.Leave += new System.EventHandler(this.edt_leave);
            this.edtQty.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtStep
            // 
            this.edtStep.AcceptsReturn = true;
            this.edtStep.AccessibleDescription = null;
            this.edtStep.AccessibleName = null;
            resources.ApplyResources(this.edtStep, "edtStep");
            this.edtStep.BackgroundImage = null;
            this.errorProvider.SetError(this.edtStep, resources.GetString("edtStep.Error"));
            this.edtStep.Font = null;
            this.errorProvider.SetIconAlignment(this.edtStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtStep.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtStep, ((int)(resources.GetObject("edtStep.IconPadding"))));
            this.edtStep.Name = "edtStep";
            this.toolTip1.SetToolTip(this.edtStep, resources.GetString("edtStep.ToolTip"));
            this.edtStep.Leave += new System.EventHandler(this.edt_leave);
            this.edtStep.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtMinStep
            // 
            this.edtMinStep.AcceptsReturn = true;
            this.edtMinStep.AccessibleDescription = null;
            this.edtMinStep.AccessibleName = null;
            resources.ApplyResources(this.edtMinStep, "edtMinStep");
            this.edtMinStep.BackgroundImage = null;
            this.errorProvider.SetError(this.edtMinStep, resources.GetString("edtMinStep.Error"));
            this.edtMinStep.Font = null;
            this.errorProvider.SetIconAlignment(this.edtMinStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtMinStep.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtMinStep, ((int)(resources.GetObject("edtMinStep.IconPadding"))));
            this.edtMinStep.Name = "edtMinStep";
            this.toolTip1.SetToolTip(this.edtMinStep, resources.GetString("edtMinStep.ToolTip"));
            this.edtMinStep.Leave += new System.EventHandler(this.edt_leave);
            this.edtMinStep.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblStep
            // 
            this.lblStep.AccessibleDescription = null;
            this.lblStep.AccessibleName = null;
            resources.ApplyResources(this.lblStep, "lblStep");
            this.errorProvider.SetError(this.lblStep, resources.GetString("lblStep.Error"));
            this.lblStep.Font = null;
            this.errorProvider.SetIconAlignment(this.lblStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblStep.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblStep, ((int)(resources.GetObject("lblStep.IconPadding"))));
            this.lblStep.Name = "lblStep";
            this.toolTip1.SetToolTip(this.lblStep, resources.GetString("lblStep.ToolTip"));
            // 
            // chBoxBySize
            // 
            this.chBoxBySize.AccessibleDescription = null;
            this.chBoxBySize.AccessibleName = null;
            resources.ApplyResources(this.chBoxBySize, "chBoxBySize");
            this.chBoxBySize.BackgroundImage = null;
            this.errorProvider.SetError(this.chBoxBySize, resources.GetString("chBoxBySize.Error"));
            this.chBoxBySize.Font = null;
            this.errorProvider.SetIconAlignment(this.chBoxBySize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxBySize.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxBySize, ((int)(resources.GetObject("chBoxBySize.IconPadding"))));
            this.chBoxBySize.Name = "chBoxBySize";
            this.toolTip1.SetToolTip(this.chBoxBySize, resources.GetString("chBoxBySize.ToolTip"));
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.edtInValue);
            this.panel1.Controls.Add(this.edtOutValue);
            this.panel1.Controls.Add(this.rButInValue);
            this.panel1.Controls.Add(this.rButOutValue);
            this.errorProvider.SetError(this.panel1, resources.GetString("panel1.Error"));
            this.panel1.Font = null;
            this.errorProvider.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel1, ((int)(resources.GetObject("panel1.IconPadding"))));
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // edtInValue
            // 
            this.edtInValue.AcceptsReturn = true;
            this.edtInValue.AccessibleDescription = null;
            this.edtInValue.AccessibleName = null;
            resources.ApplyResources(this.edtInValue, "edtInValue");
            this.edtInValue.BackgroundImage = null;
            this.errorProvider.SetError(this.edtInValue, resources.GetString("edtInValue.Error"));
            this.edtInValue.Font = null;
            this.errorProvider.SetIconAlignment(this.edtInValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtInValue.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtInValue, ((int)(resources.GetObject("edtInValue.IconPadding"))));
            this.edtInValue.Name = "edtInValue";
            this.toolTip1.SetToolTip(this.edtInValue, resources.GetString("edtInValue.ToolTip"));
            this.edtInValue.Leave += new System.EventHandler(this.edt_leave);
            this.edtInValue.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtOutValue
            // 
            this.edtOutValue.AcceptsReturn = true;
            this.edtOutValue.AccessibleDescription = null;
            this.edtOutValue.AccessibleName = null;
            resources.ApplyResources(this.edtOutValue, "edtOutValue");
            this.edtOutValue.BackgroundImage = null;
            this.errorProvider.SetError(this.edtOutValue, resources.GetString("edtOutValue.Error"));
            this.edtOutValue.Font = null;
            this.errorProvider.SetIconAlignment(this.edtOutValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtOutValue.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtOutValue, ((int)(resources.GetObject("edtOutValue.IconPadding"))));
            this.edtOutValue.Name = "edtOutValue";
            this.toolTip1.SetToolTip(this.edtOutValue, resources.GetString("edtOutValue.ToolTip"));
            this.edtOutValue.Leave += new System.EventHandler(this.edt_leave);
            this.edtOutValue.Enter += new System.EventHandler(this.edit_enter);
            // 
            // rButInValue
            // 
            this.rButInValue.AccessibleDescription = null;
            this.rButInValue.AccessibleName = null;
            resources.ApplyResources(this.rButInValue, "rButInValue");
            this.rButInValue.BackgroundImage = null;
            this.errorProvider.SetError(this.rButInValue, resources.GetString("rButInValue.Error"));
            this.rButInValue.Font = null;
            this.errorProvider.SetIconAlignment(this.rButInValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButInValue.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButInValue, ((int)(resources.GetObject("rButInValue.IconPadding"))));
            this.rButInValue.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.EdgeInDelta;
            this.rButInValue.Name = "rButInValue";
            this.toolTip1.SetToolTip(this.rButInValue, resources.GetString("rButInValue.ToolTip"));
            this.rButInValue.CheckedChanged += new System.EventHandler(this.rButInValue_checkedChanged);
            // 
            // rButOutValue
            // 
            this.rButOutValue.AccessibleDescription = null;
            this.rButOutValue.AccessibleName = null;
            resources.ApplyResources(this.rButOutValue, "rButOutValue");
            this.rButOutValue.BackgroundImage = null;
            this.errorProvider.SetError(this.rButOutValue, resources.GetString("rButOutValue.Error"));
            this.rButOutValue.Font = null;
            this.errorProvider.SetIconAlignment(this.rButOutValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButOutValue.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButOutValue, ((int)(resources.GetObject("rButOutValue.IconPadding"))));
            this.rButOutValue.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.EdgeOutDelta;
            this.rButOutValue.Name = "rButOutValue";
            this.toolTip1.SetToolTip(this.rButOutValue, resources.GetString("rButOutValue.ToolTip"));
            this.rButOutValue.CheckedChanged += new System.EventHandler(this.rButOutValue_checkedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.rButFromBack);
            this.groupBox1.Controls.Add(this.rButFromFace);
            this.groupBox1.Controls.Add(this.rButByCenter);
            this.groupBox1.Controls.Add(this.edtPlaneDelta);
            this.groupBox1.Controls.Add(this.picBoxBndDelta);
            this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.groupBox1.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // rButFromBack
            // 
            this.rButFromBack.AccessibleDescription = null;
            this.rButFromBack.AccessibleName = null;
            resources.ApplyResources(this.rButFromBack, "rButFromBack");
            this.rButFromBack.BackgroundImage = null;
            this.errorProvider.SetError(this.rButFromBack, resources.GetString("rButFromBack.Error"));
            this.rButFromBack.Font = null;
            this.errorProvider.SetIconAlignment(this.rButFromBack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButFromBack.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButFromBack, ((int)(resources.GetObject("rButFromBack.IconPadding"))));
            this.rButFromBack.Name = "rButFromBack";
            this.toolTip1.SetToolTip(this.rButFromBack, resources.GetString("rButFromBack.ToolTip"));
            this.rButFromBack.CheckedChanged += new System.EventHandler(this.rButFromFaceBack_checkedChanged);
            // 
            // rButFromFace
            // 
            this.rButFromFace.AccessibleDescription = null;
            this.rButFromFace.AccessibleName = null;
            resources.ApplyResources(this.rButFromFace, "rButFromFace");
            this.rButFromFace.BackgroundImage = null;
            this.errorProvider.SetError(this.rButFromFace, resources.GetString("rButFromFace.Error"));
            this.rButFromFace.Font = null;
            this.errorProvider.SetIconAlignment(this.rButFromFace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButFromFace.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButFromFace, ((int)(resources.GetObject("rButFromFace.IconPadding"))));
            this.rButFromFace.Name = "rButFromFace";
            this.toolTip1.SetToolTip(this.rButFromFace, resources.GetString("rButFromFace.ToolTip"));
            this.rButFromFace.CheckedChanged += new System.EventHandler(this.rButFromFaceBack_checkedChanged);
            // 
            // rButByCenter
            // 
            this.rButByCenter.AccessibleDescription = null;
            this.rButByCenter.AccessibleName = null;
            resources.ApplyResources(this.rButByCenter, "rButByCenter");
            this.rButByCenter.BackgroundImage = null;
            this.errorProvider.SetError(this.rButByCenter, resources.GetString("rButByCenter.Error"));
            this.rButByCenter.Font = null;
            this.errorProvider.SetIconAlignment(this.rButByCenter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButByCenter.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButByCenter, ((int)(resources.GetObject("rButByCenter.IconPadding"))));
            this.rButByCenter.Name = "rButByCenter";
            this.toolTip1.SetToolTip(this.rButByCenter, resources.GetString("rButByCenter.ToolTip"));
            // 
            // edtPlaneDelta
            // 
            this.edtPlaneDelta.AcceptsReturn = true;
            this.edtPlaneDelta.AccessibleDescription = null;
            this.edtPlaneDelta.AccessibleName = null;
            resources.ApplyResources(this.edtPlaneDelta, "edtPlaneDelta");
            this.edtPlaneDelta.BackgroundImage = null;
            this.errorProvider.SetError(this.edtPlaneDelta, resources.GetString("edtPlaneDelta.Error"));
            this.edtPlaneDelta.Font = null;
            this.errorProvider.SetIconAlignment(this.edtPlaneDelta, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtPlaneDelta.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtPlaneDelta, ((int)(resources.GetObject("edtPlaneDelta.IconPadding"))));
            this.edtPlaneDelta.Name = "edtPlaneDelta";
            this.toolTip1.SetToolTip(this.edtPlaneDelta, resources.GetString("edtPlaneDelta.ToolTip"));
            this.edtPlaneDelta.Leave += new System.EventHandler(this.edt_leave);
            this.edtPlaneDelta.Enter += new System.EventHandler(this.edit_enter);
            // 
            // picBoxBndDelta
            // 
            this.picBoxBndDelta.AccessibleDescription = null;
            this.picBoxBndDelta.AccessibleName = null;
            resources.ApplyResources(this.picBoxBndDelta, "picBoxBndDelta");
            this.picBoxBndDelta.BackgroundImage = null;
            this.errorProvider.SetError(this.picBoxBndDelta, resources.GetString("picBoxBndDelta.Error"));
            this.picBoxBndDelta.Font = null;
            this.errorProvider.SetIconAlignment(this.picBoxBndDelta, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBoxBndDelta.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.picBoxBndDelta, ((int)(resources.GetObject("picBoxBndDelta.IconPadding"))));
            this.picBoxBndDelta.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.EdgePlaneDelta;
            this.picBoxBndDelta.ImageLocation = null;
            this.picBoxBndDelta.Name = "picBoxBndDelta";
            this.picBoxBndDelta.TabStop = false;
            this.toolTip1.SetToolTip(this.picBoxBndDelta, resources.GetString("picBoxBndDelta.ToolTip"));
            // 
            // cboTypes
            // 
            this.cboTypes.AccessibleDescription = null;
            this.cboTypes.AccessibleName = null;
            resources.ApplyResources(this.cboTypes, "cboTypes");
            this.cboTypes.BackgroundImage = null;
            this.errorProvider.SetError(this.cboTypes, resources.GetString("cboTypes.Error"));
            this.cboTypes.Font = null;
            this.errorProvider.SetIconAlignment(this.cboTypes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboTypes.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboTypes, ((int)(resources.GetObject("cboTypes.IconPadding"))));
            this.cboTypes.Name = "cboTypes";
            this.toolTip1.SetToolTip(this.cboTypes, resources.GetString("cboTypes.ToolTip"));
            this.cboTypes.SelectedIndexChanged += new System.EventHandler(this.cboTypes_selectedIndexChanged);
            this.cboTypes.TextChanged += new System.EventHandler(this.cboTypes_textChanged);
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
            this.butDelete.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Delete;
            this.butDelete.Name = "butDelete";
            this.toolTip1.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
            this.butDelete.Click += new System.EventHandler(this.butDelete_click);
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
            this.butSet.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.@set;
            this.butSet.Name = "butSet";
            this.toolTip1.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
            this.butSet.Click += new System.EventHandler(this.butSet_click);
            // 
            // butBndDelta
            // 
            this.butBndDelta.AccessibleDescription = null;
            this.butBndDelta.AccessibleName = null;
            resources.ApplyResources(this.butBndDelta, "butBndDelta");
            this.butBndDelta.BackgroundImage = null;
            this.errorProvider.SetError(this.butBndDelta, resources.GetString("butBndDelta.Error"));
            this.butBndDelta.Font = null;
            this.errorProvider.SetIconAlignment(this.butBndDelta, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butBndDelta.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butBndDelta, ((int)(resources.GetObject("butBndDelta.IconPadding"))));
            this.butBndDelta.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.BndDelta;
            this.butBndDelta.Name = "butBndDelta";
            this.toolTip1.SetToolTip(this.butBndDelta, resources.GetString("butBndDelta.ToolTip"));
            this.butBndDelta.CheckedChanged += new System.EventHandler(this.butBndDelta_checkedChanged);
            // 
            // butBndQty
            // 
            this.butBndQty.AccessibleDescription = null;
            this.butBndQty.AccessibleName = null;
            resources.ApplyResources(this.butBndQty, "butBndQty");
            this.butBndQty.BackgroundImage = null;
            this.errorProvider.SetError(this.butBndQty, resources.GetString("butBndQty.Error"));
            this.butBndQty.Font = null;
            this.errorProvider.SetIconAlignment(this.butBndQty, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butBndQty.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butBndQty, ((int)(resources.GetObject("butBndQty.IconPadding"))));
            this.butBndQty.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.BndQty;
            this.butBndQty.Name = "butBndQty";
            this.toolTip1.SetToolTip(this.butBndQty, resources.GetString("butBndQty.ToolTip"));
            this.butBndQty.CheckedChanged += new System.EventHandler(this.butBndQty_checkedChanged);
            // 
            // picBoxMain
            // 
            this.picBoxMain.AccessibleDescription = null;
            this.picBoxMain.AccessibleName = null;
            resources.ApplyResources(this.picBoxMain, "picBoxMain");
            this.picBoxMain.BackgroundImage = null;
            this.errorProvider.SetError(this.picBoxMain, resources.GetString("picBoxMain.Error"));
            this.picBoxMain.Font = null;
            this.errorProvider.SetIconAlignment(this.picBoxMain, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBoxMain.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.picBoxMain, ((int)(resources.GetObject("picBoxMain.IconPadding"))));
            this.picBoxMain.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.EdgeMain;
            this.picBoxMain.ImageLocation = null;
            this.picBoxMain.Name = "picBoxMain";
            this.picBoxMain.TabStop = false;
            this.toolTip1.SetToolTip(this.picBoxMain, resources.GetString("picBoxMain.ToolTip"));
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // chkOppositeCorner
            // 
            this.chkOppositeCorner.AccessibleDescription = null;
            this.chkOppositeCorner.AccessibleName = null;
            resources.ApplyResources(this.chkOppositeCorner, "chkOppositeCorner");
            this.chkOppositeCorner.BackgroundImage = null;
            this.errorProvider.SetError(this.chkOppositeCorner, resources.GetString("chkOppositeCorner.Error"));
            this.chkOppositeCorner.Font = null;
            this.errorProvider.SetIconAlignment(this.chkOppositeCorner, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkOppositeCorner.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkOppositeCorner, ((int)(resources.GetObject("chkOppositeCorner.IconPadding"))));
            this.chkOppositeCorner.Name = "chkOppositeCorner";
            this.toolTip1.SetToolTip(this.chkOppositeCorner, resources.GetString("chkOppositeCorner.ToolTip"));
            this.chkOppositeCorner.UseVisualStyleBackColor = true;
            // 
            // ByEdgeControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.chkOppositeCorner);
            this.Controls.Add(this.butDelete);
            this.Controls.Add(this.butSet);
            this.Controls.Add(this.cboTypes);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chBoxBySize);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.edtMinStep);
            this.Controls.Add(this.edtStep);
            this.Controls.Add(this.edtQty);
            this.Controls.Add(this.butBndDelta);
            this.Controls.Add(this.butBndQty);
            this.Controls.Add(this.rButSide);
            this.Controls.Add(this.rButCenter);
            this.Controls.Add(this.rButSides);
            this.Controls.Add(this.edtDeltaStart);
            this.Controls.Add(this.edtDeltaEnd);
            this.Controls.Add(this.picBoxMain);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "ByEdgeControl";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ByEdgeControl_mouseDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBndDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
	#endregion
}

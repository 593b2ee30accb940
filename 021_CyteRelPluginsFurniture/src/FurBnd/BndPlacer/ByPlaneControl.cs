/*
 * A WinForms control that edits one ByPlaneParam and keeps a list of named presets of it. setParam
 * pushes the working parameter _curParam into the text boxes, radio groups and check boxes, and
 * getParam reads them back. Edit boxes are reached through the m_valueEdit wrappers, whose index
 * order must match setEdtControlParam and getEdtControlParam. Presets come from the ListMat given
 * to setDataList and are shown in cboTypes; selecting one copies it into _curParam.
 * getCurrentParam commits the focused box and hands out a copy, which saveToRegistry serializes
 * and loadFromRegistry reads back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using fo.material;
using CyteRel.Plugins.Furniture.FurBinding;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
	/// <summary>
	/// Implements IByControl, so a host calls setDataList, leave, getCurrentParam and the save and
	/// load methods rather than touching the controls directly.
	/// </summary>
	[ToolboxItem(true)]
	public class ByPlaneControl : System.Windows.Forms.UserControl, IByControl
	{     
		private static string STR_DEL_MSG = foStrings.ID_DELETE_REC;
		private static string STR_REP_MSG = foStrings.ID_CHANGE_REC;
		private static string STR_DEF_NAME = foStrings.ID_INTO_EDGE;

		/// <summary>
		/// Passed as the third EdtCtrlType argument for every wrapped edit box.
		/// </summary>
		private const int PREC = 1;

		/// <summary>
		/// Fixed index order: 0 DeltaSegEnd, 1 DeltaSegStart, 2 DeltaEdge, 3 ShiftInValue, 4
		/// ShiftOutValue, 5 Step, 6 BndStep, 7 BndQty.
		/// </summary>
		private EdtCtrlType[] m_valueEdit;

		/// <summary>
		/// Owned by this control; callers of getCurrentParam get a copy, and preset selection
		/// copies into it rather than replacing it.
		/// </summary>
		private ByPlaneParam _curParam;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.ToolTip toolTip1;
	
		/// <summary>
		/// Assigned only by setDataList; the Set and Delete handlers read it.
		/// </summary>
		private ListMat m_list;

		private System.ComponentModel.IContainer components;

        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtDeltaEnd;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.PictureBox picBoxMain;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtDeltaStart;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButSides;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButCenter;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButSide;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox butBndQty;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox butBndDelta;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtQty;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtStep;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtMinStep;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblStep;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxBySize;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtDeltaEdge;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox groupBox1;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Panel panel1;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButFromBack;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButFromFace;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtOutValue;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TextBox edtInValue;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButOutValue;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButInValue;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ComboBox cboTypes;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butSet;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butDelete;

		public ByPlaneControl()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because initValueEdit wraps text boxes that
			// exist only once the designer code has created them.
			init();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void init()
		{
			initValueEdit();
			_curParam = new ByPlaneParam(STR_DEF_NAME);
			setParam(_curParam);
		}

		private void initValueEdit()
		{
			// edtMinStep sits at index 5 and so carries Step, while edtStep at index 6 carries
			// BndStep.
			m_valueEdit = new EdtCtrlType[]
				{
					new EdtCtrlType(edtDeltaEnd,10,PREC),
					new EdtCtrlType(edtDeltaStart,10,PREC),
					new EdtCtrlType(edtDeltaEdge,10,PREC),
					new EdtCtrlType(edtInValue,10,PREC),
					new EdtCtrlType(edtOutValue,10,PREC),
					new EdtCtrlType(edtMinStep,6,PREC),
					new EdtCtrlType(edtStep,6,PREC),
					new EdtCtrlType(edtQty,5,PREC),					
				};
		}

		#region IByControl

		public virtual void setDataList(ListMat list)
		{
			m_list = list;
			// BeginUpdate and EndUpdate keep the combo from redrawing once per added item while it
			// is refilled.
			cboTypes.BeginUpdate();
			cboTypes.Items.Clear();

			for (int i=0; i<m_list.ItemsCount; ++i)
				cboTypes.Items.Add(m_list.getItem(i));

			cboTypes.EndUpdate();
			// Reapplies _curParam after the rebuild, so the combo text and all fields show the
			// working parameter again.
			setParam(_curParam);
		}

		public virtual bool leave(bool showDialog)
		{
			// Only a focused TextBox is validated; any other focused control counts as a
			// successful leave.
			if (ActiveControl is TextBox)
				return editLeave((TextBox)ActiveControl,showDialog);
			else
				return true;
		}

		public virtual CommonPlacerParam getCurrentParam()
		{
			// With false, an invalid focused box is reset from _curParam instead of being flagged,
			// so the returned copy holds the last valid values.
			leave(false);
			getParam(_curParam);
			CommonPlacerParam param = new ByPlaneParam();
			param.copyFrom(_curParam);
			return param;
		}

		public virtual void saveToRegistry(string appName)
		{
            // The two mode check states go to the settings object, separately from the serialized
            // parameter.
            FurBindingSettings.Default.ByPlaneControlQtyChecked = butBndQty.Checked;
            FurBindingSettings.Default.ByPlaneControlBndDeltaChecked = butBndDelta.Checked;
            FurBindingSettings.Default.Save();

			CommonPlacerParam cp = getCurrentParam();
			byte[] data = cp.getPlacerParamBytes();
			// When serialization yields no bytes, the registry value is left as it was.
			if (data == null)
				return;
			Microsoft.Win32.RegistryKey rk = drarebex.sys.reg.getSubMebKey(appName);
			drarebex.sys.reg.setBytes(rk,"ByPlaneParam",data);
		}

		public virtual void loadFromRegistry(string appName)
		{
            butBndQty.Checked = FurBindingSettings.Default.ByPlaneControlQtyChecked;
            butBndDelta.Checked = FurBindingSettings.Default.ByPlaneControlBndDeltaChecked;

			Microsoft.Win32.RegistryKey rk = drarebex.sys.reg.getSubMebKey(appName);
			byte[] data = drarebex.sys.reg.getBytes(rk,"ByPlaneParam", null);
			// When no value is stored, a default parameter is made and the method returns before
			// setParam, so the controls are not refreshed here.
			if (data == null)
			{
				_curParam  = new ByPlaneParam(STR_DEF_NAME);
				return;
			}
			global::SupportClass.MemoryStream str = new global::SupportClass.MemoryStream(data);
			CommonPlacerParam cp = ByPlaneParam.readPlacerParam(str);
			// readPlacerParam returns a CommonPlacerParam; anything that is not a ByPlaneParam
			// falls back to the default.
			if (cp is ByPlaneParam)
				_curParam = (ByPlaneParam)cp;
			else
				_curParam  = new ByPlaneParam(STR_DEF_NAME);
			setParam(_curParam);
		}

		#endregion

		#region BoundWorks

		/// <summary>
		/// Maps 1, 2 and 3 to the three placement radio buttons; any other value throws. Checking
		/// one button of the group clears its siblings.
		/// </summary>
		private void setPlaceFromControlsState(int val)
		{
			RadioButton currBut = null;
			switch (val)
			{
				case 1:
					currBut = rButSides;
					break;
				case 2:
					currBut = rButCenter;
					break;
				case 3:
					currBut = rButSide;
					break;
				default:
					throw new System.ApplicationException("Unknown EnumPlaceFrom value");
			}
			currBut.Checked = true;
		}

		/// <summary>
		/// Inverse of the setter; throws if none of the three buttons is checked.
		/// </summary>
		private int getPlaceFromControlsState()
		{
			if (rButSides.Checked)
				return 1;
			
			if (rButCenter.Checked)
				return 2;

			if (rButSide.Checked)
				return 3;

			throw new System.ApplicationException("Unknown PlaceFrom conrtol");
		}

		private void setShiftTypeControlsState(int val)
		{
			RadioButton currBut = null;

			switch(val)
			{
				case 1:
					currBut = rButInValue;
					break;
				case 2:
					currBut = rButOutValue;
					break;
				default:
					throw new System.ApplicationException("Unknown EnumShiftType value");
			}
			currBut.Checked = true;

			// Both handlers are called directly because setting Checked to the value it already
			// has raises no CheckedChanged, and each edit box's enabled state must still follow
			// its button.
			rButOutValue_checkedChanged(rButOutValue,EventArgs.Empty);
			rButInValue_checkedChanged(rButInValue,EventArgs.Empty);
		}

		private int getShiftTypeControlsState()
		{
			if (rButInValue.Checked)
				return 1;

			if (rButOutValue.Checked)
				return 2;

			throw new System.ApplicationException("Unknown ShiftType control");
		}

		/// <summary>
		/// Maps 1 to rButFromFace and 2 to rButFromBack, the pair grouped in groupBox1; any other
		/// value throws.
		/// </summary>
		private void setPlaceZStartControlsState(int val)
		{
			RadioButton currBut = null;
			switch(val)
			{
				case 1:
					currBut = rButFromFace;
					break;
				case 2:
					currBut = rButFromBack;
					break;
				default:
					throw new System.ApplicationException("Unknown EnumPlaceZStart value");
			}
			currBut.Checked = true;
		}

		private int getPlaceZStartControlsState()
		{
			if (rButFromFace.Checked)
				return 1;

			if (rButFromBack.Checked)
				return 2;


			throw new System.ApplicationException("Unknown PlaceZStart control");
		}

		#endregion

		#region private

		private void setEdtControlParam(ByPlaneParam param)
		{
			m_valueEdit[0].setData(param.DeltaSegEnd);
			m_valueEdit[1].setData(param.DeltaSegStart);
			m_valueEdit[2].setData(param.DeltaEdge);
			m_valueEdit[3].setData(param.ShiftInValue);
			m_valueEdit[4].setData(param.ShiftOutValue);
			m_valueEdit[5].setData(param.Step);
			m_valueEdit[6].setData(param.BndStep);
			m_valueEdit[7].setData(param.BndQty);
		}

		private void getEdtControlParam(ByPlaneParam param)
		{
			param.DeltaSegEnd = m_valueEdit[0].getDouble();
			param.DeltaSegStart = m_valueEdit[1].getDouble(); 
			param.DeltaEdge = m_valueEdit[2].getDouble(); 
			param.ShiftInValue = m_valueEdit[3].getDouble();
			param.ShiftOutValue = m_valueEdit[4].getDouble(); 
			param.Step = m_valueEdit[5].getDouble();
			param.BndStep = m_valueEdit[6].getDouble();
			// BndQty is the only integer field; the rest are read as doubles.
			param.BndQty = m_valueEdit[7].getInteger();
		}

		/// <summary>
		/// Each mode check box is set and its handler is called at once. If both modes are false,
		/// unchecking Qty forces Delta on; then Delta is set false, which forces Qty back on,
		/// ending with Qty checked and Delta not.
		/// </summary>
		private void setParam(ByPlaneParam param)
		{
			cboTypes.Text = param.Name;

			setEdtControlParam(param);

			setPlaceFromControlsState(param.PlaceFrom);
			setShiftTypeControlsState(param.UseShiftType);
			setPlaceZStartControlsState(param.PlaceZStart);

			butBndQty.Checked = param.UseQtyMode;
			butBndQty_checkedChanged(butBndQty,EventArgs.Empty);
			butBndDelta.Checked = param.UseDeltaMode;
			butBndDelta_checkedChanged(butBndDelta,EventArgs.Empty);

			chBoxBySize.Checked = param.ByGabarit;
		}

		private void getParam(ByPlaneParam param)
		{
			// The name is trimmed, the same as in the Set and Delete lookups, so padded text still
			// matches a preset.
			param.Name = cboTypes.Text.Trim();

			getEdtControlParam(param);

			param.PlaceFrom = getPlaceFromControlsState();
			param.UseShiftType = getShiftTypeControlsState();
			param.PlaceZStart = getPlaceZStartControlsState();

			param.UseQtyMode = butBndQty.Checked;
			param.UseDeltaMode = butBndDelta.Checked;
			param.ByGabarit = chBoxBySize.Checked;
		}

		/// <summary>
		/// The back color also changes, so a disabled box looks grey as well as refusing input.
		/// </summary>
		private void setControlEnabled(Control ctrl, bool en)
		{
			Color cl = en ? SystemColors.Window : SystemColors.Control;
			ctrl.BackColor = cl;
			ctrl.Enabled = en;
		}

		#endregion

		#region Events

		/// <summary>
		/// Looks up the wrapper for edt. If the text is invalid and showErrDialog is true, the box
		/// is selected and refocused and the wrapper's message goes to errorProvider. If it is
		/// false, all boxes are reset from _curParam and the error is cleared. Both cases return
		/// false.
		/// </summary>
		private bool editLeave(TextBox edt, bool showErrDialog)
		{
			string errString = string.Empty;
			for (int i=0; i<m_valueEdit.Length; ++i)
			{
				EdtCtrlType edit = m_valueEdit[i];
				if (edit.isThisEdit(edt))
				{
					if (!edit.valid())
					{
						if (showErrDialog)
						{
							edt.SelectAll();
							edt.Focus();
							errString = m_valueEdit[i].getErrorString();
						}
						else
							setEdtControlParam(_curParam);

						errorProvider.SetError(edt,errString);
						return false;
					}
					else
					{
						// A valid value is stored by reading all eight boxes into _curParam, and
						// all are then rewritten from it, which reformats every box, not just edt.
						getEdtControlParam(_curParam);
						setEdtControlParam(_curParam);
						errorProvider.SetError(edt,errString);
						return true;
					}
				}
			}
			// Boxes outside m_valueEdit always pass and have their error cleared.
			errorProvider.SetError(edt,errString);
			return true;
		}

		private void edt_leave(object source,EventArgs e)
		{
			// The result is ignored; an invalid box keeps the focus and shows the errorProvider
			// mark.
			editLeave((TextBox)source,true);
		}

		private void butSet_click(object source, System.EventArgs e)
		{
			string name = cboTypes.Text.Trim();
			// The whole form is read into _curParam before the lookup, so both a new preset and an
			// overwritten one get the current field values.
			getParam(_curParam);

			ListObject obj = m_list.findObject(name); 
			if (obj == null)
			{
				// A new preset is a copy, so later edits to _curParam do not change it until Set
				// is pressed again. Selecting it in the combo raises selectedIndexChanged, which
				// copies the same values back.
				obj = new ByPlaneParam();
				((ByPlaneParam)obj).copyFrom(_curParam);
				m_list.addItem(obj);
				cboTypes.Items.Add(obj);
				cboTypes.SelectedItem = obj;
			}
			else
			{
				// An existing preset with the same name is overwritten only after a Yes answer; No
				// leaves it unchanged.
				DialogResult res = MessageBox.Show(this,STR_REP_MSG,Parent.Text,
					MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if (res==DialogResult.No) return;
				((ByPlaneParam)obj).copyFrom(_curParam) ;
			}
		}

		private void butDelete_click(object source, System.EventArgs e)
		{
			string name = cboTypes.Text.Trim();
			if (name.Length == 0) return;
			ListObject obj = m_list.findObject(name);
			if (obj is ByPlaneParam)
			{
				DialogResult res = MessageBox.Show(this,STR_DEL_MSG,Parent.Text,
					MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if (res==DialogResult.No) return;
					
				// The index is taken before removal and used to pick a neighbour. With 3 items,
				// deleting index 2 leaves cnt 2 equal to i, so index 1 is selected; deleting index
				// 0 selects the new index 0.
				int i = cboTypes.SelectedIndex;
				m_list.removeItem(obj);
				cboTypes.Items.Remove(obj);
				int cnt = m_list.ItemsCount;
				if (cnt==0) 
					return;
				if (cnt==i) i--;
				cboTypes.SelectedIndex = i;
			}
		}

		/// <summary>
		/// This handler and the next keep at least one of the two mode check boxes checked:
		/// clearing one while the other is clear checks the other.
		/// </summary>
		private void butBndQty_checkedChanged(object source, System.EventArgs e)
		{
			bool en = butBndQty.Checked;
			setControlEnabled(edtQty,en);
			if (!en && !butBndDelta.Checked)
				butBndDelta.Checked = true;
		}

		private void butBndDelta_checkedChanged(object source, System.EventArgs e)
		{
			bool en = butBndDelta.Checked;
			setControlEnabled(edtStep,en);
			if (!en && !butBndQty.Checked)
				butBndQty.Checked = true;
		}

		private void rButInValue_checkedChanged(object source, System.EventArgs e)
		{
			setControlEnabled(edtInValue,rButInValue.Checked);
		}

		private void rButOutValue_checkedChanged(object source, System.EventArgs e)
		{
			setControlEnabled(edtOutValue,rButOutValue.Checked);
		}

		/// <summary>
		/// Copies the chosen preset into _curParam, so edits to the form do not alter the stored
		/// preset.
		/// </summary>
		private void cboTypes_selectedIndexChanged(object source, System.EventArgs e)
		{
			object obj = cboTypes.SelectedItem;
			if (obj is ByPlaneParam)
			{
				_curParam.copyFrom((ByPlaneParam)obj);
				setParam(_curParam);
			}
		}

		/// <summary>
		/// Set is enabled only while the trimmed name is not empty.
		/// </summary>
		private void cboTypes_textChanged(object source, System.EventArgs e)
		{
			string name = cboTypes.Text.Trim();
			bool en = name.Length > 0;
			butSet.Enabled = en;
		}

		private void edit_enter(object source, System.EventArgs e)
		{
			((TextBox)source).SelectAll();
		}

		/// <summary>
		/// A right-click on the control's own surface closes the whole parent form.
		/// </summary>
		private void ByPlaneControl_mouseDown(object source, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				ParentForm.Close();
		}

		#endregion

		#region Designer Code

		/// <summary>
		/// Designer layout. Every numeric TextBox has Leave wired to edt_leave and Enter to
		/// edit_enter, and the in/out radio buttons and the two mode check boxes have their
		/// CheckedChanged handlers wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ByPlaneControl));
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
			this.edtDeltaEdge = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rButFromFace = new System.Windows.Forms.RadioButton();
			this.rButFromBack = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rButInValue = new System.Windows.Forms.RadioButton();
			this.rButOutValue = new System.Windows.Forms.RadioButton();
			this.edtInValue = new System.Windows.Forms.TextBox();
			this.edtOutValue = new System.Windows.Forms.TextBox();
			this.cboTypes = new System.Windows.Forms.ComboBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.butDelete = new System.Windows.Forms.Button();
			this.butSet = new System.Windows.Forms.Button();
			this.butBndDelta = new System.Windows.Forms.CheckBox();
			this.butBndQty = new System.Windows.Forms.CheckBox();
			this.picBoxMain = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxMain)).BeginInit();
			this.SuspendLayout();
			// 
			// edtDeltaEnd
			// 
			this.edtDeltaEnd.AcceptsReturn = true;
			resources.ApplyResources(this.edtDeltaEnd, "edtDeltaEnd");
			this.edtDeltaEnd.Name = "edtDeltaEnd";
			this.edtDeltaEnd.Leave += new System.EventHandler(this.edt_leave);
			this.edtDeltaEnd.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtDeltaStart
			// 
			this.edtDeltaStart.AcceptsReturn = true;
			resources.ApplyResources(this.edtDeltaStart, "edtDeltaStart");
			this.edtDeltaStart.Name = "edtDeltaStart";
			this.edtDeltaStart.Leave += new System.EventHandler(this.edt_leave);
			this.edtDeltaStart.Enter += new System.EventHandler(this.edit_enter);
			// 
			// rButSides
			// 
			resources.ApplyResources(this.rButSides, "rButSides");
			this.rButSides.Name = "rButSides";
			// 
			// rButCenter
			// 
			resources.ApplyResources(this.rButCenter, "rButCenter");
			this.rButCenter.Name = "rButCenter";
			// 
			// rButSide
			// 
			resources.ApplyResources(this.rButSide, "rButSide");
			this.rButSide.Name = "rButSide";
			// 
			// edtQty
			// 
			this.edtQty.AcceptsReturn = true;
			resources.ApplyResources(this.edtQty, "edtQty");
			this.edtQty.Name = "edtQty";
			this.edtQty.Leave += new System.EventHandler(this.edt_leave);
			this.edtQty.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtStep
			// 
			this.edtStep.AcceptsReturn = true;
			resources.ApplyResources(this.edtStep, "edtStep");
			this.edtStep.Name = "edtStep";
			this.edtStep.Leave += new System.EventHandler(this.edt_leave);
			this.edtStep.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtMinStep
			// 
			this.edtMinStep.AcceptsReturn = true;
			resources.ApplyResources(this.edtMinStep, "edtMinStep");
			this.edtMinStep.Name = "edtMinStep";
			this.edtMinStep.Leave += new System.EventHandler(this.edt_leave);
			this.edtMinStep.Enter += new System.EventHandler(this.edit_enter);
			// 
			// lblStep
			// 
			resources.ApplyResources(this.lblStep, "lblStep");
			this.lblStep.Name = "lblStep";
			// 
			// chBoxBySize
			// 
			resources.ApplyResources(this.chBoxBySize, "chBoxBySize");
			this.chBoxBySize.Name = "chBoxBySize";
			// 
			// edtDeltaEdge
			// 
			this.edtDeltaEdge.AcceptsReturn = true;
			resources.ApplyResources(this.edtDeltaEdge, "edtDeltaEdge");
			this.edtDeltaEdge.Name = "edtDeltaEdge";
			this.edtDeltaEdge.Leave += new System.EventHandler(this.edt_leave);
			this.edtDeltaEdge.Enter += new System.EventHandler(this.edit_enter);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rButFromFace);
			this.groupBox1.Controls.Add(this.rButFromBack);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// rButFromFace
			// 
			resources.ApplyResources(this.rButFromFace, "rButFromFace");
			this.rButFromFace.Name = "rButFromFace";
			// 
			// rButFromBack
			// 
			resources.ApplyResources(this.rButFromBack, "rButFromBack");
			this.rButFromBack.Name = "rButFromBack";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rButInValue);
			this.panel1.Controls.Add(this.rButOutValue);
			this.panel1.Controls.Add(this.edtInValue);
			this.panel1.Controls.Add(this.edtOutValue);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// rButInValue
			// 
			resources.ApplyResources(this.rButInValue, "rButInValue");
			this.rButInValue.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.PlaneInDelta;
			this.rButInValue.Name = "rButInValue";
			this.rButInValue.CheckedChanged += new System.EventHandler(this.rButInValue_checkedChanged);
			// 
			// rButOutValue
			// 
			resources.ApplyResources(this.rButOutValue, "rButOutValue");
			this.rButOutValue.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.PlaneOutDelta;
			this.rButOutValue.Name = "rButOutValue";
			this.rButOutValue.CheckedChanged += new System.EventHandler(this.rButOutValue_checkedChanged);
			// 
			// edtInValue
			// 
			this.edtInValue.AcceptsReturn = true;
			resources.ApplyResources(this.edtInValue, "edtInValue");
			this.edtInValue.Name = "edtInValue";
			this.edtInValue.Leave += new System.EventHandler(this.edt_leave);
			this.edtInValue.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtOutValue
			// 
			this.edtOutValue.AcceptsReturn = true;
			resources.ApplyResources(this.edtOutValue, "edtOutValue");
			this.edtOutValue.Name = "edtOutValue";
			this.edtOutValue.Leave += new System.EventHandler(this.edt_leave);
			this.edtOutValue.Enter += new System.EventHandler(this.edit_enter);
			// 
			// cboTypes
			// 
			resources.ApplyResources(this.cboTypes, "cboTypes");
			this.cboTypes.Name = "cboTypes";
			this.cboTypes.SelectedIndexChanged += new System.EventHandler(this.cboTypes_selectedIndexChanged);
			this.cboTypes.TextChanged += new System.EventHandler(this.cboTypes_textChanged);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// butDelete
			// 
			this.butDelete.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Delete;
			resources.ApplyResources(this.butDelete, "butDelete");
			this.butDelete.Name = "butDelete";
			this.butDelete.Click += new System.EventHandler(this.butDelete_click);
			// 
			// butSet
			// 
			this.butSet.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.set;
			resources.ApplyResources(this.butSet, "butSet");
			this.butSet.Name = "butSet";
			this.butSet.Click += new System.EventHandler(this.butSet_click);
			// 
			// butBndDelta
			// 
			resources.ApplyResources(this.butBndDelta, "butBndDelta");
			this.butBndDelta.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.BndDelta;
			this.butBndDelta.Name = "butBndDelta";
			this.butBndDelta.CheckedChanged += new System.EventHandler(this.butBndDelta_checkedChanged);
			// 
			// butBndQty
			// 
			resources.ApplyResources(this.butBndQty, "butBndQty");
			this.butBndQty.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.BndQty;
			this.butBndQty.Name = "butBndQty";
			this.butBndQty.CheckedChanged += new System.EventHandler(this.butBndQty_checkedChanged);
			// 
			// picBoxMain
			// 
			this.picBoxMain.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.PlaneMain;
			resources.ApplyResources(this.picBoxMain, "picBoxMain");
			this.picBoxMain.Name = "picBoxMain";
			this.picBoxMain.TabStop = false;
			// 
			// ByPlaneControl
			// 
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.butDelete);
			this.Controls.Add(this.butSet);
			this.Controls.Add(this.cboTypes);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.edtDeltaEdge);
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
			resources.ApplyResources(this, "$this");
			this.Name = "ByPlaneControl";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ByPlaneControl_mouseDown);
			this.groupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxMain)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

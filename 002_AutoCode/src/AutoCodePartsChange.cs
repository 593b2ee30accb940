/*
 * Lets the user edit an AutoNumParam: four check boxes choose which kinds of item are
 * auto-numbered, two radio buttons choose between any code and a prefix, and a combo box holds
 * that prefix. setParam puts the object's values into the controls and also passes it to the
 * embedded ConstCodePartCtrl. The event handlers then write each change straight back into that
 * same object, so callers see edits with no separate save step. Only check box changes raise
 * ObjChangedEvent. setPrefixFileName loads the combo's dropdown data and shares the combo with the
 * embedded control, and savePrefixFile writes that data back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using fo.ui;


namespace AutoCode
{
	public class AutoCodePartsChange : UserControl
	{
		private System.ComponentModel.IContainer components;

		[Obfuscation(Exclude = true)]
		public GroupBox grBoxApplyTo1;

		[Obfuscation(Exclude = true)]
		public CheckBox chBoxSmpBoard;

		[Obfuscation(Exclude = true)]
		public CheckBox chBoxFigBoard;

		[Obfuscation(Exclude = true)]
		public CheckBox chBoxBendBoard;

		[Obfuscation(Exclude = true)]
		public CheckBox chBoxProfiles;

		[Obfuscation(Exclude = true)]
		public RadioButton rButAnyCode;

		[Obfuscation(Exclude = true)]
		public RadioButton rButBeginWith;

		[Obfuscation(Exclude = true)]
		public ComboBoxEx cboBeginWith;

		[Obfuscation(Exclude = true)]
		public ConstCodePartCtrl constCodePart;

		[Obfuscation(Exclude = true)]
		public CheckBox chkBeginWith;

		[Category("Data"), Browsable(true), Description("Occurs when object type changed.")]
		private EventHandler objChanged;

		/// <summary>
		/// The parameter object every handler writes into; setParam replaces it, and the
		/// constructor gives it an initial value.
		/// </summary>
		private AutoNumParam m_autoNumParam;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoCodePartsChange));
			this.grBoxApplyTo1 = new System.Windows.Forms.GroupBox();
			this.chkBeginWith = new System.Windows.Forms.CheckBox();
			this.chBoxSmpBoard = new System.Windows.Forms.CheckBox();
			this.chBoxFigBoard = new System.Windows.Forms.CheckBox();
			this.chBoxBendBoard = new System.Windows.Forms.CheckBox();
			this.chBoxProfiles = new System.Windows.Forms.CheckBox();
			this.rButAnyCode = new System.Windows.Forms.RadioButton();
			this.rButBeginWith = new System.Windows.Forms.RadioButton();
			this.cboBeginWith = new fo.ui.ComboBoxEx();
			this.constCodePart = new ConstCodePartCtrl();
			this.grBoxApplyTo1.SuspendLayout();
			this.SuspendLayout();
			this.grBoxApplyTo1.Controls.Add(this.chkBeginWith);
			this.grBoxApplyTo1.Controls.Add(this.chBoxSmpBoard);
			this.grBoxApplyTo1.Controls.Add(this.chBoxFigBoard);
			this.grBoxApplyTo1.Controls.Add(this.chBoxBendBoard);
			this.grBoxApplyTo1.Controls.Add(this.chBoxProfiles);
			this.grBoxApplyTo1.Controls.Add(this.rButAnyCode);
			this.grBoxApplyTo1.Controls.Add(this.rButBeginWith);
			this.grBoxApplyTo1.Controls.Add(this.cboBeginWith);
			resources.ApplyResources(this.grBoxApplyTo1, "grBoxApplyTo1");
			this.grBoxApplyTo1.Name = "grBoxApplyTo1";
			this.grBoxApplyTo1.TabStop = false;
			resources.ApplyResources(this.chkBeginWith, "chkBeginWith");
			this.chkBeginWith.Image = global::AutoCode.Properties.Resource.Favorites_x16;
			this.chkBeginWith.Name = "chkBeginWith";
			this.chkBeginWith.UseVisualStyleBackColor = true;
			this.chkBeginWith.CheckedChanged += new System.EventHandler(this.OnChangeFavorite);
			resources.ApplyResources(this.chBoxSmpBoard, "chBoxSmpBoard");
			this.chBoxSmpBoard.Name = "chBoxSmpBoard";
			this.chBoxSmpBoard.CheckedChanged += new System.EventHandler(this.chBoxType_checkedChanged);
			resources.ApplyResources(this.chBoxFigBoard, "chBoxFigBoard");
			this.chBoxFigBoard.Name = "chBoxFigBoard";
			this.chBoxFigBoard.CheckedChanged += new System.EventHandler(this.chBoxType_checkedChanged);
			resources.ApplyResources(this.chBoxBendBoard, "chBoxBendBoard");
			this.chBoxBendBoard.Name = "chBoxBendBoard";
			this.chBoxBendBoard.CheckedChanged += new System.EventHandler(this.chBoxType_checkedChanged);
			resources.ApplyResources(this.chBoxProfiles, "chBoxProfiles");
			this.chBoxProfiles.Name = "chBoxProfiles";
			this.chBoxProfiles.CheckedChanged += new System.EventHandler(this.chBoxType_checkedChanged);
			resources.ApplyResources(this.rButAnyCode, "rButAnyCode");
			this.rButAnyCode.Name = "rButAnyCode";
			this.rButAnyCode.TabStop = true;
			this.rButAnyCode.CheckedChanged += new System.EventHandler(this.rButAnyCode_checkedChanged);
			resources.ApplyResources(this.rButBeginWith, "rButBeginWith");
			this.rButBeginWith.Name = "rButBeginWith";
			this.rButBeginWith.TabStop = true;
			this.rButBeginWith.CheckedChanged += new System.EventHandler(this.rButBeginWith_checkedChanged);
			this.cboBeginWith.Items.AddRange(new object[] {
			resources.GetString("cboBeginWith.Items")});
			resources.ApplyResources(this.cboBeginWith, "cboBeginWith");
			this.cboBeginWith.Name = "cboBeginWith";
			this.cboBeginWith.Sorted = true;
			this.cboBeginWith.SelectedIndexChanged += new System.EventHandler(this.cboBeginWith_selectedIndexChanged);
			this.cboBeginWith.Leave += new System.EventHandler(this.cboBeginWith_leave);
			resources.ApplyResources(this.constCodePart, "constCodePart");
			this.constCodePart.Name = "constCodePart";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.constCodePart);
			this.Controls.Add(this.grBoxApplyTo1);
			this.Name = "AutoCodePartsChange";
			this.grBoxApplyTo1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected internal virtual void OnObjChangedEvent(EventArgs event_Renamed)
		{
			if (objChanged != null)
			{
				objChanged(this, event_Renamed);
			}
		}

		public virtual event EventHandler ObjChangedEvent
		{
			add
			{
				objChanged += value;
			}
			remove
			{
				objChanged -= value;
			}
		}

		#region part_FileData

		public AutoCodePartsChange()
		{
			InitializeComponent();
			// Gives m_autoNumParam a value so that handlers fired later always have an object to
			// write into.
			setParam(new AutoNumParam());
		}

		public virtual void setParam(AutoNumParam autoNumParam)
		{
			constCodePart.setParam(autoNumParam);
			// Assigned before the controls are set because setting Checked below can fire the
			// handlers, which then write into this new object. They write back the values just
			// read and can raise ObjChangedEvent during loading.
			m_autoNumParam = autoNumParam;
			chBoxSmpBoard.Checked	= m_autoNumParam.applyToSmpBoards;
			chBoxFigBoard.Checked	= m_autoNumParam.applyToFigBoards;
			chBoxBendBoard.Checked	= m_autoNumParam.applyToBendBoards;
			chBoxProfiles.Checked	= m_autoNumParam.applyToProfiles;
			// Any other applyType value leaves both radio buttons as they were.
			switch (m_autoNumParam.applyType)
			{
				case ApplyTypeEnum.AllCodes:
					rButAnyCode.Checked = true;
					break;
				case ApplyTypeEnum.StartWithPrefix:
					rButBeginWith.Checked = true;
					break;
			}
			cboBeginWith.Text = m_autoNumParam.codeBeginWith;
		}

		public void setPrefixFileName(string fileName)
		{
			cboBeginWith.setDropDownData(fileName);
			constCodePart.setDropDownData(cboBeginWith);
		}

		public void savePrefixFile()
		{
			cboBeginWith.saveDropDownData();
		}

		/// <summary>
		/// Reads the parameter object rather than the check boxes; the check box handler keeps the
		/// two in step.
		/// </summary>
		public virtual bool isAutoCodePossible()
		{
			return m_autoNumParam.applyToSmpBoards || m_autoNumParam.applyToFigBoards || m_autoNumParam.applyToBendBoards || m_autoNumParam.applyToProfiles;
		}

		#endregion

		#region part_Private

		private void setApplyTypeCboState()
		{
			// The prefix combo can be edited only in prefix mode, so its text is ignored in
			// any-code mode.
			cboBeginWith.Enabled = m_autoNumParam.applyType == ApplyTypeEnum.StartWithPrefix;
		}

		#endregion

		#region Event Handler Part

		private void rButAnyCode_checkedChanged(object source, System.EventArgs e)
		{
			// CheckedChanged fires on both buttons when the choice moves, so only the newly
			// checked button updates applyType.
			if (!rButAnyCode.Checked)
				return;
			m_autoNumParam.applyType = ApplyTypeEnum.AllCodes;
			setApplyTypeCboState();
		}

		private void rButBeginWith_checkedChanged(object source, System.EventArgs e)
		{
			if (!rButBeginWith.Checked)
				return;
			m_autoNumParam.applyType = ApplyTypeEnum.StartWithPrefix;
			setApplyTypeCboState();
		}

		private void chBoxType_checkedChanged(object source, System.EventArgs e)
		{
			// All four type check boxes share this handler, and the sender picks which flag to
			// set.
			CheckBox src = (CheckBox)source;
			if (src == chBoxSmpBoard)
				m_autoNumParam.applyToSmpBoards = src.Checked;
			else if (src == chBoxFigBoard)
				m_autoNumParam.applyToFigBoards = src.Checked;
			else if (src == chBoxBendBoard)
				m_autoNumParam.applyToBendBoards = src.Checked;
			else if (src == chBoxProfiles)
				m_autoNumParam.applyToProfiles = src.Checked;
			OnObjChangedEvent(e);
		}

		private void cboBeginWith_selectedIndexChanged(object source, System.EventArgs e)
		{
			// Takes the typed or picked text as the prefix, then hands it to the combo's
			// addString.
			m_autoNumParam.codeBeginWith = cboBeginWith.Text;
			cboBeginWith.addString();
		}

		//------------------------------------------------------------------------------
		private void cboBeginWith_leave(object source, EventArgs e)
		{
			// Typing alone raises no SelectedIndexChanged, so leaving the combo commits the typed
			// prefix the same way.
			cboBeginWith_selectedIndexChanged(source, e);
		}

		//------------------------------------------------------------------------------
		public void OnLeaveControl(EventArgs e)
		{
			constCodePart.OnLeaveControl(e);
		}

		//------------------------------------------------------------------------------
		private void OnChangeFavorite(object sender, EventArgs e)
		{
			// The favourite toggle sets applyBegin and the combo's UseTextChanged, and it switches
			// the icon between the two favourite images.
			m_autoNumParam.applyBegin = chkBeginWith.Checked;
			cboBeginWith.UseTextChanged = chkBeginWith.Checked;
			chkBeginWith.Image = (chkBeginWith.Checked) ? Properties.Resource.Favorites_x16 : Properties.Resource.NoFavorites_x16;
		}

		#endregion
	}
}

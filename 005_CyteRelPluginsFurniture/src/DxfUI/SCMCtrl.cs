/*
 * A Windows Forms user control that builds a settings panel of text boxes, labels, radio buttons,
 * a check box and a file-name combo box, arranged in drilling, slot and contour group boxes. The
 * constructor calls initForm, which runs InitializeComponent to create and place every control.
 * Editors are public fields, so outside code reads and fills their values directly. Apart from
 * layout, the only logic is a pair of slot radio-button handlers. Each one passes its button's
 * checked state to fo.util.Utils.setEditControlState for its own begin and end text boxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using fo.util;

namespace CyteRel.Plugins.Furniture.DxfUI
{
	[ToolboxItem(true)] 
	public class SCMCtrl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		#region	Controls

		/// <summary>
		/// Editors, check boxes, radio buttons and the combo box are public so outside code can get
		/// and set their values. Labels and group boxes stay internal or private.
		/// </summary>
		public System.Windows.Forms.TextBox edtDotSign;
		internal System.Windows.Forms.Label lblDotSign;
		public System.Windows.Forms.TextBox edtBlockEdge;
		internal System.Windows.Forms.Label lblBlockEdge;
		internal System.Windows.Forms.Label lblLayerBeg;
		internal System.Windows.Forms.Label lblLayerEnd;
		internal System.Windows.Forms.Label lblBlank;
		public System.Windows.Forms.TextBox edtBlankBeg;
		public System.Windows.Forms.TextBox edtBlankEnd;
		internal System.Windows.Forms.GroupBox grBoxDrills;
		public System.Windows.Forms.TextBox edtContExtEnd;
		public System.Windows.Forms.TextBox edtContExtBeg;
		internal System.Windows.Forms.Label lblHoles;
		public System.Windows.Forms.TextBox edtHolesEnd;
		public System.Windows.Forms.TextBox edtHolesBeg;
		internal System.Windows.Forms.Label lblMilling;
		public System.Windows.Forms.TextBox edtMillingBeg;
		public System.Windows.Forms.CheckBox chBoxWritePlaneBack;
		public System.Windows.Forms.TextBox edtDrillPlaneBeg;
		public System.Windows.Forms.TextBox edtDrillPlaneEnd;
		internal System.Windows.Forms.Label lblDrillPlane;
		public System.Windows.Forms.TextBox edtDrillEdgeBeg;
		public System.Windows.Forms.TextBox edtDrillEdgeEnd;
		internal System.Windows.Forms.Label lblDrillEdge;
		internal System.Windows.Forms.Label lblContExt;
		/// <summary>
		/// Each CW/CCW pair sits in its own small group box. Radio buttons only exclude each other
		/// within one container, so each pair keeps a separate choice.
		/// </summary>
		public System.Windows.Forms.RadioButton butContExtCCW;
		public System.Windows.Forms.RadioButton butContExtCW;
		public RadioButton butHolesCCW;
		public RadioButton butHolesCW;
		public RadioButton butMillingCCW;
		public RadioButton butMillingCW;
		internal System.Windows.Forms.GroupBox grBoxContour;
		public System.Windows.Forms.TextBox edtMillingEnd;
		internal System.Windows.Forms.GroupBox grBoxSlot;
		public System.Windows.Forms.RadioButton rButByMill;
		public System.Windows.Forms.TextBox edtSlotBySawEnd;
		public System.Windows.Forms.TextBox edtSlotBySawBeg;
		public System.Windows.Forms.RadioButton rButBySaw;
		public System.Windows.Forms.TextBox edtSlotByMillEnd;
		public System.Windows.Forms.TextBox edtSlotByMillBeg;
		public System.Windows.Forms.ComboBox cboFileName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		internal Label lblFileName;
		#endregion
		/// <summary>
		/// The designer container is released only on an explicit dispose. The base call always
		/// runs, which frees the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region InitForm
		/// <summary>
		/// Constructor.
		/// </summary>
        public SCMCtrl()
		{
			initForm();
		}
		#endregion
		#region	rButBySaw
		/// <summary>
		/// Both slot radio buttons share grBoxSlot, so switching the method unchecks the other
		/// button. Both handlers therefore fire, and each updates its own editor pair.
		/// </summary>
		private void rButBySaw_checkedChanged(object source, EventArgs e)
		{
			bool bEnabled = this.rButBySaw.Checked;
			Color begWndColor = SystemColors.Window;
			Color begCtrlColor = SystemColors.Control;
			// The colour values live in fresh locals because the helper takes them by reference.
			fo.util.Utils.setEditControlState(
				this.edtSlotBySawBeg, 
				ref begWndColor, 
				ref begCtrlColor, 
				bEnabled);
			Color endWndColor = SystemColors.Window;
			Color endCtrlColor = SystemColors.Control;
			fo.util.Utils.setEditControlState(
				this.edtSlotBySawEnd, 
				ref endWndColor, 
				ref endCtrlColor, 
				bEnabled);
		}
		#endregion
		#region	rButByMill
		/// <summary>
		/// Mirrors the saw handler for the milling pair of slot editors.
		/// </summary>
		private void rButByMill_checkedChanged(object source, EventArgs e)
		{
			bool bEnabled = this.rButByMill.Checked;
			Color begWndColor = SystemColors.Window;
			Color begCtrlColor = SystemColors.Control;
			fo.util.Utils.setEditControlState(
				this.edtSlotByMillBeg, 
				ref begWndColor, 
				ref begCtrlColor, 
				bEnabled);
			Color endWndColor = SystemColors.Window;
			Color endCtrlColor = SystemColors.Control;
			fo.util.Utils.setEditControlState(
				this.edtSlotByMillEnd, 
				ref endWndColor, 
				ref endCtrlColor, 
				bEnabled);
		}
		#endregion
	
		#region Windows Form Designer generated code
		/// <summary>
		/// Initialize controls.
		/// </summary>
		private void initForm()
		{
			InitializeComponent();	
			System.Resources.ResourceManager res_mngr = new System.Resources.ResourceManager(this.GetType());
		}
		#endregion

		/// <summary>
		/// rButBySaw is checked before its handler is attached, so no CheckedChanged event fires
		/// here. For that reason, the mill slot editors are disabled and given the Control
		/// background directly. SuspendLayout and ResumeLayout bracket the setup so layout runs
		/// once after all controls are added.
		/// </summary>
		private void InitializeComponent()
		{
			this.edtDotSign = new System.Windows.Forms.TextBox();
			this.lblDotSign = new System.Windows.Forms.Label();
			this.edtBlockEdge = new System.Windows.Forms.TextBox();
			this.lblBlockEdge = new System.Windows.Forms.Label();
			this.lblLayerBeg = new System.Windows.Forms.Label();
			this.lblLayerEnd = new System.Windows.Forms.Label();
			this.lblBlank = new System.Windows.Forms.Label();
			this.edtBlankBeg = new System.Windows.Forms.TextBox();
			this.edtBlankEnd = new System.Windows.Forms.TextBox();
			this.grBoxDrills = new System.Windows.Forms.GroupBox();
			this.chBoxWritePlaneBack = new System.Windows.Forms.CheckBox();
			this.lblDrillEdge = new System.Windows.Forms.Label();
			this.edtDrillEdgeEnd = new System.Windows.Forms.TextBox();
			this.edtDrillEdgeBeg = new System.Windows.Forms.TextBox();
			this.lblDrillPlane = new System.Windows.Forms.Label();
			this.edtDrillPlaneEnd = new System.Windows.Forms.TextBox();
			this.edtDrillPlaneBeg = new System.Windows.Forms.TextBox();
			this.edtContExtEnd = new System.Windows.Forms.TextBox();
			this.edtContExtBeg = new System.Windows.Forms.TextBox();
			this.lblHoles = new System.Windows.Forms.Label();
			this.edtHolesEnd = new System.Windows.Forms.TextBox();
			this.edtHolesBeg = new System.Windows.Forms.TextBox();
			this.lblMilling = new System.Windows.Forms.Label();
			this.edtMillingBeg = new System.Windows.Forms.TextBox();
			this.lblContExt = new System.Windows.Forms.Label();
			this.butContExtCCW = new System.Windows.Forms.RadioButton();
			this.butContExtCW = new System.Windows.Forms.RadioButton();
			this.butHolesCCW = new System.Windows.Forms.RadioButton();
			this.butHolesCW = new System.Windows.Forms.RadioButton();
			this.butMillingCCW = new System.Windows.Forms.RadioButton();
			this.butMillingCW = new System.Windows.Forms.RadioButton();
			this.grBoxContour = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.edtMillingEnd = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.grBoxSlot = new System.Windows.Forms.GroupBox();
			this.rButByMill = new System.Windows.Forms.RadioButton();
			this.rButBySaw = new System.Windows.Forms.RadioButton();
			this.edtSlotByMillBeg = new System.Windows.Forms.TextBox();
			this.edtSlotByMillEnd = new System.Windows.Forms.TextBox();
			this.edtSlotBySawBeg = new System.Windows.Forms.TextBox();
			this.edtSlotBySawEnd = new System.Windows.Forms.TextBox();
			this.cboFileName = new System.Windows.Forms.ComboBox();
			this.lblFileName = new System.Windows.Forms.Label();
			this.grBoxDrills.SuspendLayout();
			this.grBoxContour.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.grBoxSlot.SuspendLayout();
			this.SuspendLayout();
			//
			// edtDotSign
			//
			this.edtDotSign.AcceptsReturn = true;
			this.edtDotSign.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtDotSign.Location = new System.Drawing.Point(112, 4);
			this.edtDotSign.MaxLength = 1;
			this.edtDotSign.Name = "edtDotSign";
			this.edtDotSign.Size = new System.Drawing.Size(24, 21);
			this.edtDotSign.TabIndex = 1;
			this.edtDotSign.Text = "K";
			this.edtDotSign.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// lblDotSign
			//
			this.lblDotSign.Location = new System.Drawing.Point(8, 7);
			this.lblDotSign.Name = "lblDotSign";
			this.lblDotSign.Size = new System.Drawing.Size(100, 16);
			this.lblDotSign.TabIndex = 0;
			this.lblDotSign.Text = "Десятичный знак";
			//
			// edtBlockEdge
			//
			this.edtBlockEdge.AcceptsReturn = true;
			this.edtBlockEdge.Location = new System.Drawing.Point(188, 28);
			this.edtBlockEdge.Name = "edtBlockEdge";
			this.edtBlockEdge.Size = new System.Drawing.Size(88, 21);
			this.edtBlockEdge.TabIndex = 3;
			this.edtBlockEdge.Text = "K";
			//
			// lblBlockEdge
			//
			this.lblBlockEdge.Location = new System.Drawing.Point(8, 31);
			this.lblBlockEdge.Name = "lblBlockEdge";
			this.lblBlockEdge.Size = new System.Drawing.Size(176, 16);
			this.lblBlockEdge.TabIndex = 2;
			this.lblBlockEdge.Text = "Блок горизонтального отверстия";
			//
			// lblLayerBeg
			//
			this.lblLayerBeg.Location = new System.Drawing.Point(80, 53);
			this.lblLayerBeg.Name = "lblLayerBeg";
			this.lblLayerBeg.Size = new System.Drawing.Size(96, 16);
			this.lblLayerBeg.TabIndex = 4;
			this.lblLayerBeg.Text = "Начало";
			this.lblLayerBeg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// lblLayerEnd
			//
			this.lblLayerEnd.Location = new System.Drawing.Point(180, 53);
			this.lblLayerEnd.Name = "lblLayerEnd";
			this.lblLayerEnd.Size = new System.Drawing.Size(96, 16);
			this.lblLayerEnd.TabIndex = 5;
			this.lblLayerEnd.Text = "Конец";
			this.lblLayerEnd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// lblBlank
			//
			this.lblBlank.Location = new System.Drawing.Point(8, 69);
			this.lblBlank.Name = "lblBlank";
			this.lblBlank.Size = new System.Drawing.Size(72, 16);
			this.lblBlank.TabIndex = 6;
			this.lblBlank.Text = "Заготовка";
			//
			// edtBlankBeg
			//
			this.edtBlankBeg.AcceptsReturn = true;
			this.edtBlankBeg.Location = new System.Drawing.Point(80, 69);
			this.edtBlankBeg.Name = "edtBlankBeg";
			this.edtBlankBeg.Size = new System.Drawing.Size(96, 21);
			this.edtBlankBeg.TabIndex = 7;
			this.edtBlankBeg.Text = "edit1";
			//
			// edtBlankEnd
			//
			this.edtBlankEnd.AcceptsReturn = true;
			this.edtBlankEnd.Location = new System.Drawing.Point(180, 69);
			this.edtBlankEnd.Name = "edtBlankEnd";
			this.edtBlankEnd.Size = new System.Drawing.Size(96, 21);
			this.edtBlankEnd.TabIndex = 8;
			this.edtBlankEnd.Text = "edit1";
			//
			// grBoxDrills
			//
			this.grBoxDrills.Controls.Add(this.chBoxWritePlaneBack);
			this.grBoxDrills.Controls.Add(this.lblDrillEdge);
			this.grBoxDrills.Controls.Add(this.edtDrillEdgeEnd);
			this.grBoxDrills.Controls.Add(this.edtDrillEdgeBeg);
			this.grBoxDrills.Controls.Add(this.lblDrillPlane);
			this.grBoxDrills.Controls.Add(this.edtDrillPlaneEnd);
			this.grBoxDrills.Controls.Add(this.edtDrillPlaneBeg);
			this.grBoxDrills.Location = new System.Drawing.Point(0, 93);
			this.grBoxDrills.Name = "grBoxDrills";
			this.grBoxDrills.Size = new System.Drawing.Size(284, 96);
			this.grBoxDrills.TabIndex = 9;
			this.grBoxDrills.TabStop = false;
			this.grBoxDrills.Text = "Отверстия";
			//
			// chBoxWritePlaneBack
			//
			this.chBoxWritePlaneBack.Location = new System.Drawing.Point(80, 72);
			this.chBoxWritePlaneBack.Name = "chBoxWritePlaneBack";
			this.chBoxWritePlaneBack.Size = new System.Drawing.Size(192, 16);
			this.chBoxWritePlaneBack.TabIndex = 6;
			this.chBoxWritePlaneBack.Text = "Обратная пласть в тот же файл";
			//
			// lblDrillEdge
			//
			this.lblDrillEdge.Location = new System.Drawing.Point(8, 23);
			this.lblDrillEdge.Name = "lblDrillEdge";
			this.lblDrillEdge.Size = new System.Drawing.Size(72, 16);
			this.lblDrillEdge.TabIndex = 0;
			this.lblDrillEdge.Text = "В торец";
			//
			// edtDrillEdgeEnd
			//
			this.edtDrillEdgeEnd.AcceptsReturn = true;
			this.edtDrillEdgeEnd.Location = new System.Drawing.Point(180, 20);
			this.edtDrillEdgeEnd.Name = "edtDrillEdgeEnd";
			this.edtDrillEdgeEnd.Size = new System.Drawing.Size(96, 21);
			this.edtDrillEdgeEnd.TabIndex = 2;
			this.edtDrillEdgeEnd.Text = "edit1";
			//
			// edtDrillEdgeBeg
			//
			this.edtDrillEdgeBeg.AcceptsReturn = true;
			this.edtDrillEdgeBeg.Location = new System.Drawing.Point(80, 20);
			this.edtDrillEdgeBeg.Name = "edtDrillEdgeBeg";
			this.edtDrillEdgeBeg.Size = new System.Drawing.Size(96, 21);
			this.edtDrillEdgeBeg.TabIndex = 1;
			this.edtDrillEdgeBeg.Text = "edit1";
			//
			// lblDrillPlane
			//
			this.lblDrillPlane.Location = new System.Drawing.Point(8, 47);
			this.lblDrillPlane.Name = "lblDrillPlane";
			this.lblDrillPlane.Size = new System.Drawing.Size(72, 16);
			this.lblDrillPlane.TabIndex = 3;
			this.lblDrillPlane.Text = "В пласть";
			//
			// edtDrillPlaneEnd
			//
			this.edtDrillPlaneEnd.AcceptsReturn = true;
			this.edtDrillPlaneEnd.Location = new System.Drawing.Point(180, 44);
			this.edtDrillPlaneEnd.Name = "edtDrillPlaneEnd";
			this.edtDrillPlaneEnd.Size = new System.Drawing.Size(96, 21);
			this.edtDrillPlaneEnd.TabIndex = 5;
			this.edtDrillPlaneEnd.Text = "edit1";
			//
			// edtDrillPlaneBeg
			//
			this.edtDrillPlaneBeg.AcceptsReturn = true;
			this.edtDrillPlaneBeg.Location = new System.Drawing.Point(80, 44);
			this.edtDrillPlaneBeg.Name = "edtDrillPlaneBeg";
			this.edtDrillPlaneBeg.Size = new System.Drawing.Size(96, 21);
			this.edtDrillPlaneBeg.TabIndex = 4;
			this.edtDrillPlaneBeg.Text = "edit1";
			//
			// edtContExtEnd
			//
			this.edtContExtEnd.AcceptsReturn = true;
			this.edtContExtEnd.Location = new System.Drawing.Point(200, 20);
			this.edtContExtEnd.Name = "edtContExtEnd";
			this.edtContExtEnd.Size = new System.Drawing.Size(72, 21);
			this.edtContExtEnd.TabIndex = 4;
			this.edtContExtEnd.Text = "edit1";
			//
			// edtContExtBeg
			//
			this.edtContExtBeg.AcceptsReturn = true;
			this.edtContExtBeg.Location = new System.Drawing.Point(121, 20);
			this.edtContExtBeg.Name = "edtContExtBeg";
			this.edtContExtBeg.Size = new System.Drawing.Size(72, 21);
			this.edtContExtBeg.TabIndex = 3;
			this.edtContExtBeg.Text = "edit1";
			//
			// lblHoles
			//
			this.lblHoles.Location = new System.Drawing.Point(8, 54);
			this.lblHoles.Name = "lblHoles";
			this.lblHoles.Size = new System.Drawing.Size(48, 16);
			this.lblHoles.TabIndex = 5;
			this.lblHoles.Text = "Вырезы";
			//
			// edtHolesEnd
			//
			this.edtHolesEnd.AcceptsReturn = true;
			this.edtHolesEnd.Location = new System.Drawing.Point(200, 51);
			this.edtHolesEnd.Name = "edtHolesEnd";
			this.edtHolesEnd.Size = new System.Drawing.Size(72, 21);
			this.edtHolesEnd.TabIndex = 9;
			this.edtHolesEnd.Text = "edit1";
			//
			// edtHolesBeg
			//
			this.edtHolesBeg.AcceptsReturn = true;
			this.edtHolesBeg.Location = new System.Drawing.Point(121, 51);
			this.edtHolesBeg.Name = "edtHolesBeg";
			this.edtHolesBeg.Size = new System.Drawing.Size(72, 21);
			this.edtHolesBeg.TabIndex = 8;
			this.edtHolesBeg.Text = "edit1";
			//
			// lblMilling
			//
			this.lblMilling.Location = new System.Drawing.Point(8, 84);
			this.lblMilling.Name = "lblMilling";
			this.lblMilling.Size = new System.Drawing.Size(52, 16);
			this.lblMilling.TabIndex = 10;
			this.lblMilling.Text = "Канавки";
			//
			// edtMillingBeg
			//
			this.edtMillingBeg.AcceptsReturn = true;
			this.edtMillingBeg.Location = new System.Drawing.Point(121, 81);
			this.edtMillingBeg.Name = "edtMillingBeg";
			this.edtMillingBeg.Size = new System.Drawing.Size(72, 21);
			this.edtMillingBeg.TabIndex = 13;
			this.edtMillingBeg.Text = "edit1";
			//
			// lblContExt
			//
			this.lblContExt.Location = new System.Drawing.Point(8, 23);
			this.lblContExt.Name = "lblContExt";
			this.lblContExt.Size = new System.Drawing.Size(52, 16);
			this.lblContExt.TabIndex = 0;
			this.lblContExt.Text = "Внешний";
			//
			// butContExtCCW
			//
			this.butContExtCCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butContExtCCW.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnLeft;
			this.butContExtCCW.Location = new System.Drawing.Point(5, 9);
			this.butContExtCCW.Name = "butContExtCCW";
			this.butContExtCCW.Size = new System.Drawing.Size(20, 20);
			this.butContExtCCW.TabIndex = 1;
			this.butContExtCCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// butContExtCW
			//
			this.butContExtCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butContExtCW.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnRight;
			this.butContExtCW.Location = new System.Drawing.Point(27, 9);
			this.butContExtCW.Name = "butContExtCW";
			this.butContExtCW.Size = new System.Drawing.Size(20, 20);
			this.butContExtCW.TabIndex = 2;
			this.butContExtCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// butHolesCCW
			//
			this.butHolesCCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butHolesCCW.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnLeft;
			this.butHolesCCW.Location = new System.Drawing.Point(3, 10);
			this.butHolesCCW.Name = "butHolesCCW";
			this.butHolesCCW.Size = new System.Drawing.Size(20, 20);
			this.butHolesCCW.TabIndex = 6;
			this.butHolesCCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// butHolesCW
			//
			this.butHolesCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butHolesCW.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnRight;
			this.butHolesCW.Location = new System.Drawing.Point(25, 10);
			this.butHolesCW.Name = "butHolesCW";
			this.butHolesCW.Size = new System.Drawing.Size(20, 20);
			this.butHolesCW.TabIndex = 7;
			this.butHolesCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// butMillingCCW
			//
			this.butMillingCCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butMillingCCW.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnLeft;
			this.butMillingCCW.Location = new System.Drawing.Point(5, 10);
			this.butMillingCCW.Name = "butMillingCCW";
			this.butMillingCCW.Size = new System.Drawing.Size(20, 20);
			this.butMillingCCW.TabIndex = 11;
			this.butMillingCCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// butMillingCW
			//
			this.butMillingCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butMillingCW.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnRight;
			this.butMillingCW.Location = new System.Drawing.Point(27, 10);
			this.butMillingCW.Name = "butMillingCW";
			this.butMillingCW.Size = new System.Drawing.Size(20, 20);
			this.butMillingCW.TabIndex = 12;
			this.butMillingCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// grBoxContour
			//
			this.grBoxContour.Controls.Add(this.groupBox3);
			this.grBoxContour.Controls.Add(this.groupBox1);
			this.grBoxContour.Controls.Add(this.lblContExt);
			this.grBoxContour.Controls.Add(this.edtContExtEnd);
			this.grBoxContour.Controls.Add(this.edtContExtBeg);
			this.grBoxContour.Controls.Add(this.lblHoles);
			this.grBoxContour.Controls.Add(this.edtHolesEnd);
			this.grBoxContour.Controls.Add(this.edtHolesBeg);
			this.grBoxContour.Controls.Add(this.lblMilling);
			this.grBoxContour.Controls.Add(this.edtMillingBeg);
			this.grBoxContour.Controls.Add(this.edtMillingEnd);
			this.grBoxContour.Controls.Add(this.groupBox2);
			this.grBoxContour.Location = new System.Drawing.Point(0, 259);
			this.grBoxContour.Name = "grBoxContour";
			this.grBoxContour.Size = new System.Drawing.Size(284, 113);
			this.grBoxContour.TabIndex = 11;
			this.grBoxContour.TabStop = false;
			this.grBoxContour.Text = "Контур";
			//
			// groupBox3
			//
			this.groupBox3.Controls.Add(this.butMillingCW);
			this.groupBox3.Controls.Add(this.butMillingCCW);
			this.groupBox3.Location = new System.Drawing.Point(62, 71);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(52, 36);
			this.groupBox3.TabIndex = 17;
			this.groupBox3.TabStop = false;
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.butContExtCW);
			this.groupBox1.Controls.Add(this.butContExtCCW);
			this.groupBox1.Location = new System.Drawing.Point(64, 13);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(50, 34);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			//
			// edtMillingEnd
			//
			this.edtMillingEnd.AcceptsReturn = true;
			this.edtMillingEnd.Location = new System.Drawing.Point(200, 81);
			this.edtMillingEnd.Name = "edtMillingEnd";
			this.edtMillingEnd.Size = new System.Drawing.Size(72, 21);
			this.edtMillingEnd.TabIndex = 14;
			this.edtMillingEnd.Text = "edit1";
			//
			// groupBox2
			//
			this.groupBox2.Controls.Add(this.butHolesCW);
			this.groupBox2.Controls.Add(this.butHolesCCW);
			this.groupBox2.Location = new System.Drawing.Point(64, 41);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(50, 34);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			//
			// grBoxSlot
			//
			this.grBoxSlot.Controls.Add(this.rButByMill);
			this.grBoxSlot.Controls.Add(this.rButBySaw);
			this.grBoxSlot.Controls.Add(this.edtSlotByMillBeg);
			this.grBoxSlot.Controls.Add(this.edtSlotByMillEnd);
			this.grBoxSlot.Controls.Add(this.edtSlotBySawBeg);
			this.grBoxSlot.Controls.Add(this.edtSlotBySawEnd);
			this.grBoxSlot.Location = new System.Drawing.Point(0, 189);
			this.grBoxSlot.Name = "grBoxSlot";
			this.grBoxSlot.Size = new System.Drawing.Size(284, 72);
			this.grBoxSlot.TabIndex = 10;
			this.grBoxSlot.TabStop = false;
			this.grBoxSlot.Text = "Пазы";
			//
			// rButByMill
			//
			this.rButByMill.Location = new System.Drawing.Point(8, 45);
			this.rButByMill.Name = "rButByMill";
			this.rButByMill.Size = new System.Drawing.Size(64, 16);
			this.rButByMill.TabIndex = 3;
			this.rButByMill.Text = "Фрезой";
			this.rButByMill.CheckedChanged += new System.EventHandler(this.rButByMill_checkedChanged);
			//
			// rButBySaw
			//
			this.rButBySaw.Checked = true;
			this.rButBySaw.Location = new System.Drawing.Point(8, 21);
			this.rButBySaw.Name = "rButBySaw";
			this.rButBySaw.Size = new System.Drawing.Size(64, 16);
			this.rButBySaw.TabIndex = 0;
			this.rButBySaw.TabStop = true;
			this.rButBySaw.Text = "Пилой";
			this.rButBySaw.CheckedChanged += new System.EventHandler(this.rButBySaw_checkedChanged);
			//
			// edtSlotByMillBeg
			//
			this.edtSlotByMillBeg.AcceptsReturn = true;
			this.edtSlotByMillBeg.BackColor = System.Drawing.SystemColors.Control;
			this.edtSlotByMillBeg.Enabled = false;
			this.edtSlotByMillBeg.Location = new System.Drawing.Point(80, 44);
			this.edtSlotByMillBeg.Name = "edtSlotByMillBeg";
			this.edtSlotByMillBeg.Size = new System.Drawing.Size(96, 21);
			this.edtSlotByMillBeg.TabIndex = 4;
			this.edtSlotByMillBeg.Text = "edit1";
			//
			// edtSlotByMillEnd
			//
			this.edtSlotByMillEnd.AcceptsReturn = true;
			this.edtSlotByMillEnd.BackColor = System.Drawing.SystemColors.Control;
			this.edtSlotByMillEnd.Enabled = false;
			this.edtSlotByMillEnd.Location = new System.Drawing.Point(180, 44);
			this.edtSlotByMillEnd.Name = "edtSlotByMillEnd";
			this.edtSlotByMillEnd.Size = new System.Drawing.Size(96, 21);
			this.edtSlotByMillEnd.TabIndex = 5;
			this.edtSlotByMillEnd.Text = "edit1";
			//
			// edtSlotBySawBeg
			//
			this.edtSlotBySawBeg.AcceptsReturn = true;
			this.edtSlotBySawBeg.Location = new System.Drawing.Point(80, 20);
			this.edtSlotBySawBeg.Name = "edtSlotBySawBeg";
			this.edtSlotBySawBeg.Size = new System.Drawing.Size(96, 21);
			this.edtSlotBySawBeg.TabIndex = 1;
			this.edtSlotBySawBeg.Text = "edit1";
			//
			// edtSlotBySawEnd
			//
			this.edtSlotBySawEnd.AcceptsReturn = true;
			this.edtSlotBySawEnd.Location = new System.Drawing.Point(180, 20);
			this.edtSlotBySawEnd.Name = "edtSlotBySawEnd";
			this.edtSlotBySawEnd.Size = new System.Drawing.Size(96, 21);
			this.edtSlotBySawEnd.TabIndex = 2;
			this.edtSlotBySawEnd.Text = "edit1";
			//
			// cboFileName
			//
			this.cboFileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFileName.Items.AddRange(new object[] {
															 "Наименование панели",
															 "Код панели",
															 "Наименование + Код панели"});
			this.cboFileName.Location = new System.Drawing.Point(80, 380);
			this.cboFileName.Name = "cboFileName";
			this.cboFileName.Size = new System.Drawing.Size(196, 21);
			this.cboFileName.TabIndex = 13;
			//
			// lblFileName
			//
			this.lblFileName.Location = new System.Drawing.Point(8, 383);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(72, 16);
			this.lblFileName.TabIndex = 12;
			this.lblFileName.Text = "Имя файла";
			//
			// SCMCtrl
			//
			this.Controls.Add(this.grBoxContour);
			this.Controls.Add(this.lblFileName);
			this.Controls.Add(this.cboFileName);
			this.Controls.Add(this.grBoxSlot);
			this.Controls.Add(this.grBoxDrills);
			this.Controls.Add(this.edtBlankEnd);
			this.Controls.Add(this.edtBlankBeg);
			this.Controls.Add(this.lblBlank);
			this.Controls.Add(this.lblLayerEnd);
			this.Controls.Add(this.lblLayerBeg);
			this.Controls.Add(this.lblBlockEdge);
			this.Controls.Add(this.edtBlockEdge);
			this.Controls.Add(this.edtDotSign);
			this.Controls.Add(this.lblDotSign);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "SCMCtrl";
			this.Size = new System.Drawing.Size(288, 405);
			this.grBoxDrills.ResumeLayout(false);
			this.grBoxDrills.PerformLayout();
			this.grBoxContour.ResumeLayout(false);
			this.grBoxContour.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.grBoxSlot.ResumeLayout(false);
			this.grBoxSlot.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
    }
}

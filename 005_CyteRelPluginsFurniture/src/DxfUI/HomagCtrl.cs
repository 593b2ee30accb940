/*
 * A Windows Forms settings panel with Russian captions that gathers the options for writing board
 * machining data. Each operation row (blank, edge and face drilling, outer contour, cutouts,
 * grooves, pockets, slots) gets a pair of text boxes under the "Начало" and "Конец" column
 * headings. Separate fields hold block names, a one-character decimal sign, a back-face option and
 * a file-naming choice. Clockwise and counterclockwise toggle pairs set the direction of the
 * contour rows. The fields are public so the owning code reads and fills them directly; the
 * control itself does little beyond layout.
 */
namespace CyteRel.Plugins.Furniture.DxfUI
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;
	using CyteRel.Plugins.Furniture.BoardDXF;

	/// <summary>
	/// Lets the forms designer offer this control in its toolbox.
	/// </summary>
	[ToolboxItem(true)]
	public class HomagCtrl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Designer container for non-visual components; Dispose releases it only when it is not
		/// null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Label lblDotSign;
		/// <summary>
		/// Limited to one character and forced to upper case; the designer's default text is "K".
		/// </summary>
		public System.Windows.Forms.TextBox edtDotSign;
		internal System.Windows.Forms.Label lblLayerBeg;
		internal System.Windows.Forms.Label lblLayerEnd;

		internal System.Windows.Forms.Label lblBlank;
		public System.Windows.Forms.TextBox edtBlankBeg;
		public System.Windows.Forms.TextBox edtBlankEnd;
		internal System.Windows.Forms.GroupBox grBoxDrills;
		internal System.Windows.Forms.Label lblDrillEdge;
		public System.Windows.Forms.TextBox edtDrillEdgeEnd;
		public System.Windows.Forms.TextBox edtDrillEdgeBeg;
		internal System.Windows.Forms.Label lblDrillPlane;
		public System.Windows.Forms.TextBox edtDrillPlaneEnd;
		public System.Windows.Forms.TextBox edtDrillPlaneBeg;
		internal System.Windows.Forms.Label lblDrillPlaneThrough;
		public System.Windows.Forms.TextBox edtDrillPlaneThroughEnd;
		public System.Windows.Forms.TextBox edtDrillPlaneThroughBeg;
		internal System.Windows.Forms.Label lblDrillPlaneBack;
		public System.Windows.Forms.TextBox edtDrillPlaneBackEnd;
		public System.Windows.Forms.TextBox edtDrillPlaneBackBeg;
		public System.Windows.Forms.TextBox edtMillingBeg;
		internal System.Windows.Forms.Label lblMilling;
		public System.Windows.Forms.TextBox edtHolesBeg;
		public System.Windows.Forms.TextBox edtHolesEnd;
		internal System.Windows.Forms.Label lblHoles;
		public System.Windows.Forms.TextBox edtContExtBeg;
		public System.Windows.Forms.TextBox edtContExtEnd;
		internal System.Windows.Forms.Label lblContExt;
		internal System.Windows.Forms.GroupBox grBoxContour;
		public System.Windows.Forms.TextBox edtMillingEnd;
		internal System.Windows.Forms.GroupBox grBoxPocket;
		public System.Windows.Forms.TextBox edtPocketPlaneBackEnd;
		public System.Windows.Forms.TextBox edtPocketPlaneBackBeg;
		internal System.Windows.Forms.Label lblPocketPlaneBack;
		public System.Windows.Forms.TextBox edtPocketPlaneBeg;
		public System.Windows.Forms.TextBox edtPocketPlaneEnd;
		internal System.Windows.Forms.Label lblPocketPlane;
		public System.Windows.Forms.TextBox edtPocketEdgeBeg;
		public System.Windows.Forms.TextBox edtPocketEdgeEnd;
		internal System.Windows.Forms.Label lblPocketEdge;
		public System.Windows.Forms.TextBox edtBlockEdge;
		internal System.Windows.Forms.Label lblSlot;
		public System.Windows.Forms.TextBox edtSlotBeg;
		public System.Windows.Forms.TextBox edtSlotEnd;
		internal System.Windows.Forms.Label lblBlockEdge;
		internal System.Windows.Forms.Label lblBlockBackPlane;
		public System.Windows.Forms.TextBox edtBlockBackPlane;
		internal System.Windows.Forms.Label lblBlockPocketPlane;
		public System.Windows.Forms.TextBox edtBlockPocketPlane;
		internal System.Windows.Forms.Label lblBlockPocketPlaneBack;
		public System.Windows.Forms.TextBox edtBlockPocketPlaneBack;
		/// <summary>
		/// Drop-down list with three naming choices: panel name, panel code, or both. No
		/// SelectedIndex is set, so it starts at -1 until the owner selects an item.
		/// </summary>
		public System.Windows.Forms.ComboBox cboFileName;
		internal System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Each CW/CCW pair sits in its own small group box. Radio buttons are mutually exclusive
		/// only within their container, so the three pairs do not clear one another.
		/// </summary>
		public System.Windows.Forms.RadioButton butHolesCCW;
		public System.Windows.Forms.RadioButton butHolesCW;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.RadioButton butContExtCCW;
		public System.Windows.Forms.RadioButton butContExtCW;
		private System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.RadioButton butMillingCCW;
		public System.Windows.Forms.RadioButton butMillingCW;
		/// <summary>
		/// Its caption says the back face is written into the same file.
		/// </summary>
		public System.Windows.Forms.CheckBox chBoxWritePlaneBack;
	
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
    	protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, not during
			// finalization.
			if(disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Lets the base control release its child controls and window handle.
			base.Dispose(disposing);
		}

		// public
		public HomagCtrl()
		{
			this.initForm();
		}

		/// <summary>
		/// Casts the sender, so it must be a RadioButton or the cast throws. It then passes the
		/// contour pair and the sender to the shared helper.
		/// </summary>
		private void butContExt_Click(Object source, EventArgs e)
		{
			DxfUiUtil.setDirectionButtonsState(this.butContExtCW, this.butContExtCCW, (RadioButton)source);
		}

		/// <summary>
		/// Does the same for the cutout pair.
		/// </summary>
		private void butHoles_checkedChanged(object source, EventArgs e)
		{
			DxfUiUtil.setDirectionButtonsState(this.butHolesCW, this.butHolesCCW, (RadioButton)source);
		}

		/// <summary>
		/// Does the same for the groove pair.
		/// </summary>
		private void butMilling_checkedChanged(object source, EventArgs e)
		{
			DxfUiUtil.setDirectionButtonsState(this.butMillingCW, this.butMillingCCW, (RadioButton)source);
		}

		// private
		private void initForm()
		{
			// Must run first, because every field stays null until InitializeComponent creates it.
			this.InitializeComponent();
			Type t = this.GetType();
			ResourceManager rc = new ResourceManager(t);
		}
		
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblDotSign = new System.Windows.Forms.Label();
			this.edtDotSign = new System.Windows.Forms.TextBox();
			this.lblLayerBeg = new System.Windows.Forms.Label();
			this.lblLayerEnd = new System.Windows.Forms.Label();
			this.lblBlank = new System.Windows.Forms.Label();
			this.edtBlankBeg = new System.Windows.Forms.TextBox();
			this.edtBlankEnd = new System.Windows.Forms.TextBox();
			this.grBoxDrills = new System.Windows.Forms.GroupBox();
			this.chBoxWritePlaneBack = new System.Windows.Forms.CheckBox();
			this.edtDrillPlaneBackBeg = new System.Windows.Forms.TextBox();
			this.edtDrillPlaneBackEnd = new System.Windows.Forms.TextBox();
			this.lblDrillPlaneBack = new System.Windows.Forms.Label();
			this.edtDrillPlaneThroughBeg = new System.Windows.Forms.TextBox();
			this.edtDrillPlaneThroughEnd = new System.Windows.Forms.TextBox();
			this.lblDrillPlaneThrough = new System.Windows.Forms.Label();
			this.edtDrillPlaneBeg = new System.Windows.Forms.TextBox();
			this.edtDrillPlaneEnd = new System.Windows.Forms.TextBox();
			this.lblDrillPlane = new System.Windows.Forms.Label();
			this.edtDrillEdgeBeg = new System.Windows.Forms.TextBox();
			this.edtDrillEdgeEnd = new System.Windows.Forms.TextBox();
			this.lblDrillEdge = new System.Windows.Forms.Label();
			this.edtMillingBeg = new System.Windows.Forms.TextBox();
			this.lblMilling = new System.Windows.Forms.Label();
			this.edtHolesBeg = new System.Windows.Forms.TextBox();
			this.edtHolesEnd = new System.Windows.Forms.TextBox();
			this.lblHoles = new System.Windows.Forms.Label();
			this.edtContExtBeg = new System.Windows.Forms.TextBox();
			this.edtContExtEnd = new System.Windows.Forms.TextBox();
			this.lblContExt = new System.Windows.Forms.Label();
			this.grBoxContour = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.butMillingCCW = new System.Windows.Forms.RadioButton();
			this.butMillingCW = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.butHolesCCW = new System.Windows.Forms.RadioButton();
			this.butHolesCW = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.butContExtCCW = new System.Windows.Forms.RadioButton();
			this.butContExtCW = new System.Windows.Forms.RadioButton();
			this.edtMillingEnd = new System.Windows.Forms.TextBox();
			this.grBoxPocket = new System.Windows.Forms.GroupBox();
			this.lblPocketEdge = new System.Windows.Forms.Label();
			this.edtPocketEdgeEnd = new System.Windows.Forms.TextBox();
			this.edtPocketEdgeBeg = new System.Windows.Forms.TextBox();
			this.lblPocketPlane = new System.Windows.Forms.Label();
			this.edtPocketPlaneEnd = new System.Windows.Forms.TextBox();
			this.edtPocketPlaneBeg = new System.Windows.Forms.TextBox();
			this.lblPocketPlaneBack = new System.Windows.Forms.Label();
			this.edtPocketPlaneBackBeg = new System.Windows.Forms.TextBox();
			this.edtPocketPlaneBackEnd = new System.Windows.Forms.TextBox();
			this.edtBlockEdge = new System.Windows.Forms.TextBox();
			this.lblSlot = new System.Windows.Forms.Label();
			this.edtSlotBeg = new System.Windows.Forms.TextBox();
			this.edtSlotEnd = new System.Windows.Forms.TextBox();
			this.lblBlockEdge = new System.Windows.Forms.Label();
			this.lblBlockBackPlane = new System.Windows.Forms.Label();
			this.edtBlockBackPlane = new System.Windows.Forms.TextBox();
			this.lblBlockPocketPlane = new System.Windows.Forms.Label();
			this.edtBlockPocketPlane = new System.Windows.Forms.TextBox();
			this.lblBlockPocketPlaneBack = new System.Windows.Forms.Label();
			this.edtBlockPocketPlaneBack = new System.Windows.Forms.TextBox();
			this.cboFileName = new System.Windows.Forms.ComboBox();
			this.lblFileName = new System.Windows.Forms.Label();
			this.grBoxDrills.SuspendLayout();
			this.grBoxContour.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grBoxPocket.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDotSign
			// 
			this.lblDotSign.Location = new System.Drawing.Point(8, 7);
			this.lblDotSign.Name = "lblDotSign";
			this.lblDotSign.Size = new System.Drawing.Size(100, 16);
			this.lblDotSign.TabIndex = 0;
			this.lblDotSign.Text = "Десятичный знак";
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
			// lblLayerBeg
			// 
			this.lblLayerBeg.Location = new System.Drawing.Point(80, 128);
			this.lblLayerBeg.Name = "lblLayerBeg";
			this.lblLayerBeg.Size = new System.Drawing.Size(96, 16);
			this.lblLayerBeg.TabIndex = 10;
			this.lblLayerBeg.Text = "Начало";
			this.lblLayerBeg.TextAlign = System.Drawing.ContentAlignment.TopCenter;

			// 
			// lblLayerEnd
			// 
			this.lblLayerEnd.Location = new System.Drawing.Point(180, 128);
			this.lblLayerEnd.Name = "lblLayerEnd";
			this.lblLayerEnd.Size = new System.Drawing.Size(96, 16);
			this.lblLayerEnd.TabIndex = 11;
			this.lblLayerEnd.Text = "Конец";
			this.lblLayerEnd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblBlank
			// 
			this.lblBlank.Location = new System.Drawing.Point(6, 147);
			this.lblBlank.Name = "lblBlank";
			this.lblBlank.Size = new System.Drawing.Size(72, 16);
			this.lblBlank.TabIndex = 12;
			this.lblBlank.Text = "Заготовка";
			// 
			// edtBlankBeg
			// 
			this.edtBlankBeg.AcceptsReturn = true;
			this.edtBlankBeg.Location = new System.Drawing.Point(80, 144);
			this.edtBlankBeg.Name = "edtBlankBeg";
			this.edtBlankBeg.Size = new System.Drawing.Size(96, 21);
			this.edtBlankBeg.TabIndex = 13;
			this.edtBlankBeg.Text = "edit1";
			// 
			// edtBlankEnd
			// 
			this.edtBlankEnd.AcceptsReturn = true;
			this.edtBlankEnd.Location = new System.Drawing.Point(180, 144);
			this.edtBlankEnd.Name = "edtBlankEnd";
			this.edtBlankEnd.Size = new System.Drawing.Size(96, 21);
			this.edtBlankEnd.TabIndex = 14;
			this.edtBlankEnd.Text = "edit1";
			// 
			// grBoxDrills
			// 
			this.grBoxDrills.Controls.Add(this.chBoxWritePlaneBack);
			this.grBoxDrills.Controls.Add(this.edtDrillPlaneBackBeg);
			this.grBoxDrills.Controls.Add(this.edtDrillPlaneBackEnd);
			this.grBoxDrills.Controls.Add(this.lblDrillPlaneBack);
			this.grBoxDrills.Controls.Add(this.edtDrillPlaneThroughBeg);
			this.grBoxDrills.Controls.Add(this.edtDrillPlaneThroughEnd);
			this.grBoxDrills.Controls.Add(this.lblDrillPlaneThrough);
			this.grBoxDrills.Controls.Add(this.edtDrillPlaneBeg);
			this.grBoxDrills.Controls.Add(this.edtDrillPlaneEnd);
			this.grBoxDrills.Controls.Add(this.lblDrillPlane);
			this.grBoxDrills.Controls.Add(this.edtDrillEdgeBeg);
			this.grBoxDrills.Controls.Add(this.edtDrillEdgeEnd);
			this.grBoxDrills.Controls.Add(this.lblDrillEdge);
			this.grBoxDrills.Location = new System.Drawing.Point(0, 168);
			this.grBoxDrills.Name = "grBoxDrills";
			this.grBoxDrills.Size = new System.Drawing.Size(284, 146);
			this.grBoxDrills.TabIndex = 15;
			this.grBoxDrills.TabStop = false;
			this.grBoxDrills.Text = "Отверстия";
			// 
			// chBoxWritePlaneBack
			// 
			this.chBoxWritePlaneBack.Location = new System.Drawing.Point(11, 124);
			this.chBoxWritePlaneBack.Name = "chBoxWritePlaneBack";
			this.chBoxWritePlaneBack.Size = new System.Drawing.Size(194, 16);
			this.chBoxWritePlaneBack.TabIndex = 12;
			this.chBoxWritePlaneBack.Text = "Обратная пласть в тот же файл";
			// 
			// edtDrillPlaneBackBeg
			// 
			this.edtDrillPlaneBackBeg.AcceptsReturn = true;
			this.edtDrillPlaneBackBeg.Location = new System.Drawing.Point(96, 94);
			this.edtDrillPlaneBackBeg.Name = "edtDrillPlaneBackBeg";
			this.edtDrillPlaneBackBeg.Size = new System.Drawing.Size(80, 21);
			this.edtDrillPlaneBackBeg.TabIndex = 10;
			this.edtDrillPlaneBackBeg.Text = "edit1";
			// 
			// edtDrillPlaneBackEnd
			// 
			this.edtDrillPlaneBackEnd.AcceptsReturn = true;
			this.edtDrillPlaneBackEnd.Location = new System.Drawing.Point(180, 94);
			this.edtDrillPlaneBackEnd.Name = "edtDrillPlaneBackEnd";
			this.edtDrillPlaneBackEnd.Size = new System.Drawing.Size(96, 21);
			this.edtDrillPlaneBackEnd.TabIndex = 11;
			this.edtDrillPlaneBackEnd.Text = "edit1";
			// 
			// lblDrillPlaneBack
			// 
			this.lblDrillPlaneBack.Location = new System.Drawing.Point(6, 97);
			this.lblDrillPlaneBack.Name = "lblDrillPlaneBack";
			this.lblDrillPlaneBack.Size = new System.Drawing.Size(88, 16);
			this.lblDrillPlaneBack.TabIndex = 9;
			this.lblDrillPlaneBack.Text = "В пласть обр.";
			// 
			// edtDrillPlaneThroughBeg
			// 
			this.edtDrillPlaneThroughBeg.AcceptsReturn = true;
			this.edtDrillPlaneThroughBeg.Location = new System.Drawing.Point(96, 70);
			this.edtDrillPlaneThroughBeg.Name = "edtDrillPlaneThroughBeg";
			this.edtDrillPlaneThroughBeg.Size = new System.Drawing.Size(80, 21);
			this.edtDrillPlaneThroughBeg.TabIndex = 7;
			this.edtDrillPlaneThroughBeg.Text = "edit1";
			// 
			// edtDrillPlaneThroughEnd
			// 
			this.edtDrillPlaneThroughEnd.AcceptsReturn = true;
			this.edtDrillPlaneThroughEnd.Location = new System.Drawing.Point(180, 70);
			this.edtDrillPlaneThroughEnd.Name = "edtDrillPlaneThroughEnd";
			this.edtDrillPlaneThroughEnd.Size = new System.Drawing.Size(96, 21);
			this.edtDrillPlaneThroughEnd.TabIndex = 8;
			this.edtDrillPlaneThroughEnd.Text = "edit1";
			// 
			// lblDrillPlaneThrough
			// 
			this.lblDrillPlaneThrough.Location = new System.Drawing.Point(6, 73);
			this.lblDrillPlaneThrough.Name = "lblDrillPlaneThrough";
			this.lblDrillPlaneThrough.Size = new System.Drawing.Size(88, 16);
			this.lblDrillPlaneThrough.TabIndex = 6;
			this.lblDrillPlaneThrough.Text = "В пласть сквоз.";
			// 
			// edtDrillPlaneBeg
			// 
			this.edtDrillPlaneBeg.AcceptsReturn = true;
			this.edtDrillPlaneBeg.Location = new System.Drawing.Point(96, 46);
			this.edtDrillPlaneBeg.Name = "edtDrillPlaneBeg";
			this.edtDrillPlaneBeg.Size = new System.Drawing.Size(80, 21);
			this.edtDrillPlaneBeg.TabIndex = 4;
			this.edtDrillPlaneBeg.Text = "edit1";
			// 
			// edtDrillPlaneEnd
			// 
			this.edtDrillPlaneEnd.AcceptsReturn = true;
			this.edtDrillPlaneEnd.Location = new System.Drawing.Point(180, 46);
			this.edtDrillPlaneEnd.Name = "edtDrillPlaneEnd";
			this.edtDrillPlaneEnd.Size = new System.Drawing.Size(96, 21);
			this.edtDrillPlaneEnd.TabIndex = 5;
			this.edtDrillPlaneEnd.Text = "edit1";
			// 
			// lblDrillPlane
			// 
			this.lblDrillPlane.Location = new System.Drawing.Point(6, 49);
			this.lblDrillPlane.Name = "lblDrillPlane";
			this.lblDrillPlane.Size = new System.Drawing.Size(88, 16);
			this.lblDrillPlane.TabIndex = 3;
			this.lblDrillPlane.Text = "В пласть глухие";
			// 
			// edtDrillEdgeBeg
			// 
			this.edtDrillEdgeBeg.AcceptsReturn = true;
			this.edtDrillEdgeBeg.Location = new System.Drawing.Point(96, 20);
			this.edtDrillEdgeBeg.Name = "edtDrillEdgeBeg";
			this.edtDrillEdgeBeg.Size = new System.Drawing.Size(80, 21);
			this.edtDrillEdgeBeg.TabIndex = 1;
			this.edtDrillEdgeBeg.Text = "edit1";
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
			// lblDrillEdge
			// 
			this.lblDrillEdge.Location = new System.Drawing.Point(6, 23);
			this.lblDrillEdge.Name = "lblDrillEdge";
			this.lblDrillEdge.Size = new System.Drawing.Size(72, 16);
			this.lblDrillEdge.TabIndex = 0;
			this.lblDrillEdge.Text = "В торец";
			// 
			// edtMillingBeg
			// 
			this.edtMillingBeg.AcceptsReturn = true;
			this.edtMillingBeg.Location = new System.Drawing.Point(116, 87);
			this.edtMillingBeg.Name = "edtMillingBeg";
			this.edtMillingBeg.Size = new System.Drawing.Size(72, 21);
			this.edtMillingBeg.TabIndex = 11;
			this.edtMillingBeg.Text = "edit1";
			// 
			// lblMilling
			// 
			this.lblMilling.Location = new System.Drawing.Point(6, 91);
			this.lblMilling.Name = "lblMilling";
			this.lblMilling.Size = new System.Drawing.Size(52, 16);
			this.lblMilling.TabIndex = 8;
			this.lblMilling.Text = "Канавки";
			// 
			// edtHolesBeg
			// 
			this.edtHolesBeg.AcceptsReturn = true;
			this.edtHolesBeg.Location = new System.Drawing.Point(116, 50);
			this.edtHolesBeg.Name = "edtHolesBeg";
			this.edtHolesBeg.Size = new System.Drawing.Size(72, 21);
			this.edtHolesBeg.TabIndex = 6;
			this.edtHolesBeg.Text = "edit1";
			// 
			// edtHolesEnd
			// 
			this.edtHolesEnd.AcceptsReturn = true;
			this.edtHolesEnd.Location = new System.Drawing.Point(192, 50);
			this.edtHolesEnd.Name = "edtHolesEnd";
			this.edtHolesEnd.Size = new System.Drawing.Size(84, 21);
			this.edtHolesEnd.TabIndex = 7;
			this.edtHolesEnd.Text = "edit1";
			// 
			// lblHoles
			// 
			this.lblHoles.Location = new System.Drawing.Point(6, 53);
			this.lblHoles.Name = "lblHoles";
			this.lblHoles.Size = new System.Drawing.Size(48, 16);
			this.lblHoles.TabIndex = 4;
			this.lblHoles.Text = "Вырезы";
			// 
			// edtContExtBeg
			// 
			this.edtContExtBeg.AcceptsReturn = true;
			this.edtContExtBeg.Location = new System.Drawing.Point(116, 20);
			this.edtContExtBeg.Name = "edtContExtBeg";
			this.edtContExtBeg.Size = new System.Drawing.Size(72, 21);
			this.edtContExtBeg.TabIndex = 2;
			this.edtContExtBeg.Text = "edit1";
			// 
			// edtContExtEnd
			// 
			this.edtContExtEnd.AcceptsReturn = true;
			this.edtContExtEnd.Location = new System.Drawing.Point(192, 20);
			this.edtContExtEnd.Name = "edtContExtEnd";
			this.edtContExtEnd.Size = new System.Drawing.Size(84, 21);
			this.edtContExtEnd.TabIndex = 3;
			this.edtContExtEnd.Text = "edit1";
			// 
			// lblContExt
			// 
			this.lblContExt.Location = new System.Drawing.Point(6, 23);
			this.lblContExt.Name = "lblContExt";
			this.lblContExt.Size = new System.Drawing.Size(52, 16);
			this.lblContExt.TabIndex = 0;
			this.lblContExt.Text = "Внешний";
			// 
			// grBoxContour
			// 
			this.grBoxContour.Controls.Add(this.groupBox3);
			this.grBoxContour.Controls.Add(this.groupBox2);
			this.grBoxContour.Controls.Add(this.groupBox1);
			this.grBoxContour.Controls.Add(this.edtMillingEnd);
			this.grBoxContour.Controls.Add(this.edtMillingBeg);
			this.grBoxContour.Controls.Add(this.lblMilling);
			this.grBoxContour.Controls.Add(this.edtHolesBeg);
			this.grBoxContour.Controls.Add(this.edtHolesEnd);
			this.grBoxContour.Controls.Add(this.lblHoles);
			this.grBoxContour.Controls.Add(this.edtContExtBeg);
			this.grBoxContour.Controls.Add(this.edtContExtEnd);
			this.grBoxContour.Controls.Add(this.lblContExt);
			this.grBoxContour.Location = new System.Drawing.Point(0, 320);
			this.grBoxContour.Name = "grBoxContour";
			this.grBoxContour.Size = new System.Drawing.Size(284, 116);
			this.grBoxContour.TabIndex = 16;
			this.grBoxContour.TabStop = false;
			this.grBoxContour.Text = "Контур";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.butMillingCCW);
			this.groupBox3.Controls.Add(this.butMillingCW);
			this.groupBox3.Location = new System.Drawing.Point(60, 79);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(50, 32);
			this.groupBox3.TabIndex = 9;
			this.groupBox3.TabStop = false;
			// 
			// butMillingCCW
			// 
			this.butMillingCCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butMillingCCW.Image = ((System.Drawing.Image)(CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnLeft));
			this.butMillingCCW.Location = new System.Drawing.Point(4, 9);
			this.butMillingCCW.Name = "butMillingCCW";
			this.butMillingCCW.Size = new System.Drawing.Size(20, 20);
			this.butMillingCCW.TabIndex = 0;
			// 
			// butMillingCW
			// 
			this.butMillingCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butMillingCW.Image = ((System.Drawing.Image)(CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnRight));
			this.butMillingCW.Location = new System.Drawing.Point(26, 9);
			this.butMillingCW.Name = "butMillingCW";
			this.butMillingCW.Size = new System.Drawing.Size(20, 20);
			this.butMillingCW.TabIndex = 1;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.butHolesCCW);
			this.groupBox2.Controls.Add(this.butHolesCW);
			this.groupBox2.Location = new System.Drawing.Point(59, 44);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(50, 32);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			// 
			// butHolesCCW
			// 
			this.butHolesCCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butHolesCCW.Image = ((System.Drawing.Image)(CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnLeft));
			this.butHolesCCW.Location = new System.Drawing.Point(4, 9);
			this.butHolesCCW.Name = "butHolesCCW";
			this.butHolesCCW.Size = new System.Drawing.Size(20, 20);
			this.butHolesCCW.TabIndex = 0;
			// 
			// butHolesCW
			// 
			this.butHolesCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butHolesCW.Image = ((System.Drawing.Image)(CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnRight));
			this.butHolesCW.Location = new System.Drawing.Point(26, 9);
			this.butHolesCW.Name = "butHolesCW";
			this.butHolesCW.Size = new System.Drawing.Size(20, 20);
			this.butHolesCW.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.butContExtCCW);
			this.groupBox1.Controls.Add(this.butContExtCW);
			this.groupBox1.Location = new System.Drawing.Point(60, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(50, 32);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// butContExtCCW
			// 
			this.butContExtCCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butContExtCCW.Image = ((System.Drawing.Image)(CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnLeft));
			this.butContExtCCW.Location = new System.Drawing.Point(4, 8);
			this.butContExtCCW.Name = "butContExtCCW";
			this.butContExtCCW.Size = new System.Drawing.Size(20, 20);
			this.butContExtCCW.TabIndex = 0;
			// 
			// butContExtCW
			// 
			this.butContExtCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butContExtCW.Image = ((System.Drawing.Image)(CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnRight));
			this.butContExtCW.Location = new System.Drawing.Point(26, 8);
			this.butContExtCW.Name = "butContExtCW";
			this.butContExtCW.Size = new System.Drawing.Size(20, 20);
			this.butContExtCW.TabIndex = 1;
			// 
			// edtMillingEnd
			// 
			this.edtMillingEnd.AcceptsReturn = true;
			this.edtMillingEnd.Location = new System.Drawing.Point(192, 87);
			this.edtMillingEnd.Name = "edtMillingEnd";
			this.edtMillingEnd.Size = new System.Drawing.Size(84, 21);
			this.edtMillingEnd.TabIndex = 10;
			this.edtMillingEnd.Text = "edit1";
			// 
			// grBoxPocket
			// 
			this.grBoxPocket.Controls.Add(this.lblPocketEdge);
			this.grBoxPocket.Controls.Add(this.edtPocketEdgeEnd);
			this.grBoxPocket.Controls.Add(this.edtPocketEdgeBeg);
			this.grBoxPocket.Controls.Add(this.lblPocketPlane);
			this.grBoxPocket.Controls.Add(this.edtPocketPlaneEnd);
			this.grBoxPocket.Controls.Add(this.edtPocketPlaneBeg);
			this.grBoxPocket.Controls.Add(this.lblPocketPlaneBack);
			this.grBoxPocket.Controls.Add(this.edtPocketPlaneBackBeg);
			this.grBoxPocket.Controls.Add(this.edtPocketPlaneBackEnd);
			this.grBoxPocket.Location = new System.Drawing.Point(0, 442);
			this.grBoxPocket.Name = "grBoxPocket";
			this.grBoxPocket.Size = new System.Drawing.Size(284, 96);
			this.grBoxPocket.TabIndex = 17;
			this.grBoxPocket.TabStop = false;
			this.grBoxPocket.Text = "Выборка";
			// 
			// lblPocketEdge
			// 
			this.lblPocketEdge.Location = new System.Drawing.Point(6, 23);
			this.lblPocketEdge.Name = "lblPocketEdge";
			this.lblPocketEdge.Size = new System.Drawing.Size(80, 16);
			this.lblPocketEdge.TabIndex = 0;
			this.lblPocketEdge.Text = "В торце";
			// 
			// edtPocketEdgeEnd
			// 
			this.edtPocketEdgeEnd.AcceptsReturn = true;
			this.edtPocketEdgeEnd.Location = new System.Drawing.Point(180, 20);
			this.edtPocketEdgeEnd.Name = "edtPocketEdgeEnd";
			this.edtPocketEdgeEnd.Size = new System.Drawing.Size(96, 21);
			this.edtPocketEdgeEnd.TabIndex = 2;
			this.edtPocketEdgeEnd.Text = "edit1";
			// 
			// edtPocketEdgeBeg
			// 
			this.edtPocketEdgeBeg.AcceptsReturn = true;
			this.edtPocketEdgeBeg.Location = new System.Drawing.Point(96, 20);
			this.edtPocketEdgeBeg.Name = "edtPocketEdgeBeg";
			this.edtPocketEdgeBeg.Size = new System.Drawing.Size(80, 21);
			this.edtPocketEdgeBeg.TabIndex = 1;
			this.edtPocketEdgeBeg.Text = "edit1";
			// 
			// lblPocketPlane
			// 
			this.lblPocketPlane.Location = new System.Drawing.Point(6, 47);
			this.lblPocketPlane.Name = "lblPocketPlane";
			this.lblPocketPlane.Size = new System.Drawing.Size(80, 16);
			this.lblPocketPlane.TabIndex = 3;
			this.lblPocketPlane.Text = "В пласти";
			// 
			// edtPocketPlaneEnd
			// 
			this.edtPocketPlaneEnd.AcceptsReturn = true;
			this.edtPocketPlaneEnd.Location = new System.Drawing.Point(180, 44);
			this.edtPocketPlaneEnd.Name = "edtPocketPlaneEnd";
			this.edtPocketPlaneEnd.Size = new System.Drawing.Size(96, 21);
			this.edtPocketPlaneEnd.TabIndex = 5;
			this.edtPocketPlaneEnd.Text = "edit1";
			// 
			// edtPocketPlaneBeg
			// 
			this.edtPocketPlaneBeg.AcceptsReturn = true;
			this.edtPocketPlaneBeg.Location = new System.Drawing.Point(96, 44);
			this.edtPocketPlaneBeg.Name = "edtPocketPlaneBeg";
			this.edtPocketPlaneBeg.Size = new System.Drawing.Size(80, 21);
			this.edtPocketPlaneBeg.TabIndex = 4;
			this.edtPocketPlaneBeg.Text = "edit1";
			// 
			// lblPocketPlaneBack
			// 
			this.lblPocketPlaneBack.Location = new System.Drawing.Point(6, 71);
			this.lblPocketPlaneBack.Name = "lblPocketPlaneBack";
			this.lblPocketPlaneBack.Size = new System.Drawing.Size(80, 16);
			this.lblPocketPlaneBack.TabIndex = 6;
			this.lblPocketPlaneBack.Text = "В пласти обр.";
			// 
			// edtPocketPlaneBackBeg
			// 
			this.edtPocketPlaneBackBeg.AcceptsReturn = true;
			this.edtPocketPlaneBackBeg.Location = new System.Drawing.Point(96, 68);
			this.edtPocketPlaneBackBeg.Name = "edtPocketPlaneBackBeg";
			this.edtPocketPlaneBackBeg.Size = new System.Drawing.Size(80, 21);
			this.edtPocketPlaneBackBeg.TabIndex = 7;
			this.edtPocketPlaneBackBeg.Text = "edit1";
			// 
			// edtPocketPlaneBackEnd
			// 
			this.edtPocketPlaneBackEnd.AcceptsReturn = true;
			this.edtPocketPlaneBackEnd.Location = new System.Drawing.Point(180, 68);
			this.edtPocketPlaneBackEnd.Name = "edtPocketPlaneBackEnd";
			this.edtPocketPlaneBackEnd.Size = new System.Drawing.Size(96, 21);
			this.edtPocketPlaneBackEnd.TabIndex = 8;
			this.edtPocketPlaneBackEnd.Text = "edit1";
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
			// lblSlot
			// 
			this.lblSlot.Location = new System.Drawing.Point(6, 547);
			this.lblSlot.Name = "lblSlot";
			this.lblSlot.Size = new System.Drawing.Size(72, 16);
			this.lblSlot.TabIndex = 18;
			this.lblSlot.Text = "Пазы";
			// 
			// edtSlotBeg
			// 
			this.edtSlotBeg.AcceptsReturn = true;
			this.edtSlotBeg.Location = new System.Drawing.Point(80, 544);
			this.edtSlotBeg.Name = "edtSlotBeg";
			this.edtSlotBeg.Size = new System.Drawing.Size(96, 21);
			this.edtSlotBeg.TabIndex = 19;
			this.edtSlotBeg.Text = "edit1";
			// 
			// edtSlotEnd
			// 
			this.edtSlotEnd.AcceptsReturn = true;
			this.edtSlotEnd.Location = new System.Drawing.Point(180, 544);
			this.edtSlotEnd.Name = "edtSlotEnd";
			this.edtSlotEnd.Size = new System.Drawing.Size(96, 21);
			this.edtSlotEnd.TabIndex = 20;
			this.edtSlotEnd.Text = "edit1";
			// 
			// lblBlockEdge
			// 
			this.lblBlockEdge.Location = new System.Drawing.Point(8, 31);
			this.lblBlockEdge.Name = "lblBlockEdge";
			this.lblBlockEdge.Size = new System.Drawing.Size(176, 16);
			this.lblBlockEdge.TabIndex = 2;
			this.lblBlockEdge.Text = "Блок отверстия в торец";
			// 
			// lblBlockBackPlane
			// 
			this.lblBlockBackPlane.Location = new System.Drawing.Point(8, 55);
			this.lblBlockBackPlane.Name = "lblBlockBackPlane";
			this.lblBlockBackPlane.Size = new System.Drawing.Size(176, 16);
			this.lblBlockBackPlane.TabIndex = 4;
			this.lblBlockBackPlane.Text = "Блок отверстия в пласть обр.";
			// 
			// edtBlockBackPlane
			// 
			this.edtBlockBackPlane.AcceptsReturn = true;
			this.edtBlockBackPlane.Location = new System.Drawing.Point(188, 52);
			this.edtBlockBackPlane.Name = "edtBlockBackPlane";
			this.edtBlockBackPlane.Size = new System.Drawing.Size(88, 21);
			this.edtBlockBackPlane.TabIndex = 5;
			this.edtBlockBackPlane.Text = "K";
			// 
			// lblBlockPocketPlane
			// 
			this.lblBlockPocketPlane.Location = new System.Drawing.Point(8, 79);
			this.lblBlockPocketPlane.Name = "lblBlockPocketPlane";
			this.lblBlockPocketPlane.Size = new System.Drawing.Size(176, 16);
			this.lblBlockPocketPlane.TabIndex = 6;
			this.lblBlockPocketPlane.Text = "Блок выборки в пласти";
			// 
			// edtBlockPocketPlane
			// 
			this.edtBlockPocketPlane.AcceptsReturn = true;
			this.edtBlockPocketPlane.Location = new System.Drawing.Point(188, 76);
			this.edtBlockPocketPlane.Name = "edtBlockPocketPlane";
			this.edtBlockPocketPlane.Size = new System.Drawing.Size(88, 21);
			this.edtBlockPocketPlane.TabIndex = 7;
			this.edtBlockPocketPlane.Text = "K";
			// 
			// lblBlockPocketPlaneBack
			// 
			this.lblBlockPocketPlaneBack.Location = new System.Drawing.Point(8, 103);
			this.lblBlockPocketPlaneBack.Name = "lblBlockPocketPlaneBack";
			this.lblBlockPocketPlaneBack.Size = new System.Drawing.Size(176, 16);
			this.lblBlockPocketPlaneBack.TabIndex = 8;
			this.lblBlockPocketPlaneBack.Text = "Блок выборки в пласти обратной";
			// 
			// edtBlockPocketPlaneBack
			// 
			this.edtBlockPocketPlaneBack.AcceptsReturn = true;
			this.edtBlockPocketPlaneBack.Location = new System.Drawing.Point(188, 100);
			this.edtBlockPocketPlaneBack.Name = "edtBlockPocketPlaneBack";
			this.edtBlockPocketPlaneBack.Size = new System.Drawing.Size(88, 21);
			this.edtBlockPocketPlaneBack.TabIndex = 9;
			this.edtBlockPocketPlaneBack.Text = "K";
			// 
			// cboFileName
			// 
			this.cboFileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFileName.Items.AddRange(new object[] {
            "Наименование панели",
            "Код панели",
            "Наименование + Код панели"});
			this.cboFileName.Location = new System.Drawing.Point(80, 572);
			this.cboFileName.Name = "cboFileName";
			this.cboFileName.Size = new System.Drawing.Size(196, 21);
			this.cboFileName.TabIndex = 22;
			// 
			// lblFileName
			// 
			this.lblFileName.Location = new System.Drawing.Point(6, 575);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(72, 16);
			this.lblFileName.TabIndex = 21;
			this.lblFileName.Text = "Имя файла";
			// 
			// HomagCtrl
			// 
			this.Controls.Add(this.cboFileName);
			this.Controls.Add(this.lblFileName);
			this.Controls.Add(this.edtBlockPocketPlaneBack);
			this.Controls.Add(this.lblBlockPocketPlaneBack);
			this.Controls.Add(this.edtBlockPocketPlane);
			this.Controls.Add(this.lblBlockPocketPlane);
			this.Controls.Add(this.edtBlockBackPlane);
			this.Controls.Add(this.lblBlockBackPlane);
			this.Controls.Add(this.edtBlockEdge);
			this.Controls.Add(this.lblBlockEdge);
			this.Controls.Add(this.edtSlotEnd);
			this.Controls.Add(this.edtSlotBeg);
			this.Controls.Add(this.lblSlot);
			this.Controls.Add(this.grBoxPocket);
			this.Controls.Add(this.grBoxContour);
			this.Controls.Add(this.grBoxDrills);
			this.Controls.Add(this.edtBlankEnd);
			this.Controls.Add(this.edtBlankBeg);
			this.Controls.Add(this.lblBlank);
			this.Controls.Add(this.lblLayerEnd);
			this.Controls.Add(this.lblLayerBeg);
			this.Controls.Add(this.edtDotSign);
			this.Controls.Add(this.lblDotSign);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "HomagCtrl";
			this.Size = new System.Drawing.Size(291, 602);
			this.grBoxDrills.ResumeLayout(false);
			this.grBoxDrills.PerformLayout();
			this.grBoxContour.ResumeLayout(false);
			this.grBoxContour.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.grBoxPocket.ResumeLayout(false);
			this.grBoxPocket.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

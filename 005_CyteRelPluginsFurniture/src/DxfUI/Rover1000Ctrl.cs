/*
 * A Windows Forms user control that gathers export settings as pairs of begin and end text fields.
 * The pairs cover the blank, drilling sides 0 to 4, slots, the outer contour, cut-outs, grooves
 * and the back side. It also holds a file-name mode, hole-type postfixes and
 * clockwise/counter-clockwise button pairs. Host code reads and writes the public fields directly.
 * The few event handlers only pass controls to DxfUiUtil or Utils, which toggle enabled states and
 * colours.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using fo.util;
using CyteRel.Plugins.Furniture;

namespace CyteRel.Plugins.Furniture.DxfUI
{
	/// <summary>
	/// Shown in the designer toolbox; the whole layout is built in InitializeComponent, with the
	/// edit and choice controls public and most labels and group boxes internal.
	/// </summary>
	[ToolboxItem(true)]
	public class Rover1000Ctrl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The null check covers the case where no designer container was ever created; base
		/// disposal runs in every case so the child controls are released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();

			base.Dispose(disposing);
		}

		// User controls
		// Слои
		internal System.Windows.Forms.Label lblLayerBeg;
		internal System.Windows.Forms.Label lblLayerEnd;
		/// <summary>
		/// Each Beg/End text box pair sits in the columns headed Начало and Конец, at x 80 and 180
		/// (or about 108 and 192 inside the contour group). Every box starts with the designer text
		/// edit1 until the host fills it.
		/// </summary>
		public  System.Windows.Forms.TextBox edtBlankBeg;
		public System.Windows.Forms.TextBox edtBlankEnd;
		internal System.Windows.Forms.Label lblBlank;
		internal System.Windows.Forms.Label lblHole0Layer;
		internal System.Windows.Forms.GroupBox grBoxDrills;
		public System.Windows.Forms.TextBox edtHole0LayerBeg;
		public System.Windows.Forms.TextBox edtHole0LayerEnd;
		internal System.Windows.Forms.Label lblHole1Layer;
		public System.Windows.Forms.TextBox edtHole1LayerEnd;
		public System.Windows.Forms.TextBox edtHole1LayerBeg;
		internal System.Windows.Forms.Label lblHole2Layer;
		public System.Windows.Forms.TextBox edtHole2LayerEnd;
		public System.Windows.Forms.TextBox edtHole2LayerBeg;
		internal System.Windows.Forms.Label lblHole3Layer;
		public System.Windows.Forms.TextBox edtHole3LayerEnd;
		public System.Windows.Forms.TextBox edtHole3LayerBeg;
		internal System.Windows.Forms.Label lblHole4Layer;
		public System.Windows.Forms.TextBox edtHole4LayerEnd;
		public System.Windows.Forms.TextBox edtHole4LayerBeg;
		internal System.Windows.Forms.Label lblSlot;
		public System.Windows.Forms.TextBox edtSlotBeg;
		public System.Windows.Forms.TextBox edtSlotEnd;
		internal System.Windows.Forms.GroupBox grBoxContour;
		public System.Windows.Forms.TextBox edtMillingBeg;
		internal System.Windows.Forms.Label lblSlotBack;
		internal System.Windows.Forms.GroupBox grBoxBackSide;
		public System.Windows.Forms.TextBox edtHole5LayerEnd;
		public System.Windows.Forms.TextBox edtHole5LayerBeg;
		internal System.Windows.Forms.Label lblHole5Layer;
		public System.Windows.Forms.TextBox edtSlotBackEnd;
		internal System.Windows.Forms.Label lblMilling;
		public System.Windows.Forms.TextBox edtMillingEnd;
		public System.Windows.Forms.TextBox edtHolesBeg;
		public System.Windows.Forms.TextBox edtHolesEnd;
		internal System.Windows.Forms.Label lblHoles;
		public System.Windows.Forms.TextBox edtContExtBeg;
		public System.Windows.Forms.TextBox edtContExtEnd;
		internal System.Windows.Forms.Label lblContExt;
		public System.Windows.Forms.TextBox edtSlotBackBeg;
		internal System.Windows.Forms.Label lblMillingBack;
		public System.Windows.Forms.TextBox edtMillingBackBeg;
		public System.Windows.Forms.TextBox edtMillingBackEnd;
		/// <summary>
		/// Starts checked and sits inside grBoxBackSide itself, so it is passed separately to the
		/// enabling helper when toggled.
		/// </summary>
		public System.Windows.Forms.CheckBox chBoxWritePlaneBack;
		/// <summary>
		/// DropDownList limits the choice to the three listed items; no item is selected at
		/// construction, so SelectedIndex is -1 until the host sets it.
		/// </summary>
		public System.Windows.Forms.ComboBox cboFileName;
		internal System.Windows.Forms.Label lblFileName;
		internal System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.CheckBox chBoxCup;
		public System.Windows.Forms.TextBox edtThrowHolePostfix;
		internal System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox edtShapedHolePostfix;
		internal System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox edtClosedHolePostfix;
		internal System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox edtCupMin;
		public System.Windows.Forms.TextBox edtCupHolePostfix;
		internal System.Windows.Forms.Label lblCup;
		private System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.RadioButton butMillingBackCW;
		public System.Windows.Forms.RadioButton butMillingBackCCW;
		private System.Windows.Forms.GroupBox groupBox5;
		public System.Windows.Forms.RadioButton butMillingCCW;
		public System.Windows.Forms.RadioButton butMillingCW;
		private System.Windows.Forms.GroupBox groupBox4;
		public System.Windows.Forms.RadioButton butHolesCCW;
		public System.Windows.Forms.RadioButton butHolesCW;
		private System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.RadioButton butContExtCCW;
		public System.Windows.Forms.RadioButton butContExtCW;
		public System.Windows.Forms.CheckBox chBoxDeepsForThrow;

		public Rover1000Ctrl()
		{
			// Builds and lays out all child controls; the fields above stay null until this
			// returns.
			InitializeComponent();
		}


		/// <summary>
		/// Hands the helper both buttons of the pair plus the one clicked. The cast throws
		/// InvalidCastException if the handler is attached to anything other than a RadioButton.
		/// </summary>
		private void butContExt_Click(object sender, System.EventArgs e)
		{
			DxfUiUtil.setDirectionButtonsState(butContExtCW, butContExtCCW, (RadioButton)sender);
		}
		private void butHoles_Click(object sender, System.EventArgs e)
		{
			DxfUiUtil.setDirectionButtonsState(butHolesCW, butHolesCCW, (RadioButton)sender);
		}
		private void butMilling_Click(object sender, System.EventArgs e)
		{
			DxfUiUtil.setDirectionButtonsState(butMillingCW, butMillingCCW, (RadioButton)sender);
		}
		private void butMillingBack_Click(object sender, System.EventArgs e)
		{
			DxfUiUtil.setDirectionButtonsState(butMillingBackCW, butMillingBackCCW, (RadioButton)sender);
		}



		/// <summary>
		/// Passes the group, the checkbox and its new state together, so the helper can tell the
		/// checkbox apart from the group's other controls.
		/// </summary>
		private void chBoxWritePlaneBack_checkedChanged(object source, System.EventArgs e)
		{
			DxfUiUtil.setControlsEnabled(grBoxBackSide, chBoxWritePlaneBack, chBoxWritePlaneBack.Checked);
		}


		/// <summary>
		/// Because chBoxCup starts checked, this runs only when the user or host changes it. It
		/// enables or disables the мм label and both cup text boxes together.
		/// </summary>
		private void chBoxCup_checkedChanged(object source, System.EventArgs e)
		{
			bool enabled = chBoxCup.Checked;
			lblCup.Enabled = enabled;
			// Window is the colour for an editable box and Control for a disabled one.
			Color enabledColor = SystemColors.Window;
			Color disabledColor = SystemColors.Control;
			Utils.setEditControlState(edtCupMin, ref enabledColor, ref disabledColor, enabled);
			// A fresh pair of locals is used because the colours go by ref, so nothing the first
			// call writes back can reach the second call.
			Color postfixEnabledColor = SystemColors.Window;
			Color postfixDisabledColor = SystemColors.Control;
			Utils.setEditControlState(edtCupHolePostfix, ref postfixEnabledColor, ref postfixDisabledColor, enabled);
		}





		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblLayerBeg = new System.Windows.Forms.Label();
			this.lblLayerEnd = new System.Windows.Forms.Label();
			this.edtBlankBeg = new System.Windows.Forms.TextBox();
			this.edtBlankEnd = new System.Windows.Forms.TextBox();
			this.lblBlank = new System.Windows.Forms.Label();
			this.lblHole0Layer = new System.Windows.Forms.Label();
			this.grBoxDrills = new System.Windows.Forms.GroupBox();
			this.edtHole4LayerBeg = new System.Windows.Forms.TextBox();
			this.edtHole4LayerEnd = new System.Windows.Forms.TextBox();
			this.lblHole4Layer = new System.Windows.Forms.Label();
			this.edtHole3LayerBeg = new System.Windows.Forms.TextBox();
			this.edtHole3LayerEnd = new System.Windows.Forms.TextBox();
			this.lblHole3Layer = new System.Windows.Forms.Label();
			this.edtHole2LayerBeg = new System.Windows.Forms.TextBox();
			this.edtHole2LayerEnd = new System.Windows.Forms.TextBox();
			this.lblHole2Layer = new System.Windows.Forms.Label();
			this.edtHole1LayerBeg = new System.Windows.Forms.TextBox();
			this.edtHole1LayerEnd = new System.Windows.Forms.TextBox();
			this.lblHole1Layer = new System.Windows.Forms.Label();
			this.edtHole0LayerBeg = new System.Windows.Forms.TextBox();
			this.edtHole0LayerEnd = new System.Windows.Forms.TextBox();
			this.lblSlot = new System.Windows.Forms.Label();
			this.edtSlotBeg = new System.Windows.Forms.TextBox();
			this.edtSlotEnd = new System.Windows.Forms.TextBox();
			this.grBoxContour = new System.Windows.Forms.GroupBox();
			this.edtMillingEnd = new System.Windows.Forms.TextBox();
			this.edtMillingBeg = new System.Windows.Forms.TextBox();
			this.lblMilling = new System.Windows.Forms.Label();
			this.edtHolesBeg = new System.Windows.Forms.TextBox();
			this.edtHolesEnd = new System.Windows.Forms.TextBox();
			this.lblHoles = new System.Windows.Forms.Label();
			this.edtContExtBeg = new System.Windows.Forms.TextBox();
			this.edtContExtEnd = new System.Windows.Forms.TextBox();
			this.lblContExt = new System.Windows.Forms.Label();
			this.lblSlotBack = new System.Windows.Forms.Label();
			this.grBoxBackSide = new System.Windows.Forms.GroupBox();
			this.chBoxWritePlaneBack = new System.Windows.Forms.CheckBox();
			this.edtMillingBackEnd = new System.Windows.Forms.TextBox();
			this.edtMillingBackBeg = new System.Windows.Forms.TextBox();
			this.lblMillingBack = new System.Windows.Forms.Label();
			this.edtSlotBackBeg = new System.Windows.Forms.TextBox();
			this.edtSlotBackEnd = new System.Windows.Forms.TextBox();
			this.edtHole5LayerBeg = new System.Windows.Forms.TextBox();
			this.edtHole5LayerEnd = new System.Windows.Forms.TextBox();
			this.lblHole5Layer = new System.Windows.Forms.Label();
			this.cboFileName = new System.Windows.Forms.ComboBox();
			this.lblFileName = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chBoxDeepsForThrow = new System.Windows.Forms.CheckBox();
			this.lblCup = new System.Windows.Forms.Label();
			this.edtCupHolePostfix = new System.Windows.Forms.TextBox();
			this.edtCupMin = new System.Windows.Forms.TextBox();
			this.chBoxCup = new System.Windows.Forms.CheckBox();
			this.edtThrowHolePostfix = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.edtShapedHolePostfix = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.edtClosedHolePostfix = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.butMillingBackCW = new System.Windows.Forms.RadioButton();
			this.butMillingBackCCW = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.butContExtCCW = new System.Windows.Forms.RadioButton();
			this.butContExtCW = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.butHolesCCW = new System.Windows.Forms.RadioButton();
			this.butHolesCW = new System.Windows.Forms.RadioButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.butMillingCCW = new System.Windows.Forms.RadioButton();
			this.butMillingCW = new System.Windows.Forms.RadioButton();
			this.grBoxDrills.SuspendLayout();
			this.grBoxContour.SuspendLayout();
			this.grBoxBackSide.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblLayerBeg
			// 
			this.lblLayerBeg.Location = new System.Drawing.Point(80, 8);
			this.lblLayerBeg.Name = "lblLayerBeg";
			this.lblLayerBeg.Size = new System.Drawing.Size(96, 16);
			this.lblLayerBeg.TabIndex = 0;
			this.lblLayerBeg.Text = "Начало";
			this.lblLayerBeg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblLayerEnd
			// 
			this.lblLayerEnd.Location = new System.Drawing.Point(180, 8);
			this.lblLayerEnd.Name = "lblLayerEnd";
			this.lblLayerEnd.Size = new System.Drawing.Size(96, 16);
			this.lblLayerEnd.TabIndex = 1;
			this.lblLayerEnd.Text = "Конец";
			this.lblLayerEnd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// edtBlankBeg
			// 
			this.edtBlankBeg.AcceptsReturn = true;
			this.edtBlankBeg.Location = new System.Drawing.Point(80, 24);
			this.edtBlankBeg.MaxLength = 0;
			this.edtBlankBeg.Name = "edtBlankBeg";
			this.edtBlankBeg.Size = new System.Drawing.Size(96, 21);
			this.edtBlankBeg.TabIndex = 3;
			this.edtBlankBeg.Text = "edit1";
			// 
			// edtBlankEnd
			// 
			this.edtBlankEnd.AcceptsReturn = true;
			this.edtBlankEnd.Location = new System.Drawing.Point(180, 24);
			this.edtBlankEnd.MaxLength = 0;
			this.edtBlankEnd.Name = "edtBlankEnd";
			this.edtBlankEnd.Size = new System.Drawing.Size(96, 21);
			this.edtBlankEnd.TabIndex = 4;
			this.edtBlankEnd.Text = "edit1";
			// 
			// lblBlank
			// 
			this.lblBlank.Location = new System.Drawing.Point(6, 27);
			this.lblBlank.Name = "lblBlank";
			this.lblBlank.Size = new System.Drawing.Size(72, 16);
			this.lblBlank.TabIndex = 2;
			this.lblBlank.Text = "Заготовка";
			// 
			// lblHole0Layer
			// 
			this.lblHole0Layer.Location = new System.Drawing.Point(6, 23);
			this.lblHole0Layer.Name = "lblHole0Layer";
			this.lblHole0Layer.Size = new System.Drawing.Size(72, 16);
			this.lblHole0Layer.TabIndex = 0;
			this.lblHole0Layer.Text = "Сторона 0";
			// 
			// grBoxDrills
			// 
			this.grBoxDrills.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.edtHole4LayerBeg,
																					  this.edtHole4LayerEnd,
																					  this.lblHole4Layer,
																					  this.edtHole3LayerBeg,
																					  this.edtHole3LayerEnd,
																					  this.lblHole3Layer,
																					  this.edtHole2LayerBeg,
																					  this.edtHole2LayerEnd,
																					  this.lblHole2Layer,
																					  this.edtHole1LayerBeg,
																					  this.edtHole1LayerEnd,
																					  this.lblHole1Layer,
																					  this.edtHole0LayerBeg,
																					  this.edtHole0LayerEnd,
																					  this.lblHole0Layer});
			this.grBoxDrills.Location = new System.Drawing.Point(0, 48);
			this.grBoxDrills.Name = "grBoxDrills";
			this.grBoxDrills.Size = new System.Drawing.Size(284, 144);
			this.grBoxDrills.TabIndex = 5;
			this.grBoxDrills.TabStop = false;
			this.grBoxDrills.Text = "Отверстия";
			// 
			// edtHole4LayerBeg
			// 
			this.edtHole4LayerBeg.AcceptsReturn = true;
			this.edtHole4LayerBeg.Location = new System.Drawing.Point(80, 116);
			this.edtHole4LayerBeg.MaxLength = 0;
			this.edtHole4LayerBeg.Name = "edtHole4LayerBeg";
			this.edtHole4LayerBeg.Size = new System.Drawing.Size(96, 21);
			this.edtHole4LayerBeg.TabIndex = 13;
			this.edtHole4LayerBeg.Text = "edit1";
			// 
			// edtHole4LayerEnd
			// 
			this.edtHole4LayerEnd.AcceptsReturn = true;
			this.edtHole4LayerEnd.Location = new System.Drawing.Point(180, 116);
			this.edtHole4LayerEnd.MaxLength = 0;
			this.edtHole4LayerEnd.Name = "edtHole4LayerEnd";
			this.edtHole4LayerEnd.Size = new System.Drawing.Size(96, 21);
			this.edtHole4LayerEnd.TabIndex = 14;
			this.edtHole4LayerEnd.Text = "edit1";
			// 
			// lblHole4Layer
			// 
			this.lblHole4Layer.Location = new System.Drawing.Point(6, 119);
			this.lblHole4Layer.Name = "lblHole4Layer";
			this.lblHole4Layer.Size = new System.Drawing.Size(72, 16);
			this.lblHole4Layer.TabIndex = 12;
			this.lblHole4Layer.Text = "Сторона 4";
			// 
			// edtHole3LayerBeg
			// 
			this.edtHole3LayerBeg.AcceptsReturn = true;
			this.edtHole3LayerBeg.Location = new System.Drawing.Point(80, 92);
			this.edtHole3LayerBeg.MaxLength = 0;
			this.edtHole3LayerBeg.Name = "edtHole3LayerBeg";
			this.edtHole3LayerBeg.Size = new System.Drawing.Size(96, 21);
			this.edtHole3LayerBeg.TabIndex = 10;
			this.edtHole3LayerBeg.Text = "edit1";
			// 
			// edtHole3LayerEnd
			// 
			this.edtHole3LayerEnd.AcceptsReturn = true;
			this.edtHole3LayerEnd.Location = new System.Drawing.Point(180, 92);
			this.edtHole3LayerEnd.MaxLength = 0;
			this.edtHole3LayerEnd.Name = "edtHole3LayerEnd";
			this.edtHole3LayerEnd.Size = new System.Drawing.Size(96, 21);
			this.edtHole3LayerEnd.TabIndex = 11;
			this.edtHole3LayerEnd.Text = "edit1";
			// 
			// lblHole3Layer
			// 
			this.lblHole3Layer.Location = new System.Drawing.Point(6, 95);
			this.lblHole3Layer.Name = "lblHole3Layer";
			this.lblHole3Layer.Size = new System.Drawing.Size(72, 16);
			this.lblHole3Layer.TabIndex = 9;
			this.lblHole3Layer.Text = "Сторона 3";
			// 
			// edtHole2LayerBeg
			// 
			this.edtHole2LayerBeg.AcceptsReturn = true;
			this.edtHole2LayerBeg.Location = new System.Drawing.Point(80, 68);
			this.edtHole2LayerBeg.MaxLength = 0;
			this.edtHole2LayerBeg.Name = "edtHole2LayerBeg";
			this.edtHole2LayerBeg.Size = new System.Drawing.Size(96, 21);
			this.edtHole2LayerBeg.TabIndex = 7;
			this.edtHole2LayerBeg.Text = "edit1";
			// 
			// edtHole2LayerEnd
			// 
			this.edtHole2LayerEnd.AcceptsReturn = true;
			this.edtHole2LayerEnd.Location = new System.Drawing.Point(180, 68);
			this.edtHole2LayerEnd.MaxLength = 0;
			this.edtHole2LayerEnd.Name = "edtHole2LayerEnd";
			this.edtHole2LayerEnd.Size = new System.Drawing.Size(96, 21);
			this.edtHole2LayerEnd.TabIndex = 8;
			this.edtHole2LayerEnd.Text = "edit1";
			// 
			// lblHole2Layer
			// 
			this.lblHole2Layer.Location = new System.Drawing.Point(6, 71);
			this.lblHole2Layer.Name = "lblHole2Layer";
			this.lblHole2Layer.Size = new System.Drawing.Size(72, 16);
			this.lblHole2Layer.TabIndex = 6;
			this.lblHole2Layer.Text = "Сторона 2";
			// 
			// edtHole1LayerBeg
			// 
			this.edtHole1LayerBeg.AcceptsReturn = true;
			this.edtHole1LayerBeg.Location = new System.Drawing.Point(80, 44);
			this.edtHole1LayerBeg.MaxLength = 0;
			this.edtHole1LayerBeg.Name = "edtHole1LayerBeg";
			this.edtHole1LayerBeg.Size = new System.Drawing.Size(96, 21);
			this.edtHole1LayerBeg.TabIndex = 4;
			this.edtHole1LayerBeg.Text = "edit1";
			// 
			// edtHole1LayerEnd
			// 
			this.edtHole1LayerEnd.AcceptsReturn = true;
			this.edtHole1LayerEnd.Location = new System.Drawing.Point(180, 44);
			this.edtHole1LayerEnd.MaxLength = 0;
			this.edtHole1LayerEnd.Name = "edtHole1LayerEnd";
			this.edtHole1LayerEnd.Size = new System.Drawing.Size(96, 21);
			this.edtHole1LayerEnd.TabIndex = 5;
			this.edtHole1LayerEnd.Text = "edit1";
			// 
			// lblHole1Layer
			// 
			this.lblHole1Layer.Location = new System.Drawing.Point(6, 47);
			this.lblHole1Layer.Name = "lblHole1Layer";
			this.lblHole1Layer.Size = new System.Drawing.Size(72, 16);
			this.lblHole1Layer.TabIndex = 3;
			this.lblHole1Layer.Text = "Сторона 1";
			// 
			// edtHole0LayerBeg
			// 
			this.edtHole0LayerBeg.AcceptsReturn = true;
			this.edtHole0LayerBeg.Location = new System.Drawing.Point(80, 20);
			this.edtHole0LayerBeg.MaxLength = 0;
			this.edtHole0LayerBeg.Name = "edtHole0LayerBeg";
			this.edtHole0LayerBeg.Size = new System.Drawing.Size(96, 21);
			this.edtHole0LayerBeg.TabIndex = 1;
			this.edtHole0LayerBeg.Text = "edit1";
			// 
			// edtHole0LayerEnd
			// 
			this.edtHole0LayerEnd.AcceptsReturn = true;
			this.edtHole0LayerEnd.Location = new System.Drawing.Point(180, 20);
			this.edtHole0LayerEnd.MaxLength = 0;
			this.edtHole0LayerEnd.Name = "edtHole0LayerEnd";
			this.edtHole0LayerEnd.Size = new System.Drawing.Size(96, 21);
			this.edtHole0LayerEnd.TabIndex = 2;
			this.edtHole0LayerEnd.Text = "edit1";
			// 
			// lblSlot
			// 
			this.lblSlot.Location = new System.Drawing.Point(8, 331);
			this.lblSlot.Name = "lblSlot";
			this.lblSlot.Size = new System.Drawing.Size(72, 16);
			this.lblSlot.TabIndex = 7;
			this.lblSlot.Text = "Пазы";
			// 
			// edtSlotBeg
			// 
			this.edtSlotBeg.AcceptsReturn = true;
			this.edtSlotBeg.Location = new System.Drawing.Point(80, 328);
			this.edtSlotBeg.MaxLength = 0;
			this.edtSlotBeg.Name = "edtSlotBeg";
			this.edtSlotBeg.Size = new System.Drawing.Size(96, 21);
			this.edtSlotBeg.TabIndex = 8;
			this.edtSlotBeg.Text = "edit1";
			// 
			// edtSlotEnd
			// 
			this.edtSlotEnd.AcceptsReturn = true;
			this.edtSlotEnd.Location = new System.Drawing.Point(180, 328);
			this.edtSlotEnd.MaxLength = 0;
			this.edtSlotEnd.Name = "edtSlotEnd";
			this.edtSlotEnd.Size = new System.Drawing.Size(96, 21);
			this.edtSlotEnd.TabIndex = 9;
			this.edtSlotEnd.Text = "edit1";
			// 
			// grBoxContour
			// 
			this.grBoxContour.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.groupBox5,
																					   this.groupBox4,
																					   this.groupBox3,
																					   this.edtMillingEnd,
																					   this.edtMillingBeg,
																					   this.lblMilling,
																					   this.edtHolesBeg,
																					   this.edtHolesEnd,
																					   this.lblHoles,
																					   this.edtContExtBeg,
																					   this.edtContExtEnd,
																					   this.lblContExt});
			this.grBoxContour.Location = new System.Drawing.Point(0, 352);
			this.grBoxContour.Name = "grBoxContour";
			this.grBoxContour.Size = new System.Drawing.Size(284, 109);
			this.grBoxContour.TabIndex = 10;
			this.grBoxContour.TabStop = false;
			this.grBoxContour.Text = "Контур";
			// 
			// edtMillingEnd
			// 
			this.edtMillingEnd.AcceptsReturn = true;
			this.edtMillingEnd.Location = new System.Drawing.Point(192, 80);
			this.edtMillingEnd.MaxLength = 0;
			this.edtMillingEnd.Name = "edtMillingEnd";
			this.edtMillingEnd.Size = new System.Drawing.Size(84, 21);
			this.edtMillingEnd.TabIndex = 14;
			this.edtMillingEnd.Text = "edit1";
			// 
			// edtMillingBeg
			// 
			this.edtMillingBeg.AcceptsReturn = true;
			this.edtMillingBeg.Location = new System.Drawing.Point(108, 80);
			this.edtMillingBeg.MaxLength = 0;
			this.edtMillingBeg.Name = "edtMillingBeg";
			this.edtMillingBeg.Size = new System.Drawing.Size(80, 21);
			this.edtMillingBeg.TabIndex = 13;
			this.edtMillingBeg.Text = "edit1";
			// 
			// lblMilling
			// 
			this.lblMilling.Location = new System.Drawing.Point(8, 83);
			this.lblMilling.Name = "lblMilling";
			this.lblMilling.Size = new System.Drawing.Size(50, 16);
			this.lblMilling.TabIndex = 10;
			this.lblMilling.Text = "Канавки";
			// 
			// edtHolesBeg
			// 
			this.edtHolesBeg.AcceptsReturn = true;
			this.edtHolesBeg.Location = new System.Drawing.Point(108, 50);
			this.edtHolesBeg.MaxLength = 0;
			this.edtHolesBeg.Name = "edtHolesBeg";
			this.edtHolesBeg.Size = new System.Drawing.Size(80, 21);
			this.edtHolesBeg.TabIndex = 8;
			this.edtHolesBeg.Text = "edit1";
			// 
			// edtHolesEnd
			// 
			this.edtHolesEnd.AcceptsReturn = true;
			this.edtHolesEnd.Location = new System.Drawing.Point(192, 50);
			this.edtHolesEnd.MaxLength = 0;
			this.edtHolesEnd.Name = "edtHolesEnd";
			this.edtHolesEnd.Size = new System.Drawing.Size(84, 21);
			this.edtHolesEnd.TabIndex = 9;
			this.edtHolesEnd.Text = "edit1";
			// 
			// lblHoles
			// 
			this.lblHoles.Location = new System.Drawing.Point(8, 52);
			this.lblHoles.Name = "lblHoles";
			this.lblHoles.Size = new System.Drawing.Size(48, 16);
			this.lblHoles.TabIndex = 5;
			this.lblHoles.Text = "Вырезы";
			// 
			// edtContExtBeg
			// 
			this.edtContExtBeg.AcceptsReturn = true;
			this.edtContExtBeg.Location = new System.Drawing.Point(110, 20);
			this.edtContExtBeg.MaxLength = 0;
			this.edtContExtBeg.Name = "edtContExtBeg";
			this.edtContExtBeg.Size = new System.Drawing.Size(76, 21);
			this.edtContExtBeg.TabIndex = 3;
			this.edtContExtBeg.Text = "edit1";
			// 
			// edtContExtEnd
			// 
			this.edtContExtEnd.AcceptsReturn = true;
			this.edtContExtEnd.Location = new System.Drawing.Point(192, 20);
			this.edtContExtEnd.MaxLength = 0;
			this.edtContExtEnd.Name = "edtContExtEnd";
			this.edtContExtEnd.Size = new System.Drawing.Size(84, 21);
			this.edtContExtEnd.TabIndex = 4;
			this.edtContExtEnd.Text = "edit1";
			// 
			// lblContExt
			// 
			this.lblContExt.Location = new System.Drawing.Point(8, 23);
			this.lblContExt.Name = "lblContExt";
			this.lblContExt.Size = new System.Drawing.Size(52, 16);
			this.lblContExt.TabIndex = 0;
			this.lblContExt.Text = "Внешний";
			// 
			// lblSlotBack
			// 
			this.lblSlotBack.Location = new System.Drawing.Point(8, 47);
			this.lblSlotBack.Name = "lblSlotBack";
			this.lblSlotBack.Size = new System.Drawing.Size(64, 16);
			this.lblSlotBack.TabIndex = 4;
			this.lblSlotBack.Text = "Пазы";
			// 
			// grBoxBackSide
			// 
			this.grBoxBackSide.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.groupBox2,
																						this.chBoxWritePlaneBack,
																						this.edtMillingBackEnd,
																						this.edtMillingBackBeg,
																						this.lblMillingBack,
																						this.edtSlotBackBeg,
																						this.edtSlotBackEnd,
																						this.lblSlotBack,
																						this.edtHole5LayerBeg,
																						this.edtHole5LayerEnd,
																						this.lblHole5Layer});
			this.grBoxBackSide.Location = new System.Drawing.Point(0, 467);
			this.grBoxBackSide.Name = "grBoxBackSide";
			this.grBoxBackSide.Size = new System.Drawing.Size(284, 104);
			this.grBoxBackSide.TabIndex = 11;
			this.grBoxBackSide.TabStop = false;
			// 
			// chBoxWritePlaneBack
			// 
			this.chBoxWritePlaneBack.Checked = true;
			this.chBoxWritePlaneBack.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBoxWritePlaneBack.Location = new System.Drawing.Point(8, 0);
			this.chBoxWritePlaneBack.Name = "chBoxWritePlaneBack";
			this.chBoxWritePlaneBack.Size = new System.Drawing.Size(192, 16);
			this.chBoxWritePlaneBack.TabIndex = 0;
			this.chBoxWritePlaneBack.Text = "Обратная пласть в тот же файл";
			this.chBoxWritePlaneBack.CheckedChanged += new System.EventHandler(this.chBoxWritePlaneBack_checkedChanged);
			// 
			// edtMillingBackEnd
			// 
			this.edtMillingBackEnd.AcceptsReturn = true;
			this.edtMillingBackEnd.Location = new System.Drawing.Point(192, 73);
			this.edtMillingBackEnd.MaxLength = 0;
			this.edtMillingBackEnd.Name = "edtMillingBackEnd";
			this.edtMillingBackEnd.Size = new System.Drawing.Size(84, 21);
			this.edtMillingBackEnd.TabIndex = 11;
			this.edtMillingBackEnd.Text = "edit1";
			// 
			// edtMillingBackBeg
			// 
			this.edtMillingBackBeg.AcceptsReturn = true;
			this.edtMillingBackBeg.Location = new System.Drawing.Point(108, 73);
			this.edtMillingBackBeg.MaxLength = 0;
			this.edtMillingBackBeg.Name = "edtMillingBackBeg";
			this.edtMillingBackBeg.Size = new System.Drawing.Size(80, 21);
			this.edtMillingBackBeg.TabIndex = 10;
			this.edtMillingBackBeg.Text = "edit1";
			// 
			// lblMillingBack
			// 
			this.lblMillingBack.Location = new System.Drawing.Point(8, 76);
			this.lblMillingBack.Name = "lblMillingBack";
			this.lblMillingBack.Size = new System.Drawing.Size(50, 16);
			this.lblMillingBack.TabIndex = 7;
			this.lblMillingBack.Text = "Канавки";
			// 
			// edtSlotBackBeg
			// 
			this.edtSlotBackBeg.AcceptsReturn = true;
			this.edtSlotBackBeg.Location = new System.Drawing.Point(80, 44);
			this.edtSlotBackBeg.MaxLength = 0;
			this.edtSlotBackBeg.Name = "edtSlotBackBeg";
			this.edtSlotBackBeg.Size = new System.Drawing.Size(96, 21);
			this.edtSlotBackBeg.TabIndex = 5;
			this.edtSlotBackBeg.Text = "edit1";
			// 
			// edtSlotBackEnd
			// 
			this.edtSlotBackEnd.AcceptsReturn = true;
			this.edtSlotBackEnd.Location = new System.Drawing.Point(180, 44);
			this.edtSlotBackEnd.MaxLength = 0;
			this.edtSlotBackEnd.Name = "edtSlotBackEnd";
			this.edtSlotBackEnd.Size = new System.Drawing.Size(96, 21);
			this.edtSlotBackEnd.TabIndex = 6;
			this.edtSlotBackEnd.Text = "edit1";
			// 
			// edtHole5LayerBeg
			// 
			this.edtHole5LayerBeg.AcceptsReturn = true;
			this.edtHole5LayerBeg.Location = new System.Drawing.Point(80, 20);
			this.edtHole5LayerBeg.MaxLength = 0;
			this.edtHole5LayerBeg.Name = "edtHole5LayerBeg";
			this.edtHole5LayerBeg.Size = new System.Drawing.Size(96, 21);
			this.edtHole5LayerBeg.TabIndex = 2;
			this.edtHole5LayerBeg.Text = "edit1";
			// 
			// edtHole5LayerEnd
			// 
			this.edtHole5LayerEnd.AcceptsReturn = true;
			this.edtHole5LayerEnd.Location = new System.Drawing.Point(180, 20);
			this.edtHole5LayerEnd.MaxLength = 0;
			this.edtHole5LayerEnd.Name = "edtHole5LayerEnd";
			this.edtHole5LayerEnd.Size = new System.Drawing.Size(96, 21);
			this.edtHole5LayerEnd.TabIndex = 3;
			this.edtHole5LayerEnd.Text = "edit1";
			// 
			// lblHole5Layer
			// 
			this.lblHole5Layer.Location = new System.Drawing.Point(8, 23);
			this.lblHole5Layer.Name = "lblHole5Layer";
			this.lblHole5Layer.Size = new System.Drawing.Size(64, 16);
			this.lblHole5Layer.TabIndex = 1;
			this.lblHole5Layer.Text = "Отверстия";
			// 
			// cboFileName
			// 
			this.cboFileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFileName.Items.AddRange(new object[] {
															 "Наименование панели",
															 "Код панели",
															 "Наименование + Код панели"});
			this.cboFileName.Location = new System.Drawing.Point(80, 577);
			this.cboFileName.Name = "cboFileName";
			this.cboFileName.Size = new System.Drawing.Size(204, 21);
			this.cboFileName.TabIndex = 13;
			// 
			// lblFileName
			// 
			this.lblFileName.Location = new System.Drawing.Point(8, 580);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(72, 16);
			this.lblFileName.TabIndex = 12;
			this.lblFileName.Text = "Имя файла";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chBoxDeepsForThrow,
																					this.lblCup,
																					this.edtCupHolePostfix,
																					this.edtCupMin,
																					this.chBoxCup,
																					this.edtThrowHolePostfix,
																					this.label3,
																					this.edtShapedHolePostfix,
																					this.label2,
																					this.edtClosedHolePostfix,
																					this.label1});
			this.groupBox1.Location = new System.Drawing.Point(0, 192);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(280, 128);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Типы отверстий";
			// 
			// chBoxDeepsForThrow
			// 
			this.chBoxDeepsForThrow.Location = new System.Drawing.Point(8, 96);
			this.chBoxDeepsForThrow.Name = "chBoxDeepsForThrow";
			this.chBoxDeepsForThrow.Size = new System.Drawing.Size(264, 23);
			this.chBoxDeepsForThrow.TabIndex = 10;
			this.chBoxDeepsForThrow.Text = "Писать глубину для сквозных отверстий";
			// 
			// lblCup
			// 
			this.lblCup.Location = new System.Drawing.Point(188, 71);
			this.lblCup.Name = "lblCup";
			this.lblCup.Size = new System.Drawing.Size(24, 16);
			this.lblCup.TabIndex = 8;
			this.lblCup.Text = "мм";
			// 
			// edtCupHolePostfix
			// 
			this.edtCupHolePostfix.AcceptsReturn = true;
			this.edtCupHolePostfix.Location = new System.Drawing.Point(216, 68);
			this.edtCupHolePostfix.MaxLength = 0;
			this.edtCupHolePostfix.Name = "edtCupHolePostfix";
			this.edtCupHolePostfix.Size = new System.Drawing.Size(56, 21);
			this.edtCupHolePostfix.TabIndex = 9;
			this.edtCupHolePostfix.Text = "edit1";
			// 
			// edtCupMin
			// 
			this.edtCupMin.AcceptsReturn = true;
			this.edtCupMin.Location = new System.Drawing.Point(152, 68);
			this.edtCupMin.MaxLength = 0;
			this.edtCupMin.Name = "edtCupMin";
			this.edtCupMin.Size = new System.Drawing.Size(32, 21);
			this.edtCupMin.TabIndex = 7;
			this.edtCupMin.Text = "edit1";
			// 
			// chBoxCup
			// 
			this.chBoxCup.Checked = true;
			this.chBoxCup.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBoxCup.Location = new System.Drawing.Point(8, 68);
			this.chBoxCup.Name = "chBoxCup";
			this.chBoxCup.Size = new System.Drawing.Size(136, 20);
			this.chBoxCup.TabIndex = 6;
			this.chBoxCup.Text = "При диаметре больше";
			this.chBoxCup.CheckedChanged += new System.EventHandler(this.chBoxCup_checkedChanged);
			// 
			// edtThrowHolePostfix
			// 
			this.edtThrowHolePostfix.AcceptsReturn = true;
			this.edtThrowHolePostfix.Location = new System.Drawing.Point(216, 20);
			this.edtThrowHolePostfix.MaxLength = 0;
			this.edtThrowHolePostfix.Name = "edtThrowHolePostfix";
			this.edtThrowHolePostfix.Size = new System.Drawing.Size(56, 21);
			this.edtThrowHolePostfix.TabIndex = 3;
			this.edtThrowHolePostfix.Text = "edit1";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(152, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "Сквозное";
			// 
			// edtShapedHolePostfix
			// 
			this.edtShapedHolePostfix.AcceptsReturn = true;
			this.edtShapedHolePostfix.Location = new System.Drawing.Point(216, 44);
			this.edtShapedHolePostfix.MaxLength = 0;
			this.edtShapedHolePostfix.Name = "edtShapedHolePostfix";
			this.edtShapedHolePostfix.Size = new System.Drawing.Size(56, 21);
			this.edtShapedHolePostfix.TabIndex = 5;
			this.edtShapedHolePostfix.Text = "edit1";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(112, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Чашечное сверло";
			// 
			// edtClosedHolePostfix
			// 
			this.edtClosedHolePostfix.AcceptsReturn = true;
			this.edtClosedHolePostfix.Location = new System.Drawing.Point(80, 20);
			this.edtClosedHolePostfix.MaxLength = 0;
			this.edtClosedHolePostfix.Name = "edtClosedHolePostfix";
			this.edtClosedHolePostfix.Size = new System.Drawing.Size(56, 21);
			this.edtClosedHolePostfix.TabIndex = 1;
			this.edtClosedHolePostfix.Text = "edit1";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Глухое";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butMillingBackCW,
																					this.butMillingBackCCW});
			this.groupBox2.Location = new System.Drawing.Point(57, 64);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(50, 32);
			this.groupBox2.TabIndex = 12;
			this.groupBox2.TabStop = false;
			// 
			// butMillingBackCW
			// 
			this.butMillingBackCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butMillingBackCW.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnRight;
			this.butMillingBackCW.Location = new System.Drawing.Point(26, 9);
			this.butMillingBackCW.Name = "butMillingBackCW";
			this.butMillingBackCW.Size = new System.Drawing.Size(20, 20);
			this.butMillingBackCW.TabIndex = 11;
			this.butMillingBackCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// butMillingBackCCW
			// 
			this.butMillingBackCCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butMillingBackCCW.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnLeft;
			this.butMillingBackCCW.Location = new System.Drawing.Point(4, 9);
			this.butMillingBackCCW.Name = "butMillingBackCCW";
			this.butMillingBackCCW.Size = new System.Drawing.Size(20, 20);
			this.butMillingBackCCW.TabIndex = 10;
			this.butMillingBackCCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butContExtCCW,
																					this.butContExtCW});
			this.groupBox3.Location = new System.Drawing.Point(58, 11);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(50, 32);
			this.groupBox3.TabIndex = 15;
			this.groupBox3.TabStop = false;
			// 
			// butContExtCCW
			// 
			this.butContExtCCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butContExtCCW.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnLeft;
			this.butContExtCCW.Location = new System.Drawing.Point(4, 9);
			this.butContExtCCW.Name = "butContExtCCW";
			this.butContExtCCW.Size = new System.Drawing.Size(20, 20);
			this.butContExtCCW.TabIndex = 3;
			this.butContExtCCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// butContExtCW
			// 
			this.butContExtCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butContExtCW.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnRight;
			this.butContExtCW.Location = new System.Drawing.Point(26, 9);
			this.butContExtCW.Name = "butContExtCW";
			this.butContExtCW.Size = new System.Drawing.Size(20, 20);
			this.butContExtCW.TabIndex = 4;
			this.butContExtCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butHolesCCW,
																					this.butHolesCW});
			this.groupBox4.Location = new System.Drawing.Point(56, 42);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(50, 32);
			this.groupBox4.TabIndex = 16;
			this.groupBox4.TabStop = false;
			// 
			// butHolesCCW
			// 
			this.butHolesCCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butHolesCCW.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnLeft;
			this.butHolesCCW.Location = new System.Drawing.Point(5, 9);
			this.butHolesCCW.Name = "butHolesCCW";
			this.butHolesCCW.Size = new System.Drawing.Size(20, 20);
			this.butHolesCCW.TabIndex = 8;
			this.butHolesCCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// butHolesCW
			// 
			this.butHolesCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butHolesCW.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnRight;
			this.butHolesCW.Location = new System.Drawing.Point(25, 9);
			this.butHolesCW.Name = "butHolesCW";
			this.butHolesCW.Size = new System.Drawing.Size(20, 20);
			this.butHolesCW.TabIndex = 9;
			this.butHolesCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butMillingCCW,
																					this.butMillingCW});
			this.groupBox5.Location = new System.Drawing.Point(57, 73);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(50, 32);
			this.groupBox5.TabIndex = 17;
			this.groupBox5.TabStop = false;
			// 
			// butMillingCCW
			// 
			this.butMillingCCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butMillingCCW.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnLeft;
			this.butMillingCCW.Location = new System.Drawing.Point(4, 9);
			this.butMillingCCW.Name = "butMillingCCW";
			this.butMillingCCW.Size = new System.Drawing.Size(20, 20);
			this.butMillingCCW.TabIndex = 13;
			this.butMillingCCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// butMillingCW
			// 
			this.butMillingCW.Appearance = System.Windows.Forms.Appearance.Button;
			this.butMillingCW.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.TurnRight;
			this.butMillingCW.Location = new System.Drawing.Point(26, 9);
			this.butMillingCW.Name = "butMillingCW";
			this.butMillingCW.Size = new System.Drawing.Size(20, 20);
			this.butMillingCW.TabIndex = 14;
			this.butMillingCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Rover1000Ctrl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1,
																		  this.grBoxContour,
																		  this.lblFileName,
																		  this.cboFileName,
																		  this.grBoxBackSide,
																		  this.edtSlotEnd,
																		  this.edtSlotBeg,
																		  this.lblSlot,
																		  this.grBoxDrills,
																		  this.lblBlank,
																		  this.edtBlankEnd,
																		  this.edtBlankBeg,
																		  this.lblLayerEnd,
																		  this.lblLayerBeg});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "Rover1000Ctrl";
			this.Size = new System.Drawing.Size(289, 602);
			this.grBoxDrills.ResumeLayout(false);
			this.grBoxDrills.PerformLayout();
			this.grBoxContour.ResumeLayout(false);
			this.grBoxContour.PerformLayout();
			this.grBoxBackSide.ResumeLayout(false);
			this.grBoxBackSide.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


	}
}

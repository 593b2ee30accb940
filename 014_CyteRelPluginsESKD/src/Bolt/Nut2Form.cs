/*
 * Dialog for inserting one of nine round, wing or cap nut variants. The user picks a variant, its
 * size and its pitch; a label shows the nut's designation. Radio buttons and menu items set
 * `state` and refill the size combos from the matching table in `mD`, and combo handlers keep
 * every size column on the same table row. `CreateObjects` reads the selections and draws the nut,
 * plus optional axes, at 1:1 into a named group, then scales and rotates that group. Settings are
 * read from `BoltSettings` in the constructor and written back before the form closes.
 */
namespace CyteRel.Plugins.ESKD.Bolt {

	using CyteRel.Plugins.ESKD.Properties;
	using bCAD_Controls;
	using CyteRel.bCAD4;
	using CyteRel.Plugins.ESKD.smp;
	using drarebex.geom.g3D;
	
	using drarebex.sys;
	using drarebex.ui;
	using drarebex.util;
	using drarebex.util.editor;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Reflection;
	using System.Windows.Forms;
	using Point = System.Drawing.Point;
	
	/// <summary>
	/// The `state` field numbers the nine variants, and every switch in the class follows it: 1 and
	/// 2 are the two executions of table `fN`, 3 and 4 of `bN`, 5, 6 and 7 are `rSPHN`, `rRHN` and
	/// `rSFN`, and 8 and 9 are the two executions of `rSN`.
	/// </summary>
	public class Nut2Form : Form, ICreateObjectsToInsert, IBinding {
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Disposes the designer container, which owns the tooltip and the error provider, before
		/// the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing){
			if (disposing && components != null){
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// The wing and cap nut items under the second menu share click handlers with the standard
		/// items under the first menu, so both paths select the same state. Logic below is reached
		/// through radio Click, combo Enter and SelectedIndexChanged, text Leave and preview Paint
		/// events.
		/// </summary>
		private void InitializeComponent(){
			components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Nut2Form));
			menuStrip1 = new System.Windows.Forms.MenuStrip();
			mnuSt = new System.Windows.Forms.ToolStripMenuItem();
			mnuSt_3032 = new System.Windows.Forms.ToolStripMenuItem();
			mnuSt_3032_1 = new System.Windows.Forms.ToolStripMenuItem();
			mnuSt_3032_2 = new System.Windows.Forms.ToolStripMenuItem();
			mnuSt_6393 = new System.Windows.Forms.ToolStripMenuItem();
			mnuSt_8381 = new System.Windows.Forms.ToolStripMenuItem();
			mnuSt_10657 = new System.Windows.Forms.ToolStripMenuItem();
			mnuSt_11860 = new System.Windows.Forms.ToolStripMenuItem();
			mnuSt_11860_1 = new System.Windows.Forms.ToolStripMenuItem();
			mnuSt_11860_2 = new System.Windows.Forms.ToolStripMenuItem();
			mnuSt_11871 = new System.Windows.Forms.ToolStripMenuItem();
			mnuSt_11871_1 = new System.Windows.Forms.ToolStripMenuItem();
			mnuSt_11871_2 = new System.Windows.Forms.ToolStripMenuItem();
			mnuNut = new System.Windows.Forms.ToolStripMenuItem();
			mnuNut_3032 = new System.Windows.Forms.ToolStripMenuItem();
			mnuNut_3032_1 = new System.Windows.Forms.ToolStripMenuItem();
			mnuNut_3032_2 = new System.Windows.Forms.ToolStripMenuItem();
			mnuNut_11860 = new System.Windows.Forms.ToolStripMenuItem();
			mnuNut_11860_1 = new System.Windows.Forms.ToolStripMenuItem();
			mnuNut_11860_2 = new System.Windows.Forms.ToolStripMenuItem();
			mnuRN = new System.Windows.Forms.ToolStripMenuItem();
			mnuNut_6393 = new System.Windows.Forms.ToolStripMenuItem();
			mnuNut_8381 = new System.Windows.Forms.ToolStripMenuItem();
			mnuNut_10657 = new System.Windows.Forms.ToolStripMenuItem();
			mnuNut_11871 = new System.Windows.Forms.ToolStripMenuItem();
			mnuNut_11871_1 = new System.Windows.Forms.ToolStripMenuItem();
			mnuNut_11871_2 = new System.Windows.Forms.ToolStripMenuItem();
			tabCtrl = new System.Windows.Forms.TabControl();
			tabPage1 = new System.Windows.Forms.TabPage();
			groupBox4 = new System.Windows.Forms.GroupBox();
			label10 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			cboD1 = new System.Windows.Forms.ComboBox();
			cboS = new System.Windows.Forms.ComboBox();
			cboP = new System.Windows.Forms.ComboBox();
			cboH = new System.Windows.Forms.ComboBox();
			cboD = new System.Windows.Forms.ComboBox();
			groupBox3 = new System.Windows.Forms.GroupBox();
			lblNameNut = new System.Windows.Forms.Label();
			groupBox2 = new System.Windows.Forms.GroupBox();
			chBoxName = new System.Windows.Forms.CheckBox();
			lblCurCh = new System.Windows.Forms.Label();
			groupBox1 = new System.Windows.Forms.GroupBox();
			rButN8_2 = new System.Windows.Forms.RadioButton();
			rButN8_1 = new System.Windows.Forms.RadioButton();
			rButN7 = new System.Windows.Forms.RadioButton();
			rButN6 = new System.Windows.Forms.RadioButton();
			rButN5 = new System.Windows.Forms.RadioButton();
			rButN1 = new System.Windows.Forms.RadioButton();
			rButN2 = new System.Windows.Forms.RadioButton();
			rButN3 = new System.Windows.Forms.RadioButton();
			rButN4 = new System.Windows.Forms.RadioButton();
			tabPage2 = new System.Windows.Forms.TabPage();
			grBox6 = new System.Windows.Forms.GroupBox();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			pictureBox2 = new System.Windows.Forms.PictureBox();
			pictureBox9 = new System.Windows.Forms.PictureBox();
			pictureBox10 = new System.Windows.Forms.PictureBox();
			edtLW = new System.Windows.Forms.TextBox();
			edtHLW = new System.Windows.Forms.TextBox();
			chBoxLineWidth = new System.Windows.Forms.CheckBox();
			pictureBox12 = new System.Windows.Forms.PictureBox();
			pictureBox15 = new System.Windows.Forms.PictureBox();
			chBoxLen = new System.Windows.Forms.CheckBox();
			edtDashDotL = new System.Windows.Forms.TextBox();
			edtDashedL = new System.Windows.Forms.TextBox();
			chBoxDrawAxes = new System.Windows.Forms.CheckBox();
			chBoxDrawHL = new System.Windows.Forms.CheckBox();
			grBox3 = new System.Windows.Forms.GroupBox();
			butOnDraw = new System.Windows.Forms.Button();
			picPreview = new System.Windows.Forms.Panel();
			label2 = new System.Windows.Forms.Label();
			edtStep = new System.Windows.Forms.TextBox();
			pictureBox11 = new System.Windows.Forms.PictureBox();
			picAngleUp = new System.Windows.Forms.PictureBox();
			picAngleDown = new System.Windows.Forms.PictureBox();
			edtAngle = new System.Windows.Forms.TextBox();
			picBoxA2 = new System.Windows.Forms.PictureBox();
			grBox5 = new System.Windows.Forms.GroupBox();
			btnAxesColor = new ColorNumberButton();
			grBox4 = new System.Windows.Forms.GroupBox();
			btnScrewColor = new ColorNumberButton();
			groupBox5 = new System.Windows.Forms.GroupBox();
			label1 = new System.Windows.Forms.Label();
			cboScale = new System.Windows.Forms.ComboBox();
			rButSide = new System.Windows.Forms.RadioButton();
			rButTop = new System.Windows.Forms.RadioButton();
			rButMain = new System.Windows.Forms.RadioButton();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			butFinish = new System.Windows.Forms.Button();
			errorProvider = new System.Windows.Forms.ErrorProvider(components);
			menuStrip1.SuspendLayout();
			tabCtrl.SuspendLayout();
			tabPage1.SuspendLayout();
			groupBox4.SuspendLayout();
			groupBox3.SuspendLayout();
			groupBox2.SuspendLayout();
			groupBox1.SuspendLayout();
			tabPage2.SuspendLayout();
			grBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox15)).BeginInit();
			grBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(picAngleUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(picAngleDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(picBoxA2)).BeginInit();
			grBox5.SuspendLayout();
			grBox4.SuspendLayout();
			groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
			SuspendLayout();
			// 
			// menuStrip1
			// 
			menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuSt, mnuNut });
			menuStrip1.Location = new System.Drawing.Point(0, 0);
			menuStrip1.Name = "menuStrip1";
			menuStrip1.Size = new System.Drawing.Size(483, 24);
			menuStrip1.TabIndex = 0;
			menuStrip1.Text = "menuStrip1";
			// 
			// mnuSt
			// 
			mnuSt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuSt_3032, mnuSt_6393, mnuSt_8381, mnuSt_10657, mnuSt_11860, mnuSt_11871 });
			mnuSt.Name = "mnuSt";
			mnuSt.Size = new System.Drawing.Size(69, 20);
			mnuSt.Text = "Стандарт";
			// 
			// mnuSt_3032
			// 
			mnuSt_3032.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuSt_3032_1, mnuSt_3032_2 });
			mnuSt_3032.Name = "mnuSt_3032";
			mnuSt_3032.Size = new System.Drawing.Size(160, 22);
			mnuSt_3032.Text = "ГОСТ 3032 - 76";
			// 
			// mnuSt_3032_1
			// 
			mnuSt_3032_1.Name = "mnuSt_3032_1";
			mnuSt_3032_1.Size = new System.Drawing.Size(152, 22);
			mnuSt_3032_1.Text = "Исполнение 1";
			mnuSt_3032_1.Click += new System.EventHandler(this.mnuSt_3032_1_click);
			// 
			// mnuSt_3032_2
			// 
			mnuSt_3032_2.Name = "mnuSt_3032_2";
			mnuSt_3032_2.Size = new System.Drawing.Size(152, 22);
			mnuSt_3032_2.Text = "Исполнение 2";
			mnuSt_3032_2.Click += new System.EventHandler(this.mnuSt_3032_2_click);
			// 
			// mnuSt_6393
			// 
			mnuSt_6393.Name = "mnuSt_6393";
			mnuSt_6393.Size = new System.Drawing.Size(160, 22);
			mnuSt_6393.Text = "ГОСТ 6393 - 73";
			mnuSt_6393.Click += new System.EventHandler(this.mnuSt_6393_click);
			// 
			// mnuSt_8381
			// 
			mnuSt_8381.Name = "mnuSt_8381";
			mnuSt_8381.Size = new System.Drawing.Size(160, 22);
			mnuSt_8381.Text = "ГОСТ 8381 - 73";
			mnuSt_8381.Click += new System.EventHandler(this.mnuSt_8381_click);
			// 
			// mnuSt_10657
			// 
			mnuSt_10657.Name = "mnuSt_10657";
			mnuSt_10657.Size = new System.Drawing.Size(160, 22);
			mnuSt_10657.Text = "ГОСТ 10657 - 80";
			mnuSt_10657.Click += new System.EventHandler(this.mnuSt_10657_click);
			// 
			// mnuSt_11860
			// 
			mnuSt_11860.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuSt_11860_1, mnuSt_11860_2 });
			mnuSt_11860.Name = "mnuSt_11860";
			mnuSt_11860.Size = new System.Drawing.Size(160, 22);
			mnuSt_11860.Text = "ГОСТ 11860 - 85";
			// 
			// mnuSt_11860_1
			// 
			mnuSt_11860_1.Name = "mnuSt_11860_1";
			mnuSt_11860_1.Size = new System.Drawing.Size(152, 22);
			mnuSt_11860_1.Text = "Исполнение 1";
			mnuSt_11860_1.Click += new System.EventHandler(this.mnuSt_11860_1_click);
			// 
			// mnuSt_11860_2
			// 
			mnuSt_11860_2.Name = "mnuSt_11860_2";
			mnuSt_11860_2.Size = new System.Drawing.Size(152, 22);
			mnuSt_11860_2.Text = "Исполнение 2";
			mnuSt_11860_2.Click += new System.EventHandler(this.mnuSt_11860_2_click);
			// 
			// mnuSt_11871
			// 
			mnuSt_11871.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuSt_11871_1, mnuSt_11871_2 });
			mnuSt_11871.Name = "mnuSt_11871";
			mnuSt_11871.Size = new System.Drawing.Size(160, 22);
			mnuSt_11871.Text = "ГОСТ 11871 - 88";
			// 
			// mnuSt_11871_1
			// 
			mnuSt_11871_1.Name = "mnuSt_11871_1";
			mnuSt_11871_1.Size = new System.Drawing.Size(152, 22);
			mnuSt_11871_1.Text = "Исполнение 1";
			mnuSt_11871_1.Click += new System.EventHandler(this.mnuSt_11871_1_click);
			// 
			// mnuSt_11871_2
			// 
			mnuSt_11871_2.Name = "mnuSt_11871_2";
			mnuSt_11871_2.Size = new System.Drawing.Size(152, 22);
			mnuSt_11871_2.Text = "Исполнение 2";
			mnuSt_11871_2.Click += new System.EventHandler(this.mnuSt_11871_2_click);
			// 
			// mnuNut
			// 
			mnuNut.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuNut_3032, mnuNut_11860, mnuRN });
			mnuNut.Name = "mnuNut";
			mnuNut.Size = new System.Drawing.Size(50, 20);
			mnuNut.Text = "Гайка";
			// 
			// mnuNut_3032
			// 
			mnuNut_3032.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuNut_3032_1, mnuNut_3032_2 });
			mnuNut_3032.Name = "mnuNut_3032";
			mnuNut_3032.Size = new System.Drawing.Size(183, 22);
			mnuNut_3032.Text = "Гайки барашки";
			// 
			// mnuNut_3032_1
			// 
			mnuNut_3032_1.Name = "mnuNut_3032_1";
			mnuNut_3032_1.Size = new System.Drawing.Size(152, 22);
			mnuNut_3032_1.Text = "Исполнение 1";
			mnuNut_3032_1.Click += new System.EventHandler(this.mnuSt_3032_1_click);
			// 
			// mnuNut_3032_2
			// 
			mnuNut_3032_2.Name = "mnuNut_3032_2";
			mnuNut_3032_2.Size = new System.Drawing.Size(152, 22);
			mnuNut_3032_2.Text = "Исполнение 2";
			mnuNut_3032_2.Click += new System.EventHandler(this.mnuSt_3032_2_click);
			// 
			// mnuNut_11860
			// 
			mnuNut_11860.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuNut_11860_1, mnuNut_11860_2 });
			mnuNut_11860.Name = "mnuNut_11860";
			mnuNut_11860.Size = new System.Drawing.Size(183, 22);
			mnuNut_11860.Text = "Гайки колпачковые";
			// 
			// mnuNut_11860_1
			// 
			mnuNut_11860_1.Name = "mnuNut_11860_1";
			mnuNut_11860_1.Size = new System.Drawing.Size(152, 22);
			mnuNut_11860_1.Text = "Исполнение 1";
			mnuNut_11860_1.Click += new System.EventHandler(this.mnuSt_11860_1_click);
			// 
			// mnuNut_11860_2
			// 
			mnuNut_11860_2.Name = "mnuNut_11860_2";
			mnuNut_11860_2.Size = new System.Drawing.Size(152, 22);
			mnuNut_11860_2.Text = "Исполнение 2";
			mnuNut_11860_2.Click += new System.EventHandler(this.mnuSt_11860_2_click);
			// 
			// mnuRN
			// 
			mnuRN.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuNut_6393, mnuNut_8381, mnuNut_10657, mnuNut_11871 });
			mnuRN.Name = "mnuRN";
			mnuRN.Size = new System.Drawing.Size(183, 22);
			mnuRN.Text = "Гайки круглые";
			// 
			// mnuNut_6393
			// 
			mnuNut_6393.Name = "mnuNut_6393";
			mnuNut_6393.Size = new System.Drawing.Size(322, 22);
			mnuNut_6393.Text = "С отверстием на торце \"под ключ\"";
			mnuNut_6393.Click += new System.EventHandler(this.mnuSt_6393_click);
			// 
			// mnuNut_8381
			// 
			mnuNut_8381.Name = "mnuNut_8381";
			mnuNut_8381.Size = new System.Drawing.Size(322, 22);
			mnuNut_8381.Text = "С радиально расположенными отверстиями";
			mnuNut_8381.Click += new System.EventHandler(this.mnuSt_8381_click);
			// 
			// mnuNut_10657
			// 
			mnuNut_10657.Name = "mnuNut_10657";
			mnuNut_10657.Size = new System.Drawing.Size(322, 22);
			mnuNut_10657.Text = "Со шлицем на торце";
			mnuNut_10657.Click += new System.EventHandler(this.mnuSt_10657_click);
			// 
			// mnuNut_11871
			// 
			mnuNut_11871.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuNut_11871_1, mnuNut_11871_2 });
			mnuNut_11871.Name = "mnuNut_11871";
			mnuNut_11871.Size = new System.Drawing.Size(322, 22);
			mnuNut_11871.Text = "Шлицевые";
			// 
			// mnuNut_11871_1
			// 
			mnuNut_11871_1.Name = "mnuNut_11871_1";
			mnuNut_11871_1.Size = new System.Drawing.Size(152, 22);
			mnuNut_11871_1.Text = "Исполнение 1";
			mnuNut_11871_1.Click += new System.EventHandler(this.mnuSt_11871_1_click);
			// 
			// mnuNut_11871_2
			// 
			mnuNut_11871_2.Name = "mnuNut_11871_2";
			mnuNut_11871_2.Size = new System.Drawing.Size(152, 22);
			mnuNut_11871_2.Text = "Исполнение 2";
			mnuNut_11871_2.Click += new System.EventHandler(this.mnuSt_11871_2_click);
			// 
			// tabCtrl
			// 
			tabCtrl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			tabCtrl.Controls.Add(tabPage1);
			tabCtrl.Controls.Add(tabPage2);
			tabCtrl.Location = new System.Drawing.Point(12, 27);
			tabCtrl.Name = "tabCtrl";
			tabCtrl.SelectedIndex = 0;
			tabCtrl.Size = new System.Drawing.Size(465, 299);
			tabCtrl.TabIndex = 1;
			tabCtrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.app_keyDown);
			// 
			// tabPage1
			// 
			tabPage1.BackColor = System.Drawing.SystemColors.Control;
			tabPage1.Controls.Add(groupBox4);
			tabPage1.Controls.Add(groupBox3);
			tabPage1.Controls.Add(groupBox2);
			tabPage1.Controls.Add(groupBox1);
			tabPage1.Location = new System.Drawing.Point(4, 22);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new System.Windows.Forms.Padding(3);
			tabPage1.Size = new System.Drawing.Size(457, 273);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "Типы";
			// 
			// groupBox4
			// 
			groupBox4.Controls.Add(label10);
			groupBox4.Controls.Add(label9);
			groupBox4.Controls.Add(label8);
			groupBox4.Controls.Add(label7);
			groupBox4.Controls.Add(label6);
			groupBox4.Controls.Add(cboD1);
			groupBox4.Controls.Add(cboS);
			groupBox4.Controls.Add(cboP);
			groupBox4.Controls.Add(cboH);
			groupBox4.Controls.Add(cboD);
			groupBox4.Location = new System.Drawing.Point(6, 208);
			groupBox4.Name = "groupBox4";
			groupBox4.Size = new System.Drawing.Size(430, 56);
			groupBox4.TabIndex = 3;
			groupBox4.TabStop = false;
			// 
			// label10
			// 
			label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			label10.Location = new System.Drawing.Point(317, 22);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(24, 20);
			label10.TabIndex = 8;
			label10.Text = "S=";
			// 
			// label9
			// 
			label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			label9.Location = new System.Drawing.Point(239, 22);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(24, 20);
			label9.TabIndex = 6;
			label9.Text = "P=";
			// 
			// label8
			// 
			label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			label8.Location = new System.Drawing.Point(161, 22);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(24, 20);
			label8.TabIndex = 4;
			label8.Text = "H=";
			// 
			// label7
			// 
			label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			label7.Location = new System.Drawing.Point(83, 22);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(24, 20);
			label7.TabIndex = 2;
			label7.Text = "D=";
			// 
			// label6
			// 
			label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			label6.Location = new System.Drawing.Point(7, 22);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(16, 20);
			label6.TabIndex = 0;
			label6.Text = "d=";
			// 
			// cboD1
			// 
			cboD1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboD1.Location = new System.Drawing.Point(107, 22);
			cboD1.Name = "cboD1";
			cboD1.Size = new System.Drawing.Size(48, 21);
			cboD1.TabIndex = 3;
			toolTip1.SetToolTip(cboD1, "Максимальный горизонтальный размер");
			cboD1.SelectedIndexChanged += new System.EventHandler(this.cboD1_selectedIndexChanged);
			cboD1.Enter += new System.EventHandler(this.cboD1_enter);
			// 
			// cboS
			// 
			cboS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboS.Enabled = false;
			cboS.Location = new System.Drawing.Point(341, 22);
			cboS.Name = "cboS";
			cboS.Size = new System.Drawing.Size(48, 21);
			cboS.TabIndex = 9;
			toolTip1.SetToolTip(cboS, "Размер \"под ключ\"");
			cboS.SelectedIndexChanged += new System.EventHandler(this.cboS_selectedIndexChanged);
			cboS.Enter += new System.EventHandler(this.cboS_enter);
			// 
			// cboP
			// 
			cboP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboP.Location = new System.Drawing.Point(263, 22);
			cboP.Name = "cboP";
			cboP.Size = new System.Drawing.Size(48, 21);
			cboP.TabIndex = 7;
			toolTip1.SetToolTip(cboP, "Шаг резьбы");
			cboP.SelectedIndexChanged += new System.EventHandler(this.cboP_selectedIndexChanged);
			// 
			// cboH
			// 
			cboH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboH.Location = new System.Drawing.Point(185, 22);
			cboH.Name = "cboH";
			cboH.Size = new System.Drawing.Size(48, 21);
			cboH.TabIndex = 5;
			toolTip1.SetToolTip(cboH, "Высота гайки");
			cboH.SelectedIndexChanged += new System.EventHandler(this.cboH_selectedIndexChanged);
			cboH.Enter += new System.EventHandler(this.cboH_enter);
			// 
			// cboD
			// 
			cboD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboD.Location = new System.Drawing.Point(28, 22);
			cboD.Name = "cboD";
			cboD.Size = new System.Drawing.Size(48, 21);
			cboD.TabIndex = 1;
			toolTip1.SetToolTip(cboD, "Диаметр резьбы");
			cboD.SelectedIndexChanged += new System.EventHandler(this.cboD_selectedIndexChanged);
			cboD.Enter += new System.EventHandler(this.cboD_enter);
			// 
			// groupBox3
			// 
			groupBox3.Controls.Add(lblNameNut);
			groupBox3.Location = new System.Drawing.Point(6, 162);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(430, 40);
			groupBox3.TabIndex = 2;
			groupBox3.TabStop = false;
			groupBox3.Text = "Тип гаек";
			// 
			// lblNameNut
			// 
			lblNameNut.Location = new System.Drawing.Point(8, 18);
			lblNameNut.Name = "lblNameNut";
			lblNameNut.Size = new System.Drawing.Size(399, 16);
			lblNameNut.TabIndex = 0;
			lblNameNut.Text = "Гайки барашки";
			lblNameNut.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(chBoxName);
			groupBox2.Controls.Add(lblCurCh);
			groupBox2.Location = new System.Drawing.Point(6, 116);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(430, 40);
			groupBox2.TabIndex = 1;
			groupBox2.TabStop = false;
			// 
			// chBoxName
			// 
			chBoxName.Checked = true;
			chBoxName.CheckState = System.Windows.Forms.CheckState.Checked;
			chBoxName.Location = new System.Drawing.Point(21, 0);
			chBoxName.Name = "chBoxName";
			chBoxName.Size = new System.Drawing.Size(88, 16);
			chBoxName.TabIndex = 0;
			chBoxName.Text = "Вставить как";
			chBoxName.CheckedChanged += new System.EventHandler(this.chBoxName_checkedChanged);
			// 
			// lblCurCh
			// 
			lblCurCh.Location = new System.Drawing.Point(8, 18);
			lblCurCh.Name = "lblCurCh";
			lblCurCh.Size = new System.Drawing.Size(399, 16);
			lblCurCh.TabIndex = 1;
			lblCurCh.Text = "Гайка М... ГОСТ ....";
			lblCurCh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(rButN8_2);
			groupBox1.Controls.Add(rButN8_1);
			groupBox1.Controls.Add(rButN7);
			groupBox1.Controls.Add(rButN6);
			groupBox1.Controls.Add(rButN5);
			groupBox1.Controls.Add(rButN1);
			groupBox1.Controls.Add(rButN2);
			groupBox1.Controls.Add(rButN3);
			groupBox1.Controls.Add(rButN4);
			groupBox1.Location = new System.Drawing.Point(6, 6);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(430, 104);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "Гайки";
			// 
			// rButN8_2
			// 
			rButN8_2.Appearance = System.Windows.Forms.Appearance.Button;
			rButN8_2.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.SlottedRoundedNut;
			rButN8_2.Location = new System.Drawing.Point(367, 58);
			rButN8_2.Name = "rButN8_2";
			rButN8_2.Size = new System.Drawing.Size(40, 40);
			rButN8_2.TabIndex = 8;
			rButN8_2.Click += new System.EventHandler(this.rButN8_2_click);
			// 
			// rButN8_1
			// 
			rButN8_1.Appearance = System.Windows.Forms.Appearance.Button;
			rButN8_1.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.SlottedRoundedNut;
			rButN8_1.Location = new System.Drawing.Point(294, 58);
			rButN8_1.Name = "rButN8_1";
			rButN8_1.Size = new System.Drawing.Size(40, 40);
			rButN8_1.TabIndex = 7;
			rButN8_1.Text = "1";
			rButN8_1.Click += new System.EventHandler(this.rButN8_1_click);
			// 
			// rButN7
			// 
			rButN7.Appearance = System.Windows.Forms.Appearance.Button;
			rButN7.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.RouSloFaceNut;
			rButN7.Location = new System.Drawing.Point(207, 58);
			rButN7.Name = "rButN7";
			rButN7.Size = new System.Drawing.Size(40, 40);
			rButN7.TabIndex = 6;
			rButN7.Click += new System.EventHandler(this.rButN7_click);
			// 
			// rButN6
			// 
			rButN6.Appearance = System.Windows.Forms.Appearance.Button;
			rButN6.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.RouRadSpcHoleNut;
			rButN6.Location = new System.Drawing.Point(122, 58);
			rButN6.Name = "rButN6";
			rButN6.Size = new System.Drawing.Size(40, 40);
			rButN6.TabIndex = 5;
			rButN6.Click += new System.EventHandler(this.rButN6_click);
			// 
			// rButN5
			// 
			rButN5.Appearance = System.Windows.Forms.Appearance.Button;
			rButN5.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.RouPinHoleNut;
			rButN5.Location = new System.Drawing.Point(36, 58);
			rButN5.Name = "rButN5";
			rButN5.Size = new System.Drawing.Size(40, 40);
			rButN5.TabIndex = 4;
			rButN5.Click += new System.EventHandler(this.rButN5_click);
			// 
			// rButN1
			// 
			rButN1.Appearance = System.Windows.Forms.Appearance.Button;
			rButN1.Checked = true;
			rButN1.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.FlyNut;
			rButN1.Location = new System.Drawing.Point(36, 12);
			rButN1.Name = "rButN1";
			rButN1.Size = new System.Drawing.Size(40, 40);
			rButN1.TabIndex = 0;
			rButN1.TabStop = true;
			rButN1.Click += new System.EventHandler(this.rButN1_click);
			// 
			// rButN2
			// 
			rButN2.Appearance = System.Windows.Forms.Appearance.Button;
			rButN2.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.FlyNut2;
			rButN2.Location = new System.Drawing.Point(122, 12);
			rButN2.Name = "rButN2";
			rButN2.Size = new System.Drawing.Size(40, 40);
			rButN2.TabIndex = 1;
			rButN2.Click += new System.EventHandler(this.rButN2_click);
			// 
			// rButN3
			// 
			rButN3.Appearance = System.Windows.Forms.Appearance.Button;
			rButN3.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.BlindNut;
			rButN3.Location = new System.Drawing.Point(207, 12);
			rButN3.Name = "rButN3";
			rButN3.Size = new System.Drawing.Size(40, 40);
			rButN3.TabIndex = 2;
			rButN3.Click += new System.EventHandler(this.rButN3_click);
			// 
			// rButN4
			// 
			rButN4.Appearance = System.Windows.Forms.Appearance.Button;
			rButN4.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.BlindNut2;
			rButN4.Location = new System.Drawing.Point(294, 12);
			rButN4.Name = "rButN4";
			rButN4.Size = new System.Drawing.Size(40, 40);
			rButN4.TabIndex = 3;
			rButN4.Click += new System.EventHandler(this.rButN4_click);
			// 
			// tabPage2
			// 
			tabPage2.BackColor = System.Drawing.SystemColors.Control;
			tabPage2.Controls.Add(grBox6);
			tabPage2.Controls.Add(grBox3);
			tabPage2.Controls.Add(grBox5);
			tabPage2.Controls.Add(grBox4);
			tabPage2.Controls.Add(groupBox5);
			tabPage2.Location = new System.Drawing.Point(4, 22);
			tabPage2.Name = "tabPage2";
			tabPage2.Padding = new System.Windows.Forms.Padding(3);
			tabPage2.Size = new System.Drawing.Size(457, 273);
			tabPage2.TabIndex = 1;
			tabPage2.Text = "Параметры";
			// 
			// grBox6
			// 
			grBox6.Controls.Add(pictureBox1);
			grBox6.Controls.Add(pictureBox2);
			grBox6.Controls.Add(pictureBox9);
			grBox6.Controls.Add(pictureBox10);
			grBox6.Controls.Add(edtLW);
			grBox6.Controls.Add(edtHLW);
			grBox6.Controls.Add(chBoxLineWidth);
			grBox6.Controls.Add(pictureBox12);
			grBox6.Controls.Add(pictureBox15);
			grBox6.Controls.Add(chBoxLen);
			grBox6.Controls.Add(edtDashDotL);
			grBox6.Controls.Add(edtDashedL);
			grBox6.Controls.Add(chBoxDrawAxes);
			grBox6.Controls.Add(chBoxDrawHL);
			grBox6.Location = new System.Drawing.Point(152, 137);
			grBox6.Name = "grBox6";
			grBox6.Size = new System.Drawing.Size(296, 128);
			grBox6.TabIndex = 4;
			grBox6.TabStop = false;
			grBox6.Text = "Линии";
			// 
			// pictureBox1
			// 
			pictureBox1.ErrorImage = null;
			pictureBox1.Image = ((System.Drawing.Image) (resources.GetObject("pictureBox1.Image")));
			pictureBox1.InitialImage = null;
			pictureBox1.Location = new System.Drawing.Point(17, 80);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(32, 36);
			pictureBox1.TabIndex = 13;
			pictureBox1.TabStop = false;
			pictureBox1.Text = "pictureBox1";
			// 
			// pictureBox2
			// 
			pictureBox2.ErrorImage = null;
			pictureBox2.Image = ((System.Drawing.Image) (resources.GetObject("pictureBox2.Image")));
			pictureBox2.InitialImage = null;
			pictureBox2.Location = new System.Drawing.Point(161, 80);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new System.Drawing.Size(32, 36);
			pictureBox2.TabIndex = 12;
			pictureBox2.TabStop = false;
			pictureBox2.Text = "pictureBox1";
			// 
			// pictureBox9
			// 
			pictureBox9.Enabled = false;
			pictureBox9.ErrorImage = null;
			pictureBox9.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.dW;
			pictureBox9.InitialImage = null;
			pictureBox9.Location = new System.Drawing.Point(200, 103);
			pictureBox9.Name = "pictureBox9";
			pictureBox9.Size = new System.Drawing.Size(32, 16);
			pictureBox9.TabIndex = 11;
			pictureBox9.TabStop = false;
			pictureBox9.Text = "pictureBox4";
			// 
			// pictureBox10
			// 
			pictureBox10.Enabled = false;
			pictureBox10.ErrorImage = null;
			pictureBox10.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.sW;
			pictureBox10.InitialImage = null;
			pictureBox10.Location = new System.Drawing.Point(200, 80);
			pictureBox10.Name = "pictureBox10";
			pictureBox10.Size = new System.Drawing.Size(32, 16);
			pictureBox10.TabIndex = 10;
			pictureBox10.TabStop = false;
			pictureBox10.Text = "pictureBox3";
			// 
			// edtLW
			// 
			edtLW.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			edtLW.Location = new System.Drawing.Point(240, 77);
			edtLW.MaxLength = 0;
			edtLW.Name = "edtLW";
			edtLW.Size = new System.Drawing.Size(40, 21);
			edtLW.TabIndex = 6;
			edtLW.Text = "DATA";
			edtLW.Leave += new System.EventHandler(this.edtLW_leave);
			// 
			// edtHLW
			// 
			edtHLW.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			edtHLW.Location = new System.Drawing.Point(240, 101);
			edtHLW.MaxLength = 0;
			edtHLW.Name = "edtHLW";
			edtHLW.Size = new System.Drawing.Size(40, 21);
			edtHLW.TabIndex = 7;
			edtHLW.Text = "DATA";
			edtHLW.Leave += new System.EventHandler(this.edtHLW_leave);
			// 
			// chBoxLineWidth
			// 
			chBoxLineWidth.Checked = true;
			chBoxLineWidth.CheckState = System.Windows.Forms.CheckState.Checked;
			chBoxLineWidth.Location = new System.Drawing.Point(160, 49);
			chBoxLineWidth.Name = "chBoxLineWidth";
			chBoxLineWidth.Size = new System.Drawing.Size(112, 16);
			chBoxLineWidth.TabIndex = 3;
			chBoxLineWidth.Text = "Толщина линий";
			chBoxLineWidth.CheckStateChanged += new System.EventHandler(this.chBoxLineWidth_checkStateChanged);
			// 
			// pictureBox12
			// 
			pictureBox12.Enabled = false;
			pictureBox12.ErrorImage = null;
			pictureBox12.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Dash_Dot;
			pictureBox12.InitialImage = null;
			pictureBox12.Location = new System.Drawing.Point(56, 101);
			pictureBox12.Name = "pictureBox12";
			pictureBox12.Size = new System.Drawing.Size(32, 16);
			pictureBox12.TabIndex = 9;
			pictureBox12.TabStop = false;
			pictureBox12.Text = "pictureBox2";
			// 
			// pictureBox15
			// 
			pictureBox15.Enabled = false;
			pictureBox15.ErrorImage = null;
			pictureBox15.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Dashed;
			pictureBox15.InitialImage = null;
			pictureBox15.Location = new System.Drawing.Point(56, 77);
			pictureBox15.Name = "pictureBox15";
			pictureBox15.Size = new System.Drawing.Size(32, 16);
			pictureBox15.TabIndex = 8;
			pictureBox15.TabStop = false;
			pictureBox15.Text = "pictureBox1";
			// 
			// chBoxLen
			// 
			chBoxLen.Checked = true;
			chBoxLen.CheckState = System.Windows.Forms.CheckState.Checked;
			chBoxLen.Location = new System.Drawing.Point(16, 49);
			chBoxLen.Name = "chBoxLen";
			chBoxLen.Size = new System.Drawing.Size(100, 16);
			chBoxLen.TabIndex = 2;
			chBoxLen.Text = "Длина штриха";
			chBoxLen.CheckStateChanged += new System.EventHandler(this.chBoxLen_checkStateChanged);
			// 
			// edtDashDotL
			// 
			edtDashDotL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			edtDashDotL.Location = new System.Drawing.Point(96, 101);
			edtDashDotL.MaxLength = 0;
			edtDashDotL.Name = "edtDashDotL";
			edtDashDotL.Size = new System.Drawing.Size(40, 21);
			edtDashDotL.TabIndex = 5;
			edtDashDotL.Text = "DATA";
			edtDashDotL.Leave += new System.EventHandler(this.edtDashDotL_leave);
			// 
			// edtDashedL
			// 
			edtDashedL.BackColor = System.Drawing.SystemColors.Window;
			edtDashedL.Location = new System.Drawing.Point(96, 77);
			edtDashedL.MaxLength = 0;
			edtDashedL.Name = "edtDashedL";
			edtDashedL.Size = new System.Drawing.Size(40, 21);
			edtDashedL.TabIndex = 4;
			edtDashedL.Text = "data";
			edtDashedL.Leave += new System.EventHandler(this.edtDashedL_leave);
			// 
			// chBoxDrawAxes
			// 
			chBoxDrawAxes.Checked = true;
			chBoxDrawAxes.CheckState = System.Windows.Forms.CheckState.Checked;
			chBoxDrawAxes.Location = new System.Drawing.Point(160, 21);
			chBoxDrawAxes.Name = "chBoxDrawAxes";
			chBoxDrawAxes.Size = new System.Drawing.Size(112, 16);
			chBoxDrawAxes.TabIndex = 1;
			chBoxDrawAxes.Text = "Осевые линии";
			// 
			// chBoxDrawHL
			// 
			chBoxDrawHL.Checked = true;
			chBoxDrawHL.CheckState = System.Windows.Forms.CheckState.Checked;
			chBoxDrawHL.Location = new System.Drawing.Point(16, 21);
			chBoxDrawHL.Name = "chBoxDrawHL";
			chBoxDrawHL.Size = new System.Drawing.Size(128, 16);
			chBoxDrawHL.TabIndex = 0;
			chBoxDrawHL.Text = "\"Невидимые\" линии";
			// 
			// grBox3
			// 
			grBox3.Controls.Add(butOnDraw);
			grBox3.Controls.Add(picPreview);
			grBox3.Controls.Add(label2);
			grBox3.Controls.Add(edtStep);
			grBox3.Controls.Add(pictureBox11);
			grBox3.Controls.Add(picAngleUp);
			grBox3.Controls.Add(picAngleDown);
			grBox3.Controls.Add(edtAngle);
			grBox3.Controls.Add(picBoxA2);
			grBox3.Location = new System.Drawing.Point(149, 6);
			grBox3.Name = "grBox3";
			grBox3.Size = new System.Drawing.Size(296, 125);
			grBox3.TabIndex = 1;
			grBox3.TabStop = false;
			grBox3.Text = "Поворот";
			// 
			// butOnDraw
			// 
			butOnDraw.FlatStyle = System.Windows.Forms.FlatStyle.System;
			butOnDraw.Location = new System.Drawing.Point(16, 80);
			butOnDraw.Name = "butOnDraw";
			butOnDraw.Size = new System.Drawing.Size(168, 24);
			butOnDraw.TabIndex = 4;
			butOnDraw.Text = "Показать  на поле чертежа";
			butOnDraw.Click += new System.EventHandler(this.butOnDraw_click);
			// 
			// picPreview
			// 
			picPreview.BackColor = System.Drawing.Color.White;
			picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			picPreview.Location = new System.Drawing.Point(200, 16);
			picPreview.Name = "picPreview";
			picPreview.Size = new System.Drawing.Size(88, 88);
			picPreview.TabIndex = 3;
			picPreview.Text = "panel1";
			picPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.picPreview_paint);
			// 
			// label2
			// 
			label2.Location = new System.Drawing.Point(88, 52);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(34, 16);
			label2.TabIndex = 1;
			label2.Text = "Шаг";
			// 
			// edtStep
			// 
			edtStep.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			edtStep.Location = new System.Drawing.Point(128, 48);
			edtStep.MaxLength = 0;
			edtStep.Name = "edtStep";
			edtStep.Size = new System.Drawing.Size(56, 21);
			edtStep.TabIndex = 2;
			edtStep.Text = "DATA";
			edtStep.Leave += new System.EventHandler(this.edtStep_leave);
			// 
			// pictureBox11
			// 
			pictureBox11.ErrorImage = null;
			pictureBox11.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Axes;
			pictureBox11.InitialImage = null;
			pictureBox11.Location = new System.Drawing.Point(88, 16);
			pictureBox11.Name = "pictureBox11";
			pictureBox11.Size = new System.Drawing.Size(32, 32);
			pictureBox11.TabIndex = 5;
			pictureBox11.TabStop = false;
			pictureBox11.Text = "pictureBox11";
			// 
			// picAngleUp
			// 
			picAngleUp.ErrorImage = null;
			picAngleUp.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Arrow2;
			picAngleUp.InitialImage = null;
			picAngleUp.Location = new System.Drawing.Point(64, 28);
			picAngleUp.Name = "picAngleUp";
			picAngleUp.Size = new System.Drawing.Size(16, 32);
			picAngleUp.TabIndex = 4;
			picAngleUp.TabStop = false;
			picAngleUp.Text = "pictureBox10";
			picAngleUp.Click += new System.EventHandler(this.picAngleUp_click);
			// 
			// picAngleDown
			// 
			picAngleDown.ErrorImage = null;
			picAngleDown.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Arrow1;
			picAngleDown.InitialImage = null;
			picAngleDown.Location = new System.Drawing.Point(16, 28);
			picAngleDown.Name = "picAngleDown";
			picAngleDown.Size = new System.Drawing.Size(16, 32);
			picAngleDown.TabIndex = 2;
			picAngleDown.TabStop = false;
			picAngleDown.Text = "pictureBox9";
			picAngleDown.Click += new System.EventHandler(this.picAngleDown_click);
			// 
			// edtAngle
			// 
			edtAngle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			edtAngle.Location = new System.Drawing.Point(128, 16);
			edtAngle.MaxLength = 0;
			edtAngle.Name = "edtAngle";
			edtAngle.Size = new System.Drawing.Size(56, 21);
			edtAngle.TabIndex = 0;
			edtAngle.Text = "DATA";
			edtAngle.Leave += new System.EventHandler(this.edtAngle_leave);
			// 
			// picBoxA2
			// 
			picBoxA2.ErrorImage = null;
			picBoxA2.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Гайка_вид0;
			picBoxA2.InitialImage = null;
			picBoxA2.Location = new System.Drawing.Point(32, 28);
			picBoxA2.Name = "picBoxA2";
			picBoxA2.Size = new System.Drawing.Size(32, 32);
			picBoxA2.TabIndex = 3;
			picBoxA2.TabStop = false;
			picBoxA2.Text = "pictureBox7";
			picBoxA2.Click += new System.EventHandler(this.picBoxA1_click);
			// 
			// grBox5
			// 
			grBox5.Controls.Add(btnAxesColor);
			grBox5.Location = new System.Drawing.Point(6, 217);
			grBox5.Name = "grBox5";
			grBox5.Size = new System.Drawing.Size(140, 48);
			grBox5.TabIndex = 3;
			grBox5.TabStop = false;
			grBox5.Text = "Цвет осей";
			// 
			// btnAxesColor
			// 
			this.btnAxesColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAxesColor.ColorNumber = 0;
			this.btnAxesColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnAxesColor.Location = new System.Drawing.Point(6, 17);
			this.btnAxesColor.Name = "btnAxesColor";
			this.btnAxesColor.Size = new System.Drawing.Size(127, 26);
			this.btnAxesColor.TabIndex = 1;
			// 
			// grBox4
			// 
			grBox4.Controls.Add(btnScrewColor);
			grBox4.Location = new System.Drawing.Point(6, 163);
			grBox4.Name = "grBox4";
			grBox4.Size = new System.Drawing.Size(140, 48);
			grBox4.TabIndex = 2;
			grBox4.TabStop = false;
			grBox4.Text = "Цвет контура";
			// 
			// btnScrewColor
			// 
			this.btnScrewColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnScrewColor.ColorNumber = 0;
			this.btnScrewColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnScrewColor.Location = new System.Drawing.Point(6, 18);
			this.btnScrewColor.Name = "btnScrewColor";
			this.btnScrewColor.Size = new System.Drawing.Size(127, 26);
			this.btnScrewColor.TabIndex = 2;
			// 
			// groupBox5
			// 
			groupBox5.Controls.Add(label1);
			groupBox5.Controls.Add(cboScale);
			groupBox5.Controls.Add(rButSide);
			groupBox5.Controls.Add(rButTop);
			groupBox5.Controls.Add(rButMain);
			groupBox5.Location = new System.Drawing.Point(6, 6);
			groupBox5.Name = "groupBox5";
			groupBox5.Size = new System.Drawing.Size(137, 144);
			groupBox5.TabIndex = 0;
			groupBox5.TabStop = false;
			groupBox5.Text = "Изображение";
			// 
			// label1
			// 
			label1.Location = new System.Drawing.Point(16, 108);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(48, 16);
			label1.TabIndex = 3;
			label1.Text = "Масшт.";
			// 
			// cboScale
			// 
			cboScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboScale.Items.AddRange(new object[] { "1 : 100", "1 : 75", "1 : 50", "1 : 40", "1 : 25", "1 : 20", "1 : 15", "1 : 10", "1 : 5", "1 : 4", "1 : 2.5", "1 : 2", "    1 : 1 ", "    2 : 1", " 2.5 : 1", "    4 : 1", "    5 : 1", "  10 : 1 ", "  20 : 1", "  40 : 1", "  50 : 1 ", "100 : 1" });
			cboScale.Location = new System.Drawing.Point(65, 104);
			cboScale.Name = "cboScale";
			cboScale.Size = new System.Drawing.Size(60, 21);
			cboScale.TabIndex = 4;
			// 
			// rButSide
			// 
			rButSide.Appearance = System.Windows.Forms.Appearance.Button;
			rButSide.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Гайка_вид1;
			rButSide.Location = new System.Drawing.Point(78, 18);
			rButSide.Name = "rButSide";
			rButSide.Size = new System.Drawing.Size(40, 40);
			rButSide.TabIndex = 1;
			rButSide.Click += new System.EventHandler(this.picBoxSide1_click);
			// 
			// rButTop
			// 
			rButTop.Appearance = System.Windows.Forms.Appearance.Button;
			rButTop.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Гайка_вид2;
			rButTop.Location = new System.Drawing.Point(16, 64);
			rButTop.Name = "rButTop";
			rButTop.Size = new System.Drawing.Size(40, 40);
			rButTop.TabIndex = 2;
			rButTop.Click += new System.EventHandler(this.picBoxTop_click);
			// 
			// rButMain
			// 
			rButMain.Appearance = System.Windows.Forms.Appearance.Button;
			rButMain.Checked = true;
			rButMain.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Гайка_вид0;
			rButMain.Location = new System.Drawing.Point(16, 18);
			rButMain.Name = "rButMain";
			rButMain.Size = new System.Drawing.Size(40, 40);
			rButMain.TabIndex = 0;
			rButMain.TabStop = true;
			rButMain.Click += new System.EventHandler(this.picBoxMain1_click);
			// 
			// butFinish
			// 
			butFinish.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			butFinish.FlatStyle = System.Windows.Forms.FlatStyle.System;
			butFinish.Location = new System.Drawing.Point(12, 338);
			butFinish.Name = "butFinish";
			butFinish.Size = new System.Drawing.Size(128, 24);
			butFinish.TabIndex = 2;
			butFinish.TabStop = false;
			butFinish.Text = "Вставить";
			butFinish.Click += new System.EventHandler(this.butFinish_click);
			butFinish.KeyDown += new System.Windows.Forms.KeyEventHandler(this.app_keyDown);
			// 
			// errorProvider
			// 
			errorProvider.ContainerControl = this;
			// 
			// Nut2Form
			// 
			AcceptButton = butFinish;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(483, 374);
			Controls.Add(butFinish);
			Controls.Add(tabCtrl);
			Controls.Add(menuStrip1);
			Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			MainMenuStrip = menuStrip1;
			MaximizeBox = false;
			MinimizeBox = false;
			this.Name = "Nut2Form";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Гайки круглые, барашки, колпачковые";
			menuStrip1.ResumeLayout(false);
			menuStrip1.PerformLayout();
			tabCtrl.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			groupBox4.ResumeLayout(false);
			groupBox3.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			tabPage2.ResumeLayout(false);
			grBox6.ResumeLayout(false);
			grBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox15)).EndInit();
			grBox3.ResumeLayout(false);
			grBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(picAngleUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(picAngleDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(picBoxA2)).EndInit();
			grBox5.ResumeLayout(false);
			grBox4.ResumeLayout(false);
			groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(errorProvider)).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}

		/// <summary>
		/// When the name option is checked, `CreateObjects` attaches a one-byte data block under
		/// this key to the finished group.
		/// </summary>
		readonly Guid guid = StdGuids.StandartEskdGuid;

		#endregion Windows Form Designer generated code
		
		/// <summary>
		/// `CreateObjects` sets this to a list that holds only the insertion origin.
		/// </summary>
		public PointsLayersList BasePointsSetList {
			get {
				return m_BasePointsSetList;
			}
			set {
				m_BasePointsSetList = value;
			}
		}

		/// <summary>
		/// Returns the same resource string whatever nut is selected.
		/// </summary>
		public string LayerName {
			get {
				return Strings.IDS_DIMENSIONS;
			}
		}

		/// <summary>
		/// `nameNut` uses this prefix for states 1, 3, 5, 6, 7 and 8; the next prefix is used for
		/// the second executions, states 2, 4 and 9.
		/// </summary>
		readonly string NUT_M_S = Strings.ID_NUT_NAME;

		readonly string NUT_2M_S = Strings.ID_NUT2_NAME;

		readonly string ERROR_CAP_S = Strings.ID_ENTER_ER;

		/// <summary>
		/// Error text shown when the angle or the step box cannot be parsed.
		/// </summary>
		readonly string ENTER_VAL_S = Strings.ID_ENTER_VAL;

		/// <summary>
		/// Error text shown for the dash length and line width boxes.
		/// </summary>
		readonly string ENTER_HIGH_S = Strings.ID_EN_HIGH_Z;

		[Obfuscation(Exclude = true)]
		private MenuStrip menuStrip1;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuSt;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuSt_3032;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuSt_3032_1;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuSt_3032_2;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuSt_6393;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuSt_8381;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuSt_10657;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuSt_11860;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuSt_11860_1;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuSt_11860_2;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuSt_11871;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuSt_11871_1;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuSt_11871_2;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuNut;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuNut_3032;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuNut_3032_1;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuNut_3032_2;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuNut_11860;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuNut_11860_1;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuNut_11860_2;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuRN;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuNut_6393;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuNut_8381;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuNut_10657;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuNut_11871;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuNut_11871_1;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnuNut_11871_2;

		[Obfuscation(Exclude = true)]
		private TabControl tabCtrl;

		[Obfuscation(Exclude = true)]
		private TabPage tabPage1;

		[Obfuscation(Exclude = true)]
		private TabPage tabPage2;

		[Obfuscation(Exclude = true)]
		internal GroupBox groupBox1;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButN8_2;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButN8_1;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButN7;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButN6;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButN5;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButN1;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButN2;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButN3;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButN4;

		[Obfuscation(Exclude = true)]
		internal GroupBox groupBox2;

		[Obfuscation(Exclude = true)]
		internal Label lblCurCh;

		[Obfuscation(Exclude = true)]
		internal GroupBox groupBox3;

		[Obfuscation(Exclude = true)]
		internal Label lblNameNut;

		[Obfuscation(Exclude = true)]
		internal GroupBox groupBox4;

		[Obfuscation(Exclude = true)]
		internal Label label10;

		[Obfuscation(Exclude = true)]
		internal Label label9;

		[Obfuscation(Exclude = true)]
		internal Label label8;

		[Obfuscation(Exclude = true)]
		internal Label label7;

		[Obfuscation(Exclude = true)]
		internal Label label6;

		[Obfuscation(Exclude = true)]
		internal ComboBox cboD1;

		[Obfuscation(Exclude = true)]
		internal ComboBox cboS;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ComboBox cboP;

		[Obfuscation(Exclude = true)]
		internal ComboBox cboH;

		[Obfuscation(Exclude = true)]
		internal ComboBox cboD;

		[Obfuscation(Exclude = true)]
		internal GroupBox groupBox5;

		[Obfuscation(Exclude = true)]
		internal Label label1;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ComboBox cboScale;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButSide;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButTop;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButMain;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBox4;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBox5;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBox3;

		[Obfuscation(Exclude = true)]
		internal Button butOnDraw;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Panel picPreview;

		[Obfuscation(Exclude = true)]
		internal Label label2;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtStep;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox11;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picAngleUp;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picAngleDown;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtAngle;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picBoxA2;

		[Obfuscation(Exclude = true)]
		internal GroupBox grBox6;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox1;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox2;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox9;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox10;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtLW;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtHLW;

		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxLineWidth;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox12;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox15;

		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxLen;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtDashDotL;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtDashedL;

		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxDrawAxes;

		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxDrawHL;

		[Obfuscation(Exclude = true)]
		private ToolTip toolTip1;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butFinish;

		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxName;

		[Obfuscation(Exclude = true)]
		private ColorNumberButton btnScrewColor;

		[Obfuscation(Exclude = true)]
		private ColorNumberButton btnAxesColor;

		[Obfuscation(Exclude = true)]
		private ErrorProvider errorProvider;

		/// <summary>
		/// Holds the dimension tables (`fN`, `bN`, `rSPHN`, `rRHN`, `rSFN`, `rSN`). It also holds
		/// `name_ISO` and `number_ISO`, whose indexes 0 to 5 follow the table order used in the
		/// loaders and in `nameNut`.
		/// </summary>
		internal Nut2Data mD = new Nut2Data();

		/// <summary>
		/// Records which size combo the user entered: 1 for `cboD`, 2 for `cboD1`, 3 for `cboH`, 4
		/// for `cboS`. Only that combo's SelectedIndexChanged handler spreads its index to the
		/// others. The handlers of the combos it changes see a different value and do nothing,
		/// which stops cascades.
		/// </summary>
		int cboEnter = 1;

		/// <summary>
		/// Current variant, 1 to 9. It is set to 0 only briefly, by menu handlers, to force a
		/// reload.
		/// </summary>
		int state = 1;

		/// <summary>
		/// Designation text that `nameNut` builds and copies into `lblCurCh`.
		/// </summary>
		string name;

		/// <summary>
		/// Degrees added or taken away by each arrow click. The initializers below are overwritten
		/// by `readAppINI`.
		/// </summary>
		double step = 5;

		/// <summary>
		/// Dash and dash-dot lengths typed by the user. `CreateObjects` uses them only while
		/// `chBoxLen` is checked.
		/// </summary>
		double dashedDetail = 5;

		double dashdotDetail = 5;

		/// <summary>
		/// Manual contour and hidden line widths. They apply only while `chBoxLineWidth` is
		/// checked.
		/// </summary>
		double lineWidth = 1;

		double hLineWidth = 0.5;

		/// <summary>Координаты сетки </summary>
		Point[] sP = new Point[] {
				new Point(4, 46),  new Point(4, 24),  new Point(12, 18), new Point(48, 18), new Point(56, 24), new Point(56, 46),
				new Point(18, 46), new Point(18, 26), new Point(42, 46), new Point(42, 26), 
				new Point(18, 26), new Point(28, 22), new Point(32, 22),
				new Point(42, 26), new Point(42, 26), new Point(44, 24),
				new Point(54, 22), new Point(18, 26), new Point(16, 24), new Point(6, 22)};

		/// <summary>
		/// Rotated and scaled copy of `sP`, recomputed on every `drawPreview`; it must keep the
		/// same length as `sP`.
		/// </summary>
		Point[] cSP = new Point[20];

		/// <summary>Угол поворота крепежа </summary>
		public double angle;

		drarebex.geom.g3D.PointsLayersList m_BasePointsSetList;

		/// <summary>
		/// Order matters here. `setType` fills the combos and restores the saved size before
		/// `readAppINI` sets view, scale and line options. The preview grid is enlarged only after
		/// that, and the tab index from the caller is applied last.
		/// </summary>
		public Nut2Form(int page) {
			InitializeComponent();
			setType();
			readAppINI();
			for (int i = 0; i < sP.Length; i++) {
				// Enlarges the grid 1.3 times about y = 32 and shifts it 4 px right. For example,
				// (4, 46) becomes X = int(5.2) + 4 = 9 and Y = int(18.2) + 32 = 50.
				sP[i].X = (int) (1.3 * sP[i].X) + 4;
				sP[i].Y = (int) (1.3 * (sP[i].Y - 32)) + 32;
			}
			tabCtrl.SelectedIndex = page;
		}

		void setType() {
			// Saved state values 1 to 9 go through the matching menu handler, so the radio button,
			// `cboS` enabling and the tables match. Any other value falls back to state 1.
			switch (BoltSettings.Default.Nut2State) {
				case 1: mnuSt_3032_1_click(null, EventArgs.Empty); break;
				case 2: mnuSt_3032_2_click(null, EventArgs.Empty); break;
				case 3: mnuSt_11860_1_click(null, EventArgs.Empty); break;
				case 4: mnuSt_11860_2_click(null, EventArgs.Empty); break;
				case 5: mnuSt_6393_click(null, EventArgs.Empty); break;
				case 6: mnuSt_8381_click(null, EventArgs.Empty); break;
				case 7: mnuSt_10657_click(null, EventArgs.Empty); break;
				case 8: mnuSt_11871_1_click(null, EventArgs.Empty); break;
				case 9: mnuSt_11871_2_click(null, EventArgs.Empty); break;
				default: mnuSt_3032_1_click(null, EventArgs.Empty); break;
			}
			// Set so the restored diameter index below spreads to `cboD1`, `cboH`, `cboS` and the
			// pitch list.
			cboEnter = 1;
			// The saved index is applied only if the freshly loaded list is long enough; otherwise
			// the loader's index 0 stays.
			if (cboD.Items.Count > BoltSettings.Default.Nut2DiameterNumber) {
				cboD.SelectedIndex = BoltSettings.Default.Nut2DiameterNumber;
			}
			// The pitch is restored after the diameter, because setting the diameter rebuilds
			// `cboP` and selects its first item.
			if (cboP.Items.Count > BoltSettings.Default.Nut2cStepNumber) {
				cboP.SelectedIndex = BoltSettings.Default.Nut2cStepNumber;
			}
			chBoxName.Checked = BoltSettings.Default.Nut2NameBlock;
		}

		void readAppINI() {
			// There is no default branch, so a saved value outside 1 to 3 leaves the designer's
			// choice of `rButMain`.
			switch (BoltSettings.Default.NutsRepresentation) {
				case 1: rButMain.Checked = true; break;
				case 2: rButSide.Checked = true; break;
				case 3: rButTop.Checked = true; break;
			}
			cboScale.SelectedIndex = BoltSettings.Default.NutsScale;
			angle = BoltSettings.Default.NutsAngle;
			step = BoltSettings.Default.NutsStepAngle;
			chBoxDrawHL.Checked = BoltSettings.Default.NutsDrawInvisibleLine;
			chBoxDrawAxes.Checked = BoltSettings.Default.NutsDrawAxes;
			lineWidth = BoltSettings.Default.NutsLineWidth;
			hLineWidth = BoltSettings.Default.NutsInvisibleLineWidth;
			dashedDetail = BoltSettings.Default.NutsDashedLineDetail;
			dashdotDetail = BoltSettings.Default.NutsDashdotLineDetail;
			// Shows the loaded numbers in the text boxes before their enabled state is set below.
			toEdit();
			// The stored flag is the inverse of the checkbox. When auto width is true, the manual
			// width boxes are unchecked and disabled.
			if (BoltSettings.Default.NutsAutoWidth) {
				chBoxLineWidth.Checked = false;
				edtLW.Enabled = false;
				edtHLW.Enabled = false;
			}
			else {
				chBoxLineWidth.Checked = true;
				edtLW.Enabled = true;
				edtHLW.Enabled = true;
			}
			if (BoltSettings.Default.NutsAutoDetail) {
				chBoxLen.Checked = false;
				edtDashedL.Enabled = false;
				edtDashDotL.Enabled = false;
			}
			else {
				chBoxLen.Checked = true;
				edtDashedL.Enabled = true;
				edtDashDotL.Enabled = true;
			}
			btnScrewColor.ColorNumber = BoltSettings.Default.NutsScrewColor;
			btnAxesColor.ColorNumber = BoltSettings.Default.NutsAxesColor;
		}

		void OnSaveINI() {
			// These are stored inverted, matching how `readAppINI` reads them.
			BoltSettings.Default.NutsAutoWidth = !chBoxLineWidth.Checked;
			BoltSettings.Default.NutsAutoDetail = !chBoxLen.Checked;
			if (rButMain.Checked) { BoltSettings.Default.NutsRepresentation = 1; }
			else if (rButSide.Checked) { BoltSettings.Default.NutsRepresentation = 2; }
			else if (rButTop.Checked) { BoltSettings.Default.NutsRepresentation = 3; }
			BoltSettings.Default.NutsDrawAxes = chBoxDrawAxes.Checked;
			BoltSettings.Default.NutsDrawInvisibleLine = chBoxDrawHL.Checked;
			BoltSettings.Default.NutsScale = cboScale.SelectedIndex;
			BoltSettings.Default.NutsAngle = angle;
			BoltSettings.Default.NutsStepAngle = step;
			BoltSettings.Default.NutsInvisibleLineWidth = hLineWidth;
			BoltSettings.Default.NutsLineWidth = lineWidth;
			BoltSettings.Default.NutsScrewColor = btnScrewColor.ColorNumber;
			BoltSettings.Default.NutsAxesColor = btnAxesColor.ColorNumber;
			BoltSettings.Default.NutsDashedLineDetail = dashedDetail;
			BoltSettings.Default.NutsDashdotLineDetail = dashdotDetail;
			// Together with the diameter and pitch indexes, this lets `setType` restore the same
			// nut on the next opening. The two length indexes are always written as 0.
			BoltSettings.Default.Nut2State = state;
			BoltSettings.Default.Nut2DiameterNumber = cboD.SelectedIndex;
			BoltSettings.Default.Nut2LengthNumber = 0;
			BoltSettings.Default.Nut2cLengthNumber = 0;
			BoltSettings.Default.Nut2cStepNumber = cboP.SelectedIndex;
			BoltSettings.Default.Nut2NameBlock = chBoxName.Checked;
			// Persists every value above in one call; it runs before each way the form is closed
			// by its own handlers.
			BoltSettings.Default.Save();
		}

		void toEdit() {
			// Values are cast to float before formatting, so the boxes show float-precision digits
			// in the current culture.
			edtAngle.Lines = new string[] { ((float) angle).ToString() };
			edtStep.Lines = new string[] { ((float) step).ToString() };
			edtLW.Lines = new string[] { ((float) lineWidth).ToString() };
			edtHLW.Lines = new string[] { ((float) hLineWidth).ToString() };
			edtDashedL.Lines = new string[] { ((float) dashedDetail).ToString() };
			edtDashDotL.Lines = new string[] { ((float) dashdotDetail).ToString() };
		}

		/// <summary>
		/// Clears only the three combos shared by all variants. `cboS` is handled by the cap nut
		/// loader, and `cboP` by `loadCboP`.
		/// </summary>
		void cboBeginUpdate() {
			cboD.BeginUpdate();
			cboD1.BeginUpdate();
			cboH.BeginUpdate();
			cboD.Items.Clear();
			cboD1.Items.Clear();
			cboH.Items.Clear();
		}

		void cboEndUpdate() {
			cboD.EndUpdate();
			cboD1.EndUpdate();
			cboH.EndUpdate();
		}

		void load3032Data(int type) {
			// Execution 2 skips table row 0, so combo index i stands for `fN[i + 1]`; `loadCboP`
			// and `CreateObjects` add that 1 back for state 2.
			int f = (type == 2) ? 1 : 0;
			cboBeginUpdate();
			for (int i = f; i < mD.fN.Length; i++) {
				cboD.Items.Add(mD.fN[i].d);
				cboD1.Items.Add(mD.fN[i].l);
				cboH.Items.Add(mD.fN[i].bH);
			}
			// Setting `cboEnter` to 1 before selecting index 0 lets `cboD_selectedIndexChanged`
			// sync the other combos and fill the pitch list.
			cboEnter = 1;
			cboD.SelectedIndex = 0;
			cboEndUpdate();
			// Each loader puts the heading of its table's group into `lblNameNut`, using
			// `name_ISO` indexes 0 to 5.
			this.lblNameNut.Text = mD.name_ISO[0];
		}

		void load11860Data(int type) {
			cboBeginUpdate();
			cboS.BeginUpdate();
			cboS.Items.Clear();
			// Execution 2 uses the `h1` heights and skips row 0, which is why states 4 and 2 share
			// the +1 row offset.
			if (type == 2) {
				for (int i = 1; i < mD.bN.Length; i++) {
					cboD.Items.Add(mD.bN[i].d);
					cboD1.Items.Add(mD.bN[i].e);
					cboH.Items.Add(mD.bN[i].h1);
					cboS.Items.Add(mD.bN[i].s);
				}
			}
			else {
				for (int i = 0; i < mD.bN.Length; i++) {
					cboD.Items.Add(mD.bN[i].d);
					cboD1.Items.Add(mD.bN[i].e);
					cboH.Items.Add(mD.bN[i].h);
					cboS.Items.Add(mD.bN[i].s);
				}
			}
			// Same ordering rule as in `load3032Data`: `cboEnter` must be 1 when index 0 is
			// selected.
			cboEnter = 1;
			cboD.SelectedIndex = 0;
			cboS.EndUpdate();
			cboEndUpdate();
			this.lblNameNut.Text = mD.name_ISO[1];
		}

		void load6393Data() {
			cboBeginUpdate();
			for (int i = 0; i < mD.rSPHN.Length; i++) {
				cboD.Items.Add(mD.rSPHN[i].d);
				cboD1.Items.Add(mD.rSPHN[i].bD);
				cboH.Items.Add(mD.rSPHN[i].m);
			}
			cboEnter = 1;
			cboD.SelectedIndex = 0;
			cboEndUpdate();
			this.lblNameNut.Text = mD.name_ISO[2];
		}

		void load8381Data() {
			cboBeginUpdate();
			for (int i = 0; i < mD.rRHN.Length; i++) {
				cboD.Items.Add(mD.rRHN[i].d);
				cboD1.Items.Add(mD.rRHN[i].bD);
				cboH.Items.Add(mD.rRHN[i].m);
			}
			cboEnter = 1;
			cboD.SelectedIndex = 0;
			cboEndUpdate();
			this.lblNameNut.Text = mD.name_ISO[3];
		}

		void load10657Data() {
			cboBeginUpdate();
			for (int i = 0; i < mD.rSFN.Length; i++) {
				cboD.Items.Add(mD.rSFN[i].d);
				cboD1.Items.Add(mD.rSFN[i].dk);
				cboH.Items.Add(mD.rSFN[i].m);
			}
			cboEnter = 1;
			cboD.SelectedIndex = 0;
			cboEndUpdate();
			this.lblNameNut.Text = mD.name_ISO[4];
		}

		void load11871Data(int type) {
			cboBeginUpdate();
			// The second execution takes the `bD1` and `m1` columns but keeps every row, so state
			// 9 needs no index offset.
			if (type == 2) {
				for (int i = 0; i < mD.rSN.Length; i++) {
					cboD.Items.Add(mD.rSN[i].d);
					cboD1.Items.Add(mD.rSN[i].bD1);
					cboH.Items.Add(mD.rSN[i].m1);
				}
			}
			else {
				for (int i = 0; i < mD.rSN.Length; i++) {
					cboD.Items.Add(mD.rSN[i].d);
					cboD1.Items.Add(mD.rSN[i].bD);
					cboH.Items.Add(mD.rSN[i].m);
				}
			}
			cboEnter = 1;
			cboD.SelectedIndex = 0;
			cboEndUpdate();
			this.lblNameNut.Text = mD.name_ISO[5];
		}

		void loadNutData() {
			// State 0, or any value outside 1 to 9, leaves the combos as they are.
			switch (state) {
				case 1: load3032Data(1); break;
				case 2: load3032Data(2); break;
				case 3: load11860Data(1); break;
				case 4: load11860Data(2); break;
				case 5: load6393Data(); break;
				case 6: load8381Data(); break;
				case 7: load10657Data(); break;
				case 8: load11871Data(1); break;
				case 9: load11871Data(2); break;
				default: break;
			}
		}

		/// <summary>
		/// The guard skips a reload when the same variant is clicked again, so the user's size and
		/// pitch choices survive. Menu handlers clear `state` first to get past it.
		/// </summary>
		void rButN1_click(object sender, EventArgs e) {
			if (state != 1) {
				state = 1;
				cboS.Enabled = false;
				loadNutData();
			}
		}

		void rButN2_click(object sender, EventArgs e) {
			if (state != 2) {
				state = 2;
				cboS.Enabled = false;
				loadNutData();
			}
		}

		void rButN3_click(object sender, EventArgs e) {
			if (state != 3) {
				state = 3;
				// Only the cap nut variants, states 3 and 4, have an across-flats column, so
				// `cboS` takes part in row syncing only for them.
				cboS.Enabled = true;
				loadNutData();
			}
		}

		void rButN4_click(object sender, EventArgs e) {
			if (state != 4) {
				state = 4;
				cboS.Enabled = true;
				loadNutData();
			}
		}

		void rButN5_click(object sender, EventArgs e) {
			if (state != 5) {
				state = 5;
				cboS.Enabled = false;
				loadNutData();
			}
		}

		void rButN6_click(object sender, EventArgs e) {
			if (state != 6) {
				state = 6;
				cboS.Enabled = false;
				loadNutData();
			}
		}

		void rButN7_click(object sender, EventArgs e) {
			if (state != 7) {
				state = 7;
				cboS.Enabled = false;
				loadNutData();
			}
		}

		void rButN8_1_click(object sender, EventArgs e) {
			if (state != 8) {
				state = 8;
				cboS.Enabled = false;
				loadNutData();
			}
		}

		void rButN8_2_click(object sender, EventArgs e) {
			if (state != 9) {
				state = 9;
				cboS.Enabled = false;
				loadNutData();
			}
		}

		/// <summary>
		/// Greys the designation label when the nut will be inserted without a name.
		/// </summary>
		void chBoxName_checkedChanged(object sender, EventArgs e) {
			this.lblCurCh.Enabled = this.chBoxName.Checked;
		}

		/// <summary>
		/// Each Enter handler claims the sync role described at `cboEnter` for its combo.
		/// </summary>
		void cboD_enter(object sender, EventArgs e) {
			cboEnter = 1;
		}

		void cboD1_enter(object sender, EventArgs e) {
			cboEnter = 2;
		}

		void cboH_enter(object sender, EventArgs e) {
			cboEnter = 3;
		}

		void cboS_enter(object sender, EventArgs e) {
			cboEnter = 4;
		}

		/// <summary>
		/// Rebuilds the pitch list for the current table row. A row whose `pmax` and `pmin` differ
		/// gives two items, for example 2 and 1.5; an equal pair gives one. States 5, 8 and 9 have
		/// a single pitch `p`. Selecting index 0 at the end raises `cboP`'s handler, which
		/// refreshes the designation.
		/// </summary>
		void loadCboP() {
			int id = cboD.SelectedIndex;
			cboP.BeginUpdate();
			cboP.Items.Clear();
			switch (state) {
				case 1: {
					cboP.Items.Add((float) mD.fN[id].pmax);
					if (mD.fN[id].pmax != mD.fN[id].pmin) {
						cboP.Items.Add((float) mD.fN[id].pmin);
					}
				}
				break;
				case 2: {
					// Execution 2 skipped row 0 when loading, so index `id` maps to row `id + 1`.
					cboP.Items.Add((float) mD.fN[id + 1].pmax);
					if (mD.fN[id + 1].pmax != mD.fN[id + 1].pmin) {
						cboP.Items.Add((float) mD.fN[id + 1].pmin);
					}
				}
				break;
				case 3: {
					cboP.Items.Add((float) mD.bN[id].pmax);
					if (mD.bN[id].pmax != mD.bN[id].pmin) {
						cboP.Items.Add((float) mD.bN[id].pmin);
					}
				}
				break;
				case 4: {
					cboP.Items.Add((float) mD.bN[id + 1].pmax);
					if (mD.bN[id + 1].pmax != mD.bN[id + 1].pmin) {
						cboP.Items.Add((float) mD.bN[id + 1].pmin);
					}
				}
				break;
				case 5: {
					cboP.Items.Add((float) mD.rSPHN[id].p);
				}
				break;
				case 6: {
					cboP.Items.Add((float) mD.rRHN[id].pmax);
					if (mD.rRHN[id].pmax != mD.rRHN[id].pmin) {
						cboP.Items.Add((float) mD.rRHN[id].pmin);
					}
				}
				break;
				case 7: {
					cboP.Items.Add((float) mD.rSFN[id].pmax);
					if (mD.rSFN[id].pmax != mD.rSFN[id].pmin) {
						cboP.Items.Add((float) mD.rSFN[id].pmin);
					}
				}
				break;
				case 8:
				case 9: {
					cboP.Items.Add((float) mD.rSN[id].p);
				}
				break;
				default: break;
			}
			// Every branch adds at least one item, so index 0 exists for states 1 to 9.
			cboP.SelectedIndex = 0;
			cboP.EndUpdate();
		}

		void cboD_selectedIndexChanged(object sender, EventArgs e) {
			// Runs only when the user is in `cboD`. For example, choosing item 3 moves `cboD1` and
			// `cboH` (and `cboS` when it is enabled) to item 3. Their own handlers then see
			// `cboEnter == 1` and return.
			if (cboEnter == 1) {
				int i = cboD.SelectedIndex;
				cboD1.SelectedIndex = i;
				cboH.SelectedIndex = i;
				// `cboS` is skipped while disabled, because its items may belong to the last cap
				// nut load rather than to the current table.
				if (cboS.Enabled) {
					cboS.SelectedIndex = i;
				}
				loadCboP();
			}
		}

		void cboD1_selectedIndexChanged(object sender, EventArgs e) {
			if (cboEnter == 2) {
				int i = cboD1.SelectedIndex;
				cboD.SelectedIndex = i;
				cboH.SelectedIndex = i;
				if (cboS.Enabled) {
					cboS.SelectedIndex = i;
				}
				loadCboP();
			}
		}

		void cboH_selectedIndexChanged(object sender, EventArgs e) {
			if (cboEnter == 3) {
				int i = cboH.SelectedIndex;
				cboD.SelectedIndex = i;
				cboD1.SelectedIndex = i;
				if (cboS.Enabled) {
					cboS.SelectedIndex = i;
				}
				loadCboP();
			}
		}

		/// <summary>
		/// Both branches format with float's `ToString`, so 16 gives "16" and 1.5 gives "1.5".
		/// </summary>
		string convertFloatToString(float value) {
			if (((int) value) < value) {
				return (value).ToString();
			}
			else {
				return (value).ToString();
			}
		}

		/// <summary>
		/// Builds prefix + " d" + optional " X p" + standard suffix. For example, d = 16 with the
		/// second pitch 1.5 in state 1 gives `NUT_M_S` + " 16 X 1.5" + `number_ISO[0]`.
		/// </summary>
		void nameNut() {
			string p = string.Empty;
			float d = float.Parse(this.cboD.SelectedItem.ToString());
			string d1 = " " + convertFloatToString(d);
			// Index 0 is the coarse pitch (`pmax`) and is left out of the name; only the second
			// pitch item is written.
			if (cboP.SelectedIndex == 1) {
				float pp = float.Parse(cboP.SelectedItem.ToString());
				p = " X " + convertFloatToString(pp);
			}
			switch (state) {
				case 1: name = NUT_M_S + d1 + p + mD.number_ISO[0]; break;
				case 2: name = NUT_2M_S + d1 + p + mD.number_ISO[0]; break;
				case 3: name = NUT_M_S + d1 + p + mD.number_ISO[1]; break;
				case 4: name = NUT_2M_S + d1 + p + mD.number_ISO[1]; break;
				case 5: name = NUT_M_S + d1 + p + mD.number_ISO[2]; break;
				case 6: name = NUT_M_S + d1 + p + mD.number_ISO[3]; break;
				case 7: name = NUT_M_S + d1 + p + mD.number_ISO[4]; break;
				case 8: name = NUT_M_S + d1 + p + mD.number_ISO[5]; break;
				case 9: name = NUT_2M_S + d1 + p + mD.number_ISO[5]; break;
				default: break;
			}
			this.lblCurCh.Text = name;
		}

		void cboP_selectedIndexChanged(object sender, EventArgs e) {
			nameNut();
		}

		/// <summary>
		/// Same sync as the other size combos, run only when the user entered `cboS`.
		/// </summary>
		void cboS_selectedIndexChanged(object sender, EventArgs e) {
			if (cboEnter == 4) {
				int i = cboS.SelectedIndex;
				cboD.SelectedIndex = i;
				cboD1.SelectedIndex = i;
				cboH.SelectedIndex = i;
				loadCboP();
			}
		}

		// --------------------- Пиктограммы  вида   ------------------------------
		void picBoxMain1_click(object sender, EventArgs e) {
			// Only selects the view; the preview does not depend on it.
			rButMain.Checked = true;
			this.ActiveControl = rButMain;
		}

		void picBoxSide1_click(object sender, EventArgs e) {
			rButSide.Checked = true;
			this.ActiveControl = rButSide;
		}

		void picBoxTop_click(object sender, EventArgs e) {
			rButTop.Checked = true;
			this.ActiveControl = rButTop;
		}

		/// <summary>
		/// `toEdit` runs first, then `angleConvert` wraps the new angle, writes it into `edtAngle`
		/// and calls the preview. For example, 175 + 10 on the up arrow becomes 185, which wraps to
		/// -175.
		/// </summary>
		void picAngleDown_click(object sender, EventArgs e) {
			toEdit();
			angle -= step;
			angle = angleConvert(angle);
		}

		void picBoxA1_click(object sender, EventArgs e) {
			// Resets the rotation to zero and refreshes the boxes and the preview.
			angle = 0;
			toEdit();
			drawPreview();
		}

		void picAngleUp_click(object sender, EventArgs e) {
			toEdit();
			angle += step;
			angle = angleConvert(angle);
		}

		/// <summary>
		/// Wraps into [-180, 180). For example, 190 gives 190 - int(1.53) * 360 = -170, and -190
		/// gives -190 + 360 + int(0.47) * 360 = 170.
		/// </summary>
		double angleConvert(double a) {
			if (a >= 180) {
				a = a - ((int) ((a / 360) + 1)) * 360;
			}
			if (a < -180) {
				a = a + 360 + ((int) ((a / 360) + 1)) * 360;
			}
			drawPreview();
			edtAngle.Lines = new string[] { ((float) a).ToString() };
			return a;
		}

		/// <summary>
		/// The text goes through `ArithmeticParser`, and a NaN result counts as a parse failure. On
		/// failure, focus stays in the box with the text selected and the error icon is shown. On
		/// success, the error is cleared and all boxes are reformatted.
		/// </summary>
		void edtAngle_leave(object sender, EventArgs e) {
			string s = String.Empty;
			ArithmeticParser ap = new ArithmeticParser();
			double a = ap.Parse(edtAngle.Text);
			if (!double.IsNaN(a)) {
				angle = angleConvert(a);
				toEdit();
			}
			else {
				this.ActiveControl = edtAngle;
				edtAngle.SelectAll();
				s = ENTER_VAL_S;
			}
			errorProvider.SetError(edtAngle, s);
		}

		/// <summary>
		/// Shared Leave logic for the numeric boxes. A parsed value is written through `val`, with
		/// no range check, and `toEdit` reformats all six boxes. On failure the old field value
		/// stays and focus is kept in the box.
		/// </summary>
		void edtLeave(TextBox edt, ref double val, string error) {
			string s = string.Empty;
			string t = edt.Text;
			ArithmeticParser ap = new ArithmeticParser();
			double d = ap.Parse(t);
			if (!double.IsNaN(d)) {
				val = d;
				toEdit();
			}
			else {
				this.ActiveControl = edt;
				edt.SelectAll();
				s = error;
			}
			errorProvider.SetError(edt, s);
		}

		void edtStep_leave(object sender, EventArgs e) {
			edtLeave(edtStep, ref step, ENTER_VAL_S);
		}

		/// <summary>
		/// Checked means manual dash lengths, so the boxes follow the checkbox.
		/// </summary>
		void chBoxLen_checkStateChanged(object sender, EventArgs e) {
			edtDashDotL.Enabled = chBoxLen.Checked;
			edtDashedL.Enabled = chBoxLen.Checked;
		}

		/// <summary>
		/// Checked means manual line widths, so the width boxes follow the checkbox.
		/// </summary>
		void chBoxLineWidth_checkStateChanged(object sender, EventArgs e) {
			edtLW.Enabled = chBoxLineWidth.Checked;
			edtHLW.Enabled = chBoxLineWidth.Checked;
		}

		void edtDashedL_leave(object sender, EventArgs e) {
			edtLeave(edtDashedL, ref dashedDetail, ENTER_HIGH_S);
		}

		void edtDashDotL_leave(object sender, EventArgs e) {
			edtLeave(edtDashDotL, ref dashdotDetail, ENTER_HIGH_S);
		}

		void edtLW_leave(object sender, EventArgs e) {
			edtLeave(edtLW, ref lineWidth, ENTER_HIGH_S);
		}

		void edtHLW_leave(object sender, EventArgs e) {
			edtLeave(edtHLW, ref hLineWidth, ENTER_HIGH_S);
		}

		// Стандартные
		void picBoxN1_click(object sender, EventArgs e) {
			rButN1.Checked = true;
			this.ActiveControl = rButN1;
			rButN1_click(sender, e);
		}

		void picBoxN2_click(object sender, EventArgs e) {
			rButN2.Checked = true;
			this.ActiveControl = rButN2;
			rButN2_click(sender, e);
		}

		void picBoxN3_click(object sender, EventArgs e) {
			rButN3.Checked = true;
			this.ActiveControl = rButN3;
			rButN3_click(sender, e);
		}

		void picBoxN4_click(object sender, EventArgs e) {
			rButN4.Checked = true;
			this.ActiveControl = rButN4;
			rButN4_click(sender, e);
		}

		void picBoxN5_click(object sender, EventArgs e) {
			rButN5.Checked = true;
			this.ActiveControl = rButN5;
			rButN5_click(sender, e);
		}

		void picBoxN6_click(object sender, EventArgs e) {
			rButN6.Checked = true;
			this.ActiveControl = rButN6;
			rButN6_click(sender, e);
		}

		void picBoxN7_click(object sender, EventArgs e) {
			rButN7.Checked = true;
			this.ActiveControl = rButN7;
			rButN7_click(sender, e);
		}

		void picBoxN8_click(object sender, EventArgs e) {
			rButN8_1.Checked = true;
			this.ActiveControl = rButN8_1;
			rButN8_1_click(sender, e);
		}

		// --------------------- Меню мыши ------------------------------

		void mnuSt_3032_1_click(object sender, EventArgs e) {
			// Clearing `state` defeats the guard in the radio handlers. Picking a menu item, or
			// calling these from `setType`, always reloads the tables, even for the variant
			// already shown.
			state = 0;
			picBoxN1_click(sender, e);
		}

		void mnuSt_3032_2_click(object sender, EventArgs e) {
			state = 0;
			picBoxN2_click(sender, e);
		}

		void mnuSt_6393_click(object sender, EventArgs e) {
			state = 0;
			picBoxN5_click(sender, e);
		}

		void mnuSt_8381_click(object sender, EventArgs e) {
			state = 0;
			picBoxN6_click(sender, e);
		}

		void mnuSt_10657_click(object sender, EventArgs e) {
			state = 0;
			picBoxN7_click(sender, e);
		}

		void mnuSt_11860_1_click(object sender, EventArgs e) {
			state = 0;
			picBoxN3_click(sender, e);
		}

		void mnuSt_11860_2_click(object sender, EventArgs e) {
			state = 0;
			picBoxN4_click(sender, e);
		}

		void mnuSt_11871_1_click(object sender, EventArgs e) {
			state = 0;
			picBoxN8_click(sender, e);
		}

		void mnuSt_11871_2_click(object sender, EventArgs e) {
			state = 0;
			// State 9 has no wrapper, so the radio is checked and its handler called directly,
			// without moving focus.
			rButN8_2.Checked = true;
			rButN8_2_click(sender, e);
		}

		//  --------------------------Предварительный просмотр об'екта -----------------------------------
		void picPreview_paint(object sender, PaintEventArgs e) {
			// Redraws through its own Graphics, so it ignores the clip and Graphics in the event
			// arguments.
			drawPreview();
		}

		/// <summary>Donner l'echelle du dessin. </summary>
		double returnScale() {
			// Splits the scale text at ":" and divides the parts. For example, "1 : 2.5" gives 0.4
			// and "    2 : 1" gives 2.
			double scale = 1d;
			SupportClass.Tokenizer doubles = new SupportClass.Tokenizer(this.cboScale.SelectedItem.ToString(), ":");
			scale *= drarebex.DigitalParser.ParseDouble(doubles.NextToken().Trim());
			scale /= drarebex.DigitalParser.ParseDouble(doubles.NextToken().Trim());
			return scale;
		}

		/// <summary>
		/// Index of the open tab, which the constructor accepts back as `page`.
		/// </summary>
		public int GetPage() {
			return tabCtrl.SelectedIndex;
		}

		/// <summary>
		/// Parses the selected combo items, so every size combo and `cboP` must have a selection.
		/// </summary>
		public int[] CreateObjects() {
			int iD = this.cboD.SelectedIndex;
			double d = double.Parse(this.cboD.SelectedItem.ToString());
			double h = double.Parse(this.cboH.SelectedItem.ToString());
			double d1 = double.Parse(this.cboD1.SelectedItem.ToString());
			double p = double.Parse(this.cboP.SelectedItem.ToString());
			string quickLabel = string.Empty;
			if (this.chBoxName.Checked) {
				quickLabel = lblCurCh.Text;
			}
			int v = 0;
			int k = 0;
			double lineWidth;
			double hLineWidth;
			// Second axis length for the wing nuts; it stays 0 for the other variants.
			double yAx_H = 0d;
			double scale = returnScale();
			// With manual widths off, the contour width scales with the diameter and the drawing
			// scale, capped at 1. For example, d = 8 at 1:1 gives 0.8 and 0.4, while d = 20 gives
			// 2, capped to 1, and 0.5.
			if (chBoxLineWidth.Checked) {
				lineWidth = this.lineWidth;
				hLineWidth = this.hLineWidth;
			}
			else {
				lineWidth = d / 10d * scale;
				lineWidth = (lineWidth) > 1 ? 1 : lineWidth;
				hLineWidth = lineWidth / 2;
			}
			// Colours come from the saved settings; `OnSaveINI` copies the colour buttons into
			// them before either insert button closes the form.
			Nuts nut_obj = new Nuts(lineWidth, hLineWidth, BoltSettings.Default.NutsScrewColor);
			DrawObject da = new DrawObject(0, hLineWidth, BoltSettings.Default.NutsAxesColor);

			da.setScale(scale);
			nut_obj.setAngle(this.angle * Math.PI / 180d);
			// Manual lengths are divided by 2.5 and 6.3, so the default of 5 gives line scales of
			// 2 and about 0.79. In auto mode only nuts smaller than 6 units after scaling change
			// their scales; larger nuts keep the defaults.
			if (chBoxLen.Checked) {
				nut_obj.setScale(dashedDetail / 2.5d);
				da.setLineScale(dashdotDetail / 6.3d);
			}
			else {
				if (d * scale < 6) {
					nut_obj.setScale(0.3);
					da.setLineScale(1);
				}
			}
			// `k` is the view passed to the nut drawer: 1 is main, 2 is side, 3 is top. `v`
			// encodes the view plus 40 when axes are on, so the switch below sees 1, 20 or 30
			// without axes and 41, 60 or 70 with them.
			if (rButMain.Checked) {
				v = 1; k = 1;
			}
			if (rButSide.Checked) {
				v = 20; k = 2;
			}
			if (rButTop.Checked) {
				v = 30; k = 3;
			}
			if (chBoxDrawAxes.Checked) {
				v = v + 40;
			}

			double[] o;
			if (!chBoxDrawHL.Checked) {
				nut_obj.setDrawHiddenLine(false);
			}

			// Everything is built around the origin, which is also the pivot for the later scale
			// and rotation and the only base point.
			double[] ps = {
				0,0,0};
			o = ps;
			int[] return_i;
			double hYAx = 0;
			double yAxis = 0;
			double[] o2, o3;
			switch (state) {
				// For wing nuts in the main view, the axis height `h` is replaced by the table's
				// `h`, because `cboH` holds the `bH` column for these tables.
				case 1: nut_obj.drawFlyNutA(o, d, mD.fN[iD].bD, mD.fN[iD].bD1, mD.fN[iD].l, mD.fN[iD].bH, mD.fN[iD].h, mD.fN[iD].b1, mD.fN[iD].b, mD.fN[iD].d1, p, k); yAx_H = mD.fN[iD].bD; if (k == 1) { h = mD.fN[iD].h; } break;
				case 2: nut_obj.drawFlyNutB(o, d, mD.fN[iD + 1].bD, mD.fN[iD + 1].bD1, mD.fN[iD + 1].l, mD.fN[iD + 1].bH, mD.fN[iD + 1].h, mD.fN[iD + 1].b1, mD.fN[iD + 1].b, mD.fN[iD + 1].d1, p, k); yAx_H = mD.fN[iD + 1].bD; if (k == 1) { h = mD.fN[iD + 1].h; } break;
				// Cap nuts pass `d1`, which is the `e` column loaded into `cboD1`, where the other
				// variants pass the thread diameter.
				case 3: nut_obj.drawBlindNutA(o, d1, mD.bN[iD].s, mD.bN[iD].bD, h, mD.bN[iD].m, k); break;
				case 4: nut_obj.drawBlindNutB(o, d1, mD.bN[iD + 1].s, mD.bN[iD + 1].r1, mD.bN[iD + 1].h1, k); break;
				case 5: nut_obj.drawRoundSetPinHoleNut(o, d, mD.rSPHN[iD].bD, mD.rSPHN[iD].bD1, mD.rSPHN[iD].m, mD.rSPHN[iD].d1, mD.rSPHN[iD].h, mD.rSPHN[iD].c, mD.rSPHN[iD].c1, p, k); break;
				case 6: nut_obj.drawRoundRadiallyHoleNut(o, d, mD.rRHN[iD].bD, mD.rRHN[iD].m, mD.rRHN[iD].d1, mD.rRHN[iD].h, mD.rRHN[iD].c, mD.rRHN[iD].c1, p, mD.rRHN[iD].p, k); break;
				case 7: nut_obj.drawSlottedFaceNut(o, d, d1, h, mD.rSFN[iD].n, mD.rSFN[iD].t, p, k); break;
				case 8: nut_obj.drawRoundSlottedNut(o, d, d1, mD.rSN[iD].bD2, h, mD.rSN[iD].b, mD.rSN[iD].h, p, mD.rSN[iD].c, (int) mD.rSN[iD].n, k); break;
				case 9: nut_obj.drawRoundSlottedNut(o, d, d1, mD.rSN[iD].bD2, h, mD.rSN[iD].b, mD.rSN[iD].h, p, mD.rSN[iD].c, (int) mD.rSN[iD].n, k); break;
			}
			return_i = new int[1];
			hYAx = 0;
			o2 = new double[]{o[0],o[1],o[2]};
			// Without axes, the group holds only the nut. With axes, it also holds the object
			// built by `da`, and the group carries `quickLabel`, which stays empty when naming is
			// off.
			switch (v) {
				case 1:
				case 20:
				case 30: {
					return_i[0] = da.makeNamedGroup(nut_obj.getID(), quickLabel) ;
					break;
				}
				case 41:
				case 60: {
					// The axis overhangs each end by 10% of the height, but by at most 5 drawing
					// units after scaling. For example, h = 10 at 1:1 gives min(1, 5) = 1, so the
					// axis starts at y = -1 and is 12 long.
					hYAx = (h * 0.1f) > (5 / scale) ? (5 / scale) : (h * 0.1f);
					o2[1] -= hYAx;
					da.drawYAxis(o2, h + 2f * hYAx);
					return_i[0] = da.makeNamedGroup(nut_obj.getID(), da.getID(), quickLabel);
					break;
				}
				case 70: {
					// The cross axis is 20% longer than `d1`, limited to `d1` plus 10 units after
					// scaling. For example, `d1` = 40 gives min(48, 50) = 48, and `d1` = 60 gives
					// min(72, 70) = 70.
					yAxis = (d1 * 1.2f) > (d1 + 10 / scale) ? (d1 + 10 / scale) : (d1 * 1.2f);
					if (state == 1 || state == 2) {
						// Wing nuts get a second axis length from their `bD` column, with the same
						// 20% or 10-unit limit.
						yAx_H = (yAx_H * 1.2f) > (yAx_H + 10 / scale) ? (yAx_H + 10 / scale) : (yAx_H * 1.2f);
						da.drawCrossAxes(o, yAxis, yAx_H);
					}
					else
						da.drawCrossAxes(o, yAxis);
					return_i[0] = da.makeNamedGroup(nut_obj.getID(), da.getID(), quickLabel);
					break;
				}
			}

			// Tags the group so it can be recognised by the key in `guid`.
			if (chBoxName.Checked) {
				bCAD.setObjectData(return_i[0], guid, new byte[1]);
			}
			// The rotation axis runs from the origin straight up along z, so the nut turns in the
			// drawing plane.
			o3 = new double[]{o[0],o[1],30d};
			// The nut is drawn at 1:1 and then scaled about the origin in x and y only. It is
			// rotated last, by the same angle in radians that was given to `nut_obj`.
			bCAD.scale(return_i, false, o, scale, scale, 1d);
			bCAD.rotate(return_i, false, o, o3, this.angle * Math.PI / 180d);
			BasePointsSetList = new PointsLayersList(new drarebex.geom.g3D.Point(o), false);
			return return_i;
		}

		// -------------------  Общие функции  ------------------------------
		void CloseForm(DialogResult result) {
			// Setting `DialogResult` before `Close` tells the caller which button ended the
			// dialog.
			this.DialogResult = result;
			this.Close();
		}

		/// <summary>
		/// Saves settings and returns Retry, which differs from the OK result of the insert button.
		/// </summary>
		void butOnDraw_click(object sender, EventArgs e) {
			this.OnSaveINI();
			CloseForm(DialogResult.Retry);
		}

		/// <summary>
		/// Saves settings and returns OK; the button is also the form's AcceptButton, so Enter
		/// lands here.
		/// </summary>
		void butFinish_click(object sender, EventArgs e) {
			this.OnSaveINI();
			CloseForm(DialogResult.OK);
		}

		/// <summary>
		/// Wired to the tab control and the insert button. Esc saves settings and closes without
		/// setting `DialogResult` explicitly.
		/// </summary>
		void app_keyDown(object sender, KeyEventArgs e) {
			if (e.KeyData == Keys.Escape) {
				this.OnSaveINI();
				this.Close();
			}
			else if (e.KeyData == Keys.F1) {
				// The path is relative, so it is resolved against the process's current directory.
				// Help is shown only if the file is found.
				string path = "Support/Krep.chm";
				if (System.IO.File.Exists(path)) {
					Help.ShowHelp(this, path);
				}
			}
		}

		public void drawPreview() {
			// The angle is negated because GDI+ y grows downward, so a positive angle turns the
			// sketch counter-clockwise on screen.
			double kk = -angle * Math.PI / 180;
			int i;
			double cos_a = Math.Cos(kk);
			double sin_a = Math.Sin(kk);
			// Scales the 88-pixel design grid to the panel's client height.
			double coef = picPreview.ClientRectangle.Height / 88d;
			for (i = 0; i < cSP.Length; i++) {
				// Rotates about (44, 32) and moves the result to the centre (44, 44). At angle 0
				// the enlarged point (9, 50) lands at (9, 62) before the `coef` factor.
				cSP[i].X = (int) drarebex.util.Round.roundDouble(((sP[i].X - 44) * cos_a - (sP[i].Y - 32) * sin_a + 44) * coef);
				cSP[i].Y = (int) drarebex.util.Round.roundDouble(((sP[i].X - 44) * sin_a + (sP[i].Y - 32) * cos_a + 44) * coef);
			}
			SolidBrush bI = new SolidBrush(Color.White);
			// Paints through `CreateGraphics`, so the picture is not kept and `picPreview_paint`
			// must redraw it.
			Graphics g = this.picPreview.CreateGraphics();
			g.FillRectangle(bI, this.picPreview.ClientRectangle);
			Pen p = new Pen(Color.Black);
			//головка
			g.DrawLine(p, cSP[0], cSP[1]);
			g.DrawLine(p, cSP[1], cSP[2]);
			g.DrawLine(p, cSP[2], cSP[3]);
			g.DrawLine(p, cSP[3], cSP[4]);
			g.DrawLine(p, cSP[4], cSP[5]);
			g.DrawLine(p, cSP[5], cSP[0]);
			// Стержень
			g.DrawLine(p, cSP[6], cSP[7]);
			g.DrawLine(p, cSP[8], cSP[9]);
			// Фланец
			g.DrawLine(p, cSP[10], cSP[11]);
			g.DrawLine(p, cSP[11], cSP[12]);
			g.DrawLine(p, cSP[12], cSP[13]);
			// Отверстие
			g.DrawLine(p, cSP[14], cSP[15]);
			g.DrawLine(p, cSP[15], cSP[16]);
			//Фаска
			g.DrawLine(p, cSP[17], cSP[18]);
			g.DrawLine(p, cSP[18], cSP[19]);
			// Releases the Graphics obtained from `CreateGraphics`.
			g.Dispose();
		}
	}
}

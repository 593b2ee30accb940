using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using bCAD_Controls;
using drarebex.util;
using CyteRel.Plugins.ESKD.C_Holes;
using CyteRel.Works.Core;
namespace CyteRel.Plugins.ESKD
{
	public partial class C_HolesForm : CyteRel.WinApp.ErrorHandlingForm
	{
		
		private System.ComponentModel.IContainer components;
		
		[Obfuscation]
		internal System.Windows.Forms.GroupBox groupBox5;
		
		[Obfuscation]
		internal System.Windows.Forms.RadioButton rButMain;
		
		[Obfuscation]
		internal System.Windows.Forms.RadioButton rButTop;
		
		[Obfuscation]
		private System.Windows.Forms.ToolTip toolTip;
		
		[Obfuscation]
		internal System.Windows.Forms.GroupBox grBox3;
		
		[Obfuscation]
		internal System.Windows.Forms.PictureBox picBoxA2;
		
		[Obfuscation]
		internal System.Windows.Forms.TextBox edtAngle;
		
		[Obfuscation]
		internal System.Windows.Forms.PictureBox picAngleDown;
		
		[Obfuscation]
		internal System.Windows.Forms.PictureBox picAngleUp;
		
		[Obfuscation]
		internal System.Windows.Forms.PictureBox pictureBox11;
		
		[Obfuscation]
		internal System.Windows.Forms.TextBox edtStep;
		
		[Obfuscation]
		internal System.Windows.Forms.Label label10;
		
		[Obfuscation]
		internal System.Windows.Forms.Panel picPreview;
		
		[Obfuscation]
		internal System.Windows.Forms.Button butOnDraw;
		
		[Obfuscation]
		internal System.Windows.Forms.GroupBox grBox4;
		
		[Obfuscation]
		internal System.Windows.Forms.GroupBox grBoxLP;
		
		[Obfuscation]
		internal System.Windows.Forms.PictureBox picBoxLW;
		
		[Obfuscation]
		internal System.Windows.Forms.TextBox edtLW;
		
		[Obfuscation]
		internal System.Windows.Forms.ComboBox cboScale;
		
		[Obfuscation]
		internal System.Windows.Forms.Label label9;
		
		[Obfuscation]
		internal System.Windows.Forms.Button butFinish;
		
		[Obfuscation]
		private System.Windows.Forms.ErrorProvider errorProvider;
		
		[Obfuscation]
		internal System.Windows.Forms.GroupBox grBoxType;
		
		[Obfuscation]
		internal System.Windows.Forms.PictureBox pictureBox2;
		
		[Obfuscation]
		internal System.Windows.Forms.PictureBox pictureBox1;
		
		[Obfuscation]
		internal System.Windows.Forms.RadioButton rButF;
		
		[Obfuscation]
		internal System.Windows.Forms.RadioButton rButR;
		
		[Obfuscation]
		internal System.Windows.Forms.RadioButton rButP;
		
		[Obfuscation]
		internal System.Windows.Forms.RadioButton rButH;
		
		[Obfuscation]
		internal System.Windows.Forms.RadioButton rButE;
		
		[Obfuscation]
		internal System.Windows.Forms.RadioButton rButB;
		
		[Obfuscation]
		internal System.Windows.Forms.RadioButton rButT;
		
		[Obfuscation]
		internal System.Windows.Forms.RadioButton rButC;
		
		[Obfuscation]
		internal System.Windows.Forms.RadioButton rButA;
		
		[Obfuscation]
		internal System.Windows.Forms.CheckBox chBoxName;
		
		[Obfuscation]
		internal System.Windows.Forms.GroupBox grBoxCurCh;
		
		[Obfuscation]
		internal System.Windows.Forms.Label lblCurCh;
		
		[Obfuscation]
		internal System.Windows.Forms.GroupBox grBoxNF;
		
		[Obfuscation]
		internal System.Windows.Forms.Label lblFN;
		
		[Obfuscation]
		internal System.Windows.Forms.GroupBox grBoxParam;
		
		[Obfuscation]
		internal System.Windows.Forms.Label label4;
		
		[Obfuscation]
		internal System.Windows.Forms.Label label3;
		
		[Obfuscation]
		internal System.Windows.Forms.Label label2;
		
		[Obfuscation]
		internal System.Windows.Forms.Label label1;
		
		[Obfuscation]
		internal System.Windows.Forms.TextBox edtL;
		
		[Obfuscation]
		internal System.Windows.Forms.ComboBox cboD1;
		
		[Obfuscation]
		internal System.Windows.Forms.ComboBox cboD;
		
		[Obfuscation]
		internal System.Windows.Forms.TextBox edtAlfa;
		
		[Obfuscation]
		internal System.Windows.Forms.PictureBox pictureBox3;
		
		[Obfuscation]
		private System.Windows.Forms.TabControl tabCtrl;
		
		[Obfuscation]
		private System.Windows.Forms.TabPage tabPage1;
		
		[Obfuscation]
		private System.Windows.Forms.TabPage tabPage2;
		
		[Obfuscation]
		private System.Windows.Forms.MenuStrip menuStrip;
		
		[Obfuscation]
		private System.Windows.Forms.ToolStripMenuItem mnuForm;
		
		[Obfuscation]
		private System.Windows.Forms.ToolStripMenuItem mnuA;
		
		[Obfuscation]
		private System.Windows.Forms.ToolStripMenuItem mnuB;
		
		[Obfuscation]
		private System.Windows.Forms.ToolStripMenuItem mnuC;
		
		[Obfuscation]
		private System.Windows.Forms.ToolStripMenuItem mnuE;
		
		[Obfuscation]
		private System.Windows.Forms.ToolStripMenuItem mnuF;
		
		[Obfuscation]
		private System.Windows.Forms.ToolStripMenuItem mnuH;
		
		[Obfuscation]
		private System.Windows.Forms.ToolStripMenuItem mnuP;
		
		[Obfuscation]
		private System.Windows.Forms.ToolStripMenuItem mnuR;
		
		[Obfuscation]
		private System.Windows.Forms.ToolStripMenuItem mnuT;
		
		[Obfuscation]
		private bCAD_Controls.ColorNumberButton btnColor;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C_HolesForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuForm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuA = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuH = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuR = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuT = new System.Windows.Forms.ToolStripMenuItem();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grBoxParam = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edtL = new System.Windows.Forms.TextBox();
            this.cboD1 = new System.Windows.Forms.ComboBox();
            this.cboD = new System.Windows.Forms.ComboBox();
            this.edtAlfa = new System.Windows.Forms.TextBox();
            this.grBoxNF = new System.Windows.Forms.GroupBox();
            this.lblFN = new System.Windows.Forms.Label();
            this.chBoxName = new System.Windows.Forms.CheckBox();
            this.grBoxCurCh = new System.Windows.Forms.GroupBox();
            this.lblCurCh = new System.Windows.Forms.Label();
            this.grBoxType = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rButF = new System.Windows.Forms.RadioButton();
            this.rButR = new System.Windows.Forms.RadioButton();
            this.rButP = new System.Windows.Forms.RadioButton();
            this.rButH = new System.Windows.Forms.RadioButton();
            this.rButE = new System.Windows.Forms.RadioButton();
            this.rButB = new System.Windows.Forms.RadioButton();
            this.rButT = new System.Windows.Forms.RadioButton();
            this.rButC = new System.Windows.Forms.RadioButton();
            this.rButA = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grBoxLP = new System.Windows.Forms.GroupBox();
            this.picBoxLW = new System.Windows.Forms.PictureBox();
            this.edtLW = new System.Windows.Forms.TextBox();
            this.cboScale = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.grBox4 = new System.Windows.Forms.GroupBox();
            this.grBox3 = new System.Windows.Forms.GroupBox();
            this.picBoxA2 = new System.Windows.Forms.PictureBox();
            this.edtAngle = new System.Windows.Forms.TextBox();
            this.picAngleDown = new System.Windows.Forms.PictureBox();
            this.picAngleUp = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.edtStep = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.picPreview = new System.Windows.Forms.Panel();
            this.butOnDraw = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rButMain = new System.Windows.Forms.RadioButton();
            this.rButTop = new System.Windows.Forms.RadioButton();
            this.butFinish = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnColor = new bCAD_Controls.ColorNumberButton();
            this.menuStrip.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grBoxParam.SuspendLayout();
            this.grBoxNF.SuspendLayout();
            this.grBoxCurCh.SuspendLayout();
            this.grBoxType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.grBoxLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLW)).BeginInit();
            this.grBox4.SuspendLayout();
            this.grBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAngleDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAngleUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuForm});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(442, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // mnuForm
            // 
            this.mnuForm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuA,
            this.mnuB,
            this.mnuC,
            this.mnuE,
            this.mnuF,
            this.mnuH,
            this.mnuP,
            this.mnuR,
            this.mnuT});
            this.mnuForm.Name = "mnuForm";
            this.mnuForm.Size = new System.Drawing.Size(115, 20);
            this.mnuForm.Text = "Форма отверстия";
            // 
            // mnuA
            // 
            this.mnuA.Name = "mnuA";
            this.mnuA.Size = new System.Drawing.Size(282, 22);
            this.mnuA.Text = "Форма А (угол конуса 60°)";
            this.mnuA.Click += new System.EventHandler(this.rButA_click);
            // 
            // mnuB
            // 
            this.mnuB.Name = "mnuB";
            this.mnuB.Size = new System.Drawing.Size(282, 22);
            this.mnuB.Text = "Форма B (угол конуса 60°)";
            this.mnuB.Click += new System.EventHandler(this.rButB_click);
            // 
            // mnuC
            // 
            this.mnuC.Name = "mnuC";
            this.mnuC.Size = new System.Drawing.Size(282, 22);
            this.mnuC.Text = "Форма C (угол конуса 75°)";
            this.mnuC.Click += new System.EventHandler(this.rButC_click);
            // 
            // mnuE
            // 
            this.mnuE.Name = "mnuE";
            this.mnuE.Size = new System.Drawing.Size(282, 22);
            this.mnuE.Text = "Форма E (угол конуса 75°)";
            this.mnuE.Click += new System.EventHandler(this.rButE_click);
            // 
            // mnuF
            // 
            this.mnuF.Name = "mnuF";
            this.mnuF.Size = new System.Drawing.Size(282, 22);
            this.mnuF.Text = "Форма F (с метрической резьбой)";
            this.mnuF.Click += new System.EventHandler(this.rButF_click);
            // 
            // mnuH
            // 
            this.mnuH.Name = "mnuH";
            this.mnuH.Size = new System.Drawing.Size(282, 22);
            this.mnuH.Text = "Форма H (с метрической резьбой)";
            this.mnuH.Click += new System.EventHandler(this.rButH_click);
            // 
            // mnuP
            // 
            this.mnuP.Name = "mnuP";
            this.mnuP.Size = new System.Drawing.Size(282, 22);
            this.mnuP.Text = "Форма P (с метрической резьбой)";
            this.mnuP.Click += new System.EventHandler(this.rButP_click);
            // 
            // mnuR
            // 
            this.mnuR.Name = "mnuR";
            this.mnuR.Size = new System.Drawing.Size(282, 22);
            this.mnuR.Text = "Форма R (дугообразная образующая)";
            this.mnuR.Click += new System.EventHandler(this.rButR_click);
            // 
            // mnuT
            // 
            this.mnuT.Name = "mnuT";
            this.mnuT.Size = new System.Drawing.Size(282, 22);
            this.mnuT.Text = "Форма T (угол конуса 60°)";
            this.mnuT.Click += new System.EventHandler(this.rButT_click);
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabPage1);
            this.tabCtrl.Controls.Add(this.tabPage2);
            this.tabCtrl.Location = new System.Drawing.Point(13, 28);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(421, 366);
            this.tabCtrl.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.grBoxParam);
            this.tabPage1.Controls.Add(this.grBoxNF);
            this.tabPage1.Controls.Add(this.chBoxName);
            this.tabPage1.Controls.Add(this.grBoxCurCh);
            this.tabPage1.Controls.Add(this.grBoxType);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(413, 340);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Типы";
            // 
            // grBoxParam
            // 
            this.grBoxParam.Controls.Add(this.label4);
            this.grBoxParam.Controls.Add(this.label3);
            this.grBoxParam.Controls.Add(this.label2);
            this.grBoxParam.Controls.Add(this.label1);
            this.grBoxParam.Controls.Add(this.edtL);
            this.grBoxParam.Controls.Add(this.cboD1);
            this.grBoxParam.Controls.Add(this.cboD);
            this.grBoxParam.Controls.Add(this.edtAlfa);
            this.grBoxParam.Location = new System.Drawing.Point(6, 270);
            this.grBoxParam.Name = "grBoxParam";
            this.grBoxParam.Size = new System.Drawing.Size(392, 56);
            this.grBoxParam.TabIndex = 9;
            this.grBoxParam.TabStop = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Symbol", 14F);
            this.label4.Location = new System.Drawing.Point(294, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 31);
            this.label4.TabIndex = 6;
            this.label4.Text = "a=";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label3.Location = new System.Drawing.Point(202, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "l=";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label2.Location = new System.Drawing.Point(103, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 26);
            this.label2.TabIndex = 2;
            this.label2.Text = "D=";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label1.Location = new System.Drawing.Point(7, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "d=";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edtL
            // 
            this.edtL.Enabled = false;
            this.edtL.Location = new System.Drawing.Point(232, 21);
            this.edtL.MaxLength = 7;
            this.edtL.Name = "edtL";
            this.edtL.Size = new System.Drawing.Size(48, 21);
            this.edtL.TabIndex = 5;
            this.edtL.Text = "2.0";
            this.toolTip.SetToolTip(this.edtL, "Длина стержня");
            this.edtL.TextChanged += new System.EventHandler(this.edtL_textChanged);
            this.edtL.Leave += new System.EventHandler(this.edtL_leave);
            // 
            // cboD1
            // 
            this.cboD1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboD1.Location = new System.Drawing.Point(138, 21);
            this.cboD1.Name = "cboD1";
            this.cboD1.Size = new System.Drawing.Size(52, 21);
            this.cboD1.TabIndex = 3;
            this.toolTip.SetToolTip(this.cboD1, "Диаметр головки");
            this.cboD1.SelectedIndexChanged += new System.EventHandler(this.cboD1_selectedIndexChanged);
            this.cboD1.Enter += new System.EventHandler(this.cboD1_enter);
            // 
            // cboD
            // 
            this.cboD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboD.Location = new System.Drawing.Point(42, 21);
            this.cboD.Name = "cboD";
            this.cboD.Size = new System.Drawing.Size(52, 21);
            this.cboD.TabIndex = 1;
            this.toolTip.SetToolTip(this.cboD, "Диаметр стержня");
            this.cboD.SelectedIndexChanged += new System.EventHandler(this.cboD_selectedIndexChanged);
            // 
            // edtAlfa
            // 
            this.edtAlfa.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.edtAlfa.Location = new System.Drawing.Point(333, 21);
            this.edtAlfa.Name = "edtAlfa";
            this.edtAlfa.ReadOnly = true;
            this.edtAlfa.Size = new System.Drawing.Size(48, 21);
            this.edtAlfa.TabIndex = 7;
            this.edtAlfa.TabStop = false;
            this.edtAlfa.Text = "918";
            this.toolTip.SetToolTip(this.edtAlfa, "Угол конуса");
            // 
            // grBoxNF
            // 
            this.grBoxNF.Controls.Add(this.lblFN);
            this.grBoxNF.Location = new System.Drawing.Point(6, 224);
            this.grBoxNF.Name = "grBoxNF";
            this.grBoxNF.Size = new System.Drawing.Size(392, 40);
            this.grBoxNF.TabIndex = 8;
            this.grBoxNF.TabStop = false;
            this.grBoxNF.Text = "Название формы отверстия";
            // 
            // lblFN
            // 
            this.lblFN.Location = new System.Drawing.Point(16, 16);
            this.lblFN.Name = "lblFN";
            this.lblFN.Size = new System.Drawing.Size(365, 16);
            this.lblFN.TabIndex = 0;
            this.lblFN.Text = "Центровое отверстие с дугообразной образующей. Форма R";
            this.lblFN.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chBoxName
            // 
            this.chBoxName.Checked = true;
            this.chBoxName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxName.Location = new System.Drawing.Point(17, 181);
            this.chBoxName.Name = "chBoxName";
            this.chBoxName.Size = new System.Drawing.Size(106, 16);
            this.chBoxName.TabIndex = 6;
            this.chBoxName.Text = "Вставить  как";
            // 
            // grBoxCurCh
            // 
            this.grBoxCurCh.Controls.Add(this.lblCurCh);
            this.grBoxCurCh.Location = new System.Drawing.Point(6, 182);
            this.grBoxCurCh.Name = "grBoxCurCh";
            this.grBoxCurCh.Size = new System.Drawing.Size(392, 36);
            this.grBoxCurCh.TabIndex = 7;
            this.grBoxCurCh.TabStop = false;
            // 
            // lblCurCh
            // 
            this.lblCurCh.Location = new System.Drawing.Point(16, 14);
            this.lblCurCh.Name = "lblCurCh";
            this.lblCurCh.Size = new System.Drawing.Size(365, 16);
            this.lblCurCh.TabIndex = 0;
            this.lblCurCh.Text = "Отв. центр. F М3 ГОСТ 14034-74";
            this.lblCurCh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // grBoxType
            // 
            this.grBoxType.Controls.Add(this.pictureBox2);
            this.grBoxType.Controls.Add(this.pictureBox3);
            this.grBoxType.Controls.Add(this.pictureBox1);
            this.grBoxType.Controls.Add(this.rButF);
            this.grBoxType.Controls.Add(this.rButR);
            this.grBoxType.Controls.Add(this.rButP);
            this.grBoxType.Controls.Add(this.rButH);
            this.grBoxType.Controls.Add(this.rButE);
            this.grBoxType.Controls.Add(this.rButB);
            this.grBoxType.Controls.Add(this.rButT);
            this.grBoxType.Controls.Add(this.rButC);
            this.grBoxType.Controls.Add(this.rButA);
            this.grBoxType.Location = new System.Drawing.Point(6, 6);
            this.grBoxType.Name = "grBoxType";
            this.grBoxType.Size = new System.Drawing.Size(392, 170);
            this.grBoxType.TabIndex = 5;
            this.grBoxType.TabStop = false;
            this.grBoxType.Text = "Форма";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox2.Enabled = false;
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.C_HoleType2;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(325, 62);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(40, 40);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Text = "pictureBox2";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Enabled = false;
            this.pictureBox3.ErrorImage = null;
            this.pictureBox3.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.C_HoleType1;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Location = new System.Drawing.Point(325, 108);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(40, 40);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 14;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Text = "pictureBox3";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Enabled = false;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.C_HoleType2;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(325, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Text = "pictureBox1";
            // 
            // rButF
            // 
            this.rButF.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButF.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.C_HolesTypeF;
            this.rButF.Location = new System.Drawing.Point(192, 108);
            this.rButF.Name = "rButF";
            this.rButF.Size = new System.Drawing.Size(92, 40);
            this.rButF.TabIndex = 2;
            this.rButF.Text = "&F";
            this.toolTip.SetToolTip(this.rButF, "Применяются:\\r\\nДля монтажных работ, транспортирования, хранения и\\r\\nтермообработки деталей в вертикальном положении.");
            this.rButF.Click += new System.EventHandler(this.rButF_click);
            // 
            // rButR
            // 
            this.rButR.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButR.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.C_HoleTypeR;
            this.rButR.Location = new System.Drawing.Point(104, 108);
            this.rButR.Name = "rButR";
            this.rButR.Size = new System.Drawing.Size(56, 40);
            this.rButR.TabIndex = 3;
            this.rButR.Text = "&R";
            this.rButR.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip.SetToolTip(this.rButR, "Применяются:\\r\\nВ случаях, когда требуется повышенная точность обработки.");
            this.rButR.Click += new System.EventHandler(this.rButR_click);
            // 
            // rButP
            // 
            this.rButP.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButP.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.C_HolesTypeHP;
            this.rButP.Location = new System.Drawing.Point(192, 62);
            this.rButP.Name = "rButP";
            this.rButP.Size = new System.Drawing.Size(92, 40);
            this.rButP.TabIndex = 7;
            this.rButP.Text = "&P";
            this.rButP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rButP.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip.SetToolTip(this.rButP, "Применяются:\\r\\nДля конусов инструмента: Морзе, метрических и др.");
            this.rButP.Click += new System.EventHandler(this.rButP_click);
            // 
            // rButH
            // 
            this.rButH.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButH.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.C_HolesTypeHP;
            this.rButH.Location = new System.Drawing.Point(192, 16);
            this.rButH.Name = "rButH";
            this.rButH.Size = new System.Drawing.Size(92, 40);
            this.rButH.TabIndex = 8;
            this.rButH.Text = "&H";
            this.rButH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rButH.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip.SetToolTip(this.rButH, "Применяются:\\r\\nДля монтажных работ, транспортирования, хранения и\\r\\nтермообработки деталей в вертикальном положении.");
            this.rButH.Click += new System.EventHandler(this.rButH_click);
            // 
            // rButE
            // 
            this.rButE.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButE.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.C_HoleTypeBE;
            this.rButE.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rButE.Location = new System.Drawing.Point(104, 62);
            this.rButE.Name = "rButE";
            this.rButE.Size = new System.Drawing.Size(56, 40);
            this.rButE.TabIndex = 9;
            this.rButE.Text = "&E";
            this.rButE.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip.SetToolTip(this.rButE, resources.GetString("rButE.ToolTip"));
            this.rButE.Click += new System.EventHandler(this.rButE_click);
            // 
            // rButB
            // 
            this.rButB.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButB.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.C_HoleTypeBE;
            this.rButB.Location = new System.Drawing.Point(104, 16);
            this.rButB.Name = "rButB";
            this.rButB.Size = new System.Drawing.Size(56, 40);
            this.rButB.TabIndex = 10;
            this.rButB.Text = "&B";
            this.rButB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rButB.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip.SetToolTip(this.rButB, "Применяются:\\r\\nВ случаях, когда центровые отверстия являются базой для\\r\\nмногократного использования, а также в случаях, когда\\r\\nцентровые отверстия сохраняются в готовых изделиях.");
            this.rButB.Click += new System.EventHandler(this.rButB_click);
            // 
            // rButT
            // 
            this.rButT.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButT.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.C_HoleTypeT;
            this.rButT.Location = new System.Drawing.Point(6, 108);
            this.rButT.Name = "rButT";
            this.rButT.Size = new System.Drawing.Size(56, 40);
            this.rButT.TabIndex = 11;
            this.rButT.Text = "&T";
            this.rButT.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip.SetToolTip(this.rButT, "Применяются:\\r\\nДля оправок и калибров-пробок.");
            this.rButT.Click += new System.EventHandler(this.rButT_click);
            // 
            // rButC
            // 
            this.rButC.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButC.ImageKey = "(отсутствует)";
            this.rButC.Location = new System.Drawing.Point(6, 62);
            this.rButC.Name = "rButC";
            this.rButC.Size = new System.Drawing.Size(56, 40);
            this.rButC.TabIndex = 12;
            this.rButC.Text = "&C";
            this.rButC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rButC.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip.SetToolTip(this.rButC, resources.GetString("rButC.ToolTip"));
            this.rButC.Click += new System.EventHandler(this.rButC_click);
            // 
            // rButA
            // 
            this.rButA.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rButA.Checked = true;
            this.rButA.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.C_HoleTypeAC;
            this.rButA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rButA.Location = new System.Drawing.Point(6, 16);
            this.rButA.Name = "rButA";
            this.rButA.Size = new System.Drawing.Size(56, 40);
            this.rButA.TabIndex = 13;
            this.rButA.TabStop = true;
            this.rButA.Text = "&A";
            this.rButA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rButA.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip.SetToolTip(this.rButA, resources.GetString("rButA.ToolTip"));
            this.rButA.Click += new System.EventHandler(this.rButA_click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.grBoxLP);
            this.tabPage2.Controls.Add(this.grBox4);
            this.tabPage2.Controls.Add(this.grBox3);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(413, 340);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Параметры";
            // 
            // grBoxLP
            // 
            this.grBoxLP.Controls.Add(this.picBoxLW);
            this.grBoxLP.Controls.Add(this.edtLW);
            this.grBoxLP.Controls.Add(this.cboScale);
            this.grBoxLP.Controls.Add(this.label9);
            this.grBoxLP.Location = new System.Drawing.Point(191, 148);
            this.grBoxLP.Name = "grBoxLP";
            this.grBoxLP.Size = new System.Drawing.Size(216, 56);
            this.grBoxLP.TabIndex = 5;
            this.grBoxLP.TabStop = false;
            // 
            // picBoxLW
            // 
            this.picBoxLW.Image = ((System.Drawing.Image)(resources.GetObject("picBoxLW.Image")));
            this.picBoxLW.Location = new System.Drawing.Point(108, 18);
            this.picBoxLW.Name = "picBoxLW";
            this.picBoxLW.Size = new System.Drawing.Size(32, 26);
            this.picBoxLW.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBoxLW.TabIndex = 2;
            this.picBoxLW.TabStop = false;
            this.picBoxLW.Text = "pictureBox3";
            // 
            // edtLW
            // 
            this.edtLW.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtLW.Location = new System.Drawing.Point(146, 20);
            this.edtLW.Name = "edtLW";
            this.edtLW.Size = new System.Drawing.Size(56, 21);
            this.edtLW.TabIndex = 3;
            this.edtLW.Text = "DATA";
            this.edtLW.TextChanged += new System.EventHandler(this.edtLW_textChanged);
            this.edtLW.Leave += new System.EventHandler(this.edtLW_leave);
            // 
            // cboScale
            // 
            this.cboScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScale.Items.AddRange(new object[] {
            "1 : 100",
            "1 : 75",
            "1 : 50",
            "1 : 40",
            "1 : 25",
            "1 : 20",
            "1 : 15",
            "1 : 10",
            "1 : 5",
            "1 : 4",
            "1 : 2.5",
            "1 : 2",
            "    1 : 1 ",
            "    2 : 1",
            " 2.5 : 1",
            "    4 : 1",
            "    5 : 1",
            "  10 : 1 ",
            "  20 : 1",
            "  40 : 1",
            "  50 : 1 ",
            "100 : 1"});
            this.cboScale.Location = new System.Drawing.Point(32, 20);
            this.cboScale.Name = "cboScale";
            this.cboScale.Size = new System.Drawing.Size(60, 21);
            this.cboScale.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new System.Drawing.Point(6, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(22, 21);
            this.label9.TabIndex = 0;
            this.label9.Text = "M";
            // 
            // grBox4
            // 
            this.grBox4.Controls.Add(this.btnColor);
            this.grBox4.Location = new System.Drawing.Point(9, 148);
            this.grBox4.Name = "grBox4";
            this.grBox4.Size = new System.Drawing.Size(166, 56);
            this.grBox4.TabIndex = 4;
            this.grBox4.TabStop = false;
            this.grBox4.Text = "Цвет контура";
            // 
            // grBox3
            // 
            this.grBox3.Controls.Add(this.picBoxA2);
            this.grBox3.Controls.Add(this.edtAngle);
            this.grBox3.Controls.Add(this.picAngleDown);
            this.grBox3.Controls.Add(this.picAngleUp);
            this.grBox3.Controls.Add(this.pictureBox11);
            this.grBox3.Controls.Add(this.edtStep);
            this.grBox3.Controls.Add(this.label10);
            this.grBox3.Controls.Add(this.picPreview);
            this.grBox3.Controls.Add(this.butOnDraw);
            this.grBox3.Location = new System.Drawing.Point(81, 6);
            this.grBox3.Name = "grBox3";
            this.grBox3.Size = new System.Drawing.Size(323, 136);
            this.grBox3.TabIndex = 3;
            this.grBox3.TabStop = false;
            this.grBox3.Text = "Поворот";
            // 
            // picBoxA2
            // 
            this.picBoxA2.ErrorImage = null;
            this.picBoxA2.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.C_Hole_FrontView;
            this.picBoxA2.InitialImage = null;
            this.picBoxA2.Location = new System.Drawing.Point(32, 28);
            this.picBoxA2.Name = "picBoxA2";
            this.picBoxA2.Size = new System.Drawing.Size(32, 32);
            this.picBoxA2.TabIndex = 1;
            this.picBoxA2.TabStop = false;
            this.picBoxA2.Text = "pictureBox7";
            this.picBoxA2.Click += new System.EventHandler(this.picBoxA2_click);
            // 
            // edtAngle
            // 
            this.edtAngle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtAngle.Location = new System.Drawing.Point(128, 16);
            this.edtAngle.Name = "edtAngle";
            this.edtAngle.Size = new System.Drawing.Size(56, 21);
            this.edtAngle.TabIndex = 4;
            this.edtAngle.Text = "DATA";
            this.edtAngle.Leave += new System.EventHandler(this.edtAngle_leave);
            // 
            // picAngleDown
            // 
            this.picAngleDown.ErrorImage = null;
            this.picAngleDown.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Arrow1;
            this.picAngleDown.InitialImage = null;
            this.picAngleDown.Location = new System.Drawing.Point(16, 28);
            this.picAngleDown.Name = "picAngleDown";
            this.picAngleDown.Size = new System.Drawing.Size(16, 32);
            this.picAngleDown.TabIndex = 2;
            this.picAngleDown.TabStop = false;
            this.picAngleDown.Text = "pictureBox9";
            this.picAngleDown.Click += new System.EventHandler(this.picAngleDown_click);
            // 
            // picAngleUp
            // 
            this.picAngleUp.ErrorImage = null;
            this.picAngleUp.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Arrow2;
            this.picAngleUp.InitialImage = null;
            this.picAngleUp.Location = new System.Drawing.Point(64, 28);
            this.picAngleUp.Name = "picAngleUp";
            this.picAngleUp.Size = new System.Drawing.Size(16, 32);
            this.picAngleUp.TabIndex = 3;
            this.picAngleUp.TabStop = false;
            this.picAngleUp.Text = "pictureBox10";
            this.picAngleUp.Click += new System.EventHandler(this.picAngleUp_click);
            // 
            // pictureBox11
            // 
            this.pictureBox11.ErrorImage = null;
            this.pictureBox11.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Axes;
            this.pictureBox11.InitialImage = null;
            this.pictureBox11.Location = new System.Drawing.Point(88, 16);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(32, 32);
            this.pictureBox11.TabIndex = 6;
            this.pictureBox11.TabStop = false;
            this.pictureBox11.Text = "pictureBox11";
            // 
            // edtStep
            // 
            this.edtStep.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtStep.Location = new System.Drawing.Point(128, 48);
            this.edtStep.Name = "edtStep";
            this.edtStep.Size = new System.Drawing.Size(56, 21);
            this.edtStep.TabIndex = 5;
            this.edtStep.Text = "DATA";
            this.edtStep.Leave += new System.EventHandler(this.edtStep_leave);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(97, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 16);
            this.label10.TabIndex = 7;
            this.label10.Text = "Шаг";
            // 
            // picPreview
            // 
            this.picPreview.BackColor = System.Drawing.Color.White;
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreview.Location = new System.Drawing.Point(200, 16);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(110, 110);
            this.picPreview.TabIndex = 8;
            this.picPreview.Text = "panel1";
            this.picPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.picPreview_paint);
            // 
            // butOnDraw
            // 
            this.butOnDraw.Enabled = false;
            this.butOnDraw.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butOnDraw.Location = new System.Drawing.Point(16, 80);
            this.butOnDraw.Name = "butOnDraw";
            this.butOnDraw.Size = new System.Drawing.Size(168, 24);
            this.butOnDraw.TabIndex = 0;
            this.butOnDraw.Text = "Показать  на поле чертежа";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rButMain);
            this.groupBox5.Controls.Add(this.rButTop);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(69, 112);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Вид";
            // 
            // rButMain
            // 
            this.rButMain.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButMain.Checked = true;
            this.rButMain.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.C_Hole_FrontView;
            this.rButMain.Location = new System.Drawing.Point(16, 16);
            this.rButMain.Name = "rButMain";
            this.rButMain.Size = new System.Drawing.Size(40, 40);
            this.rButMain.TabIndex = 1;
            this.rButMain.TabStop = true;
            this.rButMain.Click += new System.EventHandler(this.picBoxMain2_click);
            // 
            // rButTop
            // 
            this.rButTop.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButTop.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.C_Hole_TopView;
            this.rButTop.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rButTop.Location = new System.Drawing.Point(16, 62);
            this.rButTop.Name = "rButTop";
            this.rButTop.Size = new System.Drawing.Size(40, 40);
            this.rButTop.TabIndex = 3;
            this.rButTop.TabStop = true;
            this.rButTop.Click += new System.EventHandler(this.picBoxTop_click);
            // 
            // butFinish
            // 
            this.butFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butFinish.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butFinish.Location = new System.Drawing.Point(12, 400);
            this.butFinish.Name = "butFinish";
            this.butFinish.Size = new System.Drawing.Size(128, 24);
            this.butFinish.TabIndex = 2;
            this.butFinish.TabStop = false;
            this.butFinish.Text = "Вставить";
            this.butFinish.Click += new System.EventHandler(this.butFinish_click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // btnColor
            // 
            this.btnColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnColor.ColorNumber = 0;
            this.btnColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnColor.Location = new System.Drawing.Point(6, 18);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(154, 26);
            this.btnColor.TabIndex = 5;
            // 
            // C_HolesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 430);
            this.Controls.Add(this.butFinish);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "C_HolesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Отверстия центровые";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tabCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grBoxParam.ResumeLayout(false);
            this.grBoxParam.PerformLayout();
            this.grBoxNF.ResumeLayout(false);
            this.grBoxCurCh.ResumeLayout(false);
            this.grBoxType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.grBoxLP.ResumeLayout(false);
            this.grBoxLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLW)).EndInit();
            this.grBox4.ResumeLayout(false);
            this.grBox3.ResumeLayout(false);
            this.grBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxA2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAngleDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAngleUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}

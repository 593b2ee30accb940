/*
 * A modal Windows Forms dialog where the user chooses a screw (head shape, thread variant, sizes
 * from standard tables) and drawing options, then inserts it as a named group of drawing objects.
 * The shared integer _state encodes the chosen family. The head and thread buttons change _state
 * and refill the size combo boxes from the Screw1Data tables in mD. Selection-change handlers keep
 * those boxes on one table row, rebuild the length, pitch and thread-length lists, and compose the
 * designation shown in screwISO. Settings are read from BoltSettings when the form is built and
 * saved when it closes with OK or Retry; CreateObjects then draws head, thread and axes from the
 * current choices, scales and rotates them about the origin.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using bCAD_Controls;
using CyteRel.Plugins.ESKD.smp;
using drarebex.ui;
using drarebex.util;
using drarebex.util.editor;
using drarebex.geom.g3D;
using drarebex.sys;
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Properties;
using CyteRel.Works.Core;
using CyteRel.WinApp;
using Point = System.Drawing.Point;



namespace CyteRel.Plugins.ESKD.Bolt
{
	/// <summary>
	/// Modal dialog that also supplies the objects to insert; its DialogResult tells the caller
	/// what happened: OK from the insert button, Retry from the show-on-drawing button, Cancel on
	/// Escape.
	/// </summary>
	public class Screw1Form : ErrorHandlingForm, ICreateObjectsToInsert, IBinding
	{
		/// <summary>
		/// Container that owns the tooltip and the error provider, so Dispose releases them
		/// together with the form.
		/// </summary>
		private IContainer components = null;

		[Obfuscation(Exclude = true)]
		internal Button butFinish;

		[Obfuscation(Exclude = true)]
		private TabControl tabCtrl;

		[Obfuscation(Exclude = true)]
		private TabPage tabPage1;

		[Obfuscation(Exclude = true)]
		private TabPage tabPage2;

		[Obfuscation(Exclude = true)]
		private MenuStrip menuStrip1;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Standart;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S1;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S2;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S3;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S4;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S5;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S6;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S7;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S71;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S72;

		[Obfuscation(Exclude = true)]
		private ToolStripSeparator toolStripSeparator1;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S73;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S8;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S81;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S82;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S83;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S9;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S91;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S92;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_S93;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Screw;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St1;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St11;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St12;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St13;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St14;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St15;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St2;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St21;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St211;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St212;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St213;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St22;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St221;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St222;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St223;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St3;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St31;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St32;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St33;

		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St4;

		[Obfuscation(Exclude = true)]
		internal GroupBox grBox1;

		[Obfuscation(Exclude = true)]
		internal RadioButton rBut1;

		[Obfuscation(Exclude = true)]
		internal RadioButton rBut2;

		[Obfuscation(Exclude = true)]
		internal RadioButton rBut3;

		[Obfuscation(Exclude = true)]
		internal RadioButton rBut4;

		[Obfuscation(Exclude = true)]
		internal RadioButton rBut5;

		[Obfuscation(Exclude = true)]
		internal RadioButton rBut6;

		[Obfuscation(Exclude = true)]
		private ToolTip toolTip1;

		[Obfuscation(Exclude = true)]
		internal GroupBox grBox2;

		[Obfuscation(Exclude = true)]
		internal RadioButton rBut7;

		[Obfuscation(Exclude = true)]
		internal RadioButton rBut8;

		[Obfuscation(Exclude = true)]
		internal RadioButton rBut9;

		[Obfuscation(Exclude = true)]
		internal RadioButton rBut10;

		[Obfuscation(Exclude = true)]
		internal GroupBox groupBox1;

		[Obfuscation(Exclude = true)]
		internal Label screwISO;

		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxName;

		[Obfuscation(Exclude = true)]
		internal GroupBox groupBox2;

		[Obfuscation(Exclude = true)]
		internal Label lblScrewISO;

		/// <summary>
		/// Key under which CreateObjects attaches a one-byte data block to the inserted group when
		/// chBoxName is checked; set once in the constructor.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private readonly Guid guid;

		[Obfuscation(Exclude = true)]
		internal GroupBox groupBox3;

		[Obfuscation(Exclude = true)]
		internal ComboBox cboD;

		[Obfuscation(Exclude = true)]
		internal ComboBox cboD1;

		[Obfuscation(Exclude = true)]
		internal ComboBox cboR1;

		[Obfuscation(Exclude = true)]
		internal ComboBox cboK;

		[Obfuscation(Exclude = true)]
		internal ComboBox cboL;

		[Obfuscation(Exclude = true)]
		internal ComboBox cboB;

		[Obfuscation(Exclude = true)]
		internal ComboBox cboR;

		[Obfuscation(Exclude = true)]
		internal ComboBox cboT;

		[Obfuscation(Exclude = true)]
		internal Label lblD;

		[Obfuscation(Exclude = true)]
		internal Label lblD1;

		[Obfuscation(Exclude = true)]
		internal Label lblR1;

		[Obfuscation(Exclude = true)]
		internal Label lblK;

		[Obfuscation(Exclude = true)]
		internal Label lblL;

		[Obfuscation(Exclude = true)]
		internal Label lblB;

		[Obfuscation(Exclude = true)]
		internal Label lblR;

		[Obfuscation(Exclude = true)]
		internal Label lblT;

		[Obfuscation(Exclude = true)]
		internal Label lblP;

		[Obfuscation(Exclude = true)]
		internal ComboBox cboP;

		[Obfuscation(Exclude = true)]
		internal GroupBox groupBox5;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButMain;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButTop;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButSide;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButHead;

		[Obfuscation(Exclude = true)]
		internal ComboBox cboScale;

		[Obfuscation(Exclude = true)]
		internal Label label2;

		[Obfuscation(Exclude = true)]
		internal GroupBox grBox3;

		[Obfuscation(Exclude = true)]
		internal Button butOnDraw;

		[Obfuscation(Exclude = true)]
		internal Panel picPreview;

		[Obfuscation(Exclude = true)]
		internal Label label1;

		[Obfuscation(Exclude = true)]
		internal TextBox edtStep;

		[Obfuscation(Exclude = true)]
		internal PictureBox pictureBox11;

		[Obfuscation(Exclude = true)]
		internal PictureBox picAngleUp;

		[Obfuscation(Exclude = true)]
		internal PictureBox picAngleDown;

		[Obfuscation(Exclude = true)]
		internal TextBox edtAngle;

		[Obfuscation(Exclude = true)]
		internal PictureBox picBoxA2;

		[Obfuscation(Exclude = true)]
		internal PictureBox picBoxA1;

		[Obfuscation(Exclude = true)]
		internal GroupBox grBox4;

		[Obfuscation(Exclude = true)]
		internal GroupBox grBox5;

		[Obfuscation(Exclude = true)]
		internal GroupBox grBox6;

		[Obfuscation(Exclude = true)]
		internal PictureBox pictureBox2;

		[Obfuscation(Exclude = true)]
		internal PictureBox pictureBox1;

		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxDrawHL;

		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxDrawAxes;

		[Obfuscation(Exclude = true)]
		internal TextBox edtDashedL;

		[Obfuscation(Exclude = true)]
		internal TextBox edtDashDotL;

		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxLen;

		[Obfuscation(Exclude = true)]
		internal PictureBox pictureBox13;

		[Obfuscation(Exclude = true)]
		internal PictureBox pictureBox12;

		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxLineWidth;

		[Obfuscation(Exclude = true)]
		internal TextBox edtHLW;

		[Obfuscation(Exclude = true)]
		internal TextBox edtLW;

		[Obfuscation(Exclude = true)]
		internal PictureBox pictureBox10;

		[Obfuscation(Exclude = true)]
		internal PictureBox pictureBox9;

		[Obfuscation(Exclude = true)]
		private ColorNumberButton btnScrewColor;

		[Obfuscation(Exclude = true)]
		private ColorNumberButton btnAxesColor;

		[Obfuscation(Exclude = true)]
		private ErrorProvider errorProvider;

		/// <summary>
		/// Caption-style message loaded from resources in the constructor; not shown by any code in
		/// this class.
		/// </summary>
		private string ERROR_CAP_S;

		/// <summary>
		/// Error text shown by errorProvider when the angle or step box cannot be parsed.
		/// </summary>
		private string ENTER_VAL_S;

		/// <summary>
		/// Error text shown by errorProvider when a line-width or dash-length box cannot be parsed.
		/// </summary>
		private string ENTER_HIGH_S;

		/// <summary>
		/// Working buffer for the designation; nameScrew rebuilds it from scratch and copies it
		/// into screwISO.Text.
		/// </summary>
		private string stri;

		/// <summary>
		/// Current family code that almost every handler dispatches on. 1 to 6 are the six head
		/// shapes with the plain thread (rBut7). 12, 13, 14 come from rBut8 and 22, 23, 24 from
		/// rBut9; 32, 33, 34 come from rBut10. In these the last digit repeats the head: 2
		/// half-round, 3 countersunk, 4 raised countersunk. 0 only before setType runs. OnSaveINI
		/// stores it and setType replays it.
		/// </summary>
		public int _state;

		/// <summary>
		/// Size tables: gOS is read with 18 rows, cCS 9, cHHS 11, sTS 6, wS 10. name_ISO and
		/// number_ISO are indexed per family by the loaders and by nameScrew.
		/// </summary>
		public Screw1Data mD;

		/// <summary>
		/// Which size box the user entered last: 1 cboD, 2 cboD1, 3 cboR1, 4 cboK, 5 cboR, 6 cboT.
		/// Only the change handler whose number matches spreads its index to the other boxes, so
		/// the programmatic changes it makes do not re-enter. Every loader resets it to 1 before
		/// selecting cboD so that cboD's handler runs.
		/// </summary>
		public int comboClick;

		/// <summary>
		/// Outline width used by CreateObjects when chBoxLineWidth is checked; the default 1.0 is
		/// replaced by readAppINI.
		/// </summary>
		private double lineWidth;

		/// <summary>
		/// Hidden-line width used alongside lineWidth; default 0.5.
		/// </summary>
		private double hLineWidth;

		/// <summary>
		/// The 22 vertices of the preview sketch, stretched by the constructor. drawPreview rotates
		/// them into cSP and never changes them.
		/// </summary>
		private Point[] sP;

		/// <summary>
		/// Rotated copies of sP, rewritten on every preview draw; the array length must match the
		/// 22 points drawPreview loops over.
		/// </summary>
		private Point[] cSP;

		/// <summary>
		/// Insertion angle in degrees. angleConvert brings it back into the -180..180 range after
		/// each change, and CreateObjects turns it into radians for bCAD.rotate.
		/// </summary>
		public double angle;

		/// <summary>
		/// Degrees added or subtracted by the arrow pictures.
		/// </summary>
		private double step;

		/// <summary>
		/// Dashed-line detail; CreateObjects divides it by 2.5 when chBoxLen is checked.
		/// </summary>
		private double dashedDetail;

		/// <summary>
		/// Dash-dot detail for axes; CreateObjects divides it by 6.3 when chBoxLen is checked.
		/// </summary>
		private double dashdotDetail;

		/// <summary>
		/// Insertion base point list, replaced by each CreateObjects call with the drawing origin.
		/// </summary>
		private PointsLayersList m_BasePointsSetList;

		/// <summary>
		/// Releases the designer container (tooltip, error provider) before the base form disposes
		/// its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and wires every control. Several menu items reuse another item's handler: the
		/// first three standard items go to mnu_St31..33, the 10xxx items to mnu_St222, 223 and
		/// 221, and the 11xxx items to mnu_St211, 213 and 212. Both angle-reset pictures call
		/// picBoxA1_click. cboL, cboB and cboP have no Enter handler, so entering them leaves
		/// comboClick unchanged. The "DATA" text in the edit boxes is replaced by toEdit. cboR1,
		/// cboR, cboT, rBut8 to rBut10 and butOnDraw start disabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Screw1Form));
			this.butFinish = new Button();
			this.tabCtrl = new TabControl();
			this.tabPage1 = new TabPage();
			this.groupBox3 = new GroupBox();
			this.cboD = new ComboBox();
			this.cboD1 = new ComboBox();
			this.cboR1 = new ComboBox();
			this.cboK = new ComboBox();
			this.cboL = new ComboBox();
			this.cboB = new ComboBox();
			this.cboR = new ComboBox();
			this.cboT = new ComboBox();
			this.lblD = new Label();
			this.lblD1 = new Label();
			this.lblR1 = new Label();
			this.lblK = new Label();
			this.lblL = new Label();
			this.lblB = new Label();
			this.lblR = new Label();
			this.lblT = new Label();
			this.lblP = new Label();
			this.cboP = new ComboBox();
			this.groupBox2 = new GroupBox();
			this.lblScrewISO = new Label();
			this.groupBox1 = new GroupBox();
			this.chBoxName = new CheckBox();
			this.screwISO = new Label();
			this.grBox2 = new GroupBox();
			this.rBut7 = new RadioButton();
			this.rBut8 = new RadioButton();
			this.rBut9 = new RadioButton();
			this.rBut10 = new RadioButton();
			this.grBox1 = new GroupBox();
			this.rBut1 = new RadioButton();
			this.rBut2 = new RadioButton();
			this.rBut3 = new RadioButton();
			this.rBut4 = new RadioButton();
			this.rBut5 = new RadioButton();
			this.rBut6 = new RadioButton();
			this.tabPage2 = new TabPage();
			this.grBox6 = new GroupBox();
			this.pictureBox2 = new PictureBox();
			this.pictureBox1 = new PictureBox();
			this.chBoxDrawHL = new CheckBox();
			this.chBoxDrawAxes = new CheckBox();
			this.edtDashedL = new TextBox();
			this.edtDashDotL = new TextBox();
			this.chBoxLen = new CheckBox();
			this.pictureBox13 = new PictureBox();
			this.pictureBox12 = new PictureBox();
			this.chBoxLineWidth = new CheckBox();
			this.edtHLW = new TextBox();
			this.edtLW = new TextBox();
			this.pictureBox10 = new PictureBox();
			this.pictureBox9 = new PictureBox();
			this.grBox5 = new GroupBox();
			this.btnAxesColor = new ColorNumberButton();
			this.grBox4 = new GroupBox();
			this.btnScrewColor = new ColorNumberButton();
			this.grBox3 = new GroupBox();
			this.butOnDraw = new Button();
			this.picPreview = new Panel();
			this.label1 = new Label();
			this.edtStep = new TextBox();
			this.pictureBox11 = new PictureBox();
			this.picAngleUp = new PictureBox();
			this.picAngleDown = new PictureBox();
			this.edtAngle = new TextBox();
			this.picBoxA2 = new PictureBox();
			this.picBoxA1 = new PictureBox();
			this.groupBox5 = new GroupBox();
			this.rButMain = new RadioButton();
			this.rButTop = new RadioButton();
			this.rButSide = new RadioButton();
			this.rButHead = new RadioButton();
			this.cboScale = new ComboBox();
			this.label2 = new Label();
			this.menuStrip1 = new MenuStrip();
			this.mnu_Standart = new ToolStripMenuItem();
			this.mnu_S1 = new ToolStripMenuItem();
			this.mnu_S2 = new ToolStripMenuItem();
			this.mnu_S3 = new ToolStripMenuItem();
			this.mnu_S4 = new ToolStripMenuItem();
			this.mnu_S5 = new ToolStripMenuItem();
			this.mnu_S6 = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.mnu_S7 = new ToolStripMenuItem();
			this.mnu_S71 = new ToolStripMenuItem();
			this.mnu_S72 = new ToolStripMenuItem();
			this.mnu_S73 = new ToolStripMenuItem();
			this.mnu_S8 = new ToolStripMenuItem();
			this.mnu_S81 = new ToolStripMenuItem();
			this.mnu_S82 = new ToolStripMenuItem();
			this.mnu_S83 = new ToolStripMenuItem();
			this.mnu_S9 = new ToolStripMenuItem();
			this.mnu_S91 = new ToolStripMenuItem();
			this.mnu_S92 = new ToolStripMenuItem();
			this.mnu_S93 = new ToolStripMenuItem();
			this.mnu_Screw = new ToolStripMenuItem();
			this.mnu_St1 = new ToolStripMenuItem();
			this.mnu_St11 = new ToolStripMenuItem();
			this.mnu_St12 = new ToolStripMenuItem();
			this.mnu_St13 = new ToolStripMenuItem();
			this.mnu_St14 = new ToolStripMenuItem();
			this.mnu_St15 = new ToolStripMenuItem();
			this.mnu_St2 = new ToolStripMenuItem();
			this.mnu_St21 = new ToolStripMenuItem();
			this.mnu_St211 = new ToolStripMenuItem();
			this.mnu_St212 = new ToolStripMenuItem();
			this.mnu_St213 = new ToolStripMenuItem();
			this.mnu_St22 = new ToolStripMenuItem();
			this.mnu_St221 = new ToolStripMenuItem();
			this.mnu_St222 = new ToolStripMenuItem();
			this.mnu_St223 = new ToolStripMenuItem();
			this.mnu_St3 = new ToolStripMenuItem();
			this.mnu_St31 = new ToolStripMenuItem();
			this.mnu_St32 = new ToolStripMenuItem();
			this.mnu_St33 = new ToolStripMenuItem();
			this.mnu_St4 = new ToolStripMenuItem();
			this.toolTip1 = new ToolTip(this.components);
			this.errorProvider = new ErrorProvider(this.components);
			this.tabCtrl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grBox2.SuspendLayout();
			this.grBox1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.grBox6.SuspendLayout();
			((ISupportInitialize)this.pictureBox2).BeginInit();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			((ISupportInitialize)this.pictureBox13).BeginInit();
			((ISupportInitialize)this.pictureBox12).BeginInit();
			((ISupportInitialize)this.pictureBox10).BeginInit();
			((ISupportInitialize)this.pictureBox9).BeginInit();
			this.grBox5.SuspendLayout();
			this.grBox4.SuspendLayout();
			this.grBox3.SuspendLayout();
			((ISupportInitialize)this.pictureBox11).BeginInit();
			((ISupportInitialize)this.picAngleUp).BeginInit();
			((ISupportInitialize)this.picAngleDown).BeginInit();
			((ISupportInitialize)this.picBoxA2).BeginInit();
			((ISupportInitialize)this.picBoxA1).BeginInit();
			this.groupBox5.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			((ISupportInitialize)this.errorProvider).BeginInit();
			base.SuspendLayout();
			// butFinish
			this.butFinish.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.butFinish.FlatStyle = FlatStyle.System;
			this.butFinish.Location = new Point(12, 383);
			this.butFinish.Name = "butFinish";
			this.butFinish.Size = new Size(128, 24);
			this.butFinish.TabIndex = 2;
			this.butFinish.TabStop = false;
			this.butFinish.Text = "Вставить ";
			this.butFinish.Click += new EventHandler(this.butFinish_click);
			// tabCtrl
			this.tabCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabCtrl.Controls.Add(this.tabPage1);
			this.tabCtrl.Controls.Add(this.tabPage2);
			this.tabCtrl.Location = new Point(12, 27);
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.Size = new Size(457, 342);
			this.tabCtrl.TabIndex = 1;
			// tabPage1
			this.tabPage1.BackColor = Color.Transparent;
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.grBox2);
			this.tabPage1.Controls.Add(this.grBox1);
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(449, 316);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Типы";
			// groupBox3
			this.groupBox3.Controls.Add(this.cboD);
			this.groupBox3.Controls.Add(this.cboD1);
			this.groupBox3.Controls.Add(this.cboR1);
			this.groupBox3.Controls.Add(this.cboK);
			this.groupBox3.Controls.Add(this.cboL);
			this.groupBox3.Controls.Add(this.cboB);
			this.groupBox3.Controls.Add(this.cboR);
			this.groupBox3.Controls.Add(this.cboT);
			this.groupBox3.Controls.Add(this.lblD);
			this.groupBox3.Controls.Add(this.lblD1);
			this.groupBox3.Controls.Add(this.lblR1);
			this.groupBox3.Controls.Add(this.lblK);
			this.groupBox3.Controls.Add(this.lblL);
			this.groupBox3.Controls.Add(this.lblB);
			this.groupBox3.Controls.Add(this.lblR);
			this.groupBox3.Controls.Add(this.lblT);
			this.groupBox3.Controls.Add(this.lblP);
			this.groupBox3.Controls.Add(this.cboP);
			this.groupBox3.Location = new Point(6, 222);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(437, 85);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			// cboD
			this.cboD.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboD.Location = new Point(34, 16);
			this.cboD.Name = "cboD";
			this.cboD.Size = new Size(48, 21);
			this.cboD.TabIndex = 1;
			this.toolTip1.SetToolTip(this.cboD, "Диаметр резьбы");
			this.cboD.SelectedIndexChanged += new EventHandler(this.cboD_selectedIndexChanged);
			this.cboD.Enter += new EventHandler(this.cboD_click);
			// cboD1
			this.cboD1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboD1.Location = new Point(382, 17);
			this.cboD1.Name = "cboD1";
			this.cboD1.Size = new Size(48, 21);
			this.cboD1.TabIndex = 9;
			this.toolTip1.SetToolTip(this.cboD1, "Диаметр головки");
			this.cboD1.SelectedIndexChanged += new EventHandler(this.cboD1_selectedIndexChanged);
			this.cboD1.Enter += new EventHandler(this.cboD1_click);
			// cboR1
			this.cboR1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboR1.Enabled = false;
			this.cboR1.Location = new Point(120, 48);
			this.cboR1.Name = "cboR1";
			this.cboR1.Size = new Size(49, 21);
			this.cboR1.TabIndex = 13;
			this.toolTip1.SetToolTip(this.cboR1, "Радиус сферы");
			this.cboR1.SelectedIndexChanged += new EventHandler(this.cboR1_selectedIndexChanged);
			this.cboR1.Enter += new EventHandler(this.cboR1_click);
			// cboK
			this.cboK.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboK.Location = new Point(294, 16);
			this.cboK.Name = "cboK";
			this.cboK.Size = new Size(49, 21);
			this.cboK.TabIndex = 7;
			this.toolTip1.SetToolTip(this.cboK, "Высота головки");
			this.cboK.SelectedIndexChanged += new EventHandler(this.cboK_selectedIndexChanged);
			this.cboK.Enter += new EventHandler(this.cboK_click);
			// cboL
			this.cboL.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboL.Location = new Point(120, 16);
			this.cboL.Name = "cboL";
			this.cboL.Size = new Size(49, 21);
			this.cboL.TabIndex = 3;
			this.toolTip1.SetToolTip(this.cboL, "Длина стержня");
			this.cboL.SelectedIndexChanged += new EventHandler(this.cboL_selectedIndexChanged);
			// cboB
			this.cboB.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboB.Location = new Point(204, 16);
			this.cboB.Name = "cboB";
			this.cboB.Size = new Size(49, 21);
			this.cboB.TabIndex = 5;
			this.toolTip1.SetToolTip(this.cboB, "Длина резьбы");
			this.cboB.SelectedIndexChanged += new EventHandler(this.cboB_selectedIndexChanged);
			// cboR
			this.cboR.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboR.Enabled = false;
			this.cboR.Location = new Point(204, 48);
			this.cboR.Name = "cboR";
			this.cboR.Size = new Size(49, 21);
			this.cboR.TabIndex = 15;
			this.toolTip1.SetToolTip(this.cboR, "Радиус фаски");
			this.cboR.SelectedIndexChanged += new EventHandler(this.cboR_selectedIndexChanged);
			this.cboR.Enter += new EventHandler(this.cboR_click);
			// cboT
			this.cboT.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboT.Enabled = false;
			this.cboT.Location = new Point(294, 48);
			this.cboT.Name = "cboT";
			this.cboT.Size = new Size(49, 21);
			this.cboT.TabIndex = 17;
			this.toolTip1.SetToolTip(this.cboT, "Высота сферы");
			this.cboT.SelectedIndexChanged += new EventHandler(this.cboT_selectedIndexChanged);
			this.cboT.Enter += new EventHandler(this.cboT_click);
			// lblD
			this.lblD.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
			this.lblD.Location = new Point(4, 16);
			this.lblD.Name = "lblD";
			this.lblD.Size = new Size(30, 23);
			this.lblD.TabIndex = 0;
			this.lblD.Text = "d=";
			// lblD1
			this.lblD1.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
			this.lblD1.Location = new Point(350, 17);
			this.lblD1.Name = "lblD1";
			this.lblD1.Size = new Size(32, 23);
			this.lblD1.TabIndex = 8;
			this.lblD1.Text = "D=";
			// lblR1
			this.lblR1.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
			this.lblR1.Location = new Point(90, 48);
			this.lblR1.Name = "lblR1";
			this.lblR1.Size = new Size(32, 23);
			this.lblR1.TabIndex = 12;
			this.lblR1.Text = "R=";
			// lblK
			this.lblK.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
			this.lblK.Location = new Point(264, 16);
			this.lblK.Name = "lblK";
			this.lblK.Size = new Size(30, 23);
			this.lblK.TabIndex = 6;
			this.lblK.Text = "K=";
			// lblL
			this.lblL.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
			this.lblL.Location = new Point(90, 16);
			this.lblL.Name = "lblL";
			this.lblL.Size = new Size(28, 23);
			this.lblL.TabIndex = 2;
			this.lblL.Text = "l=";
			// lblB
			this.lblB.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
			this.lblB.Location = new Point(174, 16);
			this.lblB.Name = "lblB";
			this.lblB.Size = new Size(30, 23);
			this.lblB.TabIndex = 4;
			this.lblB.Text = "b=";
			// lblR
			this.lblR.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
			this.lblR.Location = new Point(174, 48);
			this.lblR.Name = "lblR";
			this.lblR.Size = new Size(28, 23);
			this.lblR.TabIndex = 14;
			this.lblR.Text = "r=";
			// lblT
			this.lblT.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
			this.lblT.Location = new Point(264, 48);
			this.lblT.Name = "lblT";
			this.lblT.Size = new Size(30, 23);
			this.lblT.TabIndex = 16;
			this.lblT.Text = "t=";
			// lblP
			this.lblP.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
			this.lblP.Location = new Point(4, 48);
			this.lblP.Name = "lblP";
			this.lblP.Size = new Size(30, 23);
			this.lblP.TabIndex = 10;
			this.lblP.Text = "P=";
			// cboP
			this.cboP.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboP.Location = new Point(34, 48);
			this.cboP.Name = "cboP";
			this.cboP.Size = new Size(48, 21);
			this.cboP.TabIndex = 11;
			this.toolTip1.SetToolTip(this.cboP, "Шаг резьбы");
			this.cboP.SelectedIndexChanged += new EventHandler(this.cboP_selectedIndexChanged);
			// groupBox2
			this.groupBox2.Controls.Add(this.lblScrewISO);
			this.groupBox2.Location = new Point(6, 176);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(437, 40);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Название типа винтов (шурупов)";
			// lblScrewISO
			this.lblScrewISO.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
			this.lblScrewISO.Location = new Point(8, 16);
			this.lblScrewISO.Name = "lblScrewISO";
			this.lblScrewISO.Size = new Size(422, 16);
			this.lblScrewISO.TabIndex = 0;
			this.lblScrewISO.Text = "Название винтов";
			this.lblScrewISO.TextAlign = ContentAlignment.TopCenter;
			// groupBox1
			this.groupBox1.Controls.Add(this.chBoxName);
			this.groupBox1.Controls.Add(this.screwISO);
			this.groupBox1.Location = new Point(6, 130);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(437, 40);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// chBoxName
			this.chBoxName.Checked = true;
			this.chBoxName.CheckState = CheckState.Checked;
			this.chBoxName.Location = new Point(11, 0);
			this.chBoxName.Name = "chBoxName";
			this.chBoxName.Size = new Size(96, 16);
			this.chBoxName.TabIndex = 0;
			this.chBoxName.Text = "Вставить как";
			this.chBoxName.CheckedChanged += new EventHandler(this.chBoxName_checkedChanged);
			// screwISO
			this.screwISO.Location = new Point(8, 16);
			this.screwISO.Name = "screwISO";
			this.screwISO.Size = new Size(422, 15);
			this.screwISO.TabIndex = 1;
			this.screwISO.Text = "Текущий выбор";
			this.screwISO.TextAlign = ContentAlignment.TopCenter;
			// grBox2
			this.grBox2.Controls.Add(this.rBut7);
			this.grBox2.Controls.Add(this.rBut8);
			this.grBox2.Controls.Add(this.rBut9);
			this.grBox2.Controls.Add(this.rBut10);
			this.grBox2.Location = new Point(175, 6);
			this.grBox2.Name = "grBox2";
			this.grBox2.Size = new Size(198, 118);
			this.grBox2.TabIndex = 1;
			this.grBox2.TabStop = false;
			this.grBox2.Text = "Резьбовая часть";
			// rBut7
			this.rBut7.Appearance = Appearance.Button;
			this.rBut7.AutoEllipsis = true;
			this.rBut7.Checked = true;
			this.rBut7.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
			this.rBut7.FlatAppearance.BorderSize = 3;
			this.rBut7.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			this.rBut7.Image = Properties.Resources.radioBut7;
			this.rBut7.Location = new Point(6, 20);
			this.rBut7.Name = "rBut7";
			this.rBut7.Size = new Size(80, 40);
			this.rBut7.TabIndex = 0;
			this.rBut7.TabStop = true;
			this.rBut7.Click += new EventHandler(this.rBut7_click);
			// rBut8
			this.rBut8.Appearance = Appearance.Button;
			this.rBut8.AutoEllipsis = true;
			this.rBut8.Enabled = false;
			this.rBut8.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
			this.rBut8.FlatAppearance.BorderSize = 3;
			this.rBut8.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			this.rBut8.Image = Properties.Resources.radioBut8;
			this.rBut8.Location = new Point(6, 66);
			this.rBut8.Name = "rBut8";
			this.rBut8.Size = new Size(80, 40);
			this.rBut8.TabIndex = 2;
			this.rBut8.Click += new EventHandler(this.rBut8_click);
			// rBut9
			this.rBut9.Appearance = Appearance.Button;
			this.rBut9.AutoEllipsis = true;
			this.rBut9.Enabled = false;
			this.rBut9.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
			this.rBut9.FlatAppearance.BorderSize = 3;
			this.rBut9.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			this.rBut9.Image = Properties.Resources.radioBut9;
			this.rBut9.Location = new Point(102, 20);
			this.rBut9.Name = "rBut9";
			this.rBut9.Size = new Size(80, 40);
			this.rBut9.TabIndex = 1;
			this.rBut9.Click += new EventHandler(this.rBut9_click);
			// rBut10
			this.rBut10.Appearance = Appearance.Button;
			this.rBut10.AutoEllipsis = true;
			this.rBut10.Enabled = false;
			this.rBut10.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
			this.rBut10.FlatAppearance.BorderSize = 3;
			this.rBut10.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			this.rBut10.Image = Properties.Resources.radioBut10;
			this.rBut10.Location = new Point(102, 66);
			this.rBut10.Name = "rBut10";
			this.rBut10.Size = new Size(80, 40);
			this.rBut10.TabIndex = 3;
			this.rBut10.Click += new EventHandler(this.rBut10_click);
			// grBox1
			this.grBox1.Controls.Add(this.rBut1);
			this.grBox1.Controls.Add(this.rBut2);
			this.grBox1.Controls.Add(this.rBut3);
			this.grBox1.Controls.Add(this.rBut4);
			this.grBox1.Controls.Add(this.rBut5);
			this.grBox1.Controls.Add(this.rBut6);
			this.grBox1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
			this.grBox1.Location = new Point(6, 6);
			this.grBox1.Name = "grBox1";
			this.grBox1.Size = new Size(149, 118);
			this.grBox1.TabIndex = 0;
			this.grBox1.TabStop = false;
			this.grBox1.Text = "Типы головок";
			// rBut1
			this.rBut1.Appearance = Appearance.Button;
			this.rBut1.BackColor = Color.Transparent;
			this.rBut1.Checked = true;
			this.rBut1.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
			this.rBut1.FlatAppearance.BorderSize = 3;
			this.rBut1.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			this.rBut1.Image = (Image)resources.GetObject("rBut1.Image");
			this.rBut1.ImageAlign = ContentAlignment.MiddleLeft;
			this.rBut1.Location = new Point(6, 19);
			this.rBut1.Name = "rBut1";
			this.rBut1.Size = new Size(40, 40);
			this.rBut1.TabIndex = 0;
			this.rBut1.TabStop = true;
			this.rBut1.TextAlign = ContentAlignment.MiddleRight;
			this.rBut1.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.rBut1, "Цилиндрическая");
			this.rBut1.UseVisualStyleBackColor = false;
			this.rBut1.Click += new EventHandler(this.rBut1_click);
			// rBut2
			this.rBut2.Appearance = Appearance.Button;
			this.rBut2.BackColor = SystemColors.Control;
			this.rBut2.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
			this.rBut2.FlatAppearance.BorderSize = 3;
			this.rBut2.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			this.rBut2.Image = (Image)resources.GetObject("rBut2.Image");
			this.rBut2.Location = new Point(52, 20);
			this.rBut2.Name = "rBut2";
			this.rBut2.Size = new Size(40, 40);
			this.rBut2.TabIndex = 1;
			this.toolTip1.SetToolTip(this.rBut2, "Полукруглая");
			this.rBut2.UseVisualStyleBackColor = false;
			this.rBut2.Click += new EventHandler(this.rBut2_click);
			// rBut3
			this.rBut3.Appearance = Appearance.Button;
			this.rBut3.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
			this.rBut3.FlatAppearance.BorderSize = 3;
			this.rBut3.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			this.rBut3.Image = (Image)resources.GetObject("rBut3.Image");
			this.rBut3.Location = new Point(98, 20);
			this.rBut3.Name = "rBut3";
			this.rBut3.Size = new Size(40, 40);
			this.rBut3.TabIndex = 2;
			this.toolTip1.SetToolTip(this.rBut3, "Потайная");
			this.rBut3.Click += new EventHandler(this.rBut3_click);
			// rBut4
			this.rBut4.Appearance = Appearance.Button;
			this.rBut4.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
			this.rBut4.FlatAppearance.BorderSize = 3;
			this.rBut4.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			this.rBut4.Image = (Image)resources.GetObject("rBut4.Image");
			this.rBut4.Location = new Point(6, 65);
			this.rBut4.Name = "rBut4";
			this.rBut4.Size = new Size(40, 40);
			this.rBut4.TabIndex = 3;
			this.toolTip1.SetToolTip(this.rBut4, "Полупотайная");
			this.rBut4.Click += new EventHandler(this.rBut4_click);
			// rBut5
			this.rBut5.Appearance = Appearance.Button;
			this.rBut5.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
			this.rBut5.FlatAppearance.BorderSize = 3;
			this.rBut5.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			this.rBut5.Image = (Image)resources.GetObject("rBut5.Image");
			this.rBut5.Location = new Point(52, 65);
			this.rBut5.Name = "rBut5";
			this.rBut5.Size = new Size(40, 40);
			this.rBut5.TabIndex = 4;
			this.toolTip1.SetToolTip(this.rBut5, "Цилиндрическая скруглённая");
			this.rBut5.Click += new EventHandler(this.rBut5_click);
			// rBut6
			this.rBut6.Appearance = Appearance.Button;
			this.rBut6.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
			this.rBut6.FlatAppearance.BorderSize = 3;
			this.rBut6.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			this.rBut6.Image = Properties.Resources.Цил_с_углублением;
			this.rBut6.Location = new Point(98, 66);
			this.rBut6.Name = "rBut6";
			this.rBut6.Size = new Size(40, 40);
			this.rBut6.TabIndex = 5;
			this.toolTip1.SetToolTip(this.rBut6, "Цилиндрическая с углублением");
			this.rBut6.Click += new EventHandler(this.rBut6_click);
			// tabPage2
			this.tabPage2.BackColor = SystemColors.Control;
			this.tabPage2.Controls.Add(this.grBox6);
			this.tabPage2.Controls.Add(this.grBox5);
			this.tabPage2.Controls.Add(this.grBox4);
			this.tabPage2.Controls.Add(this.grBox3);
			this.tabPage2.Controls.Add(this.groupBox5);
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(449, 316);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Параметры";
			// grBox6
			this.grBox6.Controls.Add(this.pictureBox2);
			this.grBox6.Controls.Add(this.pictureBox1);
			this.grBox6.Controls.Add(this.chBoxDrawHL);
			this.grBox6.Controls.Add(this.chBoxDrawAxes);
			this.grBox6.Controls.Add(this.edtDashedL);
			this.grBox6.Controls.Add(this.edtDashDotL);
			this.grBox6.Controls.Add(this.chBoxLen);
			this.grBox6.Controls.Add(this.pictureBox13);
			this.grBox6.Controls.Add(this.pictureBox12);
			this.grBox6.Controls.Add(this.chBoxLineWidth);
			this.grBox6.Controls.Add(this.edtHLW);
			this.grBox6.Controls.Add(this.edtLW);
			this.grBox6.Controls.Add(this.pictureBox10);
			this.grBox6.Controls.Add(this.pictureBox9);
			this.grBox6.Location = new Point(140, 174);
			this.grBox6.Name = "grBox6";
			this.grBox6.Size = new Size(296, 136);
			this.grBox6.TabIndex = 4;
			this.grBox6.TabStop = false;
			this.grBox6.Text = "Линии";
			// pictureBox2
			this.pictureBox2.ErrorImage = null;
			this.pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
			this.pictureBox2.InitialImage = null;
			this.pictureBox2.Location = new Point(160, 89);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(32, 36);
			this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 12;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Text = "pictureBox1";
			this.pictureBox2.Click += new EventHandler(this.picBox2_click);
			// pictureBox1
			this.pictureBox1.ErrorImage = null;
			this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Location = new Point(16, 87);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(32, 36);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 13;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Text = "pictureBox1";
			this.pictureBox1.Click += new EventHandler(this.picBox1_click);
			// chBoxDrawHL
			this.chBoxDrawHL.Checked = true;
			this.chBoxDrawHL.CheckState = CheckState.Checked;
			this.chBoxDrawHL.Location = new Point(16, 24);
			this.chBoxDrawHL.Name = "chBoxDrawHL";
			this.chBoxDrawHL.Size = new Size(128, 16);
			this.chBoxDrawHL.TabIndex = 0;
			this.chBoxDrawHL.Text = "\"Невидимые\" линии";
			// chBoxDrawAxes
			this.chBoxDrawAxes.Checked = true;
			this.chBoxDrawAxes.CheckState = CheckState.Checked;
			this.chBoxDrawAxes.Location = new Point(160, 24);
			this.chBoxDrawAxes.Name = "chBoxDrawAxes";
			this.chBoxDrawAxes.Size = new Size(112, 16);
			this.chBoxDrawAxes.TabIndex = 1;
			this.chBoxDrawAxes.Text = "Осевые линии";
			// edtDashedL
			this.edtDashedL.CharacterCasing = CharacterCasing.Upper;
			this.edtDashedL.Location = new Point(96, 84);
			this.edtDashedL.MaxLength = 0;
			this.edtDashedL.Name = "edtDashedL";
			this.edtDashedL.Size = new Size(40, 21);
			this.edtDashedL.TabIndex = 4;
			this.edtDashedL.Text = "DATA";
			this.edtDashedL.Leave += new EventHandler(this.edtDashedL_leave);
			// edtDashDotL
			this.edtDashDotL.CharacterCasing = CharacterCasing.Upper;
			this.edtDashDotL.Location = new Point(96, 108);
			this.edtDashDotL.MaxLength = 0;
			this.edtDashDotL.Name = "edtDashDotL";
			this.edtDashDotL.Size = new Size(40, 21);
			this.edtDashDotL.TabIndex = 5;
			this.edtDashDotL.Text = "DATA";
			this.edtDashDotL.Leave += new EventHandler(this.edtDashDotL_leave);
			// chBoxLen
			this.chBoxLen.Checked = true;
			this.chBoxLen.CheckState = CheckState.Checked;
			this.chBoxLen.Location = new Point(16, 56);
			this.chBoxLen.Name = "chBoxLen";
			this.chBoxLen.Size = new Size(100, 16);
			this.chBoxLen.TabIndex = 2;
			this.chBoxLen.Text = "Длина штриха";
			this.chBoxLen.CheckStateChanged += new EventHandler(this.chBoxLen_checkStateChanged);
			// pictureBox13
			this.pictureBox13.Enabled = false;
			this.pictureBox13.ErrorImage = null;
			this.pictureBox13.Image = Properties.Resources.Dashed;
			this.pictureBox13.InitialImage = null;
			this.pictureBox13.Location = new Point(56, 84);
			this.pictureBox13.Name = "pictureBox13";
			this.pictureBox13.Size = new Size(32, 16);
			this.pictureBox13.TabIndex = 8;
			this.pictureBox13.TabStop = false;
			// pictureBox12
			this.pictureBox12.Enabled = false;
			this.pictureBox12.ErrorImage = null;
			this.pictureBox12.Image = Properties.Resources.Dash_Dot;
			this.pictureBox12.InitialImage = null;
			this.pictureBox12.Location = new Point(56, 108);
			this.pictureBox12.Name = "pictureBox12";
			this.pictureBox12.Size = new Size(32, 16);
			this.pictureBox12.TabIndex = 9;
			this.pictureBox12.TabStop = false;
			// chBoxLineWidth
			this.chBoxLineWidth.Checked = true;
			this.chBoxLineWidth.CheckState = CheckState.Checked;
			this.chBoxLineWidth.Location = new Point(160, 56);
			this.chBoxLineWidth.Name = "chBoxLineWidth";
			this.chBoxLineWidth.Size = new Size(112, 16);
			this.chBoxLineWidth.TabIndex = 3;
			this.chBoxLineWidth.Text = "Толщина линий";
			this.chBoxLineWidth.CheckStateChanged += new EventHandler(this.chBoxLineWidth_checkStateChanged);
			// edtHLW
			this.edtHLW.CharacterCasing = CharacterCasing.Upper;
			this.edtHLW.Location = new Point(240, 108);
			this.edtHLW.MaxLength = 0;
			this.edtHLW.Name = "edtHLW";
			this.edtHLW.Size = new Size(40, 21);
			this.edtHLW.TabIndex = 7;
			this.edtHLW.Text = "DATA";
			this.edtHLW.Leave += new EventHandler(this.edtHLW_leave);
			// edtLW
			this.edtLW.CharacterCasing = CharacterCasing.Upper;
			this.edtLW.Location = new Point(240, 84);
			this.edtLW.MaxLength = 0;
			this.edtLW.Name = "edtLW";
			this.edtLW.Size = new Size(40, 21);
			this.edtLW.TabIndex = 6;
			this.edtLW.Text = "DATA";
			this.edtLW.Leave += new EventHandler(this.edtLW_leave);
			// pictureBox10
			this.pictureBox10.Enabled = false;
			this.pictureBox10.ErrorImage = null;
			this.pictureBox10.Image = Properties.Resources.sW;
			this.pictureBox10.InitialImage = null;
			this.pictureBox10.Location = new Point(200, 88);
			this.pictureBox10.Name = "pictureBox10";
			this.pictureBox10.Size = new Size(32, 16);
			this.pictureBox10.TabIndex = 10;
			this.pictureBox10.TabStop = false;
			// pictureBox9
			this.pictureBox9.Enabled = false;
			this.pictureBox9.ErrorImage = null;
			this.pictureBox9.Image = Properties.Resources.dW;
			this.pictureBox9.InitialImage = null;
			this.pictureBox9.Location = new Point(200, 110);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new Size(32, 16);
			this.pictureBox9.TabIndex = 11;
			this.pictureBox9.TabStop = false;
			this.pictureBox9.Text = "pictureBox4";
			// grBox5
			this.grBox5.Controls.Add(this.btnAxesColor);
			this.grBox5.Location = new Point(6, 262);
			this.grBox5.Name = "grBox5";
			this.grBox5.Size = new Size(128, 48);
			this.grBox5.TabIndex = 3;
			this.grBox5.TabStop = false;
			this.grBox5.Text = "Цвет осей";
			// btnAxesColor
			this.btnAxesColor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.btnAxesColor.ColorNumber = 0;
			this.btnAxesColor.Font = new Font("Tahoma", 8.25f);
			this.btnAxesColor.Location = new Point(5, 16);
			this.btnAxesColor.Name = "btnAxesColor";
			this.btnAxesColor.Size = new Size(117, 26);
			this.btnAxesColor.TabIndex = 1;
			// grBox4
			this.grBox4.Controls.Add(this.btnScrewColor);
			this.grBox4.Location = new Point(6, 208);
			this.grBox4.Name = "grBox4";
			this.grBox4.Size = new Size(128, 48);
			this.grBox4.TabIndex = 2;
			this.grBox4.TabStop = false;
			this.grBox4.Text = "Цвет контура";
			// btnScrewColor
			this.btnScrewColor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.btnScrewColor.ColorNumber = 0;
			this.btnScrewColor.Font = new Font("Tahoma", 8.25f);
			this.btnScrewColor.Location = new Point(6, 16);
			this.btnScrewColor.Name = "btnScrewColor";
			this.btnScrewColor.Size = new Size(116, 26);
			this.btnScrewColor.TabIndex = 1;
			// grBox3
			this.grBox3.Controls.Add(this.butOnDraw);
			this.grBox3.Controls.Add(this.picPreview);
			this.grBox3.Controls.Add(this.label1);
			this.grBox3.Controls.Add(this.edtStep);
			this.grBox3.Controls.Add(this.pictureBox11);
			this.grBox3.Controls.Add(this.picAngleUp);
			this.grBox3.Controls.Add(this.picAngleDown);
			this.grBox3.Controls.Add(this.edtAngle);
			this.grBox3.Controls.Add(this.picBoxA2);
			this.grBox3.Controls.Add(this.picBoxA1);
			this.grBox3.Location = new Point(140, 16);
			this.grBox3.Name = "grBox3";
			this.grBox3.Size = new Size(296, 152);
			this.grBox3.TabIndex = 1;
			this.grBox3.TabStop = false;
			this.grBox3.Text = "Поворот";
			// butOnDraw
			this.butOnDraw.Enabled = false;
			this.butOnDraw.FlatStyle = FlatStyle.System;
			this.butOnDraw.Location = new Point(16, 80);
			this.butOnDraw.Name = "butOnDraw";
			this.butOnDraw.Size = new Size(168, 24);
			this.butOnDraw.TabIndex = 0;
			this.butOnDraw.Text = "Показать  на поле чертежа";
			this.butOnDraw.Click += new EventHandler(this.butOnDraw_click);
			// picPreview
			this.picPreview.BackColor = Color.White;
			this.picPreview.BorderStyle = BorderStyle.FixedSingle;
			this.picPreview.Location = new Point(200, 16);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new Size(88, 88);
			this.picPreview.TabIndex = 4;
			this.picPreview.Paint += new PaintEventHandler(this.picPreview_paint);
			// label1
			this.label1.Location = new Point(91, 52);
			this.label1.Name = "label1";
			this.label1.Size = new Size(30, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Шаг";
			// edtStep
			this.edtStep.CharacterCasing = CharacterCasing.Upper;
			this.edtStep.Location = new Point(128, 48);
			this.edtStep.MaxLength = 0;
			this.edtStep.Name = "edtStep";
			this.edtStep.Size = new Size(56, 21);
			this.edtStep.TabIndex = 3;
			this.edtStep.Text = "DATA";
			this.edtStep.Leave += new EventHandler(this.edtStep_leave);
			// pictureBox11
			this.pictureBox11.ErrorImage = null;
			this.pictureBox11.Image = Properties.Resources.Axes;
			this.pictureBox11.InitialImage = null;
			this.pictureBox11.Location = new Point(88, 16);
			this.pictureBox11.Name = "pictureBox11";
			this.pictureBox11.Size = new Size(32, 32);
			this.pictureBox11.TabIndex = 6;
			this.pictureBox11.TabStop = false;
			this.pictureBox11.Text = "pictureBox11";
			// picAngleUp
			this.picAngleUp.ErrorImage = null;
			this.picAngleUp.Image = (Image)resources.GetObject("picAngleUp.Image");
			this.picAngleUp.InitialImage = null;
			this.picAngleUp.Location = new Point(64, 32);
			this.picAngleUp.Name = "picAngleUp";
			this.picAngleUp.Size = new Size(16, 32);
			this.picAngleUp.TabIndex = 5;
			this.picAngleUp.TabStop = false;
			this.picAngleUp.Text = "pictureBox10";
			this.picAngleUp.Click += new EventHandler(this.picAngleUp_click);
			// picAngleDown
			this.picAngleDown.ErrorImage = null;
			this.picAngleDown.Image = (Image)resources.GetObject("picAngleDown.Image");
			this.picAngleDown.InitialImage = null;
			this.picAngleDown.Location = new Point(16, 32);
			this.picAngleDown.Name = "picAngleDown";
			this.picAngleDown.Size = new Size(16, 32);
			this.picAngleDown.TabIndex = 2;
			this.picAngleDown.TabStop = false;
			this.picAngleDown.Text = "pictureBox9";
			this.picAngleDown.Click += new EventHandler(this.picAngleDown_click);
			// edtAngle
			this.edtAngle.CharacterCasing = CharacterCasing.Upper;
			this.edtAngle.Location = new Point(128, 16);
			this.edtAngle.MaxLength = 0;
			this.edtAngle.Name = "edtAngle";
			this.edtAngle.Size = new Size(56, 21);
			this.edtAngle.TabIndex = 1;
			this.edtAngle.Text = "DATA";
			this.edtAngle.Leave += new EventHandler(this.edtAngle_leave);
			// picBoxA2
			this.picBoxA2.Image = (Image)resources.GetObject("picBoxA2.Image");
			this.picBoxA2.Location = new Point(32, 39);
			this.picBoxA2.Name = "picBoxA2";
			this.picBoxA2.Size = new Size(32, 32);
			this.picBoxA2.TabIndex = 4;
			this.picBoxA2.TabStop = false;
			this.picBoxA2.Text = "pictureBox7";
			this.picBoxA2.Click += new EventHandler(this.picBoxA1_click);
			// picBoxA1
			this.picBoxA1.Image = (Image)resources.GetObject("picBoxA1.Image");
			this.picBoxA1.Location = new Point(32, 24);
			this.picBoxA1.Name = "picBoxA1";
			this.picBoxA1.Size = new Size(32, 15);
			this.picBoxA1.TabIndex = 3;
			this.picBoxA1.TabStop = false;
			this.picBoxA1.Text = "pictureBox7";
			this.picBoxA1.Click += new EventHandler(this.picBoxA1_click);
			// groupBox5
			this.groupBox5.Controls.Add(this.rButMain);
			this.groupBox5.Controls.Add(this.rButTop);
			this.groupBox5.Controls.Add(this.rButSide);
			this.groupBox5.Controls.Add(this.rButHead);
			this.groupBox5.Controls.Add(this.cboScale);
			this.groupBox5.Controls.Add(this.label2);
			this.groupBox5.Location = new Point(6, 16);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new Size(128, 174);
			this.groupBox5.TabIndex = 0;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Изображение";
			// rButMain
			this.rButMain.Appearance = Appearance.Button;
			this.rButMain.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
			this.rButMain.FlatAppearance.BorderSize = 3;
			this.rButMain.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			this.rButMain.Image = (Image)resources.GetObject("rButMain.Image");
			this.rButMain.Location = new Point(6, 20);
			this.rButMain.Name = "rButMain";
			this.rButMain.Size = new Size(48, 48);
			this.rButMain.TabIndex = 0;
			this.rButMain.UseVisualStyleBackColor = false;
			// rButTop
			this.rButTop.Appearance = Appearance.Button;
			this.rButTop.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
			this.rButTop.FlatAppearance.BorderSize = 3;
			this.rButTop.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			this.rButTop.Image = Properties.Resources.rButTop;
			this.rButTop.Location = new Point(6, 74);
			this.rButTop.Name = "rButTop";
			this.rButTop.Size = new Size(48, 48);
			this.rButTop.TabIndex = 2;
			this.rButTop.TabStop = true;
			this.rButTop.UseVisualStyleBackColor = false;
			// rButSide
			this.rButSide.Appearance = Appearance.Button;
			this.rButSide.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
			this.rButSide.FlatAppearance.BorderSize = 3;
			this.rButSide.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			this.rButSide.Image = (Image)resources.GetObject("rButSide.Image");
			this.rButSide.Location = new Point(62, 20);
			this.rButSide.Name = "rButSide";
			this.rButSide.Size = new Size(48, 48);
			this.rButSide.TabIndex = 1;
			this.rButSide.TabStop = true;
			this.rButSide.UseVisualStyleBackColor = false;
			// rButHead
			this.rButHead.Appearance = Appearance.Button;
			this.rButHead.Checked = true;
			this.rButHead.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
			this.rButHead.FlatAppearance.BorderSize = 3;
			this.rButHead.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			this.rButHead.Image = (Image)resources.GetObject("rButHead.Image");
			this.rButHead.Location = new Point(62, 74);
			this.rButHead.Name = "rButHead";
			this.rButHead.Size = new Size(48, 48);
			this.rButHead.TabIndex = 3;
			this.rButHead.TabStop = true;
			this.rButHead.UseVisualStyleBackColor = false;
			// cboScale
			this.cboScale.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboScale.Items.AddRange(new object[]
			{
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
				"1 : 1 ",
				"2 : 1",
				" 2.5 : 1",
				"    4 : 1",
				"    5 : 1",
				"  10 : 1 ",
				"  20 : 1",
				"  40 : 1",
				"  50 : 1 ",
				"100 : 1"
			});
			this.cboScale.Location = new Point(50, 139);
			this.cboScale.Name = "cboScale";
			this.cboScale.Size = new Size(64, 21);
			this.cboScale.TabIndex = 5;
			// label2
			this.label2.Location = new Point(2, 143);
			this.label2.Name = "label2";
			this.label2.Size = new Size(44, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Масшт.";
			// menuStrip1
			this.menuStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.mnu_Standart,
				this.mnu_Screw
			});
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new Size(478, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// mnu_Standart
			this.mnu_Standart.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnu_S1,
				this.mnu_S2,
				this.mnu_S3,
				this.mnu_S4,
				this.mnu_S5,
				this.mnu_S6,
				this.toolStripSeparator1,
				this.mnu_S7,
				this.mnu_S8,
				this.mnu_S9
			});
			this.mnu_Standart.Name = "mnu_Standart";
			this.mnu_Standart.Size = new Size(69, 20);
			this.mnu_Standart.Text = "Стандарт";
			// mnu_S1
			this.mnu_S1.Name = "mnu_S1";
			this.mnu_S1.Size = new Size(163, 22);
			this.mnu_S1.Text = "ГОСТ 1144 - 80";
			this.mnu_S1.Click += new EventHandler(this.mnu_St31_click);
			// mnu_S2
			this.mnu_S2.Name = "mnu_S2";
			this.mnu_S2.Size = new Size(163, 22);
			this.mnu_S2.Text = "ГОСТ 1145 - 80";
			this.mnu_S2.Click += new EventHandler(this.mnu_St32_click);
			// mnu_S3
			this.mnu_S3.Name = "mnu_S3";
			this.mnu_S3.Size = new Size(163, 22);
			this.mnu_S3.Text = "ГОСТ 1146 - 80";
			this.mnu_S3.Click += new EventHandler(this.mnu_St33_click);
			// mnu_S4
			this.mnu_S4.Name = "mnu_S4";
			this.mnu_S4.Size = new Size(163, 22);
			this.mnu_S4.Text = "ГОСТ 1491 - 80";
			this.mnu_S4.Click += new EventHandler(this.picBox1_click);
			// mnu_S5
			this.mnu_S5.Name = "mnu_S5";
			this.mnu_S5.Size = new Size(163, 22);
			this.mnu_S5.Text = "ГОСТ 11644 - 75";
			this.mnu_S5.Click += new EventHandler(this.picBox5_click);
			// mnu_S6
			this.mnu_S6.Name = "mnu_S6";
			this.mnu_S6.Size = new Size(163, 22);
			this.mnu_S6.Text = "ГОСТ 11738 - 84";
			this.mnu_S6.Click += new EventHandler(this.picBox6_click);
			// toolStripSeparator1
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(160, 6);
			// mnu_S7
			this.mnu_S7.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnu_S71,
				this.mnu_S72,
				this.mnu_S73
			});
			this.mnu_S7.Name = "mnu_S7";
			this.mnu_S7.Size = new Size(163, 22);
			this.mnu_S7.Text = "ГОСТ 10XXX - 80";
			// mnu_S71
			this.mnu_S71.Name = "mnu_S71";
			this.mnu_S71.Size = new Size(160, 22);
			this.mnu_S71.Text = "ГОСТ 10619 - 80";
			this.mnu_S71.Click += new EventHandler(this.mnu_St222_click);
			// mnu_S72
			this.mnu_S72.Name = "mnu_S72";
			this.mnu_S72.Size = new Size(160, 22);
			this.mnu_S72.Text = "ГОСТ 10620 - 80";
			this.mnu_S72.Click += new EventHandler(this.mnu_St223_click);
			// mnu_S73
			this.mnu_S73.Name = "mnu_S73";
			this.mnu_S73.Size = new Size(160, 22);
			this.mnu_S73.Text = "ГОСТ 10621 - 80";
			this.mnu_S73.Click += new EventHandler(this.mnu_St221_click);
			// mnu_S8
			this.mnu_S8.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnu_S81,
				this.mnu_S82,
				this.mnu_S83
			});
			this.mnu_S8.Name = "mnu_S8";
			this.mnu_S8.Size = new Size(163, 22);
			this.mnu_S8.Text = "ГОСТ 11XXX - 80";
			// mnu_S81
			this.mnu_S81.Name = "mnu_S81";
			this.mnu_S81.Size = new Size(160, 22);
			this.mnu_S81.Text = "ГОСТ 11650 - 80";
			this.mnu_S81.Click += new EventHandler(this.mnu_St211_click);
			// mnu_S82
			this.mnu_S82.Name = "mnu_S82";
			this.mnu_S82.Size = new Size(160, 22);
			this.mnu_S82.Text = "ГОСТ 11651 - 80";
			this.mnu_S82.Click += new EventHandler(this.mnu_St213_click);
			// mnu_S83
			this.mnu_S83.Name = "mnu_S83";
			this.mnu_S83.Size = new Size(160, 22);
			this.mnu_S83.Text = "ГОСТ 11652 - 80";
			this.mnu_S83.Click += new EventHandler(this.mnu_St212_click);
			// mnu_S9
			this.mnu_S9.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnu_S91,
				this.mnu_S92,
				this.mnu_S93
			});
			this.mnu_S9.Name = "mnu_S9";
			this.mnu_S9.Size = new Size(163, 22);
			this.mnu_S9.Text = "ГОСТ 17XXX - 80";
			// mnu_S91
			this.mnu_S91.Name = "mnu_S91";
			this.mnu_S91.Size = new Size(160, 22);
			this.mnu_S91.Text = "ГОСТ 17473 - 80";
			this.mnu_S91.Click += new EventHandler(this.picBox2_click);
			// mnu_S92
			this.mnu_S92.Name = "mnu_S92";
			this.mnu_S92.Size = new Size(160, 22);
			this.mnu_S92.Text = "ГОСТ 17474 - 80";
			this.mnu_S92.Click += new EventHandler(this.picBox4_click);
			// mnu_S93
			this.mnu_S93.Name = "mnu_S93";
			this.mnu_S93.Size = new Size(160, 22);
			this.mnu_S93.Text = "ГОСТ 17475 - 80";
			this.mnu_S93.Click += new EventHandler(this.picBox3_click);
			// mnu_Screw
			this.mnu_Screw.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnu_St1,
				this.mnu_St2,
				this.mnu_St3,
				this.mnu_St4
			});
			this.mnu_Screw.Name = "mnu_Screw";
			this.mnu_Screw.Size = new Size(45, 20);
			this.mnu_Screw.Text = "Винт";
			// mnu_St1
			this.mnu_St1.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnu_St11,
				this.mnu_St12,
				this.mnu_St13,
				this.mnu_St14,
				this.mnu_St15
			});
			this.mnu_St1.Name = "mnu_St1";
			this.mnu_St1.Size = new Size(246, 22);
			this.mnu_St1.Text = "Винты общего назначения";
			// mnu_St11
			this.mnu_St11.Image = Properties.Resources.Цилиндрическая1;
			this.mnu_St11.Name = "mnu_St11";
			this.mnu_St11.Size = new Size(308, 22);
			this.mnu_St11.Text = "С цилиндрической головкой";
			this.mnu_St11.Click += new EventHandler(this.picBox1_click);
			// mnu_St12
			this.mnu_St12.Image = (Image)resources.GetObject("mnu_St12.Image");
			this.mnu_St12.Name = "mnu_St12";
			this.mnu_St12.Size = new Size(308, 22);
			this.mnu_St12.Text = "С полукруглой головкой";
			this.mnu_St12.Click += new EventHandler(this.picBox2_click);
			// mnu_St13
			this.mnu_St13.Image = (Image)resources.GetObject("mnu_St13.Image");
			this.mnu_St13.Name = "mnu_St13";
			this.mnu_St13.Size = new Size(308, 22);
			this.mnu_St13.Text = "С потайной головкой";
			this.mnu_St13.Click += new EventHandler(this.picBox3_click);
			// mnu_St14
			this.mnu_St14.Image = (Image)resources.GetObject("mnu_St14.Image");
			this.mnu_St14.Name = "mnu_St14";
			this.mnu_St14.Size = new Size(308, 22);
			this.mnu_St14.Text = "С полупотайной головкой";
			this.mnu_St14.Click += new EventHandler(this.picBox4_click);
			// mnu_St15
			this.mnu_St15.Image = (Image)resources.GetObject("mnu_St15.Image");
			this.mnu_St15.Name = "mnu_St15";
			this.mnu_St15.Size = new Size(308, 22);
			this.mnu_St15.Text = "С цилиндрической скруглённой головкой";
			this.mnu_St15.Click += new EventHandler(this.picBox5_click);
			// mnu_St2
			this.mnu_St2.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnu_St21,
				this.mnu_St22
			});
			this.mnu_St2.Name = "mnu_St2";
			this.mnu_St2.Size = new Size(246, 22);
			this.mnu_St2.Text = "Винты самонарезающие";
			// mnu_St21
			this.mnu_St21.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnu_St211,
				this.mnu_St212,
				this.mnu_St213
			});
			this.mnu_St21.Name = "mnu_St21";
			this.mnu_St21.Size = new Size(194, 22);
			this.mnu_St21.Text = "Заострённый конец";
			// mnu_St211
			this.mnu_St211.Name = "mnu_St211";
			this.mnu_St211.Size = new Size(220, 22);
			this.mnu_St211.Text = "С полукруглой головкой";
			this.mnu_St211.Click += new EventHandler(this.mnu_St211_click);
			// mnu_St212
			this.mnu_St212.Name = "mnu_St212";
			this.mnu_St212.Size = new Size(220, 22);
			this.mnu_St212.Text = "С потайной головкой";
			this.mnu_St212.Click += new EventHandler(this.mnu_St212_click);
			// mnu_St213
			this.mnu_St213.Name = "mnu_St213";
			this.mnu_St213.Size = new Size(220, 22);
			this.mnu_St213.Text = "С полупотайной головкой";
			this.mnu_St213.Click += new EventHandler(this.mnu_St213_click);
			// mnu_St22
			this.mnu_St22.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnu_St221,
				this.mnu_St222,
				this.mnu_St223
			});
			this.mnu_St22.Name = "mnu_St22";
			this.mnu_St22.Size = new Size(194, 22);
			this.mnu_St22.Text = "Притуплённый конец";
			// mnu_St221
			this.mnu_St221.Name = "mnu_St221";
			this.mnu_St221.Size = new Size(220, 22);
			this.mnu_St221.Text = "С полукруглой головкой";
			this.mnu_St221.Click += new EventHandler(this.mnu_St221_click);
			// mnu_St222
			this.mnu_St222.Name = "mnu_St222";
			this.mnu_St222.Size = new Size(220, 22);
			this.mnu_St222.Text = "С потайной головкой";
			this.mnu_St222.Click += new EventHandler(this.mnu_St222_click);
			// mnu_St223
			this.mnu_St223.Name = "mnu_St223";
			this.mnu_St223.Size = new Size(220, 22);
			this.mnu_St223.Text = "С полупотайной головкой";
			this.mnu_St223.Click += new EventHandler(this.mnu_St223_click);
			// mnu_St3
			this.mnu_St3.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnu_St31,
				this.mnu_St32,
				this.mnu_St33
			});
			this.mnu_St3.Name = "mnu_St3";
			this.mnu_St3.Size = new Size(246, 22);
			this.mnu_St3.Text = "Шурупы";
			// mnu_St31
			this.mnu_St31.Name = "mnu_St31";
			this.mnu_St31.Size = new Size(220, 22);
			this.mnu_St31.Text = "С полукруглой головкой";
			this.mnu_St31.Click += new EventHandler(this.mnu_St31_click);
			// mnu_St32
			this.mnu_St32.Name = "mnu_St32";
			this.mnu_St32.Size = new Size(220, 22);
			this.mnu_St32.Text = "С потайной головкой";
			this.mnu_St32.Click += new EventHandler(this.mnu_St32_click);
			// mnu_St33
			this.mnu_St33.Name = "mnu_St33";
			this.mnu_St33.Size = new Size(220, 22);
			this.mnu_St33.Text = "С полупотайной головкой";
			this.mnu_St33.Click += new EventHandler(this.mnu_St33_click);
			// mnu_St4
			this.mnu_St4.Name = "mnu_St4";
			this.mnu_St4.Size = new Size(246, 22);
			this.mnu_St4.Text = "С шестигранным углублением";
			this.mnu_St4.Click += new EventHandler(this.picBox6_click);
			// errorProvider
			this.errorProvider.ContainerControl = this;
			// Screw1Form
			this.AcceptButton = this.butFinish;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(478, 419);
			this.Controls.Add(this.tabCtrl);
			this.Controls.Add(this.butFinish);
			this.Controls.Add(this.menuStrip1);
			this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Screw1Form";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Винты общего назначения, самонарезающие и шурупы";
			this.tabCtrl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.grBox2.ResumeLayout(false);
			this.grBox1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.grBox6.ResumeLayout(false);
			this.grBox6.PerformLayout();
			((ISupportInitialize)this.pictureBox2).EndInit();
			((ISupportInitialize)this.pictureBox1).EndInit();
			((ISupportInitialize)this.pictureBox13).EndInit();
			((ISupportInitialize)this.pictureBox12).EndInit();
			((ISupportInitialize)this.pictureBox10).EndInit();
			((ISupportInitialize)this.pictureBox9).EndInit();
			this.grBox5.ResumeLayout(false);
			this.grBox4.ResumeLayout(false);
			this.grBox3.ResumeLayout(false);
			this.grBox3.PerformLayout();
			((ISupportInitialize)this.pictureBox11).EndInit();
			((ISupportInitialize)this.picAngleUp).EndInit();
			((ISupportInitialize)this.picAngleDown).EndInit();
			((ISupportInitialize)this.picBoxA2).EndInit();
			((ISupportInitialize)this.picBoxA1).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((ISupportInitialize)this.errorProvider).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Base point for the inserted objects; CreateObjects replaces it with the origin used for
		/// drawing, scaling and rotating.
		/// </summary>
		public PointsLayersList BasePointsSetList
		{
			get
			{
				return this.m_BasePointsSetList;
			}
			set
			{
				this.m_BasePointsSetList = value;
			}
		}

		/// <summary>
		/// Always the dimensions layer name from resources, whatever screw is chosen.
		/// </summary>
		public string LayerName
		{
			get
			{
				return Properties.Strings.IDS_DIMENSIONS;
			}
		}

		/// <summary>
		/// Builds the form on the given tab page. The order matters: fields get defaults before
		/// InitializeComponent creates controls; setType must follow it because it fires click
		/// handlers that fill the combo boxes; readAppINI then sets the view, scale and line
		/// options.
		/// </summary>
		public Screw1Form(int page)
		{
			// Identifier stamped on named groups by CreateObjects.
			this.guid = StdGuids.StandartEskdGuid;
			this.ERROR_CAP_S = Properties.Strings.ID_ENTER_ER;
			this.ENTER_VAL_S = Properties.Strings.ID_ENTER_VAL;
			this.ENTER_HIGH_S = Properties.Strings.ID_EN_HIGH_Z;
			// Tables are built before any loader runs, since setType reads them straight away.
			this.mD = new Screw1Data();
			// Start as if cboD had focus, so the first programmatic cboD selection spreads to the
			// other boxes.
			this.comboClick = 1;
			this.lineWidth = 1.0;
			this.hLineWidth = 0.5;
			// Preview outline in an unscaled coordinate frame; the loop below enlarges it for the
			// 88-pixel panel.
			this.sP = new Point[] { new Point(30, 12), new Point(30, 18), new Point(35, 18), new Point(35, 12), new Point(19, 23), new Point(19, 26), new Point(46, 26), new Point(46, 23), new Point(25, 26), new Point(25, 51), new Point(28, 54), new Point(37, 54), new Point(40, 51), new Point(40, 26), new Point(28, 26), new Point(28, 54), new Point(37, 26), new Point(37, 54), new Point(21, 18), new Point(28, 13), new Point(44, 18), new Point(39, 13) };
			// Same length as sP so drawPreview can write each rotated vertex in place.
			this.cSP = new Point[22];
			this.step = 5.0;
			this.dashedDetail = 5.0;
			this.dashdotDetail = 5.0;
			// Creates the controls; every handler below relies on them existing.
			this.InitializeComponent();
			// Restores the stored screw family and size indices; this fills cboD, cboL, cboB and
			// cboP through their handlers.
			this.setType();
			// Restores view, scale, angle, line and colour settings and writes the numeric fields
			// into the edit boxes.
			this.readAppINI();
			int i;
			// Stretches each sketch point by 1.375, X from 0 and Y about y = 32, truncating toward
			// zero. Example: (30, 12) gives X = (int)41.25 = 41, Y = (int)(1.375 * -20) + 32 = -27
			// + 32 = 5.
			for (i = 0; i < this.sP.Length; i++)
			{
				this.sP[i].X = (int)(1.375 * this.sP[i].X);
				this.sP[i].Y = (int)(1.375 * (double)(this.sP[i].Y - 32)) + 32;
			}
			// Opens on the page the caller asked for, usually the one GetPage returned last time.
			this.tabCtrl.SelectedIndex = page;
			// Keeps the dialog open until CloseForm sets a real result.
			base.DialogResult = DialogResult.None;
		}

		/// <summary>
		/// Lets the caller remember which tab was open and pass it back to the constructor next
		/// time.
		/// </summary>
		public int GetPage()
		{
			return this.tabCtrl.SelectedIndex;
		}

		/// <summary>
		/// Escape closes with Cancel without calling OnSaveINI, so settings changed in this session
		/// are not stored. Returning false leaves the key unhandled. Other keys go to the base
		/// form, which maps Enter to the accept button butFinish.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool flag;
			if (keyData == Keys.Escape)
			{
				this.CloseForm(DialogResult.Cancel);
				flag = false;
			}
			else
			{
				flag = base.ProcessDialogKey(keyData);
			}
			return flag;
		}

		private void readAppINI()
		{
			// The angle is loaded here but reaches edtAngle only through the toEdit call further
			// down.
			this.angle = BoltSettings.Default.S_B_angle;
			int s_B_representation = BoltSettings.Default.S_B_representation;
			// Representation codes 1 to 4 match OnSaveINI; any other value leaves the designer
			// default, rButHead, checked.
			switch (s_B_representation)
			{
			case 1:
			{
				this.rButMain.Checked = true;
				break;
			}
			case 2:
			{
				this.rButSide.Checked = true;
				break;
			}
			case 3:
			{
				this.rButTop.Checked = true;
				break;
			}
			case 4:
			{
				this.rButHead.Checked = true;
				break;
			}
			}
			// The stored index must lie within the 22 scale items, because it is assigned
			// directly.
			this.cboScale.SelectedIndex = BoltSettings.Default.S_B_scale;
			this.step = BoltSettings.Default.S_B_stepAngle;
			this.chBoxDrawHL.Checked = BoltSettings.Default.S_B_drawInvisibleLine;
			this.chBoxDrawAxes.Checked = BoltSettings.Default.drawAxes;
			this.lineWidth = BoltSettings.Default.S_B_lineWidth;
			this.hLineWidth = BoltSettings.Default.S_B_invisibleLineWidth;
			this.dashedDetail = BoltSettings.Default.S_B_dashedLineDetail;
			this.dashdotDetail = BoltSettings.Default.S_B_dashdotLineDetail;
			// Writes angle, step, widths and dash details into their boxes after they are all
			// loaded.
			this.toEdit();
			// The settings store "automatic", while the checkbox means "manual values". The edit
			// boxes are enabled here as well as by the CheckStateChanged handlers, because
			// assigning an unchanged Checked value raises no event.
			bool flag = !BoltSettings.Default.S_B_autoWidth;
			this.chBoxLineWidth.Checked = flag;
			this.edtLW.Enabled = flag;
			this.edtHLW.Enabled = flag;
			flag = !BoltSettings.Default.S_B_autoDetail;
			this.chBoxLen.Checked = flag;
			this.edtDashedL.Enabled = flag;
			this.edtDashDotL.Enabled = flag;
			// These colours are written back by OnSaveINI, and CreateObjects reads them from
			// BoltSettings, not from the buttons.
			this.btnScrewColor.ColorNumber = BoltSettings.Default.S_B_screwColor;
			this.btnAxesColor.ColorNumber = BoltSettings.Default.S_B_axesColor;
		}

		/// <summary>
		/// Shows all six numeric fields in their boxes using the current culture. Any edit
		/// refreshes every box, so text typed in a box but not yet committed is replaced.
		/// </summary>
		private void toEdit()
		{
			this.edtAngle.Lines = new string[]
			{
				this.angle.ToString()
			};
			this.edtStep.Lines = new string[]
			{
				this.step.ToString()
			};
			this.edtLW.Lines = new string[]
			{
				this.lineWidth.ToString()
			};
			this.edtHLW.Lines = new string[]
			{
				this.hLineWidth.ToString()
			};
			this.edtDashDotL.Lines = new string[]
			{
				this.dashdotDetail.ToString()
			};
			this.edtDashedL.Lines = new string[]
			{
				this.dashedDetail.ToString()
			};
		}

		/// <summary>
		/// Replays the handler that produced the stored family code, so the controls, _state and
		/// combo contents end up as if the user had clicked it. It then restores the size indices
		/// where they fit in the reloaded lists.
		/// </summary>
		private void setType()
		{
			// Codes 12 to 14 map to mnu_St221..223, 22 to 24 to mnu_St211..213 and 32 to 34 to
			// mnu_St31..33, each of which runs a thread-variant handler that turns a head code
			// into these codes.
			int iniState = BoltSettings.Default.IniState;
			int num = iniState;
			switch (num)
			{
			case 1:
			{
				this.picBox1_click(null, EventArgs.Empty);
				break;
			}
			case 2:
			{
				this.picBox2_click(null, EventArgs.Empty);
				break;
			}
			case 3:
			{
				this.picBox3_click(null, EventArgs.Empty);
				break;
			}
			case 4:
			{
				this.picBox4_click(null, EventArgs.Empty);
				break;
			}
			case 5:
			{
				this.picBox5_click(null, EventArgs.Empty);
				break;
			}
			case 6:
			{
				this.picBox6_click(null, EventArgs.Empty);
				break;
			}
			default:
			{
				switch (num)
				{
				case 12:
				{
					this.mnu_St221_click(null, EventArgs.Empty);
					break;
				}
				case 13:
				{
					this.mnu_St222_click(null, EventArgs.Empty);
					break;
				}
				case 14:
				{
					this.mnu_St223_click(null, EventArgs.Empty);
					break;
				}
				default:
				{
					switch (num)
					{
					case 22:
					{
						this.mnu_St211_click(null, EventArgs.Empty);
						break;
					}
					case 23:
					{
						this.mnu_St212_click(null, EventArgs.Empty);
						break;
					}
					case 24:
					{
						this.mnu_St213_click(null, EventArgs.Empty);
						break;
					}
					default:
					{
						switch (num)
						{
						case 32:
						{
							this.mnu_St31_click(null, EventArgs.Empty);
							break;
						}
						case 33:
						{
							this.mnu_St32_click(null, EventArgs.Empty);
							break;
						}
						case 34:
						{
							this.mnu_St33_click(null, EventArgs.Empty);
							break;
						}
						// Unknown or zero codes, for example on a fresh settings file, fall back
						// to head type 1.
						default:
						{
							this.picBox1_click(null, EventArgs.Empty);
							break;
						}
						}
						break;
					}
					}
					break;
				}
				}
				break;
			}
			}
			// Restoring cboD below must be treated as a user choice on cboD, so its handler
			// realigns the other boxes and rebuilds cboL and cboP.
			this.comboClick = 1;
			// Each index is applied only when the list is long enough, because a stored index from
			// a longer list would be out of range. cboD is restored first because its handler
			// rebuilds cboL and cboP and selects index 0 in both; cboL before cboB because its
			// handler rebuilds cboB.
			if (this.cboD.Items.Count > BoltSettings.Default.diameterNumber)
			{
				this.cboD.SelectedIndex = BoltSettings.Default.diameterNumber;
			}
			if (this.cboL.Items.Count > BoltSettings.Default.lengthNumber)
			{
				this.cboL.SelectedIndex = BoltSettings.Default.lengthNumber;
			}
			if (this.cboP.Items.Count > BoltSettings.Default.cStepNumber)
			{
				this.cboP.SelectedIndex = BoltSettings.Default.cStepNumber;
			}
			if (this.cboB.Items.Count > BoltSettings.Default.cLengthNumber)
			{
				this.cboB.SelectedIndex = BoltSettings.Default.cLengthNumber;
			}
			// Setting this raises chBoxName_checkedChanged, which enables or greys the designation
			// label to match.
			this.chBoxName.Checked = BoltSettings.Default.nameBlock;
		}

		/// <summary>
		/// Menu route to the rBut9 variant with a half-round head. It sets the head, combos and
		/// enabled thread buttons directly and puts _state at 2 before picBox9_click, because
		/// rBut9_click dispatches on _state and turns 2 into 22, loading the size table itself.
		/// </summary>
		private void mnu_St211_click(object source, EventArgs e)
		{
			this.rBut2.Checked = true;
			this.cboSet(true, false, false);
			this.rButSet(true);
			this._state = 2;
			this.picBox9_click(source, e);
		}

		/// <summary>
		/// Same as mnu_St211_click for the countersunk head: _state 3 becomes 23 in rBut9_click.
		/// </summary>
		private void mnu_St212_click(object source, EventArgs e)
		{
			this.rBut3.Checked = true;
			this.cboSet(false, false, false);
			this.rButSet(true);
			this._state = 3;
			this.picBox9_click(source, e);
		}

		/// <summary>
		/// Same for the raised countersunk head, with cboT enabled: _state 4 becomes 24.
		/// </summary>
		private void mnu_St213_click(object source, EventArgs e)
		{
			this.rBut4.Checked = true;
			this.cboSet(true, false, true);
			this.rButSet(true);
			this._state = 4;
			this.picBox9_click(source, e);
		}

		/// <summary>
		/// Menu route to the rBut8 variant: _state 2 becomes 12 through picBox8_click.
		/// </summary>
		private void mnu_St221_click(object source, EventArgs e)
		{
			this.rBut2.Checked = true;
			this.cboSet(true, false, false);
			this.rButSet(true);
			this._state = 2;
			this.picBox8_click(source, e);
		}

		/// <summary>
		/// rBut8 variant with countersunk head: _state 3 becomes 13.
		/// </summary>
		private void mnu_St222_click(object source, EventArgs e)
		{
			this.rBut3.Checked = true;
			this.cboSet(false, false, false);
			this.rButSet(true);
			this._state = 3;
			this.picBox8_click(source, e);
		}

		/// <summary>
		/// rBut8 variant with raised countersunk head: _state 4 becomes 14.
		/// </summary>
		private void mnu_St223_click(object source, EventArgs e)
		{
			this.rBut4.Checked = true;
			this.cboSet(true, false, true);
			this.rButSet(true);
			this._state = 4;
			this.picBox8_click(source, e);
		}

		/// <summary>
		/// Menu route to the rBut10 family: _state 2 becomes 32 through picBox13_click and
		/// rBut10_click.
		/// </summary>
		private void mnu_St31_click(object source, EventArgs e)
		{
			this.rBut2.Checked = true;
			this.cboSet(true, false, false);
			this.rButSet(true);
			this._state = 2;
			this.picBox13_click(source, e);
		}

		/// <summary>
		/// rBut10 family, countersunk head: _state 3 becomes 33.
		/// </summary>
		private void mnu_St32_click(object source, EventArgs e)
		{
			this.rBut3.Checked = true;
			this.cboSet(false, false, false);
			this.rButSet(true);
			this._state = 3;
			this.picBox13_click(source, e);
		}

		/// <summary>
		/// rBut10 family, raised countersunk head: _state 4 becomes 34.
		/// </summary>
		private void mnu_St33_click(object source, EventArgs e)
		{
			this.rBut4.Checked = true;
			this.cboSet(true, false, true);
			this.rButSet(true);
			this._state = 4;
			this.picBox13_click(source, e);
		}

		/// <summary>
		/// Programmatic head selection used by menus and setType. The click handler runs first,
		/// then focus and the checked state are set, because assigning Checked does not raise the
		/// Click event that the handler is wired to.
		/// </summary>
		private void picBox1_click(object source, EventArgs e)
		{
			this.rBut1_click(source, e);
			base.ActiveControl = this.rBut1;
			this.rBut1.Checked = true;
		}

		private void picBox2_click(object source, EventArgs e)
		{
			this.rBut2_click(source, e);
			base.ActiveControl = this.rBut2;
			this.rBut2.Checked = true;
		}

		private void picBox3_click(object source, EventArgs e)
		{
			this.rBut3_click(source, e);
			base.ActiveControl = this.rBut3;
			this.rBut3.Checked = true;
		}

		private void picBox4_click(object source, EventArgs e)
		{
			this.rBut4_click(source, e);
			base.ActiveControl = this.rBut4;
			this.rBut4.Checked = true;
		}

		private void picBox5_click(object source, EventArgs e)
		{
			this.rBut5_click(source, e);
			base.ActiveControl = this.rBut5;
			this.rBut5.Checked = true;
		}

		private void picBox6_click(object source, EventArgs e)
		{
			this.rBut6_click(source, e);
			base.ActiveControl = this.rBut6;
			this.rBut6.Checked = true;
		}

		private void picBox7_click(object source, EventArgs e)
		{
			this.rBut7_click(source, e);
			base.ActiveControl = this.rBut7;
			this.rBut7.Checked = true;
		}

		/// <summary>
		/// Does nothing while rBut8 is disabled; the menu handlers call rButSet(true) just before,
		/// so the guard passes on their route.
		/// </summary>
		private void picBox8_click(object source, EventArgs e)
		{
			if (this.rBut8.Enabled)
			{
				this.rBut8_click(source, e);
				base.ActiveControl = this.rBut8;
				this.rBut8.Checked = true;
			}
		}

		private void picBox9_click(object source, EventArgs e)
		{
			if (this.rBut9.Enabled)
			{
				this.rBut9_click(source, e);
				base.ActiveControl = this.rBut9;
				this.rBut9.Checked = true;
			}
		}

		private void picBox13_click(object source, EventArgs e)
		{
			if (this.rBut10.Enabled)
			{
				this.rBut10_click(source, e);
				base.ActiveControl = this.rBut10;
				this.rBut10.Checked = true;
			}
		}

		/// <summary>
		/// Enables or disables the three thread-variant buttons together: enabled for heads 2, 3
		/// and 4, disabled for heads 1, 5 and 6.
		/// </summary>
		private void rButSet(bool rButState)
		{
			this.rBut8.Enabled = rButState;
			this.rBut9.Enabled = rButState;
			this.rBut10.Enabled = rButState;
		}

		/// <summary>
		/// Sets which optional size boxes are active. Enabled state decides whether the change
		/// handlers keep them on the current row, and whether CreateObjects reads cboT at all.
		/// </summary>
		private void cboSet(bool r1, bool r, bool t)
		{
			this.cboR1.Enabled = r1;
			this.cboR.Enabled = r;
			this.cboT.Enabled = t;
		}

		/// <summary>
		/// Ratio of the two terms of the chosen scale item "a : b". Example: "1 : 2" gives 0.5.
		/// </summary>
		private double returnScale()
		{
			double num = 1.0;
			SupportClass.Tokenizer tokenizer = new SupportClass.Tokenizer(this.cboScale.SelectedItem.ToString(), ":");
			// Trim strips the padding used to align the list. Example: "    4 : 1" gives tokens 4
			// and 1.
			double num2 = drarebex.DigitalParser.ParseDouble(tokenizer.NextToken().Trim());
			double num3 = drarebex.DigitalParser.ParseDouble(tokenizer.NextToken().Trim());
			num = num2 / num3;
			return num;
		}

		/// <summary>
		/// Clears only the three boxes every loader fills. Loaders that use cboR1, cboR or cboT
		/// clear those themselves; unused ones keep stale items but are disabled by cboSet.
		/// </summary>
		private void comboRemove()
		{
			this.cboD.Items.Clear();
			this.cboD1.Items.Clear();
			this.cboK.Items.Clear();
		}

		/// <summary>
		/// Paired with comboEndUpdate so the boxes repaint once after a reload instead of after
		/// every added item.
		/// </summary>
		private void comboBeginUpdate()
		{
			this.cboD.BeginUpdate();
			this.cboD1.BeginUpdate();
			this.cboK.BeginUpdate();
		}

		private void comboEndUpdate()
		{
			this.cboD.EndUpdate();
			this.cboD1.EndUpdate();
			this.cboK.EndUpdate();
		}

		/// <summary>
		/// Loads head type 1 from all 18 gOS rows, giving each box the same row per index so index
		/// syncing keeps them consistent. Selecting index 0 after the clear changes the index from
		/// -1, which runs cboD's handler and fills cboL, cboB and cboP.
		/// </summary>
		private void loadCSSData()
		{
			this.comboBeginUpdate();
			this.comboRemove();
			this.lblScrewISO.Text = this.mD.name_ISO[0];
			for (int i = 0; i < 18; i++)
			{
				this.cboD.Items.Add(this.mD.gOS[i].d);
				this.cboD1.Items.Add(this.mD.gOS[i].bD);
				this.cboK.Items.Add(this.mD.gOS[i].k);
			}
			this.comboClick = 1;
			this.cboD.SelectedIndex = 0;
			this.comboEndUpdate();
		}

		/// <summary>
		/// Head type 2: the same rows, with k1 as head height and r1 in cboR1.
		/// </summary>
		private void loadSCSSData()
		{
			this.comboBeginUpdate();
			this.cboR1.BeginUpdate();
			this.comboRemove();
			this.cboR1.Items.Clear();
			this.lblScrewISO.Text = this.mD.name_ISO[1];
			for (int i = 0; i < 18; i++)
			{
				this.cboD.Items.Add(this.mD.gOS[i].d);
				this.cboD1.Items.Add(this.mD.gOS[i].bD);
				this.cboK.Items.Add(this.mD.gOS[i].k1);
				this.cboR1.Items.Add(this.mD.gOS[i].r1);
			}
			this.comboClick = 1;
			this.cboD.SelectedIndex = 0;
			this.cboR1.EndUpdate();
			this.comboEndUpdate();
		}

		/// <summary>
		/// Head type 3: bD1 and k2 columns, with no optional boxes.
		/// </summary>
		private void loadHSSData()
		{
			this.comboBeginUpdate();
			this.comboRemove();
			this.lblScrewISO.Text = this.mD.name_ISO[3];
			for (int i = 0; i < 18; i++)
			{
				this.cboD.Items.Add(this.mD.gOS[i].d);
				this.cboD1.Items.Add(this.mD.gOS[i].bD1);
				this.cboK.Items.Add(this.mD.gOS[i].k2);
			}
			this.comboClick = 1;
			this.cboD.SelectedIndex = 0;
			this.comboEndUpdate();
		}

		/// <summary>
		/// Lengths for head type 4. Index 0 is selected unconditionally, so the row must hold at
		/// least one length; selecting it rebuilds cboB through cboL's handler.
		/// </summary>
		private void loadSHSSCboL(int pos)
		{
			this.cboL.BeginUpdate();
			this.cboL.Items.Clear();
			int count = this.mD.gOS[pos].lSH.Count;
			for (int i = 0; i < count; i++)
			{
				this.cboL.Items.Add(this.mD.gOS[pos].lSH[i]);
			}
			this.cboL.SelectedIndex = 0;
			this.cboL.EndUpdate();
		}

		/// <summary>
		/// Head type 4: bD1, k2, r2 into cboR1 and t into cboT.
		/// </summary>
		private void loadSHSSData()
		{
			this.comboBeginUpdate();
			this.cboR1.BeginUpdate();
			this.cboT.BeginUpdate();
			this.comboRemove();
			this.cboR1.Items.Clear();
			this.cboT.Items.Clear();
			this.lblScrewISO.Text = this.mD.name_ISO[2];
			for (int i = 0; i < 18; i++)
			{
				this.cboD.Items.Add(this.mD.gOS[i].d);
				this.cboD1.Items.Add(this.mD.gOS[i].bD1);
				this.cboK.Items.Add(this.mD.gOS[i].k2);
				this.cboR1.Items.Add(this.mD.gOS[i].r2);
				this.cboT.Items.Add(this.mD.gOS[i].t);
			}
			this.comboClick = 1;
			this.cboD.SelectedIndex = 0;
			this.cboR1.EndUpdate();
			this.cboT.EndUpdate();
			this.comboEndUpdate();
		}

		/// <summary>
		/// Lengths for head type 5, taken from the cCS row itself, not from gOS.
		/// </summary>
		private void loadCCSSCboL(int pos)
		{
			this.cboL.BeginUpdate();
			this.cboL.Items.Clear();
			int count = this.mD.cCS[pos].list.Count;
			for (int i = 0; i < count; i++)
			{
				this.cboL.Items.Add(this.mD.cCS[pos].list[i]);
			}
			this.cboL.SelectedIndex = 0;
			this.cboL.EndUpdate();
		}

		/// <summary>
		/// Head type 5: box index i is cCS row i, and its pos field selects the gOS row supplying
		/// d, bD and k, while cboR lists the cCS radius.
		/// </summary>
		private void loadCCSSData()
		{
			this.comboBeginUpdate();
			this.cboR.BeginUpdate();
			this.comboRemove();
			this.cboR.Items.Clear();
			this.lblScrewISO.Text = this.mD.name_ISO[4];
			for (int i = 0; i < 9; i++)
			{
				int pos = this.mD.cCS[i].pos;
				this.cboD.Items.Add(this.mD.gOS[pos].d);
				this.cboD1.Items.Add(this.mD.gOS[pos].bD);
				this.cboK.Items.Add(this.mD.gOS[pos].k);
				this.cboR.Items.Add(this.mD.cCS[i].r);
			}
			this.comboClick = 1;
			this.cboD.SelectedIndex = 0;
			this.cboR.EndUpdate();
			this.comboEndUpdate();
		}

		/// <summary>
		/// Head type 6 from the 11 cHHS rows, whose own d1 and k fill the head boxes.
		/// </summary>
		private void loadCHHSData()
		{
			this.comboBeginUpdate();
			this.comboRemove();
			this.lblScrewISO.Text = this.mD.name_ISO[11];
			for (int i = 0; i < 11; i++)
			{
				this.cboD.Items.Add(this.mD.cHHS[i].d);
				this.cboD1.Items.Add(this.mD.cHHS[i].d1);
				this.cboK.Items.Add(this.mD.cHHS[i].k);
			}
			this.comboClick = 1;
			this.cboD.SelectedIndex = 0;
			this.comboEndUpdate();
		}

		/// <summary>
		/// Half-round head for states 12 and 22: six sTS rows, each mapped through pos to a gOS
		/// row. The label is left to the caller, since the two variants use different names.
		/// </summary>
		private void loadSCSSTSData()
		{
			this.comboBeginUpdate();
			this.cboR1.BeginUpdate();
			this.comboRemove();
			this.cboR1.Items.Clear();
			for (int i = 0; i < 6; i++)
			{
				int pos = this.mD.sTS[i].pos;
				this.cboD.Items.Add(this.mD.gOS[pos].d);
				this.cboD1.Items.Add(this.mD.gOS[pos].bD);
				this.cboK.Items.Add(this.mD.gOS[pos].k1);
				this.cboR1.Items.Add(this.mD.gOS[pos].r1);
			}
			this.comboClick = 1;
			this.cboD.SelectedIndex = 0;
			this.cboR1.EndUpdate();
			this.comboEndUpdate();
		}

		/// <summary>
		/// Sets the type label for a variant whose loader leaves it unchanged.
		/// </summary>
		private void loadCboScrewISOST(int i)
		{
			this.lblScrewISO.Text = this.mD.name_ISO[i];
		}

		/// <summary>
		/// Countersunk head for states 13 and 23, same sTS-to-gOS mapping.
		/// </summary>
		private void loadHSSTSData()
		{
			this.comboBeginUpdate();
			this.comboRemove();
			for (int i = 0; i < 6; i++)
			{
				int pos = this.mD.sTS[i].pos;
				this.cboD.Items.Add(this.mD.gOS[pos].d);
				this.cboD1.Items.Add(this.mD.gOS[pos].bD1);
				this.cboK.Items.Add(this.mD.gOS[pos].k2);
			}
			this.comboClick = 1;
			this.cboD.SelectedIndex = 0;
			this.comboEndUpdate();
		}

		/// <summary>
		/// Raised countersunk head for states 14 and 24, including r2 and t.
		/// </summary>
		private void loadSHSSTSData()
		{
			this.comboBeginUpdate();
			this.cboR1.BeginUpdate();
			this.cboT.BeginUpdate();
			this.comboRemove();
			this.cboR1.Items.Clear();
			this.cboT.Items.Clear();
			for (int i = 0; i < 6; i++)
			{
				int pos = this.mD.sTS[i].pos;
				this.cboD.Items.Add(this.mD.gOS[pos].d);
				this.cboD1.Items.Add(this.mD.gOS[pos].bD1);
				this.cboK.Items.Add(this.mD.gOS[pos].k2);
				this.cboR1.Items.Add(this.mD.gOS[pos].r2);
				this.cboT.Items.Add(this.mD.gOS[pos].t);
			}
			this.comboClick = 1;
			this.cboD.SelectedIndex = 0;
			this.cboR1.EndUpdate();
			this.cboT.EndUpdate();
			this.comboEndUpdate();
		}

		/// <summary>
		/// State 32: the 10 wS rows supply d, bD1, k1 and r1.
		/// </summary>
		private void loadSCWSData()
		{
			this.comboBeginUpdate();
			this.cboR1.BeginUpdate();
			this.comboRemove();
			this.cboR1.Items.Clear();
			this.lblScrewISO.Text = this.mD.name_ISO[12];
			for (int i = 0; i < 10; i++)
			{
				this.cboD.Items.Add(this.mD.wS[i].d);
				this.cboD1.Items.Add(this.mD.wS[i].bD1);
				this.cboK.Items.Add(this.mD.wS[i].k1);
				this.cboR1.Items.Add(this.mD.wS[i].r1);
			}
			this.comboClick = 1;
			this.cboD.SelectedIndex = 0;
			this.cboR1.EndUpdate();
			this.comboEndUpdate();
		}

		/// <summary>
		/// State 33: wS columns bD2 and k2.
		/// </summary>
		private void loadHWSData()
		{
			this.comboBeginUpdate();
			this.comboRemove();
			this.lblScrewISO.Text = this.mD.name_ISO[14];
			for (int i = 0; i < 10; i++)
			{
				this.cboD.Items.Add(this.mD.wS[i].d);
				this.cboD1.Items.Add(this.mD.wS[i].bD2);
				this.cboK.Items.Add(this.mD.wS[i].k2);
			}
			this.comboClick = 1;
			this.cboD.SelectedIndex = 0;
			this.comboEndUpdate();
		}

		/// <summary>
		/// State 34: wS r2 goes to cboR1 and wS f to cboT.
		/// </summary>
		private void loadSHWSData()
		{
			this.comboBeginUpdate();
			this.cboR1.BeginUpdate();
			this.cboT.BeginUpdate();
			this.comboRemove();
			this.cboR1.Items.Clear();
			this.cboT.Items.Clear();
			this.lblScrewISO.Text = this.mD.name_ISO[13];
			for (int i = 0; i < 10; i++)
			{
				this.cboD.Items.Add(this.mD.wS[i].d);
				this.cboD1.Items.Add(this.mD.wS[i].bD1);
				this.cboK.Items.Add(this.mD.wS[i].k2);
				this.cboR1.Items.Add(this.mD.wS[i].r2);
				this.cboT.Items.Add(this.mD.wS[i].f);
			}
			this.comboClick = 1;
			this.cboD.SelectedIndex = 0;
			this.cboR1.EndUpdate();
			this.cboT.EndUpdate();
			this.comboEndUpdate();
		}

		/// <summary>
		/// Acts only when the state actually changes, so clicking the current head again keeps the
		/// chosen sizes. Any thread variant is dropped: rBut7 is rechecked and, for this head, the
		/// variant buttons are disabled.
		/// </summary>
		private void rBut1_click(object source, EventArgs e)
		{
			if (this._state != 1)
			{
				this._state = 1;
				this.cboSet(false, false, false);
				if (!this.rBut7.Checked)
				{
					this.rBut7.Checked = true;
				}
				this.rButSet(false);
				this.loadCSSData();
			}
		}

		/// <summary>
		/// Head type 2 enables cboR1 and the three thread-variant buttons.
		/// </summary>
		private void rBut2_click(object source, EventArgs e)
		{
			if (this._state != 2)
			{
				this._state = 2;
				this.cboSet(true, false, false);
				if (!this.rBut7.Checked)
				{
					this.rBut7.Checked = true;
				}
				this.rButSet(true);
				this.loadSCSSData();
			}
		}

		/// <summary>
		/// Head type 3 uses no optional boxes but allows thread variants.
		/// </summary>
		private void rBut3_click(object source, EventArgs e)
		{
			if (this._state != 3)
			{
				this._state = 3;
				this.cboSet(false, false, false);
				if (!this.rBut7.Checked)
				{
					this.rBut7.Checked = true;
				}
				this.rButSet(true);
				this.loadHSSData();
			}
		}

		/// <summary>
		/// Head type 4 enables cboR1 and cboT and allows thread variants.
		/// </summary>
		private void rBut4_click(object source, EventArgs e)
		{
			if (this._state != 4)
			{
				this._state = 4;
				this.cboSet(true, false, true);
				if (!this.rBut7.Checked)
				{
					this.rBut7.Checked = true;
				}
				this.rButSet(true);
				this.loadSHSSData();
			}
		}

		/// <summary>
		/// Head type 5 enables only cboR and disables thread variants.
		/// </summary>
		private void rBut5_click(object source, EventArgs e)
		{
			if (this._state != 5)
			{
				this._state = 5;
				this.cboSet(false, true, false);
				if (!this.rBut7.Checked)
				{
					this.rBut7.Checked = true;
				}
				this.rButSet(false);
				this.loadCCSSData();
			}
		}

		/// <summary>
		/// Head type 6 uses no optional boxes and disables thread variants.
		/// </summary>
		private void rBut6_click(object source, EventArgs e)
		{
			if (this._state != 6)
			{
				this._state = 6;
				this.cboSet(false, false, false);
				if (!this.rBut7.Checked)
				{
					this.rBut7.Checked = true;
				}
				this.rButSet(false);
				this.loadCHHSData();
			}
		}

		/// <summary>
		/// Returns a variant to the plain thread of the same head by its last digit. Example: 23
		/// becomes 3 and reloads the countersunk table. When _state is already 1 to 6 nothing
		/// happens.
		/// </summary>
		private void rBut7_click(object source, EventArgs e)
		{
			int state = this._state;
			switch (state)
			{
			case 12:
			case 22:
			case 32:
			{
				this._state = 2;
				this.loadSCSSData();
				break;
			}
			default:
			{
				switch (state)
				{
				case 13:
				case 23:
				case 33:
				{
					this._state = 3;
					this.loadHSSData();
					break;
				}
				default:
				{
					if (state == 14 || state == 24 || state == 34)
					{
						this._state = 4;
						this.loadSHSSData();
					}
					break;
				}
				}
				break;
			}
			}
		}

		/// <summary>
		/// Moves to the rBut8 variant. From a head code or from the 3x family the sTS table is
		/// loaded. From the matching 2x code the rows are already there, so only cboD is reselected
		/// and the label changed. Label indices: 12 uses 5, 13 uses 9, 14 uses 7.
		/// </summary>
		private void rBut8_click(object source, EventArgs e)
		{
			int state = this._state;
			switch (state)
			{
			case 2:
			case 32:
			{
				this._state = 12;
				this.loadSCSSTSData();
				this.loadCboScrewISOST(5);
				break;
			}
			default:
			{
				switch (state)
				{
				case 3:
				case 33:
				{
					this._state = 13;
					this.loadHSSTSData();
					this.loadCboScrewISOST(9);
					break;
				}
				default:
				{
					switch (state)
					{
					case 4:
					case 34:
					{
						this._state = 14;
						this.loadSHSSTSData();
						this.loadCboScrewISOST(7);
						break;
					}
					default:
					{
						switch (state)
						{
						case 22:
						{
							this._state = 12;
							this.comboClick = 1;
							this.cboD.SelectedIndex = 0;
							this.loadCboScrewISOST(5);
							break;
						}
						default:
						{
							switch (state)
							{
							case 23:
							{
								this._state = 13;
								this.comboClick = 1;
								this.cboD.SelectedIndex = 0;
								this.loadCboScrewISOST(9);
								break;
							}
							default:
							{
								if (state == 24)
								{
									this._state = 14;
									this.comboClick = 1;
									this.cboD.SelectedIndex = 0;
									this.loadCboScrewISOST(7);
								}
								break;
							}
							}
							break;
						}
						}
						break;
					}
					}
					break;
				}
				}
				break;
			}
			}
		}

		/// <summary>
		/// Mirror of rBut8_click for the rBut9 variant: head or 3x codes load sTS, the matching 1x
		/// code just reselects. Labels: 22 uses 6, 23 uses 10, 24 uses 8.
		/// </summary>
		private void rBut9_click(object source, EventArgs e)
		{
			int state = this._state;
			switch (state)
			{
			case 2:
			case 32:
			{
				this._state = 22;
				this.loadSCSSTSData();
				this.loadCboScrewISOST(6);
				break;
			}
			default:
			{
				switch (state)
				{
				case 3:
				case 33:
				{
					this._state = 23;
					this.loadHSSTSData();
					this.loadCboScrewISOST(10);
					break;
				}
				default:
				{
					switch (state)
					{
					case 4:
					case 34:
					{
						this._state = 24;
						this.loadSHSSTSData();
						this.loadCboScrewISOST(8);
						break;
					}
					default:
					{
						switch (state)
						{
						case 12:
						{
							this._state = 22;
							this.comboClick = 1;
							this.cboD.SelectedIndex = 0;
							this.loadCboScrewISOST(6);
							break;
						}
						default:
						{
							switch (state)
							{
							case 13:
							{
								this._state = 23;
								this.comboClick = 1;
								this.cboD.SelectedIndex = 0;
								this.loadCboScrewISOST(10);
								break;
							}
							default:
							{
								if (state == 14)
								{
									this._state = 24;
									this.comboClick = 1;
									this.cboD.SelectedIndex = 0;
									this.loadCboScrewISOST(8);
								}
								break;
							}
							}
							break;
						}
						}
						break;
					}
					}
					break;
				}
				}
				break;
			}
			}
		}

		/// <summary>
		/// Moves a head code or its 1x or 2x variant into the 3x family, loading the wS table with
		/// its own label; other states are left as they are.
		/// </summary>
		private void rBut10_click(object source, EventArgs e)
		{
			int state = this._state;
			switch (state)
			{
			case 2:
			case 12:
			case 22:
			{
				this._state = 32;
				this.loadSCWSData();
				break;
			}
			default:
			{
				switch (state)
				{
				case 3:
				case 13:
				case 23:
				{
					this._state = 33;
					this.loadHWSData();
					break;
				}
				default:
				{
					if (state == 4 || state == 14 || state == 24)
					{
						this._state = 34;
						this.loadSHWSData();
					}
					break;
				}
				}
				break;
			}
			}
		}

		/// <summary>
		/// Greys the designation label when the screw is to be inserted without a name;
		/// CreateObjects checks the same box.
		/// </summary>
		private void chBoxName_checkedChanged(object sender, EventArgs e)
		{
			this.screwISO.Enabled = this.chBoxName.Checked;
		}

		/// <summary>
		/// Lengths for head type 1 from the gOS row; the row must hold at least one entry because
		/// index 0 is selected.
		/// </summary>
		private void loadCSSCboL(int pos)
		{
			this.cboL.BeginUpdate();
			this.cboL.Items.Clear();
			int count = this.mD.gOS[pos].lC.Count;
			for (int i = 0; i < count; i++)
			{
				this.cboL.Items.Add(this.mD.gOS[pos].lC[i]);
			}
			this.cboL.SelectedIndex = 0;
			this.cboL.EndUpdate();
		}

		/// <summary>
		/// Lengths for head type 2.
		/// </summary>
		private void loadSCSSCboL(int pos)
		{
			this.cboL.BeginUpdate();
			this.cboL.Items.Clear();
			int count = this.mD.gOS[pos].lSC.Count;
			for (int i = 0; i < count; i++)
			{
				this.cboL.Items.Add(this.mD.gOS[pos].lSC[i]);
			}
			this.cboL.SelectedIndex = 0;
			this.cboL.EndUpdate();
		}

		/// <summary>
		/// Lengths for head type 3.
		/// </summary>
		private void loadHSSCboL(int pos)
		{
			this.cboL.BeginUpdate();
			this.cboL.Items.Clear();
			int count = this.mD.gOS[pos].lH.Count;
			for (int i = 0; i < count; i++)
			{
				this.cboL.Items.Add(this.mD.gOS[pos].lH[i]);
			}
			this.cboL.SelectedIndex = 0;
			this.cboL.EndUpdate();
		}

		/// <summary>
		/// Lengths for every 1x and 2x state, taken from the sTS row.
		/// </summary>
		private void loadSTSCboL(int pos)
		{
			this.cboL.BeginUpdate();
			this.cboL.Items.Clear();
			int count = this.mD.sTS[pos].list.Count;
			for (int i = 0; i < count; i++)
			{
				this.cboL.Items.Add(this.mD.sTS[pos].list[i]);
			}
			this.cboL.SelectedIndex = 0;
			this.cboL.EndUpdate();
		}

		/// <summary>
		/// Lengths for head type 6.
		/// </summary>
		private void loadCHHSCboL(int pos)
		{
			this.cboL.BeginUpdate();
			this.cboL.Items.Clear();
			int count = this.mD.cHHS[pos].list.Count;
			for (int i = 0; i < count; i++)
			{
				this.cboL.Items.Add(this.mD.cHHS[pos].list[i]);
			}
			this.cboL.SelectedIndex = 0;
			this.cboL.EndUpdate();
		}

		/// <summary>
		/// Lengths for the 3x family.
		/// </summary>
		private void loadWSCboL(int pos)
		{
			this.cboL.BeginUpdate();
			this.cboL.Items.Clear();
			int count = this.mD.wS[pos].list.Count;
			for (int i = 0; i < count; i++)
			{
				this.cboL.Items.Add(this.mD.wS[pos].list[i]);
			}
			this.cboL.SelectedIndex = 0;
			this.cboL.EndUpdate();
		}

		/// <summary>
		/// The index is the row in the table that filled the size boxes for this state: gOS for 1
		/// to 4, cCS for 5, cHHS for 6, sTS for 1x and 2x, wS for 3x. Unlisted states leave cboL
		/// untouched.
		/// </summary>
		private void loadCboL(int i)
		{
			int state = this._state;
			switch (state)
			{
			case 1:
			{
				this.loadCSSCboL(i);
				break;
			}
			case 2:
			{
				this.loadSCSSCboL(i);
				break;
			}
			case 3:
			{
				this.loadHSSCboL(i);
				break;
			}
			case 4:
			{
				this.loadSHSSCboL(i);
				break;
			}
			case 5:
			{
				this.loadCCSSCboL(i);
				break;
			}
			case 6:
			{
				this.loadCHHSCboL(i);
				break;
			}
			default:
			{
				switch (state)
				{
				case 12:
				case 13:
				case 14:
				case 22:
				case 23:
				case 24:
				{
					this.loadSTSCboL(i);
					break;
				}
				default:
				{
					switch (state)
					{
					case 32:
					case 33:
					case 34:
					{
						this.loadWSCboL(i);
						break;
					}
					}
					break;
				}
				}
				break;
			}
			}
		}

		/// <summary>
		/// Builds the pitch list for the current row: pMax first, then pMin only when it differs.
		/// Index 1 therefore means the second pitch, which is the only case nameScrew writes out.
		/// Example with 0.7 and 0.5: items 0.7, 0.5. The 3x family reads wS.p for both values, so
		/// it always has one item.
		/// </summary>
		private void loadCboP()
		{
			this.cboP.BeginUpdate();
			this.cboP.Items.Clear();
			int selectedIndex = this.cboD.SelectedIndex;
			float pMax = 0f;
			float pMin = 0f;
			switch (this._state)
			{
			case 1:
			case 2:
			case 3:
			case 4:
			{
				pMax = this.mD.gOS[selectedIndex].pMax;
				pMin = this.mD.gOS[selectedIndex].pMin;
				break;
			}
			case 5:
			{
				// Head type 5 reads the gOS row four further on from the box index.
				pMax = this.mD.gOS[selectedIndex + 4].pMax;
				pMin = this.mD.gOS[selectedIndex + 4].pMin;
				break;
			}
			case 6:
			{
				pMax = this.mD.cHHS[selectedIndex].pMax;
				pMin = this.mD.cHHS[selectedIndex].pMin;
				break;
			}
			default:
			{
				switch (this._state)
				{
				case 12:
				case 13:
				case 14:
				case 22:
				case 23:
				case 24:
				{
					pMax = this.mD.sTS[selectedIndex].pMax;
					pMin = this.mD.sTS[selectedIndex].pMin;
					break;
				}
				default:
				{
					switch (this._state)
					{
					case 32:
					case 33:
					case 34:
					{
						pMax = this.mD.wS[selectedIndex].p;
						pMin = this.mD.wS[selectedIndex].p;
						break;
					}
					}
					break;
				}
				}
				break;
			}
			}
			this.cboP.Items.Add(pMax);
			if (pMax != pMin)
			{
				this.cboP.Items.Add(pMin);
			}
			// Selecting index 0 raises cboP_selectedIndexChanged, which produces the final
			// designation once all lists are rebuilt.
			this.cboP.SelectedIndex = 0;
			this.cboP.EndUpdate();
		}

		/// <summary>
		/// Acts only when cboD had focus last (comboClick 1). The boxes it reselects see a
		/// different comboClick in their own handlers and do nothing. Rebuilding cboL also rebuilds
		/// cboB and renames the screw before loadCboP refreshes the pitch list.
		/// </summary>
		private void cboD_selectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboClick == 1)
			{
				int selectedIndex = this.cboD.SelectedIndex;
				this.cboD1.SelectedIndex = selectedIndex;
				this.cboK.SelectedIndex = selectedIndex;
				if (this.cboR1.Enabled)
				{
					this.cboR1.SelectedIndex = selectedIndex;
				}
				if (this.cboR.Enabled)
				{
					this.cboR.SelectedIndex = selectedIndex;
				}
				if (this.cboT.Enabled)
				{
					this.cboT.SelectedIndex = selectedIndex;
				}
				this.loadCboL(selectedIndex);
				this.loadCboP();
			}
		}

		/// <summary>
		/// Thread-length choices from two standard values and the shaft length l. The first item is
		/// min, or l when the shaft is not longer. The second is max, only when distinct and the
		/// shaft is long enough. Example min 16, max 22: l 12 gives [12]; l 20 gives [16]; l 30
		/// gives [16, 22].
		/// </summary>
		private void loadCboB(float min, float max, float l)
		{
			this.cboB.BeginUpdate();
			this.cboB.Items.Clear();
			if (l > min)
			{
				this.cboB.Items.Add(min);
			}
			else
			{
				this.cboB.Items.Add(l);
			}
			if (min != max && l >= max)
			{
				this.cboB.Items.Add(max);
			}
			this.cboB.SelectedIndex = 0;
			this.cboB.EndUpdate();
		}

		/// <summary>
		/// The 1x and 2x states offer only the full length l as thread length.
		/// </summary>
		private void loadCboBST(float l)
		{
			this.cboB.BeginUpdate();
			this.cboB.Items.Clear();
			this.cboB.Items.Add(l);
			this.cboB.SelectedIndex = 0;
			this.cboB.EndUpdate();
		}

		/// <summary>
		/// The 3x family offers 0.6 of the length, plus the full length when it is at most 22.
		/// Example: l 20 gives [12, 20]; l 30 gives [18].
		/// </summary>
		private void loadCboBWS(float l)
		{
			this.cboB.BeginUpdate();
			this.cboB.Items.Clear();
			this.cboB.Items.Add(6f * l / 10f);
			if (l <= 22f)
			{
				this.cboB.Items.Add(l);
			}
			this.cboB.SelectedIndex = 0;
			this.cboB.EndUpdate();
		}

		/// <summary>
		/// Drops the fractional part only for whole numbers. Example: 6.0 gives "6", 2.5 gives
		/// "2.5".
		/// </summary>
		private string convertFloatToString(float value)
		{
			if ((int)value < value)
			{
				return value.ToString();
			}
			return ((int)value).ToString();
		}

		/// <summary>
		/// Composes the designation shown in screwISO from diameter, pitch, length and thread
		/// length, in an order that depends on the family. Example for state 1, d 4, second pitch
		/// 0.5, l 20 and first thread length: the ID_SCREW_NAME prefix, then "4 X 0.5 - 6g X 20",
		/// then number_ISO[0]. It can run while cboP is still empty, so pitch stays empty when cboP
		/// has no selection.
		/// </summary>
		private void nameScrew()
		{
			int selectedIndex = this.cboB.SelectedIndex;
			int selectedIndex2 = this.cboP.SelectedIndex;
			string pitch = string.Empty;
			if (selectedIndex2 != -1)
			{
				// Items were added as floats and are turned into text and parsed back in the same
				// current culture, so the value round-trips.
				float num = float.Parse(this.cboP.Items[selectedIndex2].ToString());
				pitch = this.convertFloatToString(num);
			}
			float num2 = float.Parse(this.cboD.SelectedItem.ToString());
			float num3 = float.Parse(this.cboL.SelectedItem.ToString());
			float num4 = float.Parse(this.cboB.Items[selectedIndex].ToString());
			string diameter = this.convertFloatToString(num2);
			string length = this.convertFloatToString(num3);
			string threadLength = this.convertFloatToString(num4);
			this.stri = Properties.Strings.ID_SCREW_NAME + diameter;
			// Head codes 1 to 5: pitch only when the second one is chosen, then "- 6g X length",
			// then the thread length only when the second choice is chosen.
			if (this._state < 6)
			{
				if (selectedIndex2 == 1)
				{
					this.stri = this.stri + " X " + pitch;
				}
				this.stri = this.stri + " - 6g X " + length;
				if (selectedIndex == 1)
				{
					this.stri = this.stri + " - " + threadLength;
				}
			}
			// Head type 6 puts the tolerance after the pitch and never writes the thread length.
			if (this._state == 6)
			{
				if (selectedIndex2 == 1)
				{
					this.stri = this.stri + " X " + pitch + " - 6g";
				}
				this.stri = this.stri + " X " + length;
			}
			// The 3x family replaces the whole prefix with ID_WSCREW plus "1" or "2" from the
			// thread-length choice, then "- d X l".
			if (this._state > 30)
			{
				this.stri = Properties.Strings.ID_WSCREW;
				if (selectedIndex == 1)
				{
					this.stri += "2";
				}
				else
				{
					this.stri += "1";
				}
				Screw1Form screw1Form = this;
				screw1Form.stri = string.Concat(new object[] { screw1Form.stri, " - ", diameter, " X ", length });
			}
			// 1x and 2x codes write the pitch, when the second is chosen, before repeating the
			// diameter, then the length.
			if (this._state > 10 && this._state < 30)
			{
				if (selectedIndex2 == 1)
				{
					Screw1Form screw1Form2 = this;
					screw1Form2.stri = string.Concat(new object[] { screw1Form2.stri, " X ", pitch, ", ", diameter });
				}
				this.stri = this.stri + " X " + length;
			}
			// Appends the number suffix, with the same index per state as the loaders use for the
			// type label: for example 3 uses 3 and 4 uses 2.
			int state = this._state;
			switch (state)
			{
			case 1:
			{
				this.stri += this.mD.number_ISO[0];
				break;
			}
			case 2:
			{
				this.stri += this.mD.number_ISO[1];
				break;
			}
			case 3:
			{
				this.stri += this.mD.number_ISO[3];
				break;
			}
			case 4:
			{
				this.stri += this.mD.number_ISO[2];
				break;
			}
			case 5:
			{
				this.stri += this.mD.number_ISO[4];
				break;
			}
			case 6:
			{
				this.stri += this.mD.number_ISO[11];
				break;
			}
			default:
			{
				switch (state)
				{
				case 12:
				{
					this.stri += this.mD.number_ISO[5];
					break;
				}
				case 13:
				{
					this.stri += this.mD.number_ISO[9];
					break;
				}
				case 14:
				{
					this.stri += this.mD.number_ISO[7];
					break;
				}
				default:
				{
					switch (state)
					{
					case 22:
					{
						this.stri += this.mD.number_ISO[6];
						break;
					}
					case 23:
					{
						this.stri += this.mD.number_ISO[10];
						break;
					}
					case 24:
					{
						this.stri += this.mD.number_ISO[8];
						break;
					}
					default:
					{
						switch (state)
						{
						case 32:
						{
							this.stri += this.mD.number_ISO[12];
							break;
						}
						case 33:
						{
							this.stri += this.mD.number_ISO[14];
							break;
						}
						case 34:
						{
							this.stri += this.mD.number_ISO[13];
							break;
						}
						}
						break;
					}
					}
					break;
				}
				}
				break;
			}
			}
			this.screwISO.Text = this.stri;
		}

		/// <summary>
		/// Rebuilds the thread-length choices for the chosen length. The guard skips this while
		/// either box has no selection, as during a reload. Head type 6 passes the same value as
		/// min and max, so loadCboB gives it one item. The designation is refreshed afterwards in
		/// every case.
		/// </summary>
		private void cboL_selectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.cboD.SelectedIndex;
			int selectedIndex2 = this.cboL.SelectedIndex;
			if (selectedIndex2 >= 0 && selectedIndex >= 0)
			{
				switch (this._state)
				{
				case 1:
				{
					this.loadCboB(this.mD.gOS[selectedIndex].carvingFirst, this.mD.gOS[selectedIndex].carvingSecond, this.mD.gOS[selectedIndex].lC[selectedIndex2]);
					break;
				}
				case 2:
				{
					this.loadCboB(this.mD.gOS[selectedIndex].carvingFirst, this.mD.gOS[selectedIndex].carvingSecond, this.mD.gOS[selectedIndex].lSC[selectedIndex2]);
					break;
				}
				case 3:
				{
					this.loadCboB(this.mD.gOS[selectedIndex].carvingFirst, this.mD.gOS[selectedIndex].carvingSecond, this.mD.gOS[selectedIndex].lH[selectedIndex2]);
					break;
				}
				case 4:
				{
					this.loadCboB(this.mD.gOS[selectedIndex].carvingFirst, this.mD.gOS[selectedIndex].carvingSecond, this.mD.gOS[selectedIndex].lSH[selectedIndex2]);
					break;
				}
				case 5:
				{
					this.loadCboB(this.mD.gOS[selectedIndex + 4].carvingFirst, this.mD.gOS[selectedIndex + 4].carvingSecond, this.mD.cCS[selectedIndex].list[selectedIndex2]);
					break;
				}
				case 6:
				{
					this.loadCboB(this.mD.cHHS[selectedIndex].carving, this.mD.cHHS[selectedIndex].carving, this.mD.cHHS[selectedIndex].list[selectedIndex2]);
					break;
				}
				case 12:
				case 13:
				case 14:
				case 22:
				case 23:
				case 24:
				{
					this.loadCboBST(this.mD.sTS[selectedIndex].list[selectedIndex2]);
					break;
				}
				case 32:
				case 33:
				case 34:
				{
					this.loadCboBWS(this.mD.wS[selectedIndex].list[selectedIndex2]);
					break;
				}
				}
			}
			this.nameScrew();
		}

		/// <summary>
		/// A thread-length change only affects the designation.
		/// </summary>
		private void cboB_selectedIndexChanged(object sender, EventArgs e)
		{
			this.nameScrew();
		}

		/// <summary>
		/// A pitch change only affects the designation.
		/// </summary>
		private void cboP_selectedIndexChanged(object sender, EventArgs e)
		{
			this.nameScrew();
		}

		/// <summary>
		/// Acts only when cboK had focus last; then it moves cboD, cboD1 and the enabled optional
		/// boxes to the same row and rebuilds length and pitch.
		/// </summary>
		private void cboK_selectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboClick == 4)
			{
				int selectedIndex = this.cboK.SelectedIndex;
				this.cboD.SelectedIndex = selectedIndex;
				this.cboD1.SelectedIndex = selectedIndex;
				if (this.cboR1.Enabled)
				{
					this.cboR1.SelectedIndex = selectedIndex;
				}
				if (this.cboR.Enabled)
				{
					this.cboR.SelectedIndex = selectedIndex;
				}
				if (this.cboT.Enabled)
				{
					this.cboT.SelectedIndex = selectedIndex;
				}
				this.loadCboL(selectedIndex);
				this.loadCboP();
			}
		}

		/// <summary>
		/// Same as the cboK handler, driven by cboD1 (comboClick 2).
		/// </summary>
		private void cboD1_selectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboClick == 2)
			{
				int selectedIndex = this.cboD1.SelectedIndex;
				this.cboD.SelectedIndex = selectedIndex;
				this.cboK.SelectedIndex = selectedIndex;
				if (this.cboR1.Enabled)
				{
					this.cboR1.SelectedIndex = selectedIndex;
				}
				if (this.cboR.Enabled)
				{
					this.cboR.SelectedIndex = selectedIndex;
				}
				if (this.cboT.Enabled)
				{
					this.cboT.SelectedIndex = selectedIndex;
				}
				this.loadCboL(selectedIndex);
				this.loadCboP();
			}
		}

		/// <summary>
		/// Enter handlers: record which size box has focus, so only that box's change spreads to
		/// the others.
		/// </summary>
		private void cboD_click(object sender, EventArgs e)
		{
			this.comboClick = 1;
		}

		private void cboD1_click(object sender, EventArgs e)
		{
			this.comboClick = 2;
		}

		private void cboR1_click(object sender, EventArgs e)
		{
			this.comboClick = 3;
		}

		private void cboK_click(object sender, EventArgs e)
		{
			this.comboClick = 4;
		}

		private void cboR_click(object sender, EventArgs e)
		{
			this.comboClick = 5;
		}

		private void cboT_click(object sender, EventArgs e)
		{
			this.comboClick = 6;
		}

		/// <summary>
		/// Driven by cboR1; cboR is not synced here, since cboSet never enables cboR1 and cboR
		/// together.
		/// </summary>
		private void cboR1_selectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboClick == 3)
			{
				int selectedIndex = this.cboR1.SelectedIndex;
				this.cboD.SelectedIndex = selectedIndex;
				this.cboD1.SelectedIndex = selectedIndex;
				this.cboK.SelectedIndex = selectedIndex;
				if (this.cboT.Enabled)
				{
					this.cboT.SelectedIndex = selectedIndex;
				}
				this.loadCboL(selectedIndex);
				this.loadCboP();
			}
		}

		/// <summary>
		/// Driven by cboR, which is enabled only for head type 5, where cboR1 and cboT are
		/// disabled.
		/// </summary>
		private void cboR_selectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboClick == 5)
			{
				int selectedIndex = this.cboR.SelectedIndex;
				this.cboD.SelectedIndex = selectedIndex;
				this.cboD1.SelectedIndex = selectedIndex;
				this.cboK.SelectedIndex = selectedIndex;
				this.loadCboL(selectedIndex);
				this.loadCboP();
			}
		}

		/// <summary>
		/// Driven by cboT. cboR1 is set unconditionally: every cboSet call that enables cboT also
		/// enables cboR1.
		/// </summary>
		private void cboT_selectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboClick == 6)
			{
				int selectedIndex = this.cboT.SelectedIndex;
				this.cboD.SelectedIndex = selectedIndex;
				this.cboD1.SelectedIndex = selectedIndex;
				this.cboK.SelectedIndex = selectedIndex;
				this.cboR1.SelectedIndex = selectedIndex;
				this.loadCboL(selectedIndex);
				this.loadCboP();
			}
		}

		/// <summary>
		/// Mirror of readAppINI and setType: the same keys and the same inverted checkboxes. _state
		/// and the four size indices are stored so setType can replay the choice. Only the insert
		/// and show-on-drawing buttons call it.
		/// </summary>
		private void OnSaveINI()
		{
			if (this.rButMain.Checked)
			{
				BoltSettings.Default.S_B_representation = 1;
			}
			else if (this.rButSide.Checked)
			{
				BoltSettings.Default.S_B_representation = 2;
			}
			else if (this.rButTop.Checked)
			{
				BoltSettings.Default.S_B_representation = 3;
			}
			else if (this.rButHead.Checked)
			{
				BoltSettings.Default.S_B_representation = 4;
			}
			BoltSettings.Default.S_B_scale = this.cboScale.SelectedIndex;
			BoltSettings.Default.S_B_angle = this.angle;
			BoltSettings.Default.S_B_stepAngle = this.step;
			BoltSettings.Default.S_B_drawInvisibleLine = this.chBoxDrawHL.Checked;
			BoltSettings.Default.drawAxes = this.chBoxDrawAxes.Checked;
			BoltSettings.Default.S_B_lineWidth = this.lineWidth;
			BoltSettings.Default.S_B_invisibleLineWidth = this.hLineWidth;
			BoltSettings.Default.S_B_dashedLineDetail = this.dashedDetail;
			BoltSettings.Default.S_B_dashdotLineDetail = this.dashdotDetail;
			BoltSettings.Default.S_B_autoWidth = !this.chBoxLineWidth.Checked;
			BoltSettings.Default.S_B_autoDetail = !this.chBoxLen.Checked;
			BoltSettings.Default.S_B_screwColor = this.btnScrewColor.ColorNumber;
			BoltSettings.Default.S_B_axesColor = this.btnAxesColor.ColorNumber;
			BoltSettings.Default.IniState = this._state;
			BoltSettings.Default.diameterNumber = this.cboD.SelectedIndex;
			BoltSettings.Default.lengthNumber = this.cboL.SelectedIndex;
			BoltSettings.Default.cStepNumber = this.cboP.SelectedIndex;
			BoltSettings.Default.cLengthNumber = this.cboB.SelectedIndex;
			BoltSettings.Default.nameBlock = this.chBoxName.Checked;
			BoltSettings.Default.Save();
		}

		/// <summary>
		/// Draws the chosen screw at the origin and returns the id of the single group holding it.
		/// Thread values come from the boxes; head dimensions come from the tables by the cboD row.
		/// Line widths and dash scales are set, the head drawn per state and the thread for main
		/// and side views. Then axes are added, the group built, scaled and rotated, and the base
		/// point set.
		/// </summary>
		public int[] CreateObjects()
		{
			// Parses the shown texts. Every listed box must have a selection; cboT is read only
			// when it is enabled.
			double d = drarebex.DigitalParser.ParseDouble(this.cboD.SelectedItem.ToString());
			double l = drarebex.DigitalParser.ParseDouble(this.cboL.SelectedItem.ToString());
			double b = drarebex.DigitalParser.ParseDouble(this.cboB.SelectedItem.ToString());
			double p = drarebex.DigitalParser.ParseDouble(this.cboP.SelectedItem.ToString());
			double d1 = drarebex.DigitalParser.ParseDouble(this.cboD1.SelectedItem.ToString());
			double k = drarebex.DigitalParser.ParseDouble(this.cboK.SelectedItem.ToString());
			// Stays 0 unless cboT is enabled (head code 4 and its variants); it only lengthens the
			// axis.
			double t = 0.0;
			if (this.cboT.Enabled)
			{
				t = drarebex.DigitalParser.ParseDouble(this.cboT.SelectedItem.ToString());
			}
			// The group is named only when chBoxName is checked; otherwise it gets an empty name.
			string text = string.Empty;
			if (this.chBoxName.Checked)
			{
				text = this.screwISO.Text;
			}
			double num8 = 0.0;
			double num9 = 0.0;
			// The scale ratio is applied by bCAD.scale at the end, so the overhang limits below
			// divide by it to stay fixed in scaled units.
			double scale = this.returnScale();
			int projection = 1;
			int representation = 0;
			int selectedIndex = this.cboD.SelectedIndex;
			double num13;
			double num14;
			// Manual widths come from the edit boxes. The automatic outline is d / 10 times the
			// scale, capped at 1, and the hidden line is half of it. Example: d 8 at 1 : 2 gives
			// 0.4 and 0.2; d 12 at 1 : 1 gives 1.2, capped to 1.0 and 0.5.
			if (this.chBoxLineWidth.Checked)
			{
				num13 = this.lineWidth;
				num14 = this.hLineWidth;
			}
			else
			{
				num13 = d / 10.0 * scale;
				num13 = ((num13 > 1.0) ? 1.0 : num13);
				num14 = num13 / 2.0;
			}
			// Colours are read from BoltSettings, which the closing button saved just before, not
			// from the colour buttons.
			Carving carving = new Carving(num13, num14, BoltSettings.Default.S_B_screwColor);
			Heads heads = new Heads(num13, num14, BoltSettings.Default.S_B_screwColor);
			// The axes object gets width 0 and the hidden-line width, in the axes colour.
			DrawObject drawObject = new DrawObject(0.0, num14, BoltSettings.Default.S_B_axesColor);
			drawObject.setScale(scale);
			// Manual dash detail: the default 5 gives 2.0 for outlines and about 0.79 for axes.
			// Small results (d times scale under 6) get fixed 0.3 and 1.0. Otherwise setScale is
			// not called and the drawers keep their own settings.
			if (this.chBoxLen.Checked)
			{
				carving.setScale(this.dashedDetail / 2.5);
				heads.setScale(this.dashedDetail / 2.5);
				drawObject.setLineScale(this.dashdotDetail / 6.3);
			}
			else if (d * scale < 6.0)
			{
				carving.setScale(0.3);
				heads.setScale(0.3);
				drawObject.setLineScale(1.0);
			}
			// representation is the view code, and projection is passed to the head and thread
			// drawers. Axes add 40, so the switch below sees 1, 10, 20, 30 or 41, 50, 60, 70.
			if (this.rButMain.Checked)
			{
				representation = 1;
				projection = 1;
			}
			if (this.rButHead.Checked)
			{
				representation = 10;
				projection = 1;
			}
			if (this.rButSide.Checked)
			{
				representation = 20;
				projection = 2;
			}
			if (this.rButTop.Checked)
			{
				representation = 30;
				projection = 3;
			}
			if (this.chBoxDrawAxes.Checked)
			{
				representation += 40;
			}
			// With hidden lines off, the head and thread drawers both skip them.
			if (!this.chBoxDrawHL.Checked)
			{
				heads.setDrawHiddenLine(false);
				carving.setDrawHiddenLine(false);
			}
			// Drawing origin; heads, thread and axes are placed relative to it, and it is the
			// centre for scaling and rotation.
			double[] array = new double[]
			{
				0.0,
				0.0,
				0.0
			};
			// Head drawing per state. 1x and 2x take head sizes from the gOS row given by sTS.pos.
			// The 3x family takes head sizes from wS, but b and the last value from the gOS row
			// three further on. State 32 uses the mean of r1 and r2 as the head radius.
			int state = this._state;
			switch (state)
			{
			case 1:
			{
				heads.drawCheeseHeadA(array, (double)this.mD.gOS[selectedIndex].bD, (double)this.mD.gOS[selectedIndex].k, (double)this.mD.gOS[selectedIndex].b, (double)this.mD.gOS[selectedIndex].hC, projection);
				break;
			}
			case 2:
			{
				heads.drawHalfRoundedHeadB(array, (double)this.mD.gOS[selectedIndex].bD, (double)this.mD.gOS[selectedIndex].k1, (double)this.mD.gOS[selectedIndex].r1, (double)this.mD.gOS[selectedIndex].b, (double)this.mD.gOS[selectedIndex].hSC, projection);
				break;
			}
			case 3:
			{
				heads.drawCountersunkHead(array, (double)this.mD.gOS[selectedIndex].bD1, (double)this.mD.gOS[selectedIndex].k2, (double)this.mD.gOS[selectedIndex].d, (double)this.mD.gOS[selectedIndex].b, (double)this.mD.gOS[selectedIndex].hH, projection);
				break;
			}
			case 4:
			{
				heads.drawRaisedCountersunkHead(array, (double)this.mD.gOS[selectedIndex].bD1, (double)this.mD.gOS[selectedIndex].k2, (double)this.mD.gOS[selectedIndex].d, (double)this.mD.gOS[selectedIndex].r2, (double)this.mD.gOS[selectedIndex].b, (double)this.mD.gOS[selectedIndex].hSH, projection);
				break;
			}
			case 5:
			{
				int pos = this.mD.cCS[selectedIndex].pos;
				heads.drawRoundedOffPanHead(array, (double)this.mD.gOS[pos].bD, (double)this.mD.gOS[pos].k, (double)this.mD.gOS[pos].b, (double)this.mD.gOS[pos].hSC, (double)this.mD.cCS[selectedIndex].r, projection);
				break;
			}
			case 6:
			{
				heads.drawCheeseHexagonSocketHead(array, (double)this.mD.cHHS[selectedIndex].d1, (double)this.mD.cHHS[selectedIndex].k, (double)this.mD.cHHS[selectedIndex].d2, (double)this.mD.cHHS[selectedIndex].s, (double)this.mD.cHHS[selectedIndex].d3, (double)this.mD.cHHS[selectedIndex].h, projection);
				break;
			}
			default:
			{
				switch (state)
				{
				case 12:
				case 22:
				{
					int pos = this.mD.sTS[selectedIndex].pos;
					heads.drawHalfRoundedHeadB(array, (double)this.mD.gOS[pos].bD, (double)this.mD.gOS[pos].k1, (double)this.mD.gOS[pos].r1, (double)this.mD.gOS[pos].b, (double)this.mD.gOS[pos].hSC, projection);
					break;
				}
				default:
				{
					switch (state)
					{
					case 13:
					case 23:
					{
						int pos = this.mD.sTS[selectedIndex].pos;
						heads.drawCountersunkHead(array, (double)this.mD.gOS[pos].bD1, (double)this.mD.gOS[pos].k2, (double)this.mD.gOS[pos].d, (double)this.mD.gOS[pos].b, (double)this.mD.gOS[pos].hH, projection);
						break;
					}
					default:
					{
						switch (state)
						{
						case 14:
						case 24:
						{
							int pos = this.mD.sTS[selectedIndex].pos;
							heads.drawRaisedCountersunkHead(array, (double)this.mD.gOS[pos].bD1, (double)this.mD.gOS[pos].k2, (double)this.mD.gOS[pos].d, (double)this.mD.gOS[pos].r2, (double)this.mD.gOS[pos].b, (double)this.mD.gOS[pos].hSH, projection);
							break;
						}
						default:
						{
							switch (state)
							{
							case 32:
							{
								heads.drawHalfRoundedHeadB(array, (double)this.mD.wS[selectedIndex].bD1, (double)this.mD.wS[selectedIndex].k1, (double)((this.mD.wS[selectedIndex].r1 + this.mD.wS[selectedIndex].r2) / 2f), (double)this.mD.gOS[selectedIndex + 3].b, (double)this.mD.gOS[selectedIndex + 3].hSC, projection);
								break;
							}
							case 33:
							{
								heads.drawCountersunkHead(array, (double)this.mD.wS[selectedIndex].bD2, (double)this.mD.wS[selectedIndex].k2, (double)this.mD.wS[selectedIndex].d, (double)this.mD.gOS[selectedIndex + 3].b, (double)this.mD.gOS[selectedIndex + 3].hH, projection);
								break;
							}
							case 34:
							{
								heads.drawRaisedCountersunkHead(array, (double)this.mD.wS[selectedIndex].bD2, (double)this.mD.wS[selectedIndex].k2, (double)this.mD.wS[selectedIndex].d, (double)this.mD.wS[selectedIndex].r3, (double)this.mD.gOS[selectedIndex + 3].b, (double)this.mD.gOS[selectedIndex + 3].hSH, projection);
								break;
							}
							}
							break;
						}
						}
						break;
					}
					}
					break;
				}
				}
				break;
			}
			}
			// The thread is drawn only in the main and side views; the head and top views show the
			// head alone.
			if (this.rButMain.Checked || this.rButSide.Checked)
			{
				int state2 = this._state;
				switch (state2)
				{
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				{
					// For head codes the inner thread diameter is d - 2p. Example d 6, p 1: 4.
					carving.drawCarvingA(array, d, d - 2.0 * p, l, b, p, p, 1);
					break;
				}
				default:
				{
					switch (state2)
					{
					case 12:
					case 13:
					case 14:
					{
						// Variants 12 to 14 draw with inner diameter d / 2, tip length l1 and
						// chamfer (d - d1) / 2 from the sTS row.
						num8 = this.mD.sTS[selectedIndex].l1;
						num9 = this.mD.sTS[selectedIndex].d1;
						carving.drawCarvingA(array, d, d / 2.0, l, b, num8, (d - num9) / 2.0, 1);
						break;
					}
					default:
					{
						switch (state2)
						{
						case 22:
						case 23:
						case 24:
						{
							// Variants 22 to 24 use inner diameter 0 and twice the tip length l1.
							num8 = this.mD.sTS[selectedIndex].l1;
							num9 = this.mD.sTS[selectedIndex].d1;
							carving.drawCarvingA(array, d, 0.0, l, b, 2.0 * num8, (d - num9) / 2.0, 1);
							break;
						}
						default:
						{
							switch (state2)
							{
							case 32:
							case 33:
							case 34:
							{
								// The 3x family uses a separate thread drawer with diameter d2
								// from the wS row.
								num9 = this.mD.wS[selectedIndex].d2;
								carving.drawCarvingG(array, d, num9, l, b, 1);
								break;
							}
							}
							break;
						}
						}
						break;
					}
					}
					break;
				}
				}
			}
			// One id: the group that makeNamedGroup builds from the parts below.
			int[] array2 = new int[1];
			double overhang = 0.0;
			// Copy of the origin, so moving the axis start does not move the scaling and rotation
			// centre.
			double[] array3 = new double[]
			{
				array[0],
				array[1],
				array[2]
			};
			// The sum of view and axes codes picks the parts. 1 and 20 group head and thread, 10
			// and 30 the head alone; 41 and 60 add a Y axis along the whole screw, 50 a short axis
			// over the head, 70 crossing axes.
			int num16 = representation;
			switch (num16)
			{
			case 1:
			{
				array2[0] = drawObject.makeNamedGroup(heads.getID(), carving.getID(), text);
				break;
			}
			case 10:
			{
				array2[0] = drawObject.makeNamedGroup(heads.getID(), text);
				break;
			}
			case 20:
			{
				array2[0] = drawObject.makeNamedGroup(heads.getID(), carving.getID(), text);
				break;
			}
			case 30:
			{
				array2[0] = drawObject.makeNamedGroup(heads.getID(), text);
				break;
			}
			default:
			{
				switch (num16)
				{
				case 41:
				{
					// Axis overhang is a tenth of the total length, at most 5 after scaling.
					// Example l + k + t = 30 at 1 : 1: 3, so the axis starts at y = -(3 + l) and
					// is 36 long. A total of 80 caps the overhang at 5.
					overhang = (((l + k + t) * 0.1f > 5.0 / scale) ? (5.0 / scale) : ((l + k + t) * 0.1f));
					array3[1] = array3[1] - (overhang + l);
					drawObject.drawYAxis(array3, l + k + t + 2.0 * overhang);
					array2[0] = drawObject.makeNamedGroup(heads.getID(), carving.getID(), drawObject.getID(), text);
					break;
				}
				case 50:
				{
					// The head-only axis overhangs by 0.3 of k + t, at most 3 after scaling,
					// starting just below the origin.
					overhang = (((k + t) * 0.3f > 3.0 / scale) ? (3.0 / scale) : ((k + t) * 0.3f));
					array3[1] -= overhang;
					drawObject.drawYAxis(array3, k + t + 2.0 * overhang);
					array2[0] = drawObject.makeNamedGroup(heads.getID(), drawObject.getID(), text);
					break;
				}
				case 60:
				{
					overhang = (((l + k + t) * 0.1f > 5.0 / scale) ? (5.0 / scale) : ((l + k + t) * 0.1f));
					array3[1] = array3[1] - (overhang + l);
					drawObject.drawYAxis(array3, l + k + t + 2.0 * overhang);
					array2[0] = drawObject.makeNamedGroup(heads.getID(), carving.getID(), drawObject.getID(), text);
					break;
				}
				case 70:
				{
					// Cross-axis half-length is 1.2 times D, but no more than D plus 10 scaled
					// units. Example D 10 at 1 : 1: 12 against 20, so 12.
					overhang = ((d1 * 1.2f > d1 + 10.0 / scale) ? (d1 + 10.0 / scale) : (d1 * 1.2f));
					drawObject.drawCrossAxes(array, overhang);
					array2[0] = drawObject.makeNamedGroup(heads.getID(), drawObject.getID(), text);
					break;
				}
				}
				break;
			}
			}
			// Marks the named group with the one-byte block under guid.
			if (this.chBoxName.Checked)
			{
				bCAD.setObjectData(array2[0], this.guid, new byte[1]);
			}
			// A second point 30 units along Z, so the rotation axis passes through the origin
			// perpendicular to the drawing plane.
			double[] other = new double[]
			{
				array[0],
				array[1],
				array[2] + 30.0
			};
			// Scales in X and Y only, then rotates by the angle in radians: 90 degrees gives π /
			// 2.
			bCAD.scale(array2, false, array, scale, scale, 1.0);
			bCAD.rotate(array2, false, array, other, this.angle * Math.PI / 180.0);
			// The base point is the origin, which bCAD.scale and bCAD.rotate left in place.
			this.BasePointsSetList = new PointsLayersList(new drarebex.geom.g3D.Point(array), false);
			return array2;
		}

		/// <summary>
		/// Sets the result before closing so a modal caller reads it after ShowDialog returns.
		/// </summary>
		private void CloseForm(DialogResult result)
		{
			base.DialogResult = result;
			base.Close();
		}

		/// <summary>
		/// Settings are saved before closing, because CreateObjects reads colours from
		/// BoltSettings.
		/// </summary>
		private void butFinish_click(object sender, EventArgs e)
		{
			this.OnSaveINI();
			this.CloseForm(DialogResult.OK);
		}

		/// <summary>
		/// Rotates the 22 sketch points by the current angle and draws them on picPreview. Each
		/// point turns about (44, 32) and is shifted 12 pixels down, centring the 88-pixel panel.
		/// The angle is negated because screen Y grows downward. Example at angle 0: (41, 5)
		/// becomes (41, 17).
		/// </summary>
		public void drawPreview()
		{
			double radians = -this.angle * 0.017453292519943295;
			double cos = Math.Cos(radians);
			double sin = Math.Sin(radians);
			for (int i = 0; i < 22; i++)
			{
				this.cSP[i].X = (int)Round.roundDouble((double)(this.sP[i].X - 44) * cos - (double)(this.sP[i].Y - 32) * sin + 44.0);
				this.cSP[i].Y = (int)Round.roundDouble((double)(this.sP[i].X - 44) * sin + (double)(this.sP[i].Y - 32) * cos + 44.0);
			}
			SolidBrush solidBrush = new SolidBrush(Color.White);
			// Draws through a Graphics created on demand, because the angle handlers call this
			// outside a Paint event.
			Graphics graphics = this.picPreview.CreateGraphics();
			graphics.FillRectangle(solidBrush, this.picPreview.ClientRectangle);
			Pen pen = new Pen(Color.Black);
			// Segments 0-3 form one open outline, 4-7 a closed rectangle, 8-13 a polyline closed
			// by 9-12, 14-17 two separate lines, and 18-21 link corners 4 and 7 to 0 and 3.
			graphics.DrawLine(pen, this.cSP[0], this.cSP[1]);
			graphics.DrawLine(pen, this.cSP[1], this.cSP[2]);
			graphics.DrawLine(pen, this.cSP[2], this.cSP[3]);
			graphics.DrawLine(pen, this.cSP[4], this.cSP[5]);
			graphics.DrawLine(pen, this.cSP[5], this.cSP[6]);
			graphics.DrawLine(pen, this.cSP[6], this.cSP[7]);
			graphics.DrawLine(pen, this.cSP[7], this.cSP[4]);
			graphics.DrawLine(pen, this.cSP[8], this.cSP[9]);
			graphics.DrawLine(pen, this.cSP[9], this.cSP[10]);
			graphics.DrawLine(pen, this.cSP[10], this.cSP[11]);
			graphics.DrawLine(pen, this.cSP[11], this.cSP[12]);
			graphics.DrawLine(pen, this.cSP[12], this.cSP[13]);
			graphics.DrawLine(pen, this.cSP[14], this.cSP[15]);
			graphics.DrawLine(pen, this.cSP[16], this.cSP[17]);
			graphics.DrawLine(pen, this.cSP[9], this.cSP[12]);
			graphics.DrawLine(pen, this.cSP[4], this.cSP[18]);
			graphics.DrawLine(pen, this.cSP[18], this.cSP[19]);
			graphics.DrawLine(pen, this.cSP[19], this.cSP[0]);
			graphics.DrawLine(pen, this.cSP[7], this.cSP[20]);
			graphics.DrawLine(pen, this.cSP[20], this.cSP[21]);
			graphics.DrawLine(pen, this.cSP[21], this.cSP[3]);
			graphics.Dispose();
		}

		/// <summary>
		/// Brings an angle back into -180..180. Example 370: the first branch gives 370 - 720 =
		/// -350, the second adds 360, giving 10. 540 gives -180 and -190 gives 170. It also redraws
		/// the preview from the field, which may still hold the old value; the rotation is the same
		/// because they differ by whole turns.
		/// </summary>
		private double angleConvert(double angle)
		{
			if (angle >= 180.0)
			{
				angle -= (int)(angle / 360.0 + 1.0) * 360;
			}
			if (angle < -180.0)
			{
				angle += (double)(360 + (int)(angle / 360.0 + 1.0) * 360);
			}
			this.drawPreview();
			this.edtAngle.Lines = new string[]
			{
				angle.ToString()
			};
			return angle;
		}

		/// <summary>
		/// Refreshes the boxes, subtracts one step and normalises. Example: angle 0, step 5 gives
		/// -5.
		/// </summary>
		private void picAngleDown_click(object sender, EventArgs e)
		{
			this.toEdit();
			this.angle -= this.step;
			this.angle = this.angleConvert(this.angle);
		}

		/// <summary>
		/// Resets the angle to 0; both small angle pictures are wired here.
		/// </summary>
		private void picBoxA1_click(object sender, EventArgs e)
		{
			this.angle = 0.0;
			this.toEdit();
			this.drawPreview();
		}

		/// <summary>
		/// Adds one step and normalises. Example: 178 plus 5 gives 183, shown as -177.
		/// </summary>
		private void picAngleUp_click(object sender, EventArgs e)
		{
			this.toEdit();
			this.angle += this.step;
			this.angle = this.angleConvert(this.angle);
		}

		/// <summary>
		/// Saves settings and closes with Retry, which the caller can tell apart from OK.
		/// </summary>
		private void butOnDraw_click(object sender, EventArgs e)
		{
			this.OnSaveINI();
			this.CloseForm(DialogResult.Retry);
		}

		/// <summary>
		/// Dash-length boxes are editable only when manual dash detail is chosen.
		/// </summary>
		private void chBoxLen_checkStateChanged(object source, EventArgs e)
		{
			if (this.chBoxLen.Checked)
			{
				this.edtDashDotL.Enabled = true;
				this.edtDashedL.Enabled = true;
				return;
			}
			this.edtDashDotL.Enabled = false;
			this.edtDashedL.Enabled = false;
		}

		/// <summary>
		/// Width boxes are editable only when manual widths are chosen.
		/// </summary>
		private void chBoxLineWidth_checkStateChanged(object source, EventArgs e)
		{
			if (this.chBoxLineWidth.Checked)
			{
				this.edtLW.Enabled = true;
				this.edtHLW.Enabled = true;
				return;
			}
			this.edtLW.Enabled = false;
			this.edtHLW.Enabled = false;
		}

		/// <summary>
		/// Evaluates the box text with ArithmeticParser, where NaN means failure. On success the
		/// value goes into the field passed by ref and all boxes are refreshed. On failure focus
		/// stays in the box with the text selected and the error is shown. No range check is made,
		/// so zero or negative values are kept.
		/// </summary>
		private void edtLeave(TextBox edt, ref double val, string error)
		{
			string text = string.Empty;
			string text2 = edt.Text;
			ArithmeticParser arithmeticParser = new ArithmeticParser();
			double num = arithmeticParser.Parse(text2);
			if (!double.IsNaN(num))
			{
				val = num;
				this.toEdit();
			}
			else
			{
				this.ActiveControl = edt;
				edt.SelectAll();
				text = error;
			}
			// An empty message clears a previous error on this box.
			this.errorProvider.SetError(edt, text);
		}

		private void edtHLW_leave(object source, EventArgs e)
		{
			this.edtLeave(this.edtHLW, ref this.hLineWidth, this.ENTER_HIGH_S);
		}

		private void edtLW_leave(object source, EventArgs e)
		{
			this.edtLeave(this.edtLW, ref this.lineWidth, this.ENTER_HIGH_S);
		}

		private void edtStep_leave(object source, EventArgs e)
		{
			this.edtLeave(this.edtStep, ref this.step, this.ENTER_VAL_S);
		}

		/// <summary>
		/// Normalises only when the parse succeeded, which it detects from the error provider text
		/// just set by edtLeave.
		/// </summary>
		private void edtAngle_leave(object source, EventArgs e)
		{
			this.edtLeave(this.edtAngle, ref this.angle, this.ENTER_VAL_S);
			string error = this.errorProvider.GetError(this.edtAngle);
			if (error.Length == 0)
			{
				this.angle = this.angleConvert(this.angle);
				this.toEdit();
			}
		}

		private void edtDashedL_leave(object source, EventArgs e)
		{
			this.edtLeave(this.edtDashedL, ref this.dashedDetail, this.ENTER_HIGH_S);
		}

		private void edtDashDotL_leave(object source, EventArgs e)
		{
			this.edtLeave(this.edtDashDotL, ref this.dashdotDetail, this.ENTER_HIGH_S);
		}

		/// <summary>
		/// Repaints the preview whenever the panel is invalidated.
		/// </summary>
		private void picPreview_paint(object source, PaintEventArgs e)
		{
			this.drawPreview();
		}
	}
}

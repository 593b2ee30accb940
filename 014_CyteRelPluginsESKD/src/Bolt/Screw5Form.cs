/*
 * Dialog for choosing a captive screw's head type, size and drawing options, and then building the
 * screw as a grouped drawing object. The twelve head types are coded by _state (1–12). A type
 * button or menu item loads that type's size tables from mD into the parameter combo boxes, and
 * their selected indices are kept in step so that every column refers to one size row. Types below
 * 10 read rows from mD.uLSS and types 10–12 read rows from mD.uLS. The constructor reads settings
 * from BoltSettings, and OnSaveINI writes them back before the form closes with OK or Retry.
 * CreateObjects reads the current selections, draws the head, the thread and optional axes, and
 * returns the group id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using bCAD_Controls;
using drarebex.geom.g3D;
using drarebex.sys;
using drarebex.ui;
using drarebex.util;
using drarebex.util.editor;
using CyteRel.Plugins.ESKD.smp;
using CyteRel.WinApp;
using CyteRel.Works.Core;
using Point = System.Drawing.Point;

namespace CyteRel.Plugins.ESKD.Bolt
{
	/// <summary>
	/// Modal form whose DialogResult reports how it closed: OK from Вставить, Retry from the
	/// show-on-drawing button, Cancel from Escape. The first two save the settings before closing.
	/// </summary>
	[Obfuscation(Exclude = true)]
	public class Screw5Form : ErrorHandlingForm, ICreateObjectsToInsert, IBinding
	{
		/// <summary>
		/// Size tables for every head type. uLSS rows serve types 1–9 and uLS rows serve types
		/// 10–12; allOK gates all loading in the constructor.
		/// </summary>
		internal Screw5Data mD;
		/// <summary>
		/// Current head type, 1–12, matching rBut1..rBut12. It starts at 1 because rBut1 is checked
		/// in the designer. Each rButN_click reloads data only when this number changes, and
		/// OnSaveINI saves it as S5_State.
		/// </summary>
		internal int _state;
		/// <summary>
		/// Last composed designation, kept equal to lblNameScrew.Text by loadLblNameScrew.
		/// </summary>
		private String stri;
		/// <summary>
		/// Values edited through the text boxes on the parameters tab. edtLeave stores parsed
		/// values here, toEdit writes them back as text, and OnSaveINI persists them.
		/// </summary>
		private double step, dashedDetail, dashdotDetail, lineWidth, hLineWidth;
		/// <summary>
		/// Outline vertices for the preview, in unscaled coordinates around a centre at (44, 32).
		/// The constructor scales them by 1.375 about that centre. For example, (30, 12) becomes
		/// (41, 5): 30·1.375 = 41.25 truncates to 41, and (12 − 32)·1.375 = −27.5 truncates to −27,
		/// plus 32.
		/// </summary>
		private Point[] sP = new Point[]{
			new Point( 30, 12), new Point( 30, 18), new Point( 35, 18), new Point( 35, 12),
			new Point( 19, 23), new Point( 19, 26), new Point( 46, 26), new Point( 46, 23),
			new Point( 25, 26), new Point( 25, 51), new Point( 28, 54), new Point( 37, 54),
			new Point( 40, 51), new Point( 40, 26), new Point( 28, 26), new Point( 28, 54),
			new Point( 37, 26), new Point( 37, 54), new Point( 21, 18), new Point( 28, 13),
			new Point( 44, 18), new Point( 39, 13)};
		/// <summary>
		/// Scratch buffer the same length as sP. drawPreview overwrites it with the rotated copy of
		/// each point in panel coordinates.
		/// </summary>
		private Point[] cSP = new Point[]{
			new Point( 0, 0), new Point( 0, 0), new Point( 0, 0), new Point( 0, 0),
			new Point( 0, 0), new Point( 0, 0), new Point( 0, 0), new Point( 0, 0),
			new Point( 0, 0), new Point( 0, 0), new Point( 0, 0), new Point( 0, 0),
			new Point( 0, 0), new Point( 0, 0), new Point( 0, 0), new Point( 0, 0),
			new Point( 0, 0), new Point( 0, 0), new Point( 0, 0), new Point( 0, 0),
			new Point(0, 0), new Point(0, 0)};
		/// <summary>
		/// Rotation in degrees, used by both the preview and the drawn head. angleConvert brings it
		/// back into −180..180 after the arrow buttons or the angle edit change it.
		/// </summary>
		public double angle;
		[Obfuscation(Exclude = true)]
		private ToolTip toolTip1;

		#region Объекты

		[Obfuscation(Exclude = true)]
		private MenuStrip menuStrip1;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Standart;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St1;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St11;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St12;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St13;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St2;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St3;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St4;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St5;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St6;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St7;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St8;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St9;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St91;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_St92;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Screw;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Sс1;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Sс11;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Sс12;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Sс13;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Sc2;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Sc3;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Sc4;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Sc5;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Sc6;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Sc7;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Sc8;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Sc9;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Sс91;
		[Obfuscation(Exclude = true)]
		private ToolStripMenuItem mnu_Sс92;
		[Obfuscation(Exclude = true)]
		private TabControl tabCtrl;
		[Obfuscation(Exclude = true)]
		private TabPage tabPage1;
		[Obfuscation(Exclude = true)]
		private TabPage tabPage2;
		[Obfuscation(Exclude = true)]
		internal GroupBox groupBox1;
		[Obfuscation(Exclude = true)]
		internal RadioButton rBut2;
		[Obfuscation(Exclude = true)]
		internal RadioButton rBut3;
		[Obfuscation(Exclude = true)]
		internal RadioButton rBut5;
		[Obfuscation(Exclude = true)]
		internal RadioButton rBut6;
		[Obfuscation(Exclude = true)]
		internal RadioButton rBut10;
		[Obfuscation(Exclude = true)]
		internal GroupBox groupBox2;
		[Obfuscation(Exclude = true)]
		internal PictureBox pictureBox13;
		[Obfuscation(Exclude = true)]
		internal PictureBox pictureBox14;
		[Obfuscation(Exclude = true)]
		internal Label label8;
		[Obfuscation(Exclude = true)]
		internal Label label7;
		[Obfuscation(Exclude = true)]
		internal Label label6;
		[Obfuscation(Exclude = true)]
		internal Label label5;
		[Obfuscation(Exclude = true)]
		internal Label label4;
		[Obfuscation(Exclude = true)]
		internal Label label3;
		[Obfuscation(Exclude = true)]
		internal Label label2;
		[Obfuscation(Exclude = true)]
		internal Label label1;
		/// <summary>
		/// The size combo boxes below each hold one column of the same table rows. cboD, cboD1,
		/// cboD2, cboK and, while enabled, cboR and cboT are moved to one shared index; cboL and
		/// cboB are refilled for the selected row.
		/// </summary>
		[Obfuscation(Exclude = true)]
		internal ComboBox cboD2;
		[Obfuscation(Exclude = true)]
		internal ComboBox cboT;
		[Obfuscation(Exclude = true)]
		internal ComboBox cboB;
		[Obfuscation(Exclude = true)]
		internal ComboBox cboR;
		[Obfuscation(Exclude = true)]
		internal ComboBox cboK;
		[Obfuscation(Exclude = true)]
		internal ComboBox cboD1;
		[Obfuscation(Exclude = true)]
		internal ComboBox cboL;
		[Obfuscation(Exclude = true)]
		internal ComboBox cboD;
		[Obfuscation(Exclude = true)]
		internal GroupBox groupBox4;
		[Obfuscation(Exclude = true)]
		internal Label lblNameScrew;
		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxName;
		[Obfuscation(Exclude = true)]
		internal GroupBox groupBox3;
		[Obfuscation(Exclude = true)]
		internal Label lblNameISO;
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
		/// <summary>
		/// Scale list in "a : b" text form. returnScale parses the selected item, and its index is
		/// what is saved as S_B_scale.
		/// </summary>
		[Obfuscation(Exclude = true)]
		internal ComboBox cboScale;
		[Obfuscation(Exclude = true)]
		internal Label label9;
		[Obfuscation(Exclude = true)]
		internal GroupBox grBox4;
		[Obfuscation(Exclude = true)]
		internal GroupBox grBox5;
		[Obfuscation(Exclude = true)]
		internal GroupBox grBox3;
		[Obfuscation(Exclude = true)]
		internal PictureBox picBoxA2;
		[Obfuscation(Exclude = true)]
		internal TextBox edtAngle;
		[Obfuscation(Exclude = true)]
		internal PictureBox picAngleDown;
		[Obfuscation(Exclude = true)]
		internal PictureBox picAngleUp;
		[Obfuscation(Exclude = true)]
		internal PictureBox pictureBox11;
		[Obfuscation(Exclude = true)]
		internal TextBox edtStep;
		[Obfuscation(Exclude = true)]
		internal Label label10;
		[Obfuscation(Exclude = true)]
		internal Panel picPreview;
		[Obfuscation(Exclude = true)]
		internal Button butOnDraw;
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
		internal PictureBox pictureBox15;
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
		internal Button butFinish;
		[Obfuscation(Exclude = true)]
		internal RadioButton rBut1;
		[Obfuscation(Exclude = true)]
		internal RadioButton rBut4;
		[Obfuscation(Exclude = true)]
		internal RadioButton rBut7;
		[Obfuscation(Exclude = true)]
		internal RadioButton rBut8;
		[Obfuscation(Exclude = true)]
		internal RadioButton rBut9;
		[Obfuscation(Exclude = true)]
		internal RadioButton rBut11;
		[Obfuscation(Exclude = true)]
		internal RadioButton rBut12;
		[Obfuscation(Exclude = true)]
		private ColorNumberButton btnScrewColor;
		[Obfuscation(Exclude = true)]
		private ColorNumberButton btnAxesColor;
		[Obfuscation(Exclude = true)]
		private ErrorProvider errorProvider;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Key under which CreateObjects attaches a one-byte data record to the group when the name
		/// option is on.
		/// </summary>
		private readonly Guid guid = StdGuids.StandartEskdGuid;
		/// <summary>
		/// Rebuilt at the end of every CreateObjects call from the insertion origin.
		/// </summary>
		private PointsLayersList m_BasePointsSetList;
		#endregion

		/// <summary>
		/// Disposes the designer container, which owns the tooltip and the error provider, before
		/// the base disposal.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Both menus are wired to the same picBoxN_click handlers as the type
		/// buttons, so a menu pick and a button press take one path. rBut1 and rButHead start
		/// checked, cboR and cboT start disabled, and the six numeric edits hold placeholder text
		/// until toEdit replaces it.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Screw5Form));
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.rBut5 = new System.Windows.Forms.RadioButton();
			this.rBut6 = new System.Windows.Forms.RadioButton();
			this.rBut10 = new System.Windows.Forms.RadioButton();
			this.rBut1 = new System.Windows.Forms.RadioButton();
			this.rBut12 = new System.Windows.Forms.RadioButton();
			this.rBut9 = new System.Windows.Forms.RadioButton();
			this.rBut8 = new System.Windows.Forms.RadioButton();
			this.rBut7 = new System.Windows.Forms.RadioButton();
			this.rBut4 = new System.Windows.Forms.RadioButton();
			this.cboD2 = new System.Windows.Forms.ComboBox();
			this.cboT = new System.Windows.Forms.ComboBox();
			this.cboB = new System.Windows.Forms.ComboBox();
			this.cboR = new System.Windows.Forms.ComboBox();
			this.cboK = new System.Windows.Forms.ComboBox();
			this.cboD1 = new System.Windows.Forms.ComboBox();
			this.cboL = new System.Windows.Forms.ComboBox();
			this.cboD = new System.Windows.Forms.ComboBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mnu_Standart = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St11 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St12 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St13 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St3 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St4 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St5 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St6 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St7 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St8 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St9 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St91 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St92 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Screw = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sс1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sс11 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sс12 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sс13 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sc2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sc3 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sc4 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sc5 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sc6 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sc7 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sc8 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sc9 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sс91 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sс92 = new System.Windows.Forms.ToolStripMenuItem();
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblNameISO = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.chBoxName = new System.Windows.Forms.CheckBox();
			this.lblNameScrew = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.pictureBox13 = new System.Windows.Forms.PictureBox();
			this.pictureBox14 = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rBut2 = new System.Windows.Forms.RadioButton();
			this.rBut3 = new System.Windows.Forms.RadioButton();
			this.rBut11 = new System.Windows.Forms.RadioButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.grBox6 = new System.Windows.Forms.GroupBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.chBoxDrawHL = new System.Windows.Forms.CheckBox();
			this.chBoxDrawAxes = new System.Windows.Forms.CheckBox();
			this.edtDashedL = new System.Windows.Forms.TextBox();
			this.edtDashDotL = new System.Windows.Forms.TextBox();
			this.chBoxLen = new System.Windows.Forms.CheckBox();
			this.pictureBox15 = new System.Windows.Forms.PictureBox();
			this.pictureBox12 = new System.Windows.Forms.PictureBox();
			this.chBoxLineWidth = new System.Windows.Forms.CheckBox();
			this.edtHLW = new System.Windows.Forms.TextBox();
			this.edtLW = new System.Windows.Forms.TextBox();
			this.pictureBox10 = new System.Windows.Forms.PictureBox();
			this.pictureBox9 = new System.Windows.Forms.PictureBox();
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
			this.grBox5 = new System.Windows.Forms.GroupBox();
			this.btnAxesColor = new bCAD_Controls.ColorNumberButton();
			this.grBox4 = new System.Windows.Forms.GroupBox();
			this.btnScrewColor = new bCAD_Controls.ColorNumberButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.rButMain = new System.Windows.Forms.RadioButton();
			this.rButTop = new System.Windows.Forms.RadioButton();
			this.rButSide = new System.Windows.Forms.RadioButton();
			this.rButHead = new System.Windows.Forms.RadioButton();
			this.cboScale = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.butFinish = new System.Windows.Forms.Button();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.menuStrip1.SuspendLayout();
			this.tabCtrl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.grBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
			this.grBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxA2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAngleDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAngleUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
			this.grBox5.SuspendLayout();
			this.grBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// rBut5
			// 
			this.rBut5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rBut5.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Полукруглая;
			this.rBut5.Location = new System.Drawing.Point(87, 66);
			this.rBut5.Name = "rBut5";
			this.rBut5.Size = new System.Drawing.Size(40, 40);
			this.rBut5.TabIndex = 15;
			this.toolTip1.SetToolTip(this.rBut5, "Полукруглая");
			this.rBut5.Click += new System.EventHandler(this.rBut5_click);
			// 
			// rBut6
			// 
			this.rBut6.Appearance = System.Windows.Forms.Appearance.Button;
			this.rBut6.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Полупотайная;
			this.rBut6.Location = new System.Drawing.Point(26, 66);
			this.rBut6.Name = "rBut6";
			this.rBut6.Size = new System.Drawing.Size(40, 40);
			this.rBut6.TabIndex = 13;
			this.toolTip1.SetToolTip(this.rBut6, "Полупотайная");
			this.rBut6.Click += new System.EventHandler(this.rBut6_click);
			// 
			// rBut10
			// 
			this.rBut10.Appearance = System.Windows.Forms.Appearance.Button;
			this.rBut10.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Цилиндрическая_с_углублением;
			this.rBut10.Location = new System.Drawing.Point(148, 66);
			this.rBut10.Name = "rBut10";
			this.rBut10.Size = new System.Drawing.Size(40, 40);
			this.rBut10.TabIndex = 17;
			this.toolTip1.SetToolTip(this.rBut10, "Цилиндрическая с углублением");
			this.rBut10.Click += new System.EventHandler(this.rBut10_click);
			// 
			// rBut1
			// 
			this.rBut1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rBut1.Checked = true;
			this.rBut1.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Цилиндрическая;
			this.rBut1.Location = new System.Drawing.Point(26, 20);
			this.rBut1.Name = "rBut1";
			this.rBut1.Size = new System.Drawing.Size(40, 40);
			this.rBut1.TabIndex = 1;
			this.rBut1.TabStop = true;
			this.toolTip1.SetToolTip(this.rBut1, "Цилиндрическая");
			this.rBut1.Click += new System.EventHandler(this.rBut1_click);
			// 
			// rBut12
			// 
			this.rBut12.Appearance = System.Windows.Forms.Appearance.Button;
			this.rBut12.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Цилиндрическая_с_лыской;
			this.rBut12.Location = new System.Drawing.Point(209, 66);
			this.rBut12.Name = "rBut12";
			this.rBut12.Size = new System.Drawing.Size(40, 40);
			this.rBut12.TabIndex = 19;
			this.toolTip1.SetToolTip(this.rBut12, "С лыской \"под ключ\"");
			this.rBut12.Click += new System.EventHandler(this.rBut12_click);
			// 
			// rBut9
			// 
			this.rBut9.Appearance = System.Windows.Forms.Appearance.Button;
			this.rBut9.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Рифлёная_1;
			this.rBut9.Location = new System.Drawing.Point(331, 66);
			this.rBut9.Name = "rBut9";
			this.rBut9.Size = new System.Drawing.Size(40, 40);
			this.rBut9.TabIndex = 23;
			this.toolTip1.SetToolTip(this.rBut9, "Рифлёная");
			this.rBut9.Click += new System.EventHandler(this.rBut9_click);
			// 
			// rBut8
			// 
			this.rBut8.Appearance = System.Windows.Forms.Appearance.Button;
			this.rBut8.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Рефлёная;
			this.rBut8.Location = new System.Drawing.Point(270, 66);
			this.rBut8.Name = "rBut8";
			this.rBut8.Size = new System.Drawing.Size(40, 40);
			this.rBut8.TabIndex = 21;
			this.toolTip1.SetToolTip(this.rBut8, "Рифлёная");
			this.rBut8.Click += new System.EventHandler(this.rBut8_click);
			// 
			// rBut7
			// 
			this.rBut7.Appearance = System.Windows.Forms.Appearance.Button;
			this.rBut7.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Потайная;
			this.rBut7.Location = new System.Drawing.Point(331, 20);
			this.rBut7.Name = "rBut7";
			this.rBut7.Size = new System.Drawing.Size(40, 40);
			this.rBut7.TabIndex = 11;
			this.toolTip1.SetToolTip(this.rBut7, "Потайная");
			this.rBut7.Click += new System.EventHandler(this.rBut7_click);
			// 
			// rBut4
			// 
			this.rBut4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rBut4.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.С_цилиндрической_головкой_и_сферой;
			this.rBut4.Location = new System.Drawing.Point(209, 20);
			this.rBut4.Name = "rBut4";
			this.rBut4.Size = new System.Drawing.Size(40, 40);
			this.rBut4.TabIndex = 7;
			this.toolTip1.SetToolTip(this.rBut4, "С цилиндрической головкой и сферой");
			this.rBut4.Click += new System.EventHandler(this.rBut4_click);
			// 
			// cboD2
			// 
			this.cboD2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboD2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cboD2.Location = new System.Drawing.Point(366, 158);
			this.cboD2.Name = "cboD2";
			this.cboD2.Size = new System.Drawing.Size(48, 21);
			this.cboD2.TabIndex = 34;
			this.toolTip1.SetToolTip(this.cboD2, "Диаметр стержня");
			this.cboD2.SelectedIndexChanged += new System.EventHandler(this.cboD2_selectedIndexChanged);
			// 
			// cboT
			// 
			this.cboT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboT.Enabled = false;
			this.cboT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cboT.Location = new System.Drawing.Point(281, 158);
			this.cboT.Name = "cboT";
			this.cboT.Size = new System.Drawing.Size(48, 21);
			this.cboT.TabIndex = 32;
			this.toolTip1.SetToolTip(this.cboT, "Высота сферы");
			this.cboT.SelectedIndexChanged += new System.EventHandler(this.cboT_selectedIndexChanged);
			// 
			// cboB
			// 
			this.cboB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cboB.Location = new System.Drawing.Point(281, 129);
			this.cboB.Name = "cboB";
			this.cboB.Size = new System.Drawing.Size(48, 21);
			this.cboB.TabIndex = 24;
			this.toolTip1.SetToolTip(this.cboB, "Длина резьбы");
			// 
			// cboR
			// 
			this.cboR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboR.Enabled = false;
			this.cboR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cboR.Location = new System.Drawing.Point(204, 158);
			this.cboR.Name = "cboR";
			this.cboR.Size = new System.Drawing.Size(48, 21);
			this.cboR.TabIndex = 30;
			this.toolTip1.SetToolTip(this.cboR, "Радиус сферы головки");
			this.cboR.SelectedIndexChanged += new System.EventHandler(this.cboR_selectedIndexChanged);
			// 
			// cboK
			// 
			this.cboK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cboK.Location = new System.Drawing.Point(127, 158);
			this.cboK.Name = "cboK";
			this.cboK.Size = new System.Drawing.Size(48, 21);
			this.cboK.TabIndex = 28;
			this.toolTip1.SetToolTip(this.cboK, "Высота головки");
			this.cboK.SelectedIndexChanged += new System.EventHandler(this.cboK_selectedIndexChanged);
			// 
			// cboD1
			// 
			this.cboD1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboD1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cboD1.Location = new System.Drawing.Point(366, 129);
			this.cboD1.Name = "cboD1";
			this.cboD1.Size = new System.Drawing.Size(48, 21);
			this.cboD1.TabIndex = 26;
			this.toolTip1.SetToolTip(this.cboD1, "Диаметр головки");
			this.cboD1.SelectedIndexChanged += new System.EventHandler(this.cboD1_selectedIndexChanged);
			// 
			// cboL
			// 
			this.cboL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboL.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cboL.Location = new System.Drawing.Point(204, 129);
			this.cboL.Name = "cboL";
			this.cboL.Size = new System.Drawing.Size(48, 21);
			this.cboL.TabIndex = 22;
			this.toolTip1.SetToolTip(this.cboL, "Длина стержня");
			this.cboL.SelectedIndexChanged += new System.EventHandler(this.cboL_selectedIndexChanged);
			// 
			// cboD
			// 
			this.cboD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboD.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cboD.Location = new System.Drawing.Point(127, 129);
			this.cboD.Name = "cboD";
			this.cboD.Size = new System.Drawing.Size(48, 21);
			this.cboD.TabIndex = 20;
			this.toolTip1.SetToolTip(this.cboD, "Диаметр резьбы");
			this.cboD.SelectedIndexChanged += new System.EventHandler(this.cboD_selectedIndexChanged);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Standart,
            this.mnu_Screw});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(469, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// mnu_Standart
			// 
			this.mnu_Standart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_St1,
            this.mnu_St2,
            this.mnu_St3,
            this.mnu_St4,
            this.mnu_St5,
            this.mnu_St6,
            this.mnu_St7,
            this.mnu_St8,
            this.mnu_St9});
			this.mnu_Standart.Name = "mnu_Standart";
			this.mnu_Standart.Size = new System.Drawing.Size(69, 20);
			this.mnu_Standart.Text = "Стандарт";
			// 
			// mnu_St1
			// 
			this.mnu_St1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_St11,
            this.mnu_St12,
            this.mnu_St13});
			this.mnu_St1.Name = "mnu_St1";
			this.mnu_St1.Size = new System.Drawing.Size(154, 22);
			this.mnu_St1.Text = "ГОСТ 10336-80";
			// 
			// mnu_St11
			// 
			this.mnu_St11.Name = "mnu_St11";
			this.mnu_St11.Size = new System.Drawing.Size(152, 22);
			this.mnu_St11.Text = "Исполнение 1";
			this.mnu_St11.Click += new System.EventHandler(this.picBox1_click);
			// 
			// mnu_St12
			// 
			this.mnu_St12.Name = "mnu_St12";
			this.mnu_St12.Size = new System.Drawing.Size(152, 22);
			this.mnu_St12.Text = "Исполнение 2";
			this.mnu_St12.Click += new System.EventHandler(this.picBox2_Click);
			// 
			// mnu_St13
			// 
			this.mnu_St13.Name = "mnu_St13";
			this.mnu_St13.Size = new System.Drawing.Size(152, 22);
			this.mnu_St13.Text = "Исполнение 3";
			this.mnu_St13.Click += new System.EventHandler(this.picBox3_click);
			// 
			// mnu_St2
			// 
			this.mnu_St2.Name = "mnu_St2";
			this.mnu_St2.Size = new System.Drawing.Size(154, 22);
			this.mnu_St2.Text = "ГОСТ 10337-80";
			this.mnu_St2.Click += new System.EventHandler(this.picBox4_click);
			// 
			// mnu_St3
			// 
			this.mnu_St3.Name = "mnu_St3";
			this.mnu_St3.Size = new System.Drawing.Size(154, 22);
			this.mnu_St3.Text = "ГОСТ 10338-80";
			this.mnu_St3.Click += new System.EventHandler(this.picBox11_click);
			// 
			// mnu_St4
			// 
			this.mnu_St4.Name = "mnu_St4";
			this.mnu_St4.Size = new System.Drawing.Size(154, 22);
			this.mnu_St4.Text = "ГОСТ 10339-80";
			this.mnu_St4.Click += new System.EventHandler(this.picBox7_click);
			// 
			// mnu_St5
			// 
			this.mnu_St5.Name = "mnu_St5";
			this.mnu_St5.Size = new System.Drawing.Size(154, 22);
			this.mnu_St5.Text = "ГОСТ 10340-80";
			this.mnu_St5.Click += new System.EventHandler(this.picBox6_click);
			// 
			// mnu_St6
			// 
			this.mnu_St6.Name = "mnu_St6";
			this.mnu_St6.Size = new System.Drawing.Size(154, 22);
			this.mnu_St6.Text = "ГОСТ 10341-80";
			this.mnu_St6.Click += new System.EventHandler(this.picBox5_click);
			// 
			// mnu_St7
			// 
			this.mnu_St7.Name = "mnu_St7";
			this.mnu_St7.Size = new System.Drawing.Size(154, 22);
			this.mnu_St7.Text = "ГОСТ 10342-80";
			this.mnu_St7.Click += new System.EventHandler(this.picBox10_click);
			// 
			// mnu_St8
			// 
			this.mnu_St8.Name = "mnu_St8";
			this.mnu_St8.Size = new System.Drawing.Size(154, 22);
			this.mnu_St8.Text = "ГОСТ 10343-80";
			this.mnu_St8.Click += new System.EventHandler(this.picBox12_click);
			// 
			// mnu_St9
			// 
			this.mnu_St9.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_St91,
            this.mnu_St92});
			this.mnu_St9.Name = "mnu_St9";
			this.mnu_St9.Size = new System.Drawing.Size(154, 22);
			this.mnu_St9.Text = "ГОСТ 10344-80";
			// 
			// mnu_St91
			// 
			this.mnu_St91.Name = "mnu_St91";
			this.mnu_St91.Size = new System.Drawing.Size(152, 22);
			this.mnu_St91.Text = "Исполнение 1";
			this.mnu_St91.Click += new System.EventHandler(this.picBox8_click);
			// 
			// mnu_St92
			// 
			this.mnu_St92.Name = "mnu_St92";
			this.mnu_St92.Size = new System.Drawing.Size(152, 22);
			this.mnu_St92.Text = "Исполнение 2";
			this.mnu_St92.Click += new System.EventHandler(this.picBox9_click);
			// 
			// mnu_Screw
			// 
			this.mnu_Screw.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Sс1,
            this.mnu_Sc2,
            this.mnu_Sc3,
            this.mnu_Sc4,
            this.mnu_Sc5,
            this.mnu_Sc6,
            this.mnu_Sc7,
            this.mnu_Sc8,
            this.mnu_Sc9});
			this.mnu_Screw.Name = "mnu_Screw";
			this.mnu_Screw.Size = new System.Drawing.Size(45, 20);
			this.mnu_Screw.Text = "Винт";
			// 
			// mnu_Sс1
			// 
			this.mnu_Sс1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Sс11,
            this.mnu_Sс12,
            this.mnu_Sс13});
			this.mnu_Sс1.Name = "mnu_Sс1";
			this.mnu_Sс1.Size = new System.Drawing.Size(289, 22);
			this.mnu_Sс1.Text = "С цилиндрической головкой";
			// 
			// mnu_Sс11
			// 
			this.mnu_Sс11.Name = "mnu_Sс11";
			this.mnu_Sс11.Size = new System.Drawing.Size(152, 22);
			this.mnu_Sс11.Text = "Исполнение 1";
			this.mnu_Sс11.Click += new System.EventHandler(this.picBox1_click);
			// 
			// mnu_Sс12
			// 
			this.mnu_Sс12.Name = "mnu_Sс12";
			this.mnu_Sс12.Size = new System.Drawing.Size(152, 22);
			this.mnu_Sс12.Text = "Исполнение 2";
			this.mnu_Sс12.Click += new System.EventHandler(this.picBox2_Click);
			// 
			// mnu_Sс13
			// 
			this.mnu_Sс13.Name = "mnu_Sс13";
			this.mnu_Sс13.Size = new System.Drawing.Size(152, 22);
			this.mnu_Sс13.Text = "Исполнение 3";
			this.mnu_Sс13.Click += new System.EventHandler(this.picBox3_click);
			// 
			// mnu_Sc2
			// 
			this.mnu_Sc2.Name = "mnu_Sc2";
			this.mnu_Sc2.Size = new System.Drawing.Size(289, 22);
			this.mnu_Sc2.Text = "С цилиндрической головкой и сферой";
			this.mnu_Sc2.Click += new System.EventHandler(this.picBox4_click);
			// 
			// mnu_Sc3
			// 
			this.mnu_Sc3.Name = "mnu_Sc3";
			this.mnu_Sc3.Size = new System.Drawing.Size(289, 22);
			this.mnu_Sc3.Text = "С шестигранной головкой";
			this.mnu_Sc3.Click += new System.EventHandler(this.picBox11_click);
			// 
			// mnu_Sc4
			// 
			this.mnu_Sc4.Name = "mnu_Sc4";
			this.mnu_Sc4.Size = new System.Drawing.Size(289, 22);
			this.mnu_Sc4.Text = "С потайной головкой";
			this.mnu_Sc4.Click += new System.EventHandler(this.picBox7_click);
			// 
			// mnu_Sc5
			// 
			this.mnu_Sc5.Name = "mnu_Sc5";
			this.mnu_Sc5.Size = new System.Drawing.Size(289, 22);
			this.mnu_Sc5.Text = "С полупотайной головкой";
			this.mnu_Sc5.Click += new System.EventHandler(this.picBox6_click);
			// 
			// mnu_Sc6
			// 
			this.mnu_Sc6.Name = "mnu_Sc6";
			this.mnu_Sc6.Size = new System.Drawing.Size(289, 22);
			this.mnu_Sc6.Text = "С полукруглой головкой";
			this.mnu_Sc6.Click += new System.EventHandler(this.picBox5_click);
			// 
			// mnu_Sc7
			// 
			this.mnu_Sc7.Name = "mnu_Sc7";
			this.mnu_Sc7.Size = new System.Drawing.Size(289, 22);
			this.mnu_Sc7.Text = "С шестигранным углублением";
			this.mnu_Sc7.Click += new System.EventHandler(this.picBox10_click);
			// 
			// mnu_Sc8
			// 
			this.mnu_Sc8.Name = "mnu_Sc8";
			this.mnu_Sc8.Size = new System.Drawing.Size(289, 22);
			this.mnu_Sc8.Text = "С лыской \"под ключ\"";
			this.mnu_Sc8.Click += new System.EventHandler(this.picBox12_click);
			// 
			// mnu_Sc9
			// 
			this.mnu_Sc9.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Sс91,
            this.mnu_Sс92});
			this.mnu_Sc9.Name = "mnu_Sc9";
			this.mnu_Sc9.Size = new System.Drawing.Size(289, 22);
			this.mnu_Sc9.Text = "С накатной головкой";
			// 
			// mnu_Sс91
			// 
			this.mnu_Sс91.Name = "mnu_Sс91";
			this.mnu_Sс91.Size = new System.Drawing.Size(152, 22);
			this.mnu_Sс91.Text = "Исполнение 1";
			this.mnu_Sс91.Click += new System.EventHandler(this.picBox8_click);
			// 
			// mnu_Sс92
			// 
			this.mnu_Sс92.Name = "mnu_Sс92";
			this.mnu_Sс92.Size = new System.Drawing.Size(152, 22);
			this.mnu_Sс92.Text = "Исполнение 2";
			this.mnu_Sс92.Click += new System.EventHandler(this.picBox9_click);
			// 
			// tabCtrl
			// 
			this.tabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabCtrl.Controls.Add(this.tabPage1);
			this.tabCtrl.Controls.Add(this.tabPage2);
			this.tabCtrl.Location = new System.Drawing.Point(13, 28);
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.Size = new System.Drawing.Size(444, 330);
			this.tabCtrl.TabIndex = 1;
			this.tabCtrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.app_keyDown);
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.groupBox4);
			this.tabPage1.Controls.Add(this.label8);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.cboD2);
			this.tabPage1.Controls.Add(this.cboT);
			this.tabPage1.Controls.Add(this.cboB);
			this.tabPage1.Controls.Add(this.cboR);
			this.tabPage1.Controls.Add(this.cboK);
			this.tabPage1.Controls.Add(this.cboD1);
			this.tabPage1.Controls.Add(this.cboL);
			this.tabPage1.Controls.Add(this.cboD);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(436, 304);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Типы";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.lblNameISO);
			this.groupBox3.Location = new System.Drawing.Point(6, 241);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(408, 56);
			this.groupBox3.TabIndex = 36;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Название типа винтов";
			// 
			// lblNameISO
			// 
			this.lblNameISO.Location = new System.Drawing.Point(8, 20);
			this.lblNameISO.Name = "lblNameISO";
			this.lblNameISO.Size = new System.Drawing.Size(385, 32);
			this.lblNameISO.TabIndex = 0;
			this.lblNameISO.Text = "Название винтов";
			this.lblNameISO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.chBoxName);
			this.groupBox4.Controls.Add(this.lblNameScrew);
			this.groupBox4.Location = new System.Drawing.Point(9, 195);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(405, 40);
			this.groupBox4.TabIndex = 35;
			this.groupBox4.TabStop = false;
			// 
			// chBoxName
			// 
			this.chBoxName.Checked = true;
			this.chBoxName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBoxName.Location = new System.Drawing.Point(11, -1);
			this.chBoxName.Name = "chBoxName";
			this.chBoxName.Size = new System.Drawing.Size(88, 16);
			this.chBoxName.TabIndex = 36;
			this.chBoxName.Text = "Вставить как";
			this.chBoxName.CheckedChanged += new System.EventHandler(this.chBoxName_checkedChanged);
			// 
			// lblNameScrew
			// 
			this.lblNameScrew.Location = new System.Drawing.Point(8, 17);
			this.lblNameScrew.Name = "lblNameScrew";
			this.lblNameScrew.Size = new System.Drawing.Size(382, 16);
			this.lblNameScrew.TabIndex = 0;
			this.lblNameScrew.Text = "Текущий выбор";
			this.lblNameScrew.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label8.Location = new System.Drawing.Point(336, 159);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(30, 16);
			this.label8.TabIndex = 33;
			this.label8.Text = "d1=";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label7.Location = new System.Drawing.Point(261, 159);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(20, 16);
			this.label7.TabIndex = 31;
			this.label7.Text = "t=";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label6.Location = new System.Drawing.Point(260, 129);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(20, 16);
			this.label6.TabIndex = 23;
			this.label6.Text = "b=";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label5.Location = new System.Drawing.Point(182, 159);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(20, 16);
			this.label5.TabIndex = 29;
			this.label5.Text = "R=";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label4.Location = new System.Drawing.Point(102, 157);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(20, 16);
			this.label4.TabIndex = 27;
			this.label4.Text = "K=";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label3.Location = new System.Drawing.Point(336, 129);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(20, 16);
			this.label3.TabIndex = 25;
			this.label3.Text = "D=";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label2.Location = new System.Drawing.Point(186, 129);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(16, 16);
			this.label2.TabIndex = 21;
			this.label2.Text = "l=";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label1.Location = new System.Drawing.Point(102, 129);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 16);
			this.label1.TabIndex = 19;
			this.label1.Text = "d=";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.pictureBox13);
			this.groupBox2.Controls.Add(this.pictureBox14);
			this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox2.Location = new System.Drawing.Point(6, 125);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(89, 64);
			this.groupBox2.TabIndex = 18;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Резьба";
			// 
			// pictureBox13
			// 
			this.pictureBox13.ErrorImage = null;
			this.pictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox13.Image")));
			this.pictureBox13.InitialImage = null;
			this.pictureBox13.Location = new System.Drawing.Point(9, 20);
			this.pictureBox13.Name = "pictureBox13";
			this.pictureBox13.Size = new System.Drawing.Size(32, 32);
			this.pictureBox13.TabIndex = 1;
			this.pictureBox13.TabStop = false;
			this.pictureBox13.Text = "pictureBox1";
			// 
			// pictureBox14
			// 
			this.pictureBox14.ErrorImage = null;
			this.pictureBox14.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox14.Image")));
			this.pictureBox14.InitialImage = null;
			this.pictureBox14.Location = new System.Drawing.Point(41, 20);
			this.pictureBox14.Name = "pictureBox14";
			this.pictureBox14.Size = new System.Drawing.Size(32, 32);
			this.pictureBox14.TabIndex = 0;
			this.pictureBox14.TabStop = false;
			this.pictureBox14.Text = "pictureBox1";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rBut1);
			this.groupBox1.Controls.Add(this.rBut2);
			this.groupBox1.Controls.Add(this.rBut3);
			this.groupBox1.Controls.Add(this.rBut4);
			this.groupBox1.Controls.Add(this.rBut5);
			this.groupBox1.Controls.Add(this.rBut6);
			this.groupBox1.Controls.Add(this.rBut7);
			this.groupBox1.Controls.Add(this.rBut8);
			this.groupBox1.Controls.Add(this.rBut9);
			this.groupBox1.Controls.Add(this.rBut10);
			this.groupBox1.Controls.Add(this.rBut11);
			this.groupBox1.Controls.Add(this.rBut12);
			this.groupBox1.Location = new System.Drawing.Point(3, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(411, 113);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Типы головок";
			// 
			// rBut2
			// 
			this.rBut2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rBut2.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Цилиндрическая2;
			this.rBut2.Location = new System.Drawing.Point(87, 20);
			this.rBut2.Name = "rBut2";
			this.rBut2.Size = new System.Drawing.Size(40, 40);
			this.rBut2.TabIndex = 3;
			this.rBut2.Click += new System.EventHandler(this.rBut2_click);
			// 
			// rBut3
			// 
			this.rBut3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rBut3.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Цилиндрическая3;
			this.rBut3.Location = new System.Drawing.Point(148, 20);
			this.rBut3.Name = "rBut3";
			this.rBut3.Size = new System.Drawing.Size(40, 40);
			this.rBut3.TabIndex = 5;
			this.rBut3.Click += new System.EventHandler(this.rBut3_click);
			// 
			// rBut11
			// 
			this.rBut11.Appearance = System.Windows.Forms.Appearance.Button;
			this.rBut11.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Шестигранная1;
			this.rBut11.Location = new System.Drawing.Point(270, 20);
			this.rBut11.Name = "rBut11";
			this.rBut11.Size = new System.Drawing.Size(40, 40);
			this.rBut11.TabIndex = 9;
			this.rBut11.Click += new System.EventHandler(this.rBut11_click);
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.grBox6);
			this.tabPage2.Controls.Add(this.grBox3);
			this.tabPage2.Controls.Add(this.grBox5);
			this.tabPage2.Controls.Add(this.grBox4);
			this.tabPage2.Controls.Add(this.groupBox5);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(436, 304);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Параметры";
			// 
			// grBox6
			// 
			this.grBox6.Controls.Add(this.pictureBox2);
			this.grBox6.Controls.Add(this.pictureBox1);
			this.grBox6.Controls.Add(this.chBoxDrawHL);
			this.grBox6.Controls.Add(this.chBoxDrawAxes);
			this.grBox6.Controls.Add(this.edtDashedL);
			this.grBox6.Controls.Add(this.edtDashDotL);
			this.grBox6.Controls.Add(this.chBoxLen);
			this.grBox6.Controls.Add(this.pictureBox15);
			this.grBox6.Controls.Add(this.pictureBox12);
			this.grBox6.Controls.Add(this.chBoxLineWidth);
			this.grBox6.Controls.Add(this.edtHLW);
			this.grBox6.Controls.Add(this.edtLW);
			this.grBox6.Controls.Add(this.pictureBox10);
			this.grBox6.Controls.Add(this.pictureBox9);
			this.grBox6.Location = new System.Drawing.Point(129, 157);
			this.grBox6.Name = "grBox6";
			this.grBox6.Size = new System.Drawing.Size(296, 136);
			this.grBox6.TabIndex = 7;
			this.grBox6.TabStop = false;
			this.grBox6.Text = "Линии";
			// 
			// pictureBox2
			// 
			this.pictureBox2.ErrorImage = null;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.InitialImage = null;
			this.pictureBox2.Location = new System.Drawing.Point(160, 89);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(32, 36);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 12;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Text = "pictureBox1";
			// 
			// pictureBox1
			// 
			this.pictureBox1.ErrorImage = null;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Location = new System.Drawing.Point(16, 86);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 36);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 13;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Text = "pictureBox1";
			// 
			// chBoxDrawHL
			// 
			this.chBoxDrawHL.Checked = true;
			this.chBoxDrawHL.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBoxDrawHL.Location = new System.Drawing.Point(16, 24);
			this.chBoxDrawHL.Name = "chBoxDrawHL";
			this.chBoxDrawHL.Size = new System.Drawing.Size(128, 16);
			this.chBoxDrawHL.TabIndex = 0;
			this.chBoxDrawHL.Text = "\"Невидимые\" линии";
			// 
			// chBoxDrawAxes
			// 
			this.chBoxDrawAxes.Checked = true;
			this.chBoxDrawAxes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBoxDrawAxes.Location = new System.Drawing.Point(160, 24);
			this.chBoxDrawAxes.Name = "chBoxDrawAxes";
			this.chBoxDrawAxes.Size = new System.Drawing.Size(112, 16);
			this.chBoxDrawAxes.TabIndex = 1;
			this.chBoxDrawAxes.Text = "Осевые линии";
			// 
			// edtDashedL
			// 
			this.edtDashedL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtDashedL.Location = new System.Drawing.Point(96, 84);
			this.edtDashedL.MaxLength = 0;
			this.edtDashedL.Name = "edtDashedL";
			this.edtDashedL.Size = new System.Drawing.Size(40, 21);
			this.edtDashedL.TabIndex = 4;
			this.edtDashedL.Text = "DATA";
			this.edtDashedL.Leave += new System.EventHandler(this.edtDashedL_leave);
			// 
			// edtDashDotL
			// 
			this.edtDashDotL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtDashDotL.Location = new System.Drawing.Point(96, 108);
			this.edtDashDotL.MaxLength = 0;
			this.edtDashDotL.Name = "edtDashDotL";
			this.edtDashDotL.Size = new System.Drawing.Size(40, 21);
			this.edtDashDotL.TabIndex = 5;
			this.edtDashDotL.Text = "DATA";
			this.edtDashDotL.Leave += new System.EventHandler(this.edtDashDotL_leave);
			// 
			// chBoxLen
			// 
			this.chBoxLen.Checked = true;
			this.chBoxLen.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBoxLen.Location = new System.Drawing.Point(16, 56);
			this.chBoxLen.Name = "chBoxLen";
			this.chBoxLen.Size = new System.Drawing.Size(100, 16);
			this.chBoxLen.TabIndex = 2;
			this.chBoxLen.Text = "Длина штриха";
			this.chBoxLen.CheckedChanged += new System.EventHandler(this.chBoxLen_checkStateChanged);
			// 
			// pictureBox15
			// 
			this.pictureBox15.Enabled = false;
			this.pictureBox15.ErrorImage = null;
			this.pictureBox15.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Dashed;
			this.pictureBox15.InitialImage = null;
			this.pictureBox15.Location = new System.Drawing.Point(56, 84);
			this.pictureBox15.Name = "pictureBox15";
			this.pictureBox15.Size = new System.Drawing.Size(32, 16);
			this.pictureBox15.TabIndex = 8;
			this.pictureBox15.TabStop = false;
			this.pictureBox15.Text = "pictureBox1";
			// 
			// pictureBox12
			// 
			this.pictureBox12.Enabled = false;
			this.pictureBox12.ErrorImage = null;
			this.pictureBox12.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Dash_Dot;
			this.pictureBox12.InitialImage = null;
			this.pictureBox12.Location = new System.Drawing.Point(56, 108);
			this.pictureBox12.Name = "pictureBox12";
			this.pictureBox12.Size = new System.Drawing.Size(32, 16);
			this.pictureBox12.TabIndex = 9;
			this.pictureBox12.TabStop = false;
			this.pictureBox12.Text = "pictureBox2";
			// 
			// chBoxLineWidth
			// 
			this.chBoxLineWidth.Checked = true;
			this.chBoxLineWidth.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBoxLineWidth.Location = new System.Drawing.Point(160, 56);
			this.chBoxLineWidth.Name = "chBoxLineWidth";
			this.chBoxLineWidth.Size = new System.Drawing.Size(112, 16);
			this.chBoxLineWidth.TabIndex = 3;
			this.chBoxLineWidth.Text = "Толщина линий";
			this.chBoxLineWidth.CheckStateChanged += new System.EventHandler(this.chBoxLineWidth_checkStateChanged);
			// 
			// edtHLW
			// 
			this.edtHLW.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtHLW.Location = new System.Drawing.Point(240, 108);
			this.edtHLW.MaxLength = 0;
			this.edtHLW.Name = "edtHLW";
			this.edtHLW.Size = new System.Drawing.Size(40, 21);
			this.edtHLW.TabIndex = 7;
			this.edtHLW.Text = "DATA";
			this.edtHLW.Leave += new System.EventHandler(this.edtHLW_leave);
			// 
			// edtLW
			// 
			this.edtLW.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtLW.Location = new System.Drawing.Point(240, 84);
			this.edtLW.MaxLength = 0;
			this.edtLW.Name = "edtLW";
			this.edtLW.Size = new System.Drawing.Size(40, 21);
			this.edtLW.TabIndex = 6;
			this.edtLW.Text = "DATA";
			this.edtLW.Leave += new System.EventHandler(this.edtLW_leave);
			// 
			// pictureBox10
			// 
			this.pictureBox10.Enabled = false;
			this.pictureBox10.ErrorImage = null;
			this.pictureBox10.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.sW;
			this.pictureBox10.InitialImage = null;
			this.pictureBox10.Location = new System.Drawing.Point(200, 88);
			this.pictureBox10.Name = "pictureBox10";
			this.pictureBox10.Size = new System.Drawing.Size(32, 16);
			this.pictureBox10.TabIndex = 10;
			this.pictureBox10.TabStop = false;
			this.pictureBox10.Text = "pictureBox3";
			// 
			// pictureBox9
			// 
			this.pictureBox9.Enabled = false;
			this.pictureBox9.ErrorImage = null;
			this.pictureBox9.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.dW;
			this.pictureBox9.InitialImage = null;
			this.pictureBox9.Location = new System.Drawing.Point(200, 110);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new System.Drawing.Size(32, 16);
			this.pictureBox9.TabIndex = 11;
			this.pictureBox9.TabStop = false;
			this.pictureBox9.Text = "pictureBox4";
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
			this.grBox3.Location = new System.Drawing.Point(129, 6);
			this.grBox3.Name = "grBox3";
			this.grBox3.Size = new System.Drawing.Size(296, 145);
			this.grBox3.TabIndex = 6;
			this.grBox3.TabStop = false;
			this.grBox3.Text = "Поворот";
			// 
			// picBoxA2
			// 
			this.picBoxA2.ErrorImage = null;
			this.picBoxA2.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.rButMain;
			this.picBoxA2.InitialImage = null;
			this.picBoxA2.Location = new System.Drawing.Point(32, 20);
			this.picBoxA2.Name = "picBoxA2";
			this.picBoxA2.Size = new System.Drawing.Size(32, 48);
			this.picBoxA2.TabIndex = 4;
			this.picBoxA2.TabStop = false;
			this.picBoxA2.Text = "pictureBox7";
			this.picBoxA2.Click += new System.EventHandler(this.picBoxA1_click);
			// 
			// edtAngle
			// 
			this.edtAngle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtAngle.Location = new System.Drawing.Point(128, 16);
			this.edtAngle.MaxLength = 0;
			this.edtAngle.Name = "edtAngle";
			this.edtAngle.Size = new System.Drawing.Size(56, 21);
			this.edtAngle.TabIndex = 0;
			this.edtAngle.Text = "DATA";
			this.edtAngle.Leave += new System.EventHandler(this.edtAngle_leave);
			// 
			// picAngleDown
			// 
			this.picAngleDown.ErrorImage = null;
			this.picAngleDown.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Arrow1;
			this.picAngleDown.InitialImage = null;
			this.picAngleDown.Location = new System.Drawing.Point(16, 32);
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
			this.picAngleUp.Location = new System.Drawing.Point(64, 32);
			this.picAngleUp.Name = "picAngleUp";
			this.picAngleUp.Size = new System.Drawing.Size(16, 32);
			this.picAngleUp.TabIndex = 5;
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
			this.edtStep.MaxLength = 0;
			this.edtStep.Name = "edtStep";
			this.edtStep.Size = new System.Drawing.Size(56, 21);
			this.edtStep.TabIndex = 1;
			this.edtStep.Text = "DATA";
			this.edtStep.Leave += new System.EventHandler(this.edtStep_leave);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(104, 52);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(24, 16);
			this.label10.TabIndex = 7;
			this.label10.Text = "Шаг";
			// 
			// picPreview
			// 
			this.picPreview.BackColor = System.Drawing.Color.White;
			this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picPreview.Location = new System.Drawing.Point(200, 16);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(88, 88);
			this.picPreview.TabIndex = 8;
			this.picPreview.Text = "panel1";
			this.picPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.picPreview_paint);
			// 
			// butOnDraw
			// 
			this.butOnDraw.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butOnDraw.Location = new System.Drawing.Point(16, 80);
			this.butOnDraw.Name = "butOnDraw";
			this.butOnDraw.Size = new System.Drawing.Size(168, 24);
			this.butOnDraw.TabIndex = 9;
			this.butOnDraw.Text = "Показать  на поле чертежа";
			this.butOnDraw.Click += new System.EventHandler(this.butOnDraw_click);
			// 
			// grBox5
			// 
			this.grBox5.Controls.Add(this.btnAxesColor);
			this.grBox5.Location = new System.Drawing.Point(3, 245);
			this.grBox5.Name = "grBox5";
			this.grBox5.Size = new System.Drawing.Size(120, 48);
			this.grBox5.TabIndex = 5;
			this.grBox5.TabStop = false;
			this.grBox5.Text = "Цвет осей";
			// 
			// btnAxesColor
			// 
			this.btnAxesColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAxesColor.ColorNumber = 0;
            this.btnAxesColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnAxesColor.Location = new System.Drawing.Point(9, 16);
			this.btnAxesColor.Name = "btnAxesColor";
			this.btnAxesColor.Size = new System.Drawing.Size(102, 26);
			this.btnAxesColor.TabIndex = 4;
			// 
			// grBox4
			// 
			this.grBox4.Controls.Add(this.btnScrewColor);
			this.grBox4.Location = new System.Drawing.Point(6, 191);
			this.grBox4.Name = "grBox4";
			this.grBox4.Size = new System.Drawing.Size(117, 48);
			this.grBox4.TabIndex = 4;
			this.grBox4.TabStop = false;
			this.grBox4.Text = "Цвет контура";
			// 
			// btnScrewColor
			// 
			this.btnScrewColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnScrewColor.ColorNumber = 0;
			this.btnScrewColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnScrewColor.Location = new System.Drawing.Point(6, 16);
			this.btnScrewColor.Name = "btnScrewColor";
			this.btnScrewColor.Size = new System.Drawing.Size(102, 26);
			this.btnScrewColor.TabIndex = 4;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.rButMain);
			this.groupBox5.Controls.Add(this.rButTop);
			this.groupBox5.Controls.Add(this.rButSide);
			this.groupBox5.Controls.Add(this.rButHead);
			this.groupBox5.Controls.Add(this.cboScale);
			this.groupBox5.Controls.Add(this.label9);
			this.groupBox5.Location = new System.Drawing.Point(6, 6);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(117, 179);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Изображение";
			// 
			// rButMain
			// 
			this.rButMain.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButMain.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.rButMain;
			this.rButMain.Location = new System.Drawing.Point(6, 20);
			this.rButMain.Name = "rButMain";
			this.rButMain.Size = new System.Drawing.Size(48, 48);
			this.rButMain.TabIndex = 2;
			this.rButMain.Click += new System.EventHandler(this.picBoxMain1_click);
			// 
			// rButTop
			// 
			this.rButTop.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButTop.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.rButTop;
			this.rButTop.Location = new System.Drawing.Point(6, 72);
			this.rButTop.Name = "rButTop";
			this.rButTop.Size = new System.Drawing.Size(48, 48);
			this.rButTop.TabIndex = 7;
			this.rButTop.TabStop = true;
			this.rButTop.Click += new System.EventHandler(this.picBoxTop_click);
			// 
			// rButSide
			// 
			this.rButSide.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButSide.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.rButSide;
			this.rButSide.Location = new System.Drawing.Point(60, 20);
			this.rButSide.Name = "rButSide";
			this.rButSide.Size = new System.Drawing.Size(48, 48);
			this.rButSide.TabIndex = 5;
			this.rButSide.TabStop = true;
			this.rButSide.Click += new System.EventHandler(this.picBoxSide1_click);
			// 
			// rButHead
			// 
			this.rButHead.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButHead.Checked = true;
			this.rButHead.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.rButHead;
			this.rButHead.Location = new System.Drawing.Point(60, 74);
			this.rButHead.Name = "rButHead";
			this.rButHead.Size = new System.Drawing.Size(48, 48);
			this.rButHead.TabIndex = 9;
			this.rButHead.TabStop = true;
			this.rButHead.Click += new System.EventHandler(this.picBoxHead_click);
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
			this.cboScale.Location = new System.Drawing.Point(48, 142);
			this.cboScale.Name = "cboScale";
			this.cboScale.Size = new System.Drawing.Size(60, 21);
			this.cboScale.TabIndex = 11;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(4, 146);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 16);
			this.label9.TabIndex = 10;
			this.label9.Text = "Масшт.";
			// 
			// butFinish
			// 
			this.butFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butFinish.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butFinish.Location = new System.Drawing.Point(12, 362);
			this.butFinish.Name = "butFinish";
			this.butFinish.Size = new System.Drawing.Size(128, 24);
			this.butFinish.TabIndex = 2;
			this.butFinish.TabStop = false;
			this.butFinish.Text = "Вставить";
			this.butFinish.Click += new System.EventHandler(this.butFinish_click);
			this.butFinish.KeyDown += new System.Windows.Forms.KeyEventHandler(this.app_keyDown);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// Screw5Form
			// 
			this.AcceptButton = this.butFinish;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(469, 398);
			this.Controls.Add(this.butFinish);
			this.Controls.Add(this.tabCtrl);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Screw5Form";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Винты невыпадающие";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.tabCtrl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.grBox6.ResumeLayout(false);
			this.grBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
			this.grBox3.ResumeLayout(false);
			this.grBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxA2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAngleDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAngleUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
			this.grBox5.ResumeLayout(false);
			this.grBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region Методы для получения/установки различных параметров
		/// <summary>
		/// Set by CreateObjects to a list built around the origin point pV.
		/// </summary>
		public PointsLayersList BasePointsSetList {
			get { return m_BasePointsSetList; }
			set { m_BasePointsSetList = value; }
		}

		/// <summary>
		/// Always returns the dimensions-layer resource string; nothing in the form changes it.
		/// </summary>
		public String LayerName {
			get {
				return CyteRel.Plugins.ESKD.Properties.Strings.IDS_DIMENSIONS;
			}
		}
		#endregion

		/// <summary>
		/// page picks the tab shown first. The fields are seeded from BoltSettings before
		/// InitializeComponent, and the data load runs only when mD.allOK; otherwise the combo
		/// boxes stay empty.
		/// </summary>
		public Screw5Form(int page) {
			mD = new Screw5Data();
			_state = 1;
			stri = String.Empty;
			step = BoltSettings.Default.S_B_stepAngle;
			dashedDetail = BoltSettings.Default.S_B_dashedLineDetail;
			dashdotDetail = BoltSettings.Default.S_B_dashdotLineDetail;
			lineWidth = BoltSettings.Default.S_B_lineWidth;
			hLineWidth = BoltSettings.Default.S_B_invisibleLineWidth;
			InitializeComponent();
			if (mD.allOK) {
				// Type 1 is loaded directly because _state is already 1 and rBut1 is already
				// checked, so the picBox1_click path in setType would skip loading. setType then
				// switches to the saved type.
				loadCSSType1Data();
				setType();
				readAppINI();
				// sP is a per-instance array, so each form scales its own copy exactly once here.
				for (int i = 0; i < sP.Length; i++) {
					sP[i].X = (int)(1.375 * sP[i].X);
					sP[i].Y = (int)(1.375 * (sP[i].Y - 32)) + 32;
				}
			}
			tabCtrl.SelectedIndex = page;

			// Reset to None so that closing the form without the buttons or Escape leaves None as
			// the result.
			DialogResult = DialogResult.None;
		}

		/// <summary>
		/// Returns the current tab index, in the same form the constructor's page argument accepts.
		/// </summary>
		public int GetPage() {
			return tabCtrl.SelectedIndex;
		}

		/// <summary>
		/// Escape closes the form with Cancel and returns false; every other key goes to the base
		/// handling. Unlike the Вставить and show buttons, this path does not save settings.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				CloseForm(DialogResult.Cancel);
			}
			else
			{
				return base.ProcessDialogKey(keyData);
			}
			return false;
		}


		/// <summary>
		/// Replays the saved type through the picBoxN_click path, so the matching button is checked
		/// and focused and its data is loaded. An unknown saved value falls back to type 1. The
		/// size indices are applied after that load, because loading resets every list to index 0.
		/// </summary>
		private void setType() {
			switch (BoltSettings.Default.S5_State) {
			case 1:
				picBox1_click(null, EventArgs.Empty);
				break;
			case 2:
				picBox2_Click(null, EventArgs.Empty);
				break;
			case 3:
				picBox3_click(null, EventArgs.Empty);
				break;
			case 4:
				picBox4_click(null, EventArgs.Empty);
				break;
			case 5:
				picBox5_click(null, EventArgs.Empty);
				break;
			case 6:
				picBox6_click(null, EventArgs.Empty);
				break;
			case 7:
				picBox7_click(null, EventArgs.Empty);
				break;
			case 8:
				picBox8_click(null, EventArgs.Empty);
				break;
			case 9:
				picBox9_click(null, EventArgs.Empty);
				break;
			case 10:
				picBox10_click(null, EventArgs.Empty);
				break;
			case 11:
				picBox11_click(null, EventArgs.Empty);
				break;
			case 12:
				picBox12_click(null, EventArgs.Empty);
				break;
			default:
				picBox1_click(null, EventArgs.Empty);
				break;
			}
			// A saved index is applied only when the list has more items than that. Otherwise
			// the index chosen during the type load stays.
			if (cboD.Items.Count > BoltSettings.Default.S5_diameterNumber) {
				cboD.SelectedIndex = BoltSettings.Default.S5_diameterNumber;
			}
			if (cboL.Items.Count > BoltSettings.Default.S5_lengthNumber) {
				cboL.SelectedIndex = BoltSettings.Default.S5_lengthNumber;
			}
			if (cboB.Items.Count > BoltSettings.Default.S5_cLengthNumber) {
				cboB.SelectedIndex = BoltSettings.Default.S5_cLengthNumber;
			}
			chBoxName.Checked = BoltSettings.Default.S5_nameBlock;
		}

		/// <summary>
		/// Representation codes 1–4 map to the main, side, top and head views, the inverse of
		/// OnSaveINI. Any other stored value leaves the designer default, the head view. The auto
		/// flags are stored inverted: autoWidth true means the manual width box is unchecked and
		/// its edits are disabled.
		/// </summary>
		private void readAppINI() {
			switch (BoltSettings.Default.S_B_representation) {
			case 1:
				rButMain.Checked = true;
				break;
			case 2:
				rButSide.Checked = true;
				break;
			case 3:
				rButTop.Checked = true;
				break;
			case 4:
				rButHead.Checked = true;
				break;
			}
			cboScale.SelectedIndex = BoltSettings.Default.S_B_scale;
			angle = BoltSettings.Default.S_B_angle;
			chBoxDrawHL.Checked = BoltSettings.Default.S_B_drawInvisibleLine;
			chBoxDrawAxes.Checked = BoltSettings.Default.drawAxes;
			toEdit();
			if (BoltSettings.Default.S_B_autoWidth) {
				chBoxLineWidth.Checked = false;
				edtLW.Enabled = false;
				edtHLW.Enabled = false;
			} else {
				chBoxLineWidth.Checked = true;
				edtLW.Enabled = true;
				edtHLW.Enabled = true;
			}
			if (BoltSettings.Default.S_B_autoDetail) {
				chBoxLen.Checked = false;
				edtDashedL.Enabled = false;
				edtDashDotL.Enabled = false;
			} else {
				chBoxLen.Checked = true;
				edtDashedL.Enabled = true;
				edtDashDotL.Enabled = true;
			}
			btnScrewColor.ColorNumber = BoltSettings.Default.S_B_screwColor;
			btnAxesColor.ColorNumber = BoltSettings.Default.S_B_axesColor;
		}

		/// <summary>
		/// Writes all six numeric fields back into their edits as float text. A valid entry in one
		/// box therefore also re-renders the others from their stored values.
		/// </summary>
		private void toEdit() {
			edtAngle.Text = ((float)angle).ToString();
			edtStep.Text = ((float)step).ToString();
			edtLW.Text = ((float)lineWidth).ToString();
			edtHLW.Text = ((float)hLineWidth).ToString();
			edtDashedL.Text = ((float)dashedDetail).ToString();
			edtDashDotL.Text = ((float)dashdotDetail).ToString();
		}

		/// <summary>
		/// Rotates each scaled sP point by −angle about (44, 32), then moves it so that centre
		/// lands at (44, 44), the middle of the 88×88 panel. The sign flip makes a positive angle
		/// turn anticlockwise on screen, where Y grows downward. At angle 0 a point only shifts
		/// down 12, so (41, 5) becomes (41, 17).
		/// </summary>
		public void drawPreview() {
			int i;
			double a = (-angle) * (2 * Math.PI / 360.0);
			double ca = Math.Cos(a);
			double sa = Math.Sin(a);

			// The count 22 matches the length of both sP and cSP.
			for (i = 0; i < 22; i++) {
				cSP[i].X = (int)Round.roundDouble((sP[i].X - 44) * ca - (sP[i].Y - 32) * sa + 44);
				cSP[i].Y = (int)Round.roundDouble((sP[i].X - 44) * sa + (sP[i].Y - 32) * ca + 44);
			}
			// Размер = 88 * 88; смещение центра 44,32
			SolidBrush bW = new SolidBrush(Color.White);
			// Paints straight onto the panel rather than through a Paint event's Graphics, so it
			// can also be called from angle changes outside a paint.
			Graphics gph = this.picPreview.CreateGraphics();
			gph.FillRectangle(bW, this.picPreview.ClientRectangle);
			Pen pB = new Pen(Color.Black);
			// Each pair of indices is one segment of the outline, so the order of points in sP
			// must stay aligned with these pairs.
			gph.DrawLine(pB, cSP[0], cSP[1]); gph.DrawLine(pB, cSP[1], cSP[2]);
			gph.DrawLine(pB, cSP[2], cSP[3]); gph.DrawLine(pB, cSP[4], cSP[5]);
			gph.DrawLine(pB, cSP[5], cSP[6]); gph.DrawLine(pB, cSP[6], cSP[7]);
			gph.DrawLine(pB, cSP[7], cSP[4]); gph.DrawLine(pB, cSP[8], cSP[9]);
			gph.DrawLine(pB, cSP[9], cSP[10]); gph.DrawLine(pB, cSP[10], cSP[11]);
			gph.DrawLine(pB, cSP[11], cSP[12]); gph.DrawLine(pB, cSP[12], cSP[13]);
			gph.DrawLine(pB, cSP[14], cSP[15]); gph.DrawLine(pB, cSP[16], cSP[17]);
			gph.DrawLine(pB, cSP[9], cSP[12]); gph.DrawLine(pB, cSP[4], cSP[18]);
			gph.DrawLine(pB, cSP[18], cSP[19]); gph.DrawLine(pB, cSP[19], cSP[0]);
			gph.DrawLine(pB, cSP[7], cSP[20]); gph.DrawLine(pB, cSP[20], cSP[21]);
			gph.DrawLine(pB, cSP[21], cSP[3]);
			gph.Dispose();
		}

		/// <summary>
		/// Redraws the rotated outline whenever the panel is painted.
		/// </summary>
		private void picPreview_paint(Object sender, PaintEventArgs e) {
			this.drawPreview();
		}
		/// <summary>
		/// Определяет эквивалентное значение угла в интервале -180 ~ 180 градусов 
		/// Если угол не попадает в этот интервал, возвращает ближайший эквивалент
		/// </summary>
		private double angleConvert(double a) {
			// For a ≥ 180, whole turns are removed. For example, 190 gives (int)(1.53) = 1, so 190
			// − 360 = −170.
			if (a >= 180.0) {
				a -= ((int)(a / 360.0 + 1)) * 360;
			}
			// For a < −180, one turn is added plus the truncated count. For example, −190 gives
			// (int)(0.47) = 0, so −190 + 360 = 170.
			if (a < -180.0) {
				a += 360.0 + ((int)(a / 360.0 + 1)) * 360;
			}
			// The preview reads the field angle, which every caller has already set to the
			// unconverted input. That value and a differ by whole turns, so the picture matches.
			this.drawPreview();
			this.edtAngle.Lines = new String[]{((float)a).ToString()};
			return a;
		}

		/// <summary>
		/// Copies every dialog choice into BoltSettings and saves it. The representation checks run
		/// in sequence, and since the view buttons are radio buttons only one code ends up stored.
		/// S5_cStepNumber is always written as 0.
		/// </summary>
		private void OnSaveINI() {
			BoltSettings.Default.S_B_autoWidth = !chBoxLineWidth.Checked;
			BoltSettings.Default.S_B_autoDetail = !chBoxLen.Checked;
			if (rButMain.Checked) {
				BoltSettings.Default.S_B_representation = 1;
			}
			if (rButHead.Checked) {
				BoltSettings.Default.S_B_representation = 4;
			}
			if (rButSide.Checked) {
				BoltSettings.Default.S_B_representation = 2;
			}
			if (rButTop.Checked) {
				BoltSettings.Default.S_B_representation = 3;
			}
			BoltSettings.Default.drawAxes = chBoxDrawAxes.Checked;
			BoltSettings.Default.S_B_drawInvisibleLine = chBoxDrawHL.Checked;
			BoltSettings.Default.S_B_scale = cboScale.SelectedIndex;
			BoltSettings.Default.S_B_angle = angle;
			BoltSettings.Default.S_B_stepAngle = step;
			BoltSettings.Default.S_B_invisibleLineWidth = hLineWidth;
			BoltSettings.Default.S_B_lineWidth = lineWidth;
			BoltSettings.Default.S_B_screwColor = (int)btnScrewColor.ColorNumber;
			BoltSettings.Default.S_B_axesColor = (int)btnAxesColor.ColorNumber;
			BoltSettings.Default.S_B_dashedLineDetail = dashedDetail;
			BoltSettings.Default.S_B_dashdotLineDetail = dashdotDetail;
			BoltSettings.Default.S5_State = _state;
			BoltSettings.Default.S5_diameterNumber = cboD.SelectedIndex;
			BoltSettings.Default.S5_lengthNumber = cboL.SelectedIndex;
			BoltSettings.Default.S5_cLengthNumber = cboB.SelectedIndex;
			BoltSettings.Default.S5_cStepNumber = 0;
			BoltSettings.Default.S5_nameBlock = chBoxName.Checked;
			BoltSettings.Default.Save();
		}

		/// <summary>
		/// Splits the selected scale text at ':' and divides the left number by the right one. "1 :
		/// 100" gives 0.01 and " 2.5 : 1" gives 2.5; Trim removes the padding the list items carry.
		/// </summary>
		private double returnScale() {
			double tScale = 1.0;
			SupportClass.Tokenizer scaleToken = new SupportClass.Tokenizer(cboScale.SelectedItem.ToString(), ":");
			tScale *= drarebex.DigitalParser.ParseDouble(scaleToken.NextToken().Trim());
			tScale /= drarebex.DigitalParser.ParseDouble(scaleToken.NextToken().Trim());
			return tScale;
		}

		/// <summary>
		/// для работы с типами в меню
		/// </summary>
		private void picBox1_click(Object sender, EventArgs e) {
			// Acts only when the button is not already checked, so picking the current type again
			// from the menu neither reloads the lists nor resets the sizes. Focus moves to the
			// button as it would on a click.
			if (!this.rBut1.Checked) {
				this.rBut1.Checked = true;
				this.ActiveControl = this.rBut1;
				this.rBut1_click(sender, e);
			}
		}
		private void picBox2_Click(Object sender, EventArgs e) {
			if (!this.rBut2.Checked) {
				this.rBut2.Checked = true;
				this.ActiveControl = this.rBut2;
				this.rBut2_click(sender, e);
			}
		}
		private void picBox3_click(Object sender, EventArgs e) {
			if (!this.rBut3.Checked) {
				this.rBut3.Checked = true;
				this.ActiveControl = this.rBut3;
				this.rBut3_click(sender, e);
			}
		}
		private void picBox4_click(Object sender, EventArgs e) {
			if (!this.rBut4.Checked) {
				this.rBut4.Checked = true;
				this.ActiveControl = this.rBut4;
				this.rBut4_click(sender, e);
			}
		}
		private void picBox5_click(Object sender, EventArgs e) {
			if (!this.rBut5.Checked) {
				this.rBut5.Checked = true;
				this.ActiveControl = this.rBut5;
				this.rBut5_click(sender, e);
			}
		}
		private void picBox6_click(Object sender, EventArgs e) {
			if (!this.rBut6.Checked) {
				this.rBut6.Checked = true;
				this.ActiveControl = this.rBut6;
				this.rBut6_click(sender, e);
			}
		}
		private void picBox7_click(Object sender, EventArgs e) {
			if (!this.rBut7.Checked) {
				this.rBut7.Checked = true;
				this.ActiveControl = this.rBut7;
				this.rBut7_click(sender, e);
			}
		}
		private void picBox8_click(Object sender, EventArgs e) {
			if (!this.rBut8.Checked) {
				this.rBut8.Checked = true;
				this.ActiveControl = this.rBut8;
				this.rBut8_click(sender, e);
			}
		}
		private void picBox9_click(Object sender, EventArgs e) {
			if (!this.rBut9.Checked) {
				this.rBut9.Checked = true;
				this.ActiveControl = this.rBut9;
				this.rBut9_click(sender, e);
			}
		}
		private void picBox10_click(Object sender, EventArgs e) {
			if (!this.rBut10.Checked) {
				this.rBut10.Checked = true;
				this.ActiveControl = this.rBut10;
				this.rBut10_click(sender, e);
			}
		}
		private void picBox11_click(Object sender, EventArgs e) {
			if (!this.rBut11.Checked) {
				this.rBut11.Checked = true;
				this.ActiveControl = this.rBut11;
				this.rBut11_click(sender, e);
			}
		}
		private void picBox12_click(Object sender, EventArgs e) {
			if (!this.rBut12.Checked) {
				this.rBut12.Checked = true;
				this.ActiveControl = this.rBut12;
				this.rBut12_click(sender, e);
			}
		}

		/// <summary>
		/// Builds "Винт [variant] M&lt;d&gt; X &lt;l&gt;" followed by the type's standard number.
		/// With nothing selected it reads item 0 of each list. Whole values lose their decimals, so
		/// 3 prints as "3" while 2.5 stays "2.5". Types 1–3 share numberISO[0] and types 8–9 share
		/// numberISO[5]; the "2" or "3" prefix tells them apart.
		/// </summary>
		private void loadLblNameScrew() {
			int pos = cboD.SelectedIndex;
			int pos1 = cboL.SelectedIndex;
			if (pos == -1) {
				pos = 0;
			}
			if (pos1 == -1) {
				pos1 = 0;
			}
			String ds, ls;
			float d = float.Parse(cboD.Items[pos].ToString());
			float d1 = float.Parse(cboL.Items[pos1].ToString());
			if ((int)d < d) {
				ds = d.ToString();
			} else {
				ds = ((int)d).ToString();
			}
			if ((int)d1 < d1) {
				ls = d1.ToString();
			} else {
				ls = ((int)d1).ToString();
			}
			String s = ds + " X " + ls;

			switch (_state) {
			case 1:
				stri = "Винт M" + s + mD.numberISO[0];
				break;
			case 2:
				stri = "Винт 2 M" + s + mD.numberISO[0];
				break;
			case 3:
				stri = "Винт 3 M" + s + mD.numberISO[0];
				break;
			case 4:
				stri = "Винт M" + s + mD.numberISO[1];
				break;
			case 5:
				stri = "Винт M" + s + mD.numberISO[2];
				break;
			case 6:
				stri = "Винт M" + s + mD.numberISO[3];
				break;
			case 7:
				stri = "Винт M" + s + mD.numberISO[4];
				break;
			case 8:
				stri = "Винт M" + s + mD.numberISO[5];
				break;
			case 9:
				stri = "Винт 2 M" + s + mD.numberISO[5];
				break;
			case 10:
				stri = "Винт M" + s + mD.numberISO[6];
				break;
			case 11:
				stri = "Винт M" + s + mD.numberISO[7];
				break;
			case 12:
				stri = "Винт M" + s + mD.numberISO[8];
				break;
			}
			this.lblNameScrew.Text = stri;
		}
		/// <summary>
		/// Single entry point the size handlers use to refill cboL and cboB.
		/// </summary>
		private void loadCboL(int pos) {
			loadSlotScrewCboL(pos);
		}
		/// <summary>
		/// изменение cboL и cboB в зависимости от размера резьбы D
		/// </summary>
		/// <param name="pos">позиция в списке cboD и т.д.</param>
		private void loadSlotScrewCboL(int pos) {
			// pos indexes the data table directly, not the combo list, so for types 2 and 9
			// callers add 2. Types below 10 take lengths from uLSS, type 11 from uLS lH, and types
			// 10 and 12 from uLS list. cboB gets exactly one thread-length item in every branch.
			cboL.BeginUpdate(); cboB.BeginUpdate(); cboL.Items.Clear(); cboB.Items.Clear();
			int n = 0;
			int count = 0;
			if (_state < 10) {
				n = this.mD.uLSS[pos].list.Count;
				for (count = 0; count < n; count++) {
					this.cboL.Items.Add(this.mD.uLSS[pos].list[count]);
				}
				this.cboB.Items.Add((float)this.mD.uLSS[pos].carving);
			} else {
				if (_state == 11) {
					n = this.mD.uLS[pos].lH.Count;
					for (count = 0; count < n; count++) {
						this.cboL.Items.Add(this.mD.uLS[pos].lH[count]);
					}
				} else {
					n = this.mD.uLS[pos].list.Count;
					for (count = 0; count < n; count++) {
						this.cboL.Items.Add(this.mD.uLS[pos].list[count]);
					}
				}
				this.cboB.Items.Add((float)this.mD.uLS[pos].carving);
			}
			// After Clear the index is −1, so selecting 0 raises cboL's change event, and that
			// handler refreshes the designation label.
			cboL.SelectedIndex = 0; cboB.SelectedIndex = 0;
			cboL.EndUpdate(); cboB.EndUpdate();
		}
		/// <summary>
		/// Mirrors one index to all the size combos. Setting another combo's index raises that
		/// combo's handler, which sets this one back to the same index; an unchanged index raises
		/// nothing, so the chain stops once all indices agree. cboL and cboB are refilled for row
		/// pos along the way.
		/// </summary>
		private void cboD_selectedIndexChanged(Object sender, EventArgs e) {
			int pos = this.cboD.SelectedIndex;
			if (pos < 0) {
				pos = 0;
			}
			// Types 2 and 9 list sizes starting at table row 2, so combo index pos is table row
			// pos + 2.
			if (_state == 2 || _state == 9) {
				loadCboL(pos + 2);
			} else {
				loadCboL(pos);
			}
			this.cboD1.SelectedIndex = pos;
			this.cboK.SelectedIndex = pos;
			// cboR and cboT are synced only while enabled. Only types 4–6 fill cboR and only type
			// 6 fills cboT, so for other types these lists may be empty or still hold an earlier
			// type's items.
			if (this.cboR.Enabled) {
				this.cboR.SelectedIndex = pos;
			}
			if (this.cboT.Enabled) {
				this.cboT.SelectedIndex = pos;
			}
			this.cboD2.SelectedIndex = pos;
			this.loadLblNameScrew();
		}
		/// <summary>
		/// A length change only affects the designation text.
		/// </summary>
		private void cboL_selectedIndexChanged(Object sender, EventArgs e) {
			this.loadLblNameScrew();
		}
		/// <summary>
		/// Same fan-out as the cboD handler, started from the head diameter list; every size combo
		/// except the source is set.
		/// </summary>
		private void cboD1_selectedIndexChanged(Object sender, EventArgs e) {
			int pos = this.cboD1.SelectedIndex;
			if (pos < 0) {
				pos = 0;
			}
			if (_state == 2 || _state == 9) {
				loadCboL(pos + 2);
			} else {
				loadCboL(pos);
			}
			this.cboD.SelectedIndex = pos;
			this.cboK.SelectedIndex = pos;
			if (this.cboR.Enabled) {
				this.cboR.SelectedIndex = pos;
			}
			if (this.cboT.Enabled) {
				this.cboT.SelectedIndex = pos;
			}
			this.cboD2.SelectedIndex = pos;
			this.loadLblNameScrew();
		}
		private void cboK_selectedIndexChanged(Object sender, EventArgs e) {
			int pos = this.cboK.SelectedIndex;
			if (pos < 0) {
				pos = 0;
			}
			if (_state == 2 || _state == 9) {
				loadCboL(pos + 2);
			} else {
				loadCboL(pos);
			}
			this.cboD.SelectedIndex = pos;
			this.cboD1.SelectedIndex = pos;
			if (this.cboR.Enabled) {
				this.cboR.SelectedIndex = pos;
			}
			if (this.cboT.Enabled) {
				this.cboT.SelectedIndex = pos;
			}
			this.cboD2.SelectedIndex = pos;
			this.loadLblNameScrew();
		}
		private void cboR_selectedIndexChanged(Object sender, EventArgs e) {
			int pos = this.cboR.SelectedIndex;
			if (pos < 0) {
				pos = 0;
			}
			if (_state == 2 || _state == 9) {
				loadCboL(pos + 2);
			} else {
				loadCboL(pos);
			}
			this.cboD.SelectedIndex = pos;
			this.cboD1.SelectedIndex = pos;
			this.cboK.SelectedIndex = pos;
			if (this.cboT.Enabled) {
				this.cboT.SelectedIndex = pos;
			}
			this.cboD2.SelectedIndex = pos;
			this.loadLblNameScrew();
		}
		private void cboT_selectedIndexChanged(Object sender, EventArgs e) {
			int pos = this.cboT.SelectedIndex;
			if (pos < 0) {
				pos = 0;
			}
			if (_state == 2 || _state == 9) {
				loadCboL(pos + 2);
			} else {
				loadCboL(pos);
			}
			this.cboD.SelectedIndex = pos;
			this.cboD1.SelectedIndex = pos;
			this.cboK.SelectedIndex = pos;
			if (this.cboR.Enabled) {
				this.cboR.SelectedIndex = pos;
			}
			this.cboD2.SelectedIndex = pos;
			this.loadLblNameScrew();
		}
		private void cboD2_selectedIndexChanged(Object sender, EventArgs e) {
			int pos = this.cboD2.SelectedIndex;
			if (pos < 0) {
				pos = 0;
			}
			if (_state == 2 || _state == 9) {
				loadCboL(pos + 2);
			} else {
				loadCboL(pos);
			}
			this.cboD.SelectedIndex = pos;
			this.cboD1.SelectedIndex = pos;
			this.cboK.SelectedIndex = pos;
			if (this.cboR.Enabled) {
				this.cboR.SelectedIndex = pos;
			}
			if (this.cboT.Enabled) {
				this.cboT.SelectedIndex = pos;
			}
			this.loadLblNameScrew();
		}
		/// <summary>
		/// Greys the designation label when the name option is off. CreateObjects then uses an
		/// empty name and attaches no data record.
		/// </summary>
		private void chBoxName_checkedChanged(Object sender, EventArgs e) {
			this.lblNameScrew.Enabled = this.chBoxName.Checked;
		}

		/// <summary>
		/// The view buttons only set the check and the focus. CreateObjects and OnSaveINI read the
		/// choice later.
		/// </summary>
		private void picBoxMain1_click(Object sender, EventArgs e) {
			this.rButMain.Checked = true;
			this.ActiveControl = this.rButMain;
		}

		private void picBoxSide1_click(Object sender, EventArgs e) {
			this.rButSide.Checked = true;
			this.ActiveControl = this.rButSide;
		}

		private void picBoxTop_click(Object sender, EventArgs e) {
			this.rButTop.Checked = true;
			this.ActiveControl = this.rButTop;
		}

		private void picBoxHead_click(Object sender, EventArgs e) {
			this.rButHead.Checked = true;
			this.ActiveControl = this.rButHead;
		}

		/// <summary>
		/// Each type handler reloads only when the type changes. It loads that type's table and
		/// then sets which of cboR and cboT apply. _state is set first because the loaders read it
		/// to pick the table and the label texts.
		/// </summary>
		private void rBut1_click(Object sender, EventArgs e) {
			if (_state != 1) {
				_state = 1;
				loadCSSType1Data();
				this.cboR.Enabled = false;
				this.cboT.Enabled = false;
			}
		}
		private void rBut2_click(Object sender, System.EventArgs e) {
			if (_state != 2) {
				_state = 2;
				// Type 2 lists start at table row 2 and type 3 lists at row 0; both use k1 as the
				// head height.
				loadCSSType2_3Data(2);
				this.cboR.Enabled = false;
				this.cboT.Enabled = false;
			}
		}
		private void rBut3_click(Object sender, System.EventArgs e) {
			if (_state != 3) {
				_state = 3;
				loadCSSType2_3Data(0);
				this.cboR.Enabled = false;
				this.cboT.Enabled = false;
			}
		}
		/// <summary>
		/// Types 4, 5 and 6 also fill the radius list, and type 6 additionally fills cboT.
		/// </summary>
		private void rBut4_click(Object sender, System.EventArgs e) {
			if (_state != 4) {
				_state = 4;
				loadCwSSSData();
				this.cboR.Enabled = true;
				this.cboT.Enabled = false;
			}
		}
		private void rBut5_click(Object sender, System.EventArgs e) {
			if (_state != 5) {
				_state = 5;
				loadSCSSData();
				this.cboR.Enabled = true;
				this.cboT.Enabled = false;
			}
		}
		private void rBut6_click(Object sender, System.EventArgs e) {
			if (_state != 6) {
				_state = 6;
				loadSHSSData();
				this.cboR.Enabled = true;
				this.cboT.Enabled = true;
			}
		}
		private void rBut7_click(Object sender, System.EventArgs e) {
			if (_state != 7) {
				_state = 7;
				loadHSSData();
				this.cboR.Enabled = false;
				this.cboT.Enabled = false;
			}
		}
		/// <summary>
		/// Knurled types: type 8 starts at row 0 and type 9 at row 2, matching the pos + 2 lookups
		/// in CreateObjects.
		/// </summary>
		private void rBut8_click(Object sender, System.EventArgs e) {
			if (_state != 8) {
				_state = 8;
				loadCorrugatedSSType1_2Data(0);
				this.cboR.Enabled = false;
				this.cboT.Enabled = false;
			}
		}
		private void rBut9_click(Object sender, System.EventArgs e) {
			if (_state != 9) {
				_state = 9;
				loadCorrugatedSSType1_2Data(2);
				this.cboR.Enabled = false;
				this.cboT.Enabled = false;
			}
		}
		/// <summary>
		/// Types 10–12 read their data from mD.uLS.
		/// </summary>
		private void rBut10_click(Object sender, System.EventArgs e) {
			if (_state != 10) {
				_state = 10;
				loadCHSData();
				this.cboR.Enabled = false;
				this.cboT.Enabled = false;
			}
		}
		private void rBut11_click(Object sender, System.EventArgs e) {
			if (_state != 11) {
				_state = 11;
				loadHHSData();
				this.cboR.Enabled = false;
				this.cboT.Enabled = false;
			}
		}
		private void rBut12_click(Object sender, System.EventArgs e) {
			if (_state != 12) {
				_state = 12;
				loadFHSData();
				this.cboR.Enabled = false;
				this.cboT.Enabled = false;
			}
		}

		/// <summary>
		/// For types below 10, pos is the first uLSS row and rows pos..7 are listed, so type 2
		/// shows six sizes. For types 10–12, pos is a row count and uLS rows 0..pos−1 are listed,
		/// so type 11 shows six. Selecting cboD index 0 runs the cboD handler, which needs cboD1
		/// and cboK already filled, so every loader fills them first.
		/// </summary>
		private void loadScrewStandartCbo(int pos) {
			this.cboD.BeginUpdate(); this.cboD2.BeginUpdate();
			this.cboD.Items.Clear(); this.cboD2.Items.Clear();
			if (_state < 10) {
				for (int i = pos; i < 8; i++) {
					this.cboD.Items.Add((float)this.mD.uLSS[i].d);
					this.cboD2.Items.Add((float)this.mD.uLSS[i].d1);
				}
				this.loadSlotScrewCboL(pos);
			} else {
				for (int i = 0; i < pos; i++) {
					this.cboD.Items.Add((float)this.mD.uLS[i].d);
					this.cboD2.Items.Add((float)this.mD.uLS[i].d1);
				}
				this.loadSlotScrewCboL(0);
			}
			this.cboD.SelectedIndex = 0;
			this.cboD.EndUpdate(); this.cboD2.EndUpdate();
		}
		/// <summary>
		/// Standard title for each type, grouped the same way as the designation: types 1–3 share
		/// nameISO[0] and types 8–9 share nameISO[5]. Any other value leaves the label unchanged.
		/// </summary>
		private void loadLblNameISO() {
			switch (_state) {
			default:
				return;
			case 1:
			case 2:
			case 3:
				this.lblNameISO.Text = this.mD.nameISO[0];
				return;
			case 4:
				this.lblNameISO.Text = this.mD.nameISO[1];
				return;
			case 5:
				this.lblNameISO.Text = this.mD.nameISO[2];
				return;
			case 6:
				this.lblNameISO.Text = this.mD.nameISO[3];
				return;
			case 7:
				this.lblNameISO.Text = this.mD.nameISO[4];
				return;
			case 8:
			case 9:
				this.lblNameISO.Text = this.mD.nameISO[5];
				return;
			case 10:
				this.lblNameISO.Text = this.mD.nameISO[6];
				return;
			case 11:
				this.lblNameISO.Text = this.mD.nameISO[7];
				return;
			case 12:
				this.lblNameISO.Text = this.mD.nameISO[8];
				return;
			}
		}
		/// <summary>
		/// Every loader follows one order: clear and fill cboD1 and cboK, fill the diameter lists
		/// through loadScrewStandartCbo, select index 0 in cboD1 and cboK, then refresh both
		/// labels. The types differ only in which table columns feed the head diameter and height
		/// lists.
		/// </summary>
		private void loadCSSType1Data() {
			cboD1_K_Begin();
			for (int i = 0; i < 8; i++) {
				this.cboD1.Items.Add((float)this.mD.uLSS[i].bD);
				this.cboK.Items.Add((float)this.mD.uLSS[i].k);
			}
			loadScrewStandartCbo(0);
			cboD1_K_End();
			loadLblNameISO();
			loadLblNameScrew();
		}
		private void loadCSSType2_3Data(int pos) {
			cboD1_K_Begin();
			for (int i = pos; i < 8; i++) {
				this.cboD1.Items.Add((float)this.mD.uLSS[i].bD);
				this.cboK.Items.Add((float)this.mD.uLSS[i].k1);
			}
			loadScrewStandartCbo(pos);
			cboD1_K_End();
			loadLblNameISO();
			loadLblNameScrew();
		}
		/// <summary>
		/// The radius list is filled and selected before the diameter lists, so it already holds
		/// items whenever the fan-out reaches it.
		/// </summary>
		private void loadCwSSSData() {
			cboD1_K_Begin(); this.cboR.BeginUpdate(); this.cboR.Items.Clear();
			for (int i = 0; i < 8; i++) {
				this.cboD1.Items.Add((float)this.mD.uLSS[i].bD);
				this.cboK.Items.Add((float)this.mD.uLSS[i].k);
				this.cboR.Items.Add((float)this.mD.uLSS[i].bR1);
			}
			this.cboR.SelectedIndex = 0;
			loadScrewStandartCbo(0);
			this.cboR.EndUpdate(); cboD1_K_End();
			loadLblNameISO();
			loadLblNameScrew();
		}
		private void loadSCSSData() {
			cboD1_K_Begin(); this.cboR.BeginUpdate(); this.cboR.Items.Clear();
			for (int i = 0; i < 8; i++) {
				this.cboD1.Items.Add((float)this.mD.uLSS[i].bD);
				this.cboK.Items.Add((float)this.mD.uLSS[i].k3);
				this.cboR.Items.Add((float)this.mD.uLSS[i].bR3);
			}
			this.cboR.SelectedIndex = 0;
			loadScrewStandartCbo(0);
			this.cboR.EndUpdate(); cboD1_K_End();
			loadLblNameISO();
			loadLblNameScrew();
		}
		/// <summary>
		/// Type 6 uses the bD1 head diameter column and fills cboT from column f.
		/// </summary>
		private void loadSHSSData() {
			cboD1_K_Begin(); this.cboR.BeginUpdate(); this.cboR.Items.Clear();
			this.cboT.BeginUpdate(); this.cboT.Items.Clear();
			for (int i = 0; i < 8; i++) {
				this.cboD1.Items.Add((float)this.mD.uLSS[i].bD1);
				this.cboK.Items.Add((float)this.mD.uLSS[i].k2);
				this.cboR.Items.Add((float)this.mD.uLSS[i].bR2);
				this.cboT.Items.Add((float)this.mD.uLSS[i].f);
			}
			this.cboR.SelectedIndex = 0; this.cboT.SelectedIndex = 0;
			loadScrewStandartCbo(0);
			this.cboR.EndUpdate(); this.cboT.EndUpdate(); cboD1_K_End();
			loadLblNameISO();
			loadLblNameScrew();
		}
		private void loadHSSData() {
			cboD1_K_Begin();
			for (int i = 0; i < 8; i++) {
				this.cboD1.Items.Add((float)this.mD.uLSS[i].bD1);
				this.cboK.Items.Add((float)this.mD.uLSS[i].k2);
			}
			loadScrewStandartCbo(0);
			cboD1_K_End();
			loadLblNameISO();
			loadLblNameScrew();
		}
		private void loadCorrugatedSSType1_2Data(int pos) {
			cboD1_K_Begin();
			for (int i = pos; i < 8; i++) {
				this.cboD1.Items.Add((float)this.mD.uLSS[i].bD1);
				this.cboK.Items.Add((float)this.mD.uLSS[i].k4);
			}
			loadScrewStandartCbo(pos);
			cboD1_K_End();
			loadLblNameISO();
			loadLblNameScrew();
		}
		/// <summary>
		/// Types 10 and 12 list five uLS rows and type 11 lists six. The loop bound here must equal
		/// the count passed to loadScrewStandartCbo so that all the lists share one index range.
		/// </summary>
		private void loadCHSData() {
			cboD1_K_Begin();
			for (int i = 0; i < 5; i++) {
				this.cboD1.Items.Add((float)this.mD.uLS[i].bD2);
				this.cboK.Items.Add((float)this.mD.uLS[i].k1);
			}
			loadScrewStandartCbo(5);
			cboD1_K_End();
			loadLblNameISO();
			loadLblNameScrew();
		}
		private void loadHHSData() {
			cboD1_K_Begin();
			for (int i = 0; i < 6; i++) {
				this.cboD1.Items.Add((float)this.mD.uLS[i].bD);
				this.cboK.Items.Add((float)this.mD.uLS[i].k);
			}
			loadScrewStandartCbo(6);
			cboD1_K_End();
			loadLblNameISO();
			loadLblNameScrew();
		}
		private void loadFHSData() {
			cboD1_K_Begin();
			for (int i = 0; i < 5; i++) {
				this.cboD1.Items.Add((float)this.mD.uLS[i].bD2);
				this.cboK.Items.Add((float)this.mD.uLS[i].k2);
			}
			loadScrewStandartCbo(5);
			cboD1_K_End();
			loadLblNameISO();
			loadLblNameScrew();
		}
		/// <summary>
		/// Begin and End bracket the head lists: Begin suspends painting and clears them, and End
		/// selects row 0 and resumes painting.
		/// </summary>
		private void cboD1_K_Begin() {
			this.cboD1.BeginUpdate(); this.cboK.BeginUpdate(); cboD1.Items.Clear(); cboK.Items.Clear();
		}
		private void cboD1_K_End() {
			cboD1.SelectedIndex = 0; cboK.SelectedIndex = 0;
			cboD1.EndUpdate(); cboK.EndUpdate();
		}
		/// <summary>
		/// Построение изображения
		/// </summary>
		/// <returns>функция возвращает ID объекта</returns>
		public int[] CreateObjects() {
			// Reads every list's selected text, so each combo needs a selection. r comes from cboT
			// only while that list is enabled, which is type 6, and is 0 otherwise. pos is the
			// shared size index.
			double d = double.Parse(this.cboD.SelectedItem.ToString());
			double l = double.Parse(this.cboL.SelectedItem.ToString());
			double b = double.Parse(this.cboB.SelectedItem.ToString());
			double d2 = double.Parse(this.cboD2.SelectedItem.ToString());
			double d1 = double.Parse(this.cboD1.SelectedItem.ToString());
			double k = double.Parse(this.cboK.SelectedItem.ToString());
			double r = 0.0;
			if (cboT.Enabled) r = double.Parse(this.cboT.SelectedItem.ToString());
			int pos = Convert.ToInt32(this.cboD.SelectedIndex);
			String name = String.Empty;
			if (this.chBoxName.Checked) {
				name = this.lblNameScrew.Text;
			}

			int typeImage = 1;
			int groupType = 0;
			double lW, hLW;
			double scaleTemp = returnScale();
			// Manual widths come from the edits. Otherwise the width is a tenth of d times the
			// scale, capped at 1, with hidden lines at half. At 1 : 1, d = 4 gives 0.4 and 0.2,
			// and d = 12 gives 1.0 and 0.5.
			if (chBoxLineWidth.Checked) {
				lW = lineWidth; hLW = hLineWidth;
			} else {
				lW = d / 10.0 * scaleTemp;
				lW = lW > 1.0 ? 1.0 : lW;
				hLW = lW / 2.0;
			}
			Carving carvingLine = new Carving(lW, hLW, BoltSettings.Default.S_B_screwColor);
			Heads headsLine = new Heads(lW, hLW, BoltSettings.Default.S_B_screwColor);
			DrawObject axesDraw = new DrawObject(0, hLW, BoltSettings.Default.S_B_axesColor);

			axesDraw.setScale(scaleTemp);
			if (chBoxLen.Checked) {		//	Динамическое обновление штриха,
				carvingLine.setScale(dashedDetail / 2.5); //	адекватное отображение изменения масштаба
				headsLine.setScale(dashedDetail / 2.5);
				axesDraw.setLineScale(dashdotDetail / 6.3);
			} else if (d * scaleTemp < 6) {
				carvingLine.setScale(0.3);
				headsLine.setScale(0.3);
				axesDraw.setLineScale(1);
			}

			// groupType encodes the view as 1, 10, 20 or 30 and adds 40 when axes are wanted,
			// giving 41, 50, 60 or 70; the switch below handles exactly these eight codes.
			// typeImage tells the drawing calls which view to draw: main or head (1), side (2) or
			// top (3).
			if (rButMain.Checked) {
				groupType = 1; typeImage = 1;
			}
			if (rButHead.Checked) {
				groupType = 10; typeImage = 1;
			}
			if (rButSide.Checked) {
				groupType = 20; typeImage = 2;
			}
			if (rButTop.Checked) {
				groupType = 30; typeImage = 3;
			}
			if (chBoxDrawAxes.Checked) {
				groupType += 40;
			}
			if (!chBoxDrawHL.Checked) {
				headsLine.setDrawHiddenLine(false); carvingLine.setDrawHiddenLine(false);
			}
			// Only headsLine receives the angle here, converted from degrees to radians.
			headsLine.setAngle(angle * Math.PI / 180.0);
			double[] pV = new double[] { 0, 0, 0 };
			// Each case passes its type's table columns. Types 2 and 9 read row pos + 2 to match
			// their lists.
			switch (_state) {
			case 1:
				headsLine.drawCheeseHeadA(pV, mD.uLSS[pos].bD, mD.uLSS[pos].k,
						mD.uLSS[pos].bS, mD.uLSS[pos].hC, typeImage);
				break;
			case 2:
				headsLine.drawCheeseHeadB(pV, mD.uLSS[pos + 2].bD,
						mD.uLSS[pos + 2].k1, mD.uLSS[pos + 2].h1,
						mD.uLSS[pos + 2].bS, mD.uLSS[pos + 2].hC,
						(d / 10.0) * 1.5, mD.uLSS[pos + 2].d2, typeImage);
				break;
			case 3:
				headsLine.drawCheeseHeadC(pV, mD.uLSS[pos].bD, mD.uLSS[pos].k1,
						mD.uLSS[pos].h2, mD.uLSS[pos].d3, mD.uLSS[pos].bS,
						mD.uLSS[pos].hC, (d / 10.0) * 1.5, typeImage);
				break;
			case 4:
				headsLine.drawRaisedCheeseHead(pV, mD.uLSS[pos].bD,
						mD.uLSS[pos].k, mD.uLSS[pos].bR1, mD.uLSS[pos].bS,
						mD.uLSS[pos].hC, typeImage);
				break;
			case 5:
				headsLine.drawHalfRoundedHeadA(pV, mD.uLSS[pos].bD,
						mD.uLSS[pos].bR3, mD.uLSS[pos].bS, mD.uLSS[pos].hSC,
						typeImage);
				break;
			case 6:
				headsLine.drawRaisedCountersunkHead(pV, mD.uLSS[pos].bD1,
						mD.uLSS[pos].k2, lW * 10, mD.uLSS[pos].bR2,
						mD.uLSS[pos].bS, mD.uLSS[pos].hSH, typeImage);
				break;
			case 7:
				headsLine.drawCountersunkHead(pV, mD.uLSS[pos].bD1,
						mD.uLSS[pos].k2, lW * 10, mD.uLSS[pos].bS,
						mD.uLSS[pos].hH, typeImage);
				break;
			case 8:
				headsLine.drawKnurledHeadA(pV, mD.uLSS[pos].bD1,
						mD.uLSS[pos].k4, mD.uLSS[pos].h, mD.uLSS[pos].r,
						mD.uLSS[pos].bS, mD.uLSS[pos].hC, (d / 10.0) * 1.5,
						typeImage);
				break;
			case 9:
				headsLine.drawKnurledHeadB(pV, mD.uLSS[pos + 2].bD1,
						mD.uLSS[pos + 2].k4, mD.uLSS[pos + 2].h,
						mD.uLSS[pos + 2].r, mD.uLSS[pos + 2].bS,
						mD.uLSS[pos + 2].hC, (d / 10.0) * 1.5,
						mD.uLSS[pos + 2].d4, typeImage);
				break;
			case 10:
				headsLine.drawCheeseHexagonSocketHead(pV, mD.uLS[pos].bD2,
						mD.uLS[pos].k1, mD.uLS[pos].bD5, mD.uLS[pos].s1,
						mD.uLS[pos].bD3, mD.uLS[pos].h, typeImage);
				break;
			case 11:
				headsLine.drawHexagonHeadA(pV, mD.uLS[pos].bD, mD.uLS[pos].k,
						mD.uLS[pos].s, typeImage);
				break;
			case 12:
				headsLine.drawFlatHead(pV, mD.uLS[pos].bD2, mD.uLS[pos].bD4,
						mD.uLS[pos].k2, mD.uLS[pos].l1, mD.uLS[pos].s2,
						mD.uLS[pos].h2, mD.uLS[pos].c1, typeImage);
				break;
			}
			// построение отдельно от изображения головки. не нужно выходить
			// за диаметр
			if (rButMain.Checked || rButSide.Checked) {

				// The thread pitch comes from the same row as the head. The thread is drawn from d
				// and d2 with minor diameter d − 2p, length l and unthreaded part l − b. For
				// example, d = 4 with p = 0.7 gives a minor diameter of 2.6.
				double p = _state < 10 ? mD.uLSS[pos].p : mD.uLS[pos].p;
				if (_state == 2 || _state == 9) {
					p = mD.uLSS[pos + 2].p;
				}
				carvingLine.drawCarvingC(pV, d, d2, d - 2.0 * p, l, l - b, 0, p, typeImage);

			}
			// конец построения отдельно от изображения головки.
			int[] idCh = new int[1];
			double r3 = 0;
			double[] pC = new double[] { pV[0], pV[1], pV[2] };

			// Every group gets the head. The thread is added for the main and side views, and the
			// axes for the 40-offset codes.
			switch (groupType) {
			case 1:
				idCh[0] = axesDraw.makeNamedGroup(headsLine.getID(), carvingLine.getID(), name); break;
			case 10:
				idCh[0] = axesDraw.makeNamedGroup(headsLine.getID(), name); break;
			case 20:
				idCh[0] = axesDraw.makeNamedGroup(headsLine.getID(), carvingLine.getID(), name); break;
			case 30:
				idCh[0] = axesDraw.makeNamedGroup(headsLine.getID(), name); break;
				// добавление осей
			case 41:
				// The axis overhang r3 is a tenth of the total length l + k + r, capped at 5 /
				// scale. With l = 10, k = 3, r = 0 at 1 : 1, r3 = 1.3, so the axis starts 11.3
				// below the origin and runs 15.6.
				r3 = ((l + k + r) * 0.1f > 5 / scaleTemp) ? 5 / scaleTemp : (l + k + r) * 0.1f;
				pC[1] -= r3 + l; axesDraw.drawYAxis(pC, l + k + r + 2 * r3);
				// делается после создания объектов, т.е. до этого
				// момента должны быть созданы объекты головки, резьбы
				// и собраны в группу(в Bolt, Screw, Nut, Pin- пока
				// тоже)
				idCh[0] = axesDraw.makeNamedGroup(headsLine.getID(), carvingLine.getID(), axesDraw.getID(), name);
				break;
			case 50:
				// Head view: the overhang is 0.3 of k + r, capped at 3 / scale, and the axis
				// covers only the head height.
				r3 = ((k + r) * 0.3f > 3 / scaleTemp) ? 3 / scaleTemp : (k + r) * 0.3f;
				pC[1] -= r3; axesDraw.drawYAxis(pC, k + r + 2 * r3);
				// делается после создания объектов, т.е. до этого
				// момента должны быть созданы объекты головки, собраны
				// в группу (в Bolt, Screw, Nut, Pin- пока тоже)
				idCh[0] = axesDraw.makeNamedGroup(headsLine.getID(), axesDraw.getID(), name);
				break;
			case 60:
				r3 = ((l + k + r) * 0.1f > 5 / scaleTemp) ? 5 / scaleTemp : (l + k + r) * 0.1f;
				pC[1] -= r3 + l; axesDraw.drawYAxis(pC, l + k + r + 2 * r3);
				// делается после создания объектов, т.е. до этого
				// момента должны быть созданы объекты головки, резьбы
				// и собраны в группу(в Bolt, Screw, Nut, Pin- пока
				// тоже)
				idCh[0] = axesDraw.makeNamedGroup(headsLine.getID(), carvingLine.getID(), axesDraw.getID(), name);
				break;
			case 70:
				// Top view: cross axes of size r3, the smaller of 1.2·d1 and d1 + 10 / scale. At 1
				// : 1, d1 = 6 gives 7.2.
				r3 = ((d1 * 1.2f) > d1 + 10 / scaleTemp) ? d1 + 10 / scaleTemp : d1 * 1.2f;
				axesDraw.drawCrossAxes(pV, r3);
				idCh[0] = axesDraw.makeNamedGroup(headsLine.getID(), axesDraw.getID(), name);
				break;
			}
			// Tags the finished group with a one-byte record under guid.
			if (chBoxName.Checked) {
				CyteRel.bCAD4.bCAD.setObjectData(idCh[0], guid, new byte[1]);
			}

			// The returned array holds one id, the group built above.
			BasePointsSetList = new PointsLayersList(new drarebex.geom.g3D.Point(pV), false);
			return idCh;
		}

		/// <summary>
		/// Saves the settings before closing with OK.
		/// </summary>
		private void butFinish_click(Object source, EventArgs e) {
			this.OnSaveINI();
			this.CloseForm(DialogResult.OK);
		}

		/// <summary>
		/// The dash length edits are editable only while manual dash lengths are on; when the box
		/// is off, CreateObjects ignores dashedDetail and dashdotDetail.
		/// </summary>
		private void chBoxLen_checkStateChanged(Object sender, EventArgs e) {
			if (this.chBoxLen.Checked) {
				this.edtDashDotL.Enabled = true;
				this.edtDashedL.Enabled = true;
			} else {
				this.edtDashDotL.Enabled = false;
				this.edtDashedL.Enabled = false;
			}
		}

		/// <summary>
		/// The width edits follow the manual width box; when it is off, CreateObjects derives
		/// widths from d and the scale.
		/// </summary>
		private void chBoxLineWidth_checkStateChanged(Object sender, EventArgs e) {
			if (this.chBoxLineWidth.Checked) {
				this.edtLW.Enabled = true;
				this.edtHLW.Enabled = true;
			} else {
				this.edtLW.Enabled = false;
				this.edtHLW.Enabled = false;
			}
		}

		/// <summary>
		/// Parses the box as an arithmetic expression. On success the value goes to the referenced
		/// field and all the edits are redrawn. On NaN the field keeps its old value, focus returns
		/// to the box with its text selected, and the error message is shown. An empty message
		/// clears any earlier error.
		/// </summary>
		private void edtLeave(TextBox edt, ref double val, String error) {
			String err = String.Empty;
			ArithmeticParser p = new ArithmeticParser();
			double r = p.Parse(edt.Text);
			if (!double.IsNaN(r)) {
				{
					val = r; toEdit();  
				}
			} else {
				this.ActiveControl = edt; edt.SelectAll();
				err = error;
			}
			this.errorProvider.SetError(edt, err);
		}

		private void edtAngle_leave(Object source, EventArgs e) {
			// The error provider's text is the success signal, so normalising runs only after a
			// valid entry.
			edtLeave(edtAngle, ref angle, Properties.Strings.ID_ENTER_VAL);
			String er = errorProvider.GetError(edtAngle);
			if (er.Length == 0) {
				{
					angle = angleConvert(angle); toEdit();  
				}
			}
		}
		private void edtStep_leave(Object sender, EventArgs e) {
			this.edtLeave(this.edtStep, ref this.step, Properties.Strings.ID_ENTER_VAL);
		}
		private void edtDashedL_leave(Object sender, EventArgs e) {
			this.edtLeave(this.edtDashedL, ref this.dashedDetail, Properties.Strings.ID_EN_HIGH_Z);
		}
		private void edtLW_leave(Object sender, EventArgs e) {
			this.edtLeave(this.edtLW, ref this.lineWidth, Properties.Strings.ID_EN_HIGH_Z);
		}
		private void edtDashDotL_leave(Object sender, EventArgs e) {
			this.edtLeave(this.edtDashDotL, ref this.dashdotDetail, Properties.Strings.ID_EN_HIGH_Z);
		}
		private void edtHLW_leave(Object sender, EventArgs e) {
			this.edtLeave(this.edtHLW, ref this.hLineWidth, Properties.Strings.ID_EN_HIGH_Z);
		}

		/// <summary>
		/// Sets the result before Close so the owner sees it once the form closes.
		/// </summary>
		private void CloseForm(DialogResult result) {
			DialogResult = result;
			Close();
		}
		/// <summary>
		/// Retry also saves the settings first, like Вставить.
		/// </summary>
		private void butOnDraw_click(Object sender, EventArgs e) {
			this.OnSaveINI();
			this.CloseForm(DialogResult.Retry);
		}
		/// <summary>
		/// Bound to the tab control and the finish button. Escape here saves and closes, and F1
		/// opens the help file.
		/// </summary>
		private void app_keyDown(object sender, KeyEventArgs e) {
			if (e.KeyData == Keys.Escape) {
				this.OnSaveINI();
				this.Close();
			} else if (e.KeyData == Keys.F1) {
				Help.ShowHelp(this, "Support/Krep.chm");
			}
		}
		/// <summary>
		/// Resets the rotation to zero and redraws; zero needs no normalising.
		/// </summary>
		private void picBoxA1_click(Object sender, EventArgs e) {
			angle = 0;
			toEdit();
			this.drawPreview();
		}
		/// <summary>
		/// toEdit first resets the edits from the stored fields, so typed text not yet accepted is
		/// dropped; then the angle is stepped down and normalised.
		/// </summary>
		private void picAngleDown_click(Object sender, EventArgs e) {
			toEdit();
			angle -= step;
			angle = this.angleConvert(angle);
		}
		/// <summary>
		/// Steps the angle up and normalises it. At 175 with step 15 the sum is 190, which becomes
		/// −170.
		/// </summary>
		private void picAngleUp_click(Object sender, EventArgs e) {
			toEdit();
			angle += step;
			angle = this.angleConvert(angle);
		}
	}
}

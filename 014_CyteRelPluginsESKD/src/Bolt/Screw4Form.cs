/*
 * Shows a dialog for picking a set screw or a headed screw from standard size tables, choosing its
 * size, view and line options, and then draws it as one named group of drawing objects. The menus,
 * picture boxes and radio buttons set a head code and a tip code, and these combine into _state as
 * head * 10 + tip. loadData then fills the diameter-driven combo boxes from Screw4Data for that
 * code. Selecting the first diameter sets off a chain of events that fills the length list and
 * rebuilds the name label. CreateObjects reads the combos and draws the part through Carving,
 * Heads and DrawObject. Settings are restored in the constructor and written back by OnSaveINI
 * before the form closes.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Reflection;
	using System.Resources;
	using CyteRel.WinApp;
	using CyteRel.Works.Core;
	using drarebex.sys;
	using drarebex.geom;
	using drarebex.geom.g3D;
	using drarebex.util.editor;
	using drarebex.util;
	using CyteRel.Plugins.ESKD.Properties;
	using Microsoft.Win32;
    using bCAD4;
	using Point = System.Drawing.Point;

	/// <summary>
	/// Dialog form that also supplies the objects to insert: CreateObjects builds the drawing group
	/// and sets BasePointsSetList to the point it was built at.
	/// </summary>
	public class Screw4Form : CyteRel.WinApp.ErrorHandlingForm, drarebex.util.editor.ICreateObjectsToInsert,IBinding
	{
		#region Fields

		System.ComponentModel.IContainer components;
		private ErrorProvider errorProvider;
		
		/// <summary>
		/// _hState is the head button (1–6), _cState is the tip button (1–6, or -1 to force the
		/// next tip handler to run), and _state is their combination, for example head 6 with tip 3
		/// gives 63; every switch in the form keys on _state.
		/// </summary>
		int _state = 0, _hState = 0, _cState = 0;
		private PointsLayersList m_BasePointsSetList;

		/// <summary>
		/// Key under which CreateObjects tags the group when the name box is checked.
		/// </summary>
		private readonly Guid guid = drarebex.sys.StdGuids.StandartEskdGuid;
		/// <summary>
		/// Rotation angle in degrees, shown in edtAngle and used by the preview; angleConvert keeps
		/// it within about ±180.
		/// </summary>
		public double angle;
		
		#endregion //Fields
		
		#region Properties

		/// <summary>
		/// Set at the end of CreateObjects to the insertion point of the group just built; it is
		/// null until then.
		/// </summary>
		public PointsLayersList BasePointsSetList
		{
		    get
		    {
		        return m_BasePointsSetList;
		    }
		    set
		    {
		        m_BasePointsSetList = value;
		    }
		}
		/// <summary>
		/// Layer name for inserted objects, taken from the localized resources.
		/// </summary>
		public string LayerName
		{
			get
			{
                return CyteRel.Plugins.ESKD.Properties.Strings.IDS_DIMENSIONS;
			}
		}
		[System.Reflection.Obfuscation(Exclude=true)]
		private TabControl tabCtrl;
		[System.Reflection.Obfuscation(Exclude=true)]
		private TabPage tabPage1;
		[System.Reflection.Obfuscation(Exclude=true)]
		private TabPage tabPage2;
		[System.Reflection.Obfuscation(Exclude=true)]
		private MenuStrip menuStrip1;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolTip toolTip1;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem типыToolStripMenuItem;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem параметрыToolStripMenuItem;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal GroupBox grBoxTH;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButH6;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButH5;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButH4;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButH3;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButH2;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButH1;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal GroupBox grBoxCP;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox pictureBox15;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox pictureBox14;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox pictureBox13;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox pictureBox12;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButC6;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButC5;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButC4;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButC3;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButC2;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButC1;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal GroupBox grBoxCCh;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label lblSN;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal CheckBox chBoxName;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal GroupBox grBoxNS;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label lblStanName;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal GroupBox groupBox1;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal ComboBox cboD1;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label5;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal ComboBox cboK;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label4;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal ComboBox cboE;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label3;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal ComboBox cboL;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label2;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal ComboBox cboD;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label1;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Button butFinish;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal GroupBox groupBox5;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButMain;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButTop;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButSide;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal RadioButton rButHead;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal ComboBox cboScale;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label6;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal GroupBox grBox3;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox picBoxA1;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox picBoxA2;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtAngle;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox picAngleDown;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox picAngleUp;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox pictureBox22;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtStep;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label7;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Panel picPreview;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Button butOnDraw;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal GroupBox grBox6;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox pictureBox6;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox pictureBox5;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal CheckBox chBoxDrawHL;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal CheckBox chBoxDrawAxes;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtDashedL;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtDashDotL;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal CheckBox chBoxLen;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox pictureBox1;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox pictureBox2;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal CheckBox chBoxLineWidth;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtHLW;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtLW;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox pictureBox3;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox pictureBox4;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal GroupBox grBox4;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal GroupBox grBox5;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnu_1476;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnu_1477;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnu_1478;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnu_1479;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnu_1481;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnu_1482;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnu_1483;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnu_1485;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnu_1486;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnu_1488;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnu_8878;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnu_11074;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnu_11075;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem сПрямымШлицемToolStripMenuItem;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnuS_1476;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnuS_1477;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnuS_1478;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnuS_1479;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem сУглублениемПодКлючToolStripMenuItem;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnuS_8878;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnuS_11074;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnuS_11075;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem сКвадратнойГоловкойToolStripMenuItem;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnuS_1488;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnuS_1482;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnuS_1485;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnuS_1486;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem сШестиграннойГоловкойToolStripMenuItem;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnuS_1481;
		[System.Reflection.Obfuscation(Exclude=true)]
		private ToolStripMenuItem mnuS_1483;
		[System.Reflection.Obfuscation(Exclude=true)]
		private bCAD_Controls.ColorNumberButton btnScrewColor;
		[System.Reflection.Obfuscation(Exclude=true)]
		private bCAD_Controls.ColorNumberButton btnAxesColor;
		
		#endregion //Properties

		#region Obfuscatable name Strings

		/// <summary>
		/// Localized captions and messages: SCREW_M_S starts the designation built by nameScrew,
		/// and the ENTER_ strings are the error texts that edtLeave shows.
		/// </summary>
		private String SCREW_M_S = CyteRel.Plugins.ESKD.Properties.Strings.ID_SCREW_NAME,
			BASE_POINT_S = CyteRel.Plugins.ESKD.Properties.Strings.ID_BASE_POINT,
			ERROR_CAP_S = CyteRel.Plugins.ESKD.Properties.Strings.ID_ENTER_ER,
			ENTER_VAL_S = CyteRel.Plugins.ESKD.Properties.Strings.ID_ENTER_VAL,
			ENTER_HIGH_S = CyteRel.Plugins.ESKD.Properties.Strings.ID_EN_HIGH_Z,
			FIRST_POINT_S = CyteRel.Plugins.ESKD.Properties.Strings.ID_FIRST_POINT,
			SECOND_POINT_S = CyteRel.Plugins.ESKD.Properties.Strings.ID_SECOND_POINT;

		#endregion //Obfuscatable name Strings

		#region Data

		/// <summary>
		/// Size tables for every standard; the combo lists, the name and all drawing calls index
		/// into these arrays.
		/// </summary>
		Screw4Data mD = new Screw4Data();
		/// <summary>
		/// Designation last built by nameScrew.
		/// </summary>
		String name = String.Empty;

		/// <summary>
		/// Angle step for the arrow buttons, line-dash details and line widths; the constructor
		/// overwrites these defaults with saved settings through readAppINI.
		/// </summary>
		double step = 5.0;
		double dashedDetail = 5.0;
		double dashdotDetail = 5.0;
		double lineWidth = 1.0;
		double hLineWidth = 0.5;

		/// <summary>
		/// Outline points of the screw sketch in the rotation preview, in panel pixels. The
		/// constructor scales them once per form instance, and drawPreview rotates them.
		/// </summary>
		Point[] sP = {
			new Point( 30, 0+12), // 0
			new Point( 30, 0+18), // 1
			new Point( 35, 0+18), // 2
			new Point( 35, 0+12), // 3
			new Point( 19, 0+23), // 4
			new Point( 19, 0+26), // 5
			new Point( 46, 0+26), // 6
			new Point( 46, 0+23), // 7
			new Point( 25, 0+26), // 8
			new Point( 25, 0+51), // 9
			new Point( 28, 0+54), // 10
			new Point( 37, 0+54), // 11
			new Point( 40, 0+51), // 12
			new Point( 40, 0+26), // 13
			new Point( 28, 0+26), // 14
			new Point( 28, 0+54), // 15
			new Point( 37, 0+26), // 16
			new Point( 37, 0+54), // 17
			new Point( 21, 0+18), // 18
			new Point( 28, 0+13), // 19
			new Point( 44, 0+18), // 20
			new Point( 39, 0+13), // 21
		};

		#endregion //Data

		#region Constructors
		
		/// <summary>
		/// page selects the tab that opens first; GetPage returns the tab that was last shown.
		/// </summary>
		public Screw4Form(int page)
		{
			InitializeComponent();

			// setType runs first so that the combo lists exist before the saved diameter and
			// length indexes are applied; readAppINI then restores the drawing options.
			setType();
			readAppINI();

			// Scales the sketch by 1.375, with X taken from 0 and Y taken about 32. For example,
			// (30, 12) becomes X = (int)41.25 = 41 and Y = (int)(1.375 * -20) + 32 = -27 + 32 = 5.
			// Because sP is an instance field, each new form scales fresh values only once.
			for(int i = 0; i < sP.Length; i++)
			{
				sP[i].X = (int)(1.375 * sP[i].X);
				sP[i].Y = (int)(1.375 * (sP[i].Y-32)) + 32;
			}

			tabCtrl.SelectedIndex = page;
			// The form starts with no result; CloseForm later sets OK, Cancel or Retry.
			DialogResult = DialogResult.None;
		}

		#endregion //Constructors

		#region Implamentation

		#region IBinding Members && Form & configuration

		public int GetPage()
		{
			return tabCtrl.SelectedIndex;
		}
		/// <summary>
		/// Escape closes the form with Cancel and without saving settings, and returning false
		/// stops further handling of the key; other keys go to the base class.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData.Equals(Keys.Escape))
			{
				CloseForm(DialogResult.Cancel);

				return false;
			}
			return base.ProcessDialogKey(keyData);;
		}

		#endregion //IBinding Members && Form & configuration

		#region Type

		/// <summary>
		/// Restores the saved screw type by calling the matching menu handler, which fills the
		/// lists. The saved diameter and length indexes are applied only while they fit the new
		/// lists, so a stale index leaves the first item selected.
		/// </summary>
		private void setType()
		{
			// Codes are the _state values saved by OnSaveINI; an unknown code falls back to the
			// 1476 type.
			switch (BoltSettings.Default.S4_State)
			{
				case 11: mnu_1476_click(null, EventArgs.Empty); break;
				case 12: mnu_1477_click(null, EventArgs.Empty); break;
				case 13: mnu_1478_click(null, EventArgs.Empty); break;
				case 14: mnu_1479_click(null, EventArgs.Empty); break;

				case 21: mnu_8878_click(null, EventArgs.Empty); break;
				case 22: mnu_11074_click(null, EventArgs.Empty); break;
				case 23: mnu_11075_click(null, EventArgs.Empty); break;

				case 33: mnu_1482_click(null, EventArgs.Empty); break;
				case 34: mnu_1485_click(null, EventArgs.Empty); break;
				case 42: mnu_1488_click(null, EventArgs.Empty); break;

				case 63: mnu_1481_click(null, EventArgs.Empty); break;
				case 66: mnu_1483_click(null, EventArgs.Empty); break;
				case 55: mnu_1486_click(null, EventArgs.Empty); break;
				default: mnu_1476_click(null, EventArgs.Empty); break;
			}
			if(cboD.Items.Count > BoltSettings.Default.S4_diameterNumber)
				cboD.SelectedIndex = BoltSettings.Default.S4_diameterNumber;
			if(cboL.Items.Count > BoltSettings.Default.S4_lengthNumber)
				cboL.SelectedIndex = BoltSettings.Default.S4_lengthNumber;

			chBoxName.Checked = BoltSettings.Default.S4_nameBlock;
		}
		/// <summary>
		/// Each menu handler sets _hState and _cState before simulating a click. If _hState differs
		/// from the target head, the head handler runs and loads the data. If it equals the target,
		/// the head step is skipped, and _cState = -1 makes the tip handler run. Here 2 differs
		/// from 6, so rButH6_click gives state 63.
		/// </summary>
		private void mnu_1481_click(object source, EventArgs e)
		{//Цилиндрический конец
			_hState = 2;_cState = -1;
			picBox6_click(source, e);
		}
		private void mnu_1482_click(object source, EventArgs e)
		{//Цилиндрический
			_hState = 2;_cState = -1;
			picBox3_click(source, e);
		}
		private void mnu_1483_click(object source, EventArgs e)
		{//Ступенчатый с конусом
			// The head already matches, so the head handler does nothing; the buttons are set by
			// hand, and picBox12_click selects tip 6, giving state 66.
			_hState = 6;_cState = -1; 
			rButH6.Checked = true;
			rButCSetEnabled(false, false, true, false, false, true);
			cboE_KSetEnabled(true, true);
			picBox12_click(source, e);
		}
		private void mnu_1485_click(object source, EventArgs e)
		{//Засверленный конец
			// The head is set to 3 and enabled by hand, and tip 4 then gives state 34; this is why
			// the button states are set here and not in rButH3_click.
			_hState = 3;_cState = -1; 
			rButH3.Checked = true;
			rButCSetEnabled(false, false, true, true, false, false);
			cboE_KSetEnabled(true, true);
			picBox10_click(source, e);
		}
		private void mnu_1486_click(object source, EventArgs e)
		{//Ступенчатый конец со сферой
			// 2 differs from 5, so rButH5_click sets tip 5, giving state 55.
			_hState = 2;_cState = -1;
			picBox5_click(source, e);
		}
		private void mnu_1488_click(object source, EventArgs e)
		{//Буртовой
			// 2 differs from 4, so rButH4_click sets tip 2, giving state 42.
			_hState = 2;_cState = -1;
			picBox4_click(source, e);
		}
		private void mnu_8878_click(object source, EventArgs e)
		{//Конический конец
			// 1 differs from 2, so rButH2_click sets tip 1, giving state 21.
			_hState = 1;_cState = -1;
			picBox2_click(source, e);
		}
		private void mnu_11074_click(object source, EventArgs e)
		{//Плоский конец
			// The head stays at 2, and tip 2 gives state 22; the same pattern in mnu_11075_click
			// with tip 3 gives 23.
			_hState = 2;_cState = -1;
			rButH2.Checked = true;
			rButCSetEnabled(true, true, true, false, false, false);
			cboE_KSetEnabled(false, false);
			picBox8_click(source, e);
		}
		private void mnu_11075_click(object source, EventArgs e)
		{//Цилиндрический конец
			_hState = 2;_cState = -1;
			rButH2.Checked = true;
			rButCSetEnabled(true, true, true, false, false, false);
			cboE_KSetEnabled(false, false);
			picBox9_click(source, e);
		}
		private void mnu_1476_click(object source, EventArgs e)
		{//Конический конец
			// 2 differs from 1, so rButH1_click runs with tip 1, giving state 11.
			_hState = 2;_cState = -1;
			picBox1_click(source, e);
		}
		private void mnu_1477_click(object source, EventArgs e)
		{//Плоский конец
			// The head stays at 1 and only the tip changes, so tip 2 gives state 12, tip 3 (in
			// mnu_1478_click) gives 13, and tip 4 (in mnu_1479_click) gives 14.
			_hState = 1;_cState = -1;
			rButH1.Checked = true;
			rButCSetEnabled(true, true, true, true,  false , false);
			cboE_KSetEnabled(false, false);
			picBox8_click(source, e);
		}
		private void mnu_1478_click(object source, EventArgs e)
		{//Цилиндрический конец
			_hState = 1;_cState = -1;
			rButH1.Checked = true;
			rButCSetEnabled(true, true, true, true,  false, false);
			cboE_KSetEnabled(false, false);
			picBox9_click(source, e);
		}
		private void mnu_1479_click(object source, EventArgs e)
		{//Засверленный конец
			_hState = 1;_cState = -1;
			rButH1.Checked = true;
			rButCSetEnabled(true, true, true, true,  false, false);
			cboE_KSetEnabled(false, false);
			picBox10_click(source, e);
		}

		/// <summary>
		/// Clicking a head picture checks its radio button, gives it focus and runs the same logic
		/// as a direct click.
		/// </summary>
		private void picBox1_click(object source, EventArgs e)
		{
			rButH1.Checked = true;
			ActiveControl = rButH1;
			rButH1_click(source, e);
		}
		private void picBox2_click(object source, EventArgs e)
		{
			rButH2.Checked = true;
			ActiveControl = rButH2;
			rButH2_click(source, e);
		}
		private void picBox3_click(object source, EventArgs e)
		{
			rButH3.Checked = true;
			ActiveControl = rButH3;
			rButH3_click(source, e);
		}
		private void picBox4_click(object source, EventArgs e)
		{
			rButH4.Checked = true;
			ActiveControl = rButH4;
			rButH4_click(source, e);
		}
		private void picBox5_click(object source, EventArgs e)
		{
			rButH5.Checked = true;
			ActiveControl = rButH5;
			rButH5_click(source, e);
		}
		private void picBox6_click(object source, EventArgs e)
		{
			rButH6.Checked = true;
			ActiveControl = rButH6;
			rButH6_click(source, e);
		}
		
		/// <summary>
		/// Tip pictures act only when their tip is allowed for the current head; a disabled tip
		/// leaves the state unchanged.
		/// </summary>
		private void picBox7_click(object source, EventArgs e)
		{
			if(rButC1.Enabled)
			{
				rButC1.Checked = true;
				ActiveControl = rButC1;
				rButC1_click(source, e);
			}
		}
		private void picBox8_click(object source, EventArgs e)
		{
			if(rButC2.Enabled)
			{
				rButC2.Checked = true;
				ActiveControl = rButC2;
				rButC2_click(source, e);
			}
		}
		private void picBox9_click(object source, EventArgs e)
		{
			if(rButC3.Enabled)
			{
				rButC3.Checked = true;
				ActiveControl = rButC3;
				rButC3_click(source, e);
			}
		}
		private void picBox10_click(object source, EventArgs e)
		{
			if(rButC4.Enabled)
			{
				rButC4.Checked = true;
				ActiveControl = rButC4;
				rButC4_click(source, e);
			}
		}
		private void picBox11_click(object source, EventArgs e)
		{
			if(rButC5.Enabled)
			{
				rButC5.Checked = true;
				ActiveControl = rButC5;
				rButC5_click(source, e);
			}
		}
		private void picBox12_click(object source, EventArgs e)
		{
			if(rButC6.Enabled)
			{
				rButC6.Checked = true;
				ActiveControl = rButC6;
				rButC6_click(source, e);
			}
		}
		/// <summary>
		/// Enables the six tip buttons; the pattern decides which tips a head allows.
		/// </summary>
		private void rButCSetEnabled(bool c1, bool c2, bool c3, bool c4, bool c5, bool c6)
		{
			rButC1.Enabled = c1;	rButC2.Enabled = c2;
			rButC3.Enabled = c3;	rButC4.Enabled = c4;
			rButC5.Enabled = c5;	rButC6.Enabled = c6;
		}
		/// <summary>
		/// The head-size combos are used only for headed screws; when they are disabled, the index
		/// handlers skip them and CreateObjects uses k = 0 and e = d.
		/// </summary>
		private void cboE_KSetEnabled(bool e, bool k)
		{
			cboE.Enabled = e;
			cboK.Enabled = k;
		}

		#endregion //Type

		#region загрузка данных в комбобоксы

		/// <summary>
		/// Fills the diameter lists for slotted set screws from sSS and sets the standard's
		/// caption. The tip table picks which sSS column fills cboD1.
		/// </summary>
		private void load1476_1477_1478_1479Data(int standart)
		{
			cboD.BeginUpdate(); cboD.Items.Clear();
			cboD1.BeginUpdate(); cboD1.Items.Clear();
			int a = 0;
			// Types 1478 and 1479 skip the first two table rows, so combo index i maps to sSS[i +
			// 2]; load1478CboL, load1479CboL and CreateObjects add the same 2 back.
			if(standart == 1478 || standart == 1479)
				a = 2;
			for(int i = a; i < 13; i++)
				cboD.Items.Add((float)mD.sSS[i].d);

			switch(standart)
			{
				case 1476:
					lblStanName.Text = mD.name_ISO[0];
					for(int i = a; i < 13; i++)
						cboD1.Items.Add((float)mD.sSS[i].dt);
					break;
				case 1477:
					lblStanName.Text = mD.name_ISO[1];
					for(int i = a; i < 13; i++)
						cboD1.Items.Add((float)mD.sSS[i].dr);
					break;
				case 1478:
					lblStanName.Text = mD.name_ISO[2];
					for(int i = a; i < 13; i++)
						cboD1.Items.Add((float)mD.sSS[i].dr);
					break;
				case 1479:
					lblStanName.Text = mD.name_ISO[3];
					for(int i = a; i < 13; i++)
						cboD1.Items.Add((float)mD.sSS[i].dz);
					break;
			}
			// Set only after both lists are filled, because this raises cboD_selectedIndexChanged,
			// which copies the index into cboD1 and loads the lengths.
			cboD.SelectedIndex = 0;
			cboD.EndUpdate();
			cboD1.EndUpdate();
		}
		/// <summary>
		/// Same pattern for hexagon-socket set screws, using the first nine rows of hSSS.
		/// </summary>
		private void load8878_11074_11075Data(int standart)
		{
			cboD.BeginUpdate(); cboD.Items.Clear();
			cboD1.BeginUpdate(); cboD1.Items.Clear();
			for(int i = 0; i < 9; i++)
				cboD.Items.Add((float)mD.hSSS[i].d);

			switch(standart)
			{
				case 8878:
					lblStanName.Text = mD.name_ISO[4];
					for(int i = 0; i < 9; i++)
						cboD1.Items.Add((float)mD.hSSS[i].dt);
					break;
				case 11074:
					lblStanName.Text = mD.name_ISO[5];
					for(int i = 0; i < 9; i++)
						cboD1.Items.Add((float)mD.hSSS[i].dr);
					break;
				case 11075:
					lblStanName.Text = mD.name_ISO[6];
					for(int i = 0; i < 9; i++)
						cboD1.Items.Add((float)mD.hSSS[i].dr);
					break;
			}
			cboD.SelectedIndex = 0;
			cboD.EndUpdate();
			cboD1.EndUpdate();
		}
		/// <summary>
		/// Hexagon-head types take E from the across-flats size s instead of a stored value; 1483
		/// lists only the first six rows.
		/// </summary>
		private void load1481_1483Data(int standart)
		{
			cboD.BeginUpdate();
			cboD1.BeginUpdate();
			cboE.BeginUpdate();
			cboK.BeginUpdate();
			cboD.Items.Clear();
			cboD1.Items.Clear();
			cboE.Items.Clear();
			cboK.Items.Clear();
			int a = 9;
			if(standart == 1483)
				a = 6;
			for(int i = 0; i < a; i++)
			{
				// E is the width across corners, s * tan(30°) * 2, rounded to one decimal; for s = 10
				// that is 11.5.
				float E = (float)Round.roundDouble(mD.hHSS[i].s * Math.Tan(Math.PI * 30 / 180) * 2, 1);
				cboD.Items.Add((float)mD.hHSS[i].d);
				cboE.Items.Add(E);
				cboK.Items.Add((float)mD.hHSS[i].k);
			}
			switch(standart)
			{
				case 1481:
					lblStanName.Text = mD.name_ISO[7];
					for(int i = 0; i < a; i++)
						cboD1.Items.Add((float)mD.hHSS[i].d1);
					break;
				case 1483:
					lblStanName.Text = mD.name_ISO[8];
					for(int i = 0; i < a; i++)
						cboD1.Items.Add((float)mD.hHSS[i].d2);
					break;
			}
			cboD.SelectedIndex = 0;
			cboD.EndUpdate();
			cboD1.EndUpdate();
			cboE.EndUpdate();
			cboK.EndUpdate();
		}
		/// <summary>
		/// Square-head types 1482 and 1485 share the diameter, E and K lists; only cboD1 differs by
		/// standard.
		/// </summary>
		private void load1482_1485Data(int standart)
		{
			cboD.BeginUpdate();
			cboD1.BeginUpdate();
			cboE.BeginUpdate();
			cboK.BeginUpdate();
			cboD.Items.Clear();
			cboD1.Items.Clear();
			cboE.Items.Clear();
			cboK.Items.Clear();
			for(int i = 0; i < 6; i++)
			{
				cboD.Items.Add((float)mD.sHSS[i].d);
				cboE.Items.Add((float)mD.sHSS[i].e);
				cboK.Items.Add((float)mD.sHSS[i].k);
			}
			switch(standart)
			{
				case 1482:
					lblStanName.Text = mD.name_ISO[9];
					for(int i = 0; i < 6; i++)
						cboD1.Items.Add((float)mD.sHSS[i].dr);
					break;
				case 1485:
					lblStanName.Text = mD.name_ISO[10];
					for(int i = 0; i < 6; i++)
						cboD1.Items.Add((float)mD.sHSS[i].d2);
					break;
			}
			cboD.SelectedIndex = 0;
			cboD.EndUpdate();
			cboD1.EndUpdate();
			cboE.EndUpdate();
			cboK.EndUpdate();
		}
		/// <summary>
		/// Square heads with a collar or sphere: for 1486, rows start at 2, so combo index i maps
		/// to sHCSS[i + 2], with K = k6 and E = e. For 1488, K is k + k1, E is bD and d1 is d − p.
		/// </summary>
		private void load1488_1486Data(int standart)
		{
			cboD.BeginUpdate();
			cboD1.BeginUpdate();
			cboE.BeginUpdate();
			cboK.BeginUpdate();
			cboD.Items.Clear();
			cboD1.Items.Clear();
			cboE.Items.Clear();
			cboK.Items.Clear();
			int a = 0, i = 0;
			if(standart == 1486)
			{
				a = 2;
				for (i = a; i < 7; i++)
				{
					cboK.Items.Add((float)mD.sHCSS[i].k6);
					cboD.Items.Add((float)mD.sHCSS[i].d);
					cboE.Items.Add((float)mD.sHCSS[i].e);
				}

			}
			else
			{
				for (i = a; i < 7; i++)
				{
					cboK.Items.Add((float)(mD.sHCSS[i].k + mD.sHCSS[i].k1));
					cboD.Items.Add((float)mD.sHCSS[i].d);
					cboE.Items.Add((float)mD.sHCSS[i].bD);
				}
			}
			switch(standart)
			{
				case 1488:
					lblStanName.Text = mD.name_ISO[12];
					for(i = a; i < 7; i++)
						cboD1.Items.Add((float)(mD.sHCSS[i].d - mD.sHCSS[i].p));
					break;
				case 1486:
					lblStanName.Text = mD.name_ISO[11];
					for(i = a; i < 7; i++)
						cboD1.Items.Add((float)mD.sHCSS[i].d1);
					break;
			}
			cboD.SelectedIndex = 0;
			cboD.EndUpdate();
			cboD1.EndUpdate();
			cboE.EndUpdate();
			cboK.EndUpdate();
		}

		/// <summary>
		/// Fills the combos for the current _state; a code outside the listed cases leaves the
		/// lists unchanged.
		/// </summary>
		private void loadData()
		{
			switch(_state)
			{
				case 11: load1476_1477_1478_1479Data(1476); break;
				case 12: load1476_1477_1478_1479Data(1477); break;
				case 13: load1476_1477_1478_1479Data(1478); break;
				case 14: load1476_1477_1478_1479Data(1479); break;
				case 21: load8878_11074_11075Data(8878); break;
				case 22: load8878_11074_11075Data(11074); break;
				case 23: load8878_11074_11075Data(11075); break;
				case 33: load1482_1485Data(1482); break;
				case 34: load1482_1485Data(1485); break;
				case 42: load1488_1486Data(1488); break;
				case 63: load1481_1483Data(1481); break;
				case 66: load1481_1483Data(1483); break;
				case 55: load1488_1486Data(1486); break;
			}
		}
		
		/// <summary>
		/// Paired with cboLEndUpdate around each length fill; the clear resets the selection, so
		/// the later set to 0 always raises the length change.
		/// </summary>
		private void cboLBeginUpdate()
		{
			cboL.BeginUpdate();
			cboL.Items.Clear();
		}
		/// <summary>
		/// Selecting the first length raises cboL_selectedIndexChanged, which rebuilds the
		/// designation. This assumes the table row has at least one length.
		/// </summary>
		private void cboLEndUpdate()
		{
			cboL.SelectedIndex = 0;
			cboL.EndUpdate();
		}
		
		private void load1476CboL(int pos)
		{
			cboLBeginUpdate();
			for(int i = 0, c = mD.sSS[pos].l1.Count; i < c; i++)
				cboL.Items.Add(mD.sSS[pos].l1[i]);
			cboLEndUpdate();
		}
		private void load1477CboL(int pos)
		{
			cboLBeginUpdate();
			for(int i = 0, c = mD.sSS[pos].l2.Count; i < c; i++)
				cboL.Items.Add(mD.sSS[pos].l2[i]);
			cboLEndUpdate();
		}
		/// <summary>
		/// The combo index is shifted by 2 to match the rows skipped in
		/// load1476_1477_1478_1479Data.
		/// </summary>
		private void load1478CboL(int pos)
		{
			cboLBeginUpdate();
			pos += 2;
			for(int i = 0, c = mD.sSS[pos].l3.Count; i < c; i++)
				cboL.Items.Add(mD.sSS[pos].l3[i]);
			cboLEndUpdate();
		}
		private void load1479CboL(int pos)
		{
			cboLBeginUpdate();
			pos += 2;
			for(int i = 0, c = mD.sSS[pos].l4.Count; i < c; i++)
				cboL.Items.Add(mD.sSS[pos].l4[i]);
			cboLEndUpdate();
		}
		private void load8878CboL(int pos)
		{
			cboLBeginUpdate();
			for(int i = 0, c = mD.hSSS[pos].l1.Count; i < c; i++)
				cboL.Items.Add(mD.hSSS[pos].l1[i]);
			cboLEndUpdate();
		}
		private void load11074CboL(int pos)
		{
			cboLBeginUpdate();
			for(int i = 0, c = mD.hSSS[pos].l2.Count; i < c; i++)
				cboL.Items.Add(mD.hSSS[pos].l2[i]);
			cboLEndUpdate();
		}
		private void load11075CboL(int pos)
		{
			cboLBeginUpdate();
			for(int i = 0, c = mD.hSSS[pos].l3.Count; i < c; i++)
				cboL.Items.Add(mD.hSSS[pos].l3[i]);
			cboLEndUpdate();
		}
		private void load1481_1483CboL(int pos)
		{
			cboLBeginUpdate();
			for(int i = 0, c = mD.hHSS[pos].list.Count; i < c; i++)
				cboL.Items.Add(mD.hHSS[pos].list[i]);
			cboLEndUpdate();
		}
		private void load1482_1485CboL(int pos)
		{
			cboLBeginUpdate();
			for(int i = 0, c = mD.sHSS[pos].list.Count; i < c; i++)
				cboL.Items.Add(mD.sHSS[pos].list[i]);
			cboLEndUpdate();
		}
		/// <summary>
		/// Shifted by 2 to match the 1486 rows that start at sHCSS[2].
		/// </summary>
		private void load1486CboL(int pos)
		{
			cboLBeginUpdate();
			pos += 2;
			for(int i = 0, c = mD.sHCSS[pos].l2.Count; i < c; i++)
				cboL.Items.Add(mD.sHCSS[pos].l2[i]);

			cboLEndUpdate();
		}
		private void load1488CboL(int pos)
		{
			cboLBeginUpdate();
			for(int i = 0, c = mD.sHCSS[pos].l1.Count; i < c; i++)
				cboL.Items.Add(mD.sHCSS[pos].l1[i]);
			cboLEndUpdate();
		}
		/// <summary>
		/// Reloads the length list for the diameter index now selected; each state reads its own
		/// length column, and 33/34 and 63/66 share a list.
		/// </summary>
		private void loadCboL()
		{
			int pos = cboD.SelectedIndex;
			switch(_state)
			{
				case 11: load1476CboL(pos); break;
				case 12: load1477CboL(pos); break;
				case 13: load1478CboL(pos); break;
				case 14: load1479CboL(pos); break;
				case 21: load8878CboL(pos); break;
				case 22: load11074CboL(pos); break;
				case 23: load11075CboL(pos); break;
				case 33: load1482_1485CboL(pos); break;
				case 34: load1482_1485CboL(pos); break;
				case 42: load1488CboL(pos); break;
				case 63: load1481_1483CboL(pos); break;
				case 66: load1481_1483CboL(pos); break;
				case 55: load1486CboL(pos); break;
			}
		}

		#endregion //загрузка данных в комбобоксы

		#region Типы головок

		/// <summary>
		/// Runs only on a real head change, so clicking the checked head again keeps the current
		/// tip. A change resets the tip to the head's first allowed one and reloads all lists.
		/// </summary>
		private void rButH1_click(object sender, EventArgs e)
		{//Прямой шлиц
			if(_hState != 1)
			{
				_hState = 1; _cState = 1;
				// For example, head 1 with tip 1 gives state 11.
				_state = _hState * 10 + _cState;
				rButCSetEnabled(true, true, true, true, false, false);
				rButC1.Checked = true;
				cboE_KSetEnabled(false, false);
				loadData();
			}
		}
		private void rButH2_click(object sender, EventArgs e)
		{
			if(_hState != 2)
			{
				_hState = 2; _cState = 1;
				_state = _hState * 10 + _cState;
				rButCSetEnabled(true, true, true, false, false, false);
				rButC1.Checked = true;
				cboE_KSetEnabled(false, false);
				loadData();
			}
		}
		private void rButH3_click(object sender, EventArgs e)
		{
			if(_hState != 3)
			{
				_hState = 3; _cState = 3;
				_state = _hState * 10 + _cState;
				rButCSetEnabled(false, false, true, true, false, false);
				rButC3.Checked = true;
				cboE_KSetEnabled(true, true);
				loadData();
			}
		}	
		private void rButH4_click(object sender, EventArgs e)
		{
			if(_hState != 4)
			{
				_hState = 4; _cState = 2;
				_state = _hState * 10 + _cState;
				rButCSetEnabled(false, true, false, false, false, false);
				rButC2.Checked = true;
				cboE_KSetEnabled(true, true);
				loadData();
			}
		}	
		private void rButH5_click(object sender, EventArgs e)
		{
			if(_hState != 5)
			{
				_hState = 5; _cState = 5;
				_state = _hState * 10 + _cState;
				rButCSetEnabled(false, false, false, false, true, false);
				rButC5.Checked = true;
				cboE_KSetEnabled(true, true);
				loadData();
			}
		}	
		private void rButH6_click(object sender, EventArgs e)
		{
			if(_hState != 6)
			{
				_hState = 6; _cState = 3;
				_state = _hState * 10 + _cState;
				rButCSetEnabled(false, false, true, false, false, true);
				rButC3.Checked = true;
				cboE_KSetEnabled(true, true);
				loadData();
			}
		}
		
		#endregion //Типы головок

		#region Резьбовая часть

		private void onState(int cState)
		{
		}

		/// <summary>
		/// A click on the tip already active does nothing; a new tip rebuilds _state from the
		/// current head and reloads the lists.
		/// </summary>
		private void rButC1_click(object sender, EventArgs e)
		{
			if(_cState != 1)
			{
				_cState = 1;
				_state = _hState * 10 + _cState;
				loadData();
			}
		}

		private void rButC2_click(object sender, EventArgs e)
		{
			if(_cState != 2)
			{
				_cState = 2;
				_state = _hState * 10 + _cState;
				loadData();
			}
		}

		private void rButC3_click(object sender, EventArgs e)
		{
			if(_cState != 3)
			{
				_cState = 3;
				_state = _hState * 10 + _cState;
				loadData();
			}
		}

		private void rButC4_click(object sender, EventArgs e)
		{
			if(_cState != 4)
			{
				_cState = 4;
				_state = _hState * 10 + _cState;
				loadData();
			}
		}

		private void rButC5_click(object sender, EventArgs e)
		{
			if(_cState != 5)
			{
				_cState = 5;
				_state = _hState * 10 + _cState;
				loadData();
			}
		}

		private void rButC6_click(object sender, EventArgs e)
		{
			if(_cState != 6)
			{
				_cState = 6;
				_state = _hState * 10 + _cState;
				loadData();
			}
		}

		#endregion //Резьбовая часть

		#region Название группы

		/// <summary>
		/// Greys out the designation when it will not be used as the group name.
		/// </summary>
		private void chBoxName_checkedChanged(object sender, System.EventArgs e)
		{
			lblSN.Enabled = chBoxName.Checked;
		}
		/// <summary>
		/// Keeps all size combos on one table row. Setting another combo raises its handler in
		/// turn, and because setting an index it already has raises no event, the chain stops after
		/// one round. The lengths may be reloaded more than once along the way.
		/// </summary>
		private void cboD_selectedIndexChanged(object sender, EventArgs e)
		{
			int index = cboD.SelectedIndex;
			cboD1.SelectedIndex = index;
			if(cboE.Enabled)
			{
				cboE.SelectedIndex = index;
				cboK.SelectedIndex = index;
			}
			loadCboL();
		}
		/// <summary>
		/// Drops a zero fraction: 8.0 gives "8", while 2.5 stays "2.5".
		/// </summary>
		string convertFloatToString(ref float value_Renamed )
		{
			if(( (int)value_Renamed) < value_Renamed)
				return value_Renamed.ToString();
			else
				return ((int)value_Renamed).ToString();
		}
		/// <summary>
		/// Builds the screw designation from the selected diameter and length, and shows it in
		/// lblSN. For d = 6 and l = 10 it is SCREW_M_S + "6 - 6g X 10 .14Н" followed by the
		/// standard number of the current state.
		/// </summary>
		public virtual void nameScrew()
		{
			float d = float.Parse(cboD.SelectedItem.ToString());
			float l = float.Parse(cboL.SelectedItem.ToString());
			String dS = convertFloatToString(ref d);
			String lS = convertFloatToString(ref l);
			name = SCREW_M_S + dS + " - 6g X " + lS + " .14Н";
			// The number_ISO indexes match the name_ISO indexes used by the load methods for the
			// same state.
			switch(_state)
			{
				case 11:
					name += mD.number_ISO[0];
					break;
				case 12:
					name += mD.number_ISO[1];
					break;
				case 13:
					name += mD.number_ISO[2];
					break;
				case 14:
					name += mD.number_ISO[3];
					break;
				case 21:
					name += mD.number_ISO[4];
					break;
				case 22:
					name += mD.number_ISO[5];
					break;
				case 23:
					name += mD.number_ISO[6];
					break;
				case 33:
					name += mD.number_ISO[9];
					break;
				case 34:
					name += mD.number_ISO[10];
					break;
				case 42:
					name += mD.number_ISO[12];
					break;
				case 63:
					name += mD.number_ISO[7];
					break;
				case 66:
					name += mD.number_ISO[8];
					break;
				case 55:
					name += mD.number_ISO[11];
					break;
			}
			lblSN.Text = name;
		}

		#endregion //Название группы

		#region Выбор объектов для вставки

		private void cboL_selectedIndexChanged(object sender, EventArgs e)
		{
			nameScrew();
		}
		/// <summary>
		/// A head height or E choice moves all size combos to the same row and reloads the lengths.
		/// </summary>
		private void cboK_selectedIndexChanged(object sender, EventArgs e)
		{
			int index = cboK.SelectedIndex;
			cboD1.SelectedIndex = index;
			cboE.SelectedIndex = index;
			cboD.SelectedIndex = index;
			loadCboL();
		}
		private void cboE_selectedIndexChanged(object sender, EventArgs e)
		{
			int index = cboE.SelectedIndex;
			cboD1.SelectedIndex = index;
			cboD.SelectedIndex = index;
			cboK.SelectedIndex = index;
			loadCboL();
		}
		private void cboD1_selectedIndexChanged(object sender, EventArgs e)
		{
			int index = cboD1.SelectedIndex;
			cboD.SelectedIndex = index;
			if(cboE.Enabled)
			{
				cboE.SelectedIndex = index;
				cboK.SelectedIndex = index;
			}
			loadCboL();
		}

		#endregion //Выбор объектов для вставки

		#region Изображение

		private void picBoxMain1_click(object sender, EventArgs e)
		{
			rButMain.Checked = true;
			ActiveControl = rButMain;
		}
		private void picBoxTop_click(object sender, EventArgs e)
		{
			rButTop.Checked = true;
			ActiveControl = rButTop;
		}
		private void picBoxSide1_click(object sender, EventArgs e)
		{
			rButSide.Checked = true;
			ActiveControl = rButSide;
		}
		private void picBoxHead_click(object sender, EventArgs e)
		{
			rButHead.Checked = true;
			ActiveControl = rButHead;
		}

		#endregion //Изображение

		#region Вставить
		
		/// <summary>
		/// Parses the scale item "a : b" as a / b, so "1 : 2.5" gives 0.4 and " 2.5 : 1" gives 2.5;
		/// the padding is removed by Trim.
		/// </summary>
		private double returnScale()
		{
			double sc = 1;
			SupportClass.Tokenizer s = new SupportClass.Tokenizer(cboScale.SelectedItem.ToString(), ":");
			sc *= drarebex.DigitalParser.ParseDouble(s.NextToken().Trim());
			sc /= drarebex.DigitalParser.ParseDouble(s.NextToken().Trim());
			return sc;
		}

		/// <summary>
		/// Draws the selected screw at the origin and returns an array holding the single group id.
		/// The parts are drawn, and then grouped with any axes under the designation or an empty
		/// name.
		/// </summary>
		public int[] CreateObjects()
		{
			double d = double.Parse(cboD.SelectedItem.ToString());
			double l = double.Parse(cboL.SelectedItem.ToString());
			// When the head combos are disabled, the screw has no head height and its E is taken
			// as the thread diameter.
			double k = 0;
			double e = d;
			if(cboK.Enabled)
			{
				k = double.Parse(cboK.SelectedItem.ToString());
				e = double.Parse(cboE.SelectedItem.ToString());
			}
			// Raw combo index; the states that skip the first table rows add 2 to it below.
			int pos = cboD.SelectedIndex;
			string name = string.Empty;
			if(chBoxName.Checked)
				name = lblSN.Text;

			
			int secondView = 1;
			int lastView = 0;
			double scale = returnScale();
			double lW,happinessHelpsLineWidth;
			// With the width box checked, the typed widths are used. Otherwise the solid width is
			// d / 10 * scale, capped at 1, and hidden lines are half that; d = 6 at 1:1 gives 0.6
			// and 0.3, and d = 12 gives 1 and 0.5.
			if(chBoxLineWidth.Checked)
			{
				lW = this.lineWidth;
				happinessHelpsLineWidth = hLineWidth;
			}
			else
			{
				lW = d / 10 * scale;
				lW = lW > 1 ? 1 : lW;
				happinessHelpsLineWidth = lW / 2.0;
			}
		    CyteRel.Plugins.ESKD.smp.Carving carving = new CyteRel.Plugins.ESKD.smp.Carving(lW, happinessHelpsLineWidth,BoltSettings.Default.S_B_screwColor);
		    CyteRel.Plugins.ESKD.smp.Heads heads = new CyteRel.Plugins.ESKD.smp.Heads(lW, happinessHelpsLineWidth, BoltSettings.Default.S_B_screwColor);
		    CyteRel.Plugins.ESKD.smp.DrawObject axes = new CyteRel.Plugins.ESKD.smp.DrawObject(0, happinessHelpsLineWidth, BoltSettings.Default.S_B_axesColor);
			axes.setScale(scale);
			// Typed dash details are turned into line scales, so the default 5 gives 2 for dashed
			// lines and about 0.79 for dash-dot. Without them, only small screws (d * scale < 6)
			// get a fixed dash scale, and larger ones keep the drawing objects' own scale.
			if(chBoxLen.Checked)
			{
				carving.setScale(dashedDetail / 2.5);
				heads.setScale(dashedDetail / 2.5);
				axes.setLineScale(dashdotDetail / 6.3);
			}
			else
			{
				if(d * scale < 6)
				{
					carving.setScale(0.3);
					heads.setScale(0.3);
					axes.setLineScale(1);
				}
			}
			// lastView codes the view as main 1, head 10, side 20 or top 30; adding 40 for axes
			// gives 41, 50, 60 or 70, which are the cases in the grouping switch. secondView is
			// the projection passed to the drawing calls, and the head view uses the same
			// projection as the main view.
			if(rButMain.Checked) { secondView = 1; lastView = 1; }
			if(rButHead.Checked) { secondView = 1; lastView = 10; }
			if(rButSide.Checked) { secondView = 2; lastView = 20; }
			if(rButTop.Checked) { secondView = 3; lastView = 30; }
			if(chBoxDrawAxes.Checked)
				lastView += 40;
			// Hidden lines are turned off only when the box is cleared, and otherwise left at the
			// drawing objects' setting.
			if(!chBoxDrawHL.Checked)
			{
				heads.setDrawHiddenLine(false);
				carving.setDrawHiddenLine(false);
			}

			int pos2 = pos;

			double[] insPoint = new double[3];

			// States below 30 are set screws drawn whole by Carving here; states above 30 draw
			// only the head here and add the threaded part below.
			switch(_state)
			{
				case 11:
					carving.drawSlottedSetScrewA(insPoint, d, l, mD.sSS[pos].dt, mD.sSS[pos].p
						, mD.sSS[pos].n, mD.sSS[pos].t, secondView);
				break;
				case 12:
					carving.drawSlottedSetScrewA(insPoint, d, l, mD.sSS[pos].dr, mD.sSS[pos].p
						, mD.sSS[pos].n, mD.sSS[pos].t, secondView);
				break;
				case 13:
					pos2 += 2;
					carving.drawSlottedSetScrewB(insPoint, d, l, mD.sSS[pos2].dr, mD.sSS[pos2].p
						, mD.sSS[pos2].n, mD.sSS[pos2].t, mD.sSS[pos2].z, mD.sSS[pos2].r1, secondView);
				break;
				case 14:
					pos2 += 2;
					carving.drawSlottedSetScrewC(insPoint, d, l, mD.sSS[pos2].dz, mD.sSS[pos2].p
						, mD.sSS[pos2].n, mD.sSS[pos2].t, secondView);
				break;
				case 21:
					carving.drawHexagonalSocketSetScrewA(insPoint, d, l, mD.hSSS[pos].dt, mD.hSSS[pos].p
						, mD.hSSS[pos].dz, mD.hSSS[pos].t, mD.hSSS[pos].s, secondView);
				break;
				case 22:
					carving.drawHexagonalSocketSetScrewA(insPoint, d, l, mD.hSSS[pos].dr, mD.hSSS[pos].p
						, mD.hSSS[pos].dz, mD.hSSS[pos].t, mD.hSSS[pos].s, secondView);
				break;
				case 23:
					carving.drawHexagonalSocketSetScrewB(insPoint, d, l, mD.hSSS[pos].dr, mD.hSSS[pos].p
						, mD.hSSS[pos].dz, mD.hSSS[pos].t, mD.hSSS[pos].s, mD.hSSS[pos].z, mD.hSSS[pos].r1, secondView);
				break;
				case 33:
					heads.drawSquareHeadA(insPoint, mD.sHSS[pos].e, mD.sHSS[pos].k, mD.sHSS[pos].s, secondView);
				break;
				case 34:
					heads.drawSquareHeadA(insPoint, mD.sHSS[pos].e, mD.sHSS[pos].k, mD.sHSS[pos].s, secondView);
				break;
				case 42:
					heads.drawSquareHeadB(insPoint, mD.sHCSS[pos].e, mD.sHCSS[pos].k
						, mD.sHCSS[pos].s, mD.sHCSS[pos].bD, mD.sHCSS[pos].k1, secondView);
				break;
				case 63:
					// Across-corners size of the hexagon, computed the same way as the E list: s *
					// tan 30° * 2.
					double s = mD.hHSS[pos].s * Math.Tan(Math.PI * 30 / 180) * 2;
					heads.drawHexagonHeadA(insPoint, s, mD.hHSS[pos].k, mD.hHSS[pos].s, secondView);
				break;
				case 66:
					s = mD.hHSS[pos].s * Math.Tan(Math.PI * 30 / 180) * 2;
					heads.drawHexagonHeadA(insPoint, s, mD.hHSS[pos].k, mD.hHSS[pos].s, secondView);
				break;
				case 55:
					pos2 += 2;
					heads.drawSquareHeadC(insPoint, mD.sHCSS[pos2].e, mD.sHCSS[pos2].k6, mD.sHCSS[pos2].s, mD.sHCSS[pos2].k1, secondView);
				break;
			}
			// The shank of a headed screw shows only in the main and side views; the head and top
			// views draw the head alone.
			if(rButMain.Checked || rButSide.Checked)
			{
				switch(_state)
				{
					case 33:
						carving.drawDogPointCarving(insPoint, d, l, mD.sHSS[pos].dr, mD.sHSS[pos].l2, mD.sHSS[pos].p, mD.sHSS[pos].r1, secondView);
					break;
					case 34:
						carving.drawCarvingF(
							insPoint, d, mD.sHSS[pos].d2, l, (d - mD.sHSS[pos].d2) / 2, mD.sHSS[pos].p, mD.sHSS[pos].d2, secondView);
					break;
					case 42:
						// The thread length is b, but never more than the screw length l.
						double bLen = l > mD.sHCSS[pos].b ? mD.sHCSS[pos].b : l;
						carving.drawCarvingA(
							insPoint, d, d - mD.sHCSS[pos].p * 2f, l, bLen, mD.sHCSS[pos].p, mD.sHCSS[pos].p, secondView);
					break;
					case 63:
						carving.drawDogPointCarving(insPoint, d, l, mD.hHSS[pos].d1, mD.hHSS[pos].l2, mD.hHSS[pos].p, mD.hHSS[pos].r1, secondView);
					break;
					case 66:
						carving.drawStepPointConeCarving(insPoint, d, l, mD.hHSS[pos].d2, mD.hHSS[pos].d3, mD.hHSS[pos].z2, mD.hHSS[pos].p, secondView);
					break;
					case 55:
						pos2 = pos + 2;
						carving.drawStepPointSphereCarving(insPoint, d, l, mD.sHCSS[pos2].d1, mD.sHCSS[pos2].l3, mD.sHCSS[pos2].r2, mD.sHCSS[pos2].p, secondView);
					break;
				}
				// For headed screws drawn in a side projection, the base point moves down by the
				// length, so the returned base point and the axes start from there.
				if(_state > 30)
				{
					insPoint[1] -= l;
				}
			}

			int[] ids = new int[1];
			double offset = 0.0;
			// A copy of the point, so that moving the axis start does not move the base point
			// returned below.
			double[] insPt = new double[3] { insPoint[0], insPoint[1], insPoint[2] };
			// Set screws (state < 30) group only the Carving part. Headed screws group the head
			// and the shank in the main and side views, and only the head in the head and top
			// views; when axes are drawn, their objects join the group.
			switch(lastView)
			{
				case 1:
					if(_state < 30)
						ids[0] = axes.makeNamedGroup(carving.getID(), name);
					else
						ids[0] = axes.makeNamedGroup(heads.getID(), carving.getID(), name);
				break;
				case 10:
					if(_state < 30)
						ids[0] = axes.makeNamedGroup(carving.getID(), name);
					else
						ids[0] = axes.makeNamedGroup(heads.getID(), name);
				break;
				case 20:
					if(_state < 30)
						ids[0] = axes.makeNamedGroup(carving.getID(), name);
					else
						ids[0] = axes.makeNamedGroup(heads.getID(), carving.getID(), name);
				break;
				case 30:
					if(_state < 30)
						ids[0] = axes.makeNamedGroup(carving.getID(), name);
					else
						ids[0] = axes.makeNamedGroup(heads.getID(), name);
				break;
				case 41:
					// The axis overhangs each end by 10 % of l + k, at most 5 / scale: l = 20 and
					// k = 8 at 1:1 gives 2.8, so the axis starts 2.8 below and is 33.6 long.
					offset = (l + k) * 0.1f > 5 / scale ? 5 / scale : (l + k) * 0.1f;
					insPt[1] -= offset;
					axes.drawYAxis(insPt, l + k + 2 * offset);

					if(_state < 30)
						ids[0] = axes.makeNamedGroup(carving.getID(), axes.getID(), name);
					else
						ids[0] = axes.makeNamedGroup(heads.getID(), carving.getID(), axes.getID(), name);
				break;
				case 50:
					// Set screws have no head height, so the head-view axis is sized from the
					// length instead; the overhang is 30 % of it, at most 3 / scale, so k = 8
					// gives 2.4.
					if(_state < 30)
						k = l;
					offset = k * 0.3f > 3 / scale ? 3 / scale : k * 0.3f;
					insPt[1] -= offset;
					axes.drawYAxis(insPt, k + 2 * offset);

					if(_state < 30)
						ids[0] = axes.makeNamedGroup(carving.getID(), axes.getID(), name);
					else
						ids[0] = axes.makeNamedGroup(heads.getID(), axes.getID(), name);
				break;
				case 60:
					offset = (l + k) * 0.1f > 5 / scale ? 5 / scale : (l + k) * 0.1f;
					insPt[1] -= offset;
					axes.drawYAxis(insPt, l + k + 2 * offset);

					if(_state < 30)
						ids[0] = axes.makeNamedGroup(carving.getID(), axes.getID(), name);
					else
						ids[0] = axes.makeNamedGroup(heads.getID(), carving.getID(), axes.getID(), name);
				break;
				case 70:
					// The cross-axis half-length is 1.2 e, but at most e + 10 / scale: e = 10 at
					// 1:1 gives min(12, 20) = 12.
					double dEnd = 1.2f * e > e + 10 / scale ? e + 10 / scale : 1.2f * e;
					axes.drawCrossAxes(insPoint, dEnd);
					if(_state < 30)
						ids[0] = axes.makeNamedGroup(carving.getID(), axes.getID(), name);
					else
						ids[0] = axes.makeNamedGroup(heads.getID(), axes.getID(), name);
				break;
			}

			// Only a named group gets the GUID tag with a one-byte payload.
			if(chBoxName.Checked)
				CyteRel.bCAD4.bCAD.setObjectData(ids[0], guid, new byte[1]);

			// Exposed through BasePointsSetList for the insert operation that asked for these
			// objects.
			BasePointsSetList = new PointsLayersList(new drarebex.geom.g3D.Point(insPoint),false);

			return ids;
		}

		#endregion //ВСТАВИТЬ
		
		#region Form && Config

		/// <summary>
		/// The result is set before Close so that the caller of the dialog reads it once the form
		/// is gone.
		/// </summary>
		private void CloseForm(DialogResult result)
		{
			DialogResult = result;
			Close();
		}

		/// <summary>
		/// Insert saves all choices first, so the next form opens the same way.
		/// </summary>
		private void butFinish_click(object sender, System.EventArgs e)
		{
			OnSaveINI();
			CloseForm(DialogResult.OK);
		}

		/// <summary>
		/// Rewrites every numeric box from its field, which also discards any unparsed text left in
		/// the other boxes.
		/// </summary>
		private void toEdit()
		{
			edtAngle.Lines = new String[] { Convert.ToString((float)angle) };
			edtStep.Lines = new String[] { Convert.ToString((float)step) };
			edtLW.Lines = new String[] { Convert.ToString((float)lineWidth) };
			edtHLW.Lines = new String[] { Convert.ToString((float)hLineWidth) };
			edtDashDotL.Lines = new String[] { Convert.ToString((float)dashdotDetail) };
			edtDashedL.Lines = new String[] { Convert.ToString((float)dashedDetail) };
		}

		/// <summary>
		/// Restores the view, scale, angle, line and colour options from settings. A representation
		/// code outside 1–4 keeps the view set in the designer.
		/// </summary>
		private void readAppINI()
		{
			int biasFlag = BoltSettings.Default.S_B_representation;
			switch(biasFlag)
			{
				case 1: rButMain.Checked = true; break;
				case 2: rButSide.Checked = true; break;
				case 3: rButTop.Checked = true; break;
				case 4: rButHead.Checked = true; break;
			}

			cboScale.SelectedIndex = BoltSettings.Default.S_B_scale;
            angle = BoltSettings.Default.S_B_angle;
            step = BoltSettings.Default.S_B_stepAngle;

            chBoxDrawHL.Checked = BoltSettings.Default.S_B_drawInvisibleLine;
            chBoxDrawAxes.Checked = BoltSettings.Default.drawAxes;

            lineWidth = BoltSettings.Default.S_B_lineWidth;
			hLineWidth = BoltSettings.Default.S_B_invisibleLineWidth;

            dashedDetail = BoltSettings.Default.S_B_dashedLineDetail;
            dashdotDetail = BoltSettings.Default.S_B_dashdotLineDetail;

			toEdit();

            // The saved "auto" flags are the inverse of the checkboxes: auto width means the width
            // box is cleared and its edits are disabled.
            if (BoltSettings.Default.S_B_autoWidth)
			{
				chBoxLineWidth.Checked = false;
				edtLW.Enabled = false;
				edtHLW.Enabled = false;
			}
			else
			{
				chBoxLineWidth.Checked = true;
				edtLW.Enabled = true;
				edtHLW.Enabled = true;
			}
            if (BoltSettings.Default.S_B_autoDetail)
			{
				chBoxLen.Checked = false;
				edtDashedL.Enabled = false;
				edtDashDotL.Enabled = false;
			}
			else
			{
				chBoxLen.Checked = true;
				edtDashedL.Enabled = true;
				edtDashDotL.Enabled = true;
			}
            btnScrewColor.ColorNumber = BoltSettings.Default.S_B_screwColor;
            btnAxesColor.ColorNumber = BoltSettings.Default.S_B_axesColor;
		}
		/// <summary>
		/// Writes all options and the screw choice back to settings, and saves them, mirroring
		/// readAppINI.
		/// </summary>
		private void OnSaveINI()
        {
            BoltSettings.Default.S_B_autoWidth = !chBoxLineWidth.Checked;
            BoltSettings.Default.S_B_autoDetail = !chBoxLen.Checked;

			// If no view radio is checked, the stored representation is left as it was.
			if(rButMain.Checked)
				BoltSettings.Default.S_B_representation = 1;
			if(rButHead.Checked)
				BoltSettings.Default.S_B_representation = 4;
			if(rButSide.Checked)
				BoltSettings.Default.S_B_representation = 2;
			if(rButTop.Checked)
				BoltSettings.Default.S_B_representation = 3;

            BoltSettings.Default.drawAxes = chBoxDrawAxes.Checked;
            BoltSettings.Default.S_B_drawInvisibleLine = chBoxDrawHL.Checked;

            BoltSettings.Default.S_B_scale = cboScale.SelectedIndex;
            BoltSettings.Default.S_B_angle = angle;
            BoltSettings.Default.S_B_stepAngle = step;
            BoltSettings.Default.S_B_invisibleLineWidth = hLineWidth;
            BoltSettings.Default.S_B_lineWidth = lineWidth;
            BoltSettings.Default.S_B_screwColor = btnScrewColor.ColorNumber;
            BoltSettings.Default.S_B_axesColor = btnAxesColor.ColorNumber;
            BoltSettings.Default.S_B_dashdotLineDetail = dashdotDetail;
            BoltSettings.Default.S_B_dashedLineDetail = dashedDetail;

            //----- Винты ---------------------------------------------

            BoltSettings.Default.S4_State = _state;
            BoltSettings.Default.S4_diameterNumber = cboD.SelectedIndex;
            BoltSettings.Default.S4_lengthNumber = cboL.SelectedIndex;
            // Always stored as 0 here.
            BoltSettings.Default.S4_cLengthNumber = 0;
            BoltSettings.Default.S4_cStepNumber = 0;
            BoltSettings.Default.S4_nameBlock = chBoxName.Checked;

            BoltSettings.Default.Save();
		}
		/// <summary>
		/// Handles keys on the Insert button: Escape saves the settings and then closes, and F1
		/// opens the help file.
		/// </summary>
		private void app_keyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Escape)
			{
				OnSaveINI();
				Close();
				return;
			}
			else if (e.KeyData == Keys.F1)
			{
				Help.ShowHelp(this, "Support/Krep.chm");
				return;
			}
		}

		/// <summary>
		/// Paints the rotation preview straight onto the panel through CreateGraphics, so each call
		/// clears it to white and draws the whole outline again.
		/// </summary>
		public void drawPreview()
		{
			// Negated because screen Y grows downward, so a positive angle turns the sketch
			// counterclockwise on screen.
			double alpha = -angle * Math.PI / 180;
			Point[] tempSP = {
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point(),
				new Point()
			};
			double cos = Math.Cos(alpha);
			double sin = Math.Sin(alpha);
			for(int i = 0; i < 22; i++)
			{
				// Rotates each point about (44, 32) and then moves it to Y = 44, which shifts the
				// sketch down by 12. At angle 0, (41, 5) lands at (41, 17).
				tempSP[i].X = (int)(Round.roundDouble((sP[i].X - 44) * cos - (sP[i].Y - 32) * sin + 44));
				tempSP[i].Y = (int)(Round.roundDouble((sP[i].X - 44) * sin + (sP[i].Y - 32) * cos + 44));
			}
			SolidBrush white = new SolidBrush(Color.White);
			Graphics g = picPreview.CreateGraphics();
			g.FillRectangle(white, picPreview.ClientRectangle);
			Pen pen = new Pen(Color.Black);
			// Each group of DrawLine calls connects fixed point indexes from sP; changing the
			// sketch means changing both the point table and these pairs.
			g.DrawLine(pen, tempSP[0], tempSP[1]);
			g.DrawLine(pen, tempSP[1], tempSP[2]);
			g.DrawLine(pen, tempSP[2], tempSP[3]);

			g.DrawLine(pen, tempSP[4], tempSP[5]);
			g.DrawLine(pen, tempSP[5], tempSP[6]);
			g.DrawLine(pen, tempSP[6], tempSP[7]);
			g.DrawLine(pen, tempSP[7], tempSP[4]);

			g.DrawLine(pen, tempSP[8], tempSP[9]);
			g.DrawLine(pen, tempSP[9], tempSP[10]);
			g.DrawLine(pen, tempSP[10], tempSP[11]);
			g.DrawLine(pen, tempSP[11], tempSP[12]);
			g.DrawLine(pen, tempSP[12], tempSP[13]);

			g.DrawLine(pen, tempSP[14], tempSP[15]);
			g.DrawLine(pen, tempSP[16], tempSP[17]);

			g.DrawLine(pen, tempSP[9], tempSP[12]);

			g.DrawLine(pen, tempSP[4], tempSP[18]);
			g.DrawLine(pen, tempSP[18], tempSP[19]);
			g.DrawLine(pen, tempSP[19], tempSP[0]);

			g.DrawLine(pen, tempSP[7], tempSP[20]);
			g.DrawLine(pen, tempSP[20], tempSP[21]);
			g.DrawLine(pen, tempSP[21], tempSP[3]);
			g.Dispose();
		}

		/// <summary>
		/// Wraps the angle into about ±180. 190 gives 190 − 360 = −170, 540 gives 540 − 720 = −180,
		/// and −190 gives −190 + 360 = 170. The preview is drawn from the field, which still holds
		/// the unwrapped value; since a full turn draws the same picture, the preview is not
		/// affected.
		/// </summary>
		private double angleConvert(double angle)
		{
			if(angle >= 180)
				angle = angle - (((int)(angle / 360 + 1)) * 360);
			if(angle < -180)
				angle = angle + 360 + (((int)(angle / 360 + 1)) * 360);

			drawPreview();
			// The box shows the wrapped value, and the caller stores it back into the field.
			edtAngle.Lines = new String[]{ Convert.ToString((float)angle) };
			return angle;
		}
		/// <summary>
		/// The step box is read first, as a click on the arrow leaves the focus in it; a step that
		/// reads rewrites the text boxes from the stored values, and angleConvert then writes the new
		/// angle.
		/// </summary>
		private void picAngleDown_click(object sender, System.EventArgs e)
		{
			edtStep_leave(sender, e);
			angle -= step;
			angle = angleConvert(angle);
		}
		/// <summary>
		/// Bound to both picBoxA1 and picBoxA2: resets the rotation to 0, refreshes all boxes and
		/// redraws the preview.
		/// </summary>
		private void picBoxA1_click(object sender, System.EventArgs e)
		{
			angle = 0;
			toEdit();
			drawPreview();
		}
		private void picAngleUp_click(object sender, System.EventArgs e)
		{
			edtStep_leave(sender, e);
			angle += step;
			angle = angleConvert(angle);
		}
		/// <summary>
		/// Redraws the preview whenever the paint event it is wired to fires, since drawing through
		/// CreateGraphics does not persist.
		/// </summary>
		private void picPreview_paint(object sender, PaintEventArgs e)
		{
			drawPreview();
		}
		/// <summary>
		/// Reads a typed value into val and rewrites the boxes. Text the parser cannot read (NaN)
		/// keeps val; the focus stays in the box with its text selected and the error is shown.
		/// </summary>
		private void edtLeave(TextBox edt, ref double val, string error)
		{
			string s = string.Empty;
			double d = new drarebex.ui.ArithmeticParser().Parse(edt.Text);
			if (!double.IsNaN(d))
			{
				val = d;
				toEdit();
			}
			else
			{
				ActiveControl = edt;
				edt.SelectAll();
				s = error;
			}
			errorProvider.SetError(edt, s);
		}
		/// <summary>
		/// The angle is wrapped and the preview refreshed only when the parse succeeded, which is
		/// when edtLeave has cleared the error.
		/// </summary>
		private void edtAngle_leave(object sender, EventArgs e)
		{
			edtLeave(edtAngle, ref angle, ENTER_VAL_S);
			if (errorProvider.GetError(edtAngle).Length == 0)
				angle = angleConvert(angle);
		}
		private void edtStep_leave(object sender, EventArgs e)
		{
			edtLeave(edtStep, ref step, ENTER_VAL_S);
		}
		private void edtLW_leave(object sender, EventArgs e)
		{
			edtLeave(edtLW, ref lineWidth, ENTER_HIGH_S);
		}
		private void edtHLW_leave(object sender, EventArgs e)
		{
			edtLeave(edtHLW, ref hLineWidth, ENTER_HIGH_S);
		}
		private void edtDashedL_leave(object sender, EventArgs e)
		{
			edtLeave(edtDashedL, ref dashedDetail, ENTER_HIGH_S);
		}
		private void edtDashDotL_leave(object sender, EventArgs e)
		{
			edtLeave(edtDashDotL, ref dashdotDetail, ENTER_HIGH_S);
		}
		/// <summary>
		/// The typed widths can be edited only when automatic width is off; the dash detail boxes
		/// follow chBoxLen the same way.
		/// </summary>
		private void chBoxLineWidth_checkStateChanged(object sender, EventArgs e)
		{
			edtLW.Enabled = edtHLW.Enabled = chBoxLineWidth.Checked;
		}
		private void chBoxLen_checkStateChanged(object sender, EventArgs e)
		{
			edtDashedL.Enabled = edtDashDotL.Enabled = chBoxLen.Checked;
		}
		/// <summary>
		/// Saves the settings like Insert, but closes with Retry instead of OK.
		/// </summary>
		private void butOnDraw_Click(object sender, System.EventArgs e)
		{
			OnSaveINI();
			CloseForm(DialogResult.Retry);
		}
		#endregion //Form

		#endregion
		
		#region Windows Forms Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container, which holds the tooltip and the error provider.
			if (disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyteRel.Plugins.ESKD.Bolt.Screw4Form));
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cboD1 = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cboK = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cboE = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboL = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cboD = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grBoxNS = new System.Windows.Forms.GroupBox();
			this.lblStanName = new System.Windows.Forms.Label();
			this.grBoxCCh = new System.Windows.Forms.GroupBox();
			this.chBoxName = new System.Windows.Forms.CheckBox();
			this.lblSN = new System.Windows.Forms.Label();
			this.grBoxCP = new System.Windows.Forms.GroupBox();
			this.pictureBox15 = new System.Windows.Forms.PictureBox();
			this.pictureBox14 = new System.Windows.Forms.PictureBox();
			this.pictureBox13 = new System.Windows.Forms.PictureBox();
			this.pictureBox12 = new System.Windows.Forms.PictureBox();
			this.rButC6 = new System.Windows.Forms.RadioButton();
			this.rButC5 = new System.Windows.Forms.RadioButton();
			this.rButC4 = new System.Windows.Forms.RadioButton();
			this.rButC3 = new System.Windows.Forms.RadioButton();
			this.rButC2 = new System.Windows.Forms.RadioButton();
			this.rButC1 = new System.Windows.Forms.RadioButton();
			this.grBoxTH = new System.Windows.Forms.GroupBox();
			this.rButH6 = new System.Windows.Forms.RadioButton();
			this.rButH5 = new System.Windows.Forms.RadioButton();
			this.rButH4 = new System.Windows.Forms.RadioButton();
			this.rButH3 = new System.Windows.Forms.RadioButton();
			this.rButH2 = new System.Windows.Forms.RadioButton();
			this.rButH1 = new System.Windows.Forms.RadioButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.grBox5 = new System.Windows.Forms.GroupBox();
			this.grBox4 = new System.Windows.Forms.GroupBox();
			this.grBox6 = new System.Windows.Forms.GroupBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.chBoxDrawHL = new System.Windows.Forms.CheckBox();
			this.chBoxDrawAxes = new System.Windows.Forms.CheckBox();
			this.edtDashedL = new System.Windows.Forms.TextBox();
			this.edtDashDotL = new System.Windows.Forms.TextBox();
			this.chBoxLen = new System.Windows.Forms.CheckBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.chBoxLineWidth = new System.Windows.Forms.CheckBox();
			this.edtHLW = new System.Windows.Forms.TextBox();
			this.edtLW = new System.Windows.Forms.TextBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.grBox3 = new System.Windows.Forms.GroupBox();
			this.picBoxA1 = new System.Windows.Forms.PictureBox();
			this.picBoxA2 = new System.Windows.Forms.PictureBox();
			this.edtAngle = new System.Windows.Forms.TextBox();
			this.picAngleDown = new System.Windows.Forms.PictureBox();
			this.picAngleUp = new System.Windows.Forms.PictureBox();
			this.pictureBox22 = new System.Windows.Forms.PictureBox();
			this.edtStep = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.picPreview = new System.Windows.Forms.Panel();
			this.butOnDraw = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.rButMain = new System.Windows.Forms.RadioButton();
			this.rButTop = new System.Windows.Forms.RadioButton();
			this.rButSide = new System.Windows.Forms.RadioButton();
			this.rButHead = new System.Windows.Forms.RadioButton();
			this.cboScale = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.типыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_1476 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_1477 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_1478 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_1479 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_1481 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_1482 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_1483 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_1485 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_1486 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_1488 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_8878 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_11074 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_11075 = new System.Windows.Forms.ToolStripMenuItem();
			this.параметрыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.сПрямымШлицемToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuS_1476 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuS_1477 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuS_1478 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuS_1479 = new System.Windows.Forms.ToolStripMenuItem();
			this.сУглублениемПодКлючToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuS_8878 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuS_11074 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuS_11075 = new System.Windows.Forms.ToolStripMenuItem();
			this.сКвадратнойГоловкойToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuS_1488 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuS_1482 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuS_1485 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuS_1486 = new System.Windows.Forms.ToolStripMenuItem();
			this.сШестиграннойГоловкойToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuS_1481 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuS_1483 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.butFinish = new System.Windows.Forms.Button();
			this.btnScrewColor = new bCAD_Controls.ColorNumberButton();
			this.btnAxesColor = new bCAD_Controls.ColorNumberButton();
			this.tabCtrl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grBoxNS.SuspendLayout();
			this.grBoxCCh.SuspendLayout();
			this.grBoxCP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
			this.grBoxTH.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.grBox5.SuspendLayout();
			this.grBox4.SuspendLayout();
			this.grBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.grBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxA1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxA2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAngleDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAngleUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabCtrl
			// 
			this.tabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabCtrl.Controls.Add(this.tabPage1);
			this.tabCtrl.Controls.Add(this.tabPage2);
			this.tabCtrl.Location = new System.Drawing.Point(12, 27);
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.Size = new System.Drawing.Size(464, 312);
			this.tabCtrl.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.grBoxNS);
			this.tabPage1.Controls.Add(this.grBoxCCh);
			this.tabPage1.Controls.Add(this.grBoxCP);
			this.tabPage1.Controls.Add(this.grBoxTH);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(456, 286);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Типы";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cboD1);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.cboK);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.cboE);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.cboL);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.cboD);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(3, 226);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(444, 56);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			// 
			// cboD1
			// 
			this.cboD1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboD1.Location = new System.Drawing.Point(382, 20);
			this.cboD1.Name = "cboD1";
			this.cboD1.Size = new System.Drawing.Size(48, 21);
			this.cboD1.TabIndex = 9;
			this.toolTip1.SetToolTip(this.cboD1, "Диаметр конца или отверстия");
			this.cboD1.SelectedIndexChanged += new System.EventHandler(this.cboD1_selectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label5.Location = new System.Drawing.Point(340, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 23);
			this.label5.TabIndex = 8;
			this.label5.Text = "d1=";
			// 
			// cboK
			// 
			this.cboK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboK.Location = new System.Drawing.Point(200, 20);
			this.cboK.Name = "cboK";
			this.cboK.Size = new System.Drawing.Size(48, 21);
			this.cboK.TabIndex = 5;
			this.toolTip1.SetToolTip(this.cboK, "Высота головки");
			this.cboK.SelectedIndexChanged += new System.EventHandler(this.cboK_selectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label4.Location = new System.Drawing.Point(168, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(30, 23);
			this.label4.TabIndex = 4;
			this.label4.Text = "K=";
			// 
			// cboE
			// 
			this.cboE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboE.Location = new System.Drawing.Point(286, 20);
			this.cboE.Name = "cboE";
			this.cboE.Size = new System.Drawing.Size(48, 21);
			this.cboE.TabIndex = 7;
			this.toolTip1.SetToolTip(this.cboE, "Диаметр описанной окружности");
			this.cboE.SelectedIndexChanged += new System.EventHandler(this.cboE_selectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label3.Location = new System.Drawing.Point(256, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(30, 23);
			this.label3.TabIndex = 6;
			this.label3.Text = "E=";
			// 
			// cboL
			// 
			this.cboL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboL.Location = new System.Drawing.Point(116, 20);
			this.cboL.Name = "cboL";
			this.cboL.Size = new System.Drawing.Size(48, 21);
			this.cboL.TabIndex = 3;
			this.toolTip1.SetToolTip(this.cboL, "Длина стержня или винта");
			this.cboL.SelectedIndexChanged += new System.EventHandler(this.cboL_selectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(90, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(26, 23);
			this.label2.TabIndex = 2;
			this.label2.Text = "l=";
			// 
			// cboD
			// 
			this.cboD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboD.Location = new System.Drawing.Point(36, 20);
			this.cboD.Name = "cboD";
			this.cboD.Size = new System.Drawing.Size(48, 21);
			this.cboD.TabIndex = 1;
			this.toolTip1.SetToolTip(this.cboD, "Диаметр резьбы");
			this.cboD.SelectedIndexChanged += new System.EventHandler(this.cboD_selectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(6, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "d=";
			// 
			// grBoxNS
			// 
			this.grBoxNS.Controls.Add(this.lblStanName);
			this.grBoxNS.Location = new System.Drawing.Point(6, 172);
			this.grBoxNS.Name = "grBoxNS";
			this.grBoxNS.Size = new System.Drawing.Size(444, 48);
			this.grBoxNS.TabIndex = 3;
			this.grBoxNS.TabStop = false;
			this.grBoxNS.Text = "Название типа винтов";
			// 
			// lblStanName
			// 
			this.lblStanName.Location = new System.Drawing.Point(8, 16);
			this.lblStanName.Name = "lblStanName";
			this.lblStanName.Size = new System.Drawing.Size(422, 24);
			this.lblStanName.TabIndex = 0;
			this.lblStanName.Text = "Название винтов";
			this.lblStanName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// grBoxCCh
			// 
			this.grBoxCCh.Controls.Add(this.chBoxName);
			this.grBoxCCh.Controls.Add(this.lblSN);
			this.grBoxCCh.Location = new System.Drawing.Point(113, 122);
			this.grBoxCCh.Name = "grBoxCCh";
			this.grBoxCCh.Size = new System.Drawing.Size(334, 44);
			this.grBoxCCh.TabIndex = 2;
			this.grBoxCCh.TabStop = false;
			// 
			// chBoxName
			// 
			this.chBoxName.Checked = true;
			this.chBoxName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBoxName.Location = new System.Drawing.Point(11, 0);
			this.chBoxName.Name = "chBoxName";
			this.chBoxName.Size = new System.Drawing.Size(88, 16);
			this.chBoxName.TabIndex = 0;
			this.chBoxName.Text = "Вставить как";
			this.chBoxName.CheckedChanged += new System.EventHandler(this.chBoxName_checkedChanged);
			// 
			// lblSN
			// 
			this.lblSN.Location = new System.Drawing.Point(8, 18);
			this.lblSN.Name = "lblSN";
			this.lblSN.Size = new System.Drawing.Size(312, 16);
			this.lblSN.TabIndex = 1;
			this.lblSN.Text = "Винт";
			this.lblSN.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// grBoxCP
			// 
			this.grBoxCP.Controls.Add(this.pictureBox15);
			this.grBoxCP.Controls.Add(this.pictureBox14);
			this.grBoxCP.Controls.Add(this.pictureBox13);
			this.grBoxCP.Controls.Add(this.pictureBox12);
			this.grBoxCP.Controls.Add(this.rButC6);
			this.grBoxCP.Controls.Add(this.rButC5);
			this.grBoxCP.Controls.Add(this.rButC4);
			this.grBoxCP.Controls.Add(this.rButC3);
			this.grBoxCP.Controls.Add(this.rButC2);
			this.grBoxCP.Controls.Add(this.rButC1);
			this.grBoxCP.Location = new System.Drawing.Point(113, 6);
			this.grBoxCP.Name = "grBoxCP";
			this.grBoxCP.Size = new System.Drawing.Size(334, 112);
			this.grBoxCP.TabIndex = 1;
			this.grBoxCP.TabStop = false;
			this.grBoxCP.Text = "Резьбовая часть";
			// 
			// pictureBox15
			// 
			this.pictureBox15.Enabled = false;
			this.pictureBox15.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15.Image")));
			this.pictureBox15.Location = new System.Drawing.Point(176, 24);
			this.pictureBox15.Name = "pictureBox15";
			this.pictureBox15.Size = new System.Drawing.Size(32, 32);
			this.pictureBox15.TabIndex = 12;
			this.pictureBox15.TabStop = false;
			this.pictureBox15.Text = "pictureBox12";
			// 
			// pictureBox14
			// 
			this.pictureBox14.Enabled = false;
			this.pictureBox14.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox14.Image")));
			this.pictureBox14.Location = new System.Drawing.Point(144, 24);
			this.pictureBox14.Name = "pictureBox14";
			this.pictureBox14.Size = new System.Drawing.Size(32, 32);
			this.pictureBox14.TabIndex = 13;
			this.pictureBox14.TabStop = false;
			this.pictureBox14.Text = "pictureBox12";
			// 
			// pictureBox13
			// 
			this.pictureBox13.Enabled = false;
			this.pictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox13.Image")));
			this.pictureBox13.Location = new System.Drawing.Point(176, 72);
			this.pictureBox13.Name = "pictureBox13";
			this.pictureBox13.Size = new System.Drawing.Size(32, 32);
			this.pictureBox13.TabIndex = 14;
			this.pictureBox13.TabStop = false;
			this.pictureBox13.Text = "pictureBox12";
			// 
			// pictureBox12
			// 
			this.pictureBox12.Enabled = false;
			this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
			this.pictureBox12.Location = new System.Drawing.Point(144, 72);
			this.pictureBox12.Name = "pictureBox12";
			this.pictureBox12.Size = new System.Drawing.Size(32, 32);
			this.pictureBox12.TabIndex = 15;
			this.pictureBox12.TabStop = false;
			this.pictureBox12.Text = "pictureBox12";
			// 
			// rButC6
			// 
			this.rButC6.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButC6.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Screw3_rButC6;
			this.rButC6.Location = new System.Drawing.Point(98, 66);
			this.rButC6.Name = "rButC6";
			this.rButC6.Size = new System.Drawing.Size(40, 40);
			this.rButC6.TabIndex = 5;
			this.rButC6.Click += new System.EventHandler(this.rButC6_click);
			// 
			// rButC5
			// 
			this.rButC5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButC5.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Screw3_rButC5;
			this.rButC5.Location = new System.Drawing.Point(52, 66);
			this.rButC5.Name = "rButC5";
			this.rButC5.Size = new System.Drawing.Size(40, 40);
			this.rButC5.TabIndex = 4;
			this.rButC5.Click += new System.EventHandler(this.rButC5_click);
			// 
			// rButC4
			// 
			this.rButC4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButC4.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Screw3_rButC4;
			this.rButC4.Location = new System.Drawing.Point(6, 66);
			this.rButC4.Name = "rButC4";
			this.rButC4.Size = new System.Drawing.Size(40, 40);
			this.rButC4.TabIndex = 3;
			this.rButC4.Click += new System.EventHandler(this.rButC4_click);
			// 
			// rButC3
			// 
			this.rButC3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButC3.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Screw3_rButC3;
			this.rButC3.Location = new System.Drawing.Point(98, 20);
			this.rButC3.Name = "rButC3";
			this.rButC3.Size = new System.Drawing.Size(40, 40);
			this.rButC3.TabIndex = 2;
			this.rButC3.Click += new System.EventHandler(this.rButC3_click);
			// 
			// rButC2
			// 
			this.rButC2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButC2.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Screw3_rButC2;
			this.rButC2.Location = new System.Drawing.Point(52, 20);
			this.rButC2.Name = "rButC2";
			this.rButC2.Size = new System.Drawing.Size(40, 40);
			this.rButC2.TabIndex = 1;
			this.rButC2.Click += new System.EventHandler(this.rButC2_click);
			// 
			// rButC1
			// 
			this.rButC1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButC1.Checked = true;
			this.rButC1.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Screw3_rButC1;
			this.rButC1.Location = new System.Drawing.Point(6, 20);
			this.rButC1.Name = "rButC1";
			this.rButC1.Size = new System.Drawing.Size(40, 40);
			this.rButC1.TabIndex = 0;
			this.rButC1.TabStop = true;
			this.rButC1.Click += new System.EventHandler(this.rButC1_click);
			// 
			// grBoxTH
			// 
			this.grBoxTH.Controls.Add(this.rButH6);
			this.grBoxTH.Controls.Add(this.rButH5);
			this.grBoxTH.Controls.Add(this.rButH4);
			this.grBoxTH.Controls.Add(this.rButH3);
			this.grBoxTH.Controls.Add(this.rButH2);
			this.grBoxTH.Controls.Add(this.rButH1);
			this.grBoxTH.Location = new System.Drawing.Point(6, 6);
			this.grBoxTH.Name = "grBoxTH";
			this.grBoxTH.Size = new System.Drawing.Size(101, 160);
			this.grBoxTH.TabIndex = 0;
			this.grBoxTH.TabStop = false;
			this.grBoxTH.Text = "Типы головок";
			// 
			// rButH6
			// 
			this.rButH6.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButH6.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Screw3_rButH6;
			this.rButH6.Location = new System.Drawing.Point(52, 115);
			this.rButH6.Name = "rButH6";
			this.rButH6.Size = new System.Drawing.Size(40, 40);
			this.rButH6.TabIndex = 5;
			this.rButH6.Click += new System.EventHandler(this.rButH6_click);
			// 
			// rButH5
			// 
			this.rButH5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButH5.Image = ((System.Drawing.Image)(resources.GetObject("rButH5.Image")));
			this.rButH5.Location = new System.Drawing.Point(6, 115);
			this.rButH5.Name = "rButH5";
			this.rButH5.Size = new System.Drawing.Size(40, 40);
			this.rButH5.TabIndex = 4;
			this.rButH5.Click += new System.EventHandler(this.rButH5_click);
			// 
			// rButH4
			// 
			this.rButH4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButH4.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Screw3_rButH4;
			this.rButH4.Location = new System.Drawing.Point(52, 68);
			this.rButH4.Name = "rButH4";
			this.rButH4.Size = new System.Drawing.Size(40, 40);
			this.rButH4.TabIndex = 3;
			this.rButH4.Click += new System.EventHandler(this.rButH4_click);
			// 
			// rButH3
			// 
			this.rButH3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButH3.Image = ((System.Drawing.Image)(resources.GetObject("rButH3.Image")));
			this.rButH3.Location = new System.Drawing.Point(6, 68);
			this.rButH3.Name = "rButH3";
			this.rButH3.Size = new System.Drawing.Size(40, 40);
			this.rButH3.TabIndex = 2;
			this.rButH3.Click += new System.EventHandler(this.rButH3_click);
			// 
			// rButH2
			// 
			this.rButH2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButH2.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Screw3_rButH2;
			this.rButH2.Location = new System.Drawing.Point(52, 20);
			this.rButH2.Name = "rButH2";
			this.rButH2.Size = new System.Drawing.Size(40, 40);
			this.rButH2.TabIndex = 1;
			this.rButH2.Click += new System.EventHandler(this.rButH2_click);
			// 
			// rButH1
			// 
			this.rButH1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButH1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rButH1.Checked = true;
			this.rButH1.Image = ((System.Drawing.Image)(resources.GetObject("rButH1.Image")));
			this.rButH1.Location = new System.Drawing.Point(6, 20);
			this.rButH1.Name = "rButH1";
			this.rButH1.Size = new System.Drawing.Size(40, 40);
			this.rButH1.TabIndex = 0;
			this.rButH1.TabStop = true;
			this.toolTip1.SetToolTip(this.rButH1, "Прямой шлиц");
			this.rButH1.Click += new System.EventHandler(this.rButH1_click);
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.grBox5);
			this.tabPage2.Controls.Add(this.grBox4);
			this.tabPage2.Controls.Add(this.grBox6);
			this.tabPage2.Controls.Add(this.grBox3);
			this.tabPage2.Controls.Add(this.groupBox5);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(456, 286);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Параметры";
			// 
			// grBox5
			// 
			this.grBox5.Controls.Add(this.btnAxesColor);
			this.grBox5.Location = new System.Drawing.Point(6, 234);
			this.grBox5.Name = "grBox5";
			this.grBox5.Size = new System.Drawing.Size(127, 48);
			this.grBox5.TabIndex = 5;
			this.grBox5.TabStop = false;
			this.grBox5.Text = "Цвет осей";
			// 
			// grBox4
			// 
			this.grBox4.Controls.Add(this.btnScrewColor);
			this.grBox4.Location = new System.Drawing.Point(3, 178);
			this.grBox4.Name = "grBox4";
			this.grBox4.Size = new System.Drawing.Size(127, 48);
			this.grBox4.TabIndex = 4;
			this.grBox4.TabStop = false;
			this.grBox4.Text = "Цвет контура";
			// 
			// grBox6
			// 
			this.grBox6.Controls.Add(this.pictureBox6);
			this.grBox6.Controls.Add(this.pictureBox5);
			this.grBox6.Controls.Add(this.chBoxDrawHL);
			this.grBox6.Controls.Add(this.chBoxDrawAxes);
			this.grBox6.Controls.Add(this.edtDashedL);
			this.grBox6.Controls.Add(this.edtDashDotL);
			this.grBox6.Controls.Add(this.chBoxLen);
			this.grBox6.Controls.Add(this.pictureBox1);
			this.grBox6.Controls.Add(this.pictureBox2);
			this.grBox6.Controls.Add(this.chBoxLineWidth);
			this.grBox6.Controls.Add(this.edtHLW);
			this.grBox6.Controls.Add(this.edtLW);
			this.grBox6.Controls.Add(this.pictureBox3);
			this.grBox6.Controls.Add(this.pictureBox4);
			this.grBox6.Location = new System.Drawing.Point(139, 147);
			this.grBox6.Name = "grBox6";
			this.grBox6.Size = new System.Drawing.Size(311, 136);
			this.grBox6.TabIndex = 3;
			this.grBox6.TabStop = false;
			this.grBox6.Text = "Линии";
			// 
			// pictureBox6
			// 
			this.pictureBox6.ErrorImage = null;
			this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
			this.pictureBox6.InitialImage = null;
			this.pictureBox6.Location = new System.Drawing.Point(160, 89);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(32, 36);
			this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox6.TabIndex = 12;
			this.pictureBox6.TabStop = false;
			this.pictureBox6.Text = "pictureBox1";
			// 
			// pictureBox5
			// 
			this.pictureBox5.ErrorImage = null;
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.InitialImage = null;
			this.pictureBox5.Location = new System.Drawing.Point(16, 86);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(32, 36);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox5.TabIndex = 13;
			this.pictureBox5.TabStop = false;
			this.pictureBox5.Text = "pictureBox1";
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
			this.edtDashedL.Leave += new System.EventHandler(this.edtDashedL_leave);
			this.edtDashedL.Size = new System.Drawing.Size(40, 21);
			this.edtDashedL.TabIndex = 4;
			this.edtDashedL.Text = "DATA";
			// 
			// edtDashDotL
			// 
			this.edtDashDotL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtDashDotL.Location = new System.Drawing.Point(96, 108);
			this.edtDashDotL.MaxLength = 0;
			this.edtDashDotL.Name = "edtDashDotL";
			this.edtDashDotL.Leave += new System.EventHandler(this.edtDashDotL_leave);
			this.edtDashDotL.Size = new System.Drawing.Size(40, 21);
			this.edtDashDotL.TabIndex = 5;
			this.edtDashDotL.Text = "DATA";
			// 
			// chBoxLen
			// 
			this.chBoxLen.Checked = true;
			this.chBoxLen.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBoxLen.Location = new System.Drawing.Point(16, 56);
			this.chBoxLen.Name = "chBoxLen";
			this.chBoxLen.CheckStateChanged += new System.EventHandler(this.chBoxLen_checkStateChanged);
			this.chBoxLen.Size = new System.Drawing.Size(100, 16);
			this.chBoxLen.TabIndex = 2;
			this.chBoxLen.Text = "Длина штриха";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Enabled = false;
			this.pictureBox1.ErrorImage = null;
			this.pictureBox1.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Dashed;
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Location = new System.Drawing.Point(56, 84);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 16);
			this.pictureBox1.TabIndex = 8;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Text = "pictureBox1";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Enabled = false;
			this.pictureBox2.ErrorImage = null;
			this.pictureBox2.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Dash_Dot;
			this.pictureBox2.InitialImage = null;
			this.pictureBox2.Location = new System.Drawing.Point(56, 108);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(32, 16);
			this.pictureBox2.TabIndex = 9;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Text = "pictureBox2";
			// 
			// chBoxLineWidth
			// 
			this.chBoxLineWidth.Checked = true;
			this.chBoxLineWidth.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBoxLineWidth.Location = new System.Drawing.Point(160, 56);
			this.chBoxLineWidth.Name = "chBoxLineWidth";
			this.chBoxLineWidth.CheckStateChanged += new System.EventHandler(this.chBoxLineWidth_checkStateChanged);
			this.chBoxLineWidth.Size = new System.Drawing.Size(112, 16);
			this.chBoxLineWidth.TabIndex = 3;
			this.chBoxLineWidth.Text = "Толщина линий";
			// 
			// edtHLW
			// 
			this.edtHLW.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtHLW.Location = new System.Drawing.Point(240, 108);
			this.edtHLW.MaxLength = 0;
			this.edtHLW.Name = "edtHLW";
			this.edtHLW.Leave += new System.EventHandler(this.edtHLW_leave);
			this.edtHLW.Size = new System.Drawing.Size(40, 21);
			this.edtHLW.TabIndex = 7;
			this.edtHLW.Text = "DATA";
			// 
			// edtLW
			// 
			this.edtLW.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtLW.Location = new System.Drawing.Point(240, 84);
			this.edtLW.MaxLength = 0;
			this.edtLW.Name = "edtLW";
			this.edtLW.Leave += new System.EventHandler(this.edtLW_leave);
			this.edtLW.Size = new System.Drawing.Size(40, 21);
			this.edtLW.TabIndex = 6;
			this.edtLW.Text = "DATA";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Enabled = false;
			this.pictureBox3.ErrorImage = null;
			this.pictureBox3.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.sW;
			this.pictureBox3.InitialImage = null;
			this.pictureBox3.Location = new System.Drawing.Point(200, 88);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(32, 16);
			this.pictureBox3.TabIndex = 10;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Text = "pictureBox3";
			// 
			// pictureBox4
			// 
			this.pictureBox4.Enabled = false;
			this.pictureBox4.ErrorImage = null;
			this.pictureBox4.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.dW;
			this.pictureBox4.InitialImage = null;
			this.pictureBox4.Location = new System.Drawing.Point(200, 110);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(32, 16);
			this.pictureBox4.TabIndex = 11;
			this.pictureBox4.TabStop = false;
			this.pictureBox4.Text = "pictureBox4";
			// 
			// grBox3
			// 
			this.grBox3.Controls.Add(this.picBoxA1);
			this.grBox3.Controls.Add(this.picBoxA2);
			this.grBox3.Controls.Add(this.edtAngle);
			this.grBox3.Controls.Add(this.picAngleDown);
			this.grBox3.Controls.Add(this.picAngleUp);
			this.grBox3.Controls.Add(this.pictureBox22);
			this.grBox3.Controls.Add(this.edtStep);
			this.grBox3.Controls.Add(this.label7);
			this.grBox3.Controls.Add(this.picPreview);
			this.grBox3.Controls.Add(this.butOnDraw);
			this.grBox3.Location = new System.Drawing.Point(139, 6);
			this.grBox3.Name = "grBox3";
			this.grBox3.Size = new System.Drawing.Size(311, 135);
			this.grBox3.TabIndex = 2;
			this.grBox3.TabStop = false;
			this.grBox3.Text = "Поворот";
			// 
			// picBoxA1
			// 
			this.picBoxA1.Image = ((System.Drawing.Image)(resources.GetObject("picBoxA1.Image")));
			this.picBoxA1.Location = new System.Drawing.Point(32, 25);
			this.picBoxA1.Name = "picBoxA1";
			this.picBoxA1.Size = new System.Drawing.Size(32, 15);
			this.picBoxA1.TabIndex = 3;
			this.picBoxA1.TabStop = false;
			this.picBoxA1.Text = "pictureBox7";
			this.picBoxA1.Click += new System.EventHandler(this.picBoxA1_click);
			// 
			// picBoxA2
			// 
			this.picBoxA2.Image = ((System.Drawing.Image)(resources.GetObject("picBoxA2.Image")));
			this.picBoxA2.Location = new System.Drawing.Point(32, 40);
			this.picBoxA2.Name = "picBoxA2";
			this.picBoxA2.Size = new System.Drawing.Size(32, 32);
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
			this.edtAngle.Leave += new System.EventHandler(this.edtAngle_leave);
			this.edtAngle.Size = new System.Drawing.Size(56, 21);
			this.edtAngle.TabIndex = 0;
			this.edtAngle.Text = "DATA";
			// 
			// picAngleDown
			// 
			this.picAngleDown.Image = ((System.Drawing.Image)(resources.GetObject("picAngleDown.Image")));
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
			this.picAngleUp.Image = ((System.Drawing.Image)(resources.GetObject("picAngleUp.Image")));
			this.picAngleUp.Location = new System.Drawing.Point(64, 32);
			this.picAngleUp.Name = "picAngleUp";
			this.picAngleUp.Size = new System.Drawing.Size(16, 32);
			this.picAngleUp.TabIndex = 5;
			this.picAngleUp.TabStop = false;
			this.picAngleUp.Text = "pictureBox10";
			this.picAngleUp.Click += new System.EventHandler(this.picAngleUp_click);
			this.picAngleUp.Paint += new System.Windows.Forms.PaintEventHandler(this.picPreview_paint);
			// 
			// pictureBox22
			// 
			this.pictureBox22.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox22.Image")));
			this.pictureBox22.Location = new System.Drawing.Point(88, 16);
			this.pictureBox22.Name = "pictureBox22";
			this.pictureBox22.Size = new System.Drawing.Size(32, 32);
			this.pictureBox22.TabIndex = 6;
			this.pictureBox22.TabStop = false;
			this.pictureBox22.Text = "pictureBox11";
			// 
			// edtStep
			// 
			this.edtStep.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtStep.Location = new System.Drawing.Point(128, 48);
			this.edtStep.MaxLength = 0;
			this.edtStep.Name = "edtStep";
			this.edtStep.Leave += new System.EventHandler(this.edtStep_leave);
			this.edtStep.Size = new System.Drawing.Size(56, 21);
			this.edtStep.TabIndex = 1;
			this.edtStep.Text = "DATA";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(96, 52);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(28, 16);
			this.label7.TabIndex = 7;
			this.label7.Text = "Шаг";
			// 
			// picPreview
			// 
			this.picPreview.BackColor = System.Drawing.Color.White;
			this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picPreview.Location = new System.Drawing.Point(200, 16);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(102, 102);
			this.picPreview.TabIndex = 8;
			this.picPreview.Text = "panel1";
			// 
			// butOnDraw
			// 
			this.butOnDraw.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butOnDraw.Location = new System.Drawing.Point(16, 80);
			this.butOnDraw.Name = "butOnDraw";
			this.butOnDraw.Size = new System.Drawing.Size(168, 24);
			this.butOnDraw.TabIndex = 9;
			this.butOnDraw.Text = "Показать  на поле чертежа";
			this.butOnDraw.Click += new System.EventHandler(this.butOnDraw_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.rButMain);
			this.groupBox5.Controls.Add(this.rButTop);
			this.groupBox5.Controls.Add(this.rButSide);
			this.groupBox5.Controls.Add(this.rButHead);
			this.groupBox5.Controls.Add(this.cboScale);
			this.groupBox5.Controls.Add(this.label6);
			this.groupBox5.Location = new System.Drawing.Point(6, 6);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(127, 166);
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
			this.rButTop.Location = new System.Drawing.Point(6, 74);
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
			this.rButSide.Location = new System.Drawing.Point(60, 21);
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
			this.rButHead.Location = new System.Drawing.Point(60, 75);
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
			this.cboScale.Location = new System.Drawing.Point(47, 132);
			this.cboScale.Name = "cboScale";
			this.cboScale.Size = new System.Drawing.Size(60, 21);
			this.cboScale.TabIndex = 11;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(4, 136);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(44, 16);
			this.label6.TabIndex = 10;
			this.label6.Text = "Масшт.";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.типыToolStripMenuItem,
            this.параметрыToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(486, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// типыToolStripMenuItem
			// 
			this.типыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_1476,
            this.mnu_1477,
            this.mnu_1478,
            this.mnu_1479,
            this.mnu_1481,
            this.mnu_1482,
            this.mnu_1483,
            this.mnu_1485,
            this.mnu_1486,
            this.mnu_1488,
            this.mnu_8878,
            this.mnu_11074,
            this.mnu_11075});
			this.типыToolStripMenuItem.Name = "типыToolStripMenuItem";
			this.типыToolStripMenuItem.Size = new System.Drawing.Size(69, 20);
			this.типыToolStripMenuItem.Text = "Стандарт";
			// 
			// mnu_1476
			// 
			this.mnu_1476.Name = "mnu_1476";
			this.mnu_1476.Size = new System.Drawing.Size(160, 22);
			this.mnu_1476.Text = "ГОСТ 1476 - 93";
			this.mnu_1476.Click += new System.EventHandler(this.mnu_1476_click);
			// 
			// mnu_1477
			// 
			this.mnu_1477.Name = "mnu_1477";
			this.mnu_1477.Size = new System.Drawing.Size(160, 22);
			this.mnu_1477.Text = "ГОСТ 1477 - 93";
			this.mnu_1477.Click += new System.EventHandler(this.mnu_1477_click);
			// 
			// mnu_1478
			// 
			this.mnu_1478.Name = "mnu_1478";
			this.mnu_1478.Size = new System.Drawing.Size(160, 22);
			this.mnu_1478.Text = "ГОСТ 1478 - 93";
			this.mnu_1478.Click += new System.EventHandler(this.mnu_1478_click);
			// 
			// mnu_1479
			// 
			this.mnu_1479.Name = "mnu_1479";
			this.mnu_1479.Size = new System.Drawing.Size(160, 22);
			this.mnu_1479.Text = "ГОСТ 1479 - 93";
			this.mnu_1479.Click += new System.EventHandler(this.mnu_1479_click);
			// 
			// mnu_1481
			// 
			this.mnu_1481.Name = "mnu_1481";
			this.mnu_1481.Size = new System.Drawing.Size(160, 22);
			this.mnu_1481.Text = "ГОСТ 1481 - 84";
			this.mnu_1481.Click += new System.EventHandler(this.mnu_1481_click);
			// 
			// mnu_1482
			// 
			this.mnu_1482.Name = "mnu_1482";
			this.mnu_1482.Size = new System.Drawing.Size(160, 22);
			this.mnu_1482.Text = "ГОСТ 1482 - 84";
			this.mnu_1482.Click += new System.EventHandler(this.mnu_1482_click);
			// 
			// mnu_1483
			// 
			this.mnu_1483.Name = "mnu_1483";
			this.mnu_1483.Size = new System.Drawing.Size(160, 22);
			this.mnu_1483.Text = "ГОСТ 1483 - 84";
			this.mnu_1483.Click += new System.EventHandler(this.mnu_1483_click);
			// 
			// mnu_1485
			// 
			this.mnu_1485.Name = "mnu_1485";
			this.mnu_1485.Size = new System.Drawing.Size(160, 22);
			this.mnu_1485.Text = "ГОСТ 1485 - 84";
			this.mnu_1485.Click += new System.EventHandler(this.mnu_1485_click);
			// 
			// mnu_1486
			// 
			this.mnu_1486.Name = "mnu_1486";
			this.mnu_1486.Size = new System.Drawing.Size(160, 22);
			this.mnu_1486.Text = "ГОСТ 1486 - 84";
			this.mnu_1486.Click += new System.EventHandler(this.mnu_1486_click);
			// 
			// mnu_1488
			// 
			this.mnu_1488.Name = "mnu_1488";
			this.mnu_1488.Size = new System.Drawing.Size(160, 22);
			this.mnu_1488.Text = "ГОСТ 1488 - 84";
			this.mnu_1488.Click += new System.EventHandler(this.mnu_1488_click);
			// 
			// mnu_8878
			// 
			this.mnu_8878.Name = "mnu_8878";
			this.mnu_8878.Size = new System.Drawing.Size(160, 22);
			this.mnu_8878.Text = "ГОСТ 8878 - 84";
			this.mnu_8878.Click += new System.EventHandler(this.mnu_8878_click);
			// 
			// mnu_11074
			// 
			this.mnu_11074.Name = "mnu_11074";
			this.mnu_11074.Size = new System.Drawing.Size(160, 22);
			this.mnu_11074.Text = "ГОСТ 11074 - 84";
			this.mnu_11074.Click += new System.EventHandler(this.mnu_11074_click);
			// 
			// mnu_11075
			// 
			this.mnu_11075.Name = "mnu_11075";
			this.mnu_11075.Size = new System.Drawing.Size(160, 22);
			this.mnu_11075.Text = "ГОСТ 11075 - 84";
			this.mnu_11075.Click += new System.EventHandler(this.mnu_11075_click);
			// 
			// параметрыToolStripMenuItem
			// 
			this.параметрыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.сПрямымШлицемToolStripMenuItem,
            this.сУглублениемПодКлючToolStripMenuItem,
            this.сКвадратнойГоловкойToolStripMenuItem,
            this.сШестиграннойГоловкойToolStripMenuItem});
			this.параметрыToolStripMenuItem.Name = "параметрыToolStripMenuItem";
			this.параметрыToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
			this.параметрыToolStripMenuItem.Text = "Винт";
			// 
			// сПрямымШлицемToolStripMenuItem
			// 
			this.сПрямымШлицемToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuS_1476,
            this.mnuS_1477,
            this.mnuS_1478,
            this.mnuS_1479});
			this.сПрямымШлицемToolStripMenuItem.Name = "сПрямымШлицемToolStripMenuItem";
			this.сПрямымШлицемToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.сПрямымШлицемToolStripMenuItem.Text = "С прямым шлицем";
			// 
			// mnuS_1476
			// 
			this.mnuS_1476.Name = "mnuS_1476";
			this.mnuS_1476.Size = new System.Drawing.Size(206, 22);
			this.mnuS_1476.Text = "Конический конец";
			this.mnuS_1476.Click += new System.EventHandler(this.mnu_1476_click);
			// 
			// mnuS_1477
			// 
			this.mnuS_1477.Name = "mnuS_1477";
			this.mnuS_1477.Size = new System.Drawing.Size(206, 22);
			this.mnuS_1477.Text = "Плоский конец";
			this.mnuS_1477.Click += new System.EventHandler(this.mnu_1477_click);
			// 
			// mnuS_1478
			// 
			this.mnuS_1478.Name = "mnuS_1478";
			this.mnuS_1478.Size = new System.Drawing.Size(206, 22);
			this.mnuS_1478.Text = "Цилиндрический конец";
			this.mnuS_1478.Click += new System.EventHandler(this.mnu_1478_click);
			// 
			// mnuS_1479
			// 
			this.mnuS_1479.Name = "mnuS_1479";
			this.mnuS_1479.Size = new System.Drawing.Size(206, 22);
			this.mnuS_1479.Text = "Засверлённый конец";
			this.mnuS_1479.Click += new System.EventHandler(this.mnu_1479_click);
			// 
			// сУглублениемПодКлючToolStripMenuItem
			// 
			this.сУглублениемПодКлючToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuS_8878,
            this.mnuS_11074,
            this.mnuS_11075});
			this.сУглублениемПодКлючToolStripMenuItem.Name = "сУглублениемПодКлючToolStripMenuItem";
			this.сУглублениемПодКлючToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.сУглублениемПодКлючToolStripMenuItem.Text = "С углублением под ключ";
			// 
			// mnuS_8878
			// 
			this.mnuS_8878.Name = "mnuS_8878";
			this.mnuS_8878.Size = new System.Drawing.Size(206, 22);
			this.mnuS_8878.Text = "Конический конец";
			this.mnuS_8878.Click += new System.EventHandler(this.mnu_8878_click);
			// 
			// mnuS_11074
			// 
			this.mnuS_11074.Name = "mnuS_11074";
			this.mnuS_11074.Size = new System.Drawing.Size(206, 22);
			this.mnuS_11074.Text = "Плоский конец";
			this.mnuS_11074.Click += new System.EventHandler(this.mnu_11074_click);
			// 
			// mnuS_11075
			// 
			this.mnuS_11075.Name = "mnuS_11075";
			this.mnuS_11075.Size = new System.Drawing.Size(206, 22);
			this.mnuS_11075.Text = "Цилиндрический конец";
			this.mnuS_11075.Click += new System.EventHandler(this.mnu_11075_click);
			// 
			// сКвадратнойГоловкойToolStripMenuItem
			// 
			this.сКвадратнойГоловкойToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuS_1488,
            this.mnuS_1482,
            this.mnuS_1485,
            this.mnuS_1486});
			this.сКвадратнойГоловкойToolStripMenuItem.Name = "сКвадратнойГоловкойToolStripMenuItem";
			this.сКвадратнойГоловкойToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.сКвадратнойГоловкойToolStripMenuItem.Text = "С квадратной головкой";
			// 
			// mnuS_1488
			// 
			this.mnuS_1488.Name = "mnuS_1488";
			this.mnuS_1488.Size = new System.Drawing.Size(237, 22);
			this.mnuS_1488.Text = "С буртиком";
			this.mnuS_1488.Click += new System.EventHandler(this.mnu_1488_click);
			// 
			// mnuS_1482
			// 
			this.mnuS_1482.Name = "mnuS_1482";
			this.mnuS_1482.Size = new System.Drawing.Size(237, 22);
			this.mnuS_1482.Text = "Цилиндрический конец";
			this.mnuS_1482.Click += new System.EventHandler(this.mnu_1482_click);
			// 
			// mnuS_1485
			// 
			this.mnuS_1485.Name = "mnuS_1485";
			this.mnuS_1485.Size = new System.Drawing.Size(237, 22);
			this.mnuS_1485.Text = "Засверлённый конец";
			this.mnuS_1485.Click += new System.EventHandler(this.mnu_1485_click);
			// 
			// mnuS_1486
			// 
			this.mnuS_1486.Name = "mnuS_1486";
			this.mnuS_1486.Size = new System.Drawing.Size(237, 22);
			this.mnuS_1486.Text = "Ступечатый конец со сферой";
			this.mnuS_1486.Click += new System.EventHandler(this.mnu_1486_click);
			// 
			// сШестиграннойГоловкойToolStripMenuItem
			// 
			this.сШестиграннойГоловкойToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuS_1481,
            this.mnuS_1483});
			this.сШестиграннойГоловкойToolStripMenuItem.Name = "сШестиграннойГоловкойToolStripMenuItem";
			this.сШестиграннойГоловкойToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.сШестиграннойГоловкойToolStripMenuItem.Text = "С шестигранной головкой";
			// 
			// mnuS_1481
			// 
			this.mnuS_1481.Name = "mnuS_1481";
			this.mnuS_1481.Size = new System.Drawing.Size(243, 22);
			this.mnuS_1481.Text = " Цилиндрический конец";
			this.mnuS_1481.Click += new System.EventHandler(this.mnu_1481_click);
			// 
			// mnuS_1483
			// 
			this.mnuS_1483.Name = "mnuS_1483";
			this.mnuS_1483.Size = new System.Drawing.Size(243, 22);
			this.mnuS_1483.Text = "Ступенчатый конец с конусом";
			this.mnuS_1483.Click += new System.EventHandler(this.mnu_1483_click);
			// 
			// butFinish
			// 
			this.butFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butFinish.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butFinish.Location = new System.Drawing.Point(12, 347);
			this.butFinish.Name = "butFinish";
			this.butFinish.Size = new System.Drawing.Size(128, 24);
			this.butFinish.TabIndex = 2;
			this.butFinish.TabStop = false;
			this.butFinish.Text = "Вставить";
			this.butFinish.Click += new System.EventHandler(this.butFinish_click);
			this.butFinish.KeyDown += new System.Windows.Forms.KeyEventHandler(this.app_keyDown);
			// 
			// btnScrewColor
			// 
			this.btnScrewColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnScrewColor.ColorNumber = 0;
			this.btnScrewColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnScrewColor.Location = new System.Drawing.Point(7, 16);
			this.btnScrewColor.Name = "btnScrewColor";
			this.btnScrewColor.Size = new System.Drawing.Size(112, 26);
			this.btnScrewColor.TabIndex = 3;
			// 
			// btnAxesColor
			// 
			this.btnAxesColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAxesColor.ColorNumber = 0;
			this.btnAxesColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnAxesColor.Location = new System.Drawing.Point(7, 16);
			this.btnAxesColor.Name = "btnAxesColor";
			this.btnAxesColor.Size = new System.Drawing.Size(112, 26);
			this.btnAxesColor.TabIndex = 3;
			// 
			// Screw4Form
			// 
			this.AcceptButton = this.butFinish;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(486, 383);
			this.Controls.Add(this.butFinish);
			this.Controls.Add(this.tabCtrl);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Screw4Form";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Винты установочные";
			this.TopMost = true;
			this.tabCtrl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.grBoxNS.ResumeLayout(false);
			this.grBoxCCh.ResumeLayout(false);
			this.grBoxCP.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
			this.grBoxTH.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.grBox5.ResumeLayout(false);
			this.grBox4.ResumeLayout(false);
			this.grBox6.ResumeLayout(false);
			this.grBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.grBox3.ResumeLayout(false);
			this.grBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxA1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxA2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAngleDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAngleUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

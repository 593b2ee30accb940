/*
 * Lets a user pick a standard rivet, its sizes and its drawing options, then builds the rivet as
 * one grouped drawing object for insertion. Choosing a head type, by radio button or menu, fills
 * the standard list. Choosing a standard fills the parallel size lists from the mD tables and
 * computes a length allowance per row into volume. Choosing a diameter fills the legal lengths,
 * and choosing a length fills the closing lengths l1 and the designation. The fields _state, _cboE
 * and volume tie these steps together, settings go to and from BoltSettings, and CreateObjects
 * turns the final choice into geometry that is scaled and rotated about the origin.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using drarebex.ui;
using drarebex.util.editor;
using drarebex.util;
using CyteRel.Works.Core;
using CyteRel.WinApp;
using CyteRel.Plugins.ESKD.smp;
using CyteRel.Plugins.ESKD.Properties;
using bCAD_Controls;

namespace CyteRel.Plugins.ESKD.Bolt
{
	/// <summary>
	/// The size lists are all filled from the same table rows in the same order, so one index picks
	/// a consistent row across cboD, cboD1, cboK, cboR, cboT and cboAlfa. Callers outside the
	/// dialog use CreateObjects, BasePointsSetList, LayerName and GetPage.
	/// </summary>
	public class RivetForm : ErrorHandlingForm, ICreateObjectsToInsert, IBinding
	{
        /// <summary>
        /// Holds the components created in InitializeComponent, such as the tool tip and the error
        /// provider; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

		#region Руками не трогать
        [Obfuscation(Exclude = true)]
        internal MainMenu mainMenu;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_Exit;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_St;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_St10299;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_St10300;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_St10301;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_St10302;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_St10303;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_St14797;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_St14798;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_St14799;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_St14800;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_St14801;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_Rivet;
        [Obfuscation(Exclude = true)]
        internal MenuItem menuItem11;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_Rivet10299;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_Rivet10302;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_Rivet14797;
        [Obfuscation(Exclude = true)]
        internal MenuItem menuItem13;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_Rivet10300;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_Rivet14798;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_Rivet14799;
        [Obfuscation(Exclude = true)]
        internal MenuItem menuItem14;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_Rivet10303;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_Rivet14801;
        [Obfuscation(Exclude = true)]
        internal MenuItem menuItem16;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_Rivet10301;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_Rivet14800;
        [Obfuscation(Exclude = true)]
        internal MenuItem mnu_About;
        [Obfuscation(Exclude = true)]
        private TabControl tabCtrl;
        [Obfuscation(Exclude = true)]
        private TabPage tabPage1;
        [Obfuscation(Exclude = true)]
        private TabPage tabPage2;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBoxHeadType;
        [Obfuscation(Exclude = true)]
        internal PictureBox picBoxL1;
        [Obfuscation(Exclude = true)]
        internal RadioButton rButR4;
        [Obfuscation(Exclude = true)]
        internal RadioButton rButR3;
        [Obfuscation(Exclude = true)]
        internal RadioButton rButR2;
        [Obfuscation(Exclude = true)]
        internal RadioButton rButR1;
        [Obfuscation(Exclude = true)]
        internal CheckBox chBoxName;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBoxCurCh;
        [Obfuscation(Exclude = true)]
        internal Label lblNameRivet;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBoxRT;
        /// <summary>
        /// Lists the standards for the current head type; the selected position becomes the ones
        /// digit of _state.
        /// </summary>
        [Obfuscation(Exclude = true)]
        internal ComboBox cboRivetSt;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBoxParam;
        [Obfuscation(Exclude = true)]
        internal Label lblAlfa;
        [Obfuscation(Exclude = true)]
        internal Label lblT;
        [Obfuscation(Exclude = true)]
        internal Label lblR;
        [Obfuscation(Exclude = true)]
        internal Label lblD1;
        [Obfuscation(Exclude = true)]
        internal Label lblK;
        [Obfuscation(Exclude = true)]
        internal Label lblL1;
        [Obfuscation(Exclude = true)]
        internal Label lblL;
        [Obfuscation(Exclude = true)]
        internal Label lblD;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboAlfa;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboK;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboT;
        /// <summary>
        /// An editable list of closing lengths generated by loadCboL1. CreateObjects reads its
        /// text, so a value the user types is used once cboL1_leave accepts it.
        /// </summary>
        [Obfuscation(Exclude = true)]
        internal ComboBox cboL1;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboR;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboL;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboD1;
        /// <summary>
        /// The diameter list. Its index is the row index shared by every size list and by volume.
        /// </summary>
        [Obfuscation(Exclude = true)]
        internal ComboBox cboD;
        /// <summary>
        /// The head and view radio handlers and chkField all set its Enabled state, and whichever
        /// runs last decides it.
        /// </summary>
        [Obfuscation(Exclude = true)]
        internal Button butFinish;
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
        /// Each item is an "a : b" string that returnScale parses; only the selected index is
        /// saved.
        /// </summary>
        [Obfuscation(Exclude = true)]
        internal ComboBox cboScale;
        [Obfuscation(Exclude = true)]
        internal Label label1;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBox4;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBox5;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBox3;
        [Obfuscation(Exclude = true)]
        internal PictureBox picBoxA1;
        [Obfuscation(Exclude = true)]
        internal TextBox edtAngle;
        [Obfuscation(Exclude = true)]
        internal PictureBox picAngleDown;
        [Obfuscation(Exclude = true)]
        internal PictureBox picAngleUp;
        [Obfuscation(Exclude = true)]
        internal PictureBox pictureBox22;
        [Obfuscation(Exclude = true)]
        internal TextBox edtStep;
        [Obfuscation(Exclude = true)]
        internal Label label10;
        /// <summary>
        /// An 88 by 88 panel that drawPreview paints with the rotated outline.
        /// </summary>
        [Obfuscation(Exclude = true)]
        internal Panel picPreview;
        [Obfuscation(Exclude = true)]
        internal Button butOnDraw;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBox6;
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
        internal PictureBox pictureBox1;
        [Obfuscation(Exclude = true)]
        internal PictureBox pictureBox2;
        [Obfuscation(Exclude = true)]
        internal CheckBox chBoxLineWidth;
        [Obfuscation(Exclude = true)]
        internal TextBox edtHLW;
        [Obfuscation(Exclude = true)]
        internal TextBox edtLW;
        [Obfuscation(Exclude = true)]
        internal PictureBox pictureBox3;
        [Obfuscation(Exclude = true)]
        internal PictureBox pictureBox4;
        [Obfuscation(Exclude = true)]
        internal PictureBox pictureBox5;
        [Obfuscation(Exclude = true)]
        internal PictureBox pictureBox6;
        [Obfuscation(Exclude = true)]
        private ToolTip toolTip;
        [Obfuscation(Exclude = true)]
        private ErrorProvider errorProvider;
        /// <summary>
        /// Holds the outline colour, saved as RivetScrewColor. CreateObjects reads the saved
        /// setting rather than the button, so a change takes effect only after saveAppINI.
        /// </summary>
        [Obfuscation(Exclude = true)]
        private ColorNumberButton btnScrewColor;
        [Obfuscation(Exclude = true)]
        private ColorNumberButton btnAxesColor; 
		#endregion

		/// <summary>
		/// Builds the form and restores the last session. The preview outline is prepared before
		/// InitializeComponent. setType then restores the standard and sizes, which needs the
		/// controls to exist, and readAppINI restores the drawing options; page picks the tab shown
		/// first.
		/// </summary>
		public RivetForm(int page)
		{
            #region StringID
            // Resource strings are copied into fields once; nameRivet and cboL1_leave build
            // designations from them.
            guid = drarebex.sys.StdGuids.StandartEskdGuid;
            GOST_FL_S = Strings.ID_GOST_FL;
            GOST_FL_BRACKET_S = Strings.ID_GOST_FL_BRACKET;
            RIVET_S = Strings.ID_RIVET;
            ERROR_CAP_S = Strings.ID_ENTER_ER;
            ENTER_VAL_S = Strings.ID_ENTER_VAL;
            ENTER_HIGH_S = Strings.ID_EN_HIGH;
            #endregion

            // Holds one allowance per table row. Each loadXData method writes entries 0 to rows−1,
            // so a table may have at most 22 rows.
            volume = new double[22];
            mD = new Rivet1Data();
			// Head type 1 and state 10 match rButR1, which the designer checks; setType replaces
			// both from the saved setting.
			_rState = 1;
			_state = 10;
			_cboE = 1;
			_name = "";
			_name1 = "";
			_canLoad = true;
			_step = 5.0;
			_dashedDetail = 5.0;
			_dashdotDetail = 5.0;
			_lineWidth = 1.0;
			_hLineWidth = 0.5;
			// The preview rivet outline. drawPreview joins these points with fixed index pairs, so
			// the order of the array matters.
			sP = new Point [] 
			{
				new Point(30, 12), new Point(30, 12),
				new Point(35, 12), new Point(35, 12),
				new Point(19, 26), new Point(19, 26),
				new Point(46, 26), new Point(46, 26),
				new Point(25, 26), new Point(25, 54),
				new Point(25, 54), new Point(40, 54),
				new Point(40, 54), new Point(40, 26),
				new Point(40, 26), new Point(40, 54),
				new Point(25, 26), new Point(25, 54),

				new Point(21, 18), new Point(28, 13),
				new Point(44, 18), new Point(39, 13)
			};
			int i;
			for (i=0; i<sP.Length; i++)
			{
				// Scales X by 1.375 and scales Y by 1.375 about Y = 32. The (int) cast truncates
				// toward zero, so (30, 12) becomes X = (int)41.25 = 41 and Y = (int)(−27.5) + 32 =
				// −27 + 32 = 5.
				sP[i].X = (int)(1.375*sP[i].X);
				sP[i].Y = (int)(1.375*(sP[i].Y-32))+32;
			}
			// A rotated copy of sP, rewritten on every drawPreview call.
			cSP = new Point [22];
			InitializeComponent();
			setType();
			readAppINI();
			tabCtrl.SelectedIndex = page;
            // Leaves the result unset until butFinish, butOnDraw or Escape chooses one.
            DialogResult = DialogResult.None;
		}
        /// <summary>
        /// Returns the tab shown now, which a caller can pass back to the constructor to reopen the
        /// dialog on the same page.
        /// </summary>
        public int GetPage()
		{
			return tabCtrl.SelectedIndex;
		}

		/// <summary>
		/// Escape closes the form with Cancel and returns false; every other key goes to the base
		/// processing.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				closeForm(DialogResult.Cancel);
			}
			else
			{
				return base.ProcessDialogKey(keyData);
			}
			return false;
		}
		private void closeForm(DialogResult result)
		{
			DialogResult = result;
			Close();
		}
		private void setType()
		{
			// RivetState holds a saved _state value and is restored by replaying the menu handler
			// for that standard; an unknown value falls back to the first standard. Each handler
			// loads the tables and, through the change events, selects the first diameter, length
			// and l1.
			switch(BoltSettings.Default.RivetState)
			{
				case 10:
					mnu_St10299_click(null, EventArgs.Empty);
					break;
				case 20:
					mnu_St10301_click(null, EventArgs.Empty);
					break;
				case 30:
					mnu_St10300_click(null, EventArgs.Empty);
					break;
				case 40:
					mnu_St10303_click(null, EventArgs.Empty);
					break;
				case 11:
					mnu_St10302_click(null, EventArgs.Empty);
					break;
				case 12:
					mnu_St14797_click(null, EventArgs.Empty);
					break;
				case 13:
					mnu_St14800_click(null, EventArgs.Empty);
					break;
				case 31:
					mnu_St14798_click(null, EventArgs.Empty);
					break;
				case 32:
					mnu_St14799_click(null, EventArgs.Empty);
					break;
				case 41:
					mnu_St14801_click(null, EventArgs.Empty);
					break;
                default:
                    mnu_St10299_click(null, EventArgs.Empty);
                    break;
			}
			
			// Makes cboD the driving list, so the restored diameter reloads the lengths through
			// cboD_selectedIndexChanged. Diameter, length and l1 must be restored in this order,
			// because each selection rebuilds the list below it and selects that list's first
			// item.
			_cboE = 1;
			// Saved indices are restored only if they are within range.
			if(cboD.Items.Count > BoltSettings.Default.RivetDiameterNumber)
			{
				cboD.SelectedIndex = BoltSettings.Default.RivetDiameterNumber;
			}
			if(cboL.Items.Count > BoltSettings.Default.RivetLengthNumber)
			{
				cboL.SelectedIndex = BoltSettings.Default.RivetLengthNumber;
			}
			if(cboL1.Items.Count > BoltSettings.Default.RivetcLengthNumber)
			{
				cboL1.SelectedIndex = BoltSettings.Default.RivetcLengthNumber;
			}
			chBoxName.Checked = BoltSettings.Default.RivetNameBlock;
		}

		/// <summary>
		/// Enables only the lists that matter for the head type. CreateObjects reads t and alfa
		/// only when their lists are enabled, and the sync handlers move cboR, cboT and cboAlfa
		/// only when enabled.
		/// </summary>
		private void cboSetEnabled(bool r, bool t, bool a)
		{
			cboR.Enabled = r;
			cboT.Enabled = t;
			cboAlfa.Enabled = a;
		}
		/// <summary>
		/// Head type 1 offers four standards. If the type is already current the guard skips the
		/// reload and keeps the chosen standard; the menu handlers set _rState to 0 first to force
		/// a reload.
		/// </summary>
		private void rButR1_click(object sender, System.EventArgs e)
		{
			ActiveControl = rButR1;
			rButR1.Checked = true;
			if(_rState != 1)
			{
				_rState = 1;
				butFinish.Enabled = true;
				cboSetEnabled(true, false, false);
				loadCboRivetSt();
			}
		}

		/// <summary>
		/// The semi-countersunk head is the only type whose R, t and alfa all vary per row.
		/// </summary>
		private void rButR2_click(object sender, System.EventArgs e)
		{
			ActiveControl = rButR2;
			rButR2.Checked = true;
			if(_rState != 2)
			{
				_rState = 2;
				butFinish.Enabled = true;
				cboSetEnabled(true, true, true);
				loadCboRivetSt();
			}
		}

		/// <summary>
		/// Countersunk head, where only alfa varies. If the side view is chosen, butFinish is
		/// disabled to block insertion. It is not re-enabled here otherwise; the view handlers and
		/// chkField do that.
		/// </summary>
		private void rButR3_click(object sender, System.EventArgs e)
		{
			ActiveControl = rButR3;
			rButR3.Checked = true;
			if(_rState != 3)
			{
				_rState = 3;
				if(rButSide.Checked)
				{
					butFinish.Enabled = false;
				}
				cboSetEnabled(false, false, true);
				loadCboRivetSt();
			}
		}

		/// <summary>
		/// Flat heads vary in none of the optional lists.
		/// </summary>
		private void rButR4_click(object sender, System.EventArgs e)
		{
			ActiveControl = rButR4;
			rButR4.Checked = true;
			if(_rState != 4)
			{
				_rState = 4;
				butFinish.Enabled = true;
				cboSetEnabled(false, false, false);
				loadCboRivetSt();
			}
		}
		/// <summary>
		/// Fills the standard list for _rState from name_ISO. An entry's position here becomes the
		/// ones digit of _state, so these Add calls must stay in the order of the case labels in
		/// loadData, loadCboL, nameRivet and CreateObjects. For type 1, entries 0 to 3 become
		/// states 10 to 13.
		/// </summary>
		private void loadCboRivetSt()
		{
			cboRivetSt.BeginUpdate();
			cboRivetSt.Items.Clear();
			switch(_rState)
			{
				case 1:
					cboRivetSt.Items.Add(mD.name_ISO[0]);
					cboRivetSt.Items.Add(mD.name_ISO[3]);
					cboRivetSt.Items.Add(mD.name_ISO[5]);
					cboRivetSt.Items.Add(mD.name_ISO[8]);
					break;
				case 2:
					cboRivetSt.Items.Add(mD.name_ISO[2]);
					break;
				case 3:
					cboRivetSt.Items.Add(mD.name_ISO[1]);
					cboRivetSt.Items.Add(mD.name_ISO[6]);
					cboRivetSt.Items.Add(mD.name_ISO[7]);
					break;
				case 4:
					cboRivetSt.Items.Add(mD.name_ISO[4]);
					cboRivetSt.Items.Add(mD.name_ISO[9]);
					break;
			}
			// Selecting index 0 raises cboRivetSt_selectedIndexChanged, which loads the tables.
			// The menu handlers clear _canLoad so they can select another entry themselves without
			// loading the first standard's tables in between.
			if(_canLoad)
			{
				cboRivetSt.SelectedIndex = 0;
			}
			cboRivetSt.EndUpdate();
		}
		private void chBoxName_checkedChanged(object sender, System.EventArgs e)
		{
			lblNameRivet.Enabled = chBoxName.Checked;
		}
		private void cboRivetSt_dropDown(object sender, System.EventArgs e)
		{
			// Tool tips are off while the list is open; cboRivetSt_selectedIndexChanged turns them
			// back on.
			toolTip.Active = false;
		}
		/// <summary>
		/// Starts a batch refill of the three size lists that every standard has; cboEndUpdate must
		/// follow.
		/// </summary>
		private void cboBeginUpdate()
		{
			cboD.BeginUpdate();
			cboD1.BeginUpdate();
			cboK.BeginUpdate();
			cboD.Items.Clear();
			cboD1.Items.Clear();
			cboK.Items.Clear();
		}
		private void cboEndUpdate()
		{
			cboD.EndUpdate();
			cboD1.EndUpdate();
			cboK.EndUpdate();
		}
		private void cboLBeginUpdate()
		{
			cboL.BeginUpdate();
			cboL.Items.Clear();
		}
		private void cboLEndUpdate()
		{
			// Selecting the first length raises cboL_selectedIndexChanged, which names the rivet
			// and fills cboL1. This throws if no length passed the caller's filter.
			cboL.SelectedIndex = 0;
			cboL.EndUpdate();
		}
		/// <summary>
		/// Returns the length of a shank of diameter d that holds the volume of a truncated cone
		/// with end diameters tW and bW and height h: (πh/12)(tW²+bW²+tW·bW) divided by πd²/4. For
		/// tW = 4, bW = 2, h = 3, d = 2: 4·3/3·(4+1+2)/2/2 = 7.
		/// </summary>
		private double tVolume(double tW, double bW, double h, double d)
		{
			return 4*h/3*(tW*tW/4+bW*bW/4+bW*tW/4)/d/d;
		}
		/// <summary>
		/// Returns 4·h²·(1.5·d − h)/(3·d1²). Callers pass the table's r as d and the shank diameter
		/// as d1. For d = 4, h = 2, d1 = 2: 4·4/3·(6 − 2)/4 ≈ 5.33.
		/// </summary>
		private double sVolume(double d, double h, double d1)
		{
			return 4*h*h/3*(3*d/2-h)/d1/d1;
		}
		/// <summary>
		/// Fills the size lists row by row from r10299 and stores each row's head allowance in
		/// volume.
		/// </summary>
		private void load10299Data()
		{
			cboBeginUpdate();
			cboR.BeginUpdate();
			cboR.Items.Clear();
			for(int i=0; i<mD.r10299.Length; i++)
			{
				cboD.Items.Add((float)mD.r10299[i].d);
				cboD1.Items.Add((float)mD.r10299[i].d1);
				cboK.Items.Add((float)mD.r10299[i].h);
				cboR.Items.Add((float)mD.r10299[i].r);
				volume[i] = sVolume(mD.r10299[i].r, mD.r10299[i].h, mD.r10299[i].d);
			}
			// Sets _cboE to 1 before selecting the first diameter so that
			// cboD_selectedIndexChanged runs its sync. The other lists and the lengths then follow
			// row 0, whichever list had focus last.
			_cboE = 1;
			cboD.SelectedIndex = 0;
			cboR.EndUpdate();	
			cboEndUpdate();
		}
		/// <summary>
		/// Lists the standard lengths of row pos that are at least the row's head allowance,
		/// keeping the table's order.
		/// </summary>
		private void load10299LData(int pos)
		{
			int length = mD.r10299[pos].l.Count;
			cboLBeginUpdate();
			for(int i=0; i<length; i++)
			{
				if(mD.r10299[pos].l[i]-volume[pos] >= 0)
				{
					cboL.Items.Add(mD.r10299[pos].l[i]);
				}
			}
			cboLEndUpdate();
		}
		private void load10300Data()
		{
			cboBeginUpdate();
			cboAlfa.BeginUpdate();
			cboAlfa.Items.Clear();
			for(int i=0; i<mD.r10300.Length; i++)
			{
				cboD.Items.Add((float)mD.r10300[i].d);
				cboD1.Items.Add((float)mD.r10300[i].d1);
				cboK.Items.Add((float)mD.r10300[i].h);
				cboAlfa.Items.Add((float)mD.r10300[i].alfa);
				volume[i] = tVolume(mD.r10300[i].d1, mD.r10300[i].d, 
					mD.r10300[i].h, mD.r10300[i].d);
			}
			_cboE = 1;
			cboD.SelectedIndex = 0;
			cboAlfa.EndUpdate();
			cboEndUpdate();
		}
		/// <summary>
		/// For countersunk heads a length must exceed the allowance by twice the head height h,
		/// read back from cboK at the same row. With an allowance of 3 and h = 2, only lengths of 7
		/// or more are kept.
		/// </summary>
		private void load10300LData(int pos)
		{
			int length = mD.r10300[pos].l.Count;
			double h = drarebex.DigitalParser.ParseDouble(cboK.Items[pos].ToString());
			cboLBeginUpdate();
			for(int i=0; i<length; i++)
			{
				if(mD.r10300[pos].l[i]-volume[pos] >= 2*h)
				{
					cboL.Items.Add(mD.r10300[pos].l[i]);
				}
			}
			cboLEndUpdate();
		}
		private void load10301Data()
		{
			cboBeginUpdate();
			cboR.BeginUpdate();
			cboR.Items.Clear();
			cboAlfa.BeginUpdate();
			cboAlfa.Items.Clear();
			cboT.BeginUpdate();
			cboT.Items.Clear();
			for(int i=0; i<mD.r10301.Length; i++)
			{
				cboD.Items.Add((float)mD.r10301[i].d);
				cboD1.Items.Add((float)mD.r10301[i].d1);
				cboK.Items.Add((float)mD.r10301[i].h);
				cboR.Items.Add((float)mD.r10301[i].r);
				cboAlfa.Items.Add((float)mD.r10301[i].alfa);
				cboT.Items.Add((float)mD.r10301[i].h1);
				// For the semi-countersunk head this adds the cone allowance of the countersunk
				// part to the rounded-top allowance, which uses the sphere height h1 that is shown
				// as t.
				volume[i] = tVolume(mD.r10301[i].d1, mD.r10301[i].d,
					mD.r10301[i].h, mD.r10301[i].d)+
					sVolume(mD.r10301[i].r, mD.r10301[i].h1, mD.r10301[i].d);
			}
			_cboE = 1;
			cboD.SelectedIndex = 0;
			cboR.EndUpdate();
			cboT.EndUpdate();
			cboAlfa.EndUpdate();
			cboEndUpdate();
		}
		private void load10301LData(int pos)
		{
			int length = mD.r10301[pos].l.Count;
			double h = drarebex.DigitalParser.ParseDouble(cboK.Items[pos].ToString());
			cboLBeginUpdate();
			for(int i=0; i<length; i++)
			{
				if(mD.r10301[pos].l[i]-volume[pos] >= 2*h)
				{	
					cboL.Items.Add(mD.r10301[pos].l[i]);
				}
			}
			cboLEndUpdate();
		}
		private void load10302Data()
		{
			cboBeginUpdate();
			cboR.BeginUpdate();
			cboR.Items.Clear();
			for(int i=0; i<mD.r10302.Length; i++)
			{
				cboD.Items.Add((float)mD.r10302[i].d);
				cboD1.Items.Add((float)mD.r10302[i].d1);
				cboK.Items.Add((float)mD.r10302[i].h);
				cboR.Items.Add((float)mD.r10302[i].r);
				volume[i] = sVolume(mD.r10302[i].r, mD.r10302[i].h, mD.r10302[i].d);
			}
			_cboE = 1;
			cboD.SelectedIndex = 0;
			cboR.EndUpdate();	
			cboEndUpdate();
		}
		private void load10302LData(int pos)
		{
			int length = mD.r10302[pos].l.Count;
			cboLBeginUpdate();
			for(int i=0; i<length; i++)
			{
				if(mD.r10302[pos].l[i]-volume[pos] >= 0)
				{
					cboL.Items.Add(mD.r10302[pos].l[i]);
				}
			}
			cboLEndUpdate();
		}
		private void load10303Data()
		{
			cboBeginUpdate();
			double d2 = 0;
			for(int i=0; i<mD.r10303.Length; i++)
			{
				cboD.Items.Add((float)mD.r10303[i].d);
				cboD1.Items.Add((float)mD.r10303[i].d1);
				cboK.Items.Add((float)mD.r10303[i].h);
				// Computes the bottom diameter of a head whose side slopes 15° from the axis,
				// narrowing by h·tan 15° on each side. For d1 = 10 and h = 2 it is about 10 − 1.07
				// = 8.93.
				d2 = mD.r10303[i].d1-2*mD.r10303[i].h*Math.Tan(15*Math.PI/180);
				volume[i] = tVolume(mD.r10303[i].d1, d2, mD.r10303[i].h, 
					mD.r10303[i].d);
			}
			_cboE = 1;
			cboD.SelectedIndex = 0;
			cboEndUpdate();
		}
		private void load10303LData(int pos)
		{
			// These tables keep their lengths in list rather than in l.
			int length = mD.r10303[pos].list.Count;
			cboLBeginUpdate();
			for(int i=0; i<length; i++)
			{
				if(mD.r10303[pos].list[i]-volume[pos] >= 0)
				{
					cboL.Items.Add(mD.r10303[pos].list[i]);
				}
			}
			cboLEndUpdate();
		}
		private void load14797Data()
		{
			cboBeginUpdate();
			cboR.BeginUpdate();
			cboR.Items.Clear();
			for(int i=0; i<mD.r14797.Length; i++)
			{
				cboD.Items.Add((float)mD.r14797[i].d);
				cboD1.Items.Add((float)mD.r14797[i].d1);
				cboK.Items.Add((float)mD.r14797[i].h);
				cboR.Items.Add((float)mD.r14797[i].r);
				volume[i] = sVolume(mD.r14797[i].r, mD.r14797[i].h, mD.r14797[i].d);
			}
			_cboE = 1;
			cboD.SelectedIndex = 0;
			cboR.EndUpdate();	
			cboEndUpdate();
		}
		private void load14797LData(int pos)
		{
			int length = mD.r14797[pos].l.Count;
			cboLBeginUpdate();
			for(int i=0; i<length; i++)
			{
				if(mD.r14797[pos].l[i]-volume[pos] >= 0)
				{
					cboL.Items.Add(mD.r14797[pos].l[i]);
				}
			}
			cboLEndUpdate();
		}
		private void load14798Data()
		{
			cboBeginUpdate();
			cboAlfa.BeginUpdate();
			cboAlfa.Items.Clear();
			for(int i=0; i<mD.r14798.Length; i++)
			{
				cboD.Items.Add((float)mD.r14798[i].d);
				cboD1.Items.Add((float)mD.r14798[i].d1);
				cboK.Items.Add((float)mD.r14798[i].h);
				volume[i] = tVolume(mD.r14798[i].d, mD.r14798[i].d1, 
					mD.r14798[i].h, mD.r14798[i].d);
			}
			_cboE = 1;
			// This standard has a single cone angle. The sync handlers skip cboAlfa when it holds
			// one item, so index 0 stays selected.
			cboAlfa.Items.Add(90f);
			cboAlfa.SelectedIndex = 0;
			cboD.SelectedIndex = 0;
			cboAlfa.EndUpdate();
			cboEndUpdate();
		}
		private void load14798LData(int pos)
		{
			int length = mD.r14798[pos].l.Count;
			double h = drarebex.DigitalParser.ParseDouble(cboK.Items[pos].ToString());
			cboLBeginUpdate();
			for(int i=0; i<length; i++)
			{
				if(mD.r14798[pos].l[i]-volume[pos] >= 2*h)
				{
					cboL.Items.Add(mD.r14798[pos].l[i]);
				}
			}
			cboLEndUpdate();
		}
		private void load14799Data()
		{
			cboBeginUpdate();
			cboAlfa.BeginUpdate();
			cboAlfa.Items.Clear();
			for(int i=0; i<mD.r14799.Length; i++)
			{
				cboD.Items.Add((float)mD.r14799[i].d);
				cboD1.Items.Add((float)mD.r14799[i].d1);
				cboK.Items.Add((float)mD.r14799[i].h);
				volume[i] = tVolume(mD.r14799[i].d, mD.r14799[i].d1, 
					mD.r14799[i].h, mD.r14799[i].d);
			}
			_cboE = 1;
			// As in load14798Data, but the single angle here is 120.
			cboAlfa.Items.Add(120f);
			cboAlfa.SelectedIndex = 0;
			cboD.SelectedIndex = 0;
			cboAlfa.EndUpdate();
			cboEndUpdate();
		}
		private void load14799LData(int pos)
		{
			int length = mD.r14799[pos].l.Count;
			double h = drarebex.DigitalParser.ParseDouble(cboK.Items[pos].ToString());
			cboLBeginUpdate();
			for(int i=0; i<length; i++)
			{
				if(mD.r14799[pos].l[i]-volume[pos] >= 2*h)
				{
					cboL.Items.Add(mD.r14799[pos].l[i]);
				}
			}
			cboLEndUpdate();
		}
		private void load14800Data()
		{
			cboBeginUpdate();
			cboR.BeginUpdate();
			cboR.Items.Clear();
			for(int i=0; i<mD.r14800.Length; i++)
			{
				cboD.Items.Add((float)mD.r14800[i].d);
				cboD1.Items.Add((float)mD.r14800[i].d1);
				cboK.Items.Add((float)mD.r14800[i].h);
				cboR.Items.Add((float)mD.r14800[i].r);
				volume[i] = sVolume(mD.r14800[i].r, mD.r14800[i].h, mD.r14800[i].d);
			}
			_cboE = 1;
			cboD.SelectedIndex = 0;
			cboR.EndUpdate();
			cboEndUpdate();			
		}
		private void load14800LData(int pos)
		{
			int length = mD.r14800[pos].l.Count;
			cboLBeginUpdate();
			for(int i=0; i<length; i++)
			{
				if(mD.r14800[pos].l[i]-volume[pos] >= 0)
				{
					cboL.Items.Add(mD.r14800[pos].l[i]);
				}
			}
			cboLEndUpdate();
		}
		private void load14801Data()
		{
			cboBeginUpdate();
			double d2 = 0;
			for(int i=0; i<mD.r14801.Length; i++)
			{
				cboD.Items.Add((float)mD.r14801[i].d);
				cboD1.Items.Add((float)mD.r14801[i].d1);
				cboK.Items.Add((float)mD.r14801[i].h);
				d2 = mD.r14801[i].d1-2*mD.r14801[i].h*Math.Tan(Math.PI*15/180);
				volume[i] = tVolume(mD.r14801[i].d1, d2, mD.r14801[i].h, mD.r14801[i].d);
			}
			_cboE = 1;
			cboD.SelectedIndex = 0;
			cboEndUpdate();	
		}
		private void load14801LData(int pos)
		{
			int length = mD.r14801[pos].list.Count;
			cboLBeginUpdate();
			for(int i=0; i<length; i++)
			{
				if(mD.r14801[pos].list[i]-volume[pos] >= 0)
				{
					cboL.Items.Add(mD.r14801[pos].list[i]);
				}
			}
			cboLEndUpdate();
		}
		/// <summary>
		/// Routes _state to the loader for its table; a state without a case loads nothing.
		/// </summary>
		private void loadData()
		{
			switch(_state)
			{
				case 10:
					load10299Data();
					break;
				case 20:
					load10301Data();
					break;
				case 30:
					load10300Data();
					break;
				case 40:
					load10303Data();
					break;
				case 11:
					load10302Data();
					break;
				case 12:
					load14797Data();
					break;
				case 13:
					load14800Data();
					break;
				case 31:
					load14798Data();
					break;
				case 32:
					load14799Data();
					break;
				case 41:
					load14801Data();
					break;
			}
		}
		private void cboRivetSt_selectedIndexChanged(object sender, System.EventArgs e)
		{
			// Encodes the head type and the list position into _state; head type 3 with the second
			// entry gives 3·10 + 1 = 31. The tables are then reloaded.
			_sNState = cboRivetSt.SelectedIndex;
			_state = _rState*10+_sNState;
			toolTip.Active = true;
			loadData();
		}
		/// <summary>
		/// Rebuilds the length list for the selected diameter row, using the filter of the current
		/// standard.
		/// </summary>
		private void loadCboL()
		{
			int pos = cboD.SelectedIndex;
			switch(_state)
			{
				case 10:
					load10299LData(pos);
					break;
				case 20:
					load10301LData(pos);
					break;
				case 30:
					load10300LData(pos);
					break;
				case 40:
					load10303LData(pos);
					break;
				case 11:
					load10302LData(pos);
					break;
				case 12:
					load14797LData(pos);
					break;
				case 13:
					load14800LData(pos);
					break;
				case 31:
					load14798LData(pos);
					break;
				case 32:
					load14799LData(pos);
					break;
				case 41:
					load14801LData(pos);
					break;
			}
		}
		private void cboD_selectedIndexChanged(object sender, System.EventArgs e)
		{
			// Runs only when cboD drives the others, that is when _cboE is 1, set by its Enter
			// event or by the loaders. It copies the row index to the other lists. Their handlers
			// see a different _cboE and do nothing, which stops changes bouncing back. cboAlfa is
			// skipped when it holds a single fixed angle, where the row index would be out of
			// range.
			if(_cboE == 1)
			{
				int pos = cboD.SelectedIndex;
				cboK.SelectedIndex = pos;
				cboD1.SelectedIndex = pos;
				if(cboR.Enabled)
				{
					cboR.SelectedIndex = pos;
				}
				if(cboT.Enabled)
				{
					cboT.SelectedIndex = pos;
				}
				if(cboAlfa.Enabled && cboAlfa.Items.Count != 1)
				{
					cboAlfa.SelectedIndex = pos;
				}
				loadCboL();
			}
		}
		/// <summary>
		/// Drops the decimals only when there are none: 3.5 gives "3.5" and 4.0 gives "4". The
		/// decimal form uses the current culture's separator.
		/// </summary>
		private string convertFloatToString(float value)
		{
			if((int)value < value)
			{
				return value.ToString();
			}
			else
			{
				return ((int)value).ToString();
			}
		}
		/// <summary>
		/// Builds the designation from RIVET_S, the diameter, " X ", the length and the standard's
		/// number_ISO entry. For d = 4 and l = 10 that is RIVET_S + "4 X 10" + the number.
		/// </summary>
		private void nameRivet()
		{
			float valD;
			string D;
			float valL;
			string L;
			// float.Parse reads the items back in the same culture that float.ToString used to
			// display them.
			valD = float.Parse(cboD.SelectedItem.ToString());
			D = convertFloatToString(valD);
			valL = float.Parse(cboL.SelectedItem.ToString());
			L = " X " + convertFloatToString(valL);
			_name = RIVET_S + D + L;
			// Each state's number_ISO index matches the name_ISO index that loadCboRivetSt used
			// for it, such as 0 for state 10 and 3 for state 11.
			switch(_state)
			{
				case 10:
					_name = _name + mD.number_ISO[0];
					break;
				case 20:
					_name = _name + mD.number_ISO[2];
					break;
				case 30:
					_name = _name + mD.number_ISO[1];
					break;
				case 40:
					_name = _name + mD.number_ISO[4];
					break;
				case 11:
					_name = _name + mD.number_ISO[3];
					break;
				case 12:
					_name = _name + mD.number_ISO[5];
					break;
				case 13:
					_name = _name + mD.number_ISO[8];
					break;
				case 31:
					_name = _name + mD.number_ISO[6];
					break;
				case 32:
					_name = _name + mD.number_ISO[7];
					break;
				case 41:
					_name = _name + mD.number_ISO[9];
					break;
			}
			// _name1 keeps this standard form so the cboL1 handlers can restore it.
			_name1 = _name;
			lblNameRivet.Text = _name;
		}
		private void loadCboL1()
		{
			// Offers closing lengths for the chosen length. They run from l minus the head
			// allowance downward in 0.1 steps until the gap to the previous standard length is
			// covered, with h added for countersunk types.
			int cboDPos = cboD.SelectedIndex;
			int cboLPos = cboL.SelectedIndex;
			double l = drarebex.DigitalParser.ParseDouble(cboL.SelectedItem.ToString());
			double h = drarebex.DigitalParser.ParseDouble(cboK.SelectedItem.ToString());
			double realLastL = 0;
			// The first length has no previous one, so the gap is zero and a single value is
			// listed.
			if(cboLPos != 0)
			{
				realLastL = float.Parse(cboL.Items[cboLPos-1].ToString());
			}
			else
			{
				realLastL = l;
			}
			// Truncates the allowance to one decimal, so 3.27 becomes 3.2, and caps it at the
			// previous length, which keeps every l1 at least l minus that length.
			double vol = (int)(volume[cboDPos]*10);
			vol = vol/10;
			if(vol > realLastL)
			{
				vol = realLastL;
			}
			// Makes one item per 0.1 of the gap, plus one. Trace: l = 10, previous length 8,
			// allowance 3.27 gives vol = 3.2 and index = 21, listing 6.8 down to 4.8, with lmax =
			// 6.8.
			int index = (int)((l-realLastL)*10)+1;
			cboL1.BeginUpdate();
			cboL1.Items.Clear();
			int i;
			switch (_state)
			{
				case 10:
				case 11:
				case 12:
				case 13:
				case 40:
				case 41:
				for(i=0; i<index; i++)
				{
					cboL1.Items.Add((float)(l-vol-(0.1)*i));
				}
					// After the loop i equals index, so lmin lies one 0.1 step below the last
					// listed value; in the trace above it is 4.7.
					lmin = l-vol-((0.1)*i);
					lmax = l-vol;
					break;
				// Countersunk-type heads add the head height h to every value and to both limits.
				case  20:
				case  30:
				case  31:
				case  32:
					for(i=0; i<index; i++)
					{
						cboL1.Items.Add((float)(l-vol-(0.1)*i+h));
					}
					lmin = l-vol-((0.1)*i)+h;
					lmax = l-vol+h;
				break;
			}
			// Selecting the first l1 raises cboL1_selectedIndexChanged, which shows the standard
			// name again.
			cboL1.SelectedIndex = 0;
			cboL1.EndUpdate();
		}
		private void cboL_selectedIndexChanged(object sender, System.EventArgs e)
		{
			nameRivet();
			loadCboL1();
		}
		private void cboL1_selectedIndexChanged(object sender, System.EventArgs e)
		{
			// Choosing a listed l1 replaces any variant name set by cboL1_leave with the standard
			// one.
			if(cboL1.SelectedIndex != -1)
			{
				lblNameRivet.Text = _name1;
			}
		}
		private void cboK_selectedIndexChanged(object sender, System.EventArgs e)
		{
			// The same sync, driven from the head height list when _cboE is 2.
			if(_cboE == 2)
			{
				int pos = cboK.SelectedIndex;
				cboD.SelectedIndex = pos;
				cboD1.SelectedIndex = pos;
				if(cboR.Enabled)
				{
					cboR.SelectedIndex = pos;
				}
				if(cboT.Enabled)
				{
					cboT.SelectedIndex = pos;
				}
				if(cboAlfa.Enabled && cboAlfa.Items.Count != 1)
				{
					cboAlfa.SelectedIndex = pos;
				}
				loadCboL();
			}
		}
		private void cboD1_selectedIndexChanged(object sender, System.EventArgs e)
		{
			// The same sync, driven from the head diameter list when _cboE is 3.
			if(_cboE == 3)
			{
				int pos = cboD1.SelectedIndex;
				cboD.SelectedIndex = pos;
				cboK.SelectedIndex = pos;
				if(cboR.Enabled)
				{
					cboR.SelectedIndex = pos;
				}
				if(cboT.Enabled)
				{
					cboT.SelectedIndex = pos;
				}
				if(cboAlfa.Enabled && cboAlfa.Items.Count != 1)
				{
					cboAlfa.SelectedIndex = pos;
				}
				loadCboL();
			}
		}
		private void cboR_selectedIndexChanged(object sender, System.EventArgs e)
		{
			// The same sync, driven from cboR when _cboE is 4.
			if(_cboE == 4)
			{
				int pos = cboR.SelectedIndex;
				cboD.SelectedIndex = pos;
				cboD1.SelectedIndex = pos;
				cboK.SelectedIndex = pos;
				if(cboT.Enabled)
				{
					cboT.SelectedIndex = pos;
				}
				if(cboAlfa.Enabled && cboAlfa.Items.Count != 1)
				{
					cboAlfa.SelectedIndex = pos;
				}
				loadCboL();
			}
		}
		private void cboT_selectedIndexChanged(object sender, System.EventArgs e)
		{
			// The same sync, driven from cboT when _cboE is 5.
			if(_cboE == 5)
			{
				int pos = cboT.SelectedIndex;
				cboD.SelectedIndex = pos;
				cboD1.SelectedIndex = pos;
				cboK.SelectedIndex = pos;
				if(cboR.Enabled)
				{
					cboR.SelectedIndex = pos;
				}
				if(cboAlfa.Enabled && cboAlfa.Items.Count != 1)
				{
					cboAlfa.SelectedIndex = pos;
				}
				loadCboL();
			}
		}
		private void cboAlfa_selectedIndexChanged(object sender, System.EventArgs e)
		{
			// The same sync, driven from cboAlfa when _cboE is 6; a single fixed angle drives
			// nothing.
			if(_cboE == 6 && cboAlfa.Items.Count != 1)
			{
				int pos = cboAlfa.SelectedIndex;
				cboD.SelectedIndex = pos;
				cboD1.SelectedIndex = pos;
				cboK.SelectedIndex = pos;
				if(cboR.Enabled)
				{
					cboR.SelectedIndex = pos;
				}
				if(cboT.Enabled)
				{
					cboT.SelectedIndex = pos;
				}
				loadCboL();
			}
		}
		private void mnu_Exit_click(object sender, System.EventArgs e)
		{
			// Saves the settings and closes without setting DialogResult.
			saveAppINI();
			Close();
		}
		private void toEdit()
		{
			// Setting Lines raises TextChanged on the angle, dash and width boxes, so chkField
			// re-validates them and resets butFinish.
			edtAngle.Lines = new String[] {_angle.ToString()};
			edtStep.Lines = new String[] {_step.ToString()};
			edtLW.Lines = new String[] {_lineWidth.ToString()};
			edtHLW.Lines = new String[] {_hLineWidth.ToString()};
			edtDashedL.Lines = new String[] {_dashedDetail.ToString()};
			edtDashDotL.Lines = new String[] {_dashdotDetail.ToString()};
		}
		private void readAppINI()
		{
			// A representation outside 1 to 4 leaves the designer's choice, rButHead.
			switch(BoltSettings.Default.RivetRepresentation)
			{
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
			// A saved scale index must lie within the 22 scale entries.
			cboScale.SelectedIndex = BoltSettings.Default.RivetScale;
			_angle = BoltSettings.Default.RivetAngle;
			_step = BoltSettings.Default.RivetStepAngle;
			chBoxDrawHL.Checked = BoltSettings.Default.RivetDrawInvisibleLine;
			chBoxDrawAxes.Checked = BoltSettings.Default.RivetDrawAxes;
			_lineWidth = BoltSettings.Default.RivetLineWidth;
			_hLineWidth = BoltSettings.Default.RivetInvisibleLineWidth;
			_dashedDetail = BoltSettings.Default.RivetDashedLineDetail;
			_dashdotDetail = BoltSettings.Default.RivetDashdotLineDetail;
			toEdit();
			// The manual-width and manual-dash boxes are the inverse of the saved Auto flags, and
			// the edit boxes are enabled to match.
			chBoxLineWidth.Checked = !BoltSettings.Default.RivetAutoWidth;
			edtLW.Enabled = !BoltSettings.Default.RivetAutoWidth;
			edtHLW.Enabled = !BoltSettings.Default.RivetAutoWidth;
			chBoxLen.Checked = !BoltSettings.Default.RivetAutoDetail;
			edtDashedL.Enabled = !BoltSettings.Default.RivetAutoDetail;
			edtDashDotL.Enabled = !BoltSettings.Default.RivetAutoDetail;
            btnScrewColor.ColorNumber = BoltSettings.Default.RivetScrewColor;
            btnAxesColor.ColorNumber = BoltSettings.Default.RivetAxesColor;
		}
		private void saveAppINI()
		{
			// Writes every option back and saves, including _state and the three list indices that
			// setType restores next time.
			BoltSettings.Default.RivetAutoWidth = !chBoxLineWidth.Checked;
			BoltSettings.Default.RivetAutoDetail = !chBoxLen.Checked;
			// The view buttons form one radio group, so at most one of these assignments applies;
			// the numbers match readAppINI's cases.
			if(rButMain.Checked)
			{
				BoltSettings.Default.RivetRepresentation = 1;
			}
			if(rButHead.Checked)
			{
				BoltSettings.Default.RivetRepresentation = 4;
			}
			if(rButSide.Checked)
			{
				BoltSettings.Default.RivetRepresentation = 2;
			}
			if(rButTop.Checked)
			{
				BoltSettings.Default.RivetRepresentation = 3;
			}
			BoltSettings.Default.RivetDrawAxes = chBoxDrawAxes.Checked;
			BoltSettings.Default.RivetDrawInvisibleLine = chBoxDrawHL.Checked;
			BoltSettings.Default.RivetScale = cboScale.SelectedIndex;
			BoltSettings.Default.RivetAngle = _angle;
			BoltSettings.Default.RivetStepAngle = _step;
			BoltSettings.Default.RivetInvisibleLineWidth = _hLineWidth;
			BoltSettings.Default.RivetLineWidth = _lineWidth;
			BoltSettings.Default.RivetScrewColor = btnScrewColor.ColorNumber;
			BoltSettings.Default.RivetAxesColor = btnAxesColor.ColorNumber;
			BoltSettings.Default.RivetDashedLineDetail = _dashedDetail;
			BoltSettings.Default.RivetDashdotLineDetail = _dashdotDetail;
			BoltSettings.Default.RivetState = _state;
			BoltSettings.Default.RivetDiameterNumber = cboD.SelectedIndex;
			BoltSettings.Default.RivetLengthNumber = cboL.SelectedIndex;
			BoltSettings.Default.RivetcLengthNumber = cboL1.SelectedIndex;
			// cboL1 has no selection after a typed value, so its −1 index is stored as 0.
			if(BoltSettings.Default.RivetcLengthNumber < 0)
			{
				BoltSettings.Default.RivetcLengthNumber = 0;
			}
			BoltSettings.Default.RivetNameBlock = chBoxName.Checked;
			BoltSettings.Default.RivetcStepNumber = 0;

			BoltSettings.Default.Save();
		}
		private void mnu_St10299_click(object sender, System.EventArgs e)
		{
			// Setting _rState to 0 gets past the guard in rButR1_click, so the standard list is
			// rebuilt even when head type 1 is already active; its first entry is this standard.
			_rState = 0;
			rButR1_click(sender, e);

		}

		private void mnu_St10300_click(object sender, System.EventArgs e)
		{
			_rState = 0;
			rButR3_click(sender, e);
		}

		private void mnu_St10301_click(object sender, System.EventArgs e)
		{
			_rState = 0;
			rButR2_click(sender, e);
		}

		private void mnu_St10302_click(object sender, System.EventArgs e)
		{
			_rState = 0;
			// With _canLoad cleared only entry 1 is loaded, through
			// cboRivetSt_selectedIndexChanged, giving state 11.
			_canLoad = false;
			rButR1_click(sender, e);
			_canLoad = true;
			cboRivetSt.SelectedIndex = 1;
		}

		private void mnu_St10303_click(object sender, System.EventArgs e)
		{
			_rState = 0;
			rButR4_click(sender, e);
		}

		private void mnu_St14797_click(object sender, System.EventArgs e)
		{
			_rState = 0;
			// Uses the same pattern with entry 2, giving state 12.
			_canLoad = false;
			rButR1_click(sender, e);
			_canLoad = true;
			cboRivetSt.SelectedIndex = 2;
		}

		private void mnu_St14798_click(object sender, System.EventArgs e)
		{
			_rState = 0;
			// Selects entry 1 of the countersunk list, giving state 31.
			_canLoad = false;
			rButR3_click(sender, e);
			_canLoad = true;
			cboRivetSt.SelectedIndex = 1;
		}

		private void mnu_St14799_click(object sender, System.EventArgs e)
		{
			_rState = 0;
			// Selects entry 2 of the countersunk list, giving state 32.
			_canLoad = false;
			rButR3_click(sender, e);
			_canLoad = true;
			cboRivetSt.SelectedIndex = 2;
		}

		private void mnu_St14800_click(object sender, System.EventArgs e)
		{
			_rState = 0;
			// Selects entry 3 of the head type 1 list, giving state 13.
			_canLoad = false;
			rButR1_click(sender, e);
			_canLoad = true;
			cboRivetSt.SelectedIndex = 3;
		}

		private void mnu_St14801_click(object sender, System.EventArgs e)
		{
			_rState = 0;
			// Selects entry 1 of the flat-head list, giving state 41.
			_canLoad = false;
			rButR4_click(sender, e);
			_canLoad = true;
			cboRivetSt.SelectedIndex = 1;
		}

		private void mnu_About_click(object sender, System.EventArgs e)
		{
		}
		public double returnScale()
		{
			// Splits an entry at the colon, trims spaces and divides: "1 : 2.5" gives 0.4 and "
			// 10 : 1 " gives 10.
			double sc = 1;
			SupportClass.Tokenizer s = new SupportClass.Tokenizer(cboScale.SelectedItem.ToString(), ":");
			sc *= drarebex.DigitalParser.ParseDouble(s.NextToken().Trim());
			sc /= drarebex.DigitalParser.ParseDouble(s.NextToken().Trim());
			return sc;
		}
		private void butFinish_click(object sender, System.EventArgs e)
		{
			// OK asks the caller to insert. Settings are saved before closing, so BoltSettings
			// holds the current colours that CreateObjects reads.
			DialogResult = DialogResult.OK;
			saveAppINI();
			Close();
		}
        /// <summary>
        /// Создает графические объекты для вставки 
        /// </summary>
        public int[] CreateObjects()
		{
			// Reads the chosen sizes, draws the rivet and any axes about the origin, groups them,
			// then scales and rotates the group; the returned array holds the single group id. l
			// comes from the text of cboL1, so a typed closing length is used as entered.
			double d = drarebex.DigitalParser.ParseDouble(cboD.SelectedItem.ToString());
			double l = drarebex.DigitalParser.ParseDouble(cboL1.Text);
			double d1 = drarebex.DigitalParser.ParseDouble(cboD1.SelectedItem.ToString());
			double k = drarebex.DigitalParser.ParseDouble(cboK.SelectedItem.ToString());
			double t = 0, alfa = 0;
			string blockName="";
			if(chBoxName.Checked)
			{
				blockName = lblNameRivet.Text;
			}
			if(cboT.Enabled)
			{
				t = drarebex.DigitalParser.ParseDouble(cboT.SelectedItem.ToString());
			}
			if(cboAlfa.Enabled)
			{
				alfa = drarebex.DigitalParser.ParseDouble(cboAlfa.SelectedItem.ToString());
			}
			int dn = cboD.SelectedIndex;
			int ntPos = 1;
			int viewPos = 0;
			double lW, hlW;
			double scale = returnScale();
			// Manual widths come from the boxes. Otherwise the outline width is d/10 times the
			// scale, capped at 1, and hidden lines get half of it: d = 4 at 1:1 gives 0.4 and 0.2,
			// while d = 20 gives 1 and 0.5.
			if(chBoxLineWidth.Checked)
			{
				lW = _lineWidth;
				hlW = _hLineWidth;
			}
			else
			{
				lW = d/10*scale;
				lW = lW > 1?1:lW;
				hlW = lW/2;
			}
			// o collects the axis lines, drawn with the half width and the saved axes colour.
			DrawObject o = new DrawObject(hlW, 0.0, BoltSettings.Default.RivetAxesColor);
			o.setScale(scale);
			// A manual dash length sets the pattern scale to _dashdotDetail/6.3. Otherwise a
			// scaled diameter under 6 forces a pattern scale of 1.
			if(chBoxLen.Checked)
			{
				o.setLineScale(_dashdotDetail/6.3);
			}
			else if(d*scale < 6)
			{
				o.setLineScale(1);
			}
			// viewPos codes the view as 1, 10, 20 or 30 and adds 40 when axes are drawn, so 41,
			// 50, 60 and 70 select the axis layouts below. ntPos passes the view to the RivetDraw
			// methods.
			if(rButMain.Checked)
			{
				viewPos = 1; ntPos = 1;
			}
			if(rButHead.Checked)
			{
				viewPos = 10; ntPos = 4;
			}
			if(rButSide.Checked)
			{
				viewPos = 20; ntPos = 2;
			}
			if(rButTop.Checked)
			{
				viewPos = 30; ntPos = 3;
			}
			if(chBoxDrawAxes.Checked)
			{
				viewPos = viewPos+40;
			}
			RivetDraw draw = new RivetDraw(lW, 0.0, BoltSettings.Default.RivetScrewColor);
			double[] cnt, nt; int[] ids;
			// The rivet is drawn around the origin cnt; nt starts as a copy and becomes the start
			// point of the axis.
			cnt = new double[3]; nt = new double[] {cnt[0], cnt[1], cnt[2]};
			double[] sp;
			switch(_state)
			{
				case 10:
					draw.drawButtonRivet(cnt, d, d1, mD.r10299[dn].r, l, ntPos);
					// For heads drawn this way, l grows by twice the head height and the axis
					// start moves up by one height, so the axis span below includes that extra 2k.
					l = l+2*k;
					nt[1] = nt[1]+k;
					break;
				// Countersunk heads leave l and nt unchanged.
				case 30:
					draw.drawCountersunkRivet(cnt, d, d1, k, alfa, l, ntPos);
					break;
				case 40:
					draw.drawFlatRivet(cnt, d, d1, k, mD.r10303[dn].r, l, ntPos);
					l = l+2*k;
					nt[1] = nt[1]+k;
					break;
				case 20:
					draw.drawRoundTopCountersunkRivet(cnt, d, d1, k, t, mD.r10301[dn].r, alfa, l, ntPos);
					// For the semi-countersunk head the rounded-top height t is added instead of
					// k.
					l = l+2*t;
					nt[1] = nt[1]+t;
					break;
				case 11:
					draw.drawButtonRivet(cnt, d, d1, mD.r10302[dn].r, l, ntPos);
					l = l+2*k;
					nt[1] = nt[1]+k;
					break;
				case 12:
					draw.drawButtonRivet(cnt, d, d1, mD.r14797[dn].r, l,  ntPos);
					l = l+2*k;
					nt[1] = nt[1]+k;
					break;
				case 13:
					draw.drawButtonRivet(cnt, d, d1, mD.r14800[dn].r, l,  ntPos);
					l = l+2*k;
					nt[1] = nt[1]+k;
					break;
				case 31:
					draw.drawCountersunkRivet(cnt, d, d1, k, alfa, l, ntPos);
					break;
				case 32:
					draw.drawCountersunkRivet(cnt, d, d1, k, alfa, l, ntPos);
					break;
				case 41:
					draw.drawFlatRivet(cnt, d, d1, k, mD.r14801[dn].r, l, ntPos);
					l = l+2*k;
					nt[1] = nt[1]+k;
					break;
			}
			ids = new int[1];
			double axesLenght = 0;
			switch(viewPos)
			{
				case 1:
				case 10:
				case 20:
				case 30:
					// Views without axes group only the rivet geometry, under blockName, which is
					// empty unless chBoxName is checked.
					ids[0] = o.makeNamedGroup(draw.getID(), blockName);
					break;
				case 41:
					// The axis overhang is a tenth of l, at most 5 units after scaling. l = 10 at
					// 1:1 gives 1, so the axis has length 12 and starts l + 1 below nt.
					axesLenght = l*0.1f > 5/scale ? 5/scale : l*0.1f;
					nt[1] = nt[1]-axesLenght-l;
					o.drawYAxis(nt, l+2*axesLenght);
					ids[0] = o.makeNamedGroup(draw.getID(),o.getID(), blockName);
					break;
				case 50:
					// In the head view the axis spans the head height only. It starts at the rivet
					// origin, or k below it for countersunk types, and the semi-countersunk head
					// adds t to the span.
					switch(_state)
					{
						case 10:
						case 11:
						case 12:
						case 13:
						case 40:
						case 41:
							nt[1] = cnt[1];
							break;
						case 20:
							nt[1] = cnt[1]-k;
							k = k+t;
							break;
						case 30:
						case 31:
						case 32:
							nt[1] = cnt[1]-k;
							break;
					}
					// The overhang is 0.3·k, at most 3 units after scaling; k = 3 at 1:1 gives 0.9
					// and a span of 4.8.
					axesLenght = k*0.3f > 3/scale ? 3/scale : k*0.3f;
					nt[1] = nt[1]-axesLenght;
					o.drawYAxis(nt, k+2*axesLenght);
					ids[0] = o.makeNamedGroup(draw.getID(),o.getID(), blockName);
					break;
				case 60:
					axesLenght = l*0.1f > 5/scale ? 5/scale : l*0.1f;
					nt[1] = nt[1]-axesLenght-l;
					o.drawYAxis(nt, l+2*axesLenght);
					ids[0] = o.makeNamedGroup(draw.getID(),o.getID(), blockName);
					break;
				case 70:
					// Cross axes reach 1.2·d1 but no more than d1 plus 10 units after scaling: d1
					// = 8 gives 9.6, and d1 = 60 gives 70.
					axesLenght = d1*1.2f > d1+10/scale ? d1+10/scale : d1*1.2f;
					o.drawCrossAxes(cnt, axesLenght);
					ids[0] = o.makeNamedGroup(draw.getID(),o.getID(), blockName);
					break;
			}
            if(chBoxName.Checked)
            {
                // Attaches a one-byte data record under guid to the named group.
                CyteRel.bCAD4.bCAD.setObjectData(ids[0], guid, new byte[1]);
            }
			// sp lies straight above cnt in Z, so the rotation turns the group in the drawing
			// plane about cnt.
			sp = new double[] {cnt[0], cnt[1], 30};
			// Geometry is built at full size and scaled about the origin here, then rotated by
			// _angle degrees converted to radians.
			CyteRel.bCAD4.bCAD.scale(ids, false, cnt, scale, scale, 1.0);
			CyteRel.bCAD4.bCAD.rotate(ids, false, cnt, sp, _angle*Math.PI/180);
			// The insertion base point is the origin around which the rivet was drawn.
			BasePointsSetList = new drarebex.geom.g3D.PointsLayersList(new drarebex.geom.g3D.Point(cnt), false);
			return ids;
		}
		private void rButAnother_click(object sender, System.EventArgs e)
		{
			// The main view re-enables insertion that the countersunk side-view combination may
			// have blocked.
			rButMain.Checked = true;
			ActiveControl = rButMain;
			butFinish.Enabled = true;
		}

		private void rButSide_click(object sender, System.EventArgs e)
		{
			rButSide.Checked = true;
			ActiveControl = rButSide;
			// The side view with a countersunk head blocks insertion, as rButR3_click does from
			// the other direction.
			if(rButR3.Checked)
			{
				butFinish.Enabled = false;
			}
		}

		private void picBoxTop_click(object sender, System.EventArgs e)
		{
			rButTop.Checked = true;
			ActiveControl = rButTop;
			butFinish.Enabled = true;
		}

		private void picBoxHead_click(object sender, System.EventArgs e)
		{
			rButHead.Checked = true;
			ActiveControl = rButHead;
			butFinish.Enabled = true;
		}

		public void drawPreview()
		{
			// Rotates the outline about (44, 32) by the negated angle, so with screen Y pointing
			// down a positive angle turns it counterclockwise, and centres the result at (44, 44)
			// in the 88-pixel panel.
			double a = -_angle*Math.PI/180;
			double cosa = Math.Cos(a), sina = Math.Sin(a);
			for(int i=0; i<22; i++)
			{
				cSP[i].X = (int)Round.roundDouble((sP[i].X-44)*cosa-(sP[i].Y-32)*sina+44);
				cSP[i].Y = (int)Round.roundDouble((sP[i].X-44)*sina+(sP[i].Y-32)*cosa+44);
			}
			SolidBrush whiteBrush = new SolidBrush(Color.White);
			// Draws on a Graphics taken from the panel, so the same code serves paint events and
			// angle changes.
			Graphics g = picPreview.CreateGraphics();
			g.FillRectangle(whiteBrush, picPreview.ClientRectangle);
			Pen blackPen = new Pen(Color.Black);
			g.DrawLine(blackPen, cSP[0], cSP[1]); g.DrawLine(blackPen, cSP[1], cSP[2]); 
			g.DrawLine(blackPen, cSP[2], cSP[3]); g.DrawLine(blackPen, cSP[4], cSP[5]);
			g.DrawLine(blackPen, cSP[5], cSP[6]); g.DrawLine(blackPen, cSP[6], cSP[7]);
			g.DrawLine(blackPen, cSP[7], cSP[4]); g.DrawLine(blackPen, cSP[8], cSP[9]);
			g.DrawLine(blackPen, cSP[9], cSP[10]);g.DrawLine(blackPen, cSP[10], cSP[11]);
			g.DrawLine(blackPen, cSP[11], cSP[12]);g.DrawLine(blackPen, cSP[12], cSP[13]);
			g.DrawLine(blackPen, cSP[14], cSP[15]);g.DrawLine(blackPen, cSP[16], cSP[17]);
			g.DrawLine(blackPen, cSP[9], cSP[12]); g.DrawLine(blackPen, cSP[4], cSP[18]);
			g.DrawLine(blackPen, cSP[18], cSP[19]); g.DrawLine(blackPen, cSP[19], cSP[0]);
			g.DrawLine(blackPen, cSP[7], cSP[20]); g.DrawLine(blackPen, cSP[20], cSP[21]);
			g.DrawLine(blackPen, cSP[21], cSP[3]);
			g.Dispose();
		}
		private double angelConvert(double angel)
		{
			// Brings a one-turn overshoot into the range −180 to just under 180: 190 gives 190 −
			// 360 = −170, and −190 gives −190 + 360 = 170.
			if(angel >= 180)
			{
				angel = angel-(int)(angel/360+1)*360;
			}
			if(angel < -180)
			{
				angel = angel+360+(int)(angel/360+1)*360;
			}
			// The preview is drawn before the caller stores the result. This does no harm, because
			// _angle already differs from the result by whole turns.
			drawPreview();
			edtAngle.Lines = new String[] {((float)angel).ToString()};
			return angel;
		}
		private void picAngleDown_click(object sender, System.EventArgs e)
		{
			// Applies any step typed in edtStep before turning the angle back by one step.
			edtStep_leave(sender, e);
			_angle = _angle-_step;
			_angle = angelConvert(_angle);
		}

		private void picAngleUp_click(object sender, System.EventArgs e)
		{
			edtStep_leave(sender, e);
			_angle = _angle+_step;
			_angle = angelConvert(_angle);
		}

		/// <summary>
		/// Reads the typed step; the arrows call it too, as a click on them leaves the focus in the
		/// box. Text that does not read keeps the step it had.
		/// </summary>
		private void edtStep_leave(object sender, System.EventArgs e)
		{
			double step = new ArithmeticParser().Parse(edtStep.Text);
			if(!double.IsNaN(step))
			{
				_step = step;
			}
			toEdit();
		}

		private void picBoxA1_click(object sender, System.EventArgs e)
		{
			// Resets the rotation to zero and redraws.
			_angle = 0;
			toEdit();
			drawPreview();
		}

		private void picPreview_paint(object sender, PaintEventArgs e)
		{
			drawPreview();
		}

		private void chBoxLen_checkStateChanged(object sender, System.EventArgs e)
		{
			edtDashDotL.Enabled = chBoxLen.Checked;
			edtDashedL.Enabled = chBoxLen.Checked;
		}

		private void chBoxLineWidth_checkStateChanged(object sender, System.EventArgs e)
		{
			edtLW.Enabled = chBoxLineWidth.Checked;
			edtHLW.Enabled = chBoxLineWidth.Checked;
		}
		private void cboD_enter(object sender, System.EventArgs e)
		{
			// The Enter handlers record which size list the user is working in; only that list's
			// change handler passes its index to the others.
			_cboE = 1;
		}
		private void cboK_enter(object sender, System.EventArgs e)
		{
			_cboE = 2;
		}
		private void cboD1_enter(object sender, System.EventArgs e)
		{
			_cboE = 3;
		}

		private void cboR_enter(object sender, System.EventArgs e)
		{
			_cboE = 4;
		}

		private void cboT_enter(object sender, System.EventArgs e)
		{
			_cboE = 5;
		}
		private void cboAlfa_enter(object sender, System.EventArgs e)
		{
			_cboE = 6;
		}
		private bool chkField(TextBox field, bool select, double min, double max)
		{
			// Validates a box against min and max using Double.Parse in the current culture and
			// shows the message through errorProvider. On failure with select set, it moves focus
			// back and selects the text. butFinish ends up enabled exactly when this field is
			// valid, overriding what the head and view handlers set.
			butFinish.Enabled = false;
			string result = "";
			if (field.Text.Length == 0)
			{
				result = Strings.ID_EN_HIGH_Z;
			}
			else
			{
				try
				{
					double val = Double.Parse(field.Text);
					if (val < min)
					{
						// Text below the minimum shows ENTER_HIGH_S followed by the limit.
						result = ENTER_HIGH_S + min;
					}
					else if (val > max)
					{
						result = Strings.ID_ENTER_MAX + max;
					}
				}
				catch
				{
					result = Strings.ID_EN_HIGH_Z;
				}
			}
			if (result.Length > 0)
			{
				if (select)
				{
					ActiveControl = field;
					field.SelectAll();
				}
			}
			errorProvider.SetError(field, result);
			butFinish.Enabled = (result.Length == 0);	
			return (result.Length == 0); 
		}
		private void edtDashedL_textChanged(object sender, System.EventArgs e)
		{
			chkField(edtDashedL, false, 0.001, 500.0);
		}
		private void edtDashedL_leave(object sender, System.EventArgs e)
		{			
			// If the text fails while the box is disabled, a fallback of 0.001 is written before
			// ArithmeticParser reads the value; toEdit then writes the stored values back,
			// normalising the text.
			if((!chkField(edtDashedL, true, 0.001, 500.0))&&(!edtDashedL.Enabled))
			{
				edtDashedL.Text = (0.001).ToString();
			}
			ArithmeticParser p = new ArithmeticParser();
			_dashedDetail = p.Parse(edtDashedL.Text);
			toEdit();
		}
		private void edtDashDotL_textChanged(object sender, System.EventArgs e)
		{
			chkField(edtDashDotL, false, 0.001, 500.0);
		}

		private void edtDashDotL_leave(object sender, System.EventArgs e)
		{
			// Follows the same pattern as edtDashedL_leave, for the dash-dot length.
			if((!chkField(edtDashDotL, true, 0.001, 500.0))&&(!edtDashDotL.Enabled))
			{
				edtDashDotL.Text = (0.001).ToString();
			}
			ArithmeticParser p = new ArithmeticParser();
			_dashdotDetail = p.Parse(edtDashDotL.Text);
			toEdit();
		}
		private void edtLW_textChanged(object sender, System.EventArgs e)
		{
			chkField(edtLW, false, 0, 128);
		}
		private void edtLW_leave(object sender, System.EventArgs e)
		{
			// A disabled, failing width box falls back to 0.
			if((!chkField(edtLW, true, 0, 128))&&(!edtLW.Enabled))
			{
				edtLW.Text = (0).ToString();
			}
			ArithmeticParser p = new ArithmeticParser();
			_lineWidth = p.Parse(edtLW.Text);
			toEdit();
		}
		private void edtHLW_textChanged(object sender, System.EventArgs e)
		{
			chkField(edtHLW, false, 0, 500);
		}
		private void edtHLW_leave(object sender, System.EventArgs e)
		{
			// A disabled, failing hidden-line width box falls back to 0.001.
			if((!chkField(edtHLW, true, 0, 500))&&(!edtHLW.Enabled))
			{
				edtHLW.Text = (0.001).ToString();
			}
			ArithmeticParser p = new ArithmeticParser();
			_hLineWidth = p.Parse(edtHLW.Text);
			toEdit();
		}
		private void cboL1_leave(object sender, System.EventArgs e)
		{
			// Checks a typed closing length when fo.FurUtil.convert accepts the text. A readable
			// value outside lmin to lmax that is not a listed item switches the label to a variant
			// name. The variant is built from the first token of _name split on X, then
			// GOST_FL_BRACKET_S, a later token of _name and a closing bracket.
			string error = "";
			string str = cboL1.Text;
			if(fo.FurUtil.convert(str, true))
			{
				double tmp = drarebex.DigitalParser.ParseDouble(str);
				bool check = (tmp>=lmin && tmp<=lmax);
				if(cboL1.SelectedIndex == -1 && !check)
				{
					SupportClass.Tokenizer s1 = new SupportClass.Tokenizer(_name, "X");
					_name = s1.NextToken();
					string s2 = s1.NextToken(GOST_FL_S);
					s2 = s1.NextToken(GOST_FL_S);
					_name = _name + GOST_FL_BRACKET_S + s2 + ")";
					lblNameRivet.Text = _name;
				}
				else
				{
					lblNameRivet.Text = _name1;
				}
				// _name goes back to _name1 either way, so the next pass starts again from the
				// standard name.
				_name = _name1;
			}
			else
			{
				ActiveControl = cboL1;
				cboL1.SelectAll();
				error = ENTER_HIGH_S;
			}	
			errorProvider.SetError(cboL1, error);
		}
		private void butOnDraw_click(object sender, System.EventArgs e)
		{
            // Closes with Retry, which differs from OK and Cancel, after saving the settings.
            DialogResult = DialogResult.Retry;
			saveAppINI();
			Close();
		}

        private void OnAngleChanged(object sender, EventArgs e)
        {
            // Re-validates the angle on every edit, accepting −180 to 360.
            chkField(edtAngle, false, -180, 360.0);
        }

        private void AngleLeave(object sender, EventArgs e)
        {
            // On leaving, a disabled, failing box falls back to 0 before the text is parsed into
            // _angle.
            if (!chkField(edtAngle, true, -180, 360) && !edtAngle.Enabled)
            {
                edtAngle.Text = "0";
            }
            ArithmeticParser p = new ArithmeticParser();
            _angle = p.Parse(edtAngle.Text);
            toEdit();
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(RivetForm));
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.mnu_Exit = new System.Windows.Forms.MenuItem();
            this.mnu_St = new System.Windows.Forms.MenuItem();
            this.mnu_St10299 = new System.Windows.Forms.MenuItem();
            this.mnu_St10300 = new System.Windows.Forms.MenuItem();
            this.mnu_St10301 = new System.Windows.Forms.MenuItem();
            this.mnu_St10302 = new System.Windows.Forms.MenuItem();
            this.mnu_St10303 = new System.Windows.Forms.MenuItem();
            this.mnu_St14797 = new System.Windows.Forms.MenuItem();
            this.mnu_St14798 = new System.Windows.Forms.MenuItem();
            this.mnu_St14799 = new System.Windows.Forms.MenuItem();
            this.mnu_St14800 = new System.Windows.Forms.MenuItem();
            this.mnu_St14801 = new System.Windows.Forms.MenuItem();
            this.mnu_Rivet = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.mnu_Rivet10299 = new System.Windows.Forms.MenuItem();
            this.mnu_Rivet10302 = new System.Windows.Forms.MenuItem();
            this.mnu_Rivet14797 = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.mnu_Rivet10300 = new System.Windows.Forms.MenuItem();
            this.mnu_Rivet14798 = new System.Windows.Forms.MenuItem();
            this.mnu_Rivet14799 = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.mnu_Rivet10303 = new System.Windows.Forms.MenuItem();
            this.mnu_Rivet14801 = new System.Windows.Forms.MenuItem();
            this.menuItem16 = new System.Windows.Forms.MenuItem();
            this.mnu_Rivet10301 = new System.Windows.Forms.MenuItem();
            this.mnu_Rivet14800 = new System.Windows.Forms.MenuItem();
            this.mnu_About = new System.Windows.Forms.MenuItem();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grBoxParam = new System.Windows.Forms.GroupBox();
            this.lblAlfa = new System.Windows.Forms.Label();
            this.lblT = new System.Windows.Forms.Label();
            this.lblR = new System.Windows.Forms.Label();
            this.lblD1 = new System.Windows.Forms.Label();
            this.lblK = new System.Windows.Forms.Label();
            this.lblL1 = new System.Windows.Forms.Label();
            this.lblL = new System.Windows.Forms.Label();
            this.lblD = new System.Windows.Forms.Label();
            this.cboAlfa = new System.Windows.Forms.ComboBox();
            this.cboK = new System.Windows.Forms.ComboBox();
            this.cboT = new System.Windows.Forms.ComboBox();
            this.cboL1 = new System.Windows.Forms.ComboBox();
            this.cboR = new System.Windows.Forms.ComboBox();
            this.cboL = new System.Windows.Forms.ComboBox();
            this.cboD1 = new System.Windows.Forms.ComboBox();
            this.cboD = new System.Windows.Forms.ComboBox();
            this.grBoxRT = new System.Windows.Forms.GroupBox();
            this.cboRivetSt = new System.Windows.Forms.ComboBox();
            this.chBoxName = new System.Windows.Forms.CheckBox();
            this.grBoxCurCh = new System.Windows.Forms.GroupBox();
            this.lblNameRivet = new System.Windows.Forms.Label();
            this.grBoxHeadType = new System.Windows.Forms.GroupBox();
            this.picBoxL1 = new System.Windows.Forms.PictureBox();
            this.rButR4 = new System.Windows.Forms.RadioButton();
            this.rButR3 = new System.Windows.Forms.RadioButton();
            this.rButR2 = new System.Windows.Forms.RadioButton();
            this.rButR1 = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grBox6 = new System.Windows.Forms.GroupBox();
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
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.grBox3 = new System.Windows.Forms.GroupBox();
            this.picBoxA1 = new System.Windows.Forms.PictureBox();
            this.edtAngle = new System.Windows.Forms.TextBox();
            this.picAngleDown = new System.Windows.Forms.PictureBox();
            this.picAngleUp = new System.Windows.Forms.PictureBox();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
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
            this.label1 = new System.Windows.Forms.Label();
            this.butFinish = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grBoxParam.SuspendLayout();
            this.grBoxRT.SuspendLayout();
            this.grBoxCurCh.SuspendLayout();
            this.grBoxHeadType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxL1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.grBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.grBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxA1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAngleDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAngleUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
            this.grBox5.SuspendLayout();
            this.grBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnu_Exit,
            this.mnu_St,
            this.mnu_Rivet,
            this.mnu_About});
            // 
            // mnu_Exit
            // 
            this.mnu_Exit.Index = 0;
            this.mnu_Exit.Text = "Выход";
            this.mnu_Exit.Click += new System.EventHandler(this.mnu_Exit_click);
            // 
            // mnu_St
            // 
            this.mnu_St.Index = 1;
            this.mnu_St.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnu_St10299,
            this.mnu_St10300,
            this.mnu_St10301,
            this.mnu_St10302,
            this.mnu_St10303,
            this.mnu_St14797,
            this.mnu_St14798,
            this.mnu_St14799,
            this.mnu_St14800,
            this.mnu_St14801});
            this.mnu_St.Text = "Стандарт";
            // 
            // mnu_St10299
            // 
            this.mnu_St10299.Index = 0;
            this.mnu_St10299.Text = "ГОСТ 10299 - 80";
            this.mnu_St10299.Click += new System.EventHandler(this.mnu_St10299_click);
            // 
            // mnu_St10300
            // 
            this.mnu_St10300.Index = 1;
            this.mnu_St10300.Text = "ГОСТ 10300 - 80";
            this.mnu_St10300.Click += new System.EventHandler(this.mnu_St10300_click);
            // 
            // mnu_St10301
            // 
            this.mnu_St10301.Index = 2;
            this.mnu_St10301.Text = "ГОСТ 10301 - 80";
            this.mnu_St10301.Click += new System.EventHandler(this.mnu_St10301_click);
            // 
            // mnu_St10302
            // 
            this.mnu_St10302.Index = 3;
            this.mnu_St10302.Text = "ГОСТ 10302 - 80";
            this.mnu_St10302.Click += new System.EventHandler(this.mnu_St10302_click);
            // 
            // mnu_St10303
            // 
            this.mnu_St10303.Index = 4;
            this.mnu_St10303.Text = "ГОСТ 10303 - 80";
            this.mnu_St10303.Click += new System.EventHandler(this.mnu_St10303_click);
            // 
            // mnu_St14797
            // 
            this.mnu_St14797.Index = 5;
            this.mnu_St14797.Text = "ГОСТ 14797 - 85";
            this.mnu_St14797.Click += new System.EventHandler(this.mnu_St14797_click);
            // 
            // mnu_St14798
            // 
            this.mnu_St14798.Index = 6;
            this.mnu_St14798.Text = "ГОСТ 14798 - 85";
            this.mnu_St14798.Click += new System.EventHandler(this.mnu_St14798_click);
            // 
            // mnu_St14799
            // 
            this.mnu_St14799.Index = 7;
            this.mnu_St14799.Text = "ГОСТ 14799 - 85";
            this.mnu_St14799.Click += new System.EventHandler(this.mnu_St14799_click);
            // 
            // mnu_St14800
            // 
            this.mnu_St14800.Index = 8;
            this.mnu_St14800.Text = "ГОСТ 14800 - 85";
            this.mnu_St14800.Click += new System.EventHandler(this.mnu_St14800_click);
            // 
            // mnu_St14801
            // 
            this.mnu_St14801.Index = 9;
            this.mnu_St14801.Text = "ГОСТ 14801 - 85";
            this.mnu_St14801.Click += new System.EventHandler(this.mnu_St14801_click);
            // 
            // mnu_Rivet
            // 
            this.mnu_Rivet.Index = 2;
            this.mnu_Rivet.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem11,
            this.menuItem13,
            this.menuItem14,
            this.menuItem16,
            this.mnu_Rivet10301,
            this.mnu_Rivet14800});
            this.mnu_Rivet.Text = "Заклёпка";
            // 
            // menuItem11
            // 
            this.menuItem11.Index = 0;
            this.menuItem11.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnu_Rivet10299,
            this.mnu_Rivet10302,
            this.mnu_Rivet14797});
            this.menuItem11.Text = "С полукруглой головкой";
            // 
            // mnu_Rivet10299
            // 
            this.mnu_Rivet10299.Index = 0;
            this.mnu_Rivet10299.Text = "Классов точности В и С";
            this.mnu_Rivet10299.Click += new System.EventHandler(this.mnu_St10299_click);
            // 
            // mnu_Rivet10302
            // 
            this.mnu_Rivet10302.Index = 1;
            this.mnu_Rivet10302.Text = "Низкая классов точности В и С";
            this.mnu_Rivet10302.Click += new System.EventHandler(this.mnu_St10302_click);
            // 
            // mnu_Rivet14797
            // 
            this.mnu_Rivet14797.Index = 2;
            this.mnu_Rivet14797.Text = "Повышенной точности";
            this.mnu_Rivet14797.Click += new System.EventHandler(this.mnu_St14797_click);
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 1;
            this.menuItem13.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnu_Rivet10300,
            this.mnu_Rivet14798,
            this.mnu_Rivet14799});
            this.menuItem13.Text = "С потайной головкой";
            // 
            // mnu_Rivet10300
            // 
            this.mnu_Rivet10300.Index = 0;
            this.mnu_Rivet10300.Text = "Классов точности В и С";
            this.mnu_Rivet10300.Click += new System.EventHandler(this.mnu_St10300_click);
            // 
            // mnu_Rivet14798
            // 
            this.mnu_Rivet14798.Index = 1;
            this.mnu_Rivet14798.Text = "Повышенной точности (угол 90°)";
            this.mnu_Rivet14798.Click += new System.EventHandler(this.mnu_St14798_click);
            // 
            // mnu_Rivet14799
            // 
            this.mnu_Rivet14799.Index = 2;
            this.mnu_Rivet14799.Text = "Повышенной точности (угол 120°)";
            this.mnu_Rivet14799.Click += new System.EventHandler(this.mnu_St14799_click);
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 2;
            this.menuItem14.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnu_Rivet10303,
            this.mnu_Rivet14801});
            this.menuItem14.Text = "С плоской головкой";
            // 
            // mnu_Rivet10303
            // 
            this.mnu_Rivet10303.Index = 0;
            this.mnu_Rivet10303.Text = "Классов точности В и С";
            this.mnu_Rivet10303.Click += new System.EventHandler(this.mnu_St10303_click);
            // 
            // mnu_Rivet14801
            // 
            this.mnu_Rivet14801.Index = 1;
            this.mnu_Rivet14801.Text = "Повышенной точности";
            this.mnu_Rivet14801.Click += new System.EventHandler(this.mnu_St14801_click);
            // 
            // menuItem16
            // 
            this.menuItem16.Index = 3;
            this.menuItem16.Text = "-";
            // 
            // mnu_Rivet10301
            // 
            this.mnu_Rivet10301.Index = 4;
            this.mnu_Rivet10301.Text = "С полупотайной головкой";
            this.mnu_Rivet10301.Click += new System.EventHandler(this.mnu_St10301_click);
            // 
            // mnu_Rivet14800
            // 
            this.mnu_Rivet14800.Index = 5;
            this.mnu_Rivet14800.Text = "С плосковыпуклой головкой";
            this.mnu_Rivet14800.Click += new System.EventHandler(this.mnu_St14800_click);
            // 
            // mnu_About
            // 
            this.mnu_About.Index = 3;
            this.mnu_About.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.mnu_About.Text = "?";
            this.mnu_About.Click += new System.EventHandler(this.mnu_About_click);
            // 
            // tabCtrl
            // 
            this.tabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrl.Controls.Add(this.tabPage1);
            this.tabCtrl.Controls.Add(this.tabPage2);
            this.tabCtrl.Location = new System.Drawing.Point(12, 12);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(480, 308);
            this.tabCtrl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.grBoxParam);
            this.tabPage1.Controls.Add(this.grBoxRT);
            this.tabPage1.Controls.Add(this.chBoxName);
            this.tabPage1.Controls.Add(this.grBoxCurCh);
            this.tabPage1.Controls.Add(this.grBoxHeadType);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(472, 282);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Типы";
            // 
            // grBoxParam
            // 
            this.grBoxParam.Controls.Add(this.lblAlfa);
            this.grBoxParam.Controls.Add(this.lblT);
            this.grBoxParam.Controls.Add(this.lblR);
            this.grBoxParam.Controls.Add(this.lblD1);
            this.grBoxParam.Controls.Add(this.lblK);
            this.grBoxParam.Controls.Add(this.lblL1);
            this.grBoxParam.Controls.Add(this.lblL);
            this.grBoxParam.Controls.Add(this.lblD);
            this.grBoxParam.Controls.Add(this.cboAlfa);
            this.grBoxParam.Controls.Add(this.cboK);
            this.grBoxParam.Controls.Add(this.cboT);
            this.grBoxParam.Controls.Add(this.cboL1);
            this.grBoxParam.Controls.Add(this.cboR);
            this.grBoxParam.Controls.Add(this.cboL);
            this.grBoxParam.Controls.Add(this.cboD1);
            this.grBoxParam.Controls.Add(this.cboD);
            this.grBoxParam.Location = new System.Drawing.Point(6, 192);
            this.grBoxParam.Name = "grBoxParam";
            this.grBoxParam.Size = new System.Drawing.Size(456, 80);
            this.grBoxParam.TabIndex = 4;
            this.grBoxParam.TabStop = false;
            // 
            // lblAlfa
            // 
            this.lblAlfa.Font = new System.Drawing.Font("Symbol", 14F);
            this.lblAlfa.Location = new System.Drawing.Point(300, 47);
            this.lblAlfa.Name = "lblAlfa";
            this.lblAlfa.Size = new System.Drawing.Size(34, 20);
            this.lblAlfa.TabIndex = 14;
            this.lblAlfa.Text = "a=";
            // 
            // lblT
            // 
            this.lblT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblT.Location = new System.Drawing.Point(201, 49);
            this.lblT.Name = "lblT";
            this.lblT.Size = new System.Drawing.Size(33, 20);
            this.lblT.TabIndex = 12;
            this.lblT.Text = "t=";
            this.lblT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblR
            // 
            this.lblR.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblR.Location = new System.Drawing.Point(102, 49);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(33, 20);
            this.lblR.TabIndex = 10;
            this.lblR.Text = "R=";
            this.lblR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblD1
            // 
            this.lblD1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblD1.Location = new System.Drawing.Point(6, 49);
            this.lblD1.Name = "lblD1";
            this.lblD1.Size = new System.Drawing.Size(33, 20);
            this.lblD1.TabIndex = 8;
            this.lblD1.Text = "D=";
            this.lblD1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblK
            // 
            this.lblK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblK.Location = new System.Drawing.Point(300, 17);
            this.lblK.Name = "lblK";
            this.lblK.Size = new System.Drawing.Size(33, 20);
            this.lblK.TabIndex = 6;
            this.lblK.Text = "K=";
            this.lblK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblL1
            // 
            this.lblL1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblL1.Location = new System.Drawing.Point(201, 17);
            this.lblL1.Name = "lblL1";
            this.lblL1.Size = new System.Drawing.Size(34, 20);
            this.lblL1.TabIndex = 4;
            this.lblL1.Text = "l1=";
            this.lblL1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblL
            // 
            this.lblL.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblL.Location = new System.Drawing.Point(102, 17);
            this.lblL.Name = "lblL";
            this.lblL.Size = new System.Drawing.Size(33, 20);
            this.lblL.TabIndex = 2;
            this.lblL.Text = "l=";
            this.lblL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblD
            // 
            this.lblD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblD.Location = new System.Drawing.Point(6, 17);
            this.lblD.Name = "lblD";
            this.lblD.Size = new System.Drawing.Size(33, 20);
            this.lblD.TabIndex = 0;
            this.lblD.Text = "d=";
            this.lblD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboAlfa
            // 
            this.cboAlfa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlfa.Enabled = false;
            this.cboAlfa.Location = new System.Drawing.Point(338, 49);
            this.cboAlfa.Name = "cboAlfa";
            this.cboAlfa.Size = new System.Drawing.Size(50, 21);
            this.cboAlfa.TabIndex = 15;
            this.toolTip.SetToolTip(this.cboAlfa, "Угол конусности");
            this.cboAlfa.SelectedIndexChanged += new System.EventHandler(this.cboAlfa_selectedIndexChanged);
            this.cboAlfa.Enter += new System.EventHandler(this.cboAlfa_enter);
            // 
            // cboK
            // 
            this.cboK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboK.Location = new System.Drawing.Point(338, 17);
            this.cboK.Name = "cboK";
            this.cboK.Size = new System.Drawing.Size(50, 21);
            this.cboK.TabIndex = 7;
            this.toolTip.SetToolTip(this.cboK, "Высота головки");
            this.cboK.SelectedIndexChanged += new System.EventHandler(this.cboK_selectedIndexChanged);
            this.cboK.Enter += new System.EventHandler(this.cboK_enter);
            // 
            // cboT
            // 
            this.cboT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboT.Enabled = false;
            this.cboT.Location = new System.Drawing.Point(237, 49);
            this.cboT.Name = "cboT";
            this.cboT.Size = new System.Drawing.Size(50, 21);
            this.cboT.TabIndex = 13;
            this.toolTip.SetToolTip(this.cboT, "Высота сферы");
            this.cboT.SelectedIndexChanged += new System.EventHandler(this.cboT_selectedIndexChanged);
            this.cboT.Enter += new System.EventHandler(this.cboT_enter);
            // 
            // cboL1
            // 
            this.cboL1.Location = new System.Drawing.Point(237, 17);
            this.cboL1.Name = "cboL1";
            this.cboL1.Size = new System.Drawing.Size(50, 21);
            this.cboL1.TabIndex = 5;
            this.toolTip.SetToolTip(this.cboL1, "Конечная высота соединения");
            this.cboL1.SelectedIndexChanged += new System.EventHandler(this.cboL1_selectedIndexChanged);
            this.cboL1.Leave += new System.EventHandler(this.cboL1_leave);
            // 
            // cboR
            // 
            this.cboR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboR.Location = new System.Drawing.Point(137, 49);
            this.cboR.Name = "cboR";
            this.cboR.Size = new System.Drawing.Size(50, 21);
            this.cboR.TabIndex = 11;
            this.toolTip.SetToolTip(this.cboR, "Длина по ГОСТ");
            this.cboR.SelectedIndexChanged += new System.EventHandler(this.cboR_selectedIndexChanged);
            this.cboR.Enter += new System.EventHandler(this.cboR_enter);
            // 
            // cboL
            // 
            this.cboL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboL.Location = new System.Drawing.Point(137, 17);
            this.cboL.Name = "cboL";
            this.cboL.Size = new System.Drawing.Size(50, 21);
            this.cboL.TabIndex = 3;
            this.toolTip.SetToolTip(this.cboL, "Длина по ГОСТ");
            this.cboL.SelectedIndexChanged += new System.EventHandler(this.cboL_selectedIndexChanged);
            // 
            // cboD1
            // 
            this.cboD1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboD1.Location = new System.Drawing.Point(39, 49);
            this.cboD1.Name = "cboD1";
            this.cboD1.Size = new System.Drawing.Size(50, 21);
            this.cboD1.TabIndex = 9;
            this.toolTip.SetToolTip(this.cboD1, "Диаметр головки");
            this.cboD1.SelectedIndexChanged += new System.EventHandler(this.cboD1_selectedIndexChanged);
            this.cboD1.Enter += new System.EventHandler(this.cboD1_enter);
            // 
            // cboD
            // 
            this.cboD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboD.Location = new System.Drawing.Point(39, 17);
            this.cboD.Name = "cboD";
            this.cboD.Size = new System.Drawing.Size(50, 21);
            this.cboD.TabIndex = 1;
            this.toolTip.SetToolTip(this.cboD, "Диаметр заклёпки");
            this.cboD.SelectedIndexChanged += new System.EventHandler(this.cboD_selectedIndexChanged);
            this.cboD.Enter += new System.EventHandler(this.cboD_enter);
            // 
            // grBoxRT
            // 
            this.grBoxRT.Controls.Add(this.cboRivetSt);
            this.grBoxRT.Location = new System.Drawing.Point(6, 130);
            this.grBoxRT.Name = "grBoxRT";
            this.grBoxRT.Size = new System.Drawing.Size(456, 56);
            this.grBoxRT.TabIndex = 3;
            this.grBoxRT.TabStop = false;
            this.grBoxRT.Text = "Тип заклёпок";
            // 
            // cboRivetSt
            // 
            this.cboRivetSt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRivetSt.Location = new System.Drawing.Point(8, 20);
            this.cboRivetSt.Name = "cboRivetSt";
            this.cboRivetSt.Size = new System.Drawing.Size(440, 21);
            this.cboRivetSt.TabIndex = 0;
            this.cboRivetSt.SelectedIndexChanged += new System.EventHandler(this.cboRivetSt_selectedIndexChanged);
            this.cboRivetSt.DropDown += new System.EventHandler(this.cboRivetSt_dropDown);
            // 
            // chBoxName
            // 
            this.chBoxName.Checked = true;
            this.chBoxName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxName.Location = new System.Drawing.Point(19, 82);
            this.chBoxName.Name = "chBoxName";
            this.chBoxName.Size = new System.Drawing.Size(105, 16);
            this.chBoxName.TabIndex = 2;
            this.chBoxName.Text = "Вставить как";
            this.chBoxName.CheckedChanged += new System.EventHandler(this.chBoxName_checkedChanged);
            // 
            // grBoxCurCh
            // 
            this.grBoxCurCh.Controls.Add(this.lblNameRivet);
            this.grBoxCurCh.Location = new System.Drawing.Point(6, 84);
            this.grBoxCurCh.Name = "grBoxCurCh";
            this.grBoxCurCh.Size = new System.Drawing.Size(456, 40);
            this.grBoxCurCh.TabIndex = 1;
            this.grBoxCurCh.TabStop = false;
            // 
            // lblNameRivet
            // 
            this.lblNameRivet.Location = new System.Drawing.Point(8, 16);
            this.lblNameRivet.Name = "lblNameRivet";
            this.lblNameRivet.Size = new System.Drawing.Size(440, 16);
            this.lblNameRivet.TabIndex = 0;
            this.lblNameRivet.Text = "Заклёпка .. X ..... ГОСТ ........";
            this.lblNameRivet.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // grBoxHeadType
            // 
            this.grBoxHeadType.Controls.Add(this.picBoxL1);
            this.grBoxHeadType.Controls.Add(this.rButR4);
            this.grBoxHeadType.Controls.Add(this.rButR3);
            this.grBoxHeadType.Controls.Add(this.rButR2);
            this.grBoxHeadType.Controls.Add(this.rButR1);
            this.grBoxHeadType.Location = new System.Drawing.Point(6, 6);
            this.grBoxHeadType.Name = "grBoxHeadType";
            this.grBoxHeadType.Size = new System.Drawing.Size(456, 72);
            this.grBoxHeadType.TabIndex = 0;
            this.grBoxHeadType.TabStop = false;
            this.grBoxHeadType.Text = "Тип головок";
            // 
            // picBoxL1
            // 
            this.picBoxL1.ErrorImage = null;
            this.picBoxL1.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.l1;
            this.picBoxL1.InitialImage = null;
            this.picBoxL1.Location = new System.Drawing.Point(209, 16);
            this.picBoxL1.Name = "picBoxL1";
            this.picBoxL1.Size = new System.Drawing.Size(144, 48);
            this.picBoxL1.TabIndex = 8;
            this.picBoxL1.TabStop = false;
            this.picBoxL1.Text = "pictureBox5";
            // 
            // rButR4
            // 
            this.rButR4.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButR4.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.FlatHead;
            this.rButR4.Location = new System.Drawing.Point(146, 19);
            this.rButR4.Name = "rButR4";
            this.rButR4.Size = new System.Drawing.Size(40, 40);
            this.rButR4.TabIndex = 3;
            this.rButR4.TabStop = true;
            this.toolTip.SetToolTip(this.rButR4, "С плоской головкой");
            this.rButR4.Click += new System.EventHandler(this.rButR4_click);
            // 
            // rButR3
            // 
            this.rButR3.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButR3.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.CountersunkHead;
            this.rButR3.Location = new System.Drawing.Point(100, 19);
            this.rButR3.Name = "rButR3";
            this.rButR3.Size = new System.Drawing.Size(40, 40);
            this.rButR3.TabIndex = 2;
            this.rButR3.TabStop = true;
            this.toolTip.SetToolTip(this.rButR3, "С потайной головкой");
            this.rButR3.Click += new System.EventHandler(this.rButR3_click);
            // 
            // rButR2
            // 
            this.rButR2.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButR2.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.RoundTopHead;
            this.rButR2.Location = new System.Drawing.Point(54, 19);
            this.rButR2.Name = "rButR2";
            this.rButR2.Size = new System.Drawing.Size(40, 40);
            this.rButR2.TabIndex = 1;
            this.rButR2.TabStop = true;
            this.toolTip.SetToolTip(this.rButR2, "С полупотайной головкой");
            this.rButR2.Click += new System.EventHandler(this.rButR2_click);
            // 
            // rButR1
            // 
            this.rButR1.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButR1.Checked = true;
            this.rButR1.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.ButtonHead1;
            this.rButR1.Location = new System.Drawing.Point(8, 19);
            this.rButR1.Name = "rButR1";
            this.rButR1.Size = new System.Drawing.Size(40, 40);
            this.rButR1.TabIndex = 0;
            this.rButR1.TabStop = true;
            this.toolTip.SetToolTip(this.rButR1, "С полукруглой головкой");
            this.rButR1.Click += new System.EventHandler(this.rButR1_click);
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
            this.tabPage2.Size = new System.Drawing.Size(472, 282);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Параметры";
            // 
            // grBox6
            // 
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
            this.grBox6.Controls.Add(this.pictureBox5);
            this.grBox6.Controls.Add(this.pictureBox6);
            this.grBox6.Location = new System.Drawing.Point(164, 140);
            this.grBox6.Name = "grBox6";
            this.grBox6.Size = new System.Drawing.Size(296, 136);
            this.grBox6.TabIndex = 4;
            this.grBox6.TabStop = false;
            this.grBox6.Text = "Линии";
            // 
            // chBoxDrawHL
            // 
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
            this.edtDashedL.BackColor = System.Drawing.SystemColors.Window;
            this.edtDashedL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtDashedL.Location = new System.Drawing.Point(96, 84);
            this.edtDashedL.MaxLength = 0;
            this.edtDashedL.Name = "edtDashedL";
            this.edtDashedL.ReadOnly = true;
            this.edtDashedL.Size = new System.Drawing.Size(40, 21);
            this.edtDashedL.TabIndex = 4;
            this.edtDashedL.Text = "5.0";
            this.edtDashedL.TextChanged += new System.EventHandler(this.edtDashedL_textChanged);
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
            this.edtDashDotL.TextChanged += new System.EventHandler(this.edtDashDotL_textChanged);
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
            this.chBoxLen.CheckStateChanged += new System.EventHandler(this.chBoxLen_checkStateChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Enabled = false;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Dashed;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(56, 85);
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
            this.pictureBox2.Location = new System.Drawing.Point(56, 110);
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
            this.edtHLW.TextChanged += new System.EventHandler(this.edtHLW_textChanged);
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
            this.edtLW.TextChanged += new System.EventHandler(this.edtLW_textChanged);
            this.edtLW.Leave += new System.EventHandler(this.edtLW_leave);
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
            // pictureBox6
            // 
            this.pictureBox6.ErrorImage = null;
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.InitialImage = null;
            this.pictureBox6.Location = new System.Drawing.Point(160, 88);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(32, 36);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 12;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Text = "pictureBox1";
            // 
            // grBox3
            // 
            this.grBox3.Controls.Add(this.picBoxA1);
            this.grBox3.Controls.Add(this.edtAngle);
            this.grBox3.Controls.Add(this.picAngleDown);
            this.grBox3.Controls.Add(this.picAngleUp);
            this.grBox3.Controls.Add(this.pictureBox22);
            this.grBox3.Controls.Add(this.edtStep);
            this.grBox3.Controls.Add(this.label10);
            this.grBox3.Controls.Add(this.picPreview);
            this.grBox3.Controls.Add(this.butOnDraw);
            this.grBox3.Location = new System.Drawing.Point(164, 6);
            this.grBox3.Name = "grBox3";
            this.grBox3.Size = new System.Drawing.Size(296, 128);
            this.grBox3.TabIndex = 3;
            this.grBox3.TabStop = false;
            this.grBox3.Text = "Поворот";
            // 
            // picBoxA1
            // 
            this.picBoxA1.ErrorImage = null;
            this.picBoxA1.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.RivetPreview;
            this.picBoxA1.InitialImage = null;
            this.picBoxA1.Location = new System.Drawing.Point(31, 24);
            this.picBoxA1.Name = "picBoxA1";
            this.picBoxA1.Size = new System.Drawing.Size(32, 45);
            this.picBoxA1.TabIndex = 3;
            this.picBoxA1.TabStop = false;
            this.picBoxA1.Text = "pictureBox7";
            this.picBoxA1.Click += new System.EventHandler(this.picBoxA1_click);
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
            this.edtAngle.TextChanged += new System.EventHandler(this.OnAngleChanged);
            this.edtAngle.Leave += new System.EventHandler(this.AngleLeave);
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
            // pictureBox22
            // 
            this.pictureBox22.ErrorImage = null;
            this.pictureBox22.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Axes;
            this.pictureBox22.InitialImage = null;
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
            this.edtStep.Size = new System.Drawing.Size(56, 21);
            this.edtStep.TabIndex = 2;
            this.edtStep.Text = "DATA";
            this.edtStep.Leave += new System.EventHandler(this.edtStep_leave);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(93, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 16);
            this.label10.TabIndex = 1;
            this.label10.Text = "Шаг";
            // 
            // picPreview
            // 
            this.picPreview.BackColor = System.Drawing.Color.White;
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreview.Location = new System.Drawing.Point(200, 16);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(88, 88);
            this.picPreview.TabIndex = 4;
            this.picPreview.Text = "panel1";
            this.picPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.picPreview_paint);
            // 
            // butOnDraw
            // 
            this.butOnDraw.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butOnDraw.Location = new System.Drawing.Point(16, 80);
            this.butOnDraw.Name = "butOnDraw";
            this.butOnDraw.Size = new System.Drawing.Size(168, 24);
            this.butOnDraw.TabIndex = 3;
            this.butOnDraw.Text = "Показать  на поле чертежа";
            this.butOnDraw.Click += new System.EventHandler(this.butOnDraw_click);
            // 
            // grBox5
            // 
            this.grBox5.Controls.Add(this.btnAxesColor);
            this.grBox5.Location = new System.Drawing.Point(6, 228);
            this.grBox5.Name = "grBox5";
            this.grBox5.Size = new System.Drawing.Size(152, 48);
            this.grBox5.TabIndex = 2;
            this.grBox5.TabStop = false;
            this.grBox5.Text = "Цвет осей";
            // 
            // btnAxesColor
            // 
            this.btnAxesColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAxesColor.ColorNumber = 0;
            this.btnAxesColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnAxesColor.Location = new System.Drawing.Point(6, 15);
            this.btnAxesColor.Name = "btnAxesColor";
            this.btnAxesColor.Size = new System.Drawing.Size(140, 26);
            this.btnAxesColor.TabIndex = 0;
            // 
            // grBox4
            // 
            this.grBox4.Controls.Add(this.btnScrewColor);
            this.grBox4.Location = new System.Drawing.Point(6, 174);
            this.grBox4.Name = "grBox4";
            this.grBox4.Size = new System.Drawing.Size(152, 48);
            this.grBox4.TabIndex = 1;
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
            this.btnScrewColor.Size = new System.Drawing.Size(140, 26);
            this.btnScrewColor.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rButMain);
            this.groupBox5.Controls.Add(this.rButTop);
            this.groupBox5.Controls.Add(this.rButSide);
            this.groupBox5.Controls.Add(this.rButHead);
            this.groupBox5.Controls.Add(this.cboScale);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(152, 152);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Изображение";
            // 
            // rButMain
            // 
            this.rButMain.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButMain.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.RivetFront;
            this.rButMain.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rButMain.Location = new System.Drawing.Point(11, 16);
            this.rButMain.Name = "rButMain";
            this.rButMain.Size = new System.Drawing.Size(38, 52);
            this.rButMain.TabIndex = 0;
            this.rButMain.Click += new System.EventHandler(this.rButAnother_click);
            // 
            // rButTop
            // 
            this.rButTop.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButTop.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.RivetTop;
            this.rButTop.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rButTop.Location = new System.Drawing.Point(11, 74);
            this.rButTop.Name = "rButTop";
            this.rButTop.Size = new System.Drawing.Size(38, 38);
            this.rButTop.TabIndex = 2;
            this.rButTop.TabStop = true;
            this.rButTop.Click += new System.EventHandler(this.picBoxTop_click);
            // 
            // rButSide
            // 
            this.rButSide.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButSide.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rButSide.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.RivetSideView;
            this.rButSide.Location = new System.Drawing.Point(88, 16);
            this.rButSide.Name = "rButSide";
            this.rButSide.Size = new System.Drawing.Size(38, 52);
            this.rButSide.TabIndex = 1;
            this.rButSide.TabStop = true;
            this.rButSide.Click += new System.EventHandler(this.rButSide_click);
            // 
            // rButHead
            // 
            this.rButHead.Appearance = System.Windows.Forms.Appearance.Button;
            this.rButHead.Checked = true;
            this.rButHead.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.RivetHead;
            this.rButHead.Location = new System.Drawing.Point(88, 74);
            this.rButHead.Name = "rButHead";
            this.rButHead.Size = new System.Drawing.Size(38, 38);
            this.rButHead.TabIndex = 3;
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
            this.cboScale.Location = new System.Drawing.Point(72, 120);
            this.cboScale.Name = "cboScale";
            this.cboScale.Size = new System.Drawing.Size(60, 21);
            this.cboScale.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Масштаб";
            // 
            // butFinish
            // 
            this.butFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butFinish.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butFinish.Location = new System.Drawing.Point(12, 327);
            this.butFinish.Name = "butFinish";
            this.butFinish.Size = new System.Drawing.Size(128, 24);
            this.butFinish.TabIndex = 1;
            this.butFinish.TabStop = false;
            this.butFinish.Text = "Вставить";
            this.butFinish.Click += new System.EventHandler(this.butFinish_click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // RivetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 363);
            this.Controls.Add(this.butFinish);
            this.Controls.Add(this.tabCtrl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Name = "RivetForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = CyteRel.Plugins.ESKD.Properties.Strings.IDS_RIVET;
            this.tabCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grBoxParam.ResumeLayout(false);
            this.grBoxRT.ResumeLayout(false);
            this.grBoxCurCh.ResumeLayout(false);
            this.grBoxHeadType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxL1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.grBox6.ResumeLayout(false);
            this.grBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.grBox3.ResumeLayout(false);
            this.grBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxA1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAngleDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAngleUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
            this.grBox5.ResumeLayout(false);
            this.grBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        #region StandartIDS

        /// <summary>
        /// The key under which CreateObjects tags a named group with setObjectData.
        /// </summary>
        private readonly Guid guid;

        private string GOST_FL_S;
        private string GOST_FL_BRACKET_S;
        private string RIVET_S;
        private string ERROR_CAP_S;
        private string ENTER_VAL_S;
        private string ENTER_HIGH_S;
        #endregion
		
        /// <summary>
        /// Returns the IDS_DIMENSIONS resource string.
        /// </summary>
        public string LayerName
        {
            get
            {
                return Properties.Strings.IDS_DIMENSIONS;
            }
        }

		/// <summary>
		/// The head allowance for each row of the current table. The loadXData methods write it;
		/// the length filters and loadCboL1 read it.
		/// </summary>
		public double[] volume;
		internal Rivet1Data mD;
		
		/// <summary>
		/// The head type from 1 to 4; it is 0 only briefly inside the menu handlers, to force a
		/// reload.
		/// </summary>
		private int _rState;
		/// <summary>
		/// The position of the chosen standard in cboRivetSt.
		/// </summary>
		private int _sNState;
		/// <summary>
		/// Equals 10·_rState + _sNState. It selects the table, length filter, designation and
		/// drawing method, and is saved as RivetState.
		/// </summary>
		private int _state;
		/// <summary>
		/// Records which size list drives the others: 1 cboD, 2 cboK, 3 cboD1, 4 cboR, 5 cboT, 6
		/// cboAlfa.
		/// </summary>
		private int _cboE;
		/// <summary>
		/// The designation currently worked on; cboL1_leave may turn it into a variant before
		/// restoring it from _name1.
		/// </summary>
		private string _name;
		private string _name1;
		/// <summary>
		/// When false, loadCboRivetSt fills the list without selecting, so a menu handler can pick
		/// the entry.
		/// </summary>
		private bool _canLoad;
		private double _step;
		private double _dashedDetail;
		private double _dashdotDetail;
		private double _lineWidth;
		private double _hLineWidth;
		private Point [] sP;
		private Point [] cSP;
		/// <summary>
		/// The rotation in degrees, applied by CreateObjects and shown by drawPreview.
		/// </summary>
		public double _angle;
        /// <summary>
        /// The range of the generated l1 values, set by loadCboL1 and checked by cboL1_leave.
        /// </summary>
        private double lmin;
		private double lmax;

        /// <summary>
        /// Set by CreateObjects to the origin, the base point of the inserted group.
        /// </summary>
        private drarebex.geom.g3D.PointsLayersList m_BasePointsSetList;
        public drarebex.geom.g3D.PointsLayersList BasePointsSetList 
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

    }
}

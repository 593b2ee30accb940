/*
 * Dialog for picking a bolt variant from the tables in Screw3Data, choosing its sizes, view,
 * scale, rotation and line options, and then building it as a grouped drawing. A head radio button
 * or a menu item sets a composite code in state. That code drives which table rows fill the combo
 * boxes. Each selection change cascades down the chain: diameter, then pitch and length lists,
 * then thread length, then the label name. Options are restored from BoltSettings in the
 * constructor and written back when the dialog is accepted. CreateObjects reads the final
 * selections and draws the head, shank and axes through Heads, Carving and DrawObject, then
 * groups, scales and rotates the result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using drarebex.geom.g3D;
using drarebex.ui;
using drarebex.util;
using drarebex.util.editor;
using static SupportClass;
using CyteRel.Plugins.ESKD.smp;
using bCAD_Controls;
using drarebex;
using drarebex.sys;
using System.Reflection;
using Point = System.Drawing.Point;

namespace CyteRel.Plugins.ESKD.Bolt
{
	/// <summary>
	/// Summary description for Screw3Form.
	/// </summary>
	public class Screw3Form : CyteRel.WinApp.ErrorHandlingForm, ICreateObjectsToInsert, IBinding
	{
		/// <summary>
		/// Key under which CreateObjects attaches a one-byte data block to the group when the name
		/// checkbox is on.
		/// </summary>
		private readonly Guid guid = drarebex.sys.StdGuids.StandartEskdGuid;
		/// <summary>
		/// Name prefixes and prompt texts come from resource strings; nameScrew uses the two bolt
		/// prefixes to build the label.
		/// </summary>
		private string BOLT_M_S = Properties.Strings.ID_BOLT_NAME;
		private string BOLT_2M_S = Properties.Strings.ID_BOLT2_NAME;
		private string BASE_POINT_S = Properties.Strings.ID_BASE_POINT;
		private string ERROR_CAP_S = Properties.Strings.ID_ENTER_ER;
		private string ENTER_VAL_S = Properties.Strings.ID_ENTER_VAL;
		private string ENTER_HIGH_S = Properties.Strings.ID_EN_HIGH_Z;
		private string FIRST_POINT_S = Properties.Strings.ID_FIRST_POINT;
		private string SECOND_POINT_S = Properties.Strings.ID_SECOND_POINT;
		
		/// <summary>
		/// Size tables read by every load method and by CreateObjects; rows are indexed by the
		/// diameter combo position, sometimes with an offset.
		/// </summary>
		internal Screw3Data mD = new Screw3Data();
		/// <summary>
		/// Composite variant code: hState*100 + cState*10 + nState. For example, head 1 with thread
		/// form 2 gives 120, and head 4 with the second name entry gives 411. Every switch in the
		/// form branches on these values.
		/// </summary>
		private int state = 0;

		/// <summary>
		/// Starts at -1 so the first head click always passes its "changed" guard.
		/// </summary>
		private int hState = -1; // Тип головки
		private int cState = -1; // Тип длины резьбовой части
		private int nState = -1; // Название болта

		/// <summary>
		/// Which parameter combo the user last entered (1 = D, 2 = D1, 3 = D2, 4 = K, 5 = R). Only
		/// that combo's change handler propagates its index to the others, so the programmatic
		/// index changes it makes do not bounce back.
		/// </summary>
		private int cboNum = 1;
		private string name = string.Empty;
		/// <summary>
		/// Degrees added to or subtracted from angle by the rotate arrows.
		/// </summary>
		private double step = 5;
		/// <summary>
		/// Dash lengths used when manual detail is on; CreateObjects divides them by 2.5 and 6.3 to
		/// get the pattern scales.
		/// </summary>
		private double dashedDetail = 5;
		private double dashdotDetail = 5;
		/// <summary>
		/// Manual line widths, used only when chBoxLineWidth is checked.
		/// </summary>
		private double lineWidth = 1;
		private double hLineWidth = 0.5;
		/// <summary>
		/// Outline of the preview glyph in panel pixels. The constructor enlarges it once;
		/// drawPreview rotates it into cSP.
		/// </summary>
		private Point[] sP =
				{
					new Point(30,12),new Point(30,18),new Point(35,18),new Point(35,12),
					new Point(19,23),new Point(19,26),new Point(46,26),new Point(46,23),
					new Point(25,26),new Point(25,51),new Point(28,54),new Point(37,54),
					new Point(40,51),new Point(40,26),new Point(28,26),new Point(28,54),
					new Point(37,26),new Point(37,54),new Point(21,18),new Point(28,13),
					new Point(44,18),new Point(39,13)
				};
		/// <summary>
		/// Output buffer for drawPreview. It must hold as many points as sP, because the rotation
		/// loop fills exactly 22.
		/// </summary>
		private Point[] cSP = new Point[22]
				{
					new Point(0,0),new Point(0,0),new Point(0,0),new Point(0,0),
					new Point(0,0),new Point(0,0),new Point(0,0),new Point(0,0),
					new Point(0,0),new Point(0,0),new Point(0,0),new Point(0,0),
					new Point(0,0),new Point(0,0),new Point(0,0),new Point(0,0),
					new Point(0,0),new Point(0,0),new Point(0,0),new Point(0,0),
					new Point(0,0),new Point(0,0)
				};

		/// <summary>
		/// Rotation in degrees, applied to the drawing in CreateObjects and to the preview glyph.
		/// </summary>
		public double angle;
		/// <summary>
		/// Filled at the end of CreateObjects with the single base point of the built group.
		/// </summary>
		private PointsLayersList m_BasePointsSetList;
		public PointsLayersList BasePointsSetList
		{
			get { return m_BasePointsSetList; }
			set { m_BasePointsSetList = value; }
		}
		
		/// <summary>
		/// Fixed layer name taken from the resource strings.
		/// </summary>
		public string LayerName
		{
			get { return CyteRel.Plugins.ESKD.Properties.Strings.IDS_DIMENSIONS; }
		}

		// --------- Конструктор окна
		public Screw3Form(int page)
		{
			// Controls must exist before setType and readAppINI write to them.
			InitializeComponent();
			// Fills the type and size lists first, so the saved combo indices restored inside it
			// have items to point at.
			setType();
			DialogResult = DialogResult.None;
			readAppINI();
			// Scales the preview points by 1.375: X about 0 and Y about row 32. For example,
			// (30,12) becomes X = 41, and Y = (int)(1.375*-20)+32 = -27+32 = 5, since the cast
			// truncates toward zero. Doing this after readAppINI is harmless because the glyph is
			// only drawn on paint.
			for (int i=0; i<sP.Length; i++)
			{
				sP[i].X = (int)(1.375*sP[i].X);
				sP[i].Y = (int)(1.375*(sP[i].Y - 32)) + 32;
			}
			// Lets the caller reopen the dialog on the tab it last showed; GetPage returns the
			// value to store.
			tabCtrl.SelectedIndex = page;
		}

		/// <summary>
		/// Restores the last bolt variant by replaying the matching menu handler, then restores the
		/// saved list positions.
		/// </summary>
		private void setType()
		{
			// The saved value is a state code; any unknown code falls back to the 110 variant.
			switch (BoltSettings.Default.S3_State)
			{
				case 110:
					mnu_7783_1_click(null, EventArgs.Empty);
					break;
				case 120:
					mnu_7783_2_click(null, EventArgs.Empty);
					break;
				case 210:
					mnu_7801_click(null, EventArgs.Empty);
					break;
				case 310:
					mnu_7785_1_click(null, EventArgs.Empty);
					break;
				case 320:
					mnu_7785_2_click(null, EventArgs.Empty);
					break;
				case 410:
					mnu_7786_click(null, EventArgs.Empty);
					break;
				case 411:
					mnu_17673_click(null, EventArgs.Empty);
					break;
				case 510:
					mnu_7787_click(null, EventArgs.Empty);
					break;
				case 610:
					mnu_7802_click(null, EventArgs.Empty);
					break;
				default:
					mnu_7783_1_click(null, EventArgs.Empty);
					break;
			}
			// Routes the cascade through cboD's handler. Each index is restored only if the
			// rebuilt list is long enough. The order D, L, P, B matters, because changing D
			// rebuilds L, P and B, and changing L rebuilds B.
			cboNum = 1;
			if (cboD.Items.Count > BoltSettings.Default.S3_diameterNumber)
			{
				cboD.SelectedIndex = BoltSettings.Default.S3_diameterNumber;
			}
			if (cboL.Items.Count > BoltSettings.Default.S3_lengthNumber)
			{
				cboL.SelectedIndex = BoltSettings.Default.S3_lengthNumber;
			}
			if (cboP.Items.Count > BoltSettings.Default.S3_cStepNumber)
			{
				cboP.SelectedIndex = BoltSettings.Default.S3_cStepNumber;
			}
			if (cboB.Items.Count > BoltSettings.Default.S3_cLengthNumber)
			{
				cboB.SelectedIndex = BoltSettings.Default.S3_cLengthNumber;
			}
			// Also sets lblSN.Enabled through chBoxName_checkedChanged when the value differs.
			chBoxName.Checked = BoltSettings.Default.S3_nameBlock;
		}

		/// <summary>
		/// Restores the view, scale, angle and line options from BoltSettings. A representation
		/// value outside 1 to 4 leaves the designer default, the head view, checked.
		/// </summary>
		private void readAppINI() 
		{ //============== Чтение INI файла настроек

			switch (BoltSettings.Default.S_B_representation)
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
			
			// The saved index is applied without a range check against the 22 scale entries.
			cboScale.SelectedIndex = BoltSettings.Default.S_B_scale;
			angle = BoltSettings.Default.S_B_angle;
			step = BoltSettings.Default.S_B_stepAngle;
			chBoxDrawHL.Checked = BoltSettings.Default.S_B_drawInvisibleLine;
			chBoxDrawAxes.Checked = BoltSettings.Default.drawAxes;
			lineWidth = BoltSettings.Default.S_B_lineWidth;
			hLineWidth = BoltSettings.Default.S_B_invisibleLineWidth;
			dashedDetail = BoltSettings.Default.S_B_dashedLineDetail;
			dashdotDetail = BoltSettings.Default.S_B_dashdotLineDetail;
			// Shows the restored numbers in the text boxes before the enable states below are set.
			toEdit();
			// The stored flag means automatic width, so it is the inverse of the checkbox. A
			// checked box means the user's own widths are used and their text boxes are editable.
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
			// Colour numbers are shown on the buttons here; CreateObjects reads them from
			// BoltSettings again rather than from the buttons.
			btnScrewColor.ColorNumber = BoltSettings.Default.S_B_screwColor;
			btnAxesColor.ColorNumber = BoltSettings.Default.S_B_axesColor;
		}

		/// <summary>
		/// Escape closes with Cancel and does not save settings, unlike the OK and show-on-drawing
		/// buttons.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				CloseForm(DialogResult.Cancel);
				return false;
			}
			return base.ProcessDialogKey(keyData);
		}

		//***** Заполнение выпадающих списков значениями подходящими к выбранному типу болта:
		private void cboBeginUpdate()
		{
			// Clears the three lists that always change together. The load methods pair this with
			// cboEndUpdate.
			cboD.BeginUpdate();
			cboK.BeginUpdate();
			cboD1.BeginUpdate();
			cboD.Items.Clear();
			cboK.Items.Clear();
			cboD1.Items.Clear(); //<- основные выпадающие списки	
		}
		private void cboEndUpdate() 
		{
			cboD.EndUpdate();
			cboK.EndUpdate();
			cboD1.EndUpdate();
		}
		private void cboLBeginUpdate() 
		{
			cboL.BeginUpdate();
			cboL.Items.Clear();
		}
		private void cboLEndUpdate()
		{
			// Selecting index 0 after the clear raises cboL's change event, which rebuilds the
			// thread-length list and, through it, the name.
			cboL.SelectedIndex = 0;
			cboL.EndUpdate();
		}

		/// <summary>
		/// Fills D, K, D1 and R from the first 7 rows of mD.nB. Type 2 also fills D2 with the ds
		/// column, used by variant 120.
		/// </summary>
		private void load7783Data(int type)
		{
			cboBeginUpdate();
			cboR.BeginUpdate();
			cboR.Items.Clear();
			// List position i matches table row i, which is why the later lookups use pos directly
			// for this variant.
			for (int i=0; i<7; i++)
			{
				cboD.Items.Add((float)mD.nB[i].d);
				cboK.Items.Add((float)mD.nB[i].k1);
				cboD1.Items.Add((float)mD.nB[i].d1);
				cboR.Items.Add((float)mD.nB[i].r1);
			}
			// D2 is refilled only for type 2; type 1 keeps its old items, but the box stays
			// disabled.
			if (type == 2)
			{
				cboD2.BeginUpdate();
				cboD2.Items.Clear();
				for (int i=0; i<7; i++)
				{
					cboD2.Items.Add((float)mD.nB[i].ds);
				}
				cboD2.EndUpdate();
			}
			// Sets cboNum before selecting index 0, so cboD's handler, not another combo's,
			// performs the cascade.
			cboNum = 1;
			cboD.SelectedIndex = 0;
			cboEndUpdate();
			cboR.EndUpdate();
		}
		/// <summary>
		/// Uses rows 1 to 6 of mD.nB. List position 0 therefore maps to row 1, which is why
		/// loadCboP, load7801CboL, loadCboB and CreateObjects add 1 for state 210.
		/// </summary>
		private void load7801Data()
		{
			cboBeginUpdate();
			cboR.BeginUpdate();
			cboR.Items.Clear();
			for (int i=1; i<7; i++)
			{
				cboD.Items.Add((float)mD.nB[i].d);
				cboK.Items.Add((float)mD.nB[i].k3);
				cboD1.Items.Add((float)mD.nB[i].d3);
				cboR.Items.Add((float)mD.nB[i].r3);
			}
			cboNum = 1;
			cboD.SelectedIndex = 0;
			cboEndUpdate();
			cboR.EndUpdate();
		}
		/// <summary>
		/// Fills from the first 8 rows of mD.nB with the k2 and d2 columns; R is not touched for
		/// this variant.
		/// </summary>
		private void load7785Data(int type) 
		{
			cboBeginUpdate();
			for (int i=0; i<8; i++)
			{
				cboD.Items.Add((float)mD.nB[i].d);
				cboK.Items.Add((float)mD.nB[i].k2);
				cboD1.Items.Add((float)mD.nB[i].d2);
			}
			if (type == 2)
			{
				cboD2.BeginUpdate();
				cboD2.Items.Clear();
				for (int i=0; i<8; i++)
				{
					cboD2.Items.Add((float)mD.nB[i].ds);
				}
				cboD2.EndUpdate();
			}
			cboNum = 1;
			cboD.SelectedIndex = 0;
			cboEndUpdate();
		}
		/// <summary>
		/// Reads the mD.sSB table rather than mD.nB; 7 rows for this variant, and 6 for
		/// load17673Data.
		/// </summary>
		private void load7786Data()
		{
			cboBeginUpdate();
			for (int i=0; i<7; i++)
			{
				cboD.Items.Add((float)mD.sSB[i].d);
				cboK.Items.Add((float)mD.sSB[i].k1);
				cboD1.Items.Add((float)mD.sSB[i].d1);
			}
			cboNum = 1;
			cboD.SelectedIndex = 0;
			cboEndUpdate();
		}
		private void load17673Data()
		{
			cboBeginUpdate();
			for (int i=0; i<6; i++)
			{
				cboD.Items.Add((float)mD.sSB[i].d);
				cboK.Items.Add((float)mD.sSB[i].k3);
				cboD1.Items.Add((float)mD.sSB[i].d2_3);
			}
			cboNum = 1;
			cboD.SelectedIndex = 0;
			cboEndUpdate();
		}

		/// <summary>
		/// Only one size exists for this variant, so every list has a single entry and pos is
		/// always 0.
		/// </summary>
		private void load7787Data()
		{
			cboBeginUpdate();
			cboD.Items.Add((float)mD.dB.d);
			cboK.Items.Add((float)mD.dB.k);
			cboD1.Items.Add((float)mD.dB.bD);
			cboNum = 1;
			cboD.SelectedIndex = 0;
			cboEndUpdate();
		}
		private void load7802Data()
		{
			cboBeginUpdate();
			cboR.BeginUpdate();
			cboR.Items.Clear();
			for (int i=0; i<8; i++)
			{
				cboD.Items.Add((float)mD.sSB[i].d);
				// K shows k2 + h, the same sum CreateObjects passes as the head height for state
				// 610.
				cboK.Items.Add((float)(mD.sSB[i].k2 + mD.sSB[i].h));
				cboD1.Items.Add((float)mD.sSB[i].d2_3);
				cboR.Items.Add((float)mD.sSB[i].r2);
			}
			cboNum = 1;
			cboD.SelectedIndex = 0;
			cboEndUpdate();
			cboR.EndUpdate();
		}

		//**** Загружает выпадающие списки в зависимости от state                                     *****
		private void loadData()
		{
			// An unlisted state leaves the lists as they were.
			switch (state) 
			{
				case 110:
					load7783Data(1);
					break;
				case 120:
					load7783Data(2);
					break;
				case 210:
					load7801Data();
					break;
				case 310:
					load7785Data(1);
					break;
				case 320:
					load7785Data(2);
					break;
				case 410:
					load7786Data();
					break;
				case 411:
					load17673Data();
					break;
				case 510:
					load7787Data();
					break;
				case 610:
					load7802Data();
					break;
			}
		}

		/// <summary>
		/// Each of these methods rebuilds the length list from the length column of the row
		/// matching the diameter position. cboLEndUpdate then selects the first length, which
		/// starts the thread-length step.
		/// </summary>
		private void load7783CboL(int pos)
		{
			cboLBeginUpdate();
			for (int i=0, n=mD.nB[pos].l1.Count; i<n; i++)
			{
				cboL.Items.Add(mD.nB[pos].l1[i]);
			}
			cboLEndUpdate();
		}

		private void load7801CboL(int pos)
		{
			cboLBeginUpdate();
			// Offset by one because load7801Data skips row 0.
			for (int i=0, n=mD.nB[pos+1].l3.Count; i<n; i++)
			{
				cboL.Items.Add(mD.nB[pos + 1].l3[i]);
			}
			cboLEndUpdate();
		}

		private void load7785CboL(int pos)
		{
			cboLBeginUpdate();
			for (int i=0, n=mD.nB[pos].l2.Count; i<n; i++)
			{
				cboL.Items.Add(mD.nB[pos].l2[i]);
			}
			cboLEndUpdate();
		}

		private void load7786CboL(int pos)
		{
			cboLBeginUpdate();
			for (int i=0, n=mD.sSB[pos].l1.Count; i<n; i++)
			{
				cboL.Items.Add(mD.sSB[pos].l1[i]);
			}
			cboLEndUpdate();
		}

		private void load17673CboL(int pos)
		{
			cboLBeginUpdate();
			for (int i=0, n=mD.sSB[pos].l3.Count; i<n; i++)
			{
				cboL.Items.Add(mD.sSB[pos].l3[i]);
			}
			cboLEndUpdate();
		}

		private void load7787CboL(int pos)
		{
			cboLBeginUpdate();
			for (int i=0, n=mD.dB.list.Count; i<n; i++)
			{
				cboL.Items.Add(mD.dB.list[i]);
			}
			cboLEndUpdate();
		}

		private void load7802CboL(int pos)
		{
			cboLBeginUpdate();
			for (int i=0, n=mD.sSB[pos].l2.Count; i<n; i++)
			{
				cboL.Items.Add(mD.sSB[pos].l2[i]);
			}
			cboLEndUpdate();
		}

		private void loadCboL()
		{
			// Called after the diameter-linked combos have been synchronised, so
			// cboD.SelectedIndex is the row to use.
			int pos = cboD.SelectedIndex;
			switch(state)
			{
				case 110: load7783CboL(pos); break;
				case 120: load7783CboL(pos); break;
				case 210: load7801CboL(pos); break;
				case 310: load7785CboL(pos); break;
				case 320: load7785CboL(pos); break;
				case 410: load7786CboL(pos); break;
				case 411: load17673CboL(pos); break;
				case 510: load7787CboL(pos); break;
				case 610: load7802CboL(pos); break;
			}
		}

		private void loadCboB()
		{
			// Builds the single thread-length entry from the chosen length L and a per-variant
			// limit l.
			float L = float.Parse(cboL.SelectedItem.ToString());
			int pos = cboD.SelectedIndex;
			cboB.BeginUpdate();
			cboB.Items.Clear();
			float l = 0;
			switch(state)
			{
				case 110: 
				case 120:
					l = mD.nB[pos].l1b; break;
				// Shifts to the real table row, as load7801Data skips row 0.
				case 210:
					pos++;
					l = mD.nB[pos].l3b; break;
				case 310: 
				case 320:
					l = mD.nB[pos].l2b; break;
				case 410:
					l = mD.sSB[pos].l1b; break;
				case 411:
					l = mD.sSB[pos].l3b; break;
				// Uses row pos + 3 of mD.nB and a limit of 0, so any positive length takes the b
				// column.
				case 510:
					pos += 3;
					l = 0;
					break;
				case 610:
					l = mD.sSB[pos].l2b;
					break;
			}
			// If L does not exceed the limit, the thread runs the full length. For example, with l
			// = 40 and L = 30, n = 30; with L = 50, n becomes the row's b value.
			float n = L; // l кончика
			if (L > l)
			{
				n = mD.nB[pos].b;
			}
			// Lengths over 120 get 6 added, so L = 130 gives b + 6.
			if (L > 120)
			{
				n += 6;
			}
			cboB.Items.Add((float)n);
			cboB.SelectedIndex = 0;
			cboB.EndUpdate();
		}
		/// <summary>
		/// Only one pitch exists per size, taken from mD.nB with the same row offsets as elsewhere:
		/// +1 for 210 and +3 for 510.
		/// </summary>
		private void loadCboP()
		{
			int pos = cboD.SelectedIndex;
			cboP.BeginUpdate();
			cboP.Items.Clear();
			int i = 0;
			if (state == 210) i = 1;
			if (state == 510) i = 3;
			cboP.Items.Add((float)mD.nB[pos+i].p);
			cboP.SelectedIndex = 0;
			cboP.EndUpdate();
		}

		/// <summary>
		/// Prints a whole value without decimals: 16.0 gives "16", and 2.5 gives "2.5".
		/// </summary>
		private string convertFloatToString(ref float value)
		{
			if ((int)value < value)
			{
				return value.ToString();
			} 
			else
			{
				return ((int)value).ToString();
			}
		}

		/// <summary>
		/// Builds the label text from diameter, length and a state-specific suffix from number_ISO.
		/// CreateObjects later uses the label as the group name.
		/// </summary>
		private void nameScrew()
		{
			float d = float.Parse(cboD.SelectedItem.ToString());
			float l = float.Parse(cboL.SelectedItem.ToString());
			string d_s = convertFloatToString(ref d);
			string l_s = convertFloatToString(ref l);
			name = BOLT_M_S + d_s + " X " + l_s;
			switch (state)
			{
				case 110: name += mD.number_ISO[0]; break;
				// The 120 and 320 variants replace the whole name to use the second prefix.
				case 120: name = BOLT_2M_S + d_s + " X " + l_s + mD.number_ISO[0]; break;
				case 210: name += mD.number_ISO[4]; break;
				case 310: name += mD.number_ISO[1]; break;
				case 320: name = BOLT_2M_S + d_s + " X " + l_s + mD.number_ISO[1]; break;
				case 410: name += mD.number_ISO[2]; break;
				case 411: name += mD.number_ISO[6]; break;
				case 510: name += mD.number_ISO[3]; break;
				case 610: name += mD.number_ISO[5]; break;
			}
			lblSN.Text = name;
		}

		/// <summary>
		/// Lists the name options for the current head type. Selecting an entry raises
		/// cboScrewName_selectedIndexChanged, which finalises state and reloads every list.
		/// </summary>
		private void loadCboScrewName()
		{
			cboScrewName.BeginUpdate();
			cboScrewName.Items.Clear();
			// Head type 4 offers two names. State 411 selects the second one, so the change
			// handler rebuilds state as 400 + 10 + 1 = 411; the others select index 0.
			nState = 0;
			switch (state)
			{
				case 110:
				case 120:
					cboScrewName.Items.Add(mD.name_ISO[0]);
					break;
				case 210:
					cboScrewName.Items.Add(mD.name_ISO[4]);
					break;
				case 310:
				case 320:
					cboScrewName.Items.Add(mD.name_ISO[1]);
					break;
				case 410:
				case 411:
					cboScrewName.Items.Add(mD.name_ISO[2]);
					cboScrewName.Items.Add(mD.name_ISO[6]);
					break;
				case 510:
					cboScrewName.Items.Add(mD.name_ISO[3]);
					break;
				case 610:
					cboScrewName.Items.Add(mD.name_ISO[5]);
					break;
			}
			if (state != 411)
			{
				cboScrewName.SelectedIndex = 0;
			} else {
				cboScrewName.SelectedIndex = 1;
			}
			cboScrewName.EndUpdate();
		}

		/// <summary>
		/// Each head handler runs only when the head type really changes. It resets to thread form
		/// 1 and enables only the options that head supports: the second thread form for heads 1
		/// and 3, and the radius list for heads 1, 2 and 6.
		/// </summary>
		private void rButH1_click(object sender, EventArgs e)
		{
			if (hState != 1)
			{
				hState = 1;
				cState = 1;
				// nState is left out here; loadCboScrewName's selection event adds it.
				state = hState*100 + cState*10;
				rButC1.Checked = true;
				rButC2.Enabled = true;
				cboD2.Enabled = false;
				cboR.Enabled = true;
				loadCboScrewName();
			}
		}
		private void rButH2_click(object sender, EventArgs e)
		{
			if (hState != 2)
			{
				hState = 2;
				cState = 1;
				state = hState*100 + cState*10;
				rButC1.Checked = true;
				rButC2.Enabled = false;
				cboD2.Enabled = false;
				cboR.Enabled = true;
				loadCboScrewName();
			}
		}
		private void rButH3_click(object sender, EventArgs e)
		{
			if (hState != 3)
			{
				hState = 3;
				cState = 1;
				state = hState*100 + cState*10;
				rButC1.Checked = true;
				rButC2.Enabled = true;
				cboD2.Enabled = false;
				cboR.Enabled = false;
				loadCboScrewName();
			}
		}
		private void rButH4_click(object sender, EventArgs e)
		{
			if (hState != 4)
			{
				hState = 4;
				cState = 1;
				state = hState*100 + cState*10;
				rButC1.Checked = true;
				rButC2.Enabled = false;
				cboD2.Enabled = false;
				cboR.Enabled = false;
				loadCboScrewName();
			}
		}
		private void rButH5_click(object sender, EventArgs e)
		{
			if (hState != 5)
			{
				hState = 5;
				cState = 1;
				state = hState*100 + cState*10;
				rButC1.Checked = true;
				rButC2.Enabled = false;
				cboD2.Enabled = false;
				cboR.Enabled = false;
				loadCboScrewName();
			}
		}
		private void rButH6_click(object sender, EventArgs e)
		{
			if (hState != 6)
			{
				hState = 6;
				cState = 1;
				state = hState*100 + cState*10;
				rButC1.Checked = true;
				rButC2.Enabled = false;
				cboD2.Enabled = false;
				cboR.Enabled = true;
				loadCboScrewName();
			}
		}

		/// <summary>
		/// Switches the thread form and reloads the lists with nState dropped from the code. It is
		/// a no-op if that form is already active.
		/// </summary>
		private void rButC1_click(object sender, EventArgs e)
		{
			if (cState != 1)
			{
				cState = 1;
				cboD2.Enabled = false;
				state = hState*100 + cState*10;
				loadData();
			}
		}
		private void rButC2_click(object sender, EventArgs e)
		{
			if (cState != 2)
			{
				cState = 2;
				cboD2.Enabled = true;
				state = hState*100 + cState*10;
				loadData();
			}
		}

		/// <summary>
		/// Greys the name label when the group will be inserted without a name.
		/// </summary>
		private void chBoxName_checkedChanged(object sender, EventArgs e)
		{
			lblSN.Enabled = chBoxName.Checked;
		}

		/// <summary>
		/// The final step of every type change: it adds the chosen name entry to the code and
		/// reloads all lists for it.
		/// </summary>
		private void cboScrewName_selectedIndexChanged(object sender, EventArgs e)
		{
			nState = cboScrewName.SelectedIndex;
			state = hState*100 + cState*10 + nState;
			loadData();
		}

		/// <summary>
		/// Propagates a diameter choice to the other size lists, then rebuilds pitch and lengths.
		/// It acts only when cboD was the last combo entered, so the index sets below do not
		/// cascade back.
		/// </summary>
		private void cboD_selectedIndexChanged(object sender, EventArgs e)
		{
			if (cboNum == 1)
			{
				int pos = cboD.SelectedIndex;
				cboK.SelectedIndex = pos;
				cboD1.SelectedIndex = pos;
				if (cboR.Enabled)
				{
					cboR.SelectedIndex = pos;
				}
				if (cboD2.Enabled)
				{
					cboD2.SelectedIndex = pos;
				}
				loadCboP();
				loadCboL();
			}
		}
		private void cboL_selectedIndexChanged(object sender, EventArgs e)
		{
			loadCboB();
		}
		private void cboB_selectedIndexChanged(object sender, EventArgs e)
		{
			nameScrew();
		}
		/// <summary>
		/// Each of these handlers mirrors cboD's handler for its own combo. The cboNum check stops
		/// them from running when cboD's handler changes their index.
		/// </summary>
		private void cboK_selectedIndexChanged(object sender, EventArgs e)
		{
			if (cboNum == 4)
			{
				int pos = cboK.SelectedIndex;
				cboD.SelectedIndex = pos;
				cboD1.SelectedIndex = pos;
				if (cboR.Enabled)
				{
					cboR.SelectedIndex = pos;
				}
				if (cboD2.Enabled)
				{
					cboD2.SelectedIndex = pos;
				}
				loadCboP();
				loadCboL();
			}
		}
		private void cboD1_selectedIndexChanged(object sender, EventArgs e)
		{
			if (cboNum == 2)
			{
				int pos = cboD1.SelectedIndex;
				cboK.SelectedIndex = pos;
				cboD.SelectedIndex = pos;
				if (cboR.Enabled)
				{
					cboR.SelectedIndex = pos;
				}
				if (cboD2.Enabled)
				{
					cboD2.SelectedIndex = pos;
				}
				loadCboP();
				loadCboL();
			}
		}
		private void cboR_selectedIndexChanged(object sender, EventArgs e)
		{
			if (cboNum == 5)
			{
				int pos = cboR.SelectedIndex;
				cboK.SelectedIndex = pos;
				cboD.SelectedIndex = pos;
				cboD1.SelectedIndex = pos;
				if (cboD2.Enabled)
				{
					cboD2.SelectedIndex = pos;
				}
				loadCboP();
				loadCboL();
			}
		}
		private void cboD2_selectedIndexChanged(object sender, EventArgs e)
		{
			if (cboNum == 3)
			{
				int pos = cboD2.SelectedIndex;
				cboD.SelectedIndex = pos;
				cboK.SelectedIndex = pos;
				cboD1.SelectedIndex = pos;
				if (cboR.Enabled)
				{
					cboR.SelectedIndex = pos;
				}
				loadCboP();
				loadCboL();
			}
		}

		/// <summary>
		/// These run on the Enter event, marking the combo about to be changed by the user.
		/// </summary>
		private void cboD_click(object sender, EventArgs e)
		{
			cboNum = 1;
		}
		private void cboD1_click(object sender, EventArgs e)
		{
			cboNum = 2;
		}
		private void cboD2_click(object sender, EventArgs e)
		{
			cboNum = 3;
		}
		private void cboK_click(object sender, EventArgs e)
		{
			cboNum = 4;
		}
		private void cboR_click(object sender, EventArgs e)
		{
			cboNum = 5;
		}

		/// <summary>
		/// Saves every option and the current selections back to BoltSettings, storing the inverse
		/// of the two manual checkboxes as the auto flags.
		/// </summary>
		private void OnSaveINI() //====================== Сохранение INI файла настроек
		{
			BoltSettings.Default.S_B_autoWidth = !chBoxLineWidth.Checked;
			BoltSettings.Default.S_B_autoDetail = !chBoxLen.Checked;
			if (rButMain.Checked)
			{
				BoltSettings.Default.S_B_representation = 1;
			}
			if (rButHead.Checked)
			{
				BoltSettings.Default.S_B_representation = 4;
			}
			if (rButSide.Checked)
			{
				BoltSettings.Default.S_B_representation = 2;
			}
			if (rButTop.Checked)
			{
				BoltSettings.Default.S_B_representation = 3;
			}
			BoltSettings.Default.drawAxes = chBoxDrawAxes.Checked;
			BoltSettings.Default.S_B_drawInvisibleLine = chBoxDrawHL.Checked;
			BoltSettings.Default.S_B_scale = cboScale.SelectedIndex;
			BoltSettings.Default.S_B_angle = angle;
			BoltSettings.Default.S_B_stepAngle = step;
			BoltSettings.Default.S_B_invisibleLineWidth = hLineWidth;
			BoltSettings.Default.S_B_lineWidth = lineWidth;
			BoltSettings.Default.S_B_screwColor = btnScrewColor.ColorNumber;
			BoltSettings.Default.S_B_axesColor = btnAxesColor.ColorNumber;
			BoltSettings.Default.S_B_dashedLineDetail = dashedDetail;
			BoltSettings.Default.S_B_dashdotLineDetail = dashdotDetail;
			// Saving the state code and the four indices lets setType restore the same bolt next
			// time.
			BoltSettings.Default.S3_State = state;
			BoltSettings.Default.S3_diameterNumber = cboD.SelectedIndex;
			BoltSettings.Default.S3_lengthNumber = cboL.SelectedIndex;
			BoltSettings.Default.S3_cLengthNumber = cboB.SelectedIndex;
			BoltSettings.Default.S3_cStepNumber = cboP.SelectedIndex;
			BoltSettings.Default.S3_nameBlock = chBoxName.Checked;
			// Persists the values; without this the changes last only for the session.
			BoltSettings.Default.Save();
		}

		/// <summary>
		/// Wired to the insert button's KeyDown. Escape here saves before closing, and F1 opens the
		/// help file at a relative path.
		/// </summary>
		private void app_keyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Escape) 
			{
				OnSaveINI();
				Close();
			}
			if (e.KeyData == Keys.F1)
			{
				Help.ShowHelp(this, "Support/Krep.chm");
			}
		}

		/// <summary>
		/// Turns a "a : b" scale entry into a/b. For example, "1 : 2.5" gives 0.4 and " 2.5 : 1"
		/// gives 2.5. Each token is trimmed first because the entries are padded with spaces.
		/// </summary>
		private double returnScale() // Возвращает масштаб из combobox
		{
			double scale = 1;
			Tokenizer strTokenizer = new Tokenizer(cboScale.SelectedItem.ToString(), ":");
			scale *= DigitalParser.ParseDouble(strTokenizer.NextToken().Trim());
			scale /= DigitalParser.ParseDouble(strTokenizer.NextToken().Trim());
			return scale;
		}

		// ---------------------------------------- Создаем объекты и группируем его.
		public int[] CreateObjects()
		{
			// Reads every size from the combo texts. Each combo must have a selection, which the
			// load cascade provides.
			double d = double.Parse(cboD.SelectedItem.ToString());
			double l = double.Parse(cboL.SelectedItem.ToString());
			double b = double.Parse(cboB.SelectedItem.ToString());
			double d1 = double.Parse(cboD1.SelectedItem.ToString());
			double k = double.Parse(cboK.SelectedItem.ToString());
			double p = double.Parse(cboP.SelectedItem.ToString());
			int pos = cboD.SelectedIndex;
			
			// Имя (для головок):
			string _name = string.Empty;
			// The group gets the label text as its name only when the checkbox is on; otherwise
			// the name stays empty.
			if (chBoxName.Checked)
			{
				_name = lblSN.Text;
			}
			
			int p2 = 1;
			int p1 = 0;
			
			// Масштаб:
			double scale = returnScale();
			
			// Толщина линии:
			double lw;
			double hlw;
			// In automatic mode the width grows with the drawn diameter and is capped at 1. For
			// example, d = 10 at scale 0.5 gives 0.5, with hidden lines at 0.25.
			if (chBoxLineWidth.Checked)
			{
				lw = lineWidth;
				hlw = hLineWidth;
			} else {
				lw = d/10*scale;
				lw = (lw > 1) ? 1 : lw;
				hlw = lw/2;
			}
			// Head and shank share the outline colour; the axes object has width 0 and its own
			// colour. Only the axes object receives the drawing scale through setScale.
			Carving _SC = new Carving(lw, hlw, BoltSettings.Default.S_B_screwColor);
			Heads H = new Heads(lw, hlw, BoltSettings.Default.S_B_screwColor);
			DrawObject DO = new DrawObject(0, hlw, BoltSettings.Default.S_B_axesColor);
			DO.setScale(scale);
			
			// Детализация (режимы):
			if (chBoxLen.Checked)
			{
				// Manual mode scales the dash patterns by the user lengths, so dashedDetail = 5
				// gives 2.
				_SC.setScale(dashedDetail / 2.5);
				H.setScale(dashedDetail / 2.5);
				DO.setLineScale(dashdotDetail / 6.3);
			} else
			if (d*scale < 6)
			{
				// For a small drawn diameter (d*scale under 6), the patterns are tightened to 0.3
				// so that dashes still fit.
				_SC.setScale(0.3);
				H.setScale(0.3);
				DO.setLineScale(1);
			}

			//----------- Позиция:
			if (rButMain.Checked) 
			{
				// p2 selects the view passed to the draw calls. p1 also encodes it (1, 10, 20, 30)
				// and becomes 41, 50, 60 or 70 when axes are on, which is the switch key for
				// grouping below.
				p1 = 1; p2 = 1;
			} // Главный вид
			if (rButHead.Checked) 
			{
				p1 = 10; p2 = 1;
			} // Вид спереди
			if (rButSide.Checked) 
			{
				p1 = 20; p2 = 2;
			} // Вид сбоку
			if (rButTop.Checked) 
			{
				p1 = 30; p2 = 3;
			} // Вид сверху
			if (chBoxDrawAxes.Checked) {p1 += 40;}

			//----------- Рисовать ли невидимые линии:
			if (!chBoxDrawHL.Checked)
			{
				H.setDrawHiddenLine(false);
				_SC.setDrawHiddenLine(false);
			}

			// Сначала рисуем головку чтобы получить верные координаты:
			double[] basePoint = {0,0,0};
			// The head is drawn at the origin. The same basePoint array then goes to the shank and
			// axis code, so any coordinates the head call writes into it carry over.
			switch (state) 
			{
				case 110:
					H.drawHalfRoundedHeadC(basePoint, mD.nB[pos].d1, mD.nB[pos].k1, mD.nB[pos].r1, p2);
					break;
				case 120:
					H.drawHalfRoundedHeadC(basePoint, mD.nB[pos].d1, mD.nB[pos].k1, mD.nB[pos].r1, p2);
					break;
				case 210: 
					H.drawHalfRoundedHeadC(basePoint, mD.nB[pos + 1].d3, mD.nB[pos + 1].k3, mD.nB[pos + 1].r3, p2);
					break;
				case 310:
					H.drawCountersunkHeadC(basePoint, mD.nB[pos].d2, mD.nB[pos].k2, mD.nB[pos].d, mD.nB[pos].a2, mD.nB[pos].w2, mD.nB[pos].v2, p2);
					break;
				case 320:
					H.drawCountersunkHeadC(basePoint, mD.nB[pos].d2, mD.nB[pos].k2, mD.nB[pos].ds, mD.nB[pos].a2, mD.nB[pos].w2, mD.nB[pos].v2, p2);
					break;
				case 410:
					H.drawCountersunkHeadD(basePoint, mD.sSB[pos].d1, mD.sSB[pos].k1, mD.sSB[pos].d, mD.sSB[pos].v, mD.sSB[pos].a1, p2);
					break;
				case 411:
					H.drawCountersunkHeadD(basePoint, mD.sSB[pos].d2_3, mD.sSB[pos].k3, mD.sSB[pos].d, mD.sSB[pos].v, mD.sSB[pos].a3, p2);
					break;
				case 510:
					H.drawCountersunkHeadB(basePoint, mD.dB.bD, mD.dB.k, mD.dB.d, mD.dB.a, p2);
					break;
				case 610:
					H.drawHalfRoundedHeadD(basePoint, mD.sSB[pos].d2_3, mD.sSB[pos].k2 + mD.sSB[pos].h, mD.sSB[pos].r2, mD.sSB[pos].d, mD.sSB[pos].v, p2);
					break;
			}
			
			// Теперь рисуем стержень:
			if (rButMain.Checked || rButSide.Checked)
			{
				// The shank is drawn only in the main and side views; the head-on and top views
				// show only the head.
				switch (state)
				{
					case 110:
						_SC.drawCarvingH(basePoint, d, l, p, b, 0, 0, mD.nB[pos].w1, mD.nB[pos].v1, p2);
						break;
					case 120:
						_SC.drawCarvingH(basePoint, d, l, p, b, d/2, d - p, mD.nB[pos].w1, mD.nB[pos].v1, p2);
						break;
					case 210:
						_SC.drawCarvingI(basePoint, d, l, p, b, mD.nB[pos+1].w3, p2);
						break;
					case 310: 
					case 410:
					case 411:
					case 510:
					case 610:
						_SC.drawCarvingA(basePoint, d, d - 2*p, l, b, p, p, p2);
						break;
					case 320:
						_SC.drawCarvingC(basePoint, d, d - p, d - 2*p, l, l - b, 0, p, p2);
						break;
				}
			}

			// Создаем объекты осей:
			int[] idList = new int[1];
			// point starts as a copy of the base point, so moving it for an axis leaves basePoint
			// unchanged for the scale and rotate calls.
			double dY = 0;
			double[] point = new double[3];
			point[0] = basePoint[0];
			point[1] = basePoint[1];
			point[2] = basePoint[2];
			// Groups the parts that were drawn for this view. Axis variants also draw a centre
			// line and add the axes object to the group.
			switch (p1)
			{
				case 1: // для главного вида:
					idList[0] = DO.makeNamedGroup(H.getID(), _SC.getID(), _name);
					break;
				case 10: // для вида спереди:
					idList[0] = DO.makeNamedGroup(H.getID(), _name);
					break;
				case 20: // для вида сбоку:
					idList[0] = DO.makeNamedGroup(H.getID(), _SC.getID(), _name);
					break;
				case 30: // для вида сверху:
					idList[0] = DO.makeNamedGroup(H.getID(), _name);
					break;
				case 41: // для разреза на главном виде:
					// The axis overhang is 10% of the overall length, capped at 5 drawing units.
					// For example, l = 40, k = 10, scale = 1 gives dY = 5, the start is moved down
					// by 45, and the axis is 60 long.
					dY = (l + k)*0.1f > (5/scale) ? (5 / scale) : (l + k)*0.1f;
					point[1] -= dY + l;
					DO.drawYAxis(point, l + k + 2*dY);
					idList[0] = DO.makeNamedGroup(H.getID(), _SC.getID(), DO.getID(), _name);
					break;
				case 50: // для разреза на виде спереди:
					// The head-on axis overhang is 30% of the head height, capped at 3/scale. For
					// example, k = 10 at scale 1 gives 3, for an axis length of 16.
					dY = k*0.3f > (3/scale) ? (3 / scale) : k*0.3f;
					point[1] -= dY;
					DO.drawYAxis(point, k + 2*dY);
					idList[0] = DO.makeNamedGroup(H.getID(), DO.getID(), _name);
					break;
				case 60: // для разреза на виде сбоку:
					dY = (l + k)*0.1f > (5/scale) ? (5 / scale) : (l + k)*0.1f;
					point[1] -= dY + l;
					DO.drawYAxis(point, l + k + 2*dY);
					idList[0] = DO.makeNamedGroup(H.getID(), _SC.getID(), DO.getID(), _name);
					break;
				case 70: // для разреза на виде сверху:
					// The cross length is the smaller of 1.2*d1 and d1 + 10/scale. For example, d1
					// = 20 at scale 1 gives 24.
					double len = (d1*1.2f) > (d1 + (10/scale)) ? (d1 + (10/scale)) : (d1*1.2f);
					DO.drawCrossAxes(basePoint, len);
					idList[0] = DO.makeNamedGroup(H.getID(), DO.getID(), _name);
					break;
			}

			// Marks the named group with the form's key and a one-byte payload.
			if (chBoxName.Checked)
			{
				bCAD4.bCAD.setObjectData(idList[0], guid, new byte[1]);
			}
			// This point differs from the base point only in Z, so the two points span a line
			// parallel to the Z axis through the base point.
			double[] center = {basePoint[0], basePoint[1], 30}; // <- для вращения

			// The geometry is built at full size and scaled afterwards in X and Y about the base
			// point, with Z left at 1. It is then rotated by angle converted to radians.
			bCAD4.bCAD.scale(idList, false, basePoint, scale, scale, 1);
			bCAD4.bCAD.rotate(idList, false, basePoint, center, angle*Math.PI/180);

			// Exposes the single insertion point of the finished group through BasePointsSetList.
			BasePointsSetList = new PointsLayersList(new drarebex.geom.g3D.Point(basePoint), false);
			return idList;
		}

		// ----------------------- Вызывает вставку объекта от окна.
		private void CloseForm(DialogResult result)
		{
			// The result is set before Close so that the caller sees why the dialog ended.
			DialogResult = result;
			Close();
		}

		/// <summary>
		/// Saves the options first, so the values CreateObjects reads from BoltSettings, such as
		/// the colours, match the dialog.
		/// </summary>
		private void butFinish_click(object sender, EventArgs e)
		{
			OnSaveINI();
			CloseForm(DialogResult.OK);
		}

		/// <summary>
		/// Writes the numeric fields back into their text boxes, which also discards any unparsed
		/// text left in them.
		/// </summary>
		private void toEdit() //===================================================== Вывод в TextBox'ы значений 
		{
			edtAngle.Text = ((float) angle).ToString();
			edtStep.Text = ((float) step).ToString();
			edtLW.Text = ((float) lineWidth).ToString();
			edtHLW.Text = ((float) hLineWidth).ToString();
			edtDashedL.Text = ((float) dashedDetail).ToString();
			edtDashDotL.Text = ((float) dashdotDetail).ToString();
		}

		/// <summary>
		/// Folds an angle near the ±180 boundary back in range. For example, 190 gives 190 − 360 =
		/// −170, and −190 gives −190 + 360 = 170.
		/// </summary>
		private double angleConvert(double a_) 
		{
			if (a_ >= 180)
			{
				a_ -= (int)(a_/360 + 1)*360;
			}
			if (a_ < -180)
			{
				a_ += 360 + (int)(a_/360 + 1)*360;
			}
			// The preview reads the field angle, which callers have already stepped but not yet
			// replaced with the folded value; both describe the same rotation.
			drawPreview();
			string az = ((float) a_).ToString();
			edtAngle.Text = az;
			return a_;
		}

		private void picBoxMain1_click(object sender, EventArgs e)
		{
			rButMain.Checked = true;
			ActiveControl = rButMain;
		}
		private void picBoxSide1_click(object sender, EventArgs e)
		{
			rButSide.Checked = true;
			ActiveControl = rButSide;
		}
		private void picBoxTop_click(object sender, EventArgs e)
		{
			rButTop.Checked = true;
			ActiveControl = rButTop;
		}
		private void picBoxHead_click(object sender, EventArgs e)
		{
			rButHead.Checked = true;
			ActiveControl = rButHead;
		}
		/// <summary>
		/// Refreshes the text boxes first, then steps the angle and folds it. The folding call also
		/// redraws the preview and shows the result.
		/// </summary>
		private void picAngleDown_click(object sender, EventArgs e)
		{
			toEdit();
			angle -= step;
			angle = angleConvert((double) angle);
		}
		/// <summary>
		/// Resets the rotation to zero; it is also wired to picBoxA2.
		/// </summary>
		private void picBoxA1_click(object sender, EventArgs e)
		{
			angle = 0;
			toEdit();
			drawPreview();
		}

		// ---------------------------------------- Изменяет параметры после выхода из ячейки.
		private void edtLeave(TextBox edt, ref double val, string error)
		{
			// Evaluates the text with ArithmeticParser. A NaN result keeps focus on the box,
			// selects its text and shows the error. A valid value is stored through the ref
			// argument and reformatted.
			string s = string.Empty;
			ArithmeticParser p = new ArithmeticParser();
			double val1 = p.Parse(edt.Text);
			if (!Double.IsNaN(val1))
			{
				val = val1;
				toEdit();
			} else
			{
				ActiveControl = edt;
				edt.SelectAll();
				s = error;
			}
			// An empty message clears any earlier error icon on this box.
			errorProvider.SetError(edt, s);
		}

		private void edtAngle_leave(object source, EventArgs e)
		{
			edtLeave(edtAngle, ref angle, ENTER_VAL_S);
			// The error text shows whether the parse succeeded; the angle is only folded into
			// range when it did.
			string s = errorProvider.GetError(edtAngle);
			// Если ошибок нет, то задать границы угла:
			if (s.Length == 0)
			{
				angle = angleConvert((double) angle);
				toEdit();
			}
		}
		private void edtStep_leave(object sender, EventArgs e)
		{
			edtLeave(edtStep, ref step, ENTER_VAL_S);
		}

		/// <summary>
		/// Rotates the glyph by the negated angle about (44,32) and re-centres it at (44,44). The
		/// angle is negated because screen Y grows downward, which reverses the rotation sense.
		/// </summary>
		public void drawPreview()
		{
			double sina, cosa;
			double a = -angle*(Math.PI/180);
			cosa = Math.Cos(a);
			sina = Math.Sin(a);
			for (int i=0; i<22; i++)
			{
				cSP[i].X = (int)Round.roundDouble((sP[i].X - 44)*cosa - (sP[i].Y - 32)*sina + 44);
				cSP[i].Y = (int)Round.roundDouble((sP[i].X - 44)*sina + (sP[i].Y - 32)*cosa + 44);
			}
			// Paints directly through CreateGraphics, so the image lasts only until the next
			// repaint; the Paint handler calls this method again.
			SolidBrush sb = new SolidBrush(Color.White);
			Graphics g = picPreview.CreateGraphics();
			g.FillRectangle(sb, picPreview.ClientRectangle);
			Pen pen = new Pen(Color.Black);
			// The segment pairs below reference fixed indices into cSP, so reordering sP changes
			// the shape.
			g.DrawLine(pen, cSP[0],  cSP[1]);
			g.DrawLine(pen, cSP[1],  cSP[2]);
			g.DrawLine(pen, cSP[2],  cSP[3]);
			g.DrawLine(pen, cSP[4],  cSP[5]);
			g.DrawLine(pen, cSP[5],  cSP[6]);
			g.DrawLine(pen, cSP[6],  cSP[7]);
			g.DrawLine(pen, cSP[7],  cSP[4]);
			g.DrawLine(pen, cSP[8],  cSP[9]);
			g.DrawLine(pen, cSP[9],  cSP[10]);
			g.DrawLine(pen, cSP[10], cSP[11]);
			g.DrawLine(pen, cSP[11], cSP[12]);
			g.DrawLine(pen, cSP[12], cSP[13]);
			g.DrawLine(pen, cSP[14], cSP[15]);
			g.DrawLine(pen, cSP[16], cSP[17]);
			g.DrawLine(pen, cSP[9],  cSP[12]);
			g.DrawLine(pen, cSP[4],  cSP[18]);
			g.DrawLine(pen, cSP[18], cSP[19]);
			g.DrawLine(pen, cSP[19], cSP[0]);
			g.DrawLine(pen, cSP[7],  cSP[20]);
			g.DrawLine(pen, cSP[20], cSP[21]);
			g.DrawLine(pen, cSP[21], cSP[3]);
			g.Dispose();
		}
		/// <summary>
		/// Redraws the glyph whenever the panel repaints.
		/// </summary>
		private void picPreview_paint(object sender, PaintEventArgs e)
		{
			drawPreview();
		}

		/// <summary>
		/// A checked box means user-set dash lengths, so their text boxes become editable.
		/// </summary>
		private void chBoxLen_checkStateChanged(object sender, EventArgs e)
		{
			if (chBoxLen.Checked)
			{
				edtDashDotL.Enabled = true;
				edtDashedL.Enabled = true;
			} else {
				edtDashDotL.Enabled = false;
				edtDashedL.Enabled = false;
			}
		}
		/// <summary>
		/// Same pattern for the manual line widths.
		/// </summary>
		private void chBoxLineWidth_checkStateChanged(object sender, EventArgs e)
		{
			if (chBoxLineWidth.Checked)
			{
				edtLW.Enabled = true;
				edtHLW.Enabled = true;
			} else {
				edtLW.Enabled = false;
				edtHLW.Enabled = false;
			}
		}
		/// <summary>
		/// These boxes share edtLeave with a different error text from the angle and step boxes.
		/// </summary>
		private void edtDashedL_leave(object sender, EventArgs e)
		{
			edtLeave(edtDashedL, ref dashedDetail, ENTER_HIGH_S);
		}
		private void edtDashDotL_leave(object sender, EventArgs e)
		{
			edtLeave(edtDashDotL, ref dashdotDetail, ENTER_HIGH_S);
		}
		private void edtLW_leave(object sender, EventArgs e)
		{
			edtLeave(edtLW, ref lineWidth, ENTER_HIGH_S);
		}
		private void edtHLW_leave(object sender, EventArgs e)
		{
			edtLeave(edtHLW, ref hLineWidth, ENTER_HIGH_S);
		}
		/// <summary>
		/// Each picture handler checks its head radio button and focuses it. It then calls the
		/// button's click logic directly, because setting Checked in code does not raise Click.
		/// </summary>
		private void picBoxH1_click(object source, EventArgs e)
		{
			rButH1.Checked = true;
			ActiveControl = rButH1;
			rButH1_click(source, e);
		}
		private void picBoxH2_click(object source, EventArgs e)
		{
			rButH2.Checked = true;
			ActiveControl = rButH2;
			rButH2_click(source, e);
		}
		private void picBoxH3_click(object source, EventArgs e)
		{
			rButH3.Checked = true;
			ActiveControl = rButH3;
			rButH3_click(source, e);
		}
		private void picBoxH4_click(object source, EventArgs e)
		{
			rButH4.Checked = true;
			ActiveControl = rButH4;
			rButH4_click(source, e);
		}
		private void picBoxH5_click(object source, EventArgs e)
		{
			rButH5.Checked = true;
			ActiveControl = rButH5;
			rButH5_click(source, e);
		}
		private void picBoxH6_click(object source, EventArgs e)
		{
			rButH6.Checked = true;
			ActiveControl = rButH6;
			rButH6_click(source, e);
		}
		/// <summary>
		/// Setting hState to a different head first makes the click handler's "changed" guard pass
		/// even if head 1 is already active. The other menu handlers below do the same for their
		/// own heads.
		/// </summary>
		private void mnu_7783_1_click(object source, EventArgs e)
		{
			hState = 2;
			picBoxH1_click(source, e);
		}
		/// <summary>
		/// Sets up state 120 directly, because no single head click selects the second thread form.
		/// loadCboScrewName then triggers the list reload; setting rButC2.Checked in code does not
		/// run rButC2_click.
		/// </summary>
		private void mnu_7783_2_click(object source, EventArgs e)
		{
			hState = 1;
			cState = 2;
			state = hState*100 + cState*10;
			// Checking the radio button in code keeps the button group in step with state without
			// triggering a second load.
			rButH1.Checked = true;
			rButC2.Enabled = true;
			rButC2.Checked = true;
			rButC2.Enabled = true;
			cboD2.Enabled = true;
			cboR.Enabled = true;
			loadCboScrewName();
		}
		private void mnu_7785_1_click(object source, EventArgs e)
		{
			hState = 2;
			picBoxH3_click(source, e);
		}
		/// <summary>
		/// Same direct setup as mnu_7783_2_click, for head 3 with the second thread form; the
		/// radius list is disabled.
		/// </summary>
		private void mnu_7785_2_click(object source, EventArgs e)
		{
			hState = 3;
			cState = 2;
			state = hState*100 + cState*10;
			rButH3.Checked = true;
			rButC2.Enabled = true;
			rButC2.Checked = true;
			rButC2.Enabled = true;
			cboD2.Enabled = true;
			cboR.Enabled = false;
			loadCboScrewName();
		}
		private void mnu_7786_click(object source, EventArgs e)
		{
			hState = 2;
			picBoxH4_click(source, e);
		}
		private void mnu_7787_click(object source, EventArgs e)
		{
			hState = 2;
			picBoxH5_click(source, e);
		}
		private void mnu_7801_click(object source, EventArgs e)
		{
			hState = 3;
			picBoxH2_click(source, e);
		}
		private void mnu_7802_click(object source, EventArgs e)
		{
			hState = 2;
			picBoxH6_click(source, e);
		}
		/// <summary>
		/// Presets the code to 411. loadCboScrewName then selects the second name entry, and its
		/// handler recomputes the same value before loading the lists.
		/// </summary>
		private void mnu_17673_click(object source, EventArgs e)
		{
			hState = 4;
			cState = 1;
			state = hState*100 + cState*10 + 1;
			rButH4.Checked = true;
			rButC1.Checked = true;
			rButC2.Enabled = false;
			cboD2.Enabled = false;
			cboR.Enabled = false;
			loadCboScrewName();
		}
		/// <summary>
		/// Mirror of picAngleDown_click with the step added.
		/// </summary>
		private void picAngleUp_click(object sender, EventArgs e)
		{
			toEdit();
			angle += step;
			angle = angleConvert((double) angle);
		}
		private void mnu_About_click(object source, EventArgs e)
		{
		}
		
		/// <summary>
		/// Lets the caller record the open tab and pass it back to the constructor.
		/// </summary>
		public int GetPage() 
		{
			return tabCtrl.SelectedIndex;
		}

		#region +Designer Kernel

		/// <summary>
		/// Container for the tooltip and error provider; it is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.TabControl tabCtrl;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.TabPage tabPage1;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.TabPage tabPage2;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butFinish;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxHeadType;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButH6;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButH3;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButH5;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButH2;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButH4;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButH1;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxCarvingPart;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButC2;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButC1;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxCurCh;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblSN;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxName;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolTip toolTip1;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.MenuStrip menuStrip1;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_St;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_7783;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_7783_1;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_7783_2;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_7785;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxScName;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ComboBox cboScrewName;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxParam;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label9;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label8;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label7;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label6;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label5;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label4;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label3;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label2;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ComboBox cboK;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ComboBox cboP;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ComboBox cboR;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ComboBox cboD2;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ComboBox cboB;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ComboBox cboL;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ComboBox cboD1;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ComboBox cboD;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox groupBox5;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label1;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ComboBox cboScale;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButHead;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButSide;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButTop;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButMain;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBox3;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butOnDraw;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Panel picPreview;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label10;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtStep;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox22;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picAngleUp;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picAngleDown;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtAngle;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picBoxA2;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picBoxA1;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBox4;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBox6;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox6;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox5;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox4;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox3;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtLW;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtHLW;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxLineWidth;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox2;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox pictureBox1;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxLen;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtDashDotL;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtDashedL;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxDrawAxes;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxDrawHL;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBox5;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_7785_1;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_7785_2;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_7786;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_7787;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_7801;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_7802;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_17673;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_Sc;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem menuItem1;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem menuItem6;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_St7783_1;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_St7783_2;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem menuItem5;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_St7785_1;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_St7785_2;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_St7801;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem menuItem2;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_St7786;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_St7802;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_St17673;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_St7787;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolStripMenuItem mnu_About;
		[Obfuscation(Exclude = true)]
		private bCAD_Controls.ColorNumberButton btnScrewColor;
		[Obfuscation(Exclude = true)]
		private bCAD_Controls.ColorNumberButton btnAxesColor;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ErrorProvider errorProvider;
		
		/// <summary>
		/// Saves the options and closes with Retry, separate from OK.
		/// </summary>
		private void butOnDraw_Click(object sender, EventArgs e)
		{
			OnSaveINI();
			CloseForm(DialogResult.Retry);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not from the finaliser
			// path.
			if ( disposing )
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Screw3Form));
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.grBoxParam = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cboK = new System.Windows.Forms.ComboBox();
			this.cboP = new System.Windows.Forms.ComboBox();
			this.cboR = new System.Windows.Forms.ComboBox();
			this.cboD2 = new System.Windows.Forms.ComboBox();
			this.cboB = new System.Windows.Forms.ComboBox();
			this.cboL = new System.Windows.Forms.ComboBox();
			this.cboD1 = new System.Windows.Forms.ComboBox();
			this.cboD = new System.Windows.Forms.ComboBox();
			this.grBoxScName = new System.Windows.Forms.GroupBox();
			this.cboScrewName = new System.Windows.Forms.ComboBox();
			this.grBoxCurCh = new System.Windows.Forms.GroupBox();
			this.chBoxName = new System.Windows.Forms.CheckBox();
			this.lblSN = new System.Windows.Forms.Label();
			this.grBoxCarvingPart = new System.Windows.Forms.GroupBox();
			this.rButC2 = new System.Windows.Forms.RadioButton();
			this.rButC1 = new System.Windows.Forms.RadioButton();
			this.grBoxHeadType = new System.Windows.Forms.GroupBox();
			this.rButH6 = new System.Windows.Forms.RadioButton();
			this.rButH3 = new System.Windows.Forms.RadioButton();
			this.rButH5 = new System.Windows.Forms.RadioButton();
			this.rButH2 = new System.Windows.Forms.RadioButton();
			this.rButH4 = new System.Windows.Forms.RadioButton();
			this.rButH1 = new System.Windows.Forms.RadioButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.grBox5 = new System.Windows.Forms.GroupBox();
			this.btnAxesColor = new bCAD_Controls.ColorNumberButton();
			this.grBox6 = new System.Windows.Forms.GroupBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.edtLW = new System.Windows.Forms.TextBox();
			this.edtHLW = new System.Windows.Forms.TextBox();
			this.chBoxLineWidth = new System.Windows.Forms.CheckBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.chBoxLen = new System.Windows.Forms.CheckBox();
			this.edtDashDotL = new System.Windows.Forms.TextBox();
			this.edtDashedL = new System.Windows.Forms.TextBox();
			this.chBoxDrawAxes = new System.Windows.Forms.CheckBox();
			this.chBoxDrawHL = new System.Windows.Forms.CheckBox();
			this.grBox4 = new System.Windows.Forms.GroupBox();
			this.btnScrewColor = new bCAD_Controls.ColorNumberButton();
			this.grBox3 = new System.Windows.Forms.GroupBox();
			this.butOnDraw = new System.Windows.Forms.Button();
			this.picPreview = new System.Windows.Forms.Panel();
			this.label10 = new System.Windows.Forms.Label();
			this.edtStep = new System.Windows.Forms.TextBox();
			this.pictureBox22 = new System.Windows.Forms.PictureBox();
			this.picAngleUp = new System.Windows.Forms.PictureBox();
			this.picAngleDown = new System.Windows.Forms.PictureBox();
			this.edtAngle = new System.Windows.Forms.TextBox();
			this.picBoxA2 = new System.Windows.Forms.PictureBox();
			this.picBoxA1 = new System.Windows.Forms.PictureBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cboScale = new System.Windows.Forms.ComboBox();
			this.rButHead = new System.Windows.Forms.RadioButton();
			this.rButSide = new System.Windows.Forms.RadioButton();
			this.rButTop = new System.Windows.Forms.RadioButton();
			this.rButMain = new System.Windows.Forms.RadioButton();
			this.butFinish = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mnu_St = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_7783 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_7783_1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_7783_2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_7785 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_7785_1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_7785_2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_7786 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_7787 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_7801 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_7802 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_17673 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sc = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St7783_1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St7783_2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St7785_1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St7785_2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St7801 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St7786 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St7802 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St17673 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_St7787 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_About = new System.Windows.Forms.ToolStripMenuItem();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.tabCtrl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.grBoxParam.SuspendLayout();
			this.grBoxScName.SuspendLayout();
			this.grBoxCurCh.SuspendLayout();
			this.grBoxCarvingPart.SuspendLayout();
			this.grBoxHeadType.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.grBox5.SuspendLayout();
			this.grBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.grBox4.SuspendLayout();
			this.grBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAngleUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAngleDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxA2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxA1)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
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
			this.tabCtrl.Size = new System.Drawing.Size(451, 317);
			this.tabCtrl.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.grBoxParam);
			this.tabPage1.Controls.Add(this.grBoxScName);
			this.tabPage1.Controls.Add(this.grBoxCurCh);
			this.tabPage1.Controls.Add(this.grBoxCarvingPart);
			this.tabPage1.Controls.Add(this.grBoxHeadType);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(443, 291);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Типы";
			// 
			// grBoxParam
			// 
			this.grBoxParam.Controls.Add(this.label9);
			this.grBoxParam.Controls.Add(this.label8);
			this.grBoxParam.Controls.Add(this.label7);
			this.grBoxParam.Controls.Add(this.label6);
			this.grBoxParam.Controls.Add(this.label5);
			this.grBoxParam.Controls.Add(this.label4);
			this.grBoxParam.Controls.Add(this.label3);
			this.grBoxParam.Controls.Add(this.label2);
			this.grBoxParam.Controls.Add(this.cboK);
			this.grBoxParam.Controls.Add(this.cboP);
			this.grBoxParam.Controls.Add(this.cboR);
			this.grBoxParam.Controls.Add(this.cboD2);
			this.grBoxParam.Controls.Add(this.cboB);
			this.grBoxParam.Controls.Add(this.cboL);
			this.grBoxParam.Controls.Add(this.cboD1);
			this.grBoxParam.Controls.Add(this.cboD);
			this.grBoxParam.Location = new System.Drawing.Point(6, 190);
			this.grBoxParam.Name = "grBoxParam";
			this.grBoxParam.Size = new System.Drawing.Size(385, 88);
			this.grBoxParam.TabIndex = 5;
			this.grBoxParam.TabStop = false;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label9.Location = new System.Drawing.Point(190, 53);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(32, 23);
			this.label9.TabIndex = 12;
			this.label9.Text = "R=";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label8.Location = new System.Drawing.Point(100, 53);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(30, 23);
			this.label8.TabIndex = 10;
			this.label8.Text = "P=";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label7.Location = new System.Drawing.Point(10, 53);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(32, 23);
			this.label7.TabIndex = 8;
			this.label7.Text = "D=";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label6.Location = new System.Drawing.Point(282, 53);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 23);
			this.label6.TabIndex = 14;
			this.label6.Text = "d2=";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label5.Location = new System.Drawing.Point(282, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 23);
			this.label5.TabIndex = 6;
			this.label5.Text = "K=";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label4.Location = new System.Drawing.Point(190, 21);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 23);
			this.label4.TabIndex = 4;
			this.label4.Text = "b=";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label3.Location = new System.Drawing.Point(100, 21);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(25, 19);
			this.label3.TabIndex = 2;
			this.label3.Text = "l=";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label2.Location = new System.Drawing.Point(10, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 19);
			this.label2.TabIndex = 0;
			this.label2.Text = "d=";
			// 
			// cboK
			// 
			this.cboK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboK.Location = new System.Drawing.Point(322, 21);
			this.cboK.Name = "cboK";
			this.cboK.Size = new System.Drawing.Size(48, 21);
			this.cboK.TabIndex = 7;
			this.toolTip1.SetToolTip(this.cboK, "Высота головки");
			this.cboK.SelectedIndexChanged += new System.EventHandler(this.cboK_selectedIndexChanged);
			this.cboK.Enter += new System.EventHandler(this.cboK_click);
			// 
			// cboP
			// 
			this.cboP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboP.Location = new System.Drawing.Point(130, 53);
			this.cboP.Name = "cboP";
			this.cboP.Size = new System.Drawing.Size(48, 21);
			this.cboP.TabIndex = 11;
			this.toolTip1.SetToolTip(this.cboP, "Шаг резьбы");
			// 
			// cboR
			// 
			this.cboR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboR.Location = new System.Drawing.Point(222, 53);
			this.cboR.Name = "cboR";
			this.cboR.Size = new System.Drawing.Size(48, 21);
			this.cboR.TabIndex = 13;
			this.toolTip1.SetToolTip(this.cboR, "Радиус сферы головки");
			this.cboR.SelectedIndexChanged += new System.EventHandler(this.cboR_selectedIndexChanged);
			this.cboR.Enter += new System.EventHandler(this.cboR_click);
			// 
			// cboD2
			// 
			this.cboD2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboD2.Enabled = false;
			this.cboD2.Location = new System.Drawing.Point(322, 53);
			this.cboD2.Name = "cboD2";
			this.cboD2.Size = new System.Drawing.Size(48, 21);
			this.cboD2.TabIndex = 15;
			this.toolTip1.SetToolTip(this.cboD2, "Диаметр стержня");
			this.cboD2.SelectedIndexChanged += new System.EventHandler(this.cboD2_selectedIndexChanged);
			this.cboD2.Enter += new System.EventHandler(this.cboD2_click);
			// 
			// cboB
			// 
			this.cboB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboB.Location = new System.Drawing.Point(222, 21);
			this.cboB.Name = "cboB";
			this.cboB.Size = new System.Drawing.Size(48, 21);
			this.cboB.TabIndex = 5;
			this.toolTip1.SetToolTip(this.cboB, "Длина резьбы");
			this.cboB.SelectedIndexChanged 
                += new System.EventHandler(this.cboB_selectedIndexChanged);
			// 
			// cboL
			// 
			this.cboL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboL.Location = new System.Drawing.Point(130, 21);
			this.cboL.Name = "cboL";
			this.cboL.Size = new System.Drawing.Size(48, 21);
			this.cboL.TabIndex = 3;
			this.toolTip1.SetToolTip(this.cboL, "Длина стержня");
			this.cboL.SelectedIndexChanged 
                += new System.EventHandler(this.cboL_selectedIndexChanged);
			// 
			// cboD1
			// 
			this.cboD1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboD1.Location = new System.Drawing.Point(42, 53);
			this.cboD1.Name = "cboD1";
			this.cboD1.Size = new System.Drawing.Size(48, 21);
			this.cboD1.TabIndex = 9;
			this.toolTip1.SetToolTip(this.cboD1, "Диаметр головки");
			this.cboD1.SelectedIndexChanged += new System.EventHandler(this.cboD1_selectedIndexChanged);
			this.cboD1.Enter += new System.EventHandler(this.cboD1_click);
			// 
			// cboD
			// 
			this.cboD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboD.Location = new System.Drawing.Point(42, 21);
			this.cboD.Name = "cboD";
			this.cboD.Size = new System.Drawing.Size(48, 21);
			this.cboD.TabIndex = 1;
			this.toolTip1.SetToolTip(this.cboD, "Диаметр резьбы");
			this.cboD.SelectedIndexChanged 
                += new System.EventHandler(this.cboD_selectedIndexChanged);
			this.cboD.Enter += new System.EventHandler(this.cboD_click);
			// 
			// grBoxScName
			// 
			this.grBoxScName.Controls.Add(this.cboScrewName);
			this.grBoxScName.Location = new System.Drawing.Point(6, 136);
			this.grBoxScName.Name = "grBoxScName";
			this.grBoxScName.Size = new System.Drawing.Size(385, 48);
			this.grBoxScName.TabIndex = 4;
			this.grBoxScName.TabStop = false;
			this.grBoxScName.Text = "Название типа болтов";
			// 
			// cboScrewName
			// 
			this.cboScrewName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboScrewName.Location = new System.Drawing.Point(6, 16);
			this.cboScrewName.Name = "cboScrewName";
			this.cboScrewName.Size = new System.Drawing.Size(364, 21);
			this.cboScrewName.TabIndex = 0;
			this.cboScrewName.SelectedIndexChanged 
                += new System.EventHandler(this.cboScrewName_selectedIndexChanged);
			// 
			// grBoxCurCh
			// 
			this.grBoxCurCh.Controls.Add(this.chBoxName);
			this.grBoxCurCh.Controls.Add(this.lblSN);
			this.grBoxCurCh.Location = new System.Drawing.Point(175, 84);
			this.grBoxCurCh.Name = "grBoxCurCh";
			this.grBoxCurCh.Size = new System.Drawing.Size(216, 48);
			this.grBoxCurCh.TabIndex = 3;
			this.grBoxCurCh.TabStop = false;
			// 
			// chBoxName
			// 
			this.chBoxName.Checked = true;
			this.chBoxName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBoxName.Location = new System.Drawing.Point(7, 1);
			this.chBoxName.Name = "chBoxName";
			this.chBoxName.Size = new System.Drawing.Size(88, 16);
			this.chBoxName.TabIndex = 6;
			this.chBoxName.Text = "Вставить как";
			this.chBoxName.CheckedChanged += new System.EventHandler(this.chBoxName_checkedChanged);
			// 
			// lblSN
			// 
			this.lblSN.Location = new System.Drawing.Point(4, 20);
			this.lblSN.Name = "lblSN";
			this.lblSN.Size = new System.Drawing.Size(208, 16);
			this.lblSN.TabIndex = 0;
			this.lblSN.Text = "Болт М 16 Х 200 ГОСТ 17673 - 81";
			this.lblSN.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// grBoxCarvingPart
			// 
			this.grBoxCarvingPart.Controls.Add(this.rButC2);
			this.grBoxCarvingPart.Controls.Add(this.rButC1);
			this.grBoxCarvingPart.Location = new System.Drawing.Point(169, 6);
			this.grBoxCarvingPart.Name = "grBoxCarvingPart";
			this.grBoxCarvingPart.Size = new System.Drawing.Size(222, 72);
			this.grBoxCarvingPart.TabIndex = 2;
			this.grBoxCarvingPart.TabStop = false;
			this.grBoxCarvingPart.Text = "Резьбовая часть";
			// 
			// rButC2
			// 
			this.rButC2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButC2.Image = Properties.Resources.rButC2;
			this.rButC2.Location = new System.Drawing.Point(92, 20);
			this.rButC2.Name = "rButC2";
			this.rButC2.Size = new System.Drawing.Size(80, 40);
			this.rButC2.TabIndex = 5;
			this.rButC2.Click += new System.EventHandler(this.rButC2_click);
			// 
			// rButC1
			// 
			this.rButC1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButC1.Checked = true;
			this.rButC1.Image = Properties.Resources.rButC1;
			this.rButC1.Location = new System.Drawing.Point(6, 20);
			this.rButC1.Name = "rButC1";
			this.rButC1.Size = new System.Drawing.Size(80, 40);
			this.rButC1.TabIndex = 2;
			this.rButC1.TabStop = true;
			this.rButC1.Click += new System.EventHandler(this.rButC1_click);
			// 
			// grBoxHeadType
			// 
			this.grBoxHeadType.Controls.Add(this.rButH6);
			this.grBoxHeadType.Controls.Add(this.rButH3);
			this.grBoxHeadType.Controls.Add(this.rButH5);
			this.grBoxHeadType.Controls.Add(this.rButH2);
			this.grBoxHeadType.Controls.Add(this.rButH4);
			this.grBoxHeadType.Controls.Add(this.rButH1);
			this.grBoxHeadType.Location = new System.Drawing.Point(6, 6);
			this.grBoxHeadType.Name = "grBoxHeadType";
			this.grBoxHeadType.Size = new System.Drawing.Size(157, 124);
			this.grBoxHeadType.TabIndex = 1;
			this.grBoxHeadType.TabStop = false;
			this.grBoxHeadType.Text = "Типы головок";
			// 
			// rButH6
			// 
			this.rButH6.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButH6.Image = Properties.Resources.rButH6;
			this.rButH6.Location = new System.Drawing.Point(98, 66);
			this.rButH6.Name = "rButH6";
			this.rButH6.Size = new System.Drawing.Size(40, 40);
			this.rButH6.TabIndex = 11;
			this.rButH6.Click += new System.EventHandler(this.rButH6_click);
			// 
			// rButH3
			// 
			this.rButH3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButH3.Image = Properties.Resources.rButH3;
			this.rButH3.Location = new System.Drawing.Point(98, 20);
			this.rButH3.Name = "rButH3";
			this.rButH3.Size = new System.Drawing.Size(40, 40);
			this.rButH3.TabIndex = 5;
			this.rButH3.Click += new System.EventHandler(this.rButH3_click);
			// 
			// rButH5
			// 
			this.rButH5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButH5.Image = Properties.Resources.rButH5;
			this.rButH5.Location = new System.Drawing.Point(52, 66);
			this.rButH5.Name = "rButH5";
			this.rButH5.Size = new System.Drawing.Size(40, 40);
			this.rButH5.TabIndex = 9;
			this.rButH5.Click += new System.EventHandler(this.rButH5_click);
			// 
			// rButH2
			// 
			this.rButH2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButH2.Image = Properties.Resources.rButH6;
			this.rButH2.Location = new System.Drawing.Point(52, 20);
			this.rButH2.Name = "rButH2";
			this.rButH2.Size = new System.Drawing.Size(40, 40);
			this.rButH2.TabIndex = 3;
			this.rButH2.Click += new System.EventHandler(this.rButH2_click);
			// 
			// rButH4
			// 
			this.rButH4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButH4.Image = Properties.Resources.Потайная1;
			this.rButH4.Location = new System.Drawing.Point(6, 66);
			this.rButH4.Name = "rButH4";
			this.rButH4.Size = new System.Drawing.Size(40, 40);
			this.rButH4.TabIndex = 7;
			this.rButH4.Click += new System.EventHandler(this.rButH4_click);
			// 
			// rButH1
			// 
			this.rButH1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButH1.Checked = true;
			this.rButH1.Image = Properties.Resources.ButtonHead;
			this.rButH1.Location = new System.Drawing.Point(6, 20);
			this.rButH1.Name = "rButH1";
			this.rButH1.Size = new System.Drawing.Size(40, 40);
			this.rButH1.TabIndex = 1;
			this.rButH1.TabStop = true;
			this.rButH1.Click += new System.EventHandler(this.rButH1_click);
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.grBox5);
			this.tabPage2.Controls.Add(this.grBox6);
			this.tabPage2.Controls.Add(this.grBox4);
			this.tabPage2.Controls.Add(this.grBox3);
			this.tabPage2.Controls.Add(this.groupBox5);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(443, 291);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Параметры";
			// 
			// grBox5
			// 
			this.grBox5.Controls.Add(this.btnAxesColor);
			this.grBox5.Location = new System.Drawing.Point(6, 228);
			this.grBox5.Name = "grBox5";
			this.grBox5.Size = new System.Drawing.Size(124, 48);
			this.grBox5.TabIndex = 6;
			this.grBox5.TabStop = false;
			this.grBox5.Text = "Цвет осей";
			// 
			// btnAxesColor
			// 
			this.btnAxesColor.AutoSizeMode 
                = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAxesColor.ColorNumber = 0;
			this.btnAxesColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnAxesColor.Location = new System.Drawing.Point(6, 17);
			this.btnAxesColor.Name = "btnAxesColor";
			this.btnAxesColor.Size = new System.Drawing.Size(112, 26);
			this.btnAxesColor.TabIndex = 2;
			// 
			// grBox6
			// 
			this.grBox6.Controls.Add(this.pictureBox6);
			this.grBox6.Controls.Add(this.pictureBox5);
			this.grBox6.Controls.Add(this.pictureBox4);
			this.grBox6.Controls.Add(this.pictureBox3);
			this.grBox6.Controls.Add(this.edtLW);
			this.grBox6.Controls.Add(this.edtHLW);
			this.grBox6.Controls.Add(this.chBoxLineWidth);
			this.grBox6.Controls.Add(this.pictureBox2);
			this.grBox6.Controls.Add(this.pictureBox1);
			this.grBox6.Controls.Add(this.chBoxLen);
			this.grBox6.Controls.Add(this.edtDashDotL);
			this.grBox6.Controls.Add(this.edtDashedL);
			this.grBox6.Controls.Add(this.chBoxDrawAxes);
			this.grBox6.Controls.Add(this.chBoxDrawHL);
			this.grBox6.Location = new System.Drawing.Point(136, 124);
			this.grBox6.Name = "grBox6";
			this.grBox6.Size = new System.Drawing.Size(296, 136);
			this.grBox6.TabIndex = 5;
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
			this.pictureBox5.Location = new System.Drawing.Point(16, 87);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(32, 36);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox5.TabIndex = 13;
			this.pictureBox5.TabStop = false;
			this.pictureBox5.Text = "pictureBox1";
			// 
			// pictureBox4
			// 
			this.pictureBox4.Enabled = false;
			this.pictureBox4.ErrorImage = null;
			this.pictureBox4.Image = Properties.Resources.dW;
			this.pictureBox4.InitialImage = null;
			this.pictureBox4.Location = new System.Drawing.Point(200, 110);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(32, 16);
			this.pictureBox4.TabIndex = 11;
			this.pictureBox4.TabStop = false;
			this.pictureBox4.Text = "pictureBox4";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Enabled = false;
			this.pictureBox3.ErrorImage = null;
			this.pictureBox3.Image = Properties.Resources.sW;
			this.pictureBox3.InitialImage = null;
			this.pictureBox3.Location = new System.Drawing.Point(200, 88);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(32, 16);
			this.pictureBox3.TabIndex = 10;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Text = "pictureBox3";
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
			// pictureBox2
			// 
			this.pictureBox2.Enabled = false;
			this.pictureBox2.ErrorImage = null;
			this.pictureBox2.Image = Properties.Resources.Dash_Dot;
			this.pictureBox2.InitialImage = null;
			this.pictureBox2.Location = new System.Drawing.Point(56, 108);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(32, 16);
			this.pictureBox2.TabIndex = 9;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Text = "pictureBox2";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Enabled = false;
			this.pictureBox1.ErrorImage = null;
			this.pictureBox1.Image = Properties.Resources.Dashed;
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Location = new System.Drawing.Point(56, 84);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 16);
			this.pictureBox1.TabIndex = 8;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Text = "pictureBox1";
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
			// grBox4
			// 
			this.grBox4.Controls.Add(this.btnScrewColor);
			this.grBox4.Location = new System.Drawing.Point(6, 174);
			this.grBox4.Name = "grBox4";
			this.grBox4.Size = new System.Drawing.Size(124, 48);
			this.grBox4.TabIndex = 4;
			this.grBox4.TabStop = false;
			this.grBox4.Text = "Цвет контура";
			// 
			// btnScrewColor
			// 
			this.btnScrewColor.AutoSizeMode 
                = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnScrewColor.ColorNumber = 0;
			this.btnScrewColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnScrewColor.Location = new System.Drawing.Point(6, 16);
			this.btnScrewColor.Name = "btnScrewColor";
			this.btnScrewColor.Size = new System.Drawing.Size(112, 26);
			this.btnScrewColor.TabIndex = 2;
			// 
			// grBox3
			// 
			this.grBox3.Controls.Add(this.butOnDraw);
			this.grBox3.Controls.Add(this.picPreview);
			this.grBox3.Controls.Add(this.label10);
			this.grBox3.Controls.Add(this.edtStep);
			this.grBox3.Controls.Add(this.pictureBox22);
			this.grBox3.Controls.Add(this.picAngleUp);
			this.grBox3.Controls.Add(this.picAngleDown);
			this.grBox3.Controls.Add(this.edtAngle);
			this.grBox3.Controls.Add(this.picBoxA2);
			this.grBox3.Controls.Add(this.picBoxA1);
			this.grBox3.Location = new System.Drawing.Point(136, 6);
			this.grBox3.Name = "grBox3";
			this.grBox3.Size = new System.Drawing.Size(296, 112);
			this.grBox3.TabIndex = 2;
			this.grBox3.TabStop = false;
			this.grBox3.Text = "Поворот";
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
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(104, 52);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(24, 16);
			this.label10.TabIndex = 7;
			this.label10.Text = "Шаг";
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
			// picBoxA2
			// 
            this.picBoxA2.Image = ((System.Drawing.Image)(resources.GetObject("picBoxA2.Image")));
			this.picBoxA2.Location = new System.Drawing.Point(32, 39);
			this.picBoxA2.Name = "picBoxA2";
			this.picBoxA2.Size = new System.Drawing.Size(32, 32);
			this.picBoxA2.TabIndex = 4;
			this.picBoxA2.TabStop = false;
			this.picBoxA2.Text = "pictureBox7";
			this.picBoxA2.Click += new System.EventHandler(this.picBoxA1_click);
			// 
			// picBoxA1
			// 
            this.picBoxA1.Image = ((System.Drawing.Image)(resources.GetObject("picBoxA1.Image")));
			this.picBoxA1.Location = new System.Drawing.Point(32, 24);
			this.picBoxA1.Name = "picBoxA1";
			this.picBoxA1.Size = new System.Drawing.Size(32, 15);
			this.picBoxA1.TabIndex = 3;
			this.picBoxA1.TabStop = false;
			this.picBoxA1.Text = "pictureBox7";
			this.picBoxA1.Click += new System.EventHandler(this.picBoxA1_click);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label1);
			this.groupBox5.Controls.Add(this.cboScale);
			this.groupBox5.Controls.Add(this.rButHead);
			this.groupBox5.Controls.Add(this.rButSide);
			this.groupBox5.Controls.Add(this.rButTop);
			this.groupBox5.Controls.Add(this.rButMain);
			this.groupBox5.Location = new System.Drawing.Point(6, 6);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(124, 162);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Изображение";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 135);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = "Масшт.";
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
			this.cboScale.Location = new System.Drawing.Point(52, 131);
			this.cboScale.Name = "cboScale";
			this.cboScale.Size = new System.Drawing.Size(64, 21);
			this.cboScale.TabIndex = 11;
			// 
			// rButHead
			// 
			this.rButHead.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButHead.Checked = true;
			this.rButHead.Image = Properties.Resources.rButHead;
			this.rButHead.Location = new System.Drawing.Point(60, 73);
			this.rButHead.Name = "rButHead";
			this.rButHead.Size = new System.Drawing.Size(48, 48);
			this.rButHead.TabIndex = 9;
			this.rButHead.TabStop = true;
			this.rButHead.Click += new System.EventHandler(this.picBoxHead_click);
			// 
			// rButSide
			// 
			this.rButSide.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButSide.Image = Properties.Resources.rButSide;
			this.rButSide.Location = new System.Drawing.Point(60, 20);
			this.rButSide.Name = "rButSide";
			this.rButSide.Size = new System.Drawing.Size(48, 48);
			this.rButSide.TabIndex = 5;
			this.rButSide.TabStop = true;
			this.rButSide.Click += new System.EventHandler(this.picBoxSide1_click);
			// 
			// rButTop
			// 
			this.rButTop.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButTop.Image = Properties.Resources.rButTop;
			this.rButTop.Location = new System.Drawing.Point(6, 73);
			this.rButTop.Name = "rButTop";
			this.rButTop.Size = new System.Drawing.Size(48, 48);
			this.rButTop.TabIndex = 7;
			this.rButTop.TabStop = true;
			this.rButTop.Click += new System.EventHandler(this.picBoxTop_click);
			// 
			// rButMain
			// 
			this.rButMain.Appearance = System.Windows.Forms.Appearance.Button;
			this.rButMain.Image = Properties.Resources.rButMain;
			this.rButMain.Location = new System.Drawing.Point(6, 20);
			this.rButMain.Name = "rButMain";
			this.rButMain.Size = new System.Drawing.Size(48, 48);
			this.rButMain.TabIndex = 2;
			this.rButMain.Click += new System.EventHandler(this.picBoxMain1_click);
			// 
			// butFinish
			// 
			this.butFinish.Anchor 
                = ((System.Windows.Forms.AnchorStyles) 
                ((System.Windows.Forms.AnchorStyles.Bottom 
                | System.Windows.Forms.AnchorStyles.Left)));
			this.butFinish.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butFinish.Location = new System.Drawing.Point(12, 351);
			this.butFinish.Name = "butFinish";
			this.butFinish.Size = new System.Drawing.Size(120, 23);
			this.butFinish.TabIndex = 2;
			this.butFinish.TabStop = false;
			this.butFinish.Text = "Вставить";
			this.butFinish.Click += new System.EventHandler(this.butFinish_click);
			this.butFinish.KeyDown += new System.Windows.Forms.KeyEventHandler(this.app_keyDown);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
													this.mnu_St,
													this.mnu_Sc,
													this.mnu_About});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(475, 24);
			this.menuStrip1.TabIndex = 3;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// mnu_St
			// 
			this.mnu_St.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
															this.mnu_7783,
															this.mnu_7785,
															this.mnu_7786,
															this.mnu_7787,
															this.mnu_7801,
															this.mnu_7802,
															this.mnu_17673});
			this.mnu_St.Name = "mnu_St";
			this.mnu_St.Size = new System.Drawing.Size(69, 20);
			this.mnu_St.Text = "Стандарт";
			// 
			// mnu_7783
			// 
			this.mnu_7783.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
															this.mnu_7783_1,
															this.mnu_7783_2});
			this.mnu_7783.Name = "mnu_7783";
			this.mnu_7783.Size = new System.Drawing.Size(160, 22);
			this.mnu_7783.Text = "ГОСТ 7783 - 81";
			// 
			// mnu_7783_1
			// 
			this.mnu_7783_1.Name = "mnu_7783_1";
			this.mnu_7783_1.Size = new System.Drawing.Size(152, 22);
			this.mnu_7783_1.Text = "Исполнение 1";
			this.mnu_7783_1.Click += new System.EventHandler(this.mnu_7783_1_click);
			// 
			// mnu_7783_2
			// 
			this.mnu_7783_2.Name = "mnu_7783_2";
			this.mnu_7783_2.Size = new System.Drawing.Size(152, 22);
			this.mnu_7783_2.Text = "Исполнение 2";
			this.mnu_7783_2.Click += new System.EventHandler(this.mnu_7783_2_click);
			// 
			// mnu_7785
			// 
			this.mnu_7785.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
															this.mnu_7785_1,
															this.mnu_7785_2});
			this.mnu_7785.Name = "mnu_7785";
			this.mnu_7785.Size = new System.Drawing.Size(160, 22);
			this.mnu_7785.Text = "ГОСТ 7785 - 81";
			// 
			// mnu_7785_1
			// 
			this.mnu_7785_1.Name = "mnu_7785_1";
			this.mnu_7785_1.Size = new System.Drawing.Size(152, 22);
			this.mnu_7785_1.Text = "Исполнение 1";
			this.mnu_7785_1.Click += new System.EventHandler(this.mnu_7785_1_click);
			// 
			// mnu_7785_2
			// 
			this.mnu_7785_2.Name = "mnu_7785_2";
			this.mnu_7785_2.Size = new System.Drawing.Size(152, 22);
			this.mnu_7785_2.Text = "Исполнение 2";
			this.mnu_7785_2.Click += new System.EventHandler(this.mnu_7785_2_click);
			// 
			// mnu_7786
			// 
			this.mnu_7786.Name = "mnu_7786";
			this.mnu_7786.Size = new System.Drawing.Size(160, 22);
			this.mnu_7786.Text = "ГОСТ 7786 - 81";
			this.mnu_7786.Click += new System.EventHandler(this.mnu_7786_click);
			// 
			// mnu_7787
			// 
			this.mnu_7787.Name = "mnu_7787";
			this.mnu_7787.Size = new System.Drawing.Size(160, 22);
			this.mnu_7787.Text = "ГОСТ 7787 - 81";
			this.mnu_7787.Click += new System.EventHandler(this.mnu_7787_click);
			// 
			// mnu_7801
			// 
			this.mnu_7801.Name = "mnu_7801";
			this.mnu_7801.Size = new System.Drawing.Size(160, 22);
			this.mnu_7801.Text = "ГОСТ 7801 - 81";
			this.mnu_7801.Click += new System.EventHandler(this.mnu_7801_click);
			// 
			// mnu_7802
			// 
			this.mnu_7802.Name = "mnu_7802";
			this.mnu_7802.Size = new System.Drawing.Size(160, 22);
			this.mnu_7802.Text = "ГОСТ 7802 - 81";
			this.mnu_7802.Click += new System.EventHandler(this.mnu_7802_click);
			// 
			// mnu_17673
			// 
			this.mnu_17673.Name = "mnu_17673";
			this.mnu_17673.Size = new System.Drawing.Size(160, 22);
			this.mnu_17673.Text = "ГОСТ 17673 - 81";
			this.mnu_17673.Click += new System.EventHandler(this.mnu_17673_click);
			// 
			// mnu_Sc
			// 
			this.mnu_Sc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
														this.menuItem1,
														this.menuItem2,
														this.mnu_St7787});
			this.mnu_Sc.Name = "mnu_Sc";
			this.mnu_Sc.Size = new System.Drawing.Size(45, 20);
			this.mnu_Sc.Text = "Болт";
			// 
			// menuItem1
			// 
			this.menuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
															this.menuItem6,
															this.menuItem5,
															this.mnu_St7801});
			this.menuItem1.Name = "menuItem1";
			this.menuItem1.Size = new System.Drawing.Size(229, 22);
			this.menuItem1.Text = "С усом";
			// 
			// menuItem6
			// 
			this.menuItem6.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
															this.mnu_St7783_1,
															this.mnu_St7783_2});
			this.menuItem6.Name = "menuItem6";
			this.menuItem6.Size = new System.Drawing.Size(266, 22);
			this.menuItem6.Text = "Полукруглая головка";
			// 
			// mnu_St7783_1
			// 
			this.mnu_St7783_1.Name = "mnu_St7783_1";
			this.mnu_St7783_1.Size = new System.Drawing.Size(152, 22);
			this.mnu_St7783_1.Text = "Исполнение 1";
			// 
			// mnu_St7783_2
			// 
			this.mnu_St7783_2.Name = "mnu_St7783_2";
			this.mnu_St7783_2.Size = new System.Drawing.Size(152, 22);
			this.mnu_St7783_2.Text = "Исполнение 2";
			// 
			// menuItem5
			// 
			this.menuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
															this.mnu_St7785_1,
															this.mnu_St7785_2});
			this.menuItem5.Name = "menuItem5";
			this.menuItem5.Size = new System.Drawing.Size(266, 22);
			this.menuItem5.Text = "Потайная головка";
			// 
			// mnu_St7785_1
			// 
			this.mnu_St7785_1.Name = "mnu_St7785_1";
			this.mnu_St7785_1.Size = new System.Drawing.Size(152, 22);
			this.mnu_St7785_1.Text = "Исполнение 1";
			this.mnu_St7785_1.Click += new System.EventHandler(this.mnu_7785_1_click);
			// 
			// mnu_St7785_2
			// 
			this.mnu_St7785_2.Name = "mnu_St7785_2";
			this.mnu_St7785_2.Size = new System.Drawing.Size(152, 22);
			this.mnu_St7785_2.Text = "Исполнение 2";
			this.mnu_St7785_2.Click += new System.EventHandler(this.mnu_7785_2_click);
			// 
			// mnu_St7801
			// 
			this.mnu_St7801.Name = "mnu_St7801";
			this.mnu_St7801.Size = new System.Drawing.Size(266, 22);
			this.mnu_St7801.Text = "Увеличенная полукруглая головка";
			this.mnu_St7801.Click += new System.EventHandler(this.mnu_7801_click);
			// 
			// menuItem2
			// 
			this.menuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
															this.mnu_St7786,
															this.mnu_St7802,
															this.mnu_St17673});
			this.menuItem2.Name = "menuItem2";
			this.menuItem2.Size = new System.Drawing.Size(229, 22);
			this.menuItem2.Text = "С квадратным подголовком";
			// 
			// mnu_St7786
			// 
			this.mnu_St7786.Name = "mnu_St7786";
			this.mnu_St7786.Size = new System.Drawing.Size(266, 22);
			this.mnu_St7786.Text = "Потайная головка";
			this.mnu_St7786.Click += new System.EventHandler(this.mnu_7786_click);
			// 
			// mnu_St7802
			// 
			this.mnu_St7802.Name = "mnu_St7802";
			this.mnu_St7802.Size = new System.Drawing.Size(266, 22);
			this.mnu_St7802.Text = "Увеличенная полукруглая головка";
			this.mnu_St7802.Click += new System.EventHandler(this.mnu_7802_click);
			// 
			// mnu_St17673
			// 
			this.mnu_St17673.Name = "mnu_St17673";
			this.mnu_St17673.Size = new System.Drawing.Size(266, 22);
			this.mnu_St17673.Text = "Увеличенная потайная головка";
			this.mnu_St17673.Click += new System.EventHandler(this.mnu_17673_click);
			// 
			// mnu_St7787
			// 
			this.mnu_St7787.Name = "mnu_St7787";
			this.mnu_St7787.Size = new System.Drawing.Size(229, 22);
			this.mnu_St7787.Text = "Шинные болты";
			this.mnu_St7787.Click += new System.EventHandler(this.mnu_7787_click);
			// 
			// mnu_About
			// 
			this.mnu_About.Name = "mnu_About";
			this.mnu_About.Size = new System.Drawing.Size(24, 20);
			this.mnu_About.Text = "?";
			this.mnu_About.Click += new System.EventHandler(this.mnu_About_click);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// Screw3Form
			// 
			this.AcceptButton = this.butFinish;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(475, 383);
			this.Controls.Add(this.butFinish);
			this.Controls.Add(this.tabCtrl);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Screw3Form";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Болты с усом и квадратным подголовком";
			this.TopMost = true;
			this.tabCtrl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.grBoxParam.ResumeLayout(false);
			this.grBoxParam.PerformLayout();
			this.grBoxScName.ResumeLayout(false);
			this.grBoxCurCh.ResumeLayout(false);
			this.grBoxCarvingPart.ResumeLayout(false);
			this.grBoxHeadType.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.grBox5.ResumeLayout(false);
			this.grBox6.ResumeLayout(false);
			this.grBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.grBox4.ResumeLayout(false);
			this.grBox3.ResumeLayout(false);
			this.grBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAngleUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAngleDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxA2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxA1)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

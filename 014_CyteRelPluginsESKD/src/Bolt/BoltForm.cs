/*
 * Lets the user pick a bolt variant and size from the tables in a Bolt2Data object, shows the
 * resulting designation, and builds the bolt as a grouped drawing through the bCAD4 API. A head
 * choice (rButH*) and a configuration choice (rButC*) fill the name list cboStName. Together with
 * that list's index they form the integer state 1000·hState + 100·cState + 10·sNState, and every
 * later switch keys on it. Loader methods fill parallel combo boxes from one range of table rows.
 * Index-change handlers then keep those combos on the same row and cascade to reloads of the
 * length, pitch and B lists and of the designation. Options are read from BoltSettings in the
 * constructor and written back by OnSaveINI before the form closes; CreateObjects reads those
 * saved options and the current combo selections to draw, scale and rotate the bolt about the
 * origin.
 */
using bCAD_Controls;
using drarebex.geom;
using drarebex.geom.g2D;
using drarebex.geom.g3D;
using drarebex.sys;
using drarebex.ui;
using drarebex.util;
using drarebex.util.editor;
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Properties;
using CyteRel.Plugins.ESKD.smp;
using CyteRel.WinApp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Point = System.Drawing.Point;
using MeasuredValue = CyteRel.Works.Core.Measures.MeasuredValue;
using MeasureSystem = CyteRel.Works.Core.Measures.MeasureSystem;
using Parser = drarebex.DigitalParser;
using Tokenizer = SupportClass.Tokenizer;

namespace CyteRel.Plugins.ESKD.Bolt
{
    public class BoltForm : ErrorHandlingForm, ICreateObjectsToInsert, IBinding
    {
        /// <summary>
        /// The key under which CreateObjects attaches a one-byte data block to the created group
        /// with bCAD.setObjectData, done only when the designation checkbox is ticked.
        /// </summary>
        private readonly Guid guid = StdGuids.StandartEskdGuid;
        /// <summary>
        /// Designation prefixes read from the string resources; nameBolt picks one by state code:
        /// BOLT_M_S for the 11x0, 12x0 and 1300 states, BOLT_2M_S for the 14x0–16x0 states plus
        /// 3140 and 3220, BOLT_3M_S for every 2xx0 state, BOLT_4M_S for the remaining 31x0 and 32x0
        /// states, and BOLT_5M_S for 34x0 and 35x0.
        /// </summary>
        private string BOLT_M_S = Strings.ID_BOLT_NAME;
        private string BOLT_2M_S = Strings.ID_BOLT2_NAME;
        private string BOLT_3M_S = Strings.ID_BOLT3_NAME;
        private string BOLT_4M_S = Strings.ID_BOLT4_NAME;
        private string BOLT_5M_S = Strings.ID_BOLT5_NAME;
        private string ERROR_CAP_S = Strings.ID_ENTER_ER;
        private string ENTER_VAL_S = Strings.ID_ENTER_VAL;
        private string ENTER_HIGH_S = Strings.ID_EN_HIGH_Z;
        /// <summary>
        /// Source of every list the form shows: the loaders copy rows of its hHB, hHGNB and hHNB
        /// tables and the length lists of hBCL into the combos, loadCboSN takes entries from
        /// name_ISO, nameBolt takes suffixes from number_ISO, and the constructor skips all loading
        /// when allOK is false.
        /// </summary>
        public Bolt2Data mD = new Bolt2Data();
        /// <summary>
        /// Head choice 1–3 from rButH1–rButH3. Like cState and sNState it starts at -1, so the
        /// first head click passes the "changed" guard and builds the lists even though the
        /// designer already checks rButH1.
        /// </summary>
        private int hState = -1;
        /// <summary>
        /// Position picked in cboStName; it supplies the tens digit of state.
        /// </summary>
        private int sNState = -1;
        /// <summary>
        /// Configuration choice 1–6 from rButC1–rButC6. The head handlers set it to 2 before
        /// forcing rButC1, so rButC1_click always sees a change and rebuilds the name list.
        /// </summary>
        private int cState = -1;
        /// <summary>
        /// Combined selection code. loadCboSN writes it with a tens digit of 0, and cboStName's
        /// handler adds the list position: head 1, configuration 4 and position 1 give 1000 + 400 +
        /// 10 = 1410.
        /// </summary>
        private int state;
        /// <summary>
        /// Starts at 1, so the first SelectedIndex = 0 that a loader assigns to cboD runs cboD's
        /// cascade. The values 1–8 follow the order of the combo array in cbo_enter: cboK's handler
        /// answers only to 2 and cboL2's only to 8.
        /// </summary>
        private int cboClick = 1;
        /// <summary>
        /// Last designation built by nameBolt, also copied into lblCuCh; CreateObjects takes the
        /// text from the label rather than from this field.
        /// </summary>
        private string nBolt = string.Empty;
        /// <summary>
        /// While false, cboStName's handler still records the position and state but skips
        /// loadBoltData. The menu handlers clear it while they switch the radio buttons, so the
        /// tables load once, for the final state, and not for each intermediate one.
        /// </summary>
        private bool canLoad = true;
        /// <summary>
        /// Vertices of the preview glyph in a frame pivoting on (44, 32). The constructor stretches
        /// them once by 1.375; after that drawPreview only reads them and writes rotated copies
        /// into cSP.
        /// </summary>
        private Point[] sP;
        /// <summary>
        /// Screen coordinates of the rotated glyph, recomputed on every drawPreview call.
        /// </summary>
        private Point[] cSP;
        /// <summary>
        /// Backing store of BasePointsSetList; it stays null until CreateObjects or a caller sets
        /// it.
        /// </summary>
        private PointsLayersList m_BasePointsSetList;
        private IContainer components;
        [Obfuscation(Exclude = true)]
        private MenuStrip menuStrip1;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem standardToolStripMenuItem;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7795;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7795_1;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7795_2;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7795_3;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7795_4;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7795_5;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7796;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7796_1;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7796_2;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7796_3;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7796_4;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7796_5;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7798;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7798_1;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7798_2;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7798_3;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7798_4;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7805;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7805_1;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7805_2;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7805_3;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7805_4;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7808;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7808_1;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7808_2;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7808_3;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7808_4;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7808_5;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7811;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7811_1;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7811_2;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7811_3;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7811_4;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7811_5;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7817;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7817_1;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt7817_2;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt15589;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt15590;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt15590_1;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt15590_2;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt15591;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt15591_1;
        [Obfuscation(Exclude = true)]
        private ToolStripMenuItem mnuSt15591_2;
        [Obfuscation(Exclude = true)]
        private ToolTip toolTip;
        [Obfuscation(Exclude = true)]
        private TabControl tabCtrl;
        [Obfuscation(Exclude = true)]
        private TabPage page1;
        [Obfuscation(Exclude = true)]
        private TabPage Parameters;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBoxH;
        [Obfuscation(Exclude = true)]
        internal RadioButton rButH3;
        [Obfuscation(Exclude = true)]
        internal RadioButton rButH2;
        [Obfuscation(Exclude = true)]
        internal RadioButton rButH1;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBoxCP;
        [Obfuscation(Exclude = true)]
        internal RadioButton rButC6;
        [Obfuscation(Exclude = true)]
        internal RadioButton rButC3;
        [Obfuscation(Exclude = true)]
        internal RadioButton rButC5;
        [Obfuscation(Exclude = true)]
        internal RadioButton rButC2;
        [Obfuscation(Exclude = true)]
        internal RadioButton rButC4;
        [Obfuscation(Exclude = true)]
        internal RadioButton rButC1;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBoxCurCh;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblCuCh;
        [Obfuscation(Exclude = true)]
        internal CheckBox chBoxName;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboStName;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBoxPar;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboD;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboL;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboB;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboK;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboE;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblD;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblL;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblB;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblK;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblE;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboP;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboD1;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboD3;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboH;
        [Obfuscation(Exclude = true)]
        internal ComboBox cboL2;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblP;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblD1;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblD3;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblH;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblL2;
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
        internal CheckBox chBoxLen;
        [Obfuscation(Exclude = true)]
        internal PictureBox pictureBox15;
        [Obfuscation(Exclude = true)]
        internal PictureBox pictureBox12;
        [Obfuscation(Exclude = true)]
        internal CheckBox chBoxLineWidth;
        [Obfuscation(Exclude = true)]
        internal PictureBox pictureBox10;
        [Obfuscation(Exclude = true)]
        internal PictureBox pictureBox9;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBox3;
        [Obfuscation(Exclude = true)]
        internal PictureBox picBoxA2;
        [Obfuscation(Exclude = true)]
        internal PictureBox picAngleDown;
        [Obfuscation(Exclude = true)]
        internal PictureBox picAngleUp;
        [Obfuscation(Exclude = true)]
        internal PictureBox pictureBox11;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label10;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Panel picPreview;
        [Obfuscation(Exclude = true)]
        internal Button butOnDraw;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBox5;
        [Obfuscation(Exclude = true)]
        internal GroupBox grBox4;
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
        internal System.Windows.Forms.Label label9;
        [Obfuscation(Exclude = true)]
        internal Button butFinish;
        [Obfuscation(Exclude = true)]
        private ErrorProvider errorProvider;
        [Obfuscation(Exclude = true)]
        private UnNamedValueEditor edtDashedL;
        [Obfuscation(Exclude = true)]
        private UnNamedValueEditor edtDashDotL;
        [Obfuscation(Exclude = true)]
        private UnNamedValueEditor edtLW;
        [Obfuscation(Exclude = true)]
        private UnNamedValueEditor edtHLW;
        [Obfuscation(Exclude = true)]
        private UnNamedValueEditor edtAngle;
        [Obfuscation(Exclude = true)]
        private UnNamedValueEditor edtStep;
        [Obfuscation(Exclude = true)]
        private ColorNumberButton btnAxesColor;
        [Obfuscation(Exclude = true)]
        private ColorNumberButton btnScrewColor;

        /// <summary>
        /// Base point list for the objects returned by CreateObjects. That method replaces it with
        /// one point at the origin, the same point the group is scaled and rotated about.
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
        /// Fixed layer name from the string resources, independent of any selection on the form.
        /// </summary>
        public string LayerName
        {
            get
            {
                return Strings.IDS_DIMENSIONS;
            }
        }

        /// <summary>
        /// Builds the controls, restores the saved bolt selection and drawing options, and opens on
        /// the tab whose index is page. GetPage returns the tab shown at the end, so a caller can
        /// reopen the dialog on the same page.
        /// </summary>
        public BoltForm(int page)
        {
            this.sP = new Point[22]
            {
                new Point(30, 12),
                new Point(30, 18),
                new Point(35, 18),
                new Point(35, 12),
                new Point(19, 23),
                new Point(19, 26),
                new Point(46, 26),
                new Point(46, 23),
                new Point(25, 26),
                new Point(25, 51),
                new Point(28, 54),
                new Point(37, 54),
                new Point(40, 51),
                new Point(40, 26),
                new Point(28, 26),
                new Point(28, 54),
                new Point(37, 26),
                new Point(37, 54),
                new Point(21, 18),
                new Point(28, 13),
                new Point(44, 18),
                new Point(39, 13)
            };
            // Scratch buffer for drawPreview; its length must equal sP's, because the loop there
            // indexes both arrays together.
            this.cSP = new Point[22];
            // Must come first. Every control used below is created here, along with the designer
            // defaults that setType and readAppINI build on: rButH1, rButC1 and rButHead checked,
            // and all option checkboxes ticked.
            this.InitializeComponent();
            // Keeps the form open until CloseForm sets OK, Retry or Cancel.
            this.DialogResult = DialogResult.None;
            // One 0 mm value serves as both the start value and the lower bound of the two
            // dash-length editors below.
            MeasuredValue measuredValue = new MeasuredValue(0.0, MeasureSystem.Millimeter);
            // The dash-length editors accept 0 to 128 mm in a mode that refuses zero; readAppINI
            // later overwrites the start value with the saved one.
            this.edtDashedL.Initialize(measuredValue, EV_MODE.CVR_ALL_VALUES_EXCEPT_ZERO, measuredValue, new MeasuredValue(128.0, MeasureSystem.Millimeter));
            this.edtDashDotL.Initialize(measuredValue, EV_MODE.CVR_ALL_VALUES_EXCEPT_ZERO, measuredValue, new MeasuredValue(128.0, MeasureSystem.Millimeter));
            // Angle step editor: start value 5 and range −180 to 180 in angle mode. The saved step
            // written by readAppINI replaces the 5.
            this.edtStep.Initialize(new MeasuredValue(5.0, MeasureSystem.Millimeter), EV_MODE.CVR_ANGLE, new MeasuredValue(-180.0, MeasureSystem.Millimeter), new MeasuredValue(180.0, MeasureSystem.Millimeter));
            // When the tables did not load, the combos stay empty, saved options are not applied
            // and sP keeps its raw coordinates; only the tab selection below still runs.
            if (this.mD.allOK)
            {
                // Replays the saved head, configuration and name through the same click handlers a
                // user would trigger, then restores the saved combo indices; readAppINI afterwards
                // fills the options tab.
                this.setType();
                this.readAppINI();
                // Stretches the glyph by 1.375 about the line y = 32. The point (30, 12) becomes X
                // = 41 and Y = (int)(1.375 × −20) + 32 = −27 + 32 = 5, because the cast truncates
                // −27.5 toward zero.
                for (int index = 0; index < this.sP.Length; ++index)
                {
                    this.sP[index].X = (int)(1.375 * (double)this.sP[index].X);
                    this.sP[index].Y = (int)(1.375 * (double)(this.sP[index].Y - 32)) + 32;
                }
            }
            // Done last. If this changes the tab, OnRedrav runs through SelectedIndexChanged and
            // draws the preview only when page 1 is now shown.
            this.tabCtrl.SelectedIndex = page;
        }

        /// <summary>
        /// Current tab index: 0 for the bolt page and 1 for the options page, in the order the
        /// pages were added to tabCtrl.
        /// </summary>
        public int GetPage()
        {
            return this.tabCtrl.SelectedIndex;
        }

        /// <summary>
        /// Escape closes the dialog with Cancel instead of passing the key on; every other key goes
        /// to the default dialog-key processing.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
                this.CloseForm(DialogResult.Cancel);
            else
                return base.ProcessDialogKey(keyData);
            // Reached only after Escape has closed the form.
            return false;
        }

        /// <summary>
        /// Menu entry for state 1200 (head 1, configuration 2, first name). canLoad stays false
        /// while rButH1_click forces configuration 1, so the interim state 1100 loads nothing.
        /// canLoad is set back to true before rButC2_click, whose loadCboSN selects position 0 and
        /// so loads state 1200 once.
        /// </summary>
        private void mnuSt7795_1_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC2.Checked = true;
            this.canLoad = true;
            this.rButC2_click(sender, e);
        }

        /// <summary>
        /// Head 1 allows all six configurations. cState is set to 2 first, so rButC1_click, called
        /// next, always sees a change and rebuilds the name list for the new head. Clicking the
        /// head that is already active does nothing.
        /// </summary>
        private void rButH1_click(object sender, EventArgs e)
        {
            if (this.hState != 1)
            {
                this.hState = 1;
                this.cState = 2;
                this.rButCSetEnabled(true, true, true, true, true, true);
                this.rButC1.Checked = true;
                this.rButC1_click(sender, e);
            }
        }

        /// <summary>
        /// Head 2 allows only configurations 1 and 2. Like the other head handlers, it resets to
        /// configuration 1 and rebuilds the name list.
        /// </summary>
        private void rButH2_click(object sender, EventArgs e)
        {
            if (this.hState != 2)
            {
                this.hState = 2;
                this.cState = 2;
                this.rButCSetEnabled(true, true, false, false, false, false);
                this.rButC1.Checked = true;
                this.rButC1_click(sender, e);
            }
        }

        /// <summary>
        /// Head 3 allows configurations 1, 2, 4 and 5, matching the 31x0, 32x0, 34x0 and 35x0 lists
        /// that loadCboSN builds.
        /// </summary>
        private void rButH3_click(object sender, EventArgs e)
        {
            if (this.hState != 3)
            {
                this.hState = 3;
                this.cState = 2;
                this.rButCSetEnabled(true, true, false, true, true, false);
                this.rButC1.Checked = true;
                this.rButC1_click(sender, e);
            }
        }

        /// <summary>
        /// Turns tooltips off while the name list is dropped down; cboStName's selection handler
        /// turns them back on.
        /// </summary>
        private void cboStName_dropDown(object sender, EventArgs e)
        {
            this.toolTip.Active = false;
        }

        /// <summary>
        /// Fills the size combos for the current state by calling one table loader. The integer
        /// argument selects a column set inside the loader, and the bool narrows the row range. For
        /// example, 1410 (head 1, configuration 4, position 1) calls load7796_15591Data(2, false).
        /// A state not listed leaves the combos as they were.
        /// </summary>
        private void loadBoltData()
        {
            switch (this.state)
            {
                case 1100:
                case 2100:
                case 3100:
                    this.load7798_15589Data(1, false);
                    break;
                case 1400:
                    this.load7798_15589Data(2, false);
                    break;
                case 1140:
                    this.load7798_15589Data(1, true);
                    break;
                case 1110:
                    this.load7796_15591Data(1, false);
                    break;
                case 1410:
                    this.load7796_15591Data(2, false);
                    break;
                case 1200:
                    this.load7795_15590Data(1, false);
                    break;
                case 1500:
                    this.load7795_15590Data(2, false);
                    break;
                case 1120:
                    this.load7805Data(1);
                    break;
                case 2120:
                case 3120:
                    this.load7805Data(3);
                    break;
                case 1420:
                    this.load7805Data(2);
                    break;
                case 1130:
                    this.load7808Data(1);
                    break;
                case 1430:
                    this.load7808Data(2);
                    break;
                case 1210:
                    this.load7811Data(1);
                    break;
                case 1510:
                    this.load7811Data(2);
                    break;
                case 1150:
                    this.load7796_15591Data(1, true);
                    break;
                case 1220:
                    this.load7795_15590Data(1, true);
                    break;
                case 1300:
                    this.load7817Data(1);
                    break;
                case 1600:
                    this.load7817Data(2);
                    break;
                case 2110:
                case 3110:
                    this.load7796_15591Data(3, false);
                    break;
                case 2200:
                case 3200:
                    this.load7795_15590Data(3, false);
                    break;
                case 2130:
                case 3130:
                    this.load7808Data(3);
                    break;
                case 2210:
                case 3210:
                    this.load7811Data(3);
                    break;
                case 3400:
                    this.load7796_15591Data(4, false);
                    break;
                case 3500:
                    this.load7795_15590Data(4, false);
                    break;
                case 3410:
                    this.load7808Data(4);
                    break;
                case 3510:
                    this.load7811Data(4);
                    break;
                case 3140:
                    this.load7796_15591Data(3, true);
                    break;
                case 3220:
                    this.load7795_15590Data(3, true);
                    break;
            }
        }

        /// <summary>
        /// Fills cboD, cboE, cboK and cboD1 from rows 0–14 of hHNB, so one index means the same row
        /// in every combo; type 2 also fills cboD3 from the d3 column. Selecting row 0 at the end,
        /// with cboClick at 1, runs cboD's handler, which syncs the other combos and reloads the
        /// length and pitch lists.
        /// </summary>
        private void load7817Data(int type)
        {
            // Clears and suspends cboD, cboK and cboE. cboD1 is cleared separately, because not
            // every loader fills it.
            this.cboBeginUpdate();
            this.cboD1.BeginUpdate();
            this.cboD1.Items.Clear();
            int count = 15;
            for (int index = 0; index < count; ++index)
            {
                this.cboD.Items.Add((float)this.mD.hHNB[index].d);
                this.cboE.Items.Add((float)this.mD.hHNB[index].e);
                this.cboK.Items.Add((float)this.mD.hHNB[index].k);
                this.cboD1.Items.Add((float)this.mD.hHNB[index].d1);
            }
            if (type == 2)
            {
                this.cboD3.BeginUpdate();
                this.cboD3.Items.Clear();
                for (int index = 0; index < count; ++index)
                    this.cboD3.Items.Add((float)this.mD.hHNB[index].d3);
                this.cboD3.EndUpdate();
            }
            // BeginUpdate only suspends repainting, so the SelectedIndexChanged cascade still runs
            // here, before the EndUpdate calls.
            this.cboClick = 1;
            this.cboD.SelectedIndex = 0;
            this.cboD1.EndUpdate();
            this.cboEndUpdate();
        }

        /// <summary>
        /// Fills cboD from d, cboD1 from d2, cboE from e1 and cboH from h in hHGNB. With hC set
        /// only rows 7–14 are used (8 rows instead of 15), so combo index 0 is table row 7, the
        /// same offset loadCboL adds for 1220 and 3220. Types 1 and 2 take cboK from k, types 3 and
        /// 4 from k1; types 2 and 4 also fill cboD3 from d3.
        /// </summary>
        private void load7795_15590Data(int type, bool hC)
        {
            int count = 15;
            int first = 0;
            if (hC)
            {
                count = 8;
                first = 7;
            }
            this.cboBeginUpdate();
            this.cboH.BeginUpdate();
            this.cboD1.BeginUpdate();
            this.cboH.Items.Clear();
            this.cboD1.Items.Clear();
            for (int index = 0; index < count; ++index)
            {
                this.cboD.Items.Add((float)this.mD.hHGNB[index + first].d);
                this.cboD1.Items.Add((float)this.mD.hHGNB[index + first].d2);
                this.cboE.Items.Add((float)this.mD.hHGNB[index + first].e1);
                this.cboH.Items.Add((float)this.mD.hHGNB[index + first].h);
            }
            switch (type)
            {
                case 1:
                    for (int index = 0; index < count; ++index)
                        this.cboK.Items.Add((float)this.mD.hHGNB[index + first].k);
                    break;
                case 2:
                    this.cboD3.BeginUpdate();
                    this.cboD3.Items.Clear();
                    for (int index = 0; index < count; ++index)
                    {
                        this.cboD3.Items.Add((float)this.mD.hHGNB[index + first].d3);
                        this.cboK.Items.Add((float)this.mD.hHGNB[index + first].k);
                    }
                    this.cboD3.EndUpdate();
                    break;
                case 3:
                    for (int index = 0; index < count; ++index)
                        this.cboK.Items.Add((float)this.mD.hHGNB[index + first].k1);
                    break;
                case 4:
                    this.cboD3.BeginUpdate();
                    this.cboD3.Items.Clear();
                    for (int index = 0; index < count; ++index)
                    {
                        this.cboD3.Items.Add((float)this.mD.hHGNB[index + first].d3);
                        this.cboK.Items.Add((float)this.mD.hHGNB[index + first].k1);
                    }
                    this.cboD3.EndUpdate();
                    break;
            }
            this.cboClick = 1;
            this.cboD.SelectedIndex = 0;
            this.cboD1.EndUpdate();
            this.cboH.EndUpdate();
            this.cboEndUpdate();
        }

        /// <summary>
        /// Same column layout as load7795_15590Data, except that cboE takes the e column and the
        /// rows are always 0–14 of hHGNB. first stays 0, so combo index i is table row i for every
        /// type.
        /// </summary>
        private void load7811Data(int type)
        {
            int count = 15;
            int first = 0;
            this.cboBeginUpdate();
            this.cboH.BeginUpdate();
            this.cboD1.BeginUpdate();
            this.cboH.Items.Clear();
            this.cboD1.Items.Clear();
            for (int index = 0; index < count; ++index)
            {
                this.cboD.Items.Add((float)this.mD.hHGNB[index].d);
                this.cboD1.Items.Add((float)this.mD.hHGNB[index].d2);
                this.cboE.Items.Add((float)this.mD.hHGNB[index].e);
                this.cboH.Items.Add((float)this.mD.hHGNB[index].h);
            }
            switch (type)
            {
                case 1:
                    for (int index = 0; index < count; ++index)
                        this.cboK.Items.Add((float)this.mD.hHGNB[index + first].k);
                    break;
                case 2:
                    this.cboD3.BeginUpdate();
                    this.cboD3.Items.Clear();
                    for (int index = 0; index < count; ++index)
                    {
                        this.cboD3.Items.Add((float)this.mD.hHGNB[index + first].d3);
                        this.cboK.Items.Add((float)this.mD.hHGNB[index + first].k);
                    }
                    this.cboD3.EndUpdate();
                    break;
                case 3:
                    for (int index = 0; index < count; ++index)
                        this.cboK.Items.Add((float)this.mD.hHGNB[index + first].k1);
                    break;
                case 4:
                    this.cboD3.BeginUpdate();
                    this.cboD3.Items.Clear();
                    for (int index = 0; index < count; ++index)
                    {
                        this.cboD3.Items.Add((float)this.mD.hHGNB[index + first].d3);
                        this.cboK.Items.Add((float)this.mD.hHGNB[index + first].k1);
                    }
                    this.cboD3.EndUpdate();
                    break;
            }
            this.cboClick = 1;
            this.cboD.SelectedIndex = 0;
            this.cboH.EndUpdate();
            this.cboD1.EndUpdate();
            this.cboEndUpdate();
        }

        /// <summary>
        /// Fills cboD and cboE (from e3) from hHB rows 8–21, or rows 14–21 with hC; loadCboL,
        /// loadCboP and CreateObjects add the same 8 or 14 to the cboD index for the states that
        /// reach here. In this loader types 1 and 2 take cboK from k1 and types 3 and 4 from k;
        /// types 2 and 4 also fill cboD3.
        /// </summary>
        private void load7796_15591Data(int type, bool hC)
        {
            int count = 14;
            int first = 8;
            if (hC)
            {
                count = 8;
                first = 14;
            }
            this.cboBeginUpdate();
            for (int index = 0; index < count; ++index)
            {
                this.cboD.Items.Add(this.mD.hHB[index + first].d);
                this.cboE.Items.Add(this.mD.hHB[index + first].e3);
            }
            switch (type)
            {
                case 1:
                    for (int index = 0; index < count; ++index)
                        this.cboK.Items.Add((float)this.mD.hHB[index + first].k1);
                    break;
                case 2:
                    this.cboD3.BeginUpdate();
                    this.cboD3.Items.Clear();
                    for (int index = 0; index < count; ++index)
                    {
                        this.cboD3.Items.Add(this.mD.hHB[index + first].d3);
                        this.cboK.Items.Add(this.mD.hHB[index + first].k1);
                    }
                    this.cboD3.EndUpdate();
                    break;
                case 3:
                    for (int index = 0; index < count; ++index)
                        this.cboK.Items.Add(this.mD.hHB[index + first].k);
                    break;
                case 4:
                    this.cboD3.BeginUpdate();
                    this.cboD3.Items.Clear();
                    for (int index = 0; index < count; ++index)
                    {
                        this.cboD3.Items.Add(this.mD.hHB[index + first].d3);
                        this.cboK.Items.Add(this.mD.hHB[index + first].k);
                    }
                    this.cboD3.EndUpdate();
                    break;
            }
            this.cboClick = 1;
            this.cboD.SelectedIndex = 0;
            this.cboEndUpdate();
        }

        /// <summary>
        /// Fills cboD and cboE (from e2) from a fixed 14-row window, hHB rows 8–21; the 1130, 1430,
        /// 2130, 3130 and 3410 states add the same 8 when they look the row up again. Types 1 and 2
        /// take k1 for cboK, types 3 and 4 take k, and types 2 and 4 also fill cboD3.
        /// </summary>
        private void load7808Data(int type)
        {
            int count = 14;
            this.cboBeginUpdate();
            for (int index = 0; index < count; ++index)
            {
                this.cboD.Items.Add((float)this.mD.hHB[index + 8].d);
                this.cboE.Items.Add((float)this.mD.hHB[index + 8].e2);
            }
            switch (type)
            {
                case 1:
                    for (int index = 0; index < count; ++index)
                        this.cboK.Items.Add((float)this.mD.hHB[index + 8].k1);
                    break;
                case 2:
                    this.cboD3.BeginUpdate();
                    this.cboD3.Items.Clear();
                    for (int index = 0; index < count; ++index)
                    {
                        this.cboD3.Items.Add((float)this.mD.hHB[index + 8].d3);
                        this.cboK.Items.Add((float)this.mD.hHB[index + 8].k1);
                    }
                    this.cboD3.EndUpdate();
                    break;
                case 3:
                    for (int index = 0; index < count; ++index)
                        this.cboK.Items.Add((float)this.mD.hHB[index + 8].k);
                    break;
                case 4:
                    this.cboD3.BeginUpdate();
                    this.cboD3.Items.Clear();
                    for (int index = 0; index < count; ++index)
                    {
                        this.cboD3.Items.Add((float)this.mD.hHB[index + 8].d3);
                        this.cboK.Items.Add((float)this.mD.hHB[index + 8].k);
                    }
                    this.cboD3.EndUpdate();
                    break;
            }
            this.cboClick = 1;
            this.cboD.SelectedIndex = 0;
            this.cboEndUpdate();
        }

        /// <summary>
        /// Runs whenever the name-list selection changes, including the position 0 that loadCboSN
        /// sets. It always records the position and recomputes state, but loads the tables only
        /// while canLoad is true.
        /// </summary>
        private void cboStName_selectedIndexChanged(object sender, EventArgs e)
        {
            this.toolTip.Active = true;
            this.sNState = this.cboStName.SelectedIndex;
            // Example: hState 3, cState 4 and position 1 give 3000 + 400 + 10 = 3410, which
            // loadBoltData maps to load7808Data(4).
            this.state = 1000 * this.hState + 100 * this.cState + 10 * this.sNState;
            if (!this.canLoad)
                return;
            this.loadBoltData();
        }

        /// <summary>
        /// Restores the last saved selection. Each saved state code is replayed through the handler
        /// that produces it, so the radio buttons, enabled combos, name list and tables end up as
        /// if the user had clicked. An unknown code falls back to head 1, configuration 1 and the
        /// first name.
        /// </summary>
        private void setType()
        {
            // Codes 1100, 2100 and 3100 need only a head click, because the head handler already
            // forces configuration 1 and name position 0; the later rButC1.Checked restates what
            // the handler set.
            switch (BoltSettings.Default.BoltState)
            {
                case 1100:
                    this.rButH1.Checked = true;
                    this.rButH1_click(this.rButH1, EventArgs.Empty);
                    this.rButC1.Checked = true;
                    break;
                case 1110:
                    this.mnuSt7796_1_click(this.mnuSt7796_1, EventArgs.Empty);
                    break;
                case 1120:
                    this.mnuSt7805_1_click(this.mnuSt7805_1, EventArgs.Empty);
                    break;
                case 1130:
                    this.mnuSt7808_1_click(this.mnuSt7808_1, EventArgs.Empty);
                    break;
                case 1140:
                    this.mnuSt15589_click(this.mnuSt15589, EventArgs.Empty);
                    break;
                case 1150:
                    this.mnuSt15591_1_click(this.mnuSt15591_1, EventArgs.Empty);
                    break;
                case 1200:
                    this.mnuSt7795_1_click(this.mnuSt7795_1, EventArgs.Empty);
                    break;
                case 1210:
                    this.mnuSt7811_1_click(this.mnuSt7811_1, EventArgs.Empty);
                    break;
                case 1220:
                    this.mnuSt15590_1_click(this.mnuSt15590_1, EventArgs.Empty);
                    break;
                case 1300:
                    this.mnuSt7817_1_click(this.mnuSt7817_1, EventArgs.Empty);
                    break;
                case 1400:
                    this.mnuSt7798_2_click(this.mnuSt7798_2, EventArgs.Empty);
                    break;
                case 1410:
                    this.mnuSt7796_2_click(this.mnuSt7796_2, EventArgs.Empty);
                    break;
                case 1420:
                    this.mnuSt7805_2_click(this.mnuSt7805_2, EventArgs.Empty);
                    break;
                case 1430:
                    this.mnuSt7808_2_click(this.mnuSt7808_2, EventArgs.Empty);
                    break;
                case 1500:
                    this.mnuSt7795_2_click(this.mnuSt7795_2, EventArgs.Empty);
                    break;
                case 1510:
                    this.mnuSt7811_2_click(this.mnuSt7811_2, EventArgs.Empty);
                    break;
                case 1600:
                    this.mnuSt7817_2_click(this.mnuSt7817_2, EventArgs.Empty);
                    break;
                case 2100:
                    this.rButH2.Checked = true;
                    this.rButH2_click(this.rButH2, EventArgs.Empty);
                    this.rButC1.Checked = true;
                    break;
                case 2110:
                    this.mnuSt7796_3_click(this.mnuSt7796_3, EventArgs.Empty);
                    break;
                case 2120:
                    this.mnuSt7805_3_click(this.mnuSt7805_3, EventArgs.Empty);
                    break;
                case 2130:
                    this.mnuSt7808_3_click(this.mnuSt7808_3, EventArgs.Empty);
                    break;
                case 2200:
                    this.mnuSt7795_3_click(this.mnuSt7795_3, EventArgs.Empty);
                    break;
                case 2210:
                    this.mnuSt7811_3_click(this.mnuSt7811_3, EventArgs.Empty);
                    break;
                case 3100:
                    this.rButH3.Checked = true;
                    this.rButH3_click(this.rButH3, EventArgs.Empty);
                    this.rButC1.Checked = true;
                    break;
                case 3110:
                    this.mnuSt7796_4_click(this.mnuSt7796_4, EventArgs.Empty);
                    break;
                case 3120:
                    this.mnuSt7805_4_click(this.mnuSt7805_4, EventArgs.Empty);
                    break;
                case 3130:
                    this.mnuSt7808_4_click(this.mnuSt7808_4, EventArgs.Empty);
                    break;
                case 3140:
                    this.mnuSt15591_2_click(this.mnuSt15591_2, EventArgs.Empty);
                    break;
                case 3200:
                    this.mnuSt7795_4_click(this.mnuSt7795_4, EventArgs.Empty);
                    break;
                case 3210:
                    this.mnuSt7811_4_click(this.mnuSt7811_4, EventArgs.Empty);
                    break;
                case 3220:
                    this.mnuSt15590_2_click(this.mnuSt15590_2, EventArgs.Empty);
                    break;
                case 3400:
                    this.mnuSt7796_5_click(this.mnuSt7796_5, EventArgs.Empty);
                    break;
                case 3410:
                    this.mnuSt7808_5_click(this.mnuSt7808_5, EventArgs.Empty);
                    break;
                case 3500:
                    this.mnuSt7795_5_click(this.mnuSt7795_5, EventArgs.Empty);
                    break;
                case 3510:
                    this.mnuSt7811_5_click(this.mnuSt7811_5, EventArgs.Empty);
                    break;
                default:
                    this.rButH1.Checked = true;
                    this.rButH1_click(this.rButH1, EventArgs.Empty);
                    this.rButC1.Checked = true;
                    break;
            }
            // A saved index is applied only when the combo has more items than the index, so a
            // list shorter than the saved one keeps the loader's row 0. With cboClick at 1, a
            // diameter change runs cboD's full cascade.
            this.cboClick = 1;
            if (this.cboD.Items.Count > BoltSettings.Default.BoltDiameterNumber)
                this.cboD.SelectedIndex = BoltSettings.Default.BoltDiameterNumber;
            // The value 7 lets cboL's handler run for the restored length, which reloads cboB and
            // rebuilds the designation. cboP's handler has no guard and rebuilds it again for the
            // restored pitch.
            this.cboClick = 7;
            if (this.cboL.Items.Count > BoltSettings.Default.BoltLengthNumber)
                this.cboL.SelectedIndex = BoltSettings.Default.BoltLengthNumber;
            if (this.cboP.Items.Count > BoltSettings.Default.BoltcStepNumber)
                this.cboP.SelectedIndex = BoltSettings.Default.BoltcStepNumber;
            if (this.cboB.Items.Count > BoltSettings.Default.BoltcLengthNumber)
                this.cboB.SelectedIndex = BoltSettings.Default.BoltcLengthNumber;
            // Back to 1, the value the loaders leave behind, before the designation checkbox is
            // restored.
            this.cboClick = 1;
            this.chBoxName.Checked = BoltSettings.Default.BoltNameBlock;
        }

        /// <summary>
        /// Applies the saved drawing options to the options tab. A representation code outside 1–4
        /// leaves the designer's choice, rButHead, checked. The saved scale index must lie within
        /// cboScale's 22 items.
        /// </summary>
        private void readAppINI()
        {
            switch (BoltSettings.Default.S_B_representation)
            {
                case 1:
                    this.rButMain.Checked = true;
                    break;
                case 2:
                    this.rButSide.Checked = true;
                    break;
                case 3:
                    this.rButTop.Checked = true;
                    break;
                case 4:
                    this.rButHead.Checked = true;
                    break;
            }
            this.cboScale.SelectedIndex = BoltSettings.Default.S_B_scale;
            this.chBoxDrawHL.Checked = BoltSettings.Default.S_B_drawInvisibleLine;
            this.chBoxDrawAxes.Checked = BoltSettings.Default.drawAxes;
            this.edtDashedL.DoubleValue = BoltSettings.Default.S_B_dashedLineDetail;
            this.edtDashDotL.DoubleValue = BoltSettings.Default.S_B_dashdotLineDetail;
            this.edtLW.DoubleValue = BoltSettings.Default.S_B_lineWidth;
            this.edtHLW.DoubleValue = BoltSettings.Default.S_B_invisibleLineWidth;
            this.edtStep.DoubleValue = BoltSettings.Default.S_B_stepAngle;
            this.edtAngle.DoubleValue = BoltSettings.Default.S_B_angle;
            // The checkboxes mean "set by hand" and the settings mean "automatic", hence the
            // negation. The editors are enabled only when the box is ticked, the same rule
            // OnAutoWidth and OnAutoDetail keep later.
            bool autoWidth = BoltSettings.Default.S_B_autoWidth;
            this.chBoxLineWidth.Checked = !autoWidth;
            ((Control)this.edtLW).Enabled = !autoWidth;
            ((Control)this.edtHLW).Enabled = !autoWidth;
            bool autoDetail = BoltSettings.Default.S_B_autoDetail;
            this.chBoxLen.Checked = !autoDetail;
            ((Control)this.edtDashedL).Enabled = !autoDetail;
            ((Control)this.edtDashDotL).Enabled = !autoDetail;
            this.btnScrewColor.ColorNumber = BoltSettings.Default.S_B_screwColor;
            this.btnAxesColor.ColorNumber = BoltSettings.Default.S_B_axesColor;
        }

        /// <summary>
        /// Writes every option and the current selection back to BoltSettings and saves them. Both
        /// closing buttons call it before CloseForm, and CreateObjects later reads line widths,
        /// dash lengths and colours from these settings rather than from the editors, so it has to
        /// run first.
        /// </summary>
        private void OnSaveINI()
        {
            BoltSettings.Default.S_B_autoWidth = !this.chBoxLineWidth.Checked;
            BoltSettings.Default.S_B_autoDetail = !this.chBoxLen.Checked;
            // The four view buttons share one group, so at most one of these tests is true and
            // their order does not matter. The codes (1 main, 2 side, 3 top, 4 head) are the ones
            // readAppINI maps back.
            if (this.rButMain.Checked)
                BoltSettings.Default.S_B_representation = 1;
            if (this.rButHead.Checked)
                BoltSettings.Default.S_B_representation = 4;
            if (this.rButSide.Checked)
                BoltSettings.Default.S_B_representation = 2;
            if (this.rButTop.Checked)
                BoltSettings.Default.S_B_representation = 3;
            BoltSettings.Default.drawAxes = this.chBoxDrawAxes.Checked;
            BoltSettings.Default.S_B_drawInvisibleLine = this.chBoxDrawHL.Checked;
            BoltSettings.Default.S_B_scale = this.cboScale.SelectedIndex;
            BoltSettings.Default.S_B_angle = this.edtAngle.DoubleValue;
            BoltSettings.Default.S_B_stepAngle = this.edtStep.DoubleValue;
            BoltSettings.Default.S_B_invisibleLineWidth = this.edtHLW.DoubleValue;
            BoltSettings.Default.S_B_lineWidth = this.edtLW.DoubleValue;
            BoltSettings.Default.S_B_screwColor = this.btnScrewColor.ColorNumber;
            BoltSettings.Default.S_B_axesColor = this.btnAxesColor.ColorNumber;
            BoltSettings.Default.S_B_dashedLineDetail = this.edtDashedL.DoubleValue;
            BoltSettings.Default.S_B_dashdotLineDetail = this.edtDashDotL.DoubleValue;
            // The full state including the name-position digit, for example 1410, which setType
            // replays through the matching menu handler the next time the form opens.
            BoltSettings.Default.BoltState = this.state;
            BoltSettings.Default.BoltDiameterNumber = this.cboD.SelectedIndex;
            BoltSettings.Default.BoltLengthNumber = this.cboL.SelectedIndex;
            BoltSettings.Default.BoltcLengthNumber = this.cboB.SelectedIndex;
            BoltSettings.Default.BoltcStepNumber = this.cboP.SelectedIndex;
            BoltSettings.Default.BoltNameBlock = this.chBoxName.Checked;
            BoltSettings.Default.Save();
        }

        /// <summary>
        /// Turns a scale entry of the form "a:b" into a / b: "1:2" gives 0.5 and "2:1" gives 2. A
        /// scale must be selected and its text must hold two numbers separated by ':', because both
        /// tokens are read without checks.
        /// </summary>
        private double returnScale()
        {
            double num = 1.0;
            Tokenizer tokenizer = new Tokenizer(this.cboScale.SelectedItem.ToString(), ":");
            string stringToTokenize1 = tokenizer.NextToken().Trim();
            double numberToDivideBy1 = Parser.ParseDouble(stringToTokenize1);
            double num1 = num * numberToDivideBy1;
            string stringToTokenize2 = tokenizer.NextToken().Trim();
            double numberToDivideBy2 = Parser.ParseDouble(stringToTokenize2);
            double num2 = num1 / numberToDivideBy2;
            return num2;
        }

        /// <summary>
        /// Rebuilds the name list for the current head and configuration. state is set here without
        /// the tens digit (head 3 with configuration 5 gives 3500), and the list holds only the
        /// name_ISO entries valid for that pair. An entry's position becomes sNState: in the 1100
        /// list, position 4 (name_ISO[6]) yields state 1140 and number_ISO[6] in nameBolt.
        /// </summary>
        private void loadCboSN()
        {
            this.cboStName.BeginUpdate();
            this.cboStName.Items.Clear();
            this.state = this.hState * 1000 + this.cState * 100;
            // Every head/configuration pair that rButCSetEnabled can enable has a case here: all
            // six configurations for head 1, configurations 1 and 2 for head 2, and 1, 2, 4 and 5
            // for head 3.
            switch (this.state)
            {
                case 1100:
                    this.cboStName.Items.Add(this.mD.name_ISO[0]);
                    this.cboStName.Items.Add(this.mD.name_ISO[1]);
                    this.cboStName.Items.Add(this.mD.name_ISO[3]);
                    this.cboStName.Items.Add(this.mD.name_ISO[4]);
                    this.cboStName.Items.Add(this.mD.name_ISO[6]);
                    this.cboStName.Items.Add(this.mD.name_ISO[7]);
                    break;
                case 1200:
                    this.cboStName.Items.Add(this.mD.name_ISO[2]);
                    this.cboStName.Items.Add(this.mD.name_ISO[5]);
                    this.cboStName.Items.Add(this.mD.name_ISO[8]);
                    break;
                case 1300:
                    this.cboStName.Items.Add(this.mD.name_ISO[9]);
                    break;
                case 1400:
                    this.cboStName.Items.Add(this.mD.name_ISO[0]);
                    this.cboStName.Items.Add(this.mD.name_ISO[1]);
                    this.cboStName.Items.Add(this.mD.name_ISO[3]);
                    this.cboStName.Items.Add(this.mD.name_ISO[4]);
                    break;
                case 1500:
                    this.cboStName.Items.Add(this.mD.name_ISO[2]);
                    this.cboStName.Items.Add(this.mD.name_ISO[5]);
                    break;
                case 1600:
                    this.cboStName.Items.Add(this.mD.name_ISO[9]);
                    break;
                case 2100:
                    this.cboStName.Items.Add(this.mD.name_ISO[0]);
                    this.cboStName.Items.Add(this.mD.name_ISO[1]);
                    this.cboStName.Items.Add(this.mD.name_ISO[3]);
                    this.cboStName.Items.Add(this.mD.name_ISO[4]);
                    break;
                case 2200:
                    this.cboStName.Items.Add(this.mD.name_ISO[2]);
                    this.cboStName.Items.Add(this.mD.name_ISO[5]);
                    break;
                case 3100:
                    this.cboStName.Items.Add(this.mD.name_ISO[0]);
                    this.cboStName.Items.Add(this.mD.name_ISO[1]);
                    this.cboStName.Items.Add(this.mD.name_ISO[3]);
                    this.cboStName.Items.Add(this.mD.name_ISO[4]);
                    this.cboStName.Items.Add(this.mD.name_ISO[7]);
                    break;
                case 3200:
                    this.cboStName.Items.Add(this.mD.name_ISO[2]);
                    this.cboStName.Items.Add(this.mD.name_ISO[5]);
                    this.cboStName.Items.Add(this.mD.name_ISO[8]);
                    break;
                case 3400:
                    this.cboStName.Items.Add(this.mD.name_ISO[1]);
                    this.cboStName.Items.Add(this.mD.name_ISO[4]);
                    break;
                case 3500:
                    this.cboStName.Items.Add(this.mD.name_ISO[2]);
                    this.cboStName.Items.Add(this.mD.name_ISO[5]);
                    break;
            }
            // Selecting position 0 raises cboStName's handler, which adds the digit 0 to state and
            // loads the tables unless canLoad is false.
            this.cboStName.SelectedIndex = 0;
            this.cboStName.EndUpdate();
        }

        /// <summary>
        /// Enables only the configuration buttons allowed for the chosen head. Disabled buttons
        /// cannot be clicked, which keeps state to the codes loadCboSN lists.
        /// </summary>
        private void rButCSetEnabled(bool c1, bool c2, bool c3, bool c4, bool c5, bool c6)
        {
            this.rButC1.Enabled = c1;
            this.rButC2.Enabled = c2;
            this.rButC3.Enabled = c3;
            this.rButC4.Enabled = c4;
            this.rButC5.Enabled = c5;
            this.rButC6.Enabled = c6;
        }

        /// <summary>
        /// Starts an update of the three combos that every loader fills, and empties them. Combos
        /// filled by only some loaders (cboD1, cboD3, cboH) are cleared inside those loaders, and
        /// cboEndUpdate must follow.
        /// </summary>
        private void cboBeginUpdate()
        {
            this.cboD.BeginUpdate();
            this.cboK.BeginUpdate();
            this.cboE.BeginUpdate();
            this.cboD.Items.Clear();
            this.cboK.Items.Clear();
            this.cboE.Items.Clear();
        }

        private void cboEndUpdate()
        {
            this.cboD.EndUpdate();
            this.cboK.EndUpdate();
            this.cboE.EndUpdate();
        }

        /// <summary>
        /// Enables the optional size combos for a configuration. The cascade handlers copy the
        /// shared row index only into enabled combos, and CreateObjects reads cboD1, cboD3, cboH
        /// and cboL2 only in the states whose configuration enables them.
        /// </summary>
        private void cboSetEnabled(bool d1, bool d3, bool h, bool l2)
        {
            this.cboD1.Enabled = d1;
            this.cboD3.Enabled = d3;
            this.cboH.Enabled = h;
            this.cboL2.Enabled = l2;
        }

        /// <summary>
        /// Fills the pitch list from row pos of hHB: pMax always, and pMin as a second entry only
        /// when second is true and the two differ. With pMax 1.75, pMin 1.25 and second true there
        /// are two entries. Equal values or second false leave one entry, so pitch index 1, which
        /// nameBolt writes into the name, cannot be chosen.
        /// </summary>
        private void loadCboP(int pos, bool second)
        {
            this.cboP.BeginUpdate();
            this.cboP.Items.Clear();
            this.cboP.Items.Add((float)this.mD.hHB[pos].pMax);
            if ((double)this.mD.hHB[pos].pMax != (double)this.mD.hHB[pos].pMin && second)
                this.cboP.Items.Add((float)this.mD.hHB[pos].pMin);
            // Selecting 0 raises cboP's unguarded handler, which rebuilds the designation for the
            // new pitch list.
            this.cboP.SelectedIndex = 0;
            this.cboP.EndUpdate();
        }

        /// <summary>
        /// Produces the single cboB entry from the row's b value and the chosen length l. If l is
        /// below b the entry is l itself; otherwise it is b, plus 6 from a length of 130, plus
        /// another 13 from 220. With b = 30: l = 20 gives 20, l = 100 gives 30, l = 150 gives 36
        /// and l = 240 gives 49.
        /// </summary>
        private void loadCboB(float b, float l)
        {
            this.cboB.BeginUpdate();
            this.cboB.Items.Clear();
            float a = b;
            if ((double)l < (double)b)
            {
                a = l;
            }
            else
            {
                if ((double)l >= 130.0)
                    a += 6f;
                if ((double)l >= 220.0)
                    a += 13f;
            }
            this.cboB.Items.Add((float)a);
            this.cboB.SelectedIndex = 0;
            this.cboB.EndUpdate();
        }

        /// <summary>
        /// Copies the length list of hBCL row pos into cboL unchanged; used only for state 1140,
        /// whose cboD index maps straight to this row.
        /// </summary>
        private void loadCboLHBCL(int pos)
        {
            this.cboL.BeginUpdate();
            this.cboL.Items.Clear();
            int count = this.mD.hBCL[pos].list.Count;
            for (int index = 0; index < count; ++index)
                this.cboL.Items.Add(this.mD.hBCL[pos].list[index]);
            this.cboL.SelectedIndex = 0;
            this.cboL.EndUpdate();
        }

        /// <summary>
        /// Fills cboL from the length list of hHB row pos; type 1 copies the whole list. Type 2
        /// also fills cboL2: leading lengths smaller than the row's l_2 are skipped, and each kept
        /// length goes to cboL while its value minus dL goes to cboL2 at the same index, so the two
        /// lists stay parallel.
        /// </summary>
        private void loadCboLHHB(int type, int pos)
        {
            this.cboL.BeginUpdate();
            this.cboL.Items.Clear();
            int count = this.mD.hHB[pos].list.Count;
            if (type == 1)
            {
                for (int index = 0; index < count; ++index)
                    this.cboL.Items.Add(this.mD.hHB[pos].list[index]);
            }
            else
            {
                int first = 0;
                this.cboL2.BeginUpdate();
                this.cboL2.Items.Clear();
                float list;
                // Example: lengths 20, 25, 30, 35 with l_2 = 28 give first = 2, cboL holding 30
                // and 35, and cboL2 holding 30 − dL and 35 − dL. The scan has no upper bound, so
                // the row must have at least one length not below l_2.
                for (list = (float)this.mD.hHB[pos].list[first]; (double)this.mD.hHB[pos].l_2 > (double)list; list = (float)this.mD.hHB[pos].list[first])
                    ++first;
                for (int index2 = first; index2 < count; ++index2)
                {
                    list = (float)this.mD.hHB[pos].list[index2];
                    this.cboL.Items.Add(this.mD.hHB[pos].list[index2]);
                    this.cboL2.Items.Add((float)((double)list - (double)this.mD.hHB[pos].dL));
                    this.cboL2.SelectedIndex = 0;
                    this.cboL2.EndUpdate();
                }
            }
            this.cboL.SelectedIndex = 0;
            this.cboL.EndUpdate();
        }

        /// <summary>
        /// Fills cboD, cboK and cboE (from e1) from hHB rows 7–21, or rows 9–21 with hC. The 1100,
        /// 1400, 2100 and 3100 states use the wide range and 1140 the narrow one, and the later
        /// lookups add 7 or 9 to the cboD index to match. Type 2 also fills cboD3.
        /// </summary>
        private void load7798_15589Data(int type, bool hC)
        {
            int count = 15;
            int first = 7;
            if (hC)
            {
                count = 13;
                first = 9;
            }
            this.cboBeginUpdate();
            for (int index = 0; index < count; ++index)
            {
                this.cboD.Items.Add(this.mD.hHB[index + first].d);
                this.cboK.Items.Add(this.mD.hHB[index + first].k);
                this.cboE.Items.Add(this.mD.hHB[index + first].e1);
            }
            if (type == 2)
            {
                this.cboD3.BeginUpdate();
                this.cboD3.Items.Clear();
                for (int index = 0; index < count; ++index)
                    this.cboD3.Items.Add((float)this.mD.hHB[index + first].d3);
                this.cboD3.EndUpdate();
            }
            this.cboClick = 1;
            this.cboD.SelectedIndex = 0;
            this.cboEndUpdate();
        }

        /// <summary>
        /// Fills cboD, cboK and cboE (from e) from hHB rows 0–21 for type 1 (22 entries) or rows
        /// 5–21 otherwise (17 entries). State 1120 looks rows up without an offset, while 1420,
        /// 2120 and 3120 add 5. Only type 2 fills cboD3.
        /// </summary>
        private void load7805Data(int type)
        {
            int first = 0;
            if (type != 1)
                first = 5;
            this.cboBeginUpdate();
            for (int index = first; index < 22; ++index)
            {
                this.cboD.Items.Add((float)this.mD.hHB[index].d);
                this.cboK.Items.Add((float)this.mD.hHB[index].k);
                this.cboE.Items.Add((float)this.mD.hHB[index].e);
            }
            if (type == 2)
            {
                this.cboD3.BeginUpdate();
                this.cboD3.Items.Clear();
                for (int index = first; index < 22; ++index)
                    this.cboD3.Items.Add((float)this.mD.hHB[index].d3);
                this.cboD3.EndUpdate();
            }
            this.cboClick = 1;
            this.cboD.SelectedIndex = 0;
            this.cboEndUpdate();
        }

        /// <summary>
        /// Menu entry for state 1500. It follows the same sequence as mnuSt7795_1_click but ends on
        /// configuration 5, so cboD1, cboD3, cboH and cboL2 are all enabled before the single load.
        /// </summary>
        private void mnuSt7795_2_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC5.Checked = true;
            this.canLoad = true;
            this.rButC5_click(sender, e);
        }

        /// <summary>
        /// Menu entry for state 2200: head 2, configuration 2, first name, loaded once after
        /// canLoad is restored.
        /// </summary>
        private void mnuSt7795_3_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH2.Checked = true;
            this.rButH2_click(sender, e);
            this.rButC2.Checked = true;
            this.canLoad = true;
            this.rButC2_click(sender, e);
        }

        /// <summary>
        /// Menu entry for state 3200: head 3, configuration 2, first name.
        /// </summary>
        private void mnuSt7795_4_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH3.Checked = true;
            this.rButH3_click(sender, e);
            this.rButC2.Checked = true;
            this.canLoad = true;
            this.rButC2_click(sender, e);
        }

        /// <summary>
        /// Menu entry for state 3500: head 3, configuration 5, first name.
        /// </summary>
        private void mnuSt7795_5_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH3.Checked = true;
            this.rButH3_click(sender, e);
            this.rButC5.Checked = true;
            this.canLoad = true;
            this.rButC5_click(sender, e);
        }

        /// <summary>
        /// Configuration 1 disables all optional combos, so the cascade moves only cboD, cboK and
        /// cboE; the guard ignores a repeated click. loadCboSN then rebuilds the names and, through
        /// cboStName, the tables.
        /// </summary>
        private void rButC1_click(object sender, EventArgs e)
        {
            if (this.cState != 1)
            {
                this.cState = 1;
                this.cboSetEnabled(false, false, false, false);
                this.loadCboSN();
            }
        }

        /// <summary>
        /// Configuration 2 enables cboD1 and cboH, the two values CreateObjects reads for the 12x0,
        /// 22x0 and 32x0 states.
        /// </summary>
        private void rButC2_click(object sender, EventArgs e)
        {
            if (this.cState != 2)
            {
                this.cState = 2;
                this.cboSetEnabled(true, false, true, false);
                this.loadCboSN();
            }
        }

        /// <summary>
        /// Configuration 3 enables only cboD1, which CreateObjects reads for state 1300.
        /// </summary>
        private void rButC3_click(object sender, EventArgs e)
        {
            if (this.cState != 3)
            {
                this.cState = 3;
                this.cboSetEnabled(true, false, false, false);
                this.loadCboSN();
            }
        }

        /// <summary>
        /// Configuration 4 enables cboD3 and cboL2, read for the 14x0 states and for 3400 and 3410.
        /// </summary>
        private void rButC4_click(object sender, EventArgs e)
        {
            if (this.cState != 4)
            {
                this.cState = 4;
                this.cboSetEnabled(false, true, false, true);
                this.loadCboSN();
            }
        }

        /// <summary>
        /// Configuration 5 enables all four optional combos, read for the 15x0 and 35x0 states.
        /// </summary>
        private void rButC5_click(object sender, EventArgs e)
        {
            if (this.cState != 5)
            {
                this.cState = 5;
                this.cboSetEnabled(true, true, true, true);
                this.loadCboSN();
            }
        }

        /// <summary>
        /// Configuration 6 enables cboD1, cboD3 and cboL2, read for state 1600.
        /// </summary>
        private void rButC6_click(object sender, EventArgs e)
        {
            if (this.cState != 6)
            {
                this.cState = 6;
                this.cboSetEnabled(true, true, false, true);
                this.loadCboSN();
            }
        }

        /// <summary>
        /// Menu entry for state 1110. canLoad is restored only after rButC1_click, so loadCboSN's
        /// position 0 loads nothing, and the final switch to position 1 raises cboStName's handler
        /// once, with canLoad true. If the list already showed position 1, the index does not
        /// change and nothing reloads.
        /// </summary>
        private void mnuSt7796_1_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC1.Checked = true;
            this.rButC1_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 1;
        }

        /// <summary>
        /// Menu entry for state 1410: position 1 of the head 1, configuration 4 list, loaded once
        /// as in mnuSt7796_1_click.
        /// </summary>
        private void mnuSt7796_2_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC4.Checked = true;
            this.rButC4_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 1;
        }

        /// <summary>
        /// Menu entry for state 2110: position 1 of the head 2, configuration 1 list.
        /// </summary>
        private void mnuSt7796_3_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH2.Checked = true;
            this.rButH2_click(sender, e);
            this.rButC1.Checked = true;
            this.rButC1_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 1;
        }

        /// <summary>
        /// Menu entry for state 3110: position 1 of the head 3, configuration 1 list.
        /// </summary>
        private void mnuSt7796_4_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH3.Checked = true;
            this.rButH3_click(sender, e);
            this.rButC1.Checked = true;
            this.rButC1_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 1;
        }

        /// <summary>
        /// Menu entry for state 3400. Unlike its neighbours it keeps name position 0, so canLoad is
        /// restored before rButC4_click and loadCboSN's own position 0 does the load.
        /// </summary>
        private void mnuSt7796_5_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH3.Checked = true;
            this.rButH3_click(sender, e);
            this.rButC4.Checked = true;
            this.canLoad = true;
            this.rButC4_click(sender, e);
        }

        /// <summary>
        /// Menu entry for state 1100; the load happens on the position 0 that rButC1_click's
        /// loadCboSN selects after canLoad is restored.
        /// </summary>
        private void mnuSt7798_1_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC1.Checked = true;
            this.canLoad = true;
            this.rButC1_click(sender, e);
        }

        /// <summary>
        /// Menu entry for state 1400: head 1, configuration 4, position 0.
        /// </summary>
        private void mnuSt7798_2_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC4.Checked = true;
            this.canLoad = true;
            this.rButC4_click(sender, e);
        }

        /// <summary>
        /// Menu entry for state 2100: head 2, configuration 1, position 0.
        /// </summary>
        private void mnuSt7798_3_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH2.Checked = true;
            this.rButH2_click(sender, e);
            this.rButC1.Checked = true;
            this.canLoad = true;
            this.rButC1_click(sender, e);
        }

        /// <summary>
        /// Menu entry for state 3100: head 3, configuration 1, position 0.
        /// </summary>
        private void mnuSt7798_4_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH3.Checked = true;
            this.rButH3_click(sender, e);
            this.rButC1.Checked = true;
            this.canLoad = true;
            this.rButC1_click(sender, e);
        }

        /// <summary>
        /// Menu entry for state 1120: position 2 of the 1100 list (name_ISO[3]).
        /// </summary>
        private void mnuSt7805_1_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC1.Checked = true;
            this.rButC1_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 2;
        }

        /// <summary>
        /// Menu entry for state 1420: position 2 of the 1400 list.
        /// </summary>
        private void mnuSt7805_2_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC4.Checked = true;
            this.rButC4_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 2;
        }

        /// <summary>
        /// Menu entry for state 2120: position 2 of the 2100 list.
        /// </summary>
        private void mnuSt7805_3_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH2.Checked = true;
            this.rButH2_click(sender, e);
            this.rButC1.Checked = true;
            this.rButC1_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 2;
        }

        /// <summary>
        /// Menu entry for state 3120: position 2 of the 3100 list.
        /// </summary>
        private void mnuSt7805_4_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH3.Checked = true;
            this.rButH3_click(sender, e);
            this.rButC1.Checked = true;
            this.rButC1_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 2;
        }

        /// <summary>
        /// Menu entry for state 1130: position 3 of the 1100 list (name_ISO[4]).
        /// </summary>
        private void mnuSt7808_1_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC1.Checked = true;
            this.rButC1_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 3;
        }

        /// <summary>
        /// Menu entry for state 1430: position 3 of the 1400 list.
        /// </summary>
        private void mnuSt7808_2_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC4.Checked = true;
            this.rButC4_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 3;
        }

        /// <summary>
        /// Menu entry for state 2130: position 3 of the 2100 list.
        /// </summary>
        private void mnuSt7808_3_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH2.Checked = true;
            this.rButH2_click(sender, e);
            this.rButC1.Checked = true;
            this.rButC1_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 3;
        }

        /// <summary>
        /// Menu entry for state 3130: position 3 of the 3100 list.
        /// </summary>
        private void mnuSt7808_4_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH3.Checked = true;
            this.rButH3_click(sender, e);
            this.rButC1.Checked = true;
            this.rButC1_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 3;
        }

        /// <summary>
        /// Menu entry for state 3410. The 3400 list holds only name_ISO[1] and name_ISO[4], so
        /// position 1 is the second of them.
        /// </summary>
        private void mnuSt7808_5_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH3.Checked = true;
            this.rButH3_click(sender, e);
            this.rButC4.Checked = true;
            this.rButC4_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 1;
        }

        /// <summary>
        /// Menu entry for state 1210: position 1 of the 1200 list (name_ISO[5]).
        /// </summary>
        private void mnuSt7811_1_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC2.Checked = true;
            this.rButC2_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 1;
        }

        /// <summary>
        /// Menu entry for state 1510: position 1 of the two-entry 1500 list.
        /// </summary>
        private void mnuSt7811_2_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC5.Checked = true;
            this.rButC5_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 1;
        }

        /// <summary>
        /// Menu entry for state 2210: position 1 of the 2200 list.
        /// </summary>
        private void mnuSt7811_3_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH2.Checked = true;
            this.rButH2_click(sender, e);
            this.rButC2.Checked = true;
            this.rButC2_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 1;
        }

        /// <summary>
        /// Menu entry for state 3210: position 1 of the 3200 list.
        /// </summary>
        private void mnuSt7811_4_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH3.Checked = true;
            this.rButH3_click(sender, e);
            this.rButC2.Checked = true;
            this.rButC2_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 1;
        }

        /// <summary>
        /// Menu entry for state 3510: position 1 of the 3500 list.
        /// </summary>
        private void mnuSt7811_5_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH3.Checked = true;
            this.rButH3_click(sender, e);
            this.rButC5.Checked = true;
            this.rButC5_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 1;
        }

        /// <summary>
        /// Menu entry for state 1300, whose list has a single entry; it loads on rButC3_click's
        /// position 0.
        /// </summary>
        private void mnuSt7817_1_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC3.Checked = true;
            this.canLoad = true;
            this.rButC3_click(sender, e);
        }

        /// <summary>
        /// Menu entry for state 1600, also a single-entry list, loaded on rButC6_click's position
        /// 0.
        /// </summary>
        private void mnuSt7817_2_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC6.Checked = true;
            this.canLoad = true;
            this.rButC6_click(sender, e);
        }

        /// <summary>
        /// Menu entry for state 1140: position 4 of the 1100 list (name_ISO[6]), which loads the
        /// narrowed hHB range.
        /// </summary>
        private void mnuSt15589_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC1.Checked = true;
            this.rButC1_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 4;
        }

        /// <summary>
        /// Menu entry for state 1220: position 2 of the 1200 list (name_ISO[8]).
        /// </summary>
        private void mnuSt15590_1_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC2.Checked = true;
            this.rButC2_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 2;
        }

        /// <summary>
        /// Menu entry for state 3220: position 2 of the 3200 list.
        /// </summary>
        private void mnuSt15590_2_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH3.Checked = true;
            this.rButH3_click(sender, e);
            this.rButC2.Checked = true;
            this.rButC2_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 2;
        }

        /// <summary>
        /// Menu entry for state 1150: position 5, the last of the 1100 list (name_ISO[7]).
        /// </summary>
        private void mnuSt15591_1_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH1.Checked = true;
            this.rButH1_click(sender, e);
            this.rButC1.Checked = true;
            this.rButC1_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 5;
        }

        /// <summary>
        /// Menu entry for state 3140: position 4, the last of the five-entry 3100 list
        /// (name_ISO[7]).
        /// </summary>
        private void mnuSt15591_2_click(object sender, EventArgs e)
        {
            this.canLoad = false;
            this.rButH3.Checked = true;
            this.rButH3_click(sender, e);
            this.rButC1.Checked = true;
            this.rButC1_click(sender, e);
            this.canLoad = true;
            this.cboStName.SelectedIndex = 4;
        }

        /// <summary>
        /// Fills cboL from the length list of hHGNB row pos. Type 2 adds every length minus dL to
        /// cboL2 at the same index; unlike loadCboLHHB there is no l_2 cut-off, so cboL2 always has
        /// as many entries as cboL.
        /// </summary>
        private void loadCboLHHGNB(int type, int pos)
        {
            this.cboL.BeginUpdate();
            this.cboL.Items.Clear();
            int count = this.mD.hHGNB[pos].list.Count;
            for (int index = 0; index < count; ++index)
                this.cboL.Items.Add(this.mD.hHGNB[pos].list[index]);
            if (type == 2)
            {
                this.cboL2.BeginUpdate();
                this.cboL2.Items.Clear();
                for (int index = 0; index < count; ++index)
                {
                    float list = (float)this.mD.hHGNB[pos].list[index];
                    this.cboL2.Items.Add((float)((double)list - (double)this.mD.hHGNB[pos].dL));
                    this.cboL2.SelectedIndex = 0;
                    this.cboL2.EndUpdate();
                }
            }
            this.cboL.SelectedIndex = 0;
            this.cboL.EndUpdate();
        }

        /// <summary>
        /// Same logic as loadCboLHHB, reading hHNB; used for 1300 (type 1) and 1600 (type 2).
        /// </summary>
        private void loadCboLHHNB(int type, int pos)
        {
            this.cboL.BeginUpdate();
            this.cboL.Items.Clear();
            int count = this.mD.hHNB[pos].list.Count;
            if (type == 1)
            {
                for (int index = 0; index < count; ++index)
                    this.cboL.Items.Add(this.mD.hHNB[pos].list[index]);
            }
            else
            {
                int first = 0;
                this.cboL2.BeginUpdate();
                this.cboL2.Items.Clear();
                float list;
                for (list = (float)this.mD.hHNB[pos].list[first]; (double)this.mD.hHNB[pos].l_2 > (double)list; list = (float)this.mD.hHNB[pos].list[first])
                    ++first;
                for (int index2 = first; index2 < count; ++index2)
                {
                    list = (float)this.mD.hHNB[pos].list[index2];
                    this.cboL.Items.Add(this.mD.hHNB[pos].list[index2]);
                    this.cboL2.Items.Add((float)((double)list - (double)this.mD.hHNB[pos].dL));
                    this.cboL2.SelectedIndex = 0;
                    this.cboL2.EndUpdate();
                }
            }
            this.cboL.SelectedIndex = 0;
            this.cboL.EndUpdate();
        }

        /// <summary>
        /// Reloads cboL, and cboL2 for the type-2 states, for the table row under the cboD index.
        /// The offset added is the first row the loader used: 7 for 1100, 8 for 1110 and 1130, 14
        /// for 1150, 5 for 1420 and none for 1120.
        /// </summary>
        private void loadCboL()
        {
            int selectedIndex = this.cboD.SelectedIndex;
            switch (this.state)
            {
                case 1100:
                case 2100:
                case 3100:
                    this.loadCboLHHB(1, selectedIndex + 7);
                    break;
                case 1400:
                    this.loadCboLHHB(2, selectedIndex + 7);
                    break;
                case 1140:
                    this.loadCboLHBCL(selectedIndex);
                    break;
                case 1150:
                case 3140:
                    this.loadCboLHHB(1, selectedIndex + 14);
                    break;
                case 1110:
                case 2110:
                case 3110:
                    this.loadCboLHHB(1, selectedIndex + 8);
                    break;
                case 1410:
                case 3400:
                    this.loadCboLHHB(2, selectedIndex + 8);
                    break;
                case 1130:
                case 2130:
                case 3130:
                    this.loadCboLHHB(1, selectedIndex + 8);
                    break;
                case 1430:
                case 3410:
                    this.loadCboLHHB(2, selectedIndex + 8);
                    break;
                case 1200:
                case 1210:
                case 2200:
                case 2210:
                case 3200:
                case 3210:
                    this.loadCboLHHGNB(1, selectedIndex);
                    break;
                case 1500:
                case 1510:
                case 3500:
                case 3510:
                    this.loadCboLHHGNB(2, selectedIndex);
                    break;
                case 1220:
                case 3220:
                    this.loadCboLHHGNB(1, selectedIndex + 7);
                    break;
                case 1120:
                    this.loadCboLHHB(1, selectedIndex);
                    break;
                case 1420:
                    this.loadCboLHHB(2, selectedIndex + 5);
                    break;
                case 2120:
                case 3120:
                    this.loadCboLHHB(1, selectedIndex + 5);
                    break;
                case 1300:
                    this.loadCboLHHNB(1, selectedIndex);
                    break;
                case 1600:
                    this.loadCboLHHNB(2, selectedIndex);
                    break;
            }
        }

        /// <summary>
        /// Reloads the pitch list for the row under the cboD index, offset as in loadCboL. A second
        /// pitch is offered except in 1140, 1150, 1220, 3140 and 3220, the states whose loaders use
        /// the narrowed hC range.
        /// </summary>
        private void loadCboP()
        {
            int selectedIndex = this.cboD.SelectedIndex;
            switch (this.state)
            {
                case 1100:
                case 1200:
                case 1210:
                case 1300:
                case 1400:
                case 1500:
                case 1510:
                case 1600:
                case 2100:
                case 2200:
                case 2210:
                case 3100:
                case 3200:
                case 3210:
                case 3500:
                case 3510:
                    this.loadCboP(selectedIndex + 7, true);
                    break;
                case 1110:
                case 1130:
                case 1410:
                case 1430:
                case 2110:
                case 2130:
                case 3110:
                case 3130:
                case 3400:
                case 3410:
                    this.loadCboP(selectedIndex + 8, true);
                    break;
                case 1120:
                    this.loadCboP(selectedIndex, true);
                    break;
                case 1140:
                    this.loadCboP(selectedIndex + 9, false);
                    break;
                case 1150:
                case 3140:
                    this.loadCboP(selectedIndex + 14, false);
                    break;
                case 1220:
                    this.loadCboP(selectedIndex + 14, false);
                    break;
                case 1420:
                    this.loadCboP(selectedIndex + 5, true);
                    break;
                case 2120:
                case 3120:
                    this.loadCboP(selectedIndex + 5, true);
                    break;
                case 3220:
                    this.loadCboP(selectedIndex + 14, false);
                    break;
            }
        }

        /// <summary>
        /// cboClick records which combo the user is driving (cbo_enter). Only that combo's handler
        /// reacts, so the cross-updates below do not bounce back. It is set to 7 while L and P reload
        /// so the cboL handler does run, and then it is restored.
        /// </summary>
        private void cbo_enter(object sender, EventArgs e)
        {
            ComboBox[] cbo = { this.cboD, this.cboK, this.cboE, this.cboD1, this.cboD3, this.cboH, this.cboL, this.cboL2 };
            // A sender not in the array gives IndexOf −1 and so 0, a value no handler waits for;
            // only these eight combos have this handler on Enter.
            this.cboClick = System.Array.IndexOf(cbo, sender) + 1;
        }

        /// <summary>
        /// Runs when cboClick is 1, which covers the user's own pick and the row 0 that every
        /// loader sets. It copies the index to cboK, cboE and the enabled optional combos, whose
        /// handlers stay quiet because they wait for other cboClick values, and then reloads
        /// lengths and pitch.
        /// </summary>
        private void cboD_selectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboClick != 1)
                return;
            int selectedIndex = this.cboD.SelectedIndex;
            this.cboK.SelectedIndex = selectedIndex;
            this.cboE.SelectedIndex = selectedIndex;
            if (this.cboD1.Enabled)
                this.cboD1.SelectedIndex = selectedIndex;
            if (this.cboD3.Enabled)
                this.cboD3.SelectedIndex = selectedIndex;
            if (this.cboH.Enabled)
                this.cboH.SelectedIndex = selectedIndex;
            this.cboClick = 7;
            this.loadCboL();
            this.loadCboP();
            this.cboClick = 1;
        }

        /// <summary>
        /// Recomputes cboB from the b column of the row under the cboD index and from the selected
        /// length, with the same offsets as loadCboP. The local b holds the length and is passed as
        /// loadCboB's l parameter.
        /// </summary>
        private void loadCboB()
        {
            int selectedIndex = this.cboD.SelectedIndex;
            // The length is parsed from cboL's text, so cboL must have a selection.
            float b = float.Parse(this.cboL.SelectedItem.ToString());
            switch (this.state)
            {
                case 1100:
                case 1200:
                case 1210:
                case 1400:
                case 1500:
                case 1510:
                case 2100:
                case 2200:
                case 2210:
                case 3100:
                case 3200:
                case 3210:
                case 3500:
                case 3510:
                    this.loadCboB(this.mD.hHB[selectedIndex + 7].b, b);
                    break;
                case 1110:
                case 1130:
                case 1410:
                case 1430:
                case 2110:
                case 2130:
                case 3110:
                case 3130:
                case 3400:
                case 3410:
                    this.loadCboB(this.mD.hHB[selectedIndex + 8].b, b);
                    break;
                case 1120:
                    this.loadCboB(this.mD.hHB[selectedIndex].b, b);
                    break;
                case 1140:
                    this.loadCboB(this.mD.hHB[selectedIndex + 9].b, b);
                    break;
                case 1150:
                case 3140:
                    this.loadCboB(this.mD.hHB[selectedIndex + 14].b, b);
                    break;
                case 1220:
                    this.loadCboB(this.mD.hHB[selectedIndex + 14].b, b);
                    break;
                case 1420:
                    this.loadCboB(this.mD.hHB[selectedIndex + 5].b, b);
                    break;
                case 1300:
                    this.loadCboB((float)selectedIndex, b);
                    break;
                case 1600:
                    this.loadCboB((float)selectedIndex, b);
                    break;
                case 2120:
                case 3120:
                    this.loadCboB(this.mD.hHB[selectedIndex + 5].b, b);
                    break;
                case 3220:
                    this.loadCboB(this.mD.hHB[selectedIndex + 14].b, b);
                    break;
            }
        }

        /// <summary>
        /// Writes a whole value without decimals and keeps the fraction otherwise: 12f gives "12"
        /// and 1.25f gives "1.25".
        /// </summary>
        private string convertFloatToString(float value)
        {
            return (((int)value) < value ? value.ToString() : string.Format("{0}", (int)value));
        }

        /// <summary>
        /// Builds the designation in lblCuCh from the selected diameter, optional pitch and length,
        /// a prefix chosen by head and configuration, and a number_ISO suffix chosen by state. For
        /// 1100 with diameter 12 and length 60 it is BOLT_M_S + "12" + " - 6g X 60" +
        /// number_ISO[0]. cboP can still be empty while loadCboL runs; the pitch part then stays
        /// empty until loadCboP's selection rebuilds the name.
        /// </summary>
        private void nameBolt()
        {
            string pitch = string.Empty;
            string diameter = this.convertFloatToString(float.Parse(this.cboD.SelectedItem.ToString()));
            string length = " - 6g X " + this.convertFloatToString(float.Parse(this.cboL.SelectedItem.ToString()));
            // Only the second pitch, pMin from loadCboP, is written into the name, as " X 1.25"
            // for 1.25; the first entry is left out.
            if (this.cboP.SelectedIndex == 1)
            {
                float swichVal = float.Parse(this.cboP.SelectedItem.ToString());
                pitch = " X " + this.convertFloatToString(swichVal);
            }
            switch (this.state)
            {
                case 1100:
                    this.nBolt = this.BOLT_M_S + diameter + pitch + length + this.mD.number_ISO[0];
                    break;
                case 1400:
                    this.nBolt = this.BOLT_2M_S + diameter + pitch + length + this.mD.number_ISO[0];
                    break;
                case 2100:
                    this.nBolt = this.BOLT_3M_S + diameter + pitch + length + this.mD.number_ISO[0];
                    break;
                case 3100:
                    this.nBolt = this.BOLT_4M_S + diameter + pitch + length + this.mD.number_ISO[0];
                    break;
                case 1110:
                    this.nBolt = this.BOLT_M_S + diameter + pitch + length + this.mD.number_ISO[1];
                    break;
                case 1410:
                    this.nBolt = this.BOLT_2M_S + diameter + pitch + length + this.mD.number_ISO[1];
                    break;
                case 2110:
                    this.nBolt = this.BOLT_3M_S + diameter + pitch + length + this.mD.number_ISO[1];
                    break;
                case 3110:
                    this.nBolt = this.BOLT_4M_S + diameter + pitch + length + this.mD.number_ISO[1];
                    break;
                case 3400:
                    this.nBolt = this.BOLT_5M_S + diameter + pitch + length + this.mD.number_ISO[1];
                    break;
                case 1200:
                    this.nBolt = this.BOLT_M_S + diameter + pitch + length + this.mD.number_ISO[2];
                    break;
                case 1500:
                    this.nBolt = this.BOLT_2M_S + diameter + pitch + length + this.mD.number_ISO[2];
                    break;
                case 2200:
                    this.nBolt = this.BOLT_3M_S + diameter + pitch + length + this.mD.number_ISO[2];
                    break;
                case 3200:
                    this.nBolt = this.BOLT_4M_S + diameter + pitch + length + this.mD.number_ISO[2];
                    break;
                case 3500:
                    this.nBolt = this.BOLT_5M_S + diameter + pitch + length + this.mD.number_ISO[2];
                    break;
                case 1120:
                    this.nBolt = this.BOLT_M_S + diameter + pitch + length + this.mD.number_ISO[3];
                    break;
                case 1420:
                    this.nBolt = this.BOLT_2M_S + diameter + pitch + length + this.mD.number_ISO[3];
                    break;
                case 2120:
                    this.nBolt = this.BOLT_3M_S + diameter + pitch + length + this.mD.number_ISO[3];
                    break;
                case 3120:
                    this.nBolt = this.BOLT_4M_S + diameter + pitch + length + this.mD.number_ISO[3];
                    break;
                case 1130:
                    this.nBolt = this.BOLT_M_S + diameter + pitch + length + this.mD.number_ISO[4];
                    break;
                case 1430:
                    this.nBolt = this.BOLT_2M_S + diameter + pitch + length + this.mD.number_ISO[4];
                    break;
                case 2130:
                    this.nBolt = this.BOLT_3M_S + diameter + pitch + length + this.mD.number_ISO[4];
                    break;
                case 3130:
                    this.nBolt = this.BOLT_4M_S + diameter + pitch + length + this.mD.number_ISO[4];
                    break;
                case 3410:
                    this.nBolt = this.BOLT_5M_S + diameter + pitch + length + this.mD.number_ISO[4];
                    break;
                case 1210:
                    this.nBolt = this.BOLT_M_S + diameter + pitch + length + this.mD.number_ISO[5];
                    break;
                case 1510:
                    this.nBolt = this.BOLT_2M_S + diameter + pitch + length + this.mD.number_ISO[5];
                    break;
                case 2210:
                    this.nBolt = this.BOLT_3M_S + diameter + pitch + length + this.mD.number_ISO[5];
                    break;
                case 3210:
                    this.nBolt = this.BOLT_4M_S + diameter + pitch + length + this.mD.number_ISO[5];
                    break;
                case 3510:
                    this.nBolt = this.BOLT_5M_S + diameter + pitch + length + this.mD.number_ISO[5];
                    break;
                case 1140:
                    this.nBolt = this.BOLT_M_S + diameter + pitch + length + this.mD.number_ISO[6];
                    break;
                case 1150:
                    this.nBolt = this.BOLT_M_S + diameter + pitch + length + this.mD.number_ISO[7];
                    break;
                case 3140:
                    this.nBolt = this.BOLT_2M_S + diameter + pitch + length + this.mD.number_ISO[7];
                    break;
                case 1220:
                    this.nBolt = this.BOLT_M_S + diameter + pitch + length + this.mD.number_ISO[8];
                    break;
                case 3220:
                    this.nBolt = this.BOLT_2M_S + diameter + pitch + length + this.mD.number_ISO[8];
                    break;
                case 1300:
                    this.nBolt = this.BOLT_M_S + diameter + pitch + length + this.mD.number_ISO[9];
                    break;
                case 1600:
                    this.nBolt = this.BOLT_2M_S + diameter + pitch + length + this.mD.number_ISO[9];
                    break;
            }
            this.lblCuCh.Text = this.nBolt;
        }

        /// <summary>
        /// This reacts only while cboClick is 7, which covers the user's own pick, the cascade from
        /// d-like combos and the restore in setType.
        /// </summary>
        private void cboL_selectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboClick != 7)
                return;
            int selectedIndex = this.cboL.SelectedIndex;
            // When enabled, cboL2 is parallel to cboL (same index, length minus dL), so it follows
            // the same index.
            if (this.cboL2.Enabled)
                this.cboL2.SelectedIndex = selectedIndex;
            this.loadCboB();
            this.nameBolt();
        }

        /// <summary>
        /// Same cascade as cboD's handler, for a pick in cboK (cboClick 2); restoring 2 afterwards
        /// keeps cboK the active combo for the next pick.
        /// </summary>
        private void cboK_selectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboClick != 2)
                return;
            int selectedIndex = this.cboK.SelectedIndex;
            this.cboD.SelectedIndex = selectedIndex;
            this.cboE.SelectedIndex = selectedIndex;
            if (this.cboD1.Enabled)
                this.cboD1.SelectedIndex = selectedIndex;
            if (this.cboD3.Enabled)
                this.cboD3.SelectedIndex = selectedIndex;
            if (this.cboH.Enabled)
                this.cboH.SelectedIndex = selectedIndex;
            this.cboClick = 7;
            this.loadCboL();
            this.loadCboP();
            this.cboClick = 2;
        }

        /// <summary>
        /// Same cascade for a pick in cboE (cboClick 3); cboE is restored as the active combo at
        /// the end.
        /// </summary>
        private void cboE_selectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboClick != 3)
                return;
            int selectedIndex = this.cboE.SelectedIndex;
            this.cboK.SelectedIndex = selectedIndex;
            this.cboD.SelectedIndex = selectedIndex;
            if (this.cboD1.Enabled)
                this.cboD1.SelectedIndex = selectedIndex;
            if (this.cboD3.Enabled)
                this.cboD3.SelectedIndex = selectedIndex;
            if (this.cboH.Enabled)
                this.cboH.SelectedIndex = selectedIndex;
            this.cboClick = 7;
            this.loadCboL();
            this.loadCboP();
            this.cboClick = 3;
        }

        /// <summary>
        /// Has no cboClick guard, so every pitch change, including loadCboP's reset to index 0,
        /// rebuilds the designation.
        /// </summary>
        private void cboP_selectedIndexChanged(object sender, EventArgs e)
        {
            this.nameBolt();
        }

        /// <summary>
        /// Same cascade for a pick in cboD1 (cboClick 4). cboD1 is enabled whenever the user can
        /// pick in it, so it is not itself rechecked.
        /// </summary>
        private void cboD1_selectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboClick != 4)
                return;
            int selectedIndex = this.cboD1.SelectedIndex;
            this.cboK.SelectedIndex = selectedIndex;
            this.cboE.SelectedIndex = selectedIndex;
            this.cboD.SelectedIndex = selectedIndex;
            if (this.cboD3.Enabled)
                this.cboD3.SelectedIndex = selectedIndex;
            if (this.cboH.Enabled)
                this.cboH.SelectedIndex = selectedIndex;
            this.cboClick = 7;
            this.loadCboL();
            this.loadCboP();
            this.cboClick = 4;
        }

        /// <summary>
        /// Same cascade for a pick in cboD3 (cboClick 5).
        /// </summary>
        private void cboD3_selectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboClick != 5)
                return;
            int selectedIndex = this.cboD3.SelectedIndex;
            this.cboK.SelectedIndex = selectedIndex;
            this.cboE.SelectedIndex = selectedIndex;
            this.cboD.SelectedIndex = selectedIndex;
            if (this.cboD1.Enabled)
                this.cboD1.SelectedIndex = selectedIndex;
            if (this.cboH.Enabled)
                this.cboH.SelectedIndex = selectedIndex;
            this.cboClick = 7;
            this.loadCboL();
            this.loadCboP();
            this.cboClick = 5;
        }

        /// <summary>
        /// Same cascade for a pick in cboH (cboClick 6).
        /// </summary>
        private void cboH_selectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboClick != 6)
                return;
            int selectedIndex = this.cboH.SelectedIndex;
            this.cboK.SelectedIndex = selectedIndex;
            this.cboE.SelectedIndex = selectedIndex;
            this.cboD.SelectedIndex = selectedIndex;
            if (this.cboD1.Enabled)
                this.cboD1.SelectedIndex = selectedIndex;
            if (this.cboD3.Enabled)
                this.cboD3.SelectedIndex = selectedIndex;
            this.cboClick = 7;
            this.loadCboL();
            this.loadCboP();
            this.cboClick = 6;
        }

        /// <summary>
        /// A pick in cboL2 (cboClick 8) moves cboL to the same index. cboL's handler ignores that
        /// change because cboClick is not 7, so B and the designation are refreshed here directly.
        /// </summary>
        private void cboL2_selectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboClick != 8)
                return;
            int selectedIndex = this.cboL2.SelectedIndex;
            this.cboL.SelectedIndex = selectedIndex;
            this.loadCboB();
            this.nameBolt();
            this.cboClick = 8;
        }

        /// <summary>
        /// The label stays visible; its disabled look shows that CreateObjects will not name the
        /// group.
        /// </summary>
        private void chBoxName_checkedChanged(object sender, EventArgs e)
        {
            this.lblCuCh.Enabled = this.chBoxName.Checked;
        }

        /// <summary>
        /// Sets the result before closing, so the code that showed the dialog receives it.
        /// </summary>
        private void CloseForm(DialogResult result)
        {
            this.DialogResult = result;
            this.Close();
        }

        /// <summary>
        /// Saves the options and closes with Retry, a result distinct from Finish's OK; unlike
        /// butFinish_click it does not normalize the angle editor first.
        /// </summary>
        private void butOnDraw_click(object sender, EventArgs e)
        {
            this.OnSaveINI();
            this.CloseForm(DialogResult.Retry);
        }

        /// <summary>
        /// Draws the selected bolt through the Heads, Carving and DrawObject helpers, groups the
        /// parts under the designation, scales and rotates the group about the origin, and returns
        /// its id. Line widths, colours and dash lengths come from BoltSettings, so OnSaveINI must
        /// have run; the sizes come from the current combo selections and from the table row at the
        /// cboD index plus the loader's offset.
        /// </summary>
        public int[] CreateObjects()
        {
            // Row index before the per-state offset is added, as in loadCboL and loadCboP.
            int selectedIndex = this.cboD.SelectedIndex;
            double diameter = (double)float.Parse(this.cboD.SelectedItem.ToString());
            // For example 0.5 for a "1:2" entry; it drives the line widths, the small-drawing
            // test, the axis overhangs and the final bCAD.scale call.
            double scale = this.returnScale();
            string strDataString1 = string.Empty;
            // The designation becomes the group name only when the checkbox is ticked; otherwise
            // the name stays empty.
            if (this.chBoxName.Checked)
                strDataString1 = this.lblCuCh.Text;
            double lineWidth1;
            double hiddenLineWidth;
            // A ticked box means widths are set by hand, taken from the settings OnSaveINI stored.
            if (this.chBoxLineWidth.Checked)
            {
                lineWidth1 = BoltSettings.Default.S_B_lineWidth;
                hiddenLineWidth = BoltSettings.Default.S_B_invisibleLineWidth;
            }
            else
            {
                // Automatic widths are a tenth of the diameter times the scale, capped at 1, with
                // hidden lines at half of that. Diameter 12 at scale 0.5 gives 0.6 and 0.3;
                // diameter 20 at scale 1 gives 2, which is capped to 1, with 0.5 for hidden lines.
                lineWidth1 = diameter / 10.0 * scale;
                lineWidth1 = lineWidth1 > 1.0 ? 1.0 : lineWidth1;
                hiddenLineWidth = lineWidth1 / 2.0;
            }
            Carving carving = new Carving(lineWidth1, hiddenLineWidth, BoltSettings.Default.S_B_screwColor);
            Heads heads = new Heads(lineWidth1, hiddenLineWidth, BoltSettings.Default.S_B_screwColor);
            // The axis helper is built with 0 and hiddenLineWidth as its first two values and the
            // axes colour. Of the three helpers, only this one receives the drawing scale through
            // setScale.
            DrawObject drawObject = new DrawObject(0.0, hiddenLineWidth, BoltSettings.Default.S_B_axesColor);
            drawObject.setScale(scale);
            // Hand-set dash lengths are divided by 2.5 (dashed, for head and shank) and 6.3
            // (dash-dot, for the axis helper) before being passed on. In automatic mode, drawings
            // where diameter × scale is below 6 get fixed values 0.3 and 1.0, and larger ones get
            // no call at all. Diameter 10 at scale 0.5 gives 5, so the fixed values apply.
            if (this.chBoxLen.Checked)
            {
                carving.setScale(BoltSettings.Default.S_B_dashedLineDetail / 2.5);
                heads.setScale(BoltSettings.Default.S_B_dashedLineDetail / 2.5);
                drawObject.setLineScale(BoltSettings.Default.S_B_dashdotLineDetail / 6.3);
            }
            else if (diameter * scale < 6.0)
            {
                carving.setScale(0.3);
                heads.setScale(0.3);
                drawObject.setLineScale(1.0);
            }
            // Encodes view and axes in one number: main 1, head 10, side 20 and top 30, plus 40
            // when axes are drawn. That gives the eight cases of the final switch: 1, 10, 20, 30,
            // 41, 50, 60 and 70. y passes the view to the drawing calls: 1 for main and head, 2
            // for side and 3 for top.
            int representation = 0;
            int y = 1;
            if (this.rButMain.Checked)
                representation = 1;
            if (this.rButHead.Checked)
                representation = 10;
            if (this.rButSide.Checked)
            {
                representation = 20;
                y = 2;
            }
            if (this.rButTop.Checked)
            {
                representation = 30;
                y = 3;
            }
            if (this.chBoxDrawAxes.Checked)
                representation += 40;
            // Hidden lines are switched off in head and shank only when the box is cleared;
            // otherwise the helpers keep their own setting.
            if (!this.chBoxDrawHL.Checked)
            {
                heads.setDrawHiddenLine(false);
                carving.setDrawHiddenLine(false);
            }
            // All parts are drawn at the origin, the same point that scale and rotate use later.
            double[] pt1_1 = new double[3]{ 0.0, 0.0, 0.0};
            float num4 = 0.0f;
            float e1 = 0.0f;
            float s = 0.0f;
            float d4 = 0.0f;
            float l2 = 0.0f;
            // Draws the head. Each case picks the row under the cboD index with the loader's
            // offset and the columns for that standard, then calls variant A for head 1, C for
            // head 2 and B for head 3. e1 ends up holding the row's k or k1 value, reused by the
            // axis lengths below, and num4 holds an e-type column.
            switch (this.state)
            {
                case 1100:
                case 1400:
                    num4 = this.mD.hHB[selectedIndex + 7].e1;
                    e1 = this.mD.hHB[selectedIndex + 7].k;
                    s = this.mD.hHB[selectedIndex + 7].s;
                    heads.drawHexagonHeadA(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 1110:
                case 1410:
                    num4 = this.mD.hHB[selectedIndex + 8].e3;
                    e1 = this.mD.hHB[selectedIndex + 8].k1;
                    s = this.mD.hHB[selectedIndex + 8].s1;
                    heads.drawHexagonHeadA(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 1200:
                case 1500:
                    num4 = this.mD.hHGNB[selectedIndex].e1;
                    e1 = this.mD.hHGNB[selectedIndex].k;
                    s = this.mD.hHGNB[selectedIndex].s;
                    heads.drawHexagonHeadA(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 1120:
                    num4 = this.mD.hHB[selectedIndex].e;
                    e1 = this.mD.hHB[selectedIndex].k;
                    s = this.mD.hHB[selectedIndex].s;
                    heads.drawHexagonHeadA(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 1420:
                    num4 = this.mD.hHB[selectedIndex + 5].e;
                    e1 = this.mD.hHB[selectedIndex + 5].k;
                    s = this.mD.hHB[selectedIndex + 5].s;
                    heads.drawHexagonHeadA(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 1130:
                case 1430:
                    num4 = this.mD.hHB[selectedIndex + 8].e2;
                    e1 = this.mD.hHB[selectedIndex + 8].k1;
                    s = this.mD.hHB[selectedIndex + 8].s1;
                    heads.drawHexagonHeadA(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 1210:
                case 1510:
                    num4 = this.mD.hHGNB[selectedIndex].e;
                    e1 = this.mD.hHGNB[selectedIndex].k;
                    s = this.mD.hHGNB[selectedIndex].s;
                    heads.drawHexagonHeadA(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 1140:
                    num4 = this.mD.hHB[selectedIndex + 9].e1;
                    e1 = this.mD.hHB[selectedIndex + 9].k;
                    s = this.mD.hHB[selectedIndex + 9].s;
                    heads.drawHexagonHeadA(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 1150:
                    num4 = this.mD.hHB[selectedIndex + 14].e3;
                    e1 = this.mD.hHB[selectedIndex + 14].k1;
                    s = this.mD.hHB[selectedIndex + 14].s1;
                    heads.drawHexagonHeadA(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 1220:
                    num4 = this.mD.hHGNB[selectedIndex + 7].e1;
                    e1 = this.mD.hHGNB[selectedIndex + 7].k;
                    s = this.mD.hHGNB[selectedIndex + 7].s;
                    heads.drawHexagonHeadA(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 1300:
                    num4 = this.mD.hHNB[selectedIndex].e;
                    e1 = this.mD.hHNB[selectedIndex].k;
                    s = this.mD.hHNB[selectedIndex].s;
                    heads.drawHexagonHeadA(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 1600:
                    num4 = this.mD.hHNB[selectedIndex].e;
                    e1 = this.mD.hHNB[selectedIndex].k;
                    s = this.mD.hHNB[selectedIndex].s;
                    heads.drawHexagonHeadA(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 2100:
                    num4 = this.mD.hHB[selectedIndex + 7].e1;
                    e1 = this.mD.hHB[selectedIndex + 7].k;
                    s = this.mD.hHB[selectedIndex + 7].s;
                    d4 = this.mD.hHB[selectedIndex + 7].d4;
                    l2 = this.mD.hHB[selectedIndex + 7].l2;
                    // The head 2 variant also takes the row's l2 and d4 values, passed after s in
                    // that order.
                    heads.drawHexagonHeadC(pt1_1, (double)num4, (double)e1, (double)s, (double)l2, (double)d4, y);
                    break;
                case 2110:
                    num4 = this.mD.hHB[selectedIndex + 8].e3;
                    e1 = this.mD.hHB[selectedIndex + 8].k;
                    s = this.mD.hHB[selectedIndex + 8].s1;
                    d4 = this.mD.hHB[selectedIndex + 8].d4;
                    l2 = this.mD.hHB[selectedIndex + 8].l2;
                    heads.drawHexagonHeadC(pt1_1, (double)num4, (double)e1, (double)s, (double)l2, (double)d4, y);
                    break;
                case 2200:
                    num4 = this.mD.hHGNB[selectedIndex].e1;
                    e1 = this.mD.hHGNB[selectedIndex].k1;
                    s = this.mD.hHGNB[selectedIndex].s;
                    d4 = this.mD.hHGNB[selectedIndex].d4;
                    l2 = this.mD.hHGNB[selectedIndex].l2;
                    heads.drawHexagonHeadC(pt1_1, (double)num4, (double)e1, (double)s, (double)l2, (double)d4, y);
                    break;
                case 2120:
                    num4 = this.mD.hHB[selectedIndex + 5].e;
                    e1 = this.mD.hHB[selectedIndex + 5].k;
                    s = this.mD.hHB[selectedIndex + 5].s;
                    d4 = this.mD.hHB[selectedIndex + 5].d4;
                    l2 = this.mD.hHB[selectedIndex + 5].l2;
                    heads.drawHexagonHeadC(pt1_1, (double)num4, (double)e1, (double)s, (double)l2, (double)d4, y);
                    break;
                case 2130:
                    num4 = this.mD.hHB[selectedIndex + 8].e2;
                    e1 = this.mD.hHB[selectedIndex + 8].k;
                    s = this.mD.hHB[selectedIndex + 8].s1;
                    d4 = this.mD.hHB[selectedIndex + 8].d4;
                    l2 = this.mD.hHB[selectedIndex + 8].l2;
                    heads.drawHexagonHeadC(pt1_1, (double)num4, (double)e1, (double)s, (double)l2, (double)d4, y);
                    break;
                case 2210:
                    num4 = this.mD.hHGNB[selectedIndex].e;
                    e1 = this.mD.hHGNB[selectedIndex].k1;
                    s = this.mD.hHGNB[selectedIndex].s;
                    d4 = this.mD.hHGNB[selectedIndex].d4;
                    l2 = this.mD.hHGNB[selectedIndex].l2;
                    heads.drawHexagonHeadC(pt1_1, (double)num4, (double)e1, (double)s, (double)l2, (double)d4, y);
                    break;
                case 3100:
                    num4 = this.mD.hHB[selectedIndex + 7].e1;
                    e1 = this.mD.hHB[selectedIndex + 7].k;
                    s = this.mD.hHB[selectedIndex + 7].s;
                    heads.drawHexagonHeadB(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 3110:
                case 3400:
                    num4 = this.mD.hHB[selectedIndex + 8].e3;
                    e1 = this.mD.hHB[selectedIndex + 8].k;
                    s = this.mD.hHB[selectedIndex + 8].s1;
                    heads.drawHexagonHeadB(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 3200:
                case 3500:
                    num4 = this.mD.hHGNB[selectedIndex].e1;
                    e1 = this.mD.hHGNB[selectedIndex].k1;
                    s = this.mD.hHGNB[selectedIndex].s;
                    heads.drawHexagonHeadB(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 3120:
                    num4 = this.mD.hHB[selectedIndex + 5].e;
                    e1 = this.mD.hHB[selectedIndex + 5].k;
                    s = this.mD.hHB[selectedIndex + 5].s;
                    heads.drawHexagonHeadB(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 3130:
                case 3410:
                    num4 = this.mD.hHB[selectedIndex + 8].e2;
                    e1 = this.mD.hHB[selectedIndex + 8].k;
                    s = this.mD.hHB[selectedIndex + 8].s1;
                    heads.drawHexagonHeadB(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 3210:
                case 3510:
                    num4 = this.mD.hHGNB[selectedIndex].e;
                    e1 = this.mD.hHGNB[selectedIndex].k1;
                    s = this.mD.hHGNB[selectedIndex].s;
                    heads.drawHexagonHeadB(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 3140:
                    num4 = this.mD.hHB[selectedIndex + 14].e3;
                    e1 = this.mD.hHB[selectedIndex + 14].k;
                    s = this.mD.hHB[selectedIndex + 14].s1;
                    heads.drawHexagonHeadB(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
                case 3220:
                    num4 = this.mD.hHGNB[selectedIndex + 7].e1;
                    e1 = this.mD.hHGNB[selectedIndex + 7].k1;
                    s = this.mD.hHGNB[selectedIndex + 7].s;
                    heads.drawHexagonHeadB(pt1_1, (double)num4, (double)e1, (double)s, y);
                    break;
            }
            // Copy of the origin. It serves as a shifted start point for the shank and later, with
            // Z set to 30, as the second point of the rotation axis.
            double[] pt1_2 = new double[3]{ pt1_1[0], pt1_1[1], pt1_1[2]};
            // Selected length, used by the shank and by the axis lengths below.
            float f = float.Parse(this.cboL.SelectedItem.ToString());
            // The shank is drawn only in main and side views; head and top views show the head
            // alone, and there num4 keeps the head's e-type value.
            if (this.rButMain.Checked || this.rButSide.Checked)
            {
                float b = float.Parse(this.cboB.SelectedItem.ToString());
                float p = float.Parse(this.cboP.SelectedItem.ToString());
                // num4 now holds the selected diameter, and the second diameter passed below is
                // diameter minus twice the pitch: 12 − 2 × 1.75 = 8.5.
                num4 = float.Parse(this.cboD.SelectedItem.ToString());
                switch (this.state)
                {
                    case 1100:
                    case 1110:
                    case 1120:
                    case 1130:
                    case 1140:
                    case 1150:
                    case 2100:
                    case 2110:
                    case 2120:
                    case 2130:
                    case 3100:
                    case 3110:
                    case 3120:
                    case 3130:
                    case 3140:
                        // Plain shank: total length f, b from cboB, the pitch passed twice and the
                        // view code y.
                        carving.drawCarvingA(pt1_1, num4, num4 - 2f * p, f, b, p, p, y);
                        break;
                    case 1200:
                    case 1210:
                    case 1220:
                    case 2200:
                    case 2210:
                    case 3200:
                    case 3210:
                    case 3220:
                        // For the hHGNB states the shank drawing starts H below the origin, with
                        // both lengths shortened by H, and drawStick adds a section of height H at
                        // the origin. pt1_2 is shifted back afterwards, so it again equals the
                        // origin.
                        float num5 = float.Parse(this.cboH.SelectedItem.ToString());
                        float num6 = float.Parse(this.cboD1.SelectedItem.ToString());
                        pt1_2[1] -= (double)num5;
                        carving.drawCarvingC(pt1_2, num4, num6, num4 - 2f * p, f - num5, f - b - num5, 0.0, p, y);
                        pt1_2[1] += (double)num5;
                        carving.drawStick(pt1_1[0], pt1_1[1], num4, num4, num5, 0.0);
                        break;
                    case 1400:
                    case 1410:
                    case 1420:
                    case 1430:
                    case 3400:
                    case 3410:
                        // Configuration 4 states add the cboL2 value and the cboD3 diameter to the
                        // plain shank call.
                        float f1 = float.Parse(this.cboL2.SelectedItem.ToString());
                        float holeD3 = float.Parse(this.cboD3.SelectedItem.ToString());
                        carving.drawCarvingB(pt1_1, num4, num4 - 2f * p, f, b, p, p, f1, holeD3, y);
                        break;
                    case 1500:
                    case 1510:
                    case 3500:
                    case 3510:
                        // Configuration 5 combines the H-shifted drawing of configuration 2 with
                        // the cboL2 and cboD3 values of configuration 4; the cboL2 value is also
                        // shortened by H.
                        float num7 = float.Parse(this.cboH.SelectedItem.ToString());
                        float num8 = float.Parse(this.cboD1.SelectedItem.ToString());
                        float f2 = float.Parse(this.cboL2.SelectedItem.ToString());
                        float collarHoleD3 = float.Parse(this.cboD3.SelectedItem.ToString());
                        pt1_2[1] -= (double)num7;
                        carving.drawCarvingD(pt1_2, num4, num8, num4 - 2f * p, f - num7, f - b - num7, 0.0, p, f2 - num7, collarHoleD3, y);
                        pt1_2[1] += (double)num7;
                        carving.drawStick(pt1_1[0], pt1_1[1], num4, num4, num7, 0.0);
                        break;
                    case 1300:
                        // State 1300 takes d2 and l3 from the hHNB row instead of the
                        // diameter-minus-twice-pitch value, and uses l3 to shorten the second
                        // length.
                        float f3 = float.Parse(this.cboD1.SelectedItem.ToString());
                        carving.drawCarvingC(pt1_1, num4, f3, this.mD.hHNB[selectedIndex].d2, f, f - b - this.mD.hHNB[selectedIndex].l3, this.mD.hHNB[selectedIndex].l3, p, y);
                        break;
                    case 1600:
                        float f4 = float.Parse(this.cboD1.SelectedItem.ToString());
                        float neckHoleL1 = float.Parse(this.cboL2.SelectedItem.ToString());
                        float neckHoleD3 = float.Parse(this.cboD3.SelectedItem.ToString());
                        carving.drawCarvingD(pt1_1, num4, f4, this.mD.hHNB[selectedIndex].d2, f, f - b - this.mD.hHNB[selectedIndex].l3, this.mD.hHNB[selectedIndex].l3, p, neckHoleL1, neckHoleD3, y);
                        break;
                }
            }
            // A one-element array, because the bCAD scale and rotate calls take a list of ids; it
            // stays 0 if no case below matches.
            int[] ids = new int[1];
            double[] pt1_3 = new double[3]{ pt1_1[0], pt1_1[1], pt1_1[2]};
            double zExtOfZAxis = 0.0;
            switch (representation)
            {
                case 1:
                    ids[0] = drawObject.makeNamedGroup(heads.getID(), carving.getID(), strDataString1);
                    break;
                case 10:
                    ids[0] = drawObject.makeNamedGroup(heads.getID(), strDataString1);
                    break;
                case 20:
                    ids[0] = drawObject.makeNamedGroup(heads.getID(), carving.getID(), strDataString1);
                    break;
                case 30:
                    ids[0] = drawObject.makeNamedGroup(heads.getID(), strDataString1);
                    break;
                case 41:
                    // Main view with axes: the axis extends past the drawing by min((f + e1) ×
                    // 0.1, 5 / scale) at both ends. With f = 60, e1 = 7.5 and scale 1, 6.75 is
                    // capped to 5, the start moves 65 below the origin, and the axis is 60 + 7.5 +
                    // 10 = 77.5 long.
                    zExtOfZAxis = (f + e1) * 0.1f > 5.0 / scale ? 5.0 / scale : (f + e1) * 0.1f;
                    pt1_3[1] -= zExtOfZAxis + (double)f;
                    drawObject.drawYAxis(pt1_3, (double)f + (double)e1 + 2.0 * zExtOfZAxis);
                    ids[0] = drawObject.makeNamedGroup(heads.getID(), carving.getID(), drawObject.getID(), strDataString1);
                    break;
                case 50:
                    // Head view with axes: the overhang is min(e1 × 0.3, 3 / scale) and the axis
                    // covers only e1; e1 = 8 at scale 1 gives min(2.4, 3) = 2.4.
                    zExtOfZAxis = e1 * 0.3f > 3.0 / scale ? 3.0 / scale : e1 * 0.3f;
                    pt1_3[1] -= zExtOfZAxis;
                    drawObject.drawYAxis(pt1_3, (double)e1 + 2.0 * zExtOfZAxis);
                    ids[0] = drawObject.makeNamedGroup(heads.getID(), drawObject.getID(), strDataString1);
                    break;
                case 60:
                    // Side view with axes uses the same overhang and length as the main view.
                    zExtOfZAxis = (f + e1) * 0.1f > 5.0 / scale ? 5.0 / scale : (f + e1) * 0.1f;
                    pt1_3[1] -= zExtOfZAxis + (double)f;
                    drawObject.drawYAxis(pt1_3, (double)f + (double)e1 + 2.0 * zExtOfZAxis);
                    ids[0] = drawObject.makeNamedGroup(heads.getID(), carving.getID(), drawObject.getID(), strDataString1);
                    break;
                case 70:
                    // Top view with axes: the cross axes are sized min(num4 × 1.2, num4 + 10 /
                    // scale), with num4 the head value from the switch above. num4 = 20 at scale 1
                    // gives min(24, 30) = 24.
                    zExtOfZAxis = num4 * 1.2f > num4 + 10.0 / scale ? num4 + 10.0 / scale : num4 * 1.2f;
                    drawObject.drawCrossAxes(pt1_1, zExtOfZAxis);
                    ids[0] = drawObject.makeNamedGroup(heads.getID(), drawObject.getID(), strDataString1);
                    break;
            }
            // Marks the group with the form's key and a one-byte payload only when it carries the
            // designation.
            if (this.chBoxName.Checked)
                CyteRel.bCAD4.bCAD.setObjectData(ids[0], this.guid, new byte[1]);
            // pt1_2 equals the origin here, so this makes (0, 0, 30), and the rotation axis runs
            // along Z through the origin.
            pt1_2[2] = 30.0;
            // Scales X and Y by the drawing scale and leaves Z at 1, about the origin.
            CyteRel.bCAD4.bCAD.scale(ids, false, pt1_1, scale, scale, 1.0);
            // Rotates by the editor angle converted to radians (30° gives 0.5236). Scaling first
            // and rotating second keeps both transforms about the same point.
            CyteRel.bCAD4.bCAD.rotate(ids, false, pt1_1, pt1_2, this.edtAngle.DoubleValue * Math.PI / 180.0);
            // Reports the origin, the fixed point of both transforms, as the single base point.
            this.BasePointsSetList = new PointsLayersList(new drarebex.geom.g3D.Point(pt1_1), false);
            return ids;
        }

        /// <summary>
        /// Normalizes the angle first, because pressing Enter in the angle editor fires this accept
        /// button without a Leave event; it then saves the options and closes with OK.
        /// </summary>
        private void butFinish_click(object sender, EventArgs e)
        {
            this.updateEditors();
            this.OnSaveINI();
            this.CloseForm(DialogResult.OK);
        }

        /// <summary>
        /// Resets the rotation to 0 and redraws the preview.
        /// </summary>
        private void picBoxA1_click(object sender, EventArgs e)
        {
            this.edtAngle.DoubleValue = 0.0;
            this.drawPreview();
        }

        /// <summary>
        /// Adds one step and wraps the result: 175 + 5 = 180 wraps to −180.
        /// </summary>
        private void picAngleUp_click(object sender, EventArgs e)
        {
            this.edtAngle.DoubleValue = this.angleConvert(this.edtAngle.DoubleValue + this.edtStep.DoubleValue);
            this.drawPreview();
        }

        /// <summary>
        /// Subtracts one step with the same wrap: −178 − 5 = −183 becomes 177.
        /// </summary>
        private void picAngleDown_click(object sender, EventArgs e)
        {
            this.edtAngle.DoubleValue = this.angleConvert(this.edtAngle.DoubleValue - this.edtStep.DoubleValue);
            this.drawPreview();
        }

        /// <summary>
        /// Draws the glyph, rotated by the current angle, straight onto picPreview. The drawing is
        /// not retained, so the Paint handler, the tab change and activation each repeat it.
        /// </summary>
        public void drawPreview()
        {
            // Negated because screen Y grows downward, so a positive angle turns the glyph
            // counter-clockwise on screen.
            double radians = -this.edtAngle.DoubleValue * (Math.PI / 180.0);
            double cos = Math.Cos(radians);
            double sin = Math.Sin(radians);
            // Maps the 88-unit glyph frame onto the panel's height; a 132-pixel panel gives a
            // factor of 1.5.
            double factor = (double)this.picPreview.ClientRectangle.Height / 88.0;
            for (int index = 0; index < this.cSP.Length; ++index)
            {
                // Rotates each point about (44, 32) of the glyph frame, scales it by factor and
                // places the pivot at (44, 44) × factor. At angle 0 and factor 1, the point (41,
                // 5) becomes (41, 17).
                this.cSP[index].X = (int)Round.roundDouble((double)(this.sP[index].X - 44) * factor * cos - (double)(this.sP[index].Y - 32) * factor * sin + factor * 44.0);
                this.cSP[index].Y = (int)Round.roundDouble((double)(this.sP[index].X - 44) * factor * sin + (double)(this.sP[index].Y - 32) * factor * cos + factor * 44.0);
            }
            // Clears the panel first, so the previous rotation disappears.
            SolidBrush solidBrush = new SolidBrush(Color.White);
            Graphics graphics = this.picPreview.CreateGraphics();
            graphics.FillRectangle((Brush)solidBrush, this.picPreview.ClientRectangle);
            Pen pen = new Pen(Color.Black);
            // The edge list refers to points by index, so it must change together with the order
            // of sP.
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
            // Only the Graphics object is released here.
            graphics.Dispose();
        }

        /// <summary>
        /// Wraps an angle that lies within one turn outside [−180, 180) back into that range: 190
        /// gives 190 − 360 = −170, and −190 gives −190 + 360 = 170. The result is also written into
        /// edtAngle as well as returned.
        /// </summary>
        private double angleConvert(double a)
        {
            if (a >= 180.0)
                a -= (double)((int)(a / 360.0 + 1.0) * 360);
            if (a < -180.0)
                a += 360.0 + (double)((int)(a / 360.0 + 1.0) * 360);
            this.edtAngle.DoubleValue = a;
            return a;
        }

        /// <summary>
        /// Applies the same normalization as edtAngle's Leave handler, without needing focus to
        /// leave the editor.
        /// </summary>
        private void updateEditors()
        {
            this.edtAngleLeave(null, EventArgs.Empty);
        }

        /// <summary>
        /// Redraws only when the options tab (index 1), which holds the preview, is showing.
        /// </summary>
        private void OnRedrav(object sender, EventArgs e)
        {
            if (this.tabCtrl.SelectedIndex != 1)
                return;
            this.drawPreview();
        }

        /// <summary>
        /// Activation runs the same check, so the preview reappears when the dialog regains focus.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            this.OnRedrav(null, EventArgs.Empty);
        }

        /// <summary>
        /// A ticked box means dash lengths are set by hand, so the two editors are enabled only
        /// then.
        /// </summary>
        private void OnAutoDetail(object sender, EventArgs e)
        {
            bool flag = this.chBoxLen.Checked;
            ((Control)this.edtDashedL).Enabled = flag;
            ((Control)this.edtDashDotL).Enabled = flag;
        }

        /// <summary>
        /// A ticked box means line widths are set by hand, so the two width editors are enabled
        /// only then.
        /// </summary>
        private void OnAutoWidth(object sender, EventArgs e)
        {
            bool flag = this.chBoxLineWidth.Checked;
            ((Control)this.edtLW).Enabled = flag;
            ((Control)this.edtHLW).Enabled = flag;
        }

        /// <summary>
        /// Validates a changed value editor. Check fills errorString; if that passed and CheckEmpty
        /// agrees, Parse commits the text and any exception from it is dropped. The message, empty
        /// when the value is valid, goes to the base form's OnInputError.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e)
        {
            string errorString = string.Empty;
            if (sender is UnNamedValueEditor)
            {
                UnNamedValueEditor unNamedValueEditor = (UnNamedValueEditor)sender;
                unNamedValueEditor.Check(ref errorString);
                if (string.IsNullOrEmpty(errorString) && unNamedValueEditor.CheckEmpty(ref errorString))
                {
                    try
                    {
                        unNamedValueEditor.Parse();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            this.OnInputError(sender, errorString);
            // Finish depends on both HasErrors and the current editor's message, so a single bad
            // editor keeps it disabled.
            this.butFinish.Enabled = !this.HasErrors && errorString == string.Empty;
        }

        /// <summary>
        /// The panel's Paint event redraws the glyph, so it reappears after the panel has been
        /// covered.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            this.drawPreview();
        }

        /// <summary>
        /// Normalizes the typed angle when focus leaves the editor and redraws the preview with it.
        /// </summary>
        private void edtAngleLeave(object sender, EventArgs e)
        {
            this.edtAngle.DoubleValue = this.angleConvert(this.edtAngle.DoubleValue);
            this.drawPreview();
        }

        /// <summary>
        /// Releases the designer components, such as the tooltip and error provider, when
        /// disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: creates the controls, applies localized texts and layout from the form's
        /// resources, and wires events. Each menu entry calls its mnuSt*_click handler. cboD, cboK,
        /// cboE, cboD1, cboD3, cboH, cboL and cboL2 get cbo_enter on Enter, while cboP gets only
        /// its change handler; the value editors report through OnTextChanged, except edtAngle,
        /// which uses Leave. It leaves rButH1, rButC1 and rButHead checked, ticks all option
        /// checkboxes, fills cboScale with 22 resource entries and makes butFinish the accept
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BoltForm));
            this.menuStrip1 = new MenuStrip();
            this.standardToolStripMenuItem = new ToolStripMenuItem();
            this.mnuSt7795 = new ToolStripMenuItem();
            this.mnuSt7795_1 = new ToolStripMenuItem();
            this.mnuSt7795_2 = new ToolStripMenuItem();
            this.mnuSt7795_3 = new ToolStripMenuItem();
            this.mnuSt7795_4 = new ToolStripMenuItem();
            this.mnuSt7795_5 = new ToolStripMenuItem();
            this.mnuSt7796 = new ToolStripMenuItem();
            this.mnuSt7796_1 = new ToolStripMenuItem();
            this.mnuSt7796_2 = new ToolStripMenuItem();
            this.mnuSt7796_3 = new ToolStripMenuItem();
            this.mnuSt7796_4 = new ToolStripMenuItem();
            this.mnuSt7796_5 = new ToolStripMenuItem();
            this.mnuSt7798 = new ToolStripMenuItem();
            this.mnuSt7798_1 = new ToolStripMenuItem();
            this.mnuSt7798_2 = new ToolStripMenuItem();
            this.mnuSt7798_3 = new ToolStripMenuItem();
            this.mnuSt7798_4 = new ToolStripMenuItem();
            this.mnuSt7805 = new ToolStripMenuItem();
            this.mnuSt7805_1 = new ToolStripMenuItem();
            this.mnuSt7805_2 = new ToolStripMenuItem();
            this.mnuSt7805_3 = new ToolStripMenuItem();
            this.mnuSt7805_4 = new ToolStripMenuItem();
            this.mnuSt7808 = new ToolStripMenuItem();
            this.mnuSt7808_1 = new ToolStripMenuItem();
            this.mnuSt7808_2 = new ToolStripMenuItem();
            this.mnuSt7808_3 = new ToolStripMenuItem();
            this.mnuSt7808_4 = new ToolStripMenuItem();
            this.mnuSt7808_5 = new ToolStripMenuItem();
            this.mnuSt7811 = new ToolStripMenuItem();
            this.mnuSt7811_1 = new ToolStripMenuItem();
            this.mnuSt7811_2 = new ToolStripMenuItem();
            this.mnuSt7811_3 = new ToolStripMenuItem();
            this.mnuSt7811_4 = new ToolStripMenuItem();
            this.mnuSt7811_5 = new ToolStripMenuItem();
            this.mnuSt7817 = new ToolStripMenuItem();
            this.mnuSt7817_1 = new ToolStripMenuItem();
            this.mnuSt7817_2 = new ToolStripMenuItem();
            this.mnuSt15589 = new ToolStripMenuItem();
            this.mnuSt15590 = new ToolStripMenuItem();
            this.mnuSt15590_1 = new ToolStripMenuItem();
            this.mnuSt15590_2 = new ToolStripMenuItem();
            this.mnuSt15591 = new ToolStripMenuItem();
            this.mnuSt15591_1 = new ToolStripMenuItem();
            this.mnuSt15591_2 = new ToolStripMenuItem();
            this.toolTip = new ToolTip(this.components);
            this.cboD = new ComboBox();
            this.cboL = new ComboBox();
            this.cboB = new ComboBox();
            this.cboK = new ComboBox();
            this.cboE = new ComboBox();
            this.cboP = new ComboBox();
            this.cboD1 = new ComboBox();
            this.cboD3 = new ComboBox();
            this.cboH = new ComboBox();
            this.cboL2 = new ComboBox();
            this.edtStep = new UnNamedValueEditor();
            this.edtAngle = new UnNamedValueEditor();
            this.butOnDraw = new Button();
            this.tabCtrl = new TabControl();
            this.page1 = new TabPage();
            this.grBoxPar = new GroupBox();
            this.lblD = new System.Windows.Forms.Label();
            this.lblL = new System.Windows.Forms.Label();
            this.lblB = new System.Windows.Forms.Label();
            this.lblK = new System.Windows.Forms.Label();
            this.lblE = new System.Windows.Forms.Label();
            this.lblP = new System.Windows.Forms.Label();
            this.lblD1 = new System.Windows.Forms.Label();
            this.lblD3 = new System.Windows.Forms.Label();
            this.lblH = new System.Windows.Forms.Label();
            this.lblL2 = new System.Windows.Forms.Label();
            this.cboStName = new ComboBox();
            this.grBoxCurCh = new GroupBox();
            this.chBoxName = new CheckBox();
            this.lblCuCh = new System.Windows.Forms.Label();
            this.grBoxCP = new GroupBox();
            this.rButC6 = new RadioButton();
            this.rButC3 = new RadioButton();
            this.rButC5 = new RadioButton();
            this.rButC2 = new RadioButton();
            this.rButC4 = new RadioButton();
            this.rButC1 = new RadioButton();
            this.grBoxH = new GroupBox();
            this.rButH3 = new RadioButton();
            this.rButH2 = new RadioButton();
            this.rButH1 = new RadioButton();
            this.Parameters = new TabPage();
            this.grBox6 = new GroupBox();
            this.edtHLW = new UnNamedValueEditor();
            this.edtLW = new UnNamedValueEditor();
            this.edtDashDotL = new UnNamedValueEditor();
            this.edtDashedL = new UnNamedValueEditor();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.chBoxDrawHL = new CheckBox();
            this.chBoxDrawAxes = new CheckBox();
            this.chBoxLen = new CheckBox();
            this.pictureBox15 = new PictureBox();
            this.pictureBox12 = new PictureBox();
            this.chBoxLineWidth = new CheckBox();
            this.pictureBox10 = new PictureBox();
            this.pictureBox9 = new PictureBox();
            this.grBox3 = new GroupBox();
            this.picBoxA2 = new PictureBox();
            this.picAngleDown = new PictureBox();
            this.picAngleUp = new PictureBox();
            this.pictureBox11 = new PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.picPreview = new System.Windows.Forms.Panel();
            this.grBox5 = new GroupBox();
            this.btnAxesColor = new ColorNumberButton();
            this.grBox4 = new GroupBox();
            this.btnScrewColor = new ColorNumberButton();
            this.groupBox5 = new GroupBox();
            this.rButMain = new RadioButton();
            this.rButTop = new RadioButton();
            this.rButSide = new RadioButton();
            this.rButHead = new RadioButton();
            this.cboScale = new ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.butFinish = new Button();
            this.errorProvider = new ErrorProvider(this.components);
            this.menuStrip1.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.page1.SuspendLayout();
            this.grBoxPar.SuspendLayout();
            this.grBoxCurCh.SuspendLayout();
            this.grBoxCP.SuspendLayout();
            this.grBoxH.SuspendLayout();
            this.Parameters.SuspendLayout();
            this.grBox6.SuspendLayout();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.pictureBox15).BeginInit();
            ((ISupportInitialize)this.pictureBox12).BeginInit();
            ((ISupportInitialize)this.pictureBox10).BeginInit();
            ((ISupportInitialize)this.pictureBox9).BeginInit();
            this.grBox3.SuspendLayout();
            ((ISupportInitialize)this.picBoxA2).BeginInit();
            ((ISupportInitialize)this.picAngleDown).BeginInit();
            ((ISupportInitialize)this.picAngleUp).BeginInit();
            ((ISupportInitialize)this.pictureBox11).BeginInit();
            this.grBox5.SuspendLayout();
            this.grBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();
            ToolStripItemCollection items1 = this.menuStrip1.Items;
            ToolStripItem[] dropDownItems1 = new ToolStripItem[1];
            int index1 = 0;
            ToolStripMenuItem strip1 = this.standardToolStripMenuItem;
            dropDownItems1[index1] = (ToolStripItem)strip1;
            items1.AddRange(dropDownItems1);
            componentResourceManager.ApplyResources((object)this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            ToolStripItemCollection dropDownItems2 = this.standardToolStripMenuItem.DropDownItems;
            ToolStripItem[] dropDownItems3 = new ToolStripItem[10];
            int index2 = 0;
            ToolStripMenuItem strip2 = this.mnuSt7795;
            dropDownItems3[index2] = (ToolStripItem)strip2;
            int index3 = 1;
            ToolStripMenuItem strip3 = this.mnuSt7796;
            dropDownItems3[index3] = (ToolStripItem)strip3;
            int index4 = 2;
            ToolStripMenuItem strip4 = this.mnuSt7798;
            dropDownItems3[index4] = (ToolStripItem)strip4;
            int index5 = 3;
            ToolStripMenuItem strip5 = this.mnuSt7805;
            dropDownItems3[index5] = (ToolStripItem)strip5;
            int index6 = 4;
            ToolStripMenuItem strip6 = this.mnuSt7808;
            dropDownItems3[index6] = (ToolStripItem)strip6;
            int index7 = 5;
            ToolStripMenuItem strip7 = this.mnuSt7811;
            dropDownItems3[index7] = (ToolStripItem)strip7;
            int index8 = 6;
            ToolStripMenuItem strip8 = this.mnuSt7817;
            dropDownItems3[index8] = (ToolStripItem)strip8;
            int index9 = 7;
            ToolStripMenuItem strip9 = this.mnuSt15589;
            dropDownItems3[index9] = (ToolStripItem)strip9;
            int index10 = 8;
            ToolStripMenuItem strip10 = this.mnuSt15590;
            dropDownItems3[index10] = (ToolStripItem)strip10;
            int index11 = 9;
            ToolStripMenuItem strip11 = this.mnuSt15591;
            dropDownItems3[index11] = (ToolStripItem)strip11;
            dropDownItems2.AddRange(dropDownItems3);
            this.standardToolStripMenuItem.Name = "standardToolStripMenuItem";
            componentResourceManager.ApplyResources((object)this.standardToolStripMenuItem, "standardToolStripMenuItem");
            ToolStripItemCollection dropDownItems4 = this.mnuSt7795.DropDownItems;
            ToolStripItem[] dropDownItems5 = new ToolStripItem[5];
            int index12 = 0;
            ToolStripMenuItem strip12 = this.mnuSt7795_1;
            dropDownItems5[index12] = (ToolStripItem)strip12;
            int index13 = 1;
            ToolStripMenuItem strip13 = this.mnuSt7795_2;
            dropDownItems5[index13] = (ToolStripItem)strip13;
            int index14 = 2;
            ToolStripMenuItem strip14 = this.mnuSt7795_3;
            dropDownItems5[index14] = (ToolStripItem)strip14;
            int index15 = 3;
            ToolStripMenuItem strip15 = this.mnuSt7795_4;
            dropDownItems5[index15] = (ToolStripItem)strip15;
            int index16 = 4;
            ToolStripMenuItem strip16 = this.mnuSt7795_5;
            dropDownItems5[index16] = (ToolStripItem)strip16;
            dropDownItems4.AddRange(dropDownItems5);
            this.mnuSt7795.Name = "mnuSt7795";
            componentResourceManager.ApplyResources((object)this.mnuSt7795, "mnuSt7795");
            this.mnuSt7795_1.Name = "mnuSt7795_1";
            componentResourceManager.ApplyResources((object)this.mnuSt7795_1, "mnuSt7795_1");
            this.mnuSt7795_1.Click += new EventHandler(this.mnuSt7795_1_click);
            this.mnuSt7795_2.Name = "mnuSt7795_2";
            componentResourceManager.ApplyResources((object)this.mnuSt7795_2, "mnuSt7795_2");
            this.mnuSt7795_2.Click += new EventHandler(this.mnuSt7795_2_click);
            this.mnuSt7795_3.Name = "mnuSt7795_3";
            componentResourceManager.ApplyResources((object)this.mnuSt7795_3, "mnuSt7795_3");
            this.mnuSt7795_3.Click += new EventHandler(this.mnuSt7795_3_click);
            this.mnuSt7795_4.Name = "mnuSt7795_4";
            componentResourceManager.ApplyResources((object)this.mnuSt7795_4, "mnuSt7795_4");
            this.mnuSt7795_4.Click += new EventHandler(this.mnuSt7795_4_click);
            this.mnuSt7795_5.Name = "mnuSt7795_5";
            componentResourceManager.ApplyResources((object)this.mnuSt7795_5, "mnuSt7795_5");
            this.mnuSt7795_5.Click += new EventHandler(this.mnuSt7795_5_click);
            ToolStripItemCollection dropDownItems6 = this.mnuSt7796.DropDownItems;
            ToolStripItem[] dropDownItems7 = new ToolStripItem[5];
            int index17 = 0;
            ToolStripMenuItem strip17 = this.mnuSt7796_1;
            dropDownItems7[index17] = (ToolStripItem)strip17;
            int index18 = 1;
            ToolStripMenuItem strip18 = this.mnuSt7796_2;
            dropDownItems7[index18] = (ToolStripItem)strip18;
            int index19 = 2;
            ToolStripMenuItem strip19 = this.mnuSt7796_3;
            dropDownItems7[index19] = (ToolStripItem)strip19;
            int index20 = 3;
            ToolStripMenuItem strip20 = this.mnuSt7796_4;
            dropDownItems7[index20] = (ToolStripItem)strip20;
            int index21 = 4;
            ToolStripMenuItem strip21 = this.mnuSt7796_5;
            dropDownItems7[index21] = (ToolStripItem)strip21;
            dropDownItems6.AddRange(dropDownItems7);
            this.mnuSt7796.Name = "mnuSt7796";
            componentResourceManager.ApplyResources((object)this.mnuSt7796, "mnuSt7796");
            this.mnuSt7796_1.Name = "mnuSt7796_1";
            componentResourceManager.ApplyResources((object)this.mnuSt7796_1, "mnuSt7796_1");
            this.mnuSt7796_1.Click += new EventHandler(this.mnuSt7796_1_click);
            this.mnuSt7796_2.Name = "mnuSt7796_2";
            componentResourceManager.ApplyResources((object)this.mnuSt7796_2, "mnuSt7796_2");
            this.mnuSt7796_2.Click += new EventHandler(this.mnuSt7796_2_click);
            this.mnuSt7796_3.Name = "mnuSt7796_3";
            componentResourceManager.ApplyResources((object)this.mnuSt7796_3, "mnuSt7796_3");
            this.mnuSt7796_3.Click += new EventHandler(this.mnuSt7796_3_click);
            this.mnuSt7796_4.Name = "mnuSt7796_4";
            componentResourceManager.ApplyResources((object)this.mnuSt7796_4, "mnuSt7796_4");
            this.mnuSt7796_4.Click += new EventHandler(this.mnuSt7796_4_click);
            this.mnuSt7796_5.Name = "mnuSt7796_5";
            componentResourceManager.ApplyResources((object)this.mnuSt7796_5, "mnuSt7796_5");
            this.mnuSt7796_5.Click += new EventHandler(this.mnuSt7796_5_click);
            ToolStripItemCollection dropDownItems8 = this.mnuSt7798.DropDownItems;
            ToolStripItem[] dropDownItems9 = new ToolStripItem[4];
            int index22 = 0;
            ToolStripMenuItem strip22 = this.mnuSt7798_1;
            dropDownItems9[index22] = (ToolStripItem)strip22;
            int index23 = 1;
            ToolStripMenuItem strip23 = this.mnuSt7798_2;
            dropDownItems9[index23] = (ToolStripItem)strip23;
            int index24 = 2;
            ToolStripMenuItem strip24 = this.mnuSt7798_3;
            dropDownItems9[index24] = (ToolStripItem)strip24;
            int index25 = 3;
            ToolStripMenuItem strip25 = this.mnuSt7798_4;
            dropDownItems9[index25] = (ToolStripItem)strip25;
            dropDownItems8.AddRange(dropDownItems9);
            this.mnuSt7798.Name = "mnuSt7798";
            componentResourceManager.ApplyResources((object)this.mnuSt7798, "mnuSt7798");
            this.mnuSt7798_1.Name = "mnuSt7798_1";
            componentResourceManager.ApplyResources((object)this.mnuSt7798_1, "mnuSt7798_1");
            this.mnuSt7798_1.Click += new EventHandler(this.mnuSt7798_1_click);
            this.mnuSt7798_2.Name = "mnuSt7798_2";
            componentResourceManager.ApplyResources((object)this.mnuSt7798_2, "mnuSt7798_2");
            this.mnuSt7798_2.Click += new EventHandler(this.mnuSt7798_2_click);
            this.mnuSt7798_3.Name = "mnuSt7798_3";
            componentResourceManager.ApplyResources((object)this.mnuSt7798_3, "mnuSt7798_3");
            this.mnuSt7798_3.Click += new EventHandler(this.mnuSt7798_3_click);
            this.mnuSt7798_4.Name = "mnuSt7798_4";
            componentResourceManager.ApplyResources((object)this.mnuSt7798_4, "mnuSt7798_4");
            this.mnuSt7798_4.Click += new EventHandler(this.mnuSt7798_4_click);
            ToolStripItemCollection dropDownItems10 = this.mnuSt7805.DropDownItems;
            ToolStripItem[] dropDownItems11 = new ToolStripItem[4];
            int index26 = 0;
            ToolStripMenuItem strip26 = this.mnuSt7805_1;
            dropDownItems11[index26] = (ToolStripItem)strip26;
            int index27 = 1;
            ToolStripMenuItem strip27 = this.mnuSt7805_2;
            dropDownItems11[index27] = (ToolStripItem)strip27;
            int index28 = 2;
            ToolStripMenuItem strip28 = this.mnuSt7805_3;
            dropDownItems11[index28] = (ToolStripItem)strip28;
            int index29 = 3;
            ToolStripMenuItem strip29 = this.mnuSt7805_4;
            dropDownItems11[index29] = (ToolStripItem)strip29;
            dropDownItems10.AddRange(dropDownItems11);
            this.mnuSt7805.Name = "mnuSt7805";
            componentResourceManager.ApplyResources((object)this.mnuSt7805, "mnuSt7805");
            this.mnuSt7805_1.Name = "mnuSt7805_1";
            componentResourceManager.ApplyResources((object)this.mnuSt7805_1, "mnuSt7805_1");
            this.mnuSt7805_1.Click += new EventHandler(this.mnuSt7805_1_click);
            this.mnuSt7805_2.Name = "mnuSt7805_2";
            componentResourceManager.ApplyResources((object)this.mnuSt7805_2, "mnuSt7805_2");
            this.mnuSt7805_2.Click += new EventHandler(this.mnuSt7805_2_click);
            this.mnuSt7805_3.Name = "mnuSt7805_3";
            componentResourceManager.ApplyResources((object)this.mnuSt7805_3, "mnuSt7805_3");
            this.mnuSt7805_3.Click += new EventHandler(this.mnuSt7805_3_click);
            this.mnuSt7805_4.Name = "mnuSt7805_4";
            componentResourceManager.ApplyResources((object)this.mnuSt7805_4, "mnuSt7805_4");
            this.mnuSt7805_4.Click += new EventHandler(this.mnuSt7805_4_click);
            ToolStripItemCollection dropDownItems12 = this.mnuSt7808.DropDownItems;
            ToolStripItem[] dropDownItems13 = new ToolStripItem[5];
            int index30 = 0;
            ToolStripMenuItem strip30 = this.mnuSt7808_1;
            dropDownItems13[index30] = (ToolStripItem)strip30;
            int index31 = 1;
            ToolStripMenuItem strip31 = this.mnuSt7808_2;
            dropDownItems13[index31] = (ToolStripItem)strip31;
            int index32 = 2;
            ToolStripMenuItem strip32 = this.mnuSt7808_3;
            dropDownItems13[index32] = (ToolStripItem)strip32;
            int index33 = 3;
            ToolStripMenuItem strip33 = this.mnuSt7808_4;
            dropDownItems13[index33] = (ToolStripItem)strip33;
            int index34 = 4;
            ToolStripMenuItem strip34 = this.mnuSt7808_5;
            dropDownItems13[index34] = (ToolStripItem)strip34;
            dropDownItems12.AddRange(dropDownItems13);
            this.mnuSt7808.Name = "mnuSt7808";
            componentResourceManager.ApplyResources((object)this.mnuSt7808, "mnuSt7808");
            this.mnuSt7808_1.Name = "mnuSt7808_1";
            componentResourceManager.ApplyResources((object)this.mnuSt7808_1, "mnuSt7808_1");
            this.mnuSt7808_1.Click += new EventHandler(this.mnuSt7808_1_click);
            this.mnuSt7808_2.Name = "mnuSt7808_2";
            componentResourceManager.ApplyResources((object)this.mnuSt7808_2, "mnuSt7808_2");
            this.mnuSt7808_2.Click += new EventHandler(this.mnuSt7808_2_click);
            this.mnuSt7808_3.Name = "mnuSt7808_3";
            componentResourceManager.ApplyResources((object)this.mnuSt7808_3, "mnuSt7808_3");
            this.mnuSt7808_3.Click += new EventHandler(this.mnuSt7808_3_click);
            this.mnuSt7808_4.Name = "mnuSt7808_4";
            componentResourceManager.ApplyResources((object)this.mnuSt7808_4, "mnuSt7808_4");
            this.mnuSt7808_4.Click += new EventHandler(this.mnuSt7808_4_click);
            this.mnuSt7808_5.Name = "mnuSt7808_5";
            componentResourceManager.ApplyResources((object)this.mnuSt7808_5, "mnuSt7808_5");
            this.mnuSt7808_5.Click += new EventHandler(this.mnuSt7808_5_click);
            ToolStripItemCollection dropDownItems14 = this.mnuSt7811.DropDownItems;
            ToolStripItem[] dropDownItems15 = new ToolStripItem[5];
            int index35 = 0;
            ToolStripMenuItem strip35 = this.mnuSt7811_1;
            dropDownItems15[index35] = (ToolStripItem)strip35;
            int index36 = 1;
            ToolStripMenuItem strip36 = this.mnuSt7811_2;
            dropDownItems15[index36] = (ToolStripItem)strip36;
            int index37 = 2;
            ToolStripMenuItem strip37 = this.mnuSt7811_3;
            dropDownItems15[index37] = (ToolStripItem)strip37;
            int index38 = 3;
            ToolStripMenuItem strip38 = this.mnuSt7811_4;
            dropDownItems15[index38] = (ToolStripItem)strip38;
            int index39 = 4;
            ToolStripMenuItem strip39 = this.mnuSt7811_5;
            dropDownItems15[index39] = (ToolStripItem)strip39;
            dropDownItems14.AddRange(dropDownItems15);
            this.mnuSt7811.Name = "mnuSt7811";
            componentResourceManager.ApplyResources((object)this.mnuSt7811, "mnuSt7811");
            this.mnuSt7811_1.Name = "mnuSt7811_1";
            componentResourceManager.ApplyResources((object)this.mnuSt7811_1, "mnuSt7811_1");
            this.mnuSt7811_1.Click += new EventHandler(this.mnuSt7811_1_click);
            this.mnuSt7811_2.Name = "mnuSt7811_2";
            componentResourceManager.ApplyResources((object)this.mnuSt7811_2, "mnuSt7811_2");
            this.mnuSt7811_2.Click += new EventHandler(this.mnuSt7811_2_click);
            this.mnuSt7811_3.Name = "mnuSt7811_3";
            componentResourceManager.ApplyResources((object)this.mnuSt7811_3, "mnuSt7811_3");
            this.mnuSt7811_3.Click += new EventHandler(this.mnuSt7811_3_click);
            this.mnuSt7811_4.Name = "mnuSt7811_4";
            componentResourceManager.ApplyResources((object)this.mnuSt7811_4, "mnuSt7811_4");
            this.mnuSt7811_4.Click += new EventHandler(this.mnuSt7811_4_click);
            this.mnuSt7811_5.Name = "mnuSt7811_5";
            componentResourceManager.ApplyResources((object)this.mnuSt7811_5, "mnuSt7811_5");
            this.mnuSt7811_5.Click += new EventHandler(this.mnuSt7811_5_click);
            ToolStripItemCollection dropDownItems16 = this.mnuSt7817.DropDownItems;
            ToolStripItem[] dropDownItems17 = new ToolStripItem[2];
            int index40 = 0;
            ToolStripMenuItem strip40 = this.mnuSt7817_1;
            dropDownItems17[index40] = (ToolStripItem)strip40;
            int index41 = 1;
            ToolStripMenuItem strip41 = this.mnuSt7817_2;
            dropDownItems17[index41] = (ToolStripItem)strip41;
            dropDownItems16.AddRange(dropDownItems17);
            this.mnuSt7817.Name = "mnuSt7817";
            componentResourceManager.ApplyResources((object)this.mnuSt7817, "mnuSt7817");
            this.mnuSt7817_1.Name = "mnuSt7817_1";
            componentResourceManager.ApplyResources((object)this.mnuSt7817_1, "mnuSt7817_1");
            this.mnuSt7817_1.Click += new EventHandler(this.mnuSt7817_1_click);
            this.mnuSt7817_2.Name = "mnuSt7817_2";
            componentResourceManager.ApplyResources((object)this.mnuSt7817_2, "mnuSt7817_2");
            this.mnuSt7817_2.Click += new EventHandler(this.mnuSt7817_2_click);
            this.mnuSt15589.Name = "mnuSt15589";
            componentResourceManager.ApplyResources((object)this.mnuSt15589, "mnuSt15589");
            this.mnuSt15589.Click += new EventHandler(this.mnuSt15589_click);
            ToolStripItemCollection dropDownItems18 = this.mnuSt15590.DropDownItems;
            ToolStripItem[] dropDownItems19 = new ToolStripItem[2];
            int index42 = 0;
            ToolStripMenuItem strip42 = this.mnuSt15590_1;
            dropDownItems19[index42] = (ToolStripItem)strip42;
            int index43 = 1;
            ToolStripMenuItem strip43 = this.mnuSt15590_2;
            dropDownItems19[index43] = (ToolStripItem)strip43;
            dropDownItems18.AddRange(dropDownItems19);
            this.mnuSt15590.Name = "mnuSt15590";
            componentResourceManager.ApplyResources((object)this.mnuSt15590, "mnuSt15590");
            this.mnuSt15590_1.Name = "mnuSt15590_1";
            componentResourceManager.ApplyResources((object)this.mnuSt15590_1, "mnuSt15590_1");
            this.mnuSt15590_1.Click += new EventHandler(this.mnuSt15590_1_click);
            this.mnuSt15590_2.Name = "mnuSt15590_2";
            componentResourceManager.ApplyResources((object)this.mnuSt15590_2, "mnuSt15590_2");
            this.mnuSt15590_2.Click += new EventHandler(this.mnuSt15590_2_click);
            ToolStripItemCollection dropDownItems20 = this.mnuSt15591.DropDownItems;
            ToolStripItem[] dropDownItems21 = new ToolStripItem[2];
            int index44 = 0;
            ToolStripMenuItem strip44 = this.mnuSt15591_1;
            dropDownItems21[index44] = (ToolStripItem)strip44;
            int index45 = 1;
            ToolStripMenuItem strip45 = this.mnuSt15591_2;
            dropDownItems21[index45] = (ToolStripItem)strip45;
            dropDownItems20.AddRange(dropDownItems21);
            this.mnuSt15591.Name = "mnuSt15591";
            componentResourceManager.ApplyResources((object)this.mnuSt15591, "mnuSt15591");
            this.mnuSt15591_1.Name = "mnuSt15591_1";
            componentResourceManager.ApplyResources((object)this.mnuSt15591_1, "mnuSt15591_1");
            this.mnuSt15591_1.Click += new EventHandler(this.mnuSt15591_1_click);
            this.mnuSt15591_2.Name = "mnuSt15591_2";
            componentResourceManager.ApplyResources((object)this.mnuSt15591_2, "mnuSt15591_2");
            this.mnuSt15591_2.Click += new EventHandler(this.mnuSt15591_2_click);
            this.cboD.DropDownStyle = ComboBoxStyle.DropDownList;
            componentResourceManager.ApplyResources((object)this.cboD, "cboD");
            this.cboD.Name = "cboD";
            this.toolTip.SetToolTip((Control)this.cboD, componentResourceManager.GetString("cboD.ToolTip"));
            this.cboD.SelectedIndexChanged += new EventHandler(this.cboD_selectedIndexChanged);
            this.cboD.Enter += new EventHandler(this.cbo_enter);
            this.cboL.DropDownStyle = ComboBoxStyle.DropDownList;
            componentResourceManager.ApplyResources((object)this.cboL, "cboL");
            this.cboL.Name = "cboL";
            this.toolTip.SetToolTip((Control)this.cboL, componentResourceManager.GetString("cboL.ToolTip"));
            this.cboL.SelectedIndexChanged += new EventHandler(this.cboL_selectedIndexChanged);
            this.cboL.Enter += new EventHandler(this.cbo_enter);
            this.cboB.DropDownStyle = ComboBoxStyle.DropDownList;
            componentResourceManager.ApplyResources((object)this.cboB, "cboB");
            this.cboB.Name = "cboB";
            this.toolTip.SetToolTip((Control)this.cboB, componentResourceManager.GetString("cboB.ToolTip"));
            this.cboK.DropDownStyle = ComboBoxStyle.DropDownList;
            componentResourceManager.ApplyResources((object)this.cboK, "cboK");
            this.cboK.Name = "cboK";
            this.toolTip.SetToolTip((Control)this.cboK, componentResourceManager.GetString("cboK.ToolTip"));
            this.cboK.SelectedIndexChanged += new EventHandler(this.cboK_selectedIndexChanged);
            this.cboK.Enter += new EventHandler(this.cbo_enter);
            this.cboE.DropDownStyle = ComboBoxStyle.DropDownList;
            componentResourceManager.ApplyResources((object)this.cboE, "cboE");
            this.cboE.Name = "cboE";
            this.toolTip.SetToolTip((Control)this.cboE, componentResourceManager.GetString("cboE.ToolTip"));
            this.cboE.SelectedIndexChanged += new EventHandler(this.cboE_selectedIndexChanged);
            this.cboE.Enter += new EventHandler(this.cbo_enter);
            this.cboP.DropDownStyle = ComboBoxStyle.DropDownList;
            componentResourceManager.ApplyResources((object)this.cboP, "cboP");
            this.cboP.Name = "cboP";
            this.toolTip.SetToolTip((Control)this.cboP, componentResourceManager.GetString("cboP.ToolTip"));
            this.cboP.SelectedIndexChanged += new EventHandler(this.cboP_selectedIndexChanged);
            this.cboD1.DropDownStyle = ComboBoxStyle.DropDownList;
            componentResourceManager.ApplyResources((object)this.cboD1, "cboD1");
            this.cboD1.Name = "cboD1";
            this.toolTip.SetToolTip((Control)this.cboD1, componentResourceManager.GetString("cboD1.ToolTip"));
            this.cboD1.SelectedIndexChanged += new EventHandler(this.cboD1_selectedIndexChanged);
            this.cboD1.Enter += new EventHandler(this.cbo_enter);
            this.cboD3.DropDownStyle = ComboBoxStyle.DropDownList;
            componentResourceManager.ApplyResources((object)this.cboD3, "cboD3");
            this.cboD3.Name = "cboD3";
            this.toolTip.SetToolTip((Control)this.cboD3, componentResourceManager.GetString("cboD3.ToolTip"));
            this.cboD3.SelectedIndexChanged += new EventHandler(this.cboD3_selectedIndexChanged);
            this.cboD3.Enter += new EventHandler(this.cbo_enter);
            this.cboH.DropDownStyle = ComboBoxStyle.DropDownList;
            componentResourceManager.ApplyResources((object)this.cboH, "cboH");
            this.cboH.Name = "cboH";
            this.toolTip.SetToolTip((Control)this.cboH, componentResourceManager.GetString("cboH.ToolTip"));
            this.cboH.SelectedIndexChanged += new EventHandler(this.cboH_selectedIndexChanged);
            this.cboH.Enter += new EventHandler(this.cbo_enter);
            this.cboL2.DropDownStyle = ComboBoxStyle.DropDownList;
            componentResourceManager.ApplyResources((object)this.cboL2, "cboL2");
            this.cboL2.Name = "cboL2";
            this.toolTip.SetToolTip((Control)this.cboL2, componentResourceManager.GetString("cboL2.ToolTip"));
            this.cboL2.SelectedIndexChanged += new EventHandler(this.cboL2_selectedIndexChanged);
            this.cboL2.Enter += new EventHandler(this.cbo_enter);
            this.edtStep.DoubleValue = 5.0;
            componentResourceManager.ApplyResources((object)this.edtStep, "edtStep");
            ((Control)this.edtStep).Name = "edtStep";
            this.edtStep.Precision = 0;
            this.edtStep.ReadOnly = false;
            this.edtStep.State = TDVR.Normal;
            this.toolTip.SetToolTip((Control)this.edtStep, componentResourceManager.GetString("edtStep.ToolTip"));
            this.edtStep.ValueChanged += new EventHandler(this.OnTextChanged);
            this.edtAngle.DoubleValue = 0.0;
            componentResourceManager.ApplyResources((object)this.edtAngle, "edtAngle");
            ((Control)this.edtAngle).Name = "edtAngle";
            this.edtAngle.Precision = 1;
            this.edtAngle.ReadOnly = false;
            this.edtAngle.State = TDVR.Normal;
            this.toolTip.SetToolTip((Control)this.edtAngle, componentResourceManager.GetString("edtAngle.ToolTip"));
            ((Control)this.edtAngle).Leave += new EventHandler(this.edtAngleLeave);
            componentResourceManager.ApplyResources((object)this.butOnDraw, "butOnDraw");
            this.butOnDraw.Name = "butOnDraw";
            this.toolTip.SetToolTip((Control)this.butOnDraw, componentResourceManager.GetString("butOnDraw.ToolTip"));
            this.butOnDraw.Click += new EventHandler(this.butOnDraw_click);
            componentResourceManager.ApplyResources((object)this.tabCtrl, "tabCtrl");
            this.tabCtrl.Controls.Add((Control)this.page1);
            this.tabCtrl.Controls.Add((Control)this.Parameters);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.SelectedIndexChanged += new EventHandler(this.OnRedrav);
            this.page1.BackColor = SystemColors.Control;
            this.page1.Controls.Add((Control)this.grBoxPar);
            this.page1.Controls.Add((Control)this.cboStName);
            this.page1.Controls.Add((Control)this.grBoxCurCh);
            this.page1.Controls.Add((Control)this.grBoxCP);
            this.page1.Controls.Add((Control)this.grBoxH);
            componentResourceManager.ApplyResources((object)this.page1, "page1");
            this.page1.Name = "page1";
            this.grBoxPar.Controls.Add((Control)this.cboD);
            this.grBoxPar.Controls.Add((Control)this.cboL);
            this.grBoxPar.Controls.Add((Control)this.cboB);
            this.grBoxPar.Controls.Add((Control)this.cboK);
            this.grBoxPar.Controls.Add((Control)this.cboE);
            this.grBoxPar.Controls.Add((Control)this.lblD);
            this.grBoxPar.Controls.Add((Control)this.lblL);
            this.grBoxPar.Controls.Add((Control)this.lblB);
            this.grBoxPar.Controls.Add((Control)this.lblK);
            this.grBoxPar.Controls.Add((Control)this.lblE);
            this.grBoxPar.Controls.Add((Control)this.cboP);
            this.grBoxPar.Controls.Add((Control)this.cboD1);
            this.grBoxPar.Controls.Add((Control)this.cboD3);
            this.grBoxPar.Controls.Add((Control)this.cboH);
            this.grBoxPar.Controls.Add((Control)this.cboL2);
            this.grBoxPar.Controls.Add((Control)this.lblP);
            this.grBoxPar.Controls.Add((Control)this.lblD1);
            this.grBoxPar.Controls.Add((Control)this.lblD3);
            this.grBoxPar.Controls.Add((Control)this.lblH);
            this.grBoxPar.Controls.Add((Control)this.lblL2);
            componentResourceManager.ApplyResources((object)this.grBoxPar, "grBoxPar");
            this.grBoxPar.Name = "grBoxPar";
            this.grBoxPar.TabStop = false;
            componentResourceManager.ApplyResources((object)this.lblD, "lblD");
            this.lblD.Name = "lblD";
            componentResourceManager.ApplyResources((object)this.lblL, "lblL");
            this.lblL.Name = "lblL";
            componentResourceManager.ApplyResources((object)this.lblB, "lblB");
            this.lblB.Name = "lblB";
            componentResourceManager.ApplyResources((object)this.lblK, "lblK");
            this.lblK.Name = "lblK";
            componentResourceManager.ApplyResources((object)this.lblE, "lblE");
            this.lblE.Name = "lblE";
            componentResourceManager.ApplyResources((object)this.lblP, "lblP");
            this.lblP.Name = "lblP";
            componentResourceManager.ApplyResources((object)this.lblD1, "lblD1");
            this.lblD1.Name = "lblD1";
            componentResourceManager.ApplyResources((object)this.lblD3, "lblD3");
            this.lblD3.Name = "lblD3";
            componentResourceManager.ApplyResources((object)this.lblH, "lblH");
            this.lblH.Name = "lblH";
            componentResourceManager.ApplyResources((object)this.lblL2, "lblL2");
            this.lblL2.Name = "lblL2";
            this.cboStName.DropDownStyle = ComboBoxStyle.DropDownList;
            componentResourceManager.ApplyResources((object)this.cboStName, "cboStName");
            this.cboStName.Name = "cboStName";
            this.cboStName.SelectedIndexChanged += new EventHandler(this.cboStName_selectedIndexChanged);
            this.cboStName.DropDown += new EventHandler(this.cboStName_dropDown);
            this.grBoxCurCh.Controls.Add((Control)this.chBoxName);
            this.grBoxCurCh.Controls.Add((Control)this.lblCuCh);
            componentResourceManager.ApplyResources((object)this.grBoxCurCh, "grBoxCurCh");
            this.grBoxCurCh.Name = "grBoxCurCh";
            this.grBoxCurCh.TabStop = false;
            this.chBoxName.Checked = true;
            this.chBoxName.CheckState = CheckState.Checked;
            componentResourceManager.ApplyResources((object)this.chBoxName, "chBoxName");
            this.chBoxName.Name = "chBoxName";
            this.chBoxName.CheckedChanged += new EventHandler(this.chBoxName_checkedChanged);
            componentResourceManager.ApplyResources((object)this.lblCuCh, "lblCuCh");
            this.lblCuCh.Name = "lblCuCh";
            this.grBoxCP.Controls.Add((Control)this.rButC6);
            this.grBoxCP.Controls.Add((Control)this.rButC3);
            this.grBoxCP.Controls.Add((Control)this.rButC5);
            this.grBoxCP.Controls.Add((Control)this.rButC2);
            this.grBoxCP.Controls.Add((Control)this.rButC4);
            this.grBoxCP.Controls.Add((Control)this.rButC1);
            componentResourceManager.ApplyResources((object)this.grBoxCP, "grBoxCP");
            this.grBoxCP.Name = "grBoxCP";
            this.grBoxCP.TabStop = false;
            componentResourceManager.ApplyResources((object)this.rButC6, "rButC6");
            this.rButC6.Image = (Image)Resources.Bolt_rButC6;
            this.rButC6.Name = "rButC6";
            this.rButC6.Click += new EventHandler(this.rButC6_click);
            componentResourceManager.ApplyResources((object)this.rButC3, "rButC3");
            this.rButC3.Image = (Image)Resources.Bolt_rButC3;
            this.rButC3.Name = "rButC3";
            this.rButC3.Click += new EventHandler(this.rButC3_click);
            componentResourceManager.ApplyResources((object)this.rButC5, "rButC5");
            this.rButC5.Image = (Image)Resources.Bolt_rButC5;
            this.rButC5.Name = "rButC5";
            this.rButC5.Click += new EventHandler(this.rButC5_click);
            componentResourceManager.ApplyResources((object)this.rButC2, "rButC2");
            this.rButC2.Image = (Image)Resources.Bolt_rButC2;
            this.rButC2.Name = "rButC2";
            this.rButC2.Click += new EventHandler(this.rButC2_click);
            componentResourceManager.ApplyResources((object)this.rButC4, "rButC4");
            this.rButC4.Image = (Image)Resources.Bolt_rButC4;
            this.rButC4.Name = "rButC4";
            this.rButC4.Click += new EventHandler(this.rButC4_click);
            componentResourceManager.ApplyResources((object)this.rButC1, "rButC1");
            this.rButC1.Checked = true;
            this.rButC1.Image = (Image)Resources.Bolt_rButC1;
            this.rButC1.Name = "rButC1";
            this.rButC1.TabStop = true;
            this.rButC1.Click += new EventHandler(this.rButC1_click);
            this.grBoxH.Controls.Add((Control)this.rButH3);
            this.grBoxH.Controls.Add((Control)this.rButH2);
            this.grBoxH.Controls.Add((Control)this.rButH1);
            componentResourceManager.ApplyResources((object)this.grBoxH, "grBoxH");
            this.grBoxH.Name = "grBoxH";
            this.grBoxH.TabStop = false;
            componentResourceManager.ApplyResources((object)this.rButH3, "rButH3");
            this.rButH3.Image = (Image)Resources.Шестигранная3;
            this.rButH3.Name = "rButH3";
            this.rButH3.Click += new EventHandler(this.rButH3_click);
            componentResourceManager.ApplyResources((object)this.rButH2, "rButH2");
            this.rButH2.Image = (Image)Resources.Шестигранная2;
            this.rButH2.Name = "rButH2";
            this.rButH2.Click += new EventHandler(this.rButH2_click);
            componentResourceManager.ApplyResources((object)this.rButH1, "rButH1");
            this.rButH1.Checked = true;
            this.rButH1.Image = (Image)Resources.Screw3_rButH6;
            this.rButH1.Name = "rButH1";
            this.rButH1.TabStop = true;
            this.rButH1.Click += new EventHandler(this.rButH1_click);
            this.Parameters.BackColor = SystemColors.Control;
            this.Parameters.Controls.Add((Control)this.grBox6);
            this.Parameters.Controls.Add((Control)this.grBox3);
            this.Parameters.Controls.Add((Control)this.grBox5);
            this.Parameters.Controls.Add((Control)this.grBox4);
            this.Parameters.Controls.Add((Control)this.groupBox5);
            componentResourceManager.ApplyResources((object)this.Parameters, "Parameters");
            this.Parameters.Name = "Parameters";
            this.grBox6.Controls.Add((Control)this.edtHLW);
            this.grBox6.Controls.Add((Control)this.edtLW);
            this.grBox6.Controls.Add((Control)this.edtDashDotL);
            this.grBox6.Controls.Add((Control)this.edtDashedL);
            this.grBox6.Controls.Add((Control)this.pictureBox2);
            this.grBox6.Controls.Add((Control)this.pictureBox1);
            this.grBox6.Controls.Add((Control)this.chBoxDrawHL);
            this.grBox6.Controls.Add((Control)this.chBoxDrawAxes);
            this.grBox6.Controls.Add((Control)this.chBoxLen);
            this.grBox6.Controls.Add((Control)this.pictureBox15);
            this.grBox6.Controls.Add((Control)this.pictureBox12);
            this.grBox6.Controls.Add((Control)this.chBoxLineWidth);
            this.grBox6.Controls.Add((Control)this.pictureBox10);
            this.grBox6.Controls.Add((Control)this.pictureBox9);
            componentResourceManager.ApplyResources((object)this.grBox6, "grBox6");
            this.grBox6.Name = "grBox6";
            this.grBox6.TabStop = false;
            // AutoValidate: 034's UnNamedValueEditor is a text box; it takes back a refused value itself.
            this.edtHLW.DoubleValue = 2.0;
            componentResourceManager.ApplyResources((object)this.edtHLW, "edtHLW");
            ((Control)this.edtHLW).Name = "edtHLW";
            this.edtHLW.Precision = 0;
            this.edtHLW.ReadOnly = false;
            this.edtHLW.State = TDVR.Normal;
            this.edtHLW.ValueChanged += new EventHandler(this.OnTextChanged);
            this.edtLW.DoubleValue = 1.0;
            componentResourceManager.ApplyResources((object)this.edtLW, "edtLW");
            ((Control)this.edtLW).Name = "edtLW";
            this.edtLW.Precision = 1;
            this.edtLW.ReadOnly = false;
            this.edtLW.State = TDVR.Normal;
            this.edtLW.ValueChanged += new EventHandler(this.OnTextChanged);
            this.edtDashDotL.DoubleValue = 2.0;
            componentResourceManager.ApplyResources((object)this.edtDashDotL, "edtDashDotL");
            ((Control)this.edtDashDotL).Name = "edtDashDotL";
            this.edtDashDotL.Precision = 1;
            this.edtDashDotL.ReadOnly = false;
            this.edtDashDotL.State = TDVR.Normal;
            this.edtDashDotL.ValueChanged += new EventHandler(this.OnTextChanged);
            this.edtDashedL.DoubleValue = 2.0;
            componentResourceManager.ApplyResources((object)this.edtDashedL, "edtDashedL");
            ((Control)this.edtDashedL).Name = "edtDashedL";
            this.edtDashedL.Precision = 1;
            this.edtDashedL.ReadOnly = false;
            this.edtDashedL.State = TDVR.Normal;
            this.edtDashedL.ValueChanged += new EventHandler(this.OnTextChanged);
            this.pictureBox2.ErrorImage = (Image)null;
            componentResourceManager.ApplyResources((object)this.pictureBox2, "pictureBox2");
            this.pictureBox2.InitialImage = (Image)null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox1.ErrorImage = (Image)null;
            componentResourceManager.ApplyResources((object)this.pictureBox1, "pictureBox1");
            this.pictureBox1.InitialImage = (Image)null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.chBoxDrawHL.Checked = true;
            this.chBoxDrawHL.CheckState = CheckState.Checked;
            componentResourceManager.ApplyResources((object)this.chBoxDrawHL, "chBoxDrawHL");
            this.chBoxDrawHL.Name = "chBoxDrawHL";
            this.chBoxDrawAxes.Checked = true;
            this.chBoxDrawAxes.CheckState = CheckState.Checked;
            componentResourceManager.ApplyResources((object)this.chBoxDrawAxes, "chBoxDrawAxes");
            this.chBoxDrawAxes.Name = "chBoxDrawAxes";
            this.chBoxLen.Checked = true;
            this.chBoxLen.CheckState = CheckState.Checked;
            componentResourceManager.ApplyResources((object)this.chBoxLen, "chBoxLen");
            this.chBoxLen.Name = "chBoxLen";
            this.chBoxLen.CheckedChanged += new EventHandler(this.OnAutoDetail);
            componentResourceManager.ApplyResources((object)this.pictureBox15, "pictureBox15");
            this.pictureBox15.ErrorImage = (Image)null;
            this.pictureBox15.Image = (Image)Resources.Dashed;
            this.pictureBox15.InitialImage = (Image)null;
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.TabStop = false;
            componentResourceManager.ApplyResources((object)this.pictureBox12, "pictureBox12");
            this.pictureBox12.ErrorImage = (Image)null;
            this.pictureBox12.Image = (Image)Resources.Dash_Dot;
            this.pictureBox12.InitialImage = (Image)null;
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.TabStop = false;
            this.chBoxLineWidth.Checked = true;
            this.chBoxLineWidth.CheckState = CheckState.Checked;
            componentResourceManager.ApplyResources((object)this.chBoxLineWidth, "chBoxLineWidth");
            this.chBoxLineWidth.Name = "chBoxLineWidth";
            this.chBoxLineWidth.CheckedChanged += new EventHandler(this.OnAutoWidth);
            componentResourceManager.ApplyResources((object)this.pictureBox10, "pictureBox10");
            this.pictureBox10.ErrorImage = (Image)null;
            this.pictureBox10.Image = (Image)Resources.sW;
            this.pictureBox10.InitialImage = (Image)null;
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.TabStop = false;
            componentResourceManager.ApplyResources((object)this.pictureBox9, "pictureBox9");
            this.pictureBox9.ErrorImage = (Image)null;
            this.pictureBox9.Image = (Image)Resources.dW;
            this.pictureBox9.InitialImage = (Image)null;
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.TabStop = false;
            this.grBox3.Controls.Add((Control)this.edtStep);
            this.grBox3.Controls.Add((Control)this.edtAngle);
            this.grBox3.Controls.Add((Control)this.picBoxA2);
            this.grBox3.Controls.Add((Control)this.picAngleDown);
            this.grBox3.Controls.Add((Control)this.picAngleUp);
            this.grBox3.Controls.Add((Control)this.pictureBox11);
            this.grBox3.Controls.Add((Control)this.label10);
            this.grBox3.Controls.Add((Control)this.picPreview);
            this.grBox3.Controls.Add((Control)this.butOnDraw);
            componentResourceManager.ApplyResources((object)this.grBox3, "grBox3");
            this.grBox3.Name = "grBox3";
            this.grBox3.TabStop = false;
            this.picBoxA2.ErrorImage = (Image)null;
            this.picBoxA2.Image = (Image)Resources.rButMain;
            this.picBoxA2.InitialImage = (Image)null;
            componentResourceManager.ApplyResources((object)this.picBoxA2, "picBoxA2");
            this.picBoxA2.Name = "picBoxA2";
            this.picBoxA2.TabStop = false;
            this.picBoxA2.Click += new EventHandler(this.picBoxA1_click);
            this.picAngleDown.ErrorImage = (Image)null;
            this.picAngleDown.Image = (Image)Resources.Arrow1;
            this.picAngleDown.InitialImage = (Image)null;
            componentResourceManager.ApplyResources((object)this.picAngleDown, "picAngleDown");
            this.picAngleDown.Name = "picAngleDown";
            this.picAngleDown.TabStop = false;
            this.picAngleDown.Click += new EventHandler(this.picAngleDown_click);
            this.picAngleUp.ErrorImage = (Image)null;
            this.picAngleUp.Image = (Image)Resources.Arrow2;
            this.picAngleUp.InitialImage = (Image)null;
            componentResourceManager.ApplyResources((object)this.picAngleUp, "picAngleUp");
            this.picAngleUp.Name = "picAngleUp";
            this.picAngleUp.TabStop = false;
            this.picAngleUp.Click += new EventHandler(this.picAngleUp_click);
            this.pictureBox11.ErrorImage = (Image)null;
            this.pictureBox11.Image = (Image)Resources.Axes;
            this.pictureBox11.InitialImage = (Image)null;
            componentResourceManager.ApplyResources((object)this.pictureBox11, "pictureBox11");
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.TabStop = false;
            componentResourceManager.ApplyResources((object)this.label10, "label10");
            this.label10.Name = "label10";
            this.picPreview.BackColor = Color.White;
            this.picPreview.BorderStyle = BorderStyle.FixedSingle;
            componentResourceManager.ApplyResources((object)this.picPreview, "picPreview");
            this.picPreview.Name = "picPreview";
            this.picPreview.Paint += new PaintEventHandler(this.OnPaint);
            this.grBox5.Controls.Add((Control)this.btnAxesColor);
            componentResourceManager.ApplyResources((object)this.grBox5, "grBox5");
            this.grBox5.Name = "grBox5";
            this.grBox5.TabStop = false;
            componentResourceManager.ApplyResources((object)this.btnAxesColor, "btnAxesColor");
            this.btnAxesColor.ColorNumber = 0;
            ((Control)this.btnAxesColor).Name = "btnAxesColor";
            this.grBox4.Controls.Add((Control)this.btnScrewColor);
            componentResourceManager.ApplyResources((object)this.grBox4, "grBox4");
            this.grBox4.Name = "grBox4";
            this.grBox4.TabStop = false;
            componentResourceManager.ApplyResources((object)this.btnScrewColor, "btnScrewColor");
            this.btnScrewColor.ColorNumber = 0;
            ((Control)this.btnScrewColor).Name = "btnScrewColor";
            this.groupBox5.Controls.Add((Control)this.rButMain);
            this.groupBox5.Controls.Add((Control)this.rButTop);
            this.groupBox5.Controls.Add((Control)this.rButSide);
            this.groupBox5.Controls.Add((Control)this.rButHead);
            this.groupBox5.Controls.Add((Control)this.cboScale);
            this.groupBox5.Controls.Add((Control)this.label9);
            componentResourceManager.ApplyResources((object)this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            componentResourceManager.ApplyResources((object)this.rButMain, "rButMain");
            this.rButMain.Image = (Image)Resources.rButMain;
            this.rButMain.Name = "rButMain";
            componentResourceManager.ApplyResources((object)this.rButTop, "rButTop");
            this.rButTop.Image = (Image)Resources.rButTop;
            this.rButTop.Name = "rButTop";
            this.rButTop.TabStop = true;
            componentResourceManager.ApplyResources((object)this.rButSide, "rButSide");
            this.rButSide.Image = (Image)Resources.rButSide;
            this.rButSide.Name = "rButSide";
            this.rButSide.TabStop = true;
            componentResourceManager.ApplyResources((object)this.rButHead, "rButHead");
            this.rButHead.Checked = true;
            this.rButHead.Image = (Image)Resources.rButHead;
            this.rButHead.Name = "rButHead";
            this.rButHead.TabStop = true;
            this.cboScale.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBox.ObjectCollection items = this.cboScale.Items;
            object[] objArray = new object[22];
            int index46 = 0;
            string str1 = componentResourceManager.GetString("cboScale.Items");
            objArray[index46] = (object)str1;
            int index47 = 1;
            string str2 = componentResourceManager.GetString("cboScale.Items1");
            objArray[index47] = (object)str2;
            int index48 = 2;
            string str3 = componentResourceManager.GetString("cboScale.Items2");
            objArray[index48] = (object)str3;
            int index49 = 3;
            string str4 = componentResourceManager.GetString("cboScale.Items3");
            objArray[index49] = (object)str4;
            int index50 = 4;
            string str5 = componentResourceManager.GetString("cboScale.Items4");
            objArray[index50] = (object)str5;
            int index51 = 5;
            string str6 = componentResourceManager.GetString("cboScale.Items5");
            objArray[index51] = (object)str6;
            int index52 = 6;
            string str7 = componentResourceManager.GetString("cboScale.Items6");
            objArray[index52] = (object)str7;
            int index53 = 7;
            string str8 = componentResourceManager.GetString("cboScale.Items7");
            objArray[index53] = (object)str8;
            int index54 = 8;
            string str9 = componentResourceManager.GetString("cboScale.Items8");
            objArray[index54] = (object)str9;
            int index55 = 9;
            string str10 = componentResourceManager.GetString("cboScale.Items9");
            objArray[index55] = (object)str10;
            int index56 = 10;
            string str11 = componentResourceManager.GetString("cboScale.Items10");
            objArray[index56] = (object)str11;
            int index57 = 11;
            string str12 = componentResourceManager.GetString("cboScale.Items11");
            objArray[index57] = (object)str12;
            int index58 = 12;
            string str13 = componentResourceManager.GetString("cboScale.Items12");
            objArray[index58] = (object)str13;
            int index59 = 13;
            string str14 = componentResourceManager.GetString("cboScale.Items13");
            objArray[index59] = (object)str14;
            int index60 = 14;
            string str15 = componentResourceManager.GetString("cboScale.Items14");
            objArray[index60] = (object)str15;
            int index61 = 15;
            string str16 = componentResourceManager.GetString("cboScale.Items15");
            objArray[index61] = (object)str16;
            int index62 = 16;
            string str17 = componentResourceManager.GetString("cboScale.Items16");
            objArray[index62] = (object)str17;
            int index63 = 17;
            string str18 = componentResourceManager.GetString("cboScale.Items17");
            objArray[index63] = (object)str18;
            int index64 = 18;
            string str19 = componentResourceManager.GetString("cboScale.Items18");
            objArray[index64] = (object)str19;
            int index65 = 19;
            string str20 = componentResourceManager.GetString("cboScale.Items19");
            objArray[index65] = (object)str20;
            int index66 = 20;
            string str21 = componentResourceManager.GetString("cboScale.Items20");
            objArray[index66] = (object)str21;
            int index67 = 21;
            string str22 = componentResourceManager.GetString("cboScale.Items21");
            objArray[index67] = (object)str22;
            items.AddRange(objArray);
            componentResourceManager.ApplyResources((object)this.cboScale, "cboScale");
            this.cboScale.Name = "cboScale";
            componentResourceManager.ApplyResources((object)this.label9, "label9");
            this.label9.Name = "label9";
            componentResourceManager.ApplyResources((object)this.butFinish, "butFinish");
            this.butFinish.Name = "butFinish";
            this.butFinish.Click += new EventHandler(this.butFinish_click);
            this.errorProvider.ContainerControl = (ContainerControl)this;
            this.AcceptButton = (IButtonControl)this.butFinish;
            componentResourceManager.ApplyResources((object)this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control)this.menuStrip1);
            this.Controls.Add((Control)this.butFinish);
            this.Controls.Add((Control)this.tabCtrl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BoltForm";
            this.ShowInTaskbar = false;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabCtrl.ResumeLayout(false);
            this.page1.ResumeLayout(false);
            this.grBoxPar.ResumeLayout(false);
            this.grBoxCurCh.ResumeLayout(false);
            this.grBoxCP.ResumeLayout(false);
            this.grBoxH.ResumeLayout(false);
            this.Parameters.ResumeLayout(false);
            this.grBox6.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox2).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.pictureBox15).EndInit();
            ((ISupportInitialize)this.pictureBox12).EndInit();
            ((ISupportInitialize)this.pictureBox10).EndInit();
            ((ISupportInitialize)this.pictureBox9).EndInit();
            this.grBox3.ResumeLayout(false);
            ((ISupportInitialize)this.picBoxA2).EndInit();
            ((ISupportInitialize)this.picAngleDown).EndInit();
            ((ISupportInitialize)this.picAngleUp).EndInit();
            ((ISupportInitialize)this.pictureBox11).EndInit();
            this.grBox5.ResumeLayout(false);
            this.grBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

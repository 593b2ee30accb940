/*
 * Dialog for choosing a nut by shape group, standard and size, setting its view, scale, angle,
 * line widths and colours, and then building it as a named CAD group through CreateObjects. The
 * shape radio buttons and the standard menus both lead to loadCboNS. Its selection fixes _state
 * (nState·100 + list index), and _state picks the loader that fills the four linked size lists
 * from a Nut1Data table, the pitch row offset, the designation text and the draw call. The
 * constructor reads settings into fields and controls through setType and readAppINI, and
 * OnSaveINI writes them back before the form closes with OK or Retry. CreateObjects reads the
 * selected sizes, the fields and the saved colours, draws the nut and optional axes, then scales
 * and rotates the group about the insertion point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using bCAD_Controls;
using CyteRel.Plugins.ESKD.Properties;
using CyteRel.Plugins.ESKD.smp;
using CyteRel.UILibrary;
using CyteRel.WinApp;
using CyteRel.Works.Core;
using CyteRel.bCAD4;
using drarebex.geom.g3D;
using drarebex.ui;
using drarebex.util;
using drarebex.util.editor;
using Point = System.Drawing.Point;

namespace CyteRel.Plugins.ESKD.Bolt
{
  public class Nut1Form : ErrorHandlingForm, IBinding, ICreateObjectsToInsert
  {
    /// <summary>
    /// Key under which CreateObjects attaches a one-byte data block to the created group when the
    /// designation option is on.
    /// </summary>
    private readonly Guid guid = drarebex.sys.StdGuids.StandartEskdGuid;
    /// <summary>
    /// Designation prefixes chosen in nameNut: NUT_M_S for shape groups 1 and 5, NUT_2M_S for
    /// groups 2 and 6, NUT_3M_S for groups 3 and 4.
    /// </summary>
    private string NUT_M_S = Strings.ID_NUT_NAME;
    private string NUT_2M_S = Strings.ID_NUT2_NAME;
    private string NUT_3M_S = Strings.ID_NUT3_NAME;
    private string ERROR_CAP_S = Strings.ID_ENTER_ER;
    /// <summary>
    /// Messages for the error provider: ENTER_VAL_S for the angle and step boxes, ENTER_HIGH_S for
    /// the width and dash length boxes.
    /// </summary>
    private string ENTER_VAL_S = Strings.ID_ENTER_VAL;
    private string ENTER_HIGH_S = Strings.ID_EN_HIGH_Z;
    /// <summary>
    /// Size tables (hNPGA, hNPGB, hNPGC, hTN, hSCN, hSN) plus the name_ISO and number_ISO lists.
    /// The constructor creates it before setType, which reads it through the loaders.
    /// </summary>
    internal Nut1Data mD;
    /// <summary>
    /// Shape group 1 to 6, set by the rButN handlers. The menu handlers first set it to 0 so that
    /// the rButN guard never skips the reload.
    /// </summary>
    private int nState;
    /// <summary>
    /// Index of the selected entry in cboNS, not an index into name_ISO.
    /// </summary>
    private int nsState;
    /// <summary>
    /// Combined code nState·100 + nsState. For example, group 2 with its fourth list entry gives
    /// 203. It selects the loader, the pitch offset, the designation and the draw call, and it is
    /// saved as Nut1State.
    /// </summary>
    private int _state;
    /// <summary>
    /// cboNS index that the next loadCboNS selects. Menu handlers set it and put it back to 0, so a
    /// plain radio click selects the first entry.
    /// </summary>
    private int indNumber;
    private int cboClick;
    /// <summary>
    /// Last designation built by nameNut, shown in lblCurCh.
    /// </summary>
    private string name;
    /// <summary>
    /// Angle increment in degrees for the arrow pictures, read from edtStep before each step.
    /// </summary>
    private double step;
    /// <summary>
    /// Dash lengths typed on the second tab. Of the two, CreateObjects uses only dashdotDetail, as
    /// a line scale of dashdotDetail/6.3.
    /// </summary>
    private double dashedDetail;
    private double dashdotDetail;
    /// <summary>
    /// Main and hidden line widths, used instead of the computed widths while chBoxLineWidth is
    /// checked.
    /// </summary>
    private double lineWidth;
    private double hLineWidth;
    /// <summary>
    /// Twenty template points of the preview outline, rescaled once in the constructor. cSP has the
    /// same length and receives the rotated, panel-fitted points on each drawPreview.
    /// </summary>
    private Point[] sP;
    private Point[] cSP;
    /// <summary>
    /// Rotation in degrees. It drives both the preview and the rotation of the created group.
    /// </summary>
    public double angle;
    /// <summary>
    /// Insertion point list, replaced by CreateObjects on every call.
    /// </summary>
    private PointsLayersList m_BasePointsSetList;
    private IContainer components;
    [Obfuscation(Exclude = true)]
    private MenuStrip menuStrip1;
    [Obfuscation(Exclude = true)]
    private ToolTip toolTip;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem MenuItemStandard;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_2524;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_2526;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_2528;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem MenuItem1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5915;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5915_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5915_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5915_3;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem гОСТ591670ToolStripMenuItem;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5916_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5916_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5918;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5918_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5918_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5919;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5919_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5919_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5927;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5929;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5931;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5932;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5932_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5932_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5933;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5933_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5933_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_5935;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem MenuItemGost15;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_15521;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_15522;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_15522_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_15522_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_15523;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_15524;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_15525;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_15526;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_15526_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_15526_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuSt_15526_3;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem NutMenuItem;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5927;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem NutMenuItemB;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5915_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5915_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5915_3;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem NutMenuItemC;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_15526_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_15526_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_15526_3;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem menuItem2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_2524;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_15521;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem menuItem3;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_15524;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_15523;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem NutmenuItem3;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5931;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_15525;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem menuItem5;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5929;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5916;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5916_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5916_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem menuItem6;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_2526;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_15522;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_15522_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_15522_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem menuItem24;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5918;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5918_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5918_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5932;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5932_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5932_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem menuItem25;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5919;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5919_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5919_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5933;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5933_1;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5933_2;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem menuItem30;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_2528;
    [Obfuscation(Exclude = true)]
    private ToolStripMenuItem mnuNut_5935;
    [Obfuscation(Exclude = true)]
    private TabControl tabCtrl;
    [Obfuscation(Exclude = true)]
    private TabPage tabPage1;
    [Obfuscation(Exclude = true)]
    private TabPage tabPage2;
    [Obfuscation(Exclude = true)]
    internal GroupBox grBoxNut;
    [Obfuscation(Exclude = true)]
    internal RadioButton rButN6;
    [Obfuscation(Exclude = true)]
    internal RadioButton rButN5;
    [Obfuscation(Exclude = true)]
    internal RadioButton rButN4;
    [Obfuscation(Exclude = true)]
    internal RadioButton rButN3;
    [Obfuscation(Exclude = true)]
    internal RadioButton rButN2;
    [Obfuscation(Exclude = true)]
    internal RadioButton rButN1;
    [Obfuscation(Exclude = true)]
    internal GroupBox grBoxCurCh;
    [Obfuscation(Exclude = true)]
    internal Label lblCurCh;
    [Obfuscation(Exclude = true)]
    internal CheckBox chBoxName;
    [Obfuscation(Exclude = true)]
    internal GroupBox grBoxNutType;
    [Obfuscation(Exclude = true)]
    internal ComboBox cboNS;
    [Obfuscation(Exclude = true)]
    internal GroupBox grBoxParam;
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
    [Obfuscation(Exclude = true)]
    internal ComboBox cboE;
    [Obfuscation(Exclude = true)]
    internal ComboBox cboS;
    [Obfuscation(Exclude = true)]
    internal ComboBox cboP;
    [Obfuscation(Exclude = true)]
    internal ComboBox cboH;
    [Obfuscation(Exclude = true)]
    internal ComboBox cboD;
    [Obfuscation(Exclude = true)]
    internal Button butFinish;
    [Obfuscation(Exclude = true)]
    internal GroupBox groupBox5;
    [Obfuscation(Exclude = true)]
    internal Label label9;
    [Obfuscation(Exclude = true)]
    internal ComboBox cboScale;
    [Obfuscation(Exclude = true)]
    internal RadioButton rButSide;
    [Obfuscation(Exclude = true)]
    internal RadioButton rButTop;
    [Obfuscation(Exclude = true)]
    internal RadioButton rButMain;
    [Obfuscation(Exclude = true)]
    internal GroupBox grBox4;
    [Obfuscation(Exclude = true)]
    internal GroupBox grBox5;
    [Obfuscation(Exclude = true)]
    internal GroupBox grBox3;
    [Obfuscation(Exclude = true)]
    internal Button butOnDraw;
    [Obfuscation(Exclude = true)]
    internal Panel picPreview;
    [Obfuscation(Exclude = true)]
    internal Label label10;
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
    internal GroupBox grBox6;
    [Obfuscation(Exclude = true)]
    internal PictureBox pictureBox1;
    [Obfuscation(Exclude = true)]
    internal PictureBox pictureBox2;
    [Obfuscation(Exclude = true)]
    internal PictureBox pictureBox9;
    [Obfuscation(Exclude = true)]
    internal PictureBox pictureBox10;
    [Obfuscation(Exclude = true)]
    internal TextBox edtLW;
    [Obfuscation(Exclude = true)]
    internal TextBox edtHLW;
    [Obfuscation(Exclude = true)]
    internal CheckBox chBoxLineWidth;
    [Obfuscation(Exclude = true)]
    internal PictureBox pictureBox12;
    [Obfuscation(Exclude = true)]
    internal PictureBox pictureBox15;
    [Obfuscation(Exclude = true)]
    internal CheckBox chBoxLen;
    [Obfuscation(Exclude = true)]
    internal TextBox edtDashDotL;
    [Obfuscation(Exclude = true)]
    internal TextBox edtDashedL;
    [Obfuscation(Exclude = true)]
    internal CheckBox chBoxDrawAxes;
    [Obfuscation(Exclude = true)]
    internal CheckBox chBoxDrawHL;
    [Obfuscation(Exclude = true)]
    private ColorNumberButton btnScrewColor;
    [Obfuscation(Exclude = true)]
    private ColorNumberButton btnAxesColor;
    [Obfuscation(Exclude = true)]
    private ErrorProvider errorProvider;

    /// <summary>
    /// Holds the base point of the last group built by CreateObjects.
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
    /// Fixed layer name taken from the string resources.
    /// </summary>
    public string LayerName
    {
      get
      {
        return Strings.IDS_DIMENSIONS;
      }
    }

    /// <summary>
    /// page is the tab to show first. The order matters: mD must exist before setType, which fills
    /// the lists from it, and readAppINI must set angle before drawPreview uses it.
    /// </summary>
    public Nut1Form(int page)
    {
      this.nState = 1;
      this.cboClick = 1;
      this.name = string.Empty;
      this.step = 5.0;
      this.dashedDetail = 5.0;
      this.dashdotDetail = 5.0;
      this.lineWidth = 1.0;
      this.hLineWidth = 0.5;
      this.sP = new Point[20]{ new Point(4, 46), new Point(4, 24), new Point(12, 18), new Point(48, 18), new Point(56, 24), new Point(56, 46), new Point(18, 46), new Point(18, 26), new Point(42, 46), new Point(42, 26), new Point(18, 26), new Point(28, 22), new Point(32, 22), new Point(42, 26), new Point(42, 26), new Point(44, 24), new Point(54, 22), new Point(18, 26), new Point(16, 24), new Point(6, 22) };
      this.cSP = new Point[20];
      for (int index = 0; index < this.sP.Length; ++index)
      {
        // Scales the template by 1.3 about y = 32 and shifts it right by 4, truncating toward
        // zero. For example, (4, 46) becomes (9, 50), and (12, 18) becomes (19, 14) because
        // 1.3·(−14) = −18.2 truncates to −18.
        this.sP[index].X = (int) (1.3 * (double) this.sP[index].X) + 4;
        this.sP[index].Y = (int) (1.3 * (double) (this.sP[index].Y - 32)) + 32;
      }
      // With nsState still 0 this gives 100. setType replaces it once a list entry is selected.
      this._state = this.nState * 100 + this.nsState;
      this.InitializeComponent();
      this.mD = new Nut1Data();
      this.setType();
      this.readAppINI();
      this.drawPreview();
      // Opens on the tab the caller passes; GetPage returns the tab currently shown.
      this.tabCtrl.SelectedIndex = page;
      this.DialogResult = DialogResult.None;
    }

    public int GetPage()
    {
      return this.tabCtrl.SelectedIndex;
    }


    /// <summary>
    /// Rebuilds the last saved selection. Each saved Nut1State code maps to the menu handler whose
    /// group and list index produce the same code; for example, 504 runs mnuSt_2528_click (group 5,
    /// entry 4). Unknown codes fall back to 100.
    /// </summary>
    private void setType()
    {
      switch (BoltSettings.Default.Nut1State)
      {
        case 100:
          this.mnuSt_5915_1_click(null, EventArgs.Empty);
          break;
        case 101:
          this.mnuSt_15521_click(null, EventArgs.Empty);
          break;
        case 102:
          this.mnuSt_15523_click(null, EventArgs.Empty);
          break;
        case 103:
          this.mnuSt_15525_click(null, EventArgs.Empty);
          break;
        case 104:
          this.mnuSt_5916_1_click(null, EventArgs.Empty);
          break;
        case 105:
          this.mnuSt_15522_1_click(null, EventArgs.Empty);
          break;
        case 106:
          this.mnuSt_5927_click(null, EventArgs.Empty);
          break;
        case 107:
          this.mnuSt_2524_click(null, EventArgs.Empty);
          break;
        case 108:
          this.mnuSt_15524_click(null, EventArgs.Empty);
          break;
        case 109:
          this.mnuSt_5931_click(null, EventArgs.Empty);
          break;
        case 110:
          this.mnuSt_5929_click(null, EventArgs.Empty);
          break;
        case 111:
          this.mnuSt_2526_click(null, EventArgs.Empty);
          break;
        case 112:
          this.mnuSt_15526_1_click(null, EventArgs.Empty);
          break;
        case 200:
          this.mnuSt_5915_2_click(null, EventArgs.Empty);
          break;
        case 201:
          this.mnuSt_5916_2_click(null, EventArgs.Empty);
          break;
        case 202:
          this.mnuSt_15522_2_click(null, EventArgs.Empty);
          break;
        case 203:
          this.mnuSt_15526_2_click(null, EventArgs.Empty);
          break;
        case 300:
          this.mnuSt_5915_3_click(null, EventArgs.Empty);
          break;
        case 400:
          this.mnuSt_15526_3_click(null, EventArgs.Empty);
          break;
        case 500:
          this.mnuSt_5918_1_click(null, EventArgs.Empty);
          break;
        case 501:
          this.mnuSt_5932_1_click(null, EventArgs.Empty);
          break;
        case 502:
          this.mnuSt_5919_1_click(null, EventArgs.Empty);
          break;
        case 503:
          this.mnuSt_5933_1_click(null, EventArgs.Empty);
          break;
        case 504:
          this.mnuSt_2528_click(null, EventArgs.Empty);
          break;
        case 505:
          this.mnuSt_5935_click(null, EventArgs.Empty);
          break;
        case 600:
          this.mnuSt_5918_2_click(null, EventArgs.Empty);
          break;
        case 601:
          this.mnuSt_5932_2_click(null, EventArgs.Empty);
          break;
        case 602:
          this.mnuSt_5919_2_click(null, EventArgs.Empty);
          break;
        case 603:
          this.mnuSt_5933_2_click(null, EventArgs.Empty);
          break;
        default:
          this.mnuSt_5915_1_click(null, EventArgs.Empty);
          break;
      }
      // Makes cboD the driving list, so restoring its index below also moves cboE, cboH and cboS
      // and reloads the pitch list.
      this.cboClick = 1;
      // A saved index is restored only when the new list is long enough, because list lengths
      // differ between nut types. Otherwise the first row chosen by the loader stays.
      if (this.cboD.Items.Count > BoltSettings.Default.Nut1DiameterNumber)
        this.cboD.SelectedIndex = BoltSettings.Default.Nut1DiameterNumber;
      if (this.cboP.Items.Count > BoltSettings.Default.Nut1CStepNumber)
        this.cboP.SelectedIndex = BoltSettings.Default.Nut1CStepNumber;
      this.chBoxName.Checked = BoltSettings.Default.Nut1NameBlock;
      this.lblCurCh.Enabled = !BoltSettings.Default.Nut1NameBlock;
    }

    /// <summary>
    /// Copies the shared nut drawing settings into the controls and fields. Representation values
    /// other than 1, 2 and 3 leave the designer default, rButMain, checked.
    /// </summary>
    private void readAppINI()
    {
      switch (BoltSettings.Default.NutsRepresentation)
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
      }
      // The saved scale is an index into the 22 scale items added in InitializeComponent.
      this.cboScale.SelectedIndex = BoltSettings.Default.NutsScale;
      this.angle = BoltSettings.Default.NutsAngle;
      this.step = BoltSettings.Default.NutsStepAngle;
      this.chBoxDrawHL.Checked = false;
      this.chBoxDrawAxes.Checked = BoltSettings.Default.NutsDrawAxes;
      this.lineWidth = BoltSettings.Default.NutsLineWidth;
      this.hLineWidth = BoltSettings.Default.NutsInvisibleLineWidth;
      this.dashedDetail = BoltSettings.Default.NutsDashedLineDetail;
      this.dashdotDetail = BoltSettings.Default.NutsDashdotLineDetail;
      // Must come after the six fields are assigned, since it writes all six boxes from them.
      this.toEdit();
      this.chBoxLineWidth.Checked = !BoltSettings.Default.NutsAutoWidth;
      // Enabled is set here as well because assigning an unchanged Checked raises no
      // CheckStateChanged event.
      this.edtLW.Enabled = !BoltSettings.Default.NutsAutoWidth;
      this.edtHLW.Enabled = !BoltSettings.Default.NutsAutoWidth;
      bool flag = !BoltSettings.Default.NutsAutoDetail;
      this.chBoxLen.Checked = flag;
      this.edtDashedL.Enabled = flag;
      this.edtDashDotL.Enabled = flag;
      this.btnScrewColor.ColorNumber = BoltSettings.Default.NutsScrewColor;
      this.btnAxesColor.ColorNumber = BoltSettings.Default.NutsAxesColor;
    }

    /// <summary>
    /// Writes the dialog settings back, including _state and the size and pitch indices that
    /// setType reads next time. butFinish, butOnDraw and Escape in app_keyDown call it; Escape
    /// through ProcessDialogKey closes with Cancel without saving.
    /// </summary>
    private void OnSaveINI()
    {
      // Stored inverted: a checked box means typed values are used, so the auto flags are its
      // negation.
      BoltSettings.Default.NutsAutoWidth = !this.chBoxLineWidth.Checked;
      BoltSettings.Default.NutsAutoDetail = !this.chBoxLen.Checked;
      if (this.rButMain.Checked)
        BoltSettings.Default.NutsRepresentation = 1;
      if (this.rButSide.Checked)
        BoltSettings.Default.NutsRepresentation = 2;
      if (this.rButTop.Checked)
        BoltSettings.Default.NutsRepresentation = 3;
      BoltSettings.Default.NutsDrawAxes = this.chBoxDrawAxes.Checked;
      BoltSettings.Default.NutsScale = this.cboScale.SelectedIndex;
      BoltSettings.Default.NutsAngle = this.angle;
      BoltSettings.Default.NutsStepAngle = this.step;
      BoltSettings.Default.NutsInvisibleLineWidth = this.hLineWidth;
      BoltSettings.Default.NutsLineWidth = this.lineWidth;
      BoltSettings.Default.NutsScrewColor = this.btnScrewColor.ColorNumber;
      BoltSettings.Default.NutsAxesColor = this.btnAxesColor.ColorNumber;
      BoltSettings.Default.NutsDashedLineDetail = this.dashedDetail;
      BoltSettings.Default.NutsDashdotLineDetail = this.dashdotDetail;
      // setType maps this code back to a menu handler when the form is opened again.
      BoltSettings.Default.Nut1State = this._state;
      BoltSettings.Default.Nut1DiameterNumber = this.cboD.SelectedIndex;
      BoltSettings.Default.Nut1CStepNumber = this.cboP.SelectedIndex;
      BoltSettings.Default.Nut1NameBlock = this.chBoxName.Checked;
      BoltSettings.Default.Save();
    }

    /// <summary>
    /// Rotates each template point by angle about (44, 32), moves that centre to (44, 44) and
    /// scales so that 88 template units span the panel height, then draws the outline onto the
    /// panel.
    /// </summary>
    public void drawPreview()
    {
      // Negated because screen Y grows downward. With the sign flipped, a positive angle turns the
      // outline counterclockwise on screen: at 90°, the point one unit right of centre moves to
      // one unit above it.
      double radians = -this.angle * (Math.PI / 180.0);
      // Example: a 132-pixel-high panel gives factor 1.5, so the centre (44, 32) lands at (66,
      // 66).
      double factor = (double) this.picPreview.ClientRectangle.Height / 88.0;
      double cos = Math.Cos(radians);
      double sin = Math.Sin(radians);
      for (int index = 0; index < this.sP.Length; ++index)
      {
        this.cSP[index].X = (int) Round.roundDouble(((double) (this.sP[index].X - 44) * cos - (double) (this.sP[index].Y - 32) * sin + 44.0) * factor);
        this.cSP[index].Y = (int) Round.roundDouble(((double) (this.sP[index].X - 44) * sin + (double) (this.sP[index].Y - 32) * cos + 44.0) * factor);
      }
      // Drawing done through CreateGraphics is lost when the panel repaints, so picPreview_paint
      // calls this method again. The fill first wipes the previous outline.
      Graphics graphics = this.picPreview.CreateGraphics();
      SolidBrush solidBrush = new SolidBrush(this.picPreview.BackColor);
      graphics.FillRectangle((Brush) solidBrush, this.picPreview.ClientRectangle);
      Pen pen = new Pen(Color.Black);
      // Points 0 to 5 form the closed outer contour; 6–7 and 8–9 are single segments; 10–13, 14–16
      // and 17–19 are open polylines.
      graphics.DrawLine(pen, this.cSP[0], this.cSP[1]);
      graphics.DrawLine(pen, this.cSP[1], this.cSP[2]);
      graphics.DrawLine(pen, this.cSP[2], this.cSP[3]);
      graphics.DrawLine(pen, this.cSP[3], this.cSP[4]);
      graphics.DrawLine(pen, this.cSP[4], this.cSP[5]);
      graphics.DrawLine(pen, this.cSP[5], this.cSP[0]);
      graphics.DrawLine(pen, this.cSP[6], this.cSP[7]);
      graphics.DrawLine(pen, this.cSP[8], this.cSP[9]);
      graphics.DrawLine(pen, this.cSP[10], this.cSP[11]);
      graphics.DrawLine(pen, this.cSP[11], this.cSP[12]);
      graphics.DrawLine(pen, this.cSP[12], this.cSP[13]);
      graphics.DrawLine(pen, this.cSP[14], this.cSP[15]);
      graphics.DrawLine(pen, this.cSP[15], this.cSP[16]);
      graphics.DrawLine(pen, this.cSP[17], this.cSP[18]);
      graphics.DrawLine(pen, this.cSP[18], this.cSP[19]);
      graphics.Dispose();
    }

    /// <summary>
    /// Escape closes the dialog with Cancel and skips OnSaveINI; every other key goes to the base
    /// handling.
    /// </summary>
    protected override bool ProcessDialogKey(Keys keyData)
    {
      if (keyData == Keys.Escape)
        this.CloseForm(DialogResult.Cancel);
      else
        return base.ProcessDialogKey(keyData);
      return false;
    }

    /// <summary>
    /// Reloads the standard list only when the group changes, so clicking the already checked
    /// button keeps the current entry. rButN2 to rButN6 follow the same pattern, and the menu
    /// handlers reset nState to 0 to get past this check.
    /// </summary>
    private void rButN1_click(object sender, EventArgs e)
    {
      if (this.nState == 1)
        return;
      this.nState = 1;
      this.loadCboNS();
    }

    private void rButN2_click(object sender, EventArgs e)
    {
      if (this.nState == 2)
        return;
      this.nState = 2;
      this.loadCboNS();
    }

    private void rButN3_click(object sender, EventArgs e)
    {
      if (this.nState == 3)
        return;
      this.nState = 3;
      this.loadCboNS();
    }

    private void rButN4_click(object sender, EventArgs e)
    {
      if (this.nState == 4)
        return;
      this.nState = 4;
      this.loadCboNS();
    }

    private void rButN5_click(object sender, EventArgs e)
    {
      if (this.nState == 5)
        return;
      this.nState = 5;
      this.loadCboNS();
    }

    private void rButN6_click(object sender, EventArgs e)
    {
      if (this.nState == 6)
        return;
      this.nState = 6;
      this.loadCboNS();
    }

    /// <summary>
    /// The designation label is enabled while the designation is to be attached to the group.
    /// </summary>
    private void chBoxName_checkedChanged(object sender, EventArgs e)
    {
      this.lblCurCh.Enabled = this.chBoxName.Checked;
    }

    /// <summary>
    /// Turns off the form-wide tooltip while the standard list is open; cboNS_selectedIndexChanged
    /// turns it back on.
    /// </summary>
    private void cboNS_dropDown(object sender, EventArgs e)
    {
      this.toolTip.Active = false;
    }

    /// <summary>
    /// Each new standard entry recomputes _state and refills the four size lists. The loader then
    /// selects their first row, which rebuilds the pitch list and the designation.
    /// </summary>
    private void cboNS_selectedIndexChanged(object sender, EventArgs e)
    {
      this.toolTip.Active = true;
      this.nsState = this.cboNS.SelectedIndex;
      this._state = this.nState * 100 + this.nsState;
      this.loadData();
    }

    /// <summary>
    /// cboClick names the combo that drives the others: the one the user entered last (cbo_enter),
    /// or cboD while the lists load. The four size lists are filled row for row, so one index
    /// selects the same table row in each.
    /// </summary>
    private void cbo_enter(object sender, EventArgs e)
    {
      // The fallback value 4 stands for cboS, the only other list that has this Enter handler.
      this.cboClick = sender == this.cboD ? 1 : (sender == this.cboE ? 2 : (sender == this.cboH ? 3 : 4));
    }

    /// <summary>
    /// Runs only while cboD drives. It copies its index into the other three lists, whose handlers
    /// return because cboClick is 1, and reloads the pitch list for that row.
    /// </summary>
    private void cboD_selectedIndexChanged(object sender, EventArgs e)
    {
      if (this.cboClick != 1)
        return;
      int selectedIndex = this.cboD.SelectedIndex;
      this.cboE.SelectedIndex = selectedIndex;
      this.cboH.SelectedIndex = selectedIndex;
      this.cboS.SelectedIndex = selectedIndex;
      this.loadCboP(selectedIndex);
    }

    /// <summary>
    /// Same as cboD_selectedIndexChanged, but with cboE driving after the user has entered it.
    /// </summary>
    private void cboE_selectedIndexChanged(object sender, EventArgs e)
    {
      if (this.cboClick != 2)
        return;
      int selectedIndex = this.cboE.SelectedIndex;
      this.cboD.SelectedIndex = selectedIndex;
      this.cboH.SelectedIndex = selectedIndex;
      this.cboS.SelectedIndex = selectedIndex;
      this.loadCboP(selectedIndex);
    }

    private void cboH_selectedIndexChanged(object sender, EventArgs e)
    {
      if (this.cboClick != 3)
        return;
      int selectedIndex = this.cboH.SelectedIndex;
      this.cboE.SelectedIndex = selectedIndex;
      this.cboD.SelectedIndex = selectedIndex;
      this.cboS.SelectedIndex = selectedIndex;
      this.loadCboP(selectedIndex);
    }

    /// <summary>
    /// Every pitch change, including the SelectedIndex = 0 set in loadCboP, rebuilds the
    /// designation.
    /// </summary>
    private void cboP_selectedIndexChanged(object sender, EventArgs e)
    {
      this.nameNut();
    }

    /// <summary>
    /// Wired to SelectionChangeCommitted rather than SelectedIndexChanged. It therefore runs only
    /// for a choice the user makes in cboS, never when another list copies its index into cboS.
    /// </summary>
    private void cboS_selectedIndexChanged(object sender, EventArgs e)
    {
      if (this.cboClick != 4)
        return;
      int selectedIndex = this.cboS.SelectedIndex;
      this.cboE.SelectedIndex = selectedIndex;
      this.cboH.SelectedIndex = selectedIndex;
      this.cboD.SelectedIndex = selectedIndex;
      this.loadCboP(selectedIndex);
    }

    /// <summary>
    /// The view radio buttons' Click events come here; the handler checks and focuses the button.
    /// The side and top handlers do the same for their buttons.
    /// </summary>
    private void picBoxMain1_click(object sender, EventArgs e)
    {
      this.rButMain.Checked = true;
      this.ActiveControl = (Control) this.rButMain;
    }

    private void picBoxSide1_click(object sender, EventArgs e)
    {
      this.rButSide.Checked = true;
      this.ActiveControl = (Control) this.rButSide;
    }

    private void picBoxTop_click(object sender, EventArgs e)
    {
      this.rButTop.Checked = true;
      this.ActiveControl = (Control) this.rButTop;
    }

    /// <summary>
    /// Casting to float shortens the text. For example, a step stored as 0.30000000000000004 shows
    /// as 0.3.
    /// </summary>
    private void toEdit()
    {
      this.edtAngle.Text = ((float) this.angle).ToString();
      this.edtStep.Text = ((float) this.step).ToString();
      this.edtLW.Text = ((float) this.lineWidth).ToString();
      this.edtHLW.Text = ((float) this.hLineWidth).ToString();
      this.edtDashedL.Text = ((float) this.dashedDetail).ToString();
      this.edtDashDotL.Text = ((float) this.dashdotDetail).ToString();
    }

    /// <summary>
    /// Shifts the angle by whole turns toward the range −180 to below 180 and shows it in edtAngle:
    /// 190 gives −170, 180 gives −180 and −190 gives 170. The caller must store the returned value.
    /// </summary>
    private double angleConvert(double a)
    {
      if (a >= 180.0)
        a -= (double) ((int) (a / 360.0 + 1.0) * 360);
      if (a < -180.0)
        a += (double) ((int) (a / 360.0 + 1.0) * 360 + 360);
      // Draws with angle as it stands when called. The arrow handlers have already added the step,
      // which differs from the result only by whole turns, so the drawing matches.
      this.drawPreview();
      this.edtAngle.Text = ((float) a).ToString();
      return a;
    }

    /// <summary>
    /// Reads the step box first, as a click on the arrow leaves the focus in it. A step that reads
    /// also refreshes the boxes, so a half-typed value in another box is replaced by the stored
    /// numbers before stepping.
    /// </summary>
    private void picAngleDown_click(object sender, EventArgs e)
    {
      this.edtStep_leave(sender, e);
      this.angle -= this.step;
      this.angle = this.angleConvert(this.angle);
    }

    /// <summary>
    /// Click handler of picBoxA2: resets the angle to 0, rewrites the boxes and redraws.
    /// </summary>
    private void picBoxA1_click(object sender, EventArgs e)
    {
      this.angle = 0.0;
      this.toEdit();
      this.drawPreview();
    }

    /// <summary>
    /// Same as picAngleDown_click in the other direction.
    /// </summary>
    private void picAngleUp_click(object sender, EventArgs e)
    {
      this.edtStep_leave(sender, e);
      this.angle += this.step;
      this.angle = this.angleConvert(this.angle);
    }

    /// <summary>
    /// Evaluates the text with ArithmeticParser, where a NaN result marks text it cannot evaluate.
    /// In that case focus returns to the box with its text selected and the error icon shown.
    /// </summary>
    private void edtAngle_leave(object sender, EventArgs e)
    {
      string empty = string.Empty;
      string expression = this.edtAngle.Text;
      double d = new ArithmeticParser().Parse(expression);
      if (!double.IsNaN(d))
      {
        this.angle = this.angleConvert(d);
        this.toEdit();
      }
      else
      {
        this.ActiveControl = (Control) this.edtAngle;
        this.edtAngle.SelectAll();
        empty = this.ENTER_VAL_S;
      }
      // An empty message clears an earlier error icon on the box.
      this.errorProvider.SetError((Control) this.edtAngle, empty);
    }

    /// <summary>
    /// Shared leave handler for the numeric boxes. It parses the text and, on success, stores it
    /// in val and rewrites all boxes from the fields, which normalises the text; text that does
    /// not parse leaves val as it was.
    /// </summary>
    private void edtLeave(TextBox edt, ref double val, string error)
    {
      string empty = string.Empty;
      string expression = edt.Text;
      double d = new ArithmeticParser().Parse(expression);
      if (!double.IsNaN(d))
      {
        val = d;
        this.toEdit();
      }
      else
      {
        this.ActiveControl = (Control) edt;
        edt.SelectAll();
        empty = error;
      }
      this.errorProvider.SetError((Control) edt, empty);
    }

    /// <summary>
    /// Parses straight into the step field through the ref parameter.
    /// </summary>
    private void edtStep_leave(object sender, EventArgs e)
    {
      this.edtLeave(this.edtStep, ref this.step, this.ENTER_VAL_S);
    }

    /// <summary>
    /// Repaints the rotated outline whenever the panel is painted.
    /// </summary>
    private void picPreview_paint(object sender, PaintEventArgs e)
    {
      this.drawPreview();
    }

    /// <summary>
    /// Sets the result before Close so that the caller sees OK, Retry or Cancel.
    /// </summary>
    private void CloseForm(DialogResult result)
    {
      this.DialogResult = result;
      this.Close();
    }

    /// <summary>
    /// Saves the settings, then closes with Retry rather than the OK that butFinish gives.
    /// </summary>
    private void butOnDraw_click(object sender, EventArgs e)
    {
      this.OnSaveINI();
      this.CloseForm(DialogResult.Retry);
    }

    /// <summary>
    /// Enables the dash-dot length box while typed dash lengths are in use. CreateObjects then
    /// scales lines by dashdotDetail/6.3.
    /// </summary>
    private void chBoxLen_checkStateChanged(object sender, EventArgs e)
    {
      this.edtDashDotL.Enabled = this.chBoxLen.Checked;
    }

    /// <summary>
    /// Both width boxes are editable only while typed widths replace the computed ones.
    /// </summary>
    private void chBoxLineWidth_checkStateChanged(object sender, EventArgs e)
    {
      this.edtLW.Enabled = this.chBoxLineWidth.Checked;
      this.edtHLW.Enabled = this.chBoxLineWidth.Checked;
    }

    private void edtDashedL_leave(object sender, EventArgs e)
    {
      this.edtLeave(this.edtDashedL, ref this.dashedDetail, this.ENTER_HIGH_S);
    }

    private void edtDashDotL_leave(object sender, EventArgs e)
    {
      this.edtLeave(this.edtDashDotL, ref this.dashdotDetail, this.ENTER_HIGH_S);
    }

    private void edtLW_leave(object sender, EventArgs e)
    {
      this.edtLeave(this.edtLW, ref this.lineWidth, this.ENTER_HIGH_S);
    }

    private void edtHLW_leave(object sender, EventArgs e)
    {
      this.edtLeave(this.edtHLW, ref this.hLineWidth, this.ENTER_HIGH_S);
    }

    /// <summary>
    /// Fills the standard list for nState from mD.name_ISO. Group 1 gets entries 0–12, group 2
    /// entries 0, 4, 5 and 12, group 3 entry 0, group 4 entry 12, group 5 entries 13–18 and group 6
    /// entries 13–16. The list index becomes nsState, so group 2's fourth item gives _state 203.
    /// </summary>
    private void loadCboNS()
    {
      this.cboNS.BeginUpdate();
      this.cboNS.Items.Clear();
      switch (this.nState)
      {
        case 1:
          for (int index = 0; index < 13; ++index)
          {
            this.cboNS.Items.Add(this.mD.name_ISO[index]);
          }
          break;
        case 2:
          this.cboNS.Items.Add(this.mD.name_ISO[0]);
          this.cboNS.Items.Add(this.mD.name_ISO[4]);
          this.cboNS.Items.Add(this.mD.name_ISO[5]);
          this.cboNS.Items.Add(this.mD.name_ISO[12]);
          break;
        case 3:
          this.cboNS.Items.Add(this.mD.name_ISO[0]);
          break;
        case 4:
          this.cboNS.Items.Add(this.mD.name_ISO[12]);
          break;
        case 5:
          for (int index = 13; index < 19; ++index)
          {
            this.cboNS.Items.Add(this.mD.name_ISO[index]);
          }
          break;
        case 6:
          for (int index = 13; index < 17; ++index)
          {
            this.cboNS.Items.Add(this.mD.name_ISO[index]);
          }
          break;
      }
      // Items.Clear left the index at −1, so this assignment always changes it and fires
      // cboNS_selectedIndexChanged, which loads the sizes. indNumber must be a valid index into
      // the new list.
      this.cboNS.SelectedIndex = this.indNumber;
      this.cboNS.EndUpdate();
    }

    /// <summary>
    /// Maps _state to the loader whose table and first row fit it. Codes of the same standard share
    /// a loader (100, 200 and 300 all use load5915Data). The hSCN loaders take 1 for group 5 and 2
    /// for group 6, which starts their lists further down the table. Unlisted codes load nothing.
    /// </summary>
    private void loadData()
    {
      switch (this._state)
      {
        case 100:
        case 200:
        case 300:
          this.load5915Data();
          break;
        case 101:
          this.load15521Data();
          break;
        case 102:
          this.load15523Data();
          break;
        case 103:
          this.load15525Data();
          break;
        case 104:
        case 201:
          this.load5916Data();
          break;
        case 105:
        case 202:
          this.load15522Data();
          break;
        case 106:
          this.load5927Data();
          break;
        case 107:
          this.load2524Data();
          break;
        case 108:
          this.load15524Data();
          break;
        case 109:
          this.load5931Data();
          break;
        case 110:
          this.load5929Data();
          break;
        case 111:
          this.load2526Data();
          break;
        case 112:
        case 203:
        case 400:
          this.load15526Data();
          break;
        case 500:
          this.load5918Data(1);
          break;
        case 600:
          this.load5918Data(2);
          break;
        case 501:
          this.load5932Data(1);
          break;
        case 601:
          this.load5932Data(2);
          break;
        case 502:
          this.load5919Data(1);
          break;
        case 602:
          this.load5919Data(2);
          break;
        case 503:
          this.load5933Data(1);
          break;
        case 603:
          this.load5933Data(2);
          break;
        case 504:
          this.load2528Data();
          break;
        case 505:
          this.load5935Data();
          break;
      }
    }

    /// <summary>
    /// Fills the pitch list from hNPGB at row i + offset, a per-type row offset. pMax
    /// always goes first; pMin is added only when it differs, so a single-pitch size gives one
    /// item.
    /// </summary>
    private void loadCboP(int i)
    {
      // For codes whose sizes come from hNPGB, the offset equals the loader's first row (2 for
      // 100, 10 for 105, 0 for 201), so list row i is hNPGB row i + offset. The other codes also
      // read their pitch from hNPGB. Codes not listed use 0.
      int offset = 0;
      switch (this._state)
      {
        case 100:
        case 200:
        case 300:
          offset = 2;
          break;
        case 101:
        case 103:
        case 105:
        case 107:
        case 109:
        case 111:
          offset = 10;
          break;
        case 102:
        case 108:
          offset = 5;
          break;
        case 104:
        case 106:
        case 110:
        case 201:
          offset = 0;
          break;
        case 112:
        case 203:
        case 400:
          offset = 8;
          break;
        case 202:
        case 504:
        case 505:
          offset = 10;
          break;
        case 500:
        case 501:
          offset = 7;
          break;
        case 502:
        case 503:
          offset = 9;
          break;
        case 600:
        case 601:
        case 602:
        case 603:
          offset = 12;
          break;
      }
      this.cboP.BeginUpdate();
      this.cboP.Items.Clear();
      // Example: code 100 with the third size (i = 2) reads hNPGB[4]. If its pMax and pMin differ,
      // both are listed, and choosing the second adds an " X pitch" part in nameNut.
      this.cboP.Items.Add((float) this.mD.hNPGB[i + offset].pMax);
      if ((double) this.mD.hNPGB[i + offset].pMax != (double) this.mD.hNPGB[i + offset].pMin)
        this.cboP.Items.Add((float) this.mD.hNPGB[i + offset].pMin);
      this.cboP.SelectedIndex = 0;
      this.cboP.EndUpdate();
    }

    /// <summary>
    /// Drops a zero fraction: 12.0 gives "12" and 1.25 gives "1.25".
    /// </summary>
    private string convertFloatToString(float value)
    {
      if ((float) (int) value < value)
        return value.ToString();
      return ((int) value).ToString();
    }

    /// <summary>
    /// Builds the designation as prefix, space, diameter, optional pitch and the number_ISO text
    /// for the code. For example, diameter 12 with the second pitch 1.25 gives the prefix, then "
    /// 12 X 1.25", then the number text. The number_ISO index matches the name_ISO entry that
    /// loadCboNS listed for that code.
    /// </summary>
    private void nameNut()
    {
      string pitch = string.Empty;
      // The item was added as a float, so its text parses back under the same culture.
      string diameter = " " + this.convertFloatToString(float.Parse(this.cboD.SelectedItem.ToString()));
      // The first pitch item is left out of the name; only the second one, pMin, is written.
      if (this.cboP.SelectedIndex == 1)
        pitch = " X " + this.convertFloatToString(float.Parse(this.cboP.SelectedItem.ToString()));
      switch (this._state)
      {
        case 100:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[0];
          break;
        case 101:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[1];
          break;
        case 102:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[2];
          break;
        case 103:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[3];
          break;
        case 104:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[4];
          break;
        case 105:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[5];
          break;
        case 106:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[6];
          break;
        case 107:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[7];
          break;
        case 108:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[8];
          break;
        case 109:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[9];
          break;
        case 110:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[10];
          break;
        case 111:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[11];
          break;
        case 112:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[12];
          break;
        case 200:
          this.name = this.NUT_2M_S + diameter + pitch + this.mD.number_ISO[0];
          break;
        case 201:
          this.name = this.NUT_2M_S + diameter + pitch + this.mD.number_ISO[4];
          break;
        case 202:
          this.name = this.NUT_2M_S + diameter + pitch + this.mD.number_ISO[5];
          break;
        case 203:
          this.name = this.NUT_2M_S + diameter + pitch + this.mD.number_ISO[12];
          break;
        case 300:
          this.name = this.NUT_3M_S + diameter + pitch + this.mD.number_ISO[0];
          break;
        case 400:
          this.name = this.NUT_3M_S + diameter + pitch + this.mD.number_ISO[12];
          break;
        case 500:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[13];
          break;
        case 501:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[14];
          break;
        case 502:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[15];
          break;
        case 503:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[16];
          break;
        case 504:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[17];
          break;
        case 505:
          this.name = this.NUT_M_S + diameter + pitch + this.mD.number_ISO[18];
          break;
        case 600:
          this.name = this.NUT_2M_S + diameter + pitch + this.mD.number_ISO[13];
          break;
        case 601:
          this.name = this.NUT_2M_S + diameter + pitch + this.mD.number_ISO[14];
          break;
        case 602:
          this.name = this.NUT_2M_S + diameter + pitch + this.mD.number_ISO[15];
          break;
        case 603:
          this.name = this.NUT_2M_S + diameter + pitch + this.mD.number_ISO[16];
          break;
      }
      this.lblCurCh.Text = this.name;
    }

    /// <summary>
    /// Opens a batch update on the four size lists and empties them; each loader closes it with
    /// cboEndUpdate after filling.
    /// </summary>
    private void cboBeginUpdate()
    {
      this.cboD.BeginUpdate();
      this.cboE.BeginUpdate();
      this.cboH.BeginUpdate();
      this.cboS.BeginUpdate();
      this.cboD.Items.Clear();
      this.cboE.Items.Clear();
      this.cboH.Items.Clear();
      this.cboS.Items.Clear();
    }

    private void cboEndUpdate()
    {
      this.cboD.EndUpdate();
      this.cboE.EndUpdate();
      this.cboH.EndUpdate();
      this.cboS.EndUpdate();
    }

    /// <summary>
    /// Lists hNPGB from row 2 with columns d, e1, h2 and s1. CreateObjects adds the same 2 to the
    /// list index for codes 100, 200 and 300; every loader's first row must match the offset
    /// CreateObjects adds for its codes.
    /// </summary>
    private void load5915Data()
    {
      this.cboBeginUpdate();
      for (int index = 2; index < this.mD.hNPGB.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hNPGB[index].d);
        this.cboE.Items.Add((float) this.mD.hNPGB[index].e1);
        this.cboH.Items.Add((float) this.mD.hNPGB[index].h2);
        this.cboS.Items.Add((float) this.mD.hNPGB[index].s1);
      }
      // Makes cboD drive; selecting row 0 then syncs the other lists and fills the pitch list and
      // the name.
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Lists hNPGB from row 0 with h1 in place of h2 (codes 104 and 201).
    /// </summary>
    private void load5916Data()
    {
      this.cboBeginUpdate();
      for (int index = 0; index < this.mD.hNPGB.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hNPGB[index].d);
        this.cboE.Items.Add((float) this.mD.hNPGB[index].e1);
        this.cboH.Items.Add((float) this.mD.hNPGB[index].h1);
        this.cboS.Items.Add((float) this.mD.hNPGB[index].s1);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Lists hNPGB from row 10 with the e2, h2 and s2 columns (code 101, where CreateObjects adds
    /// 10).
    /// </summary>
    private void load15521Data()
    {
      this.cboBeginUpdate();
      for (int index = 10; index < this.mD.hNPGB.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hNPGB[index].d);
        this.cboE.Items.Add((float) this.mD.hNPGB[index].e2);
        this.cboH.Items.Add((float) this.mD.hNPGB[index].h2);
        this.cboS.Items.Add((float) this.mD.hNPGB[index].s2);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Same as load15521Data but with h1 (codes 105 and 202).
    /// </summary>
    private void load15522Data()
    {
      this.cboBeginUpdate();
      for (int index = 10; index < this.mD.hNPGB.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hNPGB[index].d);
        this.cboE.Items.Add((float) this.mD.hNPGB[index].e2);
        this.cboH.Items.Add((float) this.mD.hNPGB[index].h1);
        this.cboS.Items.Add((float) this.mD.hNPGB[index].s2);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Lists hNPGA from row 0 with d, e1, h1 and s1 (code 106).
    /// </summary>
    private void load5927Data()
    {
      this.cboBeginUpdate();
      for (int index = 0; index < this.mD.hNPGA.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hNPGA[index].d);
        this.cboE.Items.Add((float) this.mD.hNPGA[index].e1);
        this.cboH.Items.Add((float) this.mD.hNPGA[index].h1);
        this.cboS.Items.Add((float) this.mD.hNPGA[index].s1);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Same as load5927Data but with h2 (code 110).
    /// </summary>
    private void load5929Data()
    {
      this.cboBeginUpdate();
      for (int index = 0; index < this.mD.hNPGA.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hNPGA[index].d);
        this.cboE.Items.Add((float) this.mD.hNPGA[index].e1);
        this.cboH.Items.Add((float) this.mD.hNPGA[index].h2);
        this.cboS.Items.Add((float) this.mD.hNPGA[index].s1);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Lists hTN from row 0 with d, e2, h1 and s (code 102).
    /// </summary>
    private void load15523Data()
    {
      this.cboBeginUpdate();
      for (int index = 0; index < this.mD.hTN.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hTN[index].d);
        this.cboE.Items.Add((float) this.mD.hTN[index].e2);
        this.cboH.Items.Add((float) this.mD.hTN[index].h1);
        this.cboS.Items.Add((float) this.mD.hTN[index].s);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Lists hTN from row 4 with h2 (code 103, where CreateObjects adds 4).
    /// </summary>
    private void load15525Data()
    {
      this.cboBeginUpdate();
      for (int index = 4; index < this.mD.hTN.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hTN[index].d);
        this.cboE.Items.Add((float) this.mD.hTN[index].e2);
        this.cboH.Items.Add((float) this.mD.hTN[index].h2);
        this.cboS.Items.Add((float) this.mD.hTN[index].s);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Lists hNPGC from row 0 (codes 112, 203 and 400, which CreateObjects reads without an
    /// offset).
    /// </summary>
    private void load15526Data()
    {
      this.cboBeginUpdate();
      for (int index = 0; index < this.mD.hNPGC.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hNPGC[index].d);
        this.cboE.Items.Add((float) this.mD.hNPGC[index].e);
        this.cboH.Items.Add((float) this.mD.hNPGC[index].h);
        this.cboS.Items.Add((float) this.mD.hNPGC[index].s);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Lists hSN from row 0 with bH1 as the height (code 504).
    /// </summary>
    private void load2528Data()
    {
      this.cboBeginUpdate();
      for (int index = 0; index < this.mD.hSN.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hSN[index].d);
        this.cboE.Items.Add((float) this.mD.hSN[index].e);
        this.cboH.Items.Add((float) this.mD.hSN[index].bH1);
        this.cboS.Items.Add((float) this.mD.hSN[index].s);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Same as load2528Data but with bH2 (code 505).
    /// </summary>
    private void load5935Data()
    {
      this.cboBeginUpdate();
      for (int index = 0; index < this.mD.hSN.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hSN[index].d);
        this.cboE.Items.Add((float) this.mD.hSN[index].e);
        this.cboH.Items.Add((float) this.mD.hSN[index].bH2);
        this.cboS.Items.Add((float) this.mD.hSN[index].s);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Lists hSCN with e1 and bH1. Type 1 (code 500) starts at row 0 and type 2 (code 600) at row
    /// 5, matching the +5 that CreateObjects adds for 600.
    /// </summary>
    private void load5918Data(int type)
    {
      int first = 0;
      if (type == 2)
        first = 5;
      this.cboBeginUpdate();
      for (int index = first; index < this.mD.hSCN.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hSCN[index].d);
        this.cboE.Items.Add((float) this.mD.hSCN[index].e1);
        this.cboH.Items.Add((float) this.mD.hSCN[index].bH1);
        this.cboS.Items.Add((float) this.mD.hSCN[index].s);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Same as load5918Data but with e2 (codes 501 and 601).
    /// </summary>
    private void load5932Data(int type)
    {
      int first = 0;
      if (type == 2)
        first = 5;
      this.cboBeginUpdate();
      for (int index = first; index < this.mD.hSCN.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hSCN[index].d);
        this.cboE.Items.Add((float) this.mD.hSCN[index].e2);
        this.cboH.Items.Add((float) this.mD.hSCN[index].bH1);
        this.cboS.Items.Add((float) this.mD.hSCN[index].s);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Lists hSCN with e1 and bH2. Type 1 (code 502) starts at row 2 and type 2 (code 602) at row
    /// 5, the offsets that CreateObjects adds.
    /// </summary>
    private void load5919Data(int type)
    {
      int first = 2;
      if (type == 2)
        first = 5;
      this.cboBeginUpdate();
      for (int index = first; index < this.mD.hSCN.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hSCN[index].d);
        this.cboE.Items.Add((float) this.mD.hSCN[index].e1);
        this.cboH.Items.Add((float) this.mD.hSCN[index].bH2);
        this.cboS.Items.Add((float) this.mD.hSCN[index].s);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Lists hNPGA from row 10 with d, e2, h1 and s2 (code 107).
    /// </summary>
    private void load2524Data()
    {
      this.cboBeginUpdate();
      for (int index = 10; index < this.mD.hNPGA.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hNPGA[index].d);
        this.cboE.Items.Add((float) this.mD.hNPGA[index].e2);
        this.cboH.Items.Add((float) this.mD.hNPGA[index].h1);
        this.cboS.Items.Add((float) this.mD.hNPGA[index].s2);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Lists hTN from row 0 with e1 (code 108).
    /// </summary>
    private void load15524Data()
    {
      this.cboBeginUpdate();
      for (int index = 0; index < this.mD.hTN.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hTN[index].d);
        this.cboE.Items.Add((float) this.mD.hTN[index].e1);
        this.cboH.Items.Add((float) this.mD.hTN[index].h1);
        this.cboS.Items.Add((float) this.mD.hTN[index].s);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Lists hTN from row 4 with e1 and h2 (code 109).
    /// </summary>
    private void load5931Data()
    {
      this.cboBeginUpdate();
      for (int index = 4; index < this.mD.hTN.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hTN[index].d);
        this.cboE.Items.Add((float) this.mD.hTN[index].e1);
        this.cboH.Items.Add((float) this.mD.hTN[index].h2);
        this.cboS.Items.Add((float) this.mD.hTN[index].s);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Lists hNPGA from row 10 with h2 (code 111).
    /// </summary>
    private void load2526Data()
    {
      this.cboBeginUpdate();
      for (int index = 10; index < this.mD.hNPGA.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hNPGA[index].d);
        this.cboE.Items.Add((float) this.mD.hNPGA[index].e2);
        this.cboH.Items.Add((float) this.mD.hNPGA[index].h2);
        this.cboS.Items.Add((float) this.mD.hNPGA[index].s2);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Same as load5919Data but with e2 (codes 503 and 603).
    /// </summary>
    private void load5933Data(int type)
    {
      int first = 2;
      if (type == 2)
        first = 5;
      this.cboBeginUpdate();
      for (int index = first; index < this.mD.hSCN.Length; ++index)
      {
        this.cboD.Items.Add((float) this.mD.hSCN[index].d);
        this.cboE.Items.Add((float) this.mD.hSCN[index].e2);
        this.cboH.Items.Add((float) this.mD.hSCN[index].bH2);
        this.cboS.Items.Add((float) this.mD.hSCN[index].s);
      }
      this.cboClick = 1;
      this.cboD.SelectedIndex = 0;
      this.cboEndUpdate();
    }

    /// <summary>
    /// Setting Checked in code raises no Click, so the radio handler is called directly after
    /// checking and focusing the button. The menu handlers reach the reload through these picBoxN
    /// handlers.
    /// </summary>
    private void picBoxN1_click(object sender, EventArgs e)
    {
      this.rButN1.Checked = true;
      this.ActiveControl = (Control) this.rButN1;
      this.rButN1_click(sender, e);
    }

    private void picBoxN2_click(object sender, EventArgs e)
    {
      this.rButN2.Checked = true;
      this.ActiveControl = (Control) this.rButN2;
      this.rButN2_click(sender, e);
    }

    private void picBoxN3_click(object sender, EventArgs e)
    {
      this.rButN3.Checked = true;
      this.ActiveControl = (Control) this.rButN3;
      this.rButN3_click(sender, e);
    }

    private void picBoxN4_click(object sender, EventArgs e)
    {
      this.rButN4.Checked = true;
      this.ActiveControl = (Control) this.rButN4;
      this.rButN4_click(sender, e);
    }

    private void picBoxN5_click(object sender, EventArgs e)
    {
      this.rButN5.Checked = true;
      this.ActiveControl = (Control) this.rButN5;
      this.rButN5_click(sender, e);
    }

    private void picBoxN6_click(object sender, EventArgs e)
    {
      this.rButN6.Checked = true;
      this.ActiveControl = (Control) this.rButN6;
      this.rButN6_click(sender, e);
    }

    /// <summary>
    /// The menu handlers share one pattern: set nState to 0 so the rButN guard reloads, set
    /// indNumber to the list entry, call the group's picBoxN handler, then put indNumber back to 0.
    /// Here group 1, entry 7 gives _state 107.
    /// </summary>
    private void mnuSt_2524_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 7;
      this.picBoxN1_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_2526_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 11;
      this.picBoxN1_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_2528_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 4;
      this.picBoxN5_click(sender, e);
      this.indNumber = 0;
    }

    /// <summary>
    /// Entry 0 needs no change to indNumber: group 1, first entry, code 100.
    /// </summary>
    private void mnuSt_5915_1_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.picBoxN1_click(sender, e);
    }

    private void mnuSt_5915_2_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.picBoxN2_click(sender, e);
    }

    private void mnuSt_5915_3_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.picBoxN3_click(sender, e);
    }

    /// <summary>
    /// Group 1, entry 4: code 104.
    /// </summary>
    private void mnuSt_5916_1_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 4;
      this.picBoxN1_click(sender, e);
      this.indNumber = 0;
    }

    /// <summary>
    /// Group 2, entry 1, which lists name_ISO[4]: code 201.
    /// </summary>
    private void mnuSt_5916_2_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 1;
      this.picBoxN2_click(sender, e);
      this.indNumber = 0;
    }

    /// <summary>
    /// Group 5, entry 0: code 500.
    /// </summary>
    private void mnuSt_5918_1_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.picBoxN5_click(sender, e);
    }

    /// <summary>
    /// Group 6, entry 0: code 600, whose sizes start at hSCN row 5.
    /// </summary>
    private void mnuSt_5918_2_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.picBoxN6_click(sender, e);
    }

    private void mnuSt_5919_1_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 2;
      this.picBoxN5_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_5919_2_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 2;
      this.picBoxN6_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_5927_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 6;
      this.picBoxN1_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_5929_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 10;
      this.picBoxN1_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_5931_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 9;
      this.picBoxN1_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_5932_1_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 1;
      this.picBoxN5_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_5932_2_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 1;
      this.picBoxN6_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_5933_1_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 3;
      this.picBoxN5_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_5933_2_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 3;
      this.picBoxN6_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_5935_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 5;
      this.picBoxN5_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_15521_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 1;
      this.picBoxN1_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_15522_1_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 5;
      this.picBoxN1_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_15522_2_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 2;
      this.picBoxN2_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_15523_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 2;
      this.picBoxN1_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_15524_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 8;
      this.picBoxN1_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_15525_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 3;
      this.picBoxN1_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_15526_1_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 12;
      this.picBoxN1_click(sender, e);
      this.indNumber = 0;
    }

    private void mnuSt_15526_2_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.indNumber = 3;
      this.picBoxN2_click(sender, e);
      this.indNumber = 0;
    }

    /// <summary>
    /// Group 4 has a single entry, so this gives code 400.
    /// </summary>
    private void mnuSt_15526_3_click(object sender, EventArgs e)
    {
      this.nState = 0;
      this.picBoxN4_click(sender, e);
    }

    /// <summary>
    /// Splits a scale item of the form a:b and returns a/b; for example, "1:2" gives 0.5. The
    /// leading factor 1.0 changes nothing.
    /// </summary>
    private double returnScale()
    {
      double num = 1.0;
      SupportClass.Tokenizer tokenizer = new SupportClass.Tokenizer(this.cboScale.SelectedItem.ToString(), ":");
      return num * drarebex.DigitalParser.ParseDouble(tokenizer.NextToken().Trim()) / drarebex.DigitalParser.ParseDouble(tokenizer.NextToken().Trim());
    }

    /// <summary>
    /// Builds the nut, and optional axes, for the current selection as one named group. It then
    /// scales the group by the drawing scale, rotates it by angle about the base point and returns
    /// an array holding the group id.
    /// </summary>
    public int[] CreateObjects()
    {
      // Row index shared by all four lists; the draw calls add the loader's first row to it.
      int selectedIndex = this.cboD.SelectedIndex;
      double d1 = drarebex.DigitalParser.ParseDouble(this.cboD.SelectedItem.ToString());
      double h = drarebex.DigitalParser.ParseDouble(this.cboH.SelectedItem.ToString());
      double e = drarebex.DigitalParser.ParseDouble(this.cboE.SelectedItem.ToString());
      double p = drarebex.DigitalParser.ParseDouble(this.cboP.SelectedItem.ToString());
      string pComments = string.Empty;
      // pComments stays empty when the designation box is unchecked.
      if (this.chBoxName.Checked)
        pComments = this.lblCurCh.Text;
      int pElement = 1;
      int object_type = 0;
      double pLineWidth;
      double dWidthInv;
      double pScale = this.returnScale();
      // Typed widths apply while chBoxLineWidth is checked; otherwise the widths are derived from
      // the diameter and scale.
      if (this.chBoxLineWidth.Checked)
      {
        pLineWidth = this.lineWidth;
        dWidthInv = this.hLineWidth;
      }
      else
      {
        // Example: d = 12 at scale 1:2 gives 0.6 and a hidden width of 0.3; d = 24 at 1:1 gives
        // 2.4, which is capped to 1, with a hidden width of 0.5.
        pLineWidth = d1 / 10.0 * pScale;
        if (pLineWidth > 1.0)
          pLineWidth = 1.0;
        dWidthInv = pLineWidth / 2.0;
      }
      // Colours come from the saved settings, not from the buttons. Choices made in this dialog
      // therefore reach the drawing only after OnSaveINI, which butFinish and butOnDraw run before
      // closing.
      int screwColor = BoltSettings.Default.NutsScrewColor;
      Nuts nuts = new Nuts(pLineWidth, dWidthInv, screwColor);
      int axesColor = BoltSettings.Default.NutsAxesColor;
      DrawObject drawObject = new DrawObject(0.0, dWidthInv, axesColor);
      drawObject.setScale(pScale);
      // Typed dash lengths set the line scale to dashdotDetail/6.3 (5 gives about 0.79). Otherwise
      // a nut whose scaled diameter is under 6 gets scale 1, and a larger one keeps the DrawObject
      // default.
      if (this.chBoxLen.Checked)
        drawObject.setLineScale(this.dashdotDetail / 6.3);
      else if (d1 * pScale < 6.0)
        drawObject.setLineScale(1.0);
      // object_type is 1 for main, 20 for side and 30 for top, plus 40 with axes, giving 1, 20,
      // 30, 41, 60 or 70 for the switch below. pElement passes the view to the draw call as 1, 2
      // or 3.
      if (this.rButMain.Checked)
      {
        object_type = 1;
        pElement = 1;
      }
      if (this.rButSide.Checked)
      {
        object_type = 20;
        pElement = 2;
      }
      if (this.rButTop.Checked)
      {
        object_type = 30;
        pElement = 3;
      }
      if (this.chBoxDrawAxes.Checked)
        object_type += 40;
      // Base point at the origin. It is passed to the draw call, then used as the scale centre,
      // the rotation axis start and the insertion point.
      double[] point = new double[3];
      switch (this._state)
      {
        // Each case reads the table row at list index plus the loader's first row, so list and
        // table stay aligned. The lists supply d, e and h, and the table supplies the remaining
        // sizes.
        case 100:
          int index1 = selectedIndex + 2;
          nuts.drawHexagonNutA(point, d1, e, h, this.mD.hNPGB[index1].s1, this.mD.hNPGB[index1].dw1, p, pElement);
          break;
        case 101:
          int index2 = selectedIndex + 10;
          nuts.drawHexagonNutA(point, d1, e, h, this.mD.hNPGB[index2].s2, this.mD.hNPGB[index2].dw2, p, pElement);
          break;
        case 102:
          nuts.drawHexagonNutA(point, d1, e, h, this.mD.hTN[selectedIndex].s, this.mD.hTN[selectedIndex].dw2, p, pElement);
          break;
        case 103:
          int index3 = selectedIndex + 4;
          nuts.drawHexagonNutA(point, d1, e, h, this.mD.hTN[index3].s, this.mD.hTN[index3].dw2, p, pElement);
          break;
        case 104:
          nuts.drawHexagonNutA(point, d1, e, h, this.mD.hNPGB[selectedIndex].s1, this.mD.hNPGB[selectedIndex].dw1, p, pElement);
          break;
        case 105:
          int index4 = selectedIndex + 10;
          nuts.drawHexagonNutA(point, d1, e, h, this.mD.hNPGB[index4].s2, this.mD.hNPGB[index4].dw2, p, pElement);
          break;
        case 106:
          nuts.drawHexagonNutA(point, d1, e, h, this.mD.hNPGA[selectedIndex].s1, this.mD.hNPGA[selectedIndex].dw1, p, pElement);
          break;
        case 107:
          int index5 = selectedIndex + 10;
          nuts.drawHexagonNutA(point, d1, e, h, this.mD.hNPGA[index5].s2, this.mD.hNPGA[index5].dw2, p, pElement);
          break;
        case 108:
          nuts.drawHexagonNutA(point, d1, e, h, this.mD.hTN[selectedIndex].s, this.mD.hTN[selectedIndex].dw1, p, pElement);
          break;
        case 109:
          int index6 = selectedIndex + 4;
          nuts.drawHexagonNutA(point, d1, e, h, this.mD.hTN[index6].s, this.mD.hTN[index6].dw1, p, pElement);
          break;
        case 110:
          nuts.drawHexagonNutA(point, d1, e, h, this.mD.hNPGA[selectedIndex].s1, this.mD.hNPGA[selectedIndex].dw1, p, pElement);
          break;
        case 111:
          int index7 = selectedIndex + 10;
          nuts.drawHexagonNutA(point, d1, e, h, this.mD.hNPGA[index7].s2, this.mD.hNPGA[index7].dw2, p, pElement);
          break;
        case 112:
          nuts.drawHexagonNutA(point, d1, e, h, this.mD.hNPGC[selectedIndex].s, this.mD.hNPGC[selectedIndex].dw, p, pElement);
          break;
        case 200:
          int index8 = selectedIndex + 2;
          nuts.drawHexagonNutB(point, d1, e, h, this.mD.hNPGB[index8].s1, this.mD.hNPGB[index8].dw1, p, pElement);
          break;
        case 201:
          nuts.drawHexagonNutB(point, d1, e, h, this.mD.hNPGB[selectedIndex].s1, this.mD.hNPGB[selectedIndex].dw1, p, pElement);
          break;
        case 202:
          int index9 = selectedIndex + 10;
          nuts.drawHexagonNutB(point, d1, e, h, this.mD.hNPGB[index9].s2, this.mD.hNPGB[index9].dw2, p, pElement);
          break;
        case 203:
          nuts.drawHexagonNutB(point, d1, e, h, this.mD.hNPGC[selectedIndex].s, this.mD.hNPGC[selectedIndex].dw, p, pElement);
          break;
        case 300:
          int index10 = selectedIndex + 2;
          nuts.drawHexagonNutC(point, d1, e, h, this.mD.hNPGB[index10].s1, this.mD.hNPGB[index10].dw1, p, (double) this.mD.hNPGB[index10].hw, pElement);
          break;
        case 400:
          nuts.drawHexagonNutD(point, d1, e, h, this.mD.hNPGC[selectedIndex].s, this.mD.hNPGC[selectedIndex].dw, p, pElement);
          break;
        case 500:
          nuts.drawHexagonNutE(point, d1, e, h, this.mD.hSCN[selectedIndex].s, p, this.mD.hSCN[selectedIndex].h1, this.mD.hSCN[selectedIndex].b, pElement);
          break;
        case 501:
          nuts.drawHexagonNutE(point, d1, e, h, this.mD.hSCN[selectedIndex].s, p, this.mD.hSCN[selectedIndex].h1, this.mD.hSCN[selectedIndex].b, pElement);
          break;
        case 502:
          int index11 = selectedIndex + 2;
          nuts.drawHexagonNutE(point, d1, e, h, this.mD.hSCN[index11].s, p, this.mD.hSCN[index11].h2, this.mD.hSCN[index11].b, pElement);
          break;
        case 503:
          int index12 = selectedIndex + 2;
          nuts.drawHexagonNutE(point, d1, e, h, this.mD.hSCN[index12].s, p, this.mD.hSCN[index12].h2, this.mD.hSCN[index12].b, pElement);
          break;
        case 504:
          nuts.drawHexagonNutE(point, d1, e, h, this.mD.hSN[selectedIndex].s, p, this.mD.hSN[selectedIndex].h1, this.mD.hSN[selectedIndex].b, pElement);
          break;
        case 505:
          nuts.drawHexagonNutE(point, d1, e, h, this.mD.hSN[selectedIndex].s, p, this.mD.hSN[selectedIndex].h2, this.mD.hSN[selectedIndex].b, pElement);
          break;
        case 600:
          // Codes 600 to 603 list hSCN from row 5, so 5 is added here.
          int selectedIndex1 = selectedIndex + 5;
          nuts.drawHexagonNutF(point, d1, e, h, this.mD.hSCN[selectedIndex1].s, (double) this.mD.hSCN[selectedIndex1].d2, p, this.mD.hSCN[selectedIndex1].h1, this.mD.hSCN[selectedIndex1].b, pElement);
          break;
        case 601:
          int selectedIndex2 = selectedIndex + 5;
          nuts.drawHexagonNutF(point, d1, e, h, this.mD.hSCN[selectedIndex2].s, (double) this.mD.hSCN[selectedIndex2].d2, p, this.mD.hSCN[selectedIndex2].h1, this.mD.hSCN[selectedIndex2].b, pElement);
          break;
        case 602:
          int selectedIndex3 = selectedIndex + 5;
          nuts.drawHexagonNutF(point, d1, e, h, this.mD.hSCN[selectedIndex3].s, (double) this.mD.hSCN[selectedIndex3].d2, p, this.mD.hSCN[selectedIndex3].h2, this.mD.hSCN[selectedIndex3].b, pElement);
          break;
        case 603:
          int selectedIndex4 = selectedIndex + 5;
          nuts.drawHexagonNutF(point, d1, e, h, this.mD.hSCN[selectedIndex4].s, (double) this.mD.hSCN[selectedIndex4].d2, p, this.mD.hSCN[selectedIndex4].h2, this.mD.hSCN[selectedIndex4].b, pElement);
          break;
      }
      int[] pID = new int[1];
      double delta_Y = 0.0;
      double[] yAxisStart = new double[3]
      {
        point[0],
        point[1],
        point[2]
      };
      double[] rotationAxisEnd = new double[3]
      {
        point[0],
        point[1],
        30.0
      };
      // Without axes only the nut is grouped. If no view button is checked, the type is 0 or 40,
      // no case matches and the returned id stays 0.
      switch (object_type)
      {
        case 1:
        case 20:
        case 30:
          pID[0] = drawObject.makeNamedGroup(nuts.getID(), pComments);
          break;
        case 41:
        case 60:
          // Overhang is the smaller of h·0.1 (the constant is 0.1 held as a float) and 5/pScale: h
          // = 10 at 1:1 gives 1, h = 80 gives 5. The axis starts that far below the base point and
          // runs for h plus twice the overhang.
          delta_Y = h * 0.10000000149011612 > 5.0 / pScale ? 5.0 / pScale : h * 0.10000000149011612;
          yAxisStart[1] -= delta_Y;
          drawObject.drawYAxis(yAxisStart, h + 2.0 * delta_Y);
          pID[0] = drawObject.makeNamedGroup(nuts.getID(), drawObject.getID(), pComments);
          break;
        case 70:
          // Cross axis length is the smaller of 1.2·e and e + 10/pScale: at 1:1, e = 20 gives 24
          // and e = 60 gives 70.
          double pLength = e * 1.2000000476837158 > e + 10.0 / pScale ? e + 10.0 / pScale : e * 1.2000000476837158;
          drawObject.drawCrossAxes(point, pLength);
          pID[0] = drawObject.makeNamedGroup(nuts.getID(), drawObject.getID(), pComments);
          break;
      }
      // Marks the group with a one-byte data block under guid when the designation is attached.
      if (this.chBoxName.Checked)
        bCAD.setObjectData(pID[0], this.guid, new byte[1]);
      // Scales X and Y about the base point and leaves Z at 1, then rotates by angle, converted to
      // radians, about the vertical line from the base point up to Z 30.
      bCAD.scale(pID, false, point, pScale, pScale, 1.0);
      bCAD.rotate(pID, false, point, rotationAxisEnd, this.angle * Math.PI / 180.0);
      // Records the base point as the insertion point for the caller.
      this.BasePointsSetList = new PointsLayersList(new drarebex.geom.g3D.Point(point), false);
      return pID;
    }

    /// <summary>
    /// Saves the settings and closes with OK. This button is the form's AcceptButton, so Enter does
    /// the same.
    /// </summary>
    private void butFinish_click(object sender, EventArgs e)
    {
      this.OnSaveINI();
      this.CloseForm(DialogResult.OK);
    }

    /// <summary>
    /// Key handler on butFinish: Escape saves the settings and closes, F1 opens the form's help
    /// file, and other keys are ignored.
    /// </summary>
    private void app_keyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyData == Keys.Escape)
      {
        this.OnSaveINI();
        this.Close();
      }
      else
      {
        if (e.KeyData != Keys.F1)
          return;
        Help.ShowHelp((Control) this, "Support/Krep.chm");
      }
    }

    /// <summary>
    /// The designer container holds the tooltip and the error provider, so disposing it releases
    /// both.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls from the form's resources and wires their events. Both the standard menu
    /// and the nut menu call the same mnuSt handlers. cboD, cboE, cboH and cboS share cbo_enter;
    /// cboS listens to SelectionChangeCommitted while the others use SelectedIndexChanged. picBoxA2
    /// calls picBoxA1_click, and the view radio buttons call the picBox handlers. rButN1, rButMain
    /// and the name, width, dash and axes boxes start checked. butFinish is the AcceptButton and
    /// carries app_keyDown.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof (Nut1Form));
      this.menuStrip1 = new MenuStrip();
      this.MenuItemStandard = new ToolStripMenuItem();
      this.mnuSt_2524 = new ToolStripMenuItem();
      this.mnuSt_2526 = new ToolStripMenuItem();
      this.mnuSt_2528 = new ToolStripMenuItem();
      this.MenuItem1 = new ToolStripMenuItem();
      this.mnuSt_5915 = new ToolStripMenuItem();
      this.mnuSt_5915_1 = new ToolStripMenuItem();
      this.mnuSt_5915_2 = new ToolStripMenuItem();
      this.mnuSt_5915_3 = new ToolStripMenuItem();
      this.гОСТ591670ToolStripMenuItem = new ToolStripMenuItem();
      this.mnuSt_5916_1 = new ToolStripMenuItem();
      this.mnuSt_5916_2 = new ToolStripMenuItem();
      this.mnuSt_5918 = new ToolStripMenuItem();
      this.mnuSt_5918_1 = new ToolStripMenuItem();
      this.mnuSt_5918_2 = new ToolStripMenuItem();
      this.mnuSt_5919 = new ToolStripMenuItem();
      this.mnuSt_5919_1 = new ToolStripMenuItem();
      this.mnuSt_5919_2 = new ToolStripMenuItem();
      this.mnuSt_5927 = new ToolStripMenuItem();
      this.mnuSt_5929 = new ToolStripMenuItem();
      this.mnuSt_5931 = new ToolStripMenuItem();
      this.mnuSt_5932 = new ToolStripMenuItem();
      this.mnuSt_5932_1 = new ToolStripMenuItem();
      this.mnuSt_5932_2 = new ToolStripMenuItem();
      this.mnuSt_5933 = new ToolStripMenuItem();
      this.mnuSt_5933_1 = new ToolStripMenuItem();
      this.mnuSt_5933_2 = new ToolStripMenuItem();
      this.mnuSt_5935 = new ToolStripMenuItem();
      this.MenuItemGost15 = new ToolStripMenuItem();
      this.mnuSt_15521 = new ToolStripMenuItem();
      this.mnuSt_15522 = new ToolStripMenuItem();
      this.mnuSt_15522_1 = new ToolStripMenuItem();
      this.mnuSt_15522_2 = new ToolStripMenuItem();
      this.mnuSt_15523 = new ToolStripMenuItem();
      this.mnuSt_15524 = new ToolStripMenuItem();
      this.mnuSt_15525 = new ToolStripMenuItem();
      this.mnuSt_15526 = new ToolStripMenuItem();
      this.mnuSt_15526_1 = new ToolStripMenuItem();
      this.mnuSt_15526_2 = new ToolStripMenuItem();
      this.mnuSt_15526_3 = new ToolStripMenuItem();
      this.mnuNut = new ToolStripMenuItem();
      this.NutMenuItem = new ToolStripMenuItem();
      this.mnuNut_5927 = new ToolStripMenuItem();
      this.NutMenuItemB = new ToolStripMenuItem();
      this.mnuNut_5915_1 = new ToolStripMenuItem();
      this.mnuNut_5915_2 = new ToolStripMenuItem();
      this.mnuNut_5915_3 = new ToolStripMenuItem();
      this.NutMenuItemC = new ToolStripMenuItem();
      this.mnuNut_15526_1 = new ToolStripMenuItem();
      this.mnuNut_15526_2 = new ToolStripMenuItem();
      this.mnuNut_15526_3 = new ToolStripMenuItem();
      this.menuItem2 = new ToolStripMenuItem();
      this.mnuNut_2524 = new ToolStripMenuItem();
      this.mnuNut_15521 = new ToolStripMenuItem();
      this.menuItem3 = new ToolStripMenuItem();
      this.mnuNut_15524 = new ToolStripMenuItem();
      this.mnuNut_15523 = new ToolStripMenuItem();
      this.NutmenuItem3 = new ToolStripMenuItem();
      this.mnuNut_5931 = new ToolStripMenuItem();
      this.mnuNut_15525 = new ToolStripMenuItem();
      this.menuItem5 = new ToolStripMenuItem();
      this.mnuNut_5929 = new ToolStripMenuItem();
      this.mnuNut_5916 = new ToolStripMenuItem();
      this.mnuNut_5916_1 = new ToolStripMenuItem();
      this.mnuNut_5916_2 = new ToolStripMenuItem();
      this.menuItem6 = new ToolStripMenuItem();
      this.mnuNut_2526 = new ToolStripMenuItem();
      this.mnuNut_15522 = new ToolStripMenuItem();
      this.mnuNut_15522_1 = new ToolStripMenuItem();
      this.mnuNut_15522_2 = new ToolStripMenuItem();
      this.menuItem24 = new ToolStripMenuItem();
      this.mnuNut_5918 = new ToolStripMenuItem();
      this.mnuNut_5918_1 = new ToolStripMenuItem();
      this.mnuNut_5918_2 = new ToolStripMenuItem();
      this.mnuNut_5932 = new ToolStripMenuItem();
      this.mnuNut_5932_1 = new ToolStripMenuItem();
      this.mnuNut_5932_2 = new ToolStripMenuItem();
      this.menuItem25 = new ToolStripMenuItem();
      this.mnuNut_5919 = new ToolStripMenuItem();
      this.mnuNut_5919_1 = new ToolStripMenuItem();
      this.mnuNut_5919_2 = new ToolStripMenuItem();
      this.mnuNut_5933 = new ToolStripMenuItem();
      this.mnuNut_5933_1 = new ToolStripMenuItem();
      this.mnuNut_5933_2 = new ToolStripMenuItem();
      this.menuItem30 = new ToolStripMenuItem();
      this.mnuNut_2528 = new ToolStripMenuItem();
      this.mnuNut_5935 = new ToolStripMenuItem();
      this.toolTip = new ToolTip(this.components);
      this.cboE = new ComboBox();
      this.cboS = new ComboBox();
      this.cboP = new ComboBox();
      this.cboH = new ComboBox();
      this.cboD = new ComboBox();
      this.tabCtrl = new TabControl();
      this.tabPage1 = new TabPage();
      this.grBoxParam = new GroupBox();
      this.label5 = new Label();
      this.label4 = new Label();
      this.label3 = new Label();
      this.label2 = new Label();
      this.label1 = new Label();
      this.grBoxNutType = new GroupBox();
      this.cboNS = new ComboBox();
      this.grBoxCurCh = new GroupBox();
      this.chBoxName = new CheckBox();
      this.lblCurCh = new Label();
      this.grBoxNut = new GroupBox();
      this.rButN6 = new RadioButton();
      this.rButN5 = new RadioButton();
      this.rButN4 = new RadioButton();
      this.rButN3 = new RadioButton();
      this.rButN2 = new RadioButton();
      this.rButN1 = new RadioButton();
      this.tabPage2 = new TabPage();
      this.grBox6 = new GroupBox();
      this.pictureBox1 = new PictureBox();
      this.pictureBox2 = new PictureBox();
      this.pictureBox9 = new PictureBox();
      this.pictureBox10 = new PictureBox();
      this.edtLW = new TextBox();
      this.edtHLW = new TextBox();
      this.chBoxLineWidth = new CheckBox();
      this.pictureBox12 = new PictureBox();
      this.pictureBox15 = new PictureBox();
      this.chBoxLen = new CheckBox();
      this.edtDashDotL = new TextBox();
      this.edtDashedL = new TextBox();
      this.chBoxDrawAxes = new CheckBox();
      this.chBoxDrawHL = new CheckBox();
      this.grBox3 = new GroupBox();
      this.butOnDraw = new Button();
      this.picPreview = new Panel();
      this.label10 = new Label();
      this.edtStep = new TextBox();
      this.pictureBox11 = new PictureBox();
      this.picAngleUp = new PictureBox();
      this.picAngleDown = new PictureBox();
      this.edtAngle = new TextBox();
      this.picBoxA2 = new PictureBox();
      this.grBox5 = new GroupBox();
      this.btnAxesColor = new ColorNumberButton();
      this.grBox4 = new GroupBox();
      this.btnScrewColor = new ColorNumberButton();
      this.groupBox5 = new GroupBox();
      this.label9 = new Label();
      this.cboScale = new ComboBox();
      this.rButSide = new RadioButton();
      this.rButTop = new RadioButton();
      this.rButMain = new RadioButton();
      this.butFinish = new Button();
      this.errorProvider = new ErrorProvider(this.components);
      this.menuStrip1.SuspendLayout();
      this.tabCtrl.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.grBoxParam.SuspendLayout();
      this.grBoxNutType.SuspendLayout();
      this.grBoxCurCh.SuspendLayout();
      this.grBoxNut.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.grBox6.SuspendLayout();
      ((ISupportInitialize) this.pictureBox1).BeginInit();
      ((ISupportInitialize) this.pictureBox2).BeginInit();
      ((ISupportInitialize) this.pictureBox9).BeginInit();
      ((ISupportInitialize) this.pictureBox10).BeginInit();
      ((ISupportInitialize) this.pictureBox12).BeginInit();
      ((ISupportInitialize) this.pictureBox15).BeginInit();
      this.grBox3.SuspendLayout();
      ((ISupportInitialize) this.pictureBox11).BeginInit();
      ((ISupportInitialize) this.picAngleUp).BeginInit();
      ((ISupportInitialize) this.picAngleDown).BeginInit();
      ((ISupportInitialize) this.picBoxA2).BeginInit();
      this.grBox5.SuspendLayout();
      this.grBox4.SuspendLayout();
      this.groupBox5.SuspendLayout();
      ((ISupportInitialize) this.errorProvider).BeginInit();
      this.SuspendLayout();
      this.menuStrip1.Items.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.MenuItemStandard,
        (ToolStripItem) this.mnuNut
      });
      resources.ApplyResources((object) this.menuStrip1, "menuStrip1");
      this.menuStrip1.Name = "menuStrip1";
      this.MenuItemStandard.DropDownItems.AddRange(new ToolStripItem[5]
      {
        (ToolStripItem) this.mnuSt_2524,
        (ToolStripItem) this.mnuSt_2526,
        (ToolStripItem) this.mnuSt_2528,
        (ToolStripItem) this.MenuItem1,
        (ToolStripItem) this.MenuItemGost15
      });
      this.MenuItemStandard.Name = "MenuItemStandard";
      resources.ApplyResources((object) this.MenuItemStandard, "MenuItemStandard");
      this.mnuSt_2524.Name = "mnuSt_2524";
      resources.ApplyResources((object) this.mnuSt_2524, "mnuSt_2524");
      this.mnuSt_2524.Click += new EventHandler(this.mnuSt_2524_click);
      this.mnuSt_2526.Name = "mnuSt_2526";
      resources.ApplyResources((object) this.mnuSt_2526, "mnuSt_2526");
      this.mnuSt_2526.Click += new EventHandler(this.mnuSt_2526_click);
      this.mnuSt_2528.Name = "mnuSt_2528";
      resources.ApplyResources((object) this.mnuSt_2528, "mnuSt_2528");
      this.mnuSt_2528.Click += new EventHandler(this.mnuSt_2528_click);
      this.MenuItem1.DropDownItems.AddRange(new ToolStripItem[10]
      {
        (ToolStripItem) this.mnuSt_5915,
        (ToolStripItem) this.гОСТ591670ToolStripMenuItem,
        (ToolStripItem) this.mnuSt_5918,
        (ToolStripItem) this.mnuSt_5919,
        (ToolStripItem) this.mnuSt_5927,
        (ToolStripItem) this.mnuSt_5929,
        (ToolStripItem) this.mnuSt_5931,
        (ToolStripItem) this.mnuSt_5932,
        (ToolStripItem) this.mnuSt_5933,
        (ToolStripItem) this.mnuSt_5935
      });
      this.MenuItem1.Name = "MenuItem1";
      resources.ApplyResources((object) this.MenuItem1, "MenuItem1");
      this.mnuSt_5915.DropDownItems.AddRange(new ToolStripItem[3]
      {
        (ToolStripItem) this.mnuSt_5915_1,
        (ToolStripItem) this.mnuSt_5915_2,
        (ToolStripItem) this.mnuSt_5915_3
      });
      this.mnuSt_5915.Name = "mnuSt_5915";
      resources.ApplyResources((object) this.mnuSt_5915, "mnuSt_5915");
      this.mnuSt_5915_1.Name = "mnuSt_5915_1";
      resources.ApplyResources((object) this.mnuSt_5915_1, "mnuSt_5915_1");
      this.mnuSt_5915_1.Click += new EventHandler(this.mnuSt_5915_1_click);
      this.mnuSt_5915_2.Name = "mnuSt_5915_2";
      resources.ApplyResources((object) this.mnuSt_5915_2, "mnuSt_5915_2");
      this.mnuSt_5915_2.Click += new EventHandler(this.mnuSt_5915_2_click);
      this.mnuSt_5915_3.Name = "mnuSt_5915_3";
      resources.ApplyResources((object) this.mnuSt_5915_3, "mnuSt_5915_3");
      this.mnuSt_5915_3.Click += new EventHandler(this.mnuSt_5915_3_click);
      this.гОСТ591670ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuSt_5916_1,
        (ToolStripItem) this.mnuSt_5916_2
      });
      this.гОСТ591670ToolStripMenuItem.Name = "гОСТ591670ToolStripMenuItem";
      resources.ApplyResources((object) this.гОСТ591670ToolStripMenuItem, "гОСТ591670ToolStripMenuItem");
      this.mnuSt_5916_1.Name = "mnuSt_5916_1";
      resources.ApplyResources((object) this.mnuSt_5916_1, "mnuSt_5916_1");
      this.mnuSt_5916_1.Click += new EventHandler(this.mnuSt_5916_1_click);
      this.mnuSt_5916_2.Name = "mnuSt_5916_2";
      resources.ApplyResources((object) this.mnuSt_5916_2, "mnuSt_5916_2");
      this.mnuSt_5916_2.Click += new EventHandler(this.mnuSt_5916_2_click);
      this.mnuSt_5918.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuSt_5918_1,
        (ToolStripItem) this.mnuSt_5918_2
      });
      this.mnuSt_5918.Name = "mnuSt_5918";
      resources.ApplyResources((object) this.mnuSt_5918, "mnuSt_5918");
      this.mnuSt_5918_1.Name = "mnuSt_5918_1";
      resources.ApplyResources((object) this.mnuSt_5918_1, "mnuSt_5918_1");
      this.mnuSt_5918_1.Click += new EventHandler(this.mnuSt_5918_1_click);
      this.mnuSt_5918_2.Name = "mnuSt_5918_2";
      resources.ApplyResources((object) this.mnuSt_5918_2, "mnuSt_5918_2");
      this.mnuSt_5918_2.Click += new EventHandler(this.mnuSt_5918_2_click);
      this.mnuSt_5919.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuSt_5919_1,
        (ToolStripItem) this.mnuSt_5919_2
      });
      this.mnuSt_5919.Name = "mnuSt_5919";
      resources.ApplyResources((object) this.mnuSt_5919, "mnuSt_5919");
      this.mnuSt_5919_1.Name = "mnuSt_5919_1";
      resources.ApplyResources((object) this.mnuSt_5919_1, "mnuSt_5919_1");
      this.mnuSt_5919_1.Click += new EventHandler(this.mnuSt_5919_1_click);
      this.mnuSt_5919_2.Name = "mnuSt_5919_2";
      resources.ApplyResources((object) this.mnuSt_5919_2, "mnuSt_5919_2");
      this.mnuSt_5919_2.Click += new EventHandler(this.mnuSt_5919_2_click);
      this.mnuSt_5927.Name = "mnuSt_5927";
      resources.ApplyResources((object) this.mnuSt_5927, "mnuSt_5927");
      this.mnuSt_5927.Click += new EventHandler(this.mnuSt_5927_click);
      this.mnuSt_5929.Name = "mnuSt_5929";
      resources.ApplyResources((object) this.mnuSt_5929, "mnuSt_5929");
      this.mnuSt_5929.Click += new EventHandler(this.mnuSt_5929_click);
      this.mnuSt_5931.Name = "mnuSt_5931";
      resources.ApplyResources((object) this.mnuSt_5931, "mnuSt_5931");
      this.mnuSt_5931.Click += new EventHandler(this.mnuSt_5931_click);
      this.mnuSt_5932.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuSt_5932_1,
        (ToolStripItem) this.mnuSt_5932_2
      });
      this.mnuSt_5932.Name = "mnuSt_5932";
      resources.ApplyResources((object) this.mnuSt_5932, "mnuSt_5932");
      this.mnuSt_5932_1.Name = "mnuSt_5932_1";
      resources.ApplyResources((object) this.mnuSt_5932_1, "mnuSt_5932_1");
      this.mnuSt_5932_1.Click += new EventHandler(this.mnuSt_5932_1_click);
      this.mnuSt_5932_2.Name = "mnuSt_5932_2";
      resources.ApplyResources((object) this.mnuSt_5932_2, "mnuSt_5932_2");
      this.mnuSt_5932_2.Click += new EventHandler(this.mnuSt_5932_2_click);
      this.mnuSt_5933.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuSt_5933_1,
        (ToolStripItem) this.mnuSt_5933_2
      });
      this.mnuSt_5933.Name = "mnuSt_5933";
      resources.ApplyResources((object) this.mnuSt_5933, "mnuSt_5933");
      this.mnuSt_5933_1.Name = "mnuSt_5933_1";
      resources.ApplyResources((object) this.mnuSt_5933_1, "mnuSt_5933_1");
      this.mnuSt_5933_1.Click += new EventHandler(this.mnuSt_5933_1_click);
      this.mnuSt_5933_2.Name = "mnuSt_5933_2";
      resources.ApplyResources((object) this.mnuSt_5933_2, "mnuSt_5933_2");
      this.mnuSt_5933_2.Click += new EventHandler(this.mnuSt_5933_2_click);
      this.mnuSt_5935.Name = "mnuSt_5935";
      resources.ApplyResources((object) this.mnuSt_5935, "mnuSt_5935");
      this.mnuSt_5935.Click += new EventHandler(this.mnuSt_5935_click);
      this.MenuItemGost15.DropDownItems.AddRange(new ToolStripItem[6]
      {
        (ToolStripItem) this.mnuSt_15521,
        (ToolStripItem) this.mnuSt_15522,
        (ToolStripItem) this.mnuSt_15523,
        (ToolStripItem) this.mnuSt_15524,
        (ToolStripItem) this.mnuSt_15525,
        (ToolStripItem) this.mnuSt_15526
      });
      this.MenuItemGost15.Name = "MenuItemGost15";
      resources.ApplyResources((object) this.MenuItemGost15, "MenuItemGost15");
      this.mnuSt_15521.Name = "mnuSt_15521";
      resources.ApplyResources((object) this.mnuSt_15521, "mnuSt_15521");
      this.mnuSt_15521.Click += new EventHandler(this.mnuSt_15521_click);
      this.mnuSt_15522.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuSt_15522_1,
        (ToolStripItem) this.mnuSt_15522_2
      });
      this.mnuSt_15522.Name = "mnuSt_15522";
      resources.ApplyResources((object) this.mnuSt_15522, "mnuSt_15522");
      this.mnuSt_15522_1.Name = "mnuSt_15522_1";
      resources.ApplyResources((object) this.mnuSt_15522_1, "mnuSt_15522_1");
      this.mnuSt_15522_1.Click += new EventHandler(this.mnuSt_15522_1_click);
      this.mnuSt_15522_2.Name = "mnuSt_15522_2";
      resources.ApplyResources((object) this.mnuSt_15522_2, "mnuSt_15522_2");
      this.mnuSt_15522_2.Click += new EventHandler(this.mnuSt_15522_2_click);
      this.mnuSt_15523.Name = "mnuSt_15523";
      resources.ApplyResources((object) this.mnuSt_15523, "mnuSt_15523");
      this.mnuSt_15523.Click += new EventHandler(this.mnuSt_15523_click);
      this.mnuSt_15524.Name = "mnuSt_15524";
      resources.ApplyResources((object) this.mnuSt_15524, "mnuSt_15524");
      this.mnuSt_15524.Click += new EventHandler(this.mnuSt_15524_click);
      this.mnuSt_15525.Name = "mnuSt_15525";
      resources.ApplyResources((object) this.mnuSt_15525, "mnuSt_15525");
      this.mnuSt_15525.Click += new EventHandler(this.mnuSt_15525_click);
      this.mnuSt_15526.DropDownItems.AddRange(new ToolStripItem[3]
      {
        (ToolStripItem) this.mnuSt_15526_1,
        (ToolStripItem) this.mnuSt_15526_2,
        (ToolStripItem) this.mnuSt_15526_3
      });
      this.mnuSt_15526.Name = "mnuSt_15526";
      resources.ApplyResources((object) this.mnuSt_15526, "mnuSt_15526");
      this.mnuSt_15526_1.Name = "mnuSt_15526_1";
      resources.ApplyResources((object) this.mnuSt_15526_1, "mnuSt_15526_1");
      this.mnuSt_15526_1.Click += new EventHandler(this.mnuSt_15526_1_click);
      this.mnuSt_15526_2.Name = "mnuSt_15526_2";
      resources.ApplyResources((object) this.mnuSt_15526_2, "mnuSt_15526_2");
      this.mnuSt_15526_2.Click += new EventHandler(this.mnuSt_15526_2_click);
      this.mnuSt_15526_3.Name = "mnuSt_15526_3";
      resources.ApplyResources((object) this.mnuSt_15526_3, "mnuSt_15526_3");
      this.mnuSt_15526_3.Click += new EventHandler(this.mnuSt_15526_3_click);
      this.mnuNut.DropDownItems.AddRange(new ToolStripItem[9]
      {
        (ToolStripItem) this.NutMenuItem,
        (ToolStripItem) this.menuItem2,
        (ToolStripItem) this.menuItem3,
        (ToolStripItem) this.NutmenuItem3,
        (ToolStripItem) this.menuItem5,
        (ToolStripItem) this.menuItem6,
        (ToolStripItem) this.menuItem24,
        (ToolStripItem) this.menuItem25,
        (ToolStripItem) this.menuItem30
      });
      this.mnuNut.Name = "mnuNut";
      resources.ApplyResources((object) this.mnuNut, "mnuNut");
      this.NutMenuItem.DropDownItems.AddRange(new ToolStripItem[3]
      {
        (ToolStripItem) this.mnuNut_5927,
        (ToolStripItem) this.NutMenuItemB,
        (ToolStripItem) this.NutMenuItemC
      });
      this.NutMenuItem.Name = "NutMenuItem";
      resources.ApplyResources((object) this.NutMenuItem, "NutMenuItem");
      this.mnuNut_5927.Name = "mnuNut_5927";
      resources.ApplyResources((object) this.mnuNut_5927, "mnuNut_5927");
      this.mnuNut_5927.Click += new EventHandler(this.mnuSt_5927_click);
      this.NutMenuItemB.DropDownItems.AddRange(new ToolStripItem[3]
      {
        (ToolStripItem) this.mnuNut_5915_1,
        (ToolStripItem) this.mnuNut_5915_2,
        (ToolStripItem) this.mnuNut_5915_3
      });
      this.NutMenuItemB.Name = "NutMenuItemB";
      resources.ApplyResources((object) this.NutMenuItemB, "NutMenuItemB");
      this.mnuNut_5915_1.Name = "mnuNut_5915_1";
      resources.ApplyResources((object) this.mnuNut_5915_1, "mnuNut_5915_1");
      this.mnuNut_5915_1.Click += new EventHandler(this.mnuSt_5915_1_click);
      this.mnuNut_5915_2.Name = "mnuNut_5915_2";
      resources.ApplyResources((object) this.mnuNut_5915_2, "mnuNut_5915_2");
      this.mnuNut_5915_2.Click += new EventHandler(this.mnuSt_5915_2_click);
      this.mnuNut_5915_3.Name = "mnuNut_5915_3";
      resources.ApplyResources((object) this.mnuNut_5915_3, "mnuNut_5915_3");
      this.mnuNut_5915_3.Click += new EventHandler(this.mnuSt_5915_3_click);
      this.NutMenuItemC.DropDownItems.AddRange(new ToolStripItem[3]
      {
        (ToolStripItem) this.mnuNut_15526_1,
        (ToolStripItem) this.mnuNut_15526_2,
        (ToolStripItem) this.mnuNut_15526_3
      });
      this.NutMenuItemC.Name = "NutMenuItemC";
      resources.ApplyResources((object) this.NutMenuItemC, "NutMenuItemC");
      this.mnuNut_15526_1.Name = "mnuNut_15526_1";
      resources.ApplyResources((object) this.mnuNut_15526_1, "mnuNut_15526_1");
      this.mnuNut_15526_1.Click += new EventHandler(this.mnuSt_15526_1_click);
      this.mnuNut_15526_2.Name = "mnuNut_15526_2";
      resources.ApplyResources((object) this.mnuNut_15526_2, "mnuNut_15526_2");
      this.mnuNut_15526_2.Click += new EventHandler(this.mnuSt_15526_2_click);
      this.mnuNut_15526_3.Name = "mnuNut_15526_3";
      resources.ApplyResources((object) this.mnuNut_15526_3, "mnuNut_15526_3");
      this.mnuNut_15526_3.Click += new EventHandler(this.mnuSt_15526_3_click);
      this.menuItem2.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuNut_2524,
        (ToolStripItem) this.mnuNut_15521
      });
      this.menuItem2.Name = "menuItem2";
      resources.ApplyResources((object) this.menuItem2, "menuItem2");
      this.mnuNut_2524.Name = "mnuNut_2524";
      resources.ApplyResources((object) this.mnuNut_2524, "mnuNut_2524");
      this.mnuNut_2524.Click += new EventHandler(this.mnuSt_2524_click);
      this.mnuNut_15521.Name = "mnuNut_15521";
      resources.ApplyResources((object) this.mnuNut_15521, "mnuNut_15521");
      this.mnuNut_15521.Click += new EventHandler(this.mnuSt_15521_click);
      this.menuItem3.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuNut_15524,
        (ToolStripItem) this.mnuNut_15523
      });
      this.menuItem3.Name = "menuItem3";
      resources.ApplyResources((object) this.menuItem3, "menuItem3");
      this.mnuNut_15524.Name = "mnuNut_15524";
      resources.ApplyResources((object) this.mnuNut_15524, "mnuNut_15524");
      this.mnuNut_15524.Click += new EventHandler(this.mnuSt_15524_click);
      this.mnuNut_15523.Name = "mnuNut_15523";
      resources.ApplyResources((object) this.mnuNut_15523, "mnuNut_15523");
      this.mnuNut_15523.Click += new EventHandler(this.mnuSt_15523_click);
      this.NutmenuItem3.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuNut_5931,
        (ToolStripItem) this.mnuNut_15525
      });
      this.NutmenuItem3.Name = "NutmenuItem3";
      resources.ApplyResources((object) this.NutmenuItem3, "NutmenuItem3");
      this.mnuNut_5931.Name = "mnuNut_5931";
      resources.ApplyResources((object) this.mnuNut_5931, "mnuNut_5931");
      this.mnuNut_5931.Click += new EventHandler(this.mnuSt_5931_click);
      this.mnuNut_15525.Name = "mnuNut_15525";
      resources.ApplyResources((object) this.mnuNut_15525, "mnuNut_15525");
      this.mnuNut_15525.Click += new EventHandler(this.mnuSt_15525_click);
      this.menuItem5.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuNut_5929,
        (ToolStripItem) this.mnuNut_5916
      });
      this.menuItem5.Name = "menuItem5";
      resources.ApplyResources((object) this.menuItem5, "menuItem5");
      this.mnuNut_5929.Name = "mnuNut_5929";
      resources.ApplyResources((object) this.mnuNut_5929, "mnuNut_5929");
      this.mnuNut_5929.Click += new EventHandler(this.mnuSt_5929_click);
      this.mnuNut_5916.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuNut_5916_1,
        (ToolStripItem) this.mnuNut_5916_2
      });
      this.mnuNut_5916.Name = "mnuNut_5916";
      resources.ApplyResources((object) this.mnuNut_5916, "mnuNut_5916");
      this.mnuNut_5916_1.Name = "mnuNut_5916_1";
      resources.ApplyResources((object) this.mnuNut_5916_1, "mnuNut_5916_1");
      this.mnuNut_5916_1.Click += new EventHandler(this.mnuSt_5916_1_click);
      this.mnuNut_5916_2.Name = "mnuNut_5916_2";
      resources.ApplyResources((object) this.mnuNut_5916_2, "mnuNut_5916_2");
      this.mnuNut_5916_2.Click += new EventHandler(this.mnuSt_5916_2_click);
      this.menuItem6.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuNut_2526,
        (ToolStripItem) this.mnuNut_15522
      });
      this.menuItem6.Name = "menuItem6";
      resources.ApplyResources((object) this.menuItem6, "menuItem6");
      this.mnuNut_2526.Name = "mnuNut_2526";
      resources.ApplyResources((object) this.mnuNut_2526, "mnuNut_2526");
      this.mnuNut_2526.Click += new EventHandler(this.mnuSt_2526_click);
      this.mnuNut_15522.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuNut_15522_1,
        (ToolStripItem) this.mnuNut_15522_2
      });
      this.mnuNut_15522.Name = "mnuNut_15522";
      resources.ApplyResources((object) this.mnuNut_15522, "mnuNut_15522");
      this.mnuNut_15522_1.Name = "mnuNut_15522_1";
      resources.ApplyResources((object) this.mnuNut_15522_1, "mnuNut_15522_1");
      this.mnuNut_15522_1.Click += new EventHandler(this.mnuSt_15522_1_click);
      this.mnuNut_15522_2.Name = "mnuNut_15522_2";
      resources.ApplyResources((object) this.mnuNut_15522_2, "mnuNut_15522_2");
      this.mnuNut_15522_2.Click += new EventHandler(this.mnuSt_15522_2_click);
      this.menuItem24.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuNut_5918,
        (ToolStripItem) this.mnuNut_5932
      });
      this.menuItem24.Name = "menuItem24";
      resources.ApplyResources((object) this.menuItem24, "menuItem24");
      this.mnuNut_5918.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuNut_5918_1,
        (ToolStripItem) this.mnuNut_5918_2
      });
      this.mnuNut_5918.Name = "mnuNut_5918";
      resources.ApplyResources((object) this.mnuNut_5918, "mnuNut_5918");
      this.mnuNut_5918_1.Name = "mnuNut_5918_1";
      resources.ApplyResources((object) this.mnuNut_5918_1, "mnuNut_5918_1");
      this.mnuNut_5918_1.Click += new EventHandler(this.mnuSt_5918_1_click);
      this.mnuNut_5918_2.Name = "mnuNut_5918_2";
      resources.ApplyResources((object) this.mnuNut_5918_2, "mnuNut_5918_2");
      this.mnuNut_5918_2.Click += new EventHandler(this.mnuSt_5918_2_click);
      this.mnuNut_5932.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuNut_5932_1,
        (ToolStripItem) this.mnuNut_5932_2
      });
      this.mnuNut_5932.Name = "mnuNut_5932";
      resources.ApplyResources((object) this.mnuNut_5932, "mnuNut_5932");
      this.mnuNut_5932_1.Name = "mnuNut_5932_1";
      resources.ApplyResources((object) this.mnuNut_5932_1, "mnuNut_5932_1");
      this.mnuNut_5932_1.Click += new EventHandler(this.mnuSt_5932_1_click);
      this.mnuNut_5932_2.Name = "mnuNut_5932_2";
      resources.ApplyResources((object) this.mnuNut_5932_2, "mnuNut_5932_2");
      this.mnuNut_5932_2.Click += new EventHandler(this.mnuSt_5932_2_click);
      this.menuItem25.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuNut_5919,
        (ToolStripItem) this.mnuNut_5933
      });
      this.menuItem25.Name = "menuItem25";
      resources.ApplyResources((object) this.menuItem25, "menuItem25");
      this.mnuNut_5919.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuNut_5919_1,
        (ToolStripItem) this.mnuNut_5919_2
      });
      this.mnuNut_5919.Name = "mnuNut_5919";
      resources.ApplyResources((object) this.mnuNut_5919, "mnuNut_5919");
      this.mnuNut_5919_1.Name = "mnuNut_5919_1";
      resources.ApplyResources((object) this.mnuNut_5919_1, "mnuNut_5919_1");
      this.mnuNut_5919_1.Click += new EventHandler(this.mnuSt_5919_1_click);
      this.mnuNut_5919_2.Name = "mnuNut_5919_2";
      resources.ApplyResources((object) this.mnuNut_5919_2, "mnuNut_5919_2");
      this.mnuNut_5919_2.Click += new EventHandler(this.mnuSt_5919_2_click);
      this.mnuNut_5933.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuNut_5933_1,
        (ToolStripItem) this.mnuNut_5933_2
      });
      this.mnuNut_5933.Name = "mnuNut_5933";
      resources.ApplyResources((object) this.mnuNut_5933, "mnuNut_5933");
      this.mnuNut_5933_1.Name = "mnuNut_5933_1";
      resources.ApplyResources((object) this.mnuNut_5933_1, "mnuNut_5933_1");
      this.mnuNut_5933_1.Click += new EventHandler(this.mnuSt_5933_1_click);
      this.mnuNut_5933_2.Name = "mnuNut_5933_2";
      resources.ApplyResources((object) this.mnuNut_5933_2, "mnuNut_5933_2");
      this.mnuNut_5933_2.Click += new EventHandler(this.mnuSt_5933_2_click);
      this.menuItem30.DropDownItems.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.mnuNut_2528,
        (ToolStripItem) this.mnuNut_5935
      });
      this.menuItem30.Name = "menuItem30";
      resources.ApplyResources((object) this.menuItem30, "menuItem30");
      this.mnuNut_2528.Name = "mnuNut_2528";
      resources.ApplyResources((object) this.mnuNut_2528, "mnuNut_2528");
      this.mnuNut_2528.Click += new EventHandler(this.mnuSt_2528_click);
      this.mnuNut_5935.Name = "mnuNut_5935";
      resources.ApplyResources((object) this.mnuNut_5935, "mnuNut_5935");
      this.mnuNut_5935.Click += new EventHandler(this.mnuSt_5935_click);
      this.cboE.DropDownStyle = ComboBoxStyle.DropDownList;
      resources.ApplyResources((object) this.cboE, "cboE");
      this.cboE.Name = "cboE";
      this.toolTip.SetToolTip((Control) this.cboE, resources.GetString("cboE.ToolTip"));
      this.cboE.SelectedIndexChanged += new EventHandler(this.cboE_selectedIndexChanged);
      this.cboE.Enter += new EventHandler(this.cbo_enter);
      this.cboS.DropDownStyle = ComboBoxStyle.DropDownList;
      resources.ApplyResources((object) this.cboS, "cboS");
      this.cboS.Name = "cboS";
      this.toolTip.SetToolTip((Control) this.cboS, resources.GetString("cboS.ToolTip"));
      this.cboS.SelectionChangeCommitted += new EventHandler(this.cboS_selectedIndexChanged);
      this.cboS.Enter += new EventHandler(this.cbo_enter);
      this.cboP.DropDownStyle = ComboBoxStyle.DropDownList;
      resources.ApplyResources((object) this.cboP, "cboP");
      this.cboP.Name = "cboP";
      this.toolTip.SetToolTip((Control) this.cboP, resources.GetString("cboP.ToolTip"));
      this.cboP.SelectedIndexChanged += new EventHandler(this.cboP_selectedIndexChanged);
      this.cboH.DropDownStyle = ComboBoxStyle.DropDownList;
      resources.ApplyResources((object) this.cboH, "cboH");
      this.cboH.Name = "cboH";
      this.toolTip.SetToolTip((Control) this.cboH, resources.GetString("cboH.ToolTip"));
      this.cboH.SelectedIndexChanged += new EventHandler(this.cboH_selectedIndexChanged);
      this.cboH.Enter += new EventHandler(this.cbo_enter);
      this.cboD.DropDownStyle = ComboBoxStyle.DropDownList;
      resources.ApplyResources((object) this.cboD, "cboD");
      this.cboD.Name = "cboD";
      this.toolTip.SetToolTip((Control) this.cboD, resources.GetString("cboD.ToolTip"));
      this.cboD.SelectedIndexChanged += new EventHandler(this.cboD_selectedIndexChanged);
      this.cboD.Enter += new EventHandler(this.cbo_enter);
      resources.ApplyResources((object) this.tabCtrl, "tabCtrl");
      this.tabCtrl.Controls.Add((Control) this.tabPage1);
      this.tabCtrl.Controls.Add((Control) this.tabPage2);
      this.tabCtrl.Name = "tabCtrl";
      this.tabCtrl.SelectedIndex = 0;
      this.tabPage1.BackColor = SystemColors.Control;
      this.tabPage1.Controls.Add((Control) this.grBoxParam);
      this.tabPage1.Controls.Add((Control) this.grBoxNutType);
      this.tabPage1.Controls.Add((Control) this.grBoxCurCh);
      this.tabPage1.Controls.Add((Control) this.grBoxNut);
      resources.ApplyResources((object) this.tabPage1, "tabPage1");
      this.tabPage1.Name = "tabPage1";
      this.grBoxParam.Controls.Add((Control) this.label5);
      this.grBoxParam.Controls.Add((Control) this.label4);
      this.grBoxParam.Controls.Add((Control) this.label3);
      this.grBoxParam.Controls.Add((Control) this.label2);
      this.grBoxParam.Controls.Add((Control) this.label1);
      this.grBoxParam.Controls.Add((Control) this.cboE);
      this.grBoxParam.Controls.Add((Control) this.cboS);
      this.grBoxParam.Controls.Add((Control) this.cboP);
      this.grBoxParam.Controls.Add((Control) this.cboH);
      this.grBoxParam.Controls.Add((Control) this.cboD);
      resources.ApplyResources((object) this.grBoxParam, "grBoxParam");
      this.grBoxParam.Name = "grBoxParam";
      this.grBoxParam.TabStop = false;
      resources.ApplyResources((object) this.label5, "label5");
      this.label5.Name = "label5";
      resources.ApplyResources((object) this.label4, "label4");
      this.label4.Name = "label4";
      resources.ApplyResources((object) this.label3, "label3");
      this.label3.Name = "label3";
      resources.ApplyResources((object) this.label2, "label2");
      this.label2.Name = "label2";
      resources.ApplyResources((object) this.label1, "label1");
      this.label1.Name = "label1";
      this.grBoxNutType.Controls.Add((Control) this.cboNS);
      resources.ApplyResources((object) this.grBoxNutType, "grBoxNutType");
      this.grBoxNutType.Name = "grBoxNutType";
      this.grBoxNutType.TabStop = false;
      this.cboNS.DropDownStyle = ComboBoxStyle.DropDownList;
      resources.ApplyResources((object) this.cboNS, "cboNS");
      this.cboNS.Name = "cboNS";
      this.cboNS.SelectedIndexChanged += new EventHandler(this.cboNS_selectedIndexChanged);
      this.cboNS.DropDown += new EventHandler(this.cboNS_dropDown);
      this.grBoxCurCh.Controls.Add((Control) this.chBoxName);
      this.grBoxCurCh.Controls.Add((Control) this.lblCurCh);
      resources.ApplyResources((object) this.grBoxCurCh, "grBoxCurCh");
      this.grBoxCurCh.Name = "grBoxCurCh";
      this.grBoxCurCh.TabStop = false;
      this.chBoxName.Checked = true;
      this.chBoxName.CheckState = CheckState.Checked;
      resources.ApplyResources((object) this.chBoxName, "chBoxName");
      this.chBoxName.Name = "chBoxName";
      this.chBoxName.CheckedChanged += new EventHandler(this.chBoxName_checkedChanged);
      resources.ApplyResources((object) this.lblCurCh, "lblCurCh");
      this.lblCurCh.Name = "lblCurCh";
      this.grBoxNut.Controls.Add((Control) this.rButN6);
      this.grBoxNut.Controls.Add((Control) this.rButN5);
      this.grBoxNut.Controls.Add((Control) this.rButN4);
      this.grBoxNut.Controls.Add((Control) this.rButN3);
      this.grBoxNut.Controls.Add((Control) this.rButN2);
      this.grBoxNut.Controls.Add((Control) this.rButN1);
      resources.ApplyResources((object) this.grBoxNut, "grBoxNut");
      this.grBoxNut.Name = "grBoxNut";
      this.grBoxNut.TabStop = false;
      resources.ApplyResources((object) this.rButN6, "rButN6");
      this.rButN6.Image = (Image) Resources.Гайка_6;
      this.rButN6.Name = "rButN6";
      this.rButN6.Click += new EventHandler(this.rButN6_click);
      resources.ApplyResources((object) this.rButN5, "rButN5");
      this.rButN5.Image = (Image) Resources.Гайка_5;
      this.rButN5.Name = "rButN5";
      this.rButN5.Click += new EventHandler(this.rButN5_click);
      resources.ApplyResources((object) this.rButN4, "rButN4");
      this.rButN4.Image = (Image) Resources.Гайка_4;
      this.rButN4.Name = "rButN4";
      this.rButN4.Click += new EventHandler(this.rButN4_click);
      resources.ApplyResources((object) this.rButN3, "rButN3");
      this.rButN3.Image = (Image) Resources.Гайка_3;
      this.rButN3.Name = "rButN3";
      this.rButN3.Click += new EventHandler(this.rButN3_click);
      resources.ApplyResources((object) this.rButN2, "rButN2");
      this.rButN2.Image = (Image) Resources.Гайка_2;
      this.rButN2.Name = "rButN2";
      this.rButN2.Click += new EventHandler(this.rButN2_click);
      resources.ApplyResources((object) this.rButN1, "rButN1");
      this.rButN1.Checked = true;
      this.rButN1.Image = (Image) Resources.Гайка_1;
      this.rButN1.Name = "rButN1";
      this.rButN1.TabStop = true;
      this.rButN1.Click += new EventHandler(this.rButN1_click);
      this.tabPage2.BackColor = SystemColors.Control;
      this.tabPage2.Controls.Add((Control) this.grBox6);
      this.tabPage2.Controls.Add((Control) this.grBox3);
      this.tabPage2.Controls.Add((Control) this.grBox5);
      this.tabPage2.Controls.Add((Control) this.grBox4);
      this.tabPage2.Controls.Add((Control) this.groupBox5);
      resources.ApplyResources((object) this.tabPage2, "tabPage2");
      this.tabPage2.Name = "tabPage2";
      this.grBox6.Controls.Add((Control) this.pictureBox1);
      this.grBox6.Controls.Add((Control) this.pictureBox2);
      this.grBox6.Controls.Add((Control) this.pictureBox9);
      this.grBox6.Controls.Add((Control) this.pictureBox10);
      this.grBox6.Controls.Add((Control) this.edtLW);
      this.grBox6.Controls.Add((Control) this.edtHLW);
      this.grBox6.Controls.Add((Control) this.chBoxLineWidth);
      this.grBox6.Controls.Add((Control) this.pictureBox12);
      this.grBox6.Controls.Add((Control) this.pictureBox15);
      this.grBox6.Controls.Add((Control) this.chBoxLen);
      this.grBox6.Controls.Add((Control) this.edtDashDotL);
      this.grBox6.Controls.Add((Control) this.edtDashedL);
      this.grBox6.Controls.Add((Control) this.chBoxDrawAxes);
      this.grBox6.Controls.Add((Control) this.chBoxDrawHL);
      resources.ApplyResources((object) this.grBox6, "grBox6");
      this.grBox6.Name = "grBox6";
      this.grBox6.TabStop = false;
      this.pictureBox1.ErrorImage = (Image) null;
      resources.ApplyResources((object) this.pictureBox1, "pictureBox1");
      this.pictureBox1.InitialImage = (Image) null;
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      resources.ApplyResources((object) this.pictureBox2, "pictureBox2");
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.TabStop = false;
      resources.ApplyResources((object) this.pictureBox9, "pictureBox9");
      this.pictureBox9.ErrorImage = (Image) null;
      this.pictureBox9.Image = (Image) Resources.dW;
      this.pictureBox9.InitialImage = (Image) null;
      this.pictureBox9.Name = "pictureBox9";
      this.pictureBox9.TabStop = false;
      resources.ApplyResources((object) this.pictureBox10, "pictureBox10");
      this.pictureBox10.ErrorImage = (Image) null;
      this.pictureBox10.Image = (Image) Resources.sW;
      this.pictureBox10.InitialImage = (Image) null;
      this.pictureBox10.Name = "pictureBox10";
      this.pictureBox10.TabStop = false;
      resources.ApplyResources((object) this.edtLW, "edtLW");
      this.edtLW.Name = "edtLW";
      this.edtLW.Leave += new EventHandler(this.edtLW_leave);
      resources.ApplyResources((object) this.edtHLW, "edtHLW");
      this.edtHLW.Name = "edtHLW";
      this.edtHLW.Leave += new EventHandler(this.edtHLW_leave);
      this.chBoxLineWidth.Checked = true;
      this.chBoxLineWidth.CheckState = CheckState.Checked;
      resources.ApplyResources((object) this.chBoxLineWidth, "chBoxLineWidth");
      this.chBoxLineWidth.Name = "chBoxLineWidth";
      this.chBoxLineWidth.CheckStateChanged += new EventHandler(this.chBoxLineWidth_checkStateChanged);
      resources.ApplyResources((object) this.pictureBox12, "pictureBox12");
      this.pictureBox12.ErrorImage = (Image) null;
      this.pictureBox12.Image = (Image) Resources.Dash_Dot;
      this.pictureBox12.InitialImage = (Image) null;
      this.pictureBox12.Name = "pictureBox12";
      this.pictureBox12.TabStop = false;
      resources.ApplyResources((object) this.pictureBox15, "pictureBox15");
      this.pictureBox15.ErrorImage = (Image) null;
      this.pictureBox15.Image = (Image) Resources.Dashed;
      this.pictureBox15.InitialImage = (Image) null;
      this.pictureBox15.Name = "pictureBox15";
      this.pictureBox15.TabStop = false;
      this.chBoxLen.Checked = true;
      this.chBoxLen.CheckState = CheckState.Checked;
      resources.ApplyResources((object) this.chBoxLen, "chBoxLen");
      this.chBoxLen.Name = "chBoxLen";
      this.chBoxLen.CheckStateChanged += new EventHandler(this.chBoxLen_checkStateChanged);
      resources.ApplyResources((object) this.edtDashDotL, "edtDashDotL");
      this.edtDashDotL.Name = "edtDashDotL";
      this.edtDashDotL.Leave += new EventHandler(this.edtDashDotL_leave);
      this.edtDashedL.BackColor = SystemColors.Window;
      resources.ApplyResources((object) this.edtDashedL, "edtDashedL");
      this.edtDashedL.Name = "edtDashedL";
      this.edtDashedL.Leave += new EventHandler(this.edtDashedL_leave);
      this.chBoxDrawAxes.Checked = true;
      this.chBoxDrawAxes.CheckState = CheckState.Checked;
      resources.ApplyResources((object) this.chBoxDrawAxes, "chBoxDrawAxes");
      this.chBoxDrawAxes.Name = "chBoxDrawAxes";
      this.chBoxDrawHL.Checked = true;
      this.chBoxDrawHL.CheckState = CheckState.Checked;
      resources.ApplyResources((object) this.chBoxDrawHL, "chBoxDrawHL");
      this.chBoxDrawHL.Name = "chBoxDrawHL";
      this.grBox3.Controls.Add((Control) this.butOnDraw);
      this.grBox3.Controls.Add((Control) this.picPreview);
      this.grBox3.Controls.Add((Control) this.label10);
      this.grBox3.Controls.Add((Control) this.edtStep);
      this.grBox3.Controls.Add((Control) this.pictureBox11);
      this.grBox3.Controls.Add((Control) this.picAngleUp);
      this.grBox3.Controls.Add((Control) this.picAngleDown);
      this.grBox3.Controls.Add((Control) this.edtAngle);
      this.grBox3.Controls.Add((Control) this.picBoxA2);
      resources.ApplyResources((object) this.grBox3, "grBox3");
      this.grBox3.Name = "grBox3";
      this.grBox3.TabStop = false;
      resources.ApplyResources((object) this.butOnDraw, "butOnDraw");
      this.butOnDraw.Name = "butOnDraw";
      this.butOnDraw.Click += new EventHandler(this.butOnDraw_click);
      this.picPreview.BackColor = Color.White;
      this.picPreview.BorderStyle = BorderStyle.FixedSingle;
      resources.ApplyResources((object) this.picPreview, "picPreview");
      this.picPreview.Name = "picPreview";
      this.picPreview.Paint += new PaintEventHandler(this.picPreview_paint);
      resources.ApplyResources((object) this.label10, "label10");
      this.label10.Name = "label10";
      this.edtStep.CharacterCasing = CharacterCasing.Upper;
      resources.ApplyResources((object) this.edtStep, "edtStep");
      this.edtStep.Name = "edtStep";
      this.edtStep.Leave += new EventHandler(this.edtStep_leave);
      this.pictureBox11.ErrorImage = (Image) null;
      this.pictureBox11.Image = (Image) Resources.Axes;
      this.pictureBox11.InitialImage = (Image) null;
      resources.ApplyResources((object) this.pictureBox11, "pictureBox11");
      this.pictureBox11.Name = "pictureBox11";
      this.pictureBox11.TabStop = false;
      this.picAngleUp.ErrorImage = (Image) null;
      this.picAngleUp.Image = (Image) Resources.Arrow2;
      this.picAngleUp.InitialImage = (Image) null;
      resources.ApplyResources((object) this.picAngleUp, "picAngleUp");
      this.picAngleUp.Name = "picAngleUp";
      this.picAngleUp.TabStop = false;
      this.picAngleUp.Click += new EventHandler(this.picAngleUp_click);
      this.picAngleDown.ErrorImage = (Image) null;
      this.picAngleDown.Image = (Image) Resources.Arrow1;
      this.picAngleDown.InitialImage = (Image) null;
      resources.ApplyResources((object) this.picAngleDown, "picAngleDown");
      this.picAngleDown.Name = "picAngleDown";
      this.picAngleDown.TabStop = false;
      this.picAngleDown.Click += new EventHandler(this.picAngleDown_click);
      this.edtAngle.CharacterCasing = CharacterCasing.Upper;
      resources.ApplyResources((object) this.edtAngle, "edtAngle");
      this.edtAngle.Name = "edtAngle";
      this.edtAngle.Leave += new EventHandler(this.edtAngle_leave);
      this.picBoxA2.ErrorImage = (Image) null;
      this.picBoxA2.Image = (Image) Resources.Гайка_вид0;
      this.picBoxA2.InitialImage = (Image) null;
      resources.ApplyResources((object) this.picBoxA2, "picBoxA2");
      this.picBoxA2.Name = "picBoxA2";
      this.picBoxA2.TabStop = false;
      this.picBoxA2.Click += new EventHandler(this.picBoxA1_click);
      this.grBox5.Controls.Add((Control) this.btnAxesColor);
      resources.ApplyResources((object) this.grBox5, "grBox5");
      this.grBox5.Name = "grBox5";
      this.grBox5.TabStop = false;
      resources.ApplyResources((object) this.btnAxesColor, "btnAxesColor");
      this.btnAxesColor.ColorNumber = 0;
      ((Control) this.btnAxesColor).Name = "btnAxesColor";
      this.grBox4.Controls.Add((Control) this.btnScrewColor);
      resources.ApplyResources((object) this.grBox4, "grBox4");
      this.grBox4.Name = "grBox4";
      this.grBox4.TabStop = false;
      resources.ApplyResources((object) this.btnScrewColor, "btnScrewColor");
      this.btnScrewColor.ColorNumber = 0;
      ((Control) this.btnScrewColor).Name = "btnScrewColor";
      this.groupBox5.Controls.Add((Control) this.label9);
      this.groupBox5.Controls.Add((Control) this.cboScale);
      this.groupBox5.Controls.Add((Control) this.rButSide);
      this.groupBox5.Controls.Add((Control) this.rButTop);
      this.groupBox5.Controls.Add((Control) this.rButMain);
      resources.ApplyResources((object) this.groupBox5, "groupBox5");
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.TabStop = false;
      resources.ApplyResources((object) this.label9, "label9");
      this.label9.Name = "label9";
      this.cboScale.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cboScale.Items.AddRange(new object[22]
      {
        (object) resources.GetString("cboScale.Items"),
        (object) resources.GetString("cboScale.Items1"),
        (object) resources.GetString("cboScale.Items2"),
        (object) resources.GetString("cboScale.Items3"),
        (object) resources.GetString("cboScale.Items4"),
        (object) resources.GetString("cboScale.Items5"),
        (object) resources.GetString("cboScale.Items6"),
        (object) resources.GetString("cboScale.Items7"),
        (object) resources.GetString("cboScale.Items8"),
        (object) resources.GetString("cboScale.Items9"),
        (object) resources.GetString("cboScale.Items10"),
        (object) resources.GetString("cboScale.Items11"),
        (object) resources.GetString("cboScale.Items12"),
        (object) resources.GetString("cboScale.Items13"),
        (object) resources.GetString("cboScale.Items14"),
        (object) resources.GetString("cboScale.Items15"),
        (object) resources.GetString("cboScale.Items16"),
        (object) resources.GetString("cboScale.Items17"),
        (object) resources.GetString("cboScale.Items18"),
        (object) resources.GetString("cboScale.Items19"),
        (object) resources.GetString("cboScale.Items20"),
        (object) resources.GetString("cboScale.Items21")
      });
      resources.ApplyResources((object) this.cboScale, "cboScale");
      this.cboScale.Name = "cboScale";
      resources.ApplyResources((object) this.rButSide, "rButSide");
      this.rButSide.Image = (Image) Resources.Гайка_вид1;
      this.rButSide.Name = "rButSide";
      this.rButSide.Click += new EventHandler(this.picBoxSide1_click);
      resources.ApplyResources((object) this.rButTop, "rButTop");
      this.rButTop.Image = (Image) Resources.Гайка_вид2;
      this.rButTop.Name = "rButTop";
      this.rButTop.Click += new EventHandler(this.picBoxTop_click);
      resources.ApplyResources((object) this.rButMain, "rButMain");
      this.rButMain.Checked = true;
      this.rButMain.Image = (Image) Resources.Гайка_вид0;
      this.rButMain.Name = "rButMain";
      this.rButMain.TabStop = true;
      this.rButMain.Click += new EventHandler(this.picBoxMain1_click);
      resources.ApplyResources((object) this.butFinish, "butFinish");
      this.butFinish.Name = "butFinish";
      this.butFinish.TabStop = false;
      this.butFinish.Click += new EventHandler(this.butFinish_click);
      this.butFinish.KeyDown += new KeyEventHandler(this.app_keyDown);
      this.errorProvider.ContainerControl = (ContainerControl) this;
      this.AcceptButton = (IButtonControl) this.butFinish;
      resources.ApplyResources((object) this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.butFinish);
      this.Controls.Add((Control) this.tabCtrl);
      this.Controls.Add((Control) this.menuStrip1);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MainMenuStrip = this.menuStrip1;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Nut1Form";
      this.ShowInTaskbar = false;
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.tabCtrl.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.grBoxParam.ResumeLayout(false);
      this.grBoxNutType.ResumeLayout(false);
      this.grBoxCurCh.ResumeLayout(false);
      this.grBoxNut.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.grBox6.ResumeLayout(false);
      this.grBox6.PerformLayout();
      ((ISupportInitialize) this.pictureBox1).EndInit();
      ((ISupportInitialize) this.pictureBox2).EndInit();
      ((ISupportInitialize) this.pictureBox9).EndInit();
      ((ISupportInitialize) this.pictureBox10).EndInit();
      ((ISupportInitialize) this.pictureBox12).EndInit();
      ((ISupportInitialize) this.pictureBox15).EndInit();
      this.grBox3.ResumeLayout(false);
      this.grBox3.PerformLayout();
      ((ISupportInitialize) this.pictureBox11).EndInit();
      ((ISupportInitialize) this.picAngleUp).EndInit();
      ((ISupportInitialize) this.picAngleDown).EndInit();
      ((ISupportInitialize) this.picBoxA2).EndInit();
      this.grBox5.ResumeLayout(false);
      this.grBox4.ResumeLayout(false);
      this.groupBox5.ResumeLayout(false);
      ((ISupportInitialize) this.errorProvider).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

/*
 * A Windows Forms dialog that lists furniture panels so the user can choose which to draw, which
 * views to show, the sheet format, the base corner, a named parameter set and type or processing
 * filters. The constructor calls init, which loads parameter sets from disk, applies stored
 * settings to the controls, wraps each DrawingPanel in a DrawingPanelItem, builds layer names, and
 * sorts and fills the list view. The m_drawPanel array holds the per-panel state, each list row
 * carries its item in Tag, and _filter decides through IsFilterCompatible both which rows appear
 * and which panels are output. The buttons and the "show" menu item only close the form with OK,
 * Yes, Retry or Cancel, while the public DrawPanels and CreateTables do the output. Closing always
 * writes the current settings back through toRegistry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using drarebex.ui;
using drarebex.format;
using drarebex.sys;

using CyteRel.Plugins.Furniture.Boards;

using System.Drawing;
using System.Reflection;
using static SupportClass;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
#region Панель выбора панелей
   /// <summary>
   /// Форма вывода панелей
   /// </summary>
public class PanelDrawingForm : System.Windows.Forms.Form
{
#region Внутренние константы
       /// <summary>
    /// Строка означающая, что панель будет отображаться.
    /// </summary>
    const string STR_HAVE_VIEW = "+";

    /// <summary>
    /// Строка означающая, что вид панели не будет отображаться.
    /// </summary>
    const string STR_NO_VIEW = " ";

    /// <summary>
    /// Строка означающая, что отображаться вид панели будет в автоматическом режиме.
    /// </summary>
    const string STR_AUTO_VIEW = "N/A";

    /// <summary>
    /// Константа означающая номер порядковой колонки.
    /// </summary>
    const int IDX_COLUMN_NUM = 0;

    /// <summary>
    /// Константа означающая номер колонки с названием панели.
    /// </summary>
    const int IDX_COLUMN_NAME = 1;

    /// <summary>
    /// Константа означающая номер колонки с кодом панели.
    /// </summary>
    const int IDX_COLUMN_CODE = 2;

    /// <summary>
    /// Константа означающая номер колонки с колличеством панелей с одинаковыми характеристиками.
    /// </summary>
    const int IDX_COLUMN_COUNT = 3;

    /// <summary>
    /// Константа означающая номер колонки признак вывода вида спереди.
    /// </summary>
    const int IDX_COLUMN_FACE = 4;

    /// <summary>
    /// Константа означающая номер колонки признак вывода вида сзади.
    /// </summary>
    const int IDX_COLUMN_BACK = 5;

    /// <summary>
    /// Константа означающая номер колонки, в которую выводится имя слоя панели.
    /// </summary>
    const int IDX_COLUMN_LAYER = 6;

    /// <summary>
    /// Константа означающая номер колонки, в которую выводится имя слоя панели если имя было сгенерировано.
    /// </summary>
    const int IDX_COLUMN_LAYER_NEW = 7;
#endregion
#region Private Data

    /// <summary>
    /// Editor context passed in by the caller; used to draw, attach objects, open the board editors
    /// and rebuild panels after an edit.
    /// </summary>
    private CyteRel.bCAD4.bCADEditor m_ctxt;

    /// <summary>
    /// Named drawing-parameter sets shown in cboParam; fromRegistry guarantees it has at least one
    /// entry before the combo is filled.
    /// </summary>
    private List<DrawingParam> m_paramList;

    /// <summary>
    /// Parameter editor dialog, created on the first butParam click and reused afterwards;
    /// writeDrawingParam does nothing while it is still null.
    /// </summary>
    private DrawingParametersForm m_paramForm;

    /// <summary>
    /// Every panel passed to init, in the current sort order, whether or not the filter hides it;
    /// the list view shows only the filtered subset.
    /// </summary>
    private DrawingPanelItem[] m_drawPanel;

    /// <summary>
    /// Receives the layer names of all panels; replaced with a new instance on each
    /// createLayerNames call so names are rebuilt from scratch.
    /// </summary>
    private LayerCreator m_layerCreator;

    /// <summary>
    /// Current sort direction, 1 or 2 after sortListView; a click on the same column switches
    /// between the two.
    /// </summary>
    private int m_sortDir_listView;

    /// <summary>
    /// Index of the column the list is sorted by; it changes only after a sortable header is
    /// clicked.
    /// </summary>
    private int m_sortCol_listView;

    /// <summary>
    /// Guard for lVData_itemCheck: while true, check-state changes are not copied back to
    /// DrawingPanelItem.CreateDrawing.
    /// </summary>
    private bool m_sortCheckSet;

    /// <summary>
    /// When true, init replaces bad names and codes with GUIDs and OnActivated shows a notice the
    /// first time the form is activated.
    /// </summary>
    private bool m_needRename;

    /// <summary>
    /// Passed unchanged to ObjectCreator when the panels are rebuilt after an edit in editBoards.
    /// </summary>
    private int m_objVisType;

    /// <summary>
    /// Board editor dialogs, created on first use by editBoards and later reused with setEditBoard;
    /// the board type picks one of them.
    /// </summary>
    private SimpleBoardForm smpForm;
    private FigBoardForm figForm;
    private RoundBoardForm roundForm;

#endregion

#region Windows Form Designer generated code
    /// <summary>
    /// Обязательная переменная конструктора
    /// </summary>
    private System.ComponentModel.IContainer components;

    [System.Reflection.Obfuscation(Exclude = true)]
    internal bCAD_Controls.BreakLine breakLine1;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butCreate;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butCancel;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.GroupBox grBoxFormat;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.CheckBox chBoxDrawFormat;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.GroupBox grBoxParameters;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ListView lVData;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ColumnHeader colHeaderNum;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ColumnHeader colHeaderName;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ColumnHeader colHeaderCode;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ColumnHeader colHeaderCount;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ColumnHeader colHeaderMain;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ColumnHeader colHeaderBack;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ContextMenu contextMenu;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.MenuItem mnuSelAll;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.MenuItem mnuDelSel;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.MenuItem menuItem3;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.MenuItem mnuShow;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.MenuItem mnuDescription;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.PictureBox pictureBox1;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butParam;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.CheckBox chBoxRefresh;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ComboBox cboParam;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.CheckBox chBoxTableOutput;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.RadioButton rButBR;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.RadioButton rButTR;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.RadioButton rButBL;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.RadioButton rButTL;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.GroupBox grBoxBasePoint;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.CheckBox chBoxTableCSV;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.CheckBox chBoxTableTxt;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.GroupBox grBoxHoleTable;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.RadioButton rButHorzFormat;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.RadioButton rButVertFormat;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ComboBox cboFormatSize;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ImageList imageListSort;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butCreateTbl;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label lblFont;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.NumericUpDown udFont;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ColumnHeader colHeaderLayr;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ColumnHeader columnHeaderNew;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.MenuItem mnuEditPart;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.MenuItem mnuSelectNew;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.MenuItem mnuSelectOld;

    /// <summary>
    /// Filled by mnuShow_click with the layers of the selected objects whose state lacks bit 1;
    /// public so the code that handles the Retry result can read it.
    /// </summary>
    public List<string> hidden_layers = new List<string>();

    /// <summary>
    /// Builds all controls, applies the localized layout and texts, and wires the event handlers.
    /// The list view columns are added in the order that the IDX_COLUMN_ constants index. udFont
    /// allows 1 to 250, vertical orientation and the bottom-left corner start checked, butCreate is
    /// the AcceptButton and butCancel the CancelButton.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelDrawingForm));
        this.grBoxFormat = new System.Windows.Forms.GroupBox();
        this.udFont = new System.Windows.Forms.NumericUpDown();
        this.lblFont = new System.Windows.Forms.Label();
        this.rButHorzFormat = new System.Windows.Forms.RadioButton();
        this.rButVertFormat = new System.Windows.Forms.RadioButton();
        this.cboFormatSize = new System.Windows.Forms.ComboBox();
        this.chBoxDrawFormat = new System.Windows.Forms.CheckBox();
        this.grBoxParameters = new System.Windows.Forms.GroupBox();
        this.butParam = new System.Windows.Forms.Button();
        this.cboParam = new System.Windows.Forms.ComboBox();
        this.lVData = new System.Windows.Forms.ListView();
        this.colHeaderNum = new System.Windows.Forms.ColumnHeader();
        this.colHeaderName = new System.Windows.Forms.ColumnHeader();
        this.colHeaderCode = new System.Windows.Forms.ColumnHeader();
        this.colHeaderCount = new System.Windows.Forms.ColumnHeader();
        this.colHeaderMain = new System.Windows.Forms.ColumnHeader();
        this.colHeaderBack = new System.Windows.Forms.ColumnHeader();
        this.colHeaderLayr = new System.Windows.Forms.ColumnHeader();
        this.columnHeaderNew = new System.Windows.Forms.ColumnHeader();
        this.contextMenu = new System.Windows.Forms.ContextMenu();
        this.mnuSelAll = new System.Windows.Forms.MenuItem();
        this.mnuDelSel = new System.Windows.Forms.MenuItem();
        this.mnuSelectNew = new System.Windows.Forms.MenuItem();
        this.mnuSelectOld = new System.Windows.Forms.MenuItem();
        this.menuItem3 = new System.Windows.Forms.MenuItem();
        this.mnuShow = new System.Windows.Forms.MenuItem();
        this.mnuEditPart = new System.Windows.Forms.MenuItem();
        this.mnuDescription = new System.Windows.Forms.MenuItem();
        this.chBoxRefresh = new System.Windows.Forms.CheckBox();
        this.chBoxTableOutput = new System.Windows.Forms.CheckBox();
        this.rButBR = new System.Windows.Forms.RadioButton();
        this.rButTR = new System.Windows.Forms.RadioButton();
        this.rButBL = new System.Windows.Forms.RadioButton();
        this.rButTL = new System.Windows.Forms.RadioButton();
        this.grBoxBasePoint = new System.Windows.Forms.GroupBox();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.chBoxTableCSV = new System.Windows.Forms.CheckBox();
        this.chBoxTableTxt = new System.Windows.Forms.CheckBox();
        this.grBoxHoleTable = new System.Windows.Forms.GroupBox();
        this.imageListSort = new System.Windows.Forms.ImageList(this.components);
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.butCreate = new System.Windows.Forms.Button();
        this.butCancel = new System.Windows.Forms.Button();
        this.chkHoles = new System.Windows.Forms.CheckBox();
        this.chkSawCut = new System.Windows.Forms.CheckBox();
        this.chkMilling = new System.Windows.Forms.CheckBox();
        this.chkDrilling = new System.Windows.Forms.CheckBox();
        this.chkBentBoard = new System.Windows.Forms.CheckBox();
        this.chkFigBoard = new System.Windows.Forms.CheckBox();
        this.chkSimpleBoard = new System.Windows.Forms.CheckBox();
        this.butCreateTbl = new System.Windows.Forms.Button();
        this.breakLine1 = new bCAD_Controls.BreakLine();
        this.grBoxFormat.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.udFont)).BeginInit();
        this.grBoxParameters.SuspendLayout();
        this.grBoxBasePoint.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.grBoxHoleTable.SuspendLayout();
        this.SuspendLayout();

        this.grBoxFormat.AccessibleDescription = null;
        this.grBoxFormat.AccessibleName = null;
        resources.ApplyResources(this.grBoxFormat, "grBoxFormat");
        this.grBoxFormat.BackgroundImage = null;
        this.grBoxFormat.Controls.Add(this.udFont);
        this.grBoxFormat.Controls.Add(this.lblFont);
        this.grBoxFormat.Controls.Add(this.rButHorzFormat);
        this.grBoxFormat.Controls.Add(this.rButVertFormat);
        this.grBoxFormat.Controls.Add(this.cboFormatSize);
        this.grBoxFormat.Controls.Add(this.chBoxDrawFormat);
        this.grBoxFormat.Font = null;
        this.grBoxFormat.Name = "grBoxFormat";
        this.grBoxFormat.TabStop = false;
        this.toolTip.SetToolTip(this.grBoxFormat, resources.GetString("grBoxFormat.ToolTip"));

        this.udFont.AccessibleDescription = null;
        this.udFont.AccessibleName = null;
        resources.ApplyResources(this.udFont, "udFont");
        this.udFont.Font = null;
        this.udFont.InterceptArrowKeys = false;
        this.udFont.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
        this.udFont.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.udFont.Name = "udFont";
        this.udFont.TabStop = false;
        this.toolTip.SetToolTip(this.udFont, resources.GetString("udFont.ToolTip"));
        this.udFont.Value = new decimal(new int[] { 1, 0, 0, 0 });

        this.lblFont.AccessibleDescription = null;
        this.lblFont.AccessibleName = null;
        resources.ApplyResources(this.lblFont, "lblFont");
        this.lblFont.Font = null;
        this.lblFont.Name = "lblFont";
        this.toolTip.SetToolTip(this.lblFont, resources.GetString("lblFont.ToolTip"));

        this.rButHorzFormat.AccessibleDescription = null;
        this.rButHorzFormat.AccessibleName = null;
        resources.ApplyResources(this.rButHorzFormat, "rButHorzFormat");
        this.rButHorzFormat.BackgroundImage = null;
        this.rButHorzFormat.Font = null;
        this.rButHorzFormat.Name = "rButHorzFormat";
        this.toolTip.SetToolTip(this.rButHorzFormat, resources.GetString("rButHorzFormat.ToolTip"));

        this.rButVertFormat.AccessibleDescription = null;
        this.rButVertFormat.AccessibleName = null;
        resources.ApplyResources(this.rButVertFormat, "rButVertFormat");
        this.rButVertFormat.BackgroundImage = null;
        this.rButVertFormat.Checked = true;
        this.rButVertFormat.Font = null;
        this.rButVertFormat.Name = "rButVertFormat";
        this.rButVertFormat.TabStop = true;
        this.toolTip.SetToolTip(this.rButVertFormat, resources.GetString("rButVertFormat.ToolTip"));

        this.cboFormatSize.AccessibleDescription = null;
        this.cboFormatSize.AccessibleName = null;
        resources.ApplyResources(this.cboFormatSize, "cboFormatSize");
        this.cboFormatSize.BackgroundImage = null;
        this.cboFormatSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboFormatSize.Font = null;
        this.cboFormatSize.Name = "cboFormatSize";
        this.toolTip.SetToolTip(this.cboFormatSize, resources.GetString("cboFormatSize.ToolTip"));
        this.cboFormatSize.SelectedIndexChanged += new System.EventHandler(this.cboFormatSize_selectedIndexChanged);

        this.chBoxDrawFormat.AccessibleDescription = null;
        this.chBoxDrawFormat.AccessibleName = null;
        resources.ApplyResources(this.chBoxDrawFormat, "chBoxDrawFormat");
        this.chBoxDrawFormat.BackgroundImage = null;
        this.chBoxDrawFormat.Font = null;
        this.chBoxDrawFormat.Name = "chBoxDrawFormat";
        this.toolTip.SetToolTip(this.chBoxDrawFormat, resources.GetString("chBoxDrawFormat.ToolTip"));
        this.chBoxDrawFormat.CheckedChanged += new System.EventHandler(this.chBoxDrawFormat_checkedChanged);

        this.grBoxParameters.AccessibleDescription = null;
        this.grBoxParameters.AccessibleName = null;
        resources.ApplyResources(this.grBoxParameters, "grBoxParameters");
        this.grBoxParameters.BackgroundImage = null;
        this.grBoxParameters.Controls.Add(this.butParam);
        this.grBoxParameters.Controls.Add(this.cboParam);
        this.grBoxParameters.Font = null;
        this.grBoxParameters.Name = "grBoxParameters";
        this.grBoxParameters.TabStop = false;
        this.toolTip.SetToolTip(this.grBoxParameters, resources.GetString("grBoxParameters.ToolTip"));

        this.butParam.AccessibleDescription = null;
        this.butParam.AccessibleName = null;
        resources.ApplyResources(this.butParam, "butParam");
        this.butParam.BackgroundImage = null;
        this.butParam.Font = null;
        this.butParam.Name = "butParam";
        this.toolTip.SetToolTip(this.butParam, resources.GetString("butParam.ToolTip"));
        this.butParam.Click += new System.EventHandler(this.butParam_click);

        this.cboParam.AccessibleDescription = null;
        this.cboParam.AccessibleName = null;
        resources.ApplyResources(this.cboParam, "cboParam");
        this.cboParam.BackgroundImage = null;
        this.cboParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboParam.Font = null;
        this.cboParam.Name = "cboParam";
        this.toolTip.SetToolTip(this.cboParam, resources.GetString("cboParam.ToolTip"));
        this.cboParam.SelectedIndexChanged += new System.EventHandler(this.cboParam_selectedIndexChanged);

        this.lVData.AccessibleDescription = null;
        this.lVData.AccessibleName = null;
        resources.ApplyResources(this.lVData, "lVData");
        this.lVData.AutoArrange = false;
        this.lVData.BackgroundImage = null;
        this.lVData.CheckBoxes = true;
        this.lVData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHeaderNum,
            this.colHeaderName,
            this.colHeaderCode,
            this.colHeaderCount,
            this.colHeaderMain,
            this.colHeaderBack,
            this.colHeaderLayr,
            this.columnHeaderNew});
        this.lVData.ContextMenu = this.contextMenu;
        this.lVData.Font = null;
        this.lVData.FullRowSelect = true;
        this.lVData.GridLines = true;
        this.lVData.HideSelection = false;
        this.lVData.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lVData.Items")))});
        this.lVData.Name = "lVData";
        this.toolTip.SetToolTip(this.lVData, resources.GetString("lVData.ToolTip"));
        this.lVData.UseCompatibleStateImageBehavior = false;
        this.lVData.View = System.Windows.Forms.View.Details;
        this.lVData.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lVData_itemCheck);
        this.lVData.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lVData_columnClick);
        this.lVData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lVData_mouseDown);
        this.lVData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lVData_keyUp);
        this.lVData.Click += new System.EventHandler(this.lVData_click);

        resources.ApplyResources(this.colHeaderNum, "colHeaderNum");
        resources.ApplyResources(this.colHeaderName, "colHeaderName");
        resources.ApplyResources(this.colHeaderCode, "colHeaderCode");
        resources.ApplyResources(this.colHeaderCount, "colHeaderCount");
        resources.ApplyResources(this.colHeaderMain, "colHeaderMain");
        resources.ApplyResources(this.colHeaderBack, "colHeaderBack");
        resources.ApplyResources(this.colHeaderLayr, "colHeaderLayr");
        resources.ApplyResources(this.columnHeaderNew, "columnHeaderNew");

        this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuSelAll,
            this.mnuDelSel,
            this.mnuSelectNew,
            this.mnuSelectOld,
            this.menuItem3,
            this.mnuShow,
            this.mnuEditPart,
            this.mnuDescription});
        resources.ApplyResources(this.contextMenu, "contextMenu");
        this.contextMenu.Popup += new System.EventHandler(this.contextMenu_popup);

        resources.ApplyResources(this.mnuSelAll, "mnuSelAll");
        this.mnuSelAll.Index = 0;
        this.mnuSelAll.Click += new System.EventHandler(this.mnuSelAll_click);

        resources.ApplyResources(this.mnuDelSel, "mnuDelSel");
        this.mnuDelSel.Index = 1;
        this.mnuDelSel.Click += new System.EventHandler(this.mnuDelSel_click);

        resources.ApplyResources(this.mnuSelectNew, "mnuSelectNew");
        this.mnuSelectNew.Index = 2;
        this.mnuSelectNew.Click += new System.EventHandler(this.mnuSelectNew_click);

        resources.ApplyResources(this.mnuSelectOld, "mnuSelectOld");
        this.mnuSelectOld.Index = 3;
        this.mnuSelectOld.Click += new System.EventHandler(this.mnuSelectOld_click);

        resources.ApplyResources(this.menuItem3, "menuItem3");
        this.menuItem3.Index = 4;

        resources.ApplyResources(this.mnuShow, "mnuShow");
        this.mnuShow.Index = 5;
        this.mnuShow.Click += new System.EventHandler(this.mnuShow_click);

        resources.ApplyResources(this.mnuEditPart, "mnuEditPart");
        this.mnuEditPart.Index = 6;
        this.mnuEditPart.Click += new System.EventHandler(this.mnuEditPart_click);

        resources.ApplyResources(this.mnuDescription, "mnuDescription");
        this.mnuDescription.Index = 7;
        this.mnuDescription.Click += new System.EventHandler(this.mnuDescription_click);

        this.chBoxRefresh.AccessibleDescription = null;
        this.chBoxRefresh.AccessibleName = null;
        resources.ApplyResources(this.chBoxRefresh, "chBoxRefresh");
        this.chBoxRefresh.BackgroundImage = null;
        this.chBoxRefresh.Font = null;
        this.chBoxRefresh.Name = "chBoxRefresh";
        this.toolTip.SetToolTip(this.chBoxRefresh, resources.GetString("chBoxRefresh.ToolTip"));
        this.chBoxRefresh.CheckedChanged += new System.EventHandler(this.chBoxRefresh_checkedChanged);

        this.chBoxTableOutput.AccessibleDescription = null;
        this.chBoxTableOutput.AccessibleName = null;
        resources.ApplyResources(this.chBoxTableOutput, "chBoxTableOutput");
        this.chBoxTableOutput.BackgroundImage = null;
        this.chBoxTableOutput.Font = null;
        this.chBoxTableOutput.Name = "chBoxTableOutput";
        this.toolTip.SetToolTip(this.chBoxTableOutput, resources.GetString("chBoxTableOutput.ToolTip"));
        this.chBoxTableOutput.CheckedChanged += new System.EventHandler(this.chBoxTable_checkedChanged);

        this.rButBR.AccessibleDescription = null;
        this.rButBR.AccessibleName = null;
        resources.ApplyResources(this.rButBR, "rButBR");
        this.rButBR.BackgroundImage = null;
        this.rButBR.Font = null;
        this.rButBR.Name = "rButBR";
        this.toolTip.SetToolTip(this.rButBR, resources.GetString("rButBR.ToolTip"));

        this.rButTR.AccessibleDescription = null;
        this.rButTR.AccessibleName = null;
        resources.ApplyResources(this.rButTR, "rButTR");
        this.rButTR.BackgroundImage = null;
        this.rButTR.Font = null;
        this.rButTR.Name = "rButTR";
        this.toolTip.SetToolTip(this.rButTR, resources.GetString("rButTR.ToolTip"));

        this.rButBL.AccessibleDescription = null;
        this.rButBL.AccessibleName = null;
        resources.ApplyResources(this.rButBL, "rButBL");
        this.rButBL.BackgroundImage = null;
        this.rButBL.Checked = true;
        this.rButBL.Font = null;
        this.rButBL.Name = "rButBL";
        this.rButBL.TabStop = true;
        this.toolTip.SetToolTip(this.rButBL, resources.GetString("rButBL.ToolTip"));

        this.rButTL.AccessibleDescription = null;
        this.rButTL.AccessibleName = null;
        resources.ApplyResources(this.rButTL, "rButTL");
        this.rButTL.BackgroundImage = null;
        this.rButTL.Font = null;
        this.rButTL.Name = "rButTL";
        this.toolTip.SetToolTip(this.rButTL, resources.GetString("rButTL.ToolTip"));

        this.grBoxBasePoint.AccessibleDescription = null;
        this.grBoxBasePoint.AccessibleName = null;
        resources.ApplyResources(this.grBoxBasePoint, "grBoxBasePoint");
        this.grBoxBasePoint.BackgroundImage = null;
        this.grBoxBasePoint.Controls.Add(this.pictureBox1);
        this.grBoxBasePoint.Controls.Add(this.rButBR);
        this.grBoxBasePoint.Controls.Add(this.rButTR);
        this.grBoxBasePoint.Controls.Add(this.rButBL);
        this.grBoxBasePoint.Controls.Add(this.rButTL);
        this.grBoxBasePoint.Font = null;
        this.grBoxBasePoint.Name = "grBoxBasePoint";
        this.grBoxBasePoint.TabStop = false;
        this.toolTip.SetToolTip(this.grBoxBasePoint, resources.GetString("grBoxBasePoint.ToolTip"));

        this.pictureBox1.AccessibleDescription = null;
        this.pictureBox1.AccessibleName = null;
        resources.ApplyResources(this.pictureBox1, "pictureBox1");
        this.pictureBox1.BackgroundImage = null;
        this.pictureBox1.Font = null;
        this.pictureBox1.ImageLocation = null;
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.TabStop = false;
        this.toolTip.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));

        this.chBoxTableCSV.AccessibleDescription = null;
        this.chBoxTableCSV.AccessibleName = null;
        resources.ApplyResources(this.chBoxTableCSV, "chBoxTableCSV");
        this.chBoxTableCSV.BackgroundImage = null;
        this.chBoxTableCSV.Font = null;
        this.chBoxTableCSV.Name = "chBoxTableCSV";
        this.toolTip.SetToolTip(this.chBoxTableCSV, resources.GetString("chBoxTableCSV.ToolTip"));
        this.chBoxTableCSV.CheckedChanged += new System.EventHandler(this.chBoxTable_checkedChanged);

        this.chBoxTableTxt.AccessibleDescription = null;
        this.chBoxTableTxt.AccessibleName = null;
        resources.ApplyResources(this.chBoxTableTxt, "chBoxTableTxt");
        this.chBoxTableTxt.BackgroundImage = null;
        this.chBoxTableTxt.Font = null;
        this.chBoxTableTxt.Name = "chBoxTableTxt";
        this.toolTip.SetToolTip(this.chBoxTableTxt, resources.GetString("chBoxTableTxt.ToolTip"));
        this.chBoxTableTxt.CheckedChanged += new System.EventHandler(this.chBoxTable_checkedChanged);

        this.grBoxHoleTable.AccessibleDescription = null;
        this.grBoxHoleTable.AccessibleName = null;
        resources.ApplyResources(this.grBoxHoleTable, "grBoxHoleTable");
        this.grBoxHoleTable.BackgroundImage = null;
        this.grBoxHoleTable.Controls.Add(this.chBoxTableCSV);
        this.grBoxHoleTable.Controls.Add(this.chBoxTableTxt);
        this.grBoxHoleTable.Controls.Add(this.chBoxTableOutput);
        this.grBoxHoleTable.Font = null;
        this.grBoxHoleTable.Name = "grBoxHoleTable";
        this.grBoxHoleTable.TabStop = false;
        this.toolTip.SetToolTip(this.grBoxHoleTable, resources.GetString("grBoxHoleTable.ToolTip"));

        this.imageListSort.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSort.ImageStream")));
        this.imageListSort.TransparentColor = System.Drawing.Color.Transparent;
        this.imageListSort.Images.SetKeyName(0, "ArrEmpty_5x16.bmp");
        this.imageListSort.Images.SetKeyName(1, "ArrUp_5x16.bmp");
        this.imageListSort.Images.SetKeyName(2, "ArrDn_5x16.bmp");

        this.butCreate.AccessibleDescription = null;
        this.butCreate.AccessibleName = null;
        resources.ApplyResources(this.butCreate, "butCreate");
        this.butCreate.BackgroundImage = null;
        this.butCreate.Font = null;
        this.butCreate.Image = PanelDrawing.PanelDrawingImages.Check_32x32;
        this.butCreate.Name = "butCreate";
        this.toolTip.SetToolTip(this.butCreate, resources.GetString("butCreate.ToolTip"));
        this.butCreate.Click += new System.EventHandler(this.butCreate_click);

        this.butCancel.AccessibleDescription = null;
        this.butCancel.AccessibleName = null;
        resources.ApplyResources(this.butCancel, "butCancel");
        this.butCancel.BackgroundImage = null;
        this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.butCancel.Font = null;
        this.butCancel.Image = PanelDrawing.PanelDrawingImages.Log_Out_32x32;
        this.butCancel.Name = "butCancel";
        this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
        this.butCancel.Click += new System.EventHandler(this.butCancel_click);

        this.chkHoles.AccessibleDescription = null;
        this.chkHoles.AccessibleName = null;
        resources.ApplyResources(this.chkHoles, "chkHoles");
        this.chkHoles.BackgroundImage = null;
        this.chkHoles.Font = null;
        this.chkHoles.Image = PanelDrawing.PanelDrawingImages.NoBoardHole;
        this.chkHoles.Name = "chkHoles";
        this.toolTip.SetToolTip(this.chkHoles, resources.GetString("chkHoles.ToolTip"));
        this.chkHoles.UseVisualStyleBackColor = true;
        this.chkHoles.CheckedChanged += new System.EventHandler(this.OnHoles);

        this.chkSawCut.AccessibleDescription = null;
        this.chkSawCut.AccessibleName = null;
        resources.ApplyResources(this.chkSawCut, "chkSawCut");
        this.chkSawCut.BackgroundImage = null;
        this.chkSawCut.Font = null;
        this.chkSawCut.Image = PanelDrawing.PanelDrawingImages.NoBoardSawCut;
        this.chkSawCut.Name = "chkSawCut";
        this.toolTip.SetToolTip(this.chkSawCut, resources.GetString("chkSawCut.ToolTip"));
        this.chkSawCut.UseVisualStyleBackColor = true;
        this.chkSawCut.CheckedChanged += new System.EventHandler(this.OnSawCut);

        this.chkMilling.AccessibleDescription = null;
        this.chkMilling.AccessibleName = null;
        resources.ApplyResources(this.chkMilling, "chkMilling");
        this.chkMilling.BackgroundImage = null;
        this.chkMilling.Font = null;
        this.chkMilling.Image = PanelDrawing.PanelDrawingImages.NoBoardMilling;
        this.chkMilling.Name = "chkMilling";
        this.toolTip.SetToolTip(this.chkMilling, resources.GetString("chkMilling.ToolTip"));
        this.chkMilling.UseVisualStyleBackColor = true;
        this.chkMilling.CheckedChanged += new System.EventHandler(this.OnMilling);

        this.chkDrilling.AccessibleDescription = null;
        this.chkDrilling.AccessibleName = null;
        resources.ApplyResources(this.chkDrilling, "chkDrilling");
        this.chkDrilling.BackgroundImage = null;
        this.chkDrilling.Font = null;
        this.chkDrilling.Image = PanelDrawing.PanelDrawingImages.NoBoardDrilling;
        this.chkDrilling.Name = "chkDrilling";
        this.toolTip.SetToolTip(this.chkDrilling, resources.GetString("chkDrilling.ToolTip"));
        this.chkDrilling.UseVisualStyleBackColor = true;
        this.chkDrilling.CheckedChanged += new System.EventHandler(this.OnDrilling);

        this.chkBentBoard.AccessibleDescription = null;
        this.chkBentBoard.AccessibleName = null;
        resources.ApplyResources(this.chkBentBoard, "chkBentBoard");
        this.chkBentBoard.BackgroundImage = null;
        this.chkBentBoard.Font = null;
        this.chkBentBoard.Image = PanelDrawing.PanelDrawingImages.bend_board_x32;
        this.chkBentBoard.Name = "chkBentBoard";
        this.toolTip.SetToolTip(this.chkBentBoard, resources.GetString("chkBentBoard.ToolTip"));
        this.chkBentBoard.UseVisualStyleBackColor = true;
        this.chkBentBoard.CheckedChanged += new System.EventHandler(this.OnBentBoard);

        this.chkFigBoard.AccessibleDescription = null;
        this.chkFigBoard.AccessibleName = null;
        resources.ApplyResources(this.chkFigBoard, "chkFigBoard");
        this.chkFigBoard.BackgroundImage = null;
        this.chkFigBoard.Font = null;
        this.chkFigBoard.Image = PanelDrawing.PanelDrawingImages.fig_board_x32;
        this.chkFigBoard.Name = "chkFigBoard";
        this.toolTip.SetToolTip(this.chkFigBoard, resources.GetString("chkFigBoard.ToolTip"));
        this.chkFigBoard.UseVisualStyleBackColor = true;
        this.chkFigBoard.CheckedChanged += new System.EventHandler(this.OnFigBoard);

        this.chkSimpleBoard.AccessibleDescription = null;
        this.chkSimpleBoard.AccessibleName = null;
        resources.ApplyResources(this.chkSimpleBoard, "chkSimpleBoard");
        this.chkSimpleBoard.BackgroundImage = null;
        this.chkSimpleBoard.Font = null;
        this.chkSimpleBoard.Image = PanelDrawing.PanelDrawingImages.board_x32;
        this.chkSimpleBoard.Name = "chkSimpleBoard";
        this.toolTip.SetToolTip(this.chkSimpleBoard, resources.GetString("chkSimpleBoard.ToolTip"));
        this.chkSimpleBoard.UseVisualStyleBackColor = true;
        this.chkSimpleBoard.CheckedChanged += new System.EventHandler(this.OnSimpleBoard);

        this.butCreateTbl.AccessibleDescription = null;
        this.butCreateTbl.AccessibleName = null;
        resources.ApplyResources(this.butCreateTbl, "butCreateTbl");
        this.butCreateTbl.BackgroundImage = null;
        this.butCreateTbl.Font = null;
        this.butCreateTbl.Image = PanelDrawing.PanelDrawingImages.Table_x32;
        this.butCreateTbl.Name = "butCreateTbl";
        this.toolTip.SetToolTip(this.butCreateTbl, resources.GetString("butCreateTbl.ToolTip"));
        this.butCreateTbl.Click += new System.EventHandler(this.butCreateTbl_click);

        this.breakLine1.AccessibleDescription = null;
        this.breakLine1.AccessibleName = null;
        resources.ApplyResources(this.breakLine1, "breakLine1");
        this.breakLine1.BackgroundImage = null;
        this.breakLine1.Font = null;
        this.breakLine1.Name = "breakLine1";
        this.breakLine1.TabStop = false;
        this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));

        this.AcceptButton = this.butCreate;
        this.AccessibleDescription = null;
        this.AccessibleName = null;
        resources.ApplyResources(this, "$this");
        this.BackgroundImage = null;
        this.CancelButton = this.butCancel;
        this.Controls.Add(this.chkHoles);
        this.Controls.Add(this.chkSawCut);
        this.Controls.Add(this.chkMilling);
        this.Controls.Add(this.chkDrilling);
        this.Controls.Add(this.chkBentBoard);
        this.Controls.Add(this.chkFigBoard);
        this.Controls.Add(this.chkSimpleBoard);
        this.Controls.Add(this.butCreateTbl);
        this.Controls.Add(this.chBoxRefresh);
        this.Controls.Add(this.grBoxParameters);
        this.Controls.Add(this.grBoxBasePoint);
        this.Controls.Add(this.grBoxHoleTable);
        this.Controls.Add(this.grBoxFormat);
        this.Controls.Add(this.lVData);
        this.Controls.Add(this.butCancel);
        this.Controls.Add(this.butCreate);
        this.Controls.Add(this.breakLine1);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PanelDrawingForm";
        this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
        this.grBoxFormat.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.udFont)).EndInit();
        this.grBoxParameters.ResumeLayout(false);
        this.grBoxBasePoint.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.grBoxHoleTable.ResumeLayout(false);
        this.ResumeLayout(false);
    }
#endregion
#region Constructors
        /// <summary>
        /// Конструктор формы
        /// </summary>
        /// <param name="ctxt">
        /// Ссылка на контекст программы
        /// </param>
        /// <param name="drPanels">
        /// Массив панелей на чертежи.
        /// </param>
        public PanelDrawingForm(CyteRel.bCAD4.bCADEditor ctxt,
            List<DrawingPanel> drPanels, bool needRename, int objVisType, bool useProcessing)
        {
            // InitializeComponent must run first, because init reads and writes the controls it
            // creates; the fields are set before init because createPanelData and the filter code
            // depend on them.
            InitializeComponent();
            m_ctxt = ctxt;
            m_needRename = needRename;
            m_layerCreator = new LayerCreator();
            m_objVisType = objVisType;
            m_paramList = new List<DrawingParam>();
            _useProcessing = useProcessing;
            init(drPanels);
        }
#endregion

#region Dispose
        /// <summary>
        /// Очистка всех используемых ресурсов.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base form is disposed first, and the designer container is disposed afterwards
            // only on an explicit dispose.
            base.Dispose(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
        }
#endregion
#region init
        /// <summary>
        /// Инициализация формы.
        /// </summary>
        /// <param name="drPanels">
        /// Массив панелей.
        /// </param>
        private void init(List<DrawingPanel> drPanels)
        {
            // init can run again from editBoards, so the state it depends on is reset first: the
            // check guard, the panel array and the cached parameter dialog.
            m_sortCheckSet = false;
            m_drawPanel = null;
            m_paramForm = null;
            Text = PanelDrawing.PanelDrawing.ID_APP_NAME;

            /* Определение имени файла параметров, его чтение */
            fillFormatCbo(PanelDrawing.PanelDrawing.ID_MM_TABLE);
            
            /* Чтение параметров построения чертежа в список параметров,
             * Доступных для построения */
            readDrawingParam();

            /* Запись в параметры программы, переданных через реестр */
            fromRegistry();
             
            /* Установка на форму параметров построения чертежа */
            setParm();             

            /* Создание информационного массива для панелей */
            createPanelData(drPanels);

            /* Создание всех имен слоев уже на панелях, для дальнейшего использования */
            createLayerNames();

            /* Заполнение списка данными о панелях, для формирования таблицы
             * с информацией.
             */           
            m_sortDir_listView = 2;
            // With direction preset to 2 and the old and new column both 1, sortListView turns the
            // direction into 1 and sorts ascending by name (sort value 1), which also fills the
            // list.
            m_sortCol_listView = 1;
            m_sortDir_listView = sortListView(m_sortCol_listView, m_sortCol_listView,
                m_sortDir_listView, 1);
            // Setting Checked raises CheckedChanged only if the value changes, and each handler
            // copies the value back into _filter and rebuilds the list.
            chkSimpleBoard.Checked = _filter._useSimpleBoards;
            chkFigBoard.Checked = _filter._useFigureBoards;
            chkBentBoard.Checked = _filter._useBentBoards;

            chkDrilling.Checked = _filter._useDrilling;
            chkMilling.Checked = _filter._useMilling;
            chkSawCut.Checked = _filter._useSawCut;
            chkHoles.Checked = _filter._useHoles;

            // Without processing support the drilling filter and the table button are disabled;
            // chBoxTable_checkedChanged also ANDs the button with _useProcessing.
            chkDrilling.Enabled = _useProcessing;
            butCreateTbl.Enabled = _useProcessing;

            // The processing handlers are called directly so that the image, tooltip and list
            // match the filter even when assigning Checked raised no event.
            OnHoles(null, EventArgs.Empty);
            OnSawCut(null, EventArgs.Empty);
            OnMilling(null, EventArgs.Empty);
            OnDrilling(null, EventArgs.Empty);
        }
#endregion

#region createLayerNames, UpdateBoardLayers, renamePanels, createPanelData
        /// <summary>
        /// Asks every panel, including hidden ones, to create its layer name through one fresh
        /// LayerCreator; chBoxRefresh.Checked is passed on to decide how names are created.
        /// </summary>
        private void createLayerNames()
        {
            m_layerCreator = new LayerCreator();

            for (int i = 0; i < m_drawPanel.Length; i++)
            {
                m_drawPanel[i].getDrawingPanel().createLayerName(m_layerCreator,
                    chBoxRefresh.Checked);
            }
        }

        /// <summary>
        /// Rebuilds layer names and then the list rows, because the layer columns depend on the
        /// current parameter set and the refresh option; it does nothing before the panel array
        /// exists.
        /// </summary>
        private void UpdateBoardLayers()
        {
            if (m_drawPanel != null && m_drawPanel.Length > 0)
            {
                createLayerNames();
                setBoardDataToList();
            }
        }

        /// <summary>
        /// For each board, a name or code that PanelDrUtils.isBadNameOrCode rejects is replaced
        /// with a new GUID string, for example an empty name becomes a 36-character GUID.
        /// </summary>
        private void renamePanels(List<DrawingPanel> drPanels)
        {
            for (int i = 0; i < drPanels.Count; i++)
            {
                fo.BoardObject bd = drPanels[i].Board;

                // The setters run while ObjID is -1, and the original id is restored afterwards,
                // so later code still finds the board by its id.
                int savedID = bd.ObjID;
                bd.ObjID = -1;

                if (PanelDrUtils.isBadNameOrCode(bd.Name))
                {
                    bd.Name = Guid.NewGuid().ToString();
                }

                if (PanelDrUtils.isBadNameOrCode(bd.Code))
                {
                    bd.Code = Guid.NewGuid().ToString();
                }

                bd.ObjID = savedID;
            }
        }

        /// <summary>
        /// Turns the given panels into DrawingPanelItem wrappers in the same order; this array is
        /// the form's working model.
        /// </summary>
        private void createPanelData(List<DrawingPanel> drPanels)
        {
            // An empty or null panel list is an error here, and the exception propagates out of
            // init and the constructor.
            if (drPanels == null || drPanels.Count == 0)
            {
                throw new ApplicationException("drPanels == null || drPanels.length == 0");
            }

            // Renaming happens before wrapping, so the items and the list show the generated
            // names.
            if (m_needRename)
            {
                renamePanels(drPanels);
            }
            
            m_drawPanel = new DrawingPanelItem[drPanels.Count];

            for (int i = 0; i < m_drawPanel.Length; i++)
            {
                m_drawPanel[i] = new DrawingPanelItem(drPanels[i]);
            }
        }
#endregion

#region Управление информацией на форме
#region Заполнение контролов

        /// <summary>
        /// Заполнение контрола выбора формата.
        /// </summary>
        private void fillFormatCbo(string mmStr)
        {
            // Six sheet sizes from A5 to A0 with their millimetre sizes; the position in this list
            // is the format index minus 1 used by setFormatSize and getFormatSize.
            cboFormatSize.Items.Clear();

            cboFormatSize.Items.AddRange(new object[] {
                                                        "А5 148 Х 210 " + mmStr,
                                                        "А4 210 Х 297 " + mmStr,
                                                        "А3 297 Х 420 " + mmStr,
                                                        "А2 420 Х 594 " + mmStr,
                                                        "А1 594 Х 841 " + mmStr,
                                                        "А0 841 Х 1189 " + mmStr
                                                      });
        }

        /// <summary>
        /// Заполнение контрола параметров.
        /// </summary>
        private void fillParamCbo(string selItem)
        {
            // Adds every parameter set, then selects the one found by GetFromList with selItem, or
            // the first entry if none matches; SelectedIndex 0 requires the list to be non-empty.
            cboParam.BeginUpdate();
            cboParam.Items.Clear();

            for (int i = 0; i < m_paramList.Count; i++)
            {
                cboParam.Items.Add(m_paramList[i]);
            }

            object obj = DrawingParam.GetFromList(m_paramList, selItem);

            if (obj != null)
            {
                cboParam.SelectedItem = obj;
            }
            else
            {
                cboParam.SelectedIndex = 0;
            }

            cboParam.EndUpdate();
        }
#endregion

#region Установка итемов в контролы
        /// <summary>
        /// Установка типа формата
        /// </summary>
        /// <param name="formatIdx">
        /// Индекс формата чертежа.
        /// </param>
        private void setFormatSize(int formatIdx)
        {
            // Converts a stored format number 1..6 to a combo index by subtracting 1 (5 selects A1
            // at index 4); any other value selects A4 at index 1.
            int selIdx = 0;

            switch (formatIdx)
            {
                case 1:
                    selIdx = 0;
                    break;

                case 2:
                    selIdx = 1;
                    break;

                case 3:
                    selIdx = 2;
                    break;

                case 4:
                    selIdx = 3;
                    break;

                case 5:
                    selIdx = 4;
                    break;

                case 6:
                    selIdx = 5;
                    break;
                
                default:
                    selIdx = 1;
                    break;
            }

            cboFormatSize.SelectedIndex = selIdx;
        }

        /// <summary>
        /// Corner codes are bit values: 1 selects bottom-left, 2 bottom-right, 4 top-right and 8
        /// top-left; anything else falls back to bottom-left, the same mapping getBaseCorner
        /// reverses.
        /// </summary>
        private void setBaseCorner(int corner)
        {
            switch (corner)
            {
                case 1:
                {
                    rButBL.Checked = true;
                    break;
                }

                case 2:
                {
                    rButBR.Checked = true;
                    break;
                }

                case 4:
                {
                    rButTR.Checked = true;
                    break;
                }

                case 8:
                {
                    rButTL.Checked = true;
                    break;
                }

                default:
                {
                    rButBL.Checked = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the stored PanelDrConst settings onto the controls and calls the change handlers
        /// directly, so enabled states match even if no event fired.
        /// </summary>
        private void setParm()
        {
            chBoxTableOutput.Checked = PanelDrConst.TABLE_IN_OUTPUT;
            chBoxTableTxt.Checked = PanelDrConst.TABLE_IN_TEXT;
            chBoxTableCSV.Checked = PanelDrConst.TABLE_IN_CSV;
            chBoxTable_checkedChanged(chBoxTableOutput, EventArgs.Empty);

            /* Ориентация и размер формата */
            chBoxDrawFormat.Checked = PanelDrConst.FORMAT_DRAW;

            // Orientation 1 means vertical; any other stored value selects horizontal.
            if (PanelDrConst.FORMAT_ORIENTATION == 1)
            {
                rButVertFormat.Checked = true;
            }
            else
            {
                rButHorzFormat.Checked = true;
            }

            setFormatSize(PanelDrConst.FORMAT_SIZE);
            // Called after setFormatSize so that the combo's enabled state and selected index are
            // both final when the orientation buttons are updated.
            chBoxDrawFormat_checkedChanged(chBoxDrawFormat, EventArgs.Empty);

            /* Установка угла чертежа */
            setBaseCorner(PanelDrConst.CORNER);

            chBoxRefresh.Checked = PanelDrConst.REFRESH_LAYER;
        }
#endregion

#region Получение информации из контролов
        /// <summary>
        /// Reverse of setFormatSize: combo index 0..5 becomes format 1..6, and no selection (-1)
        /// becomes 2 (A4).
        /// </summary>
        private int getFormatSize()
        {
            int formatIdx = 0;

            switch (cboFormatSize.SelectedIndex)
            {
                case 0:
                    formatIdx = 1;
                    break;

                case 1:
                    formatIdx = 2;
                    break;

                case 2:
                    formatIdx = 3;
                    break;

                case 3:
                    formatIdx = 4;
                    break;

                case 4:
                    formatIdx = 5;
                    break;

                case 5:
                    formatIdx = 6;
                    break;

                default:
                    formatIdx = 2;
                    break;
            }

            return formatIdx;
        }

        /// <summary>
        /// Returns the bit code of the checked corner button; because the buttons share one group
        /// box and one starts checked, the exception is reached only if none is checked.
        /// </summary>
        private int getBaseCorner()
        {
            int corner = 0;

            if (rButBL.Checked)
            {
                corner = 1;
            }
            else if (rButBR.Checked)
            {
                corner = 2;
            }
            else if (rButTR.Checked)
            {
                corner = 4;
            }
            else if (rButTL.Checked)
            {
                corner = 8;
            }
            else
            {
                throw new ApplicationException("Corner RadioButton must be checked");
            }

            return corner;
        }

        /// <summary>
        /// Получение настроек построения чертежа
        /// </summary>
        private void getParam()
        {
            // Writes every control value into the static PanelDrConst settings; font width is
            // three quarters of the height, so a height of 4 gives a width of 3.
            PanelDrConst.FONT_H = (int)udFont.Value;
            PanelDrConst.FONT_W = PanelDrConst.FONT_H * 0.75;

            PanelDrConst.TABLE_IN_OUTPUT = chBoxTableOutput.Checked;
            PanelDrConst.TABLE_IN_TEXT = chBoxTableTxt.Checked;
            PanelDrConst.TABLE_IN_CSV = chBoxTableCSV.Checked;

            PanelDrConst.FORMAT_DRAW = chBoxDrawFormat.Checked;
            PanelDrConst.FORMAT_ORIENTATION = rButVertFormat.Checked ? 1 : 2;

            PanelDrConst.FORMAT_SIZE = getFormatSize();

            PanelDrConst.CORNER = getBaseCorner();

            PanelDrConst.REFRESH_LAYER = chBoxRefresh.Checked;

            // The chosen parameter set then overwrites the settings it holds, and setStrokesLen
            // recalculates dependent values from the result.
            object obj = cboParam.SelectedItem;

            if (obj is DrawingParam)
            {
                ((DrawingParam)obj).fillPanelDrConst();
            }           

            PanelDrConst.setStrokesLen();
        }
#endregion
#endregion

#region Управление параметрами на диске
#region Чтение параметров
        /// <summary>
        /// Reads the binary parameter file first and only traces any exception; a non-empty list
        /// from the XML file then replaces whatever the binary file gave.
        /// </summary>
        private void readDrawingParam()
        {
            File f;

            try
            {
                // The numeric constructor arguments are passed to the File type as given;
                // readParamsFromFile adds entries to m_paramList.
                f = new File(baseDir.getExistsBankFile("DraftOpt.drp"), 
                    3, 1, 1);

                if (f != null)
                {
                    DrawingParam.readParamsFromFile(f, m_paramList);
                }
            }
            catch (Exception e)
            {
                baseDir.traceErrorMessage(e);
            }

            string fileXML = baseDir.getExistsBankFile("DraftOpt.xml");
            DrawinParamXML dparser = new DrawinParamXML();
            List<DrawingParam> lst = dparser.readDrawingParamXML(fileXML);

            if (lst.Count > 0)
            {
                m_paramList = lst;
            }
        }

        /// <summary>
        /// Writes m_paramList in the binary format to f_name and returns true only if
        /// writeParamsToFile succeeded; it returns false at once if the parameter dialog was never
        /// opened.
        /// </summary>
        private bool writeDrawingParam(string f_name)
        {
            bool ret = false;

            if (m_paramForm == null)
            {
                return ret;
            }

            File f = null;

            try
            {
                // удаляем файл если он был
                if (System.IO.File.Exists(f_name))
                {
                    // Any existing file is deleted first, so the new content never mixes with old
                    // content; only IOExceptions are caught and traced.
                    System.IO.File.Delete(f_name);
                }

                f = new File(f_name, 2, 2, 0);

                if (DrawingParam.writeParamsToFile(f, m_paramList))
                {
                    ret = true;
                }
            }
            catch (System.IO.IOException e)
            {
                baseDir.traceErrorMessage("PanelDrawingForm.writeDrawingParam", e);
            }
            finally
            {
                if (f != null)
                {
                    f.Close();
                }
            }

            return ret;
        }
#endregion
#endregion

#region Управление параметрами в реестре
        /// <summary>
        /// Loads the saved settings into PanelDrConst, restores the form size, and reads the name
        /// of the last parameter set to select.
        /// </summary>
        private void fromRegistry()
        {
            PanelDrConst.fromRegistry("DraftGen2");

            this.Width = PanelDrawing.PanelDrawingSettings.Default.DrawingFormWidth;
            this.Height = PanelDrawing.PanelDrawingSettings.Default.DrawingFormHeight;

            string regParam = PanelDrawing.PanelDrawingSettings.Default.paramName;

            // The saved font height is clamped to the up-down range before assignment, because an
            // out-of-range Value throws: 0 becomes 1 and 300 becomes 250.
            int tmpFt = (int)PanelDrConst.FONT_H;

            if (tmpFt < 1)
            {
                tmpFt = 1;
            }
            else
            {
                if (tmpFt > udFont.Maximum)
                {
                    tmpFt = (int)udFont.Maximum;
                }
            }

            udFont.Value = tmpFt;

            // When neither parameter file gave an entry, a default set built from the current
            // PanelDrConst values is added, so fillParamCbo always has an item to select.
            if (m_paramList.Count == 0)
            {
                DrawingParam p = DrawingParam.fromPanelDrConst();
                p.name = PanelDrawing.PanelDrawing.ID_DEFAULT;
                m_paramList.Add(p);
            }

            fillParamCbo(regParam);
        }
     
        /// <summary>
        /// getParam runs first so the values saved are the ones now shown on the form, not values
        /// left in PanelDrConst from earlier.
        /// </summary>
        private void toRegistry()
        {
            getParam();
            /* Сохранение параметров в реестре */
            PanelDrConst.toRegistry("DraftGen2");

            PanelDrawing.PanelDrawingSettings.Default.DrawingFormWidth = this.Width;
            PanelDrawing.PanelDrawingSettings.Default.DrawingFormHeight = this.Height;

            // The selected set is saved by its ToString name, which fromRegistry later passes to
            // fillParamCbo to select it again.
            PanelDrawing.PanelDrawingSettings.Default.paramName = cboParam.SelectedItem.ToString();
            
            PanelDrawing.PanelDrawingSettings.Default.Save();
        }
#endregion

#region Методы управляющие размерами и свойствами контролов
        /// <summary>
        /// Width equals measured text width plus the control height plus 5 pixels, leaving room for
        /// the check glyph; a text 80 pixels wide with height 17 gives 102.
        /// </summary>
        private void setControlWidth(Graphics g, Control ctrl)
        {
            ctrl.Width = GraphicsManager.GetTextSize(g, ctrl.Font,
                ctrl.Text).X + ctrl.Height + 5;
        }

        /// <summary>
        /// A disabled control gets the Control system colour and an enabled one the Window colour,
        /// so disabled input boxes look greyed.
        /// </summary>
        private void setControlEnabledChangeBack(Control ctrl, bool en)
        {
            Color backColor = (en ? SystemColors.Window : SystemColors.Control);
            ctrl.BackColor = backColor;
            ctrl.Enabled = en;
        }
         
        /// <summary>
        /// The Graphics object is disposed after measuring because CreateGraphics allocates a
        /// device context.
        /// </summary>
        private void adjustControlSize()
        {
            Graphics g = this.CreateGraphics();
            setControlWidth(g, chBoxDrawFormat);
            g.Dispose();
        }

        /// <summary>
        /// Centres the dialog on this form: for a 400x300 form the centre point (200,150) is
        /// converted to screen coordinates, then half the dialog's width and height are subtracted.
        /// </summary>
        private void setModalFormLocation(Form modalForm)
        {
            Point mainCenter = PointToScreen(new Point(Width/2, Height/2));
            mainCenter.X -= (modalForm.Width/2);
            mainCenter.Y -= (modalForm.Height/2);
            modalForm.Location = mainCenter;
        }
#endregion

#region Управление отображением панелей на форме
        /// <summary>
        /// Проверяет выбраны ли все панели
        /// </summary>
        private bool allItemChecked()
        {
            // True when every row is checked, and also when the list is empty; it stops at the
            // first unchecked row.
            bool ret = true;
            int len = lVData.Items.Count;

            for (int i = 0; i < len; i++)
            {
                if (!(lVData.Items[i].Checked))
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Цикл для выбора всех панелей в сисике.
        /// </summary>
        /// <param name="val">
        /// Говорит о том надо ли выбирать панели или нет.
        /// </param>
        private void setAllItemChecked(bool val)
        {
            // BeginUpdate and EndUpdate avoid a redraw per row; each Checked change still raises
            // ItemCheck, which updates CreateDrawing.
            int len = lVData.Items.Count;
            lVData.BeginUpdate();

            for (int i = 0; i < len; i++)
            {
                lVData.Items[i].Checked = val;
            }

            lVData.EndUpdate();
        }

        private void setColumnImage(int sortType, int column)
        {
        }

        /// <summary>
        /// The auto-view flag takes priority, so an auto-view panel shows "N/A" whatever val is;
        /// otherwise val gives "+" or a blank.
        /// </summary>
        private string getDrawString(bool autoView, bool val)
        {
            if (autoView)
            {
                return STR_AUTO_VIEW;
            }
            else if (val == false)
            {
                return STR_NO_VIEW;
            }
            else
            {
                return STR_HAVE_VIEW;
            }
        }

        /// <summary>
        /// Counts panels with the front view on as +1 and off as -1 over all panels, hidden ones
        /// included; a tie counts as dominant. With 3 panels and 2 on, diff is 1 and the result is
        /// true.
        /// </summary>
        private bool getDominationMain()
        {
            int diff = 0;

            for (int i = 0; i < m_drawPanel.Length; i++)
            {
                if (m_drawPanel[i].DrawMainView)
                {
                    diff++;
                }
                else
                {
                    diff--;
                }
            }

            return diff >= 0;
        }

        /// <summary>
        /// Same majority count as getDominationMain, applied to the back-view flag.
        /// </summary>
        private bool getDominationBack()
        {
            int diff = 0;

            for (int i = 0; i < m_drawPanel.Length; i++)
            {
                if (m_drawPanel[i].DrawBackView)
                {
                    diff++;
                }
                else
                {
                    diff--;
                }
            }

            return diff >= 0;
        }

        /// <summary>
        /// Updates the item's flag and the text of its front-view cell together, so the model and
        /// the row stay in step.
        /// </summary>
        private void setDrawMain(DrawingPanelItem item, int idx, bool val)
        {
            item.DrawMainView = val;
            lVData.Items[idx].SubItems[IDX_COLUMN_FACE].Text =
                getDrawString(item.AutoView, val);
        }

        /// <summary>
        /// Applies one front-view value to every row now listed; panels hidden by the filter keep
        /// their value.
        /// </summary>
        private void setDrawMain(bool val)
        {
            int len = lVData.Items.Count;

            for (int i = 0; i < len; i++)
            {
                DrawingPanelItem item = lVData.Items[i].Tag as DrawingPanelItem;

                if (item != null)
                {
                    setDrawMain(item, i, val);
                }
            }
        }

        /// <summary>
        /// Back-view counterpart of setDrawMain: changes the flag and refreshes the back-view cell
        /// text.
        /// </summary>
        private void setDrawBack(DrawingPanelItem item, int idx, bool val)
        {
            item.DrawBackView = val;
            lVData.Items[idx].SubItems[IDX_COLUMN_BACK].Text =
                getDrawString(item.AutoView, val);
        }

        /// <summary>
        /// Applies one back-view value to every row now listed, skipping rows whose Tag is not a
        /// DrawingPanelItem.
        /// </summary>
        private void setDrawBack(bool val)
        {
            int len = lVData.Items.Count;

            for (int i = 0; i < len; i++)
            {
                DrawingPanelItem item = lVData.Items[i].Tag as DrawingPanelItem;

                if (item != null)
                {
                    setDrawBack(item, i, val);
                }
            }
        }

        /// <summary>
        /// Returns seven cell texts starting at the name column; the caller inserts the row number
        /// at position 0 so they land on IDX_COLUMN_NAME to IDX_COLUMN_LAYER_NEW. The new-layer
        /// cell ignores auto view and shows "+" or a blank.
        /// </summary>
        private string[] getSubItems(DrawingPanelItem dp)
        {
            string[] items =
            {
                dp.BoardName,
                dp.BoardCode,
                "" + dp.BoardCount,
                getDrawString(dp.AutoView, dp.DrawMainView),
                getDrawString(dp.AutoView, dp.DrawBackView),
                dp.LayerName,
                getDrawString(false, dp.getLayerNew())
            };

            return items;
        }

        /// <summary>
        /// Decides whether a panel is listed and output: a null item, panel or board is rejected,
        /// and a simple, figure or bent board is rejected when its type is switched off. A board of
        /// any other type passes the type test.
        /// </summary>
        bool IsFilterCompatible(DrawingPanelItem panelItem)
        {
            if (panelItem == null)
            {
                return false;
            }
            DrawingPanel pnl = panelItem.getDrawingPanel();

            if (pnl == null)
            {
                return false;
            }
            fo.BoardObject board = pnl.Board;

            if (board == null)
            {
                return false;
            }

            if (board is fo.SmpBoard)
            {
                if (!_filter._useSimpleBoards)
                {
                    return false;
                }
            }
            else if (board is fo.FigBoard)
            {
                if (!_filter._useFigureBoards)
                {
                    return false;
                }
            }
            else if (board is fo.BentBoard)
            {
                if (!_filter._useBentBoards)
                {
                    return false;
                }
            }

            // When any processing filter is on, the panel passes if it has at least one of the
            // switched-on processings; for example, with saw cut and holes on, a board with holes
            // and no cuts passes.
            if (_filter._useSawCut || _filter._useMilling || 
                _filter._useDrilling || _filter._useHoles)
            {
                bool hasDrilling = false;
                bool hasCutting = false;
                bool hasMilling = false;
                bool hasHoles = false;

                if (_filter._useSawCut)
                {
                    // Either of the two straight saw-cut fields counts as a saw cut.
                    hasCutting = board.straightSawcut != null;
                    hasCutting |= board.straightSawcut1 != null;
                }

                if (_filter._useMilling)
                {
                    hasMilling = board.formMilling != null;
                }

                if (_filter._useDrilling)
                {
                    hasDrilling = haveDrilling(pnl);
                }

                if (_filter._useHoles)
                {
                    hasHoles = pnl.Board._holes != null;
                }

                if (hasDrilling || hasMilling || hasCutting)
                {
                    return true;
                }

                // Returning hasHoles here completes the OR of all four checks.
                return hasHoles;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds every row from m_drawPanel in its current order, numbering only the panels that
        /// pass the filter, so rows are numbered 1, 2, 3 with no gaps even when panels are hidden.
        /// </summary>
        private void setBoardDataToList()
        {
            // The guard is set for the whole rebuild so that setting Checked from CreateDrawing
            // does not write back to the model through lVData_itemCheck.
            m_sortCheckSet = true;
            lVData.BeginUpdate();
            lVData.Items.Clear();
            int nmb = 1;

            for (int i = 0; i < m_drawPanel.Length; i++)
            {
                DrawingPanelItem drItem = m_drawPanel[i];

                if (IsFilterCompatible(drItem))
                {
                    ListViewItem item = new ListViewItem(getSubItems(drItem));
                    // The first string of the array becomes sub-item 0; inserting the number in
                    // front shifts the name to column 1.
                    item.SubItems.Insert(0, new ListViewItem.ListViewSubItem(item, "" + nmb));
                    item.Tag = drItem;
                    lVData.Items.Add(item);
                    item.Checked = m_drawPanel[i].CreateDrawing;
                    nmb++;
                }                
            }
            lVData.EndUpdate();
            m_sortCheckSet = false;
        }

        /// <summary>
        /// Works out the new direction, sorts the model array, and rebuilds the rows while keeping
        /// the selection. A different column starts from 0 and becomes 1 (ascending); repeating the
        /// same column switches 1 and 2.
        /// </summary>
        private int sortListView(int curCol, int newCol, int curDir, int sortVal)
        {
            if (curCol != newCol)
            {
                /* В случае необходимости убираем из других колонок 
                 * флаг сортировки
                 */
                setColumnImage(0, curCol);
                curDir = 0;
            }

            if (curDir == 1)
            {
                curDir = 2;
            }
            else
            {
                curDir = 1;
            }

            setColumnImage(curDir, newCol);
            // The selection is copied into the items before sorting and restored after the
            // rebuild, because Items.Clear would otherwise drop it.
            getSelectedBoards();
            DrawingPanelItemSorter sorter = new DrawingPanelItemSorter();
            sorter.sort(m_drawPanel, curDir, sortVal);
            setBoardDataToList();
            setSelectedBoards();
            return curDir;
        }

        /// <summary>
        /// Returns true if any row in items has the given index; a null array gives false.
        /// </summary>
        private bool isListItemInArray(int itemIdx, ListViewItem[] items)
        {
            if (items == null)
            {
                return false;
            }

            for (int i = 0; i < items.Length; i++)
            {
                if (itemIdx == items[i].Index)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Помечает в массиве, какие панели были выделены на форме.
        /// </summary>
        private void getSelectedBoards()
        {
            // Stores each row's selection in the model entry at the same index, which assumes row
            // i and m_drawPanel[i] refer to the same panel.
            for (int i = 0; i < lVData.Items.Count; i++)
            {
                m_drawPanel[i].Selected = lVData.Items[i].Selected;
            }
        }

        /// <summary>
        /// Выделяет в сияске те панели, которые были выделены в массиве.
        /// </summary>
        private void setSelectedBoards()
        {
            // Restores the row selection from the model entry at the same index after the rows
            // were rebuilt.
            for (int i = 0; i < lVData.Items.Count; i++)
            {
                lVData.Items[i].Selected = m_drawPanel[i].Selected;
            }
        }

        /// <summary>
        /// Row index under the point, or -1 when the point is not on a row.
        /// </summary>
        private int getCurItemIndex(int x, int y)
        {
            ListViewItem item = lVData.GetItemAt(x, y);

            if (item == null)
            {
                return -1;
            }

            return item.Index;
        }

        /// <summary>
        /// Panel item of the row under the point, or null when there is no row or its Tag is of
        /// another type.
        /// </summary>
        private DrawingPanelItem getCurItem(int x, int y)
        {
            ListViewItem item = lVData.GetItemAt(x, y);

            if (item == null)
            {
                return null;
            }

            return (item.Tag as DrawingPanelItem);
        }

        /// <summary>
        /// Функция для определения колонки, на которой произошло
        /// событие MouseDown.
        /// </summary>
        /// <returns>
        /// Если данное нажатие не попадает по колонке, то возвращает -1,
        /// в противном случае - индекс колонки
        /// </returns>
        private int getColumnMouseDown(int x, int itemIdx)
        {
            // Shifts x so that 0 lies 1.25 row heights left of the label, then subtracts column
            // widths until x is at most 1. For example, label X 30, height 16 and click x 100 give
            // 90, and widths 30 and 60 reach 0 at column 1.
            int num = lVData.Columns.Count;
            Rectangle r = lVData.GetItemRect(itemIdx, ItemBoundsPortion.Label);
            x = (int)(x - (r.X - 1.25 * r.Height));

            if (x < 0)
            {
                return -1;
            }

            for (int i = 0; i < num; i++)
            {
                x -= lVData.Columns[i].Width;

                if (x <= 1)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Получить параметры для вывода панели на чертеж.
        /// </summary>
        private BoardDrawParam getBoardDrawParam(DrawingPanelItem item)
        {
            // Copies the count and both view flags, so the drawing code gets a value per panel
            // that is independent of the list.
            BoardDrawParam p = new BoardDrawParam();
            p.count = item.BoardCount;
            p.draw_main_view = item.DrawMainView;
            p.draw_back_view = item.DrawBackView;
            return p;
        }

        /// <summary>
        /// Проверить будет ли отрисовываться эта панель
        /// </summary>
        private bool isNeedDraw(DrawingPanelItem item)
        {
            // A panel is drawn only if it is checked and at least one of its two views is on.
            return item.CreateDrawing && (item.DrawMainView || item.DrawBackView);
        }

        /// <summary>
        /// Составление списка панелей, которые будут
        /// отрисовываться на чертеже
        /// </summary>
        private void getPanelForDrawing(List<DrawingPanel> panels, List<BoardDrawParam> param)
        {
            // Walks the visible rows in their shown order, so the drawing follows the list's sort;
            // panels and param are filled in step, with one parameter entry per panel.
            int count = lVData.Items.Count;
            ListViewItem item;

            for (int i = 0; i < count; i++)
            {
                item = lVData.Items[i];
                DrawingPanelItem drItem = item.Tag as DrawingPanelItem;

                if (drItem == null)
                {
                    continue;
                }

                if (IsFilterCompatible(drItem) && isNeedDraw(drItem))
                {
                    panels.Add(drItem.getDrawingPanel());
                    param.Add(getBoardDrawParam(drItem));
                }
            }
        }

        /// <summary>
        ///  Составление списка панелей, для которых будут выведены
        ///  отчетные таблицы
        /// </summary>
        private List<DrawingPanel> getPanelForTable()
        {
            // Unlike drawing, tables take every checked panel that passes the filter from the
            // model array, whatever its view flags.
            List<DrawingPanel> panels = new List<DrawingPanel>();

            for (int i = 0; i < m_drawPanel.Length; i++)
            {
                DrawingPanelItem item = m_drawPanel[i];

                if ((IsFilterCompatible(item)) && (item.CreateDrawing))
                {
                    panels.Add(item.getDrawingPanel());
                }
            }

            return panels;
        }

#region Методы для вывода таблиц
        /// <summary>
        /// Заполняет таблицу данными о панелях в текстовом формате
        /// </summary>
        /// <param name="projectName">
        /// Имя проекта
        /// </param>
        /// <param name="modelPath">
        /// Имя файла в котором сохранена модель
        /// </param>
        /// <param name="panels">
        /// Панели, по которым будет создаваться отчет
        /// </param>
        private void createTxtTable(string projectName, string modelPath,
            List<DrawingPanel> panels)
        {
            // The text report is written next to the model, with the model's file extension
            // replaced by .txt.
            string txtFileName = System.IO.Path.ChangeExtension(modelPath, ".txt");
            CyteRel.Plugins.Furniture.paneldrawing.HoleTable.HoleTxtTable ht =
                new CyteRel.Plugins.Furniture.paneldrawing.HoleTable.HoleTxtTable(txtFileName,
                projectName, panels, PanelDrConst.CORNER, PanelDrConst.USE_STEP, PanelDrConst.STEP_VALUE);

            ht.createTable();
        }

        /// <summary>
        /// Заполняет таблицу данными о панелях в формате  csv
        /// </summary>
        /// <param name="projectName">
        /// Имя проекта
        /// </param>
        /// <param name="modelPath">
        /// Имя файла в котором сохранена модель
        /// </param>
        /// <param name="panels">
        /// Панели, по которым будет создаваться отчет
        /// </param>
        private void createCsvTable(string projectName, string modelPath, List<DrawingPanel> panels)
        {
            // The CSV report goes next to the model, with the extension replaced by .csv.
            string txtFileName = System.IO.Path.ChangeExtension(modelPath, ".csv");
            CyteRel.Plugins.Furniture.paneldrawing.HoleTable.HoleCSVTable ht =
                new CyteRel.Plugins.Furniture.paneldrawing.HoleTable.HoleCSVTable(txtFileName,
                projectName, panels, PanelDrConst.CORNER, PanelDrConst.USE_STEP, PanelDrConst.STEP_VALUE);

            ht.createTable();
        }

        /// <summary>
        /// Заполняет таблицу данными о панелях в виде редактируемой
        /// таблицы для вывода в чертеж
        /// </summary>
        /// <param name="projectName">
        /// Имя проекта
        /// </param>
        /// <param name="panels">
        /// Панели, по которым будет создаваться отчет
        /// </param>
        private void createStatTable(string projectName, List<DrawingPanel> panels)
        {
            // Builds the table that goes into the drawing, with the same corner and step settings
            // as the file reports.
            CyteRel.Plugins.Furniture.paneldrawing.HoleTable.HoleStatTable statTable =
                new CyteRel.Plugins.Furniture.paneldrawing.HoleTable.HoleStatTable(projectName, panels, PanelDrConst.CORNER,
                PanelDrConst.USE_STEP, PanelDrConst.STEP_VALUE);

            statTable.createTable();
        }

        /// <summary>
        /// Создает отчеты о панелях в виде редактируемой панели.
        /// </summary>
        private void createTables(List<DrawingPanel> panels)
        {
            // getModelName(false) gives the project name for the table headings, and
            // getModelName(true) the full path used for the file names.
            string projectName = bCAD4.bCAD.getModelName(false);
            string modelPath = bCAD4.bCAD.getModelName(true);

            if (chBoxTableOutput.Checked)
            {
                createStatTable(projectName, panels);
            }

            if (chBoxTableTxt.Checked)
            {
                createTxtTable(projectName, modelPath, panels);
            }

            if (chBoxTableCSV.Checked)
            {
                createCsvTable(projectName, modelPath, panels);
            }
        }
#endregion
#endregion
#region Обработчики событий
#region События элементов формы
        /// <summary>
        /// Обработчик события изменения состояния переключателя выбора формата.
        /// </summary>
        private void chBoxDrawFormat_checkedChanged(object source, EventArgs e)
        {
            // The font controls and the size combo depend on drawing a format; calling the combo
            // handler directly then updates the orientation buttons.
            bool en = chBoxDrawFormat.Checked;
            setControlEnabledChangeBack(cboFormatSize, en);
            udFont.Enabled = en;
            lblFont.Enabled = en;
            cboFormatSize_selectedIndexChanged(cboFormatSize, e);
        }

        /// <summary>
        /// Index 0 (A5) allows only the horizontal orientation: the vertical button is disabled and
        /// horizontal is forced checked, and both buttons are disabled while the combo is disabled.
        /// </summary>
        private void cboFormatSize_selectedIndexChanged(object source, EventArgs e)
        {
            bool en = cboFormatSize.SelectedIndex > 0;
            bool en_1 = cboFormatSize.Enabled;
            rButVertFormat.Enabled = (en && en_1);
            rButHorzFormat.Checked |= (!en);
            rButHorzFormat.Enabled = en_1;
        }

        /// <summary>
        /// The table button is enabled when at least one output type is checked and processing is
        /// supported.
        /// </summary>
        private void chBoxTable_checkedChanged(object source, EventArgs e)
        {
            bool butEn = (chBoxTableOutput.Checked || 
                chBoxTableTxt.Checked || chBoxTableCSV.Checked);
            butCreateTbl.Enabled = butEn && _useProcessing;
        }

        /// <summary>
        /// Opens the parameter dialog on a copy of the current list with the current set selected,
        /// then reselects that set by name and rebuilds layers, since names may depend on the
        /// parameters.
        /// </summary>
        private void butParam_click(object source, EventArgs e)
        {
            string srcFile = "DraftOpt.drp";
            string dstFile = baseDir.getDataBankDir() + srcFile;
            string tmpFile = baseDir.getTmpDir() + "DraftOpt.temp";
            srcFile = baseDir.getExistsBankFile(srcFile);

            // The dialog is created only once and shown modally, centred on this form.
            if (m_paramForm == null)
            {
                m_paramForm = new DrawingParametersForm();
            }

            m_paramForm.setParamList(m_paramList);
            string curParam = cboParam.SelectedItem.ToString();
            m_paramForm.setCurrentDrawingParam(curParam);

            setModalFormLocation(m_paramForm);
            m_paramForm.ShowDialog(this);
            fillParamCbo(curParam);
            UpdateBoardLayers();

            // The binary file is written to the temp folder first and copied over the data-bank
            // file only if writing succeeded.
            if (writeDrawingParam(tmpFile))
            {
                System.IO.File.Copy(tmpFile, dstFile, true);
            }

            srcFile = "DraftOpt.xml";
            dstFile = baseDir.getDataBankDir() + srcFile;
            // The XML file is written to a temp file in the data-bank folder, then the target is
            // deleted and the temp file moved into place.
            tmpFile = baseDir.getDataBankDir() + "DraftOpt.temp";
            srcFile = baseDir.getExistsBankFile(srcFile);

            DrawinParamXML dparser = new DrawinParamXML();
            if (dparser.writeDrawingParamXML(tmpFile, m_paramList))
            {
                System.IO.File.Delete(dstFile);
                System.IO.File.Move(tmpFile, dstFile);
            }
        }

        /// <summary>
        /// Check commands need rows, "show" and description need a selection, editing needs exactly
        /// one selected row, and the new/old layer commands also need the refresh option on.
        /// </summary>
        private void contextMenu_popup(object source, EventArgs e)
        {
            bool n1 = lVData.Items.Count > 0;
            bool n2 = n1 && (lVData.SelectedItems.Count > 0);
            bool n3 = n1 && (lVData.SelectedItems.Count == 1);
            bool n4 = n1 && chBoxRefresh.Checked;

            mnuSelAll.Enabled = n1;
            mnuDelSel.Enabled = n1;
            mnuSelectNew.Enabled = n4;
            mnuSelectOld.Enabled = n4;
            mnuShow.Enabled = n2;
            mnuDescription.Enabled = n2;
            mnuEditPart.Enabled = n3;
        }

        private void mnuSelAll_click(object source, EventArgs e)
        {
            setAllItemChecked(true);
        }

        private void mnuDelSel_click(object source, EventArgs e)
        {
            setAllItemChecked(false);
        }

        /// <summary>
        /// Collects the editor object ids of the selected panels, records each object's layer whose
        /// state has bit 1 clear in hidden_layers and passes it to setLayer, then closes the form
        /// with Retry.
        /// </summary>
        private void mnuShow_click(object source, EventArgs e)
        {
            // get list of obj ids
            List<int> ids = getSelectedObjID();

            if (ids == null || ids.Count == 0)
            {
                return;
            }

            // The list is cleared so it holds only the layers found for this call.
            hidden_layers.Clear();

            // open user attributed object
            for (int i = 0; i < ids.Count; i++)
            {
                CyteRel.bCAD4.OBJECT object_to_show = CyteRel.bCAD4.OBJECT.attach((CyteRel.bCAD4.bCAD)m_ctxt, ids[i]);
                
                if ((CyteRel.bCAD4.bCAD.getLayerState(object_to_show.layer) & 1) == 0)
                {
                    hidden_layers.Add(object_to_show.layer);
                    CyteRel.bCAD4.bCAD.setLayer(object_to_show.layer, false, true);
                }
            }            
                
            this.DialogResult = DialogResult.Retry;
            
            // quit dialog.
            this.Close();
        }

        private void mnuDescription_click(object source, EventArgs e)
        {
        }

        /// <summary>
        /// The number header checks or unchecks all rows, and the view headers switch every listed
        /// row to the opposite of the current majority. The other headers sort with values 1, 2, 4,
        /// 5 and 6, and an unknown column throws.
        /// </summary>
        private void lVData_columnClick(object source, ColumnClickEventArgs e)
        {
            if (e.Column == IDX_COLUMN_NUM)
            {
                if (allItemChecked())
                {
                    setAllItemChecked(false);
                    return;
                }
                else
                {
                    setAllItemChecked(true);
                    return;
                }
            }

            if (e.Column == IDX_COLUMN_FACE)
            {
                setDrawMain(!getDominationMain());
                return;
            }

            if (e.Column == IDX_COLUMN_BACK)
            {
                setDrawBack(!getDominationBack());
                return;
            }

            if (e.Column == IDX_COLUMN_NAME)
            {
                m_sortDir_listView = sortListView(m_sortCol_listView, e.Column,
                    m_sortDir_listView, 1);
            }
            else if (e.Column == IDX_COLUMN_CODE)
            {
                m_sortDir_listView = sortListView(m_sortCol_listView, e.Column,
                    m_sortDir_listView, 2);
            }
            else if (e.Column == IDX_COLUMN_COUNT)
            {
                m_sortDir_listView = sortListView(m_sortCol_listView, e.Column,
                    m_sortDir_listView, 4);
            }
            else if (e.Column == IDX_COLUMN_LAYER)
            {
                m_sortDir_listView = sortListView(m_sortCol_listView, e.Column,
                    m_sortDir_listView, 5);
            }
            else if (e.Column == IDX_COLUMN_LAYER_NEW)
            {
                m_sortDir_listView = sortListView(m_sortCol_listView, e.Column,
                    m_sortDir_listView, 6);
            }
            else
            {
                throw new ApplicationException("Unknown column");
            }

            // Saved only after a sort, so the next click on the same header reverses the
            // direction.
            m_sortCol_listView = e.Column;
        }

        /// <summary>
        /// Copies a user's check change into CreateDrawing. ItemCheck fires before the state
        /// changes, so the new value is read from e.NewValue.
        /// </summary>
        private void lVData_itemCheck(object source, ItemCheckEventArgs e)
        {
            // Skips the event while setBoardDataToList or a previous call of this handler is
            // running.
            if (m_sortCheckSet)
            {
                return;
            }

            m_sortCheckSet = true;
            ListViewItem item = lVData.Items[e.Index];
            DrawingPanelItem drItem = item.Tag as DrawingPanelItem;

            if (drItem != null)
            {
                bool checkedValue = (e.NewValue == CheckState.Checked);
                drItem.CreateDrawing = checkedValue;
            }

            m_sortCheckSet = false;
        }

        /// <summary>
        /// A left click on a front-view or back-view cell toggles that view for that panel alone;
        /// other cells keep the normal selection and check behaviour.
        /// </summary>
        private void lVData_mouseDown(object source, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            int itemIdx = getCurItemIndex(e.X, e.Y);

            if (itemIdx == -1)
            {
                return;
            }

            // The column is worked out from x alone, because ListView gives no sub-item hit test
            // in this code.
            int colIdx = getColumnMouseDown(e.X, itemIdx);
            DrawingPanelItem item = getCurItem(e.X, e.Y);

            if (colIdx == IDX_COLUMN_FACE)
            {
                setDrawMain(item, itemIdx, !(item.DrawMainView));
                return;
            }
            else if (colIdx == IDX_COLUMN_BACK)
            {
                setDrawBack(item, itemIdx, !(item.DrawBackView));
            }
        }
#endregion
#region Вывод информации на чертеж
        /// <summary>
        /// Метод для построения чертежей выбранных панелей.
        /// </summary>
        public void DrawPanels()
        {
            // Draws the checked, filtered rows that have a view, in list order, and warns and
            // returns if there are none.
            List<DrawingPanel> panels = new List<DrawingPanel>();
            List<BoardDrawParam> pparams = new List<BoardDrawParam>();
            getPanelForDrawing(panels, pparams);

            if (panels.Count == 0)
            {
                MessageBox.Show(this, PanelDrawing.PanelDrawing.ID_SEL_BOARDS_DRW, Text, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The editor's current colour, line pattern and line width are saved before drawing
            // and restored afterwards.
            int orgClr = bCAD4.bCAD.getColor();
            string orgLinePtrn = bCAD4.bCAD.getLinePattern();
            double orgLineWidth = bCAD4.bCAD.getLineWidth();

            ProgressDlg prgDlg = new ProgressDlg(PanelDrawing.PanelDrawing.ID_WAIT_MSG);
            prgDlg.Show();
            // getParam copies the form's settings into PanelDrConst before preparing panels, since
            // prepareForDrawings and the drawings read those statics.
            getParam();
            FormatData frmsz = null;

            // Format data exists only when a sheet format is drawn; otherwise null is passed to
            // prepareForDrawings.
            if (chBoxDrawFormat.Checked)
            {
                frmsz = PanelDrConst.getFormatData();
            }

            for (int i = 0; i < panels.Count; i++)
            {
                panels[i].prepareForDrawings(PanelDrConst.PANEL_PLACE_TYPE, frmsz);
            }

            // Tables are built with the drawing only when the table button is enabled, meaning at
            // least one output type is checked and processing is supported.
            if (butCreateTbl.Enabled)
            {
                createTables(panels);
            }

            Drawing drw;

            // With a sheet format the panels go into a FormatDrawing, otherwise into a
            // SimpleDrawing; both receive the same panel and parameter lists.
            if (chBoxDrawFormat.Checked)
            {
                drw = new FormatDrawing(panels, pparams);
            }
            else
            {
                drw = new SimpleDrawing(panels, pparams);
            }

            drw.createDrawing(m_ctxt);

            bCAD4.bCAD.setColor(orgClr);
            bCAD4.bCAD.setLinePattern(orgLinePtrn);
            bCAD4.bCAD.setLineWidth(orgLineWidth);

            prgDlg.Close();

            // fixState(0) is called after the settings are restored and the progress dialog is
            // closed, before the final message.
            bCAD4.bCAD.fixState(0);
            MessageBox.Show(this, PanelDrawing.PanelDrawing.ID_DRAW_END_MSG, Text, 
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Only closes the form with OK; the drawing happens in DrawPanels.
        /// </summary>
        private void butCreate_click(object source, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Построение отчетных таблиц по выбранным панелям
        /// </summary>
        public void CreateTables()
        {
            // Builds the three kinds of report for the checked, filtered panels, preparing them
            // first with the same settings and format as a drawing run.
            List<DrawingPanel> panels = getPanelForTable();

            if (panels.Count == 0)
            {
                MessageBox.Show(this, PanelDrawing.PanelDrawing.ID_SEL_BOARDS_TBL, Text, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            getParam();
            FormatData frmsz = null;

            if (chBoxDrawFormat.Checked)
            {
                frmsz = PanelDrConst.getFormatData();
            }

            for (int i = 0; i < panels.Count; i++)
            {
                panels[i].prepareForDrawings(PanelDrConst.PANEL_PLACE_TYPE, frmsz);
            }

            createTables(panels);
            MessageBox.Show(this, PanelDrawing.PanelDrawing.ID_TBL_END_MSG, Text,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Only closes the form with Yes; the tables are built in CreateTables.
        /// </summary>
        private void butCreateTbl_click(object source, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
#endregion
#region Прочие обработчики
        
        private void butCancel_click(object source, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        
        /// <summary>
        /// Set to false once the rename notice has been shown, so it appears on the first
        /// activation only.
        /// </summary>
        private bool m_firstAcrivate = true;
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            if (m_firstAcrivate)
            {
                if (m_needRename)
                {
                    m_firstAcrivate = false;
                    MessageBox.Show(this, PanelDrawing.PanelDrawing.ID_AUTO_NAME_CODE, Text, 
                        MessageBoxButtons.OK, MessageBoxIcon.Information, 
                        MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Every way of closing the form, cancel included, saves the current settings first.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            toRegistry();
            base.OnFormClosing(e);
        }
#endregion
#endregion

#region Подстветка панелей инструментами выделения
        /// <summary>
        /// Returns null when no row is selected; otherwise all editor object ids of every selected
        /// panel, joined in selection order.
        /// </summary>
        private List<int> getSelectedObjID()
        {
            if (lVData.SelectedItems.Count == 0)
            {
                return null;
            }

            ListViewItem[] items = new ListViewItem[lVData.SelectedItems.Count];
            lVData.SelectedItems.CopyTo(items, 0);
            List<int> ids = new List<int>();

            for (int i = 0; i < items.Length; i++)
            {
                DrawingPanelItem item = items[i].Tag as DrawingPanelItem;

                if (item != null)
                {
                    List<int> pnlIds = item.getDrawingPanel().ObjIDs;
                    ids.AddRange(pnlIds);
                }
            }

            return ids;
        }

        /// <summary>
        /// Clears the editor's highlight and then highlights the objects of the selected rows, so
        /// the editor matches the list after each click or key release.
        /// </summary>
        private void MarkSelectedObject()
        {
            bCAD4.bCAD.objectUnMarkAll();
            List<int> ids = getSelectedObjID();
            bCAD4.bCAD.objectMark(ids);
        }

        private void lVData_click(object source, EventArgs e)
        {
            MarkSelectedObject();
        }

        private void lVData_keyUp(object source, KeyEventArgs e)
        {
            MarkSelectedObject();
        }
            
        /// <summary>
        /// Toggling the refresh option rebuilds layer names and rows, because createLayerNames
        /// passes the option to every panel.
        /// </summary>
        private void chBoxRefresh_checkedChanged(object source, EventArgs e)
        {
            UpdateBoardLayers();
        }

        /// <summary>
        /// Applies the chosen parameter set to PanelDrConst at once and recomputes stroke lengths,
        /// so rebuilt layer names use the new set.
        /// </summary>
        private void cboParam_selectedIndexChanged(object source, EventArgs e)
        {
            object obj = cboParam.SelectedItem;

            if (obj is DrawingParam)
            {
                ((DrawingParam)obj).fillPanelDrConst();
            }

            PanelDrConst.setStrokesLen();
            UpdateBoardLayers();
        }

        /// <summary>
        /// Opens the editor that matches the type of the panel's first object, hiding this form
        /// while it is open. If the board changed, all panels are rebuilt from the editor and init
        /// runs again.
        /// </summary>
        private void editBoards(DrawingPanel pnl)
        {
            List<int> ids = pnl.ObjIDs;

            // A panel with no objects cannot be edited; the names are traced and nothing else
            // happens.
            if (ids.Count < 1)
            {
                baseDir.traceErrorMessage("PanelDrawingForm::editBoards::Not objects found: Name=|"
                    + pnl.BoardName + "| Code=|" + pnl.BoardCode + "|");
                return;
            }

            bool changes = false;

            if (fo.SmpBoard.isThisType(ids[0]))
            {
                fo.SmpBoard obj = new fo.SmpBoard(m_ctxt);
                obj.fromBCAD(ids[0]);

                // The file names are set only when the simple-board editor is first created; later
                // edits reuse that instance.
                if (smpForm == null)
                {
                    SimpleBoardForm.INIFILENAME = "SmpBoard.ini";
                    SimpleBoardForm.INIFILENAME_PANEL_MATERIALS = "SmpBoardPanelMaterials.ini";
                    smpForm = new SimpleBoardForm(obj);
                }
                else
                {
                    smpForm.setEditBoard(obj, false);
                }

                smpForm.BoardsID = ids;

                // hide view
                Hide();

                smpForm.ShowDialog(this);
                changes = smpForm.ChangeBoard;
            }
            else if (fo.FigBoard.isThisType(ids[0]))
            {
                fo.FigBoard obj = new fo.FigBoard(m_ctxt);
                obj.fromBCAD(ids[0]);

                if (figForm == null)
                {
                    figForm = new FigBoardForm(m_ctxt, obj, false, null);
                }
                else
                {
                    figForm.setEditBoard(obj, m_ctxt);
                }

                figForm.setBoardsID(ids, m_ctxt);

                // hide view
                Hide();

                figForm.ShowDialog(this);
                changes = figForm.ChangeBoard;
            }
            else if (fo.BentBoard.isThisType(ids[0]))
            {
                fo.BentBoard obj = new fo.BentBoard(m_ctxt);
                obj.fromBCAD(ids[0]);

                if (roundForm == null)
                {
                    roundForm = new RoundBoardForm(obj);
                }
                else
                {
                    roundForm.setEditBoard(obj);
                }

                roundForm.setBoardsID(ids, m_ctxt);

                // hide view
                Hide();

                roundForm.ShowDialog(this);
                changes = roundForm.ChangeBoard;
            }
            
            // Changes require a new panel set, because the edit may change sizes, names or
            // processing; the old items are replaced by init.
            if (changes)
            {
                // создание панели.
                ProgressDlg prgDlg = new ProgressDlg(PanelDrawing.PanelDrawing.ID_WAIT_MSG);
                prgDlg.Show();
                ObjectCreator objCreator = new ObjectCreator(m_ctxt, m_objVisType, false, false, false);
                bool ret = objCreator.create();
                
                // If no boards are found after the edit, a warning is shown and the form closes
                // through the cancel handler, returning before Show.
                if (!ret)
                {
                    MessageBox.Show(
                        PanelDrawing.PanelDrawing.ID_PROJ_NO_BOARDS, PanelDrawing.PanelDrawing.ID_APP_NAME,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    butCancel_click(this, EventArgs.Empty);
                    return;
                }

                List<DrawingPanel> pnls = objCreator.getDrawingPanel();

                // нужид ли переименовывать?
                m_needRename = objCreator.isContainsBadCodeOrNames();

                // init runs on the new panels with the rename flag taken from the new objects,
                // which reloads parameters and settings and rebuilds the list.
                m_layerCreator = new LayerCreator();
                init(pnls);
                prgDlg.Close();
            }

            // Shows the form again after the editor closes, whether or not anything changed.
            Show();
        }

        /// <summary>
        /// Edits the single selected panel and then restores the check marks, since the edit may
        /// rebuild every row.
        /// </summary>
        private void mnuEditPart_click(object source, EventArgs e)
        {
            if (lVData.SelectedItems == null ||
                lVData.SelectedItems.Count != 1)
            {
                baseDir.traceErrorMessage("mnuEditPart::No selected panel or selected more then one panel.");
                return;
            }

            ListViewItem[] itm = new ListViewItem[lVData.SelectedItems.Count];
            lVData.SelectedItems.CopyTo(itm, 0);
            DrawingPanelItem drItem = itm[0].Tag as DrawingPanelItem;
            DrawingPanel pnl = drItem.getDrawingPanel();

            // The checked panels are recorded before editing, because editBoards may replace every
            // item and row.
            ListViewItem[] itms = new ListViewItem[lVData.CheckedItems.Count];
            lVData.CheckedItems.CopyTo(itms, 0);
            List<DrawingPanelItem> list = new List<DrawingPanelItem>();
            list.Clear();

            for (int i = 0; i < itms.Length; i++)
            {
                ListViewItem lvi = itms[i];
                DrawingPanelItem dpi_ = lvi.Tag as DrawingPanelItem;
                list.Add(dpi_);

            }

            editBoards(pnl);

            lVData.BeginUpdate();

            // A row is checked after the edit only if its board's ObjID matches a board checked
            // before, and CreateDrawing is set at the same time.
            for (int i = 0; i < lVData.Items.Count; i++)
            {
                ListViewItem lvi = lVData.Items[i];
                DrawingPanelItem drItem_ = lvi.Tag as DrawingPanelItem;
                DrawingPanel pnl_ = drItem_.getDrawingPanel();
                int obj_id = pnl_.Board.ObjID;
                bool check_flag_by_obj_id = false;

                for (int j = 0; j < list.Count; j++)
                {
                    DrawingPanelItem dpi_tmp = list[j];
                    DrawingPanel pnl_tmp = dpi_tmp.getDrawingPanel();
                    if (pnl_tmp.Board.ObjID == obj_id)
                    {
                        check_flag_by_obj_id = true;
                        break;
                    }
                }

                drItem_.CreateDrawing = check_flag_by_obj_id;
                lVData.Items[i].Checked = check_flag_by_obj_id;
            }
            lVData.EndUpdate();
        }

        /// <summary>
        /// Checks every listed row whose panel layer is not new; rows already checked stay checked
        /// and none are unchecked.
        /// </summary>
        private void mnuSelectOld_click(object source, EventArgs e)
        {
            for (int i = 0; i < lVData.Items.Count; i++)
            {
                ListViewItem lvi = lVData.Items[i];
                DrawingPanelItem drItem_ = lvi.Tag as DrawingPanelItem;
                DrawingPanel pnl_ = drItem_.getDrawingPanel();
                bool isNew = pnl_.isLayerNew;

                if(!isNew)
                {
                    lVData.Items[i].Checked = true;
                }                
            }
        }

        /// <summary>
        /// Checks every listed row whose panel layer is new, leaving the other rows as they are.
        /// </summary>
        private void mnuSelectNew_click(object source, EventArgs e)
        {
            for (int i = 0; i < lVData.Items.Count; i++)
            {
                ListViewItem lvi = lVData.Items[i];
                DrawingPanelItem drItem_ = lvi.Tag as DrawingPanelItem;
                DrawingPanel pnl_ = drItem_.getDrawingPanel();
                bool isNew = pnl_.isLayerNew;

                if (isNew)
                {
                    lVData.Items[i].Checked = true;
                }
            }
        }

        /// <summary>
        /// Клик на кнопке Сбросить фильтр.
        /// Состояние фильтра сбаысывается на состояние, определенное по-умолчанию. Список панелей обновляется.
        /// </summary>
        private void OnClearFilter(object sender, EventArgs e)
        {
            // Replaces the filter with a default PanelFilter and rebuilds the rows; the filter
            // check boxes are not updated here.
            _filter = new PanelFilter();
            setBoardDataToList();
        }

        /// <summary>
        /// Each filter handler clears the editor highlight, copies its box into _filter, switches
        /// the box's image and tooltip between the on and off versions, and rebuilds the rows.
        /// </summary>
        private void OnSimpleBoard(object sender, EventArgs e)
        {
            bCAD4.bCAD.objectUnMarkAll();

            _filter._useSimpleBoards = chkSimpleBoard.Checked;
            if (chkSimpleBoard.Checked)
            {
                chkSimpleBoard.Image = PanelDrawing.PanelDrawingImages.board_x32;
                toolTip.SetToolTip(chkSimpleBoard, PanelDrawing.PanelDrawing.TT_UseSimpleBoards);
            }                
            else
            {
                chkSimpleBoard.Image = PanelDrawing.PanelDrawingImages.NoSimpBoard_x32;
                toolTip.SetToolTip(chkSimpleBoard, PanelDrawing.PanelDrawing.TT_NotUseSimpleBoards);
            }

            setBoardDataToList();
        }

        private void OnFigBoard(object sender, EventArgs e)
        {
            bCAD4.bCAD.objectUnMarkAll();
            _filter._useFigureBoards = chkFigBoard.Checked;
            if (chkFigBoard.Checked)
            {
                chkFigBoard.Image = PanelDrawing.PanelDrawingImages.fig_board_x32;
                toolTip.SetToolTip(chkFigBoard, PanelDrawing.PanelDrawing.TT_UseFigBoards);
            }                
            else
            {
                chkFigBoard.Image = PanelDrawing.PanelDrawingImages.NoFigBoard_x32;
                toolTip.SetToolTip(chkFigBoard, PanelDrawing.PanelDrawing.TT_NotUseFigBoards);
            }

            setBoardDataToList();
        }

        private void OnBentBoard(object sender, EventArgs e)
        {
            bCAD4.bCAD.objectUnMarkAll();
            _filter._useBentBoards = chkBentBoard.Checked;
            if (chkBentBoard.Checked)
            {
                chkBentBoard.Image = PanelDrawing.PanelDrawingImages.bend_board_x32;
                toolTip.SetToolTip(chkBentBoard, PanelDrawing.PanelDrawing.TT_UseBentBoards);
            }                
            else
            {
                chkBentBoard.Image = PanelDrawing.PanelDrawingImages.NoBendBoard_x32;
                toolTip.SetToolTip(chkBentBoard, PanelDrawing.PanelDrawing.TT_NotUseBentBoards);
            }

            setBoardDataToList();
        }

        /// <summary>
        /// Same pattern as OnSimpleBoard, for the drilling filter that IsFilterCompatible checks
        /// through haveDrilling.
        /// </summary>
        private void OnDrilling(object sender, EventArgs e)
        {
            bCAD4.bCAD.objectUnMarkAll();
            _filter._useDrilling = chkDrilling.Checked;
            if (chkDrilling.Checked)
            {
                chkDrilling.Image = PanelDrawing.PanelDrawingImages.boardDrilling;
                toolTip.SetToolTip(chkDrilling, PanelDrawing.PanelDrawing.TT_CheckDrilling);
            }                
            else
            {
                chkDrilling.Image = PanelDrawing.PanelDrawingImages.NoBoardDrilling;
                toolTip.SetToolTip(chkDrilling, PanelDrawing.PanelDrawing.TT_NotCheckDrilling);
            }

            setBoardDataToList();
        }

        private void OnMilling(object sender, EventArgs e)
        {
            bCAD4.bCAD.objectUnMarkAll();
            _filter._useMilling = chkMilling.Checked;
            if (chkMilling.Checked)
            {
                chkMilling.Image = PanelDrawing.PanelDrawingImages.boardMilling;
                toolTip.SetToolTip(chkMilling, PanelDrawing.PanelDrawing.TT_CheckMilling);
            }                
            else
            {
                chkMilling.Image = PanelDrawing.PanelDrawingImages.NoBoardMilling;
                toolTip.SetToolTip(chkMilling, PanelDrawing.PanelDrawing.TT_NotCheckMilling);
            }

            setBoardDataToList();
        }

        private void OnSawCut(object sender, EventArgs e)
        {
            bCAD4.bCAD.objectUnMarkAll();
            _filter._useSawCut = chkSawCut.Checked;
            if (chkSawCut.Checked)
            {
                chkSawCut.Image = PanelDrawing.PanelDrawingImages.boardSawCut;
                toolTip.SetToolTip(chkSawCut, PanelDrawing.PanelDrawing.TT_CheckSawcut);
            }                
            else
            {
                chkSawCut.Image = PanelDrawing.PanelDrawingImages.NoBoardSawCut;
                toolTip.SetToolTip(chkSawCut, PanelDrawing.PanelDrawing.TT_NotCheckSawcut);
            }

            setBoardDataToList();
        }

        private void OnHoles(object sender, EventArgs e)
        {
            bCAD4.bCAD.objectUnMarkAll();
            _filter._useHoles = chkHoles.Checked;
            if (chkHoles.Checked)
            {
                chkHoles.Image = PanelDrawing.PanelDrawingImages.boardHole;
                toolTip.SetToolTip(chkHoles, PanelDrawing.PanelDrawing.TT_CheckHoles);
            }                
            else
            {
                chkHoles.Image = PanelDrawing.PanelDrawingImages.NoBoardHole;
                toolTip.SetToolTip(chkHoles, PanelDrawing.PanelDrawing.TT_NotCheckHoles);
            }

            setBoardDataToList();
        }

        /// <summary>
        /// A panel has drilling when its drilling data exists and the back, edge and face hole
        /// totals add up to more than zero, for example 0 + 2 + 0 gives true.
        /// </summary>
        private bool haveDrilling(DrawingPanel item)
        {
            DrillingListXml lst = item._drilling;

            if (lst == null)
            {
                return false;
            }

            int holescnt = lst.backTotalHoles + lst.edgeTotalHoles + lst.faceTotalHoles;

            return holescnt > 0;
        }
#endregion
    #region Filter

    #region Controls
    
    /// <summary>
    /// Filter check boxes; their CheckedChanged handlers keep _filter in step with them.
    /// </summary>
    private CheckBox chkSimpleBoard;
    private CheckBox chkFigBoard;
    private CheckBox chkBentBoard;
    private CheckBox chkDrilling;
    private CheckBox chkMilling;
    private CheckBox chkSawCut;
    private CheckBox chkHoles;

    /// <summary>
    /// Set by the constructor; when false, the drilling filter and table output are disabled.
    /// </summary>
    private bool _useProcessing;
    private ToolTip toolTip;
    /// <summary>
    /// Filter applied by IsFilterCompatible to both the list and the output; init copies its
    /// initial values onto the check boxes.
    /// </summary>
    private PanelFilter _filter = new PanelFilter();
    #endregion Controls


    #endregion Filter

    }
    #endregion

}

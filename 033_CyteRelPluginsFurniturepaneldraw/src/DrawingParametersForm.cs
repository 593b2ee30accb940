/*
 * Lets the user maintain a list of named DrawingParam entries for panel drawings and edit one
 * working entry through the form's controls. The constructor builds the controls, then init fills
 * the combo captions, sizes a few check boxes and loads the working entry, m_curParam, into the
 * controls with setDrawingParam. Choosing a list entry copies it into m_curParam and reloads the
 * controls. The Set button reads the controls back with getDrawingParam and then updates the entry
 * with the same name or adds a new one. Check-box and radio handlers enable dependent controls,
 * and OnOK saves the title-block texts and side names to application settings.
 */
using System;
using drarebex;
using drarebex.util;
using fo;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
  /// <summary>
  /// The caller passes its list to setParamList and can preselect an entry by name with
  /// setCurrentDrawingParam; the list object is kept by reference, so Delete, Sort and Set change
  /// the caller's list in place.
  /// </summary>
  public class DrawingParametersForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Number of decimal places passed to Round.round for every numeric text box, and the exponent
    /// behind MIN_GOODVALUE.
    /// </summary>
    private static int PRECISION = 1;
    /// <summary>
    /// Smallest accepted numeric input, computed in init as 10 to the power of minus PRECISION,
    /// which is 0.1 for PRECISION 1; non-negative inputs below it are raised to it by the leave
    /// handlers.
    /// </summary>
    private static double MIN_GOODVALUE;

    /// <summary>
    /// Same objects as the list box items, so renaming an entry changes the text the list box shows
    /// once the item is re-inserted.
    /// </summary>
    private List<DrawingParam> m_paramList;
    /// <summary>
    /// Working entry bound to the controls; it is never put into m_paramList itself, since butSet
    /// adds a new DrawingParam constructed from it.
    /// </summary>
    private DrawingParam	 m_curParam;

    /// <summary>
    /// Created on the first rename and reused afterwards; null until then.
    /// </summary>
    private fo.ui.DesignationForm m_renameForm;

    /// <summary>
    /// The components container holds the ErrorProvider and ToolTip, so they are released only on
    /// an explicit dispose; the base call then disposes the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private System.ComponentModel.IContainer components;
    internal System.Windows.Forms.ListBox listBoxData;
    internal System.Windows.Forms.Button butSet;
    internal System.Windows.Forms.Button butSort;
    internal System.Windows.Forms.Button butRename;
    internal System.Windows.Forms.Button butDelete;
    internal System.Windows.Forms.Button butOK;
    internal bCAD_Controls.BreakLine breakLine1;
    internal System.Windows.Forms.TextBox edtName;
    internal System.Windows.Forms.Label lblDesignation;
    private System.Windows.Forms.TabControl tabCtrl;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tPFormat;
    internal System.Windows.Forms.GroupBox grBoxSet;
    internal System.Windows.Forms.CheckBox chBoxBlankSize;
    internal System.Windows.Forms.GroupBox grBoxGrid;
    internal System.Windows.Forms.TextBox edtGridStep;
    internal System.Windows.Forms.Label lblGridStep;
    internal System.Windows.Forms.CheckBox chBoxDrawGrid;
    internal System.Windows.Forms.GroupBox grBoxHolePos;
    internal System.Windows.Forms.RadioButton rButFromBase;
    internal System.Windows.Forms.RadioButton rButFromEdge;
    internal System.Windows.Forms.CheckBox chBoxSeriesPos;
    internal System.Windows.Forms.CheckBox chBoxHolePos;
    internal System.Windows.Forms.CheckBox chBoxMatPath;
    internal System.Windows.Forms.CheckBox chBoxBndPath;
    internal System.Windows.Forms.CheckBox chBoxTableDr;
    internal System.Windows.Forms.CheckBox chBoxTitle;
    internal System.Windows.Forms.CheckBox chBoxPanelSize;
    internal System.Windows.Forms.CheckBox chBoxSet;
    internal System.Windows.Forms.GroupBox grBoxHole;
    internal System.Windows.Forms.Label lblMinLen;
    internal System.Windows.Forms.TextBox edtSignSize;
    internal System.Windows.Forms.PictureBox pictureBox1;
    internal System.Windows.Forms.TextBox edtMinLen;
    internal System.Windows.Forms.CheckBox chBoxUserBnd;
    internal System.Windows.Forms.RadioButton rButSignHole;
    internal System.Windows.Forms.RadioButton rButRealHole;
    internal System.Windows.Forms.GroupBox grBoxLines;
    internal System.Windows.Forms.PictureBox pictureBox5;
    internal System.Windows.Forms.TextBox edtCenterLen;
    internal System.Windows.Forms.TextBox edtDashedLen;
    internal System.Windows.Forms.TextBox edtAuxWidth;
    internal System.Windows.Forms.TextBox edtSolidWidth;
    internal System.Windows.Forms.PictureBox pictureBox4;
    internal System.Windows.Forms.Label lblStrokeLen;
    internal System.Windows.Forms.Label lblLineWidth;
    internal System.Windows.Forms.PictureBox pictureBox3;
    internal System.Windows.Forms.PictureBox pictureBox2;
    internal System.Windows.Forms.GroupBox grBoxDim;
    internal System.Windows.Forms.TextBox edtStepValue;
    internal System.Windows.Forms.CheckBox chBoxUseStep;
    internal System.Windows.Forms.GroupBox grBoxInscription;
    internal System.Windows.Forms.TextBox edtFactory;
    internal System.Windows.Forms.TextBox edtConfirme;
    internal System.Windows.Forms.TextBox edtNCtrl;
    internal System.Windows.Forms.TextBox edtTCtrl;
    internal System.Windows.Forms.TextBox edtCheck;
    internal System.Windows.Forms.TextBox edtDevelop;
    internal System.Windows.Forms.Label lblFactory;
    internal System.Windows.Forms.Label lblConfirme;
    internal System.Windows.Forms.Label lblNCtrl;
    internal System.Windows.Forms.Label lblTCtrl;
    internal System.Windows.Forms.Label lblCheck;
    internal System.Windows.Forms.Label lblDevelop;
    internal System.Windows.Forms.GroupBox grBoxType;
    internal System.Windows.Forms.RadioButton rButReductive;
    internal System.Windows.Forms.RadioButton rButGOST;
    internal System.Windows.Forms.GroupBox groupBox6;
    internal System.Windows.Forms.Label lblRightM;
    internal System.Windows.Forms.Label lblLeftM;
    internal System.Windows.Forms.Label lblBotM;
    internal System.Windows.Forms.Label lblTopM;
    internal System.Windows.Forms.TextBox edtRightM;
    internal System.Windows.Forms.TextBox edtLeftM;
    internal System.Windows.Forms.TextBox edtBotM;
    internal System.Windows.Forms.TextBox edtTopM;
    internal System.Windows.Forms.Label lblMargin;
    internal System.Windows.Forms.ComboBox cboLayer;
    internal System.Windows.Forms.Label lblLayer;
    /// <summary>
    /// Every control gets its error text, icon alignment and padding from the resource file, with
    /// the form as ContainerControl.
    /// </summary>
    private System.Windows.Forms.ErrorProvider errorProvider;
    internal System.Windows.Forms.ComboBox cboPanelDir;
    internal System.Windows.Forms.Label lblPanelDir;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.TextBox edtBackSideName;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox edtFaceSideName;
    private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkKey;
		private System.Windows.Forms.CheckBox chkTexture;
		private System.Windows.Forms.CheckBox chkSawcutSizes;
		internal System.Windows.Forms.GroupBox groupBox2;
    internal System.Windows.Forms.CheckBox chBoxEdge;
    private System.Windows.Forms.CheckBox chkEdgeContour;
    private System.Windows.Forms.CheckBox chkNewModel;
    private System.Windows.Forms.CheckBox chkDotOnBase;
    private System.Windows.Forms.CheckBox chkNewView;
    private System.Windows.Forms.CheckBox chkZeroInBase;

    /// <summary>
    /// Creates every control, applies localized resources by control-name keys and nests the
    /// controls into group boxes and the two tab pages. Layout is suspended while building and
    /// resumed at the end, so only one layout pass runs. Handlers are wired for the list selection,
    /// several check boxes and radios, and the buttons. butOK carries DialogResult.OK and is the
    /// AcceptButton, so Enter or a click closes the dialog after OnOK has run. rButFromEdge starts
    /// checked.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawingParametersForm));
      this.listBoxData = new System.Windows.Forms.ListBox();
      this.edtName = new System.Windows.Forms.TextBox();
      this.lblDesignation = new System.Windows.Forms.Label();
      this.tabCtrl = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.chkNewView = new System.Windows.Forms.CheckBox();
      this.chkNewModel = new System.Windows.Forms.CheckBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.chkDotOnBase = new System.Windows.Forms.CheckBox();
      this.chkKey = new System.Windows.Forms.CheckBox();
      this.chkTexture = new System.Windows.Forms.CheckBox();
      this.edtBackSideName = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.edtFaceSideName = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.cboPanelDir = new System.Windows.Forms.ComboBox();
      this.lblPanelDir = new System.Windows.Forms.Label();
      this.grBoxDim = new System.Windows.Forms.GroupBox();
      this.edtStepValue = new System.Windows.Forms.TextBox();
      this.chBoxUseStep = new System.Windows.Forms.CheckBox();
      this.grBoxLines = new System.Windows.Forms.GroupBox();
      this.pictureBox5 = new System.Windows.Forms.PictureBox();
      this.edtCenterLen = new System.Windows.Forms.TextBox();
      this.edtDashedLen = new System.Windows.Forms.TextBox();
      this.edtAuxWidth = new System.Windows.Forms.TextBox();
      this.edtSolidWidth = new System.Windows.Forms.TextBox();
      this.pictureBox4 = new System.Windows.Forms.PictureBox();
      this.lblStrokeLen = new System.Windows.Forms.Label();
      this.lblLineWidth = new System.Windows.Forms.Label();
      this.pictureBox3 = new System.Windows.Forms.PictureBox();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.grBoxHole = new System.Windows.Forms.GroupBox();
      this.lblMinLen = new System.Windows.Forms.Label();
      this.edtSignSize = new System.Windows.Forms.TextBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.edtMinLen = new System.Windows.Forms.TextBox();
      this.chBoxUserBnd = new System.Windows.Forms.CheckBox();
      this.rButSignHole = new System.Windows.Forms.RadioButton();
      this.rButRealHole = new System.Windows.Forms.RadioButton();
      this.grBoxSet = new System.Windows.Forms.GroupBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.chkEdgeContour = new System.Windows.Forms.CheckBox();
      this.chBoxEdge = new System.Windows.Forms.CheckBox();
      this.chkSawcutSizes = new System.Windows.Forms.CheckBox();
      this.chBoxBlankSize = new System.Windows.Forms.CheckBox();
      this.grBoxGrid = new System.Windows.Forms.GroupBox();
      this.edtGridStep = new System.Windows.Forms.TextBox();
      this.lblGridStep = new System.Windows.Forms.Label();
      this.chBoxDrawGrid = new System.Windows.Forms.CheckBox();
      this.grBoxHolePos = new System.Windows.Forms.GroupBox();
      this.chkZeroInBase = new System.Windows.Forms.CheckBox();
      this.rButFromBase = new System.Windows.Forms.RadioButton();
      this.rButFromEdge = new System.Windows.Forms.RadioButton();
      this.chBoxSeriesPos = new System.Windows.Forms.CheckBox();
      this.chBoxHolePos = new System.Windows.Forms.CheckBox();
      this.chBoxMatPath = new System.Windows.Forms.CheckBox();
      this.chBoxBndPath = new System.Windows.Forms.CheckBox();
      this.chBoxTableDr = new System.Windows.Forms.CheckBox();
      this.chBoxTitle = new System.Windows.Forms.CheckBox();
      this.chBoxPanelSize = new System.Windows.Forms.CheckBox();
      this.chBoxSet = new System.Windows.Forms.CheckBox();
      this.tPFormat = new System.Windows.Forms.TabPage();
      this.cboLayer = new System.Windows.Forms.ComboBox();
      this.lblLayer = new System.Windows.Forms.Label();
      this.grBoxType = new System.Windows.Forms.GroupBox();
      this.rButReductive = new System.Windows.Forms.RadioButton();
      this.rButGOST = new System.Windows.Forms.RadioButton();
      this.groupBox6 = new System.Windows.Forms.GroupBox();
      this.lblRightM = new System.Windows.Forms.Label();
      this.lblLeftM = new System.Windows.Forms.Label();
      this.lblBotM = new System.Windows.Forms.Label();
      this.lblTopM = new System.Windows.Forms.Label();
      this.edtRightM = new System.Windows.Forms.TextBox();
      this.edtLeftM = new System.Windows.Forms.TextBox();
      this.edtBotM = new System.Windows.Forms.TextBox();
      this.edtTopM = new System.Windows.Forms.TextBox();
      this.lblMargin = new System.Windows.Forms.Label();
      this.grBoxInscription = new System.Windows.Forms.GroupBox();
      this.edtFactory = new System.Windows.Forms.TextBox();
      this.edtConfirme = new System.Windows.Forms.TextBox();
      this.edtNCtrl = new System.Windows.Forms.TextBox();
      this.edtTCtrl = new System.Windows.Forms.TextBox();
      this.edtCheck = new System.Windows.Forms.TextBox();
      this.edtDevelop = new System.Windows.Forms.TextBox();
      this.lblFactory = new System.Windows.Forms.Label();
      this.lblConfirme = new System.Windows.Forms.Label();
      this.lblNCtrl = new System.Windows.Forms.Label();
      this.lblTCtrl = new System.Windows.Forms.Label();
      this.lblCheck = new System.Windows.Forms.Label();
      this.lblDevelop = new System.Windows.Forms.Label();
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.breakLine1 = new bCAD_Controls.BreakLine();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.butOK = new System.Windows.Forms.Button();
      this.butSet = new System.Windows.Forms.Button();
      this.butSort = new System.Windows.Forms.Button();
      this.butRename = new System.Windows.Forms.Button();
      this.butDelete = new System.Windows.Forms.Button();
      this.tabCtrl.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.grBoxDim.SuspendLayout();
      this.grBoxLines.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      this.grBoxHole.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.grBoxSet.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.grBoxGrid.SuspendLayout();
      this.grBoxHolePos.SuspendLayout();
      this.tPFormat.SuspendLayout();
      this.grBoxType.SuspendLayout();
      this.groupBox6.SuspendLayout();
      this.grBoxInscription.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // listBoxData
      // 
      this.listBoxData.AccessibleDescription = null;
      this.listBoxData.AccessibleName = null;
      resources.ApplyResources(this.listBoxData, "listBoxData");
      this.listBoxData.BackgroundImage = null;
      this.errorProvider.SetError(this.listBoxData, resources.GetString("listBoxData.Error"));
      this.listBoxData.Font = null;
      this.errorProvider.SetIconAlignment(this.listBoxData, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("listBoxData.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.listBoxData, ((int)(resources.GetObject("listBoxData.IconPadding"))));
      this.listBoxData.Name = "listBoxData";
      this.toolTip.SetToolTip(this.listBoxData, resources.GetString("listBoxData.ToolTip"));
      this.listBoxData.SelectedIndexChanged += new System.EventHandler(this.listBoxData_selectedIndexChanged);
      // 
      // edtName
      // 
      this.edtName.AcceptsReturn = true;
      this.edtName.AccessibleDescription = null;
      this.edtName.AccessibleName = null;
      resources.ApplyResources(this.edtName, "edtName");
      this.edtName.BackgroundImage = null;
      this.errorProvider.SetError(this.edtName, resources.GetString("edtName.Error"));
      this.edtName.Font = null;
      this.errorProvider.SetIconAlignment(this.edtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtName.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtName, ((int)(resources.GetObject("edtName.IconPadding"))));
      this.edtName.Name = "edtName";
      this.toolTip.SetToolTip(this.edtName, resources.GetString("edtName.ToolTip"));
      // 
      // lblDesignation
      // 
      this.lblDesignation.AccessibleDescription = null;
      this.lblDesignation.AccessibleName = null;
      resources.ApplyResources(this.lblDesignation, "lblDesignation");
      this.errorProvider.SetError(this.lblDesignation, resources.GetString("lblDesignation.Error"));
      this.lblDesignation.Font = null;
      this.errorProvider.SetIconAlignment(this.lblDesignation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDesignation.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblDesignation, ((int)(resources.GetObject("lblDesignation.IconPadding"))));
      this.lblDesignation.Name = "lblDesignation";
      this.toolTip.SetToolTip(this.lblDesignation, resources.GetString("lblDesignation.ToolTip"));
      // 
      // tabCtrl
      // 
      this.tabCtrl.AccessibleDescription = null;
      this.tabCtrl.AccessibleName = null;
      resources.ApplyResources(this.tabCtrl, "tabCtrl");
      this.tabCtrl.BackgroundImage = null;
      this.tabCtrl.Controls.Add(this.tabPage1);
      this.tabCtrl.Controls.Add(this.tPFormat);
      this.errorProvider.SetError(this.tabCtrl, resources.GetString("tabCtrl.Error"));
      this.tabCtrl.Font = null;
      this.errorProvider.SetIconAlignment(this.tabCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabCtrl.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.tabCtrl, ((int)(resources.GetObject("tabCtrl.IconPadding"))));
      this.tabCtrl.Name = "tabCtrl";
      this.tabCtrl.SelectedIndex = 0;
      this.toolTip.SetToolTip(this.tabCtrl, resources.GetString("tabCtrl.ToolTip"));
      // 
      // tabPage1
      // 
      this.tabPage1.AccessibleDescription = null;
      this.tabPage1.AccessibleName = null;
      resources.ApplyResources(this.tabPage1, "tabPage1");
      this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
      this.tabPage1.BackgroundImage = null;
      this.tabPage1.Controls.Add(this.chkNewView);
      this.tabPage1.Controls.Add(this.chkNewModel);
      this.tabPage1.Controls.Add(this.groupBox1);
      this.tabPage1.Controls.Add(this.edtBackSideName);
      this.tabPage1.Controls.Add(this.label2);
      this.tabPage1.Controls.Add(this.edtFaceSideName);
      this.tabPage1.Controls.Add(this.label1);
      this.tabPage1.Controls.Add(this.cboPanelDir);
      this.tabPage1.Controls.Add(this.lblPanelDir);
      this.tabPage1.Controls.Add(this.grBoxDim);
      this.tabPage1.Controls.Add(this.grBoxLines);
      this.tabPage1.Controls.Add(this.grBoxHole);
      this.tabPage1.Controls.Add(this.grBoxSet);
      // Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl
      // refuses (it takes only tab pages): there the tab pages get no error icon.
      if (System.Type.GetType("Mono.Runtime") == null)
        this.errorProvider.SetError(this.tabPage1, resources.GetString("tabPage1.Error"));
      this.tabPage1.Font = null;
      if (System.Type.GetType("Mono.Runtime") == null)
      {
        this.errorProvider.SetIconAlignment(this.tabPage1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPage1.IconAlignment"))));
        this.errorProvider.SetIconPadding(this.tabPage1, ((int)(resources.GetObject("tabPage1.IconPadding"))));
      }
      this.tabPage1.Name = "tabPage1";
      this.toolTip.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip"));
      // 
      // chkNewView
      // 
      this.chkNewView.AccessibleDescription = null;
      this.chkNewView.AccessibleName = null;
      resources.ApplyResources(this.chkNewView, "chkNewView");
      this.chkNewView.BackgroundImage = null;
      this.errorProvider.SetError(this.chkNewView, resources.GetString("chkNewView.Error"));
      this.chkNewView.Font = null;
      this.errorProvider.SetIconAlignment(this.chkNewView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkNewView.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chkNewView, ((int)(resources.GetObject("chkNewView.IconPadding"))));
      this.chkNewView.Name = "chkNewView";
      this.toolTip.SetToolTip(this.chkNewView, resources.GetString("chkNewView.ToolTip"));
      this.chkNewView.UseVisualStyleBackColor = true;
      // 
      // chkNewModel
      // 
      this.chkNewModel.AccessibleDescription = null;
      this.chkNewModel.AccessibleName = null;
      resources.ApplyResources(this.chkNewModel, "chkNewModel");
      this.chkNewModel.BackgroundImage = null;
      this.errorProvider.SetError(this.chkNewModel, resources.GetString("chkNewModel.Error"));
      this.chkNewModel.Font = null;
      this.errorProvider.SetIconAlignment(this.chkNewModel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkNewModel.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chkNewModel, ((int)(resources.GetObject("chkNewModel.IconPadding"))));
      this.chkNewModel.Name = "chkNewModel";
      this.toolTip.SetToolTip(this.chkNewModel, resources.GetString("chkNewModel.ToolTip"));
      this.chkNewModel.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      this.groupBox1.AccessibleDescription = null;
      this.groupBox1.AccessibleName = null;
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.BackgroundImage = null;
      this.groupBox1.Controls.Add(this.chkDotOnBase);
      this.groupBox1.Controls.Add(this.chkKey);
      this.groupBox1.Controls.Add(this.chkTexture);
      this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
      this.groupBox1.Font = null;
      this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
      // 
      // chkDotOnBase
      // 
      this.chkDotOnBase.AccessibleDescription = null;
      this.chkDotOnBase.AccessibleName = null;
      resources.ApplyResources(this.chkDotOnBase, "chkDotOnBase");
      this.chkDotOnBase.BackgroundImage = null;
      this.errorProvider.SetError(this.chkDotOnBase, resources.GetString("chkDotOnBase.Error"));
      this.chkDotOnBase.Font = null;
      this.errorProvider.SetIconAlignment(this.chkDotOnBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkDotOnBase.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chkDotOnBase, ((int)(resources.GetObject("chkDotOnBase.IconPadding"))));
      this.chkDotOnBase.Name = "chkDotOnBase";
      this.toolTip.SetToolTip(this.chkDotOnBase, resources.GetString("chkDotOnBase.ToolTip"));
      this.chkDotOnBase.UseVisualStyleBackColor = true;
      // 
      // chkKey
      // 
      this.chkKey.AccessibleDescription = null;
      this.chkKey.AccessibleName = null;
      resources.ApplyResources(this.chkKey, "chkKey");
      this.chkKey.BackgroundImage = null;
      this.errorProvider.SetError(this.chkKey, resources.GetString("chkKey.Error"));
      this.chkKey.Font = null;
      this.errorProvider.SetIconAlignment(this.chkKey, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkKey.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chkKey, ((int)(resources.GetObject("chkKey.IconPadding"))));
      this.chkKey.Name = "chkKey";
      this.toolTip.SetToolTip(this.chkKey, resources.GetString("chkKey.ToolTip"));
      this.chkKey.UseVisualStyleBackColor = true;
      // 
      // chkTexture
      // 
      this.chkTexture.AccessibleDescription = null;
      this.chkTexture.AccessibleName = null;
      resources.ApplyResources(this.chkTexture, "chkTexture");
      this.chkTexture.BackgroundImage = null;
      this.errorProvider.SetError(this.chkTexture, resources.GetString("chkTexture.Error"));
      this.chkTexture.Font = null;
      this.errorProvider.SetIconAlignment(this.chkTexture, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkTexture.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chkTexture, ((int)(resources.GetObject("chkTexture.IconPadding"))));
      this.chkTexture.Name = "chkTexture";
      this.toolTip.SetToolTip(this.chkTexture, resources.GetString("chkTexture.ToolTip"));
      this.chkTexture.UseVisualStyleBackColor = true;
      // 
      // edtBackSideName
      // 
      this.edtBackSideName.AccessibleDescription = null;
      this.edtBackSideName.AccessibleName = null;
      resources.ApplyResources(this.edtBackSideName, "edtBackSideName");
      this.edtBackSideName.BackgroundImage = null;
      this.errorProvider.SetError(this.edtBackSideName, resources.GetString("edtBackSideName.Error"));
      this.edtBackSideName.Font = null;
      this.errorProvider.SetIconAlignment(this.edtBackSideName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtBackSideName.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtBackSideName, ((int)(resources.GetObject("edtBackSideName.IconPadding"))));
      this.edtBackSideName.Name = "edtBackSideName";
      this.toolTip.SetToolTip(this.edtBackSideName, resources.GetString("edtBackSideName.ToolTip"));
      // 
      // label2
      // 
      this.label2.AccessibleDescription = null;
      this.label2.AccessibleName = null;
      resources.ApplyResources(this.label2, "label2");
      this.errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
      this.label2.Font = null;
      this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
      this.label2.Name = "label2";
      this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
      // 
      // edtFaceSideName
      // 
      this.edtFaceSideName.AccessibleDescription = null;
      this.edtFaceSideName.AccessibleName = null;
      resources.ApplyResources(this.edtFaceSideName, "edtFaceSideName");
      this.edtFaceSideName.BackgroundImage = null;
      this.errorProvider.SetError(this.edtFaceSideName, resources.GetString("edtFaceSideName.Error"));
      this.edtFaceSideName.Font = null;
      this.errorProvider.SetIconAlignment(this.edtFaceSideName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFaceSideName.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtFaceSideName, ((int)(resources.GetObject("edtFaceSideName.IconPadding"))));
      this.edtFaceSideName.Name = "edtFaceSideName";
      this.toolTip.SetToolTip(this.edtFaceSideName, resources.GetString("edtFaceSideName.ToolTip"));
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
      this.label1.Font = null;
      this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
      this.label1.Name = "label1";
      this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
      // 
      // cboPanelDir
      // 
      this.cboPanelDir.AccessibleDescription = null;
      this.cboPanelDir.AccessibleName = null;
      resources.ApplyResources(this.cboPanelDir, "cboPanelDir");
      this.cboPanelDir.BackgroundImage = null;
      this.cboPanelDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.errorProvider.SetError(this.cboPanelDir, resources.GetString("cboPanelDir.Error"));
      this.cboPanelDir.Font = null;
      this.errorProvider.SetIconAlignment(this.cboPanelDir, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboPanelDir.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.cboPanelDir, ((int)(resources.GetObject("cboPanelDir.IconPadding"))));
      this.cboPanelDir.Name = "cboPanelDir";
      this.toolTip.SetToolTip(this.cboPanelDir, resources.GetString("cboPanelDir.ToolTip"));
      // 
      // lblPanelDir
      // 
      this.lblPanelDir.AccessibleDescription = null;
      this.lblPanelDir.AccessibleName = null;
      resources.ApplyResources(this.lblPanelDir, "lblPanelDir");
      this.errorProvider.SetError(this.lblPanelDir, resources.GetString("lblPanelDir.Error"));
      this.lblPanelDir.Font = null;
      this.errorProvider.SetIconAlignment(this.lblPanelDir, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPanelDir.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblPanelDir, ((int)(resources.GetObject("lblPanelDir.IconPadding"))));
      this.lblPanelDir.Name = "lblPanelDir";
      this.toolTip.SetToolTip(this.lblPanelDir, resources.GetString("lblPanelDir.ToolTip"));
      // 
      // grBoxDim
      // 
      this.grBoxDim.AccessibleDescription = null;
      this.grBoxDim.AccessibleName = null;
      resources.ApplyResources(this.grBoxDim, "grBoxDim");
      this.grBoxDim.BackgroundImage = null;
      this.grBoxDim.Controls.Add(this.edtStepValue);
      this.grBoxDim.Controls.Add(this.chBoxUseStep);
      this.errorProvider.SetError(this.grBoxDim, resources.GetString("grBoxDim.Error"));
      this.grBoxDim.Font = null;
      this.errorProvider.SetIconAlignment(this.grBoxDim, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxDim.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.grBoxDim, ((int)(resources.GetObject("grBoxDim.IconPadding"))));
      this.grBoxDim.Name = "grBoxDim";
      this.grBoxDim.TabStop = false;
      this.toolTip.SetToolTip(this.grBoxDim, resources.GetString("grBoxDim.ToolTip"));
      // 
      // edtStepValue
      // 
      this.edtStepValue.AcceptsReturn = true;
      this.edtStepValue.AccessibleDescription = null;
      this.edtStepValue.AccessibleName = null;
      resources.ApplyResources(this.edtStepValue, "edtStepValue");
      this.edtStepValue.BackgroundImage = null;
      this.errorProvider.SetError(this.edtStepValue, resources.GetString("edtStepValue.Error"));
      this.edtStepValue.Font = null;
      this.errorProvider.SetIconAlignment(this.edtStepValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtStepValue.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtStepValue, ((int)(resources.GetObject("edtStepValue.IconPadding"))));
      this.edtStepValue.Name = "edtStepValue";
      this.toolTip.SetToolTip(this.edtStepValue, resources.GetString("edtStepValue.ToolTip"));
      // 
      // chBoxUseStep
      // 
      this.chBoxUseStep.AccessibleDescription = null;
      this.chBoxUseStep.AccessibleName = null;
      resources.ApplyResources(this.chBoxUseStep, "chBoxUseStep");
      this.chBoxUseStep.BackgroundImage = null;
      this.errorProvider.SetError(this.chBoxUseStep, resources.GetString("chBoxUseStep.Error"));
      this.chBoxUseStep.Font = null;
      this.errorProvider.SetIconAlignment(this.chBoxUseStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxUseStep.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chBoxUseStep, ((int)(resources.GetObject("chBoxUseStep.IconPadding"))));
      this.chBoxUseStep.Name = "chBoxUseStep";
      this.toolTip.SetToolTip(this.chBoxUseStep, resources.GetString("chBoxUseStep.ToolTip"));
      this.chBoxUseStep.CheckedChanged += new System.EventHandler(this.chBoxUseStep_checkedChanged);
      // 
      // grBoxLines
      // 
      this.grBoxLines.AccessibleDescription = null;
      this.grBoxLines.AccessibleName = null;
      resources.ApplyResources(this.grBoxLines, "grBoxLines");
      this.grBoxLines.BackgroundImage = null;
      this.grBoxLines.Controls.Add(this.pictureBox5);
      this.grBoxLines.Controls.Add(this.edtCenterLen);
      this.grBoxLines.Controls.Add(this.edtDashedLen);
      this.grBoxLines.Controls.Add(this.edtAuxWidth);
      this.grBoxLines.Controls.Add(this.edtSolidWidth);
      this.grBoxLines.Controls.Add(this.pictureBox4);
      this.grBoxLines.Controls.Add(this.lblStrokeLen);
      this.grBoxLines.Controls.Add(this.lblLineWidth);
      this.grBoxLines.Controls.Add(this.pictureBox3);
      this.grBoxLines.Controls.Add(this.pictureBox2);
      this.errorProvider.SetError(this.grBoxLines, resources.GetString("grBoxLines.Error"));
      this.grBoxLines.Font = null;
      this.errorProvider.SetIconAlignment(this.grBoxLines, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxLines.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.grBoxLines, ((int)(resources.GetObject("grBoxLines.IconPadding"))));
      this.grBoxLines.Name = "grBoxLines";
      this.grBoxLines.TabStop = false;
      this.toolTip.SetToolTip(this.grBoxLines, resources.GetString("grBoxLines.ToolTip"));
      // 
      // pictureBox5
      // 
      this.pictureBox5.AccessibleDescription = null;
      this.pictureBox5.AccessibleName = null;
      resources.ApplyResources(this.pictureBox5, "pictureBox5");
      this.pictureBox5.BackgroundImage = null;
      this.errorProvider.SetError(this.pictureBox5, resources.GetString("pictureBox5.Error"));
      this.pictureBox5.Font = null;
      this.errorProvider.SetIconAlignment(this.pictureBox5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox5.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.pictureBox5, ((int)(resources.GetObject("pictureBox5.IconPadding"))));
      this.pictureBox5.ImageLocation = null;
      this.pictureBox5.Name = "pictureBox5";
      this.pictureBox5.TabStop = false;
      this.toolTip.SetToolTip(this.pictureBox5, resources.GetString("pictureBox5.ToolTip"));
      // 
      // edtCenterLen
      // 
      this.edtCenterLen.AcceptsReturn = true;
      this.edtCenterLen.AccessibleDescription = null;
      this.edtCenterLen.AccessibleName = null;
      resources.ApplyResources(this.edtCenterLen, "edtCenterLen");
      this.edtCenterLen.BackgroundImage = null;
      this.errorProvider.SetError(this.edtCenterLen, resources.GetString("edtCenterLen.Error"));
      this.edtCenterLen.Font = null;
      this.errorProvider.SetIconAlignment(this.edtCenterLen, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtCenterLen.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtCenterLen, ((int)(resources.GetObject("edtCenterLen.IconPadding"))));
      this.edtCenterLen.Name = "edtCenterLen";
      this.toolTip.SetToolTip(this.edtCenterLen, resources.GetString("edtCenterLen.ToolTip"));
      // 
      // edtDashedLen
      // 
      this.edtDashedLen.AcceptsReturn = true;
      this.edtDashedLen.AccessibleDescription = null;
      this.edtDashedLen.AccessibleName = null;
      resources.ApplyResources(this.edtDashedLen, "edtDashedLen");
      this.edtDashedLen.BackgroundImage = null;
      this.errorProvider.SetError(this.edtDashedLen, resources.GetString("edtDashedLen.Error"));
      this.edtDashedLen.Font = null;
      this.errorProvider.SetIconAlignment(this.edtDashedLen, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDashedLen.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtDashedLen, ((int)(resources.GetObject("edtDashedLen.IconPadding"))));
      this.edtDashedLen.Name = "edtDashedLen";
      this.toolTip.SetToolTip(this.edtDashedLen, resources.GetString("edtDashedLen.ToolTip"));
      // 
      // edtAuxWidth
      // 
      this.edtAuxWidth.AcceptsReturn = true;
      this.edtAuxWidth.AccessibleDescription = null;
      this.edtAuxWidth.AccessibleName = null;
      resources.ApplyResources(this.edtAuxWidth, "edtAuxWidth");
      this.edtAuxWidth.BackgroundImage = null;
      this.errorProvider.SetError(this.edtAuxWidth, resources.GetString("edtAuxWidth.Error"));
      this.edtAuxWidth.Font = null;
      this.errorProvider.SetIconAlignment(this.edtAuxWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtAuxWidth.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtAuxWidth, ((int)(resources.GetObject("edtAuxWidth.IconPadding"))));
      this.edtAuxWidth.Name = "edtAuxWidth";
      this.toolTip.SetToolTip(this.edtAuxWidth, resources.GetString("edtAuxWidth.ToolTip"));
      // 
      // edtSolidWidth
      // 
      this.edtSolidWidth.AcceptsReturn = true;
      this.edtSolidWidth.AccessibleDescription = null;
      this.edtSolidWidth.AccessibleName = null;
      resources.ApplyResources(this.edtSolidWidth, "edtSolidWidth");
      this.edtSolidWidth.BackgroundImage = null;
      this.errorProvider.SetError(this.edtSolidWidth, resources.GetString("edtSolidWidth.Error"));
      this.edtSolidWidth.Font = null;
      this.errorProvider.SetIconAlignment(this.edtSolidWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtSolidWidth.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtSolidWidth, ((int)(resources.GetObject("edtSolidWidth.IconPadding"))));
      this.edtSolidWidth.Name = "edtSolidWidth";
      this.toolTip.SetToolTip(this.edtSolidWidth, resources.GetString("edtSolidWidth.ToolTip"));
      // 
      // pictureBox4
      // 
      this.pictureBox4.AccessibleDescription = null;
      this.pictureBox4.AccessibleName = null;
      resources.ApplyResources(this.pictureBox4, "pictureBox4");
      this.pictureBox4.BackgroundImage = null;
      this.errorProvider.SetError(this.pictureBox4, resources.GetString("pictureBox4.Error"));
      this.pictureBox4.Font = null;
      this.errorProvider.SetIconAlignment(this.pictureBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox4.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.pictureBox4, ((int)(resources.GetObject("pictureBox4.IconPadding"))));
      this.pictureBox4.ImageLocation = null;
      this.pictureBox4.Name = "pictureBox4";
      this.pictureBox4.TabStop = false;
      this.toolTip.SetToolTip(this.pictureBox4, resources.GetString("pictureBox4.ToolTip"));
      // 
      // lblStrokeLen
      // 
      this.lblStrokeLen.AccessibleDescription = null;
      this.lblStrokeLen.AccessibleName = null;
      resources.ApplyResources(this.lblStrokeLen, "lblStrokeLen");
      this.errorProvider.SetError(this.lblStrokeLen, resources.GetString("lblStrokeLen.Error"));
      this.lblStrokeLen.Font = null;
      this.errorProvider.SetIconAlignment(this.lblStrokeLen, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblStrokeLen.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblStrokeLen, ((int)(resources.GetObject("lblStrokeLen.IconPadding"))));
      this.lblStrokeLen.Name = "lblStrokeLen";
      this.toolTip.SetToolTip(this.lblStrokeLen, resources.GetString("lblStrokeLen.ToolTip"));
      // 
      // lblLineWidth
      // 
      this.lblLineWidth.AccessibleDescription = null;
      this.lblLineWidth.AccessibleName = null;
      resources.ApplyResources(this.lblLineWidth, "lblLineWidth");
      this.errorProvider.SetError(this.lblLineWidth, resources.GetString("lblLineWidth.Error"));
      this.lblLineWidth.Font = null;
      this.errorProvider.SetIconAlignment(this.lblLineWidth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLineWidth.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblLineWidth, ((int)(resources.GetObject("lblLineWidth.IconPadding"))));
      this.lblLineWidth.Name = "lblLineWidth";
      this.toolTip.SetToolTip(this.lblLineWidth, resources.GetString("lblLineWidth.ToolTip"));
      // 
      // pictureBox3
      // 
      this.pictureBox3.AccessibleDescription = null;
      this.pictureBox3.AccessibleName = null;
      resources.ApplyResources(this.pictureBox3, "pictureBox3");
      this.pictureBox3.BackgroundImage = null;
      this.errorProvider.SetError(this.pictureBox3, resources.GetString("pictureBox3.Error"));
      this.pictureBox3.Font = null;
      this.errorProvider.SetIconAlignment(this.pictureBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox3.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.pictureBox3, ((int)(resources.GetObject("pictureBox3.IconPadding"))));
      this.pictureBox3.ImageLocation = null;
      this.pictureBox3.Name = "pictureBox3";
      this.pictureBox3.TabStop = false;
      this.toolTip.SetToolTip(this.pictureBox3, resources.GetString("pictureBox3.ToolTip"));
      // 
      // pictureBox2
      // 
      this.pictureBox2.AccessibleDescription = null;
      this.pictureBox2.AccessibleName = null;
      resources.ApplyResources(this.pictureBox2, "pictureBox2");
      this.pictureBox2.BackgroundImage = null;
      this.errorProvider.SetError(this.pictureBox2, resources.GetString("pictureBox2.Error"));
      this.pictureBox2.Font = null;
      this.errorProvider.SetIconAlignment(this.pictureBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox2.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.pictureBox2, ((int)(resources.GetObject("pictureBox2.IconPadding"))));
      this.pictureBox2.ImageLocation = null;
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.TabStop = false;
      this.toolTip.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
      // 
      // grBoxHole
      // 
      this.grBoxHole.AccessibleDescription = null;
      this.grBoxHole.AccessibleName = null;
      resources.ApplyResources(this.grBoxHole, "grBoxHole");
      this.grBoxHole.BackgroundImage = null;
      this.grBoxHole.Controls.Add(this.lblMinLen);
      this.grBoxHole.Controls.Add(this.edtSignSize);
      this.grBoxHole.Controls.Add(this.pictureBox1);
      this.grBoxHole.Controls.Add(this.edtMinLen);
      this.grBoxHole.Controls.Add(this.chBoxUserBnd);
      this.grBoxHole.Controls.Add(this.rButSignHole);
      this.grBoxHole.Controls.Add(this.rButRealHole);
      this.errorProvider.SetError(this.grBoxHole, resources.GetString("grBoxHole.Error"));
      this.grBoxHole.Font = null;
      this.errorProvider.SetIconAlignment(this.grBoxHole, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxHole.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.grBoxHole, ((int)(resources.GetObject("grBoxHole.IconPadding"))));
      this.grBoxHole.Name = "grBoxHole";
      this.grBoxHole.TabStop = false;
      this.toolTip.SetToolTip(this.grBoxHole, resources.GetString("grBoxHole.ToolTip"));
      // 
      // lblMinLen
      // 
      this.lblMinLen.AccessibleDescription = null;
      this.lblMinLen.AccessibleName = null;
      resources.ApplyResources(this.lblMinLen, "lblMinLen");
      this.errorProvider.SetError(this.lblMinLen, resources.GetString("lblMinLen.Error"));
      this.lblMinLen.Font = null;
      this.errorProvider.SetIconAlignment(this.lblMinLen, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMinLen.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblMinLen, ((int)(resources.GetObject("lblMinLen.IconPadding"))));
      this.lblMinLen.Name = "lblMinLen";
      this.toolTip.SetToolTip(this.lblMinLen, resources.GetString("lblMinLen.ToolTip"));
      // 
      // edtSignSize
      // 
      this.edtSignSize.AcceptsReturn = true;
      this.edtSignSize.AccessibleDescription = null;
      this.edtSignSize.AccessibleName = null;
      resources.ApplyResources(this.edtSignSize, "edtSignSize");
      this.edtSignSize.BackgroundImage = null;
      this.errorProvider.SetError(this.edtSignSize, resources.GetString("edtSignSize.Error"));
      this.edtSignSize.Font = null;
      this.errorProvider.SetIconAlignment(this.edtSignSize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtSignSize.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtSignSize, ((int)(resources.GetObject("edtSignSize.IconPadding"))));
      this.edtSignSize.Name = "edtSignSize";
      this.toolTip.SetToolTip(this.edtSignSize, resources.GetString("edtSignSize.ToolTip"));
      // 
      // pictureBox1
      // 
      this.pictureBox1.AccessibleDescription = null;
      this.pictureBox1.AccessibleName = null;
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.BackgroundImage = null;
      this.errorProvider.SetError(this.pictureBox1, resources.GetString("pictureBox1.Error"));
      this.pictureBox1.Font = null;
      this.errorProvider.SetIconAlignment(this.pictureBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox1.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.pictureBox1, ((int)(resources.GetObject("pictureBox1.IconPadding"))));
      this.pictureBox1.ImageLocation = null;
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      this.toolTip.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
      // 
      // edtMinLen
      // 
      this.edtMinLen.AcceptsReturn = true;
      this.edtMinLen.AccessibleDescription = null;
      this.edtMinLen.AccessibleName = null;
      resources.ApplyResources(this.edtMinLen, "edtMinLen");
      this.edtMinLen.BackgroundImage = null;
      this.errorProvider.SetError(this.edtMinLen, resources.GetString("edtMinLen.Error"));
      this.edtMinLen.Font = null;
      this.errorProvider.SetIconAlignment(this.edtMinLen, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtMinLen.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtMinLen, ((int)(resources.GetObject("edtMinLen.IconPadding"))));
      this.edtMinLen.Name = "edtMinLen";
      this.toolTip.SetToolTip(this.edtMinLen, resources.GetString("edtMinLen.ToolTip"));
      // 
      // chBoxUserBnd
      // 
      this.chBoxUserBnd.AccessibleDescription = null;
      this.chBoxUserBnd.AccessibleName = null;
      resources.ApplyResources(this.chBoxUserBnd, "chBoxUserBnd");
      this.chBoxUserBnd.BackgroundImage = null;
      this.errorProvider.SetError(this.chBoxUserBnd, resources.GetString("chBoxUserBnd.Error"));
      this.chBoxUserBnd.Font = null;
      this.errorProvider.SetIconAlignment(this.chBoxUserBnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxUserBnd.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chBoxUserBnd, ((int)(resources.GetObject("chBoxUserBnd.IconPadding"))));
      this.chBoxUserBnd.Name = "chBoxUserBnd";
      this.toolTip.SetToolTip(this.chBoxUserBnd, resources.GetString("chBoxUserBnd.ToolTip"));
      // 
      // rButSignHole
      // 
      this.rButSignHole.AccessibleDescription = null;
      this.rButSignHole.AccessibleName = null;
      resources.ApplyResources(this.rButSignHole, "rButSignHole");
      this.rButSignHole.BackgroundImage = null;
      this.errorProvider.SetError(this.rButSignHole, resources.GetString("rButSignHole.Error"));
      this.rButSignHole.Font = null;
      this.errorProvider.SetIconAlignment(this.rButSignHole, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButSignHole.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.rButSignHole, ((int)(resources.GetObject("rButSignHole.IconPadding"))));
      this.rButSignHole.Name = "rButSignHole";
      this.toolTip.SetToolTip(this.rButSignHole, resources.GetString("rButSignHole.ToolTip"));
      this.rButSignHole.CheckedChanged += new System.EventHandler(this.rButSignHole_checkedChanged);
      // 
      // rButRealHole
      // 
      this.rButRealHole.AccessibleDescription = null;
      this.rButRealHole.AccessibleName = null;
      resources.ApplyResources(this.rButRealHole, "rButRealHole");
      this.rButRealHole.BackgroundImage = null;
      this.errorProvider.SetError(this.rButRealHole, resources.GetString("rButRealHole.Error"));
      this.rButRealHole.Font = null;
      this.errorProvider.SetIconAlignment(this.rButRealHole, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButRealHole.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.rButRealHole, ((int)(resources.GetObject("rButRealHole.IconPadding"))));
      this.rButRealHole.Name = "rButRealHole";
      this.toolTip.SetToolTip(this.rButRealHole, resources.GetString("rButRealHole.ToolTip"));
      // 
      // grBoxSet
      // 
      this.grBoxSet.AccessibleDescription = null;
      this.grBoxSet.AccessibleName = null;
      resources.ApplyResources(this.grBoxSet, "grBoxSet");
      this.grBoxSet.BackgroundImage = null;
      this.grBoxSet.Controls.Add(this.groupBox2);
      this.grBoxSet.Controls.Add(this.chkSawcutSizes);
      this.grBoxSet.Controls.Add(this.chBoxBlankSize);
      this.grBoxSet.Controls.Add(this.grBoxGrid);
      this.grBoxSet.Controls.Add(this.grBoxHolePos);
      this.grBoxSet.Controls.Add(this.chBoxMatPath);
      this.grBoxSet.Controls.Add(this.chBoxBndPath);
      this.grBoxSet.Controls.Add(this.chBoxTableDr);
      this.grBoxSet.Controls.Add(this.chBoxTitle);
      this.grBoxSet.Controls.Add(this.chBoxPanelSize);
      this.grBoxSet.Controls.Add(this.chBoxSet);
      this.errorProvider.SetError(this.grBoxSet, resources.GetString("grBoxSet.Error"));
      this.grBoxSet.Font = null;
      this.errorProvider.SetIconAlignment(this.grBoxSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxSet.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.grBoxSet, ((int)(resources.GetObject("grBoxSet.IconPadding"))));
      this.grBoxSet.Name = "grBoxSet";
      this.grBoxSet.TabStop = false;
      this.toolTip.SetToolTip(this.grBoxSet, resources.GetString("grBoxSet.ToolTip"));
      // 
      // groupBox2
      // 
      this.groupBox2.AccessibleDescription = null;
      this.groupBox2.AccessibleName = null;
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.BackgroundImage = null;
      this.groupBox2.Controls.Add(this.chkEdgeContour);
      this.groupBox2.Controls.Add(this.chBoxEdge);
      this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
      this.groupBox2.Font = null;
      this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
      // 
      // chkEdgeContour
      // 
      this.chkEdgeContour.AccessibleDescription = null;
      this.chkEdgeContour.AccessibleName = null;
      resources.ApplyResources(this.chkEdgeContour, "chkEdgeContour");
      this.chkEdgeContour.BackgroundImage = null;
      this.errorProvider.SetError(this.chkEdgeContour, resources.GetString("chkEdgeContour.Error"));
      this.chkEdgeContour.Font = null;
      this.errorProvider.SetIconAlignment(this.chkEdgeContour, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkEdgeContour.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chkEdgeContour, ((int)(resources.GetObject("chkEdgeContour.IconPadding"))));
      this.chkEdgeContour.Name = "chkEdgeContour";
      this.toolTip.SetToolTip(this.chkEdgeContour, resources.GetString("chkEdgeContour.ToolTip"));
      this.chkEdgeContour.UseVisualStyleBackColor = true;
      // 
      // chBoxEdge
      // 
      this.chBoxEdge.AccessibleDescription = null;
      this.chBoxEdge.AccessibleName = null;
      resources.ApplyResources(this.chBoxEdge, "chBoxEdge");
      this.chBoxEdge.BackgroundImage = null;
      this.errorProvider.SetError(this.chBoxEdge, resources.GetString("chBoxEdge.Error"));
      this.chBoxEdge.Font = null;
      this.errorProvider.SetIconAlignment(this.chBoxEdge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxEdge.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chBoxEdge, ((int)(resources.GetObject("chBoxEdge.IconPadding"))));
      this.chBoxEdge.Name = "chBoxEdge";
      this.toolTip.SetToolTip(this.chBoxEdge, resources.GetString("chBoxEdge.ToolTip"));
      this.chBoxEdge.CheckedChanged += new System.EventHandler(this.OnEdgesChecked);
      // 
      // chkSawcutSizes
      // 
      this.chkSawcutSizes.AccessibleDescription = null;
      this.chkSawcutSizes.AccessibleName = null;
      resources.ApplyResources(this.chkSawcutSizes, "chkSawcutSizes");
      this.chkSawcutSizes.BackgroundImage = null;
      this.errorProvider.SetError(this.chkSawcutSizes, resources.GetString("chkSawcutSizes.Error"));
      this.chkSawcutSizes.Font = null;
      this.errorProvider.SetIconAlignment(this.chkSawcutSizes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSawcutSizes.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chkSawcutSizes, ((int)(resources.GetObject("chkSawcutSizes.IconPadding"))));
      this.chkSawcutSizes.Name = "chkSawcutSizes";
      this.toolTip.SetToolTip(this.chkSawcutSizes, resources.GetString("chkSawcutSizes.ToolTip"));
      this.chkSawcutSizes.UseVisualStyleBackColor = true;
      // 
      // chBoxBlankSize
      // 
      this.chBoxBlankSize.AccessibleDescription = null;
      this.chBoxBlankSize.AccessibleName = null;
      resources.ApplyResources(this.chBoxBlankSize, "chBoxBlankSize");
      this.chBoxBlankSize.BackgroundImage = null;
      this.errorProvider.SetError(this.chBoxBlankSize, resources.GetString("chBoxBlankSize.Error"));
      this.chBoxBlankSize.Font = null;
      this.errorProvider.SetIconAlignment(this.chBoxBlankSize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxBlankSize.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chBoxBlankSize, ((int)(resources.GetObject("chBoxBlankSize.IconPadding"))));
      this.chBoxBlankSize.Name = "chBoxBlankSize";
      this.toolTip.SetToolTip(this.chBoxBlankSize, resources.GetString("chBoxBlankSize.ToolTip"));
      // 
      // grBoxGrid
      // 
      this.grBoxGrid.AccessibleDescription = null;
      this.grBoxGrid.AccessibleName = null;
      resources.ApplyResources(this.grBoxGrid, "grBoxGrid");
      this.grBoxGrid.BackgroundImage = null;
      this.grBoxGrid.Controls.Add(this.edtGridStep);
      this.grBoxGrid.Controls.Add(this.lblGridStep);
      this.grBoxGrid.Controls.Add(this.chBoxDrawGrid);
      this.errorProvider.SetError(this.grBoxGrid, resources.GetString("grBoxGrid.Error"));
      this.grBoxGrid.Font = null;
      this.errorProvider.SetIconAlignment(this.grBoxGrid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxGrid.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.grBoxGrid, ((int)(resources.GetObject("grBoxGrid.IconPadding"))));
      this.grBoxGrid.Name = "grBoxGrid";
      this.grBoxGrid.TabStop = false;
      this.toolTip.SetToolTip(this.grBoxGrid, resources.GetString("grBoxGrid.ToolTip"));
      // 
      // edtGridStep
      // 
      this.edtGridStep.AcceptsReturn = true;
      this.edtGridStep.AccessibleDescription = null;
      this.edtGridStep.AccessibleName = null;
      resources.ApplyResources(this.edtGridStep, "edtGridStep");
      this.edtGridStep.BackgroundImage = null;
      this.errorProvider.SetError(this.edtGridStep, resources.GetString("edtGridStep.Error"));
      this.edtGridStep.Font = null;
      this.errorProvider.SetIconAlignment(this.edtGridStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtGridStep.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtGridStep, ((int)(resources.GetObject("edtGridStep.IconPadding"))));
      this.edtGridStep.Name = "edtGridStep";
      this.toolTip.SetToolTip(this.edtGridStep, resources.GetString("edtGridStep.ToolTip"));
      // 
      // lblGridStep
      // 
      this.lblGridStep.AccessibleDescription = null;
      this.lblGridStep.AccessibleName = null;
      resources.ApplyResources(this.lblGridStep, "lblGridStep");
      this.errorProvider.SetError(this.lblGridStep, resources.GetString("lblGridStep.Error"));
      this.lblGridStep.Font = null;
      this.errorProvider.SetIconAlignment(this.lblGridStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblGridStep.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblGridStep, ((int)(resources.GetObject("lblGridStep.IconPadding"))));
      this.lblGridStep.Name = "lblGridStep";
      this.toolTip.SetToolTip(this.lblGridStep, resources.GetString("lblGridStep.ToolTip"));
      // 
      // chBoxDrawGrid
      // 
      this.chBoxDrawGrid.AccessibleDescription = null;
      this.chBoxDrawGrid.AccessibleName = null;
      resources.ApplyResources(this.chBoxDrawGrid, "chBoxDrawGrid");
      this.chBoxDrawGrid.BackgroundImage = null;
      this.errorProvider.SetError(this.chBoxDrawGrid, resources.GetString("chBoxDrawGrid.Error"));
      this.chBoxDrawGrid.Font = null;
      this.errorProvider.SetIconAlignment(this.chBoxDrawGrid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxDrawGrid.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chBoxDrawGrid, ((int)(resources.GetObject("chBoxDrawGrid.IconPadding"))));
      this.chBoxDrawGrid.Name = "chBoxDrawGrid";
      this.toolTip.SetToolTip(this.chBoxDrawGrid, resources.GetString("chBoxDrawGrid.ToolTip"));
      this.chBoxDrawGrid.CheckedChanged += new System.EventHandler(this.chBoxDrawGrid_checkedChanged);
      // 
      // grBoxHolePos
      // 
      this.grBoxHolePos.AccessibleDescription = null;
      this.grBoxHolePos.AccessibleName = null;
      resources.ApplyResources(this.grBoxHolePos, "grBoxHolePos");
      this.grBoxHolePos.BackgroundImage = null;
      this.grBoxHolePos.Controls.Add(this.chkZeroInBase);
      this.grBoxHolePos.Controls.Add(this.rButFromBase);
      this.grBoxHolePos.Controls.Add(this.rButFromEdge);
      this.grBoxHolePos.Controls.Add(this.chBoxSeriesPos);
      this.grBoxHolePos.Controls.Add(this.chBoxHolePos);
      this.errorProvider.SetError(this.grBoxHolePos, resources.GetString("grBoxHolePos.Error"));
      this.grBoxHolePos.Font = null;
      this.errorProvider.SetIconAlignment(this.grBoxHolePos, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxHolePos.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.grBoxHolePos, ((int)(resources.GetObject("grBoxHolePos.IconPadding"))));
      this.grBoxHolePos.Name = "grBoxHolePos";
      this.grBoxHolePos.TabStop = false;
      this.toolTip.SetToolTip(this.grBoxHolePos, resources.GetString("grBoxHolePos.ToolTip"));
      // 
      // chkZeroInBase
      // 
      this.chkZeroInBase.AccessibleDescription = null;
      this.chkZeroInBase.AccessibleName = null;
      resources.ApplyResources(this.chkZeroInBase, "chkZeroInBase");
      this.chkZeroInBase.BackgroundImage = null;
      this.errorProvider.SetError(this.chkZeroInBase, resources.GetString("chkZeroInBase.Error"));
      this.chkZeroInBase.Font = null;
      this.errorProvider.SetIconAlignment(this.chkZeroInBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkZeroInBase.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chkZeroInBase, ((int)(resources.GetObject("chkZeroInBase.IconPadding"))));
      this.chkZeroInBase.Name = "chkZeroInBase";
      this.toolTip.SetToolTip(this.chkZeroInBase, resources.GetString("chkZeroInBase.ToolTip"));
      this.chkZeroInBase.UseVisualStyleBackColor = true;
      // 
      // rButFromBase
      // 
      this.rButFromBase.AccessibleDescription = null;
      this.rButFromBase.AccessibleName = null;
      resources.ApplyResources(this.rButFromBase, "rButFromBase");
      this.rButFromBase.BackgroundImage = null;
      this.errorProvider.SetError(this.rButFromBase, resources.GetString("rButFromBase.Error"));
      this.rButFromBase.Font = null;
      this.errorProvider.SetIconAlignment(this.rButFromBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButFromBase.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.rButFromBase, ((int)(resources.GetObject("rButFromBase.IconPadding"))));
      this.rButFromBase.Name = "rButFromBase";
      this.toolTip.SetToolTip(this.rButFromBase, resources.GetString("rButFromBase.ToolTip"));
      // 
      // rButFromEdge
      // 
      this.rButFromEdge.AccessibleDescription = null;
      this.rButFromEdge.AccessibleName = null;
      resources.ApplyResources(this.rButFromEdge, "rButFromEdge");
      this.rButFromEdge.BackgroundImage = null;
      this.rButFromEdge.Checked = true;
      this.errorProvider.SetError(this.rButFromEdge, resources.GetString("rButFromEdge.Error"));
      this.rButFromEdge.Font = null;
      this.errorProvider.SetIconAlignment(this.rButFromEdge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButFromEdge.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.rButFromEdge, ((int)(resources.GetObject("rButFromEdge.IconPadding"))));
      this.rButFromEdge.Name = "rButFromEdge";
      this.rButFromEdge.TabStop = true;
      this.toolTip.SetToolTip(this.rButFromEdge, resources.GetString("rButFromEdge.ToolTip"));
      // 
      // chBoxSeriesPos
      // 
      this.chBoxSeriesPos.AccessibleDescription = null;
      this.chBoxSeriesPos.AccessibleName = null;
      resources.ApplyResources(this.chBoxSeriesPos, "chBoxSeriesPos");
      this.chBoxSeriesPos.BackgroundImage = null;
      this.errorProvider.SetError(this.chBoxSeriesPos, resources.GetString("chBoxSeriesPos.Error"));
      this.chBoxSeriesPos.Font = null;
      this.errorProvider.SetIconAlignment(this.chBoxSeriesPos, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxSeriesPos.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chBoxSeriesPos, ((int)(resources.GetObject("chBoxSeriesPos.IconPadding"))));
      this.chBoxSeriesPos.Name = "chBoxSeriesPos";
      this.toolTip.SetToolTip(this.chBoxSeriesPos, resources.GetString("chBoxSeriesPos.ToolTip"));
      // 
      // chBoxHolePos
      // 
      this.chBoxHolePos.AccessibleDescription = null;
      this.chBoxHolePos.AccessibleName = null;
      resources.ApplyResources(this.chBoxHolePos, "chBoxHolePos");
      this.chBoxHolePos.BackgroundImage = null;
      this.errorProvider.SetError(this.chBoxHolePos, resources.GetString("chBoxHolePos.Error"));
      this.chBoxHolePos.Font = null;
      this.errorProvider.SetIconAlignment(this.chBoxHolePos, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxHolePos.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chBoxHolePos, ((int)(resources.GetObject("chBoxHolePos.IconPadding"))));
      this.chBoxHolePos.Name = "chBoxHolePos";
      this.toolTip.SetToolTip(this.chBoxHolePos, resources.GetString("chBoxHolePos.ToolTip"));
      this.chBoxHolePos.CheckedChanged += new System.EventHandler(this.chBoxHolePos_checkedChanged);
      // 
      // chBoxMatPath
      // 
      this.chBoxMatPath.AccessibleDescription = null;
      this.chBoxMatPath.AccessibleName = null;
      resources.ApplyResources(this.chBoxMatPath, "chBoxMatPath");
      this.chBoxMatPath.BackgroundImage = null;
      this.errorProvider.SetError(this.chBoxMatPath, resources.GetString("chBoxMatPath.Error"));
      this.chBoxMatPath.Font = null;
      this.errorProvider.SetIconAlignment(this.chBoxMatPath, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxMatPath.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chBoxMatPath, ((int)(resources.GetObject("chBoxMatPath.IconPadding"))));
      this.chBoxMatPath.Name = "chBoxMatPath";
      this.toolTip.SetToolTip(this.chBoxMatPath, resources.GetString("chBoxMatPath.ToolTip"));
      // 
      // chBoxBndPath
      // 
      this.chBoxBndPath.AccessibleDescription = null;
      this.chBoxBndPath.AccessibleName = null;
      resources.ApplyResources(this.chBoxBndPath, "chBoxBndPath");
      this.chBoxBndPath.BackgroundImage = null;
      this.errorProvider.SetError(this.chBoxBndPath, resources.GetString("chBoxBndPath.Error"));
      this.chBoxBndPath.Font = null;
      this.errorProvider.SetIconAlignment(this.chBoxBndPath, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxBndPath.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chBoxBndPath, ((int)(resources.GetObject("chBoxBndPath.IconPadding"))));
      this.chBoxBndPath.Name = "chBoxBndPath";
      this.toolTip.SetToolTip(this.chBoxBndPath, resources.GetString("chBoxBndPath.ToolTip"));
      // 
      // chBoxTableDr
      // 
      this.chBoxTableDr.AccessibleDescription = null;
      this.chBoxTableDr.AccessibleName = null;
      resources.ApplyResources(this.chBoxTableDr, "chBoxTableDr");
      this.chBoxTableDr.BackgroundImage = null;
      this.errorProvider.SetError(this.chBoxTableDr, resources.GetString("chBoxTableDr.Error"));
      this.chBoxTableDr.Font = null;
      this.errorProvider.SetIconAlignment(this.chBoxTableDr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxTableDr.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chBoxTableDr, ((int)(resources.GetObject("chBoxTableDr.IconPadding"))));
      this.chBoxTableDr.Name = "chBoxTableDr";
      this.toolTip.SetToolTip(this.chBoxTableDr, resources.GetString("chBoxTableDr.ToolTip"));
      // 
      // chBoxTitle
      // 
      this.chBoxTitle.AccessibleDescription = null;
      this.chBoxTitle.AccessibleName = null;
      resources.ApplyResources(this.chBoxTitle, "chBoxTitle");
      this.chBoxTitle.BackgroundImage = null;
      this.errorProvider.SetError(this.chBoxTitle, resources.GetString("chBoxTitle.Error"));
      this.chBoxTitle.Font = null;
      this.errorProvider.SetIconAlignment(this.chBoxTitle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxTitle.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chBoxTitle, ((int)(resources.GetObject("chBoxTitle.IconPadding"))));
      this.chBoxTitle.Name = "chBoxTitle";
      this.toolTip.SetToolTip(this.chBoxTitle, resources.GetString("chBoxTitle.ToolTip"));
      // 
      // chBoxPanelSize
      // 
      this.chBoxPanelSize.AccessibleDescription = null;
      this.chBoxPanelSize.AccessibleName = null;
      resources.ApplyResources(this.chBoxPanelSize, "chBoxPanelSize");
      this.chBoxPanelSize.BackgroundImage = null;
      this.errorProvider.SetError(this.chBoxPanelSize, resources.GetString("chBoxPanelSize.Error"));
      this.chBoxPanelSize.Font = null;
      this.errorProvider.SetIconAlignment(this.chBoxPanelSize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxPanelSize.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chBoxPanelSize, ((int)(resources.GetObject("chBoxPanelSize.IconPadding"))));
      this.chBoxPanelSize.Name = "chBoxPanelSize";
      this.toolTip.SetToolTip(this.chBoxPanelSize, resources.GetString("chBoxPanelSize.ToolTip"));
      // 
      // chBoxSet
      // 
      this.chBoxSet.AccessibleDescription = null;
      this.chBoxSet.AccessibleName = null;
      resources.ApplyResources(this.chBoxSet, "chBoxSet");
      this.chBoxSet.BackgroundImage = null;
      this.errorProvider.SetError(this.chBoxSet, resources.GetString("chBoxSet.Error"));
      this.chBoxSet.Font = null;
      this.errorProvider.SetIconAlignment(this.chBoxSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxSet.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.chBoxSet, ((int)(resources.GetObject("chBoxSet.IconPadding"))));
      this.chBoxSet.Name = "chBoxSet";
      this.toolTip.SetToolTip(this.chBoxSet, resources.GetString("chBoxSet.ToolTip"));
      this.chBoxSet.CheckedChanged += new System.EventHandler(this.chBoxSet_checkedChanged);
      // 
      // tPFormat
      // 
      this.tPFormat.AccessibleDescription = null;
      this.tPFormat.AccessibleName = null;
      resources.ApplyResources(this.tPFormat, "tPFormat");
      this.tPFormat.BackColor = System.Drawing.SystemColors.Control;
      this.tPFormat.BackgroundImage = null;
      this.tPFormat.Controls.Add(this.cboLayer);
      this.tPFormat.Controls.Add(this.lblLayer);
      this.tPFormat.Controls.Add(this.grBoxType);
      this.tPFormat.Controls.Add(this.grBoxInscription);
      if (System.Type.GetType("Mono.Runtime") == null)
        this.errorProvider.SetError(this.tPFormat, resources.GetString("tPFormat.Error"));
      this.tPFormat.Font = null;
      if (System.Type.GetType("Mono.Runtime") == null)
      {
        this.errorProvider.SetIconAlignment(this.tPFormat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tPFormat.IconAlignment"))));
        this.errorProvider.SetIconPadding(this.tPFormat, ((int)(resources.GetObject("tPFormat.IconPadding"))));
      }
      this.tPFormat.Name = "tPFormat";
      this.toolTip.SetToolTip(this.tPFormat, resources.GetString("tPFormat.ToolTip"));
      // 
      // cboLayer
      // 
      this.cboLayer.AccessibleDescription = null;
      this.cboLayer.AccessibleName = null;
      resources.ApplyResources(this.cboLayer, "cboLayer");
      this.cboLayer.BackgroundImage = null;
      this.cboLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.errorProvider.SetError(this.cboLayer, resources.GetString("cboLayer.Error"));
      this.cboLayer.Font = null;
      this.errorProvider.SetIconAlignment(this.cboLayer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboLayer.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.cboLayer, ((int)(resources.GetObject("cboLayer.IconPadding"))));
      this.cboLayer.Name = "cboLayer";
      this.toolTip.SetToolTip(this.cboLayer, resources.GetString("cboLayer.ToolTip"));
      // 
      // lblLayer
      // 
      this.lblLayer.AccessibleDescription = null;
      this.lblLayer.AccessibleName = null;
      resources.ApplyResources(this.lblLayer, "lblLayer");
      this.errorProvider.SetError(this.lblLayer, resources.GetString("lblLayer.Error"));
      this.lblLayer.Font = null;
      this.errorProvider.SetIconAlignment(this.lblLayer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLayer.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblLayer, ((int)(resources.GetObject("lblLayer.IconPadding"))));
      this.lblLayer.Name = "lblLayer";
      this.toolTip.SetToolTip(this.lblLayer, resources.GetString("lblLayer.ToolTip"));
      // 
      // grBoxType
      // 
      this.grBoxType.AccessibleDescription = null;
      this.grBoxType.AccessibleName = null;
      resources.ApplyResources(this.grBoxType, "grBoxType");
      this.grBoxType.BackgroundImage = null;
      this.grBoxType.Controls.Add(this.rButReductive);
      this.grBoxType.Controls.Add(this.rButGOST);
      this.grBoxType.Controls.Add(this.groupBox6);
      this.errorProvider.SetError(this.grBoxType, resources.GetString("grBoxType.Error"));
      this.grBoxType.Font = null;
      this.errorProvider.SetIconAlignment(this.grBoxType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxType.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.grBoxType, ((int)(resources.GetObject("grBoxType.IconPadding"))));
      this.grBoxType.Name = "grBoxType";
      this.grBoxType.TabStop = false;
      this.toolTip.SetToolTip(this.grBoxType, resources.GetString("grBoxType.ToolTip"));
      // 
      // rButReductive
      // 
      this.rButReductive.AccessibleDescription = null;
      this.rButReductive.AccessibleName = null;
      resources.ApplyResources(this.rButReductive, "rButReductive");
      this.rButReductive.BackgroundImage = null;
      this.errorProvider.SetError(this.rButReductive, resources.GetString("rButReductive.Error"));
      this.rButReductive.Font = null;
      this.errorProvider.SetIconAlignment(this.rButReductive, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButReductive.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.rButReductive, ((int)(resources.GetObject("rButReductive.IconPadding"))));
      this.rButReductive.Name = "rButReductive";
      this.toolTip.SetToolTip(this.rButReductive, resources.GetString("rButReductive.ToolTip"));
      this.rButReductive.CheckedChanged += new System.EventHandler(this.rButReductive_checkedChanged);
      // 
      // rButGOST
      // 
      this.rButGOST.AccessibleDescription = null;
      this.rButGOST.AccessibleName = null;
      resources.ApplyResources(this.rButGOST, "rButGOST");
      this.rButGOST.BackgroundImage = null;
      this.errorProvider.SetError(this.rButGOST, resources.GetString("rButGOST.Error"));
      this.rButGOST.Font = null;
      this.errorProvider.SetIconAlignment(this.rButGOST, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButGOST.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.rButGOST, ((int)(resources.GetObject("rButGOST.IconPadding"))));
      this.rButGOST.Name = "rButGOST";
      this.toolTip.SetToolTip(this.rButGOST, resources.GetString("rButGOST.ToolTip"));
      // 
      // groupBox6
      // 
      this.groupBox6.AccessibleDescription = null;
      this.groupBox6.AccessibleName = null;
      resources.ApplyResources(this.groupBox6, "groupBox6");
      this.groupBox6.BackgroundImage = null;
      this.groupBox6.Controls.Add(this.lblRightM);
      this.groupBox6.Controls.Add(this.lblLeftM);
      this.groupBox6.Controls.Add(this.lblBotM);
      this.groupBox6.Controls.Add(this.lblTopM);
      this.groupBox6.Controls.Add(this.edtRightM);
      this.groupBox6.Controls.Add(this.edtLeftM);
      this.groupBox6.Controls.Add(this.edtBotM);
      this.groupBox6.Controls.Add(this.edtTopM);
      this.groupBox6.Controls.Add(this.lblMargin);
      this.errorProvider.SetError(this.groupBox6, resources.GetString("groupBox6.Error"));
      this.groupBox6.Font = null;
      this.errorProvider.SetIconAlignment(this.groupBox6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox6.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.groupBox6, ((int)(resources.GetObject("groupBox6.IconPadding"))));
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.TabStop = false;
      this.toolTip.SetToolTip(this.groupBox6, resources.GetString("groupBox6.ToolTip"));
      // 
      // lblRightM
      // 
      this.lblRightM.AccessibleDescription = null;
      this.lblRightM.AccessibleName = null;
      resources.ApplyResources(this.lblRightM, "lblRightM");
      this.errorProvider.SetError(this.lblRightM, resources.GetString("lblRightM.Error"));
      this.lblRightM.Font = null;
      this.errorProvider.SetIconAlignment(this.lblRightM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRightM.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblRightM, ((int)(resources.GetObject("lblRightM.IconPadding"))));
      this.lblRightM.Name = "lblRightM";
      this.toolTip.SetToolTip(this.lblRightM, resources.GetString("lblRightM.ToolTip"));
      // 
      // lblLeftM
      // 
      this.lblLeftM.AccessibleDescription = null;
      this.lblLeftM.AccessibleName = null;
      resources.ApplyResources(this.lblLeftM, "lblLeftM");
      this.errorProvider.SetError(this.lblLeftM, resources.GetString("lblLeftM.Error"));
      this.lblLeftM.Font = null;
      this.errorProvider.SetIconAlignment(this.lblLeftM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLeftM.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblLeftM, ((int)(resources.GetObject("lblLeftM.IconPadding"))));
      this.lblLeftM.Name = "lblLeftM";
      this.toolTip.SetToolTip(this.lblLeftM, resources.GetString("lblLeftM.ToolTip"));
      // 
      // lblBotM
      // 
      this.lblBotM.AccessibleDescription = null;
      this.lblBotM.AccessibleName = null;
      resources.ApplyResources(this.lblBotM, "lblBotM");
      this.errorProvider.SetError(this.lblBotM, resources.GetString("lblBotM.Error"));
      this.lblBotM.Font = null;
      this.errorProvider.SetIconAlignment(this.lblBotM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBotM.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblBotM, ((int)(resources.GetObject("lblBotM.IconPadding"))));
      this.lblBotM.Name = "lblBotM";
      this.toolTip.SetToolTip(this.lblBotM, resources.GetString("lblBotM.ToolTip"));
      // 
      // lblTopM
      // 
      this.lblTopM.AccessibleDescription = null;
      this.lblTopM.AccessibleName = null;
      resources.ApplyResources(this.lblTopM, "lblTopM");
      this.errorProvider.SetError(this.lblTopM, resources.GetString("lblTopM.Error"));
      this.lblTopM.Font = null;
      this.errorProvider.SetIconAlignment(this.lblTopM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTopM.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblTopM, ((int)(resources.GetObject("lblTopM.IconPadding"))));
      this.lblTopM.Name = "lblTopM";
      this.toolTip.SetToolTip(this.lblTopM, resources.GetString("lblTopM.ToolTip"));
      // 
      // edtRightM
      // 
      this.edtRightM.AcceptsReturn = true;
      this.edtRightM.AccessibleDescription = null;
      this.edtRightM.AccessibleName = null;
      resources.ApplyResources(this.edtRightM, "edtRightM");
      this.edtRightM.BackgroundImage = null;
      this.errorProvider.SetError(this.edtRightM, resources.GetString("edtRightM.Error"));
      this.edtRightM.Font = null;
      this.errorProvider.SetIconAlignment(this.edtRightM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRightM.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtRightM, ((int)(resources.GetObject("edtRightM.IconPadding"))));
      this.edtRightM.Name = "edtRightM";
      this.toolTip.SetToolTip(this.edtRightM, resources.GetString("edtRightM.ToolTip"));
      // 
      // edtLeftM
      // 
      this.edtLeftM.AcceptsReturn = true;
      this.edtLeftM.AccessibleDescription = null;
      this.edtLeftM.AccessibleName = null;
      resources.ApplyResources(this.edtLeftM, "edtLeftM");
      this.edtLeftM.BackgroundImage = null;
      this.errorProvider.SetError(this.edtLeftM, resources.GetString("edtLeftM.Error"));
      this.edtLeftM.Font = null;
      this.errorProvider.SetIconAlignment(this.edtLeftM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtLeftM.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtLeftM, ((int)(resources.GetObject("edtLeftM.IconPadding"))));
      this.edtLeftM.Name = "edtLeftM";
      this.toolTip.SetToolTip(this.edtLeftM, resources.GetString("edtLeftM.ToolTip"));
      // 
      // edtBotM
      // 
      this.edtBotM.AcceptsReturn = true;
      this.edtBotM.AccessibleDescription = null;
      this.edtBotM.AccessibleName = null;
      resources.ApplyResources(this.edtBotM, "edtBotM");
      this.edtBotM.BackgroundImage = null;
      this.errorProvider.SetError(this.edtBotM, resources.GetString("edtBotM.Error"));
      this.edtBotM.Font = null;
      this.errorProvider.SetIconAlignment(this.edtBotM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtBotM.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtBotM, ((int)(resources.GetObject("edtBotM.IconPadding"))));
      this.edtBotM.Name = "edtBotM";
      this.toolTip.SetToolTip(this.edtBotM, resources.GetString("edtBotM.ToolTip"));
      // 
      // edtTopM
      // 
      this.edtTopM.AcceptsReturn = true;
      this.edtTopM.AccessibleDescription = null;
      this.edtTopM.AccessibleName = null;
      resources.ApplyResources(this.edtTopM, "edtTopM");
      this.edtTopM.BackgroundImage = null;
      this.errorProvider.SetError(this.edtTopM, resources.GetString("edtTopM.Error"));
      this.edtTopM.Font = null;
      this.errorProvider.SetIconAlignment(this.edtTopM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtTopM.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtTopM, ((int)(resources.GetObject("edtTopM.IconPadding"))));
      this.edtTopM.Name = "edtTopM";
      this.toolTip.SetToolTip(this.edtTopM, resources.GetString("edtTopM.ToolTip"));
      // 
      // lblMargin
      // 
      this.lblMargin.AccessibleDescription = null;
      this.lblMargin.AccessibleName = null;
      resources.ApplyResources(this.lblMargin, "lblMargin");
      this.errorProvider.SetError(this.lblMargin, resources.GetString("lblMargin.Error"));
      this.lblMargin.Font = null;
      this.errorProvider.SetIconAlignment(this.lblMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMargin.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblMargin, ((int)(resources.GetObject("lblMargin.IconPadding"))));
      this.lblMargin.Name = "lblMargin";
      this.toolTip.SetToolTip(this.lblMargin, resources.GetString("lblMargin.ToolTip"));
      // 
      // grBoxInscription
      // 
      this.grBoxInscription.AccessibleDescription = null;
      this.grBoxInscription.AccessibleName = null;
      resources.ApplyResources(this.grBoxInscription, "grBoxInscription");
      this.grBoxInscription.BackgroundImage = null;
      this.grBoxInscription.Controls.Add(this.edtFactory);
      this.grBoxInscription.Controls.Add(this.edtConfirme);
      this.grBoxInscription.Controls.Add(this.edtNCtrl);
      this.grBoxInscription.Controls.Add(this.edtTCtrl);
      this.grBoxInscription.Controls.Add(this.edtCheck);
      this.grBoxInscription.Controls.Add(this.edtDevelop);
      this.grBoxInscription.Controls.Add(this.lblFactory);
      this.grBoxInscription.Controls.Add(this.lblConfirme);
      this.grBoxInscription.Controls.Add(this.lblNCtrl);
      this.grBoxInscription.Controls.Add(this.lblTCtrl);
      this.grBoxInscription.Controls.Add(this.lblCheck);
      this.grBoxInscription.Controls.Add(this.lblDevelop);
      this.errorProvider.SetError(this.grBoxInscription, resources.GetString("grBoxInscription.Error"));
      this.grBoxInscription.Font = null;
      this.errorProvider.SetIconAlignment(this.grBoxInscription, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxInscription.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.grBoxInscription, ((int)(resources.GetObject("grBoxInscription.IconPadding"))));
      this.grBoxInscription.Name = "grBoxInscription";
      this.grBoxInscription.TabStop = false;
      this.toolTip.SetToolTip(this.grBoxInscription, resources.GetString("grBoxInscription.ToolTip"));
      // 
      // edtFactory
      // 
      this.edtFactory.AcceptsReturn = true;
      this.edtFactory.AccessibleDescription = null;
      this.edtFactory.AccessibleName = null;
      resources.ApplyResources(this.edtFactory, "edtFactory");
      this.edtFactory.BackgroundImage = null;
      this.errorProvider.SetError(this.edtFactory, resources.GetString("edtFactory.Error"));
      this.edtFactory.Font = null;
      this.errorProvider.SetIconAlignment(this.edtFactory, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFactory.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtFactory, ((int)(resources.GetObject("edtFactory.IconPadding"))));
      this.edtFactory.Name = "edtFactory";
      this.toolTip.SetToolTip(this.edtFactory, resources.GetString("edtFactory.ToolTip"));
      // 
      // edtConfirme
      // 
      this.edtConfirme.AcceptsReturn = true;
      this.edtConfirme.AccessibleDescription = null;
      this.edtConfirme.AccessibleName = null;
      resources.ApplyResources(this.edtConfirme, "edtConfirme");
      this.edtConfirme.BackgroundImage = null;
      this.errorProvider.SetError(this.edtConfirme, resources.GetString("edtConfirme.Error"));
      this.edtConfirme.Font = null;
      this.errorProvider.SetIconAlignment(this.edtConfirme, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtConfirme.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtConfirme, ((int)(resources.GetObject("edtConfirme.IconPadding"))));
      this.edtConfirme.Name = "edtConfirme";
      this.toolTip.SetToolTip(this.edtConfirme, resources.GetString("edtConfirme.ToolTip"));
      // 
      // edtNCtrl
      // 
      this.edtNCtrl.AcceptsReturn = true;
      this.edtNCtrl.AccessibleDescription = null;
      this.edtNCtrl.AccessibleName = null;
      resources.ApplyResources(this.edtNCtrl, "edtNCtrl");
      this.edtNCtrl.BackgroundImage = null;
      this.errorProvider.SetError(this.edtNCtrl, resources.GetString("edtNCtrl.Error"));
      this.edtNCtrl.Font = null;
      this.errorProvider.SetIconAlignment(this.edtNCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtNCtrl.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtNCtrl, ((int)(resources.GetObject("edtNCtrl.IconPadding"))));
      this.edtNCtrl.Name = "edtNCtrl";
      this.toolTip.SetToolTip(this.edtNCtrl, resources.GetString("edtNCtrl.ToolTip"));
      // 
      // edtTCtrl
      // 
      this.edtTCtrl.AcceptsReturn = true;
      this.edtTCtrl.AccessibleDescription = null;
      this.edtTCtrl.AccessibleName = null;
      resources.ApplyResources(this.edtTCtrl, "edtTCtrl");
      this.edtTCtrl.BackgroundImage = null;
      this.errorProvider.SetError(this.edtTCtrl, resources.GetString("edtTCtrl.Error"));
      this.edtTCtrl.Font = null;
      this.errorProvider.SetIconAlignment(this.edtTCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtTCtrl.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtTCtrl, ((int)(resources.GetObject("edtTCtrl.IconPadding"))));
      this.edtTCtrl.Name = "edtTCtrl";
      this.toolTip.SetToolTip(this.edtTCtrl, resources.GetString("edtTCtrl.ToolTip"));
      // 
      // edtCheck
      // 
      this.edtCheck.AcceptsReturn = true;
      this.edtCheck.AccessibleDescription = null;
      this.edtCheck.AccessibleName = null;
      resources.ApplyResources(this.edtCheck, "edtCheck");
      this.edtCheck.BackgroundImage = null;
      this.errorProvider.SetError(this.edtCheck, resources.GetString("edtCheck.Error"));
      this.edtCheck.Font = null;
      this.errorProvider.SetIconAlignment(this.edtCheck, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtCheck.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtCheck, ((int)(resources.GetObject("edtCheck.IconPadding"))));
      this.edtCheck.Name = "edtCheck";
      this.toolTip.SetToolTip(this.edtCheck, resources.GetString("edtCheck.ToolTip"));
      // 
      // edtDevelop
      // 
      this.edtDevelop.AcceptsReturn = true;
      this.edtDevelop.AccessibleDescription = null;
      this.edtDevelop.AccessibleName = null;
      resources.ApplyResources(this.edtDevelop, "edtDevelop");
      this.edtDevelop.BackgroundImage = null;
      this.errorProvider.SetError(this.edtDevelop, resources.GetString("edtDevelop.Error"));
      this.edtDevelop.Font = null;
      this.errorProvider.SetIconAlignment(this.edtDevelop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDevelop.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.edtDevelop, ((int)(resources.GetObject("edtDevelop.IconPadding"))));
      this.edtDevelop.Name = "edtDevelop";
      this.toolTip.SetToolTip(this.edtDevelop, resources.GetString("edtDevelop.ToolTip"));
      // 
      // lblFactory
      // 
      this.lblFactory.AccessibleDescription = null;
      this.lblFactory.AccessibleName = null;
      resources.ApplyResources(this.lblFactory, "lblFactory");
      this.errorProvider.SetError(this.lblFactory, resources.GetString("lblFactory.Error"));
      this.lblFactory.Font = null;
      this.errorProvider.SetIconAlignment(this.lblFactory, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFactory.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblFactory, ((int)(resources.GetObject("lblFactory.IconPadding"))));
      this.lblFactory.Name = "lblFactory";
      this.toolTip.SetToolTip(this.lblFactory, resources.GetString("lblFactory.ToolTip"));
      // 
      // lblConfirme
      // 
      this.lblConfirme.AccessibleDescription = null;
      this.lblConfirme.AccessibleName = null;
      resources.ApplyResources(this.lblConfirme, "lblConfirme");
      this.errorProvider.SetError(this.lblConfirme, resources.GetString("lblConfirme.Error"));
      this.lblConfirme.Font = null;
      this.errorProvider.SetIconAlignment(this.lblConfirme, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblConfirme.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblConfirme, ((int)(resources.GetObject("lblConfirme.IconPadding"))));
      this.lblConfirme.Name = "lblConfirme";
      this.toolTip.SetToolTip(this.lblConfirme, resources.GetString("lblConfirme.ToolTip"));
      // 
      // lblNCtrl
      // 
      this.lblNCtrl.AccessibleDescription = null;
      this.lblNCtrl.AccessibleName = null;
      resources.ApplyResources(this.lblNCtrl, "lblNCtrl");
      this.errorProvider.SetError(this.lblNCtrl, resources.GetString("lblNCtrl.Error"));
      this.lblNCtrl.Font = null;
      this.errorProvider.SetIconAlignment(this.lblNCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNCtrl.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblNCtrl, ((int)(resources.GetObject("lblNCtrl.IconPadding"))));
      this.lblNCtrl.Name = "lblNCtrl";
      this.toolTip.SetToolTip(this.lblNCtrl, resources.GetString("lblNCtrl.ToolTip"));
      // 
      // lblTCtrl
      // 
      this.lblTCtrl.AccessibleDescription = null;
      this.lblTCtrl.AccessibleName = null;
      resources.ApplyResources(this.lblTCtrl, "lblTCtrl");
      this.errorProvider.SetError(this.lblTCtrl, resources.GetString("lblTCtrl.Error"));
      this.lblTCtrl.Font = null;
      this.errorProvider.SetIconAlignment(this.lblTCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTCtrl.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblTCtrl, ((int)(resources.GetObject("lblTCtrl.IconPadding"))));
      this.lblTCtrl.Name = "lblTCtrl";
      this.toolTip.SetToolTip(this.lblTCtrl, resources.GetString("lblTCtrl.ToolTip"));
      // 
      // lblCheck
      // 
      this.lblCheck.AccessibleDescription = null;
      this.lblCheck.AccessibleName = null;
      resources.ApplyResources(this.lblCheck, "lblCheck");
      this.errorProvider.SetError(this.lblCheck, resources.GetString("lblCheck.Error"));
      this.lblCheck.Font = null;
      this.errorProvider.SetIconAlignment(this.lblCheck, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCheck.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblCheck, ((int)(resources.GetObject("lblCheck.IconPadding"))));
      this.lblCheck.Name = "lblCheck";
      this.toolTip.SetToolTip(this.lblCheck, resources.GetString("lblCheck.ToolTip"));
      // 
      // lblDevelop
      // 
      this.lblDevelop.AccessibleDescription = null;
      this.lblDevelop.AccessibleName = null;
      resources.ApplyResources(this.lblDevelop, "lblDevelop");
      this.errorProvider.SetError(this.lblDevelop, resources.GetString("lblDevelop.Error"));
      this.lblDevelop.Font = null;
      this.errorProvider.SetIconAlignment(this.lblDevelop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDevelop.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.lblDevelop, ((int)(resources.GetObject("lblDevelop.IconPadding"))));
      this.lblDevelop.Name = "lblDevelop";
      this.toolTip.SetToolTip(this.lblDevelop, resources.GetString("lblDevelop.ToolTip"));
      // 
      // errorProvider
      // 
      this.errorProvider.ContainerControl = this;
      resources.ApplyResources(this.errorProvider, "errorProvider");
      // 
      // breakLine1
      // 
      this.breakLine1.AccessibleDescription = null;
      this.breakLine1.AccessibleName = null;
      resources.ApplyResources(this.breakLine1, "breakLine1");
      this.breakLine1.BackgroundImage = null;
      this.errorProvider.SetError(this.breakLine1, resources.GetString("breakLine1.Error"));
      this.breakLine1.Font = null;
      this.errorProvider.SetIconAlignment(this.breakLine1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("breakLine1.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.breakLine1, ((int)(resources.GetObject("breakLine1.IconPadding"))));
      this.breakLine1.Name = "breakLine1";
      this.breakLine1.TabStop = false;
      this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
      // 
      // butOK
      // 
      this.butOK.AccessibleDescription = null;
      this.butOK.AccessibleName = null;
      resources.ApplyResources(this.butOK, "butOK");
      this.butOK.BackgroundImage = null;
      this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
      this.butOK.Font = null;
      this.errorProvider.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
      this.butOK.Image = PanelDrawing.PanelDrawingImages.Check_32x32;
      this.butOK.Name = "butOK";
      this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
      this.butOK.Click += new System.EventHandler(this.OnOK);
      // 
      // butSet
      // 
      this.butSet.AccessibleDescription = null;
      this.butSet.AccessibleName = null;
      resources.ApplyResources(this.butSet, "butSet");
      this.butSet.BackgroundImage = null;
      this.errorProvider.SetError(this.butSet, resources.GetString("butSet.Error"));
      this.butSet.Font = null;
      this.errorProvider.SetIconAlignment(this.butSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSet.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.butSet, ((int)(resources.GetObject("butSet.IconPadding"))));
      this.butSet.Image = PanelDrawing.PanelDrawingImages.set;
      this.butSet.Name = "butSet";
      this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
      this.butSet.Click += new System.EventHandler(this.butSet_click);
      // 
      // butSort
      // 
      this.butSort.AccessibleDescription = null;
      this.butSort.AccessibleName = null;
      resources.ApplyResources(this.butSort, "butSort");
      this.butSort.BackgroundImage = null;
      this.errorProvider.SetError(this.butSort, resources.GetString("butSort.Error"));
      this.butSort.Font = null;
      this.errorProvider.SetIconAlignment(this.butSort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSort.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.butSort, ((int)(resources.GetObject("butSort.IconPadding"))));
      this.butSort.Image = PanelDrawing.PanelDrawingImages.sortAZ;
      this.butSort.Name = "butSort";
      this.toolTip.SetToolTip(this.butSort, resources.GetString("butSort.ToolTip"));
      this.butSort.Click += new System.EventHandler(this.butSort_click);
      // 
      // butRename
      // 
      this.butRename.AccessibleDescription = null;
      this.butRename.AccessibleName = null;
      resources.ApplyResources(this.butRename, "butRename");
      this.butRename.BackgroundImage = null;
      this.errorProvider.SetError(this.butRename, resources.GetString("butRename.Error"));
      this.butRename.Font = null;
      this.errorProvider.SetIconAlignment(this.butRename, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butRename.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.butRename, ((int)(resources.GetObject("butRename.IconPadding"))));
      this.butRename.Image = PanelDrawing.PanelDrawingImages.rename_x16;
      this.butRename.Name = "butRename";
      this.toolTip.SetToolTip(this.butRename, resources.GetString("butRename.ToolTip"));
      this.butRename.Click += new System.EventHandler(this.butRename_click);
      // 
      // butDelete
      // 
      this.butDelete.AccessibleDescription = null;
      this.butDelete.AccessibleName = null;
      resources.ApplyResources(this.butDelete, "butDelete");
      this.butDelete.BackgroundImage = null;
      this.errorProvider.SetError(this.butDelete, resources.GetString("butDelete.Error"));
      this.butDelete.Font = null;
      this.errorProvider.SetIconAlignment(this.butDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelete.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.butDelete, ((int)(resources.GetObject("butDelete.IconPadding"))));
      this.butDelete.Image = PanelDrawing.PanelDrawingImages.Delete;
      this.butDelete.Name = "butDelete";
      this.toolTip.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
      this.butDelete.Click += new System.EventHandler(this.butDelete_click);
      // 
      // DrawingParametersForm
      // 
      this.AcceptButton = this.butOK;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.tabCtrl);
      this.Controls.Add(this.edtName);
      this.Controls.Add(this.lblDesignation);
      this.Controls.Add(this.butSet);
      this.Controls.Add(this.butSort);
      this.Controls.Add(this.butRename);
      this.Controls.Add(this.butDelete);
      this.Controls.Add(this.butOK);
      this.Controls.Add(this.breakLine1);
      this.Controls.Add(this.listBoxData);
      this.Icon = null;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DrawingParametersForm";
      this.ShowIcon = false;
      this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.tabCtrl.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.grBoxDim.ResumeLayout(false);
      this.grBoxDim.PerformLayout();
      this.grBoxLines.ResumeLayout(false);
      this.grBoxLines.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      this.grBoxHole.ResumeLayout(false);
      this.grBoxHole.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.grBoxSet.ResumeLayout(false);
      this.grBoxSet.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.grBoxGrid.ResumeLayout(false);
      this.grBoxGrid.PerformLayout();
      this.grBoxHolePos.ResumeLayout(false);
      this.grBoxHolePos.PerformLayout();
      this.tPFormat.ResumeLayout(false);
      this.grBoxType.ResumeLayout(false);
      this.groupBox6.ResumeLayout(false);
      this.groupBox6.PerformLayout();
      this.grBoxInscription.ResumeLayout(false);
      this.grBoxInscription.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    public DrawingParametersForm() : base()
    {
      this.InitializeComponent();
      // Must follow InitializeComponent, because init writes into the controls that it creates.
      this.init();
    }

    /// <summary>
    /// Order matters: setLanguage has to fill both combo boxes before setDrawingParam sets their
    /// SelectedIndex, since index 0 on an empty ComboBox throws ArgumentOutOfRangeException, and
    /// m_curParam must exist before setDrawingParam reads it.
    /// </summary>
    private void init()
    {
      MIN_GOODVALUE = Math.Pow(10.0, ((double)-PRECISION));
      this.m_renameForm = null;
      this.m_curParam   = new DrawingParam();
      // With an empty list nothing is selected, and setButtonEnabled disables Sort, Delete and
      // Rename.
      this.setParamList(new List<DrawingParam>());
      this.setLanguage();
      this.adjustControlSize();
      // Shows the values of a freshly constructed DrawingParam.
      this.setDrawingParam();
    }

    /// <summary>
    /// The order of the added items fixes the index mappings in the switches of setDrawingParam and
    /// getDrawingParam; reordering them means changing both switches. Each call appends again, so
    /// it runs once, from init.
    /// </summary>
    private void setLanguage()
    {
      this.Text = PanelDrawing.PanelDrawing.ID_PARAMETERS;
      this.cboLayer.Items.Add(PanelDrawing.PanelDrawing.ID_L_NAME);
      this.cboLayer.Items.Add(PanelDrawing.PanelDrawing.ID_L_CODE);
      this.cboLayer.Items.Add(PanelDrawing.PanelDrawing.ID_L_NAME_CODE);
      this.cboLayer.Items.Add(PanelDrawing.PanelDrawing.ID_L_NAME_SINGLE);
      this.cboPanelDir.Items.Add(PanelDrawing.PanelDrawing.ID_DIR_A_B);
      this.cboPanelDir.Items.Add(PanelDrawing.PanelDrawing.ID_DIR_BIGER_FIRST);
      this.cboPanelDir.Items.Add(PanelDrawing.PanelDrawing.ID_DIR_TEXTURE);
      this.cboPanelDir.Items.Add(PanelDrawing.PanelDrawing.ID_DIR_FORMAT_A);
      this.cboPanelDir.Items.Add(PanelDrawing.PanelDrawing.ID_DIR_FORMAT_BIGER);
      this.cboPanelDir.Items.Add(PanelDrawing.PanelDrawing.ID_DIR_FORMAT_TEXTURE);
    }

    /// <summary>
    /// Width is the measured text width plus the control height, which leaves room for the check
    /// glyph, plus 5 pixels; for example, text 80 px wide on a 17 px high box gives 102.
    /// </summary>
    private void setControlWidth(System.Drawing.Graphics g, System.Windows.Forms.Control ctrl)
    {
      ctrl.Width = SupportClass.GraphicsManager.GetTextSize(g, ctrl.Font, ctrl.Text).X + ctrl.Height + 5;
    }

    /// <summary>
    /// A disabled box gets the Control background so that it looks grey, and an enabled one gets
    /// the Window background.
    /// </summary>
    private void setControlEnabledChangeBack(System.Windows.Forms.Control ctrl, bool en)
    {
      ctrl.BackColor = (en ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control);
      ctrl.Enabled = en;
    }

    /// <summary>
    /// Centers modalForm over this form: the form's middle converted to screen coordinates, minus
    /// half the modal size. For example, client origin at screen (108,81) and form 600x400 give
    /// (408,281); a 300x120 dialog is then placed at (258,221).
    /// </summary>
    private void setModalFormLocation(System.Windows.Forms.Form modalForm)
    {
      Point p = this.PointToScreen(new Point(this.Width / 2, this.Height / 2));
      p.X -= modalForm.Width  / 2;
      p.Y -= modalForm.Height / 2;
      modalForm.Location = p;
    }

    /// <summary>
    /// Sort and Delete need at least two entries, so the last remaining entry cannot be deleted;
    /// Rename needs a selected entry.
    /// </summary>
    private void setButtonEnabled()
    {
      int cnt = this.listBoxData.Items.Count;
      this.butSort.Enabled   =  (cnt > 1);
      this.butDelete.Enabled =  (cnt > 1);
      this.butRename.Enabled =  (cnt > 0) && (this.listBoxData.SelectedIndex >= 0);
    }

    /// <summary>
    /// Only these four controls are resized; the Graphics object is disposed right after measuring.
    /// </summary>
    private void adjustControlSize()
    {
      System.Drawing.Graphics g = this.CreateGraphics();
      setControlWidth(g, this.chBoxSet);
      setControlWidth(g, this.chBoxHolePos);
      setControlWidth(g, this.chBoxDrawGrid);
      setControlWidth(g, this.rButReductive);
      g.Dispose();
    }

    /// <summary>
    /// Rebuilds the list box in m_paramList order, with repainting suspended between BeginUpdate
    /// and EndUpdate. Clearing drops the selection, so callers reselect afterwards.
    /// </summary>
    private void setDrawingParamsToList()
    {
      this.listBoxData.BeginUpdate();
      this.listBoxData.Items.Clear();
      for (int i = 0; i < this.m_paramList.Count; i++)
      {
        this.listBoxData.Items.Add(this.m_paramList[i]);
      }
      this.listBoxData.EndUpdate();
    }

    /// <summary>
    /// For a non-empty list, selecting index 0 raises listBoxData_selectedIndexChanged, which loads
    /// the first entry into the controls. For an empty list the controls keep their current values.
    /// </summary>
    public virtual void setParamList(List<DrawingParam> list)
    {
      this.m_paramList = list;
      if (this.m_paramList.Count > 0)
      {
        this.setDrawingParamsToList();
        this.listBoxData.SelectedIndex = 0;
      }
      this.setButtonEnabled();
    }

    /// <summary>
    /// Looks the entry up by name; an unknown name leaves the selection as it is. Setting
    /// SelectedItem raises the selection handler, which loads the entry.
    /// </summary>
    public virtual void setCurrentDrawingParam(string name)
    {
      DrawingParam par = DrawingParam.GetFromList(this.m_paramList, name);
      if(par == null)
        return;
      this.listBoxData.SelectedItem = par;
    }

    /// <summary>
    /// Pushes m_curParam into the controls, formatting numbers with Round.round at PRECISION. The
    /// title-block texts and side names come from application settings rather than from m_curParam.
    /// </summary>
    public virtual void setDrawingParam()
    {
      this.edtName.Text			= this.m_curParam.name;
      this.chBoxSet.Checked		= this.m_curParam.set_drawing_params;
      this.chBoxPanelSize.Checked	= this.m_curParam.draw_panel_size;
      this.chBoxBlankSize.Checked	= this.m_curParam.draw_blank_size;
      this.chBoxEdge.Checked        = this.m_curParam.draw_edge;
      this.chkNewModel.Checked      = this.m_curParam.inNewModel;
      this.chkNewView.Checked       = this.m_curParam.inNewView;
      this.chkEdgeContour.Checked   = this.m_curParam.draw_edgeContour;
      this.chBoxTitle.Checked		= this.m_curParam.draw_title;
      this.chBoxTableDr.Checked		= this.m_curParam.table_in_drawing;
      this.chBoxHolePos.Checked		= this.m_curParam.draw_hole_pos;
      this.chBoxSeriesPos.Checked	= this.m_curParam.draw_series_pos;
      this.chkDotOnBase.Checked     = this.m_curParam.draw_base_dot;
      this.chkZeroInBase.Checked    = this.m_curParam.drawZeroInBase;

      // Only one radio is set; the other in the same group box is cleared by the radio group.
      if(this.m_curParam.nearest_corner)
        this.rButFromEdge.Checked = true;
      else
        this.rButFromBase.Checked = true;

      this.chBoxDrawGrid.Checked	= this.m_curParam.draw_grid;
      this.edtGridStep.Text		= Round.round(this.m_curParam.grid_step, PRECISION);

      this.chBoxMatPath.Checked	    = this.m_curParam.add_material_path;
      this.chBoxBndPath.Checked	    = this.m_curParam.add_userbnd_path;
      this.chkTexture.Checked       = this.m_curParam.addTextureDirection;
      this.chkKey.Checked           = this.m_curParam.addKeySign;
      this.chkSawcutSizes.Checked   = this.m_curParam.addSawcutSize;

      if (this.m_curParam.draw_hole_sign)
        this.rButSignHole.Checked = true;
      else
        this.rButRealHole.Checked = true;

      this.edtSignSize.Text		= Round.round(this.m_curParam.sign_size, PRECISION);
      this.chBoxUserBnd.Checked	= this.m_curParam.draw_userbnd;
      this.edtMinLen.Text		= Round.round(this.m_curParam.minimal_hole_len, PRECISION);
      this.edtSolidWidth.Text		= Round.round(this.m_curParam.solid_line_width, PRECISION);
      this.edtAuxWidth.Text		= Round.round(this.m_curParam.auxiliary_line_width, PRECISION);
      this.edtDashedLen.Text		= Round.round(this.m_curParam.dashed_stroke_len, PRECISION);
      this.edtCenterLen.Text		= Round.round(this.m_curParam.center_stroke_len, PRECISION);
      this.chBoxUseStep.Checked	= this.m_curParam.use_step;
      this.edtStepValue.Text		= Round.round(this.m_curParam.step_value, PRECISION);

      // Maps the placement codes 1, 4, 2, 8, 16 and 32 to combo indexes 0 to 5, and any other code
      // to 0; for example, code 8 selects index 3. getDrawingParam applies the reverse mapping.
      switch(this.m_curParam.panel_place_type)
      {
        case 1:
          this.cboPanelDir.SelectedIndex = 0;
          break;
        case 4:
          this.cboPanelDir.SelectedIndex = 1;
          break;
        case 2:
          this.cboPanelDir.SelectedIndex = 2;
          break;
        case 8:
          this.cboPanelDir.SelectedIndex = 3;
          break;
        case 16:
          this.cboPanelDir.SelectedIndex = 4;
          break;
        case 32:
          this.cboPanelDir.SelectedIndex = 5;
          break;
        default:
          this.cboPanelDir.SelectedIndex = 0;
          break;
      }

      // Called directly because assigning Checked the value it already has raises no
      // CheckedChanged, which would leave the dependent enabled states stale.
      this.chBoxSet_checkedChanged(this.chBoxSet, EventArgs.Empty);
      this.rButSignHole_checkedChanged(this.rButSignHole, EventArgs.Empty);
      this.chBoxUseStep_checkedChanged(this.chBoxUseStep, EventArgs.Empty);
      // Refreshes the margin boxes from the radio's current state; the format radio set further
      // down raises the handler again whenever its value actually changes.
      this.rButReductive_checkedChanged(this.rButReductive, EventArgs.Empty);

      // An empty or null stored name falls back to the localized default caption.
      string faceName = PanelDrawing.PanelDrawingSettings.Default.FaceSideName;
      this.edtFaceSideName.Text = string.IsNullOrEmpty(faceName) ? PanelDrawing.PanelDrawing.ID_DRAW_FACE_FULL : faceName;
      
      string backName = PanelDrawing.PanelDrawingSettings.Default.BackSideName;
      this.edtBackSideName.Text = string.IsNullOrEmpty(backName) ? PanelDrawing.PanelDrawing.ID_DRAW_BACK_FULL : backName;
      
      // These texts are shared by all entries because they live in application settings.
      this.edtDevelop.Text               = PanelDrawing.PanelDrawingSettings.Default.Develop;
      this.edtCheck.Text                 = PanelDrawing.PanelDrawingSettings.Default.Check;
      this.edtTCtrl.Text                 = PanelDrawing.PanelDrawingSettings.Default.TCtrl;
      this.edtNCtrl.Text                 = PanelDrawing.PanelDrawingSettings.Default.NCtrl;
      this.edtConfirme.Text              = PanelDrawing.PanelDrawingSettings.Default.Confirme;
      this.edtFactory.Text               = PanelDrawing.PanelDrawingSettings.Default.Factory;

      if (this.m_curParam.format_gost)
        this.rButGOST.Checked = true;
      else
        this.rButReductive.Checked = true;

      this.edtTopM.Text					= Round.round(this.m_curParam.format_magrin_t, PRECISION);
      this.edtBotM.Text					= Round.round(this.m_curParam.format_magrin_b, PRECISION);
      this.edtLeftM.Text				= Round.round(this.m_curParam.format_magrin_l, PRECISION);
      this.edtRightM.Text				= Round.round(this.m_curParam.format_magrin_r, PRECISION);

      // Maps layer enum values to combo indexes; an unknown value selects index 0.
      switch(this.m_curParam.layer)
      {
        case (int)PanelDrawingLayer.LayerName:
          this.cboLayer.SelectedIndex = 0;
          break;
        case (int)PanelDrawingLayer.LayerCode:
          this.cboLayer.SelectedIndex = 1;
          break;
        case (int)PanelDrawingLayer.LayerNameCode:
          this.cboLayer.SelectedIndex = 2;
          break;
        case (int)PanelDrawingLayer.LayerNameSingle:
          this.cboLayer.SelectedIndex = 3;
          break;
        default:
          this.cboLayer.SelectedIndex = 0;
          break;
      }
    }

    /// <summary>
    /// Reads every control into m_curParam without validating anything: numbers go through
    /// DigitalParser.ParseDouble as typed, and range checks happen only in the leave handlers. A
    /// combo with no selection (-1) matches no case in the switches below, so layer and
    /// panel_place_type keep their previous values.
    /// </summary>
    public virtual void getDrawingParam()
    {
      this.m_curParam.name				    = this.edtName.Text;
      this.m_curParam.set_drawing_params	    = this.chBoxSet.Checked;
      this.m_curParam.draw_panel_size		    = this.chBoxPanelSize.Checked;
      this.m_curParam.draw_blank_size		    = this.chBoxBlankSize.Checked;
      this.m_curParam.draw_edge			        = this.chBoxEdge.Checked;
      this.m_curParam.draw_edgeContour          = this.chkEdgeContour.Checked;
      this.m_curParam.inNewModel                = this.chkNewModel.Checked;
      this.m_curParam.inNewView                 = this.chkNewView.Checked;
      this.m_curParam.draw_title			    = this.chBoxTitle.Checked;
      this.m_curParam.table_in_drawing	    	= this.chBoxTableDr.Checked;
      this.m_curParam.draw_hole_pos		     	= this.chBoxHolePos.Checked;
      this.m_curParam.draw_series_pos		    = this.chBoxSeriesPos.Checked;
      this.m_curParam.draw_base_dot             = this.chkDotOnBase.Checked;
      this.m_curParam.drawZeroInBase            = this.chkZeroInBase.Checked;
      // The from-base choice is stored as nearest_corner false.
      this.m_curParam.nearest_corner			= this.rButFromEdge.Checked;
      this.m_curParam.draw_grid			        = this.chBoxDrawGrid.Checked;
      this.m_curParam.grid_step		        	= DigitalParser.ParseDouble(this.edtGridStep.Text);
      this.m_curParam.add_material_path		    = this.chBoxMatPath.Checked;
      this.m_curParam.add_userbnd_path		    = this.chBoxBndPath.Checked;
      this.m_curParam.addTextureDirection       = this.chkTexture.Checked;
      this.m_curParam.addSawcutSize             = this.chkSawcutSizes.Checked;
      this.m_curParam.addKeySign                = this.chkKey.Checked;
      this.m_curParam.draw_hole_sign		    = this.rButSignHole.Checked;
      this.m_curParam.sign_size		        	= DigitalParser.ParseDouble(this.edtSignSize.Text);
      this.m_curParam.draw_userbnd		        = this.chBoxUserBnd.Checked;
      this.m_curParam.minimal_hole_len		    = DigitalParser.ParseDouble(this.edtMinLen.Text);
      this.m_curParam.solid_line_width		    = DigitalParser.ParseDouble(this.edtSolidWidth.Text);
      this.m_curParam.auxiliary_line_width		= DigitalParser.ParseDouble(this.edtAuxWidth.Text);
      this.m_curParam.dashed_stroke_len		    = DigitalParser.ParseDouble(this.edtDashedLen.Text);
      this.m_curParam.center_stroke_len		    = DigitalParser.ParseDouble(this.edtCenterLen.Text);
      this.m_curParam.use_step			        = this.chBoxUseStep.Checked;
      this.m_curParam.step_value			    = DigitalParser.ParseDouble(this.edtStepValue.Text);

      // The title-block texts are stored in the entry too, while OnOK writes them to settings.
      this.m_curParam.develop				    = this.edtDevelop.Text;
      this.m_curParam.check				        = this.edtCheck.Text;
      this.m_curParam.t_control				    = this.edtTCtrl.Text;
      this.m_curParam.n_control				    = this.edtNCtrl.Text;
      this.m_curParam.confirme				    = this.edtConfirme.Text;
      this.m_curParam.factory				    = this.edtFactory.Text;

      this.m_curParam.format_gost			    = this.rButGOST.Checked;

      this.m_curParam.format_magrin_t			= DigitalParser.ParseDouble(this.edtTopM.Text);
      this.m_curParam.format_magrin_b			= DigitalParser.ParseDouble(this.edtBotM.Text);
      this.m_curParam.format_magrin_l			= DigitalParser.ParseDouble(this.edtLeftM.Text);
      this.m_curParam.format_magrin_r			= DigitalParser.ParseDouble(this.edtRightM.Text);

      // Writes the parsed margins back at PRECISION decimals, so the boxes show the same value
      // that was stored.
      this.edtTopM.Text              			= Round.round(this.m_curParam.format_magrin_t, PRECISION);
      this.edtBotM.Text              			= Round.round(this.m_curParam.format_magrin_b, PRECISION);
      this.edtLeftM.Text             			= Round.round(this.m_curParam.format_magrin_l, PRECISION);
      this.edtRightM.Text            			= Round.round(this.m_curParam.format_magrin_r, PRECISION);

      int index = this.cboLayer.SelectedIndex;
      switch(index)
      {
        case 0:
          this.m_curParam.layer = (int)PanelDrawingLayer.LayerName;
          break;
        case 1:
          this.m_curParam.layer = (int)PanelDrawingLayer.LayerCode;
          break;
        case 2:
          this.m_curParam.layer = (int)PanelDrawingLayer.LayerNameCode;
          break;
        case 3:
          this.m_curParam.layer = (int)PanelDrawingLayer.LayerNameSingle;
          break;
      }

      switch(cboPanelDir.SelectedIndex)
      {
        case 0:
          this.m_curParam.panel_place_type = 1;
          break;
        case 1:
          this.m_curParam.panel_place_type = 4;
          break;
        case 2:
          this.m_curParam.panel_place_type = 2;
          break;
        case 3:
          this.m_curParam.panel_place_type = 8;
          break;
        case 4:
          this.m_curParam.panel_place_type = 16;
          break;
        case 5:
          this.m_curParam.panel_place_type = 32;
          break;
      }
    }

    private void butOK_click(object source, EventArgs e)
    {
    }

    /// <summary>
    /// Copies the chosen entry into m_curParam instead of editing it directly, so control changes
    /// reach the list only through Set. A null or non-DrawingParam selection is ignored.
    /// </summary>
    private void listBoxData_selectedIndexChanged(object source, EventArgs e)
    {
      object obj = this.listBoxData.SelectedItem;
      if(obj is DrawingParam)
      {
        this.m_curParam.copyFrom((DrawingParam)obj, true);
        this.setDrawingParam();
      }
    }

    /// <summary>
    /// Asks for confirmation, removes the entry from both the list and the list box, then selects
    /// the item that moved into the same index, or the previous one if the last item was deleted.
    /// For example, deleting index 2 of 3 leaves a count of 2, which is not greater than 2, so
    /// index 1 is selected, and that selection reloads the controls. A selection that is not a
    /// DrawingParam throws ApplicationException.
    /// </summary>
    private void butDelete_click(object source, EventArgs e)
    {
      object obj = this.listBoxData.SelectedItem;
      int index = this.listBoxData.SelectedIndex;
      if(obj is DrawingParam)
      {
        DialogResult res = MessageBox.Show(this, PanelDrawing.PanelDrawing.ID_DELETE_MSG,
                  PanelDrawing.PanelDrawing.ID_APP_NAME,
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if(res == DialogResult.No)
          return;

        // Removed from both collections so that list and list box stay aligned item for item.
        this.m_paramList.Remove((DrawingParam)obj);
        this.listBoxData.Items.Remove(obj);
        if(this.listBoxData.Items.Count > index)
          this.listBoxData.SelectedIndex = index;
        else
          this.listBoxData.SelectedIndex = index-1;
        this.setButtonEnabled();
      }
      else
        throw new System.ApplicationException("Error delete object type");
    }

    /// <summary>
    /// Reuses one rename dialog, centers it on this form and seeds it with the current text. On OK,
    /// a name whose text matches an item already in the list box, checked with FindStringExact, is
    /// rejected with a warning and the entry stays unchanged.
    /// </summary>
    private void butRename_click(object source, EventArgs e)
    {
      int index      = this.listBoxData.SelectedIndex;
      object obj     = this.listBoxData.SelectedItem;
      if(!(obj is DrawingParam))
        throw new System.ApplicationException("Unknown object type");

      string s       = obj.ToString();

      if(this.m_renameForm == null)
      {
        this.m_renameForm = new fo.ui.DesignationForm();
        this.m_renameForm.Text = PanelDrawing.PanelDrawing.ID_RENAME;
        this.m_renameForm.setDesidnation_Text(PanelDrawing.PanelDrawing.ID_DESIGNATION);
        this.m_renameForm.setErrorCaption_Text(PanelDrawing.PanelDrawing.ID_APP_NAME);
        this.m_renameForm.setErrorText_Text(PanelDrawing.PanelDrawing.ID_NO_NAME_MSG);
      }
      this.setModalFormLocation(this.m_renameForm);

      this.m_renameForm.DataString = s;
      DialogResult res = this.m_renameForm.ShowDialog(this);
      if(res == DialogResult.OK)
      {
        s = this.m_renameForm.DataString;
        if(this.listBoxData.FindStringExact(s) != -1)
        {
          MessageBox.Show(this, PanelDrawing.PanelDrawing.ID_PARAM_EXIST,
                  PanelDrawing.PanelDrawing.ID_APP_NAME,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
        ((DrawingParam)obj).name = fo.FurUtil.getString(s);
        this.listBoxData.Update();
        // Removing and re-inserting the same object makes the list box redraw its new ToString
        // text. Reselecting raises the selection handler, which reloads the controls from the
        // renamed entry.
        this.listBoxData.Items.RemoveAt(index);
        this.listBoxData.Items.Insert(index, obj);
        this.listBoxData.SelectedIndex = index;
      }
    }

    /// <summary>
    /// Sorts with the list's default comparer, rebuilds the list box and reselects the same object;
    /// if nothing was selected, the selection stays empty.
    /// </summary>
    private void butSort_click(object source, EventArgs e)
    {
      object obj = this.listBoxData.SelectedItem;
      this.m_paramList.Sort();
      this.setDrawingParamsToList();
      this.listBoxData.SelectedItem = obj;
    }

    /// <summary>
    /// An entry whose name matches the edited name is updated in place. Any other name adds a new
    /// entry, so changing "A" to "B" and pressing Set leaves "A" untouched and appends "B".
    /// Selecting the new entry reloads the controls from it.
    /// </summary>
    private void butSet_click(object source, EventArgs e)
    {
      this.getDrawingParam();
      DrawingParam obj = DrawingParam.GetFromList(this.m_paramList, this.m_curParam.name);
      if(obj != null)
        obj.copyFrom(this.m_curParam, false);
      else
      {
        DrawingParam par = new DrawingParam(this.m_curParam);
        this.m_paramList.Add(par);
        this.setDrawingParamsToList();
        this.listBoxData.SelectedItem = par;
      }
      this.setButtonEnabled();
    }

    /// <summary>
    /// Master switch for the drawing-content options. The hole-position and grid handlers are
    /// called as well, because their dependent controls also need chBoxSet to be checked.
    /// </summary>
    private void chBoxSet_checkedChanged(object source, EventArgs e)
    {
      bool en = this.chBoxSet.Checked;
      this.chBoxPanelSize.Enabled	= en;
      this.chBoxBlankSize.Enabled	= en;
      this.chBoxEdge.Enabled		= en;
      this.chBoxTitle.Enabled		= en;
      this.chBoxTableDr.Enabled		= en;
      this.chBoxHolePos.Enabled	= en;
      this.chBoxHolePos_checkedChanged(this.chBoxHolePos, e);
      this.chBoxDrawGrid.Enabled	= en;
      this.chBoxDrawGrid_checkedChanged(this.chBoxDrawGrid, e);
      this.chBoxMatPath.Enabled	= en;
      this.chBoxBndPath.Enabled	= en;
    }

    /// <summary>
    /// The series and reference-point options are enabled only when both hole positions and the
    /// master switch are checked.
    /// </summary>
    private void chBoxHolePos_checkedChanged(object source, EventArgs e)
    {
      bool en = (this.chBoxHolePos.Checked && this.chBoxSet.Checked);
      this.chBoxSeriesPos.Enabled	= en;
      this.rButFromEdge.Enabled	= en;
      this.rButFromBase.Enabled 	= en;
    }

    /// <summary>
    /// The grid step box is editable, and white, only when the grid and the master switch are both
    /// checked.
    /// </summary>
    private void chBoxDrawGrid_checkedChanged(object source, EventArgs e)
    {
      bool en = (this.chBoxDrawGrid.Checked && this.chBoxSet.Checked) ;
      this.lblGridStep.Enabled	= en;
      this.setControlEnabledChangeBack(this.edtGridStep, en);
    }

    /// <summary>
    /// The step value box is editable only while the step option is checked.
    /// </summary>
    private void chBoxUseStep_checkedChanged(object source, EventArgs e)
    {
      bool en = this.chBoxUseStep.Checked;
      this.setControlEnabledChangeBack(this.edtStepValue, en);
    }

    /// <summary>
    /// The symbol size applies only to the symbolic hole mode, so the real-hole mode greys it out.
    /// </summary>
    private void rButSignHole_checkedChanged(object source, EventArgs e)
    {
      bool en = this.rButSignHole.Checked;
      this.setControlEnabledChangeBack(this.edtSignSize, en);
    }

    /// <summary>
    /// A blank or whitespace-only name puts focus back on edtName and shows a warning; the text
    /// itself is left as typed.
    /// </summary>
    private void edtName_leave(object source, EventArgs e)
    {
      string s = this.edtName.Text;
      if (s.Trim().Length == 0)
      {
        this.ActiveControl = this.edtName;
        MessageBox.Show(this, PanelDrawing.PanelDrawing.ID_NO_NAME_MSG,
                        PanelDrawing.PanelDrawing.ID_APP_NAME,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    /// <summary>
    /// Shared leave handler for the eight numeric boxes on the first tab. Text accepted by
    /// FurUtil.convert is parsed, values in [0, MIN_GOODVALUE) are raised to MIN_GOODVALUE, and the
    /// result is stored in the matching m_curParam field and redisplayed. For example, 0.04 becomes
    /// 0.1, while -3 is rejected.
    /// </summary>
    private void firstPageEdt_leave(object source, EventArgs e)
    {
      System.Windows.Forms.TextBox edt = (System.Windows.Forms.TextBox) source;
      string s = edt.Text;
      bool retMsg = false;
      double d = 0.0;

      if(FurUtil.convert(s, false))
      {
        d = DigitalParser.ParseDouble(s);
        // Zero and tiny positive inputs become the minimum instead of being rejected.
        if(d >= 0 && d < MIN_GOODVALUE)
          d = MIN_GOODVALUE;
        if(d >= MIN_GOODVALUE)
        {
          if(edt == this.edtGridStep)
            this.m_curParam.grid_step = d;
          else if(edt == this.edtSignSize)
            this.m_curParam.sign_size = d;
          else if(edt == this.edtMinLen)
            this.m_curParam.minimal_hole_len = d;
          else if(edt == this.edtSolidWidth)
            this.m_curParam.solid_line_width = d;
          else if(edt == this.edtAuxWidth)
            this.m_curParam.auxiliary_line_width = d;
          else if(edt == this.edtDashedLen)
            this.m_curParam.dashed_stroke_len = d;
          else if(edt == this.edtCenterLen)
            this.m_curParam.center_stroke_len = d;
          else if(edt == this.edtStepValue)
            this.m_curParam.step_value = d;
          else
            throw new System.ApplicationException("Unknown edit control");

          retMsg = true;
          edt.Text = Round.round(d, PRECISION);
        }
      }

      if(!retMsg)
      {
        // Index 0 means the user is still on this tab, so focus returns to the box and a warning
        // is shown. Otherwise focus left because the tab was switched, and the last stored value
        // is restored silently.
        if(this.tabCtrl.SelectedIndex == 0)
        {
          this.ActiveControl = edt;
          edt.SelectAll();
          MessageBox.Show(this,
            PanelDrawing.PanelDrawing.ID_ENTER_NUMBER+Round.round(0, PRECISION),
            PanelDrawing.PanelDrawing.ID_APP_NAME,
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);
          return;
        }

        if(edt == this.edtGridStep)
          d = this.m_curParam.grid_step;
        else if(edt == this.edtSignSize)
          d = this.m_curParam.sign_size;
        else if(edt == this.edtMinLen)
          d = this.m_curParam.minimal_hole_len;
        else if(edt == this.edtSolidWidth)
          d = this.m_curParam.solid_line_width;
        else if(edt == this.edtAuxWidth)
          d = this.m_curParam.auxiliary_line_width;
        else if(edt == this.edtDashedLen)
          d = this.m_curParam.dashed_stroke_len;
        else if(edt == this.edtCenterLen)
          d = this.m_curParam.center_stroke_len;
        else if(edt == this.edtStepValue)
          d = this.m_curParam.step_value;
        else
          throw new System.ApplicationException("Unknown edit control");

        edt.Text = Round.round(d, PRECISION);
      }
    }

    /// <summary>
    /// Same pattern as firstPageEdt_leave, for the four margins on the second tab. Here the warning
    /// and restore path runs only when FurUtil.convert rejects the text.
    /// </summary>
    private void secondPageEdt_leave(object source, EventArgs e)
    {
      System.Windows.Forms.TextBox edt = (System.Windows.Forms.TextBox) source;
      string s = edt.Text;
      bool retMsg = false;
      double d = 0.0;

      if(FurUtil.convert(s, false))
      {
        d = DigitalParser.ParseDouble(s);
        if(d >= 0 && d < MIN_GOODVALUE)
          d = MIN_GOODVALUE;
        if(d >= MIN_GOODVALUE)
        {
          if(edt == this.edtTopM)
            this.m_curParam.format_magrin_t = d;
          else if(edt == this.edtBotM)
            this.m_curParam.format_magrin_b = d;
          else if(edt == this.edtLeftM)
            this.m_curParam.format_magrin_l = d;
          else if(edt == this.edtRightM)
            this.m_curParam.format_magrin_r = d;
          else
            throw new System.ApplicationException("Unknown edit control");
        }
        retMsg = true;
        edt.Text = Round.round(d, PRECISION);
      }

      if(!retMsg)
      {
        if(this.tabCtrl.SelectedIndex == 1)
        {
          this.ActiveControl = edt;
          edt.SelectAll();
          MessageBox.Show(this,
            PanelDrawing.PanelDrawing.ID_ENTER_NUMBER+Round.round(0, PRECISION),
            PanelDrawing.PanelDrawing.ID_APP_NAME,
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);
          return;
        }
        
       if(edt == this.edtTopM)
          d = this.m_curParam.format_magrin_t;
        else if(edt == this.edtBotM)
          d = this.m_curParam.format_magrin_b;
        else if(edt == this.edtLeftM)
          d = this.m_curParam.format_magrin_l;
        else if(edt == this.edtRightM)
          d = this.m_curParam.format_magrin_r;
        else
          throw new System.ApplicationException("Unknown edit control");

        edt.Text = Round.round(d, PRECISION);
      }
    }

    /// <summary>
    /// Margins are editable only for the reductive format; selecting the GOST format disables the
    /// margin labels and boxes.
    /// </summary>
    private void rButReductive_checkedChanged(object source, EventArgs e)
    {
      bool en = rButReductive.Checked;

      this.lblMargin.Enabled   = en;
      this.lblTopM.Enabled     = en;
      this.lblBotM.Enabled     = en;
      this.lblLeftM.Enabled    = en;
      this.lblRightM.Enabled   = en;

      this.setControlEnabledChangeBack(edtTopM, en);
      this.setControlEnabledChangeBack(edtBotM, en);
      this.setControlEnabledChangeBack(edtLeftM, en);
      this.setControlEnabledChangeBack(edtRightM, en);
    }

    /// <summary>
    /// Selects the whole text on entry, so typing replaces the old value.
    /// </summary>
    private void edit_enter(object source, EventArgs e)
    {
      ((System.Windows.Forms.TextBox)source).SelectAll();
    }

		/// <summary>
		/// Runs on the OK click before the dialog closes. It writes the title-block texts and side
		/// names to application settings and persists them with Save; it does not read the other
		/// controls into m_curParam.
		/// </summary>
		private void OnOK(object sender, EventArgs e)
		{
      PanelDrawing.PanelDrawingSettings.Default.Develop     = this.edtDevelop.Text;
      PanelDrawing.PanelDrawingSettings.Default.Check       = this.edtCheck.Text;
      PanelDrawing.PanelDrawingSettings.Default.TCtrl       = this.edtTCtrl.Text;
      PanelDrawing.PanelDrawingSettings.Default.NCtrl       = this.edtNCtrl.Text;
      PanelDrawing.PanelDrawingSettings.Default.Confirme    = this.edtConfirme.Text;
      PanelDrawing.PanelDrawingSettings.Default.Factory     = this.edtFactory.Text;
      PanelDrawing.PanelDrawingSettings.Default.FaceSideName = this.edtFaceSideName.Text;
      PanelDrawing.PanelDrawingSettings.Default.BackSideName = this.edtBackSideName.Text;
      PanelDrawing.PanelDrawingSettings.Default.Save();
		}


    /// <summary>
    /// The contour option follows the edge option: checking edges checks and enables it, and
    /// unchecking clears and disables it. setDrawingParam sets chBoxEdge before chkEdgeContour, so
    /// the stored contour value wins over this handler when an entry is loaded.
    /// </summary>
    private void OnEdgesChecked(object sender, EventArgs e)
    {
      this.chkEdgeContour.Checked = this.chBoxEdge.Checked;
      this.chkEdgeContour.Enabled = this.chBoxEdge.Checked;
    }
  }
}

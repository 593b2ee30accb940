/*
 * A tool window that runs one contour editing session in either a create editor or a modify
 * editor, and routes its checkboxes and radio buttons to whichever editor is active. The first
 * activation picks the start mode from stored settings. A state change of the create radio button
 * rebuilds the session: existing editors are finished and dropped, button enablement is updated,
 * and a fresh editor is built for the chosen mode. The modify editor receives arrays of the form's
 * controls, while the create editor receives a segment type. Settings are loaded in the
 * constructor and saved on closing, when the active editor is exited and the owner behind API is
 * notified.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using CyteRel.bCAD4;
using CyteRel.Standard;
using drarebex;
using bCADN;

namespace CyteRel.Plugins.Standard.CompositeContour
{    
	public class ContourForm : System.Windows.Forms.Form
	{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.ToolBarButton btnModifyMode;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.TextBox edtCRadiusDouble;
    internal System.Windows.Forms.PictureBox pictureBox1;
    internal System.Windows.Forms.PictureBox pictureBox2;
    private System.Windows.Forms.TextBox edtAngle;
    internal System.Windows.Forms.Label labelAngle;
    internal System.Windows.Forms.PictureBox pictureBoxBlack;
    internal System.Windows.Forms.PictureBox pictureBoxBlue;
    internal System.Windows.Forms.CheckBox chkShowRadius;
    private System.Windows.Forms.TextBox edtCRadius;
    private System.Windows.Forms.CheckBox btnMakeSameLength;
    private System.Windows.Forms.CheckBox btnLineUp;
    private System.Windows.Forms.CheckBox btnKeepZ;
    private System.Windows.Forms.CheckBox btnDisableHandle2;
    private System.Windows.Forms.CheckBox btnDisableHandle1;
    private System.Windows.Forms.CheckBox btnSeparateResizing;
    private System.Windows.Forms.CheckBox btnSeparateRotation;
    private System.Windows.Forms.CheckBox btnBreakIn;
    private System.Windows.Forms.CheckBox btnDeleteNode;
    private System.Windows.Forms.CheckBox btnInsertNode;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.CheckBox btnConic;
    private System.Windows.Forms.CheckBox btnArcC;
    private System.Windows.Forms.CheckBox btnArc;
    private System.Windows.Forms.CheckBox btnStraight;
    private System.Windows.Forms.CheckBox btnCurve;
    private System.Windows.Forms.RadioButton rdbCreateMode;
    private System.Windows.Forms.RadioButton rdbModifyMode;
    /// <summary>
    /// Owner exposed through API and passed to each editor; cleared on closing so the owner is not
    /// notified again.
    /// </summary>
    private CompositeContour _editor;
    
    /// <summary>
    /// One shared instance is handed to every editor built, so it outlives editor restarts.
    /// </summary>
    private Internal internalRepresent = new Internal();
    /// <summary>
    /// Makes the start-mode selection in OnActivated happen only on the first activation.
    /// </summary>
    private bool m_inited;
    /// <summary>
    /// Start mode from settings: true selects the create radio button, false the modify one.
    /// </summary>
    private bool iniCreate = true;
    /// <summary>
    /// Passed to the modify editor's constructor, and loaded and saved with the other settings.
    /// </summary>
    private bool toShowHandlesMode = true;

    private ContourModifyEditor    modifyEditor;
    private ComplexCreateEditor    createEditor;
    /// <summary>
    /// Segment type code given to a new create editor; segmentType_CheckedChanged uses 0 for curve
    /// and 1 for straight.
    /// </summary>
    private int       createSegmentType;
    /// <summary>
    /// Re-entrancy guard: segmentType_CheckedChanged sets checkboxes that raise the same handler,
    /// and while this is true those nested calls return at once.
    /// </summary>
    private bool      lockCurveMode;
    private System.Windows.Forms.CheckBox chkShowHandles;
    private System.Windows.Forms.ErrorProvider errorProvider;

    public ContourForm()
    {
      InitializeComponent();

      createSegmentType = 0;

      if (!DesignMode)
      {
        LoadINIParameters();
        // Places the window against the right edge of the working area with a 50 px margin, 85 px
        // from the top. For example, with a 1920 px working area and a 300 px form, X = 1920 - 350
        // = 1570.
        Rectangle workingArea = System.Windows.Forms.SystemInformation.WorkingArea;
        int widthSize = Size.Width + 50;
        this.DesktopLocation = new Point(workingArea.Width - widthSize, 85);
      }
      // A change to Checked here raises the CheckedChanged handlers, which write the value back to
      // Settings; no editor exists yet, so nothing is forwarded.
      chkShowRadius.Checked = Settings.Default.checkShowRadiusState;
      btnKeepZ.Checked = Settings.Default.toKeepZ;
    }
    #region Properties methods
    public CompositeContour API
    {
      get { return _editor; }
      set { _editor = value; }
    }
    #endregion

    protected override void OnActivated(EventArgs e)
    {
      base.OnActivated(e);
      // Cleared on every activation, so a guard left set cannot keep blocking segment-type clicks.
      lockCurveMode = false;
      if (m_inited)
        return;
      m_inited = true;

      // Only the create radio button has a handler. An editor restart therefore follows only when
      // this assignment changes the create button's state.
      if (iniCreate)
        rdbCreateMode.Checked = true;
      else
        rdbModifyMode.Checked = true;
    }

    #region Private
    /// <summary>
    /// Calls Done on each editor that exists; with destroy set, the references are also dropped, so
    /// later null checks treat the editors as absent.
    /// </summary>
    void ClearEditors(bool destroy)
    {
      if (modifyEditor != null)
      {
        modifyEditor.Done();
        if (destroy)
          modifyEditor = null;
      }
      if (createEditor != null)
      {
        createEditor.Done();
        if (destroy)
          createEditor = null;
      }
    }
    #endregion Private
    #region Events
    public void OnResetButtons()
    {
      // Line-up and same-length are enabled only in modify mode. Node, break, rotation, resizing
      // and handle toggles are enabled only in modify mode.
      bool createMode = rdbCreateMode.Checked;
      btnLineUp.Enabled = !createMode;
      btnMakeSameLength.Enabled = !createMode;

      btnInsertNode.Enabled = !createMode;
      btnDeleteNode.Enabled = !createMode;
      btnBreakIn.Enabled = !createMode;
      btnSeparateRotation.Enabled = !createMode;
      btnSeparateResizing.Enabled = !createMode;
      btnDisableHandle1.Enabled = !createMode;
      btnDisableHandle2.Enabled = !createMode;
    }
    public void OnRestartEditor()
    {
      // Clearing comes first, so at most one editor is live once the new one is built.
      ClearEditors(true);
      OnResetButtons();

      if (rdbCreateMode.Checked)
      {
        // This raises segmentType_CheckedChanged while both editor references are null, so the
        // handler only pairs the curve and straight checkboxes and sends nothing to an editor.
        btnCurve.Checked = true;//initial type
        createEditor = new ComplexCreateEditor(API, this, internalRepresent, createSegmentType, true);

        createEditor.runEditor(API);
      }
      else
      {
        // Control groups handed to the modify editor, which works with these controls directly.
        CheckBox[]chkW=new CheckBox[] { chkShowHandles };
        CheckBox[]chkN=new CheckBox[] { btnSeparateRotation, btnSeparateResizing, btnDisableHandle1, btnDisableHandle2 };
        CheckBox[]chkO=new CheckBox[] { btnLineUp, btnMakeSameLength, btnBreakIn, btnInsertNode, btnDeleteNode };
        TextBox[]edits=new TextBox[] { edtAngle, edtCRadiusDouble, edtCRadius };


        btnCurve.Checked    = false;
        btnStraight.Checked = false;
        CheckBox[] chkG = new CheckBox[] { btnCurve, btnStraight, btnArc, btnArcC, btnConic };

        // Radius display and keep-Z come from Settings, which the checkbox handlers keep current.
        modifyEditor = new ContourModifyEditor(API, this,
          internalRepresent,
          Settings.Default.checkShowRadiusState,
          toShowHandlesMode,
          Settings.Default.toKeepZ,
          chkW, chkN, chkO, edits, chkG);

        modifyEditor.runEditor(API);
      } 
    }

    /// <summary>
    /// Raised on both check and uncheck. Both radio buttons share the form as parent, so selecting
    /// modify unchecks create and also restarts the editor.
    /// </summary>
    private void rdbCreateMode_CheckedChanged(object sender, System.EventArgs e)
    {
      OnRestartEditor();
    }
    private void chkShowRadius_CheckedChanged(object sender, System.EventArgs e)
    {
      // The setting is stored even with no modify editor, so the next modify editor starts with
      // it. The editor call passes no value.
      Settings.Default.checkShowRadiusState = chkShowRadius.Checked;

      if (modifyEditor != null)
      {
        modifyEditor.changeCheckShowRadiusState();
      }
    }
    #endregion

    #region INI parameters
    private void LoadINIParameters()
    {
      iniCreate = Settings.Default.iniCreate;
      chkShowRadius.Checked = Settings.Default.checkShowRadiusState;
      toShowHandlesMode = Settings.Default.toShowHandlesMode;
      btnKeepZ.Checked = Settings.Default.toKeepZ;
    }
    /// <summary>
    /// Called from OnFormClosing; Save persists the values for the next load.
    /// </summary>
    private void SaveINIParameters()
    {
      Settings.Default.iniCreate = iniCreate;
      Settings.Default.checkShowRadiusState = chkShowRadius.Checked;
      Settings.Default.toShowHandlesMode = toShowHandlesMode;
      Settings.Default.toKeepZ = btnKeepZ.Checked;
      Settings.Default.Save();
    }
    #endregion

    /// <summary>
    /// This handler and the ones after it forward only while a modify editor exists and reports
    /// running; otherwise a click changes only the checkbox.
    /// </summary>
    private void btnLineUp_CheckedChanged(object sender, System.EventArgs e)
    {
      if (modifyEditor != null && modifyEditor.bRunning())
        modifyEditor.lineUpHandlesOrder();
    }

    private void btnMakeSameLength_CheckedChanged(object sender, System.EventArgs e)
    {
      if (modifyEditor != null && modifyEditor.bRunning())
        modifyEditor.equalHandlesLengthOrder();
    }

    private void btnInsertNode_CheckedChanged(object sender, System.EventArgs e)
    {
      if (modifyEditor != null && modifyEditor.bRunning())
        modifyEditor.insertKnotOrder();
    }

    private void btnDeleteNode_CheckedChanged(object sender, System.EventArgs e)
    {
      if (modifyEditor != null && modifyEditor.bRunning())
        modifyEditor.deleteKnotOrder();
    }

    private void btnBreakIn_CheckedChanged(object sender, System.EventArgs e)
    {
      if (modifyEditor != null && modifyEditor.bRunning())
        modifyEditor.breakContourOrder();
    }


    private void btnSeparateRotation_CheckedChanged(object sender, System.EventArgs e)
    {
      if (modifyEditor != null && modifyEditor.bRunning())
        modifyEditor.changeSeparateRotationFlag();
    }

    private void btnSeparateResizing_CheckedChanged(object sender, System.EventArgs e)
    {
      if (modifyEditor != null && modifyEditor.bRunning())
        modifyEditor.changeSeparateResizingFlag();
    }

    private void btnDisableHandle1_CheckedChanged(object sender, System.EventArgs e)
    {
      if (modifyEditor != null && modifyEditor.bRunning())
        modifyEditor.changeDisableHandle1Flag();
    }

    private void btnDisableHandle2_CheckedChanged(object sender, System.EventArgs e)
    {
      if (modifyEditor != null && modifyEditor.bRunning())
        modifyEditor.changeDisableHandle2Flag();
    }

    private void btnKeepZ_CheckedChanged(object sender, System.EventArgs e)
    {
      // Stored first, so a later modify editor is built with the current value.
      Settings.Default.toKeepZ = btnKeepZ.Checked;

      if (modifyEditor != null && modifyEditor.bRunning())
      {
        modifyEditor.setKeepZ(Settings.Default.toKeepZ);
      }
      else
      {
        // Drops a modify editor that is not running, so handlers that test for null skip it.
        modifyEditor = null;
      }
  
    }

    /// <summary>
    /// Shared by the curve and straight checkboxes; bIsCurve is set from the sender before the
    /// guard.
    /// </summary>
    private void segmentType_CheckedChanged(object sender, System.EventArgs e)
    {
      bool bIsCurve=false;
      if(sender.Equals(btnCurve)) bIsCurve=true;
      if (lockCurveMode)
        return;
      lockCurveMode = true;

      if (modifyEditor != null)
      {
        if(bIsCurve) modifyEditor.setCSectionTypeCubic();
        else modifyEditor.setCSectionTypeStraight();
      }
      else
      {
        // Without a modify editor, the two checkboxes act as an exclusive pair. For example,
        // clicking straight gives bIsCurve false: curve is unchecked, straight is checked, and the
        // create editor gets type 1. The nested events return because of the lock.
        btnCurve.Checked=bIsCurve;
        btnStraight.Checked=!bIsCurve;

        if (createEditor != null)
          createEditor.setCurrentSegmentType(bIsCurve ? 0 : 1);
      }
      lockCurveMode = false;
    }
    /// <summary>
    /// Raised on check and uncheck alike; without a modify editor, the arc and conic checkboxes
    /// reach no editor.
    /// </summary>
    private void btnArc_CheckedChanged(object sender, System.EventArgs e)
    {
      if (modifyEditor != null)
        modifyEditor.setCSectionTypeArc();
    }
    private void btnArcC_CheckedChanged(object sender, System.EventArgs e)
    {
      if (modifyEditor != null)
        modifyEditor.setCSectionTypeArcC();
    }
    private void btnConic_CheckedChanged(object sender, System.EventArgs e)
    {
      if (modifyEditor != null)
        modifyEditor.setCSectionTypeConic();
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      // Settings are saved before the editors are shut down.
      SaveINIParameters();

      bCAD4.Editor editorToStop = null;
      // Only one editor is exited, and the modify editor takes precedence when both references are
      // set.
      if (modifyEditor != null)
      {
        modifyEditor.exit(ExitMode.NORMAL);
        editorToStop = modifyEditor;
      }
      else if (createEditor != null)
      {
        createEditor.exit(ExitMode.NORMAL);
        editorToStop = createEditor;
      }

      if (_editor != null)
      {
        // The owner learns which editor stopped before it is told the form closed.
        if (editorToStop != null)
          _editor.OnEditorStopped(editorToStop, ExitMode.NORMAL);
        _editor.OnFormClosed();
        _editor = null;
      }
      
      base.OnFormClosing(e);
    }
    
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          // The container owns the tooltip and the error provider, which were created with it.
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    #region Component Designer generated code
    /// <summary>
    /// Text, positions and most properties come from the form's resources. The curve and straight
    /// checkboxes share segmentType_CheckedChanged, while the show-handles checkbox and the modify
    /// radio button get no handler.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContourForm));
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.edtCRadiusDouble = new System.Windows.Forms.TextBox();
      this.edtCRadius = new System.Windows.Forms.TextBox();
      this.chkShowRadius = new System.Windows.Forms.CheckBox();
      this.edtAngle = new System.Windows.Forms.TextBox();
      this.btnConic = new System.Windows.Forms.CheckBox();
      this.btnKeepZ = new System.Windows.Forms.CheckBox();
      this.btnBreakIn = new System.Windows.Forms.CheckBox();
      this.btnDeleteNode = new System.Windows.Forms.CheckBox();
      this.btnInsertNode = new System.Windows.Forms.CheckBox();
      this.btnMakeSameLength = new System.Windows.Forms.CheckBox();
      this.btnLineUp = new System.Windows.Forms.CheckBox();
      this.chkShowHandles = new System.Windows.Forms.CheckBox();
      this.btnDisableHandle2 = new System.Windows.Forms.CheckBox();
      this.btnDisableHandle1 = new System.Windows.Forms.CheckBox();
      this.btnSeparateResizing = new System.Windows.Forms.CheckBox();
      this.btnSeparateRotation = new System.Windows.Forms.CheckBox();
      this.btnArc = new System.Windows.Forms.CheckBox();
      this.btnStraight = new System.Windows.Forms.CheckBox();
      this.btnCurve = new System.Windows.Forms.CheckBox();
      this.btnArcC = new System.Windows.Forms.CheckBox();
      this.rdbModifyMode = new System.Windows.Forms.RadioButton();
      this.rdbCreateMode = new System.Windows.Forms.RadioButton();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.labelAngle = new System.Windows.Forms.Label();
      this.pictureBoxBlack = new System.Windows.Forms.PictureBox();
      this.pictureBoxBlue = new System.Windows.Forms.PictureBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.btnModifyMode = new System.Windows.Forms.ToolBarButton();
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBlack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBlue)).BeginInit();
      this.groupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // edtCRadiusDouble
      // 
      resources.ApplyResources(this.edtCRadiusDouble, "edtCRadiusDouble");
      this.edtCRadiusDouble.Name = "edtCRadiusDouble";
      this.edtCRadiusDouble.ReadOnly = true;
      this.toolTip1.SetToolTip(this.edtCRadiusDouble, resources.GetString("edtCRadiusDouble.ToolTip"));
      // 
      // edtCRadius
      // 
      resources.ApplyResources(this.edtCRadius, "edtCRadius");
      this.edtCRadius.Name = "edtCRadius";
      this.edtCRadius.ReadOnly = true;
      this.toolTip1.SetToolTip(this.edtCRadius, resources.GetString("edtCRadius.ToolTip"));
      // 
      // chkShowRadius
      // 
      resources.ApplyResources(this.chkShowRadius, "chkShowRadius");
      this.chkShowRadius.Name = "chkShowRadius";
      this.toolTip1.SetToolTip(this.chkShowRadius, resources.GetString("chkShowRadius.ToolTip"));
      this.chkShowRadius.UseVisualStyleBackColor = true;
      this.chkShowRadius.CheckedChanged += new System.EventHandler(this.chkShowRadius_CheckedChanged);
      // 
      // edtAngle
      // 
      resources.ApplyResources(this.edtAngle, "edtAngle");
      this.edtAngle.Name = "edtAngle";
      this.edtAngle.ReadOnly = true;
      this.edtAngle.ShortcutsEnabled = false;
      this.edtAngle.TabStop = false;
      this.toolTip1.SetToolTip(this.edtAngle, resources.GetString("edtAngle.ToolTip"));
      // 
      // btnConic
      // 
      resources.ApplyResources(this.btnConic, "btnConic");
      this.btnConic.Image = global::CyteRel.Plugins.Standard.Properties.Resources.SegConic;
      this.btnConic.Name = "btnConic";
      this.toolTip1.SetToolTip(this.btnConic, resources.GetString("btnConic.ToolTip"));
      this.btnConic.UseVisualStyleBackColor = true;
      this.btnConic.CheckedChanged += new System.EventHandler(this.btnConic_CheckedChanged);
      // 
      // btnKeepZ
      // 
      resources.ApplyResources(this.btnKeepZ, "btnKeepZ");
      this.btnKeepZ.Image = global::CyteRel.Plugins.Standard.Properties.Resources.KeepZ;
      this.btnKeepZ.Name = "btnKeepZ";
      this.toolTip1.SetToolTip(this.btnKeepZ, resources.GetString("btnKeepZ.ToolTip"));
      this.btnKeepZ.UseVisualStyleBackColor = true;
      this.btnKeepZ.CheckedChanged += new System.EventHandler(this.btnKeepZ_CheckedChanged);
      // 
      // btnBreakIn
      // 
      resources.ApplyResources(this.btnBreakIn, "btnBreakIn");
      this.btnBreakIn.Image = global::CyteRel.Plugins.Standard.Properties.Resources.BreakIn;
      this.btnBreakIn.Name = "btnBreakIn";
      this.toolTip1.SetToolTip(this.btnBreakIn, resources.GetString("btnBreakIn.ToolTip"));
      this.btnBreakIn.UseVisualStyleBackColor = true;
      this.btnBreakIn.CheckedChanged += new System.EventHandler(this.btnBreakIn_CheckedChanged);
      // 
      // btnDeleteNode
      // 
      resources.ApplyResources(this.btnDeleteNode, "btnDeleteNode");
      this.btnDeleteNode.Image = global::CyteRel.Plugins.Standard.Properties.Resources.DeleteNode;
      this.btnDeleteNode.Name = "btnDeleteNode";
      this.toolTip1.SetToolTip(this.btnDeleteNode, resources.GetString("btnDeleteNode.ToolTip"));
      this.btnDeleteNode.UseVisualStyleBackColor = true;
      this.btnDeleteNode.CheckedChanged += new System.EventHandler(this.btnDeleteNode_CheckedChanged);
      // 
      // btnInsertNode
      // 
      resources.ApplyResources(this.btnInsertNode, "btnInsertNode");
      this.btnInsertNode.Image = global::CyteRel.Plugins.Standard.Properties.Resources.InsertNode;
      this.btnInsertNode.Name = "btnInsertNode";
      this.toolTip1.SetToolTip(this.btnInsertNode, resources.GetString("btnInsertNode.ToolTip"));
      this.btnInsertNode.UseVisualStyleBackColor = true;
      this.btnInsertNode.CheckedChanged += new System.EventHandler(this.btnInsertNode_CheckedChanged);
      // 
      // btnMakeSameLength
      // 
      resources.ApplyResources(this.btnMakeSameLength, "btnMakeSameLength");
      this.btnMakeSameLength.Image = global::CyteRel.Plugins.Standard.Properties.Resources.MakeSameLength;
      this.btnMakeSameLength.Name = "btnMakeSameLength";
      this.toolTip1.SetToolTip(this.btnMakeSameLength, resources.GetString("btnMakeSameLength.ToolTip"));
      this.btnMakeSameLength.UseVisualStyleBackColor = true;
      this.btnMakeSameLength.CheckedChanged += new System.EventHandler(this.btnMakeSameLength_CheckedChanged);
      // 
      // btnLineUp
      // 
      resources.ApplyResources(this.btnLineUp, "btnLineUp");
      this.btnLineUp.Image = global::CyteRel.Plugins.Standard.Properties.Resources.LineUp;
      this.btnLineUp.Name = "btnLineUp";
      this.toolTip1.SetToolTip(this.btnLineUp, resources.GetString("btnLineUp.ToolTip"));
      this.btnLineUp.UseVisualStyleBackColor = true;
      this.btnLineUp.CheckedChanged += new System.EventHandler(this.btnLineUp_CheckedChanged);
      // 
      // chkShowHandles
      // 
      resources.ApplyResources(this.chkShowHandles, "chkShowHandles");
      this.chkShowHandles.Image = global::CyteRel.Plugins.Standard.Properties.Resources.DrawKnots;
      this.chkShowHandles.Name = "chkShowHandles";
      this.toolTip1.SetToolTip(this.chkShowHandles, resources.GetString("chkShowHandles.ToolTip"));
      this.chkShowHandles.UseVisualStyleBackColor = true;
      // 
      // btnDisableHandle2
      // 
      resources.ApplyResources(this.btnDisableHandle2, "btnDisableHandle2");
      this.btnDisableHandle2.Image = global::CyteRel.Plugins.Standard.Properties.Resources.DisableHandle2;
      this.btnDisableHandle2.Name = "btnDisableHandle2";
      this.toolTip1.SetToolTip(this.btnDisableHandle2, resources.GetString("btnDisableHandle2.ToolTip"));
      this.btnDisableHandle2.UseVisualStyleBackColor = true;
      this.btnDisableHandle2.CheckedChanged += new System.EventHandler(this.btnDisableHandle2_CheckedChanged);
      // 
      // btnDisableHandle1
      // 
      resources.ApplyResources(this.btnDisableHandle1, "btnDisableHandle1");
      this.btnDisableHandle1.Image = global::CyteRel.Plugins.Standard.Properties.Resources.DisableHandle1;
      this.btnDisableHandle1.Name = "btnDisableHandle1";
      this.toolTip1.SetToolTip(this.btnDisableHandle1, resources.GetString("btnDisableHandle1.ToolTip"));
      this.btnDisableHandle1.UseVisualStyleBackColor = true;
      this.btnDisableHandle1.CheckedChanged += new System.EventHandler(this.btnDisableHandle1_CheckedChanged);
      // 
      // btnSeparateResizing
      // 
      resources.ApplyResources(this.btnSeparateResizing, "btnSeparateResizing");
      this.btnSeparateResizing.Image = global::CyteRel.Plugins.Standard.Properties.Resources.SeparateResizing;
      this.btnSeparateResizing.Name = "btnSeparateResizing";
      this.toolTip1.SetToolTip(this.btnSeparateResizing, resources.GetString("btnSeparateResizing.ToolTip"));
      this.btnSeparateResizing.UseVisualStyleBackColor = true;
      this.btnSeparateResizing.CheckedChanged += new System.EventHandler(this.btnSeparateResizing_CheckedChanged);
      // 
      // btnSeparateRotation
      // 
      resources.ApplyResources(this.btnSeparateRotation, "btnSeparateRotation");
      this.btnSeparateRotation.Image = global::CyteRel.Plugins.Standard.Properties.Resources.SeparateRotation;
      this.btnSeparateRotation.Name = "btnSeparateRotation";
      this.toolTip1.SetToolTip(this.btnSeparateRotation, resources.GetString("btnSeparateRotation.ToolTip"));
      this.btnSeparateRotation.UseVisualStyleBackColor = true;
      this.btnSeparateRotation.CheckedChanged += new System.EventHandler(this.btnSeparateRotation_CheckedChanged);
      // 
      // btnArc
      // 
      resources.ApplyResources(this.btnArc, "btnArc");
      this.btnArc.Image = global::CyteRel.Plugins.Standard.Properties.Resources.SegArc;
      this.btnArc.Name = "btnArc";
      this.toolTip1.SetToolTip(this.btnArc, resources.GetString("btnArc.ToolTip"));
      this.btnArc.UseVisualStyleBackColor = true;
      this.btnArc.CheckedChanged += new System.EventHandler(this.btnArc_CheckedChanged);
      // 
      // btnStraight
      // 
      resources.ApplyResources(this.btnStraight, "btnStraight");
      this.btnStraight.Image = global::CyteRel.Plugins.Standard.Properties.Resources.SegStraight;
      this.btnStraight.Name = "btnStraight";
      this.toolTip1.SetToolTip(this.btnStraight, resources.GetString("btnStraight.ToolTip"));
      this.btnStraight.UseVisualStyleBackColor = true;
      this.btnStraight.CheckedChanged += new System.EventHandler(this.segmentType_CheckedChanged);
      // 
      // btnCurve
      // 
      resources.ApplyResources(this.btnCurve, "btnCurve");
      this.btnCurve.Image = global::CyteRel.Plugins.Standard.Properties.Resources.SegCurve;
      this.btnCurve.Name = "btnCurve";
      this.toolTip1.SetToolTip(this.btnCurve, resources.GetString("btnCurve.ToolTip"));
      this.btnCurve.UseVisualStyleBackColor = true;
      this.btnCurve.CheckedChanged += new System.EventHandler(this.segmentType_CheckedChanged);
      // 
      // btnArcC
      // 
      resources.ApplyResources(this.btnArcC, "btnArcC");
      this.btnArcC.Image = global::CyteRel.Plugins.Standard.Properties.Resources.SegArcC;
      this.btnArcC.Name = "btnArcC";
      this.toolTip1.SetToolTip(this.btnArcC, resources.GetString("btnArcC.ToolTip"));
      this.btnArcC.UseVisualStyleBackColor = true;
      this.btnArcC.CheckedChanged += new System.EventHandler(this.btnArcC_CheckedChanged);
      // 
      // rdbModifyMode
      // 
      resources.ApplyResources(this.rdbModifyMode, "rdbModifyMode");
      this.rdbModifyMode.Image = global::CyteRel.Plugins.Standard.Properties.Resources.CurveModify;
      this.rdbModifyMode.Name = "rdbModifyMode";
      this.rdbModifyMode.TabStop = true;
      this.toolTip1.SetToolTip(this.rdbModifyMode, resources.GetString("rdbModifyMode.ToolTip"));
      this.rdbModifyMode.UseVisualStyleBackColor = true;
      // 
      // rdbCreateMode
      // 
      resources.ApplyResources(this.rdbCreateMode, "rdbCreateMode");
      this.rdbCreateMode.Image = global::CyteRel.Plugins.Standard.Properties.Resources.CurveCreate;
      this.rdbCreateMode.Name = "rdbCreateMode";
      this.rdbCreateMode.TabStop = true;
      this.toolTip1.SetToolTip(this.rdbCreateMode, resources.GetString("rdbCreateMode.ToolTip"));
      this.rdbCreateMode.UseVisualStyleBackColor = true;
      this.rdbCreateMode.CheckedChanged += new System.EventHandler(this.rdbCreateMode_CheckedChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.chkShowHandles);
      this.groupBox1.Controls.Add(this.btnKeepZ);
      this.groupBox1.Controls.Add(this.btnDisableHandle2);
      this.groupBox1.Controls.Add(this.btnDisableHandle1);
      this.groupBox1.Controls.Add(this.btnSeparateResizing);
      this.groupBox1.Controls.Add(this.btnSeparateRotation);
      this.groupBox1.Controls.Add(this.btnBreakIn);
      this.groupBox1.Controls.Add(this.btnDeleteNode);
      this.groupBox1.Controls.Add(this.btnInsertNode);
      this.groupBox1.Controls.Add(this.btnMakeSameLength);
      this.groupBox1.Controls.Add(this.btnLineUp);
      this.groupBox1.Controls.Add(this.edtCRadius);
      this.groupBox1.Controls.Add(this.edtCRadiusDouble);
      this.groupBox1.Controls.Add(this.pictureBox1);
      this.groupBox1.Controls.Add(this.pictureBox2);
      this.groupBox1.Controls.Add(this.chkShowRadius);
      this.groupBox1.Controls.Add(this.edtAngle);
      this.groupBox1.Controls.Add(this.labelAngle);
      this.groupBox1.Controls.Add(this.pictureBoxBlack);
      this.groupBox1.Controls.Add(this.pictureBoxBlue);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // pictureBox1
      // 
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      // 
      // pictureBox2
      // 
      resources.ApplyResources(this.pictureBox2, "pictureBox2");
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.TabStop = false;
      // 
      // labelAngle
      // 
      resources.ApplyResources(this.labelAngle, "labelAngle");
      this.labelAngle.Name = "labelAngle";
      // 
      // pictureBoxBlack
      // 
      resources.ApplyResources(this.pictureBoxBlack, "pictureBoxBlack");
      this.pictureBoxBlack.Name = "pictureBoxBlack";
      this.pictureBoxBlack.TabStop = false;
      // 
      // pictureBoxBlue
      // 
      resources.ApplyResources(this.pictureBoxBlue, "pictureBoxBlue");
      this.pictureBoxBlue.Name = "pictureBoxBlue";
      this.pictureBoxBlue.TabStop = false;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.btnConic);
      this.groupBox2.Controls.Add(this.btnArcC);
      this.groupBox2.Controls.Add(this.btnArc);
      this.groupBox2.Controls.Add(this.btnStraight);
      this.groupBox2.Controls.Add(this.btnCurve);
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // btnModifyMode
      // 
      this.btnModifyMode.Name = "btnModifyMode";
      // 
      // errorProvider
      // 
      this.errorProvider.ContainerControl = this;
      // 
      // ContourForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.rdbModifyMode);
      this.Controls.Add(this.rdbCreateMode);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ContourForm";
      this.ShowInTaskbar = false;
      this.TopMost = true;
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBlack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBlue)).EndInit();
      this.groupBox2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
	}
}

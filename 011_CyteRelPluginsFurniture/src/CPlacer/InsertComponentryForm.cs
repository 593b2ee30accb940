/*
 * A dialog for picking a component from a tree and choosing how to place it in a room: by the
 * whole room, along the walls at one of several heights, or on the floor facing a chosen wall. The
 * constructor loads the CPlacerReg settings, clamps the snap level, labels the height fields with
 * the stored unit, restores the window bounds and reselects the stored tab, level and wall. The
 * caller fills the tree and preview paths, can call SelectLast to locate the previously inserted
 * node, and after OK reads the choice through getSelectedObjectWithParam. Closing writes the
 * bounds and choices back into CPlacerReg and persists them. The undo and redo buttons step the
 * editor back or forward and then rebuild the placer object list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using fo;
using fo.bnd;
using drarebex;
using CyteRel.Plugins.Furniture;
using CyteRel.Plugins.Furniture.FurBnd;
using bCAD_Controls;
using CyteRel.UILibrary;
using System.IO;

namespace CyteRel.Plugins.Furniture.CPlacer {
public class InsertComponentryForm : System.Windows.Forms.Form {

	/// <summary>
	/// Starts from CPlacerReg.BASE_BY_WALL, is saved back on close and is passed into every
	/// InsertObjectProperty.
	/// </summary>
	internal System.Windows.Forms.CheckBox chBoxDeepToWall;
	/// <summary>
	/// The editor context, cast to the editor type each time undo or redo runs.
	/// </summary>
	private CyteRel.bCAD4.bCADEditor _ctxt;
	/// <summary>
	/// Run again after every undo or redo so that _allObjList matches the drawing.
	/// </summary>
	private RoomDataCreator _rd;
	fo.Room _room;
	/// <summary>
	/// CPlacerReg.SNAP_LEVEL clamped to the range 0..RoomHeight. With a room height of 2700, a
	/// stored 3000 becomes 2700 and a stored -5 becomes 0. The clamped value is written back on
	/// close.
	/// </summary>
	private double m_snapLevel = 0;
	/// <summary>
	/// Shown only in disabled text boxes; they come from the room and not from user input.
	/// </summary>
	private double m_level_2;
	private double m_level_3;
	private System.Windows.Forms.ToolTip toolTip;
	private double m_level_ceiling;

	/// <summary>
	/// Lets OnActivated pick the initial tree selection on the first activation only.
	/// </summary>
	private bool _firstTime = true;
    private System.Windows.Forms.Button btnRedo;
    private System.Windows.Forms.Button btnUndo;

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
		components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// InitializeComponent has to run before init, because init writes into the labels, tabs and
	/// radio buttons it creates.
	/// </summary>
	public InsertComponentryForm(CyteRel.bCAD4.bCADEditor ctxt, fo.Room room, RoomDataCreator rd) {
		InitializeComponent();
		_ctxt = ctxt;
		_room = room;
		_rd = rd;
		init();
	}

	/// <summary>
	/// Both stay empty until setPreviewConst runs. File names are appended to them by plain
	/// concatenation, so any trailing separator has to be part of the value.
	/// </summary>
	private string CONST_IMG_DIR = string.Empty;
	private string BINDINGDIR = string.Empty;

	private void init() {
		// Registry values are loaded first, so the snap level, units, window bounds and
		// setInitialState below all see the stored values.
		CPlacerReg.fromRegistry();
		initInsertLevel();
		setInsertLevelMesUnitStr();
		setFormSizeStartPosition();
		setInitialState();
	}

	private void initInsertLevel() {
		m_snapLevel = CPlacerReg.SNAP_LEVEL;
		if (m_snapLevel < 0) {
			m_snapLevel = 0;
		} else if (m_snapLevel > _room.RoomHeight) {
			m_snapLevel = _room.RoomHeight;
		}
	}

	/// <summary>
	/// An unknown unit value throws here, which happens inside the constructor, so the form is
	/// never created.
	/// </summary>
	private void setInsertLevelMesUnitStr() {
		int measUnits = CPlacerReg.MES_UNITS;

		switch (measUnits) {
		   case PlacerMeasureUnitsEnum.MILLIMETER:
			   lblUnitLv1.Text = lblUnitLv2.Text = lblUnitLv3.Text = lblUnitLv4.Text = lblUnitCeiling.Text = foStrings.ID_STR_MILLIMETER;
			   break;
		   case PlacerMeasureUnitsEnum.CENTIMETER:
			   lblUnitLv1.Text = lblUnitLv2.Text = lblUnitLv3.Text = lblUnitLv4.Text = lblUnitCeiling.Text = foStrings.ID_STR_CENTIMETER;
			   break;
		   case PlacerMeasureUnitsEnum.METRE:
			   lblUnitLv1.Text = lblUnitLv2.Text = lblUnitLv3.Text = lblUnitLv4.Text = lblUnitCeiling.Text = foStrings.ID_STR_METRE;
			   break;
		   default:
			   throw new ApplicationException("Check measure units");
		}
	}

	/// <summary>
	/// An X or Y of -1 means no stored position, so the form is centred in the working area. For
	/// example, a 1920x1040 area and a 600x500 form give (660, 270). A stored position that would
	/// push the right or bottom edge past the working area is also replaced by the centred one. The
	/// stored size is applied only after the position check, so that check uses the designer size.
	/// </summary>
	private void setFormSizeStartPosition() {
		System.Drawing.Rectangle r = System.Windows.Forms.SystemInformation.WorkingArea;
		if (CPlacerReg.SEL_WND_X == -1 || CPlacerReg.SEL_WND_Y == -1) {
			this.SetDesktopLocation((r.Width - this.Width) / 2, (r.Height - this.Height) / 2);
		} else {
			if ((CPlacerReg.SEL_WND_X + this.Width) > (r.X + r.Width) || (CPlacerReg.SEL_WND_Y + this.Height) > (r.Y + r.Height)) {
				this.SetDesktopLocation((r.Width - this.Width) / 2, (r.Height - this.Height) / 2);
			} else {
				this.SetDesktopLocation(CPlacerReg.SEL_WND_X, CPlacerReg.SEL_WND_Y);
			}
		}

		if (CPlacerReg.SEL_WND_W != -1 && CPlacerReg.SEL_WND_H != -1) {
			this.Size = new Size(CPlacerReg.SEL_WND_W, CPlacerReg.SEL_WND_H);
		}
	}

	private void getFormSizeStartPosition() {
		System.Drawing.Point location = this.DesktopLocation;
		CPlacerReg.SEL_WND_X = location.X;
		CPlacerReg.SEL_WND_Y = location.Y;
		// Converting the Size to a Point copies Width and Height into X and Y.
		location = new Point(this.Size);
		CPlacerReg.SEL_WND_W = location.X;
		CPlacerReg.SEL_WND_H = location.Y;
	}

	/// <summary>
	/// Invalid stored values are replaced with defaults before the switches, so each switch finds a
	/// known case. This also overrides the designer default that checks rbLevel_01.
	/// </summary>
	public virtual void setInitialState() {

		if (!InsertTypeEnum.valid(CPlacerReg.INSERT_TYPE)) {
			CPlacerReg.INSERT_TYPE = InsertTypeEnum.ByRoom;
		}
		switch (CPlacerReg.INSERT_TYPE) {
			case InsertTypeEnum.ByRoom:  tabControlInsertParam.SelectedTab = tabPageRoom; break;
			case InsertTypeEnum.ByWalls: tabControlInsertParam.SelectedTab = tabPageWalls; break;
			case InsertTypeEnum.ByFloor: tabControlInsertParam.SelectedTab = tabPageFloor; break;
		}

		if (!InsertLevelEnum.valid(CPlacerReg.INSERT_LEVEL)) {
			CPlacerReg.INSERT_LEVEL = InsertLevelEnum.Floor;
		}
		switch (CPlacerReg.INSERT_LEVEL) {
			case InsertLevelEnum.Floor : rbFloor.Checked = true; break;
			case InsertLevelEnum.Level1: rbLevel_01.Checked = true; break;
			case InsertLevelEnum.Level2: rbLevel_02.Checked = true; break;
			case InsertLevelEnum.Level3: rbLevel_03.Checked = true; break;
			case InsertLevelEnum.Level4: rbLevel_04.Checked = true; break;
			case InsertLevelEnum.Ceiling: rbCeiling.Checked = true; break;
		}

		if (!InsertLevelEnum.valid(CPlacerReg.ROTATE_IDX)) {
			CPlacerReg.ROTATE_IDX = RotateIndexEnum.FarWall;
		}
		switch (CPlacerReg.ROTATE_IDX) {
			case RotateIndexEnum.FarWall: butFar.Checked = true; break;
			case RotateIndexEnum.LeftWall: butLeft.Checked = true; break;
			case RotateIndexEnum.NearWall: butNear.Checked = true; break;
			case RotateIndexEnum.RightWall: butRight.Checked = true; break;
		}

		// The level boxes are display only. Level 2 shows the room's bottom level, level 3 its top
		// level and the ceiling box its height; the level 1 and level 4 boxes are never filled.
		txLevel_01.Enabled = false;
		m_level_2 = _room.BottomLevel;
		setLevelValueToEdit(this.txLevel_02, m_level_2);
		txLevel_02.Enabled = false;
		m_level_3 = _room.TopLevel;
		setLevelValueToEdit(this.txLevel_03, m_level_3);
		txLevel_03.Enabled = false;
		txLevel_04.Enabled = false;
		m_level_ceiling = _room.RoomHeight;
		setLevelValueToEdit(this.txCeiling, m_level_ceiling);
		txCeiling.Enabled = false;
		chBoxDeepToWall.Checked = CPlacerReg.BASE_BY_WALL;
	}

	/// <summary>
	/// Copies the current dialog state into CPlacerReg just before OnClosing persists it.
	/// </summary>
	private void getRegistryValues() {
		CPlacerReg.INSERT_LEVEL = getInsertLevel();
		CPlacerReg.INSERT_TYPE = getInsertType();
		CPlacerReg.ROTATE_IDX = getRotateIndex();
		CPlacerReg.BASE_BY_WALL = chBoxDeepToWall.Checked;
		CPlacerReg.SNAP_LEVEL = m_snapLevel;
	}

	/// <summary>
	/// NoBnd.bmp in the image directory is the fallback picture whenever a node has no usable
	/// preview.
	/// </summary>
	public virtual void setPreviewConst(string constImgDir, string bndDir, string htmlFile) {
		this.CONST_IMG_DIR = constImgDir;
		this.BINDINGDIR = bndDir;
		bndPreview.setURL(htmlFile, constImgDir + "NoBnd.bmp");
	}

	/// <summary>
	/// Replaces the whole tree with one root. Call this before the form is first shown, because the
	/// initial selection in OnActivated happens only once.
	/// </summary>
	public virtual void setComponentryTree(BndTreeNode node) {
		this.tVCmp.Nodes.Clear();
		this.tVCmp.Nodes.Add(node);
	}

	/// <summary>
	/// If nothing is selected, the cast passes a null node along. Level and rotation are read as
	/// they stand, whichever tab is active.
	/// </summary>
	public virtual InsertObjectProperty getSelectedObjectWithParam() {
		return new InsertObjectProperty((BndTreeNode)this.tVCmp.SelectedNode, getInsertLevel(), getInsertType(), getRotateIndex(), chBoxDeepToWall.Checked);
	}

	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.TreeView tVCmp;
	[Obfuscation(Exclude=true)]
	internal bCAD_Controls.BreakLine breakLine1;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.Button butInsert;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.Button butCancel;
	private System.ComponentModel.IContainer components;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.ImageList imageList;
	[Obfuscation(Exclude=true)]
	internal CyteRel.Plugins.Furniture.FurBnd.BndPreview bndPreview;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.TextBox edtComment;
	[Obfuscation(Exclude=true)]
	private System.Windows.Forms.Panel panel2;
	[Obfuscation(Exclude=true)]
	private System.Windows.Forms.TabControl tabControlInsertParam;
	[Obfuscation(Exclude=true)]
	private System.Windows.Forms.TabPage tabPageRoom;
	[Obfuscation(Exclude=true)]
	private System.Windows.Forms.TabPage tabPageWalls;
	[Obfuscation(Exclude=true)]
	private System.Windows.Forms.TabPage tabPageFloor;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.Label lblUnitLv4;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.TextBox txLevel_04;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.Label lblUnitLv3;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.TextBox txLevel_03;
	[Obfuscation(Exclude=true)]
	private System.Windows.Forms.RadioButton rbLevel_04;
	[Obfuscation(Exclude=true)]
	private System.Windows.Forms.RadioButton rbLevel_02;
	[Obfuscation(Exclude=true)]
	private System.Windows.Forms.RadioButton rbLevel_01;
	[Obfuscation(Exclude=true)]
	private System.Windows.Forms.RadioButton rbLevel_03;
	[Obfuscation(Exclude=true)]
	private System.Windows.Forms.RadioButton rbCeiling;
	[Obfuscation(Exclude=true)]
	private System.Windows.Forms.RadioButton rbFloor;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.Label lblUnitLv1;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.TextBox txLevel_01;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.Label lblUnitCeiling;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.TextBox txCeiling;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.Label lblUnitLv2;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.TextBox txLevel_02;
	[Obfuscation(Exclude=true)]
	private System.Windows.Forms.GroupBox groupBox1;
	[Obfuscation(Exclude=true)]
	private System.Windows.Forms.Label label8;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.RadioButton butFar;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.RadioButton butNear;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.RadioButton butRight;
	[Obfuscation(Exclude=true)]
	internal System.Windows.Forms.RadioButton butLeft;

	private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertComponentryForm));
            this.tVCmp = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.butInsert = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.edtComment = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chBoxDeepToWall = new System.Windows.Forms.CheckBox();
            this.tabControlInsertParam = new System.Windows.Forms.TabControl();
            this.tabPageRoom = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPageWalls = new System.Windows.Forms.TabPage();
            this.lblUnitLv1 = new System.Windows.Forms.Label();
            this.txLevel_01 = new System.Windows.Forms.TextBox();
            this.lblUnitCeiling = new System.Windows.Forms.Label();
            this.txCeiling = new System.Windows.Forms.TextBox();
            this.lblUnitLv2 = new System.Windows.Forms.Label();
            this.txLevel_02 = new System.Windows.Forms.TextBox();
            this.lblUnitLv3 = new System.Windows.Forms.Label();
            this.txLevel_03 = new System.Windows.Forms.TextBox();
            this.rbLevel_04 = new System.Windows.Forms.RadioButton();
            this.rbLevel_02 = new System.Windows.Forms.RadioButton();
            this.rbLevel_01 = new System.Windows.Forms.RadioButton();
            this.rbLevel_03 = new System.Windows.Forms.RadioButton();
            this.rbCeiling = new System.Windows.Forms.RadioButton();
            this.rbFloor = new System.Windows.Forms.RadioButton();
            this.lblUnitLv4 = new System.Windows.Forms.Label();
            this.txLevel_04 = new System.Windows.Forms.TextBox();
            this.tabPageFloor = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.butFar = new System.Windows.Forms.RadioButton();
            this.butNear = new System.Windows.Forms.RadioButton();
            this.butRight = new System.Windows.Forms.RadioButton();
            this.butLeft = new System.Windows.Forms.RadioButton();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.bndPreview = new CyteRel.Plugins.Furniture.FurBnd.BndPreview();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnRedo = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.tabControlInsertParam.SuspendLayout();
            this.tabPageRoom.SuspendLayout();
            this.tabPageWalls.SuspendLayout();
            this.tabPageFloor.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bndPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // tVCmp
            // 
            this.tVCmp.AccessibleDescription = null;
            this.tVCmp.AccessibleName = null;
            resources.ApplyResources(this.tVCmp, "tVCmp");
            this.tVCmp.BackgroundImage = null;
            this.tVCmp.Font = null;
            this.tVCmp.HideSelection = false;
            this.tVCmp.ImageList = this.imageList;
            this.tVCmp.Name = "tVCmp";
            this.toolTip.SetToolTip(this.tVCmp, resources.GetString("tVCmp.ToolTip"));
            this.tVCmp.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVCmp_beforeExpand);
            this.tVCmp.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVCmp_beforeCollapse);
            this.tVCmp.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVCmp_afterSelect);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            // 
            // butInsert
            // 
            this.butInsert.AccessibleDescription = null;
            this.butInsert.AccessibleName = null;
            resources.ApplyResources(this.butInsert, "butInsert");
            this.butInsert.BackgroundImage = null;
            this.butInsert.Font = null;
            this.butInsert.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Check_32x32;
            this.butInsert.Name = "butInsert";
            this.toolTip.SetToolTip(this.butInsert, resources.GetString("butInsert.ToolTip"));
            this.butInsert.Click += new System.EventHandler(this.butInsert_click);
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Font = null;
            this.butCancel.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Log_Out_32x32;
            this.butCancel.Name = "butCancel";
            this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            // 
            // edtComment
            // 
            this.edtComment.AcceptsReturn = true;
            this.edtComment.AccessibleDescription = null;
            this.edtComment.AccessibleName = null;
            resources.ApplyResources(this.edtComment, "edtComment");
            this.edtComment.BackColor = System.Drawing.SystemColors.Control;
            this.edtComment.BackgroundImage = null;
            this.edtComment.Font = null;
            this.edtComment.Name = "edtComment";
            this.toolTip.SetToolTip(this.edtComment, resources.GetString("edtComment.ToolTip"));
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.chBoxDeepToWall);
            this.panel2.Controls.Add(this.tabControlInsertParam);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            this.toolTip.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            // 
            // chBoxDeepToWall
            // 
            this.chBoxDeepToWall.AccessibleDescription = null;
            this.chBoxDeepToWall.AccessibleName = null;
            resources.ApplyResources(this.chBoxDeepToWall, "chBoxDeepToWall");
            this.chBoxDeepToWall.BackgroundImage = null;
            this.chBoxDeepToWall.Font = null;
            this.chBoxDeepToWall.Name = "chBoxDeepToWall";
            this.toolTip.SetToolTip(this.chBoxDeepToWall, resources.GetString("chBoxDeepToWall.ToolTip"));
            // 
            // tabControlInsertParam
            // 
            this.tabControlInsertParam.AccessibleDescription = null;
            this.tabControlInsertParam.AccessibleName = null;
            resources.ApplyResources(this.tabControlInsertParam, "tabControlInsertParam");
            this.tabControlInsertParam.BackgroundImage = null;
            this.tabControlInsertParam.Controls.Add(this.tabPageRoom);
            this.tabControlInsertParam.Controls.Add(this.tabPageWalls);
            this.tabControlInsertParam.Controls.Add(this.tabPageFloor);
            this.tabControlInsertParam.Font = null;
            this.tabControlInsertParam.Name = "tabControlInsertParam";
            this.tabControlInsertParam.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabControlInsertParam, resources.GetString("tabControlInsertParam.ToolTip"));
            // 
            // tabPageRoom
            // 
            this.tabPageRoom.AccessibleDescription = null;
            this.tabPageRoom.AccessibleName = null;
            resources.ApplyResources(this.tabPageRoom, "tabPageRoom");
            this.tabPageRoom.BackgroundImage = null;
            this.tabPageRoom.Controls.Add(this.label8);
            this.tabPageRoom.Font = null;
            this.tabPageRoom.Name = "tabPageRoom";
            this.toolTip.SetToolTip(this.tabPageRoom, resources.GetString("tabPageRoom.ToolTip"));
            this.tabPageRoom.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            this.toolTip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // tabPageWalls
            // 
            this.tabPageWalls.AccessibleDescription = null;
            this.tabPageWalls.AccessibleName = null;
            resources.ApplyResources(this.tabPageWalls, "tabPageWalls");
            this.tabPageWalls.BackgroundImage = null;
            this.tabPageWalls.Controls.Add(this.lblUnitLv1);
            this.tabPageWalls.Controls.Add(this.txLevel_01);
            this.tabPageWalls.Controls.Add(this.lblUnitCeiling);
            this.tabPageWalls.Controls.Add(this.txCeiling);
            this.tabPageWalls.Controls.Add(this.lblUnitLv2);
            this.tabPageWalls.Controls.Add(this.txLevel_02);
            this.tabPageWalls.Controls.Add(this.lblUnitLv3);
            this.tabPageWalls.Controls.Add(this.txLevel_03);
            this.tabPageWalls.Controls.Add(this.rbLevel_04);
            this.tabPageWalls.Controls.Add(this.rbLevel_02);
            this.tabPageWalls.Controls.Add(this.rbLevel_01);
            this.tabPageWalls.Controls.Add(this.rbLevel_03);
            this.tabPageWalls.Controls.Add(this.rbCeiling);
            this.tabPageWalls.Controls.Add(this.rbFloor);
            this.tabPageWalls.Controls.Add(this.lblUnitLv4);
            this.tabPageWalls.Controls.Add(this.txLevel_04);
            this.tabPageWalls.Font = null;
            this.tabPageWalls.Name = "tabPageWalls";
            this.toolTip.SetToolTip(this.tabPageWalls, resources.GetString("tabPageWalls.ToolTip"));
            this.tabPageWalls.UseVisualStyleBackColor = true;
            // 
            // lblUnitLv1
            // 
            this.lblUnitLv1.AccessibleDescription = null;
            this.lblUnitLv1.AccessibleName = null;
            resources.ApplyResources(this.lblUnitLv1, "lblUnitLv1");
            this.lblUnitLv1.Font = null;
            this.lblUnitLv1.Name = "lblUnitLv1";
            this.toolTip.SetToolTip(this.lblUnitLv1, resources.GetString("lblUnitLv1.ToolTip"));
            // 
            // txLevel_01
            // 
            this.txLevel_01.AcceptsReturn = true;
            this.txLevel_01.AccessibleDescription = null;
            this.txLevel_01.AccessibleName = null;
            resources.ApplyResources(this.txLevel_01, "txLevel_01");
            this.txLevel_01.BackgroundImage = null;
            this.txLevel_01.Font = null;
            this.txLevel_01.Name = "txLevel_01";
            this.toolTip.SetToolTip(this.txLevel_01, resources.GetString("txLevel_01.ToolTip"));
            // 
            // lblUnitCeiling
            // 
            this.lblUnitCeiling.AccessibleDescription = null;
            this.lblUnitCeiling.AccessibleName = null;
            resources.ApplyResources(this.lblUnitCeiling, "lblUnitCeiling");
            this.lblUnitCeiling.Font = null;
            this.lblUnitCeiling.Name = "lblUnitCeiling";
            this.toolTip.SetToolTip(this.lblUnitCeiling, resources.GetString("lblUnitCeiling.ToolTip"));
            // 
            // txCeiling
            // 
            this.txCeiling.AcceptsReturn = true;
            this.txCeiling.AccessibleDescription = null;
            this.txCeiling.AccessibleName = null;
            resources.ApplyResources(this.txCeiling, "txCeiling");
            this.txCeiling.BackgroundImage = null;
            this.txCeiling.Font = null;
            this.txCeiling.Name = "txCeiling";
            this.toolTip.SetToolTip(this.txCeiling, resources.GetString("txCeiling.ToolTip"));
            // 
            // lblUnitLv2
            // 
            this.lblUnitLv2.AccessibleDescription = null;
            this.lblUnitLv2.AccessibleName = null;
            resources.ApplyResources(this.lblUnitLv2, "lblUnitLv2");
            this.lblUnitLv2.Font = null;
            this.lblUnitLv2.Name = "lblUnitLv2";
            this.toolTip.SetToolTip(this.lblUnitLv2, resources.GetString("lblUnitLv2.ToolTip"));
            // 
            // txLevel_02
            // 
            this.txLevel_02.AcceptsReturn = true;
            this.txLevel_02.AccessibleDescription = null;
            this.txLevel_02.AccessibleName = null;
            resources.ApplyResources(this.txLevel_02, "txLevel_02");
            this.txLevel_02.BackgroundImage = null;
            this.txLevel_02.Font = null;
            this.txLevel_02.Name = "txLevel_02";
            this.toolTip.SetToolTip(this.txLevel_02, resources.GetString("txLevel_02.ToolTip"));
            // 
            // lblUnitLv3
            // 
            this.lblUnitLv3.AccessibleDescription = null;
            this.lblUnitLv3.AccessibleName = null;
            resources.ApplyResources(this.lblUnitLv3, "lblUnitLv3");
            this.lblUnitLv3.Font = null;
            this.lblUnitLv3.Name = "lblUnitLv3";
            this.toolTip.SetToolTip(this.lblUnitLv3, resources.GetString("lblUnitLv3.ToolTip"));
            // 
            // txLevel_03
            // 
            this.txLevel_03.AcceptsReturn = true;
            this.txLevel_03.AccessibleDescription = null;
            this.txLevel_03.AccessibleName = null;
            resources.ApplyResources(this.txLevel_03, "txLevel_03");
            this.txLevel_03.BackgroundImage = null;
            this.txLevel_03.Font = null;
            this.txLevel_03.Name = "txLevel_03";
            this.toolTip.SetToolTip(this.txLevel_03, resources.GetString("txLevel_03.ToolTip"));
            // 
            // rbLevel_04
            // 
            this.rbLevel_04.AccessibleDescription = null;
            this.rbLevel_04.AccessibleName = null;
            resources.ApplyResources(this.rbLevel_04, "rbLevel_04");
            this.rbLevel_04.BackgroundImage = null;
            this.rbLevel_04.Font = null;
            this.rbLevel_04.Name = "rbLevel_04";
            this.toolTip.SetToolTip(this.rbLevel_04, resources.GetString("rbLevel_04.ToolTip"));
            this.rbLevel_04.UseVisualStyleBackColor = true;
            // 
            // rbLevel_02
            // 
            this.rbLevel_02.AccessibleDescription = null;
            this.rbLevel_02.AccessibleName = null;
            resources.ApplyResources(this.rbLevel_02, "rbLevel_02");
            this.rbLevel_02.BackgroundImage = null;
            this.rbLevel_02.Font = null;
            this.rbLevel_02.Name = "rbLevel_02";
            this.toolTip.SetToolTip(this.rbLevel_02, resources.GetString("rbLevel_02.ToolTip"));
            this.rbLevel_02.UseVisualStyleBackColor = true;
            // 
            // rbLevel_01
            // 
            this.rbLevel_01.AccessibleDescription = null;
            this.rbLevel_01.AccessibleName = null;
            resources.ApplyResources(this.rbLevel_01, "rbLevel_01");
            this.rbLevel_01.BackgroundImage = null;
            this.rbLevel_01.Checked = true;
            this.rbLevel_01.Font = null;
            this.rbLevel_01.Name = "rbLevel_01";
            this.rbLevel_01.TabStop = true;
            this.toolTip.SetToolTip(this.rbLevel_01, resources.GetString("rbLevel_01.ToolTip"));
            this.rbLevel_01.UseVisualStyleBackColor = true;
            // 
            // rbLevel_03
            // 
            this.rbLevel_03.AccessibleDescription = null;
            this.rbLevel_03.AccessibleName = null;
            resources.ApplyResources(this.rbLevel_03, "rbLevel_03");
            this.rbLevel_03.BackgroundImage = null;
            this.rbLevel_03.Font = null;
            this.rbLevel_03.Name = "rbLevel_03";
            this.toolTip.SetToolTip(this.rbLevel_03, resources.GetString("rbLevel_03.ToolTip"));
            this.rbLevel_03.UseVisualStyleBackColor = true;
            // 
            // rbCeiling
            // 
            this.rbCeiling.AccessibleDescription = null;
            this.rbCeiling.AccessibleName = null;
            resources.ApplyResources(this.rbCeiling, "rbCeiling");
            this.rbCeiling.BackgroundImage = null;
            this.rbCeiling.Font = null;
            this.rbCeiling.Name = "rbCeiling";
            this.toolTip.SetToolTip(this.rbCeiling, resources.GetString("rbCeiling.ToolTip"));
            this.rbCeiling.UseVisualStyleBackColor = true;
            // 
            // rbFloor
            // 
            this.rbFloor.AccessibleDescription = null;
            this.rbFloor.AccessibleName = null;
            resources.ApplyResources(this.rbFloor, "rbFloor");
            this.rbFloor.BackgroundImage = null;
            this.rbFloor.Font = null;
            this.rbFloor.Name = "rbFloor";
            this.toolTip.SetToolTip(this.rbFloor, resources.GetString("rbFloor.ToolTip"));
            this.rbFloor.UseVisualStyleBackColor = true;
            // 
            // lblUnitLv4
            // 
            this.lblUnitLv4.AccessibleDescription = null;
            this.lblUnitLv4.AccessibleName = null;
            resources.ApplyResources(this.lblUnitLv4, "lblUnitLv4");
            this.lblUnitLv4.Font = null;
            this.lblUnitLv4.Name = "lblUnitLv4";
            this.toolTip.SetToolTip(this.lblUnitLv4, resources.GetString("lblUnitLv4.ToolTip"));
            // 
            // txLevel_04
            // 
            this.txLevel_04.AcceptsReturn = true;
            this.txLevel_04.AccessibleDescription = null;
            this.txLevel_04.AccessibleName = null;
            resources.ApplyResources(this.txLevel_04, "txLevel_04");
            this.txLevel_04.BackgroundImage = null;
            this.txLevel_04.Font = null;
            this.txLevel_04.Name = "txLevel_04";
            this.toolTip.SetToolTip(this.txLevel_04, resources.GetString("txLevel_04.ToolTip"));
            // 
            // tabPageFloor
            // 
            this.tabPageFloor.AccessibleDescription = null;
            this.tabPageFloor.AccessibleName = null;
            resources.ApplyResources(this.tabPageFloor, "tabPageFloor");
            this.tabPageFloor.BackgroundImage = null;
            this.tabPageFloor.Controls.Add(this.groupBox1);
            this.tabPageFloor.Font = null;
            this.tabPageFloor.Name = "tabPageFloor";
            this.toolTip.SetToolTip(this.tabPageFloor, resources.GetString("tabPageFloor.ToolTip"));
            this.tabPageFloor.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.butFar);
            this.groupBox1.Controls.Add(this.butNear);
            this.groupBox1.Controls.Add(this.butRight);
            this.groupBox1.Controls.Add(this.butLeft);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // butFar
            // 
            this.butFar.AccessibleDescription = null;
            this.butFar.AccessibleName = null;
            resources.ApplyResources(this.butFar, "butFar");
            this.butFar.BackgroundImage = null;
            this.butFar.Font = null;
            this.butFar.Name = "butFar";
            this.toolTip.SetToolTip(this.butFar, resources.GetString("butFar.ToolTip"));
            // 
            // butNear
            // 
            this.butNear.AccessibleDescription = null;
            this.butNear.AccessibleName = null;
            resources.ApplyResources(this.butNear, "butNear");
            this.butNear.BackgroundImage = null;
            this.butNear.Font = null;
            this.butNear.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.v_rear;
            this.butNear.Name = "butNear";
            this.toolTip.SetToolTip(this.butNear, resources.GetString("butNear.ToolTip"));
            // 
            // butRight
            // 
            this.butRight.AccessibleDescription = null;
            this.butRight.AccessibleName = null;
            resources.ApplyResources(this.butRight, "butRight");
            this.butRight.BackgroundImage = null;
            this.butRight.Font = null;
            this.butRight.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.v_right;
            this.butRight.Name = "butRight";
            this.toolTip.SetToolTip(this.butRight, resources.GetString("butRight.ToolTip"));
            // 
            // butLeft
            // 
            this.butLeft.AccessibleDescription = null;
            this.butLeft.AccessibleName = null;
            resources.ApplyResources(this.butLeft, "butLeft");
            this.butLeft.BackgroundImage = null;
            this.butLeft.Font = null;
            this.butLeft.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.v_left;
            this.butLeft.Name = "butLeft";
            this.toolTip.SetToolTip(this.butLeft, resources.GetString("butLeft.ToolTip"));
            // 
            // breakLine1
            // 
            this.breakLine1.AccessibleDescription = null;
            this.breakLine1.AccessibleName = null;
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.breakLine1.BackgroundImage = null;
            this.breakLine1.Font = null;
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
            // 
            // bndPreview
            // 
            this.bndPreview.AccessibleDescription = null;
            this.bndPreview.AccessibleName = null;
            resources.ApplyResources(this.bndPreview, "bndPreview");
            this.bndPreview.BackgroundImage = null;
            this.bndPreview.Font = null;
            this.bndPreview.ImageLocation = null;
            this.bndPreview.Name = "bndPreview";
            this.bndPreview.TabStop = false;
            this.toolTip.SetToolTip(this.bndPreview, resources.GetString("bndPreview.ToolTip"));
            // 
            // btnRedo
            // 
            this.btnRedo.AccessibleDescription = null;
            this.btnRedo.AccessibleName = null;
            resources.ApplyResources(this.btnRedo, "btnRedo");
            this.btnRedo.BackgroundImage = null;
            this.btnRedo.Font = null;
            this.btnRedo.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Redo_x32;
            this.btnRedo.Name = "btnRedo";
            this.toolTip.SetToolTip(this.btnRedo, resources.GetString("btnRedo.ToolTip"));
            this.btnRedo.UseVisualStyleBackColor = true;
            this.btnRedo.Click += new System.EventHandler(this.OnRedo);
            // 
            // btnUndo
            // 
            this.btnUndo.AccessibleDescription = null;
            this.btnUndo.AccessibleName = null;
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.BackgroundImage = null;
            this.btnUndo.Font = null;
            this.btnUndo.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Undo_x32;
            this.btnUndo.Name = "btnUndo";
            this.toolTip.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.OnUndo);
            // 
            // InsertComponentryForm
            // 
            this.AcceptButton = this.butInsert;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.btnRedo);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.edtComment);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butInsert);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.tVCmp);
            this.Controls.Add(this.bndPreview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = null;
            this.Name = "InsertComponentryForm";
            this.ShowIcon = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.panel2.ResumeLayout(false);
            this.tabControlInsertParam.ResumeLayout(false);
            this.tabPageRoom.ResumeLayout(false);
            this.tabPageWalls.ResumeLayout(false);
            this.tabPageWalls.PerformLayout();
            this.tabPageFloor.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bndPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

	}

	private void tabControlInsertParam_SelectedIndexChanged(object sender, System.EventArgs e) {
	}

	/// <summary>
	/// A level is only meaningful on the walls tab; the other tabs always return Floor. Ceiling is
	/// tested first, and rbFloor being checked falls through to the Floor default.
	/// </summary>
	private int getInsertLevel() {
		int insertLevel = InsertLevelEnum.Floor;

		if (this.tabControlInsertParam.SelectedTab == this.tabPageWalls) { // if wall placement
			if (this.rbCeiling.Checked) {
				insertLevel = InsertLevelEnum.Ceiling;
			} else if (this.rbLevel_01.Checked) {
				insertLevel = InsertLevelEnum.Level1;
			} else if (this.rbLevel_02.Checked) {
				insertLevel = InsertLevelEnum.Level2;
			} else if (this.rbLevel_03.Checked) {
				insertLevel = InsertLevelEnum.Level3;
			} else if (this.rbLevel_04.Checked) {
				insertLevel = InsertLevelEnum.Level4;
			}
		}
		return insertLevel;
	}

	/// <summary>
	/// Maps the active tab to a placement type; the room tab, or any unknown tab, gives ByRoom.
	/// </summary>
	private int getInsertType() {
		int insertType = InsertTypeEnum.ByRoom;

		if (this.tabControlInsertParam.SelectedTab == this.tabPageFloor) {
			insertType = InsertTypeEnum.ByFloor;
		} else if (this.tabControlInsertParam.SelectedTab == this.tabPageWalls) {
			insertType = InsertTypeEnum.ByWalls;
		}
		return insertType;
	}

	/// <summary>
	/// Throws if no wall button is checked. This is reached both from getSelectedObjectWithParam
	/// and from closing the dialog.
	/// </summary>
	private int getRotateIndex() {
		if (this.butFar.Checked) {
			return RotateIndexEnum.FarWall;
		} else if (this.butLeft.Checked) {
			return RotateIndexEnum.LeftWall;
		} else if (this.butNear.Checked) {
			return RotateIndexEnum.NearWall;
		} else if (this.butRight.Checked) {
			return RotateIndexEnum.RightWall;
		}
		throw new ApplicationException("Check placing types");
	}

	/// <summary>
	/// NaN shows as an empty box. Any other value is divided by CPlacerReg.Divisor and then rounded
	/// to PrecissionDigit digits with '.' as the separator; for example, 2700 with a divisor of 10
	/// gives 270 before rounding.
	/// </summary>
	private void setLevelValueToEdit(System.Windows.Forms.TextBox textBox, double value) {
		if (Double.IsNaN(value)) {
			textBox.Clear();
		} else {
			textBox.Text = drarebex.util.Round.round(value / CPlacerReg.Divisor, CPlacerReg.PrecissionDigit, '.', false);
		}
	}

	private bool isHaveInsertData(BndTreeNode node) {
		int nodeType = node.NodeType;
		// NodeType is a bit set, so either flag being present is enough to refuse insertion.
		if ((nodeType & BndNodeType.NOT_AVAILABLE) > 0 || (nodeType & BndNodeType.FOLDER) > 0) {
			return false;
		}
		// Arbitrary and componentry nodes can be inserted only when their binding's block file
		// exists in BINDINGDIR; every other type is accepted.
		if (BndNodeType.isArbitraryType(nodeType) || BndNodeType.isComponentryType(nodeType)) {
			string fileName = FurBnd.BindingUtil.getUserBinding(node).Block.Name;
			return File.Exists(BINDINGDIR + fileName);
		}
		return true;

	}

	/// <summary>
	/// Each selection refreshes the preview and the comment, then enables Insert only for nodes
	/// that have insertable data.
	/// </summary>
	private void tVCmp_afterSelect(object source, System.Windows.Forms.TreeViewEventArgs e) {
		if (e.Node == null) {
			return;
		}
		BndTreeNode node = (BndTreeNode)e.Node;
		setPreviewImage(node);
		setBindingComment(node);
		butInsert.Enabled = isHaveInsertData(node);
	}

	/// <summary>
	/// Falls back to NoBnd.bmp for a null node, a folder, a NONE or not-available node, or a node
	/// without a binding. Otherwise getImageName picks the picture and receives the same fallback.
	/// </summary>
	private void setPreviewImage(BndTreeNode node) {
		string imagePath = null;
		if (node == null) {
			imagePath = CONST_IMG_DIR+"NoBnd.bmp";
		} else {
			int nodeType = node.NodeType;
		    UserBinding binding = FurBnd.BindingUtil.getUserBinding(node);
		    if (BndNodeType.containThisType(nodeType, BndNodeType.FOLDER) || nodeType == BndNodeType.NONE) {
				imagePath = CONST_IMG_DIR+"NoBnd.bmp";
	    	} else if (BndNodeType.containThisType(nodeType,BndNodeType.NOT_AVAILABLE) || binding == null) {
				imagePath = CONST_IMG_DIR+"NoBnd.bmp";
		    } else {
				imagePath = FurBnd.BindingUtil.getImageName(BINDINGDIR, binding, CONST_IMG_DIR+"NoBnd.bmp");
		    }
		}
		bndPreview.setImagePath(imagePath);
	}

	/// <summary>
	/// A node without a binding clears the comment box, so text from the previous node does not
	/// remain.
	/// </summary>
	private void setBindingComment(BndTreeNode node) {
		UserBinding binding = FurBnd.BindingUtil.getUserBinding(node);
		if (binding == null) {
			this.edtComment.Text = "";
			return;
		}
		this.edtComment.Text = binding.Comment;
	}

	/// <summary>
	/// Image index 0 marks a collapsed node and 1 an expanded one, matching the two imageList
	/// entries.
	/// </summary>
	private void tVCmp_beforeCollapse(object source, System.Windows.Forms.TreeViewCancelEventArgs e) {
		FurBnd.BindingUtil.setNodeImageIndex(e.Node, 0);
	}

	private void tVCmp_beforeExpand(object source, System.Windows.Forms.TreeViewCancelEventArgs e) {
		FurBnd.BindingUtil.setNodeImageIndex(e.Node, 1);
	}

	public string lastSelectedNode = string.Empty;
	/// <summary>
	/// The path is recorded on every click so SelectLast can find the node next time. The result is
	/// set to OK only when Insert is enabled, and that closes the modal dialog.
	/// </summary>
	private void butInsert_click(object source, System.EventArgs e) {
        TreeNode treeNode = this.tVCmp.SelectedNode;
        if (treeNode != null)
            lastSelectedNode = treeNode.FullPath;
        
		if (butInsert.Enabled) {
			DialogResult = DialogResult.OK;
		}
	}

    /// <summary>
    /// Matches the TreeView's default path separator, which FullPath uses to join node texts.
    /// </summary>
    private string[] separators = { @"\" };
    private TreeNode _parsedNode = null;

    /// <summary>
    /// Refreshed from the room data after each undo and redo.
    /// </summary>
    public PlacerObjectsList _allObjList = null;

    /// <summary>
    /// Walks one tree level per path segment and follows the first node whose text matches. On the
    /// last segment it collapses the whole tree, expands only that node's ancestors and keeps the
    /// node in _parsedNode. For "A\B\C", it matches A among the roots, B among A's children and C
    /// among B's children. A segment with no match ends the search silently and leaves _parsedNode
    /// as it was.
    /// </summary>
    private void ParseNodes(string[] path, TreeNodeCollection nodes, int index)
    {
        // Search node
        string localName = path[index];
        for (int i = 0; i < nodes.Count; i++)
        {
            TreeNode node = nodes[i];
            if (node.Text == localName)
            {
                // We've found the node.  If this is the last node in
                // the path parameter, we're done searching.  If not,
                // perform a recursive call to find the next nodes
                // in the path.
                if (index == path.Length - 1)
                {
                    this.tVCmp.CollapseAll();

                    TreeNode parent = node.Parent;
                    while (parent != null)
                    {
                        parent.Expand();
                        parent = parent.Parent;
                    }

                    _parsedNode = node;
                }
                else
                {
                    ParseNodes(path, node.Nodes, ++index);
                }

                return;
            }
        }
    }

    /// <summary>
    /// Only locates and expands the stored node; the selection itself happens at first activation,
    /// so this has to be called before the form is activated.
    /// </summary>
    public void SelectLast()
    {
        if (string.IsNullOrEmpty(lastSelectedNode))
            return;

        string[] nodes = lastSelectedNode.Split(separators, StringSplitOptions.None);
        if (nodes == null)
            return;

        if (tVCmp.Nodes.Count == 0)
            return;

        TreeNodeCollection nodeCollection = tVCmp.Nodes;
        ParseNodes(nodes, nodeCollection, 0);
    }

    /// <summary>
    /// On first activation, the node found by SelectLast is scrolled into view and selected.
    /// Without one, the first root is expanded and selected. Either way, the selection fires
    /// tVCmp_afterSelect, which sets the preview and the Insert button.
    /// </summary>
    protected override void OnActivated(EventArgs e)
    {

        if (_firstTime)
        {
            _firstTime = false;

            if (_parsedNode != null)
            {
                TreeNode node = _parsedNode;
                _parsedNode = null;
                node.EnsureVisible();
                tVCmp.SelectedNode = node;
            }
            else if (tVCmp.GetNodeCount(false) > 0)
            {
                // selecting first node
                TreeNode node = tVCmp.Nodes[0];
                node.Expand();
                this.tVCmp.SelectedNode = node;
            }
        }

        base.OnActivated(e);
    }

	/// <summary>
	/// The settings are saved before the base call raises the Closing event, so they are written
	/// even if a handler then cancels the close.
	/// </summary>
	protected override void OnClosing(CancelEventArgs e) {
		getFormSizeStartPosition();
		getRegistryValues();
		CPlacerReg.toRegistry();
		base.OnClosing(e);
	}

    #region Undo/Redo Logic

    /// <summary>
    /// Setting the count through the property keeps the undo button's enabled state in step with
    /// it.
    /// </summary>
    public int UndoSteps
    {
        get { return _undoSteps; }
        set
        {
            _undoSteps = value;
            btnUndo.Enabled = _undoSteps > 0;
        }
    }

    private int _undoSteps = 0;
    private int _redoSteps = 0;

    public int RedoSteps
    {
        get { return _redoSteps; }
        set
        {
            _redoSteps = value;
            btnRedo.Enabled = _redoSteps > 0;
        }
    }

    /// <summary>
    /// Each undo moves one step from the undo count to the redo count and updates both buttons. It
    /// then reruns the room data so the object list reflects the reverted drawing.
    /// </summary>
    private void OnUndo(object sender, EventArgs e)
    {
        var editor = new CyteRel.bCAD4.Editor((CyteRel.bCAD4.bCAD)_ctxt);
        editor.onPluginUndo();
        _undoSteps--;
        btnUndo.Enabled = _undoSteps > 0;
        _redoSteps++;
        btnRedo.Enabled = _redoSteps > 0;
        _rd.run();
        _allObjList = _rd.getPlacerObjectsList();
    }

    /// <summary>
    /// Mirrors OnUndo: one step moves from the redo count back to the undo count, and the room data
    /// and object list are rebuilt.
    /// </summary>
    private void OnRedo(object sender, EventArgs e)
    {
        var editor = new CyteRel.bCAD4.Editor((CyteRel.bCAD4.bCAD)_ctxt);
        editor.onPluginRedo();
        _redoSteps--;
        btnRedo.Enabled = _redoSteps > 0;
        _undoSteps++;
        btnUndo.Enabled = _undoSteps > 0;

        _rd.run();
        _allObjList = _rd.getPlacerObjectsList();
    }

    #endregion
}
}

/*
 * Builds the layout of a board-editing dialog with two tabs. The geometry tab holds name, code,
 * materials, alignment, corners and frame offsets, and the edges tab holds the edge grid, the
 * preview panel and the section picker. A toolbar of buttons sits outside the tabs. Every control
 * takes its localized placement and text from the form's resource file and is wired to one of the
 * form's handler methods.
 */
namespace CyteRel.Plugins.Furniture.Boards
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Diagnostics.CodeAnalysis;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Windows.Forms;

	public partial class SimpleBoardForm : System.Windows.Forms.Form
	{				
		#region Windows Form Designer generated code

		/// <summary>
		/// Layout and `BeginInit` are suspended before any property is set and resumed only after
		/// all controls are configured. Without this, each `ApplyResources` call would trigger its
		/// own relayout. `ApplyResources` looks values up by the string key given, so renaming a
		/// control also requires renaming its resource entries.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleBoardForm));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageGeometry = new System.Windows.Forms.TabPage();
			this.nameBoadEx = new fo.ui.ComboBoxEx();
			this.nameBoad = new System.Windows.Forms.ComboBox();
			this.edtComment = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.chkFavorite = new System.Windows.Forms.CheckBox();
			this.lblCode = new System.Windows.Forms.Label();
			this.sizeT = new System.Windows.Forms.TextBox();
			this.butNextCode = new System.Windows.Forms.Button();
			this.edtCode = new System.Windows.Forms.TextBox();
			this.lblCode1 = new System.Windows.Forms.Label();
			this.lblBMat = new System.Windows.Forms.Label();
			this.lblMat = new System.Windows.Forms.Label();
			this.lblMatCore = new System.Windows.Forms.Label();
			this.selCoreMat = new fo.ui.SelectMatCtrl(true);
			this.selBackMat = new fo.ui.SelectMatCtrl(true);
			this.selFaceMat = new fo.ui.SelectMatCtrl(true);
			this.selEdgeMat = new fo.ui.SelectMatCtrl(false);
			this.grBoxAlign = new System.Windows.Forms.GroupBox();
			this.btnChangeNorm = new System.Windows.Forms.CheckBox();
			this.btnFrontal = new System.Windows.Forms.CheckBox();
			this.btnHorizontal = new System.Windows.Forms.CheckBox();
			this.btnVertical = new System.Windows.Forms.CheckBox();
			this.chkByView = new System.Windows.Forms.CheckBox();
			this.grBoxCorner = new System.Windows.Forms.GroupBox();
			this._cornersControl = new fo.CornersControl();
			this.FrameBox = new System.Windows.Forms.GroupBox();
			this.btnBorderLeft = new System.Windows.Forms.CheckBox();
			this.btnBorderRight = new System.Windows.Forms.CheckBox();
			this.btnBorderFront = new System.Windows.Forms.CheckBox();
			this.btnBorderBack = new System.Windows.Forms.CheckBox();
			this.btnTexture = new System.Windows.Forms.Button();
			this.sizeA = new System.Windows.Forms.TextBox();
			this.sizeB = new System.Windows.Forms.TextBox();
			this.edtDeltaLeft = new System.Windows.Forms.TextBox();
			this.edtDeltaRight = new System.Windows.Forms.TextBox();
			this.edtDeltaFront = new System.Windows.Forms.TextBox();
			this.edtDeltaBack = new System.Windows.Forms.TextBox();
			this.butSetGabarit = new System.Windows.Forms.Button();
			this.chkDrawCenter = new System.Windows.Forms.CheckBox();
			this.chkTextureByLen = new System.Windows.Forms.CheckBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.tabPageEdges = new System.Windows.Forms.TabPage();
			this.chkDeselect = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.butInverse = new System.Windows.Forms.Button();
			this.lVEdge = new System.Windows.Forms.DataGridView();
			this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Material = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Rotate = new System.Windows.Forms.DataGridViewImageColumn();
			this.panel_pre = new System.Windows.Forms.Panel();
			this.selectEdgeSection = new SelectEdgeSection();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.butSimpleEdge = new System.Windows.Forms.Button();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnFromBoard = new System.Windows.Forms.Button();
			this.btnRedo = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.chkShortNames = new System.Windows.Forms.CheckBox();
			this.btnConvertToFigBoard = new System.Windows.Forms.Button();
			this.butCodeParam = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butRead = new System.Windows.Forms.Button();
			this.btnColor = new bCAD_Controls.ColorNumberButton();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.tabControl.SuspendLayout();
			this.tabPageGeometry.SuspendLayout();
			this.grBoxAlign.SuspendLayout();
			this.grBoxCorner.SuspendLayout();
			this.FrameBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.tabPageEdges.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lVEdge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.AccessibleDescription = null;
			this.tabControl.AccessibleName = null;
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.BackgroundImage = null;
			this.tabControl.Controls.Add(this.tabPageGeometry);
			this.tabControl.Controls.Add(this.tabPageEdges);
			this.errorProvider.SetError(this.tabControl, resources.GetString("tabControl.Error"));
			this.errorProvider.SetIconAlignment(this.tabControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabControl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.tabControl, ((int)(resources.GetObject("tabControl.IconPadding"))));
			this.tabControl.MinimumSize = new System.Drawing.Size(422, 488);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.toolTip.SetToolTip(this.tabControl, resources.GetString("tabControl.ToolTip"));
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.OnTabChanged);
			// 
			// tabPageGeometry
			// 
			this.tabPageGeometry.AccessibleDescription = null;
			this.tabPageGeometry.AccessibleName = null;
			resources.ApplyResources(this.tabPageGeometry, "tabPageGeometry");
			this.tabPageGeometry.BackColor = System.Drawing.Color.Transparent;
			this.tabPageGeometry.BackgroundImage = null;
			this.tabPageGeometry.Controls.Add(this.nameBoadEx);
			this.tabPageGeometry.Controls.Add(this.nameBoad);
			this.tabPageGeometry.Controls.Add(this.edtComment);
			this.tabPageGeometry.Controls.Add(this.label2);
			this.tabPageGeometry.Controls.Add(this.chkFavorite);
			this.tabPageGeometry.Controls.Add(this.lblCode);
			this.tabPageGeometry.Controls.Add(this.sizeT);
			this.tabPageGeometry.Controls.Add(this.butNextCode);
			this.tabPageGeometry.Controls.Add(this.edtCode);
			this.tabPageGeometry.Controls.Add(this.lblCode1);
			this.tabPageGeometry.Controls.Add(this.selBackMat);
			this.tabPageGeometry.Controls.Add(this.lblBMat);
			this.tabPageGeometry.Controls.Add(this.selFaceMat);
			this.tabPageGeometry.Controls.Add(this.lblMat);
			this.tabPageGeometry.Controls.Add(this.selCoreMat);
			this.tabPageGeometry.Controls.Add(this.lblMatCore);
			this.tabPageGeometry.Controls.Add(this.grBoxAlign);
			this.tabPageGeometry.Controls.Add(this.grBoxCorner);
			this.tabPageGeometry.Controls.Add(this.FrameBox);
			this.tabPageGeometry.Font = null;
			// Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl
			// refuses (it takes only tab pages): there the tab pages get no error icon.
			if (System.Type.GetType("Mono.Runtime") == null)
			{
				this.errorProvider.SetError(this.tabPageGeometry, resources.GetString("tabPageGeometry.Error"));
				this.errorProvider.SetIconAlignment(this.tabPageGeometry, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageGeometry.IconAlignment"))));
				this.errorProvider.SetIconPadding(this.tabPageGeometry, ((int)(resources.GetObject("tabPageGeometry.IconPadding"))));
			}
			this.tabPageGeometry.Name = "tabPageGeometry";
			this.toolTip.SetToolTip(this.tabPageGeometry, resources.GetString("tabPageGeometry.ToolTip"));
			this.tabPageGeometry.UseVisualStyleBackColor = true;
			// 
			// nameBoadEx
			// 
			this.nameBoadEx.AccessibleDescription = null;
			this.nameBoadEx.AccessibleName = null;
			resources.ApplyResources(this.nameBoadEx, "nameBoadEx");
			this.nameBoadEx.BackgroundImage = null;
			this.errorProvider.SetError(this.nameBoadEx, resources.GetString("nameBoadEx.Error"));
			this.nameBoadEx.Font = null;
			this.errorProvider.SetIconAlignment(this.nameBoadEx, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nameBoadEx.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.nameBoadEx, ((int)(resources.GetObject("nameBoadEx.IconPadding"))));
			this.nameBoadEx.Items.AddRange(new object[] {
            resources.GetString("nameBoadEx.Items"),
            resources.GetString("nameBoadEx.Items1"),
            resources.GetString("nameBoadEx.Items2"),
            resources.GetString("nameBoadEx.Items3"),
            resources.GetString("nameBoadEx.Items4"),
            resources.GetString("nameBoadEx.Items5"),
            resources.GetString("nameBoadEx.Items6"),
            resources.GetString("nameBoadEx.Items7"),
            resources.GetString("nameBoadEx.Items8"),
            resources.GetString("nameBoadEx.Items9"),
            resources.GetString("nameBoadEx.Items10"),
            resources.GetString("nameBoadEx.Items11"),
            resources.GetString("nameBoadEx.Items12"),
            resources.GetString("nameBoadEx.Items13"),
            resources.GetString("nameBoadEx.Items14"),
            resources.GetString("nameBoadEx.Items15"),
            resources.GetString("nameBoadEx.Items16"),
            resources.GetString("nameBoadEx.Items17"),
            resources.GetString("nameBoadEx.Items18"),
            resources.GetString("nameBoadEx.Items19"),
            resources.GetString("nameBoadEx.Items20"),
            resources.GetString("nameBoadEx.Items21"),
            resources.GetString("nameBoadEx.Items22"),
            resources.GetString("nameBoadEx.Items23"),
            resources.GetString("nameBoadEx.Items24"),
            resources.GetString("nameBoadEx.Items25")});
			this.nameBoadEx.Name = "nameBoadEx";
			this.nameBoadEx.Sorted = true;
			this.toolTip.SetToolTip(this.nameBoadEx, resources.GetString("nameBoadEx.ToolTip"));
			// 
			// nameBoad
			// 
			this.nameBoad.AccessibleDescription = null;
			this.nameBoad.AccessibleName = null;
			resources.ApplyResources(this.nameBoad, "nameBoad");
			this.nameBoad.BackgroundImage = null;
			this.errorProvider.SetError(this.nameBoad, resources.GetString("nameBoad.Error"));
			this.nameBoad.Font = null;
			this.errorProvider.SetIconAlignment(this.nameBoad, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nameBoad.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.nameBoad, ((int)(resources.GetObject("nameBoad.IconPadding"))));
			this.nameBoad.Items.AddRange(new object[] {
            resources.GetString("nameBoad.Items"),
            resources.GetString("nameBoad.Items1")});
			this.nameBoad.Name = "nameBoad";
			this.nameBoad.Sorted = true;
			this.toolTip.SetToolTip(this.nameBoad, resources.GetString("nameBoad.ToolTip"));
			// 
			// edtComment
			// 
			this.edtComment.AcceptsReturn = true;
			this.edtComment.AccessibleDescription = null;
			this.edtComment.AccessibleName = null;
			resources.ApplyResources(this.edtComment, "edtComment");
			this.edtComment.BackgroundImage = null;
			this.errorProvider.SetError(this.edtComment, resources.GetString("edtComment.Error"));
			this.edtComment.Font = null;
			this.errorProvider.SetIconAlignment(this.edtComment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtComment.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtComment, ((int)(resources.GetObject("edtComment.IconPadding"))));
			this.edtComment.Name = "edtComment";
			this.toolTip.SetToolTip(this.edtComment, resources.GetString("edtComment.ToolTip"));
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
			// chkFavorite
			// 
			this.chkFavorite.AccessibleDescription = null;
			this.chkFavorite.AccessibleName = null;
			resources.ApplyResources(this.chkFavorite, "chkFavorite");
			this.chkFavorite.BackgroundImage = null;
			this.errorProvider.SetError(this.chkFavorite, resources.GetString("chkFavorite.Error"));
			this.chkFavorite.Font = null;
			this.errorProvider.SetIconAlignment(this.chkFavorite, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkFavorite.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkFavorite, ((int)(resources.GetObject("chkFavorite.IconPadding"))));
			this.chkFavorite.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.Favorites_x16;
			this.chkFavorite.Name = "chkFavorite";
			this.toolTip.SetToolTip(this.chkFavorite, resources.GetString("chkFavorite.ToolTip"));
			this.chkFavorite.UseVisualStyleBackColor = true;
			this.chkFavorite.CheckedChanged += new System.EventHandler(this.OnFavoriteChanged);
			// 
			// lblCode
			// 
			this.lblCode.AccessibleDescription = null;
			this.lblCode.AccessibleName = null;
			resources.ApplyResources(this.lblCode, "lblCode");
			this.errorProvider.SetError(this.lblCode, resources.GetString("lblCode.Error"));
			this.errorProvider.SetIconAlignment(this.lblCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCode.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblCode, ((int)(resources.GetObject("lblCode.IconPadding"))));
			this.lblCode.Name = "lblCode";
			this.toolTip.SetToolTip(this.lblCode, resources.GetString("lblCode.ToolTip"));
			// 
			// sizeT
			// 
			this.sizeT.AcceptsReturn = true;
			this.sizeT.AccessibleDescription = null;
			this.sizeT.AccessibleName = null;
			resources.ApplyResources(this.sizeT, "sizeT");
			this.sizeT.BackColor = System.Drawing.SystemColors.Control;
			this.sizeT.BackgroundImage = null;
			this.errorProvider.SetError(this.sizeT, resources.GetString("sizeT.Error"));
			this.sizeT.Font = null;
			this.errorProvider.SetIconAlignment(this.sizeT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("sizeT.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.sizeT, ((int)(resources.GetObject("sizeT.IconPadding"))));
			this.sizeT.Name = "sizeT";
			this.sizeT.ReadOnly = true;
			this.sizeT.TabStop = false;
			this.toolTip.SetToolTip(this.sizeT, resources.GetString("sizeT.ToolTip"));
			// 
			// butNextCode
			// 
			this.butNextCode.AccessibleDescription = null;
			this.butNextCode.AccessibleName = null;
			resources.ApplyResources(this.butNextCode, "butNextCode");
			this.butNextCode.BackgroundImage = null;
			this.errorProvider.SetError(this.butNextCode, resources.GetString("butNextCode.Error"));
			this.butNextCode.Font = null;
			this.errorProvider.SetIconAlignment(this.butNextCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butNextCode.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butNextCode, ((int)(resources.GetObject("butNextCode.IconPadding"))));
			this.butNextCode.Name = "butNextCode";
			this.toolTip.SetToolTip(this.butNextCode, resources.GetString("butNextCode.ToolTip"));
			this.butNextCode.Click += new System.EventHandler(this.butNextCode_click);
			// 
			// edtCode
			// 
			this.edtCode.AcceptsReturn = true;
			this.edtCode.AccessibleDescription = null;
			this.edtCode.AccessibleName = null;
			resources.ApplyResources(this.edtCode, "edtCode");
			this.edtCode.BackgroundImage = null;
			this.errorProvider.SetError(this.edtCode, resources.GetString("edtCode.Error"));
			this.edtCode.Font = null;
			this.errorProvider.SetIconAlignment(this.edtCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtCode.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtCode, ((int)(resources.GetObject("edtCode.IconPadding"))));
			this.edtCode.Name = "edtCode";
			this.toolTip.SetToolTip(this.edtCode, resources.GetString("edtCode.ToolTip"));
			this.edtCode.Enter += new System.EventHandler(this.edt_enter);
			// 
			// lblCode1
			// 
			this.lblCode1.AccessibleDescription = null;
			this.lblCode1.AccessibleName = null;
			resources.ApplyResources(this.lblCode1, "lblCode1");
			this.errorProvider.SetError(this.lblCode1, resources.GetString("lblCode1.Error"));
			this.lblCode1.Font = null;
			this.errorProvider.SetIconAlignment(this.lblCode1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCode1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblCode1, ((int)(resources.GetObject("lblCode1.IconPadding"))));
			this.lblCode1.Name = "lblCode1";
			this.toolTip.SetToolTip(this.lblCode1, resources.GetString("lblCode1.ToolTip"));
			// 
			// selBackMat
			// 
			this.selBackMat.AccessibleDescription = null;
			this.selBackMat.AccessibleName = null;
			resources.ApplyResources(this.selBackMat, "selBackMat");
			this.selBackMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selBackMat, resources.GetString("selBackMat.Error"));
			this.selBackMat.FormCaption = "Select material";
			this.errorProvider.SetIconAlignment(this.selBackMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selBackMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selBackMat, ((int)(resources.GetObject("selBackMat.IconPadding"))));
			this.selBackMat.MaterialType = fo.material.MaterialType.PLANE_TYPE;
			this.selBackMat.Name = "selBackMat";
			this.selBackMat.ShortNames = false;
			this.selBackMat.ShowBackMatNode = false;
			this.selBackMat.ShowDeleteButton = true;
			this.selBackMat.ShowDeleteNode = false;
			this.selBackMat.ShowFaceMatNode = false;
			this.selBackMat.ShowKeepCurrentNode = false;
			this.selBackMat.ShowMaterialList = true;
			this.selBackMat.ShowSelectTexture = false;
			this.selBackMat.ShowThickness = true;
			this.selBackMat.TextureAngle = 0;
			this.toolTip.SetToolTip(this.selBackMat, resources.GetString("selBackMat.ToolTip"));
			this.selBackMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
			this.selBackMat.MatChangeEvent += new System.EventHandler(this.selBackMat_matChangeEvent);
			// 
			// lblBMat
			// 
			this.lblBMat.AccessibleDescription = null;
			this.lblBMat.AccessibleName = null;
			resources.ApplyResources(this.lblBMat, "lblBMat");
			this.errorProvider.SetError(this.lblBMat, resources.GetString("lblBMat.Error"));
			this.lblBMat.Font = null;
			this.errorProvider.SetIconAlignment(this.lblBMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblBMat, ((int)(resources.GetObject("lblBMat.IconPadding"))));
			this.lblBMat.Name = "lblBMat";
			this.toolTip.SetToolTip(this.lblBMat, resources.GetString("lblBMat.ToolTip"));
			// 
			// selFaceMat
			// 
			this.selFaceMat.AccessibleDescription = null;
			this.selFaceMat.AccessibleName = null;
			resources.ApplyResources(this.selFaceMat, "selFaceMat");
			this.selFaceMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selFaceMat, resources.GetString("selFaceMat.Error"));
			this.selFaceMat.FormCaption = "Select material";
			this.errorProvider.SetIconAlignment(this.selFaceMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selFaceMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selFaceMat, ((int)(resources.GetObject("selFaceMat.IconPadding"))));
			this.selFaceMat.MaterialType = fo.material.MaterialType.PLANE_TYPE;
			this.selFaceMat.Name = "selFaceMat";
			this.selFaceMat.ShortNames = false;
			this.selFaceMat.ShowBackMatNode = false;
			this.selFaceMat.ShowDeleteButton = true;
			this.selFaceMat.ShowDeleteNode = false;
			this.selFaceMat.ShowFaceMatNode = false;
			this.selFaceMat.ShowKeepCurrentNode = false;
			this.selFaceMat.ShowMaterialList = true;
			this.selFaceMat.ShowSelectTexture = false;
			this.selFaceMat.ShowThickness = true;
			this.selFaceMat.TextureAngle = 0;
			this.toolTip.SetToolTip(this.selFaceMat, resources.GetString("selFaceMat.ToolTip"));
			this.selFaceMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
			this.selFaceMat.MatChangeEvent += new System.EventHandler(this.selFaceMat_matChangeEvent);
			// 
			// lblMat
			// 
			this.lblMat.AccessibleDescription = null;
			this.lblMat.AccessibleName = null;
			resources.ApplyResources(this.lblMat, "lblMat");
			this.errorProvider.SetError(this.lblMat, resources.GetString("lblMat.Error"));
			this.lblMat.Font = null;
			this.errorProvider.SetIconAlignment(this.lblMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblMat, ((int)(resources.GetObject("lblMat.IconPadding"))));
			this.lblMat.Name = "lblMat";
			this.toolTip.SetToolTip(this.lblMat, resources.GetString("lblMat.ToolTip"));
			// 
			// selCoreMat
			// 
			this.selCoreMat.AccessibleDescription = null;
			this.selCoreMat.AccessibleName = null;
			resources.ApplyResources(this.selCoreMat, "selCoreMat");
			this.selCoreMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selCoreMat, resources.GetString("selCoreMat.Error"));
			this.selCoreMat.FormCaption = "Select material";
			this.errorProvider.SetIconAlignment(this.selCoreMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selCoreMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selCoreMat, ((int)(resources.GetObject("selCoreMat.IconPadding"))));
			this.selCoreMat.MaterialType = fo.material.MaterialType.CORE_TYPE;
			this.selCoreMat.Name = "selCoreMat";
			this.selCoreMat.ShortNames = false;
			this.selCoreMat.ShowBackMatNode = false;
			this.selCoreMat.ShowDeleteButton = false;
			this.selCoreMat.ShowDeleteNode = false;
			this.selCoreMat.ShowFaceMatNode = false;
			this.selCoreMat.ShowKeepCurrentNode = false;
			this.selCoreMat.ShowMaterialList = true;
			this.selCoreMat.ShowSelectTexture = false;
			this.selCoreMat.ShowThickness = true;
			this.selCoreMat.TextureAngle = 0;
			this.toolTip.SetToolTip(this.selCoreMat, resources.GetString("selCoreMat.ToolTip"));
			this.selCoreMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
			this.selCoreMat.MatChangeEvent += new System.EventHandler(this.selCoreMat_matChangeEvent);
			// 
			// lblMatCore
			// 
			this.lblMatCore.AccessibleDescription = null;
			this.lblMatCore.AccessibleName = null;
			resources.ApplyResources(this.lblMatCore, "lblMatCore");
			this.errorProvider.SetError(this.lblMatCore, resources.GetString("lblMatCore.Error"));
			this.lblMatCore.Font = null;
			this.errorProvider.SetIconAlignment(this.lblMatCore, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMatCore.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblMatCore, ((int)(resources.GetObject("lblMatCore.IconPadding"))));
			this.lblMatCore.Name = "lblMatCore";
			this.toolTip.SetToolTip(this.lblMatCore, resources.GetString("lblMatCore.ToolTip"));
			// 
			// grBoxAlign
			// 
			this.grBoxAlign.AccessibleDescription = null;
			this.grBoxAlign.AccessibleName = null;
			resources.ApplyResources(this.grBoxAlign, "grBoxAlign");
			this.grBoxAlign.BackgroundImage = null;
			this.grBoxAlign.Controls.Add(this.btnChangeNorm);
			this.grBoxAlign.Controls.Add(this.btnFrontal);
			this.grBoxAlign.Controls.Add(this.btnHorizontal);
			this.grBoxAlign.Controls.Add(this.btnVertical);
			this.grBoxAlign.Controls.Add(this.chkByView);
			this.errorProvider.SetError(this.grBoxAlign, resources.GetString("grBoxAlign.Error"));
			this.grBoxAlign.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxAlign, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxAlign.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxAlign, ((int)(resources.GetObject("grBoxAlign.IconPadding"))));
			this.grBoxAlign.Name = "grBoxAlign";
			this.grBoxAlign.TabStop = false;
			this.toolTip.SetToolTip(this.grBoxAlign, resources.GetString("grBoxAlign.ToolTip"));
			// 
			// btnChangeNorm
			// 
			this.btnChangeNorm.AccessibleDescription = null;
			this.btnChangeNorm.AccessibleName = null;
			resources.ApplyResources(this.btnChangeNorm, "btnChangeNorm");
			this.btnChangeNorm.BackgroundImage = null;
			this.errorProvider.SetError(this.btnChangeNorm, resources.GetString("btnChangeNorm.Error"));
			this.btnChangeNorm.Font = null;
			this.errorProvider.SetIconAlignment(this.btnChangeNorm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnChangeNorm.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnChangeNorm, ((int)(resources.GetObject("btnChangeNorm.IconPadding"))));
			this.btnChangeNorm.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.mainFront;
			this.btnChangeNorm.Name = "btnChangeNorm";
			this.toolTip.SetToolTip(this.btnChangeNorm, resources.GetString("btnChangeNorm.ToolTip"));
			this.btnChangeNorm.Click += new System.EventHandler(this.butChangeNorm_click);
			// 
			// btnFrontal
			// 
			this.btnFrontal.AccessibleDescription = null;
			this.btnFrontal.AccessibleName = null;
			resources.ApplyResources(this.btnFrontal, "btnFrontal");
			this.btnFrontal.BackgroundImage = null;
			this.errorProvider.SetError(this.btnFrontal, resources.GetString("btnFrontal.Error"));
			this.btnFrontal.Font = null;
			this.errorProvider.SetIconAlignment(this.btnFrontal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnFrontal.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnFrontal, ((int)(resources.GetObject("btnFrontal.IconPadding"))));
			this.btnFrontal.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.InsPlast;
			this.btnFrontal.Name = "btnFrontal";
			this.toolTip.SetToolTip(this.btnFrontal, resources.GetString("btnFrontal.ToolTip"));
			this.btnFrontal.CheckedChanged += new System.EventHandler(this.butAlign_checkedChanged);
			// 
			// btnHorizontal
			// 
			this.btnHorizontal.AccessibleDescription = null;
			this.btnHorizontal.AccessibleName = null;
			resources.ApplyResources(this.btnHorizontal, "btnHorizontal");
			this.btnHorizontal.BackgroundImage = null;
			this.errorProvider.SetError(this.btnHorizontal, resources.GetString("btnHorizontal.Error"));
			this.btnHorizontal.Font = null;
			this.errorProvider.SetIconAlignment(this.btnHorizontal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnHorizontal.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnHorizontal, ((int)(resources.GetObject("btnHorizontal.IconPadding"))));
			this.btnHorizontal.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.InsHor;
			this.btnHorizontal.Name = "btnHorizontal";
			this.toolTip.SetToolTip(this.btnHorizontal, resources.GetString("btnHorizontal.ToolTip"));
			this.btnHorizontal.CheckedChanged += new System.EventHandler(this.butAlign_checkedChanged);
			// 
			// btnVertical
			// 
			this.btnVertical.AccessibleDescription = null;
			this.btnVertical.AccessibleName = null;
			resources.ApplyResources(this.btnVertical, "btnVertical");
			this.btnVertical.BackgroundImage = null;
			this.errorProvider.SetError(this.btnVertical, resources.GetString("btnVertical.Error"));
			this.btnVertical.Font = null;
			this.errorProvider.SetIconAlignment(this.btnVertical, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnVertical.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnVertical, ((int)(resources.GetObject("btnVertical.IconPadding"))));
			this.btnVertical.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.InsVert;
			this.btnVertical.Name = "btnVertical";
			this.toolTip.SetToolTip(this.btnVertical, resources.GetString("btnVertical.ToolTip"));
			this.btnVertical.CheckedChanged += new System.EventHandler(this.butAlign_checkedChanged);
			// 
			// chkByView
			// 
			this.chkByView.AccessibleDescription = null;
			this.chkByView.AccessibleName = null;
			resources.ApplyResources(this.chkByView, "chkByView");
			this.chkByView.BackgroundImage = null;
			this.errorProvider.SetError(this.chkByView, resources.GetString("chkByView.Error"));
			this.chkByView.Font = null;
			this.errorProvider.SetIconAlignment(this.chkByView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkByView.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkByView, ((int)(resources.GetObject("chkByView.IconPadding"))));
			this.chkByView.Name = "chkByView";
			this.toolTip.SetToolTip(this.chkByView, resources.GetString("chkByView.ToolTip"));
			// 
			// grBoxCorner
			// 
			this.grBoxCorner.AccessibleDescription = null;
			this.grBoxCorner.AccessibleName = null;
			resources.ApplyResources(this.grBoxCorner, "grBoxCorner");
			this.grBoxCorner.BackgroundImage = null;
			this.grBoxCorner.Controls.Add(this._cornersControl);
			this.errorProvider.SetError(this.grBoxCorner, resources.GetString("grBoxCorner.Error"));
			this.grBoxCorner.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxCorner, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxCorner.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxCorner, ((int)(resources.GetObject("grBoxCorner.IconPadding"))));
			this.grBoxCorner.Name = "grBoxCorner";
			this.grBoxCorner.TabStop = false;
			this.toolTip.SetToolTip(this.grBoxCorner, resources.GetString("grBoxCorner.ToolTip"));
			// 
			// _cornersControl
			// 
			this._cornersControl.AccessibleDescription = null;
			this._cornersControl.AccessibleName = null;
			resources.ApplyResources(this._cornersControl, "_cornersControl");
			this._cornersControl.BackgroundImage = null;
			this.errorProvider.SetError(this._cornersControl, resources.GetString("_cornersControl.Error"));
			this.errorProvider.SetIconAlignment(this._cornersControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_cornersControl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this._cornersControl, ((int)(resources.GetObject("_cornersControl.IconPadding"))));
			this._cornersControl.Name = "_cornersControl";
			this.toolTip.SetToolTip(this._cornersControl, resources.GetString("_cornersControl.ToolTip"));
			this._cornersControl.xSize = 0;
			this._cornersControl.ySize = 0;
			// 
			// FrameBox
			// 
			this.FrameBox.AccessibleDescription = null;
			this.FrameBox.AccessibleName = null;
			resources.ApplyResources(this.FrameBox, "FrameBox");
			this.FrameBox.BackgroundImage = null;
			this.FrameBox.Controls.Add(this.btnBorderLeft);
			this.FrameBox.Controls.Add(this.btnBorderRight);
			this.FrameBox.Controls.Add(this.btnBorderFront);
			this.FrameBox.Controls.Add(this.btnBorderBack);
			this.FrameBox.Controls.Add(this.btnTexture);
			this.FrameBox.Controls.Add(this.sizeA);
			this.FrameBox.Controls.Add(this.sizeB);
			this.FrameBox.Controls.Add(this.edtDeltaLeft);
			this.FrameBox.Controls.Add(this.edtDeltaRight);
			this.FrameBox.Controls.Add(this.edtDeltaFront);
			this.FrameBox.Controls.Add(this.edtDeltaBack);
			this.FrameBox.Controls.Add(this.butSetGabarit);
			this.FrameBox.Controls.Add(this.chkDrawCenter);
			this.FrameBox.Controls.Add(this.chkTextureByLen);
			this.FrameBox.Controls.Add(this.pictureBox1);
			this.FrameBox.Controls.Add(this.pictureBox2);
			this.FrameBox.Controls.Add(this.pictureBox3);
			this.FrameBox.Controls.Add(this.pictureBox4);
			this.errorProvider.SetError(this.FrameBox, resources.GetString("FrameBox.Error"));
			this.FrameBox.Font = null;
			this.errorProvider.SetIconAlignment(this.FrameBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("FrameBox.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.FrameBox, ((int)(resources.GetObject("FrameBox.IconPadding"))));
			this.FrameBox.Name = "FrameBox";
			this.FrameBox.TabStop = false;
			this.toolTip.SetToolTip(this.FrameBox, resources.GetString("FrameBox.ToolTip"));
			// 
			// btnBorderLeft
			// 
			this.btnBorderLeft.AccessibleDescription = null;
			this.btnBorderLeft.AccessibleName = null;
			resources.ApplyResources(this.btnBorderLeft, "btnBorderLeft");
			this.btnBorderLeft.BackgroundImage = null;
			this.errorProvider.SetError(this.btnBorderLeft, resources.GetString("btnBorderLeft.Error"));
			this.btnBorderLeft.Font = null;
			this.errorProvider.SetIconAlignment(this.btnBorderLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBorderLeft.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnBorderLeft, ((int)(resources.GetObject("btnBorderLeft.IconPadding"))));
			this.btnBorderLeft.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.LeftBorderArrow;
			this.btnBorderLeft.Name = "btnBorderLeft";
			this.btnBorderLeft.TabStop = false;
			this.toolTip.SetToolTip(this.btnBorderLeft, resources.GetString("btnBorderLeft.ToolTip"));
			this.btnBorderLeft.CheckedChanged += new System.EventHandler(this.butBorderSide_checkedChanged);
			// 
			// btnBorderRight
			// 
			this.btnBorderRight.AccessibleDescription = null;
			this.btnBorderRight.AccessibleName = null;
			resources.ApplyResources(this.btnBorderRight, "btnBorderRight");
			this.btnBorderRight.BackgroundImage = null;
			this.errorProvider.SetError(this.btnBorderRight, resources.GetString("btnBorderRight.Error"));
			this.btnBorderRight.Font = null;
			this.errorProvider.SetIconAlignment(this.btnBorderRight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBorderRight.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnBorderRight, ((int)(resources.GetObject("btnBorderRight.IconPadding"))));
			this.btnBorderRight.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.RightBorderArrow;
			this.btnBorderRight.Name = "btnBorderRight";
			this.btnBorderRight.TabStop = false;
			this.toolTip.SetToolTip(this.btnBorderRight, resources.GetString("btnBorderRight.ToolTip"));
			this.btnBorderRight.CheckedChanged += new System.EventHandler(this.butBorderSide_checkedChanged);
			// 
			// btnBorderFront
			// 
			this.btnBorderFront.AccessibleDescription = null;
			this.btnBorderFront.AccessibleName = null;
			resources.ApplyResources(this.btnBorderFront, "btnBorderFront");
			this.btnBorderFront.BackgroundImage = null;
			this.errorProvider.SetError(this.btnBorderFront, resources.GetString("btnBorderFront.Error"));
			this.btnBorderFront.Font = null;
			this.errorProvider.SetIconAlignment(this.btnBorderFront, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBorderFront.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnBorderFront, ((int)(resources.GetObject("btnBorderFront.IconPadding"))));
			this.btnBorderFront.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.BottomBorderArrow;
			this.btnBorderFront.Name = "btnBorderFront";
			this.btnBorderFront.TabStop = false;
			this.toolTip.SetToolTip(this.btnBorderFront, resources.GetString("btnBorderFront.ToolTip"));
			this.btnBorderFront.CheckedChanged += new System.EventHandler(this.butBorderFrontBack_checkedChanged);
			// 
			// btnBorderBack
			// 
			this.btnBorderBack.AccessibleDescription = null;
			this.btnBorderBack.AccessibleName = null;
			resources.ApplyResources(this.btnBorderBack, "btnBorderBack");
			this.btnBorderBack.BackgroundImage = null;
			this.errorProvider.SetError(this.btnBorderBack, resources.GetString("btnBorderBack.Error"));
			this.btnBorderBack.Font = null;
			this.errorProvider.SetIconAlignment(this.btnBorderBack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnBorderBack.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnBorderBack, ((int)(resources.GetObject("btnBorderBack.IconPadding"))));
			this.btnBorderBack.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TopBorderArrow;
			this.btnBorderBack.Name = "btnBorderBack";
			this.btnBorderBack.TabStop = false;
			this.toolTip.SetToolTip(this.btnBorderBack, resources.GetString("btnBorderBack.ToolTip"));
			this.btnBorderBack.CheckedChanged += new System.EventHandler(this.butBorderFrontBack_checkedChanged);
			// 
			// btnTexture
			// 
			this.btnTexture.AccessibleDescription = null;
			this.btnTexture.AccessibleName = null;
			resources.ApplyResources(this.btnTexture, "btnTexture");
			this.btnTexture.BackgroundImage = null;
			this.errorProvider.SetError(this.btnTexture, resources.GetString("btnTexture.Error"));
			this.btnTexture.Font = null;
			this.errorProvider.SetIconAlignment(this.btnTexture, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnTexture.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnTexture, ((int)(resources.GetObject("btnTexture.IconPadding"))));
			this.btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureAlong;
			this.btnTexture.Name = "btnTexture";
			this.btnTexture.TabStop = false;
			this.toolTip.SetToolTip(this.btnTexture, resources.GetString("btnTexture.ToolTip"));
			this.btnTexture.Click += new System.EventHandler(this.butTexture_click);
			// 
			// sizeA
			// 
			this.sizeA.AcceptsReturn = true;
			this.sizeA.AccessibleDescription = null;
			this.sizeA.AccessibleName = null;
			resources.ApplyResources(this.sizeA, "sizeA");
			this.sizeA.BackgroundImage = null;
			this.errorProvider.SetError(this.sizeA, resources.GetString("sizeA.Error"));
			this.errorProvider.SetIconAlignment(this.sizeA, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("sizeA.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.sizeA, ((int)(resources.GetObject("sizeA.IconPadding"))));
			this.sizeA.Name = "sizeA";
			this.toolTip.SetToolTip(this.sizeA, resources.GetString("sizeA.ToolTip"));
			this.sizeA.Leave += new System.EventHandler(this.edit_leave);
			this.sizeA.Enter += new System.EventHandler(this.edt_enter);
			// 
			// sizeB
			// 
			this.sizeB.AcceptsReturn = true;
			this.sizeB.AccessibleDescription = null;
			this.sizeB.AccessibleName = null;
			resources.ApplyResources(this.sizeB, "sizeB");
			this.sizeB.BackgroundImage = null;
			this.errorProvider.SetError(this.sizeB, resources.GetString("sizeB.Error"));
			this.errorProvider.SetIconAlignment(this.sizeB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("sizeB.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.sizeB, ((int)(resources.GetObject("sizeB.IconPadding"))));
			this.sizeB.Name = "sizeB";
			this.toolTip.SetToolTip(this.sizeB, resources.GetString("sizeB.ToolTip"));
			this.sizeB.Leave += new System.EventHandler(this.edit_leave);
			this.sizeB.Enter += new System.EventHandler(this.edt_enter);
			// 
			// edtDeltaLeft
			// 
			this.edtDeltaLeft.AcceptsReturn = true;
			this.edtDeltaLeft.AccessibleDescription = null;
			this.edtDeltaLeft.AccessibleName = null;
			resources.ApplyResources(this.edtDeltaLeft, "edtDeltaLeft");
			this.edtDeltaLeft.BackColor = System.Drawing.SystemColors.Control;
			this.edtDeltaLeft.BackgroundImage = null;
			this.errorProvider.SetError(this.edtDeltaLeft, resources.GetString("edtDeltaLeft.Error"));
			this.edtDeltaLeft.Font = null;
			this.errorProvider.SetIconAlignment(this.edtDeltaLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaLeft.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtDeltaLeft, ((int)(resources.GetObject("edtDeltaLeft.IconPadding"))));
			this.edtDeltaLeft.Name = "edtDeltaLeft";
			this.toolTip.SetToolTip(this.edtDeltaLeft, resources.GetString("edtDeltaLeft.ToolTip"));
			this.edtDeltaLeft.Leave += new System.EventHandler(this.edit_leave);
			this.edtDeltaLeft.Enter += new System.EventHandler(this.edt_enter);
			// 
			// edtDeltaRight
			// 
			this.edtDeltaRight.AcceptsReturn = true;
			this.edtDeltaRight.AccessibleDescription = null;
			this.edtDeltaRight.AccessibleName = null;
			resources.ApplyResources(this.edtDeltaRight, "edtDeltaRight");
			this.edtDeltaRight.BackColor = System.Drawing.SystemColors.Control;
			this.edtDeltaRight.BackgroundImage = null;
			this.errorProvider.SetError(this.edtDeltaRight, resources.GetString("edtDeltaRight.Error"));
			this.edtDeltaRight.Font = null;
			this.errorProvider.SetIconAlignment(this.edtDeltaRight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaRight.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtDeltaRight, ((int)(resources.GetObject("edtDeltaRight.IconPadding"))));
			this.edtDeltaRight.Name = "edtDeltaRight";
			this.toolTip.SetToolTip(this.edtDeltaRight, resources.GetString("edtDeltaRight.ToolTip"));
			this.edtDeltaRight.Leave += new System.EventHandler(this.edit_leave);
			this.edtDeltaRight.Enter += new System.EventHandler(this.edt_enter);
			// 
			// edtDeltaFront
			// 
			this.edtDeltaFront.AcceptsReturn = true;
			this.edtDeltaFront.AccessibleDescription = null;
			this.edtDeltaFront.AccessibleName = null;
			resources.ApplyResources(this.edtDeltaFront, "edtDeltaFront");
			this.edtDeltaFront.BackColor = System.Drawing.SystemColors.Control;
			this.edtDeltaFront.BackgroundImage = null;
			this.errorProvider.SetError(this.edtDeltaFront, resources.GetString("edtDeltaFront.Error"));
			this.edtDeltaFront.Font = null;
			this.errorProvider.SetIconAlignment(this.edtDeltaFront, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaFront.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtDeltaFront, ((int)(resources.GetObject("edtDeltaFront.IconPadding"))));
			this.edtDeltaFront.Name = "edtDeltaFront";
			this.toolTip.SetToolTip(this.edtDeltaFront, resources.GetString("edtDeltaFront.ToolTip"));
			this.edtDeltaFront.Leave += new System.EventHandler(this.edit_leave);
			this.edtDeltaFront.Enter += new System.EventHandler(this.edt_enter);
			// 
			// edtDeltaBack
			// 
			this.edtDeltaBack.AcceptsReturn = true;
			this.edtDeltaBack.AccessibleDescription = null;
			this.edtDeltaBack.AccessibleName = null;
			resources.ApplyResources(this.edtDeltaBack, "edtDeltaBack");
			this.edtDeltaBack.BackColor = System.Drawing.SystemColors.Control;
			this.edtDeltaBack.BackgroundImage = null;
			this.errorProvider.SetError(this.edtDeltaBack, resources.GetString("edtDeltaBack.Error"));
			this.edtDeltaBack.Font = null;
			this.errorProvider.SetIconAlignment(this.edtDeltaBack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDeltaBack.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtDeltaBack, ((int)(resources.GetObject("edtDeltaBack.IconPadding"))));
			this.edtDeltaBack.Name = "edtDeltaBack";
			this.toolTip.SetToolTip(this.edtDeltaBack, resources.GetString("edtDeltaBack.ToolTip"));
			this.edtDeltaBack.Leave += new System.EventHandler(this.edit_leave);
			this.edtDeltaBack.Enter += new System.EventHandler(this.edt_enter);
			// 
			// butSetGabarit
			// 
			this.butSetGabarit.AccessibleDescription = null;
			this.butSetGabarit.AccessibleName = null;
			resources.ApplyResources(this.butSetGabarit, "butSetGabarit");
			this.butSetGabarit.BackgroundImage = null;
			this.errorProvider.SetError(this.butSetGabarit, resources.GetString("butSetGabarit.Error"));
			this.butSetGabarit.Font = null;
			this.errorProvider.SetIconAlignment(this.butSetGabarit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSetGabarit.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butSetGabarit, ((int)(resources.GetObject("butSetGabarit.IconPadding"))));
			this.butSetGabarit.Name = "butSetGabarit";
			this.butSetGabarit.TabStop = false;
			this.toolTip.SetToolTip(this.butSetGabarit, resources.GetString("butSetGabarit.ToolTip"));
			this.butSetGabarit.Click += new System.EventHandler(this.butSetGabarit_click);
			// 
			// chkDrawCenter
			// 
			this.chkDrawCenter.AccessibleDescription = null;
			this.chkDrawCenter.AccessibleName = null;
			resources.ApplyResources(this.chkDrawCenter, "chkDrawCenter");
			this.chkDrawCenter.BackgroundImage = null;
			this.errorProvider.SetError(this.chkDrawCenter, resources.GetString("chkDrawCenter.Error"));
			this.chkDrawCenter.Font = null;
			this.errorProvider.SetIconAlignment(this.chkDrawCenter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkDrawCenter.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkDrawCenter, ((int)(resources.GetObject("chkDrawCenter.IconPadding"))));
			this.chkDrawCenter.Name = "chkDrawCenter";
			this.toolTip.SetToolTip(this.chkDrawCenter, resources.GetString("chkDrawCenter.ToolTip"));
			// 
			// chkTextureByLen
			// 
			this.chkTextureByLen.AccessibleDescription = null;
			this.chkTextureByLen.AccessibleName = null;
			resources.ApplyResources(this.chkTextureByLen, "chkTextureByLen");
			this.chkTextureByLen.BackgroundImage = null;
			this.errorProvider.SetError(this.chkTextureByLen, resources.GetString("chkTextureByLen.Error"));
			this.chkTextureByLen.Font = null;
			this.errorProvider.SetIconAlignment(this.chkTextureByLen, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkTextureByLen.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkTextureByLen, ((int)(resources.GetObject("chkTextureByLen.IconPadding"))));
			this.chkTextureByLen.Name = "chkTextureByLen";
			this.toolTip.SetToolTip(this.chkTextureByLen, resources.GetString("chkTextureByLen.ToolTip"));
			this.chkTextureByLen.CheckedChanged += new System.EventHandler(this.chBoxTexByLen_checkedChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox1, resources.GetString("pictureBox1.Error"));
			this.pictureBox1.ErrorImage = null;
			this.pictureBox1.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox1, ((int)(resources.GetObject("pictureBox1.IconPadding"))));
			this.pictureBox1.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.smpBoardLeftOffset;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
			// 
			// pictureBox2
			// 
			this.pictureBox2.AccessibleDescription = null;
			this.pictureBox2.AccessibleName = null;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox2, resources.GetString("pictureBox2.Error"));
			this.pictureBox2.ErrorImage = null;
			this.pictureBox2.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox2, ((int)(resources.GetObject("pictureBox2.IconPadding"))));
			this.pictureBox2.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.smpBoardRightOffset;
			this.pictureBox2.ImageLocation = null;
			this.pictureBox2.InitialImage = null;
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
			// 
			// pictureBox3
			// 
			this.pictureBox3.AccessibleDescription = null;
			this.pictureBox3.AccessibleName = null;
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox3, resources.GetString("pictureBox3.Error"));
			this.pictureBox3.ErrorImage = null;
			this.pictureBox3.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox3, ((int)(resources.GetObject("pictureBox3.IconPadding"))));
			this.pictureBox3.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.smpBoardTopOffset;
			this.pictureBox3.ImageLocation = null;
			this.pictureBox3.InitialImage = null;
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox3, resources.GetString("pictureBox3.ToolTip"));
			// 
			// pictureBox4
			// 
			this.pictureBox4.AccessibleDescription = null;
			this.pictureBox4.AccessibleName = null;
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox4, resources.GetString("pictureBox4.Error"));
			this.pictureBox4.ErrorImage = null;
			this.pictureBox4.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox4, ((int)(resources.GetObject("pictureBox4.IconPadding"))));
			this.pictureBox4.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.smpBoardDownOffset;
			this.pictureBox4.ImageLocation = null;
			this.pictureBox4.InitialImage = null;
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox4, resources.GetString("pictureBox4.ToolTip"));
			// 
			// tabPageEdges
			// 
			this.tabPageEdges.AccessibleDescription = null;
			this.tabPageEdges.AccessibleName = null;
			resources.ApplyResources(this.tabPageEdges, "tabPageEdges");
			this.tabPageEdges.BackColor = System.Drawing.Color.Transparent;
			this.tabPageEdges.BackgroundImage = null;
			this.tabPageEdges.Controls.Add(this.chkDeselect);
			this.tabPageEdges.Controls.Add(this.selEdgeMat);
			this.tabPageEdges.Controls.Add(this.label1);
			this.tabPageEdges.Controls.Add(this.butInverse);
			this.tabPageEdges.Controls.Add(this.lVEdge);
			this.tabPageEdges.Controls.Add(this.panel_pre);
			this.tabPageEdges.Controls.Add(this.selectEdgeSection);
			this.tabPageEdges.Font = null;
			// Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl
			// refuses (it takes only tab pages): there the tab pages get no error icon.
			if (System.Type.GetType("Mono.Runtime") == null)
			{
				this.errorProvider.SetError(this.tabPageEdges, resources.GetString("tabPageEdges.Error"));
				this.errorProvider.SetIconAlignment(this.tabPageEdges, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageEdges.IconAlignment"))));
				this.errorProvider.SetIconPadding(this.tabPageEdges, ((int)(resources.GetObject("tabPageEdges.IconPadding"))));
			}
			this.tabPageEdges.Name = "tabPageEdges";
			this.toolTip.SetToolTip(this.tabPageEdges, resources.GetString("tabPageEdges.ToolTip"));
			this.tabPageEdges.UseVisualStyleBackColor = true;
			// 
			// chkDeselect
			// 
			this.chkDeselect.AccessibleDescription = null;
			this.chkDeselect.AccessibleName = null;
			resources.ApplyResources(this.chkDeselect, "chkDeselect");
			this.chkDeselect.BackgroundImage = null;
			this.chkDeselect.Checked = true;
			this.chkDeselect.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chkDeselect, resources.GetString("chkDeselect.Error"));
			this.chkDeselect.Font = null;
			this.errorProvider.SetIconAlignment(this.chkDeselect, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkDeselect.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkDeselect, ((int)(resources.GetObject("chkDeselect.IconPadding"))));
			this.chkDeselect.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.DeselectEdges;
			this.chkDeselect.Name = "chkDeselect";
			this.toolTip.SetToolTip(this.chkDeselect, resources.GetString("chkDeselect.ToolTip"));
			this.chkDeselect.UseVisualStyleBackColor = true;
			this.chkDeselect.CheckedChanged += new System.EventHandler(this.OnDeselectEdges);
			// 
			// selEdgeMat
			// 
			this.selEdgeMat.AccessibleDescription = null;
			this.selEdgeMat.AccessibleName = null;
			resources.ApplyResources(this.selEdgeMat, "selEdgeMat");
			this.selEdgeMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selEdgeMat, resources.GetString("selEdgeMat.Error"));
			this.selEdgeMat.FormCaption = "Select material";
			this.errorProvider.SetIconAlignment(this.selEdgeMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selEdgeMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selEdgeMat, ((int)(resources.GetObject("selEdgeMat.IconPadding"))));
			this.selEdgeMat.MaterialType = fo.material.MaterialType.EDGE_TYPE;
			this.selEdgeMat.Name = "selEdgeMat";
			this.selEdgeMat.ShortNames = false;
			this.selEdgeMat.ShowBackMatNode = true;
			this.selEdgeMat.ShowDeleteButton = true;
			this.selEdgeMat.ShowDeleteNode = true;
			this.selEdgeMat.ShowFaceMatNode = true;
			this.selEdgeMat.ShowKeepCurrentNode = false;
			this.selEdgeMat.ShowMaterialList = true;
			this.selEdgeMat.ShowSelectTexture = false;
			this.selEdgeMat.ShowThickness = true;
			this.selEdgeMat.TextureAngle = 0;
			this.toolTip.SetToolTip(this.selEdgeMat, resources.GetString("selEdgeMat.ToolTip"));
			this.selEdgeMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selEdgeMat_matBeforeChangeEvent);
			this.selEdgeMat.MatChangeEvent += new System.EventHandler(this.selEdgeMat_matChangeEvent);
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
			// butInverse
			// 
			this.butInverse.AccessibleDescription = null;
			this.butInverse.AccessibleName = null;
			resources.ApplyResources(this.butInverse, "butInverse");
			this.butInverse.BackgroundImage = null;
			this.errorProvider.SetError(this.butInverse, resources.GetString("butInverse.Error"));
			this.butInverse.Font = null;
			this.errorProvider.SetIconAlignment(this.butInverse, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butInverse.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butInverse, ((int)(resources.GetObject("butInverse.IconPadding"))));
			this.butInverse.Name = "butInverse";
			this.toolTip.SetToolTip(this.butInverse, resources.GetString("butInverse.ToolTip"));
			this.butInverse.Click += new System.EventHandler(this.butInverse_click);
			// 
			// lVEdge
			// 
			this.lVEdge.AccessibleDescription = null;
			this.lVEdge.AccessibleName = null;
			this.lVEdge.AllowUserToAddRows = false;
			this.lVEdge.AllowUserToDeleteRows = false;
			this.lVEdge.AllowUserToResizeRows = false;
			resources.ApplyResources(this.lVEdge, "lVEdge");
			this.lVEdge.BackgroundImage = null;
			this.lVEdge.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number,
            this.Type,
            this.Material,
            this.Rotate});
			this.errorProvider.SetError(this.lVEdge, resources.GetString("lVEdge.Error"));
			this.lVEdge.Font = null;
			this.errorProvider.SetIconAlignment(this.lVEdge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lVEdge.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lVEdge, ((int)(resources.GetObject("lVEdge.IconPadding"))));
			this.lVEdge.MaximumSize = new System.Drawing.Size(700, 200);
			this.lVEdge.MinimumSize = new System.Drawing.Size(272, 200);
			this.lVEdge.Name = "lVEdge";
			this.lVEdge.RowHeadersVisible = false;
			this.lVEdge.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.lVEdge.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.toolTip.SetToolTip(this.lVEdge, resources.GetString("lVEdge.ToolTip"));
			this.lVEdge.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellClick);
			// 
			// Number
			// 
			this.Number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.Number.Frozen = true;
			resources.ApplyResources(this.Number, "Number");
			this.Number.Name = "Number";
			this.Number.ReadOnly = true;
			this.Number.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// Type
			// 
			resources.ApplyResources(this.Type, "Type");
			this.Type.Name = "Type";
			// 
			// Material
			// 
			this.Material.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.Material, "Material");
			this.Material.Name = "Material";
			// 
			// Rotate
			// 
			this.Rotate.FillWeight = 20F;
			resources.ApplyResources(this.Rotate, "Rotate");
			this.Rotate.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources._checked;
			this.Rotate.Name = "Rotate";
			this.Rotate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Rotate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// panel_pre
			// 
			this.panel_pre.AccessibleDescription = null;
			this.panel_pre.AccessibleName = null;
			resources.ApplyResources(this.panel_pre, "panel_pre");
			this.panel_pre.BackgroundImage = null;
			this.panel_pre.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errorProvider.SetError(this.panel_pre, resources.GetString("panel_pre.Error"));
			this.panel_pre.Font = null;
			this.errorProvider.SetIconAlignment(this.panel_pre, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel_pre.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.panel_pre, ((int)(resources.GetObject("panel_pre.IconPadding"))));
			this.panel_pre.Name = "panel_pre";
			this.toolTip.SetToolTip(this.panel_pre, resources.GetString("panel_pre.ToolTip"));
			this.panel_pre.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_pre_paint);
			this.panel_pre.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_pre_mouseDown);
			// 
			// selectEdgeSection
			// 
			this.selectEdgeSection.AccessibleDescription = null;
			this.selectEdgeSection.AccessibleName = null;
			resources.ApplyResources(this.selectEdgeSection, "selectEdgeSection");
			this.selectEdgeSection.BackgroundImage = null;
			this.selectEdgeSection.EdgesTree = null;
			this.selectEdgeSection.EditEnabled = true;
			this.errorProvider.SetError(this.selectEdgeSection, resources.GetString("selectEdgeSection.Error"));
			this.errorProvider.SetIconAlignment(this.selectEdgeSection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selectEdgeSection.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selectEdgeSection, ((int)(resources.GetObject("selectEdgeSection.IconPadding"))));
			this.selectEdgeSection.MinimumSize = new System.Drawing.Size(380, 192);
			this.selectEdgeSection.Name = "selectEdgeSection";
			this.selectEdgeSection.SelectedNode = null;
			this.toolTip.SetToolTip(this.selectEdgeSection, resources.GetString("selectEdgeSection.ToolTip"));
			this.selectEdgeSection.EdgeSectionSelectEvent += new System.EventHandler(this.tVEdgeType_afterSelect);
			// 
			// butSimpleEdge
			// 
			this.butSimpleEdge.AccessibleDescription = null;
			this.butSimpleEdge.AccessibleName = null;
			resources.ApplyResources(this.butSimpleEdge, "butSimpleEdge");
			this.butSimpleEdge.BackgroundImage = null;
			this.errorProvider.SetError(this.butSimpleEdge, resources.GetString("butSimpleEdge.Error"));
			this.butSimpleEdge.Font = null;
			this.errorProvider.SetIconAlignment(this.butSimpleEdge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSimpleEdge.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butSimpleEdge, ((int)(resources.GetObject("butSimpleEdge.IconPadding"))));
			this.butSimpleEdge.Name = "butSimpleEdge";
			this.toolTip.SetToolTip(this.butSimpleEdge, resources.GetString("butSimpleEdge.ToolTip"));
			this.butSimpleEdge.Click += new System.EventHandler(this.butSimpleEdge_click);
			// 
			// btnInsert
			// 
			this.btnInsert.AccessibleDescription = null;
			this.btnInsert.AccessibleName = null;
			resources.ApplyResources(this.btnInsert, "btnInsert");
			this.btnInsert.BackgroundImage = null;
			this.errorProvider.SetError(this.btnInsert, resources.GetString("btnInsert.Error"));
			this.btnInsert.Font = null;
			this.errorProvider.SetIconAlignment(this.btnInsert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnInsert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnInsert, ((int)(resources.GetObject("btnInsert.IconPadding"))));
			this.btnInsert.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.Check_32x32;
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.TabStop = false;
			this.toolTip.SetToolTip(this.btnInsert, resources.GetString("btnInsert.ToolTip"));
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.btnCancel, resources.GetString("btnCancel.Error"));
			this.btnCancel.Font = null;
			this.errorProvider.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
			this.btnCancel.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.Log_Out_32x32;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabStop = false;
			this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_click);
			// 
			// btnFromBoard
			// 
			this.btnFromBoard.AccessibleDescription = null;
			this.btnFromBoard.AccessibleName = null;
			resources.ApplyResources(this.btnFromBoard, "btnFromBoard");
			this.btnFromBoard.BackgroundImage = null;
			this.errorProvider.SetError(this.btnFromBoard, resources.GetString("btnFromBoard.Error"));
			this.btnFromBoard.Font = null;
			this.errorProvider.SetIconAlignment(this.btnFromBoard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnFromBoard.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnFromBoard, ((int)(resources.GetObject("btnFromBoard.IconPadding"))));
			this.btnFromBoard.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.SelectBoard;
			this.btnFromBoard.Name = "btnFromBoard";
			this.toolTip.SetToolTip(this.btnFromBoard, resources.GetString("btnFromBoard.ToolTip"));
			this.btnFromBoard.UseVisualStyleBackColor = true;
			this.btnFromBoard.Click += new System.EventHandler(this.OnSelectBoard);
			// 
			// btnRedo
			// 
			this.btnRedo.AccessibleDescription = null;
			this.btnRedo.AccessibleName = null;
			resources.ApplyResources(this.btnRedo, "btnRedo");
			this.btnRedo.BackgroundImage = null;
			this.errorProvider.SetError(this.btnRedo, resources.GetString("btnRedo.Error"));
			this.btnRedo.Font = null;
			this.errorProvider.SetIconAlignment(this.btnRedo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnRedo.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnRedo, ((int)(resources.GetObject("btnRedo.IconPadding"))));
			this.btnRedo.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.Redo_x32;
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
			this.errorProvider.SetError(this.btnUndo, resources.GetString("btnUndo.Error"));
			this.btnUndo.Font = null;
			this.errorProvider.SetIconAlignment(this.btnUndo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnUndo.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnUndo, ((int)(resources.GetObject("btnUndo.IconPadding"))));
			this.btnUndo.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.Undo_x32;
			this.btnUndo.Name = "btnUndo";
			this.toolTip.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
			this.btnUndo.UseVisualStyleBackColor = true;
			this.btnUndo.Click += new System.EventHandler(this.OnUndo);
			// 
			// chkShortNames
			// 
			this.chkShortNames.AccessibleDescription = null;
			this.chkShortNames.AccessibleName = null;
			resources.ApplyResources(this.chkShortNames, "chkShortNames");
			this.chkShortNames.BackgroundImage = null;
			this.errorProvider.SetError(this.chkShortNames, resources.GetString("chkShortNames.Error"));
			this.chkShortNames.Font = null;
			this.errorProvider.SetIconAlignment(this.chkShortNames, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkShortNames.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkShortNames, ((int)(resources.GetObject("chkShortNames.IconPadding"))));
			this.chkShortNames.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.layout_content_x32;
			this.chkShortNames.Name = "chkShortNames";
			this.toolTip.SetToolTip(this.chkShortNames, resources.GetString("chkShortNames.ToolTip"));
			this.chkShortNames.UseVisualStyleBackColor = true;
			this.chkShortNames.CheckedChanged += new System.EventHandler(this.OnShortNames);
			// 
			// btnConvertToFigBoard
			// 
			this.btnConvertToFigBoard.AccessibleDescription = null;
			this.btnConvertToFigBoard.AccessibleName = null;
			resources.ApplyResources(this.btnConvertToFigBoard, "btnConvertToFigBoard");
			this.btnConvertToFigBoard.BackgroundImage = null;
			this.errorProvider.SetError(this.btnConvertToFigBoard, resources.GetString("btnConvertToFigBoard.Error"));
			this.btnConvertToFigBoard.Font = null;
			this.errorProvider.SetIconAlignment(this.btnConvertToFigBoard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnConvertToFigBoard.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnConvertToFigBoard, ((int)(resources.GetObject("btnConvertToFigBoard.IconPadding"))));
			this.btnConvertToFigBoard.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.SmpBoardToFigure;
			this.btnConvertToFigBoard.Name = "btnConvertToFigBoard";
			this.btnConvertToFigBoard.TabStop = false;
			this.toolTip.SetToolTip(this.btnConvertToFigBoard, resources.GetString("btnConvertToFigBoard.ToolTip"));
			this.btnConvertToFigBoard.Click += new System.EventHandler(this.btnConvertToFigBoard_click);
			// 
			// butCodeParam
			// 
			this.butCodeParam.AccessibleDescription = null;
			this.butCodeParam.AccessibleName = null;
			resources.ApplyResources(this.butCodeParam, "butCodeParam");
			this.butCodeParam.BackgroundImage = null;
			this.errorProvider.SetError(this.butCodeParam, resources.GetString("butCodeParam.Error"));
			this.butCodeParam.Font = null;
			this.errorProvider.SetIconAlignment(this.butCodeParam, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCodeParam.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butCodeParam, ((int)(resources.GetObject("butCodeParam.IconPadding"))));
			this.butCodeParam.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.AutoCodeParam_x32;
			this.butCodeParam.Name = "butCodeParam";
			this.butCodeParam.TabStop = false;
			this.toolTip.SetToolTip(this.butCodeParam, resources.GetString("butCodeParam.ToolTip"));
			this.butCodeParam.Click += new System.EventHandler(this.butCodeParam_click);
			// 
			// butSave
			// 
			this.butSave.AccessibleDescription = null;
			this.butSave.AccessibleName = null;
			resources.ApplyResources(this.butSave, "butSave");
			this.butSave.BackgroundImage = null;
			this.errorProvider.SetError(this.butSave, resources.GetString("butSave.Error"));
			this.butSave.Font = null;
			this.errorProvider.SetIconAlignment(this.butSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSave.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butSave, ((int)(resources.GetObject("butSave.IconPadding"))));
			this.butSave.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.Save_32x32;
			this.butSave.Name = "butSave";
			this.butSave.TabStop = false;
			this.toolTip.SetToolTip(this.butSave, resources.GetString("butSave.ToolTip"));
			this.butSave.Click += new System.EventHandler(this.butSave_click);
			// 
			// butRead
			// 
			this.butRead.AccessibleDescription = null;
			this.butRead.AccessibleName = null;
			resources.ApplyResources(this.butRead, "butRead");
			this.butRead.BackgroundImage = null;
			this.errorProvider.SetError(this.butRead, resources.GetString("butRead.Error"));
			this.butRead.Font = null;
			this.errorProvider.SetIconAlignment(this.butRead, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butRead.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butRead, ((int)(resources.GetObject("butRead.IconPadding"))));
			this.butRead.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.Folder_32x32;
			this.butRead.Name = "butRead";
			this.butRead.TabStop = false;
			this.toolTip.SetToolTip(this.butRead, resources.GetString("butRead.ToolTip"));
			this.butRead.Click += new System.EventHandler(this.butRead_click);
			// 
			// btnColor
			// 
			this.btnColor.AccessibleDescription = null;
			this.btnColor.AccessibleName = null;
			resources.ApplyResources(this.btnColor, "btnColor");
			this.btnColor.BackgroundImage = null;
			this.btnColor.ColorNumber = 0;
			this.errorProvider.SetError(this.btnColor, resources.GetString("btnColor.Error"));
			this.errorProvider.SetIconAlignment(this.btnColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnColor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnColor, ((int)(resources.GetObject("btnColor.IconPadding"))));
			this.btnColor.Name = "btnColor";
			this.toolTip.SetToolTip(this.btnColor, resources.GetString("btnColor.ToolTip"));
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewTextBoxColumn1.Frozen = true;
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// dataGridViewTextBoxColumn2
			// 
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			// 
			// dataGridViewImageColumn1
			// 
			this.dataGridViewImageColumn1.FillWeight = 20F;
			resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
			this.dataGridViewImageColumn1.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources._checked;
			this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
			this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// SimpleBoardForm
			// 
			this.AcceptButton = this.btnInsert;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnFromBoard);
			this.Controls.Add(this.btnRedo);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.chkShortNames);
			this.Controls.Add(this.butSimpleEdge);
			this.Controls.Add(this.btnColor);
			this.Controls.Add(this.btnConvertToFigBoard);
			this.Controls.Add(this.butCodeParam);
			this.Controls.Add(this.butSave);
			this.Controls.Add(this.butRead);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.tabControl);
			this.DoubleBuffered = true;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SimpleBoardForm";
			this.ShowIcon = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Deactivate += new System.EventHandler(this.OnDeactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			this.tabControl.ResumeLayout(false);
			this.tabPageGeometry.ResumeLayout(false);
			this.tabPageGeometry.PerformLayout();
			this.grBoxAlign.ResumeLayout(false);
			this.grBoxCorner.ResumeLayout(false);
			this.FrameBox.ResumeLayout(false);
			this.FrameBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.tabPageEdges.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lVEdge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// The ToolTip and ErrorProvider are constructed with this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageGeometry;
		private fo.ui.ComboBoxEx nameBoadEx;
		private System.Windows.Forms.ComboBox nameBoad;
		private System.Windows.Forms.TextBox edtComment;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkFavorite;
		private System.Windows.Forms.Label lblCode;
		/// <summary>
		/// Read-only and skipped by Tab, so it is filled only from code.
		/// </summary>
		private System.Windows.Forms.TextBox sizeT;
		private System.Windows.Forms.Button butNextCode;
		private System.Windows.Forms.TextBox edtCode;
		private System.Windows.Forms.Label lblCode1;
		private System.Windows.Forms.Label lblBMat;
		private System.Windows.Forms.Label lblMat;
		private System.Windows.Forms.Label lblMatCore;
		/// <summary>
		/// All three board-face selectors share `selMat_matBeforeChangeEvent`, but each has its own
		/// change handler. The edge selector uses separate handlers for both events.
		/// </summary>
		private fo.ui.SelectMatCtrl selCoreMat;
		private fo.ui.SelectMatCtrl selBackMat;
		private fo.ui.SelectMatCtrl selFaceMat;
		private fo.ui.SelectMatCtrl selEdgeMat;
		private System.Windows.Forms.GroupBox grBoxAlign;
		/// <summary>
		/// `btnFrontal`, `btnHorizontal` and `btnVertical` all raise `butAlign_checkedChanged`.
		/// `btnChangeNorm` reacts to Click instead.
		/// </summary>
		private System.Windows.Forms.CheckBox btnChangeNorm;
		private System.Windows.Forms.CheckBox btnFrontal;
		private System.Windows.Forms.CheckBox btnHorizontal;
		private System.Windows.Forms.CheckBox btnVertical;
		private System.Windows.Forms.CheckBox chkByView;
		private System.Windows.Forms.GroupBox grBoxCorner;
		private fo.CornersControl _cornersControl;
		private System.Windows.Forms.GroupBox FrameBox;
		/// <summary>
		/// Left and right share `butBorderSide_checkedChanged`, and front and back share
		/// `butBorderFrontBack_checkedChanged`.
		/// </summary>
		private System.Windows.Forms.CheckBox btnBorderLeft;
		private System.Windows.Forms.CheckBox btnBorderRight;
		private System.Windows.Forms.CheckBox btnBorderFront;
		private System.Windows.Forms.CheckBox btnBorderBack;
		private System.Windows.Forms.Button btnTexture;
		/// <summary>
		/// The size and delta boxes all route through `edit_leave` and `edt_enter`.
		/// </summary>
		private System.Windows.Forms.TextBox sizeA;
		private System.Windows.Forms.TextBox sizeB;
		private System.Windows.Forms.TextBox edtDeltaLeft;
		private System.Windows.Forms.TextBox edtDeltaRight;
		private System.Windows.Forms.TextBox edtDeltaFront;
		private System.Windows.Forms.TextBox edtDeltaBack;
		private System.Windows.Forms.Button butSetGabarit;
		private System.Windows.Forms.CheckBox chkDrawCenter;
		private System.Windows.Forms.CheckBox chkTextureByLen;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.TabPage tabPageEdges;
		private System.Windows.Forms.CheckBox chkDeselect;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butInverse;
		/// <summary>
		/// Holds four columns, and users cannot add, delete or resize rows. Cell clicks go to
		/// `OnCellClick`.
		/// </summary>
		private System.Windows.Forms.DataGridView lVEdge;
		private System.Windows.Forms.DataGridViewTextBoxColumn Number;
		private System.Windows.Forms.DataGridViewTextBoxColumn Type;
		private System.Windows.Forms.DataGridViewTextBoxColumn Material;
		private System.Windows.Forms.DataGridViewImageColumn Rotate;
		/// <summary>
		/// Drawn by `panel_pre_paint` and clicked through `panel_pre_mouseDown`.
		/// </summary>
		private System.Windows.Forms.Panel panel_pre;
		private SelectEdgeSection selectEdgeSection;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button butSimpleEdge;
		/// <summary>
		/// Set as the form's AcceptButton, so Enter triggers `btnInsert_click`.
		/// </summary>
		private System.Windows.Forms.Button btnInsert;
		/// <summary>
		/// As CancelButton with `DialogResult.Cancel`, Esc closes the dialog and also runs
		/// `btnCancel_click`.
		/// </summary>
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnFromBoard;
		private System.Windows.Forms.Button btnRedo;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.CheckBox chkShortNames;
		private System.Windows.Forms.Button btnConvertToFigBoard;
		private System.Windows.Forms.Button butCodeParam;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butRead;
		private bCAD_Controls.ColorNumberButton btnColor;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
	}
}

/*
 * Dialog that lets the user pick a face and a back covering material, choose which board kinds
 * (simple, figure, bent) are affected, and choose whether existing covering is removed. The
 * constructor loads the material bank into tree nodes, restores the last choices from
 * EdgePlacerSettings, then runs each checkbox handler once so icons, tooltips, the public _filter
 * and the OK button match those choices. After the dialog closes, the caller reads the result
 * through FaceMaterial, BackMaterial, UseSimple, UseFigure, UseBent and RemoveCovering. OnClosing
 * writes every choice back to the settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using fo;
using fo.material;
using fo.ui;
using fo.util;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
	public partial class BoardCoveringForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private string ERROR_MSG = foStrings.IDS_ABSENT_MATERIAL;
		/// <summary>
		/// init writes ROOTNAME on the tree root and the following seven captions on child nodes 0
		/// to 6, in this order.
		/// </summary>
		private string ROOTNAME = foStrings.ID_ROOTNAME;
		private string BOARDMAT = foStrings.ID_BOARD_MAT;
		private string PLANEMAT = foStrings.ID_PLANE_MAT_1;
		private string EDGEMAT = foStrings.IDS_EDGE_MAT1;
		private string PROFILEMAT = foStrings.ID_PROFILE_MAT_1;
		private string PROFILECOVER = foStrings.ID_PROFILE_COVER_MAT;
		private string ASSORTMENT = foStrings.ID_ASSORTMENT;
		private string ACCESSORYMAT = foStrings.ID_ACCESSORY_MAT;
		/// <summary>
		/// Empty until init sets it to the data bank's material folder; initMaterialData reads from
		/// it, so init has to run first.
		/// </summary>
		private string MATERIALDIR = string.Empty;

		[Obfuscation(Exclude = true)]
		internal bCAD_Controls.BreakLine breakLine1;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butCancel;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button btnOK;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolTip toolTip;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ErrorProvider errorProvider;

		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.CheckBox chkShortNames;

		[Obfuscation(Exclude = true)]
		internal SelectMatCtrl selBackMat;
		[Obfuscation(Exclude = true)]
		internal SelectMatCtrl selFaceMat;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.CheckBox chkFaceMaterial;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.CheckBox chkBackMaterial;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.CheckBox chkBentBoard;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.CheckBox chkFigBoard;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.CheckBox chkSimpleBoard;
		/// <summary>
		/// Public filter whose three board-kind flags are copied from their checkboxes by
		/// OnSimpleBoard, OnFigBoard and OnBentBoard.
		/// </summary>
		public PanelFilter _filter = new PanelFilter();

		private CheckBox chkRemoveCovering;
		
		#region data area

		/// <summary>
		/// Tree and favourites loaded by init and handed to SelectMatCtrl.setMaterialBankData.
		/// </summary>
		private MatTreeNode m_materialTree = null;
		private ListMat m_favList = null;

		/// <summary>
		/// Second tree built by initMaterialData, with its own captions for the root and the first
		/// three nodes.
		/// </summary>
		MatTreeNode _tree = null;

		/// <summary>
		/// Current selections, seeded from the constructor arguments and then updated by the
		/// selectors' change events.
		/// </summary>
		Material _materialFace = null, _materialBack = null;

		#endregion
		
		/// <summary>
		/// InitializeComponent has to run before the selectors get the editor context and before
		/// init touches the checkboxes. The handlers are called explicitly because CheckedChanged
		/// only fires when a value actually changes. The board checkboxes start checked from the
		/// designer, so restoring true from settings raises no event, and the icons, tooltips and
		/// _filter would otherwise stay unsynced. For the face and back boxes, the same call also
		/// sets the selectors' Enabled state.
		/// </summary>
		public BoardCoveringForm(bCADEditor ctxt, Material materialFace, Material materialBack)
		{
			this.selBackMat = new SelectMatCtrl(true);
			this.selFaceMat = new SelectMatCtrl(true);

			InitializeComponent();

			// Assigned through the type name, so it is a static member shared beyond this form.
			BoardUtil.ctxt = ctxt;
			selFaceMat.setContext(ctxt);
			selBackMat.setContext(ctxt);

			init();
			initMaterialData();

			_materialFace = materialFace;
			_materialBack = materialBack;
			setMaterial();

			chkFaceMaterial.Checked = EdgePlacerSettings.Default.BoardCoveringFace;
			OnFaceMaterial(null, EventArgs.Empty);
			chkBackMaterial.Checked = EdgePlacerSettings.Default.BoardCoveringBack;
			OnBackMaterial(null, EventArgs.Empty);
			OnSimpleBoard(null, EventArgs.Empty);
			OnFigBoard(null, EventArgs.Empty);
			OnBentBoard(null, EventArgs.Empty);
			OnRemoveCovering(null, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds and wires the controls; each material selector is set to show the node named for
		/// the opposite side, and the board checkboxes default to checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoardCoveringForm));
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.chkFaceMaterial = new System.Windows.Forms.CheckBox();
			this.chkBackMaterial = new System.Windows.Forms.CheckBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.btnOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.chkRemoveCovering = new System.Windows.Forms.CheckBox();
			this.chkBentBoard = new System.Windows.Forms.CheckBox();
			this.chkFigBoard = new System.Windows.Forms.CheckBox();
			this.chkSimpleBoard = new System.Windows.Forms.CheckBox();
			this.chkShortNames = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// selBackMat
			// 
			this.selBackMat = new SelectMatCtrl(false);
			resources.ApplyResources(this.selBackMat, "selBackMat");
			this.selBackMat.FormCaption = "Выбор материала";
			this.selBackMat.MaterialType = 1;
			this.selBackMat.Name = "selBackMat";
			this.selBackMat.ShortNames = false;
			this.selBackMat.ShowBackMatNode = false;
			this.selBackMat.ShowDeleteButton = true;
			this.selBackMat.ShowDeleteNode = true;
			this.selBackMat.ShowFaceMatNode = true;
			this.selBackMat.ShowKeepCurrentNode = false;
			this.selBackMat.ShowMaterialList = true;
			this.selBackMat.ShowSelectTexture = false;
			this.selBackMat.ShowThickness = true;
			this.selBackMat.TextureAngle = 0d;
			this.toolTip.SetToolTip(this.selBackMat, resources.GetString("selBackMat.ToolTip"));
			this.selBackMat.MatBeforeChangeEvent += new MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
			this.selBackMat.MatChangeEvent += new System.EventHandler(this.selBackMat_matChangeEvent);
			// 
			// selFaceMat
			// 
			this.selFaceMat = new SelectMatCtrl(true);
			resources.ApplyResources(this.selFaceMat, "selFaceMat");
			this.selFaceMat.FormCaption = "Выбор материала";
			this.selFaceMat.MaterialType = 1;
			this.selFaceMat.Name = "selFaceMat";
			this.selFaceMat.ShortNames = false;
			this.selFaceMat.ShowBackMatNode = true;
			this.selFaceMat.ShowDeleteButton = true;
			this.selFaceMat.ShowDeleteNode = true;
			this.selFaceMat.ShowFaceMatNode = false;
			this.selFaceMat.ShowKeepCurrentNode = false;
			this.selFaceMat.ShowMaterialList = true;
			this.selFaceMat.ShowSelectTexture = false;
			this.selFaceMat.ShowThickness = true;
			this.selFaceMat.TextureAngle = 0d;
			this.toolTip.SetToolTip(this.selFaceMat, resources.GetString("selFaceMat.ToolTip"));
			this.selFaceMat.MatBeforeChangeEvent += new MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
			this.selFaceMat.MatChangeEvent += new System.EventHandler(this.selFaceMat_matChangeEvent);
			// 
			// breakLine1
			// 
			resources.ApplyResources(this.breakLine1, "breakLine1");
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.TabStop = false;
			// 
			// chkFaceMaterial
			// 
			resources.ApplyResources(this.chkFaceMaterial, "chkFaceMaterial");
			this.chkFaceMaterial.Name = "chkFaceMaterial";
			this.chkFaceMaterial.UseVisualStyleBackColor = true;
			this.chkFaceMaterial.CheckedChanged += new System.EventHandler(this.OnFaceMaterial);
			// 
			// chkBackMaterial
			// 
			resources.ApplyResources(this.chkBackMaterial, "chkBackMaterial");
			this.chkBackMaterial.Name = "chkBackMaterial";
			this.chkBackMaterial.UseVisualStyleBackColor = true;
			this.chkBackMaterial.CheckedChanged += new System.EventHandler(this.OnBackMaterial);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOK.Image = EdgePlacerResource.Check_32x32;
			this.btnOK.Name = "btnOK";
			this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
			this.btnOK.Click += new System.EventHandler(this.butInsert_click);
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Image = EdgePlacerResource.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.butCancel.TabStop = false;
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			this.butCancel.Click += new System.EventHandler(this.butCancel_click);
			// 
			// chkRemoveCovering
			// 
			resources.ApplyResources(this.chkRemoveCovering, "chkRemoveCovering");
			this.chkRemoveCovering.Image = EdgePlacerResource.BoardCovering;
			this.chkRemoveCovering.Name = "chkRemoveCovering";
			this.toolTip.SetToolTip(this.chkRemoveCovering, resources.GetString("chkRemoveCovering.ToolTip"));
			this.chkRemoveCovering.UseVisualStyleBackColor = true;
			this.chkRemoveCovering.CheckedChanged += new System.EventHandler(this.OnRemoveCovering);
			// 
			// chkBentBoard
			// 
			resources.ApplyResources(this.chkBentBoard, "chkBentBoard");
			this.chkBentBoard.Checked = true;
			this.chkBentBoard.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBentBoard.Image = EdgePlacerResource.bend_board_x32;
			this.chkBentBoard.Name = "chkBentBoard";
			this.toolTip.SetToolTip(this.chkBentBoard, resources.GetString("chkBentBoard.ToolTip"));
			this.chkBentBoard.UseVisualStyleBackColor = true;
			this.chkBentBoard.CheckedChanged += new System.EventHandler(this.OnBentBoard);
			// 
			// chkFigBoard
			// 
			resources.ApplyResources(this.chkFigBoard, "chkFigBoard");
			this.chkFigBoard.Checked = true;
			this.chkFigBoard.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFigBoard.Image = EdgePlacerResource.fig_board_x32;
			this.chkFigBoard.Name = "chkFigBoard";
			this.toolTip.SetToolTip(this.chkFigBoard, resources.GetString("chkFigBoard.ToolTip"));
			this.chkFigBoard.UseVisualStyleBackColor = true;
			this.chkFigBoard.CheckedChanged += new System.EventHandler(this.OnFigBoard);
			// 
			// chkSimpleBoard
			// 
			resources.ApplyResources(this.chkSimpleBoard, "chkSimpleBoard");
			this.chkSimpleBoard.Checked = true;
			this.chkSimpleBoard.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSimpleBoard.Image = EdgePlacerResource.board_x32;
			this.chkSimpleBoard.Name = "chkSimpleBoard";
			this.toolTip.SetToolTip(this.chkSimpleBoard, resources.GetString("chkSimpleBoard.ToolTip"));
			this.chkSimpleBoard.UseVisualStyleBackColor = true;
			this.chkSimpleBoard.CheckedChanged += new System.EventHandler(this.OnSimpleBoard);
			// 
			// chkShortNames
			// 
			resources.ApplyResources(this.chkShortNames, "chkShortNames");
			this.chkShortNames.Image = EdgePlacerResource.layout_content_x32;
			this.chkShortNames.Name = "chkShortNames";
			this.toolTip.SetToolTip(this.chkShortNames, resources.GetString("chkShortNames.ToolTip"));
			this.chkShortNames.UseVisualStyleBackColor = true;
			this.chkShortNames.CheckedChanged += new System.EventHandler(this.OnShortNames);
			// 
			// BoardCoveringForm
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.chkRemoveCovering);
			this.Controls.Add(this.chkBentBoard);
			this.Controls.Add(this.chkFigBoard);
			this.Controls.Add(this.chkSimpleBoard);
			this.Controls.Add(this.chkBackMaterial);
			this.Controls.Add(this.chkFaceMaterial);
			this.Controls.Add(this.chkShortNames);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.selBackMat);
			this.Controls.Add(this.selFaceMat);
			this.DoubleBuffered = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BoardCoveringForm";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Loads the material bank from the data bank folder and restores window size and the
		/// board, short-name and remove-covering checkboxes from settings. Setting those checkboxes
		/// here can already run their handlers, before the face and back boxes are restored.
		/// </summary>
		void init()
		{
			FurnitureObject.PATH = MATERIALDIR = drarebex.sys.baseDir.getDataBankDir() + @"material\";

			string dataBank = drarebex.sys.baseDir.getDataBankDir();
			string materialDir = dataBank + @"material\";
			string profileFile = materialDir + "Profile" + Utils.getLangStr() + ".dat";
			FurnitureObject.PATH = materialDir;

			ListMat listBoardMat = new ListMat();
			ListMat listPlaneMat = new ListMat();
			ListMat listEdgeMat = new ListMat();
			ListMat listProfileMat = new ListMat();
			ListMat listAccessoryMat = new ListMat();

			m_favList = new ListMat();

			// Child nodes are renamed by fixed index 0 to 6, and each getNode result is
			// null-checked before its caption is set.
			m_materialTree = MaterialUtil.initMaterialTreeNode();

			if (m_materialTree != null && m_materialTree.Data != null)
			{
				m_materialTree.Data.Name = ROOTNAME;
			}

			MatTreeNode boardMaterial = m_materialTree.getNode(0);
			
			if (boardMaterial != null && boardMaterial.Data != null)
			{
				boardMaterial.Data.Name = BOARDMAT;
			}

			boardMaterial = m_materialTree.getNode(1);

			if (boardMaterial != null && boardMaterial.Data != null)
			{
				boardMaterial.Data.Name = PLANEMAT;
			}

			boardMaterial = m_materialTree.getNode(2);

			if (boardMaterial != null && boardMaterial.Data != null)
			{
				boardMaterial.Data.Name = EDGEMAT;
			}


			boardMaterial = m_materialTree.getNode(3);

			if (boardMaterial != null && boardMaterial.Data != null)
			{
				boardMaterial.Data.Name = PROFILEMAT;
			}

			boardMaterial = m_materialTree.getNode(4);

			if (boardMaterial != null && boardMaterial.Data != null)
			{
				boardMaterial.Data.Name = PROFILECOVER;
			}

			boardMaterial = m_materialTree.getNode(5);

			if (boardMaterial != null && boardMaterial.Data != null)
			{
				boardMaterial.Data.Name = ASSORTMENT;
			}

			boardMaterial = m_materialTree.getNode(6);

			if (boardMaterial != null && boardMaterial.Data != null)
			{
				boardMaterial.Data.Name = ACCESSORYMAT;
			}

			// The five lists are locals that only receive the read data; after this method only
			// the tree and m_favList are kept.
			ReadWriteMaterial.readMaterialData(materialDir,
											   listBoardMat,
											   listPlaneMat,
											   listEdgeMat,
											   listProfileMat,
											   listAccessoryMat,
											   m_materialTree);

			// Favourites are read, matched against the loaded tree, then both are given to
			// SelectMatCtrl through a static call rather than to one selector.
			ReadWriteMaterial.readFavouriteData(m_favList);
			MaterialUtil.findAllFavouritesData(m_favList, m_materialTree);
			SelectMatCtrl.setMaterialBankData(m_materialTree, m_favList);
			Utils.setPreviewDataForSelMatCtrl(materialDir);

			chkShortNames.Checked = EdgePlacerSettings.Default.ShortNames;
			chkSimpleBoard.Checked = EdgePlacerSettings.Default.UseSimpleBoard;
			chkFigBoard.Checked = EdgePlacerSettings.Default.UseFigBoard;
			chkBentBoard.Checked = EdgePlacerSettings.Default.UseBentBoard;
			chkRemoveCovering.Checked = EdgePlacerSettings.Default.RemoveCovering;
			Width = EdgePlacerSettings.Default.BoardCoveringWidth;
			Height = EdgePlacerSettings.Default.BoardCoveringHeight;
		}

		/// <summary>
		/// Builds a separate tree with bank-level captions for the root and the board, plane and
		/// edge nodes, then reads MATERIALDIR into it with the extra true flag. It returns that
		/// read result, which the constructor does not use.
		/// </summary>
		bool initMaterialData()
		{
			ListMat listBoard = new ListMat();
			ListMat listPlane = new ListMat();
			ListMat listEdge = new ListMat();
			ListMat listProfile = new ListMat();
			ListMat listAccessory = new ListMat();

			_tree = MaterialUtil.initMaterialTreeNode();

			if (_tree != null && _tree.Data != null)
				_tree.Data.Name = foStrings.ID_MAT_BANK;

				// сначала вытаскиваем доску - закрутка для названия
			MatTreeNode child = _tree.getNode(0);

			if (child != null && child.Data != null)
				child.Data.Name = foStrings.IDS_BOARD_MAT;

			child = _tree.getNode(1);

			if (child != null && child.Data != null)
				child.Data.Name = foStrings.ID_PLANE_MAT;

			child = _tree.getNode(2);

			if (child != null && child.Data != null)
				child.Data.Name = foStrings.IDS_EDGE_MAT1;

			bool bReading = ReadWriteMaterial.readMaterialData(MATERIALDIR,
															   listBoard,
															   listPlane,
															   listEdge,
															   listProfile,
															   listAccessory,
															   _tree, true);

			setSelMatCtrlData();
			return bReading;
		}

		private void setSelMatCtrlData()
		{
			Utils.setPreviewDataForSelMatCtrl(MATERIALDIR);
		}

		private void butCancel_click(Object source, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		
		/// <summary>
		/// Pushes the stored face and back materials into the selectors; the constructor calls it
		/// once, after both fields are set.
		/// </summary>
		void setMaterial()
		{
			selFaceMat.setMaterial( _materialFace );
			selBackMat.setMaterial( _materialBack );
		}

		/// <summary>
		/// Only swaps the icon and tooltip; the choice itself is read through RemoveCovering.
		/// </summary>
		void OnRemoveCovering(object sender, EventArgs e)
		{
			if ( chkRemoveCovering.Checked ) {
				chkRemoveCovering.Image = EdgePlacerResource.RemoveBoardCovering;
				toolTip.SetToolTip(chkRemoveCovering, Strings.TT_RemoveCovering);
			}
			else {
				chkRemoveCovering.Image = EdgePlacerResource.BoardCovering;
				toolTip.SetToolTip(chkRemoveCovering, Strings.TT_NoRemoveCovering);
			}
		}

		/// <summary>
		/// Toggling a side also rechecks OK, since at least one side must stay checked.
		/// </summary>
		void OnBackMaterial(object sender, EventArgs e)
		{
			selBackMat.Enabled = chkBackMaterial.Checked;
			OkEnable();
		}

		void OnFaceMaterial(object sender, EventArgs e)
		{
			selFaceMat.Enabled = chkFaceMaterial.Checked;
			OkEnable();
		}

		/// <summary>
		/// Null when the face side is unchecked, even if selFaceMat still holds a material.
		/// </summary>
		public Material FaceMaterial
		{
			get
			{
				if (!chkFaceMaterial.Checked)
					return null;
				return selFaceMat.getMaterial();
			}
		}

		public Material BackMaterial
		{
			get
			{
				if (!chkBackMaterial.Checked)
					return null;
				return selBackMat.getMaterial();
			}
		}

		/// <summary>
		/// Refuses to return OK while the button is disabled, that is, while no board kind or no
		/// side is chosen.
		/// </summary>
		[Browsable(false)]
		private void butInsert_click(Object source, System.EventArgs e)
		{
			if (!btnOK.Enabled)
				return;

			DialogResult = DialogResult.OK;
			Close();
		}
		
		/// <summary>
		/// Keeps _materialFace in step with the selector after each change.
		/// </summary>
		private void selFaceMat_matChangeEvent(object source, EventArgs e)
		{
			_materialFace = selFaceMat.getMaterial();
		}
		
		private void selBackMat_matChangeEvent(object source, EventArgs e)
		{
			_materialBack = selBackMat.getMaterial();
		}
		
		#region Обработка настроек
		/// <summary>
		/// Runs on every close, whether OK, Cancel or Escape, so the checkbox states and window
		/// size are saved regardless of the dialog result.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			EdgePlacerSettings.Default.BoardCoveringWidth = Width;
			EdgePlacerSettings.Default.BoardCoveringHeight = Height;
			EdgePlacerSettings.Default.ShortNames = chkShortNames.Checked;
			EdgePlacerSettings.Default.UseSimpleBoard = chkSimpleBoard.Checked;
			EdgePlacerSettings.Default.UseFigBoard = chkFigBoard.Checked;
			EdgePlacerSettings.Default.UseBentBoard = chkBentBoard.Checked;
			EdgePlacerSettings.Default.BoardCoveringFace = chkFaceMaterial.Checked;
			EdgePlacerSettings.Default.BoardCoveringBack = chkBackMaterial.Checked;
			EdgePlacerSettings.Default.RemoveCovering = chkRemoveCovering.Checked;
			EdgePlacerSettings.Default.Save();
			base.OnClosing(e);
		}
		#endregion

		#region Обработка сокращённых/полных названий
		/// <summary>
		/// Short-name mode is applied to both selectors together, and the icon flips to show the
		/// state.
		/// </summary>
		void OnShortNames(object sender, EventArgs e)
		{
			bool shortNames = chkShortNames.Checked;
			selBackMat.ShortNames = shortNames;
			selFaceMat.ShortNames = shortNames;
			chkShortNames.Image = shortNames ?
				EdgePlacerResource.layout_x32 : EdgePlacerResource.layout_content_x32;
		}
		#endregion

		#region Закрытие окна
		/// <summary>
		/// Escape is handled here without calling the base, so the form closes with Abort instead
		/// of the Cancel that butCancel sets. Every other key goes to the base handler.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				DialogResult = DialogResult.Abort;
				Close();				
			}
			else
			{
				return base.ProcessDialogKey(keyData);
			}
			return false;
		}
		#endregion
		
		/// <summary>
		/// Each board-kind handler copies its checkbox into _filter, swaps icon and tooltip, and
		/// rechecks OK.
		/// </summary>
		void OnSimpleBoard(object sender, EventArgs e)
		{
			_filter._useSimpleBoards = chkSimpleBoard.Checked;

			if ( chkSimpleBoard.Checked ) {
				chkSimpleBoard.Image = EdgePlacerResource.board_x32;
				toolTip.SetToolTip(chkSimpleBoard, Strings.TT_UseSimpleBoards);
			}
			else {
				chkSimpleBoard.Image = EdgePlacerResource.NoSimpBoard_x32;
				toolTip.SetToolTip(chkSimpleBoard, Strings.TT_NotUseSimpleBoards);
			}

			OkEnable();
		}

		void OnFigBoard(object sender, EventArgs e)
		{
			_filter._useFigureBoards = chkFigBoard.Checked;

			if ( chkFigBoard.Checked ) {
				chkFigBoard.Image = EdgePlacerResource.fig_board_x32;
				toolTip.SetToolTip(chkFigBoard, Strings.TT_UseFigBoards);
			}
			else {
				chkFigBoard.Image = EdgePlacerResource.NoFigBoard_x32;
				toolTip.SetToolTip(chkFigBoard, Strings.TT_NotUseFigBoards);
			}
			OkEnable();
		}

		void OnBentBoard(object sender, EventArgs e)
		{
			_filter._useBentBoards = chkBentBoard.Checked;

			if ( chkBentBoard.Checked ) {
				chkBentBoard.Image = EdgePlacerResource.bend_board_x32;
				toolTip.SetToolTip(chkBentBoard, Strings.TT_UseBentBoards);
			} else {
				chkBentBoard.Image = EdgePlacerResource.NoBendBoard_x32;
				toolTip.SetToolTip(chkBentBoard, Strings.TT_NotUseBentBoards);
			}

			OkEnable();
		}

		/// <summary>
		/// Example: simple board checked but face and back both unchecked gives true &amp;&amp;
		/// false, so OK stays disabled; checking face alone enables it.
		/// </summary>
		void OkEnable()
		{
			bool boardChecked = chkBentBoard.Checked || chkFigBoard.Checked || chkSimpleBoard.Checked;
			bool materialChecked = chkFaceMaterial.Checked || chkBackMaterial.Checked;
			btnOK.Enabled = boardChecked && materialChecked;
		}

		/// <summary>
		/// These read the checkboxes directly, so they return the state at the moment the caller
		/// asks.
		/// </summary>
		public bool UseSimple
		{ get { return chkSimpleBoard.Checked; } }

		public bool UseFigure
		{ get { return chkFigBoard.Checked; } }

		public bool UseBent
		{ get { return chkBentBoard.Checked; } }

		public bool RemoveCovering
		{ get { return chkRemoveCovering.Checked; } }
	}
}

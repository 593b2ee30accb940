/*
 * A Windows Forms dialog that creates or edits a contour-shaped board: sizes, core, face and back
 * materials, one edge per contour segment with its material, texture direction, insertion plane,
 * name, code, comment and color. The constructors load the edge bank (init) and the material bank,
 * then fromBoard or setEditBoard copy a board into the controls. Handlers keep _curEdge,
 * boardEdge, m_matEdge and m_matTypeEdge, all indexed by segment, in step. Insert builds the
 * drawing object with createBase3D or prepares EditorInsertBoard for interactive placing. Many
 * actions close the form with OK and an InsertState code for the caller, and OnFormClosing then
 * writes the board back and saves settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using AutoCode;
using bCAD_Controls;

using fo_material_MatTreeNode = fo.material.MatTreeNode;
using fo_material_ListMat = fo.material.ListMat;
using ContBase;
using drarebex;
using drarebex.sys;
using drarebex.util;

using CyteRel.UILibrary;

namespace CyteRel.Plugins.Furniture.Boards
{
	/// <summary>
    /// Summary description for FigBoardForm.
    /// </summary>
	public partial class FigBoardForm : System.Windows.Forms.Form
	{
		#region Constants

		/// <summary>
		/// Insertion plane codes kept in _insPlane and written as the first int of the INI file.
		/// setInsPlane maps each code to its toggle. BySource means the board keeps the transform
		/// of its source contour (chBoxByPlace).
		/// </summary>
		private const int  ByMainPlain = 0;
		private const int  ByHorisontal = 1;
		private const int  ByVertical = 2;
		private const int  BySource = 3;

		/// <summary>
		/// File in the INIT directory holding the last insertion plane followed by the board's save
		/// data. readForNewBoard reads it for a new board, and writeINI rewrites it when the form
		/// closes with OK.
		/// </summary>
		public static string iniFileName = "FigBoard.ini";
		/// <summary>
		/// Layer that butInsert_click creates and makes current before a new board is built.
		/// </summary>
		public static string layerName = foStrings.IDS_3D_PAN;
		
		#endregion
		
		#region Data
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox FrameBox;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label3;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox sizeT;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox sizeB;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label2;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label1;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox sizeA;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox FrameImg;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox groupBox2;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		private CheckBox chBoxDeleteContourSourses;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		public System.Windows.Forms.CheckBox chBoxByPlace;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxByView;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox btnChangeNorm;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butInsVert;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butInsHor;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butInsPlast;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxTextureEnable;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxText;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butSetTA;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butHorizTex;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butVertTex;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox editTA;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal fo.ui.SelectMatCtrl selBackMat;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal fo.ui.SelectMatCtrl selFaceMat;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal fo.ui.SelectMatCtrl selCoreMat;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblCoreMat;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblBackMat;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblFaceMat;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TreeView tVEdgeType;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picBoxPreview;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ListView lVParam;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ColumnHeader columnHeader5;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ColumnHeader columnHeader6;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxRotate;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butEdit;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butNextCode;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal fo.ui.SelectMatCtrl selEdgeMat;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblEdgeMat;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtCode;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblCode;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblName;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal fo.ui.ComboBoxEx nameBoadEx;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butCodeParam;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butExpCont;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butNewCon;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal bCAD_Controls.BreakLine breakLine1;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butCancel;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butInsert;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		private System.Windows.Forms.ToolTip toolTip;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		[System.Reflection.Obfuscation(Exclude = true)]
		private bCAD_Controls.ColorNumberButton btnColor;

		[System.Reflection.Obfuscation(Exclude = true)]
		private System.Windows.Forms.ErrorProvider errorProvider;
		
		/// <summary>
		/// Warning shown by tVEdgeType_afterSelect when the picked edge does not suit the current
		/// board thickness.
		/// </summary>
		private string ERROR1_MSG = foStrings.IDS_EDGE_ERROR2;
		private string ERROR3_MSG = foStrings.IDS_EDGE_ERROR3;
		private string ERROR4_MSG = foStrings.IDS_ABSENT_MATERIAL;
		

		/// <summary>
		/// Shown by showErrMessage when the board reports ERR_CODE 2 after createBase3D fails.
		/// </summary>
		private string CREATE_FALSE = foStrings.IDS_EDGE_ERROR1;
		/// <summary>
		/// Created by butEdit_click for a non-slot edge group and handed to the caller through
		/// EdgeParamForm. OnEdgeParam later reads its BoardEdges back into the bank.
		/// </summary>
		private EditEdgeParamForm   _editEdgeParamForm;

		/// <summary>
		/// Groove editor created by butEdit_click for slot groups. The caller gets it through
		/// EditContForm and passes it back to OnUpdateEdges so renamed edges can be remapped.
		/// </summary>
		private fo.Edges.EditGrooveForm _editContForm;
		/// <summary>
		/// Cleared by selectTreeViewItem while it moves the tree selection itself. This stops
		/// tVEdgeType_afterSelect from copying the selected bank edge over every entry of _curEdge.
		/// </summary>
		private bool changeNode = true;
		
		/// <summary>
		/// Board thickness derived from the materials in setThickness and rounded to five decimals.
		/// Every edge is checked with isSuitableForThickness against it. It holds 16.0 until the
		/// first setThickness call.
		/// </summary>
		private double _thickness = 16.0;
		/// <summary>
		/// Root of the edge bank, set by UpdateEdges only when read() succeeds. While it is null
		/// the edge tree stays empty, and setEdgesToBoard and setEdgesModificatedToBoard leave the
		/// board's edges alone.
		/// </summary>
		private fo.Edges.RootEdge _rootEdge;
		/// <summary>
		/// Simple edge used as the fallback when a board edge has no bank group or an edge does not
		/// fit the thickness.
		/// </summary>
		private fo.Edges.EdgeSimple simp;
		/// <summary>
		/// Snapshot of _curEdge taken by selectTreeViewItem. The keep-current node's Tag points to
		/// it, and selecting any node that is not an edge node restores _curEdge from it.
		/// </summary>
		private fo.Edges.IEdge[] boardEdge;
		/// <summary>
		/// Per-segment edge material, parallel to m_matTypeEdge and expected to match _curEdge in
		/// length. setEdgesToBoard indexes all three by the same i.
		/// </summary>
		private fo.Material[] m_matEdge;
		
		/// <summary>
		/// Per-segment material type. Type 1 follows the face material and 2 the back material (see
		/// the face and back change handlers). Type 0 comes from an explicit edge material, and 4
		/// is paired with a null material by setEdgeToNewBoardContour.
		/// </summary>
		private int[] m_matTypeEdge;
		/// <summary>
		/// One bank edge per contour segment, holding the current choice. It is written to the
		/// board by setEdgesToBoard when creating and by setEdgesModificatedToBoard when editing.
		/// </summary>
		private fo.Edges.IEdge[] _curEdge;
		/// <summary>
		/// Set after the contour was replaced. setEdgesModificatedToBoard then writes
		/// _fromNewContourEdge, with its material and type, to every segment and clears each
		/// rotation instead of using _curEdge.
		/// </summary>
		private bool _fromNewContour;
		/// <summary>
		/// Set by fromProfileBank. It makes the edit path of butInsert_click rebuild the board the
		/// same way as placing by source, and it is cleared after that rebuild.
		/// </summary>
		private bool _fromProfContour;
		private fo.Edges.IEdge _fromNewContourEdge;
		private int _fromNewContourMatTypeEdge;
		private fo.Material _fromNewContourEdgeMat;
		private string MATERIALDIR =string.Empty; 
		private bCAD4.bCADEditor _ctxt;
		private bool _createnew = true;
		/// <summary>
		/// Overall sizes rounded to 0.1, as shown in sizeA and sizeB. toBoard and toEditBoard copy
		/// them to the board with setSizeA and setSizeB.
		/// </summary>
		internal double _aSize, _bSize;
		/// <summary>
		/// Cleared when a size or angle field holds an invalid value and set again by a valid
		/// entry. butInsert_click returns early while it is false.
		/// </summary>
		private bool _canInsert = true;
		private string seledit_obj = foStrings.ID_SELEDIT_OBJ;
		private string ins_point = foStrings.ID_INS_POINT;
		/// <summary>
		/// The board being created or edited. fromBoard may replace it with the board built from a
		/// new contour.
		/// </summary>
		private fo.FigBoard _board;
		private int _insPlane;
		private double _textureAngle;
		private fo.material.MatTreeNode _tree;
		
		private fo.material.ListMat _favoriteList;
		/// <summary>
		/// Drawing ids of all boards edited together, filled by setBoardsID. The edit path of
		/// butInsert_click attaches the settings to each id except the current one and rebuilds it.
		/// </summary>
		private System.Collections.Generic.List<int> m_boardID;
		/// <summary>
		/// The edit flag of the first constructor. When set, Cancel neither resets ObjID nor calls
		/// Close, and fromProfileBank stores the contour transform in m_contTf.
		/// </summary>
		private bool _mulEdit;
		/// <summary>
		/// Set once the edit path of butInsert_click has rebuilt the object. It is read through
		/// ChangeBoard, and by OnFormClosing to decide whether source contours may be deleted.
		/// </summary>
		private bool m_changeBoard;
		
		/// <summary>
		/// Transform of the board's old placement, set only by fromProfileBank in multi-edit mode.
		/// When it is not null, the edit rebuild happens at identity and the new object is moved
		/// with dir and inv swapped.
		/// </summary>
		public bCAD4.Tform m_contTf;
		/// <summary>
		/// True after initMaterialData loaded the material bank. writeINI writes the favourites
		/// back only in that case.
		/// </summary>
		private bool _readBank;
		/// <summary>
		/// Interactive insertion editor prepared by butInsert_click when InsertState is set to 1.
		/// The caller runs it after the form closes.
		/// </summary>
		public EditorInsertBoard _edtInsert;
		private AutoCodeParam m_autoCodeParam;
		/// <summary>
		/// Drawing objects the contour came from. OnFormClosing unmarks them, and deletes them when
		/// chBoxDeleteContourSourses is checked and a board was inserted or changed.
		/// </summary>
		private int[] _sourceContourObjets;
		private bool _boardInserted;

		/// <summary>
		/// Code the caller reads after the form closes: -1 cancel, 0 multi-edit finished, 1 run
		/// _edtInsert, 5 placed at the source transform, 6 pick a new contour, or an edge editor
		/// state from butEdit_click. OnFormClosing skips saving when it is 10.
		/// </summary>
		public int  InsertState; 
		/// <summary>
		/// Counts of plugin undo and redo steps. The UndoSteps and RedoSteps setters and the undo
		/// and redo handlers enable each button only while its count is above zero.
		/// </summary>
		private int _undoSteps;
		private int _redoSteps;
		/// <summary>
		/// Set by setEditBoard. ChangeNormImages then shows the main-plane face icons whichever
		/// insertion toggle is checked.
		/// </summary>
		private bool _edited;
		/// <summary>
		/// Set by fromBoard when the board was built from a contour. The edit path of
		/// butInsert_click then moves the new object to the old board's transform, deletes the old
		/// object and relinks the new one to the old parent.
		/// </summary>
		public bool _fromContour;
		/// <summary>
		/// Board that was current before fromBoard replaced it with one built from a contour. Its
		/// ObjID identifies the drawing object to replace.
		/// </summary>
		private fo.FigBoard _oldBoard;
		private string tex_dir = foStrings.ID_TEX_DIR;
		/// <summary>
		/// Edge group node being edited. UpdateEdges finds the node with the same text in the
		/// rebuilt tree and selects it again.
		/// </summary>
		private fo.Edges.TreeNodeEdge _editedNode;
		/// <summary>
		/// Old/new edge pairs from the groove editor: index 0 holds the old edge and index 1 the
		/// renamed one.
		/// </summary>
		private System.Collections.Generic.List<System.Collections.Generic.List<fo.Edges.IEdge>> _renameItems = new System.Collections.Generic.List<System.Collections.Generic.List<fo.Edges.IEdge>>();
		/// <summary>
		/// Until the first OnActivated, selectTreeViewItem only stores the node to select in
		/// _edgeNode. OnActivated then selects that node and clears both fields.
		/// </summary>
		private bool _firstTime = true;
		/// <summary>
		/// Set while butTexture_checkedChanged unchecks the other texture buttons, so their own
		/// CheckedChanged events return at once.
		/// </summary>
		private bool _innerTextureChange;

		private TreeNode _edgeNode;
		private System.Windows.Forms.CheckBox chkFavorite;
		private System.Windows.Forms.CheckBox chkShortNames;
		internal System.Windows.Forms.TextBox edtComment;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.CheckBox chkDrawCenter;
		private System.Windows.Forms.Button btnRedo;
		private System.Windows.Forms.Button btnUndo;
		internal System.Windows.Forms.Button btnFromBank;
		
		#endregion
		
		#region GetSet
		
		/// <summary>
		/// Write-only; the constructor that takes contourObjects sets the same field.
		/// </summary>
		public int[] ContourObjects
		{
			set { _sourceContourObjets = value; }
		}
		
		public fo.FigBoard FigureBoard
		{
			get { return _board; }
			set { _board = value; }
		}
		
		#endregion
		
		#region Constructor
		
		
        /// <summary>
        /// Constructor for editing existing boards (edit true) or for an empty form. With edit
        /// false the material bank is loaded here and the export button is hidden. With edit true
        /// the bank is not loaded; setMaterialData supplies it.
        /// </summary>
        public FigBoardForm(bCAD4.bCADEditor ctxt, bool edit)
		{
			selEdgeMat = new fo.ui.SelectMatCtrl(false);
			selBackMat = new fo.ui.SelectMatCtrl(true);
			selFaceMat = new fo.ui.SelectMatCtrl(true);
			selCoreMat = new fo.ui.SelectMatCtrl(true);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Text-changed handling of the name box stays off until the favourites setting
			// switches it on.
			nameBoadEx.UseTextChanged = false;
			_sourceContourObjets = null;
			_boardInserted = false;
			m_boardID = new System.Collections.Generic.List<int>();
			_ctxt = ctxt;
			// Static context shared with BoardUtil; both constructors set it.
			fo.BoardUtil.ctxt = ctxt;
			selCoreMat.setContext(ctxt);
			selFaceMat.setContext(ctxt);
			selBackMat.setContext(ctxt);
			selEdgeMat.setContext(ctxt);
			// init reads the edge bank and builds simp. initMaterialData below relies on both
			// through setEdge, so this order matters.
			init();
			_mulEdit = edit;
			if(!edit){
				initMaterialData();
				// Moves the code-parameter button into the new-contour button's place and that
				// button into the export button's place, then hides export.
				butCodeParam.Location = butNewCon.Location;
				butNewCon.Location = butExpCont.Location;
				butExpCont.Visible = false;
			}
			// Loads the saved name list for the name drop-down from the user data directory.
			nameBoadEx.setDropDownData(baseDir.getUserDataDir()+"BoardName.dat");
			_undoSteps = 0;
			_redoSteps = 0;
			// The profile-bank button is enabled only when bCAD.isPro() returns true.
			btnFromBank.Enabled = bCAD4.bCAD.isPro();
		}
		
		/// <summary>
		/// Constructor for one board. cretaeNew true prepares a new board from brd and the saved
		/// INI settings; false switches straight to editing brd. contourObjects are the source
		/// objects to unmark or delete on close.
		/// </summary>
		public FigBoardForm(bCAD4.bCADEditor ctxt, fo.FigBoard brd, bool cretaeNew,
		                    int[] contourObjects)
		{
			selEdgeMat = new fo.ui.SelectMatCtrl(false);
			selBackMat = new fo.ui.SelectMatCtrl(true);
			selFaceMat = new fo.ui.SelectMatCtrl(true);
			selCoreMat = new fo.ui.SelectMatCtrl(true);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			nameBoadEx.UseTextChanged = false;
			_sourceContourObjets = contourObjects;
			_boardInserted = false;
			_ctxt = ctxt;
			_board = brd;
			m_boardID = new System.Collections.Generic.List<int>();
			
			init();
			_canInsert = true;
			initMaterialData();
			fo.BoardUtil.ctxt = ctxt;
			selCoreMat.setContext(_ctxt);
			selBackMat.setContext(_ctxt);
			selFaceMat.setContext(_ctxt);
			selEdgeMat.setContext(_ctxt);
			_undoSteps = 0;
			_redoSteps = 0;
			if(cretaeNew){
				butCodeParam.Location = butNewCon.Location;
				butNewCon.Location = butExpCont.Location;
				butExpCont.Visible = false;
				_createnew = true;
				this.Text = foStrings.ID_FIG_BOARD;
				toolTip.SetToolTip(this.butInsert,foStrings.ID_INSERT);
				// readForNewBoard loads the INI data into _board. fromBoard with fromContour true
				// then keeps its materials and edges, resets the texture angle to 0 and fills the
				// controls. setInsPlane restores the saved insertion plane.
				readForNewBoard();
				fromBoard(_board, true);
				setInsPlane(_insPlane);
			}else{
				nameBoadEx.setDropDownData(baseDir.getUserDataDir()+"BoardName.dat");
				nameBoadEx.UseTextChanged = BoardsSettings.Default.FigBoardUseFavorites; 
				setEditBoard(_board, _ctxt);
			}
			// The form starts with no result; the button handlers set one.
			DialogResult = DialogResult.None;
			btnFromBank.Enabled = bCAD4.bCAD.isPro();
		}
		
		/// <summary>
		/// Switches the form to edit mode. Placement controls are disabled, the caption and
		/// tooltips change, and the selectors get the new context. fromBoard then fills the
		/// controls.
		/// </summary>
		public virtual void setEditBoard(fo.FigBoard board, bCAD4.bCADEditor ctxt)
		{
			_edited = true;
			m_changeBoard = false;
			_board = board;
			// Edge suitability in the bank depends on the thickness, so the root edge gets this
			// board's thickness before the controls are filled.
			if(_board!=null && _rootEdge!=null){
				_rootEdge.setBoardThickness(_board.Thickness);
			}
			_createnew = false;
			this.Text = foStrings.IDS_EDIT_FIG_B;
			toolTip.SetToolTip(this.butInsert,foStrings.ID_READY);
			toolTip.SetToolTip(this.butCancel,foStrings.ID_CANCEL);
			chBoxByView.Enabled = false;
			chBoxByPlace.Enabled = false;
			butInsHor.Enabled = false;
			butInsPlast.Enabled = false;
			butInsVert.Enabled = false;
			butInsPlast.Checked = false;
			m_contTf = null;
			_ctxt = ctxt;
			selCoreMat.setContext(_ctxt);
			selBackMat.setContext(_ctxt);
			selFaceMat.setContext(_ctxt);
			selEdgeMat.setContext(_ctxt);
			
			fromBoard(_board, false);
		}
		
		/// <summary>
		/// Matches the board's materials against the bank tree, then copies each edge's material
		/// and type into m_matEdge and m_matTypeEdge, one slot per board edge. With no edges the
		/// two arrays stay as they were.
		/// </summary>
		private void findAllMaterials(){
			this._board.updateMaterialsData(this._tree, fo.BoardUpdateMaterial.getInstanceForBoardCreationApp());
			fo.Edge[] edge = _board.BoardEdges;
			if(edge!=null){
				m_matEdge = new fo.Material[edge.Length];
				m_matTypeEdge = new int[edge.Length];
				for(int i=0; i<edge.Length;i++){
					m_matEdge[i] = fo.FurUtil.getMaterialCopy(edge[i]._material);
					m_matTypeEdge[i] = edge[i].material_type;
				}
			}
		}
		
		/// <summary>
		/// Supplies the bank tree and favourites when the form did not load them itself, and passes
		/// them to the static SelectMatCtrl data.
		/// </summary>
		public virtual void setMaterialData(fo.material.MatTreeNode materialTree, fo.material.ListMat favList)
		{
			this._tree = materialTree;
			this._favoriteList = favList;
			setSelMatCtrlData();
		}
		
		/// <summary>
		/// Returns a copy, so callers cannot change m_boardID. The list is empty when no ids are
		/// set.
		/// </summary>
		public System.Collections.Generic.List<int> BoardsID
		{
			get{
				System.Collections.Generic.List<int> id = new System.Collections.Generic.List<int>();
				if(m_boardID == null)
					return id;
				id.AddRange(m_boardID);
				return id;
			}
		}
		
		public bool ChangeBoard{get{return m_changeBoard;}}
		
		/// <summary>
		/// Remaps board edges renamed in the groove editor, makes sure the edge bank is loaded with
		/// the board thickness, rebuilds the tree from it and reselects the edited group. Passing
		/// null skips the remap, as init does.
		/// </summary>
		private void UpdateEdges(fo.Edges.EditGrooveForm form)
		{
			if (form != null){
				this._renameItems = form.renameItems;
				if (this._renameItems.Count > 0){
					for (int i = 0; i < this._board.BoardEdges.Length; i++){
						fo.Edge edge = this._board.BoardEdges[i];
						for (int j = 0; j < this._renameItems.Count; j++){
							fo.Edges.IEdge part = this._renameItems[j][0];
							// Example: a board edge named like _renameItems[0][0] is replaced by
							// the edge of the tree node attached to _renameItems[0][1]. Edges with
							// no matching old name are kept.
							if (part.Name == edge.name){
								fo.Edges.IEdge newPart = this._renameItems[j][1];
								object o = newPart.AttachedObj;
								fo.Edges.TreeNodeEdge attached = (fo.Edges.TreeNodeEdge)o;
								fo.Edges.IEdge newEdge = attached.EdgeObject;
								this._board.BoardEdges[i] = newEdge.getEdge();
							}
						}
					}
					// Pairs are cleared once applied, so a later call does not remap them again.
					this._renameItems = new System.Collections.Generic.List<System.Collections.Generic.List<fo.Edges.IEdge>>();
				}
			}
			if (this._rootEdge == null){
				fo.Edges.RootEdge tmpEdge = new fo.Edges.RootEdge();
				tmpEdge.init();
				if(this._board!=null){
					tmpEdge.setBoardThickness(this._board.Thickness);
				}
				// The new root is kept only when read() succeeds; otherwise _rootEdge stays null
				// and the tree is left empty.
				if (tmpEdge.read()){
					this._rootEdge = tmpEdge;
				}
			}else if(this._board!=null){
				_rootEdge.setBoardThickness(this._board.Thickness);
			}
			tVEdgeType.Nodes.Clear();
			if (this._rootEdge != null){
				tVEdgeType.Nodes.Add(this._rootEdge.getRootEdgeTree(true,1));
			}
			// Clear and Add recreated the nodes, so the edited group is looked up by its text
			// under the first root node.
			if (this._editedNode != null){
				fo.Edges.TreeNodeEdge edgeNode = fo.Edges.TreeNodeEdge.findNode(tVEdgeType.Nodes[0], this._editedNode.Text);
				if (edgeNode != null){
					tVEdgeType.SelectedNode = edgeNode;
					edgeNode.EnsureVisible();
				}
			}
		}
		
		
		/// <summary>
		/// Sets the material path, loads the edge bank and prepares simp from the bank's simple
		/// edge. It then loads the auto-code parameters and restores the short-names option and the
		/// window size.
		/// </summary>
		private void init()
		{
			this._readBank = false;
			this.m_contTf = null;
			setLanguage();
			this.UpdateEdges(null);
			this.simp = new fo.Edges.EdgeSimple();
			if (this._rootEdge != null){
				// simp shares the tree node of the bank's simple edge, so selectTreeViewItem can
				// select that node while simp is in use.
				fo.Edges.IEdge found = this._rootEdge.find(fo.Edges.EdgeSimple.EdgeSimpleGuid);
				this.simp.AttachedObj = found.AttachedObj;
			}
			this.m_autoCodeParam = new AutoCodeParam();
			// Auto-code parameters stored with the drawing (object -2) take precedence; otherwise
			// they come from the saved settings.
			if (bCAD4.bCAD.chkObjectData(-2, drarebex.sys.StdGuids.AutoCodeParamGuid) == 1){
				this.m_autoCodeParam.getParamFromStream(bCAD4.bCAD.getObjectData(-2, drarebex.sys.StdGuids.AutoCodeParamGuid));
			}else{
				this.m_autoCodeParam.getParamsFromRegistry(ChangeCodeNameSettings.Default);
			}
			
			chkShortNames.Checked = BoardsSettings.Default.FigBoardShortNames;
			this.Width = BoardsSettings.Default.FigBoardWidth;
			this.Height = BoardsSettings.Default.FigBoardHeight;
		}
		
		
		/// <summary>
		/// Deletes the source contour objects only after a board was inserted and the delete option
		/// is checked. Returns false when nothing was deleted or a delete failed.
		/// </summary>
		public bool RemoveContourSoucesObjectIfNeeded()
		{
			bool ok = false;
			if(_boardInserted && chBoxDeleteContourSourses.Checked){
				ok = RemoveContourSoucesObject();
			}
			return ok;
		}
		/// <summary>
		/// Deletes each source object in order and stops at the first nonzero return code. In that
		/// case it returns false and leaves the remaining objects. A null or empty list returns
		/// true.
		/// </summary>
		public bool RemoveContourSoucesObject()
		{
			bool ok = true;
			if(_sourceContourObjets!=null && _sourceContourObjets.Length>0){
				for(int i=0; i<_sourceContourObjets.Length; i++){
					int rc = bCAD4.bCAD.deleteObject(_sourceContourObjets[i]);
					if(rc != 0){
						ok = false;
						break;
					}
				}
			}
			return ok;
		}

		/// <summary>
		/// Загрузка данных с мат-лами
		/// </summary>
		private bool initMaterialData()
		{
			// Loads the material bank tree, names its first three nodes, and reads all material
			// lists and favourites. It hands them to the selectors, applies the thickness to the
			// edges and starts _curEdge with one simple edge. Returns the result of
			// readMaterialData.
			_readBank = true;
			fo.material.ListMat listCore = new fo.material.ListMat();
			fo.material.ListMat listBack = new fo.material.ListMat();
			fo.material.ListMat listEdge = new fo.material.ListMat();
			fo.material.ListMat listPlane = new fo.material.ListMat();
			fo.material.ListMat listBoard =new fo.material.ListMat();
			
			// tree
			_tree = fo.material.MaterialUtil.initMaterialTreeNode();
			if(_tree!=null && _tree.Data!=null){
				_tree.Data.Name = foStrings.ID_MAT_BANK;
			}
			
			fo.material.MatTreeNode node = _tree.getNode(0);
			if(node!=null && node.Data!=null){
				node.Data.Name = foStrings.IDS_BOARD_MAT;
			}
			node = _tree.getNode(1);
			if(node!=null && node.Data!=null){
				node.Data.Name = foStrings.ID_PLANE_MAT;
			}
			node = _tree.getNode(2);
			if(node!=null && node.Data!=null){
				node.Data.Name = foStrings.IDS_EDGE_MAT1;
			}
			
			// MATERIALDIR was set by setLanguage during init, which runs before this method in
			// both constructors.
			bool val = fo.material.ReadWriteMaterial.readMaterialData(MATERIALDIR, listCore, listBack, listEdge, listPlane,
			                             					   listBoard, _tree, true);
			// Favourites are read into a fresh list and matched against the tree. writeINI writes
			// them back because _readBank is set.
			_favoriteList = new fo.material.ListMat();
			fo.material.ReadWriteMaterial.readFavouriteData(_favoriteList);
			fo.material.MaterialUtil.findAllFavouritesData(_favoriteList, _tree);
			setSelMatCtrlData();
			setThicknessForEdge();
			
			// _curEdge starts as a single simple edge; fromBoard later replaces it with one entry
			// per board edge.
			fo.Edge[] edge = new fo.Edge[1];
			edge[0] = simp.getEdge();
			setEdge(edge);
			
			setChBoxRotateState();
			return val;
		}
		
		/// <summary>
		/// Static settings shared by all SelectMatCtrl instances: the registry name, the bank tree
		/// with favourites, and the preview data.
		/// </summary>
		private void setSelMatCtrlData()
		{
			fo.ui.SelectMatCtrl.setApplicationNameForRegistry("FiguredBoard");
			fo.ui.SelectMatCtrl.setMaterialBankData(_tree, _favoriteList);
			fo.util.Utils.setPreviewDataForSelMatCtrl(MATERIALDIR);
		}
		
		private void setLanguage()
		{
			// Sets FurnitureObject.PATH and MATERIALDIR to the same material directory in one
			// step.
			fo.FurnitureObject.PATH = MATERIALDIR = baseDir.getDataBankDir()+"material\\";
		}
		
		
		private fo.Edges.IEdge getSimpleEdge()
		{
			if (_rootEdge != null)
				return _rootEdge.find(fo.Edges.EdgeSimple.EdgeSimpleGuid);
			return null;
		}
		
		/// <summary>
		/// Finds a bank edge for each board edge. If no group is found, the simple edge is used. A
		/// group yields its child that matches the edge's parameters, or a new child made by
		/// setMissingEdge. A found non-group edge is used as is, and with no bank every entry is
		/// null.
		/// </summary>
		private fo.Edges.IEdge[] getBankEdgeForSet(fo.Edge[] param)
		{
			fo.Edges.IEdge[] mEdge = new fo.Edges.IEdge[param.Length];
			for (int i = 0; i < param.Length; i++){
				if (_rootEdge == null){
					mEdge[i] = null;
				}else{
					mEdge[i] = fo.FurUtil.findEdgeGroup(_rootEdge, param[i]);
					if (mEdge[i] == null){
						mEdge[i] = getSimpleEdge();
						continue;
					}
					if (mEdge[i].GroupEdge){
						fo.Edges.IEdge tmpEdge = fo.FurUtil.findEdge(mEdge[i], param[i]);
						if(tmpEdge==null)
							tmpEdge = this.setMissingEdge(mEdge[i], param[i]);
						mEdge[i] = tmpEdge;
					}
				}
			}
			return mEdge;
		}
		
		/// <summary>
		/// Replaces every entry with its own copy of the bank's simple edge, which shares the bank
		/// node, or with null when the bank has none.
		/// </summary>
		private void setAllEdgeSimple(fo.Edges.IEdge[] edge)
		{
			fo.Edges.IEdge edgeSimple = getSimpleEdge();
			for (int i = 0; i < edge.Length; i++){
				if (edgeSimple == null){
					edge[i] = null;
				}else{
					edge[i] = edgeSimple.Copy();
					edge[i].AttachedObj = edgeSimple.AttachedObj;
				}
			}
		}
		
		/// <summary>
		/// Maps board edges to bank edges and copies each name and rotation. The first edge
		/// unsuitable for the thickness turns every entry into the simple edge and ends the loop.
		/// The names and rotations from param are then not applied to the simple copies.
		/// </summary>
		private void setEdge(fo.Edge[] param)
		{
			this._curEdge = getBankEdgeForSet(param);
			for (int i = 0; i < this._curEdge.Length; i++){
				if(this._curEdge[i] != null){
					if (!this._curEdge[i].isSuitableForThickness(this._thickness)){
						setAllEdgeSimple(this._curEdge);
						break;
					}
					this._curEdge[i].Name = (param[i].name);
					this._curEdge[i].Rotated = (param[i].rotate);
				}
			}
			// Snapshots _curEdge into boardEdge and selects the matching tree node.
			this.selectTreeViewItem();
		}
		
		/// <summary>
		/// When all rotations match, the check box takes the first edge's rotation. Mixed rotations
		/// switch it to three states and show Indeterminate.
		/// </summary>
		private void setChBoxRotateState()
		{
			if (this.isAllRotatedEqually()){
				this.chBoxRotate.Checked = this._curEdge[0] != null && this._curEdge[0].Rotated;
				return;
			}
			this.chBoxRotate.ThreeState = true;
			this.chBoxRotate.CheckState = CheckState.Indeterminate;
		}
		
		/// <summary>
		/// Builds a child edge from the parent's parameter template and fills it from the board
		/// edge. It is added both to the bank group in memory and to the group's tree node, so the
		/// board's edge can be shown and selected.
		/// </summary>
		private fo.Edges.IEdge setMissingEdge(fo.Edges.IEdge parent, fo.Edge edge)
		{
			fo.Edges.IEdge mEdge = parent.getEdgeForParameters();
			mEdge.fromEdge(edge);
			parent.addEdge(mEdge);
			fo.Edges.TreeNodeEdge node = (fo.Edges.TreeNodeEdge)parent.AttachedObj;
			fo.Edges.TreeNodeEdge newNode = mEdge.getEdgeTree(true);
			node.Nodes.Add(newNode);
			return mEdge;
		}
		
		
		/// <summary>
		/// Expands every ancestor of node first, so the selected node is visible in the tree.
		/// </summary>
		private void setSelectedNode(System.Windows.Forms.TreeNode node)
		{
			TreeNode temp = node;
			while ((temp = temp.Parent) != null){
				temp.Expand();
			}
			tVEdgeType.SelectedNode = node;
		}
		
		/// <summary>
		/// Copies _curEdge into boardEdge, adds a keep-current node on top when it is missing, and
		/// stores the snapshot in its Tag. When every edge is equal, the shared edge's own node is
		/// selected instead. changeNode is false around the selection so afterSelect does not
		/// overwrite _curEdge.
		/// </summary>
		private void selectTreeViewItem()
		{
			boardEdge = new fo.Edges.IEdge[_curEdge.Length];
			for (int i = 0; i < _curEdge.Length; i++){
				if (_curEdge[i] != null){
					boardEdge[i] = _curEdge[i].Copy();
					boardEdge[i].Rotated = (_curEdge[i].Rotated);
					boardEdge[i].AttachedObj = (_curEdge[i].AttachedObj);
				}else{
					boardEdge[i] = null;
				}
			}
			changeNode = false;
			if (tVEdgeType.Nodes.Count == 0)
				return;
			TreeNode node = tVEdgeType.Nodes[0];
			// A keep-current node is inserted only when the tree holds one node that is not a
			// TreeNodeObj. Later calls find two nodes and reuse Nodes[0].
			if (!(node is fo.ui.TreeNodeObj) && tVEdgeType.Nodes.Count == 1){
				node = new TreeNode(foStrings.STR_KEEP_CUR);
				tVEdgeType.Nodes.Insert(0, node);
			}
			node.Tag = (this.boardEdge);
			if (this.isAllEdgeEquals()){
				node = (System.Windows.Forms.TreeNode)this._curEdge[0].AttachedObj;
			}
			// Before the form has been activated the node is only stored in _edgeNode, and
			// OnActivated selects it.
			if (!_firstTime){
				setSelectedNode(node);
			}else{
				_edgeNode = node;
			}
			changeNode = true;
		}
		
		/// <summary>
		/// Selects index in cbo, falling back to 0 for -1 or an index past the count. Example: with
		/// 5 items, index 7 selects 0 and index 3 selects 3. An empty combo is left alone.
		/// </summary>
		private void setCorrectIndex(ComboBox cbo, int index)
		{
			if(cbo.Items.Count <= 0)
				return;
			if(cbo.Items.Count < index || index==-1)
				cbo.SelectedIndex = 0;
			else
				cbo.SelectedIndex = index;
		}
		
		public virtual void fromBoard(fo.FigBoard brd, bool fromContour)
		{
			// From a contour, brd takes the current board's core, face and back materials when
			// they are set, and its edges when it has any. brd then gets texture angle 0. The
			// previous board is kept in _oldBoard.
			if(fromContour){
				this._oldBoard = this._board;
				if(_board.materialCore!=null)
					brd.materialCore = _board.materialCore;
				if(_board.materialFace!=null)
					brd.materialFace = _board.materialFace;
				if(_board.materialBack!=null)
					brd.materialBack = _board.materialBack;
				fo.Edge[] edges = _board.BoardEdges;
				if(edges!=null && edges.Length>0){
					brd.setEdges(edges);
				}
				brd.OnTestBoardEdges();
				brd.TextureAngle = 0.0;
				this._board = brd;
				this._fromContour = true;
			}
			_aSize = brd.SizeA;
			_bSize = brd.SizeB;
			sizeA.Text = drarebex.util.Round.round(_aSize,1);
			sizeB.Text = drarebex.util.Round.round(_bSize,1);
			nameBoadEx.Text = brd.Name;
			// The favourites option comes from the saved settings and also switches the name box's
			// text-changed behaviour.
			nameBoadEx.UseTextChanged = chkFavorite.Checked = BoardsSettings.Default.FigBoardUseFavorites;
			chkFavorite.Image = chkFavorite.Checked ? Properties.Resources.Favorites_x16 : Properties.Resources.NoFavorites_x16;
			this.edtCode.Text = (brd.Code);
			this.edtComment.Text = (brd.Comment);
			
			// A board that is not yet a drawing object (ObjID -1) leaves the color button as it
			// is. For a new board, that is the saved color set by readForNewBoard.
			if(brd.ObjID!=-1){
				btnColor.ColorNumber = brd.ObjectColor;
			}
			
			// Materials are read before edges, so m_matEdge and m_matTypeEdge are sized from the
			// board's edges when setMaterial shows the edge material.
			findAllMaterials();
			setMaterial();
			
			fo.Edge[] ee = null;
			if (brd != null){
				ee = brd.BoardEdges;
				if (ee != null){
					setEdge(ee);
				}
			}
			setChBoxRotateState();
			
			this._textureAngle = brd.TextureAngle;
			// A texture angle that is not NaN checks the texture option when texture is allowed
			// for the board.
			if(chBoxTextureEnable.Enabled && !System.Double.IsNaN(this._textureAngle)){
				chBoxTextureEnable.Checked = true;
			}
			
			if(!System.Double.IsNaN(this._textureAngle) && chBoxTextureEnable.Checked){
				chBoxTextureEnable.Checked = true;
				
				if(fromContour){
					butHorizTex.Checked = true;
				}else{
				
					// The buttons are relative to the longer side. Example: a 600x800 board (B
					// longer) with angle 0 checks butVertTex. toBoard later maps vertical to
					// TEXTURECROSS and, because B > A, back to 0. Any other angle checks butSetTA.
					if(brd.SizeA > brd.SizeB){
						if(_textureAngle == 0.0){
							butHorizTex.Checked = true;
						}else if(_textureAngle == fo.BoardObject.TEXTURECROSS){
							butVertTex.Checked = true;
						}else{
							butSetTA.Checked = true;
						}
					}else{
						if(_textureAngle == fo.BoardObject.TEXTURECROSS){
							butHorizTex.Checked = true;
						}else if(_textureAngle == 0.0){
							butVertTex.Checked = true;
						}else{
							butSetTA.Checked = true;
						}
					}
				}
				_board.TextureAngle = _textureAngle;
			}else{
				// A NaN angle or disabled texture falls back to horizontal, with angle 0 and the
				// option off.
				_textureAngle = 0.0;
				butHorizTex.Checked = true;
				chBoxTextureEnable.Checked = false;
			}
			
			// Converts radians to degrees for display with two decimals: PI/6 shows as 30.
			double angle = 180.0 * _textureAngle / System.Math.PI;
			editTA.Text = drarebex.util.Round.round(angle, 2);
			
			// Refreshes the face icon and the enabled state of the texture controls for the loaded
			// values.
			ChangeNormImages(null, System.EventArgs.Empty);
			chBoxTexEn_checkStateChanged(chBoxTextureEnable, EventArgs.Empty);
			chkDrawCenter.Checked = brd.DrawCenterLine;
			// _board ends up as brd in both modes.
			this._board = brd;
		}
		
		/// <summary>
		/// Null or empty lists are ignored and the previous ids remain. Otherwise the list is
		/// replaced and the selectors get the new context.
		/// </summary>
		public virtual void setBoardsID(System.Collections.Generic.List<int> boardID, bCAD4.bCADEditor ctxt)
		{
			if(boardID == null || boardID.Count == 0)
				return;
			this.m_boardID.Clear();
			this.m_boardID.AddRange(boardID);
			this._ctxt = ctxt;
			this.selCoreMat.setContext(_ctxt);
			this.selBackMat.setContext(_ctxt);
			this.selFaceMat.setContext(_ctxt);
			this.selEdgeMat.setContext(_ctxt);
		}
		
		/// <summary>
		/// Removes only the first occurrence of id, if there is one.
		/// </summary>
		private void removeID(System.Collections.Generic.List<int> from, int id)
		{
			int index = from.IndexOf(id);
			if(index >= 0)
				from.RemoveAt(index);
		}
		
		
		/// <summary>
		/// Checks the toggle for ip and stores the code. BySource checks both the by-place box and
		/// the main-plane toggle. Unknown codes change nothing, not even _insPlane.
		/// </summary>
		private void setInsPlane(int ip)
		{
			switch(ip){
				case ByMainPlain: 
												butInsPlast.Checked = true; 
												break;
												
				case ByHorisontal: 
												butInsHor.Checked = true; 
												break;
												
				case ByVertical: 
												butInsVert.Checked = true; 
												break;
				
				case BySource: 
												chBoxByPlace.Checked = true; 
												butInsPlast.Checked = true; 
												break;
				
				default:
												return;
			}
			_insPlane = ip;
		}
		
		
		/// <summary>
		/// Shows the preview picture of the selected node and, for edge nodes, the parameter list.
		/// Other nodes show the root picture. Edit is enabled only for an editable edge while the
		/// bank can be locked.
		/// </summary>
		private void setEdgeParameters(System.Windows.Forms.TreeNode node)
		{
			if (node == null){
				return;
			}
			Image tmp;
			bool flag;
			if (node is fo.Edges.TreeNodeEdge){
				fo.Edges.TreeNodeEdge ch = (fo.Edges.TreeNodeEdge)node;
				fo.Edges.IEdge edge = ch.EdgeObject;
				tmp = edge.EdgePicture;
				flag = edge.Editable;
				fillEdgeParameters(edge);
			}else if(node!=null){
				tmp = _rootEdge.EdgePicture;
				flag = false;
			}else{
				throw new System.ApplicationException("Unknown treenode type");
			}
			picBoxPreview.Image = tmp;
			butEdit.Enabled = (flag && fo.Edges.EdgeReadWrite.canLock());
		}
		
		/// <summary>
		/// Sets InsertState to -1. In multi-edit mode it returns before touching ObjID and before
		/// Close; otherwise ObjID is reset to -1 first.
		/// </summary>
		private void butCancel_click(object source, System.EventArgs e)
		{
			this.DialogResult = (System.Windows.Forms.DialogResult.Cancel);
			this.InsertState = -1;
			if(_mulEdit)
				return;
			_board.ObjID = -1;
			this.Close();
		}
		
		/// <summary>
		/// Centres form over this one. Example: an 800x600 form gives the screen point of client
		/// (400,300), and a 200x100 form is placed 100 left of and 50 above that point.
		/// </summary>
		private void setModalFormLocation(System.Windows.Forms.Form form)
		{
			System.Drawing.Point apt = this.PointToScreen(new System.Drawing.Point(this.Width / 2, this.Height / 2));
			apt.X -= form.Width / 2;
			apt.Y -= form.Height / 2;
			form.Location = apt;
		}
		
		/// <summary>
		/// When all segments share one material and type, that material is shown, with type 1
		/// flagged as face and type 2 as back. Mixed materials show the multi-material state,
		/// flagged by whether every material is in the bank.
		/// </summary>
		private void setEdgeMaterialToBut()
		{
			if(isAllMaterialsEquals()){
				selEdgeMat.setMaterial(m_matEdge[0], m_matTypeEdge[0]==1, m_matTypeEdge[0]==2);
			}else{
				selEdgeMat.setMultiMaterial(isAllMaterialsInBank());
			}
		}
		
		/// <summary>
		/// Pushes the board's materials into the selectors, giving the edge selector the face and
		/// back materials for types 1 and 2. It then refreshes the edge material and the thickness.
		/// </summary>
		private void setMaterial()
		{
			selCoreMat.setMaterial(_board.materialCore);
			selFaceMat.setMaterial(_board.materialFace);
			selBackMat.setMaterial(_board.materialBack);
			selEdgeMat.setFaceMaterial(_board.materialFace);
			selEdgeMat.setBackMaterial(_board.materialBack);
			
			setEdgeMaterialToBut();
			setThickness();
		}
		
		/// <summary>
		/// Выставление у кромок границы толщины
		/// </summary>
		private bool setThicknessForEdgeArr(fo.Edges.IEdge[] edge)
		{
			// If any edge does not fit the thickness, the user is warned, every entry becomes a
			// copy of simp and true is returned. Otherwise each edge gets the thickness and false
			// is returned. A null array returns false.
			if (edge != null){
				for (int i = 0; i < edge.Length; i++){
					if (edge[i] != null && !edge[i].isSuitableForThickness(_thickness)){
						System.Windows.Forms.MessageBox.Show
							(this, foStrings.ClearAllEdges,
							foStrings.Attention, 
							System.Windows.Forms.MessageBoxButtons.OK, 
							System.Windows.Forms.MessageBoxIcon.Warning);
						for (int j = 0; j < edge.Length; j++){
							edge[j] = this.simp.Copy();
							edge[j].AttachedObj = this.simp.AttachedObj;
						}
						return true;
					}
				}
				for (int k = 0; k < edge.Length; k++)
					if (edge[k] != null)
						edge[k].setBoardThickness(_thickness);
			}
			return false;
		}
		
		/// <summary>
		/// Sets the thickness on the bank root, simp, the boardEdge snapshot and _curEdge. Only the
		/// _curEdge result is returned: true when it was reset to simple edges.
		/// </summary>
		private bool setThicknessForEdge()
		{
			if (_rootEdge != null)
				_rootEdge.setBoardThickness(_thickness);
			simp.setBoardThickness(_thickness);
			setThicknessForEdgeArr(this.boardEdge);
			return setThicknessForEdgeArr(this._curEdge);
		}
		
		/// <summary>
		/// Thickness comes from the materials, rounded to five decimals. Without a core material
		/// the field shows N/A and the board thickness is not set. Insert is disabled at zero
		/// thickness, and when edges had to be reset the tree selection is refreshed.
		/// </summary>
		private void setThickness()
		{
			_thickness = _board.ThicknessByMaterials;
			_thickness = Round.roundDouble(_thickness,5);
			bool haveCoreMat = _board.materialCore != null;
			if(!haveCoreMat){
				sizeT.Text = "N/A";
			}else{
				sizeT.Text = drarebex.util.Round.round(_thickness, 1);
				_board.setThickness(_thickness);
			}
			// Texture is unchecked and disabled when the board does not allow it.
			bool enableTexture = _board.isTextureAllowed();
			if(!enableTexture){
				chBoxTextureEnable.Checked = enableTexture;
			}
			chBoxTextureEnable.Enabled = enableTexture;
			chBoxTexEn_checkStateChanged(chBoxTextureEnable, EventArgs.Empty);
			butInsert.Enabled = _thickness != 0.0;
			if (_thickness != 0.0 && setThicknessForEdge())
				selectTreeViewItem();
		}
		
		private void setEditEnabled(System.Windows.Forms.TextBox edt, bool enabled)
		{
			edt.BackColor = (enabled ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.InactiveBorder);
			edt.Enabled = (enabled);
		}
		
		/// <summary>
		/// Warns for ERR_CODE 1, 2 and 3; other codes show nothing.
		/// </summary>
		private void showErrMessage()
		{
			switch(_board.ERR_CODE)
			{
				case 1:
					System.Windows.Forms.MessageBox.Show(this, foStrings.IDS_ERR_CONTOUR, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					break;
				case 2:
					System.Windows.Forms.MessageBox.Show(this, this.CREATE_FALSE, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					break;
				case 3:
					System.Windows.Forms.MessageBox.Show(this, this.ERROR3_MSG, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					break;
			}
		}
		/// <summary>
		/// Creates or applies the board. For a new board it writes the controls to the board,
		/// validates materials and builds it. It then either moves it to the source transform
		/// (InsertState 5) or prepares _edtInsert for placing (InsertState 1). In edit mode it
		/// rebuilds the object, and in multi-edit each other selected board.
		/// </summary>
		[Browsable(false)]
		private void butInsert_click(object source, System.EventArgs e)
		{
			if(!butInsert.Enabled)
				return;
			butInsert.Focus();
			if ( ! this._canInsert ) return;
			this._board.DrawCenterLine = chkDrawCenter.Checked;
			if (this._createnew){
				int[] id = new int[1];
				double[] p_target = new double[3];
				bCAD4.Tform tform = new bCAD4.Tform();
				string s = string.Empty;
				
				// A new board goes on this layer, which becomes current.
				bCAD4.bCAD.createLayer(layerName);
				bCAD4.bCAD.setLayer(layerName, true, true);
				this.toBoard();
				
				// A material error stops insertion. The overall-size warning only asks, and stops
				// on No.
				s = fo.BoardUtil.getMaterialErrorString(_board);
				if(!string.IsNullOrEmpty(s)){
					System.Windows.Forms.MessageBox.Show(this, s, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return;
				}
				s = fo.BoardUtil.getMaterialGabaritErrorString(_board);
				if(!string.IsNullOrEmpty(s)){
					if(System.Windows.Forms.MessageBox.Show(this, s, this.Text, 
					                                         System.Windows.Forms.MessageBoxButtons.YesNo,
					                                         System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
						return;
				}
				bCAD4.bCAD.setTformIdentity();
				double tt = _board.Thickness;
				this._board.ObjectColor = btnColor.ColorNumber;
				// Unless placing by source, bCAD.setTemp(true) is active only around this
				// createBase3D call.
				if(!this.chBoxByPlace.Checked || !chBoxByPlace.Enabled)
					bCAD4.bCAD.setTemp(true);
				id[0] = this._board.createBase3D(false, this._board.ObjectColor);
				bCAD4.bCAD.setTemp(false);
				// -1 means the board could not be built; the board's ERR_CODE picks the message.
				if (id[0] == -1){
					this.showErrMessage();
					return;
				}
				double[][] nurbs;
				if (this.chBoxByPlace.Checked && chBoxByPlace.Enabled){
					// Swapping dir and inv of the board's otf gives the transform applied to the
					// new object. The board is then committed, counted as one undo step, and the
					// form closes with InsertState 5.
					if (this._board.otf != null){
						tform.dir = this._board.otf.inv;
						tform.inv = this._board.otf.dir;
						bCAD4.bCAD.transform(id, null, false, tform);
						bCAD4.bCAD.fixState(0);
						_boardInserted = true;
						
						
						_undoSteps ++;
						_redoSteps = 0;
						InsertState = 5;
						DialogResult = System.Windows.Forms.DialogResult.OK;
						this.Close();
						return;
					}
					
					// Without otf, p_target is still all zeros, so the eight base points alternate
					// between the origin and a point tt above it.
					nurbs = new double[][]{
						new double[]{p_target[0], p_target[1], p_target[2]},
						new double[]{p_target[0], p_target[1], p_target[2]+tt},
						new double[]{p_target[0], p_target[1], p_target[2]},
						new double[]{p_target[0], p_target[1], p_target[2]+tt},
						new double[]{p_target[0], p_target[1], p_target[2]},
						new double[]{p_target[0], p_target[1], p_target[2]+tt},
						new double[]{p_target[0], p_target[1], p_target[2]},
						new double[]{p_target[0], p_target[1], p_target[2]+tt}
					};
				}else{
					// p_target starts at zero. The main plane takes the board's base point.
					// Horizontal rotates tform by -90 degrees about (1,0,0), and vertical by +90
					// degrees about (0,1,0), both at p_target.
					switch(_insPlane){
						case ByMainPlain: 
										drarebex.geom.Vectmatr.Vcopy(p_target,this._board.basePoints);
										break;
										
						case ByHorisontal:
										double[] y = new double[3] { 1.0, 0.0, 0.0 };
										tform.rotate(p_target, y, -1.5707963267948966);
										break;
										
						case ByVertical:
										double[] x = new double[3] { 0.0, 1.0, 0.0 };
										tform.rotate(p_target, x, 1.5707963267948966);
										break;
					}
					
					// With by-view checked, the view transform is combined into tform.
					if (this.chBoxByView.Checked && chBoxByView.Enabled){
						bCAD4.Tform viewTform = bCAD4.bCAD.getViewTform();
						tform.tformTform(tform, viewTform);
					}
					// The eight corners of the A x B x thickness box, starting at p_target.
					// Example: A=600, B=400, tt=16 at the origin gives (0,0,0), (600,0,0),
					// (600,400,0) and (0,400,0), then the same four at z=16.
					nurbs = new double[][]{
						new double[]{p_target[0], p_target[1], p_target[2]					 },
						new double[]{p_target[0]+_aSize, p_target[1], p_target[2]		 },
						new double[]{p_target[0]+_aSize, p_target[1]+_bSize, p_target[2] },
						new double[]{p_target[0], p_target[1]+_bSize, p_target[2]		 },
						new double[]{p_target[0], p_target[1], p_target[2]+tt			 },
						new double[]{p_target[0]+_aSize, p_target[1], p_target[2]+tt	 },
						new double[]{p_target[0]+_aSize, p_target[1]+_bSize, p_target[2]+tt},
						new double[]{p_target[0], p_target[1]+_bSize, p_target[2]+tt	 }
					};
				}
				// Sets up the interactive editor with those base points, the board's face
				// direction, and the built object from the temp buffer. The caller runs it after
				// the form closes with InsertState 1.
				this._edtInsert = new EditorInsertBoard(this._ctxt);
				this._edtInsert.UseOrtho = drarebex.util.editor.OrthoTypes.Ortho;
				this._edtInsert.BasePointsLayersList.LoadData(nurbs, 4, new drarebex.geom.g3D.CoordinateSystem());
				this._edtInsert.SetsDirectionFace = this._board.botNorm;
				this._edtInsert.KeepSet = false;
				this._edtInsert.SetsListCycled = false;
				bCAD4.bCAD.toTempBuf(id);
				this._edtInsert.ObjsID = id;
				this._edtInsert.Copy = true;
				this._edtInsert.CoordinateSystemUser = new drarebex.geom.g3D.TformExt(tform, true);
				InsertState = 1;
				DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
				return;
			}
			// Edit path: writes the controls to the board. The old object's id is taken from
			// _oldBoard when the board was built from a contour.
			this.toEditBoard();
			
			int objID = (this._oldBoard!= null ? this._oldBoard.ObjID : this._board.ObjID);
			string s1 = fo.BoardUtil.getMaterialErrorString(_board);
			if(!string.IsNullOrEmpty(s1)){
				System.Windows.Forms.MessageBox.Show(this, s1, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				return;
			}
			string s2 = fo.BoardUtil.getMaterialGabaritErrorString(_board);
			if(!string.IsNullOrEmpty(s2)){
				if(System.Windows.Forms.MessageBox.Show(this, s2, this.Text, 
				                                    System.Windows.Forms.MessageBoxButtons.YesNo,
				                                    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
					return;
			}
			
			this._board.ObjectColor = btnColor.ColorNumber;
			bCAD4.Tform g;
			int[] id_edit = new int[1];
			
			// With a profile-bank transform, the board is rebuilt at identity from its own contour
			// and moved afterwards. Otherwise createBase3D(true, ...) is used and no transform
			// follows.
			if (this.chBoxByPlace.Checked || this._fromProfContour){
				if (this.m_contTf != null){
					bCAD4.bCAD.setTformIdentity();
					this._board.setContour(this._board.getContour());
					id_edit[0] = this._board.createBase3D(false, this._board.ObjectColor);
					g = new bCAD4.Tform();
				}else{
					id_edit[0] = this._board.createBase3D(true, this._board.ObjectColor);
					g = null;
				}
			}else{
				id_edit[0] = this._board.createBase3D(true, this._board.ObjectColor);
				g = null;
			}
			if (id_edit[0] == -1){
				this.showErrMessage();
				return;
			}
			this.m_changeBoard = true;
			int parent;
			// The old object is deleted, and the rebuilt one is moved with m_contTf's dir and inv
			// swapped.
			if ((this.chBoxByPlace.Checked || this._fromProfContour) && g != null){
				g.dir = this.m_contTf.inv;
				g.inv = this.m_contTf.dir;
				bCAD4.bCAD.deleteObject(objID);
				bCAD4.bCAD.transform(id_edit, null, false, g);
				this._fromProfContour = false;
			}else if (this._fromContour && this._oldBoard != null){
				parent = bCAD4.bCAD.objectParent(this._oldBoard.ObjID);
				bCAD4.bCAD.transform(this._board.ObjID, null, false, this._oldBoard.otf);
				bCAD4.bCAD.deleteObject(this._oldBoard.ObjID);
				if (parent > 0){
					bCAD4.bCAD.linkToParent(parent, this._board.ObjID);
				}
				this._fromProfContour = false;
			}
			// A single board is committed here; multi-edit commits after the loop below.
			if (this.m_boardID == null || this.m_boardID.Count == 0){
				bCAD4.bCAD.fixState(0);
			}
			if (this.m_boardID != null && this.m_boardID.Count > 0){
				for (int i = 0; i < this.m_boardID.Count; i++){
					int boardID = this.m_boardID[i];
					// The current object was rebuilt above, so its id is skipped; an id for which
					// attachTo returns false is skipped too.
					if (boardID != objID && this._board.attachTo(boardID)){
						this._board.ObjectColor = btnColor.ColorNumber;
						if (this.chBoxByPlace.Checked && g != null){
							this._board.setContour(this._board.getContour());
							bCAD4.bCAD.deleteObject(boardID);
							id_edit[0] = this._board.createBase3D(false, this._board.ObjectColor);
							bCAD4.bCAD.transform(id_edit, null, false, g);
						}else{
							this._board.createBase3D(true, this._board.ObjectColor);
						}
					}
				}
				_undoSteps ++;
				_redoSteps = 0;
				
				bCAD4.bCAD.fixState(0);
				InsertState = 0;
				DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
				return;
			}
			
			// Single edit: the result becomes OK and the name is added to the drop-down list.
			// Close is not called; a modal form closes through its DialogResult.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			
			
			this.nameBoadEx.BeginUpdate();
			if (this.nameBoadEx.addString())
			{
				this.nameBoadEx.EndUpdate();
				return;
			}
			this.nameBoadEx.EndUpdate();
		}


		/// <summary>
		/// Reads and writes the ObjID of the current board.
		/// </summary>
		public int ObjID {
			get { return this._board.ObjID; }
			set { _board.ObjID = value; }
		}

		public bool BoardInserted {
			set { this._boardInserted = value; }
		}
		

		/// <summary>
		/// Writes the insertion plane and the board's save data to the INI file. Holes, milling and
		/// both sawcuts are removed for the write and restored afterwards. Returns -1 on an IO
		/// error; settings, favourites and code parameters are saved in either case.
		/// </summary>
		private int writeINI()
		{
			int rc = 0;
			try{
				SupportClass.File iwrite = 
					new SupportClass.File(baseDir.getINITdir()+iniFileName, 
				                                   (int)SupportClass.File.Mode.WRITE);
				iwrite.WriteInt(this._insPlane);
				fo.BoardHole[] holesOrg = this._board._holes;
				fo.FormMilling formOrg = this._board.formMilling;
				fo.StraightSawcut strOrg = this._board.straightSawcut;
				fo.StraightSawcut str1Org = this._board.straightSawcut1;
				// Detached only for getSaveData, so the stored data carries none of them.
				this._board._holes = null;
				this._board.formMilling = null;
				this._board.straightSawcut = null;
				this._board.straightSawcut1 = null;
				iwrite.WriteBytes(this._board.getSaveData());
				this._board._holes = holesOrg;
				this._board.formMilling = formOrg;
				this._board.straightSawcut = strOrg;
				this._board.straightSawcut1 = str1Org;
				iwrite.Close();
				nameBoadEx.saveDropDownData();
			}catch (System.IO.IOException){
				rc = -1;
			}
			
			BoardsSettings.Default.DeleteContourSourses = this.chBoxDeleteContourSourses.Checked;
			BoardsSettings.Default.FiguredBoardColor = btnColor.ColorNumber;
			BoardsSettings.Default.Save();
			
			if(_readBank){
				fo.material.ReadWriteMaterial.writeFavouriteData(_favoriteList);
			}
			// Code parameters are stored with the drawing (object -2) only when the code-parameter
			// button is visible.
			if(this.butCodeParam.Visible){
				IDataStream param = m_autoCodeParam.setParamToStream();
				bCAD4.bCAD.setObjectData(-2, drarebex.sys.StdGuids.AutoCodeParamGuid, 
					fo.FurUtil.getBytes(param));
			}
			return rc;
		}


		/// <summary>
		/// Puts the first board edge, or the simple edge when the board has none, on every contour
		/// segment. Example: SegmentCount 5 gives five slots that hold the same edge object.
		/// </summary>
		private void setEqualsEdgesForEachContSeg()
		{
			fo.Edge[] edge = _board.BoardEdges;
			if (edge == null)
				edge = new fo.Edge[]{simp.getEdge()};
			int segN = _board.SegmentCount;
			fo.Edge[] edgeNew = new fo.Edge[segN];
			for(int i=0; i<edgeNew.Length; i++ ){
				edgeNew[i] = edge[0];
			}
			this._board.setEdges(edgeNew);
		}



		/// <summary>
		/// Reads the saved insertion plane and board data for a new board, creating _board if
		/// needed. Any failure, including a missing file, falls back to BySource. Edges are then
		/// made the same for every segment, and the delete option and color are restored.
		/// </summary>
		private bool readForNewBoard()
		{
			bool ok = false;
			try{
				nameBoadEx.setDropDownData(baseDir.getUserDataDir()+ "BoardName.dat");
				SupportClass.File iread = new SupportClass.File(drarebex.sys.baseDir.getExistsINITFile(iniFileName), (int)SupportClass.File.Mode.READ);
				this._insPlane = iread.ReadInt();
				
				if(_board == null)
					this._board = new fo.FigBoard(this._ctxt);
				this._board.readData(iread.ReadBytes((int)(iread.Length - iread.Position)), false);
				iread.Close();
				ok = true;
			}catch (System.Exception){
				this._insPlane = FigBoardForm.BySource;
			}
			setEqualsEdgesForEachContSeg();
			
			chBoxDeleteContourSourses.Checked = BoardsSettings.Default.DeleteContourSourses;
			// A saved color outside 0..255 is reset to 0 and saved.
			if(BoardsSettings.Default.FiguredBoardColor<0 || BoardsSettings.Default.FiguredBoardColor>255){
				BoardsSettings.Default.FiguredBoardColor = 0;
				BoardsSettings.Default.Save();
			}
			btnColor.ColorNumber = BoardsSettings.Default.FiguredBoardColor;
			return ok;
		}
		
		private void editTA_leave(object source, System.EventArgs e)
		{
			// Parses the angle as an expression, rounds it to two decimals and stores it in
			// radians. Example: 22.5 becomes 22.5 * PI / 180, about 0.3927. A NaN from the parser
			// becomes a FormatException, so both failures block insertion and return focus to the
			// field.
			string expr = this.editTA.Text;
			
			try{
				drarebex.ui.ArithmeticParser math = new drarebex.ui.ArithmeticParser();
				double angle = math.Parse(expr);
				if (!System.Double.IsNaN(angle)){
					double angleRound = drarebex.util.Round.roundDouble(angle, 2);
					this._textureAngle = angleRound * System.Math.PI / 180.0;
					this.editTA.Text = drarebex.util.Round.round(angleRound, 2);
					this._canInsert = true;
				}else throw new System.FormatException(math.Error);
			}catch (System.FormatException){
				this._canInsert = false;
				ActiveControl = this.editTA;
				editTA.SelectAll();
				this.errorProvider.SetError(
					this.editTA, foStrings.ID_TYPE_NUM);
				
			}
		}
		
		/// <summary>
		/// Builds board edges from _curEdge with their names and with copies of each segment's
		/// material and type. It needs _curEdge, m_matEdge and m_matTypeEdge to have equal length,
		/// and does nothing without an edge bank.
		/// </summary>
		private void setEdgesToBoard()
		{
			if (_rootEdge == null)
				return;
			
			fo.Edge[] edges = new fo.Edge[_curEdge.Length];
			for (int i = 0; i < _curEdge.Length; i++){
				edges[i] = _curEdge[i].getEdge();
				edges[i].name = (_curEdge[i].Name);
				edges[i]._material = (fo.FurUtil.getMaterialCopy(m_matEdge[i]));
				edges[i].material_type = (m_matTypeEdge[i]);
			}
			this._board.setEdges(edges);
		}
		
		/// <summary>
		/// Edit variant of setEdgesToBoard. After a contour change, every segment gets the
		/// new-contour edge, material and type with no rotation. Otherwise rotation comes from
		/// chBoxRotate, or from the board's own edge i when the box is indeterminate. The board
		/// must therefore have at least as many edges as _curEdge.
		/// </summary>
		private void setEdgesModificatedToBoard()
		{
			if (_rootEdge == null)
				return;
			fo.Edge[] edges = new fo.Edge[_curEdge.Length];
			fo.Edge[] tail = _board.BoardEdges;
			for (int i = 0; i < _curEdge.Length; i++){
				if(_fromNewContour){
					_curEdge[i].Rotated = false;
					if(this._fromNewContourEdge!=null){
						edges[i] = _fromNewContourEdge.getEdge();
						edges[i].name = _fromNewContourEdge.Name;
					}else{
						edges[i] = simp.getEdge();
						edges[i].name = simp.Name;
					}
					edges[i]._material = _fromNewContourEdgeMat;
					edges[i].material_type = _fromNewContourMatTypeEdge;
				}else{
					if(chBoxRotate.CheckState == CheckState.Indeterminate)
						_curEdge[i].Rotated = tail[i].rotate;
					else
						_curEdge[i].Rotated = chBoxRotate.Checked;
					edges[i] = _curEdge[i].getEdge();
					edges[i].name = _curEdge[i].Name;
					edges[i]._material = (fo.FurUtil.getMaterialCopy(m_matEdge[i]));
					edges[i].material_type = (m_matTypeEdge[i]);
				}
			}
			this._board.setEdges(edges);
		}
		
		/// <summary>
		/// Copies the form to the board for a new board. It takes the insertion plane from the
		/// checked control and replays the tree selection into _curEdge. It then writes the edges,
		/// name, code, comment, texture angle and sizes. Any exception returns false.
		/// </summary>
		public virtual bool toBoard()
		{
			if (chBoxByPlace.Checked){
				this._insPlane = FigBoardForm.BySource;
			}else if (butInsPlast.Checked){
				this._insPlane = FigBoardForm.ByMainPlain;
			}else if (butInsHor.Checked){
				this._insPlane = FigBoardForm.ByHorisontal;
			}else if (butInsVert.Checked){
				this._insPlane = FigBoardForm.ByVertical;
			}
			bool flag = true;
			try{
				// Replays the current tree selection so _curEdge matches it; with no selection
				// nothing changes.
				this.tVEdgeType_afterSelect(this.tVEdgeType, new TreeViewEventArgs(this.tVEdgeType.SelectedNode));
				this.setEdgesToBoard();
				this._board.setName(nameBoadEx.Text);
				this._board.Code = edtCode.Text;
				this._board.Comment = edtComment.Text;
				if(chBoxTextureEnable.Checked && chBoxTextureEnable.Enabled){
					if(butHorizTex.Checked){
						this._board.TextureAngle = 0.0;
					}else if(butVertTex.Checked){
						this._board.TextureAngle = fo.BoardObject.TEXTURECROSS;
					}else{
						this._board.TextureAngle = _textureAngle;
					}
					// Если размер В больше размера А и текстура включена
					// выставляем замеренное направление в ортогональное
					if(_bSize > _aSize){
						// Example: with A=600 and B=800, butHorizTex gives 0, which is stored as
						// TEXTURECROSS, and butVertTex gives TEXTURECROSS, stored as 0. Custom
						// angles are left as entered.
						if(this._board.TextureAngle == 0.0){
							this._board.TextureAngle = fo.BoardObject.TEXTURECROSS;
						}else if(this._board.TextureAngle == fo.BoardObject.TEXTURECROSS){
							this._board.TextureAngle = 0.0;
						}							
					}
				}else{
					// Texture off or not allowed: the board gets no texture direction.
					this._board.TextureAngle = fo.BoardObject.TEXTURENONE;
				}
				this._board.setSizeA(this._aSize);
				this._board.setSizeB(this._bSize);
				flag = true;
			}catch (System.Exception){
				flag = false;
			}
			return flag;
		}
		
		/// <summary>
		/// Edit variant of toBoard. There is no by-source plane and no tree replay, edges go
		/// through setEdgesModificatedToBoard, and holes and form milling are updated for the new
		/// edges. Only a FormatException returns false.
		/// </summary>
		public virtual bool toEditBoard()
		{
			if (butInsPlast.Checked){
				this._insPlane = FigBoardForm.ByMainPlain;
			}else if (butInsHor.Checked){
				this._insPlane = FigBoardForm.ByHorisontal;
			}else if (butInsVert.Checked){
				this._insPlane = FigBoardForm.ByVertical;
			}
			bool flag = true;
			try{
				setEdgesModificatedToBoard();
				this._board.setName(nameBoadEx.Text);
				this._board.Code = edtCode.Text;
				this._board.Comment = edtComment.Text;
				if(chBoxTextureEnable.Checked && chBoxTextureEnable.Enabled){
					if(butHorizTex.Checked){
						this._board.TextureAngle = 0.0;
					}else if(butVertTex.Checked){
						this._board.TextureAngle = fo.BoardObject.TEXTURECROSS;
					}else{
						this._board.TextureAngle = _textureAngle;
					}
					// Если размер В больше размера А и текстура включена
					// выставляем замеренное направление в ортогональное
					if(_bSize > _aSize){
						if(this._board.TextureAngle == 0.0){
							this._board.TextureAngle = fo.BoardObject.TEXTURECROSS;
						}else if(this._board.TextureAngle == fo.BoardObject.TEXTURECROSS){
							this._board.TextureAngle = 0.0;
						}							
					}
				}else{
					this._board.TextureAngle = fo.BoardObject.TEXTURENONE;
				}
				this._board.setSizeA(this._aSize);
				this._board.setSizeB(this._bSize);
				this._board.updateHolesEdge(this._rootEdge);
				this._board.updateFormMillingEdge();
				flag = true;
			}catch (System.FormatException){
				flag = false;
			}
			return flag;
		}
		
		/// <summary>
		/// Compares the rotations of the board's own edges when it has any, otherwise those of
		/// _curEdge. One edge or none counts as equal.
		/// </summary>
		private bool isAllRotatedEqually()
		{
			if (this._board == null || this._board.BoardEdges == null){
				for (int i = 1; i < this._curEdge.Length; i++){
					if (this._curEdge[0].Rotated != this._curEdge[i].Rotated){
						return false;
					}
				}
			}else{
				fo.Edge[] ee = this._board.BoardEdges;
				for (int j = 1; j < ee.Length; j++){
					if (ee[0].rotate != ee[j].rotate){
						return false;
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// True when every entry of _curEdge equals the first; a single entry is always equal.
		/// </summary>
		private bool isAllEdgeEquals()
		{
			for (int i = 1; i < this._curEdge.Length; i++){
				if (!this._curEdge[0].isEqualsTo(this._curEdge[i]))
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Returns false as soon as a set material lacks bank data; null materials are ignored.
		/// </summary>
		private bool isAllMaterialsInBank()
		{
			for (int i = 0; i < m_matEdge.Length; i++)
			{
				if ((m_matEdge[i] != null) && (!m_matEdge[i].HaveBankData)){
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Compares each material and type with the first; a single segment is always equal.
		/// </summary>
		private bool isAllMaterialsEquals()
		{
			for (int i = 1; i < this.m_matEdge.Length; i++)
			{
				if (!fo.FurUtil.compareMaterial(m_matEdge[0], m_matEdge[i]) || this.m_matTypeEdge[0] != this.m_matTypeEdge[i]){
					return false;
				}
			}
			return true;
		}
		

		/// <summary>
		/// Установка на все кромки новой созданной плиты
		/// </summary>
		public bool setEdgeToNewBoardContour()
		{
			// A new contour gets one edge per segment, so per-edge settings cannot carry over.
			// Mixed edges or materials are confirmed first; any answer but Yes leaves everything
			// as is and returns false. A shared edge and a shared material are kept; otherwise the
			// simple edge, or type 4 with no material, is used. Ends with _fromNewContour set, so
			// edits apply these to every edge.
			fo.Edge[] edge = new fo.Edge[_board.SegmentCount];
			bool allEdgesEquals = isAllEdgeEquals();
			bool allMaterialsEquals = isAllMaterialsEquals();
			if( !allEdgesEquals || !allMaterialsEquals){
				string msg = foStrings.ClearAllEdgesAndMaterial;
				if(allEdgesEquals || allMaterialsEquals){
					if(allEdgesEquals && !allMaterialsEquals){
						msg = foStrings.ClearAllEdgesMaterial;
					}else{
						msg = foStrings.ClearAllEdges;
					}
				}
				System.Windows.Forms.DialogResult dr=
					System.Windows.Forms.MessageBox.Show(this, msg, 
					foStrings.Attention, 
					System.Windows.Forms.MessageBoxButtons.YesNo, 
					System.Windows.Forms.MessageBoxIcon.Question);
				if (dr != System.Windows.Forms.DialogResult.Yes) return false;
			}

			if(allEdgesEquals && allMaterialsEquals != false){
				this._fromNewContourEdge = _curEdge[0];
				this._fromNewContourMatTypeEdge = m_matTypeEdge[0];
				this._fromNewContourEdgeMat = m_matEdge[0];
			}else{
				if(allEdgesEquals){
					this._fromNewContourEdge = this._curEdge[0];
					this._fromNewContourMatTypeEdge = 4;
					this._fromNewContourEdgeMat = null;
				}else{
					if(allMaterialsEquals){
						this._fromNewContourEdge = this.simp.Copy();
						this._fromNewContourMatTypeEdge = m_matTypeEdge[0];
						this._fromNewContourEdgeMat = m_matEdge[0];
					}else{
						this._fromNewContourEdge = this.simp.Copy();
						this._fromNewContourMatTypeEdge = 4;
						this._fromNewContourEdgeMat = null;
					}
				}
			}
			
			// Each segment gets its own edge object from getEdge, and all share the chosen
			// material reference.
			for(int i = 0; i < edge.Length; i ++){
				edge[i] = _fromNewContourEdge.getEdge();
				edge[i]._material = _fromNewContourEdgeMat;
				edge[i].material_type = _fromNewContourMatTypeEdge;
			}
			this._board.setEdges(edge);
			
			//таким образом, все кромки установить в текст.бокса
			m_matEdge = new fo.Material[edge.Length];
			m_matTypeEdge = new int[edge.Length];
			for(int i = 0; i < edge.Length; i++){
				m_matEdge[i] = fo.FurUtil.getMaterialCopy(edge[i]._material);
				m_matTypeEdge[i] = edge[i].material_type;
			}
			// Shows the resulting shared material in the edge selector.
			setEdgeMaterialToBut();
			this._fromNewContour = true;
			return true;
		}
		
		/// <summary>
		/// Lists the edge's parameter names. Values are added only for an edge that is not a group.
		/// </summary>
		private void fillEdgeParameters(fo.Edges.IEdge edge)
		{
			lVParam.BeginUpdate();
			lVParam.Items.Clear();
			if (edge.ParametersCount > 0){
				string[] str = edge.ParametersName();
				for (int i = 0; i < str.Length; i++){
					lVParam.Items.Add(str[i]);
				}
				if (!edge.GroupEdge){
					double[] edgeParameters = edge.getParameters();
					for (int j = 0; j < edgeParameters.Length; j++){
						lVParam.Items[j].SubItems.Add(edgeParameters[j].ToString());
					}
				}
			}
			lVParam.EndUpdate();
		}
		
		/// <summary>
		/// The texture group's controls follow the option; the angle text box also needs butSetTA
		/// checked.
		/// </summary>
		private void chBoxTexEn_checkStateChanged(object source, System.EventArgs e)
		{
			bool enable = chBoxTextureEnable.Checked;
			for(int i = 0; i < grBoxText.Controls.Count; i ++){
				if(grBoxText.Controls[i] is TextBox){
					setEditEnabled((TextBox)grBoxText.Controls[i], enable && butSetTA.Checked);
				}else{
					grBoxText.Controls[i].Enabled = enable;
				}
			}
		}
		
		/// <summary>
		/// In create mode, by-source disables the plane and view choices and sets _insPlane to
		/// BySource. In edit mode nothing changes.
		/// </summary>
		private void chBoxByPlace_checkedChanged(object source, System.EventArgs e)
		{
			bool enabled = !chBoxByPlace.Checked;
			if ( ! this._createnew )
				return;
  			chBoxByView.Enabled = enabled;
  			butInsPlast.Enabled = enabled;
			butInsHor.Enabled = enabled;
			butInsVert.Enabled = enabled;
			if (!enabled) this._insPlane = FigBoardForm.BySource;
		}
		
		/// <summary>
		/// Makes the three texture buttons behave as a radio group: unchecking the checked one
		/// checks it again, and checking one unchecks the other two. The angle box is enabled only
		/// with butSetTA.
		/// </summary>
		private void butTexture_checkedChanged(object source, System.EventArgs e)
		{
			if(this._innerTextureChange)
				return;
			CheckBox chBox = source as CheckBox;
			if(chBox==null)
				return;
			if(!chBox.Checked){
				chBox.Checked = true;
				return;
			}
			this._innerTextureChange = true;
			if(chBox.Equals(this.butHorizTex)){
				butVertTex.Checked = false;
				butSetTA.Checked = false;
			}else if(chBox.Equals(this.butVertTex)){
				butHorizTex.Checked = false;
				butSetTA.Checked = false;
			}else{
				butVertTex.Checked = false;
				butHorizTex.Checked = false;
			}
			setEditEnabled(editTA, this.butSetTA.Checked);
			this._innerTextureChange = false;
		}
		
		/// <summary>
		/// Gives the three insertion-plane toggles the same radio behaviour on Click, then
		/// refreshes the face icon.
		/// </summary>
		private void butPlaceClick(object source, System.EventArgs e)
		{
			CheckBox chBox = source as CheckBox;
			if(chBox == null)
				return;
			if(!chBox.Checked)
				chBox.Checked = true;
			if(chBox.Equals(this.butInsPlast)){
				this.butInsVert.Checked = false;
				this.butInsHor.Checked = false;
			}else if(chBox.Equals(this.butInsHor)){
				butInsPlast.Checked = false;
				butInsVert.Checked = false;
			}else{
				butInsPlast.Checked = false;
				butInsHor.Checked = false;
			}
			
			ChangeNormImages(null, System.EventArgs.Empty);
		}
		
		/// <summary>
		/// Изменение иконки на кнопке в зависимости от типа плиты и плана вставки
		/// </summary>
		private void ChangeNormImages(object sender, System.EventArgs e)
		{
			// The icon depends on the plane and on botNorm, and edit mode uses the main-plane
			// pair. The toggle itself is always left unchecked.
			if(this.butInsPlast.Checked || _edited){
				btnChangeNorm.Image = _board.botNorm ? Properties.Resources.mainFront : Properties.Resources.mainBack;
			}else if(this.butInsHor.Checked){
				btnChangeNorm.Image = _board.botNorm ? Properties.Resources.HorizontalNormDown : Properties.Resources.HorizontalNormUp;
			}else{
				btnChangeNorm.Image = _board.botNorm ? Properties.Resources.VerticalNormLeft : Properties.Resources.VerticalNormRight;
			}
			btnChangeNorm.Checked = false;
		}
		/// <summary>
		/// Смена лицевой стороны
		/// </summary>
		private void butChangeNorm_click(object sender, EventArgs e)
		{
			// Flips which side is the face and updates the icon.
			_board.botNorm = !_board.botNorm;
			ChangeNormImages(sender, e);
		}
		
		/// <summary>
		/// Edits the group of the selected edge: a slot group in the groove editor (SEL_EDGE), any
		/// other group in the edge parameter editor (SET_ENDG_EDIT_PARAM). The dialog closes with
		/// OK so the tool shows that editor; the edge bank stays open for writing until it ends.
		/// </summary>
		private void butEdit_click(object source, System.EventArgs e)
		{
			fo.Edges.TreeNodeEdge node = this.tVEdgeType.SelectedNode as fo.Edges.TreeNodeEdge;
			if (node == null)
				return;
			// A selected child edge is edited through its parent group.
			this._editedNode = node.EdgeObject.GroupEdge ? node : (fo.Edges.TreeNodeEdge)node.Parent;
			fo.Edges.IEdge group = this._editedNode.EdgeObject;
			// Opens the bank for writing; on failure the user is told and Edit is disabled.
			// EndEditBase, CancelEditBase and OnEdgeParam close the session again.
			if (!this._rootEdge.startEditBase())
			{
				MessageBox.Show(foStrings.MSG_EDGES_Databank_Unable_Write, foStrings.ID_ERR_CAP, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.butEdit.Enabled = false;
				return;
			}
			if (group is fo.Edges.EdgeSlot)
			{
				this._editContForm = new fo.Edges.EditGrooveForm(this._ctxt);
				this._editContForm.setEdges((fo.Edges.EdgeSlot)group);
				this.InsertState = MainFormInsertState.SEL_EDGE;
			}
			else
			{
				// The editor gets the group's parameter names plus one name field at the end.
				string[] parNames = group.ParametersName();
				string[] names = new string[parNames.Length + 1];
				parNames.CopyTo(names, 0);
				names[parNames.Length] = foStrings.ID_NAMESTRING;
				this._editEdgeParamForm = new EditEdgeParamForm();
				this._editEdgeParamForm.setEdgeParamName(names, group.ParametersType());
				this._editEdgeParamForm.setEdgeParam(group, group.AllEdges);
				this._editEdgeParamForm.setHeader(this._editedNode.Text);
				this.InsertState = MainFormInsertState.SET_ENDG_EDIT_PARAM;
			}
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Before a material changes: the change goes ahead (cancel stays as raised).
		/// </summary>
		private void selMat_matBeforeChangeEvent(object sender, fo.ui.MatBeforeChangeEvent e)
		{
		}

		/// <summary>
		/// Asks the caller to pick a new contour (InsertState 6).
		/// </summary>
		private void butNewCon_click(object source, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			
			this.InsertState = 6;
			this.Close();
		}
		
		/// <summary>
		/// Parses size A as an expression and keeps it rounded to one decimal. Example: 1200.04
		/// becomes 1200.0. Zero, negative or unparsable input blocks insertion, keeps focus in the
		/// field and shows an error.
		/// </summary>
		private void sizeA_leave(object source, System.EventArgs e)
		{
			string expr = this.sizeA.Text;
			drarebex.ui.ArithmeticParser ap = new drarebex.ui.ArithmeticParser();
			double d = ap.Parse(expr);
			if (!double.IsNaN(d) && d>0.0){
				this._aSize = drarebex.util.Round.roundDouble(d, 1);
				_canInsert = true;
				this.sizeA.Text = drarebex.util.Round.round(_aSize, 1);
			}else{
				_canInsert = false;
				ActiveControl = this.sizeA;
				sizeA.SelectAll();
				string errMess = d > 0.0 ? ap.Error : foStrings.ID_VAL_HIGHER+"0.0";
				this.errorProvider.SetError(
					this.sizeA, errMess);
			}
		}
		
		/// <summary>
		/// Same as sizeA_leave, for size B.
		/// </summary>
		private void sizeB_leave(object source, System.EventArgs e)
		{
			string expr = this.sizeB.Text;
			drarebex.ui.ArithmeticParser ap = new drarebex.ui.ArithmeticParser();
			double d = ap.Parse(expr);
			if (!double.IsNaN(d) && d>0.0){
				this._bSize = drarebex.util.Round.roundDouble(d, 1);
				_canInsert = true;
				this.sizeB.Text = drarebex.util.Round.round(_bSize, 1);
			}else{
				_canInsert = false;
				ActiveControl = this.sizeB;
				sizeB.SelectAll();
				string errMess = d > 0.0 ? ap.Error : foStrings.ID_VAL_HIGHER+"0.0";
				this.errorProvider.SetError(
					this.sizeB, errMess);
			}
		}
		
		/// <summary>
		/// A non-group edge node copies that edge to every segment and keeps each segment's
		/// rotation. An edge that does not suit the thickness is refused, and the selection moves
		/// to its parent. Group nodes change nothing. Any other node, such as keep-current,
		/// restores _curEdge from boardEdge.
		/// </summary>
		private void tVEdgeType_afterSelect(object source, System.Windows.Forms.TreeViewEventArgs e)
		{
			this.setEdgeParameters(e.Node);
			bool rotated;
			if (e.Node is fo.Edges.TreeNodeEdge){
				// Ignored while selectTreeViewItem moves the selection.
				if(!this.changeNode)
					return;
				fo.Edges.IEdge edge = ((fo.Edges.TreeNodeEdge)e.Node).EdgeObject;
				if (!edge.GroupEdge){
					if (!edge.isSuitableForThickness(this._thickness)){
						System.Windows.Forms.MessageBox.Show(this, this.ERROR1_MSG, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						this.tVEdgeType.SelectedNode = e.Node.Parent;
						return;
					}
					for (int i = 0; i < this._curEdge.Length; i++){
						rotated = this._curEdge[i].Rotated;
						this._curEdge[i] = edge.Copy();
						this._curEdge[i].Rotated = rotated;
					}
				}
			}else if (e.Node != null){
				for (int j = 0; j < this._curEdge.Length; j++){
					rotated = this._curEdge[j].Rotated;
					this._curEdge[j] = this.boardEdge[j].Copy();
					this._curEdge[j].Rotated = rotated;
				}
			}
		}
		
		/// <summary>
		/// Applies the check box state to every segment on Click.
		/// </summary>
		private void chBoxRotate_checkedChanged(object source, System.EventArgs e)
		{
			bool enable = chBoxRotate.Checked;
			for(int i = 0; i < _curEdge.Length; i ++){
				this._curEdge[i].Rotated = (enable);
			}
		}
		public fo.Edges.EditGrooveForm EditContForm{get{return _editContForm;}}
		public EditEdgeParamForm EdgeParamForm{
			get{return this._editEdgeParamForm;}
		}
		/// <summary>
		/// Rebuilds the edge tree after the groove editor. Exceptions are swallowed, and the tree
		/// is expanded either way.
		/// </summary>
		public void OnUpdateEdges(fo.Edges.EditGrooveForm form)
		{
			this.tVEdgeType.BeginUpdate();
			try{
				this.UpdateEdges(form);
			}catch (System.Exception){
			}
			this.tVEdgeType.ExpandAll();
			this.tVEdgeType.EndUpdate();
		}
		/// <summary>
		/// Ends the bank edit session opened by butEdit_click.
		/// </summary>
		public void EndEditBase()
		{
			this._rootEdge.endEditBase();
		}
		public void CancelEditBase()
		{
			this._rootEdge.cancelEditBase();
		}
		
		/// <summary>
		/// Writes the parameter editor's edges into the edited group, replaces the group's child
		/// nodes with them and closes the bank edit session. A non-group node is replaced by its
		/// parent first.
		/// </summary>
		public void OnEdgeParam()
		{
			if (this._editedNode == null){
				this._editedNode = (fo.Edges.TreeNodeEdge)this.tVEdgeType.SelectedNode;
			}
			fo.Edges.IEdge edge = this._editedNode.EdgeObject;
			if (!edge.GroupEdge){
				this._editedNode = (fo.Edges.TreeNodeEdge) this._editedNode.Parent;
				edge = this._editedNode.EdgeObject;
			}
			fo.Edges.IEdge[] boardEdges = this._editEdgeParamForm.BoardEdges;
			edge.setEdges(boardEdges);
			this.tVEdgeType.BeginUpdate();
			TreeNode node = this._editedNode.FirstNode;
			while (node != null){
				node.Remove();
				node = this._editedNode.FirstNode;
			}
			try{
				for (int i = 0; i < boardEdges.Length; i++){
					this._editedNode.Nodes.Add(boardEdges[i].getEdgeTree(true));
				}
				this._editedNode.Expand();
			}catch (System.Exception tex){
				baseDir.traceErrorMessage(tex);
			}
			this.tVEdgeType.EndUpdate();
			this._rootEdge.endEditBase();
			this._editedNode.EnsureVisible();
		}

		/// <summary>
		/// Draws the board contour into the drawing in the current color, with the inverse of the
		/// board transform set. It then marks the new objects, commits, and sets the result to OK.
		/// </summary>
		private void butExpCont_click(object source, System.EventArgs e)
		{
			ContBase.Contour cont = _board.getBoardContour();
			bCAD4.Tform tform = this._board.getTform();
			drarebex.geom.g3D.TformExt.TformInvers(tform);
			bCAD4.bCAD.setTform(tform);
			int color = bCAD4.bCAD.getColor();
			List<int> id = cont.draw(this._ctxt,new double[]{0.0,0.0,0.0},color);
			
			if(id.Count > 0){
				bCAD4.bCAD.addToMarked(id, false);
			}
			bCAD4.bCAD.fixState(0);
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// A new core material changes the thickness, which rechecks the edges.
		/// </summary>
		private void selCoreMat_matChangeEvent(object source, System.EventArgs e)
		{
			this._board.materialCore = this.selCoreMat.getMaterial();
			this.setThickness();
		}

		private void selFaceMat_matChangeEvent(object source, System.EventArgs e)
		{
			this._board.materialFace = this.selFaceMat.getMaterial();
			this.selEdgeMat.setFaceMaterial(_board.materialFace);
			this.setThickness();
			// Edges of edge type 1 follow the new face material.
			for (int i = 0; i < m_matEdge.Length; i++){
				if (m_matTypeEdge[i] == 1){
					m_matEdge[i] = _board.materialFace;
				}
			}
			setEdgeMaterialToBut();
		}

		private void selBackMat_matChangeEvent(object source, System.EventArgs e)
		{
			this._board.materialBack = (this.selBackMat.getMaterial());
			this.selEdgeMat.setBackMaterial(_board.materialBack);
			this.setThickness();
			// Edges of edge type 2 follow the new back material.
			for (int i = 0; i < this.m_matEdge.Length; i++)
			{
				if (m_matTypeEdge[i] == 2)
				{
					m_matEdge[i] = this._board.materialBack;
				}
			}
			this.setEdgeMaterialToBut();
		}
		
		/// <summary>
		/// Applies one material to every segment: type 1 when the face entry is chosen, 2 for back,
		/// otherwise 0. The new-contour fields get the same values, so setEdgesModificatedToBoard
		/// uses them after a contour change.
		/// </summary>
		private void selEdgeMat_matChangeEvent(object source, System.EventArgs e)
		{
			fo.Material mat = this.selEdgeMat.getMaterial();
			int type = 0;
			
			if(this.selEdgeMat.FaceSelected){
				type = 1;
			}else if (this.selEdgeMat.BackSelected){
				type = 2;
			}
			
			for (int i = 0; i < this.m_matEdge.Length; i++)
			{
				m_matEdge[i] = mat;
				m_matTypeEdge[i] = type;
			}
			this._fromNewContourEdgeMat = mat;
			this._fromNewContourMatTypeEdge = type;
			setEdgeMaterialToBut();
		}
		private void edit_enter(object source, System.EventArgs e)
		{
			((TextBox)source).SelectAll();
		}
		
		/// <summary>
		/// событие возникающее при вызове формы
		/// </summary>
		/// <param name="e"></param>
		protected override void OnActivated(EventArgs e)
		{
			// Selects the edge node remembered before the first activation, and reloads name, code
			// and comment from the board. It also restores the favourites mode and empties the
			// name box's drop-down once, on its first activation.
			bool useFavorites = BoardsSettings.Default.FigBoardUseFavorites;
			chkFavorite.Checked = false; // для того чтобы вызвать обработчик
			if(_firstTime && _edgeNode != null){
				setSelectedNode(_edgeNode);
				if(tVEdgeType.Nodes.Count > 1 && tVEdgeType.Nodes[0] != null){
					tVEdgeType.Nodes[1].Expand();
					_edgeNode.EnsureVisible();
				}
			}
			_firstTime = false;
			_edgeNode = null;
			
			if(_board!=null){
				nameBoadEx.Text = string.Copy(_board.Name);
				nameBoadEx.SelectedText = "";
				edtCode.Text = _board.Code;
				edtComment.Text = _board.Comment;
			}
			chkFavorite.Image = useFavorites ? Properties.Resources.Favorites_x16 : Properties.Resources.NoFavorites_x16;
			
			if(nameBoadEx.firsTime){
				nameBoadEx.emptyDropDown();
				nameBoadEx.firsTime = false;
			}
			
			nameBoadEx.UseTextChanged = chkFavorite.Checked = useFavorites;
			nameBoadEx.IsActivated();
			this.nameBoadEx.Visible = true;
		}
		
		// Деактивация формы
		private void OnDeactivate(object sender, System.EventArgs e)
		{
			// Writes name, code and comment back to the board whenever the form is deactivated.
			if(_board!=null){
				this.nameBoadEx.UpdateItems();
				this._board.Name = nameBoadEx.Text;
				this._board.Code = edtCode.Text;
				this._board.Comment = edtComment.Text;
			}
		}
		
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// On OK, unless InsertState is 10, the board gets the control values and the INI is
			// written while ObjID is -1; ObjID is restored afterwards. Source contours are
			// unmarked, and deleted if a board was inserted or changed and the option is set. The
			// state is then committed.
			if (this.DialogResult == System.Windows.Forms.DialogResult.OK && InsertState != 10){
				int objID = _board.ObjID;
				_board.ObjID = -1;
				this.toBoard();
				// сохраняем данные об используемых материалах
				this.writeINI();
				_board.ObjID = objID;
				bCAD4.bCAD.objectUnMark(_sourceContourObjets);
				if( _boardInserted || this.m_changeBoard){
					if(this.chBoxDeleteContourSourses.Checked){
						this.RemoveContourSoucesObject();
					}
				}
				bCAD4.bCAD.fixState(0);
			}
			base.OnFormClosing(e);
			
			// The favourites mode is saved on every close.
			BoardsSettings.Default.FigBoardUseFavorites = chkFavorite.Checked;
			BoardsSettings.Default.Save();
		}
		
		private void butCodeParam_click(object source, System.EventArgs e)
		{
			ConstCodePartForm form = new ConstCodePartForm();
			form.setPrefixFileName(baseDir.getUserDataDir()+ "AutoNumPref.dat");
			form.setAutoCodeParam(m_autoCodeParam);
			fo.util.Utils.setModalFormLocation(form,this);
			form.ShowDialog(this);
			// The button's own DialogResult is Cancel; resetting it to None keeps this form open
			// after the code-parameter dialog.
			DialogResult = System.Windows.Forms.DialogResult.None;
		}
		
		/// <summary>
		/// Fills the code with the prefix and the current index, then advances the index, wrapping
		/// to 1 after MaxCodeIndex. Example: firstIndex 99 with MaxCodeIndex 99 uses 99 and resets
		/// to 1. An unknown prefix type throws.
		/// </summary>
		private void butNextCode_click(object source, System.EventArgs e)
		{
			if(m_autoCodeParam == null)
				return;
			string strPrefix;
			if(m_autoCodeParam.codePrefixType == CodePrefixTypeEnum.Identical){
				strPrefix = m_autoCodeParam.prefixIdentical;
			}else if(m_autoCodeParam.codePrefixType == CodePrefixTypeEnum.SeparateByDetail){
				strPrefix = m_autoCodeParam.prefixFigBoard;
			}else
				throw new ApplicationException();
			this.edtCode.Text = strPrefix + 
				m_autoCodeParam.getStringCodeRepresentation(m_autoCodeParam.firstIndex);
			m_autoCodeParam.firstIndex++;
			if(m_autoCodeParam.MaxCodeIndex < m_autoCodeParam.firstIndex)
				m_autoCodeParam.firstIndex = 1;
		}
		
		private void OnFavoriteChanged(object sender, EventArgs e)
		{
			nameBoadEx.UseTextChanged = chkFavorite.Checked;
			chkFavorite.Image = chkFavorite.Checked ? Properties.Resources.Favorites_x16 : Properties.Resources.NoFavorites_x16;
		
			BoardsSettings.Default.FigBoardUseFavorites = chkFavorite.Checked;
			BoardsSettings.Default.Save();
		}

		/// <summary>
		/// Saves the short-names option and the window size on close.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			BoardsSettings.Default.FigBoardShortNames = chkShortNames.Checked;
			BoardsSettings.Default.FigBoardWidth = this.Width;
			BoardsSettings.Default.FigBoardHeight= this.Height;
			BoardsSettings.Default.Save();
			base.OnClosing(e);
		}

		/// <summary>
		/// Applies short names to all four selectors and swaps the button icon.
		/// </summary>
		private void OnShortNames(object sender, EventArgs e)
		{
			bool check = chkShortNames.Checked;
			this.selBackMat.ShortNames = check;
			this.selFaceMat.ShortNames = check;
			this.selCoreMat.ShortNames = check;
			this.selEdgeMat.ShortNames = check;
			chkShortNames.Image = check ? Properties.Resources.layout_x32 : Properties.Resources.layout_content_x32;
		}
		
		/// <summary>
		/// Escape closes the form with Abort and returns false; other keys go to the base class.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Abort;
				this.Close();
			}
			else return base.ProcessDialogKey(keyData);
			return false;
		}

		/// <summary>
		/// Setting the count also enables Undo only while it is above zero.
		/// </summary>
		public int UndoSteps {
			get { return _undoSteps; }
			set {
				_undoSteps = value;
				btnUndo.Enabled = _undoSteps>0;
			}
		}

		public int RedoSteps {
			get { return _redoSteps; }
			set {
				_redoSteps = value;
				btnRedo.Enabled = _redoSteps>0;
			}
		}

		/// <summary>
		/// Runs one plugin undo and moves one step from the undo count to the redo count.
		/// </summary>
		private void OnUndo(object sender, EventArgs e)
		{
			bCAD4.Editor curEditor = new bCAD4.Editor(_ctxt);
			curEditor.onPluginUndo();
			_undoSteps --;
			btnUndo.Enabled = _undoSteps>0;
			_redoSteps ++;
			btnRedo.Enabled = _redoSteps>0;
		}
		/// <summary>
		/// Runs one plugin redo and moves one step from the redo count back to the undo count.
		/// </summary>
		private void OnRedo(object sender, EventArgs e)
		{
			bCAD4.Editor curEditor = new bCAD4.Editor(_ctxt);
			curEditor.onPluginRedo();
			_redoSteps --;
			btnRedo.Enabled = _redoSteps > 0;
			_undoSteps ++;
			btnUndo.Enabled = _undoSteps > 0;
		}

		private void fromProfileBank(object sender, EventArgs e)
		{
			// The transform is taken before the contour changes. Cancel, no contour, no bounds or
			// No to clearing the edges leaves the board unchanged.
			bCAD4.Tform contTform = _board.getTformForBase3D(this._mulEdit);
			// The chosen contour's bounds become the new sizes; this form stays open.
			fo.ui.SelBoardContForm form = new fo.ui.SelBoardContForm();
			form.setContourTree();
			fo.util.Utils.setModalFormLocation(form,this);
			if(form.ShowDialog(this.ParentForm)==DialogResult.OK){
				ContBase.ContourTreeNode selNode = form.getSelectedNode();
				ContBase.Contour selCont = selNode.Data;
				if(selCont == null)
					return;
				
				double[]pmin = new double[3];
				double[]pmax = new double[3];
				// A contour without bounds is ignored.
				if(!selCont.getContourBound(pmin, pmax))
					return;
				
				// The old contour is put back if the user declines clearing the edges.
				ContBase.Contour oldCont = this._board.getContour();
				this._board.setContour(selCont);
				if(!this.setEdgeToNewBoardContour()){
					this._board.setContour(oldCont);
					this._board.setEdges(this._board.BoardEdges);
					return;
				}
				// _curEdge is rebuilt to the new contour's segment count, as m_matEdge was.
				this.setEdge(this._board.BoardEdges);
				
				// Sizes come from the bounding box. Example: bounds from (10,20) to (610,420) give
				// A = 600 and B = 400.
				double aSize = pmax[0]-pmin[0];
				double bSize = pmax[1]-pmin[1];
				this._aSize = aSize;
				this._bSize = bSize;
				this._board.setSizeA(aSize);
				this._board.setSizeB(bSize);
				this.sizeA.Text = drarebex.util.Round.round(_aSize,1);
				this.sizeB.Text = drarebex.util.Round.round(_bSize,1);
				this._fromNewContour = true;
				this._fromProfContour = true;
				// The old transform is stored only in multi-edit mode. butInsert_click then
				// rebuilds at identity and moves the board with it.
				if(this._mulEdit){
					this.m_contTf = this._board.otf = contTform;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer components when disposing.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#endregion
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FigBoardForm));
			this.selEdgeMat = new fo.ui.SelectMatCtrl(false);
			this.selBackMat = new fo.ui.SelectMatCtrl(true);
			this.selFaceMat = new fo.ui.SelectMatCtrl(true);
			this.selCoreMat = new fo.ui.SelectMatCtrl(true);
			this.FrameBox = new System.Windows.Forms.GroupBox();
			this.chkDrawCenter = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.sizeT = new System.Windows.Forms.TextBox();
			this.sizeB = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.sizeA = new System.Windows.Forms.TextBox();
			this.FrameImg = new System.Windows.Forms.PictureBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chBoxDeleteContourSourses = new System.Windows.Forms.CheckBox();
			this.chBoxByPlace = new System.Windows.Forms.CheckBox();
			this.chBoxByView = new System.Windows.Forms.CheckBox();
			this.btnChangeNorm = new System.Windows.Forms.CheckBox();
			this.butInsVert = new System.Windows.Forms.CheckBox();
			this.butInsHor = new System.Windows.Forms.CheckBox();
			this.butInsPlast = new System.Windows.Forms.CheckBox();
			this.chBoxTextureEnable = new System.Windows.Forms.CheckBox();
			this.grBoxText = new System.Windows.Forms.GroupBox();
			this.butSetTA = new System.Windows.Forms.CheckBox();
			this.butHorizTex = new System.Windows.Forms.CheckBox();
			this.butVertTex = new System.Windows.Forms.CheckBox();
			this.editTA = new System.Windows.Forms.TextBox();
			this.lblCoreMat = new System.Windows.Forms.Label();
			this.lblBackMat = new System.Windows.Forms.Label();
			this.lblFaceMat = new System.Windows.Forms.Label();
			this.tVEdgeType = new System.Windows.Forms.TreeView();
			this.lVParam = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.chBoxRotate = new System.Windows.Forms.CheckBox();
			this.butEdit = new System.Windows.Forms.Button();
			this.butNextCode = new System.Windows.Forms.Button();
			this.lblEdgeMat = new System.Windows.Forms.Label();
			this.edtCode = new System.Windows.Forms.TextBox();
			this.lblCode = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnColor = new bCAD_Controls.ColorNumberButton();
			this.butInsert = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.btnFromBank = new System.Windows.Forms.Button();
			this.btnRedo = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.chkShortNames = new System.Windows.Forms.CheckBox();
			this.chkFavorite = new System.Windows.Forms.CheckBox();
			this.butCodeParam = new System.Windows.Forms.Button();
			this.butExpCont = new System.Windows.Forms.Button();
			this.butNewCon = new System.Windows.Forms.Button();
			this.edtComment = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.nameBoadEx = new fo.ui.ComboBoxEx();
			this.picBoxPreview = new System.Windows.Forms.PictureBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.FrameBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FrameImg)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.grBoxText.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// selEdgeMat
			// 
			this.selEdgeMat.AccessibleDescription = null;
			this.selEdgeMat.AccessibleName = null;
			resources.ApplyResources(this.selEdgeMat, "selEdgeMat");
			this.selEdgeMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selEdgeMat, resources.GetString("selEdgeMat.Error"));
			this.selEdgeMat.FormCaption = "Выбор материала";
			this.errorProvider.SetIconAlignment(this.selEdgeMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selEdgeMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selEdgeMat, ((int)(resources.GetObject("selEdgeMat.IconPadding"))));
			this.selEdgeMat.MaterialType = 2;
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
			this.selEdgeMat.TextureAngle = 0D;
			this.toolTip.SetToolTip(this.selEdgeMat, resources.GetString("selEdgeMat.ToolTip"));
			this.selEdgeMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
			this.selEdgeMat.MatChangeEvent += new System.EventHandler(this.selEdgeMat_matChangeEvent);
			// 
			// selBackMat
			// 
			this.selBackMat.AccessibleDescription = null;
			this.selBackMat.AccessibleName = null;
			resources.ApplyResources(this.selBackMat, "selBackMat");
			this.selBackMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selBackMat, resources.GetString("selBackMat.Error"));
			this.selBackMat.FormCaption = "Выбор материала";
			this.errorProvider.SetIconAlignment(this.selBackMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selBackMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selBackMat, ((int)(resources.GetObject("selBackMat.IconPadding"))));
			this.selBackMat.MaterialType = 1;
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
			this.selBackMat.TextureAngle = 0D;
			this.toolTip.SetToolTip(this.selBackMat, resources.GetString("selBackMat.ToolTip"));
			this.selBackMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
			this.selBackMat.MatChangeEvent += new System.EventHandler(this.selBackMat_matChangeEvent);
			// 
			// selFaceMat
			// 
			this.selFaceMat.AccessibleDescription = null;
			this.selFaceMat.AccessibleName = null;
			resources.ApplyResources(this.selFaceMat, "selFaceMat");
			this.selFaceMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selFaceMat, resources.GetString("selFaceMat.Error"));
			this.selFaceMat.FormCaption = "Выбор материала";
			this.errorProvider.SetIconAlignment(this.selFaceMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selFaceMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selFaceMat, ((int)(resources.GetObject("selFaceMat.IconPadding"))));
			this.selFaceMat.MaterialType = 1;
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
			this.selFaceMat.TextureAngle = 0D;
			this.toolTip.SetToolTip(this.selFaceMat, resources.GetString("selFaceMat.ToolTip"));
			this.selFaceMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
			this.selFaceMat.MatChangeEvent += new System.EventHandler(this.selFaceMat_matChangeEvent);
			// 
			// selCoreMat
			// 
			this.selCoreMat.AccessibleDescription = null;
			this.selCoreMat.AccessibleName = null;
			resources.ApplyResources(this.selCoreMat, "selCoreMat");
			this.selCoreMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selCoreMat, resources.GetString("selCoreMat.Error"));
			this.selCoreMat.FormCaption = "Выбор материала";
			this.errorProvider.SetIconAlignment(this.selCoreMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selCoreMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selCoreMat, ((int)(resources.GetObject("selCoreMat.IconPadding"))));
			this.selCoreMat.MaterialType = 0;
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
			this.selCoreMat.TextureAngle = 0D;
			this.toolTip.SetToolTip(this.selCoreMat, resources.GetString("selCoreMat.ToolTip"));
			this.selCoreMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
			this.selCoreMat.MatChangeEvent += new System.EventHandler(this.selCoreMat_matChangeEvent);
			// 
			// FrameBox
			// 
			this.FrameBox.AccessibleDescription = null;
			this.FrameBox.AccessibleName = null;
			resources.ApplyResources(this.FrameBox, "FrameBox");
			this.FrameBox.BackgroundImage = null;
			this.FrameBox.Controls.Add(this.chkDrawCenter);
			this.FrameBox.Controls.Add(this.label3);
			this.FrameBox.Controls.Add(this.sizeT);
			this.FrameBox.Controls.Add(this.sizeB);
			this.FrameBox.Controls.Add(this.label2);
			this.FrameBox.Controls.Add(this.label1);
			this.FrameBox.Controls.Add(this.sizeA);
			this.FrameBox.Controls.Add(this.FrameImg);
			this.errorProvider.SetError(this.FrameBox, resources.GetString("FrameBox.Error"));
			this.FrameBox.Font = null;
			this.errorProvider.SetIconAlignment(this.FrameBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("FrameBox.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.FrameBox, ((int)(resources.GetObject("FrameBox.IconPadding"))));
			this.FrameBox.Name = "FrameBox";
			this.FrameBox.TabStop = false;
			this.toolTip.SetToolTip(this.FrameBox, resources.GetString("FrameBox.ToolTip"));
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
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.errorProvider.SetError(this.label3, resources.GetString("label3.Error"));
			this.errorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
			this.label3.Name = "label3";
			this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// sizeT
			// 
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
			// sizeB
			// 
			this.sizeB.AccessibleDescription = null;
			this.sizeB.AccessibleName = null;
			resources.ApplyResources(this.sizeB, "sizeB");
			this.sizeB.BackgroundImage = null;
			this.errorProvider.SetError(this.sizeB, resources.GetString("sizeB.Error"));
			this.sizeB.Font = null;
			this.sizeB.ForeColor = System.Drawing.SystemColors.WindowText;
			this.errorProvider.SetIconAlignment(this.sizeB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("sizeB.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.sizeB, ((int)(resources.GetObject("sizeB.IconPadding"))));
			this.sizeB.Name = "sizeB";
			this.toolTip.SetToolTip(this.sizeB, resources.GetString("sizeB.ToolTip"));
			this.sizeB.Leave += new System.EventHandler(this.sizeB_leave);
			this.sizeB.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
			this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
			this.label2.Name = "label2";
			this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
			this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
			this.label1.Name = "label1";
			this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// sizeA
			// 
			this.sizeA.AccessibleDescription = null;
			this.sizeA.AccessibleName = null;
			resources.ApplyResources(this.sizeA, "sizeA");
			this.sizeA.BackgroundImage = null;
			this.errorProvider.SetError(this.sizeA, resources.GetString("sizeA.Error"));
			this.sizeA.Font = null;
			this.sizeA.ForeColor = System.Drawing.SystemColors.WindowText;
			this.errorProvider.SetIconAlignment(this.sizeA, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("sizeA.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.sizeA, ((int)(resources.GetObject("sizeA.IconPadding"))));
			this.sizeA.Name = "sizeA";
			this.toolTip.SetToolTip(this.sizeA, resources.GetString("sizeA.ToolTip"));
			this.sizeA.Leave += new System.EventHandler(this.sizeA_leave);
			this.sizeA.Enter += new System.EventHandler(this.edit_enter);
			// 
			// FrameImg
			// 
			this.FrameImg.AccessibleDescription = null;
			this.FrameImg.AccessibleName = null;
			resources.ApplyResources(this.FrameImg, "FrameImg");
			this.FrameImg.BackgroundImage = null;
			this.errorProvider.SetError(this.FrameImg, resources.GetString("FrameImg.Error"));
			this.FrameImg.ErrorImage = null;
			this.FrameImg.Font = null;
			this.errorProvider.SetIconAlignment(this.FrameImg, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("FrameImg.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.FrameImg, ((int)(resources.GetObject("FrameImg.IconPadding"))));
			this.FrameImg.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.BoardSizeFigure;
			this.FrameImg.ImageLocation = null;
			this.FrameImg.InitialImage = null;
			this.FrameImg.Name = "FrameImg";
			this.FrameImg.TabStop = false;
			this.toolTip.SetToolTip(this.FrameImg, resources.GetString("FrameImg.ToolTip"));
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.chBoxDeleteContourSourses);
			this.groupBox2.Controls.Add(this.chBoxByPlace);
			this.groupBox2.Controls.Add(this.chBoxByView);
			this.groupBox2.Controls.Add(this.btnChangeNorm);
			this.groupBox2.Controls.Add(this.butInsVert);
			this.groupBox2.Controls.Add(this.butInsHor);
			this.groupBox2.Controls.Add(this.butInsPlast);
			this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
			this.groupBox2.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
			// 
			// chBoxDeleteContourSourses
			// 
			this.chBoxDeleteContourSourses.AccessibleDescription = null;
			this.chBoxDeleteContourSourses.AccessibleName = null;
			resources.ApplyResources(this.chBoxDeleteContourSourses, "chBoxDeleteContourSourses");
			this.chBoxDeleteContourSourses.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxDeleteContourSourses, resources.GetString("chBoxDeleteContourSourses.Error"));
			this.chBoxDeleteContourSourses.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxDeleteContourSourses, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxDeleteContourSourses.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxDeleteContourSourses, ((int)(resources.GetObject("chBoxDeleteContourSourses.IconPadding"))));
			this.chBoxDeleteContourSourses.Name = "chBoxDeleteContourSourses";
			this.toolTip.SetToolTip(this.chBoxDeleteContourSourses, resources.GetString("chBoxDeleteContourSourses.ToolTip"));
			this.chBoxDeleteContourSourses.UseVisualStyleBackColor = true;
			// 
			// chBoxByPlace
			// 
			this.chBoxByPlace.AccessibleDescription = null;
			this.chBoxByPlace.AccessibleName = null;
			resources.ApplyResources(this.chBoxByPlace, "chBoxByPlace");
			this.chBoxByPlace.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxByPlace, resources.GetString("chBoxByPlace.Error"));
			this.chBoxByPlace.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxByPlace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxByPlace.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxByPlace, ((int)(resources.GetObject("chBoxByPlace.IconPadding"))));
			this.chBoxByPlace.Name = "chBoxByPlace";
			this.toolTip.SetToolTip(this.chBoxByPlace, resources.GetString("chBoxByPlace.ToolTip"));
			this.chBoxByPlace.CheckedChanged += new System.EventHandler(this.chBoxByPlace_checkedChanged);
			// 
			// chBoxByView
			// 
			this.chBoxByView.AccessibleDescription = null;
			this.chBoxByView.AccessibleName = null;
			resources.ApplyResources(this.chBoxByView, "chBoxByView");
			this.chBoxByView.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxByView, resources.GetString("chBoxByView.Error"));
			this.chBoxByView.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxByView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxByView.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxByView, ((int)(resources.GetObject("chBoxByView.IconPadding"))));
			this.chBoxByView.Name = "chBoxByView";
			this.toolTip.SetToolTip(this.chBoxByView, resources.GetString("chBoxByView.ToolTip"));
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
			// butInsVert
			// 
			this.butInsVert.AccessibleDescription = null;
			this.butInsVert.AccessibleName = null;
			resources.ApplyResources(this.butInsVert, "butInsVert");
			this.butInsVert.BackgroundImage = null;
			this.errorProvider.SetError(this.butInsVert, resources.GetString("butInsVert.Error"));
			this.butInsVert.Font = null;
			this.errorProvider.SetIconAlignment(this.butInsVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butInsVert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butInsVert, ((int)(resources.GetObject("butInsVert.IconPadding"))));
			this.butInsVert.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.InsVert;
			this.butInsVert.Name = "butInsVert";
			this.toolTip.SetToolTip(this.butInsVert, resources.GetString("butInsVert.ToolTip"));
			this.butInsVert.Click += new System.EventHandler(this.butPlaceClick);
			this.butInsVert.CheckedChanged += new System.EventHandler(this.ChangeNormImages);
			// 
			// butInsHor
			// 
			this.butInsHor.AccessibleDescription = null;
			this.butInsHor.AccessibleName = null;
			resources.ApplyResources(this.butInsHor, "butInsHor");
			this.butInsHor.BackgroundImage = null;
			this.errorProvider.SetError(this.butInsHor, resources.GetString("butInsHor.Error"));
			this.butInsHor.Font = null;
			this.errorProvider.SetIconAlignment(this.butInsHor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butInsHor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butInsHor, ((int)(resources.GetObject("butInsHor.IconPadding"))));
			this.butInsHor.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.InsHor;
			this.butInsHor.Name = "butInsHor";
			this.toolTip.SetToolTip(this.butInsHor, resources.GetString("butInsHor.ToolTip"));
			this.butInsHor.Click += new System.EventHandler(this.butPlaceClick);
			this.butInsHor.CheckedChanged += new System.EventHandler(this.ChangeNormImages);
			// 
			// butInsPlast
			// 
			this.butInsPlast.AccessibleDescription = null;
			this.butInsPlast.AccessibleName = null;
			resources.ApplyResources(this.butInsPlast, "butInsPlast");
			this.butInsPlast.BackgroundImage = null;
			this.errorProvider.SetError(this.butInsPlast, resources.GetString("butInsPlast.Error"));
			this.butInsPlast.Font = null;
			this.errorProvider.SetIconAlignment(this.butInsPlast, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butInsPlast.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butInsPlast, ((int)(resources.GetObject("butInsPlast.IconPadding"))));
			this.butInsPlast.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.InsPlast;
			this.butInsPlast.Name = "butInsPlast";
			this.toolTip.SetToolTip(this.butInsPlast, resources.GetString("butInsPlast.ToolTip"));
			this.butInsPlast.Click += new System.EventHandler(this.butPlaceClick);
			this.butInsPlast.CheckedChanged += new System.EventHandler(this.ChangeNormImages);
			// 
			// chBoxTextureEnable
			// 
			this.chBoxTextureEnable.AccessibleDescription = null;
			this.chBoxTextureEnable.AccessibleName = null;
			resources.ApplyResources(this.chBoxTextureEnable, "chBoxTextureEnable");
			this.chBoxTextureEnable.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxTextureEnable, resources.GetString("chBoxTextureEnable.Error"));
			this.chBoxTextureEnable.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxTextureEnable, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxTextureEnable.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxTextureEnable, ((int)(resources.GetObject("chBoxTextureEnable.IconPadding"))));
			this.chBoxTextureEnable.Name = "chBoxTextureEnable";
			this.toolTip.SetToolTip(this.chBoxTextureEnable, resources.GetString("chBoxTextureEnable.ToolTip"));
			this.chBoxTextureEnable.CheckStateChanged += new System.EventHandler(this.chBoxTexEn_checkStateChanged);
			// 
			// grBoxText
			// 
			this.grBoxText.AccessibleDescription = null;
			this.grBoxText.AccessibleName = null;
			resources.ApplyResources(this.grBoxText, "grBoxText");
			this.grBoxText.BackgroundImage = null;
			this.grBoxText.Controls.Add(this.butSetTA);
			this.grBoxText.Controls.Add(this.butHorizTex);
			this.grBoxText.Controls.Add(this.butVertTex);
			this.grBoxText.Controls.Add(this.editTA);
			this.errorProvider.SetError(this.grBoxText, resources.GetString("grBoxText.Error"));
			this.grBoxText.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxText, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxText.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxText, ((int)(resources.GetObject("grBoxText.IconPadding"))));
			this.grBoxText.Name = "grBoxText";
			this.grBoxText.TabStop = false;
			this.toolTip.SetToolTip(this.grBoxText, resources.GetString("grBoxText.ToolTip"));
			// 
			// butSetTA
			// 
			this.butSetTA.AccessibleDescription = null;
			this.butSetTA.AccessibleName = null;
			resources.ApplyResources(this.butSetTA, "butSetTA");
			this.butSetTA.BackgroundImage = null;
			this.errorProvider.SetError(this.butSetTA, resources.GetString("butSetTA.Error"));
			this.butSetTA.Font = null;
			this.errorProvider.SetIconAlignment(this.butSetTA, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSetTA.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butSetTA, ((int)(resources.GetObject("butSetTA.IconPadding"))));
			this.butSetTA.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureAngle;
			this.butSetTA.Name = "butSetTA";
			this.toolTip.SetToolTip(this.butSetTA, resources.GetString("butSetTA.ToolTip"));
			this.butSetTA.CheckedChanged += new System.EventHandler(this.butTexture_checkedChanged);
			// 
			// butHorizTex
			// 
			this.butHorizTex.AccessibleDescription = null;
			this.butHorizTex.AccessibleName = null;
			resources.ApplyResources(this.butHorizTex, "butHorizTex");
			this.butHorizTex.BackgroundImage = null;
			this.errorProvider.SetError(this.butHorizTex, resources.GetString("butHorizTex.Error"));
			this.butHorizTex.Font = null;
			this.errorProvider.SetIconAlignment(this.butHorizTex, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butHorizTex.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butHorizTex, ((int)(resources.GetObject("butHorizTex.IconPadding"))));
			this.butHorizTex.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureHorizontalFrame;
			this.butHorizTex.Name = "butHorizTex";
			this.toolTip.SetToolTip(this.butHorizTex, resources.GetString("butHorizTex.ToolTip"));
			this.butHorizTex.CheckedChanged += new System.EventHandler(this.butTexture_checkedChanged);
			// 
			// butVertTex
			// 
			this.butVertTex.AccessibleDescription = null;
			this.butVertTex.AccessibleName = null;
			resources.ApplyResources(this.butVertTex, "butVertTex");
			this.butVertTex.BackgroundImage = null;
			this.errorProvider.SetError(this.butVertTex, resources.GetString("butVertTex.Error"));
			this.butVertTex.Font = null;
			this.errorProvider.SetIconAlignment(this.butVertTex, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butVertTex.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butVertTex, ((int)(resources.GetObject("butVertTex.IconPadding"))));
			this.butVertTex.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureVeticalFrame;
			this.butVertTex.Name = "butVertTex";
			this.toolTip.SetToolTip(this.butVertTex, resources.GetString("butVertTex.ToolTip"));
			this.butVertTex.CheckedChanged += new System.EventHandler(this.butTexture_checkedChanged);
			// 
			// editTA
			// 
			this.editTA.AccessibleDescription = null;
			this.editTA.AccessibleName = null;
			resources.ApplyResources(this.editTA, "editTA");
			this.editTA.BackgroundImage = null;
			this.errorProvider.SetError(this.editTA, resources.GetString("editTA.Error"));
			this.editTA.Font = null;
			this.errorProvider.SetIconAlignment(this.editTA, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("editTA.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.editTA, ((int)(resources.GetObject("editTA.IconPadding"))));
			this.editTA.Name = "editTA";
			this.toolTip.SetToolTip(this.editTA, resources.GetString("editTA.ToolTip"));
			this.editTA.Leave += new System.EventHandler(this.editTA_leave);
			this.editTA.Enter += new System.EventHandler(this.edit_enter);
			// 
			// lblCoreMat
			// 
			this.lblCoreMat.AccessibleDescription = null;
			this.lblCoreMat.AccessibleName = null;
			resources.ApplyResources(this.lblCoreMat, "lblCoreMat");
			this.errorProvider.SetError(this.lblCoreMat, resources.GetString("lblCoreMat.Error"));
			this.lblCoreMat.Font = null;
			this.errorProvider.SetIconAlignment(this.lblCoreMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCoreMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblCoreMat, ((int)(resources.GetObject("lblCoreMat.IconPadding"))));
			this.lblCoreMat.Name = "lblCoreMat";
			this.toolTip.SetToolTip(this.lblCoreMat, resources.GetString("lblCoreMat.ToolTip"));
			// 
			// lblBackMat
			// 
			this.lblBackMat.AccessibleDescription = null;
			this.lblBackMat.AccessibleName = null;
			resources.ApplyResources(this.lblBackMat, "lblBackMat");
			this.errorProvider.SetError(this.lblBackMat, resources.GetString("lblBackMat.Error"));
			this.lblBackMat.Font = null;
			this.errorProvider.SetIconAlignment(this.lblBackMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBackMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblBackMat, ((int)(resources.GetObject("lblBackMat.IconPadding"))));
			this.lblBackMat.Name = "lblBackMat";
			this.toolTip.SetToolTip(this.lblBackMat, resources.GetString("lblBackMat.ToolTip"));
			// 
			// lblFaceMat
			// 
			this.lblFaceMat.AccessibleDescription = null;
			this.lblFaceMat.AccessibleName = null;
			resources.ApplyResources(this.lblFaceMat, "lblFaceMat");
			this.errorProvider.SetError(this.lblFaceMat, resources.GetString("lblFaceMat.Error"));
			this.lblFaceMat.Font = null;
			this.errorProvider.SetIconAlignment(this.lblFaceMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFaceMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblFaceMat, ((int)(resources.GetObject("lblFaceMat.IconPadding"))));
			this.lblFaceMat.Name = "lblFaceMat";
			this.toolTip.SetToolTip(this.lblFaceMat, resources.GetString("lblFaceMat.ToolTip"));
			// 
			// tVEdgeType
			// 
			this.tVEdgeType.AccessibleDescription = null;
			this.tVEdgeType.AccessibleName = null;
			resources.ApplyResources(this.tVEdgeType, "tVEdgeType");
			this.tVEdgeType.BackgroundImage = null;
			this.errorProvider.SetError(this.tVEdgeType, resources.GetString("tVEdgeType.Error"));
			this.tVEdgeType.Font = null;
			this.tVEdgeType.HideSelection = false;
			this.errorProvider.SetIconAlignment(this.tVEdgeType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tVEdgeType.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.tVEdgeType, ((int)(resources.GetObject("tVEdgeType.IconPadding"))));
			this.tVEdgeType.Name = "tVEdgeType";
			this.toolTip.SetToolTip(this.tVEdgeType, resources.GetString("tVEdgeType.ToolTip"));
			this.tVEdgeType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVEdgeType_afterSelect);
			// 
			// lVParam
			// 
			this.lVParam.AccessibleDescription = null;
			this.lVParam.AccessibleName = null;
			resources.ApplyResources(this.lVParam, "lVParam");
			this.lVParam.BackgroundImage = null;
			this.lVParam.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
			this.errorProvider.SetError(this.lVParam, resources.GetString("lVParam.Error"));
			this.lVParam.Font = null;
			this.lVParam.FullRowSelect = true;
			this.lVParam.GridLines = true;
			this.lVParam.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.errorProvider.SetIconAlignment(this.lVParam, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lVParam.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lVParam, ((int)(resources.GetObject("lVParam.IconPadding"))));
			this.lVParam.MultiSelect = false;
			this.lVParam.Name = "lVParam";
			this.toolTip.SetToolTip(this.lVParam, resources.GetString("lVParam.ToolTip"));
			this.lVParam.UseCompatibleStateImageBehavior = false;
			this.lVParam.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// columnHeader6
			// 
			resources.ApplyResources(this.columnHeader6, "columnHeader6");
			// 
			// chBoxRotate
			// 
			this.chBoxRotate.AccessibleDescription = null;
			this.chBoxRotate.AccessibleName = null;
			resources.ApplyResources(this.chBoxRotate, "chBoxRotate");
			this.chBoxRotate.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxRotate, resources.GetString("chBoxRotate.Error"));
			this.chBoxRotate.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxRotate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxRotate.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxRotate, ((int)(resources.GetObject("chBoxRotate.IconPadding"))));
			this.chBoxRotate.Name = "chBoxRotate";
			this.toolTip.SetToolTip(this.chBoxRotate, resources.GetString("chBoxRotate.ToolTip"));
			this.chBoxRotate.Click += new System.EventHandler(this.chBoxRotate_checkedChanged);
			// 
			// butEdit
			// 
			this.butEdit.AccessibleDescription = null;
			this.butEdit.AccessibleName = null;
			resources.ApplyResources(this.butEdit, "butEdit");
			this.butEdit.BackgroundImage = null;
			this.butEdit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.butEdit, resources.GetString("butEdit.Error"));
			this.butEdit.Font = null;
			this.errorProvider.SetIconAlignment(this.butEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butEdit.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butEdit, ((int)(resources.GetObject("butEdit.IconPadding"))));
			this.butEdit.Name = "butEdit";
			this.toolTip.SetToolTip(this.butEdit, resources.GetString("butEdit.ToolTip"));
			this.butEdit.Click += new System.EventHandler(this.butEdit_click);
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
			// lblEdgeMat
			// 
			this.lblEdgeMat.AccessibleDescription = null;
			this.lblEdgeMat.AccessibleName = null;
			resources.ApplyResources(this.lblEdgeMat, "lblEdgeMat");
			this.errorProvider.SetError(this.lblEdgeMat, resources.GetString("lblEdgeMat.Error"));
			this.lblEdgeMat.Font = null;
			this.errorProvider.SetIconAlignment(this.lblEdgeMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblEdgeMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblEdgeMat, ((int)(resources.GetObject("lblEdgeMat.IconPadding"))));
			this.lblEdgeMat.Name = "lblEdgeMat";
			this.toolTip.SetToolTip(this.lblEdgeMat, resources.GetString("lblEdgeMat.ToolTip"));
			// 
			// edtCode
			// 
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
			this.edtCode.Enter += new System.EventHandler(this.edit_enter);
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
			// lblName
			// 
			this.lblName.AccessibleDescription = null;
			this.lblName.AccessibleName = null;
			resources.ApplyResources(this.lblName, "lblName");
			this.errorProvider.SetError(this.lblName, resources.GetString("lblName.Error"));
			this.errorProvider.SetIconAlignment(this.lblName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblName, ((int)(resources.GetObject("lblName.IconPadding"))));
			this.lblName.Name = "lblName";
			this.toolTip.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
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
			// butInsert
			// 
			this.butInsert.AccessibleDescription = null;
			this.butInsert.AccessibleName = null;
			resources.ApplyResources(this.butInsert, "butInsert");
			this.butInsert.BackgroundImage = null;
			this.butInsert.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.butInsert, resources.GetString("butInsert.Error"));
			this.butInsert.Font = null;
			this.errorProvider.SetIconAlignment(this.butInsert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butInsert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butInsert, ((int)(resources.GetObject("butInsert.IconPadding"))));
			this.butInsert.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.Check_32x32;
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
			this.errorProvider.SetError(this.butCancel, resources.GetString("butCancel.Error"));
			this.butCancel.Font = null;
			this.errorProvider.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
			this.butCancel.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.butCancel.TabStop = false;
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			this.butCancel.Click += new System.EventHandler(this.butCancel_click);
			// 
			// btnFromBank
			// 
			this.btnFromBank.AccessibleDescription = null;
			this.btnFromBank.AccessibleName = null;
			resources.ApplyResources(this.btnFromBank, "btnFromBank");
			this.btnFromBank.BackgroundImage = null;
			this.errorProvider.SetError(this.btnFromBank, resources.GetString("btnFromBank.Error"));
			this.btnFromBank.Font = null;
			this.errorProvider.SetIconAlignment(this.btnFromBank, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnFromBank.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnFromBank, ((int)(resources.GetObject("btnFromBank.IconPadding"))));
			this.btnFromBank.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.ProfileBank_x32;
			this.btnFromBank.Name = "btnFromBank";
			this.btnFromBank.TabStop = false;
			this.toolTip.SetToolTip(this.btnFromBank, resources.GetString("btnFromBank.ToolTip"));
			this.btnFromBank.Click += new System.EventHandler(this.fromProfileBank);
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
			// butCodeParam
			// 
			this.butCodeParam.AccessibleDescription = null;
			this.butCodeParam.AccessibleName = null;
			resources.ApplyResources(this.butCodeParam, "butCodeParam");
			this.butCodeParam.BackgroundImage = null;
			this.butCodeParam.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.butCodeParam, resources.GetString("butCodeParam.Error"));
			this.butCodeParam.Font = null;
			this.errorProvider.SetIconAlignment(this.butCodeParam, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCodeParam.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butCodeParam, ((int)(resources.GetObject("butCodeParam.IconPadding"))));
			this.butCodeParam.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.AutoCodeParam_x32;
			this.butCodeParam.Name = "butCodeParam";
			this.toolTip.SetToolTip(this.butCodeParam, resources.GetString("butCodeParam.ToolTip"));
			this.butCodeParam.Click += new System.EventHandler(this.butCodeParam_click);
			// 
			// butExpCont
			// 
			this.butExpCont.AccessibleDescription = null;
			this.butExpCont.AccessibleName = null;
			resources.ApplyResources(this.butExpCont, "butExpCont");
			this.butExpCont.BackgroundImage = null;
			this.butExpCont.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.butExpCont, resources.GetString("butExpCont.Error"));
			this.butExpCont.Font = null;
			this.errorProvider.SetIconAlignment(this.butExpCont, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butExpCont.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butExpCont, ((int)(resources.GetObject("butExpCont.IconPadding"))));
			this.butExpCont.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.ContourExport;
			this.butExpCont.Name = "butExpCont";
			this.butExpCont.TabStop = false;
			this.toolTip.SetToolTip(this.butExpCont, resources.GetString("butExpCont.ToolTip"));
			this.butExpCont.Click += new System.EventHandler(this.butExpCont_click);
			// 
			// butNewCon
			// 
			this.butNewCon.AccessibleDescription = null;
			this.butNewCon.AccessibleName = null;
			resources.ApplyResources(this.butNewCon, "butNewCon");
			this.butNewCon.BackgroundImage = null;
			this.errorProvider.SetError(this.butNewCon, resources.GetString("butNewCon.Error"));
			this.butNewCon.Font = null;
			this.errorProvider.SetIconAlignment(this.butNewCon, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butNewCon.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butNewCon, ((int)(resources.GetObject("butNewCon.IconPadding"))));
			this.butNewCon.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.ContourImport;
			this.butNewCon.Name = "butNewCon";
			this.butNewCon.TabStop = false;
			this.toolTip.SetToolTip(this.butNewCon, resources.GetString("butNewCon.ToolTip"));
			this.butNewCon.Click += new System.EventHandler(this.butNewCon_click);
			// 
			// edtComment
			// 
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
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.errorProvider.SetError(this.label4, resources.GetString("label4.Error"));
			this.label4.Font = null;
			this.errorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
			this.label4.Name = "label4";
			this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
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
            resources.GetString("nameBoadEx.Items13")});
			this.nameBoadEx.Name = "nameBoadEx";
			this.nameBoadEx.Sorted = true;
			this.toolTip.SetToolTip(this.nameBoadEx, resources.GetString("nameBoadEx.ToolTip"));
			// 
			// picBoxPreview
			// 
			this.picBoxPreview.AccessibleDescription = null;
			this.picBoxPreview.AccessibleName = null;
			resources.ApplyResources(this.picBoxPreview, "picBoxPreview");
			this.picBoxPreview.BackgroundImage = null;
			this.picBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errorProvider.SetError(this.picBoxPreview, resources.GetString("picBoxPreview.Error"));
			this.picBoxPreview.Font = null;
			this.errorProvider.SetIconAlignment(this.picBoxPreview, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBoxPreview.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.picBoxPreview, ((int)(resources.GetObject("picBoxPreview.IconPadding"))));
			this.picBoxPreview.ImageLocation = null;
			this.picBoxPreview.Name = "picBoxPreview";
			this.picBoxPreview.TabStop = false;
			this.toolTip.SetToolTip(this.picBoxPreview, resources.GetString("picBoxPreview.ToolTip"));
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// FigBoardForm
			// 
			this.AcceptButton = this.butInsert;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.btnFromBank);
			this.Controls.Add(this.btnRedo);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.edtComment);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.chkShortNames);
			this.Controls.Add(this.chkFavorite);
			this.Controls.Add(this.btnColor);
			this.Controls.Add(this.butCodeParam);
			this.Controls.Add(this.butExpCont);
			this.Controls.Add(this.butNewCon);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butInsert);
			this.Controls.Add(this.butNextCode);
			this.Controls.Add(this.selEdgeMat);
			this.Controls.Add(this.lblEdgeMat);
			this.Controls.Add(this.edtCode);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.nameBoadEx);
			this.Controls.Add(this.chBoxRotate);
			this.Controls.Add(this.butEdit);
			this.Controls.Add(this.lVParam);
			this.Controls.Add(this.picBoxPreview);
			this.Controls.Add(this.tVEdgeType);
			this.Controls.Add(this.selBackMat);
			this.Controls.Add(this.selFaceMat);
			this.Controls.Add(this.selCoreMat);
			this.Controls.Add(this.lblCoreMat);
			this.Controls.Add(this.lblBackMat);
			this.Controls.Add(this.lblFaceMat);
			this.Controls.Add(this.chBoxTextureEnable);
			this.Controls.Add(this.grBoxText);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.FrameBox);
			this.DoubleBuffered = true;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FigBoardForm";
			this.ShowIcon = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Deactivate += new System.EventHandler(this.OnDeactivate);
			this.FrameBox.ResumeLayout(false);
			this.FrameBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.FrameImg)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.grBoxText.ResumeLayout(false);
			this.grBoxText.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
	}
}

/*
 * Edits the machining elements of one flat board: rectangular holes, free-form holes, form
 * millings and two kinds of straight saw cuts. setBoard loads the board's elements into tVItems
 * under five group nodes. Selecting a node sets _mode to the node's type and shows the geometry or
 * edge control for that type over the current tab page. butSet stores the element being edited
 * into its group, matched by name. butInsert writes every element in the tree back onto the board
 * (and onto each other board in BoardsID), rebuilds the board in the drawing and closes the form.
 * An owned preview window mirrors the tree and keeps its size, position and visibility in
 * BoardHolesSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using bCAD_Controls;
using drarebex.sys;
using drarebex;
using drarebex.ui;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.BoardHoles
{
	using ContBase;
	using fo;
	using fo.Edges;
	using fo.ui;
	using fo.util;
	using fo.material;
	using Label = System.Windows.Forms.Label;
	using Properties;
	using bm;


	public partial class BoardHolesForm : Form
	{
		/// <summary>
		/// tSMode's two pages, tIGeom and tIEdge, serve as position anchors: init adds the editing
		/// controls to the form at the page's offset, not to the pages themselves.
		/// </summary>
		[System.Reflection.Obfuscation(Exclude = true)]
		internal TabControl		tSMode;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal TabPage		tIGeom;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal TabPage		tIEdge;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal Button			butInsert;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal Button			butExit;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal Button			butPreview;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal Button			butSet;
		/// <summary>
		/// Element tree: top-level nodes are groups with a null DataObject, and their children
		/// carry one element each in DataObject.
		/// </summary>
		[System.Reflection.Obfuscation(Exclude = true)]
		internal TreeView		tVItems;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal Button			butDelete;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal Button			butRename;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal Button			butSort;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal BreakLine		breakLine1;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal Label			lblName;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox		edtName;


		/// <summary>
		/// Tab indices of tSMode; every switch on tSMode.SelectedIndex throws ApplicationException
		/// for any other value.
		/// </summary>
		private const int       GEOM_PAGE      = 0;
		private const int       EDGE_PAGE      = 1;

		/// <summary>
		/// Indices into the tree's image list. Group nodes switch between COLLAPS_IMG and
		/// EXPAND_IMG in the expand and collapse handlers, and element nodes keep their type's
		/// icon.
		/// </summary>
		private const int       SMP_HOLE_IMG = 0;
		private const int       FIG_HOLE_IMG = 1;
		private const int       FM_IMG       = 2;
		private const int       SS_IMG       = 5;
		private const int       COLLAPS_IMG  = 3;
		private const int       EXPAND_IMG   = 4;

		/// <summary>
		/// Group captions and default-name stems: a new element's default name is its stem followed
		/// by "1".
		/// </summary>
		private static string   STR_FREE_HOLE_NAME_DEF = foStrings.ID_FREE_HOLE_NAME_DEF;
		private static string   STR_FM_NAME_DEF        = foStrings.ID_FM_NAME_DEF;
		private static string   STR_SS_NAME_DEF        = foStrings.ID_SLOT_NAME;
		private static string   STR_SS_1_NAME_DEF      = foStrings.ID_SLOT_1_NAME;
		private static string   ERROR_HOLE             = foStrings.IDS_ERR_HOLE_1;
		/// <summary>
		/// Shown by butSet when a straight saw cut of either kind has no GeomForm.
		/// </summary>
		private static string   ERR_EDGE_SS            = "Необходимо выбрать внешний вид паза";

		private static string   PICK_MSG               = foStrings.ID_SELEDIT_OBJ;

		/// <summary>
		/// Editor context handed to the edge controls and to _geomFmCtrl, and cast for the Editor
		/// used by undo and redo.
		/// </summary>
		private CyteRel.bCAD4.bCADEditor         _ctxt;
		/// <summary>
		/// BmNodeTypeEnum value of the selected tree node, set in tVItems_afterSelect; every switch
		/// that picks a control, working element or image reads it.
		/// </summary>
		public int              _mode;
		/// <summary>
		/// Geometry and edge controls, created in init and laid over the tab page at one point. The
		/// set methods and the tab switch show one per page and hide the rest.
		/// </summary>
		public HoleGeometryCtrl _geomCtrl      = null;
		public EdgeHoleCtrl     _edgeCtrl      = null;

		/// <summary>
		/// _geomFmCtrl edits both form millings and free-form holes; free-form holes use _edgeCtrl
		/// for their edges.
		/// </summary>
		public GeomFormMillingCtrl _geomFmCtrl = null;
		public EdgeContHoleCtrl    _edgeFmCtrl = null;

		/// <summary>
		/// The two saw cut kinds have separate geometry controls but share _edgeSSCtrl.
		/// </summary>
		public GeomStraightSawcutCtrl _geomSSCtrl = null;
        public GeomStraightSawcutCtrl_1 _geomSSCtrl_1 = null;
		public EdgeStraightSawcutCtrl _edgeSSCtrl = null;

		/// <summary>
		/// The board being edited, set by setBoard; most handlers read it, so setBoard must run
		/// before the form is used.
		/// </summary>
		private BoardObject     _board         = null;
		/// <summary>
		/// Working elements edited by the controls: _curHole for rectangular holes, m_curFFH for
		/// free-form holes, m_curFM for form millings, m_curSS and _curSS1 for the two saw cut
		/// kinds. butSet puts a new object built from them into the tree.
		/// </summary>
		private BoardHole       _curHole       = null;
		private BoardHole       m_curFFH       = null;
		private FormMilling     m_curFM        = null;

		private StraightSawcut m_curSS  = null;
        private StraightSawcut _curSS1 = null;

		/// <summary>
		/// Wrapper for the free-form hole or form milling handed to _geomFmCtrl; replaced each time
		/// one of those is selected.
		/// </summary>
		private IBoardMilling   _bmEdit        = null;
		private fo.material.MatTreeNode _tree  = null;

		/// <summary>
		/// Created on first use in OnPreview and set back to null in previewForm_dispose, so every
		/// user checks it for null.
		/// </summary>
		private BoardHolePreview m_previewForm = null;
		/// <summary>
		/// Contour tree from readContourTree; its FormMilling node is given to _geomFmCtrl in init.
		/// </summary>
		private ContourTreeNode  m_contTree    = null;

		private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
		private System.Windows.Forms.ToolTip toolTip;

		/// <summary>
		/// Stays null when reading edges fails; then init gives no edge data to the form milling
		/// and slot controls and setStraightSawcut cannot start a new saw cut.
		/// </summary>
		public RootEdge            _rootEdge = null;
		internal EditGrooveForm    _grooveForm = null;
		private ErrorProvider errorProvider;
		private CheckBox chBoxDeleteContourSourses;
		/// <summary>
		/// IDs of boards that receive the same elements at insert; replaced after insert by the IDs
		/// the rebuilt boards carry.
		/// </summary>
		private List<Int32>     _boardID;

		/// <summary>
		/// Contour set from outside the form. OnActivated hands it to _geomFmCtrl and clears it;
		/// while it is non-null, setFreeBoardHole and setFormMilling start new elements and
		/// tVItems_afterSelect keeps _curHole's name.
		/// </summary>
		public int[]       _contour = null;

		private Button btnRedo;
		private Button btnUndo;

		/// <summary>
		/// Reset to 0 by a successful insert.
		/// </summary>
		public int InsertState;

		/// <summary>
		/// Step counters behind btnUndo and btnRedo; each button is enabled while its counter is
		/// above zero.
		/// </summary>
		private int _undoSteps = 0;
		private int _redoSteps = 0;

		/// <summary>
		/// Outline of the board, read in setBoard and passed to _geomFmCtrl along with a new
		/// contour.
		/// </summary>
		private Contour _boardContour = null;


		/// <summary>
		/// InitializeComponent must come first, since init places the editing controls relative to
		/// tSMode and tIGeom.
		/// </summary>
		public BoardHolesForm(CyteRel.bCAD4.bCADEditor ctxt, bool useContour)
		{
			InitializeComponent();
			_ctxt = ctxt;
			init(useContour);
			_boardID = new List<int>();
		}

		/// <summary>
		/// Runs on each activation, including a return from the drawing with a picked contour:
		/// passes that contour on, restores the checkbox, re-marks the board and refreshes the
		/// preview.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated (e);
			// Taken before _contour is cleared just below.
			bool newContour = (_contour != null ? true : false);
			if (_contour != null && _geomFmCtrl != null)
			{
				_geomFmCtrl.edtSelecObjectNewContour(ref _contour, _boardContour);
				_contour = null;
			}
			chBoxDeleteContourSourses.Checked = BoardHolesSettings.Default.DeleteContourSourses;
			OnContour(null, EventArgs.Empty);

			// Marks the board in the drawing again; OnFormClosing removes all marks.
			bCAD.objectMark(_board.ObjID);

			if (m_previewForm != null)
			{
				m_previewForm.Visible = BoardHolesSettings.Default.PreviewShow;
			}

			if (newContour && BoardHolesSettings.Default.PreviewShow)
			{
				BoardHolesSettings.Default.PreviewShow = false;
				this.OnPreview(null, System.EventArgs.Empty);		
				BoardHolesSettings.Default.PreviewShow = true;
			}

			// With a null source OnPreview only refreshes the preview, and returns at once when
			// PreviewShow is off.
			OnPreview(null, EventArgs.Empty);		
		}


		/// <summary>
		/// The getter returns a new list holding the IDs, so changing it does not touch _boardID.
		/// The setter ignores null or empty lists and keeps the current IDs.
		/// </summary>
		public System.Collections.Generic.List<Int32> BoardsID
		{
			get
			{
				List<int> lstId = new List<int>();
				if (_boardID == null) return lstId;
				lstId.AddRange(_boardID);
				return lstId;
			}
			set
			{
				if (value == null || value.Count == 0) return;
				_boardID = value;
			}
		}

		/// <summary>
		/// The setters keep the undo and redo buttons' enabled state in step with the counters.
		/// </summary>
		public int UndoSteps
		{
			get
			{
				return _undoSteps;
			}
			set
			{
				_undoSteps = value;
				btnUndo.Enabled = (_undoSteps > 0);
			}
		}

		public int RedoSteps
		{
			get
			{
				return _redoSteps;
			}
			set
			{
				_redoSteps = value;
				btnRedo.Enabled = (_redoSteps > 0);
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// False when no edges were read, as well as when startEditBase fails.
		/// </summary>
		public bool StartEditBase()
		{
			bool returnResutl = _rootEdge != null && _rootEdge.startEditBase();
			return returnResutl;
		}

		/// <summary>
		/// WriteEdge, EndEditBase and CancelEditBase call _rootEdge directly, so they need
		/// StartEditBase to have returned true first.
		/// </summary>
		public void WriteEdge()
		{
			_rootEdge.write();
		}


		public void EndEditBase() { _rootEdge.endEditBase(); }
		public void CancelEditBase() { _rootEdge.cancelEditBase(); }

		/// <summary>
		/// setBoard passes _tree to the board's material update, so this should be called before
		/// setBoard.
		/// </summary>
		public virtual void setMaterialTree(MatTreeNode tree)
		{
			_tree = tree;
			_edgeCtrl.setMaterialTree(_tree);
			_edgeFmCtrl.setMaterialTree(_tree);
		}

		/// <summary>
		/// Rejects a null board or a BentBoard with ApplicationException. Otherwise it marks the
		/// board, sends its sizes to every geometry and edge control, rebuilds the tree and
		/// refreshes the preview.
		/// </summary>
		public virtual void setBoard(BoardObject board)
		{
			if (board == null)
			{
				throw new ApplicationException("board == null");
			}

			if (board is BentBoard)
			{
				throw new ApplicationException("board instance of BentBoard");
			}

			bCAD.objectMark(board.ObjID);

			_board = board;
			_boardContour = _board.getBoardContour();

			updateMaterials();

			double sizeA = _board.SizeA;
			double sizeB = _board.SizeB;
			// Edge controls get the thickness plus 5e-07; for example 16 becomes 16.0000005.
			double thick = _board.Thickness + 5e-07;


			_geomCtrl.setBoardParam(sizeA, sizeB);

			_geomFmCtrl.setBoardParam(sizeA, sizeB);
			_geomFmCtrl.setBoardTform(_board.getAbsTform());

			_geomSSCtrl.setBoardParam(sizeA, sizeB);
			_geomSSCtrl_1.setBoardParam(sizeA, sizeB);
			_edgeCtrl.setBoardParam(_board.FaceMaterial, _board.BackMaterial,
					thick);
			_edgeFmCtrl.setBoardParam(thick);
			_edgeSSCtrl.setBoardParam(thick);
			// Must precede setPreviewHoles, because the preview's element lists are read from the
			// tree, not from the board.
			setBoardMilling();
			setPreviewBoard();
			setPreviewHoles();
		}

		public EditGrooveForm GrooveForm
		{
			get
			{
				return _grooveForm;
			}
		}


		/// <summary>
		/// Edges come first because init hands _rootEdge to the edge controls right after reading.
		/// </summary>
		private void readData(bool useContour)
		{
			readEdges();
			readContourTree(useContour);
		}

		/// <summary>
		/// Saves the preview window's position and size and both saw cut settings. Returns without
		/// saving anything when no preview window exists.
		/// </summary>
		private void writeData()
		{
			if (m_previewForm == null)
				return;

			BoardHolesSettings.Default.FormPosX = m_previewForm.Location.X;
			BoardHolesSettings.Default.FormPosY = m_previewForm.Location.Y;
			BoardHolesSettings.Default.FormSizeW = m_previewForm.ClientSize.Width;
			BoardHolesSettings.Default.FormSizeH = m_previewForm.ClientSize.Height;
			GeomStraightSawcutCtrl.writeStraightSawcut(m_curSS);
			GeomStraightSawcutCtrl_1.writeStraightSawcut(_curSS1);

			BoardHolesSettings.Default.Save();
		}
		

		/// <summary>
		/// Reads edges and the contour tree, then builds the editing controls. Geometry controls
		/// sit at the geometry page's top-left in form coordinates, and edge controls 6 pixels
		/// lower. All start hidden until a tree node is selected.
		/// </summary>
		private void init(bool useContour)
		{
			readData(useContour);

			_board		= null;
			_curHole	= null;
			m_previewForm = null;


			Point pnt = tSMode.Location;
			pnt.X += tIGeom.Left;
			pnt.Y += tIGeom.Top;

			_geomCtrl	= new HoleGeometryCtrl();
			_edgeCtrl	= new EdgeHoleCtrl(this, _ctxt);

			// _board is still null here; the board reaches this control later through
			// setBoardParam and setBoardTform in setBoard.
			_geomFmCtrl = new GeomFormMillingCtrl(this, _board);
			_edgeFmCtrl = new EdgeContHoleCtrl(this, _ctxt);

			_geomSSCtrl		= new GeomStraightSawcutCtrl();
			_geomSSCtrl_1 = new GeomStraightSawcutCtrl_1();
			_edgeSSCtrl		= new EdgeStraightSawcutCtrl(this);

			_geomCtrl.Location		= pnt;
			_geomCtrl.Visible		= false;
			Controls.Add(_geomCtrl);

			_geomFmCtrl.Location	= pnt;
			_geomFmCtrl.Visible		= false;
			Controls.Add(_geomFmCtrl);

			_geomSSCtrl.Location = pnt;
			_geomSSCtrl.Visible = false;
			Controls.Add(_geomSSCtrl);

			_geomSSCtrl_1.Location = pnt;
			_geomSSCtrl_1.Visible = false;
			Controls.Add(_geomSSCtrl_1);

			pnt.Y				   += 6;
			_edgeCtrl.Location		= pnt;
			_edgeCtrl.Visible		= false;
			Controls.Add(_edgeCtrl);

			_edgeFmCtrl.Location	= pnt;
			_edgeFmCtrl.Visible		= false;
			Controls.Add(_edgeFmCtrl);

			_edgeSSCtrl.Location = pnt;
			_edgeSSCtrl.Visible = false;
			Controls.Add(_edgeSSCtrl);

			_geomFmCtrl.Context(_ctxt);

			_geomFmCtrl.contourTreeNode = m_contTree.getNode((int)ContourType.FormMilling);

			_geomFmCtrl.setUseContourTree(useContour);

			_edgeCtrl.setEdgeData(_rootEdge);

			// With no edges read, the form milling and slot edge controls get no edge data.
			if (_rootEdge == null)
				return;

			// The form milling edge type is found by the EdgeID of a new EdgeFormMilling, the slot
			// type by EdgeSlot's GUID.
			_edgeFmCtrl.setEdgeData((EdgeFormMilling)((EdgeBase)_rootEdge).find(((EdgeBase)(new EdgeFormMilling())).EdgeID));
			_edgeSSCtrl.setEdgeData((EdgeSlot)((EdgeBase)_rootEdge).find(EdgeSlot.EdgeSlotGuid));
		} // private void init(bool useContour)

		/// <summary>
		/// A failed read leaves _rootEdge unchanged, which is null on the first call from init.
		/// </summary>
		private void readEdges()
		{
			RootEdge tmpRootEdge = new RootEdge();

			tmpRootEdge.init();

			if (tmpRootEdge.read())
				_rootEdge = tmpRootEdge;
		} // private void readEdges()

		/// <summary>
		/// With readContour set, the tree is read from a "Profile" file in the data bank's material
		/// folder, named with the language string. Otherwise an empty tree with the same section
		/// and path keys is built.
		/// </summary>
		private void readContourTree(bool readContour)
		{
			if (readContour)
			{
				string fileName = baseDir.getDataBankDir() + "material\\Profile" +
									 Utils.getLangStr() + ".dat";
				
				m_contTree = ContUtil.readContourTree(fileName, "SECTION", "PATH",
														foStrings.ID_MILLING_PATH);
			}
			else
			{
				m_contTree = ContUtil.initContourTree("SECTION", "PATH",
										foStrings.ID_MILLING_PATH);
			}
		} // private void readContourTree(bool readContour)

		/// <summary>
		/// Starts from a new hole and, if it does not fit the board, replaces it with
		/// initBoardHole's default.
		/// </summary>
		private void getBoardHoleFromReg()
		{			
			_curHole = new BoardHole();
			correctCurHole();
		} // private void getBoardHoleFromReg()

		/// <summary>
		/// Fills a new saw cut from stored settings and the slot edge type. It needs _rootEdge,
		/// which setStraightSawcut checks before calling; getStraightSawcut1FromReg does the same
		/// for the second kind.
		/// </summary>
		private void getStraightSawcutFromReg()
		{
			m_curSS = new StraightSawcut();
			EdgeSlot tmp = new EdgeSlot();
			EdgeSlot _edgeslot = (EdgeSlot)_rootEdge.find(tmp.EdgeID);
			GeomStraightSawcutCtrl.readStraightSawcut(m_curSS, _edgeslot);
		}

		private void getStraightSawcut1FromReg()
		{
			_curSS1 = new StraightSawcut();
			EdgeSlot tmp = new EdgeSlot();
			EdgeSlot _edgeslot = (EdgeSlot)_rootEdge.find(tmp.EdgeID);
			GeomStraightSawcutCtrl_1.readStraightSawcut(_curSS1, _edgeslot);
		}


		/// <summary>
		/// Replaces the hole with the default when it reaches or passes the board's far side in
		/// either direction. For example, on a 600 x 400 board a hole at x 590 with width 20 ends
		/// at 610, which is at least 600, so it is reset.
		/// </summary>
		private void correctCurHole()
		{
			if (_curHole.m_xPos + _curHole.m_xSize >= _board.SizeA ||
				_curHole.m_yPos + _curHole.m_ySize >= _board.SizeB)
			{
				this.initBoardHole();
			}
		} // private void correctCurHole()

		/// <summary>
		/// Builds a default hole with a 20 mm margin on each side where the board is longer than
		/// 40, otherwise half the size at a quarter offset, truncated to whole numbers. For A = 600
		/// the width is (int)560.0000005 = 560 at x 20. For A = 30 the width is 15 at x (int)7.5 =
		/// 7.
		/// </summary>
		private void initBoardHole()
		{
			_curHole = new BoardHole();

			double sizeA = _board.SizeA + 5e-07;
			double sizeB = _board.SizeB + 5e-07;

			if (sizeA > 40.0)
			{
				_curHole.m_xSize = (int)(sizeA - 40.0);
				_curHole.m_xPos  = 20.0;
			}
			else
			{
				_curHole.m_xSize = (int)(sizeA * 0.5);
				_curHole.m_xPos  = (int)(sizeA * 0.25);
			}

			if (sizeB > 40.0)
			{
				_curHole.m_ySize = (int)(sizeB - 40.0);
				_curHole.m_yPos  = 20.0;
			}
			else
			{
				_curHole.m_ySize = (int)(sizeB * 0.5);
				_curHole.m_yPos  = (int)(sizeB * 0.25);
			}

			// Four edges, each taken from getEdge on one EdgeSimple.
			_curHole._edge = new Edge[4];

			EdgeSimple tmpEdgeSimple = new EdgeSimple();

			for (int i = 0; i < _curHole._edge.Length; i++)
			{
				_curHole._edge[i] = tmpEdgeSimple.getEdge();
			}
		} // private void initBoardHole()

		private void updateMaterials()
		{
			_board.updateMaterialsData(_tree, BoardUpdateMaterial.getInstanceForBoardHoleApp());
		} // private void updateMaterials()

		/// <summary>
		/// Gathers the drawing IDs behind the path contours of every form milling and free-form
		/// hole in the tree, as collected by addItems on each main contour. OnClearContours deletes
		/// what it returns.
		/// </summary>
		public System.Collections.Generic.List<Int32> usedContours()
		{
			System.Collections.Generic.List<Int32> lst = new System.Collections.Generic.List<Int32>();

			FormMilling[] fmArray = getFormMillingArray();

			if (fmArray != null && fmArray.Length > 0)
			{
				for (int i = 0; i < fmArray.Length; i++)
				{
					FormMilling fmObj = fmArray[i];
					Contour cont = fmObj.getFormMillingPathContour();
					ContPath contPath = cont.MainContour;

					contPath.addItems(lst);				
				}
			}

			BmTreeNode node = getNode((int)BmNodeTypeEnum.FreeFormHole);
			BoardHole[] pathArray = getBoardHolesArray(node);
			if (pathArray != null && pathArray.Length > 0)
			{				
				for (int i = 0; i < pathArray.Length; i++)
				{
					BoardHole boardHole = pathArray[i];
					Contour cont = boardHole.getHoleContour();
					ContPath contPath = cont.MainContour;

					contPath.addItems(lst);
				}
			}


			return lst;
		}

		/// <summary>
		/// Rebuilds the board in the drawing with its holes, millings and saw cuts (a simple board
		/// in place of the old one, a figured board at its old place), then deletes the source
		/// contours when asked. False when the board could not be built.
		/// </summary>
		private bool updateBoard()
		{
			// A SmpBoard or FigBoard is rebuilt with its own updateBoard. An id of zero or less
			// counts as failure, and then the source contours are kept.
			int id = _board is SmpBoard ? ((SmpBoard)_board).updateBoard(true, true) : ((FigBoard)_board).updateBoard(true);
			if (id <= 0)
				return false;
			OnClearContours();
			return true;
		}

		/// <summary>
		/// Deletes the source contours only while the checkbox is checked, and only after a
		/// successful rebuild.
		/// </summary>
		private void OnClearContours()
		{
			if (chBoxDeleteContourSourses.Checked == false) return;
			System.Collections.Generic.List<Int32> lst = usedContours();
			for (int i = 0; i < lst.Count; i++)
				bCAD.deleteObject(lst[i]);
		}

		private void setImageIndex(TreeNode node, int idx)
		{
			node.ImageIndex = idx;
			node.SelectedImageIndex = idx;
		} // private void setImageIndex(TreeNode node, int idx)

		/// <summary>
		/// Shows or hides every form owned by this one, the preview window among them.
		/// </summary>
		private void setOwnedVisible(bool val)
		{
			Form[] owned = OwnedForms;

			if (owned == null)
				return;

			for (int i = 0; i < owned.Length; i++)
				owned[i].Visible = val;
		} // private void setOwnedVisible(bool val)

		/// <summary>
		/// Looks only at top-level group nodes and returns the first whose NodeType matches, or
		/// null.
		/// </summary>
		private BmTreeNode getNode(int type)
		{
			int cnt = tVItems.GetNodeCount(false);
			for (int i = 0; i < cnt; i++)
			{
				BmTreeNode node = (BmTreeNode)tVItems.Nodes[i];

				if (node.NodeType == type)
				{
					return node;
				}
			}
			return null;
		} // private BmTreeNode getNode(int type)

		/// <summary>
		/// Returns the group's children's elements in tree order, or null (not an empty array) when
		/// the group is null or empty.
		/// </summary>
		private BoardHole[] getBoardHolesArray(BmTreeNode node)
		{
			if (node == null)
			{
				return null;
			}

			int count = node.GetNodeCount(false);
			if (count == 0)
			{
				return null;
			}

			node = (BmTreeNode)node.FirstNode;

			BoardHole[] holes = new BoardHole[count];

			for (int i = 0; i < holes.Length; i++)
			{
				holes[i] = (BoardHole)node.DataObject;
				node = (BmTreeNode)node.NextNode;
			}

			return holes;
		} // private BoardHole[] getBoardHolesArray(BmTreeNode node)

		/// <summary>
		/// Rectangular holes come before free-form holes. setSelectedInPreviewForm relies on this
		/// order when it offsets free-form indices by the first group's count. Returns null when
		/// both groups are empty.
		/// </summary>
		private BoardHole[] getBoardHolesArray()
		{
            List<BoardHole> holesLst = new List<BoardHole>();

			BmTreeNode node = getNode((int)BmNodeTypeEnum.BoardHole);
			BoardHole[] arrHoles = getBoardHolesArray(node);
			if (arrHoles != null && arrHoles.Length > 0)
				holesLst.AddRange(arrHoles);

			node = getNode((int)BmNodeTypeEnum.FreeFormHole);
			arrHoles = getBoardHolesArray(node);
			if (arrHoles != null && arrHoles.Length > 0)
				holesLst.AddRange(arrHoles);
			
			if (holesLst.Count == 0) return null;
			return holesLst.ToArray();
		} // private BoardHole[] getBoardHolesArray()

		/// <summary>
		/// Swaps MaterialType between 1 and 2 when it does not match BoardSide: type 2 with side 1
		/// becomes 1, and type 1 with side 2 becomes 2. Every other combination is left as it is.
		/// </summary>
		private void correctPlaneMaterialForFormMilling(FormMilling fm)
		{
			int rMaterialType = fm.MaterialType;
			int rSetSize      = fm.BoardSide;

			if(rMaterialType == 2 && rSetSize == 1)
			{
				fm.MaterialType = 1;
				return;
			}

			if(rMaterialType == 1 && rSetSize == 2)
			{
				fm.MaterialType = 2;
				return;
			}
		}

		/// <summary>
		/// Same walk as getBoardHolesArray, over the form milling group; null when the group is
		/// missing or empty.
		/// </summary>
		private FormMilling[] getFormMillingArray()
		{
			BmTreeNode node = getNode((int)BmNodeTypeEnum.FormMilling);

			if (node == null)
			{
				return null;
			}

			int count = node.GetNodeCount(false);

			if (count == 0)
			{
				return null;
			}

			node = (BmTreeNode)node.FirstNode;

			FormMilling[] milArray = new FormMilling[count];

			for (int i = 0; i < milArray.Length; i++)
			{
				milArray[i] = (FormMilling)node.DataObject;
				node = (BmTreeNode)node.NextNode;
			}

			return milArray;
		} // private FormMilling[] getFormMillingArray()

		/// <summary>
		/// Chains a new FormMilling per tree entry, built with the board thickness, through Next
		/// and corrects each one's material. Returns the head, or null when there are none.
		/// </summary>
		private FormMilling getFormMilling()
		{
			FormMilling[] arrFormMilling = getFormMillingArray();
			if(arrFormMilling == null) return null;
			
			FormMilling pFM = new FormMilling(arrFormMilling[0], false, _board.Thickness);
			FormMilling tmp = pFM;
			correctPlaneMaterialForFormMilling(tmp);

			for(int i=1; i<arrFormMilling.Length; i++)
			{
				tmp.Next             = new FormMilling(arrFormMilling[i], false, _board.Thickness);
				correctPlaneMaterialForFormMilling(tmp.Next);

				tmp = tmp.Next;
			}
			return pFM;
		} // private FormMilling getFormMilling()

		/// <summary>
		/// 정점직선으로질하기형상배렬를 얻는다.
		/// </summary>
		private List<StraightSawcut> StraightSawcutList(int mode)
		{
			// Returns an empty list rather than null, so butSort and the preview can use the
			// result directly.
			List<StraightSawcut> objs = new List<StraightSawcut>();
			BmTreeNode node = getNode(mode);

			if(node == null) return objs;

			int count = node.GetNodeCount(false);

			if(count == 0) return objs;

			node = (BmTreeNode)node.FirstNode;

			for(int i=0; i<count; i++)
			{
				StraightSawcut obj = (StraightSawcut)node.DataObject;

				objs.Add(obj);

				node = (BmTreeNode)node.NextNode;
			}
			return objs;
		}

		/// <summary>
		/// Chains new saw cuts through Next in tree order and returns the head, or null when the
		/// group is empty.
		/// </summary>
		private StraightSawcut getStraightSawcut(int mode)
		{
			List<StraightSawcut> objs = StraightSawcutList(mode);

			if (objs == null || objs.Count == 0) return null;

			StraightSawcut pSS = new StraightSawcut(objs[0], false);
			StraightSawcut tmp   = pSS;

			for(int i=1; i<objs.Count; i++)
			{
				tmp.Next = new StraightSawcut(objs[i], false);

				tmp      = tmp.Next;
			}
			return pSS;
		}

		/// <summary>
		/// Setting the name also renames _curHole when there is one.
		/// </summary>
		public string HoleName
		{
			get
			{
				return this.edtName.Text;
			}
			set
			{
				if (_curHole != null)
				{
					_curHole.m_name = value;
				}
				this.edtName.Text   = value;
			}
		}
		/// <summary>
		/// A null hole means a group node is selected, so the current working hole is kept (clipped
		/// to the board) or a new one is made. A non-null hole starts a fresh working hole from the
		/// selected element. Then the hole goes to both hole controls, and the page's hole control
		/// is shown in place of the form milling control.
		/// </summary>
		private void setBoardHole(BoardHole hole)
		{
			if (hole == null)
			{
				if (_curHole == null)
				{
					getBoardHoleFromReg();
				}
				else
				{
					correctCurHole();
				}

				// An empty name, as left by tVItems_afterSelect, is replaced with the default name
				// stem plus "1".
				if (String.IsNullOrEmpty(_curHole.m_name))
				{
					_curHole.m_name = foStrings.ID_HOLE_NAME_DEF + "1";
				}
			}
			else
			{
				_curHole = new BoardHole(hole);
			}

			edtName.Text = _curHole.m_name;
			_geomCtrl.setHole(_curHole);
			_edgeCtrl.setHole(_curHole);

			Control ctrl;
			Control other;

			// Only the current page's control is swapped here; tSMode_selectedIndexChanged handles
			// the other page when the tab changes.
			switch (tSMode.SelectedIndex)
			{
				case GEOM_PAGE:
					ctrl = _geomCtrl;
					other = _geomFmCtrl;
					break;
				case EDGE_PAGE:
					ctrl = _edgeCtrl;
					other = _edgeFmCtrl;
					break;
				default:
					throw new ApplicationException("Bad page number");
			}

			// When the control is already visible nothing is hidden, so a saw cut control left on
			// screen stays behind it.
			if (!ctrl.Visible)
			{
				ctrl.Show();
				ctrl.BringToFront();
				other.Hide();
			}
		}

		/// <summary>
		/// A new free-form hole is started for a group node or a pending contour. It takes
		/// _curHole's name when that has one, otherwise the default stem plus "1". Geometry goes
		/// through a BmFreeFormHole wrapper sized to the board, and edges through the rectangular
		/// hole edge control.
		/// </summary>
		private void setFreeBoardHole(BoardHole hole)
		{

			if ((hole == null) || (_contour != null))
			{
				m_curFFH = new BoardHole();

				if (_curHole == null || String.IsNullOrEmpty(_curHole.m_name))
				{
					m_curFFH.m_name = STR_FREE_HOLE_NAME_DEF + "1";
				}
				else
				{
					m_curFFH.m_name = _curHole.m_name;
				}
			}
			else
			{
				m_curFFH = new BoardHole(hole);
			}
			
			_bmEdit = new BmFreeFormHole(m_curFFH, _board.SizeA, _board.SizeB);
			
			edtName.Text = m_curFFH.m_name;

			_geomFmCtrl.setFormMilling(_bmEdit);
			_geomFmCtrl.setMillingHeader();
			

			_edgeCtrl.setHole(m_curFFH);

			Control   ctrlShow;
			// Three slots, but the edge page fills two, hence the null check on the third.
			Control[] ctrlHide = new Control[3];

			switch (tSMode.SelectedIndex)
			{
				case GEOM_PAGE:
                    ctrlHide[0] = _geomCtrl;
					ctrlHide[1] = _geomSSCtrl;
                    ctrlHide[2] = _geomSSCtrl_1;
					ctrlShow	= _geomFmCtrl;
					break;
				case EDGE_PAGE:
					ctrlHide[0] = _edgeFmCtrl;
					ctrlHide[1] = _edgeSSCtrl;
					ctrlShow	= _edgeCtrl;
					break;
				default:
					throw new ApplicationException("Bad page number");
			}

			if (!ctrlShow.Visible)
			{
				ctrlShow.Show();
				ctrlShow.BringToFront();
				ctrlHide[0].Hide();
				ctrlHide[1].Hide();

                if(ctrlHide[2] != null)
				{
                    ctrlHide[2].Hide();
				}
			}
		}


		/// <summary>
		/// For a group node or pending contour, an existing working milling is kept and only
		/// renamed; a new one is made only when none exists. Selecting an element builds a new
		/// working milling from it with the board thickness.
		/// </summary>
		private void setFormMilling(FormMilling fm)
		{
			if ((fm == null) || (_contour != null))
			{
				if (m_curFM == null)
				{
					m_curFM = new FormMilling();
				}

				if (_curHole == null || String.IsNullOrEmpty(_curHole.m_name))
				{
					m_curFM.Name = STR_FM_NAME_DEF + "1";
				}
				else
				{
					m_curFM.Name = _curHole.m_name;
				}
			}
			else
			{
				m_curFM = new FormMilling(fm, false, _board.Thickness);
			}
			_bmEdit = new BmFormMilling(m_curFM);

			edtName.Text = m_curFM.Name;

			_geomFmCtrl.setFormMilling(_bmEdit);
			_geomFmCtrl.setMillingHeader();

			_edgeFmCtrl.setFormMilling(m_curFM);

			Control   ctrlShow;
			Control[] ctrlHide = new Control[3];

			switch (tSMode.SelectedIndex)
			{
				case GEOM_PAGE:
                    ctrlHide[0] = _geomCtrl;
					ctrlHide[1] = _geomSSCtrl;
                    ctrlHide[2] = _geomSSCtrl_1;
					ctrlShow	= _geomFmCtrl;
					break;
				case EDGE_PAGE:
					ctrlHide[0] = _edgeCtrl;
					ctrlHide[1] = _edgeSSCtrl;
					ctrlShow	= _edgeFmCtrl;
					break;
				default:
					throw new ApplicationException("Bad page number");
			}

			if (!ctrlShow.Visible)
			{
				ctrlShow.Show();
				ctrlShow.BringToFront();
				ctrlHide[0].Hide();
				ctrlHide[1].Hide();
                if (ctrlHide[2] != null)
				{
                    ctrlHide[2].Hide();
				}
			}
		}
		
		/// <summary>
		/// 정점직선으로질하기쌍은 설정한다.
		/// </summary>
		public void setStraightSawcut(StraightSawcut ss)
		{
			// StraightSawcut mode works on m_curSS and _geomSSCtrl; any other mode uses _curSS1
			// and _geomSSCtrl_1. setControlState calls this for the two saw cut modes.
			if(_mode == (int)BmNodeTypeEnum.StraightSawcut)
			{
				if (ss == null)
				{
					if (m_curSS == null)
					{
						if (_rootEdge == null)
						{
							// Without edge data no new saw cut can be read, so it returns before
							// touching any control.
							return;
						}
						
						getStraightSawcutFromReg();
					}

					// The name is reset to the default even when the working saw cut is reused.
					m_curSS.Name = STR_SS_NAME_DEF + "1";
				}
				else
				{
					m_curSS = new StraightSawcut(ss, false);
				}

				edtName.Text = m_curSS.Name;
			}
			else
			{
				if (ss == null)
				{
					if (_curSS1 == null)
					{
						if (_rootEdge == null)
						{
							return;
						}
						
						getStraightSawcut1FromReg();
					}

					_curSS1.Name = STR_SS_1_NAME_DEF + "1";
				}
				else
				{
					_curSS1 = new StraightSawcut(ss, false);
				}

				edtName.Text = _curSS1.Name;
			}

			if(_mode == (int)BmNodeTypeEnum.StraightSawcut)
			{
				_geomSSCtrl.setStraightSawcut(m_curSS);
				_edgeSSCtrl.setStraightSawcut(m_curSS);
			}
			else
			{
				_geomSSCtrl_1.setStraightSawcut(_curSS1);
				_edgeSSCtrl.setStraightSawcut(_curSS1);
			}

			Control   ctrlShow;
			Control[] ctrlHide = new Control[3];

			switch (tSMode.SelectedIndex)
			{
				case GEOM_PAGE:
                    ctrlHide[0] = _geomCtrl;
					ctrlHide[1] = _geomFmCtrl;

					if(_mode == (int)BmNodeTypeEnum.StraightSawcut)
					{
						ctrlHide[2] = _geomSSCtrl_1;
						ctrlShow    = _geomSSCtrl;
					}
					else
					{
						ctrlHide[2] = _geomSSCtrl;
						ctrlShow    = _geomSSCtrl_1;
					}
					break;
				case EDGE_PAGE:
					ctrlHide[0] = _edgeCtrl;
					ctrlHide[1] = _edgeFmCtrl;
					ctrlShow	= _edgeSSCtrl;
					break;
				default:
					throw new ApplicationException("Bad page number");
			}

			if (!ctrlShow.Visible)
			{
				ctrlShow.Show();
				ctrlHide[0].Hide();
				ctrlHide[1].Hide();
				if(ctrlHide[2] != null)
				{
					ctrlHide[2].Hide();
				}
			}
			// Unlike the other set methods, this always brings the shown control to the front.
			ctrlShow.BringToFront();
		}

		/// <summary>
		/// Picks holes by ContourMode: false gives rectangular holes and true gives free-form
		/// holes. A null array gives an empty list.
		/// </summary>
		private List<BoardHole> getBoardHoles(BoardHole[] holes, Boolean contour)
		{			
			List<BoardHole> lstHoles = new List<BoardHole>();
			if (holes == null)
			{
				return lstHoles;
			}					
			
			for (int i = 0; i < holes.Length; i++)
			{
				if (holes[i].ContourMode == contour)
				{
					lstHoles.Add(holes[i]);
				}
			}
			
			return lstHoles;
		}

		/// <summary>
		/// Rebuilds the tree from the board in a fixed group order: rectangular holes, free-form
		/// holes, form millings, saw cuts, second saw cuts. Group nodes keep a null DataObject,
		/// which getRootTypeNode and setButtonState use to tell groups from elements.
		/// </summary>
		private void setBoardMilling()
		{
			tVItems.BeginUpdate();
			tVItems.Nodes.Clear();
			BmTreeNode nodeNormal = new BmTreeNode(foStrings.ID_HOLE_NAME_DEF.Trim());
			nodeNormal.NodeType = (int)BmNodeTypeEnum.BoardHole;
			this.setImageIndex(nodeNormal, COLLAPS_IMG);

			List <BoardHole> holes = getBoardHoles(_board._holes, false);
			if (holes != null)
			{
				for (int i = 0; i < holes.Count; i++)
				{
					BmTreeNode np = new BmTreeNode(holes[i].m_name);
					np.DataObject = holes[i];
					np.NodeType = (int)BmNodeTypeEnum.BoardHole;
					setImageIndex(np, SMP_HOLE_IMG);

					nodeNormal.Nodes.Add(np);
				}
			}
			tVItems.Nodes.Add(nodeNormal);
			nodeNormal.Expand();

			BmTreeNode nodeFHole = new BmTreeNode(STR_FREE_HOLE_NAME_DEF.Trim());
			nodeFHole.NodeType = (int)BmNodeTypeEnum.FreeFormHole;
			this.setImageIndex(nodeFHole, COLLAPS_IMG);

			holes = getBoardHoles(_board._holes, true);
			if (holes != null)
			{
				for (int i = 0; i < holes.Count; i++)
				{
					BmTreeNode np = new BmTreeNode(holes[i].m_name);
					np.DataObject = holes[i];
					np.NodeType = (int)BmNodeTypeEnum.FreeFormHole;
					setImageIndex(np, FIG_HOLE_IMG);

					nodeFHole.Nodes.Add(np);
				}
			}

			tVItems.Nodes.Add(nodeFHole);
			nodeFHole.Expand();

			BmTreeNode nodeFM = new BmTreeNode(STR_FM_NAME_DEF.Trim());
			nodeFM.NodeType = (int)BmNodeTypeEnum.FormMilling;
			this.setImageIndex(nodeFM, COLLAPS_IMG);

			// The board's form millings and saw cuts are linked lists through Next, walked to
			// their end.
			FormMilling fm = _board.formMilling;
			while (fm != null)
			{
				BmTreeNode np = new BmTreeNode(fm.Name);
				np.DataObject = fm;
				np.NodeType = (int)BmNodeTypeEnum.FormMilling;
				setImageIndex(np, FM_IMG);

				nodeFM.Nodes.Add(np);

				fm = fm.Next;
			}

			tVItems.Nodes.Add(nodeFM);
			nodeFM.Expand();

			//-----------정점직선질하기----------------
			BmTreeNode nodeSS0 = new BmTreeNode(STR_SS_NAME_DEF.Trim());
			nodeSS0.NodeType = (int)BmNodeTypeEnum.StraightSawcut;
			this.setImageIndex(nodeSS0, COLLAPS_IMG);

			StraightSawcut ss = _board.straightSawcut;
			while(ss != null)
			{
				BmTreeNode np = new BmTreeNode(ss.Name);
				np.DataObject = ss;
				np.NodeType = (int)BmNodeTypeEnum.StraightSawcut;
				setImageIndex(np, SS_IMG);

				nodeSS0.Nodes.Add(np);

				ss = ss.Next;
			}

			tVItems.Nodes.Add(nodeSS0);
			nodeSS0.Expand();

			//-----------정점직선질하기1----------------
			BmTreeNode nodeSS1 = new BmTreeNode(STR_SS_1_NAME_DEF.Trim());
			nodeSS1.NodeType = (int)BmNodeTypeEnum.StraightSawcut_1;
			this.setImageIndex(nodeSS1, COLLAPS_IMG);

			StraightSawcut ss1 = _board.straightSawcut1;
			while(ss1 != null)
			{
				BmTreeNode np = new BmTreeNode(ss1.Name);
				np.DataObject = ss1;
				np.NodeType = (int)BmNodeTypeEnum.StraightSawcut_1;
				setImageIndex(np, SS_IMG);

				nodeSS1.Nodes.Add(np);

				ss1 = ss1.Next;
			}

			tVItems.Nodes.Add(nodeSS1);
			nodeSS1.Expand();

			// Selecting the first group fires tVItems_afterSelect, which sets _mode to BoardHole
			// and shows the hole controls.
			tVItems.SelectedNode = tVItems.Nodes[0];
			tVItems.EndUpdate();
		}

		/// <summary>
		/// An element node maps to its parent group and a group node to itself.
		/// </summary>
		public BmTreeNode getRootTypeNode(BmTreeNode node)
		{
			if (node.DataObject != null)
			{
				return (BmTreeNode)node.Parent;
			}
			
			return node;
		} // public BmTreeNode getRootTypeNode(BmTreeNode node)

		/// <summary>
		/// First child whose text equals the name exactly, case-sensitive, or null. butSet uses it
		/// to choose between replacing and adding, and rename uses it to refuse duplicates.
		/// </summary>
		public BmTreeNode getBoardElemNode(BmTreeNode root, String name)
		{
			for (TreeNode node = root.FirstNode; node != null; node = node.NextNode)
			{
				if (node.Text.Equals(name))
					return (BmTreeNode)node;
			}

			return null;
		} // public BmTreeNode getBoardElemNode(BmTreeNode root, String name)

		/// <summary>
		/// Same name check as getBoardElemNode, starting from any node of the group.
		/// </summary>
		private bool isBoardElemExist(TreeNode node, String name)
		{
			node = getRootTypeNode((BmTreeNode)node);

			node = node.FirstNode;

			for (; node != null; node = node.NextNode)
			{
				if (node.Text.Equals(name))
					return true;
			}

			return false;
		} // private bool isBoardElemExist(TreeNode node, String name)

	    /// <summary>
	    /// Loads the selected node's element, or null for a group, into the matching working
	    /// element and controls, then updates the buttons.
	    /// </summary>
	    private void setControlState(BmTreeNode node)
		{
			switch (_mode)
			{
				case (int)BmNodeTypeEnum.FormMilling:
					setFormMilling((FormMilling)node.DataObject);
					break;
				case (int)BmNodeTypeEnum.BoardHole:
					setBoardHole((BoardHole)node.DataObject);
					break;
				case (int)BmNodeTypeEnum.FreeFormHole:
					setFreeBoardHole((BoardHole)node.DataObject);
					break;
				case (int)BmNodeTypeEnum.StraightSawcut:
					setStraightSawcut((StraightSawcut)node.DataObject);
					break;
				case (int)BmNodeTypeEnum.StraightSawcut_1:
					setStraightSawcut((StraightSawcut)node.DataObject);
					break;
			}
			setButtonState(node);
		} // private void setControlState(BmTreeNode node)

		/// <summary>
		/// Delete and rename need an element node; sort needs at least two elements in the group.
		/// For example, the only element of a group gives cnt 1: delete and rename on, sort off.
		/// </summary>
		private void setButtonState(BmTreeNode node)
		{
			int cnt;
			bool comm = node.DataObject == null;
			if (comm)
			{
				cnt = node.GetNodeCount(false);
			}
			else
			{
				cnt = node.Parent.GetNodeCount(false);
			}

			butDelete.Enabled = !comm && (cnt > 0);
			butRename.Enabled = !comm && (cnt > 0);

			butSort.Enabled = (cnt > 1);
		}


		/// <summary>
		/// Exceptions from the preview are caught and dropped, so a preview failure does not stop
		/// editing.
		/// </summary>
		private void setPreviewBoard()
		{
			if (m_previewForm == null)
				return;

			try
			{
				m_previewForm.setBoard(_board);
			}
			catch (System.Exception Ex)
			{
			}
		}

		/// <summary>
		/// A group node clears the hole selection with -1. A free-form hole's index is offset by
		/// the rectangular hole count: with 3 rectangular holes, the second free-form hole (Index
		/// 1) becomes 4.
		/// </summary>
		private void setSelectedInPreviewForm()
		{
			if (m_previewForm == null)
				return;

			TreeNode node = tVItems.SelectedNode;

			if (node.Parent == null)
			{
				m_previewForm.setHoleSelectedIndex(-1);
				return;
			}

			if (_mode == (int)BmNodeTypeEnum.BoardHole)
			{
				m_previewForm.setHoleSelectedIndex(node.Index);
			}
			else if (_mode == (int)BmNodeTypeEnum.FreeFormHole)
			{
				m_previewForm.setHoleSelectedIndex(
						tVItems.Nodes[0].GetNodeCount(false) + node.Index);
			}
			else if (_mode == (int)BmNodeTypeEnum.FormMilling)
			{
				m_previewForm.setFormMillingSelectedIndex(node.Index);
			}
			else if(_mode == (int)BmNodeTypeEnum.StraightSawcut)
			{
				m_previewForm.setStraightSawcutSelectedIndex(node.Index);
			}
			else if(_mode == (int)BmNodeTypeEnum.StraightSawcut_1)
			{
				m_previewForm.setStraightSawcut_1SelectedIndex(node.Index);
			}
		}

		/// <summary>
		/// Sends the preview the tree's current contents, which may differ from the board until
		/// insert.
		/// </summary>
		private void setPreviewHoles()
		{
			if (m_previewForm == null)
				return;

			try
			{
				m_previewForm.setHoles(getBoardHolesArray(),
						getFormMillingArray(),
						this.StraightSawcutList((int)BmNodeTypeEnum.StraightSawcut),
					   	this.StraightSawcutList((int)BmNodeTypeEnum.StraightSawcut_1));

				setSelectedInPreviewForm();
			}
			catch (System.Exception Ex)
			{
			}
		}
		
		/// <summary>
		/// Validates the first visible geometry control, in the order hole, form milling, saw cut,
		/// second saw cut. On failure it focuses that control and returns false; it returns true
		/// when none is visible.
		/// </summary>
		private bool geomCtrlLeave(bool showDialog)
		{
			if (_geomCtrl.Visible)
			{
				if (!_geomCtrl.leave())
				{
					_geomCtrl.Focus();
					return false;
				}
			}
			else if (_geomFmCtrl.Visible)
			{
				if (!_geomFmCtrl.leave())
				{
					_geomFmCtrl.Focus();
					return false;
				}
			}
			else if (_geomSSCtrl.Visible)
            {
				if (!_geomSSCtrl.leave())
				{
					_geomSSCtrl.Focus();
					return false;
				}
			}

            else if (_geomSSCtrl_1.Visible)
            {
                if (!_geomSSCtrl_1.leave())
                {
                    _geomSSCtrl_1.Focus();
                    return false;
                }
            }

			return true;
		}

		/// <summary>
		/// Free-form holes share the form milling geometry control; an unknown _mode throws
		/// InvalidEnumArgumentException.
		/// </summary>
		private Control getGeomPageControl()
		{
			switch (_mode)
			{
				case (int)BmNodeTypeEnum.FormMilling:
					return _geomFmCtrl;
				case (int)BmNodeTypeEnum.BoardHole:
					return _geomCtrl;
				case (int)BmNodeTypeEnum.FreeFormHole:
					return _geomFmCtrl;
				case (int)BmNodeTypeEnum.StraightSawcut:
					return _geomSSCtrl;
				case (int)BmNodeTypeEnum.StraightSawcut_1:
                    return _geomSSCtrl_1;
				default:
					throw new InvalidEnumArgumentException("_mode", _mode,
															typeof(BmNodeTypeEnum));
			}
		} // private Control getGeomPageControl()

		/// <summary>
		/// Free-form holes share the rectangular hole edge control, and both saw cut kinds share
		/// one edge control.
		/// </summary>
		private Control getEdgePageControl()
		{
			switch (_mode)
			{
				case (int)BmNodeTypeEnum.FormMilling:
					return _edgeFmCtrl;
				case (int)BmNodeTypeEnum.BoardHole:
					return _edgeCtrl;
				case (int)BmNodeTypeEnum.FreeFormHole:
					return _edgeCtrl;
				case (int)BmNodeTypeEnum.StraightSawcut:
					return _edgeSSCtrl;
				case (int)BmNodeTypeEnum.StraightSawcut_1:
					return _edgeSSCtrl;
				default:
					throw new InvalidEnumArgumentException("_mode", _mode,
															typeof(BmNodeTypeEnum));
			}
		} // private Control getEdgePageControl()


		/// <summary>
		/// Going to the edge page validates the geometry control and ignores the result; going back
		/// to the geometry page runs no check on the edge control.
		/// </summary>
		private void tSMode_selectedIndexChanged(Object source, EventArgs e)
		{
			Control ctrl = null;
			Control other = null;
			
			switch (tSMode.SelectedIndex)
			{
				case GEOM_PAGE:
					ctrl = getGeomPageControl();
					other = getEdgePageControl();
					break;
				case EDGE_PAGE:
					ctrl = getEdgePageControl();
					other = getGeomPageControl();
					this.geomCtrlLeave(false);// 위치이동 유지(메모리에만 반영한다)
					break;
				default:
					throw new ApplicationException("Bad page number");
			}

			ctrl.Show();
			ctrl.BringToFront();
			other.Hide();
		} // private void tSMode_selectedIndexChanged(Object source, EventArgs e)


		
		/// <summary>
		/// Checks the rectangular hole geometry when visible, copies every tree group onto the
		/// board and checks materials. Then it rebuilds this board and every other board in
		/// _boardID with the same elements, and closes on success.
		/// </summary>
		private void butInsert_click(Object source, EventArgs e)
		{
			if (_geomCtrl.Visible)
			{
				if (!_geomCtrl.leave())
				{
					_geomCtrl.Focus();
					return;
				}
			}

			// Kept in the static field so every other board rebuilt below gets the same color.
			FurnitureObject.clr3D = _board.ObjectColor;
			_board._holes   = getBoardHolesArray();
			_board.formMilling	      = getFormMilling();
			_board.straightSawcut     = getStraightSawcut((int)BmNodeTypeEnum.StraightSawcut);
			_board.straightSawcut1    = getStraightSawcut((int)BmNodeTypeEnum.StraightSawcut_1);

			System.String errStr = BoardUtil.getMaterialErrorString(_board);

			bool matSet = System.String.IsNullOrEmpty(errStr);

			// Missing materials only warn: OK goes on and Cancel stops. The size check below runs
			// only when the materials are set.
			if (!matSet)
			{
			errStr += Strings.msgContinue;

				if (MessageBox.Show(this, errStr, foStrings.IDS_ERROR,
						MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
							DialogResult.Cancel)
				{
					return;
				}
			}

			if (matSet)
			{
				errStr = BoardUtil.getMaterialGabaritErrorString(_board);

				if (!System.String.IsNullOrEmpty(errStr) && (MessageBox.Show(
						this, errStr, Text, MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.No))
				{
					return;
				}
			}

			//보드 갱신
			// Sets/Resets the cursor to a custom cursor.
			this.UseWaitCursor = true;
			bCAD.test0();
			// Remembered so the loop below skips the board just rebuilt.
			int boardID = _board.ObjID;
			bool fl = updateBoard();
			// Sets the cursor back to the default.
			this.UseWaitCursor = false;

			// Example: _boardID {10, 11} with board 10 edited. 10 is skipped, 11 gets the same
			// elements, and _boardID becomes the IDs the two boards carry after their rebuilds.
			int idCurHole = _board.ObjID;
			if (!(_boardID == null || _boardID.Count == 0))
			{
				List<Int32> tmp = new List<Int32>();
				tmp.Add(idCurHole);
				for (int i = 0; i < _boardID.Count; i++)
				{
					if (_boardID[i] != boardID)
					{
						_board.ObjID = _boardID[i];
						_board.basePoints = bCAD.getObjectVertices(_boardID[i], StdGuids.BoardBasepointsGuid);
						_board.ObjectColor = FurnitureObject.clr3D;
						boardID = _board.ObjID;
						_board._holes = getBoardHolesArray();
						_board.formMilling = getFormMilling();
						_board.straightSawcut = getStraightSawcut((int)BmNodeTypeEnum.StraightSawcut);
						_board.straightSawcut1 = getStraightSawcut((int)BmNodeTypeEnum.StraightSawcut_1);
						fl = updateBoard();
						tmp.Add(_board.ObjID);
					}
				}
				_boardID = tmp;
			}

			// fl holds the result of the last updateBoard call made.
			if (fl)
			{
				bCAD.fixState(0);
				// A successful insert adds an undo step and clears the redo steps.
				_undoSteps++;
				_redoSteps = 0;
				this.DialogResult = DialogResult.OK;
				InsertState = 0;

				Close();
			}
			else
			{
				//자른 내부 구멍위치가 보드의 주변부에 가까와서 생기는 오유		
				MessageBox.Show(this, ERROR_HOLE,
								foStrings.IDS_ERROR,
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning);
			}
		} // private void butInsert_click(Object source, EventArgs e)

		/// <summary>
		/// Closes with Cancel; nothing on the board changes.
		/// </summary>
		private void butExit_click(Object source, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Close();
		} // private void butExit_click(Object source, EventArgs e)

		/// <summary>
		/// Removes all marks and saves the preview settings before the base closing runs.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			bCAD.objectUnMarkAll();
			this.writeData();
			base.OnFormClosing(e);
		}

		/// <summary>
		/// A click (non-null source) toggles PreviewShow; a null source only refreshes and does
		/// nothing while the preview is off. Both paths validate the geometry first, create the
		/// window once at its saved size and place, and move it back to the saved place each time
		/// it is shown.
		/// </summary>
		void OnPreview(Object source, EventArgs e)
		{
			if (source == null && !BoardHolesSettings.Default.PreviewShow) return;

			if (!geomCtrlLeave(true))
				return;

			if (source != null)
			{
				BoardHolesSettings.Default.PreviewShow =
									   !BoardHolesSettings.Default.PreviewShow;
			}
			
			int xPos    = BoardHolesSettings.Default.FormPosX;
			int yPos    = BoardHolesSettings.Default.FormPosY;
			Point pnt = new Point(xPos, yPos);

			if (m_previewForm == null)
			{
				m_previewForm = new BoardHolePreview();
				m_previewForm.Disposed += new System.EventHandler(this.previewForm_dispose);
				m_previewForm.Owner    = this;

				setPreviewBoard();					

				m_previewForm.ClientSize = new Size(BoardHolesSettings.Default.FormSizeW,
				                          BoardHolesSettings.Default.FormSizeH);

				m_previewForm.Location   = pnt;
			}

			setPreviewHoles();

			m_previewForm.Visible = BoardHolesSettings.Default.PreviewShow;

			if (m_previewForm.Visible)
			{
				m_previewForm.Location = pnt;
				m_previewForm.Show();
			}
		} // private void OnPreview(Object source, EventArgs e)

		/// <summary>
		/// Runs on FormClosed and saves the preview visibility and the checkbox state.
		/// </summary>
		private void OnClosing(object sender, FormClosedEventArgs e) 
		{
			if (m_previewForm != null)
			{
				BoardHolesSettings.Default.PreviewShow = m_previewForm.Visible;
			}
			BoardHolesSettings.Default.DeleteContourSourses = chBoxDeleteContourSourses.Checked;

			BoardHolesSettings.Default.Save();
		}	
		
		/// <summary>
		/// After the user confirms, removes the selected element and selects the element now at its
		/// index, else the last one, else the group. Example: with 3 elements, deleting index 2
		/// leaves cnt 2 ≤ 2, so Nodes[1] is selected. Changing the selection fires
		/// tVItems_afterSelect.
		/// </summary>
		private void butDelete_click(Object source, EventArgs e)
		{
			if (!geomCtrlLeave(true))
				return;

			if (MessageBox.Show(this, foStrings.ID_HOLE_REMOVE + "?", Text,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
								DialogResult.No)
			{
				return;
			}

			BmTreeNode node = (BmTreeNode)tVItems.SelectedNode;
			BmTreeNode root = getRootTypeNode(node);

			int idx = node.Index;

			root.Nodes[idx].Remove();

			int cnt = root.GetNodeCount(false);

			if (cnt == 0)
			{
				tVItems.SelectedNode = root;
			}
			else if (cnt <= idx)
			{
				tVItems.SelectedNode = root.Nodes[cnt - 1];
			}
			else
			{
				tVItems.SelectedNode = root.Nodes[idx];
			}

			setButtonState((BmTreeNode)tVItems.SelectedNode);

			setPreviewHoles();
		} // private void butDelete_click(Object source, EventArgs e)

		/// <summary>
		/// Renames the selected element and its node, refusing a name another element of the group
		/// already has. Then it re-runs the select handler to reload the controls.
		/// </summary>
		private void butRename_click(Object source, EventArgs e)
		{
			if (!geomCtrlLeave(true))
				return;

			BmTreeNode selectedNode = (BmTreeNode)tVItems.SelectedNode;
			BmTreeNode root = getRootTypeNode(selectedNode);

			DesignationForm dlgDesignation = new DesignationForm();
			String oldName = selectedNode.Text;

			dlgDesignation.DataString = oldName;
			dlgDesignation.StartPosition = FormStartPosition.CenterScreen;

			if (dlgDesignation.ShowDialog(this) == DialogResult.OK)
			{
				String newName = dlgDesignation.DataString;

				if (newName.Equals(oldName))
				{
					return;
				}

				if (getBoardElemNode(root, newName) != null)
				{
					MessageBox.Show(this, foStrings.ID_HOLE_EXIST, this.Text,
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				switch (_mode)
				{
					case (int)BmNodeTypeEnum.FormMilling:
						((FormMilling)selectedNode.DataObject).Name = newName;
						break;
					case (int)BmNodeTypeEnum.BoardHole:
						((BoardHole)selectedNode.DataObject).m_name = newName;
						break;
					case (int)BmNodeTypeEnum.FreeFormHole:
						((BoardHole)selectedNode.DataObject).m_name = newName;
						break;
					case (int)BmNodeTypeEnum.StraightSawcut:
						((StraightSawcut)selectedNode.DataObject).Name = newName;
						break;
					case (int)BmNodeTypeEnum.StraightSawcut_1:
						((StraightSawcut)selectedNode.DataObject).Name = newName;
						break;
				}

				selectedNode.Text = newName;

				tVItems_afterSelect(tVItems, new TreeViewEventArgs(selectedNode));
			}
		} // private void butRename_click(Object source, EventArgs e)

		/// <summary>
		/// Sorts the group's elements by ordinal comparison of ToString and writes them back into
		/// the existing nodes in order, reselecting the node whose new text equals the old
		/// selection's name.
		/// </summary>
		private void butSort_click(Object source, EventArgs e)
		{
			if (!geomCtrlLeave(true))
				return;

			BmTreeNode selected  = (BmTreeNode)tVItems.SelectedNode;
			BmTreeNode root      = getRootTypeNode(selected);
			Object[]   elemArray = null;

			switch (_mode)
			{
				case (int)BmNodeTypeEnum.FormMilling:
					elemArray = getFormMillingArray();
					break;
				case (int)BmNodeTypeEnum.BoardHole:
					elemArray = getBoardHolesArray(root);
					break;
				case (int)BmNodeTypeEnum.FreeFormHole:
					elemArray = getBoardHolesArray(root);
					break;
				case (int)BmNodeTypeEnum.StraightSawcut:
					List<StraightSawcut>  objs = StraightSawcutList((int)BmNodeTypeEnum.StraightSawcut);
					elemArray = objs.ToArray();
					break;
				case (int)BmNodeTypeEnum.StraightSawcut_1:
					List<StraightSawcut> objs1 = StraightSawcutList((int)BmNodeTypeEnum.StraightSawcut_1);
					elemArray = objs1.ToArray();
					break;
			}

			// Fewer than two elements leaves the tree unchanged.
			if (elemArray == null || elemArray.Length < 2)
			{
				return;
			}

			String selName = selected.Text;

			Array.Sort(elemArray, new ObjSorter());

			root = (BmTreeNode)root.FirstNode;

			for (int i = 0; i < elemArray.Length; i++)
			{
				root.Text       = elemArray[i].ToString();
				root.DataObject = elemArray[i];

				if (root.Text.Equals(selName))
					tVItems.SelectedNode = root;

				root = (BmTreeNode)root.NextNode;
			}
		} // private void butSort_click(Object source, EventArgs e)
		
		
		/// <summary>
		/// Validates the rectangular hole geometry control first in every mode. It then stores the
		/// working element under the name in edtName, replacing an element of that name in the
		/// group or appending a new node.
		/// </summary>
		private void butSet_click(Object sender, EventArgs e)
		{
			if (!_geomCtrl.leave())
				return;

			String newName        = edtName.Text;
			BmTreeNode selectedNd = (BmTreeNode)tVItems.SelectedNode;
			BmTreeNode root       = getRootTypeNode(selectedNd);
			BmTreeNode curNode    = getBoardElemNode(root, newName);

			switch (_mode)
			{
				case (int)BmNodeTypeEnum.FormMilling:
					if (!_geomFmCtrl.getFormMilling())
					{
						MessageBox.Show(this, foStrings.IDS_CONT_FM,
								Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}

					// A form milling needs an edge type before it can be stored.
					if (m_curFM.Edge == null)
					{
						MessageBox.Show(this, foStrings.IDS_EDGE_FM,
								Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}

					if (curNode == null)
					{
						curNode = new BmTreeNode(newName);
						m_curFM.Name = newName;
						curNode.DataObject = new FormMilling(m_curFM,
								false, _board.Thickness);
						curNode.NodeType = _mode;
						setImageIndex(curNode, FM_IMG);
						root.Nodes.Add(curNode);
					}
					else
					{
						curNode.DataObject = new FormMilling(m_curFM,
								false, _board.Thickness);
					}
					break;
				case (int)BmNodeTypeEnum.BoardHole:
					if (curNode == null)
					{
						curNode = new BmTreeNode(newName);
						_curHole.m_name = newName;
						curNode.DataObject = new BoardHole(_curHole);
						curNode.NodeType = _mode;
						setImageIndex(curNode, SMP_HOLE_IMG);
						root.Nodes.Add(curNode);
					}
					else
					{
						curNode.DataObject = new BoardHole(_curHole);
					}

					break;
				case (int)BmNodeTypeEnum.FreeFormHole:
					if (!_geomFmCtrl.getFormMilling())
					{
						MessageBox.Show(this, foStrings.IDS_CONT_FM,
								Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}

					if (curNode == null)
					{
						curNode = new BmTreeNode(newName);
						m_curFFH.m_name = newName;
						curNode.DataObject = new BoardHole(m_curFFH);
						curNode.NodeType = _mode;
						setImageIndex(curNode, FIG_HOLE_IMG);
						root.Nodes.Add(curNode);
					}
					else
					{
						curNode.DataObject = new BoardHole(m_curFFH);
					}

					break;
				case (int)BmNodeTypeEnum.StraightSawcut:
					if (m_curSS == null || m_curSS.GeomForm == null)
					{
						MessageBox.Show(this, ERR_EDGE_SS, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}

					// Reads the control's values into m_curSS before it is stored.
					_geomSSCtrl.getStraightSawcut();

					if(curNode == null)
					{
						curNode = new BmTreeNode(newName);
						m_curSS.Name = newName;
						curNode.DataObject = new StraightSawcut(m_curSS, false);
						curNode.NodeType = _mode;
						setImageIndex(curNode, SS_IMG);
						root.Nodes.Add(curNode);
					}
					else
					{
						curNode.DataObject = new StraightSawcut(m_curSS, false);
					}

					break;
				case (int)BmNodeTypeEnum.StraightSawcut_1:
                    if (_curSS1 == null || _curSS1.GeomForm == null)
					{
						MessageBox.Show(this, ERR_EDGE_SS, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}

					_geomSSCtrl_1.getStraightSawcut();

					if(curNode == null)
					{
						curNode = new BmTreeNode(newName);
                        _curSS1.Name = newName;
                        curNode.DataObject = new StraightSawcut(_curSS1, false);
						curNode.NodeType = _mode;
						setImageIndex(curNode, SS_IMG);
						root.Nodes.Add(curNode);
					}
					else
					{
                        curNode.DataObject = new StraightSawcut(_curSS1, false);
					}

					break;

			} // switch

			// Selecting the stored node fires tVItems_afterSelect, which reloads it into the
			// controls.
			tVItems.SelectedNode = curNode;
			setButtonState(curNode);
			setPreviewHoles();
		}// private void butSet_click

		/// <summary>
		/// butSet is enabled only for a name that is not blank after trimming.
		/// </summary>
		private void edtName_textChanged(Object source, EventArgs e)
		{
			String newName = edtName.Text.Trim();
			butSet.Enabled = newName.Length > 0;
		} // private void edtName_textChanged(Object source, EventArgs e)

		/// <summary>
		/// Saves the window's size, place and visibility, unhooks itself and clears the field so
		/// OnPreview builds a new window next time.
		/// </summary>
		private void previewForm_dispose(Object sender, EventArgs e)
		{	
			BoardHolesSettings.Default.FormSizeW = m_previewForm.ClientSize.Width;
			BoardHolesSettings.Default.FormSizeH = m_previewForm.ClientSize.Height;
			BoardHolesSettings.Default.FormPosX  = m_previewForm.Location.X;
			BoardHolesSettings.Default.FormPosY  = m_previewForm.Location.Y;
			BoardHolesSettings.Default.PreviewShow = m_previewForm.Visible;

			BoardHolesSettings.Default.Save();

			m_previewForm.Disposed -= new System.EventHandler(this.previewForm_dispose);
			m_previewForm = null;
		}

		/// <summary>
		/// Runs the geometry validation and ignores its result.
		/// </summary>
		private void cboHoles_enter(Object source, EventArgs e)
		{
			geomCtrlLeave(true);
		} // private void cboHoles_enter(Object source, EventArgs e)

		/// <summary>
		/// Clearing _curHole's name lets setBoardHole give a default name when a group is selected.
		/// While a contour is pending, the name is kept so setFreeBoardHole and setFormMilling can
		/// take it over.
		/// </summary>
		private void tVItems_afterSelect(Object source,
				TreeViewEventArgs e)
		{
			BmTreeNode node = (BmTreeNode)e.Node;

			if (_curHole != null && _contour == null)
			{
				_curHole.m_name = String.Empty;
			}

			_mode = node.NodeType;
			setControlState(node);
			setSelectedInPreviewForm();
		} // private void tVItems_afterSelect(Object source,
			// 									TreeViewEventArgs e)

		private void tVItems_beforeExpand(Object source,
				TreeViewCancelEventArgs e)
		{
			// Group icons follow expand and collapse.
			setImageIndex(e.Node, EXPAND_IMG);
		} // private void tVItems_beforeExpand(Object source,
			// 									TreeViewCancelEventArgs e)

		private void tVItems_beforeCollapse(Object source,
				TreeViewCancelEventArgs e)
		{
			setImageIndex(e.Node, COLLAPS_IMG);
		} // private void tVItems_beforeCollapse(Object source,
			// 									TreeViewCancelEventArgs e)

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				this.DialogResult = DialogResult.Abort;

				Close();
			}
			else
			{
				return base.ProcessDialogKey(keyData);
			}

			return false;
		} // protected override bool ProcessDialogKey(Keys keyData)

		/// <summary>
		/// Undoes one step in the editor and moves one step from the undo count to the redo count;
		/// for example undo 1 and redo 0 become 0 and 1. OnRedo moves a step back the other way.
		/// </summary>
		private void OnUndo(Object sender, EventArgs e)
		{
            Editor ed = new Editor((bCAD)this._ctxt);
			ed.onPluginUndo();
			
			_undoSteps --;
			btnUndo.Enabled = (_undoSteps > 0);
			
			_redoSteps ++;
			btnRedo.Enabled = (_redoSteps > 0);
		}

		private void OnRedo(Object sender, EventArgs e)
		{
            Editor ed = new Editor((bCAD)this._ctxt);
			ed.onPluginRedo();
			
			_redoSteps --;
			btnRedo.Enabled = (_redoSteps > 0);
			_undoSteps ++;
			btnUndo.Enabled = (_undoSteps > 0);
		}

		/// <summary>
		/// The checkbox image and tooltip follow its state; OnActivated calls this after restoring
		/// the saved state.
		/// </summary>
		private void OnContour(Object sender, EventArgs e)
		{
			bool enabled = chBoxDeleteContourSourses.Checked;
			
			chBoxDeleteContourSourses.Image = enabled ? Resources.ContourRemove : Resources.ContourSave;

			string strTip = enabled ?			Strings.ContourDelete : Strings.ContourSave;

			toolTip.SetToolTip(chBoxDeleteContourSourses, strTip);			
		}

		/// <summary>
		/// Builds the controls from the form's resources and wires their events; FormClosed goes to
		/// OnClosing and butExit is the cancel button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoardHolesForm));
			this.tSMode = new System.Windows.Forms.TabControl();
			this.tIGeom = new System.Windows.Forms.TabPage();
			this.tIEdge = new System.Windows.Forms.TabPage();
			this.tVItems = new System.Windows.Forms.TreeView();
			this.lblName = new System.Windows.Forms.Label();
			this.edtName = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.butExit = new System.Windows.Forms.Button();
			this.btnRedo = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.chBoxDeleteContourSourses = new System.Windows.Forms.CheckBox();
			this.butSort = new System.Windows.Forms.Button();
			this.butRename = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butPreview = new System.Windows.Forms.Button();
			this.butSet = new System.Windows.Forms.Button();
			this.butInsert = new System.Windows.Forms.Button();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.tSMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// tSMode
			// 
			this.tSMode.AccessibleDescription = null;
			this.tSMode.AccessibleName = null;
			resources.ApplyResources(this.tSMode, "tSMode");
			this.tSMode.BackgroundImage = null;
			this.tSMode.Controls.Add(this.tIGeom);
			this.tSMode.Controls.Add(this.tIEdge);
			this.errorProvider.SetError(this.tSMode, resources.GetString("tSMode.Error"));
			this.tSMode.Font = null;
			this.errorProvider.SetIconAlignment(this.tSMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tSMode.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.tSMode, ((int)(resources.GetObject("tSMode.IconPadding"))));
			this.tSMode.Name = "tSMode";
			this.tSMode.SelectedIndex = 0;
			this.toolTip.SetToolTip(this.tSMode, resources.GetString("tSMode.ToolTip"));
			this.tSMode.SelectedIndexChanged += new System.EventHandler(this.tSMode_selectedIndexChanged);
			// 
			// tIGeom
			// 
			this.tIGeom.AccessibleDescription = null;
			this.tIGeom.AccessibleName = null;
			resources.ApplyResources(this.tIGeom, "tIGeom");
			this.tIGeom.BackgroundImage = null;
			this.tIGeom.Font = null;
			// Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl
			// refuses (it takes only tab pages): there the tab pages get no error icon.
			if (Type.GetType("Mono.Runtime") == null)
			{
				this.errorProvider.SetError(this.tIGeom, resources.GetString("tIGeom.Error"));
				this.errorProvider.SetIconAlignment(this.tIGeom, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tIGeom.IconAlignment"))));
				this.errorProvider.SetIconPadding(this.tIGeom, ((int)(resources.GetObject("tIGeom.IconPadding"))));
			}
			this.tIGeom.Name = "tIGeom";
			this.toolTip.SetToolTip(this.tIGeom, resources.GetString("tIGeom.ToolTip"));
			// 
			// tIEdge
			// 
			this.tIEdge.AccessibleDescription = null;
			this.tIEdge.AccessibleName = null;
			resources.ApplyResources(this.tIEdge, "tIEdge");
			this.tIEdge.BackgroundImage = null;
			this.tIEdge.Font = null;
			// Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl
			// refuses (it takes only tab pages): there the tab pages get no error icon.
			if (Type.GetType("Mono.Runtime") == null)
			{
				this.errorProvider.SetError(this.tIEdge, resources.GetString("tIEdge.Error"));
				this.errorProvider.SetIconAlignment(this.tIEdge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tIEdge.IconAlignment"))));
				this.errorProvider.SetIconPadding(this.tIEdge, ((int)(resources.GetObject("tIEdge.IconPadding"))));
			}
			this.tIEdge.Name = "tIEdge";
			this.toolTip.SetToolTip(this.tIEdge, resources.GetString("tIEdge.ToolTip"));
			// 
			// tVItems
			// 
			this.tVItems.AccessibleDescription = null;
			this.tVItems.AccessibleName = null;
			resources.ApplyResources(this.tVItems, "tVItems");
			this.tVItems.BackgroundImage = null;
			this.errorProvider.SetError(this.tVItems, resources.GetString("tVItems.Error"));
			this.tVItems.Font = null;
			this.tVItems.HideSelection = false;
			this.errorProvider.SetIconAlignment(this.tVItems, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tVItems.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.tVItems, ((int)(resources.GetObject("tVItems.IconPadding"))));
			this.tVItems.Name = "tVItems";
			this.toolTip.SetToolTip(this.tVItems, resources.GetString("tVItems.ToolTip"));
			this.tVItems.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVItems_beforeExpand);
			this.tVItems.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVItems_beforeCollapse);
			this.tVItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVItems_afterSelect);
			// 
			// lblName
			// 
			this.lblName.AccessibleDescription = null;
			this.lblName.AccessibleName = null;
			resources.ApplyResources(this.lblName, "lblName");
			this.errorProvider.SetError(this.lblName, resources.GetString("lblName.Error"));
			this.lblName.Font = null;
			this.errorProvider.SetIconAlignment(this.lblName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblName, ((int)(resources.GetObject("lblName.IconPadding"))));
			this.lblName.Name = "lblName";
			this.toolTip.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
			// 
			// edtName
			// 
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
			this.edtName.TextChanged += new System.EventHandler(this.edtName_textChanged);
			// 
			// butExit
			// 
			this.butExit.AccessibleDescription = null;
			this.butExit.AccessibleName = null;
			resources.ApplyResources(this.butExit, "butExit");
			this.butExit.BackgroundImage = null;
			this.butExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.butExit, resources.GetString("butExit.Error"));
			this.butExit.Font = null;
			this.errorProvider.SetIconAlignment(this.butExit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butExit.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butExit, ((int)(resources.GetObject("butExit.IconPadding"))));
			this.butExit.Image = Resources.Log_Out_32x32;
			this.butExit.Name = "butExit";
			this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
			this.butExit.Click += new System.EventHandler(this.butExit_click);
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
			this.btnRedo.Image = Resources.Redo_x32;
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
			this.btnUndo.Image = Resources.Undo_x32;
			this.btnUndo.Name = "btnUndo";
			this.toolTip.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
			this.btnUndo.UseVisualStyleBackColor = true;
			this.btnUndo.Click += new System.EventHandler(this.OnUndo);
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
			this.chBoxDeleteContourSourses.Image = Resources.ContourSave;
			this.chBoxDeleteContourSourses.Name = "chBoxDeleteContourSourses";
			this.toolTip.SetToolTip(this.chBoxDeleteContourSourses, resources.GetString("chBoxDeleteContourSourses.ToolTip"));
			this.chBoxDeleteContourSourses.UseVisualStyleBackColor = true;
			this.chBoxDeleteContourSourses.CheckedChanged += new System.EventHandler(this.OnContour);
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
			this.butSort.Image = Resources.sortAZ;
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
			this.butRename.Image = Resources.rename;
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
			this.butDelete.Image = Resources.Delete;
			this.butDelete.Name = "butDelete";
			this.toolTip.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
			this.butDelete.Click += new System.EventHandler(this.butDelete_click);
			// 
			// butPreview
			// 
			this.butPreview.AccessibleDescription = null;
			this.butPreview.AccessibleName = null;
			resources.ApplyResources(this.butPreview, "butPreview");
			this.butPreview.BackgroundImage = null;
			this.errorProvider.SetError(this.butPreview, resources.GetString("butPreview.Error"));
			this.butPreview.Font = null;
			this.errorProvider.SetIconAlignment(this.butPreview, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butPreview.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butPreview, ((int)(resources.GetObject("butPreview.IconPadding"))));
			this.butPreview.Image = Resources.Zoom;
			this.butPreview.Name = "butPreview";
			this.toolTip.SetToolTip(this.butPreview, resources.GetString("butPreview.ToolTip"));
			this.butPreview.Click += new System.EventHandler(this.OnPreview);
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
			this.butSet.Image = Resources.@set;
			this.butSet.Name = "butSet";
			this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
			this.butSet.Click += new System.EventHandler(this.butSet_click);
			// 
			// butInsert
			// 
			this.butInsert.AccessibleDescription = null;
			this.butInsert.AccessibleName = null;
			resources.ApplyResources(this.butInsert, "butInsert");
			this.butInsert.BackgroundImage = null;
			this.errorProvider.SetError(this.butInsert, resources.GetString("butInsert.Error"));
			this.butInsert.Font = null;
			this.errorProvider.SetIconAlignment(this.butInsert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butInsert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butInsert, ((int)(resources.GetObject("butInsert.IconPadding"))));
			this.butInsert.Image = Resources.Check_32x32;
			this.butInsert.Name = "butInsert";
			this.toolTip.SetToolTip(this.butInsert, resources.GetString("butInsert.ToolTip"));
			this.butInsert.Click += new System.EventHandler(this.butInsert_click);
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
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// BoardHolesForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.butExit;
			this.Controls.Add(this.btnRedo);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.chBoxDeleteContourSourses);
			this.Controls.Add(this.edtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.butSort);
			this.Controls.Add(this.butRename);
			this.Controls.Add(this.butDelete);
			this.Controls.Add(this.butPreview);
			this.Controls.Add(this.tVItems);
			this.Controls.Add(this.butSet);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.butInsert);
			this.Controls.Add(this.tSMode);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BoardHolesForm";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosing);
			this.tSMode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Orders elements for butSort by their ToString, which butSort also writes into each
		/// node's text.
		/// </summary>
		public class ObjSorter : System.Collections.IComparer
		{
			public ObjSorter()
			{
			}

			/// <summary>
			/// Ordinal comparison is case-sensitive by code point, so "B2" sorts before "a1".
			/// </summary>
			public virtual int Compare(object x, object y)
			{
				return string.CompareOrdinal(x.ToString(), y.ToString());
			}
		}
	} // public partial class BoardHolesForm : Form

} // namespace CyteRel.Plugins.Furniture.BoardHoles

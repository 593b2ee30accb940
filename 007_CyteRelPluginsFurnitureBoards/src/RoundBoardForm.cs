/*
 * A Windows Forms dialog that builds a new bent board or edits existing ones. It keeps one
 * BentBoard in _board, shows its geometry, materials, edge materials, texture direction and
 * orientation in the controls, and writes values back as fields are left or options change. A lock
 * choice (chord A, radius or angle) and an edge type decide the geometry. calcBoundaryType fills
 * the min/max fields that edit_leave checks input against, and calulateBoardParam recomputes the
 * free quantities from the locked one. Insert either hands a fresh board to an EditorInsertBoard
 * for placement or, in edit mode, updates every board in m_boardID. Closing saves settings,
 * favourites and the template file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using Point = System.Drawing.Point;
using AutoCode;
using bCAD_Controls;
using fo;
using fo.material;
using fo.ui;
using fo.util;
using drarebex.geom;
using drarebex.geom.g3D;
using drarebex.sys;
using drarebex.ui;
using drarebex.util;
using drarebex.util.editor;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.Boards.Properties;

namespace CyteRel.Plugins.Furniture.Boards
{
	public partial class RoundBoardForm : Form
	{
		private const string INIFILENAME = "RoundBoard.ini";

		private const string APP_NAME = "RoundBoard";

		private const string REG_LEFT_STRAIGHT_L = "LeftStraightLen";

		private const string REG_RIGHT_STRAIGHT_L = "RightStraightLen";

		private const string REG_LOCK_PARAM_TYPE = "LockParam";

		private const string REG_EDGE_TYPE = "EdgeCommonType";

		/// <summary>
		/// Values of m_lockParam: 0 locks chord size A (rButFixA), 1 locks the radius (rButFixR)
		/// and 2 locks the angle (rButFixAlfa); the code compares against the literals rather than
		/// these names.
		/// </summary>
		private const int IDX_LOCK_A = 0;

		private const int IDX_LOCK_RAD = 1;

		private const int IDX_LOCK_ALFA = 2;

		/// <summary>
		/// Tells calulateBoardParam which quantity the user just changed: A is 0 by default, radius
		/// 1, angle 2 and B 3.
		/// </summary>
		private int IDX_CHANGE_A;

		private int IDX_CHANGE_RAD = 1;

		private int IDX_CHANGE_ALFA = 2;

		private int IDX_CHANGE_B = 3;

		/// <summary>
		/// Values of _insertState set by butAlign_checkedChanged: 0 frontal, 1 horizontal, 2
		/// vertical.
		/// </summary>
		private const int INSERT_FRONTAL = 0;

		private const int INSERT_HORIZONTAL = 1;

		private const int INSERT_VERTICAL = 2;

		/// <summary>
		/// Message parts picked by index: 1 and 3 build a "between x and y" range, 4 a "higher or
		/// equal" limit, 5 is the error caption and 6 the text shown when a saved board cannot be
		/// read.
		/// </summary>
		internal string[] msg = new string[]
		{
			foStrings.ID_ERROR,
			foStrings.ID_VAL_BETWEEN,
			foStrings.ID_VAL_HIGHER,
			foStrings.IDS_AND,
			foStrings.ID_VAL_H_OR_EQ,
			foStrings.ID_ERROR,
			foStrings.ID_ERROR1
		};

		/// <summary>
		/// Labels for the four rows of lVEdge; the row index is the same index used for m_edge and
		/// m_mat.
		/// </summary>
		private string[] cornerName = new string[]
		{
			"1-2",
			"2-3",
			"3-4",
			"4-1"
		};

		private bCADEditor _ctxt;

		/// <summary>
		/// Input bounds that edit_leave checks against; they are recomputed by the calcType
		/// methods, and a negative maximum means no upper limit.
		/// </summary>
		private double bMin;

		private double aMin;

		private double aMax;

		private double rMin;

		private double rMax;

		private double alfaMin;

		private double alfaMax;

		/// <summary>
		/// Orientation chosen for insertion; in edit mode it is forced to 0 so the normal button
		/// shows the frontal icons.
		/// </summary>
		private int _insertState;

		private BentBoard _board;

		private bool isEdit;

		private string MATERIALDIR = string.Empty;

		private string layerName = foStrings.ID_3D_PAN;

		/// <summary>
		/// The board's four edges; setBoard rebinds this to the array returned by
		/// _board.BoardEdges, so changes made here reach the board.
		/// </summary>
		private fo.Edge[] m_edge;

		/// <summary>
		/// Per-row copies of the edge materials shown in lVEdge; getBoard writes them back into
		/// m_edge.
		/// </summary>
		private fo.Material[] m_mat;

		private string noMat = foStrings.ID_NO_FILM;

		private MatTreeNode m_materialTree;

		private ListMat m_favList;

		private bool m_firstInsert = true;

		/// <summary>
		/// Selection flags of the 3x3 preview grid, indexed row * 3 + column: 1 top, 3 left, 5
		/// right, 7 bottom edge, 4 the centre and 0, 2, 6, 8 the corners.
		/// </summary>
		private bool[] sel = new bool[9];

		/// <summary>
		/// Side of one preview cell in pixels, a third of the preview panel's client width;
		/// elSize_2 is half of it.
		/// </summary>
		private int elSize;

		private int elSize_2;

		/// <summary>
		/// Scratch coordinates shared by the drawing helpers; each helper overwrites them before
		/// use.
		/// </summary>
		private int xPos;

		private int yPos;

		/// <summary>
		/// Off-screen image the preview is drawn into before it is copied to the panel.
		/// </summary>
		private Bitmap _bmp;

		/// <summary>
		/// IDs of every board to update when Insert is pressed in edit mode.
		/// </summary>
		private List<int> m_boardID;

		private bool m_mulEdit;

		private bool m_changeBoard;

		/// <summary>
		/// Cleared when edit_leave rejects a value; while false, btnInsert_click does nothing.
		/// </summary>
		private bool m_allOK = true;

		/// <summary>
		/// Thickness taken from the chosen materials; 0 means the materials give no thickness and
		/// most inputs are disabled.
		/// </summary>
		private double m_thickness;

		/// <summary>
		/// Last straight-part lengths; kept while the checkbox is off so that checking it again
		/// brings back the old value.
		/// </summary>
		private double m_leftS;

		private double m_rightS;

		private int m_lockParam;

		/// <summary>
		/// Edge type 1, 2 or 3; calcBoundaryType throws for any other value.
		/// </summary>
		private int m_edgeCommType;

		/// <summary>
		/// Texture direction: 0 along, 1 across, 2 none; butTexture_click cycles through them.
		/// </summary>
		private int _textureState = 2;

		/// <summary>
		/// Set once initMaterialData has read the material bank; writeData saves favourites only
		/// then.
		/// </summary>
		private bool _readBank;

		public EditorInsertBoard _edtInsert;

		/// <summary>
		/// Value of botNorm before btnInsert_click forces it to true; OldNorm puts it back.
		/// </summary>
		private bool old_botNorm;

		/// <summary>
		/// Result read by the caller after the form closes: 1 after an insert, 4 after the size
		/// button, 5 after edit mode updated the boards.
		/// </summary>
		public int InsertState;

		private int _undoSteps;

		private int _redoSteps;

		private Button btnRedo;

		private Button btnUndo;

		/// <summary>
		/// Last alignment box checked; butAlign_checkedChanged re-checks it if the user tries to
		/// uncheck it, so one box stays on.
		/// </summary>
		private CheckBox last;

		[Obfuscation(Exclude = true)]
		private IContainer components = null;

		[Obfuscation(Exclude = true)]
		internal Label lblCode;

		[Obfuscation(Exclude = true)]
		internal SelectMatCtrl selBackMat;

		[Obfuscation(Exclude = true)]
		internal Label lblMat;

		[Obfuscation(Exclude = true)]
		internal Label lblBMat;

		[Obfuscation(Exclude = true)]
		internal Label lblMatCore;

		[Obfuscation(Exclude = true)]
		public ComboBoxEx nameBoad;

		[Obfuscation(Exclude = true)]
		internal Label lblCode1;

		[Obfuscation(Exclude = true)]
		internal TextBox edtCode;

		[Obfuscation(Exclude = true)]
		internal GroupBox FrameBox;

		[Obfuscation(Exclude = true)]
		internal TextBox edtLen;

		[Obfuscation(Exclude = true)]
		internal Label lblLength;

		[Obfuscation(Exclude = true)]
		internal Label lblBentOver;

		[Obfuscation(Exclude = true)]
		internal TextBox edtOver;

		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxIntR;

		[Obfuscation(Exclude = true)]
		internal TextBox edtRightS;

		[Obfuscation(Exclude = true)]
		internal TextBox edtLeftS;

		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxRightS;

		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxLeftS;

		[Obfuscation(Exclude = true)]
		internal PictureBox pictureBox5;

		[Obfuscation(Exclude = true)]
		internal Button butSize;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButFixAlfa;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButFixR;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButFixA;

		[Obfuscation(Exclude = true)]
		internal CheckBox chBoxBendPlace;

		[Obfuscation(Exclude = true)]
		internal TextBox sizeA;

		[Obfuscation(Exclude = true)]
		internal Label lblA;

		[Obfuscation(Exclude = true)]
		internal Label lblB;

		[Obfuscation(Exclude = true)]
		internal TextBox sizeB;

		[Obfuscation(Exclude = true)]
		internal Button butTexture;

		[Obfuscation(Exclude = true)]
		internal GroupBox grBoxAlign;

		[Obfuscation(Exclude = true)]
		internal CheckBox btnChangeNorm;

		[Obfuscation(Exclude = true)]
		internal CheckBox chckByView;

		[Obfuscation(Exclude = true)]
		internal CheckBox butFrontal;

		[Obfuscation(Exclude = true)]
		internal CheckBox btnHorizontal;

		[Obfuscation(Exclude = true)]
		internal CheckBox btnVertical;

		[Obfuscation(Exclude = true)]
		internal TextBox sizeT;

		[Obfuscation(Exclude = true)]
		internal SelectMatCtrl selEdgeMat;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButType3;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButType2;

		[Obfuscation(Exclude = true)]
		internal RadioButton rButType1;

		[Obfuscation(Exclude = true)]
		internal ListView lVEdge;

		[Obfuscation(Exclude = true)]
		internal Button btnInsert;

		[Obfuscation(Exclude = true)]
		internal Button btnCancel;

		[Obfuscation(Exclude = true)]
		internal Button butRead;

		[Obfuscation(Exclude = true)]
		internal Button butSave;

		[Obfuscation(Exclude = true)]
		internal BreakLine breakLine1;

		[Obfuscation(Exclude = true)]
		internal TextBox edtAlfa;

		[Obfuscation(Exclude = true)]
		internal TextBox edtR;

		[Obfuscation(Exclude = true)]
		internal ColumnHeader columnHeader3;

		[Obfuscation(Exclude = true)]
		internal Label lblEdge;

		[Obfuscation(Exclude = true)]
		internal Panel panel1;

		[Obfuscation(Exclude = true)]
		internal Panel panel_pre;

		[Obfuscation(Exclude = true)]
		internal ColumnHeader columnHeader1;

		[Obfuscation(Exclude = true)]
		internal SelectMatCtrl selFaceMat;

		[Obfuscation(Exclude = true)]
		internal SelectMatCtrl selCoreMat;

		[Obfuscation(Exclude = true)]
		internal GroupBox grBoxEdges;

		[Obfuscation(Exclude = true)]
		internal Button butCodeParam;

		[Obfuscation(Exclude = true)]
		internal Button butNextCode;

		[Obfuscation(Exclude = true)]
		private ColorNumberButton btnColor;

		[Obfuscation(Exclude = true)]
		private ErrorProvider errorProvider;

		[Obfuscation(Exclude = true)]
		private ToolTip toolTip;

		[Obfuscation(Exclude = true)]
		private AutoCodeParam m_autoCodeParam;

		[Obfuscation(Exclude = true)]
		private CheckBox chkFavorite;

		[Obfuscation(Exclude = true)]
		private CheckBox chkShortNames;

		[Obfuscation(Exclude = true)]
		private TextBox edtComment;

		[Obfuscation(Exclude = true)]
		private Label label4;

		[Obfuscation(Exclude = true)]
		private PictureBox pictureBox1;
		
		/// <summary>
		/// Opens the form for inserting a new board.
		/// </summary>
		public RoundBoardForm(bCADEditor ctxt) : this(ctxt, false)
		{
		}

		/// <summary>
		/// initForm must run first because init reads the preview panel size and fills lVEdge.
		/// </summary>
		public RoundBoardForm(bCADEditor ctxt, bool edit)
		{
			this.initForm();
			this.nameBoad.UseTextChanged = false;
			this.selEdgeMat.setContext(ctxt);
			this.selCoreMat.setContext(ctxt);
			this.selFaceMat.setContext(ctxt);
			this.selBackMat.setContext(ctxt);
			this.m_boardID = new System.Collections.Generic.List<int>();
			this._ctxt = ctxt;
			this._board = new global::fo.BentBoard(ctxt);
			this.m_edge = new global::fo.Edge[4];
			this.init();
			this.m_allOK = true;
			this.setLanguage();
			this.m_mulEdit = (this.isEdit = edit);
			// Edit mode turns off the orientation controls because EditorTform then uses the
			// board's own transform. It does not read the material bank here; setMaterialData can
			// supply a tree and favourites.
			if (this.isEdit)
			{
				this.butFrontal.Enabled = false;
				this.btnHorizontal.Enabled = false;
				this.btnVertical.Enabled = false;
				this.chckByView.Enabled = false;
				this.toolTip.SetToolTip(this.btnInsert, foStrings.ID_READY);
				this.toolTip.SetToolTip(this.btnCancel, foStrings.ID_CANCEL);
				base.Text = foStrings.ID_BENT_BRD_EDIT;
				this._insertState = 0;
				this.nameBoad.setDropDownData(baseDir.getUserDataDir() + "BoardName.dat");
			}
			else
			{
				// Insert mode loads the material bank and then the last-used board template and
				// orientation.
				this.initMaterialData();
				this.readDataINI();
			}
			this.chkShortNames.Checked = global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardShortNames;
			base.Width = global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardWidth;
			base.Height = global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardHeight;
			this._undoSteps = 0;
			this._redoSteps = 0;
		}

		/// <summary>
		/// Opens the form on an existing board, taking the editor context from FurnitureObject;
		/// this form is always in edit mode and starts with colour number -1.
		/// </summary>
		public RoundBoardForm(BentBoard board)
		{
			this.initForm();
			this._ctxt = global::fo.FurnitureObject._ctxt;
			this.selEdgeMat.setContext(this._ctxt);
			this.selCoreMat.setContext(this._ctxt);
			this.selFaceMat.setContext(this._ctxt);
			this.selBackMat.setContext(this._ctxt);
			this._board = board;
			this.m_edge = new global::fo.Edge[4];
			this.m_boardID = new System.Collections.Generic.List<int>();
			this.init();
			this.m_allOK = true;
			this.setLanguage();
			this.initMaterialData();
			this.setBoard();
			this.butFrontal.Enabled = false;
			this.btnHorizontal.Enabled = false;
			this.btnVertical.Enabled = false;
			this.chckByView.Enabled = false;
			this.btnColor.ColorNumber = -1;
			this.isEdit = true;
			this.toolTip.SetToolTip(this.btnInsert, foStrings.ID_READY);
			base.Text = foStrings.ID_BENT_BRD_EDIT;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// UseTextChanged is switched off while the name is refilled from the board, then set from
		/// the saved favourites setting.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			this.nameBoad.UseTextChanged = false;
			if (this._board != null)
			{
				this.nameBoad.Text = this._board.Name;
				this.edtCode.Text = this._board.Code;
				this.edtComment.Text = this._board.Comment;
			}
			if (this.nameBoad.firsTime)
			{
				this.nameBoad.emptyDropDown();
				this.nameBoad.firsTime = false;
			}
			this.nameBoad.UseTextChanged = (this.chkFavorite.Checked = global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardUseFavorites);
			this.chkFavorite.Image = (this.chkFavorite.Checked ? global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.Favorites_x16 : global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.NoFavorites_x16);
			this.nameBoad.IsActivated();
		}

		/// <summary>
		/// Copies name, code and comment back to the board when the form loses focus, so
		/// OnActivated shows the same text when it is activated again.
		/// </summary>
		private void OnDeactivate(object sender, EventArgs e)
		{
			if (this._board != null)
			{
				this._board.Name = this.nameBoad.Text;
				this._board.Code = this.edtCode.Text;
				this._board.Comment = this.edtComment.Text;
			}
		}

		/// <summary>
		/// Loads another board into the form and resets the changed flag, so ChangeBoard reports
		/// only changes made since this call.
		/// </summary>
		public virtual void setEditBoard(BentBoard board)
		{
			this.m_changeBoard = false;
			this._board = board;
			this.setBoard();
			this.btnColor.ColorNumber = board.ObjectColor;
		}

		public virtual void setMaterialData(MatTreeNode materialTree, ListMat favList)
		{
			this.m_materialTree = materialTree;
			this.m_favList = favList;
			this.setSelMatCtrlData();
		}

		/// <summary>
		/// A null or empty list leaves the previous IDs and context in place.
		/// </summary>
		public virtual void setBoardsID(List<int> boardID, bCADEditor ctxt)
		{
			if (boardID == null || boardID.Count == 0)
			{
				return;
			}
			this.m_boardID.Clear();
			this.m_boardID.AddRange(boardID);
			this._ctxt = ctxt;
			this.selEdgeMat.setContext(ctxt);
			this.selCoreMat.setContext(ctxt);
			this.selFaceMat.setContext(ctxt);
			this.selBackMat.setContext(ctxt);
		}

		/// <summary>
		/// Returns a copy, so callers cannot change the form's own list.
		/// </summary>
		public List<int> BoardsID
		{
			get
			{
				List<int> result = new System.Collections.Generic.List<int>();
				if (this.m_boardID == null)
				{
					return result;
				}
				result.AddRange(this.m_boardID);
				return result;
			}
		}

		public bool ChangeBoard
		{
			get
			{
				return this.m_changeBoard;
			}
		}

		/// <summary>
		/// Removes the first occurrence of id; an ID that is not in the list is ignored.
		/// </summary>
		private void removeID(List<int> from, int id)
		{
			int num = from.IndexOf(id);
			if (num >= 0)
			{
				from.RemoveAt(num);
			}
		}

		/// <summary>
		/// Reads stored straight lengths, lock and edge type, resets all bounds, sizes the preview
		/// bitmap from the panel and adds one list row per edge.
		/// </summary>
		private void init()
		{
			this._readBank = false;
			this.readData();
            // -1 marks every bound as unset until setThickness and the calcType methods fill them.
            this.bMin = (this.aMin = (this.aMax = (this.rMin = (this.rMax = (this.alfaMin = (this.alfaMax = -1.0))))));
            // For example, a panel 90 pixels wide gives cells of 30 and a 90 x 90 bitmap.
            this.elSize = new Point(this.panel_pre.ClientSize).X / 3;
			this.elSize_2 = this.elSize / 2;
			this._bmp = new Bitmap(this.elSize * 3, this.elSize * 3);
			Graphics graphics = Graphics.FromImage(this._bmp);
			graphics.FillRectangle(new SolidBrush(SystemColors.Control), 0, 0, this.elSize * 3, this.elSize * 3);
			graphics.Dispose();
			int num = 0;
			while (num < this.cornerName.Length)
			{
				string[] items = new string[]
				{
					this.cornerName[num],
					""
				};
				ListViewItem value = new ListViewItem(items);
				this.lVEdge.Items.Add(value);
				num++;
			}
			this.m_mat = new global::fo.Material[4];
			this.m_autoCodeParam = new AutoCodeParam();
			// Code-numbering parameters stored in the drawing are preferred; registry settings are
			// used only when the drawing has none.
			if (bCAD.chkObjectData(-2, StdGuids.AutoCodeParamGuid) == 1)
			{
				this.m_autoCodeParam.getParamFromStream(bCAD.getObjectData(-2, StdGuids.AutoCodeParamGuid));
			}
			else
			{
				this.m_autoCodeParam.getParamsFromRegistry(ChangeCodeNameSettings.Default);
			}
			bCAD.setCursor(PluginCursors.IDC_ARROW);
		}

		/// <summary>
		/// Builds the material tree, gives its root and first three children localized names, reads
		/// materials and favourites into it and passes the result to the selectors. Returns what
		/// readMaterialData reports.
		/// </summary>
		private bool initMaterialData()
		{
			this._readBank = true;
			ListMat listMat = new ListMat();
			ListMat listMat2 = new ListMat();
			ListMat listMat3 = new ListMat();
			ListMat listMat4 = new ListMat();
			ListMat listMat5 = new ListMat();
			this.m_favList = new ListMat();
			this.m_materialTree = MaterialUtil.initMaterialTreeNode();
			if (this.m_materialTree != null && this.m_materialTree.Data != null)
			{
				this.m_materialTree.Data.Name = foStrings.ID_MAT_BANK;
			}
			MatTreeNode node = this.m_materialTree.getNode(0);
			if (node != null && node.Data != null)
			{
				node.Data.Name = foStrings.ID_BOARD_MAT;
			}
			node = this.m_materialTree.getNode(1);
			if (node != null && node.Data != null)
			{
				node.Data.Name = foStrings.ID_PLANE_MAT;
			}
			node = this.m_materialTree.getNode(2);
			if (node != null && node.Data != null)
			{
				node.Data.Name = foStrings.ID_EDGE_MAT1;
			}
			bool result = ReadWriteMaterial.readMaterialData(this.MATERIALDIR, listMat, listMat2, listMat3, listMat4, listMat5, this.m_materialTree);
			ReadWriteMaterial.readFavouriteData(this.m_favList);
			MaterialUtil.findAllFavouritesData(this.m_favList, this.m_materialTree);
			this.setSelMatCtrlData();
			return result;
		}

		/// <summary>
		/// These are static calls, so the tree and favourites apply to every material selector.
		/// </summary>
		private void setSelMatCtrlData()
		{
			SelectMatCtrl.setApplicationNameForRegistry("RoundBoard");
			SelectMatCtrl.setMaterialBankData(this.m_materialTree, this.m_favList);
			Utils.setPreviewDataForSelMatCtrl(this.MATERIALDIR);
		}

		/// <summary>
		/// Sets the material folder on this form and on the static FurnitureObject.PATH used by
		/// other furniture objects.
		/// </summary>
		private void setLanguage()
		{
			this.MATERIALDIR = baseDir.getDataBankDir() + "material\\";
			FurnitureObject.PATH = this.MATERIALDIR;
		}

		private void readData()
		{
			this.m_leftS = global::CyteRel.Plugins.Furniture.Boards.FurnitureSettings.Default.RoundBoard_LeftStraightLen;
			this.m_rightS = global::CyteRel.Plugins.Furniture.Boards.FurnitureSettings.Default.RoundBoard_RightStraightLen;
			this.m_lockParam = global::CyteRel.Plugins.Furniture.Boards.FurnitureSettings.Default.RoundBoard_LockParam;
			this.m_edgeCommType = global::CyteRel.Plugins.Furniture.Boards.FurnitureSettings.Default.RoundBoard_EdgeCommonType;
		}

		/// <summary>
		/// Saves lengths, lock and edge type; code parameters go into the drawing only when their
		/// button is visible.
		/// </summary>
		private void writeData()
		{
			global::CyteRel.Plugins.Furniture.Boards.FurnitureSettings.Default.RoundBoard_LeftStraightLen = this.m_leftS;
			global::CyteRel.Plugins.Furniture.Boards.FurnitureSettings.Default.RoundBoard_RightStraightLen = this.m_rightS;
			global::CyteRel.Plugins.Furniture.Boards.FurnitureSettings.Default.RoundBoard_LockParam = this.m_lockParam;
			global::CyteRel.Plugins.Furniture.Boards.FurnitureSettings.Default.RoundBoard_EdgeCommonType = this.m_edgeCommType;
			global::CyteRel.Plugins.Furniture.Boards.FurnitureSettings.Default.Save();
			if (this._readBank)
			{
				ReadWriteMaterial.writeFavouriteData(this.m_favList);
			}
			if (this.butCodeParam.Visible)
			{
				IDataStream parameter = this.m_autoCodeParam.setParamToStream();
				bCAD.setObjectData(-2, StdGuids.AutoCodeParamGuid, FurUtil.getBytes(parameter));
			}
		}

		/// <summary>
		/// A missing or unreadable template is traced and the default board is kept; setBoard runs
		/// either way, so the controls always show a board.
		/// </summary>
		private void readDataINI()
		{
			int align = global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardAlign;
			int colorNumber = global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardColor;
			bool flag = global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardByView;
			this.nameBoad.setDropDownData(baseDir.getUserDataDir() + "BoardName.dat");
			SupportClass.File file = null;
			try
			{
				file = SupportClass.File.OpenRead(baseDir.getExistsINITFile("RoundBoard.ini"));
				// Reads from the current position to the end of the file.
				this._board.readData(file.ReadBytes((int)(file.Length - file.Position)));
			}
			catch (Exception ex)
			{
				baseDir.traceErrorMessage(ex);
			}
			finally
			{
				if (file != null)
				{
					file.Close();
				}
				file = null;
			}
			this.setBoard();
			this.setAlign(align, flag);
			this.btnColor.ColorNumber = colorNumber;
		}

		/// <summary>
		/// getBoard runs first so the template holds the current state of the controls; colour -1
		/// is stored as 0.
		/// </summary>
		private void writeDataINI()
		{
			SupportClass.File file = null;
			try
			{
				this.getBoard();
				int colorNumber = this.btnColor.ColorNumber;
				global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardColor = ((colorNumber == -1) ? 0 : colorNumber);
				global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardAlign = this.getAlign();
				global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardByView = this.chckByView.Checked;
				global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardUseFavorites = this.chkFavorite.Checked;
				global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.Save();
				file = SupportClass.File.Create(baseDir.getINITdir() + "RoundBoard.ini");
				file.WriteBytes(this._board.write_Data());
				this.nameBoad.saveDropDownData();
			}
			catch (Exception ex)
			{
				baseDir.traceErrorMessage(ex);
			}
			finally
			{
				if (file != null)
				{
					file.Flush();
					file.Close();
					file = null;
				}
			}
		}

		/// <summary>
		/// Values 3 to 5 mean the same three orientations with the normal flipped; for example 4
		/// checks the horizontal box and sets botNorm to false. Values outside 0 to 5 leave the
		/// boxes unchanged.
		/// </summary>
		private void setAlign(int align, bool byView)
		{
			if (align > 2)
			{
				align -= 3;
				this._board.botNorm = false;
			}
			switch (align)
			{
			case 0:
				this.butFrontal.Checked = true;
				break;
			case 1:
				this.btnHorizontal.Checked = true;
				break;
			case 2:
				this.btnVertical.Checked = true;
				break;
			}
			this.chckByView.Checked = byView;
		}

		/// <summary>
		/// Inverse of setAlign: frontal with botNorm false gives 0 + 3 = 3.
		/// </summary>
		private int getAlign()
		{
			int result = 0;
			if (this.butFrontal.Checked)
			{
				result = 0;
			}
			else if (this.btnHorizontal.Checked)
			{
				result = 1;
			}
			else if (this.btnVertical.Checked)
			{
				result = 2;
			}
			if (!this._board.botNorm)
			{
				result += 3;
			}
			return result;
		}

		/// <summary>
		/// Returns a new copy so edits to the list do not touch the source material; null stays
		/// null.
		/// </summary>
		private global::fo.Material getMaterial(global::fo.Material material)
		{
			if (material == null)
			{
				return material;
			}
			return new global::fo.Material(material);
		}

		/// <summary>
		/// Checks the matching radio button and shows a closed lock on it and open locks on the
		/// other two, then recomputes the bounds.
		/// </summary>
		private void setLockParam()
		{
			switch (this.m_lockParam)
			{
			case 0:
				this.rButFixA.Checked = true;
				this.rButFixA.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.lock_x20_Closed;
				this.rButFixR.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.lock_x20_Open;
				this.rButFixAlfa.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.lock_x20_Open;
				break;
			case 1:
				this.rButFixR.Checked = true;
				this.rButFixR.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.lock_x20_Closed;
				this.rButFixA.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.lock_x20_Open;
				this.rButFixAlfa.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.lock_x20_Open;
				break;
			case 2:
				this.rButFixAlfa.Checked = true;
				this.rButFixAlfa.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.lock_x20_Closed;
				this.rButFixR.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.lock_x20_Open;
				this.rButFixA.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.lock_x20_Open;
				break;
			// An unknown value falls back to locking A and runs once more.
			default:
				this.m_lockParam = 0;
				this.setLockParam();
				return;
			}
			// The size button is available only when A is not locked.
			this.butSize.Enabled = (this.m_lockParam != 0);
			this.calcBoundaryType();
		}

		private void setBoardLength()
		{
			this.edtLen.Text = Round.round(this._board.RealSizeA, 1);
		}

		/// <summary>
		/// The angle is derived from radius and A through BentBoard.getAngle, converted to degrees
		/// and shown with two decimals.
		/// </summary>
		private void setBoardGeomParamToFrom()
		{
			this.sizeA.Text = Round.round(this._board.SizeA, 1);
			this.sizeB.Text = Round.round(this._board.SizeB, 1);
			this.edtR.Text = Round.round(this._board.BoardRadius, 1);
			double val = this.toDegree(BentBoard.getAngle(this._board.BoardRadius, this._board.SizeA));
			this.edtAlfa.Text = Round.round(val, 2);
		}

		/// <summary>
		/// Clamps A and B to their minimums, which are still -1 on the first call from setBoard and
		/// so do not clamp. A NaN angle means no arc of the current radius fits A; a message is
		/// shown and the board keeps its old sizes.
		/// </summary>
		public void setBoardSize(double a, double b)
		{
			if (a < this.aMin)
			{
				a = this.aMin;
			}
			if (b < this.bMin)
			{
				b = this.bMin;
			}
			double num = 0.0;
			double angle = BentBoard.getAngle(this._board.BoardRadius, a);
			if (double.IsNaN(angle))
			{
				num = angle;
			}
			else
			{
				num = this.toDegree(angle);
			}
			if (double.IsNaN(num))
			{
				MessageBox.Show("Невозможно создать панель с такими параметрами!");
				return;
			}
			this._board.setSizeA(a);
			this._board.setSizeB(b);
			this.setBoardGeomParamToFrom();
		}

		/// <summary>
		/// A zero thickness shows N/A, disables the geometry inputs and stops before any bound is
		/// set. Otherwise A must be at least four thicknesses (16 gives 64) and B at least 1, and
		/// setType reapplies the edge type so the locked value is clamped into the new bounds.
		/// </summary>
		private void setThickness()
		{
			this.m_thickness = this._board.ThicknessByMaterials;
			if (this.m_thickness == 0.0)
			{
				this.sizeT.Text = "N/A";
			}
			else
			{
				this.sizeT.Text = Round.round(this.m_thickness, 1);
			}
			bool flag = this._board.isTextureAllowed();
			if (!flag)
			{
				this._textureState = 2;
				this.butTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureNone;
			}
			this.butTexture.Enabled = flag;
			if (this.m_thickness == 0.0)
			{
				this.setInsertEnabled(false);
				return;
			}
			this.setInsertEnabled(true);
			this._board.setThickness(this.m_thickness);
			this._board.setBase(this.m_thickness);
			this.aMin = 4.0 * this.m_thickness;
			this.bMin = 1.0;
			this.setType(this.m_edgeCommType, false);
		}

		/// <summary>
		/// Copies the form's state into the board before it is saved or inserted; the board's ObjID
		/// is cleared for the updates and restored at the end.
		/// </summary>
		private void getBoard()
		{
			int objID = this._board.ObjID;
			this._board.ObjID = -1;
			if (this.butTexture.Enabled)
			{
				if (this._textureState == 0)
				{
					this._board.TextureAngle = 0.0;
				}
				else if (this._textureState == 1)
				{
					this._board.TextureAngle = BoardObject.TEXTURECROSS;
				}
				else
				{
					this._board.TextureAngle = BoardObject.TEXTURENONE;
				}
			}
			else
			{
				this._board.TextureAngle = BoardObject.TEXTURENONE;
			}
			// Each edge is rebuilt as one segment from 0 to the board thickness, carrying the
			// material from the matching list row.
			for (int i = 0; i < this.m_mat.Length; i++)
			{
				this.m_edge[i].clear();
				this.m_edge[i]._material = this.m_mat[i];
				this.m_edge[i].addLine(new global::fo.Line(0.0, 0.0, 0.0, this._board.Thickness));
			}
			this._board.setName(this.nameBoad.Text);
			this._board.Code = this.edtCode.Text;
			this._board.Comment = this.edtComment.Text;
			this._board.BendByPlace = this.chBoxBendPlace.Checked;
			this._board.ObjID = objID;
		}

		/// <summary>
		/// Fills every control from _board. Sizes come first and the lock second, because the lock
		/// recomputes bounds from those sizes.
		/// </summary>
		private void setBoard()
		{
			this.setBoardSize(this._board.SizeA, this._board.SizeB);
			this.setLockParam();
			this.getEdgeTypeFromBoard();
			this.edtCode.Text = this._board.Code;
			this.edtComment.Text = this._board.Comment;
			// chkFavorite is cleared while the name is written and then set from the saved
			// setting.
			this.chkFavorite.Checked = false;
			this.nameBoad.Text = this._board.Name;
			this.nameBoad.UseTextChanged = global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardUseFavorites;
			this.chkFavorite.Checked = global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardUseFavorites;
			// A NaN angle or a disabled texture button shows no texture; an angle of 0 means
			// along, any other angle means across.
			if (!double.IsNaN(this._board.TextureAngle) && this.butTexture.Enabled)
			{
				if (this._board.TextureAngle == 0.0)
				{
					this._textureState = 0;
					this.butTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureAlong;
				}
				else
				{
					this._textureState = 1;
					this.butTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureCross;
				}
			}
			else
			{
				this._textureState = 2;
				this.butTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureNone;
			}
			this.edtOver.Text = Round.round(this._board.DeltaA, 1);
			// From here on m_edge is the board's own edge array.
			this.m_edge = this._board.BoardEdges;
			this.setButNormImage(this._board.botNorm);
			this.chBoxBendPlace.Checked = this._board.BendByPlace;
			this.chBoxIntR.Checked = this._board.getByInternalRadius();
			// NaN marks a missing straight part: the box is unchecked and the last stored length
			// stays in the edit box.
			if (double.IsNaN(this._board.LeftDirectExtension))
			{
				this.chBoxLeftS.Checked = false;
			}
			else
			{
				this.m_leftS = this._board.LeftDirectExtension;
				this.chBoxLeftS.Checked = true;
			}
			if (double.IsNaN(this._board.RightDirectExtension))
			{
				this.chBoxRightS.Checked = false;
			}
			else
			{
				this.m_rightS = this._board.RightDirectExtension;
				this.chBoxRightS.Checked = true;
			}
			this.m_leftS = Round.roundDouble(this.m_leftS, 1);
			this.edtLeftS.Text = Round.round(this.m_leftS, 1);
			this.m_rightS = Round.roundDouble(this.m_rightS, 1);
			this.edtRightS.Text = Round.round(this.m_rightS, 1);
			// findAllMaterials must run before setEdge so the list shows materials resolved
			// against the bank; setMaterial also recomputes thickness and bounds.
			this.findAllMaterials();
			this.setMaterial();
			this.setEdge();
			this.setBoardLength();
		}

		/// <summary>
		/// Greys the box as well as disabling it, so a disabled field looks inactive.
		/// </summary>
		private void setEditEnabled(TextBox edt, bool enabled)
		{
			edt.BackColor = (enabled ? SystemColors.Window : SystemColors.InactiveBorder);
			edt.Enabled = enabled;
		}

		/// <summary>
		/// Turns the geometry inputs on or off together; the straight-part handlers run again so
		/// their edit boxes follow the new enabled state.
		/// </summary>
		private void setInsertEnabled(bool en)
		{
			this.btnInsert.Enabled = en;
			this.setEditEnabled(this.sizeA, en);
			this.setEditEnabled(this.sizeB, en);
			this.setEditEnabled(this.edtR, en);
			this.setEditEnabled(this.edtAlfa, en);
			this.rButFixA.Enabled = en;
			this.rButFixR.Enabled = en;
			this.rButFixAlfa.Enabled = en;
			this.lblA.Enabled = en;
			this.lblB.Enabled = en;
			this.butSize.Enabled = (en && this.m_lockParam != 0);
			this.rButType1.Enabled = en;
			this.rButType2.Enabled = en;
			this.rButType3.Enabled = en;
			this.chBoxIntR.Enabled = en;
			this.chBoxBendPlace.Enabled = en;
			this.lblBentOver.Enabled = en;
            this.lblLength.Enabled = en;
			this.setEditEnabled(this.edtOver, en);
			this.edtLen.Enabled = en;
			this.chBoxLeftS.Enabled = en;
			this.chBoxRightS.Enabled = en;
			this.chBoxLeftS_checkedChanged(this.chBoxLeftS, EventArgs.Empty);
			this.chBoxRightS_checkedChanged(this.chBoxRightS, EventArgs.Empty);
		}

		/// <summary>
		/// Copies each edge material into m_mat and the row Tag. A row that follows the face or
		/// back material shows a fixed label; otherwise it shows the short or full material name,
		/// or the no-film text when there is none.
		/// </summary>
		private void setEdge()
		{
			for (int i = 0; i < this.m_edge.Length; i++)
			{
				ListViewItem listViewItem = this.lVEdge.Items[i];
				global::fo.Edge edge = this.m_edge[i];
				this.m_mat[i] = ((edge == null) ? null : this.getMaterial(this.m_edge[i]._material));
				global::fo.Material material = this.m_mat[i];
				this.lVEdge.Items[i].Tag = material;
				string text = string.Empty;
				if (edge != null && edge.material_type == 1)
				{
					text = foStrings.IDS_EDGE_FACE_MAT;
				}
				else if (edge != null && edge.material_type == 2)
				{
					text = foStrings.IDS_EDGE_BACK_MAT;
				}
				else if (this.chkShortNames.Checked)
				{
					if (material == null || string.IsNullOrEmpty(material.m_name))
					{
						text = string.Copy(this.noMat);
					}
					else
					{
						text = material.m_name;
					}
				}
				else
				{
					text = MaterialUtil.getMaterialFullName(material, this.noMat);
				}
				listViewItem.SubItems[1].Text = text;
			}
			this.selectListViewRow();
		}

		/// <summary>
		/// Resolves the board's materials against the bank and copies each edge's material and
		/// material type into m_edge.
		/// </summary>
		private void findAllMaterials()
		{
			this._board.updateMaterialsData(this.m_materialTree, BoardUpdateMaterial.getInstanceForBoardCreationApp());
			global::fo.Edge[] boardEdges = this._board.BoardEdges;
			for (int i = 0; i < this.m_edge.Length; i++)
			{
				this.m_edge[i]._material = boardEdges[i]._material;
				this.m_edge[i].material_type = boardEdges[i].material_type;
			}
		}

		/// <summary>
		/// Shows face, back and core in their selectors and tells the edge selector the face and
		/// back, so it can offer them as edge choices.
		/// </summary>
		private void setMaterial()
		{
			this.selFaceMat.setMaterial(this._board.materialFace);
			this.selBackMat.setMaterial(this._board.materialBack);
			this.selCoreMat.setMaterial(this._board.materialCore);
			this.selEdgeMat.setFaceMaterial(this._board.materialFace);
			this.selEdgeMat.setBackMaterial(this._board.materialBack);
			this.setThickness();
		}

		/// <summary>
		/// Starts from the current view transform or the identity. Values 1 to 5 add a quarter or
		/// half turn; for example 1 rotates by minus a quarter turn through the first angle
		/// argument. dir is multiplied on the right and inv on the left, so inv stays the inverse
		/// of dir. 0 adds no rotation.
		/// </summary>
		private Tform getTform(int align, bool byView)
		{
			Tform tform;
			if (byView)
			{
				tform = bCAD.getViewTform();
			}
			else
			{
				tform = new Tform();
			}
			Tform tform2 = new Tform();
			double[] array = new double[3];
			switch (align)
			{
			case 1:
				tform2.rotate(array, -1.5707963267948966, 0.0, 0.0);
				Tform.matrMatrix(tform.dir, tform.dir, tform2.dir);
				Tform.matrMatrix(tform.inv, tform2.inv, tform.inv);
				break;
			case 2:
				tform2.rotate(array, 0.0, 1.5707963267948966, 0.0);
				Tform.matrMatrix(tform.dir, tform.dir, tform2.dir);
				Tform.matrMatrix(tform.inv, tform2.inv, tform.inv);
				break;
			case 3:
				tform2.rotate(array, 0.0, -3.141592653589793, 0.0);
				Tform.matrMatrix(tform.dir, tform.dir, tform2.dir);
				Tform.matrMatrix(tform.inv, tform2.inv, tform.inv);
				break;
			case 4:
				tform2.rotate(array, 1.5707963267948966, 0.0, 0.0);
				Tform.matrMatrix(tform.dir, tform.dir, tform2.dir);
				Tform.matrMatrix(tform.inv, tform2.inv, tform.inv);
				break;
			case 5:
				tform2.rotate(array, 0.0, -1.5707963267948966, 0.0);
				Tform.matrMatrix(tform.dir, tform.dir, tform2.dir);
				Tform.matrMatrix(tform.inv, tform2.inv, tform.inv);
				break;
			}
			return tform;
		}

		/// <summary>
		/// Degrees to radians, multiplying by pi / 180.
		/// </summary>
		private double toRad(double degree)
		{
			return degree * 0.017453292519943295;
		}

		private double toDegree(double rad)
		{
			return rad * 180.0 / 3.141592653589793;
		}

		/// <summary>
		/// Edge type 1, A locked, inner radius: A at least twice the thickness with no upper limit,
		/// and the radius between A/2 (a half circle) and the radius whose 0.01 degree arc spans A.
		/// For A = 600 that is 300 to about 3.44 million.
		/// </summary>
		private void calcType1_Lock_A_INT()
		{
			this.aMin = 2.0 * this.m_thickness;
			this.aMax = -1.0;
			this.alfaMax = 180.0;
			this.alfaMin = 0.01;
			this.rMin = this._board.SizeA / 2.0;
			this.rMax = this.rMin / Math.Sin(this.toRad(this.alfaMin / 2.0));
		}

		/// <summary>
		/// As the inner case, but A must be at least four thicknesses.
		/// </summary>
		private void calcType1_Lock_A_EXT()
		{
			this.aMin = 4.0 * this.m_thickness;
			this.aMax = -1.0;
			this.alfaMax = 180.0;
			this.alfaMin = 0.01;
			this.rMin = this._board.SizeA / 2.0;
			this.rMax = this.rMin / Math.Sin(this.toRad(this.alfaMin / 2.0));
		}

		/// <summary>
		/// Radius locked: A ranges from the chord of a 0.01 degree arc up to the diameter; for R =
		/// 300 that is about 0.052 to 600. The radius must be at least one thickness.
		/// </summary>
		private void calcType1_Lock_RAD_INT()
		{
			this.alfaMax = 180.0;
			this.alfaMin = 0.01;
			this.aMax = 2.0 * this._board.BoardRadius;
			this.aMin = this.aMax * Math.Sin(this.toRad(this.alfaMin / 2.0));
			this.rMin = this.m_thickness;
			this.rMax = -1.0;
		}

		/// <summary>
		/// As the inner case, but the radius must be at least two thicknesses.
		/// </summary>
		private void calcType1_Lock_RAD_EXT()
		{
			this.alfaMax = 180.0;
			this.alfaMin = 0.01;
			this.aMax = 2.0 * this._board.BoardRadius;
			this.aMin = this.aMax * Math.Sin(this.toRad(this.alfaMin / 2.0));
			this.rMin = 2.0 * this.m_thickness;
			this.rMax = -1.0;
		}

		/// <summary>
		/// Angle locked: reads the angle from the edit box and sets the minimum radius to the one
		/// whose chord at that angle is twice the thickness. For T = 16 and 90 degrees that is 16 /
		/// sin 45 = 22.6.
		/// </summary>
		private void calcType1_Lock_ALFA_INT()
		{
			double num = new ArithmeticParser().Parse(this.edtAlfa.Text);
			this.alfaMax = 180.0;
			this.alfaMin = 0.01;
			this.aMin = 2.0 * this.m_thickness;
			this.aMax = -1.0;
			this.rMin = this.aMin / 2.0 / Math.Sin(this.toRad(num / 2.0));
			this.rMax = -1.0;
		}

		/// <summary>
		/// As the inner case, but A must be at least four thicknesses and rMin uses that minimum.
		/// </summary>
		private void calcType1_Lock_ALFA_EXT()
		{
			double num = new ArithmeticParser().Parse(this.edtAlfa.Text);
			this.alfaMax = 180.0;
			this.alfaMin = 0.01;
			this.aMax = -1.0;
			this.aMin = 4.0 * this.m_thickness;
			this.rMin = this.aMin / 2.0 / Math.Sin(this.toRad(num / 2.0));
			this.rMax = -1.0;
		}

		/// <summary>
		/// Chooses the edge type 1 bounds from the lock and from whether the radius is measured
		/// inside; a lock outside 0 to 2 leaves the bounds unchanged.
		/// </summary>
		private void calcBoundaryType1()
		{
			if (this.m_lockParam == 0)
			{
				if (this._board.getByInternalRadius())
				{
					this.calcType1_Lock_A_INT();
					return;
				}
				this.calcType1_Lock_A_EXT();
				return;
			}
			else if (this.m_lockParam == 1)
			{
				if (this._board.getByInternalRadius())
				{
					this.calcType1_Lock_RAD_INT();
					return;
				}
				this.calcType1_Lock_RAD_EXT();
				return;
			}
			else if (this.m_lockParam == 2)
			{
				if (this._board.getByInternalRadius())
				{
					this.calcType1_Lock_ALFA_INT();
					return;
				}
				this.calcType1_Lock_ALFA_EXT();
			}
		}

		/// <summary>
		/// Edge type 2 with A locked, inner radius: the same bounds as type 1 with the inner
		/// radius.
		/// </summary>
		private void calcType2_Lock_A_INT()
		{
			this.alfaMax = 180.0;
			this.alfaMin = 0.01;
			this.aMin = 2.0 * this.m_thickness;
			this.aMax = -1.0;
			this.rMin = this._board.SizeA / 2.0;
			this.rMax = this.rMin / Math.Sin(this.toRad(this.alfaMin / 2.0));
		}

		/// <summary>
		/// Outer radius: the radius must exceed A/2 by one thickness, and the largest angle is the
		/// one getAngle gives for that radius and A.
		/// </summary>
		private void calcType2_Lock_A_EXT()
		{
			this.aMin = 2.0 * this.m_thickness;
			this.aMax = -1.0;
			this.rMin = this._board.SizeA / 2.0 + this.m_thickness;
			this.alfaMax = this.toDegree(BentBoard.getAngle(this.rMin, this._board.SizeA));
			this.alfaMin = 0.01;
			this.rMax = this._board.SizeA / 2.0 / Math.Sin(this.toRad(this.alfaMin / 2.0));
		}

		private void calcType2_Lock_RAD_INT()
		{
			this.alfaMax = 180.0;
			this.alfaMin = 0.01;
			this.aMax = 2.0 * this._board.BoardRadius;
			this.aMin = this.aMax * Math.Sin(this.toRad(this.alfaMin / 2.0));
			this.rMin = this.m_thickness;
			this.rMax = -1.0;
		}

		/// <summary>
		/// Radius locked, outer: A may not exceed 2 x (R - T); for R = 300 and T = 16 that is 568.
		/// The half-chord of a 0.01 degree arc is rounded to one decimal before doubling: R = 3000
		/// gives 0.26, rounded to 0.3, so aMin is 0.6.
		/// </summary>
		private void calcType2_Lock_RAD_EXT()
		{
			this.alfaMin = 0.01;
			this.rMin = 3.0 * this.m_thickness;
			this.rMax = -1.0;
			this.aMax = 2.0 * (this._board.BoardRadius - this.m_thickness);
			this.aMin = 2.0 * Round.roundDouble(this._board.BoardRadius * Math.Sin(this.toRad(this.alfaMin / 2.0)), 1);
			this.alfaMax = this.toDegree(BentBoard.getAngle(this._board.BoardRadius, this.aMax));
		}

		private void calcType2_Lock_ALFA_INT()
		{
			double num = new ArithmeticParser().Parse(this.edtAlfa.Text);
			this.alfaMax = 180.0;
			this.alfaMin = 0.01;
			this.aMin = 2.0 * this.m_thickness;
			this.aMax = -1.0;
			this.rMin = this.aMin / 2.0 / Math.Sin(this.toRad(num / 2.0));
			this.rMax = -1.0;
		}

		/// <summary>
		/// The angle is capped at 175 degrees so that 1 - sin(angle/2) stays away from zero. aMin =
		/// 2T s / (1 - s), but at least 2T: T = 16 and 90 degrees give s = 0.707, aMin = 77.3 and
		/// rMin = aMin / (2s) = 54.6.
		/// </summary>
		private void calcType2_Lock_ALFA_EXT()
		{
			double num = new ArithmeticParser().Parse(this.edtAlfa.Text);
			this.alfaMin = 0.01;
			this.alfaMax = 175.0;
			if (num > this.alfaMax)
			{
				num = this.alfaMax;
			}
			double sinHalf = Math.Sin(this.toRad(num / 2.0));
			this.aMin = 2.0 * this.m_thickness * sinHalf / (1.0 - sinHalf);
			if (this.aMin < 2.0 * this.m_thickness)
			{
				this.aMin = 2.0 * this.m_thickness;
			}
			this.aMax = -1.0;
			this.rMin = this.aMin / 2.0 / sinHalf;
			this.rMax = -1.0;
		}

		/// <summary>
		/// Chooses the edge type 2 bounds in the same way as calcBoundaryType1.
		/// </summary>
		private void calcBoundaryType2()
		{
			if (this.m_lockParam == 0)
			{
				if (this._board.getByInternalRadius())
				{
					this.calcType2_Lock_A_INT();
					return;
				}
				this.calcType2_Lock_A_EXT();
				return;
			}
			else if (this.m_lockParam == 1)
			{
				if (this._board.getByInternalRadius())
				{
					this.calcType2_Lock_RAD_INT();
					return;
				}
				this.calcType2_Lock_RAD_EXT();
				return;
			}
			else if (this.m_lockParam == 2)
			{
				if (this._board.getByInternalRadius())
				{
					this.calcType2_Lock_ALFA_INT();
					return;
				}
				this.calcType2_Lock_ALFA_EXT();
			}
		}

		/// <summary>
		/// Edge type 3 bounds put no upper limit on A or the radius; the radius must reach A/2.
		/// </summary>
		private void calcType3_Lock_A_INT()
		{
			this.aMin = 2.0 * this.m_thickness;
			this.aMax = -1.0;
			this.rMin = this._board.SizeA / 2.0;
			this.rMax = -1.0;
			this.alfaMax = 180.0;
			this.alfaMin = 0.01;
		}

		private void calcType3_Lock_A_EXT()
		{
			this.aMin = 4.0 * this.m_thickness;
			this.aMax = -1.0;
			this.rMin = this._board.SizeA / 2.0;
			this.rMax = -1.0;
			this.alfaMax = 180.0;
			this.alfaMin = 0.01;
		}

		private void calcType3_Lock_RAD_INT()
		{
			this.alfaMax = 180.0;
			this.alfaMin = 0.01;
			this.aMax = 2.0 * this._board.BoardRadius;
			this.aMin = this.aMax * Math.Sin(this.toRad(this.alfaMin / 2.0));
			this.rMin = this.m_thickness;
			this.rMax = -1.0;
		}

		/// <summary>
		/// Radius locked, outer: radius at least two thicknesses and A at least twice that.
		/// </summary>
		private void calcType3_Lock_RAD_EXT()
		{
			this.rMin = 2.0 * this.m_thickness;
			this.rMax = -1.0;
			this.aMin = this.rMin * 2.0;
			this.aMax = -1.0;
			this.alfaMin = 0.01;
			this.alfaMax = 180.0;
		}

		private void calcType3_Lock_ALFA_INT()
		{
			double num = new ArithmeticParser().Parse(this.edtAlfa.Text);
			this.alfaMax = 180.0;
			this.alfaMin = 0.01;
			this.aMin = 2.0 * this.m_thickness;
			this.aMax = -1.0;
			this.rMin = this.aMin / 2.0 / Math.Sin(this.toRad(num / 2.0));
			this.rMax = -1.0;
		}

		/// <summary>
		/// Angle locked, outer: fixed minimums of four thicknesses for A and two for the radius,
		/// whatever the current angle.
		/// </summary>
		private void calcType3_Lock_ALFA_EXT()
		{
			this.alfaMin = 0.01;
			this.alfaMax = 180.0;
			this.aMin = 4.0 * this.m_thickness;
			this.aMax = -1.0;
			this.rMin = 2.0 * this.m_thickness;
			this.rMax = -1.0;
		}

		/// <summary>
		/// Chooses the edge type 3 bounds in the same way as the other two types.
		/// </summary>
		private void calcBoundaryType3()
		{
			if (this.m_lockParam == 0)
			{
				if (this._board.getByInternalRadius())
				{
					this.calcType3_Lock_A_INT();
					return;
				}
				this.calcType3_Lock_A_EXT();
				return;
			}
			else if (this.m_lockParam == 1)
			{
				if (this._board.getByInternalRadius())
				{
					this.calcType3_Lock_RAD_INT();
					return;
				}
				this.calcType3_Lock_RAD_EXT();
				return;
			}
			else if (this.m_lockParam == 2)
			{
				if (this._board.getByInternalRadius())
				{
					this.calcType3_Lock_ALFA_INT();
					return;
				}
				this.calcType3_Lock_ALFA_EXT();
			}
		}

		/// <summary>
		/// Routes to the bounds of the current edge type; any type outside 1 to 3 throws.
		/// </summary>
		private void calcBoundaryType()
		{
			if (this.m_edgeCommType == 1)
			{
				this.calcBoundaryType1();
				return;
			}
			if (this.m_edgeCommType == 2)
			{
				this.calcBoundaryType2();
				return;
			}
			if (this.m_edgeCommType == 3)
			{
				this.calcBoundaryType3();
				return;
			}
			throw new ApplicationException("Unknown edge type");
		}

		/// <summary>
		/// Clamps the locked quantity into the freshly computed bounds and recomputes the other
		/// values from it. For example, with A locked, A = 50 and aMin = 64, A becomes 64.
		/// </summary>
		private void setNewTypeBoardParam()
		{
			if (this.m_lockParam == 0)
			{
				double num = this._board.SizeA;
				num = ((this.aMin > num) ? this.aMin : num);
				if (this.aMax > 0.0)
				{
					num = ((this.aMax < num) ? this.aMax : num);
				}
				this.calulateBoardParam(this.IDX_CHANGE_A, num);
				return;
			}
			if (this.m_lockParam == 1)
			{
				double num = this._board.BoardRadius;
				num = ((this.rMin > num) ? this.rMin : num);
				if (this.rMax > 0.0)
				{
					num = ((this.rMax < num) ? this.rMax : num);
				}
				this.calulateBoardParam(this.IDX_CHANGE_RAD, num);
				return;
			}
			if (this.m_lockParam == 2)
			{
				double num = new ArithmeticParser().Parse(this.edtAlfa.Text);
				num = ((this.alfaMin > num) ? this.alfaMin : num);
				if (this.alfaMax > 0.0)
				{
					num = ((this.alfaMax < num) ? this.alfaMax : num);
				}
				this.calulateBoardParam(this.IDX_CHANGE_ALFA, num);
			}
		}

		/// <summary>
		/// Recomputes the free quantities after changeVal changed, taking the current angle from
		/// edtAlfa. edit_leave stores a new A or radius on the board before calling, so those
		/// branches only derive the rest. At the end it writes A, radius and angle back to their
		/// boxes.
		/// </summary>
		private void calulateBoardParam(int changeVal, double val)
		{
			double num = new ArithmeticParser().Parse(this.edtAlfa.Text);
			if (this.m_lockParam == this.IDX_CHANGE_B)
			{
				this.sizeB.Text = Round.round(this._board.SizeB, 1);
				return;
			}
			if (this.m_lockParam == 0)
			{
				// With A locked and A changed, the angle is kept (clamped into its bounds) and the
				// radius is derived from it.
				if (changeVal == this.IDX_CHANGE_A)
				{
					this.calcBoundaryType();
					num = ((this.alfaMin > num) ? this.alfaMin : num);
					if (this.alfaMax > 0.0)
					{
						num = ((this.alfaMax < num) ? this.alfaMax : num);
					}
					double num2 = BentBoard.getRadius(this.toRad(num), val);
					this._board.BoardRadius = num2;
				}
				else if (changeVal == this.IDX_CHANGE_RAD)
				{
					num = this.toDegree(BentBoard.getAngle(val, this._board.SizeA));
				}
				else if (changeVal == this.IDX_CHANGE_ALFA)
				{
					num = val;
					double num2 = BentBoard.getRadius(this.toRad(num), this._board.SizeA);
					this._board.BoardRadius = num2;
				}
			}
			else if (this.m_lockParam == 1)
			{
				// With the radius locked, A follows from 2R sin(angle/2): R = 300 at 60 degrees
				// gives A = 300.
				if (changeVal == this.IDX_CHANGE_RAD)
				{
					this.calcBoundaryType();
					num = ((this.alfaMin > num) ? this.alfaMin : num);
					if (this.alfaMax > 0.0)
					{
						num = ((this.alfaMax < num) ? this.alfaMax : num);
					}
					double num2 = 2.0 * this._board.BoardRadius * Math.Sin(this.toRad(num / 2.0));
					this._board.setSizeA(num2);
				}
				else if (changeVal == this.IDX_CHANGE_ALFA)
				{
					num = val;
					double num2 = 2.0 * this._board.BoardRadius * Math.Sin(this.toRad(num / 2.0));
					this._board.setSizeA(num2);
				}
				else if (changeVal == this.IDX_CHANGE_A)
				{
					num = this.toDegree(BentBoard.getAngle(this._board.BoardRadius, val));
				}
			}
			else if (this.m_lockParam == 2)
			{
				// With the angle locked and the angle changed, the radius is clamped into the new
				// bounds and A is derived from it.
				if (changeVal == this.IDX_CHANGE_ALFA)
				{
					this.calcBoundaryType();
					num = val;
					double num2 = this._board.BoardRadius;
					num2 = ((this.rMin > num2) ? this.rMin : num2);
					if (this.rMax > 0.0)
					{
						num2 = ((this.rMax < num2) ? this.rMax : num2);
					}
					this._board.BoardRadius = num2;
					num2 = 2.0 * this._board.BoardRadius * Math.Sin(this.toRad(num / 2.0));
					this._board.setSizeA(num2);
				}
				else if (changeVal == this.IDX_CHANGE_RAD)
				{
					double num2 = 2.0 * this._board.BoardRadius * Math.Sin(this.toRad(num / 2.0));
					this._board.setSizeA(num2);
				}
				else if (changeVal == this.IDX_CHANGE_A)
				{
					double num2 = BentBoard.getRadius(this.toRad(num), val);
					this._board.BoardRadius = num2;
				}
			}
			this.sizeA.Text = Round.round(this._board.SizeA, 1);
			this.edtR.Text = Round.round(this._board.BoardRadius, 1);
			this.edtAlfa.Text = Round.round(num, 2);
		}

		/// <summary>
		/// Converts A and the radius to the inner or outer measurement for the current edge type;
		/// the caller flips the board's mode only after this, so the board still reports the old
		/// mode here.
		/// </summary>
		private void changeIntExtParam(bool newInt)
		{
			double val;
			double getSize;
			if (newInt)
			{
				val = this._board.getInternalRadius();
				getSize = this._board.getInternalA(this.m_edgeCommType);
			}
			else
			{
				val = this._board.getExternalRadius();
				getSize = this._board.getExternalA(this.m_edgeCommType);
			}
			this._board.setSizeA(getSize);
			this._board.BoardRadius = val;
			this.setBoardGeomParamToFrom();
			this.setBoardLength();
		}

		/// <summary>
		/// When both straight parts are present the edge type is forced to 1, and types 2 and 3 are
		/// disabled until one part is removed.
		/// </summary>
		private int getEdgeCommType()
		{
			int result = this.m_edgeCommType;
			bool flag = true;
			if (this._board.HaveLeftDirectExtension && this._board.HaveRightDirectExtension)
			{
				result = 1;
				flag = false;
			}
			this.rButType2.Enabled = flag;
			this.rButType3.Enabled = flag;
			return result;
		}

		/// <summary>
		/// A side without a straight part supplies its edge type, left side first; the final call
		/// then applies whatever m_edgeCommType holds at that point.
		/// </summary>
		private void getEdgeTypeFromBoard()
		{
			if (!this._board.HaveLeftDirectExtension)
			{
				this.setType(this._board.LeftEdgeType, true);
			}
			else if (!this._board.HaveRightDirectExtension)
			{
				this.setType(this._board.RightEdgeType, true);
			}
			this.setType(this.m_edgeCommType, true);
		}

		/// <summary>
		/// A side with a straight part always gets type 1; the other side gets the common type.
		/// </summary>
		private void setEdgeTypeToBoard()
		{
			if (this._board.HaveLeftDirectExtension)
			{
				this._board.LeftEdgeType = 1;
			}
			else
			{
				this._board.LeftEdgeType = this.m_edgeCommType;
			}
			if (this._board.HaveRightDirectExtension)
			{
				this._board.RightEdgeType = 1;
				return;
			}
			this._board.RightEdgeType = this.m_edgeCommType;
		}

		/// <summary>
		/// Stores the type, pushes it to both sides of the board, recomputes bounds and clamps the
		/// locked value. The explicit handler call makes the recompute run even when the radio
		/// button was already checked and raised no event.
		/// </summary>
		private void setType(int type, bool setRBut)
		{
			this.m_edgeCommType = type;
			this.setEdgeTypeToBoard();
			RadioButton radioButton = null;
			switch (type)
			{
			case 1:
				radioButton = this.rButType1;
				break;
			case 2:
				radioButton = this.rButType2;
				break;
			case 3:
				radioButton = this.rButType3;
				break;
			}
			this.calcBoundaryType();
			this.setNewTypeBoardParam();
			if (setRBut)
			{
				radioButton.Checked = true;
				this.rButType_checkedChanged(radioButton, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Two horizontal and two vertical lines split the bitmap into a 3 x 3 grid.
		/// </summary>
		private void drawGrid(Graphics g)
		{
			Pen pen = new Pen(System.Drawing.Color.Black, 1f);
			pen.DashStyle = DashStyle.Solid;
			this.xPos = 0;
			this.yPos = this.elSize;
			for (int i = 0; i < 2; i++)
			{
				g.DrawLine(pen, this.xPos, this.yPos, this.xPos + 3 * this.elSize, this.yPos);
				this.yPos += this.elSize;
			}
			this.yPos = 0;
			this.xPos = this.elSize;
			for (int j = 0; j < 2; j++)
			{
				g.DrawLine(pen, this.xPos, this.yPos, this.xPos, this.yPos + 3 * this.elSize);
				this.xPos += this.elSize;
			}
		}

		/// <summary>
		/// Writes the edge labels around the preview: 1-2 at the bottom, 2-3 on the right, 3-4 at
		/// the top and 4-1 on the left, each centred on its side.
		/// </summary>
		private void drawNumber(Graphics g)
		{
			SupportClass.GraphicsManager.manager.SetBackColor(g, SystemColors.Control);
			SupportClass.GraphicsManager.manager.SetFont(g, this.panel_pre.Font);
			Brush brush = SupportClass.GraphicsManager.manager.GetBrush(g);
			string text = "1-2";
			Point size = new Point(this.panel_pre.ClientSize);
			Point textSize = SupportClass.GraphicsManager.GetTextSize(g, this.panel_pre.Font, text);
			this.xPos = size.X / 2 - textSize.X / 2;
			this.yPos = size.Y - textSize.Y;
			g.DrawString(text, this.panel_pre.Font, brush, (float)this.xPos, (float)this.yPos);
			text = "2-3";
			textSize = SupportClass.GraphicsManager.GetTextSize(g, this.panel_pre.Font, text);
			this.xPos = size.X - textSize.X;
			this.yPos = size.Y / 2 - textSize.Y / 2;
			g.DrawString(text, this.panel_pre.Font, brush, (float)this.xPos, (float)this.yPos);
			text = "3-4";
			textSize = SupportClass.GraphicsManager.GetTextSize(g, this.panel_pre.Font, text);
			this.xPos = size.X / 2 - textSize.X / 2;
			this.yPos = 0;
			g.DrawString(text, this.panel_pre.Font, brush, (float)this.xPos, (float)this.yPos);
			text = "4-1";
			textSize = SupportClass.GraphicsManager.GetTextSize(g, this.panel_pre.Font, text);
			this.xPos = 2;
			this.yPos = size.Y / 2 - textSize.Y / 2;
			g.DrawString(text, this.panel_pre.Font, brush, (float)this.xPos, (float)this.yPos);
		}

		/// <summary>
		/// Draws the bottom edge 3 pixels wide, red when selected, from half a cell to two and a
		/// half cells; with 30-pixel cells it runs from x 15 to 75 at y 75. The first xPos value is
		/// overwritten before use.
		/// </summary>
		private void drawBottom(Graphics g, bool selected)
		{
			int num = this.elSize;
			this.xPos = this.elSize;
			this.yPos = 2 * this.elSize + this.elSize_2;
			num += this.elSize_2;
			this.xPos = this.elSize_2;
			num += this.elSize_2;
			Pen pen = new Pen(selected ? System.Drawing.Color.Red : System.Drawing.Color.Black, 3f);
			pen.DashStyle = DashStyle.Solid;
			g.DrawLine(pen, this.xPos, this.yPos, this.xPos + num, this.yPos);
		}

		/// <summary>
		/// Same span as drawBottom, at half a cell from the top.
		/// </summary>
		private void drawTop(Graphics g, bool selected)
		{
			int num = this.elSize;
			this.xPos = this.elSize;
			this.yPos = this.elSize_2;
			num += this.elSize_2;
			this.xPos = this.elSize_2;
			num += this.elSize_2;
			Pen pen = new Pen(selected ? System.Drawing.Color.Red : System.Drawing.Color.Black, 3f);
			pen.DashStyle = DashStyle.Solid;
			g.DrawLine(pen, this.xPos, this.yPos, this.xPos + num, this.yPos);
		}

		/// <summary>
		/// Vertical edge half a cell from the left, spanning half a cell to two and a half cells.
		/// </summary>
		private void drawLeft(Graphics g, bool selected)
		{
			int num = this.elSize;
			this.xPos = this.elSize_2;
			this.yPos = this.elSize;
			num += this.elSize_2;
			this.yPos = this.elSize_2;
			num += this.elSize_2;
			Pen pen = new Pen(selected ? System.Drawing.Color.Red : System.Drawing.Color.Black, 3f);
			pen.DashStyle = DashStyle.Solid;
			g.DrawLine(pen, this.xPos, this.yPos, this.xPos, this.yPos + num);
		}

		/// <summary>
		/// Vertical edge at two and a half cells from the left.
		/// </summary>
		private void drawRight(Graphics g, bool selected)
		{
			int num = this.elSize;
			this.xPos = this.elSize_2 + 2 * this.elSize;
			this.yPos = this.elSize;
			num += this.elSize_2;
			this.yPos = this.elSize_2;
			num += this.elSize_2;
			Pen pen = new Pen(selected ? System.Drawing.Color.Red : System.Drawing.Color.Black, 3f);
			pen.DashStyle = DashStyle.Solid;
			g.DrawLine(pen, this.xPos, this.yPos, this.xPos, this.yPos + num);
		}

		/// <summary>
		/// Outlines the centre cell in blue, from (elSize, elSize) to (2 elSize, 2 elSize).
		/// </summary>
		private void drawMiddle(Graphics g)
		{
			Pen pen = new Pen(System.Drawing.Color.Blue, 2f);
			pen.DashStyle = DashStyle.Solid;
			int num = this.elSize;
			int num2 = this.elSize;
			int num3 = this.elSize;
			int num4 = this.elSize;
			int num5 = this.elSize;
			int num6 = 2 * this.elSize;
			int num7 = 2 * this.elSize;
			int num8 = this.elSize;
			int num9 = this.elSize;
			int num10 = this.elSize;
			int num11 = this.elSize;
			int num12 = this.elSize;
			g.DrawLine(pen, num5, num6, num5 + num, num6);
			g.DrawLine(pen, num7, num8, num7, num8 + num2);
			g.DrawLine(pen, num9, num10, num9 + num3, num10);
			g.DrawLine(pen, num11, num12, num11, num12 + num4);
		}

		/// <summary>
		/// Maps grid flags to list rows: row 0 (1-2) follows the bottom cell 7, row 1 the right
		/// cell 5, row 2 the top cell 1 and row 3 the left cell 3. It then refreshes the edge
		/// selector.
		/// </summary>
		private void selectListViewRow()
		{
			this.lVEdge.Items[0].Selected = this.sel[7];
			this.lVEdge.Items[1].Selected = this.sel[5];
			this.lVEdge.Items[2].Selected = this.sel[1];
			this.lVEdge.Items[3].Selected = this.sel[3];
			this.checkMatEquals();
		}

		/// <summary>
		/// Gives every selected row the same single copy of the material. The type records whether
		/// the edge follows the face (1), the back (2) or its own material (0). Nothing happens
		/// when no row is selected.
		/// </summary>
		private void assignMaterials(global::fo.Material material)
		{
			ListViewItem[] array = new ListViewItem[this.lVEdge.SelectedItems.Count];
			this.lVEdge.SelectedItems.CopyTo(array, 0);
			if (array == null || array.Length == 0)
			{
				return;
			}
			string text = MaterialUtil.getMaterialFullName(material, this.noMat);
			global::fo.Material material2 = this.getMaterial(material);
			int num = 0;
			if (this.selEdgeMat.FaceSelected)
			{
				num = 1;
				text = foStrings.IDS_EDGE_FACE_MAT;
			}
			else if (this.selEdgeMat.BackSelected)
			{
				num = 2;
				text = foStrings.IDS_EDGE_BACK_MAT;
			}
			if (material2 != null)
			{
				material2._type = num;
			}
			for (int i = 0; i < array.Length; i++)
			{
				ListViewItem listViewItem = array[i];
				listViewItem.SubItems[1].Text = text;
				listViewItem.Tag = material2;
				int index = listViewItem.Index;
				this.m_mat[index] = (this.m_edge[index]._material = material2);
				this.m_edge[index].material_type = num;
			}
		}

		/// <summary>
		/// Copies the selection of the four list rows into the matching edge cells of the grid,
		/// leaving corner and centre flags as they were, and then re-applies them to the list.
		/// </summary>
		private void setSelected()
		{
			int num = 0;
			bool[] array = new bool[this.sel.Length];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = this.sel[i];
			}
			bool selected = this.lVEdge.Items[num].Selected;
			if ((!selected && this.sel[7]) || (selected && !this.sel[7]))
			{
				array[7] = selected;
			}
			num++;
			selected = this.lVEdge.Items[num].Selected;
			if ((!selected && this.sel[5]) || (selected && !this.sel[5]))
			{
				array[5] = selected;
			}
			num++;
			selected = this.lVEdge.Items[num].Selected;
			if ((!selected && this.sel[1]) || (selected && !this.sel[1]))
			{
				array[1] = selected;
			}
			num++;
			selected = this.lVEdge.Items[num].Selected;
			if ((!selected && this.sel[3]) || (selected && !this.sel[3]))
			{
				array[3] = selected;
			}
			for (int j = 0; j < array.Length; j++)
			{
				this.sel[j] = array[j];
			}
			this.selectListViewRow();
		}

		/// <summary>
		/// With no row selected the edge selector is disabled. When every selected row has an equal
		/// material, or all have none, that material is shown; a mix, for example one null and one
		/// material, shows the multiple-material state.
		/// </summary>
		private void checkMatEquals()
		{
			ListViewItem[] array = new ListViewItem[this.lVEdge.SelectedItems.Count];
			this.lVEdge.SelectedItems.CopyTo(array, 0);
			if (array == null || array.Length == 0)
			{
				this.selEdgeMat.Enabled = false;
				return;
			}
			this.selEdgeMat.Enabled = true;
			global::fo.Material material = array[0].Tag as global::fo.Material;
			bool flag = true;
			int num = 1;
			while (num < array.Length && flag)
			{
				global::fo.Material material2 = array[num].Tag as global::fo.Material;
				if (material != null && material2 != null)
				{
					flag &= material.Equals(material2);
				}
				else
				{
					flag = (material == null && material2 == null);
				}
				num++;
			}
			if (flag)
			{
				this.selEdgeMat.setMaterial(material);
				return;
			}
			this.selEdgeMat.setMultiMaterial();
		}

		/// <summary>
		/// An unchecked box or a length within tolerance of zero means no straight part.
		/// </summary>
		private double getStraightPartLen(double val, bool isChecked)
		{
			if (!isChecked || Math.Abs(val) < FurnitureObject.tolerance)
			{
				return BentBoard.DIRECT_EXT_NO;
			}
			return val;
		}

		/// <summary>
		/// Checks the left field against its bounds and applies it. A and B are rounded to one
		/// decimal and the angle to two; non-negative values are rounded before the check. An
		/// accepted value updates the board and the dependent fields. A rejected one leaves m_allOK
		/// false, shows the allowed range next to the field and keeps the focus there.
		/// </summary>
		private void edit_leave(object sender, EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox == null)
			{
				return;
			}
			string expression = textBox.Text;
			this.m_allOK = false;
			double val = 0.0;
			ArithmeticParser arithmeticParser = new ArithmeticParser();
			val = arithmeticParser.Parse(expression);
			if (val != double.NaN)
			{
				if (val >= 0.0)
				{
					val = Round.roundDouble(val, 1);
				}
				// A and radius are stored on the board before calulateBoardParam derives the rest
				// from them.
				if (textBox == this.sizeA)
				{
					if (val >= this.aMin && (this.aMax < 0.0 || val <= this.aMax))
					{
						this._board.setSizeA(val);
						this.calulateBoardParam(this.IDX_CHANGE_A, val);
						this.m_allOK = true;
					}
				}
				else if (textBox == this.sizeB)
				{
					if (val >= this.bMin)
					{
						this._board.setSizeB(val);
						this.calulateBoardParam(this.IDX_CHANGE_B, val);
						this.m_allOK = true;
					}
				}
				else if (textBox == this.edtR)
				{
					if (val >= this.rMin && (this.rMax < 0.0 || val <= this.rMax))
					{
						this._board.BoardRadius = val;
						this.calulateBoardParam(this.IDX_CHANGE_RAD, val);
						this.m_allOK = true;
					}
				}
				else if (textBox == this.edtAlfa)
				{
					val = Round.roundDouble(val, 2);
					if (val >= this.alfaMin && (this.alfaMax < 0.0 || val <= this.alfaMax))
					{
						this.calulateBoardParam(this.IDX_CHANGE_ALFA, val);
						this.m_allOK = true;
					}
				}
				else if (textBox == this.edtOver)
				{
					// Overhang is applied to both DeltaA and DeltaB.
					if (val >= 0.0)
					{
						this.m_allOK = true;
						this._board.DeltaA = val;
						this._board.DeltaB = val;
					}
				}
				else if (textBox == this.edtLeftS)
				{
					if (val >= 0.0)
					{
						this.m_allOK = true;
						this.m_leftS = val;
						// A length of 0 removes the straight part rather than storing zero.
						if (val == 0.0)
						{
							this._board.LeftDirectExtension = BentBoard.DIRECT_EXT_NO;
						}
						else
						{
							this._board.LeftDirectExtension = val;
						}
					}
				}
				else if (textBox == this.edtRightS && val >= 0.0)
				{
					this.m_allOK = true;
					this.m_rightS = val;
					if (val == 0.0)
					{
						this._board.RightDirectExtension = BentBoard.DIRECT_EXT_NO;
					}
					else
					{
						this._board.RightDirectExtension = val;
					}
				}
			}
			string error = string.Empty;
			if (this.m_allOK)
			{
				this.setBoardLength();
			}
			else
			{
				if (textBox == this.sizeA)
				{
					// For example, aMin = 64 with no upper limit shows the higher-or-equal text
					// followed by 64.
					if (this.aMax < 0.0)
					{
						error = error + this.msg[4] + Round.round(this.aMin, 1);
					}
					else
					{
						error = string.Concat(new string[]
						{
							error,
							this.msg[1],
							Round.round(this.aMin, 1),
							this.msg[3],
							Round.round(this.aMax, 1)
						});
					}
				}
				else if (textBox == this.sizeB)
				{
					error = error + this.msg[4] + Round.round(this.bMin, 1);
				}
				else if (textBox == this.edtR)
				{
					if (this.rMax < 0.0)
					{
						error = error + this.msg[4] + Round.round(this.rMin, 1);
					}
					else
					{
						error = string.Concat(new string[]
						{
							error,
							this.msg[1],
							Round.round(this.rMin, 1),
							this.msg[3],
							Round.round(this.rMax, 1)
						});
					}
				}
				else if (textBox == this.edtAlfa)
				{
					if (this.alfaMax < 0.0)
					{
						error = error + this.msg[4] + Round.round(this.alfaMin, 2);
					}
					else
					{
						error = string.Concat(new string[]
						{
							error,
							this.msg[1],
							Round.round(this.alfaMin, 2),
							this.msg[3],
							Round.round(this.alfaMax, 2)
						});
					}
				}
				else if (textBox == this.edtOver)
				{
					error = error + this.msg[4] + Round.round(0.0, 1);
				}
				else if (textBox == this.edtLeftS)
				{
					error = error + this.msg[4] + Round.round(0.0, 1);
				}
				else if (textBox == this.edtRightS)
				{
					error = error + this.msg[4] + Round.round(0.0, 1);
				}
				// Selecting the text and making the box active again keeps the user on the invalid
				// field.
				textBox.SelectAll();
				this.ActiveControl = textBox;
			}
			// An empty error string clears a message left by an earlier failure.
			this.errorProvider.SetError(textBox, error);
		}

		private void edt_enter(object sender, EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox == null)
			{
				return;
			}
			textBox.SelectAll();
		}

		/// <summary>
		/// Makes the three alignment boxes act like radio buttons. Checking one unchecks the other
		/// two, whose own events return early, and unchecking the active box checks it again.
		/// </summary>
		private void butAlign_checkedChanged(object source, EventArgs e)
		{
			CheckBox checkBox = source as CheckBox;
			if (checkBox == null)
			{
				return;
			}
			if (!checkBox.Checked)
			{
				if (checkBox == this.last)
				{
					checkBox.Checked = true;
				}
				return;
			}
			this.last = checkBox;
			if (checkBox.Equals(this.butFrontal))
			{
				this.btnVertical.Checked = false;
				this.btnHorizontal.Checked = false;
				this._insertState = 0;
			}
			else if (checkBox.Equals(this.btnHorizontal))
			{
				this.btnVertical.Checked = false;
				this.butFrontal.Checked = false;
				this._insertState = 1;
			}
			else
			{
				if (!checkBox.Equals(this.btnVertical))
				{
					return;
				}
				this.btnHorizontal.Checked = false;
				this.butFrontal.Checked = false;
				this._insertState = 2;
			}
			if (this.isEdit)
			{
				this._insertState = 0;
			}
			this.setButNormImage(this._board.botNorm);
		}

		/// <summary>
		/// Picks the icon from _insertState and the board's botNorm.
		/// </summary>
		private void setButNormImage(bool value)
		{
			bool botNorm = this._board.botNorm;
			if (this._insertState == 0)
			{
				this.btnChangeNorm.Image = (botNorm ? global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.mainFront : global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.mainBack);
				return;
			}
			if (this._insertState == 1)
			{
				this.btnChangeNorm.Image = (botNorm ? global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.HorizontalNormDown : global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.HorizontalNormUp);
				return;
			}
			if (this._insertState == 2)
			{
				this.btnChangeNorm.Image = (botNorm ? global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.VerticalNormLeft : global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.VerticalNormRight);
			}
		}

		private void butChangeNorm_click(object source, EventArgs e)
		{
			this._board.botNorm = !this._board.botNorm;
			this.setButNormImage(this._board.botNorm);
		}

		/// <summary>
		/// In edit mode this is the board's absolute transform; otherwise it is built from the
		/// orientation boxes, the flipped-normal offset and the view option.
		/// </summary>
		public Tform EditorTform
		{
			get
			{
				if (this.isEdit)
				{
					return this._board.getAbsTform();
				}
				int align = this.getAlign();
				return this.getTform(align, this.chckByView.Checked);
			}
		}

		/// <summary>
		/// Closes the form with InsertState 4, the size request, for the caller to handle.
		/// </summary>
		private void butSize_click(object source, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			this.InsertState = 4;
			base.Close();
		}

		private void btnInsert_click(object source, EventArgs e)
		{
			if (!this.btnInsert.Enabled)
			{
				return;
			}
			// Moving focus to the button makes the field being edited raise Leave first, so its
			// value is validated before m_allOK is read.
			this.btnInsert.Focus();
			if (!this.m_allOK)
			{
				return;
			}
			this.getBoard();
			string text = BoardUtil.getMaterialErrorString(this._board);
			if (!string.IsNullOrEmpty(text))
			{
				MessageBox.Show(this, text, this.msg[5], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// A gabarit problem is only a warning: Yes goes on, No stops the insert.
			text = BoardUtil.getMaterialGabaritErrorString(this._board);
			if (!string.IsNullOrEmpty(text) && MessageBox.Show(this, text, this.msg[5], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			// The core must stay at least bMin high once both edge thicknesses are removed; B = 20
			// with 2 mm top and bottom edges leaves 16.
			double num = 0.0;
			if (this._board.BottomEdge != null && this._board.BottomEdge._material != null)
			{
				num += this._board.BottomEdge._material.MaterialThickness;
			}
			if (this._board.TopEdge != null && this._board.TopEdge._material != null)
			{
				num += this._board.TopEdge._material.MaterialThickness;
			}
			if (this._board.SizeB - num < this.bMin)
			{
				text = foStrings.INSUFFICIENT_CORE_HEIGHT;
				MessageBox.Show(this, text, this.msg[5], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Edges that follow the face or back get the board's own material object when the
			// names match; otherwise they fall back to their own material (type 0).
			for (int i = 0; i < this.m_edge.Length; i++)
			{
				if (this.m_edge[i] != null && this.m_edge[i]._material != null)
				{
					if (this.m_edge[i]._material._type == 1)
					{
						if (this._board.materialFace != null && this._board.materialFace.m_name == this.m_edge[i]._material.m_name)
						{
							this.m_edge[i]._material = this._board.materialFace;
						}
						else
						{
							this.m_edge[i]._material._type = 0;
						}
					}
					if (this.m_edge[i]._material._type == 2)
					{
						if (this._board.materialBack != null && this._board.materialBack.m_name == this.m_edge[i]._material.m_name)
						{
							this.m_edge[i]._material = this._board.materialBack;
						}
						else
						{
							this.m_edge[i]._material._type = 0;
						}
					}
				}
			}
			// Edit mode updates the board in place and links it back to its previous parent. The
			// same BentBoard object is then reused for every other ID by switching ObjID and
			// loading that board's base points. The original ID is added back at the end of the
			// list.
			if (this.isEdit)
			{
				this._board.ObjectColor = this.btnColor.ColorNumber;
				int curObjID = bCAD.objectParent(this._board.ObjID);
				this._board.updateBoard();
				if (curObjID > 0)
				{
					bCAD.linkToParent(curObjID, this.ObjID);
				}
				this.m_changeBoard = true;
				if (this.m_boardID != null && this.m_boardID.Count > 0)
				{
					int objID = this._board.ObjID;
					this.removeID(this.m_boardID, this._board.ObjID);
					for (int j = 0; j < this.m_boardID.Count; j++)
					{
						this._board.ObjID = this.m_boardID[j];
						curObjID = bCAD.objectParent(this._board.ObjID);
						this._board.basePoints = bCAD.getObjectVertices(this.m_boardID[j], StdGuids.BoardBasepointsGuid);
						this._board.ObjectColor = this.btnColor.ColorNumber;
						// Base points that fail the test are rebuilt and the board is marked
						// before the normal update.
						if (!this._board.TestBasePoints())
						{
							this._board.iniBasePoints(true);
							this._board.updateBoard(true);
							bCAD.objectMark(this._board.ObjID);
						}
						this._board.updateBoard();
						if (curObjID > 0)
						{
							bCAD.linkToParent(curObjID, this.ObjID);
						}
					}
					this.m_boardID.Add(objID);
				}
				// Each applied edit adds one undo step and clears the redo steps. DialogResult is
				// set here but Close is not called.
				this._undoSteps++;
				this._redoSteps = 0;
				bCAD.fixState(0);
				base.DialogResult = DialogResult.OK;
				this.InsertState = 5;
				return;
			}
			// The board layer is created and made current only on the first insert of this form.
			if (this.m_firstInsert)
			{
				this.m_firstInsert = false;
				bCAD.createLayer(this.layerName);
				bCAD.setLayer(this.layerName, true, true);
			}
			double[] vertex3d = new double[3];
			Tform tform = this.getTform(this.getAlign(), this.chckByView.Checked);
			// The board is built at the origin with the identity transform and botNorm forced to
			// true; the orientation is applied later by the insert editor through
			// CoordinateSystemUser.
			bCAD.setTformIdentity();
			this.old_botNorm = this._board.botNorm;
			this._board.botNorm = true;
			this._board.ObjectColor = this.btnColor.ColorNumber;
			int boardID = this._board.createBoard(vertex3d);
			int[] array = new int[]
			{
				boardID
			};
			bCAD.toTempBuf(array);
			// The first base vertex becomes the insertion point, and all four base vertices go to
			// the insert editor.
			double[][] baseVert = this._board.getBaseVert(vertex3d);
			vertex3d[0] = baseVert[0][0];
			vertex3d[1] = baseVert[0][1];
			vertex3d[2] = baseVert[0][2];
			this.nameBoad.addString();
			this._edtInsert = new EditorInsertBoard(this._ctxt);
			this._edtInsert.UseOrtho = OrthoTypes.Ortho;
			this._edtInsert.BasePointsLayersList.LoadData(baseVert, 4, new CoordinateSystem());
			this._edtInsert.KeepSet = false;
			this._edtInsert.SetsListCycled = false;
			this._edtInsert.ObjsID = array;
			this._edtInsert.Copy = true;
			this._edtInsert.CoordinateSystemUser = new TformExt(tform, true);
			this._edtInsert.SetsDirectionFace = this._board.botNorm;
			this._edtInsert.OnExitToDo = OnExitBehaviour.DoNothing;
			base.DialogResult = DialogResult.OK;
			this.InsertState = 1;
			base.Close();
		}

		private void btnCancel_click(object source, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		public int ObjID
		{
			get
			{
				return this._board.ObjID;
			}
			set
			{
				this._board.ObjID = value;
			}
		}

		/// <summary>
		/// Restores the botNorm value saved before btnInsert_click forced it to true.
		/// </summary>
		public void OldNorm()
		{
			this._board.botNorm = this.old_botNorm;
		}

		/// <summary>
		/// Lets the user pick a saved board from the user Save folder. The board replaces _board
		/// only if its data parses; a failed read or any exception shows the read-error message and
		/// keeps the current board.
		/// </summary>
		private void butRead_click(object source, EventArgs e)
		{
			string id = string.Empty;
			string dir = baseDir.getUserDataDir() + "Save\\";
			FileSelector fileSelector = new FileSelector(id, dir, string.Empty, 6, true);
			string text = fileSelector.SelectFile();
			base.Activate();
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			SupportClass.File file = null;
			try
			{
				file = SupportClass.File.OpenRead(text);
				BentBoard bentBoard = new BentBoard(this._ctxt);
				if (bentBoard.readData(file.ReadBytes((int)file.Length)))
				{
					this._board = bentBoard;
					bool flag = global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.SmpBoardUseFavorites;
					// chkFavorite is cleared while setBoard runs and set afterwards from the
					// stored setting.
					this.chkFavorite.Checked = false;
					this.setBoard();
					this.chkFavorite.Checked = flag;
				}
				else
				{
					MessageBox.Show(this, this.msg[6], this.msg[5], MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			catch (Exception)
			{
				MessageBox.Show(this, this.msg[6], this.msg[5], MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				if (file != null)
				{
					file.Close();
				}
				file = null;
			}
		}

		/// <summary>
		/// getBoard runs first so the file holds the current state; the board name is the default
		/// file name, and write errors are only traced.
		/// </summary>
		private void butSave_click(object source, EventArgs e)
		{
			this.getBoard();
			string id = this._board.Name;
			string dir = baseDir.getUserDataDir() + "Save\\";
			FileSelector fileSelector = new FileSelector(id, dir, string.Empty, 6, false);
			id = fileSelector.SelectFile();
			base.Activate();
			if (string.IsNullOrEmpty(id))
			{
				return;
			}
			SupportClass.File file = null;
			try
			{
				file = SupportClass.File.Create(id);
				file.WriteBytes(this._board.write_Data());
			}
			catch (Exception e2)
			{
				baseDir.traceErrorMessage(e2);
			}
			finally
			{
				if (file != null)
				{
					file.Flush();
					file.Close();
					file = null;
				}
			}
		}

		/// <summary>
		/// Ignores the event raised by the button being unchecked, so each change of type runs
		/// setType once from this handler.
		/// </summary>
		private void rButType_checkedChanged(object source, EventArgs e)
		{
			RadioButton radioButton = (RadioButton)source;
			if (!radioButton.Checked)
			{
				return;
			}
			if (radioButton == this.rButType1)
			{
				this.setType(1, false);
				return;
			}
			if (radioButton == this.rButType2)
			{
				this.setType(2, false);
				return;
			}
			if (radioButton == this.rButType3)
			{
				this.setType(3, false);
				return;
			}
		}

		/// <summary>
		/// Redraws the whole preview into _bmp each time and copies it to the panel; selected edges
		/// are red.
		/// </summary>
		private void panel_pre_paint(object source, PaintEventArgs e)
		{
			Graphics graphics = Graphics.FromImage(this._bmp);
			this.drawGrid(graphics);
			this.drawNumber(graphics);
			this.drawBottom(graphics, this.sel[7]);
			this.drawTop(graphics, this.sel[1]);
			this.drawLeft(graphics, this.sel[3]);
			this.drawRight(graphics, this.sel[5]);
			this.drawMiddle(graphics);
			e.Graphics.DrawImage(this._bmp, 0, 0);
			graphics.Dispose();
		}

		/// <summary>
		/// Clicks right of or below the grid count as the last column or row. Clicking the centre
		/// selects or clears all nine cells. For example, when only the centre is selected, it
		/// toggles to false, all nine then match, the flag flips back, and every cell is selected.
		/// </summary>
		private void panel_pre_mouseDown(object source, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			int x = e.X;
			int y = e.Y;
			int col = x / this.elSize;
			int row = y / this.elSize;
			if (col > 2)
			{
				col = 2;
			}
			if (row > 2)
			{
				row = 2;
			}
			if (col == 1 && row == 1)
			{
				bool flag = !this.sel[4];
				this.sel[4] = flag;
				int i = 0;
				while (i < this.sel.Length)
				{
					if (this.sel[i] != this.sel[4])
					{
						break;
					}
					i++;
				}
				if (i == this.sel.Length)
				{
					flag = !flag;
				}
				for (i = 0; i < this.sel.Length; i++)
				{
					this.sel[i] = flag;
				}
			}
			else
			{
				// A corner click toggles the corner and sets its two neighbouring edges to match
				// it; for example cell 0 sets the top (1) and left (3) edges.
				int cell = row * 3 + col;
				this.sel[cell] = !this.sel[cell];
				if (cell == 0)
				{
					this.sel[1] = (this.sel[3] = this.sel[cell]);
				}
				else if (cell == 2)
				{
					this.sel[1] = (this.sel[5] = this.sel[cell]);
				}
				else if (cell == 6)
				{
					this.sel[3] = (this.sel[7] = this.sel[cell]);
				}
				else if (cell == 8)
				{
					this.sel[5] = (this.sel[7] = this.sel[cell]);
				}
			}
			// The handler is called directly with a panel graphics object so the preview updates
			// at once.
			this.panel_pre_paint(this.panel_pre, new PaintEventArgs(this.panel_pre.CreateGraphics(), this.panel_pre.ClientRectangle));
			this.selectListViewRow();
		}

		private void butInverse_click(object source, EventArgs e)
		{
			for (int i = 0; i < this.sel.Length; i++)
			{
				this.sel[i] = !this.sel[i];
			}
			this.panel_pre_paint(this.panel_pre, new PaintEventArgs(this.panel_pre.CreateGraphics(), this.panel_pre.ClientRectangle));
			this.selectListViewRow();
		}

		/// <summary>
		/// Copies a click in the list into the grid and redraws; the drag and key handlers below do
		/// the same.
		/// </summary>
		private void lVEdge_click(object source, EventArgs e)
		{
			this.setSelected();
			this.panel_pre_paint(this.panel_pre, new PaintEventArgs(this.panel_pre.CreateGraphics(), this.panel_pre.ClientRectangle));
		}

		private void lVEdge_itemDrag(object source, ItemDragEventArgs e)
		{
			this.setSelected();
			this.panel_pre_paint(this.panel_pre, new PaintEventArgs(this.panel_pre.CreateGraphics(), this.panel_pre.ClientRectangle));
		}

		private void lVEdge_keyUp(object source, KeyEventArgs e)
		{
			this.setSelected();
			this.panel_pre_paint(this.panel_pre, new PaintEventArgs(this.panel_pre.CreateGraphics(), this.panel_pre.ClientRectangle));
		}

		/// <summary>
		/// Saves the favourites choice, the stored lengths and lock, and the template file. A
		/// modeless form also ends the editor tool.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardUseFavorites = this.chkFavorite.Checked;
			global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.Save();
			this.writeData();
			this.writeDataINI();
			if (!base.Modal)
			{
				this._ctxt.StopTool();
			}
			base.OnFormClosing(e);
		}

		/// <summary>
		/// Cycles along, across, none, then along again.
		/// </summary>
		private void butTexture_click(object source, EventArgs e)
		{
			this._textureState = (this._textureState + 1) % 3;
			if (this._textureState == 0)
			{
				this.butTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureAlong;
				return;
			}
			if (this._textureState == 1)
			{
				this.butTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureCross;
				return;
			}
			if (this._textureState == 2)
			{
				this.butTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureNone;
			}
		}

		/// <summary>
		/// The length box is editable only when the box is checked and enabled. Adding or removing
		/// a straight part can force edge type 1, so the type is reapplied and the length
		/// refreshed.
		/// </summary>
		private void chBoxLeftS_checkedChanged(object source, EventArgs e)
		{
			bool flag = this.chBoxLeftS.Checked;
			flag &= this.chBoxLeftS.Enabled;
			this.setEditEnabled(this.edtLeftS, flag);
			this._board.LeftDirectExtension = this.getStraightPartLen(this.m_leftS, this.chBoxLeftS.Checked);
			this.m_edgeCommType = this.getEdgeCommType();
			this.setType(this.m_edgeCommType, true);
			this.setBoardLength();
		}

		private void chBoxRightS_checkedChanged(object source, EventArgs e)
		{
			bool flag = this.chBoxRightS.Checked;
			flag &= this.chBoxLeftS.Enabled;
			this.setEditEnabled(this.edtRightS, flag);
			this._board.RightDirectExtension = this.getStraightPartLen(this.m_rightS, this.chBoxRightS.Checked);
			this.m_edgeCommType = this.getEdgeCommType();
			this.setType(this.m_edgeCommType, true);
			this.setBoardLength();
		}

		/// <summary>
		/// Any button other than A or radius locks the angle.
		/// </summary>
		private void rButFix_checkedChanged(object source, EventArgs e)
		{
			RadioButton radioButton = (RadioButton)source;
			if (radioButton.Checked)
			{
				if (radioButton == this.rButFixA)
				{
					this.m_lockParam = 0;
				}
				else if (radioButton == this.rButFixR)
				{
					this.m_lockParam = 1;
				}
				else
				{
					this.m_lockParam = 2;
				}
				this.setLockParam();
			}
		}

		/// <summary>
		/// Converts A and the radius with the old mode, then switches the mode, then recomputes
		/// bounds; switching first would convert from the wrong measurement.
		/// </summary>
		private void chBoxIntR_checkedChanged(object source, EventArgs e)
		{
			bool @checked = this.chBoxIntR.Checked;
			this.changeIntExtParam(@checked);
			this._board.setByInternalRadius(@checked);
			this.calcBoundaryType();
		}

		/// <summary>
		/// A new core material changes the thickness, so bounds and enabled state are recomputed.
		/// </summary>
		private void selCoreMat_matChangeEvent(object source, EventArgs e)
		{
			this._board.materialCore = this.selCoreMat.getMaterial();
			this.setThickness();
		}

		/// <summary>
		/// Edges that follow the face material are pointed at the new face material.
		/// </summary>
		private void selFaceMat_matChangeEvent(object source, EventArgs e)
		{
			this._board.materialFace = this.selFaceMat.getMaterial();
			this.selEdgeMat.setFaceMaterial(this._board.materialFace);
			this.setThickness();
			for (int i = 0; i < this.m_edge.Length; i++)
			{
				if (this.m_edge[i] != null && this.m_edge[i].material_type == 1)
				{
					this.m_edge[i]._material = this._board.materialFace;
				}
			}
		}

		private void selBackMat_matChangeEvent(object source, EventArgs e)
		{
			this._board.materialBack = this.selBackMat.getMaterial();
			this.selEdgeMat.setBackMaterial(this._board.materialBack);
			this.setThickness();
			for (int i = 0; i < this.m_edge.Length; i++)
			{
				if (this.m_edge[i] != null && this.m_edge[i].material_type == 2)
				{
					this.m_edge[i]._material = this._board.materialBack;
				}
			}
		}

		/// <summary>
		/// Applies the chosen material to the selected rows and refreshes the list.
		/// </summary>
		private void selEdgeMat_matChangeEvent(object source, EventArgs e)
		{
			global::fo.Material material = this.selEdgeMat.getMaterial();
			this.assignMaterials(material);
			this.setEdge();
		}

		private void butCodeParam_click(object source, EventArgs e)
		{
			ConstCodePartForm constCodePartForm = new ConstCodePartForm();
			constCodePartForm.setPrefixFileName(baseDir.getUserDataDir() + "AutoNumPref.dat");
			constCodePartForm.setAutoCodeParam(this.m_autoCodeParam);
			Utils.setModalFormLocation(constCodePartForm, this);
			constCodePartForm.ShowDialog(this);
		}

		/// <summary>
		/// Writes the prefix and the current index, then advances the index. It wraps to 1 past
		/// MaxCodeIndex: with a maximum of 999, using 999 leaves 1 for the next code. A prefix type
		/// other than the two handled throws.
		/// </summary>
		private void butNextCode_click(object source, EventArgs e)
		{
			if (this.m_autoCodeParam == null)
			{
				return;
			}
			string prefixIdentical;
			if (this.m_autoCodeParam.codePrefixType == CodePrefixTypeEnum.Identical)
			{
				prefixIdentical = this.m_autoCodeParam.prefixIdentical;
			}
			else
			{
				if (this.m_autoCodeParam.codePrefixType != CodePrefixTypeEnum.SeparateByDetail)
				{
					throw new ApplicationException();
				}
				prefixIdentical = this.m_autoCodeParam.prefixBendBoard;
			}
			this.edtCode.Text = prefixIdentical + this.m_autoCodeParam.getStringCodeRepresentation(this.m_autoCodeParam.firstIndex);
			this.m_autoCodeParam.firstIndex++;
			if (this.m_autoCodeParam.MaxCodeIndex < this.m_autoCodeParam.firstIndex)
			{
				this.m_autoCodeParam.firstIndex = 1;
			}
		}

		private void OnFavoriteChanged(object sender, EventArgs e)
		{
			this.nameBoad.UseTextChanged = this.chkFavorite.Checked;
			this.chkFavorite.Image = (this.chkFavorite.Checked ? global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.Favorites_x16 : global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.NoFavorites_x16);
		}

		/// <summary>
		/// Applies the short-name choice to all four selectors and the edge list.
		/// </summary>
		private void OnShortNames(object sender, EventArgs e)
		{
			bool @checked = this.chkShortNames.Checked;
			this.selBackMat.ShortNames = @checked;
			this.selFaceMat.ShortNames = @checked;
			this.selCoreMat.ShortNames = @checked;
			this.selEdgeMat.ShortNames = @checked;
			this.setEdge();
			this.chkShortNames.Image = (@checked ? global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.layout_x32 : global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.layout_content_x32);
		}

		/// <summary>
		/// Stores the short-name choice and the window size, which the insert-mode constructor
		/// reads back.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardShortNames = this.chkShortNames.Checked;
			global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardWidth = base.Width;
			global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.RoundBoardHeight = base.Height;
			global::CyteRel.Plugins.Furniture.Boards.BoardsSettings.Default.Save();
			base.OnClosing(e);
		}

		/// <summary>
		/// Escape closes the form with Abort, not Cancel, and the key is not passed on.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				base.DialogResult = DialogResult.Abort;
				base.Close();
				return false;
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Setting the count also enables or disables the undo button.
		/// </summary>
		public int UndoSteps
		{
			get
			{
				return this._undoSteps;
			}
			set
			{
				this._undoSteps = value;
				this.btnUndo.Enabled = (this._undoSteps > 0);
			}
		}

		public int RedoSteps
		{
			get
			{
				return this._redoSteps;
			}
			set
			{
				this._redoSteps = value;
				this.btnRedo.Enabled = (this._redoSteps > 0);
			}
		}

		/// <summary>
		/// Asks the editor to undo and moves one step from the undo count to the redo count.
		/// </summary>
		private void OnUndo(object sender, EventArgs e)
		{
			new CyteRel.bCAD4.Editor(this._ctxt).onPluginUndo();
			this._undoSteps--;
			this.btnUndo.Enabled = (this._undoSteps > 0);
			this._redoSteps++;
			this.btnRedo.Enabled = (this._redoSteps > 0);
		}

		/// <summary>
		/// Asks the editor to redo and moves one step from the redo count to the undo count.
		/// </summary>
		private void OnRedo(object sender, EventArgs e)
		{
			new CyteRel.bCAD4.Editor(this._ctxt).onPluginRedo();
			this._redoSteps--;
			this.btnRedo.Enabled = (this._redoSteps > 0);
			this._undoSteps++;
			this.btnUndo.Enabled = (this._undoSteps > 0);
		}

		private void initForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Before a material changes: the change goes ahead (cancel stays as raised).
		/// </summary>
		private void selMat_matBeforeChangeEvent(object sender, MatBeforeChangeEvent e)
		{
		}

		/// <summary>
		/// Builds the controls from the form's resources and wires the handlers. The geometry edit
		/// boxes share edit_leave and edt_enter, the three alignment boxes share
		/// butAlign_checkedChanged, the three lock buttons share rButFix_checkedChanged, and all
		/// four material selectors share selMat_matBeforeChangeEvent.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::CyteRel.Plugins.Furniture.Boards.RoundBoardForm));
			this.lblCode = new global::System.Windows.Forms.Label();
			this.lblMat = new global::System.Windows.Forms.Label();
			this.lblBMat = new global::System.Windows.Forms.Label();
			this.lblMatCore = new global::System.Windows.Forms.Label();
			this.lblCode1 = new global::System.Windows.Forms.Label();
			this.edtCode = new global::System.Windows.Forms.TextBox();
			this.FrameBox = new global::System.Windows.Forms.GroupBox();
			this.edtLen = new global::System.Windows.Forms.TextBox();
			this.lblLength = new global::System.Windows.Forms.Label();
			this.lblBentOver = new global::System.Windows.Forms.Label();
			this.edtOver = new global::System.Windows.Forms.TextBox();
			this.chBoxIntR = new global::System.Windows.Forms.CheckBox();
			this.edtRightS = new global::System.Windows.Forms.TextBox();
			this.edtLeftS = new global::System.Windows.Forms.TextBox();
			this.chBoxRightS = new global::System.Windows.Forms.CheckBox();
			this.chBoxLeftS = new global::System.Windows.Forms.CheckBox();
			this.pictureBox5 = new global::System.Windows.Forms.PictureBox();
			this.butSize = new global::System.Windows.Forms.Button();
			this.rButFixAlfa = new global::System.Windows.Forms.RadioButton();
			this.rButFixR = new global::System.Windows.Forms.RadioButton();
			this.rButFixA = new global::System.Windows.Forms.RadioButton();
			this.chBoxBendPlace = new global::System.Windows.Forms.CheckBox();
			this.edtR = new global::System.Windows.Forms.TextBox();
			this.edtAlfa = new global::System.Windows.Forms.TextBox();
			this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
			this.sizeA = new global::System.Windows.Forms.TextBox();
			this.lblA = new global::System.Windows.Forms.Label();
			this.lblB = new global::System.Windows.Forms.Label();
			this.sizeB = new global::System.Windows.Forms.TextBox();
			this.butTexture = new global::System.Windows.Forms.Button();
			this.grBoxAlign = new global::System.Windows.Forms.GroupBox();
			this.btnVertical = new global::System.Windows.Forms.CheckBox();
			this.btnHorizontal = new global::System.Windows.Forms.CheckBox();
			this.butFrontal = new global::System.Windows.Forms.CheckBox();
			this.chckByView = new global::System.Windows.Forms.CheckBox();
			this.btnChangeNorm = new global::System.Windows.Forms.CheckBox();
			this.sizeT = new global::System.Windows.Forms.TextBox();
			this.rButType3 = new global::System.Windows.Forms.RadioButton();
			this.rButType2 = new global::System.Windows.Forms.RadioButton();
			this.rButType1 = new global::System.Windows.Forms.RadioButton();
			this.lVEdge = new global::System.Windows.Forms.ListView();
			this.columnHeader1 = new global::System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new global::System.Windows.Forms.ColumnHeader();
			this.btnInsert = new global::System.Windows.Forms.Button();
			this.btnCancel = new global::System.Windows.Forms.Button();
			this.lblEdge = new global::System.Windows.Forms.Label();
			this.panel1 = new global::System.Windows.Forms.Panel();
			this.panel_pre = new global::System.Windows.Forms.Panel();
			this.grBoxEdges = new global::System.Windows.Forms.GroupBox();
			this.butNextCode = new global::System.Windows.Forms.Button();
			this.selEdgeMat = new global::fo.ui.SelectMatCtrl(false);
			this.selBackMat = new global::fo.ui.SelectMatCtrl(true);
			this.selFaceMat = new global::fo.ui.SelectMatCtrl(true);
			this.selCoreMat = new global::fo.ui.SelectMatCtrl(true);
			this.errorProvider = new global::System.Windows.Forms.ErrorProvider(this.components);
			this.butCodeParam = new global::System.Windows.Forms.Button();
			this.butSave = new global::System.Windows.Forms.Button();
			this.butRead = new global::System.Windows.Forms.Button();
			this.btnColor = new global::bCAD_Controls.ColorNumberButton();
			this.breakLine1 = new global::bCAD_Controls.BreakLine();
			this.nameBoad = new global::fo.ui.ComboBoxEx();
			this.chkFavorite = new global::System.Windows.Forms.CheckBox();
			this.chkShortNames = new global::System.Windows.Forms.CheckBox();
			this.edtComment = new global::System.Windows.Forms.TextBox();
			this.label4 = new global::System.Windows.Forms.Label();
			this.btnRedo = new global::System.Windows.Forms.Button();
			this.btnUndo = new global::System.Windows.Forms.Button();
			this.toolTip = new global::System.Windows.Forms.ToolTip(this.components);
			this.FrameBox.SuspendLayout();
			((ISupportInitialize)this.pictureBox5).BeginInit();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			this.grBoxAlign.SuspendLayout();
			this.panel1.SuspendLayout();
			this.grBoxEdges.SuspendLayout();
			((ISupportInitialize)this.errorProvider).BeginInit();
			base.SuspendLayout();
			this.lblCode.AccessibleDescription = null;
			this.lblCode.AccessibleName = null;
			resources.ApplyResources(this.lblCode, "lblCode");
			this.errorProvider.SetError(this.lblCode, resources.GetString("lblCode.Error"));
			this.errorProvider.SetIconAlignment(this.lblCode, (ErrorIconAlignment)resources.GetObject("lblCode.IconAlignment"));
			this.errorProvider.SetIconPadding(this.lblCode, (int)resources.GetObject("lblCode.IconPadding"));
			this.lblCode.Name = "lblCode";
			this.toolTip.SetToolTip(this.lblCode, resources.GetString("lblCode.ToolTip"));
			this.lblMat.AccessibleDescription = null;
			this.lblMat.AccessibleName = null;
			resources.ApplyResources(this.lblMat, "lblMat");
			this.errorProvider.SetError(this.lblMat, resources.GetString("lblMat.Error"));
			this.lblMat.Font = null;
			this.errorProvider.SetIconAlignment(this.lblMat, (ErrorIconAlignment)resources.GetObject("lblMat.IconAlignment"));
			this.errorProvider.SetIconPadding(this.lblMat, (int)resources.GetObject("lblMat.IconPadding"));
			this.lblMat.Name = "lblMat";
			this.toolTip.SetToolTip(this.lblMat, resources.GetString("lblMat.ToolTip"));
			this.lblBMat.AccessibleDescription = null;
			this.lblBMat.AccessibleName = null;
			resources.ApplyResources(this.lblBMat, "lblBMat");
			this.errorProvider.SetError(this.lblBMat, resources.GetString("lblBMat.Error"));
			this.lblBMat.Font = null;
			this.errorProvider.SetIconAlignment(this.lblBMat, (ErrorIconAlignment)resources.GetObject("lblBMat.IconAlignment"));
			this.errorProvider.SetIconPadding(this.lblBMat, (int)resources.GetObject("lblBMat.IconPadding"));
			this.lblBMat.Name = "lblBMat";
			this.toolTip.SetToolTip(this.lblBMat, resources.GetString("lblBMat.ToolTip"));
			this.lblMatCore.AccessibleDescription = null;
			this.lblMatCore.AccessibleName = null;
			resources.ApplyResources(this.lblMatCore, "lblMatCore");
			this.errorProvider.SetError(this.lblMatCore, resources.GetString("lblMatCore.Error"));
			this.lblMatCore.Font = null;
			this.errorProvider.SetIconAlignment(this.lblMatCore, (ErrorIconAlignment)resources.GetObject("lblMatCore.IconAlignment"));
			this.errorProvider.SetIconPadding(this.lblMatCore, (int)resources.GetObject("lblMatCore.IconPadding"));
			this.lblMatCore.Name = "lblMatCore";
			this.toolTip.SetToolTip(this.lblMatCore, resources.GetString("lblMatCore.ToolTip"));
			this.lblCode1.AccessibleDescription = null;
			this.lblCode1.AccessibleName = null;
			resources.ApplyResources(this.lblCode1, "lblCode1");
			this.errorProvider.SetError(this.lblCode1, resources.GetString("lblCode1.Error"));
			this.lblCode1.Font = null;
			this.errorProvider.SetIconAlignment(this.lblCode1, (ErrorIconAlignment)resources.GetObject("lblCode1.IconAlignment"));
			this.errorProvider.SetIconPadding(this.lblCode1, (int)resources.GetObject("lblCode1.IconPadding"));
			this.lblCode1.Name = "lblCode1";
			this.toolTip.SetToolTip(this.lblCode1, resources.GetString("lblCode1.ToolTip"));
			this.edtCode.AcceptsReturn = true;
			this.edtCode.AccessibleDescription = null;
			this.edtCode.AccessibleName = null;
			resources.ApplyResources(this.edtCode, "edtCode");
			this.edtCode.BackgroundImage = null;
			this.errorProvider.SetError(this.edtCode, resources.GetString("edtCode.Error"));
			this.edtCode.Font = null;
			this.errorProvider.SetIconAlignment(this.edtCode, (ErrorIconAlignment)resources.GetObject("edtCode.IconAlignment"));
			this.errorProvider.SetIconPadding(this.edtCode, (int)resources.GetObject("edtCode.IconPadding"));
			this.edtCode.Name = "edtCode";
			this.toolTip.SetToolTip(this.edtCode, resources.GetString("edtCode.ToolTip"));
			this.edtCode.Enter += this.edt_enter;
			this.FrameBox.AccessibleDescription = null;
			this.FrameBox.AccessibleName = null;
			resources.ApplyResources(this.FrameBox, "FrameBox");
			this.FrameBox.BackgroundImage = null;
			this.FrameBox.Controls.Add(this.edtLen);
			this.FrameBox.Controls.Add(this.lblLength);
			this.FrameBox.Controls.Add(this.lblBentOver);
			this.FrameBox.Controls.Add(this.edtOver);
			this.FrameBox.Controls.Add(this.chBoxIntR);
			this.FrameBox.Controls.Add(this.edtRightS);
			this.FrameBox.Controls.Add(this.edtLeftS);
			this.FrameBox.Controls.Add(this.chBoxRightS);
			this.FrameBox.Controls.Add(this.chBoxLeftS);
			this.FrameBox.Controls.Add(this.pictureBox5);
			this.FrameBox.Controls.Add(this.butSize);
			this.FrameBox.Controls.Add(this.rButFixAlfa);
			this.FrameBox.Controls.Add(this.rButFixR);
			this.FrameBox.Controls.Add(this.rButFixA);
			this.FrameBox.Controls.Add(this.chBoxBendPlace);
			this.FrameBox.Controls.Add(this.edtR);
			this.FrameBox.Controls.Add(this.edtAlfa);
			this.FrameBox.Controls.Add(this.pictureBox1);
			this.FrameBox.Controls.Add(this.sizeA);
			this.FrameBox.Controls.Add(this.lblA);
			this.FrameBox.Controls.Add(this.lblB);
			this.FrameBox.Controls.Add(this.sizeB);
			this.FrameBox.Controls.Add(this.butTexture);
			this.errorProvider.SetError(this.FrameBox, resources.GetString("FrameBox.Error"));
			this.FrameBox.Font = null;
			this.errorProvider.SetIconAlignment(this.FrameBox, (ErrorIconAlignment)resources.GetObject("FrameBox.IconAlignment"));
			this.errorProvider.SetIconPadding(this.FrameBox, (int)resources.GetObject("FrameBox.IconPadding"));
			this.FrameBox.Name = "FrameBox";
			this.FrameBox.TabStop = false;
			this.toolTip.SetToolTip(this.FrameBox, resources.GetString("FrameBox.ToolTip"));
			this.edtLen.AcceptsReturn = true;
			this.edtLen.AccessibleDescription = null;
			this.edtLen.AccessibleName = null;
			resources.ApplyResources(this.edtLen, "edtLen");
			this.edtLen.BackColor = SystemColors.Control;
			this.edtLen.BackgroundImage = null;
			this.errorProvider.SetError(this.edtLen, resources.GetString("edtLen.Error"));
			this.edtLen.Font = null;
			this.errorProvider.SetIconAlignment(this.edtLen, (ErrorIconAlignment)resources.GetObject("edtLen.IconAlignment"));
			this.errorProvider.SetIconPadding(this.edtLen, (int)resources.GetObject("edtLen.IconPadding"));
			this.edtLen.Name = "edtLen";
			this.edtLen.ReadOnly = true;
			this.edtLen.TabStop = false;
			this.toolTip.SetToolTip(this.edtLen, resources.GetString("edtLen.ToolTip"));
			this.lblLength.AccessibleDescription = null;
			this.lblLength.AccessibleName = null;
			resources.ApplyResources(this.lblLength, "lblLength");
			this.errorProvider.SetError(this.lblLength, resources.GetString("lblLength.Error"));
			this.lblLength.Font = null;
			this.errorProvider.SetIconAlignment(this.lblLength, (ErrorIconAlignment)resources.GetObject("lblLength.IconAlignment"));
			this.errorProvider.SetIconPadding(this.lblLength, (int)resources.GetObject("lblLength.IconPadding"));
			this.lblLength.Name = "lblLength";
			this.toolTip.SetToolTip(this.lblLength, resources.GetString("lblLength.ToolTip"));
			this.lblBentOver.AccessibleDescription = null;
			this.lblBentOver.AccessibleName = null;
			resources.ApplyResources(this.lblBentOver, "lblBentOver");
			this.errorProvider.SetError(this.lblBentOver, resources.GetString("lblBentOver.Error"));
			this.lblBentOver.Font = null;
			this.errorProvider.SetIconAlignment(this.lblBentOver, (ErrorIconAlignment)resources.GetObject("lblBentOver.IconAlignment"));
			this.errorProvider.SetIconPadding(this.lblBentOver, (int)resources.GetObject("lblBentOver.IconPadding"));
			this.lblBentOver.Name = "lblBentOver";
			this.toolTip.SetToolTip(this.lblBentOver, resources.GetString("lblBentOver.ToolTip"));
			this.edtOver.AcceptsReturn = true;
			this.edtOver.AccessibleDescription = null;
			this.edtOver.AccessibleName = null;
			resources.ApplyResources(this.edtOver, "edtOver");
			this.edtOver.BackgroundImage = null;
			this.errorProvider.SetError(this.edtOver, resources.GetString("edtOver.Error"));
			this.edtOver.Font = null;
			this.errorProvider.SetIconAlignment(this.edtOver, (ErrorIconAlignment)resources.GetObject("edtOver.IconAlignment"));
			this.errorProvider.SetIconPadding(this.edtOver, (int)resources.GetObject("edtOver.IconPadding"));
			this.edtOver.Name = "edtOver";
			this.toolTip.SetToolTip(this.edtOver, resources.GetString("edtOver.ToolTip"));
			this.edtOver.Leave += this.edit_leave;
			this.edtOver.Enter += this.edt_enter;
			this.chBoxIntR.AccessibleDescription = null;
			this.chBoxIntR.AccessibleName = null;
			resources.ApplyResources(this.chBoxIntR, "chBoxIntR");
			this.chBoxIntR.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxIntR, resources.GetString("chBoxIntR.Error"));
			this.chBoxIntR.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxIntR, (ErrorIconAlignment)resources.GetObject("chBoxIntR.IconAlignment"));
			this.errorProvider.SetIconPadding(this.chBoxIntR, (int)resources.GetObject("chBoxIntR.IconPadding"));
			this.chBoxIntR.Name = "chBoxIntR";
			this.toolTip.SetToolTip(this.chBoxIntR, resources.GetString("chBoxIntR.ToolTip"));
			this.chBoxIntR.CheckedChanged += this.chBoxIntR_checkedChanged;
			this.edtRightS.AcceptsReturn = true;
			this.edtRightS.AccessibleDescription = null;
			this.edtRightS.AccessibleName = null;
			resources.ApplyResources(this.edtRightS, "edtRightS");
			this.edtRightS.BackgroundImage = null;
			this.errorProvider.SetError(this.edtRightS, resources.GetString("edtRightS.Error"));
			this.edtRightS.Font = null;
			this.errorProvider.SetIconAlignment(this.edtRightS, (ErrorIconAlignment)resources.GetObject("edtRightS.IconAlignment"));
			this.errorProvider.SetIconPadding(this.edtRightS, (int)resources.GetObject("edtRightS.IconPadding"));
			this.edtRightS.Name = "edtRightS";
			this.toolTip.SetToolTip(this.edtRightS, resources.GetString("edtRightS.ToolTip"));
			this.edtRightS.Leave += this.edit_leave;
			this.edtRightS.Enter += this.edt_enter;
			this.edtLeftS.AcceptsReturn = true;
			this.edtLeftS.AccessibleDescription = null;
			this.edtLeftS.AccessibleName = null;
			resources.ApplyResources(this.edtLeftS, "edtLeftS");
			this.edtLeftS.BackgroundImage = null;
			this.errorProvider.SetError(this.edtLeftS, resources.GetString("edtLeftS.Error"));
			this.edtLeftS.Font = null;
			this.errorProvider.SetIconAlignment(this.edtLeftS, (ErrorIconAlignment)resources.GetObject("edtLeftS.IconAlignment"));
			this.errorProvider.SetIconPadding(this.edtLeftS, (int)resources.GetObject("edtLeftS.IconPadding"));
			this.edtLeftS.Name = "edtLeftS";
			this.toolTip.SetToolTip(this.edtLeftS, resources.GetString("edtLeftS.ToolTip"));
			this.edtLeftS.Leave += this.edit_leave;
			this.edtLeftS.Enter += this.edt_enter;
			this.chBoxRightS.AccessibleDescription = null;
			this.chBoxRightS.AccessibleName = null;
			resources.ApplyResources(this.chBoxRightS, "chBoxRightS");
			this.chBoxRightS.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxRightS, resources.GetString("chBoxRightS.Error"));
			this.chBoxRightS.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxRightS, (ErrorIconAlignment)resources.GetObject("chBoxRightS.IconAlignment"));
			this.errorProvider.SetIconPadding(this.chBoxRightS, (int)resources.GetObject("chBoxRightS.IconPadding"));
			this.chBoxRightS.Name = "chBoxRightS";
			this.chBoxRightS.TabStop = false;
			this.toolTip.SetToolTip(this.chBoxRightS, resources.GetString("chBoxRightS.ToolTip"));
			this.chBoxRightS.CheckedChanged += this.chBoxRightS_checkedChanged;
			this.chBoxLeftS.AccessibleDescription = null;
			this.chBoxLeftS.AccessibleName = null;
			resources.ApplyResources(this.chBoxLeftS, "chBoxLeftS");
			this.chBoxLeftS.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxLeftS, resources.GetString("chBoxLeftS.Error"));
			this.chBoxLeftS.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxLeftS, (ErrorIconAlignment)resources.GetObject("chBoxLeftS.IconAlignment"));
			this.errorProvider.SetIconPadding(this.chBoxLeftS, (int)resources.GetObject("chBoxLeftS.IconPadding"));
			this.chBoxLeftS.Name = "chBoxLeftS";
			this.chBoxLeftS.TabStop = false;
			this.toolTip.SetToolTip(this.chBoxLeftS, resources.GetString("chBoxLeftS.ToolTip"));
			this.chBoxLeftS.CheckedChanged += this.chBoxLeftS_checkedChanged;
			this.pictureBox5.AccessibleDescription = null;
			this.pictureBox5.AccessibleName = null;
			resources.ApplyResources(this.pictureBox5, "pictureBox5");
			this.pictureBox5.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox5, resources.GetString("pictureBox5.Error"));
			this.pictureBox5.ErrorImage = null;
			this.pictureBox5.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox5, (ErrorIconAlignment)resources.GetObject("pictureBox5.IconAlignment"));
			this.errorProvider.SetIconPadding(this.pictureBox5, (int)resources.GetObject("pictureBox5.IconPadding"));
			this.pictureBox5.Image = Resources.RoundBoardTailsDim;
			this.pictureBox5.ImageLocation = null;
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox5, resources.GetString("pictureBox5.ToolTip"));
			this.butSize.AccessibleDescription = null;
			this.butSize.AccessibleName = null;
			resources.ApplyResources(this.butSize, "butSize");
			this.butSize.BackgroundImage = null;
			this.errorProvider.SetError(this.butSize, resources.GetString("butSize.Error"));
			this.butSize.Font = null;
			this.errorProvider.SetIconAlignment(this.butSize, (ErrorIconAlignment)resources.GetObject("butSize.IconAlignment"));
			this.errorProvider.SetIconPadding(this.butSize, (int)resources.GetObject("butSize.IconPadding"));
			this.butSize.Name = "butSize";
			this.toolTip.SetToolTip(this.butSize, resources.GetString("butSize.ToolTip"));
			this.butSize.Click += this.butSize_click;
			this.rButFixAlfa.AccessibleDescription = null;
			this.rButFixAlfa.AccessibleName = null;
			resources.ApplyResources(this.rButFixAlfa, "rButFixAlfa");
			this.rButFixAlfa.BackgroundImage = null;
			this.errorProvider.SetError(this.rButFixAlfa, resources.GetString("rButFixAlfa.Error"));
			this.rButFixAlfa.Font = null;
			this.errorProvider.SetIconAlignment(this.rButFixAlfa, (ErrorIconAlignment)resources.GetObject("rButFixAlfa.IconAlignment"));
			this.errorProvider.SetIconPadding(this.rButFixAlfa, (int)resources.GetObject("rButFixAlfa.IconPadding"));
			this.rButFixAlfa.Image = Resources.lock_x20_Open;
			this.rButFixAlfa.Name = "rButFixAlfa";
			this.toolTip.SetToolTip(this.rButFixAlfa, resources.GetString("rButFixAlfa.ToolTip"));
			this.rButFixAlfa.CheckedChanged += this.rButFix_checkedChanged;
			this.rButFixR.AccessibleDescription = null;
			this.rButFixR.AccessibleName = null;
			resources.ApplyResources(this.rButFixR, "rButFixR");
			this.rButFixR.BackgroundImage = null;
			this.errorProvider.SetError(this.rButFixR, resources.GetString("rButFixR.Error"));
			this.rButFixR.Font = null;
			this.errorProvider.SetIconAlignment(this.rButFixR, (ErrorIconAlignment)resources.GetObject("rButFixR.IconAlignment"));
			this.errorProvider.SetIconPadding(this.rButFixR, (int)resources.GetObject("rButFixR.IconPadding"));
			this.rButFixR.Image = Resources.lock_x20_Open;
			this.rButFixR.Name = "rButFixR";
			this.toolTip.SetToolTip(this.rButFixR, resources.GetString("rButFixR.ToolTip"));
			this.rButFixR.CheckedChanged += this.rButFix_checkedChanged;
			this.rButFixA.AccessibleDescription = null;
			this.rButFixA.AccessibleName = null;
			resources.ApplyResources(this.rButFixA, "rButFixA");
			this.rButFixA.BackgroundImage = null;
			this.errorProvider.SetError(this.rButFixA, resources.GetString("rButFixA.Error"));
			this.rButFixA.Font = null;
			this.errorProvider.SetIconAlignment(this.rButFixA, (ErrorIconAlignment)resources.GetObject("rButFixA.IconAlignment"));
			this.errorProvider.SetIconPadding(this.rButFixA, (int)resources.GetObject("rButFixA.IconPadding"));
			this.rButFixA.Image = Resources.lock_x20_Closed;
			this.rButFixA.Name = "rButFixA";
			this.toolTip.SetToolTip(this.rButFixA, resources.GetString("rButFixA.ToolTip"));
			this.rButFixA.CheckedChanged += this.rButFix_checkedChanged;
			this.chBoxBendPlace.AccessibleDescription = null;
			this.chBoxBendPlace.AccessibleName = null;
			resources.ApplyResources(this.chBoxBendPlace, "chBoxBendPlace");
			this.chBoxBendPlace.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxBendPlace, resources.GetString("chBoxBendPlace.Error"));
			this.chBoxBendPlace.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxBendPlace, (ErrorIconAlignment)resources.GetObject("chBoxBendPlace.IconAlignment"));
			this.errorProvider.SetIconPadding(this.chBoxBendPlace, (int)resources.GetObject("chBoxBendPlace.IconPadding"));
			this.chBoxBendPlace.Name = "chBoxBendPlace";
			this.toolTip.SetToolTip(this.chBoxBendPlace, resources.GetString("chBoxBendPlace.ToolTip"));
			this.edtR.AcceptsReturn = true;
			this.edtR.AccessibleDescription = null;
			this.edtR.AccessibleName = null;
			resources.ApplyResources(this.edtR, "edtR");
			this.edtR.BackgroundImage = null;
			this.errorProvider.SetError(this.edtR, resources.GetString("edtR.Error"));
			this.edtR.Font = null;
			this.errorProvider.SetIconAlignment(this.edtR, (ErrorIconAlignment)resources.GetObject("edtR.IconAlignment"));
			this.errorProvider.SetIconPadding(this.edtR, (int)resources.GetObject("edtR.IconPadding"));
			this.edtR.Name = "edtR";
			this.toolTip.SetToolTip(this.edtR, resources.GetString("edtR.ToolTip"));
			this.edtR.Leave += this.edit_leave;
			this.edtR.Enter += this.edt_enter;
			this.edtAlfa.AcceptsReturn = true;
			this.edtAlfa.AccessibleDescription = null;
			this.edtAlfa.AccessibleName = null;
			resources.ApplyResources(this.edtAlfa, "edtAlfa");
			this.edtAlfa.BackgroundImage = null;
			this.errorProvider.SetError(this.edtAlfa, resources.GetString("edtAlfa.Error"));
			this.edtAlfa.Font = null;
			this.errorProvider.SetIconAlignment(this.edtAlfa, (ErrorIconAlignment)resources.GetObject("edtAlfa.IconAlignment"));
			this.errorProvider.SetIconPadding(this.edtAlfa, (int)resources.GetObject("edtAlfa.IconPadding"));
			this.edtAlfa.Name = "edtAlfa";
			this.toolTip.SetToolTip(this.edtAlfa, resources.GetString("edtAlfa.ToolTip"));
			this.edtAlfa.Leave += this.edit_leave;
			this.edtAlfa.Enter += this.edt_enter;
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox1, resources.GetString("pictureBox1.Error"));
			this.pictureBox1.ErrorImage = null;
			this.pictureBox1.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox1, (ErrorIconAlignment)resources.GetObject("pictureBox1.IconAlignment"));
			this.errorProvider.SetIconPadding(this.pictureBox1, (int)resources.GetObject("pictureBox1.IconPadding"));
			this.pictureBox1.Image = Resources.RadDim;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
			this.sizeA.AcceptsReturn = true;
			this.sizeA.AccessibleDescription = null;
			this.sizeA.AccessibleName = null;
			resources.ApplyResources(this.sizeA, "sizeA");
			this.sizeA.BackgroundImage = null;
			this.errorProvider.SetError(this.sizeA, resources.GetString("sizeA.Error"));
			this.sizeA.Font = null;
			this.errorProvider.SetIconAlignment(this.sizeA, (ErrorIconAlignment)resources.GetObject("sizeA.IconAlignment"));
			this.errorProvider.SetIconPadding(this.sizeA, (int)resources.GetObject("sizeA.IconPadding"));
			this.sizeA.Name = "sizeA";
			this.toolTip.SetToolTip(this.sizeA, resources.GetString("sizeA.ToolTip"));
			this.sizeA.Leave += this.edit_leave;
			this.sizeA.Enter += this.edt_enter;
			this.lblA.AccessibleDescription = null;
			this.lblA.AccessibleName = null;
			resources.ApplyResources(this.lblA, "lblA");
			this.errorProvider.SetError(this.lblA, resources.GetString("lblA.Error"));
			this.errorProvider.SetIconAlignment(this.lblA, (ErrorIconAlignment)resources.GetObject("lblA.IconAlignment"));
			this.errorProvider.SetIconPadding(this.lblA, (int)resources.GetObject("lblA.IconPadding"));
			this.lblA.Name = "lblA";
			this.toolTip.SetToolTip(this.lblA, resources.GetString("lblA.ToolTip"));
			this.lblB.AccessibleDescription = null;
			this.lblB.AccessibleName = null;
			resources.ApplyResources(this.lblB, "lblB");
			this.errorProvider.SetError(this.lblB, resources.GetString("lblB.Error"));
			this.errorProvider.SetIconAlignment(this.lblB, (ErrorIconAlignment)resources.GetObject("lblB.IconAlignment"));
			this.errorProvider.SetIconPadding(this.lblB, (int)resources.GetObject("lblB.IconPadding"));
			this.lblB.Name = "lblB";
			this.toolTip.SetToolTip(this.lblB, resources.GetString("lblB.ToolTip"));
			this.sizeB.AcceptsReturn = true;
			this.sizeB.AccessibleDescription = null;
			this.sizeB.AccessibleName = null;
			resources.ApplyResources(this.sizeB, "sizeB");
			this.sizeB.BackgroundImage = null;
			this.errorProvider.SetError(this.sizeB, resources.GetString("sizeB.Error"));
			this.sizeB.Font = null;
			this.errorProvider.SetIconAlignment(this.sizeB, (ErrorIconAlignment)resources.GetObject("sizeB.IconAlignment"));
			this.errorProvider.SetIconPadding(this.sizeB, (int)resources.GetObject("sizeB.IconPadding"));
			this.sizeB.Name = "sizeB";
			this.toolTip.SetToolTip(this.sizeB, resources.GetString("sizeB.ToolTip"));
			this.sizeB.Leave += this.edit_leave;
			this.sizeB.Enter += this.edt_enter;
			this.butTexture.AccessibleDescription = null;
			this.butTexture.AccessibleName = null;
			resources.ApplyResources(this.butTexture, "butTexture");
			this.butTexture.BackgroundImage = null;
			this.errorProvider.SetError(this.butTexture, resources.GetString("butTexture.Error"));
			this.butTexture.Font = null;
			this.errorProvider.SetIconAlignment(this.butTexture, (ErrorIconAlignment)resources.GetObject("butTexture.IconAlignment"));
			this.errorProvider.SetIconPadding(this.butTexture, (int)resources.GetObject("butTexture.IconPadding"));
			this.butTexture.Image = Resources.TextureAlong;
			this.butTexture.Name = "butTexture";
			this.butTexture.TabStop = false;
			this.toolTip.SetToolTip(this.butTexture, resources.GetString("butTexture.ToolTip"));
			this.butTexture.Click += this.butTexture_click;
			this.grBoxAlign.AccessibleDescription = null;
			this.grBoxAlign.AccessibleName = null;
			resources.ApplyResources(this.grBoxAlign, "grBoxAlign");
			this.grBoxAlign.BackgroundImage = null;
			this.grBoxAlign.Controls.Add(this.btnVertical);
			this.grBoxAlign.Controls.Add(this.btnHorizontal);
			this.grBoxAlign.Controls.Add(this.butFrontal);
			this.grBoxAlign.Controls.Add(this.chckByView);
			this.grBoxAlign.Controls.Add(this.btnChangeNorm);
			this.errorProvider.SetError(this.grBoxAlign, resources.GetString("grBoxAlign.Error"));
			this.grBoxAlign.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxAlign, (ErrorIconAlignment)resources.GetObject("grBoxAlign.IconAlignment"));
			this.errorProvider.SetIconPadding(this.grBoxAlign, (int)resources.GetObject("grBoxAlign.IconPadding"));
			this.grBoxAlign.Name = "grBoxAlign";
			this.grBoxAlign.TabStop = false;
			this.toolTip.SetToolTip(this.grBoxAlign, resources.GetString("grBoxAlign.ToolTip"));
			this.btnVertical.AccessibleDescription = null;
			this.btnVertical.AccessibleName = null;
			resources.ApplyResources(this.btnVertical, "btnVertical");
			this.btnVertical.BackgroundImage = null;
			this.errorProvider.SetError(this.btnVertical, resources.GetString("btnVertical.Error"));
			this.btnVertical.Font = null;
			this.errorProvider.SetIconAlignment(this.btnVertical, (ErrorIconAlignment)resources.GetObject("btnVertical.IconAlignment"));
			this.errorProvider.SetIconPadding(this.btnVertical, (int)resources.GetObject("btnVertical.IconPadding"));
			this.btnVertical.Image = Resources.InsVert;
			this.btnVertical.Name = "btnVertical";
			this.toolTip.SetToolTip(this.btnVertical, resources.GetString("btnVertical.ToolTip"));
			this.btnVertical.CheckedChanged += this.butAlign_checkedChanged;
			this.btnHorizontal.AccessibleDescription = null;
			this.btnHorizontal.AccessibleName = null;
			resources.ApplyResources(this.btnHorizontal, "btnHorizontal");
			this.btnHorizontal.BackgroundImage = null;
			this.errorProvider.SetError(this.btnHorizontal, resources.GetString("btnHorizontal.Error"));
			this.btnHorizontal.Font = null;
			this.errorProvider.SetIconAlignment(this.btnHorizontal, (ErrorIconAlignment)resources.GetObject("btnHorizontal.IconAlignment"));
			this.errorProvider.SetIconPadding(this.btnHorizontal, (int)resources.GetObject("btnHorizontal.IconPadding"));
			this.btnHorizontal.Image = Resources.InsHor;
			this.btnHorizontal.Name = "btnHorizontal";
			this.toolTip.SetToolTip(this.btnHorizontal, resources.GetString("btnHorizontal.ToolTip"));
			this.btnHorizontal.CheckedChanged += this.butAlign_checkedChanged;
			this.butFrontal.AccessibleDescription = null;
			this.butFrontal.AccessibleName = null;
			resources.ApplyResources(this.butFrontal, "butFrontal");
			this.butFrontal.BackgroundImage = null;
			this.errorProvider.SetError(this.butFrontal, resources.GetString("butFrontal.Error"));
			this.butFrontal.Font = null;
			this.errorProvider.SetIconAlignment(this.butFrontal, (ErrorIconAlignment)resources.GetObject("butFrontal.IconAlignment"));
			this.errorProvider.SetIconPadding(this.butFrontal, (int)resources.GetObject("butFrontal.IconPadding"));
			this.butFrontal.Image = Resources.InsPlast;
			this.butFrontal.Name = "butFrontal";
			this.toolTip.SetToolTip(this.butFrontal, resources.GetString("butFrontal.ToolTip"));
			this.butFrontal.CheckedChanged += this.butAlign_checkedChanged;
			this.chckByView.AccessibleDescription = null;
			this.chckByView.AccessibleName = null;
			resources.ApplyResources(this.chckByView, "chckByView");
			this.chckByView.BackgroundImage = null;
			this.errorProvider.SetError(this.chckByView, resources.GetString("chckByView.Error"));
			this.chckByView.Font = null;
			this.errorProvider.SetIconAlignment(this.chckByView, (ErrorIconAlignment)resources.GetObject("chckByView.IconAlignment"));
			this.errorProvider.SetIconPadding(this.chckByView, (int)resources.GetObject("chckByView.IconPadding"));
			this.chckByView.Name = "chckByView";
			this.toolTip.SetToolTip(this.chckByView, resources.GetString("chckByView.ToolTip"));
			this.btnChangeNorm.AccessibleDescription = null;
			this.btnChangeNorm.AccessibleName = null;
			resources.ApplyResources(this.btnChangeNorm, "btnChangeNorm");
			this.btnChangeNorm.BackgroundImage = null;
			this.errorProvider.SetError(this.btnChangeNorm, resources.GetString("btnChangeNorm.Error"));
			this.btnChangeNorm.Font = null;
			this.errorProvider.SetIconAlignment(this.btnChangeNorm, (ErrorIconAlignment)resources.GetObject("btnChangeNorm.IconAlignment"));
			this.errorProvider.SetIconPadding(this.btnChangeNorm, (int)resources.GetObject("btnChangeNorm.IconPadding"));
			this.btnChangeNorm.Image = Resources.mainFront;
			this.btnChangeNorm.Name = "btnChangeNorm";
			this.toolTip.SetToolTip(this.btnChangeNorm, resources.GetString("btnChangeNorm.ToolTip"));
			this.btnChangeNorm.Click += this.butChangeNorm_click;
			this.sizeT.AcceptsReturn = true;
			this.sizeT.AccessibleDescription = null;
			this.sizeT.AccessibleName = null;
			resources.ApplyResources(this.sizeT, "sizeT");
			this.sizeT.BackColor = SystemColors.Control;
			this.sizeT.BackgroundImage = null;
			this.errorProvider.SetError(this.sizeT, resources.GetString("sizeT.Error"));
			this.sizeT.Font = null;
			this.errorProvider.SetIconAlignment(this.sizeT, (ErrorIconAlignment)resources.GetObject("sizeT.IconAlignment"));
			this.errorProvider.SetIconPadding(this.sizeT, (int)resources.GetObject("sizeT.IconPadding"));
			this.sizeT.Name = "sizeT";
			this.sizeT.ReadOnly = true;
			this.sizeT.TabStop = false;
			this.toolTip.SetToolTip(this.sizeT, resources.GetString("sizeT.ToolTip"));
			this.rButType3.AccessibleDescription = null;
			this.rButType3.AccessibleName = null;
			resources.ApplyResources(this.rButType3, "rButType3");
			this.rButType3.BackgroundImage = null;
			this.errorProvider.SetError(this.rButType3, resources.GetString("rButType3.Error"));
			this.rButType3.Font = null;
			this.errorProvider.SetIconAlignment(this.rButType3, (ErrorIconAlignment)resources.GetObject("rButType3.IconAlignment"));
			this.errorProvider.SetIconPadding(this.rButType3, (int)resources.GetObject("rButType3.IconPadding"));
			this.rButType3.Image = Resources.RoundEdgeType_3;
			this.rButType3.Name = "rButType3";
			this.toolTip.SetToolTip(this.rButType3, resources.GetString("rButType3.ToolTip"));
			this.rButType3.CheckedChanged += this.rButType_checkedChanged;
			this.rButType2.AccessibleDescription = null;
			this.rButType2.AccessibleName = null;
			resources.ApplyResources(this.rButType2, "rButType2");
			this.rButType2.BackgroundImage = null;
			this.errorProvider.SetError(this.rButType2, resources.GetString("rButType2.Error"));
			this.errorProvider.SetIconAlignment(this.rButType2, (ErrorIconAlignment)resources.GetObject("rButType2.IconAlignment"));
			this.errorProvider.SetIconPadding(this.rButType2, (int)resources.GetObject("rButType2.IconPadding"));
			this.rButType2.Image = Resources.RoundEdgeType_2;
			this.rButType2.Name = "rButType2";
			this.toolTip.SetToolTip(this.rButType2, resources.GetString("rButType2.ToolTip"));
			this.rButType2.CheckedChanged += this.rButType_checkedChanged;
			this.rButType1.AccessibleDescription = null;
			this.rButType1.AccessibleName = null;
			resources.ApplyResources(this.rButType1, "rButType1");
			this.rButType1.BackgroundImage = null;
			this.errorProvider.SetError(this.rButType1, resources.GetString("rButType1.Error"));
			this.rButType1.Font = null;
			this.errorProvider.SetIconAlignment(this.rButType1, (ErrorIconAlignment)resources.GetObject("rButType1.IconAlignment"));
			this.errorProvider.SetIconPadding(this.rButType1, (int)resources.GetObject("rButType1.IconPadding"));
			this.rButType1.Image = Resources.RoundEdgeType_1;
			this.rButType1.Name = "rButType1";
			this.toolTip.SetToolTip(this.rButType1, resources.GetString("rButType1.ToolTip"));
			this.rButType1.CheckedChanged += this.rButType_checkedChanged;
			this.lVEdge.AccessibleDescription = null;
			this.lVEdge.AccessibleName = null;
			resources.ApplyResources(this.lVEdge, "lVEdge");
			this.lVEdge.AutoArrange = false;
			this.lVEdge.BackgroundImage = null;
			this.lVEdge.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader1,
				this.columnHeader3
			});
			this.errorProvider.SetError(this.lVEdge, resources.GetString("lVEdge.Error"));
			this.lVEdge.Font = null;
			this.lVEdge.ForeColor = SystemColors.WindowText;
			this.lVEdge.FullRowSelect = true;
			this.lVEdge.GridLines = true;
			this.lVEdge.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lVEdge.HideSelection = false;
			this.errorProvider.SetIconAlignment(this.lVEdge, (ErrorIconAlignment)resources.GetObject("lVEdge.IconAlignment"));
			this.errorProvider.SetIconPadding(this.lVEdge, (int)resources.GetObject("lVEdge.IconPadding"));
			this.lVEdge.Name = "lVEdge";
			this.toolTip.SetToolTip(this.lVEdge, resources.GetString("lVEdge.ToolTip"));
			this.lVEdge.UseCompatibleStateImageBehavior = false;
			this.lVEdge.View = View.Details;
			this.lVEdge.KeyUp += this.lVEdge_keyUp;
			this.lVEdge.ItemDrag += this.lVEdge_itemDrag;
			this.lVEdge.Click += this.lVEdge_click;
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			this.btnInsert.AccessibleDescription = null;
			this.btnInsert.AccessibleName = null;
			resources.ApplyResources(this.btnInsert, "btnInsert");
			this.btnInsert.BackgroundImage = null;
			this.errorProvider.SetError(this.btnInsert, resources.GetString("btnInsert.Error"));
			this.btnInsert.Font = null;
			this.errorProvider.SetIconAlignment(this.btnInsert, (ErrorIconAlignment)resources.GetObject("btnInsert.IconAlignment"));
			this.errorProvider.SetIconPadding(this.btnInsert, (int)resources.GetObject("btnInsert.IconPadding"));
			this.btnInsert.Image = Resources.Check_32x32;
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.TabStop = false;
			this.toolTip.SetToolTip(this.btnInsert, resources.GetString("btnInsert.ToolTip"));
			this.btnInsert.Click += this.btnInsert_click;
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.errorProvider.SetError(this.btnCancel, resources.GetString("btnCancel.Error"));
			this.btnCancel.Font = null;
			this.errorProvider.SetIconAlignment(this.btnCancel, (ErrorIconAlignment)resources.GetObject("btnCancel.IconAlignment"));
			this.errorProvider.SetIconPadding(this.btnCancel, (int)resources.GetObject("btnCancel.IconPadding"));
			this.btnCancel.Image = Resources.Log_Out_32x32;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabStop = false;
			this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
			this.btnCancel.Click += this.btnCancel_click;
			this.lblEdge.AccessibleDescription = null;
			this.lblEdge.AccessibleName = null;
			resources.ApplyResources(this.lblEdge, "lblEdge");
			this.errorProvider.SetError(this.lblEdge, resources.GetString("lblEdge.Error"));
			this.lblEdge.Font = null;
			this.errorProvider.SetIconAlignment(this.lblEdge, (ErrorIconAlignment)resources.GetObject("lblEdge.IconAlignment"));
			this.errorProvider.SetIconPadding(this.lblEdge, (int)resources.GetObject("lblEdge.IconPadding"));
			this.lblEdge.Name = "lblEdge";
			this.toolTip.SetToolTip(this.lblEdge, resources.GetString("lblEdge.ToolTip"));
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.rButType1);
			this.panel1.Controls.Add(this.rButType2);
			this.panel1.Controls.Add(this.rButType3);
			this.errorProvider.SetError(this.panel1, resources.GetString("panel1.Error"));
			this.panel1.Font = null;
			this.errorProvider.SetIconAlignment(this.panel1, (ErrorIconAlignment)resources.GetObject("panel1.IconAlignment"));
			this.errorProvider.SetIconPadding(this.panel1, (int)resources.GetObject("panel1.IconPadding"));
			this.panel1.Name = "panel1";
			this.toolTip.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
			this.panel_pre.AccessibleDescription = null;
			this.panel_pre.AccessibleName = null;
			resources.ApplyResources(this.panel_pre, "panel_pre");
			this.panel_pre.BackgroundImage = null;
			this.panel_pre.BorderStyle = BorderStyle.Fixed3D;
			this.errorProvider.SetError(this.panel_pre, resources.GetString("panel_pre.Error"));
			this.panel_pre.Font = null;
			this.errorProvider.SetIconAlignment(this.panel_pre, (ErrorIconAlignment)resources.GetObject("panel_pre.IconAlignment"));
			this.errorProvider.SetIconPadding(this.panel_pre, (int)resources.GetObject("panel_pre.IconPadding"));
			this.panel_pre.Name = "panel_pre";
			this.toolTip.SetToolTip(this.panel_pre, resources.GetString("panel_pre.ToolTip"));
			this.panel_pre.Paint += this.panel_pre_paint;
			this.panel_pre.MouseDown += this.panel_pre_mouseDown;
			this.grBoxEdges.AccessibleDescription = null;
			this.grBoxEdges.AccessibleName = null;
			resources.ApplyResources(this.grBoxEdges, "grBoxEdges");
			this.grBoxEdges.BackgroundImage = null;
			this.grBoxEdges.Controls.Add(this.selEdgeMat);
			this.grBoxEdges.Controls.Add(this.lblEdge);
			this.grBoxEdges.Controls.Add(this.panel_pre);
			this.grBoxEdges.Controls.Add(this.lVEdge);
			this.grBoxEdges.Controls.Add(this.panel1);
			this.errorProvider.SetError(this.grBoxEdges, resources.GetString("grBoxEdges.Error"));
			this.grBoxEdges.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxEdges, (ErrorIconAlignment)resources.GetObject("grBoxEdges.IconAlignment"));
			this.errorProvider.SetIconPadding(this.grBoxEdges, (int)resources.GetObject("grBoxEdges.IconPadding"));
			this.grBoxEdges.Name = "grBoxEdges";
			this.grBoxEdges.TabStop = false;
			this.toolTip.SetToolTip(this.grBoxEdges, resources.GetString("grBoxEdges.ToolTip"));
			this.selEdgeMat.AccessibleDescription = null;
			this.selEdgeMat.AccessibleName = null;
			resources.ApplyResources(this.selEdgeMat, "selEdgeMat");
			this.selEdgeMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selEdgeMat, resources.GetString("selEdgeMat.Error"));
			this.selEdgeMat.FormCaption = "Select material";
			this.errorProvider.SetIconAlignment(this.selEdgeMat, (ErrorIconAlignment)resources.GetObject("selEdgeMat.IconAlignment"));
			this.errorProvider.SetIconPadding(this.selEdgeMat, (int)resources.GetObject("selEdgeMat.IconPadding"));
			this.selEdgeMat.MaterialType = 2;
			this.selEdgeMat.Name = "selEdgeMat";
			this.selEdgeMat.ShortNames = false;
			this.selEdgeMat.ShowBackMatNode = true;
			this.selEdgeMat.ShowDeleteButton = true;
			this.selEdgeMat.ShowDeleteNode = true;
			this.selEdgeMat.ShowFaceMatNode = true;
			this.selEdgeMat.ShowKeepCurrentNode = true;
			this.selEdgeMat.ShowMaterialList = true;
			this.selEdgeMat.ShowSelectTexture = false;
			this.selEdgeMat.ShowThickness = true;
			this.selEdgeMat.TextureAngle = 0.0;
			this.toolTip.SetToolTip(this.selEdgeMat, resources.GetString("selEdgeMat.ToolTip"));
			this.selEdgeMat.MatBeforeChangeEvent += this.selMat_matBeforeChangeEvent;
			this.selEdgeMat.MatChangeEvent += this.selEdgeMat_matChangeEvent;
			this.butNextCode.AccessibleDescription = null;
			this.butNextCode.AccessibleName = null;
			resources.ApplyResources(this.butNextCode, "butNextCode");
			this.butNextCode.BackgroundImage = null;
			this.errorProvider.SetError(this.butNextCode, resources.GetString("butNextCode.Error"));
			this.butNextCode.Font = null;
			this.errorProvider.SetIconAlignment(this.butNextCode, (ErrorIconAlignment)resources.GetObject("butNextCode.IconAlignment"));
			this.errorProvider.SetIconPadding(this.butNextCode, (int)resources.GetObject("butNextCode.IconPadding"));
			this.butNextCode.Name = "butNextCode";
			this.toolTip.SetToolTip(this.butNextCode, resources.GetString("butNextCode.ToolTip"));
			this.butNextCode.Click += this.butNextCode_click;
			this.selBackMat.AccessibleDescription = null;
			this.selBackMat.AccessibleName = null;
			resources.ApplyResources(this.selBackMat, "selBackMat");
			this.selBackMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selBackMat, resources.GetString("selBackMat.Error"));
			this.selBackMat.FormCaption = "Select material";
			this.errorProvider.SetIconAlignment(this.selBackMat, (ErrorIconAlignment)resources.GetObject("selBackMat.IconAlignment"));
			this.errorProvider.SetIconPadding(this.selBackMat, (int)resources.GetObject("selBackMat.IconPadding"));
			this.selBackMat.MaterialType = 1;
			this.selBackMat.Name = "selBackMat";
			this.selBackMat.ShortNames = false;
			this.selBackMat.ShowBackMatNode = false;
			this.selBackMat.ShowDeleteButton = true;
			this.selBackMat.ShowDeleteNode = true;
			this.selBackMat.ShowFaceMatNode = false;
			this.selBackMat.ShowKeepCurrentNode = true;
			this.selBackMat.ShowMaterialList = true;
			this.selBackMat.ShowSelectTexture = false;
			this.selBackMat.ShowThickness = true;
			this.selBackMat.TextureAngle = 0.0;
			this.toolTip.SetToolTip(this.selBackMat, resources.GetString("selBackMat.ToolTip"));
			this.selBackMat.MatBeforeChangeEvent += this.selMat_matBeforeChangeEvent;
			this.selBackMat.MatChangeEvent += this.selBackMat_matChangeEvent;
			this.selFaceMat.AccessibleDescription = null;
			this.selFaceMat.AccessibleName = null;
			resources.ApplyResources(this.selFaceMat, "selFaceMat");
			this.selFaceMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selFaceMat, resources.GetString("selFaceMat.Error"));
			this.selFaceMat.FormCaption = "Select material";
			this.errorProvider.SetIconAlignment(this.selFaceMat, (ErrorIconAlignment)resources.GetObject("selFaceMat.IconAlignment"));
			this.errorProvider.SetIconPadding(this.selFaceMat, (int)resources.GetObject("selFaceMat.IconPadding"));
			this.selFaceMat.MaterialType = 1;
			this.selFaceMat.Name = "selFaceMat";
			this.selFaceMat.ShortNames = false;
			this.selFaceMat.ShowBackMatNode = false;
			this.selFaceMat.ShowDeleteButton = true;
			this.selFaceMat.ShowDeleteNode = true;
			this.selFaceMat.ShowFaceMatNode = false;
			this.selFaceMat.ShowKeepCurrentNode = true;
			this.selFaceMat.ShowMaterialList = true;
			this.selFaceMat.ShowSelectTexture = false;
			this.selFaceMat.ShowThickness = true;
			this.selFaceMat.TextureAngle = 0.0;
			this.toolTip.SetToolTip(this.selFaceMat, resources.GetString("selFaceMat.ToolTip"));
			this.selFaceMat.MatBeforeChangeEvent += this.selMat_matBeforeChangeEvent;
			this.selFaceMat.MatChangeEvent += this.selFaceMat_matChangeEvent;
			this.selCoreMat.AccessibleDescription = null;
			this.selCoreMat.AccessibleName = null;
			resources.ApplyResources(this.selCoreMat, "selCoreMat");
			this.selCoreMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selCoreMat, resources.GetString("selCoreMat.Error"));
			this.selCoreMat.FormCaption = "Select material";
			this.errorProvider.SetIconAlignment(this.selCoreMat, (ErrorIconAlignment)resources.GetObject("selCoreMat.IconAlignment"));
			this.errorProvider.SetIconPadding(this.selCoreMat, (int)resources.GetObject("selCoreMat.IconPadding"));
			this.selCoreMat.MaterialType = 0;
			this.selCoreMat.Name = "selCoreMat";
			this.selCoreMat.ShortNames = false;
			this.selCoreMat.ShowBackMatNode = false;
			this.selCoreMat.ShowDeleteButton = false;
			this.selCoreMat.ShowDeleteNode = false;
			this.selCoreMat.ShowFaceMatNode = false;
			this.selCoreMat.ShowKeepCurrentNode = true;
			this.selCoreMat.ShowMaterialList = true;
			this.selCoreMat.ShowSelectTexture = false;
			this.selCoreMat.ShowThickness = true;
			this.selCoreMat.TextureAngle = 0.0;
			this.toolTip.SetToolTip(this.selCoreMat, resources.GetString("selCoreMat.ToolTip"));
			this.selCoreMat.MatBeforeChangeEvent += this.selMat_matBeforeChangeEvent;
			this.selCoreMat.MatChangeEvent += this.selCoreMat_matChangeEvent;
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			this.butCodeParam.AccessibleDescription = null;
			this.butCodeParam.AccessibleName = null;
			resources.ApplyResources(this.butCodeParam, "butCodeParam");
			this.butCodeParam.BackgroundImage = null;
			this.errorProvider.SetError(this.butCodeParam, resources.GetString("butCodeParam.Error"));
			this.butCodeParam.Font = null;
			this.errorProvider.SetIconAlignment(this.butCodeParam, (ErrorIconAlignment)resources.GetObject("butCodeParam.IconAlignment"));
			this.errorProvider.SetIconPadding(this.butCodeParam, (int)resources.GetObject("butCodeParam.IconPadding"));
			this.butCodeParam.Image = Resources.AutoCodeParam_x32;
			this.butCodeParam.Name = "butCodeParam";
			this.toolTip.SetToolTip(this.butCodeParam, resources.GetString("butCodeParam.ToolTip"));
			this.butCodeParam.Click += this.butCodeParam_click;
			this.butSave.AccessibleDescription = null;
			this.butSave.AccessibleName = null;
			resources.ApplyResources(this.butSave, "butSave");
			this.butSave.BackgroundImage = null;
			this.errorProvider.SetError(this.butSave, resources.GetString("butSave.Error"));
			this.butSave.Font = null;
			this.errorProvider.SetIconAlignment(this.butSave, (ErrorIconAlignment)resources.GetObject("butSave.IconAlignment"));
			this.errorProvider.SetIconPadding(this.butSave, (int)resources.GetObject("butSave.IconPadding"));
			this.butSave.Image = Resources.Save_32x32;
			this.butSave.Name = "butSave";
			this.butSave.TabStop = false;
			this.toolTip.SetToolTip(this.butSave, resources.GetString("butSave.ToolTip"));
			this.butSave.Click += this.butSave_click;
			this.butRead.AccessibleDescription = null;
			this.butRead.AccessibleName = null;
			resources.ApplyResources(this.butRead, "butRead");
			this.butRead.BackgroundImage = null;
			this.errorProvider.SetError(this.butRead, resources.GetString("butRead.Error"));
			this.butRead.Font = null;
			this.errorProvider.SetIconAlignment(this.butRead, (ErrorIconAlignment)resources.GetObject("butRead.IconAlignment"));
			this.errorProvider.SetIconPadding(this.butRead, (int)resources.GetObject("butRead.IconPadding"));
			this.butRead.Image = Resources.Folder_32x32;
			this.butRead.Name = "butRead";
			this.butRead.TabStop = false;
			this.toolTip.SetToolTip(this.butRead, resources.GetString("butRead.ToolTip"));
			this.butRead.Click += this.butRead_click;
			this.btnColor.AccessibleDescription = null;
			this.btnColor.AccessibleName = null;
			resources.ApplyResources(this.btnColor, "btnColor");
			this.btnColor.BackgroundImage = null;
			this.btnColor.ColorNumber = 0;
			this.errorProvider.SetError(this.btnColor, resources.GetString("btnColor.Error"));
			this.errorProvider.SetIconAlignment(this.btnColor, (ErrorIconAlignment)resources.GetObject("btnColor.IconAlignment"));
			this.errorProvider.SetIconPadding(this.btnColor, (int)resources.GetObject("btnColor.IconPadding"));
			this.btnColor.Name = "btnColor";
			this.toolTip.SetToolTip(this.btnColor, resources.GetString("btnColor.ToolTip"));
			this.breakLine1.AccessibleDescription = null;
			this.breakLine1.AccessibleName = null;
			resources.ApplyResources(this.breakLine1, "breakLine1");
			this.breakLine1.BackgroundImage = null;
			this.errorProvider.SetError(this.breakLine1, resources.GetString("breakLine1.Error"));
			this.breakLine1.Font = null;
			this.errorProvider.SetIconAlignment(this.breakLine1, (ErrorIconAlignment)resources.GetObject("breakLine1.IconAlignment"));
			this.errorProvider.SetIconPadding(this.breakLine1, (int)resources.GetObject("breakLine1.IconPadding"));
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.TabStop = false;
			this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
			this.nameBoad.AccessibleDescription = null;
			this.nameBoad.AccessibleName = null;
			resources.ApplyResources(this.nameBoad, "nameBoad");
			this.nameBoad.BackgroundImage = null;
			this.errorProvider.SetError(this.nameBoad, resources.GetString("nameBoad.Error"));
			this.nameBoad.Font = null;
			this.errorProvider.SetIconAlignment(this.nameBoad, (ErrorIconAlignment)resources.GetObject("nameBoad.IconAlignment"));
			this.errorProvider.SetIconPadding(this.nameBoad, (int)resources.GetObject("nameBoad.IconPadding"));
			this.nameBoad.Items.AddRange(new object[]
			{
				resources.GetString("nameBoad.Items")
			});
			this.nameBoad.Name = "nameBoad";
			this.nameBoad.Sorted = true;
			this.toolTip.SetToolTip(this.nameBoad, resources.GetString("nameBoad.ToolTip"));
			this.chkFavorite.AccessibleDescription = null;
			this.chkFavorite.AccessibleName = null;
			resources.ApplyResources(this.chkFavorite, "chkFavorite");
			this.chkFavorite.BackgroundImage = null;
			this.errorProvider.SetError(this.chkFavorite, resources.GetString("chkFavorite.Error"));
			this.chkFavorite.Font = null;
			this.errorProvider.SetIconAlignment(this.chkFavorite, (ErrorIconAlignment)resources.GetObject("chkFavorite.IconAlignment"));
			this.errorProvider.SetIconPadding(this.chkFavorite, (int)resources.GetObject("chkFavorite.IconPadding"));
			this.chkFavorite.Image = Resources.Favorites_x16;
			this.chkFavorite.Name = "chkFavorite";
			this.toolTip.SetToolTip(this.chkFavorite, resources.GetString("chkFavorite.ToolTip"));
			this.chkFavorite.UseVisualStyleBackColor = true;
			this.chkFavorite.CheckedChanged += this.OnFavoriteChanged;
			this.chkShortNames.AccessibleDescription = null;
			this.chkShortNames.AccessibleName = null;
			resources.ApplyResources(this.chkShortNames, "chkShortNames");
			this.chkShortNames.BackgroundImage = null;
			this.errorProvider.SetError(this.chkShortNames, resources.GetString("chkShortNames.Error"));
			this.chkShortNames.Font = null;
			this.errorProvider.SetIconAlignment(this.chkShortNames, (ErrorIconAlignment)resources.GetObject("chkShortNames.IconAlignment"));
			this.errorProvider.SetIconPadding(this.chkShortNames, (int)resources.GetObject("chkShortNames.IconPadding"));
			this.chkShortNames.Image = Resources.layout_content_x32;
			this.chkShortNames.Name = "chkShortNames";
			this.toolTip.SetToolTip(this.chkShortNames, resources.GetString("chkShortNames.ToolTip"));
			this.chkShortNames.UseVisualStyleBackColor = true;
			this.chkShortNames.CheckedChanged += this.OnShortNames;
			this.edtComment.AccessibleDescription = null;
			this.edtComment.AccessibleName = null;
			resources.ApplyResources(this.edtComment, "edtComment");
			this.edtComment.BackgroundImage = null;
			this.errorProvider.SetError(this.edtComment, resources.GetString("edtComment.Error"));
			this.edtComment.Font = null;
			this.errorProvider.SetIconAlignment(this.edtComment, (ErrorIconAlignment)resources.GetObject("edtComment.IconAlignment"));
			this.errorProvider.SetIconPadding(this.edtComment, (int)resources.GetObject("edtComment.IconPadding"));
			this.edtComment.Name = "edtComment";
			this.toolTip.SetToolTip(this.edtComment, resources.GetString("edtComment.ToolTip"));
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.errorProvider.SetError(this.label4, resources.GetString("label4.Error"));
			this.label4.Font = null;
			this.errorProvider.SetIconAlignment(this.label4, (ErrorIconAlignment)resources.GetObject("label4.IconAlignment"));
			this.errorProvider.SetIconPadding(this.label4, (int)resources.GetObject("label4.IconPadding"));
			this.label4.Name = "label4";
			this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			this.btnRedo.AccessibleDescription = null;
			this.btnRedo.AccessibleName = null;
			resources.ApplyResources(this.btnRedo, "btnRedo");
			this.btnRedo.BackgroundImage = null;
			this.errorProvider.SetError(this.btnRedo, resources.GetString("btnRedo.Error"));
			this.btnRedo.Font = null;
			this.errorProvider.SetIconAlignment(this.btnRedo, (ErrorIconAlignment)resources.GetObject("btnRedo.IconAlignment"));
			this.errorProvider.SetIconPadding(this.btnRedo, (int)resources.GetObject("btnRedo.IconPadding"));
			this.btnRedo.Image = Resources.Redo_x32;
			this.btnRedo.Name = "btnRedo";
			this.toolTip.SetToolTip(this.btnRedo, resources.GetString("btnRedo.ToolTip"));
			this.btnRedo.UseVisualStyleBackColor = true;
			this.btnRedo.Click += this.OnRedo;
			this.btnUndo.AccessibleDescription = null;
			this.btnUndo.AccessibleName = null;
			resources.ApplyResources(this.btnUndo, "btnUndo");
			this.btnUndo.BackgroundImage = null;
			this.errorProvider.SetError(this.btnUndo, resources.GetString("btnUndo.Error"));
			this.btnUndo.Font = null;
			this.errorProvider.SetIconAlignment(this.btnUndo, (ErrorIconAlignment)resources.GetObject("btnUndo.IconAlignment"));
			this.errorProvider.SetIconPadding(this.btnUndo, (int)resources.GetObject("btnUndo.IconPadding"));
			this.btnUndo.Image = Resources.Undo_x32;
			this.btnUndo.Name = "btnUndo";
			this.toolTip.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
			this.btnUndo.UseVisualStyleBackColor = true;
			this.btnUndo.Click += this.OnUndo;
			base.AcceptButton = this.btnInsert;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			base.CancelButton = this.btnCancel;
			base.Controls.Add(this.btnRedo);
			base.Controls.Add(this.btnUndo);
			base.Controls.Add(this.edtComment);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.chkShortNames);
			base.Controls.Add(this.chkFavorite);
			base.Controls.Add(this.btnColor);
			base.Controls.Add(this.butNextCode);
			base.Controls.Add(this.butCodeParam);
			base.Controls.Add(this.selBackMat);
			base.Controls.Add(this.selFaceMat);
			base.Controls.Add(this.selCoreMat);
			base.Controls.Add(this.grBoxEdges);
			base.Controls.Add(this.breakLine1);
			base.Controls.Add(this.butSave);
			base.Controls.Add(this.butRead);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnInsert);
			base.Controls.Add(this.sizeT);
			base.Controls.Add(this.grBoxAlign);
			base.Controls.Add(this.FrameBox);
			base.Controls.Add(this.edtCode);
			base.Controls.Add(this.lblCode1);
			base.Controls.Add(this.lblMatCore);
			base.Controls.Add(this.lblBMat);
			base.Controls.Add(this.lblMat);
			base.Controls.Add(this.nameBoad);
			base.Controls.Add(this.lblCode);
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RoundBoardForm";
			this.ShowIcon = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Deactivate += this.OnDeactivate;
			this.FrameBox.ResumeLayout(false);
			this.FrameBox.PerformLayout();
			((ISupportInitialize)this.pictureBox5).EndInit();
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.grBoxAlign.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.grBoxEdges.ResumeLayout(false);
			((ISupportInitialize)this.errorProvider).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

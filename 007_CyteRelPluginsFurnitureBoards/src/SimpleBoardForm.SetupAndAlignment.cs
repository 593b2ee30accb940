/*
 * Sets up and drives the parameter dialog for a simple board: its constructors, its state, name
 * loading, the final check before a board is committed, the thickness and texture derivation, and
 * the alignment and border toggles. Each constructor creates the material selectors, runs
 * InitializeComponent, passes the editor context to every selector and reads the edge data.
 * setBoardData copies incoming data into _data, fills the controls, then derives the thickness and
 * the minimum sizes. PutBoard writes _data sizes into _board, validates it, updates it, and
 * applies the same settings to every other collected object ID. The border buttons feed
 * setBorderData, which swaps a size for a double.MaxValue marker while both opposite borders are
 * on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using drarebex;
using drarebex.sys;
using drarebex.util;
using fo;
using fo.ui;
using CyteRel.UILibrary;
using CyteRel.bCAD4;

using System.Linq;

namespace CyteRel.Plugins.Furniture.Boards
{
	public partial class SimpleBoardForm : Form
	{
		/// <summary>
		/// Chains to the (ctxt, false) constructor, so the full new-board setup, including
		/// readData, runs first. A mode above 1 turns the dialog into a shelf-alignment editor:
		/// insert is hidden, undo, redo and gabarit are disabled, and Cancel's tooltip reads OK.
		/// The texture-along checkbox comes from the registry and defaults to checked.
		/// </summary>
		public SimpleBoardForm(bCADEditor ctxt,int mode) : this(ctxt,false)
		{
			_ctxt = ctxt;
			this.mode = mode;
			if ( mode > 1 )
			{
				btnInsert.Visible = false;
				setAlignShelf(mode);
				btnUndo.Enabled = false;
				btnRedo.Enabled = false;
				butSetGabarit.Enabled = false;
				toolTip.SetToolTip(btnCancel,"OK");
			}

			_undoSteps = 0;
			_redoSteps = 0;
            chkTextureByLen.Checked = reg.getBoolean(reg.MEB_SUB_KEY , "BoardTextureAlong", true);
		}

		/// <summary>
		/// Each line of the file becomes one item, read with the editor's ANSI encoding. A missing
		/// name or file leaves the box untouched. An empty file leaves it cleared with no
		/// selection. A read error is traced and the items are cleared.
		/// </summary>
		void setDropDownData(ComboBox box, string fileName)
		{
			if (string.IsNullOrEmpty(fileName))
				return;

			if (!File.Exists(fileName))
				return;

			try
			{
				string[] lines = File.ReadAllLines(fileName, bCAD.encodingAnsi());
				if (lines == null) return;

				box.BeginUpdate();
				box.Items.Clear();
				if ( lines.Length > 0 )
					box.Items.AddRange(lines);

				if ( box.Items.Count > 0 )
					box.SelectedIndex = 0;

				box.EndUpdate();
			}
			catch (Exception ex)
			{
				baseDir.traceErrorMessage(ex);
				box.Items.Clear();
			}
		}

        /// <summary>
        /// m_boardID starts empty, so PutBoard updates only the main board until IDs are added to
        /// the list.
        /// </summary>
        public SimpleBoardForm(bCADEditor ctxt) : this(ctxt, false)
        {
            m_boardID = new List<int>();
            _undoSteps = 0;
            _redoSteps = 0;
        }
       

		/// <summary>
		/// Both combo kinds read the same BoardName.dat in the user data folder. The extended combo
		/// loads the file itself, and the plain one goes through setDropDownData.
		/// </summary>
		void NamesData()
		{
			if (_comboBoxEx)
			{
				nameBoadEx.setDropDownData(baseDir.getUserDataDir() + "BoardName.dat");
			}
			else
			{
				setDropDownData(nameBoad, baseDir.getUserDataDir() + "BoardName.dat");
			}
		}

		/// <summary>
		/// Question shown by checkBoard when the board reports an edge error. Answering Yes
		/// replaces every edge with a simple one.
		/// </summary>
		private string msg = foStrings.IDS_EDGE_ERROR1 + "\r\n" + foStrings.IDS_EDGE_ERROR3;
		/// <summary>
		/// Entries are indexed by the ID enum (5 and 6), so their order must be kept when adding
		/// messages.
		/// </summary>
		internal string[] msgGeom = new string[] {foStrings.ID_TYPE_ERR,
			foStrings.ID_VAL_BETWEEN,
			foStrings.ID_VAL_HIGHER,
			foStrings.IDS_AND,
			foStrings.ID_VAL_H_OR_EQ,
												 foStrings.IDS_AMOUNT,
												 foStrings.ID_WRONG_VALUE2,
			foStrings.IDS_ABSENT_MATERIAL
			};

        private string MATERIALDIR = string.Empty;
		private int _segm = 5;
		private bool _readBank = true;
        private string[] cornerName = { "1-2", "2", "2-3", "3", "3-4", "4", "4-1", "1" };
		private string FACE_MATERIAL = foStrings.IDS_EDGE_FACE_MAT;
		private string BACK_MATERIAL = foStrings.ID_EDGE_BACK_MAT;
		private string NO_MAT = foStrings.ID_NO_MAT; 
		
		/// <summary>
		/// Upper bound of the edge-row loop in setThickness, one row per board side.
		/// </summary>
		private int _edgeCount = 4;
		fo.Edges.EdgeSimple simp = new fo.Edges.EdgeSimple();

		/// <summary>
		/// Overwritten by setThickness and setBoardData with FurnitureConstants texture IDs.
		/// setBoardData keeps the old value when the texture angle matches none of its cases.
		/// </summary>
		private int _textureState = 3;
        /// Для каждой схемы(row) хранится схема и список всех переименованных кромок
        List<List<fo.Edges.IEdge>> _renameItems = new List<List<fo.Edges.IEdge>>();

		// The form's state: the panel being made and its data, the dialog's working copies.
		public fo.SmpBoard _board;
		public SmpBoardData _smpData;
		private SmpBoardData _data;
		private bCADEditor _ctxt;
		private int mode;
		private int _mode;
		private bool isEdit;
		private bool canRun;
		private bool _comboBoxEx;
		private bool m_changeBoard;
		private List<int> m_boardID;
		public int InsertState;
		public EditorInsertBoard edtInsert;
		private InsBoard.Board brdInsertData;
		private AutoCode.AutoCodeParam m_autoCodeParam;
		private int _undoSteps;
		private int _redoSteps;
		private double _thickness;
		/// <summary>
		/// Sizes saved by setBorderData while _data.aSize or _data.bSize holds the double.MaxValue
		/// marker, then restored when the border pair is switched off.
		/// </summary>
		private double m_oldA;
		private double m_oldB;
		private double _deltaLeft;
		private double _deltaRight;
		private double _deltaFront;
		private double _deltaBack;
		/// <summary>
		/// Alignment checkbox that was checked most recently. butAlign_checkedChanged re-checks it
		/// if the user unchecks it, so one alignment stays selected.
		/// </summary>
		private CheckBox last;
		private EventHandler sizeEvent;
		private Notifier _notifier;
		// materials
		private fo.material.MatTreeNode m_materialTree;
		private fo.material.ListMat m_favList;
		private fo.Material m_selMaterial;
		private fo.Material faceMaterial;
		private fo.Material backMaterial;
		private fo.Material emptyMaterial;
		// edges and the corner/edge preview (3 x 3 cells of elSize)
		private fo.Edge[] _edge;
		private fo.Edges.RootEdge m_rootEdge;
		private SmpBoardEdgesArrayList curEdge;
		private EditEdgeParamForm editForm;
		private int[] _cornerType;
		private bool[] _sellectedRows;
		private bool[] _markedRows;
		private Bitmap bmp;
		private int elSize;
		private int elSize_2;
		private int elSize_4;
		/// <summary>Indices into msgGeom of the size error message.</summary>
		private enum ID { ID_GEOM_GE = 5, ID_GEOM_MM = 6 }
		/// <summary>What canLeaveFromUserCtrl returns: go on, or the tool was stopped (0 stays in the dialog).</summary>
		public enum userCtrlEnums { UserCtrlEscape = -1, UserCtrlTrue = 1 }

		/// <summary>
		/// Order matters here: the four selectors exist before InitializeComponent and setContext,
		/// and materials are read only for a new board. For a new board readData loads the saved
		/// settings. When editing, only the name list is filled, and the name is taken from the
		/// freshly created _smpData.
		/// </summary>
		public SimpleBoardForm(bCADEditor ctxt,bool edit)
		{
            
			_comboBoxEx = bCAD.comboBoxEx();
			
            selCoreMat = new fo.ui.SelectMatCtrl(true); 
			selBackMat = new fo.ui.SelectMatCtrl(true);
			selFaceMat = new fo.ui.SelectMatCtrl(true);

			selEdgeMat = new fo.ui.SelectMatCtrl(false);

            InitializeComponent();
			nameBoadEx.UseTextChanged = false;
            
			
			setContext(ctxt);

			btnInsert.Enabled = true;

			_undoSteps = 0;
			_redoSteps = 0;

			_ctxt = ctxt;
			
			getSegm();
			init();
			setLanguage();

			if ( ! edit )
				initMaterialData();
			
			// Placeholder materials. isMaterialEmpty compares against emptyMaterial by reference,
			// and the face and back ones carry the plate and back type IDs.
			emptyMaterial = new fo.Material();
			emptyMaterial.m_name = NO_MAT;

			faceMaterial = new fo.Material();
			faceMaterial.m_name = FACE_MATERIAL;
			faceMaterial._type = FurnitureConstants.ID_MATERIAL_PLATE;

			backMaterial = new fo.Material();
			backMaterial.m_name = BACK_MATERIAL;
			backMaterial._type = FurnitureConstants.ID_MATERIAL_BACK;

			BoardUtil.ctxt = ctxt;
			readEdgeData();

			setDeltaValues(0, 0, 0, 0);

			_smpData = new SmpBoardData();

			if ( ! edit )
			{
				readData();
				// A new board starts without straight saw cuts, whatever readData left on it.
				_board.straightSawcut = null;
				_board.straightSawcut1 = null;
			}
			else
				{
					NamesData();
					
					if (_comboBoxEx)
					{
						nameBoadEx.UseTextChanged = false;
						nameBoadEx.Text = string.Copy(_smpData.name);

						// FindString can match an item that only begins with the name, so the text
						// is set again when the selection changes it to a longer entry.
						int idx = nameBoadEx.FindString(_smpData.name);
						if (idx >= 0)
						{
							nameBoadEx.SelectedIndex = idx;
						}
						if (nameBoadEx.Text != _smpData.name)
						{
							nameBoadEx.Text = string.Copy(_smpData.name);
						}
					}
					else
					{
						nameBoad.Text = string.Copy(_smpData.name);
						int idx = nameBoad.FindString(_smpData.name);
						if (idx >= 0)
						{
							nameBoad.SelectedIndex = idx;
						}
					}

				}

			butSetGabarit.Enabled = true;

			// The corners control reports its changes through this notifier, which is created only
			// after the form state is ready.
			_notifier = new Notifier(this);
			_cornersControl.Link(_notifier);

            chkDeselect.Checked = BoardsSettings.Default.DeselectEdges;
            // Called directly so the saved deselect setting takes effect without waiting for a
            // CheckedChanged event.
            OnDeselectEdges(null, EventArgs.Empty);

			if (_comboBoxEx)
			{
				nameBoad.Visible = false;
			}
			else
			{
				nameBoad.Visible = true;
				// The favourite flag works only with the extended combo, so it is cleared and
				// locked for the plain one.
				chkFavorite.Checked = false;
				chkFavorite.Enabled = false;
			}
			btnInsert.Focus();
		}

		/// <summary>
		/// Edit constructor for an existing board. The context comes from FurnitureObject._ctxt,
		/// and _board is assigned before readEdgeData and setEditBoard, which fill the dialog from
		/// it.
		/// </summary>
		public SimpleBoardForm(fo.SmpBoard board)
		{
		    selCoreMat = new fo.ui.SelectMatCtrl(true); 
			selBackMat = new fo.ui.SelectMatCtrl(true);
			selFaceMat = new fo.ui.SelectMatCtrl(true);

			selEdgeMat = new fo.ui.SelectMatCtrl(false);

			InitializeComponent();
            chkDeselect.Checked = BoardsSettings.Default.DeselectEdges;
            OnDeselectEdges(null, EventArgs.Empty);

            _ctxt = FurnitureObject._ctxt;
			setContext(_ctxt);
			
			NamesData();

			getSegm();
			init();
			setLanguage();

			setDeltaValues(0, 0, 0, 0);

			initMaterialData();

			_undoSteps = 0;
			_redoSteps = 0;

			toolTip.SetToolTip(btnInsert,foStrings.ID_READY);
			toolTip.SetToolTip(btnCancel,foStrings.ID_CANCEL);

			Text = foStrings.ID_SMP_BRD_EDIT;
			butSetGabarit.Enabled = false;

			_board = board;

			readEdgeData();
			setEditBoard(board,false);

			_notifier = new Notifier(this);
			_cornersControl.Link(_notifier);

			btnInsert.Focus();
		}

		/// <summary>
		/// Creates a board only when a context exists and none is held yet, so repeated calls keep
		/// the same board.
		/// </summary>
		public virtual void IniBoard()
		{
			if ( _ctxt != null && _board == null )
				_board = new SmpBoard(_ctxt);
		}

		public bool ChangeBoard
		{
			get { return m_changeBoard; }
		}

		public void setContext(bCADEditor ctxt)
		{
			_ctxt = ctxt;
			selCoreMat.setContext(_ctxt);
			selFaceMat.setContext(_ctxt);
			selBackMat.setContext(_ctxt);
			selEdgeMat.setContext( _ctxt );
		}

		[Browsable(false)]
		private bool checkBoard()
		{
			// Along each side the two corners sharing it must fit within the side, minus
			// tolerance. For example, SizeA 600 with cnLB.Hsize 300 and cnRB.Hsize 310 gives -10,
			// so the board is rejected.
			if (_board.SizeA - _smpData.cnLB.Hsize - _smpData.cnRB.Hsize < -FurnitureObject.tolerance  ||
				_board.SizeA - _smpData.cnLT.Hsize - _smpData.cnRT.Hsize < -FurnitureObject.tolerance ||
				_board.SizeB - _smpData.cnLB.Vsize - _smpData.cnLT.Vsize < -FurnitureObject.tolerance ||
				_board.SizeB - _smpData.cnRB.Vsize - _smpData.cnRT.Vsize < -FurnitureObject.tolerance)
			{
				return false;
			}

			DialogResult dRes = DialogResult.Abort;
            if (!_board.valid())
            {
                // Only edge and hole errors are handled here. Any other error code falls through,
                // and the method returns true.
                switch (((FurnitureObject)_board).ERR_CODE)
                {
                    case FurnitureObject.ERR_EDGE:
                        dRes = MessageBox.Show(this, msg, foStrings.IDS_ERROR,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dRes == DialogResult.No)
                            return false;
                        // Accepting the edge warning replaces all edges with simple ones, keeping
                        // their materials.
                        setAllEdgeSimple();
                        break;
                    case FurnitureObject.ERR_HOLE:
                        {
                            dRes = MessageBox.Show(this, foStrings.IDS_ERR_HOLE, foStrings.IDS_ERROR,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (dRes == DialogResult.No)
                                return false;
                            else
                            {
                                // Accepting the hole warning drops holes, form milling and both
                                // straight saw cuts from the board.
                                _board._holes = null;
                                _board.formMilling = null;
                                _board.straightSawcut = null;
                                _board.straightSawcut1 = null;
                            }
                            break;
                        }
                }
            }

			return true;
		}

        public bool EnableSelectBoard
        {
            set { btnFromBoard.Enabled = value; }
        }

		public void setAllEdgeSimple()
		{
			// Each new simple edge keeps the material and material type of the edge in the same
			// slot. setEdge runs before getEdge, so _edge is read back from the controls before it
			// reaches the board.
			fo.Edge[] edge = new fo.Edge[_edge.Length];
			for (int  i=0;i<edge.Length;i++)			
			{
                edge[i] = SimpleEdge.getEdge();

				edge[i]._material = _edge[i]._material;
				edge[i].material_type = _edge[i].material_type;
			}
			setEdge(ref edge);

			_edge = getEdge();
			_board.setEdges(_edge);
			_smpData.simple = true;
			_board.setSmpBoardData(_smpData);
		}

		// Выключение редактирования по выделенным кромкам доски.
		//
		public void OnEndEditEdges()
		{
			endEditEdge();
		}

		public void updateEdgeData()
		{
			readEdgeData();
		}

		public int getColor()
		{
			return btnColor.ColorNumber;
		}

		public bool PutBoard()
		{
			// Sizes come from _data, not from the text boxes, so any unset side still holds the
			// double.MaxValue marker.
			_board.setSizeA(dataAsize);
			_board.setSizeB(dataBsize);

			string msg = BoardUtil.getMaterialGabaritErrorString(_board);
			if ( !string.IsNullOrEmpty(msg) )
			{
				if ( MessageBox.Show(this, msg, foStrings.IDS_ERROR, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					return false;
			}

			if ( ! checkBoard() )
			{
				bCAD.traceMessage(foStrings.IDS_CORNER_ERROR);
				return false;
			}

			// The parent is read before updateBoard and the board is linked back to it afterwards.
			// This is repeated for each extra object.
			int parent = CyteRel.bCAD4.bCAD.objectParent(_board.ObjID);
			
			_board.ObjectColor = btnColor.ColorNumber;
            _board.updateBoard(true, false);
			if (parent > 0)
				bCAD.linkToParent(parent, _board.ObjID);

			m_changeBoard = true;

			InsertState = 0;
			
			this.DialogResult = DialogResult.OK;


			// The same _board instance is reused for every collected ID: ObjID and base points are
			// switched to each object in turn, and the main ID is skipped, so every object gets
			// this dialog's settings and color.
			if ( m_boardID != null && m_boardID.Count > 0 )
			{
				int mainId = _board.ObjID;
				for( int i=0; i<m_boardID.Count; i++ )
				{
                    if (mainId != m_boardID[i])
                    {
                        _board.ObjID = m_boardID[i];

                        parent = CyteRel.bCAD4.bCAD.objectParent(_board.ObjID);

                        _board.ObjectColor = btnColor.ColorNumber;
						_board.basePoints = CyteRel.bCAD4.bCAD.getObjectVertices(m_boardID[i], drarebex.sys.StdGuids.BoardBasepointsGuid);
                        _board.updateBoard(true, false);
                        if (parent > 0)
                            bCAD.linkToParent(parent, _board.ObjID);
                    }
				}
			}
			
            bCAD.fixState(0);
			return true;
		}

		public fo.Edges.EditGrooveForm EditContForm
		{
			get { return selectEdgeSection.EditContForm;}
		}

		private void setMaterialToControls()
		{
			selCoreMat.setMaterial(_data.materialCore);
			selFaceMat.setMaterial(_data.materialFace);
			selBackMat.setMaterial(_data.materialBack);
		}

		/// <summary>
		/// A material without bank data counts as untextured, even if it has texture properties.
		/// </summary>
		private bool Textured(fo.Material m)
		{
			if (m == null || !m.HaveBankData)
				return false;

			return m.m_matProp.texture_enabled;
		}

		private void setThickness()
		{
			// Thickness is the core plus the face and back layers, and the layers count only when
			// a core is set. For example, core 16 with face 0.5 and back 0.5 gives 17, shown as
			// 17.0. With no core the result is 0, shown as N/A.
			double t = 0;

			if ( _data.materialCore != null )
			{
				t += _data.materialCore.m_thickness;
				if ( _data.materialFace != null ) t += _data.materialFace.m_thickness;
				if ( _data.materialBack != null ) t += _data.materialBack.m_thickness;
			}
			else
				t = 0;

			if (t == 0)
				sizeT.Text = "N/A";
			else
				sizeT.Text = Round.round(t,1);

			t = Round.roundDouble(t, 5);
			_data.thickness = t;
			_thickness = t;

			// Textured?
			bool tf = Textured(_data.materialFace);
			bool tb = Textured(_data.materialBack);
			bool tc = Textured(_data.materialCore);
				
			// Texture controls are enabled if any of the three materials is textured. Otherwise
			// the along-grain box is cleared and the state becomes no-texture.
			tc = tf || tb ? true : tc;

			if (!tc)
			{
				chkTextureByLen.Checked = false;
                textureImage();
			}
			chkTextureByLen.Enabled = tc;

			btnTexture.Enabled = tc;
			if ( !tc  ) _textureState = FurnitureConstants.ID_TEXT_NO;
			// end textured
			
			bool edge_suitable = true;
			// Each edge row gets the new thickness. The first row whose edge no longer suits it
			// stops the loop, shows a warning and resets all edges to simple.
			for ( int r=0; r<_edgeCount; r++ )
			{
				EdgeRow row = curEdge[r];
				row.Edge.setBoardThickness(_thickness);
				if ( ! row.Edge.SuitableEdge() )
				{
					edge_suitable = false;
					break;
				}
			} // r
			if ( !edge_suitable )
			{
				MessageBox.Show(this,foStrings.ClearAllEdges,foStrings.Attention,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				setAllEdgeSimple();
			}

		}

		public virtual void setBoardData(SmpBoardData smpData)
		{
			// Works on a new SmpBoardData built from smpData rather than the caller's instance.
			_data = new fo.SmpBoardData(smpData);
			sizeA.Text = Round.round(_data.aSize, 1);
			sizeB.Text = Round.round(_data.bSize, 1);
	
			setMaterialToControls();
			setThickness();

			_cornersControl.xSize = _data.aSize;
			_cornersControl.ySize = _data.bSize;

            _cornersControl._cnLB._corner = _data.cnLB;
            _cornersControl._cnLT._corner = _data.cnLT;
			_cornersControl._cnRB._corner = _data.cnRB;
			_cornersControl._cnRT._corner = _data.cnRT;
			
			_cornersControl.CheckCorners();
			_cornersControl.OnInitMax();
			_cornersControl.updateEditors();
			_cornersControl.UpdateEditorsErrors();

			chkTextureByLen.Checked = false;
			// NaN means no texture. An angle within tolerance of TEXTURECROSS means across, and
			// one near 0 means along. Any other angle keeps the previous _textureState.
			if (double.IsNaN(_data.textureAngle))
				_textureState = FurnitureConstants.ID_TEXT_NO;
			else
				if (Math.Abs(_data.textureAngle - fo.BoardObject.TEXTURECROSS) < fo.FurnitureObject.tolerance)
				_textureState = FurnitureConstants.ID_TEXT_ACROSS;
			else
				if(Math.Abs(_data.textureAngle - 0) < fo.FurnitureObject.tolerance)
				_textureState = FurnitureConstants.ID_TEXT_ALONG;
			textureImage();

			if (_comboBoxEx)
			{
				nameBoadEx.Text = string.Copy(_data.name);
			}
			else
			{
				nameBoad.Text = string.Copy(_data.name);
			}

			edtCode.Text = _data.code;			
			edtComment.Text = _data.comment;
            setBotNorm(_data.botNorm);
			setMinValues();
			chkDrawCenter.Checked = _data.drawCenterLine;
		}

		private void setMinValues()
		{
			// Each size grows to the larger sum of the paired corner sizes on its sides. For
			// example, LB+RB Hsize 100+150=250 and LT+RT 200 raise aSize 220 to 250.
			double dxLB = _data.cnLB.Hsize + _data.cnRB.Hsize;
			double dxLT = _data.cnLT.Hsize + _data.cnRT.Hsize;

			double max = Math.Max(dxLB, dxLT);	
			if (max > _data.aSize)
			{
				_data.aSize = max;
				sizeA.Text = Round.round(_data.aSize, 1);
			}
		
			double dyLB = _data.cnLB.Vsize + _data.cnLT.Vsize;
			double dyRB = _data.cnRB.Vsize + _data.cnRT.Vsize;

			max = Math.Max(dyLB, dyRB);
			if (max > _data.bSize)
			{
				_data.bSize = max;
				sizeB.Text = Round.round(_data.bSize, 1);
			}
			//Set one type corner
			if (_cornersControl.AllEqual)
			{
				//Get ObjState from left-bottom corner
				int typeCorner = _data.cnLB.ObjState;
				// When all corners are shown as equal, the left-bottom corner's ObjState is copied
				// to the other three.
				_data.cnLT.ObjState = typeCorner;
				_data.cnRT.ObjState = typeCorner;
				_data.cnRB.ObjState = typeCorner;
			}
		}

		public virtual bool BotNorm
		{
			get
			{				
				return _data.botNorm;
			}
		}

        /// <summary>
        /// The normal-direction icon depends on the checked alignment: horizontal shows down/up,
        /// vertical shows left/right, and frontal shows front/back.
        /// </summary>
        public virtual void setBotNorm(bool state)
        {
            _data.botNorm = state;
            if (btnHorizontal.Checked)
                btnChangeNorm.Image = _data.botNorm ? Properties.Resources.HorizontalNormDown : Properties.Resources.HorizontalNormUp;
            else
                if (btnVertical.Checked)
                    btnChangeNorm.Image = _data.botNorm ? Properties.Resources.VerticalNormLeft : Properties.Resources.VerticalNormRight;
                else
                    btnChangeNorm.Image = _data.botNorm ? Properties.Resources.mainFront : Properties.Resources.mainBack;
        }

		private void butChangeNorm_click(object sender, EventArgs e)
		{
			setBotNorm( !_data.botNorm );
		}

		private void butSize_click(object sender, EventArgs e)
		{
			OnBoardSizeClick(e);
		}

		
// Align
		public virtual int getAlign()
		{
            // Falls back to frontal when no alignment box is checked.
            if (btnFrontal.Checked)
                return FurnitureConstants.ID_AS_FRONT;
            else
                if (btnHorizontal.Checked)
                    return FurnitureConstants.ID_AS_TOP;
                else
                    if (btnVertical.Checked)
                        return FurnitureConstants.ID_AS_LF;

			return FurnitureConstants.ID_AS_FRONT;
		}

		/// <summary>
		/// Resets to a new SmpBoardData with zero corner types and four copies of one simple edge.
		/// The simple-edge button is disabled because every edge is already simple.
		/// </summary>
		private void setDefaultValue()
		{
			_smpData = new SmpBoardData();
			setBoardData(_smpData);
			setAlign(getAlign(),getByView(),true);
			setBoardSize(_smpData.aSize, _smpData.bSize, _smpData.thickness);

			int[] corType = new int[4];
	        setCornerType(corType);

			_edge = new fo.Edge[4];
			fo.Edge e = SimpleEdge.getEdge();
			for ( int r=0; r<4; r++ )
			{
					_edge[r] = new fo.Edge(e);
			}
			
			setEdge(ref _edge);
			butSimpleEdge.Enabled = false;

		}

		public virtual void setAlign(int align, bool byView, bool en)
		{
			// With en false, the alignment and every border button are disabled and unchecked.
			// Frontal is forced only for a new board.
			if ( ! en ) // Внешний корпус - только лицом
			{
				if ( ! isEdit )
				{
					btnFrontal.Checked = true;
					btnHorizontal.Checked = en;
					btnVertical.Checked = en;
					
				}
                btnHorizontal.Enabled = en;
                btnFrontal.Enabled = en;
				btnVertical.Enabled = en;
				chkByView.Enabled = en;

				// Borders
				btnBorderLeft.Enabled = en;
				btnBorderLeft.Checked = en;
				btnBorderRight.Enabled = en;
				btnBorderRight.Checked = en;
				btnBorderFront.Enabled = en;
				btnBorderFront.Checked = en;
				btnBorderBack.Enabled = en;
				btnBorderBack.Checked = en;
				return;
			}

			chkByView.Checked = byView;
			switch ( align )
			{
				case FurnitureConstants.ID_AS_FRONT:
					btnFrontal.Checked = true;
					// The handler is called directly because CheckedChanged does not fire when the
					// box is already checked, and the exclusivity and normal icon must still be
					// applied.
					butAlign_checkedChanged(btnFrontal,EventArgs.Empty);
					break;
				case FurnitureConstants.ID_AS_TOP:
					btnHorizontal.Checked = true;
					butAlign_checkedChanged(btnHorizontal,EventArgs.Empty);
					break;
				case FurnitureConstants.ID_AS_LF:
					btnVertical.Checked = true;
					butAlign_checkedChanged(btnVertical,EventArgs.Empty);
					break;
			}
		}

		private void butAlign_checkedChanged(object sender, EventArgs e)
		{
			CheckBox cb = sender as CheckBox;
			if (cb == null)
				return;

			// Unchecking a box does nothing except re-check it when it is the last one chosen, so
			// the three boxes behave like radio buttons.
			if ( ! cb.Checked )
			{
				if ( cb == last )
					cb.Checked = true;
				return;
			}
			last = cb;

			// When editing, the other alignment boxes are left as they are.
			if ( ! isEdit )
			{
				if ( cb == btnFrontal )
				{
					btnVertical.Checked = false;
					btnHorizontal.Checked = false;
				}
				else if ( cb == btnHorizontal )
				{
					btnVertical.Checked = false;
					btnFrontal.Checked = false;
				}
				else if ( cb == btnVertical )
				{
					btnHorizontal.Checked = false;
					btnFrontal.Checked = false;
				}
			}
			
			setBotNorm(_data.botNorm);
		}

		public virtual void setBorderState(int state)
		{
			// Bit flags: 1 left, 2 right, 4 back, 8 front. For example, state 3 sets left and
			// right, so setBorderData blanks the A size.
			btnBorderLeft.Checked = (state & 1) >  0 ? true:false;	
			btnBorderRight.Checked = (state & 2) > 0 ? true:false;	
			btnBorderFront.Checked = (state & 8) > 0 ? true:false;	
			btnBorderBack.Checked = (state & 4) > 0 ? true:false;	

			butBorderSide_checkedChanged(null, EventArgs.Empty);
		}

		private void butBorderSide_checkedChanged(object sender, EventArgs e)
		{
			// Front and back borders are available only when a side border is on. A side border
			// also rules out vertical alignment, switching it to frontal, and disables gabarit.
			bool bBorderSide = btnBorderLeft.Checked || btnBorderRight.Checked;
			
            // Bottom
			btnBorderFront.Enabled = bBorderSide;
			
            // Top
			btnBorderBack.Enabled = bBorderSide;
			
			if ( bBorderSide && btnVertical.Checked)
			{
				btnFrontal.Checked = true;
			}

			btnVertical.Enabled = !bBorderSide;
			butSetGabarit.Enabled = !bBorderSide;

			if ( bBorderSide )
			{
				btnFrontal.Image = Properties.Resources.InsPlastSmart;
				btnHorizontal.Image = Properties.Resources.InsHorizontalSmart;
			}
			else
			{
				btnFrontal.Image = Properties.Resources.InsPlast;
				btnHorizontal.Image = Properties.Resources.InsHor;
			}

			setBorderData();
		}

		/// <summary>
		/// Returns double.MaxValue while both left and right borders are checked.
		/// </summary>
		public double dataAsize
		{
			get { return _data.aSize; }
		}

		public double dataBsize
		{
			get { return _data.bSize; }
		}

		// Если edt - ReadOnly, то надо ему устанавливать специальный цвет
		//
		private void setEditEnabled(TextBox edt, bool enabled)
		{
			if ( enabled )
				edt.BackColor = SystemColors.Window;
			else
				edt.BackColor = SystemColors.InactiveBorder;
			edt.Enabled = enabled;
		}

		private void setBorderData()
		{
			// Front and back count as a pair only while the back button is enabled, which requires
			// a side border.
			bool l_r = btnBorderLeft.Checked & btnBorderRight.Checked;
			bool f_b = btnBorderFront.Checked & btnBorderBack.Checked & btnBorderBack.Enabled;

			setEditEnabled(edtDeltaLeft, btnBorderLeft.Checked);
			setEditEnabled(edtDeltaRight, btnBorderRight.Checked);
			setEditEnabled(edtDeltaFront, btnBorderFront.Checked && btnBorderFront.Enabled);
			setEditEnabled(edtDeltaBack, btnBorderBack.Checked && btnBorderBack.Enabled);
			// Corners fill
			_cornersControl.xSize = (_data.aSize != double.MaxValue) ? _data.aSize : m_oldA;
			_cornersControl.ySize = (_data.bSize != double.MaxValue) ? _data.bSize : m_oldB;
			_cornersControl.OnInitMax();

			// Example: aSize 800 with both side borders on saves 800 to m_oldA, stores
			// double.MaxValue and blanks and locks the field. Switching one border off restores
			// 800.
			if ( l_r )
			{
				if ( _data.aSize != double.MaxValue )
				{
					m_oldA = _data.aSize;
					_data.aSize = double.MaxValue;
					sizeA.Text = string.Empty;
					setEditEnabled(sizeA, false);
				}
			}
			else if ( _data.aSize == double.MaxValue )
			{
				_data.aSize = m_oldA;
				sizeA.Text = Round.round(_data.aSize, 1);
				setEditEnabled(sizeA, true);
			}

			if ( f_b )
			{
				if ( _data.bSize != double.MaxValue )
				{
					m_oldB = _data.bSize;
					_data.bSize = double.MaxValue;
					sizeB.Text = string.Empty;
					setEditEnabled(sizeB, false);
				}
			}
			else if ( _data.bSize == double.MaxValue )
			{
				_data.bSize = m_oldB;
				sizeB.Text = Round.round(_data.bSize, 1);
				setEditEnabled(sizeB, true);
			}

			setTextureAlong();
		}

		// Проверить, пустой ли материал или какое - то странное его  имя?
		//
		private bool isMaterialEmpty(fo.Material material)
		{
			if (material == null)
				return true;

			if (material == emptyMaterial)
				return true;

			if (string.IsNullOrEmpty(material.m_name) || material.m_name.Equals(NO_MAT))
				return true;

			return false;
		}
	}
}

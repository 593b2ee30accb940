/*
 * Holds the board form's logic for restoring saved settings, locking the layout for shelves, and
 * preparing a board for insertion between two selected boards. readData restores the form from an
 * ini file, and from a separate panel-materials ini when one is configured. It rebuilds edges
 * against the board's real face and back materials, then pushes the restored values into the
 * controls. Insertion goes through getBorderState, createSmartInsertData and getBaseVert, and ends
 * with an EditorInsertBoard holding the new temporary board. The rest keeps _board, _smpData,
 * _edge, the edge tree and the grid rows in step with each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using drarebex.util;
using drarebex.util.editor;
using drarebex.geom.g3D;
using drarebex.sys;
using fo;
using fo.material;
using CyteRel.bCAD4;
using drarebex.geom;
using sys = drarebex.sys;

using CyteRel.Plugins;
using InsBoard;
using fo.Edges;


namespace CyteRel.Plugins.Furniture.Boards
{
    /// <summary>
    /// A winform class that shows when making a board
    /// </summary>
    public partial class SimpleBoardForm : Form
    {
        /// <summary>
        /// Read saved data from the ini file and inserts it in the textboxes
        /// </summary>
        public virtual void readData()
        {
            // search the default full name of the ini file.
            String name = sys.baseDir.getExistsINITFile(INIFILENAME);
            // When no saved ini is found, the form falls back to its defaults and nothing else in
            // this method runs, so the name combo and the registry flags below are not loaded on
            // this path.
            if (String.IsNullOrEmpty(name) || !System.IO.File.Exists(name))
            {
                setDefaultValue();
                return;
            }

            // dataRead only becomes true once the board's own data has been accepted and applied;
            // every other outcome ends in setDefaultValue at the bottom.
            SupportClass.File dataReader = null;
            bool dataRead = false;
            
            try
            {
                // The board is created lazily so its readData has a target even when the form was
                // opened without a board.
                if (_board == null)
                {
                    _board = new SmpBoard(_ctxt);
                }

                dataReader = SupportClass.File.OpenRead(name);

                // The header fields are read in a fixed order: colour, align mode, by-view flag,
                // border bits, then left, right, front and back deltas. Any change to the writer
                // must keep this order.
                btnColor.ColorNumber = dataReader.ReadInt();
                int mode = dataReader.ReadInt();
                bool byView = dataReader.ReadBoolean();
                int borderData = dataReader.ReadInt();
                double left = dataReader.ReadDouble();
                double right = dataReader.ReadDouble();
                double front = dataReader.ReadDouble();
                double back = dataReader.ReadDouble();

                // This boolean is read only to advance the stream past it; its value is not used.
                dataReader.ReadBoolean();

                // Everything left in the file, from the current position to the end, is handed to
                // the board as one byte block. The header must therefore be read completely before
                // this call.
                if (_board.readData(dataReader.ReadBytes(((int)(dataReader.Length - dataReader.Position)))))
                {
                    // Materials and edges come from a second file only when a panel-materials name
                    // is set and differs from the main ini name, so the same file is never parsed
                    // twice.
                    if (INIFILENAME_PANEL_MATERIALS != null && !INIFILENAME.Equals(INIFILENAME_PANEL_MATERIALS))
                    {
                        String ini_panel_name = sys.baseDir.getExistsINITFile(INIFILENAME_PANEL_MATERIALS);
                        SupportClass.File edgeReader = null;
                        try
                        {

                            edgeReader = SupportClass.File.OpenRead(ini_panel_name);

                            // The panel file starts with three materials in a fixed order, core
                            // then face then back, followed by a counted material list and a
                            // counted edge list.
                            Material m = fo.Material.readMaterial(edgeReader);

                            _board.CoreMaterial = m;

                            // An unnamed core material is given the name DEFAULT.
                            if (_board.CoreMaterial.m_name.Equals(String.Empty))
                                _board.CoreMaterial.m_name = String.Copy("DEFAULT");

                            m = fo.Material.readMaterial(edgeReader);
                            // Empty face or back entries become null, which marks the board as
                            // having no face or back covering.
                            if (isMaterialEmpty(m))
                                _board.FaceMaterial = null;
                            else
                                _board.FaceMaterial = m;

                            m = fo.Material.readMaterial(edgeReader);
                            if (isMaterialEmpty(m))
                                _board.BackMaterial = null;
                            else
                                _board.BackMaterial = m;

                            // This list is only a lookup for Edge.readData when edges refer to
                            // materials, and empty entries are left out of it.
                            MaterialsList matList = new MaterialsList();

                            // The count prefix decides how many materials follow. A count of zero
                            // or less reads none and leaves the list empty.
                            int cntMat = edgeReader.ReadInt();
                            for (int i = 0; i < cntMat; i++)
                            {
                                m = fo.Material.readMaterial(edgeReader);
                                if (!isMaterialEmpty(m))
                                    matList.addMaterial(m);
                            }

                            // The second count prefix sizes the edge array, so exactly that many
                            // edges are read, in file order.
                            Edge[] edgesData = null;
                            cntMat = edgeReader.ReadInt();
                            edgesData = new Edge[cntMat];
                            for (int i = 0; i < cntMat; i++)
                            {
                                edgesData[i] = Edge.readData(edgeReader, matList);

                                // An edge that could not be read is replaced by a simple edge, so
                                // the array never holds null after this step.
                                if (edgesData[i] == null)
                                {
                                    edgesData[i] = SimpleEdge.getEdge();
                                }
                                else
                                {
                                    // Edge materials that stand for the face or back are rebound
                                    // to the board's actual face or back material. A match can be
                                    // by reference to the form's faceMaterial or backMaterial, or
                                    // by the FACE_MATERIAL or BACK_MATERIAL name.
                                    if (edgesData[i]._material != null)
                                    {
                                        if ((edgesData[i]._material == faceMaterial) || (edgesData[i]._material.m_name == FACE_MATERIAL))
                                        {
                                            edgesData[i]._material = _board.FaceMaterial;

                                        }
                                        else if ((edgesData[i]._material == backMaterial) || (edgesData[i]._material.m_name == BACK_MATERIAL))
                                        {
                                            edgesData[i]._material = _board.BackMaterial;

                                        }

                                    }

                                }
                                //Calc Lines
                                if (edgesData[i] != null)
                                {
                                    // The edge geometry is recomputed for the core material's
                                    // thickness, and the result is copied back into the same Edge
                                    // object, so the board keeps its own array instances.
                                    EdgeBase res = EdgeBase.CreateByEdge(edgesData[i]);
                                    res.setBoardThickness(_board.CoreMaterial.MaterialThickness);
                                    Edge e = res.getEdge();
                                    edgesData[i].CopyGeomData(e);
                                }
                                if (edgesData[i] != null)
                                {
                                    if (edgesData[i]._material != null)
                                    {
                                        // Materials flagged as old are replaced by a copy before
                                        // _type is changed, so the shared original is not
                                        // modified.
                                        if (edgesData[i]._material.oldMaterial)
                                            edgesData[i]._material = new fo.Material(edgesData[i]._material);

                                        // _type tags the edge material's role: 1 when it is the
                                        // board's face material, otherwise 2.
                                        if (edgesData[i]._material == _board.FaceMaterial)
                                        {
                                            edgesData[i]._material._type = 1;
                                        }
                                        else if (edgesData[i]._material == _board.BackMaterial)
                                        {
                                            edgesData[i]._material._type = 2;
                                        }
                                        else
                                        {
                                            edgesData[i]._material._type = 2;
                                        }
                                    }
                                    else if (edgesData[i].material_type == 1)
                                    {
                                        // An edge with no material but with material_type 1 or 2
                                        // takes the board's face or back material. If that side is
                                        // null, the edge stays without material.
                                        edgesData[i]._material = _board.FaceMaterial;
                                    }
                                    else if (edgesData[i].material_type == 2)
                                    {
                                        edgesData[i]._material = _board.BackMaterial;
                                    }
                                }
                            }
                            // The board and the form's _edge snapshot share one array, and
                            // edgeCtrl_EdgeGeomChange later compares against that snapshot.
                            _board.BoardEdges = edgesData;
                            _edge = edgesData;
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            // Any exception while reading the panel file is swallowed, and
                            // assignments made before it stay on the board. The reader is still
                            // closed either way.
                            if (edgeReader != null)
                            {
                                edgeReader.Close();
                                edgeReader = null;
                            }
                        }
                    }
                    // These steps run only after the board accepted its data, and the board is
                    // applied to the form before alignment, borders and deltas. The deltas are
                    // passed as back then front, to match setDeltaValues.
                    setEditBoard(_board, true);
                    dataRead = true;
                    setAlign(mode, byView, true);
                    setBorderState(borderData);
                    setDeltaValues(left, right, back, front);


                }
                // The board-name history always comes from BoardName.dat in the user data folder.
                // Which control gets it depends on whether the extended combo box is in use.
                if (_comboBoxEx)
                {
                    nameBoadEx.setDropDownData(sys.baseDir.getUserDataDir() + "BoardName.dat");
                    nameBoadEx.Text = String.Copy(_smpData.name);
                }
                else
                {
                    setDropDownData(nameBoad, sys.baseDir.getUserDataDir() + "BoardName.dat");
                    nameBoad.Text = String.Copy(_smpData.name);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The main reader is closed even when a read or a setter above throws, since all
                // exceptions here are swallowed.
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
            }

           
            // Both registry flags default to true when no value is stored.
            _smpData.drawCenterLine = sys.reg.getBoolean(sys.reg.MEB_SUB_KEY, "drawBoardCenter", true);
            chkTextureByLen.Checked = sys.reg.getBoolean(sys.reg.MEB_SUB_KEY, "BoardTextureAlong", true);


            // This covers a rejected board block and any exception thrown before dataRead was set.
            if (!dataRead)
                setDefaultValue();
        }

        /// <summary>
        /// Sets the delta values for the board's sides
        /// </summary>
        public virtual void setDeltaValues(double left, double right, double back, double front)
        {
            // Each assignment goes through its property, so the backing field and its edit box are
            // updated together.
            DeltaLeft = left;
            DeltaRight = right;
            DeltaBack = back;
            DeltaFront= front;

        }

        /// <summary>
        /// Each delta property keeps a numeric field and mirrors it into its edit box, passing the
        /// value through Round.round with 1 for display. The getter returns the unrounded field,
        /// not the box text.
        /// </summary>
        public double DeltaLeft
        {
            get
            {
                return _deltaLeft;
            }
            set
            {
                _deltaLeft = value;
                edtDeltaLeft.Text = Round.round(_deltaLeft, 1);
            }
        }

        public double DeltaRight
        {
            get
            {
                return _deltaRight;
            }
            set
            {
                _deltaRight = value;
                edtDeltaRight.Text = Round.round(_deltaRight, 1);
            }
        }

        public double DeltaBack
        {
            get
            {
                return _deltaBack;
            }
            set
            {
                _deltaBack = value;
                edtDeltaBack.Text = Round.round(_deltaBack, 1);
            }
        }

        public double DeltaFront
        {
            get
            {
                return _deltaFront;
            }
            set
            {
                _deltaFront = value;
                edtDeltaFront.Text = Round.round(_deltaFront, 1);
            }
        }

        /// <summary>
        /// Gets whether the "by view" radio button is checked
        /// </summary>
        public virtual bool getByView()
        {
            
            // A checked box that is disabled counts as false. After setAlignShelf, for example,
            // the box is checked but this returns false.
            return (chkByView.Checked && chkByView.Enabled);
        }
      
        /// <summary>
        /// The form's _edge array keeps the first board edge in place and reverses the rest. With 4
        /// edges [e0,e1,e2,e3], _edge becomes [e0,e3,e2,e1]. The simple-edge button is enabled only
        /// if at least one edge is not simple. A null or empty edge list counts as all simple.
        /// </summary>
        private void initEdgeData()
        {
            Edge[] edge = _board.BoardEdges;
            bool simpleEdge = true;
            if ((edge != null) && (edge.Length > 0))
            {
                int cnt = edge.Length;
                _edge = new Edge[cnt];

                _edge[0] = edge[0];
                simpleEdge = _edge[0].isSimpleEdge();

                for (int i = 1; i < cnt; i++)
                {
                    _edge[i] = edge[cnt - i];
                    simpleEdge = simpleEdge & _edge[i].isSimpleEdge();
                }
            }
            butSimpleEdge.Enabled = !simpleEdge;
        }

        void edgeCtrl_EdgeGeomChange(object sender, EventArgs e)
        {
            // The simple-edge button is enabled only while some edge is not simple.
            Edge[] cur_edges = getEdge();
            butSimpleEdge.Enabled = !isAllSimpleEdge(cur_edges);
            // Determine if the curernt geometry parameters are changed
            if (!isEdgesEqual(_edge, cur_edges))
            {
                // An undo step is counted only when the geometry really differs from the last
                // snapshot. Refreshing _edge afterwards makes the next change compare against the
                // current state.
                _undoSteps++;
            }
            _edge = cur_edges;
        }

        private void findAllMaterials()
        {
            // The board resolves its materials against the material tree first, and only then are
            // its face, back and core copied into _smpData.
            _board.updateMaterialsData(m_materialTree, BoardUpdateMaterial.getInstanceForBoardCreationApp());

            _smpData.materialFace = _board.materialFace;
            _smpData.materialBack = _board.materialBack;
            _smpData.materialCore = _board.materialCore;
        }

        /// <summary>
        /// Sets the id of the CommentedObj for the inserted board.
        /// </summary>
        public int ObjID
        {
            // This property can only be set, and it writes straight to _board, so the board must
            // exist first.
            set { _board.ObjID = value; }
        }

        /// <summary>
        /// Without insert data the getter returns -1 and the setter does nothing. SecondBoard works
        /// the same way.
        /// </summary>
        public int FirstBoard
        {
            get
            {
                if (brdInsertData != null)
                {

                    return brdInsertData.FirstBoard;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                if (brdInsertData != null)
                {
                    brdInsertData.FirstBoard = value;
                }

            }
        }

        public int SecondBoard
        {
            get
            {
                if (brdInsertData != null)
                {
                    return brdInsertData.SecondBoard;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                if (brdInsertData != null)
                {
                    brdInsertData.SecondBoard = value;

                }
            }
        }

        /// <summary>
        ///Gets the values of the border checkboxes in encoded form. the encoding is as follows:
        ///(left = 1), (right = 2), (back = 4), (front = 8)
        /// so if all cboxes except the right are checked it returns 13. 
        /// </summary>
        public virtual int getBorderState()
        {
            // Each checked border adds its bit: left 1, right 2, back 4, front 8. Left, back and
            // front checked give 1+4+8 = 13.
            int r = 0;
            r += btnBorderLeft.Checked ? 1 : 0;
            r += btnBorderRight.Checked ? 2 : 0;
            r += btnBorderFront.Checked ? 8 : 0;
            r += btnBorderBack.Checked ? 4 : 0;

            return r;
        }

        /// <summary>
        /// Sets the respective properties of the given board with values
        /// suitable for calculation by smart insertion.
        /// </summary>
        private int createSmartInsertData(Board board, int borderData)
        {


            // Back maps to the board's top border and front to its bottom border, each with its
            // own delta. Align mode 0 selects insert type 2, and any other mode selects 1.
            board.setLeftBorder((borderData & 1) > 0, DeltaLeft);
            board.setRightBorder((borderData & 2) > 0, DeltaRight);
            board.setTopBorder((borderData & 4) > 0, DeltaBack);
            board.setBottomBorder((borderData & 8) > 0, DeltaFront);
            board.setInsertType(getAlign() == 0 ? 2 : 1);

            // Any nonzero error from canInsertBoard returns -1 before sizes are touched.
            int insError = board.canInsertBoard();
            if (insError != 0)
            {
                return -1;
            }

            // A free side size is taken from the form only when the back or front border is
            // missing. With sides changed, sizeA gets bSize, and sizeB gets aSize when the board
            // reports no maximum B. Without the change it is the other way round.
            if (board.getChangeSides())
            {
                if (((borderData & 4) == 0) || ((borderData & 8) == 0))
                {
                    board.setSizeA(_smpData.bSize);
                }

                if (double.IsNaN(board.getMaxSizeB()))
                {
                    board.setSizeB(_smpData.aSize);
                }
            }
            else
            {

                if (((borderData & 4) == 0) || ((borderData & 8) == 0))
                {
                    // setting the SizeB only in this case could solve the rounding problems.
                    board.setSizeB(_smpData.bSize);
                }

                if (double.IsNaN(board.getMaxSizeA()))
                {
                    board.setSizeA(_smpData.aSize);
                }

            }

            return 0;
        }

        /// <summary>
        /// TextureByLen only reads the check box and is not stored anywhere else.
        /// </summary>
        public bool TextureByLen
        {
            get { return chkTextureByLen.Checked; }
        }

        /// <summary>
        /// With texture-by-length on, a 300x600 board returns TEXTURECROSS and a 600x300 board
        /// returns 0. Otherwise _textureState 0, 1 and 2 pick along, cross and none. Any other
        /// state falls back to the same size comparison, and equal sizes give 0.
        /// </summary>
        public virtual double getTextureAngle(double sizeA, double sizeB)
        {
            if (chkTextureByLen.Checked)
            {
                if (sizeB > sizeA)
                    return BoardObject.TEXTURECROSS;

                return 0; // Along AxisX
            }

            switch (_textureState)
            {
                case 0:
                    return 0; // Along AxisX is default
                case 1:
                    return BoardObject.TEXTURECROSS;
                case 2:
                    return BoardObject.TEXTURENONE;

            }

            if (sizeB > sizeA)
                return BoardObject.TEXTURECROSS;

            return 0;
        }

        /// <summary>
        /// Returns the vertices of the base for rectangular boards
        /// </summary>
        private double[][] getBaseVert(double[] bP, Tform tf, SmpBoardData data)
        {

            // The eight box corners run with indexes 0-3 at the base and 4-7 offset by the
            // thickness. For bP=(0,0,0) and sizes 600x400x16, corner 2 is (600,400,0) and corner 4
            // is (0,0,16). All sizes come from _smpData.
            double[][] retVal = new double[][]{
                                    new double[]{bP[0], bP[1], bP[2]},
                                    new double[]{bP[0] + _smpData.aSize, bP[1], bP[2]},
                                    new double[]{bP[0] + _smpData.aSize, bP[1] + _smpData.bSize, bP[2]},
                                    new double[]{bP[0], bP[1] + _smpData.bSize, bP[2]},
                                    new double[]{bP[0], bP[1], bP[2] + _smpData.thickness},
                                    new double[]{bP[0] + _smpData.aSize, bP[1], bP[2] + _smpData.thickness},
                                    new double[]{bP[0] + _smpData.aSize, bP[1] + _smpData.bSize, bP[2] + _smpData.thickness},
                                    new double[]{bP[0], bP[1] + _smpData.bSize, bP[2] + _smpData.thickness}
                           };

            double[] cvb = new double[3];
            foreach (double[] dbl in retVal)
            {
                // Each corner is copied into a scratch vector, transformed through tf, and copied
                // back, so the returned array holds transformed points.
                Vectmatr.vectCopy(cvb, dbl);
                tf.tformVector(cvb, cvb, true);
                Vectmatr.vectCopy(dbl, cvb);
            }
            return retVal;
        }

        /// <summary>
        /// Inserts a board between the two selected boards.
        /// </summary>
        [Browsable(false)]
        public bool insertBoardByBoards()
        {
            // Smart insertion only proceeds when the left or right border bit is set. Otherwise
            // the method returns false without any message.
            int borderData = getBorderState();
            if ((borderData & 1) > 0 || (borderData & 2) > 0)
            {

                int insError = createSmartInsertData(brdInsertData, borderData);

                if (insError == 0)
                {
                    // The sizes computed by createSmartInsertData become the form's and board's
                    // sizes before validation, so checkBoard and the texture angle see the final
                    // dimensions.
                    _smpData.aSize = brdInsertData.getSizeA();
                    _smpData.bSize = brdInsertData.getSizeB();
                    _board.setSizeA(_smpData.aSize);
                    _board.setSizeB(_smpData.bSize);
                    _board.TextureAngle = getTextureAngle(_smpData.aSize, _smpData.bSize);
                    if (!checkBoard())
                    {
                        bCAD.traceMessage(foStrings.IDS_CORNER_ERROR);
                        return false;
                    }

                    string matGabErr = fo.BoardUtil.getMaterialGabaritErrorString(_board);

                    if(!string.IsNullOrEmpty(matGabErr))
                    {
                        // A material size problem does not block insertion by itself. The user is
                        // asked, and answering No cancels it.
                        if(MessageBox.Show(this, matGabErr, foStrings.IDS_ERROR, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                    }

                    Tform tform = brdInsertData.getInsertTform();
                    // The insert transform is set on the host before the board is created, and the
                    // board is built as a temporary object between setTemp(true) and
                    // setTemp(false).
                    bCAD.setTform(tform);

                    double[] b_point = brdInsertData.getInsertPoint();
                    int[] objs = new int[1];
                    bCAD.setTemp(true);
                    objs[0] = _board.createBoard(b_point);
                    bCAD.setTemp(false);

                    // b_point is overwritten with transformed corner 0, and corner 4 gives the top
                    // point, so the editor's two point sets are one thickness apart.
                    double[][] o_point = getBaseVert(b_point, tform, _smpData);

                    b_point[0] = o_point[0][0];
                    b_point[1] = o_point[0][1];
                    b_point[2] = o_point[0][2];

                    edtInsert = new EditorInsertBoard(_ctxt);
                    edtInsert.UseOrtho = OrthoTypes.Ortho;

                    PointsSetLCS psBase = new PointsSetLCS(new drarebex.geom.g3D.Point(b_point));
                    PointsSetLCS psTop = new PointsSetLCS(new drarebex.geom.g3D.Point(o_point[4][0], o_point[4][1], o_point[4][2]));
                    // Both point sets share one local coordinate system built from the insert
                    // transform, and that transform is then applied to their points.
                    psBase.LocalCS = psTop.LocalCS = new CoordinateSystem(tform, false);

                    psBase.ApplyTformToPoints(tform, false);
                    psTop.ApplyTformToPoints(tform, false);

                    edtInsert.BasePointsLayersList.LoadData(psBase, false);
                    edtInsert.BasePointsLayersList.LoadData(psTop, false);

                    edtInsert.KeepSet = false;
                    edtInsert.SetsListCycled = false;
                    edtInsert.ObjsID = objs;
                    edtInsert.Copy = true;
                    edtInsert.Boundaries = new BoxBoundary();
                    // All boundaries start at zero, and only Front is widened by the move length
                    // reported by the insert data.
                    edtInsert.Boundaries.Back = edtInsert.Boundaries.Front = 0;
                    edtInsert.Boundaries.Top = edtInsert.Boundaries.Bottom = 0;
                    edtInsert.Boundaries.Left = edtInsert.Boundaries.Right = 0;
                    edtInsert.Boundaries.Front += brdInsertData.getMoveLen();
                    edtInsert.BoardThikness = _smpData.thickness;
                    edtInsert.ByUCS = true;
                    edtInsert.CoordinateSystemUser = new CoordinateSystem(tform, true);

                    edtInsert.SetsDirectionFace = _board.botNorm;

    

                    // True means only that the editor is configured in edtInsert. Placing the
                    // board is left to that editor.
                    return true;
                }
                else
                {
                    // Errors go to the trace, except the one meaning no board is selected.
                    if (!InsBoardMsg.CURRENT_ERROR_MSG.Equals(foStrings.NO_BOARD_SELECTED))
                    {
                        bCAD.traceMessage(InsBoardMsg.CURRENT_ERROR_MSG);
                    }

                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// By-view starts from the current view matrix, and otherwise from a new Tform. Align 1
        /// adds a -π/2 rotation given as the first angle, and align 2 a π/2 rotation given as the
        /// second, both about the zero point. Direct matrices are multiplied as form·rotation and
        /// inverses as rotation⁻¹·form⁻¹, so each stays the inverse of the other. Any other align
        /// leaves the start matrix unchanged.
        /// </summary>
        private Tform getTform(int align, bool byView)
        {
            Tform form;

            if (byView)
                form = bCAD.getViewTform();// get the actual transformations matrices from ogl15.
            else
                form = new Tform(); // if not by view create an empty matrix.
            Tform tform = new Tform();
            double[] pnt = new double[3];

            switch (align)
            {
                case 1:
                    tform.rotate(pnt, -Math.PI / 2, 0, 0);
                    Tform.matrMatrix(form.dir, form.dir, tform.dir);
                    Tform.matrMatrix(form.inv, tform.inv, form.inv);
                    break;
                case 2:
                    tform.rotate(pnt, 0, Math.PI / 2, 0);
                    Tform.matrMatrix(form.dir, form.dir, tform.dir);
                    Tform.matrMatrix(form.inv, tform.inv, form.inv);
                    break;
                case 0:
                    break;
            }

            return form;
        }

        /// <summary>
        /// Gets a tform with the applied board rotations for the rect editor
        /// </summary>
        public Tform getSizeEditorTform()
        {
            // While editing, the existing board's absolute transform is used, so the current
            // alignment controls are ignored.
            if (isEdit)
                return _board.getAbsTform();

            return getTform(getAlign(), getByView());
        }

        /// <summary>
        /// Finishing an edge edit is left to the root edge tree.
        /// </summary>
        public virtual void endEditEdge()
        {
            m_rootEdge.endEditBase();
        }

        public virtual void readEdgeData()
        {

            // A freshly initialised tree replaces m_rootEdge only if reading succeeds. Otherwise
            // the tree built in init stays in use.
            RootEdge _rootEdge = new RootEdge();
            _rootEdge.init();
            if (_rootEdge.read())
                m_rootEdge = _rootEdge;


            selectEdgeSection.EdgesTree = m_rootEdge;

            if (_board != null)
            {
                // The board thickness is pushed to both the tree and simp, so edge geometry
                // matches the board.
                m_rootEdge.setBoardThickness(_board.Thickness);

                simp.setBoardThickness(_board.Thickness);
            }

        }

        /// <summary>
        /// Each rename item is a pair [old, new]. Board edges and grid rows whose name matches an
        /// old entry are switched to the new one, the board taking the Edge from the new node's
        /// TreeNodeEdge. When several pairs match, the last one wins. The list is emptied after
        /// use.
        /// </summary>
        private void UpdateEdges(EditGrooveForm form)
        {
            _renameItems = form.renameItems;

            if (_renameItems.Count > 0)
            {
                for (int i = 0; i < _board.BoardEdges.Length; i++)
                {
                    Edge edge = _board.BoardEdges[i];
                    for (int j = 0; j < _renameItems.Count; j++)
                    {
                        IEdge name = _renameItems[j][0];
                        if (name.Name == edge.name)
                        {
                            IEdge newName = _renameItems[j][1];
                            object obj = newName.AttachedObj;
                            TreeNodeEdge tr = (TreeNodeEdge)obj;
                            IEdge newEdge = tr.EdgeObject;
                            _board.BoardEdges[i] = newEdge.getEdge();

                        }

                    }

                }
                for (int i = 0; i < lVEdge.Rows.Count; i++)
                {
                    DataGridViewRow row = lVEdge.Rows[i];
                    EdgeRow edgeRow = (EdgeRow)row.DataBoundItem;
                    IEdge edge = edgeRow.Edge;
                    for (int j = 0; j < _renameItems.Count; j++)
                    {
                        IEdge name = _renameItems[j][0];
                        if (name.Name == edge.Name)
                        {
                            IEdge newName = _renameItems[j][1];
                            edgeRow.Edge = newName;

                        }
                    }
                }

                _renameItems = new List<List<IEdge>>();

            }

            // _smpData, _data and the board end up sharing one edge array.
            _smpData.edge = _data.edge = _board.BoardEdges;

            m_rootEdge.setBoardThickness(_board.Thickness);
            simp.setBoardThickness(_board.Thickness);
            // The type tree is rebuilt from scratch after the thickness is updated, so the listed
            // edges reflect the current board.
            TreeNodeEdge tree = m_rootEdge.getRootEdgeTree(true, 1);
            selectEdgeSection.tVEdgeType.Nodes.Clear();
            selectEdgeSection.tVEdgeType.Nodes.Add(tree);
        }

        /// <summary>
        /// Обрабатывает реакцию на событие обновления ребер фурнитуры
        /// </summary>
        /// <param name="form">
        /// Форма редактирования ребер из которой пришло событие обновления
        /// </param>
        public void OnUpdateEdges(EditGrooveForm form)
        {
            // Exceptions from the update are swallowed, so ExpandAll and EndUpdate always run and
            // the tree is never left frozen.
            selectEdgeSection.tVEdgeType.BeginUpdate();
            try
            {
                UpdateEdges(form);
            }
            catch (Exception)
            { }
            selectEdgeSection.tVEdgeType.ExpandAll();
            selectEdgeSection.tVEdgeType.EndUpdate();
        }

        [Browsable(false)]
        private void setLanguage()
        {
            // The material folder is set under the data bank folder, and the convert button is
            // hidden.
            MATERIALDIR = sys.baseDir.getDataBankDir() + "material\\";
            btnConvertToFigBoard.Visible = false;
        }
        /// <summary>
        /// The first three tree nodes get their board, plate and edge captions. canRun holds the
        /// result of reading the material folder and is also returned. Favourites are then loaded
        /// and linked to the tree before the selection control is filled.
        /// </summary>
        [Browsable(false)]
        private bool initMaterialData()
        {
            _readBank = true;

            ListMat boardList = new ListMat();
            ListMat plateList = new ListMat();
            ListMat edgeList = new ListMat();
            ListMat doorList = new ListMat();
            ListMat otherList = new ListMat();
            m_favList = new ListMat();

            m_materialTree = MaterialUtil.initMaterialTreeNode();

            if (m_materialTree != null && m_materialTree.Data != null)
                m_materialTree.Data.Name = foStrings.ID_MAT_BANK;

            MatTreeNode nodeBoard = m_materialTree.getNode(0);
            if (nodeBoard != null && nodeBoard.Data != null)
                nodeBoard.Data.Name = foStrings.IDS_BOARD_MAT;

            nodeBoard = m_materialTree.getNode(1);
            if (nodeBoard != null && nodeBoard.Data != null)
                nodeBoard.Data.Name = foStrings.ID_PLANE_MAT;

            nodeBoard = m_materialTree.getNode(2);
            if (nodeBoard != null && nodeBoard.Data != null)
                nodeBoard.Data.Name = foStrings.IDS_EDGE_MAT1;

            canRun = ReadWriteMaterial.readMaterialData(MATERIALDIR, boardList, plateList, edgeList,
                                                        doorList, otherList, m_materialTree, true);

            ReadWriteMaterial.readFavouriteData(m_favList);
            MaterialUtil.findAllFavouritesData(m_favList, m_materialTree);


            setSelMatCtrlData();
            return canRun;
        }

        /// <summary>
        /// Gets the count of the 1/4 circle's fragments. 
        /// </summary>
        private void getSegm()
        {
            // Segments per quarter circle come from rounding (π/2)/step, capped at 18. A step of
            // 0.1 gives 15.7+0.5, so 16, and a step of 0.05 gives 31.9, so 18.
            double g_step = sys.reg.getDouble("Software\\CyteRel Group\\bCAD4\\CurSet", "Astep", 0.0872665);

            _segm = (int)((Math.PI / 2) / g_step + 0.5);
            if (_segm > 18) _segm = 18;

        }

        /// <summary>
        /// Mode 3 selects vertical, 4 frontal, and any other value horizontal. Every alignment,
        /// by-view, border and delta control is then checked as needed and disabled. getBorderState
        /// then returns 15 and getByView returns false.
        /// </summary>
        public virtual void setAlignShelf(int mode)
        {
            _mode = mode;
            switch (mode)
            {
                case 3:
                    btnFrontal.Checked = false;
                    btnHorizontal.Checked = false;
                    btnVertical.Checked = true;
                    break;
                case 4:
                    btnFrontal.Checked = true;
                    btnHorizontal.Checked = false;
                    btnVertical.Checked = false;
                    break;
                case 2:
                default:
                    btnFrontal.Checked = false;
                    btnHorizontal.Checked = true;
                    btnVertical.Checked = false;
                    break;
            }
            btnFrontal.Enabled = false;
            btnHorizontal.Enabled = false;
            btnVertical.Enabled = false;
            chkByView.Enabled = false;
            chkByView.Checked = true;
            btnBorderLeft.Enabled = false;
            btnBorderLeft.Checked = true;
            edtDeltaLeft.Enabled = false;
            btnBorderRight.Enabled = false;
            btnBorderRight.Checked = true;
            edtDeltaRight.Enabled = false;
            btnBorderFront.Enabled = false;
            btnBorderFront.Checked = true;
            edtDeltaFront.Enabled = false;
            btnBorderBack.Enabled = false;
            btnBorderBack.Checked = true;
            edtDeltaBack.Enabled = false;
            btnChangeNorm.Enabled = false;
        }

        /// <summary>
        /// Common form initialisation stuff.
        /// </summary>
        private void init()
        {
            // Auto-code parameters come from data on object -2 when present. Otherwise they come
            // from registry defaults, with firstIndex 1.
            m_autoCodeParam = new AutoCode.AutoCodeParam();
            _readBank = false;//для оптимизации не считываем банк материалов
            m_autoCodeParam = new AutoCode.AutoCodeParam();
            if (CyteRel.bCAD4.bCAD.chkObjectData(-2, sys.StdGuids.AutoCodeParamGuid) == 1)
            {
                m_autoCodeParam.getParamFromStream(bCAD.getObjectData(-2, sys.StdGuids.AutoCodeParamGuid));
            }
            else
            {
                m_autoCodeParam.getParamsFromRegistry(ChangeCodeNameSettings.Default);
                m_autoCodeParam.firstIndex = 1;
            }
            butNextCode.Enabled = m_autoCodeParam != null;

            m_rootEdge = new RootEdge();
            ((EdgeBase)m_rootEdge).init();
            selEdgeMat.FormCaption = label1.Text;

            
            m_selMaterial = null;

            // The preview is a 3x3 grid of cells, each a third of the panel's client width. The
            // bitmap is three cells on each side.
            elSize = new System.Drawing.Point(panel_pre.ClientSize).X / 3;
            elSize_2 = elSize / 2;
            elSize_4 = elSize / 4;
            bmp = new Bitmap(elSize * 3, elSize * 3);

            // The base layout is empty
            _sellectedRows = new bool[9];
            // The nine row-state flags match the nine grid cells and all start unselected and
            // unmarked.
            for (int i = 0; i < 9; i++)
            {
                _sellectedRows[i] = false;
            }
            _markedRows = new bool[9];
            for (int i = 0; i < 9; i++)
            {
                _markedRows[i] = false;
            }


            _cornerType = new int[4];
            setCornerType(_cornerType);
            // The default board is 300 by 300 with thickness 16, and the edge grid is bound to the
            // simple rectangle edge list.
            setBoardSize(300, 300, 16);


            lVEdge.AutoGenerateColumns = false;

            curEdge = SmpBoardEdgesArrayList.SimpleRectangleBoardEdges(m_rootEdge);

            lVEdge.DataSource = curEdge;
            // The grid columns are bound by name, so renaming a column or a property in the
            // designer breaks the binding.
            lVEdge.Columns["Number"].DataPropertyName = "Side";
            lVEdge.Columns["Type"].DataPropertyName = "Type";
            lVEdge.Columns["Material"].DataPropertyName = "MaterialFullName";
            lVEdge.Columns["Rotate"].DataPropertyName = "RotatedImage";

            lVEdge.AutoSize = true;


            editForm = new EditEdgeParamForm();

            BoardSizeClick += new EventHandler(boardSizeClick);

            // Short-name display and the window size are restored from the saved settings.
            chkShortNames.Checked = BoardsSettings.Default.SimpleBoardShortNames;
            Width = BoardsSettings.Default.SimpleBoardWidth;
            Height = BoardsSettings.Default.SimpleBoardHeight;
        }


        /// <summary>
        /// Updates the form's corners with the new transformation from the cornerTypes array.
        /// </summary>
        private void UpdateCorners()
        {
            // Chamfers and radius are copied into each corner editor from _smpData, one corner at
            // a time: left-bottom, left-top, right-top, right-bottom. The editors and their error
            // display are refreshed only after all four are set.
            _cornersControl._cnLB._corner.ChamferH = _smpData.cnLB.ChamferH;
            _cornersControl._cnLB._corner.ChamferV =  _smpData.cnLB.ChamferV;
            _cornersControl._cnLB._corner.Radius = _smpData.cnLB.Radius;

            _cornersControl._cnLT._corner.ChamferH = _smpData.cnLT.ChamferH;
            _cornersControl._cnLT._corner.ChamferV = _smpData.cnLT.ChamferV;
            _cornersControl._cnLT._corner.Radius = _smpData.cnLT.Radius;

            _cornersControl._cnRT._corner.ChamferH = _smpData.cnRT.ChamferH;
            _cornersControl._cnRT._corner.ChamferV = _smpData.cnRT.ChamferV;
            _cornersControl._cnRT._corner.Radius = _smpData.cnRT.Radius;
            
            _cornersControl._cnRB._corner.ChamferH = _smpData.cnRB.ChamferH;
            _cornersControl._cnRB._corner.ChamferV = _smpData.cnRB.ChamferV;
            _cornersControl._cnRB._corner.Radius = _smpData.cnRB.Radius;

          

            _cornersControl.updateEditors();
            _cornersControl.UpdateEditorsErrors();
        }
    }
   
}

/*
 * Builds and maintains a furniture board in a CAD drawing, from its position and size down to the
 * meshes that draw it. Twelve base-point coordinates fix the board's origin, its A and B
 * directions and its thickness direction. Materials, edge banding, holes, form millings and
 * straight sawcuts hang off it as arrays and linked chains. createBoardObjects creates or reuses
 * one mesh per role inside a host group. The create* and createPlanes methods then fill those
 * meshes, setObjectsTypeData tags each mesh by role, and apply writes the wrappers back.
 * fillBoardObjects finds an existing group's meshes again by the same tags, and the mesh arrays
 * are indexed in step with _holes and the form-milling chain, so tag layout and ordering must
 * change together.
 */
using System;
using System.Collections.Generic;
using drarebex.geom;
using drarebex.sys;
using drarebex.util;
using drarebex.geom.g3D;
using System.Windows.Forms;
using fo.material;
using fo.Edges;
using fo.util;
using CyteRel.bCAD4;

namespace fo
{
    public abstract class BoardObject : FurnitureObject, IBoardObject
    {
        public const string DROPDOWNDATA = "BoardName.dat";
        /// <summary>Off while a batch of boards is rebuilt (010's material change), on again after it.</summary>
        public static bool RedrawManageEnabled { get; private set; } = true;
        /// <summary>
        /// Sets the static flag, so the new value holds for every board in the process until it is
        /// set again.
        /// </summary>
        public static void setRedrawManageEnabled(bool enabled) { RedrawManageEnabled = enabled; }
        public static double EDGE_DELTA = 5.0;
        /// <summary>
        /// Leading int of the 8-byte tag that marks form-milling meshes; findMillingObjIdx matches
        /// it together with the milling's position, and setObjectsTypeData writes it.
        /// </summary>
        protected internal const int FORMMILLING_PREFIX = 84025351; //0x5022007 - Формообразующая обработка
        protected internal static readonly double math_pi4 = Math.PI / 4;
        /// <summary>
        /// Texture direction values: 0 runs along the A side, TEXTURECROSS turns it a quarter turn,
        /// and TEXTURENONE is NaN, which Equals treats as matching another NaN.
        /// </summary>
        public const double TEXTUREALONG = 0.0;
        public static readonly double TEXTURECROSS = Math.PI / 2;
        public static readonly double TEXTURENONE = double.NaN;
        /// <summary>
        /// Wrapper on the host group whose id is ObjID; createBoardObjects attaches it and apply
        /// writes its color back.
        /// </summary>
        protected internal CyteRel.bCAD4.OBJECT m_board = null;
        /// <summary>
        /// Face mesh, tagged 0; createTopPlane fills it and flips its normals.
        /// </summary>
        protected internal CyteRel.bCAD4.MESH3 m_faceObj = null;
        /// <summary>
        /// Back mesh, tagged 1; createBotPlane fills it.
        /// </summary>
        protected internal CyteRel.bCAD4.MESH3 m_backObj = null;
        /// <summary>
        /// One mesh per board edge, tagged 2, 3 and up, so m_edgeObj[i] carries tag i + 2.
        /// </summary>
        protected internal CyteRel.bCAD4.MESH3[] m_edgeObj = null;
        /// <summary>
        /// Indexed [hole][piece] in the same order as _holes; piece j of hole i is tagged with the
        /// bytes i + 1 and j.
        /// </summary>
        protected internal CyteRel.bCAD4.MESH3[][] m_holeObj = null;
        /// <summary>
        /// One mesh per node of the form-milling chain, in chain order; createFormMilling and
        /// updateMillingTexture walk the chain and this array together.
        /// </summary>
        protected internal CyteRel.bCAD4.MESH3[] m_fmObj = null;
        protected internal int[][] m_fmWireObj = null;
        /// <summary>
        /// Segment count, kept at 10 or more by the Segm setter.
        /// </summary>
        protected internal int _segm = 10;
        /// <summary>
        /// Picks which material side faces up: when true the face side is the top plane and the
        /// back side the bottom plane, and the reverse when false.
        /// </summary>
        public bool botNorm = true;
        /// <summary>
        /// Twelve doubles as four 3D points: origin at 0..2, A end at 3..5, B end at 6..8 and
        /// thickness end at 9..11; SizeA, SizeB and getThicknessByVert are the lengths from the
        /// origin to each end.
        /// </summary>
        public double[] basePoints = null;
        public Material materialFace = null;
        public Material materialBack = null;
        public Material materialCore = null;
        /// <summary>
        /// Texture direction in radians, or NaN for none; initializeBoardCreation copies it onto
        /// every form milling.
        /// </summary>
        protected internal double textureAngle = TEXTUREALONG;
        protected internal double aSize = 0;
        protected internal double bSize = 0;
        protected internal double _thickness = 0;
        public bool changePlane = true;
        public bool _fromModified = false;
        protected internal bool m_drawCenterLine = false;
        /// <summary>
        /// Banding per board side; setBotNormForEdges expects the array and every entry to be
        /// non-null.
        /// </summary>
        protected internal Edge[] _edge = null;
        /// <summary>
        /// Board holes; m_holeObj and the hole contours of the board outline use the same index
        /// order.
        /// </summary>
        public BoardHole[] _holes = null;
        /// <summary>
        /// Head of a singly linked chain of form millings walked through Next; null means none.
        /// </summary>
        protected internal FormMilling m_fm = null;
        /// <summary>
        /// Head of the straight-sawcut chain drawn by createStraightSawcut.
        /// </summary>
        protected internal StraightSawcut m_ss = null;
        /// <summary>
        /// Head of the second sawcut chain, drawn by createStraightSawcut1 against the outline's
        /// bound rather than its shape.
        /// </summary>
        protected internal StraightSawcut _ss1 = null;
        /// <summary>
        /// Board outline with hole contours, as last read by OnTestHoles or copied by the copy
        /// constructor.
        /// </summary>
        protected internal ContBase.Contour _boardCont = null;
        /// <summary>
        /// When true and ObjID is set, createBoardObjects reuses the meshes of the existing group
        /// instead of making a new one.
        /// </summary>
        protected internal bool m_editBoard = false;

        public abstract int createBoard();

        public abstract double RealSizeA
        {
            get;
        }

        public abstract double RealSizeB
        {
            get;
        }

        public abstract double[][] getEdgeVertices();

        public abstract int updateBoardData();

        public abstract ContBase.Contour getBoardContour();

        public abstract BoardObject getNoEdgeBoard(double[] deltaBottomLeft);

        public abstract double[] getBoardBoundWithoutEdge();

        public abstract int getBoardObjectCount();

        public abstract Edge LeftEdge
        {
            get;
        }

        public abstract Edge RightEdge
        {
            get;
        }

        public abstract Edge TopEdge
        {
            get;
        }

        public abstract Edge BottomEdge
        {
            get;
        }
        public abstract double[] getContourVertices();

        /// <summary>
        /// Resets basePoints to a 400 x 400 x 16 board at the origin. With ask true, the user
        /// confirms first: Cancel returns false and leaves the points as they are, OK resets them
        /// and returns true. With ask false the points are reset and false is returned, so true
        /// always means the user accepted a forced correction.
        /// </summary>
        public bool iniBasePoints(bool ask)
        {
            bool forcedCorrection = false;
            if (ask)
            {
                // The message names the board through _name so the user knows which panel is being
                // reset.
                string message = string.Format(CyteRel.Plugins.Furniture.foStrings.ERR_BAD_PANEL, _name);
                DialogResult dr = MessageBox.Show(message, CyteRel.Plugins.Furniture.foStrings.Attention, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dr == DialogResult.Cancel)
                {
                    return false;
                }
                forcedCorrection = true;
            }
            // Worked layout: origin (0,0,0), A end (400,0,0), B end (0,400,0), thickness end
            // (0,0,16), so SizeA = 400, SizeB = 400 and getThicknessByVert = 16.
            basePoints = new double[12];
            basePoints[0] = basePoints[1] = basePoints[2] = 0.0;
            basePoints[4] = basePoints[5] = 0.0;
            basePoints[6] = basePoints[8] = 0.0;
            basePoints[9] = basePoints[10] = 0.0;
            basePoints[3] = 400;
            basePoints[7] = 400;
            basePoints[11] = 16;
            return forcedCorrection;
        }

        /// <summary>
        /// Filled by OnTestHoles with the holes and form millings that reach past the board
        /// outline; both lists are cleared at the start of each run.
        /// </summary>
        public List<BoardHole> _holeList = new List<BoardHole>();
        public List<FormMilling> _millingList = new List<FormMilling>();

        /// <summary>
        /// Sets defaults that match iniBasePoints, 400 by 400 with thickness 16, so the cached
        /// sizes agree with the base points before any setter runs.
        /// </summary>
        public BoardObject(CyteRel.bCAD4.bCADEditor ctxt)
            : base(ctxt)
        {
            iniBasePoints(false);
            materialFace = null;
            materialBack = null;
            materialCore = null;
            textureAngle = TEXTUREALONG;
            Name = CyteRel.Plugins.Furniture.foStrings.IDS_BOARD;
            Code = CyteRel.Plugins.Furniture.foStrings.IDS_BOARD;
            aSize = bSize = 400.0;
            _thickness = 16.0;
            botNorm = true;
            _boardCont = null;
            _holes = null;
            m_fm = null;
            m_ss = null;
            _ss1 = null;
        }

        /// <summary>
        /// Deep copy of another board: materials, holes, outline, form millings and both sawcut
        /// chains are rebuilt as new objects rather than shared.
        /// </summary>
        public BoardObject(BoardObject obj) : base(obj)
        {
            // Goes through the Segm setter, so a source value under 10 is raised to 10.
            Segm = obj._segm;
            basePoints = new double[12];
            // Copies the source's base points into a fresh 12-element array; the source array must
            // therefore be non-null and hold at least 12 values.
            Vectmatr.arrayCopy(basePoints, obj.basePoints, obj.basePoints.Length);
            // Any NaN coordinate makes the copy ask the user to reset the board through
            // iniBasePoints; if the user cancels, the NaN points are kept.
            if (!TestBasePoints())
            {
                iniBasePoints(true);
            }
            materialFace = FurUtil.getMaterialCopy(obj.materialFace);
            materialBack = FurUtil.getMaterialCopy(obj.materialBack);
            materialCore = FurUtil.getMaterialCopy(obj.materialCore);
            textureAngle = obj.textureAngle;
            // Sizes are rounded to the distance tolerance digits so tiny float noise does not make
            // copies unequal in Equals.
            aSize = Round.roundDouble(obj.aSize, Tolerances.ToleranceDistanceDigit);
            bSize = Round.roundDouble(obj.bSize, Tolerances.ToleranceDistanceDigit);
            _thickness = obj._thickness;
            botNorm = obj.botNorm;
            changePlane = obj.changePlane;
            m_drawCenterLine = obj.m_drawCenterLine;
            // Each hole goes through BoardHole's copy constructor, so changing the copy's holes
            // leaves the source untouched.
            if (obj._holes != null)
            {
                _holes = new BoardHole[obj._holes.Length];
                for (int i = 0; i < obj._holes.Length; i++)
                {
                    _holes[i] = new BoardHole(obj._holes[i]);
                }
            }
            else
            {
                _holes = null;
            }
            if (obj._boardCont != null)
            {
                _boardCont = new ContBase.Contour(obj._boardCont);
            }
            else
            {
                _boardCont = null;
            }
            m_editBoard = obj.m_editBoard;
            if (obj.m_fm != null)
            {
                // The copied milling is given this board's thickness, which was set from the
                // source a few lines above.
                m_fm = new FormMilling(obj.m_fm, true, _thickness);
            }
            else
            {
                m_fm = null;
            }
            if (obj.m_ss != null)
            {
                m_ss = new StraightSawcut(obj.m_ss, true);
            }
            else
            {
                m_ss = null;
            }
            if (obj._ss1 != null)
            {
                _ss1 = new StraightSawcut(obj._ss1, true);
            }
            else
            {
                _ss1 = null;
            }
        }

        /// <summary>
        /// Area of the board outline minus its hole contours, computed by ItemSquareCounter.
        /// </summary>
        public double culcSquare()
        {
            ContBase.Contour cont = getBoardContour();
            // Returns 0 when there is no outline, no main contour, or the main contour is not
            // closed.
            if ((cont == null) || (cont.MainContour == null) || (!cont.MainContour.Complete))
                return 0;
            double[] mainContour = cont.getMainContourShape();
            // A shape that cannot be produced, or an outline that is incomplete as a whole, also
            // gives 0.
            if ((mainContour == null) || !cont.Complete)
                return 0;
            double[][] holes = cont.getHoleContoursShape();
            ItemSquareCounter counter = new ItemSquareCounter(mainContour, holes);
            return counter.CalcSquare();
        }

        public bool DrawCenterLine
        {
            get
            {
                return m_drawCenterLine;
            }
            set
            {
                m_drawCenterLine = value;
            }
        }

        /// <summary>
        /// Recomputes the A length from the base points on every read, rounds it, and stores it
        /// back in aSize, so reading this property refreshes the cached size. Example: origin
        /// (0,0,0) and A end (300,400,0) give 500.
        /// </summary>
        public double SizeA
        {
            get
            {
                aSize = Vectmatr.vectLength(Math3D.createVector(basePoints, 0, 3));
                aSize = Round.roundDouble(aSize, Tolerances.ToleranceDistanceDigit);
                return aSize;
            }
        }

        /// <summary>
        /// Same as SizeA but measured from the origin to the B end at indices 6..8.
        /// </summary>
        public double SizeB
        {
            get
            {
                bSize = Vectmatr.vectLength(Math3D.createVector(basePoints, 0, 6));
                bSize = Round.roundDouble(bSize, Tolerances.ToleranceDistanceDigit);
                return bSize;
            }
        }

        /// <summary>
        /// Stores a copy of the assigned material, so later changes to the caller's object do not
        /// reach the board; null clears it.
        /// </summary>
        public Material CoreMaterial
        {
            get
            {
                return materialCore;
            }
            set
            {
                if (value != null)
                {
                    materialCore = new Material(value);
                }
                else
                {
                    materialCore = null;
                }
            }
        }

        /// <summary>
        /// Stores a copy and forces its type to PLANE_TYPE, so any material assigned as a face is
        /// treated as a plane covering.
        /// </summary>
        public Material FaceMaterial
        {
            get
            {
                return materialFace;
            }
            set
            {
                if (value != null)
                {
                    materialFace = new Material(value);
                    materialFace._type = fo.material.MaterialType.PLANE_TYPE;
                }
                else
                {
                    materialFace = null;
                }
            }
        }

        /// <summary>
        /// Mirrors FaceMaterial for the back side: a copy whose type is forced to PLANE_TYPE.
        /// </summary>
        public Material BackMaterial
        {
            get
            {
                return materialBack;
            }
            set
            {
                if (value != null)
                {
                    materialBack = new Material(value);
                    materialBack._type = fo.material.MaterialType.PLANE_TYPE;
                }
                else
                {
                    materialBack = null;
                }
            }
        }

        /// <summary>
        /// True only when the material has bank data and its properties enable texture; the
        /// material must be non-null.
        /// </summary>
        private bool isHaveTexture(Material m)
        {
            if (!m.HaveBankData)
            {
                return false;
            }
            return m.m_matProp.texture_enabled;
        }

        /// <summary>
        /// True when any of the three materials carries an enabled texture, but a board with no
        /// core material always gives false, whatever its face and back hold.
        /// </summary>
        public virtual bool isTextureAllowed()
        {
            bool allowed = false;
            if (materialFace != null)
            {
                allowed |= isHaveTexture(materialFace);
            }
            if (materialBack != null)
            {
                allowed |= isHaveTexture(materialBack);
            }
            if (materialCore != null)
            {
                allowed |= isHaveTexture(materialCore);
            }
            else
            {
                allowed = false;
            }
            return allowed;
        }

        /// <summary>
        /// Sums core, face and back thickness; without a core the result is 0 even if face or back
        /// are set. Example: core 16, face 0.5, back 0.5 gives 17.
        /// </summary>
        public virtual double ThicknessByMaterials
        {
            get
            {
                double thickness = 0;
                if (materialCore != null)
                {
                    thickness += materialCore.m_thickness;
                    if (materialFace != null)
                    {
                        thickness += materialFace.m_thickness;
                    }
                    if (materialBack != null)
                    {
                        thickness += materialBack.m_thickness;
                    }
                }
                return thickness;
            }
        }

        /// <summary>
        /// Looks up each chosen material in a material tree and returns true only when every lookup
        /// it ran succeeded. The val flags pick the groups to check and whether a material that is
        /// not found is cleared.
        /// </summary>
        public virtual bool updateMaterialsData(MatTreeNode tree, BoardUpdateMaterial val)
        {
            // Starts true and is ANDed with each lookup, so a single miss makes the whole result
            // false.
            bool wasChanged = true;
            bool find_mat = true;
            if (val.updateCoreMat)
            {
                // Core materials are searched under child 0 of the tree.
                find_mat = MaterialUtil.findMaterial(materialCore, tree.getNode(0));
                wasChanged &= find_mat;
                if ((!find_mat) && val.setCoreMatToNull)
                {
                    materialCore = null;
                }
            }
            // Child 1 holds the face and back materials; edge lookups also fall back to it.
            MatTreeNode facetypenode = tree.getNode(1);

            if (val.updateFaceMat)
            {
                find_mat = MaterialUtil.findMaterial(materialFace, facetypenode);
                wasChanged &= find_mat;
                if ((!find_mat) && val.setFaceMatToNull)
                {
                    materialFace = null;
                }
            }
            if (val.updateBackMat)
            {
                find_mat = MaterialUtil.findMaterial(materialBack, facetypenode);
                wasChanged &= find_mat;
                if ((!find_mat) && val.setBackMatToNull)
                {
                    materialBack = null;
                }
            }
            // Child 2 holds edge materials and is searched before the face node for board edges,
            // hole edges and millings.
            MatTreeNode edgetypenode = tree.getNode(2);
            if (val.updateEdgeMat)
            {
                if (_edge != null)
                {
                    for (int i = 0; i < _edge.Length; i++)
                    {
                        // A missing edge slot is filled with a new edge whose own material is
                        // empty; it is not looked up and does not change the result.
                        if (_edge[i] == null)
                        {
                            _edge[i] = new Edge();
                            _edge[i].material_type = EdgeMaterialTypeEnum.EDGE_MATERIAL;
                            _edge[i]._material = null;
                        }
                        else
                        {
                            // Edges are searched first under the edge node, then under the face
                            // node.
                            find_mat = MaterialUtil.findMaterial(_edge[i]._material, edgetypenode, facetypenode);
                            wasChanged &= find_mat;
                            if ((!find_mat) && val.setEdgeMatToNull)
                            {
                                _edge[i].material_type = EdgeMaterialTypeEnum.EDGE_MATERIAL;
                                _edge[i]._material = null;
                            }
                        }
                    }
                }
            }
            if (val.updateHolesMat)
            {
                if (_holes != null)
                {
                    for (int i = 0; i < _holes.Length; ++i)
                    {
                        if (_holes[i]._edge != null)
                        {
                            for (int j = 0; j < _holes[i]._edge.Length; ++j)
                            {
                                if (_holes[i]._edge[j] != null)
                                {
                                    find_mat = MaterialUtil.findMaterial(_holes[i]._edge[j]._material, edgetypenode, facetypenode);
                                    wasChanged &= find_mat;
                                    if ((!find_mat) && val.setHolesMatToNull)
                                    {
                                        _holes[i]._edge[j].material_type = EdgeMaterialTypeEnum.EDGE_MATERIAL;
                                        _holes[i]._edge[j]._material = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Walks the whole milling chain; every node gets its material set again, either
            // cleared with NO_MATERIAL or set back with its current type.
            if (val.updateFormMillingMat)
            {
                FormMilling fm = m_fm;
                Material m;
                while (fm != null)
                {
                    m = fm.getMaterial();
                    find_mat = MaterialUtil.findMaterial(m, edgetypenode, facetypenode);
                    wasChanged &= find_mat;
                    if ((!find_mat) && val.setFormMillingMatToNull)
                    {
                        fm.setMaterial(null, EdgeMaterialTypeEnum.NO_MATERIAL);
                    }
                    else
                    {
                        fm.setMaterial(m, fm.MaterialType);
                    }
                    fm = fm.Next;
                }
            }
            return wasChanged;
        }

        /// <summary>
        /// Refreshes hole banding against the current thickness. A banded hole whose edge profile
        /// does not suit the thickness is dropped. The other banded holes get a fresh edge built
        /// from the edge database, carrying over the old material and type, and that edge is copied
        /// to every side of the hole.
        /// </summary>
        public virtual void updateHolesEdge(RootEdge root)
        {
            if (_holes == null)
            {
                return;
            }
            int nums = 0;
            int kept = 0;
            for (int i = 0; i < _holes.Length; ++i)
            {
                // A hole with no banding is kept as it is and counted in kept.
                if (_holes[i]._edge != null)
                {
                    // The first banding edge stands for the whole hole; its profile is looked up
                    // in root at the board's thickness.
                    IEdge objEdge = FurUtil.getIEdgeObject(root, _holes[i]._edge[0], _thickness);
                    if (!objEdge.isSuitableForThickness(_thickness))
                    {
                        // The slot is set to null and later packed out of the array.
                        _holes[i] = null;
                        continue;
                    }
                    Edge h_edge = objEdge.getEdge();
                    h_edge._material = _holes[i]._edge[0]._material;
                    h_edge.material_type = _holes[i]._edge[0].material_type;
                    // The new edge replaces slot 0, and the loop below gives every other side an
                    // independent copy of it.
                    _holes[i]._edge[0] = h_edge;
                    for (int j = 1; j < _holes[i]._edge.Length; ++j)
                    {
                        _holes[i]._edge[j] = new Edge(_holes[i]._edge[0]);
                    }
                    ++nums;
                }
                else
                {
                    ++kept;
                }
            }
            // Worked case: three holes, one dropped, one rebuilt and one without banding give nums
            // 1 and kept 1, so the array shrinks to 2; all dropped gives null.
            if (nums + kept == 0)
            {
                _holes = null;
            }
            else
            {
                // Packs out the null slots. Holes without banding are counted in kept, so hs holds
                // every hole that remains.
                if (_holes.Length != nums + kept)
                {
                    BoardHole[] hs = new BoardHole[nums + kept];
                    int k = 0;
                    for (int i = 0; i < _holes.Length; ++i)
                    {
                        if (_holes[i] != null)
                        {
                            hs[k++] = _holes[i];
                        }
                    }
                    _holes = hs;
                }
            }
        }
        /// <summary>
        /// Drops every form milling whose edge does not suit the current thickness and relinks the
        /// survivors in their original order. Example: chain A, B, C with B unsuitable becomes A
        /// then C, with C ending the chain.
        /// </summary>
        public virtual void updateFormMillingEdge()
        {
            if (m_fm == null)
                return;
            // The count is taken before the walk, so the loop visits exactly that many nodes
            // through Next.
            int fmCount = m_fm.getFormMillingCount(false);
            FormMilling fm = m_fm;
            List<FormMilling> fm_list = new List<FormMilling>();
            for (int i = 0; i < fmCount; i++)
            {
                if (fm.Edge.isSuitableForThickness(_thickness))
                {
                    fm_list.Add(fm);
                }
                fm = fm.Next;
            }
            // With no survivors the board loses all its millings.
            fmCount = fm_list.Count;
            if (fmCount == 0)
            {
                m_fm = null;
                return;
            }
            int begin_idx = 0;
            for (; begin_idx < fmCount; begin_idx++)
            {
                if (fm_list[begin_idx] != null)
                {
                    break;
                }
            }
            // The first survivor becomes the new head.
            m_fm = fm_list[begin_idx];
            fm = m_fm;
            for(int i = begin_idx + 1; i < fmCount; i++)
            {
                   FormMilling fm1 = fm_list[i];
                   if (fm1 != null)
                   {
                       fm.Next = fm1;
                       fm = fm.Next;
                   }
            }
            // Cuts off any old tail, so a dropped node that used to follow the last survivor is no
            // longer reachable.
            fm.Next = null;
        }

        public double TextureAngle
        {
            get
            {
                return textureAngle;
            }
            set
            {
                textureAngle = value;
            }
        }

        /// <summary>
        /// Setting a value below 10 stores 10; for example 6 becomes 10, while 24 is kept.
        /// </summary>
        public virtual int Segm
        {
            get
            {
                return _segm;
            }
            set
            {
                _segm = value;
                if (_segm < 10)
                {
                    _segm = 10;
                }
            }
        }

        /// <summary>
        /// Moves the A end along its current direction so that the origin-to-A distance equals sz,
        /// and returns the previous cached A size. Example: origin (10,0,0) and A end (410,0,0)
        /// with sz 600 give an A end of (610,0,0). The direction must not be zero length.
        /// </summary>
        public virtual double setSizeA(double sz)
        {
            double s = aSize;
            aSize = sz;
            double[] v = Math3D.createVector(basePoints, 0, 3);
            Vectmatr.setLength(v, aSize);
            // Writes origin plus the rescaled vector into indices 3..5 of basePoints.
            Math3D.sum(basePoints, basePoints, v, 3, 0, 0);
            return s;
        }

        /// <summary>
        /// Same as setSizeA for the B end at indices 6..8, returning the previous bSize.
        /// </summary>
        public virtual double setSizeB(double sz)
        {
            double s = bSize;
            bSize = sz;
            double[] v = Math3D.createVector(basePoints, 0, 6);
            Vectmatr.setLength(v, bSize);
            Math3D.sum(basePoints, basePoints, v, 6, 0, 0);
            return s;
        }

        /// <summary>
        /// Moves the thickness end so its distance from the origin equals sz, and returns the
        /// previous thickness.
        /// </summary>
        public virtual double setThickness(double sz)
        {
            double s = _thickness;
            _thickness = sz;
            double[] v = Math3D.createVector(basePoints, 0, 9);
            // When the current thickness vector is shorter than 0.001, its direction is taken from
            // the cross product of the A and B vectors instead. Example: A (400,0,0) and B
            // (0,400,0) give a direction along +Z.
            if (Vectmatr.vectLength(v) < 1.0E-3)
            {
                v = Vectmatr.vect_mul(Math3D.createVector(basePoints, 0, 3), Math3D.createVector(basePoints, 0, 6));
            }
            Vectmatr.setLength(v, _thickness);
            Math3D.sum(basePoints, basePoints, v, 9, 0, 0);
            _thickness = sz;
            return s;
        }

        /// <summary>
        /// Thickness as the geometry holds it, which can differ from the cached _thickness until
        /// setThickness brings them together.
        /// </summary>
        public virtual double getThicknessByVert()
        {
            return Vectmatr.vectLength(Math3D.createVector(basePoints, 0, 9));
        }

        public virtual double Thickness
        {
            get
            {
                return _thickness;
            }
        }

        /// <summary>
        /// Builds the board's placement transform from the base points, or returns null when
        /// TformExt cannot derive one, for example from degenerate axes.
        /// </summary>
        public virtual Tform getTform()
        {
            Tform tf = new Tform();
            if (!TformExt.CountTform(tf, basePoints))
            {
                tf = null;
            }
            return tf;
        }

        /// <summary>
        /// Builds a transform that first moves the board origin to zero, then applies a matrix
        /// derived from the thickness vector pZ, then rotates about Z by the absolute angle of the
        /// transformed A direction. Forward steps are added to dir and their reverses to inv in
        /// mirrored order, so inv keeps undoing dir.
        /// </summary>
        public virtual Tform getAbsTform()
        {
            Tform tf = new Tform();
            double[] org = new double[3];
            double[] bX = new double[3];
            double[] bZ = new double[3];
            Vectmatr.vectCopy(org, basePoints);
            Vectmatr.vectCopy(bX, basePoints, 0, 3);
            Vectmatr.vectCopy(bZ, basePoints, 0, 6);
            double[] pZ = new double[3];
            pZ[0] = basePoints[9] - basePoints[0];
            pZ[1] = basePoints[10] - basePoints[1];
            pZ[2] = basePoints[11] - basePoints[2];
            double[] m = new double[3];
            double[] tbX = new double[3];
            double[] tbZ = new double[3];
            double[] mat = new double[16];
            // After this shift the transformed origin m is the zero point, which later steps use
            // as their centre.
            tf.shift(-org[0], -org[1], -org[2]);
            tf.tformVector(m, org, false);
            tf.tformVector(tbX, bX, false);
            tf.tformVector(tbZ, bZ, false);
            // The true and false calls build the forward matrix and its reverse around m from the
            // same pZ vector.
            Tform.matrNmatr(mat, m, pZ[0], pZ[1], pZ[2], true);
            Tform.matrMatrix(tf.dir, tf.dir, mat);
            Tform.matrNmatr(mat, m, pZ[0], pZ[1], pZ[2], false);
            Tform.matrMatrix(tf.inv, mat, tf.inv);
            tf.tformVector(m, org, false);
            tf.tformVector(tbX, bX, false);
            // The angle is measured from the transformed A end against m, and rotating by its
            // negative brings the A direction onto a fixed reference direction.
            double angleZ = FurUtil.getAbsoluteAngle(tbX[0], tbX[1], m[0], m[1]);
            Tform.matrRotate(mat, m, 0, 0, 1, -angleZ);
            Tform.matrMatrix(tf.dir, tf.dir, mat);
            Tform.matrRotate(mat, m, 0, 0, 1, angleZ);
            Tform.matrMatrix(tf.inv, mat, tf.inv);
            return tf;
        }

        /// <summary>
        /// Recognises a board by the presence of base-point vertex data on the host object.
        /// </summary>
        public static bool isThisType(int obj)
        {
            return bCAD.chkObjectVertices(obj, StdGuids.BoardBasepointsGuid) == bCAD.TRUE;
        }

        /// <summary>
        /// Unit normal of a and b through their cross product.
        /// </summary>
        private double[] mulVectNorm(double[] a, double[] b)
        {
            double[] c = new double[3];
            c[0] = a[1] * b[2] - a[2] * b[1];
            c[1] = a[2] * b[0] - a[0] * b[2];
            c[2] = a[0] * b[1] - a[1] * b[0];
            Vectmatr.vectNormal(c);
            return c;
        }

        /// <summary>
        /// Fills the three axis vectors as each end point minus the origin of the given base
        /// points.
        /// </summary>
        private void fillAxis(double[] xAxis, double[] yAxis, double[] zAxis, double[] basePoints)
        {
            for (int i = 0; i < 3; i++)
            {
                xAxis[i] = basePoints[3 + i] - basePoints[i];
                yAxis[i] = basePoints[6 + i] - basePoints[i];
                zAxis[i] = basePoints[9 + i] - basePoints[i];
            }
        }

        /// <summary>
        /// Adds the same offset to every point in the array, three coordinates at a time.
        /// </summary>
        private void shiftAxis(double[] basePoints, double dx, double dy, double dz)
        {
            for (int i = 0; i < basePoints.Length; i += 3)
            {
                basePoints[i] += dx;
                basePoints[i + 1] += dy;
                basePoints[i + 2] += dz;
            }
        }

        /// <summary>
        /// Right-handed check: true when (X cross Y) dot Z is positive; zero counts as not
        /// right-handed.
        /// </summary>
        private bool testZAxis(double[] xAxis, double[] yAxis, double[] zAxis)
        {
            double[] cross = Triplets3D.vectMul(xAxis, yAxis);
            double dOt = Vectmatr.Vdot(cross, zAxis);
            bool okZAxis = dOt > 0;
            return okZAxis;
        }

        /// <summary>
        /// Makes a left-handed base-point set right-handed by reversing the A direction. The A end
        /// becomes the new origin, the old origin becomes the A end, and the B and thickness ends
        /// move by the same A vector, so the board covers the same region.
        /// </summary>
        public virtual void testMirror()
        {
            double[] pts = new double[basePoints.Length];
            double[] xAxis = new double[3];
            double[] yAxis = new double[3];
            double[] zAxis = new double[3];
            Vectmatr.arrayCopy(pts, basePoints, basePoints.Length);
            fillAxis(xAxis, yAxis, zAxis, pts);
            if (testZAxis(xAxis, yAxis, zAxis))
            {
                return;
            }
            // Worked case: origin (0,0,0), A (400,0,0), B (0,400,0), Z end (0,0,-16) fail the
            // check, so every point moves by (400,0,0).
            double dx = pts[3] - pts[0];
            double dy = pts[4] - pts[1];
            double dz = pts[5] - pts[2];
            shiftAxis(pts, dx, dy, dz);
            // Puts the original origin into the A slot; the new X is (-400,0,0), and with B and Z
            // vectors unchanged the triple product turns positive.
            Vectmatr.vectCopy(pts, basePoints, 3, 0);
            Vectmatr.arrayCopy(basePoints, pts, basePoints.Length);
        }

        /// <summary>
        /// Reflects every vertex across the line x = a by replacing x with a - x; y and z are
        /// untouched. Example: a = 400 maps x = 100 to 300.
        /// </summary>
        public virtual void mirrorVert(double[] vert, double a)
        {
            int c = vert.Length / 3;
            for (int i = 0; i < c; i++)
            {
                int j = i * 3;
                vert[j] = a - vert[j];
            }
        }

        /// <summary>
        /// Reads the color from the host object when the board has one, else 0. The setter writes
        /// the static clr3D, so it changes the color every board reads there, not just this one.
        /// </summary>
        public virtual int ObjectColor
        {
            get
            {
                if (ObjID == bCAD.objectNotFound)
                {
                    return 0;
                }
                return FurUtil.getColor(_ctxt, ObjID);
            }
            set
            {
                // Values outside 0..255 become 0; for example 300 and -1 both store 0.
                FurnitureObject.clr3D = (value < 0 || value > 0xFF) ? 0 : value;
            }
        }

        /// <summary>
        /// The getter returns the live array and the setter stores the given reference, so edits
        /// through either side reach the board.
        /// </summary>
        public Edge[] BoardEdges
        {
            get
            {
                return _edge;
            }
            set
            {
                _edge = value;
            }
        }

        public FormMilling formMilling
        {
            get
            {
                return m_fm;
            }
            set
            {
                m_fm = value;
            }
        }

        public StraightSawcut straightSawcut
        {
            get
            {
                return m_ss;
            }
            set
            {
                m_ss = value;
            }
        }

        public StraightSawcut straightSawcut1
        {
            get
            {
                return _ss1;
            }
            set
            {
                _ss1 = value;
            }
        }

        /// <summary>
        /// Equal when the base comparison passes and materials, texture angle, sizes within
        /// tolerance, side flag, holes in order, every chain node and the outline all match.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The base check comes first, so a base mismatch never reaches the board fields.
            bool result = base.Equals(obj);
            if (!result)
            {
                return false;
            }
            if (obj is BoardObject)
            {
                BoardObject fo = (BoardObject)obj;
                result &= FurUtil.compareMaterial(materialFace, fo.materialFace);
                result &= FurUtil.compareMaterial(materialBack, fo.materialBack);
                result &= FurUtil.compareMaterial(materialCore, fo.materialCore);
                // The angle is compared only when at least one side is not NaN, because NaN never
                // equals NaN; two boards with TEXTURENONE therefore pass.
                if (!double.IsNaN(textureAngle) || !double.IsNaN(fo.textureAngle))
                {
                    result &= (textureAngle == fo.textureAngle);
                }
                // Returns early after the material and angle tests, skipping the costlier checks
                // below.
                if (!result)
                {
                    return result;
                }
                result &= FurUtil.isEquals(aSize, fo.aSize, FurnitureObject.tolerance);
                result &= FurUtil.isEquals(bSize, fo.bSize, FurnitureObject.tolerance);
                result &= FurUtil.isEquals(_thickness, fo._thickness, FurnitureObject.tolerance);
                result &= botNorm == fo.botNorm;
                // Holes must be both null or both present with the same length; entries are
                // compared by position, so the same holes in a different order are unequal.
                if (_holes == null && fo._holes == null)
                {
                    //OK
                }
                else if (_holes != null && fo._holes != null)
                {
                    if (_holes.Length == fo._holes.Length)
                    {
                        for (int i = 0; i < _holes.Length; i++)
                        {
                            result &= _holes[i].Equals(fo._holes[i]);
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }

                if (m_fm == null && fo.m_fm == null)
                {
                    //OK
                }
                else if (m_fm != null && fo.m_fm != null)
                {
                    // Chains must have the same node count and then match node by node in order,
                    // stopping at the first mismatch.
                    if (m_fm.getFormMillingCount(false) == fo.m_fm.getFormMillingCount(false))
                    {
                        FormMilling fm = m_fm, fm1 = fo.m_fm;
                        for (int i = 0; i < m_fm.getFormMillingCount(false); i++)
                        {
                            result &= fm.Equals(fm1);
                            if (!result) break;
                            fm = fm.Next;
                            fm1 = fm1.Next;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }

                if (m_ss == null && fo.m_ss == null)
                {
                    //OK
                }
                else if (m_ss != null && fo.m_ss != null)
                {
                    if (m_ss.getStraightSawcutCount() == fo.m_ss.getStraightSawcutCount())
                    {
                        StraightSawcut fm = m_ss, fm1 = fo.m_ss;
                        for (int i = 0; i < m_ss.getStraightSawcutCount(); i++)
                        {
                            result &= fm.Equals(fm1);
                            if (!result) break;
                            fm = fm.Next;
                            fm1 = fm1.Next;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }

                if (_ss1 == null && fo._ss1 == null)
                {
                    //OK
                }
                else if (_ss1 != null && fo._ss1 != null)
                {
                    if (_ss1.getStraightSawcutCount() == fo._ss1.getStraightSawcutCount())
                    {
                        StraightSawcut fm = _ss1, fm1 = fo._ss1;
                        for (int i = 0; i < _ss1.getStraightSawcutCount(); i++)
                        {
                            result &= fm.Equals(fm1);
                            if (!result) break;
                            fm = fm.Next;
                            fm1 = fm1.Next;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
                // The outline is compared last through FurUtil.compareObjects.
                result &= FurUtil.compareObjects(_boardCont, fo._boardCont);
                return result;
            }
            return false;
        }

        /// <summary>
        /// Copies botNorm to every board edge and every present hole edge, so their drawing follows
        /// the board's side choice.
        /// </summary>
        protected internal virtual void setBotNormForEdges()
        {
            for (int i = 0; i < _edge.Length; i++) {
            _edge[i].botNorm = botNorm;}
            if (_holes != null)
            {
                for (int i = 0; i < _holes.Length; i++)
                {
                    if ((_holes[i] != null) && (_holes[i]._edge != null))
                    {
                        for (int j = 0; j < _holes[i]._edge.Length; j++)
                        {
                            if (_holes[i]._edge[j] != null)
                            {
                                _holes[i]._edge[j].botNorm = botNorm;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the external and internal vertices of every form milling from the current A and B
        /// sizes, then gives each milling the board's texture angle; valid calls it when a
        /// milling's vertices are missing.
        /// </summary>
        protected internal virtual void initializeBoardCreation()
        {
            if (m_fm != null)
            {
                m_fm.createExtIntVert(aSize, bSize);
                FormMilling fm = m_fm;
                while (fm != null)
                {
                    fm.TextureAngle = textureAngle;
                    fm = fm.Next;
                }
            }
        }

        /// <summary>
        /// Builds each hole's meshes into m_holeObj[i], passing i as the hole index; m_holeObj must
        /// already hold an entry for every hole.
        /// </summary>
        protected internal virtual void createHoles(double[] bp, Tform tf)
        {
            if (_holes == null)
            {
                return;
            }
            for (int i = 0; i < _holes.Length; i++)
            {
                _holes[i].createBoardHole(_ctxt, this.ObjID, m_holeObj[i], bp, tf,
                    textureAngle, materialCore, materialFace, materialBack, i);
            }
        }

        /// <summary>
        /// Draws every form milling of the chain into its mesh m_fmObj[j], then adds its wire
        /// objects and sets its material. The chain and m_fmObj must be in the same order with at
        /// least one mesh per node.
        /// </summary>
        protected internal virtual void createFormMilling(double[] bp, Tform tf)
        {
            if (m_fm == null)
            {
                return;
            }
            FormMilling fm = m_fm;
            int j = 0;
            do
            {
                fm.createFormMilling(m_fmObj[j], bp, tf, botNorm, aSize, bSize, _thickness);
                fm.createWireObjects(_ctxt, ObjID, bp, clr3D, tf, aSize, bSize, _thickness, botNorm, j);
                // A milling on side 1 takes the face material, any other side the back material;
                // the core material is passed as well.
                fm.setFormMillingMaterial(_ctxt, tf, m_fmObj[j].serialNumber, materialCore,
                fm.BoardSide == 1 ? materialFace : materialBack);
                // == binds before ^, so normals flip when botNorm differs from "side is 2".
                // Example: botNorm true on side 1 flips them, botNorm true on side 2 does not.
                if (botNorm ^ fm.BoardSide == 2)
                {
                    FurUtil.changeNormal(m_fmObj[j]);
                }
                fm = fm.Next;
                j++;
            } while (fm != null);
        }

        /// <summary>
        /// Draws wire objects for every node of the first sawcut chain against the board outline
        /// and its hole shapes; nothing is drawn when the outline cannot be read.
        /// </summary>
        protected internal virtual void createStraightSawcut(double[] bp, Tform tf)
        {
            if (m_ss == null)
            {
                return;
            }
            double[][] contour = null;
            try
            {
                ContBase.Contour cont = getBoardContour();
                ContBase.ContPath[] holes = cont.HoleContours;
                // The list holds the main shape first, then one entry per hole contour; with no
                // holes it has one entry.
                int listSize = 1 + ((holes != null) ? holes.Length : 0);
                contour = new double[listSize][];
                contour[0] = cont.MainContour.getShape();
                for (int i = 1; i < contour.Length; i++)
                {
                    contour[i] = holes[i-1].getShape();
                }
            }
            catch (Exception) {contour = null;}
            // Any exception while reading the outline leaves contour null, so no sawcut is drawn
            // rather than a partial set.
            if (contour == null)
            {
                return;
            }
            StraightSawcut ss = m_ss;
            int j = 0;
            do
            {
                ss.createWireObjects(ObjID, bp, clr3D, contour, _thickness, tf, botNorm, j, m_ss.straightSawCutGuid);
                ss = ss.Next;
                j++;
            } while (ss != null);
        }
        /// <summary>
        /// Same as createStraightSawcut for the second chain, except that the first entry is the
        /// outline's bound instead of its shape, and the wires are keyed with straightSawCut1Guid.
        /// </summary>
        protected internal virtual void createStraightSawcut1(double[] bp, Tform tf)
        {
            if (_ss1 == null)
            {
                return;
            }
            double[][] contour = null;
            try
            {
                ContBase.Contour cont = getBoardContour();
                ContBase.ContPath[] holes = cont.HoleContours;
                int listSize = 1 + ((holes != null) ? holes.Length : 0);
                contour = new double[listSize][];
                contour[0] = cont.MainContour.getBound();
                for (int i = 1; i < contour.Length; i++)
                {
                    contour[i] = holes[i - 1].getShape();
                }
            }
            catch (Exception) { contour = null; }
            if (contour == null)
            {
                return;
            }
            StraightSawcut ss = _ss1;
            int j = 0;
            do
            {
                ss.createWireObjects(ObjID, bp, clr3D, contour, _thickness, tf, botNorm, j, _ss1.straightSawCut1Guid);
                ss = ss.Next;
                j++;
            } while (ss != null);
        }

        /// <summary>
        /// Refreshes texture on hole meshes and milling materials after the texture angle or
        /// materials change; m_holeObj must line up with _holes and m_fmObj with the chain.
        /// </summary>
        protected internal virtual void updateMillingTexture(Tform tf)
        {
            int i;
            if (m_holeObj != null)
            {
                for (i = 0; i < m_holeObj.Length; i++)
                {
                    _holes[i].updateTexture(_ctxt, tf, m_holeObj[i], textureAngle, materialCore, materialFace, materialBack);
                }
            }
            FormMilling fm = m_fm;
            int j = 0;
            while (fm != null)
            {
                fm.setFormMillingMaterial(_ctxt, tf, m_fmObj[j].serialNumber,
                    materialCore, fm.BoardSide == 1 ? materialFace : materialBack);
                fm = fm.Next;
                j++;
            }
        }

        /// <summary>
        /// Collects the nodes on one side into an array of exactly qty slots; qty must equal the
        /// count from getFormMillingQtyBySide for the same side, and 0 returns null.
        /// </summary>
        private FormMilling[] getFormMillingBySide(int side, int qty)
        {
            if (qty == 0)
            {
                return null;
            }
            FormMilling[] fms = new FormMilling[qty];
            int j = 0;
            FormMilling fm = m_fm;
            do
            {
                if (fm.BoardSide == side)
                {
                    fms[j++] = fm;
                }
                fm = fm.Next;
            } while (fm != null);
            return fms;
        }

        /// <summary>
        /// Counts the chain nodes whose BoardSide equals side; an empty chain gives 0.
        /// </summary>
        private int getFormMillingQtyBySide(int side)
        {
            if (m_fm == null)
            {
                return 0;
            }
            int qty = 0;
            FormMilling fm = m_fm;
            do
            {
                if (fm.BoardSide == side)
                {
                    qty++;
                }
                fm = fm.Next;
            } while (fm != null);
            return qty;
        }

        /// <summary>
        /// The top side is FACE when botNorm is set and BACK otherwise; getBotFormMillingQty uses
        /// the opposite pair.
        /// </summary>
        private int getTopFormMillingQty()
        {
            int ss = botNorm ? BoardSideEnum.FACE : BoardSideEnum.BACK;
            return getFormMillingQtyBySide(ss);
        }

        private int getBotFormMillingQty()
        {
            int ss = botNorm ? BoardSideEnum.BACK : BoardSideEnum.FACE;
            return getFormMillingQtyBySide(ss);
        }

        /// <summary>
        /// Triangulates one board plane with holes and millings cut out, plus a floor for each
        /// milling. The first hCount slots of intVert must already hold hole shapes; the rest are
        /// filled with milling outlines here.
        /// </summary>
        private EXT3D[] createPlane(double[] vert, double[][] intVert, FormMilling[] fm, int hCount)
        {
            // One plane plus one floor per milling. Example: 2 holes and 1 milling give an intVert
            // of length 3 and an exts of length 2.
            EXT3D[] exts = new EXT3D[intVert.Length - hCount + 1];
            for (int i = hCount; i < intVert.Length; i++)
            {
                int j = i - hCount;
                // Each milling's external outline is cut out of the plane, and its internal
                // outline is triangulated on its own as the milling floor.
                intVert[i] = fm[j].ExtenalVertices;
                double[] inn = fm[j].InternalVertices;
                exts[j + 1] = triangulate(inn, null);
            }
            // The plane is triangulated last, once every milling outline is in intVert.
            exts[0] = triangulate(vert, intVert);
            for (int i = 0; i < exts.Length; i++)
            {
                if (exts[i] == null)
                {
                    return null;
                }
            }
            return exts;
        }

        /// <summary>
        /// Fills the face mesh with the top plane, cut by holes and by millings on the top side,
        /// and flips its normals; false if any triangulation fails.
        /// </summary>
        private bool createTopPlane(double[] topVert, int hCount, int topFM)
        {
            int topHoles = hCount + topFM;
            EXT3D[] exts = null;
            if (topHoles == 0)
            {
                exts = new EXT3D[] { triangulate(topVert, null) };
                if (exts[0] == null)
                {
                    return false;
                }
            }
            else
            {
                int fmSide = botNorm ? BoardSideEnum.FACE : BoardSideEnum.BACK;
                FormMilling[] fm = getFormMillingBySide(fmSide, topFM);
                double[][] intVert = new double[topHoles][];
                for (int i = 0; i < hCount; i++)
                {
                    intVert[i] = _holes[i].getTopShape();
                }
                exts = createPlane(topVert, intVert, fm, hCount);
                if (exts == null)
                {
                    return false;
                }
            }
            m_faceObj.Exts = exts;
            // Only the face mesh is flipped; the back mesh keeps the normals the triangulation
            // gives.
            FurUtil.changeNormal(m_faceObj);
            return true;
        }

        /// <summary>
        /// Fills the back mesh with the bottom plane, using each hole's bottom shape and the
        /// millings on the bottom side; false if any triangulation fails.
        /// </summary>
        private bool createBotPlane(double[] botVert, int hCount, int botFM)
        {
            int botHoles = hCount + botFM;
            EXT3D[] exts = null;
            if (botHoles == 0)
            {
                exts = new EXT3D[] { triangulate(botVert, null) };
                if (exts[0] == null)
                {
                    return false;
                }
            }
            else
            {
                int fmSide = botNorm ? BoardSideEnum.BACK : BoardSideEnum.FACE;
                FormMilling[] fm = getFormMillingBySide(fmSide, botFM);
                double[][] intVert = new double[botHoles][];
                for (int i = 0; i < hCount; i++)
                {
                    intVert[i] = _holes[i].getBotShape();
                }
                exts = createPlane(botVert, intVert, fm, hCount);
            }
            if (exts == null)
            {
                return false;
            }
            m_backObj.Exts = exts;
            return true;
        }

        /// <summary>
        /// Reattaches every hole to the geometry now stored on the host object and records the
        /// current board sizes on each hole. Contour holes take the next wire path in order; axis
        /// holes take the next nine values from holesAxis. Any exception drops every hole.
        /// </summary>
        protected internal virtual void correctBoardHole(Tform tf, double[] holesAxis)
        {
            if ((_holes != null) && (_holes.Length > 0))
            {
                int holeAxesCount = 0, contourCount = 0;
                try
                {
                    // Wire paths arrive in the same order as the contour-mode holes in _holes, so
                    // the two counters advance separately.
                    int[][] holes = FurUtil.getPathesObjects(ObjID, StdGuids.BoardHoleWireGuid);
                    for (int i = 0; i < _holes.Length; i++)
                    {
                        int[] contour = null;
                        double[] holeAxis;
                        if (_holes[i].ContourMode)
                        {
                            contour = holes[contourCount];
                            holeAxis = null;
                            contourCount++;
                        }
                        else
                        {
                            contour = null;
                            holeAxis = new double[9];
                            // Example: the second axis hole reads holesAxis[9] to holesAxis[17].
                            Vectmatr.vectCopy(holeAxis, holesAxis, 0, holeAxesCount * holeAxis.Length, holeAxis.Length);
                            holeAxesCount++;
                        }
                        _holes[i].correctHole(_ctxt, basePoints, holeAxis, contour, tf);
                        _holes[i].setBoardSizeOld(this.SizeA, this.SizeB);
                    }
                }
                catch (Exception)
                {
                    _holes = null;
                }
            }
        }
        /// <summary>
        /// Reads the hole axes from the host object and passes them to the overload above.
        /// </summary>
        public virtual void correctBoardHole(Tform tf)
        {
            if ((_holes != null) && (_holes.Length > 0))
            {
                double[] holesAxis = bCAD.getObjectVertices(ObjID, StdGuids.BoardHoleAxisGuid);
                correctBoardHole(tf, holesAxis);
            }
        }

        /// <summary>
        /// Reattaches each milling node to the next wire path found under the milling key. If no
        /// paths come back, all millings are dropped; the paths must number at least as many as the
        /// chain nodes.
        /// </summary>
        protected internal virtual void correctFormMilling(Tform tf)
        {
            if (m_fm == null)
            {
                return;
            }
            int[][] fm = FurUtil.getPathesObjects(ObjID, FormMilling.formmillingGuid);
            if (fm == null)
            {
                m_fm = null;
                return;
            }
            FormMilling lf = m_fm;
            int k = 0;
            while (lf != null)
            {
                lf.attachFormMillingToContObj(_ctxt, fm[k], tf, aSize, bSize);
                lf = lf.Next;
                k++;
            }
        }

        /// <summary>
        /// Reattaches both sawcut chains to their wire paths, pairing nodes and paths in order and
        /// stopping at whichever runs out first. An empty path entry is skipped but still uses up
        /// its place, so later nodes keep their pairing.
        /// </summary>
        protected internal virtual void correctStraightSawcut(Tform tf)
        {
            if ((m_ss == null) && (_ss1 == null))
            {
                return;
            }
            int[][] ssp = FurUtil.getPathesObjects(ObjID, StdGuids.BoardStraightSawCutGuid);
            int j;
            StraightSawcut ss;
            if ((ssp != null) && (ssp.Length > 0))
            {
                int count = ssp.Length;
                j = 0;
                for (ss = m_ss; (ss != null) && (j < count); ss = ss.Next)
                {
                    if (ssp[j].Length > 0)
                    {
                        ss.attachStraightSawcut(_ctxt, ssp[j][0], tf);		    	    
                    }
                    j++;
                }
            }
            // The second chain is looked up under its own key and paired the same way.
            ssp = FurUtil.getPathesObjects(ObjID, StdGuids.BoardStraightSawCut1Guid);
            if ((ssp != null) && (ssp.Length > 0))
            {
                int count = ssp.Length;
                j = 0;
                for (ss = _ss1; (ss != null) && (j < count); ss = ss.Next)
                {
                    if (ssp[j].Length > 0)
                    {
                        ss.attachStraightSawcut(_ctxt, ssp[j][0], tf);
                    }
                    j++;
                }
            }
        }

        /// <summary>
        /// A form milling is valid only if both its external and internal vertex lists can be
        /// turned into a polyline; the first failure returns LESS_SIZE_STATE. fmInt must be at
        /// least as long as fmExt.
        /// </summary>
        private int isFormMillingContValid(double[][] fmExt, double[][] fmInt)
        {
            for (int i = 0; i < fmExt.Length; i++)
            {
                try
                {
                    new ContBase.PolyLine(fmExt[i]);
                    new ContBase.PolyLine(fmInt[i]);
                }
                catch (Exception)
                {
                    return FurnitureObject.LESS_SIZE_STATE;
                }
            }
            return FurnitureObject.VALID;
        }

        /// <summary>
        /// Checks every node of the first sawcut chain against the main outline shape; any invalid
        /// node, or an outline that cannot be read, gives LESS_SIZE_STATE.
        /// </summary>
        private int isStraightSawcutValid()
        {
            if (m_ss == null) return FurnitureObject.VALID;
            try
            {
                double[] mainContour = getBoardContour().MainContour.getShape();
                for (StraightSawcut ss = m_ss; ss != null; ss = ss.Next)
                {
                    if (!ss.valid(mainContour)) return FurnitureObject.LESS_SIZE_STATE;
                }
            }
            catch (Exception)
            {
                return FurnitureObject.LESS_SIZE_STATE;
            }
            return FurnitureObject.VALID;
        }

        /// <summary>
        /// Takes cont[0] as the board outline and the rest as cut-outs. Each cut-out's bounding box
        /// must overlap the outline's and must not cross it. Two cut-outs whose boxes overlap must
        /// neither cross nor hold each other's first vertex. Any breach returns LESS_SIZE_STATE.
        /// </summary>
        private int isValidContours(double[][] cont)
        {
            double[][] min = new double[cont.Length][];
            int i;
            for (i = 0; i < cont.Length; i++)
            {
                min[i] = new double[3];
            }
            double[][] max = new double[cont.Length][];
            for (int j = 0; j < cont.Length; j++)
            {
                max[j] = new double[3];
            }

            for (int j = 0; j < cont.Length; j++)
            {
                ContBase.ContUtil.getVertexBound(cont[j], min[j], max[j]);
            }
            // A cut-out whose box misses the board's box lies wholly outside the board.
            for (i = 1; i < cont.Length; i++)
            {
                if (!ContBase.ContUtil.isRectIntersect(min[0], max[0], min[i], max[i]))
                {
                    return FurnitureObject.LESS_SIZE_STATE;
                }
                if (ContBase.ContUtil.isCross(cont[0], cont[i]))
                {
                    return FurnitureObject.LESS_SIZE_STATE;
                }
                // Each cut-out is compared only with earlier ones, so every pair is checked once.
                for (int j = 1; j < i; j++)
                {
                    if (ContBase.ContUtil.isRectIntersect(min[i], max[i], min[j], max[j]))
                    {
                        if (ContBase.ContUtil.isCross(cont[i], cont[j]))
                        {
                            return FurnitureObject.LESS_SIZE_STATE;
                        }
                        // isInside takes the second contour's first vertex as its point, so this
                        // finds one cut-out nested inside another even when their outlines do not
                        // cross.
                        if (isInside(cont[i], cont[j]) || isInside(cont[j], cont[i]))
                        {
                            return FurnitureObject.LESS_SIZE_STATE;
                        }
                    }
                }
            }
            return FurnitureObject.VALID;
        }

        /// <summary>
        /// Validates one board side: milling outlines must build first, then the outline, holes and
        /// milling outer shapes must not overlap.
        /// </summary>
        private int valid(double[] board, double[][] hole, double[][] fmExt, double[][] fmInt)
        {
            int i = isFormMillingContValid(fmExt, fmInt);
            if (i != FurnitureObject.VALID)
            {
                return i;
            }
            int count = 1 + hole.Length + fmExt.Length;
            // With no holes and no millings there is nothing to compare, and i still holds VALID
            // here.
            if (count == 1)
            {
                return i;
            }
            int idx = 0;
            double[][] all = new double[count][];
            all[idx++] = board;
            for (i = 0; i < hole.Length; i++)
            {
                all[idx++] = hole[i];
            }
            for (i = 0; i < fmExt.Length; i++)
            {
                all[idx++] = fmExt[i];
            }
            return isValidContours(all);
        }

        /// <summary>
        /// Validates sawcuts, then the top side, then the bottom side, returning the first state
        /// that is not VALID. Top and bottom each use their own hole shapes and the millings on
        /// that side.
        /// </summary>
        protected internal virtual int valid(double[] boardTop, double[] boardBot)
        {
            int state = isStraightSawcutValid();
            if (state != FurnitureObject.VALID)
            {
                return state;
            }
            // Holes are read from the first hCount entries of _holes, where hCount counts the
            // non-null ones.
            int hCount = getRealHolesCount();
            int topFM = getTopFormMillingQty();
            int botFM = getBotFormMillingQty();
            double[][] topHoles = new double[hCount][];
            double[][] botHoles = new double[hCount][];
            int i;
            for (i = 0; i < hCount; i++)
            {
                topHoles[i] = _holes[i].getTopShape();
                botHoles[i] = _holes[i].getBotShape();
            }
            FormMilling[] fm = getFormMillingBySide(botNorm ? BoardSideEnum.FACE : BoardSideEnum.BACK, topFM);
            double[][] topFmExt = new double[topFM][];
            double[][] topFmInt = new double[topFM][];
            for (i = 0; i < topFM; i++)
            {
                // A milling without built vertices triggers initializeBoardCreation, which builds
                // them for the whole chain.
                if (!fm[i].isExtIntVerticesCreated())
                {
                    initializeBoardCreation();
                }
                topFmExt[i] = fm[i].ExtenalVertices;
                topFmInt[i] = fm[i].InternalVertices;
            }
            fm = getFormMillingBySide(botNorm ? BoardSideEnum.BACK : BoardSideEnum.FACE, botFM);
            double[][] botFmExt = new double[botFM][];
            double[][] botFmInt = new double[botFM][];
            for (i = 0; i < botFM; i++)
            {
                if (!fm[i].isExtIntVerticesCreated())
                {
                    initializeBoardCreation();
                }
                botFmExt[i] = fm[i].ExtenalVertices;
                botFmInt[i] = fm[i].InternalVertices;
            }
            state = valid(boardTop, topHoles, topFmExt, topFmInt);
            if (state != FurnitureObject.VALID)
            {
                return state;
            }
            return valid(boardBot, botHoles, botFmExt, botFmInt);
        }

        /// <summary>
        /// Shifts every mesh part by (x, y, z) and then applies tf. A non-NaN t adds t to the z
        /// shift, which lifts a plane to the board's far side. With t NaN the shift is skipped when
        /// the offset is within 0.001 of zero.
        /// </summary>
        protected internal virtual void tformAndShift(MESH3 mesh, Tform tf, double x, double y, double z, double t)
        {
            double[] delta, ZERO;
            bool notZERO;
            int k;
            delta = new double[] { x, y, z };
            ZERO = ContBase.ContUtil.BASE;
            // Worked case: bp (0,0,0) with t 16 lifts the face vertices by 16, while the back mesh
            // with t NaN is not shifted at all and is only transformed.
            notZERO = !ContBase.ContUtil.compareVert(delta, ZERO, 0.001);
            for (k = 0; k < mesh.Exts.Length; k++)
            {
                if (!double.IsNaN(t))
                {
                    FurUtil.shiftVert(mesh.Exts[k].vertices, x, y, z + t);
                }
                else if (notZERO)
                {
                    FurUtil.shiftVert(mesh.Exts[k].vertices, x, y, z);
                }
                FurUtil.tformVector(tf, mesh.Exts[k].vertices);
            }
        }

        /// <summary>
        /// Builds the top and bottom planes from the given outlines, lifts the face by the
        /// thickness, and transforms both into place; false if either plane fails, in which case no
        /// transform is applied.
        /// </summary>
        protected internal virtual bool createPlanes(double[] bp, Tform tf, double[] topVert, double[] botVert)
        {
            int hCount = getRealHolesCount();
            int topFM = getTopFormMillingQty();
            int botFM = getBotFormMillingQty();
            if (!createTopPlane(topVert, hCount, topFM))
            {
                return false;
            }
            if (!createBotPlane(botVert, hCount, botFM))
            {
                return false;
            }
            tformAndShift(m_faceObj, tf, bp[0], bp[1], bp[2], _thickness);
            tformAndShift(m_backObj, tf, bp[0], bp[1], bp[2], double.NaN);
            return true;
        }

        /// <summary>
        /// Gives one edge-free copy per hole in the same order, or null with no holes; every entry
        /// of _holes must be non-null.
        /// </summary>
        protected internal virtual BoardHole[] getNoEdgeHole()
        {
            if (_holes == null)
            {
                return null;
            }
            BoardHole[] h = new BoardHole[_holes.Length];
            for (int i = 0; i < h.Length; ++i)
            {
                h[i] = _holes[i].getNoEdgeHole();
            }
            return h;
        }

        /// <summary>
        /// A axis vector from origin to A end; getYAxisVec and getZAxisVec do the same for the B
        /// and thickness ends.
        /// </summary>
        protected internal virtual double[] getXAxisVec()
        {
            double[] va = new double[] { basePoints[0], basePoints[1], basePoints[2] };
            double[] vb = new double[] { basePoints[3], basePoints[4], basePoints[5] };
            return Vectmatr.Vsub(vb, va);
        }

        protected internal virtual double[] getYAxisVec()
        {
            double[] va = new double[] { basePoints[0], basePoints[1], basePoints[2] };
            double[] vb = new double[] { basePoints[6], basePoints[7], basePoints[8] };
            return Vectmatr.Vsub(vb, va);
        }

        protected internal virtual double[] getZAxisVec()
        {
            double[] va = new double[] { basePoints[0], basePoints[1], basePoints[2] };
            double[] vb = new double[] { basePoints[9], basePoints[10], basePoints[11] };
            return Vectmatr.Vsub(vb, va);
        }

        /// <summary>
        /// True when the thickness vector is perpendicular to world Y within 0.0001, after scaling
        /// Y by the larger board size. Example: a thickness vector of (0,0,16) gives 0 and is
        /// vertical, while (0,16,0) with sizes 400 gives 6400 and is not.
        /// </summary>
        public virtual bool isVertical()
        {
            bool vertical = false;
            double dim = Math.Max(aSize, bSize);
            double[] v1 = new double[] { 0, dim, 0 };
            double[] v2 = getZAxisVec();
            double dt = Vectmatr.Vdot(v1, v2);
            vertical = Math.Abs(dt) <= 0.0001;
            return vertical;
        }

        /// <summary>
        /// Counts non-null entries, so null slots left by updateHolesEdge are not counted.
        /// </summary>
        protected internal virtual int getRealHolesCount()
        {
            int hCount = 0;
            if (_holes == null)
            {
                return hCount;
            }
            for (int i = 0; i < _holes.Length; i++)
            {
                if (_holes[i] != null)
                {
                    hCount++;
                }
            }
            return hCount;
        }

        /// <summary>
        /// One int array per counted hole, sized by the hole's object count and filled with
        /// objectNotFound; null when there are no holes.
        /// </summary>
        protected internal virtual int[][] initHoleObjectArr()
        {
            int length = getRealHolesCount();
            if (length == 0)
            {
                return null;
            }
            int[][] hole = new int[length][];
            for (int i = 0; i < hole.Length; i++)
            {
                hole[i] = new int[_holes[i].getObjectCount()];
                FurUtil.setValToArr(hole[i], CyteRel.bCAD4.bCAD.objectNotFound);
            }
            return hole;
        }

        /// <summary>
        /// One slot per milling on the top or bottom side, filled with objectNotFound; null when
        /// there are none.
        /// </summary>
        protected internal virtual int[] initFormMillingArr()
        {
            int length = getTopFormMillingQty() + getBotFormMillingQty();
            if (length == 0)
            {
                return null;
            }
            int[] fm = new int[length];
            FurUtil.setValToArr(fm, CyteRel.bCAD4.bCAD.objectNotFound);
            return fm;
        }

        /// <summary>
        /// Returns the mesh members of a group and deletes every other member from the drawing as a
        /// side effect; null when the group is empty or holds no meshes.
        /// </summary>
        protected internal virtual int[] analyseGroup(int obj)
        {
            int[] group = CyteRel.bCAD4.bCAD.analyseGroup(obj);
            if ((group == null) || (group.Length == 0))
            {
                return null;
            }
            int k = 0;
            for (int i = 0; i < group.Length; ++i)
            {
                // Deleted members are marked objectNotFound so the second pass can compact the
                // meshes into an exact-size array.
                if (CyteRel.bCAD4.bCAD.getObjectType(group[i]) != CyteRel.bCAD4.bCAD.pickMesh)
                {
                    CyteRel.bCAD4.bCAD.deleteObject(group[i]);
                    group[i] = CyteRel.bCAD4.bCAD.objectNotFound;
                }
                else
                {
                    k++;
                }
            }
            if (k == 0)
            {
                return null;
            }
            int[] o = new int[k];
            k = 0;
            for (int i = 0; i < group.Length; ++i)
            {
                if (group[i] != CyteRel.bCAD4.bCAD.objectNotFound)
                {
                    o[k++] = group[i];
                }
            }
            return o;
        }

        /// <summary>
        /// Marks each of the M vertices, by height above the first vertex, as visible (0) when it
        /// matches the edge's next visible height within 0.0001, else INVISIBLE. Example: visible
        /// heights 0 and 16 with vertex heights 0, 8 and 16 give 0, INVISIBLE, 0. The edge must
        /// have at least one visible vertex.
        /// </summary>
        protected internal virtual int[] getEdgeVisible(double[] vert, Edge edge, int M)
        {
            double[] vis = edge.getVisibleVerteces();
            int[] o = new int[M];
            double eAlt; //высота ребра
            double curAlt; //текущая высота
            double z = vert[2];
            int i = 0;
            int n = vis.Length / 3;
            eAlt = vis[i * 3 + 2];
            for (int j = 0; j < M; ++j)
            {
                // Visible heights are consumed in order, so the vertex heights must rise in the
                // same order as the edge's list.
                curAlt = vert[j * 3 + 2] - z;
                if (Math.Abs(curAlt - eAlt) < 1.0E-4)
                {
                    o[j] = 0;
                    i++;
                    if (i < n)
                    {
                        eAlt = vis[i * 3 + 2];
                    }
                }
                else
                {
                    o[j] = EXT3D.INVISIBLE;
                }
            }
            return o;
        }

        /// <summary>
        /// Builds a mesh over a grid of N rows by M vertices, with two triangles per cell. Edges
        /// are listed as row edges, then column edges, then cell diagonals, and each face is a
        /// triple of edge indices. Returns null unless M times N equals the vertex count and N is
        /// at least 2; tf, when given, transforms the vertices in place.
        /// </summary>
        protected internal virtual EXT3D getMesh(double[] vert, int M, int N, Edge edge, Tform tf)
        {
            if (((M * N) != (vert.Length / 3)) || (N < 2))
            {
                return null;
            }
            EXT3D exMesh = new EXT3D();
            exMesh.M = 0;
            exMesh.N = 0;
            exMesh.vertices = vert;
            exMesh.faces = new int[(M - 1) * (N - 1) * 2 * 3];
            // Row edges N(M-1) plus column edges (N-1)M plus diagonals (N-1)(M-1) give 3MN -
            // 2(M+N) + 1. Example: M 3, N 2 gives 7 edges, times 3 ints each.
            exMesh.edges = new int[(3 * M * N - 2 * (M + N) + 1) * 3];
            int m = M;
            int i, j, s = 0;
            int k = 0;
            int indvert1, indvert2, indvert3;
            int[] d1f, d2f;

            if (edge != null)
            {
                d1f = getEdgeVisible(vert, edge, M);
            }
            else
            {
                int newNotVis = EXT3D.INVISIBLE;
                d1f = new int[M];
                for (i = 0; i < M; i++)
                {
                    d1f[i] = newNotVis;
                }
            }
            // Row edges show only in the first and last rows; the rows between are hidden.
            d2f = new int[N];
            d2f[0] = 0;
            d2f[N - 1] = 0;
            for (i = 1; i < (N - 1); i++)
            {
                d2f[i] = EXT3D.INVISIBLE;
            }
            // Row edges: M-1 per row, and s skips one index at each row's end so no edge joins two
            // rows.
            for (i = 0; i < N; i++)
            {
                for (j = 0; j < (M - 1); j++)
                {
                    exMesh.edges[k++] = s;
                    exMesh.edges[k++] = ++s;
                    exMesh.edges[k++] = d2f[i];
                }
                ++s;
            }
            s = 0;
            // Column edges join vertex s to the one M places on, with the visibility of column j.
            for (i = 0; i < N - 1; i++)
            {
                for (j = 0; j < M; j++)
                {
                    exMesh.edges[k++] = s;
                    exMesh.edges[k++] = s + m;
                    exMesh.edges[k++] = d1f[j];
                    ++s;
                }
            }
            // m becomes M + 1, so each diagonal runs from a cell's corner to the opposite corner
            // in the next row; diagonals are always hidden.
            s = 0;
            ++m;
            for (i = 0; i < N - 1; i++)
            {
                for (j = 0; j < M - 1; j++)
                {
                    exMesh.edges[k++] = s;
                    exMesh.edges[k++] = s + m;
                    exMesh.edges[k++] = EXT3D.INVISIBLE;
                    ++s;
                }
                ++s;
            }
            k = 0;
            s = 0;
            m = M - 1;
            // Edge-index starts: row edges at 0, column edges at (M-1)N, diagonals after those.
            // Worked with M 3, N 2: cell 0 gives faces (4,2,7) and (0,7,5), cell 1 gives (5,3,8)
            // and (1,8,6).
            indvert1 = 0;
            indvert2 = (M - 1) * N;
            indvert3 = indvert2 + (N - 1) * M;
            for (i = 0; i < N - 1; ++i)
            {
                for (j = 0; j < M - 1; ++j)
                {
                    exMesh.faces[k++] = indvert2++;
                    exMesh.faces[k++] = indvert1 + m;
                    exMesh.faces[k++] = indvert3;
                    exMesh.faces[k++] = indvert1++;
                    exMesh.faces[k++] = indvert3++;
                    exMesh.faces[k++] = indvert2;
                }
                ++indvert2;
            }
            if (tf != null)
            {
                FurUtil.tformVector(tf, exMesh.vertices);
            }
            return exMesh;
        }

        /// <summary>
        /// True when the edge has its own material, takes its material from a face or back side
        /// that is set, or is not a simple edge.
        /// </summary>
        protected internal virtual bool haveMaterial(Edge edge)
        {
            if (edge._material != null)
            {
                return true;
            }
            if ((edge.material_type == EdgeMaterialTypeEnum.FACE_MATERIAL) && (materialFace != null))
            {
                return true;
            }
            if ((edge.material_type == EdgeMaterialTypeEnum.BACK_MATERIAL) && (materialBack != null))
            {
                return true;
            }
            if (!edge.isSimpleEdge())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Drops the last vertex when it repeats the first, so the triangulator gets an open ring.
        /// Example: a square given as 5 points with the first repeated comes back as 4 points.
        /// </summary>
        private double[] prepareForTriangulate(double[] vert)
        {
            double[] v = new double[3];
            Vectmatr.vectCopy(v, vert, 0, vert.Length - 3, v.Length);
            double[] res;

            if (ContBase.ContUtil.compareVert(vert, v))
            {
                res = new double[vert.Length - 3];
            }
            else
            {
                res = new double[vert.Length];
            }
            Vectmatr.arrayCopy(res, vert, res.Length);
            return res;
        }

        /// <summary>
        /// Triangulates a flat outline with optional holes through the shared ContBase.Polygons
        /// state: main contour first, then holes, then subtraction and triangulation. Returns null
        /// if any step fails. Every vertex gets the z of the outline's first vertex.
        /// </summary>
        protected internal virtual EXT3D triangulate(double[] vert, double[][] holes)
        {
            vert = prepareForTriangulate(vert);
            ContBase.Polygons.SetMainContour(vert.Length, vert);
            if (holes != null)
            {
                for (int i = 0; i < holes.Length; i++)
                {
                    // Only holes with more than 6 values, that is 3 or more points, are used; the
                    // trimmed copies replace the caller's entries in holes.
                    if ((holes[i] != null) && (holes[i].Length > 6))
                    {
                        holes[i] = prepareForTriangulate(holes[i]);
                        ContBase.Polygons.SetHole(holes[i].Length, holes[i]);
                    }
                }
                if (!ContBase.Polygons.Substruct())
                {
                    return null;
                }
            }
            int[] vertQty = new int[1];
            int[] edgeQty = new int[1];
            int[] faceQty = new int[1];
            if (!ContBase.Polygons.Triangulate())
            {
                return null;
            }
            if (!ContBase.Polygons.GetCounts(vertQty, edgeQty, faceQty))
            {
                return null;
            }
            EXT3D res = new EXT3D();
            res.edges = new int[edgeQty[0] * 3];
            res.faces = new int[faceQty[0] * 3];
            res.vertices = new double[vertQty[0] * 3];
            ContBase.Polygons.GetVertices(res.vertices);
            ContBase.Polygons.GetEdges(res.edges);
            ContBase.Polygons.GetFaces(res.faces);
            if (res.vertices != null)
            {
                // Every third value is a z, so the whole result is laid flat at the outline's
                // level.
                for (int k = 2; k < res.vertices.Length; k += 3)
                {
                    res.vertices[k] = vert[2];
                }
            }
            return res;
        }

        /// <summary>
        /// Even-odd crossing test of a point against a polygon of xyz triples, using only x and y.
        /// Only consecutive vertex pairs are tested, so the closing side counts only when the ring
        /// repeats its first vertex at the end.
        /// </summary>
        protected internal virtual bool isInside(double[] vert, double[] point)
        {
            bool inside = false;
            for (int i = 3; i < vert.Length; i += 3)
            {
                // The point's y must lie between the two ends of the side, with the lower end
                // counted and the upper end not, so a vertex on the ray is not counted twice.
                if (!((point[1] > vert[i - 2]) ^ (point[1] <= vert[i + 1])))
                {
                    if (point[0] - vert[i - 3] <
(point[1] - vert[i - 2]) * (vert[i] - vert[i - 3]) / (vert[i + 1] - vert[i - 2]))
                    {
                        inside = !inside;
                    }
                }
            }
            return inside;
        }

        /// <summary>
        /// Finds the index of the hole mesh tagged with the two bytes holeIdx and byteVal, or
        /// objectNotFound; the hole index is 1-based, as setObjectsTypeData writes it.
        /// </summary>
        private int findHoleObjIdx(ObjFindID[] ID, int holeIdx, int byteVal)
        {
            if (ID == null)
            {
                return bCAD.objectNotFound;
            }
            for (int i = 0; i < ID.Length; i++)
            {
                if ((ID[i].objData.Length == 2) && (ID[i].objData[0] == holeIdx) && (ID[i].objData[1] == byteVal))
                {
                    return i;
                }
            }
            return bCAD.objectNotFound;
        }

        /// <summary>
        /// Resolves the same tag to its host object id.
        /// </summary>
        private int findHoleObj(ObjFindID[] ID, int holeIdx, int byteVal)
        {
            int id = findHoleObjIdx(ID, holeIdx, byteVal);
            if (id == bCAD.objectNotFound)
            {
                return bCAD.objectNotFound;
            }
            return ID[id].objID;
        }

        /// <summary>
        /// Milling tags are 8 bytes read as two ints, prefix then position; both must match.
        /// </summary>
        private int findMillingObjIdx(ObjFindID[] ID, int prefix, int pos)
        {
            if (ID == null)
            {
                return bCAD.objectNotFound;
            }
            for (int i = 0; i < ID.Length; i++)
            {
                if (ID[i].objData.Length == 8)
                {
                    SupportClass.MemoryStream ms = new SupportClass.MemoryStream(ID[i].objData);
                    if ((ms.ReadInt() == prefix) && (ms.ReadInt() == pos))
                    {
                        return i;
                    }
                }
            }
            return bCAD.objectNotFound;
        }

        private int findMillingObj(ObjFindID[] ID, int prefix, int pos)
        {
            int id = findMillingObjIdx(ID, prefix, pos);
            if (id == bCAD.objectNotFound)
            {
                return bCAD.objectNotFound;
            }
            return ID[id].objID;
        }

        /// <summary>
        /// Board meshes carry a one-byte tag: 0 face, 1 back, 2 and up edges.
        /// </summary>
        private int findBoardObjIdx(ObjFindID[] ID, int byteVal)
        {
            if (ID == null)
            {
                return bCAD.objectNotFound;
            }
            for (int i = 0; i < ID.Length; i++)
            {
                if ((ID[i].objData.Length == 1) && (ID[i].objData[0] == byteVal))
                {
                    return i;
                }
            }
            return bCAD.objectNotFound;
        }

        private int findBoardObj(ObjFindID[] ID, int byteVal)
        {
            int id = findBoardObjIdx(ID, byteVal);
            if (id == bCAD.objectNotFound)
            {
                return bCAD.objectNotFound;
            }
            return ID[id].objID;
        }

        /// <summary>
        /// True when the object exists and its tag has exactly byteLen bytes, which is how tag
        /// lengths separate board, hole and milling meshes.
        /// </summary>
        private bool isTypeObject(int obj, byte[] objData, int byteLen)
        {
            if (obj == bCAD.objectNotFound)
            {
                return false;
            }
            return objData.Length == byteLen;
        }

        /// <summary>
        /// Pairs a host object id with its role tag; creating methods set objID to objectNotFound
        /// once the mesh is reused, so deleteObjArray skips it.
        /// </summary>
        protected internal class ObjFindID
        {
            public int objID = bCAD.objectNotFound;
            public byte[] objData;

            public ObjFindID(int id, byte[] data)
            {
                objID = id;
                objData = data;
            }
        }

        /// <summary>
        /// Collects members whose tag is 2 bytes long, the hole tags. With updateObj true each
        /// match is blanked in objects, so deleting that array later spares the collected meshes.
        /// </summary>
        protected internal virtual ObjFindID[] getAllHolesID(int[] objects, byte[][] objData, bool updateObj)
        {
            if ((objects == null) || (objects.Length == 0))
            {
                return null;
            }
            List<ObjFindID> ids = new List<ObjFindID>();
            for (int k = 0; k < objects.Length; k++)
            {
                if ((objects[k] != bCAD.objectNotFound) && (objData[k].Length == 2))
                {
                    ObjFindID id = new ObjFindID(objects[k], objData[k]);
                    ids.Add(id);
                    objects[k] = updateObj ? bCAD.objectNotFound : objects[k];
                }
            }
            if (ids.Count <= 0)
            {
                return null;
            }
            return ids.ToArray();
        }

        /// <summary>
        /// Same as getAllHolesID for 8-byte milling tags.
        /// </summary>
        protected internal virtual ObjFindID[] getAllMillingID(int[] objects, byte[][] objData, bool updateObj)
        {
            if ((objects == null) || (objects.Length == 0))
            {
                return null;
            }
            List<ObjFindID> ids = new List<ObjFindID>();
            for (int k = 0; k < objects.Length; k++)
            {
                if (isTypeObject(objects[k], objData[k], 8))
                {
                    ObjFindID id = new ObjFindID(objects[k], objData[k]);
                    ids.Add(id);
                    objects[k] = updateObj ? bCAD.objectNotFound : objects[k];
                }
            }
            if (ids.Count <= 0)
            {
                return null;
            }
            return ids.ToArray();
        }

        /// <summary>
        /// Same for one-byte board tags.
        /// </summary>
        protected internal virtual ObjFindID[] getAllBoardID(int[] objects, byte[][] objData, bool updateObj)
        {
            if ((objects == null) || (objects.Length == 0))
            {
                return null;
            }
            List<ObjFindID> ids = new List<ObjFindID>();
            for (int k = 0; k < objects.Length; k++)
            {
                if (isTypeObject(objects[k], objData[k], 1))
                {
                    ObjFindID id = new ObjFindID(objects[k], objData[k]);
                    ids.Add(id);
                    objects[k] = updateObj ? bCAD.objectNotFound : objects[k];
                }
            }
            if (ids.Count <= 0)
            {
                return null;
            }
            return ids.ToArray();
        }

        /// <summary>
        /// An edge mesh has a one-byte tag greater than 1, since 0 and 1 mark the face and back.
        /// </summary>
        public static bool isEdgeObject(int id)
        {
            if ((id != bCAD.objectNotFound) && (bCAD.chkObjectData(id, StdGuids.BoardTypeGuid) == bCAD.TRUE))
            {
                byte[] b = bCAD.getObjectData(id, StdGuids.BoardTypeGuid);
                return (b.Length == 1) && (b[0] > 1);
            }
            return false;
        }

        /// <summary>
        /// Finds the board meshes by tag, then copies each hole mesh's serial number into
        /// holeObject; false if a lookup fails or holeObject does not fit m_holeObj.
        /// </summary>
        public virtual bool fillBoardObjects(int[] boardObject, int[][] holeObject)
        {
            if (!fillBoardObjects(boardObject, false))
                return false;
            if (holeObject == null)
            {
                return true;
            }
            try
            {
                for (int i = 0; i < holeObject.Length; i++)
                {
                    for (int j = 0; j < holeObject[i].Length; j++)
                    {
                        holeObject[i][j] = m_holeObj[i][j].serialNumber;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reattaches the wrappers of an existing group by reading each member's tag. Geometry is
        /// loaded only when attachGeom is set. boardObject's length fixes how many board meshes are
        /// expected; any missing tag returns false.
        /// </summary>
        protected internal virtual bool fillBoardObjects(int[] boardObject, bool attachGeom)
        {
            if (bCAD.getObjectType(ObjID) != bCAD.typeGroup)
            {
                return false;
            }
            // Mode 0 attaches only the object itself; with attachGeom set, vertices, edges and
            // faces are loaded too.
            int att_mode = attachGeom ? ((int)MESH3.attach_verts) | ((int)MESH3.attach_edges) | ((int)MESH3.attach_faces) : 0;
            int[] objs = bCAD.analyseGroup(ObjID, StdGuids.BoardTypeGuid);
            byte[][] objData = bCAD.getObjectsData(objs, StdGuids.BoardTypeGuid);
            ObjFindID[] board = getAllBoardID(objs, objData, false);
            ObjFindID[] holes = getAllHolesID(objs, objData, false);
            ObjFindID[] fm = getAllMillingID(objs, objData, false);
            int i;
            // Slot i receives the mesh tagged i, so slot 0 is the face and slot 1 the back.
            for (i = 0; i < boardObject.Length; i++)
            {
                boardObject[i] = findBoardObj(board, i);
            }
            MESH3[] o = new MESH3[boardObject.Length];
            for (i = 0; i < boardObject.Length; i++)
            {
                if (boardObject[i] == bCAD.objectNotFound)
                {
                    return false;
                }
                o[i] = MESH3.attach((bCAD)_ctxt, boardObject[i], att_mode);
            }
            // Needs face, back and at least one edge mesh; fewer makes setBoardExtObjects throw.
            setBoardExtObjects(o);
            int[][] ho = initHoleObjectArr();
            if (ho != null)
            {
                MESH3[][] ex = new MESH3[ho.Length][];
                for (i = 0; i < ho.Length; i++)
                {
                    ex[i] = new MESH3[ho[i].Length];
                    for (int j = 0; j < ho[i].Length; j++)
                    {
                        // Hole tags are 1-based, hence i + 1.
                        ho[i][j] = findHoleObj(holes, i + 1, j);
                        if (ho[i][j] == bCAD.objectNotFound)
                        {
                            return false;
                        }
                        ex[i][j] = MESH3.attach((bCAD)_ctxt, ho[i][j], att_mode);
                    }
                }
                setBoardHoleObjects(ex);
            }
            else
            {
                m_holeObj = null;
            }
            int[] fmo = initFormMillingArr();
            if (fmo != null)
            {
                MESH3[] mo = new MESH3[fmo.Length];
                for (i = 0; i < fmo.Length; i++)
                {
                    // Millings are found by position under FORMMILLING_PREFIX.
                    fmo[i] = findMillingObj(fm, FORMMILLING_PREFIX, i);
                    if (fmo[i] == bCAD.objectNotFound)
                    {
                        return false;
                    }
                    mo[i] = MESH3.attach((bCAD)_ctxt, fmo[i], att_mode);
                }
                setBoardFormMillingObjects(mo);
            }
            else
            {
                m_fmObj = null;
            }
            return true;
        }

        /// <summary>
        /// Creates an empty host mesh and attaches it; if the attach fails the new object is
        /// deleted again and null is returned.
        /// </summary>
        private MESH3 createMesh()
        {
            int objMesh = FurUtil.createSimpleMesh();
            if (objMesh <= 0)
            {
                return null;
            }
            MESH3 res = MESH3.attach((bCAD)_ctxt, objMesh, -1);
            if (res == null)
            {
                bCAD.deleteObject(objMesh);
            }
            return res;
        }

        /// <summary>
        /// Splits the board meshes by role: slot 0 face, slot 1 back, the rest edges; fewer than 3
        /// throws.
        /// </summary>
        private void setBoardExtObjects(MESH3[] obj)
        {
            if (obj.Length < 3)
            {
                throw new SystemException();
            }
            m_faceObj = obj[0];
            m_backObj = obj[1];
            m_edgeObj = new MESH3[obj.Length - 2];
            for (int i = 0; i < m_edgeObj.Length; i++)
            {
                m_edgeObj[i] = obj[i + 2];
            }
        }

        /// <summary>
        /// Copies the outer and inner arrays so later changes to obj do not alter m_holeObj; null
        /// clears it.
        /// </summary>
        private void setBoardHoleObjects(MESH3[][] obj)
        {
            if (obj == null)
            {
                m_holeObj = null;
                return;
            }
            m_holeObj = new MESH3[obj.Length][];
            for (int i = 0; i < m_holeObj.Length; i++)
            {
                m_holeObj[i] = new MESH3[obj[i].Length];
                for (int j = 0; j < m_holeObj[i].Length; j++)
                {
                    m_holeObj[i][j] = obj[i][j];
                }
            }
        }

        private void setBoardFormMillingObjects(MESH3[] obj)
        {
            if (obj == null)
            {
                m_fmObj = null;
                return;
            }
            m_fmObj = new MESH3[obj.Length];
            for (int i = 0; i < m_fmObj.Length; i++)
            {
                m_fmObj[i] = obj[i];
            }
        }

        /// <summary>
        /// Deletes every listed object still holding an id; reused entries were set to
        /// objectNotFound and survive.
        /// </summary>
        protected internal virtual void deleteObjArray(ObjFindID[] objF)
        {
            if (objF != null)
            {
                for (int i = 0; i < objF.Length; i++)
                {
                    if ((objF[i] != null) && (objF[i].objID != bCAD.objectNotFound))
                    {
                        bCAD.deleteObject(objF[i].objID);
                    }
                }
            }
        }

        protected internal virtual void deleteObjArray(int[] objects)
        {
            if (objects == null)
            {
                return;
            }
            for (int i = 0; i < objects.Length; i++)
            {
                if (objects[i] != bCAD.objectNotFound)
                {
                    bCAD.deleteObject(objects[i]);
                }
            }
        }

        /// <summary>
        /// Builds count board meshes, reusing the one tagged i where it exists and creating a new
        /// one otherwise. New meshes are added to objList so they join the group, and tagged meshes
        /// left over are deleted.
        /// </summary>
        private MESH3[] createBoardExtObjects(int count, ObjFindID[] ID, List<int> objList)
        {
            MESH3[] o = new MESH3[count];
            for (int i = 0; i < o.Length; i++)
            {
                int id = findBoardObjIdx(ID, i);
                if (id == bCAD.objectNotFound)
                {
                    o[i] = createMesh();
                    if (o[i] == null)
                    {
                        throw new SystemException();
                    }
                    objList.Add(o[i].serialNumber);
                }
                else
                {
                    o[i] = MESH3.attach((bCAD)_ctxt, ID[id].objID, 0);
                    // Marking the reused entry keeps the final deleteObjArray from removing a mesh
                    // now in use.
                    ID[id].objID = bCAD.objectNotFound;
                }
            }
            deleteObjArray(ID);
            return o;
        }

        /// <summary>
        /// Same scheme for holes, searching hole j + 1 and piece k; with no holes, every old hole
        /// mesh is deleted.
        /// </summary>
        private MESH3[][] createHoleExtObjects(int[][] holeObjQty, ObjFindID[] ID, List<int> objList)
        {
            if (holeObjQty == null)
            {
                deleteObjArray(ID);
                return null;
            }
            MESH3[][] mo = new MESH3[holeObjQty.Length][];
            int j, k;
            for (j = 0; j < holeObjQty.Length; j++)
            {
                int hole = j + 1;
                mo[j] = new MESH3[holeObjQty[j].Length];
                for (k = 0; k < holeObjQty[j].Length; k++)
                {
                    int index = findHoleObjIdx(ID, hole, k);
                    if (index == bCAD.objectNotFound)
                    {
                        mo[j][k] = createMesh();
                        if (mo[j][k] == null)
                        {
                            throw new SystemException();
                        }
                        objList.Add(mo[j][k].serialNumber);
                    }
                    else
                    {
                        mo[j][k] = MESH3.attach((bCAD)_ctxt, ID[index].objID, 0);
                        ID[index].objID = bCAD.objectNotFound;
                    }
                }
            }
            deleteObjArray(ID);
            return mo;
        }

        /// <summary>
        /// Same scheme for millings by position under prefix; with none, every old milling mesh is
        /// deleted.
        /// </summary>
        private MESH3[] createMillingObjects(int[] fmObj, ObjFindID[] ID, int prefix, List<int> objList)
        {
            if (fmObj == null)
            {
                deleteObjArray(ID);
                return null;
            }
            MESH3[] fm = new MESH3[fmObj.Length];
            for (int j = 0; j < fm.Length; j++)
            {
                int index = findMillingObjIdx(ID, prefix, j);
                if (index == bCAD.objectNotFound)
                {
                    fm[j] = createMesh();
                    if (fm[j] == null)
                    {
                        throw new SystemException();
                    }
                    objList.Add(fm[j].serialNumber);
                }
                else
                {
                    fm[j] = MESH3.attach((bCAD)_ctxt, ID[index].objID, 0);
                    ID[index].objID = bCAD.objectNotFound;
                }
            }
            deleteObjArray(ID);
            return fm;
        }

        /// <summary>
        /// Makes a new group from objList or adds the new meshes to the current one; an empty list
        /// leaves ObjID as it is, and a failed grouping throws.
        /// </summary>
        private void createBoardObject(List<int> objList)
        {
            if (objList.Count == 0)
            {
                return;
            }
            if (ObjID < 0)
            {
                ObjID = bCAD.makeGroup(objList);
            }
            else
            {
                ObjID = bCAD.makeGroup(ObjID, objList);
            }
            if (ObjID == bCAD.objectNotFound)
            {
                throw new SystemException();
            }
        }

        /// <summary>
        /// Names and styles every mesh. Face and back names swap with botNorm, so the mesh on top
        /// is always named for the side that is up.
        /// </summary>
        private void setCommonBoardData()
        {
            FurUtil.setObjectViewData(m_board, Name, Name, Comment, clr3D, lineWidth);
            string planeTypeFace = botNorm ? FurnitureObject.FACE_NAME : FurnitureObject.BACK_NAME;
            string planeTypeBack = botNorm ? FurnitureObject.BACK_NAME : FurnitureObject.FACE_NAME;
            FurUtil.setObjectViewData(m_faceObj, planeTypeFace, planeTypeFace, string.Empty, clr3D, lineWidth);
            FurUtil.setObjectViewData(m_backObj, planeTypeBack, planeTypeBack, string.Empty, clr3D, lineWidth);
            for (int i = 0; i < m_edgeObj.Length; i++)
            {
                FurUtil.setObjectViewData(m_edgeObj[i], FurnitureObject.EDGE_NAME, FurnitureObject.EDGE_NAME, string.Empty, clr3D, lineWidth);
            }
            if (m_holeObj != null)
            {
                for (int i = 0; i < m_holeObj.Length; i++)
                {
                    for (int j = 0; j < m_holeObj[i].Length; j++)
                    {
                        FurUtil.setObjectViewData(m_holeObj[i][j], FurnitureObject.HOLE_NAME, FurnitureObject.HOLE_NAME, string.Empty, clr3D, lineWidth);
                    }
                }
            }
            if (m_fmObj != null)
            {
                for (int i = 0; i < m_fmObj.Length; i++)
                {
                    FurUtil.setObjectViewData(m_fmObj[i], FurnitureObject.FM_NAME, FurnitureObject.FM_NAME, string.Empty, clr3D, lineWidth);
                }
            }
        }

        /// <summary>
        /// Sorts where in place, then replaces each entry that also occurs in what with -1.
        /// Example: where 9, 3, 5 with what 5 becomes 3, -1, 9.
        /// </summary>
        private void setToMinusOneEq(int[] where, int[] what)
        {
            if ((where == null) || (where.Length == 0) || (what == null) || (what.Length == 0))
            {
                return;
            }
            QSort sort = new QSort();
            sort.sort(where);
            int[] res = Utils.getArrayCopy(where);
            for (int i = 0; i < what.Length; ++i)
            {
                int index = Finder.findIndex(where, what[i]);
                if (index != bCAD.objectNotFound)
                {
                    res[index] = -1;
                }
            }
            Vectmatr.arrayCopy(where, res, res.Length);
        }
        /// <summary>
        /// Writes a zero point as the base points and then writes the original base points back, so
        /// the data ends unchanged after two writes; with no base points only the zero point
        /// remains.
        /// </summary>
        protected internal virtual void addToUndoEditObj()
        {
            double[] vert = null;
            double[] temp;
            temp = new double[] { 0, 0, 0 };
            if (bCAD.chkObjectVertices(ObjID, StdGuids.BoardBasepointsGuid) == bCAD.TRUE)
            {
                vert = bCAD.getObjectVertices(ObjID, StdGuids.BoardBasepointsGuid);
            }
            bCAD.setObjectVertices(ObjID, StdGuids.BoardBasepointsGuid, temp);
            if (vert != null)
            {
                bCAD.setObjectVertices(ObjID, StdGuids.BoardBasepointsGuid, vert);
            }
        }

        /// <summary>
        /// Prepares the group and the mesh wrappers for building, sized to the current holes and
        /// millings. Returns false when any step throws. Styling runs even after a failure.
        /// </summary>
        protected internal virtual bool createBoardObjects(int boardObjQty)
        {
            bool state = true;
            try
            {
                //сформировать группы объектов
                List<int> ml = new List<int>();
                MESH3[] ex = null;
                MESH3[][] ho = null;
                MESH3[] fm = null;
                int[][] holeQty = initHoleObjectArr();
                int[] fmQty = initFormMillingArr();
                // Not editing, or having no group, starts from nothing: every mesh is created new.
                if ((!m_editBoard) || (ObjID < 0))
                {
                    ObjID = bCAD.objectNotFound;
                    ex = createBoardExtObjects(boardObjQty, null, ml);
                    ho = createHoleExtObjects(holeQty, null, ml);
                    fm = createMillingObjects(fmQty, null, FORMMILLING_PREFIX, ml);
                }
                else
                {
                    // An id that is no longer a group is deleted and the call repeats down the
                    // new-group path.
                    if (bCAD.getObjectType(ObjID) != bCAD.typeGroup)
                    {
                        bCAD.deleteObject(ObjID);
                        ObjID = bCAD.objectNotFound;
                        return createBoardObjects(boardObjQty);
                    }
                    int[] groupObjects = bCAD.analyseGroup(ObjID);
                    int[] boardObjects = bCAD.analyseGroup(ObjID, StdGuids.BoardTypeGuid);
                    // After this, groupObjects holds only members without a board tag, so the
                    // untagged ones can be deleted.
                    setToMinusOneEq(groupObjects, boardObjects);
                    byte[][] boardObjData = bCAD.getObjectsData(boardObjects, StdGuids.BoardTypeGuid);
                    // With updateObj true, every mesh that can be reused is blanked in
                    // boardObjects, so deleting that array removes only tagged members of unknown
                    // length.
                    ObjFindID[] board = getAllBoardID(boardObjects, boardObjData, true);
                    ObjFindID[] holes = getAllHolesID(boardObjects, boardObjData, true);
                    ObjFindID[] fms = getAllMillingID(boardObjects, boardObjData, true);
                    addToUndoEditObj();
                    deleteObjArray(groupObjects);
                    deleteObjArray(boardObjects);
                    ex = createBoardExtObjects(boardObjQty, board, ml);
                    ho = createHoleExtObjects(holeQty, holes, ml);
                    fm = createMillingObjects(fmQty, fms, FORMMILLING_PREFIX, ml);
                }
                createBoardObject(ml);
                setBoardExtObjects(ex);
                setBoardHoleObjects(ho);
                setBoardFormMillingObjects(fm);
                m_board = CyteRel.bCAD4.OBJECT.attach((bCAD)_ctxt, ObjID);
                m_board.color = clr3D;
                FurnitureObject.lineWidth = m_faceObj.line_width;
            }
            catch (Exception er)
            {
                state = false;
                baseDir.traceErrorMessage(er);
            }
            // Also runs when creation failed, naming whatever wrappers are set.
            setCommonBoardData();
            return state;
        }

        /// <summary>
        /// Stores the stream's bytes as the object's tag and empties the stream for the next tag.
        /// </summary>
        private void setObjectTypeData(int id, SupportClass.MemoryStream ms)
        {
            byte[] dat = FurUtil.getBytes(ms);
            bCAD.setObjectData(id, StdGuids.BoardTypeGuid, dat);
            ms.SetLength(0);
        }

        /// <summary>
        /// Tags each mesh with its role so fillBoardObjects can find it again. ms is emptied after
        /// every write, so the bytes do not pile up.
        /// </summary>
        protected internal virtual void setObjectsTypeData()
        {
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
            ms.WriteByte(0);
            setObjectTypeData(m_faceObj.serialNumber, ms);
            ms.WriteByte(1);
            setObjectTypeData(m_backObj.serialNumber, ms);
            int i, j;
            for (i = 0; i < m_edgeObj.Length; i++)
            {
                // Edge i gets tag i + 2; for example the third edge gets 4.
                ms.WriteByte((byte)(i + 2));
                setObjectTypeData(m_edgeObj[i].serialNumber, ms);
            }
            if (m_holeObj != null)
            {
                for (i = 0; i < m_holeObj.Length; i++)
                {
                    for (j = 0; j < m_holeObj[i].Length; j++)
                    {
                        // Hole tags are 1-based so they can be told apart from board tags, and
                        // they are two bytes long. Example: piece 1 of the first hole gets 1, 1.
                        ms.WriteByte((byte)(i + 1));
                        ms.WriteByte((byte)j);
                        setObjectTypeData(m_holeObj[i][j].serialNumber, ms);
                    }
                }
            }
            if (m_fmObj != null)
            {
                for (i = 0; i < m_fmObj.Length; i++)
                {
                    // Writes two ints, 8 bytes in all, which is the length findMillingObjIdx
                    // checks.
                    ms.WriteInt(FORMMILLING_PREFIX); //form-milling prefix
                    ms.WriteInt((byte)i);
                    setObjectTypeData(m_fmObj[i].serialNumber, ms);
                }
            }
        }

        /// <summary>
        /// Writes every wrapper back to the host: group, face, back, edges, then holes and millings
        /// when present.
        /// </summary>
        protected internal virtual void apply()
        {
            m_board.apply((bCAD)_ctxt);
            m_faceObj.apply((bCAD)_ctxt);
            m_backObj.apply((bCAD)_ctxt);
            for (int i = 0; i < m_edgeObj.Length; i++)
            {
                m_edgeObj[i].apply((bCAD)_ctxt);
            }
            if (m_holeObj != null)
            {
                for (int i = 0; i < m_holeObj.Length; i++)
                {
                    for (int j = 0; j < m_holeObj[i].Length; j++)
                    {
                        m_holeObj[i][j].apply((bCAD)_ctxt);
                    }
                }
            }
            if (m_fmObj != null)
            {
                for (int i = 0; i < m_fmObj.Length; i++)
                {
                    m_fmObj[i].apply((bCAD)_ctxt);
                }
            }
        }

        /// <summary>
        /// For a group, returns the highest-numbered mesh member, or objectNotFound if none; a mesh
        /// returns itself; anything else or a negative id gives -1. Example: a group whose meshes
        /// are 5, 9 and 7 gives 9.
        /// </summary>
        private int getFirstMeshID(int where)
        {
            if (where < 0)
            {
                return -1;
            }
            int type = bCAD.getObjectType(where);
            if (type == bCAD.typeGroup)
            {
                int id = bCAD.objectNotFound;
                int[] objs = bCAD.analyseGroup(where);
                if (objs != null)
                {
                    for (int i = 0; i < objs.Length; ++i)
                    {
                        if ((bCAD.getObjectType(objs[i]) == bCAD.pickMesh) && (objs[i] > id))
                        {
                            id = objs[i];
                        }
                    }
                }
                return id;
            }
            if (type == bCAD.pickMesh)
            {
                return where;
            }
            return -1;
        }

        /// <summary>
        /// Copies color, line width and layer from the board's mesh into the board and the host's
        /// current drawing settings. layer receives a copy when it is not null. Returns -1 when no
        /// mesh is found.
        /// </summary>
        protected internal virtual int setViewBoardParam(ref string layer)
        {
            int obj = getFirstMeshID(ObjID);
            if (obj == bCAD.objectNotFound)
            {
                return -1;
            }
            CyteRel.bCAD4.OBJECT pickObject = CyteRel.bCAD4.OBJECT.attach((bCAD)_ctxt, obj);
            clr3D = pickObject.color;
            lineWidth = pickObject.line_width;
            if (layer != null)
            {
                layer = string.Copy(pickObject.layer);
            }
            // The layer's state is read before setLayer changes it, so the caller gets the earlier
            // state.
            int state = bCAD.getLayerState(pickObject.layer);
            bCAD.setLineWidth(pickObject.line_width);
            bCAD.setColor(pickObject.color);
            bCAD.setLayer(pickObject.layer, true, true);
            return state;
        }

        /// <summary>
        /// Thickness of the edge's own material when set, else the face or back material named by
        /// its type, else 0.
        /// </summary>
        public virtual double getEdgeMaterialThickness(Edge edge)
        {
            if (edge._material != null)
            {
                return edge._material.m_thickness;
            }
            double d = 0;
            Material m = null;
            if (edge.material_type == EdgeMaterialTypeEnum.FACE_MATERIAL)
            {
                m = materialFace;
            }
            else if (edge.material_type == EdgeMaterialTypeEnum.BACK_MATERIAL)
            {
                m = materialBack;
            }
            else if (edge.material_type == EdgeMaterialTypeEnum.EDGE_MATERIAL)
            {
                // Reached only when edge._material is null, so an EDGE_MATERIAL edge without
                // material gives 0.
                m = edge._material;
            }
            if (m != null)
            {
                d = m.m_thickness;
            }
            return d;
        }

        /// <summary>
        /// Looks up the board edge by index; idx must be in range.
        /// </summary>
        public virtual double getEdgeMaterialThickness(int idx)
        {
            Edge edge = _edge[idx];
            double d = getEdgeMaterialThickness(edge);
            return d;
        }

        /// <summary>
        /// Uses the base hash: boards that pass Equals also pass the base comparison, so they share
        /// a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Rebuilds _holeList and _millingList with the holes and millings that reach outside the
        /// board outline. False when the outline or its main contour is missing. Hole contour i is
        /// paired with _holes[i], so the two must be in the same order.
        /// </summary>
        public bool OnTestHoles()
        {
            _holeList.Clear(); _millingList.Clear();
            _boardCont = getBoardContour();
            if ((_boardCont == null) || (_boardCont.MainContour == null)) return false;
            ContBase.ContPath mainContour = _boardCont.MainContour;
            double[][] mC_shape = mainContour.getItemsShape();
            if (_holes != null)
            {
                // The loop runs over the outline's hole contours, so _holes must hold at least
                // that many entries.
                int nH = _boardCont.HoleContours.Length;
                ContBase.ContPath[] hC = _boardCont.HoleContours;
                for (int i = 0; i < nH; i++)
                {
                    BoardHole bh = _holes[i];
                    ContBase.ContPath hContour = hC[i];
                    for (int j = 0; j < hContour.Count; j++)
                    {
                        double[][] hC_shape = hContour.getItemsShape();
                        foreach (double[] ch in hC_shape)
                        {
                            double[] v = new double[3];
                            for (int k = 0; k < ch.Length; k += 3)
                            {
                                drarebex.geom.Vectmatr.vectCopy(v, ch, 0, k);
                                // A hole is listed once one of its points is not strictly inside
                                // the first item shape of the outline; points on the border count
                                // as outside.
                                if (ContBase.ContUtil.pointInPolygon(v, mC_shape[0]) != ContBase.ContUtil.INSIDE)
                                {
                                    _holeList.Add(bh);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // A milling is listed when any item of its path crosses the board's main outline.
            if (formMilling != null)
            {
                for (FormMilling frm = formMilling; frm != null; frm = frm.Next)
                {
                    ContBase.Contour frmCont = frm.getFormMillingPathContour();
                    ContBase.ContPath frmPath = frmCont.MainContour;
                      for (int j = 0; j < frmPath.Count; j++)
                      {
                          if (mainContour.getCrossed(frmPath[j].m_item))
                          {
                              _millingList.Add(frm);
                              break;
                          }
                      }
                  }
              }
              return true;
          }

        /// <summary>
        /// Makes an edge's material agree with its type and returns the material it ends with. The
        /// placeholder names IDS_EDGE_FACE_MAT and IDS_EDGE_BACK_MAT are swapped for the board's
        /// face or back material. A face or back type whose material no longer equals that side's
        /// becomes EDGE_MATERIAL. changed is only ever set to true.
        /// </summary>
        public Material testEdgeMaterial(Edge edge, ref bool changed)
        {
            Material m = null;
            if (edge!= null)
            {
                if (edge._material != null)
                {
                    // Comparison is by material name.
                    if (edge._material.m_name == CyteRel.Plugins.Furniture.foStrings.IDS_EDGE_FACE_MAT)
                    {
                        edge.material_type = EdgeMaterialTypeEnum.FACE_MATERIAL;
                        edge._material = FaceMaterial;
                        changed = true;
                        
                    }
                    else if (edge._material.m_name == CyteRel.Plugins.Furniture.foStrings.IDS_EDGE_BACK_MAT)
                    {
                        edge.material_type = EdgeMaterialTypeEnum.BACK_MATERIAL;
                        edge._material = BackMaterial;
                        changed = true;
                    }
                }
                else if (edge.material_type == EdgeMaterialTypeEnum.FACE_MATERIAL) edge._material = FaceMaterial;
                else if (edge.material_type == EdgeMaterialTypeEnum.BACK_MATERIAL) edge._material = BackMaterial;
                else edge.material_type = EdgeMaterialTypeEnum.EDGE_MATERIAL;
                // Example: an edge typed FACE_MATERIAL while the board has no face material is
                // turned into EDGE_MATERIAL and changed is set.
                if (edge.material_type == EdgeMaterialTypeEnum.FACE_MATERIAL)
                {
                    if ((edge._material == null) || (!edge._material.Equals(FaceMaterial)))
                    {
                        edge.material_type =EdgeMaterialTypeEnum.EDGE_MATERIAL;
                        changed = true;
                    }
                }
                else if (edge.material_type == EdgeMaterialTypeEnum.BACK_MATERIAL)
                {
                    if ((edge._material==null) ||(!edge._material.Equals(BackMaterial))) 
                    {
                        edge.material_type =EdgeMaterialTypeEnum.EDGE_MATERIAL;
                        changed = true;
                    }
                }
                m = edge._material;
            }
            return m;
        }
        /// <summary>
        /// Runs testEdgeMaterial over every board edge and every hole edge; every entry of _holes
        /// must be non-null.
        /// </summary>
        public void OnTestBoardEdges()
        {
            bool wasChanged = false;
            if (_edge!= null)
            {
                for (int i = 0; i < _edge.Length; i++)
                {
                    Edge edge = _edge[i];
                    testEdgeMaterial(edge, ref wasChanged);
                }
            }
            if (_holes != null)
            {
                for (int i = 0; i < _holes.Length; i++)
                {
                    BoardHole bh = _holes[i];
                    if (bh._edge != null)
                    {
                        for(int j = 0; j < bh._edge.Length;j++)
                        {
                            Edge edge = bh._edge[j];
                            testEdgeMaterial(edge, ref wasChanged);
                        }
                    }
                }
            }
       }

        /// <summary>
        /// False when the array is null or any value is NaN; its length is not checked.
        /// </summary>
        public bool TestBasePoints()
        {
            if (basePoints == null)
                return false;
            for (int i = 0; i < basePoints.Length; i++)
            {
                if (double.IsNaN(basePoints[i]))
                    return false;
            }
            return true;
        }
    }
}

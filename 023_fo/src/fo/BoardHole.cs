/*
 * Models a cutout in a board, either a rectangle with four shaped corners or a free closed
 * contour, together with its edge banding and the snap flags that say how it follows board
 * resizing. Rectangle mode derives its outline from the corner objects through getScaledData.
 * Contour mode keeps a clockwise path based at its own bounding-box minimum and shifts it by
 * m_xPos/m_yPos when used. getHoleContPath feeds every geometry routine, where the shared static
 * ContourCreator sweeps the first edge's profile along that outline to build meshes, shapes and
 * textures. writeData and readData store the hole as tagged records ended by -1000, and applySnap
 * only acts after setBoardSizeOld has recorded the previous board size.
 */
using System;

using drarebex.geom;

using CyteRel.bCAD4;

namespace fo {
    public class BoardHole {

        /// <summary>
        /// These are bit flags combined in m_snapType, and bit 0x1 is unused. LEFT, RIGHT and
        /// C_HORZ govern x, while TOP, BOTTOM and C_VERT govern y. applySnap tests the centre flag
        /// first, then both sides, then a single side.
        /// </summary>
        public const int SNAP_LEFT = 0x2;
        public const int SNAP_RIGHT = 0x4;
        public const int SNAP_TOP = 0x8;
        public const int SNAP_BOTTOM = 0x10;
        public const int SNAP_C_HORZ = 0x20;
        public const int SNAP_C_VERT = 0x40;

        /// <summary>
        /// Each mask has all bits set except its matching snap flag, so ANDing with it removes just
        /// that flag and keeps the others.
        /// </summary>
        private const int CLEAR_LEFT = ~SNAP_LEFT;
        private const int CLEAR_RIGHT = ~SNAP_RIGHT;
        private const int CLEAR_TOP = ~SNAP_TOP;
        private const int CLEAR_BOTTOM = ~SNAP_BOTTOM;
        private const int CLEAR_C_HORZ = ~SNAP_C_HORZ;
        private const int CLEAR_C_VERT = ~SNAP_C_VERT;

        /// <summary>
        /// holeWireGuid tags the wire objects that createWireObjects builds for contour holes.
        /// </summary>
        public readonly Guid holeAxisGuid = drarebex.sys.StdGuids.BoardHoleAxisGuid;
        public readonly Guid holeWireGuid = drarebex.sys.StdGuids.BoardHoleWireGuid;

        /// <summary>
        /// The hole's lower-left offset from the board base point and its bounding size. The
        /// minimum sizes are the floor that correctHole enforces when the hole axis is dragged
        /// smaller.
        /// </summary>
        public double m_xPos;
        public double m_yPos;
        public double m_xSize;
        public double m_ySize;
        public double m_xSizeMin;
        public double m_ySizeMin;

        public int segm = 15;

        /// <summary>
        /// The corners are left-bottom, left-top, right-top and right-bottom. Their Hsize/Vsize
        /// take length away from the straight sides in calcMinSize, getPerimeter and
        /// getObjectCount.
        /// </summary>
        public Corner _cnLB = new Corner();
        public Corner _cnLT = new Corner();
        public Corner _cnRT = new Corner();
        public Corner _cnRB = new Corner();

        /// <summary>
        /// Only element 0 drives geometry, thickness and texture, but all elements are copied,
        /// compared and serialized. Most geometry methods index it directly, so it must be set and
        /// non-empty before they run.
        /// </summary>
        public Edge[] _edge;

        /// <summary>
        /// New holes start centred both ways, so applySnap keeps them in the board's middle until
        /// correctHole or attachToContObj changes the flags.
        /// </summary>
        public int m_snapType = SNAP_C_HORZ | SNAP_C_VERT;

        /// <summary>
        /// m_cont and m_treePath are meaningful only while m_contourMode is true. writeData emits
        /// them only then, and readData turns the mode on when a contour record appears.
        /// </summary>
        private bool m_contourMode = false;
        private ContBase.Contour m_cont = null;
        private string[] m_treePath = null;

        private static ContBase.ContourCreator cC = new ContBase.ContourCreator();

        /// <summary>
        /// Both fields stay NaN until setBoardSizeOld runs, and applySnap does nothing while either
        /// is NaN.
        /// </summary>
        private double m_xBoardOld = double.NaN;
        private double m_yBoardOld = double.NaN;

        public string m_name = string.Empty;

        /// <summary>
        /// When a board is attached, getEdgeMaterialThickness asks it for the edge thickness
        /// instead of reading the edge material directly.
        /// </summary>
        private BoardObject m_brd = null;

        public BoardObject Board {
            get {
                return m_brd;
            }
            set {
                m_brd = value;
            }
        }

        /// <summary>
        /// Creates a 50 x 50 hole at (20, 20) with no edges. _edge must be assigned before any
        /// method that reads _edge[0].
        /// </summary>
        public BoardHole() {
            m_xSize = 50;
            m_ySize = 50;
            m_xSizeMin = 0;
            m_ySizeMin = 0;

            m_xPos = 20;
            m_yPos = 20;
            _edge = null;
        }

        /// <summary>
        /// Deep copy: corners, edges and the contour are cloned, while the board reference is
        /// shared. The old board size is not copied, so applySnap on the copy is a no-op until
        /// setBoardSizeOld is called.
        /// </summary>
        public BoardHole(BoardHole hole) {
            _cnLB = new Corner(hole._cnLB);
            _cnLT = new Corner(hole._cnLT);
            _cnRT = new Corner(hole._cnRT);
            _cnRB = new Corner(hole._cnRB);
            m_xSize = hole.m_xSize;
            m_ySize = hole.m_ySize;
            m_xSizeMin = hole.m_xSizeMin;
            m_ySizeMin = hole.m_ySizeMin;
            m_xPos = hole.m_xPos;
            m_yPos = hole.m_yPos;
            m_snapType = hole.m_snapType;
            if (hole._edge != null) {
                _edge = new Edge[hole._edge.Length];
                for (int i = 0; i < _edge.Length; i++) {
                    _edge[i] = new Edge(hole._edge[i]);
                }
            } else {
                _edge = null;
            }
            m_contourMode = hole.m_contourMode;
            if (m_contourMode) {
                m_cont = new ContBase.Contour(hole.m_cont);
            } else {
                m_cont = null;
            }
            m_treePath = FurUtil.getStrings(hole.m_treePath);
            m_name = FurUtil.getString(hole.m_name);
            m_brd = hole.m_brd;
        }

        /// <summary>
        /// Returns a copy whose outline is grown by the edge thickness on every side, with that
        /// thickness then zeroed on all edges. Example: a 50 x 50 hole at (20, 20) with 2 mm
        /// banding becomes 54 x 54 at (18, 18). A thickness within tolerance returns a plain copy.
        /// </summary>
        public BoardHole getNoEdgeHole() {
            BoardHole res = new BoardHole(this);
            double deltah = getEdgeMaterialThickness();
            if (Math.Abs(deltah) < FurnitureObject.tolerance) {
                return res;
            }
            // Contour holes are offset as a path. If the offset yields null or setHoleContour
            // throws, the copy keeps its original contour and position, but its edge thickness is
            // still zeroed below.
            if (res.ContourMode) {
                ContBase.ContPath mc = res.getHoleContPath();
                mc = mc.offset(deltah, false);
                if (mc != null) {
                    ContBase.Contour cont = new ContBase.Contour();
                    cont.Name = string.Empty;
                    cont.ObjType = res.m_cont.ObjType;
                    cont.MainContour = mc;
                    try {
                        res.setHoleContour(null, cont);
                        // setHoleContour rebases the grown contour to its new bounding-box
                        // minimum, which lies deltah further out, so the position moves back by
                        // deltah to keep the outline centred on the original.
                        res.m_xPos -= deltah;
                        res.m_yPos -= deltah;
                    } catch (Exception) {
                    }
                }
            } else {
                SmpBoardData sbd = getScaledData(deltah);
                res._cnLB = sbd.cnLB;
                res._cnLT = sbd.cnLT;
                res._cnRT = sbd.cnRT;
                res._cnRB = sbd.cnRB;
                res.m_xSize = sbd.aSize;
                res.m_ySize = sbd.bSize;
                res.m_xPos = sbd.bp[0];
                res.m_yPos = sbd.bp[1];
                res.m_xSizeMin = sbd.aMin;
                res.m_ySizeMin = sbd.bMin;
            }
            for (int i = 0; i < res._edge.Length; i++) {
                res._edge[i]._material.m_thickness = 0;
            }
            return res;
        }

        /// <summary>
        /// Stores a copy of the contour with inner holes removed and throws if the main path is not
        /// closed. The path is reversed to clockwise when needed, and both size and minimum size
        /// are set to its bounding box, so correctHole cannot shrink a contour hole below its own
        /// extent. The base point moves to the box minimum, and m_xPos/m_yPos are not changed here.
        /// </summary>
        public virtual void setHoleContour(string[] treePath, ContBase.Contour cont) {
            ContBase.Contour tCont = new ContBase.Contour(cont);
            tCont.HoleContours = null;
            ContBase.ContPath mainCont = tCont.MainContour;
            if (!mainCont.Complete) {
                throw new SystemException("Contour must be closed");
            }
            if (!ContBase.ContUtil.clockWise(mainCont.getShape())) {
                mainCont = mainCont.getReversePath();
            }
            tCont.MainContour = mainCont;
            double[] ab = new double[3];
            double[] bt = new double[3];
            mainCont.getObjectBound(ab, bt);
            m_xSize = m_xSizeMin = bt[0] - ab[0];
            m_ySize = m_ySizeMin = bt[1] - ab[1];
            tCont.setBasePoint(ab);
            if (tCont.Name == null) {
                tCont.Name = string.Empty;
            }
            m_cont = tCont;
            m_treePath = FurUtil.getStrings(treePath);
            m_contourMode = true;
        }

        /// <summary>
        /// Returns a copy so callers cannot modify the stored contour. It is null when no contour
        /// has been set.
        /// </summary>
        public virtual ContBase.Contour getHoleContour() {
            return m_cont != null ? new ContBase.Contour(m_cont) : null;
        }

        public virtual string[] getHolePathPlace() {
            return FurUtil.getStrings(m_treePath);
        }

        public virtual SmpBoardData getSmpBoardData() {
            return getScaledData(0);
        }

        /// <summary>
        /// The outline is offset by the x of the edge profile's end point for the top face, and
        /// getBotContPath uses the begin point. The profile's x coordinates therefore act as inward
        /// or outward distances at each face.
        /// </summary>
        public virtual ContBase.ContPath getTopContPath() {
            ContBase.ContPath cpath = getHoleContPath();
            ContBase.ContPath edgePath = _edge[0].getContourPath().MainContour;
            return cpath.offset(edgePath.EndPoint[0], false);
        }

        public virtual ContBase.ContPath getBotContPath() {
            ContBase.ContPath cpath = getHoleContPath();
            ContBase.ContPath edgePath = _edge[0].getContourPath().MainContour;
            return cpath.offset(edgePath.BeginPoint[0], false);
        }

        /// <summary>
        /// The edge profile is reduced to a straight segment between its ends and swept along the
        /// hole outline without meshes, only to fill the two outline shapes. Index 1 is the top
        /// shape, and getBotShape returns index 0 from the same call.
        /// </summary>
        public virtual double[] getTopShape() {
            double[][] shapes = new double[2][];
            cC.createExtrudes(null, getEdgesContour(getObjectCount(), true), FurUtil.getPathesByObjects(getHoleContPath()), shapes, null, null);
            return shapes[1];
        }

        public virtual double[] getBotShape() {
            double[][] shapes = new double[2][];
            cC.createExtrudes(null, getEdgesContour(getObjectCount(), true), FurUtil.getPathesByObjects(getHoleContPath()), shapes, null, null);
            return shapes[0];
        }

        /// <summary>
        /// Builds the hole's meshes transformed by tf, then shifts them by bp, creates wire objects
        /// grouped under boardID (contour mode only), and applies textures. It returns false before
        /// touching ctxt when the extrusion produced no shapes.
        /// </summary>
        public virtual bool createBoardHole(bCAD ctxt, int boardID, MESH3[] holeObj, double[] bp, Tform tf, double textureAngle, Material materialCore, Material materialFace, Material materialBack, int idx) {
            if (!getEXT3D(tf, holeObj, materialCore, materialFace, materialBack)) {
                return false;
            }
            for (int i = 0; i < holeObj.Length; i++) {
                FurUtil.shiftVert(holeObj[i].Exts[0].vertices, bp[0], bp[1], bp[2]);
            }
            createWireObjects(ctxt, boardID, bp, tf, idx);
            setTexture(ctxt, tf, holeObj, textureAngle, materialCore, materialFace, materialBack);
            return true;
        }

        /// <summary>
        /// One copy of the edge profile is swept per mesh along the hole outline, and texture sizes
        /// come from the board materials. A missing top or bottom shape means the sweep failed, and
        /// the vertices are left untransformed.
        /// </summary>
        private bool getEXT3D(Tform tf, MESH3[] edgeObj, Material bCore, Material bFace, Material bBack) {
            double[][] shapes = new double[2][];
            cC.createExtrudes(edgeObj, getEdgesContour(edgeObj.Length, false), FurUtil.getPathesByObjects(getHoleContPath()), shapes, getEdgeTextureSize(bCore, bFace, bBack), null);
            if (shapes[0] == null || shapes[1] == null) {
                return false;
            }
            for (int i = 0; i < edgeObj.Length; i++) {
                FurUtil.tformVector(tf, edgeObj[i].Exts[0].vertices, true);
            }
            return true;
        }

        /// <summary>
        /// The minimum width is the wider of the bottom and top corner pairs, and the minimum
        /// height is the taller of the left and right pairs, each floored at 0.1. Example: Hsize LB
        /// 5, RB 10, LT 3, RT 4 gives max(15, 7) = 15. Contour mode keeps the bounding-box minimum
        /// from setHoleContour.
        /// </summary>
        public virtual void calcMinSize() {
            if (m_contourMode) {
                return;
            }
            double wbot = _cnLB.Hsize + _cnRB.Hsize;
            double wtop = _cnLT.Hsize + _cnRT.Hsize;
            double hleft = _cnLB.Vsize + _cnLT.Vsize;
            double hright = _cnRB.Vsize + _cnRT.Vsize;
            m_xSizeMin = Math.Max(wbot, wtop);
            m_ySizeMin = Math.Max(hleft, hright);
            if (m_xSizeMin < 0.1) {
                m_xSizeMin = 0.1;
            }
            if (m_ySizeMin < 0.1) {
                m_ySizeMin = 0.1;
            }
        }

        public virtual void writeData(SupportClass.MemoryStream ms, MaterialsList list) {
            // Recomputing minimums first keeps the stored minimum sizes consistent with the
            // corners.
            calcMinSize();
            ms.WriteInt(VERSION);
            SimpleData.writeSimpleData(ms, 0x3e9, m_xPos);
            SimpleData.writeSimpleData(ms, 0x3ea, m_yPos);
            SimpleData.writeSimpleData(ms, 0x3eb, m_xSize);
            SimpleData.writeSimpleData(ms, 0x3ec, m_ySize);
            SimpleData.writeSimpleData(ms, 0x3ed, m_xSizeMin);
            SimpleData.writeSimpleData(ms, 0x3ee, m_ySizeMin);
            // Corner and edge records are a bare tag followed by the object's own data. The edge
            // record writes its count first, and readData rejects a count of 0.
            ms.WriteInt(0x3ef);
            _cnLB.writeData(ms);
            ms.WriteInt(0x3f0);
            _cnLT.writeData(ms);
            ms.WriteInt(0x3f1);
            _cnRT.writeData(ms);
            ms.WriteInt(0x3f2);
            _cnRB.writeData(ms);
            ms.WriteInt(0x3f3);
            ms.WriteInt(_edge.Length);
            for (int i = 0; i < _edge.Length; i++) {
                _edge[i].writeData(ms, list);
            }
            SimpleData.writeSimpleData(ms, 0x3f4, m_snapType);
            SimpleData.writeSimpleData(ms, 0x3f5, m_name);
            // Tags 0x3f6 and 0x3f7 appear only for contour holes, and their presence is what
            // switches readData into contour mode.
            if (m_contourMode) {
                SimpleData.writeSimpleData(ms, 0x3f6, m_treePath);
                ms.WriteInt(0x3f7);
                m_cont.writeContour(ms);
            }
            // -1000 ends the record list. readData loops until it reads this value.
            ms.WriteInt(-1000);
        }

        /// <summary>
        /// Returns null for a wrong version, an unknown tag, a corner or edge that fails to read,
        /// or an empty edge list. Scalar records read their value right after the tag, and any
        /// field missing from the stream keeps its constructor default.
        /// </summary>
        public static BoardHole readData(SupportClass.MemoryStream ms, MaterialsList list) {
            if (ms.ReadInt() != VERSION) {
                return null;
            }
            BoardHole res = new BoardHole();
            int num;
            while ((num = ms.ReadInt()) != -1000) {
                switch (num) {
                    case 0x3e9:
                        res.m_xPos = ms.ReadDouble();
                        break;
                    case 0x3ea:
                        res.m_yPos = ms.ReadDouble();
                        break;
                    case 0x3eb:
                        res.m_xSize = ms.ReadDouble();
                        break;
                    case 0x3ec:
                        res.m_ySize = ms.ReadDouble();
                        break;
                    case 0x3ed:
                        res.m_xSizeMin = ms.ReadDouble();
                        break;
                    case 0x3ee:
                        res.m_ySizeMin = ms.ReadDouble();
                        break;
                    case 0x3ef:
                        res._cnLB = Corner.readData(ms);
                        if (res._cnLB == null) {
                            return null;
                        }
                        break;
                    case 0x3f0:
                        res._cnLT = Corner.readData(ms);
                        if (res._cnLT == null) {
                            return null;
                        }
                        break;
                    case 0x3f1:
                        res._cnRT = Corner.readData(ms);
                        if (res._cnRT == null) {
                            return null;
                        }
                        break;
                    case 0x3f2:
                        res._cnRB = Corner.readData(ms);
                        if (res._cnRB == null) {
                            return null;
                        } else
                            continue;
                    case 0x3f3: {
                            int len = ms.ReadInt();
                            if (len == 0) {
                                return null;
                            }
                            res._edge = new Edge[len];
                            for (int i = 0; i < len; i++) {
                                res._edge[i] = Edge.readData(ms, list);
                                if (res._edge[i] == null) {
                                    return null;
                                }
                            }
                            break;
                        }
                    case 0x3f4:
                        res.m_snapType = ms.ReadInt();
                        break;
                    case 0x3f5:
                        res.m_name = ms.ReadString();
                        break;
                    // A length of 0 or less stores a null tree path instead of an empty array.
                    case 0x3f6: {
                            int len = ms.ReadInt();
                            if (len > 0) {
                                res.m_treePath = new string[len];
                                for (int i = 0; i < len; i++) {
                                    res.m_treePath[i] = ms.ReadString();
                                }
                            } else {
                                res.m_treePath = null;
                            }
                            break;
                        }
                    case 0x3f7:
                        res.m_contourMode = true;
                        res.m_cont = ContBase.Contour.readContour(ms);
                        break;
                    default:
                        return null;
                }
            }
            return res;
        }

        /// <summary>
        /// With hole axis points (origin, x end and y end, nine doubles), the size is the axis
        /// length, raised to the minimum with the axis edited in place, and the position is the
        /// difference of the transformed origins. Without axis points, the contour is rebuilt from
        /// wire objects. Any axis that starts at 0 or less or runs past the board is then
        /// re-centred, and a centred flag that no longer matches the geometry becomes LEFT or
        /// BOTTOM.
        /// </summary>
        public virtual void correctHole(bCAD ctxt, double[] boardAxis, double[] holeAxis, int[] wireID, Tform tf) {
            double boardX = getSizeX(boardAxis);
            double boardY = getSizeY(boardAxis);
            if (holeAxis != null) {
                double holeX = getSizeX(holeAxis);
                double holeY = getSizeY(holeAxis);
                if (holeX < m_xSizeMin) {
                    holeX = m_xSizeMin;
                    setSizeX(m_xSizeMin, holeAxis);
                    holeX = m_xSizeMin;
                }
                if (holeY < m_ySizeMin) {
                    holeY = m_ySizeMin;
                    setSizeY(m_ySizeMin, holeAxis);
                    holeY = m_ySizeMin;
                }
                m_xSize = holeX;
                m_ySize = holeY;
                // Working copies keep the caller's axis arrays untouched by the transform. Only
                // the first x and y of each transformed set are used.
                double[] boardPoints = new double[boardAxis.Length];
                double[] holePoints = new double[holeAxis.Length];
                Vectmatr.arrayCopy(boardPoints, boardAxis, boardAxis.Length);
                Vectmatr.arrayCopy(holePoints, holeAxis, holeAxis.Length);
                FurUtil.tformVector(tf, boardPoints, false);
                FurUtil.tformVector(tf, holePoints, false);
                m_xPos = holePoints[0] - boardPoints[0];
                m_yPos = holePoints[1] - boardPoints[1];
            } else {
                attachToContObj(ctxt, wireID, tf);
            }
            // Example: board 600 wide with a 100 wide hole at xPos 550 overruns (650 > 600), so it
            // moves to (600 - 100) / 2 = 250 and snaps centred.
            if (m_xPos <= 0 || m_xSize + m_xPos > boardX) {
                m_xPos = (boardX - m_xSize) / 2;
                m_snapType &= ~(SNAP_LEFT);
                m_snapType &= ~(SNAP_RIGHT);
                m_snapType |= SNAP_C_HORZ;
            }
            if (m_yPos <= 0 || m_ySize + m_yPos > boardY) {
                m_yPos = (boardY - m_ySize) / 2;
                m_snapType &= ~(SNAP_TOP);
                m_snapType &= ~(SNAP_BOTTOM);
                m_snapType |= SNAP_C_VERT;
            }
            double deltaRight = boardX - m_xPos - m_xSize;
            double deltaBottom = boardY - m_yPos - m_ySize;
            // Example: board 600, xSize 100, xPos 100 gives deltaRight 400, which differs from
            // 100, so a centred flag is replaced by SNAP_LEFT. With xPos 250 both gaps are 250,
            // and the flag stays centred.
            if (Math.Abs(deltaRight - m_xPos) > FurnitureObject.tolerance && (m_snapType & SNAP_C_HORZ) == SNAP_C_HORZ) {
                m_snapType = (m_snapType & (CLEAR_C_HORZ)) | SNAP_LEFT;
            }
            if (Math.Abs(deltaBottom - m_yPos) > FurnitureObject.tolerance && (m_snapType & SNAP_C_VERT) == SNAP_C_VERT) {
                m_snapType = (m_snapType & (CLEAR_C_VERT)) | SNAP_BOTTOM;
            }
        }

        /// <summary>
        /// The axis layout is vert[0..2] origin, vert[3..5] x end and vert[6..8] y end. The size is
        /// the distance from origin to end, so (0,0,0) to (3,4,0) gives 5.
        /// </summary>
        private double getSizeX(double[] vert) {
            double dx = vert[3] - vert[0];
            double dy = vert[4] - vert[1];
            double dz = vert[5] - vert[2];
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>
        /// Keeps the axis direction and moves only the x end point so that the axis length equals
        /// val.
        /// </summary>
        private void setSizeX(double val, double[] vert) {
            double[] vec = new double[] { vert[3] - vert[0], vert[4] - vert[1], vert[5] - vert[2] };
            Vectmatr.setLength(vec, val);
            vert[3] = vert[0] + vec[0];
            vert[4] = vert[1] + vec[1];
            vert[5] = vert[2] + vec[2];
        }

        /// <summary>
        /// Same as getSizeX but measured to the y end point at vert[6..8].
        /// </summary>
        private double getSizeY(double[] vert) {
            double dx = vert[6] - vert[0];
            double dy = vert[7] - vert[1];
            double dz = vert[8] - vert[2];
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>
        /// Keeps the axis direction and moves only the y end point so that the axis length equals
        /// val.
        /// </summary>
        private void setSizeY(double val, double[] vert) {
            double[] vec = new double[] { vert[6] - vert[0], vert[7] - vert[1], vert[8] - vert[2] };
            Vectmatr.setLength(vec, val);
            vert[6] = vert[0] + vec[0];
            vert[7] = vert[1] + vec[1];
            vert[8] = vert[2] + vec[2];
        }

        /// <summary>
        /// Re-fits the hole after a board resize measured against the stored old size. Centred
        /// holes are recomputed, holes snapped to both sides change size, and holes snapped only to
        /// the right or top move. Left-only or bottom-only holes stay put. Example: board 600 to
        /// 700 with SNAP_RIGHT moves xPos 450 to 550.
        /// </summary>
        public virtual void applySnap(double boardX, double boardY) {
            if (double.IsNaN(m_xBoardOld) || double.IsNaN(m_yBoardOld)) {
                return;
            }
            if ((m_snapType & SNAP_C_HORZ) > 0) {
                m_xPos = (boardX - m_xSize) / 2;
            } else if ((m_snapType & SNAP_RIGHT) > 0 && (m_snapType & SNAP_LEFT) > 0) {
                m_xSize += boardX - m_xBoardOld;
            } else if ((m_snapType & SNAP_RIGHT) > 0) {
                m_xPos += boardX - m_xBoardOld;
            }
            if ((m_snapType & SNAP_C_VERT) > 0) {
                m_yPos = (boardY - m_ySize) / 2;
            } else if ((m_snapType & SNAP_TOP) > 0 && (m_snapType & SNAP_BOTTOM) > 0) {
                m_ySize += boardY - m_yBoardOld;
            } else if ((m_snapType & SNAP_TOP) > 0) {
                m_yPos += boardY - m_yBoardOld;
            }
        }

        /// <summary>
        /// Rectangle mode sums the four straight sides left between corners plus the corner arcs or
        /// chamfers. Example: 100 x 50 with zero-size corners gives 300.
        /// </summary>
        public virtual double getPerimeter() {
            double perimeter = 0;
            if (m_contourMode) {
                perimeter = m_cont.getPerimeter();
            } else {
                perimeter += m_xSize - _cnLB.Hsize - _cnRB.Hsize;
                perimeter += m_xSize - _cnLT.Hsize - _cnRT.Hsize;
                perimeter += m_ySize - _cnLB.Vsize - _cnLT.Vsize;
                perimeter += m_ySize - _cnRB.Vsize - _cnRT.Vsize;
                perimeter += _cnLB.Perimeter + _cnLT.Perimeter + _cnRB.Perimeter + _cnRT.Perimeter;
            }
            return perimeter;
        }

        /// <summary>
        /// Must be called with the current board size before a resize for applySnap to take effect.
        /// </summary>
        public virtual void setBoardSizeOld(double boardX, double boardY) {
            m_xBoardOld = boardX;
            m_yBoardOld = boardY;
        }

        /// <summary>
        /// Offsets one corner shape by offset. ObjState 1 grows Radius, ObjState 3 shrinks
        /// InnerRadius, and ObjState 2 recomputes the chamfer. Any other state is copied unchanged.
        /// </summary>
        private Corner createOffsetCorner(Corner src, double offset) {
            Corner res = new Corner(src);
            switch (src.ObjState) {
                case 2: {
                        double cham_h = src.ChamferH;
                        double cham_v = src.ChamferV;
                        // c1 is the distance from the corner point to the chamfer line. The line
                        // is scaled to distance c1 + offset and then clipped by the new sides at
                        // cham_v + offset and cham_h + offset. Example: h = v = 10 with offset 2
                        // gives c1 7.07, intercepts 12.83, clips at x 0.83 and y 0.83, and chamfer
                        // 11.17 x 11.17.
                        double alpha1 = Math.Atan(cham_v / cham_h);
                        double c1 = cham_h * Math.Sin(alpha1);
                        double d1 = c1 + offset;
                        double coef = d1 / c1;
                        double xPos = cham_h * coef;
                        double yPos = cham_v * coef;
                        double a2 = yPos;
                        double b2 = xPos;
                        double c2 = -(a2 * b2);
                        double a2p = 0.0;
                        double b2p = 1.0;
                        double c2p = -(cham_v + offset);
                        double pv = 1.0;
                        double qv = 0;
                        double rv = -(cham_h + offset);
                        double x2 = (b2 * c2p - b2p * c2) / (a2 * b2p - a2p * b2);
                        double y2 = (c2 * a2p - c2p * a2) / (a2 * b2p - a2p * b2);
                        double x2p = (b2 * rv - qv * c2) / (a2 * qv - pv * b2);
                        double y2p = (c2 * pv - rv * a2) / (a2 * qv - pv * b2);
                        xPos = x2p - x2;
                        yPos = y2 - y2p;
                        res.ChamferH = xPos;
                        res.ChamferV = yPos;
                        break;
                    }
                case 1:
                    res.Radius = res.Radius + offset;
                    break;
                case 3:
                    res.InnerRadius = res.InnerRadius - offset;
                    break;
            }
            return res;
        }

        /// <summary>
        /// Builds the rectangle description grown by delta on every side. Size gains 2·delta, the
        /// base point moves by -delta, and corners are offset unless delta is within tolerance. The
        /// minimum sizes are recomputed from the offset corners as in calcMinSize.
        /// </summary>
        private SmpBoardData getScaledData(double delta) {
            SmpBoardData res = new SmpBoardData();
            res.name = FurUtil.getString(m_name);

            if (Math.Abs(delta) < FurnitureObject.tolerance) {
                res.cnLB = new Corner(_cnLB);
                res.cnLT = new Corner(_cnLT);
                res.cnRT = new Corner(_cnRT);
                res.cnRB = new Corner(_cnRB);
            } else {
                res.cnLB = createOffsetCorner(_cnLB, delta);
                res.cnLT = createOffsetCorner(_cnLT, delta);
                res.cnRT = createOffsetCorner(_cnRT, delta);
                res.cnRB = createOffsetCorner(_cnRB, delta);
            }
            res.aSize = m_xSize + 2 * delta;
            res.bSize = m_ySize + 2 * delta;

            double wbot = res.cnLB.Hsize + res.cnRB.Hsize;
            double wtop = res.cnLT.Hsize + res.cnRT.Hsize;
            double hleft = res.cnLB.Vsize + res.cnLT.Vsize;
            double hright = res.cnRB.Vsize + res.cnRT.Vsize;
            res.aMin = Math.Max(wbot, wtop);
            res.bMin = Math.Max(hleft, hright);

            res.bp = new double[] { m_xPos - delta, m_yPos - delta, 0.0 };
            return res;
        }

        /// <summary>
        /// Returns 0 when there are no edges or the first edge is null. The attached board answers
        /// if set, and otherwise the first edge's own material thickness is used.
        /// </summary>
        public virtual double getEdgeMaterialThickness() {
            double dh = 0;
            if (_edge != null) {
                Edge ed = _edge[0];
                if (ed != null) {
                    if (m_brd != null) {
                        dh = m_brd.getEdgeMaterialThickness(ed);
                    } else {
                        if (ed._material != null) {
                            dh = ed._material.m_thickness;
                        }
                    }
                }
            }
            return dh;
        }

        /// <summary>
        /// Rebuilds the extrusions into fresh EXT3D objects and gives each mesh exactly one of
        /// them, then reapplies textures and pushes each mesh to ctxt. If either outline shape is
        /// missing, the meshes are left as they were.
        /// </summary>
        protected internal virtual void updateTexture(bCAD ctxt, Tform tf, MESH3[] objects, double textureAngle, Material materialCore, Material materialFace, Material materialBack) {
            double[][] shapes = new double[2][];
            EXT3D[] ext = new EXT3D[objects.Length];
            cC.createExtrudesEXT3D(ext, getEdgesContour(ext.Length, false), FurUtil.getPathesByObjects(getHoleContPath()), shapes, getEdgeTextureSize(materialCore, materialFace, materialBack), null);
            if (shapes[0] == null) {
                return;
            }
            if (shapes[1] == null) {
                return;
            }
            for (int i = 0; i < objects.Length; i++) {
                MESH3 tmp = objects[i];
                EXT3D[] exts = new EXT3D[1];
                exts[0] = ext[i];
                tmp.Exts = exts;
                objects[i].Exts[0].vertices = null;
                objects[i].Exts[0].edges = null;
                objects[i].Exts[0].faces = null;
            }
            setTexture(ctxt, tf, objects, textureAngle, materialCore, materialFace, materialBack);
            for (int i = 0; i < objects.Length; i++) {
                objects[i].apply(ctxt);
            }
        }

        /// <summary>
        /// Gives every object its own copy of the first edge's profile, with qty required to be at
        /// least 1. With line set, the profile becomes a straight segment between its end points,
        /// and if that conversion throws, the original profile is kept.
        /// </summary>
        private ContBase.Contour[] getEdgesContour(int qty, bool line) {
            ContBase.Contour[] cont = new ContBase.Contour[qty];
            cont[0] = _edge[0].getContourPath();
            if (line) {
                ContBase.ContPath cp = cont[0].MainContour;
                double[] begin = cp.BeginPoint;
                double[] end = cp.EndPoint;

                double[] lnVert = new double[] { begin[0], begin[1], begin[2], end[0], end[1], end[2] };
                try {
                    ContBase.PolyLine pl = new ContBase.PolyLine(lnVert);
                    ContBase.ContPath np = new ContBase.ContPath();
                    np.ObjType = cp.ObjType;
                    np.Add(pl);
                    cont[0].MainContour = np;
                } catch (Exception) {
                }
            }
            for (int i = 1; i < qty; i++) {
                cont[i] = new ContBase.Contour(cont[0]);
            }
            return cont;
        }

        /// <summary>
        /// ptf is tf, used for face and back textures with the board texture angle (NaN treated as
        /// 0). tr combines a 90° rotation about x with tf, used for core edge textures.
        /// </summary>
        private void setTexture(bCAD ctxt, Tform tf, MESH3[] obj, double textureAngle, Material materialCore, Material materialFace, Material materialBack) {
            double[] bp = new double[] { 0, 0, 0 };
            double texAngle = double.IsNaN(textureAngle) ? 0 : textureAngle;
            Tform ptf = new Tform(tf);
            Tform tr = new Tform();
            tr.rotate(bp, Math.PI / 2, 0, 0);
            Tform.matrMatrix(tr.dir, ptf.dir, tr.dir);
            Tform.matrMatrix(tr.inv, tr.inv, ptf.inv);
            for (int i = 0; i < obj.Length; i++) {
                int id = obj[i].serialNumber;
                // Edges without their own material take the board's back face (type 2) or front
                // face (type 1), falling back to the core edge material when that face has no
                // properties. Other types use the core edge material directly.
                if (_edge[0]._material == null) {
                    obj[i].Exts[0].textureVerts = null;
                    if (_edge[0].material_type == 2) {
                        if (materialBack != null && materialBack.m_matProp != null) {
                            FurUtil.setVisualMaterial(ctxt, materialBack.m_matProp.face, ptf, texAngle, id, FurnitureObject.PATH);
                        } else if (materialCore != null && materialCore.m_matProp != null) {
                            FurUtil.setVisualMaterial(ctxt, materialCore.m_matProp.edge, tr, 0, id, FurnitureObject.PATH);
                        }
                    } else if (_edge[0].material_type == 1) {
                        if (materialFace != null && materialFace.m_matProp != null) {
                            FurUtil.setVisualMaterial(ctxt, materialFace.m_matProp.face, ptf, texAngle, id, FurnitureObject.PATH);
                        } else if (materialCore != null && materialCore.m_matProp != null) {
                            FurUtil.setVisualMaterial(ctxt, materialCore.m_matProp.edge, tr, 0, id, FurnitureObject.PATH);
                        }
                    } else if (materialCore != null && materialCore.m_matProp != null) {
                        FurUtil.setVisualMaterial(ctxt, materialCore.m_matProp.edge, tr, 0, id, FurnitureObject.PATH);
                    }
                } else {
                    // An edge with its own material is mapped by UV coordinates with the image
                    // turned 90°.
                    if (_edge[0]._material.m_matProp != null) {
                        MATERIAL m = FurUtil.getVisualMaterial(ctxt, _edge[0]._material.m_matProp.face, null, 0, id, FurnitureObject.PATH);
                        if (m != null) {
                            if (m.Pigm != null) {
                                m.Pigm.Mmode = PIGM.TMM_UVCOORD;
                                if (m.Pigm.Image != null) {
                                    m.Pigm.Image.Angle = 90;
                                }
                            }
                            m.apply(ctxt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns origin, x end and y end in the same nine-value layout that getSizeX/getSizeY
        /// read, so correctHole can take these points back.
        /// </summary>
        public virtual double[] getHolePoints(double[] bp, Tform tf) {
            double[] points = new double[] { bp[0] + m_xPos, bp[1] + m_yPos, bp[2], bp[0] + m_xPos + m_xSize, bp[1] + m_yPos, bp[2], bp[0] + m_xPos, bp[1] + m_yPos + m_ySize, bp[2] };
            FurUtil.tformVector(tf, points, true);
            return points;
        }

        /// <summary>
        /// Wire objects exist only for contour holes. They are drawn from the contour placed at bp
        /// plus the hole offset and grouped under grID, and nothing is grouped if creation fails.
        /// </summary>
        private void createWireObjects(bCAD ctxt, int grID, double[] bp, Tform tf, int idx) {
            if (!m_contourMode) {
                return;
            }
            double[] offset = new double[] { m_xPos, m_yPos, 0 };
            ContBase.ContPath cpath = m_cont.MainContour;
            int[] ids = FurUtil.createPathObjects(ctxt, cpath, bp, offset, FurnitureObject.clr3D, tf, idx, holeWireGuid);
            if (ids == null) {
                return;
            }
            bCAD.makeGroup(grID, ids);
        }

        /// <summary>
        /// Rebuilds the contour from edited wire objects read back through a transform that removes
        /// the hole offset. It returns without change if the count differs from the stored path, an
        /// object is missing, the objects match the stored path, or the new path is not closed.
        /// </summary>
        private void attachToContObj(bCAD ctxt, int[] id, Tform tf) {
            ContBase.ContPath path = m_cont.MainContour;
            if (id.Length != path.Count) {
                return;
            }
            Tform ftf = new Tform();
            ftf.shift(-m_xPos, -m_yPos, 0);
            ftf.tformTform(ftf, tf);
            ContBase.ContItem[] sObjs = new ContBase.ContItem[path.Count];
            ContBase.ContItem[] fObjs = new ContBase.ContItem[sObjs.Length];
            for (int i = 0; i < fObjs.Length; i++) {
                fObjs[i] = ContBase.ContourCreator.getObject(ctxt, id[i], ftf, true);
                if (fObjs[i] == null) {
                    return;
                }
                sObjs[i] = path.getItem(i);
            }
            // The z offset is removed only when the first points differ in z by more than the
            // tolerance.
            if (!FurUtil.isEquals(sObjs[0].FirstPoint[2], fObjs[0].FirstPoint[2], FurnitureObject.tolerance)) {
                double[] offset = new double[] { 0, 0, -fObjs[0].FirstPoint[2] };
                for (int i = 0; i < fObjs.Length; i++) {
                    fObjs[i].shift(offset);
                }
            }
            bool equals = true;
            for (int i = 0; i < fObjs.Length; i++) {
                equals = fObjs[i].Equals(sObjs[i]);
                if (!equals) {
                    break;
                }
            }
            if (equals) {
                return;
            }
            ContBase.ContPath np = new ContBase.ContPath();
            for (int i = 0; i < fObjs.Length; i++) {
                if (np.Add(fObjs[i]) < 0) {
                    return;
                }
            }
            if (!np.Complete) {
                return;
            }
            np.ObjType = path.ObjType;
            double[] ab = new double[3];
            double[] bt = new double[3];
            np.getObjectBound(ab, bt);
            // The new path's bounding-box minimum becomes part of the hole position, and the hole
            // is pinned to left and bottom since the user placed it explicitly.
            m_xPos += ab[0];
            m_yPos += ab[1];
            m_snapType = SNAP_LEFT | SNAP_BOTTOM;
            ContBase.Contour cont = new ContBase.Contour();
            cont.ObjType = m_cont.ObjType;
            cont.Name = string.Empty;
            cont.MainContour = np;
            cont.setBasePoint(ab);
            setHoleContour(null, cont);
        }

        /// <summary>
        /// All entries share the same array computed from the first edge, one per extruded object.
        /// </summary>
        private double[][] getEdgeTextureSize(Material boardCore, Material boardFace, Material boardBack) {
            double[][] res = new double[getObjectCount()][];
            res[0] = FurUtil.getEdgeTextureSize(_edge[0], boardCore, boardFace, boardBack);
            for (int i = 1; i < res.Length; i++) {
                res[i] = res[0];
            }
            return res;
        }

        /// <summary>
        /// Counts the pieces swept by the edge profile. Contour mode counts path segments, while
        /// rectangle mode counts non-empty corners plus each side that the corner extents do not
        /// fully cover (tolerance 0.0009). Example: bottom corners with Hsize 50 + 50 on a 100 wide
        /// hole leave no bottom side.
        /// </summary>
        public virtual int getObjectCount() {
            int count;
            if (m_contourMode) {
                count = m_cont.MainContour.Count;
            } else {
                count = 0;
                if (_cnLB.ObjState != 0) {
                    count++;
                }
                if (_cnLT.ObjState != 0) {
                    count++;
                }
                if (_cnRT.ObjState != 0) {
                    count++;
                }
                if (_cnRB.ObjState != 0) {
                    count++;
                }
                double res = 0.0009;
                if (Math.Abs((_cnLB.Hsize + _cnRB.Hsize) - m_xSize) > res) {
                    count++;
                }
                if (Math.Abs((_cnLT.Hsize + _cnRT.Hsize) - m_xSize) > res) {
                    count++;
                }
                if (Math.Abs((_cnLB.Vsize + _cnLT.Vsize) - m_ySize) > res) {
                    count++;
                }
                if (Math.Abs((_cnRB.Vsize + _cnRT.Vsize) - m_ySize) > res) {
                    count++;
                }
            }
            return count;
        }

        public bool ContourMode {
            get {
                return m_contourMode;
            }
        }

        /// <summary>
        /// Freezes the current rectangle outline as a contour. The unnamed contour gets an empty
        /// name in setHoleContour, and further corner edits no longer affect the shape.
        /// </summary>
        public virtual void convertToContourHole() {
            if (m_contourMode) {
                return;
            }
            ContBase.ContPath cpath = getHoleContPath();
            ContBase.Contour cont = new ContBase.Contour();
            cont.MainContour = cpath;
            setHoleContour(null, cont);
        }

        /// <summary>
        /// Returns a fresh path the caller may modify. Contour mode shifts the stored path by the
        /// hole position, and rectangle mode builds it from unscaled corner data with ObjType 72.
        /// </summary>
        public virtual ContBase.ContPath getHoleContPath() {
            ContBase.ContPath cpath;
            if (m_contourMode) {
                cpath = new ContBase.ContPath(m_cont.MainContour);
                cpath.shift(new double[] { m_xPos, m_yPos, 0 });
            } else {
                SmpBoardData sbd = getScaledData(0);
                cpath = sbd.getContPath();
                cpath.ObjType = 72;
            }
            return cpath;
        }

        public override string ToString() {
            return m_name;
        }

        /// <summary>
        /// Contour holes compare contour and tree path, while rectangle holes compare corners and
        /// sizes within tolerance. Both compare position and all edges pairwise. Name, snap flags,
        /// minimum sizes and board are not compared.
        /// </summary>
        public override bool Equals(object obj) {
            if (!(obj is BoardHole)) {
                return false;
            }
            BoardHole bh = (BoardHole) obj;
            bool equal = m_contourMode == bh.m_contourMode;
            if (!equal) {
                return false;
            }
            if (m_contourMode) {
                equal &= FurUtil.compareObjects(m_cont, bh.m_cont);
                equal &= FurUtil.compareObjects(m_treePath, bh.m_treePath);
            } else {
                equal &= _cnLB.equals(bh._cnLB);
                equal &= _cnLT.equals(bh._cnLT);
                equal &= _cnRT.equals(bh._cnRT);
                equal &= _cnRB.equals(bh._cnRB);
                equal &= FurUtil.isEquals(m_xSize, bh.m_xSize, FurnitureObject.tolerance);
                equal &= FurUtil.isEquals(m_ySize, bh.m_ySize, FurnitureObject.tolerance);
            }
            equal &= FurUtil.isEquals(m_xPos, bh.m_xPos, FurnitureObject.tolerance);
            equal &= FurUtil.isEquals(m_yPos, bh.m_yPos, FurnitureObject.tolerance);
            if (_edge == null && bh._edge == null) {
                equal &= true;
            } else if (_edge != null && bh._edge != null) {
                if (_edge.Length == bh._edge.Length) {
                    for (int i = 0; i < _edge.Length; i++) {
                        equal &= _edge[i].Equals(bh._edge[i]);
                    }
                } else {
                    equal = false;
                }
            } else {
                equal = false;
            }
            return equal;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Written first by writeData, and readData returns null for any other value.
        /// </summary>
        private const int VERSION = 0x20022002;
    }
}

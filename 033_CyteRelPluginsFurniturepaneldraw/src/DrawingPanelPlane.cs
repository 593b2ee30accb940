/*
 * Builds the 2D panel drawing of a flat board, either a simple rectangular board or a figured one,
 * and creates its entities in the bCAD editor: outline, form millings, straight saw cuts, holes,
 * edge sections, dimensions, hole legends, an axis sign, a grid and footnotes. The board is set up
 * through create and init, and hole groups arrive through setHoleGroup. prepareForDrawings then
 * turns the board itself to the requested direction, moving its holes, millings, saw cuts, edges
 * and corners with it, and mirrors it for boards with botNorm false. It also sorts and numbers the
 * holes into face, back, edge and group lists and clears m_holes. The create methods read those
 * lists and the cached sizes and contours, and return bCAD entity handles. Pen colour, width,
 * pattern and text width are global bCAD state that each step sets just before creating entities,
 * and dimension text goes through a shared DimensionParam that is reset or overwritten before each
 * dimension.
 */
using System;
using System.IO;
using System.Collections.Generic;
using CyteRel.bCAD4;
using ContBase;

using drarebex.format;
using drarebex.util;
using drarebex.sys;
using drarebex.geom;

using fo;
using fo.Edges;
using PanelDrawing;
using dim;
using CyteRel.UILibrary;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
    // Плоская плита
    public class DrawingPanelPlane : DrawingPanel
    {
        /// <summary>
        /// Half the span of the diamond key mark drawn by KeyPoint: each of its four vertices lies
        /// this far from the mark's centre along X or Y.
        /// </summary>
        private const int keyPointSize = 1;
        /// <summary>
        /// Slant of every text string this class creates: π/12, which is 15 degrees.
        /// </summary>
        private const double TEXT_SLANT = Math.PI / 12;

        /// <summary>
        /// Factory that refuses anything but SmpBoard and FigBoard and returns null for them, so
        /// callers must test the result; the rest of the class casts to one of these two types.
        /// </summary>
        public static DrawingPanel create(int parent, BoardObject board)
        {
            if (!isGoodBoardType(board))
                return null;
            DrawingPanel obj = new DrawingPanelPlane(parent, board);
            return obj;
        }
        /// <summary>
        /// Stores the parent id and the board, registers the board's object id in m_objIDList, and
        /// reads all geometry through init, so a constructed panel already has its sizes, contours
        /// and bounds.
        /// </summary>
        protected internal DrawingPanelPlane(int parent, BoardObject board)
            : base()
        {
            m_parentID = parent;
            _board = board;
            m_objIDList.Add(board.ObjID);
            init();
        }
        /// <summary>
        /// Null counts as a bad board, so create returns null for it instead of failing later
        /// inside init.
        /// </summary>
        static private bool isGoodBoardType(BoardObject board)
        {
            if (board == null)
                return false;
            if (board is SmpBoard)
                return true;
            if (board is FigBoard)
                return true;
            return false;
        }
        /// <summary>
        /// Caches the board transform, runs the board's base points through it, and reads sizes and
        /// contours. m_low takes entries 0, 1 and 2 of those base points and m_high entries 3, 7
        /// and 11, while the world box comes from bCAD for the board's object id.
        /// </summary>
        protected internal override void init()
        {
            base.init();
            m_tf = _board.getTform();
            FurUtil.tformVector(m_tf, _board.basePoints, true);
            initBoardSize();
            // The contour and its shapes are read again in prepareForDrawings, because rotation
            // changes the board they come from.
            m_boardCont = _board.getBoardContour();
            m_mainShape = m_boardCont.getMainContourShape();
            m_holeShape = m_boardCont.getHoleContoursShape();
            m_low = new double[3] { _board.basePoints[0],
									   _board.basePoints[1],
									   _board.basePoints[2] };
            m_high = new double[3] { _board.basePoints[3],
										_board.basePoints[7],
										_board.basePoints[11] };
            m_lowWorld = new double[3];
            m_highWorld = new double[3];
            bCAD4.bCAD.getObjectBound(_board.ObjID, m_lowWorld, m_highWorld, false);
        }
        /// <summary>
        /// Panel sizes come straight from the board, and the blank sizes are the first two values
        /// of the bound without edge banding. rotateBoard calls this again after each turn, since a
        /// quarter turn of a simple board swaps A and B.
        /// </summary>
        private void initBoardSize()
        {
            m_sizeA = _board.SizeA;
            m_sizeB = _board.SizeB;
            m_thickness = _board.Thickness;
            double[] boardBound = _board.getBoardBoundWithoutEdge();
            m_blankA = boardBound[0];
            m_blankB = boardBound[1];
        }

        /// <summary>
        /// Converts each incoming group into a group in board coordinates tied to this panel and
        /// drops those HoleGroup.create rejects. A null, empty or fully rejected input returns
        /// before m_holes or any flag is touched, so the earlier state stays as it was.
        /// </summary>
        public override void setHoleGroup(HoleGroup[] holeGr, bool oneHoleElem)
        {
            if (holeGr == null || holeGr.Length == 0)
                return;
            List<HoleGroup> hole = new List<HoleGroup>();
            for (int i = 0; i < holeGr.Length; ++i)
            {
                HoleGroup groupInBoardCs = HoleGroup.create(holeGr[i], this, oneHoleElem);
                if (groupInBoardCs != null)
                    hole.Add(groupInBoardCs);
            }
            if (hole.Count == 0)
                return;
            m_holes = hole.ToArray();
            // Which drilling direction counts as face or back depends on botNorm: with botNorm
            // true, face holes are HOLE_FROM_TO and back holes HOLE_FROM_FRONT; with botNorm false
            // the two swap. Edge holes do not depend on it.
            m_haveFaceHole = haveTypeHole(_board.botNorm ? FinalFurConst.HOLE_FROM_TO
                                                         : FinalFurConst.HOLE_FROM_FRONT);
            m_haveEdgeHole = haveTypeHole(FinalFurConst.HOLE_FROM_EDGE);
            m_haveBackHole = haveTypeHole(_board.botNorm ? FinalFurConst.HOLE_FROM_FRONT 
                                                         : FinalFurConst.HOLE_FROM_TO);
            // True when at least one group is drawn by its base point only.
            m_haveFurHole = haveDrawHoleGroup();
        }
        /// <summary>
        /// Without format data there is no free space, so rotate decides DIRECT_LEFT, DIRECT_LENGTH
        /// and DIRECT_TEXTURE from the board alone.
        /// </summary>
        public override void prepareForDrawings(int dir)
        {
            prepareForDrawings(dir, null);
        }
        /// <summary>
        /// The order matters. rotate moves both the board and the groups in m_holes, and the
        /// contours are then re-read from the turned board and mirrored for botNorm false. Only
        /// after that does compareAllHoles split the holes into draw lists and set m_holes to null,
        /// so a second call finds no groups and leaves the hole lists empty.
        /// </summary>
        public override void prepareForDrawings(int dir, FormatData fd)
        {
            rotate(dir, fd);
            m_boardCont = _board.getBoardContour();
            m_mainShape = m_boardCont.getMainContourShape();
            m_holeShape = m_boardCont.getHoleContoursShape();
            // A board with botNorm false is drawn mirrored about its vertical centre line, and its
            // hole groups are mirrored across A and the thickness to match; the Y size is passed
            // as NaN.
            if (!_board.botNorm)
            {
                m_boardCont.mirrorX(new double[3] {m_sizeA / 2, m_sizeB / 2, 0});
                // _board.SizeA equals m_sizeA here because rotateBoard re-read the sizes after the
                // turn.
                changeHoleDir(m_holes, _board.SizeA, double.NaN, _board.Thickness);
            }
            // Runs after rotate, which has already adjusted TextureAngle for the turn.
            setRealTextureAngle();
            // With DRAW_USERBND true, groups drawn only by base point stay out of the per-hole
            // lists and go to the group list instead.
            compareAllHoles(PanelDrConst.DRAW_USERBND);
            // Numbers the lists just built, so the indexes reflect merged and sorted holes.
            setSimpleDrawingHoleIndexes();
        }
        /// <summary>
        /// A figured board has no corner objects and counts as having no chamfer; a simple board
        /// returns false as soon as any of its four corners has ObjState 2.
        /// </summary>
        public override bool NoChamferCorner()
        {
            if (_board is FigBoard)
                return true;
            SmpBoard board = (SmpBoard)_board;
            if (board.cnLB.ObjState == 2) return false;
            if (board.cnLT.ObjState == 2) return false;
            if (board.cnRT.ObjState == 2) return false;
            if (board.cnRB.ObjState == 2) return false;
            return true;
        }
        /// <summary>
        /// No drawn edges means false. For a simple board the requested edge type is first
        /// translated for the given view, while a figured board looks the type up directly.
        /// </summary>
        public override bool ContaintsEdge(int edgeType, bool mainView)
        {
            if (m_drEdge == null || m_drEdge.Count == 0)
                return false;
            if (_board is FigBoard)
                return getDrawingEdge(edgeType) != null;
            int inPositionEdgeType = getEgdeTypeByView(edgeType, mainView);
            return getDrawingEdge(inPositionEdgeType) != null;
        }
        /// <summary>
        /// Maps a corner of the drawing to the stored corner. When the view and botNorm agree, the
        /// corner is taken as is; otherwise left and right swap and top and bottom stay. For
        /// example, CORNER_LEFTBOT asked in the main view of a board with botNorm false reads cnRB.
        /// </summary>
        public override bool ChamferCorner(int corner, bool mainView)
        {
            if (_board is FigBoard)
                return false;
            SmpBoard board = (SmpBoard)_board;
            SmpBoardData inData = board.getSmpBoardData();
            Corner[] dataArray = getCornerObjArray(inData);
            Material[] cornersMaterial = getCornersMaterial(-1);
            Corner simpleCorner;
            // When all shaped corners are equal and share an edge material, their size is
            // dimensioned once, and only the first shaped corner in the order LB, LT, RT, RB is
            // reported as chamfered.
            if (isOneCornerDim(dataArray, cornersMaterial))
                simpleCorner = getNotSimpleFirstCorner(dataArray, new int[1]);
            else
                simpleCorner = null;

            // main is true exactly when mainView equals botNorm.
            bool main = !(mainView ^ _board.botNorm);
            Corner inCorner;
            if (corner == FinalFurConst.CORNER_LEFTBOT)
                inCorner = main ? inData.cnLB : inData.cnRB;
            else if (corner == FinalFurConst.CORNER_LEFTTOP)
                inCorner = main ? inData.cnLT : inData.cnRT;
            else if (corner == FinalFurConst.CORNER_RIGHTTOP)
                inCorner = main ? inData.cnRT : inData.cnLT;
            else if (corner == FinalFurConst.CORNER_RIGHTBOT)
                inCorner = main ? inData.cnRB : inData.cnLB;
            else
                throw new ApplicationException("Unknown corner type");
            // Without a shared corner, each corner answers for itself; with one, the corner must
            // be the one getNotSimpleFirstCorner returned, compared with ==, and must be a
            // chamfer.
            if (simpleCorner == null)
                return inCorner.ObjState == FinalFurConst.CONST_CHAMFER;
            return inCorner == simpleCorner && inCorner.ObjState == FinalFurConst.CONST_CHAMFER;
        }


        /// <summary>
        /// Element 0 is the outer outline. The hole outlines follow it in their stored order, and
        /// this layout is what the saw-cut line clipping receives.
        /// </summary>
        /// <summary>The caption of each edge drawn: its name.</summary>
        private string[] getEdgeCaption(List<IEdge> edges)
        {
            // The captions keep the order and count of edges, so index i lines up with the size
            // and dimension arrays that drawEdgeElem builds from the same list.
            string[] res = new string[edges.Count];
            for (int i = 0; i < res.Length; ++i)
                res[i] = edges[i].Name;
            return res;
        }

        /// <summary>
        /// With no hole contours the result has one element. The elements are the cached shape
        /// arrays themselves, so any change made to them reaches m_mainShape and m_holeShape.
        /// </summary>
        private double[][] getBoardShape()
        {
            double[][] boardShape = new double[1 + (m_holeShape == null ? 0 : m_holeShape.Length)][];
            boardShape[0] = m_mainShape;
            for (int i = 1; i < boardShape.Length; ++i)
                boardShape[i] = m_holeShape[i - 1];
            return boardShape;
        }
        /// <summary>
        /// Picks a turn angle for the requested direction, updates TextureAngle, turns the board
        /// through rotateBoard, and then moves the hole groups in m_holes by the same turn plus the
        /// shift rotateBoard returns. Each early return leaves board, texture and holes untouched.
        /// </summary>
        private void rotate(int dir, FormatData fd)
        {
            double ang = 0.0;
            double[] space = fd == null ? null : fd.getFreeSpace();
            switch (dir)
            {
                // The face-up direction never turns the board.
                case FinalFurConst.DIRECT_FACETOP:
                    return;
                // Turns by a quarter only when A is not longer than B. A 600 by 400 board stays; a
                // 400 by 600 board is turned and its texture angle drops by π/2.
                case FinalFurConst.DIRECT_RIGHT:
                    if (m_sizeA > m_sizeB)
                        return;
                    ang = Math.PI / 2;
                    _board.TextureAngle -= ang;
                    break;
                // With no texture (NaN) this acts like DIRECT_RIGHT; with a texture the board is
                // turned by the texture angle itself. In both turned cases TextureAngle is set to
                // 0, which also replaces the NaN. An angle already within 0.001 of 0 means no
                // turn.
                case FinalFurConst.DIRECT_SPACE:
                    if (double.IsNaN(_board.TextureAngle))
                    {
                        if (m_sizeA > m_sizeB)
                            return;
                        ang = Math.PI / 2;
                    }
                    else
                    {
                        if (Math.Abs(_board.TextureAngle - 0.0) < 0.001)
                            return;
                        ang = _board.TextureAngle;
                    }
                    _board.TextureAngle = 0.0;
                    break;
                // Without free space this always turns by a quarter. With free space it stays when
                // the space is wider than it is tall and turns otherwise; the board's own
                // proportions are not checked.
                case FinalFurConst.DIRECT_LEFT:
                    if (space == null)
                        ang = Math.PI / 2;
                    else
                    {
                        if (space[0] > space[1])
                            return;
                        ang = Math.PI / 2;
                    }
                    _board.TextureAngle -= ang;
                    break;
                // Without free space, the board stays when B is longer than A. With free space, it
                // stays when the longer sides of space and board point the same way. Equal sides
                // fall through to a quarter turn, for example for a 500 by 500 board.
                case FinalFurConst.DIRECT_LENGTH:
                    if (space == null)
                    {
                        if (m_sizeB > m_sizeA)
                            return;
                        ang = Math.PI / 2;
                    }
                    else
                    {
                        if ((space[0] > space[1]) && (m_sizeA > m_sizeB) ||
                            (space[1] > space[0]) && (m_sizeB > m_sizeA))
                            return;
                        ang = Math.PI / 2;
                    }
                    _board.TextureAngle -= ang;
                    break;
                // With no texture, this works like DIRECT_LENGTH. With a texture and no space, a
                // board at TEXTURECROSS stays; any other angle is turned by angle plus π/2, which
                // leaves TextureAngle at −π/2 after the subtraction below.
                case FinalFurConst.DIRECT_TEXTURE:
                    if (space == null)
                    {
                        if (double.IsNaN(_board.TextureAngle))
                        {
                            if (m_sizeB > m_sizeA)
                                return;
                            ang = Math.PI / 2;
                        }
                        else
                        {
                            if (Math.Abs(_board.TextureAngle - BoardObject.TEXTURECROSS) < 0.001)
                                return;
                            ang = _board.TextureAngle + Math.PI / 2;
                        }
                    }
                    else
                    {
                        // With no texture and free space, this uses the same test as DIRECT_LENGTH
                        // with free space.
                        if (double.IsNaN(_board.TextureAngle))
                        {
                            if ((space[0] > space[1]) && (m_sizeA > m_sizeB) ||
                                (space[1] > space[0]) && (m_sizeB > m_sizeA))
                                return;
                            ang = Math.PI / 2;
                        }
                        else
                        {
                            // With a texture and free space, the board stays at 0 in wide space or
                            // at TEXTURECROSS in tall space. Otherwise ang is the angle alone in
                            // tall space, leaving TextureAngle at 0, or the angle plus π/2 in wide
                            // space, leaving it at −π/2.
                            if ((Math.Abs(_board.TextureAngle - 0.0) < 0.001) && (space[0] > space[1]) ||
                                (Math.Abs(_board.TextureAngle - BoardObject.TEXTURECROSS) < 0.001) && (space[1] > space[0]))
                                return;
                            ang = _board.TextureAngle + ((space[1] > space[0]) ? 0 : Math.PI / 2);
                        }
                    }
                    _board.TextureAngle -= ang;
                    break;
            }
            // The hole groups live in m_holes, which rotateBoard does not see. They are moved here
            // with a shift by the negated value rotateBoard returns, combined with a turn by ang
            // about the origin.
            Tform global2boarLocal = new Tform();
            double[] rotCenter = rotateBoard(ang);
            global2boarLocal.shift(-rotCenter[0], -rotCenter[1], 0.0);
            Tform rotTransform = new Tform();
            rotTransform.rotate(new double[3], 0.0,0.0,ang);
            global2boarLocal.tformTform(global2boarLocal,rotTransform);
            // Before setHoleGroup, m_holes is null and only the board's own features turn.
            if (m_holes != null)
                foreach (HoleGroup grp in m_holes)
                    grp.transform(global2boarLocal);
            return;
        }
        /// <summary>
        /// Anything that is not a SmpBoard is cast to FigBoard. The sizes are re-read afterwards
        /// because a quarter turn of a simple board swaps them.
        /// </summary>
        private double[] rotateBoard(double ang)
        {
            double[] rotCenter;
            if (_board is SmpBoard)
                rotCenter = rotateSmpBoard((SmpBoard)_board, ang);
            else
                rotCenter = rotateFigBoard((FigBoard)_board, ang);
            this.initBoardSize();
            return rotCenter;
        }
        /// <summary>
        /// The milling path is stored relative to its position. It is first shifted by PositionHorz
        /// and PositionVert into board coordinates, then transformed, and the low corner of its new
        /// bound becomes the new position. rotateFormMilling may overwrite that position for
        /// quarter turns.
        /// </summary>
        private void transformFormMilling(FormMilling fm, Tform tf)
        {
            Contour cont = fm.getFormMillingPathContour();
            ContPath pathMain = cont.MainContour;
            double[] v0, v1;
            pathMain.shift(new double[3] { fm.PositionHorz, fm.PositionVert, 0.0 });
            cont.transform(tf);
            v0 = new double[3]; v1 = new double[3];
            cont.getContourBound(v0, v1);
            fm.setPath(fm.getFormMillingPathPlace(), cont);
            fm.setPosition(v0[0], v0[1]);
        }
        /// <summary>
        /// Transforms the base point and the point one direction vector further on, then rebuilds
        /// the direction as their difference, which keeps the direction right under the turn. The
        /// board's far corner is transformed too, and any coordinate of it that went negative is
        /// added back to the base point. For example, a corner landing at (−400, 600) adds 400 to
        /// the base X and leaves Y alone.
        /// </summary>
        private void transformStraightSawcutQuarter(StraightSawcut ss, Tform tf, double sizeA, double sizeB)
        {
            double[] corrSizeZero = new double[3] { sizeA, sizeB, 0.0 };
            double[] dir = ss.getDirrection();
            double[] bp = ss.getBasePoint();
            double[] ep = Vectmatr.Vsum(bp, dir);
            tf.tformVector(bp, bp, false);
            tf.tformVector(ep, ep, false);
            tf.tformVector(corrSizeZero, corrSizeZero, false);
            Vectmatr.Vsub(dir, ep, bp);
            bp[0] -= Math.Min(0, corrSizeZero[0]);
            bp[1] -= Math.Min(0, corrSizeZero[1]);
            ss.setPlaceParam(bp, dir);
            return;
        }
        /// <summary>
        /// Same as the quarter-turn variant but without the shift back; for other angles
        /// rotateFigBoard shifts afterwards.
        /// </summary>
        private void transformStraightSawcut(StraightSawcut ss, Tform tf)
        {
            double[] dir = ss.getDirrection();
            double[] bp = ss.getBasePoint();
            double[] ep = Vectmatr.Vsum(bp, dir);
            tf.tformVector(bp, bp, false);
            tf.tformVector(ep, ep, false);
            Vectmatr.Vsub(dir, ep, bp);
            ss.setPlaceParam(bp, dir);
            return;
        }
        /// <summary>
        /// Rectangular holes are converted to contour holes first, so the hole can take any angle.
        /// The contour is then moved by the hole position and transformed, and its bound's low
        /// corner becomes the new m_xPos and m_yPos.
        /// </summary>
        private void transformBoardHole(BoardHole h, Tform tf)
        {
            if (!h.ContourMode)
                h.convertToContourHole();
            Contour cont = h.getHoleContour();
            ContPath pathMain = cont.MainContour;
            double[] v0, v1;
            pathMain.shift(new double[3] { h.m_xPos, h.m_yPos, 0.0 });
            cont.transform(tf);
            v0 = new double[3]; v1 = new double[3];
            cont.getContourBound(v0, v1);
            h.setHoleContour(h.getHolePathPlace(), cont);
            h.m_xPos = v0[0];
            h.m_yPos = v0[1];
        }
        /// <summary>
        /// ang is converted to quarter turns and rounded by adding 0.5 and truncating: π gives 2.0
        /// and 2 rotations, 0.3 gives about 0.19 and 0. A value within tolerance of a whole number
        /// takes the shifted quarter-turn path; anything else takes the plain path. That includes
        /// −π/2, which gives −1 but rounds to 0. Both saw-cut chains get the same handling, and
        /// true tells the caller that a shift is still owed.
        /// </summary>
        private bool rotateStraightSawcut(BoardObject board, double ang)
        {
            double angle = ang * 2 / Math.PI;
            int rotations = (int)(angle + 0.5);
            bool changeA = false;
            double[] vZero = new double[3] { 0.0, 0.0, 0.0 };
            Tform tf = new Tform(); tf.rotate(vZero, 0.0, 0.0, ang);
            double sizeA = board.SizeA;
            double sizeB = board.SizeB;
            StraightSawcut ss = board.straightSawcut;
            if (Math.Abs(angle - rotations) < FurnitureObject.tolerance)
            {
                while (ss != null)
                {
                    transformStraightSawcutQuarter(ss, tf, sizeA, sizeB);
                    ss = ss.Next;
                }
            }
            else
            {
                while (ss != null)
                {
                    transformStraightSawcut(ss, tf);
                    ss = ss.Next;
                }
                changeA = true;
            }
            ss = board.straightSawcut1;
            if (Math.Abs(angle - rotations) < FurnitureObject.tolerance)
            {
                while (ss != null)
                {
                    transformStraightSawcutQuarter(ss, tf, sizeA, sizeB);
                    ss = ss.Next;
                }
            }
            else
            {
                while (ss != null)
                {
                    transformStraightSawcut(ss, tf);
                    ss = ss.Next;
                }
                changeA = true;
            }
            return changeA;
        }
        /// <summary>
        /// For quarter turns, each milling is transformed and its position is then set again from
        /// the sizes and position saved before the turn. Example: on a 600 by 400 board, a 100 by
        /// 50 milling at (20, 30) turned once goes to (400 − 50 − 30, 20) = (320, 20). Returns
        /// false for quarter turns and true otherwise.
        /// </summary>
        private bool rotateFormMilling(BoardObject board, double ang)
        {
            FormMilling fm = board.formMilling;
            double angle = ang * 2 / Math.PI;
            int rotations = (int)(angle + 0.5);
            double sizeA = board.SizeA;
            double sizeB = board.SizeB;
            double[] vZero = new double[3] { 0.0, 0.0, 0.0 };
            Tform tf = new Tform(); tf.rotate(vZero, 0.0, 0.0, ang);
            if (Math.Abs(angle - rotations) < FurnitureObject.tolerance)
            {
                while (fm != null)
                {
                    double sizeAfm = fm.SizeA; double sizeBfm = fm.SizeB; 
                    double posAfm = fm.PositionHorz; double posBfm = fm.PositionVert;
                    transformFormMilling(fm, tf);
                    if (rotations == 1)
                        fm.setPosition(sizeB - sizeBfm - posBfm, posAfm);
                    else if (rotations == 2)
                        fm.setPosition(sizeA - sizeAfm - posAfm, sizeB - sizeBfm - posBfm);
                    else if (rotations == 3)
                        fm.setPosition(posBfm, sizeA - sizeAfm - posAfm);
                    fm = fm.Next;
                }
                return false;
            }
            while (fm != null)
            {
                transformFormMilling(fm, tf);
                fm = fm.Next;
            }
            return true;
        }
        /// <summary>
        /// Same scheme as rotateFormMilling, applied to the board's own holes; no holes returns
        /// false, so rotateFigBoard skips their shift. Example for two quarter turns on a 600 by
        /// 400 board: a 100 by 50 hole at (20, 30) moves to (600 − 100 − 20, 400 − 50 − 30) = (480,
        /// 320).
        /// </summary>
        private bool rotateBoardHoles(BoardObject board, double ang)
        {
            if (board._holes == null)
                return false;
            double angle = ang * 2 / Math.PI;
            int rotations = (int)(angle + 0.5);
            double sizeA = board.SizeA;
            double sizeB = board.SizeB;
            double[] vZero = new double[3] { 0.0, 0.0, 0.0 };
            Tform tf = new Tform(); tf.rotate(vZero, 0.0, 0.0, ang);
            if (Math.Abs(angle - rotations) < FurnitureObject.tolerance)
            {
                for (int i = 0; i < board._holes.Length; ++i)
                {
                    BoardHole h = board._holes[i];
                    double sizeAfh = h.m_xSize; double sizeBfh = h.m_ySize;
                    double posAfh = h.m_xPos; double posBfh = h.m_yPos;
                    transformBoardHole(h, tf);
                    if (rotations == 1)
                    {
                        h.m_xPos = sizeB - sizeBfh - posBfh;
                        h.m_yPos = posAfh;
                    }
                    else if (rotations == 2)
                    {
                        h.m_xPos = sizeA - sizeAfh - posAfh;
                        h.m_yPos = sizeB - sizeBfh - posBfh;
                    }
                    else if (rotations == 3)
                    {
                        h.m_xPos = posBfh;
                        h.m_yPos = sizeA - sizeAfh - posAfh;
                    }
                }
                return false;
            }
            for (int i = 0; i < board._holes.Length; ++i)
                transformBoardHole(board._holes[i], tf);
            return true;
        }

        /// <summary>
        /// Simple corners have no slot of their own in the edge array handled by
        /// rotateSmpBoardEdge.
        /// </summary>
        private bool isSimpleCorner(Corner cn)
        {
            return cn.ObjState == FinalFurConst.CONST_SIMPLE;
        }
        /// <summary>
        /// Reorders the board's edge array for rotT quarter turns. The array holds the four sides,
        /// with a corner edge after a side only where that corner is not simple. The first pass
        /// finds each logical side's slot; the second writes the slots in the same order with the
        /// sides moved, so after one turn the new bottom is the old left. The corner flags are read
        /// before rotateSmpBoard permutes the corners, so they describe the input layout.
        /// </summary>
        private void rotateSmpBoardEdge(SmpBoard board, int rotT)
        {
            if (rotT == 0)
                return;
            Edge[] inEdge = board.BoardEdges;
            Edge[] outEdge = new Edge[inEdge.Length];
            /*
             *Edge[0] - нижнее ребро
             *Edge[1] - нижнее левое ребро
             *Edge[2] - левое ребро
             *Edge[3] - левое верхнее ребро
             *Edge[4] - верхнее ребро
             *Edge[5] - верхнее правое ребро
             *Edge[6] - правое ребро
             *Edge[7] - правое нижнее ребро
            */
            int ii = 0;
            int inBot, inLeft, inTop, inRight;
            int inBotLeft = -1;
            int inLeftTop = -1;
            int inTopRight = -1;
            int inRightBot = -1;

            int outBot = -1;
            int outLeft = -1;
            int outTop = -1;
            int outRight = -1;
            int outBotLeft = -1;
            int outLeftTop = -1;
            int outTopRight = -1;
            int outRightBot = -1;
            
            inBot = ii++;
            if (!isSimpleCorner(board.cnLB))
                inBotLeft = ii++;
            inLeft = ii++;
            if (!isSimpleCorner(board.cnLT))
                inLeftTop = ii++;
            inTop = ii++;
            if (!isSimpleCorner(board.cnRT))
                inTopRight = ii++;
            inRight = ii++;
            // The last slot needs no increment since nothing follows it.
            if (!isSimpleCorner(board.cnRB))
                inRightBot = ii;
            // The set of shaped corners is only permuted, so the output has as many edges as the
            // input.
            switch (rotT)
            {
                case 1:
                    outBot = inLeft; outLeft = inTop; outTop = inRight; outRight = inBot;
                    outBotLeft = inLeftTop; outLeftTop = inTopRight; outTopRight = inRightBot;
                    outRightBot = inBotLeft;
                    break;
                case 2:
                    outBot = inTop; outLeft = inRight; outTop = inBot; outRight = inLeft;
                    outBotLeft = inTopRight; outLeftTop = inRightBot; outTopRight = inBotLeft;
                    outRightBot = inLeftTop;
                    break;
                case 3:
                    outBot = inRight; outLeft = inBot; outTop = inLeft; outRight = inTop;
                    outBotLeft = inRightBot; outLeftTop = inBotLeft; outTopRight = inLeftTop;
                    outRightBot = inTopRight;
                    break;
            }
            // Optional corner slots are written only when present, following the first pass.
            ii = 0;
            outEdge[ii++] = inEdge[outBot];
            if (outBotLeft != -1)
                outEdge[ii++] = inEdge[outBotLeft];
            outEdge[ii++] = inEdge[outLeft];
            if (outLeftTop != -1)
                outEdge[ii++] = inEdge[outLeftTop];
            outEdge[ii++] = inEdge[outTop];
            if (outTopRight != -1)
                outEdge[ii++] = inEdge[outTopRight];
            outEdge[ii++] = inEdge[outRight];
            if (outRightBot != -1)
                outEdge[ii++] = inEdge[outRightBot];
            board.setEdges(outEdge);
        }
        /// <summary>
        /// A quarter turn swaps horizontal and vertical, so a chamfer's two legs trade places;
        /// other corner kinds stay as they are.
        /// </summary>
        private void changeHV(Corner cn)
        {
            if (cn.ObjState == FinalFurConst.CONST_CHAMFER)
            {
                double save = cn.ChamferH;
                cn.ChamferH = cn.ChamferV;
                cn.ChamferV = save;
            }
        }
        /// <summary>
        /// Holes, millings and saw cuts are turned first, while SizeA and SizeB still hold the
        /// values their formulas need. Then the edges turn, and the corners are permuted; for odd
        /// turns, their chamfer legs and the board sizes are also swapped. The returned vector is
        /// −B along X for one turn, (−A, −B) for two and −A along Y for three, and rotate shifts
        /// the hole groups by its negation. A non-quarter angle changes neither corners nor sizes
        /// and returns zero.
        /// </summary>
        private double[] rotateSmpBoard(SmpBoard board, double ang)
        {
            double angle = ang * 2 / Math.PI;
            int rotations = (int)(angle + 0.5);
            rotateBoardHoles(board, ang);
            rotateFormMilling(board, ang);
            rotateStraightSawcut(board, ang);
            rotateSmpBoardEdge(board, rotations);
            double[] vectZero = new double[3];
            // The sizes are saved before setSizeA and setSizeB swap them, since the returned
            // vector uses the old values.
            double sizeA = board.SizeA; double sizeB = board.SizeB;
            Corner LB = board.cnLB, LT = board.cnLT, RB = board.cnRB, RT = board.cnRT;
            if (rotations == 1)
            {
                changeHV(LT);
                changeHV(RT);
                changeHV(LB);
                changeHV(RB);
                board.cnLB = LT; board.cnLT = RT;
                board.cnRB = LB; board.cnRT = RB;
                vectZero[0] = -sizeB;
                board.setSizeA(sizeB);
                board.setSizeB(sizeA);
            }
            else if (rotations == 2)
            {
                board.cnLB = RT; board.cnLT = RB;
                board.cnRB = LT; board.cnRT = LB;
                vectZero[0] = -sizeA; vectZero[1] = -sizeB;
            }
            else if (rotations == 3)
            {
                changeHV(LT);
                changeHV(RT);
                changeHV(LB);
                changeHV(RB);
                board.cnLB = RB; board.cnLT = LB;
                board.cnRB = RT; board.cnRT = LT;
                vectZero[0] = 0.0; vectZero[1] = -sizeA;
                board.setSizeA(sizeB);
                board.setSizeB(sizeA);
            }
            return vectZero;
        }
        /// <summary>
        /// Turns the contour about the origin, takes the low corner of its bound as the new base
        /// point, and returns it. Holes, millings and saw cuts that took the plain path, whose
        /// rotate call returned true, are then shifted by the negated low corner. Quarter-turn
        /// results were already placed from the saved sizes.
        /// </summary>
        private double[] rotateFigBoard(FigBoard board, double ang)
        {
            bool rh = rotateBoardHoles(board, ang);
            bool rfm = rotateFormMilling(board, ang);
            bool rss = rotateStraightSawcut(board, ang);
            double[] vectZero = new double[3];
            Tform tf = new Tform(); tf.rotate(vectZero, 0.0, 0.0, ang);
            Contour cont = board.getContour();
            cont.transform(tf);
            double[] v0, v1;
            v0 = new double[3]; v1 = new double[3];
            cont.getContourBound(v0, v1);
            cont.setBasePoint(v0);
            board.setContour(cont);
            // The same Tform is reset and reused as the shift by −v0.
            tf.identity(); tf.shift(-v0[0], -v0[1], -v0[2]);
            if (rh && board._holes != null)
            {
                for (int i = 0; i < board._holes.Length; ++i)
                    transformBoardHole(board._holes[i], tf);
            }
            if (rfm)
            {
                FormMilling fm = board.formMilling;
                while (fm != null)
                {
                    transformFormMilling(fm, tf);
                    fm = fm.Next;
                }
            }
            if (rss)
            {
                StraightSawcut ss = board.straightSawcut;
                while (ss != null)
                {
                    transformStraightSawcut(ss, tf);
                    ss = ss.Next;
                }
                ss = board.straightSawcut1;
                while (ss != null)
                {
                    transformStraightSawcut(ss, tf);
                    ss = ss.Next;
                }
            }
            return v0;
        }
        /// <summary>
        /// Only mirrored boards (botNorm false) with a texture angle other than NaN, 0 and
        /// TEXTURECROSS need this. The direction's cosine is mirrored about 0 and the angle
        /// recomputed, so the texture follows the mirrored outline. The array named sinCos holds
        /// the cosine first and the sine second.
        /// </summary>
        private void setRealTextureAngle()
        {
            if (_board.botNorm)
                return;
            double ang = _board.TextureAngle;
            if (double.IsNaN(ang))
                return;
            if (Math.Abs(ang - 0.0) < 1E-07 || Math.Abs(ang - BoardObject.TEXTURECROSS) < 1E-07)
                return;
            double[] sinCos = new double[2] { Math.Cos(ang), Math.Sin(ang) };
            sinCos[0] = PanelDrUtils.mirror(sinCos[0], 0.0);
            _board.TextureAngle = FurUtil.getAbsoluteAngle(sinCos[0], sinCos[1], 0.0, 0.0);
        }
        /// <summary>
        /// A hole matches when all bits of type are set in its HoleDirection. This runs from
        /// setHoleGroup after m_holes was filled.
        /// </summary>
        private bool haveTypeHole(int type)
        {
            if (m_holes.Length == 0) return false;
            for (int i = 0; i < m_holes.Length; ++i)
            {
                int holeCount = m_holes[i].getHoleCount();
                for (int j = 0; j < holeCount; ++j)
                {
                    Hole hole = m_holes[i].getHole(j);
                    if ((hole.HoleDirection & type) == type)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// With onlySimpleHole set, groups drawn by base point only are skipped. Returns null
        /// rather than an empty array when nothing matches, so later steps see null for an empty
        /// list.
        /// </summary>
        private Hole[] getTypeHoles(int mainType, bool onlySimpleHole)
        {
            if (m_holes == null) return null;
            List<Hole> ret = new List<Hole>();
            for (int i = 0; i < m_holes.Length; ++i)
            {
                if (!onlySimpleHole || !m_holes[i].OnlyBasePoint)
                {
                    int holeCount = m_holes[i].getHoleCount();
                    for (int j = 0; j < holeCount; ++j)
                    {
                        Hole hole = m_holes[i].getHole(j);
                        if ((hole.HoleDirection & mainType) == mainType)
                            ret.Add(hole);
                    }
                }
            }
            return (ret.Count == 0) ? null : ret.ToArray();
        }
        private Hole[] getFaceToBackHoles(bool onlySimpleHole)
        {
            return getTypeHoles(FurnitureConstants.HOLE_FROM_TO, onlySimpleHole);
        }
        private Hole[] getBackToFaceHoles(bool onlySimpleHole)
        {
            return getTypeHoles(FurnitureConstants.HOLE_FROM_FRONT, onlySimpleHole);
        }
        private Hole[] getEdgeHoles(bool onlySimpleHole)
        {
            return getTypeHoles(FurnitureConstants.HOLE_FROM_EDGE, onlySimpleHole);
        }
        /// <summary>
        /// Same test that setHoleGroup stores in m_haveFurHole.
        /// </summary>
        private bool haveDrawHoleGroup()
        {
            if (m_holes == null)
                return false;
            for (int i = 0; i < m_holes.Length; ++i)
            {
                if (m_holes[i].OnlyBasePoint)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the groups drawn by base point only, or null when there are none.
        /// </summary>
        private HoleGroup[] getDrawHoleGroup()
        {
            if (m_holes == null)
                return null;
            List<HoleGroup> ret = new List<HoleGroup>();
            for (int i = 0; i < m_holes.Length; ++i)
            {
                if (m_holes[i].OnlyBasePoint)
                    ret.Add(m_holes[i]);
            }
            return (ret.Count == 0) ? null : ret.ToArray();
        }
        /// <summary>
        /// getAllHoles returns the chain of equal holes headed by hole. The chain is sorted against
        /// the configured base corner and board size, relinked with setNext in the new order and
        /// ended with null, and the new head is returned. It is assumed to hold at least one
        /// element.
        /// </summary>
        private IHoleElem sortEqualsHoles(IHoleElem hole, HoleElemSorter sorter)
        {
            IHoleElem[] h = hole.getAllHoles();
            sorter.sort(h, PanelDrConst.CORNER, m_sizeA, m_sizeB);
            IHoleElem ret = h[0];
            for (int i = 1; i < h.Length; i++)
            {
                h[i - 1].setNext(h[i]);
            }
            h[h.Length - 1].setNext(null);
            return ret;
        }
        /// <summary>
        /// Numbers holes across lists in the order face, back, edge, then groups when DRAW_USERBND
        /// is set. With 3 face, 2 back and 1 edge entry, the indexes are 0–2, 3–4 and 5, and the
        /// first group gets 6; the legends print them from 1.
        /// </summary>
        private void setSimpleDrawingHoleIndexes()
        {
            int ind = 0;
            ind = setHoleIndex(m_draw_face_hole, ind);
            ind = setHoleIndex(m_draw_back_hole, ind);
            ind = setHoleIndex(m_draw_edge_hole, ind);
            if (PanelDrConst.DRAW_USERBND)
                setHoleIndex(_draw_hole_group, ind);
        }
        /// <summary>
        /// Returns the next free index, so a null or empty list passes startIndex through.
        /// </summary>
        private int setHoleIndex(IHoleElem[] hole, int startIndex)
        {
            if (hole == null || hole.Length == 0)
                return startIndex;
            for (int i = 0; i < hole.Length; ++i)
            {
                hole[i].setHoleIndex(startIndex + i, true);
            }
            return startIndex + hole.Length;
        }
        /// <summary>
        /// Compares every pair whose base points and direction vectors agree within epsilon and
        /// lets HoleMerge combine them. On success the merged hole takes slot i and slot j is
        /// cleared; on a null merge both stay. Later pairs compare against the bp and dir taken
        /// from slot i before merging. Cleared slots are dropped at the end, and the input array is
        /// written to along the way.
        /// </summary>
        private Hole[] mergeHoles(Hole[] hole)
        {
            if (hole == null) return hole;
            HoleMerge holeM = new HoleMerge();
            for (int i = 0; i < hole.Length; ++i)
            {
                if (hole[i] != null)
                {
                    double[] bp = hole[i].BasePoint;
                    double[] dir = hole[i].getHoleDirVector();
                    for (int j = i + 1; j < hole.Length; ++j)
                    {
                        if (hole[j] != null && Vectmatr.inEpsilon(bp, hole[j].BasePoint)
                            && Vectmatr.inEpsilon(dir, hole[j].getHoleDirVector()))
                        {
                            holeM.setFirstHole(hole[i]);
                            holeM.setSecondHole(hole[j]);
                            Hole merged = holeM.getMergedHole();
                            if (merged != null)
                            {
                                hole[i] = merged;
                                hole[j] = null;
                            }
                        }
                    }
                }
            }
            List<Hole> ret = new List<Hole>();
            for (int i = 0; i < hole.Length; ++i)
            {
                if (hole[i] != null)
                    ret.Add(hole[i]);
            }
            hole = ret.ToArray();
            return hole;
        }
        /// <summary>
        /// ArrayList.IndexOf uses Equals, so a hole equal to an earlier one is chained onto it with
        /// setLast instead of being listed again. The array is created with the runtime type of
        /// hole[0], so callers can cast it back to Hole[] or HoleGroup[]. The unique entries are
        /// sorted, then each chain is sorted with the same sorter. A non-null input must hold at
        /// least one element.
        /// </summary>
        private IHoleElem[] compareHoles(IHoleElem[] hole)
        {
            if (hole == null) return null;
            System.Collections.ArrayList ret = new System.Collections.ArrayList();
            for (int i = 0; i < hole.Length; ++i)
            {
                IHoleElem h = hole[i];
                int id = ret.IndexOf(h);
                if (id == -1)
                    ret.Add(h);
                else
                {
                    IHoleElem hPrev = (IHoleElem)ret[id];
                    hPrev.setLast(h);
                }
            }
            IHoleElem[] retArray = (IHoleElem[])ret.ToArray(hole[0].GetType());
            HoleElemSorter sorter = new HoleElemSorter();
            sorter.sort(retArray);
            for (int i = 0; i < retArray.Length; ++i)
                retArray[i] = sortEqualsHoles(retArray[i], sorter);
            return retArray;
        }
        /// <summary>
        /// Each list goes through the same steps: select by direction, merge coinciding holes,
        /// collapse equal ones into chains, and sort. m_holes is dropped at the end, so from here
        /// on the draw lists are the only hole data. When onlySimpleHole is false the group list is
        /// not rebuilt.
        /// </summary>
        private void compareAllHoles(bool onlySimpleHole)
        {
            m_draw_face_hole = getFaceToBackHoles(onlySimpleHole);
            m_draw_back_hole = getBackToFaceHoles(onlySimpleHole);
            m_draw_edge_hole = getEdgeHoles(onlySimpleHole);
            m_draw_face_hole = mergeHoles(m_draw_face_hole);
            m_draw_back_hole = mergeHoles(m_draw_back_hole);
            m_draw_edge_hole = mergeHoles(m_draw_edge_hole);
            m_draw_face_hole = (Hole[])compareHoles(m_draw_face_hole);
            m_draw_back_hole = (Hole[])compareHoles(m_draw_back_hole);
            m_draw_edge_hole = (Hole[])compareHoles(m_draw_edge_hole);
            if (onlySimpleHole)
            {
                _draw_hole_group = getDrawHoleGroup();
                _draw_hole_group = (HoleGroup[])compareHoles(_draw_hole_group);
            }
            m_holes = null;
        }
        /// <summary>
        /// Mirrors every element in place; null means there is nothing to mirror.
        /// </summary>
        private void changeHoleDir(IHoleElem[] hole, double sizeX, double sizeY, double t)
        {
            if (hole == null)
                return;
            for (int i = 0; i < hole.Length; ++i)
            {
                hole[i].mirrorHole(sizeX, sizeY, t);
            }
        }
        /// <summary>
        /// Works on a copy, so the back-view mirror and the scaling leave m_boardCont alone. The
        /// scale is about the origin and is skipped when it is within 1e-7 of 1.
        /// </summary>
        private Contour getDrawContour(double scale, bool backView)
        {

            Contour ret = new Contour(m_boardCont);
            if (backView) 
                ret.mirrorX(new double[] { m_sizeA / 2, m_sizeB / 2, 0.0 });
            if (Math.Abs(scale - 1.0) > 1E-07) 
            {
                double[] midCenter = new double[3];
                ret.scale(midCenter, scale);
            }
            return ret;

        }
        /// <summary>
        /// Each hole creates its own entities; a null result adds nothing.
        /// </summary>
        private void drawHoles(bCADEditor ctxt, double[] bp, double scale, double sizeX, double sizeY, bool mainView, IHoleElem[] hole, OneTypeHole holeDr, List<int> ms)
        {
            if (hole == null) return;
            for (int i = 0; i < hole.Length; ++i)
            {
                int[] curDr = hole[i].createDrawing(ctxt, bp, scale, sizeX, sizeY, mainView, holeDr);
                if (curDr != null)
                    ms.AddRange(curDr);
            }
        }
        /// <summary>
        /// The main view shows the FaceDirHoles and EdgeDirHoles lists.
        /// </summary>
        private void drawMainViewHoles(bCADEditor ctxt, double[] bp, double scale, bool mainView, OneTypeHole oth, List<int> ms)
        {
            drawHoles(ctxt, bp, scale, m_sizeA, m_sizeB, mainView, FaceDirHoles, oth, ms);
            drawHoles(ctxt, bp, scale, m_sizeA, m_sizeB, mainView, EdgeDirHoles, oth, ms);
        }
        /// <summary>
        /// The back view shows BackDirHoles and HoleGroups, with the view flag passed in inverted.
        /// </summary>
        private void drawBackViewHoles(bCADEditor ctxt, double[] bp, double scale, bool backView, OneTypeHole oth, List<int> ms)
        {
            drawHoles(ctxt, bp, scale, m_sizeA, m_sizeB, !backView, BackDirHoles, oth, ms);
            drawHoles(ctxt, bp, scale, m_sizeA, m_sizeB, !backView, HoleGroups, oth, ms);
        }
        /// <summary>
        /// Draws each milling whose BoardSide equals sideConst. Its outer and inner outlines become
        /// polylines in the main colour, solid when properSide is set and dashed otherwise, and its
        /// path becomes a centre line in the edge colour. The vertex arrays are copies, so
        /// mirroring and scaling do not touch the milling, and mirroring comes before scaling
        /// because it uses the unscaled m_sizeA. The external and internal vertices are built on
        /// demand for the head of the chain.
        /// </summary>
        private void drawFormMilling(bCADEditor ctxt, double[] bp, double scale, int sideConst, bool properSide, bool mirror, List<int> ms)
        {
            FormMilling fm = _board.formMilling;
            if (fm != null && !fm.isExtIntVerticesCreated())
                fm.createExtIntVert(m_sizeA, m_sizeB);
            Contour cont;
            double[] vertZero = new double[] { m_sizeA / 2, m_sizeB / 2, 0.0 };
            double[] midCenter = new double[3];
            double[] ext, inr;
            while (fm != null)
            {
                if (fm.BoardSide == sideConst)
                {
                    ext = Vectmatr.arrayCopy(fm.ExtenalVertices);
                    inr = Vectmatr.arrayCopy(fm.InternalVertices);
                    cont = fm.getFormMillingPathInBoard(m_sizeA, m_sizeB);
                    bCAD4.bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
                    if (mirror)
                    {
                        cont.mirrorX(vertZero);
                        _board.mirrorVert(ext, m_sizeA);
                        _board.mirrorVert(inr, m_sizeA);
                    }
                    if (properSide)
                    {
                        bCAD4.bCAD.setLineWidth(PanelDrConst.SOLID_LINE_WIDTH);
                        bCAD4.bCAD.setLinePattern(PanelDrConst.SOLID);
                    }
                    else
                    {
                        bCAD4.bCAD.setLineWidth(PanelDrConst.AUXILIARY_LINE_WIDTH);
                        bCAD4.bCAD.setLinePattern(PanelDrConst.DASHED);
                        bCAD4.bCAD.setLineScale(PanelDrConst.DASHED_SCALE);
                    }
                    FurUtil.scaleVert(ext, scale, scale, 0.0);
                    FurUtil.scaleVert(inr, scale, scale, 0.0);
                    FurUtil.shiftVert(ext, bp[0], bp[1], bp[2]);
                    FurUtil.shiftVert(inr, bp[0], bp[1], bp[2]);
                    ms.Add(bCAD4.bCAD.createPLine(ext));
                    ms.Add(bCAD4.bCAD.createPLine(inr));

                    
                    bCAD4.bCAD.setLineWidth(PanelDrConst.AUXILIARY_LINE_WIDTH);
                    bCAD4.bCAD.setLinePattern(PanelDrConst.CENTER);
                    bCAD4.bCAD.setLineScale(PanelDrConst.CENTER_SCALE);
                    bCAD4.bCAD.setColor(PanelDrConst.EDGE_DRAW_COLOR);
                    cont.scale(midCenter, scale);
                    ms.AddRange(cont.draw((bCAD4.bCAD)ctxt, bp));
                }
                fm = fm.Next;
            }
        }
        /// <summary>
        /// Front-side millings; mirror is frontSide XOR botNorm, for example true for the front
        /// view of a board with botNorm false.
        /// </summary>
        private void drawFrontFormMilling(bCADEditor ctxt, double[] bp, double scale, bool frontSide, List<int> ms)
        {
            drawFormMilling(ctxt, bp, scale, FinalFurConst.VIEW_UP, frontSide, frontSide ^ _board.botNorm, ms);
        }
        /// <summary>
        /// Back-side millings; mirror is backSide XOR !botNorm, so in the back view of a board with
        /// botNorm false it is false.
        /// </summary>
        private void drawBackFormMilling(bCADEditor ctxt, double[] bp, double scale, bool backSide, List<int> ms)
        {
            drawFormMilling(ctxt, bp, scale, FinalFurConst.VIEW_DOWN, backSide, backSide ^ !_board.botNorm, ms);
        }
        /// <summary>
        /// Mirrors, scales and moves each polyline in place before creating it, so the given arrays
        /// end up changed.
        /// </summary>
        private void drawLines(bCADEditor ctxt, double[][] lines, double[] bp, bool mirror, double scale, List<int> ms)
        {
            if (lines == null) return;
            for (int i = 0; i < lines.Length; ++i)
            {
                if (mirror)
                    _board.mirrorVert(lines[i], m_sizeA);
                FurUtil.scaleVert(lines[i], scale, scale, 0.0);
                FurUtil.shiftVert(lines[i], bp[0], bp[1], bp[2]);
                ms.Add(bCAD4.bCAD.createPLine(lines[i]));
            }
        }
        /// <summary>
        /// For each cut on sideConst, getLinesInBoardCoordSystem fills three line sets against the
        /// board shape. The active and passive lines are drawn in the main colour, solid or dashed
        /// by properSide, and the lines in boardOut as centre lines in the edge colour. The board
        /// shape is computed once, and the three ref arrays are reused from cut to cut.
        /// </summary>
        private void drawStraightSawcut(bCADEditor ctxt, double[] bp, double scale, int sideConst, bool properSide, bool mirror, List<int> ms)
        {
            StraightSawcut ss0 = _board.straightSawcut;
            StraightSawcut ss1 = _board.straightSawcut1;
            if (ss0 == null && ss1 == null)
                return;
            double[][] boardOut = null;
            double[][] ssActive = null;
            double[][] ssPassiv = null;
            double[][] bshp = getBoardShape();
            while (ss0 != null)
            {
                if (ss0.BoardSide == sideConst)
                {
                    ss0.getLinesInBoardCoordSystem(bshp, ref boardOut, ref ssActive, ref ssPassiv);
                    bCAD4.bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
                    if (properSide)
                    {
                        bCAD4.bCAD.setLineWidth(PanelDrConst.SOLID_LINE_WIDTH);
                        bCAD4.bCAD.setLinePattern(PanelDrConst.SOLID);
                    }
                    else
                    {
                        bCAD4.bCAD.setLineWidth(PanelDrConst.AUXILIARY_LINE_WIDTH);
                        bCAD4.bCAD.setLinePattern(PanelDrConst.DASHED);
                        bCAD4.bCAD.setLineScale(PanelDrConst.DASHED_SCALE);
                    }
                    drawLines(ctxt, ssActive, bp, mirror, scale, ms);
                    drawLines(ctxt, ssPassiv, bp, mirror, scale, ms);
                    bCAD4.bCAD.setLineWidth(PanelDrConst.AUXILIARY_LINE_WIDTH);
                    bCAD4.bCAD.setLinePattern(PanelDrConst.CENTER);
                    bCAD4.bCAD.setLineScale(PanelDrConst.CENTER_SCALE);
                    bCAD4.bCAD.setColor(PanelDrConst.EDGE_DRAW_COLOR);
                    drawLines(ctxt, boardOut, bp, mirror, scale, ms);
                }
                ss0 = ss0.Next;
            }
            // The second saw-cut chain gets the same treatment.
            while (ss1 != null)
            {
                if (ss1.BoardSide == sideConst)
                {
                    ss1.getLinesInBoardCoordSystem(bshp, ref boardOut, ref ssActive, ref ssPassiv);
                    bCAD4.bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
                    if (properSide)
                    {
                        bCAD4.bCAD.setLineWidth(PanelDrConst.SOLID_LINE_WIDTH);
                        bCAD4.bCAD.setLinePattern(PanelDrConst.SOLID);
                    }
                    else
                    {
                        bCAD4.bCAD.setLineWidth(PanelDrConst.AUXILIARY_LINE_WIDTH);
                        bCAD4.bCAD.setLinePattern(PanelDrConst.DASHED);
                        bCAD4.bCAD.setLineScale(PanelDrConst.DASHED_SCALE);
                    }
                    drawLines(ctxt, ssActive, bp, mirror, scale, ms);
                    drawLines(ctxt, ssPassiv, bp, mirror, scale, ms);
                    bCAD4.bCAD.setLineWidth(PanelDrConst.AUXILIARY_LINE_WIDTH);
                    bCAD4.bCAD.setLinePattern(PanelDrConst.CENTER);
                    bCAD4.bCAD.setLineScale(PanelDrConst.CENTER_SCALE);
                    bCAD4.bCAD.setColor(PanelDrConst.EDGE_DRAW_COLOR);
                    drawLines(ctxt, boardOut, bp, mirror, scale, ms);
                }
                ss1 = ss1.Next;
            }
        }
        /// <summary>
        /// Zero when the cut has no geometric form or no snap point; otherwise half the perimeter
        /// of the form's start-to-end contour, for example 4 for a perimeter of 8.
        /// drawStraightSawcutDim uses it to move the measured position.
        /// </summary>
        private double getPosDelta(StraightSawcut ss)
        {
            if (ss.GeomForm == null || ss.SnapPoint == snapPointType.CONST_SPNONE)
                return 0.0;
            double geomLen = ss.GeomForm.getStartEndPointContour().getPerimeter();
            return geomLen / 2;
        }
        /// <summary>
        /// Adds position dimensions for straight saw cuts on sideConst when ADD_SAWCUT_SIZE is set.
        /// Gaps of zero in fdp are first filled by newGapH and newGapV, and each dimension then
        /// pushes its gap out by half of face_b_delta, so successive ones stack outward. Cuts in
        /// the second chain also get dimensions for where they end inside the board.
        /// </summary>
        private void drawStraightSawcutDim(bCADEditor ctxt, double[] bp, double scale, int sideConst, bool properSide, int baseCorner, FormatDrawingParam fdp, bool mirror, DimensionParam dimP, List<int> ms)
        {
            if (!PanelDrConst.ADD_SAWCUT_SIZE)
                return;
            StraightSawcut ss0 = _board.straightSawcut;
            StraightSawcut ss1 = _board.straightSawcut1;
            if (ss0 == null && ss1 == null)
                return;
            double[][] bpShape = getBoardShape();
            DimensionDraw dd = new DimensionDraw(dimP);
            // A zero board_outH means no gap was reserved yet; the computed one gets
            // MIN_DIM_OUT_H_T added on top.
            double gapH = fdp.board_outH;
            if (gapH == 0)
            {
                newGapH(fdp, dimP, ref gapH);
                gapH += PanelDrConst.MIN_DIM_OUT_H_T;
            }
            double gapV = fdp.board_outV;
            if (gapV == 0)
                newGapV(fdp, dimP, ref gapV);
            while (ss0 != null)
            {
                if (ss0.BoardSide == sideConst)
                {
                    double[] ssBp = new double[3];
                    double[] ssEp = new double[3];
                    ss0.getEndsInBoardCoordSystem(bpShape, ssBp, ssEp);
                    if (PanelDrConst.USE_STEP) dimP.tolUp = "*";
                    double[] p0 = new double[3], p1 = new double[3], ptext = new double[3];
                    double[] base_p = ss0.getBasePoint();
                    double[] dir_p = ss0.getDirrection();
                    // A direction with a Y component means the cut runs along B, so its position
                    // is measured along A with a horizontal dimension; otherwise it is measured
                    // along B with a vertical one.
                    bool lenghtSize = dir_p[1] != 0;
                     
                    Vectmatr.vectCopy(p0, bp);
                    Vectmatr.vectCopy(p1, bp);
                    double dimDelat = getPosDelta(ss0);
                    if (lenghtSize)
                    {
                        // The position is measured from the nearer side. On a 600 wide board, a
                        // cut at X 450 is over the middle, gives 150, and the dimension starts at
                        // the right edge.
                        if (mirror) base_p[0] = m_sizeA - base_p[0];
                        double ssSize = base_p[0];
                        bool overMid = ssSize > m_sizeA / 2;
                        if (overMid)
                        {
                            ssSize = m_sizeA - base_p[0];
                            p0[0] += m_sizeA * scale;
                        }
                        // For snapped cuts the measured size changes by half the form length: with
                        // position 100 and delta 4, SPLEFTRIGHT gives 104 and SPRIGHTLEFT gives
                        // 96. The point shifts the other way for cuts measured from the far side.
                        if (ss0.SnapPoint == snapPointType.CONST_SPLEFTRIGHT)
                        {
                            base_p[0] += overMid ? -dimDelat : dimDelat;
                            ssSize += dimDelat;
                        }
                        else if (ss0.SnapPoint == snapPointType.CONST_SPRIGHTLEFT)
                        {
                            base_p[0] += overMid ? dimDelat : -dimDelat;
                            ssSize -= dimDelat;
                        }
                        dimP.mainDim = DimensionDraw.getDimText(ssSize, dd.DimParam.dimPrec);
                        // Bottom base corners put the dimension below the board; top ones put it
                        // above, with its line raised to the top edge.
                        if (baseCorner == FinalFurConst.CORNER_LEFTBOT ||
                            baseCorner == FinalFurConst.CORNER_RIGHTBOT)
                        {
                            p1[0] += base_p[0] * scale;
                            ptext[1] = bp[1] - gapH;
                        }
                        else
                        {
                            p0[1] += m_sizeB * scale;
                            p1[0] += base_p[0] * scale;
                            p1[1] += m_sizeB * scale;
                            ptext[1] = bp[1] + m_sizeB * scale + gapH;
                        }
                        ptext[0] = (p0[0] + p1[0]) / 2;
                        ptext[2] = bp[2];
                        gapH += fdp.face_b_delta / 2;
                        int handle = dd.newDim(p0, p1, ptext, 
                                               LineOrientation.HORIZ);
                        ms.Add(handle);
                    }
                    else
                    {
                        // The crosswise case follows the same logic along B, without the mirror
                        // step, since mirroring only flips X.
                        double ssSize = base_p[1];
                        bool overMid = ssSize > m_sizeB / 2;
                        if (overMid)
                        {
                            ssSize = m_sizeB - base_p[1];
                            p0[1] += m_sizeB * scale;
                        }
                        if (ss0.SnapPoint == snapPointType.CONST_SPLEFTRIGHT)
                        {
                            base_p[1] += overMid ? -dimDelat : dimDelat;
                            ssSize += dimDelat;
                        }
                        else if (ss0.SnapPoint == snapPointType.CONST_SPRIGHTLEFT)
                        {
                            base_p[1] += overMid ? dimDelat : -dimDelat;
                            ssSize -= dimDelat;
                        }
                        dimP.mainDim = DimensionDraw.getDimText(ssSize, dd.DimParam.dimPrec);
                        // Left base corners put the dimension left of the board; right ones put it
                        // on the right edge.
                        if (baseCorner == FinalFurConst.CORNER_LEFTBOT ||
                            baseCorner == FinalFurConst.CORNER_LEFTTOP)
                        {
                            p1[1] += base_p[1] * scale;
                            ptext[0] = bp[0] - gapV;
                        }
                        else
                        {
                            p0[0] += m_sizeA * scale;
                            p1[0] += m_sizeA * scale;
                            p1[1] += base_p[1] * scale;
                            ptext[0] = bp[0] + m_sizeA * scale + gapV;
                        }
                        ptext[1] = (p0[1] + p1[1]) / 2;
                        ptext[2] = bp[2];
                        gapV += fdp.face_b_delta / 2;
                        int handle = dd.newDim(p0, p1, ptext,
                                               LineOrientation.VERT);
                        ms.Add(handle);
                    }
                }
                ss0 = ss0.Next;
            }
            // The second chain repeats the position dimensions and then adds end dimensions.
            while (ss1 != null)
            {
                if (ss1.BoardSide == sideConst)
                {
                    double[] ssBp = new double[3];
                    double[] ssEp = new double[3];
                    ss1.getEndsInBoardCoordSystem(bpShape, ssBp, ssEp);
                    if (PanelDrConst.USE_STEP) dimP.tolUp = "*";
                    // save keeps the base point, since p0 and p1 are rewritten between the
                    // dimensions below.
                    double[] p0 = new double[3], p1 = new double[3], ptext = new double[3], save = new double[3];
                    double[] base_p = ss1.getBasePoint();
                    double[] dir_p = ss1.getDirrection();
                    bool lenghtSize = dir_p[1] != 0;
                    
                    Vectmatr.vectCopy(p0, bp);
                    Vectmatr.vectCopy(p1, bp);
                    Vectmatr.vectCopy(save, bp);
                    double dimDelat = getPosDelta(ss1);
                    if (lenghtSize)
                    {
                        if (mirror) base_p[0] = m_sizeA - base_p[0];
                        double ssSize = base_p[0];
                        bool overMid = ssSize > m_sizeA / 2;
                        if (overMid)
                        {
                            ssSize = m_sizeA - base_p[0];
                            p0[0] += m_sizeA * scale;
                        }
                        if (ss1.SnapPoint == snapPointType.CONST_SPLEFTRIGHT)
                        {
                            base_p[0] += overMid ? -dimDelat : dimDelat;
                            ssSize += dimDelat;
                        }
                        else if (ss1.SnapPoint == snapPointType.CONST_SPRIGHTLEFT)
                        {
                            base_p[0] += overMid ? dimDelat : -dimDelat;
                            ssSize -= dimDelat;
                        }
                        dimP.mainDim = DimensionDraw.getDimText(ssSize, dd.DimParam.dimPrec);
                        if (baseCorner == FinalFurConst.CORNER_LEFTBOT ||
                            baseCorner == FinalFurConst.CORNER_RIGHTBOT)
                        {
                            p1[0] += base_p[0] * scale;
                            ptext[1] = bp[1] - gapH;
                        }
                        else
                        {
                            p0[1] += m_sizeB * scale;
                            p1[0] += base_p[0] * scale;
                            p1[1] += m_sizeB * scale;
                            ptext[1] = bp[1] + m_sizeB * scale + gapH;
                        }
                        ptext[0] = (p0[0] + p1[0]) / 2;
                        ptext[2] = bp[2];
                        gapH += fdp.face_b_delta / 2;
                        int handle = dd.newDim(p0, p1, ptext,
                                               LineOrientation.HORIZ);
                        ms.Add(handle);
                    }
                    else
                    {
                        double ssSize = base_p[1];
                        bool overMid = ssSize > m_sizeB / 2;
                        if (overMid)
                        {
                            ssSize = m_sizeB - base_p[1];
                            p0[1] += m_sizeB * scale;
                        }
                        if (ss1.SnapPoint == snapPointType.CONST_SPLEFTRIGHT)
                        {
                            base_p[1] += overMid ? -dimDelat : dimDelat;
                            ssSize += dimDelat;
                        }
                        else if (ss1.SnapPoint == snapPointType.CONST_SPRIGHTLEFT)
                        {
                            base_p[1] += overMid ? dimDelat : -dimDelat;
                            ssSize -= dimDelat;
                        }
                        dimP.mainDim = DimensionDraw.getDimText(ssSize, dd.DimParam.dimPrec);
                        if (baseCorner == FinalFurConst.CORNER_LEFTBOT ||
                            baseCorner == FinalFurConst.CORNER_LEFTTOP)
                        {
                            p1[1] += base_p[1] * scale;
                            ptext[0] = bp[0] - gapV;
                        }
                        else
                        {
                            p0[0] += m_sizeA * scale;
                            p1[0] += m_sizeA * scale;
                            p1[1] += base_p[1] * scale;
                            ptext[0] = bp[0] + m_sizeA * scale + gapV;
                        }
                        ptext[1] = (p0[1] + p1[1]) / 2;
                        ptext[2] = bp[2];
                        gapV += fdp.face_b_delta / 2;
                        int handle = dd.newDim(p0, p1, ptext,
                                               LineOrientation.VERT);
                        ms.Add(handle);
                    }

                    double[][] boardOut = null, ssActive = null, ssPassiv = null;
                    ss1.getLinesInBoardCoordSystem(bpShape, ref boardOut, ref ssActive, ref ssPassiv);
                    // A saw cut that yields no lines in the board gets no end dimensions.
                    if (ssActive == null)
                    {
                        ss1 = ss1.Next;
                        continue;
                    }

                    // lastPoint indexes the final line of the active set.
                    int lastPoint = ssActive.Length - 1;
                    double[] endP = new double[3];
                    if (lenghtSize)
                    {
                        // For a lengthwise cut, good means its active lines start in the left
                        // half; the passive lines are then used, otherwise the active ones.
                        // Mirroring flips both points and good. Two vertical dimensions follow:
                        // one from the end point up to the top edge, B minus its Y, and one from
                        // the start point down to the bottom edge, its Y. Their text goes left of
                        // the board when good and right of it otherwise.
                        bool good = ssActive[0][0] < m_sizeA / 2;
                        if (good)
                        {
                            Vectmatr.vectCopy(base_p, ssPassiv[0], 0, 0, 3);
                            Vectmatr.vectCopy(endP, ssPassiv[lastPoint], 0, 3, 3);
                        }
                        else
                        {
                            Vectmatr.vectCopy(base_p, ssActive[0], 0, 0, 3);
                            Vectmatr.vectCopy(endP, ssActive[lastPoint], 0, 3, 3);
                        }
                        if (mirror)
                        {
                            base_p[0] = m_sizeA - base_p[0];
                            endP[0] = m_sizeA - endP[0];
                            good = !good;
                        }

                        // Example: with B 400 and the end point at Y 320, the upper dimension
                        // reads 80.
                        double ssSize = m_sizeB - endP[1];
                        p0[0] = save[0] + endP[0] * scale; p1[0] = save[0] + endP[0] * scale;
                        p0[1] = save[1] + endP[1] * scale; p1[1] = save[1] + m_sizeB * scale;
                        if (good)
                            ptext[0] = save[0] - gapH / 2;
                        else
                            ptext[0] = save[0] + m_sizeA * scale + gapH;

                        ptext[1] = (p0[1] + p1[1]) / 2;
                        ptext[2] = (p0[2] + p1[2]) / 2;
                        dimP.mainDim = DimensionDraw.getDimText(ssSize, dd.DimParam.dimPrec);
                        int handle = dd.newDim(p0, p1, ptext,
                                               LineOrientation.VERT);
                        ms.Add(handle);

                        ssSize = base_p[1];
                        p0[0] = save[0] + base_p[0] * scale; p1[0] = save[0] + base_p[0] * scale;
                        p0[1] = save[1] + base_p[1] * scale; p1[1] = save[1];
                        ptext[1] = (p0[1] + p1[1]) / 2;
                        ptext[2] = (p0[2] + p1[2]) / 2;
                        dimP.mainDim = DimensionDraw.getDimText(ssSize, dd.DimParam.dimPrec);
                        handle = dd.newDim(p0, p1, ptext,
                                               LineOrientation.VERT);
                        ms.Add(handle);
                    }
                    else
                    {
                        // For a crosswise cut, good means the active lines start in the lower half
                        // and are then used; otherwise the passive ones are. Two horizontal
                        // dimensions split the board width at the cut: the left part up to the
                        // start point's X, or the end point's when mirrored, and the right part A
                        // minus the other X. The text goes below the board when good and above it
                        // otherwise.
                        bool good = ssActive[0][1] < m_sizeB / 2;
                        if (good) //нижняя половина
                        {
                            Vectmatr.vectCopy(base_p, ssActive[0], 0, 0, 3);
                            Vectmatr.vectCopy(endP, ssActive[lastPoint], 0, 3, 3);
                        }
                        else 
                        {
                            Vectmatr.vectCopy(base_p, ssPassiv[0], 0, 0, 3);
                            Vectmatr.vectCopy(endP, ssPassiv[lastPoint], 0, 3, 3);
                        }
                        if (mirror)
                        {
                            base_p[0] = m_sizeA - base_p[0];
                            endP[0] = m_sizeA - endP[0];
                        }

                        double ssSize = mirror ? endP[0] : base_p[0];
                        p0[0] = save[0]; p1[0] = save[0] + (mirror ? endP[0] * scale : base_p[0]*scale);
                        p0[1] = save[1] + base_p[1] * scale; p1[1] = save[1] + endP[1] * scale;
                        ptext[0] = (p0[0] + p1[0]) / 2;
                        ptext[2] = (p0[2] + p1[2]) / 2;
                        if (good)
                            ptext[1] = save[1] - gapH / 2;
                        else
                            ptext[1] = save[1] + m_sizeB * scale + gapH / 2;

                        dimP.mainDim = DimensionDraw.getDimText(ssSize, dd.DimParam.dimPrec);
                        int handle = dd.newDim(p0, p1, ptext,
                                               LineOrientation.HORIZ);
                        ms.Add(handle);

                        // Example: with A 600, start X 200, end X 220 and no mirror, the left part
                        // reads 200 and the right part 600 − 220 = 380.
                        ssSize = mirror ? m_sizeA - base_p[0] : m_sizeA - endP[0];
                        p0[0] = save[0] + (mirror ? base_p[0] * scale : endP[0] * scale);
                        p1[0] = save[0] + m_sizeA * scale;
                        p0[1] = save[1] + base_p[1] * scale;
                        p1[1] = save[1] + endP[1] * scale;
                        ptext[0] = (p0[0] + p1[0]) / 2;
                        ptext[2] = (p0[2] + p1[2]) / 2;
                        dimP.mainDim = DimensionDraw.getDimText(ssSize, dd.DimParam.dimPrec);
                        handle = dd.newDim(p0, p1, ptext,
                                               LineOrientation.HORIZ);
                        ms.Add(handle);
                    }

                }
                ss1 = ss1.Next;
            }

        }
        /// <summary>
        /// Reserves room for board-level dimensions on the sides away from PanelDrConst.CORNER:
        /// bottom corners put the horizontal gap on top, and left corners put the vertical gap on
        /// the right. board_outH or board_outV becomes that side's current offset plus the minimum,
        /// and the offset then advances past it by half a dimension height. With edge contours off,
        /// face_t_delta 10, minimum M and dim_h 3.5, board_outH becomes 10 + M and face_t_delta
        /// becomes 11.75 + M.
        /// </summary>
        private void newGaps(FormatDrawingParam fdp, DimensionParam dimP, ref double outH, ref double outV)
        {
            bool change = (PanelDrConst.CORNER == FinalFurConst.CORNER_LEFTBOT ||
                           PanelDrConst.CORNER == FinalFurConst.CORNER_LEFTTOP);
            bool goodH = (PanelDrConst.CORNER == FinalFurConst.CORNER_LEFTBOT ||
                          PanelDrConst.CORNER == FinalFurConst.CORNER_RIGHTBOT);
            double edgeDimH = 0;
            // With edge contours drawn, another half dimension height is kept clear.
            if (PanelDrConst.DRAW_EDGE_CONTOUR)
                edgeDimH += dimP.dim_h / 2;
            if (goodH)
            {
                fdp.board_outH = fdp.face_t_delta + PanelDrConst.MIN_DIM_OUT_H_T + edgeDimH;
                fdp.face_t_delta = fdp.board_outH + dimP.dim_h / 2;
            }
            else
            {
                fdp.board_outH = fdp.face_b_delta + PanelDrConst.MIN_DIM_OUT_H_B + edgeDimH;
                fdp.face_b_delta = fdp.board_outH + dimP.dim_h / 2;
            }
            if (change)
            {
                fdp.board_outV = fdp.face_r_delta + PanelDrConst.MIN_DIM_OUT_V_R;
                fdp.face_r_delta = fdp.board_outV + dimP.dim_h / 2;
            }
            else
            {
                fdp.board_outV = fdp.face_l_delta + PanelDrConst.MIN_DIM_OUT_V_L;
                fdp.face_l_delta = fdp.board_outV + dimP.dim_h / 2;
            }
            outH = fdp.board_outH;
            outV = fdp.board_outV;
        }
        /// <summary>
        /// Like the horizontal half of newGaps, but without the edge allowance and advancing the
        /// offset by a full dimension height.
        /// </summary>
        private void newGapH(FormatDrawingParam fdp, DimensionParam dimP, ref double outH)
        {
            bool goodH = (PanelDrConst.CORNER == FinalFurConst.CORNER_LEFTBOT ||
                          PanelDrConst.CORNER == FinalFurConst.CORNER_RIGHTBOT);
            if (goodH)
            {
                fdp.board_outH = fdp.face_t_delta + PanelDrConst.MIN_DIM_OUT_H_T;
                fdp.face_t_delta = fdp.board_outH + dimP.dim_h;
            }
            else
            {
                fdp.board_outH = fdp.face_b_delta + PanelDrConst.MIN_DIM_OUT_H_B;
                fdp.face_b_delta = fdp.board_outH + dimP.dim_h;
            }
            outH = fdp.board_outH;

        }
        /// <summary>
        /// Vertical counterpart: left base corners use the right offset, others the left one.
        /// </summary>
        private void newGapV(FormatDrawingParam fdp, DimensionParam dimP, ref double outV)
        {
            bool change = (PanelDrConst.CORNER == FinalFurConst.CORNER_LEFTBOT ||
                           PanelDrConst.CORNER == FinalFurConst.CORNER_LEFTTOP);
            if (change)
            {
                fdp.board_outV = fdp.face_r_delta + PanelDrConst.MIN_DIM_OUT_V_R;
                fdp.face_r_delta = fdp.board_outV + dimP.dim_h;
            }
            else
            {
                fdp.board_outV = fdp.face_l_delta + PanelDrConst.MIN_DIM_OUT_V_L;
                fdp.face_l_delta = fdp.board_outV + dimP.dim_h;
            }
            outV = fdp.board_outV;

        }

        /// <summary>
        /// frontSide selects solid or dashed lines, while frontSide XOR botNorm goes in as the
        /// mirror flag for both the lines and their dimensions.
        /// </summary>
        private void drawFrontStraightSawcut(bCADEditor ctxt, FormatDrawingParam fdp, double[] bp, double scale, bool frontSide, DimensionParam dimP, List<int> ms)
        {
            bool properSide = frontSide ^ _board.botNorm;
            drawStraightSawcut(ctxt, bp, scale, FinalFurConst.VIEW_UP, frontSide, properSide, ms);
            drawStraightSawcutDim(ctxt, bp, scale, FinalFurConst.VIEW_UP, frontSide, PanelDrConst.CORNER, fdp, properSide, dimP, ms);
        }
        /// <summary>
        /// newGaps fills board_outH and board_outV in fdp first and overwrites the two 15.0 values.
        /// With both gaps set, drawStraightSawcutDim uses them as they are.
        /// </summary>
        private void drawBackStraightSawcut(bCADEditor ctxt, FormatDrawingParam fdp, double[] bp, double scale, bool backSide, DimensionParam dimP, List<int> ms)
        {
            bool properSide = backSide ^ !_board.botNorm;
            drawStraightSawcut(ctxt, bp, scale, FinalFurConst.VIEW_DOWN, backSide, properSide, ms);
            double fullImageWidth = 15.0, fullImageHeight = 15.0;
            newGaps(fdp, dimP, ref fullImageWidth, ref fullImageHeight);
            drawStraightSawcutDim(ctxt, bp, scale, FinalFurConst.VIEW_DOWN, backSide, PanelDrConst.CORNER, fdp, properSide, dimP, ms);
        }

        /// <summary>
        /// Builds the four vertices left, top, right and bottom of the point, each keyPointSize
        /// away and at the point's Z, and creates one polyline from them.
        /// </summary>
        private int KeyPoint(double[] keyPoint)
        {
            double[] hpLine = new double[12];
            hpLine[0] = keyPoint[0] - keyPointSize;
            hpLine[1] = keyPoint[1] + 0;
            hpLine[3] = keyPoint[0] + 0;
            hpLine[4] = keyPoint[1] + keyPointSize;
            hpLine[6] = keyPoint[0] + keyPointSize;
            hpLine[7] = keyPoint[1] + 0;
            hpLine[9] = keyPoint[0] + 0;
            hpLine[10] = keyPoint[1] - keyPointSize;
            hpLine[2] = hpLine[5] = hpLine[8] = hpLine[11] = keyPoint[2];
            return bCAD4.bCAD.createPLine(hpLine, 2, 3);

        }

        /// <summary>
        /// Draws the front view in this order: outline, optional key mark at the contour's start
        /// point, solid front millings and saw cuts, face and edge holes, then edges and an
        /// optional texture sign. With onlyMain, the back-side features are added dashed on the
        /// same view. One FormatDrawingParam is shared by both saw-cut calls, so their dimension
        /// gaps accumulate. Returns the handles in creation order.
        /// </summary>
        protected internal virtual List<int> createMainDrawing(bCADEditor ctxt, double[] bp, double scale, bool onlyMain, OneTypeHole oth, DimensionParam dimP)
        {
            bCAD4.bCAD.setLinePattern(PanelDrConst.SOLID);
            bCAD4.bCAD.setLineWidth(PanelDrConst.SOLID_LINE_WIDTH);
            List<int> ms = new List<int>();
            // The contour is already scaled, so the key mark point only needs bp added.
            Contour cont = getDrawContour(scale, false);

            if (PanelDrConst.ADD_KEY_SIGN)
            {
                double[] tmp = cont.MainContour.BeginPoint;
                tmp = Vectmatr.Vsum(tmp, bp);
                int SignKey = KeyPoint(tmp);
                ms.Add(SignKey);
            }

            ms.AddRange(cont.draw((bCAD4.bCAD)ctxt, bp));
            FormatDrawingParam fdp = new FormatDrawingParam();
            drawFrontFormMilling(ctxt, bp, scale, true, ms);
            drawFrontStraightSawcut(ctxt, fdp, bp, scale, true, dimP, ms);
            drawMainViewHoles(ctxt, bp, scale, true, oth, ms);
            if (onlyMain)
            {
                drawBackFormMilling(ctxt, bp, scale, false, ms);
                drawBackStraightSawcut(ctxt, fdp, bp, scale, false, dimP, ms);
                drawBackViewHoles(ctxt, bp, scale, false, oth, ms);
                createEdgeDrawing(ctxt, bp, scale, true, true, true, dimP, ms);
            }
            else
                createEdgeDrawing(ctxt, bp, scale, true, false, true, dimP, ms);
            if (PanelDrConst.ADD_TEXTURE_SIGN)
            {
                int workPoint = createTextureSign(ctxt, bp, scale, true);
                if (workPoint != -1)
                    ms.Add(workPoint);
            }
            return ms;
        }
        /// <summary>
        /// Back-view counterpart of createMainDrawing: the contour is mirrored and the roles of
        /// front and back features are swapped.
        /// </summary>
        protected internal virtual List<int> createBackDrawing(bCADEditor ctxt, double[] bp, double scale, bool onlyBack, OneTypeHole oth, DimensionParam dimP)
        {
            bCAD4.bCAD.setLinePattern(PanelDrConst.SOLID);
            bCAD4.bCAD.setLineWidth(PanelDrConst.SOLID_LINE_WIDTH);
            List<int> ms = new List<int>();
            Contour cont = getDrawContour(scale, true);

            if (PanelDrConst.ADD_KEY_SIGN)
            {
                double[] tmp = cont.MainContour.BeginPoint;
                tmp = Vectmatr.Vsum(tmp, bp);
                int SignKey = KeyPoint(tmp);
                ms.Add(SignKey);
            }

            ms.AddRange(cont.draw((bCAD4.bCAD)ctxt, bp));
            FormatDrawingParam fdp = new FormatDrawingParam();
            drawBackFormMilling(ctxt, bp, scale, true, ms);
            drawBackStraightSawcut(ctxt, fdp, bp, scale, true, dimP, ms);
            drawBackViewHoles(ctxt, bp, scale, true, oth, ms);
            if (onlyBack)
            {
                drawFrontFormMilling(ctxt, bp, scale, false, ms);
                drawFrontStraightSawcut(ctxt, fdp, bp, scale, false, dimP, ms);
                drawMainViewHoles(ctxt, bp, scale, false, oth, ms);
                createEdgeDrawing(ctxt, bp, scale, false, true, true, dimP, ms);
            }
            else
                createEdgeDrawing(ctxt, bp, scale, false, false, true, dimP, ms);
            if (PanelDrConst.ADD_TEXTURE_SIGN)
            {
                int workPoint = createTextureSign(ctxt, bp, scale, false);
                if (workPoint != -1)
                    ms.Add(workPoint);
            }
            return ms;
        }
        /// <summary>
        /// Draws a square grid over a figured board and groups its lines; other boards get −1. The
        /// grid starts at the base corner, tested as bit flags, and runs right or left and up or
        /// down by GRID_STEP times scale. For A 1050 and a step of 100, stepsA is 10, so 11 lines
        /// cover 0 to 1000 and the extra line closes the grid at 1050.
        /// </summary>
        protected internal virtual int createFigBoardGrid(bCADEditor ctxt, double[] bp, double scale, int baseCorner)
        {
            if (!(_board is FigBoard))
                return -1;
            bCAD4.bCAD.setLinePattern(PanelDrConst.SOLID);
            bCAD4.bCAD.setLineWidth(PanelDrConst.AUXILIARY_LINE_WIDTH);
            bCAD4.bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
            double stepA = PanelDrConst.GRID_STEP * scale;
            double stepB = stepA;
            int xmod = 1; int ymod = 1;
            double[] vb = new double[] { bp[0], bp[1], bp[2] };
            if ((baseCorner & FinalFurConst.CORNER_RIGHTBOT) > 0 ||
                (baseCorner & FinalFurConst.CORNER_RIGHTTOP) > 0)
            {
                xmod = -1;
                vb[0] += m_sizeA * scale;
            }
            if ((baseCorner & FinalFurConst.CORNER_LEFTTOP) > 0 ||
                (baseCorner & FinalFurConst.CORNER_RIGHTTOP) > 0)
            {
                ymod = -1;
                vb[1] += m_sizeB * scale;    
            }
            stepA = stepA * xmod;
            stepB = stepB * ymod;
            int stepsA = (int)(m_sizeA / PanelDrConst.GRID_STEP);
            int stepsB = (int)(m_sizeB / PanelDrConst.GRID_STEP);
            double[] vStart = new double[] { vb[0], vb[1], vb[2] };
            double[] vEnd = new double[] { vb[0], vb[1] + m_sizeB * ymod * scale, vb[2] };
            // Line ids are collected as four-byte ints in a stream and read back as an array for
            // makeGroup.
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream((stepsA * stepsB + 2) * 4);
            int id;
            for (int i = 0; i <= stepsA; ++i)
            {
                id = bCAD4.bCAD.createLine(vStart, vEnd);
                ms.WriteInt(id);
                // The chained assignment moves both end points of the next line by one step.
                vStart[0] = vEnd[0] += stepA;
            }
            vStart[0] = vEnd[0] = vb[0] + m_sizeA * xmod * scale;
            id = bCAD4.bCAD.createLine(vStart, vEnd);
            ms.WriteInt(id);

            vStart[0] = vb[0]; vEnd[0] = vb[0] + m_sizeA * xmod * scale;
            vStart[1] = vEnd[1] = vb[1];
            for (int i = 0; i <= stepsB; ++i)
            {
                id = bCAD4.bCAD.createLine(vStart, vEnd);
                ms.WriteInt(id);
                vStart[1] = vEnd[1] += stepB;
            }
            vStart[1] = vEnd[1] = vb[1] + m_sizeB*ymod*scale;
            id = bCAD4.bCAD.createLine(vStart, vEnd);
            ms.WriteInt(id);

            ms.Position = 0;
            int[] id_lines = ms.ReadInts((int)ms.Length / 4);
            return bCAD4.bCAD.makeGroup(id_lines);

        }
        /// <summary>
        /// One size per edge, in list order; null when there are no edges.
        /// </summary>
        private EdgeContourSize[] getEdgeContourSize(List<IEdge> drEdge, double scale)
        {
            if (drEdge == null || drEdge.Count == 0)
                return null;
            EdgeContourSize[] edgeSize =new EdgeContourSize[drEdge.Count];
            for (int i = 0;i<drEdge.Count;++i)
                edgeSize[i] = drEdge[i].getDrawingContourSize(scale);
            return edgeSize;
        }
        /// <summary>
        /// top is botNorm XOR mainView; each edge reports how far its dimensions stick out on each
        /// side at this scale.
        /// </summary>
        private EdgeDimOut[] getEdgeDimOut(List<IEdge> drEdge, bool mainView, double scale, DimensionParam dimP)
        {
            if (drEdge == null || drEdge.Count == 0)
                return null;
            EdgeDimOut[] edgeDim = new EdgeDimOut[drEdge.Count];
            bool top = _board.botNorm ^ mainView;
            for (int i = 0; i < drEdge.Count; ++i)
                edgeDim[i] = drEdge[i].getEdgeDimensionOut(top, false, scale, dimP);
            return edgeDim;
        }
        /// <summary>
        /// Greedy row filling: each element costs its width plus its left and right dimension
        /// overhang, and every element after the first also costs delta. Returns the exclusive end
        /// of the row. An element wider than the row on its own still gets a row, so the caller
        /// always advances. With width 100, delta 5 and elements costing 40, a row holds two: 100 −
        /// 40 = 60, 60 − 45 = 15, then −30.
        /// </summary>
        private int getLastEdgeDrawIdx(double width, double delta, EdgeContourSize[] contSize, EdgeDimOut[] dimOut, int startIdx)
        {
            for (int i = startIdx; i < contSize.Length; ++i)
            {
                width -= contSize[i].Width + dimOut[i].Left + dimOut[i].Right;
                if (i != startIdx)
                    width -= delta;
                if (width < 0)
                {
                    if (i == startIdx)
                        return i + 1;
                    return i;
                }
            }
            return contSize.Length;
        }
        /// <summary>
        /// Largest top overhang in [startIdx, endIdx), never below 0.
        /// </summary>
        private double getMaxEdgeTopDim(EdgeDimOut[] dimOut, int startIdx, int endIdx)
        {
            double ret = 0;
            for (int i = startIdx; i < endIdx; ++i)
            {
                if (dimOut[i].Top > ret)
                    ret = dimOut[i].Top;
            }
            return ret;
        }
        private double getMaxEdgeBotDim(EdgeDimOut[] dimOut, int startIdx, int endIdx)
        {
            double ret = 0;
            for (int i = startIdx; i < endIdx; ++i)
            {
                if (dimOut[i].Bottom > ret)
                    ret = dimOut[i].Bottom;
            }
            return ret;
        }
        /// <summary>
        /// Lays the distinct edge sections out in rows no wider than width, each under a caption
        /// with its name and scale. With y null it draws each section and groups it with its
        /// caption, one group id per section, leaving 0 where nothing was drawn. With y set it
        /// draws nothing and only returns the total height in y[0]. Boards thicker than 24 are
        /// drawn at half scale and captioned 1:2; others at 1:1.
        /// </summary>
        private int[] drawEdgeElem(bCADEditor ctxt, double[] bp, double width, bool mainView, DrawingEdgeCreator edgeCreator, DimensionDraw dimD, double[] y)
        {
            if (m_drEdge == null || m_drEdge.Count == 0)
                return null;
            List<IEdge> drawEdge = edgeCreator.getDifferentEdgeDraw(_board);
            if (drawEdge == null || drawEdge.Count == 0)
                return null;

            double[] vb = new double[3] { bp[0], bp[1], bp[2] };
            double[] cp = new double[3] { bp[0], bp[1], bp[2] };
            double[] vp = new double[3] { bp[0], bp[1], bp[2] };
            DimensionParam dimP = dimD._DimensionParam;
            dimP.cleanDimValues();
            // Fixed gap between elements and between rows.
            double dist = 5;
            double outKoef = (_board.Thickness > 24)? 0.5:1;
            string[] edgeCapt = getEdgeCaption(drawEdge);
            EdgeContourSize[] edgeSize = getEdgeContourSize(drawEdge, outKoef);
            EdgeDimOut[] edgeDim = getEdgeDimOut(drawEdge, mainView, outKoef, dimP);
            int[] resOut = new int[drawEdge.Count];

            int lastDrawIdx, amount = 0;
            bool associateView = _board.botNorm ^ mainView;
            string capFSize = (_board.Thickness > 24)? " (1:2)":" (1:1)";
            do
            {
                List<int> mss = new List<int>();
                lastDrawIdx = getLastEdgeDrawIdx(width, dist, edgeSize, edgeDim, amount);
                cp[0] = bp[0]; vp[0] = bp[0];
                double topMaxDim = getMaxEdgeTopDim(edgeDim, amount, lastDrawIdx);
                double botMaxDim = getMaxEdgeBotDim(edgeDim, amount, lastDrawIdx);
                vp[1] -= PanelDrConst.FONT_H;
                // A row's drawing line sits below its caption line by the row's largest top
                // overhang plus the height of the first section.
                cp[1] = vp[1] - topMaxDim - edgeSize[0].Height;
                for (int i = amount; i < lastDrawIdx; ++i)
                {
                    string curCapt = edgeCapt[i] + capFSize;
                    double capLen = bCAD.textLength(curCapt, PanelDrConst.FONT_NAME, PanelDrConst.FONT_W);
                    double fullLen = edgeDim[i].Left + edgeDim[i].Right + edgeSize[i].Width;
                    mss.Clear();
                    // Only half the caption length is compared with the element width.
                    capLen/=2;
                    // A caption longer than its element centres the element under it.
                    vb[0] = cp[0] + ((capLen > fullLen) ? (capLen - fullLen)/2 : 0) + edgeDim[i].Left;
                    vb[1] = cp[1];
                    if (y == null)
                    {
                        bCAD4.bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
                        List<int> curDr = drawEdge[i].createDrawing
                            ((bCAD4.bCAD)ctxt, vb, outKoef, associateView, false
								, PanelDrConst.SOLID_LINE_WIDTH
								, PanelDrConst.AUXILIARY_LINE_WIDTH, dimD);
                        if (curDr != null && curDr.Count > 0)
                            mss.AddRange(curDr);
                        if (mss.Count > 0)
                        {
                            bCAD4.bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
                            double width_back_text = bCAD4.bCAD.setTextLineWidth(PanelDrConst.FONT_H / 14);
                            int capId = create_bCAD_StringCenter(ctxt, vp, curCapt, Math.Max(fullLen, capLen), PanelDrConst.FONT_W, PanelDrConst.FONT_H, TEXT_SLANT, PanelDrConst.FONT_NAME);
                            bCAD4.bCAD.setTextLineWidth(width_back_text);
                            mss.Add(capId);
                            resOut[i] = bCAD4.bCAD.makeGroup(mss);
                        }
                    }
                    // The next element starts after the wider of element and caption, plus the
                    // gap.
                    vp[0] += Math.Max(fullLen, capLen) + dist;
                    cp[0] = vp[0];
                }
                // The next row starts below the deepest bottom overhang plus the gap.
                cp[1] -= botMaxDim + dist;
                vp[1] = cp[1];
                if (y != null)
                    y[0] = vp[1];
                amount = lastDrawIdx;
            }
            while (lastDrawIdx != drawEdge.Count);

            // The height is measured from bp: with bp at the origin, as getEdgeElemHeight passes
            // it, a final row line at −85 gives a height of 85.
            if (y != null)
            {
                y[0] = Math.Abs(y[0]);
                y[0] -= bp[1];
            }
            return resOut;
        }
        /// <summary>
        /// Runs the layout from the origin without drawing and returns the height it would take.
        /// </summary>
        protected internal virtual double getEdgeElemHeight(bCADEditor ctxt, double width, bool mainView, DrawingEdgeCreator edgeCreator, DimensionDraw dimD)
        {
            double[] height = new double[1];
            double[] zeroVert = new double[3];
            drawEdgeElem(ctxt, zeroVert, width, mainView, edgeCreator, dimD, height);
            return height[0];
        }
        protected internal virtual int[] createEdgeElemDrawing( bCADEditor ctxt, double[] bp, double width, bool mainView, DrawingEdgeCreator edgeCreator, DimensionDraw dimD)
        {
            return drawEdgeElem(ctxt, bp, width, mainView, edgeCreator, dimD, null);
        }
        /// <summary>
        /// Builds eight points, two per side, where the straight part of each side begins after its
        /// corners: 0 and 1 on the bottom side, 2 and 3 on the right, 4 and 5 on the top, 6 and 7
        /// on the left. rotate swaps left and right corners for the mirrored view. For aSize 600
        /// and a cnLB with Hsize 20 and Vsize 10, point 0 is (20, 0) and point 7 is (0, 10).
        /// </summary>
        private double[][] getSmpBoardDataBasePoints(SmpBoardData data, bool rotate)
        {

            double[][] basePoint = new double[8][] {new double[3] { 0.0, 0.0, 0.0 },
													 new double[3] { data.aSize, 0.0, 0.0 },
													 new double[3] { data.aSize, 0.0, 0.0 },
													 new double[3] { data.aSize, data.bSize, 0.0 },
													 new double[3] { data.aSize, data.bSize, 0.0 },
													 new double[3] { 0.0, data.bSize, 0.0 },
													 new double[3] { 0.0, data.bSize, 0.0 },
													 new double[3] { 0.0, 0.0, 0.0 }
                                                    };
            Corner leftBot, leftTop, rightBot, rightTop;
            leftBot = rotate ? data.cnRB : data.cnLB; leftTop = rotate ? data.cnRT : data.cnLT;
            rightBot = rotate ? data.cnLB : data.cnRB; rightTop = rotate ? data.cnLT : data.cnRT;
            
            basePoint[0][0] += leftBot.Hsize; basePoint[1][0] -= rightBot.Hsize;
            basePoint[2][1] += rightBot.Vsize; basePoint[3][1] -= rightTop.Vsize;
            basePoint[4][0] -= rightTop.Hsize; basePoint[5][0] += leftTop.Hsize;
            basePoint[6][1] -= leftTop.Vsize; basePoint[7][1] += leftBot.Vsize;

            return basePoint;
        }
        private double[][] getSmpBoardBasePoints(SmpBoard board, bool rotate)
        {
            return getSmpBoardDataBasePoints(board.getSmpBoardData(), rotate);
        }
        /// <summary>
        /// Keeps in res the vertex that is extreme along one axis. With byY, the Y coordinate
        /// decides, maxY choosing the direction, and a vertex with equal Y within tolerance only
        /// updates X in the direction maxX chooses. Without byY the axes swap roles.
        /// </summary>
        private void setFigBoardBasePoint(double[] res, double x, double y, bool byY, bool maxX, bool maxY) 
        {
            int xC = Tolerances.compareDistance(res[0], x);
            int yC = Tolerances.compareDistance(res[1], y);
            if (byY) {
                if (yC == 0) {
                    if ((xC < 0) == maxX)
                        res[0] = x;
                } else if ((yC < 0) == maxY) {
                    res[0] = x;
                    res[1] = y;
                }
            } else {
                if (xC == 0) {
                    if ((yC < 0) == maxY)
                        res[1] = y;
                } else if ((xC < 0) == maxX) {
                    res[0] = x;
                    res[1] = y;
                }
            }
        }
        /// <summary>
        /// Fills the same eight slots as getSmpBoardDataBasePoints from the vertices of a figured
        /// outline: four slots pick the vertex extreme in Y with an X tie-break, and four the
        /// vertex extreme in X with a Y tie-break. With rotate, every X of v is first passed
        /// through PanelDrUtils.mirror with sizeA, changing the given array.
        /// </summary>
        private double[][] getVertecesBasePoints(double[] v, double sizeA, bool rotate)
        {
            if (rotate)
            {
                for (int i = 0; i < v.Length; i += 3)
                    v[i] = PanelDrUtils.mirror(v[i], sizeA);
            }
            double posConst = Double.MaxValue;
            double negConst = -posConst;
            double[][] basePoint = new double[8][] { new double[3] { negConst, posConst, 0.0 },
													 new double[3] { posConst, posConst, 0.0 },
													 new double[3] { negConst, negConst, 0.0 },
													 new double[3] { negConst, posConst, 0.0 },
													 new double[3] { posConst, negConst, 0.0 },
													 new double[3] { negConst, negConst, 0.0 },
													 new double[3] { posConst, posConst, 0.0 },
													 new double[3] { posConst, negConst, 0.0 }
                                                    };
            for (int i = 0; i < v.Length; i += 3)
            {
                double curX = v[i], curY = v[i + 1];
                setFigBoardBasePoint(basePoint[0], curX, curY, true, true, false);
                setFigBoardBasePoint(basePoint[1], curX, curY, true, false, false);
                setFigBoardBasePoint(basePoint[4], curX, curY, true, false, true);
                setFigBoardBasePoint(basePoint[5], curX, curY, true, true, true);
                setFigBoardBasePoint(basePoint[2], curX, curY, false, true, true);
                setFigBoardBasePoint(basePoint[3], curX, curY, false, true, false);
                setFigBoardBasePoint(basePoint[6], curX, curY, false, false, false);
                setFigBoardBasePoint(basePoint[7], curX, curY, false, false, true);
            }
            return basePoint;
        }
        private double[][] getFigBoardBasePoints(FigBoard board, bool rotate)
        {
            double[] v = board.getVertices();
            double sizeA = board.SizeA;
            return getVertecesBasePoints(v, sizeA, rotate);
        }
        /// <summary>
        /// Scales the point about the origin, then adds moveVal, in place.
        /// </summary>
        private void scaleMovePoint(double[] point, double[] moveVal, double scaleVal)
        {
            Vectmatr.vectMulconst(point, scaleVal);
            Vectmatr.Vsum(point, point, moveVal);
        }
        private void scaleMovePoints(double[][] points, double[] moveVal, double scaleVal)
        {
            for (int i = 0; i < points.Length; ++i)
                scaleMovePoint(points[i], moveVal, scaleVal);
        }
        /// <summary>
        /// The view is mirrored when mainView differs from botNorm; the points come back scaled and
        /// placed at bp.
        /// </summary>
        private double[][] getGabaritSizeBasePoints(double[] bp, double scale, bool mainView)
        {
            double[][] basePoint;
            bool rotate = mainView ^ _board.botNorm;
            if (_board is SmpBoard)
                basePoint = getSmpBoardBasePoints((SmpBoard)_board, rotate);
            else
                basePoint = getFigBoardBasePoints((FigBoard)_board, rotate);
            scaleMovePoints(basePoint, bp, scale);
            return basePoint;
        }
        /// <summary>
        /// Contour holes take their points from the path vertices. Rectangular holes use their own
        /// corner data at offset data.bp, whose X is mirrored for the flipped view: on a 600 board,
        /// a 100 wide hole at X 50 starts at 450.
        /// </summary>
        private double[][] getGabaritHoleSizeBasePoints(double[] bp, BoardHole hole, double sizeA, double scale, bool mainView)
        {
            bool rotate = mainView ^ _board.botNorm;
            double[][] basePoint;
            double[] newBpSmp = new double[3] {bp[0], bp[1], bp[2]};
            if (hole.ContourMode)
                basePoint = getVertecesBasePoints(hole.getHoleContPath().getShape(), sizeA, rotate);
            else
            {
                SmpBoardData data = hole.getSmpBoardData();
                basePoint = getSmpBoardDataBasePoints(data, rotate);
                newBpSmp[1] = bp[1] + data.bp[1] * scale;
                if (rotate)
                    newBpSmp[0] += (sizeA - data.aSize - data.bp[0]) * scale;
                else
                    newBpSmp[0] += data.bp[0] * scale;
            }
            scaleMovePoints(basePoint, newBpSmp, scale);
            return basePoint;
        }
        /// <summary>
        /// Draws the overall A and B dimensions on the sides away from the base corner. Bottom
        /// corners put the A dimension above the board between points 6 and 3, others below between
        /// 7 and 2. Left corners put the B dimension right of the board between 4 and 1, others
        /// left between 0 and 5. With panel and blank sizes both on, the text reads like "600
        /// (598)". Returns the two handles.
        /// </summary>
        protected internal virtual int[] createGabaritSize(bCADEditor ctxt, double[] bp, double scale,
            int baseCorner, double outH, double outV, bool mainView, DimensionDraw dimD)
        {
            int[] resId = new int[2] {-1, -1};
            DimensionParam dimP = dimD._DimensionParam;
            dimP.cleanDimValues();

            // With step sizes in use, every dimension gets a "*" upper tolerance mark.
            if (PanelDrConst.USE_STEP)
                dimP.tolUp = "*";
            double[][] basePoint = getGabaritSizeBasePoints(bp, scale, mainView); 
            double[] vp0, vp1, vph; vp0 = new double[3]; vp1 = new double[3]; vph = new double[3];
            dimP.arrow = PanelDrConst.ARROW_TYPE;
            if (PanelDrConst.DRAW_PANEL_SIZE)
            {
                dimP.mainDim = DimensionDraw.getDimText(m_sizeA, dimD.DimParam.dimPrec);
                if (PanelDrConst.DRAW_BLANK_SIZE)
                    dimP.mainDim += " (" + DimensionDraw.getDimText(m_blankA, dimD.DimParam.dimPrec) + ')';
            }
            else
                dimP.mainDim = DimensionDraw.getDimText(m_blankA, dimD.DimParam.dimPrec);
            if (baseCorner == FinalFurConst.CORNER_LEFTBOT ||
                baseCorner == FinalFurConst.CORNER_RIGHTBOT)
            {
                FurUtil.copy_vect(vp0, basePoint[6]);
                FurUtil.copy_vect(vp1, basePoint[3]);
                vph[1] = bp[1] + m_sizeB * scale + outH;
            }
            else
            {
                FurUtil.copy_vect(vp0, basePoint[7]);
                FurUtil.copy_vect(vp1, basePoint[2]);
                vph[1] = bp[1] - outH;
            }
            vph[0] = (vp0[0] + vp1[0]) / 2;
            vph[2] = bp[2];
            resId[0] = dimD.newDim(vp0, vp1, vph, LineOrientation.HORIZ);

            if (PanelDrConst.DRAW_PANEL_SIZE)
            {
                dimP.mainDim = DimensionDraw.getDimText(m_sizeB, dimD.DimParam.dimPrec);
                if (PanelDrConst.DRAW_BLANK_SIZE)
                    dimP.mainDim += " (" + DimensionDraw.getDimText(m_blankB, dimD.DimParam.dimPrec) + ')';
            }
            else
                dimP.mainDim = DimensionDraw.getDimText(m_blankB, dimD.DimParam.dimPrec);
            if (baseCorner == FinalFurConst.CORNER_LEFTBOT ||
                baseCorner == FinalFurConst.CORNER_LEFTTOP)
            {
                FurUtil.copy_vect(vp0, basePoint[4]); 
                FurUtil.copy_vect(vp1, basePoint[1]);
                vph[0] = bp[0] + m_sizeA * scale + outV;
            }
            else
            {
                FurUtil.copy_vect(vp0, basePoint[0]);
                FurUtil.copy_vect(vp1, basePoint[5]);
                vph[0] = bp[0] - outV;
            }
            vph[1] = (vp0[1] + vp1[1]) / 2;
            vph[2] = bp[2];
            resId[1] = dimD.newDim(vp0, vp1, vph, LineOrientation.VERT);

            return resId;
        }
        /// <summary>
        /// The radius dimension text is R plus the radius. With blank sizes on, it is followed by
        /// the radius less the edge material thickness, or by the radius itself when there is no
        /// edge. When the leader is shorter than two arrows plus the text, the text goes outside,
        /// past the centre, at a distance ly found from the roots of t² − 2·c2·cos α·t + c2² − c1²
        /// = 0; otherwise it sits at the middle of the leader. Returns −1 when that distance comes
        /// out NaN.
        /// </summary>
        private int createRadDim(double[] c, double[] arrPos, DimensionDraw dimD, double rad, Material edgeMat)
        {
            DimensionParam dimP = dimD._DimensionParam;
            dimP.cleanDimValues();
            dimP.arrow = PanelDrConst.ARROW_TYPE;
            if (PanelDrConst.USE_STEP)
                dimP.tolUp = "*";
            dimP.mainDim = 'R' + DimensionDraw.getDimText(rad, dimD.DimParam.dimPrec);
            if (PanelDrConst.DRAW_BLANK_SIZE)
            { 
                if (edgeMat == null)
                    dimP.mainDim += " (" + DimensionDraw.getDimText(rad, dimD.DimParam.dimPrec) + ')';
                else
                    dimP.mainDim += " (" + 
                                    DimensionDraw.getDimText(rad - edgeMat.m_thickness, dimD.DimParam.dimPrec) + 
                                    ')';
                
            }
            double txtLen = dimD.getDimTextLen();
            double lenPrin = PanelDrUtils.lenght(Vectmatr.Vsub(arrPos, c));
            double[] vph = new double[3];
            if (lenPrin < 2 * dimP.dimArr + txtLen)
            {
                double alpha =
                    FurUtil.getAbsoluteAngle(arrPos[0], arrPos[1], c[0], c[1]);
                if (arrPos[1] > c[1])
                    alpha = arrPos[0] > c[0] ? Math.PI - alpha : alpha;
                else
                    alpha = arrPos[0] > c[0] ? alpha - Math.PI : 2 * Math.PI - alpha;
                double cosAlpha = Math.Cos(alpha);
                double c1 = lenPrin + dimP.dim_h / 2 + 0.01;
                double c2 = txtLen / 2 + dimP.dim_w;
                // Discriminant c1² − c2²·sin²α; values under 0.001 count as one touching root.
                // Example: c1 5, c2 3 and α 0 give ss 25 and roots 8 and −2, so ly is 8.
                double ss = c2 * c2 * (cosAlpha * cosAlpha - 1) + c1 * c1;
                if (ss < 0.001)
                    ss = 0;
                else
                    ss = Math.Sqrt(ss);
                if (Double.IsNaN(ss))
                    return -1;
                double yy = c2 * cosAlpha + ss;
                double yn = c2 * cosAlpha - ss;
                double ly = Math.Abs(Math.Max(yy, yn));
                // ly is raised so that leader plus offset reach at least one and a half arrow
                // lengths.
                if (ly + lenPrin < 1.5 * dimP.dimArr)
                    ly = 1.5 * dimP.dimArr - lenPrin;


                double kx = ly / lenPrin;
                
                vph[0] = c[0] + (c[0] - arrPos[0]) * kx;
                vph[1] = c[1] + (c[1] - arrPos[1]) * kx;
                vph[0] += (txtLen / 2 + dimP.dim_w) * (c[0] - arrPos[0]) / Math.Abs(c[0] - arrPos[0]);
            }
            else
            {
                vph[0] = (c[0] + arrPos[0]) / 2;
                vph[1] = (c[1] + arrPos[1]) / 2;
            }
            vph[2] = c[2];
            return dimD.new_rad(c, vph, lenPrin, 4);
        }
        private List<int> createCornerDim(bCADEditor ctxt, double[] bp, bool top, bool right,
            bool hole, double sizeA, double sizeB, double scale, double @out, Corner cn, 
            Material edgeMat, DimensionDraw dimD)
        {
            List<int> ret = new List<int>();
            double[] cH, fH, tH, sH;
            switch (cn.ObjState)
            {
                case FinalFurConst.CONST_RADIUS:
                    {
                        cH = new double[3] { cn.Hsize, cn.Vsize, 0.0 };
                        tH = new double[3] {cH[0], cH[1], cH[2]};
                        double ang = hole ? 3*Math.PI/8 : Math.PI/4;
                        // Example: a radius of 20 centred at (20, 20) at 45 degrees gives the arc
                        // point (5.86, 5.86).
                        tH[0] -= cn.Radius * Math.Cos(ang);
						tH[1] -= cn.Radius * Math.Sin(ang);

                        if (top)
                        {
                            PanelDrUtils.mirrorHoleCoord(cH, double.NaN, sizeB, double.NaN);
                            PanelDrUtils.mirrorHoleCoord(tH, double.NaN, sizeB, double.NaN);
                        }
                        if (right)
                        {
                            PanelDrUtils.mirrorHoleCoord(cH, sizeA, double.NaN, double.NaN);
                            PanelDrUtils.mirrorHoleCoord(tH, sizeA, double.NaN, double.NaN);
                        }
                        Vectmatr.vectMulconst(cH, scale);
                        Vectmatr.vectMulconst(tH, scale);
                        Vectmatr.Vsum(cH, cH, bp);
                        Vectmatr.Vsum(tH, tH, bp);
                        ret.Add(createRadDim(cH, tH, dimD, cn.Radius, edgeMat));
                    }
                    break;
                case FinalFurConst.CONST_CHAMFER:
                    fH = new double[3] { 0.0, cn.Vsize, 0.0 };
                    sH = new double[3] { cn.Hsize, 0.0, 0.0 };
                    // @out is divided by scale here because these points are scaled below.
                    double[] nH = new double[3] { sH[0], -@out/scale, 0.0};
                    double[] nV = new double[3] { -@out/scale, fH[1], 0.0};
                    if (top)
                    {
                        PanelDrUtils.mirrorHoleCoord(fH, double.NaN, sizeB, double.NaN);
                        PanelDrUtils.mirrorHoleCoord(sH, double.NaN, sizeB, double.NaN);
                        PanelDrUtils.mirrorHoleCoord(nH, double.NaN, sizeB, double.NaN);
                        PanelDrUtils.mirrorHoleCoord(nV, double.NaN, sizeB, double.NaN);
                    }
                    if (right)
                    {
                        PanelDrUtils.mirrorHoleCoord(fH, sizeA, double.NaN, double.NaN);
                        PanelDrUtils.mirrorHoleCoord(sH, sizeA, double.NaN, double.NaN);
                        PanelDrUtils.mirrorHoleCoord(nH, sizeA, double.NaN, double.NaN);
                        PanelDrUtils.mirrorHoleCoord(nV, sizeA, double.NaN, double.NaN);
                    }
                    Vectmatr.vectMulconst(fH, scale);
                    Vectmatr.vectMulconst(sH, scale);
                    Vectmatr.vectMulconst(nH, scale);
                    Vectmatr.vectMulconst(nV, scale);
                    Vectmatr.Vsum(fH, fH, bp);
                    Vectmatr.Vsum(sH, sH, bp);
                    Vectmatr.Vsum(nH, nH, bp);
                    Vectmatr.Vsum(nV, nV, bp);
                    DimensionParam dimP = dimD._DimensionParam;
                    dimP.cleanDimValues();
                    if (PanelDrConst.USE_STEP)
                        dimP.tolUp = "*";
                    dimP.mainDim = DimensionDraw.getDimText(cn.Vsize, dimD.DimParam.dimPrec);
                    ret.Add(PanelDrUtils.createFurDim(sH, fH, nV,
                                                      LineOrientation.VERT,
                                                      dimD, dimP, false,
                                                      PanelDrConst.DRAW_BASE_DOT,
                                                      PanelDrConst.DRAW_ZERO_IN_BASE));
                    dimP.mainDim = DimensionDraw.getDimText(cn.Hsize, dimD.DimParam.dimPrec);
                    ret.Add(PanelDrUtils.createFurDim(fH, sH, nH,
                                                      LineOrientation.HORIZ, 
                                                      dimD, dimP, false, 
                                                      PanelDrConst.DRAW_BASE_DOT, 
                                                      PanelDrConst.DRAW_ZERO_IN_BASE));
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Only simple boards have corner objects; figured boards get an empty list.
        /// </summary>
        protected internal virtual List<int> createBoardCornerSize(bCADEditor ctxt, double[] bp, double scale, double @out, bool mainView, DimensionDraw dimD)
        {
            if (!(_board is SmpBoard))
                return new List<int>();
            SmpBoard board = (SmpBoard)_board;
            SmpBoardData data = board.getSmpBoardData();
            return createSmpBoardDataSize(ctxt, data, bp, scale, @out, false, mainView ^ board.botNorm, dimD, -1);
        }
        /// <summary>
        /// Adds width and height dimensions for each board hole, placed on the sides away from the
        /// base corner as in createGabaritSize, with end points taken from the hole's own eight
        /// points.
        /// </summary>
        protected internal virtual List<int> createHoleSize(bCADEditor ctxt, double[] bp, double scale,
            int baseCorner, double outH, double outV, bool mainView, DimensionDraw dimD)
        {
            List<int> ret = new List<int>();
            if (_board._holes == null || _board._holes.Length == 0)
                return ret;
            DimensionParam dimP = dimD._DimensionParam;
            dimP.cleanDimValues();

            if (PanelDrConst.USE_STEP)
                dimP.tolUp = "*";
            double[] vp0 = new double[3], vp1 = new double[3], vph = new double[3];
            
            double[][] basePointZero = getGabaritSizeBasePoints(bp, scale, mainView);
            for (int i = 0; i < _board._holes.Length; ++i)
            {
                double[][] basePoint = getGabaritHoleSizeBasePoints
                    (bp, _board._holes[i], m_sizeA, scale, mainView);

                
                dimP.mainDim = DimensionDraw.getDimText(_board._holes[i].m_xSize, dimD.DimParam.dimPrec);
                if (baseCorner == FinalFurConst.CORNER_LEFTBOT ||
                    baseCorner == FinalFurConst.CORNER_RIGHTBOT)
                {
                    FurUtil.copy_vect(vp0, basePoint[6]);
                    FurUtil.copy_vect(vp1, basePoint[3]);
                    vph[1] = bp[1] + m_sizeB * scale + outH;
                }
                else
                {
                    FurUtil.copy_vect(vp0, basePoint[7]);
                    FurUtil.copy_vect(vp1, basePoint[2]);
                    vph[1] = bp[1] - outH;
                }
                vph[0] = (vp0[0] + vp1[0]) / 2;
                vph[2] = bp[2];
                int handle = dimD.newDim(vp0, vp1, vph, LineOrientation.HORIZ);
                ret.Add(handle);


                dimP.mainDim = DimensionDraw.getDimText(_board._holes[i].m_ySize, dimD.DimParam.dimPrec);
                if (baseCorner == FinalFurConst.CORNER_LEFTBOT ||
                    baseCorner == FinalFurConst.CORNER_LEFTTOP)
                {
                    FurUtil.copy_vect(vp0, basePoint[4]);
                    FurUtil.copy_vect(vp1, basePoint[1]);
                    vph[0] = bp[0] + m_sizeA * scale + outV;
                }
                else
                {
                    FurUtil.copy_vect(vp0, basePoint[0]);
                    FurUtil.copy_vect(vp1, basePoint[5]);
                    vph[0] = bp[0] - outV;
                }
                vph[1] = (vp0[1] + vp1[1]) / 2;
                vph[2] = bp[2];
                handle = dimD.newDim(vp0, vp1, vph, LineOrientation.VERT);
                ret.Add(handle);        
            }
            return ret;
        }
        /// <summary>
        /// Adds position dimensions along A and B from the board's reference points to each hole's,
        /// for the base corner. Along A the value is the hole's X or the gap on its far side,
        /// chosen by corner and view: on a 600 board, a 100 wide hole at X 50 gives 50 or 450.
        /// Along B, bottom corners show m_yPos and top corners B minus size minus position.
        /// </summary>
        protected internal virtual List<int> createHolePos(bCADEditor ctxt, double[] bp, double scale,
            int baseCorner, double outH, double outV, bool mainView, DimensionDraw dimD)
        {
            List<int> ret = new List<int>();
            if (_board._holes == null || _board._holes.Length == 0)
                return ret;
            bool rotate = mainView ^ _board.botNorm;
            DimensionParam dimP = dimD._DimensionParam;
            dimP.cleanDimValues();

            if (PanelDrConst.USE_STEP)
                dimP.tolUp = "*";
            double posA, sizeAA;
            double[] vb0 = new double[3], vb1 = new double[3], vph = new double[3];

            double[][] basePointZero = getGabaritSizeBasePoints(bp, scale, mainView);
            for (int i = 0; i < _board._holes.Length; ++i)
            {
                double[][] basePoint = getGabaritHoleSizeBasePoints
                    (bp, _board._holes[i], m_sizeA, scale, mainView);
                //подпись по А
                posA = _board._holes[i].m_xPos;
                sizeAA = m_sizeA - _board._holes[i].m_xSize - _board._holes[i].m_xPos;
                if (baseCorner == FinalFurConst.CORNER_LEFTBOT)
                {
                    FurUtil.copy_vect(vb0, basePointZero[7]); FurUtil.copy_vect(vb1, basePoint[7]);
                    vph[1] = bp[1] - outH; 
                    dimP.mainDim = DimensionDraw.getDimText(rotate ? sizeAA : posA, dimD.DimParam.dimPrec);
                }
                else if (baseCorner == FinalFurConst.CORNER_RIGHTBOT)
                {
                    FurUtil.copy_vect(vb0, basePointZero[2]); FurUtil.copy_vect(vb1, basePoint[2]);
                    vph[1] = bp[1] - outH;
                    dimP.mainDim = DimensionDraw.getDimText(rotate ? posA : sizeAA, dimD.DimParam.dimPrec);
                }
                else if (baseCorner == FinalFurConst.CORNER_LEFTTOP)
                {
                    FurUtil.copy_vect(vb0, basePointZero[6]); FurUtil.copy_vect(vb1, basePoint[6]);
                    vph[1] = bp[1] + m_sizeB * scale + outH;
                    dimP.mainDim = DimensionDraw.getDimText(rotate ? sizeAA : posA, dimD.DimParam.dimPrec);
                }
                else
                {
                    FurUtil.copy_vect(vb0, basePointZero[3]); FurUtil.copy_vect(vb1, basePoint[3]);
                    vph[1] = bp[1] + m_sizeB * scale + outH;
                    dimP.mainDim = DimensionDraw.getDimText(rotate ? posA : sizeAA, dimD.DimParam.dimPrec);
                }
                vph[0] = vb1[0] / 2; vph[2] = bp[2];
                int handle = PanelDrUtils.createFurDim(vb0, vb1, vph, LineOrientation.HORIZ, dimD, dimP, false, PanelDrConst.DRAW_BASE_DOT, PanelDrConst.DRAW_ZERO_IN_BASE);
                ret.Add(handle);


                //подпись по B
                double posB = _board._holes[i].m_yPos;
                double sizeBB = m_sizeB - _board._holes[i].m_ySize - _board._holes[i].m_yPos;
                dimP.mainDim = DimensionDraw.getDimText(_board._holes[i].m_ySize, dimD.DimParam.dimPrec);
                if (baseCorner == FinalFurConst.CORNER_LEFTBOT)
                {
                    FurUtil.copy_vect(vb0, basePointZero[0]); FurUtil.copy_vect(vb1, basePoint[0]);
                    vph[0] = bp[0] - outV;
                    dimP.mainDim = DimensionDraw.getDimText(posB, dimD.DimParam.dimPrec);
                }
                else if (baseCorner == FinalFurConst.CORNER_RIGHTBOT)
                {
                    FurUtil.copy_vect(vb0, basePointZero[1]); FurUtil.copy_vect(vb1, basePoint[1]);
                    vph[0] = bp[0] - outV;
                    dimP.mainDim = DimensionDraw.getDimText(posB, dimD.DimParam.dimPrec);
                }
                else if (baseCorner == FinalFurConst.CORNER_LEFTTOP)
                {
                    FurUtil.copy_vect(vb0, basePointZero[5]); FurUtil.copy_vect(vb1, basePoint[5]);
                    vph[0] = bp[0] - outV;
                    dimP.mainDim = DimensionDraw.getDimText(sizeBB, dimD.DimParam.dimPrec);
                }
                else
                {
                    FurUtil.copy_vect(vb0, basePointZero[4]); FurUtil.copy_vect(vb1, basePoint[4]);
                    vph[0] = bp[0] + m_sizeA * scale + outV;
                    dimP.mainDim = DimensionDraw.getDimText(sizeBB, dimD.DimParam.dimPrec);
                }
                vph[1] = vb1[1]; vph[2] = bp[2];
                handle = PanelDrUtils.createFurDim(vb0, vb1, vph, LineOrientation.VERT, dimD, dimP, false, PanelDrConst.DRAW_BASE_DOT, PanelDrConst.DRAW_ZERO_IN_BASE);
                ret.Add(handle);
            }
            return ret;
        }
        /// <summary>
        /// Dimensions the corners of every rectangular hole, placing the hole's own corner data at
        /// its offset with X mirrored for the flipped view; contour holes are skipped.
        /// </summary>
        protected internal virtual List<int> createHoleCornerSize(bCADEditor ctxt, double[] bp, double scale, double outCorner, bool mainView, DimensionDraw dimD)
        {
            List<int> ret = new List<int>();
            if (_board._holes == null || _board._holes.Length == 0)
                return ret;
            bool rotate = mainView ^ _board.botNorm;
            double[] vb = new double[3] { bp[0], bp[1], bp[2] };
            for (int i=0;i<_board._holes.Length;++i)
            {
                if (!_board._holes[i].ContourMode)
                {
                    SmpBoardData baseData = _board._holes[i].getSmpBoardData();
                    vb[0] = bp[0] + (rotate ? (m_sizeA - baseData.aSize - baseData.bp[0]) : baseData.bp[0]) * scale;
                    vb[1] = bp[1] + baseData.bp[1] * scale;
                    ret.AddRange(createSmpBoardDataSize(ctxt, baseData, vb, scale, outCorner, true, rotate, dimD, i));
                }
            }
            return ret;
        }
        /// <summary>
        /// Order LB, LT, RT, RB: index j is a top corner for 1 and 2, and a right corner for 2 and
        /// 3 in the unmirrored case. createSmpBoardDataSize relies on this order.
        /// </summary>
        private Corner[] getCornerObjArray(SmpBoardData data)
        {
            Corner[] arr = new Corner[4];
            arr[0] = data.cnLB; arr[1] = data.cnLT; arr[2] = data.cnRT; arr[3] = data.cnRB;
            return arr;
        }
        private void getDrawingEdgeMaterial(Edge edge, Material[] res, int idx)
        {
            if (edge == null)
            {
                res[idx] = null; return;
            }
            res[idx] = edge._material;
        }
        /// <summary>
        /// With blank sizes off, returns four nulls, so materials do not tell corners apart. A hole
        /// index of −1 reads the edges next to the board's corners; any other index takes the
        /// material of that hole's first edge for all four.
        /// </summary>
        private Material[] getCornersMaterial(int holeIdx)
        {
            if (!PanelDrConst.DRAW_BLANK_SIZE)
            {
                Material[] nullM = new Material[4];
                return nullM;
            }
            Material[] mat = new Material[4];
            if (holeIdx == -1)
            {
                Edge[] nearBoardEdge = 
                    PanelDrUtils.getSmpBoardCornerEdge((SmpBoard)_board);
                getDrawingEdgeMaterial(nearBoardEdge[0], mat, 0);
                getDrawingEdgeMaterial(nearBoardEdge[1], mat, 1);
                getDrawingEdgeMaterial(nearBoardEdge[2], mat, 2);
                getDrawingEdgeMaterial(nearBoardEdge[3], mat, 3);
            }
            else 
                mat[0] = mat[1] = mat[2] = mat[3] = _board._holes[holeIdx]._edge[0]._material;
            return mat;
        }
        /// <summary>
        /// Returns the first non-simple corner and writes its index to idx[0]; returns null when
        /// all corners are simple, leaving idx as it was.
        /// </summary>
        private Corner getNotSimpleFirstCorner(Corner[] cn, int[] idx)
        {
            for (int i=0;i<cn.Length;++i)
            {
                if (cn[i].ObjState != FinalFurConst.CONST_SIMPLE)
                {
                    idx[0] = i;
                    return cn[i];
                }
            }
            return null;
        }
        /// <summary>
        /// True when at least one corner is shaped and every shaped corner equals the first one and
        /// has the same material, for example four radius-20 corners with the same edge band; a
        /// single dimension then covers them all.
        /// </summary>
        private bool isOneCornerDim(Corner[] cn, Material[] mat)
        {
            int[] cornerIdx = new int[1] {-1};
            Corner first = getNotSimpleFirstCorner(cn, cornerIdx);
            if (first == null)
                return false;
            for (int i = 0; i < cn.Length; ++i)
            {
                if (cn[i].ObjState != FinalFurConst.CONST_SIMPLE)
                    if (!cn[i].equals(first) || !FurUtil.compareMaterial(mat[cornerIdx[0]], mat[i]))
                        return false;

            }
            return true;
        }
        /// <summary>
        /// Creates either one dimension for the first shaped corner or one per corner. j % 3 &gt; 0
        /// marks LT and RT as top, and j / 2 == 0 marks LB and LT, whose right flag is rotate
        /// itself, while RT and RB take !rotate.
        /// </summary>
        private List<int> createSmpBoardDataSize(bCADEditor ctxt, SmpBoardData data, double[] bp,
            double scale, double @out, bool hole, bool rotate, DimensionDraw dimD, int holeIdx)
        {
            Corner[] dataArray = getCornerObjArray(data);
            Material[] cornersMaterial = getCornersMaterial(holeIdx);
            List<int> ret = new List<int>();
            if (isOneCornerDim(dataArray, cornersMaterial))
            {
                for (int j=0;j<dataArray.Length;++j)
                {
                    if (dataArray[j].ObjState != FinalFurConst.CONST_SIMPLE)
                    {
                        ret.AddRange(createCornerDim(ctxt, bp, j%3>0, ((j/2 == 0)? rotate : !rotate),
                                                     hole, data.aSize, data.bSize, scale, @out, 
                                                     dataArray[j], cornersMaterial[j], dimD));
                        break;
                    }
                }
            }
            else
            {
                for (int j = 0; j < dataArray.Length; ++j)
                {
                    ret.AddRange(createCornerDim(ctxt, bp, j % 3 > 0, ((j / 2 == 0) ? rotate : !rotate),
                                                  hole, data.aSize, data.bSize, scale, @out,
                                                  dataArray[j], cornersMaterial[j], dimD));
                }
            }
            return ret;
        }
        /// <summary>
        /// Builds the legend text: a dash and the designation; for edge holes not at mid thickness,
        /// the depth position, counted from the other face in the main view; then the quantity with
        /// its unit in brackets. With thickness 16, a depth of 8 adds nothing, and 5 in the main
        /// view is shown as 11.
        /// </summary>
        private string getHoleNameQtty(IHoleElem elem, bool mainView)
        {
            string ret = "-" + elem.getHoleDesignation();
            double zCoord = elem.getZCoord(m_thickness, mainView);
            if ((elem.HoleDirection & FurnitureConstants.HOLE_FROM_EDGE) > 0 &&
                !Tolerances.CompareDistance(zCoord, m_thickness / 2))
            {
                if (mainView)
                    zCoord = m_thickness - zCoord;
                ret += " " + PanelDrawing.PanelDrawing.ID_HOLE_EDGE_Z_DEEPING + " " + 
                       Round.round(zCoord, dim.DimensionConst.DimensionPrec,
                                   dim.DimensionConst.DecimalSeparator,
                                   true);
            }
            string elemCap = PanelDrawing.PanelDrawing.STR_HOLE_OTV;
            if (elem is HoleGroup)
                elemCap = PanelDrawing.PanelDrawing.ID_PIECES;
            string elemQtty = elem.getHoleQtty() + elemCap;
            ret += " (" + elemQtty + ")";
            return ret;
        }
        /// <summary>
        /// Widths of a legend entry: [0] is the sign at 1.2 times its size, or 0 without signs, in
        /// which case the one-based number is part of the text; [1] is the text; [2] is their sum.
        /// The text is measured as for the main view.
        /// </summary>
        private double[] getHoleNameLen(bCADEditor ctxt, IHoleElem elem, OneTypeHole oth)
        {
            double[] ret = new double[3];
            string str;
            str = getHoleNameQtty(elem, true);
            if (oth == null)
            {
                ret[0] = 0;
                str = (elem.HoleIndex + 1) + str;
            }
            else
                ret[0] = oth.getSignHSize(PanelDrConst.SIGN_SIZE, elem.HoleIndex, false) * 1.2;
            ret[1] = bCAD.textLength(str, PanelDrConst.FONT_NAME, PanelDrConst.FONT_W);
            ret[2] = ret[1] + ret[0];
            return ret;
        }
        /// <summary>
        /// Without signs, the entry is its one-based number plus the text. With signs, a sign is
        /// drawn first, half its width in and half a row up, and the text follows with the width
        /// reduced by the sign. sid picks the sign variant from the drilling side and view for edge
        /// and through holes, while groups keep 4. Returns one id, or a group of both.
        /// </summary>
        private int createHoleName(bCADEditor ctxt, double[] bp, IHoleElem elem, double width,
            double h, bool mainView, OneTypeHole oth)
        {
            string str = getHoleNameQtty(elem, mainView);
            int[] ids = null;
            double[] vb = new double[3] { bp[0], bp[1] , bp[2]};
            if (oth == null)
            {
                ids = new int[1];
                str = (elem.HoleIndex + 1) + str;
            }
            else
            {
                ids = new int[2];
                double sizeH =oth.getSignHSize(PanelDrConst.SIGN_SIZE, elem.HoleIndex, false);
                vb[0] += sizeH/2 * 1.2;
                vb[1] += h / 2;
                int sid = 4;
                if (elem is Hole)
                {
                    Hole hole = (Hole)elem;
                    int holeDir = hole.HoleDirection;
                    if ((holeDir & FinalFurConst.HOLE_FROM_EDGE) > 0)
                        sid = 1;
                    else if ((holeDir & FinalFurConst.HOLE_FROM_TO) > 0)
                        sid = mainView ? 1 : 2;
                    else if ((holeDir & FinalFurConst.HOLE_FROM_FRONT) > 0)
                        sid = mainView ? 2 : 1;
                }
                ids[0] = oth.drawPlaneHole(vb, PanelDrConst.SIGN_SIZE, elem.HoleIndex, sid);
                vb[0] = bp[0] + sizeH * 1.2;
                width -= sizeH * 1.2;
                vb[1] -= PanelDrConst.FONT_H/2;
            }
            double width_back_text = bCAD4.bCAD.setTextLineWidth(PanelDrConst.FONT_H / 17);
            ids[ids.Length - 1] = create_bCAD_String(vb, str, width, PanelDrConst.FONT_W,
                                    PanelDrConst.FONT_H, TEXT_SLANT, PanelDrConst.FONT_NAME);
            bCAD4.bCAD.setTextLineWidth(width_back_text);
            if (ids.Length == 1)
                return ids[0];
            return bCAD4.bCAD.makeGroup(ids);
        }
        //выводит названия отверстий, возвращает робочую высоту
        private double createHoleNames(bCADEditor ctxt, double[] bp, IHoleElem[] hole, double width, bool mainView, string cap, OneTypeHole oth, List<int> ms, bool draw) 
        {
            // Writes a caption line, then lays the entries out left to right in rows no wider than
            // width. An entry that fits stays on the current row, and on a fresh row it is written
            // even if it is too long. On a partly used row, an entry is squeezed in if the space
            // left is at least two thirds of its text length; otherwise i is decremented and it is
            // retried on a new row. With draw false nothing is created and only the height is
            // returned.
            if (hole == null) return 0;
            double[] vb = new double[3] { bp[0], bp[1]-PanelDrConst.FONT_H, bp[2] };
            if (draw && ms != null)
            {
                bCAD4.bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
                double width_back_text = bCAD4.bCAD.setTextLineWidth(PanelDrConst.FONT_H / 14);
                ms.Add(create_bCAD_String(vb, cap, width, PanelDrConst.FONT_W, PanelDrConst.FONT_H, TEXT_SLANT, PanelDrConst.FONT_NAME));
                bCAD4.bCAD.setTextLineWidth(width_back_text);
            }
            // Row height is the font height, or the sign height times 1.2 plus 1 when that is
            // larger.
            double strHeight = (oth == null) ? PanelDrConst.FONT_H : Math.Max(oth.getSignHSize(PanelDrConst.SIGN_SIZE, 1, false)*1.2 + 1, PanelDrConst.FONT_H); 
            double curWidth = width;
            bool lastLen = true;  //длинная надпись последней стоит
            vb[1] -= strHeight;
            for (int i = 0; i < hole.Length; ++i)
            {


                double[] nameLen = getHoleNameLen(ctxt, hole[i], oth);
                if (nameLen[2] <= curWidth)
                {
                    if (draw && ms != null)
                        ms.Add(createHoleName(ctxt, vb, hole[i], curWidth, strHeight, mainView, oth));
                    lastLen = false;
                    curWidth -= nameLen[2] + PanelDrConst.FONT_W;
                    vb[0] += nameLen[2] + PanelDrConst.FONT_W;
                }
                else if (lastLen)
                {
                    if (draw && ms!=null)
                        ms.Add(createHoleName(ctxt, vb, hole[i], curWidth, strHeight, mainView, oth));
                    vb[1] -= strHeight;
                    vb[0] = bp[0];
                }
                else if ((curWidth - nameLen[0]) / nameLen[1] >= 0.666)
                {
                    if (draw && ms != null)
                        ms.Add(createHoleName(ctxt, vb, hole[i], curWidth, strHeight, mainView, oth));
                    vb[1] -= strHeight;
                    vb[0] = bp[0];
                    curWidth = width;
                    lastLen = true;
                }
                else
                {
                    --i;
                    vb[1] -= strHeight;
                    vb[0] = bp[0];
                    curWidth = width;
                    lastLen = true;
                }
            }
            // A row break after the last entry left an empty row below it, which is not counted.
            if (lastLen)
                return bp[1] - vb[1] - strHeight;
            return bp[1] - vb[1];
        }
        /// <summary>
        /// A configured face name replaces the default caption with the name in quotes plus the
        /// holes suffix.
        /// </summary>
        private string FaceHoleName()
        {
            string ret = PanelDrawing.PanelDrawing.ID_DRAW_FACE_HOLE;
            string frontName = PanelDrawingSettings.Default.FaceSideName;
            if (!string.IsNullOrEmpty(frontName))
                ret = '\"' + frontName + "\" " + PanelDrawing.PanelDrawing.ID_DRAW_HOLES;
            return ret;
        }
        private string BackHoleName()
        {
            string ret = PanelDrawing.PanelDrawing.ID_DRAW_BACK_HOLE;
            string backName = PanelDrawingSettings.Default.BackSideName;
            if (!string.IsNullOrEmpty(backName))
                ret = '\"' + backName + "\" " + PanelDrawing.PanelDrawing.ID_DRAW_HOLES;
            return ret;
        }
        /// <summary>
        /// Measures the face and edge lists. The captions do not change the height, since each
        /// caption takes one font height whatever its text.
        /// </summary>
        protected internal virtual double getHoleNamesHeightFace(bCADEditor ctxt, double width, OneTypeHole oth)
        {
            double[] vb = new double[3];
            string faceCap = FaceHoleName(), backCap = BackHoleName(); 
            vb[1] -= createHoleNames(ctxt, vb, m_draw_face_hole, width, true, faceCap, oth, null, false);
            vb[1] -= createHoleNames(ctxt, vb, m_draw_edge_hole, width, true, backCap, oth, null, false);
            return Math.Abs(vb[1]);
        }
        /// <summary>
        /// The name of the first draw group, when set, replaces the default caption.
        /// </summary>
        private string holeName(HoleGroup[] grp)
        {
            string name = PanelDrawing.PanelDrawing.ID_DRAW_FUR_HOLE;
            if (grp != null)
            {
                HoleGroup group = _draw_hole_group[0];
                if (!string.IsNullOrEmpty(group.Name))
                    name = group.Name;
            }
            return name;
        }
        /// <summary>
        /// Measures the back list and the group list.
        /// </summary>
        protected internal virtual double getHoleNamesHeightBack(bCADEditor ctxt, double width, OneTypeHole oth)
        {
            double[] vb = new double[3];
            vb[1] -= createHoleNames(ctxt, vb, m_draw_back_hole, width, true, PanelDrawing.PanelDrawing.ID_DRAW_EDGE_HOLE, oth, null, false);
            string realName = holeName(_draw_hole_group);
            vb[1] -= createHoleNames(ctxt, vb, _draw_hole_group, width, true, realName, oth, null, false);
            return Math.Abs(vb[1]);
        }
        /// <summary>
        /// Height of all legends: the face block plus the back block.
        /// </summary>
        protected internal virtual double getHoleNamesHeight(bCADEditor ctxt, double width, OneTypeHole oth)
        {
            return getHoleNamesHeightFace(ctxt, width, oth) + getHoleNamesHeightBack(ctxt, width, oth);
        }

        /// <summary>
        /// Face block: face holes, then edge holes, drawn for the view set in drawType.
        /// </summary>
        protected internal virtual List<int> createHoleNamesFace (bCADEditor ctxt, double[] bp, double width, int drawType, OneTypeHole oth)
        {
            List<int> ms = new List<int>();
            double[] vb = new double[3] { bp[0], bp[1], bp[2] };
            bool mainViev = (drawType & DRAW_FACE_VIEW) > 0;

            string faceCap = FaceHoleName();
            vb[1] -= createHoleNames(ctxt, vb, m_draw_face_hole, width, mainViev, faceCap, oth, ms, true);
            vb[1] -= createHoleNames(ctxt, vb, (IHoleElem[])m_draw_edge_hole, width, mainViev, PanelDrawing.PanelDrawing.ID_DRAW_EDGE_HOLE, oth, ms, true);
            return ms;
        }
        //выводит названия отверстий начиная с заданной точки, возвращает id
        protected internal virtual List<int> createHoleNamesBack(bCADEditor ctxt, double[] bp, double width, int drawType, OneTypeHole oth)
        {
            // Back block: back holes and hole groups, with the view flag inverted as in
            // drawBackViewHoles.
            List<int> ms = new List<int>();
            double[] vb = new double[3] { bp[0], bp[1], bp[2] };
            bool mainViev = (drawType & DRAW_BACK_VIEW) > 0;

            string backCap = BackHoleName();
            vb[1] -= createHoleNames(ctxt, vb, m_draw_back_hole, width, !mainViev, backCap, oth, ms, true);
            string realName = holeName(_draw_hole_group);
            vb[1] -= createHoleNames(ctxt, vb, _draw_hole_group, width, !mainViev, realName, oth, ms, true);
            return ms;
        }
        /// <summary>
        /// All legends in one block, in the same order used for numbering: face, back, edge,
        /// groups.
        /// </summary>
        protected internal virtual List<int> createHoleNames(bCADEditor ctxt, double[] bp, double width, int drawType, OneTypeHole oth)
        {
            List<int> ms = new List<int>();
            double[] vb = new double[3] { bp[0], bp[1], bp[2] };
            bool faceV = (drawType & DRAW_FACE_VIEW) > 0;
            bool backV = (drawType & DRAW_BACK_VIEW) > 0;

            string faceCap = FaceHoleName();
            string backCap = BackHoleName();
            vb[1] -= createHoleNames(ctxt, vb, m_draw_face_hole, width, faceV, faceCap, oth, ms, true);
            vb[1] -= createHoleNames(ctxt, vb, m_draw_back_hole, width, !backV, backCap, oth, ms, true);
            vb[1] -= createHoleNames(ctxt, vb, (IHoleElem[])m_draw_edge_hole, width, faceV, PanelDrawing.PanelDrawing.ID_DRAW_EDGE_HOLE, oth, ms, true);
            string realName = holeName(_draw_hole_group);
            vb[1] -= createHoleNames(ctxt, vb, _draw_hole_group, width, !backV, realName, oth, ms, true);    
            return ms;
        }
        /// <summary>
        /// Draws the coordinate sign at a corner: a square three dimension heights wide, two arrows
        /// four heights long along X and Y from the sign's corner, and X and Y labels. Arrow type
        /// and size are changed for the two arrows only and restored before the text. With dim_h
        /// 3.5, the square is 10.5, the arrows 14 and the offset 3.5.
        /// </summary>
        protected internal virtual int createCornerSign(bCADEditor ctxt, double[] bp, int corner, DimensionDraw dimD)
        {
            DimensionParam dimP = dimD._DimensionParam;
            int oldArrow = dimP.arrow;
            double oldArrowSize = dimP.dimArr;
            dimP.arrow = 1;
            dimP.dimArr = dimP.dim_h;
            int[] output = new int[5];

            double bp0sizeA = dimP.dim_h * 3, big_bp0sizeA = dimP.dim_h * 4;
            double lenOffset = big_bp0sizeA - bp0sizeA;
            double offsetWord = dimP.dim_h / 5;
            double[] bp0, bp1, p, word;
            bp0 = new double[3] { bp[0], bp[1], bp[2] };
            bp1 = new double[3] { bp[0], bp[1], bp[2] };
            p = new double[3] { bp[0], bp[1], bp[2] };
            word = new double[3] { bp[0], bp[1], bp[2] };
            int ggx, ggy;
            if (corner == FinalFurConst.CORNER_LEFTBOT)
            {
                bp0[0] += lenOffset; bp0[1] += lenOffset;
                ggx = 1; ggy = 1;
            }
            else if (corner == FinalFurConst.CORNER_LEFTTOP)
            {
                bp0[0] += lenOffset; bp1[1] += big_bp0sizeA;
                ggx = 1; ggy = -1;
            }
            else if (corner == FinalFurConst.CORNER_RIGHTBOT)
            {
                bp0[1] += lenOffset; bp1[0] += big_bp0sizeA;
                ggx = -1; ggy = 1;
            }
            else if (corner == FinalFurConst.CORNER_RIGHTTOP)
            {
                bp1[0] += big_bp0sizeA; bp1[1] += big_bp0sizeA;
                ggx = -1; ggy = -1;
            }
            else
                throw new ApplicationException ("Unknown corner constant");
            p[0] = bp1[0] + big_bp0sizeA * ggx; p[1] = bp1[1];
            word[0] = bp1[0]; word[1] = bp1[1] + big_bp0sizeA * ggy;
            output[0] = dimD.new_arrow(bp1, p);
            output[1] = dimD.new_arrow(bp1, word);
            bCAD4.bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
            bCAD4.bCAD.setLineWidth(PanelDrConst.SOLID_LINE_WIDTH);
            bCAD4.bCAD.setLinePattern(PanelDrConst.SOLID);
            output[2] = bCAD4.bCAD.createRect(bp0, bp0sizeA, bp0sizeA);

            dimP.arrow = oldArrow; dimP.dimArr = oldArrowSize;
            if (corner == FinalFurConst.CORNER_LEFTTOP ||
                corner == FinalFurConst.CORNER_RIGHTTOP)
            {
                p[1] = bp[1] + big_bp0sizeA - dimP.dim_h;
                word[1] = bp[1];
            }
            else
            {
                p[1] = bp[1];
                word[1] = bp[1] + big_bp0sizeA - dimP.dim_h;
            }
            if (corner == FinalFurConst.CORNER_LEFTBOT || 
                corner == FinalFurConst.CORNER_LEFTTOP)
            {
                p[0] = bp[0] + big_bp0sizeA;
                word[0] = bp[0] - dimP.dim_w - offsetWord;
            }
            else
            {
                p[0] = bp[0] - dimP.dim_w;
                word[0] = bp[0] + big_bp0sizeA + offsetWord;
            }
            double width_back_text = bCAD4.bCAD.setTextLineWidth(dimP.dim_h / 17);
            output[3] = create_bCAD_String(p, "X", 100, dimP.dim_w,
                                        dimP.dim_h, TEXT_SLANT, PanelDrConst.FONT_NAME);
            output[4] = create_bCAD_String(word, "Y", 100, dimP.dim_w,
                                        dimP.dim_h, TEXT_SLANT, PanelDrConst.FONT_NAME);
            bCAD4.bCAD.setTextLineWidth(width_back_text);
            return bCAD4.bCAD.makeGroup(output);
        }

        /// <summary>
        /// Horizontal dimension anchors: the bottom and top ends of the left side, then the bottom
        /// and top ends of the right side, from slots 7, 6, 2 and 3.
        /// </summary>
        private double[][] getBaseHorzDimPoint(double[][] boardBase)
        {
            double[][] ret = new double[4][];
            for (int i = 0; i < 4; ++i)
                ret[i] = new double[3];
            FurUtil.copy_vect(ret[0], boardBase[7]);
            FurUtil.copy_vect(ret[1], boardBase[6]);
            FurUtil.copy_vect(ret[2], boardBase[2]);
            FurUtil.copy_vect(ret[3], boardBase[3]);
            return ret;
        }
        /// <summary>
        /// Vertical dimension anchors: the left and right ends of the bottom side, then the left
        /// and right ends of the top side, from slots 0, 1, 5 and 4.
        /// </summary>
        private double[][] getBaseVertDimPoint(double[][] boardBase)
        {
            double[][] ret = new double[4][];
            for (int i = 0; i < 4; ++i)
                ret[i] = new double[3];
            FurUtil.copy_vect(ret[0], boardBase[0]);
            FurUtil.copy_vect(ret[1], boardBase[1]);
            FurUtil.copy_vect(ret[2], boardBase[5]);
            FurUtil.copy_vect(ret[3], boardBase[4]);
            return ret;
        }
        /// <summary>
        /// Copies the hole point, mirrors its X for the back view, then scales and places it.
        /// </summary>
        private double[] getHoleSetPoint(double[] basePoint, double[] bp, double scale, bool mainView)
        {
            double[] setPoint = Vectmatr.arrayCopy(basePoint);
            if (!mainView)
                PanelDrUtils.mirrorHoleCoord(setPoint, m_sizeA, double.NaN, double.NaN);
            scaleMovePoint(setPoint, bp, scale);
            return setPoint;
        }
        /// <summary>
        /// Walks the column from the first row upward to the first occupied cell; returns null for
        /// an empty column. The top, left and right variants walk from the other ends.
        /// </summary>
        private double[] getBotHoleCoord(int colIdx, HoleElemArray holeArr, double[] bp, double scale, bool mainView)
        {
            int rowCount = holeArr.RowCount, rowIdx = 0;
            for (int i = 0; i < rowCount; ++i)
            {
                RowItem item = holeArr.getRowItem(rowIdx, colIdx);
                if (item == null)
                    ++rowIdx;
                else
                    return getHoleSetPoint(item.Base, bp, scale, mainView);
            }
            return null;
        }
        private double[] getTopHoleCoord(int colIdx, HoleElemArray holeArr, double[] bp, double scale, bool mainView)
        {
            int rowCount = holeArr.RowCount, rowIdx = rowCount - 1;
            for (int i = 0; i < rowCount; ++i)
            {
                RowItem item = holeArr.getRowItem(rowIdx, colIdx);
                if (item == null)
                    --rowIdx;
                else
                    return getHoleSetPoint(item.Base, bp, scale, mainView);
            }
            return null;
        }
        private double[] getLeftHoleCoord(int rowIdx, HoleElemArray holeArr, double[] bp, double scale, bool mainView)
        {
            int colCount = holeArr.ColCount, colIdx = 0;
            for (int i = 0; i < colCount; ++i)
            {
                RowItem item = holeArr.getRowItem(rowIdx, colIdx);
                if (item == null)
                    ++colIdx;
                else
                    return getHoleSetPoint(item.Base, bp, scale, mainView);
            
            }
            return null;
        }
        private double[] getRightHoleCoord(int rowIdx, HoleElemArray holeArr, double[] bp, double scale, bool mainView)
        {
            int colCount = holeArr.ColCount, colIdx = colCount - 1;
            for (int i = 0; i < colCount; ++i)
            {
                RowItem item = holeArr.getRowItem(rowIdx, colIdx);
                if (item == null)
                    --colIdx;
                else
                    return getHoleSetPoint(item.Base, bp, scale, mainView);
            }
            return null;
        }
        /// <summary>
        /// Dimensions horizontal hole positions from the nearer side: X values up to half of A from
        /// the left anchor, the rest from the right anchor as A minus X. With DRAW_SERIES_POS each
        /// dimension chains from the previous hole; otherwise all start at the anchor. Values
        /// within 0.001 of the edge are skipped. On a 600 board with X 32, 300 and 568, 300 is not
        /// past the middle, so 32 and 300 are measured from the left and 32 from the right.
        /// </summary>
        private void createHorzNearestPointHolePos(bCADEditor ctxt, double[] bp, double scale, double outH, bool bot, bool mainView, HoleElemArray holeArr, double[] x, double[][] baseHorz, DimensionDraw dimD, List<int> ms)
        {
            DimensionParam dimP = dimD._DimensionParam;
            dimP.cleanDimValues();
            double[] vAncor = new double[3], vAncorPrev = new double[3], vPos = new double[3];
            double[] vDim8, vDim5;
            if (bot)
            {
                vDim8 = mainView ? baseHorz[0] : baseHorz[2];
                vDim5 = mainView ? baseHorz[2] : baseHorz[0];
                vPos[1] = bp[1] - outH;
            }
            else
            {
                vPos[1] = bp[1] + m_sizeB * scale + outH;
                vDim8 = mainView ? baseHorz[1] : baseHorz[3];
                vDim5 = mainView ? baseHorz[3] : baseHorz[1];
            }
            int midIdx = x.Length;
            double prevApplyedPos = 0;
            bool firstHole = true;
            for (int i = 0; i < x.Length; ++i)
            {
                if (x[i] > m_sizeA / 2)
                {
                    midIdx = i;
                    break;
                }
            }
            FurUtil.copy_vect(vAncorPrev, vDim8);
            for (int i = 0; i < midIdx; ++i)
            {
                if (Math.Abs(x[i]) > 0.001)
                {
                    if (bot)
                        vAncor = getTopHoleCoord(i, holeArr, bp, scale, mainView);
                    else
                        vAncor = getBotHoleCoord(i, holeArr, bp, scale, mainView);
                    // Without a hole in that column, the left half falls back to bp, while the
                    // right half below skips the column.
                    if (vAncor == null)
                        vAncor = FurUtil.cloneVect(bp);
                    vPos[0] = vAncor[0];
                
                    dimP.mainDim = PanelDrUtils.getStepString(x[i] - prevApplyedPos, 0, true, PanelDrConst.STEP_DIVISOR);
                    int handle = PanelDrUtils.createFurDim(vAncorPrev, vAncor, vPos, 
                                                           LineOrientation.HORIZ,
                                                           dimD, dimP,
                                                           firstHole && !PanelDrConst.DRAW_SERIES_POS, 
                                                           PanelDrConst.DRAW_BASE_DOT, 
                                                           PanelDrConst.DRAW_ZERO_IN_BASE);
                    firstHole = false;
                    ms.Add(handle);
                    if (PanelDrConst.DRAW_SERIES_POS)
                    {
                        FurUtil.copy_vect(vAncorPrev, vAncor);
                        prevApplyedPos = x[i];
                    }
                }
            }
            FurUtil.copy_vect(vAncorPrev, vDim5);
            prevApplyedPos = 0;
            firstHole = true;
            for (int i = x.Length-1; i >= midIdx; --i)
            {
                double curPos = m_sizeA - x[i];
                if (Math.Abs(curPos) > 0.001)
                {
                    if (bot)
                        vAncor = getTopHoleCoord(i, holeArr, bp, scale, mainView);
                    else
                        vAncor = getBotHoleCoord(i, holeArr, bp, scale, mainView);
                    if (vAncor == null)
                        continue;
                    vPos[0] = vAncor[0];
                    dimP.mainDim = PanelDrUtils.getStepString(curPos - prevApplyedPos, 0, true, PanelDrConst.STEP_DIVISOR);
                    int handle = PanelDrUtils.createFurDim(vAncorPrev, vAncor, vPos,
                                                           LineOrientation.HORIZ,
                                                           dimD, dimP,
                                                           firstHole && !PanelDrConst.DRAW_SERIES_POS,
                                                           PanelDrConst.DRAW_BASE_DOT,
                                                           PanelDrConst.DRAW_ZERO_IN_BASE);
                    firstHole = false;
                    ms.Add(handle);
                    if (PanelDrConst.DRAW_SERIES_POS)
                    {
                        FurUtil.copy_vect(vAncorPrev, vAncor);
                        prevApplyedPos = m_sizeA - x[i];
                    }
                }
            }
        }
        /// <summary>
        /// Vertical counterpart along B, taking the hole at the left or right end of each row by
        /// left XOR mainView; a missing hole is logged and skipped.
        /// </summary>
        private void createVertNearestPointHolePos(bCADEditor ctxt, double[] bp, double scale, double outV, bool left, bool mainView, HoleElemArray holeArr, double[] y, double[][] baseVert, DimensionDraw dimD, List<int> ms)
        {
            if (y == null)
                return;
            DimensionParam dimP = dimD._DimensionParam;
            dimP.cleanDimValues();
            double[] vAncor = new double[3], vAncorPrev = new double[3], vPos = new double[3];
            double[] vDim0, vDim10;
            if (left)
            {
                vDim0 = baseVert[0];
                vDim10 = baseVert[2];
                vPos[0] = bp[0] - outV;
            }
            else
            {
                vPos[0] = bp[0] + m_sizeA * scale + outV;
                vDim0 = baseVert[1];
                vDim10 = baseVert[3];
            }
            int midIdx = y.Length;
            double prevApplyedPos = 0;
            bool firstHole = true;
            for (int i = 0; i < y.Length; ++i)
            {
                if (y[i] > m_sizeB / 2)
                {
                    midIdx = i;
                    break;
                }
            }
            FurUtil.copy_vect(vAncorPrev, vDim0);
            for (int i = 0; i < midIdx; ++i)
            {
                if (Math.Abs(y[i]) > 0.001)
                {
                    if (left ^ mainView)
                        vAncor = getLeftHoleCoord(i, holeArr, bp, scale, mainView);
                    else
                        vAncor = getRightHoleCoord(i, holeArr, bp, scale, mainView);
                    if (vAncor == null)
                    {
                        baseDir.traceErrorMessage(foStrings.ID_ERROR + "::" + BoardName + ": getLeftHoleCoord\\getRightHoleCoord(1)");
                        continue;
                    }
                    vPos[1] = vAncor[1];
                    dimP.mainDim = PanelDrUtils.getStepString(y[i] - prevApplyedPos, 0, true, PanelDrConst.STEP_DIVISOR);
                    int handle = PanelDrUtils.createFurDim(vAncorPrev, vAncor, vPos,
                                                           LineOrientation.VERT,
                                                           dimD, dimP,
                                                           firstHole && !PanelDrConst.DRAW_SERIES_POS,
                                                           PanelDrConst.DRAW_BASE_DOT,
                                                           PanelDrConst.DRAW_ZERO_IN_BASE);
                    firstHole = false;
                    ms.Add(handle);
                    if (PanelDrConst.DRAW_SERIES_POS)
                    {
                        FurUtil.copy_vect(vAncorPrev, vAncor);
                        prevApplyedPos = y[i];
                    }
                }
            }
            FurUtil.copy_vect(vAncorPrev, vDim10);
            prevApplyedPos = 0;
            firstHole = true;
            for (int i = y.Length-1; i >= midIdx; --i)
            {
                double curPos = m_sizeB - y[i];
                if (Math.Abs(curPos) > 0.001)
                {
                    if (left ^ mainView)
                        vAncor = getLeftHoleCoord(i, holeArr, bp, scale, mainView);
                    else
                        vAncor = getRightHoleCoord(i, holeArr, bp, scale, mainView);
                    if (vAncor == null)
                    {
                        baseDir.traceErrorMessage(foStrings.ID_ERROR + "::" + BoardName + ": getLeftHoleCoord\\getRightHoleCoord(2)");
                        continue;
                    }
                    vPos[1] = vAncor[1];
                    dimP.mainDim = PanelDrUtils.getStepString(curPos - prevApplyedPos, 0, true, PanelDrConst.STEP_DIVISOR);
                    int handle = PanelDrUtils.createFurDim(vAncorPrev, vAncor, vPos,
                                                           LineOrientation.VERT,
                                                           dimD, dimP,
                                                           firstHole && !PanelDrConst.DRAW_SERIES_POS,
                                                           PanelDrConst.DRAW_BASE_DOT,
                                                           PanelDrConst.DRAW_ZERO_IN_BASE);
                    firstHole = false;
                    ms.Add(handle);
                    if (PanelDrConst.DRAW_SERIES_POS)
                    {
                        FurUtil.copy_vect(vAncorPrev, vAncor);
                        prevApplyedPos = m_sizeB - y[i];
                    }
                }
            }
        }
        /// <summary>
        /// Dimensions horizontal hole positions all from the configured base corner. In the back
        /// view the X list is read backwards and measured from the other side, and values within
        /// 0.001 of either edge are skipped. The anchor hole comes from the bottom or top of each
        /// column, computed at the origin, then flipped in Y for top corners and in X by corner and
        /// view before bp is added.
        /// </summary>
        private void createHorzPointHolePos(bCADEditor ctxt, double[] bp, double scale, double outH, bool bot, bool mainView, HoleElemArray holeArr, double[] x, double[][] baseHorz, DimensionDraw dimD, List<int> ms)
        {
            DimensionParam dimP = dimD._DimensionParam;
            dimP.cleanDimValues();
            double[] vPos, vAncorPrev;
            double[] vBp = new double[3];
            bool corn = PanelDrConst.CORNER == FinalFurConst.CORNER_LEFTBOT || 
                        PanelDrConst.CORNER == FinalFurConst.CORNER_LEFTTOP;
            bool changeLast = PanelDrConst.CORNER == FinalFurConst.CORNER_LEFTTOP ||
                              PanelDrConst.CORNER == FinalFurConst.CORNER_RIGHTTOP;
            bool botHole;
            double sizeA = m_sizeA * scale, sizeB = m_sizeB * scale;
            //высота выноса
            double[] vHeight = new double[3];
            if (bot)
            {
                if (corn)  vAncorPrev = baseHorz[0];
                else vAncorPrev = baseHorz[2];
                vHeight[1] = bp[1] - outH;
                botHole = changeLast;
            }
            else 
            {
                if (corn) vAncorPrev = baseHorz[1];
                else vAncorPrev = baseHorz[3];
                vHeight[1] = bp[1] + sizeB + outH;
                botHole = !changeLast;
            }
            double prevPos = 0;
            vPos = new double[3];
            FurUtil.copy_vect(vPos, vAncorPrev);
            bool firstHole = true;
            for (int i = 0; i < x.Length; ++i)
            {
                int newIdx = mainView ? i : x.Length - i - 1;
                double curPos = Math.Abs(mainView ? x[newIdx] : m_sizeA - x[newIdx]);
                if (Math.Abs(curPos) > 0.001 &&
                    Math.Abs(m_sizeA - curPos) > 0.001)
                {
                    // With DRAW_SERIES_POS the value becomes the distance from the previous hole;
                    // otherwise prevPos stays 0.
                    curPos = Math.Abs(curPos - prevPos);
                    double[] curHole = new double[3];
                    if (botHole)
                        curHole = getBotHoleCoord(newIdx, holeArr, vBp, scale, true);
                    else
                        curHole = getTopHoleCoord(newIdx, holeArr, vBp, scale, true);
                    if (curHole == null)
                        curHole = new double[3];
                    else
                        curHole[2] = bp[2];
                    if (changeLast)
                        curHole[1] = bp[1] + sizeB - curHole[1];
                    else
                        curHole[1] += bp[1];
                    if (corn)
                        curHole[0] = bp[0] + (mainView ? curHole[0] : sizeA - curHole[0]);
                    else
                        curHole[0] = bp[0] + (mainView ? sizeA - curHole[0] : curHole[0]);
                    dimP.mainDim = PanelDrUtils.getStepString(curPos, 0, true, PanelDrConst.STEP_DIVISOR);
                    
                    vHeight[0] = curHole[0];
                    int handle = PanelDrUtils.createFurDim(vPos, curHole, vHeight,
                                                           LineOrientation.HORIZ,
                                                           dimD, dimP,
                                                           firstHole && !PanelDrConst.DRAW_SERIES_POS,
                                                           PanelDrConst.DRAW_BASE_DOT,
                                                           PanelDrConst.DRAW_ZERO_IN_BASE);
                    firstHole = false;
                    ms.Add(handle);
                    if (PanelDrConst.DRAW_SERIES_POS)
                    {
                        FurUtil.copy_vect(vPos, curHole);
                        prevPos = mainView ? x[newIdx] : m_sizeA - x[newIdx];
                    }
                }
            }
        }
        /// <summary>
        /// Vertical counterpart from the configured base corner, taking each row's left or right
        /// hole by side, view and corner; a missing hole is logged and skipped.
        /// </summary>
        private void createVertPointHolePos(bCADEditor ctxt, double[] bp, double scale, double outV, bool left, bool mainView, HoleElemArray holeArr, double[] y, double[][] baseVert, DimensionDraw dimD, List<int> ms)
        {
            DimensionParam dimP = dimD._DimensionParam;
            dimP.cleanDimValues();
            double[] vPos = new double[3], pos = new double[3];
            double[] vAncorPrev = null;
            double[] vBp = new double[3];

            bool top = PanelDrConst.CORNER == FinalFurConst.CORNER_LEFTBOT ||
                        PanelDrConst.CORNER == FinalFurConst.CORNER_LEFTTOP;
            bool good = PanelDrConst.CORNER == FinalFurConst.CORNER_LEFTTOP ||
                              PanelDrConst.CORNER == FinalFurConst.CORNER_RIGHTTOP;
            bool rightHole;
            double sizeA = m_sizeA * scale, sizeB = m_sizeB * scale;
            if (left)
            {
                if (good)
                    vAncorPrev = baseVert[2];
                else
                    vAncorPrev = baseVert[0];
                vPos[0] = bp[0] - outV;
                rightHole = mainView & top || (!mainView & !top);
            }
            else
            {
                if (good) 
                    vAncorPrev = baseVert[3];
                else
                    vAncorPrev = baseVert[1];
                vPos[0] = bp[0] + sizeA + outV;
                rightHole = mainView & !top || (!mainView & top);
            }
            double prevPos = 0;
            bool firstHole = true;
            FurUtil.copy_vect(pos, vAncorPrev);
            for (int i = 0; i < y.Length; ++i)
            {
                double curPos = Math.Abs(y[i]);
                if (Math.Abs(curPos) > 0.001 &&
                    Math.Abs(m_sizeB - curPos) > 0.001)
                {
                    curPos = Math.Abs(curPos - prevPos);
                    double[] curHole = new double[3];
                    if (rightHole)
                        curHole = getRightHoleCoord(i, holeArr, vBp, scale, mainView);
                    else
                        curHole = getLeftHoleCoord(i, holeArr, vBp, scale, mainView);
                    if (curHole == null)
                        baseDir.traceErrorMessage(foStrings.ID_ERROR + "::" + BoardName + ": getLeftHoleCoord\\getRightHoleCoord(3)");
                    else
                    {
                        if (top)
                            curHole[0] += bp[0];
                        else
                            curHole[0] = bp[0] + sizeA - curHole[0];
                        if (good)
                            curHole[1] = bp[1] + sizeB - curHole[1];
                        else
                            curHole[1] += bp[1];
                        dimP.mainDim = PanelDrUtils.getStepString(curPos, 0, true, PanelDrConst.STEP_DIVISOR);
                        vPos[1] = curHole[1];
                        int handle = PanelDrUtils.createFurDim(pos, curHole, vPos,
                                                               LineOrientation.VERT,
                                                               dimD, dimP,
                                                               firstHole && !PanelDrConst.DRAW_SERIES_POS,
                                                               PanelDrConst.DRAW_BASE_DOT,
                                                               PanelDrConst.DRAW_ZERO_IN_BASE);
                        firstHole = false;
                        ms.Add(handle);
                        if (PanelDrConst.DRAW_SERIES_POS)
                        {
                            FurUtil.copy_vect(pos, curHole);
                            prevPos = y[i];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a row-and-column table of the holes, then dimensions their X and Y values either
        /// to the nearer side (NEAREST_CORNER) or from the configured base corner.
        /// </summary>
        protected internal virtual List<int> createHolesPos(bCADEditor ctxt, double[] bp, double scale, double outH, double outV, bool bot, bool left, bool mainView, IHoleElem[] hole, DimensionDraw dimD)
        {
            List<int> ms = new List<int>();
            if (hole == null)
                return ms;

            double[][] basePointZero = getGabaritSizeBasePoints(bp, scale, mainView);
            double[][] baseHorz = getBaseHorzDimPoint(basePointZero);
            double[][] baseVert = getBaseVertDimPoint(basePointZero);
            HoleElemArray holeArr = new HoleElemArray(m_sizeA, m_sizeB, hole);
            if (!PanelDrConst.NEAREST_CORNER) 
                holeArr.setBaseCorner(PanelDrConst.CORNER);
            holeArr.prepareForFastAccess();
            double[] posX = holeArr.getXValues();
            double[] posY = holeArr.getYValues();
            if (PanelDrConst.NEAREST_CORNER)
                createHorzNearestPointHolePos(ctxt, bp, scale, outH, bot, mainView, holeArr, posX, baseHorz, dimD, ms);
            else
                createHorzPointHolePos(ctxt, bp, scale, outH, bot, mainView, holeArr, posX, baseHorz, dimD, ms);
            if (PanelDrConst.NEAREST_CORNER)
                createVertNearestPointHolePos(ctxt, bp, scale, outV, left, mainView, holeArr, posY, baseVert, dimD, ms); 
            else
                createVertPointHolePos(ctxt, bp, scale, outV, left, mainView, holeArr, posY, baseVert, dimD, ms);
            return ms;
        }
        /// <summary>
        /// Caption of the view: the configured face or back side name when set, otherwise the
        /// default for that view.
        /// </summary>
        protected internal virtual int createViewCaption(bCADEditor ctxt, double[] bp, bool mainView, double width)
        {
            bCAD4.bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
            double width_back_text = bCAD4.bCAD.setTextLineWidth(PanelDrConst.FONT_H / 14);
            string backName = PanelDrawing.PanelDrawing.ID_DRAW_FACE_FULL;
            string frontName = PanelDrawingSettings.Default.FaceSideName;
            string realBackName = PanelDrawingSettings.Default.BackSideName;
            if (!string.IsNullOrEmpty(frontName))
                backName = frontName;
            string realFrontName = PanelDrawing.PanelDrawing.ID_DRAW_BACK_FULL;
            if (!string.IsNullOrEmpty(realBackName))
                realFrontName = realBackName;
            string capName = mainView ? backName : realFrontName;
            int ret = create_bCAD_String(bp, capName, width, PanelDrConst.FONT_W,
                                 PanelDrConst.FONT_H, TEXT_SLANT, PanelDrConst.FONT_NAME);
            bCAD4.bCAD.setTextLineWidth(width_back_text);
            return ret;
        }

        /// <summary>
        /// Grid footnote, only for figured boards with the grid on; the step is formatted with a
        /// comma.
        /// </summary>
        private string getGridTT()
        {
            return PanelDrConst.DRAW_GRID && _board is FigBoard ? 
                   PanelDrawing.PanelDrawing.ID_FIG_BOARD_GRID + Round.round(PanelDrConst.GRID_STEP, dim.DimensionConst.DimensionPrec, ',', true) + '.' :
                   string.Empty;
        }
        /// <summary>
        /// Footnote for step dimensions, which also notes edge sizes when edges are drawn.
        /// </summary>
        private string getDimensionTT()
        {
            if (!PanelDrConst.USE_STEP)
                return string.Empty;
            string ret = PanelDrawing.PanelDrawing.ID_STEP_VAL + 
                         Round.round(PanelDrConst.STEP_VALUE, dim.DimensionConst.DimensionPrec, ',', true) + 
                         PanelDrawing.PanelDrawing.ID_REAL_SIZE;
            if (PanelDrConst.DRAW_EDGE && m_drEdge != null && m_drEdge.Count>0)
                ret += PanelDrawing.PanelDrawing.ID_EDGE_SIZE;
            else 
                ret += '.';
            return ret;
        }
        /// <summary>
        /// Counts the same lines createTT writes.
        /// </summary>
        protected internal override int getTTCount()
        {
            int cnt = 0;
            if (!string.IsNullOrEmpty(getDimensionTT()))
                ++cnt;
            if (!string.IsNullOrEmpty(getGridTT()))
                ++cnt;
            return cnt;
        }
        /// <summary>
        /// Writes the dimension footnote at bp and the grid footnote one font height above it, then
        /// restores the text line width.
        /// </summary>
        protected internal virtual List<int> createTT(double[] bp, double width)
        {
            string dim = getDimensionTT();
            string grid = getGridTT();
            List<int> ids = new List<int>();
            if (string.IsNullOrEmpty(dim) && string.IsNullOrEmpty(grid))
                return ids;
            bCAD4.bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
            double old_width = bCAD4.bCAD.setTextLineWidth(PanelDrConst.FONT_H / 17);
            double[] vp;
            vp = new double[3] { bp[0], bp[1], bp[2] };
            if (!string.IsNullOrEmpty(dim))
            {
                int tmp = create_bCAD_String(vp, dim, width, PanelDrConst.FONT_W,
                                 PanelDrConst.FONT_H, TEXT_SLANT, PanelDrConst.FONT_NAME);
                ids.Add(tmp);
                vp[1] += PanelDrConst.FONT_H;
            }
            if (!string.IsNullOrEmpty(grid))
            {
                int tmp = create_bCAD_String(vp, grid, width, PanelDrConst.FONT_W,
                                PanelDrConst.FONT_H, TEXT_SLANT, PanelDrConst.FONT_NAME);
                ids.Add(tmp);
            }
            bCAD4.bCAD.setTextLineWidth(old_width);
            return ids;
        }
    }
}

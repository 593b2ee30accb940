/*
 * Builds the edge lists used to draw a furniture panel. For simple, figured and bent boards it
 * turns board edges, hole edges, form-milling items and straight-sawcut items into DrawingEdge
 * entries, each with a contour, a label point and a unit direction. Format-testing and IEdge
 * variants build lighter entries without that geometry. Contours are placed in scaled drawing
 * coordinates, pushed out by m_deltaEdge, and reflected in x when the board's botNorm flag is
 * false. Board and hole edges are filtered by isGoodEdge, and most entries go through
 * testDrawingEdge, which merges an entry equal to one already stored; hole processing briefly
 * flips the sign of the shared m_deltaEdge field.
 */
using System;
using System.Collections.Generic;
using drarebex.geom;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
    public class DrawingEdgeCreator
    {
        #region Attributes

        /// <summary>
        /// Offset in scaled drawing units by which each contour is pushed away from the board
        /// outline. Straight pieces add it after board sizes are multiplied by m_scale, while
        /// contour offsets divide it by m_scale first. getDrawingHoleEdge(board) negates it for the
        /// duration of its hole loop.
        /// </summary>
        private double m_deltaEdge;
        /// <summary>
        /// Factor from board units to drawing units; defaults to 1 and is changed only through the
        /// write-only Scale property.
        /// </summary>
        private double m_scale = 1;
        #endregion

        /// <summary>
        /// deltaEdge is stored as given, without scaling, so it is read as a distance in drawing
        /// units.
        /// </summary>
        public DrawingEdgeCreator(double scale, double deltaEdge)
        {
            m_deltaEdge = deltaEdge;
            Scale = scale;
        }


        /// <summary>
        /// Write-only; changing it between calls rescales later contours but leaves m_deltaEdge as
        /// it was.
        /// </summary>
        public double Scale
        {
            set { m_scale = value; }
        }

        /// <summary>
        /// Returns the board's distinct edge kinds as IEdge objects: good board and hole edges,
        /// minus simple ones, deduplicated by geometry, followed by the deduplicated form-milling
        /// and sawcut shapes. If the board has no board or hole edges at all, baseCur stays null
        /// and only the form-milling list is returned. That list is itself null when the board has
        /// no milling or sawcut either.
        /// </summary>
        public virtual List<fo.Edges.IEdge> getDifferentEdgeDraw(fo.BoardObject board)
        {
            List<fo.Edge> baseCur = getAllGoodEdges(board);
            // Simple edges are removed before deduplication, so a simple edge never hides a
            // distinct one.
            baseCur = removeSimpleEdge(baseCur);
            // Deduplication keeps the first edge of each geometry group, so the order from
            // getAllGoodEdges (outline before holes) decides which instance survives.
            baseCur = getAllDifferentEdge(baseCur);
            List<fo.Edges.IEdge> formMill = getAllDifferentEdge(getFormMillingEdge(board));
            if (baseCur == null)
                return formMill;
            List<fo.Edges.IEdge> result = new List<fo.Edges.IEdge>();
            double t = board.Thickness;
            for (int i = 0; i < baseCur.Count; i++)
                result.Add(getIEdge(baseCur[i],t));
            if (formMill != null)
                result.AddRange(formMill);
            return result;
        }

        /// <summary>
        /// Format-testing variant that uses the same board, hole and milling sources as
        /// getDrawingBoardEdge, but builds no contours, label points or directions and assigns no
        /// Index. Returns null for a board that is none of the three known types, whereas
        /// getDrawingBoardEdge returns an empty list there.
        /// </summary>
        public virtual List<DrawingEdge> getDrawingBoardEdgeForFormatTesting(fo.BoardObject board)
        {
            List<DrawingEdge> baseList = null;
            if (board is fo.SmpBoard)
                baseList = getSmpBoardDrawingEdgeForFormatTesting((fo.SmpBoard)board);
            else if (board is fo.FigBoard)
                baseList = getFigBoardDrawingEdgeForFormatTesting((fo.FigBoard)board);
            else if (board is fo.BentBoard)
                baseList = getBentBoardDrawingEdgeForFormatTesting((fo.BentBoard)board);
            else
                return null;
            List<DrawingEdge> result = new List<DrawingEdge>();
            if (baseList != null)
                result.AddRange(baseList);
            List<DrawingEdge> holeEdge = getDrawingHoleEdgeForFormatTesting(board);
            if (holeEdge != null)
                result.AddRange(holeEdge);
            List<DrawingEdge> formMillingEdge = getFormMillingDrawingEdgeForFormatTesting(board);
            if (formMillingEdge != null && formMillingEdge.Count > 0)
                result.AddRange(formMillingEdge);
            return result;
        }

        /// <summary>
        /// Collects drawable edges in a fixed order (outline, then holes, then form milling and
        /// sawcuts) and numbers them with consecutive characters from startIdx. For example,
        /// startIdx 'A' with two outline edges and one hole gives Index values 'A', 'B', 'C', so
        /// the order of the three AddRange steps decides the labels.
        /// </summary>
        public virtual List<DrawingEdge> getDrawingBoardEdge(fo.BoardObject board, char startIdx)
        {
            List<DrawingEdge> baseList=null;
            if(board is fo.SmpBoard)
                baseList=getSmpBoardDrawingEdge((fo.SmpBoard)board);
            else if(board is fo.FigBoard)
                baseList=getFigBoardDrawingEdge((fo.FigBoard)board);
            else if(board is fo.BentBoard)
                baseList=getBentBoardDrawingEdge((fo.BentBoard)board);
            else
                return new List<DrawingEdge>();
            List<DrawingEdge> result = new List<DrawingEdge>();
            if (baseList != null && baseList.Count > 0)
                result.AddRange(baseList);
            List<DrawingEdge> holeEdge=getDrawingHoleEdge(board);
            if(holeEdge!=null && holeEdge.Count>0)
                result.AddRange(holeEdge);
            List<DrawingEdge> formMillingEdge = getFormMillingDrawingEdge(board);
            if (formMillingEdge != null && formMillingEdge.Count > 0)
                result.AddRange(formMillingEdge);

            // startIdx is a by-value char, so incrementing it here leaves the caller's variable
            // unchanged; a following call needs the next free character passed in.
            for (int i = 0; i < result.Count; i++)
                result[i].Index=startIdx++;
            return result;
        }

        /// <summary>
        /// Every IEdge here is created with PanelDrConst.ROOTEDGE as its root and the given board
        /// thickness.
        /// </summary>
        private fo.Edges.IEdge getIEdge(fo.Edge edge, double t)
        {
            return fo.FurUtil.getIEdgeObject(PanelDrConst.ROOTEDGE,edge,t);
        }

        /// <summary>
        /// Only _edge[0] of each hole is read, and holes are expected to carry at least one edge
        /// here. Entries hold no path, point or direction, and equal ones are merged by
        /// testDrawingEdge.
        /// </summary>
        private List<DrawingEdge> getDrawingHoleEdgeForFormatTesting(fo.BoardObject board)
        {
            if (board._holes == null)
                return null;
            List<DrawingEdge> result = new List<DrawingEdge>();
            double t = board.Thickness;
            for (int i = 0; i < board._holes.Length; i++)
            {
                fo.Edge edge = board._holes[i]._edge[0];
                if (isGoodEdge(edge, board))
                {
                    DrawingEdge drEdge = new DrawingEdge(edge, getIEdge(edge, t), null, null, null);
                    testDrawingEdge(drEdge, result);
                }
            }
            return result;
        }

        /// <summary>
        /// Form-milling entries are appended without a merge check. Both sawcut chains go through
        /// testDrawingEdge, so a sawcut equal to any earlier entry, milling included, is folded
        /// into it instead of being added.
        /// </summary>
        private List<DrawingEdge> getFormMillingDrawingEdgeForFormatTesting(fo.BoardObject board)
        {
            List<DrawingEdge> result = new List<DrawingEdge>();
            for (fo.FormMilling item = board.formMilling; item != null; item = item.Next)
            {
                DrawingEdge drEdge = new DrawingEdge(item, null, null);
                result.Add(drEdge);
            }
            for (fo.StraightSawcut item = board.straightSawcut; item != null; item = item.Next)
            {
                DrawingEdge drEdge = new DrawingEdge(item, null, null);
                testDrawingEdge(drEdge, result);
            }
                for (fo.StraightSawcut item = board.straightSawcut1; item != null; item = item.Next)
                {
                    DrawingEdge drEdge = new DrawingEdge(item, null, null);
                    testDrawingEdge(drEdge, result);
                }
                return result;
        }

        /// <summary>
        /// The shared m_deltaEdge is negated before the per-hole calls and negated back afterwards,
        /// so each hole contour is offset with the opposite sign to the outline. For example, delta
        /// 3 becomes -3 inside the loop and is 3 again on return.
        /// </summary>
        private List<DrawingEdge> getDrawingHoleEdge(fo.BoardObject board)
        {
            if (board._holes == null)
                return null;
            m_deltaEdge *= -1;
            List<DrawingEdge> result = new List<DrawingEdge>();
            for (int i = 0; i < board._holes.Length; i++)
            {
                // A rejected hole or a failed offset gives null, which testDrawingEdge discards.
                DrawingEdge drEdge = getDrawingHoleEdge(board, board._holes[i]);
                testDrawingEdge(drEdge, result);
            }
            m_deltaEdge *= -1;
            return result;
        }

        /// <summary>
        /// Builds entries for form milling and both sawcut chains, each with a label point and
        /// direction in scaled drawing coordinates. When botNorm is false, points are reflected in
        /// x about half the scaled width. Milling contours are scaled but not offset by
        /// m_deltaEdge.
        /// </summary>
        private List<DrawingEdge> getFormMillingDrawingEdge(fo.BoardObject board)
        {
            // vert is only scratch storage handed to the scale call, while basePoint and dir are
            // reused for every item in all three loops.
            double[] vert = new double[3], basePoint = new double[3], dir = new double[3];
            double szA = board.SizeA, szB = board.SizeB, szAhalf = szA * m_scale / 2;
            List<DrawingEdge> result = new List<DrawingEdge>();
            for (fo.FormMilling item = board.formMilling; item != null; item = item.Next)
            {
                ContBase.Contour c = item.getFormMillingPathInBoard(szA, szB);
                c.scale(vert, m_scale);
                // The label sits on a middle segment of the milling's main contour, with clockWise
                // passed as false whatever the contour's actual winding.
                getFigBoardEdgePoints(c.getMainContourShape(), basePoint, dir, false);
                if (!board.botNorm)
                {
                    fo.BoardUtil.mirrorAxis(basePoint, 0, szAhalf, true);
                    fo.BoardUtil.mirrorAxis(dir, 0, 0.0, true);
                }

                DrawingEdge drEdge = new DrawingEdge(item, basePoint, dir);
                result.Add(drEdge);
            }
            fo.StraightSawcut it = board.straightSawcut;
            if (it != null)
            {
                // Sawcut lines are resolved against the board's main outline, wrapped as a
                // one-element array of vertex rows.
                double[][] baseVert = new double[1][] { board.getBoardContour().getMainContourShape() };
                double[][] outerV = null, base0V = null, next0V = null;
                for (; it != null; it = it.Next)
                {
                    it.getLinesInBoardCoordSystem(baseVert, ref outerV, ref base0V, ref next0V);
                    // A sawcut that yields no outer line gets no entry.
                    if (outerV == null)
                        continue;
                    fo.FurUtil.scaleVert(outerV[0], m_scale, m_scale, 0);
                    // The label point is the midpoint of the first outer line, whose two xyz
                    // points sit at offsets 0 and 3.
                    basePoint[0] = (outerV[0][0] + outerV[0][3]) / 2;
                    basePoint[1] = (outerV[0][1] + outerV[0][4]) / 2;
                    basePoint[2] = (outerV[0][2] + outerV[0][5]) / 2;

                    // The direction is the line's perpendicular (y1 - y0, x0 - x1). For example, a
                    // line from (0,0) to (100,0) gives (0,-100), which normalizes to (0,-1).
                    dir[0] = outerV[0][4] - outerV[0][1];
                    dir[1] = outerV[0][0] - outerV[0][3];
                    dir[2] = 0;
                    Vectmatr.vectNormal(dir);
                    if (!board.botNorm)
                    {
                        fo.BoardUtil.mirrorAxis(basePoint, 0, szAhalf, true);
                        fo.BoardUtil.mirrorAxis(dir, 0, 0.0, true);
                    }
                    DrawingEdge drEdge = new DrawingEdge(it, basePoint, dir);
                    testDrawingEdge(drEdge, result);
                }
            }
            // The second chain is handled like the first, and its entries are merged against
            // everything already collected, including the first chain's.
            fo.StraightSawcut it1 = board.straightSawcut1;
            if (it1 != null)
            {
                double[][] baseVert = new double[1][] { board.getBoardContour().getMainContourShape() };
                double[][] outerV = null, base0V = null, next0V = null;
                for (; it1 != null; it1 = it1.Next)
                {
                    it1.getLinesInBoardCoordSystem(baseVert, ref outerV, ref base0V, ref next0V);
                    if (outerV == null)
                        continue;
                    fo.FurUtil.scaleVert(outerV[0], m_scale, m_scale, 0);
                    basePoint[0] = (outerV[0][0] + outerV[0][3]) / 2;
                    basePoint[1] = (outerV[0][1] + outerV[0][4]) / 2;
                    basePoint[2] = (outerV[0][2] + outerV[0][5]) / 2;

                    dir[0] = outerV[0][4] - outerV[0][1];
                    dir[1] = outerV[0][0] - outerV[0][3];
                    dir[2] = 0;
                    Vectmatr.vectNormal(dir);
                    if (!board.botNorm)
                    {
                        fo.BoardUtil.mirrorAxis(basePoint, 0, szAhalf, true);
                        fo.BoardUtil.mirrorAxis(dir, 0, 0.0, true);
                    }
                    DrawingEdge drEdge = new DrawingEdge(it1, basePoint, dir);
                    testDrawingEdge(drEdge, result);
                }
            }
            
            return result;
        }

        /// <summary>
        /// Gathers the raw shape objects of milling and both sawcut chains, in that order. Returns
        /// null instead of an empty array when there are none, and getAllDifferentEdge passes that
        /// null on.
        /// </summary>
        private fo.Edges.IEdge[] getFormMillingEdge(fo.BoardObject board)
        {
            List<fo.Edges.IEdge> all = new List<fo.Edges.IEdge>();
            for (fo.FormMilling item = board.formMilling; item != null; item = item.Next)
                all.Add(item.Edge);
            for (fo.StraightSawcut it = board.straightSawcut; it != null; it = it.Next)
                all.Add(it.GeomForm);
            for (fo.StraightSawcut it = board.straightSawcut1; it != null; it = it.Next)
                all.Add(it.GeomForm);
            if(all.Count==0)
                return null;
            return all.ToArray();
        }
        /// <summary>
        /// Takes outline edges only from SmpBoard and FigBoard; for any other board type only hole
        /// edges contribute. Returns null when no edge was found at all, but an empty list when
        /// edges exist and none pass isGoodEdge.
        /// </summary>
        private List<fo.Edge> getAllGoodEdges(fo.BoardObject board)
        {
            List<fo.Edge> res = new List<fo.Edge>();
            fo.Edge[] ar = null;
            if (board is fo.SmpBoard)
                ar = ((fo.SmpBoard)board).BoardEdges;
            else if (board is fo.FigBoard)
                ar = ((fo.FigBoard)board).BoardEdges;
            if (ar != null)
                res.AddRange(ar);
            if (board._holes != null)
            {
                for (int i = 0; i < board._holes.Length; i++)
                {
                    if (board._holes[i]._edge == null || board._holes[i]._edge.Length < 1)
                        continue;
                    ar = board._holes[i]._edge;
                    if (ar != null)
                        res.AddRange(ar);
                }
            }
            if (res.Count == 0)
                return null;
            List<fo.Edge> temp = new List<fo.Edge>();
            for (int i = 0; i < res.Count; i++)
            {
                fo.Edge ed = res[i];
                if (isGoodEdge(ed, board))
                    temp.Add(ed);
            }
            return temp;
        }

        /// <summary>
        /// Treats a null item as success and an Add result of 0 or 1 as accepted; any other result
        /// code gives false.
        /// </summary>
        private bool addContItem(ContBase.ContPath path, ContBase.ContItem item)
        {
            if (item == null)
                return true;
            int res = path.Add(item);
            return (res == 0 || res == 1);
        }

        /// <summary>
        /// Builds one hole's entry: the hole contour is offset by m_deltaEdge / m_scale (already
        /// negated by the caller), scaled to drawing units and labelled on a middle segment. The
        /// winding of the unoffset contour is passed inverted to getFigBoardEdgePoints, so the
        /// perpendicular turns the other way than for an outline of the same winding. Returns null
        /// for a rejected edge or a failed offset.
        /// </summary>
        private DrawingEdge getDrawingHoleEdge(fo.BoardObject board, fo.BoardHole hole)
        {
            fo.Edge edge = hole._edge[0];
            if (!isGoodEdge(edge, board))
                return null;
            ContBase.ContPath baseContPath = hole.getHoleContPath();
            // The offset is divided by m_scale because the contour is still in board units and is
            // scaled afterwards. For example, delta -3 at scale 0.5 offsets by -6 board units,
            // which becomes -3 after scaling.
            ContBase.ContPath contPath = baseContPath.offset(m_deltaEdge / m_scale, true);
            if (contPath == null)
                return null;
            bool clockWise = ContBase.ContUtil.clockWise(baseContPath.getShape());
            double[] vert = new double[3], basePoint = new double[3], dir = new double[3];
            // Centre of the scaled board; its x value is the mirror line used when botNorm is
            // false.
            double[] boardCsOrigin = new double[3] { board.SizeA * m_scale / 2, board.SizeB * m_scale / 2, 0 };
            contPath.scale(vert, m_scale);
            getFigBoardEdgePoints(contPath.getShape(), basePoint, dir, !clockWise);
            if (!board.botNorm)
            {
                fo.BoardUtil.mirrorAxis(basePoint, 0, boardCsOrigin[0], true);
                fo.BoardUtil.mirrorAxis(dir, 0, 0.0, true);
                // The path is mirrored after basePoint and dir were taken from its unmirrored
                // shape, so all three end up reflected the same way.
                contPath.mirrorX(boardCsOrigin);
            }
            DrawingEdge drEdge = new DrawingEdge(edge, getIEdge(edge,board.Thickness), contPath, basePoint, dir);
            // 256 tags hole edges; outline pieces use 1 to 128 and figured-board edges use 1024.
            drEdge.Type = 256;
            return drEdge;
        }

        /// <summary>
        /// Picks one segment near the middle of a flat xyz vertex array, writing its midpoint to
        /// basePoint and a unit perpendicular to dir. idx = (Length - 1) / 6 * 3 uses integer
        /// division: 6 values (two points) give idx 0, and 9 or 12 values give idx 3, the segment
        /// from the second point to the third. Needs at least two points; null or empty input
        /// leaves basePoint and dir untouched.
        /// </summary>
        private void getFigBoardEdgePoints(double[] vert, double[] basePoint, double[] dir, bool clockWise)
        {
            if (vert == null || vert.Length == 0)
                return;
            int idx = (vert.Length - 1) / 6 * 3;
            basePoint[0] = (vert[idx] + vert[idx + 3]) / 2.0;
            basePoint[1] = (vert[idx + 1] + vert[idx + 4]) / 2.0;
            basePoint[2] = (vert[idx + 2] + vert[idx + 5]) / 2.0;
            // clockWise reverses the segment, so after the fixed rotation below the perpendicular
            // lands on the other side.
            if (clockWise)
            {
                dir[0] = vert[idx] - vert[idx + 3];
                dir[1] = vert[idx + 1] - vert[idx + 4];
                dir[2] = vert[idx + 2] - vert[idx + 5];
            }
            else
            {
                dir[0] = vert[idx + 3] - vert[idx];
                dir[1] = vert[idx + 4] - vert[idx + 1];
                dir[2] = vert[idx + 5] - vert[idx + 2];
            }
            Vectmatr.vectNormal(dir);
            // Rotates the unit vector 90 degrees counter-clockwise, (x, y) to (-y, x), so (1,0)
            // becomes (0,1); z is left as normalized.
            double tmp = dir[0];
            dir[0] = -dir[1];
            dir[1] = tmp;
        }

        /// <summary>
        /// Offsets the figured outline by m_deltaEdge / m_scale into one path per object and pairs
        /// path[i] with edges[i], so BoardEdges must hold at least as many entries as the offset
        /// returns. A null offset result gives null, which getDrawingBoardEdge treats as no outline
        /// edges.
        /// </summary>
        private List<DrawingEdge> getFigBoardDrawingEdge(fo.FigBoard board)
        {
            fo.Edge[] edges = board.BoardEdges;
            List<DrawingEdge> result = new List<DrawingEdge>();
            ContBase.ContPath basePath = board.getContour().MainContour;
            ContBase.ContPath[] path = basePath.getOffsetedPathesByObjects(m_deltaEdge / m_scale, false);
            if (path == null)
                return null;
            // Winding is read once from the unoffset outline and applied to every offset piece.
            bool clockWise = ContBase.ContUtil.clockWise(basePath.getShape());
            double[] vert = new double[3], basePoint = new double[3], dir = new double[3];
            double[] boardCsOrigin = new double[3] { board.SizeA * m_scale / 2, board.SizeB * m_scale / 2, 0 };
            double t = board.Thickness;
            for (int i = 0; i < path.Length; i++)
            {
                if (isGoodEdge(edges[i], board))
                {
                    path[i].scale(vert, m_scale);
                    getFigBoardEdgePoints(path[i].getShape(), basePoint, dir, clockWise);
                    if (!board.botNorm)
                    {
                        fo.BoardUtil.mirrorAxis(basePoint, 0, boardCsOrigin[0], true);
                        fo.BoardUtil.mirrorAxis(dir, 0, 0.0, true);
                        // The path is mirrored after its label point and direction were computed
                        // from the unmirrored shape.
                        path[i].mirrorX(boardCsOrigin);
                    }

                    addDrawingEdge(edges[i], t, path[i], basePoint, dir, 1024, result);
                }
            }
            return result;
        }

        /// <summary>
        /// Draws the bent board flat as a rectangle getSweepNoDeltaLen() wide and SizeB high. One
        /// Corner with ObjState 0 stands for all four corners, so no corner pieces are made and
        /// each side is lengthened by m_deltaEdge at both ends. There is no botNorm mirroring, and
        /// edges[0] to edges[3] must exist.
        /// </summary>
        private List<DrawingEdge> getBentBoardDrawingEdge(fo.BentBoard board)
        {
            fo.Edge[] edges = board.BoardEdges;
            List<DrawingEdge> result = new List<DrawingEdge>();
            fo.Corner cn = new fo.Corner();
            double sweep = board.getSweepNoDeltaLen(), sizeB = board.SizeB, t = board.Thickness;
            cn.ObjState = 0;
            ContBase.ContItem item;
            double[] basePoint = new double[3], dir = new double[3];
            // Sides are checked in the order bottom, left, top, right and tagged 1, 2, 4, 8.
            if (isGoodEdge(edges[0], board))
            {
                item = getHorzContItem(cn, cn, false, sweep, sizeB, basePoint, dir, false);
                addDrawingEdge(edges[0], t, item, basePoint, dir, 1, result);
            }
            if (isGoodEdge(edges[1], board))
            {
                item = getVertContItem(cn, cn, false, sweep, sizeB, basePoint, dir, false);
                addDrawingEdge(edges[1], t, item, basePoint, dir, 2, result);
            }
            if (isGoodEdge(edges[2], board))
            {
                item = getHorzContItem(cn, cn, true, sweep, sizeB, basePoint, dir, false);
                addDrawingEdge(edges[2], t, item, basePoint, dir, 4, result);
            }
            if (isGoodEdge(edges[3], board))
            {
                item = getVertContItem(cn, cn, true, sweep, sizeB, basePoint, dir, false);
                addDrawingEdge(edges[3], t, item, basePoint, dir, 8, result);
            }
            return result;
        }

        /// <summary>
        /// Rejects an edge only when it is simple or not initialised, has no own _material, and its
        /// material_type points to nothing: 0, or 1 with no face material, or 2 with no back
        /// material. Any other material_type passes, as does any edge with its own material.
        /// </summary>
        private bool isGoodEdge(fo.Edge edge, fo.BoardObject board)
        {
            if (edge.isSimpleEdge() || edge.isNonInited())
            {
                if (edge._material == null)
                {
                    if (edge.material_type == 0)
                        return false;
                    if (edge.material_type == 1 && board.FaceMaterial == null)
                        return false;
                    if (edge.material_type == 2 && board.BackMaterial == null)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the left or right side between bottom corner cnB and top corner cnT in scaled
        /// drawing units, shifted outward by m_deltaEdge. At an end whose corner has ObjState 0,
        /// the segment is lengthened by m_deltaEdge to meet the neighbouring side. Returns null
        /// when the corners use up the whole height within 0.001, measured in unscaled units,
        /// unless hole is true.
        /// </summary>
        private ContBase.ContItem getVertContItem(fo.Corner cnB, fo.Corner cnT, bool right, 
            double sizeA, double sizeB, double[] basePoint, double[] dir, bool hole)
        {
            ContBase.ContItem item = null;
            if (!hole && Math.Abs(sizeB - cnB.Vsize - cnT.Vsize) < 0.001)
                return item;
            try
            {
                double[] vert = new double[6];
                vert[2] = 0;
                vert[5] = 0;
                // The right side runs top to bottom and the left side bottom to top, which fixes
                // the sign of dir.
                if (right)
                {
                    vert[0] = vert[3] = sizeA * m_scale + m_deltaEdge;

                    vert[1] = (sizeB - cnT.Vsize) * m_scale;
                    if (cnT.ObjState == 0)
                        vert[1] += m_deltaEdge;
                    vert[4] = cnB.Vsize * m_scale;
                    if (cnB.ObjState == 0)
                        vert[4] -= m_deltaEdge;
                }
                else
                {
                    // The left x is just -m_deltaEdge because the board's left side lies at x = 0
                    // in drawing coordinates.
                    vert[0] = vert[3] = -(m_deltaEdge);

                    vert[1] = cnB.Vsize * m_scale;
                    if (cnB.ObjState == 0)
                        vert[1] -= m_deltaEdge;
                    vert[4] = (sizeB - cnT.Vsize) * m_scale;
                    if (cnT.ObjState == 0)
                        vert[4] += m_deltaEdge;
                }
                // Example for the left side with sizeB 600, scale 1, delta 2 and both corners at
                // Vsize 0 and ObjState 0: vert runs from (-2,-2) to (-2,602), basePoint is
                // (-2,300), and dir (604,0) normalizes to (1,0).
                basePoint[0] = (vert[0] + vert[3]) / 2.0;
                basePoint[1] = (vert[1] + vert[4]) / 2.0;
                dir[0] = vert[4] - vert[1];
                dir[1] = vert[0] - vert[3];
                dir[2] = 0;
                Vectmatr.vectNormal(dir);
                item = new ContBase.PolyLine(vert);
            }
            catch (Exception)
            {
                // Any exception while building the polyline or normalizing yields null, which
                // addDrawingEdge ignores.
                item = null;
            }
            return item;
        }

        /// <summary>
        /// Horizontal counterpart of getVertContItem: the bottom or top side between left corner
        /// cnL and right corner cnR, at y = -m_deltaEdge or y = sizeB * m_scale + m_deltaEdge.
        /// Returns null when the Hsize of both corners covers sizeA within 0.001, unless hole is
        /// true.
        /// </summary>
        private ContBase.ContItem getHorzContItem(fo.Corner cnL, fo.Corner cnR, bool top, 
            double sizeA, double sizeB, double[] basePoint, double[] dir, bool hole)
        {
            ContBase.ContItem item = null;
            if (!hole && Math.Abs(sizeA - cnL.Hsize - cnR.Hsize) < 0.001)
                return item;
            try
            {
                double[] vert = new double[6];
                vert[2] = 0;
                vert[5] = 0;
                // The top runs left to right and the bottom right to left. For example, the top
                // side with sizeA 800, sizeB 600, scale 1, delta 2 and square corners gives vert
                // (-2,602) to (802,602), basePoint (400,602), and dir (0,-804) normalized to
                // (0,-1).
                if (top)
                {
                    vert[0] = cnL.Hsize * m_scale;
                    if (cnL.ObjState == 0)
                        vert[0] -= m_deltaEdge;

                    vert[3] = (sizeA - cnR.Hsize) * m_scale;
                    if (cnR.ObjState == 0)
                        vert[3] += m_deltaEdge;

                    vert[1] = vert[4] = sizeB * m_scale + m_deltaEdge;
                }
                else
                {
                    vert[0] = (sizeA - cnR.Hsize) * m_scale;
                    if (cnR.ObjState == 0)
                        vert[0] += m_deltaEdge;

                    vert[3] = cnL.Hsize * m_scale;
                    if (cnL.ObjState == 0)
                        vert[3] -= m_deltaEdge;

                    vert[1] = vert[4] = -(m_deltaEdge);
                }
                basePoint[0] = (vert[0] + vert[3]) / 2.0;
                basePoint[1] = (vert[1] + vert[4]) / 2.0;
                dir[0] = vert[4] - vert[1];
                dir[1] = vert[0] - vert[3];
                dir[2] = 0;
                Vectmatr.vectNormal(dir);
                item = new ContBase.PolyLine(vert);
            }
            catch (Exception)
            {
                item = null;
            }
            return item;
        }

        /// <summary>
        /// Builds the piece for one shaped corner, laid out for the bottom-left corner and then
        /// reflected across half the scaled width and/or height for right and top corners. ObjState
        /// 1 gives a quarter arc of radius Radius * m_scale + m_deltaEdge. ObjState 2 gives a
        /// straight cut from (ChamferH, -delta) to (-delta, ChamferV). Any other state returns
        /// null.
        /// </summary>
        private ContBase.ContItem getCornerContItem(fo.Corner cn, bool right, bool top, double sizeA, double sizeB, 
            double[] basePoint, double[] dir)
        {
            if (cn.ObjState == 0)
                return null;
            ContBase.ContItem item=null;
            try
            {
                if (cn.ObjState == 1)//скругление угла
                {
                    double r = cn.Radius * m_scale+m_deltaEdge;
                    // Start angle per corner: π for bottom-left, 3π/2 for bottom-right, 0 for
                    // top-right and π/2 for top-left; the arc always sweeps a quarter turn from
                    // there.
                    double begA = Math.PI;
                    if (right)
                    {
                        if (top)
                            begA = 0;
                        else
                            begA = Math.PI * 3 / 2;
                    }
                    else
                    {
                        if (top)
                            begA = Math.PI / 2;
                    }
                    // The centre sits Radius in from both sides; for example, radius 50 at scale 1
                    // on the top-right of an 800 by 600 board moves (50,50) to (750,550).
                    double[] arcCenter = new double[3] { cn.Radius * m_scale, cn.Radius * m_scale, 0 };
                    if (right)
                        fo.BoardUtil.mirrorAxis(arcCenter, 0, sizeA / 2 * m_scale, false);
                    if (top)
                        fo.BoardUtil.mirrorAxis(arcCenter, 1, sizeB / 2 * m_scale, false);
                    double[] vert1 = new double[3] { arcCenter[0] + r, arcCenter[1], 0 };
                    double[] vert2 = new double[3] { arcCenter[0], arcCenter[1] + r, 0 };
                    item = new ContBase.Arc(arcCenter, vert1, vert2, begA, begA + Math.PI / 2, 0.08726646259971647);
                    // The label point is the arc midpoint at begA + π/4, and dir is the normalized
                    // difference between that point and the arc centre.
                    fo.FurUtil.copy_vect(basePoint, ((ContBase.Arc)item).getArcPoint(begA + Math.PI / 4), 0, 0);
                    Vectmatr.Vsub(dir, arcCenter, basePoint);
                    Vectmatr.vectNormal(dir);
                }
                else if (cn.ObjState == 2)//срез угла* (скос этой кромки)
                {
                    // Chamfer lengths are scaled, and the delta offset is applied only to the
                    // coordinate that lies on the board edge.
                    double[] vert = new double[6] { cn.ChamferH * m_scale, -(m_deltaEdge), 0,
                        -(m_deltaEdge), cn.ChamferV * m_scale, 0 };
                    if (right)
                        fo.BoardUtil.mirrorAxis(vert, 0, sizeA / 2 * m_scale, true);
                    if (top)
                        fo.BoardUtil.mirrorAxis(vert, 1, sizeB / 2 * m_scale, true);
                    item = new ContBase.PolyLine(vert);
                    // Label point and perpendicular follow the same rule as the straight sides, so
                    // the cut's orientation after mirroring sets the sign of dir.
                    basePoint[0] = (vert[0] + vert[3]) / 2;
                    basePoint[1] = (vert[1] + vert[4]) / 2;
                    dir[0] = vert[4] - vert[1];
                    dir[1] = vert[0] - vert[3];
                    dir[2] = 0;
                    Vectmatr.vectNormal(dir);
                }
            }
            catch (Exception)
            {
                item = null;
            }
            return item;
        }

        /// <summary>
        /// Central merge step: null entries and those whose isSignedEdge is false are dropped. An
        /// entry equal to one already stored is folded into it through setLast instead of being
        /// appended, so the first occurrence keeps its list position. Each call scans the whole
        /// list linearly.
        /// </summary>
        private void testDrawingEdge(DrawingEdge drEdge, List<DrawingEdge> storage)
        {
            if (drEdge == null || !drEdge.isSignedEdge())
                return;
            for (int i = 0; i < storage.Count; i++)
            {
                if (storage[i].Equals(drEdge))
                {
                    storage[i].setLast(drEdge);
                    return;
                }
            }
            storage.Add(drEdge);
        }

        /// <summary>
        /// Format-testing entries carry only the edge, its IEdge and the type tag, with no path,
        /// point or direction.
        /// </summary>
        private void addDrawingEdgeForFormatTesting(double boardT, int type, fo.Edge edge, List<DrawingEdge> storage)
        {
            DrawingEdge drEdge = new DrawingEdge(edge, getIEdge(edge, boardT), null, null, null);
            drEdge.Type = type;
            testDrawingEdge(drEdge, storage);
        }

        private void addDrawingEdge(fo.Edge edge, double boardT, ContBase.ContPath path, double[] basePoint, double[] dir, 
            int type, List<DrawingEdge> storage)
        {
            DrawingEdge drEdge = new DrawingEdge(edge, getIEdge(edge, boardT), path, basePoint, dir);
            drEdge.Type = type;
            testDrawingEdge(drEdge, storage);
        }

        /// <summary>
        /// Wraps a single ContItem in a new ContPath. A null item, from a side fully taken by
        /// corners or a failed construction, adds nothing, and neither does an Add result other
        /// than 0 or 1.
        /// </summary>
        private void addDrawingEdge(fo.Edge edge, double boardT, ContBase.ContItem contItem, double[] basePoint, double[] dir,
            int type, List<DrawingEdge> storage)
        {
            if (contItem == null)
                return;
            ContBase.ContPath path = new ContBase.ContPath();
            int res = path.Add(contItem);
            if(res==0 || res==1)
                addDrawingEdge(edge, boardT, path,basePoint,dir, type, storage);
        }

        /// <summary>
        /// Keeps the first edge of each group that matches by equalsByGeomData, preserving order
        /// and skipping nulls, and works on a copy so the caller's list is untouched. For example,
        /// [a, b, a2] with a2 matching a gives [a, b]. Null or empty input is returned as is.
        /// </summary>
        private List<fo.Edge> getAllDifferentEdge(List<fo.Edge> edge)
        {
            if (edge == null || edge.Count == 0)
                return edge;
            List<fo.Edge> temp = new List<fo.Edge>(edge);
            List<fo.Edge> result = new List<fo.Edge>();
            for (int i = 0; i < temp.Count; i++)
            {
                fo.Edge it = temp[i];
                if (it == null)
                    continue;
                result.Add(it);
                for (int j = i + 1; j < temp.Count; j++)
                {
                    fo.Edge it1 = temp[j];
                    if (it1 == null)
                        continue;
                    if (it1.equalsByGeomData(it))
                        temp[j] = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Same first-wins deduplication for IEdge arrays using Equals, but null or empty input
        /// gives null instead of an empty list.
        /// </summary>
        private List<fo.Edges.IEdge> getAllDifferentEdge(fo.Edges.IEdge[] edge)
        {
            if (edge == null || edge.Length == 0)
                return null;
            fo.Edges.IEdge[] temp=new fo.Edges.IEdge[edge.Length];
            for (int i = 0; i < temp.Length; i++)
                temp[i] = edge[i];
            List<fo.Edges.IEdge> result=new List<fo.Edges.IEdge>();
            for(int i=0;i<temp.Length;i++)
            {
                if (temp[i] == null)
                    continue;
                result.Add(temp[i]);
                for (int j = i + 1; j < temp.Length; j++)
                {
                    if (temp[j] == null)
                        continue;
                    if (temp[j].Equals(temp[i]))
                        temp[j] = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Drops edges whose isSimpleEdge is true and keeps the order; entries must be non-null.
        /// Null or empty input is returned unchanged.
        /// </summary>
        private List<fo.Edge> removeSimpleEdge(List<fo.Edge> cur)
        {
            if (cur == null || cur.Count == 0)
                return cur;
            List<fo.Edge> result = new List<fo.Edge>();
            for (int i = 0; i < cur.Count; i++)
            {
                if (cur[i].isSimpleEdge())
                    continue;
                result.Add(cur[i]);
            }
            return result;
        }

        /// <summary>
        /// BoardEdges holds a corner edge only for a corner whose ObjState is not 0, so i steps
        /// past a corner slot only when that corner exists. For example, with only the top-left
        /// corner shaped, the layout is 0 bottom, 1 left, 2 top-left corner, 3 top, 4 right. A side
        /// is skipped when its corners leave 0.001 or less of straight length.
        /// </summary>
        private List<DrawingEdge> getSmpBoardDrawingEdgeForFormatTesting(fo.SmpBoard board)
        {
            fo.Edge[] edges = board.BoardEdges;
            List<DrawingEdge> result = new List<DrawingEdge>();
            double sizeA = board.SizeA, sizeB = board.SizeB, t = board.Thickness;
            int i = 0;
            if (isGoodEdge(edges[i], board) && (sizeA - board.cnLB.Hsize - board.cnRB.Hsize)> 0.001)
                addDrawingEdgeForFormatTesting(t, 1, edges[i], result);
            i++;
            if (board.cnLB.ObjState != 0)
            {
                if (isGoodEdge(edges[i], board))
                    addDrawingEdgeForFormatTesting(t, 16, edges[i], result);
                i++;
            }
            if (isGoodEdge(edges[i], board) && (sizeB - board.cnLB.Vsize - board.cnLT.Vsize) > 0.001)
                addDrawingEdgeForFormatTesting(t, 2, edges[i], result);
            i++;
            if (board.cnLT.ObjState != 0)
            {
                if (isGoodEdge(edges[i], board))
                    addDrawingEdgeForFormatTesting(t, 32, edges[i], result);
                i++;
            }
            if (isGoodEdge(edges[i], board) && (sizeA - board.cnLT.Hsize - board.cnRT.Hsize) > 0.001)
                addDrawingEdgeForFormatTesting(t, 4, edges[i], result);
            i++;
            if (board.cnRT.ObjState != 0)
            {
                if (isGoodEdge(edges[i], board))
                    addDrawingEdgeForFormatTesting(t, 64, edges[i], result);
                i++;
            }
            if (isGoodEdge(edges[i], board) && (sizeB - board.cnRB.Vsize - board.cnRT.Vsize) > 0.001)
                addDrawingEdgeForFormatTesting(t, 8, edges[i], result);
            i++;
            if (board.cnRB.ObjState != 0)
            {
                if (isGoodEdge(edges[i], board))
                    addDrawingEdgeForFormatTesting(t, 128, edges[i], result);
                i++;
            }
            return result;
        }

        /// <summary>
        /// Every figured-board edge that passes isGoodEdge gets type 1024, with no contour work.
        /// </summary>
        private List<DrawingEdge> getFigBoardDrawingEdgeForFormatTesting(fo.FigBoard board)
        {
            fo.Edge[] edges = board.BoardEdges;
            List<DrawingEdge> result = new List<DrawingEdge>();
            double t = board.Thickness;
            for (int i = 0; i < edges.Length; i++)
            {
                if (isGoodEdge(edges[i], board))
                    addDrawingEdgeForFormatTesting(t, 1024, edges[i], result);
            }
            return result;
        }

        private List<DrawingEdge> getBentBoardDrawingEdgeForFormatTesting(fo.BentBoard board)
        {
            fo.Edge[] edges = board.BoardEdges;
            // Types follow the side order bottom, left, top, right used in
            // getBentBoardDrawingEdge, and BoardEdges is expected to hold no more than four
            // entries here.
            int[] types = new int[] { 1, 2, 4, 8 };
            double t = board.Thickness;
            List<DrawingEdge> result = new List<DrawingEdge>();
            for (int i = 0; i < edges.Length; i++)
            {
                if (isGoodEdge(edges[i], board))
                    addDrawingEdgeForFormatTesting(t, types[i], edges[i], result);
            }
            return result;
        }

        /// <summary>
        /// Walks the same edge layout as the format-testing variant but builds geometry. When
        /// botNorm is false, the board is drawn from its other face: left and right corners swap
        /// for horizontal sides, the left side is placed on the right and the right side on the
        /// left, and corner pieces flip side.
        /// </summary>
        private List<DrawingEdge> getSmpBoardDrawingEdge(fo.SmpBoard board)
        {
            fo.Edge[] edges = board.BoardEdges;
            List<DrawingEdge> result = new List<DrawingEdge>();
            double sizeA = board.SizeA, sizeB = board.SizeB, t = board.Thickness;
            int i = 0;
            double[] basePoint = new double[3], dir = new double[3];
            ContBase.ContItem item;
            if (isGoodEdge(edges[i], board))
            {
                // With botNorm false, cnRB is passed as the left corner and cnLB as the right one,
                // matching the swapped placement.
                item = getHorzContItem(board.botNorm ? board.cnLB : board.cnRB, board.botNorm ? board.cnRB : board.cnLB,
                    false, sizeA, sizeB, basePoint, dir,false);
                addDrawingEdge(edges[i], t, item, basePoint, dir, 1, result);
            }
            i++;
            if (board.cnLB.ObjState != 0)
            {
                if (isGoodEdge(edges[i], board))
                {
                    item = getCornerContItem(board.cnLB, !board.botNorm, false, sizeA, sizeB, basePoint, dir);
                    addDrawingEdge(edges[i], t, item, basePoint, dir, 16, result);
                }
                i++;
            }
            if (isGoodEdge(edges[i], board))
            {
                item = getVertContItem(board.cnLB, board.cnLT, !board.botNorm, sizeA, sizeB, basePoint, dir, false);
                addDrawingEdge(edges[i], t, item, basePoint, dir, 2, result);
            }
            i++;
            if (board.cnLT.ObjState != 0)
            {
                if (isGoodEdge(edges[i], board))
                {
                    item = getCornerContItem(board.cnLT, !board.botNorm, true, sizeA, sizeB, basePoint, dir);
                    addDrawingEdge(edges[i], t, item, basePoint, dir, 32, result);
                }
                i++;
            }
            if (isGoodEdge(edges[i], board))
            {
                item = getHorzContItem(board.botNorm ? board.cnLT : board.cnRT, board.botNorm ? board.cnRT : board.cnLT,
                    true, sizeA, sizeB, basePoint, dir, false);
                addDrawingEdge(edges[i], t, item, basePoint, dir, 4, result);
            }
            i++;
            if (board.cnRT.ObjState != 0)
            {
                if (isGoodEdge(edges[i], board))
                {
                    item = getCornerContItem(board.cnRT, board.botNorm, true, sizeA, sizeB, basePoint, dir);
                    addDrawingEdge(edges[i], t, item, basePoint, dir, 64, result);
                }
                i++;
            }
            if (isGoodEdge(edges[i], board))
            {
                // Passing botNorm as the right flag puts the board's right edge on the right only
                // for a bottom-normal board; otherwise it lands at x = -m_deltaEdge.
                item = getVertContItem(board.cnRB, board.cnRT, board.botNorm, sizeA, sizeB, basePoint, dir, false);
                addDrawingEdge(edges[i], t, item, basePoint, dir, 8, result);
            }
            i++;
            if (board.cnRB.ObjState != 0)
            {
                if (isGoodEdge(edges[i], board))
                {
                    item = getCornerContItem(board.cnRB, board.botNorm, false, sizeA, sizeB, basePoint, dir);
                    addDrawingEdge(edges[i], t, item, basePoint, dir, 128, result);
                }
                i++;
            }
            return result;
        }
    }
}

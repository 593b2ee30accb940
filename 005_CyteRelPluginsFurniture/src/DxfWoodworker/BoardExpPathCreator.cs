/*
 * Turns the board held by the class into arrays of contour paths for export: the outline split
 * into runs of consecutive matching edges, hole contours, form milling contours and straight saw
 * cut lines, each in a requested winding where one is asked for. getEqualsEdgePath dispatches on
 * the board kind and builds outline runs through createBoardPathes, getEdgeEqualsItems and
 * createContPath. It then appends holes and reverses the whole set when the outline's winding
 * differs from the one wanted. getExportPahtes then removes, from such paths, the axis-aligned
 * segments lying on chosen sides of the sizeA by sizeB rectangle, splitting polylines and
 * regrouping items into connected paths. Methods return null rather than an empty array when
 * nothing is produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyteRel.Plugins.Furniture.DxfWoodworker;

using ContBase;
using drarebex.geom;


namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
    /// <summary>
    /// Every method reads the single board passed to the constructor; the class has no other field.
    /// </summary>
    public class BoardExpPathCreator
    {

        /// <summary>
        /// Board whose contour, edges, holes and machining lists every method reads; it is only set
        /// in the constructor.
        /// </summary>
        fo.BoardObject m_board;

        public BoardExpPathCreator(fo.BoardObject board)
        {
            m_board = board;
        }

       
        /// <summary>
        /// Returns the outline runs and hole paths of the board, or null when none are produced.
        /// onlyFig and face filter outline runs through isGoodEdge, and addExt and addHoles choose
        /// which parts are built. The two clockWise flags set the winding of outline and hole
        /// paths. A board that is neither SmpBoard nor FigBoard raises ApplicationException.
        /// </summary>
        public virtual ContPath[] getEqualsEdgePath(bool onlyFig,bool face, bool addExt, bool addHoles, bool clockWiseExt, bool clockWiseHoles)
        {       
            // The outline's current winding is taken from the first shape of this contour.
            Contour cont = m_board.getBoardContour();

            // Compares the wanted direction with the outer contour's direction once. Every
            // resulting path, hole paths included, is reversed together when they differ, so holes
            // are first set to the opposite of clockWiseHoles and end up in the requested direction.
            bool reverse = clockWiseExt != ContUtil.clockWise(cont.getAllShapes()[0]);

            ContPath[] pathes = null;
            if (m_board is fo.SmpBoard)
            {
                pathes = getEqualsEdgePath((fo.SmpBoard)m_board, cont, onlyFig, face, addExt, addHoles, clockWiseHoles != reverse);
            }
            else if (m_board is fo.FigBoard)
            {
                pathes = getEqualsEdgePath((fo.FigBoard)m_board, cont, onlyFig, face, addExt, addHoles, clockWiseHoles != reverse);
            }
            else
            {
                throw new System.ApplicationException("Unknown board type");
            }

            // Outline runs keep the contour's own order, so reversing the finished array is what
            // brings them to the clockWiseExt direction.
            if (reverse && pathes != null)
            {
                for (int i = 0; i < pathes.Length; i++)
                {
                    pathes[i] = pathes[i].getReversePath();
                }                
            }
            
            return pathes;
        }

        /// <summary>
        /// Removes, from each path, the straight segments lying on board sides not marked for edge
        /// export and returns the remaining pieces. The input is returned unchanged when edge
        /// export is on for all four sides; null is returned for null input or when nothing
        /// remains.
        /// </summary>
        public virtual ContPath[] getExportPahtes(ContPath[] path, double sizeA, double sizeB,
             BaseCorner baseCorner, ParamBoard pb)
        {
            ContPath[] cont = null;
            if (path == null) return cont;

            if (pb.UseEdgeSend && pb.EdgeBottom && pb.EdgeTop && pb.EdgeRight && pb.EdgeLeft)
            { 
                return path;
            }

            // Each flag says whether segments on that side are removed: true when edge export is
            // off or the matching edge flag is off. baseCorner picks the matching flag: a bottom
            // corner swaps bottom and top, and a right corner swaps left and right. Example:
            // CORNER_RIGHT_BOTTOM, with export on and only EdgeTop set, gives rB false, so the y =
            // 0 side keeps its segments, while rL, rR and rT are true.
            bool rB, rT, rL, rR;

            if (baseCorner == BaseCorner.CORNER_LEFT_TOP || baseCorner == BaseCorner.CORNER_RIGHT_TOP)
            {
                rB = (!pb.UseEdgeSend || (pb.UseEdgeSend && !pb.EdgeBottom));
                rT = (!pb.UseEdgeSend || (pb.UseEdgeSend && !pb.EdgeTop));
            }
            else
            {
                rB = (!pb.UseEdgeSend || (pb.UseEdgeSend && !pb.EdgeTop));
                rT = (!pb.UseEdgeSend || (pb.UseEdgeSend && !pb.EdgeBottom));
            }

            if (baseCorner == BaseCorner.CORNER_RIGHT_BOTTOM || baseCorner == BaseCorner.CORNER_RIGHT_TOP)
            {
                rL = (!pb.UseEdgeSend || (pb.UseEdgeSend && !pb.EdgeRight));
                rR = (!pb.UseEdgeSend || (pb.UseEdgeSend && !pb.EdgeLeft));
            }
            else
            {
                rL = (!pb.UseEdgeSend || (pb.UseEdgeSend && !pb.EdgeLeft));
                rR = (!pb.UseEdgeSend || (pb.UseEdgeSend && !pb.EdgeRight));
            }

            List<ContPath> items = new List<ContPath>();

            // Each input path may split into several paths; all pieces are concatenated in input
            // order.
            for (int i = 0; i < path.Length; i++)
            {
                ContPath[] pex = getExportPahtes(path[i], sizeA, sizeB, rL, rR, rT, rB);
                if (pex != null)
                {
                    items.AddRange(pex);
                }
            }
            cont = items.Count == 0 ? null : items.ToArray();
            return cont;
        }


        //Формообразующие операции на детали
        public virtual ExportContPath[] getFormMillingPathes(bool face, bool clockWise)
        {
            // Collects the form milling contours on the chosen side, each turned to the clockWise
            // winding and paired with its milling depth; null when the side has none.
            ExportContPath[] cont = null;

            List<ExportContPath> pathes = new List<ExportContPath>();
            int side = face ? fo.BoardSideEnum.FACE : fo.BoardSideEnum.BACK;

            double sizeA = m_board.SizeA;
            double sizeB = m_board.SizeB;

            // Walks the board's linked list of form millings through Next; only the main contour
            // of each milling's in-board geometry is used.
            for (fo.FormMilling fm = m_board.formMilling; fm != null; fm = fm.Next)
            {            
                if (fm.BoardSide == side)
                {
                    ContPath path = fm.getFormMillingPathInBoard(sizeA, sizeB).MainContour;
                    bool reverse = clockWise != ContBase.ContUtil.clockWise(path.getShape());
                    if (reverse)
                    {
                        path = path.getReversePath();
                    }
                    pathes.Add(new ExportContPath(path, fm.getDepth()));
                }
            }

            cont = pathes.Count == 0 ? null : pathes.ToArray();
            return cont;
        }

        //Прямой распил
        public virtual ExportContPath[] getStraightSawcutPathes(bool face)
        {
            // Builds one path per straight saw cut on the chosen side from both lists,
            // straightSawcut first and then straightSawcut1. Each path gets the cut's depth and a
            // width taken as the x extent of the cut's own contour bound. Cuts that yield no body,
            // or whose polyline cannot be built, are skipped; the result is null when nothing is
            // left.
            List<ExportContPath> pathes = new List<ExportContPath>();

            int side = face ? fo.BoardSideEnum.FACE : fo.BoardSideEnum.BACK;
            double[][] shapes = new double[1][];
            // Each cut computes its lines in board coordinates against this outline; only the main
            // contour is passed, not the holes.
            shapes[0] = m_board.getBoardContour().MainContour.getShape();
            double[] boundA = new double[3];
            double[] boundB = new double[3];
            for (fo.StraightSawcut ss = m_board.straightSawcut; ss != null; ss = ss.Next)
            {
                if (ss.BoardSide == side)
                {
                    double[][] volHippAngles = null;
                    double[][] bodies = null;
                    double[][] retracts = null;

                    ss.getLinesInBoardCoordSystem(
                        shapes, ref bodies, ref volHippAngles, ref retracts);

                    if (bodies != null)
                    {
                        // Only the first body line of each cut becomes a path.
                        ContPath path = getContPath(bodies[0]);
                        if (path != null)
                        { 
                            ss.GeomForm.getContour().getContourBound(boundA, boundB);
                            pathes.Add(new ExportContPath(path, ss.getDepth(), boundB[0] - boundA[0]));
                        }
                    }
                }
            }

            // Second cut list, handled the same way; its paths follow those of the first list.
            for (fo.StraightSawcut ss = m_board.straightSawcut1; ss != null; ss = ss.Next)
            {
                if (ss.BoardSide == side)
                {
                    double[][] volHippAngles = null;
                    double[][] bodies = null;
                    double[][] retracts = null;

                    ss.getLinesInBoardCoordSystem(
                        shapes, ref bodies, ref volHippAngles, ref retracts);

                    if (bodies != null)
                    {
                        ContPath path = getContPath(bodies[0]);
                        if (path != null)
                        {
                            ss.GeomForm.getContour().getContourBound(boundA, boundB);
                            pathes.Add(new ExportContPath(path, ss.getDepth(), boundB[0] - boundA[0]));
                        }
                    }
                }
            }

            ExportContPath[] cont = pathes.Count == 0 ? null : pathes.ToArray();
            return cont;
        }

        /// <summary>
        /// Wraps a flat coordinate array in a single-polyline path; if construction throws, null is
        /// returned and the caller skips the cut.
        /// </summary>
        private ContPath getContPath(double[] body)
        {
            try
            {
                ContPath path = new ContPath();
                path.Add(new PolyLine(body));
                return path;
            }
            catch (System.Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Splits one polyline, given as flat x, y, z triples, at segments that run along a removed
        /// side of the 0..sizeA by 0..sizeB rectangle, and returns the kept pieces or null. A
        /// segment counts as vertical or horizontal when its unit direction is within 0.001 of an
        /// axis. It counts as lying on a side when its start point is within 0.001 of that side's
        /// coordinate.
        /// </summary>
        private ContItem[] getExportItems(double[] shape, double sizeA, double sizeB,
                bool rL, bool rR, bool rT, bool rB)
        {
            ContItem[] cont = null;

            List<ContItem> items = new List<ContItem>();

            int beginPart = 0;
            int point_num, i;
            bool needRemove = false;

            double[] pnt0 = new double[3];
            double[] pnt1 = new double[3];
            double[] e = new double[3];

            double[] ext = null;

            // Each step looks at the segment from the point starting at i - 3 to the point
            // starting at i.
            for (i = 3; i < shape.Length; i += 3)
            {
                fo.FurUtil.copy_vect(pnt0, shape, 0, i - 3);
                fo.FurUtil.copy_vect(pnt1, shape, 0, i);
                Vectmatr.Vsub(e, pnt1, pnt0);
                Vectmatr.vectNormal(e);
                if (Math.Abs(Math.Abs(e[1]) - 1.0) < 0.001)
                {
                    if ((rL && Math.Abs(pnt0[0]) < 0.001) ||
                        (rR && Math.Abs(pnt0[0] - sizeA) < 0.001))
                    {//Кромка на край заготовки
                        needRemove = true;
                    }
                }
                else if (Math.Abs(Math.Abs(e[0]) - 1.0) < 0.001)
                {
                    if ((rB && Math.Abs(pnt0[1]) < 0.001) ||
                        (rT && Math.Abs(pnt0[1] - sizeB) < 0.001))
                    {//Кромка на край заготовки
                        needRemove = true;
                    }
                }
                // Example: points P0..P4 (15 numbers) with P1 to P2 on a removed left side. At i =
                // 6 the piece P0, P1 (6 numbers) is emitted, and the next piece starts at P2.
                if (needRemove)
                {
                    needRemove = false;
                    point_num = i - beginPart;
                    if (point_num == 0)
                    {
                        beginPart = i;
                        continue;
                    }
                    ext = new double[point_num];
                    // The piece runs from beginPart to the start of the removed segment, so that
                    // segment itself is dropped; a piece whose PolyLine construction throws is
                    // dropped as well.
                    fo.FurUtil.copy_vect(ext, shape, 0, beginPart, point_num);
                    beginPart = i;
                    try
                    {
                        PolyLine elem = new PolyLine(ext);
                        items.Add(elem);
                    }
                    catch (Exception)
                    {
                    }

                }
            }

            // The tail piece runs from the last split to the end and is skipped when the final
            // segment was removed; in the example, beginPart 6 gives P2, P3, P4.
            if (beginPart != shape.Length -3)
            {
                point_num = shape.Length - beginPart;
                if (point_num > 0)
                {
                    ext = new double[point_num];
                    fo.FurUtil.copy_vect(ext, shape, 0, beginPart, point_num);
                    try
                    {
                        PolyLine elem = new PolyLine(ext);
                        items.Add(elem);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            cont = items.Count == 0 ? null : items.ToArray();
            return cont;

        }

        
        /// <summary>
        /// Rebuilds one path after trimming: polyline items are split by getExportItems, other
        /// items are kept whole, and the pieces are appended to a running path. When ContPath.Add
        /// returns anything other than 0 or 1, the current path is stored and a new one is started
        /// with that item.
        /// </summary>
        private ContPath[] getExportPahtes(ContPath path, double sizeA, double sizeB,
            bool rL, bool rR, bool rT, bool rB)
        {
            ContPath[] cont = null;
            // Shapes are fetched once and indexed in step with the path items.
            double[][] shapes = path.getItemsShape();
            List<ContPath> paths = new List<ContPath>();
            ContPath ap = new ContPath();
            // Every produced path is tagged as a board contour.
            ap.ObjType = (int)ContBase.ObjType.BOARD_CONT;
            for (int itemNum = 0; itemNum < path.Count; itemNum++)
            {
                ContItem item = path[itemNum].m_item;
                ContItem[] items;
                if (item is PolyLine)
                {
                    items = getExportItems(shapes[itemNum], sizeA, sizeB, rL, rR, rT, rB);
                }
                else
                {
                    items = new ContItem[1];
                    items[0] = item;
                }
                if (items != null)
                {
                    int it;
                    for (int i = 0; i < items.Length; i++)
                    {
                        it = ap.Add(items[i]);
                        if (it != 0 && it != 1)
                        {
                            paths.Add(ap);
                            ap = new ContPath();
                            ap.ObjType = (int)ContBase.ObjType.BOARD_CONT;
                            ap.Add(items[i]);
                        }
                    }
                }
            }
            if (ap.Count > 0)
            {
                paths.Add(ap);
            }
            cont = paths.Count == 0 ? null : paths.ToArray();
            return cont;
        }


        /// <summary>
        /// With onlyFig false every edge passes; otherwise only non-simple edges pass, and their
        /// rotate flag must be false for face and true for back.
        /// </summary>
        private bool isGoodEdge(fo.Edge edge, bool onlyFig, bool face)
        {
            return !onlyFig ||
                (!edge.isSimpleEdge() && face == !(edge.rotate));
        }

        /// <summary>
        /// Appends each hole contour in the clockWise winding, storing reversed ones back into the
        /// array returned by HoleContours. Hole i is judged by the first edge of the board's hole
        /// i.
        /// </summary>
        private void addHolesPathes(List<ContPath> vec, Contour cont, bool face, bool clockWise)
        {
            // onlyFig is fixed to false, so isGoodEdge accepts every hole and face does not filter
            // them.
            bool onlyFig = false;
            // Any exception ends the loop without error; holes added before it stay in the list.
            try
            {
                ContPath[] ph = cont.HoleContours;
                if (ph == null) return;
                for (int i = 0; i < ph.Length; i++)
                {
                    if (isGoodEdge(m_board._holes[i]._edge[0], onlyFig, face))
                    {
                        bool reverse = clockWise != ContUtil.clockWise(ph[i].getShape());
						if (reverse)
						{
							ph[i] = ph[i].getReversePath();
						}
                        vec.Add(ph[i]);
                    }
                }
            }
            catch (System.Exception)
            {
                
            }
        }

        /// <summary>
        /// Scans startIdx through endIdx inclusive and returns the first index whose edge differs
        /// from te in geometry data, or in material thickness when both have a material; returns -1
        /// if none differs.
        /// </summary>
        private int lookForward(fo.Edge[] e, fo.Edge te, int startIdx, int endIdx)
        {
            for (int i = startIdx; i < endIdx + 1; i++)
            {
                fo.Edge te0 = e[i];
                if(te0._material != null && te._material != null && 
                    te0._material.m_thickness != te._material.m_thickness){
                    return i;
                }
                if (!te.equalsByGeomData(e[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Applies the lookForward test scanning down from startIdx and stopping before index 0. It
        /// finds the last edge not matching te, or -1 when every edge after the first matches.
        /// </summary>
        private int lookBackward(fo.Edge[] e, fo.Edge te, int startIdx)
        {
            for (int i = startIdx; i > 0; i--)
            {

                fo.Edge te0 = e[i];
                if (te0._material != null && te._material != null &&
                    te0._material.m_thickness != te._material.m_thickness)
                {
                    return i;
                }

                if (!te.equalsByGeomData(e[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Groups the contour items into runs of consecutive matching edges, treating the contour
        /// as a ring so a run can wrap from the end to the start. The edge index is used directly
        /// as the item index. Runs whose edge fails isGoodEdge are left out, and null is returned
        /// when no run remains.
        /// </summary>
        private ContItem[][] getEdgeEqualsItems(fo.Edge[] e, List<ContItem> items, bool onlyFig, bool face)
        {
            fo.Edge te = e[0];
            
            int begIdx = 1;

            // Edges after endIdx match e[0] and belong to the first run, which wraps around the
            // end of the array.
            int endIdx = lookBackward(e, te, e.Length - 1);


            //Все кромки на детали имеют одинаковую геометрию
            if (endIdx == -1)
            {
                if (isGoodEdge(e[0], onlyFig, face))
                {
                    ContItem[][] items0 = new ContItem[1][];
                    items0[0] = items.ToArray();
                    return items0;
                }
                else
                {
                    return null;
                }                
            }            
            
            // Holds start and end index pairs, end inclusive; the start of the wrapped run can be
            // greater than its end.
            List<int> indexes = new List<int>();

            bool first = true;
            while (begIdx < (endIdx + 1))
            {
                // On later passes te is e[begIdx], so the scan skips it and idx is the first edge
                // of the next run. On the first pass te is e[0] and e[endIdx] differs from it, so
                // idx is always found.
                int idx = lookForward(e, te, begIdx, endIdx);
                if (idx == -1) //Блок кромок находится в конце итбо в конце и в начале
                {
                    if (!isGoodEdge(e[begIdx], onlyFig, face)) break;
                    indexes.Add(begIdx);
                    indexes.Add(endIdx);
                    break;                        
                }

                // The first run spans the tail edges after endIdx plus e[0] through e[idx - 1];
                // without a tail it starts at 0.
                if (first)
                {
                    first = false;
                    if (isGoodEdge(e[idx - 1], onlyFig, face))
                    {
                        if (endIdx == e.Length - 1)
                        {
                            indexes.Add(0);
                        }
                        else
                        {
                            indexes.Add(endIdx + 1);
                        }
                        indexes.Add(idx - 1);
                    }
                    begIdx = idx;
                    te = e[begIdx];
                }
                else
                {
                    if (isGoodEdge(e[begIdx], onlyFig, face))
                    {
                        indexes.Add(begIdx);
                        indexes.Add(idx - 1);
                    }
                    begIdx = idx;
                    te = e[begIdx];
                    
                }
            }

            if (indexes.Count == 0) return null;
            ContItem[][] out_items = new ContItem[(indexes.Count / 2)][];
            List<ContItem> p = new List<ContItem>();
            for (int i = 0; i < out_items.Length; i++)
            {
                int idx = i * 2;
                // Collects items from start to end, wrapping the index to 0 on reaching
                // items.Count. Example: 6 items where e[4] and e[5] match e[0] and e[1] differs
                // gives the pair (4, 0) and the items 4, 5, 0.
                do
                {
                    if (indexes[idx] == items.Count)
                    {
                        indexes[idx] = indexes[idx] - items.Count;
                    }                    
                    p.Add(items[indexes[idx]]);
                    indexes[idx] = indexes[idx] + 1;
                }
                while (indexes[idx] - indexes[idx + 1] != 1);
                
              
                out_items[i] = p.ToArray();
                p.Clear();

            }

            return out_items;
        }

        /// <summary>
        /// Joins items into one board contour path, skipping null items. Unlike getExportPahtes, it
        /// returns null as soon as Add returns anything other than 0 or 1, and it also returns null
        /// when the result is empty.
        /// </summary>
        private ContPath createContPath(ContItem[] items)
        {
            ContPath cp = new ContPath();
            cp.ObjType = (int)ContBase.ObjType.BOARD_CONT;
            for (int j = 0; j < items.Length; j++)
            {
                if (items[j] != null)
                {                    
                    int idx = cp.Add(items[j]);
                    if (idx != 0 && idx != 1)
                    {
                        return null;
                    }
                }
            }
            if (cp.Count == 0) return null;
            return cp;            
        }

        /// <summary>
        /// Adds one path per matching-edge run to storage; runs whose items do not join into one
        /// path are dropped.
        /// </summary>
        private void createBoardPathes(List<ContPath> storage, fo.Edge[] e, List<ContItem> items,
                bool onlyFig, bool face)
        {
            ContItem[][] item_sets = getEdgeEqualsItems(e, items, onlyFig, face);
            if (item_sets == null || item_sets.Length == 0)
            {
                return;
            }


            for (int i = 0; i < item_sets.Length; i++)
            {
                if (item_sets[i] != null)
                {
                    ContPath cp = createContPath(item_sets[i]);
                    if(cp != null){
                        storage.Add(cp);
                    }
                }
            }
        }

        /// <summary>
        /// Simple board: outline items come from the board itself, and holes from the passed
        /// contour.
        /// </summary>
        private ContPath[] getEqualsEdgePath(fo.SmpBoard board, Contour cont, bool onlyFig, bool face,
        bool addCont, bool addHoles, bool clockWiseHoles)
        {
            List<ContPath> vec = new List<ContPath>();
            if (addCont)
            {
                fo.Edge[] e = board.BoardEdges;
                List<ContItem> items = board.getBoardContItem(false);
                createBoardPathes(vec, e, items, onlyFig, face);
            }
            if (addHoles)
            {
                addHolesPathes(vec, cont, face, clockWiseHoles);
            }

            return vec.Count == 0 ? null : vec.ToArray();
        }

        private ContPath[] getEqualsEdgePath(fo.FigBoard board, Contour cont, bool onlyFig, bool face,
        bool addCont, bool addHoles, bool clockWiseHoles)
        {
            List<ContPath> vec = new List<ContPath>();
            if (addCont)
            {
                fo.Edge[] e = board.BoardEdges;
                List<ContItem> items = new List<ContItem>();
                // Figured board: outline items are the main contour items in order, which
                // getEdgeEqualsItems indexes against BoardEdges.
                for(int i = 0; i < cont.MainContour.Count; i++)
                {
                    items.Add(cont.MainContour[i].m_item);
                }
                createBoardPathes(vec, e, items, onlyFig, face);
            }
            if (addHoles)
            {
                addHolesPathes(vec, cont, face, clockWiseHoles);
            }

            return vec.Count == 0 ? null : vec.ToArray();
        }

    }
}

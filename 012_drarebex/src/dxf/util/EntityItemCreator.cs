/*
 * Converts contour paths made of PolyLine and Arc items into DXF entities. createPolyLine chains
 * the items end to end into a single POLYLINE: for each item, getFirstPoint compares its ends with
 * the neighbouring item's ends to decide which end to start from. The addObject overloads then
 * append vertices, using bulges for circular arcs and point runs for everything else.
 * createEntityItems instead makes separate entities for each item (LINE, POLYLINE, ARC, CIRCLE or
 * ELLIPSE). A flat coordinate array can also be turned into a POLYLINE, and every vertex's Z can
 * be set to zero afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using drarebex.dxf.entities;
using drarebex.geom;
using ContBase;

namespace drarebex.dxf.util
{
    public class EntityItemCreator
    {
        public EntityItemCreator()
        {
        }

        public virtual POLYLINE createPolyLine(ContPath path, bool zToZero)
        {
            // An empty path returns null, not an empty polyline.
            if (path.Count == 0) return null;
            POLYLINE pl = new POLYLINE();
            ContItem[] items = new ContItem[path.Count];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = path[i].m_item;
            }
            if (items.Length == 1)
            {
                // A lone item starts at its own first point and is treated as last, so all of its
                // points are written.
                addObject(pl, items[0], items[0].FirstPoint, true);
            }
            else
            {
                int lastIndex = items.Length - 1;
                for (int i = 0; i < items.Length; i++)
                {
                    if (i == lastIndex)
                    {
                        // The last item's start point is the previous item's traversal end, that
                        // is, the shared joint. getLastPoint works this out from the previous item
                        // and the last item.
                        addObject(pl, items[i], getLastPoint(items[i - 1], items[i], true), true);
                        break;
                    }
                    else
                    {
                        // Each non-final item starts at the end that is not shared with the next
                        // item. The first flag is true only for item 0 and only matters when both
                        // ends of the pair coincide.
                        addObject(pl, items[i], getFirstPoint(items[i], items[i + 1], i == 0), false);
                    }
                }
            }
            if (zToZero)
            {
                // Flattening is done after every vertex has been added, so arcs and lines alike
                // end up at Z = 0.
                setZToSero(pl);
            }
            return pl;
        }

        /// <param name="vert">x1, y1, z1, x2, y2, z2,...xn, yn, zn.</param>
        public virtual POLYLINE createPolyLine(double[] vert, bool zToZero)
        {
            // Vertices are read as consecutive x, y, z triples; for example, [1,2,3,4,5,6] gives
            // the vertices (1,2,3) and (4,5,6).
            VERTEX[] vertexes = new VERTEX[vert.Length / 3];
            for (int i = 0; i < vert.Length; i += 3)
            {
                vertexes[i / 3] = new VERTEX(vert[i], vert[i + 1], vert[i + 2]);
            }
            POLYLINE pl = new POLYLINE(vertexes);
            if (zToZero)
            {
                setZToSero(pl);
            }
            return pl;
        }

        public virtual EntityItem[] createEntityItems(ContPath path, bool dividePlineToLine)
        {
            List<EntityItem> result = new List<EntityItem>();
            for (int i = 0; i < path.Count; i++)
            {
                EntityItem[] ei = createEntityItem(path[i].m_item, dividePlineToLine);
                for (int j = 0; j < ei.Length; j++)
                {
                    result.Add(ei[j]);
                }
            }
            // A path that yields no entities returns null rather than an empty array.
            if (result.Count == 0) return null;
            return result.ToArray();
        }

        public virtual EntityItem[] createEntityItem(ContItem ci, bool dividePlineToLine)
        {
            // Only PolyLine and Arc are supported; any other item type throws a SystemException.
            if (ci is PolyLine) return createItemFromPolyLine((PolyLine)ci, dividePlineToLine);
            if (ci is Arc) return createItemFromArc((Arc)ci);
            throw new SystemException("ci must be ContBase.PolyLine or ContBase.Arc type");
        }

        private void setZToSero(POLYLINE pl)
        {
            IEnumerator it = pl.getVertexEnumerator();
            while (it.MoveNext())
            {
                ((VERTEX)it.Current).setCoord(2, 0d);
            }
        }

        private double getAngleArcXAxisAndXAxis(Arc arc)
        {
            double[] centre = arc.Center;
            double[] axisX = arc.AxisX;
            return ContUtil.getAbsoluteAngle(centre[0], centre[1], axisX[0], axisX[1]);
        }

        private bool isClockWise(Arc arc)
        {
            // The sense of the arc is found from the cross product of (start point − centre) and
            // (mid-angle point − centre): a negative Z component means clockwise. For example,
            // with the centre at the origin, start (1,0,0) and mid point (0,−1,0), Z = 1·(−1) −
            // 0·0 = −1, so the arc is clockwise.
            double midle = (arc.getRealEndAngle() + arc.StartAngle) / 2;
            double[] centre = arc.Center;
            double[] p1 = ((ContItem)arc).FirstPoint;
            double[] p2 = arc.getArcPoint(midle);
            double[] v1 = Vectmatr.Vsub(p1, centre);
            double[] v2 = Vectmatr.Vsub(p2, centre);
            return Vectmatr.vect_mul(v1, v2)[2] < 0;
        }

        private EntityItem[] createItemFromArc(Arc arc)
        {
            double[] centre = arc.Center;
            EntityItem[] result = new EntityItem[1];
            if (arc.isComplete)
            {
                // A complete circle becomes a CIRCLE with radius A. A complete ellipse becomes an
                // ELLIPSE whose major-axis vector is taken relative to the centre and whose ratio
                // is minor over major, spanning 0 to 2π. For example, radii A = 4 and B = 2 use
                // axisX with a ratio of 0.5. Equal radii on a non-circle take the axisY branch
                // with a ratio of 1.
                if (arc.isCircle)
                {
                    result[0] = new CIRCLE(centre[0], centre[1], centre[2], arc.getRadiusA());
                }
                else
                {
                    double[] axisX = arc.AxisX;
                    double[] axisY = arc.AxisY;
                    Vectmatr.Vsub(axisX, axisX, centre);
                    Vectmatr.Vsub(axisY, axisY, centre);
                    if (arc.getRadiusA() > arc.getRadiusB())
                    {
                        result[0] = new ELLIPSE(centre[0], centre[1], centre[2], axisX[0], axisX[1], axisX[2], arc.getRadiusB() / arc.getRadiusA(),
                                0, 2 * Math.PI);
                    }
                    else
                    {
                        result[0] = new ELLIPSE(centre[0], centre[1], centre[2], axisY[0], axisY[1], axisY[2], arc.getRadiusA() / arc.getRadiusB(),
                                0, 2 * Math.PI);
                    }
                }
            }
            else
            {
                bool clockWise = isClockWise(arc);
                // For a clockwise arc, the angles are swapped and negated so the span runs
                // counter-clockwise, which is the direction DXF uses.
                double angle1 = clockWise ? -arc.EndAngle : arc.StartAngle;
                double angle2 = clockWise ? -arc.StartAngle : arc.EndAngle;
                if (arc.isCircle)
                {
                    // For circular arcs, the angle of the arc's own X axis is added to bring the
                    // angles into the global frame. If the end is then below the start, it gains
                    // 2π; for example, a start of 3π/2 and an end of π/2 become 3π/2 and 5π/2. The
                    // result is converted to degrees for ARC, whereas ELLIPSE keeps radians.
                    double signOf = getAngleArcXAxisAndXAxis(arc);
                    angle1 = ContUtil.normAngle(angle1 + signOf);
                    angle2 = ContUtil.normAngle(angle2 + signOf);
                    if (angle2 < angle1) angle2 += 2 * Math.PI;
                    angle1 = angle1 * (180 / Math.PI);
                    angle2 = angle2 * (180 / Math.PI);
                    result[0] = new ARC(centre[0], centre[1], centre[2],
                            arc.getRadiusA(), angle1, angle2);
                }
                else
                {
                    double[] axisX = arc.AxisX;
                    double[] axisY = arc.AxisY;
                    Vectmatr.Vsub(axisX, axisX, centre);
                    Vectmatr.Vsub(axisY, axisY, centre);
                    // When radius B is the larger one, the major axis is axisY, so the parameters
                    // are shifted back by a quarter turn to be measured from it. For a clockwise
                    // arc, axisY is also negated.
                    if (arc.getRadiusB() > arc.getRadiusA())
                    {
                        if (clockWise) Vectmatr.vectMulconst(axisY, -1);
                        angle1 -= Math.PI / 2;
                        angle2 -= Math.PI / 2;
                    }
                    angle1 = ContUtil.normAngle(angle1);
                    angle2 = ContUtil.normAngle(angle2);
                    if (angle2 < angle1) angle2 += 2 * Math.PI;
                    if (arc.getRadiusA() > arc.getRadiusB())
                    {
                        result[0] = new ELLIPSE(centre[0], centre[1], centre[2], axisX[0], axisX[1], axisX[2], arc.getRadiusB() / arc.getRadiusA(),
                                angle1, angle2);
                    }
                    else
                    {
                        result[0] = new ELLIPSE(centre[0], centre[1], centre[2], axisY[0], axisY[1], axisY[2], arc.getRadiusA() / arc.getRadiusB(),
                                angle1, angle2);
                    }
                }
            }
            return result;
        }

        private EntityItem[] createItemFromPolyLine(PolyLine pl, bool dividePlineToLine)
        {
            EntityItem[] result;
            double[] shape = ((ContItem)pl).getShape();
            // Splitting is done on request, and also whenever the polyline has exactly two points.
            // n points give n−1 lines built from consecutive triples; for example, 3 points give
            // the lines p0–p1 and p1–p2.
            if (dividePlineToLine || ((ContItem)pl).getPointsNumber() == 2)
            {
                result = new EntityItem[((ContItem)pl).getPointsNumber() - 1];
                for (int i = 3; i < shape.Length; i += 3)
                {
                    result[i / 3 - 1] = new LINE(shape[i - 3], shape[i - 2], shape[i - 1],
                            shape[i], shape[i + 1], shape[i + 2]);
                }
            }
            else
            {
                // Otherwise the item becomes a single POLYLINE with one vertex per x, y, z triple.
                VERTEX[] vert = new VERTEX[shape.Length / 3];
                for (int i = 0; i < vert.Length; i++)
                {
                    vert[i] = new VERTEX(shape[i * 3], shape[i * 3 + 1], shape[i * 3 + 2]);
                }
                result = new EntityItem[1];
                result[0] = new POLYLINE(vert);
            }
            return result;
        }

        private double getBulge(Arc arc, double[] firstPoint)
        {
            bool clockWise = isClockWise(arc);
            // The bulge is tan(sweep/4); a semicircle with a sweep of π gives tan(π/4) = 1. The
            // sign is negative whenever the traversal runs clockwise: a clockwise arc entered at
            // its own first point, or a counter-clockwise arc entered at its last point, using a
            // tolerance of 0.001.
            double val = Math.Tan((arc.getRealEndAngle() - arc.StartAngle) / 4);
            if (clockWise)
            {
                if (ContUtil.compareVert(firstPoint, ((ContItem)arc).FirstPoint, 0.001)) return -val;
                return val;
            }
            if (ContUtil.compareVert(firstPoint, ((ContItem)arc).LastPoint, 0.001)) return -val;
            return val;
        }

        /// <summary>
        /// Depending on first param.
        /// <para>Return last point of current item which is not equal to item's first point, after last operation.</para>
        /// </summary>
        /// <param name="first">is the flag that the method will return last point of current item, otherwise - false returns cur.getLastPoint().</param>
        private double[] getLastPoint(ContItem cur, ContItem next, bool first)
        {
            // getFirstPoint gives the current item's start in traversal order; the opposite end is
            // returned as the item's traversal end.
            double[] fp = getFirstPoint(cur, next, first);
            if (ContUtil.compareVert(cur.FirstPoint, fp)) return cur.LastPoint;
            return cur.FirstPoint;
        }

        private double[] getFirstPoint(ContItem cur, ContItem next, bool first)
        {
            // Finds the end of cur that is shared with next and returns cur's other end as its
            // start. If both pairs of like ends match, the first flag decides. The cross checks
            // run only when neither like end matched, so f and l are still false at that point. If
            // no end is shared, null is returned.
            bool f = false;
            bool l = false;
            if (ContUtil.compareVert(cur.FirstPoint, next.FirstPoint)) f = true;
            if (ContUtil.compareVert(cur.LastPoint, next.LastPoint)) l = true;
            if (f && l)
            {
                return first ? cur.FirstPoint : cur.LastPoint;
            }
            else if (f)
            {
                return cur.LastPoint;
            }
            else if (l)
            {
                return cur.FirstPoint;
            }

            if (ContUtil.compareVert(cur.FirstPoint, next.LastPoint)) f = true;
            if (ContUtil.compareVert(cur.LastPoint, next.FirstPoint)) l = true;
            if (f && l)
            {
                return cur.LastPoint;
            }
            else if (f)
            {
                return cur.LastPoint;
            }
            else if (l)
            {
                return cur.FirstPoint;
            }
            return null;
        }

        private void addObject(POLYLINE pl, ContItem item, double[] firstPoint, bool last)
        {
            // Dispatches on the runtime type; items that are neither Arc nor PolyLine add no
            // vertices.
            if (item is Arc)
            {
                addObject(pl, (Arc)item, firstPoint, last);
                return;
            }
            if (item is PolyLine)
            {
                addObject(pl, (PolyLine)item, firstPoint, last);
            }
        }

        private void addObject(POLYLINE pl, Arc arc, double[] firstPoint, bool last)
        {
            if (!arc.isCircle)
            {
                try
                {
                    // A non-circular arc is added as a PolyLine built from its sampled shape. If
                    // that conversion throws, the exception is swallowed and the arc adds no
                    // vertices.
                    PolyLine p = new PolyLine(((ContItem)arc).getShape());//It's not good, but its only method to convert.
                    addObject(pl, p, firstPoint, last);
                }
                catch (Exception) { }
            }
            else if (!arc.isComplete)
            {
                // A partial circular arc adds one vertex at its start, carrying the bulge. The end
                // vertex is added only for the final item, choosing whichever arc end is not the
                // start, with a tolerance of 0.001.
                pl.addVertex(new VERTEX(firstPoint[0], firstPoint[1], firstPoint[2], getBulge(arc, firstPoint)));
                if (last)
                {
                    double[] first = ((ContItem)arc).FirstPoint;
                    double[] last1 = ((ContItem)arc).LastPoint;
                    if (ContUtil.compareVert(firstPoint, first, 0.001))
                    {
                        pl.addVertex(new VERTEX(last1[0], last1[1], last1[2]));
                    }
                    else
                    {
                        pl.addVertex(new VERTEX(first[0], first[1], first[2]));
                    }
                }
            }
            else
            {
                // A full circle is written as two half-circle segments, each with bulge 1: the
                // start point and the point opposite it, 2·centre − start. For example, centre
                // (0,0,0) and start (1,0,0) give (−1,0,0). A closing vertex back at the start is
                // added only when the circle is the final item.
                pl.addVertex(new VERTEX(firstPoint[0], firstPoint[1], firstPoint[2], 1));
                double[] centre = arc.Center;
                double[] pnt = Vectmatr.Vsum(centre, Vectmatr.Vsub(centre, firstPoint));
                pl.addVertex(new VERTEX(pnt[0], pnt[1], pnt[2], 1));
                if (last) pl.addVertex(new VERTEX(firstPoint[0], firstPoint[1], firstPoint[2]));
            }
        }

        private void addObject(POLYLINE pl, PolyLine pline, double[] firstPoint, bool last)
        {
            double[] shape = ((ContItem)pline).getShape();
            // The shape is passed through ContUtil.changeVertDir when its first vertex is not
            // within 0.001 of the requested start point.
            if (!ContUtil.compareVert(firstPoint, ((ContItem)pline).FirstPoint, 0.001))
            {
                ContUtil.changeVertDir(shape);
            }
            // A non-final item drops its last triple, because the next item's first vertex is that
            // same joint. For example, 4 points (12 doubles) give 3 vertices, or all 4 when the
            // item is last.
            int count = last ? shape.Length : shape.Length - 3;
            double[] vert = new double[3];
            for (int i = 0; i < count; i += 3)
            {
                Vectmatr.vectCopy(vert, shape, 0, i);
                pl.addVertex(new VERTEX(vert[0], vert[1], vert[2]));
            }
        }
    }
}

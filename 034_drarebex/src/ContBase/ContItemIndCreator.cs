/*
 * Converts a path contour into a list of indications: segment lengths, arc radius and sweep, and
 * the turn angle at each joint, in the order the items are traversed. setContours must run first.
 * It stores the section, picks the path's main contour, reverses that contour when the start point
 * lies nearer its end, and takes the angle-sign flag from the section's MirrorX.
 * getPathIndincation walks the path items, pairing each with its predecessor.
 * getContItemIndincation picks one of the four joint helpers by the pair's types. The collected
 * list loses its nulls and is wrapped with the section's x bounds.
 */
using System;
using System.Collections.Generic;

using drarebex.geom;
using drarebex.geom.g2D;
using drarebex.geom.g3D;
using drarebex.format;


namespace ContBase
{
    public class ContItemIndCreator
    {
        /// <summary>
        /// Section contour; its MirrorX and MirrorY flags and its bound shape the result.
        /// </summary>
        private Contour m_sec = null;
        /// <summary>
        /// Main contour of the path, already reversed when needReversePath asked for it.
        /// </summary>
        private ContPath m_path = null;
        /// <summary>
        /// When true, joint angles are negated (except an exact 180) and arc sweeps flip sign;
        /// copied from the section's MirrorX.
        /// </summary>
        private bool m_chAngDir = false;

        public ContItemIndCreator() { }

        /// <summary>
        /// Reverses when the base point is nearer the path's end than its begin, and MirrorY
        /// inverts that choice. A null base falls back to the begin point, so b is 0 and e &lt; b
        /// is false: the path is reversed only when MirrorY is set.
        /// </summary>
        private bool needReversePath(double[] base_) {
            if (base_ == null) {
                base_ = m_path.BeginPoint;
            }
            double[] begPath = m_path.BeginPoint;
            double[] endPath = m_path.EndPoint;
            double b = Vectmatr.vectDist3(base_, begPath);
            double e = Vectmatr.vectDist3(base_, endPath);
            return m_sec.MirrorY ^ e < b;
        }

        public virtual void setContours(Contour sec, Contour path) {
            try {
                m_sec = sec;
                m_path = path.MainContour;
                if (needReversePath(path.StartPoint)) {
                    m_path = m_path.getReversePath();
                }
                if (m_sec.MirrorX) {
                    m_chAngDir = true;
                }
                else {
                    m_chAngDir = false;
                }
            }catch (System.Exception e) {
                m_sec = null;
                m_path = null;
                drarebex.sys.baseDir.traceErrorMessage(e);
            }
        }

        /// <summary>
        /// Flat xyz triplets in, flat triplets out, keeping the first point, every corner and the
        /// last point. Needs at least two points. Example: (0,0,0),(1,0,0),(2,0,0),(2,1,0) becomes
        /// (0,0,0),(2,0,0),(2,1,0), because (1,0,0) lies on the line (0,0,0)→(2,0,0).
        /// </summary>
        private double[] removeOneLinePoints(double[] vert) {
            double b;
            double[] beg = new double[3], baze = new double[3], prev = new double[3];
            double[] gorVect = new double[3], curVect = new double[3];
            Vectmatr.vectCopy(beg, vert);
            Vectmatr.vectCopy(baze, vert, 0, 3);
            List<double> la = new List<double>();
            la.AddRange(beg);
            for (int i = 6; i < vert.Length; i += 3) {
                Vectmatr.vectCopy(prev, vert, 0, i);
                Vectmatr.Vsub(gorVect, beg, baze);
                Vectmatr.Vsub(curVect, baze, prev);
                b = Vectmatr.getCos(gorVect, curVect);
                // A cosine within 1e-7 of ±1 means the three points are collinear, whether the
                // line runs on or doubles back. The middle point is then skipped by moving baze
                // forward without recording it.
                if (System.Math.Abs(System.Math.Abs(b) - 1d) < 0.0000001d) {
                    Vectmatr.vectCopy(baze, prev);
                }
                else {
                    Vectmatr.vectCopy(beg, baze);
                    Vectmatr.vectCopy(baze, prev);
                    la.AddRange(beg);
                }
            }
            la.AddRange(baze);
            if (la.Count == 0) return null;
            return la.ToArray();
        }

        private double radiansToDegrees(double val) {
            return val * 180 / System.Math.PI;
        }

        /// <summary>
        /// Sweep in degrees, negated when ContUtil.clockWise reports the shape clockwise, with that
        /// test inverted by m_chAngDir.
        /// </summary>
        private double getArcIntAngle(Arc arc, double[] shape) {
            double arcAngle = radiansToDegrees(arc.EndAngle - arc.StartAngle);
            bool clockWise = m_chAngDir ^ ContUtil.clockWise(shape);
            if (!clockWise) {
                return arcAngle;
            } else {
                return -arcAngle;
            }
        }

        /// <summary>
        /// Angle at vertex from prev to cur, with the length of the segment vertex→cur.
        /// </summary>
        private ContItemInd getLineLineInd(double[] cur, double[] prev, double[] vertex) {
            double signedAngl = ContUtil.signedAngle(vertex, cur, prev);
            // 180 and -180 are the same straight-on turn, so only other angles change sign.
            if (m_chAngDir && signedAngl != 180) {
                signedAngl = -signedAngl;
            }
            return new LineInd(Vectmatr.vectDist3(cur, vertex), signedAngl);
        }

        /// <summary>
        /// Line s→e following an arc. The arc's tangent at the joint end is moved to s so that
        /// signedAngle can compare it with e as a point.
        /// </summary>
        private ContItemInd getLineArcInd(double[] s, double[] e, Arc arc, bool begFirst) {
            double[] tang = arc.tangent(!begFirst);
            tang = Vectmatr.Vsum(tang, s);
            double angl = ContUtil.signedAngle(s, e, tang);
            if (m_chAngDir && angl != 180) {
                angl = -angl;
            }
            // Turns under 0.001 degrees are recorded as a plain length with no angle.
            if (System.Math.Abs(angl) < 0.001) {
                return new LineInd(Vectmatr.vectDist3(s, e));
            } else {
                return new LineInd(Vectmatr.vectDist3(s, e), angl);
            }
        }

        /// <summary>
        /// Arc following a line s→e. The arc's tangent is placed at e and measured against s.
        /// </summary>
        private ContItemInd getArcLineInd(Arc arc, double[] arcS, bool begFirst, double[] s, double[] e) {
            double[] tang = arc.tangent(begFirst);
            tang = Vectmatr.Vsum(tang, e);
            double angl = ContUtil.signedAngle(e, s, tang);
            if (m_chAngDir && angl != 180) {
                angl = -angl;
            }
            if (System.Math.Abs(angl) < 0.001) {
                return new ArcInd(arc.getRadiusA(), getArcIntAngle(arc, arcS));
            } else {
                return new ArcInd(arc.getRadiusA(), getArcIntAngle(arc, arcS), angl);
            }
        }

        /// <summary>
        /// arc1 is the current arc and arc2 the previous one. The signed angle between their joint
        /// tangents is shifted by 180 and folded into 0..180. Example: 30 becomes 210, which folds
        /// to 150.
        /// </summary>
        private ContItemInd getArcArcInd(Arc arc1, double[] arc1S, bool bF1, Arc arc2, bool bF2) {
            double[] tang1 = arc1.tangent(bF1);
            double[] tang2 = arc2.tangent(!bF2);
            tang1 = Vectmatr.Vsum(ContUtil.BASE, tang1);
            tang2 = Vectmatr.Vsum(ContUtil.BASE, tang2);
            double angl = ContUtil.signedAngle(ContUtil.BASE, tang1, tang2);
            angl += 180;
            if (angl > 180) {
                angl = 360 - angl;
            }
            if (m_chAngDir) {
                angl = -angl;
            }
            if (System.Math.Abs(angl) < 0.001) {
                return new ArcInd(arc1.getRadiusA(), getArcIntAngle(arc1, arc1S));
            } else {
                return new ArcInd(arc1.getRadiusA(), getArcIntAngle(arc1, arc1S), angl);
            }
        }

        /// <summary>
        /// Passes PolyLine through unchanged. An Arc without PERM_OTD bits becomes a PolyLine built
        /// from its shape. Any other type, or a shape the PolyLine constructor rejects, yields
        /// null.
        /// </summary>
        private ContItem getGoodContItem(ContItem item, double[] shape) {
            if (item is PolyLine) {
                return item;
            }
            if (item is Arc) {
                if ((item.ContItemType & TouchType.PERM_OTD) == TouchType.NONE) {
                    try {
                        item = new PolyLine(shape);
                    } catch (IllegalContourException) {
                        return null;
                    }
                }
                return item;
            }
            return null;
        }

        /// <summary>
        /// Appends the indications for curI given the item before it. curS and prevS are flat xyz
        /// triplets.
        /// </summary>
        private void getContItemIndincation(ContItem curI, double[] curS, ContItem prevI, 
                                            double[] prevS, List<ContItemInd> vec) {
            curI = getGoodContItem(curI, curS);
            prevI = getGoodContItem(prevI, prevS);
            // An unsupported previous item also comes back null and is then handled as if curI
            // were the first item.
            if (curI == null) {
                return;
            }
            if (curI is PolyLine) {
                curS = removeOneLinePoints(curS);
            }
            double[] beg = new double[3], next = new double[3], temp = new double[3];
            ContItemInd ind;
            // First item: no joint angle. An arc gives radius and sweep only. A polyline gives its
            // first length, then a turn at each later vertex.
            if (prevI == null) {
                if (curI is Arc) {
                    Arc arc1 = (Arc)curI;
                    ind = new ArcInd(arc1.getRadiusA(), getArcIntAngle(arc1, curS));
                    vec.Add(ind);
                    return;
                }
                // beg starts as the second point and next as the first, so the first LineInd is
                // the opening segment's length.
                Vectmatr.vectCopy(beg, curS, 0, 3);
                Vectmatr.vectCopy(next, curS);
                ind = new LineInd(Vectmatr.vectDist3(beg, next));
                vec.Add(ind);
                for (int i = 6; i < curS.Length; i += 3) {
                    Vectmatr.vectCopy(temp, next);
                    Vectmatr.vectCopy(next, beg);
                    Vectmatr.vectCopy(beg, curS, 0, i);
                    ind = getLineLineInd(beg, temp, next);
                    vec.Add(ind);
                }
                return;
            }
            // The joint is measured against the last segment of prevS, taken from its raw points
            // without collinear removal.
            if (prevI is PolyLine) {
                Vectmatr.vectCopy(temp, prevS, 0, prevS.Length - 6);
                Vectmatr.vectCopy(next, prevS, 0, prevS.Length - 3);
                if (curI is Arc) {
                    Arc arc = (Arc)curI;
                    ind = getArcLineInd(arc, curS, ContUtil.compareVert(curS, arc.FirstPoint, 0.001), temp, next);
                    vec.Add(ind);
                    return;
                }
                // Every vertex of this polyline after its first, which is the previous item's last
                // point, gets a turn measured against the two points before it.
                for (int i = 3; i < curS.Length; i += 3) {
                    Vectmatr.vectCopy(beg, curS, 0, i);
                    ind = getLineLineInd(beg, temp, next);
                    vec.Add(ind);
                    Vectmatr.vectCopy(temp, next);
                    Vectmatr.vectCopy(next, beg);
                }
                return;
            }
            // Here prevI can only be an Arc, because getGoodContItem returns PolyLine, Arc or
            // null, and null was handled above.
            Arc prevArc = (Arc)prevI;
            Arc curArc = curI as Arc;
            if (curArc != null) {
                ind = getArcArcInd(curArc, curS, ContUtil.compareVert(curS, curArc.FirstPoint, 0.001),
                        prevArc, ContUtil.compareVert(prevS, prevArc.FirstPoint, 0.001));
                vec.Add(ind);
            }
            else {
                // The first segment's angle is taken against the previous arc's tangent; later
                // vertices use line-to-line turns.
                Vectmatr.vectCopy(temp, curS);
                Vectmatr.vectCopy(next, curS, 0, 3);
                ind = getLineArcInd(temp, next, prevArc, ContUtil.compareVert(prevS,
                        prevArc.FirstPoint, 0.001));
                vec.Add(ind);
                for (int i = 6; i < curS.Length; i += 3) {
                    Vectmatr.vectCopy(beg, curS, 0, i);
                    ind = getLineLineInd(beg, temp, next);
                    vec.Add(ind);
                    Vectmatr.vectCopy(temp, next);
                    Vectmatr.vectCopy(next, beg);
                }
            }
        }

        /// <summary>
        /// Items in path order, matching index by index the shapes from getItemsShape.
        /// </summary>
        private ContItem[] getAllPathItems() {
            ContItem[] result = new ContItem[m_path.Count];
            for (int i = 0; i < result.Length; i++) {
                result[i] = m_path[i].m_item;
            }
            return result;
        }

        private PathIndication createPathIndObject(List<ContItemInd> vec)
        {
            int i = 0;
            // i-- re-examines the slot a removal shifted down, so consecutive nulls are all
            // removed.
            for (; i < vec.Count; i++) {
                if (vec[i] == null) {
                    vec.RemoveAt(i);
                    i--;
                }
            }
            ContItemInd[] itemsInd = vec.ToArray();
            double[] beg = new double[3], end = new double[3];
            // The x coordinates of the section's bound are passed end first, then beg.
            m_sec.getContourBound(beg, end);
            return new PathIndication(itemsInd, end[0], beg[0]);
        }

        /// <summary>
        /// Valid only after a successful setContours. Each item is compared with the raw previous
        /// item, even when that item produced no indication.
        /// </summary>
        public virtual PathIndication getPathIndincation() {
            List<ContItemInd> list = new List<ContItemInd>();
            ContItem[] contItems = getAllPathItems();
            double[][] shapes = m_path.getItemsShape();
            ContItem prevItem = null;
            double[] prevShape = null;
            for (int i = 0; i < contItems.Length; i++){
                getContItemIndincation(contItems[i], shapes[i], prevItem, prevShape, list);
                prevItem = contItems[i];
                prevShape = shapes[i];
            }
            return createPathIndObject(list);
        }
    }
}

/*
 * Replaces an elliptical (non-circular) Arc with a chain of circular arcs, and returns any other
 * item unchanged. getApproxItems first reorients the ellipse so that radius A is the larger one.
 * It then builds three tangent circular arcs for the second quarter and mirrors them into the
 * other three quarters. A complete ellipse yields twelve arcs. A partial one keeps the whole
 * quarters it spans and turns each partial quarter into a PolyLine from the arc's shape points,
 * and a failed construction step makes the whole ellipse one PolyLine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.geom.g2D;

namespace ContBase
{
    public class ContItemApprox
    {
        /// <summary>
        /// The item being approximated. getArcsParams also calls its geometry helpers, so it must
        /// be set before any ellipse work.
        /// </summary>
        private ContItem m_item;

        public ContItemApprox(ContItem item)
        {
            setItemForApprox(item);
        }

        public virtual void setItemForApprox(ContItem item)
        {
            m_item = item;
        }

        /// <summary>
        /// Only a non-circular Arc is split. Every other item comes back as a one-element array
        /// holding the same instance.
        /// </summary>
        public virtual ContItem[] getApproxItems()
        {
            if (m_item is Arc && !((Arc)m_item).isCircle)
            {
                return getEllipseAprox((Arc)m_item);
            }

            return new ContItem[] { m_item } ;
        }

        /// <summary>
        /// Builds a sub-arc on the same center and axes as from, spanning sA to eA. Returns null if
        /// the Arc constructor throws.
        /// </summary>
        private Arc getEllipse(Arc from, double sA, double eA)
        {
            try
            {
                Arc el = new Arc(from.Center, from.AxisX, from.AxisY, sA, eA, from.ArcStep);
                return el;
            }
            catch (Exception)
            {
                return null;
            }            
        }

        /// <summary>
        /// Flattens an arc into a PolyLine from its getShape coordinates. If that throws, the arc
        /// itself is returned, so the caller still gets an item.
        /// </summary>
        private ContItem getEllipsePolyLine(Arc a)
        {
            try
            {
                double[] points = a.getShape();
                PolyLine pl = new PolyLine(points);
                return pl;
            }
            catch (Exception)
            {
                return a;
            }
        }

        /// <summary>
        /// Works on the reoriented arc. A null from reorientation, or from either approximation
        /// path, replaces the whole ellipse with one PolyLine of the original arc.
        /// </summary>
        private ContItem[] getEllipseAprox(Arc a)
        {
            Arc convArc = getArcForAprox(a);
            if (convArc == null)
                return new ContItem[] { getEllipsePolyLine(a) };

            ContItem[] ret;
            if (a.isComplete)
            {
                ret = getCompleteEllipseAprox(convArc);
            }
            else
            {
                ret = getArcEllipseAprox(convArc);
            }
            if (ret == null)
                return new ContItem[] { getEllipsePolyLine(a) };

            return ret;
        }

        /// <summary>
        /// Makes radius A the larger one. If it already is, the arc is returned unchanged.
        /// Otherwise the local frame turns a quarter: the new X axis takes the old Y radius, the
        /// new Y axis points along negative old X, and both angles shift back by pi/2 so the same
        /// points are covered. Example: radA 1 and radB 3 give X axis (0,3,0) and Y axis (-1,0,0)
        /// before mapping through the arc's Tform. Equal radii also take this branch.
        /// </summary>
        private Arc getArcForAprox(Arc a)
        {
            double radA = a.getRadiusA();
            double radB = a.getRadiusB();
            if (radA > radB)
                return a;
            double sAngle = a.StartAngle - Math.PI / 2;
            double eAngle = a.EndAngle - Math.PI / 2;
            double[] newAxisX = new double[] { 0, radB, 0 };
            double[] newAxisY = new double[] { -radA, 0, 0 };
            Tform tf = a.ArcTform;
            tf.tformVector(newAxisX, newAxisX, true);
            tf.tformVector(newAxisY, newAxisY, true);
            try
            {
                // A complete ellipse keeps the full 0..2pi range instead of the shifted angles.
                if (a.isComplete)
                {
                    sAngle = 0;
                    eAngle = 2 * Math.PI;
                }
                Arc res = new Arc(a.Center, newAxisX, newAxisY, sAngle, eAngle, a.ArcStep);
                return res;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Copies qty references from from[fromIdx..] into to[toIdx..]. Both ranges must lie in
        /// bounds, or an IndexOutOfRangeException is thrown.
        /// </summary>
        private void copyTo(ContItem[] to, ContItem[] from, int toIdx, int fromIdx, int qty)
        {
            for (int i = 0; i < qty; i++)
            {
                to[i + toIdx] = from[i + fromIdx];
            }
        }

        /// <summary>
        /// Slots 0-2, 3-5, 6-8 and 9-11 hold quarters 1 to 4, the spans starting at 0, pi/2, pi and
        /// 3pi/2. getStartIndexInComplete relies on this layout. A failure in any quarter returns
        /// null.
        /// </summary>
        private ContItem[] getCompleteEllipseAprox(Arc a)
        {
            ContItem[] ret = new ContItem[12];
            double radA = a.getRadiusA();
            double radB = a.getRadiusB();
            Tform tf = a.ArcTform;
            ContItem[] qObj = getEllipseQuarter1Objects(radA, radB, tf);
            if (qObj != null)
            {
                copyTo(ret, qObj, 0, 0, 3);
            }
            else
                return null;
            qObj = getEllipseQuarter2Objects(radA, radB, tf);
            if (qObj != null)
            {
                copyTo(ret, qObj, 3, 0, 3);
            }
            else
                return null;
            qObj = getEllipseQuarter3Objects(radA, radB, tf);
            if (qObj != null)
            {
                copyTo(ret, qObj, 6, 0, 3);
            }
            else
                return null;
            qObj = getEllipseQuarter4Objects(radA, radB, tf);
            if (qObj != null)
            {
                copyTo(ret, qObj, 9, 0, 3);
            }
            else
                return null;

            return ret;
        }

        /// <summary>
        /// Shifts the angle by whole turns into 0..2pi. Both ends are kept, so exactly 2pi stays
        /// 2pi.
        /// </summary>
        private double getNormAngle(double ang)
        {
            for (; ang < 0; ang += 2 * Math.PI) ;
            for (; ang > 2 * Math.PI; ang -= 2 * Math.PI) ;
            return ang;
        }

        /// <summary>
        /// Maps a normalized angle to quarter 1-4. A value within 0.0001 of a boundary counts
        /// toward the upper quarter: pi/2 gives 2, 0 gives 1 and 2pi gives 4.
        /// </summary>
        private int getAngQuarter(double ang)
        {
            if ((ang > 3 * Math.PI / 2) || (Math.Abs(ang - 3 * Math.PI / 2) < 0.0001))
                return 4;
            if ((ang > Math.PI) || (Math.Abs(ang - Math.PI) < 0.0001))
                return 3;
            if ((ang > Math.PI / 2) || (Math.Abs(ang - Math.PI / 2) < 0.0001))
                return 2;
            return 1;
        }

        private int getStartQuarter(Arc a)
        {
            double ang = getNormAngle(a.StartAngle);

            return getAngQuarter(ang);
        }

        /// <summary>
        /// Splits the arc into pieces that each lie in one quarter, returned as flat (start, end)
        /// pairs. The end is unwrapped to exceed the start. Boundaries at multiples of pi/2 are
        /// then inserted, beginning at the end of start quarter sQ. Example: start 0.3, end 2.0 and
        /// sQ 1 give 0.3, pi/2, pi/2, 2.0.
        /// </summary>
        private double[] getAngleIntervals(int sQ, Arc a)
        {
            double sAngle = getNormAngle(a.StartAngle);
            double eAngle = getNormAngle(a.EndAngle);
            if (eAngle < sAngle)
                eAngle += 2 * Math.PI;
            double boarder = sQ * Math.PI / 2;
            List<double> intDouble = new List<double>();
            while (true)
            {
                intDouble.Add(sAngle);
                // The 0.0001 tolerance stops an end lying on a boundary from producing an extra
                // zero-length piece.
                if ((eAngle < boarder) || (Math.Abs(eAngle - boarder) < 0.0001))
                {
                    intDouble.Add(eAngle);
                    break;
                }
                intDouble.Add(boarder);
                sAngle = boarder;
                boarder += Math.PI / 2;
            }
            double[] intervals = intDouble.ToArray();
            // After normalizing, a pair that crossed 2pi gets its start pulled below zero so that
            // end > start still holds. Example: start 5.0 and end 0.5 give pairs (5.0, 2pi) and
            // (2pi, 0.5), and the second becomes (0, 0.5).
            for (int i = 0; i < intervals.Length; ++i)
            {
                intervals[i] = getNormAngle(intervals[i]);
            }
            for (int i = 1; i < intervals.Length; i += 2)
            {
                if (intervals[i] < intervals[i - 1])
                    intervals[i - 1] -= 2 * Math.PI;
            }

            return intervals;
        }

        /// <summary>
        /// True when the span, unwrapped across 2pi, equals pi/2 within 0.0001.
        /// </summary>
        private bool isFullQuarter(double sa, double ea)
        {
            if (ea < sa)
                ea += 2 * Math.PI;
            if (Math.Abs(ea - sa - Math.PI / 2) < 0.0001)
                return true;
            return false;
        }

        /// <summary>
        /// Gives the index of the quarter's first arc in the 12-item array from
        /// getCompleteEllipseAprox, for a start on 0, pi/2, pi or 3pi/2 within 0.0001. Any other
        /// start gives -1.
        /// </summary>
        private int getStartIndexInComplete(double startAng)
        {
            for (; startAng < 0; startAng += 2 * Math.PI) ;
            for (; startAng > 2 * Math.PI; startAng -= 2 * Math.PI) ;
            if (Math.Abs(startAng) < 0.0001)
                return 0;
            if (Math.Abs(startAng - Math.PI / 2) < 0.0001)
                return 3;
            if (Math.Abs(startAng - Math.PI) < 0.0001)
                return 6;
            if (Math.Abs(startAng - 3 * Math.PI / 2) < 0.0001)
                return 9;
            return -1;
        }

        /// <summary>
        /// Builds the full twelve-arc chain first, then walks the quarter pieces. A piece covering
        /// a whole quarter reuses that quarter's three arcs, and any other piece becomes a PolyLine
        /// of the elliptic sub-arc. A failed sub-arc aborts with null.
        /// </summary>
        private ContItem[] getArcEllipseAprox(Arc a)
        {
            int startQuarter = getStartQuarter(a);
            ContItem[] completeEllipse = getCompleteEllipseAprox(a);
            if (completeEllipse == null)
                return null;
            ContItem[] cEllQ = new ContItem[3];
            List<ContItem> objLst = new List<ContItem>();
            double[] angInt = getAngleIntervals(startQuarter, a);
            for (int i = 0; i < angInt.Length; i += 2)
            {
                if (isFullQuarter(angInt[i], angInt[i + 1]))
                {
                    int idx = getStartIndexInComplete(angInt[i]);
                    // cEllQ is overwritten on each pass, but its items are appended to objLst
                    // before the next overwrite.
                    copyTo(cEllQ, completeEllipse, 0, idx, 3);
                    for (int j = 0; j < cEllQ.Length; j++)
                    {
                        objLst.Add(cEllQ[j]);
                    }
                }
                else
                {
                    Arc conv = getEllipse(a, angInt[i], angInt[i + 1]);
                    if (conv == null)
                        return null;
                    objLst.Add(getEllipsePolyLine(conv));
                }
            }
            if (objLst.Count != 0)
                return objLst.ToArray();
            return null;
        }

        /// <summary>
        /// For x below radA this is the half chord at distance x from the center; otherwise x is
        /// measured from the circle's edge. It is called with radius (radA+radB)/2 and x = radA,
        /// which lands in the second branch and yields sqrt(radA*radB). For radA 4 and radB 1:
        /// radius 2.5, dx -1.5, sqrt(6.25-2.25) = 2.
        /// </summary>
        private double getHalfChordLen(double radA, double x)
        {
            if (x < radA)
                return Math.Sqrt(radA * radA - x * x);
            double dx = radA - x;
            return Math.Sqrt(radA * radA - dx * dx);
        }

        /// <summary>
        /// Intersects the circle of radius PQ_len around P with the circle of radius HM_len around
        /// H. Returns the intersection with the larger x (the second one on a tie) with z = 0, or
        /// null when more than two intersections are reported.
        /// </summary>
        private double[] getN(double[] P, double[] H, double PQ_len, double HM_len)
        {
            PCircle c1 = new PCircle(P[0], P[1], PQ_len);
            PCircle c2 = new PCircle(H[0], H[1], HM_len);

            PVector[] pList = new PVector[4];
            for (int i = 0; i < pList.Length; i++)
            {
                pList[i] = new PVector();
            }

            int ip = PGeometry.Intersection(c1, c2, pList);

            if (ip > 2)
                return null;

            if (pList[0].x > pList[1].x)
            {
                double[] retabs1 = new double[] { pList[0].x, pList[0].y, 0 };
                return retabs1;
            }

            double[] retabs = new double[] { pList[1].x, pList[1].y, 0 };
            return retabs;
        }

        /// <summary>
        /// Fills c with the center, and x and y with the points r along local X and Y from it. All
        /// three are then mapped through tf in place, and cWP is only read.
        /// </summary>
        private void getArcAxes(double[] cWP, double r, double[] c, double[] x, double[] y, Tform tf)
        {
            Vectmatr.vectCopy(c, cWP);
            Vectmatr.vectCopy(x, cWP);
            Vectmatr.vectCopy(y, cWP);
            x[0] += r;
            y[1] += r;

            tf.tformVector(c, c, true);
            tf.tformVector(x, x, true);
            tf.tformVector(y, y, true);
        }

        /// <summary>
        /// Builds the second-quarter piece of the ellipse, from A = (0, radB) to B = (-radA, 0), as
        /// three tangent circular arcs. D and O, where the line through corner T perpendicular to
        /// AB meets the Y and X axes, center the large arc through A and the small arc through B.
        /// Each ap array holds radius, start angle and end angle, and each ca array holds a center.
        /// Returns false if a crossing or N is missing.
        /// </summary>
        private bool getArcsParams(double radA, double radB, double[] ca1, double[] ca2, double[] ca3, double[] ap1, double[] ap2, double[] ap3)
        {
            double[] A = new double[] { 0, radB, 0 };
            double[] B = new double[] { -radA, 0, 0 };
            double[] T = new double[] { -radA, radB, 0 };
            double[] Q = new double[] { radA + radB, 0, 0 };

            // E[1] equals sqrt(radA*radB), the middle arc's radius. With radA 4 and radB 1: E
            // (0,2), XD (0,-1), CW (-2,0).
            double[] E = new double[] { 0, getHalfChordLen(Q[0] / 2, radA), 0 };
            double yDelt = E[1] - A[1];
            double[] XD = new double[] { 0, -yDelt, 0 };

            double[] CW = new double[] { -radA + E[1], 0, 0 };
            double[] XvL = new double[] { 1, 0, 0 };
            double[] YvL = new double[] { 0, 1, 0 };

            double[] AB = Vectmatr.Vsub(A, B);
            Vectmatr.vectNormal(AB);
            double[] _XvL = m_item.rotateVector(AB, Math.PI / 2);

            double[] BXvL = m_item.getLineParam(B, XvL);
            double[] EYvL = m_item.getLineParam(E, YvL);
            double[] T_XvL = m_item.getLineParam(T, _XvL);

            // Example for radA 4 and radB 1: D (0,-15) and O (-3.75,0), so r1 = 16 and r3 = 0.25.
            double[] D = m_item.getCrossPoint(EYvL, T_XvL);
            double[] O = m_item.getCrossPoint(BXvL, T_XvL);

            if (D == null || O == null)
                return false;

            // delt_t1 is r2 - r3 and delt_t2 is r1 - r2, so N is placed where the middle circle
            // touches both outer circles from inside. In the example N is 1.75 from O and 14 from
            // D, giving r2 = 16 - 14 = 2.
            double delt_t1 = CW[0] - O[0];
            double delt_t2 = XD[1] - D[1];

            double[] N = getN(O, D, delt_t1, delt_t2);
            if (N == null)
                return false;

            // Arc 1 runs from pi/2 at A to the D-to-N angle, arc 2 from there to the N-to-O angle,
            // and arc 3 from there to pi at B, with angles as ContUtil.getAbsoluteAngle gives
            // them. Consecutive arcs therefore meet at their tangent points.
            double ang_a1 = Math.PI / 2;
            double ang_a2 = ContUtil.getAbsoluteAngle(D[0], D[1], N[0], N[1]);
            double ang_a3 = ContUtil.getAbsoluteAngle(N[0], N[1], O[0], O[1]);
            double ang_b1 = ang_a2;
            double ang_b2 = ang_a3;
            double ang_b3 = Math.PI;

            double r1 = Vectmatr.vectDist3(D, A);
            double r2 = r1 - Vectmatr.vectDist3(D, N);
            double r3 = Vectmatr.vectDist3(B, O);

            Vectmatr.vectCopy(ca1, D);
            Vectmatr.vectCopy(ca2, N);
            Vectmatr.vectCopy(ca3, O);

            ap1[0] = r1;
            ap1[1] = ang_a1;
            ap1[2] = ang_a2;

            ap2[0] = r2;
            ap2[1] = ang_b1;
            ap2[2] = ang_b2;

            ap3[0] = r3;
            ap3[1] = ang_a3;
            ap3[2] = ang_b3;
            return true;
        }

        /// <summary>
        /// Creates the three arcs in the given order with a fixed 5-degree step. Any constructor
        /// exception returns null, so the whole approximation falls back.
        /// </summary>
        private ContItem[] getArcs(
            double[] ca1, double[] ca2, double[] ca3,
            double[] ap1, double[] ap2, double[] ap3,
            Tform tf
            )
        {
            try
            {
                double step = 5 * Math.PI / 180;
                ContItem[] ci = new ContItem[3];
                double[] cA = new double[3], axisX = new double[3], axisY = new double[3];
                getArcAxes(ca1, ap1[0], cA, axisX, axisY, tf);
                ci[0] = new Arc(cA, axisX, axisY, ap1[1], ap1[2], step);

                getArcAxes(ca2, ap2[0], cA, axisX, axisY, tf);
                ci[1] = new Arc(cA, axisX, axisY, ap2[1], ap2[2], step);

                getArcAxes(ca3, ap3[0], cA, axisX, axisY, tf);
                ci[2] = new Arc(cA, axisX, axisY, ap3[1], ap3[2], step);
                return ci;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reflects an arc's angles by taking ang minus each one and swapping them, so the start
        /// stays below the end. With ang = pi, the span (pi/2, 2.0) becomes (pi-2.0, pi/2).
        /// </summary>
        private void getAngles(double[] arcParam, double ang)
        {
            double sA = ang - arcParam[2];
            double eA = ang - arcParam[1];
            arcParam[1] = sA;
            arcParam[2] = eA;
        }

        /// <summary>
        /// Quarter 1 (0..pi/2) is quarter 2 mirrored across the Y axis: X of the centers is
        /// negated, angles are reflected with pi, and arc order is reversed so the chain runs from
        /// angle 0 up to pi/2.
        /// </summary>
        private ContItem[] getEllipseQuarter1Objects(double radA, double radB, Tform tf)
        {
            double[] ca1 = new double[3], ca2 = new double[3], ca3 = new double[3];
            double[] ap1 = new double[3], ap2 = new double[3], ap3 = new double[3];
            if (!getArcsParams(radA, radB, ca1, ca2, ca3, ap1, ap2, ap3))
                return null;
            ca1[0] = -ca1[0];
            ca2[0] = -ca2[0];
            ca3[0] = -ca3[0];
            getAngles(ap1, Math.PI);
            getAngles(ap2, Math.PI);
            getAngles(ap3, Math.PI);
            ContItem[] qCI = getArcs(ca3, ca2, ca1, ap3, ap2, ap1, tf);
            return qCI;
        }

        /// <summary>
        /// Quarter 2 (pi/2..pi) is the base construction, used unchanged.
        /// </summary>
        private ContItem[] getEllipseQuarter2Objects(double radA, double radB, Tform tf)
        {
            double[] ca1 = new double[3], ca2 = new double[3], ca3 = new double[3];
            double[] ap1 = new double[3], ap2 = new double[3], ap3 = new double[3];
            if (!getArcsParams(radA, radB, ca1, ca2, ca3, ap1, ap2, ap3))
                return null;
            ContItem[] qCI = getArcs(ca1, ca2, ca3, ap1, ap2, ap3, tf);
            return qCI;
        }

        /// <summary>
        /// Quarter 3 (pi..3pi/2) mirrors quarter 2 across the X axis: Y is negated, angles are
        /// reflected with 2pi, and order is reversed so the chain starts at pi.
        /// </summary>
        private ContItem[] getEllipseQuarter3Objects(double radA, double radB, Tform tf)
        {
            double[] ca1 = new double[3], ca2 = new double[3], ca3 = new double[3];
            double[] ap1 = new double[3], ap2 = new double[3], ap3 = new double[3];
            if (!getArcsParams(radA, radB, ca1, ca2, ca3, ap1, ap2, ap3))
                return null;

            ca1[1] = -ca1[1];
            ca2[1] = -ca2[1];
            ca3[1] = -ca3[1];
            getAngles(ap1, 2 * Math.PI);
            getAngles(ap2, 2 * Math.PI);
            getAngles(ap3, 2 * Math.PI);

            ContItem[] qCI = getArcs(ca3, ca2, ca1, ap3, ap2, ap1, tf);
            return qCI;
        }

        /// <summary>
        /// Quarter 4 (3pi/2..2pi) is quarter 2 turned half a turn: both coordinates are negated and
        /// pi is added to every angle. Order is therefore kept, and the chain starts at 3pi/2.
        /// </summary>
        private ContItem[] getEllipseQuarter4Objects(double radA, double radB, Tform tf)
        {
            double[] ca1 = new double[3], ca2 = new double[3], ca3 = new double[3];
            double[] ap1 = new double[3], ap2 = new double[3], ap3 = new double[3];
            if (!getArcsParams(radA, radB, ca1, ca2, ca3, ap1, ap2, ap3))
                return null;

            ca1[0] = -ca1[0];
            ca1[1] = -ca1[1];
            ca2[0] = -ca2[0];
            ca2[1] = -ca2[1];
            ca3[0] = -ca3[0];
            ca3[1] = -ca3[1];

            ap1[1] += Math.PI;
            ap1[2] += Math.PI;
            ap2[1] += Math.PI;
            ap2[2] += Math.PI;
            ap3[1] += Math.PI;
            ap3[2] += Math.PI;

            ContItem[] qCI = getArcs(ca1, ca2, ca3, ap1, ap2, ap3, tf);
            return qCI;
        }
    }
}

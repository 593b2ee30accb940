/*
 * Computes the points where two curves lying in the XY plane cross. Find checks that both curves
 * are planar, then dispatches on their runtime types. A polyline on either side is broken into its
 * line segments, and each segment is sent back through Find. Line–line, line–arc and arc–arc pairs
 * go to dedicated solvers. The line solvers snap hits near segment ends to the stored end vectors,
 * which lets the polyline code drop duplicates at shared vertices by equality. When nothing is
 * found, the result is null rather than an empty array.
 */
using System;
using bCADLib.Containers;

namespace bCADLib.Geometry
{
	/// <summary>
	/// The class Intersections contains static methods for computing curve intersections.
	/// </summary>
	public class Intersections
	{
        /// <summary>
        /// Tolerance passed to ContainsPoint parameter checks. It is copied from Geometry._epsilon
        /// when the class is first used.
        /// </summary>
        public static double m_epsilon;

        static Intersections()
        {
            m_epsilon = Geometry._epsilon;
        }
        #region Static methods
        /// <summary>
        /// Throws ApplicationException if either curve is off the XY plane. Polylines are tested
        /// first, so any pairing with a polyline takes the polyline path, with the polyline as
        /// first argument. Pairings not listed here return null.
        /// </summary>
        public static Vector[] Find(Curve c1, Curve c2)
		{

            if (!c1.OnPlaneXY() || !c2.OnPlaneXY())
                throw new ApplicationException();

            Vector[] intersections = null;

            if (c1 is Polyline)
            {
                intersections = PolylineIntersections_XY((Polyline)c1, c2);
            }
            else if (c2 is Polyline)
            {
                intersections = PolylineIntersections_XY((Polyline)c2, c1);
            }
            else if (c1 is Line)
            {
                if (c2 is Line)
                {
                    return LineLineIntersections_XY((Line)c1, (Line)c2);
                }
                else if (c2 is Elarc)
                {
                    return LineEllarcIntersections_XY((Line)c1, (Elarc)c2);
                }
            }
            else if (c1 is Elarc)
            {
                if (c2 is Line)
                {
                    return LineEllarcIntersections_XY((Line)c2, (Elarc)c1);
                }
                else if (c2 is Elarc)
                {
                    return ElarcElarcIntersections_XY((Elarc)c1, (Elarc)c2);
                }
            }
            return intersections;
        }
        /// <summary>
        /// The same instance passed twice gives null. Each line is expressed as its first point
        /// plus a distance times its unit direction, and the two line equations are solved for both
        /// distances. Example: for (0,0)-(2,0) and (1,-1)-(1,1), dif is 1, both parameters are 1,
        /// and the point is (1,0).
        /// </summary>
        private static Vector[] LineLineIntersections_XY(Line l1, Line l2)
		{
			if (l1 == l2)
				return null;

			double dif;
			double d0 = l1.m_v1.Distance(l1.m_v2);
			double d1 = l2.m_v1.Distance(l2.m_v2);

			double ax = l1.m_v1._x;
			double ay = l1.m_v1._y;
			double bx = l2.m_v1._x;
			double by = l2.m_v1._y;

			double cosinus0 = (l1.m_v2._x - l1.m_v1._x)/d0;
			double sinus0 = (l1.m_v2._y - l1.m_v1._y)/d0;

			double cosinus1 = (l2.m_v2._x - l2.m_v1._x)/d1;
			double sinus1 = (l2.m_v2._y - l2.m_v1._y)/d1;

			/* check if lines are parallel or not */
			dif = cosinus0*sinus1 - cosinus1*sinus0;

			// dif is the cross product of the two unit directions, which is the sine of the angle
			// between them. Near zero, the ordinary solve would divide by almost nothing.
			if (Math.Abs(dif) < Geometry._angEpsilon) /* lines are parallel */
			{
				/* Lines may have in common one segment. */
				return ParallelLinesIntersections_XY(l1, l2);
			}

			/* compute parameter of intersection point in both lines */
			double l1param = (cosinus1*(ay - by) + sinus1*(bx - ax))/dif;
			double l2param = (cosinus0*(ay - by) + sinus0*(bx - ax))/dif;

			// A division that still overflows means no usable crossing.
			if (double.IsInfinity(l1param) || double.IsInfinity(l2param))
				return null;

			// Both parameters must fall on their own segments; a crossing of the extended lines
			// alone is rejected.
			if (!l1.ContainsPoint(l1param, m_epsilon) || !l2.ContainsPoint(l2param, m_epsilon))
				return null;

			/* Now you can substitute one of the parameters back to its equation and compute the point */

			if (Math.Abs(l1param) < Geometry._epsilon)
			{
				Vector[] allocArrayResult = new Vector[1];
				allocArrayResult[0] = l1.m_v1;
				return allocArrayResult;
			}

			if (Math.Abs(l2param) < Geometry._epsilon)
			{
				Vector[] allocArrayResult = new Vector[1];
				allocArrayResult[0] = l2.m_v1;
				return allocArrayResult;
			}

			if (Math.Abs(l1param - l1.EndPointParameter()) < Geometry._epsilon)
			{
				Vector[] allocArrayResult = new Vector[1];
				allocArrayResult[0] = l1.m_v2;
				return allocArrayResult;
			}

			if (Math.Abs(l2param - l2.EndPointParameter()) < Geometry._epsilon)
			{
				Vector[] allocArrayResult = new Vector[1];
				allocArrayResult[0] = l2.m_v2;
				return allocArrayResult;
			}

			double x0 = ax + l1param * cosinus0;
			double y0 = ay + l1param * sinus0;

			Vector[] ip = new Vector[1];
			ip[0] = new Vector(x0, y0);
			return ip;
		}
        /// <summary>
        /// Projects both ends of l2 onto l1's parameter range. Lines that are parallel but do not
        /// coincide are rejected by the distance test on l2's first point. After sorting the four
        /// parameters, the middle two bound any shared stretch. Example: l1 spans 0..4 and l2
        /// projects to 2..6, so sorting gives 0,2,4,6 and the overlap ends are at 2 and 4. If l2
        /// projects to 5..6 instead, the middle pair is 4,5, and 5 lies off l1, so the result is
        /// null.
        /// </summary>
        private static Vector[] ParallelLinesIntersections_XY(Line l1, Line l2)
		{
			double p0 = 0, p1 = l1.EndPointParameter();
			double p2 = l1.NearestPointParameter(l2.m_v1, true);
			double p3 = l1.NearestPointParameter(l2.m_v2, true);

			if (l2.m_v1.DistanceXY(l1.PointByParameter(p2)) > Geometry._epsilon)
				return null;

			double[] pars = new double[]{p0, p1, p2, p3};

			ArraySorter.SortDoubles(pars);

			// Equal middle parameters mean the segments only touch end to end, which gives a
			// single point.
			if (pars[1] == pars[2])
			{
				Vector[] allocArrayResult = new Vector[1];
				allocArrayResult[0] = l1.PointByParameter(pars[1]);
				return allocArrayResult;
			}

			if (l1.ContainsPoint(pars[1], m_epsilon) && l1.ContainsPoint(pars[2], m_epsilon))
			{
				Vector[] allocArrayResult = new Vector[2];
				allocArrayResult[0] = l1.PointByParameter(pars[1]);
				allocArrayResult[1] = l1.PointByParameter(pars[2]);
				return allocArrayResult;
			}
			return null;
		}
        /// <summary>
        /// The arc reports where it crosses the line through the segment's two ends. Each hit is
        /// kept only if its parameter lies on the segment. Rejected entries are set to null in the
        /// array the arc returned, and the survivors are then copied into an array of exactly nr
        /// entries.
        /// </summary>
        private static Vector[] LineEllarcIntersections_XY(Line line, Elarc elarc)
		{
			Vector[] pts = elarc.IntersectionsWithLine(line.m_v1, line.m_v2);

			if (pts == null)
				return null;

			int nr = 0;

			for (int i = 0; i < pts.Length; i++)
			{
				double par = line.NearestPointParameter(pts[i], true);

				if (line.ContainsPoint(par, m_epsilon))
					nr++;
				else
					pts[i] = null;
			}

			if (nr == 0)
				return null;

			// When every hit survives, the arc's own array is returned without copying.
			if (nr == pts.Length)
				return pts;

			int c = 0;
			Vector[] res = new Vector[nr];

			for (int i = 0; i < pts.Length; i++)
			{
				if (pts[i] != null)
					res[c++] = pts[i];
			}
			return res;
		}
        private static bool IsRootOfQuadratic(double x, double a, double b, double c)
		{
			double eq = a*x*x + b*x + c;
			return (Math.Abs(eq) < Math.Sqrt(Geometry._epsilon));
		}
        private static void AddCommonRoots(System.Collections.Generic.List<Vector> list, double y, double a0, double b0, double c0, double a1, double b1, double c1)
		{
			double a = a0*b1 - a1*b0;
			double x = (a1*c0 - a0*c1)/a;
			if (IsRootOfQuadratic(x, a0, b0, c0) && IsRootOfQuadratic(x, a1, b1, c1))
			{
				list.Add(new Vector(x, y));
			}

			double r = (b0*c1 - b1*c0)/a;
			if (r == 0)
			{
				if (IsRootOfQuadratic(0, a0, b0, c0) && IsRootOfQuadratic(0, a1, b1, c1))
				{
					list.Add(new Vector(0, y));
					return ;
				}
			}
			else if (r > 0)
			{
				r = Math.Sqrt(r);
				if (IsRootOfQuadratic(r, a0, b0, c0) && IsRootOfQuadratic(r, a1, b1, c1))
				{
					list.Add(new Vector(r, y));
				}
				r = -r;
				if (IsRootOfQuadratic(r, a0, b0, c0) && IsRootOfQuadratic(r, a1, b1, c1))
				{
					list.Add(new Vector(r, y));
				}
			}
		}
        /// <summary>
        /// Both arrays hold conic coefficients in the order x², xy, y², x, y, constant, as EllFunc
        /// evaluates them. Pairwise cross products of the two coefficient sets eliminate x. The
        /// five combined coefficients go to Algebra.RootsOfQuartic, and the caller uses the roots
        /// as the y values of common points.
        /// </summary>
        private static double[] GetRoots(double[] coefs_0, double[] coefs_1)
		{
			double a = coefs_0[0];
			double b = coefs_0[1];
			double c = coefs_0[2];
			double d = coefs_0[3];
			double e = coefs_0[4];
			double f = coefs_0[5];

			double A = coefs_1[0];
			double B = coefs_1[1];
			double C = coefs_1[2];
			double D = coefs_1[3];
			double E = coefs_1[4];
			double F = coefs_1[5];

			double A0 = a*B - A*b;
			double B0 = a*C - A*c;
			double C0 = a*D - A*d;
			double D0 = a*E - A*e;
			double E0 = a*F - A*f;
			double A1 = b*C - B*c;
			double B1 = b*E - B*e;
			double C1 = b*F - B*f;
			double A2 = c*D - C*d;
			double B2 = d*E - D*e;
			double C2 = d*F - D*f;

			double Aoo = (C0*C2 - E0*E0);
			double Aij = (A0*C2 + C0*(C1 + B2) - 2*D0*E0);
			double Aii = (A0*(C1 + B2) + C0*(B1 - A2) - D0*D0 - 2*B0*E0);
			double Ajj = (A0*(B1 - A2) + C0*A1 - 2*B0*D0);
			double Amm = (A0*A1 - B0*B0);
			return Algebra.RootsOfQuartic(Amm, Ajj, Aii, Aij, Aoo);
		}
        /// <summary>
        /// Exchanges the x² and y² coefficients and the x and y coefficients, leaving xy and the
        /// constant in place. This mirrors the conic across y = x, so GetRoots then yields x
        /// values. A second call restores the original order.
        /// </summary>
        private static void SwapXYcoefs(double[] coefs)
		{
			double tm;

			tm = coefs[0];
			coefs[0] = coefs[2];
			coefs[2] = tm;

			tm = coefs[3];
			coefs[3] = coefs[4];
			coefs[4] = tm;
		}
        private static double EllFunc(double x, double y, double[] c)
		{
			return c[0]*x*x + c[1]*x*y + c[2]*y*y + c[3]*x + c[4]*y + c[5];
		}
        /// <summary>
        /// The same instance passed twice gives null. The coefficients are taken relative to the
        /// midpoint of the two centres, and the roots are shifted back by that midpoint at the end.
        /// Every x root is paired with every y root; for example, four of each gives sixteen
        /// candidates. A candidate is kept only if it satisfies both conics within
        /// Geometry._epsilon and its parameter lies on both arcs.
        /// </summary>
        private static Vector[] ElarcElarcIntersections_XY(Elarc elarc_0, Elarc elarc_1)
		{
			if (elarc_0 == elarc_1)
				return null;

			double x0 = (elarc_0._center._x + elarc_1._center._x)/2;
			double y0 = (elarc_0._center._y + elarc_1._center._y)/2;

			double[] c0 = elarc_0.GetCoefficients_XY(x0, y0);
			double[] c1 = elarc_1.GetCoefficients_XY(x0, y0);

			double[] yRoots = GetRoots(c0, c1);

			if (yRoots == null)
				return null;

			SwapXYcoefs(c0);
			SwapXYcoefs(c1);

			double[] xRoots = GetRoots(c0, c1);

			if (xRoots == null)
				return null;

			// The coefficients are swapped back before EllFunc evaluates candidates in the
			// original x, y order.
			SwapXYcoefs(c0);
			SwapXYcoefs(c1);

			System.Collections.Generic.List<Vector> list = new System.Collections.Generic.List<Vector>();

			for (int i = 0; i < xRoots.Length; i++)
			{
				for (int j = 0; j < yRoots.Length; j++)
				{
					double err_0 = Math.Abs(EllFunc(xRoots[i], yRoots[j], c0));
					double err_1 = Math.Abs(EllFunc(xRoots[i], yRoots[j], c1));

					double epsilon = Geometry._epsilon;

					if (err_0 < epsilon && err_1 < epsilon)
					{
                        // intersection point of two ellipses, lies all over the place, not only
                        // on curves
                        Vector v = new Vector(xRoots[i] + x0, yRoots[j] + y0);
                        double par_0 = elarc_0.ParameterByPoint_XY(v);
                        double par_1 = elarc_1.ParameterByPoint_XY(v);
                        if (elarc_0.ContainsPoint(par_0, m_epsilon) && elarc_1.ContainsPoint(par_1, m_epsilon))
                        {
                            list.Add(new Vector(xRoots[i] + x0, yRoots[j] + y0));
                        }
					}
				}
			}
            if (list.Count != 0)
                return list.ToArray();
            else
                return null;
		}
        /// <summary>
        /// A polyline tested against itself goes to the self-intersection routine. Otherwise each
        /// segment is intersected with the curve through Find. allCount counts the hits and is
        /// decremented for each duplicate nulled out, so it sizes the final array exactly.
        /// </summary>
        private static Vector[] PolylineIntersections_XY(Polyline pline, Curve curve)
		{
            /*
            * Algorythm: find intersections of curve with all line segments, including adjection ones. If intersection point equals to previous line starting point remove inrersection in place of previous intersection. If isclosed and intersection in frist segment equals to last segment starting point, remove that point from collection.
            */
            if (pline == curve)
            {
                return PolylineItselfIntersections_XY(pline);
            }
            else
            {
                Line[] lines = pline.m_lines;

                Vector[][] allIP = new Vector[lines.Length][];
                int i, j;
                int allCount = 0;
                for (i = 0; i < lines.Length; i++)
                {
                    allIP[i] = Intersections.Find(lines[i], curve);
                    if (allIP[i] != null)
                        allCount += allIP[i].Length;
                }
                // A hit on segment i that equals the end of segment i-1 is the shared vertex,
                // already reported by segment i-1, so the copy on segment i is dropped.
                for (i = 1; i < allIP.Length; i++)
                {
                    if (allIP[i] != null)
                    {
                        for (j = 0; j < allIP[i].Length; j++)
                        {
                            if (allIP[i][j].IsEqual(lines[i - 1].m_v2))
                            {
                                allCount--;
                                allIP[i][j] = null;
                            }
                        }
                    }
                }
                // On a closed polyline, the first segment's start meets the last segment's end, so
                // a hit there is dropped from the first segment's list.
                if (pline.IsClosed() && allIP[0] != null)
                {
                    for (j = 0; j < allIP[0].Length; j++)
                    {
                        if (allIP[0][j].IsEqual(lines[lines.Length - 1].m_v2))
                        {
                            allCount--;
                            allIP[0][j] = null;
                        }
                    }
                }
                if (allCount == 0)
                {
                    return null;
                }

                Vector[] ip = new Vector[allCount];

                allCount = 0;
                for (i = 0; i < allIP.Length; i++)
                {
                    if (allIP[i] != null)
                    {
                        for (j = 0; j < allIP[i].Length; j++)
                        {
                            if (allIP[i][j] != null)
                            {
                                ip[allCount++] = allIP[i][j];
                            }
                        }
                    }
                }

                return ip;
            }
        }
        /// <summary>
        /// Polylines with fewer than three segments, or closed triangles, have no pair of
        /// non-adjacent segments to test. Only the first point of each line–line result is kept, so
        /// a collinear overlap contributes one point.
        /// </summary>
        private static Vector[] PolylineItselfIntersections_XY(Polyline curve)
        {
            int count = curve.m_lines.Length;

            if (count < 3 || (count == 3 && curve.IsClosed()))
                return null;

            Line[] lines = curve.m_lines;

            // This equals the number of pairs (i, j) with j ≥ i+2. Example: five segments give the
            // pairs (0,2),(0,3),(0,4),(1,3),(1,4),(2,4), and 3·4/2 = 6.
            int ipCount = (count - 2) * (count - 1) / 2;

            Vector[] allIP = new Vector[ipCount];

            int allCount = 0;
            int intCount = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                for (int j = i + 2; j < lines.Length; j++)
                {
                    Vector[] ints = LineLineIntersections_XY(lines[i], lines[j]);
                    if (ints == null)
                    {
                        allIP[allCount] = null;
                    }
                    else
                    {
                        allIP[allCount] = ints[0];
                        intCount++;
                    }
                    allCount++;
                }
            }
            // The first row of pairs has count-2 entries, so index count-3 holds the pair of the
            // first and last segments. A closed polyline joins those two segments at its closing
            // vertex, so their hit is discarded; with five segments, index 2 is the pair (0,4).
            int lastInd = count - 3;
            if (curve.IsClosed() && allIP[lastInd] != null)
            {
                allIP[lastInd] = null;
                intCount--;
            }
            if (intCount == 0)
                return null;

            Vector[] ip = new Vector[intCount];

            allCount = 0;
            for (int i = 0; i < allIP.Length; i++)
            {
                if (allIP[i] != null)
                {
                    ip[allCount++] = allIP[i];
                }
            }
            return ip;
        }
        #endregion
    }

}

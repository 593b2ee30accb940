/*
 * Static helpers for measuring where a value sits against an interval [low, high] with a 0.001
 * tolerance, and for 3D line-plane work on double arrays of coordinates. planeByPoints writes
 * scaled coefficients of a·x + b·y + c·z + d = 0 into a four-element array, and sinLinePlane reads
 * the first three entries as the normal. The methods share no state and can be called in any
 * order.
 */
using drarebex.geom.g2D;
using System;

namespace drarebex.geom
{
    public class Math3D
    {
        /// <summary>
        /// Returns the signed amount by which value leaves [low, high]. It is negative below low,
        /// positive above high, and zero inside or within 0.001 of a bound. With low 0 and high 10:
        /// value -2 gives -2, value 12 gives 2, value 5 gives 0.
        /// </summary>
        public static double IntervalOverrun(double low, double high, double value)
        {
            double overrunValue = 0;
            double lowOver = value - low;
            double highOver = value - high;

            // Each side keeps its difference only when it points outward past the tolerance. The
            // larger magnitude then wins, and two zeros give zero.
            lowOver = lowOver < -0.001 ? lowOver : 0;
            highOver = highOver > 0.001 ? highOver : 0;
            overrunValue = Math.Abs(lowOver) > Math.Abs(highOver) ? lowOver : highOver;

            return overrunValue;
        }

        /// <summary>
        /// Returns the distance from value to the nearer bound while value lies inside: positive
        /// when nearer low, negative when nearer high. With low 0 and high 10: value 3 gives 3 and
        /// value 8 gives -2. Values -2 and 12 give 0, because the outside side is zeroed and the
        /// smaller magnitude is taken.
        /// </summary>
        public static double IntervalIndent(double low, double high, double value)
        {
            double indentValue = 0;
            double lowIndent = value - low;
            double highIndent = value - high;

            lowIndent = lowIndent > -0.001 ? lowIndent : 0;
            highIndent = highIndent < 0.001 ? highIndent : 0;
            indentValue = Math.Abs(lowIndent) < Math.Abs(highIndent)
                ? lowIndent
                : highIndent;

            return indentValue;
        }

        /// <summary>
        /// Writes value - low and value - high to the ref arguments, zeroing a side whose test
        /// fails. Returns true when either test passes: the low side above -0.001 or the high side
        /// below 0.001.
        /// </summary>
        public static bool IntervalIndent(double low, double high, double value,
            ref double lowOvr, ref double highOvr)
        {
            bool overrun = false;
            lowOvr = value - low;
            highOvr = value - high;

            if (lowOvr > -0.001) { overrun = true; }
            else { lowOvr = 0; }

            if (highOvr < 0.001) { overrun = true; }
            else { highOvr = 0; }

            return overrun;
        }

        /// Calculates the sine of the angle between a line and a plane
        public static double sinLinePlane(
            double[] linePoint1, double[] linePoint2, double[] plane)
        {
            double dx = linePoint2[0] - linePoint1[0];
            double dy = linePoint2[1] - linePoint1[1];
            double dz = linePoint2[2] - linePoint1[2];

            // The dot product of the plane normal and the line direction, divided by both lengths,
            // is the cosine of the angle to the normal. That equals the sine of the angle to the
            // plane, signed by the side the direction points to. Coincident line points give 0/0,
            // so the result is NaN.
            double psin = (plane[0] * dx + plane[1] * dy + plane[2] * dz) /
            Math.Sqrt(plane[0] * plane[0] + plane[1] * plane[1] + plane[2] * plane[2]) /
            Math.Sqrt(dx * dx + dy * dy + dz * dz);

            return psin;
        }

        /// Argument:    point1 - array of 3 coordinates of the 1st point 
        /// Argument:    point2 - array of 3 coordinates of the 2nd point 
        /// Argument:    point3 - array of 3 coordinates of the 3rd point 
        /// Argument:    plane  - receives the normalized plane coefficients
        /// Return:      -1 if the points define no plane, otherwise 0
        public static int planeByPoints(double[] point1, double[] point2, double[] point3, double[] plane)
        {
            // a, b and f are the x, y and z components of (point2 - point1) × (point3 - point1).
            // c, d and e are xy minors reused for f and for the free term.
            int Error_In_Points = 0;
            double a = point2[1] * point3[2] - point3[1] * point2[2] -
                  point1[1] * point3[2] + point3[1] * point1[2] +
                  point1[1] * point2[2] - point2[1] * point1[2];
            double b = point2[2] * point3[0] - point3[2] * point2[0] -
                  point1[2] * point3[0] + point3[2] * point1[0] +
                  point1[2] * point2[0] - point2[2] * point1[0];
            double c = point2[0] * point3[1] - point3[0] * point2[1];
            double d = point1[0] * point3[1] - point3[0] * point1[1];
            double e = point1[0] * point2[1] - point2[0] * point1[1];
            double f = c - d + e;

            // Collinear or coincident points give a zero normal, and plane is then left untouched.
            // The comparison with zero is exact.
            if ((a == 0) && (b == 0) && (f == 0))
            {
                Error_In_Points = -1;
            }
            else
            {
                plane[0] = a;
                plane[1] = b;
                plane[2] = f;
                // The free term is minus the determinant of the three points, which puts point1 on
                // the plane. For (0,0,1), (1,0,1), (0,1,1): a = b = 0, c = f = 1, d = e = 0,
                // giving (0, 0, 1, -1), that is z = 1.
                plane[3] = -c * point1[2] + d * point2[2] - e * point3[2];

                // Dividing by the largest magnitude makes one coefficient ±1 without moving the
                // plane. dmax cannot be zero here because one of a, b, f is non-zero.
                double dmax = Math.Max(Math.Abs(plane[0]), Math.Abs(plane[1]));
                dmax = Math.Max(dmax, Math.Abs(plane[2]));
                dmax = Math.Max(dmax, Math.Abs(plane[3]));

                plane[0] /= dmax;
                plane[1] /= dmax;
                plane[2] /= dmax;
                plane[3] /= dmax;
            }

            return Error_In_Points;
        }

        /// calcPlaneLineIntersectionPoint
        ///     Computes the intersection point of a plane with a line in 3D.
        public static double[] calcPlaneLineIntersectionPoint(double[] plA, double[] plB, double[] plC, double[] lB, double[] lE)
        {
            // Stays null when the line is parallel to the plane (dot product within 1e-9) or the
            // parameter is not finite, so callers must test for null.
            double[] iPoint = null;

            //define plane
            double[] planeVect = Vectmatr.vect_mul(Vectmatr.Vsub(plB, plA), Vectmatr.Vsub(plC, plA));
            Vectmatr.vectNormal(planeVect);
            //define line direction        
            double[] vLine = Vectmatr.Vsub(lE, lB);
            double nDotB = Vectmatr.Vdot(planeVect, vLine);

            if (Math.Abs(nDotB) > 1.0E-9)
            {
                double[] wLine = Vectmatr.Vsub(plA, lB);
                double nDotA = Vectmatr.Vdot(planeVect, wLine);

                // tValue is the line parameter measured from lB toward lE. It is not limited to
                // [0, 1], so the point may lie beyond the segment lB–lE.
                double tValue = nDotA / nDotB;
                if (!(Double.IsNaN(tValue) || Double.IsInfinity(tValue)))
                {
                    Vectmatr.vectMulconst(vLine, tValue);
                    iPoint = Vectmatr.Vsum(lB, vLine);
                }
            }
            return iPoint;
        }
    }
}

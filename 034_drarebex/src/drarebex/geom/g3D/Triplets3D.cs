/*
 * Static helpers that treat double arrays as x, y, z triplets at indices 0 to 2. They cover vector
 * arithmetic, length and scaling, angle cosines and sines, a plane through three points, and arc
 * tessellation into a flat point list. No method checks array length or zero-length vectors, so
 * arrays need at least three elements, or four for a plane.
 */
using System;

namespace drarebex.geom.g3D
{
    // set of functions usable for handling of different geometric object with coordinates triplets
    public class Triplets3D
    {
        /// <summary>
        /// readonly fixes only the array reference; the elements stay writable, and in-place
        /// methods such as setLength or norm change whatever array they are given.
        /// </summary>
        public static readonly double[] vect_zero = new double[] { 0, 0, 0 };
        public static readonly double[] vect_Xdir = new double[] { 1, 0, 0 };
        public static readonly double[] vect_Ydir = new double[] { 0, 1, 0 };
        public static readonly double[] vect_Zdir = new double[] { 0, 0, 1 };
        public static readonly double[] vect_Xinv = new double[] { -1, 0, 0 };
        public static readonly double[] vect_Yinv = new double[] { 0, -1, 0 };
        public static readonly double[] vect_Zinv = new double[] { 0, 0, -1 };

        // methods for length
        // calculate length of line between two points for point triplets
        public static double pointToPoint(double[] point1, double[] point2)
        {
            // Distance as the length of point2 minus point1; for example, (0,0,0) to (3,4,0) gives
            // 5.
            return getLength(sub(point2, point1));
        }

        public static double sinLinePlane(double[] linePoint1, double[] linePoint2, double[] plane)
        {
            double xv = linePoint2[0] - linePoint1[0];
            double yv = linePoint2[1] - linePoint1[1];
            double zv = linePoint2[2] - linePoint1[2];
            // The dot product of the line direction with the plane normal, the first three plane
            // coefficients, divided by both lengths. This is the cosine to the normal, which is
            // the sine of the line-plane angle. Example: normal (0,0,1) and a line along z give 1.
            // A zero-length line or normal gives NaN.
            double res = (plane[0] * xv + plane[1] * yv + plane[2] * zv)
                         / Math.Sqrt(plane[0] * plane[0] + plane[1] * plane[1] + plane[2] * plane[2])
                         / Math.Sqrt(xv * xv + yv * yv + zv * zv);
            return res;
        }

        public static double cosLines(double[] start, double[] point1, double[] point2)
        {
            double xo = point1[0] - start[0];
            double yo = point1[1] - start[1];
            double zo = point1[2] - start[2];
            double xn = point2[0] - start[0];
            double yn = point2[1] - start[1];
            double zn = point2[2] - start[2];
            // Cosine of the angle at start between the rays to point1 and point2; for example,
            // start at the origin with (1,0,0) and (0,1,0) gives 0.
            double res = xo * xn + yo * yn + zo * zn;
            res /= Math.Sqrt((xo * xo + yo * yo + zo * zo) * (xn * xn + yn * yn + zn * zn));
            return res;
        }

        public static double getAbsoluteAngle(double x_b, double y_b, double x_e, double y_e)
        {
            // The direction runs from end to begin. Acos gives 0 to pi, and a negative y mirrors
            // it, so the result lies in [0, 2pi). Example: b=(0,-1), e=(0,0) gives acos 0 = pi/2,
            // then 3pi/2.
            double[] dir = { x_b - x_e, y_b - y_e };
            double leg = Math.Sqrt(dir[0] * dir[0] + dir[1] * dir[1]);
            double cos_a = dir[0] / leg;
            double acos_a = Math.Acos(cos_a);
            if (dir[1] < 0)
            {
                acos_a = 2 * Math.PI - acos_a;
            }
            return acos_a;
        }

        // plane 3D processing
        // plane by 3 points
        // return result -1 - lineary dependend, 0 - ok
        public static int planeByPoints(double[] point1, double[] point2, double[] point3, double[] plane)
        {
            int result = 0;
            double xy23 = point2[1] * point3[2] - point3[1] * point2[2];
            double xy13 = point1[1] * point3[2] - point3[1] * point1[2];
            double xy12 = point1[1] * point2[2] - point2[1] * point1[2];
            double xz23 = point2[2] * point3[0] - point3[2] * point2[0];
            double xz13 = point1[2] * point3[0] - point3[2] * point1[0];
            double xz12 = point1[2] * point2[0] - point2[2] * point1[0];
            double yz23 = point2[0] * point3[1] - point3[0] * point2[1];
            double yz13 = point1[0] * point3[1] - point3[0] * point1[1];
            double yz12 = point1[0] * point2[1] - point2[0] * point1[1];
            // The coefficient groups are cofactor expansions: (a,b,c) equals (p2-p1)×(p3-p1), and
            // plane[3] is minus the determinant of the three points, so a·x+b·y+c·z+d=0 holds for
            // all three.
            double x1s = yz23 - yz13 + yz12;
            // Exactly zero normal components mean collinear or coincident points. Then -1 is
            // returned and plane is left unwritten.
            if ((xy23 - xy13 + xy12) == 0 && (xz23 - xz13 + xz12) == 0 && x1s == 0)
            {
                result = -1;
            }
            else
            {
                plane[0] = xy23 - xy13 + xy12;
                plane[1] = xz23 - xz13 + xz12;
                plane[2] = yz23 - yz13 + yz12;
                plane[3] = -yz23 * point1[2] + yz13 * point2[2] - yz12 * point3[2];
                // Scaling divides by the largest absolute coefficient, so one coefficient becomes
                // ±1 and the normal is not unit length. Example: (0,0,1), (1,0,1), (0,1,1) give
                // (0,0,1,-1), which is z = 1.
                double maxVal = Math.Max(Math.Abs(plane[0]), Math.Abs(plane[1]));
                maxVal = Math.Max(maxVal, Math.Abs(plane[2]));
                maxVal = Math.Max(maxVal, Math.Abs(plane[3]));
                plane[0] /= maxVal;
                plane[1] /= maxVal;
                plane[2] /= maxVal;
                plane[3] /= maxVal;
            }
            return result;
        }

        // methods for arc processing
        public static double[] arcToPLine(double[] center, double radius, double start, double end, int pnt)
        {
            // pnt segments give pnt+1 points stored flat as x, y, z, all at the centre's z; pnt
            // below 1 returns null. Example: pnt 2 from 0 to pi gives angles 0, pi/2, pi, so 9
            // doubles.
            double[] res = null;
            if (pnt >= 1)
            {
                res = new double[(pnt + 1) * 3];
                double delta = (end - start) / pnt;
                double ang = start;
                int i = 0;
                int j = 0;
                while (j < pnt)
                {
                    res[i++] = center[0] + radius * Math.Cos(ang);
                    res[i++] = center[1] + radius * Math.Sin(ang);
                    res[i++] = center[2];
                    ang += delta;
                    j++;
                }
                // The last point is computed from end directly rather than from the accumulated
                // angle, so adding delta repeatedly cannot shift where the arc closes.
                res[i++] = center[0] + radius * Math.Cos(end);
                res[i++] = center[1] + radius * Math.Sin(end);
                res[i] = center[2];
            }
            return res;
        }

        // method creates vector
        public static double[] createVector(double[] vert, int startIdx, int endIdx)
        {
            double[] vect = new double[3];
            for (int i = 0; i < 3; i++)
            {
                // Indices are element offsets into a flat array, so point k starts at 3k.
                vect[i] = vert[endIdx + i] - vert[startIdx + i];
            }
            return vect;
        }

        // subraction as complement of sum   	
        public static void sub(double[] res, double[] from, double[] what)
        {
            // res may be the same array as from or what, because each component is read before it
            // is written and no later line reads it again.
            res[0] = from[0] - what[0];
            res[1] = from[1] - what[1];
            res[2] = from[2] - what[2];
        }

        public static double[] sub(double[] from, double[] what)
        {
            double[] res = { from[0] - what[0], from[1] - what[1], from[2] - what[2] };
            return res;
        }

        // methods for sum
        public static void sum(double[] res, double[] a, double[] b,
                               int startIdxRes, int startIdxA, int startIdxB)
        {
            // Adds three consecutive components starting at each given offset, for example to add
            // points inside flat coordinate arrays.
            res[startIdxRes++] = a[startIdxA++] + b[startIdxB++];
            res[startIdxRes++] = a[startIdxA++] + b[startIdxB++];
            res[startIdxRes] = a[startIdxA] + b[startIdxB];
        }

        public static void sum(double[] res, double[] a, double[] b)
        {
            res[0] = a[0] + b[0];
            res[1] = a[1] + b[1];
            res[2] = a[2] + b[2];
        }

        public static double[] sum(double[] a, double[] b)
        {
            double[] res = new double[3];
            sum(res, a, b);
            return res;
        }

        // methods for normalise
        public static void norm(double[] vec)
        {
            // A zero vector gives NaN components, because the scale factor becomes 1/0 and is then
            // multiplied by zero.
            setLength(vec, 1);
        }

        public static double getLength(double[] vec)
        {
            return Math.Sqrt(vec[0] * vec[0] + vec[1] * vec[1] + vec[2] * vec[2]);
        }

        public static void setLength(double[] vector, double len)
        {
            double ourlen = getLength(vector);
            // The scale factor is the target length over the current one, and a negative len
            // reverses the direction. Example: (3,4,0) with len 10 gives factor 2 and (6,8,0).
            double result = len / ourlen;
            vector[0] *= result;
            vector[1] *= result;
            vector[2] *= result;
        }

        public static double scalarMul(double[] a, double[] b)
        {
            return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        }

        public static double[] vectMul(double[] a, double[] b)
        {
            double[] res = new double[3];
            // Cross product, for example X × Y = Z; it is the zero vector for parallel inputs.
            res[0] = a[1] * b[2] - a[2] * b[1];
            res[1] = a[2] * b[0] - a[0] * b[2];
            res[2] = a[0] * b[1] - a[1] * b[0];
            return res;
        }
    }
}

using System;
using System.Globalization;
using drarebex.util;

namespace fo
{
    /// <summary>
    /// Helpers the furniture objects and tools share: copying strings, arrays and vertex lists,
    /// comparing with a tolerance, plane geometry on x, y, z vertex arrays and number input checks.
    /// The members that work on the drawing are in FurUtil.Drawing.cs.
    /// </summary>
    public partial class FurUtil
    {
        private FurUtil()
        {
        }

        #region strings

        /// <summary>
        /// A copy of the string that shares nothing with it; null stays null.
        /// </summary>
        public static string getString(string s)
        {
            return s == null ? null : String.Copy(s);
        }

        /// <summary>
        /// A copy of the array and of each of its strings; null stays null.
        /// </summary>
        public static string[] getStrings(string[] s)
        {
            if (s == null) return null;
            string[] res = new string[s.Length];
            for (int i = 0; i < s.Length; i++)
                res[i] = getString(s[i]);
            return res;
        }

        public static string getFullName(string name, string[] path)
        {
            return getFullName(name, path, true, string.Empty);
        }

        public static string getFullName(string name, string[] path, bool addPath)
        {
            return getFullName(name, path, addPath, string.Empty);
        }

        /// <summary>
        /// The name with its folder path in front ("folder\sub\name") when addPath is set; an empty
        /// name gives defName.
        /// </summary>
        public static string getFullName(string name, string[] path, bool addPath, string defName)
        {
            if (string.IsNullOrEmpty(name)) return defName;
            if (!addPath || path == null || path.Length == 0) return name;
            string delim = fo.material.MaterialUtil.MATERIAL_DELIMITER.ToString();
            return string.Join(delim, path) + delim + name;
        }

        /// <summary>
        /// Equal when both are null or Equals says so.
        /// </summary>
        public static bool compareObjects(object o1, object o2)
        {
            if (o1 == null || o2 == null) return o1 == null && o2 == null;
            return o1.Equals(o2);
        }

        /// <summary>
        /// Equal when both are null, or of the same length with equal strings.
        /// </summary>
        public static bool compareStringArray(string[] a, string[] b)
        {
            if (a == null || b == null) return a == null && b == null;
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
                if (!compareObjects(a[i], b[i])) return false;
            return true;
        }

        /// <summary>
        /// Whether the text is a number: a whole number when isInt is set, else any decimal number
        /// (point or comma).
        /// </summary>
        public static bool convert(string str, bool isInt)
        {
            if (str == null) return false;
            str = str.Trim();
            if (str.Length == 0) return false;
            if (isInt)
            {
                int i;
                return int.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out i);
            }
            double d;
            return double.TryParse(str.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        #endregion

        #region numbers

        public static bool isEquals(double a, double b, double tolerance)
        {
            return Math.Abs(a - b) < tolerance;
        }

        public static bool compareDoubles(double a, double b, double tolerance)
        {
            return Math.Abs(a - b) < tolerance;
        }

        public static bool compare(double a, double b)
        {
            return Math.Abs(a - b) < FurnitureObject.tolerance;
        }

        /// <summary>
        /// The value as a whole number of steps: floor(value / step + delta) * step, so delta 0
        /// rounds down, 0.5 to the nearest step, and a small delta takes values just under a
        /// step up to it.
        /// </summary>
        public static double roundRadix(double value, double step, double delta)
        {
            if (step <= 0) return value;
            return Math.Floor(value / step + delta) * step;
        }

        /// <summary>
        /// The texture angle of a board of sizes a x b: the given direction when a is the longer
        /// side, and turned a quarter when b is; a board without texture keeps none.
        /// </summary>
        public static double getRealTexture(double texture, double a, double b)
        {
            if (double.IsNaN(texture) || a >= b) return texture;
            return Math.Abs(texture - BoardObject.TEXTUREALONG) < FurnitureObject.tolerance
                ? BoardObject.TEXTURECROSS : BoardObject.TEXTUREALONG;
        }

        /// <summary>
        /// The angle of the direction from (x0, y0) to (x1, y1), in radians from 0 up to 2 pi.
        /// </summary>
        public static double getAbsoluteAngle(double x1, double y1, double x0, double y0)
        {
            double a = Math.Atan2(y1 - y0, x1 - x0);
            if (a < 0) a += 2 * Math.PI;
            return a;
        }

        /// <summary>
        /// The length of a board's outline along a shaped corner: the quarter arc of a rounding,
        /// the slant of a chamfer, both legs of an inner angle, nothing for a plain corner.
        /// </summary>
        public static double getCornerEdgeLenght(Corner cn)
        {
            if (cn == null) return 0;
            switch (cn.ObjState)
            {
                case Corner.stateRound:
                case Corner.stateInnerRound:
                    return Math.PI * cn.Hsize / 2.0;
                case Corner.stateChamfer:
                    return Math.Sqrt(cn.Hsize * cn.Hsize + cn.Vsize * cn.Vsize);
                case Corner.stateInnerAngle:
                    return cn.Hsize + cn.Vsize;
                default:
                    return 0;
            }
        }

        #endregion

        #region arrays

        /// <summary>
        /// Copies one vertex (three values) from src at srcOff to dst at dstOff.
        /// </summary>
        public static void copy_vect(double[] dst, double[] src, int dstOff, int srcOff)
        {
            copy_vect(dst, src, dstOff, srcOff, 3);
        }

        public static void copy_vect(double[] dst, double[] src)
        {
            copy_vect(dst, src, 0, 0, 3);
        }

        public static void copy_vect(double[] dst, double[] src, int dstOff, int srcOff, int count)
        {
            Array.Copy(src, srcOff, dst, dstOff, count);
        }

        public static double[] cloneVect(double[] v)
        {
            return v == null ? null : (double[])v.Clone();
        }

        public static void setValToArr(int[] arr, int val)
        {
            if (arr == null) return;
            for (int i = 0; i < arr.Length; i++) arr[i] = val;
        }

        /// <summary>
        /// A copy of the array with the new length, cut or padded with zeros.
        /// </summary>
        public static double[] setArraySize(double[] arr, int size)
        {
            double[] res = new double[size];
            if (arr != null) Array.Copy(arr, res, Math.Min(size, arr.Length));
            return res;
        }

        /// <summary>
        /// The arrays one after the other; null ones are skipped, and all null gives null.
        /// </summary>
        public static T[] appendArrays<T>(params T[][] arrays)
        {
            int len = 0;
            bool any = false;
            foreach (T[] a in arrays)
                if (a != null) { len += a.Length; any = true; }
            if (!any) return null;
            T[] res = new T[len];
            int pos = 0;
            foreach (T[] a in arrays)
                if (a != null) { Array.Copy(a, 0, res, pos, a.Length); pos += a.Length; }
            return res;
        }

        /// <summary>
        /// The whole stream as bytes; the position is left as it was.
        /// </summary>
        public static byte[] getBytes(IDataStream stream)
        {
            if (stream == null) return null;
            long pos = stream.GetPosition();
            stream.SetPosition(0);
            byte[] res = stream.ReadBytes((int)stream.GetLength());
            stream.SetPosition(pos);
            return res;
        }

        /// <summary>
        /// The whole stream read as ints; the position is left as it was.
        /// </summary>
        public static int[] getInts(IDataStream stream)
        {
            if (stream == null) return null;
            long pos = stream.GetPosition();
            stream.SetPosition(0);
            int[] res = stream.ReadInts((int)(stream.GetLength() / 4));
            stream.SetPosition(pos);
            return res;
        }

        #endregion

        #region vertices

        /// <summary>
        /// Same point within the furniture tolerance.
        /// </summary>
        public static bool vertEquals(double[] v1, double[] v2)
        {
            for (int i = 0; i < 3; i++)
                if (Math.Abs(v1[i] - v2[i]) >= FurnitureObject.tolerance) return false;
            return true;
        }

        public static void shiftVert(double[] vert, double dx, double dy, double dz)
        {
            if (vert == null) return;
            for (int i = 0; i + 2 < vert.Length; i += 3)
            {
                vert[i] += dx;
                vert[i + 1] += dy;
                vert[i + 2] += dz;
            }
        }

        /// <summary>
        /// Moves count vertices from vertex start on.
        /// </summary>
        public static void shiftVert(double[] vert, double dx, double dy, double dz, int start, int count)
        {
            if (vert == null) return;
            for (int i = start * 3; i + 2 < vert.Length && i < (start + count) * 3; i += 3)
            {
                vert[i] += dx;
                vert[i + 1] += dy;
                vert[i + 2] += dz;
            }
        }

        /// <summary>
        /// Scales every vertex about the origin; a zero factor leaves that axis as it is.
        /// </summary>
        public static void scaleVert(double[] vert, double sx, double sy, double sz)
        {
            if (vert == null) return;
            for (int i = 0; i + 2 < vert.Length; i += 3)
            {
                if (sx != 0) vert[i] *= sx;
                if (sy != 0) vert[i + 1] *= sy;
                if (sz != 0) vert[i + 2] *= sz;
            }
        }

        /// <summary>
        /// Turns every vertex about the z axis through the origin by angle (radians, anticlockwise).
        /// </summary>
        public static void rotateZAxis(double[] vert, double angle)
        {
            rotateZAxis(new double[] { 0, 0, 0 }, vert, angle);
        }

        /// <summary>
        /// Turns every vertex about the z axis through the point center by angle.
        /// </summary>
        public static void rotateZAxis(double[] center, double[] vert, double angle)
        {
            if (vert == null) return;
            double c = Math.Cos(angle), s = Math.Sin(angle);
            for (int i = 0; i + 2 < vert.Length; i += 3)
            {
                double x = vert[i] - center[0], y = vert[i + 1] - center[1];
                vert[i] = center[0] + x * c - y * s;
                vert[i + 1] = center[1] + x * s + y * c;
            }
        }

        /// <summary>
        /// The crossing point in plan of the lines through s, e and through v1, v2, or null when
        /// they are parallel; z is taken from s.
        /// </summary>
        public static double[] getIntersectionPoint(double[] s, double[] e, double[] v1, double[] v2)
        {
            double dx1 = e[0] - s[0], dy1 = e[1] - s[1];
            double dx2 = v2[0] - v1[0], dy2 = v2[1] - v1[1];
            double det = dx1 * dy2 - dy1 * dx2;
            if (Math.Abs(det) < 1e-10) return null;
            double t = ((v1[0] - s[0]) * dy2 - (v1[1] - s[1]) * dx2) / det;
            return new double[] { s[0] + t * dx1, s[1] + t * dy1, s.Length > 2 ? s[2] : 0 };
        }

        /// <summary>
        /// The first point where the segment p1, p2 crosses a side of the polyline vert, or null.
        /// </summary>
        public static double[] getIntersectionPoint(double[] vert, double[] p1, double[] p2)
        {
            if (vert == null) return null;
            double[] s = new double[3], e = new double[3];
            for (int i = 0; i + 5 < vert.Length; i += 3)
            {
                copy_vect(s, vert, 0, i);
                copy_vect(e, vert, 0, i + 3);
                if (isLineIntersect(s, e, p1, p2))
                    return getIntersectionPoint(s, e, p1, p2);
            }
            return null;
        }

        /// <summary>
        /// Whether the segments s1, e1 and s2, e2 cross or touch in plan.
        /// </summary>
        public static bool isLineIntersect(double[] s1, double[] e1, double[] s2, double[] e2)
        {
            double d1 = cross(s2, e2, s1), d2 = cross(s2, e2, e1);
            double d3 = cross(s1, e1, s2), d4 = cross(s1, e1, e2);
            if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0)))
                return true;
            return (d1 == 0 && onSegment(s2, e2, s1)) || (d2 == 0 && onSegment(s2, e2, e1))
                || (d3 == 0 && onSegment(s1, e1, s2)) || (d4 == 0 && onSegment(s1, e1, e2));
        }

        private static double cross(double[] a, double[] b, double[] p)
        {
            return (b[0] - a[0]) * (p[1] - a[1]) - (b[1] - a[1]) * (p[0] - a[0]);
        }

        private static bool onSegment(double[] a, double[] b, double[] p)
        {
            return Math.Min(a[0], b[0]) <= p[0] && p[0] <= Math.Max(a[0], b[0])
                && Math.Min(a[1], b[1]) <= p[1] && p[1] <= Math.Max(a[1], b[1]);
        }

        /// <summary>
        /// The crossing point of the two lines (taken endless), or null when they are parallel.
        /// </summary>
        public static Point2D getLineXPoint(Line l1, Line l2)
        {
            double[] p = getIntersectionPoint(l1.getFirstPoint(), l1.getLastPoint(), l2.getFirstPoint(), l2.getLastPoint());
            return p == null ? null : new Point2D(p[0], p[1]);
        }

        #endregion
    }
}

using System;
using CyteRel.bCAD4;
using drarebex.util;

namespace drarebex.geom
{
	/// <summary>
	/// Vector and matrix helpers over plain double arrays: a point or vector is three doubles
	/// (x, y, z), possibly at an offset in a longer array of points. The destination comes first,
	/// as in vectCopy(dst, src).
	/// </summary>
	public class Vectmatr
	{
		public static readonly double[] vect_zero = new double[] { 0, 0, 0 };
		public static readonly double[] vect_Xdir = new double[] { 1, 0, 0 };
		public static readonly double[] vect_Ydir = new double[] { 0, 1, 0 };
		public static readonly double[] vect_Zdir = new double[] { 0, 0, 1 };

		public static double DegToRad(double deg)
		{
			return deg * Math.PI / 180.0;
		}

		/// <summary>Copies the three coordinates of src into dst.</summary>
		public static void vectCopy(double[] dst, double[] src)
		{
			vectCopy(dst, src, 0, 0);
		}

		/// <summary>Copies the three coordinates of src into dst at dstOff.</summary>
		public static void vectCopy(double[] dst, double[] src, int dstOff)
		{
			vectCopy(dst, src, dstOff, 0);
		}

		/// <summary>Copies the point at srcOff of src into dst at dstOff.</summary>
		public static void vectCopy(double[] dst, double[] src, int dstOff, int srcOff)
		{
			Array.Copy(src, srcOff, dst, dstOff, 3);
		}

		/// <summary>Copies count values of src from srcOff into dst at dstOff.</summary>
		public static void vectCopy<T>(T[] dst, T[] src, int dstOff, int srcOff, int count)
		{
			Array.Copy(src, srcOff, dst, dstOff, count);
		}

		/// <summary>Copies every value of src into dst.</summary>
		public static void vectCopyAll(double[] dst, double[] src)
		{
			Array.Copy(src, dst, src.Length);
		}

		public static void Vcopy(double[] dst, double[] src)
		{
			vectCopy(dst, src, 0, 0);
		}

		/// <summary>A new array with the three coordinates of v.</summary>
		public static double[] vect3Copy(double[] v)
		{
			return new double[] { v[0], v[1], v[2] };
		}

		/// <summary>A new array with the three coordinates of v rounded to the distance tolerance.</summary>
		public static double[] vect3CopyRound(double[] v)
		{
			return new double[] { Round.roundDoubleGeom(v[0]), Round.roundDoubleGeom(v[1]), Round.roundDoubleGeom(v[2]) };
		}

		/// <summary>A new array with the values of a; null stays null.</summary>
		public static T[] arrayCopy<T>(T[] a)
		{
			if (a == null)
				return null;
			return (T[])a.Clone();
		}

		/// <summary>Copies the first count values of src into dst.</summary>
		public static void arrayCopy<T>(T[] dst, T[] src, int count)
		{
			Array.Copy(src, dst, count);
		}

		public static void vectInit(double[] v, double x, double y, double z)
		{
			v[0] = x;
			v[1] = y;
			v[2] = z;
		}

		public static void vectSwap(double[] a, double[] b)
		{
			for (int i = 0; i < 3; i++)
			{
				double t = a[i];
				a[i] = b[i];
				b[i] = t;
			}
		}

		/// <summary>a - b as a new vector.</summary>
		public static double[] Vsub(double[] a, double[] b)
		{
			return new double[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };
		}

		/// <summary>res = a - b; res may be a or b.</summary>
		public static void Vsub(double[] res, double[] a, double[] b)
		{
			res[0] = a[0] - b[0];
			res[1] = a[1] - b[1];
			res[2] = a[2] - b[2];
		}

		/// <summary>a + b as a new vector.</summary>
		public static double[] Vsum(double[] a, double[] b)
		{
			return new double[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] };
		}

		/// <summary>res = a + b; res may be a or b.</summary>
		public static void Vsum(double[] res, double[] a, double[] b)
		{
			res[0] = a[0] + b[0];
			res[1] = a[1] + b[1];
			res[2] = a[2] + b[2];
		}

		/// <summary>a += b.</summary>
		public static void Vadd(double[] a, double[] b)
		{
			Vsum(a, a, b);
		}

		/// <summary>res = a + b.</summary>
		public static void Vadd(double[] res, double[] a, double[] b)
		{
			Vsum(res, a, b);
		}

		/// <summary>res = (a + b) / 2, the middle of a and b.</summary>
		public static void vectHalfsum(double[] res, double[] a, double[] b)
		{
			for (int i = 0; i < 3; i++)
				res[i] = (a[i] + b[i]) / 2.0;
		}

		/// <summary>v *= k.</summary>
		public static void vectMulconst(double[] v, double k)
		{
			vectMulconst(v, v, k);
		}

		/// <summary>res = v * k.</summary>
		public static void vectMulconst(double[] res, double[] v, double k)
		{
			res[0] = v[0] * k;
			res[1] = v[1] * k;
			res[2] = v[2] * k;
		}

		/// <summary>v = -v.</summary>
		public static void vecInvert(double[] v)
		{
			vectMulconst(v, v, -1.0);
		}

		public static double Vdot(double[] a, double[] b)
		{
			return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
		}

		/// <summary>The cross product a x b as a new vector.</summary>
		public static double[] vect_mul(double[] a, double[] b)
		{
			double[] res = new double[3];
			vect_vector(res, a, b);
			return res;
		}

		/// <summary>res = a x b; res may be a or b.</summary>
		public static void vect_vector(double[] res, double[] a, double[] b)
		{
			double x = a[1] * b[2] - a[2] * b[1];
			double y = a[2] * b[0] - a[0] * b[2];
			double z = a[0] * b[1] - a[1] * b[0];
			res[0] = x;
			res[1] = y;
			res[2] = z;
		}

		/// <summary>n = (b - a) x (c - a), the normal of the plane through a, b and c (not normalised).</summary>
		public static void vectCalcNormal(double[] n, double[] a, double[] b, double[] c)
		{
			vect_vector(n, Vsub(b, a), Vsub(c, a));
		}

		public static double vectLength(double[] v)
		{
			return Math.Sqrt(Vdot(v, v));
		}

		/// <summary>Distance of a and b in the XY plane.</summary>
		public static double vectDist2(double[] a, double[] b)
		{
			double dx = a[0] - b[0];
			double dy = a[1] - b[1];
			return Math.Sqrt(dx * dx + dy * dy);
		}

		/// <summary>Distance of a and b in space.</summary>
		public static double vectDist3(double[] a, double[] b)
		{
			return vectLength(Vsub(a, b));
		}

		/// <summary>Scales v to length 1; a zero vector stays zero.</summary>
		public static void vectNormal(double[] v)
		{
			vectNormal(v, v);
		}

		/// <summary>res = v scaled to length 1; a zero vector gives zero.</summary>
		public static void vectNormal(double[] res, double[] v)
		{
			double len = vectLength(v);
			vectMulconst(res, v, len == 0.0 ? 0.0 : 1.0 / len);
		}

		/// <summary>Scales v to the given length.</summary>
		public static void setLength(double[] v, double length)
		{
			vectNormal(v);
			vectMulconst(v, length);
		}

		/// <summary>The unit vector from origin toward p.</summary>
		public static double[] getNormVector(double[] origin, double[] p)
		{
			double[] v = Vsub(p, origin);
			vectNormal(v);
			return v;
		}

		/// <summary>Cosine of the angle between a and b.</summary>
		public static double getCos(double[] a, double[] b)
		{
			return Vdot(a, b) / (vectLength(a) * vectLength(b));
		}

		/// <summary>True when a and b are closer than the distance tolerance.</summary>
		public static bool inEpsilon(double[] a, double[] b)
		{
			return inEpsilon(a, b, 0, Tolerances.ToleranceDistance);
		}

		/// <summary>True when a and b are closer than eps.</summary>
		public static bool inEpsilon(double[] a, double[] b, double eps)
		{
			return inEpsilon(a, b, 0, eps);
		}

		/// <summary>True when the point at offset off of a and the point b are closer than the distance tolerance.</summary>
		public static bool inEpsilon(double[] a, double[] b, int off)
		{
			return inEpsilon(a, b, off, Tolerances.ToleranceDistance);
		}

		/// <summary>True when the point at offset off of a and the point b are closer than eps.</summary>
		public static bool inEpsilon(double[] a, double[] b, int off, double eps)
		{
			double dx = a[off] - b[0];
			double dy = a[off + 1] - b[1];
			double dz = a[off + 2] - b[2];
			return Math.Sqrt(dx * dx + dy * dy + dz * dz) < eps;
		}

		/// <summary>
		/// Determinant of the 3x3 matrix given row by row.
		/// </summary>
		public static double det3x3(double a11, double a12, double a13, double a21, double a22, double a23, double a31, double a32, double a33)
		{
			return a11 * (a22 * a33 - a23 * a32) - a12 * (a21 * a33 - a23 * a31) + a13 * (a21 * a32 - a22 * a31);
		}

		/// <summary>
		/// Angle in radians by which tf turns the X axis about Z.
		/// </summary>
		public static double matr_z_angle(Tform tf)
		{
			return Math.Atan2(tf.dir[1], tf.dir[0]);
		}

		/// <summary>
		/// Turns the direction v by tf in place: rotation and scale only, no translation.
		/// </summary>
		public static void vect_get_normal(Tform tf, double[] v)
		{
			double[] m = tf.dir;
			double x = v[0] * m[0] + v[1] * m[4] + v[2] * m[8];
			double y = v[0] * m[1] + v[1] * m[5] + v[2] * m[9];
			double z = v[0] * m[2] + v[1] * m[6] + v[2] * m[10];
			v[0] = x;
			v[1] = y;
			v[2] = z;
		}

		/// <summary>
		/// The rotation angles about X, Y and Z (radians) that Tform.rotate turns into the rotation
		/// of tf, written into angles.
		/// </summary>
		public static void extract_3ds_angles(Tform tf, double[] angles)
		{
			double[] m = tf.dir;
			double sinY = Math.Max(-1.0, Math.Min(1.0, -m[2]));
			angles[1] = Math.Asin(sinY);
			if (Math.Abs(sinY) < 1.0 - Tolerances.ToleranceZero)
			{
				angles[0] = Math.Atan2(m[6], m[10]);
				angles[2] = Math.Atan2(m[1], m[0]);
			}
			else
			{
				angles[0] = Math.Atan2(-m[9], m[5]);
				angles[2] = 0.0;
			}
		}
	}
}

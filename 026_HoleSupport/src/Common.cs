/*
 * Shared vector helpers and bit-flag constants: getCos divides the dot product of two 3D vectors
 * by the product of their lengths from lenght, which rounds the Euclidean norm with the drafting
 * rounding routine, and tformVector passes a 3-element vector to a Tform.
 */
using System;
using CyteRel;

namespace HoleSupport
{
	
	public class Common
	{
		public static int BASE_PLANE = 2;
		/// <summary>
		/// The CONE_HOLE and corner values are distinct powers of two, so they can be OR-combined
		/// into one mask and tested with AND.
		/// </summary>
		public const int CONE_HOLE_ENABLE = 1;
		public const int CONE_HOLE_DELETE = 2;
		public const int CONE_HOLE_MAX_DIAM = 4;
		public const int CONE_HOLE_MID_DIAM = 8;
		public const int CONE_HOLE_MIN_DIAM = 16;
		public const int CONE_HOLE_SHAPED = 32;
		public const int PLANE_NEAR = 1;
		public const int PLANE_FAR = 2;
		public const int LEFT_BOTTOM = 1;
		public const int RIGHT_BOTTOM = 2;
		public const int RIGHT_TOP = 4;
		public const int LEFT_TOP = 8;
		
		public static double getCos(double[] a, double[] b)
		{
			double len = a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
			// Example: a=(3,4,0), b=(1,0,0) gives dot 3 over lengths 5·1, so 0.6.
			len /= lenght(a) * lenght(b);
			return len;
		}
		
		public static double lenght(double[] vec)
		{
			double tempObject_0 = System.Math.Sqrt(vec[0] * vec[0] + vec[1] * vec[1] + vec[2] * vec[2]);
			return drarebex.util. Round.roundDoubleDraft(tempObject_0);
		}
		
		public static void  tformVector(double[] dst, double[] src, CyteRel.bCAD4.Tform tf, bool inverse)
		{
			// Does nothing unless both arrays exist and both have length 3.
			if (dst == null || src == null || src.Length != dst.Length || dst.Length != 3)
				return ;
			tf.tformVector(dst, src, inverse);
		}
	}
}

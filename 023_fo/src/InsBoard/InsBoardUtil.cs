/*
 * Static geometry helpers: overlap tests on one-dimensional intervals, a tolerance check for
 * multiples of a step, angles between 3D directions given as point pairs, and building a Tform
 * from an origin and three axis points. getTform fills a caller's Tform, which tform_Vectors can
 * then apply to packed xyz triples.
 */
using System;
using drarebex.geom;
using Tform = CyteRel.bCAD4.Tform;

namespace InsBoard
{
	public class InsBoardUtil
	{
		private InsBoardUtil()
		{
		}
		
		/// <summary>
		/// Ends may come in either order. Touching is not overlap: [0,10] and [10,20] fail all
		/// three tests. [5,15] passes the first test, and any interval covering [0,10] passes the
		/// third.
		/// </summary>
		public static bool isCross(double val1_1, double val1_2, double val2_1, double val2_2)
		{
			double min1 = Math.Min(val1_1, val1_2);
            double max1 = Math.Max(val1_1, val1_2);
            double min2 = Math.Min(val2_1, val2_2);
            double max2 = Math.Max(val2_1, val2_2);
            if ( (min2 > min1) && (min2 < max1) )
                return true;
            if ( (max2 > min1) && (max2 < max1) )
                return true;
            if ( (min2 <= min1) && (max2 >= max1) )
                return true;
            return false;
		}
		
		public static double getCross(double val1_1, double val1_2, double val2_1, double val2_2)
		{
			double min1 = Math.Min(val1_1, val1_2);
            double max1 = Math.Max(val1_1, val1_2);
            double min2 = Math.Min(val2_1, val2_2);
            double max2 = Math.Max(val2_1, val2_2);
            // This is the overlap length, and it is negative when the intervals are apart: [0,2]
            // and [5,7] give min(2,7) - max(0,5) = 2 - 5 = -3.
            return( Math.Min(max1, max2) - Math.Max(min1, min2) );
		}
		
		public static bool isPeriodicalValue(double testValue, double referenceValue, double tolerance)
		{
			// Adding 0.5 before the int cast rounds a positive quotient to the nearest multiple.
			// For example, 10.1 against 5 with tolerance 0.2 gives k = (int)2.52 = 2 and |10.1 -
			// 10| = 0.1, so the result is true.
			int k = (int)((testValue / referenceValue) + 0.5);
            return (Math.Abs(testValue - referenceValue * k) <= tolerance);
		}
		
		public static void tform_Vectors(Tform tf, double[] res, double[] sou, bool inverse)
		{
			double[] vt = new double[3];
			// A trailing remainder of one or two values is skipped. Staging each triple in vt lets
			// res be sou itself.
			for(int i=0; i<sou.Length/3; i++)
			{
				Vectmatr.vectCopy(vt, sou, 0, i*3);
				tf.tformVector(vt, vt, inverse);
				Vectmatr.vectCopy(res, vt, i*3, 0);
			}
		}
		
		public static double getAngle(double[] fStart, double[] fEnd, double[] sStart, double[] sEnd)
		{
			if((fStart.Length < 3) || (fEnd.Length < 3) || (sStart.Length < 3) || (sEnd.Length < 3))
				return Double.NaN;
			double x1 = fStart[0] - fEnd[0];
			double y1 = fStart[1] - fEnd[1];
			double z1 = fStart[2] - fEnd[2];
			double x2 = sStart[0] - sEnd[0];
			double y2 = sStart[1] - sEnd[1];
			double z2 = sStart[2] - sEnd[2];
			// The result is in radians, from 0 to pi; (1,0,0) and (0,1,0) give pi/2. A zero-length
			// direction makes the quotient NaN, which passes the clamp. The clamp is there because
			// rounding can push the cosine past plus or minus one, where Math.Acos returns NaN.
			double cosS = (x1 * x2 + y1 * y2 + z1 * z2) / ( Math.Sqrt( (x1*x1 + y1*y1 + z1*z1) * (x2*x2 + y2*y2 + z2*z2) ) );
			if(cosS > 1) cosS = 1;
			else if(cosS < -1) cosS = -1;
			return Math.Acos(cosS);
		}
		
		public static double getAngle(double[] axesF, double[] axesS, int start1, int end1, int start2, int end2)
		{
			double x1 = axesF[start1] - axesF[end1];
			double y1 = axesF[start1+1] - axesF[end1+1];
			double z1 = axesF[start1+2] - axesF[end1+2];
			double x2 = axesS[start2] - axesS[end2];
			double y2 = axesS[start2+1] - axesS[end2+1];
			double z2 = axesS[start2+2] - axesS[end2+2];
			double cosS = (x1 * x2 + y1 * y2 + z1 * z2) / ( Math.Sqrt( (x1*x1 + y1*y1 + z1*z1) * (x2*x2 + y2*y2 + z2*z2) ) );
			if(cosS > 1) cosS = 1;
			else if(cosS < -1) cosS = -1;
			return Math.Acos(cosS);
		}
		
		public static bool getTform(Tform tf, double[] basePoints)
		{
			{
				// basePoints needs twelve values: the origin, then points on X, Y and Z. dir holds
				// the axes at offsets 0, 4 and 8 and the origin at 12. inv holds the same axes
				// transposed, with translation minus origin-dot-axis, which inverts dir when the
				// axes are orthonormal. The method returns true in every case.
				double[] origin = new double[]{basePoints[0], basePoints[1], basePoints[2]};
				double[] orig_X = Vectmatr.getNormVector(origin, new double[]{basePoints[3], basePoints[4], basePoints[5]});
				double[] orig_Y = Vectmatr.getNormVector(origin, new double[]{basePoints[6], basePoints[7], basePoints[8]});
				double[] orig_Z = Vectmatr.getNormVector(origin, new double[]{basePoints[9], basePoints[10], basePoints[11]});
				tf.inv[0] = orig_X[0];
	            tf.inv[1] = orig_Y[0];
	            tf.inv[2] = orig_Z[0];
	            tf.inv[3] = 0;
	            tf.inv[4] = orig_X[1];
	            tf.inv[5] = orig_Y[1];
	            tf.inv[6] = orig_Z[1];
	            tf.inv[7] = 0;
	            tf.inv[8] = orig_X[2];
	            tf.inv[9] = orig_Y[2];
	            tf.inv[10] = orig_Z[2];
	            tf.inv[11] = 0;
	            tf.inv[12] = -Vectmatr.Vdot(origin, orig_X);
	            tf.inv[13] = -Vectmatr.Vdot(origin, orig_Y);
	            tf.inv[14] = -Vectmatr.Vdot(origin, orig_Z);
	            tf.inv[15] = 1;
	            tf.dir[0] = orig_X[0];
	            tf.dir[1] = orig_X[1];
	            tf.dir[2] = orig_X[2];
	            tf.dir[3] = 0;
	            tf.dir[4] = orig_Y[0];
	            tf.dir[5] = orig_Y[1];
	            tf.dir[6] = orig_Y[2];
	            tf.dir[7] = 0;
	            tf.dir[8] = orig_Z[0];
	            tf.dir[9] = orig_Z[1];
	            tf.dir[10] = orig_Z[2];
	            tf.dir[11] = 0;
	            tf.dir[12] = origin[0];
	            tf.dir[13] = origin[1];
	            tf.dir[14] = origin[2];
	            tf.dir[15] = 1;
				return true;
			}
		}
	}
}

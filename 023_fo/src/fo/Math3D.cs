namespace fo
{
	/// <summary> The class contains some basic function for work with 3D.
	/// 
	/// </summary>
	public class Math3D
	{
		
		/// <summary>Converts an arc into a polyline with the given number of segments.
		/// Returns null if the number of segments is less than 1.
		/// </summary>
		public static double[] arcToPLine(double[] center, double radius, double start, double end, int pnt)
		{
			double[] res = null;
			// pnt segments give pnt+1 points, so both arc ends are included. Example: pnt 4 gives
			// 15 values.
			if (pnt >= 1)
			{
				res = new double[(pnt + 1) * 3];
				// A negative span gives a clockwise arc; start and end are in radians.
				double step = (end - start) / pnt;
				double angle = start;
				int i = 0;
				while (i < res.Length)
				{
					res[i++] = center[0] + radius * System.Math.Cos(angle);
					res[i++] = center[1] + radius * System.Math.Sin(angle);
					res[i++] = center[2];
					angle += step;
				}
			}
			return res;
		}
		
		public static double[] createVector(double[] vert, int startIdx, int endIdx)
		{
			double[] dd = new double[3];
			// Indices point to the first value of a point, so each must leave room for three
			// values.
			dd[0] = vert[endIdx] - vert[startIdx];
			dd[1] = vert[endIdx + 1] - vert[startIdx + 1];
			dd[2] = vert[endIdx + 2] - vert[startIdx + 2];
			
			return dd;
		}
		
		/// <summary>all vectors in arrays have same size == 3</summary>
		public static void  sum(double[] res, double[] a, double[] b, int startIdxRes, int startIdxA, int startIdxB)
		{
			res[startIdxRes] = a[startIdxA] + b[startIdxB];
			res[startIdxRes + 1] = a[startIdxA + 1] + b[startIdxB + 1];
			res[startIdxRes + 2] = a[startIdxA + 2] + b[startIdxB + 2];
		}
	}
}

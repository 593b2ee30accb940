/*
 * Declares P/Invoke entry points into Offset.dll. An initial contour goes in as a flat double
 * array with a time value. Contours are then read back by index: each one's time, its vertex
 * count, and its vertices into a caller-supplied array.
 */
namespace fo.offset {
	using System.Runtime.InteropServices;

	public class Offset {
		/// <summary>
		/// 1e308 is just under the largest double (about 1.8e308) and serves as the default time.
		/// </summary>
		public const double MAX_TIME = 1e308;

		////////////////////////////////////////////////////////////////////////
		[DllImport("Offset.dll")]
		public static extern void SetInitialContour(int size, double[] vert, double time);

		////////////////////////////////////////////////////////////////////////
		public static void SetInitialContour(int size, double[] vert) {
			// Forwards to the native overload with MAX_TIME.
			SetInitialContour(size, vert, MAX_TIME);
		}

		////////////////////////////////////////////////////////////////////////
		[DllImport("Offset.dll")]
		public static extern int GetContourCount();


		////////////////////////////////////////////////////////////////////////
		[DllImport("Offset.dll")]
		public static extern double GetTime(int contourIndex);

		////////////////////////////////////////////////////////////////////////
		[DllImport("Offset.dll")]
		public static extern int GetVertCount(int contourIndex);


		////////////////////////////////////////////////////////////////////////
		[DllImport("Offset.dll")]
		public static extern bool GetVertices(int contourIndex, double time, double[] vert);
	}
}

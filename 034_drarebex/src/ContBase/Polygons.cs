/*
 * Declares entry points into the native Polygons.dll and one helper that collects its results. The
 * calls pass no handle, so the library's own state carries each step into the next: a contour and
 * holes are set, an operation such as subtraction, union or triangulation runs, and then counts
 * and arrays are read back. getEXT3D does the reading: it fetches the counts first, sizes the
 * arrays from them and then lets the library fill them.
 */
using System.Runtime.InteropServices;
using CyteRel.bCAD4;

namespace ContBase
{
	/// <summary>
	/// Вызовы библиотеки Polygons.dll для операций над контурами.
	/// </summary>
	public class Polygons
	{
		public Polygons()
		{
		}

        /// <summary>
        /// The size argument and the flat coordinate array go to the library as they are, and the
        /// library reads the vertices from the array.
        /// </summary>
        [DllImport("Polygons.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern bool SetMainContour(int size, double[] vertх); 
        [DllImport("Polygons.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern bool SetHole(int size, [MarshalAs(UnmanagedType.LPArray), In] double[] vert);
        [DllImport("Polygons.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern bool Substruct();
        [DllImport("Polygons.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern bool Union();
        [DllImport("Polygons.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern bool Triangulate();
        /// <summary>
        /// Each argument is a one-element array into which the library writes one count.
        /// </summary>
        [DllImport("Polygons.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern bool GetCounts(int[] vertCount, int[] edgeCount, int[] faceCount);
        [DllImport("Polygons.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern bool GetVertices(double[] vert);
        [DllImport("Polygons.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern bool GetEdges(int[] edge);
        [DllImport("Polygons.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern bool GetFaces(int[] faces);
        [DllImport("Polygons.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern int GetContourCount();
        [DllImport("Polygons.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern int GetContourIndex(int contourNumber);
        [DllImport("Polygons.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern int GetContourSize(int contourNumber);

        /// <summary>
        /// Returns the vertices, edges and faces produced by the last operation of the library.
        /// </summary>
        /// <returns>the result as an EXT3D object</returns>
        public static EXT3D getEXT3D()
        {
            // One-element arrays act as out parameters, because the marshaller passes each one as
            // a pointer the native code can write through.
            int[] vCount = new int[1], eCount = new int[1], fCount = new int[1];
            Polygons.GetCounts(vCount, eCount, fCount);
            EXT3D tmpX3D = new EXT3D();
            // Each buffer gets three entries per counted item. For example, 4 vertices give 12
            // doubles. These sizes must match what the library writes into them.
            tmpX3D.edges = new int[eCount[0] * 3];
            tmpX3D.faces = new int[fCount[0] * 3];
            tmpX3D.vertices = new double[vCount[0] * 3];
            // The buffers already exist, so the library fills them in place and nothing is
            // returned or copied back by hand.
            Polygons.GetVertices(tmpX3D.vertices);
            Polygons.GetEdges(tmpX3D.edges);
            Polygons.GetFaces(tmpX3D.faces);
            return tmpX3D;
        }
	}
}

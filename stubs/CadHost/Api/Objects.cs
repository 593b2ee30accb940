// Stand-in for the CAD host's mesh and material records (part of the host side of the API that
// 003 names but does not hold). They follow 003's OBJECT pattern: attach copies an object out of
// the host's drawing, apply writes it back.
using System;

namespace CyteRel.bCAD4
{
    /// <summary>
    /// One piece of a mesh in the host's edge-based layout: vertices as x,y,z triples; edges as
    /// triples (first vertex, second vertex, 0 when drawn or INVISIBLE); faces as triples of edge
    /// indexes, the face's vertices running along its first edge into its second.
    /// </summary>
    public class EXT3D
    {
        /// <summary>The flag of a hidden edge.</summary>
        public static int INVISIBLE = 1 << 30;

        public double[] vertices;
        public int[] faces;
        public int[] edges;
        public float[] textureVerts;
        public int M;
        public int N;

        /// <summary>The three vertex indexes of face i: the ends of its first edge, the one shared with the second edge last, then the second edge's other end.</summary>
        public int[] get_vertices(int i)
        {
            int a = faces[i * 3] * 3, b = faces[i * 3 + 1] * 3;
            int[] v = new int[3];
            bool flip = edges[a] == edges[b] || edges[a] == edges[b + 1];
            v[0] = flip ? edges[a + 1] : edges[a];
            v[1] = flip ? edges[a] : edges[a + 1];
            v[2] = edges[b] == v[1] ? edges[b + 1] : edges[b];
            return v;
        }

        /// <summary>
        /// The record of triangles given by vertex indexes (as the host's createSurface takes them):
        /// an edge a triangle side, shared sides once; visible[j], when given, tells whether side j
        /// (vertex j to the next of its triangle) is drawn (nonzero), else every side is.
        /// </summary>
        public static EXT3D FromTriangles(double[] vertices, int[] triangles, int[] visible)
        {
            System.Collections.Generic.List<int> e = new System.Collections.Generic.List<int>();
            System.Collections.Generic.Dictionary<long, int> at = new System.Collections.Generic.Dictionary<long, int>();
            int[] f = new int[triangles == null ? 0 : triangles.Length / 3 * 3];
            for (int j = 0; j < f.Length; j++)
            {
                int a = triangles[j], b = triangles[j % 3 == 2 ? j - 2 : j + 1];
                long key = (long)Math.Min(a, b) << 32 | (uint)Math.Max(a, b);
                bool shown = visible == null || j >= visible.Length || visible[j] != 0;
                int k;
                if (!at.TryGetValue(key, out k)) { k = e.Count / 3; at[key] = k; e.AddRange(new[] { a, b, shown ? 0 : INVISIBLE }); }
                else if (shown) e[k * 3 + 2] = 0;
                f[j] = k;
            }
            return new EXT3D { vertices = vertices, edges = e.ToArray(), faces = f };
        }
    }

    public class MESH3 : OBJECT
    {
        public static int attach_verts = 1;
        public static int attach_edges = 2;
        public static int attach_faces = 4;
        public static int attach_texture = 8;

        public EXT3D[] Exts;
        public MATERIAL Material;

        internal MESH3()
        {
            type = 9;
            Exts = new EXT3D[0];
        }

        public static new MESH3 attach(CadComponent api, int ser, int what_to_attach)
        {
            return api.TryGetObject(ser, what_to_attach) as MESH3;
        }
    }

    /// <summary>Image of a pigment: the pattern file and how it is laid.</summary>
    public class IMAGE
    {
        public static int IIM_LINE = 1;
        public static int IAF_BLACK = 1;

        public string patt;
        public double TileU = 1;
        public double TileV = 1;
        public double Angle;
        public int Imode;
        public int Flags;

        /// <summary>Makes the pattern file known to the host; 0 when it exists, -1 when not.</summary>
        public static int loadMaterialPattern(CadComponent api, string fileName)
        {
            return System.IO.File.Exists(fileName) ? 0 : -1;
        }
    }

    public class PIGM
    {
        public static int TMM_UVCOORD = 0;
        public static int TMM_PLANAR = 1;
        public static int TMM_CYLINDER = 2;
        public static int TMM_SPHERE = 3;
        public static int BMT_IMAGE = 1;

        public int Mmode;
        public double Apply;
        public int Type;
        public Tform tform = new Tform();
        public IMAGE Image;
    }

    /// <summary>The visual material of an object; attach(api, ser) gives that of object ser.</summary>
    public class MATERIAL : OBJECT
    {
        public static int TAF_AUTOSMOOTH = 1;

        public int ser;
        public double r, g, b;
        public double Kphon, Ephon, Krefr, Kambi, Krefl, Krand, IOR = 1;
        public double autosm;
        public int Flags;
        public PIGM Pigm;
        public PIGM Bump;
        public PIGM Refl;

        public MATERIAL()
        {
            type = 10;
        }

        public static new MATERIAL attach(CadComponent api, int ser)
        {
            MATERIAL m = CadHost.Drawing.GetMaterial(ser);
            if (m != null) m.serialNumber = ser;
            return m;
        }
    }
}

// Stand-in for the CAD host's mesh and material records (part of the host side of the API that
// 003 names but does not hold). They follow 003's OBJECT pattern: attach copies an object out of
// the host's drawing, apply writes it back.
namespace CyteRel.bCAD4
{
    /// <summary>One piece of a mesh: triples of vertices, faces and edges as index triples.</summary>
    public class EXT3D
    {
        /// <summary>Added to an edge index to hide the edge.</summary>
        public static int INVISIBLE = 1 << 30;

        public double[] vertices;
        public int[] faces;
        public int[] edges;
        public float[] textureVerts;
        public int M;
        public int N;

        /// <summary>The three vertex indexes of face i.</summary>
        public int[] get_vertices(int i)
        {
            return new int[] { faces[i * 3], faces[i * 3 + 1], faces[i * 3 + 2] };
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

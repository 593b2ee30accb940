/*
 * A 3D point with public coordinates and a settable element name, where two points compare equal
 * within 0.001 on each axis.
 */
namespace CyteRel.Plugins.Furniture.paneldrawing
{
	public class VertexXML
	{
	    private string m_xmlName = string.Empty;
		public double X;
		public double Y;
		public double Z;

		public VertexXML(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public VertexXML(double[] vert):
            this(vert[0], vert[1], vert[2])
		{
		}

        /// <summary>
        /// Reads vertex vertIdx from a flat x,y,z array, so vertex 2 takes items 6, 7 and 8.
        /// </summary>
        public VertexXML(double[] pline, int vertIdx)
        {
            int idx = vertIdx*3;
            X = pline[idx++];
            Y = pline[idx++];
            Z = pline[idx];
        }

	    public virtual string ElementName
	    {
            // Null or empty names are stored as empty.
            set { m_xmlName = string.IsNullOrEmpty(value) ? string.Empty : string.Copy(value); }
	    }

	    /// <summary>
	    /// Each axis must differ by less than 0.001, so 1.0004 and 1.0 match but 1.002 and 1.0 do
	    /// not.
	    /// </summary>
	    public override bool Equals(object obj)
		{
			VertexXML vtx = obj as VertexXML;
			if (vtx == null)
				return false;

			return (
				System.Math.Abs(X - vtx.X) < 0.001 &&
				System.Math.Abs(Y - vtx.Y) < 0.001 &&
				System.Math.Abs(Z - vtx.Z) < 0.001);
		}
	}
}

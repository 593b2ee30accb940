/*
 * Holds one 3D point in its own three-element array, filled from an array, from an array at an
 * offset, or from three values.
 */
using drarebex.geom;

namespace ContBase
{
    public class Vertex
    {
        internal double[] m_coord;
        public Vertex(double[] coord)
        {
            m_coord = new double[3];
            Vectmatr.vectCopy(m_coord, coord);
        }
        public Vertex(double[] body, int startIdx)
        {
            m_coord = new double[3];
            Vectmatr.vectCopy(m_coord, body, 0, startIdx);
        }
        public Vertex(double x, double y, double z)
        {
            m_coord = new double[3];
            m_coord[0] = x;
            m_coord[1] = y;
            m_coord[2] = z;
        }
        public double[] getCoord()
        {
            // Returns the internal array itself, so writes through it change this vertex.
            return m_coord;
        }
        public bool equals(Vertex vx)
        {
            // Uses tolerance 0.001; a null vx throws on the getCoord call.
            return ContUtil.compareVert(m_coord, vx.getCoord(), 0.001);
        }
    }
}

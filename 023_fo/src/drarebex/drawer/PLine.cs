/*
 * Keeps its own copy of a flat coordinate array and passes it to bCAD's createPLine when create()
 * is called, returning the host's result.
 */
namespace drarebex.drawer
{
    public class PLine : IGeomObj
    {
        internal double[] m_triples;

        public PLine(double[] triples)
        {
            m_triples = new double[triples.Length];
            for (int i = 0; i < m_triples.Length; i++)
            {
                m_triples[i] = triples[i];
            }
        }

        /// <summary>
        /// The two-point form builds a six-value array (start x, y, z, then end x, y, z), so the
        /// polyline is a single segment.
        /// </summary>
        public PLine(double[] s, double[] e)
        {
            m_triples = new double[] { s[0], s[1], s[2], e[0], e[1], e[2] };
        }

        #region IGeomObj Members

        public virtual int create()
        {
            return CyteRel.bCAD4.bCAD.createPLine(m_triples);
        }

        #endregion
    }
}

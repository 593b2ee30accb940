namespace ContBase
{
    /// <summary>
    /// A straight piece of a polyline between two vertices, with its bounding rectangle.
    /// </summary>
    public class Segment
    {
        private Vertex m_start;
        private Vertex m_end;
        private double[] m_low = new double[3];
        private double[] m_high = new double[3];

        public Segment(Vertex start, Vertex end)
        {
            m_start = start;
            m_end = end;
            double[] s = start.getCoord();
            double[] e = end.getCoord();
            for (int i = 0; i < 3; i++)
            {
                m_low[i] = System.Math.Min(s[i], e[i]);
                m_high[i] = System.Math.Max(s[i], e[i]);
            }
        }

        public Vertex getStartVertex()
        {
            return m_start;
        }

        public Vertex getEndVertex()
        {
            return m_end;
        }

        /// <summary>
        /// The lower corner of the bounding rectangle.
        /// </summary>
        public double[] getLow()
        {
            return m_low;
        }

        /// <summary>
        /// The upper corner of the bounding rectangle.
        /// </summary>
        public double[] getHigh()
        {
            return m_high;
        }
    }
}

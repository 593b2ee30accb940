/*
 * Computes a translation for dragging. It takes a start point and a current end point and keeps
 * their offset in m_delta, which getGeneralizedTform and tformVector then apply as a pure shift.
 * When a frame m_tf is set, the end point is held on the frame's third axis through the start
 * point, and its offset along that axis is clamped to the range m_minLen to m_maxLen. Call
 * setStartPoint first, then update on each move; update writes the constrained point back into the
 * caller's array.
 */
using drarebex.geom;
using CyteRel.bCAD4;
namespace CyteRel.Plugins.Furniture.Boards
{
    public class MoveTform : Tform
    {
        private double [] m_start;
        private double [] m_end;
        private double [] m_delta;
        /// <summary>
        /// Optional frame; when it is null the offset is simply end minus start. The default
        /// constructor leaves it null and both limits at zero.
        /// </summary>
        internal Tform m_tf;
        private double m_maxLen;
        private double m_minLen;
        
        public MoveTform()
        {
            m_start = new double[3];
            m_end = new double[3];
            m_delta = new double[3];
        }

        public MoveTform(Tform tf, double minlen, double maxlen)
            : this()
        {
                m_tf = tf;
                m_maxLen = maxlen;
                m_minLen = minlen;
        }

        private void setDelta()
        {
            int i;

            if (m_tf == null)
            {
                for (i=0; i<m_delta.Length; i++)
                        m_delta[i] = (m_end[i] - m_start[i]);

                return;
            }

            double [] su = new double[3];
            double [] eu = new double[3];

            m_tf.tformVector(su, m_start, false);
            m_tf.tformVector(eu, m_end, false);

            // Keeps the start's first two frame coordinates so only the third can differ. For
            // example, su z=10, eu z=50, min 0 and max 30 give eu z=40.
            eu[0] = su[0];
            eu[1] = su[1];

            if (eu[2] > (su[2] + m_maxLen))
                eu[2] = su[2] + m_maxLen;
            else if (eu[2] < (su[2] + m_minLen))
                eu[2] = su[2] + m_minLen;

            m_tf.tformVector(su, su, true);
            // m_end is overwritten with the constrained point, and the offset is taken from the
            // round-tripped start.
            m_tf.tformVector(m_end, eu, true);
            
            for (i=0; i<m_delta.Length; i++)
                    m_delta[i] = (m_end[i] - su[i]);

            return;
        }

        public virtual void getGeneralizedTform(Tform tf) 
        {

            tf.identity();
            // The result is only a translation: any rotation or scale already in tf is discarded
            // by identity first.
            tf.shift(m_delta[0], m_delta[1], m_delta[2]);

            return;
        }

        public virtual void setMinMax(double min, double max) 
        {
            m_maxLen = max;
            m_minLen = min;
        }

        public virtual void setStartPoint(double [] start) 
        {
            if (start == null || start.Length < m_start.Length)  return;    
            Vectmatr.vectCopy(m_start, start);
            setDelta();
            return;
        }

        public virtual void update(double [] end) 
        {
            if (end == null || end.Length < m_end.Length)  return;
            Vectmatr.vectCopy(m_end, end);
            setDelta();
            // Handing back the constrained m_end lets the caller's point snap to the allowed line.
            Vectmatr.vectCopy(end, m_end);
        }

        public  void tformVector(double[] res, double[] V)
        {
            for (int i = 0; i < 3; i++)
            {
                res[i] = V[i] + m_delta[i];
            }
        }
    }
}

using CyteRel.bCAD4;
using fo;
using CyteRel;

namespace CyteRel.Plugins.Furniture.FurBnd
{
    /// <summary>
    /// Translation transformation class using two points: start  & end.
    /// Some additional information to restrict translation can be set.
    /// Transformed body is assumed to be three-dimensional  parallelepiped.
    /// </summary>
    public class CmpMoveTf : Tform
    {
        /// <summary>
        /// Start point of translation.
        /// </summary>
        private double[] m_start;
        /// <summary>
        /// End point of translation.
        /// </summary>
        private double[] m_end;
        /// <summary>
        /// Aggregation of all needed information for translation : delta x, delta y & delta z
        /// </summary>
        private double[] m_delta;
        /// <summary>
        /// Minimal coordinates for left-down-front-point of the object.
        /// </summary>
        private double[] m_objL;
        /// <summary>
        /// Maximum coordinates for right-up-back-point of the object.
        /// </summary>
        private double[] m_objH;
        /// <summary>
        /// Minimal coordinates for the left-down-front-point of the box.
        /// </summary>
        private double[] m_boxL;
        /// <summary>
        /// Maximum coordinates for the right-up-back-point of the box.
        /// </summary>
        private double[] m_boxH;

        /// <summary>
        /// Minimal allowed deltas: difference between free space boundaries 
        /// </summary>		
        private double[] m_minDelta;

        /// <summary>
        /// Maximum allowed deltas: difference between free space boundaries.
        /// </summary>
        private double[] m_maxDelta;

        /// <summary>
        /// Limits stay null until both the object corners and the box corners are set; until then
        /// setDelta does not clamp.
        /// </summary>
        public CmpMoveTf()
            : base()
        {
            m_start = new double[3];
            m_end = new double[3];
            m_delta = new double[3];

            m_objL = null;
            m_objH = null;
            m_boxL = null;
            m_boxH = null;
            m_minDelta = null;
            m_maxDelta = null;
        }
        /// <summary>
        /// Calculate restriction to translation base on boundary points: 
        /// for transformed body and envelope -box inside which transformed body can be  moved.
        /// </summary>
        private void calculateMinMaxDelta()
        {
            if (m_boxL == null || (m_boxH == null && m_objL == null) || m_objH == null)
                return;
            m_minDelta = new double[] { m_boxL[0] - m_objL[0], m_boxL[1] - m_objL[1], m_boxL[2] - m_objL[2] };
            m_maxDelta = new double[] { m_boxH[0] - m_objH[0], m_boxH[1] - m_objH[1], m_boxH[2] - m_objH[2] };
        }

        /// <summary>
        /// Calculate needed translation for current position of end point.
        /// If translation restrictions were set, delta values coordinates to this restrictions.
        /// </summary>
        private void setDelta()
        {

            // The delta is rebuilt from the start and end points each time, so moving either point
            // takes effect at once.
            for (int i = 0; i < m_delta.Length; i++)
                m_delta[i] = m_end[i] - m_start[i];

            if (m_minDelta != null && m_maxDelta != null)
            {
                for (int i = 0; i < m_delta.Length; i++)
                {
                    // When the object is larger than the box, minDelta exceeds maxDelta. The lower
                    // test is checked first, so any value below minDelta becomes minDelta.
                    if (m_delta[i] < m_minDelta[i])
                        m_delta[i] = m_minDelta[i];
                    else
                        if (m_delta[i] > m_maxDelta[i])
                            m_delta[i] = m_maxDelta[i];
                }
            }

        }

        /// <summary>
        /// Set box boundary  points for translated body.
        /// </summary>
        /// <param name="l">left-down-front point.</param>
        /// <param name="h">right-up-back point.</param>
        public virtual void setMoveObjectBoundCorners(double[] l, double[] h)
        {

            // The corners are copied, so later changes to the caller's arrays do not shift the
            // limits.
            m_objL = new double[3];
            m_objH = new double[3];
            FurUtil.copy_vect(m_objL, l, 0, 0);
            FurUtil.copy_vect(m_objH, h, 0, 0);
            calculateMinMaxDelta();
        }
        /// <summary>
        /// Set left and right boundaries of box inside which transformed body could be moved.
        /// </summary>
        /// <param name="l">left-down-front point.</param>
        /// <param name="h">right-up-back point.</param>
        public virtual void setBoundBoxCorners(double[] l, double[] h)
        {

            m_boxL = new double[3];
            m_boxH = new double[3];
            FurUtil.copy_vect(m_boxL, l, 0, 0);
            FurUtil.copy_vect(m_boxH, h, 0, 0);
            calculateMinMaxDelta();
        }
        /// <summary>
        /// Set a new start point for translation.
        /// </summary>
        /// <param name="start">start  point.</param>
        public virtual void setStartPoint(double[] start)
        {
            // A null point or one with fewer than three coordinates is ignored, and the previous
            // start is kept.
            if (start == null || start.Length < m_start.Length)
                return;
            FurUtil.copy_vect(m_start, start, 0, 0);
            setDelta();

        }
        /// <summary>
        /// Save a new end point for translation.
        /// </summary>
        /// <param name="end">end  point.</param>
        public virtual void update(double[] end)
        {
            // A null point or one with fewer than three coordinates is ignored, and the last end
            // point and delta are kept.
            if (end == null || end.Length < m_end.Length)
                return;
            FurUtil.copy_vect(m_end, end, 0, 0);
            setDelta();

        }



        /// <summary>
        /// Calculate a generalized transformation matrix to implement translation.
        /// </summary>
        /// <param name="tf">resulted transformation matrix.</param>
        public virtual void getGeneralizedTform(Tform tf)
        {
            // Reset to identity first, so the result is a pure shift by the current clamped delta.
            tf.identity();
            tf.shift(m_delta[0], m_delta[1], m_delta[2]);

        }

        /// <summary>
        /// Pure translation: each point is moved by the clamped delta, with no rotation or scale.
        /// </summary>
        public override void tformVector(double[] res, double[] V)
        {
            for (int i = 0; i < 3; i++)
                res[i] = V[i] + m_delta[i];

        }

    }



}

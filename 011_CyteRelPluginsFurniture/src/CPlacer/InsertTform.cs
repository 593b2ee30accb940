/*
 * A transform for placing an object: a translation from a start point to an end point, combined
 * with a rotation in quarter turns. setStartEndPoint and update set the translation. setRotateIdx
 * rebuilds the rotation from the base point and StartAngle as they are at the time of the call, so
 * both must be set before it. While no end point is set, tformVector maps every vector to the
 * origin.
 */
using System;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.CPlacer
{
    public class InsertTform : Tform
    {
        public double[] m_from;
        /// <summary>
        /// This is null while no end point is known.
        /// </summary>
        public double[] m_delta;

        double[] m_base;
        Tform m_rotTf;
        double m_startAng;
        
        public InsertTform()
        {
            m_from = new double[3];
            m_delta = null;

            m_base = new double[3];
            m_rotTf = new Tform();
            StartAngle = 0;
        }

        public virtual void setStartEndPoint(double[] start, double[] end)
        {
            m_from[0] = start[0];
            m_from[1] = start[1];
            m_from[2] = start[2];
            update(end);
        }
        public virtual void setBasePoint(double[] bp)
        {
            m_base[0] = bp[0];
            m_base[1] = bp[1];
            m_base[2] = bp[2];
        }
        public virtual double StartAngle
        {
            set
            {
                m_startAng = value;
            }
        }
        public virtual void setRotateIdx(int idx)
        {
            m_rotTf.identity();
            // The angle is the start angle plus idx quarter turns; for example, a start of 0 and
            // idx 3 give 3π/2.
            double rAng = m_startAng + Math.PI / 2 * idx;
            // The two points differ only in Y, by 10, so the axis passed to rotate runs parallel
            // to Y through the base point.
            double[] to = { m_base[0], m_base[1] + 10, m_base[2] };
            m_rotTf.rotate(m_base, to, rAng);
        }
        public virtual Tform RotateTform { get { return m_rotTf; } }

        /// <summary>
        /// A null end clears the translation and leaves the rotation as it is.
        /// </summary>
        internal virtual void update(double[] end)
        {
            if (end == null)
            {
                m_delta = null;
                return;
            }
            m_delta = new double[] {end[0] - m_from[0],
                                    end[1] - m_from[1],
                                    end[2] - m_from[2]};
        }
        /// <summary>
        /// With no translation this returns m_rotTf itself, so changes made to the result also
        /// change this object. Otherwise it builds a new Tform that combines the shift with the
        /// rotation.
        /// </summary>
        public virtual Tform getGeneralizedTform()
        {
            if (m_delta == null)
                return m_rotTf;
            Tform res = new Tform();
            res.shift(m_delta[0], m_delta[1], m_delta[2]);
            res.tformTform(res, m_rotTf);
            return res;
        }
        public override void tformVector(double[] res, double[] V)
        {
            if (m_delta == null)
            {
                res[0] = 0;
                res[1] = 0;
                res[2] = 0;
                return;
            }
            // The vector is rotated first and then shifted by the delta.
            m_rotTf.tformVector(res, V);
            res[0] += m_delta[0];
            res[1] += m_delta[1];
            res[2] += m_delta[2];
        }
    }
}

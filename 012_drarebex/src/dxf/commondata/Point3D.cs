/*
 * Extends the 2D group-coded point with a z value, whose code is the start code plus 20, and
 * writes it after x and y.
 */
using System;
using drarebex.dxf.util;

namespace drarebex.dxf.commondata
{
    public class Point3D : Point2D
    {
        private ValueGrDoubleInterval m_z;

        /// <exception cref="System.SystemException">if point values doesn't match the start group code.</exception>
        public Point3D(double x, double y, double z, int startGroupCode) : base(x, y, startGroupCode)
        {
            // For example, a start code of 10 gives a z code of 30. z goes through the same
            // range-based factory, so a bad code throws here.
            m_z = createDoubleValue(startGroupCode + 20, z);
        }

        virtual public double Z
        {
            get { return m_z.Value; }
            set { m_z.Value = value; }
        }

        public override void write(SupportClass.DataStream stream)
        {
            base.write(stream);
            m_z.write(stream);
        }
    }
}

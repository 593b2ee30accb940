/*
 * Holds a 2D point as two group-coded double values and writes them to a DXF data stream, x first
 * and then y. The y group code is always the x code plus 10. createDoubleValue picks the value
 * class that matches the code's range, so each coordinate carries a code that its class accepts.
 * Point3D reuses that factory for a third coordinate.
 */
using System;
using drarebex.dxf.util;

namespace drarebex.dxf.commondata
{
    public class Point2D : ICommonData
    {
        private ValueGrDoubleInterval m_x;
        private ValueGrDoubleInterval m_y;

        /// <summary>
        /// For example, stgroupCode==10 means that x will be with group code 10, y - 20.
        /// It's available to use startGroupCode with value 110 (it means point of User Coordinate System), 120 or 130.
        /// </summary>
        /// <exception cref="System.SystemException">if point values doesn't match the start group code.</exception>
        public Point2D(double x, double y, int startGroupCode)
        {
            // The start code goes to x and the start plus 10 to y; for example, 10 gives x code 10
            // and y code 20, and 110 gives 110 and 120.
            m_x = createDoubleValue(startGroupCode, x);
            m_y = createDoubleValue(startGroupCode + 10, y);
        }

        /// <exception cref="System.SystemException">if group code not match code parameter.</exception>
        protected internal virtual ValueGrDoubleInterval createDoubleValue(int code, double val)
        {
            // Each range check tries its matching value class. If that constructor throws, the
            // exception is swallowed and control falls through to the later attempts, so a failure
            // inside a range is not reported at that point.
            if (code >= 10 && code <= 39)
            {
                try
                {
                    ValueGrDoubleInterval val10_39 = new Value10_39Gr(code, val);
                    return val10_39;
                }
                catch (Exception)
                {
                }
            }
            if (code >= 110 && code <= 119)
            {
                try
                {
                    ValueGrDoubleInterval val110_119 = new Value110_119Gr(code, val);
                    return val110_119;
                }
                catch (Exception)
                {
                }
            }
            if (code >= 120 && code <= 129)
            {
                try
                {
                    ValueGrDoubleInterval val120_129 = new Value120_129Gr(code, val);
                    return val120_129;
                }
                catch (Exception)
                {
                }
            }
            // Any code not returned above, such as 40 or 200, goes to the 130–139 class. If that
            // constructor throws, a SystemException with the message "Bad group code" replaces the
            // original exception.
            try
            {
                ValueGrDoubleInterval val130_139 = new Value130_139Gr(code, val);
                return val130_139;
            }
            catch (Exception)
            {
                throw new SystemException("Bad group code");
            }
        }

        virtual public double X
        {
            get { return m_x.Value; }
            set { m_x.Value = value; }
        }

        virtual public double Y
        {
            get { return m_y.Value; }
            set { m_y.Value = value; }
        }

        virtual public void write(SupportClass.DataStream stream)
        {
            // x must be written before y, because DXF readers pair the codes in that order.
            m_x.write(stream);
            m_y.write(stream);
        }
    }
}

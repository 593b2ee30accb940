/*
 * Copies the first three values of a centre point plus a radius, and create() asks bCAD to draw
 * that circle, returning its result.
 */
namespace drarebex.drawer
{
    public class Circle : IGeomObj
    {
        internal double[] m_c;
        internal double m_r;

        public Circle(double[] c, double radius)
        {
            m_c = new double[] { c[0], c[1], c[2] };
            m_r = radius;
        }

        #region IGeomObj Members

        public virtual int create()
        {
            return CyteRel.bCAD4.bCAD.createCircleA(m_c, m_r);
        }
        #endregion

    }
}

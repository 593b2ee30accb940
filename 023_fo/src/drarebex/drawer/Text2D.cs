/*
 * Copies the first three values of a text insertion point and stores the string, width, height,
 * two angles and font name. create() forwards them unchanged, in that order, to bCAD's
 * createText2D and returns its integer result.
 */
namespace drarebex.drawer
{
    public class Text2D : IGeomObj
    {
        internal double[] m_s;
        internal double m_w;
        internal double m_h;
        internal double m_angle;
        internal double m_itAngle;
        internal string m_text = string.Empty;
        internal string m_font = string.Empty;

        public Text2D(double[] s, string text, double w, double h, double angle, double it_angle, string font)
        {
            m_s = new double[] { s[0], s[1], s[2] };
            m_text = text;
            m_w = w;
            m_h = h;
            m_angle = angle;
            m_itAngle = it_angle;
            m_font = font;
        }

        #region IGeomObj Members

        public virtual int create()
        {
            return CyteRel.bCAD4.bCAD.createText2D(m_s, m_text, m_w, m_h, m_angle, m_itAngle, m_font);
        }

        #endregion
    }
}

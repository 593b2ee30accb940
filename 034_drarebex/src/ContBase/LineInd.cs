/*
 * Keeps a segment length alongside the angle handed to ContItemInd and formats an indication
 * string from them.
 */
using drarebex.geom;

namespace ContBase
{
    public class LineInd : ContItemInd
    {
        protected internal double m_len;

        public LineInd(double len, double angle) : base(angle)
        {
            m_len = len;
        }

        public LineInd(double len) : this(len, 0.0)
        {
        }


        public override string getIndication(double offset, string radStr, int precission, char delim)
        {
            string str = "";
            // The angle part (radStr, "0/", the rounded m_zeroRadAng and '+') is prefixed only
            // when m_zeroRadAng is non-zero; the rounded length always follows.
            if (!ContUtil.isZero(m_zeroRadAng))
            {
                object[] objArray1 = new object[] { str, radStr, "0/", drarebex.util.Round.round(m_zeroRadAng, precission, delim, true), '+' };
                str = string.Concat(objArray1);
            }

            str += drarebex.util.Round.round(m_len, precission, delim, true);

            return str;
        }
    }
}

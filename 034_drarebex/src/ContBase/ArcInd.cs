/*
 * Builds the indication text for an arc segment. The text optionally starts with a zero-radius
 * turn by the base-class angle m_zeroRadAng, then gives the arc as radius over swept angle. The
 * radius is shifted by an offset whose sign follows the arc direction.
 */
using System;
using CyteRel;
using ContBase;
using drarebex.util;

namespace ContBase
{
    public class ArcInd : ContItemInd
    {
        protected internal double m_rad;
        protected internal double m_arcAng;

        public ArcInd(double rad, double arcAng, double angle)
            : base(angle)
        {
            m_rad = rad;
            m_arcAng = arcAng;
        }

        public ArcInd(double rad, double arcAng)
            : this(rad, arcAng, 0.0)
        {
        }

        /// <summary>
        /// A positive arc angle grows the radius by the offset, and zero or negative shrinks it.
        /// For example, rad 10, offset 2 gives 12 for arcAng 90 and 8 for arcAng -90.
        /// </summary>
        private double getRadius(double offset)
        {
            if (m_arcAng > 0)
            {
                return m_rad + offset;
            }
            else
            {
                return m_rad - offset;
            }
        }

        public override string getIndication(double offset, string radStr, int precission, char delim)
        {
            string str = String.Empty;
            if (!ContUtil.isZero(m_zeroRadAng))
            {
                str = str + radStr + "0/" + Round.round(m_zeroRadAng, precission, delim, true) + '+';
            }
            str = str + radStr + Round.round(getRadius(offset), precission, delim, true) + '/' + Round.round(m_arcAng, precission, delim, true);
            return str;
        }
    }
}

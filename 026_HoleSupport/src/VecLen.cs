/*
 * Stores a vector's x and y with z forced to zero, along with its rounded planar length, and
 * orders VecLen objects by that length.
 */
using System;
using System.Collections;
using drarebex.util;

namespace HoleSupport
{
	public class VecLen : IComparer
	{		
		private double[] m_coord;
		private double m_len;

		private double lenght(double[] vec)
        {
			double val;
			val = vec[0] * vec[0] + vec[1] * vec[1] + vec[2] * vec[2];
			val = Math.Sqrt(val);
			return Round.roundDoubleDraft(val);
		}

		public VecLen(double[] coord)
        {
			// Dropping z makes the length planar: (3,4,9) gives 5.
			m_coord = new double[]{coord[0], coord[1], 0};
			m_len = lenght(m_coord);
		}

		public virtual double[] getCoord()
        {
			return m_coord;
		}

		public virtual int Compare(object x, object y)
        {
			// Arguments that are not VecLen throw InvalidCastException.
			VecLen xx = (VecLen)x;
			VecLen yy = (VecLen)y;
			if (xx.m_len < yy.m_len)
            {
				return -1;
			}
			else if (xx.m_len > yy.m_len)
            {
				return 1;
			}
			return 0;
		}
	}
}

/*
 * Keeps a line segment between two 3D points, copying arrays on every set and get. It also keeps
 * an axis-aligned bounding box around the segment, which is rebuilt whenever a point is set
 * through the one-argument setters.
 */
using System;
using CyteRel.bCAD4;
using drarebex.geom;

namespace HoleSupport
{
	public class HoleLine
	{		
		private double[] m_low;
		private double[] m_high;
		private double[] m_s;
		private double[] m_e;

		public HoleLine(double[] s, double[] e)
        {
			m_low = new double[3];
			m_high = new double[3];
			// Both points are stored without bounds so that createBounds runs only once both
			// exist; running it after the start point alone would read an unset end point.
			setStartPoint(s, false);
			setEndPoint(e, false);
			createBounds();
		}

		private void setStartPoint(double[] val, bool setBounds)
        {
			m_s = Vectmatr.arrayCopy(val);
			if (setBounds)
            {
				createBounds();
			}
		}

		public virtual void setStartPoint(double[] val)
		{
			setStartPoint(val, true);
		}

		public virtual double[] getStartPoint()
		{
			return Vectmatr.arrayCopy(m_s);
		}

		public virtual void setEndPoint(double[] val, bool setBounds)
        {
			m_e = Vectmatr.arrayCopy(val);
			if (setBounds)
            {
				createBounds();
			}
		}

		public virtual void setEndPoint(double[] val)
		{
			setEndPoint(val, true);
		}

		public virtual double[] getEndPoint()
		{
			return Vectmatr.arrayCopy(m_e);
		}

		public virtual double getLenX()
		{
			// After createBounds the start has the smaller or equal x, so this is never negative.
			return m_e[(0)] - m_s[(0)];
		}

		private void swapPoints()
        {
			double temp;
			for (int i = 0; i < m_s.Length; i++)
			{
				temp = m_s[(i)];
				m_s[(i)] = m_e[(i)];
				m_e[(i)] = temp;
			}
		}

		private void createBounds()
        {
			// Equal x also swaps, which leaves x unchanged but exchanges y and z between the
			// points.
			if (m_s[(0)] >= m_e[(0)])
            {
				swapPoints();
			}
			// X and y are padded by 0.1 but z is not. For start (5,0,0) and end (2,1,3), the
			// points swap, low becomes (1.9,-0.1,0) and high becomes (5.1,1.1,3).
			m_low[(0)] = Math.Min(m_s[(0)], m_e[(0)]) - 0.1;
			m_low[(1)] = Math.Min(m_s[(1)], m_e[(1)]) - 0.1;
			m_low[(2)] = Math.Min(m_s[(2)], m_e[(2)]);
			m_high[(0)] = Math.Max(m_s[(0)], m_e[(0)]) + 0.1;
			m_high[(1)] = Math.Max(m_s[(1)], m_e[(1)]) + 0.1;
			m_high[(2)] = Math.Max(m_s[(2)], m_e[(2)]);
		}

		////for debuging
		protected internal virtual int debugDraw(bCADEditor ctxt, double[] bp)
        {
			// Points are stored relative to a base point, so both are offset by bp before the line
			// is drawn.
			double[] ts = Vectmatr.Vsum(bp, m_s);
			double[] te = Vectmatr.Vsum(bp, m_e);
			return CyteRel.bCAD4.bCAD.createLine(ts, te);
		}
	}
}

using System;
using drarebex.geom;
using CyteRel.bCAD4;
using PanelDrawing;
namespace CyteRel.Plugins.Furniture.paneldrawing
{
	
	//===========================================================
	/// <summary>   Hole Line issues as one piece of the whole hole contour</summary>
	/// <version>  2.1 02/02/2006 </version>
	public class HoleLine
	{
		/// <summary> the low bounds</summary>
		private double[] m_low;
		
		/// <summary> the high bounds</summary>
		private double[] m_high;
		
		/// <summary> start point</summary>
		private double[] m_s;
		
		/// <summary> end point</summary>
		private double[] m_e;
		
		/// <summary> Create the Hole Line</summary>
		public HoleLine(double[] s, double[] e)
		{
			m_low = new double[3];
			m_high = new double[3];
			// Bounds are built once both points are set, since they need both ends.
			setStartPoint(s, false);
			setEndPoint(e, false);
			createBounds();
		} // end constructor
		
		//-----------------------------------------------------------
		/// <summary> Sets the start point of Hole Line</summary>
		private void  setStartPoint(double[] val, bool setBounds)
		{
			// Points are copied in and out, so callers cannot change the line through the arrays.
			m_s = Vectmatr.arrayCopy(val);
			if (setBounds)
				createBounds();
		} // end method setStartPoint
		
		//-----------------------------------------------------------
		/// <summary> Sets the start point of Hole Line</summary>
		public virtual void  setStartPoint(double[] val)
		{
			setStartPoint(val, true);
		} // end method setStartPoint
		
		//-----------------------------------------------------------
		/// <summary> Gets the start point of Hole Line</summary>
		public virtual double[] getStartPoint()
		{
			return Vectmatr.arrayCopy(m_s);
		} // end method getStartPoint
		
		//-----------------------------------------------------------
		/// <summary> Sets the end point of Hole Line</summary>
		public virtual void  setEndPoint(double[] val, bool setBounds)
		{
			m_e = Vectmatr.arrayCopy(val);
			if (setBounds)
				createBounds();
		} // end method setEndPoint
		
		//-----------------------------------------------------------
		/// <summary> Sets the end point of Hole Line</summary>
		public virtual void  setEndPoint(double[] val)
		{
			setEndPoint(val, true);
		} // end method setEndPoint
		
		//-----------------------------------------------------------
		/// <summary> Gets the end point of Hole Line</summary>
		public virtual double[] getEndPoint()
		{
			return Vectmatr.arrayCopy(m_e);
		} // end method getEndPoint

		//-----------------------------------------------------------
		/// <summary> Gets the len by x axis</summary>
		public virtual double getLenX()
		{
			// Never negative, since the points are ordered by x.
			return m_e[0] - m_s[0];
		} // end method getLenX
		
		//-----------------------------------------------------------
		/// <summary> Swap points</summary>
		private void  swapPoints()
		{
			double temp;
			for (int i = 0; i < m_s.Length; i++)
			{
				temp = m_s[i];
				m_s[i] = m_e[i];
				m_e[i] = temp;
			} // for
		} // end method swapPoints
		
		//-----------------------------------------------------------
		/// <summary> Calculate bounds </summary>
		private void  createBounds()
		{
			// Equal x values also swap, which changes nothing for a vertical line.
			if (m_s[0] >= m_e[0])
			{
				swapPoints();
			}

			// The x and y bounds have a 0.1 margin on each side; z has none.
			m_low[0] = System.Math.Min(m_s[0], m_e[0]) - 0.1;
			m_low[1] = System.Math.Min(m_s[1], m_e[1]) - 0.1;
			m_low[2] = System.Math.Min(m_s[2], m_e[2]);

			m_high[0] = System.Math.Max(m_s[0], m_e[0]) + 0.1;
			m_high[1] = System.Math.Max(m_s[1], m_e[1]) + 0.1;
			m_high[2] = System.Math.Max(m_s[2], m_e[2]);
		} // end method createBounds
		
		//=========================================================
		/// <summary> Creates a bCAD line from points of Hole Line</summary>
		/// <param name="ctxt">The editor
		/// </param>
		/// <param name="bp">shifting by point
		/// </param>
		/// <returns> bCAD Identifier
		/// </returns>
		protected internal virtual int debugDraw(bCADEditor ctxt, double[] bp)
		{
			double[] p1 = Vectmatr.Vsum(bp, m_s);
			double[] p2 = Vectmatr.Vsum(bp, m_e);
			return bCAD.createLine(p1, p2);
		} // end method debugDraw
	} // end class HoleLine
}

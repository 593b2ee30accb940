/*
 * Stores the x and y of a point, with z left at 0, and computes its length once. As an IComparer
 * it orders VecLen objects by that length, in ascending order.
 */
using System;
using PanelDrawing;
namespace CyteRel.Plugins.Furniture.paneldrawing
{
	
	//===============================================================
	/// <version>  2.1 02/02/2006 </version>
	public class VecLen : System.Collections.IComparer
	{
		private double[] m_coord;
		
		private double m_len;
		
		public VecLen(double[] coord)
		{
			m_coord = new double[3];
			m_coord[0] = coord[0];
			m_coord[1] = coord[1];
			m_len = PanelDrUtils.lenght(m_coord);
		} // end constructor
		
		//-----------------------------------------------------------
		public virtual double[] getCoord()
		{
			// Returns the internal array itself. Changes made by the caller alter the coordinates
			// but not the stored length.
			return m_coord;
		} // end method getCoord()
		//-----------------------------------------------------------
		public virtual int Compare(System.Object x, System.Object y)
		{
			// Arguments that are not VecLen make the casts throw. Equal lengths return 0.
			VecLen cur = (VecLen) x;
			VecLen next = (VecLen) y;
			if (cur.m_len < next.m_len)
				return - 1;
			if (cur.m_len > next.m_len)
				return 1;
			return 0;
		} // end method compare
	} // end class VecLen
}

/*
 * Stores two corner points of a rectangle and returns any of its four sides as six values: the
 * start point's x, y, z followed by the end point's x, y, z.
 */
using CVector = Geometry.CVector;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces
{
	public class Rectangle
	{
		CVector[] _corners;

		public Rectangle()
		{
			_corners = new CVector[2];
		}

		public Rectangle(double[] ul_c, double[] dr_c)
		{
			_corners = new CVector[2];
			_corners[0] = new CVector(ul_c);
			_corners[1] = new CVector(dr_c);
		}

		/// <summary>
		/// Sides go in order around the rectangle, taking corner 0 as (x0, y0) and corner 1 as (x1,
		/// y1): side 0 runs from (x0, y0) to (x1, y0), side 1 to (x1, y1), side 2 to (x0, y1) and
		/// side 3 back to (x0, y0); any other e leaves all six values zero.
		/// </summary>
		public double[] GetEdge(int e)
		{
			double[] ret = new double[6];
			switch(e)
			{
				case 0:
					ret[0] = _corners[0].vect[0];
					ret[1] = _corners[0].vect[1];
					ret[2] = _corners[0].vect[2];
					ret[3] = _corners[1].vect[0];
					ret[4] = _corners[0].vect[1];
					ret[5] = _corners[0].vect[2];
					break;
				case 1:
					ret[0] = _corners[1].vect[0];
					ret[1] = _corners[0].vect[1];
					ret[2] = _corners[0].vect[2];
					ret[3] = _corners[1].vect[0];
					ret[4] = _corners[1].vect[1];
					ret[5] = _corners[1].vect[2];
					break;
				case 2:
					ret[0] = _corners[1].vect[0];
					ret[1] = _corners[1].vect[1];
					ret[2] = _corners[1].vect[2];
					ret[3] = _corners[0].vect[0];
					ret[4] = _corners[1].vect[1];
					ret[5] = _corners[0].vect[2];
					break;
				case 3:
					ret[0] = _corners[0].vect[0];
					ret[1] = _corners[1].vect[1];
					ret[2] = _corners[0].vect[2];
					ret[3] = _corners[0].vect[0];
					ret[4] = _corners[0].vect[1];
					ret[5] = _corners[0].vect[2];
					break;
			}
			return ret;
		}
	}
}

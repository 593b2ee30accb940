/*
 * Represents a 3D line as a start point and a unit direction, with tests for parallelism and for
 * distance between two lines.
 */
using drarebex.geom.g3D;
using System;
using System.Windows.Forms;
using CVector = Geometry.CVector;

namespace CyteRel.Plugins.Standard.Surfaces
{
	public class Line_3d
	{
		protected internal CVector start, n;

		public Line_3d()
		{
		}

		public Line_3d(CVector _r0, CVector _n, double _t)
		{
			start = new CVector(_r0);
			n = new CVector(_n);
			n.Normalize();
		}

		public Line_3d(CVector f, CVector s)
		{
			start = new CVector(f);
			n = new CVector(CVector.Subtract(s, f));
			n.Normalize();
		}

		public bool isParallel(Line_3d with)
		{
			return (Math.Sin(CVector.GetAngle(n, with.n)) <= 0.0000001);
		}

		public double distanceTo(Line_3d with)
		{
			double dest = double.PositiveInfinity;
			CVector normal = CVector.Mult(n, with.n);
			double normalMod = Math.Abs(normal.Mod());
			if (normalMod == 0) 
			{
				// Parallel case: the cross product of the direction with the offset between the
				// start points gives the distance from this start to the other line.
				return dest = Math.Abs(CVector.Mult(n, CVector.Subtract(start, with.start)).Mod()) / (n.Mod());
			}

			// Non-parallel case: projecting the start offset onto the common normal and dividing
			// by the normal's length gives the shortest distance.
			dest = Math.Abs(CVector.Subtract(start, with.start).MultScalar(normal));
			return dest / normalMod;
		}

		public CVector getOnLinePoint(double _t)
		{
			// Since n is normalized, _t is a distance from start along the line.
			CVector ret = new CVector(n);
			ret.Mult(_t);
			ret.Add(start);
			return ret;
		}

		public double getPointPosition(CVector p)
		{
			return CVector.Subtract(p, start).Mod();
		}
	}
}

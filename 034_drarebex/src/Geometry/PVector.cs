/*
 * A mutable planar point or vector with public x and y, built from numbers, copied from another
 * PVector or picked interactively through bCAD.getCoord. Arithmetic either changes the object
 * itself or, in the overloads with a res argument, writes into res and leaves this unchanged. Draw
 * marks the point in the bCAD drawing.
 */
using System;
using CyteRel.bCAD4;

namespace Geometry
{
	public class PVector:PObject
	{
		public double x, y;
		public PVector():base(0)
		{
		}

		public PVector(int ctxt):base(0)
		{
			// getCoord fills three coordinates; only x and y are kept and the third is dropped.
			double [] res = new double[3];
			bCAD.getCoord("Get Point: ?", res, bCAD.rubberNone);
			x = res[0];
			y = res[1];
		}

		public PVector(int ctxt, string str):base(0)
		{
			double [] res = new double[3];
			bCAD.getCoord(str, res, bCAD.rubberNone);
			x = res[0];
			y = res[1];
		}

		public PVector(double X, double Y):base(0)
		{
			x = X;
			y = Y;
		}

		public PVector(PVector v):base(0)
		{
			x = v.x;
			y = v.y;
		}

		public virtual void Add(PVector pv)
		{
			x += pv.x;
			y += pv.y;
		}

		public virtual void Subtract(PVector pv)
		{
			x -= pv.x;
			y -= pv.y;
		}

		public virtual void MultL(double Lambda)
		{
			x *= Lambda;
			y *= Lambda;
		}

		public virtual void Add(PVector pv, PVector res)
		{
			res.ReInit(x + pv.x, y + pv.y);
		}

		public virtual void Subtract(PVector pv, PVector res)
		{
			res.ReInit(x - pv.x, y - pv.y);
		}

		public virtual double Length()
		{
			return Math.Sqrt(x * x + y * y);
		}

		public virtual double Distance(PVector pnt)
		{
			return Math.Sqrt((x - pnt.x) * (x - pnt.x) + (y - pnt.y) * (y - pnt.y));
		}

		public virtual void Mult(double Lambda, PVector res)
		{
			res.ReInit(x * Lambda, y * Lambda);
		}

		/// <summary>
		/// A quarter turn counter-clockwise: (1,0) becomes (0,1).
		/// </summary>
		public virtual PVector VProd()
		{
			return new PVector(-y, x);
		}

		public virtual double ScalProd(PVector pv)
		{
			return x * pv.x + y * pv.y;
		}

		public virtual double xarg()
		{
			return x;
		}
		public virtual double yarg()
		{
			return y;
		}

		public virtual void ReInit(double X, double Y)
		{
			x = X;
			y = Y;
		}

		public virtual void ReInit(PVector pnt)
		{
			x = pnt.x;
			y = pnt.y;
		}

		public virtual void ReInitShift(PVector pnt)
		{
			x += pnt.x;
			y += pnt.y;
		}

		public virtual void Draw()
		{
			// Marks the point as a cross of two 10-unit lines, one horizontal and one vertical,
			// centred on it.
			double [] p1 = new double[3], p2 = new double[3];
			p1[0] = x - 5;
			p1[1] = y;
			p1[2] = 0;
			p2[0] = x + 5;
			p2[1] = y;
			p2[2] = 0;
			bCAD.setColor( 1 );	// red
			bCAD.createLine( p1, p2 );			
			p1[0] = x;
			p1[1] = y - 5;
			p1[2] = 0;
			p2[0] = x;
			p2[1] = y + 5;
			p2[2] = 0;
			bCAD.createLine( p1, p2 );
		}
	}
}

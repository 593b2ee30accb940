/*
 * Represents two-dimensional points and vectors. PVector keeps mutable x and y coordinates, which
 * can come from an interactive bCAD point prompt. It offers arithmetic that either changes the
 * vector in place or writes into a result object supplied by the caller. PObject is the base that
 * holds a colour and an index, and every PVector constructor passes index 0 to it.
 */
using System;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Tangent
{
	public class PObject
	{
		private int index;
		internal static double ZERO_COMPUTER = 1.0E-15;
		protected internal int color = 1;
		internal PObject(int Index)
		{
			this.index = Index;
		}
		public virtual void SetColor(int color)
		{
			this.color = color;
		}
	}
	public class PVector : PObject
	{
		public double x;
		public double y;
		internal PVector() : base(0)
		{
		}
		/// <summary>
		/// The int argument is ignored and only selects the overload that prompts with a fixed
		/// message. getCoord fills a three-element array, and only its first two entries are kept
		/// as x and y.
		/// </summary>
		internal PVector(int xxx) : base(0)
		{
			double[] array = new double[3];
			bCAD.getCoord("Get Point: ?", array, bCAD.rubberNone);
			this.x = array[0];
			this.y = array[1];
		}
		/// <summary>
		/// Same as the overload above, but the caller's string is shown as the prompt.
		/// </summary>
		internal PVector(string str) : base(0)
		{
			double[] array = new double[3];
			bCAD.getCoord(str, array, bCAD.rubberNone);
			this.x = array[0];
			this.y = array[1];
		}
		internal PVector(double X, double Y) : base(0)
		{
			this.x = X;
			this.y = Y;
		}
		internal PVector(PVector v) : base(0)
		{
			this.x = v.x;
			this.y = v.y;
		}
		public virtual void Add(PVector pv)
		{
			this.x += pv.x;
			this.y += pv.y;
		}
		public virtual void Subtract(PVector pv)
		{
			this.x -= pv.x;
			this.y -= pv.y;
		}
		public virtual void MultL(double Lambda)
		{
			this.x *= Lambda;
			this.y *= Lambda;
		}
		/// <summary>
		/// Leaves this vector unchanged and stores the sum in res. res may be this or pv, because
		/// both sums are evaluated before ReInit assigns them.
		/// </summary>
		public virtual void Add(PVector pv, PVector res)
		{
			res.ReInit(this.x + pv.x, this.y + pv.y);
		}
		public virtual void Subtract(PVector pv, PVector res)
		{
			res.ReInit(this.x - pv.x, this.y - pv.y);
		}
		public virtual double Length()
		{
			return System.Math.Sqrt(this.x * this.x + this.y * this.y);
		}
		public virtual double Distance(PVector pnt)
		{
			return System.Math.Sqrt((this.x - pnt.x) * (this.x - pnt.x) + (this.y - pnt.y) * (this.y - pnt.y));
		}
		public virtual void Mult(double Lambda, PVector res)
		{
			res.ReInit(this.x * Lambda, this.y * Lambda);
		}
		/// <summary>
		/// Returns a new vector rotated a quarter turn counter-clockwise, which is perpendicular to
		/// this one with the same length: (3, 4) becomes (-4, 3).
		/// </summary>
		public virtual PVector VProd()
		{
			return new PVector(-this.y, this.x);
		}
		/// <summary>
		/// Dot product, which is zero for perpendicular vectors: (3, 4)·(-4, 3) = -12 + 12 = 0.
		/// </summary>
		public virtual double ScalProd(PVector pv)
		{
			return this.x * pv.x + this.y * pv.y;
		}
		public virtual double xarg()
		{
			return this.x;
		}
		public virtual double yarg()
		{
			return this.y;
		}
		public virtual void ReInit(double X, double Y)
		{
			this.x = X;
			this.y = Y;
		}
		public virtual void ReInit(PVector pnt)
		{
			this.x = pnt.x;
			this.y = pnt.y;
		}
		/// <summary>
		/// Adds pnt's coordinates to this vector, exactly as Add(PVector) does.
		/// </summary>
		public virtual void ReInitShift(PVector pnt)
		{
			this.x += pnt.x;
			this.y += pnt.y;
		}
		/// <summary>
		/// Marks the point with a cross made of two lines, each 10 units long: one horizontal and
		/// one vertical, centred on (x, y) at z = 0. The bCAD colour is set to 1 before either line
		/// is created.
		/// </summary>
		public virtual void Draw()
		{
			double[] array = new double[3];
			double[] array2 = new double[3];
			array[0] = this.x - 5.0;
			array[1] = this.y;
			array[2] = 0.0;
			array2[0] = this.x + 5.0;
			array2[1] = this.y;
			array2[2] = 0.0;
			bCAD.setColor(1);
			bCAD.createLine(array, array2);
			array[0] = this.x;
			array[1] = this.y - 5.0;
			array[2] = 0.0;
			array2[0] = this.x;
			array2[1] = this.y + 5.0;
			array2[2] = 0.0;
			bCAD.createLine(array, array2);
		}
	}
}

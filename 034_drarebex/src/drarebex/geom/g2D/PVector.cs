/*
 * A mutable 2D point or vector. Some constructors ask the user for a point through bCAD.getCoord
 * and keep only x and y. Most arithmetic comes in two forms: one changes this vector, and the
 * other writes into a res argument and leaves this vector as it is.
 */
using System;
using drarebex.geom;
using CyteRel.bCAD4;

namespace drarebex.geom.g2D {
	public class PVector: PObject {
   public double x;
   public double y;
   public PVector() : base(0) {}
	/// <summary>
	/// Prompts the user with a fixed text and no rubber-band line.
	/// </summary>
	public PVector (int ctxt ):base(0) {
		double [] coord = new double[3];
		bCAD.getCoord("Get Point: ?", coord, bCAD.rubberNone);
		x = coord[0];
		y = coord[1];
   }
   public PVector(int ctxt, string str) : base(0) {
      double [] coord = new double[3];
      bCAD.getCoord(str, coord, bCAD.rubberNone);
      x = coord[0];
      y = coord[1];
   }
   public PVector(double X, double Y) : base(0) {
      x = X;y = Y;
   }
   public PVector(PVector v) : base(0) {
      x = v.x;
      y = v.y;
   }

   public virtual void Add(PVector pv) {
	   x += pv.x;
	   y += pv.y;
	}
	public virtual void Subtract(PVector pv) {
	   x -= pv.x;
	   y -= pv.y;
	}
   public virtual void MultL(double Lambda)
   {
      x *= Lambda;
      y *= Lambda;
   }
	public virtual void Add(PVector pv, PVector res) {
		res.ReInit(x + pv.x, y + pv.y);
	}
	public virtual void Subtract(PVector pv, PVector res) {
		res.ReInit(x - pv.x, y - pv.y);
	}
   public virtual double Length() {
	   return Math.Sqrt(x * x + y * y);
	}
	public virtual double Distance(PVector pnt) {
      return Math.Sqrt((x - pnt.x) * (x - pnt.x) + (y - pnt.y) * (y - pnt.y));
   }
    public virtual void Mult(double Lambda, PVector res) {
			 res.ReInit(x * Lambda, y * Lambda);
	 }
    /// <summary>
    /// Rotates by a quarter turn counter-clockwise, so (1, 0) becomes (0, 1).
    /// </summary>
    public virtual PVector VProd() {
	    return new PVector(-y, x);
	 }
    /// <summary>
    /// Dot product; it is 0 for perpendicular vectors.
    /// </summary>
    public virtual double ScalProd(PVector pv) {
	    return x * pv.x + y * pv.y;
	 }
	public virtual double xarg{
		get{ return x;}
	}
	public virtual double yarg{
		get{ return y;}
	}
	public virtual void ReInit (double X, double Y){
		x = X;
		y = Y;
	}
	public virtual void ReInit (PVector pnt){
		x = pnt.x;
		y = pnt.y;
	}
	public virtual void ReInitShift (PVector pnt){
		x += pnt.x;
		y += pnt.y;
	}
   /// <summary>
   /// Marks the point with a cross of two 10-unit lines, drawn in colour 1 rather than the object's
   /// colour.
   /// </summary>
   public virtual void Draw (){
      double [] c1 = new double[3];
      double [] c2 = new double[3];
      
      c1[0] = x - 5; c1[1] = y; c1[2] = 0.0;
      c2[0] = x + 5; c2[1] = y; c2[2] = 0.0;
      bCAD.setColor (1);
      bCAD.createLine(c1, c2);
      c1[0] = x; c1[1] = y - 5; c1[2] = 0.0;
      c2[0] = x; c2[1] = y + 5; c2[2] = 0.0;
      bCAD.createLine(c1, c2);
   }
}
}

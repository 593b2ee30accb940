using drarebex.geom.g3D;
using System;
using CVector = Geometry.CVector;

namespace CyteRel.Plugins.Standard.Surfaces
{
   public abstract class SelectArea
   {
      // The area
      protected internal CVector v1;
      protected internal CVector v2;

      // Constructor
      protected SelectArea() : base()
      {
      }

      // Check if a polygon is in the selected area
      public abstract bool IsIn(double[] fp, double[] sp);
   }

   internal class SquareArea : SelectArea
   {
      private double zx;
      private double zy;
      private double dx;
      private double dy;

      /// <summary>
      /// Bounds are relative to the first point; ddist widens the box by its absolute value on
      /// both sides.
      /// </summary>
      public SquareArea(double[] fv, double[] sv, double ddist)
      {
		  v1 = new CVector(fv);
		  v2 = new CVector(sv);

		  // Erstellen der Werte dx und dy
		  CVector tmp = new CVector(v2);
		  tmp.Subtract(v1);

		  dx = tmp.Value(0);
		  dy = tmp.Value(1);

		  // Example: dx = 10, ddist = 2 gives zx = -2, dx = 12; dx = -10 gives zx = -12, dx = 2.
		  if (dx > 0) 
		  {
			  zx = Math.Abs(ddist) * (- 1);
			  dx -= zx;
		  }
		  else
		  {
			  zx = dx;
			  dx = Math.Abs(ddist);
			  zx -= dx;
		  }

		  if (dy > 0) 
		  {
			  zy = Math.Abs(ddist) * (- 1);
			  dy -= zy;
		  }
		  else
		  {
			  zy = dy;
			  dy = Math.Abs(ddist);
			  zy -= dy;
		  }
      }

      public override bool IsIn(double[] fp, double[] sp)
      {
		  // Check if points are in selection area
		  CVector v3 = new CVector(fp);
		  CVector v4 = new CVector(sp);
		  v3.Subtract(v1);
		  v4.Subtract(v1);

		  // Both end points must lie inside; only X and Y are tested, Z is ignored.
		  if (v3.Value(0) >= zx && v3.Value(0) <= dx &&
			  v3.Value(1) >= zy && v3.Value(1) <= dy && 
			  v4.Value(0) >= zx && v4.Value(0) <= dx &&
			  v4.Value(1) >= zy && v4.Value(1) <= dy) 
		  {
			  return true;
		  }
		  else
			  return false;
      }
   }

   internal class LineArea : SquareArea
   {
		private CVector dir;

      public LineArea(double[] fv, double[] sv, double ddist) : base(fv, sv, ddist)
      {
		  // Erstellen der Richtung
		  dir = CVector.VSubtract(v2, v1);
		  dir.Normalize();
      }

      public override bool IsIn(double[] fp, double[] sp)
      {
		  // Check if points are in selection area
		  CVector v3 = new CVector(fp);
		  CVector v4 = new CVector(sp);
		  v3.Subtract(v1);
		  v4.Subtract(v1);

		  // Besides lying in the box, the segment must run within PI/8 of the line direction, in
		  // either sense.
		  if (base.IsIn(fp, sp))
		  {
			  CVector v = CVector.VSubtract(v4, v3);
			  // Check direction
			  double a = Math.Abs(v.GetAngle(dir));
			  // The second test accepts segments pointing opposite to dir.
			  if (a < (System.Math.PI / 8) || Math.Abs(a - Math.PI) < (System.Math.PI / 8))
				  return true;
		  }

		  return false;
      }
   }
}

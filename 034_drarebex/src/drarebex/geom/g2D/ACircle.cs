/*
 * Describes a circle as a parametric curve: x = cx + R·cos t, y = cy + R·sin t, with the first and
 * second derivatives given in closed form. Draw sets the current color and asks bCAD to create the
 * circle in the z = 0 plane.
 */
using System;

namespace drarebex.geom.g2D
{
	/// <summary>
	/// Описывает аналитический контур - круг.
	/// </summary>
	public class ACircle:PCurve
	{
		//!Центр круга.
		private PVector center;
		//!Радиус круга.
		private double radius;
		
		/// <summary>Конструктор для класса Circle</summary>
		internal ACircle(PVector Cntr, double R)
		{
			// The coordinates are copied into a new vector, so later changes to the caller's
			// vector do not move this circle.
			center = new PVector(Cntr.x, Cntr.y);
			radius = R;
		}
		
		internal ACircle(double c_x, double c_y, double R)
		{
			center = new PVector(c_x, c_y);
			radius = R;
		}
		
		internal ACircle(PCircle circle)
		{
			// A null argument returns early, which leaves center null and radius 0.
			if (circle == null)
				return ;
			center = new PVector(circle.center_x(), circle.center_y());
			radius = circle.radius();
		}

		public override void  InitExternalCircle()
		{
			// The circle is built only on the first call and reused after that.
			if (External == null)
				External = new PCircle(center, radius);
		}

		public override void  InitInternalCircle()
		{
			if (Internal == null)
				Internal = new PCircle(center, radius);
		}

		public override double x_arg_prim0(double t)
		{
			// For example, R = 2, center (1,1) and t = π/2 give x = 1 and y = 3.
			return radius * System.Math.Cos(t) + center.x;
		}
		
		public override double y_arg_prim0(double t)
		{
			return radius * System.Math.Sin(t) + center.y;
		}
		
		public override double x_arg_prim1(double t)
		{
			return - radius * System.Math.Sin(t);
		}
		
		public override double y_arg_prim1(double t)
		{
			return radius * System.Math.Cos(t);
        }

        public override double x_arg_prim2(double t)
		{
			// The second derivative is the point minus the center, negated, so it always points
			// toward the center.
			return - radius * System.Math.Cos(t);
		}
		
		public override double y_arg_prim2(double t)
		{
            return - radius * System.Math.Sin(t);
		}

		public override void Draw()
		{
			System.Double[] P = new System.Double[3];
			System.Double R = radius;

			P[0] = center.x;
			P[1] = center.y;
			// z is fixed at 0, so the circle is always created in that plane.
			P[2] = 0;

			CyteRel.bCAD4.bCAD.setColor(color);
			CyteRel.bCAD4.bCAD.createCircleA(P, R);
		}
	}
}

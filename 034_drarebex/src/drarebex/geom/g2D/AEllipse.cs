/*
 * Parametric ellipse used by the snapping code. The constructor turns the centre, semi-axes and
 * rotation into two axis vectors A and B, so the point at parameter t is centre + A·cos t + B·sin
 * t. The x_/y_arg_prim0, 1 and 2 methods return that point and its first and second derivatives in
 * t. The circle initializers build bounding circles from the larger and the smaller semi-axis.
 */
using System;

namespace drarebex.geom.g2D
{
	public class AEllipse : PCurve
	{
		public AEllipse(PVector Center, double a, double b, double Angle)
		{
			center_x = Center.x;
			center_y = Center.y;
			radius_a = a;
			radius_b = b;
			angle_a = Angle;
			// Example: a=2, b=1 and Angle=0 give A=(2,0) and B=(0,1); at t=π/2 the point is
			// centre+(0,1).
			A_x = Math.Cos(Angle) * radius_a;
			A_y = Math.Sin(Angle) * radius_a;
			B_x = -Math.Sin(Angle) * radius_b;
			B_y = Math.Cos(Angle) * radius_b;
		}

		public AEllipse(PEllipse Ellipse):this(Ellipse.center, Ellipse.radius_a, Ellipse.radius_b, Ellipse.angle)
		{}
		
		double center_x, center_y;
		double radius_a, radius_b, angle_a;
		double A_x, A_y, B_x, B_y;
		
		public override void InitExternalCircle()
		{
			// The circle is built on the first call; later calls return without rebuilding it.
			if(External == null)
			{
				double dr = (radius_a < radius_b) ? radius_b : radius_a;
				External = new PCircle(center_x, center_y, dr);
			}
		}

		public override void InitInternalCircle()
		{
			if(Internal == null)
			{
				double dr = (radius_a > radius_b) ? radius_b : radius_a;
				Internal = new PCircle(center_x, center_y, dr);
			}
		}
		// Функции для решения системы уравнений производных окружности
		public override double x_arg_prim0(double t)
		{
			return A_x * Math.Cos(t) + B_x * Math.Sin(t) + center_x;
		}

		public override double y_arg_prim0(double t)
		{
			return A_y * Math.Cos(t) + B_y * Math.Sin(t) + center_y;
		}

		public override double x_arg_prim1(double t)
		{
			return -A_x * Math.Sin(t) + B_x * Math.Cos(t);
		}

		public override double y_arg_prim1(double t)
		{
			return -A_y * Math.Sin(t) + B_y * Math.Cos(t);
		}

		public override double x_arg_prim2(double t)
		{
			return -(A_x * Math.Cos(t) + B_x * Math.Sin(t));
		}

		public override double y_arg_prim2(double t)
		{
			return -(A_y * Math.Cos(t) + B_y * Math.Sin(t));
		}

		//===============================================================
		// Отрисовка эллипса
		//===============================================================

		public override void Draw()
		{
			double[] pnt = new double[3];
			double a = radius_a;
			double b = radius_b;
			double ang = angle_a;
			pnt[0] = center_x;
			pnt[1] = center_y;
			pnt[2] = 0.0;
			// The host's current colour is set first, then the centre (with z=0), the semi-axes
			// and the rotation are passed to it unchanged.
			CyteRel.bCAD4.bCAD.setColor(color);
			CyteRel.bCAD4.bCAD.createEllipse(pnt, a, b, ang);
		}
	}
}

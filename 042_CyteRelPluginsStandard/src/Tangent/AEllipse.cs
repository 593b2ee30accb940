/*
 * Models a rotated ellipse as the parametric curve P(t) = center + A·cos t + B·sin t, and
 * overrides the curve base class to give its coordinates and their first and second derivatives.
 * The constructor fixes A and B once from the semi-axes and the rotation angle, and every
 * evaluation method reads them. Concentric circles, built on first request, give an outer and an
 * inner bound, and Draw passes the stored center, semi-axes and angle to the bCAD drawing calls.
 */
using System;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Tangent
{
  public class AEllipse : PCurve
  {
    private double center_x;
    private double center_y;
    private double radius_a;
    private double radius_b;
    private double angle_a;

    /// <summary>
    /// A is the first semi-axis vector and B the second, at right angles to it; e.g. a = 3, b = 1,
    /// Angle = 0 gives A = (3, 0) and B = (0, 1), so t = 0 lands at center + (3, 0) and t = π/2 at
    /// center + (0, 1).
    /// </summary>
    private double A_x;
    private double A_y;
    private double B_x;
    private double B_y;


    /// <summary>
    /// Angle is in radians, as Math.Cos and Math.Sin expect.
    /// </summary>
    public AEllipse(PVector Center, double a, double b, double Angle)
    {
      center_x = Center.x;
      center_y = Center.y;
      radius_a = a;
      radius_b = b;

      // Ellipse orientation cooeficients (A(xa,ya), B(xb,yb)) are computed
      angle_a = Angle;
      A_x = Math.Cos(Angle)*radius_a;
      A_y = Math.Sin(Angle)*radius_a;
      B_x =-Math.Sin(Angle)*radius_b;
      B_y = Math.Cos(Angle)*radius_b;
    }

    public AEllipse(PEllipse Ellipse):this(Ellipse.center(), Ellipse.radius_a(), Ellipse.radius_b(), Ellipse.angle())
    {
    }

    public override void InitExternalCircle()
    {
        // The circle is built only on the first call, and later calls keep it; its radius is the
        // larger semi-axis, so the whole ellipse lies inside it.
        if(External == null)
        {
          double max = ((radius_a < radius_b) ? radius_b : radius_a);
          External = new PCircle(center_x, center_y, max);
        }
    }

    public override void InitInternalCircle()
    {
        if(Internal == null)
        {
          double min = ((radius_a > radius_b) ? radius_b : radius_a);
          Internal = new PCircle(center_x, center_y, min);
        }
    }

	// X=X(t), parameterized cordinate where 0<= t <= 2*PI
    public override double x_arg_prim0(double t)
    {
      return A_x*Math.Cos(t)+B_x*Math.Sin(t)+center_x;
    }

    // Y=Y(t),parameterized coordinate where 0<= t <= 2*PI
    public override double y_arg_prim0(double t)
    {
      return A_y*Math.Cos(t)+B_y*Math.Sin(t)+center_y;
    }

    // X=X(t),first derivative of parameterized X-coordinate,where 0<= t <= 2*PI
    public override double x_arg_prim1(double t)
    {
      return -A_x * Math.Sin(t) + B_x * Math.Cos(t);
    }

    // Y=Y(t),first derivative of parameterized Y-coordinate,where 0<= t <= 2*PI
    public override double y_arg_prim1(double t)
    {
      return -A_y * Math.Sin(t) + B_y * Math.Cos(t);
    }

    // X=X(t),second derivative of parameterized X-coordinate,where 0<= t <= 2*PI
    public override double x_arg_prim2(double t)
    {
      // The second derivative is the negated offset from the center, -(P(t) - center).
      return -(A_x * Math.Cos(t) + B_x * Math.Sin(t));
    }

    // Y=Y(t),second derivative of parameterized Y-coordinate,where 0<= t <= 2*PI
    public override double y_arg_prim2(double t)
    {
      return -(A_y * Math.Cos(t) + B_y * Math.Sin(t));
    }

    public override void Draw()
    {
      double[] center = new double[3];
      double a = radius_a;
      double b = radius_b;
      double ang = angle_a;

      center[0] = center_x;
      center[1] = center_y;
      center[2] = 0;

      bCAD.setColor(this.color);
      bCAD.createEllipse(center,a,b,ang);
    }
  }

}

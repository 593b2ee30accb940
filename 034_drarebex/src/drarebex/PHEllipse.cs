/*
 * A parametric curve at constant distance h from a rotated ellipse, with coordinates and first and
 * second derivatives in t over [0, 2π]. Each point is the ellipse point plus h along the unit
 * normal, whose length comes from length2_norm; the derivative methods differentiate that sum term
 * by term. ParamIntersectionWithAxisOA finds where a ray from the centre meets the curve by a
 * coarse scan and bisection.
 */
using System;

namespace drarebex
{
 namespace geom
 {
  namespace g2D
  {
   public class PHEllipse : PCurve
   {
    double center_x, center_y;
    double radius_a, radius_b;
    double angle_a;
    double A_x; //!= radius_a*cos(angle_a);
    double A_y; //!= radius_a*sin(angle_a);
    double B_x; //!= -radius_b*sin(angle_a);
    double B_y; //!= radius_b*cos(angle_a);
    double h;

    double A;
    double B;

    internal PHEllipse(double c_x, double c_y,
                       double a, double b, double angle, double h)
    {
     b_interval = 0;
     e_interval = 2*Math.PI;
     closed = true;
     this.h = h;
     center_x = c_x;
     center_y = c_y;
     radius_a = a;
     radius_b = b;
     // A + B·cos 2t equals a²·sin²t + b²·cos²t, the squared tangent length, so the rotation drops
     // out. For a = 3, b = 2: A = 6.5, B = −2.5, giving 4 at t = 0 and 9 at t = π/2.
     A = (radius_a*radius_a + radius_b*radius_b)/2;
     B = (radius_b*radius_b - radius_a*radius_a)/2;
     angle_a = angle;
     A_x = Math.Cos(angle_a)*radius_a;
     A_y = Math.Sin(angle_a)*radius_a;
     B_x = -Math.Sin(angle_a)*radius_b;
     B_y = Math.Cos(angle_a)*radius_b;
    }

    internal PHEllipse(PVector center,
                       double a, double b,
                       double angle, double h) :
     this(center.x, center.y, a, b, angle, h)
    {
    }

    internal PHEllipse(PEllipse ellps, double h) :
     this(ellps.center, ellps.radius_a, ellps.radius_b, ellps.angle, h)
    {
    }

    /// <summary>
    /// инициализация внешнего эквидистантного круга
    /// </summary>
    public override void InitExternalCircle()
    {
     // Built only once: a concentric circle whose radius is the larger semi-axis plus h.
     if (External == null)
     {
      //!угол поворота и центр не меняются
      double rd = radius_a < radius_b ? radius_b : radius_a;
      External = new PCircle(center_x, center_y, rd + h);
     }
    }

    /// <summary>
    /// инициализация внутреннего эквидистантного круга
    /// </summary>
    public override void InitInternalCircle()
    {
     if (Internal == null)
     {
      double rd = radius_a > radius_b ? radius_b : radius_a;
      Internal = new PCircle(center_x, center_y, rd + h);
     }
    }

    private double length2_norm(double t)
    {
     return A + B*Math.Cos(2*t);
    }

    private double length_norm(double t)
    {
     return Math.Sqrt(length2_norm(t));
    }

    private double length_norm_prim1(double t)
    {
     // Derivative of sqrt(A + B·cos 2t) by the chain rule.
     return -B*Math.Sin(2*t)/length_norm(t);
    }

    private double length_norm_prim2(double t)
    {
     double r = length_norm(t);
     double r3 = r*r*r;
     return -(B*B*Math.Sin(2*t)*Math.Sin(2*t) + 2*B*Math.Cos(2*t)*r*r)/r3;
    }

    /// <summary>
    /// координаты точки
    /// </summary>
    public override double x_arg_prim0(double t)
    {
     // Moves the ellipse point by h times the unit normal (y′, −x′)/|P′|. With a = 3, b = 2, no
     // rotation, h = 1 and t = 0, the point (3, 0) becomes x = 3 + 2·1/2 = 4, so positive h points
     // outward.
     double c = Math.Cos(t);
     double s = Math.Sin(t);
     double P_x = A_x*c + B_x*s + center_x;
     double ds = -A_y*s + B_y*c;
     double r = length_norm(t);
     return P_x + ds*h/r;
    }

    public override double y_arg_prim0(double t)
    {
     double c = Math.Cos(t);
     double s = Math.Sin(t);
     double P_y = A_y*c + B_y*s + center_y;
     double ds = A_x*s - B_x*c;
     double r = length_norm(t);
     return P_y + ds*h/r;
    }

    /// <summary>
    /// производная арг 1 - для вторичных векторов
    /// </summary>
    public override double x_arg_prim1(double t)
    {
     double c = Math.Cos(t);
     double s = Math.Sin(t);
     // The normal's x part ds/r is differentiated by the quotient rule: (dds·r − ds·r′)/r².
     double d = -A_x*s + B_x*c;
     double ds = -A_y*s + B_y*c;
     double dds = -A_y*c - B_y*s;
     double r2 = length2_norm(t);
     double r = Math.Sqrt(r2);
     double rd = length_norm_prim1(t);
     return d + h*(dds*r - ds*rd)/r2;
    }

    public override double y_arg_prim1(double t)
    {
     double c = Math.Cos(t);
     double s = Math.Sin(t);
     double ds = -A_y*s + B_y*c;
     double d = A_x*s - B_x*c;
     double dds = A_x*c + B_x*s;
     double r2 = length2_norm(t);
     double r = Math.Sqrt(r2);
     double rd = length_norm_prim1(t);
     return ds + h*(dds*r - d*rd)/r2;
    }

    /// <summary>
    /// производная арг 2 - для вторичных векторов
    /// </summary>
    public override double x_arg_prim2(double t)
    {
     double c = Math.Cos(t);
     double s = Math.Sin(t);
     double dd = -A_x*c - B_x*s;
     double ds = -A_y*s + B_y*c;
     double dds = -A_y*c - B_y*s;
     double dddx = A_y*s - B_y*c;
     double r2 = length2_norm(t);
     double r = Math.Sqrt(r2);
     double r3 = r2*r;
     double r1 = length_norm_prim1(t);
     double r12 = r1*r1;
     double r2t = length_norm_prim2(t);
     // Second derivative of f/r written out: f″/r − f·r″/r² − 2f′r′/r² + 2f·r′²/r³.
     return dd + h*(dddx/r - ds*r2t/r2 - 2*dds*r1/r2 + 2*ds*r12/r3);
    }

    public override double y_arg_prim2(double t)
    {
     double c = Math.Cos(t);
     double s = Math.Sin(t);
     double dds = -A_y*c - B_y*s;
     double d = A_x*s - B_x*c;
     double dddx = A_x*c + B_x*s;
     double ddl = -A_x*s + B_x*c;
     double r2 = length2_norm(t);
     double r = Math.Sqrt(r2);
     double r3 = r2*r;
     double r1 = length_norm_prim1(t);
     double r12 = r1*r1;
     double r2t = length_norm_prim2(t);
     return dds + h*(ddl/r - d*r2t/r2 - 2*dddx*r1/r2 + 2*d*r12/r3);
    }

    /// <summary>
    /// пересечение с осью OA
    /// </summary>
    public override double ParamIntersectionWithAxisOA(PVector pntA)
    {
     //!1. параметрическая кривая окружность радиуса радиус_а + радиус_б + h
     //!2. идем по ней против чс с шагом pi/3 и запоминаем промежуток
     //!3. дихотомия, пока разница не становится меньше 10^-7
     //!4. в результате вычисляем t и выводим соответствующую точку
     double d_x = pntA.x - center_x;
     double d_y = pntA.y - center_y;
     double norm_d = Math.Sqrt(d_x*d_x + d_y*d_y);
     // A point at the centre gives no direction, so -1 is returned; the search below only yields t
     // ≥ 0.
     if (norm_d < 0.0001)
     {
      //!центры не должны совпадать
      return -1;
     }
     // The segment is a + b + h long, longer than the External radius max(a, b) + h whenever the
     // smaller semi-axis is positive.
     double val = radius_a + radius_b + h;
     d_x = d_x*val/norm_d + center_x;
     d_y = d_y*val/norm_d + center_y;
     PLine line = new PLine(center_x, center_y, d_x, d_y);

     double t1 = 0;
     double dt = Math.PI/3;
     double t2 = dt;
     // Steps of π/3 until IntersectionWithSegment reports a crossing; the scan stops once t2 would
     // pass 10, after testing [8π/3, 3π].
     while (IntersectionWithSegment(line, t1, t2) == false)
     {
      t1 += dt;
      t2 += dt;
      if (t2 > 10)
      {
       break;
      }
     }
     // Bisection keeps the half where a crossing is reported, until the interval is under 1e-7
     // wide.
     double t = (t1 + t2)/2;
     do
     {
      if (IntersectionWithSegment(line, t1, t))
      {
       t2 = t;
      }
      else
      {
       t1 = t;
      }
      t = (t1 + t2)/2;
     } while (Math.Abs(t2 - t1) > 0.0000001);
     return t;
    }

    public override bool IntersectionWithAxisOA(PVector pntA, PVector pntRes)
    {
     double t = ParamIntersectionWithAxisOA(pntA);
     if (t == -1)
     {
      return false;
     }
     pntRes.ReInit(x_arg_prim0(t), y_arg_prim0(t));
     return true;
    }
   }
  }
 }
}

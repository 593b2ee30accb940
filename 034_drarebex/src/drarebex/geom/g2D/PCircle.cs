using System;
using CyteRel.bCAD4;

namespace drarebex.geom.g2D
{

                         /////////////////////////////////////////////////////////
                         //                        Circle                       //
                         /////////////////////////////////////////////////////////

  public class PCircle : PObject
  {
    /// <summary>
    /// The circle is stored by value; center() builds a new vector each time, so changes to it do
    /// not affect the circle.
    /// </summary>
    private double center_x_Renamed_Field;
    private double center_y_Renamed_Field;
    private double radius_Renamed_Field;

    // Constructor for Primitive of Circle
    public PCircle(double x, double y, double R) : base(bCAD.gcCIRCLE)
    {
      center_x_Renamed_Field = x;
      center_y_Renamed_Field = y;
      radius_Renamed_Field = R;
    }

    // Constructor for Primitive of Circle
    internal PCircle(PVector C, double R) : this(C.x,C.y,R)
    {
    }

    // Constructor for Primitive of Circle,C - center of circle
    internal PCircle(PVector C, PVector pnt) : base(bCAD.gcCIRCLE)
    {
      center_x_Renamed_Field = C.x;
      center_y_Renamed_Field = C.y;
      radius_Renamed_Field = Math.Sqrt((C.x - pnt.x)*(C.x - pnt.x) + (C.y - pnt.y)*(C.y - pnt.y));
    }

    // Initialization circle
    public virtual void ReInit(double x, double y, double R)
    {
      center_x_Renamed_Field = x;
      center_y_Renamed_Field = y;
      radius_Renamed_Field = R;
    }

    // Radius arg
    public virtual double radius()
    {
      return radius_Renamed_Field;
    }

    // X-coordinate of circle center
    public virtual double center_x()
    {
      return center_x_Renamed_Field;
    }

    // Y-coordinate of circle center
    public virtual double center_y()
    {
      return center_y_Renamed_Field;
    }

    // Circle center
    public virtual PVector center()
    {
      return new PVector(center_x_Renamed_Field,center_y_Renamed_Field);
    }

    // Two points on circle perpendicular to the pointA
    public virtual int Perpendicular(PVector pntA, PVector[] Res)
    {
      double D_x = pntA.x - center_x_Renamed_Field;
      double D_y = pntA.y - center_y_Renamed_Field;

      double D = Math.Sqrt(D_x * D_x + D_y * D_y);
      if (D < PGeoSnap.ZERO_COMPUTER)
      {
        return 0;
      }
      D_x = D_x * radius_Renamed_Field / D;
      D_y = D_y * radius_Renamed_Field / D;
      Res[0].ReInit(center_x_Renamed_Field + D_x,center_y_Renamed_Field + D_y);
      Res[1].ReInit(center_x_Renamed_Field - D_x,center_y_Renamed_Field - D_y);

      return 2;
    }

    // Solving of circle equation with function
    public virtual bool IntersectionWithAxisOA(PVector pntA, PVector Res)
    {
      double D_x = pntA.x - center_x_Renamed_Field;
      double D_y = pntA.y - center_y_Renamed_Field;

      double D = Math.Sqrt(D_x*D_x + D_y*D_y);
      if (D < ZERO_COMPUTER)
      {
        return false;
      }
      Res.ReInit(center_x_Renamed_Field + D_x * radius_Renamed_Field / D,center_y_Renamed_Field + D_y * radius_Renamed_Field / D);

      return true;
    }

    // Perpendicular circle pivot
    public virtual bool Perpendicular(PVector pntA, PVector LocRes)
    {
      PVector[] pntRes = new PVector[2];
      pntRes[0] = new PVector(0,0);
      pntRes[1] = new PVector(0,0);
      if (Perpendicular(pntA,pntRes) == 2)
      {
        if (Util.Distance(LocRes,pntRes[0]) <  Util.Distance(LocRes,pntRes[1]) )
        {
          LocRes.ReInit(pntRes[0]);
        }
        else
        {
          LocRes.ReInit(pntRes[1]);
        }
      }
      else
      {
        return false;
      }

      return true;
    }

    // Distance from point to arc
    public virtual double Distance(PVector pntA)
    {
      double Dx = pntA.x - center_x_Renamed_Field;
      double Dy = pntA.y - center_y_Renamed_Field;
      double d = Math.Sqrt(Dx*Dx + Dy*Dy);

      return d - radius_Renamed_Field;
    }

    // External tangent line
    public static int ExternalTangentLine(PCircle c1, PCircle c2, PLine[] lnRes)
    {
      // First circle parameters
      double x1 = c1.center_x();
      double y1 = c1.center_y();
      double r1 = c1.radius();

      // Second circle parameters
      double x2 = c2.center_x();
      double y2 = c2.center_y();
      double r2 = c2.radius();

      // The distance between centers
      double dist = Math.Sqrt(((x1-x2)*(x1-x2)+(y1-y2)*(y1-y2)));
      if (dist == 0)
      {
		return 0;
	  }

      // Compute trigonometric coefficients
      PVector a = new PVector((x2-x1)/dist, (y2-y1)/dist);
      PVector b = new PVector(-a.y,a.x);

      // No common tangent exists when |r1 - r2| > dist, that is when one circle lies inside the other.
      double c = (r1-r2)/dist;
      if (c * c > 1) return 0;
      double d = Math.Sqrt(1 - c*c);

      // The line parameters for first computing case
      // The normal to first external tangent lines
      PVector n1 = new PVector(0,0);
      n1.Add(a);
      n1.MultL(c);

      PVector n2 = new PVector(b.x,b.y);
      n2.MultL(d);

      // Unit normal n = c*a ± d*b, shared by both circles at the tangent points, since the tangent
      // line is perpendicular to it.
      n1.Add(n2);

      // The external tangent points for first case
      n2.ReInit(n1.x,n1.y);

      n1.MultL(r1);
      n2.MultL(r2);

      PVector c1_ = new PVector(x1+n1.x,y1+n1.y);
      PVector c2_ = new PVector(x2+n2.x,y2+n2.y);

      // Initialization one of ontangent line
	  lnRes[0].ReInit(c1_,c2_);

      // The normal to second external tangent lines
      n1.ReInit(0,0);
      n1.Add(a);
      n1.MultL(c);
  
      n2.ReInit(0,0);
      n2.Add(b);
      n2.MultL(-d);

      n1.Add(n2);

      // The external tangent points for second case
	  n2.ReInit(0,0);
      n2.Add(n1);
      
      n1.MultL(r1);
      n2.MultL(r2);

      c1_.ReInit(x1+n1.x,y1+n1.y);
      c2_.ReInit(x2+n2.x,y2+n2.y);

      // Initialization one of ontangent line
      lnRes[1].ReInit(c1_,c2_);

      // The numer of solution
      return 2;
    }

	public virtual void Draw()
	{
		double[] center = new double[3];
		double r = radius_Renamed_Field;

		center[0] = center_x_Renamed_Field;
		center[1] = center_y_Renamed_Field;
		center[2] = 0;
	
		bCAD.setColor(this.color);
		bCAD.createCircleA(center,r);
	}
  }

}

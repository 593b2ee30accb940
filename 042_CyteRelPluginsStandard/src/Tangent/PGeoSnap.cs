using System;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Tangent
{
				/////////////////////////////////////////////////////////////////
				//					PGeoSnap										
				/////////////////////////////////////////////////////////////////
  // Find the minimal distance from the given point
  public class PGeoSnap
  {
    /// <summary>
    /// ZERO_COMPUTER is the near-zero test for determinants and distances; EPSILON is a looser
    /// tolerance.
    /// </summary>
    public static double ZERO_COMPUTER = 0.000000000000001;
    public static double EPSILON = 0.000000000001;

    internal PGeoSnap()
    {
    }  

    /// <summary>
    /// Clamps to the segment: when the foot of the perpendicular falls outside, the nearer end
    /// point and its distance are returned instead.
    /// </summary>
    public static double Distance(PVector pntA, PLine line, PVector pntNearest)
    {
      // Variables of object catching
      DoubleMy distance = new DoubleMy(0);
      double distance_double = 0;

      int point_position = line.Distance(pntA,distance, pntNearest);

      if (point_position == 2)
      {
        return(distance.Value());
      }
      else if(point_position == 1)
      {
        pntNearest.ReInit(line.start());
        distance_double = line.start().Distance(pntA);
        return(distance_double);
      }
      else if(point_position == 3)
      {
        pntNearest.ReInit(line.end());
        distance_double = line.end().Distance(pntA);
        return(distance_double);
      }

	  // Reached only for code 0, when the foot is not found on the line; pntNearest then holds the
	  // computed foot and the return value is 0.
	  return distance_double;
    }

    // Caatching of arc edge (pivot)
    public static double Distance(PVector pntA, PEllipse ellipse, PVector pntNearest)
    {
      return ellipse.Distance(pntA,pntNearest);
    }
    
    // Caatching of arc edge (pivot)
    public static double Distance(PVector pntA, PHEllipse hellipse, PVector pntNearest)
    {
      return hellipse.MinDistance(pntA,pntNearest);
    }

    // Edge perpendicular
    public static bool Perpendicular(PVector pntA, PLine line, PVector LocRes)
    {
      DoubleMy distance = new DoubleMy(0);

      int point_position = line.Distance(pntA,distance,LocRes);

      if (point_position == 2)
      {
        return true;
      }
      
      return false;
    }

    // Edge perpendicular
    public static bool Perpendicular(PVector pntA, PCircle Circle, PVector LocRes)
    {
      return Circle.Perpendicular(pntA, LocRes);
    }

    // Edge perpendicular
    public static bool Perpendicular(PVector pntA, PEllipse Ellipse, PVector LocRes)
    {
      return Ellipse.Perpendicular(pntA, LocRes);
    }

    // Edge perpendicular
    public static bool Perpendicular(PVector pntA, PHEllipse HEllipse, PVector LocRes)
    {
      return HEllipse.Perpendicular(pntA, LocRes);
    }

    // Edge perpendicular to circle from arbitrary point
    public static bool Perpendicular(PCircle Circle1, PCircle Circle2, PVector pntLocRes1, PVector pntLocRes2)
    {
      PVector pntA = Circle1.center();
      PVector pntB = Circle2.center();

      if (!Circle2.Perpendicular(pntA,pntLocRes2))
      {
        return false;
      }
      if (!Circle1.Perpendicular(pntB,pntLocRes1))
      {
        return false;
      }
      return true;
    }

    // Edge perpendicular
    public static bool Perpendicular(PCircle Circle, PEllipse Ellipse, PVector pntLocResC, PVector pntLocResE)
    {
      PVector pntA = Circle.center();

      if (!Ellipse.Perpendicular(pntA,pntLocResE))
      {
        return false;
      }
      // The circle point is the foot from the ellipse point found first; the order matters because
      // the second call depends on pntLocResE.
      if (!Circle.Perpendicular(pntLocResE,pntLocResC))
      {
        return false;
      }
      return true;
    }

    // Edge perpendicular
    public static bool Perpendicular(PCircle Circle, PHEllipse HEllipse, PVector pntLocResC, PVector pntLocResH)
    {
      PVector pntA = Circle.center();

      if (!HEllipse.Perpendicular(pntA,pntLocResH))
      {
        return false;
      }
      if (!Circle.Perpendicular(pntLocResH,pntLocResC))
      {
        return false;
      }
      return true;
    }
    
    // Edge perpendicular
    public static bool Perpendicular(PEllipse Ellipse1, PEllipse Ellipse2, PVector pntLocRes1, PVector pntLocRes2)
    {
      AEllipse ellipse1 = new AEllipse(Ellipse1);
      AEllipse ellipse2 = new AEllipse(Ellipse2);

      return ellipse1.Perpendicular(ellipse2, pntLocRes1, pntLocRes2);
    }

    // Edge perpendicular
    public static bool Perpendicular(PEllipse Ellipse, PHEllipse HElps, PVector pntLocResE, PVector pntLocResH)
    {
      AEllipse ellipse = new AEllipse(Ellipse);

      return ellipse.Perpendicular(HElps, pntLocResE, pntLocResH);
    }

    // Edge perpendicular
    public static bool Perpendicular(PHEllipse Helps1, PHEllipse Helps2, PVector pntLocRes1, PVector pntLocRes2)
    {
      return Helps1.Perpendicular(Helps2, pntLocRes1, pntLocRes2);
    }

    // Intersection of two segments
    public static int Intersection(PVector B1, PVector E1, PVector B2, PVector E2, PVector res)
    {
      double t3, t4;
      double c;

      c = (E1.x - B1.x) * (B2.y - E2.y) - (E1.y - B1.y) * (B2.x - E2.x);
      if (Math.Abs(c) < ZERO_COMPUTER)
      {
        return 0;
      }

      // t3 is the parameter along B1->E1 and t4 the parameter along B2->E2, each solved by
      // Cramer's rule with c as the determinant.
      t3 = ((B2.x - B1.x) * (B2.y - E2.y) - (B2.x - E2.x) * (B2.y - B1.y)) / c;
      t4 = ((E1.x - B1.x) * (B2.y - B1.y) - (B2.x - B1.x) * (E1.y - B1.y)) / c;

      res.x = B1.x + t3 * (E1.x - B1.x);
      res.y = B1.y + t3 * (E1.y - B1.y);

      if (t3 >= 0 && t3 <= 1 && t4 >=0 && t4 <= 1) 
	  {
      	return 2;    
      }
      else
      {
      	return 1;
      }
    }

    // Intersection of two straight lines
    public static bool Intersection(PLine Line1,PLine Line2, PVector Res)
    {
			// Unlike PLine.Intersection, this accepts only a crossing inside both segments, but
			// Res may still be overwritten when false is returned.
			if (Intersection(Line1.start(),Line1.end(),Line2.start(),Line2.end(),Res) == 2)
			{
				return true;
			}
			return false;
    }

    // Intersection of line with circle
    public static bool Intersection(PLine Line, PCircle Circle, PVector LocRes)
    {
      PEllipse Ellipse = new PEllipse(Circle);
      return Ellipse.Intersection(Line, LocRes);
    }
    
    // Intersection of line with ellipse
    public static bool Intersection(PLine Line, PEllipse Ellipse, PVector LocRes)
    {
      return Ellipse.Intersection(Line, LocRes);
    }
    
    // Intersection of line with hub
    public static bool Intersection(PLine Line, PHEllipse HEllipse, PVector LocRes)
    {
      ALine line = new ALine(Line);
      return HEllipse.Intersection(line,LocRes);
    }

    // Intersection of two circles
    public static bool Intersection(PCircle Circle1, PCircle Circle2, PVector LocRes)
    {
      PEllipse ellipse1 = new PEllipse(Circle1);
      PEllipse ellipse2 = new PEllipse(Circle2);

      return ellipse1.Intersection(ellipse2,LocRes) ;
    }

    // Intersection circle with ellipse
    public static bool Intersection(PCircle Circle, PEllipse Ellipse, PVector LocRes)
    {
      PEllipse ellipse = new PEllipse(Circle);

      return Ellipse.Intersection(ellipse,LocRes);
    }

    // Intersection circle with hub
    public static bool Intersection(PCircle Circle, PHEllipse HEllipse, PVector LocRes)
    {
      ACircle circle = new ACircle(Circle);

      return HEllipse.Intersection(circle,LocRes);
    }

    // Intersection of two ellipses
    public static bool Intersection(PEllipse Ellipse1, PEllipse Ellipse2, PVector LocRes)
    {
      return Ellipse1.Intersection(Ellipse2,LocRes);
    }
    
    // Intersection of ellipse with hub
    public static bool Intersection(PEllipse Ellipse, PHEllipse HEllipse, PVector LocRes)
    {
      AEllipse ellipse = new AEllipse(Ellipse);
      return ellipse.Intersection(HEllipse, LocRes);
    }

    // Intersection of two hubs
    public static bool Intersection(PHEllipse Hellipse1, PHEllipse Hellipse2, PVector  LocRes)
    {
      return Hellipse1.Intersection(Hellipse2,LocRes); 
    }

    // Find two parallel radius from given point to given radius
    public static bool TangentLineR(double Radius, PVector C_P, PVector pntRes1, PVector pntRes2)
    {
      double d = C_P.Length();

      if (d <= Radius)
      {
	return false;
      }

      // x is the distance from the center to the chord of contact, r^2/d; for r = 3 and d = 5, x =
      // 1.8 and h = 2.4.
      double x = Radius*Radius / d;

      PVector pntB = new PVector(0,0);
      pntB.x = C_P.x / d * x;
      pntB.y = C_P.y / d * x;

      double h = Math.Sqrt(Radius * Radius - x * x);

      PVector pntC = new PVector(0,0);
      PVector pntD = new PVector(0,0);
      pntC.x = -C_P.y / d * h;
      pntC.y = C_P.x / d * h;
      pntD.x =  C_P.y / d * h;
      pntD.y = -C_P.x / d * h;

      pntRes1.ReInit(pntB.x + pntC.x,pntB.y + pntC.y);
      pntRes2.ReInit(pntB.x + pntD.x,pntB.y + pntD.y);

      return true;
    }

    // Find radius from given point to given circle
    public static bool TangentLine(PVector pntA, PCircle Circle, PVector pntLocRes)
    {
      PVector Center_Point = new PVector((pntA.x - Circle.center().x),(pntA.y - Circle.center().y));
      double radius = Circle.radius();

      PVector pntLocRes1 = new PVector(0,0);
      PVector pntLocRes2 = new PVector(0,0);
      if (!TangentLineR(radius, Center_Point, pntLocRes1, pntLocRes2))
      {
        return false;
      }

      // The tangent points are moved from center-relative to absolute coordinates before they are
      // compared with the hint.
      pntLocRes1.ReInitShift(Circle.center());
      pntLocRes2.ReInitShift(Circle.center());
      double distance1 = pntLocRes.Distance(pntLocRes1);
      double distance2 = pntLocRes.Distance(pntLocRes2);
      if (distance1 < distance2)
      {
        pntLocRes.ReInit(pntLocRes1);
      }
      else
      {
        pntLocRes.ReInit(pntLocRes2);
      }

      return true;
    }

    // Find tangent line from given point to given ellipse
    public static bool TangentLine(PVector pntA, PEllipse Ellipse, PVector pntLocRes)
    {
      return Ellipse.TangentLine(pntA, pntLocRes);
    }

    // Find tangent line from given point to given hub
    public static bool TangentLine(PVector pntA, PHEllipse HEllipse, PVector pntLocRes)
    {
      return HEllipse.TangentLine(pntA, pntLocRes);
    }

    // Find tangent line to circle to tangent to circle  to given circle
    public static bool TangentLine(PCircle Circle1, PCircle Circle2, PVector pntLocRes1, PVector pntLocRes2)
    {
      ACircle circle1 = new ACircle(Circle1);
      ACircle circle2 = new ACircle(Circle2);

      return circle1.TangentLine(circle2, pntLocRes1, pntLocRes2);
    }

    // Find tangent line to circle to tangent to ellipse to given circle
    public static bool TangentLine(PCircle Circle, PEllipse Ellipse, PVector pntLocResC, PVector pntLocResE)
    {
      ACircle circle = new ACircle(Circle);
      AEllipse ellipse = new AEllipse(Ellipse);
      return circle.TangentLine(ellipse, pntLocResC, pntLocResE);
    }

    // Find tangent line to circle to tangent to hub to given circle
    public static bool TangentLine(PCircle Circle, PHEllipse HEllipse, PVector pntLocResC, PVector pntLocResH)
    {
      ACircle circle = new ACircle(Circle);

      return circle.TangentLine(HEllipse, pntLocResC, pntLocResH);
    }

    // Find tangent line to ellipse0 to tangent to ellipse2 from given point
    public static bool TangentLine(PEllipse Ellipse1, PEllipse Ellipse2, PVector pntLocRes1, PVector pntLocRes2)
    {
      AEllipse ellipse1 = new AEllipse(Ellipse1);
      AEllipse ellipse2 = new AEllipse(Ellipse2);

      return ellipse1.TangentLine(ellipse2, pntLocRes1, pntLocRes2);
    }

    // Find tangent line to ellipse0 to tangent to hub2 from given point
    public static bool TangentLine(PEllipse Ellipse, PHEllipse HElps, PVector pntLocResE, PVector pntLocResH)
    {
      AEllipse ellipse = new AEllipse(Ellipse);

      return ellipse.TangentLine(HElps, pntLocResE, pntLocResH);
    }

    // Find tangent line to hub1 to tangent to hub2 from given point
    public static bool TangentLine(PHEllipse Helps1, PHEllipse Helps2, PVector pntLocRes1, PVector pntLocRes2)
    {
      return Helps1.TangentLine(Helps2, pntLocRes1, pntLocRes2);
    }

    // Find circle tangent to 3 circles
    public static bool TangentCircle(PCircle Circle1, PCircle Circle2, PCircle Circle3, PCircle crlLocRes)
    {
      CTang3C circle = new CTang3C(Circle1, Circle2, Circle3);
      return circle.TCircle(crlLocRes);
    }

    // Find tangent circle from given point to tangent to 2 ellipses
    public static int TangentCircle(PEllipse Ellipse1, PEllipse Ellipse2, double R, PVector[] pntCenterRes, PVector[] pntElps1, PVector[] pntElps2)
    {
		return 0;
    }

    // Find tangent circle from given point to tangent to 2 ellipses
    public static bool TangentCircle(PEllipse Ellipse1, PEllipse Ellipse2, double R, PVector CenterLocRes, PVector pntElps1, PVector pntElps2)
    { 
      return true;
    }

    // Find tangent circle from given point to tangent to 2 figures
    public static bool JunctionLineCircleR(PLine Line, PCircle Circle, double R, PVector pntCenterLocRes, PVector pntLineRes, PVector pntCircleRes)
    {
      // Variables of find junction line to circle all toll(4)
      PVector [] pntCenterRes = new PVector[4];
      PVector  [] pntLineRes1 = new PVector[4];
      PVector  [] pntCircleRes1 = new PVector[4];
      int i;
      for (i = 0; i < 4; i++)
      {
            pntCenterRes[i] = new PVector(0,0);
            pntLineRes1[i] = new PVector(0,0);
            pntCircleRes1[i] = new PVector(0,0);
      }

      // The numer of solution
      int n = PGeometry.JunctionLineCircleR(Line,Circle,R,pntCenterRes,pntLineRes1,pntCircleRes1);
      if (n == 0)
      {
        return false;
      }

      double d_ = 0;
      double d = Util.Distance(pntCenterLocRes,pntCenterRes[0]);
      int index = 0;
      // Only the first n entries are valid solutions; the rest are still the zero placeholders.
      for (int j = 1; j < n; j++)
      {
        d_ = Util.Distance(pntCenterLocRes,pntCenterRes[j]);
        if (d > d_)
        {
          d = d_;
          index = j;
        }
      }

      pntCenterLocRes.ReInit(pntCenterRes[index].x,pntCenterRes[index].y);
      pntLineRes.ReInit(pntLineRes1[index].x,pntLineRes1[index].y);
      pntCircleRes.ReInit(pntCircleRes1[index].x,pntCircleRes1[index].y);

      return true;
    }

    // Find junction from given point to  with tangent to 2 ellipses
    public static int JunctionLineEllipseR(PLine Line, PEllipse Ellipse, double R, PVector[] pntCenterRes, PVector[] pntLineRes, PVector[] pntEllipseRes)
    {
      return 0;
    }

    // Find junction from given point to  with tangent to 2 ellipses
    public static bool JunctionLineEllipseR(PLine Line, PEllipse Ellipse, double R, PVector pntCenterLocRes, PVector pntLineRes, PVector pntEllipseRes)
    {
      return true;
    }
  }
}

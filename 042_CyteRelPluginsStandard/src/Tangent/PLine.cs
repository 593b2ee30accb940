/*
 * Represents a segment between two points, together with the normalized equation A·x + B·y + C = 0
 * of the straight line through them. (A, B) is the unit normal, which is the direction from start
 * to end turned a quarter turn counter-clockwise, and C puts the start point on the line. Every
 * constructor and ReInit overload recomputes all three coefficients from the new endpoints, so
 * they stay in step with the endpoints. The distance, normal, tangent, intersection and
 * construction methods read these coefficients, while IsPointOn and the result-point Distance also
 * use the endpoints to tell where along the segment a point falls.
 */
using System;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Tangent
{
                ///////////////////////////////////////////////////////////////////
                //                            PLine                              //
                ///////////////////////////////////////////////////////////////////

  public class PLine : PObject
  {
    private PVector start_Renamed_Field;
	private PVector end_Renamed_Field;
    private double A;
    private double B;
    private double C;

    /// <summary>
    /// The endpoints are copied into new vectors, so later changes to P1 or P2 do not move this
    /// line. The start and end must differ, because the direction is divided by its length and a
    /// zero length leaves A, B and C not finite.
    /// </summary>
    internal PLine(PVector P1, PVector P2) : base(bCAD.gcLINE)
    {
      start_Renamed_Field = new PVector(P1.xarg(), P1.yarg());
      end_Renamed_Field = new PVector(P2.xarg(), P2.yarg());

      PVector vect = new PVector();
      end_Renamed_Field.Subtract(start_Renamed_Field,vect);

      double distance = vect.Length();

      vect.MultL(1.0/distance);

      A = -vect.yarg();
      B = vect.xarg();
      C = -(start_Renamed_Field.xarg()*A + start_Renamed_Field.yarg()*B);
    }

    internal PLine(double x1, double y1, double x2, double y2) : base(bCAD.gcLINE)
    {
      start_Renamed_Field = new PVector(x1,y1);
      end_Renamed_Field = new PVector(x2,y2);

      PVector vect = new PVector();
      end_Renamed_Field.Subtract(start_Renamed_Field,vect);

      double distance = vect.Length();
      vect.MultL(1.0/distance);
      A = -vect.yarg();
      B = vect.xarg();
      C = -(start_Renamed_Field.xarg()*A + start_Renamed_Field.yarg()*B);
    }

    // General point of the straight line when parameter changing from zero
    // to one.
    public virtual PVector start()
    {
      return start_Renamed_Field;
    }

    public virtual PVector end()
    {
      return end_Renamed_Field;
    }

    // Function of distance to the straight line
    public virtual double Funct(double X, double Y)
    {
		 // This is a signed distance because (A, B) has unit length: it is positive to the left of
		 // the direction from start to end and negative to the right. E.g. start (0,0) and end
		 // (2,0) give A = 0, B = 1, C = 0, so Funct(5, 3) = 3 and Funct(5, -3) = -3.
		 return(A*X+B*Y+C);
    }

    // Minimal distance from the given point to the straight line
    public virtual double Distance(PVector pnt)
    {
		 // This measures the distance to the infinite line, not to the segment, so a point beyond
		 // the end still gets only its perpendicular offset.
		 return Math.Abs(A*pnt.x+B*pnt.y + C);
    }

    public virtual double Distance(double x, double y)
    {
		 return Math.Abs(A*x+B*y + C);
    }

    // Normal vector to the straight line
    public virtual void Normal(PVector normal)
    {
      // (A, B) has unit length and points to the left of the direction from start to end.
      normal.ReInit(A,B);
    }

    // X-component of normal vector to the straight line
    public virtual double normal_x()
    {
      return A;
    }

    // Y-component of normal vector to the straight line
    public virtual double normal_y()
    {
      return B;
    }

    // X-component of vector tangent to the straight line
    public virtual double tangent_x()
    {
      return B;
    }

    // Y-component of vector tangent to the straight line
    public virtual double tangent_y()
    {
      return -A;
    }

    // Directing vector to the straight line
    public virtual void Tangent(PVector tangent)
    {
      tangent.ReInit(B,-A);
    }

    public virtual void ReInit(double x1, double y1, double x2, double y2)
    {
      start_Renamed_Field.ReInit(x1,y1);
      end_Renamed_Field.ReInit(x2,y2);

      PVector vect = new PVector();
      end_Renamed_Field.Subtract(start_Renamed_Field,vect);

      double distance = vect.Length();
      vect.MultL(1.0/distance);
      A = -vect.yarg();
      B = vect.xarg();
      C = -(start_Renamed_Field.xarg()*A + start_Renamed_Field.yarg()*B);
    }

    public virtual void ReInit(PLine Line)
    {
      start_Renamed_Field.ReInit(Line.start());
      end_Renamed_Field.ReInit(Line.end());

      PVector vect = new PVector();
      end_Renamed_Field.Subtract(start_Renamed_Field,vect);

      double distance = vect.Length();
      vect.MultL(1.0/distance);
      A = -vect.yarg();
      B = vect.xarg();
      C = -(start_Renamed_Field.xarg()*A + start_Renamed_Field.yarg()*B);
    }

    public virtual void ReInit(PVector P1, PVector P2)
    {
      start_Renamed_Field.ReInit(P1.x,P1.y);
      end_Renamed_Field.ReInit(P2.x,P2.y);

      PVector vect = new PVector();
      end_Renamed_Field.Subtract(start_Renamed_Field, vect);

      double distance = vect.Length();
      vect.MultL(1.0 / distance);
      A = -vect.yarg();
      B = vect.xarg();
      C = -(start_Renamed_Field.xarg() * A + start_Renamed_Field.yarg() * B);
    }

    /// <summary>
    /// Intersects the infinite lines, not the segments. It steps from this line's start along the
    /// unit direction (B, -A) and solves for the step t3 that satisfies the other line's equation;
    /// d is the sine of the angle between the two lines. E.g. this line (0,0)-(1,0) and the other
    /// (2,-1)-(2,1) give d = -1, t1 = -2 and t3 = 2, so the result is (2, 0).
    /// </summary>
    public virtual bool Intersection(PLine line, PVector pntRes)
    {
      double a = line.start().x - start().x;
      double b = line.start().y - start().y;
      double d = B*line.A - line.B*A;
      if(Math.Abs(d) < 1e-08)
        return false; // parallel lines or coincedent lines

      double t1 = a*line.A+line.B*b;
      double t3 = t1 / d;

      pntRes.ReInit(start().x + t3*B, start().y - t3*A);
      return true;
  }

    // Perpendicular from point pntA to line lineRes
    public virtual void Perpendicular(PVector pntA, PLine lineRes)
    {
      // The new line runs from pntA one unit along the normal (A, B), so it is perpendicular to
      // this one; its end point only marks the direction.
      lineRes.ReInit(pntA.x,pntA.y,pntA.x+A,pntA.y+B);
    }

    // Parallel to line lineRes
    public virtual void Parallel(PVector pntA, PLine lineRes)
    {
      // The new line runs from pntA one unit along (B, -A), which is the same direction as start
      // to end.
      lineRes.ReInit(pntA.x,pntA.y,pntA.x+B,pntA.y-A);
    }

    public virtual void Middle(PVector pntRes)
    {
      pntRes.ReInit((start_Renamed_Field.x+end_Renamed_Field.x)/2,(start_Renamed_Field.y+end_Renamed_Field.y)/2);
    }

    public virtual void PointOn(double T, PVector pnt)
    {
      // Linear interpolation: T = 0 gives the start, T = 1 gives the end, and values outside [0,
      // 1] extend past the ends; e.g. start (0,0), end (4,2) and T = 0.25 give (1, 0.5).
      pnt.ReInit(start_Renamed_Field.x*(1-T)+end_Renamed_Field.x*T,start_Renamed_Field.y*(1-T)+end_Renamed_Field.y*T);
    }

    /// <summary>
    /// Returns 0 when the point is off the line. Otherwise TT, the projection parameter along the
    /// segment from start to end, picks 1 before the start, 2 within the segment and 3 past the
    /// end. E.g. start (0,0), end (2,0) and point (3,0) give TT = 6/4 = 1.5, so the result is 3.
    /// </summary>
    public virtual int IsPointOn(PVector pntA)
    {
      double d = Distance(pntA);
      // ZERO_COMPUTER is 1e-15; scaled by the size of the coordinates, a point counts as on the line
      // only within rounding of an exact hit.
      double scale = 1 + Math.Abs(start_Renamed_Field.x) + Math.Abs(start_Renamed_Field.y) + Math.Abs(end_Renamed_Field.x) + Math.Abs(end_Renamed_Field.y) + Math.Abs(pntA.x) + Math.Abs(pntA.y);
      if(d < PGeoSnap.ZERO_COMPUTER * scale)
      {
        double X0 = (pntA.x - start_Renamed_Field.x );
        double Y0 = (pntA.y - start_Renamed_Field.y );
        double XD = (end_Renamed_Field.x - start_Renamed_Field.x );
        double YD = (end_Renamed_Field.y - start_Renamed_Field.y );
        double TT = (X0*XD+Y0*YD)/(XD*XD+YD*YD);
        if(TT < 0)
          return 1;
        else if(0 <= TT && TT <= 1)
		  return 2;
        else if(TT > 1)
          return 3;
      }

      return 0;
    }

    // Distance from point pntA to the line res and normal to this line
    public virtual int Distance(PVector pntA, DoubleMy distance, PVector res)
    {
      // pntB is pntA shifted by the segment direction turned a quarter turn clockwise, so the line
      // from pntA to pntB is perpendicular to the segment, and where it crosses the segment's line
      // is the foot of the perpendicular. The result code of Intersection is not needed, because
      // that call writes res whenever the lines are not parallel, whether or not the foot lies
      // inside either segment.
      PVector pntB = new PVector(pntA.x + end_Renamed_Field.y - start_Renamed_Field.y, pntA.y + start_Renamed_Field.x - end_Renamed_Field.x);
      PGeoSnap.Intersection(start(),end(),pntA,pntB,res);
      distance.ReInit(Math.Sqrt((res.x - pntA.x)*(res.x - pntA.x) + (res.y - pntA.y)*(res.y - pntA.y)));

      // PGeoSnap.Distance uses this code: 2 keeps the foot, while 1 or 3 makes the start or the
      // end the nearest point.
      int point_position = IsPointOn(res);
      return point_position;
    }

	public virtual void Draw()
	{
		double[] beg = new double[3];
		double[] end = new double[3];

		beg[0] = start_Renamed_Field.x;
		beg[1] = start_Renamed_Field.y;
		beg[2] = 0;
		end[0] = end_Renamed_Field.x;
		end[1] = end_Renamed_Field.y;
		end[2] = 0;

		bCAD.setColor(this.color);
		bCAD.createLine(beg,end);
	}
  }

}

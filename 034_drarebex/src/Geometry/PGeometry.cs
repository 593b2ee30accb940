/*
 * Static entry points for planar constructions between lines, circles, ellipses and PHEllipse
 * curves: perpendicular feet, intersections, tangent lines, greatest and least distances, tangent
 * circles and fillets. Most methods only adapt their arguments and then delegate. They wrap
 * circles as ACircle or PEllipse and ellipses as AEllipse, then hand them to a curve method or a
 * PCurve static routine. Results go into PVector or PCircle arrays the caller supplies, and the
 * int return is the count the callee reports. JunctionLineCircleR is the one construction worked
 * out here in full, by vector algebra on the line and the circle.
 */
using System;

namespace Geometry
{
	public class PGeometry 
	{
		#region Equivalency

		/// <summary>
		/// localLine is passed to line.Perpendicular as the receiving line, then pntRes gets the
		/// crossing of line with it; 1 means Intersection reported a point, 0 that it did not.
		/// </summary>
		public static int Perpendicular(PVector pntA, PLine line, PVector pntRes )
		{
			PLine localLine = new PLine(0,0,0,1);
			line.Perpendicular(pntA, localLine);
			if(line.Intersection(localLine, pntRes)) return 1;
			else return 0;
		}

		public static int Perpendicular(PVector pntA, PCircle Circle, PVector[] pntRes)
		{
			return Circle.Perpendicular(pntA , pntRes);			
		}

		/// <summary>
		/// Only the ellipse case needs an AEllipse wrapper; the circle and PHEllipse overloads call
		/// Perpendicular on the argument itself.
		/// </summary>
		public static int Perpendicular(PVector pntA, PEllipse Ellipse, PVector[] pntRes)
		{	
			AEllipse AEllps = new AEllipse(Ellipse);
			return AEllps.Perpendicular(pntA, pntRes);
		}

		public static int Perpendicular(PVector pntA, PHEllipse HEllipse, PVector[] pntRes)
		{
			return HEllipse.Perpendicular(pntA, pntRes);
		}

		public static int Intersection(PLine Line1, PLine Line2, PVector pntRes)
		{
			if(Line1.Intersection(Line2, pntRes)) return 1;
			else return 0;
		}

		/// <summary>
		/// The circle is intersected with the line as a PEllipse built from it, so the line-ellipse
		/// routine serves both.
		/// </summary>
		public static int Intersection(PLine Line, PCircle Circle, PVector[] pntRes)
		{
			PEllipse Ellipse=new PEllipse(Circle);
			return Ellipse.Intersection(Line, pntRes);
		}

		public static int Intersection(PLine Line, PEllipse Ellipse, PVector[] pntRes)
		{			
			return Ellipse.Intersection(Line, pntRes);
		}

		public static int Intersection(PLine Line, PHEllipse HEllipse, PVector[] pntRes)
		{			
			return HEllipse.IntersectionWith(Line, pntRes);
		}

		/// <summary>
		/// The first circle becomes an ACircle and the second a PEllipse, so
		/// ACircle.IntersectionWith does the work against an ellipse.
		/// </summary>
		public static int Intersection(PCircle Circle1, PCircle Circle2, PVector[] pntRes)
		{			
			ACircle ACircle= new ACircle(Circle1);
			PEllipse Ellps= new PEllipse(Circle2);
			return ACircle.IntersectionWith(Ellps,pntRes);
		}

		public static int Intersection(PCircle Circle, PEllipse Ellipse, PVector[] pntRes)
		{			
			ACircle ACircle= new ACircle(Circle);
			return ACircle.IntersectionWith(Ellipse, pntRes);
		}

		/// <summary>
		/// Here the circle goes in as a PEllipse and the PHEllipse object runs the intersection.
		/// </summary>
		public static int Intersection(PCircle Circle, PHEllipse HEllipse, PVector[] pntRes)
		{
			PEllipse Ellipse = new PEllipse(Circle);
			return HEllipse.IntersectionWith(Ellipse, pntRes);
		}

		public static int Intersection(PEllipse Ellipse1, PEllipse Ellipse2, PVector[] pntRes)
		{
			AEllipse AEllps = new AEllipse(Ellipse1);
			return AEllps.IntersectionWith(Ellipse2, pntRes);
		}

		public static int Intersection(PEllipse Ellipse, PHEllipse HEllipse, PVector[] pntRes)
		{
			return HEllipse.IntersectionWith(Ellipse, pntRes);
		}

		public static int Intersection(PHEllipse Hellipse1, PHEllipse Hellipse2, PVector[] pntRes)
		{
			return PCurve.Intersection(Hellipse1, Hellipse2, pntRes);
		}

		/// <summary>
		/// Tangents from a point: the circle goes through PEllipse, while ellipses and PHEllipse
		/// call their own TangentLine.
		/// </summary>
		public static int TangentLine(PVector pntA, PCircle Circle, PVector[] pntRes)
		{
			PEllipse Ellipse = new PEllipse(Circle);
			return Ellipse.TangentLine(pntA, pntRes);
		}

		public static int TangentLine(PVector pntA, PEllipse Ellipse, PVector[] pntRes)
		{
			return Ellipse.TangentLine(pntA, pntRes);
		}

		
		public static int TangentLine(PVector pntA, PHEllipse HEllipse , PVector[] pntRes)
		{
			return HEllipse.TangentLine(pntA, pntRes);
		}

		/// <summary>
		/// Each circle or ellipse is wrapped as ACircle or AEllipse so PCurve.TangentLine can take
		/// it as a PCurve; the two result arrays are passed in the same order as the curves.
		/// </summary>
		public static int TangentLine(PCircle Circle1, PCircle Circle2, PVector[] pntRes1, PVector[] pntRes2)
		{			
			ACircle ACircle1= new ACircle(Circle1);
			ACircle ACircle2= new ACircle(Circle2);
			return PCurve.TangentLine(ACircle1,ACircle2,pntRes1,pntRes2);
		}

		public static int TangentLine(PCircle Circle, PEllipse Ellipse,  PVector[] pntResC, PVector[] pntResE)
		{			
			ACircle ACircle= new ACircle(Circle);
			AEllipse AEllps= new AEllipse(Ellipse);
			return PCurve.TangentLine(ACircle, AEllps, pntResC,pntResE);
		}

		public static int TangentLine(PCircle Circle, PHEllipse HEllipse,  PVector[] pntResC, PVector[] pntResH)
		{			
			ACircle ACircle= new ACircle(Circle);			
			return PCurve.TangentLine(ACircle, HEllipse, pntResC,pntResH);
		}

		public static int TangentLine(PEllipse Ellipse1, PEllipse Ellipse2,  PVector[] pntRes1, PVector[] pntRes2)
		{
			AEllipse AEllps1= new AEllipse(Ellipse1);
			AEllipse AEllps2= new AEllipse(Ellipse2);
			return PCurve.TangentLine(AEllps1, AEllps2, pntRes1, pntRes2);
		}

		public static int TangentLine(PEllipse Ellipse, PHEllipse HElps, PVector[] pntResE, PVector[] pntResH)
		{
			AEllipse AEllps= new AEllipse(Ellipse);
			return PCurve.TangentLine(AEllps, HElps, pntResE, pntResH);
		}


		public static int TangentLine(PHEllipse Helps1, PHEllipse Helps2, PVector[] pntRes1, PVector[] pntRes2)
		{
			return PCurve.TangentLine(Helps1, Helps2, pntRes1, pntRes2);			
		}		

		/// <summary>
		/// Wrapped as for TangentLine; the two PVector arguments follow the order of the curves and
		/// the value PCurve.MaxDistance returns is passed back unchanged.
		/// </summary>
		public static double MaxDistance(PCircle Circle1, PCircle Circle2, PVector pntRes1, PVector pntRes2)
		{			
			ACircle ACircle1= new ACircle(Circle1);
			ACircle ACircle2= new ACircle(Circle2);
			return PCurve.MaxDistance(ACircle1,ACircle2, pntRes1, pntRes2);
		}

		public static double MaxDistance(PCircle Circle, PEllipse Ellipse,  PVector pntResC, PVector pntResE)
		{			
			ACircle ACircle= new ACircle(Circle);
			AEllipse AEllps= new AEllipse(Ellipse);
			return PCurve.MaxDistance(ACircle, AEllps, pntResC,pntResE);
		}

		public static double MaxDistance(PCircle Circle, PHEllipse HEllipse,  PVector pntResC, PVector pntResH)
		{			
			ACircle ACircle= new ACircle(Circle);			
			return PCurve.MaxDistance(ACircle, HEllipse, pntResC,pntResH);
		}

		public static double MaxDistance(PEllipse Ellipse1, PEllipse Ellipse2,  PVector pntRes1, PVector pntRes2)
		{
			AEllipse AEllps1= new AEllipse(Ellipse1);
			AEllipse AEllps2= new AEllipse(Ellipse2);
			return PCurve.MaxDistance(AEllps1, AEllps2, pntRes1, pntRes2);
		}

		public static double MaxDistance(PEllipse Ellipse, PHEllipse HElps, PVector pntResE, PVector pntResH)
		{
			AEllipse AEllps= new AEllipse(Ellipse);
			return PCurve.MaxDistance(AEllps, HElps, pntResE, pntResH);
		}		

		public static double MaxDistance(PHEllipse Helps1, PHEllipse Helps2, PVector pntRes1, PVector pntRes2)
		{
			return PCurve.MaxDistance(Helps1, Helps2, pntRes1, pntRes2);			
		}

		/// <summary>
		/// Same wrapping as MaxDistance, with PCurve.MinDistance giving the value.
		/// </summary>
		public static double MinDistance(PCircle Circle1, PCircle Circle2, PVector pntRes1, PVector pntRes2)
		{			
			ACircle ACircle1= new ACircle(Circle1);
			ACircle ACircle2= new ACircle(Circle2);
			return PCurve.MinDistance(ACircle1,ACircle2, pntRes1, pntRes2);
		}

		public static double MinDistance(PCircle Circle, PEllipse Ellipse,  PVector pntResC, PVector pntResE)
		{			
			ACircle ACircle= new ACircle(Circle);
			AEllipse AEllps= new AEllipse(Ellipse);
			return PCurve.MinDistance(ACircle, AEllps, pntResC,pntResE);
		}

		public static double MinDistance(PCircle Circle, PHEllipse HEllipse,  PVector pntResC, PVector pntResH)
		{			
			ACircle ACircle= new ACircle(Circle);			
			return PCurve.MinDistance(ACircle, HEllipse, pntResC,pntResH);
		}

		public static double MinDistance(PEllipse Ellipse1, PEllipse Ellipse2,  PVector pntRes1, PVector pntRes2)
		{
			AEllipse AEllps1= new AEllipse(Ellipse1);
			AEllipse AEllps2= new AEllipse(Ellipse2);
			return PCurve.MinDistance(AEllps1, AEllps2, pntRes1, pntRes2);
		}

		public static double MinDistance(PEllipse Ellipse, PHEllipse HElps, PVector pntResE, PVector pntResH)
		{
			AEllipse AEllps= new AEllipse(Ellipse);
			return PCurve.MinDistance(AEllps, HElps, pntResE, pntResH);
		}

		public static double MinDistance(PHEllipse Helps1, PHEllipse Helps2, PVector pntRes1, PVector pntRes2)
		{
			return PCurve.MinDistance(Helps1, Helps2, pntRes1, pntRes2);			
		}

		/// <summary>
		/// Circles touching the three given circles come from a CTang3C built from them; crlRes and
		/// the count are what its TCircle produces.
		/// </summary>
		public static int TangentCircle(PCircle Circle1, PCircle Circle2, PCircle Circle3, PCircle[] crlRes)
		{
			CTang3C calc = new CTang3C(Circle1,Circle2,Circle3);
			return calc.TCircle(crlRes);
		}

		/// <summary>
		/// Fillet circles of radius R touching both the line and the circle. The work is done in a
		/// frame at the line: p is the unit direction, z the unit normal toward the circle centre,
		/// temp1 the foot of the perpendicular from the centre (relative to the line start), and
		/// temp1Length the centre's distance d from the line. Results are written into existing
		/// PVector entries, at indexes 0 and 1 for the first or third case and 2 and 3 for the
		/// second or fourth, so the arrays need entries up to index 3 whenever case two or four can
		/// apply.
		/// </summary>
		public static int JunctionLineCircleR(PLine Line, PCircle Circle, double R, PVector[] pntCenterRes, PVector[] pntLineRes, PVector[] pntCircleRes)
		{
			// The circle centre relative to the line start, so the projections below work from the
			// origin.
			PVector pntC = new PVector( Circle.center_x() - Line.start().x, Circle.center_y() - Line.start().y);
			PVector nLine = new PVector( Line.end().x - Line.start().x, Line.end().y - Line.start().y);
			PVector p0 = Line.start();
			// Squared length of the line; a zero-length line has no direction and yields no
			// fillets.
			double vect =  nLine.x * nLine.x + nLine.y * nLine.y;
			if(vect == 0)
				return 0;			

			PVector p = new PVector(nLine.x/nLine.Length(),nLine.y/nLine.Length());
			double RC = Circle.radius();			
			// temp1 is the projection (n·c / n·n) n of the centre onto the line and temp the
			// perpendicular remainder, whose length is d; for line (0,0)-(10,0) and centre (5,5)
			// they are (5,0), (0,5) and d = 5.
			PVector  temp1=new PVector(((nLine.x * pntC.x + nLine.y * pntC.y) * nLine.x)/vect,((nLine.x * pntC.x + nLine.y * pntC.y) * nLine.y)/vect);
			PVector  temp=new PVector((pntC.x - temp1.x), (pntC.y - temp1.y));		
			double temp1Length = temp.Length();
			// The quarter-turned p is kept only when the centre lies on the line and temp has no
			// direction; otherwise z points from the line toward the centre.
			PVector z=new PVector(-p.y, p.x);
			if(temp1Length >0)
				z.ReInit(temp.x/temp1Length, temp.y/temp1Length);
			double NPX=0, NPY=0, RES=0;
			// cnt grows by two for each case that runs; with d exactly equal to RC no case runs
			// and 0 comes back.
			int cnt = 0;
			//___________  First case  ________

			if(temp1Length > RC)
			{
				// Circle clear of the line, fillet on the circle's side touching it from outside.
				// The fillet centre is R from the line and RC + R from the circle centre, which
				// needs 2R >= d - RC, or the square root below would be of a negative number.
				if(R < ((temp1Length - RC) / 2 ))
					return 0;
				// NPY is the fillet centre's offset along the line from the foot, with normal gap
				// d - R to the circle centre. NPX is the along-line part of the touch point, which
				// lies RC/(RC + R) of the way from the circle centre to the fillet centre.
				NPY = Math.Sqrt((RC + R) * (RC + R) - (temp1Length - R) * (temp1Length - R));
				NPX = NPY * RC / (R + RC);
				double sqr = RC * RC - NPX * NPX;
				sqr  = Math.Sqrt(sqr);
				// RES is the touch point's normal coordinate d + RC(R - d)/(RC + R), reached as d
				// minus or plus the root by the sign of R - d. Example: line (0,0)-(10,0), centre
				// (5,5), RC 1, R 2 give NPY 0, NPX 0, RES 4, so both pairs are centre (5,2), line
				// point (5,0), circle point (5,4).
				if (R < temp1Length)
					RES = temp1Length - sqr;
				else if (R > temp1Length)
					RES = temp1Length + sqr;
				else if (R == temp1Length)
					RES = temp1Length;
				cnt += 2;		
				// Each point is line start + foot + along-line offset + normal offset; index 0
				// takes +NPY and +NPX, index 1 the mirror image with -NPY and -NPX.
				pntCenterRes[0].x=temp1.x + (p.x * NPY + z.x * R + p0.x);
				pntCenterRes[0].y=temp1.y + (p.y * NPY + z.y * R + p0.y);
				
				pntLineRes[0].x= temp1.x + (p.x * NPY + p0.x);
				pntLineRes[0].y= temp1.y + (p.y * NPY + p0.y);
				
				pntCircleRes[0].x=temp1.x + p.x * NPX + z.x * RES + p0.x;
				pntCircleRes[0].y=temp1.y + p.y * NPX + z.y * RES + p0.y;
				
				pntCenterRes[1].x = temp1.x - p.x * NPY + z.x * R + p0.x;
				pntCenterRes[1].y = temp1.y - p.y * NPY + z.y * R + p0.y;
				
				pntLineRes[1].x= temp1.x - p.x * NPY + p0.x;
				pntLineRes[1].y= temp1.y - p.y * NPY + p0.y;
				
				pntCircleRes[1].x= temp1.x - p.x * NPX + z.x * RES + p0.x;
				pntCircleRes[1].y=temp1.y - p.y * NPX + z.y * RES + p0.y;
			}

			//___________  Second case  ______
			if(temp1Length > RC && R > RC && R >= (temp1Length + RC) / 2)
			{
				// Second case, fillet enclosing the circle: the centres are R - RC apart, and the
				// guard R >= (d + RC)/2 with d > RC keeps the root real. NPX is negative because
				// the touch point lies on the far side of the circle centre from the fillet
				// centre. The two branches differ only in the sign before the root, giving d +
				// RC(d - R)/(R - RC) either way.
				if (R >= temp1Length)
				{
					NPY = Math.Sqrt((R - RC) *(R - RC) - (R - temp1Length) * (R - temp1Length));
					NPX = - (NPY * RC) / (R - RC);
					double sqr = RC * RC - NPX * NPX;
					sqr  = Math.Sqrt(sqr);
					RES = temp1Length - sqr;
				}
				if (R < temp1Length)
				{
					NPY = Math.Sqrt((R - RC) *(R - RC) - (R - temp1Length) * (R - temp1Length));
					NPX = - (NPY * RC) / (R - RC);
					double sqr = RC * RC - NPX * NPX;
					sqr  = Math.Sqrt(sqr);
					RES = temp1Length + sqr;
				}
				cnt += 2;
				// This pair fills indexes 2 and 3, so cnt reaches 4 when the first case has also
				// run.
				pntCenterRes[2].x=temp1.x + (p.x * NPY + z.x * R + p0.x);
				pntCenterRes[2].y=temp1.y + (p.y * NPY + z.y * R + p0.y);
				
				pntLineRes[2].x= temp1.x + (p.x * NPY + p0.x);
				pntLineRes[2].y= temp1.y + (p.y * NPY + p0.y);
				
				pntCircleRes[2].x=temp1.x + p.x * NPX + z.x * RES + p0.x;
				pntCircleRes[2].y=temp1.y+p.y * NPX + z.y * RES + p0.y;
				
				pntCenterRes[3].x= temp1.x - p.x * NPY + z.x * R + p0.x;
				pntCenterRes[3].y= temp1.y - p.y * NPY + z.y * R + p0.y;
				
				pntLineRes[3].x= temp1.x - p.x * NPY + p0.x;
				pntLineRes[3].y=temp1.y - p.y * NPY + p0.y;
				
				pntCircleRes[3].x=temp1.x - p.x * NPX + z.x * RES + p0.x;
				pntCircleRes[3].y=temp1.y - p.y * NPX + z.y * RES + p0.y;
			}
			//________________  Third case _______

			if(temp1Length < RC)
			{
				// Third case, line cutting the circle: the same outside touch as the first case
				// with the fillet on the centre's side; no guard is needed, because |d - R| < RC +
				// R whenever d < RC.
				NPY = Math.Sqrt((RC + R) * (RC + R) - (temp1Length - R) * (temp1Length - R));
				NPX = NPY * RC / (R + RC);
				
				double sqr = RC * RC - NPX * NPX;
				sqr  = Math.Sqrt(sqr);
				if (R < temp1Length)
					RES = temp1Length - sqr;
				else if (R > temp1Length)
					RES = temp1Length + sqr;
				else if (R == temp1Length)
					RES = temp1Length;
				cnt += 2;
				pntCenterRes[0].x=temp1.x+(p.x * NPY + z.x * R + p0.x);
				pntCenterRes[0].y=temp1.y+(p.y * NPY + z.y * R + p0.y);
				
				pntLineRes[0].x=temp1.x+(p.x * NPY + p0.x);
				pntLineRes[0].y=temp1.y+(p.y * NPY + p0.y);
				
				pntCircleRes[0].x=temp1.x+p.x * NPX + z.x * RES + p0.x;
				pntCircleRes[0].y=temp1.y+p.y * NPX + z.y * RES + p0.y;
				
				pntCenterRes[1].x=temp1.x-p.x * NPY + z.x * R + p0.x;
				pntCenterRes[1].y=temp1.y-p.y * NPY + z.y * R + p0.y;
				
				pntLineRes[1].x=temp1.x-p.x * NPY + p0.x;
				pntLineRes[1].y=temp1.y-p.y * NPY + p0.y;
				
				pntCircleRes[1].x=temp1.x-p.x * NPX + z.x * RES + p0.x;
				pntCircleRes[1].y=temp1.y-p.y * NPX + z.y * RES + p0.y;
				
			}

			//________________  Fourth case _______


			if(temp1Length < RC)
			{
				// Fourth case: fillet on the far side of the line (-z R), so the normal gap
				// between centres grows to d + R. The touch point's normal coordinate is d - RC(d
				// + R)/(RC + R), which is below zero because d < RC, placing it across the line.
				NPY = Math.Sqrt((RC + R) * (RC + R) - (temp1Length + R) * (temp1Length + R));
				NPX = NPY * RC / (R + RC);
				double sqr = RC * RC - NPX * NPX;
				sqr  = Math.Sqrt(sqr);
				RES = temp1Length - sqr;
				cnt += 2;
				pntCenterRes[2].x=temp1.x+(p.x * NPY - z.x * R + p0.x);
				pntCenterRes[2].y=temp1.y+(p.y * NPY - z.y * R + p0.y);
				
				pntLineRes[2].x=temp1.x+(p.x * NPY + p0.x);
				pntLineRes[2].y=temp1.y+(p.y * NPY + p0.y);
				
				pntCircleRes[2].x=temp1.x+p.x * NPX + z.x * RES + p0.x;
				pntCircleRes[2].y=temp1.y+p.y * NPX + z.y * RES + p0.y;
				
				pntCenterRes[3].x=temp1.x-p.x * NPY - z.x * R + p0.x;
				pntCenterRes[3].y=temp1.y-p.y * NPY - z.y * R + p0.y;
				
				pntLineRes[3].x=temp1.x-p.x * NPY + p0.x;
				pntLineRes[3].y=temp1.y-p.y * NPY + p0.y;
				
				pntCircleRes[3].x=temp1.x-p.x * NPX + z.x * RES + p0.x;
				pntCircleRes[3].y=temp1.y-p.y * NPX + z.y * RES + p0.y;
			}
	
			// Number of filled entries: 0, 2 or 4.
			return cnt;
		}

		/// <summary>
		///  построение окркжностей произвольного
		///  радиуса, касающихся эллипсов снаружи
		/// </summary>
		/// <param name="R">радиус</param>
		/// <param name="Ellipse1">первый эллипс</param>
		/// <param name="Ellipse2">второй эллипс</param>
		/// <param name="centerRes">точки, соответствующие центру окружности
		/// i   - первый эллипс, 
		/// i+1 - второй эллипс
		/// </param>
		/// <returns>кол-во касающихся</returns>
		public static int ExTangentCircleR(double R,  PEllipse Ellipse1, PEllipse Ellipse2, PVector[] centerRes)
		{
			// Each ellipse is turned into a PHEllipse with radius R, and the crossing points of
			// the two, which PCurve.Intersection writes into centerRes, are returned as the circle
			// centres along with their count.
			PHEllipse HEllipse1 = new PHEllipse(Ellipse1, R);
			PHEllipse HEllipse2 = new PHEllipse(Ellipse2, R);
			int cnt = PCurve.Intersection( HEllipse1, HEllipse2, centerRes);
			return cnt;
		}

		#endregion
	}
}

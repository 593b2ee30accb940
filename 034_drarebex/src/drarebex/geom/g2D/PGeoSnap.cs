/*
 * Static entry points for cursor snapping: nearest point, perpendicular foot, intersection,
 * tangent and fillet centre between lines, circles, ellipses and PHEllipse curves. Most overloads
 * only adapt their arguments (a circle wrapped as PEllipse or ACircle, an ellipse as AEllipse, a
 * line as ALine) and delegate to the richer curve class. Results come back through caller-supplied
 * PVector objects that are overwritten in place, and the bool or int return says whether a result
 * exists. In the circle tangent and line-circle fillet methods, the candidate nearest the point
 * already held in the output vector is picked, so callers seed it beforehand.
 */
using System;

namespace drarebex.geom.g2D
{
	/// <summary>
	/// ќсновные функции для привязки курсора к объектам
	/// </summary>
	public class PGeoSnap
	{
		public static double ZERO_COMPUTER = 0.000000000000001;
		public static double EPSILON = 0.000000000001;

		internal PGeoSnap()
		{
		}

		/// <summary>
		/// line.Distance reports where the perpendicular foot lands. Inside the segment, the
		/// distance it stored in nu is returned. Off either end, the nearest endpoint is copied
		/// into pntNearest and the distance to that endpoint is returned instead.
		/// </summary>
		public static double Distance(PVector pntA, PLine line, PVector pntNearest)
		{
            DoubleMy nu = new DoubleMy(0.0);
			double dist = 0.0;
			int type = line.Distance(pntA, nu, pntNearest);

			if(type == (int)Position.IN_THE_MIDLE)
				return nu.Value();
			else if(type == (int)Position.AT_THE_BEGIN)
			{
				pntNearest.ReInit(line.start());
				dist = line.start().Distance(pntA);
				return dist;
			}
			else if(type == (int)Position.AT_THE_END)
			{
				pntNearest.ReInit(line.end());
				dist = line.end().Distance(pntA);
				return dist;
			}
			// Any other classification returns 0.
			return dist;
		}

		public static double Distance(PVector pntA, PEllipse ellipse, PVector pntNearest)
		{
			return ellipse.Distance(pntA, pntNearest);
		}

		public static double Distance(PVector pntA, PHEllipse hellipse, PVector pntNearest)
		{
			return hellipse.MinDistance(pntA, pntNearest);
		}

		/// <summary>
		/// Returns true only when the foot lies within the segment; LocRes is handed straight to
		/// line.Distance in both cases.
		/// </summary>
		public static bool Perpendicular(PVector pntA, PLine line, PVector LocRes)
		{
            DoubleMy nu = new DoubleMy(0.0);
			int type = line.Distance(pntA, nu, LocRes);
			if(type == (int)Position.IN_THE_MIDLE)
				return true;
			return false;
		}

		public static bool Perpendicular(PVector pntA, PCircle Circle, PVector LocRes)
		{
			return Circle.Perpendicular(pntA, LocRes);
		}

		public static bool Perpendicular(PVector pntA, PEllipse Ellipse, PVector LocRes)
		{
			return Ellipse.Perpendicular(pntA, LocRes);
		}

		public static bool Perpendicular(PVector pntA, PHEllipse HEllipse, PVector LocRes)
		{
			return HEllipse.Perpendicular(pntA, LocRes);
		}

		/// <summary>
		/// Each circle's foot is taken from the other circle's centre. The method stops at the
		/// first failure, which can leave pntLocRes2 written and pntLocRes1 untouched.
		/// </summary>
		public static bool Perpendicular(PCircle Circle1, PCircle Circle2, PVector pntLocRes1, PVector pntLocRes2)
		{
			PVector pntcenter1 = Circle1.center();
			PVector pntcenter2 = Circle2.center();
			if(!Circle2.Perpendicular(pntcenter1, pntLocRes2) ) return false;
			if(!Circle1.Perpendicular(pntcenter2, pntLocRes1) ) return false;
			return true;
		}

		/// <summary>
		/// The order matters: the ellipse foot is found from the circle's centre first, and that
		/// foot is then the source point for the circle's foot.
		/// </summary>
		public static bool Perpendicular(PCircle Circle, PEllipse Ellipse, PVector pntLocResC, PVector pntLocResE)
		{
			PVector pntcenter = Circle.center();
			if(!Ellipse.Perpendicular(pntcenter, pntLocResE)) return false;
			if(!Circle.Perpendicular(pntLocResE, pntLocResC)) return false;
			return true;
		}

		public static bool Perpendicular(PCircle Circle, PHEllipse HEllipse, PVector pntLocResC, PVector pntLocResH)
		{
			PVector pntcenter = Circle.center();
			if(!HEllipse.Perpendicular(pntcenter, pntLocResH)) return false;
			if(!Circle.Perpendicular(pntLocResH, pntLocResC)) return false;
			return true;
		}

		public static bool Perpendicular(PEllipse Ellipse1, PEllipse Ellipse2, PVector pntLocRes1, PVector pntLocRes2)
		{
			AEllipse El1 = new AEllipse(Ellipse1);
			AEllipse El2 = new AEllipse(Ellipse2);
			return El1.Perpendicular(El2, pntLocRes1, pntLocRes2);
		}

		public static bool Perpendicular(PEllipse Ellipse, PHEllipse HElps, PVector pntLocResE, PVector pntLocResH)
		{
			AEllipse El = new AEllipse(Ellipse);
			return El.Perpendicular(HElps, pntLocResE, pntLocResH);
		}

		public static bool Perpendicular(PHEllipse Helps1, PHEllipse Helps2, PVector pntLocRes1, PVector pntLocRes2)
		{
			return Helps1.Perpendicular(Helps2, pntLocRes1, pntLocRes2);
		}

		/// <summary>
		/// Solves B1 + r(E1−B1) = B2 + s(E2−B2) by Cramer's rule with determinant d; |d| below 1e-7
		/// is treated as parallel, and res is left untouched.
		/// </summary>
		public static int Intersection(PVector B1, PVector E1, PVector B2, PVector E2, PVector res)
		{
			double r = 0.0, s = 0.0, d = 1.0;
			d = (E1.x - B1.x) * (B2.y - E2.y) - (E1.y - B1.y) * (B2.x - E2.x);
			if(Math.Abs(d) < 1e-7)
                return (int)Position.PARALLETS;

			r = ((B2.x - B1.x) * (B2.y - E2.y) - (B2.x - E2.x) * (B2.y - B1.y)) / d;
			s = ((E1.x - B1.x) * (B2.y - B1.y) - (B2.x - B1.x) * (E1.y - B1.y)) / d;

			// res is written whenever the lines aren't parallel, even when the crossing lies
			// beyond one of the segments.
			res.x = B1.x + r * (E1.x - B1.x);
			res.y = B1.y + r * (E1.y - B1.y);

			// r and s both in [0,1] put the crossing on both segments. Example: B1=(0,0),
			// E1=(2,0), B2=(1,-1) and E2=(1,1) give d=-4, r=0.5, s=0.5, so res=(1,0) and the
			// result is CROSSED.
			if(r >= 0.0 && r <= 1.0 && s >= 0.0 && s<= 1.0)
                return (int)Position.CROSSED;

			return (int)Position.OUT_OF_CROSSED;
		}

		/// <summary>
		/// Only a crossing inside both segments counts, but Res is still overwritten when the
		/// infinite lines cross outside them.
		/// </summary>
		public static bool Intersection(PLine Line1, PLine Line2, PVector Res)
		{
			if (Intersection(Line1.start(), Line1.end(), Line2.start(), Line2.end(), Res) == (int)Position.CROSSED)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The circle is converted to a PEllipse so that the ellipse–line code handles it.
		/// </summary>
		public static bool Intersection(PLine Line, PCircle Circle, PVector LocRes)
		{
			PEllipse Ellipse = new PEllipse(Circle);
			return Ellipse.Intersection(Line, LocRes);
		}

		public static bool Intersection(PLine Line, PEllipse Ellipse, PVector LocRes)
		{
			return Ellipse.Intersection(Line, LocRes);
		}

		public static bool Intersection(PLine Line, PHEllipse HEllipse, PVector LocRes)
		{
			ALine Line_ = new ALine(Line);
			return HEllipse.Intersection(Line_, LocRes);
		}

		public static bool Intersection(PCircle Circle1, PCircle Circle2, PVector LocRes)
		{
			PEllipse Ellipse1 = new PEllipse(Circle1);
			PEllipse Ellipse2 = new PEllipse(Circle2);
			return Ellipse1.Intersection(Ellipse2, LocRes);
		}

		public static bool Intersection(PCircle Circle, PEllipse Ellipse, PVector LocRes)
		{
			PEllipse Ellipse1 = new PEllipse(Circle);
			return Ellipse.Intersection(Ellipse1, LocRes);
		}

		public static bool Intersection(PCircle Circle, PHEllipse HEllipse, PVector LocRes)
		{
			ACircle Circle1 = new ACircle(Circle);
			return HEllipse.Intersection(Circle1, LocRes);
		}

		public static bool Intersection(PEllipse Ellipse1, PEllipse Ellipse2, PVector LocRes)
		{
			return Ellipse1.Intersection(Ellipse2, LocRes);
		}

		public static bool Intersection(PEllipse Ellipse, PHEllipse HEllipse, PVector LocRes)
		{
			AEllipse Ellipse1 = new AEllipse(Ellipse);
			return Ellipse1.Intersection(HEllipse, LocRes);
		}

		public static bool Intersection(PHEllipse Hellipse1, PHEllipse Hellipse2, PVector LocRes)
		{
			return Hellipse1.Intersection(Hellipse2, LocRes);
		}

		/// <summary>
		/// Works in circle-centred coordinates, where C_P is the outside point relative to the
		/// centre. A is the projection of both tangent points onto C_P, at distance r²/|C_P|, and B
		/// is their offset perpendicular to C_P. Example: r=1 and C_P=(2,0) give A2=0.5, A=(0.5,0)
		/// and B≈0.866, so the results are (0.5,0.866) and (0.5,-0.866).
		/// </summary>
		public static bool TangentLineR(double Radius, PVector C_P, PVector pntRes1, PVector pntRes2)
		{
			double C_P_len = C_P.Length();
			// A point on or inside the circle has no tangent, so false is returned and the outputs
			// stay untouched.
			if(C_P_len <= Radius) return false;
			double A2 = Radius * Radius / C_P_len;
			PVector tPoint1 = new PVector(0,0);
			PVector tPoint2 = new PVector(0,0);
			PVector A = new PVector(0,0);
			A.x = C_P.x / C_P_len * A2;
			A.y = C_P.y / C_P_len * A2;
			double B = Math.Sqrt(Radius*Radius - A2*A2);
			tPoint1.x = - C_P.y / C_P_len * B;
			tPoint1.y = C_P.x / C_P_len * B;
			tPoint2.x = C_P.y / C_P_len * B;
			tPoint2.y = - C_P.x / C_P_len * B;
			pntRes1.ReInit(A.x + tPoint1.x, A.y + tPoint1.y);
			pntRes2.ReInit(A.x + tPoint2.x, A.y + tPoint2.y);
			return true;
		}

		/// <summary>
		/// Shifts the point into circle-centred coordinates, gets both tangent points and shifts
		/// them back. It keeps the one nearer the point already held in pntLocRes, and a tie goes
		/// to the second.
		/// </summary>
		public static bool TangentLine(PVector pntA, PCircle Circle, PVector pntLocRes)
		{
			PVector pntA_shift = new PVector(pntA.x - Circle.center().x, pntA.y - Circle.center().y);
			double Radius = Circle.radius();
			PVector pntRes1 = new PVector(0,0);
			PVector pntRes2 = new PVector(0,0);
			if(!TangentLineR(Radius, pntA_shift, pntRes1, pntRes2)) return false;
			pntRes1.ReInitShift(Circle.center());
			pntRes2.ReInitShift(Circle.center());
			double dist1 = pntLocRes.Distance(pntRes1);
			double dist2 = pntLocRes.Distance(pntRes2);
			if(dist1 < dist2) pntLocRes.ReInit(pntRes1);
			else              pntLocRes.ReInit(pntRes2);
			return true;
		}

		public static bool TangentLine(PVector pntA, PEllipse Ellipse, PVector pntLocRes)
		{
			return Ellipse.TangentLine(pntA, pntLocRes);
		}

		public static bool TangentLine(PVector pntA, PHEllipse HEllipse, PVector pntLocRes)
		{
			return HEllipse.TangentLine(pntA, pntLocRes);
		}

		public static bool TangentLine(PCircle Circle1, PCircle Circle2, PVector pntLocRes1, PVector pntLocRes2)
		{
			ACircle Circle11 = new ACircle(Circle1);
			ACircle Circle22 = new ACircle(Circle2);
			return Circle11.TangentLine(Circle22, pntLocRes1, pntLocRes2);
		}

		public static bool TangentLine(PCircle Circle, PEllipse Ellipse, PVector pntLocResC, PVector pntLocResE)
		{
			ACircle Circle1 = new ACircle(Circle);
			AEllipse Ellipse1 = new AEllipse(Ellipse);
			return Circle1.TangentLine(Ellipse1, pntLocResC, pntLocResE);
		}

		public static bool TangentLine(PCircle Circle, PHEllipse HEllipse, PVector pntLocResC, PVector pntLocResH)
		{
			ACircle Circle1 = new ACircle(Circle);
			return Circle1.TangentLine(HEllipse, pntLocResC, pntLocResH);
		}

		public static bool TangentLine(PEllipse Ellipse1, PEllipse Ellipse2, PVector pntLocRes1, PVector pntLocRes2)
		{
			AEllipse El1 = new AEllipse(Ellipse1);
			AEllipse El2 = new AEllipse(Ellipse2);
			return El1.TangentLine(El2, pntLocRes1, pntLocRes2);
		}

		public static bool TangentLine(PEllipse Ellipse, PHEllipse HElps, PVector pntLocResE, PVector pntLocResH)
		{
			AEllipse El = new AEllipse(Ellipse);
			return El.TangentLine(HElps, pntLocResE, pntLocResH);
		}

		public static bool TangentLine(PHEllipse Helps1, PHEllipse Helps2, PVector pntLocRes1, PVector pntLocRes2)
		{
			return Helps1.TangentLine(Helps2, pntLocRes1, pntLocRes2);
		}

		public static bool TangentCircle(PCircle Circle1, PCircle Circle2, PCircle Circle3, PCircle crlLocRes)
		{
			// The three-circle tangency is solved by CTang3C, which fills crlLocRes.
			CTang3C tng = new CTang3C(Circle1, Circle2, Circle3);
			return tng.TCircle(crlLocRes);
		}

		public static int TangentCircle(PEllipse Ellipse1, PEllipse Ellipse2, double R, PVector[] pntCenterRes, PVector[] pntElps1, PVector[] pntElps2)
		{
			return 0;
		}

		public static bool TangentCircle(PEllipse Ellipse1, PEllipse Ellipse2, double R, PVector CenterLocRes, PVector pntElps1, PVector pntElps2)
		{
			return true;
		}

		/// <summary>
		/// PGeometry returns a count of fillet candidates of radius R; each has a centre, a line
		/// contact and a circle contact at the same index. The candidate whose centre lies nearest
		/// the incoming pntCenterLocRes wins, and all three outputs are overwritten from that
		/// index.
		/// </summary>
		public static bool JunctionLineCircleR(PLine Line, PCircle Circle, double R, PVector pntCenterLocRes, PVector pntLineRes, PVector pntCircleRes)
		{
			// Allocated up front because PGeometry fills these vectors in place.
			PVector[] tngC = new PVector[4];
			PVector[] tngL = new PVector[4];
			PVector[] tngCr= new PVector[4];
			for(int i=0; i<4; i++)
			{
				tngC[i]= new PVector(0.0, 0.0);
				tngL[i] = new PVector(0.0, 0.0);
				tngCr[i] = new PVector(0.0, 0.0);
			}
			int count = PGeometry.JunctionLineCircleR(Line, Circle, R, tngC, tngL, tngCr);
			// With no candidate, false is returned and the outputs are left as they were.
			if(count == 0) return false;
			// Only a strictly smaller distance replaces the best, so ties keep the earlier index;
			// e.g. distances 5, 2, 3 select node 1.
			double SumDist = 0.0, SumDist_old = Util.Distance(pntCenterLocRes, tngC[0]); int node = 0;
			for(int i=1; i<count; i++)
			{
				SumDist = Util.Distance(pntCenterLocRes, tngC[i]);
				if(SumDist_old > SumDist)
				{
					SumDist_old = SumDist;
					node = i;
				}
			}
			pntCenterLocRes.ReInit(tngC[node].x, tngC[node].y);
			pntLineRes.ReInit(tngL[node].x, tngL[node].y);
			pntCircleRes.ReInit(tngCr[node].x, tngCr[node].y);
			return true;
		}

		public static int JunctionLineEllipseR(PLine Line, PEllipse Ellipse, double  R, PVector[] pntCenterRes,
			PVector[] pntLineRes, PVector[] pntEllipseRes)
		{
            return 0;
		}

		public static bool JunctionLineEllipseR(PLine Line, PEllipse Ellipse, double R, PVector pntCenterLocRes, 
			PVector pntLineRes, PVector pntEllipseRes)
		{
			return true;
		}
	}

}

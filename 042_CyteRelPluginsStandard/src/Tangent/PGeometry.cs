using System;
using System.Linq;

namespace CyteRel.Plugins.Standard.Tangent
{
	/// <summary>
	/// This class is the class of static methods.
	/// Here are methods who calculate:
	///	1. Point of perpendicularly
	///	2. Intersection of two curves
	///	3. Points of tangency
	///	etc...
	/// </summary>
	public class PGeometry
	{
        /// <summary>
        /// Create Perpendicular from Point_A to Line
        /// </summary>
        /// <param name="pntA">point of perpendicularly</param>
        /// <param name="line">Line</param>
        /// <param name="pntRes">intersectin perpendicularly and Line</param>
        /// <returns>0 - if there are no intersection or 1 in contrary</returns>
		public static int Perpendicular(PVector pntA, PLine line, PVector pntRes)
		{
			// The starting coordinates are only placeholders; line.Perpendicular overwrites per
			// before it is used.
			PLine per = new PLine(0,0,0,1);
			line.Perpendicular(pntA,per);
			// For a point lying on the line, the result is the foot of the perpendicular, which is
			// the point itself.
			if (line.Intersection(per,pntRes))
				return 1;
			else
				return 0;
		}

        /// <summary>
        /// Create Perpendicular from Point_A to Circle
        /// </summary>
        /// <param name="pntA">point of perpendicularly</param>
        /// <param name="Circle">Circle</param>
        /// <param name="pntRes">array of intersection between perpendicularly and Circle</param>
        /// <returns>number of intersections</returns>
        public static int Perpendicular(PVector pntA, PCircle Circle, PVector[] pntRes)
		{
			return(Circle.Perpendicular(pntA,pntRes));
		}

        /// <summary>
        /// Create Perpendicular from Point_A to Ellipse
        /// </summary>
        /// <param name="pntA">point of perpendicularly</param>
        /// <param name="Ellipse">Ellipse</param>
        /// <param name="pntRes">array of intersection between perpendicularly and Ellipse</param>
        /// <returns>number of intersections</returns>
        public static int Perpendicular(PVector pntA, PEllipse Ellipse, PVector[] pntRes)
		{
			AEllipse elp = new AEllipse(Ellipse);
			return(elp.Perpendicular(pntA,pntRes));
		}

        /// <summary>
        /// Create Perpendicular from Point_A to HEllipse
        /// </summary>
        /// <param name="pntA">point of perpendicularly</param>
        /// <param name="HEllipse">HEllipse</param>
        /// <param name="pntRes">array of intersection between perpendicularly and HEllipse</param>
        /// <returns>number of intersections</returns>
        public static int Perpendicular(PVector pntA, PHEllipse HEllipse, PVector[] pntRes)
		{
			return(HEllipse.Perpendicular(pntA,pntRes));
		}

        /// <summary>
        /// Calculate Intersection between Line and Line
        /// </summary>
        /// <param name="Line1">Line</param>
        /// <param name="Line2">Line</param>
        /// <param name="pntRes">intersection</param>
        /// <returns>if intersection is possible than return 1 in another return 0</returns>
		public static int Intersection(PLine Line1, PLine Line2, PVector pntRes)
		{
			if (Line1.Intersection(Line2,pntRes))
				return 1;
			else
				return 0;
		}

        /// <summary>
        /// Calculate Intersection between Line and Circle
        /// </summary>
        /// <param name="Line">Line</param>
        /// <param name="Circle">Circle</param>
        /// <param name="pntRes">array of intersection</param>
        /// <returns>number of Intersections</returns>
		public static int Intersection(PLine Line, PCircle Circle, PVector[] pntRes)
		{
			// The circle is promoted to an ellipse so that the ellipse–line routine can be reused.
			PEllipse elp = new PEllipse(Circle);
			return (elp.Intersection(Line,pntRes));
		}

        /// <summary>
        /// Calculate Intersection between Line and Ellipse
        /// </summary>
        /// <param name="Line">Line</param>
        /// <param name="Ellipse">Ellipse</param>
        /// <param name="pntRes">array of intersection</param>
        /// <returns>number of Intersections</returns>
		public static int Intersection(PLine Line, PEllipse Ellipse, PVector[] pntRes)
		{
			return (Ellipse.Intersection(Line,pntRes));
		}

        /// <summary>
        /// Calculate Intersection between Line and HEllipse
        /// </summary>
        /// <param name="Line">Line</param>
        /// <param name="HEllipse">HEllipse</param>
        /// <param name="pntRes">array of intersection</param>
        /// <returns>number of Intersections</returns>
		public static int Intersection(PLine Line, PHEllipse HEllipse, PVector[] pntRes)
		{
			return(HEllipse.IntersectionWith(Line,pntRes));
		}

        /// <summary>
        /// Calculate Intersection between Circle and Circle
        /// </summary>
        /// <param name="Circle1">1 Circle</param>
        /// <param name="Circle2">2 Circle</param>
        /// <param name="pntRes">array of intersection</param>
        /// <returns>number of Intersections</returns>
		public static int Intersection(PCircle Circle1, PCircle Circle2, PVector[] pntRes)
		{
			// The second circle is passed as an ellipse, so the general circle–ellipse routine
			// handles circle–circle as well.
			ACircle crl = new ACircle(Circle1);
			PEllipse elp = new PEllipse(Circle2);
			return(crl.IntersectionWith(elp,pntRes));
		}

        /// <summary>
        /// Calculate Intersection between Circle and Ellipse
        /// </summary>
        /// <param name="Circle">Circle</param>
        /// <param name="Ellipse">Ellipse</param>
        /// <param name="pntRes">array of intersection</param>
        /// <returns>number of Intersections</returns>
		public static int Intersection(PCircle Circle, PEllipse Ellipse, PVector[] pntRes)
		{
			ACircle crl = new ACircle(Circle);
			return(crl.IntersectionWith(Ellipse,pntRes));
		}

        /// <summary>
        /// Calculate Intersection between Circle and HEllipse
        /// </summary>
        /// <param name="Circle">Circle</param>
        /// <param name="HEllipse">HEllipse</param>
        /// <param name="pntRes">array of intersection</param>
        /// <returns>number of Intersections</returns>
		public static int Intersection(PCircle Circle, PHEllipse HEllipse, PVector[] pntRes)
		{
			PEllipse elp = new PEllipse(Circle);
			return(HEllipse.IntersectionWith(elp,pntRes));
		}

        /// <summary>
        /// Calculate Intersection between Ellipse and Ellipse
        /// </summary>
        /// <param name="Ellipse1">1 Ellipse</param>
        /// <param name="Ellipse2">2 Ellipse</param>
        /// <param name="pntRes">array of intersection</param>
        /// <returns>number of Intersections</returns>
		public static int Intersection(PEllipse Ellipse1, PEllipse Ellipse2, PVector[] pntRes)
		{
			AEllipse elp = new AEllipse(Ellipse1);
			return(elp.IntersectionWith(Ellipse2,pntRes));
		}

        /// <summary>
        /// Calculate Intersection between Ellipse and HEllipse
        /// </summary>
        /// <param name="Ellipse">ellipse</param>
        /// <param name="HEllipse">hellipse</param>
        /// <param name="pntRes">array of intersection</param>
        /// <returns>number of Intersections</returns>
		public static int Intersection(PEllipse Ellipse, PHEllipse HEllipse, PVector[] pntRes)
		{
			return(HEllipse.IntersectionWith(Ellipse,pntRes));
		}

        /// <summary>
        /// Calculate Intersection between HEllipse and HEllipse
        /// </summary>
        /// <param name="Hellipse1">1 HEllipse</param>
        /// <param name="Hellipse2">2 HEllipse</param>
        /// <param name="pntRes">array of intersection</param>
        /// <returns>number of Intersections</returns>
		public static int Intersection(PHEllipse Hellipse1, PHEllipse Hellipse2, PVector[] pntRes)
		{
			return(PCurve.Intersection(Hellipse1,Hellipse2,pntRes));
		}
		
        /// <summary>
        /// Create tangent from Point_A to Circle
        /// </summary>
        /// <param name="pntA">point from which we create tangent</param>
        /// <param name="Circle">circle to which we create tangent</param>
        /// <param name="pntRes">array of tangent from pntA to Circle</param>
        /// <returns>0 - if there aren't tangent else 1 or 2</returns>
		public static int TangentLine(PVector pntA, PCircle Circle, PVector[] pntRes)
		{
			PEllipse elp = new PEllipse(Circle);
			return(elp.TangentLine(pntA,pntRes));
		}

        /// <summary>
        /// Create tangent from Point_A to Ellipse
        /// </summary>
        /// <param name="pntA">point from which we create tangent</param>
        /// <param name="Ellipse">ellipse to which we create tangent</param>
        /// <param name="pntRes">array of tangent from pntA to Ellipse</param>
        /// <returns>0 - if there aren't tangent else 1 or 2</returns>
		public static int TangentLine(PVector pntA, PEllipse Ellipse, PVector[] pntRes)
		{
			return(Ellipse.TangentLine(pntA,pntRes));
		}

        /// <summary>
        /// Create tangent from Point_A to HEllipse
        /// </summary>
        /// <param name="pntA">point from which we create tangent</param>
        /// <param name="HEllipse">hellipse to which we create tangent</param>
        /// <param name="pntRes">array of tangent from pntA to HEllipse</param>
        /// <returns>0 - if there aren't tangent else 1 or 2</returns>
		public static int TangentLine(PVector pntA, PHEllipse HEllipse, PVector[] pntRes)
		{
			return(HEllipse.TangentLine(pntA,pntRes));
		}

        /// <summary>
        /// Create tangent from Circle to Circle
        /// </summary>
        /// <param name="Circle1">from circle</param>
        /// <param name="Circle2">to circle</param>
        /// <param name="pntRes1">array of starts of tangentlines from Circle1</param>
        /// <param name="pntRes2">array of ends of tangentlines from Circle2</param>
        /// <returns>4 - if there are 4 tangent, 2 - if there are 2 tangents</returns>
        public static int TangentLine(PCircle Circle1, PCircle Circle2, PVector[] pntRes1, PVector[] pntRes2)
		{
			ACircle crl1 = new ACircle(Circle1);
			ACircle crl2 = new ACircle(Circle2);
			return(PCurve.TangentLine(crl1,crl2,pntRes1,pntRes2));
		}

        /// <summary>
        /// Create tangent from Circle to Ellipse
        /// </summary>
        /// <param name="Circle">from circle</param>
        /// <param name="Ellipse">to Ellipse</param>
        /// <param name="pntResC">array of starts of tangentlines from circle</param>
        /// <param name="pntResE">array of ends of tangentlines from Ellipse</param>
        /// <returns>4 - if there are 4 tangent, 2 - if there are 2 tangents</returns>
		public static int TangentLine(PCircle Circle, PEllipse Ellipse, PVector[] pntResC, PVector[] pntResE)
		{
			ACircle crl = new ACircle(Circle);
			AEllipse elp = new AEllipse(Ellipse);
			return(PCurve.TangentLine(crl,elp,pntResC,pntResE));
		}

        /// <summary>
        /// Create tangent from Circle to HEllipse
        /// </summary>
        /// <param name="Circle">from circle</param>
        /// <param name="HEllipse">to Hellipse</param>
        /// <param name="pntResC">array of starts of tangentlines from circle</param>
        /// <param name="pntResH">array of ends of tangentlines from Hellipse</param>
        /// <returns>4 - if there are 4 tangent, 2 - if there are 2 tangents</returns>
		public static int TangentLine(PCircle Circle, PHEllipse HEllipse, PVector[] pntResC, PVector[] pntResH)
		{
			ACircle crl = new ACircle(Circle);
			return(PCurve.TangentLine(crl,HEllipse,pntResC,pntResH));
		}

        /// <summary>
        /// Create tangent from Ellipse to Ellipse
        /// </summary>
        /// <param name="Ellipse1">from ellipse</param>
        /// <param name="Ellipse2">to ellipse</param>
        /// <param name="pntRes1">array of starts of tangentlines from Ellipse1</param>
        /// <param name="pntRes2">array of ends of tangentlines from Ellipse2</param>
        /// <returns>4 - if there are 4 tangent, 2 - if there are 2 tangents</returns>
		public static int TangentLine(PEllipse Ellipse1, PEllipse Ellipse2, PVector[] pntRes1, PVector[] pntRes2)
		{
			AEllipse elp1 = new AEllipse(Ellipse1);
			AEllipse elp2 = new AEllipse(Ellipse2);
			return(PCurve.TangentLine(elp1,elp2,pntRes1,pntRes2));
		}

        /// <summary>
        /// Create tangent from Ellipse to HEllipse
        /// </summary>
        /// <param name="Ellipse">from ellipse</param>
        /// <param name="HElps">to Hellipse</param>
        /// <param name="pntResE">array of starts of tangentlines from Ellipse</param>
        /// <param name="pntResH">array of ends of tangentlines from Hellipse</param>
        /// <returns>4 - if there are 4 tangent, 2 - if there are 2 tangents</returns>
		public static int TangentLine(PEllipse Ellipse, PHEllipse HElps, PVector[] pntResE, PVector[] pntResH)
		{
			AEllipse elp = new AEllipse(Ellipse);
			return(PCurve.TangentLine(elp,HElps,pntResE,pntResH));
		}

        /// <summary>
        /// Create tangent from HEllipse to HEllipse
        /// </summary>
        /// <param name="Helps1">from Hellipse</param>
        /// <param name="Helps2">to Hellipse</param>
        /// <param name="pntRes1">array of starts of tangentlines from Helps1</param>
        /// <param name="pntRes2">array of ends of tangentlines from Helps2</param>
        /// <returns>4 - if there are 4 tangent, 2 - if there are 2 tangents</returns>
		public static int TangentLine(PHEllipse Helps1, PHEllipse Helps2, PVector[] pntRes1, PVector[] pntRes2)
		{
			return(PCurve.TangentLine(Helps1,Helps2,pntRes1,pntRes2));
		}

		/// <returns> Max distance between 2 circles
		/// </returns>
		public static double MaxDistance(PCircle Circle1, PCircle Circle2, PVector pntRes1, PVector pntRes2)
		{
			ACircle crl1 = new ACircle(Circle1);
			ACircle crl2 = new ACircle(Circle2);
			return (PCurve.MaxDistance(crl1,crl2,pntRes1,pntRes2));
		}

		/// <returns> Max distance between Circle and Ellipse
		/// </returns>
		public static double MaxDistance(PCircle Circle, PEllipse Ellipse, PVector pntResC, PVector pntResE)
		{
			ACircle crl = new ACircle(Circle);
			AEllipse ell = new AEllipse(Ellipse);
			return (PCurve.MaxDistance(crl,ell,pntResC,pntResE));
		}

		/// <returns> Max distance between Circle and HEllipse
		/// </returns>
		public static double MaxDistance(PCircle Circle, PHEllipse HEllipse, PVector pntResC, PVector pntResH)
		{
			ACircle crl = new ACircle(Circle);
			return (PCurve.MaxDistance(crl,HEllipse,pntResC,pntResH));
		}

		/// <returns> Max distance between 2 Ellipses
		/// </returns>
		public static double MaxDistance(PEllipse Ellipse1, PEllipse Ellipse2, PVector pntRes1, PVector pntRes2)
		{
			AEllipse ell1 = new AEllipse(Ellipse1);
			AEllipse ell2 = new AEllipse(Ellipse2);
			return (PCurve.MaxDistance(ell1,ell2,pntRes1,pntRes2));
		}

		/// <returns> Max distance between Ellipse and HEllipse
		/// </returns>
		public static double MaxDistance(PEllipse Ellipse, PHEllipse HElps, PVector pntResE, PVector pntResH)
		{
			AEllipse ell = new AEllipse(Ellipse);
			return(PCurve.MaxDistance(ell,HElps,pntResE,pntResH));
		}

		/// <returns> Max distance between 2 HEllipses
		/// </returns>
		public static double MaxDistance(PHEllipse Helps1, PHEllipse Helps2, PVector pntRes1, PVector pntRes2)
		{
			return(PCurve.MaxDistance(Helps1,Helps2,pntRes1,pntRes2));
		}

		/// <returns> Min distance between 2 circles
		/// </returns>
		public static double MinDistance(PCircle Circle1, PCircle Circle2, PVector pntRes1, PVector pntRes2)
		{
			ACircle crl1 = new ACircle(Circle1);
			ACircle crl2 = new ACircle(Circle2);
			return (PCurve.MinDistance(crl1,crl2,pntRes1,pntRes2));
		}

		/// <returns> Min distance between Circle and Ellipse
		/// </returns>
		public static double MinDistance(PCircle Circle, PEllipse Ellipse, PVector pntResC, PVector pntResE)
		{
			ACircle crl = new ACircle(Circle);
			AEllipse ell = new AEllipse(Ellipse);
			return (PCurve.MinDistance(crl,ell,pntResC,pntResE));
		}

		/// <returns> Min distance between Circle and HEllipse
		/// </returns>
		public static double MinDistance(PCircle Circle, PHEllipse HEllipse, PVector pntResC, PVector pntResH)
		{
			ACircle crl = new ACircle(Circle);
			return (PCurve.MinDistance(crl,HEllipse,pntResC,pntResH));
		}

		/// <returns> Min distance between 2 Ellipses
		/// </returns>
		public static double MinDistance(PEllipse Ellipse1, PEllipse Ellipse2, PVector pntRes1, PVector pntRes2)
		{
			AEllipse ell1 = new AEllipse(Ellipse1);
			AEllipse ell2 = new AEllipse(Ellipse2);
			return (PCurve.MinDistance(ell1,ell2,pntRes1,pntRes2));
		}

		/// <returns> Min distance between Ellipse and HEllipse
		/// </returns>
		public static double MinDistance(PEllipse Ellipse, PHEllipse HElps, PVector pntResE, PVector pntResH)
		{
			AEllipse ell = new AEllipse(Ellipse);
			return(PCurve.MinDistance(ell,HElps,pntResE,pntResH));
		}

		/// <returns> Min distance between 2 HEllipses
		/// </returns>
		public static double MinDistance(PHEllipse Helps1, PHEllipse Helps2, PVector pntRes1, PVector pntRes2)
		{
			return(PCurve.MinDistance(Helps1,Helps2,pntRes1,pntRes2));
		}


        /// <summary>
        /// Create Tangent Circle
        /// </summary>
        /// <param name="Circle1">1 circle</param>
        /// <param name="Circle2">2 circle</param>
        /// <param name="Circle3">3 circle</param>
        /// <param name="crlRes">array of result circles</param>
        /// <returns>number of circles</returns>
        public static int TangentCircle(PCircle Circle1, PCircle Circle2, PCircle Circle3, PCircle[] crlRes)
		{
			CTang3C tang = new CTang3C(Circle1,Circle2,Circle3);
			return(tang.TCircle(crlRes));
		}
		
        /// <summary>
        /// Create Junctional Line between Line and Circle
        /// </summary>
		public static int JunctionLineCircleR(PLine Line, PCircle Circle, double R, PVector[] pntCenterRes, PVector[] pntLineRes, PVector[] pntCircleRes)
		{
			// Everything is worked in a frame with its origin at the line start P0, and P0 is
			// added back when the results are written. C is the circle center in that frame.
			PVector C = new PVector(Circle.center_x() - Line.start().x, Circle.center_y() - Line.start().y);  
			PVector D = new PVector(Line.end().x - Line.start().x, Line.end().y - Line.start().y); 
			PVector P0 = Line.start();

			// d is the squared length of the line. Zero means the start and end coincide, which
			// gives no direction, so no results are produced.
			double d = (D.x * D.x) + (D.y * D.y);
			if (d == 0) return 0;
			PVector E = new PVector(D.x / D.Length(), D.y / D.Length());
			double r = Circle.radius();
			// H is the projection of C onto the line direction, the foot of the perpendicular from
			// the center. For example, D = (4,0) and C = (1,3) give H = (1,0).
			PVector H = new PVector((D.x * C.x + D.y * C.y) * D.x / d, (D.x * C.x + D.y * C.y) * D.y / d);
			// N runs from the foot to the center, and h is the distance from the center to the
			// line. In the example above, N = (0,3) and h = 3.
			PVector N = new PVector(C.x - H.x, C.y - H.y);
			double h = N.Length();
			// K is the unit normal pointing toward the circle side. When the center lies on the
			// line (h = 0), the left-hand normal of E is used instead.
			PVector K = new PVector(-E.y, E.x);
			if (h > 0)
			{
				K.ReInit(N.x / h, N.y / h);
			}
			double l = 0;
			double R1 = 0;
			double r1 = 0;
			double r2;
			int count = 0;

			// Branch for when the circle lies wholly on one side of the line. Results 0 and 1 are
			// fillets tangent to the line and outside the circle, placed symmetrically along the
			// line at ±R1 from H.
			if (h > r)
			{
				// A fillet of radius R cannot reach across the gap between the line and the circle
				// when 2R < h − r; no result arrays are written in that case.
				if (R < (h - r) / 2) return 0;

				// R1 is the offset along the line from H to the fillet's contact point. It follows
				// from the distance between centers equalling r + R. For example, r = 1, R = 2 and
				// h = 4 give R1 = √(9 − 4) ≈ 2.236.
				R1 = System.Math.Sqrt((r + R) * (r + R) - (h - R) * (h - R));
				// r1 is the along-line component of the contact point on the circle, found by
				// dividing the center-to-center segment in the ratio r : R.
				r1 = R1 * r / (R + r);
				r2 = System.Math.Sqrt(r * r - r1 * r1);
				if (R < h) l = h - r2;
				if (R > h) l = h + r2;
				if (R == h) l = h;
				count += 2;

				// All array slots 0–3 must be allocated by the caller, because these assignments
				// write into existing vectors.
				pntCenterRes[0].x = H.x + E.x * R1 + K.x * R + P0.x;
				pntCenterRes[0].y = H.y + E.y * R1 + K.y * R + P0.y;
				pntLineRes[0].x = H.x + E.x * R1 + P0.x;
				pntLineRes[0].y = H.y + E.y * R1 + P0.y;
				pntCircleRes[0].x = H.x + E.x * r1 + K.x * l + P0.x;
				pntCircleRes[0].y = H.y + E.y * r1 + K.y * l + P0.y;

				pntCenterRes[1].x = H.x - E.x * R1 + K.x * R + P0.x;
				pntCenterRes[1].y = H.y - E.y * R1 + K.y * R + P0.y;
				pntLineRes[1].x = H.x - E.x * R1 + P0.x;
				pntLineRes[1].y = H.y - E.y * R1 + P0.y;
				pntCircleRes[1].x = H.x - E.x * r1 + K.x * l + P0.x;
				pntCircleRes[1].y = H.y - E.y * r1 + K.y * l + P0.y;
			}
			
			// The second pair of fillets, with R > r, encloses the circle. The distance between
			// centers is R − r, and slots 2 and 3 are filled.
			if ((h > r) && (R > r) && (R >= (h + r) / 2))
			{
				if (R >= h)
				{
					R1 = System.Math.Sqrt((R-r) * (R-r) - (R-h) * (R-h));
					r1 = - (R1 * r) / (R-r);
					r2 = System.Math.Sqrt(r * r - r1 * r1);
					l = (h - r2);
				}
				if (R < h)
				{
					R1 = System.Math.Sqrt((R-r) * (R-r) - (R-h) * (R-h));
					// r1 is negative here because the contact point on the circle lies on the far
					// side, away from the fillet center.
					r1 = - (R1 * r) / (R-r);
					r2 = System.Math.Sqrt(r * r - r1 * r1);
					l = (h + r2);
				}
				count += 2;

				pntCenterRes[2].x = H.x + E.x * R1 + K.x * R + P0.x;
				pntCenterRes[2].y = H.y + E.y * R1 + K.y * R + P0.y;
				pntLineRes[2].x = H.x + E.x * R1 + P0.x;
				pntLineRes[2].y = H.y + E.y * R1 + P0.y;
				pntCircleRes[2].x = H.x + E.x * r1 + K.x * l + P0.x;
				pntCircleRes[2].y = H.y + E.y * r1 + K.y * l + P0.y;

				pntCenterRes[3].x = H.x - E.x * R1 + K.x * R + P0.x;
				pntCenterRes[3].y = H.y - E.y * R1 + K.y * R + P0.y;
				pntLineRes[3].x = H.x - E.x * R1 + P0.x;
				pntLineRes[3].y = H.y - E.y * R1 + P0.y;
				pntCircleRes[3].x = H.x - E.x * r1 + K.x * l + P0.x;
				pntCircleRes[3].y = H.y - E.y * r1 + K.y * l + P0.y;
			}

			// Branch for when the line cuts the circle (h < r). Slots 0 and 1 are tangent
			// externally, using the same formulas as the h > r case.
			if (h < r)
			{
				R1 = System.Math.Sqrt((r + R) * (r + R) - (h - R) * (h - R));
				r1 = R1 * r / (R + r);
				r2 = System.Math.Sqrt(r * r - r1 * r1);
				if (R < h) l = h - r2;
				if (R > h) l = h + r2;
				if (R == h) l = h;
				count += 2;

				pntCenterRes[0].x = H.x + E.x * R1 + K.x * R + P0.x;
				pntCenterRes[0].y = H.y + E.y * R1 + K.y * R + P0.y;
				pntLineRes[0].x = H.x + E.x * R1 + P0.x;
				pntLineRes[0].y = H.y + E.y * R1 + P0.y;
				pntCircleRes[0].x = H.x + E.x * r1 + K.x * l + P0.x;
				pntCircleRes[0].y = H.y + E.y * r1 + K.y * l + P0.y;

				pntCenterRes[1].x = H.x - E.x * R1 + K.x * R + P0.x;
				pntCenterRes[1].y = H.y - E.y * R1 + K.y * R + P0.y;
				pntLineRes[1].x = H.x - E.x * R1 + P0.x;
				pntLineRes[1].y = H.y - E.y * R1 + P0.y;
				pntCircleRes[1].x = H.x - E.x * r1 + K.x * l + P0.x;
				pntCircleRes[1].y = H.y - E.y * r1 + K.y * l + P0.y;
			}

			// The second pair for a secant line lies on the opposite side of the line, −K·R, so
			// the fillets sit in the other half-plane.
			if (h < r)
			{
				R1 = System.Math.Sqrt((r + R) * (r + R)- (h + R) * (h + R));
				r1 = R1 * r / (R + r);
				r2 = System.Math.Sqrt(r * r - r1 * r1);
				l = h - r2;
				count += 2;
				
				pntCenterRes[2].x = H.x + E.x * R1 - K.x * R + P0.x;
				pntCenterRes[2].y = H.y + E.y * R1 - K.y * R + P0.y;
				pntLineRes[2].x = H.x + E.x * R1 + P0.x;
				pntLineRes[2].y = H.y + E.y * R1 + P0.y;
				pntCircleRes[2].x = H.x + E.x * r1 + K.x * l + P0.x;
				pntCircleRes[2].y = H.y + E.y * r1 + K.y * l + P0.y;

				// When h equals r exactly, no branch runs and 0 is returned, so a line tangent to
				// the circle gives no fillets.
				pntCenterRes[3].x = H.x - E.x * R1 - K.x * R + P0.x;
				pntCenterRes[3].y = H.y - E.y * R1 - K.y * R + P0.y;
				pntLineRes[3].x = H.x - E.x * R1 + P0.x;
				pntLineRes[3].y = H.y - E.y * R1 + P0.y;
				pntCircleRes[3].x = H.x - E.x * r1 + K.x * l + P0.x;
				pntCircleRes[3].y = H.y - E.y * r1 + K.y * l + P0.y;
			}
			return count;
		}
		
		
		/// <returns> the center of circle, which is cenetered the ellipses
		/// </returns>
		public static int ExTangentCircleR(double R, PEllipse Ellipse1, PEllipse Ellipse2, PVector[] centerRes)
		{
			// The fillet centers lie on curves offset by R from each ellipse, so their
			// intersections are the candidate centers.
			PHEllipse hElp1 = new PHEllipse(Ellipse1,R);
			PHEllipse hElp2 = new PHEllipse(Ellipse2,R);
			int k =	PCurve.Intersection(hElp1,hElp2,centerRes);
			return(k);
		}
	}

}

using System;
using drarebex.sys;
using CyteRel.bCAD4;

namespace Geometry
{
	/// <summary>
	/// Description of Circle.
	/// </summary>
	public class PCircle : PObject
	{
		private double center_x_Renamed_Field;
		private double center_y_Renamed_Field;
		private double radius_Renamed_Field;

		/// <summary>
		/// The 2 passed to the base constructor is the same for all PCircle constructors.
		/// </summary>
		public PCircle(double x, double y, double R) : base(2)
		{
			center_x_Renamed_Field = x;
			center_y_Renamed_Field = y;
			radius_Renamed_Field = R;
		}
		public PCircle(PVector C, double R) : this(C.x, C.y, R)
		{
		}
		/// <summary>
		/// The radius is the distance from C to pnt, so pnt lies on the circle.
		/// </summary>
		public PCircle(PVector C, PVector pnt) :base(2)
		{
			center_x_Renamed_Field = C.x;
			center_y_Renamed_Field = C.y;
			radius_Renamed_Field = Math.Sqrt((C.x - pnt.x) * ( C.x - pnt.x) + (C.y - pnt.y) * (C.y - pnt.y));
		}
		
		///<summary>
		/// Re-Initialises the circle 
		///</summary>
		///<param name="x"> Center coordinate</param>
		///<param name="y"> Center coordinate</param>
		///<param name="R"> Radius</param>
		///<returns> void </returns>
		public virtual void ReInit(double x, double y, double R)
		{
			center_x_Renamed_Field = x;
			center_y_Renamed_Field = y;
			radius_Renamed_Field = R;
		}
		
		///<summary>
		/// Getd radius
		///</summary>
		///<returns> radius </returns>
		public virtual double radius()
		{
			return radius_Renamed_Field;
		}
		
		/// <summary>
		/// Gets x coordinate of center
		/// </summary>
		/// <returns> x coordinate of center </returns>
		public virtual double center_x()
		{
			return center_x_Renamed_Field;
		}
		
		/// <summary>
		/// Gets y coordinate of center
		/// </summary>
		/// <returns> y coordinate of center </returns>
		public virtual double center_y()
		{
			return center_y_Renamed_Field;
		}
		
		///<summary>
		/// Gets center coordinates
		///</summary>
		///<returns> center coordinates </returns>
		public virtual PVector center()
		{
			return new PVector(center_x_Renamed_Field, center_y_Renamed_Field);
		}
		
		///<summary>
		/// Defines whether line OA is perpendicular to circle
		///</summary>
		///<param name="pntA"> Outer point of segment </param>
		///<param name="Res"> Found Perpendicular points coordinats </param>
		///<returns>Number of perpendicular points found</returns>
		public virtual int Perpendicular(PVector pntA, PVector[] Res)
		{
			double d1, d2, D;
			d1 = pntA.x - center_x_Renamed_Field; // distances from center to the given point.
			d2 = pntA.y - center_y_Renamed_Field;
			D = Math.Sqrt(d1 * d1 + d2 * d2);		// distance from center to the given point.
			
			if (D < PGeoSnap.ZERO_COMPUTER) return 0;
			
			d1 = d1 * radius_Renamed_Field / D;
			d2 = d2 * radius_Renamed_Field / D;
			Res[0].ReInit(center_x_Renamed_Field + d1, center_y_Renamed_Field + d2);
			Res[1].ReInit(center_x_Renamed_Field - d1, center_y_Renamed_Field - d2);
			return 2;
		}
		
		
		///<summary>
		/// Defines whether line OA hits circle: Finds intersection point.
		///</summary>
		///<param name="pntA"> Outher point of segment</param>
		///<param name="Res">Intersection point coordinates</param>
		///<returns>True - there are intersection, false else</returns>
		public virtual bool IntersectionWithAxisOA(PVector pntA, PVector Res)
		{
			// when pnt_Start is in center, don't use this method
			double d1, d2, D;
			d1 = pntA.x - center_x_Renamed_Field; // distances from center to the given point.
			d2 = pntA.y - center_y_Renamed_Field;
			D = Math.Sqrt(d1 * d1 + d2 * d2);		// distance from center to the given point.

			if(D < 1e-100) return false;
			
			Res.ReInit(center_x_Renamed_Field + d1 * radius_Renamed_Field / D, center_y_Renamed_Field + d2 * radius_Renamed_Field / D);
			return true;
		}
		
		///<summary>
		/// Searches Perpendicular from given external point to the circle
		///</summary>
		///<param name="pntA"> Point for with perpendicular is searched</param>
		///<param name="LocRes"> Perpendicular point coordinates </param>
		///<returns> True -there is perpendicular False - else </returns>
		public virtual bool Perpendicular(PVector pntA, PVector LocRes)
		{
			PVector[] Res = { new PVector(0, 0), new PVector(0, 0) };
			if (Perpendicular(pntA, Res) == 2)
			{
				if (Util.Distance(LocRes, Res[0]) < Util.Distance(LocRes, Res[1]))
					LocRes.ReInit(Res[0]);
				else
					LocRes.ReInit(Res[1]);
			}
			else
				return false;
			return true;
		}
		
		///<summary>
		/// Calculates distance from circle 
		///</summary>
		///<param name="pntA"> Point from teih distance is calculated</param>
		///<returns> distance </returns>
		public virtual double Distance(PVector pntA)
		{
			double d1, d2, D;
			d1 = pntA.x - center_x_Renamed_Field;	// distances from center to given point.
			d2 = pntA.y - center_y_Renamed_Field;
			D = Math.Sqrt(d1 * d1 + d2 * d2);// distance from center to given point.

			return D - radius_Renamed_Field;
		}

		
		///<summary>
		/// Finds common tangent lines of the two circles.
		///</summary>
		///<param name="c1"> First circle </param>
		///<param name="c2"> Second circle </param>
		///<param name="lnRes"> Tangent lines coordinates </param>
		///<returns> number of tangent lines found </returns>
		public static int ExternalTangentLine(PCircle c1, PCircle c2, PLine[] lnRes)
		{
			double c1_x = c1.center_x();
			double c1_y = c1.center_y();
			double c2_x = c2.center_x();
			double c2_y = c2.center_y();
			double r1 = c1.radius();
			double r2 = c2.radius();
			double r3 = Math.Sqrt( (c1_x - c2_x) * (c1_x - c2_x) + (c1_y - c2_y) *
			                       (c1_y -c2_y));
			
			// Concentric circles have no direction between them, so no tangents are computed.
			if(r3 == 0) return 0;
			
			// Parameters
			PVector U = new PVector((c2_x - c1_x) / r3, (c2_y - c1_y) / r3);


			PVector V = new PVector(-U.y, U.x);
			
			double a = (r1 - r2) / r3;
			// No common tangent exists when |r1 - r2| > d, that is when one circle lies inside the other.
			if (a * a > 1) return 0;
			double b = Math.Sqrt(1 - a*a);
			
			PVector PH;
			PVector PL;
			
			// First tangent
			PH = new PVector(0, 0); 
			PH.Add(U);
			PH.MultL(a);
			
			PL = new PVector(V.x, V.y);
			PL.MultL(b);
			PH.Add(PL);
			
			// The same unit direction a·U ± b·V, scaled by each radius, gives the touching point
			// on each circle.
			PL.ReInit(PH.x, PH.y);
			PH.MultL(r1);
			PL.MultL(r2);
			
			PVector p1 = new PVector(c1_x + PH.x, c1_y + PH.y);
			PVector p2 = new PVector(c2_x + PL.x, c2_y + PL.y);
			
			lnRes[0].ReInit(p1, p2);
			
			// Second tangent
			PH.ReInit(0, 0); PH.Add(U); PH.MultL(a);
			PL.ReInit(0, 0); PL.Add(V); PL.MultL(-b);
			PH.Add(PL);
			
			PL.ReInit(0, 0); PL.Add(PH);
			
			PH.MultL(r1);
			PL.MultL(r2);
			
			p1.ReInit(c1_x + PH.x, c1_y + PH.y);
			p2.ReInit(c2_x + PL.x, c2_y + PL.y);

			lnRes[1].ReInit(p1, p2);
			
			return 2;
		}
		
		///<summary>
		/// Draws circles
		///</summary>
		///<returns> void  </returns>
		public virtual void  Draw()
		{
			double[] center = new double[3];
			double r = radius_Renamed_Field;
			
			center[0] = center_x_Renamed_Field;
			center[1] = center_y_Renamed_Field;
			center[2] = 0;
			
			// нарисование круга
			bCAD.setColor(color);
			bCAD.createCircleA
			          (center, r);
			             
		}
	}
}

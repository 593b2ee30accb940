/*
 * Static helpers for angles and lengths between 3D points, and for formatting degrees as degrees,
 * minutes and seconds.
 */
using System;
using System.Windows.Forms;
using CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces;
using CyteRel.Plugins.Standard.Surfaces;
using CyteRel.bCAD4;
using drarebex.ui;
using CyteRel.Plugins.Standard.Surfaces.Editors;

namespace CyteRel.Plugins.Standard
{
	public class Util3D {
		
		/// <summary>
		/// Returns the angle at point2 between the directions to point1 and point3, in radians, or
		/// NaN if any point has fewer than three coordinates; e.g. (1,0,0), the origin and (0,1,0)
		/// give π/2.
		/// </summary>
		public static double getAngle(double []point1,double []point2, double []point3){
		
			if(point1.Length<3 || point2.Length<3 || point3.Length<3){
				return double.NaN;
			}
			
			double vect1_x=(point2[0]-point1[0]);
			double vect1_y=(point2[1]-point1[1]);
			double vect1_z=(point2[2]-point1[2]);
		
			double vect2_x=(point2[0]-point3[0]);
			double vect2_y=(point2[1]-point3[1]);
			double vect2_z=(point2[2]-point3[2]);
		
			double cos_angle=(vect1_x*vect2_x+vect1_y*vect2_y+vect1_z*vect2_z)/
				Math.Sqrt((vect1_x*vect1_x+vect1_y*vect1_y+vect1_z*vect1_z)*
				          (vect2_x*vect2_x+vect2_y*vect2_y+vect2_z*vect2_z));
			
			return Math.Acos(cos_angle);
		}
		
		/// <summary>
		/// Returns the direction of the vector from (x2,y2) to (x1,y1) as an angle in [0, 2π) from
		/// the x axis; e.g. (0,0) against (1,0) gives π. Equal points give NaN.
		/// </summary>
		public static double getAbsoluteAngle(double x1,double y1,double x2,double y2){
			double len = Math.Sqrt((x1-x2)*(x1-x2)+(y1-y2)*(y1-y2));
			
			double [] vect;
			vect = new double []{x1-x2,y1-y2};
			double sin_angle = (vect[0]/len);
			double angle = Math.Acos(sin_angle);
			
			if(vect[1]<0) angle = 2*Math.PI-angle;

			return angle;
		}
		
		
		
		
		public static double radiansToDegrees(double value){
			return value*180/Math.PI;
		}
		
		/// <summary>
		/// Truncates each part toward zero and pads minutes and seconds to two digits, so 30.5
		/// gives 30°30'00". Infinite or NaN input gives null.
		/// </summary>
		public static string degreesToDegMinSec(double value){
			string deg_min_sec=null;
			
			if(System.Double.IsInfinity(value) || System.Double.IsNaN(value)){
				return deg_min_sec;
			}
			
			int dm;
			double d=value;
			dm=(int)(d);
			deg_min_sec=dm+"°";
			
			d=(d-dm)*60;
			dm=(int)(d);
			string str=dm+"'";
			if(str.Length==2){
				str="0"+str;
			}
			deg_min_sec+=str;
			
			
			d=(d-dm)*60;
			dm=(int)(d);
			str=dm+"\"";
			if(str.Length==2){
				str="0"+str;
			}
			deg_min_sec+=str;
			return deg_min_sec;
		}
		
		
		

		public static double getLenght(double []start, double []end){
			double vect_0=end[0]-start[0];
			double vect_1=end[1]-start[1];
			double vect_2=end[2]-start[2];
			return Math.Sqrt(vect_0*vect_0+vect_1*vect_1+vect_2*vect_2);
		}
		

		/// <summary>
		/// Fills angles with the angle between the direction's projection and one axis per plane:
		/// YZ from the y axis, ZX from the z axis, and XY from the x axis. Returns false if any
		/// array has fewer than three entries.
		/// </summary>
		public static bool getLeadingAngles(double []start, double []end,double []angles)
		{
			if(start.Length<3 || end.Length<3 || angles.Length<3) return false;
			
			double vect_0=end[0]-start[0];
			double vect_1=end[1]-start[1];
			double vect_2=end[2]-start[2];
			
			
			// cos
			angles[0]=Math.Acos(vect_1/Math.Sqrt(vect_1*vect_1+vect_2*vect_2));
			angles[1]=Math.Acos(vect_2/Math.Sqrt(vect_2*vect_2+vect_0*vect_0));
			angles[2]=Math.Acos(vect_0/Math.Sqrt(vect_1*vect_1+vect_0*vect_0));
			
			return true;
		}
	}

}

using System;
using CyteRel.bCAD4;

namespace Geometry
{

	///<summary>
	/// Ellipse as a parametric curve.
	///</summary>
	public class AEllipse:PCurve
	{
		// Ellipse parameters
		private  double center_x, center_y, radius_a, radius_b, angle_a; 
		
		// (A x B) (rotation matrix) * (parallel translation parameters) 
		private  double A_x, A_y, B_x, B_y; 
		
		public AEllipse(PVector Center, double a, double b, double Angle)
		{
			center_x = Center.x;
			center_y = Center.y;
			radius_a = a;
			radius_b = b;
			angle_a = Angle;
			// For Angle = 0: A = (a, 0), B = (0, b), giving x = a·cos t + cx and y = b·sin t + cy.
			A_x = Math.Cos(Angle) * radius_a;
			A_y = Math.Sin(Angle) * radius_a;
			B_x = - Math.Sin(Angle) * radius_b;
			B_y = Math.Cos(Angle) * radius_b;
		}
		///<summary>
		/// Constructor 2:
		/// From another PEllipse
		///</summary>
		///<param name="Ellipse"> Basic  Ellipse </param>
		public AEllipse(PEllipse Ellipse):this(Ellipse.center(), Ellipse.radius_a(), Ellipse.radius_b(), Ellipse.angle())
		{
		}
		
		/// <summary>
		/// A circle of the larger radius encloses the ellipse; it is created only once.
		/// </summary>
		public override void InitExternalCircle()
		{
			if(External == null)
			{
				double r = (radius_a < radius_b) ? radius_b : radius_a;
				this.External = new PCircle(center_x, center_y, r);
			}
		}
		
		public override void InitInternalCircle()
		{
			if(Internal == null)
			{
				double r = (radius_a > radius_b) ? radius_b : radius_a;
				this.Internal = new PCircle(center_x, center_y, r);
			}
		}
		
		/**
		* PCurve abstract methods
		*/
		
		///<summary>
		/// Gets x argument derivative of degree 0f t !
		///</summary>
		///<param name="t"> Normal parameter </param>
		///<returns> x(t) </returns>
		public override double x_arg_prim0(double t)
		{
			return A_x * Math.Cos(t) + B_x * Math.Sin(t) + center_x;
		}
		
		///<summary>
		/// Gets y argument derivative of degree 0f t !
		///</summary>
		///<param name="t"> Normal parameter </param>
		///<returns> y(t) </returns>
		public override double y_arg_prim0(double t)
		{
			return A_y * Math.Cos(t) + B_y * Math.Sin(t) + center_y;
		}
		
		///<summary>
		/// Gets x argument derivative of degree 1f t 
		///</summary>
		///<param name="t"> Normal parameter </param>
		///<returns> x'(t) </returns>
		public override double x_arg_prim1(double t)
		{
			return - A_x * Math.Sin(t) + B_x * Math.Cos(t);
		}
		
		///<summary>
		/// Gets y argument derivative of degree 1f t
		///</summary>
		///<param name="t"> Normal parameter </param>
		///<returns> y'(t) </returns>
		public override double y_arg_prim1(double t)
		{
			return - A_y * Math.Sin(t) + B_y * Math.Cos(t);
		}
		
		///<summary>
		/// Gets x argument derivative of degree 2f t
		///</summary>
		///<param name="t"> Normal parameter </param>
		///<returns> x''(t) </returns>
		public override double x_arg_prim2(double t)
		{
			// The second derivative is minus the point measured from the center.
			return - (A_x * Math.Cos(t) + B_x * Math.Sin(t));
		}
		
		///<summary>
		/// Gets y argument derivative of degree 2f t
		///</summary>
		///<param name="t"> Normal parameter </param>
		///<returns> y''(t) </returns>
		public override double y_arg_prim2(double t)
		{
			return -(A_y * Math.Cos(t) + B_y * Math.Sin(t));
		}
		
		public override void Draw()
		{
			double[] center = new double[3];
			
			double majorr = radius_a;
			double minorr = radius_b;
			double ange = angle_a;
			
			center[0] = center_x;
			center[1] = center_y;
			center[2] = 0;

			bCAD.setColor(color);
			bCAD.createEllipse(center, majorr, minorr, ange);
		}
	}
}

using System;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Tangent
{
	/// <summary>
	/// Summary description for Circle.
	/// </summary>
	public class ACircle : PCurve
	{
		/// <summary>
		/// The center is copied rather than kept as a reference, so later changes to the caller's
		/// vector do not move the circle.
		/// </summary>
		private PVector center;
		private double radius;

		internal ACircle(PVector Cntr, double R)
		{
			center = new PVector(Cntr.x, Cntr.y);
			radius = R;
		}

		internal ACircle(double x, double y, double R)
		{
			center = new PVector(x, y);
			radius = R;
		}

		internal ACircle(PCircle circle)
		{
			// A null circle leaves center null and radius 0, so evaluating or drawing it throws.
			if(circle == null)
			{
				return;
			}

			center = new PVector(circle.center_x(), circle.center_y());
			radius = circle.radius();
		}

        /// <summary>
        /// Initialize 'External'
        /// </summary>
		public override void InitExternalCircle()
        {
			// This is built lazily and only once; later calls keep the first PCircle even if the
			// radius would differ.
			if (External == null)
			{
				External = new PCircle(center, radius);
			}
		}

        /// <summary>
        /// Initialize 'Internal'
        /// </summary>
        public override void InitInternalCircle()
        {
			if (Internal == null)
			{
				Internal = new PCircle(center, radius);
			}
		}

		/// <returns> X coordinate of object
		/// </returns>
		public override double x_arg_prim0(double t)
		{
			// Parameter t is an angle in radians. For example, t = 0 gives the point (center.x +
			// radius, center.y).
			return radius * Math.Cos(t) + center.x;
		}

		/// <returns> Y coordinate of object
		/// </returns>
		public override double y_arg_prim0(double t)
		{
			return radius * Math.Sin(t) + center.y;
		}

		/// <returns> X derived coordinate of object
		/// </returns>
		public override double x_arg_prim1(double t)
		{
			// This is the derivative of radius·cos(t). It is tangent to the circle and has length
			// radius.
			return -radius * Math.Sin(t);
		}

		/// <returns> Y derived coordinate of object
		/// </returns>
		public override double y_arg_prim1(double t)
		{
			return radius * Math.Cos(t);
		}

		/// <returns> X second derived coordinate of object
		/// </returns>
		public override double x_arg_prim2(double t)
		{
			// The second derivative points toward the center, being minus the offset from the
			// center.
			return -radius * Math.Cos(t);
		}

		/// <returns> Y second derived coordinate of object
		/// </returns>
		public override double y_arg_prim2(double t)
		{
			return -radius * Math.Sin(t);
		}

		/// method for draw circle
		public override void Draw()
		{
			double[] p1 = new double[3];
			double r = radius;
			p1[0] = center.x;
			p1[1] = center.y;
			p1[2] = 0.0;
			bCAD.setColor(this.color);
			// The circle is drawn flat in the plane z = 0.
			bCAD.createCircleA(p1,r);
		}
	}

}

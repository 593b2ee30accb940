using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Tangent
{
	/// <summary>
	/// Summary description for Line.
	/// </summary>
	public class ALine : PCurve
	{
		/// <summary>
		/// The segment's two end points; parameter 0 maps to start and 1 maps to end.
		/// </summary>
		internal PVector start, end;

		internal ALine(PLine line)
		{
			// A null line leaves start and end null, so evaluating or drawing such an object
			// throws.
			if (line == null) 
			{
				return;
			}

			start = line.start(); 
			end = line.end();
			closed = false;
			// The parameter range is [0, 1], matching the linear interpolation used by the
			// evaluators below.
			b_interval = 0.0;
			e_interval = 1.0;
		}

        /// <summary>
        /// Realy
        /// </summary>
        /// <returns>Do nothing</returns>
        public override void InitExternalCircle()
        {
        }

        /// <summary>
        /// Realy
        /// </summary>
        /// <returns>Do nothing</returns>
		public override void InitInternalCircle()
        {
        }		

		/// <returns> X coordinate of object
		/// </returns>
		public override double x_arg_prim0(double t)
		{
			// Linear interpolation between the end points. For example, start.x = 2, end.x = 6 and
			// t = 0.25 give 3.
			return (start.x * (1 - t) + end.x * t);
		}

		/// <returns> Y coordinate of object
		/// </returns>
		public override double y_arg_prim0(double t)
		{
			return (start.y * (1 - t) + end.y * t);
		}

		/// <returns> X derived coordinate of object
		/// </returns>
		public override double x_arg_prim1(double t)
		{
			// The first derivative is constant along a line and equals the direction vector, so it
			// does not depend on t.
			return (end.x - start.x);
		}

		/// <returns> Y derived coordinate of object
		/// </returns>
		public override double y_arg_prim1(double t)
		{
			return (end.y - start.y);
		}

		/// <returns> X second derived coordinate of object
		/// </returns>
		public override double x_arg_prim2(double t)
		{
			return 0.0;
		}

		/// <returns> Y second derived coordinate of object
		/// </returns>
		public override double y_arg_prim2(double t)
		{
			return 0.0;
		}

		/// method for draw line
		public override void Draw()
		{
			double[] p1 = new double[3];
			double[] p2 = new double[3];
			p1[0] = start.x;
			p1[1] = start.y;
			p1[2] = 0.0;
			p2[0] = end.x;
			p2[1] = end.y;
			p2[2] = 0.0;
			// The line is drawn flat in the plane z = 0.
			bCAD.setColor(this.color);
			bCAD.createLine(p1,p2);
		}
	}

}

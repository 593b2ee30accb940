using System;
using System.Linq;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces
{
	/// <summary>
	/// Bends the points that lie, in the view, inside the rectangle of the two picked corners; the
	/// block counterpart of TFVBend, as TFBTwist is of TFVTwist.
	/// </summary>
	public class TFBBend : TFVBend
	{
		internal double x0, y0, x1, y1;
		internal Tform vt;
		internal double[] fc = new double[3];
		internal double[] lc = new double[3];

		public TFBBend(double[] fc, double[] lc, double[] centre, double[] spoint) : base(null, centre, spoint)
		{
			this.fc[0] = fc[0]; this.fc[1] = fc[1]; this.fc[2] = fc[2];
			this.lc[0] = lc[0]; this.lc[1] = lc[1]; this.lc[2] = lc[2];
		}

		/// <summary>
		/// Builds the view-space rectangle of the two corners, whichever comes first.
		/// </summary>
		public override void update()
		{
			base.update();
			vt = bCAD.getViewTform();
			double[] p1 = new double[3];
			double[] p2 = new double[3];
			vt.tformVector(p1, fc, false);
			vt.tformVector(p2, lc, false);
			x0 = Math.Min(p1[0], p2[0]);
			y0 = Math.Min(p1[1], p2[1]);
			x1 = Math.Max(p1[0], p2[0]);
			y1 = Math.Max(p1[1], p2[1]);
		}

		/// <summary>
		/// Points inside the rectangle (edges included) are bent, the others are returned unchanged.
		/// </summary>
		public override void tformVector(double[] res, double[] V)
		{
			double[] p1 = new double[3];
			vt.tformVector(p1, V, false);
			if (p1[0] >= x0 && p1[0] <= x1 && p1[1] >= y0 && p1[1] <= y1)
				tfVector(res, V);
			else
			{
				res[0] = V[0];
				res[1] = V[1];
				res[2] = V[2];
			}
		}
	}
}

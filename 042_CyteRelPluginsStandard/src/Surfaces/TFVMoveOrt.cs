/*
 * Moves every vertex listed in verts by dist, which is limited to one screen axis. update projects
 * the start and end points into view space and keeps the start depth. It zeroes the smaller screen
 * offset, then maps both points back and takes their difference. For example, a screen offset of
 * (5, 2) keeps only the x move.
 */
using System;
using System.Linq;
using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.Standard.Surfaces
{
	public class TFVMoveOrt : TFVert
	{
		internal double[] verts;
		internal double[] from = new double[3];
		internal double[] dist = new double[3];

		public TFVMoveOrt(double[] Verts, double[] fr,double[] to)
		{
			verts = Verts;
			from[0] = fr[0]; 
			from[1] = fr[1]; 
			from[2] = fr[2];
			update(to);
		}

		public override void update(double[] to)
		{
			Tform vt = bCAD.getViewTform();
			double[] toV = new double[3];
			double[] fromV = new double[3];
			vt.tformVector(fromV, from, false);
			vt.tformVector(toV, to, false);
			toV[2] = fromV[2];
			if (Math.Abs(toV[1] - fromV[1]) > Math.Abs(toV[0] - fromV[0]))
				toV[0] = fromV[0];
			else 
				toV[1] = fromV[1];
			
			vt.tformVector(toV, toV, true);
			vt.tformVector(fromV, fromV, true);
			dist[0] = toV[0] - fromV[0];
			dist[1] = toV[1] - fromV[1];
			dist[2] = toV[2] - fromV[2];
		}

		public override void tformVector(double[] res, double[] V)
		{
			Vectmatr.vectCopy(res, V);
			// V is moved only when it matches, within epsilon, one of the triples at offset i*3.
			// Other vectors are returned as copies.
			for (int i = 0; i < verts.Length / 3; i++)
				if (Vectmatr.inEpsilon(verts, V, i * 3))
				{
					Vectmatr.Vadd(res, dist);
					return;
				}
		}
	}
}

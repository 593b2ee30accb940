/*
 * Provides a vertex-editing transform. TFVMove keeps its own copy of a vertex list and the shift
 * from a start point to an end point. When it is applied to a point, the point is shifted only if
 * it matches a stored vertex within 0.0001 on every axis; all other points pass through unchanged,
 * and a null list leaves every point in place.
 */
using System;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.FurAlign {
	public abstract class TFVert: Tform {
		
		internal double[] verts;
		public bool canWrite = false;

		

		public abstract void update(double[] to);
		public abstract void edit(double[] res, double[] V);

	}

	public class TFVMove: TFVert {
		internal bCADEditor ctxt;
		
		internal double[] from = new double[3];
		internal double[] dist = new double[3];
		internal int len, pos;

		public TFVMove(bCADEditor ctxt, double[] Verts, double[] fr, double[] to) {
			this.ctxt = ctxt;
			if (Verts == null) {
				len = 0;
				verts = null;
			} else {
				len = Verts.Length / 3;
				verts = new double[Verts.Length];
				copyArray(verts, Verts);
			}
			from[0] = fr[0];
			from[1] = fr[1];
			from[2] = fr[2];
			update(to);
		}

		void copyArray(double[] des, double[] sou) {
			int count = des.Length;
			for (int i = 0; i < count; i++) {
				des[i] = sou[i];
			}
		}

		public override void update(double[] to) {
			dist[0] = to[0] - from[0];
			dist[1] = to[1] - from[1];
			dist[2] = to[2] - from[2];
		}

		public override void edit(double[] res, double[] V) {
			res[0] = V[0] + dist[0];
			res[1] = V[1] + dist[1];
			res[2] = V[2] + dist[2];
		}

		public override void tformVector(double[] res, double[] V) {
			res[0] = V[0];
			res[1] = V[1];
			res[2] = V[2];
			
			
			for (int i = 0; i < len; i++) {
				pos = i * 3;
				if (Math.Abs(verts[pos] - V[0]) <= 0.0001 && Math.Abs(verts[pos + 1] - V[1]) <= 0.0001 && Math.Abs(verts[pos + 2] - V[2]) <= 0.0001) {
					
					edit(res, V);
					
					// With canWrite set, the stored vertex follows to its new position, so a later
					// call at the old position no longer matches it.
					if (canWrite) {
						verts[pos] = res[0];
						verts[pos + 1] = res[1];
						verts[pos + 2] = res[2];
					}
					return;
				}
			}
		}
		
	}
}

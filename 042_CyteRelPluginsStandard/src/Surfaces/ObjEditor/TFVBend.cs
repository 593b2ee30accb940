/*
 * Bend transform over a copied, fixed set of vertices. The view-projected centre and second point
 * define a local frame and a height, and points in that frame are bent by Angle, which is set
 * directly or from the cursor's horizontal screen offset. tformVector moves only points that match
 * a stored vertex and can record the result in _result.
 */
using System;
using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor {
	public class TFVBend : TFVert {
		internal int len;
		internal double Angle;
		internal double Height;
		internal int pos;
		internal double[] centre = new double[3];
		internal double[] spoint = new double[3];

		public TFVBend(double[] Verts, double[] centre, double[] spoint) {
			if (Verts == null) {
				len = 0;
				_verts = null;
			}
			else {
				len = Verts.Length / 3;
				_verts = new double[Verts.Length];
				_result = new double[Verts.Length];
				EditorUtil.copyArray(_verts, Verts);
			}
			this.centre[0] = centre[0];
			this.centre[1] = centre[1];
			this.centre[2] = centre[2];
			this.spoint[0] = spoint[0];
			this.spoint[1] = spoint[1];
			this.spoint[2] = spoint[2];
			// π/6 radians and height 1 until an update recomputes them.
			Angle = 0.5235987755982988;
			Height = 1;
		}
		internal Tform rt = new Tform();
		internal virtual void update() {
			// R is the bend radius; Height 2 with Angle π/2 gives R ≈ 1.27. For a negative angle,
			// x is mirrored so the bend goes the other way.
			double R = Height / System.Math.Abs(Angle);
			if (Angle > 0)
				shift(R, 0, 0);
			else {
				Tform gl = new Tform();
				gl.scale(new double[3], -1, 1, 1);
				shift(-R, 0, 0);
				gl.tformTform(this, this);
			}
			tformTform(this, rt);
		}

		/// <summary>
		/// Height is the planar distance between the projected centre and spoint, and the projected
		/// centre is returned through cv. rt moves the centre to the origin and rotates by π/2
		/// minus the angle from TFVRot.mth_angle_0.
		/// </summary>
		internal virtual void calcHeight(Tform vt, double[] cv) {
			double[] sp = new double[3];
			vt.tformVector(cv, centre, false);
			vt.tformVector(sp, spoint, false);
			Height = System.Math.Sqrt((cv[0] - sp[0]) * (cv[0] - sp[0]) + (cv[1] - sp[1]) * (cv[1] - sp[1]));
			sp[2] = cv[2] = 0;
			double angle = TFVRot.mth_angle_0(cv, sp);
			Tform t = new Tform();
			t.shift(-cv[0], -cv[1], -cv[2]);
			rt.rotate(new double[] { 0, 0, 0 }, new double[] { 0, 0, 1 }, -angle + Math.PI / 2);
			rt.tformTform(rt, t);
			rt.tformTform(rt, vt);
		}

		public virtual void  update(double Angle) {
			this.Angle = Angle;
			Tform vt = bCAD.getViewTform();
			double[] v = new double[3];
			calcHeight(vt, v);
			update();
		}

		public override void  update(double[] to) {
			Tform vt = bCAD.getViewTform();
			Tform st = bCAD.getScreenTform();
			double[] ss = new double[3];
			calcHeight(vt, ss);
			double[] pst = new double[3];
			vt.tformVector(pst, to, false);
			st.tformVector(pst, pst, false);
			st.tformVector(ss, ss, false);
			pst[0] -= ss[0];
			// 100 screen units of offset from the centre equal π: 50 to the right gives π/2, 25 to
			// the left gives -π/4.
			Angle = ((pst[0] / 100) * Math.PI);
			update();
		}

		internal virtual void tfVector(double[] res, double[] V) {
			res[0] = V[0];
			res[1] = V[1];
			res[2] = V[2];
			if (Angle == 0)
				return;
			base.tformVector(res, res, false);
			// Local y ≤ 0 stays put. Up to Height, x turns by an angle proportional to y, so
			// Height 2, |Angle| π/2 and (1,1) give π/4 and (0.707, 0.707). Beyond Height, the
			// overshoot turns rigidly by the full angle.
			if (res[1] > 0) {
				double a = System.Math.Abs(Angle);
				if (res[1] > Height) {
					double x = res[1] - Height;
					double sa = System.Math.Sin(a);
					double ca = System.Math.Cos(a);
					res[1] = res[0] * sa + x * ca;
					res[0] = res[0] * ca - x * sa;
				}
				else {
					double aa = res[1] * System.Math.Abs(a) / Height;
					res[1] = res[0] * System.Math.Sin(aa);
					res[0] = res[0] * System.Math.Cos(aa);
				}
			}
			base.tformVector(res, res, true);
		}

		public override void  edit(double[] res, double[] V) {
			tfVector(res, V);
		}

		public override void  tformVector(double[] res, double[] V) {
			for (int i = 0; i < len; i++) {
				pos = i * 3;
				if (Vectmatr.inEpsilon(_verts, V, pos)) {
					edit(res, V);
					if (_canWrite)
						Vectmatr.vectCopy(_result, res, pos);
					return;
				}
			}
			Vectmatr.vectCopy(res, V);
		}
	}
}

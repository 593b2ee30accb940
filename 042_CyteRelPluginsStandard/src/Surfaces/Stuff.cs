/*
 * Bends or twists chosen vertices about an axis that is derived from a centre point and a second
 * point as seen in the current view, and chains an object pick with a block pick for BlockEditor.
 * calcHeight has to run before update(), because it sets Height and the frame rt that update()
 * composes into this transform. tformVector then deforms only points that match a triple in verts,
 * and copies all other points through unchanged. TFVTwist keeps the bend's setup and replaces only
 * the final composition and the per-point formula.
 */
using System;
using System.CodeDom.Compiler;

using drarebex.geom;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Surfaces.Editors;

namespace CyteRel.Plugins.Standard.Surfaces
{
	public class TFVBend : TFVert
	{
		/// <summary>
		/// Flat x,y,z triples of the vertices to deform. This array is kept by reference, while
		/// centre and spoint are copied component by component in the constructor.
		/// </summary>
		internal double[] verts;
		internal double[] centre = new double[3];
		internal double[] spoint = new double[3];
		internal double Angle;
		internal double Height;
		internal Tform rt = new Tform();

		public TFVBend(double[] Verts, double[] centre, double[] spoint)
		{
			this.verts = Verts;
			this.centre[0] = centre[0];
			this.centre[1] = centre[1];
			this.centre[2] = centre[2];
			this.spoint[0] = spoint[0];
			this.spoint[1] = spoint[1];
			this.spoint[2] = spoint[2];
			// These defaults of PI/6 and 1 hold until calcHeight and one of the update overloads
			// replace them.
			this.Angle = Math.PI / 6;
			this.Height = 1;
		}

		public virtual void update()
		{
			// The bent length Height over the angle |Angle| gives the radius: Height 1 and Angle
			// PI/6 give R = 6/PI, about 1.91. A negative angle shifts by -R and scales x by -1
			// instead.
			double R = Height / System.Math.Abs(Angle);
			if (Angle > 0)
			{
				shift(R, 0.0, 0.0);
			}
			else
			{
				Tform t = new Tform();
				double[] v = new double[3];
				t.scale(v, -1.0, 1.0, 1.0);
				shift(-R, 0.0, 0.0);
				t.tformTform(this, this);
			}
			this.tformTform(this, rt);
		}

		internal virtual void calcHeight(Tform vt, double[] cv)
		{
			double[] sv = new double[3];
			// The centre and the second point go through the view transform. cv is the caller's
			// array, so the caller also gets the centre in view coordinates.
			vt.tformVector(cv, centre, false);
			vt.tformVector(sv, spoint, false);
			// Height is their distance in the view's x-y plane only, so depth does not count.
			Height = System.Math.Sqrt((cv[0] - sv[0]) * (cv[0] - sv[0]) + (cv[1] - sv[1]) * (cv[1] - sv[1]));
			// Depth is set to zero so the angle from TFVRot.mth_angle_0 is measured in that plane.
			sv[2] = cv[2] = 0;
			double angle = TFVRot.mth_angle_0(cv, sv);
			Tform s = new Tform();
			s.shift(-cv[0], -cv[1], -cv[2]);
			double[] c = new double[3];
			double[] v1 = { 0, 0, 1 };
			// rt turns about the z axis by PI/2 minus that angle, then is composed with the shift
			// that moves the centre to the origin and with the view transform. The result is the
			// frame whose y axis tfVector measures along.
			rt.rotate(c, v1, -(angle - (Math.PI / 2)));
			rt.tformTform(rt, s);
			rt.tformTform(rt, vt);
		}

		public virtual void update(double Angle)
		{
			this.Angle = Angle;
			Tform curView = bCAD.getViewTform();
			double[] curCenter = new double[3];
			this.calcHeight(curView, curCenter);
			update();
		}

		public override void update(double[] to)
		{
			Tform curView = bCAD.getViewTform();
			Tform ScreenTmtx = bCAD.getScreenTform();
			double[] curCenter = new double[3];
			calcHeight(curView, curCenter);
			double[] cv = new double[3];
			curView.tformVector(cv, to, false);
			ScreenTmtx.tformVector(cv, cv, false);
			ScreenTmtx.tformVector(curCenter, curCenter, false);
			cv[0] = cv[0] - curCenter[0];
			// The cursor's horizontal screen offset from the centre sets the angle at PI per 100
			// units: 50 to the right gives PI/2, and 25 to the left gives -PI/4.
			this.Angle = cv[0] / 100 * Math.PI;
			update();
		}

		internal virtual void tfVector(double[] res, double[] V)
		{
			res[0] = V[0];
			res[1] = V[1];
			res[2] = V[2];
			if (Angle == 0.0)
				return;

			tformVector(res, res, false);
			// Points at y <= 0 stay where they are. Points between 0 and Height are wrapped with
			// an angle proportional to y. Points beyond Height are rotated by the full angle.
			if (res[1] > 0.0)
			{
				double better = System.Math.Abs(Angle);
				if (res[1] > Height)
				{
					double extra = res[1] - Height;
					double sinus = System.Math.Sin(better);
					double cosinus = Math.Cos(better);
					res[1] = res[0] * sinus + extra * cosinus;
					res[0] = res[0] * cosinus - extra * sinus;
				}
				else
				{
					// Example: Height 1, Angle PI/6 and point (2, 0.5) give cur = PI/12, so the
					// point goes to (2 cos PI/12, 2 sin PI/12).
					double cur = res[1] * System.Math.Abs(better) / Height;
					res[1] = res[0] * System.Math.Sin(cur);
					res[0] = res[0] * System.Math.Cos(cur);
				}
			}
			tformVector(res, res, true);
		}

		public override void tformVector(double[] res, double[] V)
		{
			// Each triple in verts is tested with Vectmatr.inEpsilon at offset i*3; the first
			// match is deformed and the method returns.
			for (int i = 0; i < verts.Length / 3; i++)
			{
				if (Vectmatr.inEpsilon(verts, V, i * 3))
				{
					tfVector(res, V);
					return;
				}
			}
			Vectmatr.vectCopy(res, V);
		}
	}


	public class TFVTwist : TFVBend
	{
		internal Tform id = new Tform();

		public TFVTwist(double[] Verts, double[] centre, double[] spoint) : base(Verts, centre, spoint)
		{
		}

		/// <summary>
		/// Skips the radius shift of TFVBend.update, so only the frame rt is used, through
		/// id.tformTform.
		/// </summary>
		public override void update()
		{
			id.tformTform(this, rt);
		}

		internal override void tfVector(double[] res, double[] V)
		{
			Vectmatr.vectCopy(res, V);
			if (Angle == 0.0)
				return;

			tformVector(res, res, false);
			// The rotation is in the x-z plane. Below Height the angle grows linearly with y:
			// Angle PI/2, Height 2 and y 1 give PI/4. Beyond Height the full angle applies.
			if (res[1] > 0.0)
			{
				double angle = (double)Angle;
				if (res[1] < Height)
				{
					angle *= res[1] / Height;
				}
				double cosinus = Math.Cos(angle);
				double sinus = Math.Sin(angle);
				double tmp = res[0];
				res[0] = tmp * cosinus - res[2] * sinus;
				res[2] = tmp * sinus + res[2] * cosinus;
			}
			tformVector(res, res, true);
		}
	}

	class BlockEditor : VEditor
	{
		internal int[] _objects;
		internal double[] _fPoint;
		internal double[] _sPoint;
		private bCADEditor _api;
		
		public BlockEditor(bCADEditor api) : base(api) { _api = api; }

		public override void onInit()
		{
			SelObjs editor = new SelObjs(_api);
			editor.runEditor(_api);
		}

		/// <summary>
		/// Runs when a child editor ends. A nonzero res cancels. After SelObjs the chosen objects
		/// are kept, or the editor cancels if there are none, and SelBlock starts. After SelBlock
		/// its two points are copied.
		/// </summary>
		public override void onRestore(Editor prev, int res)
		{
			if (res != 0)
				onCancel();
			else if (prev is SelObjs)
			{
				SelObjs soE = (SelObjs)prev;
				if (soE._objects == null)
				{
					onCancel();
					return;
				}
				_objects = soE._objects;
				SelBlock editor = new SelBlock(_api);
				editor.runEditor(_api);
			}
			else if (prev is SelBlock)
			{
				_fPoint = ((SelBlock)prev)._fPoint;
				_sPoint = ((SelBlock)prev)._sPoint;
			}
		}

		public override void onRButtonDw(int nFlags, double[] world)
		{
			onCancel();
		}
	}
}

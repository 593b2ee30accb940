using System;
using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.Standard.Surfaces
{
	// 
	// поворот плоской конструкции в пределах AABB относительно центра c на угол alfa
	// 
	public class TFBRot : TFVRot {
		/// <summary>
		/// Screen-space rectangle; only points inside it are rotated.
		/// </summary>
		private double x0, y0;			// AABB
		private double x1, y1;
		private Tform vt;
		double[] fc = new double[3];
		double[] lc = new double[3];

		public TFBRot( double[] fc, double[] lc, double[] centre, double[] spoint) : base( null, centre, spoint) {
			this.fc[0] = fc[0];
			this.fc[1] = fc[1];
			this.fc[2] = fc[2];
			this.lc[0] = lc[0];
			this.lc[1] = lc[1];
			this.lc[2] = lc[2];
		}

		/// <summary>
		/// The bounding box is projected again on every update, so its rectangle follows the
		/// current view.
		/// </summary>
		public override void update( Tform vt, double alfa) {
			this.vt = vt;
			base.update( vt, alfa);		// для outTest
			double[] screenFc = new double[3];
			double[] screenLc = new double[3];
			vt.tformVector( screenFc, fc, false);		// границы описывающего параллелепипеда
			vt.tformVector( screenLc, lc, false);
			x0 = Math.Min( screenFc[0], screenLc[0]);	// определили AABB
			y0 = Math.Min( screenFc[1], screenLc[1]);
			x1 = Math.Max( screenFc[0], screenLc[0]);
			y1 = Math.Max( screenFc[1], screenLc[1]);
		}

		/// <summary>
		/// Points whose projection lies outside the rectangle are returned unchanged; points on its
		/// edge count as inside.
		/// </summary>
		public override void tformVector( double[] res, double[] V) {
			double[] screenV = new double[3];
			vt.tformVector( screenV, V, false);
			if( screenV[0] >= x0 && screenV[0] <= x1 && screenV[1] >= y0 && screenV[1] <= y1) {
				base.tformVector( res, V, false);			// result = base( V);
			} else {
				res[0] = V[0];
				res[1] = V[1];
				res[2] = V[2];
			}
		}
	}

	//      (ассоциативная) валидация: обновление конструкции после ее трансформации (в данном случае - сдвиг (движение))
	// 
	public class TFBMove : TFVert {
		private double x0, y0;						// границы описывающего параллелепипеда
		private double x1, y1;
		/// <summary>
		/// Kept from update so every later tformVector uses the same view.
		/// </summary>
		internal Tform		vt;						// конструкция строится в локальной СК (объекта) - для нее vt = iv
		internal double[]	_from = new double[ 3];	// точка "до трансформирования" (fr)
		internal double[]	_dist = new double[ 3];	// вектор сдвига
		internal double[]	_fc = new double[ 3];	// любая пара точек (углов) описывающего параллелепипеда
		internal double[]	_lc = new double[ 3];

		/// <summary>
		/// update needs _from, _fc and _lc already copied, so it is called last.
		/// </summary>
		public TFBMove( double[] fc, double[] lc, double[] fr, double[] to) {
			Vectmatr.Vcopy( _from, fr);
			Vectmatr.Vcopy( _fc, fc);
			Vectmatr.Vcopy( _lc, lc);		// точки задаются в 3-мерии в СК объекта
			update( to);						// вычисление вектора сдвига и границ описывающего параллелепипеда
		}

		public override void update( double[] to) {
			vt = bCAD.getViewTform();			// transform_in_V (для outTest)
			double[] screenFc = new double[ 3];
			double[] screenLc = new double[ 3];

			vt.tformVector( screenFc, _fc, false);		// границы описывающего параллелепипеда в СК плоскости зрения
			vt.tformVector( screenLc, _lc, false);
			x0 = Math.Min( screenFc[0], screenLc[0]);	// определили AABB
			y0 = Math.Min( screenFc[1], screenLc[1]);
			x1 = Math.Max( screenFc[0], screenLc[0]);
			y1 = Math.Max( screenFc[1], screenLc[1]);

			// Shift vector = to - from. Example: from (1,1,0) to (4,5,0) gives (3,4,0).
			Vectmatr.Vsub( _dist, to, _from);
		}

		public override void tformVector( double[] res, double[] V) {
			double[] screenV = new double[ 3];
			vt.tformVector( screenV, V, false);		// в СК плоскости зрения (медленно)
			Vectmatr.Vcopy( res, V);
			// The test uses only screen x and y, so depth along the view does not matter.
			if( screenV[0] >= x0 && screenV[0] <= x1 && screenV[1] >= y0 && screenV[1] <= y1) {
				Vectmatr.Vadd( res, _dist);		// result.point = base.point + dist;
			}
		}
	}
}

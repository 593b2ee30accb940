#region TFVert

using System;
using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.Standard.Surfaces
{
	/// <summary>
	/// A transform that is rebuilt each time the dragged point moves.
	/// </summary>
	public abstract class TFVert : CyteRel.bCAD4.Tform
	{
		/**
		 * Обновление трансформации для новой точки.
		 */
		public abstract void update(double[] to);

		/// <summary> Packed x,y,z triples of the vertices the transform moves. </summary>
		internal double[] _verts;
		/// <summary> The moved vertices, written while _canWrite is set. </summary>
		internal double[] _result;
		internal bool _canWrite;
		/// <summary> The transform can be applied; a transform that needs a usable update clears it until then. </summary>
		internal bool en = true;

		/// <summary>
		/// Moves one point the way the transform moves a vertex, whether or not it is one of _verts.
		/// </summary>
		public virtual void edit(double[] res, double[] V)
		{
			tformVector(res, V);
		}
	}

	#endregion
	#region TFVScale

	/**
	 * Трансформация одной точки при Shift + скроллинг
	 * по типу масштабирования.
	 */
	public class TFVScale : TFVert
	{
		/// <summary>
		/// Flat x,y,z triples, so the length is a multiple of 3.
		/// </summary>
		internal double[] verts; /*!< Точки, к которым применяется данная трансформация. */
		internal double[] centre = new double[3]; /*!< Центр масштабирования. */

		/**
		 * Конструктор трансформации.
		 */
		public TFVScale(double[] Verts, double[] centre)
		{
			verts = Verts;
			this.centre[0] = centre[0];
			this.centre[1] = centre[1];
			this.centre[2] = centre[2];
		}

		/**
		 * Обновление трансформации для нового вида и масштаба,
		 * заданного в абсолютных величинах.
		 */
		public virtual void update(Tform vt, double sx, double sy, double sz)
		{
			double[] cnt = new double[3];
			// The centre is taken into view coordinates so the scale acts about it in the view.
			vt.tformVector(cnt, centre, false);
			scale(cnt, sx, sy, sz);

			/* Умножаем на обратную только для результата. */
			tformTform(this, vt);
			Tform.matrMatrix(dir, dir, vt.inv);
			Tform.matrMatrix(inv, vt.dir, inv);
		}

		/**
		 * Обновление трансформации для новых масштабов, заданных
		 * в абсолютных величинах.
		 */
		public virtual void update(double sx, double sy, double sz)
		{
			update(bCAD4.bCAD.getViewTform(), sx, sy, sz);
		}

		#region Tform api

		/**
		 * Обновление трансформации для новой точки.
		 */
		public override void update(double[] to)
		{
			Tform vt = bCAD4.bCAD.getViewTform();
			Tform st = bCAD4.bCAD.getScreenTform();

			double[] cnt = new double[3];
			double[] to2 = new double[3];

			vt.tformVector(cnt, centre, false);
			vt.tformVector(to2, to, false);

			st.tformVector(cnt, cnt, false);
			st.tformVector(to2, to2, false);

			// The scale is the screen offset from the centre divided by 100, with Z fixed at 1.
			// For example, 250 px across and 50 px up gives sx 2.5 and sy 0.5. Dragging onto the
			// centre gives 0.
			update(vt,
				   Math.Abs(to2[0] - cnt[0]) / 100,
				   Math.Abs(to2[1] - cnt[1]) / 100,
				   1);
		}

		/// <summary>
		/// Only points matching a stored vertex within epsilon are moved. All others are copied
		/// unchanged.
		/// </summary>
		public override void tformVector(double[] res, double[] V)
		{
			for (int i = 0; i < verts.Length / 3; i++)
			{
				if (Vectmatr.inEpsilon(verts, V, i * 3))
				{
					/**
					 * Насколько я понял, res - это выходная точка, а V - входная.
					 */
					base.tformVector(res, V, false);
					return;
				}
			}
			Vectmatr.vectCopy(res, V);
		}

		#endregion
	}

	#endregion
	#region TFBScale

	/**
	 * Трансформация одной точки при Alt + скроллинг
	 * по типу масштабирование, но с выделением конкретной
	 * области - bound.
	 */
	public class TFBScale : TFVScale
	{
		/// <summary>
		/// Corners of the bound in view coordinates, sorted by min/max so the order of fc and lc
		/// doesn't matter.
		/// </summary>
		internal double x0; /*!< Для bound 1-ы координаты. */
		internal double[] fc = new double[3];
		internal double y0;
		internal double x1;
		internal double[] lc = new double[3];
		internal double y1; /*!< Для bound 2-ые координаты. */
		/// <summary>
		/// Set by update. tformVector needs update to have run first.
		/// </summary>
		internal Tform vt = null; /*!< Сохраненный вид для последующей трансформации перемещая точку. */

		/**
		 * Конструктор трансформации.
		 */
		public TFBScale(
			double[] fc, double[] lc,
			double[] centre)
			: base(null, centre)
		{
			this.fc[0] = fc[0];
			this.fc[1] = fc[1];
			this.fc[2] = fc[2];

			this.lc[0] = lc[0];
			this.lc[1] = lc[1];
			this.lc[2] = lc[2];
		}

		/**
		 * Обновление трансформации для нового вида и масштаба,
		 * заданного в абсолютных величинах.
		 */
		public override void update(Tform vt, double sx, double sy, double sz)
		{
			this.vt = vt;
			base.update(vt, sx, sy, sz);

			double[] fc2 = new double[3];
			double[] lc2 = new double[3];

			vt.tformVector(fc2, fc, false);
			vt.tformVector(lc2, lc, false);


			x0 = Math.Min(fc2[0], lc2[0]);
			y0 = Math.Min(fc2[1], lc2[1]);
			x1 = Math.Max(fc2[0], lc2[0]);
			y1 = Math.Max(fc2[1], lc2[1]);
		}

		#region Tform api

		public override void tformVector(double[] res, double[] V)
		{
			double[] V2 = new double[3];
			/**
			 * Насколько я понял, res - это выходная точка, а V - входная.
			 */

			/**
			 * Проверяем, что точка в заданной области.
			 */
			vt.tformVector(V2, V, false);
			// Bounds are inclusive, and only view x and y are tested, so depth is ignored.
			if (V2[0] >= x0 && V2[0] <= x1 &&
				V2[1] >= y0 && V2[1] <= y1)
			{
				base.tformVector(res, V, false);
			}
			else
			{
				res[0] = V[0];
				res[1] = V[1];
				res[2] = V[2];
			}
		}

		#endregion
	}
}
#endregion

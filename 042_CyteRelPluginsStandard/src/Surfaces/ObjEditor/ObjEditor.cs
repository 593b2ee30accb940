/*
 * Provides transforms that change only listed vertices. TFVShift and TFVShiftR build a local frame
 * in update from a base point, an end point and the mouse point. In that frame they shear or
 * radially stretch the matched vertices. tformVector is the entry point, and it passes every other
 * point through unchanged. TFVBack maps points found in one vertex array to the matching slot of
 * another.
 */
using System;
using drarebex.geom;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
	/** shifting.
	*/
	public class TFVShift : TFVert
	{
		internal double a;
		internal int len;
		internal int pos;

		internal double[] base_Renamed = new double[3];
		private double[] _end = new double[3];
		internal double[] _shift = new double[3];

        /** конструктор.
         * @param Verts массив вершин.
         * @param base_Renamed начало отрезка модификации.
         * @param end конец отрезка модификации.
         */
		public TFVShift(double[] Verts, double[] base_Renamed, double[] end)
		{
			// A null array leaves len 0 and _result unallocated, so tformVector matches nothing.
			if (Verts == null)
			{
				len = 0;
				_verts = null;
			}
			else
			{
				len = Verts.Length / 3;
				_verts = new double[Verts.Length];
				_result = new double[Verts.Length];
				EditorUtil.copyArray(_verts, Verts);
			}

			this.base_Renamed[0] = base_Renamed[0];
			this.base_Renamed[1] = base_Renamed[1];
			this.base_Renamed[2] = base_Renamed[2];

			_end[0] = end[0];
			_end[1] = end[1];
			_end[2] = end[2];

			en = false;
		}

        /** установка направления модификации и ее параметров.
         * @param shPoint положение мыши.
         */
		public override void update(double[] shPoint)
		{
			_shift[0] = shPoint[0];
			_shift[1] = shPoint[1];
			_shift[2] = shPoint[2];

			double len2dXY, cosa, ang;
			double[] normal = new double[3];
			double[] res_2dXY = new double[3];
			double[] current_2dXY = new double[3];
			double[] m_translate = new double[16];

			// Moves the frame origin to the base point before the steps below, which build on it.
			shift(-base_Renamed[0], -base_Renamed[1], -base_Renamed[2]);

			tformVector(res_2dXY, base_Renamed, false);
			tformVector(current_2dXY, _end, false);
			tformVector(_shift, _shift, false);

			// matrNmatr aligns the normal of the plane through base, end and mouse point. dir
			// takes the forward matrix (true) on the right, and inv takes the reverse one (false)
			// on the left.
			calcNormal(normal, res_2dXY, current_2dXY, _shift);

			matrNmatr(m_translate, res_2dXY, normal[0], normal[1], normal[2], true);
			matrMatrix(dir, dir, m_translate);

			matrNmatr(m_translate, res_2dXY, normal[0], normal[1], normal[2], false);
			matrMatrix(inv, m_translate, inv);


			tformVector(res_2dXY, base_Renamed, false);
			tformVector(current_2dXY, _end, false);

			len2dXY = current_2dXY[0] * current_2dXY[0] + current_2dXY[1] * current_2dXY[1];
			cosa = current_2dXY[0] / Math.Sqrt(len2dXY);
			// ang is the polar angle of the end point in the local XY plane, in [0, 2π), plus π/2.
			// Rotating by −ang about Z turns the segment onto the Y axis.
			ang = Math.Acos(cosa);

			if (current_2dXY[1] < 0)
			{
				ang = 2 * Math.PI - ang;
			}
			ang += Math.PI / 2;

			matrRotate(m_translate, res_2dXY, 0, 0, 1, -ang);
			matrMatrix(dir, dir, m_translate);

			matrRotate(m_translate, res_2dXY, 0, 0, 1, ang);
			matrMatrix(inv, m_translate, inv);

            tformVector(_shift, shPoint, false);
			// a is the shear factor x/y of the mouse point in the final frame: local (2,4) gives
			// 0.5. A y of 0 makes a infinite or NaN, and en then turns false and disables editing.
			a = _shift[0] / _shift[1];

			en = !(Double.IsNaN(a) || Double.IsInfinity(a));
		}
		
        /** изменение вершины вдоль отрезка модификации.
         * @param res обработанная вершина.
         * @param V изменяемая вершина.
         */
		public override void edit(double[] res, double[] V)
		{
			base.tformVector(res, V, false);
			// Shears the point: x grows by a·y, so points with y 0 stay put. With a 0.5, a point
			// at y 4 moves by 2, just as the mouse point does.
			res[0] += a * res[1];
			base.tformVector(res, res, true);
		}
		
        /** изменение вершин.
         * @param res обработанная вершина.
         * @param V изменяемая вершина.
         */
		public override void tformVector(double[] res, double[] V)
		{
			drarebex.geom.Vectmatr.vectCopy(res, V);

			if (!en) { return; }

			for (int i = 0; i < len; i++)
			{
				pos = i * 3;
				// Only the first stored vertex within epsilon of V is edited. With _canWrite set,
				// the result also goes to the same slot of _result.
				if (drarebex.geom.Vectmatr.inEpsilon(_verts, V, pos))
				{
					edit(res, V);
					if (_canWrite == true)
					{
						drarebex.geom.Vectmatr.vectCopy(_result, res, pos);
					}
					break;
				}
			}
		}
	}
    
	public class TFVShiftR : TFVShift
	{
        public TFVShiftR(double[] Verts, double[] base_Renamed, double[] end)
            : base(Verts, base_Renamed, end) {}

        public override void edit(double[] res, double[] V)
        {
            base.tformVector(res, V, false);
            // Scales the distance from the local Y axis in the XZ plane by adding a·y, keeping the
            // direction. With a 0.5, (3,2,4) has distance 5, which becomes 6, giving (3.6,2,4.8).
            // Points within 0.0001 of the axis collapse onto it.
            double len = Math.Sqrt(res[0] * res[0] + res[2] * res[2]);
            double cos = 0.0, sin = 0.0;
            if (Math.Abs(len) > 0.0001)
            {
                cos = res[0] / len;
                sin = res[2] / len;
                len += a * res[1];
            }
            res[0] = cos * len;
            res[2] = sin * len;
            base.tformVector(res, res, true);
        }
    }
	
	public class TFVBack : Tform
	{
		internal double[] from;
		internal double[] to;
		internal int len;
		internal int _pos;
		
        /// <summary>
        /// Stores both arrays by reference; len is the length of to, read as a flat x,y,z array.
        /// </summary>
        public TFVBack(double[] from, double[] to)
		{
			this.from = from;
			this.to = to;

			if (to != null)
			{
				len = to.Length;
			}
			else
			{
				len = 0;
			}
		}

		public virtual void update(double[] from, double[] to)
		{
			this.from = from;
			this.to = to;

			if (to != null)
			{
				len = to.Length;
			}
			else
			{
				len = 0;
			}
		}

		public override void tformVector(double[] res, double[] V)
		{
			drarebex.geom.Vectmatr.vectCopy(res, V);

			// Walks three values at a time. For the first triple of from within epsilon of V, the
			// triple at the same offset of to is copied into res; with no match, res keeps V.
			for (int i = 0; i < len; i += 3)
			{
				_pos = i;
				if (drarebex.geom.Vectmatr.inEpsilon(from, V, _pos))
				{
					drarebex.geom.Vectmatr.vectCopy(res, to, 0, _pos);
					break;
				}
			}
		}
	}
}

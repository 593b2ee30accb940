/*
 * Picks the insertion point and turn for a new shelving unit in an interactive editor. A click or
 * typed point is copied into m_coord, snapped, and moved onto the plane y = 0. In the listed view
 * directions this is done directly; otherwise a line through the point is intersected with that
 * plane. The point then becomes a shift combined with a turn of m_rotQty × 45° about Y. Left click
 * or keyboard entry stores the result in m_insTf and exits with 0, right click clears it and exits
 * with 1, and Ctrl+Space advances the turn. Callers read the result through getInsertTform.
 */
using System;

namespace drarebex.sydevia.nonfood.editors
{
	public class InsertNewShelving : NonFoodBaseEditor
	{
		private CyteRel.bCAD4.Tform m_insTf;
        private const int MAXROTQTY = 7;
		/// <summary>
		/// Rotation step: with MAXROTQTY at 7, m_rotQty runs from 0 to 7, which is eight steps of
		/// 45° and a full turn.
		/// </summary>
		private static readonly double ANGDELTA = Math.PI/4;
		private int m_rotQty = 0;
		/// <summary>
		/// Six rows of sixteen values. isStandartView compares the view's dir against each row,
		/// allowing a difference of 0.001 per entry.
		/// </summary>
		private static readonly double[][] DIR_MATR =
				{
					new double[] {1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1},
					new double[] {-1, 0, 0, 0, 0, 1, 0, 0, 0, 0, -1, 0, 0, 0, 0, 1},
					new double[] {1, 0, 0, 0, 0, 0, 1, 0, 0, -1, 0, 0, 0, 0, 0, 1},
					new double[] {1, 0, 0, 0, 0, 0, -1, 0, 0, 1, 0, 0, 0, 0, 0, 1},
					new double[] {0, 0, 1, 0, 0, 1, 0, 0, -1, 0, 0, 0, 0, 0, 0, 1},
					new double[] {0, 0, -1, 0, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 1},
				};
		private double[] m_coord;
		/// <summary>
		/// All three plane points have y = 0, so the plane used for projection is y = 0.
		/// </summary>
		private double[] m_plA = new double[3];
		private double[] m_plB = new double[] {0, 0, 10};
		private double[] m_plC = new double[] {10, 0, 0};

		public InsertNewShelving() : base()
		{
		}
		
		public override void onInit()
		{
			m_insTf = new CyteRel.bCAD4.Tform();
			m_coord = new double[3];
			
			setOnKeyboardAction(CyteRel.bCAD4.Editor.onKeybVertex);
			CyteRel.bCAD4.bCAD.setStatusString(AppSpecific.db.getGUIString("msg_insert_point"));
		}
	
		public virtual CyteRel.bCAD4.Tform getInsertTform()
		{
			return m_insTf;
		}

		private static double[] sub(double[] from, double[] what)
		{
			return new double[] {from[0] - what[0], from[1] - what[1], from[2] - what[2]};
		}
		
		private static double[] sum(double[] a, double[] b)
		{
			return new double[] {a[0] + b[0], a[1] + b[1], a[2] + b[2]};
		}
		
		private static void norm(double[] vec)
		{
			double len = 1 / drarebex.geom.Vectmatr.vectLength(vec);
			vec[0] *= len;
			vec[1] *= len;
			vec[2] *= len;
		}
		
		private static void const_mul(double[] vec, double val)
		{
			vec[0] *= val;
			vec[1] *= val;
			vec[2] *= val;
		}
		
		private bool matricesEquals(double[] dir1, double[] dir2)
		{
			for (int i = 0; i < dir1.Length; i ++)
			{
				if (Math.Abs(dir1[i] - dir2[i]) > 0.001)
					return false;
			}
			return true;
		}
		
		private bool isStandartView(double[] dir)
		{
			for (int i = 0; i < DIR_MATR.Length; i ++)
				if (matricesEquals(dir, DIR_MATR[i]))
					return true;
			return false;
		}
		
		private static double getCosForNorm(double[] a, double[] b)
		{
			return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
		}
	
		/// <summary>
		/// Intersects the line through lB and lE with the plane through plA, plB and plC. With unit
		/// normal n, k = n·(plA−lB) / n·(lE−lB), and the result is lB + k(lE−lB). For the y = 0
		/// plane, lB = (5,3,2) and lE = (5,8,2) give k = −0.6 and the point (5,0,2), whichever way
		/// n points. Null is returned when k is NaN, infinite, or has |k| outside (1e-30, 1e+30);
		/// this includes a line parallel to the plane and an lB already on it.
		/// </summary>
		public virtual double[] getPlaneLineIntersectionPoint(double[] plA,
			                                       double[] plB,
			                                       double[] plC,
			                                       double[] lB,
			                                       double[] lE)
		{
			//нормаль к плоскости
			double[] pn = drarebex.geom.Vectmatr.vect_mul(sub(plB, plA), sub(plC, plA));
			norm(pn);
			double[] tmp = sub(plA, lB);
			double cos = getCosForNorm(pn, tmp); //cos угла м/д нормалью к плоскости и вектор. нач в А - нач. луча
			tmp = sub(lE, lB); //вектор для луча
			
			double cosDir = getCosForNorm(pn, tmp);
			//чтобы не было бесконечности
			double k = cos / cosDir;
			if (Double.IsNaN(k) || Double.IsInfinity(k) || Math.Abs(k) >= 1e+30 || Math.Abs(k) <= 1e-30)
				return null;
			const_mul(tmp, k);
			double[] isp = drarebex.geom.Vectmatr.Vsum(lB, tmp);
			return isp;
		}
		
		/// <summary>
		/// Moves coord onto the y = 0 plane in place. When no intersection is found, coord is left
		/// as it was.
		/// </summary>
		private void getIntersectionPlaneVisCoord(double[] coord)
		{
			if (isStandartView(m_viewTf.dir))
			{
				coord[1] = 0;
				return;
			}
			double[] pA = new double[3];
			m_viewTf.tformVector(pA, coord, false);  //над точкой v уходим ввысь на 10 единиц
			pA[2] += 10;
			m_viewTf.tformVector(pA, pA, true);
			double[] cc = getPlaneLineIntersectionPoint(m_plA, m_plB, m_plC, coord, pA);
			if (cc == null)
				return;
			fo.FurUtil.copy_vect(coord, cc, 0, 0);
			return;
		}
		
		
		/// <summary>
		/// m_coord keeps the last snapped and projected point, so onChar can rebuild the transform
		/// without a new click. For example, m_rotQty = 3 gives a 135° turn about Y.
		/// </summary>
		private CyteRel.bCAD4.Tform calculateInsertTform(int nFlags, double[] world)
		{
			m_coord[0] = world[0];
			m_coord[1] = world[1];
			m_coord[2] = world[2];
			
			applyObjectSnap(nFlags, m_coord);
			getIntersectionPlaneVisCoord(m_coord);
			
			var rot = new CyteRel.bCAD4.Tform();
			rot.rotate(new double[3], 0, ANGDELTA * m_rotQty, 0);
			var shift = new CyteRel.bCAD4.Tform();
			shift.shift(m_coord[0], m_coord[1], m_coord[2]);
			shift.tformTform(shift, rot);
			
			return shift;
		}
		
		protected internal override void calculateEditorTform(int nFlags, double[] world)
		{
			// Writes m_shiftTf instead of m_insTf and does not exit, unlike the click and keyboard
			// handlers.
			m_shiftTf = calculateInsertTform(nFlags, world);
		}

		public override void onKeyboard(double[] world, int validNumbers)
		{
			// Every component from index validNumbers to the end is set to zero.
			for (int i = validNumbers; i < world.Length; i ++)
				world[i] = 0;
			m_insTf = calculateInsertTform(0, world);
			exit(0);
		}

		public override void onLButtonDw(int nFlags, double[] world)
		{
			m_insTf = calculateInsertTform(nFlags, world);
			exit(0);
		}

		public override void onRButtonDw(int nFlags, double[] world)
		{
			// After a cancel, getInsertTform returns null.
			m_insTf = null;
			exit(1);
		}
		
		public override void onChar(char nChar)
		{
			// GetKeyState returns a short whose top bit is set while the key is down. Shifting it
			// right by 15 gives −1 only in that case.
			bool ctrlPressed = Win32Api.User32.GetKeyState(Win32Api.VirtualKeys.VK_CONTROL) >> 15 == -1;
			
			if (nChar != (char) 32)
				return;
			if (ctrlPressed)
			{
				// Only Ctrl+Space reaches this point. The counter wraps from 7 back to 0, and the
				// transform is rebuilt from m_coord with no snap flags.
				m_rotQty ++;
				if (m_rotQty > MAXROTQTY)
					m_rotQty = 0;
				m_insTf = calculateInsertTform(0, m_coord);
			}
		}
	}
}

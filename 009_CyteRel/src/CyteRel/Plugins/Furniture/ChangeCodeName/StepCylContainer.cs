/*
 * Keeps its own copy of a fo.StepCilinder whose basePoints hold two 3D points at indices 0 and 3,
 * and folds any nonzero _offset into the first point. It caches the unit direction from the first
 * point to the second and the per-axis box around both. After any change to basePoints, as in
 * transform, the direction and box must be recomputed.
 */
using System;
using CyteRel.bCAD4;

using drarebex = drarebex.geom;

namespace CyteRel.Plugins.Furniture.ChangeCodeName
{
	public class StepCylContainer
	{
		private double[] m_low, m_high;  // CORNERS OF BOUNDING BOX OF ASSOCIATED CYLINDER.
		// DIRECTION VECTOR.
		private double[] m_dir;
		//////////////////////////////////////////////////
		public fo.StepCilinder m_sc;  
		//////////////////////////////////////////////////
		public StepCylContainer(fo.StepCilinder sc)
		{
			m_sc = new fo.StepCilinder(sc);
			setOffsetToZero();
			
			// Runs after the offset is folded in, so the direction starts from the moved first
			// point.
			setDirVector();
			
			initBoundArray();
			getCylAxesBound();
		}
		///////////////////////////////////////////////////
		public StepCylContainer(StepCylContainer cont)
		{
			// Copy constructor.
			m_sc = new fo.StepCilinder(cont.m_sc);
			m_sc._type = cont.m_sc._type;
			
			setOffsetToZero();
			initBoundArray();
			
			// The bounds are copied from the source, while the direction is rebuilt from the
			// copied points.
			fo.FurUtil.copy_vect(m_low, cont.m_low, 0, 0);
			fo.FurUtil.copy_vect(m_high, cont.m_high, 0, 0);
			m_dir = getNormVector(m_sc.basePoints, 0, 3);
		}
		///////////////////////////////////////////////////
		public static double[] getNormVector(double[] arr, int sIdx, int eIdx)
		{
			double[]	v0 = new double[3],
					v1 = new double[3],
					v2,
					res;
			v0[0] = arr[sIdx];
			v0[1] = arr[sIdx + 1];
			v0[2] = arr[sIdx + 2];
			v1[0] = arr[eIdx];
			v1[1] = arr[eIdx + 1];
			v1[2] = arr[eIdx + 2];
			// Direction runs from the point at sIdx to the point at eIdx; (0,0,0) and (0,0,5) give
			// (0,0,1) once normalized.
			v2 = drarebex::Vectmatr.Vsub(v1, v0);
			drarebex::Vectmatr.vectNormal(v2);
			res = v2;
			return res;
		}
		///////////////////////////////////////////////////
		private void setOffsetToZero()
		{
			double[] offDir;
			double[] sPt;
			
			if (Math.Abs(m_sc._offset) < fo.FurnitureObject.tolerance) return;
			
			offDir = getNormVector(m_sc.basePoints, 0, 3);
			drarebex::Vectmatr.vectMulconst(offDir, m_sc._offset);
			
			sPt = new double[3] {
				m_sc.basePoints[0],
				m_sc.basePoints[1],
				m_sc.basePoints[2]
			};
			// Shifts the first point along the axis by _offset: points (0,0,0)-(0,0,10) with
			// offset 2 start at (0,0,2). The offset is then zeroed so it is not applied twice.
			drarebex::Vectmatr.Vsum(sPt, sPt, offDir);
			fo.FurUtil.copy_vect(m_sc.basePoints, sPt, 0, 0);
			m_sc._offset = 0;
		}
		///////////////////////////////////////////////////
		private void initBoundArray()
		{
			m_low = new double[3];
			m_high = new double[3];
		}
		///////////////////////////////////////////////////
		private void setDirVector()
		{
			m_dir = getNormVector(m_sc.basePoints, 0, 3);
		}
		///////////////////////////////////////////////////
		private void getCylAxesBound()
		{
			for (int i = 0; i < m_low.Length; i++)
			{
				// Takes the per-axis min and max of the two points: (1,5,0) and (3,2,4) give low
				// (1,2,0) and high (3,5,4).
				m_low[i] = Math.Min(m_sc.basePoints[i], m_sc.basePoints[i + 3]);
				m_high[i] = Math.Max(m_sc.basePoints[i], m_sc.basePoints[i + 3]);
			}
		}
		///////////////////////////////////////////////////
		protected internal virtual double[] Low
		{
			get
			{
				// Returns the live array, so a caller writing to it changes the cached box.
				return m_low;
			}
			
		}
		///////////////////////////////////////////////////
		protected internal virtual double[] High
		{
			get
			{
				return m_high;
			}
			
		}
		///////////////////////////////////////////////////
		protected internal virtual double[] DirVec
		{
			get
			{
				return m_dir;
			}
			
		}
		///////////////////////////////////////////////////
		protected internal virtual fo.StepCilinder getStepCilinder()
		{
			return m_sc;
		}
		///////////////////////////////////////////////////
		public virtual void transform(Tform tf)
		{
			fo.FurUtil.tformVector(tf, m_sc.basePoints, true);
			setDirVector();
			getCylAxesBound();
		}
	}
}

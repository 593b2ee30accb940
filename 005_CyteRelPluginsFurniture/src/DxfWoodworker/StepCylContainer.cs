/*
 * Wraps a step cylinder and keeps its axis points with the offset folded into them. It also keeps
 * a direction vector derived from those points and per-coordinate low and high bounds of the two
 * axis ends. The constructor that takes a cylinder changes it in place and sets its id to -1. The
 * copy constructor builds a new cylinder and copies the other container's bounds. transform moves
 * the axis points, then recomputes direction and bounds so the three stay consistent.
 */
using System;
using fo;
using drarebex.geom;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	public class StepCylContainer
	{
		private double[] _low;
		private double[] _high;
		private double[] m_dir;

		public fo.StepCilinder m_sc;

		public StepCylContainer( fo.StepCilinder sc )
		{
			m_sc = sc;

			setOffsetToZero();
			setDirVector();
			initBoundArray();
			getCylAxesBound();

			m_sc.ObjID = -1;
			m_sc.Name = "sc";
			m_sc.Code = "sc";
		}


		public StepCylContainer( CyteRel.Plugins.Furniture.DxfWoodworker.StepCylContainer cont )
		{
			m_sc = new StepCilinder( cont.m_sc );
			m_sc._type = cont.m_sc._type;

			this.setOffsetToZero();
			this.initBoundArray();

			FurUtil.copy_vect( _low, cont._low );
			FurUtil.copy_vect( _high, cont._high );

			m_dir = BoardDxfUtils.getNormVector( m_sc.basePoints, 0, 3 );
		}


		private void setOffsetToZero()
		{
			// An offset below tolerance counts as zero and leaves the points untouched.
			if( Math.Abs( m_sc._offset ) < (FurnitureObject.tolerance) )
				return;

			// This shifts the point in the first three coordinates along the normal by the offset,
			// then zeroes the offset so it cannot be applied twice.
			double[] ort = BoardDxfUtils.getNormVector( m_sc.basePoints, 0, 3 );
			Vectmatr.vectMulconst( ort, m_sc._offset );

			double[] p = new double[] { m_sc.basePoints[0], m_sc.basePoints[1], m_sc.basePoints[2] };

			Vectmatr.Vsum( p, p, ort );
			FurUtil.copy_vect( m_sc.basePoints, p );
			m_sc._offset = 0.0;
		}


		private void initBoundArray()
		{
			_low = new double[3];
			_high = new double[3];
		}


		private void setDirVector()
		{
			// Just any normal vector to given points, seems to be ok...
			m_dir = BoardDxfUtils.getNormVector( m_sc.basePoints, 0, 3 );
		}


		private void getCylAxesBound()
		{
			// basePoints holds two 3D points at indices 0-2 and 3-5. For example, (0,5,2) and
			// (4,1,2) give low (0,1,2) and high (4,5,2).
			for( int i = 0; i < _low.Length; i++ )
			{
				_low[i] = Math.Min( m_sc.basePoints[i], m_sc.basePoints[i + 3] );
				_high[i] = Math.Max( m_sc.basePoints[i], m_sc.basePoints[i + 3] );
			}
		}


		protected internal virtual double[] Low
		{
			get
			{
				return _low;
			}
		}


		protected internal virtual double[] High
		{
			get
			{
				return _high;
			}
		}


		protected internal virtual double[] DirVec
		{
			get
			{
				return m_dir;
			}
		}


		protected internal virtual fo.StepCilinder getStepCilinder()
		{
			return m_sc;
		}


		public virtual void transform( Tform tf )
		{
			FurUtil.tformVector( tf, m_sc.basePoints );
			this.setDirVector();
			this.getCylAxesBound();
		}
	}
}

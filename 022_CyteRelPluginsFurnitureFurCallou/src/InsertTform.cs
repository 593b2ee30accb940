/*
 * A transform that rotates about a base point and then shifts by a delta. setStartEndPoint stores
 * the start and, through update, sets the delta to end minus start. setRotateIdx must follow
 * setBasePoint, since it rebuilds the rotation from m_base. tformVector applies the rotation and
 * then the shift, and getGeneralizedTform joins the view transform, the shift and the rotation.
 */
using System;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.FurCallout
{
	public class InsertTform : Tform
	{
		public double[] m_from;
		public double[] m_delta=null;
		private double[] m_base;
		
		private Tform m_rotTf;
		private double m_startAng; 
		
		public InsertTform() : base()
		{
			m_from = new double[3];			
			m_base = new double[3]; 
			m_rotTf = new Tform();
			setStartAngle(0.0);
		}

		
		public virtual void setStartEndPoint(double[] start, double[] end)
		{
			m_from[0] = start[0]; m_from[1] = start[1]; m_from[2] = start[2];
			update(end); 
		}		
		
		public virtual void setBasePoint(double[] base_Renamed)
		{
			m_base[0] = base_Renamed[0]; 
			m_base[1] = base_Renamed[1]; 
			m_base[2] = base_Renamed[2];
		}
		
		public virtual void setStartAngle(double val)
		{
			m_startAng=val;
		}
		
		public virtual void  setRotateIdx(int idx)
		{
			m_rotTf.identity();
			// Each index adds a quarter turn, so with a start angle of 0 index 1 gives PI/2 and
			// index 2 gives PI.
			double ang = m_startAng + ((double) idx) * System.Math.PI / 2.0;
			// The axis runs from m_base toward +Y, so the rotation turns about the vertical
			// through the base.
			double[] end = new double[] {m_base[0], (m_base[1]) + 10, m_base[2]};
			m_rotTf.rotate(m_base, end, ang);
			
		}
		
		public virtual Tform getRotateTform()
		{
			return m_rotTf;
		}
		
		internal virtual void  update(double[] end)
		{
			// A null end clears the delta, which switches both transform methods to their no-move
			// branches.
			if (end == null)
			{
				m_delta = null;
				return ;
			}
			m_delta = new double[3];
			m_delta[0] = end[0] - m_from[0]; 
			m_delta[1] = end[1] - m_from[1]; 
			m_delta[2] = end[2] - m_from[2];			
		}
		
		public virtual Tform getGeneralizedTform()
		{
			if (m_delta == null)
			{
				return m_rotTf;
			}
			else
			{
				// The shift is applied to the view transform, and the rotation is then composed on
				// top of that result.
				Tform base_generalTf=bCAD.getViewTform();
				base_generalTf.shift(m_delta[0],m_delta[1],m_delta[2]);
				
				//		rotate in shifted coordinate system (new start)
				base_generalTf.tformTform(base_generalTf, m_rotTf);
				return base_generalTf;
			}
		}
		
		public override void tformVector(double[] res, double[] V)
		{
			// Without a delta every point maps to the origin.
			if (m_delta == null)
			{
				res[0] = 0.0;
				res[1] = 0.0;
				res[2] = 0.0;
				return;
			}			
			m_rotTf.tformVector(res, V);
			res[0] += m_delta[0];
			res[1] += m_delta[1];
			res[2] += m_delta[2];
		}
		
		
	}
}

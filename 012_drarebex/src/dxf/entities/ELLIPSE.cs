/*
 * Holds and writes a DXF ELLIPSE entity: the centre (group 10), the major-axis endpoint (11), the
 * ratio (40) and the start and end parameters (41, 42). The constructors chain, so the defaults
 * are set first and the given values overwrite them. write emits the base entity data, then these
 * groups, with the inherited extrusion direction placed between the axis endpoint and the ratio.
 */
using System;
using drarebex.dxf.commondata;
using drarebex.dxf.util;
using drarebex.util;

namespace drarebex.dxf.entities
{
	public class ELLIPSE : EntityItem
	{
		/// <summary>
		/// The defaults give ratio 1, the centre at the origin, the axis endpoint at (10, 0, 0), a
		/// start of 0, and an end of 360 passed through SupportClass.toRadians.
		/// </summary>
		public ELLIPSE():base("ELLIPSE", "AcDbEllipse")
		{
			m_c = new Point3D(0, 0, 0, 10);
			m_e = new Point3D(10, 0, 0, 11);
			m_ratio = new Value40_59Gr(40, 1);
			m_angBeg = new Value40_59Gr(41, 0);
			m_angEnd = new Value40_59Gr(42, SupportClass.toRadians(360.0));
		}

		public ELLIPSE(double cX, double cY, double cZ, double eX, double eY, double eZ,
			double ratio):this()
		{
			setCenter(cX, cY, cZ);
			setAxisEnd(eX, eY, eZ);
			setRatio(ratio);
		}

		public ELLIPSE(double cX, double cY, double cZ, double eX, double eY, double eZ,
			double ratio, double angS, double angE) : this(cX, cY, cZ, eX, eY, eZ, ratio)
		{
			setStartAngle(angS);
			setEndAngle(angE);
		}

		public virtual void  setCenter(double x, double y, double z)
		{
			m_c.X = x;
			m_c.Y = y;
			m_c.Z = z;
		}

		public virtual void  setAxisEnd(double x, double y, double z)
		{
			m_e.X = x;
			m_e.Y = y;
			m_e.Z = z;
		}

		/// <summary>
		/// Accepts values in (0, 1]. For example, 0.5 and 1 pass, while 0, -1 or 1.5 throw
		/// SystemException and leave the old ratio in place.
		/// </summary>
		public virtual void  setRatio(double val)
		{
			if (val > 1 || val <= 0)
			{
				throw new System.SystemException("val must be positive and less or equal to 1.0");
			}
			m_ratio.Value = val;
		}

		/// <summary>
		/// The start and end values are stored as given, with no range check or conversion; only
		/// the default end goes through toRadians.
		/// </summary>
		public virtual void  setStartAngle(double val)
		{
			m_angBeg.Value = val;
		}

		public virtual void  setEndAngle(double val)
		{
			m_angEnd.Value = val;
		}

		

		
		public override void  write(SupportClass.DataStream stream)
		{
			base.write(stream);
			m_c.write(stream);
			m_e.write(stream);
			m_extrusionDirX.write(stream);
			m_extrusionDirY.write(stream);
			m_extrusionDirZ.write(stream);
			m_ratio.write(stream);
			m_angBeg.write(stream);
			m_angEnd.write(stream);
		}

		private Point3D m_c;
		private Point3D m_e;
		private Value40_59Gr m_ratio;
		private Value40_59Gr m_angBeg;
		private Value40_59Gr m_angEnd;
	}
}

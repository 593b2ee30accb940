/*
 * A header element whose value is a 2D point, written with group code 10 after the base element's
 * own output. The getters and setters read and change that point directly.
 */
using System;

namespace drarebex.dxf.header
{
	public class Vertex2DElem : HEADER_ELEM
	{
		public Vertex2DElem(String name, double x, double y):
			base(name)
		{
			m_val=new drarebex.dxf.commondata.Point2D(x, y, 10);
		}

		public virtual double getX()
		{
			return m_val.X;
		}

		public virtual void  setX(double val)
		{
			m_val.X = val;
		}

		public virtual double getY()
		{
			return m_val.Y;
		}

		public virtual void  setY(double val)
		{
			m_val.Y = val;
		}

		public override void  write(SupportClass.DataStream stream)
		{
			base.write(stream);
			m_val.write(stream);
		}

		private drarebex.dxf.commondata.Point2D m_val;
	}
}

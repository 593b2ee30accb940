/*
 * Writes each header variable as a group 9 line with the variable name, followed by the value its
 * subclass appends. Vertex3DElem appends a 3D point, and BooleanElem appends a boolean under a
 * given group code.
 */
namespace drarebex.dxf.header
{
	using drarebex.dxf.util;
	using drarebex.dxf.commondata;
	using static SupportClass;

	public class HEADER_ELEM : ICommonData
	{
		private Value0_9Gr m_name;

		protected internal HEADER_ELEM(string name)
		{
			m_name = new Value0_9Gr(9, name);
		}
		public virtual string getName()
		{
			return m_name.getValue();
		}
		// for interface ICommonData
		public virtual void write(DataStream stream)
		{
			m_name.write(stream);
		}
	}

	public class Vertex3DElem : HEADER_ELEM
	{
		private Point3D m_val;

		public Vertex3DElem(string name, double x, double y, double z) : base(name)
		{
			// Passes group code 10 to Point3D, which writes the coordinates.
			m_val = new Point3D(x, y, z, 10);
		}
		public virtual double X
		{
			get
			{
				return m_val.X;
			}
			set
			{
				m_val.X = value;
			}
		}
		public virtual double Y
		{
			get
			{
				return m_val.Y;
			}
			set
			{
				m_val.Y = value;
			}
		}
		public virtual double Z
		{
			get
			{
				return m_val.Z;
			}
			set
			{
				m_val.Z = value;
			}
		}

		public override void write(DataStream stream)
		{
			// The name line must come first, with the point after it.
			base.write(stream);
			m_val.write(stream);
		}
	}

	public class BooleanElem : HEADER_ELEM
	{
		private Value290_299Gr m_val;

		public BooleanElem(string name, int grCode, bool val) : base(name)
		{
			m_val = new Value290_299Gr(grCode, val);
		}
		public virtual bool getValue()
		{
			return m_val.getValue();
		}
		public virtual void setValue(bool val)
		{
			m_val.setValue(val);
		}
		public override void write(DataStream stream)
		{
			// The name line comes first, then the boolean value group.
			base.write(stream);
			m_val.write(stream);
		}
	}
}

/*
 * Holds a tagged three-number property. setParameters keeps the numbers both in fields and as a
 * fresh three-item list in m_value, and valueToString renders them with the per-axis prefixes
 * given to the constructor.
 */
using System;
using System.Collections;

namespace drarebex.cid3
{
	public class Property3D: PropertyElement
	{
		public Property3D(String tag, String tagX, String tagY, String tagZ):
			base(tag, null, null)
		{
			m_tagX=tagX;
			m_tagY=tagY;
			m_tagZ=tagZ;
		}
		/// <summary>
		/// The array needs at least three elements, or indexing throws; anything past index 2 is
		/// ignored.
		/// </summary>
		virtual public void  setParameters(double[] point3D)
		{
			setParameters(point3D[0], point3D[1], point3D[2]);
		}
		
		virtual public void  setParameters(double x, double y, double z)
		{
			// Each call builds a new list rather than editing the old one, so m_value holds the
			// latest x, y and z.
			ArrayList list=new ArrayList(3);
			m_X=(double)x;
			m_Y=(double)y;
			m_Z=(double)z;
			list.Add(m_X);
			list.Add(m_Y);
			list.Add(m_Z);
			m_value=list;
		}
		
		protected internal override System.String valueToString()
		{
			System.String str;
			// For example, a PropertyMove set to (1, 2, 3) yields offs + "MOVE,Ox=1,Oy=2,Oz=3".
			// Before any setParameters call, the numbers print as NaN from the field defaults.
			str = offs + m_tag + ',' + m_tagX + m_X + ',' + m_tagY + m_Y + ',' + m_tagZ + m_Z;
			return str;
		}
		public double m_X = System.Double.NaN;
		public double m_Y = System.Double.NaN;
		public double m_Z = System.Double.NaN;
		protected internal System.String m_tagX = "P1=";
		protected internal System.String m_tagY = "P2=";
		protected internal System.String m_tagZ = "P3=";
	}
}

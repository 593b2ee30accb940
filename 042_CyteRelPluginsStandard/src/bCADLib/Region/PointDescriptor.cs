using System;
using bCADLib.Geometry;

namespace bCADLib.Region
{
	/// <summary>
	/// An end of an edge at an intersection point: the edge, the derivatives of the edge leaving the
	/// point (the first is the angle of the tangent) and the links of the ring of descriptors that
	/// the point keeps sorted by angle.
	/// </summary>
	public class PointDescriptor
	{
		protected internal Edge m_edge;
		protected internal double[] m_derivatives;
		protected internal PointDescriptor m_next;
		protected internal PointDescriptor m_prev;
		protected internal IntersectionPoint m_point;

		public PointDescriptor(Edge edge, double[] derivatives)
		{
			m_edge = edge;
			m_derivatives = derivatives;
			m_next = m_prev = this;
		}

		/// <summary> Orders descriptors by their derivatives. </summary>
		public virtual int Compare(PointDescriptor d)
		{
			return CompareDerivatives(m_derivatives, d.m_derivatives);
		}

		/// <summary>
		/// Compares the derivatives one by one: the angle within the angle tolerance, the higher
		/// ones within the distance tolerance; a missing derivative counts as 0.
		/// </summary>
		public static int CompareDerivatives(double[] d1, double[] d2)
		{
			int n = Math.Max(d1.Length, d2.Length);
			for (int i = 0; i < n; i++)
			{
				double a = i < d1.Length ? d1[i] : 0.0;
				double b = i < d2.Length ? d2[i] : 0.0;
				double eps = (i == 0) ? Geometry.Geometry._angEpsilon : Geometry.Geometry._epsilon;
				if (Math.Abs(a - b) <= eps)
					continue;
				return (a < b) ? -1 : 1;
			}
			return 0;
		}
	}
}

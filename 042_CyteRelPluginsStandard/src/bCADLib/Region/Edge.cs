/*
 * Wraps a curve as an edge with a descriptor at each end: m_p1 at parameter 0 and m_p2 at the
 * curve's end parameter, each built from the curve's derivatives there. The m_inverse flag records
 * which end a traversal starts from. SetFirstPoint sets it, while GetFirstPoint and SignedAngle
 * read it, so the edge can be walked in either direction. AnotherPoint lets a tracer step from one
 * end to the other, and GetContourTracer picks a starting end from the curve's direction at a
 * given point.
 */
using System;
using bCADLib.Geometry;

namespace bCADLib.Region
{
	public class Edge
	{
		protected internal Curve m_curve;
		protected internal bool m_inverse;
		protected internal PointDescriptor m_p1;
		protected internal bCADLib.Region.PointDescriptor m_p2;
		protected internal bool m_mark;
		public Edge(Curve curve)
		{
			this.m_curve = curve;
			// The methods below identify an end by comparing a descriptor against these two fields
			// with ==.
			this.m_p1 = new PointDescriptor(this, curve.GetDerivatives(0.0, false));
			this.m_p2 = new PointDescriptor(this, curve.GetDerivatives(curve.EndPointParameter(), true));
		}
		/// <summary>
		/// Returns the curve point at the matching end, or null when d belongs to neither end.
		/// </summary>
		public virtual Vector2D GetVector(PointDescriptor d)
		{
			double parameter;
			if (d == this.m_p1)
			{
				parameter = 0.0;
			}
			else
			{
				if (d != this.m_p2)
				{
					return null;
				}
				parameter = this.m_curve.EndPointParameter();
			}
			return new Vector2D(this.m_curve.PointByParameter(parameter));
		}
		/// <summary>
		/// The curve's angle is negated when the edge is walked from m_p2, so the sign follows the
		/// traversal direction.
		/// </summary>
		protected internal virtual double SignedAngle(Vector v)
		{
			double num = this.m_curve.SignedAngle(v);
			if (!this.m_inverse)
			{
				return num;
			}
			return -num;
		}
		public virtual PointDescriptor GetFirstPoint()
		{
			if (!this.m_inverse)
			{
				return this.m_p1;
			}
			return this.m_p2;
		}
		/// <summary>
		/// Throws ApplicationException when d is neither of this edge's descriptors. AnotherPoint
		/// does the same.
		/// </summary>
		public virtual void SetFirstPoint(PointDescriptor d)
		{
			if (d == this.m_p1)
			{
				this.m_inverse = false;
				return;
			}
			if (d == this.m_p2)
			{
				this.m_inverse = true;
				return;
			}
			throw new System.ApplicationException();
		}
		public virtual PointDescriptor AnotherPoint(PointDescriptor p)
		{
			if (p == this.m_p1)
			{
				return this.m_p2;
			}
			if (p == this.m_p2)
			{
				return this.m_p1;
			}
			throw new System.ApplicationException();
		}
		/// <summary>
		/// Snaps point onto the curve and takes the first curve parameter found there. It then
		/// takes derivatives at that spot, makes array[0] relative to angle, and chooses the start
		/// end.
		/// </summary>
		protected internal virtual ContourTracer GetContourTracer(double angle, Vector point)
		{
			point = this.m_curve.NearestPoint_XY(point);
			ParametersList parameters = this.m_curve.ParametersByPoint_XY(point);
			double firstParameter = parameters.GetFirst();
			double num = this.m_curve.EndPointParameter();
			double[] array;
			// At the end parameter, a segment from there to the end would have no length, so the
			// derivatives are read at the end directly. Otherwise they are read at the start of
			// the remaining segment.
			if (System.Math.Abs(firstParameter - num) < Geometry.Geometry._epsilon)
			{
				array = this.m_curve.GetDerivatives(num, false);
			}
			else
			{
				Curve curve = this.m_curve.CreateSegment(firstParameter, this.m_curve.EndPointParameter());
				array = curve.GetDerivatives(0.0, false);
			}
			array[0] = Geometry.Geometry.RangeAngle(array[0] - angle);
			PointDescriptor p = null;
			// Only a result strictly between 0 and π, as judged by CompareDerivatives, starts the
			// tracer at m_p1. Anything else, including exactly 0 or π, starts it at m_p2.
			if (PointDescriptor.CompareDerivatives(array, new double[]{0.0}) > 0 && PointDescriptor.CompareDerivatives(array, new double[]
			{
				3.1415926535897931
			}) < 0)
			{
				p = this.m_p1;
			}
			else
			{
				p = this.m_p2;
			}
			return new ContourTracer(p);
		}
	}
}

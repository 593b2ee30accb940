/*
 * Models a planar region as one outer contour plus a singly linked list of hole contours.
 * AddContour classifies each contour by where a sample point lies against it. PointSite combines
 * the contours' answers into inside (1), outside (-1) or boundary (0). CreateHatch and
 * ShowContours process the outer contour first and then every hole. IsValid reports whether an
 * outer contour has been set.
 */
using System;
using bCADLib.Geometry;
using CyteRel.bCAD4;

namespace bCADLib.Region
{
	public class Region
	{
		/// <summary>
		/// Linked-list node. New holes are pushed at the front, so the list holds them in reverse
		/// order of adding.
		/// </summary>
		private class Elem
		{
			internal Contour m_contour;
			internal Region.Elem m_next;
			public Elem(Contour contour, Region.Elem next)
			{
				this.m_contour = contour;
				this.m_next = next;
			}
		}
		public const int m_inside = 1;
		public const int m_outside = -1;
		public const int m_boundary = 0;
		/// <summary> The values PointSite returns, by name. </summary>
		public static class PointSites
		{
			public const int InRegion = m_inside;
			public const int OutRegion = m_outside;
			public const int OnBoundary = m_boundary;
		}
		private Contour m_outerContour;
		private Region.Elem m_innerContours;
		public virtual bool IsValid()
		{
			return this.m_outerContour != null;
		}
		/// <summary>
		/// If v is outside the contour, the contour becomes a hole. If v is inside, it becomes the
		/// outer contour, and a second such contour throws. If v is on the contour, or the result
		/// is any other value, it also throws.
		/// </summary>
		public virtual void AddContour(Contour contour, Vector v)
		{
			int num = contour.PointSite(v);
			switch (num)
			{
			case -1:
				this.m_innerContours = new Region.Elem(contour, this.m_innerContours);
				return;
			case 0:
				throw new System.ApplicationException();
			case 1:
				if (this.m_outerContour != null)
				{
					throw new System.ApplicationException();
				}
				this.m_outerContour = contour;
				return;
			default:
				throw new System.ApplicationException();
			}
		}
		/// <summary>
		/// A point outside or on the outer contour is decided at once. Otherwise each hole is
		/// checked: lying on a hole's boundary gives 0, and lying inside a hole gives -1. Example:
		/// a point inside the outer contour and inside one hole returns -1. With no outer contour
		/// set, a point clear of every hole counts as inside.
		/// </summary>
		public virtual int PointSite(Vector v)
		{
			if (this.m_outerContour != null)
			{
				switch (this.m_outerContour.PointSite(v))
				{
				case -1:
					return -1;
				case 0:
					return 0;
				}
			}
			Region.Elem elem = this.m_innerContours;
			while (elem != null)
			{
				switch (elem.m_contour.PointSite(v))
				{
				case 0:
					return 0;
				case 1:
					return -1;
				}
				elem = elem.m_next;
			}
			return 1;
		}
		/// <summary>
		/// Requires an outer contour. A createHatch result of -1 stops before any holes are added.
		/// Otherwise that result is the handle each hole shape is attached to through
		/// createHatchHole.
		/// </summary>
		public virtual void CreateHatch(bCAD ctxt, Tform tform, bool inverse, string hatchStyle)
		{
			double[] shape = this.m_outerContour.GetShape(tform, inverse);
			int num = bCAD.createHatch(shape, hatchStyle);
			if (num == -1)
			{
				return;
			}
			Region.Elem elem = this.m_innerContours;
			while (elem != null)
			{
				shape = elem.m_contour.GetShape(tform, inverse);
				bCAD.createHatchHole(shape, num);
				elem = elem.m_next;
			}
		}
		public virtual void ShowContours(bCAD ctxt, Tform tform, bool inverse)
		{
			this.m_outerContour.ShowContour(ctxt, tform, inverse);
			Region.Elem elem = this.m_innerContours;
			while (elem != null)
			{
				elem.m_contour.ShowContour(ctxt, tform, inverse);
				elem = elem.m_next;
			}
		}
	}
}

/*
 * Sorts arrays of hole elements in place with Array.Sort, using this object as the comparer. The
 * plain sort orders the items by their designation strings. The corner overloads first set an
 * origin and axis signs for the chosen board corner. They then order the items by X measured from
 * that corner and, when X values are within tolerance, by Y. The mode and corner settings stay in
 * fields until the next sort call changes them.
 */
using System;
using System.Collections;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	public class HoleElemSorter : IComparer
	{
		private bool m_sortByPos;
		private int signX;
		private int signY;
		private double startX;
		private double startY;

		public HoleElemSorter()
		{
			this.signX = 1;
			this.signY = 1;
			this.startX = 0;
			this.startY = 0;
		}

		/// <summary>
		/// Arrays that are null or hold fewer than two items are left untouched.
		/// </summary>
		public virtual void sort(IHoleElem[] items)
		{
			if (items == null || items.Length < 2)
				return;
			m_sortByPos = false;
			Array.Sort(items, this);
		}

		/// <summary>By position from the given corner; corner 1 (left bottom) needs no board size.</summary>
		public virtual void sort(IHoleElem[] items, int corner)
		{
			// Board sizes of zero are passed on, so the mirrored corners get an origin of zero on
			// their mirrored axis.
			sort(items, corner, 0, 0);
		}

		public virtual void sort(IHoleElem[] items, int corner, double boardA, double boardB)
		{
			if (items == null || items.Length < 2)
				return;
			// setXYParams runs before the mode flag is set, so an unknown corner throws out of
			// this method and the array is never sorted.
			this.setXYParams(corner, boardA, boardB);
			m_sortByPos = true;
			Array.Sort(items, this);
		}

		/// <summary>
		/// A pair where either item is not an IHoleElem, or where comparing throws, counts as equal
		/// (0).
		/// </summary>
		public virtual int Compare(Object x, Object y)
		{
			int c = 0;
			
			try
			{
				if ((x is IHoleElem) && (y is IHoleElem))
				{
					IHoleElem holeX = (IHoleElem) x;
					IHoleElem holeY = (IHoleElem) y;
					if (m_sortByPos)
						c = compareByPosition(holeX, holeY);
					else
						c = compareByHoleDesignation(holeX, holeY);
				}
			}
			catch (System.Exception e)
			{
				c = 0;
			}
			return c;
		}

		private int compareByHoleDesignation(IHoleElem holeX, IHoleElem holeY)
		{
			return string.CompareOrdinal(holeX.getHoleDesignation(), holeY.getHoleDesignation());
		}

		/// <summary>
		/// Example: corner 2 with boardA 600 maps base X 100 to 500 and base X 400 to 200, so the
		/// second point sorts first.
		/// </summary>
		private int compareByPosition(IHoleElem holeX, IHoleElem holeY)
		{
			double[] bpX = holeX.BasePoint;
			double[] bpY = holeY.BasePoint;
			double x0 = this.startX + this.signX*bpX[0];
			double y0 = this.startY + this.signY*bpX[1];
			double x1 = this.startX + this.signX*bpY[0];
			double y1 = this.startY + this.signY*bpY[1];

			// X values within the distance tolerance count as equal, and only then does Y decide
			// the order.
			if (drarebex.geom.Tolerances.CompareDistance(x0, x1))
			{
				if (drarebex.geom.Tolerances.CompareDistance(y0, y1))
					return 0;
				else if (y0 > y1)
					return 1;
				else
					return -1;
			}
			else if (x0 > x1)
				return 1;
			else
				return -1;
		}

		private void setXYParams(int corner, double boardA, double boardB)
		{
			// Corner is a bit flag, and the lowest set bit among 1, 2, 4 and 8 wins, so 6 acts as
			// corner 2. A value with none of these bits set throws.
			if ((corner & 1) > 0)
			{
				this.signX = 1;
				this.signY = 1;
				this.startX = 0;
				this.startY = 0;
			}
			else if ((corner & 2) > 0)
			{
				// Corner 2 reverses X, measuring it from boardA.
				this.signX = -1;
				this.signY = 1;
				this.startX = (boardA);
				this.startY = 0;
			}
			else if ((corner & 4) > 0)
			{
				// Corner 4 reverses both axes, measuring from boardA and boardB.
				this.signX = -1;
				this.signY = -1;
				this.startX = (boardA);
				this.startY = (boardB);
			}
			else if ((corner & 8) > 0)
			{
				// Corner 8 reverses Y only, measuring it from boardB.
				this.signX = 1;
				this.signY = -1;
				this.startX = 0;
				this.startY = (boardB);
			}
			else
				throw new System.ApplicationException("Unknown corner value");
		}
	}
}

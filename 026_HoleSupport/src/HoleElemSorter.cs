/// 
///		HoleSupport->HoleElemSorter.cs
///		Implements IHoleElem sort with interface Icomparer
///		sorting by distance from current corner by OX, OY
/// 
using System;
using System.Collections;

using drarebex.geom;

namespace HoleSupport {
	/// <summary>
	/// Класс сортировки отверстий по заданному алгоритму.
	/// </summary>
	public class HoleElemSorter : IComparer {
		/// <summary>
		/// левый нижний угол (left bottom)
		/// </summary>
		public const int LEFT_BOTTOM = 1;
		/// <summary>
		/// правый нижний угол (right bottom)
		/// </summary>
		public const int RIGHT_BOTTOM = 2;
		/// <summary>
		/// правый верхний угол (right top)
		/// </summary>
		public const int RIGHT_TOP = 4;
		/// <summary>
		/// левый верхний угол (left top)
		/// </summary>
		public const int LEFT_TOP = 8;
		/// <summary>
		/// Set by sort(); Compare always orders by position, whatever this flag holds.
		/// </summary>
		private bool m_sortByPos;
		private int signX;
		private int signY;
		private double startX;
		private double startY;

		/// <summary>
		/// Конструктор компаратора
		/// </summary>
		public HoleElemSorter() {
			this.signX = 1;
			this.signY = 1;
			this.startX = 0d;
			this.startY = 0d;
		} // HoleElemSorter - ctor
		/// <summary>
		/// Сортировка списка отверстий
		/// </summary>
		/// <param name="items">Массив отверстий для сортировки</param>
		public virtual void sort(IHoleElem[] items) {
			if (items == null || items.Length < 2) {
				return;
			}
			// Without a corner the last corner set is kept; a new sorter orders from the left
			// bottom.
			this.m_sortByPos = false;
			Array.Sort(items, this);
		}
		/// <summary>
		/// Сортировка списка отверстий
		/// </summary>
		/// <param name="items">Массив отверстий для сортировки</param>
		/// <param name="corner">Угол, с которого начинать сортировку</param>
		/// <param name="boardA">длины доски в мм</param>
		/// <param name="boardB">длины доски в мм</param>
		public virtual void sort(IHoleElem[] items, int corner, double boardA, double boardB) {
			if (items == null || items.Length < 2) {
				return;
			}
			this.setXYParams(corner, boardA, boardB);
			this.m_sortByPos = true;
			// Array.Sort gives an unstable order, so holes that compare equal may swap places.
			Array.Sort(items, this);
		}
		/// <summary>
		/// Реализация интерфейса IComparer
		/// </summary>
		public virtual int Compare(object x, object y) {
			int retVal = 0;
			try {
				if (x is IHoleElem && y is IHoleElem) {
					IHoleElem holeX = (IHoleElem)x;
					IHoleElem holeY = (IHoleElem)y;
					bool hasX = this.hasPosition(holeX);
					bool hasY = this.hasPosition(holeY);
					if (hasX && hasY) {
						retVal = this.compareByPosition(holeX, holeY);
					} else if (hasX) {
						retVal = -1;
					} else if (hasY) {
						retVal = 1;
					}
				}
			} catch (Exception) {
				retVal = 0;
			}
			return retVal;
		} // Compare

		private bool hasPosition(IHoleElem hole) {
			try {
				double[] p = hole.BasePoint;
				return p != null && p.Length >= 2;
			} catch (Exception) {
				return false;
			}
		}

		/// <summary>
		/// сравнивает два отверстия по их положению относительно выбранного угла
		/// </summary>
		private int compareByPosition(IHoleElem holeX, IHoleElem holeY) {
			double[] keyX = holeX.BasePoint;
			double[] keyY = holeY.BasePoint;
			// Coordinates are measured from the chosen corner. Example: right corner, boardA 600,
			// x 100 gives 500.
			double valX = this.startX + this.signX * keyX[0];
			// This uses keyX[1], the Y of the first hole.
			double valY = this.startY + this.signY * keyX[1];
			double val1X = this.startX + this.signX * keyY[0];
			double val1Y = this.startY + this.signY * keyY[1];
			// X decides first; Y is compared only when the X values match within tolerance.
			if (Tolerances.CompareDistance(valX, val1X)) {
				if (Tolerances.CompareDistance(valY, val1Y)) {
					return 0;
				} else if (valY > val1Y) {
					return 1;
				} else {
					return -1;
				}
			} else if (valX > val1X) {
				return 1;
			} else {
				return -1;
			}
		} // compareByPosition

		private void setXYParams(int corner, double boardA, double boardB) {
			// corner is a bit mask; the lowest set bit wins in the order left bottom, right
			// bottom, right top, left top.
			if ((corner & HoleElemSorter.LEFT_BOTTOM) > 0) {
				this.signX = 1;
				this.signY = 1;
				this.startX = 0d;
				this.startY = 0d;
			} else if ((corner & HoleElemSorter.RIGHT_BOTTOM) > 0) {
				this.signX = -1;
				this.signY = 1;
				this.startX = boardA;
				this.startY = 0d;
			} else if ((corner & HoleElemSorter.RIGHT_TOP) > 0) {
				this.signX = -1;
				this.signY = -1;
				this.startX = boardA;
				this.startY = boardB;
			} else if ((corner & HoleElemSorter.LEFT_TOP) > 0) {
				this.signX = 1;
				this.signY = -1;
				this.startX = 0d;
				this.startY = boardB;
			} else {
				// A value with none of the four bits set is rejected.
				throw new ApplicationException("Unknown corner value");
			}
		}
	}
}

/*
 * Looks up values in a sorted int array or a sorted double array, each kept in its own field so
 * one instance can serve both. setArray stores what Utils.getArrayCopy returns and sorts it with
 * QSort only when asked; the lookups assume ascending order. getIndex returns the position of a
 * match or -1, and find reports whether one exists. Double lookups use a tolerance.
 */
namespace fo.util
{
	public class BinarySearch
	{
		private int[] m_whereInt;
		private double[] m_whereDouble;

		public BinarySearch()
		{
			m_whereInt = null;
			m_whereDouble = null;
		}

		public BinarySearch(int[] where, bool needSort)
		{
			setArray(where, needSort);
		}

		public BinarySearch(double[] where, bool needSort)
		{
			setArray(where, needSort);
		}

		public virtual void setArray(int[] arr, bool needSort)
		{
			m_whereInt = Utils.getArrayCopy(arr);
			if (m_whereInt == null)
				return;
			if (needSort)
			{
				QSort qSort = new QSort();
				qSort.sort(m_whereInt);
			}
		}

		public virtual void setArray(double[] arr, bool needSort)
		{
			m_whereDouble = Utils.getArrayCopy(arr);
			if (m_whereDouble == null)
				return;
			if (needSort)
			{
				QSort qSort = new QSort();
				qSort.sort(m_whereDouble);
			}
		}

		private int find(int what, int beg, int end)
		{
			while (beg <= end)
			{
				// The range is halved each pass. In {1, 4, 7, 9}, looking for 7, current is 1
				// (value 4), then beg = 2 and current is 2, a match. With duplicates the first
				// index met is returned, not necessarily the lowest. An empty array returns -1 at
				// once because end is -1.
				int current = ((beg + end) / 2);
				if (what == m_whereInt[current])
					return current;
				else if (what < m_whereInt[current])
					end = current - 1;
				else
					beg = current + 1;
			}
			return -1;
		}

		private int find(double what, int beg, int end)
		{
			while (beg <= end)
			{
				int current = ((beg + end) / 2);
				// Equality is judged by Tolerances.CompareDistance, while the exact < picks which
				// half to keep.
				if (drarebex.geom.Tolerances.CompareDistance(what, m_whereDouble[current]))
					return current;
				else if (what < m_whereDouble[current])
					end = current - 1;
				else
					beg = current + 1;
			}
			return -1;
		}

		private int find(double what, int beg, int end, double delta)
		{
			while (beg <= end)
			{
				int current = ((beg + end) / 2);
				// This is the same search, with the caller's tolerance passed to
				// Tolerances.Compare.
				if (drarebex.geom.Tolerances.Compare(what, m_whereDouble[current], delta))
					return current;
				else if (what < m_whereDouble[current])
					end = current - 1;
				else
					beg = current + 1;
			}
			return -1;
		}

		public virtual int getIndex(int what)
		{
			if (m_whereInt == null)
				return -1;
			int res = find(what, 0, m_whereInt.Length - 1);
			return res;
		}

		public virtual int getIndex(double what)
		{
			if (m_whereDouble == null)
				return -1;
			int res = find(what, 0, m_whereDouble.Length - 1);
			return res;
		}

		public virtual int getIndex(double what, double delta)
		{
			if (m_whereDouble == null)
				return -1;
			int res = find(what, 0, m_whereDouble.Length - 1, delta);
			return res;
		}

		public virtual bool find(int what)
		{
			if (m_whereInt == null)
				return false;
			bool res = find(what, 0, m_whereInt.Length - 1) != -1;
			return res;
		}

		public virtual bool find(double what)
		{
			if (m_whereDouble == null)
				return false;
			bool res = find(what, 0, m_whereDouble.Length - 1) != -1;
			return res;
		}

		public virtual bool find(double what, double delta)
		{
			if (m_whereDouble == null)
				return false;
			bool res = find(what, 0, m_whereDouble.Length - 1, delta) != -1;
			return res;
		}
	}
}

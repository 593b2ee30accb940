/*
 * Merges intersection points that lie closer than epsilon into one shared instance by bucketing
 * them into square grid cells keyed by rounded coordinates. Each cell is a Box stored in the AVL
 * tree and ordered by its cell indices, and it keeps its points in a singly linked list. Add
 * searches nearby cells first and returns an existing match instead of inserting. Iterators walk
 * the cells in tree order and then the points within each cell; Add throws while any iterator is
 * still open.
 */
using System;

using bCADLib.Containers;


namespace bCADLib.Region
{
    public class PointsTree : AVLTree
    {
        private double _epsilon;
        private double _boxSide;

        private int m_itemsNumber;
        private int m_iteratorsNumber;

        public PointsTree(double epsilon)
        {
            // The cell side is ten times epsilon, so epsilon is less than half a side, and any
            // match must lie in the point's own cell or in an adjacent one.
            _boxSide = 10 * epsilon;
            _epsilon = epsilon;
        }

        private IntersectionPoint FindInBox(IntersectionPoint p, Box box, IntersectionPoint best)
        {
            object curr = base.Find(box);
            // If the cell does not exist, the previous best is passed on unchanged.
            return curr == null ? best : (((Box)curr).Find(p, best));
        }

        public virtual IntersectionPoint Find(IntersectionPoint p)
        {
            // Rounding to the nearest index keeps the point within half a side of its cell centre,
            // which is at index times _boxSide.
            long nx = (long)drarebex.util.Round.roundDouble(p.m_v._x / _boxSide, 0);
            long ny = (long)drarebex.util.Round.roundDouble(p.m_v._y / _boxSide, 0);
          
            // Picks the neighbouring index on the side of the centre where the point lies. For
            // example, with side 1 and x 2.3, nx is 2 and nx1 is 3. With x exactly on the centre,
            // the +1 side is used.
            long nx1 = nx + ((_boxSide * nx > p.m_v._x) ? -1  :  +1);
            long ny1 = ny + ((_boxSide * ny > p.m_v._y) ? -1  :  +1);

            // One probe box is reused for all four lookups, because Compare reads only its
            // indices.
            Box boxEntry = new Box(null, 0, 0);

            IntersectionPoint best = null;

            // Passing best along means the nearest point found across all four cells wins.
            best = FindInBox(p, boxEntry.Init(nx, ny), best);
            best = FindInBox(p, boxEntry.Init(nx, ny1), best);
            best = FindInBox(p, boxEntry.Init(nx1, ny), best);
            best = FindInBox(p, boxEntry.Init(nx1, ny1), best);

            return best;
        }

        public virtual IntersectionPoint Add(IntersectionPoint p)
        {
            if (m_iteratorsNumber != 0)
                throw new System.ApplicationException();

            IntersectionPoint prev = Find(p);

            if (prev != null)
                return prev;

            long nx = (long)drarebex.util.Round.roundDouble(p.m_v._x / _boxSide, 0);
            long ny = (long)drarebex.util.Round.roundDouble(p.m_v._y / _boxSide, 0);

            Box newBox = new Box(p, nx, ny);
            // Only boxes stored in the tree get m_epsilon, and that is the value Box.Find tests
            // against.
            newBox.m_epsilon = _epsilon;

            // The cell may already exist and hold points that are all at least epsilon away.
            Box currBox = (Box)base.Find(newBox);

            if (currBox != null)
                currBox.Add(p);
            else
                base.Add(newBox);
            
            // Counts distinct stored points only; merged duplicates return earlier.
            m_itemsNumber++;

            return p;
        }

        public virtual Iterator GetIterator()
        {
            return new Iterator(this);
        }

        internal class BoxElem
		{
			public IntersectionPoint m_point;
			public BoxElem m_next;

			public BoxElem(IntersectionPoint point, BoxElem next)
			{
				m_point = point;
				m_next = next;
			}
		};

		internal class Box : Comparable
		{
			public long m_nx;
			public long m_ny;
			public double m_epsilon;
			public BoxElem m_first;

			public Box(IntersectionPoint p, long nx, long ny)
			{
				m_nx = nx;
				m_ny = ny;
				m_first = new BoxElem(p, null);
			}

			public virtual Box Init(long nx, long ny)
			{
				m_nx = nx;
				m_ny = ny;
				return this;
			}

			/// <summary>
			/// Orders cells by nx and then ny, which sets the iteration order.
			/// </summary>
			public virtual int Compare(Object obj)
			{
                Box box = (obj as Box);

				if (m_nx < box.m_nx)
					return -1;
				if (m_nx > box.m_nx)
					return 1;
				if (m_ny < box.m_ny)
					return -1;
				if (m_ny > box.m_ny)
					return 1;
				return 0;
			}

			public virtual void Add(IntersectionPoint p)
			{
				// New points are put at the front, so each cell is iterated newest first.
				m_first = new BoxElem(p, m_first);
			}

			public virtual IntersectionPoint Find(IntersectionPoint p, IntersectionPoint best)
			{
				double bestDist = best == null ? double.MaxValue : p.m_v.Distance(best.m_v);
				for (BoxElem curr = m_first; curr != null;curr = curr.m_next)
				{
					double d = p.m_v.Distance(curr.m_point.m_v);
					// Needs a distance strictly below epsilon and below the best so far; on a tie,
					// the earlier candidate is kept.
					if (d < m_epsilon && d < bestDist)
					{
						bestDist = d;
						best = curr.m_point;
					}
				}
				return best;
			}
		};

		public class Iterator
		{
			internal AVLTree.Iterator m_iter;
			internal PointsTree m_tree;

            internal Box m_currBox;
            internal BoxElem m_currPoint;

			protected internal Iterator(PointsTree tree)
			{
                AVLTree t = tree;
				m_iter = new AVLTree.Iterator(t);
				m_tree = tree;
				// Free must be called later, or every Add keeps throwing.
				++tree.m_iteratorsNumber;
			}

			public virtual void Free()
			{
				--m_tree.m_iteratorsNumber;
				m_iter.Free();
				m_iter = null;
				m_tree = null;
			}

			public virtual IntersectionPoint GetFirst()
			{
                m_currBox = (Box)m_iter.GetFirst();
                while (m_currBox != null)
                {
                    m_currPoint = m_currBox.m_first;
                    if (m_currPoint != null)
                        return m_currPoint.m_point;
                    else
                        m_currBox = (Box)m_iter.GetNext();
                }
                return null;
			}

			public virtual IntersectionPoint GetNext()
			{
                // Returns null before GetFirst is called and after the last point has been
                // reached.
                if (m_currPoint == null)
                    return null;
                m_currPoint = m_currPoint.m_next;
                if (m_currPoint != null)
                    return m_currPoint.m_point;
                m_currBox = (Box)m_iter.GetNext();
                while (m_currBox != null)
                {
                    m_currPoint = m_currBox.m_first;
                    if (m_currPoint != null)
                        return m_currPoint.m_point;
                    else
                        m_currBox = (Box)m_iter.GetNext();
                }
                return null;
			}
		};
	}
}

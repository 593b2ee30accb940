/*
 * Grows a chain of mesh edges, one edge at either end, into an open or closed border. It tracks
 * the two end vertices and a padded bounding box for quick overlap tests against other borders.
 * Iterators walk the chain from the first edge and are counted, and AddEdge throws while any are
 * registered, so each iterator must be freed. bCADCreateBorder turns the chain into a polyline by
 * stepping from vertex to vertex.
 */
using System;
using CyteRel.Plugins.Standard.Surfaces;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.UnifyNormals {
	public class LinkedBorder {

		private class ListElem {
			internal MeshEdge m_edge;
			internal ListElem m_next;

			public ListElem(MeshEdge edge) {
				this.m_edge = edge;
			}
		}

		public class Iterator {

			private LinkedBorder m_border;
			private ListElem m_curr;

			public Iterator(LinkedBorder border) {
				border.GetIterator();
				m_border = border;
			}

			/// <summary>
			/// Decrements the border's iterator count and drops the references. Using the iterator
			/// afterwards, or freeing it twice, hits a null border.
			/// </summary>
			public virtual void Free() {
				m_border.FreeIterator();
				m_border = null;
				m_curr = null;
			}

			public virtual MeshEdge GetFirst() {
				m_curr = m_border.m_first;
				if (m_curr != null) {
					return m_curr.m_edge;
				} else {
					return null;
				}
			}

			/// <summary>
			/// Must follow GetFirst; calling it again after it has returned null dereferences null.
			/// </summary>
			public virtual MeshEdge GetNext() {
				m_curr = m_curr.m_next;
				if (m_curr != null) {
					return m_curr.m_edge;
				} else {
					return null;
				}
			}
		}

		private bool m_closed;

		private ListElem m_first;
		private ListElem m_last;
		private MeshVert m_firstVert;
		private MeshVert m_lastVert;
		private int m_iteratorsNumber;
		private double m_xMax;
		private double m_xMin;
		private double m_yMax;
		private double m_yMin;
		private double m_zMax;
		private double m_zMin;


		public virtual bool IsClosed() {
			return m_closed;
		}

		/// <summary>
		/// The edge's box is padded on every side by m_joinDeltaCoef times the edge length, so a
		/// coefficient of 0.1 and length 10 pad by 1.
		/// </summary>
		private void SetBoundingBox(MeshEdge edge) {
			double delta = SurfaceBorder.m_joinDeltaCoef * edge.Length();

			m_xMax = delta + Math.Max(edge.m_v1.m_vect._x, edge.m_v2.m_vect._x);
			m_xMin =-delta + Math.Min(edge.m_v1.m_vect._x, edge.m_v2.m_vect._x);
			m_yMax = delta + Math.Max(edge.m_v1.m_vect._y, edge.m_v2.m_vect._y);
			m_yMin =-delta + Math.Min(edge.m_v1.m_vect._y, edge.m_v2.m_vect._y);
			m_zMax = delta + Math.Max(edge.m_v1.m_vect._z, edge.m_v2.m_vect._z);
			m_zMin =-delta + Math.Min(edge.m_v1.m_vect._z, edge.m_v2.m_vect._z);
		}

		private void UpdateBoundingBox(MeshEdge edge) {
			double delta = SurfaceBorder.m_joinDeltaCoef * edge.Length();

			double xMax = delta + Math.Max(edge.m_v1.m_vect._x, edge.m_v2.m_vect._x);
			double xMin =-delta + Math.Min(edge.m_v1.m_vect._x, edge.m_v2.m_vect._x);
			double yMax = delta + Math.Max(edge.m_v1.m_vect._y, edge.m_v2.m_vect._y);
			double yMin =-delta + Math.Min(edge.m_v1.m_vect._y, edge.m_v2.m_vect._y);
			double zMax = delta + Math.Max(edge.m_v1.m_vect._z, edge.m_v2.m_vect._z);
			double zMin =-delta + Math.Min(edge.m_v1.m_vect._z, edge.m_v2.m_vect._z);

			m_xMax = Math.Max(m_xMax, xMax);
			m_xMin = Math.Min(m_xMin, xMin);
			m_yMax = Math.Max(m_yMax, yMax);
			m_yMin = Math.Min(m_yMin, yMin);
			m_zMax = Math.Max(m_zMax, zMax);
			m_zMin = Math.Min(m_zMin, zMin);
		}

		/// <summary>
		/// Outcode test: the min and max corners each get bits for lying below or above the other
		/// box on each axis. The boxes count as crossing unless both corners share a bit. For
		/// example, x 0..1 against 2..3 sets bit 1 on both corners, so the result is false.
		/// </summary>
		public virtual bool IsCrossingWith(LinkedBorder border) {
			int mask1 = 0;
			int mask2 = 0;

			if (m_xMin < border.m_xMin) {
				mask1 |= 1;
			} else if (m_xMin > border.m_xMax) {
				mask1 |= 2;
			}

			if (m_yMin < border.m_yMin) {
				mask1 |= 4;
			} else if (m_yMin > border.m_yMax) {
				mask1 |= 8;
			}

			if (m_zMin < border.m_zMin) {
				mask1 |= 16;
			} else if (m_zMin > border.m_zMax) {
				mask1 |= 32;
			}

			if (m_xMax < border.m_xMin) {
				mask2 |= 1;
			} else if (m_xMax > border.m_xMax) {
				mask2 |= 2;
			}

			if (m_yMax < border.m_yMin) {
				mask2 |= 4;
			} else if (m_yMax > border.m_yMax) {
				mask2 |= 8;
			}

			if (m_zMax < border.m_zMin) {
				mask2 |= 16;
			} else if (m_zMax > border.m_zMax) {
				mask2 |= 32;
			}

			if ((mask1 & mask2) == 0) {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Throws while iterators are open, and the first edge starts the chain. Later an edge must
		/// share a vertex, by reference, with an end. It is prepended when it touches the first
		/// vertex, and closes the chain if it also touches the last; otherwise it is appended. A
		/// closed chain or an unconnected edge returns false.
		/// </summary>
		public virtual bool AddEdge(MeshEdge edge) {
			if (m_iteratorsNumber != 0) {
				throw new System.ApplicationException();
			}

			if (m_first == null) {
				m_first = m_last = new ListElem(edge);
				m_firstVert = edge.m_v1;
				m_lastVert = edge.m_v2;
				m_closed = false;
				SetBoundingBox(edge);
				return true;
			}

			if (m_closed) {
				return false;
			}

			MeshVert firstVert = null;
			MeshVert lastVert = null;

			// Each of these becomes the edge's far vertex at the end it touches, and stays null if
			// that end is not touched.
			if (m_firstVert == edge.m_v1) {
				firstVert = edge.m_v2;
			} else if (m_firstVert == edge.m_v2) {
				firstVert = edge.m_v1;
			}

			if (m_lastVert == edge.m_v1) {
				lastVert = edge.m_v2;
			} else if (m_lastVert == edge.m_v2) {
				lastVert = edge.m_v1;
			}

			if ((firstVert == null) && (lastVert == null)) {
				return false;
			}

			ListElem elem = new ListElem(edge);
			if (firstVert != null) {
				if (lastVert != null) {
					m_closed = true;
				}
				m_firstVert = firstVert;
				elem.m_next = m_first;
				m_first = elem;
			} else {
				m_lastVert = lastVert;
				m_last.m_next = elem;
				m_last = elem;
			}

			UpdateBoundingBox(edge);
			return true;
		}

		/// <summary>
		/// Counts the edges, then writes count+1 points, starting at m_firstVert and crossing each
		/// edge with GetAnotherVert. For a closed chain the last point equals the first. An empty
		/// chain creates nothing.
		/// </summary>
		public virtual void bCADCreateBorder() {
			if (m_first == null) {
				return;
			}

			int linesNumber = 0;
			for (ListElem iter = m_first; iter != null; iter = iter.m_next) {
				linesNumber += 1;
			}
			double[] pnts = new double[(1+linesNumber)*SurfaceUtil.DIM3];
			MeshVert currVert = m_firstVert;
			int i = 0;
			pnts[i++] = currVert.m_vect._x;
			pnts[i++] = currVert.m_vect._y;
			pnts[i++] = currVert.m_vect._z;
			for (ListElem iter = m_first; iter != null; iter = iter.m_next) {
				currVert = iter.m_edge.GetAnotherVert(currVert);
				pnts[i++] = currVert.m_vect._x;
				pnts[i++] = currVert.m_vect._y;
				pnts[i++] = currVert.m_vect._z;
			}

			bCAD.createPLine(pnts);
		}

		public virtual Iterator NewIterator() {
			return new Iterator(this);
		}

		/// <summary>
		/// Called by the Iterator constructor. AddEdge throws until FreeIterator brings the count
		/// back to zero.
		/// </summary>
		public virtual void GetIterator() {
			m_iteratorsNumber++;
		}

		private void FreeIterator() {
			m_iteratorsNumber--;
		}
	}
}

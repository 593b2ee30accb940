/*
 * Gathers open mesh edges into an unordered heap and chains them into LinkedBorder loops with
 * OrderEdges. It then compares its borders with those of another SurfaceBorder to find the
 * best-aligned pair of edges that each lack a face. Pairs are ranked first by angle, then by how
 * far an edge end lies off the other edge's line. When one pair qualifies, LinkWithBorder moves
 * the other object's borders into this one. AddEdge and OrderEdges must run before borders exist
 * to be created or linked.
 */
using bCADLib.Geometry;

namespace CyteRel.Plugins.Standard.UnifyNormals
{
	public class SurfaceBorder
	{
		public SurfaceBorder m_next = null;
		/// <summary>
		/// Edges more than this angle apart (π/10, 18 degrees) are never joined.
		/// </summary>
		public static double m_maxJoinAngle = System.Math.PI / 10;
		/// <summary>
		/// Fraction of an edge's length allowed both as end overshoot and as perpendicular offset
		/// when testing a join.
		/// </summary>
		public static double m_joinDeltaCoef = 0.1;

		private class EdgeListElem
		{
			internal EdgeListElem m_next = null;
			internal MeshEdge m_edge = null;

			public EdgeListElem(MeshEdge edge)
			{
				m_edge = edge;
			}
		}

		private class BorderListElem
		{
			internal BorderListElem m_next = null;
			internal LinkedBorder m_border = null;

			public BorderListElem(LinkedBorder border)
			{
				m_border = border;
			}
		}

		private BorderListElem m_borders = null;
		private EdgeListElem m_edgesHeap = null;

		internal int cnt = 0;

		public virtual bool IsEmptyEdgesHeap()
		{
			if (m_edgesHeap != null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public virtual bool IsEmptyBordersList()
		{
			if (m_borders != null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public virtual void AddEdge(MeshEdge edge)
		{
			EdgeListElem item = new EdgeListElem(edge);

			item.m_next = m_edgesHeap;
			m_edgesHeap = item;
		}

		public virtual void OrderEdges()
		{
			if (m_edgesHeap == null)
			{
				return;
			}

			bool added = false;

			BorderListElem border_item = null;
			EdgeListElem current = m_edgesHeap;
			EdgeListElem prev = null;

			// Each accepted edge is unlinked and the scan restarts at the head. A pass that
			// reaches the end with nothing accepted resets border_item, so the next edge opens a
			// new border. Every pass removes at least one edge, because a new border always takes
			// its first edge, so the loop ends once the heap is empty.
			while (current != null)
			{
				if (border_item == null)
				{
					added = true;
					border_item = new BorderListElem(new LinkedBorder());
					border_item.m_border.AddEdge(current.m_edge);
					border_item.m_next = m_borders;
					m_borders = border_item;
				}
				else if (border_item.m_border.AddEdge(current.m_edge))
				{
					added = true;

					// A closed border takes no more edges, so the next edge found starts a new
					// one.
					if (border_item.m_border.IsClosed())
					{
						border_item = null;
					}
				}

				if (added)
				{
					added = false;
					if (prev == null)
					{
						m_edgesHeap = current.m_next;
					}
					else
					{
						prev.m_next = current.m_next;
					}
					current = m_edgesHeap;
					prev = null;
				}
				else
				{
					if (current.m_next == null)
					{
						current = m_edgesHeap;
						prev = null;
						border_item = null;
					}
					else
					{
						prev = current;
						current = current.m_next;
					}
				}
			}
		}

		public virtual void bCADCreateBorder()
		{
			for (BorderListElem item = m_borders; item != null; item = item.m_next)
			{
				item.m_border.bCADCreateBorder();
			}
		}

		public virtual SurfaceBorder LinkWithBorder(SurfaceBorder border, MeshVert[] verts)
		{
			ConnectResult bestRes = null;
			MeshVert[] tmpVerts = new MeshVert[4];

			for (BorderListElem item = m_borders; item != null; item = item.m_next)
			{
				for (BorderListElem curritem = border.m_borders; curritem != null; curritem = curritem.m_next)
				{
					if (item.m_border.IsCrossingWith(curritem.m_border))
					{
						LinkedBorder.Iterator it = item.m_border.NewIterator();
						LinkedBorder.Iterator curr = curritem.m_border.NewIterator();

						MeshEdge e1 = it.GetFirst();
						while (e1 != null)
						{
							// Only edges missing one of their two faces are candidates.
							if (e1.m_f1 == null || e1.m_f2 == null)
							{
								MeshEdge e2 = curr.GetFirst();
								while (e2 != null)
								{
									if (e2.m_f1 == null || e2.m_f2 == null)
									{
										ConnectResult res = ConnectEdges(e1, e2, tmpVerts);
										if (res != null && res.IsBetterThan(bestRes))
										{
											bestRes = res;
											// verts needs room for four entries. It receives the
											// ends of the best pair so far: e1 first, then e2 in
											// the matching direction.
											verts[0] = tmpVerts[0];
											verts[1] = tmpVerts[1];
											verts[2] = tmpVerts[2];
											verts[3] = tmpVerts[3];
										}
									}

									e2 = curr.GetNext();
								}
							}

							e1 = it.GetNext();
						}

						it.Free();
						curr.Free();
					}
				}
			}

			if (bestRes != null)
			{
				return JoinLinkedBorders(border);
			}

			return null;
		}

		private SurfaceBorder JoinLinkedBorders(SurfaceBorder border)
		{
			for (BorderListElem item = border.m_borders; item != null;)
			{
				BorderListElem curr = item.m_next;
				// Each element is pushed onto this list's front, so the moved borders end up in
				// reverse order ahead of the existing ones.
				item.m_next = m_borders;
				m_borders = item;
				item = curr;
			}
			return this;
		}

		private void AssignDifference(bCADLib.Geometry.Vector v, bCADLib.Geometry.Vector v1, bCADLib.Geometry.Vector v2)
		{
			v._x = v1._x - v2._x;
			v._y = v1._y - v2._y;
			v._z = v1._z - v2._z;
		}

		internal bCADLib.Geometry.Vector m_a = new bCADLib.Geometry.Vector(0, 0, 0);
		internal bCADLib.Geometry.Vector m_b = new bCADLib.Geometry.Vector(0, 0, 0);
		internal bCADLib.Geometry.Vector m_c = new bCADLib.Geometry.Vector(0, 0, 0);

		private class ConnectResult
		{
			internal double m_angle;
			internal double m_minDist;

			internal ConnectResult(double a, double dist)
			{
				m_angle = a;
				m_minDist = dist;
			}

			public virtual bool IsBetterThan(ConnectResult res)
			{
				// The smaller angle wins; on equal angles the smaller distance wins; any result
				// beats none.
				if (res == null)
				{
					return true;
				}
				else if (m_angle < res.m_angle)
				{
					return true;
				}
				else if (m_angle > res.m_angle)
				{
					return false;
				}
				else if (m_minDist < res.m_minDist)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		private SurfaceBorder.ConnectResult ConnectEdges(MeshEdge e1, MeshEdge e2, MeshVert[] verts)
		{
			MeshVert v1 = e1.m_v1;
			MeshVert v2 = e1.m_v2;
			MeshVert v3 = e2.m_v1;
			MeshVert v4 = e2.m_v2;

			AssignDifference(m_a, v2.m_vect, v1.m_vect);
			AssignDifference(m_b, v4.m_vect, v3.m_vect);

			double l1 = m_a.Abs();
			double l2 = m_b.Abs();

			double cosPhi = m_a.ScalarProduct(m_b) / (l1 * l2);

			// Flipping the second edge when the vectors point apart makes both run the same way,
			// so phi lies between 0 and π/2.
			if (cosPhi < 0)
			{
				MeshVert tmp = v4;
				v4 = v3;
				v3 = tmp;
				m_b.Scale(-1);
				cosPhi = -cosPhi;
			}

			double phi = System.Math.Acos(cosPhi);

			if (phi > m_maxJoinAngle)
			{
				return null;
			}

			ConnectResult res = null;

			double a, h, dist;
			double maxLength;

			maxLength = l1 * m_joinDeltaCoef;
			double maxLength2 = l2 * m_joinDeltaCoef;

			AssignDifference(m_c, v3.m_vect, v1.m_vect);
			dist = m_c.Abs();
			// h is the projection of v1→v3 onto the first edge, and sqrt(dist²−h²) is v3's
			// perpendicular distance from that edge's line. Example: l1 = 10, so maxLength = 1; v3
			// at 0.5 along and 0.3 across gives h = 0.5, inside (−1, 5), and a = 0.3 < 1, a match
			// with distance 0.3.
			h = m_a.ScalarProduct(m_c) / l1;
			if (-maxLength < h && h < l1 / 2)
			{
				a = System.Math.Sqrt(dist * dist - h * h);
				if (a < maxLength)
				{
					res = new ConnectResult(phi, a);
				}
			}

			m_c.Scale(-1);
			h = m_b.ScalarProduct(m_c) / l2;
			if (-maxLength2 < h && h < l2 / 2)
			{
				a = System.Math.Sqrt(dist * dist - h * h);
				if (a < maxLength2)
				{
					if (res == null)
					{
						res = new ConnectResult(phi, a);
					}
					else
					{
						res.m_minDist = System.Math.Min(res.m_minDist, a);
					}
				}
			}

			AssignDifference(m_c, v4.m_vect, v2.m_vect);
			dist = m_c.Abs();
			h = m_a.ScalarProduct(m_c) / l1;
			// At the far ends the window is mirrored: h must lie between minus half the length and
			// the overshoot, so v4 sits near v2.
			if (-l1 / 2 < h && h < maxLength)
			{
				a = System.Math.Sqrt(dist * dist - h * h);
				if (a < maxLength)
				{
					if (res == null)
					{
						res = new ConnectResult(phi, a);
					}
					else
					{
						res.m_minDist = System.Math.Min(res.m_minDist, a);
					}
				}
			}

			m_c.Scale(-1);
			h = m_b.ScalarProduct(m_c) / l2;
			if (-l2 / 2 < h && h < maxLength2)
			{
				a = System.Math.Sqrt(dist * dist - h * h);
				if (a < maxLength2)
				{
					if (res == null)
					{
						res = new ConnectResult(phi, a);
					}
					else
					{
						res.m_minDist = System.Math.Min(res.m_minDist, a);
					}
				}
			}

			// verts is filled even when res is null; LinkWithBorder copies it only for an
			// improving result.
			verts[0] = v1;
			verts[1] = v2;
			verts[2] = v3;
			verts[3] = v4;

			return res;
		}
	}
}

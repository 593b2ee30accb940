/*
 * Represents a triangle as three edges in cyclic order, rotated so the smallest edge comes first.
 * Compare reads the other two edges in size order, so faces over the same edges compare equal
 * whatever their orientation. UnifyNormal checks this face against a neighbour across their shared
 * edge and reverses this face's edge cycle when the two disagree.
 */
using System;
using bCADLib.Containers;

namespace CyteRel.Plugins.Standard.UnifyNormals
{
	public class MeshFace : Comparable
	{
		internal int m_faceIndex = -1;
		internal int m_extIndex = -1;
		internal MeshEdge m_e1;
		internal MeshEdge m_e2;
		internal MeshEdge m_e3;
		private bool m_compareSwap;
		internal bool m_processed;

		public static MeshFace Create(MeshEdge e1, MeshEdge e2, MeshEdge e3, int faceIndex, int extIndex)
		{
			if (e1 == null || e2 == null || e3 == null)
				return null;

			return new MeshFace(e1, e2, e3, faceIndex, extIndex);
		}

		private MeshFace(MeshEdge e1, MeshEdge e2, MeshEdge e3, int faceIndex, int extIndex)
		{
			m_faceIndex = faceIndex;
			m_extIndex = extIndex;
			m_e1 = e1;
			m_e2 = e2;
			m_e3 = e3;
			RegulateEdges();
		}

		private void RegulateEdges()
		{
			// Only cyclic rotations are applied, so the orientation carried by the edge order is
			// kept.
			MeshEdge e1 = m_e1;
			MeshEdge e2 = m_e2;
			MeshEdge e3 = m_e3;
			MeshEdge e = e1;

			if (e2.Compare(e) < 0)
				e = e2;
			if (e3.Compare(e) < 0)
				e = e3;
			else if (e == e2)
			{
				m_e1 = e2;
				m_e2 = e3;
				m_e3 = e1;
			}

			if (e == e3)
			{
				m_e1 = e3;
				m_e2 = e1;
				m_e3 = e2;
			}
			else if (e == e1)
			{
				m_e1 = e1;
				m_e2 = e2;
				m_e3 = e3;
			}

			// m_compareSwap records that e2 is larger than e3, which lets Compare read the last
			// two edges in ascending order.
			m_compareSwap = m_e2.Compare(m_e3) > 0;
		}

		public virtual int Compare(object obj)
		{
			MeshFace mf = (MeshFace)obj;

			int target = m_e1.Compare(mf.m_e1);
			if (target != 0)
				return target;

			MeshEdge e1 = m_compareSwap ? m_e3 : m_e2;
			MeshEdge e2 = mf.m_compareSwap ? mf.m_e3 : mf.m_e2;
			target = e1.Compare(e2);
			if (target != 0)
				return target;

			e1 = m_compareSwap ? m_e2 : m_e3;
			e2 = mf.m_compareSwap ? mf.m_e2 : mf.m_e3;
			return e1.Compare(e2);
		}

		public virtual void GetVerts(MeshVert[] verts)
		{
			// verts[1] is the vertex that e1 shares with e2, verts[0] is e1's other end, and
			// verts[2] is e2's other end, so the vertices follow the edge cycle.
			if (m_e1.m_v1 == m_e2.m_v1 || m_e1.m_v1 == m_e2.m_v2)
			{
				// e1.v1 is common vert
				verts[0] = m_e1.m_v2; // 1 - e1.v2
				verts[1] = m_e1.m_v1; // 2 - e1.v1
			}
			else
			{
				// e1.v2 is common vert
				verts[0] = m_e1.m_v1; // 1 - e1.v1
				verts[1] = m_e1.m_v2; // 2 - e1.v2
			}
			if (m_e2.m_v1 == verts[1])
			{
				// e2.v2 is not common vert
				verts[2] = m_e2.m_v2;
			}
			else
			{
				// e2.v1 is not common vert
				verts[2] = m_e2.m_v1;
			}
		}

		private void TurnNormal()
		{
			// Swapping e2 and e3 reverses the cycle; RegulateEdges then puts the smallest edge
			// first again.
			MeshEdge tmp = m_e3;
			m_e3 = m_e2;
			m_e2 = tmp;
			RegulateEdges();
		}

		private MeshEdge GetNextEdge(MeshEdge e)
		{
			if (m_e1 == e)
				return m_e2;

			if (m_e2 == e)
				return m_e3;

			if (m_e3 == e)
				return m_e1;

			// Throws if e is not one of this face's edges.
			throw new ApplicationException();
		}

		public virtual bool UnifyNormal(MeshFace p)
		{
			MeshEdge en = null;
			if (m_e1 == p.m_e1 || m_e1 == p.m_e2 || m_e1 == p.m_e3)
				en = m_e1;
			else if (m_e2 == p.m_e1 || m_e2 == p.m_e2 || m_e2 == p.m_e3)
				en = m_e2;
			else if (m_e3 == p.m_e1 || m_e3 == p.m_e2 || m_e3 == p.m_e3)
				en = m_e3;
			else
				throw new ApplicationException();

			MeshEdge e1 = GetNextEdge(en);
			MeshEdge e2 = p.GetNextEdge(en);

			// The edge after the shared one touches it at the end where that face leaves it. If
			// the two next edges share a vertex, both faces run the shared edge in the same
			// direction, so this face is flipped and the method returns true.
			if (e1.m_v1 == e2.m_v1 || e1.m_v1 == e2.m_v2 || e1.m_v2 == e2.m_v1 || e1.m_v2 == e2.m_v2)
			{
				TurnNormal();
				return true;
			}

			return false;
		}
	}
}

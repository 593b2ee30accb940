/*
 * Represents an undirected mesh edge with its endpoints stored in ascending Compare order, so
 * edges over the same vertex pair compare equal whichever direction they were built in. It also
 * holds up to two adjacent faces.
 */
using System;
using bCADLib.Containers;

namespace CyteRel.Plugins.Standard.UnifyNormals
{
	public class MeshEdge : Comparable
	{
		internal MeshVert m_v1;
		internal MeshVert m_v2;
		internal MeshFace m_f1;
		internal MeshFace m_f2;
		internal bool m_inBorder;

		public virtual int Compare(object obj)
		{
			MeshEdge me = (MeshEdge)obj;

			int target = m_v1.Compare(me.m_v1);
			if (target < 0)
				return -1;
			if (target > 0)
				return 1;
			return (m_v2.Compare(me.m_v2));
		}

		public static MeshEdge Create(MeshVert v1, MeshVert v2)
		{
			// Returns null for a null vertex, and throws when the two vertices compare equal.
			if (v1 == null || v2 == null)
				return null;

			MeshEdge e = new MeshEdge();
			int target = v1.Compare(v2);
			if (target < 0)
			{
				e.m_v1 = v1;
				e.m_v2 = v2;
			}
			else if (target > 0)
			{
				e.m_v2 = v1;
				e.m_v1 = v2;
			}
			else
				throw new ApplicationException();

			return e;
		}

		private MeshEdge()
		{
			m_f1 = m_f2 = null;
		}

		/// <summary>
		/// Returns false if two faces are already attached.
		/// </summary>
		public virtual bool AddFace(MeshFace face)
		{
			if (m_f1 == null)
				m_f1 = face;
			else if (m_f2 == null)
				m_f2 = face;
			else
				return false;

			return true;
		}

		public virtual MeshFace GetAnotherFace(MeshFace face)
		{
			// Returns m_f1 for any face other than m_f1. On a border edge, passing m_f1 yields the
			// empty m_f2 slot, which is null.
			if (face != m_f1)
				return m_f1;
			else if (face != m_f2)
				return m_f2;
			return null;
		}

		public virtual MeshVert GetAnotherVert(MeshVert vert)
		{
			if (vert != m_v1)
				return m_v1;
			else if (vert != m_v2)
				return m_v2;
			return null;
		}

		public virtual MeshVert GetCommonVert(MeshEdge edge)
		{
			if (m_v1 == edge.m_v1 || m_v1 == edge.m_v2)
				return m_v1;
			else if (m_v2 == edge.m_v1 || m_v2 == edge.m_v2)
				return m_v2;

			return null;
		}

		public virtual double Length()
		{
			return m_v1.m_vect.Distance(m_v2.m_vect);
		}
	}
}

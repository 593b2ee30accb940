/*
 * Holds a mesh vertex position, a link to another vertex and an index that starts at -1.
 * IsNearlyEqual defers to Vector.IsNearlyEqual, while Compare uses exact comparisons.
 */
using bCADLib.Geometry;

namespace CyteRel.Plugins.Standard.UnifyNormals
{
	public class MeshVert
	{
		internal MeshVert m_next;
		internal Vector m_vect;
		internal int m_index = -1;

		public MeshVert(double x, double y, double z)
		{
			m_vect = new Vector(x, y, z);
		}

		public virtual bool IsNearlyEqual(MeshVert vert)
		{
			return m_vect.IsNearlyEqual(vert.m_vect);
		}

		// orders by x, then y, then z
		public virtual int Compare(object obj)
		{
			// The cast throws for objects that are not MeshVert; (1,2,3) against (1,5,0) gives -1,
			// decided by y.
			MeshVert other = (MeshVert)obj;
			if (m_vect._x < other.m_vect._x)
				return -1;
			if (m_vect._x > other.m_vect._x)
				return 1;
			if (m_vect._y < other.m_vect._y)
				return -1;
			if (m_vect._y > other.m_vect._y)
				return 1;
			if (m_vect._z < other.m_vect._z)
				return -1;
			if (m_vect._z > other.m_vect._z)
				return 1;
			return 0;
		}
	}
}

/*
 * Spatial index that merges nearly coincident mesh vertices. Space is divided into cubic cells of
 * side m_boxSide, keyed by rounded coordinate triples. Each cell is a tree node that holds a list
 * of vertices chained through m_next. Add first looks for a matching vertex in the neighbouring
 * cells and returns it. Only when none is found does it link the new vertex into its own cell.
 */
namespace CyteRel.Plugins.Standard.UnifyNormals
{
	using bCADLib.Containers;

	public class VertAVLTree: AVLTree
	{
		private int m_itemsNumber;
		/// <summary>
		/// Static, so it is shared by all instances; building a new tree changes the cell size for
		/// every existing tree.
		/// </summary>
		static double m_boxSide;

		class VertsBox:Comparable
		{
			internal long m_nx;
			internal long m_ny;
			internal long m_nz;
			internal MeshVert m_verts;
    
			/// <summary>
			/// Orders cells lexicographically by x, then y, then z.
			/// </summary>
			public virtual int Compare(object obj)
			{
				VertAVLTree.VertsBox cmp = (VertAVLTree.VertsBox)obj;
				if (m_nx < cmp.m_nx)
					return -1;
				if (m_nx > cmp.m_nx)
					return 1;
				if (m_ny < cmp.m_ny)
					return -1;
				if (m_ny > cmp.m_ny)
					return 1;
				if (m_nz < cmp.m_nz)
					return -1;
				if (m_nz > cmp.m_nz)
					return 1;
				return 0;
			}
		}

		/// <summary>
		/// Reused as the search key for every lookup instead of allocating a new box each time.
		/// </summary>
		VertAVLTree.VertsBox m_tmpBox;

		private void  InitBlock()
		{
			m_tmpBox = new VertAVLTree.VertsBox();
		}

		public VertAVLTree(double boxSide):base()
		{
			InitBlock();
			m_boxSide = boxSide;
		}

		public override int GetItemsNumber()
		{
			return m_itemsNumber;
		}

		/// <summary>
		/// Returns the vertex in this cell that IsNearlyEqual to vert and is closer than old; if
		/// the cell doesn't exist or has no closer match, old is returned.
		/// </summary>
		private MeshVert FindInBox(MeshVert vert, long nx, long ny, long nz, MeshVert old)
		{
			m_tmpBox.m_nx = nx;
			m_tmpBox.m_ny = ny;
			m_tmpBox.m_nz = nz;
			VertAVLTree.VertsBox box = (VertAVLTree.VertsBox) this.Find(m_tmpBox);
			
			if (box == null)
				return old;
			
			MeshVert found = old;

			double distfound = (old == null) ? double.MaxValue : vert.m_vect.Distance(old.m_vect);
			
			for (MeshVert v = box.m_verts; v != null; v = v.m_next)
			{				
				if (vert.m_vect.IsNearlyEqual(v.m_vect))
				{
					double distv = vert.m_vect.Distance(v.m_vect);
					if (distv < distfound)
					{
						distfound = distv;
						found = v;
					}
				}
			}
			return found;
		}

		public virtual MeshVert Find(MeshVert vert)
		{
			long nx = (long) drarebex.util.Round.roundDouble(vert.m_vect._x / m_boxSide);
			long ny = (long) drarebex.util.Round.roundDouble(vert.m_vect._y / m_boxSide);
			long nz = (long) drarebex.util.Round.roundDouble(vert.m_vect._z / m_boxSide);
			// Picks the neighbouring cell on the side where the coordinate lies; for nx 2 and x
			// 2.3 this gives 3, and for nx 3 and x 2.7 it gives 2.
			long nxPlus = nx + ((m_boxSide * nx < vert.m_vect._x) ? 1 : - 1);
			long nyPlus = ny + ((m_boxSide * ny < vert.m_vect._y) ? 1 : - 1);
			long nzPlus = nz + ((m_boxSide * nz < vert.m_vect._z) ? 1 : - 1);
			
			MeshVert found = null;

			// Searches the 2x2x2 block of cells around the point and keeps the nearest match, so
			// matches across a cell border are found.
			found = FindInBox(vert, nx, ny, nz, found);
			found = FindInBox(vert, nx, ny, nzPlus, found);
			found = FindInBox(vert, nx, nyPlus, nz, found);
			found = FindInBox(vert, nx, nyPlus, nzPlus, found);
			found = FindInBox(vert, nxPlus, ny, nz, found);
			found = FindInBox(vert, nxPlus, ny, nzPlus, found);
			found = FindInBox(vert, nxPlus, nyPlus, nz, found);
			found = FindInBox(vert, nxPlus, nyPlus, nzPlus, found);
			return found;
		}
		
		public virtual MeshVert Add(MeshVert vert)
		{
			MeshVert found = this.Find(vert);
			if (found != null)
				return found;

			long nx = (long) drarebex.util.Round.roundDouble(vert.m_vect._x / m_boxSide);
			long ny = (long) drarebex.util.Round.roundDouble(vert.m_vect._y / m_boxSide);
			long nz = (long) drarebex.util.Round.roundDouble(vert.m_vect._z / m_boxSide);
			m_tmpBox.m_nx = nx;
			m_tmpBox.m_ny = ny;
			m_tmpBox.m_nz = nz;
			VertAVLTree.VertsBox box = (VertAVLTree.VertsBox) this.Find(m_tmpBox);

			if (box != null)
			{
				// Prepends the vertex to the existing cell's list.
				vert.m_next = box.m_verts;
				box.m_verts = vert;
			}
			else
			{
				box = new VertAVLTree.VertsBox();
				box.m_nx = nx;
				box.m_ny = ny;
				box.m_nz = nz;
				box.m_verts = vert;
				this.Add(box);
			}
			
			// Counts vertices rather than cells; GetItemsNumber reports this count.
			m_itemsNumber++;

			return vert;
		}
	}
}

using System.Collections.Generic;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
	/// <summary>
	/// A panel of the drawing as the edge placer sees it: its edge objects (Edge_ID), the groups
	/// of edges that are selected and banded together, and the selection state of each group
	/// (EdgeState). A panel whose edge objects can't be read is one whole-board entry.
	/// </summary>
	public abstract class Board
	{
		protected internal fo.BoardObject m_board;
		protected internal fo.BoardObject m_boardOrig;
		protected internal bool m_allBoard = true;
		protected internal Edge_ID[] m_edgeID;
		protected internal Edge_ID[][] m_tiedEdgesID;
		protected internal int[] m_selE_Idx;

		protected Board(fo.BoardObject board)
		{
			m_board = board;
			fillBoardEdgeData();
		}

		public string BoardName { get { return m_board.Name; } }

		public string BoardCode { get { return m_board.Code; } }

		protected internal abstract void fillBoardEdgeData();
		public abstract void set_L_EdgeSelected(bool val);
		public abstract void set_R_EdgeSelected(bool val);
		public abstract void set_T_EdgeSelected(bool val);
		public abstract void set_B_EdgeSelected(bool val);
		public abstract void set_LB_EdgeSelected(bool val);
		public abstract void set_RB_EdgeSelected(bool val);
		public abstract void set_LT_EdgeSelected(bool val);
		public abstract void set_RT_EdgeSelected(bool val);
		public abstract Edge_ID[] addToSelected(int edgeID);
		public abstract Edge_ID[] remFromSelected(int edgeID);
		public abstract bool updateBoard(fo.Edges.IEdge edge, fo.Material mat, int matType, int rotateType);

		/// <summary>
		/// The whole board is one entry, not selected.
		/// </summary>
		protected internal virtual void setEdgeStateForOldBoard()
		{
			m_allBoard = true;
			Edge_ID[] board = new Edge_ID[] { new Edge_ID(m_board.ObjID, EdgeType.BOARD, 0) };
			setEdgeID(board, null);
			setTiedEdgesID(new Edge_ID[][] { board }, null);
		}

		/// <summary>
		/// objs[0]: the board's objects (face, back, then one a board edge); objs[1]: the objects
		/// of each hole, or null.
		/// </summary>
		protected internal bool getBoardObjects(object[] objs)
		{
			int[] board = new int[m_board.getBoardObjectCount()];
			int[][] holes = getHoleObjectArrays();
			if (!getBoardObjects(board, holes)) return false;
			objs[0] = board;
			objs[1] = holes;
			return true;
		}

		protected internal bool getBoardObjects(int[] board, int[][] holes)
		{
			return m_board.fillBoardObjects(board, holes);
		}

		/// <summary>
		/// One array a hole, sized by its object count; null for a board without holes.
		/// </summary>
		protected internal int[][] getHoleObjectArrays()
		{
			List<int[]> res = new List<int[]>();
			if (m_board._holes != null)
			{
				foreach (fo.BoardHole hole in m_board._holes)
				{
					if (hole != null) res.Add(new int[hole.getObjectCount()]);
				}
			}
			return res.Count == 0 ? null : res.ToArray();
		}

		/// <summary>
		/// The objects of a hole are one hole edge; its array index is the hole's index.
		/// </summary>
		protected internal Edge_ID[] createHoleEdgeID(int[][] holeIDs)
		{
			if (holeIDs == null) return null;
			List<Edge_ID> res = new List<Edge_ID>();
			for (int i = 0; i < holeIDs.Length; i++)
			{
				for (int j = 0; j < holeIDs[i].Length; j++) res.Add(new Edge_ID(holeIDs[i][j], EdgeType.EDGE_HOLE, i));
			}
			return res.ToArray();
		}

		/// <summary>
		/// All objects of one hole are selected together.
		/// </summary>
		protected internal Edge_ID[][] createTiedHoleEdgeID(int[][] holeIDs, Edge_ID[] holes)
		{
			if (holeIDs == null || holes == null) return null;
			Edge_ID[][] res = new Edge_ID[holeIDs.Length][];
			int k = 0;
			for (int i = 0; i < holeIDs.Length; i++)
			{
				res[i] = new Edge_ID[holeIDs[i].Length];
				for (int j = 0; j < res[i].Length; j++) res[i][j] = holes[k++];
			}
			return res;
		}

		protected internal void setEdgeID(Edge_ID[] board, Edge_ID[] holes)
		{
			List<Edge_ID> all = new List<Edge_ID>(board);
			if (holes != null) all.AddRange(holes);
			m_edgeID = all.ToArray();
		}

		/// <summary>
		/// Every group starts not selected.
		/// </summary>
		protected internal void setTiedEdgesID(Edge_ID[][] board, Edge_ID[][] holes)
		{
			List<Edge_ID[]> all = new List<Edge_ID[]>();
			if (board != null) all.AddRange(board);
			if (holes != null) all.AddRange(holes);
			m_tiedEdgesID = all.ToArray();
			m_selE_Idx = new int[m_tiedEdgesID.Length];
			for (int i = 0; i < m_selE_Idx.Length; i++) m_selE_Idx[i] = EdgeState.UNSELECTED;
		}

		protected internal int findTiedEdgeIndexByType(int edgeType)
		{
			for (int i = 0; i < m_tiedEdgesID.Length; i++)
			{
				foreach (Edge_ID id in m_tiedEdgesID[i])
				{
					if (id._type == edgeType) return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Sets the state of the group holding the edge object (of the whole board, for a
		/// whole-board entry); the edges of that group, none when the object is not this board's.
		/// </summary>
		protected internal Edge_ID[] setSelectedState(int edgeID, int state)
		{
			for (int i = 0; i < m_tiedEdgesID.Length; i++)
			{
				foreach (Edge_ID id in m_tiedEdgesID[i])
				{
					if (id._id == edgeID || id._type == EdgeType.BOARD)
					{
						m_selE_Idx[i] = state;
						return m_tiedEdgesID[i];
					}
				}
			}
			return new Edge_ID[0];
		}

		public List<Edge_ID> getSelectedEdgeID()
		{
			List<Edge_ID> res = new List<Edge_ID>();
			for (int i = 0; i < m_tiedEdgesID.Length; i++)
			{
				if (m_selE_Idx[i] == EdgeState.SELECTED) res.AddRange(m_tiedEdgesID[i]);
			}
			return res;
		}

		/// <summary>
		/// The board's edges (a hole's first edge for a hole) that the selection covers.
		/// </summary>
		public List<fo.Edge> getSelectedBoardEdges()
		{
			List<fo.Edge> res = new List<fo.Edge>();
			fo.Edge[] edges = m_board.BoardEdges;
			if (m_allBoard)
			{
				if (m_selE_Idx[0] == EdgeState.SELECTED) res.AddRange(edges);
				return res;
			}
			foreach (Edge_ID id in getSelectedEdgeID())
			{
				fo.Edge e = id._type == EdgeType.EDGE_HOLE ? m_board._holes[id._arrayIdx]._edge[0] : edges[id._arrayIdx];
				if (!res.Contains(e)) res.Add(e);
			}
			return res;
		}

		public fo.Edge[] getBoardEdges()
		{
			return m_board.BoardEdges;
		}

		public bool setBankBoardMaterials(fo.material.MatTreeNode tree, fo.BoardUpdateMaterial handler)
		{
			return m_board.updateMaterialsData(tree, handler);
		}

		/// <summary>
		/// Gives the edges of each selected hole the new edge type, material and rotation.
		/// </summary>
		protected internal void setHoleEdgeNewData(fo.Edges.IEdge edge, fo.Material mat, int matType, int rotateType)
		{
			for (int i = 0; i < m_tiedEdgesID.Length; i++)
			{
				if (m_selE_Idx[i] != EdgeState.SELECTED || m_tiedEdgesID[i].Length == 0 || m_tiedEdgesID[i][0]._type != EdgeType.EDGE_HOLE) continue;
				fo.Edge[] holeEdges = m_board._holes[m_tiedEdgesID[i][0]._arrayIdx]._edge;
				for (int j = 0; j < holeEdges.Length; j++) holeEdges[j] = getNewEdge(holeEdges[j], edge, mat, matType, rotateType);
			}
		}

		/// <summary>
		/// The edge of the given type made for the board's thickness (the old edge when none, or
		/// when the type makes none), with the material its MaterialType names (the old one for
		/// MATERIAL_ORIG) and the rotation RotateType names.
		/// </summary>
		protected internal fo.Edge getNewEdge(fo.Edge old, fo.Edges.IEdge edge, fo.Material mat, int matType, int rotateType)
		{
			fo.Edge res = new fo.Edge(old);
			fo.Edges.IEdge type = edge == null ? null : edge.Copy();
			if (type != null) type.setBoardThickness(m_board.Thickness);
			fo.Edge made = type == null ? null : type.getEdge();
			if (made != null)
			{
				res = made;
				res._material = old._material;
				res.material_type = old.material_type;
				res.rotate = old.rotate;
				res.textureAngle = old.textureAngle;
			}
			switch (matType)
			{
				case MaterialType.MATERIAL_EDGE:
					res._material = mat;
					res.material_type = fo.EdgeMaterialTypeEnum.EDGE_MATERIAL;
					break;
				case MaterialType.MATERIAL_FACE:
					res._material = m_board.FaceMaterial;
					res.material_type = fo.EdgeMaterialTypeEnum.FACE_MATERIAL;
					break;
				case MaterialType.MATERIAL_BACK:
					res._material = m_board.BackMaterial;
					res.material_type = fo.EdgeMaterialTypeEnum.BACK_MATERIAL;
					break;
			}
			if (rotateType == RotateType.EDGE_ROTATE_YES) res.rotate = true;
			else if (rotateType == RotateType.EDGE_ROTATE_NO) res.rotate = false;
			return res;
		}
	}
}

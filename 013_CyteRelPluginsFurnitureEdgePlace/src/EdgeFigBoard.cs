
/*
 * Tracks selection state for the edges of a figured board and writes new edge data onto the
 * selected edges. fillBoardEdgeData reads the board's subversion and tied-edge groups, then builds
 * edge IDs from the board objects, or falls back to setEdgeStateForOldBoard when no objects are
 * returned. Selection flags live in m_selE_Idx, with 1 for selected and 2 for not selected.
 * updateBoard later reads these flags to decide which entries of BoardEdges are replaced.
 */
namespace CyteRel.Plugins.Furniture.EdgePlacer
{
	public class EdgeFigBoard : Board
	{
		private int m_sVer = 0;
		public EdgeFigBoard(fo.FigBoard board)
			: base(board)
		{
			// Keeps a separate FigBoard built from the incoming board, next to the one the base
			// class holds.
			m_boardOrig = new fo.FigBoard(board);
		}
		#region override funcs

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Objects require pointers."), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected internal override void fillBoardEdgeData()
		{
			// A subversion of 0 makes selection and updates treat the board as one unit, the same
			// as m_allBoard.
			m_sVer = ((fo.FigBoard)m_board).getBoardSubversion();
			int[][] tEdge = ((fo.FigBoard)m_board).getTiedEdges();

			fillEdgeData(tEdge);
		}

		public override void set_L_EdgeSelected(bool val)
		{
			this.setAllEdgeSelected(val);
		}

		public override void set_R_EdgeSelected(bool val)
		{
			this.setAllEdgeSelected(val);
		}

		public override void set_T_EdgeSelected(bool val)
		{
			this.setAllEdgeSelected(val);
		}

		public override void set_B_EdgeSelected(bool val)
		{
			this.setAllEdgeSelected(val);
		}

		public override void set_LB_EdgeSelected(bool val)
		{
			this.setAllEdgeSelected(val);
		}

		public override void set_RB_EdgeSelected(bool val)
		{
			this.setAllEdgeSelected(val);
		}

		public override void set_LT_EdgeSelected(bool val)
		{
			this.setAllEdgeSelected(val);
		}

		public override void set_RT_EdgeSelected(bool val)
		{
			this.setAllEdgeSelected(val);
		}

		public override Edge_ID[] addToSelected(int edgeID)
		{
			Edge_ID[] ed = this.setSelectedState(edgeID, 1);
			return ed;
		}

		public override Edge_ID[] remFromSelected(int edgeID)
		{
			Edge_ID[] ed = this.setSelectedState(edgeID, 2);
			return ed;
		}


		#endregion

		#region local funcs
		private Edge_ID[] createBoardEdgeID(int[] bID)
		{
			// The first two entries of bID are skipped, so it needs at least two entries. For
			// example, a length of 5 gives three IDs built from bID[2..4], with i running 0..2.
			Edge_ID[] ed = new Edge_ID[bID.Length - 2];
			for (int i = 0; i < ed.Length; i++)
			{
				ed[i] = new Edge_ID(bID[i + 2], 11, i);
			}
			return ed;
		}

		private Edge_ID[][] createTiedBoardEdgeID(Edge_ID[] bID, int[][] tEdge)
		{
			Edge_ID[][] ed = new Edge_ID[tEdge.Length][];
			for (int x = 0; x < tEdge.Length; x++)
			{
				ed[x] = new Edge_ID[tEdge[x].Length];
				for (int y = 0; y < tEdge[x].Length; y++)
				{
					// Each tied value is a position in bID. For example, tEdge {{0,2},{1}} gives
					// the groups {bID[0],bID[2]} and {bID[1]}.
					ed[x][y] = bID[tEdge[x][y]];
				}
			}
			return ed;
		}

		protected internal override void setEdgeStateForOldBoard()
		{
			int[] bObjID = new int[3];
			int[][] arrEd = getHoleObjectArrays();
			if (getBoardObjects(bObjID, arrEd))
			{
				// A three-entry object array yields a single board edge ID, so the tied groups
				// become one group holding that edge.
				this.createEdgeID(bObjID, arrEd, new int[][] { new int[] { 0 } });
				return;
			}
			base.setEdgeStateForOldBoard();
		}

		private void fillEdgeData(int[][] tEdge)
		{
			object[] os = new object[2];
			if (!getBoardObjects(os))
			{
				setEdgeStateForOldBoard();
				return;
			}
			int[] boardID = (int[])os[0];
			// The hole data may be null, and it is passed on as null.
			int[][] holeEdgeID = os[1] == null ? null : (int[][])os[1];
			createEdgeID(boardID, holeEdgeID, tEdge);
		}
		private void createEdgeID(int[] boardObjID, int[][] holeEdgeID, int[][] tEdge)
		{
			m_allBoard = false;
			Edge_ID[] boardID = this.createBoardEdgeID(boardObjID);
			Edge_ID[] holeID = createHoleEdgeID(holeEdgeID);
			// Board IDs must exist before the tied groups are built, because the groups index into
			// them.
			Edge_ID[][] btEdgeID = this.createTiedBoardEdgeID(boardID, tEdge);
			Edge_ID[][] htEdgeID = createTiedHoleEdgeID(holeEdgeID, holeID);
			setEdgeID(boardID, holeID);
			setTiedEdgesID(btEdgeID, htEdgeID);
		}

		private bool setSelectedAllEdgeIfNeed(bool val)
		{
			// In whole-board mode only slot 0 is written, and the true result makes the caller
			// skip the per-group loop.
			if (!m_allBoard && m_sVer != 0)
				return false;
			int flag = val ? 1 : 2;
			m_selE_Idx[0] = flag;
			return true;
		}

		private bool setAllEdgeSelected(bool val)
		{
			if (setSelectedAllEdgeIfNeed(val))
				return true;
			int flag = val ? 1 : 2;
			for (int i = 0; i < m_selE_Idx.Length; i++)
			{
				m_selE_Idx[i] = flag;
			}
			return true;
		}

		#endregion

		#region implement abstractfuncs

		public override bool updateBoard(fo.Edges.IEdge edge, fo.Material mat, int matType, int rotateType)
		{
			// A null edge skips the thickness check and goes on to the update.
			if (edge != null && !edge.isSuitableForThickness(m_board.Thickness))
				return false;
			setHoleEdgeNewData(edge, mat, matType, rotateType);
			fo.FigBoard figBoard = (fo.FigBoard)m_board;
			fo.Edge[] varEdges = figBoard.BoardEdges;
			if (m_allBoard || m_sVer == 0)
			{
				// In whole-board mode, slot 0 alone decides whether every edge is replaced.
				if (m_selE_Idx[0] == 1)
				{
					for (int i = 0; i < varEdges.Length; i++)
					{
						varEdges[i] = getNewEdge(varEdges[i], edge, mat, matType, rotateType);
					}
				}
			}
			else
			{
				for (int i = 0; i < m_selE_Idx.Length; i++)
				{
					if (m_selE_Idx[i] == 1)
					{
						for (int j = 0; j < m_tiedEdgesID[i].Length; j++)
						{
							// _arrayIdx maps each tied edge ID back to its position in BoardEdges.
							varEdges[m_tiedEdgesID[i][j]._arrayIdx] = getNewEdge(varEdges[m_tiedEdgesID[i][j]._arrayIdx], edge, mat, matType, rotateType);
						}
					}
				}
			}
			figBoard.setEdges(varEdges);
			if (!figBoard.valid())
				return false;
			// The edges are already set by this point, so a false result does not restore them.
			if (figBoard.updateBoard(true) == -1)
				return false;
			return true;
		}
		#endregion
	}
}

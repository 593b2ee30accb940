/*
 * Wraps a BentBoard for edge placement and tracks whether its left, right, top and bottom sides
 * are selected. fillBoardEdgeData first sets the four side flags to 3, then fillEdgeData
 * overwrites them on both of its paths. If board objects are available, it builds four typed edge
 * IDs, each in its own tied group, and hands them to the base class. Otherwise it falls back to
 * setEdgeStateForOldBoard. Every selection setter goes through setTiedEdgeSelected, which updates
 * m_selE_Idx and the side flags together. updateBoard then writes new edge data into the
 * BentBoard's edge array for the selected groups, validates the board and rebuilds it.
 */
using fo;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
   public class EdgeBentBoard : Board
   {
      private int m_edgeL;
      private int m_edgeR;
      private int m_edgeT;
      private int m_edgeB;

      /// <summary>
      /// Stores a BentBoard built from the input in m_boardOrig, apart from the board the base
      /// constructor receives.
      /// </summary>
      public EdgeBentBoard(BentBoard board)
         : base(board)
      {
         m_boardOrig = new BentBoard(board);
      }

      #region Overrides of Board

      protected internal override void fillBoardEdgeData()
      {
         m_edgeL = 3; m_edgeR = 3; m_edgeT = 3; m_edgeB = 3;

         fillEdgeData();
      }

      public override void set_L_EdgeSelected(bool val)
      {
         setTiedEdgeSelected(val, EdgeType.EDGE_LEFT);
      }

      public override void set_R_EdgeSelected(bool val)
      {
         setTiedEdgeSelected(val, EdgeType.EDGE_RIGHT);
      }

      public override void set_T_EdgeSelected(bool val)
      {
         setTiedEdgeSelected(val, EdgeType.EDGE_TOP);
      }

      public override void set_B_EdgeSelected(bool val)
      {
         setTiedEdgeSelected(val, EdgeType.EDGE_BOTTOM);
      }

      /// <summary>
      /// Corner setters apply both sides in turn. When the board is in whole-board mode, each call
      /// selects the whole board, so the second call repeats the first.
      /// </summary>
      public override void set_LB_EdgeSelected(bool val)
      {
         setTiedEdgeSelected(val, EdgeType.EDGE_LEFT);
         setTiedEdgeSelected(val, EdgeType.EDGE_BOTTOM);
      }

      public override void set_RB_EdgeSelected(bool val)
      {
         setTiedEdgeSelected(val, EdgeType.EDGE_RIGHT);
         setTiedEdgeSelected(val, EdgeType.EDGE_BOTTOM);
      }

      public override void set_LT_EdgeSelected(bool val)
      {
         setTiedEdgeSelected(val, EdgeType.EDGE_LEFT);
         setTiedEdgeSelected(val, EdgeType.EDGE_TOP);
      }

      public override void set_RT_EdgeSelected(bool val)
      {
         setTiedEdgeSelected(val, EdgeType.EDGE_RIGHT);
         setTiedEdgeSelected(val, EdgeType.EDGE_TOP);
      }

      /// <summary>
      /// The base setSelectedState returns the edges whose state changed, and their types are
      /// mirrored into the side flags so both records agree.
      /// </summary>
      public override Edge_ID[] addToSelected(int edgeID)
      {
         Edge_ID[] selectedEdgeID = setSelectedState(edgeID, EdgeState.SELECTED);
         set_EdgeVal_value(selectedEdgeID, EdgeState.SELECTED);
         return selectedEdgeID;
      }

      public override Edge_ID[] remFromSelected(int edgeID)
      {
         Edge_ID[] selectedEdgeID = setSelectedState(edgeID, EdgeState.UNSELECTED);
         set_EdgeVal_value(selectedEdgeID, EdgeState.UNSELECTED);
         return selectedEdgeID;
      }

      #endregion

      #region Private

      /// <summary>
      /// The first two entries of bID are skipped, and the next four get the types bottom, left,
      /// top, right in that order. bID needs at least six entries: with six it yields four IDs, and
      /// fewer than six fails on the type assignments.
      /// </summary>
      private Edge_ID[] createBoardEdgeID(int[] bID)
      {
         Edge_ID[] boardEdgeID = new Edge_ID[bID.Length - 2];

         for (int i = 0; i < boardEdgeID.Length; ++i)
         {
            boardEdgeID[i] = new Edge_ID(bID[i + 2], 0, i);
         }

         int i1 = 0;
         boardEdgeID[i1++]._type = EdgeType.EDGE_BOTTOM;
         m_edgeB = EdgeState.UNSELECTED;

         boardEdgeID[i1++]._type = EdgeType.EDGE_LEFT;
         m_edgeL = EdgeState.UNSELECTED;

         boardEdgeID[i1++]._type = EdgeType.EDGE_TOP;
         m_edgeT = EdgeState.UNSELECTED;

         boardEdgeID[i1++]._type = EdgeType.EDGE_RIGHT;
         m_edgeR = EdgeState.UNSELECTED;

         return boardEdgeID;
      }

      /// <summary>
      /// Each edge becomes a tied group of one, so selecting a side touches only that edge.
      /// </summary>
      private Edge_ID[][] createTiedBoardEdgeID(Edge_ID[] bID)
      {
         Edge_ID[][] tiedBoardEdgeID = new Edge_ID[bID.Length][];

         for (int i = 0; i < tiedBoardEdgeID.Length; ++i)
         {
            tiedBoardEdgeID[i] = new Edge_ID[] { bID[i] };
         }

         return tiedBoardEdgeID;
      }

      protected internal override void setEdgeStateForOldBoard()
      {
         base.setEdgeStateForOldBoard();

         m_edgeL = EdgeState.UNSELECTED;
         m_edgeR = EdgeState.UNSELECTED;
         m_edgeT = EdgeState.UNSELECTED;
         m_edgeB = EdgeState.UNSELECTED;
      }

      private void fillEdgeData()
      {
         object[] o = new object[2];

         // getBoardObjects fills o, and only o[0] is read, as an int array of object IDs.
         if (!getBoardObjects(o))
         {
            setEdgeStateForOldBoard();
            return;
         }

         int[] bOID = (int[])o[0];

         // Per-edge mode, so updateBoard walks the tied groups instead of replacing every edge.
         m_allBoard = false;
         Edge_ID[] edgeID = createBoardEdgeID(bOID);
         Edge_ID[][] tiedEdgeID = createTiedBoardEdgeID(edgeID);

         setEdgeID(edgeID, null);
         setTiedEdgesID(tiedEdgeID, null);
      }

      /// <summary>
      /// A first edge ID of type BOARD means the panel is one selectable unit. In that case slot 0
      /// and all four flags get the same state, and true tells the caller to skip the per-side
      /// lookup.
      /// </summary>
      private bool setSelectedAllEdgeIfNeed(bool val)
      {
         if (m_edgeID[0]._type == EdgeType.BOARD)
         {
            int state = val ? EdgeState.SELECTED : EdgeState.UNSELECTED;

            m_selE_Idx[0] = state;
            m_edgeL = state;
            m_edgeR = state;
            m_edgeT = state;
            m_edgeB = state;
            return true;
         }
         return false;
      }

      #endregion

      #region set_Maintain_EdgeSelected implementation
      /// <summary>
      /// Types other than the four sides are ignored.
      /// </summary>
      private void set_EdgeVal_value(int edge, int val)
      {
         switch (edge)
         {
            case EdgeType.EDGE_BOTTOM: m_edgeB = val; break;
            case EdgeType.EDGE_LEFT: m_edgeL = val; break;
            case EdgeType.EDGE_TOP: m_edgeT = val; break;
            case EdgeType.EDGE_RIGHT: m_edgeR = val; break;
         }
      }

      private void set_EdgeVal_value(Edge_ID[] edge, int state)
      {
         for (int i = 0; i < edge.Length; ++i)
         {
            set_EdgeVal_value(edge[i]._type, state);
         }
      }

      private bool setTiedEdgeSelected(bool val, int edgeType)
      {
         if (setSelectedAllEdgeIfNeed(val)) return true;

         int idx = findTiedEdgeIndexByType(edgeType);

         // No tied group carries this type, so nothing changes and false is returned.
         if (idx == -1) return false;

         int state = val ? EdgeState.SELECTED : EdgeState.UNSELECTED;

         m_selE_Idx[idx] = state;

         for (int i = 0; i < m_tiedEdgesID[idx].Length; ++i)
         {
            set_EdgeVal_value(m_tiedEdgesID[idx][i]._type, state);
         }

         return true;
      }

      #endregion

      #region Update HPR
      public override bool updateBoard(fo.Edges.IEdge edge, fo.Material mat, int matType, int rotateType)
      {
         setHoleEdgeNewData(edge, mat, matType, rotateType);
         // update BentBoard.Edge[]
         BentBoard brd = (BentBoard)m_board;
         // The edge array is changed in place and then written back through setEdge.
         Edge[] edges = ((BoardObject)brd).BoardEdges;

         if (m_allBoard)
         {
            // In whole-board mode, only slot 0 decides, and it replaces every edge at once.
            if (m_selE_Idx[0] == EdgeState.SELECTED)
            {
               for (int i = 0; i < edges.Length; ++i)
               {
                  edges[i] = getNewEdge(edges[i], edge, mat, matType, rotateType);
               }
            }
         }
         else
         {
            for (int i = 0; i < m_selE_Idx.Length; ++i)
            {
               if (m_selE_Idx[i] == EdgeState.SELECTED)
               {
                  for (int j = 0; j < m_tiedEdgesID[i].Length; ++j)
                  {
                     // _arrayIdx maps a tied-group entry to its slot in the board's edge array.
                     edges[m_tiedEdgesID[i][j]._arrayIdx] = getNewEdge(
                        edges[m_tiedEdgesID[i][j]._arrayIdx], edge, mat, matType, rotateType);
                  }
               }
            }
         }

         brd.setEdge(edges);
         // The new edges are already set on brd when valid() is checked. On failure the method
         // returns false without calling updateBoard.
         if (!brd.valid()) return false;

         brd.updateBoard();
         return true;
      }

      #endregion
   }
}

/*
 * Tracks which outline edges of an fo.SmpBoard are selected and applies a new edge to them.
 * Filling builds an Edge_ID for each outline edge, typed by walking bottom, left, top, right with
 * each non-simple corner in between. It then groups them: every edge outside a round corner is its
 * own group, and each round corner joins with its two neighbouring sides, with touching round
 * corners merging into one chain. Selecting a side or corner selects its whole group and mirrors
 * the state into eight per-side fields. updateBoard replaces every edge in each selected group.
 */
using System;
using System.Collections.Generic;
namespace CyteRel.Plugins.Furniture.EdgePlacer {
	public class EdgeSmpBoard : Board {
		int m_edgeL, m_edgeR, m_edgeT, m_edgeB;
		int m_edgeLB, m_edgeRB, m_edgeLT, m_edgeRT;
		/// <summary>
		/// Keeps a second SmpBoard built from the incoming one in m_boardOrig before any edge is
		/// changed.
		/// </summary>
		public EdgeSmpBoard(fo.SmpBoard board) : base(board) { m_boardOrig = new fo.SmpBoard(board); }
		protected internal override void fillBoardEdgeData() {
			// Both paths of fillEdgeData overwrite all eight fields, so these values last only
			// until it returns.
			m_edgeL = m_edgeR = m_edgeT = m_edgeB = 3;
			m_edgeLB = m_edgeRB = m_edgeLT = m_edgeRT = 3;
			fillEdgeData();
		}
		public override void set_L_EdgeSelected(bool val) { setTiedEdgeSelected(val, EdgeType.EDGE_LEFT); }
		public override void set_R_EdgeSelected(bool val) { setTiedEdgeSelected(val, EdgeType.EDGE_RIGHT); }
		public override void set_T_EdgeSelected(bool val) { setTiedEdgeSelected(val, EdgeType.EDGE_TOP); }
		public override void set_B_EdgeSelected(bool val) { setTiedEdgeSelected(val, EdgeType.EDGE_BOTTOM); }
		/// <summary>
		/// If no group is found for the corner type, both adjacent sides are set instead, so
		/// toggling a simple corner toggles its two sides. In whole-board mode the first call
		/// already returns true, and no fallback happens.
		/// </summary>
		public override void set_LB_EdgeSelected(bool val) { if(setTiedEdgeSelected(val, EdgeType.EDGE_LEFT_BOTTOM) == false) { setTiedEdgeSelected(val, EdgeType.EDGE_LEFT); setTiedEdgeSelected(val, EdgeType.EDGE_BOTTOM); } }
		public override void set_RB_EdgeSelected(bool val) { if(setTiedEdgeSelected(val, EdgeType.EDGE_RIGHT_BOTTOM) == false) { setTiedEdgeSelected(val, EdgeType.EDGE_RIGHT); setTiedEdgeSelected(val, EdgeType.EDGE_BOTTOM); } }
		public override void set_LT_EdgeSelected(bool val) { if(setTiedEdgeSelected(val, EdgeType.EDGE_LEFT_TOP) == false) { setTiedEdgeSelected(val, EdgeType.EDGE_LEFT); setTiedEdgeSelected(val, EdgeType.EDGE_TOP); } }
		public override void set_RT_EdgeSelected(bool val) { if(setTiedEdgeSelected(val, EdgeType.EDGE_RIGHT_TOP) == false) { setTiedEdgeSelected(val, EdgeType.EDGE_RIGHT); setTiedEdgeSelected(val, EdgeType.EDGE_TOP); } }
		/// <summary>
		/// Each Edge_ID returned by the base setSelectedState has its type mirrored into the side
		/// and corner fields, so both views agree.
		/// </summary>
		public override Edge_ID[] addToSelected(int edgeID) { Edge_ID[] sel = setSelectedState(edgeID, EdgeState.SELECTED); set_EdgeVal_value(sel, EdgeState.SELECTED); return sel; }
		public override Edge_ID[] remFromSelected(int edgeID) { Edge_ID[] sel = setSelectedState(edgeID, EdgeState.UNSELECTED); set_EdgeVal_value(sel, EdgeState.UNSELECTED); return sel; }
		/// <summary>
		/// Sets board.simple to true only when every outline edge and every hole edge reports
		/// isSimpleEdge. The first non-simple edge sets false and stops. A null hole array counts
		/// as no holes.
		/// </summary>
		void setSimpleFlag(fo.SmpBoard board) {
			foreach(fo.Edge e in board.BoardEdges) {
				if(e.isSimpleEdge() == false) {
					board.simple = false;
					return;
				}
			}
			if(board._holes != null) {
				for(int i = 0; i < board._holes.Length; i++) {
					for(int j = 0; j < board._holes[i]._edge.Length; j++) {
						if(board._holes[i]._edge[j].isSimpleEdge() == false) {
							board.simple = false;
							return;
						}
					}
				}
			}
			board.simple = true;
		}
		/*** create Edge_ID of Board Edges for tied and no tied edges ***/
		Edge_ID[] createBoardEdgeID(int[] bID) {
			// The first two bID entries are skipped: entry k+2 becomes Edge_ID k, with k also
			// passed as its position.
			Edge_ID[] _ID = new Edge_ID[bID.Length - 2];
			int k = 0;
			for(; k < _ID.Length; k++) { _ID[k] = new Edge_ID(bID[k + 2], 0, k); }
			fo.SmpBoard board = (fo.SmpBoard)m_board;
			k = 0;
			// The walk order is fixed, and corners whose ObjState is stateSimple are skipped. The
			// array length must equal four plus the number of non-simple corners. Example: LB and
			// RT non-simple with eight bID entries gives six IDs, typed bottom, LB, left, top, RT,
			// right. All eight fields become UNSELECTED, including simple corners.
			_ID[k++]._type = EdgeType.EDGE_BOTTOM; m_edgeB = EdgeState.UNSELECTED;
			if(board.cnLB.ObjState != fo.Corner.stateSimple) { _ID[k++]._type = EdgeType.EDGE_LEFT_BOTTOM; }
			m_edgeLB = EdgeState.UNSELECTED;
			_ID[k++]._type = EdgeType.EDGE_LEFT; m_edgeL = EdgeState.UNSELECTED;
			if(board.cnLT.ObjState != fo.Corner.stateSimple) { _ID[k++]._type = EdgeType.EDGE_LEFT_TOP; }
			m_edgeLT = EdgeState.UNSELECTED;
			_ID[k++]._type = EdgeType.EDGE_TOP; m_edgeT = EdgeState.UNSELECTED;
			if(board.cnRT.ObjState != fo.Corner.stateSimple) { _ID[k++]._type = EdgeType.EDGE_RIGHT_TOP; }
			m_edgeRT = EdgeState.UNSELECTED;
			_ID[k++]._type = EdgeType.EDGE_RIGHT; m_edgeR = EdgeState.UNSELECTED;
			if(board.cnRB.ObjState != fo.Corner.stateSimple) { _ID[k++]._type = EdgeType.EDGE_RIGHT_BOTTOM; }
			m_edgeRB = EdgeState.UNSELECTED;
			return _ID;
		}
		/// <summary>
		/// Copies bID into copyID. For each round corner it moves the triple (side before, corner,
		/// side after) into that corner's array and nulls those slots, so copyID keeps only edges
		/// outside round corners. k follows the walk of createBoardEdgeID. Example with all corners
		/// non-simple: the triples are 0-1-2, 2-3-4, 4-5-6 and 6-7-0, the last wrapping to bottom.
		/// </summary>
		void fillRoundCornerID(fo.SmpBoard board, Edge_ID[] bID, Edge_ID[] copyID, Edge_ID[] cnLB_idx, Edge_ID[] cnLT_idx, Edge_ID[] cnRT_idx, Edge_ID[] cnRB_idx) {
			for(int i = 0; i < copyID.Length; i++) { copyID[i] = bID[i]; }
			int k = 1;
			if(board.cnLB.ObjState != fo.Corner.stateSimple) {
				if(cnLB_idx != null) {
					cnLB_idx[0] = bID[k - 1]; copyID[k - 1] = null;
					cnLB_idx[1] = bID[k]; copyID[k] = null;
					cnLB_idx[2] = bID[k + 1]; copyID[k + 1] = null;
				}
				// Advances even when the array is null (a non-simple corner that is not round), so
				// that corner keeps its slot and stays in copyID as a single edge.
				k++;
			}
			k++;
			if(board.cnLT.ObjState != fo.Corner.stateSimple) {
				if(cnLT_idx != null) {
					cnLT_idx[0] = bID[k - 1]; copyID[k - 1] = null;
					cnLT_idx[1] = bID[k]; copyID[k] = null;
					cnLT_idx[2] = bID[k + 1]; copyID[k + 1] = null;
				}
				k++;
			}
			k++;
			if(board.cnRT.ObjState != fo.Corner.stateSimple) {
				if(cnRT_idx != null) {
					cnRT_idx[0] = bID[k - 1]; copyID[k - 1] = null;
					cnRT_idx[1] = bID[k]; copyID[k] = null;
					cnRT_idx[2] = bID[k + 1]; copyID[k + 1] = null;
				}
				k++;
			}
			k++;
			if(board.cnRB.ObjState != fo.Corner.stateSimple) {
				if(cnRB_idx != null) {
					cnRB_idx[0] = bID[k - 1]; copyID[k - 1] = null;
					cnRB_idx[1] = bID[k]; copyID[k] = null;
					cnRB_idx[2] = bID[0]; copyID[0] = null;
				}
			}
		}
		void copySimpleRegions(Edge_ID[] ID, List<Edge_ID[]> storage) {
			for(int i = 0; i < ID.Length; i++) {
				if(ID[i] != null) {
					storage.Add(new Edge_ID[] { ID[i] });
					ID[i] = null;
				}
			}
		}
		void addEdgeIDToVec(Edge_ID[] ID, List<Edge_ID> vec) {
			if(ID == null) { return; }
			for(int i = 0; i < ID.Length; i++) { vec.Add(ID[i]); }
		}
		int lookBackward(Edge_ID[] ID) {
			int cidx = 0;
			for(int idx = ID.Length - 1; idx > -1; idx -= 3) {
				if(ID[cidx] == ID[idx]) { cidx = idx - 2; }
				else {
					return idx + 1;
				}
			}
			return -1;
		}
		int lookForward(Edge_ID[] ID, int sIdx, int eIdx) {
			int cidx = sIdx + 2;
			for(int idx = sIdx + 3; idx < eIdx; idx += 3) {
				if(ID[cidx] == ID[idx]) { cidx = idx + 2; }
				else {
					return idx;
				}
			}
			return eIdx;
		}
		void addRoundRegion(Edge_ID[] ID, int sIdx, int eIdx, List<Edge_ID[]> storage) {
			List<Edge_ID> region = new List<Edge_ID>();
			int idx;
			if(sIdx > eIdx) {
				for(idx = sIdx; idx < ID.Length; idx += 3) {
					region.Add(ID[idx]); region.Add(ID[idx + 1]);
				}
				for(idx = 0; idx < eIdx; idx += 3) {
					region.Add(ID[idx]); region.Add(ID[idx + 1]);
				}
			}
			else {
				for(idx = sIdx; idx < eIdx; idx += 3) {
					region.Add(ID[idx]); region.Add(ID[idx + 1]);
				}
			}
			if(ID[sIdx] != ID[eIdx - 1]) { region.Add(ID[eIdx - 1]); }
			Edge_ID[] _id = region.Count == 0 ? null : region.ToArray();
			storage.Add(_id);
		}
		void copyRoundRegions(Edge_ID[] cnLB_idx, Edge_ID[] cnLT_idx, Edge_ID[] cnRT_idx, Edge_ID[] cnRB_idx, List<Edge_ID[]> storage) {
			List<Edge_ID> vec = new List<Edge_ID>();
			addEdgeIDToVec(cnLB_idx, vec);
			addEdgeIDToVec(cnLT_idx, vec);
			addEdgeIDToVec(cnRT_idx, vec);
			addEdgeIDToVec(cnRB_idx, vec);
			if(vec.Count == 0) { return; }
			Edge_ID[] _ID = new Edge_ID[vec.Count];
			vec.CopyTo(_ID);
			int bIdx = 0;
			int eIdx = lookBackward(_ID);
			bool first = true;
			if(eIdx == -1) {
				addRoundRegion(_ID, 0, _ID.Length, storage);
				return;
			}
			do {
				int fIdx = lookForward(_ID, bIdx, eIdx);
				if(first == true && eIdx != _ID.Length) {
					addRoundRegion(_ID, fIdx - 3, eIdx, storage);
					first = false;
				}
				else { addRoundRegion(_ID, bIdx, fIdx, storage); }
				bIdx = fIdx;
			} while(bIdx < eIdx);
		}
		/// <summary>
		/// Scans from the end, so with several matches the last one wins. Returns -1 when no entry
		/// has this _id at position idx.
		/// </summary>
		int findeEdgeTailID(List<Edge_ID[]> list, int idx, int ID) {
			int i = list.Count;
			while(--i > -1) {
				if(list[i][idx]._id == ID) { break; }
			}
			return i;
		}
		/// <summary>
		/// Chains round-corner triples that share a side. It appends [1] and [2] of each triple
		/// while a remaining triple's first side has the same _id as the last one. Then it prepends
		/// [0] and [1] of any triple whose last side matches the head. Example: LB [bottom, LB,
		/// left] and LT [left, LT, top] become bottom, LB, left, LT, top, with the shared side
		/// stored once.
		/// </summary>
		void copyRoundChains(Edge_ID[] cnLB_idx, Edge_ID[] cnLT_idx, Edge_ID[] cnRT_idx, Edge_ID[] cnRB_idx, List<Edge_ID[]> storage) {
			List<Edge_ID[]> list = new List<Edge_ID[]>();
			if(cnLB_idx != null) { list.Add(cnLB_idx); }
			if(cnLT_idx != null) { list.Add(cnLT_idx); }
			if(cnRT_idx != null) { list.Add(cnRT_idx); }
			if(cnRB_idx != null) { list.Add(cnRB_idx); }
			List<Edge_ID> vec = new List<Edge_ID>();
			while(list.Count > 0) {
				vec.Clear();
				int edgeIdx = 0;
				vec.Add(list[edgeIdx][0]);
				Edge_ID last;
				do {
					Edge_ID[] _ID = list[edgeIdx];
					vec.Add(_ID[1]); vec.Add(_ID[2]);
					list.RemoveAt(edgeIdx);
					last = _ID[2];
					// With all four corners round, the forward walk uses every triple and ends
					// back at bottom, so bottom sits at both ends of that chain.
					if(list.Count <= 0) { break; }
					int fidx = findeEdgeTailID(list, 0, last._id);
					edgeIdx = fidx;
				} while(edgeIdx > -1);
				last = vec[0];
				while(list.Count > 0 && (edgeIdx = findeEdgeTailID(list, 2, last._id)) > -1) {
					Edge_ID[] _ID = list[edgeIdx];
					vec.Insert(0, _ID[1]); vec.Insert(0, _ID[0]);
					list.RemoveAt(edgeIdx);
					last = _ID[0];
				}
				storage.Add(vec.ToArray());
			}
		}
		/// <summary>
		/// Only stateRound corners get three-slot arrays, so only they are chained. Single-edge
		/// groups come before chains, and null means there are no groups.
		/// </summary>
		Edge_ID[][] createTiedBoardEdgeID(Edge_ID[] bID) {
			fo.SmpBoard board = (fo.SmpBoard)m_board;
			Edge_ID[] copyID = new Edge_ID[bID.Length];
			Edge_ID[] cnLB_idx = board.cnLB.ObjState == fo.Corner.stateRound ? new Edge_ID[3] : null;
			Edge_ID[] cnLT_idx = board.cnLT.ObjState == fo.Corner.stateRound ? new Edge_ID[3] : null;
			Edge_ID[] cnRT_idx = board.cnRT.ObjState == fo.Corner.stateRound ? new Edge_ID[3] : null;
			Edge_ID[] cnRB_idx = board.cnRB.ObjState == fo.Corner.stateRound ? new Edge_ID[3] : null;
			fillRoundCornerID(board, bID, copyID, cnLB_idx, cnLT_idx, cnRT_idx, cnRB_idx);
			List<Edge_ID[]> storage = new List<Edge_ID[]>();
			copySimpleRegions(copyID, storage);
			copyRoundChains(cnLB_idx, cnLT_idx, cnRT_idx, cnRB_idx, storage);
			return storage.Count == 0 ? null : storage.ToArray();
		}
		protected internal override void setEdgeStateForOldBoard() {
			base.setEdgeStateForOldBoard();
			fo.SmpBoard board = (fo.SmpBoard)m_board;
			m_edgeL = m_edgeR = m_edgeT = m_edgeB = 2;
			m_edgeLB = board.cnLB.ObjState == fo.Corner.stateSimple ? 3 : 2;
			m_edgeRB = board.cnRB.ObjState == fo.Corner.stateSimple ? 3 : 2;
			m_edgeLT = board.cnLT.ObjState == fo.Corner.stateSimple ? 3 : 2;
			m_edgeRT = board.cnRT.ObjState == fo.Corner.stateSimple ? 3 : 2;
		}
		void fillEdgeData() {
			object[] objs = new object[2];
			if(getBoardObjects(objs) == false) { setEdgeStateForOldBoard(); return; }
			int[] bID = (int[])objs[0];
			int[][] homIDs = objs[1] == null ? null : (int[][])objs[1];
			// Leaves whole-board mode, so updateBoard walks the tied groups instead of treating
			// slot 0 as the entire outline.
			m_allBoard = false;
			Edge_ID[] _board = createBoardEdgeID(bID);
			Edge_ID[] _holes = createHoleEdgeID(homIDs);
			setEdgeID(_board, _holes);
			// Built from the same Edge_ID objects given to setEdgeID, so it must run after them.
			Edge_ID[][] _tiedBoard = createTiedBoardEdgeID(_board);
			Edge_ID[][] _tiedHoles = createTiedHoleEdgeID(homIDs, _holes);
			setTiedEdgesID(_tiedBoard, _tiedHoles);
		}
		/// <summary>
		/// A first Edge_ID of type BOARD means the outline is one entry. Slot 0 and all sides take
		/// the state, and each corner does too unless it holds NOEDGE. Returning true makes callers
		/// skip the per-type lookup.
		/// </summary>
		bool setSelectedAllEdgeIfNeed(bool val) {
			if(m_edgeID[0]._type != EdgeType.BOARD) { return false; }
			int st = val ? EdgeState.SELECTED : EdgeState.UNSELECTED;
			m_selE_Idx[0] = st;
			m_edgeL = m_edgeR = m_edgeT = m_edgeB = st;
			m_edgeLB = m_edgeLB == EdgeState.NOEDGE ? EdgeState.NOEDGE : st;
			m_edgeRB = m_edgeRB == EdgeState.NOEDGE ? EdgeState.NOEDGE : st;
			m_edgeLT = m_edgeLT == EdgeState.NOEDGE ? EdgeState.NOEDGE : st;
			m_edgeRT = m_edgeRT == EdgeState.NOEDGE ? EdgeState.NOEDGE : st;
			return true;
		}
		/// <summary>
		/// Any type other than the eight sides and corners, such as BOARD, falls to the default
		/// case and changes nothing.
		/// </summary>
		void set_EdgeVal_value(int edge, int val) {
			switch(edge) {
				case EdgeType.EDGE_BOTTOM: m_edgeB = val; break;
				case EdgeType.EDGE_LEFT: m_edgeL = val; break;
				case EdgeType.EDGE_TOP: m_edgeT = val; break;
				case EdgeType.EDGE_RIGHT: m_edgeR = val; break;
				case EdgeType.EDGE_LEFT_BOTTOM: m_edgeLB = val; break;
				case EdgeType.EDGE_LEFT_TOP: m_edgeLT = val; break;
				case EdgeType.EDGE_RIGHT_TOP: m_edgeRT = val; break;
				case EdgeType.EDGE_RIGHT_BOTTOM: m_edgeRB = val; break;
				default: break;
			}
		}
		void set_EdgeVal_value(Edge_ID[] edge, int state) {
			for(int i = 0; i < edge.Length; i++) { set_EdgeVal_value(edge[i]._type, state); }
		}
		/// <summary>
		/// Returns false only when no group matches the type, which triggers the corner setters'
		/// fallback. Every member of the found group is marked, so one side can mark a whole round
		/// chain and its corner fields.
		/// </summary>
		bool setTiedEdgeSelected(bool val, int edgeType) {
			if(setSelectedAllEdgeIfNeed(val) == true) { return true; }
			int idx = findTiedEdgeIndexByType(edgeType);
			if(idx == -1) { return false; }
			int st = val == true ? EdgeState.SELECTED : EdgeState.UNSELECTED;
			m_selE_Idx[idx] = st; set_EdgeVal_value(m_tiedEdgesID[idx], st);
			return true;
		}
		// board update ................................................
		public override bool updateBoard(fo.Edges.IEdge edge, fo.Material mat, int matType, int rotateType) {
			// A null edge skips the thickness check. A non-null edge unsuited to the board's
			// thickness rejects the call before anything changes.
			if(edge != null && edge.isSuitableForThickness(m_board.Thickness) == false) { return false; }
			// Hole edges are updated here, before the outline, and stay updated whatever the later
			// steps return.
			setHoleEdgeNewData(edge, mat, matType, rotateType);
			fo.SmpBoard board = (fo.SmpBoard)m_board;
			fo.Edge[] edges = board.BoardEdges;
			if(m_allBoard == true) {
				if(m_selE_Idx[0] == EdgeState.SELECTED) {
					for(int i = 0; i < edges.Length; i++) {
						edges[i] = getNewEdge(edges[i], edge, mat, matType, rotateType);
					}
				}
			}
			else {
				for(int i = 0; i < m_selE_Idx.Length; i++) {
					if(m_selE_Idx[i] == EdgeState.SELECTED) {
						for(int j = 0; j < m_tiedEdgesID[i].Length; j++) {
							// _arrayIdx maps each group member back to its slot in BoardEdges.
							int index = m_tiedEdgesID[i][j]._arrayIdx;
							edges[index] = getNewEdge(edges[index], edge, mat, matType, rotateType);
						}
					}
				}
			}
			// The edges are written back and the simple flag is recomputed before validation, so a
			// false from valid() comes after the board already holds the new edges.
			board.setEdges(edges);
			setSimpleFlag(board);
			if(board.valid() == false) { return false; }
			fo.FurnitureObject.clr3D = board.ObjectColor;
			board.updateBoard(true, false);
			return true;
		}
	}
}

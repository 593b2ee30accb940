/*
 * Places copies of a binding object along board contours, one set for each selected edge.
 * `placeBnd` finds the clicked edge's board and projects a point onto it to choose which end of
 * every edge to anchor. For each edge it loads that edge's board into the shared `_board` and
 * `m_boardPath` fields, takes and offsets a contour item, and builds a placer for the positions.
 * It inserts the binding once and transforms it into each position. The resulting object ids are
 * recorded per board and can then be grouped. Return codes are 1 for success, 2 for failure and 4
 * for a bad selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using fo;
using drarebex.geom.g3D;
using drarebex.geom;
using ContBase;

using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.FurBinding;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer {
	public class BindingPlacer {
		/// <summary>
		/// Object ids for one board: the first placement on it goes into `bindingList`, later
		/// placements into `copyList`.
		/// </summary>
		public class BoardBinding {
			public int boardID = -1;
			public List<int> bindingList;
			public List<int> copyList;

			public BoardBinding(int id) {
				boardID = id;
				this.bindingList = new List<int>();
				this.copyList = new List<int>();
			}

		}

		//===================================================

		private bCADEditor _ctxt;
		/// <summary>
		/// Set by `createBoardObject` for each edge and read later by `placeBindingByItem` and
		/// `placeBnd`, so it must be loaded before those run.
		/// </summary>
		private fo.BoardObject _board;
		private ContPath     m_boardPath;
		private BndTreeNode  m_bndNode;
		private bool         m_setAxes;
		private int          m_colorBnd;
		private int          m_colorAxis;

		//-------------------------------------------------

		public BindingPlacer(bCADEditor ctxt, BndTreeNode node, bool setAxes,
							 int colorBnd, int colorAxis) {
			this._ctxt     = ctxt;
			this.m_bndNode  = node;
			this.m_setAxes  = setAxes;
			this.m_colorBnd = colorBnd;
			this.m_colorAxis = colorAxis;
		}

		//-------------------------------------------------

		/**
		 * знайти щит кромки та його основний контур
		 */
		private bool createBoardObject(int edgeID) {
			// Both fields are cleared on failure so a contour from an earlier edge is not reused.
			_board = findBoard(edgeID);
			if(_board != null) {
				m_boardPath = _board.getBoardContour().MainContour;
			} else {
				m_boardPath = null;
			}
			return (_board != null);
		}

		/**
		 * дістати геометричні описи кромки (лише одної)
		 */
		private EXT3D[] getEdgeExt(int edgeID) {
			// Returns null when the mesh cannot be attached, and only the extents otherwise.
			MESH3 mesh = MESH3.attach((bCAD)_ctxt, edgeID, MESH3.attach_verts | MESH3.attach_edges);
			if(mesh == null) {
				return null;
			}
			return mesh.Exts;
		}

		/**
		 * дістати геометричні перетворення - із системи координат світу
		 * в локальну для щита
		 */
		private Tform WordToBoardTform(BoardObject board) {
			Tform tf = board.getTform();
			// The board's placement transform is inverted so points map from world into board
			// coordinates.
			TformExt.TformInvers(tf);
			return tf;
		}

		/**
		\brief контури і точки проекції на них кромки
		*/
		private int fillContItemFinder(ContItemFinder finder, SelectEdgeEditor edt,
									   EdgeParam curr,
									   bool lowEnd) {
			// 2 tells the caller to skip this edge, and 1 means the finder is ready.
			if(curr == null) {
				return 2;
			}

			if(!createBoardObject(curr._objID)) {
				return 2;
			}

			if(lowEnd) {
				// The anchor is the quarter point from Low towards High. For example, Low x=4 and
				// High x=12 give 6 here and 10 in the other branch. Z is always 0.
				curr._edgePoint = new double[] {(curr.High[0] + curr.Low[0]*3)/4, (curr.High[1] + curr.Low[1]*3)/4, 0};
			} else {
				curr._edgePoint = new double[] {(curr.High[0]*3 + curr.Low[0])/4, (curr.High[1]*3 + curr.Low[1])/4, 0};
			}

			// `objExt` may be null if the edge mesh cannot be attached; it is passed on as is.
			EXT3D[] objExt =  getEdgeExt(curr._objID);
			finder.setFinderParam(curr, m_boardPath, objExt);

			return 1;
		}

		//=====================================================

		private ContBase.ContItem getOffsetedItem(ContItemFinder f, double val, bool out_Renamed, bool byGabarit, ref bool rotRes) {
			// Returns the contour item for this edge, offset by `val`, and sets `rotRes` to the
			// finder's clockwise flag even when no offset is applied.
			ContItem item = f.getContItem(byGabarit);
			if(item == null) {
				return null;
			}

			rotRes = f.getClockWiseOffset();

			if(Math.Abs(val) < FurnitureObject.tolerance) {
				return item;
			}

			//змінити зміщення за рахунок орієнтації базового сегмента,
			//який зміщується
			bool rot_res2 = (out_Renamed ? !rotRes : rotRes);

			double[] t1 = item.tangent(true);
			double[] t2 = item.tangent(false);
			// Both end tangents are normalised before the offset. A failed offset gives null.
			Vectmatr.vectNormal(t1);
			Vectmatr.vectNormal(t2);
			bool op_res	= false;
			item = item.offset(val, t1, t2, rot_res2, ref op_res);
			if(op_res) {
				return item;
			}

			return null;
		}

		//===================================================

		private PlacerType createPlacerType(ContItem item, CommonPlacerParam param) {
			PlacerType res = null;
			bool useQty = param.UseQtyMode;
			bool useStep = param.UseDeltaMode;
			bool qtyStep = useQty  && useStep;

			// Each `PlaceFrom` value, combined with qty and step both on, qty only or step only,
			// selects one of nine placer classes. Any other `PlaceFrom` throws
			// `InvalidEnumArgumentException`.
			if(param.PlaceFrom == EnumPlaceFrom.PlaceFrom_Border_Side) {
				if(qtyStep) {
					res = new PlaceSideQtyStep();
				}
				else if(useQty) {
					res = new PlaceSideQty();
				}
				else if(useStep) {
					res = new PlaceSideStep();
				} 
			} else if(param.PlaceFrom == EnumPlaceFrom.PlaceFrom_Border_Sides) {
				if(qtyStep) {
					res = new PlaceSidesQtyStep();
				}
				else if(useQty) {
					res = new PlaceSidesQty();
				}
				else if(useStep) {
					res = new PlaceSidesStep();
				}
			} else if(param.PlaceFrom == EnumPlaceFrom.PlaceFrom_Center) {
				if(qtyStep) {
					res = new PlaceCenterQtyStep();
				}
				else if(useQty) {
					res = new PlaceCenterQty();
				}
				else if(useStep) {
					res = new PlaceCenterStep();
				}
			} else {
				throw new InvalidEnumArgumentException("getPlaceFrom()", (int)(param.PlaceFrom), 
													   typeof(EnumPlaceFrom));
			}

			res.setPlacerParam( item, param.DeltaSegStart, param.DeltaSegEnd,
							    param.BndStep, param.BndQty, param.Step);

			return res;
		}

		//---------------------------------------------------

		private int[] createBinding(CommonPlacerParam param){
			// The global bCAD transform is reset before insertion so the binding is created at
			// `ContUtil.BASE` untransformed. The result is its object ids or null.
			bCAD.setTformIdentity();
			return BindingUtil.insertBinding(_ctxt, m_bndNode, ContBase.ContUtil.BASE, bCAD.getTform(), 
											 PlacerDirection.getDirection( m_bndNode, param),
											 m_setAxes, m_colorBnd, m_colorAxis);
		}

		//---------------------------------------------------

		/**
		 * розмістити обв'язку за об'ємом((
		 */
		private List<int> placeBindingByItem(PlacerType pt, 
											 Tform    objTf,
											 CommonPlacerParam param) {
			// Places and directions are parallel arrays indexed by the same `k`.
			double[][] elem_pts  = pt.getObjectPlaces();
			double[][] elem_dirs = pt.getObjectDirections();
			Tform tf      = _board.getTform();
			Tform shift   = new Tform();
			Tform rotate  = new Tform();
			List<int> placeList = new List<int>();

			//далі можна розміщати
			int[] obj_src = createBinding(param);
			if( obj_src == null) {
				return placeList;
			}
			int[] obj_cpy = new int[obj_src.Length];
			Tform final_tf = new Tform();


			for(int k=0; k<elem_pts.Length; k++) {

				//кут повороту
				double ang_deg = ContBase.ContUtil.getAbsoluteAngle(0, 0,
														   elem_dirs[k][1], -elem_dirs[k][0]);
				//початкові орієнтації
				rotate.identity();
				rotate.rotate(ContBase.ContUtil.BASE, 0, 0, ang_deg);
				//зміщення
				shift.identity();
				shift.shift(elem_pts[k][0], elem_pts[k][1], elem_pts[k][2]);
				// The order is board placement, shift to the place, rotation, then the parameter's
				// contour transform. `final_tf` is reset after each place so the next one starts
				// from identity.
				final_tf.tformTform(final_tf, tf);
				final_tf.tformTform(final_tf, shift);
				final_tf.tformTform(final_tf, rotate);
				final_tf.tformTform(final_tf, objTf);

				// True for every place except the last: with three places the flags are true,
				// true, false.
				bool flag_cpy = ( (k+1) != elem_pts.Length);

				bCAD.transform(obj_src, obj_cpy, flag_cpy, final_tf);
				if(obj_src != null) {
					// Source and copy ids are merged into one list without repeats, since
					// `obj_src` is seen on every pass.
					for(int i=0; i<obj_src.Length; i++) {
						int tmp = obj_src[i];
						if(!placeList.Contains(tmp)) {
							placeList.Add(tmp);
						}
					}
				}
				if(obj_cpy != null) {
					for(int i=0; i<obj_cpy.Length; i++) {
						int tmp = obj_cpy[i];
						if(!placeList.Contains(tmp)) {
							placeList.Add(tmp);
						}
					}
				}
				final_tf.identity();
			}

			return placeList;
		}

		/**
		 * дістати об'єкт
		*/
		private BoardObject findBoard(int edgeID) {
			BoardObject board = null;

			// The edge's parent is tried as a simple board, then as a figured board. The result is
			// null if it is neither or loading fails.
			int par_id = bCAD.getObjectParent(edgeID);
			if(SmpBoard.isThisType( par_id)) {
				board = new SmpBoard(_ctxt);
				if(!board.fromBCAD( par_id)) {
					board = null;
				}
			} else if(FigBoard.isThisType( par_id)) {
				board = new FigBoard(_ctxt);
				if(!board.fromBCAD( par_id)) {
					board = null;
				}
			} else {
				board = null;
			}
			return board;
		}

		//---------------------------------------------------

		public virtual int placeBnd(CommonPlacerParam param, bool makeGroup,
									SelectEdgeEditor edt, int clickEdge) {
			//================ перевірка на коректність вибору
			int result_val = 0;
			List<EdgeParam> eparams = edt._edgeList;
			// An empty selection returns 4 before any board lookup.
			if(eparams == null || eparams.Count == 0) {
				return 4;
			}

			int bnd_e_id = clickEdge;
			BoardObject board = findBoard(bnd_e_id);

			//================ дістати дані щита і кромки
			Tform board_tf  = WordToBoardTform( board);
			EXT3D[] bnd_ext = getEdgeExt( bnd_e_id);

			//визначити точку проекції
			ContItemFinder seg_finder = new ContItemFinder();
			double[] edge_pt = seg_finder.findPoint(edt, board_tf, bnd_ext);
			if(edge_pt == null) {
				return 4;
			}

			double[] base_closed = new double[3];
			double[] base_opened = new double[3];
			// `lowE` becomes true when the projected point lies nearer `base_closed` than
			// `base_opened`. In `fillContItemFinder` it then picks the quarter point nearer `Low`
			// for every edge.
			edt.NormalizeBound(board_tf, bnd_e_id, base_closed, base_opened);
			double dist_cl = drarebex.geom.Vectmatr.vectDist3(edge_pt, base_opened);
			double dist_op = drarebex.geom.Vectmatr.vectDist3(edge_pt, base_closed);
			bool lowE = false;

			if(dist_cl > dist_op) {
				lowE = true;
			}

			// Cleared when any edge throws, which stops `fixState` at the end.
			bool free_ext = true;
			List<BoardBinding> done_boards = new List<BoardBinding>();
			for(int k=0; k<eparams.Count; k++) {
				EdgeParam per = eparams[k];
				ContItemFinder f = new ContItemFinder();
				try {
					result_val = fillContItemFinder(f, edt, per,  lowE);
					// A skipped edge leaves `result_val` at 2 unless a later edge succeeds.
					if(result_val != 1) {
						continue;
					}

					f.findContItem();
					bool rotRes = false;
					ContItem item = getOffsetedItem(f, param.OffsetVal, param.OutOffset, param.ByGabarit, ref rotRes);
					if(item == null) {
						// A missing item or failed placer data ends the whole call with 2, and
						// placements already made on earlier edges stay.
						return 2;
					}

					//тип розміщення
					PlacerType pt = createPlacerType( item, param);
					if( !pt.createPlacerData( f.FromStart, rotRes)) {
						return 2;
					}

					//перелік щитів, де вказано розміщення
					BoardBinding bndPlace = null;
					// Finds this board's record by linear search, so edges on the same board share
					// one `BoardBinding`.
					for(int j=0; j<done_boards.Count; j++) {
						BoardBinding line = done_boards[j];
						if(line.boardID == _board.ObjID) {
							bndPlace = line;
							break;
						}
					}
					if(bndPlace == null) {
						bndPlace = new BoardBinding(_board.ObjID);
						done_boards.Add(bndPlace);
					}

					//дана трансформація - "щит" -> "контур куди вводиться об'єкт"
					Tform objTf = param.getTform(_board);

					//ввести об'єкт
					List<int> elemList = placeBindingByItem(pt, objTf, param);

					// The first placement on a board fills `bindingList`, and later placements on
					// that board go to `copyList`.
					if(bndPlace.bindingList.Count == 0) {
						bndPlace.bindingList.AddRange(elemList);
					} else {
						bndPlace.copyList.AddRange(elemList);
					}

				} catch(Exception ex) {
					// The error is logged and the edge skipped; the loop goes on with the next
					// edge.
					drarebex.sys.baseDir.traceErrorMessage(ex);
					result_val = 2;
					free_ext = false;
					continue;
				}
			}

			//згрупувати обв'язку
			if((makeGroup) && (done_boards.Count > 0)) {
				bool linkToBoard = FurBindingSettings.Default.LinkPanelToGroup;
				for(int b=0; b<done_boards.Count; b++) {
					BoardBinding item = done_boards[b];
					int boardID = item.boardID;
					// Boards without bindings are skipped only when panels are not linked, because
					// `bindingList[0]` is needed for the parent.
					if(!linkToBoard && item.bindingList.Count == 0) {
						continue;
					}
					//найперший об'єкт, принадлежність якого визначає групування на рівні дошки:
					//   created, як група - об'єкти обв'язки (не копії), або найперший об'єкт одержаний 
					//   при розміщені обв'язки,
					//              як відкат групування - об'єкти обв'язки (не копії) або об'єкти одержані 
					//              при розміщені обв'язки
					int parentID = linkToBoard ? bCAD.objectParent(boardID) : bCAD.objectParent(item.bindingList[0]);

					// Originals and copies get separate groups. With linking, the board and both
					// groups form one group that is reattached under the board's former parent.
					int grGrouped = bCAD.makeGroup(item.bindingList);
					int grGrCopy = bCAD.makeGroup(item.copyList);
					if(linkToBoard) {
						//групуємо на рівні групи шафи, якщо потрібно
						List<int> boardGroup = new List<int>();
						boardGroup.Add(boardID);
						boardGroup.Add(grGrouped);
						boardGroup.Add(grGrCopy);

						int grFull = bCAD.makeGroup(boardGroup);
						bCAD.retieObject(grFull, parentID);
					}
				}
			}

			if(free_ext) {
				// State is fixed only when no edge threw.
				bCAD.fixState(0);
			}

			// The code reflects the last edge processed, for example 1 if it succeeded even though
			// earlier edges were skipped.
			return result_val;
		}//placeBnd()

	} //class BindingPlacer

} //CyteRel.Plugins.Furniture.FurBnd.BndPlacer

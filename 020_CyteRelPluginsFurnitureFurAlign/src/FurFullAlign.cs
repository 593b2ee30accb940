/*
 * Aligns a set of furniture objects to a chosen level board through three interactive editors run
 * in turn: pick one board as the level, pick the objects, then drag a rectangle zone in the view.
 * Each editor's stop handler detaches itself and hands control back to the context. It then either
 * starts the next step or, on cancel, unmarks its selection and returns to the previous step;
 * cancelling the first step exits. The values gathered along the way (levelBoard, _objects, the
 * zone corners and the view transform) are read by run(), which moves boards and then simple
 * objects along the level board's normal.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using foStrings = CyteRel.Plugins.Furniture.foStrings;

using drarebex.util.editor;
using drarebex.geom.g3D;
using drarebex.sys;
using fo;
using CyteRel.Plugins.Furniture.FurAlign;
using System.Collections;
using P = CyteRel.Plugins.Furniture.FurAlign.Properties;

namespace CyteRel.Plugins.Furniture.FurAlign {
	public class FurFullAlign : FurAlign {
		SelObjs _selectBoundEditor;
		internal List<int> _objects;
		SelObjs _selectObjectsEditor;
		GetTwoPoints _selectZoneEditor;

		/// <summary>
		/// Stays -1 until a board is picked in the first step; run() reads this board's axes, so it
		/// must be set before run() is called.
		/// </summary>
		int levelBoard = -1;

		public FurFullAlign(bCADEditor ctxt): base(ctxt) { 		}

		private void StartSelectAlignBoundEditor() {
			_selectBoundEditor = new SelObjs(_ctxt, true);
			_selectBoundEditor.SingeObjectSelect = true;
			_selectBoundEditor.IgnorePreSelected = true;
			_selectBoundEditor.UseFrame = true;
			_selectBoundEditor.UseApply = false;
			_selectBoundEditor.MsgObjectFirst = FurAlignStrings.ID_SEL_LEVELBRD;
			_selectBoundEditor.ObjectsType = bCAD.pickAll;
			// Only one object can be picked here, and only simple or figured boards qualify.
			_selectBoundEditor.ObjectGuids = new Guid[] { StdGuids.SimpleBoardGuid, StdGuids.FiguredBoardGuid };
			_selectBoundEditor.OnEditorStopped += new Editor.EditorStoppedHandler(edit_OnAlignBoundEditorStopped);
			_selectBoundEditor.OnExitToDo = OnExitBehaviour.DoNothing;
			_selectBoundEditor.runEditor(_ctxt);
		}

		private void edit_OnAlignBoundEditorStopped(Editor prev, int res) {
			prev.OnEditorStopped -= edit_OnAlignBoundEditorStopped;
			// A non-zero result or an empty pick counts as a cancel and ends the tool.
			if (res == 0 && _selectBoundEditor.Objects != null && _selectBoundEditor.Objects.Length > 0) {
				levelBoard = _selectBoundEditor.Objects[0];
				_ctxt.OnEditorStopped(prev, 0);
				_selectBoundEditor = null;

				// The level board stays marked during the later steps; it is unmarked again if the
				// object step is cancelled.
				bCAD.objectMark(levelBoard);
				StartSelectObjectsEditor();
			} else {
				_ctxt.OnEditorStopped(prev, 0);
				OnExit();
			}
		}

		private void StartSelectObjectsEditor() {
			_selectObjectsEditor = new SelObjs(_ctxt, true);
			_selectObjectsEditor.SingeObjectSelect = false;
			_selectObjectsEditor.IgnorePreSelected = _ignorePreselecded;
			_selectObjectsEditor.UseFrame = true;
			_selectObjectsEditor.UseApply = false;
			_selectObjectsEditor.MsgObjectFirst = FurAlignStrings.ID_SELOBJ;
			_selectObjectsEditor.ObjectsType = bCAD.pickAll;
			_selectObjectsEditor.OnEditorStopped += new Editor.EditorStoppedHandler(edit_OnSelectObjectsEditorStopped);
			_selectObjectsEditor.OnExitToDo = OnExitBehaviour.DoNothing;
			_selectObjectsEditor.runEditor(_ctxt);
		}

		private void edit_OnSelectObjectsEditorStopped(Editor prev, int res) {
			prev.OnEditorStopped -= edit_OnSelectObjectsEditorStopped;
			// Every later run of the object step ignores preselection, so coming back after a
			// cancelled zone step starts a fresh pick.
			_ignorePreselecded = true;
			if (res == 0 && _selectObjectsEditor.Objects != null && _selectObjectsEditor.Objects.Length > 0) {
				_objects = new List<int>(_selectObjectsEditor.Objects);
				_ctxt.OnEditorStopped(prev, 0);
				_selectObjectsEditor = null;
				bCAD.objectMark(_objects);
				StartSelectZoneEditor();
			} else {
				_ctxt.OnEditorStopped(prev, 0);
				bCAD.objectUnMark(levelBoard);
				// Cancelling the object pick goes back to choosing the level board.
				StartSelectAlignBoundEditor();
			}
		}

		private void StartSelectZoneEditor() {
			_selectZoneEditor = new GetTwoPoints(_ctxt);
			_selectZoneEditor.MsgFirst = FurAlignStrings.ID_MOVE_RECT_FIRST;
			_selectZoneEditor.MsgSecond = FurAlignStrings.ID_MOVE_RECT_SECOND;
			_selectZoneEditor.CursorType = GetPointsCursorType.Rectangle;
			_selectZoneEditor.OnEditorStopped += new Editor.EditorStoppedHandler(edit_OnSelectZoneEditorStopped);
			_selectZoneEditor.runEditor(_ctxt);
		}

		private void edit_OnSelectZoneEditorStopped(Editor prev, int res) {
			prev.OnEditorStopped -= edit_OnSelectObjectsEditorStopped;
			// Only an OK result proceeds; the two corners and the view transform are stored for
			// run(), which maps the corners through vtf.
			if (_selectZoneEditor.Result == EditorResult.OK) {
				_first = _selectZoneEditor.Points[0].Triplet;
				_second = _selectZoneEditor.Points[1].Triplet;
				vtf = _selectZoneEditor.TfView;
				_ctxt.OnEditorStopped(prev, 0);
				_selectZoneEditor = null;
				// fixState(0) is called only when run() reports that something moved; OnExit
				// follows either way.
				if (run()) {
					bCAD.fixState(0);
				}
				OnExit();
			} else {
				_ctxt.OnEditorStopped(prev, 0);
				bCAD.objectUnMark(_objects);
				StartSelectObjectsEditor();
			}
		}

		public void start() {
			StartSelectAlignBoundEditor();
		}

		/// <summary>
		/// Restores state with fetchState and returns false when the zone or the filtering leaves
		/// nothing to work on. Otherwise it moves the boards first, then every simple object, and
		/// returns true.
		/// </summary>
		public override bool run() {
			List<int> repeatObjets = new List<int>();
			// _objects is replaced by its expansion into simple objects before being matched
			// against the objects found in the zone.
			_objects = getAllSimpleObject(_objects);

			int[] objectsInRect = getSelObject(vtf, true);

			List<int> newObj = new List<int>(objectsInRect);

			List<int> allSimpleObject = getAllSimpleObject(newObj);
			
			if (allSimpleObject.Count==0) {
				fetchState();
				return false;
			}

			List<int> allObject = new List<int>(); allObject.Add(levelBoard);
			allSimpleObject = getRepeatingObject(_objects, allSimpleObject, allObject);

			if (allSimpleObject.Count == 0) {
				fetchState();
				return false;
			}

			FindObject findObject = new FindObject();
			List<int> allBoardByVector = findObject.getAllBoardByVert(allSimpleObject);

			if (allBoardByVector.Count == 0) {
				fetchState();
				return false;
			}

			allSimpleObject = getRepeatingObject(allSimpleObject, null, allBoardByVector);
			// The zone corners are taken through the view transform before the Rect is built from
			// them, so the rectangle and getOffset work in that mapped space.
			vtf.tformVector(_first, _first);
			vtf.tformVector(_second, _second);
			// Offsets 0–2 of the axis array give the origin p and 3–5 give the x point. The
			// distance from p to the point at 9–11 is used as the thickness. Together with vn
			// these define stf, the frame in which getDistance treats local z 0 and thickness as
			// the two bounds.
			double[] axesLevelBoard = getSmpBoardAxes(levelBoard);
			double[] vn = new double[] { axesLevelBoard[9] - axesLevelBoard[0], axesLevelBoard[10] - axesLevelBoard[1], axesLevelBoard[11] - axesLevelBoard[2] };
			double[] x = new double[] { axesLevelBoard[3], axesLevelBoard[4], axesLevelBoard[5] };
			double[] p = new double[] { axesLevelBoard[0], axesLevelBoard[1], axesLevelBoard[2] };
			double thickness = System.Math.Sqrt((vn[0] * vn[0]) + (vn[1] * vn[1]) + (vn[2] * vn[2]));

			stf = setCoordinateSystem(vn, p, x);
			
			// A flat list of triples: object id, bound minimum, bound maximum. The final loop
			// reads every third entry as an id, so the order of the three Adds must stay.
			ArrayList objectsWithVert = ArrayList.Synchronized(new ArrayList(10));
			double[] P1 = new double[3];
			double[] P2 = new double[3];
			if (allSimpleObject.Count > 0) {
				for (int i = 0; i < allSimpleObject.Count; i++) {
					objectsWithVert.Add(allSimpleObject[i]);
					bCAD.getObjectBound(allSimpleObject[i], P1, P2);
					objectsWithVert.Add(new double[] { P1[0], P1[1], P1[2] });
					objectsWithVert.Add(new double[] { P2[0], P2[1], P2[2] });
				}
			}

			double t;

			if (allBoardByVector != null) {
				selRect = new Rect(_first, _second);

				for (int i = 0; i < allBoardByVector.Count; i++) {
					repeatObjets.Clear();

					t = getOffset(allBoardByVector[i], selRect, thickness, p, x);
					bCAD.getObjectBound(allBoardByVector[i], P1, P2);
					// Boards with a valid offset that are orthogonal to the level board and are
					// simple boards get reshaped by transformBoard. Any other board is moved whole
					// by getDistance's offset.
					if (!Double.IsNaN(t) && ortogonal(allBoardByVector[i], levelBoard) && SmpBoard.isThisType(allBoardByVector[i])) {
						// repeatObjets gathers objects from the triple list, checked against this
						// board's bounds, and they are then moved by the same translation as the
						// board.
						findIntersectingObjects(P1, P2, objectsWithVert, repeatObjets);
						allBoardByVector[i] = transformBoard(allBoardByVector[i], t, selRect);
						if (repeatObjets.Count > 0) {
							bCAD.setTformIdentity();
							bCAD.translate(repeatObjets, false, p, x);
						}

					} else {
						findIntersectingObjects(P1, P2, objectsWithVert, repeatObjets);
						t = getDistance(allBoardByVector[i], thickness);
						if (!Double.IsNaN(t)) {
							// Builds a local shift of (0,0,t) from the origin and takes both
							// points through stf, giving a translation of t along the level
							// board's normal.
							x[0] = x[1] = p[0] = p[1] = p[2] = 0;
							x[2] = t;
							stf.tformVector(x, x, true);
							stf.tformVector(p, p, true);

							bCAD.setTformIdentity();
							bCAD.translate(new int[] { allBoardByVector[i] }, false, p, x);
							if (repeatObjets.Count > 0) {
								bCAD.translate(repeatObjets, false, p, x);
							}
						}

					}
					
				}

			}
			// Simple objects are handled only after all boards have moved, each read from the id
			// slot of its triple.
			if (objectsWithVert.Count > 0) {
				bCAD.setTformIdentity();
				for (int i = 0; i < objectsWithVert.Count / 3; i++) {
					transformSimpleObj((int)objectsWithVert[i * 3], thickness, _first, _second);
				}
			}
			fetchState();
			
			return true;
		}

		/// <summary>
		/// Returns how far obj must move along stf's z so that its box meets the band from 0 to t.
		/// The eight corners of its bound are taken into stf, and their lowest and highest z pick
		/// the case. With t = 18, a box spanning z -40..-10 gives 10, so its top lands on 0; a box
		/// spanning 20..50 gives -2, so its bottom lands on 18. A box wholly inside 0..t, or
		/// reaching past both 0 and t, yields NaN, meaning no move.
		/// </summary>
		private double getDistance(int obj, double t) {
			double[] P1 = new double[3];
			double[] P2 = new double[3];
			bCAD.getObjectBound(obj, P1, P2);
			// P2 becomes the box extent, so each corner below is P1 plus some combination of the
			// extents.
			P2[0] -= P1[0]; P2[1] -= P1[1]; P2[2] -= P1[2];
			double[] verts = new double[] { 
				P1[0], P1[1], P1[2],
				P1[0] + P2[0], P1[1], P1[2],
				P1[0] + P2[0], P1[1] + P2[1], P1[2],
				P1[0], P1[1] + P2[1], P1[2],
				P1[0], P1[1], P1[2] + P2[2],
				P1[0] + P2[0], P1[1], P1[2] + P2[2],
				P1[0] + P2[0], P1[1] + P2[1], P1[2] + P2[2],
				P1[0], P1[1] + P2[1], P1[2] + P2[2]
				};
			copy_vect(P1, verts, 0, 0);
			stf.tformVector(P1, P1);
			// The first corner seeds both the minimum and the maximum, so the loop starts at the
			// second corner.
			double maxZ = P1[2];
			double minZ = P1[2];
			for (int i = 1; i < verts.Length / 3; i++) {
				copy_vect(P1, verts, 0, i * 3);
				stf.tformVector(P1, P1);
				if (P1[2] >= maxZ) { maxZ = P1[2]; }
				if (P1[2] <= minZ) { minZ = P1[2]; }
			}
			double offset = 0;
			if (minZ <= 0 && maxZ <= 0) { offset = -maxZ; }
			else if (minZ >= t && maxZ >= t) { offset = t - minZ; }
			else if (minZ <= 0 && maxZ >= 0 && maxZ <= t) { offset = -maxZ; }
			else if (maxZ >= t && minZ >= 0 && minZ <= t) { offset = t - minZ; }
			else { return Double.NaN; }
			return offset;
		}

		/// <summary>
		/// Moves obj by getDistance's offset and returns -1 when there is no offset or no vertices
		/// are selected in the zone; run() ignores the returned value.
		/// </summary>
		private int transformSimpleObj(int obj, double t, double[] fPoint, double[] sPoint) {
			double[] from = new double[3];
			double[] to = new double[3];

			int[] ints = new int[] { obj };

			double offset = getDistance(obj, t);
			if (Double.IsNaN(offset)) { return -1; }

			from[0] = from[1] = to[0] = to[1] = to[2] = 0;
			// With from at -offset and to at the origin, the move is +offset along local z once
			// both points are mapped through stf.
			from[2] = -offset;

			stf.tformVector(from, from, true);
			stf.tformVector(to, to, true);

			double[] verts = selectBlockVert(obj, fPoint, sPoint, vtf);
			if (verts == null) { return -1; }
			// Objects carrying board base points or a fastening angle axis are translated whole.
			// Other objects have only their selected vertices shifted through TFVMove.
			if (bCAD.chkObjectVertices(obj, StdGuids.BoardBasepointsGuid) == 1 || bCAD.chkObjectVertices(obj, StdGuids.FasteningAngleAxisGuid) == 1) {
				
				bCAD.translate(ints, false, from, to);
			} else {

				TFVMove tf = new TFVMove(_ctxt, verts, from, to);
				bCAD.transform(ints, ints, false, tf);

			}

			return ints[0];

		}

	}
}

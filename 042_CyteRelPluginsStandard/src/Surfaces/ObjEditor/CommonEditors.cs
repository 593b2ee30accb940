/*
 * Vertex editors that post progress and result messages back to a window handle and keep an undo
 * snapshot. VertEditor applies the current transform to texture-coordinate objects and selected
 * vertices, then copies the results back into the shared arrays. VFlatEditor first runs a
 * ShiftPointsEditor to pick a base and an end point and builds a shift transform from them. After
 * each successful edit it rebuilds the markers and starts a new ShiftPointsEditor, so edits chain
 * until one is cancelled.
 */
using System;
using CyteRel.bCAD4;
using drarebex.geom;
using System.Windows.Forms;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor {
	//-вершина
	public class VertEditor : VEditor {
		protected internal int HWND;			//для передачи сообщений назад

		internal Button butUndo;

		internal VertEditor(int hwnd,Button butUndo) {
			this.butUndo = butUndo;
			HWND = hwnd;
		}

		public override void  onInit() {
			initEditor();
		}
		internal int[] tc_cube_old;
		internal double[] eltextv_old;
		internal double[] cverts_old;
		/// <summary>
		/// Copies the arrays into the *_old fields and enables the undo button. When both cverts
		/// and tc_cube are null there is nothing to snapshot, so the button is disabled instead; a
		/// non-null tc_cube needs a non-null eltextv.
		/// </summary>
		public virtual void  setVert(double[] cverts, double[] eltextv, int[] tc_cube) {
			if (cverts == null && tc_cube == null) {
				butUndo.Enabled = false;
				butUndo.Invalidate();
				butUndo.Update();
				return;
			}
			if (cverts != null) {
				cverts_old = new double[cverts.Length];
				EditorUtil.copyArray(cverts_old, cverts);
			}
			else
				cverts_old = null;
			if (tc_cube != null) {
				tc_cube_old = new int[tc_cube.Length];
				EditorUtil.copyArray(tc_cube_old, tc_cube);
				eltextv_old = new double[eltextv.Length];
				EditorUtil.copyArray(eltextv_old, eltextv);
			}
			else {
				tc_cube_old = null;
				eltextv_old = null;
			}
			butUndo.Enabled = true;
			butUndo.Invalidate();
			butUndo.Update();
		}

		/// <summary>
		/// Takes the snapshot before changing anything. Each texture object is translated from its
		/// stored point to the transformed point, and its id is replaced by what translate writes
		/// back. Vertex results are gathered in tf._result while _canWrite is on.
		/// </summary>
		protected internal virtual void  editObj() {
			postMessage(HWND, 1026, 1);
			if (!tf.en) {
				allOK = false;
				return;
			}

			int[] obj = new int[1];
			double[] pnt = new double[3];
			double[] pnt1 = new double[3];
			setVert(_cverts, _eltextv, _tcMarker);
			if (_tcMarker != null) {
				for (int i = 0; i < _tcMarker.Length; i++) {
					// -1 marks texture slots that are not being edited.
					if (_tcMarker[i] != - 1) {
						obj[0] = _tcObj[i];
						Vectmatr.vectCopy(pnt, _eltextv, 0, i * 3);
						tf.edit(pnt1, pnt);
						bCAD.translate(obj, obj, false, pnt, pnt1);
						Vectmatr.vectCopy(_eltextv, pnt1, i * 3);
						_tcObj[i] = obj[0];
					}
				}
				bCAD.addToMarked(_tcObj, false);
			}
			if (_cverts != null) {
				tf._canWrite = true;
				allOK = bCAD.transform(_objects, false, tf) == 0;
				tf._canWrite = false;
				EditorUtil.copyArray(_cverts, tf._result);
				bCAD.addToMarked(_objects, false);
				return;
			}
			allOK = true;
		}

		public override void  onRButtonDw(int nFlags, double[] world) {
			onCancel(2);
		}

		public override void onCancel(int res) {
			postMessage(HWND, 1025, res);
			base.onCancel(res);
		}

		public override void onOk() {
			postMessage(HWND, 1025, 0);
			base.onOk();
		}
	}

	public class VFlatEditor : VertEditor {
		internal double z;

		private bCADEditor _api;
		internal VFlatEditor(bCADEditor api, int hwnd, Button butUndo):base(hwnd,butUndo)
		{
			_api = api;
		}

		public override void onInit() {
			ShiftPointsEditor shiftPointsEditor = new ShiftPointsEditor();
			shiftPointsEditor.runEditor(_api);
		}

		/// <summary>
		/// Editing starts only when ShiftPointsEditor returns 0. A non-zero result from it is
		/// passed on to onCancel, and a return from any other editor cancels with 2.
		/// </summary>
		public override void  onRestore(Editor prev,int res) {
			if (prev is ShiftPointsEditor) {
				ShiftPointsEditor shiftPointsEditor = (ShiftPointsEditor)prev;
				if (res == 0) {
					initEditor();
					this.base_Renamed = ((ShiftPointsEditor) prev).basePoint;
					this.end = ((ShiftPointsEditor) prev).end;
					this.tf = new TFVShiftC(_cverts,this.base_Renamed,this.end );
					tf.tformVector(point, this.end,false);
					// z is the end point's height in the transform's frame; drawCursor uses it as
					// the upper limit.
					z = point[2];
					setEditTransf(tf);
					setEditObjects(_objects);
					setOnKeyboardAction(Editor.onKeybValue);
				}
				else 
					onCancel(shiftPointsEditor.res);
			}
			else 
				onCancel(2);
		}

		internal double[] base_Renamed = new double[3];
		internal double[] end = new double[3];
		internal double[] bV = new double[3];
		internal double[] eV = new double[3];
		internal double[] point = new double[3];
		protected internal override void editObj() {
			base.editObj();
			if (allOK) {
				bCAD.fixState(0);
				int[] nums = EditorGUID.createMarkers(_cverts);
				int[] nums2 = EditorGUID.createMarkers(_eltextv, _tcMarker);
				setMarkerID(nums, nums2);
				// Milliseconds since 1970 on the local clock: the Unix-epoch tick offset is
				// subtracted, then the result is divided by 10000 ticks per millisecond.
				time = ((DateTime.Now.Ticks - 621355968000000000L) / 10000);
				postMessage(HWND, (int)UM.WM_UM_DONE, 0);
				setEditTransf(null);
				setEditObjects(null);
				// Starts the next base/end pick, so each successful edit leads into another.
				ShiftPointsEditor shiftPointsEditor = new ShiftPointsEditor();
				shiftPointsEditor.runEditor(_api);
			}
			else {
				postMessage(HWND, (int)UM.WM_UM_DONE, 0);
				onCancel(2);
			}
		}

		public override void  onLButtonDw(int nFlags, double[] world) {
			base.applyObjectSnap(nFlags, world);
			tf.update(world);
			editObj();
		}

		/// <summary>
		/// Draws the base-end line and two crossing guide lines through the cursor at its height in
		/// the transform's frame, clamped to [0, z]; with z = 10, a height of 12 becomes 10 and -3
		/// becomes 0. Each guide spans 4000 units either side before it is mapped back to screen.
		/// Overwrites the shared point field.
		/// </summary>
		public override void  drawCursor(int x, int y) {
			base.drawCursor(x,y);
			Tform vt = bCAD.getViewTform();
			Tform st = bCAD.getScreenTform();
			double[] pnt1 = new double[3];
			double[] pnt2 = new double[3];
			drawLine(base_Renamed, end);
			point[0] = (double) x;
			point[1] = (double) y;
			point[2] = 0;
			st.tformVector(point, point, true);
			vt.tformVector(point, point, true);
			tf.tformVector(point, point, false);
			point[2] = point[2] > z?z:point[2];
			point[2] = point[2] < 0 ? 0 : point[2];
			bV[0] = point[0] - 4000;
			eV[0] = point[0] + 4000;
			bV[1] = eV[1] = 0;
			bV[2] = eV[2] = point[2];
			tf.tformVector(bV, bV, true);
			tf.tformVector(eV, eV, true);
			vt.tformVector(pnt2, bV, false);
			st.tformVector(pnt2, pnt2, false);
			vt.tformVector(pnt1, eV, false);
			st.tformVector(pnt1, pnt1, false);
			drawLine((int)pnt1[0], (int)pnt1[1], (int)pnt2[0], (int)pnt2[1]);
			bV[1] = point[1] - 4000;
			eV[1] = point[1] + 4000;
			bV[2] = eV[2] = point[2];
			bV[0] = eV[0] = 0;
			tf.tformVector(bV, bV, true);
			tf.tformVector(eV, eV, true);
			vt.tformVector(pnt2, bV, false);
			st.tformVector(pnt2, pnt2, false);
			vt.tformVector(pnt1, eV, false);
			st.tformVector(pnt1, pnt1, false);
			drawLine((int)pnt1[0], (int)pnt1[1], (int)pnt2[0], (int)pnt2[1]);
		}
	}
}

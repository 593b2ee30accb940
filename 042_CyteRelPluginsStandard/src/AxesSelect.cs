/*
 * Moves or copies a set of drawing objects so that an old axis, picked as two points, is brought
 * onto a new axis picked the same way. _state decides which click is expected, what the status
 * line shows and what drawCursor draws; onState must follow each change of _state so the prompt
 * matches. Once four clicks have filled fBegin, fEnd, sBegin and sEnd, onRotate draws both axes
 * with arrowheads and asks for a combine mode in AxesCombForm. It then builds one
 * shift-plus-rotation Tform, which bCAD.transform applies to the ids in objects. Those ids come
 * from a SelObjs sub-editor started by onInit, whose stop handler marks them and returns to the
 * old-axis step.
 */
using System;
using drarebex.geom;
using drarebex.util;
using drarebex.util.editor;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Utility3D;
namespace CyteRel.Plugins.Standard
{
	public class AxesSelect : EditorGetPoint
	{
		/// <summary>
		/// Steps of the tool in order; Done is set only when the new axis end is accepted, and
		/// onLButtonDw leaves it at once by exiting or asking for a new selection.
		/// </summary>
		private enum AxesEditorState
		{
			SelectObjects, OldAxeStart, OldAxeEnd, NewAxeStart, NewAxeEnd, Done
		}
		private AxesEditorState _state;
		
		public AxesSelect(bCADEditor ctxt):base(ctxt)
		{
			
			OnExitToDo = OnExitBehaviour.DoNothing;
			ExitOnPointed = false;
			setOnKeyboardAction(Editor.onKeybValue);
			_state = AxesEditorState.OldAxeStart;
			onState();
		}
		
		
		/// <summary>
		/// <p>1. Starts the selection process of a group of objects.</p>
		/// <p>2. Initializes both point and snapping managers.</p>
		/// <p>3. Initializes cursor style.</p>
		/// </summary>
		public override void  onInit()
		{
			// A fresh SelObjs is made on each call, and the stop handler is attached before
			// runEditor so the selection result comes back to this editor.
			_selObjEditor = new SelObjs(ctxt, false);
			_selObjEditor.OnEditorStopped += new CyteRel.bCAD4.Editor.EditorStoppedHandler(this._selObjEditor_OnEditorStopped);
			_selObjEditor.DontAsk = false;
			_selObjEditor.UseFrame = true;
			_selObjEditor.ObjectsType = bCAD.pickAll;
			_selObjEditor.runEditor(ctxt);
		}
		
		private void  _selObjEditor_OnEditorStopped(Editor prev, int res)
		{
			// The handler detaches itself first, so the next onInit, which subscribes a new
			// SelObjs, gets exactly one call per run.
			prev.OnEditorStopped -= new CyteRel.bCAD4.Editor.EditorStoppedHandler(this._selObjEditor_OnEditorStopped);
			// Result 1 means the selection was canceled: the stop is passed on and the whole tool
			// is ended without touching objects.
			if (res == 1)
			{
				// Canceled
				ctxt.OnEditorStopped(prev, res);
				((bCAD) ctxt).StopTool();
				return ;
			}
			objects = _selObjEditor.Objects;
			selected = _selObjEditor.Selected;
			ctxt.OnEditorStopped(prev, 0);
			_selObjEditor = null;
			
			// The chosen objects stay marked while the axes are picked; onRotate and onExit unmark
			// them.
			bCAD.objectMark(objects);
			_state = AxesEditorState.OldAxeStart;
			onState();
		}
		
		/// <summary>
		/// Maps the current step to its prompt; Done has no case, so the status line keeps its
		/// previous text.
		/// </summary>
		private void  onState()
		{
			switch (_state)
			{
				
				case AxesEditorState.SelectObjects: 
					this.setStatusString(_3d_Resource.ID_SEL_OBJ_R_E);
					break;
				
				case AxesEditorState.OldAxeStart: 
					this.setStatusString(_3d_Resource.ID_OLD_A_S);
					break;
				
				case AxesEditorState.OldAxeEnd: 
					this.setStatusString(_3d_Resource.ID_OLD_A_E);
					break;
				
				case AxesEditorState.NewAxeStart: 
					this.setStatusString(_3d_Resource.ID_NEW_A_S);
					break;
				
				case AxesEditorState.NewAxeEnd: 
					this.setStatusString(_3d_Resource.ID_NEW_A_E);
					break;
				}
		}
		
		private drarebex.util.editor.SelObjs _selObjEditor;
		/// <summary>
		/// Ids of the objects to transform, and the Selected flag from SelObjs; when that flag is
		/// true the tool exits after one transform instead of asking for another selection.
		/// </summary>
		private int[] objects;
		private bool selected;
		
		/// <summary>
		/// World coordinates of the old axis (f) and new axis (s) endpoints; each click that is
		/// accepted replaces one whole array.
		/// </summary>
		private double[] fBegin = new double[3];
		private double[] fEnd = new double[3];
		private double[] sBegin = new double[3];
		private double[] sEnd = new double[3];
		
		/// <summary>
		/// Advances one step per click and stores the snapped point, not the raw world point. For
		/// an axis end, a click on that axis's start point is ignored, so each axis has a non-zero
		/// direction for the arrowheads and the cross product in getOrtoSecPoint.
		/// </summary>
		public override void  onLButtonDw(int nFlags, double[] world)
		{
			base.onLButtonDw(nFlags, world);
			switch (_state)
			{
				
				case AxesEditorState.OldAxeStart: 
					fBegin = PointSnapped.ToTriplet();
					_state = AxesEditorState.OldAxeEnd;
					break;
				
				case AxesEditorState.OldAxeEnd: 
					if (!PointSnapped.Equals(fBegin))
					{
						fEnd = PointSnapped.ToTriplet();
						_state = AxesEditorState.NewAxeStart;
					}
					break;
				
				case AxesEditorState.NewAxeStart: 
					sBegin = PointSnapped.ToTriplet();
					_state = AxesEditorState.NewAxeEnd;
					break;
				
				case AxesEditorState.NewAxeEnd: 
					if (!PointSnapped.Equals(sBegin))
					{
						sEnd = PointSnapped.ToTriplet();
						_state = AxesEditorState.Done;
					}
					break;
				}
			
			// After the fourth point the transform runs; with a preset selection the tool
			// finishes, otherwise it goes back to object selection and the whole sequence repeats.
			if (_state == AxesEditorState.Done)
			{
				// make rotation
				onRotate();
				if (selected)
				{
					// Not to bother "Begin/Enter" once more
					bCAD.addToMarked(objects, false);
					onExit(EditorResult.OK);
					return ;
				}
				_state = AxesEditorState.SelectObjects;
				onInit();
			}
			onState();
		}
		
		public override void  onKeyboard(double[] world, int nNumbers)
		{
			// Imitate move by using mouse
			onLButtonDw(0, world);
		}
		
		/// <summary>
		/// Right click returns from an axis end to that axis's start. From the selection step it
		/// resumes at the old axis start when objects are held. On the old axis start, or with no
		/// objects, it cancels the tool.
		/// </summary>
		public override void  onRButtonDw(int nFlags, double[] world)
		{
			switch (_state)
			{
				
				case AxesEditorState.SelectObjects: 
					if (objects.Length > 0)
					{
						_state = AxesEditorState.OldAxeStart;
					}
					else
					{
						onExit(EditorResult.Cancel);
						// no objects selected - simply exit;
						return ;
					}
					break;
				
				case AxesEditorState.OldAxeEnd: 
					_state = AxesEditorState.OldAxeStart;
					break;
				
				case AxesEditorState.NewAxeStart: 
					_state = AxesEditorState.NewAxeEnd;
					break;
				
				case AxesEditorState.NewAxeEnd: 
					_state = AxesEditorState.NewAxeStart;
					break;
				
				default: 
					onExit(EditorResult.Cancel);
					return ;
				}
			onState();
		}
		
		
		public override void  onExit(EditorResult res)
		{
			if (objects.Length > 0)
				bCAD.objectUnMark(objects);
			base.onExit(res);
		}
		
		/// <summary>
		/// Copies of fBegin and fEnd are drawn. While the old end is pending, a line runs from
		/// fBegin to the snapped point; afterwards the finished old axis stays drawn, and while the
		/// new end is pending a line also runs from the cursor to sBegin.
		/// </summary>
		public override void  drawCursor(int x, int y)
		{
			base.drawCursor(x, y);
			
			double[] fbeg, fend;
			
			fbeg = new double[]{fBegin[0], fBegin[1], fBegin[2]};
			fend = new double[]{fEnd[0], fEnd[1], fEnd[2]};
			
			if (_state == AxesEditorState.OldAxeEnd)
			{
				drawLine(fbeg, PointSnapped.ToTriplet());
				return ;
			}
			
			if (_state == AxesEditorState.NewAxeStart)
			{
				drawLine(fbeg, fend);
				return ;
			}
			
			if (_state == AxesEditorState.NewAxeEnd)
			{
				drawLine(fbeg, fend);
				drawLine(x, y, sBegin);
			}
		}
		
		/// <summary>
		/// Deletes each id in obj; onRotate uses it to remove its six helper lines.
		/// </summary>
		private void  fetch(int[] obj)
		{
			for (int i = 0; i < obj.Length; i++) bCAD.deleteObject(obj[i]);
		}
		
		/// <summary>
		/// Helper lines are deleted on every way out of this method, and color and width are
		/// restored on the cancel and transform paths.
		/// </summary>
		private void  onRotate()
		{
			// Create axe
			bCAD.setTformIdentity();
			// Helper lines use color 1, width 1 and a solid pattern; the previous color and width
			// are saved so they can be put back afterwards.
			int saveColor = bCAD.setColor(1);
			double saveWidth = bCAD.setLineWidth(1.0);
			bCAD.setLinePattern("Solid");
			
			double[] begin = new double[3], end = new double[3];
			int[] d = new int[6];
			// Each arrowhead side is 10 units long and set 20 degrees (alpha in radians) off the
			// axis direction.
			double alpha = 20.0 * System.Math.PI / 180.0;
			double length = 10;
			double angle = 0;
			// create axes (1) axe old, including arrow
			d[0] = bCAD.createLine(fBegin, fEnd);
			d[1] = bCAD.createLine(sBegin, sEnd);
			
			// Arrowheads are computed from the endpoints mapped into view coordinates, so they
			// open in the screen plane; the two axis lines above were created under the identity
			// transform.
			bCAD.setTformByView();
			Tform tf = bCAD.getViewTform();
			tf.tformVector(begin, fBegin, false);
			tf.tformVector(end, fEnd, false);
			angle = Util3D.getAbsoluteAngle(end[0], end[1], begin[0], begin[1]);
			// Each side starts at end minus length times the unit vector at angle plus or minus
			// alpha, so both sides meet at the axis end.
			begin[0] = end[0] - length * System.Math.Cos(angle + alpha);
			begin[1] = end[1] - length * System.Math.Sin(angle + alpha);
			d[2] = bCAD.createLine(begin, end);
			
			begin[0] = end[0] - length * System.Math.Cos(angle - alpha);
			begin[1] = end[1] - length * System.Math.Sin(angle - alpha);
			d[3] = bCAD.createLine(begin, end);
			
			//	axe new, including arrow
			tf.tformVector(begin, sBegin, false);
			tf.tformVector(end, sEnd, false);
			angle = Util3D.getAbsoluteAngle(end[0], end[1], begin[0], begin[1]);
			begin[0] = end[0] - length * System.Math.Cos(angle + alpha);
			begin[1] = end[1] - length * System.Math.Sin(angle + alpha);
			d[4] = bCAD.createLine(begin, end);
			
			begin[0] = end[0] - length * System.Math.Cos(angle - alpha);
			begin[1] = end[1] - length * System.Math.Sin(angle - alpha);
			d[5] = bCAD.createLine(begin, end);
			
			// exec dialog, and store combine mode in Settings
			AxesCombForm dlg = new AxesCombForm();
			
			System.Windows.Forms.DialogResult res = ((bCAD) ctxt).ShowModalForm(dlg);
			
			// Objects are unmarked before the result is checked, so the mark is gone whether or
			// not the transform runs.
			bCAD.objectUnMark(objects);
			// On cancel the helper lines are removed and the state returns to the old axis start.
			if (res != System.Windows.Forms.DialogResult.OK)
			{
				// aborted - remove axes, restore color and width, then exit
				fetch(d);
				bCAD.setColor(saveColor);
				bCAD.setLineWidth(saveWidth);
				_state = AxesEditorState.OldAxeStart;
				return ;
			}
			
			// get combine mode
			int mode = Settings.Default.AxesCombineMode;
			
			if (mode < 0)
			{
				// no transform - remove axes
				fetch(d);
				return ;
			}
			
			//	create transform
			// prepare common data
			double kx = 0, ky = 0, kz = 0;
			// Each mode chooses a pivot begin on the new axis and a shift k that carries the
			// matching old-axis point onto that pivot. end is an old-axis point after the shift,
			// and angle is what Util3D.getAngle returns for a new-axis point, the pivot and that
			// shifted point.
			Tform matr;
			switch (mode)
			{
				
				// Example: old (0,0,0)-(2,0,0) and new (5,5,0)-(5,8,0) give pivot (5,5,0), k =
				// (-5,-5,0) and end = (7,5,0). After the shift the old axis runs from the pivot
				// along +x, while the new axis runs along +y.
				case 1: 
					// combine begin
					begin[0] = sBegin[0];
					begin[1] = sBegin[1];
					begin[2] = sBegin[2];
					
					kx = fBegin[0] - sBegin[0];
					ky = fBegin[1] - sBegin[1];
					kz = fBegin[2] - sBegin[2];
					
					end[0] = fEnd[0] - kx;
					end[1] = fEnd[1] - ky;
					end[2] = fEnd[2] - kz;
					
					angle = Util3D.getAngle(sEnd, begin, end);
					break;
				
				// Example: old (0,0,0)-(2,0,0) and new (10,0,0)-(10,4,0) give pivot (10,2,0) and k
				// = (-9,-2,0), which moves the old centre (1,0,0) onto the pivot; end = (9,2,0).
				case 2: 
					// combine centers
					// get centers
					// (sBegin[]+sEnd[])/2 - the center for new
					begin[0] = (sBegin[0] + sEnd[0]) / 2;
					begin[1] = (sBegin[1] + sEnd[1]) / 2;
					begin[2] = (sBegin[2] + sEnd[2]) / 2;
					
					// get adjusment shift
					kx = (fBegin[0] + fEnd[0]) / 2 - begin[0];
					ky = (fBegin[1] + fEnd[1]) / 2 - begin[1];
					kz = (fBegin[2] + fEnd[2]) / 2 - begin[2];
					
					// find f-points
					end[0] = fBegin[0] - kx;
					end[1] = fBegin[1] - ky;
					end[2] = fBegin[2] - kz;
					angle = Util3D.getAngle(sBegin, begin, end);
					break;
				
				// The pivot is the new end point, and the shifted old begin is compared with
				// sBegin, as in mode 2.
				case 3: 
					// combine heads
					// Take end[] as a center
					begin[0] = sEnd[0];
					begin[1] = sEnd[1];
					begin[2] = sEnd[2];
					
					kx = fEnd[0] - sEnd[0];
					ky = fEnd[1] - sEnd[1];
					kz = fEnd[2] - sEnd[2];
					
					// find f-points
					end[0] = fBegin[0] - kx;
					end[1] = fBegin[1] - ky;
					end[2] = fBegin[2] - kz;
					angle = Util3D.getAngle(sBegin, begin, end);
					break;
				}
			
			//	make transform and apply it to the selection
			bCAD.setTformIdentity();
			// tf becomes a pure shift by -k. end is then replaced by the pivot plus a unit normal
			// to both axes, so the rotation axis passes through the pivot and is perpendicular to
			// the old and new axes.
			tf.identity();
			matr = new Tform();
			//	shift at first for mode 1
			tf.shift(- kx, - ky, - kz);
			
			end = getOrtoSecPoint(fBegin, fEnd, sBegin, sEnd, begin);
			
			matr.rotate(begin, end, angle);
			// The rotation is combined with the shift in dir, and with the factors in the opposite
			// order in inv.
			Tform.matrMatrix(tf.dir, tf.dir, matr.dir);
			Tform.matrMatrix(tf.inv, matr.inv, tf.inv);
			bCAD.transform(objects, Settings.Default.AxesCombineCopy, tf);
			
			// remove axes and restore old environment
			fetch(d);
			
			bCAD.setColor(saveColor);
			bCAD.setLineWidth(saveWidth);
			// invalidate SEL-SET(s) & current view
			bCAD.fixState(0);
		}
		
		/// <summary>
		/// Returns begPoint plus the unit cross product of the old and new axis directions.
		/// Example: directions (2,0,0) and (0,4,0) give (0,0,8), which normalizes to (0,0,1).
		/// </summary>
		private double[] getOrtoSecPoint(double[] fBegin, double[] fEnd, double[] sBegin, double[] sEnd, double[] begPoint)
		{
			
			double xf = fEnd[0] - fBegin[0];
			double yf = fEnd[1] - fBegin[1];
			double zf = fEnd[2] - fBegin[2];
			
			double xs = sEnd[0] - sBegin[0];
			double ys = sEnd[1] - sBegin[1];
			double zs = sEnd[2] - sBegin[2];
			
			double tx = yf * zs - zf * ys;
			double ty = zf * xs - xf * zs;
			double tz = xf * ys - yf * xs;
			
			// Parallel axes give a zero cross product, so the normal of the old axis nearest to Z
			// is used instead (Z itself for an axis in the XY plane, X for an axis along Z).
			double sq = System.Math.Sqrt(tx * tx + ty * ty + tz * tz);
			if (sq == 0)
			{
				tx = - zf * xf;
				ty = - zf * yf;
				tz = xf * xf + yf * yf;
				if (tz == 0)
					tx = 1;
				sq = System.Math.Sqrt(tx * tx + ty * ty + tz * tz);
			}
			tx /= sq;
			ty /= sq;
			tz /= sq;
			
			return new double[]{tx + begPoint[0], ty + begPoint[1], tz + begPoint[2]};
		}
	}
}

/*
 * Offers the common tangent lines between two elliptical arcs that lie in one plane, and lets the
 * user choose which ones to keep. onInit moves both arcs into the first arc's own plane frame,
 * fills four-slot start and stop arrays with tangent touch points, drops pairs whose points fall
 * outside either arc's span, and draws the rest as dashed candidates. Left clicks then move
 * candidates into the chosen list with the stored style, or back again when flag bit 8 is set. The
 * candidate and chosen id lists, both styles and the transform come from TEditor, and onInit must
 * run before any click.
 */
using bCADLib.Geometry;using System;

using CyteRel.bCAD4;
using drarebex.geom.g2D;
using drarebex.util.editor;

namespace CyteRel.Plugins.Standard.Tangent
{
	public class LinesTang2ElArc : TEditor
	{
		/// <summary>
		/// Only rqTangent is handled by clicks; onInit sets it once the candidates are drawn.
		/// </summary>
		private enum State
		{
			rqFirstCircle,
			rqSecondCircle,
			rqTangent,
		};
		private State _state;
		/// <summary>
		/// The first id defines the working frame; the second arc is measured in it.
		/// </summary>
		private int[] elobj;
		/// <summary>
		/// Solution count from PGeometry.TangentLine, set back to 0 once the candidates are drawn.
		/// </summary>
		private int n_calc = -1;
		/// <summary>
		/// Touch points on the first and second arc, in the first arc's frame; a slot becomes null
		/// when its point is rejected.
		/// </summary>
		private PVector[] start = new PVector[4];
		private PVector[] stop = new PVector[4];

		public LinesTang2ElArc(bCADEditor api,
			int obj1, int obj2)
			: base(api)
		{
			elobj = new int[] { obj1, obj2 };
		}

		public override void onInit()
		{
			base.onInit();
			setOnKeyboardAction(Editor.onKeybVertex);

			ELARC obj1 = (ELARC)WIRE.attach(ctxt, elobj[0], WIRE.attach_info);
			ELARC obj2 = (ELARC)WIRE.attach(ctxt, elobj[1], WIRE.attach_info);

			initTform(obj1); // to be used for transform from WCS to ArcXY System
			// bCAD gets the same transform before candidate lines are created from coordinates in
			// that frame.
			bCAD.setTform(_tf);

			// The second arc must lie in the first arc's plane: its center and both axis points
			// need |z| <= 0.001 after _tf, otherwise canWork is false and no candidates are made.
			if (!isPlainPoint(obj2.center) ||
			   !isPlainPoint(obj2.X_axis) ||
			   !isPlainPoint(obj2.Y_axis))
			{
				canWork = false;
				return;
			}

			// Transformed in place, so the X-axis point's x and the Y-axis point's y serve as
			// semi-axes, and c1 is centered at the origin without rotation.
			_tf.tformVector(obj1.X_axis, obj1.X_axis);
			_tf.tformVector(obj1.Y_axis, obj1.Y_axis);
			_tf.tformVector(obj1.center, obj1.center);

			PEllipse c1 = new PEllipse(0, 0, obj1.X_axis[0], obj1.Y_axis[1], 0);

			// c2 takes its center and rotation from the first arc's frame but its semi-axes from
			// the second arc's own frame.
			Tform from_2_as = getArcTform((ELARC)obj2, true);
			double[] temp = new double[3], t1 = new double[3];
			_tf.tformVector(temp, obj2.center);
			_tf.tformVector(t1, obj2.X_axis);
			double angle = Util.getAbsoluteAngle(t1[0], t1[1], temp[0], temp[1]);

			from_2_as.tformVector(obj2.X_axis, obj2.X_axis);
			from_2_as.tformVector(obj2.Y_axis, obj2.Y_axis);
			from_2_as.tformVector(obj2.center, obj2.center);
			PEllipse c2 = new PEllipse(temp[0], temp[1], obj2.X_axis[0], obj2.Y_axis[1], angle);

			n_calc = PGeometry.TangentLine(c1, c2, start, stop);

			// check points
			for (int i = 0; i < n_calc; i++)
			{
				// Start points are already in the first arc's frame, so they are tested directly.
				if (!isPointOnArc(obj1, new double[] { start[i].xarg, start[i].yarg, 0 }))
					start[i] = null;
			}
			for (int i = 0; i < n_calc; i++)
			{
				// A stop point is taken back to world space with the inverse of _tf, then into the
				// second arc's frame, before its span test.
				temp[0] = stop[i].xarg;
				temp[1] = stop[i].yarg;
				temp[2] = 0;
				// reverse transform 
				_tf.tformVector(temp, temp, true);
				from_2_as.tformVector(temp, temp);
				if (!isPointOnArc(obj2, temp))
					stop[i] = null;
			}

			// canWork is true only if at least one pair kept both points.
			int i_cr = 0;
			for (int i = 0; i < n_calc; i++)
				if (start[i] != null && stop[i] != null)
					i_cr++;
			canWork = i_cr > 0;
			// show tangents
			int ar_color = bCAD.setColor(markerObj.color);
			double old_scale = bCAD.setLineScale(markerObj.lpatt_scale);
			string old_patt = bCAD.getLinePattern();
			bCAD.setLinePattern(markerObj.linepatt);
			double lineWidth = bCAD.setLineWidth(markerObj.line_width);
			tangobj.Clear();
			double[] startpoint = new double[3], stoppoint = new double[3];
			for (int i = 0; i < n_calc; i++)
				if (start[i] != null && stop[i] != null)
				{
					startpoint[0] = start[i].xarg;
					startpoint[1] = start[i].yarg;
					startpoint[2] = 0;
					stoppoint[0] = stop[i].xarg;
					stoppoint[1] = stop[i].yarg;
					stoppoint[2] = 0;
					int newl = bCAD.createLine(startpoint, stoppoint);
					// A line that failed to be created is not tracked.
					if (newl != ObjectNotDefined)
						tangobj.Add(newl);
				}
			// end
			n_calc = 0;
			bCAD.setStatusString(Strings.ID_SEL_T_OBJ);
			_state = State.rqTangent;
			bCAD.setColor(ar_color);
			bCAD.setLineScale(old_scale);
			bCAD.setLinePattern(old_patt);
			bCAD.setLineWidth(lineWidth);
		}

		private bool isPlainPoint(double[] point)
		{
			double[] temp = new double[3];
			_tf.tformVector(temp, point);
			if (Math.Abs(temp[2]) > 0.001) return false;
			return true;
		}

		public override void onLButtonDw(int nFlags, double[] world)
		{
			switch (_state)
			{
				case State.rqTangent:
				{
					int[] numbers;
					numbers = bCAD.getObject(world, bCAD.pickXpline,
						false);
					if (numbers == null)
						return;
					// Without flag bit 8 a picked candidate is chosen; with it a chosen line goes
					// back to the candidates.
					if ((nFlags & 8) <= 0)
					{
						for (int i = 0; i < numbers.Length; i++)
							for (int j = 0; j < tangobj.Count; j++)
								if (tangobj[j] == numbers[i])
								{
									WIRE iObj =
										WIRE.attach(ctxt, tangobj[j],
										WIRE.attach_info);
									iObj.line_width = storeObj.line_width;
									iObj.linepatt = storeObj.linepatt;
									iObj.color = storeObj.color;
									iObj.lpatt_scale = storeObj.lpatt_scale;
									iObj.apply(ctxt);
									bCAD.objectMark(tangobj[j]);
									resObjs.Add(tangobj[j]);
									// The inner loop breaks right after RemoveAt so j never
									// indexes the shrunk list; the outer loop goes on with the
									// next picked id.
									tangobj.RemoveAt(j);
									if (tangobj.Count <= 0)
									{
										// Choosing the last candidate finishes the editor.
										onOk();
										return;
									}
									break;
								}
					}
					else
					{
						for (int i = 0; i < numbers.Length; i++)
							for (int j = 0; j < resObjs.Count; j++)
								if (resObjs[j] == numbers[i])
								{
									WIRE iObj =
										WIRE.attach(ctxt, resObjs[j],
										WIRE.attach_info);
									// Back in the candidate list, the line gets the marker style
									// again.
									iObj.line_width = markerObj.line_width;
									iObj.linepatt = markerObj.linepatt;
									iObj.color = markerObj.color;
									iObj.lpatt_scale = markerObj.lpatt_scale;
									iObj.apply(ctxt);
									bCAD.objectUnMark(resObjs[j]);
									tangobj.Add(resObjs[j]);
									resObjs.RemoveAt(j);
									break;
								} // if
					} // else
				}
				break;
			} // switch
		}

		public override void drawCursor(int x, int y)
		{
			base.drawMarker(x, y);
		}
	}
}

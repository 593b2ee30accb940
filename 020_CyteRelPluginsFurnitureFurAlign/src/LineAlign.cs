/*
 * Runs an interactive three-step command that shifts furniture against a line: the user picks the
 * two ends of a line, then the objects to align, then a rectangular zone. Each step starts a bCAD
 * editor whose stopped handler reads its result and either starts the next step or, on cancel,
 * steps back or exits. The picked line is snapped to horizontal or vertical in view space and
 * turned into a coordinate system whose local Z is the distance to measure. run then moves boards,
 * the objects they overlap and vertices inside the zone along that axis.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using drarebex.util;
using fo;
using drarebex.geom.g3D;

using drarebex.geom;
using drarebex.sys;
using drarebex.util.editor;
using CyteRel.bCAD4;


namespace CyteRel.Plugins.Furniture.FurAlign
{
	public class LineAlign : FurAlign
	{
		/// <summary>
		/// Ids chosen in step two; run replaces them with their simple objects before filtering.
		/// </summary>
		private List<int> _objects;
		private int _lineID;
		/// <summary>
		/// begin, end and norm_axis are the three points from recalculatePoints that run feeds to
		/// setCoordinateSystem; s_line and e_line are the ends of the drawn guide line.
		/// </summary>
		private double[] begin = new double[3];
		private double[] end = new double[3];
		private double[] norm_axis = new double[3];
		private double[] s_line = new double[3];
		private double[] e_line = new double[3];

		/// <summary>
		/// Each editor is kept so its stopped handler can read Result, Points and TfView, and is
		/// set to null once read.
		/// </summary>
		private drarebex.util.editor.GetTwoPoints _selectBoundEditor;
		private drarebex.util.editor.SelObjs _selectObjectsEditor;
		private drarebex.util.editor.GetTwoPoints _selectZoneEditor;

		public LineAlign(bCADEditor ctxt) : base(ctxt)
		{
			// -1 marks that no guide line exists; Clear deletes only positive ids.
			_lineID = -1;
		}

		private void Clear()
		{
			if (_lineID > 0)
			{
				bCAD.deleteObject(_lineID);
			}
			_lineID = -1;
		}

		private void StartSelectAlignBoundEditor()
		{
			// A cancelled object selection comes back here, so the guide line from the earlier
			// pass is dropped first.
			Clear();
            _selectBoundEditor = new drarebex.util.editor.GetTwoPoints(_ctxt);

			_selectBoundEditor.MsgFirst = FurAlignStrings.ID_LINE_BEGIN;
			_selectBoundEditor.MsgSecond = FurAlignStrings.ID_LINE_END;

			_selectBoundEditor.CursorType = drarebex.util.editor.GetPointsCursorType.Line;
			_selectBoundEditor.UseOrtho = drarebex.util.editor.OrthoTypes.Ortho;

			_selectBoundEditor.OnEditorStopped += edit_OnAlignBoundEditorStopped;
            _selectBoundEditor.runEditor(_ctxt);
		}

		private void edit_OnAlignBoundEditorStopped(CyteRel.bCAD4.Editor prev, int res)
		{
			// The handler detaches itself so it runs once for this editor.
			prev.OnEditorStopped -= edit_OnAlignBoundEditorStopped;
            if (_selectBoundEditor.Result == drarebex.util.editor.EditorResult.OK)
			{
				begin = _selectBoundEditor.Points[0].Triplet;
				end = _selectBoundEditor.Points[1].Triplet;
                Vectmatr.Vcopy(s_line, begin);
                Vectmatr.Vcopy(e_line, end);
				recalculatePoints(begin, end, norm_axis, _selectBoundEditor.TfView);
				_ctxt.OnEditorStopped(prev, 0);
                _selectBoundEditor = null;
				// Draws the guide line solid, in colour 3 and width 3 under an identity transform,
				// then restores the old colour and width; the line stays until Clear.
				int oldColor = bCAD.setColor(3);
				bCAD.setLinePattern("Solid");
				double oldWidth = bCAD.setLineWidth(3);
				bCAD.setTformIdentity();
				_lineID = bCAD.createLine(s_line, e_line);
				bCAD.setColor(oldColor);
				bCAD.setLineWidth(oldWidth);
				StartSelectObjectsEditor();
			}
			else
			{
				_ctxt.OnEditorStopped(prev, 0);
				OnExit();
			}
		}

		private void StartSelectObjectsEditor()
		{
			_selectObjectsEditor = new drarebex.util.editor.SelObjs(_ctxt, true);
			_selectObjectsEditor.SingeObjectSelect = false;
			_selectObjectsEditor.IgnorePreSelected = _ignorePreselecded;
			_selectObjectsEditor.UseFrame = true;
			_selectObjectsEditor.MsgObjectFirst = FurAlignStrings.ID_SELOBJ;
			_selectObjectsEditor.ObjectsType = bCAD.pickAll;

			_selectObjectsEditor.OnEditorStopped += edit_OnSelectObjectsEditorStopped;
			_selectObjectsEditor.OnExitToDo = drarebex.util.editor.OnExitBehaviour.DoNothing;
            _selectObjectsEditor.runEditor(_ctxt);
		}

		private void edit_OnSelectObjectsEditorStopped(CyteRel.bCAD4.Editor prev, int res)
		{
			prev.OnEditorStopped -= edit_OnSelectObjectsEditorStopped;
			// From the second run of this editor on, IgnorePreSelected is true.
			_ignorePreselecded = true;
			// Only a finished selection (res 0) with at least one object goes on to the zone step;
			// anything else erases the line and asks for a new one.
			if (res == 0 && _selectObjectsEditor.Objects != null && _selectObjectsEditor.Objects.Length > 0)
			{
				_objects = new List<int>(_selectObjectsEditor.Objects);
				_ctxt.OnEditorStopped(prev, 0);
                _selectObjectsEditor = null;
				bCAD.objectMark(_objects);
				StartSelectZoneEditor();
			}
            else
            {
                _ctxt.OnEditorStopped(prev, 0);
                Clear();
                StartSelectAlignBoundEditor();
            }
		}

		private void StartSelectZoneEditor()
		{
			_selectZoneEditor = new drarebex.util.editor.GetTwoPoints(_ctxt);

			_selectZoneEditor.MsgFirst = FurAlignStrings.ID_MOVE_RECT_FIRST;
			_selectZoneEditor.MsgSecond = FurAlignStrings.ID_MOVE_RECT_SECOND;

			_selectZoneEditor.CursorType = drarebex.util.editor.GetPointsCursorType.Rectangle;

			_selectZoneEditor.OnEditorStopped += edit_OnSelectZoneEditorStopped;
            _selectZoneEditor.runEditor(_ctxt);
		}

		private void edit_OnSelectZoneEditorStopped(CyteRel.bCAD4.Editor prev, int res)
		{
			prev.OnEditorStopped -= edit_OnSelectObjectsEditorStopped;
			// The guide line is removed whether or not a zone was given, so a return to object
			// selection happens without it.
			Clear();
            if (_selectZoneEditor.Result == drarebex.util.editor.EditorResult.OK)
			{
				_first = _selectZoneEditor.Points[0].Triplet;
				_second = _selectZoneEditor.Points[1].Triplet;
				vtf = _selectZoneEditor.TfView;
				_ctxt.OnEditorStopped(prev, 0);
                _selectZoneEditor = null;
				// fixState(0) is called only when run got past its early checks; the command ends
				// either way.
				if (run())
				{
					bCAD.fixState(0);
				}
				OnExit();
			}
			else
			{
				_ctxt.OnEditorStopped(prev, 0);
				bCAD.objectUnMark(_objects);
				StartSelectObjectsEditor();
			}
		}

		public void start()
		{
			StartSelectAlignBoundEditor();
		}

		/// <summary>
		/// Works in view space, then maps all five points back. If the line is mostly horizontal,
		/// begin (10,5) and end (200,20) give begin (10,5,0), end (110,5,0), norm (10,-95,0) and a
		/// drawn line (10,5)-(200,5); otherwise end lies 100 below begin on Z and norm 100 along X,
		/// both from the lower end.
		/// </summary>
		private void recalculatePoints(double[] begin, double[] end, double[] norm, Tform vt)
		{
			vt.tformVector(begin, begin, false);
			vt.tformVector(end, end, false);
            Vectmatr.Vcopy(s_line, begin);
            Vectmatr.Vcopy(e_line, end);
			if (Math.Abs(begin[0] - end[0]) > Math.Abs(begin[1] - end[1]))
			{
				end[1] = begin[1];
				begin[0] = Math.Min(begin[0], end[0]);
				end[0] = begin[0] + 100;
				norm[0] = begin[0];
				norm[1] = begin[1] - 100;
				end[2] = begin[2] = norm[2] = 0;
				e_line[1] = s_line[1];
			}
			else
			{
				end[0] = begin[0];
				begin[1] = Math.Min(begin[1], end[1]);
				begin[2] = norm[2] = 0;
				norm[1] = begin[1];
				norm[0] = begin[0] + 100;
				end[1] = begin[1];
				end[2] = -100;
				e_line[0] = s_line[0];
			}
			e_line[2] = s_line[2] = 0;
			vt.tformVector(begin, begin, true);
			vt.tformVector(end, end, true);
			vt.tformVector(norm, norm, true);
			vt.tformVector(s_line, s_line, true);
			vt.tformVector(e_line, e_line, true);
		}

		public override bool run()
		{
			double[] fromPoint, toPoint, vectorAxes;
			double tmp;
			ArrayList bound_fither;
			double[] bFP;
			double[] bTP;
			int i;

			// The object list, the zone contents and the boards are narrowed in turn; an empty
			// result at any stage restores state and reports false.
			_objects = getAllSimpleObject(_objects);
			List<int> sel = new List<int>(getSelObject(vtf, true));
			List<int> obj = getAllSimpleObject(sel);
			if (obj.Count == 0)
			{
				fetchState();
				return false;
			}
			obj = getRepeatingObject(_objects, obj, null);
			if (obj.Count == 0)
			{
				fetchState();
				return false;
			}
			FindObject finder = new FindObject();
			List<int> smpBrd = finder.getAllBoardByVert(obj);
			if (smpBrd.Count == 0)
			{
				fetchState();
				return false;
			}
			obj = getRepeatingObject(obj, null, smpBrd);
			// The zone corners are brought into the same space as the bounds compared later.
			vtf.tformVector(_first, _first);
			vtf.tformVector(_second, _second);
			// fromPoint is a direction (norm_axis minus begin), while begin and end are points;
			// together they fix stf, whose local Z is the distance used by getDistance.
			fromPoint = new double[3] { norm_axis[0] - begin[0], norm_axis[1] - begin[1], norm_axis[2] - begin[2] };
			toPoint = new double[3] { end[0], end[1], end[2] };
			vectorAxes = new double[3] { begin[0], begin[1], begin[2] };
			tmp = 0;
			stf = setCoordinateSystem(fromPoint, vectorAxes, toPoint);
			// Flat list of triples: object id, bound minimum, bound maximum; the final loop reads
			// every third entry as an id.
			bound_fither = ArrayList.Synchronized(new ArrayList(10));
			bFP = new double[3];
			bTP = new double[3];
			if (obj != null)
			{
				for (i = 0; i < obj.Count; i++)
				{
					bound_fither.Add(obj[i]);
					bCAD.getObjectBound(obj[i], bFP, bTP);
					bound_fither.Add(new double[3] { bFP[0], bFP[1], bFP[2] });
					bound_fither.Add(new double[3] { bTP[0], bTP[1], bTP[2] });
				}
			}

			double offset = double.NaN;

			int[] objs = null;
			if (smpBrd.Count > 0)
			{
				objs = new int[smpBrd.Count];
				for (int j = 0; j < smpBrd.Count; j++)
				{
					objs[j] = smpBrd[j];
				}
				selRect = new Rect(_first, _second);
				List<int> fitObjects = new List<int>();
				for (int j = 0; j < smpBrd.Count; j++)
				{
					fitObjects.Clear();
					// A board that getOffset places, that is orthogonal to the line and is a
					// simple board is transformed by transformBoard, and the objects overlapping
					// its old bound are translated with it.
					offset = getOffset(smpBrd[j], selRect, tmp, vectorAxes, toPoint);
					if (!double.IsNaN(offset) && ortogonal(smpBrd[j], begin, norm_axis) && fo.SmpBoard.isThisType(smpBrd[j]))
					{
                        bCAD.getObjectBound(smpBrd[j], bFP, bTP);
						findIntersectingObjects(new double[3] { bFP[0], bFP[1], bFP[2] }, new double[3] { bTP[0], bTP[1], bTP[2] }, bound_fither, fitObjects);
						smpBrd[j] = transformBoard(smpBrd[j], offset, selRect);
						if (fitObjects.Count > 0)
						{
							bCAD.setTformIdentity();
							bCAD.translate(fitObjects, false, vectorAxes, toPoint);
						}
					}
					else
					{
						bCAD.getObjectBound(smpBrd[j], bFP, bTP);
						findIntersectingObjects(new double[3] { bFP[0], bFP[1], bFP[2] }, new double[3] { bTP[0], bTP[1], bTP[2] }, bound_fither, fitObjects);
						// Any other board is shifted whole by getDistance along stf's Z, together
						// with the objects overlapping it.
						offset = getDistance(smpBrd[j], tmp);
                        if (!double.IsNaN(offset))
                        {
                            // The displacement (0,0,offset) and the origin are built in stf's
                            // frame and mapped back to world. These arrays are shared with later
                            // loop passes, so later getOffset calls receive the rewritten values.
                            toPoint[0] = toPoint[1] = vectorAxes[0] = vectorAxes[1] = vectorAxes[2] = 0;
                            toPoint[2] = offset;
                            stf.tformVector(toPoint, toPoint, true);
                            stf.tformVector(vectorAxes, vectorAxes, true);
                            bCAD.setTformIdentity();
                            bCAD.translate(new int[] { smpBrd[j] }, false, vectorAxes, toPoint);
                            if (fitObjects.Count > 0)
                            {
                                bCAD.translate(fitObjects, false, vectorAxes, toPoint);
                            }
                        }
					}
				}
			}
            
			// Each tracked object is then moved on its own by transformSimpleObj using the zone
			// corners.
			if (bound_fither.Count > 0)
			{
				bCAD.setTformIdentity();
				for (int j = 0; j < bound_fither.Count / 3; j++)
				{
					transformSimpleObj((int)bound_fither[j * 3], tmp, _first, _second);
				}
			}
			fetchState();
			return true;
		}

		/// <summary>
		/// Finds the span [minOX, maxOX] of the bound box's eight corners along stf's Z and the
		/// shift that puts the box against the range 0..t. With t = 0 as in run, a span -30..-10
		/// gives 10, 5..40 gives -5, and a box crossing 0 such as -10..20 gives NaN, so it is left
		/// in place.
		/// </summary>
		private double getDistance(int obj, double t)
		{
			double[] pointFirst = new double[3];
			double[] pointSecond = new double[3];
			bCAD.getObjectBound(obj, pointFirst, pointSecond);
			pointSecond[0] = pointSecond[0] - pointFirst[0];
			pointSecond[1] = pointSecond[1] - pointFirst[1];
			pointSecond[2] = pointSecond[2] - pointFirst[2];  
			double[] paramCube = new double[8 * 3] { pointFirst[0], pointFirst[1], pointFirst[2],									////0
                                                     pointFirst[0] + pointSecond[0], pointFirst[1], pointFirst[2],								////1
                                                     pointFirst[0] + pointSecond[0], pointFirst[1] + pointSecond[1], pointFirst[2],				////2
                                                     pointFirst[0], pointFirst[1] + pointSecond[1], pointFirst[2],								////3
                                                     pointFirst[0], pointFirst[1], pointFirst[2] + pointSecond[2],								////4
                                                     pointFirst[0] + pointSecond[0], pointFirst[1], pointFirst[2] + pointSecond[2],				////5
                                                     pointFirst[0] + pointSecond[0], pointFirst[1] + pointSecond[1], pointFirst[2] + pointSecond[2],////6
                                                     pointFirst[0], pointFirst[1] + pointSecond[1], pointFirst[2] + pointSecond[2] };			////7
			Vectmatr.Vcopy(pointFirst, paramCube);
			stf.tformVector(pointFirst, pointFirst);
			double maxOX = pointFirst[2];
			double minOX = pointFirst[2];
			// Corner 0 seeds both extremes, so the loop starts at corner 1.
			for (int i = 1; i < paramCube.Length / 3; ++i)
			{
				Vectmatr.vectCopy(pointFirst, paramCube, 0, i * 3);
				stf.tformVector(pointFirst, pointFirst);
				if (pointFirst[2] >= maxOX) { maxOX = pointFirst[2]; }
				if (pointFirst[2] <= minOX) { minOX = pointFirst[2]; }
			}
			double distance = 0;
			if (minOX <= 0.0f && maxOX <= 0.0f)
			{
				distance = - maxOX;
			}
            else if (minOX >= t && maxOX >= t)
            {
                distance = t - minOX;
            }
            else if (minOX <= 0 && maxOX >=0 && maxOX <= t)
			{
				distance = - maxOX;
			}
			else if (maxOX >= t && minOX >=0 && minOX <= t)
			{
				distance = t - minOX;
			}
			else
			{
				return double.NaN;
			}
			return distance;
		}

		/// <summary>
		/// Returns the object id when it was moved and -1 when getDistance gives NaN or no vertices
		/// lie in the zone.
		/// </summary>
		private int transformSimpleObj(int obj, double t, double[] fPoint, double[] sPoint)
		{
			double[] ealdOffset = new double[3];
			double[] ealdAxes = new double[3];
			int[] objs = new int[1] { obj };
			double offsetX = getDistance(obj, t);
			if (double.IsNaN(offsetX))
			{
				return -1;
			}

			// The shift along stf's Z is negated here and given before the origin in the point
			// pair, the reverse of the board move in run.
			ealdOffset[0] = ealdOffset[1] = ealdAxes[0] = ealdAxes[1] = ealdAxes[2] = 0;
			ealdOffset[2] = -offsetX;
			stf.tformVector(ealdOffset, ealdOffset, true);
			stf.tformVector(ealdAxes, ealdAxes, true);

            double[] z = selectBlockVert(obj, fPoint, sPoint, vtf);
            if (z == null)
            {
                return -1;
            }
            // Objects with screw base points or a fastening angle axis are translated whole;
            // others have only the zone vertices moved by TFVMove.
            if (bCAD.chkObjectVertices(obj, StdGuids.ScrewBasepointsGuid) == 1 || bCAD.chkObjectVertices(obj, StdGuids.FasteningAngleAxisGuid) == 1)
            {
                bCAD.translate(objs, false, ealdOffset, ealdAxes);
            }
            else
            {
                TFVMove moveMyVert = new TFVMove(_ctxt, z, ealdOffset, ealdAxes);
                bCAD.transform(objs, objs, false, moveMyVert);
            }
			return objs[0];
		}

		/// <summary>
		/// Reads a 12-value axis array from getSmpBoardAxes: values 0-2 give x, 3-5 and 6-8 the two
		/// axes tested, 9-11 the axis of the first angle. Returns true when one tested axis is
		/// within 1e-3 rad of 0 and the other within 1e-3 of π/2.
		/// </summary>
		protected internal virtual bool ortogonal(int snap, double[] origin, double[] z_axis)
		{
			double [] coor = getSmpBoardAxes(snap);
            double[] x = new double[3] { coor[0], coor[1], coor[2] };
            double[] z = new double[3] { coor[3], coor[4], coor[5] };
            double[] z1 = new double[3] { coor[9], coor[10], coor[11] };
            double winkel;
            double winkel2;
            double winkel3;
			winkel = getAngle(origin, z_axis, x, z1);
			if (Math.Abs(winkel) < 1e-3 && Math.Abs(winkel - Math.PI) < 1e-3)
			{
				return false;
			}
			winkel2 = getAngle(origin, z_axis, x, z);
			z[0] = coor[6]; z[1] = coor[7]; z[2] = coor[8];
			winkel3 = getAngle(origin, z_axis, x, z);
			// Angles above 2π/3 have π taken off, so a near-antiparallel axis counts as 0: 3.1414
			// becomes about -0.0002.
			winkel2 = winkel2 > Math.PI / 3 * 2 ? winkel2 - Math.PI : winkel2;
			winkel3 = winkel3 > Math.PI / 3 * 2 ? winkel3 - Math.PI : winkel3;
			if ((Math.Abs(winkel2) < 1e-3 && Math.Abs(winkel3 - Math.PI / 2) < 1e-3) ||
				(Math.Abs(winkel3) < 1e-3 && Math.Abs(winkel2 - Math.PI / 2) < 1e-3))
			{
				return true;
			}
			return false;
		}
	}
}

/*
 * Runs an interactive align command as a chain of editors, where each stopped handler reports to
 * the host context and then either starts the next pick or steps back. The user picks a level
 * board, then a snap board, then the objects to move, then a rectangle zone. These picks are kept
 * in levelBoard, snapBoard, _objects, _first, _second and vtf, and run reads them afterwards. run
 * builds a coordinate system from the level board, works out a shift distance along it, and moves
 * the zone-caught vertices and the boards found from them. Cancelling one of the two board picks
 * ends the command, while cancelling a later pick returns to an earlier one.
 */
using fo;
using drarebex.geom.g3D;
using drarebex.sys;
using drarebex.util.editor;
using CyteRel.bCAD4;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace CyteRel.Plugins.Furniture.FurAlign
{
    public class FurOneAlign : FurAlign
    {
        /// <summary>
        /// One-element id buffer passed to bCAD.translate in run; element 0 is read back after each
        /// call and stored in the board list.
        /// </summary>
        private int[] obj;
        private SelObjs _selectBoundEditor;
        private SelObjs _selectBoardEditor;
        private SelObjs _selectObjectsEditor;
        private GetTwoPoints _selectZoneEditor;
        /// <summary>
        /// Board whose axes define the alignment frame and the thickness used in run; -1 until the
        /// first pick succeeds.
        /// </summary>
        internal int levelBoard = -1;
        /// <summary>
        /// Board that getOffset or getDistance measures to get the shift distance; run adds it to
        /// the moved boards if the vertex search did not find it; -1 until picked.
        /// </summary>
        internal int snapBoard = -1;
        /// <summary>
        /// Ids from the third pick; run replaces them with the list returned by getAllSimpleObject
        /// before matching.
        /// </summary>
        internal List<int> _objects = new List<int>();

        public FurOneAlign(bCADEditor ctxt) : base(ctxt)
        {
        }

        private void StartSelectAlignBoundEditor()
        {
            // First step: a single pick limited to simple or figured boards, ignoring
            // preselection; with OnExitToDo set to DoNothing, the stopped handler below decides
            // what runs next.
            _selectBoundEditor = new SelObjs(_ctxt, true);
            _selectBoundEditor.SingeObjectSelect = true;
            _selectBoundEditor.IgnorePreSelected = true;
            _selectBoundEditor.UseFrame = true;
            _selectBoundEditor.MsgObjectFirst = FurAlignStrings.ID_SEL_LEVELBRD;
            _selectBoundEditor.ObjectsType = bCAD.pickAll;
            _selectBoundEditor.ObjectGuids = new Guid[]
            {
                StdGuids.SimpleBoardGuid,
                StdGuids.FiguredBoardGuid
            };
            _selectBoundEditor.OnEditorStopped += new Editor.EditorStoppedHandler(this.edit_OnAlignBoundEditorStopped);
            _selectBoundEditor.OnExitToDo = OnExitBehaviour.DoNothing;
            _selectBoundEditor.runEditor(_ctxt);
        }

        private void edit_OnAlignBoundEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(this.edit_OnAlignBoundEditorStopped);
            // A non-zero result or an empty selection is treated as cancel.
            bool flag = res == 0 && _selectBoundEditor.Objects != null && _selectBoundEditor.Objects.Length > 0;
            if (flag)
            {
                levelBoard = _selectBoundEditor.Objects[0];
                // The host is told this editor stopped before the reference is dropped and the
                // next editor starts.
                _ctxt.OnEditorStopped(prev, 0);
                _selectBoundEditor = null;
                // The level board stays marked through the later steps; it is unmarked only if
                // object selection is cancelled, and the tool classes clear all marks on start and
                // stop.
                bCAD.objectMark(levelBoard);
                StartSelectAlignBoardEditor();
            }
            else
            {
                _ctxt.OnEditorStopped(prev, 0);
                // Cancelling the level-board pick ends the whole command.
                OnExit();
            }
        }

        private void StartSelectAlignBoardEditor()
        {
            _selectBoardEditor = new SelObjs(_ctxt, true);
            _selectBoardEditor.SingeObjectSelect = true;
            _selectBoardEditor.IgnorePreSelected = true;
            _selectBoardEditor.UseFrame = true;
            _selectBoardEditor.MsgObjectFirst = FurAlignStrings.ID_SEL_SNAPBRD;
            _selectBoardEditor.ObjectsType = bCAD.pickAll;
            _selectBoardEditor.ObjectGuids = new Guid[]
            {
                StdGuids.SimpleBoardGuid,
                StdGuids.FiguredBoardGuid
            };
            _selectBoardEditor.OnEditorStopped += new Editor.EditorStoppedHandler(this.edit_OnAlignBoardEditorStopped);
            _selectBoardEditor.OnExitToDo = OnExitBehaviour.DoNothing;
            _selectBoardEditor.runEditor(_ctxt);
        }

        private void edit_OnAlignBoardEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(this.edit_OnAlignBoardEditorStopped);
            bool flag = res == 0 && _selectBoardEditor.Objects != null && _selectBoardEditor.Objects.Length > 0;
            if (flag)
            {
                // Only the first picked id is used, matching the single-object setting of this
                // editor.
                snapBoard = _selectBoardEditor.Objects[0];
                _ctxt.OnEditorStopped(prev, 0);
                _selectBoardEditor = null;
                bCAD.objectMark(snapBoard);
                StartSelectObjectsEditor();
            }
            else
            {
                _ctxt.OnEditorStopped(prev, 0);
                // Cancelling the snap-board pick also ends the command rather than going back one
                // step.
                OnExit();
            }
        }

        private void StartSelectObjectsEditor()
        {
            _selectObjectsEditor = new SelObjs(_ctxt, true);
            // Multiple objects may be picked here, unlike the two board steps.
            _selectObjectsEditor.SingeObjectSelect = false;
            _selectObjectsEditor.IgnorePreSelected = _ignorePreselecded;
            _selectObjectsEditor.UseFrame = true;
            _selectObjectsEditor.MsgObjectFirst = FurAlignStrings.ID_SELOBJ;
            _selectObjectsEditor.ObjectsType = bCAD.pickAll;
            _selectObjectsEditor.OnEditorStopped += new Editor.EditorStoppedHandler(this.edit_OnSelectObjectsEditorStopped);
            _selectObjectsEditor.OnExitToDo = OnExitBehaviour.DoNothing;
            _selectObjectsEditor.runEditor(_ctxt);
        }

        private void edit_OnSelectObjectsEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(this.edit_OnSelectObjectsEditorStopped);
            // Set before the result is checked, so every repeat of the object pick, after a cancel
            // or a step back, ignores preselected objects.
            _ignorePreselecded = true;
            bool flag = res == 0 && _selectObjectsEditor.Objects != null && _selectObjectsEditor.Objects.Length > 0;
            if (flag)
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
                // Cancelling here unmarks the level board and restarts from the first pick, so
                // both boards must be chosen again.
                bCAD.objectUnMark(levelBoard);
                StartSelectAlignBoundEditor();
            }
        }

        private void StartSelectZoneEditor()
        {
            // Two-point rectangle pick; its points and view transform are kept for run.
            _selectZoneEditor = new GetTwoPoints(_ctxt);
            _selectZoneEditor.MsgFirst = FurAlignStrings.ID_MOVE_RECT_FIRST;
            _selectZoneEditor.MsgSecond = FurAlignStrings.ID_MOVE_RECT_SECOND;
            _selectZoneEditor.CursorType = drarebex.util.editor.GetPointsCursorType.Rectangle;
            _selectZoneEditor.OnEditorStopped += new Editor.EditorStoppedHandler(this.edit_OnSelectZoneEditorStopped);
            _selectZoneEditor.runEditor(_ctxt);
        }

        private void edit_OnSelectZoneEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(this.edit_OnSelectObjectsEditorStopped);
            bool flag = _selectZoneEditor.Result == EditorResult.OK;
            if (flag)
            {
                // The corners are stored as picked, and run passes them through vtf before using
                // them.
                _first = _selectZoneEditor.Points[0].Triplet;
                _second = _selectZoneEditor.Points[1].Triplet;
                this.vtf = _selectZoneEditor.TfView;
                _ctxt.OnEditorStopped(prev, 0);
                _selectZoneEditor = null;
                // On a failed zone check the zone pick is started again and run is not reached.
                if (!base.IsZoneBoardCorrect(this.levelBoard, this._objects))
                {
                    this.StartSelectZoneEditor();
                    return;
                }
                // A true result commits the change through bCAD.fixState(0); OnExit follows
                // whether run returns true or false.
                bool flag2 = this.run();
                if (flag2)
                {
                    bCAD.fixState(0);
                }
                this.OnExit();
            }
            else
            {
                _ctxt.OnEditorStopped(prev, 0);
                // Cancelling the zone unmarks the picked objects and returns to object selection,
                // keeping both boards.
                bCAD.objectUnMark(_objects);
                StartSelectObjectsEditor();
            }
        }

        /// <summary>
        /// Entry point called by bFurAlignOne.OnEditorStarted; everything after it is driven by the
        /// editor callbacks.
        /// </summary>
        public void start()
        {
            StartSelectAlignBoundEditor();
        }

        public override bool run()
        {
            this._objects = base.getAllSimpleObject(this._objects);
            // Objects found inside the picked view rectangle, expanded in the same way as _objects
            // and then filtered against it with the level board.
            List<int> repeatingObject = new List<int>(base.getSelObject(this.vtf, true));
            List<int> matched = base.getAllSimpleObject(repeatingObject);
            List<int> curentObject = new List<int>
            {
                this.levelBoard
            };
            matched = base.getRepeatingObject(this._objects, matched, curentObject);
            // When nothing matches, the state is restored with fetchState and false is returned,
            // so the caller skips fixState.
            bool flag = matched.Count == 0;
            bool result;
            if (flag)
            {
                base.fetchState();
                result = false;
            }
            else
            {
                fo.FindObject findObject = new fo.FindObject();
                List<int> allBoardByVert = findObject.getAllBoardByVert(matched);
                bool flag2 = allBoardByVert.Count == 0;
                if (flag2)
                {
                    base.fetchState();
                    result = false;
                }
                else
                {
                    List<int> list3 = new List<int>(allBoardByVert);
                    // The snap board is appended only when missing, so it is never listed twice.
                    bool flag3 = !list3.Contains(this.snapBoard);
                    if (flag3)
                    {
                        list3.Add(this.snapBoard);
                        allBoardByVert = list3;
                    }
                    this.vtf.tformVector(this._first, this._first, false);
                    this.vtf.tformVector(this._second, this._second, false);
                    // thickness is the length of axes[9..11] minus axes[0..2]; for example, points
                    // (0,0,0) and (0,0,16) give normal (0,0,16) and thickness 16.
                    double[] smpBoardAxes = base.getSmpBoardAxes(this.levelBoard);
                    double[] normal = new double[]
                    {
                        smpBoardAxes[9] - smpBoardAxes[0],
                        smpBoardAxes[10] - smpBoardAxes[1],
                        smpBoardAxes[11] - smpBoardAxes[2]
                    };
                    double[] array2 = new double[]
                    {
                        smpBoardAxes[3],
                        smpBoardAxes[4],
                        smpBoardAxes[5]
                    };
                    double[] origin = new double[]
                    {
                        smpBoardAxes[0],
                        smpBoardAxes[1],
                        smpBoardAxes[2]
                    };
                    double thickness = Math.Sqrt(normal[0] * normal[0] + normal[1] * normal[1] + normal[2] * normal[2]);
                    this.stf = base.setCoordinateSystem(normal, origin, array2);
                    double offset = base.getOffset(this.snapBoard, this.selRect, thickness, origin, array2);
                    int[] array4 = new int[allBoardByVert.Count];
                    for (int i = 0; i < allBoardByVert.Count; i++)
                    {
                        array4[i] = allBoardByVert[i];
                    }
                    // A NaN offset from getOffset switches to the bounding-box measure in
                    // getDistance.
                    bool flag4 = double.IsNaN(offset);
                    if (flag4)
                    {
                        offset = this.getDistance(this.snapBoard, thickness);
                        bool flag5 = double.IsNaN(offset);
                        if (flag5)
                        {
                            // If the fallback also gives NaN, nothing is moved, but true is still
                            // returned after fetchState.
                            base.fetchState();
                            result = true;
                            return result;
                        }
                        // In the fallback, array2 becomes origin plus offset on Z, and both points
                        // go through stf before the translate calls below use them as the move
                        // vector.
                        array2[0] = origin[0];
                        array2[1] = origin[1];
                        array2[2] = origin[2] + offset;
                        this.stf.tformVector(origin, origin, true);
                        this.stf.tformVector(array2, array2, true);
                    }
                    bCAD.setTformIdentity();
                    bool flag6 = matched != null && matched.Count != 0;
                    if (flag6)
                    {
                        // Each matched object has its zone vertices shifted by offset in
                        // transformSimpleObj; the returned id is not used.
                        for (int j = 0; j < matched.Count; j++)
                        {
                            this.transformSimpleObj(matched[j], offset, this._first, this._second);
                        }
                    }
                    this.obj = new int[1];
                    for (int k = 0; k < allBoardByVert.Count; k++)
                    {
                        // Only simple boards orthogonal to the level board go through
                        // transformBoard; every other board is moved whole from origin to array2.
                        bool flag7 = base.ortogonal(allBoardByVert[k], this.levelBoard) && SmpBoard.isThisType(allBoardByVert[k]);
                        if (flag7)
                        {
                            // transformBoard returning -1 falls back to the whole-board translate.
                            bool flag8 = (this.obj[0] = this.transformBoard(allBoardByVert[k], offset, this.selRect)) == -1;
                            if (flag8)
                            {
                                bCAD.setTformIdentity();
                                this.obj[0] = allBoardByVert[k];
                                bCAD.translate(this.obj, this.obj, false, origin, array2);
                                // The id written back by translate replaces the list entry.
                                allBoardByVert[k] = this.obj[0];
                            }
                            else
                            {
                                allBoardByVert[k] = this.obj[0];
                            }
                        }
                        else
                        {
                            bCAD.setTformIdentity();
                            this.obj[0] = allBoardByVert[k];
                            bCAD.translate(this.obj, this.obj, false, origin, array2);
                            allBoardByVert[k] = this.obj[0];
                        }
                    }
                    base.fetchState();
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns -1 and leaves the object untouched when selectBlockVert finds none of its
        /// vertices in the zone; otherwise it returns the id left in the buffer after the move.
        /// </summary>
        private int transformSimpleObj(int obj, double dist, double[] fPoint, double[] sPoint)
        {
            // The shift is -dist on the frame's Z axis, taken from the zero origin; both points go
            // through stf so the move is expressed by that pair.
            double[] shift = new double[]
            {
                0.0,
                0.0,
                -dist
            };
            double[] origin = new double[3];
            int[] array3 = new int[1];
            array3[0] = obj;
            int[] array4 = array3;
            this.stf.tformVector(shift, shift, true);
            this.stf.tformVector(origin, origin, true);
            double[] verts = base.selectBlockVert(obj, fPoint, sPoint, this.vtf);
            bool flag = verts == null;
            int result;
            if (flag)
            {
                result = -1;
            }
            else
            {
                // Objects with screw base points or a fastening angle axis are translated as a
                // whole instead of having only the caught vertices moved.
                bool flag2 = bCAD.chkObjectVertices(obj, StdGuids.ScrewBasepointsGuid) == 1 || bCAD.chkObjectVertices(obj, StdGuids.FasteningAngleAxisGuid) == 1;
                if (flag2)
                {
                    bCAD.translate(array4, false, shift, origin);
                }
                else
                {
                    // Other objects have only the vertices returned by selectBlockVert moved,
                    // through a TFVMove transform.
                    TFVMove tform = new TFVMove(this._ctxt, verts, shift, origin);
                    bCAD.transform(array4, array4, false, tform);
                }
                result = array4[0];
            }
            return result;
        }

        /// <summary>
        /// Measures the snap board's bounding box along the Z axis of stf and returns the shift
        /// that puts the box against the slab from 0 to t, or NaN when no case applies.
        /// </summary>
        private double getDistance(int obj, double t)
        {
            double[] array = new double[3];
            double[] array2 = new double[3];
            bCAD.getObjectBound(obj, array, array2);
            // array2 changes from the upper bound corner into the box extents, so the eight
            // corners below are the min corner plus each combination of extents.
            array2[0] -= array[0];
            array2[1] -= array[1];
            array2[2] -= array[2];
            double[] corners = new double[]
            {
                array[0],
                array[1],
                array[2],
                array[0] + array2[0],
                array[1],
                array[2],
                array[0] + array2[0],
                array[1] + array2[1],
                array[2],
                array[0],
                array[1] + array2[1],
                array[2],
                array[0],
                array[1],
                array[2] + array2[2],
                array[0] + array2[0],
                array[1],
                array[2] + array2[2],
                array[0] + array2[0],
                array[1] + array2[1],
                array[2] + array2[2],
                array[0],
                array[1] + array2[1],
                array[2] + array2[2]
            };
            // Corner 0 seeds both minZ and maxZ, so the loop starts at the second corner.
            base.copy_vect(array, corners, 0, 0);
            this.stf.tformVector(array, array);
            double maxZ = array[2];
            double minZ = array[2];
            for (int i = 1; i < corners.Length / 3; i++)
            {
                base.copy_vect(array, corners, 0, i * 3);
                this.stf.tformVector(array, array);
                bool flag = array[2] >= maxZ;
                if (flag)
                {
                    maxZ = array[2];
                }
                bool flag2 = array[2] <= minZ;
                if (flag2)
                {
                    minZ = array[2];
                }
            }
            double result = 0.0;
            // With t=16: minZ=-30 and maxZ=-10 give 10; minZ=20 and maxZ=40 give -4; minZ=-5 and
            // maxZ=8 give -8; minZ=4 and maxZ=30 give 12.
            bool flag3 = minZ <= 0.0 && maxZ <= 0.0;
            if (flag3)
            {
                result = -maxZ;
            }
            else
            {
                bool flag4 = minZ >= t && maxZ >= t;
                if (flag4)
                {
                    result = t - minZ;
                }
                else
                {
                    bool flag5 = minZ <= 0.0 && maxZ >= 0.0 && maxZ <= t;
                    if (flag5)
                    {
                        result = -maxZ;
                    }
                    else
                    {
                        bool flag6 = maxZ >= t && minZ >= 0.0 && minZ <= t;
                        if (!flag6)
                        {
                            // Reached when the box lies strictly inside 0 to t (for example 2 to
                            // 10) or spans both 0 and t (for example -5 to 20).
                            return double.NaN;
                        }
                        result = t - minZ;
                    }
                }
            }
            return result;
        }
    }
}

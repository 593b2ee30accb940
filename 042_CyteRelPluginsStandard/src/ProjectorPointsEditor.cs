/*
 * Projects chosen polylines onto a plane given by three clicked points and adds the projected
 * results with bCAD.createPLine. ProjectorState sequences the work. Three left clicks fill
 * _planePoints, and testPoints rejects a collinear triple. A SelObjs editor is then launched to
 * pick polylines, and its stop handler projects each one through toProject_byTransformation. Right
 * clicks step the state back, while onState and drawCursor read it to pick the prompt and preview
 * lines. onInit must run before any click or drawing, because it allocates the plane point arrays.
 */
using System;
using CyteRel.bCAD4;
using drarebex.geom.g3D;
using drarebex.util.editor;
using CyteRel.Plugins.Standard.Properties;

namespace CyteRel.Plugins.Standard {
    class ProjectorPointsEditor : EditorGetPoint {
        /// <summary>
        /// Plane0 to Plane2 select which plane point the next click sets. GetLine is the state
        /// while the nested selection of polylines runs.
        /// </summary>
        private enum ProjectorState {
            Plane0,
            Plane1,
            Plane2,
            GetLine,
            Done
        }

        private ProjectorState _state;
        /// <summary>
        /// Three points of the projection plane in click order, each an x, y, z array allocated by
        /// onInit.
        /// </summary>
        internal double[][] _planePoints;
        private SelObjs _selObjEditor;
        int[] _polyLines;
        #region Editor

        public ProjectorPointsEditor(bCADEditor apiEditor)
            : base(apiEditor) {
                // The editor must stay alive after each pick, since it collects three points and
                // then starts a nested selection.
                this.OnExitToDo = OnExitBehaviour.Cancel;
                this.ExitOnPointed = false;
        }

        public override void onInit() {
            _planePoints = new double[3][];
            for(int i=0; i<3; i++) {
                _planePoints[i] = new double[3];
            }
            this.setStatusString(Strings.IDS_SETPOINT_N1);
            this.setOnKeyboardAction(CyteRel.bCAD4.Editor.onKeybVertex);
        }

        private void onState() {
            if(_state == ProjectorState.Plane0) {
                this.setStatusString(Strings.IDS_SETPOINT_N1);
            } else if(_state == ProjectorState.Plane1) {
                this.setStatusString(Strings.IDS_SETPOINT_N2);
            } else if(_state == ProjectorState.Plane2) {
                this.setStatusString(Strings.IDS_SETPOINT_N3);
            } else {
                this.setStatusString(Strings.IDS_STATUS_SELPLINE);
            }
        }

        private void SetPlanePoint(double[] world) {
            // Plane0, like any state other than Plane1 and Plane2, writes slot 0. The method is
            // called only from the three Plane states in onLButtonDw.
            int num = 0;
            if(_state == ProjectorState.Plane1) {
                num = 1;
            } else if(_state == ProjectorState.Plane2) {
                num = 2;
            }
            drarebex.geom.Vectmatr.Vcopy(_planePoints[num], world);
        }
        public override void onLButtonDw(int nFlags, double[] world) {
            base.onLButtonDw(nFlags, world);
            if(_state == ProjectorState.Plane0) {
                SetPlanePoint(PointSnapped.ToTriplet());
                _state = ProjectorState.Plane1;
            } else if(_state == ProjectorState.Plane1) {
                SetPlanePoint(PointSnapped.ToTriplet());
                _state = ProjectorState.Plane2;
            } else if(_state == ProjectorState.Plane2) {
                SetPlanePoint(PointSnapped.ToTriplet());
				// A collinear triple defines no plane. After the warning the method returns with
				// the state still Plane2, so the next click replaces the third point and the
				// prompt is left as it was.
				if(testPoints()) {
					System.Windows.Forms.MessageBox.Show(Strings.IDS_PROJECTOR_ERROR, Strings.IDS_ERROR, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return;
				}
                _state = ProjectorState.GetLine;
                startSelectLines();
            }
            this.onState();
        }
        private void startSelectLines() {
            // The nested selection allows frame picking and accepts only objects of type
            // bCAD.pickXpline. Its result arrives through OnEditorStopped rather than as a return
            // value.
            _selObjEditor = new SelObjs(this.ctxt, false);
            _selObjEditor.OnEditorStopped += new EditorStoppedHandler(_selObjEditor_OnEditorStopped);
            _selObjEditor.DontAsk = false;
            _selObjEditor.UseFrame = true;
            _selObjEditor.ObjectsType = bCAD.pickXpline;
            _selObjEditor.runEditor(this.ctxt);
        }

        private void _selObjEditor_OnEditorStopped(Editor prev, int res) {
            // Detaching from the finished editor makes this handler run once per selection.
            prev.OnEditorStopped -= _selObjEditor_OnEditorStopped;
            if(res == (int)EditorResult.Cancel) {
                // On cancel the stop is still reported to the host context, and the state goes
                // back to Plane2 so the third point can be picked again before a new selection.
                this.ctxt.OnEditorStopped(prev,res);
                _state = ProjectorState.Plane2;
            } else {
                _polyLines = _selObjEditor.Objects;
                ctxt.OnEditorStopped(prev, (int)EditorResult.OK);
                _selObjEditor = null;
                bCAD.objectUnMark(_polyLines);
                //project points
                try {
                    for(int i = 0; i < _polyLines.Length; i++) {
                        // Each shape array is projected in place and then passed to
                        // bCAD.createPLine.
                        double[] polyline = bCAD.getObjectShape(_polyLines[i]);
                        toProject_byTransformation(polyline);
                        bCAD.createPLine(polyline);
                    }
                    // fixState is reached only when every selected polyline was projected without
                    // an exception.
                    bCAD.fixState(0);
                }
                catch(Exception) {
                    // Any exception from the projection ends the loop, including the one thrown
                    // for a non-finite angle. Polylines created before it are left as they are.
                    System.Windows.Forms.MessageBox.Show(Strings.IDS_PROJECTOR_ERROR, Strings.IDS_ERROR);
                }
                finally {
                    _state = ProjectorState.Plane0;
                }
            }
            onState();
        }

        /// <summary>
        /// Replaces each x, y, z triple of polyline in place. Copies of the plane points are used,
        /// so _planePoints is not changed. Transform1 moves p0 to the origin. Transform2 and
        /// Transform3 are rotations computed from p1, and Transform4 is a rotation computed from
        /// p2. The loop sends each vertex forward through all four transforms, sets its z to 0, and
        /// sends it back through the inverses in reverse order.
        /// </summary>
        private void toProject_byTransformation(double[] polyline) {
            double[][] p = new double[3][];
            int i;
            for(i = 0; i < 3; i++) {
                p[i] = new double[3];
            }
            int j, k;
            for(j = 0; j < 3; j++) {
                for(k = 0; k < 3; k++) {
                    p[j][k] = this._planePoints[j][k];
                }
            }
            bCAD4.Tform Transform1 = new bCAD4.Tform();
            Transform1.identity();
            Transform1.shift(-p[0][0], -p[0][1], -p[0][2]);
            Transform1.tformVector(p[0], p[0], false);
            Transform1.tformVector(p[1], p[1], false);
            Transform1.tformVector(p[2], p[2], false);
            bCAD4.Tform Transform2 = new bCAD4.Tform();
            Transform2.identity();
            // If p1 lies on the x axis through p0, its y and z are both 0. It then already lies
            // in the needed plane, so the angle is 0.
            double temp = p[1][2] / Math.Sqrt(p[1][1] * p[1][1] + p[1][2] * p[1][2]);
            // Example: p1 at (3, 0, 4) after the shift gives temp 4 / 4 = 1 and an angle of
            // acos(1) = 0. At (3, 4, 0), temp is 0 and the angle is acos(0), about 1.571 radians.
            // A negative y uses the negated temp instead.
            double ang_sig = (p[1][1] == 0 && p[1][2] == 0) ? 0 : ((p[1][1] < 0) ? Math.Acos(-temp) : Math.Acos(temp));
            if(Double.IsNaN(ang_sig) || Double.IsInfinity(ang_sig)) {
                // A non-finite angle becomes an exception, so the caller shows its error message
                // and does not write unusable coordinates.
                throw new Exception();
            }
            Transform2.rotate(p[0], ang_sig, 0, 0);
            Transform2.tformVector(p[1], p[1], false);
            Transform2.tformVector(p[2], p[2], false);
            bCAD4.Tform Transform3 = new bCAD4.Tform();
            Transform3.identity();
            // Example: p1 at (3, 0, 4) after Transform2 gives temp 3 / 5 = 0.6. With z positive
            // the angle is acos(0.6), about 0.927 radians. A negative z uses acos(-0.6) instead.
            temp = p[1][0] / Math.Sqrt(p[1][0] * p[1][0] + p[1][2] * p[1][2]);
            ang_sig = (p[1][2] < 0) ? Math.Acos(-temp) : Math.Acos(temp);
            Transform3.rotate(p[0], 0, ang_sig, 0);
            Transform3.tformVector(p[2], p[2], false);
            bCAD4.Tform Transform4 = new bCAD4.Tform();
            Transform4.identity();
            if(Math.Abs(p[2][1]) > Double.MinValue) {
                temp = Math.Abs(p[2][1]) / Math.Sqrt(p[2][1] * p[2][1] + p[2][2] * p[2][2]);
                // The angle comes from the absolute y of p2 after the first three transforms. It
                // is negated when that y and z have the same sign.
                ang_sig = (p[2][1] * p[2][2] > 0) ? -Math.Acos(temp) : Math.Acos(temp);
                Transform4.rotate(p[0], ang_sig, 0, 0);
            }
            double[] temp_point = new double[3];
            for(int h = 0; h < polyline.Length; h += 3) {
                for(int t = 0; t < 3; t++) {
                    temp_point[t] = polyline[h + t];
                }
                Transform1.tformVector(temp_point, temp_point, false);
                Transform2.tformVector(temp_point, temp_point, false);
                Transform3.tformVector(temp_point, temp_point, false);
                Transform4.tformVector(temp_point, temp_point, false);
                // Setting z to 0 in the rotated frame drops the vertex onto the plane z = 0 of
                // that frame. The inverse transforms, applied in reverse order, then carry it back
                // to world coordinates.
                temp_point[2] = 0;
                Transform4.tformVector(temp_point, temp_point, true);
                Transform3.tformVector(temp_point, temp_point, true);
                Transform2.tformVector(temp_point, temp_point, true);
                Transform1.tformVector(temp_point, temp_point, true);
                for(int y = 0; y < 3; y++) {
                    polyline[h + y] = temp_point[y];
                }
            }
        }
        public override void onRButtonDw(int nFlags, double[] world) {
            // A right click in Plane0 cancels the editor. In the other states it steps back one
            // stage, and GetLine goes back to Plane0 so the whole plane is picked again.
            if(_state == ProjectorState.Plane0) {
                this.onCancel();
                return;
            } else if(_state == ProjectorState.Plane1) {
                _state = ProjectorState.Plane0;
            } else if(_state == ProjectorState.Plane2) {
                _state = ProjectorState.Plane1;
            } else if(_state == ProjectorState.GetLine) {
                _state = ProjectorState.Plane0;
            }
            onState();
        }
        public override void drawCursor(int x, int y) {
            this.drawMarker(x, y);
            // The marker is drawn in every state. The cross and the lines from the cursor to the
            // stored plane points appear only while plane points are being picked.
            if(_state == ProjectorState.Plane0 || _state == ProjectorState.Plane1 || _state == ProjectorState.Plane2) {
                this.drawCross(x, y, false);
            }
            if(_state == ProjectorState.Plane1 || _state == ProjectorState.Plane2) {
                this.drawLine(x, y, _planePoints[0]);
                if(_state == ProjectorState.Plane2) {
                    this.drawLine(x, y, _planePoints[1]);
                    this.drawLine(_planePoints[0], _planePoints[1]);
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns true when p2 - p0 is a multiple of p1 - p0 within
        /// drarebex.geom.Tolerances.CompareMath. Ratios are compared only on axes where p1 - p0 is not
        /// 0, so nothing divides by zero. On axes where it is 0, p2 - p0 must be 0 too. Example: p0
        /// (0,0,0), p1 (1,2,0) and p2 (2,4,0) give ratios 2 and 2 with z 0, so the result is true.
        /// </summary>
        internal virtual bool testPoints() {
            if(!drarebex.geom.Tolerances.CompareMath(this._planePoints[1][0] - this._planePoints[0][0], 0)) {
                if(!drarebex.geom.Tolerances.CompareMath(this._planePoints[1][1] - this._planePoints[0][1], 0)) {
                    if(!drarebex.geom.Tolerances.CompareMath(this._planePoints[1][2] - this._planePoints[0][2], 0)) {
                        if(drarebex.geom.Tolerances.CompareMath((this._planePoints[2][0] - this._planePoints[0][0]) / (this._planePoints[1][0] - this._planePoints[0][0]), (this._planePoints[2][1] - this._planePoints[0][1]) / (this._planePoints[1][1] - this._planePoints[0][1])) && drarebex.geom.Tolerances.CompareMath((this._planePoints[2][0] - this._planePoints[0][0]) / (this._planePoints[1][0] - this._planePoints[0][0]), (this._planePoints[2][2] - this._planePoints[0][2]) / (this._planePoints[1][2] - this._planePoints[0][2]))) {
                                return true;
                        }
                    } else if(drarebex.geom.Tolerances.CompareMath((this._planePoints[2][0] - this._planePoints[0][0]) / (this._planePoints[1][0] - this._planePoints[0][0]), (this._planePoints[2][1] - this._planePoints[0][1]) / (this._planePoints[1][1] - this._planePoints[0][1])) && drarebex.geom.Tolerances.CompareMath(this._planePoints[2][2] - this._planePoints[0][2], 0)) {
                            return true;
                    }
                } else if(!drarebex.geom.Tolerances.CompareMath(this._planePoints[1][2] - this._planePoints[0][2], 0)) {
                    if(drarebex.geom.Tolerances.CompareMath((this._planePoints[2][0] - this._planePoints[0][0]) / (this._planePoints[1][0] - this._planePoints[0][0]), (this._planePoints[2][2] - this._planePoints[0][2]) / (this._planePoints[1][2] - this._planePoints[0][2])) && drarebex.geom.Tolerances.CompareMath(this._planePoints[2][1] - this._planePoints[0][1], 0)) {
                            return true;
                    }
                } else if(drarebex.geom.Tolerances.CompareMath(this._planePoints[2][1] - this._planePoints[0][1], 0) && drarebex.geom.Tolerances.CompareMath(this._planePoints[2][2] - this._planePoints[0][2], 0)) {
                        return true;
                }
            } else if(!drarebex.geom.Tolerances.CompareMath(this._planePoints[1][1] - this._planePoints[0][1], 0)) {
                if(!drarebex.geom.Tolerances.CompareMath(this._planePoints[1][2] - this._planePoints[0][2], 0)) {
                    if(drarebex.geom.Tolerances.CompareMath((this._planePoints[2][1] - this._planePoints[0][1]) / (this._planePoints[1][1] - this._planePoints[0][1]), (this._planePoints[2][2] - this._planePoints[0][2]) / (this._planePoints[1][2] - this._planePoints[0][2])) && drarebex.geom.Tolerances.CompareMath(this._planePoints[2][0] - this._planePoints[0][0], 0)) {
                            return true;
                    }
                } else if(drarebex.geom.Tolerances.CompareMath(this._planePoints[2][0] - this._planePoints[0][0], 0) && drarebex.geom.Tolerances.CompareMath(this._planePoints[2][2] - this._planePoints[0][2], 0)) {
                    return true;
                }
            } else if(drarebex.geom.Tolerances.CompareMath(this._planePoints[2][0] - this._planePoints[0][0], 0) && drarebex.geom.Tolerances.CompareMath(this._planePoints[2][1] - this._planePoints[0][1], 0) && (drarebex.geom.Tolerances.CompareMath(this._planePoints[2][2] - this._planePoints[0][2], 0) || !drarebex.geom.Tolerances.CompareMath(this._planePoints[1][2] - this._planePoints[0][2], 0))) {
                return true;
            }
            return false;
        }
    }

}

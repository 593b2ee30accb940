/*
 * Builds circles that are tangent to two selected lines and pass through a picked point. calcAixes
 * checks that the lines are coplanar and not parallel. It then reshapes _tf into a frame whose
 * origin is their intersection and whose X axis carries the first line, and stores the two angle
 * bisectors as a1, b1, c1 and a2, b2, c2. Each mouse or typed point is mapped into that frame, and
 * findTangentCircles fills up to two circles. A click or typed point creates them as objects, and
 * later clicks on candidates restyle them and move them to resObjs, finishing when none remain.
 */
using drarebex.geom;
using drarebex.geom.g2D;
using CyteRel.bCAD4;
using System;


namespace CyteRel.Plugins.Standard.Tangent
{
    public class CirclesTang2Line : TEditor
    {
        /// <summary>
        /// onInit sets rqPoint; the first click or typed point moves the tool to rqTangent, and the
        /// other two states are not assigned here.
        /// </summary>
        private enum State { rqFirstLine, rqSecondLine, rqPoint, rqTangent };

        private State _state;
        /// <summary>
        /// Number of valid entries in circle, from 0 to 2, recomputed on every point update.
        /// </summary>
        private int n;

        PCircle[] circle = new PCircle[2];
	    DoubleMy[] xc = new DoubleMy[2];
	    PVector cirpoint = new PVector();
        /// <summary>
        /// After calcAixes, these are the coefficients of the two bisectors, read as a*x + b*y + c
        /// = 0 in the local frame, which is the form getR solves for y.
        /// </summary>
        double a1, b1, c1, a2, b2, c2;
        internal double[] bp = new double[3];
        private double[] selobj_0_body = new double[6], selobj_1_body = new double[6];

        /// <summary>
        /// Each body is read as a start xyz followed by an end xyz; the fields keep the caller's
        /// arrays.
        /// </summary>
        public CirclesTang2Line(bCADEditor api, double[] body_0, double[] body_1)
            : base(api)
        {
            this.selobj_0_body = body_0;
            this.selobj_1_body = body_1;

        }

        public override void onInit()
        {
            base.onInit();
            bCAD.setTform(_tf);
            canWork = true;
            // canWork is set true first because calcAixes builds the frame only while it holds,
            // and clears it on any failure.
            calcAixes();
            _state = State.rqPoint;
            setStatusString(Strings.ID_SET_POINT);
        }

        private double getR(double a, double b, double c, double x)
        {
            return -(c + a * x) / b;
        }

        private void calcAixes()
        {
            xc[0] = new DoubleMy();
            xc[1] = new DoubleMy();
            circle[0] = new PCircle(0, 0, 1); circle[1] = new PCircle(0, 0, 1);
            _tf = bCAD.getViewTform();
            double x_rot;
            double[] normal = new double[3], llps = new double[3], norm1 = new double[3];
            double[] end = new double[3];
            double[] mtrx = new double[16];
            if (canWork)
            {
                Vectmatr.vectCopy(llps, selobj_0_body);
                Vectmatr.vectCopy(end, selobj_0_body, 0, 3);
                Vectmatr.vectCopy(norm1, selobj_1_body);
                // The plane through the first line and the second line's start becomes the local
                // XY plane; if the second line's end then differs in z from the first line's start
                // by more than 1e-3, the lines are not coplanar and canWork is cleared.
                Tform.calcNormal(normal, llps, end, norm1);
                Tform.matrNmatr(_tf.dir, llps, normal[0], normal[1], normal[2], true);
                Tform.matrNmatr(_tf.inv, llps, normal[0], normal[1], normal[2], false);
                Vectmatr.vectCopy(normal, selobj_1_body, 0, 3);
                _tf.tformVector(normal, normal, false);
                _tf.tformVector(llps, llps, false);
                if (Math.Abs(normal[2] - llps[2]) > 1e-3) canWork = false;
            }
            if (canWork)
            {
                Vectmatr.vectCopy(llps, selobj_0_body);
                _tf.tformVector(llps, llps, false);
                _tf.tformVector(end, end, false);
                _tf.tformVector(norm1, norm1, false);
                PVector point = new PVector();
                PLine l1 = new PLine(llps[0], llps[1], end[0], end[1]);
                PLine l2 = new PLine(norm1[0], norm1[1], normal[0], normal[1]);
                // The two lines must have normals that differ by more than 1e-6 in some component
                // and must intersect; otherwise canWork is cleared.
                if ((Math.Abs(l1.normal_x() - l2.normal_x()) > 1e-6 || Math.Abs(l1.normal_y() - l2.normal_y()) > 1e-6) && l1.Intersection(l2, point))
                {
                    // Three points at the intersection and 10 units along local x and y define the
                    // plane again, so the frame can be rebuilt with its origin at the intersection
                    // and the same orientation.
                    Vectmatr.vectInit(llps, point.xarg, point.yarg, 0);
                    Vectmatr.vectInit(norm1, llps[0] + 10, llps[1], llps[2]);
                    Vectmatr.vectInit(end, llps[0], llps[1] + 10, llps[2]);
                    _tf.tformVector(llps, llps, true);
                    _tf.tformVector(norm1, norm1, true);
                    _tf.tformVector(end, end, true);
                    _tf.shift(-llps[0], -llps[1], -llps[2]);
                    _tf.tformVector(llps, llps, false);
                    _tf.tformVector(end, end, false);
                    _tf.tformVector(norm1, norm1, false);
                    Tform.calcNormal(normal, llps, end, norm1);
                    Tform.matrNmatr(mtrx, llps, normal[0], normal[1], normal[2], true);
                    Tform.matrMatrix(_tf.dir, _tf.dir, mtrx);
                    Tform.matrNmatr(mtrx, llps, normal[0], normal[1], normal[2], false);
                    Tform.matrMatrix(_tf.inv, mtrx, _tf.inv);

                    Vectmatr.vectCopy(llps, selobj_0_body);
                    Vectmatr.vectCopy(end, selobj_0_body, 0, 3);
                    _tf.tformVector(llps, llps, false);
                    _tf.tformVector(end, end, false);
                    l1.ReInit(llps[0], llps[1], end[0], end[1]);
                    // The first line now passes through the origin; its angle is measured at x =
                    // 10, and the frame is turned by the opposite angle so that the line lies on
                    // the X axis.
                    a1 = l1.normal_x(); b1 = l1.normal_y(); c1 = l1.Funct(0, 0);
                    point.ReInit(10, -(c1 + a1 * 10) / b1);
                    x_rot = Util.getAbsoluteAngle(point.xarg, point.yarg, 0, 0);
                    llps[0] = llps[1] = llps[2] = 0d;
                    Tform.matrRotate(mtrx, llps, 0, 0, 1, -x_rot);
                    Tform.matrMatrix(_tf.dir, _tf.dir, mtrx);
                    Tform.matrRotate(mtrx, llps, 0, 0, 1, x_rot);
                    Tform.matrMatrix(_tf.inv, mtrx, _tf.inv);

                    Vectmatr.vectCopy(norm1, selobj_1_body);
                    Vectmatr.vectCopy(normal, selobj_1_body, 0, 3);
                    _tf.tformVector(norm1, norm1, false);
                    _tf.tformVector(normal, normal, false);
                    l2.ReInit(norm1[0], norm1[1], normal[0], normal[1]);
                    a2 = l2.normal_x(); b2 = l2.normal_y(); c2 = l2.Funct(0, 0);
                    // Half the second line's angle gives one bisector, and adding 90 degrees gives
                    // the other; for example, lines at 0 and 60 degrees give bisectors at 30 and
                    // 120 degrees, each stored through a 200-unit segment from the origin.
                    x_rot = Util.getAbsoluteAngle(10, -(c2 + a2 * 10) / b2, 0, 0);
                    x_rot = x_rot / 2;
                    l2.ReInit(0, 0, 200 * Math.Cos(x_rot), 200 * Math.Sin(x_rot));
                    a1 = l2.normal_x(); b1 = l2.normal_y(); c1 = l2.Funct(0, 0);
                    x_rot += Math.PI / 2;
                    l2.ReInit(0, 0, 200 * Math.Cos(x_rot), 200 * Math.Sin(x_rot));
                    a2 = l2.normal_x(); b2 = l2.normal_y(); c2 = l2.Funct(0, 0);
                }
                else
                {
                    canWork = false;
                }
            }
        }

        /// <summary>
        /// A centre lies on a bisector, y = -(c + a*x)/b, with radius |y|, its distance from the X
        /// axis that carries the first line; passing through the point (px, py) gives x^2 + 2*bq*x
        /// + cq = 0. For example, bisector y = x and point (2, 1) give bq = -3 and cq = 5, roots 1
        /// and 5, so the circles are centred at (1,1) with radius 1 and at (5,5) with radius 5.
        /// </summary>
        private int findTangentCircles()
        {
            int nn = 0;
            // A point at the intersection yields no circles.
            if (Math.Abs(cirpoint.yarg) < 1e-3 && Math.Abs(cirpoint.xarg) < 1e-3) return 0;
            double a = 1.0, b;
            double bq, sq, cq;
            bq = a1 / b1 * cirpoint.yarg - cirpoint.xarg;
            sq = cirpoint.xarg * cirpoint.xarg + cirpoint.yarg * cirpoint.yarg;
            cq = sq + 2 * c1 / b1 * cirpoint.yarg;
            // Only a return of 2 from equation_quadr_1 is used. Two distinct roots fill both slots
            // and the second bisector is skipped; a double root stores one circle and leaves the
            // other slot for the second bisector.
            if (Util.equation_quadr_1(a, bq, cq, xc[0], xc[1]) == 2)
            {
                b = getR(a1, b1, c1, xc[0].Value());
                circle[nn].ReInit(xc[0].Value(), b, Math.Abs(b));
                nn = 1;
                if (Math.Abs(xc[0].Value() - xc[1].Value()) > 1e-3)
                {
                    b = getR(a1, b1, c1, xc[1].Value());
                    circle[nn].ReInit(xc[1].Value(), b, Math.Abs(b));
                    nn = 2;
                    return nn;
                }
            }
            bq = a2 / b2 * cirpoint.yarg - cirpoint.xarg;
            cq = sq + 2 * c2 / b2 * cirpoint.yarg;
            if (Util.equation_quadr_1(a, bq, cq, xc[0], xc[1]) == 2)
            {
                b = getR(a2, b2, c2, xc[0].Value());
                circle[nn].ReInit(xc[0].Value(), b, Math.Abs(b));
                nn++;
                // The nn != 2 check keeps writes inside the two-slot circle array.
                if (Math.Abs(xc[0].Value() - xc[1].Value()) > 1e-3 && nn != 2)
                {
                    b = getR(a2, b2, c2, xc[1].Value());
                    circle[nn].ReInit(xc[1].Value(), b, Math.Abs(b));
                    nn++;
                }
            }
            return nn;
        }

        private void tangent(double[] world)
        {
            // world is overwritten in place with its local-frame coordinates.
            _tf.tformVector(world, world, false);
            cirpoint.ReInit(world[0], world[1]);
            n = findTangentCircles();
        }


        public override void onMouseMove(int nFlags, double[] world)
        {
            base.onMouseMove(nFlags, world);
            if (_state == State.rqPoint)
                tangent(PointSnapped.ToTriplet());
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            base.onLButtonDw(nFlags, world);

            switch (_state)
            {
                case State.rqPoint:
                    // Candidates created by a click take markerObj's colour, scale, pattern and
                    // width.
                    bCAD.setColor(((OBJECT)markerObj).color);
                    bCAD.setLineScale(markerObj.lpatt_scale);
                    bCAD.setLinePattern(markerObj.linepatt);
                    bCAD.setLineWidth(((OBJECT)markerObj).line_width);
                    if (n == 0) { onCancel(); return; }
                    // Circles are created in the local frame, then the transform goes back to the
                    // view.
                    bCAD.setTform(_tf);
                    for (int i = 0; i < n; i++)
                    {
                        bp[0] = circle[i].center_x();
                        bp[1] = circle[i].center_y();
                        bp[2] = 0;
                        tangobj.Add(bCAD.createCircleA(bp, circle[i].radius()));
                    }
                    bCAD.setTformByView();
                    setStatusString(Strings.ID_SEL_T_OBJ);
                    _state = State.rqTangent;
                    setOnKeyboardAction(onKeybNone);
                    break;
                case State.rqTangent:
                    // A candidate is kept only if the picked object is one of them: it is restyled
                    // from storeObj, marked, and moved from tangobj to resObjs, and onOk runs once
                    // no candidates remain.
                    int[] on = bCAD.getObject(world, bCAD.pickElarc, false);
                    if (on == null) return;
                    for (int i = 0; i < on.Length; i++)
                    {
                        for (int j = 0; j < tangobj.Count; j++)
                        {
                            if (tangobj[j] == on[i])
                            {
                                WIRE obj = (WIRE)WIRE.attach((bCAD)ctxt, tangobj[j], WIRE.attach_info);
                                ((OBJECT)obj).line_width = ((OBJECT)storeObj).line_width;
                                obj.linepatt = storeObj.linepatt;
                                ((OBJECT)obj).color = ((OBJECT)storeObj).color;
                                obj.lpatt_scale = storeObj.lpatt_scale;
                                ((OBJECT)obj).apply((bCAD)ctxt);
                                bCAD.objectMark(tangobj[j]);
                                resObjs.Add(tangobj[j]);
                                tangobj.RemoveAt(j);
                                if (tangobj.Count == 0)
                                    onOk();
                                return;
                            }
                        }
                    }
                    break;
            }
        }

        public override void onKeyboard(double[] world, int validNubers)
        {
            if (_state == State.rqPoint)
            {
                tangent(world);
                // The previous color, scale, pattern and width are saved so the dashed preview style
                // can be undone after the candidates are created.
                int i = bCAD.setColor(13);
                double a_scale = bCAD.setLineScale(2);
                string a_patt = bCAD.getLinePattern();
                bCAD.setLinePattern("Dashed");
                // The preview width is capped at 0.5, so 0.8 becomes 0.5 and 0.3 stays 0.3.
                double lWidth = bCAD.getLineWidth(), lWidth1 = lWidth > 0.5 ? 0.5 : lWidth;
                bCAD.setLineWidth(lWidth1);
                if (n == 0) { onCancel(); return; }
                bCAD.setTform(_tf);
                for (int j = 0; j < n; j++)
                {
                    bp[0] = circle[j].center_x();
                    bp[1] = circle[j].center_y();
                    bp[2] = 0;
                    // Each candidate is appended to tangobj.
                    tangobj.Add(bCAD.createCircleA(bp, circle[j].radius()));
                }
                bCAD.setTformByView();
                bCAD.setColor(i);
                bCAD.setLineScale(a_scale);
                bCAD.setLinePattern(a_patt);
                bCAD.setLineWidth(lWidth);
                _state = State.rqTangent;
                setStatusString(Strings.ID_SEL_T_OBJ);
                setOnKeyboardAction(onKeybNone);
            }
        }

        public override void drawCursor(int x, int y)
        {
            if (_state == State.rqPoint)
            {
                base.drawCursor(x, y);

                // Local-to-screen is composed from _tf.inv, the view transform and the screen
                // transform in that order, and stf.dir[0] is the scale used for the radii.
                Tform ltf = bCAD.getViewTform();
                Tform stf = bCAD.getScreenTform();
                Tform tf = new Tform();
                Tform.matrMatrix(tf.dir, _tf.inv, ltf.dir);
                Tform.matrMatrix(tf.dir, tf.dir, stf.dir);
                double Scale = stf.dir[0];
                bp[0] = cirpoint.xarg;
                bp[1] = cirpoint.yarg;
                bp[2] = 0;

                tf.tformVector(bp, bp, false);
                // Rubber line from the cursor to the point the circles must pass through.
                base.drawLine(x, y, (int)bp[0], (int)bp[1]);

                for (int i = 0; i < n; i++)
                {
                    double rad = circle[i].radius();
                    bp[0] = circle[i].center_x();
                    bp[1] = circle[i].center_y();
                    bp[2] = 0;
                    tf.tformVector(bp, bp, false);
                    base.drawCircle((int)bp[0], (int)bp[1], (int)(rad * Scale));
                }
            }
            else
            {
                drawMarker(x, y);
            }
        }
    }
}

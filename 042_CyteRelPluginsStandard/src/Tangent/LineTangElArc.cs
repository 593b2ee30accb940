/*
 * Draws a line tangent to an elliptic arc at the point under the cursor. onInit picks the arc,
 * builds a frame from it and moves the cursor point onto the arc. If that point lies on the arc,
 * it computes the tangent there and waits for an end point. Mouse moves project the cursor onto
 * the tangent, and a click creates the segment from the arc point to that projection and ends the
 * tool.
 */
using System;
using drarebex.geom;
using drarebex.geom.g2D;
using drarebex.geom.g3D;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Tangent
{
    public class LineTangElArc : TEditor
    {
        private enum State {rqCircle, rqLength };
        private State _state;
        private PLine line = new PLine(0, 0, 1, 1);
        private PVector point = new PVector();
        private int[] _obj;
        private Point crsrPoint;
        double[] basePoint = new double[3], end = new double[3];

        public LineTangElArc(bCADEditor api, int obj, Point cursor)
            : base(api)
        {
            ExitOnPointed = false;
            // This object is replaced in onInit by a fresh pick at crsrPoint.
            this._obj = new int[] { obj };
            this.crsrPoint = cursor;
        }

        public override void onInit()
        {
            base.onInit();

            double[] p = crsrPoint.ToTriplet();
            _obj = bCAD.getObject(p, bCAD.pickElarc, false);
            // With no arc under the cursor, onInit returns before canWork is set.
            if (_obj == null) return;

            canWork = true;
            ELARC elarc = (ELARC)WIRE.attach((bCAD)ctxt, _obj[0], WIRE.attach_info);

            initTform(elarc);
            bCAD.setTform(_tf);
            _tf.tformVector(elarc.X_axis, elarc.X_axis, false);
            _tf.tformVector(elarc.Y_axis, elarc.Y_axis, false);
            _tf.tformVector(basePoint, p, false);
            basePoint[2] = 0;
            // Axis lengths are made positive so the local ellipse, centred at the origin, has
            // semi-axes X_axis[0] and Y_axis[1].
            elarc.X_axis[0] = Math.Abs(elarc.X_axis[0]);
            elarc.Y_axis[1] = Math.Abs(elarc.Y_axis[1]);
            getPointOnArc(elarc, basePoint);
            canWork = isPointOnArc(elarc, basePoint);
            // A point off the arc stops here and leaves the state at rqCircle.
            if (!canWork) return;

            bCAD.objectMark(_obj);

            PEllipse el = new PEllipse(0, 0, elarc.X_axis[0], elarc.Y_axis[1], 0);

            point.ReInit(basePoint[0], basePoint[1]);
            line = tangentLine(el, point);

            this._state = State.rqLength;
            setStatusString(Strings.ID_SET_END_P);
            setOnKeyboardAction(onKeybValue);
        }

        PLine tangentLine(PEllipse e, PVector ep)
        {
            // At the ends of the axes (within 1e-3) the tangent is horizontal or vertical and is
            // built with a second point 2 units away.
            if (Math.Abs(ep.yarg - e.center.yarg - e.radius_b) < 1e-3 || Math.Abs(ep.yarg - e.center.yarg + e.radius_b) < 1e-3)
            {
                return new PLine(ep.xarg, ep.yarg, ep.xarg + 2, ep.yarg);
            }
            if (Math.Abs(ep.xarg - e.center.xarg - e.radius_a) < 1e-3 || Math.Abs(ep.xarg - e.center.xarg + e.radius_a) < 1e-3)
            {
                return new PLine(ep.xarg, ep.yarg, ep.xarg, ep.yarg + 2);
            }
            // Otherwise the point above ep.xarg on the circle of radius radius_a is found, and its
            // tangent is intersected with the X axis; the ellipse's tangent at ep meets the axis
            // at the same spot. For example, a = 5 and x = 3 give s = (3,4) and an axis point at x
            // = 25/3.
            double aa = e.radius_a;
            PVector s = new PVector(ep.xarg, Math.Sqrt(aa * aa - (ep.xarg) * (ep.xarg)));
            PLine soed = new PLine(0, 0, s.xarg, s.yarg);
            PLine perp = new PLine(0, 0, 1, 1);
            soed.Perpendicular(s, perp);
            soed.ReInit(0, 0, 1, 0);
            perp.Intersection(soed, s);
            soed.ReInit(ep.xarg, ep.yarg, s.xarg, s.yarg);
            return soed;
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            base.onLButtonDw(nFlags, world);
            findTangent(world);

            // The arc point and the end go from the local frame back to world, then through the
            // view transform, before the line is created.
            _tf.tformVector(basePoint, basePoint, true);
            _tf.tformVector(end, end, true);
            Tform ltf = bCAD.getViewTform();
            ltf.tformVector(basePoint, basePoint, false);
            ltf.tformVector(end, end, false);
            bCAD.createLine(basePoint, end);
            bCAD.fixState(0);
            onOk();
        }

        private void findTangent(double[] world)
        {
            // The cursor is taken into the arc's frame, set to z = 0, and projected onto the
            // tangent by intersecting it with the perpendicular through the cursor.
            _tf.tformVector(end, world, false);
            end[2] = 0;
            point.ReInit(end[0], end[1]);
            PLine perp = new PLine(0, 0, 1, 1);
            line.Perpendicular(point, perp);
            line.Intersection(perp, point);
            Vectmatr.vectInit(end, point.xarg, point.yarg, 0);
        }

        public override void onMouseMove(int nFlags, double[] world)
        {
            findTangent(world);
        }

        public override void drawCursor(int x, int y)
        {
            base.drawCursor(x, y);

            switch (_state)
            {
                case State.rqCircle: base.drawMarker(x, y);
                    break;
                case State.rqLength:
                    base.drawCross(x, y, false);
                    double[] p_mouse = new double[3];
                    // The preview draws the cursor-to-end line and the end-to-arc-point segment,
                    // both mapped back out of the local frame.
                    _tf.tformVector(p_mouse, end, true);
                    base.drawLine(x, y, p_mouse);
                    double[] p_b = new double[3];
                    _tf.tformVector(p_b, basePoint, true);
                    base.drawLine(p_mouse, p_b);
                    break;
                default:
                    break;
            }
        }

    }
}

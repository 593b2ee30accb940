/*
 * Interactive editor that builds a spiral polyline between two axis points. Left clicks walk
 * through states: first axis point, second axis point, radius at the second point, and for
 * TrunkCone a radius at the first point. The last step generates the curve with create3DSpiral,
 * adds it as a polyline and starts over, while right clicks step back. drawCursor projects the
 * stored axis points into the screen arrays axs0 and axs1, which cone_perp, ncone and tcone read
 * to draw the rubber-band outline.
 */
using System;
using CyteRel.Plugins.Standard.Surfaces;
using CVector = Geometry.CVector;
using drarebex.geom.g3D;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Spirals {
    public class TriaxialSpiralEditor : SpiralEditor {
        private CVector _axis0;
        private CVector _axis1;
        private CVector _rad0, _rad1;
        private double _Rad0, _Rad1;
        private TriaxialEditorState _state;
        private SpiralConst _type = SpiralConst.Cylinder;
        /// <summary>
        /// Screen-space copies of _axis0 and _axis1, rewritten by each drawCursor call. The drawing
        /// helpers read them, so they hold current values only after drawCursor has projected them.
        /// </summary>
        private double[] axs0 = new double[3];
        private double[] axs1 = new double[3];
        public TriaxialSpiralEditor(bCAD api, SpiralConst type)
            : base(api) {
            _type = type;
            onState();
        }
        private enum TriaxialEditorState {
            Axis0, Axis1, Radius0, Radius1, Done
        }
        /// <summary>
        /// Returns an integer screen offset of about length r, perpendicular to the projected axis,
        /// used to reach the outline edges on either side. Horizontal and vertical axes are handled
        /// apart. Otherwise, for example axs0 (0,0), axs1 (3,4), r 10 gives dx -3, dy -4, dist 5
        /// and an offset of (8, -6), whose dot product with (-3, -4) is 0.
        /// </summary>
        private int[] cone_perp(int r) {
            int[] rv = new int[2];
            rv[0] = rv[1] = 0;
            double dy = (axs0[1] - axs1[1]);
            double dx = (axs0[0] - axs1[0]);
            double z0 = (axs0[2]);
            double z1 = (axs1[2]);
            if (dy == 0)
                rv[1] = (r);
            else if (dx == 0)
                rv[0] = (r);
            else {
                int dist = (int)(Math.Sqrt(dy * dy + dx * dx));
                rv[1] = ((int)(r * dx / dist));
                rv[0] = (-(int)(r * dy / dist));
            }
            return (rv);
        }

        /// <summary>
        /// Draws the edge across the second axis point and the axis itself. A Cylinder then gets
        /// two sides and the edge at the first point; any other type gets two lines from the first
        /// point, which gives a cone silhouette.
        /// </summary>
        private void ncone(int x, int y, int r) {
            int[] cp = cone_perp(r);
            int cx = cp[0];
            int cy = cp[1];
            int sx = (int)(axs0[0]);
            int sy = (int)(axs0[1]);
            int ex = (int)(axs1[0]);
            int ey = (int)(axs1[1]);
            int tx = ex + cx;
            int ty = ey + cy;
            int bx = ex - cx;
            int by = ey - cy;
            drawLine(tx, ty, bx, by);
            drawLine(sx, sy, ex, ey);
            if (_type == SpiralConst.Cylinder) {
                drawLine(sx + cx, sy + cy, tx, ty);
                drawLine(sx + cx, sy + cy, sx - cx, sy - cy);
                drawLine(bx, by, sx - cx, sy - cy);
                return;
            }
            drawLine(sx, sy, tx, ty);
            drawLine(sx, sy, bx, by);
        }
        /// <summary>
        /// Truncated-cone outline: the edge at the second point uses the stored _Rad0, and the edge
        /// at the first point uses the live cursor radius r. The locals ty, tx and cey, cex, cby,
        /// cbx each hold x then y in that order, so read them by their assignments.
        /// </summary>
        private void tcone(int x, int y, int r) {
            int r0 = (int)(Math.Truncate(_Rad0));
            int[] cp = cone_perp(r0);
            int cx = cp[0];
            int cy = cp[1];
            int ex = (int)(axs1[0]);
            int ty = ex + cx;
            int ey = (int)(axs1[1]);
            int tx = ey + cy;
            int bx = ex - cx;
            int by = ey - cy;
            cp = cone_perp(r);
            cx = cp[0];
            cy = cp[1];
            int sx = (int)(axs0[0]);
            int cey = sx + cx;
            int sy = (int)(axs0[1]);
            int cex = sy + cy;
            int cby = sx - cx;
            int cbx = sy - cy;
            drawLine(sx, sy, ex, ey);
            drawLine(ty, tx, bx, by);
            drawLine(cey, cex, ty, tx);
            drawLine(cey, cex, cby, cbx); ;
            drawLine(bx, by, cby, cbx);
        }
        public override void drawCursor(int x, int y) {
            base.drawCursor(x, y);
            if (_state == TriaxialEditorState.Axis0)
                return;
            // Each axis point goes through the view transform and then the screen transform. Past
            // Axis1, both points are projected again on every cursor move.
            Tform view = bCAD4.bCAD.getViewTform();
            Tform screen = bCAD4.bCAD.getScreenTform();
            view.tformVector(axs0, _axis0._vect, false);
            screen.tformVector(axs0, axs0, false);
            if (_state == TriaxialEditorState.Axis1) {
                drawLine(((int)axs0[0]), ((int)axs0[1]), x, y);
                return;
            }
            view.tformVector(axs1, _axis1._vect, false);
            screen.tformVector(axs1, axs1, false);
            // Here the radius is the pixel distance from the cursor to the projected second point,
            // so a 30, 40 offset gives 50. In Radius1 it is measured from the first point instead.
            if (_state == TriaxialEditorState.Radius0) {
                double dx = axs1[0] - x;
                double dy = axs1[1] - y;
                int r = (int)(Math.Sqrt(dx * dx + dy * dy));
                ncone(x, y, r);
                drawCircle(((int)axs1[0]), ((int)axs1[1]), r);
                if (_type == SpiralConst.Cylinder)
                    drawCircle(((int)axs0[0]), ((int)axs0[1]), r);
            } else if (_state == TriaxialEditorState.Radius1) {
                double dx = (axs0[0] - x);
                double dy = (axs0[1] - y);
                int r = (int)(Math.Sqrt(dx * dx + dy * dy));
                tcone(x, y, r);
                drawCircle(((int)axs0[0]), ((int)axs0[1]), r);
            }
        }
        public override void onLButtonDw(int nFlags, double[] world) {
            base.applyObjectSnap(nFlags, world);
            Tform view = bCAD4.bCAD.getViewTform();
            double[] axis = new double[3];
            view.tformVector(axis, world);
            // Clicked points are stored in world coordinates after object snapping. _Rad0 is
            // measured from the second axis point and _Rad1 from the first. A Cylinder copies
            // _Rad0 into _Rad1, and only TrunkCone asks for a second radius.
            if (_state == TriaxialEditorState.Axis0) {
                _axis0 = new CVector(world);
                _rad0 = new CVector(world);
                _state = TriaxialEditorState.Axis1;
            } else if (_state == TriaxialEditorState.Axis1) {
                _axis1 = new CVector(world);
                _state = TriaxialEditorState.Radius0;
            } else if (_state == TriaxialEditorState.Radius0) {
                _rad0 = new CVector(world);
                _Rad0 = CVector.Len(_axis1, _rad0);
                if (_type == SpiralConst.Cylinder)
                    _Rad1 = _Rad0;
                if (_type == SpiralConst.TrunkCone)
                    _state = TriaxialEditorState.Radius1;
                else
                    _state = TriaxialEditorState.Done;
            } else if (_state == TriaxialEditorState.Radius1) {
                _rad1 = new CVector(world);
                _Rad1 = CVector.Len(_axis0, _rad1);
                _state = TriaxialEditorState.Done;
            }
            // The curve is added only if create3DSpiral returned at least 6 entries. The state
            // returns to Axis0 either way, so after a rejected spiral every point must be picked
            // again.
            if (_state == TriaxialEditorState.Done) {
                _curve = create3DSpiral();
                if (_curve != null && _curve.Length >= 6) {
                    bCAD4.bCAD.createPLine(_curve);
                    bCAD4.bCAD.fixState(0);
                }
                _state = TriaxialEditorState.Axis0;
            }
            onState();
        }

        /// <summary>
        /// Steps back one state: Axis1 to Axis0, Radius0 to Axis1, and anything else to Radius0. In
        /// Axis0 the editor exits instead.
        /// </summary>
        public override void onRButtonDw(int nFlags, double[] world) {
            if (_state == TriaxialEditorState.Axis0) {
                onExit();
                return;
            }
            if (_state == TriaxialEditorState.Axis1)
                _state = TriaxialEditorState.Axis0;
            else if (_state == TriaxialEditorState.Radius0)
                _state = TriaxialEditorState.Axis1;
            else
                _state = TriaxialEditorState.Radius0;
            onState();
        }
        /// <summary>
        /// Radius1 falls into the last branch, which shows the vertex radius prompt.
        /// </summary>
        private void onState() {
            if (_state == TriaxialEditorState.Axis0)
                setStatusString(SpiralStrings.ids_selectVertexPoint);
            else if (_state == TriaxialEditorState.Axis1)
                setStatusString(SpiralStrings.ids_selectBasePoint);
            else if (_state == TriaxialEditorState.Radius0)
                setStatusString(SpiralStrings.ids_selectBaseRadius);
            else
                setStatusString(SpiralStrings.ids_selectVertexRadius);
        }


        /// <summary>
        /// Returns null when Turns is not positive. Approx is both the angle given to rot.rotate
        /// and the step of t, so seg = (int)(Turns / Approx); Turns 10 and Approx 0.5 give 20
        /// vertices. The spiral is built around the Z axis, then tf turns Z onto the axis direction
        /// and _axis0 is added. Because c advances before each vertex, an axis length of 100 with
        /// seg 20 puts the vertices at heights 5 through 100.
        /// </summary>
        public virtual double[] create3DSpiral() {
            if (Turns <= 0)
                return null;
            CVector[] Oax ={ new CVector(0.0,0.0,0.0), new CVector(0.0,0.0, 1.0) };
            int seg = (int)(Turns / Approx);
            CVector dd = CVector.Subtract(_axis1, _axis0);
            Tform tf = CVector.getDefinedRotation(new CVector(0.0, 0.0, 1.0), dd);
            double dh = (dd.Mod() / (double)seg);
            dd.ReInit(0.0, 0.0, dh);
            // ta and tb start parallel and rotate together, so vertex i lies at distance _Rad1 +
            // dr*t from the axis, with t growing by Approx per segment: from the vertex radius at
            // _axis0 to the base radius at _axis1.
            double dr = (_Rad0 - _Rad1) / Turns;
            CVector al = (new CVector(1.0, 0.0, 0.0));
            CVector ta = (new CVector());
            ta.ReInit(al);
            CVector tb = (new CVector());
            tb.ReInit(al);
            tb.Mult(_Rad1);
            Tform rot = (new Tform());
            rot.rotate(Oax[0]._vect, Oax[1]._vect, Approx);
            MLine m = (new MLine(seg));
            CVector c = (new CVector());
            double t = 0.0;
            for (int i = 0; i < seg; i++) {
                c.Add(dd);
                m.InitVertex(ta, i);
                m.GetVertex(i).Mult(dr * t);
                m.GetVertex(i).Add(tb);
                m.GetVertex(i).Add(c);
                tf.tformVector(m.GetVertexCoords(i), m.GetVertexCoords(i), false);
                m.GetVertex(i).Add(_axis0);
                // ta and tb are turned by Approx after each vertex, reusing the same rot.
                rot.tformVector(ta._vect, ta._vect, true);
                rot.tformVector(tb._vect, tb._vect, true);
                t += Approx;
            }
            return m.CloneVertices();
        }
    }
}

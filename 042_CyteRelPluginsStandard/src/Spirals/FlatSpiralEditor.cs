using System;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Spirals {
    /// <summary>
    /// Flat spiral in the plane of the view. Pick the centre, for the spiral in a ring also the inner
    /// radius, then the outer radius; the spiral winds from the inner radius (or the centre) out to
    /// the picked outer point. A polyline is created and picking starts over.
    /// </summary>
    public class FlatSpiralEditor : SpiralEditor {
        private enum FlatEditorState {
            Center, InnerRadius, Radius
        }
        private readonly bool _twoCircs;
        private FlatEditorState _state;
        private double[] _center;
        private double _inner;
        private double[] scr = new double[3];

        public FlatSpiralEditor(bCAD api, bool twoCircs)
            : base(api) {
            _twoCircs = twoCircs;
            onState();
        }

        public override void drawCursor(int x, int y) {
            base.drawCursor(x, y);
            if (_state == FlatEditorState.Center)
                return;
            // The centre is kept in view coordinates; the screen transform takes those.
            bCAD.getScreenTform().tformVector(scr, _center, false);
            double dx = scr[0] - x, dy = scr[1] - y;
            drawLine((int)scr[0], (int)scr[1], x, y);
            drawCircle((int)scr[0], (int)scr[1], (int)Math.Sqrt(dx * dx + dy * dy));
        }

        public override void onLButtonDw(int nFlags, double[] world) {
            base.applyObjectSnap(nFlags, world);
            // Picks are kept in the user coordinate system, where the spiral lies in z = const.
            double[] p = (double[])world.Clone();
            transformToUserCS(p);
            if (_state == FlatEditorState.Center) {
                _center = p;
                _inner = 0;
                _state = _twoCircs ? FlatEditorState.InnerRadius : FlatEditorState.Radius;
            } else if (_state == FlatEditorState.InnerRadius) {
                _inner = distXY(_center, p);
                _state = FlatEditorState.Radius;
            } else {
                _curve = createFlatSpiral(p);
                if (_curve != null && _curve.Length >= 6) {
                    bCAD.createPLine(_curve);
                    bCAD.fixState(0);
                }
                _state = FlatEditorState.Center;
            }
            onState();
        }

        public override void onRButtonDw(int nFlags, double[] world) {
            if (_state == FlatEditorState.Center) {
                onExit();
                return;
            }
            // A right click steps back one pick.
            if (_state == FlatEditorState.Radius && _twoCircs)
                _state = FlatEditorState.InnerRadius;
            else
                _state = FlatEditorState.Center;
            onState();
        }

        private void onState() {
            if (_state == FlatEditorState.Center)
                setStatusString(SpiralStrings.ids_selectCenterVertex);
            else if (_state == FlatEditorState.InnerRadius)
                setStatusString(SpiralStrings.ids_selectInnerRadius);
            else
                setStatusString(SpiralStrings.ids_selectRadius);
        }

        private static double distXY(double[] a, double[] b) {
            double dx = b[0] - a[0], dy = b[1] - a[1];
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Points of the spiral in world coordinates: Turns is the total sweep angle and Approx the
        /// angular step; the radius grows evenly from the inner radius to the distance of the end
        /// point, where the spiral ends. Null when there is nothing to draw.
        /// </summary>
        public virtual double[] createFlatSpiral(double[] end) {
            double outer = distXY(_center, end);
            if (Turns <= 0 || Approx <= 0 || outer <= 0)
                return null;
            int seg = (int)(Turns / Approx);
            if (seg < 1)
                return null;
            double endAngle = Math.Atan2(end[1] - _center[1], end[0] - _center[0]);
            double[] curve = new double[3 * (seg + 1)];
            double[] v = new double[3];
            for (int i = 0; i <= seg; i++) {
                double t = (double)i / seg;
                double a = endAngle - Turns * (1 - t);
                double r = _inner + (outer - _inner) * t;
                v[0] = _center[0] + r * Math.Cos(a);
                v[1] = _center[1] + r * Math.Sin(a);
                v[2] = _center[2];
                transformToWorldCS(v);
                curve[3 * i] = v[0];
                curve[3 * i + 1] = v[1];
                curve[3 * i + 2] = v[2];
            }
            return curve;
        }
    }
}

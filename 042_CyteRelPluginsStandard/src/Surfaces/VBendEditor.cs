/*
 * Vertex editor that bends or twists selected vertices. After vertex selection succeeds it
 * launches RotPointsEditor. When that returns RES_OK, it builds TFVBend for operation 0 or
 * TFVTwist for operation 1 from the picked centre and second point. A left click then drives the
 * transform with the cursor point, or a typed value drives it, and bCAD.transform applies it to
 * the edited objects.
 */
using System;
using CyteRel.Plugins.Standard.Surfaces.ObjEditor;
using drarebex.geom;
using drarebex.geom.g3D;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces
{
    class VBendEditor : VertEditor
    {
        internal int operation;
        bCADEditor _api;
        internal double[] centre = new double[3];
        internal double[] spoint = new double[3];

        public VBendEditor(bCADEditor apiEditor, int op)
            : base(apiEditor)
        {
            operation = op;
            _api = apiEditor;
        }

        public override void onRestore(Editor prev, int res)
        {

            // The RotPointsEditor result is handled before, and instead of, base.onRestore. Any
            // operation other than 0 or 1, or a non-OK result, cancels.
            if (prev is RotPointsEditor)
            {

                if (res == (int)result.RES_OK)
                {

                    // These take the picker's own arrays, and drawCursor uses centre as the ruler
                    // origin.
                    centre = ((RotPointsEditor)prev)._centre;
                    spoint = ((RotPointsEditor)prev)._spoint;
                    if (operation == 0)
                    {
                        _tf = new TFVBend(_cverts, centre, spoint);
                    }
                    else if (operation == 1)
                    {
                        _tf = new TFVTwist(_cverts, centre, spoint);
                    }
                    else
                    {
                        onCancel();
                        return;
                    }
                    setEditTransf(_tf);
                    setEditObjects(_objects);
                    setOnKeyboardAction(onKeybValue);
                    return;

                }
                else
                {
                    onCancel();
                    return;
                }
            }

            base.onRestore(prev, res);

            if (res == (int)result.RES_OK)
            {
                // Only a successful return from SelVerts starts the point picker, whose own return
                // comes back through the branch above.
                if (prev is SelVerts)
                {
                    var _selv = new RotPointsEditor(_api);
                    _selv.runEditor(_api);
                }
            }
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            base.applyObjectSnap(nFlags, world);
            base.onLButtonDw(nFlags, world);
            base.applyObjectSnap(nFlags, world);
            // A zero return from bCAD.transform finishes with onOk; any other value cancels, here
            // and in onKeyboard.
            _tf.update(world);
            int ret = bCAD.transform(_objects, false, _tf);
            if (ret == 0)
            {
                onOk();
                return;
            }
            onCancel();
        }

        /// <summary>
        /// The typed value world[0] is taken as degrees and passed on in radians: 90 becomes π/2.
        /// </summary>
        public override void onKeyboard(double[] world, int nNumbers)
        {
            ((TFVBend)(_tf)).update(world[0] * Math.PI / 180);
            int ret = bCAD.transform(_objects, false, _tf);
            if (ret == 0)
            {
                onOk();
                return;
            }
            onCancel();
        }
        /// <summary>
        /// Draws a baseline from ox to cx at height oy, with a tick every size units toward cx.
        /// Every period-th tick is 8 long and the others are 4. With period 4 and size 25, the
        /// ticks at 0, 100 and 200 units out are long. When cx equals ox, only the baseline is
        /// drawn.
        /// </summary>
        public static void rulerHorz(Editor e, int ox, int oy, int cx, int period, int size)
        {
            e.drawLine(ox, oy, cx, oy);
            if (cx > ox)
            {
                int h = 0;
                while (ox < cx)
                {
                    int y1 = ((h % period != 0) ? 4 : 8);
                    e.drawLine(ox, oy + 1, ox, oy + y1);
                    ox += size; h++;
                }
            }
            else
            {
                int h = 0;
                while (ox > cx)
                {
                    int y1 = ((h % period != 0) ? 4 : 8);
                    e.drawLine(ox, oy + 1, ox, oy + y1);
                    ox -= size; h++;
                }
            }
        }

        public override void drawCursor(int x, int y)
        {
            if (isEditorView())
            {
                base.drawCursor(x, y);
                Tform vt = bCAD.getViewTform();
                Tform st = bCAD.getScreenTform();
                double[] _v = new double[3];
                vt.tformVector(_v, centre, false);
                st.tformVector(_v, _v, false);
                rulerHorz(this, (int)_v[0], (int)_v[1], x, 4, 25);

            }
            drawFantom(x, y);
        }
    }
}

/*
 * Bends or twists the edited vertices round by round. onInit starts RotPointsEditor, and a return
 * with 0 builds a TFVBend or TFVTwist over _cverts for preview. A click or a typed angle applies
 * it through editObj. On success editObj restarts RotPointsEditor for the next round. Cancel codes
 * are 1 when restoring from another editor, 2 for an unknown operation or a failed edit, and
 * RotPointsEditor's own res when that editor is cancelled.
 */
using System.Windows.Forms;
using drarebex.geom;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Surfaces.Editors;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{

    internal class VBendEditor : VertEditor
    {

        internal int operation;
        private bCADEditor _api;

        internal double[] centre = new double[3];
        internal double[] spoint = new double[3];

        internal VBendEditor(bCADEditor api, int op, int hwnd, Button butUndo)
            : base(hwnd, butUndo)
        {
            operation = op;
            _api = api;
        }

        #region Methods - Editor

        public override void onInit()
        {
            var ed = new RotPointsEditor();
            ed.runEditor(_api);
        }

        public override void onRestore(Editor prev, int res)
        {
            if (prev is RotPointsEditor)
            {
                RotPointsEditor e = (RotPointsEditor)prev;
                if (res == 0)
                {
                    initEditor();
                    centre = ((RotPointsEditor)prev).centre;
                    spoint = ((RotPointsEditor)prev).spoint;
                    if (operation == 0)
                        tf = new TFVBend(_cverts, centre, spoint);
                    else if (operation == 1)
                        tf = new TFVTwist(_cverts, centre, spoint);
                    else
                    {
                        onCancel(2);
                        return;
                    }
                    setEditTransf(tf);
                    setEditObjects(_objects);
                    setOnKeyboardAction(onKeybValue);
                }
                else
                    onCancel(e.res);
            }
            else
                onCancel(1);
        }

        protected internal override void editObj()
        {
            base.editObj();
            
            // allOK is set by base.editObj.
            if (allOK)
            {
                bCAD.fixState(0);
                // Markers are rebuilt for the edited vertices and for the texture vertices, so
                // they follow the new positions.
                setMarkerID(EditorGUID.createMarkers(_cverts), EditorGUID.createMarkers(_eltextv, _tcMarker));
                // Ticks are 100 ns, so dividing by 10000 gives milliseconds counted from the fixed
                // tick offset.
                time = ((System.DateTime.Now).Ticks - 621355968000000000L) / 10000L;
                // WM_UM_DONE goes to the owner window whether the edit worked or not.
                postMessage(HWND, (int)UM.WM_UM_DONE, 0);
                // Transform and objects are cleared before the next RotPointsEditor round, so no
                // stale preview is shown.
                setEditTransf(null);
                setEditObjects(null);
                RotPointsEditor ed = new RotPointsEditor();
                ed.runEditor(_api);
            }
            else
            {
                postMessage(HWND, (int)UM.WM_UM_DONE, 0);
                onCancel(2);
            }
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            applyObjectSnap(nFlags, world);
            tf.update(world);
            editObj();
        }

        public override void onKeyboard(double[] world, int nNumbers)
        {
            ((TFVBend)tf).update(world[0] * System.Math.PI / 180);
            editObj();
        }
        #endregion
        #region Methods - Drawing

        /// <summary>
        /// Draws a horizontal baseline from (ox, oy) to cx, with ticks every size pixels below it
        /// towards cx. Each period-th tick, starting with the first, is 8 pixels long and the
        /// others are 4. Example: ox=100, cx=200, size=25 gives ticks at 100, 125, 150 and 175, and
        /// only the one at 100 is long when period is 4. When cx equals ox, only the baseline is
        /// drawn.
        /// </summary>
        internal static void rulerHorz(Editor e, int ox, int oy, int cx, int period, int size)
        {
            e.drawLine(ox, oy, cx, oy);
            int range = 0;
            if (cx > ox)
            {
                while (ox < cx)
                {
                    int h = (range % period) == 0 ? 8 : 4;
                    e.drawLine(ox, oy + 1, ox, oy + h);
                    ox = ox + size;
                    range++;
                }
                return;
            }
            while (ox > cx)
            {
                int h1 = (range % period) == 0 ? 8 : 4;
                e.drawLine(ox, oy + 1, ox, oy + h1);
                ox = ox - size;
                range++;
            }
        }
        
        public override void drawCursor(int x, int y)
        {
            if (isEditorView())
            {
                base.drawCursor(x, y);
                Tform vt = bCAD.getViewTform();
                Tform st = bCAD.getScreenTform();
                double[] cp = new double[3];
                // The bend centre goes from world to view coordinates, then to screen pixels, to
                // anchor the ruler.
                vt.tformVector(cp, centre , false);
               st.tformVector(cp, cp, false);
               VBendEditor.rulerHorz(this, (int)cp[0], (int)cp[1], x, 4, 25);
            }
        }
        #endregion

    }
}

/*
 * Moves the marked vertices in two picks. The first click stores a base point and installs a move
 * transform that starts with no offset. The second click, or a typed point, updates that transform
 * and applies the edit, and then the editor waits for a new base point.
 */
using System;
using System.Windows.Forms;
using drarebex.geom;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
    /// <summary>
    /// Moves the selected vertices: a click gives the base point, a second click (or a typed
    /// point) the point it goes to; then it asks for a base point again.
    /// </summary>
    class VMoveEditor : VertEditor
    {
        // mode == 0 - base point, mode == 1 - target point
        internal int mode;
        internal double[] basePoint = new double[3];

        internal VMoveEditor(bCADEditor api, int hwnd, Button butUndo)
            : base(hwnd, butUndo)
        {
        }

        public override void onInit()
        {
            initEditor();
            mode = 0;
            setStatusString(EditorsResource.ID_BASE_POINT);
            setOnKeyboardAction(onKeybVertex);
        }

        protected internal override void editObj()
        {
            base.editObj();
            if (allOK)
            {
                bCAD.fixState(0);
                setMarkerID(EditorGUID.createMarkers(_cverts), EditorGUID.createMarkers(_eltextv, _tcMarker));
                // Milliseconds since the Unix epoch, taken from local time.
                time = (DateTime.Now.Ticks - 621355968000000000L) / 10000;
                mode = 0;
                postMessage(HWND, (int)UM.WM_UM_DONE, 0);
                // Clearing the transform and the objects stops the preview, so the next base pick
                // starts with nothing attached.
                setEditTransf(null);
                setEditObjects(null);
                setStatusString(EditorsResource.ID_BASE_POINT);
            }
            else
            {
                // The dialog is told in both branches; onCancel(2) passes the value of ME_CANCEL.
                postMessage(HWND, (int)UM.WM_UM_DONE, 0);
                onCancel(2);
            }
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            applyObjectSnap(nFlags, world);
            if (mode == 0)
            {
                Vectmatr.vectCopy(basePoint, world);
                // Base and target start at the same point, so the preview shows no move until
                // update gives it a new target.
                tf = new TFVMove(_cverts, world, world);
                setEditTransf(tf);
                setEditObjects(_objects);
                setStatusString(EditorsResource.ID_SECOND_POINT);
                mode = 1;
            }
            else
            {
                tf.update(world);
                editObj();
            }
        }

        public override void onKeyboard(double[] world, int nNumbers)
        {
            // A typed point is handled as a click with no key flags, so it goes through the same
            // two steps.
            onLButtonDw(0, world);
        }

        public override void drawCursor(int x, int y)
        {
            base.drawCursor(x, y);
            drawCross(x, y, false);
            if (mode == 1)
                drawLine(x, y, basePoint);
        }
    }
}

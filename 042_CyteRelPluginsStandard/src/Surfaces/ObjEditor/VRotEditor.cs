/*
 * Runs an interactive rotation of selected vertices around a picked centre. onInit starts a
 * RotPointsEditor to choose the centre and a start point. When that editor returns result 0,
 * onRestore builds a TFVRot on the vertices and begins editing; any other result, or a different
 * previous editor, cancels. Each mouse click snaps the point and updates the rotation, and a typed
 * value sets the angle. After each successful edit, the picking editor runs again for the next
 * rotation.
 */
using System;
using System.Windows.Forms;
using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
    class VRotEditor : VertEditor
    {
        bCADEditor _api;
        internal double[] centre = new double[3];
        internal double[] spoint = new double[3];

        internal VRotEditor(bCADEditor api, int hwnd, Button butUndo)
            : base(hwnd, butUndo)
        {
            _api = api;
        }
        public override void onInit()
        {
            RotPointsEditor e = new RotPointsEditor();
            e.runEditor(_api);
        }
        public override void onRestore(Editor prev,int res)
        {
            if(prev is RotPointsEditor)
            {
                RotPointsEditor re = (RotPointsEditor)prev;
                if (res == 0)
                {
                    initEditor();
                    centre = ((RotPointsEditor)prev).centre;
                    spoint = ((RotPointsEditor)prev).spoint;
                    tf = new TFVRot(_cverts, centre, spoint);
                    setEditTransf(tf);
                    setEditObjects(_objects);
                    setOnKeyboardAction(onKeybValue);
                }
                else
                    onCancel(re.res);
                    
            }
            else
                this.onCancel(1);
        }

        protected internal override void editObj()
        {
            base.editObj();
            if (allOK)
            {
                bCAD.fixState(0);
                setMarkerID(EditorGUID.createMarkers(_cverts), EditorGUID.createMarkers(_eltextv, _tcMarker));
                time = (DateTime.Now.Ticks - 621355968000000000) / 10000;
                setEditTransf(null);
                setEditObjects(null);
                postMessage(HWND, (int)UM.WM_UM_DONE, 0);
                // Restarting the picker means every further rotation gets a new centre and start
                // point, and onRestore rebuilds the transform from them.
                RotPointsEditor e = new RotPointsEditor();
                e.runEditor(_api);
            }
            else
            {
                postMessage(HWND, (int)UM.WM_UM_DONE, 0);
                this.onCancel(2);
            }
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            this.applyObjectSnap(nFlags, world);
            tf.update(world);
            editObj();
        }
        /// <summary>
        /// Only the first typed number is used, read as degrees and turned into radians (90 gives
        /// about 1.5708) before the edit is applied.
        /// </summary>
        public override void onKeyboard(double[] world, int nNumbers)
        {
            ((TFVRot)tf).update(world[0] * Math.PI / 180);
            editObj();
        }
        public override void drawCursor(int x, int y)
        {
            if (isEditorView())
            {
                base.drawCursor(x, y);
                drawCross(x, y, false);
            }
            drawLine(centre, spoint);
            drawLine(x, y, centre);
        }
    }
}

/*
 * Scales the selected vertices in two steps. A first click picks the base point, after which a
 * TFVScale built from _cverts and that point becomes the edit transform; a second click or typed
 * factors then update it, and editObj applies it. After a successful edit the markers are
 * recreated, the editor goes back to picking a base point, and the window is notified. A failed
 * edit also notifies the window and then cancels with result 2.
 */
using System;
using System.Windows.Forms;
using drarebex.geom;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
    //Масштабирование вершин
    //*************************************************************
    class VScaleEditor : VertEditor
    {
        // mode == 0 - задание базовой точки
        // mode == 1 - задание масштабных коэффициентов
        internal int mode;
        private bCADEditor _api;
        internal double[] basePoint = new double[3];

        #region constructors

        internal VScaleEditor(bCADEditor api, int hwnd, Button butUndo)
            : base(hwnd, butUndo)
        {
            _api = api;
        }
        #endregion

        //Методы
        //*************************************************************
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
                // по результатам операции пересоздаем маркеры
                setMarkerID(EditorGUID.createMarkers(_cverts), EditorGUID.createMarkers(_eltextv, _tcMarker));
                // Milliseconds since the Unix epoch, computed from local DateTime.Now ticks (100
                // ns each) divided by 10000.
                time = (DateTime.Now.Ticks - new DateTime(1970, 1, 1).Ticks) / 10000;
                mode = 0;
                postMessage(HWND, (int)UM.WM_UM_DONE, 0);

                // Clearing the transform and the edit objects ends the preview, so the next click
                // starts a new scale in mode 0.
                setEditTransf(null);
                setEditObjects(null);

                setStatusString(EditorsResource.ID_BASE_POINT);
            }
            else
            {
                postMessage(HWND, (int)UM.WM_UM_DONE, 0);
                onCancel(2);
            }
        }
        public override void onLButtonDw(int nFlags, double[] world)
        {
            if (mode == 0)
            {
                applyObjectSnap(nFlags, world);
                Vectmatr.vectCopy(basePoint, world);

                // The transform is built from the current _cverts and the snapped point, so the
                // vertices selected at this click are the ones that get scaled.
                tf = new TFVScale(_cverts, world);
                setEditTransf(tf);

                setEditObjects(_objects);
                setOnKeyboardAction(onKeybValue);
                setStatusString(EditorsResource.ID_SCALE);
                mode = 1;
            }
            else if (mode == 1)
            {
                applyObjectSnap(nFlags, world);
                tf.update(world);
                editObj();
            }
        }
        public override void onKeyboard(double[] world, int nNumbers)
        {
            // One number scales all three axes equally, two numbers set x and y with z at 1, and
            // three set each axis; typing 2 gives (2, 2, 2). With any other count, editObj applies
            // the transform unchanged.
            if (nNumbers == 1)
                ((TFVScale)tf).update(world[0], world[0], world[0]);
            else if (nNumbers == 2)
                ((TFVScale)tf).update(world[0], world[1], 1);
            else if (nNumbers == 3)
                ((TFVScale)tf).update(world[0], world[1], world[2]);
            editObj();
        }
        public override void drawCursor(int x, int y)
        {
            base.drawCursor(x, y);
            drawCross(x, y, false);
        }
    }
}

/*
 * Collects CAD object ids by mouse. In single mode each left click picks at its point; otherwise
 * two clicks give opposite corners of a selection window. New hits are merged into the objects
 * array and marked, while mode tracks the click state: 0 waits for a first corner, 1 holds it, 2
 * is finished. Right click, onOk and onCancel post a WM_USER+1 message with a result code to the
 * window handle given at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
    public class SelObjsMul : BaseEditor
    {
        /// <summary>
        /// The Windows base value for private messages; results go out as WM_USER + 1.
        /// </summary>
        const int WM_USER = 0x0400;

        double[] fPoint = new double[3];
        double[] sPoint = new double[3];
        internal double[] p0 = new double[3];
        internal double[] p1 = new double[3];
        internal double[] p2 = new double[3];
        internal double[] p3 = new double[3];
        /// <summary>
        /// Null means nothing is selected yet. onInit seeds this from the current bCAD selection,
        /// and a right click checks it to choose between accepting and cancelling.
        /// </summary>
        int[] objects = null;
        bool single = false;
        internal int mode = 0;
        int HWND = 0;

        public SelObjsMul()
        {
        }

        public SelObjsMul(int hwnd)
        {
            HWND = hwnd;
        }

        public virtual void setSingleObjectSelect(bool single)
        {
            lock (this)
            {
                this.single = single;
                // Switching mode drops any half-made window by returning to the first-corner
                // state.
                mode = 0;
                if (single)
                    setStatusString(EditorsResource.ID_SEL_SING_OBJ);
                else
                    setStatusString(EditorsResource.ID_SEL_MUL_OBJ_FC);
            }
        }

        public virtual int[] getSelectedObjects()
        {
            // Returns the live array itself, not a copy.
            return objects;
        }

        public virtual void setSelectedObjects(int[] objects)
        {
            this.objects = objects;
        }

        public override void onInit()
        {
            setOnKeyboardAction(Editor.onKeybVertex);
            objects = bCAD.getSelectedObjects();
            if (single)
                setStatusString(EditorsResource.ID_SEL_SING_OBJ);
            else
                setStatusString(EditorsResource.ID_SEL_MUL_OBJ_FC);
            initEditor();
        }

        internal virtual void selectObjects(double[] corner_one, double[] corner_two)
        {
            Tform vtf = bCAD.getViewTform();
            vtf.tformVector(corner_one, corner_one, false);
            vtf.tformVector(corner_two, corner_two, false);
            vtf.tformVector(corner_one, corner_one, true);
            vtf.tformVector(corner_two, corner_two, true);
            int[] tmp = bCAD.getObjectsInArea(corner_one, corner_two,
                            true, bCAD.pickAllSplit);
            // A null result leaves both the selection and the marks unchanged.
            if (tmp == null) return;
            // The first hit copies tmp. Later hits append only ids not already present and keep
            // the earlier order, so objects {5, 7} and tmp {7, 9} give {5, 7, 9}.
            if (objects == null)
            {
                objects = new int[tmp.Length];
                for (int c = 0; c < objects.Length; c++)
                    objects[c] = tmp[c];
            }
            else
            {
                var objs = new List<int>(objects);
                for (int i = 0; i < tmp.Length; i++)
                {
                    int obj = tmp[i];
                    if (!objs.Contains(obj))
                        objs.Add(obj);
                }
                objects = objs.ToArray();
            }
            // The whole accumulated set is re-marked, not just the new hits.
            bCAD.addToMarked(objects, false);
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            applyObjectSnap(nFlags, world);
            base.onLButtonDw(nFlags, world);
            // A single pick passes the click point as both corners, so the area shrinks to that
            // point.
            if (single)
            {
                mode = 0;
                selectObjects(world, world);
                return;
            }
            // The first click stores the window's first corner and moves to state 1. The second
            // click closes the window, selects, and returns to state 0.
            if (mode == 0)
            {
                applyObjectSnap(nFlags, world);
                fPoint[0] = world[0];
                fPoint[1] = world[1];
                fPoint[2] = world[2];
                setStatusString(EditorsResource.ID_SEL_MUL_OBJ_AC);
                mode = 1;
                return;
            }
            if (mode == 1)
            {
                applyObjectSnap(nFlags, world);
                sPoint[0] = world[0];
                sPoint[1] = world[1];
                sPoint[2] = world[2];
                selectObjects(fPoint, sPoint);
                setStatusString(EditorsResource.ID_SEL_MUL_OBJ_FC);
                mode = 0;
                return;
            }
        }

        public override void drawCursor(int x, int y)
        {
            base.drawCursor(x, y);
            if (!single)
                drawCross(x, y, false);
            // While a window is open, the editor view gets a rubber-band rectangle from the first
            // corner to the cursor. Other views draw the p0..p3 quadrilateral, mapped by the view
            // transform and then the screen transform and truncated to int pixels.
            if (mode == 1)
            {
                Tform vtf = bCAD.getViewTform();
                Tform stf = bCAD.getScreenTform();
                if (isEditorView())
                    drawRect(fPoint, x, y, true, true);
                else
                {
                    double[] l0 = new double[3];
                    double[] l1 = new double[3];
                    double[] l2 = new double[3];
                    double[] l3 = new double[3];
                    vtf.tformVector(l0, p0, false);
                    vtf.tformVector(l1, p1, false);
                    vtf.tformVector(l2, p2, false);
                    vtf.tformVector(l3, p3, false);
                    stf.tformVector(l0, l0, false);
                    stf.tformVector(l1, l1, false);
                    stf.tformVector(l2, l2, false);
                    stf.tformVector(l3, l3, false);
                    drawLine((int)l0[0], (int)l0[1], (int)l1[0], (int)l1[1]);
                    drawLine((int)l1[0], (int)l1[1], (int)l2[0], (int)l2[1]);
                    drawLine((int)l2[0], (int)l2[1], (int)l3[0], (int)l3[1]);
                    drawLine((int)l3[0], (int)l3[1], (int)l0[0], (int)l0[1]);
                }
            }
        }

        public override void onRButtonDw(int nFlags, double[] world)
        {
            // With a selection, code 2 is posted here and onOk then posts 0; without one, onCancel
            // posts 2.
            if (objects != null)
            {
                postMessage(HWND, WM_USER + 1, 2);
                onOk();
                return;
            }
            onCancel(2);
        }

        public override void onOk()
        {
            // In state 2, left clicks in window mode and the window preview both do nothing.
            mode = 2;
            postMessage(HWND, WM_USER + 1, 0);
            base.onOk();
        }

        public override void onCancel(int res)
        {
            mode = 2;
            postMessage(HWND, WM_USER + 1, res);
            base.onCancel(res);
        }
    }
}

/*
 * VShiftEditor shifts chosen vertices by a vector picked through a nested ShiftPointsEditor.
 * onInit starts that editor, and onRestore reads its base and end points and installs TFVShift or
 * TFVShiftR. A click then snaps, updates the transform and calls editObj. On success editObj fixes
 * the state, rebuilds vertex markers through EditorGUID, posts WM_UM_DONE and starts another
 * ShiftPointsEditor, so shifting repeats; on failure it posts the same message and cancels.
 * EditorGUID turns flat xyz arrays into point markers.
 */
using drarebex.geom.g2D;
using drarebex.geom.g3D;
using CyteRel.bCAD4;
using System;
using System.Windows.Forms;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
    public class VShiftEditor : VertEditor
    {
        /// <summary>
        /// 0 selects TFVShift; any other value selects TFVShiftR.
        /// </summary>
        internal int type;
        internal double[] base_Renamed = new double[3], end = new double[3];
        private bCADEditor _api;

        internal VShiftEditor(bCADEditor api, int type, int hwnd, System.Windows.Forms.Button butUndo)
            : base(hwnd, butUndo)
        {
            _api = api;
            this.type = type;
        }

        public override void onInit()
        {
            ShiftPointsEditor ed = new ShiftPointsEditor();
            ed.runEditor(_api);
        }

        public override void onRestore(Editor prev, int res)
        {
            if (prev is ShiftPointsEditor)
            {
                ShiftPointsEditor ed = (ShiftPointsEditor)prev;
                if (res == 0)
                {
                    initEditor();
                    // These take the array references held by the finished ShiftPointsEditor
                    // rather than copying values into the preallocated arrays.
                    base_Renamed = ((ShiftPointsEditor)prev).basePoint;
                    end = ((ShiftPointsEditor)prev).end;
                    if (type == 0)
                        tf = new TFVShift(_cverts, base_Renamed, end);
                    else
                        tf = new TFVShiftR(_cverts, base_Renamed, end);
                    setEditTransf(tf);
                    setEditObjects(_objects);
                    setOnKeyboardAction(Editor.onKeybValue);
                }
                else
                    onCancel(ed.res);
            }
            else
                onCancel((int)MessType.ME_CANCEL);
        }

        protected internal override void editObj()
        {
            base.editObj();
            if (allOK)
            {
                bCAD.fixState(0);
                setMarkerID(EditorGUID.createMarkers(_cverts), EditorGUID.createMarkers(_eltextv, _tcMarker));
                // Ticks are 100 ns units, so after the offset is removed, dividing by 10000 gives
                // milliseconds.
                time = (System.DateTime.Now.Ticks - 621355968000000000) / 10000;
                postMessage(HWND, (int)UM.WM_UM_DONE, 0);
                // Clearing the transform and objects ends this preview before a fresh
                // ShiftPointsEditor is started; its result comes back through onRestore, so the
                // user can shift again without restarting the tool.
                setEditTransf(null);
                setEditObjects(null);
                ShiftPointsEditor ed = new ShiftPointsEditor();
                ed.runEditor(_api);
            }
            else
            {
                postMessage(HWND, (int)UM.WM_UM_DONE, 0);
                onCancel((int)MessType.ME_MODERN);
            }
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            applyObjectSnap(nFlags, world);
            tf.update(world);
            editObj();
        }

        public override void drawCursor(int x, int y)
        {
            if (isEditorView())
            {
                base.drawCursor(x, y);
                base.drawCross(x, y, false);
            }
            // The picked shift vector is drawn in every view, along with a rubber line from the
            // cursor to the base point.
            base.drawLine(base_Renamed, end);
            base.drawLine(x, y, base_Renamed);
        }
    }

    public class EditorGUID
    {
        public static readonly Guid GUID = new Guid("870D0C90-F8B3-11d3-B067-0000E8DC4855");

        public static int createMarker(double[] vert)
        {
            return bCAD.createPoint(vert, true);
        }

        /// <summary>
        /// Makes one marker per xyz triple and returns null for a null or empty array; the count is
        /// Length / 3, so trailing values are ignored (7 values give 2 markers).
        /// </summary>
        public static int[] createMarkers(double[] vert)
        {
            int[] marks = null;
            if (vert != null && vert.Length > 0)
            {
                // The transform is set to identity before the points are created from the raw
                // coordinates.
                bCAD.setTformIdentity();
                marks = new int[vert.Length / 3];
                for (int i = 0; i < vert.Length / 3; i++)
                {
                    marks[i] = createMarker(new double[] { vert[i * 3], vert[i * 3 + 1], vert[i * 3 + 2] });
                }
            }
            return marks;
        }

        /// <summary>
        /// Fills markID in place and returns the same array: entries equal to -1 stay -1, and every
        /// other entry is replaced by a new marker at the matching triple, so markID needs at least
        /// Length / 3 entries.
        /// </summary>
        public static int[] createMarkers(double[] vert, int[] markID)
        {
            int[] marks = markID;
            if (vert != null && vert.Length > 0)
            {
                bCAD.setTformIdentity();
                for (int i = 0; i < vert.Length / 3; i++)
                {
                    if (markID[i] != -1)
                        marks[i] = createMarker(new double[] { vert[i * 3], vert[i * 3 + 1], vert[i * 3 + 2] });
                }
            }
            return marks;
        }
    }
}

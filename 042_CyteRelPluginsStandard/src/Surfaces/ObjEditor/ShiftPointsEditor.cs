/*
 * Two-click point-pick editor. The first left click stores the snapped base point, and the second
 * stores the snapped end point and finishes with res 0; a right click cancels with res 2. mode
 * tracks which click comes next, and while it is 1 the cursor draws a line back to the base point.
 * res, basePoint and end hold the outcome once the editor ends.
 */
using CyteRel.Plugins.Standard.Surfaces.ObjEditor;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
    public class ShiftPointsEditor : BaseEditor
    {
        public int res;
        internal int mode ;
        internal double[] basePoint = { 0, 0, 0 };
        internal double[] end = { 0, 0, 0 };
        internal ShiftPointsEditor()
        {
        }
        public override void onInit()
        {
            mode = 0;
            setStatusString(EditorsResource.ID_BASE_POINT);
            setOnKeyboardAction(CyteRel.bCAD4.Editor.onKeybVertex);
            initEditor();
        }
        public override void onLButtonDw(int nFlags, double[] world)
        {
            if (mode == 0)
            {
                applyObjectSnap(nFlags, world);
                basePoint[0] = world[0];
                basePoint[1] = world[1];
                basePoint[2] = world[2];
    
                setStatusString(EditorsResource.ID_BASE_LINE_EP);
                mode = 1;
            }
            else if (mode == 1)
            {
                applyObjectSnap(nFlags, world);
                end[0] = world[0];
                end[1] = world[1];
                end[2] = world[2];

                setStatusString(EditorsResource.ID_SHIFT);
                res = 0;
                onOk();
            }
        }

        public override void drawCursor(int x, int y)
        {
            base.drawCursor(x, y);
            drawCross(x, y, false);
            if (mode == 1)
                drawLine(x, y, basePoint);
        }

        public override void onRButtonDw(int nFlags, double[] world)
        {
            onCancel(2);
        }
        /// <summary>
        /// Records the cancel code in res before the base handler runs.
        /// </summary>
        public override void onCancel(int res)
        {
            this.res = res;
            base.onCancel(res);
        }
    }
}

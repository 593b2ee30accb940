/*
 * Moves the vertices chosen in the preceding SelVerts step by a vector given by two clicks. After
 * SelVerts ends with result 0 it prompts for a base point. The first click stores that point and
 * installs a TFVMove whose start and end both equal it, so the preview begins with no shift. The
 * second click sets the end, unmarks the objects and applies the move through bCAD.transform,
 * ending with onOk when that returns 0 and onCancel otherwise. Marks are cleared on any nonzero
 * restore result and on a right click.
 */
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Surfaces.Editors;
using drarebex.util;
using drarebex.geom;
using CyteRel.Plugins.Standard.Surfaces;
using CyteRel.Plugins.Standard.Surfaces.ObjEditor;
namespace CyteRel.Plugins.Standard.Surfaces
{

    class VMoveEditor : VertEditor
    {
        private int mode;

        private double[] _basePoint = new double[3];

        public VMoveEditor(bCADEditor api)
            : base(api)
        {
        }
        public override void onRestore(Editor prev, int res)
        {
            base.onRestore(prev, res);
            if (res == 0 && prev is SelVerts)
            {
                setStatusString(Messages.IDS_BASE_POINT);
                setOnKeyboardAction(Editor.onKeybVertex);
            }
            if (res != 0)
                bCAD.objectUnMark(_objects);
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            applyObjectSnap(nFlags, world);
            // Snapping runs first so both the base editor and the points stored here get snapped
            // coordinates.
            base.onLButtonDw(nFlags, world);
            if (mode == 0)
            {
                Vectmatr.Vcopy(_basePoint, world);
                _tf = new TFVMove(_cverts, world, world);
                setEditTransf(_tf);
                setEditObjects(_objects);
                mode = 1;
                setStatusString(Messages.IDS_SECOND_POINT);
            }
            else if (mode == 1)
            {
                _tf.update(world);
                bCAD.objectUnMark(_objects);
                bool result = bCAD.transform(_objects, false, _tf) == 0;
                if (result)
                    onOk();
                else
                    onCancel();
            }
        }
        public override void onRButtonDw(int nFlags, double[] world)
        {
            bCAD.objectUnMark(_objects);
            base.onRButtonDw(nFlags, world);
        }
        public override void drawCursor(int x, int y)
        {
            drawCross(x, y, true);
            if (mode == 1)
            {
                drawFantom(x, y);
                drawLine(x, y, _basePoint);
            }
        }
    }
}

/*
 * Moves a selected vertex block with two clicks. Mode 0 waits for the base point, and mode 1
 * previews a TFBMove and applies it on the second click. Marks on the block are removed on a
 * failed restore, on a right-click and before the transform is applied.
 */
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Surfaces.Editors;
using CyteRel.Plugins.Standard.Surfaces.ObjEditor;

namespace CyteRel.Plugins.Standard.Surfaces
{

    internal class BMoveEditor : BlockEditor
    {

        #region Variables

        internal int mode;
        internal double[] basePoint = new double[3];

        #endregion

        #region Constructors

        public BMoveEditor(bCADEditor api) : base(api)
        {
        }

        #endregion

        #region Methods

        public override void onRestore(Editor prev, int res)
        {
            base.onRestore(prev, res);
            if (res == 0 && prev is SelBlock)
            {
                setStatusString(Messages.IDS_BASE_POINT);
                setOnKeyboardAction(onKeybVertex);
            }
            // Any non-zero result, including a cancelled selection, unmarks the objects.
            if (res != 0)
                bCAD.objectUnMark(_objects);
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            applyObjectSnap(nFlags, world);
            base.onLButtonDw(nFlags, world);
            if (mode == 0)
            {
                drarebex.geom.Vectmatr.Vcopy(basePoint, world);
                // From and to are the same point, so the preview starts with zero displacement.
                _tf = new TFBMove(_fPoint, _sPoint, world, world);
                setEditTransf(_tf);
                setEditObjects(_objects);
                mode = 1;
                setStatusString(Messages.IDS_SECOND_POINT);
            }
            else if (mode == 1)
            {
                _tf.update(world);
                bCAD.objectUnMark(_objects);
                // A result of 0 from bCAD.transform counts as success.
                bool ok = bCAD.transform(_objects, false, _tf) == 0;
                if (ok)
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
            base.drawCursor(x, y);
            drawCross(x, y, false);
            if (mode == 1)
            {
                // The phantom is drawn together with a rubber line from the base point to the
                // cursor.
                drawFantom(x, y);
                drawLine(x, y, basePoint);
            }
        }

        #endregion

    }

}

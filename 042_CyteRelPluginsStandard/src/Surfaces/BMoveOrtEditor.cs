/*
 * Moves a selected block with two clicks. When block selection returns successfully, the editor
 * asks for a base point. The first click stores that point and installs a TFBMoveOrt transform
 * that previews the selected objects. The second click updates the transform and applies it, then
 * finishes with onOk or onCancel depending on the transform's return code. mode records which
 * click comes next, and drawCursor adds a rubber line from the base point once it is set.
 */
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces
{
    enum BMoveOrtMode { en_BasisPoint0, en_BasisPoint1 };

    internal class BMoveOrtEditor : BlockEditor
    {
        /// <summary>
        /// Holds a BMoveOrtMode value as an int; its default 0 is en_BasisPoint0, so the first
        /// click sets the base point.
        /// </summary>
        internal int mode;
        internal double[] basePoint = new double[3];

        public BMoveOrtEditor(bCADEditor api)
            : base(api)
        {
            
        }

        public override void onRestore(Editor prev, int res)
        {
            base.onRestore(prev, res);
            // The user is prompted only when the returning editor is a SelBlock that finished with
            // result 0.
            if (res == 0 && prev is SelBlock)
            {
                setStatusString(CyteRel.Plugins.Standard.Surfaces.Editors.Messages.IDS_BASE_POINT);
                setOnKeyboardAction(onKeybVertex);
            }
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            applyObjectSnap(nFlags, world);
            base.onLButtonDw(nFlags, world);
            if (mode == (int)BMoveOrtMode.en_BasisPoint0)
            {
                applyObjectSnap(nFlags, world);
                basePoint[0] = world[0];
                basePoint[1] = world[1];
                basePoint[2] = world[2];
                // Both moving arguments start at the clicked point, so the preview first shows no
                // displacement.
                _tf = new TFBMoveOrt(_fPoint, _sPoint, world, world);
                setEditTransf(_tf);
                setEditObjects(_objects);
                mode = (int)BMoveOrtMode.en_BasisPoint1;
                setStatusString(CyteRel.Plugins.Standard.Surfaces.Editors.Messages.IDS_SECOND_POINT);
            }
            else if (mode == (int)BMoveOrtMode.en_BasisPoint1)
            {
                applyObjectSnap(nFlags, world);
                _tf.update(world);
                // A zero return from bCAD.transform counts as success.
                bool ok = bCAD.transform(_objects, false, _tf) == 0;
                if (ok)
                    onOk();
                else
                    onCancel();
            }
        }

        public override void drawCursor(int x, int y)
        {
            base.drawCross(x, y, true);
            if (mode == (int)BMoveOrtMode.en_BasisPoint1)
            {
                base.drawLine(x, y, basePoint);
            }
        }
    }
}

/*
 * Bends or twists a selected vertex block. After SelBlock returns, RotPointsEditor collects a
 * centre and a second point. A TFBBend (operation 0) or TFBTwist (operation 1) is then previewed
 * and applied by a click or a typed angle. Any other operation value cancels.
 */
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Surfaces.Editors;
using CyteRel.Plugins.Standard.Surfaces.ObjEditor;

namespace CyteRel.Plugins.Standard.Surfaces
{

    internal class BBendEditor : BlockEditor
    {

        internal int operation;
        private bCADEditor _api;
        internal double[] centre = new double[3];
        internal double[] spoint = new double[3];

        internal BBendEditor(bCADEditor api, int op): base(api)
        {
            operation = op;
            _api = api;
        }

        public override void onRestore(Editor prev, int res)
        {
            // RotPointsEditor returns here. Result 0 copies its points and builds the transform
            // from the block corners _fPoint and _sPoint held by the base class.
            if (prev is RotPointsEditor)
            {
                if (res == 0)
                {
                    centre = ((RotPointsEditor)prev)._centre;
                    spoint = ((RotPointsEditor)prev)._spoint;
                    if (operation == 0)
                        _tf = new TFBBend(_fPoint, _sPoint, centre, spoint);
                    else if (operation == 1)
                        _tf = new TFBTwist(_fPoint, _sPoint, centre, spoint);
                    else
                    {
                        onCancel();
                        return;
                    }
                    setEditTransf(_tf);
                    setEditObjects(_objects);
                    setOnKeyboardAction(onKeybValue);
                }
                else
                    onCancel();
            }
            else
            {
                // Other editors are restored by the base class. A successful SelBlock then starts
                // RotPointsEditor, whose return lands in the branch above.
                base.onRestore(prev, res);
                if (res == 0 && prev is SelBlock)
                {                
                    var ed = new RotPointsEditor(_api);
                    ed.runEditor(_api);
                }
            }
        }
        
        public override void onLButtonDw(int nFlags, double[] world)
        {
            applyObjectSnap(nFlags, world);
            base.onLButtonDw(nFlags, world);
            _tf.update(world);

            // A transform result of 0 means success. Anything else cancels.
            bool ok = bCAD.transform(_objects, false, _tf) == 0;
            if (ok)
                onOk();
            else
                onCancel();
        }

        public override void onKeyboard(double[] world, int nNumbers)
        {
            // The typed value is an angle in degrees.
            if (operation == 0)
                ((TFBBend)_tf).update(world[0] * System.Math.PI / 180);
            else if (operation == 1)
                ((TFBTwist)_tf).update(world[0] * System.Math.PI / 180);

            bool ok = bCAD.transform(_objects, false, _tf) == 0;
            if (ok)
                onOk();
            else
                onCancel();
        }

        public override void drawCursor(int x, int y)
        {
            // The ruler runs from the centre, projected to screen coordinates, to the cursor
            // column. The phantom is drawn in every view.
            if (isEditorView())
            {
                base.drawCursor(x, y);
                Tform vt = bCAD.getViewTform();
                Tform st = bCAD.getScreenTform();
                double[] cp = new double[3];
                vt.tformVector(cp, centre, false);
                st.tformVector(cp, cp, false);
                VBendEditor.rulerHorz(this, (int)cp[0], (int)cp[1], x, 4, 25);
            }
            drawFantom(x, y);
        }
    }

}

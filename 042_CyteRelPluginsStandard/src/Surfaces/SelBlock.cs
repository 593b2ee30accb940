/*
 * Picks a rectangular block with two corner clicks and then exits with result 0. A right click or
 * Escape exits with 1. _mode counts the corners taken: 0 waits for the first, 1 for the second,
 * and drawCursor draws the rubber rectangle while it is 1. The corners are left in _fPoint and
 * _sPoint for the caller.
 */
using drarebex.geom;
using drarebex.geom.g3D;
using drarebex.util.editor;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Surfaces.Editors;

namespace CyteRel.Plugins.Standard.Surfaces {
    internal class SelBlock : CyteRel.bCAD4.Editor {
        private int _mode;

        internal double[] _fPoint = new double[3];

        internal double[] _sPoint = new double[3];

        private double[] p0 = new double[3];

        private double[] p2 = new double[3];

        internal SelBlock(bCADEditor api) 
            : base((bCAD)api) {
        }

        public override void onInit() {
            this.setStatusString(Messages.IDS_FIRST_CORNER);
            this.setOnKeyboardAction(CyteRel.bCAD4.Editor.onKeybVertex);
        }

        public override void onLButtonDw(int nFlags, double[] world) {
            // Snapping runs before the base handler and before world is copied into a corner.
            this.applyObjectSnap(nFlags, world);
            base.onLButtonDw(nFlags, world);
            if (this._mode == 0) {
                Vectmatr.Vcopy(this._fPoint, world);
                this.setStatusString(Messages.IDS_ANOTHER_CORNER);
                this._mode = 1;
                return;
            }
            if (this._mode == 1) {
                Vectmatr.Vcopy(this._sPoint, world);
                this.setStatusString(Messages.IDS_BASE_POINT);
                this._mode = 2;
                // The second corner ends the editor at once, right after the base point prompt is
                // set.
                this.onOk();
            }
        }

        public override void drawCursor(int x, int y) {
            base.drawCross(x, y, true);
            if (this._mode == 1) {
                Tform viewTform = bCAD.getViewTform();
                Tform screenTform = bCAD.getScreenTform();
                // In the editor view, the rectangle runs from the first corner to the cursor. p0
                // and p2 are refreshed here, with p2 being the cursor mapped back through the
                // inverse screen and view transforms.
                if (base.isEditorView()) {
                    viewTform.tformVector(this.p0, this._fPoint, false);
                    this.p2[0] = (double)x;
                    this.p2[1] = (double)y;
                    this.p2[2] = 0.0;
                    screenTform.tformVector(this.p2, this.p2, true);
                    viewTform.tformVector(this.p0, this.p0, true);
                    viewTform.tformVector(this.p2, this.p2, true);
                    base.drawRect(this._fPoint, (double)x, (double)y, true);
                    return;
                }
                base.drawRect(this.p0, this.p2, true);
            }
        }

        public override void onRButtonDw(int nFlags, double[] world) {
            this.onCancel();
        }

        public virtual void onExit(int res) {
            base.exit(res);
        }

        public virtual void onOk() {
            this.onExit(0);
        }

        public virtual void onCancel() {
            this.onExit(1);
        }

        public override void onChar(char nChar) {
            // Escape cancels, and every other key goes to the base handler.
            if (nChar != '\u001b') {
                base.onChar(nChar);
                return;
            }
            this.onCancel();
        }
    }
}

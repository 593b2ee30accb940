/*
 * Two-click picker for a rotation centre and a second point. The first left click stores _centre,
 * and the second stores _spoint and exits with RES_OK. A right click or Esc exits with RES_CANCEL.
 * VBendEditor reads both arrays after it finishes.
 */
using CyteRel.bCAD4;
using drarebex.sys;
using drarebex.geom;
using drarebex.geom.g2D;
using drarebex.geom.g3D;
using CyteRel.Plugins.Standard.Surfaces.ObjEditor;

namespace CyteRel.Plugins.Standard.Surfaces {
    internal class RotPointsEditor : Editor {
        internal int mode = 0;
        internal double[] _centre = new double[3];
        internal double[] _spoint = new double[3];

        public RotPointsEditor(bCADEditor api) : base(api) { }

        public override void onInit() {
             setStatusString(Editors.Messages.IDS_ROTATION_CENTRE);
             setOnKeyboardAction(onKeybVertex);
        }

        /// <summary>
        /// applyObjectSnap runs on world before it is copied, and the status line switches to the
        /// prompt for the next input as mode advances.
        /// </summary>
        public override void onLButtonDw(int nFlags, double[] world) {
             applyObjectSnap(nFlags, world);
             base.onLButtonDw(nFlags, world);
             if (mode == 0) {
                  Vectmatr.Vcopy(_centre, world);
                  setStatusString(Editors.Messages.IDS_BASE_LINE_END);
                  mode= 1;
             }else if (mode == 1) {
                  Vectmatr.Vcopy(_spoint, world);
                  setStatusString(Editors.Messages.IDS_ROTATION_ANGLE);
                  onOk();
             }
        }

        /// <summary>
        /// In mode 1 a rubber line joins the cursor to the stored centre, showing the base line
        /// being chosen.
        /// </summary>
        public override void drawCursor(int x, int y) {
             drawCross(x, y, true);
             if (mode == 1) {
                  drawLine(x, y, _centre);
             }
        }

        public override void onRButtonDw(int nFlags, double[] world) {
             onCancel();
        }

        public virtual void onOk() {
             exit((int)result.RES_OK);
        }

        public virtual void onCancel() {
             exit((int)result.RES_CANCEL);
        }

        public override void onChar(char nChar) {
             if (nChar == (char)KEY_ESC) {
                  onCancel();
                  return;
             }
             base.onChar(nChar);
        }
    }
}

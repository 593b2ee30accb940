/*
 * Builds the by-view dimension editor, calls initHor, then sets DirAuto to false.
 */
using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD.Dimensions {
    internal class EditDimHorView : EditDimByViewBase {
        public EditDimHorView(bCADEditor apiEditor) : base(apiEditor) {
            initHor();
            // Assigned after initHor, so this overrides any DirAuto value initHor set.
            DirAuto = false;
        }
    }
}

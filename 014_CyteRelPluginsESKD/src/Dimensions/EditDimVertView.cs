/*
 * Dimension editor that runs the base's vertical initialisation and turns automatic direction off.
 */
namespace CyteRel.Plugins.ESKD.Dimensions
{
    class EditDimVertView : EditDimByViewBase
    {
        public EditDimVertView(bCAD4.bCADEditor apiEditor)
            : base(apiEditor)
        {
            initVert();
            DirAuto = false;
        }
    }
}



/*
 * Editor whose constructor runs the base's initDeeps setup and then clears DirAuto, so DirAuto
 * ends false.
 */
namespace CyteRel.Plugins.ESKD.Dimensions
{
    internal class EditDimDeeps : EditDimByViewBase
    {
        public EditDimDeeps(CyteRel.bCAD4.bCADEditor apiEditor)
            : base(apiEditor)
        {
            initDeeps();
            DirAuto = false;
        }
    }
}

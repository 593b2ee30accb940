/*
 * Abstract base holding an editor reference that subclasses can read or replace through API.
 */
namespace CyteRel.Plugins.Standard
{
    internal abstract class EditorElement
    {
        private CyteRel.bCAD4.bCAD _editor;

        public CyteRel.bCAD4.bCAD API
        {
            get { return _editor; }
            set { _editor = value; }
        }

        protected EditorElement()
        {
        }
    }
}

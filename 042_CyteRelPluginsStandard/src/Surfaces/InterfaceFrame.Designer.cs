using System.ComponentModel;
using CyteRel.Plugins.Standard.Surfaces.Geometry;
namespace CyteRel.Plugins.Standard.Surfaces
{
    public class InterfaceFrame : System.Windows.Forms.Form
    {
        public InterfaceSettings sets;
        internal bool result;
        public InterfaceFrame()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void OnActivated(System.EventArgs e)
        {
            base.OnActivated(e);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
        }

        protected internal void OK()
        {
            result = true;
        }
   
        public bool isOK()
        {
            return result;
        }
    }
}

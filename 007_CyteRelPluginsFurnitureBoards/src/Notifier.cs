/*
 * Adapts a SimpleBoardForm to fo.IChangeValueControl: OnNotify passes its type, state and corner
 * straight to the form, and SetError does nothing.
 */
using System.Windows.Forms;
using drarebex;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.Resources;



namespace CyteRel.Plugins.Furniture.Boards
{
    public class Notifier : fo.IChangeValueControl
    {
        SimpleBoardForm _form;
        public Notifier(SimpleBoardForm form)
        {
            _form = form;
        }

        public void OnNotify(int type, int state, fo.CornerStruct corner)
        {
            _form.OnNotify(type, state, corner);
        }

        public void SetError(object sender, string error)
        {
        }
    }
}

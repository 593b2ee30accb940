using System.Windows.Forms;
using drarebex;
using bCAD.FurnitureBase.Primitives;
using bCAD.FurnitureBase.Utilits;
using Microsoft.Win32;
using Furniture.Database;
using bCAD.FurnitureBase.FurnGraph;
using Furniture.Utilits;
using Profile;
using System.Drawing.Imaging;
using System.Resources;
using Kernel;


using fo = CyteRel.Plugins.Furniture;
using fu = Furniture.Utilits;
using db = Furniture.Database;
using FurnitureLibrary;
using bCAD.FurnitureBase.DBTables;
using bCAD.FurnitureBase;

namespace CyteRel.Plugins.Furniture.Boards
{
    /// <summary>
    /// Passes value-change notices from an editor control on to the board form; error reports are
    /// accepted but not forwarded.
    /// </summary>
    public class Notifier : fo.IChangeValueControl
    {
        SimpleBoardForm _form;
        public Notifier(SimpleBoardForm form)
        {
            _form = form;
        }

        /// <summary>
        /// Hands the notice on unchanged to the form given in the constructor.
        /// </summary>
        public void OnNotify(int type, int state, fo.CornerStruct corner)
        {
            _form.OnNotify(type, state, corner);
        }

        public void SetError(object sender, string error)
        {
        }
    }
}

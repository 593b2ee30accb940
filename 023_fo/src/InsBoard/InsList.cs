using System.Windows.Forms;
using fo;
using drarebex.sys;
using CyteRel.Plugins.Furniture;
using CyteRel.bCAD4;

namespace InsBoard
{
    /// <summary>
    /// Список всего вставленного конструктива.
    /// </summary>
    public class InsList
    {
        /// <summary>
        /// Creates an empty list.
        /// </summary>
        public InsList()
        {
        }
    }
}

/*
 * Declares a CurEditor whose constructor passes only the editor context to its base and ignores
 * the board and border arguments.
 */
using CyteRel.bCAD4;
using fo;
using fo.Edges;
using fo.material;


using drarebex.util;
using drarebex.util.editor;
using drarebex.sys;

namespace CyteRel.Plugins.Furniture.Boards
{
    class SelectBoxObjecsEditor : CurEditor
    {
        public SelectBoxObjecsEditor(bCADEditor ctxt, InsBoard.Board board, int borderData)
            : base(ctxt)
        {
        }
    }
}

/*
 * Adds no behaviour of its own: both constructors pass the bCAD editor straight to
 * InsertObjectInBox, and the second also passes the object IDs and base point.
 */
using bcad = CyteRel.bCAD4;
using drarebex.geom.g3D;
using drarebex.util.editor;


namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer.BndSmartIns
{
    public class EditorInsertInRoom : InsertObjectInBox
    {
        public EditorInsertInRoom(CyteRel.bCAD4.bCADEditor ctxt)
            : base(ctxt)
        {
        }

        public EditorInsertInRoom(CyteRel.bCAD4.bCADEditor ctxt, int[] objsID, Point bp)
            : base(ctxt, objsID, bp)
        {
            
        }
    }
}

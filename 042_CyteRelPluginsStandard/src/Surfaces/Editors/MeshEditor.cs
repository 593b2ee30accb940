/*
 * Shared driver for the mesh tools. It asks the user to pick meshes and passes each selection's id
 * and pick coordinates to the subclass's ExecuteTool. It then calls fixState(0).
 */
using System.Collections.Generic;

namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
    public abstract class MeshEditor : CyteRel.bCAD4.bCAD
    {
        public override void bcadmain()
        {
            try
            {
                ObjectSelector sel = new ObjectSelector(true);
                List<ObjectSelector.Selection> lids = sel.SelectObjects(Messages.IDS_SELECT_OBJECT, pickMesh, true, true, 1);
                if (lids.Count == 0)
                    return;

                for (int i = 0; i < lids.Count; ++i)
                    ExecuteTool(lids[i]._id, lids[i]._coords);

                fixState(0);
            }
            finally
            {
                // Runs even if a tool throws or nothing was selected.
                objectUnMarkAll();
            }
        }

        protected abstract void ExecuteTool(int id, double[] coord);
    }
}

namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    /// The follow-up steps the panel, hole and binding dialogs hand back in InsertState, under the names the furniture
    /// report reads them by: the codes 007's panel dialogs, 006's hole dialog, 023's groove dialog and 021's binding
    /// dialog set (written from their callers; the class was not in the tree).
    /// </summary>
    public class State
    {
        public enum BoardState
        {
            setPositionState = 4,
            insertContourState = 6,
            editEdgeState = 10,
            editSmallShellEdgeState = 11,
            editEdgeFmState = 12,
            editEdgeParamState = 13
        }

        public enum BindingState
        {
            insertBndState = 1,
            insertRuleState = 7
        }
    }

    /// <summary>The bits of a layer's state (bCAD.getLayerState) the report reads: 1 is visible.</summary>
    public enum layerState
    {
        visible = 1
    }
}

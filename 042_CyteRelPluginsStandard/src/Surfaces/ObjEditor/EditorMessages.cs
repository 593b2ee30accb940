namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
    /// <summary>
    /// Messages the vertex editors post to the window of the object editor (WM_USER based, like the
    /// 1025 and 1026 the other editors post).
    /// </summary>
    internal enum UM
    {
        /// <summary> An edit is done (the dialog refreshes its undo state). </summary>
        WM_UM_DONE = 0x0400 + 2
    }

    /// <summary>
    /// Reasons an editor hands to onCancel.
    /// </summary>
    internal enum MessType
    {
        /// <summary> The user cancelled. </summary>
        ME_CANCEL = 2,
        /// <summary> The edit could not be applied. </summary>
        ME_MODERN = 3
    }
}

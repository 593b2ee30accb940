namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
    /// <summary>
    /// SlotExportType specifies the way of export slot
    /// </summary>
    public enum SlotExportType
    {
        /// <summary>
        /// Undefined is -1, so it stays apart from the real slot methods, which start at 1.
        /// </summary>
        Undefined = -1,

        SLOT_BY_SAW = 1,

        SLOT_BY_MILL = 2,
    }

}

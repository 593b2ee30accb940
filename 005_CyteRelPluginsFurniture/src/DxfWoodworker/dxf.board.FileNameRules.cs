namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
    /// <summary>
    /// FileNameRules contains constants which describes the file-naming rules
    /// </summary>
    public enum FileNameRules
    {
        /// <summary>
        /// The values start at 1; BOARD_NAME_CODE uses both the name and the code.
        /// </summary>
        BOARD_NAME = 1,

        BOARD_CODE = 2,

        BOARD_NAME_CODE = 3,
    }


} // namespace CyteRel.Plugins.Furniture.DxfWoodworker

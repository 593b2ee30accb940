namespace  CyteRel.Plugins.Furniture.DxfWoodworker
{

    /// <summary>
    /// base corner specifies the way of panel coordinates mapping into dxf file
    /// </summary>
    public enum BaseCorner
    {
        /// <summary>
        /// The values start at 1, so a default of 0 is not any valid corner.
        /// </summary>
        CORNER_LEFT_BOTTOM = 1,
        CORNER_LEFT_TOP    = 2,
        CORNER_RIGHT_BOTTOM = 3,
        CORNER_RIGHT_TOP    = 4,
    }


} // namespace CyteRel.Plugins.Furniture.DxfWoodworker

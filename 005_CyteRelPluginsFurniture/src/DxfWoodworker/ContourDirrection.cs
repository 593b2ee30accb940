namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
    /// <summary>
    /// ContourDirrection specifies the direction of panel contour
    /// </summary>
    public enum ContourDirrection
    {
        /// <summary>
        /// The values start at 1, so 0 names neither direction.
        /// </summary>
        CLOCKWISE          = 1,

        COUNTERCLOCKWISE   = 2,
    }

}

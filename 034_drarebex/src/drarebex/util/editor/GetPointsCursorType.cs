namespace drarebex.util.editor
{
    public enum GetPointsCursorType
    {
        /// <summary>
        /// None is the default value of zero.
        /// </summary>
        None,
        Marker,
        Line,
        Rectangle,
        // 014's format tool names the rectangle cursor so.
        Square = Rectangle
    }
}

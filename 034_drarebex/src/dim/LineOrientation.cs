namespace dim {
    /// <summary>
    ///  ориентация размерной линии
    /// </summary>
    public enum LineOrientation {
        HORIZ  = 1,  //!горизонтальная
        VERT = 2,  //!вертикальня
        ALIGN = 3, //!выравненая
        /// <summary>
        /// Dimension measured point to point.
        /// </summary>
        DEEP = 4, //!элитиптич. из точки в точку
        Align3D = 5, //!07_07_2011 - 3d выравненый
        // The names 014's dimension editors use for the same orientations.
        Horizontal = HORIZ,
        HORIZONTAL = HORIZ,
        Vertical = VERT,
        al = ALIGN,
        Deeps = DEEP,
    }
}

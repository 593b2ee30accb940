namespace bm
{
    /// <summary>
    /// What the form milling geometry control edits, over a form milling or a free-form hole:
    /// the path and its place in the contour tree, its size, board side, snaps and position.
    /// </summary>
    public interface IBoardMilling
    {
        /// <summary>
        /// True when the object lies on one side of the board (the side can be chosen).
        /// </summary>
        bool ShowPlateControl { get; }
        object getFormMillingPathContour();
        object getFormMillingPathPlace();
        double SizeA { get; }
        double SizeB { get; }
        void setPath(string[] treePath, ContBase.Contour path);
        /// <summary>
        /// Gives the object what it needs from the board (sizes A and B) once the edit is done.
        /// </summary>
        void setAllDataToObject(double boardA, double boardB);
        int BoardSide { get; set; }
        int HorzSnapType { get; set; }
        int VertSnapType { get; set; }
        void setPosition(double horz, double vert);
        double PositionHorz { get; }
        double PositionVert { get; }
    }
}

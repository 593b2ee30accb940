namespace ContBase
{
    /// <summary>
    /// The kinds of contours, as the folders of a contour tree made by ContUtil.initContourTree
    /// hold them (section 0, path 1, milling 2); PATH is also the path flag of ContPath.ObjType
    /// (IContConst_Fields.PATH).
    /// </summary>
    public class ContourType
    {
        public const int PATH = IContConst_Fields.PATH;
        public const int FormMilling = 2;
    }

    /// <summary>
    /// Kinds of paths by what they outline; a board's outline carries Contour's board-folder bit.
    /// </summary>
    public enum ObjType
    {
        BOARD_CONT = IContConst_Fields.CONTOUR,
    }
}

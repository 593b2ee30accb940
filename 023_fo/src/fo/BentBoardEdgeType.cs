namespace fo
{
    /// <summary>
    /// The three edge types of a bent board's ends (BentBoard.LeftEdgeType/RightEdgeType, the common edge
    /// type 1..3 of the round board dialog), as 017's XML export reads them.
    /// </summary>
    public class BentBoardEdgeType
    {
        public const int NoTrim = 1;
        public const int SideTrim = 2;
        public const int SideBackTrim = 3;
    }
}

namespace fo.Edges
{
    /// <summary>
    /// Shapes of the straight end edges of a bent board (BentBoard's left and right edge types),
    /// numbered from 1 as the bent panel dialog's three types and 033's panel drawing read them.
    /// </summary>
    public class EdgeObj
    {
        public const int ROUND = 1;
        public const int RECTANGULAR = 2;
        public const int USER = 3;
    }
}

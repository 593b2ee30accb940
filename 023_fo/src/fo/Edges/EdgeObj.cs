namespace fo.Edges
{
    /// <summary>
    /// Shapes of the straight end edges of a bent board (BentBoard's left and right edge types).
    /// </summary>
    public class EdgeObj
    {
        public const int ROUND = 0;
        public const int RECTANGULAR = 1;
        public const int USER = 2;
    }
}

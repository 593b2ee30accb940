namespace fo.Edges
{
    /// <summary>
    /// Placings of a radius dimension (DimensionDraw.new_rad's typ): text to the right or to the
    /// left, below the arc.
    /// </summary>
    public class Disp
    {
        public const int mdRadRd = 3;
        public const int mdRadLd = 4;
    }
}

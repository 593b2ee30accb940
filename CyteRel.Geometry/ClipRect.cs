namespace CyteRel.Geometry
{
    /// <summary>
    /// An axis-parallel rectangle on the plane: corner (x, y), width and height. Used to keep
    /// things that are placed (dimension texts, parts on a sheet) from lying over each other.
    /// </summary>
    public class ClipRect
    {
        public double x;
        public double y;
        public double width;
        public double height;

        public ClipRect(double x, double y, double width, double height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// True when the two rectangles have inner points in common; rectangles that only touch
        /// along an edge do not cross.
        /// </summary>
        public bool crossrect(ClipRect r)
        {
            return x < r.x + r.width && r.x < x + width && y < r.y + r.height && r.y < y + height;
        }
    }
}

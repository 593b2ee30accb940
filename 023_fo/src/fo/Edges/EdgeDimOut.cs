/*
 * Holds four double offsets, one per side (left, right, top, bottom). The constructor sets them,
 * and virtual properties read and write them.
 */
using drarebex.geom;
using drarebex.util;
using ContBase;

namespace fo.Edges
{
    public class EdgeDimOut
    {
        // Backing fields.
        double _left;
        double _right;
        double _top;
        double _bottom;

        public EdgeDimOut(double left, double right, double top, double bottom)
        {
            _left = left;
            _right = right;
            _top = top;
            _bottom = bottom;
        }

        /// <summary>
        /// The setters do no checks, so negative or NaN values are stored as given.
        /// </summary>
        public virtual double Left { get { return _left; } set { _left = value; } }

        public virtual double Right { get { return _right; } set { _right = value; } }

        public virtual double Top { get { return _top; } set { _top = value; } }

        public virtual double Bottom { get { return _bottom; } set { _bottom = value; } }
    }
}

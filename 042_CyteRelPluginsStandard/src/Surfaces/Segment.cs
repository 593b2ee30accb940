using System.Linq;
using CVector = Geometry.CVector;

namespace CyteRel.Plugins.Standard.Surfaces
{
    /// <summary>
    /// This class is the class of straight line segment on the plane, which 
    /// inherited from straight line class. The feature of this class is
    /// presence of bounds (start, end).
    /// </summary>
    public class Segment : Line_2d
    {
        /// <summary>
        /// The bounding box of the end points. It must be refreshed after every change to start or
        /// end.
        /// </summary>
        private double minx, maxx, miny, maxy; // Additional parameters to increase productivity of "is_in" method

        /// <summary>
        /// The default constructor.
        /// </summary>
        /// <returns>Do nothing.</returns>
        public Segment() { }

        /// <summary>
        /// This hides Line_2d.InitGeometry rather than overriding it. Each constructor and ReInit
        /// therefore calls both the base version and this one.
        /// </summary>
        private void InitGeometry()
        {
            minx = start.Value(0) <= end.Value(0) ? start.Value(0) : end.Value(0);
            miny = start.Value(1) <= end.Value(1) ? start.Value(1) : end.Value(1);
            maxx = start.Value(0) > end.Value(0) ? start.Value(0) : end.Value(0);
            maxy = start.Value(1) > end.Value(1) ? start.Value(1) : end.Value(1);
        }

        /// <summary>
        /// The constructord with two vector's parameters.
        /// </summary>
        /// <param name="v1">line's starting point.</param>
        /// <param name="v2">line's ending point.</param>
        public Segment(CVector v1, CVector v2)
            : base(v1, v2)
        {
            InitGeometry();
        }

        /// <summary>
        /// The constructord with a pair of double array's parameters
        /// that is used instead of two vector parameters.
        /// </summary>
        /// <param name="v1">coordinates of line's starting point.</param>
        /// <param name="v2">coordinates of line's ending point.</param>
        public Segment(double[] v1, double[] v2)
            : base ( new CVector(v1), new CVector(v2) )
        { 
            InitGeometry();
        }


        /// <summary>
        /// The constructord with 4 double values as parameters.
        /// </summary>
        /// <param name="x1">X coordinate of starting point of a line.</param>
        /// <param name="y1">Y coordinate of starting point of a line.</param>
        /// <param name="x2">X coordinate of ending point of a line.</param>
        /// <param name="y2">Y coordinate of ending point of a line.</param>
        public Segment(double x1, double y1, double x2, double y2)
            : base (x1, y1, x2, y2)
        {
            InitGeometry();
        }	

        /// <summary>
        /// This is a method to reinitialize a line segment.
        /// </summary>
        /// <param name="x1">X coordinate of starting point of a line.</param>
        /// <param name="y1">Y coordinate of starting point of a line.</param>
        /// <param name="x2">X coordinate of ending point of a line.</param>
        /// <param name="y2">Y coordinate of ending point of a line.</param>
        public override void ReInit(double x1, double y1, double x2, double y2)
        {
            // The base call must come first, so that the bounding box is built from the updated
            // end points.
            base.ReInit(x1, y1, x2, y2);
            InitGeometry();
        }

        /// <summary>
        /// This is a method to reinitialize a line segment.
        /// </summary>
        /// <param name="v1">Line star's point.</param>
        /// <param name="v2">Line end's point.</param>
        public override void ReInit(CVector v1, CVector v2)
        {
            base.ReInit(v1, v2);
            InitGeometry();
        }

        /// <summary>
        /// This is a method to reinitialize a line segment.
        /// </summary>
        /// <param name="v1">Line star's point coordinates.</param>
        /// <param name="v2">Line end's point coordinates.</param>
        public override void ReInit(double[] v1, double[] v2)
        {
            base.ReInit(v1, v2);
            InitGeometry();
        }

        /// <summary>
        /// Verify whether a specified point is belong 
        /// to a line segment or not.
        /// </summary>
        /// <param name="point">The point which will be verified.</param>
        /// <returns>true whether a specified point is belong 
        ///    to a line segment, false in a contrary.</returns>
        public virtual bool IsIn(double[] point)
        {
            // This is only a bounding-box test. It is meaningful for points already known to lie
            // on the line, such as the intersection points tested below. The bounds are inclusive,
            // so end points count as inside.
            return  (point[0] >= minx && point[0] <= maxx) 
                 && (point[1] >= miny && point[1] <= maxy);
        }	

        /// <summary>
        /// Verify whether a specified point is belone 
        /// to a segment line or not.
        /// </summary>
        /// <param name="point">The point which will be verified.</param>
        /// <returns>true whether a specified point is belone 
        ///    to a segment line, false in a contrary.</returns>
        public virtual bool IsIn(CVector point)
        {
            return (IsIn(point.GetSource()));
        }

        /// <summary>
        /// Determine the intersection of a current line segment
        /// and a specified one.
        /// </summary>
        /// <param name="s">A specified line segment.</param>
        /// <returns>true if a current line segment is intersect a specified one.</returns>
        public virtual bool Intersect(Segment s)
        {
            CVector pntRes = new CVector();
            // There are three conditions: the lines cross, and the crossing point lies within the
            // bounds of both segments. Collinear overlapping segments give false.
            return (base.Intersect(s, pntRes) && IsIn(pntRes) && s.IsIn(pntRes));
        }

        /// <summary>
        /// Determine the intersection of a current line segment
        /// and a specified one and calculate the point of intersection
        /// if it does exist.
        /// </summary>
        /// <param name="s">A specified line segment.</param>
        /// <param name="pntRes">The point of intersection.</param>
        /// <returns>true if a current line segment is intersect a specified one.</returns>
        public virtual bool Intersect(Segment s, CVector pntRes)
        {
            return (base.Intersect(s, pntRes) && IsIn(pntRes) && s.IsIn(pntRes));
        }			

    }
}

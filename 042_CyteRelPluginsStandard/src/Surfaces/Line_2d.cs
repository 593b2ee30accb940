using System;
using System.Linq;
using CVector = Geometry.CVector;

namespace CyteRel.Plugins.Standard.Surfaces
{
    /// <summary>
    /// This class is the class of straight line on the plane.
    /// Wherein laid straight line equation has the form
    /// Ax+By+C=0 (A^2+B^2=1).
    /// </summary>
    public class Line_2d
    {
        /// <summary>
        /// Sine of direction angle from positive direction axe OX to
        /// a specified straight line.
        /// </summary>
        protected internal double A; // Sine of direction angle from positive direction axe OX

        /// <summary>
        /// Cosine of direction angle from positive direction axe OX to
        ///a specified straight line.
        /// </summary>
	    protected internal double B; // Cosine of direction angle from positive direction axe OX

        /// <summary>
        /// Free member in straight line equation.
        /// </summary>
	    protected internal double C; // Free member in line equation

	    /// <summary>
	    /// Start point of a straight line (2d).
	    /// </summary>
	    protected internal CVector start;  // Start point of a line

	    /// <summary>
	    /// End point of a straight line (2d).
	    /// </summary>
	    protected internal CVector end;    // End point of a line

        /// <summary>
        /// Tolerance used by Intersect to treat two lines as parallel.
        /// </summary>
        internal static double ZERO_COMPUTER =  1.0E-15;

        private void InitGeometry()
        {
            // dir is normalised, so A² + B² = 1 holds and Value gives a signed distance. If start
            // equals end, dir has zero length and the coefficients depend on what Normalize does.
            CVector dir = CVector.VSubtract(end, start);
            dir.Normalize();
            // The normal is (−dy, dx), the direction rotated by +90°. For example, the direction
            // (1,0) gives A = 0 and B = 1.
            A = -dir.Value(1);
            B =  dir.Value(0);
            // C is chosen so that start satisfies the equation, that is, Value(start) = 0.
            C = -(start.Value(0) * A + start.Value(1) * B);
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Line_2d()
        {
            // The default constructor does not call InitGeometry, so A, B and C stay 0 until
            // ReInit is called.
            start = new CVector();
            end = new CVector();
        }

        /// <summary>
        /// The constructor with two dimentional vector
        /// as its parameter.
        /// </summary>
        /// <param name="s">start of a line, angle point.</param>
        /// <param name="e">end of a line.</param>
        public Line_2d(CVector s, CVector e)
        {
            start = new CVector(s);
            end = new CVector(e);
            InitGeometry();
        }

        /// <summary>
        /// The constructor with four parameters as coordinates of all points of
        /// a line.
        /// </summary>
        /// <param name="x1">start's X coordinate of a line.</param>
        /// <param name="y1">start's Y coordinate of a line.</param>
        /// <param name="x2">end's X coordinate of a line.</param>
        /// <param name="y2">end's Y coordinate of a line.</param>
        public Line_2d(double x1, double y1, double x2, double y2)
        {
            start = new CVector(x1, y1, 0.0);
            end = new CVector(x2, y2, 0.0);
            InitGeometry();
        }	

        /// <summary>
        /// This is a method to reinitialize the straight line.
        /// </summary>
        /// <param name="x1">new start's X coordinate.</param>
        /// <param name="y1">new start's Y coordinate.</param>
        /// <param name="x2">new end's X coordinate.</param>
        /// <param name="y2">new end's Y coordinate.</param>
        public virtual void ReInit(double x1, double y1, double x2, double y2)
        {
            start.ReInit(x1, y1, 0.0);
            end.ReInit(x2, y2, 0.0);
            InitGeometry();
        }

        /// <summary>
        /// Method to reinitialize the straight line.
        /// </summary>
        /// <param name="v1">new start's vector.</param>
        /// <param name="v2">new end's vector.</param>
        public virtual void ReInit(CVector v1, CVector v2)
        {
            start.ReInit(v1);
            end.ReInit(v2);
            InitGeometry();
        }

        /// <summary>
        /// Method to reinitialize the straight line.
        /// </summary>
        /// <param name="v1">new start's vector.</param>
        /// <param name="v2">new end's vector.</param>
        public virtual void ReInit(double[] v1, double[] v2)
        {
            start.ReInit(v1);
            end.ReInit(v2);
            InitGeometry();
        }	

        /// <summary>
        /// Get straight line's start.
        /// </summary>
        /// <returns>straight line's start in vector type.</returns>
        public CVector getStart()
        {
            return start;
        }

        /// <summary>Get straight line's end.
        /// </summary>
        /// <returns>straight line's end in vector type.</returns>
        public CVector getEnd()
        {
            return end;
        }

        /// <summary>
        /// Calculate the value of line equation.
        /// </summary>
        /// <param name="x">X coordinate of an analyse point.</param>
        /// <param name="y">Y coordinate of an analyse point.</param>
        /// <returns>The value of Ax+By+C.</returns>
        public double Value(double x, double y)
        {
            return A * x + B * y + C;
        }

        /// <summary>
        /// Calculate the distance between the specified point
        /// and a straight line.
        /// </summary>
        /// <param name="point">the analyse point.</param>
        /// <returns>distance between the specified point
        /// and a straight line.</returns>
        public double Distance(CVector point)
        {
            // Only x and y are used; any z component of the point is ignored.
            return Math.Abs(A * point.Value(0) + B * point.Value(1) + C);
        }	

        /// <summary>
        /// Calculate the distance between a point with coordinates x,y and
        /// a straight line.
        /// </summary>
        /// <param name="x">X coordinate of a specified point.</param>
        /// <param name="y">Y coordinate of a specified point.</param>
        /// <returns>distance between the specified point
        /// and a straight line.</returns>
        public double Distance(double x, double y)
        {
            return Math.Abs(A * x + B * y + C);
        }	

        /// <summary>
        /// Calculate a normal to a straight line.
        /// </summary>
        /// <param name="normal">this vector will get the results.</param>
        public void Normal(CVector normal)
        { // normal must be ready for works
            // The caller must pass an existing vector; it is filled in place.
            normal.ReInit(A, B, 0.0);
        }	

        /// <summary>
        /// Calculate the intersection between a specified straight
        /// line and a current one. If the both straight line are 
        /// collenear than the intersection does not exist.
        /// If there is not any intersection then +false+ will be
        /// returned, else +true+.
        /// </summary>
        /// <param name="line">the specified line.</param>
        /// <param name="pntRes">intersection between a specified straight
        /// line and a current one.</param>
        /// <returns>true if the intersection does exist, else false.</returns>
        public bool Intersect(Line_2d line, CVector pntRes)
        {
            double dx, dy, det, t;
            dx = line.getStart().Value(0) - start.Value(0);
            dy =  line.getStart().Value(1) - start.Value(1);
            // det is the cross product of the two unit directions and is zero for parallel or
            // collinear lines.
            det = B*line.A - line.B*A;
            if (Math.Abs(det) < ZERO_COMPUTER) return false;

            // t is the distance along this line's unit direction (B, −A) from start to the
            // crossing point.
            t = (dx * line.A + line.B*dy) / det;
            // The point is written only when true is returned; on false, pntRes keeps its previous
            // value.
            pntRes.ReInit( (double) (start.Value(0) + t * B),
                           (double) (start.Value(1) - t * A),
                           0.0);
            return true;
        }
        
    }
}

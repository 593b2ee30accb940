/*
 * Represents a 2D segment both by its two endpoints and by a normalized equation A·x + B·y + C =
 * 0, where (A, B) is the unit normal to the left of the start-to-end direction. Every constructor
 * and ReInit overload re-derives A, B and C from the endpoints, which keeps the two forms
 * consistent. Funct, the simple Distance overloads, normal and tangent read only the coefficients.
 * Middle, PointOn and IsPointOn read the endpoints. Results are written into caller-supplied
 * PVector, PLine or DoubleMy objects, and Draw sends the segment to bCAD at z = 0.
 */
using System;

using CyteRel.bCAD4;

namespace drarebex.geom.g2D
{   
    public class PLine : PObject
    {
        // start and end points of the object
        private PVector start_Renamed_Field, end_Renamed_Field;
        // Function coefficients   A * x + B * y + C
        private double A, B, C;
        //+ ==================================================================================================
        public PLine(PVector P1, PVector P2)
            : base(1)
        {
            // The endpoints are copied into new vectors, so later changes to P1 or P2 do not move
            // the line.
            start_Renamed_Field = new PVector(P1.xarg, P1.yarg);
            end_Renamed_Field = new PVector(P2.xarg, P2.yarg);

            PVector v_v0v1 = new PVector();
            end_Renamed_Field.Subtract(start_Renamed_Field, v_v0v1);
            double len = v_v0v1.Length();
            // Normalizing makes A·x + B·y + C the signed distance to the line. For start (0,0) and
            // end (3,4): direction (0.6, 0.8), A = -0.8, B = 0.6, C = 0. Equal endpoints give len
            // 0 and an infinite 1/len.
            v_v0v1.MultL(1 / len);
            // Find coefficients for function
            A = -v_v0v1.yarg; B = v_v0v1.xarg;
            // C is chosen so that the start point satisfies the equation.
            C = -(start_Renamed_Field.xarg * A + start_Renamed_Field.yarg * B);
        }
        //+ ==================================================================================================
        public PLine(double x1, double y1, double x2, double y2)
            : base(1)
        {
            start_Renamed_Field = new PVector(x1, y1);
            end_Renamed_Field = new PVector(x2, y2);

            PVector v_v0v1 = new PVector();
            end_Renamed_Field.Subtract(start_Renamed_Field, v_v0v1);
            double len = v_v0v1.Length();
            v_v0v1.MultL(1 / len);
            // Find coefficients for function
            A = -v_v0v1.yarg; B = v_v0v1.xarg;
            C = -(start_Renamed_Field.xarg * A + start_Renamed_Field.yarg * B);
        }

        public virtual PVector start()
        {
            return start_Renamed_Field;
        }
        //+ ==================================================================================================
        public virtual PVector end()
        {
            return end_Renamed_Field;
        }
        //+ ==================================================================================================
        public virtual double Funct(double X, double Y)
        {
            // Positive left of the start-to-end direction, negative to the right, zero on the
            // infinite line. For the (0,0)-(3,4) line, (0,5) gives 3.
            return A * X + B * Y + C;
        }
        //+ ==================================================================================================
        public virtual double Distance(PVector pnt)
        {
            // Distance to the infinite line, not to the segment; the endpoints are not consulted.
            return System.Math.Abs(A * pnt.x + B * pnt.y + C);
        }
        //+ ==================================================================================================
        public virtual double Distance(double x, double y)
        {
            return System.Math.Abs(A * x + B * y + C);
        }
        //+ ==================================================================================================
        public virtual void Normal(PVector normal)
        {
            // (A, B) is the unit start-to-end direction turned a quarter turn counterclockwise.
            normal.ReInit(A, B);
        }
        //+ ==================================================================================================
        public virtual double normal_x()
        {
            return A;
        }
        //+ ==================================================================================================
        public virtual double normal_y()
        {
            return B;
        }
        //+ ==================================================================================================
        public virtual double tangent_x()
        {
            return B;
        }
        //+ ==================================================================================================
        public virtual double tangent_y()
        {
            return -A;
        }
        //+ ==================================================================================================
        public virtual void Tangent(PVector tangent)
        {
            // (B, -A) is the unit direction from start to end.
            tangent.ReInit(B, -A);
        }
        //+ ==================================================================================================
        public virtual void ReInit(double x1, double y1, double x2, double y2)
        {
            // Calls ReInit on the endpoint vectors already held instead of creating new ones, then
            // re-derives the coefficients as the constructors do.
            start_Renamed_Field.ReInit(x1, y1);
            end_Renamed_Field.ReInit(x2, y2);

            PVector v_v0v1 = new PVector();
            end_Renamed_Field.Subtract(start_Renamed_Field, v_v0v1);
            double len = v_v0v1.Length();
            v_v0v1.MultL(1 / len);
            // Find coefficients for function
            A = -v_v0v1.yarg; B = v_v0v1.xarg;
            C = -(start_Renamed_Field.xarg * A + start_Renamed_Field.yarg * B);
        }
        //+ ==================================================================================================
        public virtual void ReInit(PLine Line)
        {
            // Only Line's endpoints are taken; A, B and C are recomputed from them rather than
            // copied.
            start_Renamed_Field.ReInit((Line.start()));
            end_Renamed_Field.ReInit((Line.end()));

            PVector v_v0v1 = new PVector();
            end_Renamed_Field.Subtract(start_Renamed_Field, v_v0v1);
            double len = v_v0v1.Length();
            v_v0v1.MultL(1 / len);
            // Find coefficients for function
            A = -v_v0v1.yarg; B = v_v0v1.xarg;
            C = -(start_Renamed_Field.xarg * A + start_Renamed_Field.yarg * B);
        }
        //+ ==================================================================================================
        public virtual void ReInit(PVector P1, PVector P2)
        {
            start_Renamed_Field.ReInit((P1.x), (P1.y));
            end_Renamed_Field.ReInit((P2.x), (P2.y));

            PVector v_v0v1 = new PVector();
            end_Renamed_Field.Subtract(start_Renamed_Field, v_v0v1);
            double len = v_v0v1.Length();
            v_v0v1.MultL(1 / len);
            // Find coefficients for function
            A = -v_v0v1.yarg; B = v_v0v1.xarg;
            C = -(start_Renamed_Field.xarg * A + start_Renamed_Field.yarg * B);
        }
        //+ ==================================================================================================
        public virtual bool Intersection(PLine line, PVector pntRes)
        {
            // coefficients and right part of lines equation
            double X1 = line.start().x - start().x, Y1 = line.start().y - start().y;
            // The magnitude of Z is the sine of the angle between the two unit directions. Near
            // zero means parallel or collinear, and pntRes is then left unchanged.
            double Z = B * line.A - line.B * A;

            // line is colinear
            if (System.Math.Abs(Z) < 1e-07)
                return false;
            else
            {
                // Putting start + T1·(B, -A) into line.A·(x - line.start.x) + line.B·(y -
                // line.start.y) = 0 gives T1 = U / Z, a distance along this line because (B, -A)
                // has unit length. Example: this (0,0)-(1,0) and line (2,-1)-(2,1) give Z = -1, U
                // = -2, T1 = 2, result (2, 0). Both lines are treated as infinite.
                double U = X1 * line.A + line.B * Y1;
                double T1 = U / Z;

                pntRes.ReInit(start().x + T1 * B, (start().y - T1 * A));

                return true;
            }
        }
        //+ ==================================================================================================
        // Creates perpendicular to Line2D in point XY
        public virtual void Perpendicular(PVector pntA, PLine lineRes)
        {
            // Runs one unit from pntA along the normal (A, B). lineRes must already hold endpoint
            // vectors, because its ReInit reuses them.
            lineRes.ReInit(pntA.x, pntA.y, pntA.x + A, pntA.y + B);
        }
        //+ ==================================================================================================
        // Creates parallel to Line2D in XY point
        public virtual void Parallel(PVector pntA, PLine lineRes)
        {
            // Runs one unit from pntA along the tangent (B, -A), so it keeps this line's
            // direction.
            lineRes.ReInit(pntA.x, pntA.y, pntA.x + B, pntA.y - A);
        }
        //+ ==================================================================================================
        public virtual void Middle(PVector pntRes)
        {
            pntRes.ReInit((start_Renamed_Field.x + end_Renamed_Field.x) / 2, (start_Renamed_Field.y + end_Renamed_Field.y) / 2);
        }
        //+ ==================================================================================================
        public virtual void PointOn(double T, PVector pnt)
        {
            // T = 0 gives start, T = 1 gives end and T = 0.5 the middle; other values extrapolate
            // along the line.
            pnt.ReInit(
                start_Renamed_Field.x * (1 - T) + end_Renamed_Field.x * T,
                start_Renamed_Field.y * (1 - T) + end_Renamed_Field.y * T);
        }
        //+ ==================================================================================================
        // Checks whether given point belongs to the line 
        public virtual int IsPointOn(PVector pntA)
        {
            double distance = Distance(pntA);

            // A point 0.0001 or more from the infinite line returns 0. Otherwise the projection
            // parameter t along start→end picks the code.
            if (distance < 0.0001)
            {
                double rX, rY, lenPow2, t;

                rX = pntA.x - (start_Renamed_Field.x);
                rY = pntA.y - (start_Renamed_Field.y);
                lenPow2 = ((end_Renamed_Field.x - start_Renamed_Field.x) * (end_Renamed_Field.x - start_Renamed_Field.x) +
                    (end_Renamed_Field.y - start_Renamed_Field.y) * (end_Renamed_Field.y - start_Renamed_Field.y));
                // t is the projection of start→pntA onto start→end, divided by the squared length.
                // For (0,0)-(3,4) and point (6,8): t = (18 + 32) / 25 = 2, so the result is 3.
                t = (rX * (end_Renamed_Field.x - start_Renamed_Field.x) + rY * (end_Renamed_Field.y - start_Renamed_Field.y)) /
                    lenPow2;

                if (t < 0.0) return 1;      // before the start point
                else if ((0 <= t) && (t <= 1)) return 2;    // on the segment
                else if (t > 1) return 3;   // after the end point
            }

            // Also reached when t is NaN, since none of the three comparisons then holds.
            return 0;
        }
        //+ ==================================================================================================
        // Calculates distance between the line and given point and the ground point
        public virtual int Distance(PVector pntA, DoubleMy distance, PVector res)
        {
            // P1 is pntA shifted by (dy, -dx) of the segment, so pntA–P1 is perpendicular to it.
            // Both pairs go to PGeoSnap.Intersection, and res is then used as the foot point.
            PVector P1 = new PVector(pntA.x + end_Renamed_Field.y - start_Renamed_Field.y, pntA.y + start_Renamed_Field.x - end_Renamed_Field.x);
            PGeoSnap.Intersection(start(), end(), pntA, P1, res);
            // The distance is returned through the DoubleMy holder. The int result is IsPointOn's
            // code for res: 1 before start, 2 within, 3 after, 0 off the line.
            distance.ReInit(Math.Sqrt((res.x - pntA.x) * (res.x - pntA.x) + (res.y - pntA.y) * (res.y - pntA.y)));

            int typ = this.IsPointOn(res);
            return typ;
        }
        //+ ==================================================================================================

        public virtual void Draw()
        {
            // The 2D endpoints become 3D points on z = 0 for bCAD.createLine, drawn in the color
            // held by the base object.
            double[] st = new double[3];
            double[] end = new double[3];
            st[0] = start_Renamed_Field.x;
            st[1] = start_Renamed_Field.y;
            st[2] = 0;

            end[0] = end_Renamed_Field.x;
            end[1] = end_Renamed_Field.y;
            end[2] = 0;

            bCAD.setColor(base.color);
            bCAD.createLine(st, end);
        }

        //+ ==================================================================================================
    }//of PLine
}

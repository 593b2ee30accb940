using System;
using CyteRel.bCAD4;

namespace Geometry
{
    /// <summary>
    /// Ellipse offset along its normal by the wall height h.
    /// </summary>
    public class PHEllipse : PCurve
    {

        // Ellipse parameters
        private double center_x, center_y, radius_a, radius_b, angle_a;

        // (A x B) (rotation matrix) * (parallel translation parameters)
        private double A_x, A_y, B_x, B_y;

        // Constant
        private double h;

        // x2/A + y2/B - 1 = 0	E(x,y)
        private double A, B;


        /// <summary>
        /// Parameter runs over 0..2π and the curve is closed. A and B are chosen so that x'^2 +
        /// y'^2 = A + B·cos 2t for the base ellipse.
        /// </summary>
        internal PHEllipse(double c_x, double c_y, double a, double b, double angle, double h)
        {
            b_interval = 0.0;
            e_interval = 2 * Math.PI;
            closed = true;
            this.h = h;
            center_x = c_x; center_y = c_y;
            radius_a = a; radius_b = b;

            // For a = 3, b = 1: A = 5, B = -4, giving a length squared of 1 at t = 0 and 9 at t =
            // π/2.
            A = (radius_a * radius_a + radius_b * radius_b) / 2.0;
            B = (radius_b * radius_b - radius_a * radius_a) / 2.0;

            angle_a = angle;
            // Columns of the rotation times the radii: (A_x, A_y) is the a axis direction scaled
            // by a, (B_x, B_y) the b axis scaled by b.
            A_x = Math.Cos(angle_a) * radius_a;
            A_y = Math.Sin(angle_a) * radius_a;
            B_x = -Math.Sin(angle_a) * radius_b;
            B_y = Math.Cos(angle_a) * radius_b;

        }


        // Constructor 2:
        // Coordinates of some center point C, axes A and B, rotation angle,
        // height of wall h
        internal PHEllipse(PVector center, double a, double b, double angle, double h)
            : this(center.x, center.y, a, b, angle, h)
        {
        }

        // Constructor 3:
        // From another Ellipse
        internal PHEllipse(PEllipse ellps, double h)
            : this(ellps.center(), ellps.radius_a(), ellps.radius_b(), ellps.angle(), h)
        {
        }

        /// <summary>
        /// Bounding circle made larger by h, since each point moves h along the normal.
        /// </summary>
        public override void InitExternalCircle()
        {
            if (External == null)
            {
                double r = (radius_a < radius_b) ? radius_b : radius_a;
                External = new PCircle(center_x, center_y, r + h);
            }
        }

        public override void InitInternalCircle()
        {
            if (Internal == null)
            {
                double r = (radius_a > radius_b) ? radius_b : radius_a;
                Internal = new PCircle(center_x, center_y, r + h);
            }
        }



        ///<summary>
        /// Gets length of norm (normal direction) squared x'^2 + y'^2
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> porm length </returns>
        private double length2_norm(double t)
        {
            // Equals the squared length of the base ellipse tangent; it is positive as long as
            // both radii are nonzero.
            return A + B * Math.Cos(2 * t);
        }

        ///<summary>
        /// Gets length of norm (normal direction)
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> porm length </returns>
        private double length_norm(double t)
        {
            return Math.Sqrt(length2_norm(t));
        }

        ///<summary>
        /// Gets first derivative of length (x'^2 + y'^2)
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> First derivative </returns>
        private double length_norm_prim1(double t)
        {
            return -B * Math.Sin(2 * t) / length_norm(t);
        }


        ///<summary>
        /// Gets second derivative of length (x'^2 + y'^2)
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> Second derivative</returns>
        private double length_norm_prim2(double t)
        {
            // Second derivative of sqrt(A + B·cos 2t); w1 cubed is the shared denominator.
            double w1 = length_norm(t);
            double w3 = w1 * w1 * w1;
            return -(B * B * Math.Sin(2 * t) * Math.Sin(2 * t) +
                2 * B * Math.Cos(2 * t) * w1 * w1) / w3;
        }


        /**
         * PCurve abstract methods
         */
        ///<summary>
        /// Gets x argument derivative of degree 0f t !
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> x(t) </returns>
        public override double x_arg_prim0(double t)
        {
            double cos_t = Math.Cos(t);
            double sin_t = Math.Sin(t);

            // wh1 is the base ellipse point; wh2/length is the unit normal x component, scaled by
            // h below.
            double wh1 = A_x * cos_t + B_x * sin_t + center_x;
            double wh2 = -A_y * sin_t + B_y * cos_t;
            double length2_x = length_norm(t);
            return wh1 + wh2 * h / length2_x;
        }

        ///<summary>
        /// Gets y argument derivative of degree 0f t !
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> y(t) </returns>
        public override double y_arg_prim0(double t)
        {
            double cos_t = Math.Cos(t);
            double sin_t = Math.Sin(t);
            double wh1 = A_y * cos_t + B_y * sin_t + center_y;
            double wh2 = A_x * sin_t - B_x * cos_t;
            double length2_x = length_norm(t);
            return wh1 + wh2 * h / length2_x;
        }


        ///<summary>
        /// Gets x argument derivative of degree 1f t
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> x'(t) </returns>
        public override double x_arg_prim1(double t)
        {
            double cos_t = Math.Cos(t);
            double sin_t = Math.Sin(t);
            double wh1 = -A_x * sin_t + B_x * cos_t;
            double wh2 = -A_y * sin_t + B_y * cos_t;
            double wh3 = -A_y * cos_t - B_y * sin_t;
            double length2_x = length2_norm(t);
            double length_x = Math.Sqrt(length2_x);
            double len_prim = length_norm_prim1(t);
            // Quotient rule on the normal term h·wh2/length, with len_prim as the derivative of
            // the length.
            return wh1 + h * (wh3 * length_x - wh2 * len_prim) / length2_x;
        }

        ///<summary>
        /// Gets y argument derivative of degree 1f t
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> y'(t) </returns>
        public override double y_arg_prim1(double t)
        {
            double cos_t = Math.Cos(t);
            double sin_t = Math.Sin(t);
            double wh1 = -A_y * sin_t + B_y * cos_t;
            double wh2 = A_x * sin_t - B_x * cos_t;
            double wh3 = A_x * cos_t + B_x * sin_t;
            double length2_x = length2_norm(t);
            double length_x = Math.Sqrt(length2_x);
            double len_prim = length_norm_prim1(t);
            return wh1 + h * (wh3 * length_x - wh2 * len_prim) / length2_x;
        }

        ///<summary>
        /// Gets x argument derivative of degree 2f t
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> x''(t) </returns>
        public override double x_arg_prim2(double t)
        {
            double cos_t = Math.Cos(t);
            double sin_t = Math.Sin(t);
            double wh1 = -A_x * cos_t - B_x * sin_t;
            double wh2 = -A_y * sin_t + B_y * cos_t;
            double wh4 = -A_y * cos_t - B_y * sin_t;
            double wh3 = A_y * sin_t - B_y * cos_t;

            double length2_x = length2_norm(t);
            double length_x = Math.Sqrt(length2_x);
            double length3_x = length2_x * length_x;

            double len_p1 = length_norm_prim1(t);
            double len_p1_2 = len_p1 * len_p1;
            double len_p2 = length_norm_prim2(t);

            // Second derivative of the offset term: wh3/length_x is written out in full; the
            // remaining terms come from differentiating the quotient.
            return wh1 + h * (wh3 / length_x - wh2 * len_p2 / length2_x -
            2 * wh4 * len_p1 / length2_x + 2 * wh2 * len_p1_2 / length3_x);
        }

        ///<summary>
        /// Gets y argument derivative of degree 2f t
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> y''(t) </returns>
        public override double y_arg_prim2(double t)
        {
            double cos_t = Math.Cos(t);
            double sin_t = Math.Sin(t);

            double wh1 = -A_y * cos_t - B_y * sin_t;
            double wh2 = A_x * sin_t - B_x * cos_t;
            double wh4 = A_x * cos_t + B_x * sin_t;
            double wh3 = -A_x * sin_t + B_x * cos_t;

            double length2_x = length2_norm(t);
            double length_x = Math.Sqrt(length2_x);
            double length3_x = length2_x * length_x;

            double len_p1 = length_norm_prim1(t);
            double len_p1_2 = len_p1 * len_p1;
            double len_p2 = length_norm_prim2(t);

            return wh1 + h * (wh3 / length_x - wh2 * len_p2 / length2_x -
                2 * wh4 * len_p1 / length2_x + 2 * wh2 * len_p1_2 / length3_x);
        }

        ///<summary>
        /// Intersection search when we have a line segment OA, PHEllipse has exact one solution.
        /// Interval bisection method is used.
        ///</summary>
        ///<param name="pntA"> Outer point of segment </param>
        ///<returns> Intersection parameter, -1 if none </returns>
        public override double ParamIntersectionWithAxisOA
                                               (PVector pntA)
        {
            double a1, a2, a3;

            a1 = pntA.x - center_x;
            a2 = pntA.y - center_y;
            a3 = Math.Sqrt(a1 * a1 + a2 * a2);

            // A point at the center gives no direction, so -1 is returned as the no-result value.
            if (a3 < 1e-100) return -1.0;

            // and calculate intersection with line, which should be defined
            // by ParamIntersectionWithAxisOA and and point (c_x, c_y)
            double r1 = radius_a + radius_b + h;
            a1 = a1 * r1 / a3 + center_x;
            a2 = a2 * r1 / a3 + center_y;

            PLine Line = new PLine(center_x, center_y, a1, a2);

            double param1 = 0;
            // Scans the parameter in steps of π/3 for a subrange that crosses the segment, and
            // gives up once param2 passes 10 (past 2π).
            double param2 = Math.PI / 3;
            double param = param2;
            // interval length
            while (!IntersectionWithSegment(Line, param1, param2))
            {
                param1 += param;
                param2 += param;
                if (param2 > 10) break;
            }

            double paramAverage = (param1 + param2) / 2;
            // Bisection down to a width of 1e-12 on the bracket found above.
            do
            {
                if (IntersectionWithSegment(Line, param1, paramAverage))
                {
                    param2 = paramAverage;
                }
                else
                {
                    param1 = paramAverage;
                }
                paramAverage = (param1 + param2) / 2;
            }
            while (Math.Abs(param2 - param1) > 0.000000000001);
            return paramAverage;
        }

        ///<summary>
        /// Defines whether line segment OA hits PHEllipse. If yes calculates intercection point
        ///</summary>
        ///<param name="pntA"> Outer point of segment </param>
        ///<param name="pntRes"> Intersection point </param>
        ///<returns> True - there is intersection  False - else </returns>
        public override bool IntersectionWithAxisOA(PVector pntA, PVector pntRes)
        {
            double t = ParamIntersectionWithAxisOA(pntA);
            // Compares exactly with the -1.0 that ParamIntersectionWithAxisOA returns when there
            // is no direction.
            if (t == -1.0) return false;
            pntRes.ReInit(x_arg_prim0(t), y_arg_prim0(t));
            return true;
        }
    }
}

using CyteRel.bCAD4;

namespace Geometry
{
    ///<summary>
    /// Line segment as a parametric curve.
    ///</summary>
    public class ALine : PCurve
    {

        internal PVector start;
        internal PVector end;
        /// <summary>
        /// A null line leaves start and end null, and the evaluation methods then throw.
        /// </summary>
        internal ALine(PLine line)
        {
            if (line == null) return;

            start = line.start();
            end = line.end();
            closed = false;
            b_interval = 0.0;
            e_interval = 1.0;

        }


        /// <summary>
        /// A segment has no center, so neither bounding circle is made.
        /// </summary>
        public override void InitExternalCircle()
        {
        }

        public override void InitInternalCircle()
        {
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
            // Linear interpolation: t = 0 gives start and t = 1 gives end.
            return start.x * (1.0 - t) + end.x * t;
        }

        ///<summary>
        /// Gets y argument derivative of degree 0f t !
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> y(t) </returns>
        public override double y_arg_prim0(double t)
        {
            return start.y * (1.0 - t) + end.y * t;
        }


        ///<summary>
        /// Gets x argument derivative of degree 1f t
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> x'(t) </returns>
        public override double x_arg_prim1(double t)
        {
            return end.x - start.x;
        }

        ///<summary>
        /// Gets y argument derivative of degree 1f t
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> y'(t) </returns>
        public override double y_arg_prim1(double t)
        {
            return end.y - start.y;
        }

        ///<summary>
        /// Gets x argument derivative of degree 2f t
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> x''(t) </returns>
        public override double x_arg_prim2(double t)
        {
            return 0;
        }

        ///<summary>
        /// Gets y argument derivative of degree 2f t
        ///</summary>
        ///<param name="t"> Normal parameter </param>
        ///<returns> y''(t) </returns>
        public override double y_arg_prim2(double t)
        {
            return 0;
        }

        public override void Draw()
        {
            //Draws segment

            double[] pnt1 = new double[3];
            double[] pnt2 = new double[3];
            pnt1[0] = start.x;
            pnt1[1] = start.y;
            pnt1[2] = 0;

            pnt2[0] = end.x;
            pnt2[1] = end.y;
            pnt2[2] = 0;
            bCAD.setColor(color);
            bCAD.createLine(pnt1, pnt2);
        }
    }
}

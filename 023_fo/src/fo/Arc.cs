/*
 * Models a circular arc in the XY plane from a centre, a radius, and start and end angles in
 * radians, with angleS choosing which end the arc is walked from. getAngPoint turns an angle into
 * a point in polar form, and the other methods build on it. getPoints samples the arc evenly,
 * getPoint solves for x at a given y, and getContItem converts the arc into a ContBase.Arc. The
 * constructors cache the lower and higher y of the two end points, and getPoint uses them to
 * reject heights outside that band. getZ coordinates are always 0 in the returned arrays.
 */
using System;

namespace fo
{
    public class Arc : IGeom
    {

        static public readonly double _2pi = 2 * Math.PI;

        public double xc, yc, r;
        public bool angleS;	        //Типа начальный угол задан или конечный
        public double as_Renamed, ae;		//Углы начальный и конечный
        private double y_s, y_e;	//Минимальный и максимальный y

        /// <summary>
        /// The default is a full turn of radius 100 at the origin, so both end points sit at about
        /// (100, 0) and the cached y band is about [0, 0].
        /// </summary>
        public Arc()
        {
            xc = yc = 0;
            r = 100;
            as_Renamed = 0;
            ae = 2 * Math.PI;
            angleS = true;
            double ys = getAngPoint(as_Renamed).y;
            double ye = getAngPoint(ae).y;

            y_s = Math.Min(ys, ye);
            y_e = Math.Max(ys, ye);
        }

        public Arc(double xc, double yc, double r, bool angleS, double as_Renamed, double ae)
        {
            this.xc = xc;
            this.yc = yc;
            this.r = r;
            this.angleS = angleS;
            this.as_Renamed = as_Renamed;
            this.ae = ae;
            // The angle fields must already be assigned here, because getAngPoint reads as_Renamed
            // and ae.
            double ys = getAngPoint(as_Renamed).y;
            double ye = getAngPoint(ae).y;

            y_s = Math.Min(ys, ye);
            y_e = Math.Max(ys, ye);
        }

        /// <summary>
        /// The copy constructor takes the cached y band from the source instead of recomputing it.
        /// </summary>
        public Arc(Arc arc)
        {
            xc = arc.xc;
            yc = arc.yc;
            r = arc.r;
            angleS = arc.angleS;
            as_Renamed = arc.as_Renamed;
            ae = arc.ae;
            y_s = arc.y_s;
            y_e = arc.y_e;
        }

        #region IGeom Members

        /// <summary>
        /// With angleS true the walk starts at as_Renamed, and with angleS false it starts at ae;
        /// getLastPoint returns the opposite end.
        /// </summary>
        public virtual double[] getFirstPoint()
        {
            Point2D t = angleS ? BeginPoint : EndPoint;
            double[] res = { t.x, t.y, 0 };
            return res;
        }

        public virtual double[] getLastPoint()
        {
            Point2D t = angleS ? EndPoint : BeginPoint;
            double[] res = { t.x, t.y, 0 };
            return res;
        }

        /// <summary>
        /// The result is built from the centre, a point on the +x axis (S0), a point on the +y axis
        /// (S1), the angle limits and a final Math.PI / 9 (20°). For reversed arcs, S0 moves to the
        /// −x side and the angles are mirrored through π − angle, e.g. as = 0, ae = π/2 become 0.5π
        /// and π. Any exception from the ContBase constructor is logged and null is returned.
        /// </summary>
        public virtual ContBase.ContItem getContItem()
        {
            double[] c = { xc, yc, 0 };
            double[] S0 = { xc + r, yc, 0 };
            double[] S1 = { xc, yc + r, 0 };
            double _as = as_Renamed;
            double _ae = ae;

            if (!angleS)
            {
                S0[0] -= 2 * r;
                _as = Math.PI - ae;
                _ae = Math.PI - as_Renamed;
            }

            ContBase.ContItem ci;
            try
            {
                ci = new ContBase.Arc(c, S0, S1, _as, _ae, Math.PI / 9);
            }
            catch (Exception e)
            {
                drarebex.sys.baseDir.traceErrorMessage(e);
                ci = null;
            }
            return ci;
        }

        public virtual Point2D getAngPoint(double angle)
        {
            // This returns null only when angle is at once below as_Renamed and above ae, which
            // needs as_Renamed > ae. Every other angle gets a point, including angles outside the
            // arc.
            if (angle < as_Renamed && angle > ae)
                return null;

            Point2D t = new Point2D();
            t.x = xc + r * Math.Cos(angle);
            t.y = yc + r * Math.Sin(angle);
            return t;
        }

        public Point2D BeginPoint { get { return getAngPoint(as_Renamed); } }
        public virtual Point2D EndPoint { get { return getAngPoint(ae); } }

        /// <summary>
        /// Raises ae by whole turns until it is no longer below as_Renamed, e.g. as = 5, ae = 1
        /// gives ae ≈ 7.28. The stored field is changed.
        /// </summary>
        private void adjustAngles()
        {
            normAngle(as_Renamed);
            normAngle(ae);
            while (as_Renamed > ae)
            {
                ae += _2pi;
            }
        }

        /// <summary>
        /// Adds 2π until the value is non-negative; values above 2π are left as they are, e.g. −1 →
        /// 5.28 and 7 → 7.
        /// </summary>
        private double normAngle(double val)
        {
            double norm = val;
            while (norm < 0)
            {
                norm += _2pi;
            }
            return norm;
        }

        private bool isInsideY(double test)
        {
            if (test < y_s || test > y_e)
                return false;
            return true;
        }

        /// <summary>
        /// Asin gives ang1 in [−π/2, π/2], the right half of the circle. ang2 is ang1 raised by
        /// whole turns to at least as_Renamed. If that still overshoots ae by more than
        /// FurnitureObject.tolerance, the point on the left half (xc − r·cos) is used instead.
        /// Example: centre (0, 0), r = 1, as = −π/2, ae = π/2, y = 0.5 gives ang1 = π/6, which is
        /// within range, so x ≈ 0.87.
        /// </summary>
        public virtual Point2D getPoint(double x, double y)
        {
            if (!isInsideY(y))
                return null;

            // This runs before the comparison with ae so that ae is at or above as_Renamed; it
            // also changes the arc permanently.
            adjustAngles();

            double sinv = y - yc;
            double ang1 = Math.Asin(sinv / r);
            double ang2 = ang1;

            // нормируем на 2Пи
            while (ang2 < as_Renamed)
            {
                ang2 += _2pi;
            }

            Point2D p = new Point2D();
            p.y = y;

            if (ang2 - ae > FurnitureObject.tolerance)
            {
                p.x = -r * Math.Cos(ang1) + xc;
            }
            else
            {
                p.x = r * Math.Cos(ang1) + xc;
            }

            return p;
        }

        /// <summary>
        /// A count of 1 or less gives null, and equal raw angles give just the begin point whatever
        /// the count. Otherwise count points are spaced evenly and include both ends, walking
        /// backwards from end when angleS is false. For example, start 0, end π and count 3 give
        /// angles 0, π/2 and π.
        /// </summary>
        public virtual Point2D[] getPoints(int count)
        {
            if (count <= 1)
                return null;

            if (as_Renamed == ae)
                return new Point2D[] { BeginPoint };

            // нормируем на 2Пи
            double start = normAngle(as_Renamed);
            double end = normAngle(ae);

            while (start > end)
            {
                end += _2pi;
            }

            // массив точек
            Point2D[] arr = new Point2D[count];

            //шаг по углу
            double step = (end - start) / (count - 1);

            // начало отсчета
            double angle = start;
            if (!angleS)
            {
                step *= -1;
                angle = end;
            }

            for (int i = 0; i < count; i++)
            {
                arr[i] = getAngPoint(angle);
                angle += step;
            }

            return arr;
        }

        /// <summary>
        /// Uses the raw stored angles without normalising, e.g. r = 2, as = 0, ae = π/2 gives π.
        /// </summary>
        public virtual double getLength()
        {
            return Math.Abs(r * (ae - as_Renamed));
        }
        #endregion

        /// <summary>
        /// Compares the six defining fields exactly, with no tolerance; the cached y band is not
        /// compared.
        /// </summary>
        public bool equals(Arc arc)
        {
            if (xc != arc.xc)
                return false;

            if (yc != arc.yc)
                return false;

            if (r != arc.r)
                return false;

            if (angleS != arc.angleS)
                return false;

            if (as_Renamed != arc.as_Renamed)
                return false;

            if (ae != arc.ae)
                return false;

            return true;
        }
    }
}

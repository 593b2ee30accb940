/*
 * Static planar geometry helpers: point distance through PVector, real roots of A·t² + 2B·t + C
 * written into caller-owned DoubleMy holders, a segment-crossing test, the direction angle between
 * two points, and a search for the polyline edge nearest a point after a transform. Apart from
 * Distance, the methods share no state and don't call each other.
 */
using System;

namespace drarebex.geom.g2D
{
    public class Util
    {
        public static double Distance(PVector p1, PVector p2)
        {
            return p1.Distance(p2);
        }

        /// <summary>
        /// Solves A·t² + 2B·t + C = 0, so the discriminant is B² − A·C and the roots are (−B ±
        /// √disc)/A. For example, A=1, B=−3, C=8 gives disc 1 and roots 4 and 2. The return value
        /// is the number of roots written. On 0 both holders stay untouched. A zero discriminant
        /// writes the same root to both holders and still returns 2.
        /// </summary>
        public static int equation_quadr(double A, double B, double C, DoubleMy t1, DoubleMy t2)
        {
            double disc = B * B - C * A;
            if (disc < 0) return 0;
            // With A zero, disc is B², which is never negative, so the check above can't reject
            // it. The equation is then linear, 2B·t + C = 0.
            if (A == 0)
            {
                if (B == 0) return 0;
                t1.ReInit(-C / (2.0 * B));
                return 1;
            }
            if (disc == 0) { t1.ReInit(-B / A); t2.ReInit(-B / A); return 2; }
            disc = Math.Sqrt(disc);
            t1.ReInit((-B + disc) / A);
            t2.ReInit((-B - disc) / A);
            return 2;
        }

        /// <summary>
        /// Treats each segment as P + u·(Q − P) and solves for both parameters by Cramer's rule,
        /// with Uc as the determinant. For example, (0,0)-(2,2) against (0,2)-(2,0) gives Uc 8 and
        /// Ua = Ub = 0.5, so the result is true. The 0.0001 cutoff is absolute, so collinear
        /// segments return false even when they overlap. Touching endpoints count as a crossing.
        /// </summary>
        public static bool Intersection(
                    double x11, double y11, // координаты первого конца первого отрезка
                    double x12, double y12, // координаты второго конца первого отрезка
                    double x21, double y21, // координаты первого конца второго отрезка
                    double x22, double y22  // координаты второго конца второго отрезка
            )
        {
            double Ua = 0.0;                // коэффициент определения положения точки пересечения на первом отрезке
            double Ub = 0.0;                // коэффициент определения положения точки пересечения на втором отрезке
            double Uc = 1.0;                // коэффициент определения наличия пересечения отрезков

            // Произведем расчет определителей
            Uc = (x12 - x11) * (y21 - y22) - (y12 - y11) * (x21 - x22);
            // Проверка условия параллельности отрезков
            if (Math.Abs(Uc) < 0.0001) return false;

            // Расчет коэффициентов
            Ua = ((x21 - x11) * (y21 - y22) - (x21 - x22) * (y21 - y11)) / Uc;
            Ub = ((x12 - x11) * (y21 - y11) - (x21 - x11) * (y12 - y11)) / Uc;

            // Проверка попадания точки пересечения в оба отрезка
            if (Ua >= 0 && Ua <= 1.0 && Ub >= 0 && Ub <= 1.0) return true;

            return false;
        }

        /// <summary>
        /// Returns the angle of the direction from (x2, y2) to (x1, y1), measured from +X, in [0,
        /// 2π). acos(|x|) gives the reference angle, and each quadrant branch adds it to or
        /// subtracts it from 0, π or 2π. For example, (0,−1) from the origin gives 2π − π/2 = 3π/2.
        /// Coincident points make Md zero, so no branch matches and the result is NaN.
        /// </summary>
        public static double getAbsoluteAngle(double x1, double y1, double x2, double y2)
        {
            double Md = Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
            double[] vec = { x1 - x2, y1 - y2 };
            double x = vec[0] / Md;
            double y = vec[1] / Md;
            if (Math.Abs(x) < 0.000001) x = 0.0;
            if (Math.Abs(y) < 0.000001) y = 0.0;
            double ang = 0;
            sbyte sign = 1;
            if (y >= 0 && x > 0) { ang = 0; sign = +1; }
            if (y > 0 && x <= 0) { ang = Math.PI; sign = -1; }
            if (y <= 0 && x < 0) { ang = Math.PI; sign = +1; }
            if (y < 0 && x >= 0) { ang = 2 * Math.PI; sign = -1; }
            double angle = ang + sign * (Math.Acos(Math.Abs(x)));
            return angle;
        }

        /// <summary>
        /// Same as equation_quadr, except that a discriminant within 0.000001 of zero is snapped to
        /// 0, so a rounding-level negative becomes a double root instead of no root.
        /// </summary>
        public static int equation_quadr_1(double A, double B, double C,
            DoubleMy t1, DoubleMy t2)
        {
            double disc = B * B - C * A;                 // find the discriminant
            /* при округлении может получиться несовпадение будто дискриминант меньше 0*/
            if (Math.Abs(disc) < 0.000001) disc = 0.0;
            if (disc < 0) return 0;        // no real solutions
            if (A == 0)
            {                  // not a quadratic
                if (B == 0) return 0;    // not a linear either
                t1.ReInit(-C / (2.0 * B));
                return 1;
            }
            if (disc == 0) { t1.ReInit(-B / A); t2.ReInit(-B / A); return 2; }            // 1 root
            disc = Math.Sqrt(disc);
            t1.ReInit((-B + disc) / A);
            t2.ReInit((-B - disc) / A);
            return 2;
        }

        /// <summary>
        /// Reads vert as x,y,z triples and checks each edge between consecutive vertices. Copies of
        /// both ends are run through tf, then PointUtil.getDistance measures their distance from
        /// point. The smallest non-negative distance wins, and ties keep the earlier edge. The six
        /// returned values are the untransformed vertices of that edge. The result is null for null
        /// or short input, or when no distance is non-negative.
        /// </summary>
        public static double[] getEdge(double[] vert, double[] point, CyteRel.bCAD4.Tform tf)
        {
            if (vert != null && point != null && vert.Length >= 6 && point.Length>=3)
            {
                double[] edge = new double[6];
                double[] first = new double[3];
                double[] second = new double[3];
                double dist = double.MaxValue;
                for (int i = 1; i < vert.Length / 3; i++)
                {
                    int n = i * 3; int k = (i - 1) * 3;
                    first[0] = vert[n]; first[1] = vert[n + 1]; first[2] = vert[n + 2];
                    second[0] = vert[k]; second[1] = vert[k + 1]; second[2] = vert[k + 2];
                    tf.tformVector(first, first, false);
                    tf.tformVector(second, second, false);
                    double dis = PointUtil.getDistance(first, second, point);
                    if (dis >= 0 && dis < dist)
                    {
                        dist = dis;
                        for (int j = 0; j < edge.Length; j++)
                        {
                            edge[j] = vert[k + j];
                        }
                    }
                }
                if (dist < double.MaxValue) return edge;                
            }
            return null;
        }


    }
}

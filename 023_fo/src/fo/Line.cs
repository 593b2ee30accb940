using System;

using CyteRel.bCAD4;


using ContBase;

namespace fo
{
    /// <summary>
    /// Segment from (x1,y1) to (x2,y2) that also keeps its normalised line equation a*x + b*y + c =
    /// 0.
    /// </summary>
    public class Line : IGeom
    {
        private double[] s, e;

        public double x1, y1, x2, y2, a, b, c;

        private double ymin, ymax, xmin, xmax;

        // Конструктор по умолчанию
        public Line()
        {
            x1 = 0.0;
            y1 = 0.0;
            x2 = 10.0;
            y2 = 10.0;

            setlineParam();
        }

        // Конструктор
        public Line(double x1, double y1, double x2, double y2)
        {
            this.x1 = x1;
            this.y1 = y1;
            this.x2 = x2;
            this.y2 = y2;
            setlineParam();
        }

        /// <summary>
        /// Конструктор копирования
        /// </summary>
        /// <param name="line">Экземпляр линии</param>
        public Line(Line line)
        {
            this.x1 = line.x1;
            this.y1 = line.y1;
            this.x2 = line.x2;
            this.y2 = line.y2;

            setlineParam();
        }

        // установка общих параметров линии
        private void setlineParam()
        {
            a = (y1 - y2);
            b = (x2 - x1);
            // For (0,0)-(3,4), r is 5, giving a = -0.8, b = 0.6, c = 0. When both ends coincide, r
            // is 0 and a, b, c become NaN.
            double r = Math.Sqrt(a * a + b * b);
            a = a / r;
            b = b / r;
            c = -(x1 * a + y1 * b);

            ymax = Math.Max(y1, y2);
            ymin = Math.Min(y1, y2);
            xmax = Math.Max(x1, x2);
            xmin = Math.Min(x1, x2);

            // The cached s and e arrays are used by the crossing tests; the public getters return
            // fresh arrays.
            s = new double[] { x1, y1, 0.0 };
            e = new double[] { x2, y2, 0.0 };
        }

        /// <summary>
        /// Получает начальную точку отрезка линии
        /// </summary>
        /// <returns>начальная точка отрезка линии</returns>
        public virtual double[] getFirstPoint()
        {
            return new double[] { x1, y1, 0.0 };
        }

        /// <summary>
        /// Получает конечную точку отрезка линии
        /// </summary>
        /// <returns>конечная точка отрезка линии</returns>
        public virtual double[] getLastPoint()
        {
            return new double[] { x2, y2, 0.0 };
        }

        /// <summary>
        /// Index 2 and index 5 stay 0; a PolyLine construction failure is turned into a null
        /// result.
        /// </summary>
        public virtual ContItem getContItem()
        {

           double[] pts = new double[6];

           pts[0] = x1;
           pts[1] = y1;

           pts[3] = x2;
           pts[4] = y2;

           ContItem pl;

           try
           {
              pl = new PolyLine(pts);
           }

           catch( Exception )
           {
              pl = null;
           }

           return pl;
        }

        /// <summary>
        /// A y within 0.001 of the top or the bottom returns the end that holds that y (the second
        /// end of a level line for the top, its first for the bottom). A y outside the span gives null.
        /// </summary>
        public  virtual Point2D getPoint(double x, double y)
        {
            if (Math.Abs(y - ymax) < 0.001)
            {
                return (y2 == ymax) ? new Point2D(x2, y2) : new Point2D(x1, y1);
            }
            else if (Math.Abs(y - ymin) < 0.001)
            {
                return (y1 == ymin) ? new Point2D(x1, y1) : new Point2D(x2, y2);
            }
            else if (y > ymax || y < ymin)
            {
                return null;
            }

            // Solves the line equation for x; when a is near 0 (horizontal line) this divides by a
            // value close to zero, so x is replaced below.
            Point2D p = new Point2D(-(c + b * y) / a, y);

            if (Math.Abs(a) < 0.0000001)
            {
                if (x > xmax && x < xmin)
                {
                    p.x = x;
                }
                else
                {
                    p.x = x1;
                }
            }
            return p;
        }

        /// <summary>
        /// Перегружает линию по начальным и конечным координатам
        /// </summary>
        /// <param name="x1">x начальной точки</param>
        /// <param name="y1">y начальной точки</param>
        /// <param name="x2">x конечной точки</param>
        /// <param name="y2">y конечной точки</param>
        public virtual void reInit(double x1, double y1, double x2, double y2)
        {
            this.x1 = x1;
            this.y1 = y1;
            this.x2 = x2;
            this.y2 = y2;
            setlineParam();
        }

        // Возвращает длину отрезка
        public virtual double getLength()
        {
            double xmin = x2 - x1;
            double ymin = y2 - y1;

            return Math.Sqrt(xmin * xmin + ymin * ymin);
        }

        public bool equals(Line line)
        {
            return (this.x1 == line.x1 &&
                    this.y1 == line.y1 &&
                    this.x2 == line.x2 &&
                    this.y2 == line.y2);
        }

        /// <summary>
        /// Рисует через плагин
        /// </summary>
        /// <param name="z">Высота, на которой рисовать линию</param>
        public virtual void draw(double z)
        {
            double[] s = { this.x1, this.y1, z };
            double[] e = { this.x2, this.y2, z };

            bCAD.createLine(s, e);
        }

        /// <summary>
        /// Отрезки лежат на одной прямой
        /// </summary>
        /// <param name="line">Второй отрезок</param>
        /// <returns>true / false</returns>
        public virtual bool isIdenticaly(Line line)
        {
            // The equation is normalised, so matching a, b, c within 1e-4 means the same line with
            // the same direction; reversed segments have opposite signs and do not match.
            return (Math.Abs(this.a - line.a) < 1e-4 && Math.Abs(this.b - line.b) < 1e-4
                    && Math.Abs(this.c - line.c) < 1e-4);
        }


        /// <summary>
        /// Проверяет находится ли точка testPoint между двумя точками begin, end
        /// </summary>
        /// <param name="begin">Первая точка</param>
        /// <param name="end">Вторая точка</param>
        /// <param name="testPoint">Тестируемая точка</param>
        private bool isInside(double[] begin, double[] end, double[] testPoint)
        {
            double[] a = { begin[0] - testPoint[0], begin[1] - testPoint[1] };
            double[] b = { end[0] - testPoint[0], end[1] - testPoint[1] };

            double c = Math.Sqrt(a[0] * a[0] + a[1] * a[1]);
            double d = Math.Sqrt(b[0] * b[0] + b[1] * b[1]);

            if (Math.Abs(c) < 0.00001 || Math.Abs(d) < 0.00001)
            {
                return true;
            }

            double r = a[0] * b[0] + a[1] * b[1];

            return (r < 0);
        }

        /// <summary>
        /// Линии паралельны или наоборот..
        /// </summary>
        /// <param name="line">Вторая линия</param>
        /// <returns>true/false</returns>
        public virtual bool isParallel(Line line)
        {
            // Direction-sensitive: a segment and its reverse have a, b of opposite sign and are
            // not reported as parallel.
            return Math.Abs(this.a - line.a) < 1e-4 && Math.Abs(this.b - line.b) < 1e-4;
        }

        /// <summary>
        /// Проверяет, пересекается ли текущий отрезок с отрезком line
        /// </summary>
		/// <param name="line">Вторая линия</param>
        /// <returns>true / false</returns>
        public virtual bool isCrossed(Line line)
        {
            // Collinear segments cross when any end of one lies on the other.
            Line reversed = new Line(line.x2, line.y2, line.x1, line.y1);
            if (isIdenticaly(line) || isIdenticaly(reversed))
            {
                if (isInside(s, e, line.s) || isInside(s, e, line.e) ||
                    isInside(line.s, line.e, s) || isInside(line.s, line.e, e))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (isParallel(line) || isParallel(reversed))
            {
                return false;
            }

            // Cramer's rule on both line equations; r is non-zero here because the parallel case
            // has already returned.
            double r = (this.a * line.b - line.a * this.b);
            
            double[] f = { (this.b * line.c - line.b * this.c) / r,
                       (this.c * line.a - line.c * this.a) / r };

            bool result = isInside(s, e, f) && isInside(line.s, line.e, f);

            return result;
        }

        /// <summary>
        /// Выичисляет и возвращает точку пересечния текущего  отрезка с отрезком 
        /// line  если таковая существует
        /// </summary>
		/// <param name="line">Вторая линия</param>
        /// <returns>Точка - или null если такой точки нет</returns>
        public virtual double[] getCrossPoint(Line line)
        {
            double px = line.s[0] - s[0];
            double py = line.s[1] - s[1];

            double det = b * line.a - line.b * a;

            if (Math.Abs(det) < 0.0000001)
            {
                return null;
            }

            double t = (px * line.a + line.b * py) / det;
            // (b, -a) is the direction from s to e, so t is the distance along this line from its
            // start.
            double[] p = { s[0] + t * this.b, s[1] - t * this.a };

            return p;
        }
    } // class Line
}  //namespace fo

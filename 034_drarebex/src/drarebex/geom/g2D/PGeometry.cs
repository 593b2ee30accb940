using System;
//#####################################################################################

namespace drarebex.geom.g2D
{
    /// <summary>
    /// Static entry points that turn circles and ellipses into the forms needed by the curve
    /// algorithms and pass the work on. Result arrays are supplied by the caller and must already
    /// hold enough PVector objects, since the methods write into them.
    /// </summary>
    public class PGeometry
    {
        /// <summary>
        /// Вычисление основания перпендикуляра
        /// </summary>
        /// <param name="pntA">
        /// Точка, из которой опускается перпендикуляр
        /// </param>
        /// <param name="line">
        /// Линия, из которой исходит перпендикуляр
        /// </param>
        /// <param name="pntRes">
        /// Точка, в которой записывается результат
        /// </param>
		/// <returns>
		/// Перпендикуляр есть/нет
		/// </returns>
        public static int Perpendicular(PVector pntA,
                                        PLine line,
                                        PVector pntRes)
        {
            // создали перпендикулярную линию
            PLine pPerp = new PLine(0, 0, 0, 1);
            // The start line is only a placeholder; line.Perpendicular overwrites it with the line
            // through pntA at right angles to the given line before the intersection is taken.
            line.Perpendicular(pntA, pPerp);
            // нашли точку пересечения
            if (line.Intersection(pPerp, pntRes))
            {
                // найдена
                return 1;
            }
            else
            {
                // точек нет
                return 0;
            }
        }

        /// <summary>
        /// Вычисление основания(ий) перпендикуляра
        /// </summary>
        /// <param name="pntA">
        /// Точка, из которой опускается перпендикуляр
        /// </param>
        /// <param name="Circle">
        /// Линия, из которой исходит перпендикуляр
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int Perpendicular(PVector pntA,
                                        PCircle Circle,
                                        PVector[] pntRes)
        {
            // возващается количество точек
            //если основания перпендикуляров найти не удалось, то возвращается 0
            return Circle.Perpendicular(pntA, pntRes);
        }

        /// <summary>
        /// Вычисление основания(ий) перпендикуляра
        /// </summary>
        /// <param name="pntA">
        /// Точка, из которой опускается перпендикуляр
        /// </param>
        /// <param name="Ellipse">
        /// Линия, из которой исходит перпендикуляр
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int Perpendicular(PVector pntA,
                                        PEllipse Ellipse,
                                        PVector[] pntRes)
        {
            AEllipse pAEllips = new AEllipse(Ellipse);
            // расчет основания перпендикуляра
            return pAEllips.Perpendicular(pntA, pntRes);
        }

        /// <summary>
        /// Вычисление основания(ий) перпендикуляра
        /// </summary>
        /// <param name="pntA">
        /// Точка, из которой опускается перпендикуляр
        /// </param>
        /// <param name="HEllipse">
        /// Линия, из которой исходит перпендикуляр
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int Perpendicular(PVector pntA,
                                        PHEllipse HEllipse,
                                        PVector[] pntRes)
        {
            // расчет основания перпендикуляра
            // pnt - точки основания
            return HEllipse.Perpendicular(pntA, pntRes);
        }

        /// <summary>
        /// Вычисление точки пересечения прямых
        /// </summary>
        /// <param name="Line1">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Line2">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes">
        /// Точка, в которую записывается результат
        /// </param>
		/// <returns>
		/// Пересечение есть/нет
		/// </returns>
        public static int Intersection(PLine Line1,
                                       PLine Line2,
                                       PVector pntRes)
        {
            // The bool result is turned into a count of 0 or 1 to match the count returned by the
            // other overloads.
            if (Line1.Intersection(Line2, pntRes))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Вычисление точки(ек) пересечения прямой с окружностью
        /// </summary>
        /// <param name="Line">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Circle">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int Intersection(PLine Line,
                                       PCircle Circle,
                                       PVector[] pntRes)
        {
            // используется метод PEllipse.intersection(line,out)
            // для того, чтобы определить точки пересечения
            PEllipse pEllips = new PEllipse(Circle);
            // по сути, метод intersection() вызывается у PEllipse
            return pEllips.Intersection(Line, pntRes);
        }

        /// <summary>
        /// Вычисление точки(ек) пересечения прямой с эллипсом
        /// </summary>
        /// <param name="Line">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Ellipse">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int Intersection(PLine Line,
                                       PEllipse Ellipse,
                                       PVector[] pntRes)
        {
            // по сути, метод intersection() вызывается у PEllipse
            return Ellipse.Intersection(Line, pntRes);
        }

        /// <summary>
        /// Вычисление точки(ек) пересечения прямой с ги-эллипсом
        /// </summary>
        /// <param name="Line">
        /// Первый объект пересечения
        /// </param>
        /// <param name="HEllipse">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int Intersection(PLine Line,
                                       PHEllipse HEllipse,
                                       PVector[] pntRes)
        {
            // The intersection is done by the HEllipse side, so argument order to IntersectionWith
            // is reversed relative to this method.
            return HEllipse.IntersectionWith(Line, pntRes);
        }

        /// <summary>
        /// Вычисление точки(ек) пересечения двух окружностей
        /// </summary>
        /// <param name="Circle1">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Circle2">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int Intersection(PCircle Circle1,
                                       PCircle Circle2,
                                       PVector[] pntRes)
        {
            // алгоритм вычисления следующий:
            // преобразуем окружность к эллипсу
            // и вычисляем точки пересечения
            ACircle pCircle = new ACircle(Circle1);
            // Only the second circle is converted to PEllipse because the ACircle intersection
            // takes an ellipse as its argument.
            PEllipse pEllips = new PEllipse(Circle2);

            return pCircle.IntersectionWith(pEllips, pntRes);
        }

        /// <summary>
        /// Вычисление точки(ек) пересечения окружности с эллипсом
        /// </summary>
        /// <param name="Circle">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Ellipse">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int Intersection(PCircle Circle,
                                       PEllipse Ellipse,
                                       PVector[] pntRes)
        {
            // создаем представление круга в виде эллипса
            ACircle pCircle = new ACircle(Circle);

            return pCircle.IntersectionWith(Ellipse, pntRes);
        }

        /// <summary>
        /// Вычисление точки(ек) пересечения окружности с ги-эллипсом
        /// </summary>
        /// <param name="Circle">
        /// Первый объект пересечения
        /// </param>
        /// <param name="HEllipse">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int Intersection(PCircle Circle,
                                       PHEllipse HEllipse,
                                       PVector[] pntRes)
        {
            // The circle is passed as a PEllipse since the HEllipse intersection takes an ellipse
            // argument.
            PEllipse pCircle = new PEllipse(Circle);

            return HEllipse.IntersectionWith(pCircle, pntRes);
        }

        /// <summary>
        /// Вычисление точки(ек) пересечения двух эллипсов
        /// </summary>
        /// <param name="Ellipse1">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Ellipse2">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int Intersection(PEllipse Ellipse1,
                                       PEllipse Ellipse2,
                                       PVector[] pntRes)
        {
            AEllipse pEllips1 = new AEllipse(Ellipse1);

            // точки пересечения вычисляют согласно параметрическому уравнению
            return pEllips1.IntersectionWith(Ellipse2, pntRes);
        }

        /// <summary>
        /// Вычисление точки(ек) пересечения эллипса с ги-эллипсом
        /// </summary>
        /// <param name="Ellipse">
        /// Первый объект пересечения
        /// </param>
        /// <param name="HEllipse">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int Intersection(PEllipse Ellipse,
                                       PHEllipse HEllipse,
                                       PVector[] pntRes)
        {
            // для определения точек пересечения используется
            //ги-эллипс
            return HEllipse.IntersectionWith(Ellipse, pntRes);
        }

        /// <summary>
        /// Вычисление точки(ек) пересечения двух ги-эллипсов
        /// </summary>
        /// <param name="Hellipse1">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Hellipse2">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int Intersection(PHEllipse Hellipse1,
                                       PHEllipse Hellipse2,
                                       PVector[] pntRes)
        {
            // Both arguments are already PHEllipse, so no conversion is needed before the general
            // curve routine.
            return PCurve.Intersection(Hellipse1, Hellipse2, pntRes);
        }

        /// <summary>
        /// Алгоритм вычисляет точку(и) касательной из внешней
        /// точки к окружности
        /// </summary>
        /// <param name="pntA">
        /// Точка, из которой исходит касательная
        /// </param>
        /// <param name="Circle">
        /// Окружность
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int TangentLine(PVector pntA,
                                      PCircle Circle,
                                      PVector[] pntRes)
        {
            //возвращает количество точек касания
            //если точек касания найти не удалось, то возвращается 0
            PEllipse pEllips = new PEllipse(Circle);
            // The return value is the number of tangent points written into pntRes, 0 when none
            // are found.
            return pEllips.TangentLine(pntA, pntRes);
        }

        /// <summary>
        /// Алгоритм вычисляет точку(и) касательной из внешней
        /// точки к эллипсу
        /// </summary>
        /// <param name="pntA">
        /// Точка, из которой исходит касательная
        /// </param>
        /// <param name="Ellipse">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int TangentLine(PVector pntA,
                                      PEllipse Ellipse,
                                      PVector[] pntRes)
        {
            return Ellipse.TangentLine(pntA, pntRes);
        }

        /// <summary>
        /// Алгоритм вычисляет точку(и) касательной из внешней
        /// точки к ги-эллипсу
        /// </summary>
        /// <param name="pntA">
        /// Точка, из которой исходит касательная
        /// </param>
        /// <param name="HEllipse">
        /// Первый объект пересечения
        /// </param>
        /// <param name="pntRes">
        /// Массив точек, в которые записывается результат
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int TangentLine(PVector pntA,
                                      PHEllipse HEllipse,
                                      PVector[] pntRes)
        {
            return HEllipse.TangentLine(pntA, pntRes);
        }

        /// <summary>
        /// Алгоритм вычисляет точку(и) касательной
        /// между двумя окружностями
        /// </summary>
        /// <param name="Circle1">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Circle2">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes1">
        /// Первый массив точек, в которые записывается результат для Circle1
        /// </param>
        /// <param name="pntRes2">
        /// Второй массив еточек, в которые записывается результат для Circle2
        /// </param> 
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int TangentLine(PCircle Circle1,
                                      PCircle Circle2,
                                      PVector[] pntRes1,
                                      PVector[] pntRes2)
        {
            //кодирование окружностей в ги-элипсы
            ACircle pCircle1 = new ACircle(Circle1);
            // Both circles are wrapped the same way so that PCurve.TangentLine gets two objects of
            // matching kind; pntRes1 receives points on Circle1 and pntRes2 on Circle2.
            ACircle pCircle2 = new ACircle(Circle2);

            return PCurve.TangentLine(pCircle1, pCircle2, pntRes1, pntRes2);
        }

        /// <summary>
        /// Алгоритм вычисляет точку(и) касательной
        /// между окружностью и эллипсом
        /// </summary>
        /// <param name="Circle">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Ellipse">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntResC">
        /// Первый массив точек, в которые записывается результат для Circle
        /// </param>
        /// <param name="pntResE">
        /// Второй массив еточек, в которые записывается результат для Ellipse
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int TangentLine(PCircle Circle,
                                      PEllipse Ellipse,
                                      PVector[] pntResC,
                                      PVector[] pntResE)
        {
            //кодирование окружностей в ги-элипсы
            ACircle pCircle = new ACircle(Circle);
            // The circle and the ellipse are wrapped into their A forms before the common tangent
            // routine.
            AEllipse pEllipse = new AEllipse(Ellipse);

            return PCurve.TangentLine(pCircle, pEllipse, pntResC, pntResE);
        }

        /// <summary>
        /// Алгоритм вычисляет точку(и) касательной
        /// между окружностью и ги-эллипсом
        /// </summary>
        /// <param name="Circle">
        /// Первый объект пересечения
        /// </param>
        /// <param name="HEllipse">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntResC">
        /// Первый массив точек, в которые записывается результат для Circle
        /// </param>
        /// <param name="pntResH">
        /// Второй массив еточек, в которые записывается результат для HEllipse
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int TangentLine(PCircle Circle,
                                      PHEllipse HEllipse,
                                      PVector[] pntResC,
                                      PVector[] pntResH)
        {
            ACircle pCircle = new ACircle(Circle);

            return PCurve.TangentLine(pCircle, HEllipse, pntResC, pntResH);
        }

        /// <summary>
        /// Алгоритм вычисляет точку(и) касательной
        /// между двумя эллипсами
        /// </summary>
        /// <param name="Ellipse1">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Ellipse2">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes1">
        /// Первый массив точек, в которые записывается результат для Ellipse1
        /// </param>
        /// <param name="pntRes2">
        /// Второй массив еточек, в которые записывается результат для Ellipse2
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int TangentLine(PEllipse Ellipse1,
                                      PEllipse Ellipse2,
                                      PVector[] pntRes1,
                                      PVector[] pntRes2)
        {
            AEllipse pEllipse1 = new AEllipse(Ellipse1);
            AEllipse pEllipse2 = new AEllipse(Ellipse2);

            return PCurve.TangentLine(pEllipse1, pEllipse2, pntRes1, pntRes2);
        }

        /// <summary>
        /// Алгоритм вычисляет точку(и) касательной
        /// между эллипсом и ги-эллипсом
        /// </summary>
        /// <param name="Ellipse">
        /// Первый объект пересечения
        /// </param>
        /// <param name="HElps">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntResE">
        /// Первый массив точек, в которые записывается результат для Ellipse
        /// </param>
        /// <param name="pntResH">
        /// Второймассив еточек, в которые записывается результат для HEllipse
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int TangentLine(PEllipse Ellipse,
                                      PHEllipse HElps,
                                      PVector[] pntResE,
                                      PVector[] pntResH)
        {
            AEllipse pEllips = new AEllipse(Ellipse);

            return PCurve.TangentLine(pEllips, HElps, pntResE, pntResH);
        }

        /// <summary>
        /// Алгоритм вычисляет точку(и) касательной
        /// между двумя ги-эллипсами
        /// </summary>
        /// <param name="Helps1">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Helps2">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes1">
        /// Первый массив точек, в которые записывается результат для Helps1
        /// </param>
        /// <param name="pntRes2">
        /// Второй массив еточек, в которые записывается результат для Helps2
        /// </param>
		/// <returns>
		/// Количество вычисленных точек
		/// </returns>
        public static int TangentLine(PHEllipse Helps1,
                                      PHEllipse Helps2,
                                      PVector[] pntRes1,
                                      PVector[] pntRes2)
        {
            return PCurve.TangentLine(Helps1, Helps2, pntRes1, pntRes2);
        }

        /// <summary>
        /// Алгоритм вычисляет наибольшее расстояние между двумя окружностями
        /// </summary>
        /// <param name="Circle1">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Circle2">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes1">
        /// Точка, в которую записывается результат для Circle1
        /// </param>
        /// <param name="pntRes2">
        /// Точка, в которую записывается результат для Circle2
        /// </param>
		/// <returns>
		/// Расстояние
		/// </returns>
        public static double MaxDistance(PCircle Circle1,
                                         PCircle Circle2,
                                         PVector pntRes1,
                                         PVector pntRes2)
        {
            //кодирование окружности в ги-элипсы
            ACircle pCircle1 = new ACircle(Circle1);
            // pntRes1 and pntRes2 receive the farthest points on each circle; the returned value
            // is the distance between them.
            ACircle pCircle2 = new ACircle(Circle2);

            return PCurve.MaxDistance(pCircle1, pCircle2, pntRes1, pntRes2);
        }

        /// <summary>
        /// Алгоритм вычисляет наибольшее расстояние 
        /// между окружностью и эллипсом
        /// </summary>
        /// <param name="Circle">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Ellipse">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntResC">
        /// Точка, в которую записывается результат для Circle
        /// </param>
        /// <param name="pntResE">
        /// Точка, в которую записывается результат для Ellipse
        /// </param>
		/// <returns>
		/// Расстояние
		/// </returns>
        public static double MaxDistance(PCircle Circle,
                                         PEllipse Ellipse,
                                         PVector pntResC,
                                         PVector pntResE)
        {
            //кодирование окружности в ги-элипсы
            ACircle pCircle = new ACircle(Circle);
            AEllipse pEllips = new AEllipse(Ellipse);

            return PCurve.MaxDistance(pCircle, pEllips, pntResC, pntResE);
        }

        /// <summary>
        /// Алгоритм вычисляет наибольшее расстояние 
        /// между окружностью и ги-эллипсом
        /// </summary>
        /// <param name="Circle">
        /// Первый объект пересечения
        /// </param>
        /// <param name="HEllipse">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntResC">
        /// Точка, в которую записывается результат для Circle
        /// </param>
        /// <param name="pntResH">
        /// Точка, в которую записывается результат для HEllipse
        /// </param>
		/// <returns>
		/// Расстояние
		/// </returns>
        public static double MaxDistance(PCircle Circle,
                                         PHEllipse HEllipse,
                                         PVector pntResC,
                                         PVector pntResH)
        {
            ACircle pCircle = new ACircle(Circle);

            return PCurve.MaxDistance(pCircle, HEllipse, pntResC, pntResH);
        }

        /// <summary>
        /// Алгоритм вычисляет наибольшее расстояние 
        /// между двумя эллипсами
        /// </summary>
        /// <param name="Ellipse1">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Ellipse2">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes1">
        /// Точка, в которую записывается результат для Ellipse1
        /// </param>
        /// <param name="pntRes2">
        /// Точка, в которую записывается результат для Ellipse2
        /// </param>
		/// <returns>
		/// Расстояние
		/// </returns>
        public static double MaxDistance(PEllipse Ellipse1,
                                         PEllipse Ellipse2,
                                         PVector pntRes1,
                                         PVector pntRes2)
        {
            AEllipse pEllips1 = new AEllipse(Ellipse1);
            AEllipse pEllips2 = new AEllipse(Ellipse2);

            return PCurve.MaxDistance(pEllips1, pEllips2, pntRes1, pntRes2);
        }

        /// <summary>
        /// Алгоритм вычисляет наибольшее расстояние 
        /// между эллипсом и ги-эллипсом
        /// </summary>
        /// <param name="Ellipse">
        /// Первый объект пересечения
        /// </param>
        /// <param name="HElps">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntResE">
        /// Точка, в которую записывается результат для Ellipse
        /// </param>
        /// <param name="pntResH">
        /// Точка, в которую записывается результат для HEllipse
        /// </param>
		/// <returns>
		/// Расстояние
		/// </returns>
        public static double MaxDistance(PEllipse Ellipse,
                                         PHEllipse HElps,
                                         PVector pntResE,
                                         PVector pntResH)
        {
            AEllipse pEllips = new AEllipse(Ellipse);

            return PCurve.MaxDistance(pEllips, HElps, pntResE, pntResH);
        }

        /// <summary>
        /// Алгоритм вычисляет наибольшее расстояние 
        /// между двумя ги-эллипсами
        /// </summary>
        /// <param name="Helps1">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Helps2">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes1">
        /// Точка, в которую записывается результат для Helps1
        /// </param>
        /// <param name="pntRes2">
        /// Точка, в которую записывается результат для Helps2
        /// </param>
		/// <returns>
		/// Расстояние
		/// </returns>
        public static double MaxDistance(PHEllipse Helps1,
                                         PHEllipse Helps2,
                                         PVector pntRes1,
                                         PVector pntRes2)
        {
            return PCurve.MaxDistance(Helps1, Helps2, pntRes1, pntRes2);
        }

        /// <summary>
        /// Алгоритм вычисляет расстояние между двумя окружностями по 
        /// точкам, наиболее приближенным друг к другу
        /// </summary>
        /// <param name="Circle1">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Circle2">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes1">
        /// Точка, в которую записывается результат для Circle1
        /// </param>
        /// <param name="pntRes2">
        /// Точка, в которую записывается результат для Circle2
        /// </param>
		/// <returns>
		/// Расстояние
		/// </returns>
        public static double MinDistance(PCircle Circle1,
                                      PCircle Circle2,
                                      PVector pntRes1,
                                      PVector pntRes2)
        {
            //кодирование окружностей в ги-элипсы
            ACircle pCircle1 = new ACircle(Circle1);
            // pntRes1 and pntRes2 receive the nearest points on each circle; the returned value is
            // the distance between them.
            ACircle pCircle2 = new ACircle(Circle2);

            return PCurve.MinDistance(pCircle1, pCircle2, pntRes1, pntRes2);
        }

        /// <summary>
        /// Алгоритм вычисляет расстояние между окружностью и эллипсом по 
        /// точкам, наиболее приближенным друг к другу
        /// </summary>
        /// <param name="Circle">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Ellipse">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntResC">
        /// Точка, в которую записывается результат для Circle
        /// </param>
        /// <param name="pntResE">
        /// Точка, в которую записывается результат для Ellipse
        /// </param>
		/// <returns>
		/// Расстояние
		/// </returns>
        public static double MinDistance(PCircle Circle,
                                         PEllipse Ellipse,
                                         PVector pntResC,
                                         PVector pntResE)
        {
            //кодирование окружности в ги-элипсы
            ACircle pCircle = new ACircle(Circle);
            AEllipse pEllips = new AEllipse(Ellipse);

            return PCurve.MinDistance(pCircle, pEllips, pntResC, pntResE);

        }

        /// <summary>
        /// Алгоритм вычисляет расстояние между окружностью и ги-эллипсом 
        /// по точкам, 
        /// наиболее приближенным друг к другу
        /// </summary>
        /// <param name="Circle">
        /// Первый объект пересечения
        /// </param>
        /// <param name="HEllipse">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntResC">
        /// Точка, в которую записывается результат для Circle
        /// </param>
        /// <param name="pntResH">
        /// Точка, в которую записывается результат для HEllipse
        /// </param>
		/// <returns>
		/// Расстояние
		/// </returns>
        public static double MinDistance(PCircle Circle,
                                         PHEllipse HEllipse,
                                         PVector pntResC,
                                         PVector pntResH)
        {
            ACircle pCircle = new ACircle(Circle);

            return PCurve.MinDistance(pCircle, HEllipse, pntResC, pntResH);
        }

        /// <summary>
        /// Алгоритм вычисляет расстояние между двумя эллипсами 
        /// по точкам, наиболее приближенным друг к другу
        /// </summary>
        /// <param name="Ellipse1">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Ellipse2">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes1">
        /// Точка, в которую записывается результат для Ellipse1
        /// </param>
        /// <param name="pntRes2">
        /// Точка, в которую записывается результат для Ellipse2
        /// </param>
		/// <returns>
		/// Расстояние
		/// </returns>
        public static double MinDistance(PEllipse Ellipse1,
                                         PEllipse Ellipse2,
                                         PVector pntRes1,
                                         PVector pntRes2)
        {
            AEllipse pEllips1 = new AEllipse(Ellipse1);
            AEllipse pEllips2 = new AEllipse(Ellipse2);

            return PCurve.MinDistance(pEllips1, pEllips2, pntRes1, pntRes2);
        }

        /// <summary>
        /// Алгоритм вычисляет расстояние между эллипсом и ги-эллипсом 
        /// по точкам, наиболее приближенным друг к другу
        /// </summary>
        /// <param name="Ellipse">
        /// Первый объект пересечения
        /// </param>
        /// <param name="HElps">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntResE">
        /// Точка, в которую записывается результат для Ellipse
        /// </param>
        /// <param name="pntResH">
        /// Точка, в которую записывается результат для HEllipse
        /// </param>
		/// <returns>
		/// Расстояние
		/// </returns>
        public static double MinDistance(PEllipse Ellipse,
                                         PHEllipse HElps,
                                         PVector pntResE,
                                         PVector pntResH)
        {
            AEllipse pEllips = new AEllipse(Ellipse);

            return PCurve.MinDistance(pEllips, HElps, pntResE, pntResH);
        }

        /// <summary>
        /// Алгоритм вычисляет расстояние между двумя ги-эллипсами 
        /// по точкам, наиболее приближенным друг к другу
        /// </summary>
        /// <param name="Helps1">
        /// Первый объект пересечения
        /// </param>
        /// <param name="Helps2">
        /// Второй объект пересечения
        /// </param>
        /// <param name="pntRes1">
        /// Точка, в которую записывается результат для Helps1
        /// </param>
        /// <param name="pntRes2">
        /// Точка, в которую записывается результат для Helps2
        /// </param>
		/// <returns>
		/// Расстояние
		/// </returns>
        public static double MinDistance(PHEllipse Helps1,
                                         PHEllipse Helps2,
                                         PVector pntRes1,
                                         PVector pntRes2)
        {
            return PCurve.MinDistance(Helps1, Helps2, pntRes1, pntRes2);
        }

        /// <summary>
        /// Построение окружностей, касающихся трех окружностей
        /// </summary>
        /// <param name="Circle1">
        /// Первая окружность для касания
        /// </param> 
        /// <param name="Circle2">
        /// Вторая окружность для касания
        /// </param>
        /// <param name="Circle3">
        /// Третья окружность для касания
        /// </param>
        /// <param name="crlRes">
        /// Искомые окружности
        /// </param>
		/// <returns>
		/// Количество окружностей
		/// </returns>
        public static int TangentCircle(PCircle Circle1, PCircle Circle2,
                                        PCircle Circle3, PCircle[] crlRes)
        {
            // The count of circles found is returned, and crlRes must have room for each one
            // written.
            CTang3C cTang3C = new CTang3C(Circle1, Circle2, Circle3);
            return cTang3C.TCircle(crlRes);    
        }

        /// <summary>
        /// Finds circles of radius R touching both the line and the given circle. For each solution
        /// i it writes the new center to pntCenterRes[i], the touch point on the line to
        /// pntLineRes[i] and the touch point on the circle to pntCircleRes[i]. All three arrays
        /// need at least 4 filled entries. Returns the number of solutions, 0, 2 or 4.
        /// </summary>
        public static int JunctionLineCircleR(PLine Line,
                                              PCircle Circle,
                                              double R,
                                              PVector[] pntCenterRes,
                                              PVector[] pntLineRes,
                                              PVector[] pntCircleRes)
        {
            //ось окружности
            PVector AxisLNC = new PVector(
                                  Circle.center_x() - Line.start().x,
                                  Circle.center_y() - Line.start().y);
            // ось прямой
            PVector AxisLine = new PVector(
                                   Line.end().x - Line.start().x,
                                   Line.end().y - Line.start().y);
            // точка привязки прямой
            PVector AxisLNCpnt = Line.start();

            // квадрат длины оси прямой
            double leng2Line = AxisLine.x * AxisLine.x
                                   + AxisLine.y * AxisLine.y;
            // A line with equal start and end points has no direction; without this check the unit
            // vector below would divide by zero.
            if (leng2Line == 0)
            {
                return 0;
            }

            // орт оси прямой
            PVector AxisLineOrt = new PVector(
                                      AxisLine.x / AxisLine.Length(),
                                      AxisLine.y / AxisLine.Length());
            // радус существующей окружности
            double R1 = Circle.radius();

            //проекция оси окружности на ось прямой
            PVector PoAxisLNC = new PVector(
                  ((AxisLine.x * AxisLNC.x + AxisLine.y * AxisLNC.y)
                        * AxisLine.x / leng2Line),
                  ((AxisLine.x * AxisLNC.x + AxisLine.y * AxisLNC.y)
                        * AxisLine.y / leng2Line));

            //Перпендикуляр на ось прямой
            PVector PrPer = new PVector(AxisLNC.x - PoAxisLNC.x,
                                      AxisLNC.y - PoAxisLNC.y);
            // длина перпендикуляра
            double PrPerLeng = PrPer.Length();

            // орт перпендикуляра
            PVector PrPerOrt = new PVector(-AxisLineOrt.y, AxisLineOrt.x);
            // When the circle center lies on the line the perpendicular has zero length, so the
            // normal of the line direction is kept instead of dividing by zero.
            if (PrPerLeng > 0)
            {
                PrPerOrt.ReInit(PrPer.x / PrPerLeng, PrPer.y / PrPerLeng);
            }
            // искомые проекции
            double PoAxisCNL = 0;
            // These three hold the offsets of the current solution and are recomputed by each
            // branch below before use.
            double PrPerCNL = 0;
            double PoAxisCNL0 = 0;
            // количество решений
            int res = 0;

            // расчет для конкретного случая
            if (PrPerLeng > R1)
            { //большой перпендикуляр(или же смещение центра существующей окружности относительно новой) 
                // When the gap between the circle and the line is more than twice R, no circle of
                // radius R can touch both. For example a center 10 from the line with R1 = 2 gives
                // a gap of 8, so any R below 4 returns 0.
                if (R < (PrPerLeng - R1) / 2)
                {
                    return 0;
                }
                //окрестности: int и ext
                PrPerCNL = Math.Sqrt((R1 + R) * (R1 + R)
                                             - (PrPerLeng - R) * (PrPerLeng - R));

                // This scales the along-line offset by R1 / (R + R1) to place the touch point on
                // the segment between the two centers.
                PoAxisCNL0 = PrPerCNL * R1 / (R + R1);
                double AxisCNL0 = Math.Sqrt(R1 * R1 - PoAxisCNL0 * PoAxisCNL0);

                //ext-решение
                if (R < PrPerLeng)
                {
                    PoAxisCNL = PrPerLeng - AxisCNL0;
                }

                //int-решение
                if (R > PrPerLeng)
                {
                    PoAxisCNL = PrPerLeng + AxisCNL0;
                }

                // When R equals the perpendicular length neither branch above runs, so this sets
                // the offset directly.
                if (R == PrPerLeng)
                {
                    PoAxisCNL = PrPerLeng;
                }

                // решения
                res += 2;
                
                // решение 1
                pntCenterRes[0].x = PoAxisLNC.x + AxisLineOrt.x * PrPerCNL
                                    + PrPerOrt.x * R + AxisLNCpnt.x;
                pntCenterRes[0].y = PoAxisLNC.y + AxisLineOrt.y * PrPerCNL
                                    + PrPerOrt.y * R + AxisLNCpnt.y;

                pntLineRes[0].x = PoAxisLNC.x + AxisLineOrt.x * PrPerCNL
                                  + AxisLNCpnt.x;
                pntLineRes[0].y = PoAxisLNC.y + AxisLineOrt.y * PrPerCNL
                                  + AxisLNCpnt.y;

                pntCircleRes[0].x = PoAxisLNC.x + AxisLineOrt.x * PoAxisCNL0
                                    + PrPerOrt.x * PoAxisCNL + AxisLNCpnt.x;
                pntCircleRes[0].y = PoAxisLNC.y + AxisLineOrt.y * PoAxisCNL0
                                    + PrPerOrt.y * PoAxisCNL + AxisLNCpnt.y;
                // решение 2
                pntCenterRes[1].x = PoAxisLNC.x - AxisLineOrt.x * PrPerCNL
                                    + PrPerOrt.x * R + AxisLNCpnt.x;
                pntCenterRes[1].y = PoAxisLNC.y - AxisLineOrt.y * PrPerCNL
                                    + PrPerOrt.y * R + AxisLNCpnt.y;

                pntLineRes[1].x = PoAxisLNC.x - AxisLineOrt.x * PrPerCNL
                                  + AxisLNCpnt.x;
                pntLineRes[1].y = PoAxisLNC.y - AxisLineOrt.y * PrPerCNL
                                  + AxisLNCpnt.y;

                pntCircleRes[1].x = PoAxisLNC.x - AxisLineOrt.x * PoAxisCNL0
                                    + PrPerOrt.x * PoAxisCNL + AxisLNCpnt.x;
                pntCircleRes[1].y = PoAxisLNC.y - AxisLineOrt.y * PoAxisCNL0
                                    + PrPerOrt.y * PoAxisCNL + AxisLNCpnt.y;
            }

            //если R больше радиуса существующей окружности (R1)
            //то задача имеет еще два решения
            if (PrPerLeng > R1 && R > R1 && R >= (PrPerLeng + R1) / 2)
            {
                // These two branches cover the second pair of solutions, where the new circle
                // encloses the given one and centers are R - R1 apart.
                if (R >= PrPerLeng)
                {
                    PrPerCNL = Math.Sqrt((R - R1) * (R - R1)
                                             - (R - PrPerLeng) * (R - PrPerLeng));
                    // The negative sign places the touch point on the far side along the line,
                    // since the inner touch lies opposite the center of the new circle.
                    PoAxisCNL0 = -(PrPerCNL * R1) / (R - R1);
                    double AxisCNL0 = Math.Sqrt(R1 * R1 - PoAxisCNL0 * PoAxisCNL0);

                    PoAxisCNL = PrPerLeng - AxisCNL0;
                }
                if (R < PrPerLeng)
                {
                    PrPerCNL = Math.Sqrt((R - R1) * (R - R1)
                                             - (R - PrPerLeng) * (R - PrPerLeng));
                    PoAxisCNL0 = -(PrPerCNL * R1) / (R - R1);
                    double AxisCNL0 = Math.Sqrt(R1 * R1 - PoAxisCNL0 * PoAxisCNL0);

                    PoAxisCNL = PrPerLeng + AxisCNL0;
                }

                res += 2;
                // первое решение
                pntCenterRes[2].x = PoAxisLNC.x + AxisLineOrt.x * PrPerCNL
                                    + PrPerOrt.x * R + AxisLNCpnt.x;
                pntCenterRes[2].y = PoAxisLNC.y + AxisLineOrt.y * PrPerCNL
                                    + PrPerOrt.y * R + AxisLNCpnt.y;

                pntLineRes[2].x = PoAxisLNC.x + AxisLineOrt.x * PrPerCNL
                                  + AxisLNCpnt.x;
                pntLineRes[2].y = PoAxisLNC.y + AxisLineOrt.y * PrPerCNL
                                  + AxisLNCpnt.y;

                pntCircleRes[2].x = PoAxisLNC.x + AxisLineOrt.x * PoAxisCNL0
                                    + PrPerOrt.x * PoAxisCNL + AxisLNCpnt.x;
                pntCircleRes[2].y = PoAxisLNC.y + AxisLineOrt.y * PoAxisCNL0
                                    + PrPerOrt.y * PoAxisCNL + AxisLNCpnt.y;
                // второе решение
                pntCenterRes[3].x = PoAxisLNC.x - AxisLineOrt.x * PrPerCNL
                                    + PrPerOrt.x * R + AxisLNCpnt.x;
                pntCenterRes[3].y = PoAxisLNC.y - AxisLineOrt.y * PrPerCNL
                                    + PrPerOrt.y * R + AxisLNCpnt.y;

                pntLineRes[3].x = PoAxisLNC.x - AxisLineOrt.x * PrPerCNL
                                  + AxisLNCpnt.x;
                pntLineRes[3].y = PoAxisLNC.y - AxisLineOrt.y * PrPerCNL
                                  + AxisLNCpnt.y;

                pntCircleRes[3].x = PoAxisLNC.x - AxisLineOrt.x * PoAxisCNL0
                                    + PrPerOrt.x * PoAxisCNL + AxisLNCpnt.x;
                pntCircleRes[3].y = PoAxisLNC.y - AxisLineOrt.y * PoAxisCNL0
                                    + PrPerOrt.y * PoAxisCNL + AxisLNCpnt.y;
            }
            
            // The center is closer to the line than R1, so the line cuts the given circle and the
            // solutions lie on both sides of the line.
            if (PrPerLeng < R1)
            {
                // окрестности int и ext
                PrPerCNL = Math.Sqrt((R1 + R) * (R1 + R)
                                             - (PrPerLeng - R) * (PrPerLeng - R));

                //первый вариант (с приращением +R)
                PoAxisCNL0 = PrPerCNL * R1 / (R + R1);
                double AxisCNL0 = Math.Sqrt(R1 * R1 - PoAxisCNL0 * PoAxisCNL0);

                //ext-решение
                if (R < PrPerLeng)
                {
                    PoAxisCNL = PrPerLeng - AxisCNL0;
                }

                //int-решение
                if (R > PrPerLeng)
                {
                    PoAxisCNL = PrPerLeng + AxisCNL0;
                }

                if (R == PrPerLeng)
                {
                    PoAxisCNL = PrPerLeng;
                }

                res += 2;
                // решение 1
                pntCenterRes[0].x = PoAxisLNC.x + AxisLineOrt.x * PrPerCNL
                                    + PrPerOrt.x * R + AxisLNCpnt.x;
                pntCenterRes[0].y = PoAxisLNC.y + AxisLineOrt.y * PrPerCNL
                                    + PrPerOrt.y * R + AxisLNCpnt.y;

                pntLineRes[0].x = PoAxisLNC.x + AxisLineOrt.x * PrPerCNL
                                  + AxisLNCpnt.x;
                pntLineRes[0].y = PoAxisLNC.y + AxisLineOrt.y * PrPerCNL
                                  + AxisLNCpnt.y;

                pntCircleRes[0].x = PoAxisLNC.x + AxisLineOrt.x * PoAxisCNL0
                                    + PrPerOrt.x * PoAxisCNL + AxisLNCpnt.x;
                pntCircleRes[0].y = PoAxisLNC.y + AxisLineOrt.y * PoAxisCNL0
                                    + PrPerOrt.y * PoAxisCNL + AxisLNCpnt.y;
                // решение 2
                pntCenterRes[1].x = PoAxisLNC.x - AxisLineOrt.x * PrPerCNL
                                    + PrPerOrt.x * R + AxisLNCpnt.x;
                pntCenterRes[1].y = PoAxisLNC.y - AxisLineOrt.y * PrPerCNL
                                    + PrPerOrt.y * R + AxisLNCpnt.y;

                pntLineRes[1].x = PoAxisLNC.x - AxisLineOrt.x * PrPerCNL
                                  + AxisLNCpnt.x;
                pntLineRes[1].y = PoAxisLNC.y - AxisLineOrt.y * PrPerCNL
                                  + AxisLNCpnt.y;

                pntCircleRes[1].x = PoAxisLNC.x - AxisLineOrt.x * PoAxisCNL0
                                    + PrPerOrt.x * PoAxisCNL + AxisLNCpnt.x;
                pntCircleRes[1].y = PoAxisLNC.y - AxisLineOrt.y * PoAxisCNL0
                                    + PrPerOrt.y * PoAxisCNL + AxisLNCpnt.y;
            }

            // The second pair sits on the opposite side of the line, so R is subtracted along the
            // normal for the centers in slots 2 and 3.
            if (PrPerLeng < R1)
            {
                PrPerCNL = Math.Sqrt((R1 + R) * (R1 + R)
                                             - (PrPerLeng + R) * (PrPerLeng + R));
                PoAxisCNL0 = PrPerCNL * R1 / (R + R1);
                double AxisCNL0 = Math.Sqrt(R1 * R1 - PoAxisCNL0 * PoAxisCNL0);
                // If PrPerLeng equals R1 exactly, neither this branch nor the one above runs, and
                // only the two solutions found when PrPerLeng is greater, if any, are returned.
                PoAxisCNL = PrPerLeng - AxisCNL0;
                res += 2;
                // решение 3
                pntCenterRes[2].x = PoAxisLNC.x + AxisLineOrt.x * PrPerCNL
                                    - PrPerOrt.x * R + AxisLNCpnt.x;
                pntCenterRes[2].y = PoAxisLNC.y + AxisLineOrt.y * PrPerCNL
                                    - PrPerOrt.y * R + AxisLNCpnt.y;
                
                pntLineRes[2].x = PoAxisLNC.x + AxisLineOrt.x * PrPerCNL
                                  + AxisLNCpnt.x;
                pntLineRes[2].y = PoAxisLNC.y + AxisLineOrt.y * PrPerCNL
                                  + AxisLNCpnt.y;
                
                pntCircleRes[2].x = PoAxisLNC.x + AxisLineOrt.x * PoAxisCNL0
                                    + PrPerOrt.x * PoAxisCNL + AxisLNCpnt.x;
                pntCircleRes[2].y = PoAxisLNC.y + AxisLineOrt.y * PoAxisCNL0
                                    + PrPerOrt.y * PoAxisCNL + AxisLNCpnt.y;
                // решение 4
                pntCenterRes[3].x = PoAxisLNC.x - AxisLineOrt.x * PrPerCNL
                                    - PrPerOrt.x * R + AxisLNCpnt.x;
                pntCenterRes[3].y = PoAxisLNC.y - AxisLineOrt.y * PrPerCNL
                                    - PrPerOrt.y * R + AxisLNCpnt.y;
                
                pntLineRes[3].x = PoAxisLNC.x - AxisLineOrt.x * PrPerCNL
                                  + AxisLNCpnt.x;
                pntLineRes[3].y = PoAxisLNC.y - AxisLineOrt.y * PrPerCNL
                                  + AxisLNCpnt.y;
                
                pntCircleRes[3].x = PoAxisLNC.x - AxisLineOrt.x * PoAxisCNL0
                                    + PrPerOrt.x * PoAxisCNL + AxisLNCpnt.x;
                pntCircleRes[3].y = PoAxisLNC.y - AxisLineOrt.y * PoAxisCNL0
                                    + PrPerOrt.y * PoAxisCNL + AxisLNCpnt.y;
            }
            // res counts solutions written from index 0 up; entries beyond res keep whatever
            // values they had before.
            return res;
        }

        /// <summary>
        /// The center of a circle of radius R touching both ellipses lies where curves offset from
        /// each ellipse by R cross, so those crossings are the centers. The returned n is the
        /// number of centers written into centerRes.
        /// </summary>
        public static int ExTangentCircleR(double R, PEllipse Ellipse1,
                                           PEllipse Ellipse2, PVector[] centerRes)
        {
            // создаем два связанных ги-эллипса с заданным смещением
            PHEllipse pEllipse1 = new PHEllipse(Ellipse1, R);
            PHEllipse pEllipse2 = new PHEllipse(Ellipse2, R);
            // находим точки пересечения
            int n = PCurve.Intersection(pEllipse1, pEllipse2, centerRes);

            return n;
        }


    }
}

using System;
using drarebex.util;
using drarebex.geom.g3D;
using drarebex.geom;
using CVector = Geometry.CVector;

namespace CyteRel.Plugins.Standard.Surfaces
{
    /// <summary>
    /// Класс загружает входной сплайн из коофициентов
    /// необходимых для построения графика
    /// </summary>
    class PolyLine
    {
        /// <summary>
        /// Number of vertices. _last is always _dim - 1, and each Create keeps it in step.
        /// </summary>
        public int _dim;      
        public int _last;

        private CVector _startPoint;
        /// <summary>
        /// Running arc lengths from mth_long. GetLength reads the last entry as the total length.
        /// </summary>
        private double[] _segmentLength;
        private CVector[] _points;
        /// <summary>
        /// Cached bounding box, min then max corner. It is built on first use and reset by
        /// Create, Move or Scale.
        /// </summary>
        private CVector[] _bound;                   //размер огибающей прямоугольник: левая нижняя и правая верхняя вершины

        /// <summary>
        /// Конструктор без входных параметров
        /// </summary>
        public PolyLine()
        {
            _dim = 0;
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="dimention">длина массива линии</param>
        public PolyLine(int dimention)
        {
            _dim = dimention;
            _last = _dim - 1;
            _points = new CVector[_dim];
            _startPoint = new CVector();
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="coords">массив 3D координат</param>
        public PolyLine(double[] coords)
        {
            Create(coords);
        }

        /// <summary>
        /// Конструктор для копирования
        /// </summary>
        /// <param name="cp"></param>
        public PolyLine(PolyLine cp)
        {
            // _points is replaced inside Create, so the array allocated here is discarded right
            // away.
            _dim = cp._dim;
            _last = _dim - 1;
            _points = new CVector[cp._dim];
            Create(cp.GetPoints());
        }

        /// <summary>
        /// Создает полилинию и обнуляет начальную точку
        /// направляя к ближайщей из концов
        /// </summary>
        /// <param name="coords"></param>
        /// <param name="bsp">базовая точка, которая начало полилинии</param>
        /// <returns></returns>
        public int Create(double[] coords, CVector bsp)
        {
            return Create(coords, bsp.Source);
        }

        /// <summary>
        /// Создает полилинию из массива 3D координат
        /// обновляет массив длин сегментов кривой
        /// вычисляет длину кривой
        /// </summary>
        /// <param name="pts"></param>
        /// <returns></returns>
        public int Create(CVector[] pts)
        {
            // Vertices are copied, so later edits to the source array do not affect this line.
            _points = new CVector[pts.Length];
            for (int i = 0; i < pts.Length; i++)
            {
                _points[i] = new CVector(pts[i]);
            }
            _dim = pts.Length;
            _last = _dim - 1;
            _startPoint = new CVector(_points[0]);
            //так как не во всех случаях длины сегментов будут одинаковы, то пересчитываем их         
            CalculateLenght();
            //в данной версии функции проверка начальной точки не требуется
            return 0;
        }

        /// <summary>
        /// Создает полилинию из массива 3D координат
        /// обновляет массив длин сегментов кривой
        /// вычисляет длину кривой
        /// обнуляет начальную точку
        /// </summary>
        /// <param name="coords"></param>
        /// <returns></returns>
        public int Create(double[] coords)
        {
            // Expects a flat x,y,z list. A trailing one or two extra values are ignored by the
            // integer division.
            if (coords == null || coords.Length == 0)
            {
                throw new ArgumentNullException("coords");
            }
            int len = coords.Length;
            _dim = len / 3;     //заносим кол-во точек(узлов полилинии)
            _last = _dim - 1;
            _points = new CVector[_dim];
            //заполняем массив координат узлов
            for (int i = 0; i < _dim; i++)
            {
                int k = i * 3;
                _points[i] = new CVector(coords[k], coords[k + 1], coords[k + 2]);
            }
            _startPoint = new CVector(_points[0]);  //начальная точка
            //так как не во всех случаях длины сегментов будут одинаковы, то пересчитываем их         
            CalculateLenght();
            return 0;
        }

        /// <summary>
        /// Функция создания полилинии из полилиний
        /// </summary>
        /// <param name="crd1">координаты первой 
        /// (условия пересечения с другими полилиниями)</param>
        /// <param name="crd1_len">длина этой полилинии</param>
        /// <param name="crd2">координаты циклической 
        /// (позначальной стороне)</param>
        /// <param name="crd2_len">длина этой полилинии</param>
        /// <param name="coords">координаты третьей</param>
        /// <returns></returns>
        public int Create(double[] crd1, int crd1_len, double[] crd2, int crd2_len, double[] coords)
        {
            //define nearest points on sides of chord
            CVector[] clusters = new CVector[4];
            clusters[0] = new CVector(crd1[0], crd1[1], crd1[2]);
            clusters[1] = new CVector(crd1[crd1_len - 3], crd1[crd1_len - 2], crd1[crd1_len - 1]);
            clusters[2] = new CVector(crd2[0], crd2[1], crd2[2]);
            clusters[3] = new CVector(crd2[crd2_len - 3], crd2[crd2_len - 2], crd2[crd2_len - 1]);

            double[] centLeft = new double[3];
            centLeft[0] = coords[0];
            centLeft[1] = coords[1];
            centLeft[2] = coords[2];
            // Picks the end of crd1, and then of crd2, that is closer to the first coordinate of
            // coords. It then picks which of those two lies closer. The result is a cluster index
            // from 0 to 3, used only as the return value.
            int leftIn = FindNearestVector(clusters[0], clusters[1], centLeft, 0, 1);
            int rightIn = FindNearestVector(clusters[2], clusters[3], centLeft, 2, 3);
            int cuIn = FindNearestVector(clusters[leftIn], clusters[rightIn], centLeft, leftIn, rightIn);


            int coord_l = coords.Length;
            _dim = coord_l / 3;     //заносим кол-во точек(узлов полилинии)
            _last = _dim - 1;
            _points = new CVector[_dim];
            //заполняем массив координат узлов
            for (int i = 0; i < _dim; i++)
            {
                int k = i * 3;
                _points[i] = new CVector(coords[k], coords[k + 1], coords[k + 2]);
            }
            _startPoint = new CVector(_points[0]);  //начальная точка
            //так как не во всех случаях длины сегментов будут одинаковы, то пересчитываем их         
            CalculateLenght();
            return cuIn;
        }

        /// <summary>
        /// Создает полилинию из массива 3D координат
        /// обновляет массив длин сегментов кривой
        /// вычисляет длину кривой
        /// Проверяет необходимо ли разворачивать кривую
        /// относительно новой начальной точки
        /// </summary>
        /// <param name="coords"></param>
        /// <param name="bsp">базовая точка (начальная точка полилинии)</param>
        /// <returns></returns>
        public int Create(double[] coords, double[] bsp)
        {
            if (coords == null || coords.Length == 0)
            {
                throw new ArgumentNullException("coords");
            }
            int len = coords.Length;
            _dim = len / 3;     //заносим кол-во точек(узлов полилинии)
            _last = _dim - 1;
            _points = new CVector[_dim];

            CVector first = new CVector(coords[0], coords[1], coords[2]);
            CVector second = new CVector(coords[len - 3], coords[len - 2], coords[len - 1]);
            // Choosing the nearer end as index 0 or len-3 lets the fill loop walk forward or
            // backward over the same array. For 4 points with the last end nearer: k = 9, 6, 3, 0.
            int st_num_add = FindNearestVector(first, second, bsp, 0, len - 3);
            //зеркально вывернем, если надо
            //si = 1, add = 3 или si =  -1, add = -3
            int si = (st_num_add == 0) ? 1 : -1;
            //заполняем массив координат узлов
            for (int i = 0; i < _dim; i++)
            {
                int k = st_num_add + si * i * 3;
                _points[i] = new CVector(coords[k], coords[k + 1], coords[k + 2]);
            }
            _startPoint = new CVector(_points[0]);  //начальная точка
            //так как не во всех случаях длины сегментов будут одинаковы, то пересчитываем их         
            CalculateLenght();
            return 0;
        }

        /// <summary>
        /// Создает замкнутую полилинию из точек, добавляет базовую точку как начальную
        /// </summary>
        /// <param name="bp">направляющая точка</param>
        /// <param name="add">добавлять направляющую или ее заменить</param>
        /// <param name="ndim">количество сегментов</param>
        /// <param name="st">сортировать сегменты</param>
        public void CreateClosedLine(CVector bp, bool add, int ndim, bool st)
        {
            //замыкаем и доводим до ума
            int num = 0;
            double dist = CVector.VSubtract(_points[0], bp).Mod();
            for (int i = 0; i < _dim; i++)
            {
                double dist2 = CVector.VSubtract(_points[i], bp).Mod();
                if (dist2 < dist)
                {
                    num = i;
                    dist = dist2;
                }
            }
            _points[num] = new CVector(bp);
            ReCreate(num, +1);

            Create(SplineMath.MakeSpline(GetVertices(), ndim, st));
        }

        /// <summary>
        /// Перекрутить полилинию, отразить.
        /// </summary>
        /// <param name="wpos"></param>
        /// <param name="dir"></param>
        public void ReCreate(int wpos, int dir)
        {
            // Cyclic rotation starting at wpos. dir=-1 also reverses the order, for example dim 4,
            // wpos 1 gives 1,0,3,2. It assumes |wpos| < _dim, because only one wrap is applied.
            CVector[] buffer = new CVector[_dim];
            for (int i = 0; i < _dim; i++)
            {
                int pos = wpos + i * dir;
                if (pos < 0) pos += _dim;
                if (pos >= _dim) pos -= _dim;
                buffer[i] = CopyValue(pos);
            }
            Create(buffer);
        }

        /// <summary>
        /// Заносит 3D координаты в кол-во узлов полилинии
        /// (положение начальной вершины изменять
        /// заведомо зная, что кривая при этом не изменила
        /// свое направление)
        /// </summary>
        /// <param name="val"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public int InitValue(CVector val, int pos)
        {
            //кол-во записываемых координат больше длины массива
            if (pos >= _dim)
            {
                return 1;
            }
            _points[pos] = new CVector(val);
            if (pos == 0)
            {
                _startPoint = new CVector(val);
            }
            return 0;
        }

        /// <summary>
        /// Заносит 3D координаты в кол-во узлов полилинии
        /// начальной вершины СЛЕГКА! изменять, 
        /// заривая кривую
        /// </summary>
        /// <param name="pnt"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public int InitValue(double[] pnt, int pos)
        {
            //кол-во записываемых координат больше длины массива
            if (pos >= _dim)
            {
                return 1;
            }
            // Writes into the existing vectors in place, so the start point stays a separate
            // object from _points[0].
            _points[pos].ReInit(pnt);
            if (pos == 0)
            {
                _startPoint.ReInit(pnt);
            }
            return 0;
        }

        /// <summary>
        /// Заносит 3D координаты в кол-во узлов полилинии
        /// (положение начальной вершины изменять
        /// заведомо зная, что кривая при этом не изменила
        /// свое направление)
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public int InitValue(double x, double y, double z, int pos)
        {
            //кол-во записываемых координат больше длины массива
            if (pos >= _dim)
            {
                return 1;
            }
            _points[pos].ReInit(x, y, z);
            if (pos == 0)
            {
                _startPoint.ReInit(x, y, z);
            }
            return 0;
        }

        /// <summary>
        /// Проверка на замкнутость контура
        /// </summary>
        /// <returns></returns>
        public bool IsClosed()
        {
            // Open or closed is judged only by whether the first and last vertices are equal.
            return (_points[0].IsEqual(_points[_last]));
        }

        /// <summary>
        /// Возвращает размер сегмента кривой
        /// </summary>
        /// <returns></returns>
        public double GetLength()
        {
            return _segmentLength[_dim - 1];
        }

        /// <summary>
        /// Возвращает координаты узлов полилинии
        /// </summary>
        /// <returns></returns>
        public CVector[] GetPoints()
        {
            return _points;
        }

        /// <summary>
        /// Возвращает координаты 3D вершин
        /// полилинии
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public double[] GetVertex(int pos)
        {
            double[] ret = null;
            if (pos < _dim && pos >= 0)
            {
                ret = new double[3];
                Vectmatr.vectCopy(ret, _points[pos]._vect);
            }
            return ret;
        }

        /// <summary>
        /// Возвращает координаты 3D вершины
        /// полилинии из кол-ва вершин на входе
        /// </summary>
        /// <returns></returns>
        public double[] GetVertices()
        {
            double[] toRet = new double[_dim * 3];
            for (int i = 0; i < _dim; i++)
            {
                int k = i * 3;
                toRet[k] = _points[i]._vect[0];
                toRet[k + 1] = _points[i]._vect[1];
                toRet[k + 2] = _points[i]._vect[2];
            }
            return toRet;
        }

        /// <summary>
        /// Возвращает координаты точки из
        /// кол-ва записанных 3D координат прямо по узлу массива
        /// </summary>
        /// <param name="pos">положение в массиве</param>
        /// <returns></returns>
        public CVector GetValue(int pos)
        {
            if (pos >= _dim)
            {
                return null;
            }
            return _points[pos];
        }

        /// <summary>
        /// Обращается в желаемую точку и возвращает ее координаты
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public double[] GetCoord(int pos)
        {
            if (pos >= _dim)
            {
                return null;
            }
            double[] toRet = new double[3];
            CVector ret;
            ret = GetValue(pos);
            toRet[0] = ret._vect[0];
            toRet[1] = ret._vect[1];
            toRet[2] = ret._vect[2];
            return toRet;
        }

        /// <summary>
        /// Обращается в заданный узел массива и возвращает
        /// координаты 3D вершины
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public CVector CopyValue(int pos)
        {
            // An out-of-range index gives a zero vector instead of null, unlike GetValue.
            CVector toRet = new CVector();
            if (pos < _dim)
            {
                toRet.Add(_points[pos]);
            }
            return toRet;
        }

        /// <summary>
        /// Вычисляет 3D вектор результирующий от вычитания
        /// двух 3D координат в рабочей полилинии
        /// из номера полилинии (сегмента)
        /// смотрит в массив длин сегментов
        /// </summary>
        /// <param name="seg"></param>
        /// <returns></returns>
        public CVector Tng(int seg)
        {
            // The last index reuses the previous segment's direction. Any index above the last
            // returns null, and with a single vertex it fails on index -1.
            CVector val = null;
            if (seg < _dim - 1)
            {
                val = CVector.VSubtract(_points[seg + 1], _points[seg]);
            }
            if (seg == _dim - 1)
            {
                val = CVector.VSubtract(_points[seg], _points[seg - 1]);
            }
            return val;
        }

        /// <summary>
        /// Вычисляет 3D вектор результирующий от вычитания
        /// двух 3D координат в рабочей полилинии
        /// из номера полилинии (сегмента)
        /// смотрит в массив длин сегментов
        /// </summary>
        /// <param name="seg"></param>
        /// <returns></returns>
        public CVector Tng(int seg, bool closed)
        {
            CVector val = null;
            if (closed)
            {
                if (seg < _dim - 1)
                {
                    val = CVector.VSubtract(_points[seg + 1], _points[seg]);
                }
                if (seg == _dim - 1)
                {
                    // For a closed line the last segment wraps back to vertex 0.
                    val = CVector.VSubtract(_points[0], _points[seg]);
                }
                return val;
            }
            else
                return this.Tng(seg);
        }

        public CVector StartPoint
        {
            get { return _startPoint; }
        }

        /// <summary>
        /// Cкладывает все координаты в кол-во добавляемых
        /// </summary>
        /// <param name="pts"></param>
        public void AddPointsToEnd(double[] pts)
        {
            if (pts == null || pts.Length == 0)
            {
                throw new ArgumentNullException("pts");
            }
            int len = pts.Length;
            len = len / 3 + _dim;  // размер результирующего массива координат
            CVector[] toRet = new CVector[len];
            int pI = 0;
            for (int i = 0; i < len; i++)
            {
                if (i < _dim)
                {
                    // Existing vertices are shared rather than copied, but Create then copies
                    // everything.
                    toRet[i] = _points[i];
                }
                else
                {
                    pI = (i - _dim) * 3;
                    toRet[i] = new CVector(pts[pI], pts[pI + 1], pts[pI + 2]);
                }
            }
            Create(toRet);
        }

        /// <summary>
        /// Смесить массив 
        /// каждой 3D координаты кривой
        /// </summary>
        public void Move(CVector shift)
        {
            for (int i = 0; i < _dim; i++)
                _points[i].Add(shift);
            // The start point is a separate vector, so it is shifted too. Scale rescales it and
            // recomputes the segment lengths.
            _startPoint.Add(shift);
            _bound = null;
        }

        /// <summary>
        /// Масштабировать массив 
        /// для каждой 3D координаты кривой
        /// </summary>
        public void Scale(double scale)
        {
            for (int i = 0; i < _dim; i++)
                _points[i].Mult(scale);
            _startPoint.Mult(scale);
            CalculateLenght();
        }

        #region Методы взаимодействия с объектом
        /// <summary>
        /// Проверка принадлежности точки окружности описанной полилиней
        /// </summary>
        /// <param name="vec">Проверяемая точка</param>
        /// <returns>Значение принадлежит окружности или нет</returns>
        public bool IsInBound(CVector vec)
        {
            if (_bound == null)
                CalcBound();
            return (vec.IsMoreEqual(_bound[0]) && vec.IsLessEqual(_bound[1]));
        }

        /// <summary>
        /// Проверка принадлежности точки окружности описанной полилиней
        /// </summary>
        /// <param name="vec">Проверяемая точка</param>
        /// <returns>Значение принадлежит окружности или нет</returns>
        public bool IsInBound(double[] vec)
        {
            return IsInBound(new CVector(vec));
        }

        /// <summary>
        /// Определяет принадлежность точки линии по 3-м модулям векторов
        /// </summary>
        /// <param name="vc">3D координаты искомой точки</param>
        /// <param name="spos">начальная позиция на плоскости XY</param>
        /// <returns>номер сегмента куда входит точка</returns>
        public int FindSegment(CVector vc, int spos)
        {
            //спрашиваем по сегментам
            for (int i = spos + 1; i < _dim; i++)
            {
                // A point counts as inside segment i when each coordinate offset from vertex i-1
                // is no larger than the segment's own extent on that axis. This is a per-axis box
                // test, not a distance to the line.
                double modI = Math.Abs(_points[i].Value(0) - _points[i - 1].Value(0));
                double modJ = Math.Abs(_points[i].Value(1) - _points[i - 1].Value(1));
                double modK = Math.Abs(_points[i].Value(2) - _points[i - 1].Value(2));
                double modVCI = Math.Abs(vc.Value(0) - _points[i - 1].Value(0));
                double modVCJ = Math.Abs(vc.Value(1) - _points[i - 1].Value(1));
                double modVCK = Math.Abs(vc.Value(2) - _points[i - 1].Value(2));
                if (modVCI <= modI && modVCJ <= modJ && modVCK <= modK)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Вырезает кусок кривой указанный точками
        /// </summary>
        /// <param name="f">Первая точка</param>
        /// <param name="s">Вторая точка</param>
        public PolyLine CutByPoints(Xpoint f, Xpoint s)
        {
            return CutByPoints(f, s, 0);
        }

        /// <summary>
        /// Вырезает кусок кривой указанный точками
        /// </summary>
        /// <param name="f">Первая точка</param>
        /// <param name="s">Вторая точка</param>
        public PolyLine CutByPoints(Xpoint f, Xpoint s, int delta)
        {
            PolyLine toRet = new PolyLine();
            //если мы попали в ту же линию, то возвращаем результат отлиный от нулл
            if (s.seg == f.seg && s.t == f.t)
            {
                toRet.Create(s.point._vect);
                return toRet;
            }
            // Orders the cut so that f comes first along the curve. Within the same segment the t
            // values are not reordered.
            if (f.seg > s.seg)
            {
                Xpoint tmp = f;
                f = s;
                s = tmp;

            }
            
            int i;
            // Keeps the interior vertices between the two segments and adds one point at each end.
            // Cutting from seg 2 to seg 5 gives 5 vertices.
            int lenghtPolyline = s.seg - f.seg + 2;
            CVector[] vertices = new CVector[lenghtPolyline];
            CVector curCvector = new CVector();
            //точки попали на разные сегменты
            for (i = 1; i < lenghtPolyline - 1; i++)
            {
                vertices[i] = new CVector(_points[f.seg + i]);
            }
            //считаем начальную точку
            if (f.seg < _dim - 1 && f.t != 0)
            {
                curCvector = CVector.VSubtract(_points[f.seg + 1], _points[f.seg]);
                curCvector.Mult(f.t);
            }
            curCvector.Add(_points[f.seg]);
            vertices[0] = new CVector(curCvector);

            // Reset so that the end point is not built on top of the start offset.
            curCvector.SetZero();

            //считаем конечную точку
            if (s.seg < _dim - 1 && s.t != 0)
            {
                curCvector = CVector.VSubtract(_points[s.seg + 1], _points[s.seg]);
                curCvector.Mult(s.t);
            }
            curCvector.Add(_points[s.seg]);
            vertices[i] = new CVector(curCvector);
            toRet.Create(vertices);
            return toRet;
        }
        #endregion

        /// <summary> Определить точки пересечения с 'x' кривой. 
        /// Количество входного сплайна увеличено в SC раз.
        /// SC-1 точек внесено между двумя соседними до этого
        /// и эти SC-1 равноудаленых точек заносят в сегмент
        /// между двумя соседними до этого, где словарь и лежит!!!
        /// </summary>
        /// <param name="x">входная кривая</param>
        /// <param name="acc">точность в проверке</param>
        /// <param name="scnt">коэфициент увеличения числа входных точек сплайна с 'x'</param>
        /// <returns>структура по глубине соответствует количеству входного сплайна</returns>
        internal Xpoint[] Intersect(PolyLine x, double acc, double scnt)
        {
            int i, j;
            //копируем и раздим входной массив координат с коэффициентом "дробления"
            PolyLine p = new PolyLine();
            PolyLine px = new PolyLine();
            double[] n;
            n = SplineMath.MakeSpline(GetVertices(), scnt, false);  //наша кривая
            p.Create(n);
            n = SplineMath.MakeSpline(x.GetVertices(), scnt, false);    //входная кривая
            px.Create(n);
            CVector res, temp;
            double l;

            // The proximity threshold is twice the sum of the mean spacings after resampling. The
            // first pair within it seeds the exact search.
            double lcp = 2.0 * (p.GetLength() / scnt + px.GetLength() / scnt);
            double dJ, dI;
            // Resampled indices are divided back by scnt to get the starting indices on the
            // unresampled lines.
            dI = x._dim / scnt;         //на сколько узлов увеличилась кривая x
            dJ = _dim / scnt;           //на сколько узлов увеличилась кривая g

            for (i = 0; i < px._dim; i++)
            {
                res = px.CopyValue(i);
                for (j = 0; j < p._dim - 1; j++)
                {
                    temp = CVector.VSubtract(p.GetValue(j), res);
                    l = temp.Mod();
                    if (l <= lcp)
                    {
                        return Intersect(x, acc, (int)(i * dI), (int)(j * dJ));
                    }
                }
            }
            return Intersect(x, acc, 0, 0);
        }

        /// <summary>
        /// Определить точки пересечения с 'x' кривой.
        /// </summary>
        /// <param name="x">кривая проверки</param>
        /// <param name="acc">точность в проверке</param>
        /// <param name="is"></param>
        /// <param name="js">Относитильные индексы</param>
        /// <returns>
        /// глубина массива равна двум
        /// [0] - для своей полилинии
        /// [1] - для пересечения
        /// </returns>
        public Xpoint[] Intersect(PolyLine x, double acc, int @is, int js)
        {
            // Returns the first vertex pair within acc. Only vertices are compared, not points
            // between them. If nothing matches, both Xpoints stay default, and callers must check
            // for that.
            int i, j;
            double l;
            Xpoint[] p = new Xpoint[2];
            p[0] = new Xpoint();
            p[1] = new Xpoint();
            CVector res, temp;

            //перебираем каждый сегмент
            for (i = @is; i < x._dim; i++)
            {
                res = x.GetValue(i);
                //для текущей кривой
                for (j = js; j < _dim; j++)
                {
                    //получаем вершину 3D кривой
                    temp = _points[j];
                    //делаем разность
                    CVector tmp = CVector.VSubtract(res, temp);
                    l = tmp.Mod();
                    if (l <= acc)
                    {
                        p[0].point = new CVector(temp);
                        p[0].seg = j;           //код куда определен первый из Xpoints
                        p[1].point = new CVector(res);
                        p[1].seg = i;
                        return p;
                    }
                }
            }
            return p;
        }

        /// <summary>
        /// Вычисляет длины для каждой вершины 3D координатной кривой
        /// </summary>
        private void CalculateLenght()
        {
            double[] _x = new double[_dim];
            double[] _y = new double[_dim];
            double[] _z = new double[_dim];
            for (int i = 0; i < _dim; i++)
            {
                CVector dpnt = CopyValue(i);
                _x[i] = dpnt._vect[0];
                _y[i] = dpnt._vect[1];
                _z[i] = dpnt._vect[2];
            }
            // Recomputed on every Create because resampling and edits change the spacing.
            _segmentLength = SplineMath.mth_long(_x, _y, _z);
            _bound = null;
        }

        private void CalcBound()
        {
            _bound = new CVector[2];
            _bound[0] = CopyValue(0);
            _bound[1] = CopyValue(0);
            for (int i = 0; i < _dim; i++)
            {
                // The flag selects whether the minimum or the maximum corner is updated.
                _bound[0].ReInit(GetCoord(i), true);
                _bound[1].ReInit(GetCoord(i), false);
            }
        }

        private int FindNearestVector(CVector first, CVector second, double[] with, int one, int two)
        {
            int toRet = 0;

            double d1, d2;
            CVector temp;

            CVector wth = new CVector(with[0], with[1], with[2]);
            temp = CVector.VSubtract(first, wth);
            d1 = temp.Mod();
            temp = CVector.VSubtract(second, wth);
            d2 = temp.Mod();
            // On a tie the first candidate wins.
            if (d1 <= d2) toRet = one; else toRet = two;
            return toRet;
        }
    }
}

using System;
using System.Collections;
using bCADLib.Geometry;
using CyteRel.bCAD4;


namespace bCADLib.Region
{
	
	/// <summary>
    /// Класс <c>Contour</c> представляет контур области. По сути, это часть цикла
    /// на список ребер. Для принадлежности точки надо обходить один из них в
    /// положительном направлении.
	/// </summary>
	public class Contour
	{ 
		/// <summary> Контур состоит, фактически, из множества Edge, координаты которых
		/// заключены в Curve.
		/// </summary>
		private Edge m_first;
		
		public Contour(Edge first) 
		{
			m_first = first;
		}

        /// <summary> Определяет положение точки относительно контура. 
        /// Вычисляет суммарный угол, под которым видно все ребра контура. Если
        /// величина этого угла по модулю меньше p, точка находится
        /// снаружи, если нет - внутри 
        /// </summary>
        /// <param name="v">проверяемая точка</param>
        /// <returns>-1 точка вне контура, 1 - точка внутри контура, 0 - точка
        /// принаждежит контуру</returns>
        public virtual int PointSite(Vector v)
		{
            var td = new ContourTracer(this.m_first.GetFirstPoint());

            // Суммарный угол
            double sum = 0.0;

			PointDescriptor p = td.FirstPoint();
			for (; p != null; p = td.NextPoint())
			{
				double f = p.m_edge.SignedAngle(v);

				// Точка лежит на ребре
				if (Double.IsNaN(f))
					return 0;

				sum += f;
			}

			if (!(Math.Abs(sum) < Math.PI))
				return 1;

			return -1;
		}

        /// <summary>
        /// Поизводит подготовку формы контура путем получения массива всех
        /// формирующих точек, их трансформации и обертывания в единый массив.
        /// Так же учитывается факт, что форма может составляться в обе 
        /// стороны, отсутствующие координаты просто вырезаются
        /// </summary>
        /// <param name="tform">Матрица трансформации контура</param>
        /// <param name="inverse">Необходимость обратной трансформации контура</param>
        /// <returns>Массив точек формирующих контур</returns>
        public virtual double[] GetShape(Tform tform, bool inverse)
        {
            // Each edge contributes all of its points except the last; the last point of an edge
            // is taken to be the first point of the next one, so the total is the sum of the
            // lengths minus 3.
            int shapeLen = 0;

            // Массив для формы каждого ребра
            var edges = System.Collections.ArrayList.Synchronized(new ArrayList(10));

            var td = new ContourTracer(this.m_first.GetFirstPoint());

            PointDescriptor p = td.FirstPoint();
            for (; p != null; p = td.NextPoint())
            {
                Edge edge = p.m_edge;

                // Получаем форму ребра
                double[] edgeShape = edge.m_curve.GetShape();

                // Если ребро инвертировано, разворачиваем его
                if (edge.m_inverse)
                {
                    // Reverses the order of the xyz triples in place; the loop runs for half the
                    // triples, so a middle triple in an odd count stays where it is.
                    for (int i = 0; i < edgeShape.Length/6; i++)
                    {
                        // Swapping
                        double px = edgeShape[3*i],
                            py = edgeShape[3*i + 1],
                            pz = edgeShape[3*i + 2];

                        int index = (edgeShape.Length / 3 - 1) - i;
                        edgeShape[3 * i] = edgeShape[3 * index];
                        edgeShape[3 * i + 1] = edgeShape[3 * index + 1];
                        edgeShape[3 * i + 2] = edgeShape[3 * index + 2];

                        edgeShape[3 * index] = px;
                        edgeShape[3 * index + 1] = py;
                        edgeShape[3 * index + 2] = pz;
                    }
                }

                edges.Add(edgeShape);
                shapeLen += edgeShape.Length - 3;
            }

            int k = 0;
            var point = new double[3];
            var shape = new double[shapeLen];

            // Выполняем матричное преобразование всех точек всех ребер и записываем
            // их в единый массив shape
            for (int i = 0; i < edges.Count; i++)
            {
                var ls = (double[]) edges[i];
                for (int j = 0; j < ls.Length/3 - 1; j++)
                {
                    point[0] = ls[3*j];
                    point[1] = ls[3*j + 1];
                    point[2] = ls[3*j + 2];

                    // Transforms the point in place, with point as both the source and the
                    // destination.
                    tform.tformVector(point, point, inverse);

                    shape[k++] = point[0];
                    shape[k++] = point[1];
                    shape[k++] = point[2];
                }
            }

            return shape;
        }

        /// <summary>
        /// Rotate returns a new curve, which is then what gets output, so edge.m_curve itself is
        /// not changed.
        /// </summary>
        public virtual void ShowContour(bCAD ctxt, Tform tform, bool inverse)
		{
			// для всех ребер контура кривая преобразуется и выводится в bCAD

		    var n = 1;

			var td = 
				new ContourTracer(this.m_first.GetFirstPoint());

			PointDescriptor p = td.FirstPoint();

			for (; p != null; p = td.NextPoint())
			{
				Edge edge = p.m_edge;
				Curve curve = edge.m_curve;
				curve = curve.Rotate(tform, inverse);
				curve.bCADApply(ctxt);
				n++;
			}
		}
	}
}

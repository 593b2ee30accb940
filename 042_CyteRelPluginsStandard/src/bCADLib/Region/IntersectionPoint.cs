using System;
using bCADLib.Geometry;


namespace bCADLib.Region
{
	/// <summary>
	/// Класс IntersectionPoint представляет собой точку пересечения границ областей.
	/// 
	/// Все PointDescriptors точки хранятся в виде закольцованного списка, отсортированного
	/// по углу, который они образуют с осью инцидентного ребра.
	/// 
	/// Следует иметь в виду, что относительные углы вычисляются в ТЕКУЩЕЙ системе координат
	/// </summary>
	public class IntersectionPoint
	{
		/// <summary> Координаты точки </summary>
		protected internal Vector2D m_v;

		/// <summary> Ссылка на первый PointDescriptor в списке 
        /// PointDescriptors
        /// </summary>
		private PointDescriptor m_first;

        /// <summary> Конструктор. </summary>
        /// <param name="v"> Координаты точки</param>
        public IntersectionPoint(Vector2D v)
		{
			m_v = v;
		}

		/// <summary> Получить ссылку на первый PointDescriptors </summary>
        /// <returns> PointDescriptor </returns>
		public virtual PointDescriptor FirstDescriptor()
		{
			return m_first;
		}

		/// <summary> Получить ссылку на координаты точки </summary>
        /// <returns> Vector2D </returns>
		public virtual Vector2D GetVector()
		{
			return m_v;
		}


        /// <summary> Добавить PointDescriptor в закольцованный список
        ///           PointDescriptors. Отсортировать их по углу </summary>
        /// <param name="d"> PointDescriptor </param>
		public virtual void AddDescriptor(PointDescriptor d)
		{
			PointDescriptor next;

			// Добавление нового PointDescriptor
			if (m_first == null)
				m_first = d.m_prev = d.m_next = d;
			else
			{
				next = FindNext(d);
				d.m_next = next;
				d.m_prev = next.m_prev;
				// Inserts d just before next. A descriptor with an equal angle goes after the
				// existing ones, because FindNext stops only on a strictly smaller comparison.
				d.m_next.m_prev = d.m_prev.m_next = d;

                // если дескриптор добавлен перед первым, он становится первым
				if (next == m_first)
					if (d.Compare(m_first) < 0)
						m_first = d;
			}

			// The back-reference is set in both branches, so every descriptor in the ring points
			// to its owner.
			d.m_point = this;
		}

		/// <summary> Найти PointDescriptor в списке m_firstPoints </summary>
        /// <param name="d"> PointDescriptor </param>
        /// <returns> PointDescriptor </returns>
		public virtual PointDescriptor FindDescriptor(PointDescriptor d)
		{
			if (m_first == null)
				return null;

			// 1st
			if (d.Compare(m_first) == 0)
				return m_first;

			// 2nd - N-th
			for (PointDescriptor p = m_first.m_next; p != m_first; p = p.m_next)
				if (d.Compare(p) == 0)
					return p;

			return null;
		}

		/// <summary> Удалить PointDescriptor из списка m_firstPoints </summary>
        /// <param name="d"> PointDescriptor </param>
		public virtual void Remove(PointDescriptor d)
		{
			if (d == d.m_next)
                // Единственный элемент списка
				m_first = null;
			else
			{
				PointDescriptor next = d.m_next;
				PointDescriptor prev = d.m_prev;

				next.m_prev = prev;
				prev.m_next = next;

				if (m_first == d)
					m_first = next;
			}

            // Очищаю все ссылки на PointDescriptor и саму IntersectionPoint
			d.m_next = d.m_prev = d;
			d.m_point = null;
		}

        /// <summary> Найти точку m_firstPoints, такую, что угол
        ///            pntDescriptor->angle() < angle. У IntersectionPoint все
        ///            PointDescriptors хранятся в циклическом списке,
        ///            отсортированном по углам в порядке увеличения углов.
        ///            Если угла, большего по сравнению с pntDescriptor->angle()
        ///            больше нет (есть только меньшие), возвращает первый
        ///            элемент списка m_firstPoints </summary>
        /// <param name="d"> PointDescriptor </param>
        /// <returns> PointDescriptor </returns>
		private PointDescriptor FindNext(PointDescriptor d)
		{
			PointDescriptor next;

            // Если второй параметр меньше первого элемента списка,
            // возвращаю первый элемент списка
			if (d.Compare(m_first) < 0)
				next = m_first;
			else
			{
                // Перебираю последующие элементы
				next = m_first.m_next;
				for (; next != m_first; next = next.m_next)
				{
					// если второй параметр меньше очередного элемента
					// списка, возвращаю это элемент списка
					if (d.Compare(next) < 0)
						break;
				}
			}

			return next;
		}

		/// <summary> Найти в списке m_firstPoints PointDescriptor,
		/// предшествующий по углу заданному PointDescriptor </summary>
        /// <param name="d"> PointDescriptor </param>
        /// <returns> PointDescriptor </returns>
		private PointDescriptor FindPrev(PointDescriptor d)
		{
			// When d is below every element, FindNext gives m_first and its m_prev is the last
			// element, so the search wraps to the greatest angle.
			d = FindNext(d);
			return d.m_prev;
		}
		/// <summary> Создает трейсер, указывающий на тот PointDescriptor,
		/// который имеет наибольший угол среди углов, меньших чем заданный
		/// </summary>
        /// <param name="angle"> угол </param>
        /// <returns> созданный ContourTracer </returns>
		protected internal virtual ContourTracer GetContourTracer(double angle)
		{
            // Создаю вспомогательный PointDescriptor, который предшествовал бы
            // своему "последователю"
			double[] param = { Geometry.Geometry.RangeAngle(angle + Math.PI) };
			var pointDescriptor = new PointDescriptor(null, param);
			pointDescriptor = FindPrev(pointDescriptor);
			return new ContourTracer(pointDescriptor);
		}

    }
}

using drarebex.format;
using drarebex.util.editor;
using drarebex.geom;

using fo;
using fo.Edges;

using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	/// <summary>
	/// Класс для сборки рядов отверстий
	/// </summary>
	public class RowItem
    	{
        	/// <summary>
        	/// A node in a doubly linked row of holes; m_left and m_right are its neighbours in the
        	/// row.
        	/// </summary>
        	IHoleElem m_item;
			RowItem m_left;
			RowItem m_right;
			double[] m_base;

			/// <summary>
			/// Конструктор
			/// </summary>
			/// <param name="item">Базовое отверстие</param>
			public RowItem(IHoleElem item)
			{
				m_item = item;
				// Выделен масcив для координат, т.к. может потребоваться перемещение начального отверстия.
				m_base = Vectmatr.arrayCopy(item.BasePoint);
				// Starts as a row of one, with no neighbours.
				tie(null, null);
			}

			/// <summary>
			/// Отверствие которое инициировало
			/// </summary>
			public double[] Base
			{
				get { return m_base; }
			}

			
			/// <summary>
			/// Геттер для базового отверстия
			/// </summary>
			public IHoleElem HoleElem
			{
				get { return m_item; }
			}

			/// <summary>
			/// Устанавливает связи с соседними отверстиями в группе
			/// </summary>
			/// <param name="left"></param>
			/// <param name="right"></param>
			public virtual void tie(RowItem left, RowItem right)
			{
				m_left = left;
				m_right = right;
				if (m_left != null)
					m_left.m_right = this;
				if (m_right != null)
					m_right.m_left = this;
			}
			/// <summary>
			/// Разрывает связи с группой
			/// </summary>
			public virtual void untie()
			{
				if (m_left != null)
					m_left.m_right = m_right;
				if (m_right != null)
					m_right.m_left = m_left;
			}

			/// <summary>
			/// Геттер для правого отверстия
			/// </summary>
			public RowItem Next
			{
				get { return m_right; }
			}

			/// <summary>
			/// Геттер для левого отверстия
			/// </summary>
			public RowItem Prev
			{
				get { return m_left; }
			}

			/// <summary>
			/// Changes only m_base; the hole's own BasePoint is not touched here. idx must be a
			/// valid index into the coordinate array.
			/// </summary>
			public virtual void setBaseCoord(double val, int idx)
			{
				m_base[idx] = val;
			}
    	}
}

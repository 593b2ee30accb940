using System;
using System.Collections.Generic;
using System.Windows.Forms;
using drarebex.geom;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	/// <summary>
	/// Описывает таблицу для эскиза.
	/// </summary>
	public class TableCanvas
	{
		/// <summary>
		/// Shared across all instances, so NUM is a running creation counter for the process, not
		/// an index within one drawing. It is not thread-synchronised.
		/// </summary>
		private static int nextNum = 1;

		/// <summary>
		/// Side flags and view flags are separate bits, so one type value can combine them, for
		/// example POS_MAIN | POS_LEFT.
		/// </summary>
		public const int POS_LEFT = 1;
		public const int POS_RIGHT = 2;
		public const int POS_TOP = 4;
		public const int POS_BOTTOM = 8;

		public const int POS_FORMAT = 0x10;
		public const int POS_MAIN = 0x20;
		public const int POS_BACK = 0x40;

		/// <summary>
		/// Taken from the counter when the object is created, so each table gets the next number.
		/// </summary>
		public int NUM = nextNum++;

		// Тип таблицы POS_LEFT, POS_RIGHT, POS_TOP, POS_BOTTOM, POS_FORMAT, POS_MAIN, POS_BACK
		private int _type = 0;
		/// <summary>
		/// Offset of the table content; it is added to the point passed to createDrawing and, when
		/// withBase is set, to the bounds.
		/// </summary>
		private double[] _base;
		

		private int _w;
		private int _h;
		private List<TableItem> _items;

		/// <summary>
		/// The base point is copied, so later changes to the caller's array do not move the table.
		/// The type starts at 0, so every position check is false until setType is called.
		/// </summary>
		public TableCanvas(double[] _base, int w, int h)
		{
			this._base = Vectmatr.arrayCopy(_base);
			this._w = w;
			this._h = h;
			this._items = new List<TableItem>();
			this._type = 0;
		}


		/// <summary>
		/// Each check tests only its own bit, so other bits set in the type do not affect it.
		/// </summary>
		public bool MainViewCanvas { get { return (_type & POS_MAIN) == POS_MAIN; } }
		public bool BackViewCanvas { get { return (_type & POS_BACK) == POS_BACK; } }

		public bool LeftCanvas { get { return (_type & POS_LEFT) == POS_LEFT; } }
		public bool RightCanvas { get { return (_type & POS_RIGHT) == POS_RIGHT; } }
		public virtual bool isTopCanvas() { return (_type & POS_TOP) == POS_TOP; }
		public virtual bool isBottomCanvas() { return (_type & POS_BOTTOM) == POS_BOTTOM; }

		/// <summary>
		/// Whole-unit size given at construction. getBound and createDrawing work from the items'
		/// bounds instead.
		/// </summary>
		public int Width { get { return _w; } }

		public int Height { get { return _h; } }

		/// <summary>
		/// Получить элемент таблицы.
		/// </summary>
		/// <param name="index">Номер элемента.</param>
		/// <returns>Элемент таблицы или null.</returns>
		public TableItem Item(int index) { return _items.Count <= 0 || index >= _items.Count || index < 0 ? null : _items[index]; }

		/// <summary>
		/// Получить первый элемент таблицы.
		/// </summary>
		protected TableItem getFirst() { return _items.Count <= 0 ? null : _items[0]; }

		/// <summary>
		/// Получить количество элементов таблицы.
		/// </summary>
		public int ItemCount { get { return _items.Count; } }

		/// <summary>
		/// Добавить элемент таблицы.
		/// </summary>
		/// <param name="item">Элемент таблицы.</param>
		public virtual void addItem(TableItem item)
		{
			_items.Add(item);
		}

		/// <summary>
		/// Задать тип таблицы.
		/// </summary>
		/// <param name="type">POS_LEFT, POS_RIGHT, POS_TOP, POS_BOTTOM, POS_FORMAT, POS_MAIN, POS_BACK</param>
		public virtual void setType(int type)
		{
			_type = type;
		}

		/// <summary>
		/// Задать базовую точку.
		/// </summary>
		/// <param name="_base">Базовая точка.</param>
		public virtual void setBase(double[] _base)
		{
			// Copied here as in the constructor, for the same reason.
			this._base = Vectmatr.arrayCopy(_base);
		}

		/// <summary>
		/// Вычислить граничные точки содержимого таблицы (этих размеров).
		/// Координаты low и high - это координаты минимума и максимума
		/// если withBase то они вычисляются от базовой точки, иначе
		/// low и high - это размер содержимого таблицы.
		/// </summary>
		public virtual void getBound(double[] low, double[] high, bool withBase)
		{
			// The bounds start at the origin, so the result always includes 0. For example, items
			// spanning x 5..20 give low 0 and high 20, not 5.
			low[0] = low[1] = low[2] = high[0] = high[1] = high[2] = 0;
			double[] lowi = new double[3];
			double[] highi = new double[3];
			for (int i = 0; i < _items.Count; i++)
			{
				TableItem item = (TableItem)_items[i];
				item.getBound(lowi, highi);
				// Merges each item's box into the running minimum and maximum, one coordinate at a
				// time.
				PanelDrUtils.setMin(low, low, lowi);
				PanelDrUtils.setMax(high, high, highi);
			}
			// Shifting both corners by the base turns a size relative to the table into positions
			// on the drawing.
			if (withBase)
			{
				Vectmatr.Vsum(low, low, _base);
				Vectmatr.Vsum(high, high, _base);
			}
		}

		/// <summary>
		/// Нарисовать содержимое таблицы.
		/// </summary>
		/// <param name="bp">Базовая точка таблицы.</param>
		/// <param name="w">Ширина рабочей области эскиза на формате.</param>
		/// <param name="h">Высота рабочей области эскиза на формате.</param>
		/// <param name="centerX">Разместить эскиз по центру по горизонтали?</param>
		/// <param name="centerY">Разместить эскиз по центру по вертикали?</param>
		public virtual List<int> createDrawing(double[] bp, double w, double h, bool centerX, bool centerY, DrawnTable dt)
		{
			// Returns one id per item, in the order the items were added; an empty table returns
			// an empty list and draws nothing.
			List<int> linesDrawnIds = new List<int>();
			if (_items == null || _items.Count == 0)
			{
				return linesDrawnIds;
			}
			// Vsum returns a new array here, so the shifts below do not change bp or _base.
			double[] bptbl = Vectmatr.Vsum(bp, _base);
			// размещается эскиз табличного содержимого
			if (centerX || centerY)
			{
				double[] dw1 = new double[3];
				double[] dw2 = new double[3];
				// Content size is taken without the base, since the base is already included in
				// bptbl.
				getBound(dw1, dw2, false);
				// Centering adds half the free space. For example, w 100 with content x from 0 to
				// 60 shifts x by (100 - 60 + 0) / 2 = 20. Y is subtracted, so the table is laid
				// out downward from its base point.
				bptbl[0] += centerX ? (w - dw2[0] + dw1[0]) / 2 : 0;
				bptbl[1] -= centerY ? (h - dw2[1] + dw1[1]) / 2 : 0;
			}
			for (int i = 0; i < _items.Count; i++)
			{
				TableItem item = (TableItem)_items[i];
				int curr = item.createDrawing(bptbl, dt);
				linesDrawnIds.Add(curr);
			}
			return linesDrawnIds;
		}

	}//class TableCanvas
}//nampespace

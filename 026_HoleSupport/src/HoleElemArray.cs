using System;
using fo;
using fo.util;
using drarebex.geom;
using drarebex.util;
using CyteRel.bCAD4;

namespace HoleSupport
{
	/// <summary>
	/// <p>Title: HoleElemArray</p>
	/// <p>Description: Класс, описывающий массив элементов отверстий</p>
	/// </summary>
	public class HoleElemArray
	{
		#region private

		/// <summary>
		/// Класс для бинарного поиска в массивах
		/// </summary>
		private BinarySearch m_search;

		/// <summary>
		/// Количество строк в массиве
		/// </summary>
		private int m_rowCount;

		/// <summary>
		/// Количество столбцов в массиве
		/// </summary>
		private int m_colCount;

		/// <summary>
		/// Базовая угловая точка
		/// </summary>
		private int m_corner = 1;

		/// <summary>
		/// Размер детали по ширине
		/// </summary>
		private double m_boardX;

		/// <summary>
		/// Размер детали по высоте
		/// </summary>
		private double m_boardY;

		/// <summary>
		/// Первый элемент массива
		/// </summary>
		private HoleElemRow m_first;

		/// <summary>
		/// Последний элемент массива
		/// </summary>
		private HoleElemRow m_last;

		/// <summary>
		/// True, если изначальный вид детали "спереди".
		/// False - "сзади"
		/// </summary>
		private bool m_mainView = true;

		/// <summary>
		/// Координаты Y всех отверстий
		/// </summary>
		private double[] m_valueY;

		/// <summary>
		/// Координаты X всех отверстий
		/// </summary>
		private double[] m_valueX;

		/// <summary>
		/// Для быстрого доступа к элементам двухмерный массив
		/// </summary>
		private RowItem[][] m_arrayItems;

		private double _tolerance = 0.1;

		private int _precision = 1;

		#endregion

		#region constructors

		/// <summary>
		/// Конструктор класса HoleElemArray
		/// </summary>
		/// <param name="boardX">
		/// Размер детали по ширине
		/// </param>
		/// <param name="boardY">
		/// Размер детали по высоте
		/// </param>
		public HoleElemArray(double boardX, double boardY)
		{
			m_boardX = boardX;
			m_boardY = boardY;
			m_search = new BinarySearch();
			// The drawing's dimension precision sets the merge tolerance. For example, precision 2
			// gives 1 / 10^2 = 0.01, so two Y values 0.005 apart fall into the same row.
			_precision = CyteRel.bCAD4.bCAD.getDimensionPrec();
            _tolerance = 1 / Math.Pow(10, _precision);
		}

		/// <summary>
		/// Конструктор класса HoleElemArray
		/// </summary>
		/// <param name="boardX">
		/// Размер детали по ширине
		/// </param>
		/// <param name="boardY">
		/// Размер детали по высоте
		/// </param>
		/// <param name="hole">
		/// Отверстие
		/// </param>
		public HoleElemArray(double boardX, double boardY, IHoleElem hole)
			: this(boardX, boardY)
		{
			// A null hole leaves the grid empty. Each hole is expanded with getAllHoles, so
			// grouped holes become separate cells.
			if (hole == null)
			{
				return;
			}
			IHoleElem[] hes = hole.getAllHoles();
			for (int i = 0; i < hes.Length; i++)
			{
				addItem(hes[i]);
			}
		}

		/// <summary>
		/// Конструктор класса HoleElemArray
		/// </summary>
		/// <param name="boardX">
		/// Размер детали по ширине
		/// </param>
		/// <param name="boardY">
		/// Размер детали по высоте
		/// </param>
		/// <param name="holes">
		/// Массив отверстий
		/// </param>
		public HoleElemArray(double boardX, double boardY, IHoleElem[] holes)
			: this(boardX, boardY)
		{
			if (holes == null)
			{
				return;
			}
			// Every entry of holes is expanded with getAllHoles, and all resulting holes go into
			// one grid.
			for (int j = 0; j < holes.Length; j++)
			{
				IHoleElem[] hes = holes[j].getAllHoles();
				for (int i = 0; i < hes.Length; i++)
				{
					addItem(hes[i]);
				}
			}
		}

		#endregion

		#region methods

		/// <summary>
		/// Изменяет положение заданной угловой точки
		/// </summary>
		/// <param name="corner">
		/// Новая угловая точка
		/// </param>
		public virtual void setBaseCorner(int corner)
		{
			// Both corners are first converted to mirror flags relative to the corner with bit 1.
			// Only the axes that differ are mirrored, so repeated calls do not accumulate flips.
			bool[] needMirror = getMirrorParam(corner);
			if (needMirror[0])
			{
				mirrorX();
			}
			if (needMirror[1])
			{
				mirrorY();
			}
			m_corner = corner;
			// Mirroring moves rows and X values, so the fast-access table no longer matches and is
			// dropped until prepareForFastAccess is called again.
			m_arrayItems = null;
		}

		/// <value> Заданная угловая точка</value>
        virtual public int BaseCorner
		{
			get
			{
				return m_corner;
			}
		}

		/// <value> True, если вид детали "спереди".
		/// False - "сзади"</value>
		public bool MainView
		{
			get
			{
				return m_mainView;
			}
			set
			{
				m_mainView = value;
			}
			
		}

		/// <summary>
		/// Добавляет новый элемент в массив
		/// </summary>
		/// <param name="item">
		/// Новый элемент массива
		/// </param>
		public virtual void addItem(IHoleElem item)
		{
			if (item == null)
			{
				return;
			}

			double[] basePoint = item.BasePoint;
			// A hole joins an existing row when its Y lies within _tolerance of a stored Y value.
			// Otherwise a new row is created.
			m_search.setArray(m_valueY, false);
			HoleElemRow current;
			int ind = m_search.getIndex(basePoint[1], _tolerance);
			if (ind == - 1)
			{
                double val = basePoint[1];
				current = new HoleElemRow();
				// The new row must be linked before its Y is added to m_valueY. getFirstDown walks
				// the rows and m_valueY by the same index, so both must still have the same
				// length.
				addRow(current, val);
				addArrayElem(1, val);
			}
			else
			{
				current = getRow(ind);
			}
			m_search.setArray(m_valueX, false);
			ind = m_search.getIndex(basePoint[0], _tolerance);
			// An X with no column within tolerance adds a new column. If the column exists and the
			// row already holds an element at that X, the hole is ignored, so duplicates do not
			// stack in one cell.
			if (ind == - 1)
			{
                double val = basePoint[0];
                addArrayElem(0, val);
				current.addElem(item.getSimpleCopy());
			}
			else if (current.getElem(basePoint[0]) == null)
			{
				current.addElem(item.getSimpleCopy());
			}
			m_colCount = m_valueX.Length;
			m_rowCount = m_valueY.Length;
			// Any insertion invalidates the fast-access table.
			m_arrayItems = null;
		}

		/// <summary>
		/// Возвращает элемент из ячейки с заданным номером строки
		/// и номером столбца
		/// </summary>
		/// <param name="rowNum">
		/// Номер строки
		/// </param>
		/// <param name="colNum">
		/// Номер столбца
		/// </param>
		/// <returns>
		/// Элемент из запрошенной ячейки, если он есть, или null.
		/// </returns>
		public virtual IHoleElem getItem(int rowNum, int colNum)
		{
			RowItem ri = getRowItem(rowNum, colNum);
			if (ri == null)
			{
				return null;
			}
            return ri.HoleElem;
		}

        /// <summary>
        /// Возвращает RowItem из ячейки с заданным номером строки
        /// и номером столбца
        /// </summary>
        /// <param name="rowNum">
        /// Номер строки
        /// </param>
        /// <param name="colNum">
        /// Номер столбца
        /// </param>
        /// <returns>
        /// RowItem из запрошенной ячейки, если он есть, или null.
        /// </returns>
        public virtual RowItem getRowItem(int rowNum, int colNum)
        {
            // The column bound is checked in both access modes. Without the table, the cell is
            // found by the column's X value inside the row.
            if (colNum >= m_colCount)
            {
                throw new System.IndexOutOfRangeException("Index of bound " + colNum);
            }
            // With no table, access goes through getRow, which walks the row list and costs time
            // in proportion to rowNum.
            if (m_arrayItems == null)
            {
                // Обычный доступ к элементам
                HoleElemRow row = getRow(rowNum);
                return row.getRowItem(m_valueX[colNum]);
            }
            // Быстрый доступ к эдементам
            if (rowNum >= m_rowCount)
            {
                throw new System.IndexOutOfRangeException("Index of bound " + rowNum);
            }
            return m_arrayItems[rowNum][colNum];
        }

		/// <summary>
		/// Возвращает количество строк в массиве
		/// </summary>
		/// 
		/// <returns>
		/// Количество строк
		/// </returns>
		public int RowCount
		{
			get
			{
				return m_rowCount;
			}
		}

		/// <summary>
		/// Возвращает количество столбцов в массиве
		/// </summary>
		/// 
		/// <returns>
		/// Количество столбцов
		/// </returns>
		public int ColCount
		{
			get
			{
				return m_colCount;
			}
		}

		/// <summary>
		/// Возвращает количество элементов отверстий в массиве
		/// </summary>
		/// 
		/// <returns>
		/// Количество элементов отверстий
		/// </returns>
		public virtual int getHoleElemCount()
		{
			// Returns 0 until at least one hole has been added.
			if (m_valueY == null || m_valueX == null)
			{
				return 0;
			}
			int count = 0;
			for (HoleElemRow current = m_first; current != null; current = current.DownRow)
			{
				count += current.getHoleElemCount();
			}
			return count;
		}

		/// <summary>
		/// Возвращает строку массива с заданным номером
		/// </summary>
		/// <param name="row">
		/// Номер строки
		/// </param>
		/// <returns>
		/// Строка массива с заданным номером
		/// </returns>
		/// <exception cref="IndexOutOfRangeException">
		/// если номер больше количества строк в массиве
		/// </exception>
		public virtual HoleElemRow getRow(int row)
		{
			// Rows form a linked list from m_first downward, so row N takes N steps to reach.
			if (row >= m_rowCount)
			{
				throw new IndexOutOfRangeException("Index of bound " + row);
			}
			HoleElemRow current = m_first;
			for (int i = 0; i < row; i++)
			{
				current = current.DownRow;
			}
			return current;
		}

		/// <summary>
		/// Возвращает координаты X всех отверстий
		/// </summary>
		/// 
		/// <returns>
		/// Координаты X всех отверстий
		/// </returns>
		public virtual double[] getXValues()
		{
			// A copy is returned, so callers cannot disturb the sorted coordinate arrays.
			return Vectmatr.arrayCopy(m_valueX);
		}

		/// <summary>
		/// Возвращает координаты Y всех отверстий
		/// </summary>
		/// 
		/// <returns>
		/// Координаты Y всех отверстий
		/// </returns>
		public virtual double[] getYValues()
		{
			return Vectmatr.arrayCopy(m_valueY);
		}

		/// <summary>
		/// Заполняет двумерный массив элементами отверстий
		/// для быстрого доступа
		/// </summary>
		public virtual void prepareForFastAccess()
		{
			// The table reflects the grid only at the moment it is built. addItem and
			// setBaseCorner clear it, and this method must be called again to restore fast access.
			m_arrayItems = new RowItem[m_rowCount][];
			for (int i = 0; i < m_rowCount; i++)
			{
				m_arrayItems[i] = new RowItem[m_colCount];
			}

			HoleElemRow row = m_first;
			for (int i = 0; i < m_rowCount; i++)
			{
				copyIHoleElem(row, m_arrayItems[i]);
				row = row.DownRow;
			}
		}

		#endregion

		#region private methods

		/// <summary>
		/// Fills one table row by walking the row's items in step with the sorted X values. This
		/// assumes the row's items are in ascending X order; an item that matches no column is
		/// skipped.
		/// </summary>
		private void copyIHoleElem(HoleElemRow row, RowItem[] array)
		{
			RowItem ri = row.First;
		    if(ri == null)
		    {
		        for (int i = 0; i < m_valueX.Length; i++)
		        {
					array[i] = null;
		        }
		        
		    }
			double[] basePoint = ri.Base;
			double x = 0;
			if (basePoint != null)
			{
				x = Round.roundDouble(basePoint[0], _precision);
			}

			for (int i = 0; i < m_valueX.Length; i++)
			{
				double x1 = Round.roundDouble(m_valueX[i], _precision);

				// The extra 1.0e-3 absorbs rounding differences, so a value that sits exactly on
				// the tolerance edge still matches.
				if (basePoint != null && Math.Abs(x - x1) <= _tolerance + 1.0e-3)
				{
					array[i] = ri;
					ri = ri.Next;
					if (ri == null)
					{
						// Once the row's items are used up, every remaining column is left null.
						basePoint = null;
					}
					else
					{
						basePoint = ri.Base;
						x = Round.roundDouble(basePoint[0], _precision);
					}
				}
				else
				{
					array[i] = null;
				}
			}
		}

		private void mirrorX()
		{
			mirrorArray(m_valueX, m_boardX);
			for (HoleElemRow current = m_first; current != null; current = current.DownRow)
			{
				current.mirrorX(m_boardX);
			}
		}

		private void mirrorY()
		{
			if (m_rowCount == 0)
			{
				return;
			}
			mirrorArray(m_valueY, m_boardY);
			// Two extra null slots pad the ends of the array, so the first and last rows are tied
			// to null neighbours.
			HoleElemRow[] rows = new HoleElemRow[m_rowCount + 2];
			// After mirroring, the order reverses. The old bottom row becomes the top row and
			// takes the smallest mirrored Y.
			HoleElemRow current = m_last;
			rows[0] = null;
			for (int i = 0; i < m_rowCount; i++)
			{
				current.setRowY(m_valueY[i]);
				rows[i + 1] = current;
				current = current.UpRow;
			}
			rows[rows.Length - 1] = null;
			for (int i = 0; i < m_rowCount; i++)
			{
				rows[i + 1].tie(rows[i], rows[i + 2]);
			}
			m_first = rows[1];
			m_last = rows[rows.Length - 2];
		}

		/// <summary>
		/// Reflects the coordinates across the board size and then re-sorts them ascending. For
		/// example, board 600 turns [32, 100] into [568, 500] and then into [500, 568].
		/// </summary>
		private void mirrorArray(double[] array, double val)
		{
			if (array == null)
			{
				return;
			}
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = val - array[i];
			}
			QSort sort = new QSort();
			sort.sort(array);
		}

		/// <summary>
		/// Аналог метода Array.get_Length().
		/// Проверяет на null.
		/// </summary>
		/// <param name="arr">
		/// Ссылка на экземпляр класса Array
		/// </param>
		/// <returns>
		/// число элементов в массиве
		/// </returns>
		public static int getArrLen(System.Object arr)
		{
			if (arr == null)
			{
				return 0;
			}
			int len = 0;
			try
			{
				len = ((System.Array) arr).Length;
			}
			catch (System.Exception)
			{
				len = 0;
			}
			return len;
		}

		/// <summary>
		/// array 0 selects the X values, and any other value selects Y. The value is appended, the
		/// array is sorted, and the index of the value after sorting is returned.
		/// </summary>
		private int addArrayElem(int array, double val)
		{
			double[] oldArray = array == 0?m_valueX:m_valueY;
			int len = getArrLen(oldArray) + 1;
			double[] newArray = new double[len];
			if (oldArray != null)
			{
				FurUtil.copy_vect(newArray, oldArray, 0, 0, oldArray.Length);
			}
			newArray[len - 1] = val;
			QSort sort = new QSort();
			sort.sort(newArray);
			m_search.setArray(newArray, false);
			int ind = m_search.getIndex(val, _tolerance);
			if (array == 0)
			{
				m_valueX = newArray;
			}
			else
			{
				m_valueY = newArray;
			}
			return ind;
		}

		private void addRow(HoleElemRow row, double val)
		{
			if (m_first == null)
			{
				m_first = row;
				m_last = row;
				return;
			}
			// The new row goes above the first row whose Y is greater than val, which keeps rows
			// ordered by ascending Y. If there is none, it goes to the end.
			HoleElemRow next = getFirstDown(val);
			if (next == null)
			{
				row.tie(m_last, null);
				m_last = row;
				return;
			}
			// Inserting before the current first row makes the new row the head.
			if (next.UpRow == null)
			{
				m_first = row;
			}
			row.tie(next.UpRow, next);
		}

		private HoleElemRow getFirstDown(double val)
		{
			HoleElemRow current = m_first;
			int i = 0;
			while (current != null)
			{
				if (m_valueY[i] > val)
				{
					return current;
				}
				current = current.DownRow;
				i++;
			}
			return null;
		}

		/// <summary>
		/// Treats the corner as bit flags, checked in the order 2, 4, 8. Bit 2 mirrors X, bit 4
		/// mirrors both axes, and bit 8 mirrors Y. Any other value, such as 1, mirrors nothing.
		/// </summary>
		private bool[] getMirrorToFromLB(int baseCorner)
		{
			bool[] result = new bool[2];
			if ((baseCorner & 2) > 0)
			{
				result[0] = true;
			}
			else if ((baseCorner & 4) > 0)
			{
				result[0] = true;
				result[1] = true;
			}
			else if ((baseCorner & 8) > 0)
			{
				result[1] = true;
			}
			return result;
		}

		private bool[] getMirrorParam(int newBaseCorner)
		{
			bool[] fromLB = getMirrorToFromLB(m_corner);
			bool[] toLB = getMirrorToFromLB(newBaseCorner);
			bool[] result = new bool[2];
			// XOR keeps only the flips that differ. For example, going from corner 2 (X) to corner
			// 4 (X and Y) mirrors only Y.
			result[0] = fromLB[0] ^ toLB[0];
			result[1] = fromLB[1] ^ toLB[1];
			return result;
		}

		#endregion
	}
}

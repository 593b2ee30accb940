/*
 * Groups hole elements into a grid of distinct Y rows and X columns so a board's holes can be read
 * back by row and column index. addItem looks up each base point in the sorted m_valueY and
 * m_valueX arrays within a tolerance taken from the dimension precision, adds new coordinates and
 * rows when needed, and stores a simple copy of the hole in its row. Rows form a linked list
 * ordered by Y from m_first to m_last, kept in step with m_valueY. setBaseCorner mirrors the grid
 * between corners, and prepareForFastAccess builds an array snapshot that every later change
 * discards by nulling m_arrayItems.
 */
using fo.util;
using fo;
using drarebex;
using drarebex.geom;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	public class HoleElemArray
	{
		
		private BinarySearch m_search;
		private int m_rowCount;
		private int m_colCount;
		/// <summary>
		/// Corner flags as read by getMirrorToFromLB; the start value 1 sets none of the bits 2, 4
		/// or 8, so it needs no mirroring.
		/// </summary>
		private int m_corner = 1;
		
		private double m_boardX;
		private double m_boardY;
		private bool m_mainView = true;
		
		private HoleElemRow m_first;
		private HoleElemRow m_last;
		
		/// <summary>
		/// Sorted distinct row Y values; entry i belongs to the i-th row counted from m_first.
		/// </summary>
		private double[] m_valueY;
		private double[] m_valueX;
		
		private double _tolerance = .1d;
		private int _precision = 1;
		
		/// <summary>
		/// Snapshot built by prepareForFastAccess; when null, getRowItem walks the linked rows
		/// instead.
		/// </summary>
		private RowItem[][] m_arrayItems;
		
		public HoleElemArray(double boardX, double boardY)
		{
			m_boardX = boardX;
			m_boardY = boardY;
			m_search = new BinarySearch();
			_precision = bCAD4.bCAD.getDimensionPrec();
			// With precision 2 the tolerance is 1 / 10^2 = 0.01, so coordinates closer than that
			// share a row or column.
			_tolerance = 1d / System.Math.Pow(10, _precision);
		}
		
		public HoleElemArray(double boardX, double boardY, IHoleElem hole)
			:this(boardX, boardY)
		{
			if(hole == null)
			{
				return;
			}
			IHoleElem[] holes = hole.getAllHoles();
			for(int i = 0; i < holes.Length; i++)
			{
				addItem(holes[i]);
			}
		}
		
		public HoleElemArray(double boardX, double boardY, IHoleElem[] holes)
			:this(boardX, boardY)
		{
			if(holes == null)
			{
				return;
			}
			for(int l = 0; l < holes.Length; l++)
			{
				IHoleElem[] hls = holes[l].getAllHoles();
				for(int i = 0; i < hls.Length; i++)
				{
					addItem(hls[i]);
				}
			}
		}
		
		/// <summary>
		/// The mirror flags are worked out relative to the current m_corner, so m_corner is updated
		/// only after mirroring; the next call then starts from the new corner.
		/// </summary>
		public virtual void setBaseCorner(int corner)
		{
			bool[] mirror = getMirrorParam(corner);
			if(mirror[0])
			{
				mirrorX();
			}
			if(mirror[1])
			{
				mirrorY();
			}
			m_corner = corner;
			m_arrayItems = null;
		}
		
		public virtual int BaseCorner
		{
			get
			{
				return m_corner;
			}
			
		}

		public bool MainView {
			get {
				return m_mainView;
			}
			set {
				m_mainView = value;
			}
		}

		public virtual void addItem(IHoleElem item)
		{
			if(item == null)
			{
				return ;
			}
			double[] coord = item.BasePoint;
			// One BinarySearch serves both lookups, so it is re-pointed at the Y values here and
			// at the X values below; getIndex gives -1 when no value lies within the tolerance.
			m_search.setArray(m_valueY, false);
			HoleElemRow row;
			int yIdx = m_search.getIndex(coord[1], _tolerance);
			if(yIdx == - 1)
			{
				row = new HoleElemRow();
				// addRow must run before addArrayElem, because getFirstDown walks the rows in step
				// with an m_valueY that must not yet hold the new value.
				addRow(row, coord[1]);
				addArrayElem(1, coord[1]);
			}
			else
			{
				row = getRow(yIdx);
			}
			m_search.setArray(m_valueX, false);
			int xIdx = m_search.getIndex(coord[0], _tolerance);
			// A new X column always takes the hole; in an existing column the hole is added only
			// when the row has no element at that X, so a second hole at the same spot is dropped.
			if(xIdx == - 1)
			{
				addArrayElem(0, coord[0]);
				row.addElem(item.getSimpleCopy());
			}
			else if(row.getElem(coord[0]) == null)
			{
				row.addElem(item.getSimpleCopy());
			}
			// Counts follow the array lengths, and the snapshot is cleared because it no longer
			// matches the grid.
			m_colCount = m_valueX.Length;
			m_rowCount = m_valueY.Length;
			m_arrayItems = null;
		}
		
		public virtual IHoleElem getItem(int rowNum, int colNum)
		{
			RowItem rowItem = getRowItem(rowNum, colNum);
			if(rowItem == null)
			{
				return null;
			}
			return rowItem.HoleElem;
		}
		
		public virtual RowItem getRowItem(int rowNum, int colNum)
		{
			// Only the column bound is checked here; the row bound is checked by getRow on the
			// list path or just below on the snapshot path.
			if(colNum >= m_colCount)
			{
				throw new System.IndexOutOfRangeException("Index of bound " + colNum);
			}
			if(m_arrayItems == null)
			{
				HoleElemRow row = getRow(rowNum);
				return row.getRowItem(m_valueX[colNum]);
			}
			else
			{
				if(rowNum >= m_rowCount)
				{
					throw new System.IndexOutOfRangeException("Index of bound " + rowNum);
				}
				return m_arrayItems[rowNum][colNum];
			}
		}
		
		public int RowCount
		{
			get
			{
				return m_rowCount;
			}
			
		}
		
		public int ColCount
		{
			get
			{
				return m_colCount;
			}
			
		}
		
		public virtual int getHoleElemCount()
		{
			if(m_valueY == null || m_valueX == null)
			{
				return 0;
			}
			int holeElemCount = 0;
			// Sums the per-row counts by walking the list from the top row down.
			for(HoleElemRow curRow = m_first; curRow != null; curRow = curRow.DownRow)
			{
				holeElemCount += curRow.getHoleElemCount();
			}
			return holeElemCount;
		}
		
		public virtual HoleElemRow getRow(int row)
		{
			if(row >= m_rowCount)
			{
				throw new System.IndexOutOfRangeException("Index of bound " + row);
			}
			HoleElemRow curRow = m_first;
			// Walks the list one step per row, so the cost grows with the row index.
			for(int i = 0; i < row; i++)
			{
				curRow = curRow.DownRow;
			}
			return curRow;
		}
		
		public virtual double[] getXValues()
		{
			return Vectmatr.arrayCopy(m_valueX);
		}
		
		public virtual double[] getYValues()
		{
			return Vectmatr.arrayCopy(m_valueY);
		}
		
		public virtual void  prepareForFastAccess()
		{
			// The snapshot size is fixed at the current counts.
			m_arrayItems = new RowItem[m_rowCount][];
			for(int i = 0; i < m_rowCount; i++)
			{
				m_arrayItems[i] = new RowItem[m_colCount];
			}
			HoleElemRow curRow = m_first;
			for(int i = 0; i < m_rowCount; i++)
			{
				copyIHoleElem(curRow, m_arrayItems[i]);
				curRow = curRow.DownRow;
			}
		}
		
		/// <summary>
		/// Merges the row's items, taken in Next order, against the sorted column X values; both
		/// sides are rounded to the precision and matched within tolerance plus 0.001. With
		/// precision 1, an item at 12.34 rounds to 12.3 and fills the column 12.3. The merge moves
		/// to the next item only after a match, so it relies on the row following the same
		/// ascending X order.
		/// </summary>
		private void  copyIHoleElem(HoleElemRow row, RowItem[] array)
		{
			RowItem arrayItem = row.First;
			if(arrayItem == null)
			{
				for(int i = 0; i < m_valueX.Length; i++)
				{
					array[i] = null;
				}
			}
			double[] baseItem = arrayItem.Base;
			double eItem = 0.0;
			if(baseItem != null)
			{
				eItem = Round.roundDouble(baseItem[0], _precision);
			}
			for(int i = 0; i < m_valueX.Length; i++)
			{
				double val = Round.roundDouble(m_valueX[i], _precision);
				if(baseItem != null && System.Math.Abs(eItem - val) <= _tolerance + 0.001)
				{
					array[i] = arrayItem;
					arrayItem = arrayItem.Next;
					if(arrayItem == null)
					{
						baseItem = null;
					}
					else
					{
						baseItem = arrayItem.Base;
						eItem = Round.roundDouble(baseItem[0], _precision);
					}
				}
				else
				{
					array[i] = null;
				}
			}
		}
		
		private void  mirrorX()
		{
			// Column values are reflected and re-sorted; each row mirrors its own items against
			// the same board width.
			mirrorArray(m_valueX, m_boardX);
			for(HoleElemRow curRow = m_first; curRow != null; curRow = curRow.DownRow)
			{
				curRow.mirrorX(m_boardX);
			}
		}
		
		/// <summary>
		/// Reflecting reverses the Y order, so the list is rebuilt from m_last upward with
		/// ascending new Y values. Rows at 10 and 30 on a board 100 high become 70 and 90, and the
		/// old bottom row at 30 becomes the new first row at 70.
		/// </summary>
		private void  mirrorY()
		{
			if(m_rowCount == 0)
			{
				return ;
			}
			mirrorArray(m_valueY, m_boardY);
			// Two extra null slots at the ends give the first and last rows a null neighbour when
			// tied.
			HoleElemRow[] row = new HoleElemRow[m_rowCount + 2];
			HoleElemRow curRow = m_last;
			row[0] = null;
			for(int i = 0; i < m_rowCount; i++)
			{
				curRow.setRowY(m_valueY[i]);
				row[i + 1] = curRow;
				curRow = curRow.UpRow;
			}
			row[row.Length - 1] = null;
			for(int i = 0; i < m_rowCount; i++)
			{
				row[i + 1].tie(row[i], row[i + 2]);
			}
			m_first = row[1];
			m_last = row[row.Length - 2];
		}
		
		/// <summary>
		/// Reflects each value as val - x, then sorts again because reflection reverses the order:
		/// [10, 30] with 100 gives [90, 70], then [70, 90].
		/// </summary>
		private void  mirrorArray(double[] array, double val)
		{
			if(array == null)
			{
				return ;
			}
			for(int i = 0; i < array.Length; i++)
			{
				array[i] = val - array[i];
			}
			QSort qs = new QSort();
			qs.sort(array);
		}
		
		/// <summary>
		/// Copies the array into one that is one entry longer, appends the value and sorts; array 0
		/// picks X, any other value picks Y. Returns the value's index in the new array.
		/// </summary>
		private int addArrayElem(int array, double val)
		{
			double[] curArray = (array == 0)?m_valueX:m_valueY;
			int arrLen = PanelDrUtils.getArrLen(curArray);
			double[] newArr = new double[arrLen + 1];
			if (curArray != null)
			{
				FurUtil.copy_vect(newArr, curArray, 0, 0, curArray.Length);
			}
			newArr[arrLen] = val;
			QSort qus = new QSort();
			qus.sort(newArr);
			m_search.setArray(newArr, false);
			int idx = m_search.getIndex(val, _tolerance);
			if(array == 0)
			{
				m_valueX = newArr;
			}
			else
			{
				m_valueY = newArr;
			}
			return idx;
		}
		
		private void  addRow(HoleElemRow row, double val)
		{
			if(m_first == null)
			{
				m_first = row;
				m_last = row;
			}
			else
			{
				// getFirstDown gives the first row whose Y exceeds the value; null means the new
				// row goes last, and a found row with no UpRow means the new row becomes first.
				HoleElemRow down = getFirstDown(val);
				if(down == null)
				{
					row.tie(m_last, null);
					m_last = row;
				}
				else
				{
					if(down.UpRow == null)
					{
						m_first = row;
					}
					row.tie(down.UpRow, down);
				}
			}
		}
		
		private HoleElemRow getFirstDown(double val)
		{
			HoleElemRow curRow = m_first;
			int offset = 0;
			while(curRow != null)
			{
				if(m_valueY[offset] > val)
				{
					return curRow;
				}
				curRow = curRow.DownRow;
				offset++;
			}
			return null;
		}
		
		/// <summary>
		/// Bits are tested in order 2, 4, 8, and the first one set decides: 2 mirrors X, 4 mirrors
		/// both, 8 mirrors Y; any other value mirrors neither.
		/// </summary>
		private bool[] getMirrorToFromLB(int baseCorner)
		{
			bool[] result = new bool[2];
			if(((baseCorner & 2) > 0))
			{
				result[0] = true;
			}
			else if(((baseCorner & 4) > 0))
			{
				result[0] = true;
				result[1] = true;
			}
			else if(((baseCorner & 8) > 0))
			{
				result[1] = true;
			}
			return result;
		}
		
		/// <summary>
		/// XOR gives only the change between the two corners: going from 2 [X] to 4 [X, Y] yields
		/// [false, true], so only Y is mirrored.
		/// </summary>
		private bool[] getMirrorParam(int newBaseCorner)
		{
			bool[] mirrorToFromLB = getMirrorToFromLB(m_corner);
			bool[] newMirrorToFromLB = getMirrorToFromLB(newBaseCorner);
			bool[] result = new bool[2];
			result[0] = mirrorToFromLB[0] ^ newMirrorToFromLB[0];
			result[1] = mirrorToFromLB[1] ^ newMirrorToFromLB[1];
			return result;
		}
	}
}

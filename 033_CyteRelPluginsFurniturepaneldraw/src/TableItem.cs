/*
 * Wraps table data with a stored base point, reporting its bounding box and drawing it at an
 * offset; each instance takes the next sequential number. setBase must run before getBound or
 * createDrawing.
 */
using System;
using drarebex.geom;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	public class TableItem
	{
		private static int nextNum = 1;

		public int	NUM = nextNum++;

		public bool	used = false;
		public int	x = -1;
		public int	y = -1;

		private double[]		m_base		= null;
		private DrawnTableData	_data=null;

		public TableItem(DrawnTableData data)
		{
			_data = data;
		}

		public DrawnTableData DrawnTableData
		{
			get{return _data;}
		}

		public virtual void setBase(double[] base_Renamed)
		{
			m_base = Vectmatr.arrayCopy(base_Renamed);
		}
		public virtual void getBound(double[] low, double[] high)
		{
			if (m_base == null || m_base.Length < 3)
				throw new System.ArgumentException("m_base == null");

			low[0]  = m_base[0];
			// The base is the top-left corner, so the box extends downward: base y 10 with height
			// 4 gives y from 6 to 10.
			low[1]  = m_base[1] - _data.Height;
			low[2]  = m_base[2];

			high[0] = m_base[0] + _data.Width;
			high[1] = m_base[1];
			high[2] = m_base[2];
		}
		public int Index
		{
			get
			{
				return NUM;
			}
		}
		public int Width
		{
			get
			{
				// Truncates after adding one, so width 3.2 gives 4 and width 3.0 also gives 4.
				return (int)(_data.Width + 1.0);
			}
		}
		public int Height
		{
			get
			{
				return (int)(_data.Height + 1.0);
			}
		}

		public virtual int createDrawing(double[] bp, DrawnTable dt)
		{
			// The table is placed at bp shifted by the stored base.
			double[] vec  = Vectmatr.Vsum(bp, m_base);
			return dt.createTable(vec, _data);
		}
	}
}

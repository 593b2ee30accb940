using System;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Grid of numeric values, one row per item: a read-only number column headed NumberSign, the
	/// data columns (by default one column "Value" headed ValueHeader) and, after setEdgeCol, an
	/// edge column whose cell opens EdgeForm. An entry is an arithmetic expression; one that cannot
	/// be read or lies outside the column's range set by setGridSize is refused and the cell keeps
	/// its value. An accepted entry is rounded to the precision and raises ValChanged with the data
	/// column index and the row.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class DataGridValueDouble : DataGridView
	{
		private const string ColNumber = "ColNumber";
		private const string ColEdge = "ColEdge";
		private const string ColValue = "Value";

		private string m_numberSign = "#";
		private string m_valueHeader = "Value";
		private int m_prec = 1;
		private int m_rowsView = 0;
		private double[] m_max = new double[0];
		private double[] m_min = new double[0];

		public event ValChangedEventHandler ValChanged;

		public DataGridValueDouble()
		{
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			RowHeadersVisible = false;
			ColumnsClear();
		}

		public string NumberSign
		{
			get { return m_numberSign; }
			set { m_numberSign = value; Columns[ColNumber].HeaderText = value; }
		}

		public string ValueHeader
		{
			get { return m_valueHeader; }
			set
			{
				m_valueHeader = value;
				if (Columns.Contains(ColValue)) Columns[ColValue].HeaderText = value;
			}
		}

		/// <summary>Rows shown without scrolling; 0 shows them all.</summary>
		public int RowsViewCount
		{
			get { return m_rowsView; }
			set { m_rowsView = value; }
		}

		public int RowsDataCount
		{
			get { return Rows.Count; }
		}

		public int ColumnsCount
		{
			get { return Columns.Count; }
		}

		/// <summary>Leaves the number column alone; the data and edge columns go.</summary>
		public void ColumnsClear()
		{
			Rows.Clear();
			Columns.Clear();
			DataGridViewTextBoxColumn num = new DataGridViewTextBoxColumn();
			num.Name = ColNumber;
			num.HeaderText = m_numberSign;
			num.ReadOnly = true;
			num.SortMode = DataGridViewColumnSortMode.NotSortable;
			num.Width = 30;
			Columns.Add(num);
		}

		public void AddDataColumn(string name, string header)
		{
			DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
			col.Name = name;
			col.HeaderText = header;
			col.SortMode = DataGridViewColumnSortMode.NotSortable;
			int at = Columns.Contains(ColEdge) ? Columns[ColEdge].Index : Columns.Count;
			Columns.Insert(at, col);
		}

		public void ColumnAutosizeMode(string name, DataGridViewAutoSizeColumnMode mode)
		{
			Columns[name].AutoSizeMode = mode;
		}

		public void setEdgeCol()
		{
			if (Columns.Contains(ColEdge)) return;
			DataGridViewButtonColumn col = new DataGridViewButtonColumn();
			col.Name = ColEdge;
			col.HeaderText = CupeMessage.MSG_EDGE;
			col.Width = 40;
			Columns.Add(col);
		}

		private int dataColumns()
		{
			return Columns.Count - 1 - (Columns.Contains(ColEdge) ? 1 : 0);
		}

		/// <summary>
		/// Sets the row count (rows past it go, new rows get the column minimum) and each data
		/// column's largest and smallest value. With no data column a column "Value" is made.
		/// </summary>
		public void setGridSize(int rows, double[] max, double[] min)
		{
			if (dataColumns() == 0)
				AddDataColumn(ColValue, m_valueHeader);
			m_max = max;
			m_min = min;
			while (Rows.Count > rows)
				Rows.RemoveAt(Rows.Count - 1);
			while (Rows.Count < rows)
				RowAdd();
		}

		public void setPrecision(int prec)
		{
			if (prec < 0) return;
			m_prec = prec;
			foreach (DataGridViewRow row in Rows)
				for (int c = 1; c <= dataColumns(); c++)
				{
					double d = new drarebex.ui.ArithmeticParser().Parse(Convert.ToString(row.Cells[c].Value));
					if (!double.IsNaN(d)) row.Cells[c].Value = drarebex.util.Round.round(d, m_prec);
				}
		}

		public void RowAdd()
		{
			int r = Rows.Add();
			Rows[r].Cells[ColNumber].Value = (r + 1).ToString();
			for (int c = 1; c <= dataColumns(); c++)
				Rows[r].Cells[c].Value = drarebex.util.Round.round(c - 1 < m_min.Length ? m_min[c - 1] : 0, m_prec);
			if (Columns.Contains(ColEdge))
				RowEdgeSet(r, 0x55);
		}

		public void RowRemove(int row)
		{
			Rows.RemoveAt(row);
			for (int r = row; r < Rows.Count; r++)
				Rows[r].Cells[ColNumber].Value = (r + 1).ToString();
		}

		public void RowsClear()
		{
			Rows.Clear();
		}

		public string CellGetValue(int row, string column)
		{
			return Convert.ToString(Rows[row].Cells[column].Value);
		}

		/// <summary>The column is counted among the data columns, from 0.</summary>
		public string CellGetValue(int row, int column)
		{
			return Convert.ToString(Rows[row].Cells[column + 1].Value);
		}

		public void CellSetValue(int row, string column, string value)
		{
			Rows[row].Cells[column].Value = value;
		}

		/// <summary>A row past the grid's rows is left alone.</summary>
		public void ValueRowSet(int row, string value)
		{
			if (row >= 0 && row < Rows.Count)
				CellSetValue(row, ColValue, value);
		}

		/// <summary>The column's values; an entry that cannot be read counts 0.</summary>
		public double[] ColumnValueGet(string column)
		{
			double[] values = new double[Rows.Count];
			for (int r = 0; r < Rows.Count; r++)
				values[r] = drarebex.DigitalParser.TryParseDouble(CellGetValue(r, column));
			return values;
		}

		/// <summary>One row per value.</summary>
		public void ColumnValueSet(string column, string[] values)
		{
			while (Rows.Count > values.Length)
				Rows.RemoveAt(Rows.Count - 1);
			while (Rows.Count < values.Length)
				RowAdd();
			for (int r = 0; r < values.Length; r++)
				CellSetValue(r, column, values[r]);
		}

		public int RowEdgeGet(int row)
		{
			return (int)Rows[row].Cells[ColEdge].Tag;
		}

		public void RowEdgeSet(int row, int edge)
		{
			Rows[row].Cells[ColEdge].Tag = edge;
			Rows[row].Cells[ColEdge].Value = "0x" + edge.ToString("X2");
		}

		public void setEdgeParam(int[] edges)
		{
			for (int r = 0; r < edges.Length && r < Rows.Count; r++)
				RowEdgeSet(r, edges[r]);
		}

		protected override void OnCellContentClick(DataGridViewCellEventArgs e)
		{
			base.OnCellContentClick(e);
			if (e.RowIndex < 0 || !Columns.Contains(ColEdge) || e.ColumnIndex != Columns[ColEdge].Index)
				return;
			EdgeForm form = new EdgeForm();
			form.setEdge(RowEdgeGet(e.RowIndex), false, false, false, false);
			if (form.ShowDialog(FindForm()) == DialogResult.OK)
				RowEdgeSet(e.RowIndex, form.getEdge());
		}

		private object m_before;

		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			base.OnCellBeginEdit(e);
			m_before = Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
		}

		protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
		{
			base.OnCellEndEdit(e);
			int c = e.ColumnIndex - 1;
			if (e.RowIndex < 0 || c < 0 || c >= dataColumns())
				return;
			double d = new drarebex.ui.ArithmeticParser().Parse(CellGetValue(e.RowIndex, c));
			string msg = null;
			if (double.IsNaN(d))
				msg = CupeMessage.MSG_ERROR;
			else if (c < m_min.Length && d < m_min[c])
				msg = CupeMessage.MSG_ENTER_HIGH + CupeMessage.MSG_OR_EQUAL + drarebex.util.Round.round(m_min[c], m_prec);
			else if (c < m_max.Length && d > m_max[c])
				msg = CupeMessage.MSG_ENTER_BETWEEN + drarebex.util.Round.round(c < m_min.Length ? m_min[c] : 0, m_prec)
					+ CupeMessage.MSG_AND + drarebex.util.Round.round(m_max[c], m_prec);
			Rows[e.RowIndex].ErrorText = msg ?? string.Empty;
			if (msg != null)
			{
				Rows[e.RowIndex].Cells[e.ColumnIndex].Value = m_before;
				return;
			}
			Rows[e.RowIndex].Cells[e.ColumnIndex].Value = drarebex.util.Round.round(d, m_prec);
			if (ValChanged != null)
				ValChanged(this, new ValChangedEvent(c, e.RowIndex));
		}
	}
}

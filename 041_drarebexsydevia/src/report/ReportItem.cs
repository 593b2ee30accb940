/*
 * ReportItem is one report line holding an alias, a name, a unit price and a quantity, with a
 * total that is recomputed whenever the quantity changes. It renders itself as a five-column
 * ListView row and as an Excel row in the same column order. ReportItemSorter orders report items
 * by name using ordinal comparison.
 */
using System;
using System.Windows.Forms;

using drarebex.util;
using fo;


namespace drarebex.sydevia.report 
{

	public class ReportItemSorter : System.Collections.IComparer
	{
		public static void sort(IReportItem[] items)
		{
			ReportItemSorter sorter = new ReportItemSorter();
			Array.Sort(items, sorter);
		}


		/// <summary>
		/// Casts throw when either object is not an IReportItem; CompareOrdinal compares by
		/// character code, and a null name sorts before any string.
		/// </summary>
		public virtual int Compare(object o1, object o2)
		{
			IReportItem i1 = (IReportItem)o1;
			IReportItem i2 = (IReportItem)o2;
			return String.CompareOrdinal(i1.Name, i2.Name);
		}
	}


	public class ReportItem : IReportItem
	{
		private String m_alias;
		private String m_name;
		private int m_qty;
		private double m_itemPrice;
		private double m_totalPrice;


		/// <summary>
		/// Starts with quantity -1 and NaN prices; the total stays NaN even after Qty is set, since
		/// NaN times any number is NaN.
		/// </summary>
		public ReportItem ()
		{
			m_alias = null;
			m_name = null;
			m_qty = -1;
			m_itemPrice = Double.NaN;
			m_totalPrice = Double.NaN;
		}


		/// <summary>
		/// Quantity starts at 1, so the total equals the unit price (12.5 gives 12.5).
		/// </summary>
		public ReportItem(String alias, String name, double itemPrice)
		{
			m_alias = alias;
			m_name = name;
			m_itemPrice = itemPrice;
			m_qty = 1;
			calculateTotalPrice();
		}

		public virtual void fillListViewColumns(ListView lv)
		{
			ColumnHeader h1 = new ColumnHeader();
			ColumnHeader h2 = new ColumnHeader();
			ColumnHeader h3 = new ColumnHeader();
			ColumnHeader h4 = new ColumnHeader();
			ColumnHeader h5 = new ColumnHeader();
			
			h1.Text = "№";
			h2.Text = "Наименование";
			h3.Text = "Кол.";
			h4.Text = "Цена за ед.";
			h5.Text = "Цена";

			lv.Columns.Clear();
			lv.Columns.AddRange(new ColumnHeader[]{h1,h2,h3,h4,h5});
		}

		/// <summary>
		/// For example, with a unit price of 12.5, going from quantity 1 to 2 makes the total 25.
		/// </summary>
		public virtual void increaseQty()
		{
			m_qty ++;
			calculateTotalPrice();
		}

		public virtual int Qty 
		{
			get { return m_qty; }            
			set
			{
				m_qty = value;
				calculateTotalPrice();
			}
		}


		public virtual System.String Name 
		{
			get { return m_name; }
		}

		
		public virtual System.String Alias 
		{
			get { return m_alias; }
		}

		
		public virtual double ItemPrice 
		{
			get { return m_itemPrice; }
		}

		
		public virtual double TotalPrice 
		{
			get { return m_totalPrice; }
		}


		// Количество по порядку начиная с 0
		public virtual int QtyColumnIdx { get { return 1; } }


		// Общяя цена по порядку начиная с 0
		public virtual int getTotalPriceColumnIdx() { return 3; }


		/// <summary>
		/// The five sub-items follow the headers from fillListViewColumns: position, name,
		/// quantity, unit price and total, with both prices passed through Round.round to 2 places.
		/// </summary>
		public virtual ListViewItem getListItem(int idx)
		{
			ListViewItem lvi = new ListViewItem("" + idx);
			lvi.SubItems.Add(m_name);
			lvi.SubItems.Add(m_qty.ToString());
			lvi.SubItems.Add(Round.round(m_itemPrice, 2, '.', false));
			lvi.SubItems.Add(Round.round(m_totalPrice, 2, '.', false));
			return lvi;
		}


		/// <summary>
		/// Excel columns 1 to 5 mirror the list view column order.
		/// </summary>
		public virtual void exportRowToExcel(ExcelValueExport exp, int row, int idx)
		{
			exp.setExcelCellValue(row, 1, idx);
			exp.setExcelCellValue(row, 2, Name);
			exp.setExcelCellValue(row, 3, Qty);
			exp.setExcelCellValue(row, 4, ItemPrice);
			exp.setExcelCellValue(row, 5, TotalPrice);
		}


		public virtual bool isNameEqualsTo(String val)
		{
			// Calls Equals on m_name, so it throws on an item built by the default constructor,
			// whose name is null; alias comparison goes through FurUtil.compareObjects instead.
			return m_name.Equals(val);
		}


		public virtual bool isAliasEqualsTo(String val)
		{
			return FurUtil.compareObjects(m_alias, val);
		}


		private void calculateTotalPrice()
		{
			// Negative or -1 quantities are not rejected and simply scale the total.
			m_totalPrice = m_itemPrice * m_qty;
		}


		public override String ToString()
		{
			return m_name;
		}


		public virtual IAddItem getAddItemCtrl()
		{
			// default edit control
			return new AddItemForm();
		}
	}
}

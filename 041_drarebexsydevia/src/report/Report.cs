namespace drarebex.sydevia.report
{
    using System;
    using System.Windows.Forms;

    using Controls;


    /// <summary>
    /// Form for picking a new report item from a table; setItemTable is called before the form is
    /// shown.
    /// </summary>
    public interface IAddItem
    {
        void setItemTable(String tbl);
        IReportItem getSelectedReportItem();
        Form getAddItemForm();
    }

    /// <summary>
    /// A report row with a price and quantity that fills a ListView and exports to a spreadsheet.
    /// </summary>
    public interface IReportItem
    {
        /// <summary>
        /// Наименование
        /// </summary>
        String Name { get; }
        /// <summary>
        /// Сокращенное наименование
        /// </summary>
        String Alias { get; }
        /// <summary>
        /// Цена товра
        /// </summary>
        double ItemPrice { get; }
        /// <summary>
        /// Общая стоивость товаров
        /// </summary>
        double TotalPrice { get; }
        /// <summary>
        /// Количество
        /// </summary>
        int Qty { get; set; }
        /// <summary>
        /// Проверить, что наименование равно str
        /// </summary>
        bool isNameEqualsTo(String val);
        /// <summary>
        /// Проверить, что Сокращенное наименование равно str
        /// </summary>
        bool isAliasEqualsTo(String val);
        /// <summary>
        /// Получить объект типа ListViewItem
        /// </summary>
        ListViewItem getListItem(int idx);
        /// <summary>
        /// Column order must match getListItem, QtyColumnIdx and getTotalPriceColumnIdx.
        /// </summary>
        void fillListViewColumns(ListView lv);
        /// <summary>
        /// Индекс столбца размером в listview
        /// </summary>
        int QtyColumnIdx { get; }
        /// <summary>
        /// Индекс столбца общей суммы в listview
        /// </summary>
        int getTotalPriceColumnIdx();

        IAddItem getAddItemCtrl();

        /// <summary>
        /// Writes this item into spreadsheet row 'row'; idx is the item's position in the list.
        /// </summary>
        void exportRowToExcel(ExcelValueExport exp, int row, int idx);
    }
}

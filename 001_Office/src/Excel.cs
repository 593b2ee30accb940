using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace _Office
{
    /// <summary>
    /// Late-bound Excel application with one new workbook, driven through the Workbook, Worksheets,
    /// Worksheet and Range wrappers: a list view goes to a worksheet as a header row and one row an item.
    /// </summary>
    public class Excel
    {
        /// <summary>
        /// Column that gets DEMOSTR on every second item row; -1 turns the substitution off.
        /// </summary>
        public static int demoStrIdx = -1;
        public static string DEMOSTR = string.Empty;

        private object _app;
        private object _workbookObj;
        private Workbook _workbook;

        public Excel()
        {
            Type type = null;
            try { type = Type.GetTypeFromProgID("Excel.Application"); }
            catch (NotImplementedException) { } // Mono has no COM activation
            if (type == null)
                type = Type.GetType("Microsoft.Office.Interop.Excel.ApplicationClass, Microsoft.Office.Interop.Excel", true);
            _app = Activator.CreateInstance(type);
        }

        public bool Visible
        {
            get { return (bool)_app.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, _app, null); }
            set { _app.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, _app, new object[] { value }); }
        }

        /// <summary>The application's open workbooks (027 opens a price list through it).</summary>
        public Workbooks Workbooks
        {
            get { return new Workbooks(_app.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, _app, null)); }
        }

        /// <summary>Opens a new workbook; the sheets are then filled from 1.</summary>
        public void NewDocument()
        {
            object books = _app.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, _app, null);
            _workbookObj = books.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, books, null);
            _workbook = new Workbook(_workbookObj);
        }

        /// <summary>The decimal separator Excel shows numbers with (instead of the system's).</summary>
        public char DecimalSeparator
        {
            set
            {
                _app.GetType().InvokeMember("DecimalSeparator", BindingFlags.SetProperty, null, _app, new object[] { value.ToString() });
                _app.GetType().InvokeMember("UseSystemSeparators", BindingFlags.SetProperty, null, _app, new object[] { false });
            }
        }

        public int SheetsCount
        {
            get { return _workbook.Worksheets.Count; }
        }

        public void AddSheets(int count)
        {
            for (int i = 0; i < count; i++)
                _workbook.Worksheets.Add();
        }

        /// <summary>
        /// Sheet sheetIdx (from 1), added where the book has fewer, named caption unless that is empty.
        /// </summary>
        private Worksheet NamedSheet(int sheetIdx, string caption)
        {
            Worksheets sheets = _workbook.Worksheets;
            while (sheets.Count < sheetIdx)
                sheets.Add();
            Worksheet sheet = sheets.getWorksheet(sheetIdx);
            if (!string.IsNullOrEmpty(caption))
                sheet.Name = caption;
            return sheet;
        }

        /// <summary>
        /// Writes the list view into sheet sheetIdx (from 1), named caption: the column headers in row 1,
        /// item r in row r + 1. A cell that reads as a number goes in as a number.
        /// </summary>
        public void ArrayToWorksheet(int sheetIdx, ListView lv, string caption)
        {
            ArrayToWorksheet(sheetIdx, lv, caption, null);
        }

        /// <summary>
        /// As above; the cells of the columns in textColumns (indexes from 0, e.g. a material or designation
        /// column whose names may read as numbers) go in as text.
        /// </summary>
        public void ArrayToWorksheet(int sheetIdx, ListView lv, string caption, System.Collections.Generic.List<int> textColumns)
        {
            Worksheet sheet = NamedSheet(sheetIdx, caption);

            int cols = lv.Columns.Count;
            object[,] cells = new object[lv.Items.Count + 1, cols];
            for (int col = 0; col < cols; col++)
                cells[0, col] = lv.Columns[col].Text;
            for (int row = 1; row <= lv.Items.Count; row++)
            {
                ListViewItem item = lv.Items[row - 1];
                for (int col = 0; col < cols; col++)
                {
                    string text = col < item.SubItems.Count ? item.SubItems[col].Text : "";
                    double number;
                    if ((textColumns == null || !textColumns.Contains(col)) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                        cells[row, col] = number;
                    else
                        cells[row, col] = text;
                }
                if (demoStrIdx > -1 && demoStrIdx < cols && row % 2 == 0)
                    cells[row, demoStrIdx] = DEMOSTR;
            }
            if (cols > 0)
                sheet.get_Range("A1:" + ColumnName(cols) + (lv.Items.Count + 1)).Value = cells;
        }

        /// <summary>
        /// Writes rows (null: none) into sheet sheetIdx (from 1), named caption: row r in sheet row r, field c in
        /// column c; the fields at the indexes in textColumns go in as text, as for a list view.
        /// </summary>
        public void ArrayToWorksheet(int sheetIdx, string[][] rows, string caption, System.Collections.Generic.List<int> textColumns)
        {
            Worksheet sheet = NamedSheet(sheetIdx, caption);
            int cols = rows == null || rows.Length == 0 ? 0 : rows.Max(r => r.Length);
            if (cols == 0)
                return;
            object[,] cells = new object[rows.Length, cols];
            for (int row = 0; row < rows.Length; row++)
                for (int col = 0; col < cols; col++)
                {
                    string text = col < rows[row].Length ? rows[row][col] : "";
                    double number;
                    if (!textColumns.Contains(col) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                        cells[row, col] = number;
                    else
                        cells[row, col] = text;
                }
            sheet.get_Range("A1:" + ColumnName(cols) + rows.Length).Value = cells;
        }

        private static string ColumnName(int col)
        {
            string s = "";
            for (; col > 0; col = (col - 1) / 26)
                s = (char)('A' + (col - 1) % 26) + s;
            return s;
        }

        /// <summary>Closes the workbook without saving and quits.</summary>
        public void Close()
        {
            if (_workbookObj != null)
                _workbookObj.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, _workbookObj, null);
            _app.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, _app, null);
        }

        public void ReleaseComObjects()
        {
            if (_workbookObj != null && Marshal.IsComObject(_workbookObj))
                Marshal.ReleaseComObject(_workbookObj);
            if (_app != null && Marshal.IsComObject(_app))
                Marshal.ReleaseComObject(_app);
            _workbookObj = null;
            _workbook = null;
            _app = null;
        }
    }
}

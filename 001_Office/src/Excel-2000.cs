/*
 * Wraps a late-bound Excel object model (workbooks, worksheets, ranges) in thin classes that call
 * each member by name through InvokeMember, so the held objects are typed only as object. Each
 * wrapper holds one raw object, and every member forwards a single reflective call to it, wrapping
 * any returned object in the next class down. Control runs from Workbooks.Open to
 * Workbook.Worksheets, then to a Worksheet, then to a Range reached through get_Range, UsedRange
 * or getItem. Close ends a workbook's use: it closes the document, releases the COM reference when
 * there is one, and forces a garbage collection.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace _Office
{
    #region Workbook
    public class Workbook
    {
        /// <summary>
        /// The raw workbook object; members are resolved by name on its runtime type, so a
        /// misspelled member name fails only at run time, with an exception.
        /// </summary>
        private object _workbook;

        public void Save()
        {
            // A null argument array calls Save with no arguments, so the workbook is saved to its
            // current file.
            _workbook.GetType().InvokeMember("Save", BindingFlags.InvokeMethod, null, this._workbook, null);
        }

        public void SaveAs(string fileName)
        {
            // Only the file name is passed; every other SaveAs parameter keeps Excel's default.
            this._workbook.GetType().InvokeMember("SaveAs", BindingFlags.InvokeMethod,
             null, this._workbook, new object[] { fileName });
        }

        public void Close()
        {
            _workbook.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, this._workbook, null);
            // ReleaseComObject throws for objects that are not runtime-callable wrappers, so plain
            // .NET objects held here skip the release.
            if (System.Runtime.InteropServices.Marshal.IsComObject(this._workbook)) // the stand-in's are not
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this._workbook);
            // Passing true makes GetTotalMemory force a full collection before it returns, so
            // wrappers with no remaining references can be collected now; the returned byte count
            // is discarded.
            GC.GetTotalMemory(true);
        }

        public Worksheets Worksheets
        {
            get
            {
                // A new Worksheets wrapper is built on every read, so two reads give two distinct
                // wrapper instances.
                return new Worksheets(this._workbook.GetType().InvokeMember("Worksheets", BindingFlags.GetProperty, null, this._workbook, null));
            }
        }

        public Workbook(object workbook)
        {
            this._workbook = workbook;
        }
    }
    #endregion

    #region Workbooks
    public class Workbooks
    {
        private object _workbooks;

        public Workbooks(object workbooks)
        {
            this._workbooks = workbooks;
        }

        public Workbook Open(string fileName)
        {
            return new Workbook(_workbooks.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, this._workbooks, new object[] { fileName }));
        }
    }
    #endregion

    #region Worksheets
    public class Worksheets
    {
        private object _worksheets;

        public Worksheets(object worksheets)
        {
            this._worksheets = worksheets;
        }

        public int Count
        {
            get
            {
                // Count comes back boxed; the cast unboxes it and throws if the runtime type is
                // not int.
                return (int)_worksheets.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this._worksheets, null);
            }
        }

        public Worksheet getWorksheet(int index)
        {
            // Item accepts either a position or a sheet name; Excel positions start at 1, so index
            // 1 is the first sheet.
            return new Worksheet(_worksheets.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, this._worksheets, new object[] { index }));
        }
        public Worksheet getWorksheet(string name)
        {
            return new Worksheet(_worksheets.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, this._worksheets, new object[] { name }));
        }

        public Worksheet Add()
        {
            // Add is called with no arguments, so Excel's defaults decide where the new sheet
            // goes.
            return new Worksheet(this._worksheets.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this._worksheets, null));
        }
    }
    #endregion

    #region Worksheet
    public class Worksheet
    {
        private object _worksheet;

        public Worksheet(object worksheet)
        {
            this._worksheet = worksheet;
        }

        public string Name
        {
            get
            {
                // ToString is called on the returned value, so a null return would throw here.
                return this._worksheet.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this._worksheet, null).ToString();
            }
            set
            {
                this._worksheet.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, this._worksheet, new object[] { value });
            }
        }

        public Range UsedRange
        {
            get
            {
                // UsedRange need not start at A1; Row and Column on the returned Range give its
                // top-left cell.
                return new Range(this._worksheet.GetType().InvokeMember("UsedRange", BindingFlags.GetProperty, null, this._worksheet, null));
            }
        }

        public Range get_Range(string range)
        {
            // The address string, for example "A1:B3", is passed as the single argument to Range.
            return new Range(this._worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, this._worksheet, new object[] { range }));

        }        
    }
    #endregion

    #region Range
    public class Range
    {
        private object _range;

        public Range(object range)
        {
            this._range = range;
        }

        public int Count
        {
            get
            {
                // Counts every cell in the range, so A1:B3 gives 6; called on Rows it gives the
                // number of rows.
                return (int)this._range.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this._range, null);
            }
        }

        public int Row
        {
            get
            {
                // Row and Column are 1-based and refer to the first cell of the range.
                return (int)this._range.GetType().InvokeMember("Row", BindingFlags.GetProperty, null, this._range, null);
            }
        }

        public int Column
        {
            get
            {
                return (int)this._range.GetType().InvokeMember("Column", BindingFlags.GetProperty, null, this._range, null);
            }
        }

        public Range Rows
        {
            get
            {
                return new Range(this._range.GetType().InvokeMember("Rows", BindingFlags.GetProperty, null, this._range, null));
            }
        }

        public object Value
        {
            get
            {
                // A single cell yields a scalar value; a multi-cell range yields a two-dimensional
                // array.
                return this._range.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, this._range, null);
            }
            set
            {
                this._range.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, this._range, new object[] { value });
            }
        }

        public Range getItem(int row, int col)
        {
            // row and col are 1-based and counted from the range's top-left cell, so on a range
            // starting at B2, getItem(1, 1) is B2.
            return new Range(this._range.GetType().InvokeMember("Item",
             BindingFlags.GetProperty, null, this._range, new object[] { row, col }));
        }

        /// <summary>
        /// The shown text of the cell. Excel's Text cannot be written, so setting it writes Value.
        /// </summary>
        public object Text
        {
            get
            {
                return this._range.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, this._range, null);
            }
            set
            {
                this._range.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, this._range, new object[] { value });
            }
        }

        public object Formula
        {
            get
            {
                return this._range.GetType().InvokeMember("Formula", BindingFlags.GetProperty, null, this._range, null);
            }
            set
            {
                this._range.GetType().InvokeMember("Formula", BindingFlags.SetProperty, null, this._range, new object[] { value });
            }
        }

        public object NumberFormat
        {
            get
            {
                // The Local variant reads and writes format codes in the user's locale rather than
                // in the invariant form.
                return this._range.GetType().InvokeMember("NumberFormatLocal", BindingFlags.GetProperty, null, this._range, null);
            }
            set
            {
                // If the given format is rejected, the catch applies "@", Excel's text format,
                // instead; an error from that second call still propagates.
                try
                {
                    this._range.GetType().InvokeMember("NumberFormatLocal",
                     BindingFlags.SetProperty, null, this._range, new object[] { value });

                }
                catch(Exception)
                {
                    this._range.GetType().InvokeMember("NumberFormatLocal",
                     BindingFlags.SetProperty, null, this._range, new object[] { "@" });
                }
            }
        }

        public void SetTextOrientation(int Orientation)
        {
            // The value is passed unchanged, so it can be an angle in degrees or one of Excel's
            // orientation constants.
            this._range.GetType().InvokeMember("Orientation", 
             BindingFlags.SetProperty, null, this._range, new object[] { Orientation });
        }

    }
    #endregion
}

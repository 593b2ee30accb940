// Stand-in for Excel automation (Excel.Application and the workbook, sheet and range objects), which cannot be had
// here. Only the members that 001's late-bound wrappers call, by the names they call them. Cells are kept in memory;
// a workbook is written as an .xlsx with DocumentFormat.OpenXml by SaveAs, and when the application is made visible
// (where a user would see it) each open workbook is written to the working folder as BookN.xlsx. Workbooks.Open reads
// an .xls or .xlsx file with ExcelDataReader.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    public class ApplicationClass
    {
        private bool visible;
        public Workbooks Workbooks { get; private set; }
        /// <summary>
        /// Both separator settings are only stored in this stub; Excel uses them for how numbers
        /// are shown and entered.
        /// </summary>
        public string DecimalSeparator { get; set; }
        public bool UseSystemSeparators { get; set; }

        public ApplicationClass()
        {
            Workbooks = new Workbooks();
            DecimalSeparator = ".";
            UseSystemSeparators = true;
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value) return;
                foreach (Workbook wb in Workbooks.List)
                {
                    string file = Path.Combine(Environment.CurrentDirectory, wb.Name + ".xlsx");
                    wb.SaveAs(file);
                    Console.WriteLine("Excel: " + wb.Name + " shown, written to " + file);
                }
            }
        }

        public void Quit() { Workbooks.List.Clear(); }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> List = new List<Workbook>();
        private int made;

        public int Count { get { return List.Count; } }

        public Workbook Add()
        {
            var wb = new Workbook(this, "Book" + (++made));
            List.Add(wb);
            return wb;
        }

        /// <summary>Reads the file's sheets and cells (numbers as double, text as string).</summary>
        public Workbook Open(string fileName)
        {
            var wb = new Workbook(this, Path.GetFileNameWithoutExtension(fileName));
            wb.Worksheets.List.Clear();
            using (var stream = File.OpenRead(fileName))
            using (var reader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    Worksheet ws = wb.Worksheets.Add();
                    ws.Name = reader.Name;
                    for (int row = 1; reader.Read(); row++)
                        for (int col = 0; col < reader.FieldCount; col++)
                        {
                            object v = reader.GetValue(col);
                            if (v != null && !(v is string && (string)v == ""))
                                ws.Cells[Tuple.Create(row, col + 1)] = v is string || v is double ? v : Convert.ToDouble(v, CultureInfo.InvariantCulture);
                        }
                } while (reader.NextResult());
            }
            List.Add(wb);
            return wb;
        }
    }

    public class Workbook
    {
        private readonly Workbooks owner;
        public string Name { get; private set; }
        public Worksheets Worksheets { get; private set; }

        internal Workbook(Workbooks owner, string name)
        {
            this.owner = owner;
            Name = name;
            Worksheets = new Worksheets();
            for (int i = 0; i < 3; i++) Worksheets.Add();
        }

        public void Close() { owner.List.Remove(this); }

        /// <summary>Writes the sheets, each cell as a number or a text.</summary>
        public void SaveAs(string fileName)
        {
            using (var doc = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook))
            {
                var wbPart = doc.AddWorkbookPart();
                wbPart.Workbook = new X.Workbook();
                var sheets = wbPart.Workbook.AppendChild(new X.Sheets());
                uint id = 1;
                foreach (Worksheet ws in Worksheets.List)
                {
                    var wsPart = wbPart.AddNewPart<WorksheetPart>();
                    var data = new X.SheetData();
                    foreach (var row in ws.Cells.GroupBy(c => c.Key.Item1).OrderBy(g => g.Key))
                    {
                        var r = new X.Row { RowIndex = (uint)row.Key };
                        foreach (var c in row.OrderBy(c => c.Key.Item2))
                        {
                            var cell = new X.Cell { CellReference = Range.Address(c.Key.Item1, c.Key.Item2) };
                            if (c.Value is double || c.Value is int)
                                cell.CellValue = new X.CellValue(Convert.ToDouble(c.Value).ToString(CultureInfo.InvariantCulture));
                            else
                            {
                                cell.DataType = X.CellValues.InlineString;
                                cell.InlineString = new X.InlineString(new X.Text(Convert.ToString(c.Value)));
                            }
                            r.Append(cell);
                        }
                        data.Append(r);
                    }
                    wsPart.Worksheet = new X.Worksheet(data);
                    sheets.Append(new X.Sheet { Id = wbPart.GetIdOfPart(wsPart), SheetId = id++, Name = ws.Name });
                }
                wbPart.Workbook.Save();
            }
        }
    }

    public class Worksheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();

        public int Count { get { return List.Count; } }

        /// <summary>A sheet by position (from 1) or by name.</summary>
        public Worksheet this[object index]
        {
            get
            {
                // A name that no sheet has throws InvalidOperationException in this stub, unlike
                // Excel, which throws a COMException.
                if (index is string) return List.First(w => w.Name == (string)index);
                return List[Convert.ToInt32(index) - 1];
            }
        }

        public Worksheet Add()
        {
            var ws = new Worksheet("Sheet" + (List.Count + 1));
            List.Add(ws);
            return ws;
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> Cells = new Dictionary<Tuple<int, int>, object>();
        internal readonly Dictionary<Tuple<int, int>, string> Formats = new Dictionary<Tuple<int, int>, string>();
        public string Name { get; set; }

        internal Worksheet(string name) { Name = name; }

        /// <summary>The cells in use, from the first to the last row and column that hold a value (A1 when none do).</summary>
        public Range UsedRange
        {
            // Only cells holding a value count here; Excel's used range also takes in cells that
            // carry only formatting.
            get
            {
                if (Cells.Count == 0) return new Range(this, 1, 1, 1, 1);
                return new Range(this, Cells.Keys.Min(k => k.Item1), Cells.Keys.Min(k => k.Item2), Cells.Keys.Max(k => k.Item1), Cells.Keys.Max(k => k.Item2));
            }
        }

        /// <summary>A range by address: "B2" or "A1:C3".</summary>
        [IndexerName("Range")]
        public Range this[string address]
        {
            get
            {
                string[] parts = address.Split(':');
                var a = Range.Parse(parts[0]);
                var b = parts.Length > 1 ? Range.Parse(parts[1]) : a;
                return new Range(this, a.Item1, a.Item2, b.Item1, b.Item2);
            }
        }
    }

    public class Range
    {
        private readonly Worksheet ws;
        public int Row { get; private set; }
        public int Column { get; private set; }
        private readonly int lastRow, lastCol;
        private bool rows;
        /// <summary>
        /// Orientation is stored and has no effect in this stub, unlike Excel, which turns the cell
        /// text.
        /// </summary>
        public int Orientation { get; set; }

        internal Range(Worksheet ws, int row, int col, int lastRow, int lastCol)
        {
            this.ws = ws; Row = row; Column = col; this.lastRow = lastRow; this.lastCol = lastCol;
        }

        /// <summary>The cells of the range, or of its Rows the rows.</summary>
        public int Count { get { return rows ? lastRow - Row + 1 : (lastRow - Row + 1) * (lastCol - Column + 1); } }

        public Range Rows { get { return new Range(ws, Row, Column, lastRow, lastCol) { rows = true }; } }

        /// <summary>A cell relative to this range, from (1, 1).</summary>
        public Range this[int row, int col]
        {
            get { return new Range(ws, Row + row - 1, Column + col - 1, Row + row - 1, Column + col - 1); }
        }

        /// <summary>One cell's value, or a two-dimensional array (from 1) for several; setting an array fills the range.</summary>
        public object Value
        {
            get
            {
                if (Count == 1) return Get(Row, Column);
                var a = (object[,])Array.CreateInstance(typeof(object), new[] { lastRow - Row + 1, lastCol - Column + 1 }, new[] { 1, 1 });
                for (int r = Row; r <= lastRow; r++)
                    for (int c = Column; c <= lastCol; c++) a[r - Row + 1, c - Column + 1] = Get(r, c);
                return a;
            }
            // Values are stored as given, so the string "12" stays text, whereas Excel converts it
            // as if typed; an array smaller than the range leaves the rest empty here, where Excel
            // fills it with #N/A.
            set
            {
                var a = value as Array;
                for (int r = Row; r <= lastRow; r++)
                    for (int c = Column; c <= lastCol; c++)
                    {
                        object v = value;
                        if (a != null && a.Rank == 2)
                        {
                            int i = r - Row + a.GetLowerBound(0), j = c - Column + a.GetLowerBound(1);
                            v = i <= a.GetUpperBound(0) && j <= a.GetUpperBound(1) ? a.GetValue(i, j) : null;
                        }
                        if (v == null) ws.Cells.Remove(Tuple.Create(r, c)); else ws.Cells[Tuple.Create(r, c)] = v;
                    }
            }
        }

        /// <summary>
        /// Text is the value through Convert.ToString, not the shown text under the cell's number
        /// format as in Excel, and it can be set here, while Excel's is read-only.
        /// </summary>
        public object Text { get { return Convert.ToString(Get(Row, Column)); } set { Value = value; } }

        /// <summary>
        /// A formula is stored as plain value text and never calculated here; Excel calculates it
        /// and gives the formula back, not the result.
        /// </summary>
        public object Formula { get { return Value; } set { Value = value; } }

        /// <summary>
        /// Formats are only kept for reading back; Text and SaveAs ignore them, unlike Excel.
        /// </summary>
        public object NumberFormatLocal
        {
            get { string f; return ws.Formats.TryGetValue(Tuple.Create(Row, Column), out f) ? f : "General"; }
            set
            {
                for (int r = Row; r <= lastRow; r++)
                    for (int c = Column; c <= lastCol; c++) ws.Formats[Tuple.Create(r, c)] = Convert.ToString(value);
            }
        }

        private object Get(int r, int c) { object v; return ws.Cells.TryGetValue(Tuple.Create(r, c), out v) ? v : null; }

        internal static Tuple<int, int> Parse(string cell)
        {
            int col = 0, i = 0;
            cell = cell.Trim().ToUpperInvariant().Replace("$", "");
            for (; i < cell.Length && char.IsLetter(cell[i]); i++) col = col * 26 + (cell[i] - 'A' + 1);
            return Tuple.Create(int.Parse(cell.Substring(i), CultureInfo.InvariantCulture), col);
        }

        internal static string Address(int row, int col)
        {
            string s = "";
            for (; col > 0; col = (col - 1) / 26) s = (char)('A' + (col - 1) % 26) + s;
            return s + row.ToString(CultureInfo.InvariantCulture);
        }
    }
}

// Stand-in for Word automation (Microsoft.Office.Interop.Word): only the members the parts call.
// There is no Word here: a document is kept in memory (its tables, cells, text, bold, alignment,
// merges, borders, column widths and document variables) and SaveAs writes it as a .docx with
// DocumentFormat.OpenXml. A document made from a .docx/.dotx template starts from the template's
// content.
using System;
using System.Collections.Generic;
using System.IO;
using W = DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;

namespace Microsoft.Office.Interop.Word
{
    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2, wdAlignParagraphJustify = 3 }
    public enum WdCellVerticalAlignment { wdCellAlignVerticalTop = 0, wdCellAlignVerticalCenter = 1, wdCellAlignVerticalBottom = 3 }
    public enum WdRulerStyle { wdAdjustNone = 0, wdAdjustProportional = 1, wdAdjustFirstColumn = 2, wdAdjustSameWidth = 3 }
    public enum WdDocumentType { wdTypeDocument = 0, wdTypeTemplate = 1, wdTypeFrameset = 2 }
    public enum WdDefaultTableBehavior { wdWord8TableBehavior = 0, wdWord9TableBehavior = 1 }
    public enum WdAutoFitBehavior { wdAutoFitFixed = 0, wdAutoFitContent = 1, wdAutoFitWindow = 2 }
    public enum WdBorderType { wdBorderTop = -1, wdBorderLeft = -2, wdBorderBottom = -3, wdBorderRight = -4 }

    public interface Application
    {
        Application Application { get; }
        Documents Documents { get; }
        Selection Selection { get; }
        bool Visible { get; set; }
    }

    public class ApplicationClass : Application
    {
        private readonly Documents m_documents;
        private readonly Selection m_selection = new Selection();

        public ApplicationClass()
        {
            m_documents = new Documents(this);
        }

        public Application Application { get { return this; } }
        public Documents Documents { get { return m_documents; } }
        public Selection Selection { get { return m_selection; } }

        /// <summary>
        /// Word shows its documents to the user when made visible: here each open document is written to the
        /// working folder as DocumentN.docx.
        /// </summary>
        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                if (!value) return;
                for (int i = 0; i < m_documents.Count; i++)
                {
                    object file = Path.Combine(Environment.CurrentDirectory, "Document" + (i + 1) + ".docx");
                    m_documents[i].SaveAs(ref file);
                    Console.WriteLine("Word: document shown, written to " + file);
                }
            }
        }
        private bool m_visible;
    }

    public class Documents
    {
        private readonly Application m_app;
        private readonly List<Document> m_docs = new List<Document>();

        internal Documents(Application app)
        {
            m_app = app;
        }

        public int Count { get { return m_docs.Count; } }
        internal Document this[int i] { get { return m_docs[i]; } }

        /// <summary>
        /// Only Template is used here. NewTemplate, DocumentType and Visible are ignored, whereas
        /// Word uses them to make a template instead of a document and to decide whether the new
        /// window shows.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            Document doc = new Document(m_app, Template as string);
            m_docs.Add(doc);
            return doc;
        }
    }

    public class Document
    {
        private readonly Application m_app;
        private readonly string m_template;
        internal readonly List<Table> tables = new List<Table>();
        private readonly Tables m_tables;
        private readonly Variables m_variables = new Variables();
        private readonly PageSetup m_pageSetup = new PageSetup();

        internal Document(Application app, string template)
        {
            m_app = app;
            m_template = template;
            m_tables = new Tables(this);
        }

        public Application Application { get { return m_app; } }
        public Tables Tables { get { return m_tables; } }
        public Variables Variables { get { return m_variables; } }
        public PageSetup PageSetup { get { return m_pageSetup; } }
        /// <summary>
        /// This range covers no cells, so InsertAfter, Bold and alignment on it change nothing
        /// here. In Word, Content spans the whole main text.
        /// </summary>
        public Range Content { get { return new Range(this, null); } }

        /// <summary>
        /// Start and End are ignored and the range covers no cells. Word returns the text between
        /// those character positions.
        /// </summary>
        public Range Range(ref object Start, ref object End)
        {
            return new Range(this, null);
        }

        /// <summary>
        /// Writes the document as a .docx to FileName.
        /// </summary>
        public void SaveAs(ref object FileName)
        {
            string path = (string)FileName;
            bool fromTemplate = !string.IsNullOrEmpty(m_template) && File.Exists(m_template);
            if (fromTemplate)
                File.Copy(m_template, path, true);
            using (WordprocessingDocument pkg = fromTemplate
                ? WordprocessingDocument.Open(path, true)
                : WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                if (fromTemplate)
                    pkg.ChangeDocumentType(DocumentFormat.OpenXml.WordprocessingDocumentType.Document);
                MainDocumentPart main = pkg.MainDocumentPart ?? pkg.AddMainDocumentPart();
                if (main.Document == null)
                    main.Document = new W.Document(new W.Body());
                W.Body body = main.Document.Body;
                foreach (Table t in tables)
                {
                    body.AppendChild(t.toOpenXml());
                    body.AppendChild(new W.Paragraph());
                }
                m_variables.write(main);
                main.Document.Save();
            }
        }
    }

    public class PageSetup
    {
        // A4 with 2 cm margins, in points.
        public float PageWidth = 595.3f;
        public float LeftMargin = 56.7f;
        public float RightMargin = 56.7f;
    }

    public class Variables
    {
        private readonly List<KeyValuePair<string, string>> m_vars = new List<KeyValuePair<string, string>>();

        public int Count { get { return m_vars.Count; } }

        public void Add(string Name, ref object Value)
        {
            m_vars.Add(new KeyValuePair<string, string>(Name, Value == null ? string.Empty : Value.ToString()));
        }

        internal void write(MainDocumentPart main)
        {
            if (m_vars.Count == 0) return;
            DocumentSettingsPart part = main.DocumentSettingsPart ?? main.AddNewPart<DocumentSettingsPart>();
            if (part.Settings == null) part.Settings = new W.Settings();
            W.DocumentVariables vars = new W.DocumentVariables();
            foreach (KeyValuePair<string, string> v in m_vars)
                vars.AppendChild(new W.DocumentVariable { Name = v.Key, Val = v.Value });
            part.Settings.AppendChild(vars);
            part.Settings.Save();
        }
    }

    public class Tables
    {
        private readonly Document m_doc;

        internal Tables(Document doc)
        {
            m_doc = doc;
        }

        public int Count { get { return m_doc.tables.Count; } }

        /// <summary>
        /// Range and both behaviour arguments are ignored, so the table always goes at the end of
        /// the document. Word puts it at the given range.
        /// </summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            Table t = new Table(m_doc, NumRows, NumColumns);
            m_doc.tables.Add(t);
            return t;
        }
    }

    public class Table
    {
        private readonly Document m_doc;
        internal readonly List<Row> rows = new List<Row>();
        internal readonly List<Column> columns = new List<Column>();

        internal Table(Document doc, int rowCount, int colCount)
        {
            m_doc = doc;
            for (int j = 0; j < colCount; j++) columns.Add(new Column(this, j));
            for (int i = 0; i < rowCount; i++) rows.Add(new Row(this, colCount));
        }

        public Application Application { get { return m_doc.Application; } }
        public Rows Rows { get { return new Rows(this); } }
        public Columns Columns { get { return new Columns(this); } }

        internal W.Table toOpenXml()
        {
            W.Table t = new W.Table();
            W.TableBorders borders = new W.TableBorders(
                new W.TopBorder { Val = W.BorderValues.Single, Size = 4 },
                new W.LeftBorder { Val = W.BorderValues.Single, Size = 4 },
                new W.BottomBorder { Val = W.BorderValues.Single, Size = 4 },
                new W.RightBorder { Val = W.BorderValues.Single, Size = 4 },
                new W.InsideHorizontalBorder { Val = W.BorderValues.Single, Size = 4 },
                new W.InsideVerticalBorder { Val = W.BorderValues.Single, Size = 4 });
            t.AppendChild(new W.TableProperties(borders));
            W.TableGrid grid = new W.TableGrid();
            foreach (Column c in columns)
                grid.AppendChild(new W.GridColumn { Width = ((int)(c.width * 20)).ToString() });
            t.AppendChild(grid);
            foreach (Row r in rows)
            {
                W.TableRow tr = new W.TableRow();
                int col = 0;
                foreach (Cell c in r.cells)
                {
                    float width = 0;
                    for (int k = col; k < col + c.span && k < columns.Count; k++) width += columns[k].width;
                    col += c.span;
                    tr.AppendChild(c.toOpenXml(width));
                }
                t.AppendChild(tr);
            }
            return t;
        }
    }

    public class Rows
    {
        private readonly Table m_table;

        internal Rows(Table table)
        {
            m_table = table;
        }

        public int Count { get { return m_table.rows.Count; } }

        /// <summary>
        /// Rows are numbered from 1.
        /// </summary>
        public Row this[int index] { get { return m_table.rows[index - 1]; } }
    }

    public class Row
    {
        private readonly Table m_table;
        internal readonly List<Cell> cells = new List<Cell>();

        internal Row(Table table, int colCount)
        {
            m_table = table;
            for (int j = 0; j < colCount; j++) cells.Add(new Cell(this));
        }

        public Cells Cells { get { return new Cells(this); } }

        public void Select()
        {
            m_table.Application.Selection.set(new List<Cell>(cells));
        }
    }

    public class Cells
    {
        private readonly Row m_row;

        internal Cells(Row row)
        {
            m_row = row;
        }

        public int Count { get { return m_row.cells.Count; } }

        /// <summary>
        /// Cells are numbered from 1; a merge takes the merged cells out of the count.
        /// </summary>
        public Cell this[int index] { get { return m_row.cells[index - 1]; } }
    }

    public class Columns
    {
        private readonly Table m_table;

        internal Columns(Table table)
        {
            m_table = table;
        }

        public int Count { get { return m_table.columns.Count; } }

        /// <summary>
        /// Columns are numbered from 1.
        /// </summary>
        public Column this[int index] { get { return m_table.columns[index - 1]; } }
    }

    public class Column
    {
        private readonly Table m_table;
        private readonly int m_index;
        /// <summary>
        /// Each new column is 72 points wide here. In Word the columns of a new fixed-width table
        /// share the width between the margins.
        /// </summary>
        internal float width = 72;

        internal Column(Table table, int index)
        {
            m_table = table;
            m_index = index;
        }

        public void SetWidth(float ColumnWidth, WdRulerStyle RulerStyle)
        {
            // RulerStyle is ignored and no other column changes, whereas Word's ruler styles can
            // resize the columns to the right.
            width = ColumnWidth;
        }

        /// <summary>
        /// Selects the cells of this column in the rows where no merge has moved them.
        /// </summary>
        public void Select()
        {
            List<Cell> sel = new List<Cell>();
            foreach (Row r in m_table.rows)
            {
                int col = 0;
                foreach (Cell c in r.cells)
                {
                    if (col == m_index && c.span == 1) sel.Add(c);
                    col += c.span;
                }
            }
            m_table.Application.Selection.set(sel);
        }
    }

    public class Cell
    {
        private readonly Row m_row;
        internal string text = string.Empty;
        internal bool bold;
        internal WdParagraphAlignment alignment = WdParagraphAlignment.wdAlignParagraphLeft;
        internal int span = 1;
        private readonly Borders m_borders = new Borders();

        internal Cell(Row row)
        {
            m_row = row;
        }

        public Range Range { get { return new Range(null, new List<Cell> { this }); } }
        public Borders Borders { get { return m_borders; } }
        public WdCellVerticalAlignment VerticalAlignment { get; set; }

        /// <summary>
        /// Joins the other cell of the row into this one: its text is added and it leaves the row.
        /// </summary>
        public void Merge(Cell MergeTo)
        {
            // A cell of another row is ignored here, where Word would merge vertically. Only
            // MergeTo leaves the row, while Word merges every cell between the two.
            if (MergeTo == this || !m_row.cells.Contains(MergeTo)) return;
            if (MergeTo.text.Length > 0)
                text = text.Length > 0 ? text + "\n" + MergeTo.text : MergeTo.text;
            span += MergeTo.span;
            m_row.cells.Remove(MergeTo);
        }

        internal W.TableCell toOpenXml(float width)
        {
            W.TableCellProperties props = new W.TableCellProperties(
                new W.TableCellWidth { Width = ((int)(width * 20)).ToString(), Type = W.TableWidthUnitValues.Dxa });
            if (span > 1) props.AppendChild(new W.GridSpan { Val = span });
            // Only a hidden top border reaches the file. Hiding the left, bottom or right border
            // of a cell has no effect here, unlike in Word.
            if (!m_borders[WdBorderType.wdBorderTop].Visible)
                props.AppendChild(new W.TableCellBorders(new W.TopBorder { Val = W.BorderValues.Nil }));
            props.AppendChild(new W.TableCellVerticalAlignment
            {
                Val = VerticalAlignment == WdCellVerticalAlignment.wdCellAlignVerticalTop ? W.TableVerticalAlignmentValues.Top
                    : VerticalAlignment == WdCellVerticalAlignment.wdCellAlignVerticalCenter ? W.TableVerticalAlignmentValues.Center
                    : W.TableVerticalAlignmentValues.Bottom
            });
            W.TableCell tc = new W.TableCell(props);
            foreach (string line in text.Split('\n'))
            {
                W.RunProperties rp = new W.RunProperties();
                if (bold) rp.AppendChild(new W.Bold());
                W.Paragraph p = new W.Paragraph(
                    new W.ParagraphProperties(new W.Justification
                    {
                        Val = alignment == WdParagraphAlignment.wdAlignParagraphCenter ? W.JustificationValues.Center
                            : alignment == WdParagraphAlignment.wdAlignParagraphRight ? W.JustificationValues.Right
                            : alignment == WdParagraphAlignment.wdAlignParagraphJustify ? W.JustificationValues.Both
                            : W.JustificationValues.Left
                    }),
                    new W.Run(rp, new W.Text(line) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }));
                tc.AppendChild(p);
            }
            return tc;
        }
    }

    public class Borders
    {
        private readonly Dictionary<WdBorderType, Border> m_borders = new Dictionary<WdBorderType, Border>();

        public Border this[WdBorderType index]
        {
            get
            {
                Border b;
                if (!m_borders.TryGetValue(index, out b))
                    m_borders[index] = b = new Border();
                return b;
            }
        }
    }

    public class Border
    {
        private bool m_visible = true;

        public bool Visible { get { return m_visible; } set { m_visible = value; } }
    }

    /// <summary>
    /// A place in a document: the cells it covers, or the end of the document.
    /// </summary>
    public class Range
    {
        private readonly List<Cell> m_cells;

        internal Range(Document doc, List<Cell> cells)
        {
            m_cells = cells ?? new List<Cell>();
        }

        public void InsertAfter(string Text)
        {
            foreach (Cell c in m_cells) c.text += Text;
        }

        public int Bold
        {
            // Word answers -1 when every character is bold and 9999999 when bolding is mixed. This
            // stub gives 1, or 0 for mixed bolding or for no cells.
            get { return m_cells.Count > 0 && m_cells.TrueForAll(c => c.bold) ? 1 : 0; }
            set { foreach (Cell c in m_cells) c.bold = value != 0; }
        }

        public ParagraphFormat ParagraphFormat { get { return new ParagraphFormat(m_cells); } }
    }

    public class ParagraphFormat
    {
        private readonly List<Cell> m_cells;

        internal ParagraphFormat(List<Cell> cells)
        {
            m_cells = cells;
        }

        public WdParagraphAlignment Alignment
        {
            // For cells of mixed alignment Word answers 9999999; here the first cell's alignment
            // is returned.
            get { return m_cells.Count > 0 ? m_cells[0].alignment : WdParagraphAlignment.wdAlignParagraphLeft; }
            set { foreach (Cell c in m_cells) c.alignment = value; }
        }
    }

    public class Selection
    {
        private List<Cell> m_cells = new List<Cell>();

        internal void set(List<Cell> cells)
        {
            m_cells = cells;
        }

        public Range Range { get { return new Range(null, m_cells); } }
        public ParagraphFormat ParagraphFormat { get { return new ParagraphFormat(m_cells); } }
    }
}

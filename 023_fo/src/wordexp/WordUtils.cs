/*
 * Wraps Word COM automation for building reports. startWord launches Word, and createDocument
 * opens a document from a template. createTable, setColumnWidth and the cell-filling helpers lay
 * out tabular text, and setWordVariable stores document variables. Word collections are indexed
 * from 1, so each loop here adds 1 to its zero-based counter.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using drarebex.sys;

namespace wordexp
{
    public partial class WordUtils
    {
        [DllImport("Oleaut32.dll", CharSet=CharSet.Auto)]
        static extern int GetActiveObject(ref Guid rclsid, Int32 ptr, object[] res);

        private WordUtils() {}

        public static Microsoft.Office.Interop.Word.Application startWord()
        {
            Microsoft.Office.Interop.Word.Application aapp = new ApplicationClass();
            return aapp.Application;
        }

        public static Application getWord(bool runNew)
        {
            // aapp is never assigned before the check. So runNew false returns null, and runNew
            // true starts a new instance through startWord.
            Application aapp = null;
            if (aapp == null)
            {
                if(runNew) {
                    return startWord();
                }
            }
            return aapp;
        }

        public static Document createDocument(Microsoft.Office.Interop.Word.Application app, string template, bool visible)
        {
            Documents docs = app.Documents;
            object t = template;
            object nn = false;
            object tp = WdDocumentType.wdTypeDocument;
            object vis = visible;
            // Arguments go by reference as objects, as the COM signature requires: template,
            // NewTemplate false, a plain document type, and visibility.
            Document ndoc = docs.Add( ref t , ref nn, ref tp, ref vis );
            return ndoc;
        }

        public static void setColumnWidth(Table tbl, float[] colWidth)
        {
            Microsoft.Office.Interop.Word.Columns cols = tbl.Columns;
            // colWidth needs at least one entry per table column, or indexing it throws. The
            // first-column ruler style sets how neighbouring columns adjust.
            for(int j = 0 ; j < cols.Count; j++ ) {
                Column cl = cols[j+1];

                cl.SetWidth(colWidth[j], WdRulerStyle.wdAdjustFirstColumn);
            }
        }

        public static void setCellString(Cell cell, string text, bool bold, WdParagraphAlignment alignH,
            WdCellVerticalAlignment alignVert)
        {
            Range cellrange = cell.Range;
            // InsertAfter appends to whatever the cell already holds. Bold and alignment then
            // apply to the whole cell range.
            cellrange.InsertAfter(text);
            cellrange.Bold = bold ? 1 : 0;
            cellrange.ParagraphFormat.Alignment = alignH;
            cell.VerticalAlignment = alignVert;
        }
        public static void setCellString(Cell cell, string text)
        {
            setCellString(cell,text,false,WdParagraphAlignment.wdAlignParagraphLeft, WdCellVerticalAlignment.wdCellAlignVerticalBottom);
        }

        public static void setCellsString(Table tbl, string[][] text)
        {
            Microsoft.Office.Interop.Word.Rows rows = tbl.Rows;
            int rowCount = rows.Count;
            int textrow = text.Length;
            // Only rows present in both the table and text are filled, and within each row only
            // the shorter of its cell count and its text count. For a 3-row table and 5 text rows,
            // text rows 3 and 4 are ignored.
            int useRows = rowCount < textrow ? rowCount : textrow;
            for( int i = 0; i < useRows; i++ ) 
            {
                Row r = rows[i+1];
                Microsoft.Office.Interop.Word.Cells cells = r.Cells;
                int cellCount = cells.Count;
                int textquantity = text[i].Length;
                int usecolumns = cellCount < textquantity ? cellCount : textquantity;
                for( int j = 0; j < usecolumns; j++ ) 
                {
                    Cell cl = cells[j+1];
                    cl.Range.InsertAfter(text[i][j]);
                }
            }
        }

        public static Table createTable( Document doc, Range range, int rowCount, int colCount )
        {
            Microsoft.Office.Interop.Word.Tables tables = doc.Tables;
            // Uses Word 8 table behavior, with columns autofitted to their content.
            object ttb = WdDefaultTableBehavior.wdWord8TableBehavior;
            object tab = WdAutoFitBehavior.wdAutoFitContent;
            Table t = tables.Add( range, rowCount, colCount, ref ttb, ref tab );
            return t;
        }

        public static void setWordVariable(Document doc, WordVar[] var)
        {
            // A null array leaves the document unchanged. Otherwise the document's Variables
            // collection is handed to addVariables.
            if(var == null)
                return;
            Microsoft.Office.Interop.Word.Variables variables = doc.Variables;
            addVariables(variables,var);
        }
    }
}

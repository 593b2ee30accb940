/*
 * Writes tabular text to a DataStream as padded plain text, CSV or HTML. exportToTXT and
 * exportToCSV flatten a ListView through getListViewStrings into a jagged array whose row 0 holds
 * the column headers, then pass it to the array writers. exportToHTML reads the ListView directly.
 * Each writer emits its output through writeStringCharsAnsi and ends rows with STRING_END. When
 * demoStrIdx is set, DEMOSTR overwrites one column on every second item row.
 */
using System;
using System.Windows.Forms;

using static SupportClass;

using fo.util;

namespace fo.util
{
    public class Export
    {
        public static char DECIMALSEPARATOR = '.';
        /// <summary>
        /// Replaces every '.' in data with symbol, so "12.5" with ',' gives "12,5". Dots in
        /// non-numeric text are replaced too. With '.', data is returned as is.
        /// </summary>
        public static string changeDecimalSymbol(String data, char symbol)
        {
            if (symbol == '.')
                return data;
            return data.Replace('.', symbol);

        }

        /// <summary>
        /// Windows line end written after rows and captions.
        /// </summary>
        public const String STRING_END = "\r\n";
        /// <summary>
        /// Written in HTML in place of an empty cell.
        /// </summary>
        public const String NBSP = "&nbsp";
        /// <summary>
        /// Column that receives DEMOSTR, where -1 turns the substitution off. getListViewStrings
        /// reads it as a 0-based index, and exportToHTML compares it with i + 1, so there it is
        /// 1-based.
        /// </summary>
        public static int demoStrIdx = -1;
        public static String DEMOSTR = String.Empty;
        /// <summary>
        /// Returns Items.Count + 1 rows of Columns.Count cells. Row 0 holds the headers and row r
        /// holds item r - 1, with cell 0 the item text and cell c its sub-item c.
        /// </summary>
        private static String[][] getListViewStrings(System.Windows.Forms.ListView lv)
        {
            String[][] strings = new String[lv.Items.Count + 1][];
            for (int i = 0; i < lv.Items.Count + 1; i++)
                strings[i] = new System.String[lv.Columns.Count];

            for (int i = 0; i < strings[0].Length; i++)
                strings[0][i] = lv.Columns[i].Text;

            ListViewItem item;
            for (int row = 1; row < strings.Length; row++)
            {
                item = (System.Windows.Forms.ListViewItem)lv.Items[row - 1];
                strings[row][0] = item.Text;
                for (int col = 1; col < strings[row].Length; col++)
                    try
                    {
                        // An item with fewer sub-items than columns throws
                        // ArgumentOutOfRangeException, which derives from ArgumentException, so
                        // the missing cell becomes "". Sub-items beyond the column count are
                        // ignored.
                        strings[row][col] = item.SubItems[col].Text;
                    }
                    catch (System.ArgumentException)
                    {
                        strings[row][col] = "";
                    }

            }
            // Rows 2, 4, and so on are the second, fourth and later even items, because row 0
            // holds the headers.
            if (demoStrIdx > -1)
                for (int i = 2; i < strings.Length; i += 2)
                    strings[i][demoStrIdx] = DEMOSTR;

            return strings;
        }
        /// <summary>
        /// Writes data as left-aligned columns padded with spaces, and returns the column count
        /// taken from data[0]. Every row needs at least that many cells, and null cells print as
        /// empty.
        /// </summary>
        public static int exportArrayToTXT(DataStream stream, String[][] data, String caption, bool last)
        {
            int fixedWidth = 0;
            int length = 0, maxLength = 0;
            String space = "    ";
            fixedWidth = data[0].Length;
            String ss;
            int[] columnsWidths = new int[fixedWidth];
            for (int j = 0; j < fixedWidth; ++j)
                columnsWidths[j] = 0;
            // First pass: finds the widest cell of each column.
            for (int i = 0; i < data.Length; ++i)
            {
                for (int j = 0; j < fixedWidth; ++j)
                {
                    if (data[i][j] != null)
                        length = data[i][j].Length;
                    else
                        length = 0;
                    if (columnsWidths[j] < length)
                        columnsWidths[j] = length;
                }
            }
            for (int i = 0; i < columnsWidths.Length; ++i)
            {
                if (columnsWidths[i] > maxLength)
                    maxLength = columnsWidths[i];
            }
            // space ends up 4 + maxLength long, enough for the largest pad written below.
            for (int i = 0; i < maxLength; ++i)
                space += ' ';
            // The caption is optional, but both line ends are always written, so the table always
            // follows an empty line.
            if (caption.Length > 0)
                stream.writeStringCharsAnsi(caption);
            stream.writeStringCharsAnsi(STRING_END);
            stream.writeStringCharsAnsi(STRING_END);
            for (int i = 0; i < data.Length; ++i)
            {
                for (int j = 0; j < fixedWidth; ++j)
                {
                    ss = data[i][j];
                    if (ss != null)
                        length = ss.Length;
                    else
                        length = 0;
                    stream.writeStringCharsAnsi(ss ?? "");
                    // Pads each cell to its column width plus 4 separating spaces. With width 5
                    // and cell "ab", 5 - 2 + 4 = 7 spaces follow.
                    stream.writeStringCharsAnsi(space.Substring(0, columnsWidths[j] - length + 4));
                }
                stream.writeStringCharsAnsi(STRING_END);
            }
            // An empty line separates this table from the next one, unless it is the last.
            if (!last)
                stream.writeStringCharsAnsi(STRING_END);
            return fixedWidth;
        }
        public static int exportToTXT(DataStream stream, System.Windows.Forms.ListView lv, String caption, bool last)
        {
            return Export.exportArrayToTXT(stream, Export.getListViewStrings(lv), caption, last);
        }
        /// <summary>
        /// Writes one CSV line and returns data.Length. A number above 0 is written first, followed
        /// by the delimiter. quoters wraps each given cell in double quotes. When itemCount exceeds
        /// data.Length, the line is padded up to itemCount cells. Data {"a","b"}, itemCount 4,
        /// delimiter ";" and no quotes give a;b;"";"".
        /// </summary>
        public static int exportStringsToCSV(DataStream stream, String[] data, int itemCount, String delimeter, bool quoters, int number)
        {
            int fixedWidth = 0;
            char quote = '"';
            if (number > 0)
                stream.writeStringCharsAnsi(number + delimeter);
            fixedWidth = data.Length;
            for (int i = 0; i < fixedWidth; ++i)
            {
                String ss = data[i];
                if (ss == null)
                    ss = "";
                if (quoters)
                    stream.writeStringCharsAnsi(quote + ss + quote + (i == fixedWidth - 1 ? "" : delimeter));
                else
                    stream.writeStringCharsAnsi(ss + (i == fixedWidth - 1 ? "" : delimeter));
            }
            // Padding cells are always written as "", even when quoters is false.
            for (int i = fixedWidth; i < itemCount; ++i)
                stream.writeStringCharsAnsi(delimeter + "\"\"");
            stream.writeStringCharsAnsi(STRING_END);
            return fixedWidth;
        }
        /// <summary>
        /// Writes a CSV table with comma delimiters and every cell quoted, padding each row to
        /// itemCount cells. Returns the width of the last row, or 0 when data is empty.
        /// </summary>
        public static int exportArrayToCSV(DataStream stream, String[][] data, String caption, int itemCount)
        {
            int fixedWidth = 0;
            char quote = '"';
            String comma = ",";

            // A null caption writes no caption line. Otherwise the caption fills the first cell
            // and empty quoted cells pad the line to itemCount.
            if (caption != null)
            {
                stream.writeStringCharsAnsi(quote + caption + quote);
                for (int i = 1; i < itemCount; ++i) stream.writeStringCharsAnsi(comma + "\"\"");
                stream.writeStringCharsAnsi(STRING_END);
            }
            // Rows may differ in length, and each one is padded on its own.
            for (int i = 0; i < data.Length; ++i)
            {
                fixedWidth = data[i].Length;
                for (int j = 0; j < fixedWidth; ++j)
                {
                    String ss = data[i][j];
                    if (ss == null)
                        ss = "";
                    stream.writeStringCharsAnsi(quote + ss + quote + (j == fixedWidth - 1 ? "" : comma));
                }
                for (int j = fixedWidth; j < itemCount; ++j)
                    stream.writeStringCharsAnsi(comma + "\"\"");
                stream.writeStringCharsAnsi(STRING_END);
            }
            return fixedWidth;
        }
        public static int exportToCSV(DataStream stream, System.Windows.Forms.ListView lv, String caption, int itemCount)
        {
            return Export.exportArrayToCSV(stream, Export.getListViewStrings(lv), caption, itemCount);
        }
        /// <summary>
        /// Writes data as an HTML table under an H1 caption, and every row, headers included, uses
        /// TD cells. Each row writes data[0].Length cells, so later rows need at least that many.
        /// </summary>
        public static void exportArrayToHTML(DataStream stream, String[][] data, String caption)
        {
            int columnCount = data[0].Length;
            String line, ss;
            String trBegin = "\t<TR>" + STRING_END;
            String trEnd = "\t</TR>" + STRING_END;
            String tdBegin = "\t\t<TD align=middle bgColor=white borderColor=black><P align=left><FONT size=2>";
            String tdEnd = "</FONT></P></TD>" + STRING_END;

            line = "<H1 align=center><FONT size=5>" + caption + "</FONT></H1>" + STRING_END;
            stream.writeStringCharsAnsi(line);
            line = "<TABLE align=center bgColor=white border=1 borderColor=black cellPadding=2 cellSpacing=0 background=\"\" rules=all>" + STRING_END;
            stream.writeStringCharsAnsi(line);
            for (int r = 0; r < data.Length; ++r)
            {
                stream.writeStringCharsAnsi(trBegin);
                for (int c = 0; c < columnCount; ++c)
                {
                    ss = data[r][c];
                    // An empty cell gets "&nbsp" so the cell keeps its height and border in the
                    // browser.
                    if (ss == null || ss.Length == 0) ss = NBSP;

                    stream.writeStringCharsAnsi(tdBegin);
                    stream.writeStringCharsAnsi(ss);
                    stream.writeStringCharsAnsi(tdEnd);

                }
                stream.writeStringCharsAnsi(trEnd);
            }
            stream.writeStringCharsAnsi("</TABLE>" + STRING_END);
        }

        /// <summary>
        /// Writes the ListView as an HTML table under an H1 caption. The first row holds TH cells
        /// from the column texts, and each item gets one TD row from its sub-items, where sub-item
        /// 0 is the item text.
        /// </summary>
        public static void exportToHTML(DataStream stream, System.Windows.Forms.ListView lv, String caption)
        {
            int columnCount = lv.Columns.Count;
            String line, ss;
            String trBegin = "\t<TR>" + STRING_END;
            String trEnd = "\t</TR>" + STRING_END;
            String tdBegin = "\t\t<TH align=middle bgColor=white borderColor=black><P align=center><FONT size=2>";
            String tdBegin2 = "\t\t<TD align=middle bgColor=white borderColor=black><P align=left><FONT size=2>";
            String tdEnd = "</FONT></P></TD>" + STRING_END;
            String tdEnd2 = "</FONT></P></TH>" + STRING_END;

            line = "<H1 align=center><FONT size=5>" + caption + "</FONT></H1>" + STRING_END;
            stream.writeStringCharsAnsi(line);
            line = "<TABLE align=center bgColor=white border=1 borderColor=black cellPadding=2 cellSpacing=0 background=\"\" rules=all>" + STRING_END;
            stream.writeStringCharsAnsi(line);
            stream.writeStringCharsAnsi(trBegin);
            for (int i = 0; i < columnCount; ++i)
            {
                ss = lv.Columns[i].Text;
                if (ss == null || ss.Length == 0) ss = NBSP;
                stream.writeStringCharsAnsi(tdBegin);
                stream.writeStringCharsAnsi(ss);
                stream.writeStringCharsAnsi(tdEnd2);
            }
            stream.writeStringCharsAnsi(trEnd);
            for (int row = 0; row < lv.Items.Count; ++row)
            {
                stream.writeStringCharsAnsi(trBegin);
                ListViewItem item = lv.Items[row] as ListViewItem;
                int i;
                String[] strs = new String[item.SubItems.Count];
                for (i = 0; i < item.SubItems.Count; ++i) strs[i] = item.SubItems[i].Text;
                String[] strings = strs;
                // If a row has fewer than Columns.Count sub-items, it is padded to Columns.Count
                // cells, and every missing cell shows "&nbsp".
                if (strings == null || strings.Length < columnCount)
                {
                    strings = new String[columnCount];
                    Array.Copy(strs, strings, strs.Length);
                }
                // A row with more sub-items than columns writes every one of them, so it has extra
                // cells.
                for (i = 0; i < strings.Length; ++i)
                {
                    // Cell demoStrIdx - 1 on odd rows (the second, fourth and later items) shows
                    // DEMOSTR. With demoStrIdx 3, cell 2 is replaced on rows 1, 3 and 5.
                    if (demoStrIdx == i + 1 && row % 2 == 1)
                        ss = Export.DEMOSTR;
                    else
                        ss = strings[i];
                    if (ss == null || ss.Length == 0) ss = NBSP;
                    stream.writeStringCharsAnsi(tdBegin2);
                    stream.writeStringCharsAnsi(ss);
                    stream.writeStringCharsAnsi(tdEnd);
                }
                stream.writeStringCharsAnsi(trEnd);
            }
            stream.writeStringCharsAnsi("</TABLE>" + STRING_END);
        }

    }
}

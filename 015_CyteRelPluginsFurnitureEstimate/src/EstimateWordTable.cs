/*
 * Builds the estimate as a Word table: a bold, centered caption row, one row per EstimateWordItem,
 * then the totals rows and the price written out in words. addTable runs the whole sequence. It
 * prepares the caption and item strings, creates a table sized by getTableRowCount and fills it.
 * It then splits the usable page width between the five columns by fixed weights and applies
 * alignment, caption styling and the totals rows. Price, CalculatePrice and Discaunt must be set
 * before addTable, because the totals and the price in words are read from those fields while it
 * runs.
 */
using System;

using Microsoft.Office.Interop.Word;

using wrd = Microsoft.Office.Interop.Word.WdParagraphAlignment;
using Microsoft.Office.Interop.Word;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.Estimate
{
    public class EstimateWordTable
    {
        /// <summary>
        /// Sum of the COLUMNMUL weights (17.1). It is static, so all instances share it, and each
        /// constructor recomputes the same value.
        /// </summary>
        private static float PARTCOUNT;
        /// <summary>
        /// Relative widths of the columns: designation, unit, count, unit price and sum. The array
        /// length also sets the table's column count.
        /// </summary>
        private static float[] COLUMNMUL = { 9f, 2f, 1.5f, 2.3f, 2.3f };
//------FIELDS
        private EstimateWordItem[] m_item;
        private double m_calcPrice = 0, m_discaunt = 0, m_price = 0;
        private string m_priceString = string.Empty;

//------CONSTRUCTORS
        public EstimateWordTable(EstimateWordItem[] item)
        {
            m_item = item;
            m_calcPrice = m_discaunt = m_price = 0;
            // Stays null until prepareTableStrings fills it from m_price.
            m_priceString = null;
            PARTCOUNT = 0;
            for(int i = 0; i < COLUMNMUL.Length; i++)
            {
                PARTCOUNT += COLUMNMUL[i];
            }
        }

//--------PROPERTIES

        public virtual double Discaunt
        {
            set { this.m_discaunt = value; }
        }

        public virtual double CalculatePrice
        {
            set { this.m_calcPrice = value; }
        }

        public virtual double Price
        {
            set { this.m_price = value; }
        }

//--------METHODS

        private void fillTableCaption(string[]caption)
        {
            caption[0] = foStrings.ID_DESIGNATION;
            caption[1] = foStrings.ID_MESUNIT;
            caption[2] = foStrings.ID_SUMCOUNT;
            caption[3] = foStrings.ID_PRICE_2;
            caption[4] = foStrings.ID_SUM;
        }

        private void fillTableStrings(string[][]dataStr)
        {
            for(int i = 0; i < m_item.Length; i++)
            {
                int k = i + 1;//caption line
                dataStr[k][0] = m_item[i].name;
                dataStr[k][1] = m_item[i].meassure;
                dataStr[k][2] = m_item[i].count;
                dataStr[k][3] = m_item[i].pricePerItem;
                dataStr[k][4] = m_item[i].priceTotal;
            }
        }
        
        //сформировать данные для помещения в таблицу
        private string[][] prepareTableStrings()
        {
            // One row for the caption plus one per item, each with five cells. The totals rows are
            // not part of this array; setResultingPrice writes them later.
            string[][] dataStr = new string[m_item.Length + 1][];
            for (int i = 0; i < m_item.Length + 1; i++)
                dataStr[i] = new string[5];
            fillTableCaption(dataStr[0]);
            fillTableStrings(dataStr);
            // The price in words is computed here from m_price, so Price must already be set.
            // setResultingPrice later writes this string into the table's last row.
            m_priceString = fo.MoneyWork.getPriceString(m_price);
            return dataStr;
        }

        private int getTableRowCount()
        {
            // Counts the caption, the items, one total row and two in-words rows (a label and the
            // text). For example, 3 items give 7 rows, or 9 when a discount is shown.
            int rowCount = m_item.Length + 4; 
            // A discount whose magnitude is 0.001 or less counts as none. setResultingPrice uses
            // the same test, so the row count stays in step with the rows it fills.
            if(Math.Abs(m_discaunt) > 0.001) 
                rowCount += 2;// Scaunt and full price with scaunt
            return rowCount; 
        }
        
        private float getFreeHorzPageSpace(Document doc)
        {
            PageSetup setup = doc.PageSetup;
            return setup.PageWidth - setup.LeftMargin - setup.RightMargin;
        }
        
        private float[] getColumnsWidth(float pageWidth)
        {
            float[] columnWidth = new float[COLUMNMUL.Length];
            // Each weight unit gets pageWidth / PARTCOUNT. For example, a width of 171 gives 10
            // per unit, so the columns are 90, 20, 15, 23 and 23 wide.
            float mult = pageWidth / PARTCOUNT;
            for(int i = 0; i < columnWidth.Length; i++)
            {
                columnWidth[i] = mult * COLUMNMUL[i];
            }
            return columnWidth;
        }

        private void setCaptionProp(Microsoft.Office.Interop.Word.Table table)
        {
            Rows rows = table.Rows;
            Row row = rows[1];
            // Formatting goes through the application's Selection, so this moves the document's
            // current selection to the caption row.
            row.Select();
            Microsoft.Office.Interop.Word.Selection sel = table.Application.Selection;
            ParagraphFormat align = sel.ParagraphFormat;
            align.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            sel.Range.Bold = 1;
        }

        private wrd[] prepareColumnAligment(Microsoft.Office.Interop.Word.Columns columnList)
        {
            // The first column is left-aligned, the second and third are centered and all later
            // ones are right-aligned. Indices 0 to 2 are set directly, so at least three columns
            // are required.
            int colNum = columnList.Count;
            wrd[] wrdAlign = new wrd[colNum];
            wrdAlign[0] = wrd.wdAlignParagraphLeft;
            wrdAlign[1] = wrd.wdAlignParagraphCenter;
            wrdAlign[2] = wrd.wdAlignParagraphCenter;
            for(int j = 3; j < colNum; j++)
                wrdAlign[j] = wrd.wdAlignParagraphRight;
            return wrdAlign;
        }

        private void setDataCellsAligment(Microsoft.Office.Interop.Word.Table table)
        {
            Microsoft.Office.Interop.Word.Application app = table.Application;

            Columns columns = table.Columns;
            wrd[] wrdAlign = prepareColumnAligment(columns);
            // Word collections are 1-based while wrdAlign is 0-based, hence wrdAlign[i - 1]. Whole
            // columns are aligned here, caption included, and setCaptionProp recenters the caption
            // afterwards.
            for(int i = 1; i <= columns.Count; i++)
            {
                Column col = columns[i];
                col.Select();
                Microsoft.Office.Interop.Word.Selection sel = app.Selection;
                ParagraphFormat align = sel.ParagraphFormat;
                align.Alignment = wrdAlign[i - 1];
            }
        }
        private Cell[] getCells(Row row, int startIdx, int endIdx)
        {
            Cells cells = row.Cells;
            // Indices are 1-based Word cell numbers, with startIdx inclusive and endIdx exclusive.
            // For example, (1, 5) collects cells 1 to 4.
            Cell[] cellsData = new Cell[endIdx - startIdx];
            int j = 0;
            for(int i = startIdx; i < endIdx; i++)
            {
                cellsData[j++] = cells[i];
            }
            return cellsData;
        }

        private void mergeCells(Row row, int startIdx, int endIdx)
        {
            Cell[] cells = getCells(row, startIdx, endIdx);
            // Each cell is merged into the first in turn, leaving a single cell that spans the
            // range.
            for(int i = 1; i < cells.Length; i++)
            {
                cells[0].Merge(cells[i]);
            }
        }

        private void setResultingPrice(Microsoft.Office.Interop.Word.Table table)
        {
            
            Rows rows = table.Rows;
            // Row 1 is the caption and rows 2 to items+1 hold the items, so the first totals row
            // is items+2. For example, 3 items put the total in row 5.
            int currRow = m_item.Length + 2;//Items + Caption + Totals
            // Amounts are shown with no decimals when the RoundSumm setting is on, otherwise with
            // two.
            int round = FurnitureSettings.Default.RoundSumm ? 0 : 2;
            Row row = rows[currRow++];
            Cells part = row.Cells;
            // Merging cells 1 to Count-1 leaves two cells: a wide label cell and the last column,
            // which becomes part[2] and takes the amount.
            mergeCells(row, 1, part.Count);
            Cell cell = part[1];
            //TOTAL Цена без скидки:
            wordexp.WordUtils.setCellString(cell, foStrings.ID_TOTAL_TBL, true, WdParagraphAlignment.wdAlignParagraphRight);
            cell = part[2];
            char delimeter = drarebex.util.Round.delimeter();
            string str = drarebex.util.Round.round(m_calcPrice, round, delimeter, false);
            wordexp.WordUtils.setCellString(cell, str, false, WdParagraphAlignment.wdAlignParagraphRight);
            // Shown only for a non-zero discount: one row holds the discount and the next holds
            // m_price as the total after it.
            if(Math.Abs(m_discaunt) > 0.001)
            {
                row = rows[currRow++];
                part = row.Cells;
                mergeCells(row, 1, part.Count);
                cell = part[1];
                //DISCAUNT  скидка
                wordexp.WordUtils.setCellString(cell, foStrings.ID_DISCAUNT_TBL, true, WdParagraphAlignment.wdAlignParagraphRight);
                cell = part[2];
                wordexp.WordUtils.setCellString(cell, drarebex.util.Round.round(m_discaunt, round, delimeter, true), false, WdParagraphAlignment.wdAlignParagraphRight);
                row = rows[currRow++];
                part = row.Cells;
                mergeCells(row, 1, part.Count);
                cell = part[1];
                // Total price with discaunt
                wordexp.WordUtils.setCellString(cell, foStrings.ID_TOTAL_DISC_TBL, true, WdParagraphAlignment.wdAlignParagraphRight);
                cell = part[2];
                wordexp.WordUtils.setCellString(cell, drarebex.util.Round.round(m_price, round, delimeter, false), false, WdParagraphAlignment.wdAlignParagraphRight);
            }
            row = rows[currRow++];
            part = row.Cells;
            // Using Count+1 as the exclusive end merges every cell, so each in-words row is a
            // single cell across the full table width.
            mergeCells(row, 1, part.Count + 1);
            cell = part[1];
            wordexp.WordUtils.setCellString(cell, foStrings.ID_IN_WORDS_TBL);//Price in words string
            row = rows[currRow++];
            part = row.Cells;
            mergeCells(row, 1, part.Count + 1);
            cell = part[1];

            // Hide the top border of the total price cell (in words)
            cell.Borders[WdBorderType.wdBorderTop].Visible = false;
            wordexp.WordUtils.setCellString(cell, m_priceString, true, WdParagraphAlignment.wdAlignParagraphCenter);
        }

        public virtual void addTable(Microsoft.Office.Interop.Word.Document doc, Range range)
        {
            string[][] dataStr = prepareTableStrings();            
            // The table has more rows than dataStr; the extra rows at the bottom are left empty
            // here for setResultingPrice.
            Microsoft.Office.Interop.Word.Table table = wordexp.WordUtils.createTable(doc, range, getTableRowCount(), COLUMNMUL.Length);
            wordexp.WordUtils.setCellsString(table, dataStr);
            wordexp.WordUtils.setColumnWidth(table, getColumnsWidth(getFreeHorzPageSpace(doc)));
            setDataCellsAligment(table);
            // Caption styling runs after column alignment, so its centering overrides the
            // per-column alignment on row 1.
            setCaptionProp(table);
            setResultingPrice(table);
        }
    }
}

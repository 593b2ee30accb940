/*
 * Loads the rows of one table into a three-column ListView showing alias, name and unit price, and
 * lets the user edit the selected row's price in a floating TextBox. createPriceItems must run
 * first. It reads the table through DBAccess, builds PriceItem objects, sorts them, and adds their
 * rows in that sorted order, so m_items[i] always matches lv.Items[i]. A double-click places edt
 * over the price cell. setElementsNewPrice writes the parsed value into the matching PriceItem,
 * isChangedGroup reports pending edits, and updateDB writes each item back to the same table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using ADODB;

namespace drarebex.sydevia.report {
    public class PriceGroup {
        private string m_tblName;
        private string m_name;
        protected internal string tblAliasCol;
        protected internal string tblNameCol;
        protected internal string tblPriceCol;
        protected internal string tblAddToReport;
        private int m_delta;
        private bool m_checkAddToReport;
        private List<PriceItem> m_items;

        public ListView lv;
        public TextBox edt;

        public PriceGroup(string tblName, string name, ImageList imgList, bool checkAddToReport) {
            m_tblName = tblName;
            m_name = name;

            m_items = new List<PriceItem>();

            createControls();

            lv.SmallImageList = imgList;
            // m_delta is the width of the image list's first image, so imgList must hold at least
            // one image. The value is added as padding to every measured column width and
            // subtracted when the editor is positioned.
            m_delta = new Point(imgList.Images[0].Size).X;
            m_checkAddToReport = checkAddToReport;
        }

        public virtual void createPriceItems(DBAccess db) {
            RecordsetClass rs1 = db.getTableRecordsetForRead(m_tblName);
            // Steps off the before-first position when the recordset is not empty, so the loop
            // starts on a real row.
            if (rs1.BOF && !rs1.EOF) { rs1.MoveNext(); }
            
            while (!rs1.EOF)
            {
                // Rows whose add-to-report flag is false are skipped only when checkAddToReport is
                // set; the fixed groups list every row.
                if (!m_checkAddToReport || (bool) rs1.Fields[tblAddToReport].Value)
                {
                    // createPriceItem may return null, and those rows are left out of both m_items
                    // and the list.
                    PriceItem item = PriceItem.createPriceItem(rs1, this, m_checkAddToReport);
                    if (item != null)
                    {
                        m_items.Add(item);
                    }
                }
                rs1.MoveNext();
            }

            // отсортируем по алиасу
            PriceItemComparer compare = new PriceItemComparer();
            // Sorting before the rows are added to lv keeps list positions equal to m_items
            // positions. setElementsNewPrice and updateDB both depend on this.
            m_items.Sort(compare);
            
            for (int i = 0; i < m_items.Count; ++i) {
                lv.Items.Add(m_items[i].getListItem());
            }

            setListViewColumnWidth();
            // Selecting the first row gives a double-click and setNextRowToChangePrice a row to
            // start from.
            if (lv.Items.Count > 0) {
                lv.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Each column's width is the widest of its header text and every cell text in that column,
        /// measured with the list's font plus m_delta. For example, a 60 px header and an 80 px
        /// cell with m_delta 16 give a width of 96.
        /// </summary>
        private void setListViewColumnWidth() {
            // определим ширину колонок
            Graphics g = lv.CreateGraphics();
            int[] widths = new int[lv.Columns.Count];
            Font fnt = SupportClass.GraphicsManager.manager.GetFont(g);

            for (int i = 0; i < widths.Length; ++i) {
                widths[i] = SupportClass.GraphicsManager.GetTextSize(g, fnt, lv.Columns[i].Text).X + m_delta;
            }

            for (int i = 0; i < lv.Items.Count; ++i) {
                ListViewItem item = lv.Items[i];
                string str = item.Text;

                if (!String.IsNullOrEmpty(str)) {
                    widths[0] = Math.Max(SupportClass.GraphicsManager.GetTextSize(g, fnt, item.Text).X + m_delta, widths[0]);
                }

                for (int j = 0; j < item.SubItems.Count; ++j) {
                    str = item.SubItems[j].Text;
                    if (!String.IsNullOrEmpty(str)) {
                        widths[j] = Math.Max(SupportClass.GraphicsManager.GetTextSize(g, fnt, str).X + m_delta, widths[j]);
                    }
                }
            }

            for (int i = 0; i < widths.Length; ++i) {
                lv.Columns[i].Width = widths[i];
            }
        }

        private void createControls() {
            lv = new ListView();
            
            lv.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            lv.Location = new Point(4, 4);
            lv.BorderStyle = BorderStyle.FixedSingle;
            lv.MultiSelect = false;
            lv.FullRowSelect = true;
            lv.GridLines = true;
            lv.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lv.HideSelection = false;
            lv.View = View.Details;
            lv.DoubleClick += new EventHandler(lv_doubleClick);

            ColumnHeader ch_alias = new ColumnHeader();
            ColumnHeader ch_name = new ColumnHeader();
            ColumnHeader ch_price = new ColumnHeader();

            ch_alias.Text = String.Empty;
            ch_name.Text = "Наименование";
            ch_price.Text = "Цена за ед.";

            lv.Columns.Clear();
            lv.Columns.AddRange(new ColumnHeader[] { ch_alias, ch_name, ch_price });
            // The price column, index 2, is right-aligned. showEdit always targets this column.
            lv.Columns[2].TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            edt = new TextBox();
            // The editor starts hidden with a placeholder position and size. showEdit sets the
            // real ones each time it opens.
            edt.Location = new Point(144, 72);
            edt.Size = new Size(new Point(100, 23));
            edt.Visible = false; // невидимый
            edt.BorderStyle = BorderStyle.FixedSingle;
            edt.Leave += new EventHandler(edt_leave);
            edt.TextChanged += new EventHandler(edt_textChanged);
        }

        // колонка для редактирования
        private void showEdit(int column, TextBox edt) {
            if (lv.SelectedItems == null || lv.SelectedItems.Count < 1) {
                return;
            }

            ListViewItem item = lv.SelectedItems[0];
            int index = item.Index;
            lv.EnsureVisible(index);

            // Starting at -m_delta shifts the editor left by the padding. For column 2 with widths
            // 20 and 100 and m_delta 16, width_col is -16 + 20 + 100 = 104.
            int width_col = -m_delta;
            for (int i = 0; i < column; ++i) {
                width_col += lv.Columns[i].Width;
            }

            Point pnt = lv.Location;
            Rectangle rect = lv.GetItemRect(index, ItemBoundsPortion.Label);
            Rectangle rect_present = lv.DisplayRectangle;
            int width_edt = lv.Columns[column].Width;

            int x = pnt.X + width_col + rect.X;
            int y = pnt.Y + 1;
            // Centres the editor on the row. With an editor 23 px high and a row 17 px high, y
            // moves up by 3.
            y += rect.Y - (edt.Height - rect.Height) / 2;

            // If the column starts left of the list after horizontal scrolling, the editor is
            // narrowed by the overhang and pinned near the list's left edge. If it runs past the
            // display rectangle's right edge, it is cut to fit. A width below zero leaves the
            // editor hidden.
            if (x < 0) {
                width_edt += x;
                x = pnt.X + 2;
            }
            else if (x + width_edt > rect_present.X + rect_present.Width) {
                width_edt = rect_present.X + rect_present.Width - x;
            }

            if (width_edt < 0) {
                return;
            }

            edt.Width = width_edt;
            edt.Location = new Point(x, y);
            edt.Text = item.SubItems[column].Text;
            edt.BackColor = SystemColors.Window;
            edt.Visible = true;
            edt.Focus();
        }

        public virtual void setElementsNewPrice() {
            string str = edt.Text.Trim();
            if (str.Length == 0) {
                return;
            }

            double price = 0.0;
            try {
                price = Convert.ToDouble(str);
                if (price < 0.0) {
                    return;
                }
                // округлим до сотых
                price = Math.Round(price, 2, MidpointRounding.AwayFromZero);
            }
            catch (Exception) {
                return; 
            }

            // Requires a selected row. Its Index finds the PriceItem because of the shared
            // ordering.
            ListViewItem item = lv.SelectedItems[0];
            PriceItem p_item = m_items[item.Index];
            p_item.setNewPrice(price);
            p_item.updateListItem(item);
        }

        public virtual bool isChangedGroup() {
            // ORs every item's Changed flag, and the result is false for an empty group.
            bool bChanged = false;
            for (int i = 0; i < m_items.Count; ++i) {
                bChanged |= m_items[i].Changed;
            }

            return bChanged;
        }

        public virtual void updateDB(DBAccess db) {
            int index = 0;
            for (int i = 0; i < m_items.Count; ++i) {
                // index advances with i, so each item is paired with the row at the same position.
                m_items[i].updateDB(db, m_tblName, lv.Items[index++], this);
            }

            // Repaints the rows the items may have updated.
            lv.Invalidate();
        }

        public virtual void setNextRowToChangePrice() {
            try {
                // The selection is copied to an array before the selection changes. With no
                // selection, items[0] throws. On the last row, Index + 1 is out of range. In both
                // cases the catch ends the call quietly. Otherwise, because MultiSelect is off,
                // selecting the next row deselects the current one and the editor opens on it.
                ListViewItem[] items = new ListViewItem[lv.SelectedItems.Count];
                // скопируем в массив для избежания Exception
                lv.SelectedItems.CopyTo(items, 0);

                // выделим следующую строку и изменениим Цену
                lv.Items[items[0].Index + 1].Selected = true;
                lv_doubleClick(lv, EventArgs.Empty);
            }
            catch (Exception) {
            }
            
        }

        // События внутренние обработчики. Не выносить в main !
        public virtual void edt_leave(object source, EventArgs e) {
            ((TextBox)source).Hide();
        }

        public virtual void edt_textChanged(object source, EventArgs e) {
            // Turns the box red for empty, negative or unparsable text. These are the same cases
            // setElementsNewPrice rejects, so a red value is never applied.
            string str = edt.Text.Trim();
            if (str.Length == 0) {
                edt.BackColor = Color.Red;
                return;
            }
            
            try {
                double val = Convert.ToDouble(str);
                if (val < 0.0) {
                    edt.BackColor = Color.Red;
                }
                else {
                    edt.BackColor = SystemColors.Window;
                }
            }
            catch (Exception) {
                edt.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Изменить Цену
        /// </summary>
        public virtual void lv_doubleClick(object source, EventArgs e) {
            // Column 2 is the price column.
            showEdit(2, edt);
        }
    }
}

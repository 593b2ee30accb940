/*
 * Builds the coordinate table in two steps. The constructor fills _rows, header first, from the
 * objects' bounds and copies them into a read-only grid; DrawTable turns the same rows into lines
 * and texts in the drawing. Row numbers come from the row count at the moment of adding, so a
 * skipped object leaves no gap: for three objects where the second is skipped, the rows read 1 and
 * 2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.util;

namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    /// Dialog of the coordinate table: lists the objects with their name and the X, Y of their
    /// lower left corner, lets the text style be set (TextStyleForm) and on OK draws the table
    /// with its upper left corner at the origin, grouped; _tableGroup holds the group.
    /// </summary>
    public class XYTableDlg : Form
    {
        /// <summary>
        /// Null until the first OK; after that, element 0 is the id of the drawn group, which a
        /// later OK on the same instance deletes before drawing again, so one instance leaves at
        /// most one table.
        /// </summary>
        internal int[] _tableGroup = null;
        private List<string[]> _rows = new List<string[]>();
        internal DataGridView grid;
        internal Button butTextStyle;
        internal Button butOK;
        internal Button butCancel;

        public XYTableDlg(bCAD ctxt, List<int> objs)
        {
            Text = foStrings.IDS_COORD_TABLE;
            Width = 460; Height = 360;
            grid = new DataGridView();
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SetBounds(8, 8, 430, 270);
            butTextStyle = new Button(); butTextStyle.Name = "butTextStyle"; butTextStyle.Text = Strings.ID_TEXT_STYLE;
            butTextStyle.SetBounds(8, 288, 120, 26);
            butTextStyle.Click += new EventHandler(OnTextStyle);
            butOK = new Button(); butOK.Name = "butOK"; butOK.Text = "OK";
            butOK.SetBounds(268, 288, 80, 26);
            butOK.Click += new EventHandler(OnOK);
            butCancel = new Button(); butCancel.Name = "butCancel"; butCancel.Text = Strings.ID_CANCEL;
            butCancel.SetBounds(356, 288, 80, 26);
            butCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { grid, butTextStyle, butOK, butCancel });
            AcceptButton = butOK;
            CancelButton = butCancel;

            _rows.Add(new string[] { "N", Strings.ID_NAME, "X", "Y" });
            double[] low = new double[3];
            double[] high = new double[3];
            for (int i = 0; i < objs.Count; i++)
            {
                // Only a zero result adds a row; any other result drops the object from the table.
                if (bCAD.getObjectBound(objs[i], low, high, false, false) != 0) continue;
                string name = bCAD.getObjectKind(objs[i]);
                _rows.Add(new string[] { (_rows.Count).ToString(), name,
                    Round.round(low[0], Tolerances.ToleranceDistanceDigit), Round.round(low[1], Tolerances.ToleranceDistanceDigit) });
            }
            // The header row supplies the four column titles; the remaining rows go into the grid
            // in the order they were added.
            for (int c = 0; c < 4; c++) grid.Columns.Add("c" + c, _rows[0][c]);
            for (int r = 1; r < _rows.Count; r++) grid.Rows.Add(_rows[r]);
        }

        private void OnTextStyle(object sender, EventArgs e)
        {
            using (TextStyleForm form = new TextStyleForm())
            {
                form.ShowDialog(this);
            }
        }

        private void OnOK(object sender, EventArgs e)
        {
            if (_tableGroup != null) bCAD.deleteObject(_tableGroup[0]);
            _tableGroup = new int[] { DrawTable() };
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Draws the rows as text (empty cells none) in a grid of lines, downward from the origin, in the saved text
        /// style; the header row is the first. Returns the group of the lines and texts.
        /// </summary>
        private int DrawTable()
        {
            FontParam fp = new FontParam();
            // Row height is twice the font height, with half the height as padding above and below
            // the text: for fontHeight 10, gap is 5 and rowH is 20.
            double gap = fp.fontHeight * 0.5;
            double rowH = fp.fontHeight + 2 * gap;
            double italic = fp.fontItalic * Math.PI / 180.0;
            double[] colW = new double[_rows[0].Length];
            // Each column is as wide as its longest text, header included, plus a gap on both
            // sides.
            foreach (string[] row in _rows)
                for (int c = 0; c < row.Length; c++)
                    colW[c] = Math.Max(colW[c], bCAD.textLength(row[c], fp.fontName, fp.fontWidth) + 2 * gap);
            double width = 0;
            foreach (double w in colW) width += w;

            List<int> ids = new List<int>();
            bCAD.setTextLineWidth(fp.fontLineWidth);
            // n rows need n + 1 horizontal lines: with a header, two rows and rowH 20, they lie at
            // Y 0, -20, -40 and -60, each spanning the full width.
            for (int r = 0; r <= _rows.Count; r++)
                ids.Add(bCAD.createLine(new double[] { 0, -r * rowH, 0 }, new double[] { width, -r * rowH, 0 }));
            double x = 0;
            // Likewise, 4 columns need 5 vertical lines; the last pass draws only the right
            // border, since there is no column c to fill or widen.
            for (int c = 0; c <= colW.Length; c++)
            {
                ids.Add(bCAD.createLine(new double[] { x, 0, 0 }, new double[] { x, -_rows.Count * rowH, 0 }));
                if (c < colW.Length)
                {
                    for (int r = 0; r < _rows.Count; r++)
                        if (!string.IsNullOrEmpty(_rows[r][c])) ids.Add(bCAD.createText2D(new double[] { x + gap, -(r + 1) * rowH + gap, 0 }, _rows[r][c],
                            fp.fontWidth, fp.fontHeight, fp.fontRotate * Math.PI / 180.0, italic, fp.fontName));
                    x += colW[c];
                }
            }
            return bCAD.makeGroup(-1, ids.ToArray());
        }
    }
}

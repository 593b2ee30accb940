/*
 * Adds an icon to every button of a grid column. The column holds two images, and its private cell
 * paints the ordinary button first, then draws ButtonIcon (or Icon when ButtonIcon is null)
 * centred in the cell at the image's own size. Clone copies both image references, so a cloned
 * column shows the same picture.
 */
using System.Drawing;
using System.Windows.Forms;

namespace bCAD_Controls.GridView
{
    /// <summary>
    /// A grid column of buttons that show an icon instead of text (e.g. a delete button on each row).
    /// </summary>
    public class DataGridViewIconButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewIconButtonColumn()
        {
            // The grid copies this template for each new row, which is how each cell of the column
            // gets the icon painting.
            CellTemplate = new DataGridViewIconButtonCell();
        }

        public Image ButtonIcon { get; set; }

        public Image Icon { get; set; }

        public override object Clone()
        {
            DataGridViewIconButtonColumn column = (DataGridViewIconButtonColumn)base.Clone();
            column.ButtonIcon = ButtonIcon;
            column.Icon = Icon;
            return column;
        }

        private class DataGridViewIconButtonCell : DataGridViewButtonCell
        {
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
                DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                    cellStyle, advancedBorderStyle, paintParts);
                DataGridViewIconButtonColumn column = OwningColumn as DataGridViewIconButtonColumn;
                Image icon = column == null ? null : (column.ButtonIcon ?? column.Icon);
                if (icon == null)
                    return;
                // In a 30-pixel-wide cell, a 16-pixel icon gets x = Left + 7. An icon wider than
                // the cell gets a negative offset and starts left of the cell's edge.
                int x = cellBounds.Left + (cellBounds.Width - icon.Width) / 2;
                int y = cellBounds.Top + (cellBounds.Height - icon.Height) / 2;
                graphics.DrawImage(icon, x, y, icon.Width, icon.Height);
            }
        }
    }
}

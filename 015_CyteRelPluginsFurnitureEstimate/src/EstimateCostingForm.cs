// The costing of a product (written from its caller, EstimateForm.OnProductCosting, as it was not in the tree): a
// list of the rows the window prepares (the column names first, then materials, works, totals and the output
// price), the model's name in the caption, and Close.
namespace CyteRel.Plugins.Furniture.Estimate
{
    using System;
    using System.Windows.Forms;

    public class EstimateCostingForm : Form
    {
        internal ListView lVCosting;
        internal Button butClose;

        public EstimateCostingForm(string modelName)
        {
            lVCosting = new ListView();
            butClose = new Button();
            SuspendLayout();
            lVCosting.Name = "lVCosting";
            lVCosting.View = View.Details;
            lVCosting.FullRowSelect = true;
            lVCosting.GridLines = true;
            lVCosting.Dock = DockStyle.Fill;
            butClose.Name = "butClose";
            butClose.Text = "Close";
            butClose.DialogResult = DialogResult.Cancel;
            butClose.Dock = DockStyle.Bottom;
            Controls.Add(lVCosting);
            Controls.Add(butClose);
            CancelButton = butClose;
            ClientSize = new System.Drawing.Size(600, 400);
            Name = "EstimateCostingForm";
            Text = Strings.IDS_ESTIMATE + (string.IsNullOrEmpty(modelName) ? string.Empty : " - " + modelName);
            ShowInTaskbar = false;
            ResumeLayout(false);
        }

        /// <summary>
        /// Row 0 holds the column names; in the other rows the last two cells (a price and its currency) go into the
        /// last column together. With the code column each row is one wider.
        /// </summary>
        public void setListViewData(string[][] strings, bool showCode)
        {
            lVCosting.Items.Clear();
            lVCosting.Columns.Clear();
            if (strings == null || strings.Length == 0)
                return;
            foreach (string name in strings[0])
                lVCosting.Columns.Add(name, name == null ? 100 : Math.Max(100, name.Length * 8));
            int columns = strings[0].Length;
            for (int i = 1; i < strings.Length; i++)
            {
                string[] row = strings[i];
                if (row == null)
                    continue;
                string[] cells = new string[columns];
                for (int j = 0; j < columns - 1 && j < row.Length; j++)
                    cells[j] = row[j] ?? string.Empty;
                cells[columns - 1] = (row.Length > columns - 1 ? row[columns - 1] : null) + (row.Length > columns ? row[columns] : null);
                lVCosting.Items.Add(new ListViewItem(cells));
            }
        }
    }
}

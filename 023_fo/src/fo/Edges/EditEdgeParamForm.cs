using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using fo.Edges;

namespace CyteRel.Plugins.Furniture.Boards
{
    /// <summary>
    /// Table of the edges of one parametric edge group, written from its callers (006, 007, 013,
    /// 024): a row an edge, a column a parameter and the last column its name. Rows can be added,
    /// changed and removed; OK checks every row (a number of an allowed sign, by ParametersType, and
    /// the group's own check) and gives the rows as new edges of the group in BoardEdges.
    /// </summary>
    public class EditEdgeParamForm : Form
    {
        internal DataGridView grid;
        internal Button butOK, butCancel;
        private string[] _names;
        private int[] _types;
        private IEdge _group;
        private IEdge[] _edges = new IEdge[0];

        public EditEdgeParamForm()
        {
            Name = "EditEdgeParamForm";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(480, 300);
            grid = new DataGridView();
            grid.Name = "grid";
            grid.SetBounds(10, 10, 460, 245);
            grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = true;
            Controls.Add(grid);
            butOK = new Button();
            butOK.Name = "butOK";
            butOK.Text = foStrings.ID_OK;
            butOK.SetBounds(290, 265, 85, 24);
            butOK.Click += butOK_Click;
            butCancel = new Button();
            butCancel.Name = "butCancel";
            butCancel.Text = foStrings.ID_CANCEL;
            butCancel.SetBounds(385, 265, 85, 24);
            butCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(butOK);
            Controls.Add(butCancel);
            AcceptButton = butOK;
            CancelButton = butCancel;
        }

        /// <summary>
        /// Column titles (the parameters, then the name) and the allowed signs of the parameters
        /// (EdgeValueType bits).
        /// </summary>
        public void setEdgeParamName(string[] names, int[] types)
        {
            _names = names;
            _types = types;
        }

        public void setHeader(string header)
        {
            Text = header;
        }

        /// <summary>
        /// The group whose edges are edited and its present edges, one row each.
        /// </summary>
        public void setEdgeParam(IEdge group, List<IEdge> edges)
        {
            _group = group;
            grid.Rows.Clear();
            grid.Columns.Clear();
            for (int i = 0; i < _names.Length; i++)
                grid.Columns.Add("col" + i, _names[i]);
            foreach (IEdge edge in edges)
            {
                object[] cells = new object[_names.Length];
                double[] values = edge.getParameters();
                for (int i = 0; i < cells.Length - 1; i++)
                    cells[i] = values[i].ToString(CultureInfo.CurrentCulture);
                cells[cells.Length - 1] = edge.Name;
                grid.Rows.Add(cells);
            }
        }

        /// <summary>
        /// The edges of the rows, as OK made them.
        /// </summary>
        public IEdge[] BoardEdges
        {
            get { return _edges; }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            grid.EndEdit();
            List<IEdge> edges = new List<IEdge>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                string error = null;
                IEdge edge = rowEdge(row, ref error);
                if (edge == null)
                {
                    grid.CurrentCell = row.Cells[0];
                    MessageBox.Show(this, error, foStrings.ID_ERR_CAP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                edges.Add(edge);
            }
            _edges = edges.ToArray();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The edge of a row, or null with the reason in error.
        /// </summary>
        private IEdge rowEdge(DataGridViewRow row, ref string error)
        {
            int count = _names.Length - 1;
            double[] values = new double[count];
            for (int i = 0; i < count; i++)
            {
                object cell = row.Cells[i].Value;
                int sign = 0;
                bool number = cell != null && double.TryParse(cell.ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out values[i]);
                if (number)
                    sign = values[i] > 0 ? EdgeValueType.VALUE_POSITIVE : values[i] < 0 ? EdgeValueType.VALUE_NEGATIVE : EdgeValueType.VALUE_ZERO;
                if (!number || (_types != null && (_types[i] & sign) == 0))
                {
                    error = _names[i] + ": " + cell;
                    return null;
                }
            }
            object name = row.Cells[count].Value;
            IEdge edge = _group.getEdgeForParameters();
            if (name == null || name.ToString().Trim().Length == 0 || !edge.setParameters(values))
            {
                error = _names[count] + ": " + name;
                return null;
            }
            edge.Name = name.ToString().Trim();
            error = string.Empty;
            return edge.verifyEdge(ref error) ? edge : null;
        }
    }
}

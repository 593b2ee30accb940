/*
 * Lists the OperationProp entries of allOperations in a list box by their Name, and gives back the
 * highlighted one through SelectedOperation. Setting that property first preselects the entry that
 * isEqual matches. The OK and Cancel buttons close the dialog through their DialogResult, with no
 * click handler.
 */
using System;
using System.Windows.Forms;
using fo.material;

namespace CyteRel.Plugins.Furniture.Operation
{
    /// <summary>
    /// Dialog that picks the replacement operation for a row of IOB_SelOperation from the list of
    /// all operations.
    /// </summary>
    public class SelectOperationForm : Form
    {
        private ListBox listOperations;
        private Button butOK;
        private Button butExit;

        public SelectOperationForm(ListMat allOperations)
        {
            listOperations = new ListBox { Name = "listOperations", Dock = DockStyle.Top, Height = 240, DisplayMember = "Name" };
            butOK = new Button { Name = "butOK", Text = "OK", DialogResult = DialogResult.OK, Left = 8, Top = 250 };
            butExit = new Button { Name = "butExit", Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 96, Top = 250 };
            Controls.AddRange(new Control[] { listOperations, butOK, butExit });
            AcceptButton = butOK;
            CancelButton = butExit;
            ClientSize = new System.Drawing.Size(300, 284);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectOperationForm";
            Text = Properties.Strings.SelectNewOperation;
            // A null allOperations leaves the list empty, so SelectedOperation stays null.
            if (allOperations != null)
            {
                for (int i = 0; i < allOperations.Count; i++)
                {
                    // Items of ListMat that are not OperationProp are skipped, which keeps every
                    // list entry an OperationProp.
                    OperationProp op = allOperations.getItem(i) as OperationProp;
                    if (op != null)
                    {
                        listOperations.Items.Add(op);
                    }
                }
            }
        }

        /// <summary>
        /// The operation selected in the list, null when none is.
        /// </summary>
        public OperationProp SelectedOperation
        {
            get
            {
                // Null when nothing is highlighted, even after OK.
                return listOperations.SelectedItem as OperationProp;
            }
            set
            {
                // The first entry that isEqual matches is selected; with no match, the previous
                // selection is kept.
                for (int i = 0; i < listOperations.Items.Count; i++)
                {
                    // The cast holds because the constructor adds only OperationProp items.
                    if (((OperationProp)listOperations.Items[i]).isEqual(value))
                    {
                        listOperations.SelectedIndex = i;
                        return;
                    }
                }
            }
        }
    }
}

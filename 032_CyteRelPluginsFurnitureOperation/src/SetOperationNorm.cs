using System;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.Operation.Properties;

namespace CyteRel.Plugins.Furniture.Operation
{
    /// <summary>
    /// Dialog that asks the consumption norm with which an operation (or an accessory material) is added to
    /// every material of a folder (written from its callers, the material editor and the user binding
    /// editor). OK is refused while the norm is not a number or is negative.
    /// </summary>
    public class SetOperationNorm : Form
    {
        internal TextBox edtNorm;
        private Label lblItem;
        private Button butOK;
        private Button butExit;

        public SetOperationNorm(string folder, string name, bool operation)
        {
            lblItem = new Label { Name = "lblItem", Left = 8, Top = 8, Width = 330, Height = 36,
                Text = (operation ? Strings.AddFolderOperation : Strings.AddFolderMaterial) + " \"" + folder + "\": " + name };
            edtNorm = new TextBox { Name = "edtNorm", Left = 8, Top = 48, Width = 120, Text = "1" };
            butOK = new Button { Name = "butOK", Text = "OK", Left = 8, Top = 80 };
            butExit = new Button { Name = "butExit", Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 96, Top = 80 };
            butOK.Click += butOK_click;
            Controls.AddRange(new Control[] { lblItem, edtNorm, butOK, butExit });
            AcceptButton = butOK;
            CancelButton = butExit;
            ClientSize = new System.Drawing.Size(346, 114);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SetOperationNorm";
            Text = Strings.SetMaterialNorm;
        }

        /// <summary>
        /// The norm typed, NaN when it is not a number.
        /// </summary>
        public double Norm()
        {
            return drarebex.DigitalParser.ParseDouble(edtNorm.Text);
        }

        private void butOK_click(object source, EventArgs e)
        {
            double norm = Norm();
            string error = Double.IsNaN(norm) ? Strings.NormNotNumber : norm < 0 ? Strings.NormNegative : null;
            if (error != null)
            {
                MessageBox.Show(this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

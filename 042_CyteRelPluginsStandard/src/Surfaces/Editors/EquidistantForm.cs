using System;
using System.Windows.Forms;
using CyteRel.Plugins.Standard.Surfaces.Editors.UI;

namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
    /// <summary>
    /// Asks to which side of a mesh a tool works: along the normal of the picked face (Direction
    /// 1) or against it (Direction -1).
    /// </summary>
    public class AdjustDirectionForm : Form
    {
        /// <summary> Normal and a point of the picked face. </summary>
        protected readonly double[] _normal;
        protected readonly double[] _point;
        protected CheckBox chkReverse;
        protected Button btnOK;
        protected Button btnCancel;
        protected ErrorProvider errorProvider;

        public AdjustDirectionForm(double[] normal, double[] point)
        {
            _normal = normal;
            _point = point;
            chkReverse = new CheckBox { Name = "chkReverse", Text = "Reverse direction", Location = new System.Drawing.Point(12, 40), AutoSize = true };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new System.Drawing.Point(12, 70) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(100, 70) };
            errorProvider = new ErrorProvider();
            btnOK.Click += delegate { if (Accept()) { DialogResult = DialogResult.OK; Close(); } };
            Controls.AddRange(new Control[] { chkReverse, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(200, 105);
            Name = "AdjustDirectionForm";
        }

        /// <summary> 1 along the face normal, -1 against it. </summary>
        public double Direction
        {
            get { return chkReverse.Checked ? -1 : 1; }
        }

        /// <summary> Checks and keeps the values; false keeps the dialog open. </summary>
        protected virtual bool Accept()
        {
            return true;
        }
    }

    /// <summary>
    /// Direction and distance of an offset surface; the distance is kept in EquidistantSettings.
    /// </summary>
    public class EquidistantForm : AdjustDirectionForm
    {
        private TextBox txtOffset;

        public EquidistantForm(double[] normal, double[] point, float offset) : base(normal, point)
        {
            txtOffset = new TextBox { Name = "txtOffset", Text = offset.ToString(), Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(120, 20) };
            Controls.Add(txtOffset);
            Name = "EquidistantForm";
            Text = Messages.Equidistant;
        }

        protected override bool Accept()
        {
            double offset = drarebex.DigitalParser.TryParseDouble(txtOffset.Text);
            if (double.IsNaN(offset) || offset <= 0)
            {
                errorProvider.SetError(txtOffset, Messages.IDS_MATH_ERROR);
                return false;
            }
            EquidistantSettings.Default.Offset = (float)offset;
            EquidistantSettings.Default.Save();
            return true;
        }
    }
}

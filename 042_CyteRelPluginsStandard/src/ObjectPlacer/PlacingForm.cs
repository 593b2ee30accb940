using System;
using System.Windows.Forms;

namespace CyteRel.Plugins.Standard.ObjectPlacer {
    /// <summary>
    /// Options of the path array: the number of copies or the step along the path, and whether the
    /// copies turn with the path. The values are kept in ObjectPlacerSettings.
    /// </summary>
    public class PlacingForm : Form {
        /// <summary> Step length along the path, or the number of points when _stype is false. </summary>
        public double s_val;
        /// <summary> True: s_val is a step length; false: s_val is a number of points. </summary>
        public bool _stype;
        /// <summary> The copies turn with the tangent of the path. </summary>
        public bool _rotate;

        private TextBox txtValue;
        private RadioButton rbCount;
        private RadioButton rbStep;
        private CheckBox chkRotate;
        private Button btnOK;
        private Button btnCancel;
        private ErrorProvider errorProvider;

        public PlacingForm() {
            InitializeComponent();
            txtValue.Text = ObjectPlacerSettings.Default.SlideDim.ToString();
            rbStep.Checked = ObjectPlacerSettings.Default.Stype;
            rbCount.Checked = !ObjectPlacerSettings.Default.Stype;
            chkRotate.Checked = ObjectPlacerSettings.Default.Rotate;
        }

        private void OnOK(object sender, EventArgs e) {
            double val = drarebex.DigitalParser.ParseDouble(txtValue.Text);
            // A count needs at least two points; a step must be positive.
            if (double.IsNaN(val) || val <= 0 || (rbCount.Checked && val < 2)) {
                errorProvider.SetError(txtValue, Properties.Strings.IDS_ERROR);
                return;
            }
            s_val = val;
            _stype = rbStep.Checked;
            _rotate = chkRotate.Checked;
            ObjectPlacerSettings.Default.SlideDim = s_val;
            ObjectPlacerSettings.Default.Stype = _stype;
            ObjectPlacerSettings.Default.Rotate = _rotate;
            ObjectPlacerSettings.Default.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent() {
            txtValue = new TextBox { Name = "txtValue", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(120, 21) };
            rbCount = new RadioButton { Name = "rbCount", Text = "Count", Location = new System.Drawing.Point(12, 42), AutoSize = true };
            rbStep = new RadioButton { Name = "rbStep", Text = "Step", Location = new System.Drawing.Point(100, 42), AutoSize = true };
            chkRotate = new CheckBox { Name = "chkRotate", Text = "Rotate", Location = new System.Drawing.Point(12, 70), AutoSize = true };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new System.Drawing.Point(12, 100) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(100, 100) };
            errorProvider = new ErrorProvider();
            btnOK.Click += OnOK;
            Controls.AddRange(new Control[] { txtValue, rbCount, rbStep, chkRotate, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(200, 135);
            Name = "PlacingForm";
            Text = Properties.Strings.ObjectPlacerString;
        }
    }
}

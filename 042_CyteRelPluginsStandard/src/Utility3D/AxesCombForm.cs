/*
 * Dialog that loads the axis-combining mode and copy flag from Settings into three radio buttons
 * and a check box; OK stores the choice, saves and closes.
 */
using System;
using System.Windows.Forms;

namespace CyteRel.Plugins.Standard.Utility3D {
    /// <summary>
    /// Asks how the old axis is laid onto the new one (start to start, centre to centre, end to
    /// end) and whether the objects are copied; both are kept in Settings.
    /// </summary>
    public class AxesCombForm : Form {
        private RadioButton rbFirst;
        private RadioButton rbCenter;
        private RadioButton rbSecond;
        private CheckBox chkCopy;
        private Button btnOK;
        private Button btnCancel;

        public AxesCombForm() {
            InitializeComponent();
            // Mode 2 checks centre and 3 checks second; any other stored value, such as 0 or 1,
            // falls back to first.
            int mode = Settings.Default.AxesCombineMode;
            rbCenter.Checked = mode == 2;
            rbSecond.Checked = mode == 3;
            rbFirst.Checked = !rbCenter.Checked && !rbSecond.Checked;
            chkCopy.Checked = Settings.Default.AxesCombineCopy;
        }

        private void OnOK(object sender, EventArgs e) {
            // Writes 1 for first, so the value read back selects the first button again; Cancel
            // leaves Settings unchanged.
            Settings.Default.AxesCombineMode = rbCenter.Checked ? 2 : rbSecond.Checked ? 3 : 1;
            Settings.Default.AxesCombineCopy = chkCopy.Checked;
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent() {
            rbFirst = new RadioButton { Name = "rbFirst", Text = "First to first", Location = new System.Drawing.Point(12, 12), AutoSize = true,
                Image = Properties.Resources.Axes_first_to_first, TextImageRelation = TextImageRelation.ImageBeforeText };
            rbCenter = new RadioButton { Name = "rbCenter", Text = "Center to center", Location = new System.Drawing.Point(12, 40), AutoSize = true,
                Image = Properties.Resources.Axes_Center_to_center, TextImageRelation = TextImageRelation.ImageBeforeText };
            rbSecond = new RadioButton { Name = "rbSecond", Text = "Second to second", Location = new System.Drawing.Point(12, 68), AutoSize = true,
                Image = Properties.Resources.Axes_Second_to_second, TextImageRelation = TextImageRelation.ImageBeforeText };
            chkCopy = new CheckBox { Name = "chkCopy", Text = "Copy", Location = new System.Drawing.Point(12, 96), AutoSize = true };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new System.Drawing.Point(12, 126) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(100, 126) };
            btnOK.Click += OnOK;
            Controls.AddRange(new Control[] { rbFirst, rbCenter, rbSecond, chkCopy, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(200, 160);
            Name = "AxesCombForm";
            Text = Properties.Strings.AxesCombineStr;
        }
    }
}

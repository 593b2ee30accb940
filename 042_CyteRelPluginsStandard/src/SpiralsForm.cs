/*
 * Dialog where the user picks a spiral kind and enters a turn count and a curve approximation.
 * Both boxes start from the saved settings and are checked on every text change, with an error
 * icon shown beside an out-of-range or unreadable value. A shape button stores its kind in
 * spiralType, saves the settings and closes with OK, after which the caller reads spiralType,
 * getTurnsAmount and getCurveApprox.
 */
using System;
using System.Windows.Forms;

namespace CyteRel.Plugins.Standard
{
    public partial class SpiralsForm : Form
    {
        public SpiralConst spiralType;

        public SpiralsForm()
        {
            InitializeComponent();
            // Starts as Cancel so that closing the window any other way reports Cancel.
            this.DialogResult = DialogResult.Cancel;

            this.amountOfTurns.Text = Spirals.SpiralSettings.Default.Turns.ToString();
            this.curveApproximation.Text = Spirals.SpiralSettings.Default.Approximation.ToString();
        }

        public double getTurnsAmount()
        {
            // Turns are converted to radians, so 3 turns gives 6π ≈ 18.85; text that isn't a
            // number throws.
            return 2 * Math.PI * double.Parse(this.amountOfTurns.Text);
        }

        public double getCurveApprox()
        {
            // Angle per segment: 36 gives 2π / 36 ≈ 0.1745 rad; 0 gives infinity through double
            // division.
            return 2 * Math.PI / double.Parse(this.curveApproximation.Text);
        }

        private void onKey(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Abort lets the caller tell Escape apart from a plain Cancel.
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }
        }

        private void onClose(SpiralConst type)
        {
            double turns, approx;
            // If either box doesn't parse, the dialog stays open and the settings stay unchanged;
            // the range isn't checked here.
            if (!double.TryParse(this.amountOfTurns.Text, out turns) || !double.TryParse(this.curveApproximation.Text, out approx))
                return;
            spiralType = type;
            Spirals.SpiralSettings.Default.Turns = turns;
            // The approximation is truncated when stored, so 12.7 becomes 12.
            Spirals.SpiralSettings.Default.Approximation = (int)approx;
            Spirals.SpiralSettings.Default.Save();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnFlatSpiral_Click(object sender, EventArgs e)
        {
            onClose(SpiralConst.Flat);
        }

        private void btnFlatSpiralInRing_Click(object sender, EventArgs e)
        {
            onClose(SpiralConst.Flat2Circs);
        }

        private void btnCylinderSpiral_Click(object sender, EventArgs e)
        {
            onClose(SpiralConst.Cylinder);
        }

        private void btnConeSpiral_Click(object sender, EventArgs e)
        {
            onClose(SpiralConst.Cone);
        }

        private void btnTConeSpiral_Click(object sender, EventArgs e)
        {
            onClose(SpiralConst.TrunkCone);
        }

        private void chkField(TextBox field, double min, double max)
        {
            // An empty message clears the field's error icon.
            string errStr = string.Empty;
            if (field.Text.Length == 0)
            {
                errStr = Spirals.SpiralStrings.ERR_turns;
            }
            else
            {
                try
                {
                    double data = double.Parse(field.Text);
                    // Both bounds are inclusive: with a min of 1, the text 0.5 shows ERR_val_min
                    // followed by "1".
                    if (data < min)
                        errStr = Spirals.SpiralStrings.ERR_val_min + min.ToString();
                    else if (data > max)
                        errStr = Spirals.SpiralStrings.ERR_val_max + max.ToString();
                }
                catch
                {
                    errStr = Spirals.SpiralStrings.ERR_turns;
                }
            }
            errorProvider1.SetError(field, errStr);
        }

        private void chkTurns(object sender, EventArgs e)
        {
            chkField(
                this.amountOfTurns,
                Spirals.SpiralSettings.Default.minTurns,
                Spirals.SpiralSettings.Default.maxTurns
                );
        }

        private void chkSegm(object sender, EventArgs e)
        {
            chkField(
                this.curveApproximation,
                Spirals.SpiralSettings.Default.minApprox,
                Spirals.SpiralSettings.Default.maxApprox
                );
        }
    }
}

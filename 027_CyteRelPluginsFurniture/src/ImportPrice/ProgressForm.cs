// Written from its callers (Helper, ImportPriceForm): the progress window of the price import.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.ImportPrice {
    /// <summary>
    /// Progress window: createPreview or updatePrice names the job, ShowDialog runs it with the bar
    /// following setValue and closes when it is done.
    /// </summary>
    public class ProgressForm : System.Windows.Forms.Form {
        private ProgressBar progressBar;
        private Action _job;

        public ProgressForm() {
            progressBar = new ProgressBar();
            progressBar.Location = new Point(8, 8);
            progressBar.Size = new Size(280, 23);
            ClientSize = new Size(296, 40);
            Controls.Add(progressBar);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        /// <summary>The sheet's rows go into the preview list.</summary>
        public virtual void createPreview(Helper hlp, HelperData data) {
            _job = delegate { hlp.fillListView(this, data); };
        }

        /// <summary>The sheet's prices go into the bank data.</summary>
        public virtual void updatePrice(Helper hlp, HelperData data) {
            _job = delegate { hlp.setNewPrice(this, data); };
        }

        /// <summary>Step value of max (value from 0).</summary>
        public virtual void setValue(int value, int max) {
            progressBar.Maximum = Math.Max(max, 1);
            progressBar.Value = Math.Max(0, Math.Min(value + 1, progressBar.Maximum));
        }

        /// <summary>Shows the window over owner while the job runs (the caller waits), then closes it.</summary>
        public new DialogResult ShowDialog(IWin32Window owner) {
            Show(owner);
            if (_job != null) {
                _job();
            }
            Close();
            return DialogResult.OK;
        }
    }
}

/*
 * Shows a small progress dialog while a WorkingThread processes a mesh, and closes itself by
 * setting DialogResult. The thread starts on the dialog's first activation. EndCallback waits for
 * it and closes with m_dialogResult, while Cancel aborts it and closes with Cancel.
 */
namespace CyteRel.Plugins.Standard.UnifyNormals
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public class UnifyProgressDlg : System.Windows.Forms.Form
    {
        [Obfuscation(Exclude=true)] internal System.ComponentModel.Container components = new System.ComponentModel.Container();
        private EventHandler m_initMethod;
        [Obfuscation(Exclude=true)] internal Button cancelButton = new Button();
        public DialogResult m_dialogResult = DialogResult.Cancel;
        [Obfuscation(Exclude=true)] internal ProgressBar progressBar = new ProgressBar();
        [Obfuscation(Exclude=true)] internal Label progressLabel = new Label();
        private WorkingThread m_thread;

        public UnifyProgressDlg(Mesh mesh, bool tryConnect, bool showBorders)
        {
            this.initForm();
            this.m_initMethod = new EventHandler(this.StartComputing);
            // StartComputing is tied to activation rather than called here, so the thread starts
            // only once the dialog is showing.
            this.Activated += this.m_initMethod;
            this.m_thread = new WorkingThread(mesh, this, new MethodInvoker(this.EndCallback), tryConnect, showBorders);
            this.Text = UnifyRes.IDS_UNIFY_PLUGIN;
            this.cancelButton.Text = UnifyRes.IDS_CANCEL;
        }

        private void cancelButton_click(object source, EventArgs e)
        {
            // Setting DialogResult closes the form when it was shown with ShowDialog.
            this.m_thread.Abort();
            this.DialogResult = DialogResult.Cancel;
        }

        public virtual void dispose()
        {
            base.Dispose();
            this.components.Dispose();
        }

        public virtual void EndCallback()
        {
            try
            {
                // Waits for the worker to finish; an interrupt during the wait is ignored and the
                // result is still applied.
                this.m_thread.Join();
            }
            catch (System.Threading.ThreadInterruptedException)
            {
            }
            // m_dialogResult is Cancel unless other code sets this public field.
            this.DialogResult = this.m_dialogResult;
        }

        private void initForm()
        {
            this.ClientSize = new System.Drawing.Size(216, 95);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.cancelButton.Location = new System.Drawing.Point(70, 64);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_click);
            this.progressBar.Location = new System.Drawing.Point(8, 0x20);
            this.progressBar.Size = new System.Drawing.Size(200, 0x17);
            this.progressBar.TabIndex = 1;
            this.progressBar.Text = "progressBar";
            this.progressBar.Step = 5;
            this.progressLabel.Location = new System.Drawing.Point(0x10, 8);
            this.progressLabel.Size = new System.Drawing.Size(0xc0, 0x10);
            this.progressLabel.TabIndex = 2;
            this.progressLabel.TabStop = false;
            this.progressLabel.Text = "Please wait...";
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.progressLabel, this.progressBar, this.cancelButton });
        }

        private void StartComputing(object source, EventArgs e)
        {
            // Unhooks itself so that later activations do not start the thread again.
            this.Activated -= this.m_initMethod;
            this.Invalidate();
            // Paints the dialog at once so it is visible before the work begins.
            this.Update();
            this.m_thread.Start();
        }
    }
}

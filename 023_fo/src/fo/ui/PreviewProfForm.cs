/*
 * A tool window that previews a contour profile in a picture box and titles itself with a fixed
 * caption plus the contour's rounded width and height. setConstCaptionPart sets that caption for
 * later setContour calls, and setContour measures the bounds and hands drawing to a shared helper.
 * Closing only hides the window.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace fo.ui
{
    public class PreviewProfForm : Form
    {
        /// <summary>
        /// The caption takes effect only on the next setContour call.
        /// </summary>
        private string m_cap = "PreviewProfForm";
        internal System.Windows.Forms.PictureBox picBox;
        internal Container components = new Container();

        public PreviewProfForm()
        {
            this.InitializeComponent();
            return;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
            return;
        }

        public virtual void setConstCaptionPart(String cap)
        {
            this.m_cap = cap;
            return;
        }

        public virtual void setContour(ContBase.Contour cont, Boolean split)
        {
            String bound = String.Empty;
            // With a null contour the title is the caption plus a trailing space, and drawProfile
            // still receives null.
            if ((object)cont != null)
            {
                Double[] MinP = new Double[3];
                Double[] MaxP = new Double[3];
                cont.getObjectBound(MinP, MaxP);
                // Only the X and Y extents are shown. The third bound component is ignored.
                Double x = MaxP[0] - MinP[0];
                Double y = MaxP[1] - MinP[1];
                Char c = drarebex.util.Round.delimeter();
                bound = "(" + drarebex.util.Round.round(x, 1, c, false) + " X " + drarebex.util.Round.round(y, 1, c, false) + ")";
            }
            this.Text = this.m_cap + ' ' + bound;
            fo.util.Utils.drawProfile(cont, this.picBox, split);
            return;
        }

        public virtual void setContour(ContBase.Contour cont)
        {
            this.setContour(cont, false);
            return;
        }

        public virtual void setUsed(Boolean used)
        {
            this.picBox.Visible = used;
            // After the picture is hidden or shown, focus goes back to the owner if one is set.
            Form parent = this.Owner;
            if (parent != null)
                parent.Focus();
            return;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling the close keeps the form alive, so it can be shown again.
            e.Cancel = true;
            this.Visible = false;
            base.OnClosing(e);
            return;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewProfForm));
            this.picBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // picBox
            // 
            this.picBox.AccessibleDescription = null;
            this.picBox.AccessibleName = null;
            resources.ApplyResources(this.picBox, "picBox");
            this.picBox.BackgroundImage = null;
            this.picBox.Font = null;
            this.picBox.ImageLocation = null;
            this.picBox.Name = "picBox";
            this.picBox.TabStop = false;
            // 
            // PreviewProfForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.picBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreviewProfForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

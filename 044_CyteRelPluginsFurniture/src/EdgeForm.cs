/*
 * A modal dialog for choosing the sides and corner cuts of a rectangular board as an 8-bit mask.
 * The caller passes a mask plus four flags that say which corners may be cut into setEdge. That
 * sets the checkboxes and redraws a preview of the board outline. After the dialog closes, getEdge
 * rebuilds the mask from the checkboxes. Corner bits can only be read back for corners that were
 * enabled. OK and Cancel return through DialogResult.
 */
#region usings
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using drarebex;
using drarebex.util;
using bCAD_Controls;

using CyteRel.Plugins.Furniture;
#endregion

namespace CyteRel.Plugins.Furniture
{
    public class EdgeForm : System.Windows.Forms.Form
    {
        #region Member Variables
        /// <summary>
        /// Set by setEdge; each flag says whether the matching corner checkbox is enabled and
        /// whether the preview draws that corner as a diagonal cut.
        /// </summary>
        private bool m_cnLB = false;
        private bool m_cnLT = false;
        private bool m_cnRT = false;
        private bool m_cnRB = false;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal bCAD_Controls.BreakLine breakLine1;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butOK;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butCancel;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.PictureBox picBox;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxT;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxB;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxL;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxR;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxRT;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxRB;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxLB;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxLT;

        // Make a Container for the added form components.
        internal System.ComponentModel.Container components = new System.ComponentModel.Container();

        /// <summary>
        /// Last mask passed to setEdge or built by getEdge; getEdge overwrites it on every call.
        /// </summary>
        private int m_edge = 0;
        #endregion

        #region Constructor
        public EdgeForm()
        {
            // Controls must exist before setEdge touches the checkboxes and picBox, so
            // initialisation comes first.
            initForm();
            setEdge(0, false, false, false, false);
        }
        #endregion

        /// <summary>
        /// Replaces all state at once: stores the mask and corner flags, enables and checks the
        /// checkboxes to match, then redraws the preview.
        /// </summary>
        public virtual void setEdge(int edge, bool cnLB, bool cnLT, bool cnRT, bool cnRB)
        {
            m_edge = edge;
            m_cnLB = cnLB;
            m_cnLT = cnLT;
            m_cnRT = cnRT;
            m_cnRB = cnRB;

            chBoxLB.Enabled = m_cnLB;
            chBoxLT.Enabled = m_cnLT;
            chBoxRT.Enabled = m_cnRT;
            chBoxRB.Enabled = m_cnRB;

            // Bit layout: 0x1 B, 0x2 LB, 0x4 L, 0x8 LT, 0x10 T, 0x20 RT, 0x40 R, 0x80 RB. For
            // example, edge 0x15 checks B, L and T.
            chBoxB.Checked = (m_edge & 0x1) > 0;
            chBoxL.Checked = (m_edge & 0x4) > 0;
            chBoxT.Checked = (m_edge & 0x10) > 0;
            chBoxR.Checked = (m_edge & 0x40) > 0;
            // A corner bit in the mask is ignored when its corner is disabled, so chBoxLB stays
            // unchecked even if 0x2 is set.
            chBoxLB.Checked = m_cnLB && ((m_edge & 0x2) > 0);
            chBoxLT.Checked = m_cnLT && ((m_edge & 0x8) > 0);
            chBoxRT.Checked = m_cnRT && ((m_edge & 0x20) > 0);
            chBoxRB.Checked = m_cnRB && ((m_edge & 0x80) > 0);
            drawBoard();
        }

        public virtual int getEdge()
        {
            // The mask is rebuilt from scratch, so stale bits from setEdge never survive.
            m_edge = 0;

            if (chBoxB.Checked) { m_edge |= 0x1; }
            if (chBoxL.Checked) { m_edge |= 0x4; }
            if (chBoxT.Checked) { m_edge |= 0x10; }
            if (chBoxR.Checked) { m_edge |= 0x40; }

            // A disabled corner checkbox contributes no bit, even if it was left checked.
            if (m_cnLB && chBoxLB.Checked) { m_edge |= 0x2; }
            if (m_cnLT && chBoxLT.Checked) { m_edge |= 0x8; }
            if (m_cnRT && chBoxRT.Checked) { m_edge |= 0x20; }
            if (m_cnRB && chBoxRB.Checked) { m_edge |= 0x80; }

            return m_edge;
        }

        /// <summary>
        /// Draws the board outline as a square on a 3x3 grid of cells of side w. Each enabled
        /// corner replaces that corner with a diagonal across the corner cell, and the four sides
        /// are shortened to meet the diagonals.
        /// </summary>
        private void drawBoard()
        {
            // Only the picture box width is used, so the bitmap is square. For example, width 100
            // gives 100/3*3-12 = 87, and then w = 87/3 = 29.
            int w = picBox.ClientSize.Width / 3 * 3 - 12;
            int h = w;
            Bitmap pic = new Bitmap(w, h);
            w = pic.Size.Width / 3;

            int x1, y1, x2, y2, x3, y3, x4, y4, x5, y5, x6, y6, x7, y7, x8, y8;

            Graphics g = Graphics.FromImage(pic);
            SupportClass.GraphicsManager.manager.SetBackColor(g, SystemColors.Control);
            g.FillRectangle(new SolidBrush(SupportClass.GraphicsManager.manager.GetBackColor(g)), 0, 0, w * 3 + 2, w * 3 + 2);
            Pen pen = new Pen(Color.Black, 4.0F);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            SupportClass.GraphicsManager.manager.SetPen(g, pen);

            // With the LB cut, the bottom side starts at x=w and the left side ends at y=2w, where
            // the diagonal from (1,2w) to (w,3w-1) joins them. Without the cut, both sides run to
            // the corner (1,3w-1).
            if (m_cnLB)
            {
                g.DrawLine(SupportClass.GraphicsManager.manager.GetPen(g), 1, 2 * w, w, 3 * w - 1);
                x1 = w;
                y3 = 2 * w;
            }
            else
            {
                x1 = 1;
                y3 = 3 * w - 1;
            }
            // Coordinates kept at 1 and 3w-1 hold the 4-pixel pen inside the bitmap edges.
            y1 = 3 * w - 1;
            x3 = 1;

            if (m_cnLT)
            {
                g.DrawLine(SupportClass.GraphicsManager.manager.GetPen(g), 1, w, w, 1);
                x5 = w;
                y4 = w;
            }
            else
            {
                x5 = 1;
                y4 = 1;
            }
            y5 = 1;
            x4 = 1;

            if (m_cnRT)
            {
                g.DrawLine(SupportClass.GraphicsManager.manager.GetPen(g), 2 * w, 1, 3 * w - 1, w);
                x6 = 2 * w;
                y7 = w;
            }
            else
            {
                x6 = 3 * w - 1;
                y7 = 1;
            }
            y6 = 1;
            x7 = 3 * w - 1;
            if (m_cnRB)
            {
                g.DrawLine(SupportClass.GraphicsManager.manager.GetPen(g), 2 * w, 3 * w - 1, 3 * w - 1, 2 * w);
                x2 = 2 * w;
                y8 = 2 * w;
            }
            else
            {
                x2 = 3 * w - 1;
                y8 = 3 * w - 1;
            }
            y2 = 3 * w - 1;
            x8 = 3 * w - 1;
            // The four sides are bottom, left, top and right, with end points fixed by the corner
            // branches above.
            g.DrawLine(SupportClass.GraphicsManager.manager.GetPen(g), x1, y1, x2, y2);
            g.DrawLine(SupportClass.GraphicsManager.manager.GetPen(g), x3, y3, x4, y4);
            g.DrawLine(SupportClass.GraphicsManager.manager.GetPen(g), x5, y5, x6, y6);
            g.DrawLine(SupportClass.GraphicsManager.manager.GetPen(g), x7, y7, x8, y8);
            // The bitmap stays in use as the picture box image; only the Graphics drawing on it is
            // released here.
            picBox.Image = pic;
            g.Dispose();
        }

        #region System Components
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // components is created in the field initialiser, so the null check only matters if
            // something clears it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// This method is called from within the constructor and is used to initialize the form
        /// class.
        /// </summary>
        private void initForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Method required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdgeForm));
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.chBoxT = new System.Windows.Forms.CheckBox();
            this.chBoxB = new System.Windows.Forms.CheckBox();
            this.chBoxL = new System.Windows.Forms.CheckBox();
            this.chBoxR = new System.Windows.Forms.CheckBox();
            this.chBoxRT = new System.Windows.Forms.CheckBox();
            this.chBoxRB = new System.Windows.Forms.CheckBox();
            this.chBoxLB = new System.Windows.Forms.CheckBox();
            this.chBoxLT = new System.Windows.Forms.CheckBox();
            this.picBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // breakLine1
            // 
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            // 
            // butOK
            // 
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Name = "butOK";
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            // 
            // chBoxT
            // 
            resources.ApplyResources(this.chBoxT, "chBoxT");
            this.chBoxT.Name = "chBoxT";
            // 
            // chBoxB
            // 
            resources.ApplyResources(this.chBoxB, "chBoxB");
            this.chBoxB.Name = "chBoxB";
            // 
            // chBoxL
            // 
            resources.ApplyResources(this.chBoxL, "chBoxL");
            this.chBoxL.Name = "chBoxL";
            // 
            // chBoxR
            // 
            resources.ApplyResources(this.chBoxR, "chBoxR");
            this.chBoxR.Name = "chBoxR";
            // 
            // chBoxRT
            // 
            resources.ApplyResources(this.chBoxRT, "chBoxRT");
            this.chBoxRT.Name = "chBoxRT";
            // 
            // chBoxRB
            // 
            resources.ApplyResources(this.chBoxRB, "chBoxRB");
            this.chBoxRB.Name = "chBoxRB";
            // 
            // chBoxLB
            // 
            resources.ApplyResources(this.chBoxLB, "chBoxLB");
            this.chBoxLB.Name = "chBoxLB";
            // 
            // chBoxLT
            // 
            resources.ApplyResources(this.chBoxLT, "chBoxLT");
            this.chBoxLT.Name = "chBoxLT";
            // 
            // picBox
            // 
            this.picBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.picBox, "picBox");
            this.picBox.Name = "picBox";
            this.picBox.TabStop = false;
            // 
            // EdgeForm
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.chBoxLT);
            this.Controls.Add(this.chBoxLB);
            this.Controls.Add(this.chBoxRB);
            this.Controls.Add(this.chBoxRT);
            this.Controls.Add(this.chBoxR);
            this.Controls.Add(this.chBoxL);
            this.Controls.Add(this.chBoxB);
            this.Controls.Add(this.chBoxT);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.breakLine1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EdgeForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

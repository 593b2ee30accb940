/*
 * Shows a fixed-size tool window in which a board draws itself into a picture box, with an OK
 * button underneath. Callers pass in a board, and optionally a corner, through setPreviewBoard,
 * which stores them and redraws at once. redraw paints onto a bitmap that is created on first use
 * at the picture box's size and then kept on the picture box. Closing only hides the window, so
 * the same instance and its bitmap survive between showings.
 */
using System;
using bCAD_Controls;
using CyteRel.Plugins.Furniture.DxfWoodworker;

namespace CyteRel.Plugins.Furniture.DxfUI
{
    public class PreviewForm : System.Windows.Forms.Form
    {
        private BaseCorner m_corner;
        private BaseBoard m_previewBoard;

        internal System.ComponentModel.Container components = new System.ComponentModel.Container();
        internal System.Windows.Forms.PictureBox previewImg;
        internal BreakLine breakLine1;
        internal System.Windows.Forms.Button butOK;

        public PreviewForm()
            : base()
        {
            initForm();
            // This replaces the FixedSingle border that InitializeComponent sets.
            previewImg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            m_previewBoard = null;
        }


        protected override void Dispose(bool disposing)
        {
            // Base disposal runs with the same disposing argument.
            base.Dispose(disposing);
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }


        public virtual void setPreviewBoard(BaseBoard previewBoard)
        {
            m_previewBoard = previewBoard;
            this.redraw();
        }


        /// <summary>
        /// The corner is stored before the board because setPreviewBoard redraws at once, and
        /// redraw passes m_corner to the board's draw.
        /// </summary>
        public virtual void setPreviewBoard(BaseBoard previewBoard, BaseCorner corner)
        {
            m_corner = corner;
            setPreviewBoard(previewBoard);
        }


        public virtual void redraw()
        {
            if (m_previewBoard == null)
                return;

            // The existing image is reused, so a later board is drawn over the previous picture.
            // The bitmap keeps the size the picture box had on the first draw.
            System.Drawing.Bitmap bmpFace = (System.Drawing.Bitmap)previewImg.Image;

            if (bmpFace == null)
            {
                bmpFace = new System.Drawing.Bitmap(previewImg.Width, previewImg.Height);
                previewImg.Image = bmpFace;
            }

            System.Drawing.Graphics grFace = System.Drawing.Graphics.FromImage(bmpFace);
            this.m_previewBoard.draw(grFace, previewImg.Width, previewImg.Height, m_corner);
            previewImg.Invalidate();
        }


        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling and hiding keeps the form alive, so the OK button and the window's close
            // box both just hide it.
            e.Cancel = true;
            this.Visible = false;

            base.OnClosing(e);
        }


        private void butOK_click(System.Object source, System.EventArgs e)
        {
            this.Close();
        }


        private void initForm()
        {
            InitializeComponent();
        }


        private void InitializeComponent()
        {
            this.previewImg = new System.Windows.Forms.PictureBox();
            this.breakLine1 = new BreakLine();
            this.butOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.previewImg)).BeginInit();
            this.SuspendLayout();
            // 
            // previewImg
            // 
            this.previewImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewImg.Location = new System.Drawing.Point(4, 4);
            this.previewImg.Name = "previewImg";
            this.previewImg.Size = new System.Drawing.Size(384, 384);
            this.previewImg.TabIndex = 2;
            this.previewImg.TabStop = false;
            this.previewImg.Text = "pictureBox1";
            // 
            // breakLine1
            // 
            this.breakLine1.Location = new System.Drawing.Point(4, 392);
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.Size = new System.Drawing.Size(384, 8);
            this.breakLine1.TabIndex = 1;
            this.breakLine1.TabStop = false;
            this.breakLine1.Text = "breakLine1";
            // 
            // butOK
            // 
            this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butOK.Location = new System.Drawing.Point(24, 404);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 0;
            this.butOK.Text = "OK";
            this.butOK.Click += new System.EventHandler(butOK_click);
            // 
            // PreviewForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(392, 432);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.previewImg);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PreviewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Просмотр";
            ((System.ComponentModel.ISupportInitialize)(this.previewImg)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

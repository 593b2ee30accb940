/*
 * Shows a window with a two-dimensional front view of a WardroabeCupe, scaled to fit the client
 * area and centred in it. setParam stores the wardrobe and a stage number, computes the drawing
 * extents through getMaxXY and asks for a repaint. OnPaint then calls createFrontView, which draws
 * into an off-screen bitmap and copies it to the paint target. The stage number sets how much is
 * drawn: at 3 only the sides and dividers, below 6 also the top, floor and covers, and from 6 on
 * also the shelves and drawers of the leading sections. Closing hides the form and clears the flag
 * that Dispose checks before freeing anything.
 */
#region Using directives

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Summary description for Form.
	/// </summary>

	public class PreviewForm : System.Windows.Forms.Form
	{
		#region Fields

		/// <summary>
		/// Extents in wardrobe units, set by getMaxXY; createFrontView divides the client size by
		/// maxx and maxy to get its scale.
		/// </summary>
		private double maxx;
		private double maxy;
		private double maxz;
		private WardroabeCupe w = null;
		/// <summary>
		/// Stays -1 until setParam; createFrontView compares it with 3, 4 and 6 to decide where
		/// drawing stops.
		/// </summary>
		private int state = -1;
		/// <summary>
		/// Dispose frees components and calls the base only while this is true; the Closing handler
		/// sets it to false.
		/// </summary>
		public bool dispose_Renamed_Field=false;
		/// <summary>
		/// These three flags are set on the first activation and the first two are cleared again in
		/// OnClosing.
		/// </summary>
		private bool m_registered = false;
		private bool m_topWindow = false;
		private bool m_inited = false;
    #endregion
    #region Constructors

    public PreviewForm()
    {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Set after InitializeComponent, so this caption replaces any text applied from
			// resources.
			this.Text = foStrings.ID_PREVIEW_CAP_WARDROBE;
    }

		#endregion
		/// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose ( bool disposing )
		{
			// While the flag is false the whole call, base.Dispose included, does nothing.
			if( dispose_Renamed_Field )
			{
				if( disposing )
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
		}

        /// <summary>
        /// Must run before a paint can draw anything, because createFrontView returns at once while
        /// w is null; a hidden form is not invalidated here and gets painted once it is shown.
        /// </summary>
        public virtual void setParam(WardroabeCupe wCupe, int state)
        {
            w = wCupe;
            this.state = state;

            getMaxXY();
            if (this.Visible)
                this.Invalidate();
        }

        /// <summary>
        /// Starts from cupeW, cupeH and cupeD, then raises maxy to the top of any shelf or drawer
        /// front that reaches higher. Example: cupeH 2000 and a shelf with _height 1995 and
        /// _thickness 18 give 1995 + 9 = 2004, so maxy becomes 2004. A null w throws here.
        /// </summary>
        private void getMaxXY()
        {
            maxx = w.cupeW;
            maxy = w.cupeH;
            maxz = w.cupeD;

            //calc max height
            if (w._sec == null)
                return;

            for (int i = 0; i < w._sec.Length; i++)
            {
                double h;
                if (w._sec[i].shelf != null)
                    for (int j = 0; j < w._sec[i].shelf.Length; j++)
                    {
                        h = w._sec[i].shelf[j]._height + w._sec[i].shelf[j]._thickness / 2.0;
                        if (h > maxy)
                            maxy = h;
                    }

                if (w._sec[i].drawer != null)
                    for (int j = 0; j < w._sec[i].drawer.Length; j++)
                    {
                        h = w._sec[i].drawer[j].height + w._sec[i].drawer[j].f_height;
                        if (h > maxy)
                            maxy = h;
                    }
            }
        }

        private void createFrontView(Graphics target)
        {
            if (w == null)
                return;
            Size size = ClientSize;

            double scaleX, scaleY, scale;
            int xpos, ypos;
            // The smaller ratio keeps the aspect ratio and fits both axes. Example: client
            // 400×300, maxx 1000, maxy 2000 give scaleX 0.4 and scaleY 0.15, so scale is 0.15.
            scaleX = (double)size.Width / maxx;
            scaleY = (double)size.Height / maxy;
            scale = (scaleX < scaleY ? scaleX : scaleY);

            // Centres the drawing: with the numbers above, xpos = (400 − 150) / 2 = 125 and ypos =
            // (300 − 300) / 2 = 0.
            xpos = (int)((double)(size.Width) - (maxx * scale)) / 2;
            ypos = 1 * (int)((double)(size.Height) - (maxy * scale)) / 2;

            // Everything is drawn on this bitmap first; each exit path copies it to the target
            // with a single DrawImage, then disposes g and the bitmap.
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(bitmap);
            Color whiteColor = Color.White;
            Color blackColor = Color.Black;
            Pen blackpen = new Pen(blackColor);
            Brush blackbr = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent90, blackColor);
            Brush whitebr = new SolidBrush(Color.White);
            Rectangle rect = new Rectangle();
            g.FillRectangle(whitebr, 0, 0, size.Width, size.Height);
                        
            double thickness = w.thickness;
            double h;
            Point p = new Point();
            p.X = xpos;
            // Screen y grows downward, so every height is subtracted from this baseline at
            // size.Height − ypos.
            p.Y = size.Height - ypos;
            h = w.cupeH;

            // Side panels are one thickness shorter with topStyle 2; bottomStyle 3 shortens them
            // by botThickness and also lifts their base by the same amount.
            if (w.topStyle == 2)
                h -= 1 * thickness;

            if (w.bottomStyle == 3)
            {
                h -= w.botThickness;
                p.Y -= (int)(w.botThickness * scale);
            }
            rect.X = p.X;
            rect.Width = (int)(thickness * scale);
            rect.Height = (int)(h * scale + 0.5);
            rect.Y = p.Y - rect.Height;
            g.FillRectangle(blackbr, rect);
            // The right side uses the same rectangle, moved to start (cupeW − thickness) × scale
            // from the left edge.
            rect.X = p.X = xpos + (int)(((double)(w.cupeW - thickness) * scale) + 0.5);
            g.FillRectangle(blackbr, rect);

            // Dividers lose one thickness unless topStyle is 3, and they stand on floorLevel
            // (bottomStyle 1) or on botThickness (bottomStyle 3).
            h = w.cupeH;
            p.X = xpos;
            p.Y = size.Height - ypos;
            if (w.topStyle != 3)
                h -= 1 * thickness;
            if (w.bottomStyle == 1)
            {
                h -= w.floorLevel;
                p.Y -= (int)((double)(w.floorLevel) * scale + 0.5);
            }
            else if (w.bottomStyle == 3)
            {
                h -= w.botThickness;
                p.Y -= (int)(w.botThickness * scale + 0.5);
            }
            rect.Width = (int)(thickness * scale);
            rect.Height = (int)(h * scale + 0.5);
            rect.Y = p.Y - rect.Height;

            // Draws one divider between each pair of neighbouring sections, so _sec.Length − 1 of
            // them; each step moves right by thickness plus the section width. Example: thickness
            // 18, width 500 and scale 0.5 move it 259 pixels.
            for (int i = 0; i < (w._sec.Length - 1); i++)
            {
                p.X += (int)(((double)(thickness) + w._sec[i].width) * scale);
                rect.X = p.X;
                g.FillRectangle(blackbr, rect);
            }
                        
            // Stage 3 shows only the side panels and the dividers.
            if (state == 3)
            {
                target.DrawImage(bitmap, 0, 0);
                g.Dispose();
                bitmap.Dispose();
                return;
            }

            //////////////see from behind
            //////ceiling
            h = w.cupeW;
            p.X = xpos;
            // The ceiling's lower edge is placed at cupeH − thickness; unless topStyle is 2, the
            // board fits between the side panels (two thicknesses narrower, moved right by one).
            p.Y = size.Height - (int)((w.cupeH - thickness) * scale + 0.5) - ypos;
            if (w.topStyle != 2)
            {
                h -= 2 * thickness;
                p.X += (int)((double)(thickness) * scale + 0.5);
            }
            rect.Height = (int)((double)(thickness) * scale);
            rect.Y = p.Y - rect.Height;
            rect.X = p.X;
            // With topStyle 3 the ceiling is drawn as one piece per section between the dividers
            // instead of a single board.
            if (w.topStyle != 3)
            {
                rect.Width = (int)(h * scale + 0.5);
                g.FillRectangle(blackbr, rect);
            }
            else
            {
                for (int i = 0; i < w._sec.Length; i++)
                {
                    h = w._sec[i].width;
                    rect.Width = (int)(h * scale + 0.5);
                    g.FillRectangle(blackbr, rect);

                    p.X += (int)(((double)(thickness) + h) * scale);
                    rect.X = p.X;
                }
            }
            //////floor
            h = w.cupeW;
            p.X = xpos;
            p.Y = size.Height - ypos;
            // Unless bottomStyle is 3, the floor fits between the side panels and is raised by
            // floorLevel − thickness.
            if (w.bottomStyle != 3)
            {
                h -= 2 * thickness;
                p.X += (int)((double)(thickness) * scale);
                p.Y -= (int)((double)((w.floorLevel - thickness)) * scale);
            }
            rect.X = p.X;
            // Style 1 draws one board of panel thickness, style 3 a full-width base of
            // botThickness at the baseline, and any other style one piece per section.
            if (w.bottomStyle == 1)//floor level
            {
                rect.Height = (int)((double)(thickness) * scale);
                rect.Y = p.Y - rect.Height;
                rect.Width = (int)(h * scale + 0.5);
                g.FillRectangle(blackbr, rect);
            }
            else if (w.bottomStyle == 3)//floor0
            {
                rect.Height = (int)((w.botThickness) * scale);
                rect.Y = p.Y - rect.Height;
                rect.Width = (int)(h * scale + 0.5);
                g.FillRectangle(blackbr, rect);
            }
            else
            {
                rect.Height = (int)((double)(thickness) * scale);
                rect.Y = p.Y - rect.Height;
                for (int i = 0; i < w._sec.Length; i++)
                {
                    h = w._sec[i].width;
                    rect.Width = (int)(h * scale + 0.5);
                    g.FillRectangle(blackbr, rect);

                    p.X += (int)(((double)thickness + h) * scale);
                    rect.X = p.X;
                }
            }
            ////////////////
            ///  the cover
            whiteColor = Color.DarkGray;
            // Covers are drawn with a dark gray hatch. The top cover spans cupeH − topCoverH up to
            // cupeH; with topLanding 0 it fits between the sides, and with topStyle 2 it also
            // moves down one thickness.
            blackpen = new Pen(whiteColor);
            blackbr = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent90, whiteColor);
            if (w.topCover)
            {
                p.X = xpos;
                p.Y = size.Height - ypos - (int)(((w.cupeH - w.topCoverH) * scale + 0.5));
                h = w.cupeW;
                if (w.topLanding == 0)
                {
                    h -= (2 * thickness);
                    p.X += (int)((double)(thickness) * scale + 0.5);

                    if (w.topStyle == 2)
                    {
                        p.Y += (int)((double)(thickness) * scale);
                    }
                }

                rect.X = p.X;
                rect.Height = (int)(w.topCoverH * scale);
                rect.Y = p.Y - rect.Height;
                rect.Width = (int)(h * scale + 0.5);
                g.FillRectangle(blackbr, rect);
            }

            // The bottom cover rises botCoverH from the baseline; with botLanding 0 it fits
            // between the sides and, with bottomStyle 3, sits on top of the base.
            if (w.botCover)
            {
                p.X = xpos;
                p.Y = size.Height - ypos;
                h = w.cupeW;
                if (w.botLanding == 0)
                {
                    h -= (2 * thickness);
                    p.X += (int)((double)(thickness) * scale);
                    if (w.bottomStyle == 3)
                    {
                        p.Y -= (int)(w.botThickness * scale);
                    }
                }
                rect.X = p.X;
                rect.Height = (int)(w.botCoverH * scale);
                rect.Y = p.Y - rect.Height;
                rect.Width = (int)(h * scale) - 1;
                g.FillRectangle(blackbr, rect);
            }
            ///////////////////////////////////
            if (state == 4)
            {
                target.DrawImage(bitmap, 0, 0);
                g.Dispose();
                bitmap.Dispose();
                return;
            }

            if(state < 6 )
            {
                target.DrawImage(bitmap, 0, 0);
                g.Dispose();
                bitmap.Dispose();
                return;
            }
            //////////////// SEE FRONT DETAIL
            int n = state - 3;
            n = (n > w._sec.Length) ? w._sec.Length : n;

            //point to entry utm for section
            p.X = xpos + (int)((double)(thickness) * scale);
            p.Y = size.Height - ypos;
            if (w.bottomStyle != 3)
                p.Y -= (int)((double)(w.floorLevel) * scale);
            else
                p.Y -= (int)((double)(w.botThickness) * scale);

            for (int i = 0; i < n; i++)
            {
                whiteColor = Color.Green;
                blackpen = new Pen(whiteColor);
                blackbr = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent90, whiteColor);
                ////////////  shelves
                if (w._sec[i].shelf != null)
                {
                    // Each green shelf fills the full section width and spans from _height −
                    // _thickness up to _height above the section floor.
                    rect.X = p.X;
                    for (int j = 0; j < w._sec[i].shelf.Length; j++)
                    {
                        int ypos1;
                        ypos1 = p.Y - (int)(((w._sec[i].shelf[j]._height -
                                              w._sec[i].shelf[j]._thickness) * scale));
                        rect.Height = (int)((double)(w._sec[i].shelf[j]._thickness) * scale);
                        rect.Y = ypos1 - rect.Height;
                        rect.Width = (int)((double)(w._sec[i].width) * scale + 0.5);
                        g.FillRectangle(blackbr, rect);
                    }
                }
                ////////////   drawers
                whiteColor = Color.Blue;
                blackpen = new Pen(whiteColor);
                blackbr = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent90, whiteColor);
                if (w._sec[i].drawer != null)
                {
                    // Every drawer in a section uses the deltawall of its first drawer as the x
                    // offset; each blue front spans from height up to height + f_height and is
                    // f_width wide.
                    rect.X = p.X + (int)((double)(w._sec[i].drawer[0].deltawall) * scale);
                    for (int j = 0; j < w._sec[i].drawer.Length; j++)
                    {
                        rect.Y = p.Y - (int)((double)(w._sec[i].drawer[j].height) * scale);
                        rect.Height = (int)((double)(w._sec[i].drawer[j].f_height) * scale);
                        rect.Y -= rect.Height;
                        rect.Width = (int)((double)(w._sec[i].drawer[j].f_width) * scale + 0.5);
                        g.FillRectangle(blackbr, rect);
                    }
                }

                // Moves to the next section's inner edge: its width plus one divider thickness.
                p.X += (int)(((double)w._sec[i].width + thickness) * scale + 0.5);
            }
            target.DrawImage(bitmap, 0, 0);
            g.Dispose();
            bitmap.Dispose();
        }

        #region Override functions
        
        /// <summary>
        /// Rebuilds the whole view on every paint, from the values last given to setParam.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
    	{
    		this.createFrontView(e.Graphics);
    	}

        /// <summary>
        /// Repaints so the scale and centring are worked out again for the new client size.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            this.Invalidate();
        }
        #endregion
        
        /// <summary>
        /// m_inited is never cleared in this class, so the flags are set at most once for each
        /// instance.
        /// </summary>
        protected override void OnActivated(EventArgs e)
		{
			base.OnActivated (e);
			if (m_inited)
				return;
			if (m_registered == false)
			{
				m_registered = true;
				m_topWindow = true;
            }
            m_inited = true;
		}

		/// <summary>
		/// Clears both flags when this is the top window; it throws ApplicationException if
		/// m_topWindow is set while m_registered is false.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if (m_topWindow)
			{
				if (m_registered == false) throw new System.ApplicationException("Error in bCADForm");
				m_registered = false;
				m_topWindow = false;

			}
			base.OnClosing (e);
		}

		/// <summary>
		/// Attached to Closing in InitializeComponent. It hides the form and turns off the guarded
		/// cleanup in Dispose, but it leaves e.Cancel unchanged.
		/// </summary>
		private void PreviewForm_closing(object source, System.ComponentModel.CancelEventArgs e)
		{
			this.Hide();
			dispose_Renamed_Field = false;
		}

        /// <summary>
        /// Freed only through the guarded Dispose, so it stays alive while dispose_Renamed_Field is
        /// false.
        /// </summary>
        internal System.ComponentModel.Container components = new System.ComponentModel.Container();

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewForm));
			this.SuspendLayout();
			// 
			// Form
			// 
			resources.ApplyResources(this, "$this");
			this.DoubleBuffered = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PreviewForm";
			this.ShowInTaskbar = false;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PreviewForm_closing);
			this.ResumeLayout(false);
        }
        #endregion
    }
}

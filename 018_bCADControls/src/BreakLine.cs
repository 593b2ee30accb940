/*
 * Draws a horizontal etched separator: a dark line across the full width near the vertical middle,
 * with a light line just below it.
 */
namespace bCAD_Controls
{
	[System.ComponentModel.ToolboxItem(true)]
	public class BreakLine : System.Windows.Forms.Control
	{
        public BreakLine()
        {
            SuspendLayout();
            try
            {
                Size = new System.Drawing.Size(75, 8);
            }
            finally
            {
                ResumeLayout(false);
            }
            TabStop = false;
        }

		protected override void OnPaint (System.Windows.Forms.PaintEventArgs e) 
		{
			int width  = Width;
			// With the default height of 8, the dark line lands at y 3 and the light one at y 4.
			int height = Height / 2 - 1;
			System.Drawing.Graphics graphics = e.Graphics;

			System.Drawing.Pen p = new System.Drawing.Pen (System.Drawing.SystemColors.ControlDark);
			graphics.DrawLine (p, 0, height, width, height);
			p = new System.Drawing.Pen (System.Drawing.SystemColors.ControlLightLight);
			graphics.DrawLine (p, 0, height + 1, width, height + 1);

			base.OnPaint (e);
			graphics.Dispose ();
		}

		protected override void OnResize (System.EventArgs event_Renamed)
		{
			// Repaints at once so the lines follow the new size.
			Invalidate();
			Update();
		}
	}
}

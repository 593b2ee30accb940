/*
 * Draws a cutting map in a double-buffered picture box and turns board coordinates into screen
 * coordinates for it. MapDrawingPanel holds the document to draw. On every paint it copies its
 * stripe and turn flags into that document, then asks the document to draw into the client
 * rectangle; with label printing on, a left click asks the document for a detail label and falls
 * back to a scrap label. AdjustScaling must run on MapView first, because it sets the scale, the
 * board rectangle and the wane-inset ticket rectangle that every later position and rectangle
 * method reads. Positions then depend on the display style's origin corner and on the quarter-turn
 * and flip flags.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using CyteRel.Works.Core.Measures;


namespace bCutter.View
{
	public class MapDrawingPanel : PictureBox
	{
		public ViewControl _ctrl;

		/// <summary>
		/// Set only by the constructor; when false, mouse clicks neither take focus nor print
		/// labels.
		/// </summary>
		bool _printLabel;

		/// <summary>
		/// Assigning this field directly skips the Refresh that the DisplayedDocument setter
		/// performs, so the map stays stale until the next paint.
		/// </summary>
		public DisplayDocument _displayedDocument;

		public MapDrawingPanel(bool printLabel)
		{
			_displayedDocument = null;
			DoubleBuffered = true;
			_printLabel = printLabel;
		}

		public DisplayDocument DisplayedDocument
		{
			get
			{
				return _displayedDocument;
			}
			set
			{
				_displayedDocument = value;
				Refresh();
			}
		}

		/// <summary>
		/// This field and the three flags below are only stored here; OnPaint pushes them into the
		/// displayed document just before each draw, so a change shows after the next repaint.
		/// </summary>
		public CyteRel.Works.Manufacturing.Stripe _stripe;

		public bool _stripeRotated;

        public bool _canPovorot;

		public bool _sheetFromSheet;

        protected override void OnPaint(PaintEventArgs e)
		{
			if (DesignMode)
				return;

			if (_displayedDocument == null) 
				return;

			// The document draws into the whole client area, starting at the origin.
			DrawingContext context = new DrawingContext(
				new Rectangle(Point.Empty, ClientSize), e.Graphics);

            // Copied on every paint rather than when the fields change, so the document always
            // draws with the panel's current values.
            _displayedDocument._canPovorot = _canPovorot;
            _displayedDocument._sheetFromSheets = _sheetFromSheet;

			_displayedDocument._stripe = _stripe;
			_displayedDocument._stripeRotated = _stripeRotated;

			_displayedDocument.Draw(context);				
		}		

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
            // Repainting on every resize lets the document recompute its layout for the new client
            // size.
            Refresh();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (!_printLabel)
                return;

            // Takes focus on any click while label printing is on, even if there is no document or
            // the button is not the left one.
            Focus();

            if (_displayedDocument == null)
                return;

            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;

            // A detail label wins; a scrap label is tried only when no detail label was printed at
            // the clicked point.
            if (_displayedDocument.PrintDetailLabel(e.Location))
                return;

            _displayedDocument.PrintScrapLabel(e.Location);
        }
	}

	public class MapView
	{

		/// <summary>
		/// A quarter turn: AdjustScaling swaps the board's length and width, and the scrap and
		/// defect rectangles are transposed about the ticket's top-left corner.
		/// </summary>
		public bool _turn;
		/// <summary>
		/// Mirrors scrap and defect rectangles top-to-bottom about the ticket's horizontal midline,
		/// after any quarter turn.
		/// </summary>
		public bool _turn180;

		/// <summary>
		/// Stripe origin stored by AdjustScaling and subtracted from every position before it is
		/// scaled.
		/// </summary>
		MeasuredValue _stripeX = MeasuredValue.zero;
		MeasuredValue _stripeY = MeasuredValue.zero;

		private double _viewScaleFull = 1;
		private RectangleF _ticketRectFull;
		private RectangleF _billetRectFull;

        public void AdjustScaling(RectangleF viewRect, PointF offset, SizeF size, 
		                          CyteRel.Works.Core.Measures.SquareDimension dimension, CyteRel.Works.Manufacturing.SheetWane Wane,
		                          CyteRel.Works.Core.Measures.MeasuredValue x, CyteRel.Works.Core.Measures.MeasuredValue y,
		                          CyteRel.Works.Manufacturing.PatternDisplayStyle style, float tablesHeight)
		{
			// Works on a copy, so swapping length and width for a turned board leaves the caller's
			// dimension unchanged.
			CyteRel.Works.Core.Measures.SquareDimension d = new CyteRel.Works.Core.Measures.SquareDimension(dimension);
			CyteRel.Works.Manufacturing.SheetWane wane = new CyteRel.Works.Manufacturing.SheetWane(_turn, Wane.Top, Wane.Left, Wane.Bottom, Wane.Right);

			if (_turn)
			{
				d.Length = dimension.Width;
				d.Width = dimension.Length;
			}

			_stripeX = x;
			_stripeY = y;

			// The available area keeps the view's size but moves to the given offset, then loses
			// the reserved margin size and, under the standard print layout, the height of the
			// tables.
			RectangleF r = new RectangleF(Point.Empty, viewRect.Size);

			r.Offset(offset);
			r.Width -= size.Width;
			r.Height -= size.Height;

			if (Properties.Settings.Default.PrintMapLayoutStandard)
				r.Height -= tablesHeight;

			// Resetting the scale to 1 makes s the board's size in unscaled screen units, so each
			// ratio below is a pure fit factor.
			ViewScale = 1;
			
			SizeF s = new SizeF(
				ScreenLength(d.Length),
				ScreenLength(d.Width));

			double rx = r.Width / s.Width;
			double ry = r.Height / s.Height;
            
			// The smaller ratio fits both sides. For example, an area of 800x600 and s of
			// 2800x2070 give rx 0.2857 and ry 0.2899; the scale becomes 0.2857 and the height
			// shrinks to round(2070*0.2857) = 591.
			ViewScale = rx < ry ? rx : ry;

			if (rx < ry)
				r.Height = (float)Math.Round(s.Height * ViewScale);
			else
				r.Width = (float)Math.Round(s.Width * ViewScale);

			// The board rectangle keeps the fitted size and the area's top-left corner.
			BilletRect = new RectangleF(r.Location, r.Size);

			RectangleF rTicket = r;

			// Each wane is scaled separately, with a horizontal part from Left or Right and a
			// vertical part from Top or Bottom.
			SizeF sizeLeftTop = CalcSize(wane.Left, wane.Top);
			SizeF sizeRightBottom = CalcSize(wane.Right, wane.Bottom);

			// The style decides which wane insets the screen's left and top edges. Whatever the
			// style, width and height then lose both horizontal wanes and both vertical wanes.
			if (style == CyteRel.Works.Manufacturing.PatternDisplayStyle.Holzma)
			{
				rTicket.X += sizeLeftTop.Width;
				rTicket.Y += sizeRightBottom.Height;
			}
			else if (style == CyteRel.Works.Manufacturing.PatternDisplayStyle.Altendorf)
			{
				rTicket.X += sizeRightBottom.Width;
				rTicket.Y += sizeRightBottom.Height;
			}
			else if (style == CyteRel.Works.Manufacturing.PatternDisplayStyle.Standard)
			{
				rTicket.X += sizeLeftTop.Width;
				rTicket.Y += sizeLeftTop.Height;
			}
			else
			{
				rTicket.X += sizeRightBottom.Width;
				rTicket.Y += sizeLeftTop.Height;
			}

			rTicket.Width -= sizeRightBottom.Width + sizeLeftTop.Width;
			rTicket.Height -= sizeRightBottom.Height + sizeLeftTop.Height;

			TicketRect = rTicket;
        }

		public PointF MiddlePoint
        {
            // Centre of the ticket rectangle in screen coordinates.
            get { return new PointF(TicketRect.X + TicketRect.Width / 2, TicketRect.Y + TicketRect.Height / 2); }
        }

        public SizeF CalcSize(CyteRel.Works.Core.Measures.MeasuredValue length, CyteRel.Works.Core.Measures.MeasuredValue width)
        {
            return new SizeF(ScreenLength(length), ScreenLength(width));
        }

        public SizeF CalcSize(double length, double width)
        {
            return new SizeF(ScreenLength(length), ScreenLength(width));
        }

        /// <summary>
        /// Transposes a point about the ticket's top-left corner. With the ticket at (10,20), the
        /// point (15,40) sits at offset (5,20) and moves to offset (20,5), which is (30,25).
        /// </summary>
        public PointF CalcTurnPosition(float X, float Y)
        {
            float X1 = Y;
            float Y1 = X;

            return new PointF(X1 - TicketRect.Top + TicketRect.Left, Y1 - TicketRect.Left + TicketRect.Top);
        }

        public RectangleF CalcTurnRectangle(RectangleF R)
        {
            PointF P = CalcTurnPosition(R.X, R.Y);
            // The transposed corner stays the top-left corner, and width and height trade places.
            return new RectangleF(P.X, P.Y, R.Height, R.Width);
        }

        public PointF CalcTurn180Position(float X, float Y)
        {
            // Mirrors the point about the ticket's horizontal midline, Top+Bottom-Y; X is
            // unchanged.
            return new PointF(X, TicketRect.Top + TicketRect.Bottom - Y);
        }

        public RectangleF CalcTurn180Rectangle(RectangleF R)
        {
            PointF P = CalcTurn180Position(R.X, R.Y);

            // The top edge mirrors to the bottom edge, so the height is taken off. With the ticket
            // spanning 20..220, a rectangle at 30 with height 50 becomes 160..210.
            P.Y -= R.Height;

            return new RectangleF(P.X, P.Y, R.Width, R.Height);
        }

        /// <summary>
        /// The ticket and the board in the map's own axes, where the places are taken: a quarter
        /// turn swaps the sides of TicketRect and BilletRect, and CalcTurnPosition swaps the
        /// places about the ticket's corner afterwards.
        /// </summary>
        RectangleF MapTicketRect { get { return _turn ? CalcTurnRectangle(TicketRect) : TicketRect; } }
        /// <summary>
        /// Uses the ticket's corner as pivot, as every turned rectangle here does, so the board
        /// keeps its place relative to the ticket.
        /// </summary>
        RectangleF MapBilletRect { get { return _turn ? CalcTurnRectangle(BilletRect) : BilletRect; } }

        /// <summary>
        /// Origin at the top-left, with x growing right and y growing down. For the ticket,
        /// TicketRect and MapTicketRect share their top-left corner, so either gives the same
        /// result.
        /// </summary>
        public PointF CalcPositionHolzma(CyteRel.Works.Core.Measures.MeasuredValue X, CyteRel.Works.Core.Measures.MeasuredValue Y, bool ticket)
        {
            CyteRel.Works.Core.Measures.MeasuredValue X1 = X - _stripeX;
            CyteRel.Works.Core.Measures.MeasuredValue Y1 = Y - _stripeY;

            if (ticket)
                return new PointF(TicketRect.Left + ScreenLength(X1), TicketRect.Top + ScreenLength(Y1));
            else
                return new PointF(MapBilletRect.Left + ScreenLength(X1), MapBilletRect.Top + ScreenLength(Y1));
        }

        /// <summary>
        /// Millimetre overload: the stripe is taken off in millimetres, and ScreenLength(double)
        /// scales by ViewScale alone, without the factor of 1000 used for MeasuredValue.
        /// </summary>
        public PointF CalcPositionHolzma(Double x, Double y, bool ticket)
        {
            x = x - _stripeX.ToMillimeter;
            y = y - _stripeY.ToMillimeter;

            if (ticket)
                return new PointF(TicketRect.Left + ScreenLength(x), TicketRect.Top + ScreenLength(y));
            else
                return new PointF(MapBilletRect.Left + ScreenLength(x), MapBilletRect.Top + ScreenLength(y));
        }

        /// <summary>
        /// Origin at the top-right, with x growing leftwards from the right edge and y growing
        /// down.
        /// </summary>
        public PointF CalcPositionAltendorf(MeasuredValue X, MeasuredValue Y, bool ticket)
        {
            MeasuredValue X1 = X - _stripeX;
            MeasuredValue Y1 = Y - _stripeY;

            if (ticket)
                return new PointF(MapTicketRect.Right - ScreenLength(X1), MapTicketRect.Top + ScreenLength(Y1));
            else
                return new PointF(MapBilletRect.Right - ScreenLength(X1), MapBilletRect.Top + ScreenLength(Y1));
        }

        public PointF CalcPositionAltendorf(Double x, Double y, bool ticket)
        {
            x = x - _stripeX.ToMillimeter;
            y = y - _stripeY.ToMillimeter;

            if (ticket)
                return new PointF(MapTicketRect.Right - ScreenLength(x), MapTicketRect.Top + ScreenLength(y));
            else
                return new PointF(MapBilletRect.Right - ScreenLength(x), MapBilletRect.Top + ScreenLength(y));
        }

        /// <summary>
        /// Origin at the bottom-left, with x growing right and y growing up from the bottom edge.
        /// </summary>
        public PointF CalcPositionStandard(MeasuredValue X, MeasuredValue Y, bool ticket)
        {
            MeasuredValue X1 = X - _stripeX;
            MeasuredValue Y1 = Y - _stripeY;

            if (ticket)
                return new PointF(MapTicketRect.Left + ScreenLength(X1), MapTicketRect.Bottom - ScreenLength(Y1));
            else
                return new PointF(MapBilletRect.Left + ScreenLength(X1), MapBilletRect.Bottom - ScreenLength(Y1));
        }

        public PointF CalcPositionStandard(Double x, Double y, bool ticket)
        {
            x = x - _stripeX.ToMillimeter;
            y = y - _stripeY.ToMillimeter;

            if (ticket)
                return new PointF(MapTicketRect.Left + ScreenLength(x), MapTicketRect.Bottom - ScreenLength(y));
            else
                return new PointF(MapBilletRect.Left + ScreenLength(x), MapBilletRect.Bottom - ScreenLength(y));
        }

        /// <summary>
        /// Origin at the bottom-right, with x growing leftwards and y growing upwards.
        /// </summary>
        public PointF CalcPositionRightDown(MeasuredValue X, MeasuredValue Y, bool ticket)
        {
            MeasuredValue X1 = X - _stripeX;
            MeasuredValue Y1 = Y - _stripeY;

            if (ticket)
                return new PointF(MapTicketRect.Right - ScreenLength(X1), MapTicketRect.Bottom - ScreenLength(Y1));
            else
                return new PointF(MapBilletRect.Right - ScreenLength(X1), MapBilletRect.Bottom - ScreenLength(Y1));
        }

        public PointF CalcPositionRightDown(Double x, Double y, bool ticket)
        {
            x = x - _stripeX.ToMillimeter;
            y = y - _stripeY.ToMillimeter;

            if (ticket)
                return new PointF(MapTicketRect.Right - ScreenLength(x), MapTicketRect.Bottom - ScreenLength(y));
            else
                return new PointF(MapBilletRect.Right - ScreenLength(x), MapBilletRect.Bottom - ScreenLength(y));
        }

        public PointF CalcPosition(Double x, Double y, PointF point)
        {
            // Offsets in millimetres from a screen point; y is subtracted because screen y grows
            // downwards.
            return new PointF(point.X + ScreenLength(x), point.Y - ScreenLength(y));
        }

        public PointF CalcPoint(PointF detailPosition, PointF point)
        {
            // The point's coordinates are read as millimetre offsets from the detail position.
            return CalcPosition(point.X, point.Y, detailPosition);
        }

        public RectangleF CalcScrapRect(CyteRel.Works.Manufacturing.Scrap scrap, CyteRel.Works.Manufacturing.PatternDisplayStyle style)
        {
            SizeF size = CalcSize(scrap.EffectiveDimension.Length, scrap.EffectiveDimension.Width);
            // The scrap is shifted right by its left wane, measured against the ticket rather than
            // the board.
            MeasuredValue x = scrap.X + scrap.Wane.Left;
            MeasuredValue y = scrap.Y;

            RectangleF R;
            
            // Each branch passes the scrap corner that lands at the screen's top-left for that
            // style's axes: the far x edge when x grows leftwards, and the far y edge when y grows
            // upwards. Only the Holzma branch also adds the bottom wane to y.
            if (style == CyteRel.Works.Manufacturing.PatternDisplayStyle.Holzma)
				R = new RectangleF(CalcPositionHolzma(x, y + scrap.Wane.Bottom, true), size);
            else if (style == CyteRel.Works.Manufacturing.PatternDisplayStyle.Altendorf)
                R = new RectangleF(CalcPositionAltendorf(x + scrap.EffectiveDimension.Length, y, true), size);
            else if (style == CyteRel.Works.Manufacturing.PatternDisplayStyle.Standard)
                R = new RectangleF(CalcPositionStandard(x, y + scrap.EffectiveDimension.Width, true), size);
            else
                R = new RectangleF(CalcPositionRightDown(x + scrap.EffectiveDimension.Length, y + scrap.EffectiveDimension.Width, true), size);
            
            // The quarter turn comes before the flip, so the flip mirrors the already transposed
            // rectangle.
            if (_turn)
                R = CalcTurnRectangle(R);

            if (_turn180)
                R = CalcTurn180Rectangle(R);

            return R;
        }

        /// <summary>
        /// Defects are placed against the board rectangle with no wane shift, but pick their corner
        /// per style just as scraps do.
        /// </summary>
        public RectangleF CalcDefectRect(CyteRel.Works.Manufacturing.IDefect defect, CyteRel.Works.Manufacturing.PatternDisplayStyle style)
        {
            SizeF size = CalcSize(defect.W, defect.H);
            RectangleF R = new RectangleF();

            if (style == CyteRel.Works.Manufacturing.PatternDisplayStyle.Holzma)
                R = new RectangleF(CalcPositionHolzma(defect.X, defect.Y, false), size);
            else if (style == CyteRel.Works.Manufacturing.PatternDisplayStyle.Altendorf)
                R = new RectangleF(CalcPositionAltendorf(defect.X + defect.W, defect.Y, false), size);
            else if (style == CyteRel.Works.Manufacturing.PatternDisplayStyle.Standard)
                R = new RectangleF(CalcPositionStandard(defect.X, defect.Y + defect.H, false), size);
            else
                R = new RectangleF(CalcPositionRightDown(defect.X + defect.W, defect.Y + defect.H, false), size);

            if (_turn)
                R = CalcTurnRectangle(R);

            if (_turn180)
                R = CalcTurn180Rectangle(R);

            return R;
        }

        public float ScreenLength(CyteRel.Works.Core.Measures.MeasuredValue v)
        {
            // BringToDefault is multiplied by 1000 as well as by the scale; the double overload
            // below uses the scale alone.
            return (float)(v.BringToDefault * ViewScale * 1000);
        }

        public float ScreenLength(double lInMM)
        {
            return (float)(lInMM * ViewScale);
        }

		/// <summary>
		/// The fit factor from AdjustScaling; it stays at 1 until AdjustScaling runs.
		/// </summary>
		public double ViewScale
		{
			get
			{
				return _viewScaleFull;
			}
			set
			{
				_viewScaleFull = value;
			}
		}

		public RectangleF TicketRect
		{
			get
			{
				return _ticketRectFull;
			}
			set
			{
				_ticketRectFull = value;
			}
		}

		public RectangleF BilletRect
		{
			get
			{
				return _billetRectFull;
			}
			set
			{
				_billetRectFull = value;
			}
		}
	}
}

/*
 * Bundles a Graphics surface, a view rectangle and the pens, brushes and font used for drawing,
 * and offers them through IPrintContext. The constructor stores the rectangle and graphics and
 * turns on anti-aliasing. Pens, brushes and the font come from Properties.DisplayPreferences on
 * each read; the context keeps no reference to them. The printing state, page number and map flag
 * are read-only through the interface, but callers set them directly through public fields.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using CyteRel.WinApp.Tables;

namespace bCutter.View
{
    public class DrawingContext : IPrintContext
    {
        /// <summary>
        /// Backing store for DrawOffsef; starts at (0,0) until a caller assigns it.
        /// </summary>
        private Point _labelOffset;
        #region IPrintContext Members

        /// <summary>
        /// The only interface member here with a setter, so callers can move the drawing origin
        /// between draws without building a new context.
        /// </summary>
        public Point DrawOffsef
        {
            get { return _labelOffset; }
            set { _labelOffset = value; }
        }

        public Rectangle ViewRect
        {
            get { return _viewRect; }
        }

        public Pen CutLinePen
        {
            get 
            {
                // Read from DisplayPreferences on every access, so a change to the preference
                // shows up on the next read.
                return Properties.DisplayPreferences.CuttingLineScreen;
            }        
        }

        public Pen CutCrossPen
        {
            get
            {
                return Properties.DisplayPreferences.CrossCutLineScreen;
            }
        }

        public Pen CutCrossPenSawn
        {
            get
            {
                return Properties.DisplayPreferences.CrossCutLineSawn;
            }
        }

        public Pen CutCrossPenSawed
        {
            get
            {
                return Properties.DisplayPreferences.CrossCutLineSawed;
            }
        }

        public Pen ContourPen
        {
            get
            {
                return Properties.DisplayPreferences.ContourScreen;
            }
        }

        public Brush WaneBrush
        {
            get
            {
                return Properties.DisplayPreferences.WaneBrushScreen;
            }
        }

        public Brush WasteBrush
        {
            get
            {
                return Properties.DisplayPreferences.WasteBrushScreen;
            }
        }


        public Brush BlockBrush
        {
            get
            {
                return Properties.DisplayPreferences.DetailBrushScreen;
            }        
        }

        public Brush BlockBrushSawn
        {
            get
            {
                return Properties.DisplayPreferences.DetailBrushSawn;
            }
        }

        public Brush BlockBrushSawed
        {
            get
            {
                return Properties.DisplayPreferences.DetailBrushSawed;
            }
        }

        public Brush ScrapBrush
        {
            get
            {
                return Properties.DisplayPreferences.ScrapBrushScreen;
            }
        }

        public Brush ScrapBrushSawn
        {
            get
            {
                return Properties.DisplayPreferences.ScrapBrushSawn;
            }
        }

        public Brush ScrapBrushSawed
        {
            get
            {
                return Properties.DisplayPreferences.ScrapBrushSawed;
            }
        }

        public Brush DefectBrush
        {
            get
            {
                return Properties.DisplayPreferences.DefectBrashScreen;
            }
        }

        public Brush BilletBrush
        {
            get
            {
                // Read through DisplayPreferences.Instance, like DefaultTextFont, while the other
                // pens and brushes are read from static members.
                return Properties.DisplayPreferences.Instance.BilletBrush;
            }        
        }

        public Graphics Graphics
        {
            get 
            {
                return _graphics;
            }        
        }

        public Font DefaultTextFont
        {
            get
            {
                return Properties.DisplayPreferences.Instance.TextFont;
            }
        }

        public bool Printing
        {
            get
            {
                // False unless a caller sets _printing; the constructor leaves it at its default.
                return _printing;
            }
        }

        public uint PageNumber
        {
            get
            {
                // Zero unless a caller sets _pageNumber.
                return _pageNumber;
            }
        }

        public bool DisplayedMap
        {
            get
            {
                return _displayedMap;
            }
        }

        #endregion

        /// <summary>
        /// Public fields, set directly by callers; _fromPage, _lastPage, _pageSettings and
        /// _pageOffset have no interface property in this class.
        /// </summary>
        public uint _fromPage;
        public uint _lastPage;
        public Rectangle _viewRect;
        public Graphics _graphics;
        public PageSettings _pageSettings;
        public PointF _pageOffset;
        public bool _printing;
        public uint _pageNumber;
        public bool _displayedMap;

        /// <summary>
        /// graphics must not be null, because the constructor sets SmoothingMode on it at once and
        /// would throw otherwise.
        /// </summary>
        public DrawingContext(Rectangle viewRect, Graphics graphics)
        {
            _viewRect = viewRect;
            _graphics = graphics;
            // Changes the Graphics object the caller passed in, so anti-aliasing stays on for that
            // caller's later drawing too.
            _graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }
    }
}

/*
 * Holds the shared GDI+ drawing resources for cutting layouts and reports: fonts, brushes and pens
 * for billets, details, scrap, waste, wane, defects and cut lines, with screen, sawn and sawed
 * variants. The static constructor builds the barcode font, billet brush and contour pen once. It
 * then calls UpdateColors to build the remaining brushes and pens from the application settings,
 * and finally creates the single instance. Pens and most brushes are static properties, while the
 * billet brush, fonts and padding are instance members reached through Instance. Text fonts are
 * not cached; each read returns the current settings value.
 */
using System.Drawing;
using CyteRel.Barcodes;
using CyteRel.Works.Core.GdiPlus;


namespace bCutter.Properties
{
    public class DisplayPreferences
    {
        /// <summary>
        /// Private, so the only instance is the one the static constructor stores in _instance.
        /// </summary>
        private DisplayPreferences()
        {
        }

        private static DisplayPreferences _instance;
        /// <summary>
        /// Assigned at the end of the static constructor, after UpdateColors has run, so callers
        /// never see an instance whose brushes and pens are still unset.
        /// </summary>
        public static DisplayPreferences Instance { get { return _instance; } }

        /// <summary>
        /// Built once at 16 points through Code128.CreateFont; UpdateColors never rebuilds it.
        /// </summary>
        private static readonly Font _barcodeFont128;

        /// <summary>
        /// The billet brush and contour pen are filled from settings only in the static
        /// constructor. UpdateColors does not rebuild them, so later changes to those colour
        /// settings are not picked up by this class.
        /// </summary>
        private static Brush _billetBrush;
        /// <summary>
        /// The screen, sawn and sawed variants are built from separate hatch and colour settings,
        /// so each render state can be styled on its own.
        /// </summary>
        private static Brush _detailBrushScreen, _detailBrushSawn, _detailBrushSawed;
        private static Brush _scrapBrushScreen, _scrapBrushSawn, _scrapBrushSawed;

        private static Pen _cuttingLinePenScreen;
        private static Pen _crossСuttingLinePenScreen;
        private static Pen _crossСuttingLinePenSawn;
        private static Pen _crossСuttingLinePenSawed;
        private static Brush _waneBrushScreen;
        private static Brush _wasteBrushScreen;
        private static Brush _defectBrushScreen;
        private static Pen _coutourPenScreen;
        public static Pen CuttingLineScreen { get { return _cuttingLinePenScreen; } }
        public static Pen CrossCutLineScreen { get { return _crossСuttingLinePenScreen; } }
        public static Pen CrossCutLineSawn { get { return _crossСuttingLinePenSawn; } }
        public static Pen CrossCutLineSawed { get { return _crossСuttingLinePenSawed; } }
        public static Pen ContourScreen { get { return _coutourPenScreen; } }


        public static Brush DetailBrushScreen { get { return _detailBrushScreen; } }
        public static Brush DetailBrushSawn { get { return _detailBrushSawn; } }
        public static Brush DetailBrushSawed { get { return _detailBrushSawed; } }
        public static Brush ScrapBrushScreen { get { return _scrapBrushScreen; } }
        public static Brush ScrapBrushSawn { get { return _scrapBrushSawn; } }
        public static Brush ScrapBrushSawed { get { return _scrapBrushSawed; } }
        public static Brush WasteBrushScreen { get { return _wasteBrushScreen; } }
        public static Brush WaneBrushScreen
        {
            get { return _waneBrushScreen; }
        }
        public static Brush DefectBrashScreen { get { return _defectBrushScreen; } }
        public Brush BilletBrush { get { return _billetBrush; } }

        /// <summary>
        /// Font properties read Settings.Default on every access, so a changed font setting takes
        /// effect without calling UpdateColors.
        /// </summary>
        public Font WaneSizeFont { get { return Properties.Settings.Default.WaneSizeFont; } }
        public Font BilletSizeFont { get { return Properties.Settings.Default.BilletSizeFont; } }


        public Font TextFont { get { return Properties.Settings.Default.TicketFont; } }

        public Font BoldFont { get { return Properties.Settings.Default.BoldFont; } }

        public Font TableHeaderFont { get { return Properties.Settings.Default.TableHeaderFont; } }

        public Font MaterialNameFont { get { return Properties.Settings.Default.MaterialNameFont; } }

        public Font MaterialSizeFont { get { return Properties.Settings.Default.MaterialSizeFont; } }

        public Font TableContentFont { get { return Properties.Settings.Default.TableContentFont; } }

        public Font DetailSizeFont { get { return Properties.Settings.Default.DetailSizeFont; } }

        public Font DetailNumberFont { get { return Properties.Settings.Default.DetailNumberFont; } }

        public Font ScrapNumberFont { get { return Properties.Settings.Default.ScrapNumberFont; } }

        public Font ScrapSizeFont { get { return Properties.Settings.Default.ScrapSizeFont; } }

        /// <summary>
        /// A fixed spacing of 3, not taken from settings.
        /// </summary>
        public float Padding { get { return 3F; } }

        public Font BarcodeFont { get { return _barcodeFont128; } }

        static DisplayPreferences()
        {
            _barcodeFont128 = Code128.CreateFont( 16.0F, GraphicsUnit.Point );

            _billetBrush = new SolidBrush( Properties.Settings.Default.BilletColor );
            _coutourPenScreen = new Pen( Properties.Settings.Default.DetailContourScreen );

            // Fills all hatch brushes and line pens here, so they are set before any property of
            // the type can be read.
            UpdateColors();

            _instance = new DisplayPreferences();
        }


        /// <summary>
        /// Rebuilds the hatch brushes and line pens from the current settings; call it after those
        /// settings change. Each brush pairs a hatch setting, matched by Styles.FindSuitable, with
        /// its colour setting. The properties then return the new objects, and callers that kept an
        /// earlier brush or pen still hold the old one.
        /// </summary>
        public static void UpdateColors()
        {
            Properties.Settings settings = Properties.Settings.Default;

            _waneBrushScreen = Styles.FindSuitable( settings.WaneHatchScreen )
                .CreateBrush( settings.WaneColorScreen );
            _detailBrushScreen = Styles.FindSuitable( settings.DetailHatchScreen )
                .CreateBrush( settings.DetailColorScreen );
            _detailBrushSawn = Styles.FindSuitable( settings.DetailHatchSawn )
                .CreateBrush( settings.DetailColorSawn );
            _detailBrushSawed = Styles.FindSuitable( settings.DetailHatchSawed )
                .CreateBrush( settings.DetailColorSawed );
            _scrapBrushScreen = Styles.FindSuitable( settings.ScrapHatchScreen )
                .CreateBrush( settings.ScrapColorScreen );
            _scrapBrushSawn = Styles.FindSuitable( settings.ScrapHatchSawn )
                .CreateBrush( settings.ScrapColorSawn );
            _scrapBrushSawed = Styles.FindSuitable( settings.ScrapHatchSawed )
                .CreateBrush( settings.ScrapColorSawed );
            _wasteBrushScreen = Styles.FindSuitable( settings.WasteHatchScreen )
                .CreateBrush( settings.WasteColorScreen );

            _cuttingLinePenScreen = new Pen( settings.CutLineColorScreen );
            // Each cross-cut pen comes from its dash-style setting through
            // DrawDashStyle.FindSuitable. The plain cut-line pen, by contrast, uses only its
            // colour setting.
            _crossСuttingLinePenScreen =
                DrawDashStyle.FindSuitable( Properties.Settings.Default.CrossCutDashScreen, true );
            _crossСuttingLinePenSawn =
                DrawDashStyle.FindSuitable( Properties.Settings.Default.CrossCutDashSawn, true );
            _crossСuttingLinePenSawed =
                DrawDashStyle.FindSuitable( Properties.Settings.Default.CrossCutDashSawed, true );
            _defectBrushScreen = Styles.FindSuitable( settings.DefectHatchScreen ).
                CreateBrush( settings.DefectColorScreen );

        }
    }
}

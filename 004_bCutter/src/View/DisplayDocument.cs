/*
 * Builds and draws one cutting map page: a scaled plan of a sheet billet showing details, offcuts,
 * defects, wane margins and cut lines, plus a header with map number, barcode, material and usage
 * figures. The constructor stores the ticket and assigns cut line levels. CreateTextFields then
 * builds the title StringRects, which RecalcLayout, Copy and Draw all read, so it must run first.
 * Draw re-runs RecalcLayout with the rectangle kept from the last layout call, then paints the
 * billet, scraps, defects, details, cut lines, wane and header in that order. Sawing progress is
 * shared state: SetCurrentACut moves finished cuts, offcuts and details into the _cuts, _scraps
 * and _details lists, and the drawing methods colour items as current, finished or pending from
 * those lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using bCutter.Properties;
using bCutter.Reporting;
using CyteRel.Barcodes;
using CyteRel.WinApp.Tables;
using CyteRel.Works.Core.Measures;
using CyteRel.Works.Manufacturing;
using CyteRel.Works.Workflow;
using CyteRel.Works.Manufacturing.Manufacturing.Model;
using Shape = CyteRel.Works.Manufacturing.Manufacturing.Model.Shape;

namespace bCutter.View
{
    /// <summary>
    /// A PageBlock whose Size is the rectangle last given to RecalcLayout and whose Draw paints the
    /// whole map into a DrawingContext, which Draw requires the print context to be.
    /// </summary>
    public class DisplayDocument : PageBlock
    {
        /// <summary>
        /// Moves the sawing position one step and keeps the finished lists consistent with it.
        /// Going forward from cut A to cut B, A's line, offcut and details join _cuts, _scraps and
        /// _details, and B becomes current. Going back from B to A with back set, A's entries are
        /// removed from those lists, so A draws as current again and not as finished.
        /// </summary>
        public void SetCurrentACut(ACut acut, bool back)
        {
            // The lists change only when a cut is already current; the very first call just stores
            // the new cut.
            if (_currentACut != null && _currentACut._cut != null)
            {
                if (back)
                {
                    // Going back removes the entries of the cut being returned to, the one passed
                    // in, not those of the cut being left.
                    _cuts.Remove(acut._cut);
                    if(acut._cut._scrap != null)
                    {
                        _scraps.Remove(acut._cut._scrap);
                    }
                    for(int i = 0; i < acut._cut._details.Count; ++i)
                    {
                        _details.Remove(acut._cut._details[i]);
                    }
                }
                else
                {
                    // Going forward records the outgoing current cut as finished; its details are
                    // added one by one, so DrawBlock can later match them by number and offsets.
                    _cuts.Add(_currentACut._cut);
                    if (_currentACut._cut._scrap != null)
                    {
                        _scraps.Add(_currentACut._cut._scrap);
                    }
                    for (int i = 0; i < _currentACut._cut._details.Count; ++i)
                    {
                        _details.Add(_currentACut._cut._details[i]);
                    }
                }
            }
            // A null cut ends the sawing view: the offcut and detail lists are emptied and the
            // method returns.
            _currentACut = acut;
            if (_currentACut == null)
            {
                _scraps.Clear();
                _details.Clear();
                return;
            }
        }
        /// <summary>
        /// Map number given to the constructor; it is also written into the ticket and printed on
        /// scrap and detail labels.
        /// </summary>
        public uint MapNumber
        {
            get { return _mapNumber; }
        }

        /// <summary>
        /// Shared with the caller: the constructor writes MapNumber and Amount into it, and
        /// UpdateMapFields writes ProgramNumber.
        /// </summary>
        private readonly CuttingTicket _ticket;
        private readonly uint _group;
        /// <summary>
        /// How many times this map is applied; shown in the sheet titles and used to multiply the
        /// cut totals in the info line when above 1.
        /// </summary>
        public readonly uint _amount;
        /// <summary>
        /// Position of this sheet within _amount; starts at 1, and TitleSheetFromSheets must be
        /// called again after it changes so the "N of M" title updates.
        /// </summary>
        public uint _numberInGroup;
        private uint _mapNumber;

        private IManufacturingTask _task;
        private ISawing _operation;

        /// <summary>
        /// Cut currently being sawn; null means no sawing view, so nothing is coloured as current
        /// or finished.
        /// </summary>
        private ACut _currentACut;

        /// <summary>
        /// Rectangle from the last RecalcLayout call; Draw lays out again into it and Size reports
        /// its size.
        /// </summary>
        private Rectangle _drawRect;
          
        /// <summary>
        /// When set, only cut lines, details and offcuts lying fully inside this stripe are drawn,
        /// and the view is scaled to the stripe instead of the whole billet.
        /// </summary>
        public Stripe _stripe;

        /// <summary>
        /// When set, the layout drops the header offset, the turn flags in Draw become active, and
        /// Draw skips the wane titles and the header info.
        /// </summary>
        public bool _canPovorot;
        /// <summary>
        /// When set, length and width texts of details and offcuts are swapped, and saw cuts are
        /// mapped with the placement width and inverted rotation.
        /// </summary>
        public bool _stripeRotated;
        /// <summary>
        /// Chooses which sheet title DrawInfo shows: the "map N of M" line when set, otherwise the
        /// sheet title followed by the amount.
        /// </summary>
        public bool _sheetFromSheets;
        private DisplayDocument _childDocument;

        /// <summary>
        /// Finished offcuts, details and cut lines, filled by SetCurrentACut and compared against
        /// while drawing to pick the finished brushes and pens.
        /// </summary>
        public List<Scrap> _scraps = new List<Scrap>();
        public List<CuttingDetail> _details = new List<CuttingDetail>();
        public List<CuttingLine> _cuts = new List<CuttingLine>();

        #region title fields
        // карта №
        private StringRect _titleMap;
        // номер карты
        private StringRect _titleNum;
        // лист 1 из 5
        private StringRect _titleSheet;
        private StringRect _titleSheetNum;
        // 5 карт из 23
        private StringRect _titleSheetFromSheets;
        /// <summary>
        /// Material name from the billet, drawn in MaterialNameFont right of the barcode.
        /// </summary>
        private StringRect _material;
        private StringRect _materialSize;
        // размеры
        private StringRect _billetLengthTitle;
        private StringRect _billetWidthTitle;
        private StringRect _code;
        // данный раскрой применяется 10 раз
        private StringRect _ticketDetailsAmount;
        private StringRect _ticketScrapAmount;
        private StringRect _ticketInfo;
        private StringRect _regimeString;
        //  200мм
        private StringRect[] _waneTitle;
        #endregion
        #region tables fields
        /// <summary>
        /// Tables whose widths, when present, widen the reserved context size in the non-standard
        /// layout.
        /// </summary>
        private Table _detailsTable;
        private Table _scrapsTable;
        private Table _edgesTable;
        #endregion
        // окно для отображения изображения
        protected MapView _view;

        /// <summary>
        /// Stores the inputs and writes mapNumber and amount into the shared ticket before any text
        /// is built. The ticket's cut lines get their nesting levels here, so Draw can colour them
        /// by level from the start.
        /// </summary>
        public DisplayDocument(IManufacturingTask task, ISawing operation, uint group, CuttingTicket ticket, uint amount, uint mapNumber)
        {
            _group = group;
            _task = task;
            _operation = operation;
            _view = new MapView();
            _ticket = ticket;
            _amount = amount;
            _numberInGroup = 1;
            _mapNumber = mapNumber;
            _ticket.MapNumber = mapNumber;
            _ticket.Amount = amount;
            _ticket.PatternStyle = ticket.PatternStyle;

            // Levels must be set before any Draw, because the cut line colour depends on them.
            MarkTicketLines(_ticket);
        }

        /// <summary>
        /// Builds a second document on the same task, operation and ticket. The constructor runs
        /// again, so cut levels are re-marked and MapNumber and Amount rewritten with the same
        /// values. Only the header strings below are cloned with StringRect.Copy, so the source
        /// must already have them, that is, CreateTextFields must have run. Billet size titles,
        /// stripe, flags, sawing lists and tables are not carried over, and _numberInGroup starts
        /// again at 1.
        /// </summary>
        public DisplayDocument Copy()
        {
            DisplayDocument doc = new DisplayDocument(_task, _operation, _group, _ticket, _amount, _ticket.MapNumber);

            doc._titleMap = _titleMap.Copy();
            doc._titleNum = _titleNum.Copy();
            doc._titleSheet = _titleSheet.Copy();
            doc._titleSheetFromSheets = _titleSheetFromSheets.Copy();
            doc._titleSheetNum = _titleSheetNum.Copy();
            doc._regimeString = _regimeString.Copy();
            doc._code = _code.Copy();
            doc._material = _material.Copy();
            doc._materialSize = _materialSize.Copy();
            // The wane array always holds four slots, as CreateMapFields builds it, so the copy
            // loop indexes 0 to 3 without a length check.
            doc._waneTitle = new StringRect[4];
            for (int i = 0; i < 4; ++i)
            {
                doc._waneTitle[i] = _waneTitle[i].Copy();
            }
            doc._ticketDetailsAmount = _ticketDetailsAmount.Copy();
            doc._ticketScrapAmount = _ticketScrapAmount.Copy();
            doc._ticketInfo = _ticketInfo.Copy();
            return doc;
        }

        /// <summary>
        /// Walks the stripe tree depth first and writes the depth into each cut line's Level: the
        /// root stripe's cuts get 0, its children's cuts 1, grandchildren's 2, and so on.
        /// </summary>
        private void MarkCutLines(Stripe stripe, uint level)
        {
            for (int i = 0; i < stripe._cuts.Count; ++i)
            {
                stripe._cuts[i].Level = level;
            }
            if (stripe._childs.Count == 0)
            {
                return;
            }
            // The level is raised once per tree depth, so siblings share the same level; leaves
            // return before this point.
            level++;
            for (int i = 0; i < stripe._childs.Count; ++i)
            {
                MarkCutLines(stripe._childs[i], level);
            }
        }
        /// <summary>
        /// The Stripe built here is not kept; the only effect is the Level values written onto the
        /// cut lines it lists.
        /// </summary>
        private void MarkTicketLines(CuttingTicket ticket)
        {
            Stripe stripe = new Stripe(ticket);
            MarkCutLines(stripe, 0);
        }
        private int GetCutLineNumber(Stripe stripe, CuttingLine cutLine, int number)
        {
            if (stripe._cuts.Contains(cutLine))
            {
                number++;
            }
            for (int i = 0; i < stripe._childs.Count; ++i)
            {
                number = GetCutLineNumber(stripe._childs[i], cutLine, number);
            }
            return number;
        }

        public CuttingTicket Ticket
        {
            get { return _ticket; }
        }
        /// <summary>
        /// Setter only: it replaces the current cut without touching the finished lists, unlike
        /// SetCurrentACut.
        /// </summary>
        public ACut CurrentACut
        {
            set { _currentACut = value; }
        }
        public uint Amount
        {
            get { return _amount; }
        }

         
    
    
        // вывод текста
        public void CreateTextFields(DisplayPreferences pref, uint ticket, uint fromTickets, PatternDisplayStyle style)
        {
            // карта №
            // номер карты
            // лист 1 из 5
            // 5 карт из 23
            // размеры
            // 200мм
            // данный раскрой применяется 10 раз
            CreateMapFields(pref, ticket, fromTickets, style);
        }
        /// <summary>
        /// Rebuilds the map number title, the map title and the barcode for a program number. With
        /// task 37, number 5, ticket 2 and fromTickets 9, the title starts "0037.0005 - 2",
        /// followed by the MapFromMaps text and "9 ". The barcode encodes "0037.0005". _code must
        /// already exist, which CreateMapFields ensures by creating it before calling here.
        /// </summary>
        public void UpdateMapFields(uint number, uint ticket, uint fromTickets)
        {
            // D4 pads each number to four digits with leading zeros, so the task and program parts
            // always have the same width.
            string text = string.Format("{0:D4}.{1:D4} - ", _task.Number, number);
            text += string.Format("{0}", ticket) + Properties.Strings.MapFromMaps + string.Format("{0} ", fromTickets);
            _titleNum = new StringRect(text);
            MapTitle(ticket, fromTickets);

            _ticket.ProgramNumber = number;
            string code = string.Format("{0:D4}.{1:D4}", _task.Number, number);
            // The barcode field holds the string produced by Code128.MakeBarcodeString, which is
            // meant to be drawn with the barcode font set on _code.
            _code._value = Code128.MakeBarcodeString(code);
        }
        /// <summary>
        /// The map title text is "TicketMapString ticket" followed by MapFromMaps and the total,
        /// for example " 2" and then "9 ".
        /// </summary>
        private void MapTitle(uint ticket, uint fromTickets)
        {
            string mapText = Properties.Strings.TicketMapString + string.Format(" {0}", ticket) + Properties.Strings.MapFromMaps + string.Format("{0} ", fromTickets);
            _titleMap = new StringRect(mapText);
        }
        /// <summary>
        /// Builds "Map N" plus MapFromMaps plus the amount from _numberInGroup and _amount; with
        /// sheet 3 of 10 the numbers read " 3 " and "10 ".
        /// </summary>
        public void TitleSheetFromSheets()
        {
            string SheetsText = Properties.Strings.Map + string.Format(" {0} ", _numberInGroup) + Properties.Strings.MapFromMaps + string.Format("{0} ", _amount.ToString());
            _titleSheetFromSheets = new StringRect(SheetsText);
        }
        /// <summary>
        /// Creates every header StringRect in one pass: map title, regime, barcode, sheet titles,
        /// billet size titles, material, wane labels and info line. RecalcLayout and DrawInfo later
        /// dereference these fields without null checks, so this must complete before layout.
        /// </summary>
        private void CreateMapFields(DisplayPreferences pref, uint ticket, uint fromTickets, PatternDisplayStyle style)
        {
            // карта
            // карт из ... (обрезок)
            MapTitle(ticket, fromTickets);
            uint number = _mapNumber;
            
            // The regime line comes from CommonReportDocument for the sawing operation and sits
            // one line below the sheet title in RecalcMapTitle.
            _regimeString = CommonReportDocument.RegimeString(_operation);
            // карта № (номер)
            // код штрих-кода
            _code = new StringRect(string.Empty);
            // _code is created empty with the barcode font first, because UpdateMapFields writes
            // its value and would fail on a null field.
            _code.Font = Settings.Default.BarCodeFont;
            // корректировка полей
            UpdateMapFields(number, ticket, fromTickets);
            

            // Both sheet title variants are built; DrawInfo picks one by _sheetFromSheets.
            _titleSheet = new StringRect(Properties.Strings.MapSheetString);
            _titleSheetNum = new StringRect(_amount.ToString());
            TitleSheetFromSheets();


            // размеры
            ISheetBillet billet = _ticket.Billet;
            SquareDimension sawnDimension = billet.Dimension;
            // Length and width titles use the billet's full dimension in the default length unit
            // and format "T"; they are drawn above and to the right of the billet.
            MeasuredValue lengthWithWane = new MeasuredValue(sawnDimension.Length, Properties.Settings.DefaultLengthUnit);
            MeasuredValue widthWithWane = new MeasuredValue(sawnDimension.Width, Properties.Settings.DefaultLengthUnit);
            _billetLengthTitle = new StringRect(lengthWithWane.ToString("T"));
            _billetWidthTitle = new StringRect(widthWithWane.ToString("T"));
            _material = new StringRect(billet.Material.Name);
            _material.Font = pref.MaterialNameFont;
            MeasuredValue length = new MeasuredValue(sawnDimension.Length, Settings.DefaultLengthUnit);
            MeasuredValue width = new MeasuredValue(sawnDimension.Width, Settings.DefaultLengthUnit);
            // The material size line uses format "C" for both values, inserted into
            // MaterialSizeFormat.
            string sizeString = string.Format(Properties.Strings.MaterialSizeFormat, length.ToString("C"), width.ToString("C"));
            // For offcut billets the scrap marker is appended, and any non-empty comment follows
            // in double quotes; a null or empty comment adds nothing.
            if (billet is ISheetScrap)
            {
                sizeString += Properties.Strings.MaterialIsScrap;
                string comment = (billet as ISheetScrap).Comment;
                if ((comment != null) && (comment.Length > 0))
                {
                    sizeString += " \"" + comment + "\"";
                }
            }
            _materialSize = new StringRect(sizeString);

            // обзолы
            _waneTitle = new StringRect[4];
            // Maps each ticket wane side i to a display slot nn. Layout places slot 0 at the left
            // edge near the top, slot 1 at the left edge at the bottom, and slots 2 and 3 above
            // the billet at left and right. Holzma swaps 0 and 1. Altendorf swaps 0 with 1 and 2
            // with 3. Standard keeps the order, and every other style swaps only 2 and 3. For
            // example, with Altendorf the value of side 2 lands in slot 3.
            for (int i = 0; i != 4; ++i)
            {
                int nn = i;
                if (style == PatternDisplayStyle.Holzma)
                {
                    if (i == 0)
                        nn = 1;
                    else if (i == 1)
                        nn = 0;
                }
                else if (style == PatternDisplayStyle.Altendorf)
                {
                    if (i == 0)
                        nn = 1;
                    else if (i == 1)
                        nn = 0;
                    else if (i == 2)
                        nn = 3;
                    else if (i == 3)
                        nn = 2;
                }
                else if (style == PatternDisplayStyle.Standard)
                {
                }
                else
                {
                    if (i == 2)
                        nn = 3;
                    else if (i == 3)
                        nn = 2;
                }
                // Wane is read in millimetres; sides whose value after conversion through the
                // default unit is below 1 get an empty string, so no label shows there.
                MeasuredValue wane = new MeasuredValue(_ticket.GetWane(i), MeasureSystem.Millimeter);
                if (wane.ConvertFromDefault(wane.BringToDefault) >= 1)
                {
                    _waneTitle[nn] = new StringRect(string.Format("{0:T}", wane));
                }
                else
                {
                    _waneTitle[nn] = new StringRect(string.Empty);
                }
            }
            // The info line is tab separated: execution date, material usage and waste as
            // percentages, then the cut count and length including wane cuts.
            StringBuilder info = new StringBuilder(100);
            info.AppendFormat("{0}{1}", _task.ExecutingTime.ToShortDateString(), "\t");
            info.AppendFormat("{0} {1}{2}", Properties.Strings.MaterialUsageString, _ticket.TotalUsage.ToString("P"), "\t");
            info.AppendFormat("{0} {1}{2}", Properties.Strings.WasteAmountString, _ticket.MaterialWaste.ToString("P"), "\t");
            // Totals add wane cuts to ordinary cuts; for 12 cuts and 2 wane cuts the count shown
            // is 14.
            uint totalCuts = _ticket.CutsCount + _ticket.WaneCuts;
            MeasuredValue totalCutLength = _ticket.CutsLength + _ticket.WaneCutLength;
            info.AppendFormat("{0} {1}", Properties.Strings.CutsAmountString,
                MeasureSystem.FormatItemsLength(totalCuts, totalCutLength));
            // With more than one application a grand total follows: 14 cuts on a map applied 5
            // times gives 70, and the cut length is multiplied by the same factor.
            if (_amount > 1)
            {
                info.AppendFormat("\t{0}: {1}", Properties.Strings.AllQuantity,
                    MeasureSystem.FormatItemsLength(totalCuts * _ticket.Amount, totalCutLength * _amount));
            }
            _ticketInfo = new StringRect(info.ToString());
            _ticketDetailsAmount = new StringRect(string.Empty);
            _ticketScrapAmount = new StringRect(string.Empty);
        }

        
        
        
        

        // расчёт геометрии разметки номера карты
        public DisplayDocument RecalcLayout(DrawingContext context, Rectangle blockRect)
        {
            // Computes the screen geometry for the map inside blockRect. It measures the header,
            // reserves space for header, titles and tables, scales the billet or stripe into the
            // view, and positions the size and wane titles around the resulting billet rectangle.
            // Draw calls this on every paint with the stored rectangle.
            _drawRect = blockRect;
            DisplayPreferences pref = DisplayPreferences.Instance;
            float padding = pref.Padding;

            Font textFont = pref.TextFont;
            // The header is measured first, because its heights decide where the billet drawing
            // starts.
            RecalcMapTitle(context);

                // Wane and size titles are measured before positioning, since their widths and
                // heights set their offsets from the billet edges.
                for (int n = 0; n != 4; ++n)
                {
                    _waneTitle[n].RecalcSize(context._graphics, textFont);
                }
                if (_billetLengthTitle != null)
                {
                    _billetLengthTitle.RecalcSize(context._graphics, textFont);
                }
                if (_billetWidthTitle != null)
                {
                    _billetWidthTitle.RecalcSize(context._graphics, textFont);
                }
                // карта
                // карта № (номер)
                // код штрих-кода
                // лист ...
                float y = Math.Max(_code._size.Height, _titleSheet._size.Height + _titleNum._size.Height);
                // The header height is the largest of the barcode height, the two stacked title
                // rows, and the material name and size lines plus 5 pixels.
                y = Math.Max(y, _material.Height + _materialSize.Height + 5);
                // The billet starts below the header, the regime line and the length title, and is
                // indented left by padding plus the wane font height, leaving room for the
                // vertical wane labels. With padding 10 and a wane font height of 12 the billet
                // starts at X 22.
                float w = _billetLengthTitle != null ? _billetLengthTitle.Height : 0;
                PointF topLeft = new PointF(padding + pref.WaneSizeFont.Height, y + _regimeString._size.Height + w );
                // With _canPovorot the header is not drawn, so the billet starts right at the
                // padding corner.
                if (_canPovorot)
                {
                    topLeft.X = padding;
                    topLeft.Y = padding;
                }
                // Vertical space reserved outside the billet: everything above it plus one text
                // line.
                float billetLength = topLeft.Y + textFont.Height;
                float beginY = 0, beginX =0;
                int calculateStep = 0;
                SizeF contextSize;
                // The standard layout reserves only the width title's height on the right. The
                // other layout reserves the width title's width plus the wider of the details and
                // scraps tables and a padding gap; no gap is added when there are no tables.
                if (Settings.Default.PrintMapLayoutStandard)
                {
                    contextSize = new SizeF(padding + padding + _billetWidthTitle.Height, padding + padding + billetLength);
                }
                else
                {
                    beginX = 0;
                    if (_detailsTable != null && _scrapsTable != null)
                    {
                        beginX = Math.Max(_detailsTable.Size.Width, _scrapsTable.Size.Width);
                    }
                    else if (_scrapsTable != null)
                    {
                        beginX = _scrapsTable.Size.Width;
                    }
                    else if (_detailsTable != null)
                    {
                        beginX = _detailsTable.Size.Width;
                    }
                    if (beginX > 0)
                    {
                        beginX += padding;
                    }
                    contextSize = new SizeF(padding + padding + _billetWidthTitle.Width + beginX, padding + padding + billetLength);
                }
                // With a stripe the view is scaled to the stripe's dimension, wane and offset;
                // otherwise to the whole billet at offset zero.
                if (_stripe != null)
                {
                    _view.AdjustScaling(context._viewRect, topLeft, contextSize,
                        _stripe.Dimension(), _stripe.Wane,
                        _stripe.X, _stripe.Y,
                        _ticket.PatternStyle, beginY);
                }
                else
                {
                    _view.AdjustScaling(context._viewRect, topLeft, contextSize,
                        _ticket.Billet.Dimension, _ticket.Billet.Wane,
                        MeasuredValue.zero, MeasuredValue.zero,
                        _ticket.PatternStyle, beginY);
                }
                // The length title is centred horizontally over the billet and sits just above it;
                // the width title is to the right of the billet, offset by its own height and
                // centred vertically.
                _billetLengthTitle.PagePosition = new PointF(
                    _view.MiddlePoint.X - _billetLengthTitle.Width / 2.0f,
                    _view.BilletRect.Y - _billetLengthTitle.Height);
                _billetWidthTitle.PagePosition = new PointF(
                    (_view.BilletRect.Right) + _billetWidthTitle.Height,
                    _view.MiddlePoint.Y - _billetWidthTitle.Height / 2.0f);
                // Wane slots 0 and 1 sit on the left edge. Slot 0 is moved down by its own width,
                // which suits vertical text drawn from the top; slots 2 and 3 sit one text height
                // above the billet at its left and right corners.
                _waneTitle[0].PagePosition = new PointF(_view.BilletRect.Left, _view.BilletRect.Top + _waneTitle[0].Width);
            _waneTitle[1].PagePosition = new PointF(_view.BilletRect.Left, _view.BilletRect.Bottom);
            float yy = _view.BilletRect.Y - _waneTitle[0].Height;
            _waneTitle[2].PagePosition = new PointF(_view.BilletRect.Left, yy);
            _waneTitle[3].PagePosition = new PointF(_view.BilletRect.Right - _waneTitle[3].Width, yy);

            if (calculateStep != 0)
            {
                _childDocument = Copy();
                _childDocument._detailsTable = _detailsTable;
                _detailsTable = null;
                _childDocument._scrapsTable = _scrapsTable;
                _scrapsTable = null;
                _childDocument._edgesTable = _edgesTable;
                _edgesTable = null;
            }
            // Returns the child document field, which stays null unless a child was created.
            return _childDocument;
        }
        /// <summary>
        /// Lays out the header left to right and top to bottom: the map number goes right of the
        /// map title; the sheet title goes one text line below the map title with its number beside
        /// it; the regime goes one line lower; the barcode goes right of the widest of these;
        /// material text follows the barcode. Sizes are measured before positions, because each
        /// position uses the previous item's size.
        /// </summary>
        private void RecalcMapTitle(DrawingContext context)
        {
            DisplayPreferences pref = DisplayPreferences.Instance;
            Font pageFont = pref.TextFont;
            float padding = pref.Padding;
            Font bigFont = pref.BoldFont;

            _titleMap.RecalcSize(context._graphics, pageFont);
            _titleNum.RecalcSize(context._graphics, bigFont);
            // Separated from the map title by one padding on the right; measured in the bold font,
            // so its height can exceed the plain title's.
            _titleNum.PagePosition = _titleMap.PageTopRight + new SizeF(padding, 0);

            _titleSheet.RecalcSize(context._graphics, pageFont);
            _titleSheet.PagePosition = _titleMap.PagePosition + new SizeF(0, pageFont.Height);
            _titleSheetNum.RecalcSize(context._graphics, bigFont);
            _titleSheetNum.PagePosition = _titleSheet.PageTopRight + new SizeF(padding, 0);

            _titleSheetFromSheets.RecalcSize(context._graphics, pageFont);
            // Shares the sheet title's position, since DrawInfo draws either this or the sheet
            // title and number, never both.
            _titleSheetFromSheets.PagePosition = _titleSheet.PagePosition;

            _regimeString.RecalcSize(context._graphics, pageFont);
            _regimeString.PagePosition = _titleSheet.PagePosition + new SizeF(0, pageFont.Height);

            _code.RecalcSize(context._graphics, pref.BarcodeFont);
            // The barcode starts at the rightmost end of the sheet, number and regime lines, level
            // with the top of the number title.
            float maxWidth = Math.Max(_titleSheet.PageTopRight.X, _titleNum.PageTopRight.X);
            maxWidth = Math.Max(maxWidth, _regimeString.PageTopRight.X);
            PointF code = new PointF(maxWidth, _titleNum.PageTopRight.Y);
            // Padding is added before and after the barcode only when there is text to its left;
            // with everything at X 0 no gap is inserted.
            if (code.X > 0)
                code += new SizeF(padding, 0);
            _code.PagePosition = code;
            if (code.X > 0)
                code += new SizeF(padding, 0);
            // After this step, code marks the right end of the barcode, where the material block
            // begins.
            code += new SizeF(_code._size.Width, 0);
            _material.RecalcSize(context._graphics, _material.Font);
            // The material size line starts at the end of the barcode, and the name is placed one
            // padding further right and one line height lower.
            _material.PagePosition = code + new SizeF(padding, _material._size.Height);
            _materialSize.RecalcSize(context._graphics, pref.MaterialSizeFont);
            _materialSize.PagePosition = code;
        }
        private void RecalcTables(DrawingContext context)
        {
            DisplayPreferences pref = DisplayPreferences.Instance;
            Font font = pref.TableContentFont;

            _ticketDetailsAmount.RecalcSize(context._graphics, font);
            _ticketScrapAmount.RecalcSize(context._graphics, font);
            _ticketInfo.RecalcSize(context._graphics, font);
        }

        /// <summary>
        /// Equals the rectangle of the last RecalcLayout call; empty until layout has run.
        /// </summary>
        public override SizeF Size
        {
            get
            {
                return _drawRect.Size;
            }
        }

        /// <summary>
        /// Tests whether a cut line, including its kerf, lies fully inside the stripe. A vertical
        /// kerf spans StartX to StartX + Width; a horizontal one spans EndY − Width to EndY. With a
        /// stripe at X 0 of length 1000, a vertical 4 mm cut at 996 ends at 1000 and is inside; at
        /// 998 it ends at 1002 and is left out. Without a stripe every line counts as inside.
        /// </summary>
        private bool InStripe(CuttingLine line)
        {
            if (_stripe == null)
            {
                return true;
            }
            MeasuredValue x1 = line.StartX;
            MeasuredValue x2 = line.EndX;
            MeasuredValue y1 = line.StartY;
            MeasuredValue y2 = line.EndY;
            if (line.IsVertical)
            {
                x2 = x1 + line.Width;
            }
            else
            {
                y1 = y2 - line.Width;
            }
            MeasuredValue x = _stripe.X;
            MeasuredValue w = _stripe.Width;
            MeasuredValue y = _stripe.Y;
            MeasuredValue l = _stripe.Length;

            // Stripe Length runs along X and Width along Y; both ends must be inside, so lines
            // crossing the stripe border are skipped.
            if (x1 >= x && x2 <= (x + l) && y1 >= y && y2 <= (y + w))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Paints the full map. The turn flags are reset and set first, then layout runs, then the
        /// layers are filled back to front: wane and billet backgrounds, scraps, defects, details,
        /// cut lines on top, then wane border and titles, and finally the header when not under
        /// _canPovorot.
        /// </summary>
        public override void Draw(IPrintContext printContext)
        {
            _view._turn = false;
            // Quarter turn applies only under _canPovorot with a current cut that is vertical;
            // both flags are reset on every call, so a previous draw's turn does not linger.
            if (_canPovorot && _currentACut != null && _currentACut._cut != null && _currentACut._cut.IsVertical)
            {
                _view._turn = true;
            }

            _view._turn180 = false;
            // Half turn applies under _canPovorot when the current cut has ripFence off.
            if(_canPovorot && _currentACut != null && !_currentACut.ripFence)
            {
                _view._turn180 = true;
            }

            DrawingContext context = (DrawingContext)printContext;
            // The printContext must be a DrawingContext, because the cast throws otherwise.
            RecalcLayout(context, _drawRect);
            // The whole billet is filled with the wane brush and the ticket area inside it with
            // the billet brush, so the margin between them shows the wane colour.
            context._graphics.FillRectangle(context.WaneBrush, _view.BilletRect);
            context._graphics.FillRectangle(context.BilletBrush, _view.TicketRect);
            DrawScraps(context);
            DrawDefects(context);
            DrawDetails(context);

                // Vertical lines get the cross-cut pens only when the cross-cut and direct-cut
                // blades differ in thickness. The operation's regime is checked before the
                // machine, and when neither exists all lines use the plain cut pen.
                bool drawHorizontalCrossCuttingLines = true;
                if (_operation.Regime != null)
                {
                    drawHorizontalCrossCuttingLines = (_operation.Regime.CrossCut.BladeThickness == _operation.Regime.DirectCut.BladeThickness);
                }
                else if (_operation.Machine != null)
                {
                    drawHorizontalCrossCuttingLines = (_operation.Machine.CrosscutBladeWidth == _operation.Machine.CutBladeWidth);
                }
                foreach (CuttingLine cutLine in _ticket.CuttingLines)
                {
                    if (InStripe(cutLine))
                    {
                        Pen pen;
                        bool current = false, cutted = false;
                        // A line is current when it is the current cut's line, and finished when
                        // it appears in _cuts; without a current cut every line is pending.
                        if (_currentACut != null && _currentACut._cut != null)
                        {
                            if (cutLine == _currentACut._cut)
                            {
                                current = true;
                            }
                            else
                            {
                                for (int c = 0; c < _cuts.Count; ++c)
                                {
                                    if (cutLine == _cuts[c])
                                    {
                                        cutted = true;
                                        break;
                                    }
                                }
                            }
                        }

                        pen = context.CutLinePen;

                        // When the cross-cut pens apply, current, finished and pending vertical
                        // lines each get their own pen.
                        if (cutLine.IsVertical && !drawHorizontalCrossCuttingLines)
                        {
                            if (current)
                            {
                                pen = context.CutCrossPenSawn;
                            }
                            else if (cutted)
                            {
                                pen = context.CutCrossPenSawed;
                            }
                            else
                            {
                                pen = context.CutCrossPen;
                            }
                        }
                        // The pen is cloned so setting its colour and width does not change the
                        // shared pen held by the context.
                        Pen pen1 = (Pen)pen.Clone();
                        Settings pref = Settings.Default;
                        // Level colouring applies only when ViewCutLevels is on and the level is
                        // above 0. Levels 1 to 3 use their own setting colours and deeper levels
                        // are red; the current and finished colours set below override it.
                        if (cutLine.Level > 0 && pref.ViewCutLevels)
                        {
                            if (cutLine.Level == 0)
                            {
                                pen1.Color = pref.CutLineColorLevel0;
                            }
                            else if (cutLine.Level == 1)
                            {
                                pen1.Color = pref.CutLineColorLevel1;
                            }
                            else if (cutLine.Level == 2)
                            {
                                pen1.Color = pref.CutLineColorLevel2;
                            }
                            else if (cutLine.Level == 3)
                            {
                                pen1.Color = pref.CutLineColorLevel3;
                            }
                            else
                            {
                                pen1.Color = Color.Red;
                            }
                        }
                        if (current)
                        {
                            pen1.Color = pref.CutLineColorSawn;
                        }
                        else if (cutted)
                        {
                            pen1.Color = pref.CutLineColorSawed;
                        }

                        // The pen width is the kerf width in screen units, and the line is later
                        // shifted by half of it. For a 6-pixel kerf the pen is 6 wide and the line
                        // moves 3 pixels, so one stroke edge lies on the mapped coordinate instead
                        // of straddling it.
                        float width = _view.ScreenLength(cutLine.Width);
                        pen1.Width = width;
                        width = (float)((double)width / 2.0d);
                        PointF start;
                        PointF end;
                        // Each style maps ticket coordinates with its own CalcPosition method, and
                        // the shift direction follows it. Altendorf moves vertical lines left and
                        // horizontal lines up; Standard moves right and down; Holzma moves right
                        // and up; any other style moves left and down.
                        if (_ticket.PatternStyle == PatternDisplayStyle.Altendorf)
                        {
                            start = _view.CalcPositionAltendorf(cutLine.StartX, cutLine.StartY, true);
                            end = _view.CalcPositionAltendorf(cutLine.EndX, cutLine.EndY, true);
                            if (cutLine.IsVertical)
                            {
                                start.X -= width;
                                end.X -= width;
                            }
                            else
                            {
                                start.Y -= width;
                                end.Y -= width;
                            }

                        }
                        else if (_ticket.PatternStyle == PatternDisplayStyle.Standard)
                        {
                            start = _view.CalcPositionStandard(cutLine.StartX, cutLine.StartY, true);
                            end = _view.CalcPositionStandard(cutLine.EndX, cutLine.EndY, true);
                            if (cutLine.IsVertical)
                            {
                                start.X += width;
                                end.X += width;
                            }
                            else
                            {
                                start.Y += width;
                                end.Y += width;
                            }
                        }
                        else if (_ticket.PatternStyle == PatternDisplayStyle.Holzma)
                        {
                            start = _view.CalcPositionHolzma(cutLine.StartX, cutLine.StartY, true);
                            end = _view.CalcPositionHolzma(cutLine.EndX, cutLine.EndY, true);
                            if (cutLine.IsVertical)
                            {
                                start.X += width;
                                end.X += width;
                            }
                            else
                            {
                                start.Y -= width;
                                end.Y -= width;
                            }
                        }
                        else
                        {
                            start = _view.CalcPositionRightDown(cutLine.StartX, cutLine.StartY, true);
                            end = _view.CalcPositionRightDown(cutLine.EndX, cutLine.EndY, true);
                            if (cutLine.IsVertical)
                            {
                                start.X -= width;
                                end.X -= width;
                            }
                            else
                            {
                                start.Y += width;
                                end.Y += width;
                            }
                        }
                        PointF start1 = start;
                        PointF end1 = end;

                        // The quarter turn is applied first and the half turn to its result, so
                        // both can combine; the same order is used for detail rectangles in
                        // DrawBlock.
                        if (_view._turn)
                        {
                            start1 = _view.CalcTurnPosition(start.X, start.Y);
                            end1 = _view.CalcTurnPosition(end.X, end.Y);
                        }

                        if (_view._turn180)
                        {
                            start1 = _view.CalcTurn180Position(start1.X, start1.Y);
                            end1 = _view.CalcTurn180Position(end1.X, end1.Y);
                        }
                        context._graphics.DrawLine(pen1, start1, end1);
                    }
                }
               
                    // Wane border and titles are drawn after the cut lines, so the black trim
                    // lines stay visible over them.
                    DrawWane(context, _ticket.PatternStyle);
                
                if (!_canPovorot)
                {
                    DrawInfo(context);
                }
        }

        /// <summary>
        /// Loads the label template for details or offcuts from the configured file. If that file
        /// is missing, OpenXml is called with the detail template setting and its result is used as
        /// the path; a null or empty result, or a failed LoadXml, gives null, and callers then
        /// print nothing.
        /// </summary>
        private CyteRel.WinApp.Label.Label getLabel(bool detail)
        {
            CyteRel.WinApp.Label.Label label = new CyteRel.WinApp.Label.Label();
            string path;
            if (detail)
            {
                path = Properties.Settings.Default.LabelTemplateDetailFile;  
            }
            else
            {
                path = Properties.Settings.Default.LabelTemplateScrapFile;
            }

            if (!File.Exists(path))
            {
                path = label.OpenXml(Properties.Settings.Default.LabelTemplateDetailFile);
                if (String.IsNullOrEmpty(path))
                {
                    return null;
                }
            }

            if (!label.LoadXml(path))
            {
                return null;
            }
            return label;
        }
        /// <summary>
        /// Finds the detail placement under a click point and, after an OK/Cancel question, prints
        /// its label. Returns true only when a label was sent to PrintDetail; a miss, a missing
        /// template or Cancel all return false.
        /// </summary>
        public bool PrintDetailLabel(Point pt)
        {

            foreach (DetailBlock block in _ticket.Blocks)
            {
                foreach (DetailBlock.DetailPlacement p in block.Details)
                {
                    // DetailLocation gives the bottom corner, so the hit rectangle is lifted by
                    // its height to make that point its bottom-left, matching the unturned
                    // rectangle DrawBlock fills.
                    PointF detailLocation = DetailLocation(p);
                    SizeF size = _view.CalcSize(p.Length, p.Width);
                    RectangleF rect = new RectangleF(detailLocation, size);
                    rect.Offset(0, -size.Height);
                    if (rect.Contains(pt))
                    {
                        PrintingLabel printingLabel = new PrintingLabel();
                        // The label is printed for the detail returned by the block's GetDetail(0,
                        // 0), and its name, code and number fill the confirmation text.
                        CuttingDetail thisDetail = block.GetDetail(0, 0).Detail;
                        var label = getLabel(true);
                        if (label == null)
                        {
                            return false;
                        }
                        DialogResult result = MessageBox.Show(Properties.Strings.PrintDetailLabel + string.Format("{0} «{1}» ", Properties.Strings.detailName, thisDetail.Name) +
                            string.Format("{0} «{1}» ", Properties.Strings.detailCode, thisDetail.Code) + string.Format("{0} «{1}»", Properties.Strings.detailNumber, thisDetail.Number) + "?", string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (result != DialogResult.OK)
                        {
                            return false;
                        }
                        printingLabel.PrintDetail(thisDetail, _mapNumber, label, _operation);
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Prints a label for the offcut under the click. Usable offcuts are numbered from 1 in
        /// ticket order, as DrawScraps numbers them; waste gets no label. The search stops at the first offcut with laser holes, so offcuts after it cannot
        /// be picked.
        /// </summary>
        public bool PrintScrapLabel(Point pt)
        {
            // Ordinal of the usable offcut being tested, raised before the hit test, so the first
            // usable offcut is 1.
            int number = 0;
            foreach (Scrap scrap in _ticket.Scraps)
            {
                if (scrap._laserHoleList.Count > 0)
                {
                    break;
                }
                if (!scrap.Usable)
                    continue;
                number += 1;
                // Same hit rectangle construction as for details: ScrapLocation plus CalcSize,
                // lifted by the height so the location is the bottom-left corner.
                PointF detailLocation = ScrapLocation(scrap);
                SizeF size = _view.CalcSize(scrap.Length, scrap.Width);
                RectangleF rect = new RectangleF(detailLocation, size);
                rect.Offset(0, -size.Height);
                if (rect.Contains(pt))
                {
                    PrintingLabel printingLabel = new PrintingLabel();
                    var label = getLabel(false);
                    if (label == null)
                    {
                        return false;
                    }
                    DialogResult result = MessageBox.Show(Properties.Strings.PrintScrapLabel + string.Format("{0} «{1}»", Properties.Strings.detailNumber, number) + "?", string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result != DialogResult.OK)
                    {
                        return false;
                    }
                    printingLabel.PrintScrap(scrap, number, _mapNumber, label, _operation);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Squared distance; the square root is skipped because the values are only compared with
        /// each other.
        /// </summary>
        private float Calc_d2(PointF p1, PointF p2)
        {
            return (p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y);
        }
        private float Min(float d1, float d2, float d3, float d4)
        {
            return Math.Min(Math.Min(Math.Min(d1, d2), d3), d4);
        }
        /// <summary>
        /// Maps a point into a rotated placement: (x, y) becomes (w − y, x). With w 600, the point
        /// (100, 50) becomes (550, 100).
        /// </summary>
        private void Swap(ref PointF p, float w)
        {
            float y = p.Y;
            p.Y = p.X;
            p.X = w - y;
        }
        /// <summary>
        /// Joins p to path at their nearest ends and returns path. The end pair with the smallest
        /// squared distance decides the flips. Start to start reverses path. Start to end reverses
        /// both. End to end reverses p. End to start needs nothing. For a path from (0,0) to (10,0)
        /// and p from (10,20) to (10,5), end to end is closest (25), so p is reversed and the
        /// joining line is 5 long. Both paths must hold at least one point. On a tie the earlier
        /// case in that order wins.
        /// </summary>
        private GraphicsPath AddToPath(GraphicsPath path, GraphicsPath p)
        {
            PointF[] pathPoints = path.PathPoints;
            PointF[] addPoints = p.PathPoints;
            int addCount = p.PointCount;
            int pathCount = path.PointCount;
            float startStart = Calc_d2(pathPoints[0], addPoints[0]);
            float startEnd = Calc_d2(pathPoints[0], addPoints[addCount - 1]);
            float endStart = Calc_d2(pathPoints[pathCount - 1], addPoints[0]);
            float endEnd = Calc_d2(pathPoints[pathCount - 1], addPoints[addCount - 1]);
            float min = Min(startStart, startEnd, endStart, endEnd);
            if (min == startStart)
            {
                path.Reverse();
            }
            else if (min == startEnd)
            {
                path.Reverse();
                p.Reverse();
            }
            else if (min == endEnd)
            {
                p.Reverse();
            }
            // AddPath with connect true links the new figure to the last one, so the contour stays
            // a single connected figure.
            path.AddPath(p, true);
            return path;
        }
        /// <summary>
        /// Like AddToPath, but the existing path is never reversed: only p is flipped when its end
        /// is nearer to the path's end than its start is. This keeps the direction fixed once the
        /// first two pieces are joined.
        /// </summary>
        private GraphicsPath AddToPath1(GraphicsPath path, GraphicsPath p)
        {
            PointF[] pathPoints = path.PathPoints;
            PointF[] addPoints = p.PathPoints;
            int addCount = p.PointCount;
            int pathCount = path.PointCount;
            float endStart = Calc_d2(pathPoints[pathCount - 1], addPoints[0]);
            float endEnd = Calc_d2(pathPoints[pathCount - 1], addPoints[addCount - 1]);
            if (Math.Min(endStart, endEnd) == endEnd)
            {
                p.Reverse();
            }
            path.AddPath(p, true);
            return path;
        }

        /// <summary>
        /// Builds one closed outline from a detail contour's arcs and line runs, mapped into screen
        /// space relative to the detail's bottom-left point. It optionally fills the outline, then
        /// strokes it with the context's contour pen, dashed when hidden. A null contour draws
        /// nothing.
        /// </summary>
        private void DrawContour(DrawingContext context, DetailContour contour, PointF detailPosition, DetailBlock.DetailPlacement detailPlacement, bool hidden, Brush drawBrush)
        {
            if (contour == null)
            {
                return;
            }
            float length = (float)detailPlacement.Length.ToMillimeter;
            float width = (float)detailPlacement.Width.ToMillimeter;
            bool rotated = detailPlacement.Rotated;

            GraphicsPath path = new GraphicsPath();
            // ContourPen belongs to the context and is shared; its DashStyle is saved here and
            // restored at the end.
            Pen pen = context.ContourPen;
            DashStyle style = pen.DashStyle;
            if (hidden)
            {
                pen.DashStyle = DashStyle.Dash;
            }

            // n counts the pieces already in the path. The first piece becomes the path; pieces
            // from list element 1 join through AddToPath, which may reverse what was built so far;
            // later pieces use AddToPath1, which keeps the path's direction.
            int n=0;
            for (int i = 0; i < contour._listContour.Count; i++)
            {
                // An arc's points go through Swap when the placement is rotated, then through
                // CalcPoint. AddCurve then draws a smooth curve through them.
                Arc arc1 = contour._listContour[i] as Arc;
                if (arc1 != null)
                {
                    List<PointF> list1 = new List<PointF>();
                    
                    for (int p = 0; p < arc1._points.Count; p++)
                    {
                        PointF point1 = new PointF((float)arc1._points[p].X, (float)arc1._points[p].Y);
                        if (rotated)
                        {
                            Swap(ref point1, (float)length);
                        }
                        PointF pt1 = _view.CalcPoint(detailPosition, point1);
                        list1.Add(pt1);
                    }
                    GraphicsPath path1 = new GraphicsPath();
                    path1.AddCurve(list1.ToArray());
                    
                        if (n == 0)
                        {
                            path = path1;
                            n++;
                        }
                        else if(i == 1)
                        {
                            path = AddToPath(path, path1);
                            n++;
                        }
                        else
                        {
                            path = AddToPath1(path, path1);
                            n++;
                        }
                }
                else
                {
                    Lines lines = contour._listContour[i] as Lines;
                    if (lines != null)
                    {
                        
                        // A line run is split into consecutive point pairs, and each pair becomes
                        // its own one-segment piece joined to the path like an arc.
                        for (int j = 0; j + 1 < lines.listLinePoints.Count; j++)
                        {
                            PointF point1 = new PointF((float)lines.listLinePoints[j]._x.ToMillimeter, (float)lines.listLinePoints[j]._y.ToMillimeter);
                            PointF point2 = new PointF((float)lines.listLinePoints[j + 1]._x.ToMillimeter, (float)lines.listLinePoints[j + 1]._y.ToMillimeter);
                            if (rotated)
                            {
                                Swap(ref point1, length);
                                Swap(ref point2, length);
                            }
                            GraphicsPath path1 = new GraphicsPath();
                            PointF pt1 = _view.CalcPoint(detailPosition, point1);
                            PointF pt2 = _view.CalcPoint(detailPosition, point2);
                            path1.AddLine(pt1, pt2);
                            if ( n== 0)
                            {
                                path = path1;
                                n++;
                            }
                            else if(i == 1)
                            {
                                path = AddToPath(path, path1);
                                n++;
                            }
                            else
                            {
                                path = AddToPath1(path, path1);
                                n++;
                            }
                        }
                    }

                    
                }
            }
            // Closing the figure adds the closing edge from the last point back to the first.
            path.CloseFigure();
            if (drawBrush != null)
            {
                context._graphics.FillPath(drawBrush, path);
            }
            context._graphics.DrawPath(pen, path);
            // Restoring the dash style matters because the same pen draws later contours and saw
            // cuts; otherwise one hidden milling would leave every following outline dashed.
            pen.DashStyle = style;
        }

        /// <summary>
        /// Draws one straight saw cut on a detail: from its base point along its direction times
        /// its length. A base of (10, 20), direction (1, 0) and length 300 ends at (310, 20).
        /// Hidden cuts are dashed and the pen's style is restored afterwards.
        /// </summary>
        private void DrawSawCut(DrawingContext context, StraigtSawCut sawcut, PointF detailPosition, DetailBlock.DetailPlacement detailPlacement)
        {
            if (sawcut == null)
            {
                return;
            }
            double length = detailPlacement.Length.ToMillimeter;
            bool rotated = detailPlacement.Rotated;
            // With the stripe rotated, the placement width becomes the swap length and the
            // rotation flag is inverted, so the cut follows the rotated detail.
            if (_stripeRotated == true)
            {
                length = detailPlacement.Width.ToMillimeter;
                rotated = !rotated;
            }
            Pen pen = context.ContourPen;
            DashStyle style = pen.DashStyle;
            if (sawcut.Hidden)
            {
                pen.DashStyle = DashStyle.Dash;
            }
            float x1 = (float)sawcut._base._x.ToMillimeter;
            float y1 = (float)sawcut._base._y.ToMillimeter;
            float d = (float)sawcut._len.ToMillimeter;
            float x2 = (float)sawcut._dir._x * d;
            float y2 = (float)sawcut._dir._y * d;
            PointF pt1 = new PointF(x1, y1);
            PointF pt2 = new PointF(x1 + x2, y1 + y2);
            if (rotated)
            {
                Swap(ref pt1, (float)length);
                Swap(ref pt2, (float)length);
            }
            context._graphics.DrawLine(pen, _view.CalcPoint(detailPosition, pt1), _view.CalcPoint(detailPosition, pt2));
            pen.DashStyle = style;
        }


        //рисует контуры детали для напила
        
        
        public void DrawBlock(DrawingContext context, DetailBlock block)
        {
            Font baseFont = Settings.Default.TicketFont;


            // For each placement inside the stripe: build the size and number texts, choose the
            // brush from sawing state, fill the turned rectangle, draw preprocessing outlines,
            // then fit the texts in up to three attempts with smaller fonts or a combined "L×W"
            // string. The number is drawn last in every case.
            foreach (DetailBlock.DetailPlacement p in block.Details)
            {
                CuttingDetail detail = p.Detail;
                // Placements outside the current stripe are skipped entirely, so no text or
                // outline appears for them.
                if (InStripe(detail, p.Rotated) == false)
                {
                    continue;
                }
                bool red = false;
                // Both strings start as Strings.Demo and are passed by ref to
                // DimentionFormatter.GetDetailDimension, which fills them from the placement.
                string length = Properties.Strings.Demo;
                string width = Properties.Strings.Demo;
                DimentionFormatter.GetDetailDimension(p, ref length, ref width);
                // With the stripe rotated the two texts swap places, so the horizontal label still
                // shows the dimension along the screen's X axis.
                if (_stripeRotated)
                {
                    string t = length;
                    length = width;
                    width = t;
                }

                // With MapDetailsEdges on, edge text is appended in parentheses. For a rotated
                // placement EdgeHig goes with length and EdgeLen with width, the reverse of the
                // unrotated case.
                if (Settings.Default.MapDetailsEdges)
                {
                    if (p.Rotated)
                    {
                        if (!String.IsNullOrEmpty(detail.EdgeHig))
                            length = length + " (" + detail.EdgeHig + ")";
                        if (!String.IsNullOrEmpty(detail.EdgeLen))
                            width = width + " (" + detail.EdgeLen + ")";
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(detail.EdgeLen))
                            length = length + " (" + detail.EdgeLen + ")";
                        if (!String.IsNullOrEmpty(detail.EdgeHig))
                            width = width + " (" + detail.EdgeHig + ")";
                    }
                }

                StringRect m_length = new StringRect(length);
                StringRect m_width = new StringRect(width);
                StringRect m_number = null;
                // The centre label is the detail code, trimmed, when MapDetailsCode is set,
                // otherwise the detail number.
                if (Settings.Default.MapDetailsCode)
                {
                    m_number = new StringRect(detail.Code.Trim());
                }
                else
                {
                    m_number = new StringRect(detail.DetailNumber.ToString());
                }
                if (red)
                {
                    m_length._brush = Brushes.Red;
                    m_width._brush = Brushes.Red;
                    m_number._brush = Brushes.Red;
                }
                m_length.Font = Settings.Default.DetailSizeFont;
                m_width.Font = Settings.Default.DetailSizeFont;
                m_number.Font = Settings.Default.DetailNumberFont;
                // A detail is finished when an entry in _details has the same number and X/Y
                // offsets; matching all three tells apart repeated copies of one detail.
                Brush blockBrush = context.BlockBrush;
                
                //checing - if detail cutted
                for (int a = 0; a < _details.Count; ++a)
                {
                    if (_details[a].DetailNumber == detail.DetailNumber &&
                        _details[a].OffsetX == detail.OffsetX && _details[a].OffsetY == detail.OffsetY)
                    {
                        blockBrush = context.BlockBrushSawed;
                        break;
                    }
                }
                // Details of the current cut override the finished brush with the sawn brush, so
                // the part being cut stands out even if already listed as finished.
                if (_currentACut != null && _currentACut._cut != null)
                {
                     for (int c = 0; c < _currentACut._cut._details.Count; ++c)
                    {
                        CuttingDetail cut_detail = _currentACut._cut._details[c];
                        if (cut_detail.DetailNumber == detail.DetailNumber && cut_detail.OffsetX == detail.OffsetX &&
                            cut_detail.OffsetY == detail.OffsetY)
                        {
                            blockBrush = context.BlockBrushSawn;
                            break;
                        }
                    }
                }
                SizeF size = _view.CalcSize(p.Length, p.Width);
                PointF x = DetailLocation(p);
                // DetailLocation returns the bottom corner in screen space, so the rectangle's top
                // is that Y minus the height.
                RectangleF xx = new RectangleF(x.X, x.Y - size.Height, size.Width, size.Height);
                if (_view._turn)
                {
                    xx = _view.CalcTurnRectangle(xx);
                }

                if (_view._turn180)
                {
                    xx = _view.CalcTurn180Rectangle(xx);
                }

                // After turning, x is reset to the bottom-left of the turned rectangle, and size
                // to its size, so all labels and outlines follow the turned shape.
                x.X = xx.X;
                x.Y = xx.Y + xx.Height;
                // The middle Y is top plus 1.5 heights, because the number label is later moved up
                // by one height. With top 100, height 40 and a number 12 high: 160 − 6 = 154, then
                // − 40 = 114, centred at 120.
                PointF middlePoint = new PointF(xx.X + xx.Width / 2.0f, xx.Y + 3.0f * xx.Height / 2.0f);
                size = new SizeF(xx.Width, xx.Height);
                context._graphics.FillRectangle(blockBrush, xx);
                m_length.PagePosition = x;
                m_width.PagePosition = x;
                m_number.RecalcSize(context._graphics, m_number.Font);
                m_number.PagePosition = new PointF(middlePoint.X - m_number.Width / 2, middlePoint.Y - m_number.Height / 2);
                m_length.RecalcSize(context._graphics, m_length.Font);
                m_width.RecalcSize(context._graphics, m_width.Font);
                m_number.PagePosition += new SizeF(0, -size.Height);
                // The length label moves from the bottom-left corner to the top edge, centred. A
                // 200-wide rectangle with a 60-wide label moves it 70 right.
                m_length.PagePosition += new SizeF(size.Width / 2 - m_length.Width / 2, -size.Height);
                //вывод контура детали
                if (detail.Preprocessing != null)
                {
                    if (detail.Preprocessing.Contour != null)
                    {
                        // The contour is filled with context.BlockBrush and stroked over the
                        // rectangle. Notches are filled with BilletBrush so they show as sheet
                        // colour inside the part. Millings are only outlined, dashed when hidden.
                        Brush drawBrush = context.BlockBrush;

                        DrawContour(context, detail.Preprocessing.Contour, x, p, false, drawBrush);
                    }
                    if (detail.Preprocessing.Notch != null)
                    {
                        for (int n = 0; n < detail.Preprocessing.Notch._listNotch.Count; n++)
                        {
                            DetailContour contour = detail.Preprocessing.Notch._listNotch[n]._contour;
                            DrawContour(context, contour, x, p, false, context.BilletBrush);
                        }
                    }
                    if (detail.Preprocessing.Milling != null)
                    {
                        for (int k = 0; k < detail.Preprocessing.Milling._listMilling.Count; k++)
                        {
                            DetailContour contour = detail.Preprocessing.Milling._listMilling[k]._contour;
                            DrawContour(context, contour, x, p, detail.Preprocessing.Milling._listMilling[k].Hidden, null);
                        }
                    }
                    if (detail.Preprocessing.Sawcut != null)
                    {
                        for (int w = 0; w < detail.Preprocessing.Sawcut._listStraigtSawCut.Count; w++)
                        {
                            StraigtSawCut saw = detail.Preprocessing.Sawcut._listStraigtSawCut[w];
                            DrawSawCut(context, saw, x, p);
                        }
                    }
                }
                // Two separate labels are used only if the rectangle is wider than both texts,
                // taller than three length-text heights, taller than the width text's width (it
                // runs vertically), and wider than three width-text heights. For a 200×80
                // rectangle with 60×14 texts: 200>60, 80>42, 80>60 and 200>42, so both labels are
                // drawn.
                if (size.Width > m_length.Width && size.Width > m_width.Width && size.Height > m_length.Height * 3.0 && size.Height > m_width.Width && size.Width > m_width.Height * 3.0)
                {
                    m_length.Draw(context);
                    // The width label moves to the right edge and is lifted by half the spare
                    // height; with height 80 and a text width of 60 that lift is 10.
                    m_width.PagePosition += new SizeF(size.Width, -(size.Height - m_width._size.Width) / 2);
                    m_width.DrawVertical(context, m_width.Font);
                }
                else
                {
                    //вторая попытка, более мелким шрифтом
                    Font baseFont2 = Settings.Default.TicketFont;
                    // Second attempt: both size labels switch to TicketFont and every position is
                    // rebuilt from the bottom-left corner, since the old positions were computed
                    // for the larger font.
                    m_length.Font = baseFont2;
                    m_width.Font = baseFont2;
                    m_length.RecalcSize(context._graphics, m_length.Font);
                    m_width.RecalcSize(context._graphics, m_width.Font);
                    m_length.PagePosition = x;
                    m_width.PagePosition = x;
                    m_number.RecalcSize(context._graphics, m_number.Font);
                    m_number.PagePosition = new PointF(middlePoint.X - m_number.Width / 2, middlePoint.Y - m_number.Height / 2);
                    m_length.RecalcSize(context._graphics, m_length.Font);
                    m_width.RecalcSize(context._graphics, m_width.Font);
                    m_number.PagePosition += new SizeF(0, -size.Height);
                    m_length.PagePosition += new SizeF(size.Width / 2 - m_length.Width / 2, -size.Height);


                    if (size.Width > m_length.Width && size.Width > m_width.Width && size.Height > m_length.Height * 3.0 && size.Height > m_width.Width && size.Width > m_width.Height * 3.0)
                    {
                        m_length.Draw(context);
                        m_width.PagePosition += new SizeF(size.Width, -(size.Height - m_width._size.Width) / 2);
                        m_width.DrawVertical(context, m_width.Font);
                    }
                    else
                    {
                        {
                            // Third attempt: a single "length×width" string next to the number,
                            // laid out horizontally when the rectangle is wider than tall and
                            // vertically otherwise. If nothing fits, only the number is drawn.
                            m_length = new StringRect(string.Format("{0}×{1}", length, width));
                            m_length.Font = Settings.Default.DetailSizeFont;
                            m_length.RecalcSize(context._graphics, m_length.Font);
                            if (red)
                            {
                                m_length._brush = Brushes.Red;
                            }
                            // Horizontal case: the font steps down to TicketFont and then
                            // SmallTicketFont while text height plus 5 exceeds the rectangle
                            // height. When text, number and a 10-pixel gap are too wide but fit
                            // with a 5-pixel gap, the number font changes to BoldFont, then
                            // TicketFont.
                            if (size.Height < size.Width)
                            {
                                if ((m_length.Height + 5 > size.Height))
                                {
                                    m_length.Font = baseFont2;
                                    m_length.RecalcSize(context._graphics, m_length.Font);
                                }
                                if ((m_length.Height + 5 > size.Height))
                                {
                                    m_length.Font = Settings.Default.SmallTicketFont;
                                    m_length.RecalcSize(context._graphics, m_length.Font);
                                }
                                if (m_length.Height < size.Height)
                                {
                                    m_number.RecalcSize(context._graphics, m_number.Font);
                                    if (m_length.Width + m_number.Width + 10 > size.Width)
                                    {
                                        m_length.Font = Settings.Default.SmallTicketFont;
                                        m_length.RecalcSize(context._graphics, m_length.Font);
                                    }
                                    if (m_length.Width + m_number.Width + 10 > size.Width)
                                    {
                                        if (m_length.Width + m_number.Width + 5 < size.Width)
                                        {
                                            m_number.Font = Settings.Default.BoldFont;
                                            m_number.RecalcSize(context._graphics, m_number.Font);
                                        }
                                    }
                                    if (m_length.Width + m_number.Width + 10 > size.Width)
                                    {
                                        if (m_length.Width + m_number.Width + 5 < size.Width)
                                        {
                                            m_number.Font = Settings.Default.TicketFont;
                                            m_number.RecalcSize(context._graphics, m_number.Font);
                                        }
                                    }

                                    // When everything fits, the number shifts left by half the
                                    // text width, and the text goes 5 pixels right of it, lowered
                                    // by half the spare height plus 3 for the small font. With
                                    // height 40 and text 14 high the drop is 13.
                                    if (m_length.Width + m_number.Width + 10 < size.Width)
                                    {
                                        m_number.PagePosition += new SizeF(-m_length.Width / 2, 0);
                                        float delta = (size.Height - m_length.Height) / 2;
                                        if (m_length.Font == Settings.Default.SmallTicketFont)
                                        {
                                            delta += 3;
                                        }
                                        m_length.PagePosition = m_number.PagePosition + new SizeF(m_number.Width + 5, delta);
                                        m_length.Draw(context);
                                    }
                                }


                            }
                            else
                            {
                                // Vertical case: the font shrinks while text height exceeds the
                                // rectangle width. Text width plus number height plus 5 must fit
                                // in the rectangle height, and then the number drops by half the
                                // text width, with the text drawn vertically beside it.
                                m_number.RecalcSize(context._graphics, m_number.Font);
                                if (m_length.Height > size.Width)
                                {
                                    m_length.Font = baseFont2;
                                    m_length.RecalcSize(context._graphics, m_length.Font);
                                }
                                if (m_length.Height > size.Width)
                                {
                                    m_length.Font = Settings.Default.SmallTicketFont;
                                    m_length.RecalcSize(context._graphics, m_length.Font);
                                }
                                if (m_length.Width + m_number.Height + 5 > size.Height)
                                {
                                    m_length.Font = Settings.Default.SmallTicketFont;
                                    m_length.RecalcSize(context._graphics, m_length.Font);
                                    m_length.PagePosition = x;
                                    m_length.PagePosition += new SizeF(size.Width / 2 - m_length.Width / 2, -size.Height);
                                }
                                if (m_length.Width + m_number.Height + 5 < size.Height)
                                {
                                    m_number.Font = Settings.Default.BoldFont;
                                    m_number.RecalcSize(context._graphics, m_number.Font);
                                }
                                if (m_length.Width + m_number.Height + 5 < size.Height)
                                {
                                    if (m_length.Height <= size.Width)
                                    {

                                        m_number.PagePosition += new SizeF(0, m_length.Width / 2);
                                        float delta = 0;
                                        if (m_length.Font == Settings.Default.SmallTicketFont)
                                        {
                                            delta = -3;
                                        }
                                        m_length.PagePosition = m_number.PagePosition + new SizeF(m_length.Height, delta);
                                        m_length.DrawVertical(context, m_length.Font);
                                    }
                                }
                            }
                        }
                    }
                }
                // The number is drawn whatever the outcome of the size label fitting.
                m_number.Draw(context);
            }
        }
        /// <summary>
        /// Tests whether a detail lies fully inside the stripe, using offsets and its footprint; a
        /// rotated placement swaps length and width. With the stripe at X 500 of length 1000, a
        /// detail at X 600 with length 400 ends at 1000 and is inside. Without a stripe every
        /// detail counts as inside.
        /// </summary>
        private bool InStripe(CuttingDetail detail, bool rotated)
        {
            if (_stripe == null)
            {
                return true;
            }
            MeasuredValue x = detail.OffsetX;
            MeasuredValue w = detail.Width;
            MeasuredValue y = detail.OffsetY;
            MeasuredValue l = detail.Length;
            if (rotated)
            {
                w = detail.Length;
                l = detail.Width;
            }
            MeasuredValue sx = _stripe.X;
            MeasuredValue sw = _stripe.Width;
            MeasuredValue sy = _stripe.Y;
            MeasuredValue sl = _stripe.Length;

            if (x >= sx && (x + l) <= (sx + sl) && y >= sy && (y + w) <= (sy + sw))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Detail blocks are drawn in ticket order, each through DrawBlock.
        /// </summary>
        private void DrawDetails(DrawingContext context)
        {
            foreach (DetailBlock block in _ticket.Blocks)
            {
                DrawBlock(context, block);
            }
        }
        /// <summary>
        /// Returns the screen point used as the bottom-left corner of a placement's rectangle. Each
        /// pattern style has its own origin, so a different ticket corner is passed: Altendorf
        /// offset plus length and width, Holzma offset plus width, Standard the offset itself, and
        /// other styles offset plus length.
        /// </summary>
        private PointF DetailLocation(DetailBlock.DetailPlacement detailPlacement)
        {
            if (_ticket.PatternStyle == PatternDisplayStyle.Altendorf)
            {
                return _view.CalcPositionAltendorf(
                    detailPlacement.Detail.OffsetX + detailPlacement.Length,
                    detailPlacement.Detail.OffsetY + detailPlacement.Width, true);
            }
            else if (_ticket.PatternStyle == PatternDisplayStyle.Holzma)
            {
                return _view.CalcPositionHolzma(
                    detailPlacement.Detail.OffsetX,
                    detailPlacement.Detail.OffsetY + detailPlacement.Width, true);
            }
            else if (_ticket.PatternStyle == PatternDisplayStyle.Standard)
            {
                return _view.CalcPositionStandard(
                    detailPlacement.Detail.OffsetX,
                    detailPlacement.Detail.OffsetY, true);
            }
            else
            {
                return _view.CalcPositionRightDown(
                    detailPlacement.Detail.OffsetX + detailPlacement.Length,
                    detailPlacement.Detail.OffsetY, true);
            }
        }
        /// <summary>
        /// Screen corner for an offcut, chosen per pattern style like DetailLocation. Altendorf
        /// adds the effective length and width. Holzma subtracts the right wane from X and adds the
        /// effective width. Standard subtracts the right and top wane. Other styles add the
        /// effective length and subtract the top wane. PrintScrapLabel lifts it by the height for
        /// hit tests.
        /// </summary>
        public PointF ScrapLocation(Scrap scrap)
        {
            MeasuredValue x = scrap.X;
            MeasuredValue y = scrap.Y;
            if (_ticket.PatternStyle == PatternDisplayStyle.Altendorf)
            {
                return _view.CalcPositionAltendorf(
                    x + scrap.EffectiveDimension.Length,
                    y + scrap.EffectiveDimension.Width, true);
            }
            else if (_ticket.PatternStyle == PatternDisplayStyle.Holzma)
            {
                return _view.CalcPositionHolzma(
                                                x - scrap.Wane.Right,
                    y + scrap.EffectiveDimension.Width, true);
            }
            else if (_ticket.PatternStyle == PatternDisplayStyle.Standard)
            {
                return _view.CalcPositionStandard(
                    x - scrap.Wane.Right,
                    y - scrap.Wane.Top, true);
            }
            else
            {
                return _view.CalcPositionRightDown(
                    x + scrap.EffectiveDimension.Length,
                                    y - scrap.Wane.Top, true);
            }
        }
        /// <summary>
        /// Same containment rule as for details, using the offcut's effective dimension instead of
        /// its raw size.
        /// </summary>
        private bool InStripe(Scrap scrap)
        {
            if (_stripe == null)
            {
                return true;
            }
            MeasuredValue x = scrap.X;
            MeasuredValue w = scrap.EffectiveDimension.Width;
            MeasuredValue y = scrap.Y;
            MeasuredValue l = scrap.EffectiveDimension.Length;

            MeasuredValue sx = _stripe.X;
            MeasuredValue sw = _stripe.Width;
            MeasuredValue sy = _stripe.Y;
            MeasuredValue sl = _stripe.Length;

            if (x >= sx && (x + l) <= (sx + sl) && y >= sy && (y + w) <= (sy + sw))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Fills every offcut inside the stripe: waste in the waste colour with no text, and usable
        /// offcuts in the pending, finished or current colour with a size label and a number. n
        /// counts usable offcuts in ticket order, including those outside the stripe, so each
        /// number shown is n + 1 over the whole ticket.
        /// </summary>
        private void DrawScraps(DrawingContext context)
        {
            uint n = 0;
            string length = string.Empty;
            string width = string.Empty;
            bool red = false;
            foreach (Scrap scrap in _ticket.Scraps)
            {
                // A copy with zero wane and Length/Width set from its EffectiveDimension drives
                // the stripe test and the screen rectangle, so both use the usable area. The
                // original object is still used for identity checks and dimension text.
                Scrap sc = new Scrap(scrap);
                sc.Wane = new SheetWane(new MeasuredValue(0.0f, MeasureSystem.Millimeter));
                sc.Length = scrap.EffectiveDimension.Length;
                sc.Width = scrap.EffectiveDimension.Width;
                // Usable offcuts outside the stripe still advance n, keeping the numbers of the
                // visible ones equal to their ticket-wide order.
                if (InStripe(sc) == false)
                {
                    if (sc.Usable == true)
                    {
                        n++;
                    }
                    continue;
                }
                if (sc.Usable == false)
                {
                    context._graphics.FillRectangle(context.WasteBrush, _view.CalcScrapRect(sc, _ticket.PatternStyle));
                }
                else
                {
                    Brush scrapBrush = context.ScrapBrush;
                    // The current cut's offcut is drawn in the sawn colour; any offcut found in
                    // _scraps is drawn in the finished colour.
                    if (_currentACut != null && _currentACut._cut != null && scrap == _currentACut._cut._scrap)
                    {
                        scrapBrush = context.ScrapBrushSawn;
                    }
                    else
                    {
                        for (int c = 0; c < _scraps.Count; ++c)
                        {
                            if (scrap == _scraps[c])
                            {
                                scrapBrush = context.ScrapBrushSawed;
                                break;
                            }
                        }
                    }
                    RectangleF rect = _view.CalcScrapRect(sc, _ticket.PatternStyle);
                    context._graphics.FillRectangle(scrapBrush, rect);
                    if (!red)
                    {
                        // Dimension texts come from the original offcut through DimentionFormatter
                        // and are swapped under a rotated stripe, as for details.
                        DimentionFormatter.GetScrapDimension(scrap, ref length, ref width);
                        if (_stripeRotated)
                        {
                            string t = length;
                            length = width;
                            width = t;
                        }
                        StringRect m_scrapWidth = new StringRect(length);
                        StringRect m_scrapHeight = new StringRect(width);
                        StringRect m_scrapNumber = new StringRect((n + 1).ToString());
                        DisplayPreferences pref = DisplayPreferences.Instance;
                        m_scrapWidth.Font = pref.ScrapSizeFont;
                        m_scrapHeight.Font = pref.ScrapSizeFont;
                        m_scrapNumber.Font = pref.ScrapNumberFont;
                        PointF x = new PointF(rect.X, rect.Y + rect.Height);
                        SizeF size = new SizeF(rect.Width, rect.Height);
                        m_scrapWidth.PagePosition = x;
                        m_scrapHeight.PagePosition = x;
                        m_scrapWidth.RecalcSize(context._graphics, m_scrapWidth.Font);
                        m_scrapHeight.RecalcSize(context._graphics, m_scrapHeight.Font);
                        m_scrapNumber.RecalcSize(context._graphics, m_scrapNumber.Font);
                        // The number is centred in the rectangle: rect bottom minus half of
                        // (height + number height). With bottom 200, height 60 and number height
                        // 10 the label's top is at 165.
                        m_scrapNumber.PagePosition = new PointF(x.X + (size.Width - m_scrapNumber.Width) / 2,
                            x.Y - (size.Height + m_scrapNumber.Height) / 2);
                        m_scrapWidth.PagePosition += new SizeF((size.Width - m_scrapWidth._size.Width) / 2, -size.Height);


                        // Same fit rule as for details. Second try uses TicketFont for sizes and
                        // BoldFont for the number. Last try is a combined "L×W" string beside the
                        // number, horizontal when wider than tall, otherwise vertical, drawn only
                        // if it fits.
                        if (size.Width > m_scrapWidth.Width && size.Width > m_scrapHeight.Width && size.Height > m_scrapWidth.Height * 3.0
                            && size.Height > m_scrapHeight.Width && size.Width > m_scrapHeight.Height * 3.0)
                        {
                            m_scrapWidth.Draw(context);
                            m_scrapHeight.PagePosition += new SizeF(size.Width, -(size.Height - m_scrapHeight._size.Width) / 2);
                            m_scrapHeight.DrawVertical(context, m_scrapHeight.Font);
                        }
                        else
                        {
                            //вторая попытка, более мелким шрифтом
                            Font baseFont2 = Settings.Default.TicketFont;
                            m_scrapWidth.Font = baseFont2;
                            m_scrapHeight.Font = baseFont2;
                            m_scrapNumber.Font = Settings.Default.BoldFont;
                            m_scrapWidth.PagePosition = x;
                            m_scrapHeight.PagePosition = x;
                            m_scrapWidth.RecalcSize(context._graphics, m_scrapWidth.Font);
                            m_scrapHeight.RecalcSize(context._graphics, m_scrapHeight.Font);
                            m_scrapWidth.PagePosition += new SizeF((size.Width - m_scrapWidth._size.Width) / 2, -size.Height);
                            if (size.Width > m_scrapWidth.Width && size.Width > m_scrapHeight.Width && size.Height > m_scrapWidth.Height * 3.0
                            && size.Height > m_scrapHeight.Width && size.Width > m_scrapHeight.Height * 3.0)
                            {
                                m_scrapWidth.Draw(context);
                                m_scrapHeight.PagePosition += new SizeF(size.Width, -(size.Height - m_scrapHeight._size.Width) / 2);
                                m_scrapHeight.DrawVertical(context, m_scrapHeight.Font);
                            }
                            else
                            {
                                m_scrapWidth = new StringRect(string.Format("{0}×{1}", length, width));
                                m_scrapWidth.Font = Settings.Default.ScrapSizeFont;
                                m_scrapWidth.RecalcSize(context._graphics, m_scrapWidth.Font);
                                if (size.Height < size.Width)
                                {
                                    if (m_scrapWidth.Width + m_scrapNumber.Width + 10 > size.Width || m_scrapWidth.Height > size.Height + 10)
                                    {
                                        m_scrapWidth.Font = Settings.Default.SmallTicketFont;
                                        m_scrapWidth.RecalcSize(context._graphics, m_scrapWidth.Font);
                                    }
                                    if (m_scrapWidth.Width + m_scrapNumber.Width + 10 > size.Width)
                                    {
                                        m_scrapNumber.RecalcSize(context._graphics, m_scrapNumber.Font);
                                        if (m_scrapWidth.Width + m_scrapNumber.Width + 5 < size.Width)
                                            m_scrapNumber.Font = Settings.Default.BoldFont;
                                        else
                                            m_scrapNumber.RecalcSize(context._graphics, m_scrapNumber.Font);
                                    }
                                    if (m_scrapWidth.Width + m_scrapNumber.Width + 10 > size.Width)
                                    {
                                        m_scrapNumber.RecalcSize(context._graphics, m_scrapNumber.Font);
                                        if (m_scrapWidth.Width + m_scrapNumber.Width + 5 < size.Width)
                                            m_scrapNumber.Font = Settings.Default.TicketFont;
                                        else
                                            m_scrapNumber.RecalcSize(context._graphics, m_scrapNumber.Font);
                                    }

                                    if (m_scrapWidth.Width + m_scrapNumber.Width + 10 < size.Width)
                                    {
                                        m_scrapNumber.PagePosition += new SizeF(-m_scrapWidth.Width / 2, 0);
                                        m_scrapWidth.PagePosition = m_scrapNumber.PagePosition + new SizeF(m_scrapNumber.Width + 5, 0);
                                        m_scrapWidth.Draw(context);
                                    }
                                }
                                else
                                {
                                    if (m_scrapWidth.Width + m_scrapNumber.Height + 5 > size.Height || m_scrapWidth.Width > size.Height + 5)
                                    {
                                        m_scrapWidth.Font = Settings.Default.SmallTicketFont;
                                        m_scrapWidth.RecalcSize(context._graphics, m_scrapWidth.Font);
                                    }
                                    if (m_scrapWidth.Width + m_scrapNumber.Width + 10 > size.Width)
                                    {
                                        m_scrapNumber.RecalcSize(context._graphics, m_scrapNumber.Font);
                                        if ((m_scrapWidth.Width + m_scrapNumber.Width + 5 < size.Width))
                                            m_scrapNumber.Font = Settings.Default.BoldFont;
                                        else
                                            m_scrapNumber.RecalcSize(context._graphics, m_scrapNumber.Font);
                                    }
                                    if (m_scrapWidth.Width + m_scrapNumber.Height + 5 > size.Height)
                                    {
                                        m_scrapNumber.RecalcSize(context._graphics, m_scrapNumber.Font);
                                        if ((m_scrapWidth.Width + m_scrapNumber.Height + 5 < size.Height))
                                            m_scrapNumber.Font = Settings.Default.TicketFont;
                                        else
                                            m_scrapNumber.RecalcSize(context._graphics, m_scrapNumber.Font);
                                    }
                                    if (m_scrapWidth.Width + m_scrapNumber.Height + 5 < size.Height)
                                    {
                                        m_scrapNumber.PagePosition += new SizeF(0, m_scrapWidth.Width / 2);
                                        m_scrapWidth.PagePosition = m_scrapNumber.PagePosition + new SizeF(m_scrapWidth.Height, 0);
                                        if ((m_scrapWidth.Height < size.Width))
                                            m_scrapWidth.DrawVertical(context, m_scrapWidth.Font);
                                    }

                                }
                            }
                        }
                        // The number is drawn even when no size text fits, and n is advanced only
                        // for usable offcuts that were drawn.
                        m_scrapNumber.Draw(context);

                        n++;
                    }
                }
            }
        }
        /// <summary>
        /// Defects exist only on offcut billets, so other billets return at once; each defect is
        /// filled as a rectangle in the defect colour.
        /// </summary>
        private void DrawDefects(DrawingContext context)
        {
            if (_ticket.Billet.IsScrap == false)
            {
                return;
            }
            // A billet reporting IsScrap must be an ISheetScrap, because this cast is unchecked.
            List<IDefect> defectList = ((ISheetScrap)_ticket.Billet).DefectList;
            for (int c = 0; c < defectList.Count; ++c)
            {
                IDefect defect = defectList[c];
                RectangleF rect = _view.CalcDefectRect(defect, _ticket.PatternStyle);
                context._graphics.FillRectangle(context.DefectBrush, rect);
            }
        }

        //РИСУЕТ ЛИНИЮ В МЕСТА ОТРЕЗА и добавляет размер отреза (в том числе отрезанный обзол)
        private void DrawWane(DrawingContext context, PatternDisplayStyle style)
        {
            // Draws the trim lines where the wane margins meet the ticket area, and the four wane
            // size labels.
            DisplayPreferences pref = DisplayPreferences.Instance;

            // Vertical lines at the ticket area's left and right span the full billet height, and
            // horizontal lines at its top and bottom span the full billet width.
            context._graphics.DrawLine(Pens.Black, _view.TicketRect.Left, _view.BilletRect.Bottom, _view.TicketRect.Left, _view.BilletRect.Top);
            context._graphics.DrawLine(Pens.Black, _view.TicketRect.Right, _view.BilletRect.Bottom, _view.TicketRect.Right, _view.BilletRect.Top);
            context._graphics.DrawLine(Pens.Black, _view.BilletRect.Left, _view.TicketRect.Top, _view.BilletRect.Right, _view.TicketRect.Top);
            context._graphics.DrawLine(Pens.Black, _view.BilletRect.Left, _view.TicketRect.Bottom, _view.BilletRect.Right, _view.TicketRect.Bottom);

            // Under _canPovorot only the trim lines are drawn, matching the layout, which left no
            // room for the wane labels.
            if (_canPovorot)
            { 
                return;
            }

            // Slots 2 and 3, above the billet, are drawn horizontally; slots 0 and 1, on the left
            // edge, are drawn vertically, all in WaneSizeFont. Empty slots draw nothing visible.
            _waneTitle[2].Font = pref.WaneSizeFont;
            _waneTitle[2].Draw(context);
            _waneTitle[3].Font = pref.WaneSizeFont;
            _waneTitle[3].Draw(context);
            _waneTitle[0].DrawVertical(context, pref.WaneSizeFont);
            _waneTitle[1].DrawVertical(context, pref.WaneSizeFont);
        }
        /// <summary>
        /// Draws the header titles and the billet size titles at the positions RecalcLayout
        /// computed; Draw calls it only when not under _canPovorot.
        /// </summary>
        private void DrawInfo(DrawingContext context)
        {
            DisplayPreferences pref = DisplayPreferences.Instance;
            // Fonts come from the current DisplayPreferences on every call, so preference changes
            // show on the next draw without rebuilding the text fields.
            _titleMap.Font = pref.TextFont;
            _titleNum.Font = pref.TextFont;
            _regimeString.Font = pref.TextFont;
            _titleSheet.Font = pref.TextFont;
            _titleSheetNum.Font = pref.TextFont;
            _code.Font = pref.BarcodeFont;
            _titleSheetFromSheets.Font = pref.TextFont;
            _material.Font = pref.MaterialNameFont;
            _materialSize.Font = pref.MaterialSizeFont;
            _billetLengthTitle.Font = pref.BilletSizeFont;
            _billetWidthTitle.Font = pref.BilletSizeFont;

            _titleMap.Draw(context);
            // Either the combined "map N of M" line or the sheet title with its number is drawn;
            // both sit at the same position.
            if (_sheetFromSheets)
            {
                _titleSheetFromSheets.Draw(context);
            }
            else
            {
                _titleSheet.Draw(context);
                _titleSheetNum.Draw(context);
            }
            _billetLengthTitle.Draw(context);
            _billetWidthTitle.DrawVertical(context, pref.BilletSizeFont);
            _regimeString.Draw(context);
        }
    }
}

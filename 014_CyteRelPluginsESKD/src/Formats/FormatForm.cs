/*
 * Shows a modal sheet-frame dialog, fills its controls from the INI format settings when it is
 * built, and writes them back when it is closed with Insert or By rectangle. Closing with either
 * of those first checks the frame scale, which must parse as a positive number, with a comma taken
 * as a decimal point; otherwise the dialog stays open. The caller reads butPress to learn which
 * button was used, then calls CreateObject. CreateObject takes the sheet sides from the table,
 * applies the chosen multiple and orientation, has DrawFormats draw the frame at the origin, and
 * scales it by the accepted scale.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CyteRel.bCAD4;
using FormatINI;

namespace CyteRel.Plugins.ESKD.Formats
{
    /// <summary>
    /// The format dialog of bFormat: sheet size (A5..A0), its multiple, the sheet kind (drawing, text,
    /// parts list; first or later page), orientation, scale and the title-block texts, kept in 019's
    /// format settings. Insert builds the frame for the insert editor (OK), By rectangle lets the user
    /// draw the rectangle the frame must cover (Ignore), Cancel ends the tool.
    /// </summary>
    public class FormatForm : Form
    {
        // Sheet sides of A5..A0, the short side first.
        static readonly int[,] sheets = { { 148, 210 }, { 210, 297 }, { 297, 420 }, { 420, 594 }, { 594, 841 }, { 841, 1189 } };

        internal ComboBox cboFormat = new ComboBox();
        internal ComboBox cboMul = new ComboBox();
        internal ComboBox cboType = new ComboBox();
        internal CheckBox chkVert = new CheckBox();
        internal TextBox edtScaleF = new TextBox();
        internal TextBox edtDevelop = new TextBox(), edtCheck = new TextBox(), edtTControl = new TextBox(), edtNControl = new TextBox(),
            edtConfirme = new TextBox(), edtProduct = new TextBox(), edtDocument = new TextBox(), edtMaterial = new TextBox(),
            edtFactory = new TextBox(), edtMass = new TextBox(), edtScale = new TextBox(), edtCurrentPage = new TextBox(), edtNumberPages = new TextBox();
        internal Button butInsert = new Button(), butRect = new Button(), butCancel = new Button();

        /// <summary>
        /// The button the dialog was closed with.
        /// </summary>
        public DialogResult butPress = DialogResult.None;
        /// <summary>
        /// The scale the frame is built in.
        /// </summary>
        public double _scaleF = 1;
        /// <summary>
        /// The value passed to the constructor, returned unchanged by Page.
        /// </summary>
        int _page;

        public FormatForm(int page)
        {
            _page = page;
            Text = FormatStrings.ID_FORMAT;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;

            // Index i lists A(5-i), so index 0 is A5 and index 5 is A0, matching the rows of the
            // sides table and FormatIndex.
            for (int i = 0; i < 6; i++)
                cboFormat.Items.Add(FormatStrings.ID_FORMAT_A + (5 - i));
            // The multiples 1..9 sit at indexes 0..8, and the settings store the index itself, not
            // the multiple.
            for (int i = 1; i <= 9; i++)
                cboMul.Items.Add(i.ToString());
            cboType.Items.AddRange(new object[] { FormatStrings.ID_NAME_DRAW_1, FormatStrings.ID_NAME_DRAW_2N, FormatStrings.ID_NAME_TEXT_1,
                FormatStrings.ID_NAME_TEXT_2N, FormatStrings.ID_NAME_SPEC_1, FormatStrings.ID_NAME_SPEC_2N });
            Control[] rows = { cboFormat, cboMul, cboType, chkVert, edtScaleF, edtDevelop, edtCheck, edtTControl, edtNControl, edtConfirme,
                edtProduct, edtDocument, edtMaterial, edtFactory, edtMass, edtScale, edtCurrentPage, edtNumberPages };
            string[] names = { "cboFormat", "cboMul", "cboType", "chkVert", "edtScaleF", "edtDevelop", "edtCheck", "edtTControl", "edtNControl", "edtConfirme",
                "edtProduct", "edtDocument", "edtMaterial", "edtFactory", "edtMass", "edtScale", "edtCurrentPage", "edtNumberPages" };
            // Lays the 18 controls out in two columns of nine: column i/9 at x = 10 + 260·column,
            // row i%9 at y = 10 + 28·row. For example, edtProduct (i = 10) lands at (270, 38), and
            // the last row ends at y = 258, above the buttons at 270.
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].Name = names[i];
                rows[i].SetBounds(10 + 260 * (i / 9), 10 + 28 * (i % 9), 250, 24);
                if (rows[i] is ComboBox)
                    ((ComboBox)rows[i]).DropDownStyle = ComboBoxStyle.DropDownList;
                Controls.Add(rows[i]);
            }
            chkVert.Text = "|";
            butInsert.Name = "butInsert"; butInsert.Text = FormatStrings.ID_INSERT;
            butRect.Name = "butRect"; butRect.Text = FormatStrings.ID_FIRST_RECT_CORNER;
            butCancel.Name = "butCancel"; butCancel.Text = "Cancel";
            Button[] buttons = { butInsert, butRect, butCancel };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].SetBounds(10 + 175 * i, 270, 165, 28);
                Controls.Add(buttons[i]);
            }
            ClientSize = new System.Drawing.Size(530, 310);
            butInsert.Click += delegate { close(DialogResult.OK); };
            butRect.Click += delegate { close(DialogResult.Ignore); };
            butCancel.Click += delegate { close(DialogResult.Cancel); };
            AcceptButton = butInsert;
            CancelButton = butCancel;

            // Runs last because setting SelectedIndex needs the items added above to be present.
            readSettings();
        }

        public int Page
        {
            get { return _page; }
        }

        /// <summary>
        /// The sheet: 1 A5, 2 A4, 3 A3, 4 A2, 5 A1, 6 A0.
        /// </summary>
        public int FormatIndex()
        {
            return cboFormat.SelectedIndex + 1;
        }

        public bool IsHorisontal()
        {
            return !chkVert.Checked;
        }

        /// <summary>
        /// The sheet kind, DrawFormats.FIRST_PAGE_DRAWING .. SECOND_PAGE_SPECIFICATION.
        /// </summary>
        public int state
        {
            get { return cboType.SelectedIndex + 1; }
        }

        void readSettings()
        {
            DataFormatINI d = ReadSaveFormatINI.readINI();
            // Stored values are clamped into the lists, so an out-of-range entry selects the first
            // or last item instead of throwing.
            cboFormat.SelectedIndex = Math.Max(0, Math.Min(5, d.format - 1));
            cboMul.SelectedIndex = Math.Max(0, Math.Min(8, d.formatFactor));
            cboType.SelectedIndex = Math.Max(0, Math.Min(5, d.formatType - 1));
            // Orientation 1 means vertical; any other stored value shows the sheet horizontal.
            chkVert.Checked = d.formatOrientation == 1;
            _scaleF = d.formatScale;
            edtScaleF.Text = _scaleF.ToString(CultureInfo.InvariantCulture);
            edtDevelop.Text = d.develop; edtCheck.Text = d.check; edtTControl.Text = d.tControl; edtNControl.Text = d.nControl;
            edtConfirme.Text = d.confirme; edtProduct.Text = d.product; edtDocument.Text = d.document; edtMaterial.Text = d.material1;
            edtFactory.Text = d.factory; edtMass.Text = d.mass; edtScale.Text = d.scale; edtCurrentPage.Text = d.currentPage;
            edtNumberPages.Text = d.numberPages;
        }

        DataFormatINI data()
        {
            // Starts from the stored settings, so values the dialog has no control for, such as
            // the line widths CreateObject passes to DrawFormats, keep what was read.
            DataFormatINI d = ReadSaveFormatINI.readINI();
            d.format = FormatIndex();
            d.formatFactor = cboMul.SelectedIndex;
            d.formatType = state;
            // Written as 1 for vertical and 2 for horizontal, the values readSettings tells apart.
            d.formatOrientation = chkVert.Checked ? 1 : 2;
            d.formatScale = _scaleF;
            d.develop = edtDevelop.Text; d.check = edtCheck.Text; d.tControl = edtTControl.Text; d.nControl = edtNControl.Text;
            d.confirme = edtConfirme.Text; d.product = edtProduct.Text; d.document = edtDocument.Text; d.material1 = edtMaterial.Text;
            d.factory = edtFactory.Text; d.mass = edtMass.Text; d.scale = edtScale.Text; d.currentPage = edtCurrentPage.Text;
            d.numberPages = edtNumberPages.Text;
            return d;
        }

        void close(DialogResult result)
        {
            if (result != DialogResult.Cancel)
            {
                double scale;
                // Text such as '0,5' becomes '0.5' and parses to 0.5. Text that fails to parse, or
                // a zero or negative scale, keeps the dialog open with focus on the field and
                // nothing saved.
                if (!double.TryParse(edtScaleF.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out scale) || scale <= 0)
                {
                    edtScaleF.Focus();
                    return;
                }
                _scaleF = scale;
                // Settings are saved before the dialog closes, so the next opening shows these
                // values; Cancel skips both the check and the save.
                ReadSaveFormatINI.saveINI(data());
            }
            butPress = result;
            // Assigning DialogResult closes the modal dialog with that result.
            DialogResult = result;
        }

        /// <summary>
        /// Builds the frame with its title block at the origin, in the dialog's scale; returns its id.
        /// </summary>
        public int[] CreateObject()
        {
            // Reads the dialog's values without saving them; _scaleF holds the value accepted by
            // close.
            DataFormatINI d = data();
            int i = FormatIndex() - 1;
            int w = sheets[i, 0], h = sheets[i, 1];
            // The multiple stretches the short side; the sheet is then turned as chosen.
            w *= cboMul.SelectedIndex + 1;
            // Take A3 with multiple 3: w = 297·3 = 891 exceeds h = 420, so the sides swap to 420 ×
            // 891 to keep the short side first. A horizontal sheet then swaps again to 891 × 420.
            if (w > h) { int t = w; w = h; h = t; }
            if (IsHorisontal()) { int t = w; w = h; h = t; }
            double[] bP = { 0, 0, 0 };
            DrawFormats draw = new DrawFormats(d.mainLW, d.thinLW, d.fontLW, bCAD.getColor());
            int id = draw.drawFormat(bP, w, h, d);
            // A negative id from drawFormat is passed on as the single-element result {-1}.
            if (id < 0)
                return new int[] { -1 };
            // Scaling is uniform about the origin where the frame was drawn, so its corner stays
            // at (0, 0); a scale of 1 leaves it untouched.
            if (_scaleF != 1)
                bCAD.scale(new int[] { id }, false, bP, _scaleF, _scaleF, _scaleF);
            return new int[] { id };
        }
    }
}

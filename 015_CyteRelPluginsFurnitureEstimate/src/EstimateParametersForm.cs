/*
 * Shows the estimate display options and the Excel US mode as check boxes, lets the user edit
 * vendor data in a separate dialog, and edits font parameters through the text boxes and font
 * list. Values are read from EstimateSettings and OfficeSettings in the constructor and written
 * back only in OnOK; OnCancel closes without saving. Font edits go into the working object _fp,
 * which SaveFontSettings copies into the settings. Each font text box is checked by a parser when
 * focus enters or leaves it, the result is recorded in errorProvider, and btnOK stays enabled only
 * while haveErrors finds no error text on any of the four boxes.
 */
using System;
using System.Windows.Forms;
using wordexp;
using CyteRel.UILibrary;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.Estimate
{
    public partial class EstimateParametersForm : Form
    {
        /// <summary>
        /// Settings object received from the caller; VendorClick passes it to the vendor dialog
        /// and, on OK, calls toRegistry on it.
        /// </summary>
        private VendorSettings m_vendor;
        /// <summary>
        /// Created on the first vendor click and reused for later clicks.
        /// </summary>
        private VendorForm _vendorForm;
        /// <summary>
        /// Working copy of the font parameters that the handlers edit; it reaches EstimateSettings
        /// only through SaveFontSettings when OK is pressed.
        /// </summary>
        private FontParam _fp = new FontParam();

        public EstimateParametersForm(VendorSettings settings)
        {
            // Must run before the assignments below, because it creates the controls they set.
            InitializeComponent();
            m_vendor = settings;
            chkFullPath.Checked = EstimateSettings.Default.ShowFullpath;
            chkCode.Checked = EstimateSettings.Default.ShowCode;
            chkExtra.Checked = EstimateSettings.Default.ShowExtra;
            chkProfitability.Checked = EstimateSettings.Default.ShowProfitability;
            chkOriginalCurrency.Checked = EstimateSettings.Default.ShowOriginalCurrency;
            chkComment.Checked = EstimateSettings.Default.ShowComment;
            chkProduser.Checked = EstimateSettings.Default.ShowProduser;
            chkJobUnits.Checked = EstimateSettings.Default.ShowJobUnits;
            chkPricePerUnit.Checked = EstimateSettings.Default.ShowPricePerUnit;
            chkFactor.Checked = EstimateSettings.Default.ShowLaboriousness;

            chkExcelUS.Checked = _Office.OfficeSettings.Default.ExcelInUS_Mode;

            // Runs after the check boxes are set; it fills the font boxes and the font list from
            // _fp.
            setFontParam();
        }

        void VendorClick(object sender, EventArgs e)
        {
            if (_vendorForm == null)
            {
                _vendorForm = new VendorForm();

                _vendorForm.setVendor(m_vendor);
                _vendorForm.StartPosition = FormStartPosition.CenterScreen;
            }

            // On Cancel, setVendor reloads the dialog from m_vendor, so unsaved edits are dropped
            // before the next opening.
            if (_vendorForm.ShowDialog(this) == DialogResult.OK)
            {
                _vendorForm.getVendor(m_vendor);
                m_vendor.toRegistry();
            }
            else
                _vendorForm.setVendor(m_vendor);
        }

        private void SaveFontSettings()
        {
            // fontRotate is copied along with the rest, though no control on this form edits it.
            EstimateSettings.Default.FontName = _fp.fontName;
            EstimateSettings.Default.FontHeight = _fp.fontHeight;
            EstimateSettings.Default.FontWidth = _fp.fontWidth;
            EstimateSettings.Default.FontLineWidth = _fp.fontLineWidth;
            EstimateSettings.Default.FontRotate = _fp.fontRotate;
            EstimateSettings.Default.FontItalic = _fp.fontItalic;
        }

        private void OnOK(object sender, EventArgs e)
        {
            EstimateSettings.Default.ShowFullpath = chkFullPath.Checked;
            EstimateSettings.Default.ShowCode = chkCode.Checked;
            EstimateSettings.Default.ShowExtra = chkExtra.Checked;
            EstimateSettings.Default.ShowProfitability = chkProfitability.Checked;
            EstimateSettings.Default.ShowOriginalCurrency = chkOriginalCurrency.Checked;
            EstimateSettings.Default.ShowComment = chkComment.Checked;
            EstimateSettings.Default.ShowProduser = chkProduser.Checked;
            EstimateSettings.Default.ShowJobUnits = chkJobUnits.Checked;
            EstimateSettings.Default.ShowPricePerUnit = chkPricePerUnit.Checked;
            EstimateSettings.Default.ShowLaboriousness = chkFactor.Checked;

            SaveFontSettings();

            // Saved only after both the check box values and the font values are assigned;
            // OfficeSettings is saved separately below.
            EstimateSettings.Default.Save();

            _Office.OfficeSettings.Default.ExcelInUS_Mode = chkExcelUS.Checked;
            _Office.OfficeSettings.Default.Save();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void setFontParam()
        {
            // Each box shows its _fp value rounded to ToleranceDistanceDigit.
            edtFH.Text = drarebex.util.Round.round(_fp.fontHeight, drarebex.geom.Tolerances.ToleranceDistanceDigit);
            edtFW.Text = drarebex.util.Round.round(_fp.fontWidth, drarebex.geom.Tolerances.ToleranceDistanceDigit);
            edtFontLW.Text = drarebex.util.Round.round(_fp.fontLineWidth, drarebex.geom.Tolerances.ToleranceDistanceDigit);
            edtFontItalic.Text = drarebex.util.Round.round(_fp.fontItalic, drarebex.geom.Tolerances.ToleranceDistanceDigit);
            string[] fonts = CyteRel.bCAD4.bCAD.collectFonts();

            cbFont.Items.Clear();

            for (int i = 0; i < fonts.Length; i++)
                cbFont.Items.Add(fonts[i]);

            // If no list entry equals the stored name, nothing is selected, so the name falls back
            // to "DEFAULT"; if that entry is also absent, the list stays unselected.
            cbFont.SelectedItem = _fp.fontName;
            //no such FONT
            if (cbFont.SelectedItem == null)
            {
                _fp.fontName = "DEFAULT";
                cbFont.SelectedItem = _fp.fontName;
            }
        }

        private void OnLoadFont(object sender, EventArgs e)
        {
            // Fonts are looked up in the "fonts\" subfolder of the bCAD directory.
            string fontDir = bCAD.getbCADDir() + "fonts\\";

            fo.FileSelector fDlg = new fo.FileSelector("", fontDir, Strings.ID_OPEN, 12, true);
            string fullName = fDlg.SelectFile();
            // Brings this form back to the front after the file selector closes.
            Activate();

            if (String.IsNullOrEmpty(fullName)) return;

            // A nonzero result from loadFont is treated as failure, and the list and _fp stay
            // unchanged.
            if (bCAD.loadFont(fullName) != 0) return;

            // The font name is the file name without its extension, so "fonts\simplex.shx" gives
            // "simplex". It is selected below only if collectFonts returns that same name.
            _fp.fontName = System.IO.Path.GetFileNameWithoutExtension(fullName);
            string[] fonts = bCAD.collectFonts();

            cbFont.Items.Clear();
            for (int i = 0; i < fonts.Length; i++)
                cbFont.Items.Add(fonts[i]);

            cbFont.SelectedItem = _fp.fontName;
        }

        private void OnFontSelect(object sender, EventArgs e)
        {
            // Gives null when no item is selected.
            _fp.fontName = cbFont.SelectedItem as string;
        }

        /// <summary>
        /// Selects the whole text when focus enters, so typing replaces it; wired to edtFW and
        /// edtFH.
        /// </summary>
        private void edt_enter(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;

            if (tb != null)
                tb.SelectAll();
        }

        /// <summary>
        /// True when any of the four font boxes has non-empty error text; the leave handlers use it
        /// to set btnOK.Enabled.
        /// </summary>
        private Boolean haveErrors()
        {
            Boolean resFlag = String.IsNullOrEmpty(errorProvider.GetError(edtFontLW)) == false;

            resFlag |= String.IsNullOrEmpty(errorProvider.GetError(edtFontItalic)) == false;

            resFlag |= String.IsNullOrEmpty(errorProvider.GetError(edtFW)) == false;

            resFlag |= String.IsNullOrEmpty(errorProvider.GetError(edtFH)) == false;

            return resFlag;
        }

        /// <summary>
        /// Handles both Enter and Leave of the italic box. The text may be an arithmetic
        /// expression, and the result must lie between -45 and 45 inclusive: "30+10" stores 40,
        /// while "30+20" gives 50 and is rejected.
        /// </summary>
        private void edtItalicLeave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            String text = tb.Text;
            String message = String.Empty;

            drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
            double res = parser.Parse(text);
            // Parse returns NaN for text it cannot evaluate; that case gets the same message as an
            // out-of-range value.
            if (double.IsNaN(res) == false)
            {
                if (Math.Abs(res) <= 45)
                {
                    _fp.fontItalic = res;
                    tb.Text = drarebex.util.Round.round(res, drarebex.geom.Tolerances.ToleranceDistanceDigit);
                }
                else
                {
                    tb.SelectAll();
                    message = Strings.ID_NUMBER_BETWEEN_45;
                }
            }
            else
            {
                tb.SelectAll();
                message = Strings.ID_NUMBER_BETWEEN_45;
            }

            // An empty message clears any earlier error on the box.
            errorProvider.SetError(tb, message);
            btnOK.Enabled = !haveErrors();
        }

        private void edtNumber_leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            String text = tb.Text;
            String message = String.Empty;

            drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
            double res = parser.Parse(text);
            // Zero and negative values are rejected along with NaN. Which box raised the event
            // decides whether height or width is updated.
            if (double.IsNaN(res) == false && res > 0)
            {
                if (tb == edtFH)
                {
                    _fp.fontHeight = res;
                }
                else if (tb == edtFW)
                {
                    _fp.fontWidth = res;
                }

                tb.Text = drarebex.util.Round.round(res, drarebex.geom.Tolerances.ToleranceDistanceDigit);
            }
            else
            {
                tb.SelectAll();
                message = Strings.ID_NUMBER_GREATE_0;
            }

            errorProvider.SetError(tb, message);
            btnOK.Enabled = !haveErrors();
        }

        private void edtFontLW_leave(object sender, EventArgs e)
        {
            // Reads edtFontLW directly instead of sender; the handler is wired to both Enter and
            // Leave of that box.
            String tb = edtFontLW.Text;
            String message = String.Empty;

            drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
            double res = parser.Parse(tb);
            // Accepts 0 to 128 inclusive. Outside that range, or on NaN, focus is set back to the
            // box and its text is selected.
            if (double.IsNaN(res) || (res < 0))
            {
                ActiveControl = edtFontLW;
                edtFontLW.SelectAll();
                message = Strings.ID_NUMBER_BETWEEN_128;
            }
            else if (res <= 128)
            {
                edtFontLW.Text = drarebex.util.Round.round(res, drarebex.geom.Tolerances.ToleranceDistanceDigit);
                _fp.fontLineWidth = res;
            }
            else
            {
                ActiveControl = edtFontLW;
                edtFontLW.SelectAll();
                message = Strings.ID_NUMBER_BETWEEN_128;
            }

            errorProvider.SetError(edtFontLW, message);
            btnOK.Enabled = !haveErrors();
        }
    }
}

/*
 * A dialog for editing the font settings of multi-line text: the font name, height, width, line
 * width and italic angle. Values go into a private FontParam, either from setFontParameters or
 * from the Leave handlers of the edit boxes. Each Leave handler parses the box, checks its range
 * and writes an accepted value into that FontParam. The error text for each box is recorded in the
 * ErrorProvider. OK is enabled only while none of the four boxes has recorded error text, and OnOK
 * copies the FontParam into the saved MuliLine.Default settings.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CyteRel.Plugins.ESKD.MultiLineText
{
    public class FontParamForm : Form
    {
        /// <summary>
        /// Working copy of the settings. Accepted input is written here as soon as a box loses
        /// focus, before OK is pressed, and FontParameters returns this same instance.
        /// </summary>
        private FontParam fontParam = new FontParam();
        /// <summary>
        /// Shown in a message box only when the line-width entry is not a positive number.
        /// </summary>
        private string mesGreaterZero = MultiLineTextStrings.ID_NUMBER_BETWEEN;
        private string mesNumber = MultiLineTextStrings.ID_NUMBER;
        private string caption = MultiLineTextStrings.ID_NAME;
        #region Form's Methods
        public FontParamForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes into the edit boxes created
            // there. A fresh FontParam fills the boxes with its default values.
            this.setFontParameters(new FontParam() );
            string[] fontlist = CyteRel.bCAD4.bCAD.collectFonts();
            cbFont.Items.Clear();
            for (int i = 0; i < fontlist.Length; i++)
            {
                cbFont.Items.Add(fontlist[i]);
            }
            cbFont.SelectedItem = fontParam.fontName;

            // With DropDownList style, a name that is not in the list leaves nothing selected.
            // Falling back to "DEFAULT" sets fontName directly, so the field holds "DEFAULT" even
            // if that name is not listed either.
            if (cbFont.SelectedItem == null)
            {
                fontParam.fontName = "DEFAULT";
                cbFont.SelectedItem = fontParam.fontName;
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
                if (components != null)
                    components.Dispose();
        }
        #endregion

        #region Public Methods
        // Return font parameter
        public virtual FontParam FontParameters
        {
            get { return fontParam; }
        }

        // Set current font parameter
        public virtual void setFontParameters (FontParam param)
        {
            // Copied field by field, so later edits in the dialog do not change the caller's
            // object.
            this.fontParam.fontHeight = param.fontHeight;
            this.fontParam.fontItalic = param.fontItalic;
            this.fontParam.fontLineWidth = param.fontLineWidth;
            this.fontParam.fontName = param.fontName;
            this.fontParam.fontRotate = param.fontRotate;
            this.fontParam.fontWidth = param.fontWidth;

            // Round.round produces the text for the box, using the number of digits set by
            // ToleranceDistanceDigit.
            edtFH.Text = drarebex.util.Round.round(
                (double) fontParam.fontHeight,
                drarebex.geom.Tolerances.ToleranceDistanceDigit
            );

            edtFW.Text = drarebex.util.Round.round(
                (double) fontParam.fontWidth,
                drarebex.geom.Tolerances.ToleranceDistanceDigit
            );

            edtFontLW.Text = drarebex.util.Round.round(
                (double) fontParam.fontLineWidth,
                drarebex.geom.Tolerances.ToleranceDistanceDigit
            );

            edtFontItalic.Text = drarebex.util.Round.round(
                (double)fontParam.fontItalic,
                drarebex.geom.Tolerances.ToleranceDistanceDigit
            );
        }
        #endregion
        #region Event Handlers
        // When user finish updating one of the width/height components
        private void edtNumber_leave(object sender, EventArgs e)
        {
            // Shared by edtFH and edtFW. Any sender that is not a TextBox is ignored.
            TextBox tb = sender as TextBox;

            if ( tb == null)
                return;

            string strErrorToDisplay = string.Empty;

            drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
            double newNumber = parser.Parse(tb.Text);

            // The code treats NaN as unparsable input. Only values strictly above zero are
            // accepted, so "0" or "-2" keeps the old fontParam value and leaves the typed text
            // selected.
            if ( !double.IsNaN(newNumber) && newNumber > 0 )
            {
                if ( tb == edtFH)
                {
                    fontParam.fontHeight = newNumber;
                }
                else if ( tb == edtFW)
                {
                    fontParam.fontWidth = newNumber;
                }

                // The box shows the rounded value, but fontParam keeps the unrounded newNumber.
                tb.Text = drarebex.util.Round.round((double)newNumber, drarebex.geom.Tolerances.ToleranceDistanceDigit);
            }
            else
            {
                tb.SelectAll();
                strErrorToDisplay = MultiLineTextStrings.ID_NUMBER_GREATE_0;
            }

            // Set the ErrorProvider error with the text to display. 
            this.errorProvider.SetError(tb, strErrorToDisplay);
            // Checks all four boxes, because an error recorded for another box stays until that
            // box is left again with valid input.
            butOK.Enabled = !haveErrors();
        }
        
        // When user finish updateing font line width
        private void edtFontLW_leave(object source, EventArgs e)
        {
            string strErrorToDisplay = string.Empty;

                drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();

                double newNumber = parser.Parse(edtFontLW.Text);

                // Three outcomes. NaN or ≤ 0 shows a message box, but strErrorToDisplay stays
                // empty, so this box's error is cleared. A value in (0, 128], for example 0.5, is
                // accepted. A value above 128, for example 200, gets an inline error that disables
                // OK.
                if (double.IsNaN(newNumber) ||
                    newNumber <= 0 
                    )
                {
                    // Puts focus back in the box so the user corrects it at once.
                    ActiveControl = edtFontLW;
                    edtFontLW.SelectAll();
                    MessageBox.Show(this, mesGreaterZero, caption, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                else if (newNumber <= 128)
                {
                    edtFontLW.Text = drarebex.util.Round.round(
                        (double)newNumber,
                        drarebex.geom.Tolerances.ToleranceDistanceDigit);
                    fontParam.fontLineWidth = newNumber;
                }
                else
                {
                    ActiveControl = edtFontLW;
                    edtFontLW.SelectAll();
                    strErrorToDisplay = MultiLineTextStrings.ID_NUMBER_BETWEEN_128;
                }

            // Set the ErrorProvider error with the text to display. 
            this.errorProvider.SetError(edtFontLW, strErrorToDisplay);
            butOK.Enabled = !haveErrors();
        }
               
        // When user enters into the text edit box on the dialog
        private void edt_enter(object source, EventArgs e)
        {
            TextBox tb = source as TextBox;
            tb.SelectAll ();
        }
        
        // When the user choose the 'Load Font' button
        private void OnLoadFont(object sender, EventArgs e)
        {
            // An empty filter and an empty default extension are passed to the selector. The
            // selector starts in the Fonts folder under the bCAD directory.
            string default_ext = String.Empty;
            string filter = String.Empty;
            string filedir = CyteRel.bCAD4.bCAD.getbCADDir() + @"Fonts\";

            fo.FileSelector fileInfo = new fo.FileSelector(
                filter,
                filedir,
                default_ext,
                12,
                true);

            string filename = fileInfo.SelectFile();
            // Brings the dialog back to the front after the file selector closes.
            this.Activate ();
            
            if ( String.IsNullOrEmpty ( filename) == true)
                return;
            
            // Any nonzero result from loadFont is treated as failure and leaves the dialog
            // unchanged.
            if ( CyteRel.bCAD4.bCAD.loadFont (filename) != 0)
                return;
            
            // The font name is the file name without its extension, for example "Fonts\abc.shx"
            // gives "abc". fontName is set even if the refreshed list has no entry with that exact
            // name, in which case the selection below finds no match.
            string loadedName = Path.GetFileNameWithoutExtension ( filename);
            fontParam.fontName = loadedName;

            // The list is rebuilt so that the newly loaded font can be selected.
            string[] list = CyteRel.bCAD4.bCAD.collectFonts ();
            cbFont.Items.Clear ();
            for ( int i=0; i < list.Length; i++)
            {
                cbFont.Items.Add ( list[i]);
            }

            cbFont.SelectedItem = loadedName;
        }
        
        // When user selects a font style from the drop down list.
        private void OnFontSelect(object sender, EventArgs e)
        {
            // Gives null when no item is selected.
            fontParam.fontName = cbFont.SelectedItem as string;
        }

        
        private void edtItalicLeave(object sender, EventArgs e)
        {
            // Direct cast, since only edtFontItalic is wired to this handler.
            TextBox tb = (TextBox)sender;
            string strErrorToDisplay = string.Empty;

            drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
            double newNumber = parser.Parse(tb.Text);

            // Accepts -45 to 45 inclusive, including zero. For example, -30 is stored and 50 is
            // rejected.
            if (!double.IsNaN(newNumber) && Math.Abs(newNumber) <= 45)
            {
                fontParam.fontItalic = newNumber;
                tb.Text = drarebex.util.Round.round((double)newNumber, drarebex.geom.Tolerances.ToleranceDistanceDigit);
            }
            else
            {
                tb.SelectAll();
                strErrorToDisplay = MultiLineTextStrings.ID_NUMBER_BETWEEN_45;
            }

            // Set the ErrorProvider error with the text to display. 
            this.errorProvider.SetError(tb, strErrorToDisplay);
            butOK.Enabled = !haveErrors();
        }

        // When the user confirms the dialog: store the font parameters as defaults
        private void OnOK(object sender, EventArgs e)
        {
            // fontRotate is not edited by the dialog, so it stores whatever setFontParameters
            // supplied, or the FontParam default.
            MuliLine.Default.FontName = fontParam.fontName;
            MuliLine.Default.FontHeight = fontParam.fontHeight;
            MuliLine.Default.FontWidth = fontParam.fontWidth;
            MuliLine.Default.FontLineWidth = fontParam.fontLineWidth;
            MuliLine.Default.FontRotate = fontParam.fontRotate;
            MuliLine.Default.FontItalic = fontParam.fontItalic;
            // Persists the defaults before closing. butOK also carries DialogResult.OK, so
            // ShowDialog reports OK.
            MuliLine.Default.Save();
            Close();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// True if any of the four edit boxes has non-empty error text. This is the only check that
        /// decides whether OK is enabled.
        /// </summary>
        private bool haveErrors()
        {
            bool retVal = false;
            retVal |= !String.IsNullOrEmpty(this.errorProvider.GetError( this.edtFontLW));
            retVal |= !String.IsNullOrEmpty(this.errorProvider.GetError(this.edtFontItalic));
            retVal |= !String.IsNullOrEmpty(this.errorProvider.GetError(this.edtFW));
            retVal |= !String.IsNullOrEmpty(this.errorProvider.GetError(this.edtFH));

            return retVal;
        }
        #endregion

        #region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [STAThread]
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontParamForm));
            this.grBoxFontName = new System.Windows.Forms.GroupBox();
            this.cbFont = new System.Windows.Forms.ComboBox();
            this.butFontName = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edtFontItalic = new System.Windows.Forms.TextBox();
            this.picBoxFontItalic = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edtFontLW = new System.Windows.Forms.TextBox();
            this.edtFW = new System.Windows.Forms.TextBox();
            this.edtFH = new System.Windows.Forms.TextBox();
            this.pBoxFontLW = new System.Windows.Forms.PictureBox();
            this.pBoxFontHW = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.grBoxFontName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFontItalic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFontLW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFontHW)).BeginInit();
            this.SuspendLayout();
            // 
            // grBoxFontName
            // 
            this.grBoxFontName.Controls.Add(this.cbFont);
            this.grBoxFontName.Controls.Add(this.butFontName);
            resources.ApplyResources(this.grBoxFontName, "grBoxFontName");
            this.grBoxFontName.Name = "grBoxFontName";
            this.grBoxFontName.TabStop = false;
            // 
            // cbFont
            // 
            this.cbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbFont, "cbFont");
            this.cbFont.Name = "cbFont";
            this.cbFont.SelectedIndexChanged += new System.EventHandler(this.OnFontSelect);
            // 
            // butFontName
            // 
            this.butFontName.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.Open_32x32;
            resources.ApplyResources(this.butFontName, "butFontName");
            this.butFontName.Name = "butFontName";
            this.butFontName.Click += new System.EventHandler(this.OnLoadFont);
            // 
            // butOK
            // 
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Name = "butOK";
            this.butOK.Click += new System.EventHandler(this.OnOK);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.edtFontItalic);
            this.groupBox1.Controls.Add(this.picBoxFontItalic);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.edtFontLW);
            this.groupBox1.Controls.Add(this.edtFW);
            this.groupBox1.Controls.Add(this.edtFH);
            this.groupBox1.Controls.Add(this.pBoxFontLW);
            this.groupBox1.Controls.Add(this.pBoxFontHW);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // edtFontItalic
            // 
            this.edtFontItalic.AcceptsReturn = true;
            resources.ApplyResources(this.edtFontItalic, "edtFontItalic");
            this.edtFontItalic.Name = "edtFontItalic";
            this.edtFontItalic.Leave += new System.EventHandler(this.edtItalicLeave);
            // 
            // picBoxFontItalic
            // 
            this.picBoxFontItalic.BackColor = System.Drawing.SystemColors.Control;
            this.picBoxFontItalic.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.Font_Ital;
            resources.ApplyResources(this.picBoxFontItalic, "picBoxFontItalic");
            this.picBoxFontItalic.Name = "picBoxFontItalic";
            this.picBoxFontItalic.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // edtFontLW
            // 
            this.edtFontLW.AcceptsReturn = true;
            resources.ApplyResources(this.edtFontLW, "edtFontLW");
            this.edtFontLW.Name = "edtFontLW";
            this.edtFontLW.Leave += new System.EventHandler(this.edtFontLW_leave);
            // 
            // edtFW
            // 
            this.edtFW.AcceptsReturn = true;
            resources.ApplyResources(this.edtFW, "edtFW");
            this.edtFW.Name = "edtFW";
            this.edtFW.Leave += new System.EventHandler(this.edtNumber_leave);
            // 
            // edtFH
            // 
            this.edtFH.AcceptsReturn = true;
            resources.ApplyResources(this.edtFH, "edtFH");
            this.edtFH.Name = "edtFH";
            this.edtFH.Leave += new System.EventHandler(this.edtNumber_leave);
            // 
            // pBoxFontLW
            // 
            this.pBoxFontLW.BackColor = System.Drawing.SystemColors.Control;
            this.pBoxFontLW.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.Font_LW;
            resources.ApplyResources(this.pBoxFontLW, "pBoxFontLW");
            this.pBoxFontLW.Name = "pBoxFontLW";
            this.pBoxFontLW.TabStop = false;
            // 
            // pBoxFontHW
            // 
            this.pBoxFontHW.BackColor = System.Drawing.SystemColors.Control;
            this.pBoxFontHW.Image = global::CyteRel.Plugins.ESKD.MultiLineText.Properties.Resources.Font_HW;
            resources.ApplyResources(this.pBoxFontHW, "pBoxFontHW");
            this.pBoxFontHW.Name = "pBoxFontHW";
            this.pBoxFontHW.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // FontParamForm
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.grBoxFontName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FontParamForm";
            this.grBoxFontName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFontItalic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFontLW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFontHW)).EndInit();
            this.ResumeLayout(false);
        }
        internal System.Windows.Forms.GroupBox grBoxFontName;
        internal System.Windows.Forms.Button butFontName;
        internal System.Windows.Forms.Button butOK;
        internal System.Windows.Forms.Button butCancel;
        /// <summary>
        /// The per-box error strings stored here act as the validation state that haveErrors reads.
        /// </summary>
        private ErrorProvider errorProvider;
        internal System.Windows.Forms.ComboBox cbFont;
        internal System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.TextBox edtFontItalic;
        internal System.Windows.Forms.PictureBox picBoxFontItalic;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox edtFW;
        internal System.Windows.Forms.TextBox edtFH;
        internal System.Windows.Forms.PictureBox pBoxFontLW;
        internal System.Windows.Forms.PictureBox pBoxFontHW;
        internal System.Windows.Forms.TextBox edtFontLW;
        private Label label3;
        private ToolTip toolTip;
        /// <summary>
        /// Owns errorProvider and toolTip, and is disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
		#endregion
    }
}

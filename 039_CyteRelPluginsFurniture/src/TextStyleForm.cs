/*
 * Shows a fixed-size dialog for editing text font settings and saves them on OK. The font name is
 * picked from the list that bCAD.collectFonts returns, or loaded from a file into bCAD. Height,
 * width, line width and italic angle are typed as expressions that ArithmeticParser reads. Each
 * edit box is checked when focus leaves it: a valid value goes into _fp and its error message is
 * cleared, and the OK button is enabled only while no box has an error. OK copies _fp into
 * SelectorSettings and saves before closing, while Cancel saves nothing.
 */
namespace CyteRel.Plugins.Furniture
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using drarebex.ui;
    using drarebex.util;
    using bCAD_Controls;
    using fo;
    using CyteRel.bCAD4;
    using drarebex.geom;

    public class TextStyleForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        internal bCAD_Controls.BreakLine breakLine1;
        internal System.Windows.Forms.Button butCancel;
        internal System.Windows.Forms.Button butOK;
        internal System.Windows.Forms.GroupBox grBoxFontName;
        internal System.Windows.Forms.ComboBox cbFont;
        internal System.Windows.Forms.Button butFontName;

        /// <summary>
        /// Working copy of the font settings that every handler writes into and SaveFontSettings
        /// reads; it starts with FontParam's defaults.
        /// </summary>
        private FontParam _fp = new FontParam();
        internal System.Windows.Forms.GroupBox grBoxFontStyle;
        internal System.Windows.Forms.TextBox edtFontItalic;
        internal System.Windows.Forms.PictureBox picBoxFontItalic;
        internal System.Windows.Forms.Label lblFW;
        internal System.Windows.Forms.Label lblFH;
        internal System.Windows.Forms.TextBox edtFontLW;
        internal System.Windows.Forms.TextBox edtFW;
        internal System.Windows.Forms.TextBox edtFH;
        internal System.Windows.Forms.PictureBox picBoxFontLW;
        internal System.Windows.Forms.PictureBox picBoxFontHW;
        /// <summary>
        /// Besides showing icons, the message stored for each edit box is the validation state that
        /// haveErrors reads.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextStyleForm));
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.grBoxFontName = new System.Windows.Forms.GroupBox();
            this.cbFont = new System.Windows.Forms.ComboBox();
            this.butFontName = new System.Windows.Forms.Button();
            this.grBoxFontStyle = new System.Windows.Forms.GroupBox();
            this.edtFontItalic = new System.Windows.Forms.TextBox();
            this.picBoxFontItalic = new System.Windows.Forms.PictureBox();
            this.lblFW = new System.Windows.Forms.Label();
            this.lblFH = new System.Windows.Forms.Label();
            this.edtFontLW = new System.Windows.Forms.TextBox();
            this.edtFW = new System.Windows.Forms.TextBox();
            this.edtFH = new System.Windows.Forms.TextBox();
            this.picBoxFontLW = new System.Windows.Forms.PictureBox();
            this.picBoxFontHW = new System.Windows.Forms.PictureBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grBoxFontName.SuspendLayout();
            this.grBoxFontStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFontItalic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFontLW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFontHW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // breakLine1
            // 
            this.breakLine1.AccessibleDescription = null;
            this.breakLine1.AccessibleName = null;
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.breakLine1.BackgroundImage = null;
            this.errorProvider.SetError(this.breakLine1, resources.GetString("breakLine1.Error"));
            this.breakLine1.Font = null;
            this.errorProvider.SetIconAlignment(this.breakLine1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("breakLine1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.breakLine1, ((int)(resources.GetObject("breakLine1.IconPadding"))));
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.butCancel, resources.GetString("butCancel.Error"));
            this.butCancel.Font = null;
            this.errorProvider.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
            this.butCancel.Image = global::CyteRel.Plugins.Furniture.Resource.Log_Out_32x32;
            this.butCancel.Name = "butCancel";
            this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
            this.butOK.Font = null;
            this.errorProvider.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
            this.butOK.Image = global::CyteRel.Plugins.Furniture.Resource.Check_32x32;
            this.butOK.Name = "butOK";
            this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
            this.butOK.Click += new System.EventHandler(this.OnOK);
            // 
            // grBoxFontName
            // 
            this.grBoxFontName.AccessibleDescription = null;
            this.grBoxFontName.AccessibleName = null;
            resources.ApplyResources(this.grBoxFontName, "grBoxFontName");
            this.grBoxFontName.BackgroundImage = null;
            this.grBoxFontName.Controls.Add(this.cbFont);
            this.grBoxFontName.Controls.Add(this.butFontName);
            this.errorProvider.SetError(this.grBoxFontName, resources.GetString("grBoxFontName.Error"));
            this.grBoxFontName.Font = null;
            this.errorProvider.SetIconAlignment(this.grBoxFontName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxFontName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grBoxFontName, ((int)(resources.GetObject("grBoxFontName.IconPadding"))));
            this.grBoxFontName.Name = "grBoxFontName";
            this.grBoxFontName.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxFontName, resources.GetString("grBoxFontName.ToolTip"));
            // 
            // cbFont
            // 
            this.cbFont.AccessibleDescription = null;
            this.cbFont.AccessibleName = null;
            resources.ApplyResources(this.cbFont, "cbFont");
            this.cbFont.BackgroundImage = null;
            this.cbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cbFont, resources.GetString("cbFont.Error"));
            this.cbFont.Font = null;
            this.errorProvider.SetIconAlignment(this.cbFont, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbFont.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cbFont, ((int)(resources.GetObject("cbFont.IconPadding"))));
            this.cbFont.Name = "cbFont";
            this.toolTip.SetToolTip(this.cbFont, resources.GetString("cbFont.ToolTip"));
            this.cbFont.SelectedIndexChanged += new System.EventHandler(this.OnFontSelect);
            // 
            // butFontName
            // 
            this.butFontName.AccessibleDescription = null;
            this.butFontName.AccessibleName = null;
            resources.ApplyResources(this.butFontName, "butFontName");
            this.butFontName.BackgroundImage = null;
            this.errorProvider.SetError(this.butFontName, resources.GetString("butFontName.Error"));
            this.butFontName.Font = null;
            this.errorProvider.SetIconAlignment(this.butFontName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butFontName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butFontName, ((int)(resources.GetObject("butFontName.IconPadding"))));
            this.butFontName.Image = global::CyteRel.Plugins.Furniture.Resource.Open_32x32;
            this.butFontName.Name = "butFontName";
            this.toolTip.SetToolTip(this.butFontName, resources.GetString("butFontName.ToolTip"));
            this.butFontName.Click += new System.EventHandler(this.OnLoadFont);
            // 
            // grBoxFontStyle
            // 
            this.grBoxFontStyle.AccessibleDescription = null;
            this.grBoxFontStyle.AccessibleName = null;
            resources.ApplyResources(this.grBoxFontStyle, "grBoxFontStyle");
            this.grBoxFontStyle.BackgroundImage = null;
            this.grBoxFontStyle.Controls.Add(this.edtFontItalic);
            this.grBoxFontStyle.Controls.Add(this.picBoxFontItalic);
            this.grBoxFontStyle.Controls.Add(this.lblFW);
            this.grBoxFontStyle.Controls.Add(this.lblFH);
            this.grBoxFontStyle.Controls.Add(this.edtFontLW);
            this.grBoxFontStyle.Controls.Add(this.edtFW);
            this.grBoxFontStyle.Controls.Add(this.edtFH);
            this.grBoxFontStyle.Controls.Add(this.picBoxFontLW);
            this.grBoxFontStyle.Controls.Add(this.picBoxFontHW);
            this.errorProvider.SetError(this.grBoxFontStyle, resources.GetString("grBoxFontStyle.Error"));
            this.grBoxFontStyle.Font = null;
            this.errorProvider.SetIconAlignment(this.grBoxFontStyle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxFontStyle.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grBoxFontStyle, ((int)(resources.GetObject("grBoxFontStyle.IconPadding"))));
            this.grBoxFontStyle.Name = "grBoxFontStyle";
            this.grBoxFontStyle.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxFontStyle, resources.GetString("grBoxFontStyle.ToolTip"));
            // 
            // edtFontItalic
            // 
            this.edtFontItalic.AcceptsReturn = true;
            this.edtFontItalic.AccessibleDescription = null;
            this.edtFontItalic.AccessibleName = null;
            resources.ApplyResources(this.edtFontItalic, "edtFontItalic");
            this.edtFontItalic.BackgroundImage = null;
            this.errorProvider.SetError(this.edtFontItalic, resources.GetString("edtFontItalic.Error"));
            this.edtFontItalic.Font = null;
            this.errorProvider.SetIconAlignment(this.edtFontItalic, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFontItalic.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtFontItalic, ((int)(resources.GetObject("edtFontItalic.IconPadding"))));
            this.edtFontItalic.Name = "edtFontItalic";
            this.toolTip.SetToolTip(this.edtFontItalic, resources.GetString("edtFontItalic.ToolTip"));
            this.edtFontItalic.Leave += new System.EventHandler(this.edtItalicLeave);
            // 
            // picBoxFontItalic
            // 
            this.picBoxFontItalic.AccessibleDescription = null;
            this.picBoxFontItalic.AccessibleName = null;
            resources.ApplyResources(this.picBoxFontItalic, "picBoxFontItalic");
            this.picBoxFontItalic.BackColor = System.Drawing.SystemColors.Control;
            this.picBoxFontItalic.BackgroundImage = null;
            this.errorProvider.SetError(this.picBoxFontItalic, resources.GetString("picBoxFontItalic.Error"));
            this.picBoxFontItalic.Font = null;
            this.errorProvider.SetIconAlignment(this.picBoxFontItalic, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBoxFontItalic.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.picBoxFontItalic, ((int)(resources.GetObject("picBoxFontItalic.IconPadding"))));
            this.picBoxFontItalic.Image = global::CyteRel.Plugins.Furniture.Resource.Font_Ital;
            this.picBoxFontItalic.ImageLocation = null;
            this.picBoxFontItalic.Name = "picBoxFontItalic";
            this.picBoxFontItalic.TabStop = false;
            this.toolTip.SetToolTip(this.picBoxFontItalic, resources.GetString("picBoxFontItalic.ToolTip"));
            // 
            // lblFW
            // 
            this.lblFW.AccessibleDescription = null;
            this.lblFW.AccessibleName = null;
            resources.ApplyResources(this.lblFW, "lblFW");
            this.errorProvider.SetError(this.lblFW, resources.GetString("lblFW.Error"));
            this.lblFW.Font = null;
            this.errorProvider.SetIconAlignment(this.lblFW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFW.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblFW, ((int)(resources.GetObject("lblFW.IconPadding"))));
            this.lblFW.Name = "lblFW";
            this.toolTip.SetToolTip(this.lblFW, resources.GetString("lblFW.ToolTip"));
            // 
            // lblFH
            // 
            this.lblFH.AccessibleDescription = null;
            this.lblFH.AccessibleName = null;
            resources.ApplyResources(this.lblFH, "lblFH");
            this.errorProvider.SetError(this.lblFH, resources.GetString("lblFH.Error"));
            this.lblFH.Font = null;
            this.errorProvider.SetIconAlignment(this.lblFH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFH.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblFH, ((int)(resources.GetObject("lblFH.IconPadding"))));
            this.lblFH.Name = "lblFH";
            this.toolTip.SetToolTip(this.lblFH, resources.GetString("lblFH.ToolTip"));
            // 
            // edtFontLW
            // 
            this.edtFontLW.AcceptsReturn = true;
            this.edtFontLW.AccessibleDescription = null;
            this.edtFontLW.AccessibleName = null;
            resources.ApplyResources(this.edtFontLW, "edtFontLW");
            this.edtFontLW.BackgroundImage = null;
            this.errorProvider.SetError(this.edtFontLW, resources.GetString("edtFontLW.Error"));
            this.edtFontLW.Font = null;
            this.errorProvider.SetIconAlignment(this.edtFontLW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFontLW.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtFontLW, ((int)(resources.GetObject("edtFontLW.IconPadding"))));
            this.edtFontLW.Name = "edtFontLW";
            this.toolTip.SetToolTip(this.edtFontLW, resources.GetString("edtFontLW.ToolTip"));
            this.edtFontLW.Leave += new System.EventHandler(this.edtFontLW_leave);
            // 
            // edtFW
            // 
            this.edtFW.AcceptsReturn = true;
            this.edtFW.AccessibleDescription = null;
            this.edtFW.AccessibleName = null;
            resources.ApplyResources(this.edtFW, "edtFW");
            this.edtFW.BackgroundImage = null;
            this.errorProvider.SetError(this.edtFW, resources.GetString("edtFW.Error"));
            this.edtFW.Font = null;
            this.errorProvider.SetIconAlignment(this.edtFW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFW.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtFW, ((int)(resources.GetObject("edtFW.IconPadding"))));
            this.edtFW.Name = "edtFW";
            this.toolTip.SetToolTip(this.edtFW, resources.GetString("edtFW.ToolTip"));
            this.edtFW.Leave += new System.EventHandler(this.edtNumber_leave);
            // 
            // edtFH
            // 
            this.edtFH.AcceptsReturn = true;
            this.edtFH.AccessibleDescription = null;
            this.edtFH.AccessibleName = null;
            resources.ApplyResources(this.edtFH, "edtFH");
            this.edtFH.BackgroundImage = null;
            this.errorProvider.SetError(this.edtFH, resources.GetString("edtFH.Error"));
            this.edtFH.Font = null;
            this.errorProvider.SetIconAlignment(this.edtFH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFH.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtFH, ((int)(resources.GetObject("edtFH.IconPadding"))));
            this.edtFH.Name = "edtFH";
            this.toolTip.SetToolTip(this.edtFH, resources.GetString("edtFH.ToolTip"));
            this.edtFH.Leave += new System.EventHandler(this.edtNumber_leave);
            // 
            // picBoxFontLW
            // 
            this.picBoxFontLW.AccessibleDescription = null;
            this.picBoxFontLW.AccessibleName = null;
            resources.ApplyResources(this.picBoxFontLW, "picBoxFontLW");
            this.picBoxFontLW.BackColor = System.Drawing.SystemColors.Control;
            this.picBoxFontLW.BackgroundImage = null;
            this.errorProvider.SetError(this.picBoxFontLW, resources.GetString("picBoxFontLW.Error"));
            this.picBoxFontLW.Font = null;
            this.errorProvider.SetIconAlignment(this.picBoxFontLW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBoxFontLW.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.picBoxFontLW, ((int)(resources.GetObject("picBoxFontLW.IconPadding"))));
            this.picBoxFontLW.Image = global::CyteRel.Plugins.Furniture.Resource.Font_LW;
            this.picBoxFontLW.ImageLocation = null;
            this.picBoxFontLW.Name = "picBoxFontLW";
            this.picBoxFontLW.TabStop = false;
            this.toolTip.SetToolTip(this.picBoxFontLW, resources.GetString("picBoxFontLW.ToolTip"));
            // 
            // picBoxFontHW
            // 
            this.picBoxFontHW.AccessibleDescription = null;
            this.picBoxFontHW.AccessibleName = null;
            resources.ApplyResources(this.picBoxFontHW, "picBoxFontHW");
            this.picBoxFontHW.BackColor = System.Drawing.SystemColors.Control;
            this.picBoxFontHW.BackgroundImage = null;
            this.errorProvider.SetError(this.picBoxFontHW, resources.GetString("picBoxFontHW.Error"));
            this.picBoxFontHW.Font = null;
            this.errorProvider.SetIconAlignment(this.picBoxFontHW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBoxFontHW.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.picBoxFontHW, ((int)(resources.GetObject("picBoxFontHW.IconPadding"))));
            this.picBoxFontHW.Image = global::CyteRel.Plugins.Furniture.Resource.Font_HW;
            this.picBoxFontHW.ImageLocation = null;
            this.picBoxFontHW.Name = "picBoxFontHW";
            this.picBoxFontHW.TabStop = false;
            this.toolTip.SetToolTip(this.picBoxFontHW, resources.GetString("picBoxFontHW.ToolTip"));
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // TextStyleForm
            // 
            this.AcceptButton = this.butOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.grBoxFontStyle);
            this.Controls.Add(this.grBoxFontName);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.breakLine1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextStyleForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.grBoxFontName.ResumeLayout(false);
            this.grBoxFontStyle.ResumeLayout(false);
            this.grBoxFontStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFontItalic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFontLW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFontHW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public TextStyleForm()
        {
            this.InitializeComponent();

            // Must run after InitializeComponent because it fills the controls; since cbFont's
            // SelectedIndexChanged is already wired, selecting a font here also runs OnFontSelect.
            setFontParam();
        }

        private void OnLoadFont( object sender, System.EventArgs e )
        {
            string dir = bCAD.getbCADDir() + "fonts\\";
            FileSelector fileDlg = new FileSelector(string.Empty, dir, Strings.ID_OPEN, 12, true );
            string fullPath = fileDlg.SelectFile();
            // Brings this dialog back to the front after the file selector closes, whether or not
            // a file was chosen.
            this.Activate();
            if( string.IsNullOrEmpty(fullPath) == true) return;

            // The code treats a return value of 0 from bCAD.loadFont as success; any other value
            // leaves the list and _fp unchanged.
            bool loaded = ( bCAD.loadFont( fullPath ) == 0);
            if( loaded == false ) return;

            // The name is kept aside while the list is refilled because Items.Clear may raise
            // SelectedIndexChanged, and OnFontSelect would then store null. If the refreshed list
            // lacks this file name, nothing is selected.
            string fontName = Path.GetFileNameWithoutExtension( fullPath );
            string[] fonts = bCAD.collectFonts();
            cbFont.Items.Clear();
            for( int i = 0; i < fonts.Length; i++ )
                cbFont.Items.Add( fonts[ i ] );
            cbFont.SelectedItem = fontName;
            // Set directly because assigning a name that is not in the list selects nothing and
            // raises no event, so OnFontSelect would not store it.
            _fp.fontName = fontName;
        }

        private void setFontParam()
        {
            edtFH.Text = Round.round( _fp.fontHeight, Tolerances.ToleranceDistanceDigit );
            edtFW.Text = Round.round( _fp.fontWidth,  Tolerances.ToleranceDistanceDigit );
            edtFontLW.Text = Round.round( _fp.fontLineWidth, Tolerances.ToleranceDistanceDigit );
            edtFontItalic.Text = Round.round(_fp.fontItalic, Tolerances.ToleranceDistanceDigit );

            string[] fonts = bCAD.collectFonts();
            cbFont.Items.Clear();
            for( int i = 0; i < fonts.Length; i++ )
                cbFont.Items.Add( fonts[ i ] );

            cbFont.SelectedItem = _fp.fontName;
            // If the stored name is not in the list, it falls back to "DEFAULT"; if that is also
            // missing, the combo stays empty while _fp still holds "DEFAULT".
            if( cbFont.SelectedItem == null ) {
                _fp.fontName = "DEFAULT";
                cbFont.SelectedItem = _fp.fontName;
            }
        }

        private void OnFontSelect( object sender, System.EventArgs e )
        {
            // Gives null when nothing is selected, for example after Items.Clear.
            _fp.fontName= cbFont.SelectedItem as string;
        }

        private bool haveErrors()
        {
            // True if any of the four edit boxes has a non-empty error message; the font combo is
            // not checked.
            bool err = ( string.IsNullOrEmpty(errorProvider.GetError( edtFontLW ))==  false);
            err |= ( string.IsNullOrEmpty( errorProvider.GetError( edtFontItalic) ) == false );
            err |= ( string.IsNullOrEmpty( errorProvider.GetError( edtFW) ) == false );
            err |= ( string.IsNullOrEmpty( errorProvider.GetError( edtFH) ) == false );

            return err;
        }

        private void edtFontLW_leave(object sender, System.EventArgs e)
        {
            string s          = edtFontLW.Text;
            string strErr     = string.Empty;
            ArithmeticParser app = new ArithmeticParser();
            double ret        = app.Parse( s );

            // Accepts 0 < value <= 128; for example 128 is kept, while 0, 130 or unparsable text
            // give the same range message and keep focus in the box.
            if( double.IsNaN(ret)==true || ret<=0 ) {
                         ActiveControl = edtFontLW;
                         edtFontLW.SelectAll();
                         strErr = Strings.ID_NUMBER_BETWEEN_128;
            } else if( ret <= 128 ){
                         // The accepted value is shown rounded, but the unrounded value is stored
                         // in _fp.
                         edtFontLW.Text = Round.round( ret, Tolerances.ToleranceDistanceDigit );
                         _fp.fontLineWidth = ret;
            } else { 
                         ActiveControl = edtFontLW;
                         edtFontLW.SelectAll();
                         strErr = Strings.ID_NUMBER_BETWEEN_128;
            }
            errorProvider.SetError( edtFontLW, strErr );
            // Recomputed after each edit so that fixing one box cannot enable OK while another box
            // still has an error.
            butOK.Enabled = !(haveErrors());
        }

        private void edtNumber_leave(object sender, System.EventArgs e)
        {
            // Shared by edtFH and edtFW; the sender decides which field of _fp receives the value.
            System.Windows.Forms.TextBox te = (System.Windows.Forms.TextBox)sender;

            string s = te.Text;
            string strErr = string.Empty;
            ArithmeticParser app = new ArithmeticParser();
            double ret = app.Parse( s );
            // Any positive number is accepted with no upper limit; unlike the line width box, a
            // rejected value leaves focus where the user moved it.
            if( double.IsNaN(ret)!=true && ret>0 ) {
                if  ( te == edtFH ) { _fp.fontHeight = ret;
                } else if( te== edtFW ) {  _fp.fontWidth = ret; }
                te.Text = Round.round( ret, Tolerances.ToleranceDistanceDigit );
            }
            else {
                                      te.SelectAll();
                                      strErr = Strings.ID_NUMBER_GREATE_0;
            }
            errorProvider.SetError( te, strErr );
            butOK.Enabled = !(haveErrors());
        }

        private void edtItalicLeave(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TextBox te = (System.Windows.Forms.TextBox)sender;

            string s = te.Text;
            string strErr = string.Empty;
            ArithmeticParser app = new ArithmeticParser();
            double ret = app.Parse( s );
            // Accepts angles from -45 to 45 inclusive; for example -30 and 0 are stored, while
            // 45.5 or unparsable text are rejected.
            if( double.IsNaN(ret) != true ) {
                if( Math.Abs(ret)<=45 ) {
                    _fp.fontItalic = ret;
                    te.Text = Round.round( ret, Tolerances.ToleranceDistanceDigit );
                } else  {
                                     te.SelectAll();
                                     strErr = Strings.ID_NUMBER_BETWEEN_45;
                }
            }
            else {
                                     te.SelectAll();
                                     strErr = Strings.ID_NUMBER_BETWEEN_45;
            }
            errorProvider.SetError( te, strErr );
            butOK.Enabled = !(haveErrors());
        }

        private void SaveFontSettings()
        {
            SelectorSettings.Default.FontName        = _fp.fontName;
            SelectorSettings.Default.FontHeight      = _fp.fontHeight;
            SelectorSettings.Default.FontWidth       = _fp.fontWidth;
            SelectorSettings.Default.FontLineWidth   = _fp.fontLineWidth;
            // fontRotate has no edit box in this dialog, so the value saved is the one _fp already
            // holds.
            SelectorSettings.Default.FontRotate      = _fp.fontRotate;
            SelectorSettings.Default.FontItalic      = _fp.fontItalic;
            SelectorSettings.Default.Save();
        }

        private void OnOK(object sender, System.EventArgs e)
        {
            // Settings are saved before closing; because butOK's DialogResult is OK, the caller
            // also sees OK.
            SaveFontSettings();
            this.Close();
        }


    }
}

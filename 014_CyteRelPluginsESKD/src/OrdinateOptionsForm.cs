/*
 * Runs a modal dialog that edits the parameters of a level sign: the four sign sizes, font height,
 * two line widths, and the text and line colours. setParam must be called before the dialog is
 * shown. It builds the working _signDim from its argument and fills the text boxes with values
 * rounded to dialogPrec. Each text box's Leave event parses the entered value back into _signDim.
 * OnOk copies the colours, writes every value into the shared DimSettings and DimensionConst,
 * saves them and closes with OK. getParam then returns the same _signDim.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CyteRel.Plugins.ESKD.Dimensions;

namespace CyteRel.Plugins.ESKD
{
	public class OrdinateOptionsForm : System.Windows.Forms.Form
	{

        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.GroupBox groupBox1;
        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.TextBox edtExt;
        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.TextBox edtArrow;
        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.TextBox edtExp;
        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.TextBox edtShelf;
        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.PictureBox picBoxBack;
        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.PictureBox pictureBox2;
        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.PictureBox pictureBox1;
        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.GroupBox groupBox3;
        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label2;
        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label1;
        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Button butCancel;
        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Button butОК;
        [System.Reflection.Obfuscation(Exclude = true)] private bCAD_Controls.ColorNumberButton btnLineColor;
        [System.Reflection.Obfuscation(Exclude = true)] private bCAD_Controls.ColorNumberButton btnTextColor;
        [System.Reflection.Obfuscation(Exclude = true)] private System.Windows.Forms.ErrorProvider errorProvider;
        [System.Reflection.Obfuscation(Exclude = true)] private System.Windows.Forms.ToolTip toolTip;
        [System.Reflection.Obfuscation(Exclude = true)] private System.Windows.Forms.CheckBox chkLabel;
        [System.Reflection.Obfuscation(Exclude = true)] private System.Windows.Forms.GroupBox groupBox4;
        [System.Reflection.Obfuscation(Exclude = true)] private System.Windows.Forms.PictureBox pictureBox3;
        [System.Reflection.Obfuscation(Exclude = true)] private System.Windows.Forms.TextBox edtFontH;
        [System.Reflection.Obfuscation(Exclude = true)] private System.Windows.Forms.TextBox edtLineW;
        [System.Reflection.Obfuscation(Exclude = true)] private System.Windows.Forms.PictureBox pictureBox4;
        [System.Reflection.Obfuscation(Exclude = true)] private System.Windows.Forms.TextBox edtTextLineWidth;
        [System.Reflection.Obfuscation(Exclude = true)] private System.Windows.Forms.PictureBox pictureBox5;
        [System.Reflection.Obfuscation(Exclude = true)] private System.Windows.Forms.CheckBox chkMM;

		/* string constants */
		private string ENTER_HIGH_S = DimStrings.ID_ENTER_HIGH;
        private string ERROR_CAP_S = DimStrings.ID_ERROR_CAP;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Number of decimals used when rounding values for display. The constructor overwrites
		/// this default of 1 with DimensionConst.DialogPrec.
		/// </summary>
		private int	dialogPrec=1;

		/** Учетная запись параметров простановки размера */
		dim.OrdinateSignDim _signDim=new dim.OrdinateSignDim();


		/// <summary>
		/// диалог задания свойст условного знака высоты
		/// </summary>
		public OrdinateOptionsForm() {
			// Must run first, because the following lines use picBoxBack, toolTip and chkLabel,
			// which it creates.
			InitializeComponent();
			Bitmap pic=(Bitmap)this.picBoxBack.Image;
			// Makes the gray 128,128,128 transparent, then also the bitmap's default transparent
			// colour. Reassigning Image makes the picture box show the modified bitmap.
			pic.MakeTransparent(System.Drawing.Color.FromArgb(128,128,128));
			pic.MakeTransparent();			
			this.picBoxBack.Image = pic;
			dialogPrec = dim.DimensionConst.DialogPrec;
            toolTip.SetToolTip(butCancel, Properties.Strings.ID_Exit);
            // Assigning Checked raises CheckedChanged only when the value actually changes. The
            // explicit OnLabel call keeps the icon and tooltip correct when it does not.
            chkLabel.Checked = DimSettings.Default.OrdinateComment;
            OnLabel(null, EventArgs.Empty);
		}

		/// <summary>
		/// Присвоить значения свойствам диалога
		/// </summary>		
		public virtual void setParam(dim.OrdinateSignDim param) {
			// Display values are rounded, but _signDim keeps the unrounded numbers until a box is
			// edited and left.
			_signDim = new dim.OrdinateSignDim(param);
			this.edtArrow.Text = drarebex.util.Round.round(_signDim.arrowHeight,dialogPrec);
			this.edtShelf.Text = drarebex.util.Round.round(_signDim.shelfWidth,dialogPrec);
			this.edtExt.Text   = drarebex.util.Round.round(_signDim.extensionWidth,dialogPrec);
			this.edtExp.Text   = drarebex.util.Round.round(_signDim.exportationHeigth,dialogPrec);          
			this.edtFontH.Text   = drarebex.util.Round.round(_signDim.fontH, dialogPrec);
			this.edtTextLineWidth.Text   = drarebex.util.Round.round(_signDim.textLineWidth,dialogPrec);
			this.edtLineW.Text   = drarebex.util.Round.round(_signDim.lineWidth,dialogPrec);
			this.btnTextColor.ColorNumber	= _signDim.textColor;
			this.btnLineColor.ColorNumber	= _signDim.lineColor;
            // OnMM is called for the same reason as OnLabel in the constructor. It also writes
            // LevelInMM back and saves the settings.
            chkMM.Checked = DimSettings.Default.LevelInMM;
            OnMM(null, EventArgs.Empty);
		}
		
		/// <summary>
		/// Получить параметры простановки размера из элементов управления
		/// </summary>
		/// <returns></returns>
		public virtual dim.OrdinateSignDim getParam() {
			// The colour buttons have no change handler, so their values reach _signDim only here
			// or in OnOk. Text box values are already stored by edt_leave.
			_signDim.textColor = this.btnTextColor.ColorNumber;
			_signDim.lineColor = this.btnLineColor.ColorNumber;
			return _signDim;
		}

        /// <summary>
        /// Setting this raises OnLabel through CheckedChanged when the value changes.
        /// </summary>
        public bool Query
        {
            get { return chkLabel.Checked; }
            set { chkLabel.Checked = value; }
        }
        
        /// <summary>
        /// Shared Leave handler for all seven text boxes. Entered text that passes FurUtil.convert
        /// is parsed, shown rounded, and stored unrounded. For example, with dialogPrec 1, entering
        /// 2.35 stores 2.35 while the box shows its rounded form.
        /// </summary>
        private void edt_leave(object sender, System.EventArgs e){
			TextBox textBoxPointer =(TextBox)sender;
			string text = textBoxPointer.Text;
			string msg = "";
			if (fo.FurUtil.convert(text,true)) {		
				double val=drarebex.DigitalParser.ParseDouble(text);							
				textBoxPointer.Text = drarebex.util.Round.round(val,dialogPrec);
				
				// Boxes are matched by reference. A new box wired to this handler needs its own
				// branch here, or its value is reformatted but never stored.
				if (textBoxPointer == this.edtArrow) _signDim.arrowHeight=val;
				else if (textBoxPointer == this.edtShelf) _signDim.shelfWidth=val;
				else if (textBoxPointer == this.edtExt) _signDim.extensionWidth=val;
				else if (textBoxPointer == this.edtExp) _signDim.exportationHeigth=val;
				else if (textBoxPointer == this.edtFontH) _signDim.fontH=val;
				else if (textBoxPointer == this.edtTextLineWidth) _signDim.textLineWidth=val;
				else if (textBoxPointer == this.edtLineW) _signDim.lineWidth=val;
			} else {
                // Invalid input keeps focus in the box and selects its text so it can be retyped.
                // The message is ENTER_HIGH_S followed by zero rounded to dialogPrec.
                ActiveControl = textBoxPointer;
				textBoxPointer.SelectAll();
                msg = ENTER_HIGH_S + drarebex.util.Round.round(0.0, dialogPrec);
			}
			// An empty msg clears any error shown earlier for this box.
			errorProvider.SetError(textBoxPointer, msg);
		}

        void OnLabel(object sender, EventArgs e)
        {
            // Only the icon and tooltip change here. The checkbox state is persisted to
            // OrdinateComment only in OnOk.
            chkLabel.Image = chkLabel.Checked ? Properties.Resources.Label_x32 : Properties.Resources.NoLabel_x32;
            toolTip.SetToolTip(chkLabel, chkLabel.Checked ? Properties.Strings.ShowLabelDialog : Properties.Strings.NotShowLabelDialog);
        }

        void OnMM(Object sender, EventArgs e)
        {
            // This choice is saved at once, so it persists even if the dialog is then cancelled.
            bool mm = chkMM.Checked;
            chkMM.Image = mm ? Properties.Resources.mm_x32 : Properties.Resources.m_x32;
            toolTip.SetToolTip(chkMM, mm ? DimStrings.LevelInMM : DimStrings.LevelInMeters);
            DimSettings.Default.LevelInMM = mm;
            DimSettings.Default.Save();
        }
        
        void OnOk(Object sender, EventArgs e)
        {
            // Pressing Enter triggers AcceptButton without moving focus, so Leave does not fire
            // for the box being edited. This call stores its value before the settings are
            // written.
            if (ActiveControl is TextBox) edt_leave(ActiveControl, EventArgs.Empty);
            _signDim.textColor = this.btnTextColor.ColorNumber;
            _signDim.lineColor = this.btnLineColor.ColorNumber;
            // These four sizes go only to the settings. The five values below are assigned through
            // chained assignment to both the settings and DimensionConst.
            dim.DimSettings.Default.ArrowHeight = _signDim.arrowHeight;
            dim.DimSettings.Default.ExportationHeigth = _signDim.exportationHeigth;
            dim.DimSettings.Default.ShelfWidth = _signDim.shelfWidth;
            dim.DimSettings.Default.ExtensionWidth = _signDim.extensionWidth;
            dim.DimensionConst.TextColor = dim.DimSettings.Default.OrdinateTextColor      = _signDim.textColor;
            dim.DimensionConst.LineColor = dim.DimSettings.Default.OrdinateLineColor      = _signDim.lineColor;
            dim.DimensionConst.LineWidth = dim.DimSettings.Default.OrdinateLineWidth      = _signDim.lineWidth;
            dim.DimensionConst.TextLineWidth = dim.DimSettings.Default.OrdinateTextLineWidth  = _signDim.textLineWidth;
            dim.DimensionConst.FontH = dim.DimSettings.Default.OrdinateFontH          = _signDim.fontH;
            dim.DimSettings.Default.Save();
            // OrdinateComment belongs to the DimSettings reached through the using directives,
            // which is saved separately from dim.DimSettings above.
            DimSettings.Default.OrdinateComment = chkLabel.Checked;
            DimSettings.Default.Save();
            // butОК already carries DialogResult.OK. Setting it here as well makes closing
            // explicit after the settings are saved.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        
        #region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed resources are released when disposing. components owns errorProvider
			// and toolTip.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrdinateOptionsForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edtExt = new System.Windows.Forms.TextBox();
            this.edtArrow = new System.Windows.Forms.TextBox();
            this.edtExp = new System.Windows.Forms.TextBox();
            this.edtShelf = new System.Windows.Forms.TextBox();
            this.picBoxBack = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnLineColor = new bCAD_Controls.ColorNumberButton();
            this.btnTextColor = new bCAD_Controls.ColorNumberButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.butОК = new System.Windows.Forms.Button();
            this.chkMM = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.edtTextLineWidth = new System.Windows.Forms.TextBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.edtLineW = new System.Windows.Forms.TextBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.edtFontH = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.butCancel = new System.Windows.Forms.Button();
            this.chkLabel = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edtExt);
            this.groupBox1.Controls.Add(this.edtArrow);
            this.groupBox1.Controls.Add(this.edtExp);
            this.groupBox1.Controls.Add(this.edtShelf);
            this.groupBox1.Controls.Add(this.picBoxBack);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(224, 188);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Условный знак";
            // 
            // edtExt
            // 
            this.edtExt.AcceptsReturn = true;
            this.edtExt.Location = new System.Drawing.Point(80, 160);
            this.edtExt.MaxLength = 0;
            this.edtExt.Name = "edtExt";
            this.edtExt.Size = new System.Drawing.Size(60, 21);
            this.edtExt.TabIndex = 3;
            this.edtExt.Text = "edtExt";
            this.edtExt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtExt.Leave += new System.EventHandler(this.edt_leave);
            // 
            // edtArrow
            // 
            this.edtArrow.AcceptsReturn = true;
            this.edtArrow.Location = new System.Drawing.Point(152, 112);
            this.edtArrow.MaxLength = 0;
            this.edtArrow.Name = "edtArrow";
            this.edtArrow.Size = new System.Drawing.Size(60, 21);
            this.edtArrow.TabIndex = 2;
            this.edtArrow.Text = "edtArrow";
            this.edtArrow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtArrow.Leave += new System.EventHandler(this.edt_leave);
            // 
            // edtExp
            // 
            this.edtExp.AcceptsReturn = true;
            this.edtExp.Location = new System.Drawing.Point(152, 64);
            this.edtExp.MaxLength = 0;
            this.edtExp.Name = "edtExp";
            this.edtExp.Size = new System.Drawing.Size(60, 21);
            this.edtExp.TabIndex = 1;
            this.edtExp.Text = "edtExp";
            this.edtExp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtExp.Leave += new System.EventHandler(this.edt_leave);
            // 
            // edtShelf
            // 
            this.edtShelf.AcceptsReturn = true;
            this.edtShelf.Location = new System.Drawing.Point(94, 16);
            this.edtShelf.MaxLength = 0;
            this.edtShelf.Name = "edtShelf";
            this.edtShelf.Size = new System.Drawing.Size(60, 21);
            this.edtShelf.TabIndex = 0;
            this.edtShelf.Text = "edtShelf";
            this.edtShelf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtShelf.Leave += new System.EventHandler(this.edt_leave);
            // 
            // picBoxBack
            // 
            this.picBoxBack.Image = ((System.Drawing.Image)(resources.GetObject("picBoxBack.Image")));
            this.picBoxBack.Location = new System.Drawing.Point(8, 16);
            this.picBoxBack.Name = "picBoxBack";
            this.picBoxBack.Size = new System.Drawing.Size(208, 168);
            this.picBoxBack.TabIndex = 0;
            this.picBoxBack.TabStop = false;
            this.picBoxBack.Text = "pictureBox1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(16, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 24);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Text = "pictureBox1";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnLineColor);
            this.groupBox3.Controls.Add(this.btnTextColor);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(246, 152);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(132, 94);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Цвет";
            // 
            // btnLineColor
            // 
            this.btnLineColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnLineColor.ColorNumber = 0;
            this.btnLineColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnLineColor.Location = new System.Drawing.Point(56, 52);
            this.btnLineColor.Name = "btnLineColor";
            this.btnLineColor.Size = new System.Drawing.Size(70, 26);
            this.btnLineColor.TabIndex = 4;
            // 
            // btnTextColor
            // 
            this.btnTextColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTextColor.ColorNumber = 0;
            this.btnTextColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnTextColor.Location = new System.Drawing.Point(56, 20);
            this.btnTextColor.Name = "btnTextColor";
            this.btnTextColor.Size = new System.Drawing.Size(70, 26);
            this.btnTextColor.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Линий";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Текста";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // butОК
            // 
            this.butОК.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butОК.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butОК.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Check_32x32;
            this.butОК.Location = new System.Drawing.Point(12, 206);
            this.butОК.Name = "butОК";
            this.butОК.Size = new System.Drawing.Size(40, 40);
            this.butОК.TabIndex = 4;
            this.toolTip.SetToolTip(this.butОК, "OK");
            this.butОК.Click += new System.EventHandler(this.OnOk);
            // 
            // chkMM
            // 
            this.chkMM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMM.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkMM.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.m_x32;
            this.chkMM.Location = new System.Drawing.Point(150, 206);
            this.chkMM.Name = "chkMM";
            this.chkMM.Size = new System.Drawing.Size(40, 40);
            this.chkMM.TabIndex = 9;
            this.toolTip.SetToolTip(this.chkMM, "Уровни в метрах");
            this.chkMM.UseVisualStyleBackColor = true;
            this.chkMM.CheckedChanged += new System.EventHandler(this.OnMM);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.edtTextLineWidth);
            this.groupBox4.Controls.Add(this.pictureBox5);
            this.groupBox4.Controls.Add(this.edtLineW);
            this.groupBox4.Controls.Add(this.pictureBox4);
            this.groupBox4.Controls.Add(this.edtFontH);
            this.groupBox4.Controls.Add(this.pictureBox3);
            this.groupBox4.Location = new System.Drawing.Point(246, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(132, 134);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Размеры";
            // 
            // edtTextLineWidth
            // 
            this.edtTextLineWidth.AcceptsReturn = true;
            this.edtTextLineWidth.Location = new System.Drawing.Point(55, 55);
            this.edtTextLineWidth.MaxLength = 0;
            this.edtTextLineWidth.Name = "edtTextLineWidth";
            this.edtTextLineWidth.Size = new System.Drawing.Size(60, 21);
            this.edtTextLineWidth.TabIndex = 8;
            this.edtTextLineWidth.Text = "edtTextLineWidth";
            this.edtTextLineWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTextLineWidth.Leave += new System.EventHandler(this.edt_leave);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackgroundImage = global::CyteRel.Plugins.ESKD.Properties.Resources.Font_Line_width;
            this.pictureBox5.InitialImage = null;
            this.pictureBox5.Location = new System.Drawing.Point(6, 50);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(32, 30);
            this.pictureBox5.TabIndex = 7;
            this.pictureBox5.TabStop = false;
            // 
            // edtLineW
            // 
            this.edtLineW.AcceptsReturn = true;
            this.edtLineW.Location = new System.Drawing.Point(56, 93);
            this.edtLineW.MaxLength = 0;
            this.edtLineW.Name = "edtLineW";
            this.edtLineW.Size = new System.Drawing.Size(60, 21);
            this.edtLineW.TabIndex = 6;
            this.edtLineW.Text = "edtLineW";
            this.edtLineW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtLineW.Leave += new System.EventHandler(this.edt_leave);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = global::CyteRel.Plugins.ESKD.Properties.Resources.LineW;
            this.pictureBox4.Location = new System.Drawing.Point(6, 90);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(32, 30);
            this.pictureBox4.TabIndex = 5;
            this.pictureBox4.TabStop = false;
            // 
            // edtFontH
            // 
            this.edtFontH.AcceptsReturn = true;
            this.edtFontH.Location = new System.Drawing.Point(56, 19);
            this.edtFontH.MaxLength = 0;
            this.edtFontH.Name = "edtFontH";
            this.edtFontH.Size = new System.Drawing.Size(60, 21);
            this.edtFontH.TabIndex = 4;
            this.edtFontH.Text = "edtFontH";
            this.edtFontH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtFontH.Leave += new System.EventHandler(this.edt_leave);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::CyteRel.Plugins.ESKD.Properties.Resources.FontHeight;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Location = new System.Drawing.Point(7, 14);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 30);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Log_Out_32x32;
            this.butCancel.Location = new System.Drawing.Point(58, 206);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(40, 40);
            this.butCancel.TabIndex = 5;
            // 
            // chkLabel
            // 
            this.chkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLabel.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkLabel.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Label_x32;
            this.chkLabel.Location = new System.Drawing.Point(196, 206);
            this.chkLabel.Name = "chkLabel";
            this.chkLabel.Size = new System.Drawing.Size(40, 40);
            this.chkLabel.TabIndex = 7;
            this.chkLabel.UseVisualStyleBackColor = true;
            this.chkLabel.CheckedChanged += new System.EventHandler(this.OnLabel);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(16, 52);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 24);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Text = "pictureBox1";
            // 
            // OrdinateOptionsForm
            // 
            this.AcceptButton = this.butОК;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(385, 249);
            this.Controls.Add(this.chkMM);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.chkLabel);
            this.Controls.Add(this.butОК);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrdinateOptionsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Уровни - Свойства";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion

	}
}

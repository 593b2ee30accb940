/*
 * A WinForms user control that edits one assortment item. Its fields cover name parts, code,
 * producer, measure unit, price and currency, comment, overdraft factor, maximum length, density,
 * bending, section and face appearance. The constructor builds the controls and then replaces the
 * designer captions with strings from foStrings. The controls are public or internal so a host can
 * fill and read them directly. SectionNameEvent and the virtual isSectionSelected are hooks for
 * subclasses or hosts; here the check always returns false.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CyteRel.Plugins.Furniture;
using drarebex;
using fo;
using fo.controls;

//==============================================================================
namespace fo
{
	[ToolboxItem(true)]
    //==============================================================================
    public class AssortmentCtrl : System.Windows.Forms.UserControl
	{				
		public System.Windows.Forms.GroupBox grBoxName;
		    
		public System.Windows.Forms.TextBox edtTypeName;
        public System.Windows.Forms.TextBox edtDimentionType;
		public System.Windows.Forms.TextBox edtMaterialName;
        public System.Windows.Forms.Button butProfMat;

		public System.Windows.Forms.Label lblCode;
		
        public System.Windows.Forms.TextBox edtCode;
		public System.Windows.Forms.Label lblProducer;
		    
        public System.Windows.Forms.ComboBox cboProducer;
        public System.Windows.Forms.Button butProdEdit;
		public System.Windows.Forms.Label lblMeasureType;
		    
		public System.Windows.Forms.ComboBox cboMeasureType;
		public System.Windows.Forms.Label lblPrice;
		    
        public System.Windows.Forms.TextBox edtPrice;
		public System.Windows.Forms.ComboBox cboCurrency;
		    
        public System.Windows.Forms.Button butCurEdit;

        public System.Windows.Forms.TextBox edtComment;
		public System.Windows.Forms.Label lblOverD;
		    
        public System.Windows.Forms.TextBox edtOverD;
		public System.Windows.Forms.Label lblLen;
		    
        public System.Windows.Forms.TextBox edtLen;
		public System.Windows.Forms.Label lblLenM;
		public System.Windows.Forms.Label lblDensity;
		    
        public System.Windows.Forms.TextBox edtDensity;
        public System.Windows.Forms.ComboBox cboDMeasure;

		
		
		public System.Windows.Forms.Button butSec;
		public System.Windows.Forms.Label lblSec;
		    
        internal System.Windows.Forms.Button btFace;
		public System.Windows.Forms.Label lblFace;
		    
        public System.Windows.Forms.CheckBox chBoxBend;
		public System.Windows.Forms.Label lblComment;
		public System.Windows.Forms.GroupBox grBoxView;
		
        public System.Windows.Forms.Button butAddVisual;
        internal System.Windows.Forms.CheckBox btTexturePreview;
        //...........................................
		private System.EventHandler sectionNameEvent;
        /// <summary>
        /// InitializeComponent must run before init, because setLanguage assigns Text on controls
        /// that only exist after it.
        /// </summary>
        public AssortmentCtrl()
		{
            InitializeComponent();
            init();
        }

        /// <summary>
        /// Only the listed captions are localized. butSec, btFace and the cboMeasureType items keep
        /// the text set in InitializeComponent.
        /// </summary>
        void setLanguage()
		{
            butAddVisual.Text =foStrings.IDS_ADD;

            grBoxName.Text =foStrings.IDS_DESIGNATION;
            lblCode.Text =foStrings.IDS_CODE;
            lblProducer.Text =foStrings.ID_PRODUCER;
            lblMeasureType.Text =foStrings.ID_MEASURE_UNIT;
            lblPrice.Text =foStrings.ID_PRICE;
            lblComment.Text =foStrings.IDS_COMMENTS;
            lblLen.Text =foStrings.ID_MAX_LEN;
            lblDensity.Text =foStrings.IDS_DENSITY;
            chBoxBend.Text =foStrings.IDS_BEND_BY_PLACE;
            grBoxView.Text =foStrings.ID_SIDE_PART;
            lblFace.Text =foStrings.IDS_FACE;
            lblLenM.Text =foStrings.ID_MM;
            lblOverD.Text =foStrings.ID_OVERDRAFT;
            lblSec.Text =foStrings.ID_SECTION_LBL;
        }
        void init()
		{               
            setLanguage();
		}
		public virtual bool isSectionSelected()
		{
			return false;
		}
        /// <summary>
        /// Wired only to TextBox Enter events, so the cast holds. Entering a field selects its
        /// whole text, and typing then replaces it.
        /// </summary>
        void edit_enter(Object source, System.EventArgs e)
		{
			((TextBox)(source)).SelectAll();
		}
        /// <summary>
        /// If a text box is active when focus leaves the control, ActiveControl is moved to
        /// butProfMat and straight back. This makes the text box lose and regain focus inside the
        /// control before the base leave handling runs.
        /// </summary>
        protected override void OnLeave(System.EventArgs e)
		{
			Control ctr=this.ActiveControl;
			if(ctr is TextBox)
			{  
				this.ActiveControl=butProfMat;
				this.ActiveControl=ctr;
			}
			base.OnLeave(e);			
		}

        /// <summary>
        /// Handlers are kept in the private sectionNameEvent delegate. Browsable exposes the event
        /// in the designer's property grid.
        /// </summary>
        [Browsable(true)]
        public virtual event System.EventHandler SectionNameEvent
		{
			add
			{
				sectionNameEvent+=value;
			}
			remove
			{
				sectionNameEvent-=value;
			}
		}
		/// <summary>
		/// Raises the event with this control as sender. With no subscribers the delegate is null
		/// and nothing happens.
		/// </summary>
		protected internal virtual void  ActivateSectionNameEvent(System.EventArgs e)
		{
			if(sectionNameEvent != null)
			{
				sectionNameEvent(this,e);
			}
		}

		/// <summary>
		/// In the layout, top fields anchor to the top and the lower group to the bottom.
		/// edtComment anchors on all four sides, so it takes up any extra height when the control
		/// is resized.
		/// </summary>
		private void InitializeComponent()
		{
            this.grBoxName = new System.Windows.Forms.GroupBox();
            this.butProfMat = new System.Windows.Forms.Button();
            this.edtMaterialName = new System.Windows.Forms.TextBox();
            this.edtDimentionType = new System.Windows.Forms.TextBox();
            this.edtTypeName = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.edtCode = new System.Windows.Forms.TextBox();
            this.lblProducer = new System.Windows.Forms.Label();
            this.cboProducer = new System.Windows.Forms.ComboBox();
            this.butProdEdit = new System.Windows.Forms.Button();
            this.lblMeasureType = new System.Windows.Forms.Label();
            this.cboMeasureType = new System.Windows.Forms.ComboBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.edtPrice = new System.Windows.Forms.TextBox();
            this.cboCurrency = new System.Windows.Forms.ComboBox();
            this.butCurEdit = new System.Windows.Forms.Button();
            this.edtComment = new System.Windows.Forms.TextBox();
            this.lblOverD = new System.Windows.Forms.Label();
            this.edtOverD = new System.Windows.Forms.TextBox();
            this.lblLen = new System.Windows.Forms.Label();
            this.edtLen = new System.Windows.Forms.TextBox();
            this.lblLenM = new System.Windows.Forms.Label();
            this.lblDensity = new System.Windows.Forms.Label();
            this.edtDensity = new System.Windows.Forms.TextBox();
            this.cboDMeasure = new System.Windows.Forms.ComboBox();
            this.butSec = new System.Windows.Forms.Button();
            this.lblSec = new System.Windows.Forms.Label();
            this.btFace = new System.Windows.Forms.Button();
            this.lblFace = new System.Windows.Forms.Label();
            this.chBoxBend = new System.Windows.Forms.CheckBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.grBoxView = new System.Windows.Forms.GroupBox();
            this.butAddVisual = new System.Windows.Forms.Button();
            this.btTexturePreview = new System.Windows.Forms.CheckBox();
            this.grBoxName.SuspendLayout();
            this.grBoxView.SuspendLayout();
            this.SuspendLayout();
            // 
            // grBoxName
            // 
            this.grBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grBoxName.Controls.Add(this.butProfMat);
            this.grBoxName.Controls.Add(this.edtMaterialName);
            this.grBoxName.Controls.Add(this.edtDimentionType);
            this.grBoxName.Controls.Add(this.edtTypeName);
            this.grBoxName.Location = new System.Drawing.Point(0, 0);
            this.grBoxName.Name = "grBoxName";
            this.grBoxName.Size = new System.Drawing.Size(262, 95);
            this.grBoxName.TabIndex = 0;
            this.grBoxName.TabStop = false;
            this.grBoxName.Text = "Наименование";
            // 
            // butProfMat
            // 
            this.butProfMat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butProfMat.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butProfMat.Location = new System.Drawing.Point(236, 65);
            this.butProfMat.Name = "butProfMat";
            this.butProfMat.Size = new System.Drawing.Size(21, 21);
            this.butProfMat.TabIndex = 3;
            this.butProfMat.Text = "...";
            // 
            // edtMaterialName
            // 
            this.edtMaterialName.AcceptsReturn = true;
            this.edtMaterialName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtMaterialName.Location = new System.Drawing.Point(33, 65);
            this.edtMaterialName.MaxLength = 0;
            this.edtMaterialName.Name = "edtMaterialName";
            this.edtMaterialName.Size = new System.Drawing.Size(199, 21);
            this.edtMaterialName.TabIndex = 2;
            this.edtMaterialName.Text = "edit1";
            this.edtMaterialName.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtDimentionType
            // 
            this.edtDimentionType.AcceptsReturn = true;
            this.edtDimentionType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtDimentionType.Location = new System.Drawing.Point(33, 16);
            this.edtDimentionType.MaxLength = 0;
            this.edtDimentionType.Name = "edtDimentionType";
            this.edtDimentionType.Size = new System.Drawing.Size(199, 21);
            this.edtDimentionType.TabIndex = 1;
            this.edtDimentionType.Text = "edit1";
            this.edtDimentionType.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtTypeName
            // 
            this.edtTypeName.AcceptsReturn = true;
            this.edtTypeName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtTypeName.Location = new System.Drawing.Point(4, 39);
            this.edtTypeName.MaxLength = 0;
            this.edtTypeName.Name = "edtTypeName";
            this.edtTypeName.Size = new System.Drawing.Size(228, 21);
            this.edtTypeName.TabIndex = 0;
            this.edtTypeName.Text = "edit1";
            this.edtTypeName.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(7, 104);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(64, 16);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "Код";
            // 
            // edtCode
            // 
            this.edtCode.AcceptsReturn = true;
            this.edtCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtCode.Location = new System.Drawing.Point(91, 101);
            this.edtCode.MaxLength = 0;
            this.edtCode.Name = "edtCode";
            this.edtCode.Size = new System.Drawing.Size(168, 21);
            this.edtCode.TabIndex = 3;
            this.edtCode.Text = "edtCode";
            this.edtCode.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblProducer
            // 
            this.lblProducer.Location = new System.Drawing.Point(7, 128);
            this.lblProducer.Name = "lblProducer";
            this.lblProducer.Size = new System.Drawing.Size(64, 16);
            this.lblProducer.TabIndex = 4;
            this.lblProducer.Text = "Поставщик";
            // 
            // cboProducer
            // 
            this.cboProducer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboProducer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProducer.Location = new System.Drawing.Point(91, 125);
            this.cboProducer.Name = "cboProducer";
            this.cboProducer.Size = new System.Drawing.Size(144, 21);
            this.cboProducer.TabIndex = 5;
            // 
            // butProdEdit
            // 
            this.butProdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butProdEdit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butProdEdit.Location = new System.Drawing.Point(239, 125);
            this.butProdEdit.Name = "butProdEdit";
            this.butProdEdit.Size = new System.Drawing.Size(21, 21);
            this.butProdEdit.TabIndex = 6;
            this.butProdEdit.Text = "...";
            // 
            // lblMeasureType
            // 
            this.lblMeasureType.Location = new System.Drawing.Point(7, 158);
            this.lblMeasureType.Name = "lblMeasureType";
            this.lblMeasureType.Size = new System.Drawing.Size(112, 16);
            this.lblMeasureType.TabIndex = 7;
            this.lblMeasureType.Text = "Единица измерения";
            // 
            // cboMeasureType
            // 
            this.cboMeasureType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMeasureType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMeasureType.Items.AddRange(new object[] {
            "метр",
            "метр кв."});
            this.cboMeasureType.Location = new System.Drawing.Point(123, 155);
            this.cboMeasureType.Name = "cboMeasureType";
            this.cboMeasureType.Size = new System.Drawing.Size(112, 21);
            this.cboMeasureType.TabIndex = 8;
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(7, 182);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(56, 16);
            this.lblPrice.TabIndex = 9;
            this.lblPrice.Text = "Цена";
            // 
            // edtPrice
            // 
            this.edtPrice.AcceptsReturn = true;
            this.edtPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtPrice.Location = new System.Drawing.Point(91, 179);
            this.edtPrice.MaxLength = 0;
            this.edtPrice.Name = "edtPrice";
            this.edtPrice.Size = new System.Drawing.Size(64, 21);
            this.edtPrice.TabIndex = 10;
            this.edtPrice.Text = "edtPrice";
            this.edtPrice.Enter += new System.EventHandler(this.edit_enter);
            // 
            // cboCurrency
            // 
            this.cboCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCurrency.Location = new System.Drawing.Point(163, 179);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(72, 21);
            this.cboCurrency.TabIndex = 11;
            // 
            // butCurEdit
            // 
            this.butCurEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butCurEdit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butCurEdit.Location = new System.Drawing.Point(239, 179);
            this.butCurEdit.Name = "butCurEdit";
            this.butCurEdit.Size = new System.Drawing.Size(21, 21);
            this.butCurEdit.TabIndex = 12;
            this.butCurEdit.Text = "...";
            // 
            // edtComment
            // 
            this.edtComment.AcceptsReturn = true;
            this.edtComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtComment.Location = new System.Drawing.Point(7, 219);
            this.edtComment.MaxLength = 0;
            this.edtComment.Multiline = true;
            this.edtComment.Name = "edtComment";
            this.edtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edtComment.Size = new System.Drawing.Size(252, 32);
            this.edtComment.TabIndex = 14;
            this.edtComment.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblOverD
            // 
            this.lblOverD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOverD.Location = new System.Drawing.Point(7, 258);
            this.lblOverD.Name = "lblOverD";
            this.lblOverD.Size = new System.Drawing.Size(157, 16);
            this.lblOverD.TabIndex = 15;
            this.lblOverD.Text = "Коэффициент перерасхода";
            // 
            // edtOverD
            // 
            this.edtOverD.AcceptsReturn = true;
            this.edtOverD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtOverD.Location = new System.Drawing.Point(163, 255);
            this.edtOverD.MaxLength = 0;
            this.edtOverD.Name = "edtOverD";
            this.edtOverD.Size = new System.Drawing.Size(72, 21);
            this.edtOverD.TabIndex = 16;
            this.edtOverD.Text = "edtOverD";
            this.edtOverD.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblLen
            // 
            this.lblLen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLen.Location = new System.Drawing.Point(7, 286);
            this.lblLen.Name = "lblLen";
            this.lblLen.Size = new System.Drawing.Size(144, 16);
            this.lblLen.TabIndex = 17;
            this.lblLen.Text = "Максимальная длина";
            // 
            // edtLen
            // 
            this.edtLen.AcceptsReturn = true;
            this.edtLen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtLen.Location = new System.Drawing.Point(163, 283);
            this.edtLen.MaxLength = 0;
            this.edtLen.Name = "edtLen";
            this.edtLen.Size = new System.Drawing.Size(72, 21);
            this.edtLen.TabIndex = 18;
            this.edtLen.Text = "edtLen";
            this.edtLen.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblLenM
            // 
            this.lblLenM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLenM.Location = new System.Drawing.Point(235, 286);
            this.lblLenM.Name = "lblLenM";
            this.lblLenM.Size = new System.Drawing.Size(24, 16);
            this.lblLenM.TabIndex = 19;
            this.lblLenM.Text = "мм";
            this.lblLenM.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDensity
            // 
            this.lblDensity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDensity.Location = new System.Drawing.Point(7, 314);
            this.lblDensity.Name = "lblDensity";
            this.lblDensity.Size = new System.Drawing.Size(80, 16);
            this.lblDensity.TabIndex = 20;
            this.lblDensity.Text = "Плотность";
            // 
            // edtDensity
            // 
            this.edtDensity.AcceptsReturn = true;
            this.edtDensity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtDensity.Location = new System.Drawing.Point(91, 311);
            this.edtDensity.MaxLength = 0;
            this.edtDensity.Name = "edtDensity";
            this.edtDensity.Size = new System.Drawing.Size(64, 21);
            this.edtDensity.TabIndex = 21;
            this.edtDensity.Text = "edtDensity";
            this.edtDensity.Enter += new System.EventHandler(this.edit_enter);
            // 
            // cboDMeasure
            // 
            this.cboDMeasure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDMeasure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDMeasure.Location = new System.Drawing.Point(163, 311);
            this.cboDMeasure.Name = "cboDMeasure";
            this.cboDMeasure.Size = new System.Drawing.Size(96, 21);
            this.cboDMeasure.TabIndex = 22;
            // 
            // butSec
            // 
            this.butSec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.butSec.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butSec.Location = new System.Drawing.Point(7, 381);
            this.butSec.Name = "butSec";
            this.butSec.Size = new System.Drawing.Size(252, 23);
            this.butSec.TabIndex = 25;
            this.butSec.Text = "btnSectionName";
            // 
            // lblSec
            // 
            this.lblSec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSec.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSec.Location = new System.Drawing.Point(7, 365);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(100, 16);
            this.lblSec.TabIndex = 24;
            this.lblSec.Text = "Сечение";
            // 
            // btFace
            // 
            this.btFace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btFace.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btFace.Location = new System.Drawing.Point(64, 23);
            this.btFace.Name = "btFace";
            this.btFace.Size = new System.Drawing.Size(192, 24);
            this.btFace.TabIndex = 1;
            this.btFace.Text = "Лицевой внешний вид";
            // 
            // lblFace
            // 
            this.lblFace.Location = new System.Drawing.Point(4, 27);
            this.lblFace.Name = "lblFace";
            this.lblFace.Size = new System.Drawing.Size(56, 20);
            this.lblFace.TabIndex = 0;
            this.lblFace.Text = "Лицевая";
            // 
            // chBoxBend
            // 
            this.chBoxBend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chBoxBend.Checked = true;
            this.chBoxBend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxBend.Location = new System.Drawing.Point(7, 339);
            this.chBoxBend.Name = "chBoxBend";
            this.chBoxBend.Size = new System.Drawing.Size(248, 16);
            this.chBoxBend.TabIndex = 23;
            this.chBoxBend.Text = "Гнуть по месту";
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(7, 203);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(80, 16);
            this.lblComment.TabIndex = 13;
            this.lblComment.Text = "Комментарии";
            // 
            // grBoxView
            // 
            this.grBoxView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grBoxView.Controls.Add(this.btFace);
            this.grBoxView.Controls.Add(this.lblFace);
            this.grBoxView.Location = new System.Drawing.Point(3, 413);
            this.grBoxView.Name = "grBoxView";
            this.grBoxView.Size = new System.Drawing.Size(262, 50);
            this.grBoxView.TabIndex = 26;
            this.grBoxView.TabStop = false;
            this.grBoxView.Text = "Внешний вид";
            // 
            // butAddVisual
            // 
            this.butAddVisual.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.butAddVisual.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butAddVisual.Location = new System.Drawing.Point(135, 409);
            this.butAddVisual.Name = "butAddVisual";
            this.butAddVisual.Size = new System.Drawing.Size(92, 20);
            this.butAddVisual.TabIndex = 27;
            this.butAddVisual.Text = "Добавить";
            // 
            // btTexturePreview
            // 
            this.btTexturePreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btTexturePreview.Appearance = System.Windows.Forms.Appearance.Button;
            this.btTexturePreview.Location = new System.Drawing.Point(233, 407);
            this.btTexturePreview.Name = "btTexturePreview";
            this.btTexturePreview.Size = new System.Drawing.Size(24, 24);
            this.btTexturePreview.TabIndex = 2;
            this.btTexturePreview.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Zoom;
            // 
            // AssortmentCtrl
            // 
            this.Controls.Add(this.btTexturePreview);
            this.Controls.Add(this.butAddVisual);
            this.Controls.Add(this.grBoxView);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.chBoxBend);
            this.Controls.Add(this.lblSec);
            this.Controls.Add(this.cboDMeasure);
            this.Controls.Add(this.edtDensity);
            this.Controls.Add(this.lblDensity);
            this.Controls.Add(this.lblLenM);
            this.Controls.Add(this.edtLen);
            this.Controls.Add(this.lblLen);
            this.Controls.Add(this.edtOverD);
            this.Controls.Add(this.lblOverD);
            this.Controls.Add(this.edtComment);
            this.Controls.Add(this.butCurEdit);
            this.Controls.Add(this.cboCurrency);
            this.Controls.Add(this.edtPrice);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.cboMeasureType);
            this.Controls.Add(this.lblMeasureType);
            this.Controls.Add(this.butProdEdit);
            this.Controls.Add(this.cboProducer);
            this.Controls.Add(this.lblProducer);
            this.Controls.Add(this.edtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.grBoxName);
            this.Controls.Add(this.butSec);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(204)));
            this.Name = "AssortmentCtrl";
            this.Size = new System.Drawing.Size(262, 471);
            this.grBoxName.ResumeLayout(false);
            this.grBoxName.PerformLayout();
            this.grBoxView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

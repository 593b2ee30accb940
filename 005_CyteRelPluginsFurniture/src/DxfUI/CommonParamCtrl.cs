/*
 * Builds the DXF import parameter panel and keeps its option groups enabled or disabled to match
 * their checkboxes. The panel holds table size fields, a hole group (maximum drill diameter,
 * cone-hole variants, shaped drill), a base point corner, a base plane choice and an
 * ellipse-to-arc option. InitializeComponent creates the controls and wires the handlers. The
 * constructor then calls init, which sets m_shapedDrilAccepted to true. Each handler passes a
 * group and its toggling control to DxfUiUtil or Utils to apply the new state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using fo.ui;
using fo.util;


namespace CyteRel.Plugins.Furniture.DxfUI
{
    [ToolboxItem(true)]
    public class CommonParamCtrl : UserControl
    {
        private System.ComponentModel.IContainer components;
        public GroupBox grBoxTableSize;
        public Label lblT_HP;
        public TextBox edtT_HP_Len;
        public TextBox edtT_HP_Width;
        public TextBox edtT_HE_Len;
        public TextBox edtT_HE_Width;
        public CheckBox chBoxTableSize;
        public Label lblT_HE;
        public TextBox edtTWidth;
        public TextBox edtTLen;
        public Label lblTMill;
        internal GroupBox grBoxCone;
        public TextBox edtMaxHoleD;
        public CheckBoxEx chBoxMaxHole;
        internal GroupBox grBoxChangeCone;
        public CheckBox chBoxConeHole;
        public RadioButton rButMax;
        public RadioButton rButMin;
        public RadioButton rButMid;
        internal PictureBox picBoxMax;
        internal PictureBox picBoxMid;
        internal PictureBox picBoxMin;
        internal GroupBox grBoxBasePlane;
        public RadioButton butBaseTop;
        public RadioButton butBaseBot;
        internal GroupBox grBoxBasePoint;
        public RadioButton rButRB;
        public RadioButton rButRT;
        public RadioButton rButLB;
        public RadioButton rButLT;
        internal PictureBox pictureBox1;
        public CheckBox chBoxEllipseToArc;
	    public RadioButton rButShapedDrill;

        #region Own fields
        /// <summary>
        /// Chooses which argument the cone checkbox handler passes to DxfUiUtil. init sets it to
        /// true, and setShapedDrilAccepted can change it later.
        /// </summary>
        private bool m_shapedDrilAccepted = false;
        #endregion

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public CommonParamCtrl()
        {
            InitializeComponent();
            init();
        }

        private void init()
        {
            m_shapedDrilAccepted = true;
        }

        /// <summary>
        /// Only stores the flag. The enable state already shown stays as it is until chBoxConeHole
        /// next raises CheckedChanged.
        /// </summary>
        public virtual void setShapedDrilAccepted(bool val)
        {
            m_shapedDrilAccepted = val;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CommonParamCtrl));
            this.grBoxTableSize = new GroupBox();
            this.lblTMill = new Label();
            this.edtTLen = new TextBox();
            this.edtTWidth = new TextBox();
            this.lblT_HE = new Label();
            this.chBoxTableSize = new CheckBox();
            this.edtT_HE_Width = new TextBox();
            this.edtT_HE_Len = new TextBox();
            this.edtT_HP_Width = new TextBox();
            this.edtT_HP_Len = new TextBox();
            this.lblT_HP = new Label();
            this.grBoxCone = new GroupBox();
            this.grBoxChangeCone = new GroupBox();
            this.rButShapedDrill = new RadioButton();
            this.picBoxMin = new PictureBox();
            this.picBoxMid = new PictureBox();
            this.picBoxMax = new PictureBox();
            this.rButMid = new RadioButton();
            this.rButMin = new RadioButton();
            this.rButMax = new RadioButton();
            this.chBoxConeHole = new CheckBox();
            this.chBoxMaxHole = new CheckBoxEx();
            this.edtMaxHoleD = new TextBox();
            this.grBoxBasePlane = new GroupBox();
            this.butBaseBot = new RadioButton();
            this.butBaseTop = new RadioButton();
            this.grBoxBasePoint = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.rButLT = new RadioButton();
            this.rButLB = new RadioButton();
            this.rButRT = new RadioButton();
            this.rButRB = new RadioButton();
            this.chBoxEllipseToArc = new CheckBox();
            this.grBoxTableSize.SuspendLayout();
            this.grBoxCone.SuspendLayout();
            this.grBoxChangeCone.SuspendLayout();
            ((ISupportInitialize)(this.picBoxMin)).BeginInit();
            ((ISupportInitialize)(this.picBoxMid)).BeginInit();
            ((ISupportInitialize)(this.picBoxMax)).BeginInit();
            this.grBoxBasePlane.SuspendLayout();
            this.grBoxBasePoint.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // grBoxTableSize
            // 
            this.grBoxTableSize.Controls.Add(this.lblTMill);
            this.grBoxTableSize.Controls.Add(this.edtTLen);
            this.grBoxTableSize.Controls.Add(this.edtTWidth);
            this.grBoxTableSize.Controls.Add(this.lblT_HE);
            this.grBoxTableSize.Controls.Add(this.chBoxTableSize);
            this.grBoxTableSize.Controls.Add(this.edtT_HE_Width);
            this.grBoxTableSize.Controls.Add(this.edtT_HE_Len);
            this.grBoxTableSize.Controls.Add(this.edtT_HP_Width);
            this.grBoxTableSize.Controls.Add(this.edtT_HP_Len);
            this.grBoxTableSize.Controls.Add(this.lblT_HP);
            this.grBoxTableSize.Location = new Point(0, 0);
            this.grBoxTableSize.Name = "grBoxTableSize";
            this.grBoxTableSize.Size = new Size(192, 100);
            this.grBoxTableSize.TabIndex = 0;
            this.grBoxTableSize.TabStop = false;
            // 
            // lblTMill
            // 
            this.lblTMill.Enabled = false;
            this.lblTMill.Location = new Point(12, 23);
            this.lblTMill.Name = "lblTMill";
            this.lblTMill.Size = new Size(72, 16);
            this.lblTMill.TabIndex = 1;
            this.lblTMill.Text = "Фрезеровка";
            // 
            // edtTLen
            // 
            this.edtTLen.AcceptsReturn = true;
            this.edtTLen.BackColor = SystemColors.Control;
            this.edtTLen.Enabled = false;
            this.edtTLen.Location = new Point(96, 20);
            this.edtTLen.MaxLength = 0;
            this.edtTLen.Name = "edtTLen";
            this.edtTLen.Size = new Size(36, 21);
            this.edtTLen.TabIndex = 2;
            this.edtTLen.Text = "0000";
            // 
            // edtTWidth
            // 
            this.edtTWidth.AcceptsReturn = true;
            this.edtTWidth.BackColor = SystemColors.Control;
            this.edtTWidth.Enabled = false;
            this.edtTWidth.Location = new Point(140, 20);
            this.edtTWidth.MaxLength = 0;
            this.edtTWidth.Name = "edtTWidth";
            this.edtTWidth.Size = new Size(36, 21);
            this.edtTWidth.TabIndex = 3;
            // 
            // lblT_HE
            // 
            this.lblT_HE.Enabled = false;
            this.lblT_HE.Location = new Point(12, 47);
            this.lblT_HE.Name = "lblT_HE";
            this.lblT_HE.Size = new Size(78, 16);
            this.lblT_HE.TabIndex = 4;
            this.lblT_HE.Text = "Отв. в торец";
            // 
            // chBoxTableSize
            // 
            this.chBoxTableSize.Location = new Point(8, 0);
            this.chBoxTableSize.Name = "chBoxTableSize";
            this.chBoxTableSize.Size = new Size(100, 16);
            this.chBoxTableSize.TabIndex = 0;
            this.chBoxTableSize.Text = "Габариты стола";
            this.chBoxTableSize.CheckedChanged += new EventHandler(this.chBoxTableSize_checkedChanged);
            // 
            // edtT_HE_Width
            // 
            this.edtT_HE_Width.AcceptsReturn = true;
            this.edtT_HE_Width.BackColor = SystemColors.Control;
            this.edtT_HE_Width.Enabled = false;
            this.edtT_HE_Width.Location = new Point(140, 44);
            this.edtT_HE_Width.MaxLength = 0;
            this.edtT_HE_Width.Name = "edtT_HE_Width";
            this.edtT_HE_Width.Size = new Size(36, 21);
            this.edtT_HE_Width.TabIndex = 6;
            // 
            // edtT_HE_Len
            // 
            this.edtT_HE_Len.AcceptsReturn = true;
            this.edtT_HE_Len.BackColor = SystemColors.Control;
            this.edtT_HE_Len.Enabled = false;
            this.edtT_HE_Len.Location = new Point(96, 44);
            this.edtT_HE_Len.MaxLength = 0;
            this.edtT_HE_Len.Name = "edtT_HE_Len";
            this.edtT_HE_Len.Size = new Size(36, 21);
            this.edtT_HE_Len.TabIndex = 5;
            this.edtT_HE_Len.Text = "0000";
            // 
            // edtT_HP_Width
            // 
            this.edtT_HP_Width.AcceptsReturn = true;
            this.edtT_HP_Width.BackColor = SystemColors.Control;
            this.edtT_HP_Width.Enabled = false;
            this.edtT_HP_Width.Location = new Point(140, 68);
            this.edtT_HP_Width.MaxLength = 0;
            this.edtT_HP_Width.Name = "edtT_HP_Width";
            this.edtT_HP_Width.Size = new Size(36, 21);
            this.edtT_HP_Width.TabIndex = 9;
            // 
            // edtT_HP_Len
            // 
            this.edtT_HP_Len.AcceptsReturn = true;
            this.edtT_HP_Len.BackColor = SystemColors.Control;
            this.edtT_HP_Len.Enabled = false;
            this.edtT_HP_Len.Location = new Point(96, 68);
            this.edtT_HP_Len.MaxLength = 0;
            this.edtT_HP_Len.Name = "edtT_HP_Len";
            this.edtT_HP_Len.Size = new Size(36, 21);
            this.edtT_HP_Len.TabIndex = 8;
            this.edtT_HP_Len.Text = "0000";
            // 
            // lblT_HP
            // 
            this.lblT_HP.Enabled = false;
            this.lblT_HP.Location = new Point(12, 71);
            this.lblT_HP.Name = "lblT_HP";
            this.lblT_HP.Size = new Size(78, 16);
            this.lblT_HP.TabIndex = 7;
            this.lblT_HP.Text = "Отв. в плать";
            // 
            // grBoxCone
            // 
            this.grBoxCone.Controls.Add(this.grBoxChangeCone);
            this.grBoxCone.Controls.Add(this.chBoxMaxHole);
            this.grBoxCone.Controls.Add(this.edtMaxHoleD);
            this.grBoxCone.Location = new Point(200, 0);
            this.grBoxCone.Name = "grBoxCone";
            this.grBoxCone.Size = new Size(152, 244);
            this.grBoxCone.TabIndex = 5;
            this.grBoxCone.TabStop = false;
            this.grBoxCone.Text = "Отверстия";
            // 
            // grBoxChangeCone
            // 
            this.grBoxChangeCone.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.grBoxChangeCone.Controls.Add(this.rButShapedDrill);
            this.grBoxChangeCone.Controls.Add(this.picBoxMin);
            this.grBoxChangeCone.Controls.Add(this.picBoxMid);
            this.grBoxChangeCone.Controls.Add(this.picBoxMax);
            this.grBoxChangeCone.Controls.Add(this.rButMid);
            this.grBoxChangeCone.Controls.Add(this.rButMin);
            this.grBoxChangeCone.Controls.Add(this.rButMax);
            this.grBoxChangeCone.Controls.Add(this.chBoxConeHole);
            this.grBoxChangeCone.Location = new Point(8, 68);
            this.grBoxChangeCone.Name = "grBoxChangeCone";
            this.grBoxChangeCone.Size = new Size(136, 168);
            this.grBoxChangeCone.TabIndex = 2;
            this.grBoxChangeCone.TabStop = false;
            // 
            // rButShapedDrill
            // 
            this.rButShapedDrill.Location = new Point(16, 144);
            this.rButShapedDrill.Name = "rButShapedDrill";
            this.rButShapedDrill.Size = new Size(112, 16);
            this.rButShapedDrill.TabIndex = 7;
            this.rButShapedDrill.Text = "Фасонное сверло";
            // 
            // picBoxMin
            // 
            this.picBoxMin.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.Min_diam;
            this.picBoxMin.Location = new Point(44, 100);
            this.picBoxMin.Name = "picBoxMin";
            this.picBoxMin.Size = new Size(80, 32);
            this.picBoxMin.TabIndex = 6;
            this.picBoxMin.TabStop = false;
            this.picBoxMin.Text = "pictureBox1";
            // 
            // picBoxMid
            // 
            this.picBoxMid.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.Mid_diam;
            this.picBoxMid.Location = new Point(44, 60);
            this.picBoxMid.Name = "picBoxMid";
            this.picBoxMid.Size = new Size(80, 32);
            this.picBoxMid.TabIndex = 4;
            this.picBoxMid.TabStop = false;
            this.picBoxMid.Text = "pictureBox1";
            // 
            // picBoxMax
            // 
            this.picBoxMax.BackColor = SystemColors.Control;
            this.picBoxMax.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.Max_diam;
            this.picBoxMax.Location = new Point(44, 20);
            this.picBoxMax.Name = "picBoxMax";
            this.picBoxMax.Size = new Size(80, 32);
            this.picBoxMax.TabIndex = 2;
            this.picBoxMax.TabStop = false;
            this.picBoxMax.Text = "pictureBox1";
            // 
            // rButMid
            // 
            this.rButMid.BackColor = SystemColors.Control;
            this.rButMid.Location = new Point(16, 60);
            this.rButMid.Name = "rButMid";
            this.rButMid.Size = new Size(24, 32);
            this.rButMid.TabIndex = 3;
            this.rButMid.Text = " ";
            this.rButMid.UseVisualStyleBackColor = false;
            // 
            // rButMin
            // 
            this.rButMin.BackColor = SystemColors.Control;
            this.rButMin.Location = new Point(16, 100);
            this.rButMin.Name = "rButMin";
            this.rButMin.Size = new Size(24, 32);
            this.rButMin.TabIndex = 5;
            this.rButMin.Text = " ";
            this.rButMin.UseVisualStyleBackColor = false;
            // 
            // rButMax
            // 
            this.rButMax.BackColor = SystemColors.Control;
            this.rButMax.Checked = true;
            this.rButMax.Location = new Point(16, 20);
            this.rButMax.Name = "rButMax";
            this.rButMax.Size = new Size(24, 32);
            this.rButMax.TabIndex = 1;
            this.rButMax.TabStop = true;
            this.rButMax.Text = " ";
            this.rButMax.UseVisualStyleBackColor = false;
            // 
            // chBoxConeHole
            // 
            this.chBoxConeHole.Checked = true;
            this.chBoxConeHole.CheckState = CheckState.Checked;
            this.chBoxConeHole.Location = new Point(8, 0);
            this.chBoxConeHole.Name = "chBoxConeHole";
            this.chBoxConeHole.Size = new Size(92, 16);
            this.chBoxConeHole.TabIndex = 0;
            this.chBoxConeHole.Text = "Конические";
            this.chBoxConeHole.CheckedChanged += new EventHandler(this.chBoxConeHole_checkedChanged);
            // 
            // chBoxMaxHole
            // 
            this.chBoxMaxHole.Location = new Point(16, 12);
            this.chBoxMaxHole.Name = "chBoxMaxHole";
            this.chBoxMaxHole.Size = new Size(128, 32);
            this.chBoxMaxHole.TabIndex = 0;
            this.chBoxMaxHole.Text = "Максимальный диаметр сверления";
            this.chBoxMaxHole.CheckedChanged += new EventHandler(this.chBoxMaxHole_checkedChanged);
            // 
            // edtMaxHoleD
            // 
            this.edtMaxHoleD.AcceptsReturn = true;
            this.edtMaxHoleD.BackColor = SystemColors.Control;
            this.edtMaxHoleD.Enabled = false;
            this.edtMaxHoleD.Location = new Point(54, 44);
            this.edtMaxHoleD.MaxLength = 0;
            this.edtMaxHoleD.Name = "edtMaxHoleD";
            this.edtMaxHoleD.Size = new Size(48, 21);
            this.edtMaxHoleD.TabIndex = 1;
            // 
            // grBoxBasePlane
            // 
            this.grBoxBasePlane.Controls.Add(this.butBaseBot);
            this.grBoxBasePlane.Controls.Add(this.butBaseTop);
            this.grBoxBasePlane.Location = new Point(120, 104);
            this.grBoxBasePlane.Name = "grBoxBasePlane";
            this.grBoxBasePlane.Size = new Size(72, 104);
            this.grBoxBasePlane.TabIndex = 2;
            this.grBoxBasePlane.TabStop = false;
            this.grBoxBasePlane.Text = "База";
            // 
            // butBaseBot
            // 
            this.butBaseBot.Appearance = Appearance.Button;
            this.butBaseBot.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.plane_far;
            this.butBaseBot.Location = new Point(8, 17);
            this.butBaseBot.Name = "butBaseBot";
            this.butBaseBot.Size = new Size(56, 38);
            this.butBaseBot.TabIndex = 0;
            this.butBaseBot.TextAlign = ContentAlignment.MiddleCenter;
            this.butBaseBot.Click += new EventHandler(this.butBaseClick);
            // 
            // butBaseTop
            // 
            this.butBaseTop.Appearance = Appearance.Button;
            this.butBaseTop.Image = CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.plane_near;
            this.butBaseTop.Location = new Point(8, 58);
            this.butBaseTop.Name = "butBaseTop";
            this.butBaseTop.Size = new Size(56, 38);
            this.butBaseTop.TabIndex = 1;
            this.butBaseTop.TextAlign = ContentAlignment.MiddleCenter;
            this.butBaseTop.Click += new EventHandler(this.butBaseClick);
            // 
            // grBoxBasePoint
            // 
            this.grBoxBasePoint.Controls.Add(this.pictureBox1);
            this.grBoxBasePoint.Controls.Add(this.rButLT);
            this.grBoxBasePoint.Controls.Add(this.rButLB);
            this.grBoxBasePoint.Controls.Add(this.rButRT);
            this.grBoxBasePoint.Controls.Add(this.rButRB);
            this.grBoxBasePoint.Location = new Point(0, 104);
            this.grBoxBasePoint.Name = "grBoxBasePoint";
            this.grBoxBasePoint.Size = new Size(112, 104);
            this.grBoxBasePoint.TabIndex = 1;
            this.grBoxBasePoint.TabStop = false;
            this.grBoxBasePoint.Text = "Базовая точка";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(41, 38);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Text = "pictureBox1";
            // 
            // rButLT
            // 
            this.rButLT.CheckAlign = ContentAlignment.MiddleRight;
            this.rButLT.Checked = true;
            this.rButLT.Location = new Point(9, 16);
            this.rButLT.Name = "rButLT";
            this.rButLT.Size = new Size(24, 23);
            this.rButLT.TabIndex = 3;
            this.rButLT.TabStop = true;
            this.rButLT.Text = " ";
            // 
            // rButLB
            // 
            this.rButLB.CheckAlign = ContentAlignment.MiddleRight;
            this.rButLB.Location = new Point(9, 70);
            this.rButLB.Name = "rButLB";
            this.rButLB.Size = new Size(24, 23);
            this.rButLB.TabIndex = 0;
            this.rButLB.Text = " ";
            // 
            // rButRT
            // 
            this.rButRT.Location = new Point(81, 16);
            this.rButRT.Name = "rButRT";
            this.rButRT.Size = new Size(24, 23);
            this.rButRT.TabIndex = 2;
            this.rButRT.Text = " ";
            // 
            // rButRB
            // 
            this.rButRB.Location = new Point(81, 70);
            this.rButRB.Name = "rButRB";
            this.rButRB.Size = new Size(24, 23);
            this.rButRB.TabIndex = 1;
            this.rButRB.Text = " ";
            // 
            // chBoxEllipseToArc
            // 
            this.chBoxEllipseToArc.Location = new Point(0, 216);
            this.chBoxEllipseToArc.Name = "chBoxEllipseToArc";
            this.chBoxEllipseToArc.Size = new Size(192, 23);
            this.chBoxEllipseToArc.TabIndex = 3;
            this.chBoxEllipseToArc.Text = "Заменять эллипсы на дуги";
            // 
            // CommonParamCtrl
            // 
            this.Controls.Add(this.chBoxEllipseToArc);
            this.Controls.Add(this.grBoxBasePoint);
            this.Controls.Add(this.grBoxBasePlane);
            this.Controls.Add(this.grBoxCone);
            this.Controls.Add(this.grBoxTableSize);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Name = "CommonParamCtrl";
            this.Size = new Size(356, 244);
            this.grBoxTableSize.ResumeLayout(false);
            this.grBoxTableSize.PerformLayout();
            this.grBoxCone.ResumeLayout(false);
            this.grBoxCone.PerformLayout();
            this.grBoxChangeCone.ResumeLayout(false);
            ((ISupportInitialize)(this.picBoxMin)).EndInit();
            ((ISupportInitialize)(this.picBoxMid)).EndInit();
            ((ISupportInitialize)(this.picBoxMax)).EndInit();
            this.grBoxBasePlane.ResumeLayout(false);
            this.grBoxBasePoint.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void chBoxMaxHole_checkedChanged(object source, EventArgs e)
        {
            Color color1 = SystemColors.Window;
            Color color2 = SystemColors.Control;
            // Both colours are locals, so anything Utils writes back through ref is dropped when
            // this call returns.
            Utils.setEditControlState(edtMaxHoleD, ref color1, ref color2, chBoxMaxHole.Checked );
        }

        private void chBoxTableSize_checkedChanged(object source, EventArgs e)
        {
            DxfUiUtil.setControlsEnabled(grBoxTableSize, chBoxTableSize, chBoxTableSize.Checked);
        }

        private void chBoxConeHole_checkedChanged(object source, EventArgs e)
        {
            if (m_shapedDrilAccepted)
            {
                DxfUiUtil.setControlsEnabled(grBoxChangeCone, chBoxConeHole, chBoxConeHole.Checked);
            }
            else
            {
                // With the flag false, rButShapedDrill is passed together with chBoxConeHole, in
                // the argument that otherwise holds the checkbox alone.
                DxfUiUtil.setControlsEnabled(grBoxChangeCone, 
                    new Control[]{ chBoxConeHole, rButShapedDrill }, 
                    chBoxConeHole.Checked);
            }
        }

        private void butBaseClick(object source, EventArgs e)
        {
            // Both base-plane buttons are wired to this handler in InitializeComponent, so the
            // cast to RadioButton holds for either sender.
            DxfUiUtil.setDirectionButtonsState(butBaseBot, butBaseTop,
                ((RadioButton)source));
        }
    }
}

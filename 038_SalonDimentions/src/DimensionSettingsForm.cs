/*
 * A modal dialog that edits a dimension parameter object supplied by the caller. It covers arrow
 * and leader ends, text frame, ANSI or GOST text style, four sizes, two colour numbers and two
 * flags. The constructor copies the object into the controls, then lists the drawing's dimension
 * styles. Size boxes are parsed on Leave into four cached doubles, and OnOK writes those and every
 * other control back into the same object. The object is changed in place, so picking a style in
 * the list overwrites its fields at once, whether or not the dialog later ends with OK.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex;
using drarebex.util;
using drarebex.ui;

namespace SalonDimentions
{
	public class DimensionSettingsForm: Form
	{
		/// <summary>
		/// Separator character from Round.delimeter(), passed to each Round.round call that turns a
		/// size into text.
		/// </summary>
		char delim = Round.delimeter();
		/// <summary>
		/// Holds the resolved styles in the same order as the names added to dimStyleList, with no
		/// duplicates.
		/// </summary>
		List<DIMSTYLE> _dimStyles = new List<DIMSTYLE>();
		/// <summary>
		/// The caller's parameter object; initFormSettings reads it, and FillDimParam and OnOK
		/// write into it.
		/// </summary>
		public dim.DimensionParam _dimParam;
		/// <summary>
		/// These four fields hold the last accepted value of each size box. They change only when a
		/// box parses to a positive number, so a rejected entry leaves the earlier value for OnOK
		/// to save.
		/// </summary>
		double _textH;
		double _textW;
		double _lineW;
		double _arrowW;

		public DimensionSettingsForm(dim.DimensionParam dimParam)
		{
			// The controls must exist before initFormSettings sets them. The list is filled only
			// afterwards, and adding items does not select one.
			InitializeComponent();
			_dimParam = dimParam;
			initFormSettings();
			InitList();
		}
		#region Windows Forms Designer generated code
		private System.ComponentModel.Container components = null;
		private ListBox dimStyleList;
		private GroupBox grpSizes;
		private Label label2;
		private Label label1;
		private TextBox edtTextW;
		private TextBox edtTextH;
		private PictureBox pictureBox1;
		private TextBox edtLineW;
		private TextBox edtArrowW;
		private PictureBox pictureBox3;
		private PictureBox pictureBox2;
		private GroupBox grpStyle;
		private RadioButton rbtStyleANSI;
		private GroupBox grpTolerance;
		private CheckBox checkBox2;
		private CheckBox checkBox1;
		private RadioButton rbtStyleGOST;
		private GroupBox grpColor;
		private bCAD_Controls.ColorNumberButton btnLineColor;
		private bCAD_Controls.ColorNumberButton btnTextColor;
		private Label label4;
		private Label label3;
		private GroupBox grpArrows;
		private GroupBox groupBox5;
		private RadioButton rbtDimNone;
		private RadioButton rbtDimTick;
		private RadioButton rbtDimDot;
		private RadioButton rbtDimArrow;
		private RadioButton rbtDimArrowFill;
		private GroupBox groupBox4;
		private RadioButton rbtLeaderNone;
		private RadioButton rbtLeaderTick;
		private RadioButton rbtLeaderDot;
		private RadioButton rbtLeaderArrow;
		private RadioButton rbtLeaderArrowFill;
		private Label label6;
		private Label label5;
		private GroupBox grpText;
		private RadioButton rbtBoxFrame;
		private RadioButton rbtNoFrame;
		private RadioButton rbtRoundFrame;
		private RadioButton rbtRoundBoxFrame;
		private PictureBox pictureBox4;
		private PictureBox pictureBox6;
		private PictureBox pictureBox5;
		private PictureBox pictureBox7;
		private PictureBox pictureBox8;
		internal bCAD_Controls.BreakLine breakLine1;
		private CheckBox chkShortExtension;
		private CheckBox chkInScale;
		private Button btnCancel;
		private Button btnOK;
		private ToolTip toolTip;
		private ErrorProvider errorProvider;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Forms Designer Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimensionSettingsForm));
			this.dimStyleList = new System.Windows.Forms.ListBox();
			this.grpSizes = new System.Windows.Forms.GroupBox();
			this.edtLineW = new System.Windows.Forms.TextBox();
			this.edtArrowW = new System.Windows.Forms.TextBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.edtTextW = new System.Windows.Forms.TextBox();
			this.edtTextH = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.grpStyle = new System.Windows.Forms.GroupBox();
			this.rbtStyleGOST = new System.Windows.Forms.RadioButton();
			this.rbtStyleANSI = new System.Windows.Forms.RadioButton();
			this.grpTolerance = new System.Windows.Forms.GroupBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.grpColor = new System.Windows.Forms.GroupBox();
			this.btnLineColor = new bCAD_Controls.ColorNumberButton();
			this.btnTextColor = new bCAD_Controls.ColorNumberButton();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.grpArrows = new System.Windows.Forms.GroupBox();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.rbtLeaderNone = new System.Windows.Forms.RadioButton();
			this.rbtLeaderTick = new System.Windows.Forms.RadioButton();
			this.rbtLeaderDot = new System.Windows.Forms.RadioButton();
			this.rbtLeaderArrow = new System.Windows.Forms.RadioButton();
			this.rbtLeaderArrowFill = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.rbtDimNone = new System.Windows.Forms.RadioButton();
			this.rbtDimTick = new System.Windows.Forms.RadioButton();
			this.rbtDimDot = new System.Windows.Forms.RadioButton();
			this.rbtDimArrow = new System.Windows.Forms.RadioButton();
			this.rbtDimArrowFill = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.grpText = new System.Windows.Forms.GroupBox();
			this.rbtRoundFrame = new System.Windows.Forms.RadioButton();
			this.rbtRoundBoxFrame = new System.Windows.Forms.RadioButton();
			this.rbtBoxFrame = new System.Windows.Forms.RadioButton();
			this.rbtNoFrame = new System.Windows.Forms.RadioButton();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.chkShortExtension = new System.Windows.Forms.CheckBox();
			this.chkInScale = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.grpSizes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.grpStyle.SuspendLayout();
			this.grpTolerance.SuspendLayout();
			this.grpColor.SuspendLayout();
			this.grpArrows.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.grpText.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// dimStyleList
			// 
			this.dimStyleList.AccessibleDescription = null;
			this.dimStyleList.AccessibleName = null;
			resources.ApplyResources(this.dimStyleList, "dimStyleList");
			this.dimStyleList.BackgroundImage = null;
			this.errorProvider.SetError(this.dimStyleList, resources.GetString("dimStyleList.Error"));
			this.dimStyleList.Font = null;
			this.dimStyleList.FormattingEnabled = true;
			this.errorProvider.SetIconAlignment(this.dimStyleList, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dimStyleList.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.dimStyleList, ((int)(resources.GetObject("dimStyleList.IconPadding"))));
			this.dimStyleList.Name = "dimStyleList";
			this.toolTip.SetToolTip(this.dimStyleList, resources.GetString("dimStyleList.ToolTip"));
			this.dimStyleList.SelectedIndexChanged += new System.EventHandler(this.OnSelectStyle);
			// 
			// grpSizes
			// 
			this.grpSizes.AccessibleDescription = null;
			this.grpSizes.AccessibleName = null;
			resources.ApplyResources(this.grpSizes, "grpSizes");
			this.grpSizes.BackgroundImage = null;
			this.grpSizes.Controls.Add(this.edtLineW);
			this.grpSizes.Controls.Add(this.edtArrowW);
			this.grpSizes.Controls.Add(this.pictureBox3);
			this.grpSizes.Controls.Add(this.pictureBox2);
			this.grpSizes.Controls.Add(this.label2);
			this.grpSizes.Controls.Add(this.label1);
			this.grpSizes.Controls.Add(this.edtTextW);
			this.grpSizes.Controls.Add(this.edtTextH);
			this.grpSizes.Controls.Add(this.pictureBox1);
			this.errorProvider.SetError(this.grpSizes, resources.GetString("grpSizes.Error"));
			this.grpSizes.Font = null;
			this.errorProvider.SetIconAlignment(this.grpSizes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpSizes.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpSizes, ((int)(resources.GetObject("grpSizes.IconPadding"))));
			this.grpSizes.Name = "grpSizes";
			this.grpSizes.TabStop = false;
			this.toolTip.SetToolTip(this.grpSizes, resources.GetString("grpSizes.ToolTip"));
			// 
			// edtLineW
			// 
			this.edtLineW.AccessibleDescription = null;
			this.edtLineW.AccessibleName = null;
			resources.ApplyResources(this.edtLineW, "edtLineW");
			this.edtLineW.BackgroundImage = null;
			this.errorProvider.SetError(this.edtLineW, resources.GetString("edtLineW.Error"));
			this.edtLineW.Font = null;
			this.errorProvider.SetIconAlignment(this.edtLineW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtLineW.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtLineW, ((int)(resources.GetObject("edtLineW.IconPadding"))));
			this.edtLineW.Name = "edtLineW";
			this.toolTip.SetToolTip(this.edtLineW, resources.GetString("edtLineW.ToolTip"));
			this.edtLineW.Leave += new System.EventHandler(this.OnSizeChanged);
			// 
			// edtArrowW
			// 
			this.edtArrowW.AccessibleDescription = null;
			this.edtArrowW.AccessibleName = null;
			resources.ApplyResources(this.edtArrowW, "edtArrowW");
			this.edtArrowW.BackgroundImage = null;
			this.errorProvider.SetError(this.edtArrowW, resources.GetString("edtArrowW.Error"));
			this.edtArrowW.Font = null;
			this.errorProvider.SetIconAlignment(this.edtArrowW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtArrowW.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtArrowW, ((int)(resources.GetObject("edtArrowW.IconPadding"))));
			this.edtArrowW.Name = "edtArrowW";
			this.toolTip.SetToolTip(this.edtArrowW, resources.GetString("edtArrowW.ToolTip"));
			this.edtArrowW.Leave += new System.EventHandler(this.OnSizeChanged);
			// 
			// pictureBox3
			// 
			this.pictureBox3.AccessibleDescription = null;
			this.pictureBox3.AccessibleName = null;
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox3, resources.GetString("pictureBox3.Error"));
			this.pictureBox3.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox3, ((int)(resources.GetObject("pictureBox3.IconPadding"))));
			this.pictureBox3.Image = global::SalonDimentions.Resource.DIM_L;
			this.pictureBox3.ImageLocation = null;
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox3, resources.GetString("pictureBox3.ToolTip"));
			// 
			// pictureBox2
			// 
			this.pictureBox2.AccessibleDescription = null;
			this.pictureBox2.AccessibleName = null;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox2, resources.GetString("pictureBox2.Error"));
			this.pictureBox2.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox2, ((int)(resources.GetObject("pictureBox2.IconPadding"))));
			this.pictureBox2.Image = global::SalonDimentions.Resource.DIM_ArrowW;
			this.pictureBox2.ImageLocation = null;
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
			this.label2.Font = null;
			this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
			this.label2.Name = "label2";
			this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
			this.label1.Font = null;
			this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
			this.label1.Name = "label1";
			this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// edtTextW
			// 
			this.edtTextW.AccessibleDescription = null;
			this.edtTextW.AccessibleName = null;
			resources.ApplyResources(this.edtTextW, "edtTextW");
			this.edtTextW.BackgroundImage = null;
			this.errorProvider.SetError(this.edtTextW, resources.GetString("edtTextW.Error"));
			this.edtTextW.Font = null;
			this.errorProvider.SetIconAlignment(this.edtTextW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtTextW.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtTextW, ((int)(resources.GetObject("edtTextW.IconPadding"))));
			this.edtTextW.Name = "edtTextW";
			this.toolTip.SetToolTip(this.edtTextW, resources.GetString("edtTextW.ToolTip"));
			this.edtTextW.Leave += new System.EventHandler(this.OnSizeChanged);
			// 
			// edtTextH
			// 
			this.edtTextH.AccessibleDescription = null;
			this.edtTextH.AccessibleName = null;
			resources.ApplyResources(this.edtTextH, "edtTextH");
			this.edtTextH.BackgroundImage = null;
			this.errorProvider.SetError(this.edtTextH, resources.GetString("edtTextH.Error"));
			this.edtTextH.Font = null;
			this.errorProvider.SetIconAlignment(this.edtTextH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtTextH.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtTextH, ((int)(resources.GetObject("edtTextH.IconPadding"))));
			this.edtTextH.Name = "edtTextH";
			this.toolTip.SetToolTip(this.edtTextH, resources.GetString("edtTextH.ToolTip"));
			this.edtTextH.Leave += new System.EventHandler(this.OnSizeChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox1, resources.GetString("pictureBox1.Error"));
			this.pictureBox1.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox1, ((int)(resources.GetObject("pictureBox1.IconPadding"))));
			this.pictureBox1.Image = global::SalonDimentions.Resource.Texts_x32;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
			// 
			// grpStyle
			// 
			this.grpStyle.AccessibleDescription = null;
			this.grpStyle.AccessibleName = null;
			resources.ApplyResources(this.grpStyle, "grpStyle");
			this.grpStyle.BackgroundImage = null;
			this.grpStyle.Controls.Add(this.rbtStyleGOST);
			this.grpStyle.Controls.Add(this.rbtStyleANSI);
			this.errorProvider.SetError(this.grpStyle, resources.GetString("grpStyle.Error"));
			this.grpStyle.Font = null;
			this.errorProvider.SetIconAlignment(this.grpStyle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpStyle.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpStyle, ((int)(resources.GetObject("grpStyle.IconPadding"))));
			this.grpStyle.Name = "grpStyle";
			this.grpStyle.TabStop = false;
			this.toolTip.SetToolTip(this.grpStyle, resources.GetString("grpStyle.ToolTip"));
			// 
			// rbtStyleGOST
			// 
			this.rbtStyleGOST.AccessibleDescription = null;
			this.rbtStyleGOST.AccessibleName = null;
			resources.ApplyResources(this.rbtStyleGOST, "rbtStyleGOST");
			this.rbtStyleGOST.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtStyleGOST, resources.GetString("rbtStyleGOST.Error"));
			this.rbtStyleGOST.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtStyleGOST, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtStyleGOST.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtStyleGOST, ((int)(resources.GetObject("rbtStyleGOST.IconPadding"))));
			this.rbtStyleGOST.Image = global::SalonDimentions.Resource.GOST;
			this.rbtStyleGOST.Name = "rbtStyleGOST";
			this.rbtStyleGOST.TabStop = true;
			this.toolTip.SetToolTip(this.rbtStyleGOST, resources.GetString("rbtStyleGOST.ToolTip"));
			this.rbtStyleGOST.UseVisualStyleBackColor = true;
			// 
			// rbtStyleANSI
			// 
			this.rbtStyleANSI.AccessibleDescription = null;
			this.rbtStyleANSI.AccessibleName = null;
			resources.ApplyResources(this.rbtStyleANSI, "rbtStyleANSI");
			this.rbtStyleANSI.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtStyleANSI, resources.GetString("rbtStyleANSI.Error"));
			this.rbtStyleANSI.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtStyleANSI, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtStyleANSI.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtStyleANSI, ((int)(resources.GetObject("rbtStyleANSI.IconPadding"))));
			this.rbtStyleANSI.Image = global::SalonDimentions.Resource.ANSI;
			this.rbtStyleANSI.Name = "rbtStyleANSI";
			this.rbtStyleANSI.TabStop = true;
			this.toolTip.SetToolTip(this.rbtStyleANSI, resources.GetString("rbtStyleANSI.ToolTip"));
			this.rbtStyleANSI.UseVisualStyleBackColor = true;
			// 
			// grpTolerance
			// 
			this.grpTolerance.AccessibleDescription = null;
			this.grpTolerance.AccessibleName = null;
			resources.ApplyResources(this.grpTolerance, "grpTolerance");
			this.grpTolerance.BackgroundImage = null;
			this.grpTolerance.Controls.Add(this.checkBox2);
			this.grpTolerance.Controls.Add(this.checkBox1);
			this.errorProvider.SetError(this.grpTolerance, resources.GetString("grpTolerance.Error"));
			this.grpTolerance.Font = null;
			this.errorProvider.SetIconAlignment(this.grpTolerance, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpTolerance.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpTolerance, ((int)(resources.GetObject("grpTolerance.IconPadding"))));
			this.grpTolerance.Name = "grpTolerance";
			this.grpTolerance.TabStop = false;
			this.toolTip.SetToolTip(this.grpTolerance, resources.GetString("grpTolerance.ToolTip"));
			// 
			// checkBox2
			// 
			this.checkBox2.AccessibleDescription = null;
			this.checkBox2.AccessibleName = null;
			resources.ApplyResources(this.checkBox2, "checkBox2");
			this.checkBox2.BackgroundImage = null;
			this.errorProvider.SetError(this.checkBox2, resources.GetString("checkBox2.Error"));
			this.checkBox2.Font = null;
			this.errorProvider.SetIconAlignment(this.checkBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBox2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.checkBox2, ((int)(resources.GetObject("checkBox2.IconPadding"))));
			this.checkBox2.Name = "checkBox2";
			this.toolTip.SetToolTip(this.checkBox2, resources.GetString("checkBox2.ToolTip"));
			this.checkBox2.UseVisualStyleBackColor = true;
			// 
			// checkBox1
			// 
			this.checkBox1.AccessibleDescription = null;
			this.checkBox1.AccessibleName = null;
			resources.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.BackgroundImage = null;
			this.errorProvider.SetError(this.checkBox1, resources.GetString("checkBox1.Error"));
			this.checkBox1.Font = null;
			this.errorProvider.SetIconAlignment(this.checkBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.checkBox1, ((int)(resources.GetObject("checkBox1.IconPadding"))));
			this.checkBox1.Name = "checkBox1";
			this.toolTip.SetToolTip(this.checkBox1, resources.GetString("checkBox1.ToolTip"));
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// grpColor
			// 
			this.grpColor.AccessibleDescription = null;
			this.grpColor.AccessibleName = null;
			resources.ApplyResources(this.grpColor, "grpColor");
			this.grpColor.BackgroundImage = null;
			this.grpColor.Controls.Add(this.btnLineColor);
			this.grpColor.Controls.Add(this.btnTextColor);
			this.grpColor.Controls.Add(this.label4);
			this.grpColor.Controls.Add(this.label3);
			this.errorProvider.SetError(this.grpColor, resources.GetString("grpColor.Error"));
			this.grpColor.Font = null;
			this.errorProvider.SetIconAlignment(this.grpColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpColor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpColor, ((int)(resources.GetObject("grpColor.IconPadding"))));
			this.grpColor.Name = "grpColor";
			this.grpColor.TabStop = false;
			this.toolTip.SetToolTip(this.grpColor, resources.GetString("grpColor.ToolTip"));
			// 
			// btnLineColor
			// 
			this.btnLineColor.AccessibleDescription = null;
			this.btnLineColor.AccessibleName = null;
			resources.ApplyResources(this.btnLineColor, "btnLineColor");
			this.btnLineColor.BackgroundImage = null;
			this.btnLineColor.ColorNumber = 0;
			this.errorProvider.SetError(this.btnLineColor, resources.GetString("btnLineColor.Error"));
			this.errorProvider.SetIconAlignment(this.btnLineColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnLineColor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnLineColor, ((int)(resources.GetObject("btnLineColor.IconPadding"))));
			this.btnLineColor.Name = "btnLineColor";
			this.toolTip.SetToolTip(this.btnLineColor, resources.GetString("btnLineColor.ToolTip"));
			// 
			// btnTextColor
			// 
			this.btnTextColor.AccessibleDescription = null;
			this.btnTextColor.AccessibleName = null;
			resources.ApplyResources(this.btnTextColor, "btnTextColor");
			this.btnTextColor.BackgroundImage = null;
			this.btnTextColor.ColorNumber = 0;
			this.errorProvider.SetError(this.btnTextColor, resources.GetString("btnTextColor.Error"));
			this.errorProvider.SetIconAlignment(this.btnTextColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnTextColor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnTextColor, ((int)(resources.GetObject("btnTextColor.IconPadding"))));
			this.btnTextColor.Name = "btnTextColor";
			this.toolTip.SetToolTip(this.btnTextColor, resources.GetString("btnTextColor.ToolTip"));
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.errorProvider.SetError(this.label4, resources.GetString("label4.Error"));
			this.label4.Font = null;
			this.errorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
			this.label4.Name = "label4";
			this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.errorProvider.SetError(this.label3, resources.GetString("label3.Error"));
			this.label3.Font = null;
			this.errorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
			this.label3.Name = "label3";
			this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// grpArrows
			// 
			this.grpArrows.AccessibleDescription = null;
			this.grpArrows.AccessibleName = null;
			resources.ApplyResources(this.grpArrows, "grpArrows");
			this.grpArrows.BackgroundImage = null;
			this.grpArrows.Controls.Add(this.pictureBox8);
			this.grpArrows.Controls.Add(this.pictureBox7);
			this.grpArrows.Controls.Add(this.pictureBox6);
			this.grpArrows.Controls.Add(this.pictureBox5);
			this.grpArrows.Controls.Add(this.pictureBox4);
			this.grpArrows.Controls.Add(this.groupBox5);
			this.grpArrows.Controls.Add(this.groupBox4);
			this.grpArrows.Controls.Add(this.label6);
			this.grpArrows.Controls.Add(this.label5);
			this.errorProvider.SetError(this.grpArrows, resources.GetString("grpArrows.Error"));
			this.grpArrows.Font = null;
			this.errorProvider.SetIconAlignment(this.grpArrows, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpArrows.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpArrows, ((int)(resources.GetObject("grpArrows.IconPadding"))));
			this.grpArrows.Name = "grpArrows";
			this.grpArrows.TabStop = false;
			this.toolTip.SetToolTip(this.grpArrows, resources.GetString("grpArrows.ToolTip"));
			// 
			// pictureBox8
			// 
			this.pictureBox8.AccessibleDescription = null;
			this.pictureBox8.AccessibleName = null;
			resources.ApplyResources(this.pictureBox8, "pictureBox8");
			this.pictureBox8.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox8, resources.GetString("pictureBox8.Error"));
			this.pictureBox8.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox8.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox8, ((int)(resources.GetObject("pictureBox8.IconPadding"))));
			this.pictureBox8.Image = global::SalonDimentions.Resource.DIM_A5;
			this.pictureBox8.ImageLocation = null;
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox8, resources.GetString("pictureBox8.ToolTip"));
			// 
			// pictureBox7
			// 
			this.pictureBox7.AccessibleDescription = null;
			this.pictureBox7.AccessibleName = null;
			resources.ApplyResources(this.pictureBox7, "pictureBox7");
			this.pictureBox7.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox7, resources.GetString("pictureBox7.Error"));
			this.pictureBox7.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox7.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox7, ((int)(resources.GetObject("pictureBox7.IconPadding"))));
			this.pictureBox7.Image = global::SalonDimentions.Resource.DIM_A4;
			this.pictureBox7.ImageLocation = null;
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox7, resources.GetString("pictureBox7.ToolTip"));
			// 
			// pictureBox6
			// 
			this.pictureBox6.AccessibleDescription = null;
			this.pictureBox6.AccessibleName = null;
			resources.ApplyResources(this.pictureBox6, "pictureBox6");
			this.pictureBox6.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox6, resources.GetString("pictureBox6.Error"));
			this.pictureBox6.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox6.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox6, ((int)(resources.GetObject("pictureBox6.IconPadding"))));
			this.pictureBox6.Image = global::SalonDimentions.Resource.DIM_A3;
			this.pictureBox6.ImageLocation = null;
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox6, resources.GetString("pictureBox6.ToolTip"));
			// 
			// pictureBox5
			// 
			this.pictureBox5.AccessibleDescription = null;
			this.pictureBox5.AccessibleName = null;
			resources.ApplyResources(this.pictureBox5, "pictureBox5");
			this.pictureBox5.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox5, resources.GetString("pictureBox5.Error"));
			this.pictureBox5.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox5.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox5, ((int)(resources.GetObject("pictureBox5.IconPadding"))));
			this.pictureBox5.Image = global::SalonDimentions.Resource.DIM_A2;
			this.pictureBox5.ImageLocation = null;
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox5, resources.GetString("pictureBox5.ToolTip"));
			// 
			// pictureBox4
			// 
			this.pictureBox4.AccessibleDescription = null;
			this.pictureBox4.AccessibleName = null;
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox4, resources.GetString("pictureBox4.Error"));
			this.pictureBox4.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox4, ((int)(resources.GetObject("pictureBox4.IconPadding"))));
			this.pictureBox4.Image = global::SalonDimentions.Resource.DIM_A1;
			this.pictureBox4.ImageLocation = null;
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox4, resources.GetString("pictureBox4.ToolTip"));
			// 
			// groupBox5
			// 
			this.groupBox5.AccessibleDescription = null;
			this.groupBox5.AccessibleName = null;
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.BackgroundImage = null;
			this.groupBox5.Controls.Add(this.rbtLeaderNone);
			this.groupBox5.Controls.Add(this.rbtLeaderTick);
			this.groupBox5.Controls.Add(this.rbtLeaderDot);
			this.groupBox5.Controls.Add(this.rbtLeaderArrow);
			this.groupBox5.Controls.Add(this.rbtLeaderArrowFill);
			this.errorProvider.SetError(this.groupBox5, resources.GetString("groupBox5.Error"));
			this.groupBox5.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox5.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox5, ((int)(resources.GetObject("groupBox5.IconPadding"))));
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
			// 
			// rbtLeaderNone
			// 
			this.rbtLeaderNone.AccessibleDescription = null;
			this.rbtLeaderNone.AccessibleName = null;
			resources.ApplyResources(this.rbtLeaderNone, "rbtLeaderNone");
			this.rbtLeaderNone.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtLeaderNone, resources.GetString("rbtLeaderNone.Error"));
			this.rbtLeaderNone.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtLeaderNone, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtLeaderNone.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtLeaderNone, ((int)(resources.GetObject("rbtLeaderNone.IconPadding"))));
			this.rbtLeaderNone.Name = "rbtLeaderNone";
			this.rbtLeaderNone.TabStop = true;
			this.toolTip.SetToolTip(this.rbtLeaderNone, resources.GetString("rbtLeaderNone.ToolTip"));
			this.rbtLeaderNone.UseVisualStyleBackColor = true;
			// 
			// rbtLeaderTick
			// 
			this.rbtLeaderTick.AccessibleDescription = null;
			this.rbtLeaderTick.AccessibleName = null;
			resources.ApplyResources(this.rbtLeaderTick, "rbtLeaderTick");
			this.rbtLeaderTick.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtLeaderTick, resources.GetString("rbtLeaderTick.Error"));
			this.rbtLeaderTick.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtLeaderTick, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtLeaderTick.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtLeaderTick, ((int)(resources.GetObject("rbtLeaderTick.IconPadding"))));
			this.rbtLeaderTick.Name = "rbtLeaderTick";
			this.rbtLeaderTick.TabStop = true;
			this.toolTip.SetToolTip(this.rbtLeaderTick, resources.GetString("rbtLeaderTick.ToolTip"));
			this.rbtLeaderTick.UseVisualStyleBackColor = true;
			// 
			// rbtLeaderDot
			// 
			this.rbtLeaderDot.AccessibleDescription = null;
			this.rbtLeaderDot.AccessibleName = null;
			resources.ApplyResources(this.rbtLeaderDot, "rbtLeaderDot");
			this.rbtLeaderDot.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtLeaderDot, resources.GetString("rbtLeaderDot.Error"));
			this.rbtLeaderDot.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtLeaderDot, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtLeaderDot.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtLeaderDot, ((int)(resources.GetObject("rbtLeaderDot.IconPadding"))));
			this.rbtLeaderDot.Name = "rbtLeaderDot";
			this.rbtLeaderDot.TabStop = true;
			this.toolTip.SetToolTip(this.rbtLeaderDot, resources.GetString("rbtLeaderDot.ToolTip"));
			this.rbtLeaderDot.UseVisualStyleBackColor = true;
			// 
			// rbtLeaderArrow
			// 
			this.rbtLeaderArrow.AccessibleDescription = null;
			this.rbtLeaderArrow.AccessibleName = null;
			resources.ApplyResources(this.rbtLeaderArrow, "rbtLeaderArrow");
			this.rbtLeaderArrow.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtLeaderArrow, resources.GetString("rbtLeaderArrow.Error"));
			this.rbtLeaderArrow.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtLeaderArrow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtLeaderArrow.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtLeaderArrow, ((int)(resources.GetObject("rbtLeaderArrow.IconPadding"))));
			this.rbtLeaderArrow.Name = "rbtLeaderArrow";
			this.rbtLeaderArrow.TabStop = true;
			this.toolTip.SetToolTip(this.rbtLeaderArrow, resources.GetString("rbtLeaderArrow.ToolTip"));
			this.rbtLeaderArrow.UseVisualStyleBackColor = true;
			// 
			// rbtLeaderArrowFill
			// 
			this.rbtLeaderArrowFill.AccessibleDescription = null;
			this.rbtLeaderArrowFill.AccessibleName = null;
			resources.ApplyResources(this.rbtLeaderArrowFill, "rbtLeaderArrowFill");
			this.rbtLeaderArrowFill.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtLeaderArrowFill, resources.GetString("rbtLeaderArrowFill.Error"));
			this.rbtLeaderArrowFill.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtLeaderArrowFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtLeaderArrowFill.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtLeaderArrowFill, ((int)(resources.GetObject("rbtLeaderArrowFill.IconPadding"))));
			this.rbtLeaderArrowFill.Name = "rbtLeaderArrowFill";
			this.rbtLeaderArrowFill.TabStop = true;
			this.toolTip.SetToolTip(this.rbtLeaderArrowFill, resources.GetString("rbtLeaderArrowFill.ToolTip"));
			this.rbtLeaderArrowFill.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.AccessibleDescription = null;
			this.groupBox4.AccessibleName = null;
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.BackgroundImage = null;
			this.groupBox4.Controls.Add(this.rbtDimNone);
			this.groupBox4.Controls.Add(this.rbtDimTick);
			this.groupBox4.Controls.Add(this.rbtDimDot);
			this.groupBox4.Controls.Add(this.rbtDimArrow);
			this.groupBox4.Controls.Add(this.rbtDimArrowFill);
			this.errorProvider.SetError(this.groupBox4, resources.GetString("groupBox4.Error"));
			this.groupBox4.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox4, ((int)(resources.GetObject("groupBox4.IconPadding"))));
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
			// 
			// rbtDimNone
			// 
			this.rbtDimNone.AccessibleDescription = null;
			this.rbtDimNone.AccessibleName = null;
			resources.ApplyResources(this.rbtDimNone, "rbtDimNone");
			this.rbtDimNone.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtDimNone, resources.GetString("rbtDimNone.Error"));
			this.rbtDimNone.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtDimNone, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtDimNone.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtDimNone, ((int)(resources.GetObject("rbtDimNone.IconPadding"))));
			this.rbtDimNone.Name = "rbtDimNone";
			this.rbtDimNone.TabStop = true;
			this.toolTip.SetToolTip(this.rbtDimNone, resources.GetString("rbtDimNone.ToolTip"));
			this.rbtDimNone.UseVisualStyleBackColor = true;
			// 
			// rbtDimTick
			// 
			this.rbtDimTick.AccessibleDescription = null;
			this.rbtDimTick.AccessibleName = null;
			resources.ApplyResources(this.rbtDimTick, "rbtDimTick");
			this.rbtDimTick.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtDimTick, resources.GetString("rbtDimTick.Error"));
			this.rbtDimTick.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtDimTick, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtDimTick.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtDimTick, ((int)(resources.GetObject("rbtDimTick.IconPadding"))));
			this.rbtDimTick.Name = "rbtDimTick";
			this.rbtDimTick.TabStop = true;
			this.toolTip.SetToolTip(this.rbtDimTick, resources.GetString("rbtDimTick.ToolTip"));
			this.rbtDimTick.UseVisualStyleBackColor = true;
			// 
			// rbtDimDot
			// 
			this.rbtDimDot.AccessibleDescription = null;
			this.rbtDimDot.AccessibleName = null;
			resources.ApplyResources(this.rbtDimDot, "rbtDimDot");
			this.rbtDimDot.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtDimDot, resources.GetString("rbtDimDot.Error"));
			this.rbtDimDot.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtDimDot, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtDimDot.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtDimDot, ((int)(resources.GetObject("rbtDimDot.IconPadding"))));
			this.rbtDimDot.Name = "rbtDimDot";
			this.rbtDimDot.TabStop = true;
			this.toolTip.SetToolTip(this.rbtDimDot, resources.GetString("rbtDimDot.ToolTip"));
			this.rbtDimDot.UseVisualStyleBackColor = true;
			// 
			// rbtDimArrow
			// 
			this.rbtDimArrow.AccessibleDescription = null;
			this.rbtDimArrow.AccessibleName = null;
			resources.ApplyResources(this.rbtDimArrow, "rbtDimArrow");
			this.rbtDimArrow.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtDimArrow, resources.GetString("rbtDimArrow.Error"));
			this.rbtDimArrow.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtDimArrow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtDimArrow.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtDimArrow, ((int)(resources.GetObject("rbtDimArrow.IconPadding"))));
			this.rbtDimArrow.Name = "rbtDimArrow";
			this.rbtDimArrow.TabStop = true;
			this.toolTip.SetToolTip(this.rbtDimArrow, resources.GetString("rbtDimArrow.ToolTip"));
			this.rbtDimArrow.UseVisualStyleBackColor = true;
			// 
			// rbtDimArrowFill
			// 
			this.rbtDimArrowFill.AccessibleDescription = null;
			this.rbtDimArrowFill.AccessibleName = null;
			resources.ApplyResources(this.rbtDimArrowFill, "rbtDimArrowFill");
			this.rbtDimArrowFill.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtDimArrowFill, resources.GetString("rbtDimArrowFill.Error"));
			this.rbtDimArrowFill.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtDimArrowFill, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtDimArrowFill.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtDimArrowFill, ((int)(resources.GetObject("rbtDimArrowFill.IconPadding"))));
			this.rbtDimArrowFill.Name = "rbtDimArrowFill";
			this.rbtDimArrowFill.TabStop = true;
			this.toolTip.SetToolTip(this.rbtDimArrowFill, resources.GetString("rbtDimArrowFill.ToolTip"));
			this.rbtDimArrowFill.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.errorProvider.SetError(this.label6, resources.GetString("label6.Error"));
			this.label6.Font = null;
			this.errorProvider.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
			this.label6.Name = "label6";
			this.toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.errorProvider.SetError(this.label5, resources.GetString("label5.Error"));
			this.label5.Font = null;
			this.errorProvider.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
			this.label5.Name = "label5";
			this.toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
			// 
			// grpText
			// 
			this.grpText.AccessibleDescription = null;
			this.grpText.AccessibleName = null;
			resources.ApplyResources(this.grpText, "grpText");
			this.grpText.BackgroundImage = null;
			this.grpText.Controls.Add(this.rbtRoundFrame);
			this.grpText.Controls.Add(this.rbtRoundBoxFrame);
			this.grpText.Controls.Add(this.rbtBoxFrame);
			this.grpText.Controls.Add(this.rbtNoFrame);
			this.errorProvider.SetError(this.grpText, resources.GetString("grpText.Error"));
			this.grpText.Font = null;
			this.errorProvider.SetIconAlignment(this.grpText, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpText.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpText, ((int)(resources.GetObject("grpText.IconPadding"))));
			this.grpText.Name = "grpText";
			this.grpText.TabStop = false;
			this.toolTip.SetToolTip(this.grpText, resources.GetString("grpText.ToolTip"));
			// 
			// rbtRoundFrame
			// 
			this.rbtRoundFrame.AccessibleDescription = null;
			this.rbtRoundFrame.AccessibleName = null;
			resources.ApplyResources(this.rbtRoundFrame, "rbtRoundFrame");
			this.rbtRoundFrame.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtRoundFrame, resources.GetString("rbtRoundFrame.Error"));
			this.rbtRoundFrame.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtRoundFrame, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtRoundFrame.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtRoundFrame, ((int)(resources.GetObject("rbtRoundFrame.IconPadding"))));
			this.rbtRoundFrame.Image = global::SalonDimentions.Resource.DIM_RoundFrame;
			this.rbtRoundFrame.Name = "rbtRoundFrame";
			this.rbtRoundFrame.TabStop = true;
			this.toolTip.SetToolTip(this.rbtRoundFrame, resources.GetString("rbtRoundFrame.ToolTip"));
			this.rbtRoundFrame.UseVisualStyleBackColor = true;
			// 
			// rbtRoundBoxFrame
			// 
			this.rbtRoundBoxFrame.AccessibleDescription = null;
			this.rbtRoundBoxFrame.AccessibleName = null;
			resources.ApplyResources(this.rbtRoundBoxFrame, "rbtRoundBoxFrame");
			this.rbtRoundBoxFrame.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtRoundBoxFrame, resources.GetString("rbtRoundBoxFrame.Error"));
			this.rbtRoundBoxFrame.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtRoundBoxFrame, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtRoundBoxFrame.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtRoundBoxFrame, ((int)(resources.GetObject("rbtRoundBoxFrame.IconPadding"))));
			this.rbtRoundBoxFrame.Image = global::SalonDimentions.Resource.DIM_RoundBoxFrame;
			this.rbtRoundBoxFrame.Name = "rbtRoundBoxFrame";
			this.rbtRoundBoxFrame.TabStop = true;
			this.toolTip.SetToolTip(this.rbtRoundBoxFrame, resources.GetString("rbtRoundBoxFrame.ToolTip"));
			this.rbtRoundBoxFrame.UseVisualStyleBackColor = true;
			// 
			// rbtBoxFrame
			// 
			this.rbtBoxFrame.AccessibleDescription = null;
			this.rbtBoxFrame.AccessibleName = null;
			resources.ApplyResources(this.rbtBoxFrame, "rbtBoxFrame");
			this.rbtBoxFrame.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtBoxFrame, resources.GetString("rbtBoxFrame.Error"));
			this.rbtBoxFrame.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtBoxFrame, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtBoxFrame.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtBoxFrame, ((int)(resources.GetObject("rbtBoxFrame.IconPadding"))));
			this.rbtBoxFrame.Image = global::SalonDimentions.Resource.DIM_BoxFrame;
			this.rbtBoxFrame.Name = "rbtBoxFrame";
			this.rbtBoxFrame.TabStop = true;
			this.toolTip.SetToolTip(this.rbtBoxFrame, resources.GetString("rbtBoxFrame.ToolTip"));
			this.rbtBoxFrame.UseVisualStyleBackColor = true;
			// 
			// rbtNoFrame
			// 
			this.rbtNoFrame.AccessibleDescription = null;
			this.rbtNoFrame.AccessibleName = null;
			resources.ApplyResources(this.rbtNoFrame, "rbtNoFrame");
			this.rbtNoFrame.BackgroundImage = null;
			this.errorProvider.SetError(this.rbtNoFrame, resources.GetString("rbtNoFrame.Error"));
			this.rbtNoFrame.Font = null;
			this.errorProvider.SetIconAlignment(this.rbtNoFrame, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbtNoFrame.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbtNoFrame, ((int)(resources.GetObject("rbtNoFrame.IconPadding"))));
			this.rbtNoFrame.Image = global::SalonDimentions.Resource.DIM_NoFrame;
			this.rbtNoFrame.Name = "rbtNoFrame";
			this.rbtNoFrame.TabStop = true;
			this.toolTip.SetToolTip(this.rbtNoFrame, resources.GetString("rbtNoFrame.ToolTip"));
			this.rbtNoFrame.UseVisualStyleBackColor = true;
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
			// chkShortExtension
			// 
			this.chkShortExtension.AccessibleDescription = null;
			this.chkShortExtension.AccessibleName = null;
			resources.ApplyResources(this.chkShortExtension, "chkShortExtension");
			this.chkShortExtension.BackgroundImage = null;
			this.errorProvider.SetError(this.chkShortExtension, resources.GetString("chkShortExtension.Error"));
			this.chkShortExtension.Font = null;
			this.errorProvider.SetIconAlignment(this.chkShortExtension, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkShortExtension.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkShortExtension, ((int)(resources.GetObject("chkShortExtension.IconPadding"))));
			this.chkShortExtension.Name = "chkShortExtension";
			this.toolTip.SetToolTip(this.chkShortExtension, resources.GetString("chkShortExtension.ToolTip"));
			this.chkShortExtension.UseVisualStyleBackColor = true;
			// 
			// chkInScale
			// 
			this.chkInScale.AccessibleDescription = null;
			this.chkInScale.AccessibleName = null;
			resources.ApplyResources(this.chkInScale, "chkInScale");
			this.chkInScale.BackgroundImage = null;
			this.errorProvider.SetError(this.chkInScale, resources.GetString("chkInScale.Error"));
			this.chkInScale.Font = null;
			this.errorProvider.SetIconAlignment(this.chkInScale, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkInScale.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkInScale, ((int)(resources.GetObject("chkInScale.IconPadding"))));
			this.chkInScale.Name = "chkInScale";
			this.toolTip.SetToolTip(this.chkInScale, resources.GetString("chkInScale.ToolTip"));
			this.chkInScale.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.btnCancel, resources.GetString("btnCancel.Error"));
			this.btnCancel.Font = null;
			this.errorProvider.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
			this.btnCancel.Image = global::SalonDimentions.Resource.Log_Out_32x32;
			this.btnCancel.Name = "btnCancel";
			this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackgroundImage = null;
			this.errorProvider.SetError(this.btnOK, resources.GetString("btnOK.Error"));
			this.btnOK.Font = null;
			this.errorProvider.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
			this.btnOK.Image = global::SalonDimentions.Resource.Check_32x32;
			this.btnOK.Name = "btnOK";
			this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.OnOK);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// DimensionSettingsForm
			// 
			this.AcceptButton = this.btnOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.chkInScale);
			this.Controls.Add(this.chkShortExtension);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.grpText);
			this.Controls.Add(this.grpArrows);
			this.Controls.Add(this.grpColor);
			this.Controls.Add(this.grpTolerance);
			this.Controls.Add(this.grpStyle);
			this.Controls.Add(this.grpSizes);
			this.Controls.Add(this.dimStyleList);
			this.DoubleBuffered = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DimensionSettingsForm";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.grpSizes.ResumeLayout(false);
			this.grpSizes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.grpStyle.ResumeLayout(false);
			this.grpTolerance.ResumeLayout(false);
			this.grpTolerance.PerformLayout();
			this.grpColor.ResumeLayout(false);
			this.grpColor.PerformLayout();
			this.grpArrows.ResumeLayout(false);
			this.grpArrows.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.grpText.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
		/// <summary>
		/// Turns each id from collectDimStyles into a DIMSTYLE. Ids that resolve to null, and
		/// styles already present by DIMSTYLE equality, are skipped so list positions stay paired
		/// with _dimStyles.
		/// </summary>
		void InitList()
		{
			_dimStyles.Clear();
			var ids = bCAD.collectDimStyles();
			foreach (int id in ids)
			{
				DIMSTYLE d = bCAD.TryGetDimStyle(id);
				if (d != null && !_dimStyles.Contains(d))
				{
					_dimStyles.Add(d);
					dimStyleList.Items.Add(d.styleName);
				}
			}
		}

		void OnSelectStyle(object sender, EventArgs e)
		{
			int i = dimStyleList.SelectedIndex;
			// The index is -1 when the selection is cleared; nothing is loaded then.
			if (i < 0)
			{
				return;
			}
			string name = dimStyleList.SelectedItem.ToString();
			DIMSTYLE d = null;
			// Matches by name, not index, so when two styles share a name the first one in
			// _dimStyles is loaded.
			for (int j = 0; j < _dimStyles.Count; j++)
			{
				DIMSTYLE style = _dimStyles[j];
				if (style.styleName == name)
				{
					d = style;
					break;
				}
			}
			if (d != null)
			{
				FillDimParam(d);
				// Refreshes every control from the overwritten parameters and resets the cached
				// sizes, which discards unsaved typing in the size boxes.
				initFormSettings();
			}
		}

		/// <summary>
		/// Copies thirteen style fields into the parameter object. inscale and dialogPrec are not
		/// touched, so the scale checkbox keeps its value.
		/// </summary>
		void FillDimParam(DIMSTYLE style)
		{
			_dimParam.arrow = style.d_ArrowStyle;
			_dimParam.leader = style.d_LeaderStyle;
			_dimParam.dframe = style.d_FrameStyle;
			_dimParam.dim_h = style.d_FontHeight;
			_dimParam.dim_w = style.d_FontWidth;
			_dimParam.dimArr = style.d_ArrowLength;
			_dimParam.dimCh = style.d_TextColor;
			_dimParam.dimDw = style.d_ToleranceDown;
			_dimParam.italiano = style.d_italiano;
			_dimParam.dimPc = style.d_LineColor;
			_dimParam.dimUp = style.d_ToleranceUp;
			_dimParam.dimW = style.d_LineWidth;
			_dimParam.textStyle = style.d_GostStyle;
		}

		private void initFormSettings()
		{
			// Each radio button is checked only on an exact match, so an arrow value outside these
			// five cases leaves the whole group unchecked.
			rbtDimArrowFill.Checked = _dimParam.arrow == (int)ESPkAlrwsType.ArrowFilled;
			rbtDimArrow.Checked = _dimParam.arrow == (int)ESPkAlrwsType.ArrowReflection;
			rbtDimDot.Checked = _dimParam.arrow == (int)ESPkAlrwsType.ArrowDot;
			rbtDimTick.Checked = _dimParam.arrow == (int)ESPkAlrwsType.ArrowOverlap;
			rbtDimNone.Checked = _dimParam.arrow == (int)ESPkAlrwsType.ArrowNone;

			rbtLeaderArrowFill.Checked = _dimParam.leader == (int)ETLeaderArrow.ArrowFill;
			rbtLeaderArrow.Checked = _dimParam.leader == (int)ETLeaderArrow.ArrowReflection;
			rbtLeaderDot.Checked = _dimParam.leader == (int)ETLeaderArrow.ArrowDot;
			rbtLeaderTick.Checked = _dimParam.leader == (int)ETLeaderArrow.ArrowOverlap;
			rbtLeaderNone.Checked = _dimParam.leader == (int)ETLeaderArrow.ArrowNone;

			rbtStyleANSI.Checked = _dimParam.textStyle == (int)ETextStyle.ANSI;
			rbtStyleGOST.Checked = _dimParam.textStyle == (int)ETextStyle.GOST;

			rbtNoFrame.Checked = _dimParam.dframe == (int)EFrameStyle.FRMSTY_None;
			rbtBoxFrame.Checked = _dimParam.dframe == (int)EFrameStyle.FRMSTY_Box;
			rbtRoundBoxFrame.Checked = _dimParam.dframe == (int)EFrameStyle.FRMSTY_RoundBox;
			rbtRoundFrame.Checked = _dimParam.dframe == (int)EFrameStyle.FRMSTY_Round;

			_textH = _dimParam.dim_h;
			edtTextH.Text = Round.round(_textH, _dimParam.dialogPrec, delim, false);
			_textW = _dimParam.dim_w;
			edtTextW.Text = Round.round(_textW, _dimParam.dialogPrec, delim, false);
			_lineW = _dimParam.dimW;
			edtLineW.Text = Round.round(_dimParam.dimW, _dimParam.dialogPrec, delim, false);
			_arrowW = _dimParam.dimArr;
			edtArrowW.Text = Round.round(_arrowW, _dimParam.dialogPrec, delim, false);

			btnTextColor.ColorNumber = _dimParam.dimCh;
			btnLineColor.ColorNumber = _dimParam.dimPc;
			chkInScale.Checked = _dimParam.inscale;
			chkShortExtension.Checked = _dimParam.italiano;
		}

		/// <summary>
		/// Leave handler for the four size boxes, also called from OnOK. The text is evaluated as
		/// an arithmetic expression. A NaN or non-positive result keeps the old cached value,
		/// reselects the text, refocuses the box and shows Strings.ID_ENTER_HIGH_0. For example,
		/// "0" yields 0.0, dblValue stays 0.0 and only the error is set.
		/// </summary>
		void OnSizeChanged(object sender, EventArgs e)
		{
			TextBox edit = sender as TextBox;
			if (edit == null) return;
			string errMsg = string.Empty;
			double dblValue = 0.0;
			ArithmeticParser p = new ArithmeticParser();
			double result = p.Parse(edit.Text);
			if (!Double.IsNaN(result) && result > 0.0)
			{
				dblValue = Round.roundDouble(result, _dimParam.dialogPrec);
			}
			else
			{
				edit.SelectAll();
				edit.Focus();
				errMsg = Strings.ID_ENTER_HIGH_0;
			}
			if (dblValue > 0.0)
			{
				if (edit == edtTextH)
				{
					_textH = dblValue;
				}
				else if (edit == edtTextW)
				{
					_textW = dblValue;
				}
				else if (edit == edtArrowW)
				{
					_arrowW = dblValue;
				}
				else if (edit == edtLineW)
				{
					_lineW = dblValue;
				}
				// Rewrites the box with the rounded value so the shown text matches what is
				// cached.
				edit.Text = Round.round(dblValue, _dimParam.dialogPrec, delim, false);
			}
			// An empty errMsg clears any icon left by an earlier rejected entry.
			errorProvider.SetError(edit, errMsg);
		}

		/// <summary>
		/// Reads the first checked button. If none is checked, the chain ends at ArrowNone.
		/// </summary>
		void ArrowStyle()
		{
			if (rbtDimArrowFill.Checked)
			{
				_dimParam.arrow = (int)ESPkAlrwsType.ArrowFilled;
			}
			else if (rbtDimArrow.Checked)
			{
				_dimParam.arrow = (int)ESPkAlrwsType.ArrowReflection;
			}
			else if (rbtDimDot.Checked)
			{
				_dimParam.arrow = (int)ESPkAlrwsType.ArrowDot;
			}
			else if (rbtDimTick.Checked)
			{
				_dimParam.arrow = (int)ESPkAlrwsType.ArrowOverlap;
			}
			else
			{
				_dimParam.arrow = (int)ESPkAlrwsType.ArrowNone;
			}
		}

		/// <summary>
		/// Same pattern as ArrowStyle. If no leader button is checked, the result is ArrowNone.
		/// </summary>
		void LeaderStyle()
		{
			if (rbtLeaderArrowFill.Checked)
			{
				_dimParam.leader = (int)ETLeaderArrow.ArrowFill;
			}
			else if (rbtLeaderArrow.Checked)
			{
				_dimParam.leader = (int)ETLeaderArrow.ArrowReflection;
			}
			else if (rbtLeaderDot.Checked)
			{
				_dimParam.leader = (int)ETLeaderArrow.ArrowDot;
			}
			else if (rbtLeaderTick.Checked)
			{
				_dimParam.leader = (int)ETLeaderArrow.ArrowOverlap;
			}
			else
			{
				_dimParam.leader = (int)ETLeaderArrow.ArrowNone;
			}
		}
		/// <summary>
		/// Unlike the arrow and leader chains, an all-unchecked frame group falls through to
		/// FRMSTY_Round.
		/// </summary>
		void FrameStyle()
		{
			if (rbtNoFrame.Checked)
			{
				_dimParam.dframe = (int)EFrameStyle.FRMSTY_None;
			}
			else if (rbtBoxFrame.Checked)
			{
				_dimParam.dframe = (int)EFrameStyle.FRMSTY_Box;
			}
			else if (rbtRoundBoxFrame.Checked)
			{
				_dimParam.dframe = (int)EFrameStyle.FRMSTY_RoundBox;
			}
			else
			{
				_dimParam.dframe = (int)EFrameStyle.FRMSTY_Round;
			}
		}

		void OnOK(object sender, EventArgs e)
		{
			ArrowStyle();
			LeaderStyle();
			FrameStyle();
			// Two-way choice: anything other than ANSI is stored as GOST.
			if (rbtStyleANSI.Checked)
			{
				_dimParam.textStyle = (int)ETextStyle.ANSI;
			}
			else
			{
				_dimParam.textStyle = (int)ETextStyle.GOST;
			}
			// When Enter triggers the AcceptButton, focus stays in the text box and its Leave has
			// not run. Parsing it here makes pending text count. A rejected value does not stop
			// the dialog from closing; the previous cached value is saved instead.
			if (ActiveControl is TextBox)
			{
				OnSizeChanged(ActiveControl, EventArgs.Empty);
			}
			_dimParam.dim_h = _textH;
			_dimParam.dim_w = _textW;
			_dimParam.dimW = _lineW;
			_dimParam.dimArr = _arrowW;
			_dimParam.dimCh = btnTextColor.ColorNumber;
			_dimParam.dimPc = btnLineColor.ColorNumber;
			_dimParam.inscale = chkInScale.Checked;
			_dimParam.italiano = chkShortExtension.Checked;
			// Setting DialogResult lets ShowDialog return OK. Cancel only closes the form through
			// CancelButton and writes nothing here.
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}

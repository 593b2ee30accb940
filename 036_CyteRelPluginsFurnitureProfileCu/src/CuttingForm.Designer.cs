using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.ProfileCutting.Properties;

namespace CyteRel.Plugins.Furniture.ProfileCutting {
	partial class CuttingForm {
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.NumericUpDown setsUpDw;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		internal fo.ui.PreviewProfForm previewSec;
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Label lblDet;
		internal System.Windows.Forms.CheckedListBox chListBoxMat;
		internal System.Windows.Forms.Label lblMat;
		internal System.Windows.Forms.GroupBox groupBox3;
		internal System.Windows.Forms.GroupBox grBoxType;
		internal System.Windows.Forms.RadioButton rButAll;
		internal System.Windows.Forms.RadioButton rButVis;
		internal System.Windows.Forms.RadioButton rButSel;
		internal System.Windows.Forms.Label lblSetQty;
		internal System.Windows.Forms.TextBox edtOverMeasureBend;
		internal System.Windows.Forms.Label lblBendAllow;
		internal System.Windows.Forms.TextBox edtOverMeasureCut;
		internal System.Windows.Forms.Label lblCutAllow;
		internal System.Windows.Forms.TextBox edtSawThickness;
		internal System.Windows.Forms.Label lblSawT;
		internal System.Windows.Forms.TextBox edtWhipFacing;
		internal System.Windows.Forms.Label lblWhipEdge;
		internal System.Windows.Forms.TextBox edtWhipLen;
		internal System.Windows.Forms.Label lblWhipLen;
		internal System.Windows.Forms.GroupBox grBoxParam;
		internal System.Windows.Forms.Button butOK;
		internal System.Windows.Forms.Button butCancel;
		internal CheckedListBox chListBoxDet;

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CuttingForm));
			this.chListBoxDet = new System.Windows.Forms.CheckedListBox();
			this.lblDet = new System.Windows.Forms.Label();
			this.chListBoxMat = new System.Windows.Forms.CheckedListBox();
			this.lblMat = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.grBoxType = new System.Windows.Forms.GroupBox();
			this.rButSel = new System.Windows.Forms.RadioButton();
			this.rButVis = new System.Windows.Forms.RadioButton();
			this.rButAll = new System.Windows.Forms.RadioButton();
			this.lblSetQty = new System.Windows.Forms.Label();
			this.edtOverMeasureBend = new System.Windows.Forms.TextBox();
			this.lblBendAllow = new System.Windows.Forms.Label();
			this.edtOverMeasureCut = new System.Windows.Forms.TextBox();
			this.lblCutAllow = new System.Windows.Forms.Label();
			this.edtSawThickness = new System.Windows.Forms.TextBox();
			this.lblSawT = new System.Windows.Forms.Label();
			this.edtWhipFacing = new System.Windows.Forms.TextBox();
			this.lblWhipEdge = new System.Windows.Forms.Label();
			this.edtWhipLen = new System.Windows.Forms.TextBox();
			this.lblWhipLen = new System.Windows.Forms.Label();
			this.grBoxParam = new System.Windows.Forms.GroupBox();
			this.setsUpDw = new System.Windows.Forms.NumericUpDown();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox3.SuspendLayout();
			this.grBoxType.SuspendLayout();
			this.grBoxParam.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.setsUpDw ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.errorProvider ) ).BeginInit();
			this.SuspendLayout();
			// 
			// chListBoxDet
			// 
			this.chListBoxDet.AccessibleDescription = null;
			this.chListBoxDet.AccessibleName = null;
			resources.ApplyResources( this.chListBoxDet, "chListBoxDet" );
			this.chListBoxDet.BackgroundImage = null;
			this.chListBoxDet.CheckOnClick = true;
			errorProvider.SetError( this.chListBoxDet, resources.GetString( "chListBoxDet.Error" ) );
			this.chListBoxDet.Font = null;
			errorProvider.SetIconAlignment( this.chListBoxDet, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "chListBoxDet.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.chListBoxDet, ( (int)( resources.GetObject( "chListBoxDet.IconPadding" ) ) ) );
			this.chListBoxDet.Name = "chListBoxDet";
			this.chListBoxDet.Sorted = true;
			this.toolTip.SetToolTip( this.chListBoxDet, resources.GetString( "chListBoxDet.ToolTip" ) );
			this.chListBoxDet.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler( this.chListBoxDet_itemCheck );
			// 
			// lblDet
			// 
			this.lblDet.AccessibleDescription = null;
			this.lblDet.AccessibleName = null;
			resources.ApplyResources( this.lblDet, "lblDet" );
			errorProvider.SetError( this.lblDet, resources.GetString( "lblDet.Error" ) );
			this.lblDet.Font = null;
			errorProvider.SetIconAlignment( this.lblDet, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "lblDet.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.lblDet, ( (int)( resources.GetObject( "lblDet.IconPadding" ) ) ) );
			this.lblDet.Name = "lblDet";
			this.toolTip.SetToolTip( this.lblDet, resources.GetString( "lblDet.ToolTip" ) );
			// 
			// chListBoxMat
			// 
			this.chListBoxMat.AccessibleDescription = null;
			this.chListBoxMat.AccessibleName = null;
			resources.ApplyResources( this.chListBoxMat, "chListBoxMat" );
			this.chListBoxMat.BackgroundImage = null;
			errorProvider.SetError( this.chListBoxMat, resources.GetString( "chListBoxMat.Error" ) );
			this.chListBoxMat.Font = null;
			errorProvider.SetIconAlignment( this.chListBoxMat, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "chListBoxMat.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.chListBoxMat, ( (int)( resources.GetObject( "chListBoxMat.IconPadding" ) ) ) );
			this.chListBoxMat.Name = "chListBoxMat";
			this.chListBoxMat.Sorted = true;
			this.toolTip.SetToolTip( this.chListBoxMat, resources.GetString( "chListBoxMat.ToolTip" ) );
			this.chListBoxMat.SelectedIndexChanged += new System.EventHandler( this.chListBoxMat_selectedIndexChanged );
			this.chListBoxMat.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler( this.chListBoxMat_itemCheck );
			// 
			// lblMat
			// 
			this.lblMat.AccessibleDescription = null;
			this.lblMat.AccessibleName = null;
			resources.ApplyResources( this.lblMat, "lblMat" );
			errorProvider.SetError( this.lblMat, resources.GetString( "lblMat.Error" ) );
			this.lblMat.Font = null;
			errorProvider.SetIconAlignment( this.lblMat, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "lblMat.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.lblMat, ( (int)( resources.GetObject( "lblMat.IconPadding" ) ) ) );
			this.lblMat.Name = "lblMat";
			this.toolTip.SetToolTip( this.lblMat, resources.GetString( "lblMat.ToolTip" ) );
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources( this.groupBox3, "groupBox3" );
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Controls.Add( this.chListBoxDet );
			this.groupBox3.Controls.Add( this.lblDet );
			this.groupBox3.Controls.Add( this.chListBoxMat );
			this.groupBox3.Controls.Add( this.lblMat );
			errorProvider.SetError( this.groupBox3, resources.GetString( "groupBox3.Error" ) );
			this.groupBox3.Font = null;
			errorProvider.SetIconAlignment( this.groupBox3, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "groupBox3.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.groupBox3, ( (int)( resources.GetObject( "groupBox3.IconPadding" ) ) ) );
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.toolTip.SetToolTip( this.groupBox3, resources.GetString( "groupBox3.ToolTip" ) );
			// 
			// grBoxType
			// 
			this.grBoxType.AccessibleDescription = null;
			this.grBoxType.AccessibleName = null;
			resources.ApplyResources( this.grBoxType, "grBoxType" );
			this.grBoxType.BackgroundImage = null;
			this.grBoxType.Controls.Add( this.rButSel );
			this.grBoxType.Controls.Add( this.rButVis );
			this.grBoxType.Controls.Add( this.rButAll );
			errorProvider.SetError( this.grBoxType, resources.GetString( "grBoxType.Error" ) );
			this.grBoxType.Font = null;
			errorProvider.SetIconAlignment( this.grBoxType, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "grBoxType.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.grBoxType, ( (int)( resources.GetObject( "grBoxType.IconPadding" ) ) ) );
			this.grBoxType.Name = "grBoxType";
			this.grBoxType.TabStop = false;
			this.toolTip.SetToolTip( this.grBoxType, resources.GetString( "grBoxType.ToolTip" ) );
			// 
			// rButSel
			// 
			this.rButSel.AccessibleDescription = null;
			this.rButSel.AccessibleName = null;
			resources.ApplyResources( this.rButSel, "rButSel" );
			this.rButSel.BackgroundImage = null;
			errorProvider.SetError( this.rButSel, resources.GetString( "rButSel.Error" ) );
			this.rButSel.Font = null;
			errorProvider.SetIconAlignment( this.rButSel, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "rButSel.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.rButSel, ( (int)( resources.GetObject( "rButSel.IconPadding" ) ) ) );
			this.rButSel.Name = "rButSel";
			this.toolTip.SetToolTip( this.rButSel, resources.GetString( "rButSel.ToolTip" ) );
			this.rButSel.CheckedChanged += new System.EventHandler( this.rButSel_checkedChanged );
			// 
			// rButVis
			// 
			this.rButVis.AccessibleDescription = null;
			this.rButVis.AccessibleName = null;
			resources.ApplyResources( this.rButVis, "rButVis" );
			this.rButVis.BackgroundImage = null;
			errorProvider.SetError( this.rButVis, resources.GetString( "rButVis.Error" ) );
			this.rButVis.Font = null;
			errorProvider.SetIconAlignment( this.rButVis, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "rButVis.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.rButVis, ( (int)( resources.GetObject( "rButVis.IconPadding" ) ) ) );
			this.rButVis.Name = "rButVis";
			this.toolTip.SetToolTip( this.rButVis, resources.GetString( "rButVis.ToolTip" ) );
			this.rButVis.CheckedChanged += new System.EventHandler( this.rButVis_checkedChanged );
			// 
			// rButAll
			// 
			this.rButAll.AccessibleDescription = null;
			this.rButAll.AccessibleName = null;
			resources.ApplyResources( this.rButAll, "rButAll" );
			this.rButAll.BackgroundImage = null;
			errorProvider.SetError( this.rButAll, resources.GetString( "rButAll.Error" ) );
			this.rButAll.Font = null;
			errorProvider.SetIconAlignment( this.rButAll, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "rButAll.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.rButAll, ( (int)( resources.GetObject( "rButAll.IconPadding" ) ) ) );
			this.rButAll.Name = "rButAll";
			this.toolTip.SetToolTip( this.rButAll, resources.GetString( "rButAll.ToolTip" ) );
			this.rButAll.CheckedChanged += new System.EventHandler( this.rButAll_checkedChanged );
			// 
			// lblSetQty
			// 
			this.lblSetQty.AccessibleDescription = null;
			this.lblSetQty.AccessibleName = null;
			resources.ApplyResources( this.lblSetQty, "lblSetQty" );
			errorProvider.SetError( this.lblSetQty, resources.GetString( "lblSetQty.Error" ) );
			this.lblSetQty.Font = null;
			errorProvider.SetIconAlignment( this.lblSetQty, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "lblSetQty.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.lblSetQty, ( (int)( resources.GetObject( "lblSetQty.IconPadding" ) ) ) );
			this.lblSetQty.Name = "lblSetQty";
			this.toolTip.SetToolTip( this.lblSetQty, resources.GetString( "lblSetQty.ToolTip" ) );
			// 
			// edtOverMeasureBend
			// 
			this.edtOverMeasureBend.AcceptsReturn = true;
			this.edtOverMeasureBend.AccessibleDescription = null;
			this.edtOverMeasureBend.AccessibleName = null;
			resources.ApplyResources( this.edtOverMeasureBend, "edtOverMeasureBend" );
			this.edtOverMeasureBend.BackgroundImage = null;
			errorProvider.SetError( this.edtOverMeasureBend, resources.GetString( "edtOverMeasureBend.Error" ) );
			this.edtOverMeasureBend.Font = null;
			errorProvider.SetIconAlignment( this.edtOverMeasureBend, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "edtOverMeasureBend.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.edtOverMeasureBend, ( (int)( resources.GetObject( "edtOverMeasureBend.IconPadding" ) ) ) );
			this.edtOverMeasureBend.Name = "edtOverMeasureBend";
			this.toolTip.SetToolTip( this.edtOverMeasureBend, resources.GetString( "edtOverMeasureBend.ToolTip" ) );
			this.edtOverMeasureBend.Leave += new System.EventHandler( this.edtOverMeasureBend_leave );
			this.edtOverMeasureBend.Enter += new System.EventHandler( this.edit_enter );
			// 
			// lblBendAllow
			// 
			this.lblBendAllow.AccessibleDescription = null;
			this.lblBendAllow.AccessibleName = null;
			resources.ApplyResources( this.lblBendAllow, "lblBendAllow" );
			errorProvider.SetError( this.lblBendAllow, resources.GetString( "lblBendAllow.Error" ) );
			this.lblBendAllow.Font = null;
			errorProvider.SetIconAlignment( this.lblBendAllow, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "lblBendAllow.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.lblBendAllow, ( (int)( resources.GetObject( "lblBendAllow.IconPadding" ) ) ) );
			this.lblBendAllow.Name = "lblBendAllow";
			this.toolTip.SetToolTip( this.lblBendAllow, resources.GetString( "lblBendAllow.ToolTip" ) );
			// 
			// edtOverMeasureCut
			// 
			this.edtOverMeasureCut.AcceptsReturn = true;
			this.edtOverMeasureCut.AccessibleDescription = null;
			this.edtOverMeasureCut.AccessibleName = null;
			resources.ApplyResources( this.edtOverMeasureCut, "edtOverMeasureCut" );
			this.edtOverMeasureCut.BackgroundImage = null;
			errorProvider.SetError( this.edtOverMeasureCut, resources.GetString( "edtOverMeasureCut.Error" ) );
			this.edtOverMeasureCut.Font = null;
			errorProvider.SetIconAlignment( this.edtOverMeasureCut, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "edtOverMeasureCut.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.edtOverMeasureCut, ( (int)( resources.GetObject( "edtOverMeasureCut.IconPadding" ) ) ) );
			this.edtOverMeasureCut.Name = "edtOverMeasureCut";
			this.toolTip.SetToolTip( this.edtOverMeasureCut, resources.GetString( "edtOverMeasureCut.ToolTip" ) );
			this.edtOverMeasureCut.Leave += new System.EventHandler( this.edtOverMeasureCut_leave );
			this.edtOverMeasureCut.Enter += new System.EventHandler( this.edit_enter );
			// 
			// lblCutAllow
			// 
			this.lblCutAllow.AccessibleDescription = null;
			this.lblCutAllow.AccessibleName = null;
			resources.ApplyResources( this.lblCutAllow, "lblCutAllow" );
			errorProvider.SetError( this.lblCutAllow, resources.GetString( "lblCutAllow.Error" ) );
			this.lblCutAllow.Font = null;
			errorProvider.SetIconAlignment( this.lblCutAllow, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "lblCutAllow.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.lblCutAllow, ( (int)( resources.GetObject( "lblCutAllow.IconPadding" ) ) ) );
			this.lblCutAllow.Name = "lblCutAllow";
			this.toolTip.SetToolTip( this.lblCutAllow, resources.GetString( "lblCutAllow.ToolTip" ) );
			// 
			// edtSawThickness
			// 
			this.edtSawThickness.AcceptsReturn = true;
			this.edtSawThickness.AccessibleDescription = null;
			this.edtSawThickness.AccessibleName = null;
			resources.ApplyResources( this.edtSawThickness, "edtSawThickness" );
			this.edtSawThickness.BackgroundImage = null;
			errorProvider.SetError( this.edtSawThickness, resources.GetString( "edtSawThickness.Error" ) );
			this.edtSawThickness.Font = null;
			errorProvider.SetIconAlignment( this.edtSawThickness, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "edtSawThickness.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.edtSawThickness, ( (int)( resources.GetObject( "edtSawThickness.IconPadding" ) ) ) );
			this.edtSawThickness.Name = "edtSawThickness";
			this.toolTip.SetToolTip( this.edtSawThickness, resources.GetString( "edtSawThickness.ToolTip" ) );
			this.edtSawThickness.Leave += new System.EventHandler( this.edtSawThickness_leave );
			this.edtSawThickness.Enter += new System.EventHandler( this.edit_enter );
			// 
			// lblSawT
			// 
			this.lblSawT.AccessibleDescription = null;
			this.lblSawT.AccessibleName = null;
			resources.ApplyResources( this.lblSawT, "lblSawT" );
			errorProvider.SetError( this.lblSawT, resources.GetString( "lblSawT.Error" ) );
			this.lblSawT.Font = null;
			errorProvider.SetIconAlignment( this.lblSawT, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "lblSawT.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.lblSawT, ( (int)( resources.GetObject( "lblSawT.IconPadding" ) ) ) );
			this.lblSawT.Name = "lblSawT";
			this.toolTip.SetToolTip( this.lblSawT, resources.GetString( "lblSawT.ToolTip" ) );
			// 
			// edtWhipFacing
			// 
			this.edtWhipFacing.AcceptsReturn = true;
			this.edtWhipFacing.AccessibleDescription = null;
			this.edtWhipFacing.AccessibleName = null;
			resources.ApplyResources( this.edtWhipFacing, "edtWhipFacing" );
			this.edtWhipFacing.BackgroundImage = null;
			errorProvider.SetError( this.edtWhipFacing, resources.GetString( "edtWhipFacing.Error" ) );
			this.edtWhipFacing.Font = null;
			errorProvider.SetIconAlignment( this.edtWhipFacing, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "edtWhipFacing.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.edtWhipFacing, ( (int)( resources.GetObject( "edtWhipFacing.IconPadding" ) ) ) );
			this.edtWhipFacing.Name = "edtWhipFacing";
			this.toolTip.SetToolTip( this.edtWhipFacing, resources.GetString( "edtWhipFacing.ToolTip" ) );
			this.edtWhipFacing.Leave += new System.EventHandler( this.edtWhipFacing_leave );
			this.edtWhipFacing.Enter += new System.EventHandler( this.edit_enter );
			// 
			// lblWhipEdge
			// 
			this.lblWhipEdge.AccessibleDescription = null;
			this.lblWhipEdge.AccessibleName = null;
			resources.ApplyResources( this.lblWhipEdge, "lblWhipEdge" );
			errorProvider.SetError( this.lblWhipEdge, resources.GetString( "lblWhipEdge.Error" ) );
			this.lblWhipEdge.Font = null;
			errorProvider.SetIconAlignment( this.lblWhipEdge, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "lblWhipEdge.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.lblWhipEdge, ( (int)( resources.GetObject( "lblWhipEdge.IconPadding" ) ) ) );
			this.lblWhipEdge.Name = "lblWhipEdge";
			this.toolTip.SetToolTip( this.lblWhipEdge, resources.GetString( "lblWhipEdge.ToolTip" ) );
			// 
			// edtWhipLen
			// 
			this.edtWhipLen.AcceptsReturn = true;
			this.edtWhipLen.AccessibleDescription = null;
			this.edtWhipLen.AccessibleName = null;
			resources.ApplyResources( this.edtWhipLen, "edtWhipLen" );
			this.edtWhipLen.BackgroundImage = null;
			errorProvider.SetError( this.edtWhipLen, resources.GetString( "edtWhipLen.Error" ) );
			this.edtWhipLen.Font = null;
			errorProvider.SetIconAlignment( this.edtWhipLen, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "edtWhipLen.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.edtWhipLen, ( (int)( resources.GetObject( "edtWhipLen.IconPadding" ) ) ) );
			this.edtWhipLen.Name = "edtWhipLen";
			this.toolTip.SetToolTip( this.edtWhipLen, resources.GetString( "edtWhipLen.ToolTip" ) );
			this.edtWhipLen.Leave += new System.EventHandler( this.edtWhipLen_leave );
			this.edtWhipLen.Enter += new System.EventHandler( this.edit_enter );
			// 
			// lblWhipLen
			// 
			this.lblWhipLen.AccessibleDescription = null;
			this.lblWhipLen.AccessibleName = null;
			resources.ApplyResources( this.lblWhipLen, "lblWhipLen" );
			errorProvider.SetError( this.lblWhipLen, resources.GetString( "lblWhipLen.Error" ) );
			this.lblWhipLen.Font = null;
			errorProvider.SetIconAlignment( this.lblWhipLen, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "lblWhipLen.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.lblWhipLen, ( (int)( resources.GetObject( "lblWhipLen.IconPadding" ) ) ) );
			this.lblWhipLen.Name = "lblWhipLen";
			this.toolTip.SetToolTip( this.lblWhipLen, resources.GetString( "lblWhipLen.ToolTip" ) );
			// 
			// grBoxParam
			// 
			this.grBoxParam.AccessibleDescription = null;
			this.grBoxParam.AccessibleName = null;
			resources.ApplyResources( this.grBoxParam, "grBoxParam" );
			this.grBoxParam.BackgroundImage = null;
			this.grBoxParam.Controls.Add( this.setsUpDw );
			this.grBoxParam.Controls.Add( this.lblSetQty );
			this.grBoxParam.Controls.Add( this.edtOverMeasureBend );
			this.grBoxParam.Controls.Add( this.lblBendAllow );
			this.grBoxParam.Controls.Add( this.edtOverMeasureCut );
			this.grBoxParam.Controls.Add( this.lblCutAllow );
			this.grBoxParam.Controls.Add( this.edtSawThickness );
			this.grBoxParam.Controls.Add( this.lblSawT );
			this.grBoxParam.Controls.Add( this.edtWhipFacing );
			this.grBoxParam.Controls.Add( this.lblWhipEdge );
			this.grBoxParam.Controls.Add( this.edtWhipLen );
			this.grBoxParam.Controls.Add( this.lblWhipLen );
			errorProvider.SetError( this.grBoxParam, resources.GetString( "grBoxParam.Error" ) );
			this.grBoxParam.Font = null;
			errorProvider.SetIconAlignment( this.grBoxParam, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "grBoxParam.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.grBoxParam, ( (int)( resources.GetObject( "grBoxParam.IconPadding" ) ) ) );
			this.grBoxParam.Name = "grBoxParam";
			this.grBoxParam.TabStop = false;
			this.toolTip.SetToolTip( this.grBoxParam, resources.GetString( "grBoxParam.ToolTip" ) );
			// 
			// setsUpDw
			// 
			this.setsUpDw.AccessibleDescription = null;
			this.setsUpDw.AccessibleName = null;
			resources.ApplyResources( this.setsUpDw, "setsUpDw" );
			errorProvider.SetError( this.setsUpDw, resources.GetString( "setsUpDw.Error" ) );
			this.setsUpDw.Font = null;
			errorProvider.SetIconAlignment( this.setsUpDw, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "setsUpDw.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.setsUpDw, ( (int)( resources.GetObject( "setsUpDw.IconPadding" ) ) ) );
			this.setsUpDw.Maximum = new decimal( new int[] {
																									 10000,
																									 0,
																									 0,
																									 0} );
			this.setsUpDw.Minimum = new decimal( new int[] {
																									 1,
																									 0,
																									 0,
																									 0} );
			this.setsUpDw.Name = "setsUpDw";
			this.toolTip.SetToolTip( this.setsUpDw, resources.GetString( "setsUpDw.ToolTip" ) );
			this.setsUpDw.Value = new decimal( new int[] {
																									1,
																									0,
																									0,
																									0} );
			this.setsUpDw.ValueChanged += new System.EventHandler( this.udNumberOfSets_valueChanged );
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources( this.butOK, "butOK" );
			this.butOK.BackgroundImage = null;
			errorProvider.SetError( this.butOK, resources.GetString( "butOK.Error" ) );
			this.butOK.Font = null;
			errorProvider.SetIconAlignment( this.butOK, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "butOK.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.butOK, ( (int)( resources.GetObject( "butOK.IconPadding" ) ) ) );
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip( this.butOK, resources.GetString( "butOK.ToolTip" ) );
			this.butOK.Click += new System.EventHandler( this.butOK_click );
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources( this.butCancel, "butCancel" );
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			errorProvider.SetError( this.butCancel, resources.GetString( "butCancel.Error" ) );
			this.butCancel.Font = null;
			errorProvider.SetIconAlignment( this.butCancel, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "butCancel.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.butCancel, ( (int)( resources.GetObject( "butCancel.IconPadding" ) ) ) );
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip( this.butCancel, resources.GetString( "butCancel.ToolTip" ) );
			this.butCancel.Click += new System.EventHandler( this.butCancel_click );
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources( this.btnOK, "btnOK" );
			this.btnOK.BackgroundImage = null;
			errorProvider.SetError( this.btnOK, resources.GetString( "btnOK.Error" ) );
			this.btnOK.Font = null;
			errorProvider.SetIconAlignment( this.btnOK, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "btnOK.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.btnOK, ( (int)( resources.GetObject( "btnOK.IconPadding" ) ) ) );
			this.btnOK.Image = global::CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources.Check_32x32;
			this.btnOK.Name = "btnOK";
			this.toolTip.SetToolTip( this.btnOK, resources.GetString( "btnOK.ToolTip" ) );
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler( this.butOK_click );
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources( this.btnCancel, "btnCancel" );
			this.btnCancel.BackgroundImage = null;
			errorProvider.SetError( this.btnCancel, resources.GetString( "btnCancel.Error" ) );
			this.btnCancel.Font = null;
			errorProvider.SetIconAlignment( this.btnCancel, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "btnCancel.IconAlignment" ) ) ) );
			errorProvider.SetIconPadding( this.btnCancel, ( (int)( resources.GetObject( "btnCancel.IconPadding" ) ) ) );
			this.btnCancel.Image = global::CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources.Log_Out_32x32;
			this.btnCancel.Name = "btnCancel";
			this.toolTip.SetToolTip( this.btnCancel, resources.GetString( "btnCancel.ToolTip" ) );
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler( this.butCancel_click );
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources( this.errorProvider, "errorProvider" );
			// 
			// CuttingForm
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources( this, "$this" );
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.btnOK );
			this.Controls.Add( this.groupBox3 );
			this.Controls.Add( this.grBoxParam );
			this.Controls.Add( this.butCancel );
			this.Controls.Add( this.butOK );
			this.Controls.Add( this.grBoxType );
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CuttingForm";
			this.ShowIcon = false;
			this.toolTip.SetToolTip( this, resources.GetString( "$this.ToolTip" ) );
			this.Move += new System.EventHandler( this.CuttingForm_move );
			this.Resize += new System.EventHandler( this.FormResize );
			this.groupBox3.ResumeLayout( false );
			this.grBoxType.ResumeLayout( false );
			this.grBoxParam.ResumeLayout( false );
			this.grBoxParam.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.setsUpDw ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.errorProvider ) ).EndInit();
			this.ResumeLayout( false );
		}
	}
}

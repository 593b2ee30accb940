using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CyteRel.UILibrary;
using fo.util;
using static SupportClass;
using drarebex.ui;
using drarebex.sys;
using fo.material;

namespace CyteRel.Plugins.Furniture.TablePrice
{
partial class TPForm
{ 
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.TabControl tabCtrl;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.TabPage tabPageMat;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.TabPage tabPageBnd;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.TabPage tabPageOp;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ListView lVMat;
    private System.Windows.Forms.ColumnHeader cHprovider;
    private System.Windows.Forms.ColumnHeader clmProvider;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ImageList stateImageList;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader cHState;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader cHFolder;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader cHName;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader chCode;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader cHPrice;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader cHCurrency;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader cHMesUnit;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ListView lVBnd;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader columnHeader1;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader columnHeader2;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader columnHeader3;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader columnHeader4;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader columnHeader5;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader columnHeader6;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader columnHeader7;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ListView lVOp;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader columnHeader8;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader columnHeader9;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader columnHeader10;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader columnHeader11;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader columnHeader12;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.ColumnHeader columnHeader14;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.Button butApply;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.Button butSelWrk;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.Button butChangeCur;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.Button butToCVS;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.Button butFromCVS;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.Button butToExcel;
    [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtPr;
	private int[]			mc			= { 0, 1, 2, 3, 5, 6, 7 };
	private int[]			bc			= { 0, 1, 2, 3, 5, 6, 7 };
	private int[]			oc			= { 0, 1, 2, 4, 5, };
	
	private List<int> materialColumns = new List<int>();
	private List<int> bindingColumns = new List<int>();
	private List<int> operationColumns = new List<int>();

    private ColumnHeader cHcomment;
    private ColumnHeader cHoverdraft;
    private Button btnOverdaraft;
    private Button btnSearchMaterial;
    private ColumnHeader columnHeader13;
    private ToolTip toolTip;
    private CheckBox chkExcelDelimeter;
    private CyteRel.bCAD4.bCADEditor _ctxt;
    private CheckBox chkExcelSeparator;
    internal Button butCancel;
    internal Button btnComment;
    internal Button btnProvider;
    private CheckBox chkRecalc;
    private System.ComponentModel.IContainer components;
			
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( TPForm ) );
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.tabPageMat = new System.Windows.Forms.TabPage();
			this.lVMat = new System.Windows.Forms.ListView();
			this.cHState = new System.Windows.Forms.ColumnHeader();
			this.cHFolder = new System.Windows.Forms.ColumnHeader();
			this.cHName = new System.Windows.Forms.ColumnHeader();
			this.chCode = new System.Windows.Forms.ColumnHeader();
			this.cHPrice = new System.Windows.Forms.ColumnHeader();
			this.cHCurrency = new System.Windows.Forms.ColumnHeader();
			this.cHMesUnit = new System.Windows.Forms.ColumnHeader();
			this.cHprovider = new System.Windows.Forms.ColumnHeader();
			this.cHcomment = new System.Windows.Forms.ColumnHeader();
			this.cHoverdraft = new System.Windows.Forms.ColumnHeader();
			this.stateImageList = new System.Windows.Forms.ImageList( this.components );
			this.tabPageBnd = new System.Windows.Forms.TabPage();
			this.lVBnd = new System.Windows.Forms.ListView();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.clmProvider = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.tabPageOp = new System.Windows.Forms.TabPage();
			this.lVOp = new System.Windows.Forms.ListView();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.edtPr = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip( this.components );
			this.butApply = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.chkExcelSeparator = new System.Windows.Forms.CheckBox();
			this.chkExcelDelimeter = new System.Windows.Forms.CheckBox();
			this.btnSearchMaterial = new System.Windows.Forms.Button();
			this.btnOverdaraft = new System.Windows.Forms.Button();
			this.btnProvider = new System.Windows.Forms.Button();
			this.chkRecalc = new System.Windows.Forms.CheckBox();
			this.butToExcel = new System.Windows.Forms.Button();
			this.butFromCVS = new System.Windows.Forms.Button();
			this.butToCVS = new System.Windows.Forms.Button();
			this.butChangeCur = new System.Windows.Forms.Button();
			this.butSelWrk = new System.Windows.Forms.Button();
			this.btnComment = new System.Windows.Forms.Button();
			this.tabCtrl.SuspendLayout();
			this.tabPageMat.SuspendLayout();
			this.tabPageBnd.SuspendLayout();
			this.tabPageOp.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabCtrl
			// 
			resources.ApplyResources( this.tabCtrl, "tabCtrl" );
			this.tabCtrl.Controls.Add( this.tabPageMat );
			this.tabCtrl.Controls.Add( this.tabPageBnd );
			this.tabCtrl.Controls.Add( this.tabPageOp );
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.toolTip.SetToolTip( this.tabCtrl, resources.GetString( "tabCtrl.ToolTip" ) );
			this.tabCtrl.SelectedIndexChanged += new System.EventHandler( this.tabCtrl_selectedIndexChanged );
			// 
			// tabPageMat
			// 
			resources.ApplyResources( this.tabPageMat, "tabPageMat" );
			this.tabPageMat.Controls.Add( this.lVMat );
			this.tabPageMat.Name = "tabPageMat";
			this.toolTip.SetToolTip( this.tabPageMat, resources.GetString( "tabPageMat.ToolTip" ) );
			this.tabPageMat.UseVisualStyleBackColor = true;
			// 
			// lVMat
			// 
			resources.ApplyResources( this.lVMat, "lVMat" );
			this.lVMat.AutoArrange = false;
			this.lVMat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lVMat.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.cHState,
            this.cHFolder,
            this.cHName,
            this.chCode,
            this.cHPrice,
            this.cHCurrency,
            this.cHMesUnit,
            this.cHprovider,
            this.cHcomment,
            this.cHoverdraft} );
			this.lVMat.FullRowSelect = true;
			this.lVMat.GridLines = true;
			this.lVMat.HideSelection = false;
			this.lVMat.Name = "lVMat";
			this.lVMat.SmallImageList = this.stateImageList;
			this.toolTip.SetToolTip( this.lVMat, resources.GetString( "lVMat.ToolTip" ) );
			this.lVMat.UseCompatibleStateImageBehavior = false;
			this.lVMat.View = System.Windows.Forms.View.Details;
			this.lVMat.MouseClick += new System.Windows.Forms.MouseEventHandler( this.OnMouseClick );
			this.lVMat.DoubleClick += new System.EventHandler( this.lV_doubleClick );
			this.lVMat.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.lV_columnClick );
			// 
			// cHState
			// 
			resources.ApplyResources( this.cHState, "cHState" );
			// 
			// cHFolder
			// 
			resources.ApplyResources( this.cHFolder, "cHFolder" );
			// 
			// cHName
			// 
			resources.ApplyResources( this.cHName, "cHName" );
			// 
			// chCode
			// 
			resources.ApplyResources( this.chCode, "chCode" );
			// 
			// cHPrice
			// 
			resources.ApplyResources( this.cHPrice, "cHPrice" );
			// 
			// cHCurrency
			// 
			resources.ApplyResources( this.cHCurrency, "cHCurrency" );
			// 
			// cHMesUnit
			// 
			resources.ApplyResources( this.cHMesUnit, "cHMesUnit" );
			// 
			// cHprovider
			// 
			resources.ApplyResources( this.cHprovider, "cHprovider" );
			// 
			// cHcomment
			// 
			resources.ApplyResources( this.cHcomment, "cHcomment" );
			// 
			// cHoverdraft
			// 
			resources.ApplyResources( this.cHoverdraft, "cHoverdraft" );
			// 
			// stateImageList
			// 
			this.stateImageList.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "stateImageList.ImageStream" ) ) );
			this.stateImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.stateImageList.Images.SetKeyName( 0, "folder.bmp" );
			this.stateImageList.Images.SetKeyName( 1, "Attension" );
			this.stateImageList.Images.SetKeyName( 2, "Changed" );
			this.stateImageList.Images.SetKeyName( 3, "ArrEmpty" );
			this.stateImageList.Images.SetKeyName( 4, "ArrUp" );
			this.stateImageList.Images.SetKeyName( 5, "ArrDn" );
			// 
			// tabPageBnd
			// 
			resources.ApplyResources( this.tabPageBnd, "tabPageBnd" );
			this.tabPageBnd.Controls.Add( this.lVBnd );
			this.tabPageBnd.Name = "tabPageBnd";
			this.toolTip.SetToolTip( this.tabPageBnd, resources.GetString( "tabPageBnd.ToolTip" ) );
			this.tabPageBnd.UseVisualStyleBackColor = true;
			// 
			// lVBnd
			// 
			resources.ApplyResources( this.lVBnd, "lVBnd" );
			this.lVBnd.AutoArrange = false;
			this.lVBnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lVBnd.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader6,
            this.columnHeader5,
            this.columnHeader4,
            this.columnHeader3,
            this.columnHeader2,
            this.columnHeader1,
            this.clmProvider,
            this.columnHeader13} );
			this.lVBnd.FullRowSelect = true;
			this.lVBnd.GridLines = true;
			this.lVBnd.HideSelection = false;
			this.lVBnd.Name = "lVBnd";
			this.lVBnd.SmallImageList = this.stateImageList;
			this.toolTip.SetToolTip( this.lVBnd, resources.GetString( "lVBnd.ToolTip" ) );
			this.lVBnd.UseCompatibleStateImageBehavior = false;
			this.lVBnd.View = System.Windows.Forms.View.Details;
			this.lVBnd.MouseClick += new System.Windows.Forms.MouseEventHandler( this.OnMouseClick );
			this.lVBnd.DoubleClick += new System.EventHandler( this.lV_doubleClick );
			this.lVBnd.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.lV_columnClick );
			// 
			// columnHeader7
			// 
			resources.ApplyResources( this.columnHeader7, "columnHeader7" );
			// 
			// columnHeader6
			// 
			resources.ApplyResources( this.columnHeader6, "columnHeader6" );
			// 
			// columnHeader5
			// 
			resources.ApplyResources( this.columnHeader5, "columnHeader5" );
			// 
			// columnHeader4
			// 
			resources.ApplyResources( this.columnHeader4, "columnHeader4" );
			// 
			// columnHeader3
			// 
			resources.ApplyResources( this.columnHeader3, "columnHeader3" );
			// 
			// columnHeader2
			// 
			resources.ApplyResources( this.columnHeader2, "columnHeader2" );
			// 
			// columnHeader1
			// 
			resources.ApplyResources( this.columnHeader1, "columnHeader1" );
			// 
			// clmProvider
			// 
			resources.ApplyResources( this.clmProvider, "clmProvider" );
			// 
			// columnHeader13
			// 
			resources.ApplyResources( this.columnHeader13, "columnHeader13" );
			// 
			// tabPageOp
			// 
			resources.ApplyResources( this.tabPageOp, "tabPageOp" );
			this.tabPageOp.Controls.Add( this.lVOp );
			this.tabPageOp.Name = "tabPageOp";
			this.toolTip.SetToolTip( this.tabPageOp, resources.GetString( "tabPageOp.ToolTip" ) );
			this.tabPageOp.UseVisualStyleBackColor = true;
			// 
			// lVOp
			// 
			resources.ApplyResources( this.lVOp, "lVOp" );
			this.lVOp.AutoArrange = false;
			this.lVOp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lVOp.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader14,
            this.columnHeader12,
            this.columnHeader11,
            this.columnHeader10,
            this.columnHeader9,
            this.columnHeader8} );
			this.lVOp.FullRowSelect = true;
			this.lVOp.GridLines = true;
			this.lVOp.HideSelection = false;
			this.lVOp.Name = "lVOp";
			this.lVOp.SmallImageList = this.stateImageList;
			this.toolTip.SetToolTip( this.lVOp, resources.GetString( "lVOp.ToolTip" ) );
			this.lVOp.UseCompatibleStateImageBehavior = false;
			this.lVOp.View = System.Windows.Forms.View.Details;
			this.lVOp.MouseClick += new System.Windows.Forms.MouseEventHandler( this.OnMouseClick );
			this.lVOp.DoubleClick += new System.EventHandler( this.lV_doubleClick );
			this.lVOp.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.lV_columnClick );
			// 
			// columnHeader14
			// 
			resources.ApplyResources( this.columnHeader14, "columnHeader14" );
			// 
			// columnHeader12
			// 
			resources.ApplyResources( this.columnHeader12, "columnHeader12" );
			// 
			// columnHeader11
			// 
			resources.ApplyResources( this.columnHeader11, "columnHeader11" );
			// 
			// columnHeader10
			// 
			resources.ApplyResources( this.columnHeader10, "columnHeader10" );
			// 
			// columnHeader9
			// 
			resources.ApplyResources( this.columnHeader9, "columnHeader9" );
			// 
			// columnHeader8
			// 
			resources.ApplyResources( this.columnHeader8, "columnHeader8" );
			// 
			// edtPr
			// 
			this.edtPr.AcceptsReturn = true;
			resources.ApplyResources( this.edtPr, "edtPr" );
			this.edtPr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.edtPr.Name = "edtPr";
			this.toolTip.SetToolTip( this.edtPr, resources.GetString( "edtPr.ToolTip" ) );
			this.edtPr.Leave += new System.EventHandler( this.edtPr_leave );
			this.edtPr.Enter += new System.EventHandler( this.edtPr_enter );
			// 
			// butApply
			// 
			resources.ApplyResources( this.butApply, "butApply" );
			this.butApply.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Check_32x32;
			this.butApply.Name = "butApply";
			this.toolTip.SetToolTip( this.butApply, resources.GetString( "butApply.ToolTip" ) );
			this.butApply.Click += new System.EventHandler( this.butApply_click );
			// 
			// butCancel
			// 
			resources.ApplyResources( this.butCancel, "butCancel" );
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip( this.butCancel, resources.GetString( "butCancel.ToolTip" ) );
			this.butCancel.Click += new System.EventHandler( this.butCancel_click );
			// 
			// chkExcelSeparator
			// 
			resources.ApplyResources( this.chkExcelSeparator, "chkExcelSeparator" );
			this.chkExcelSeparator.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.ThousandsSeparator;
			this.chkExcelSeparator.Name = "chkExcelSeparator";
			this.toolTip.SetToolTip( this.chkExcelSeparator, resources.GetString( "chkExcelSeparator.ToolTip" ) );
			this.chkExcelSeparator.UseVisualStyleBackColor = true;
			this.chkExcelSeparator.CheckedChanged += new System.EventHandler( this.OnThousandsSeparator );
			// 
			// chkExcelDelimeter
			// 
			resources.ApplyResources( this.chkExcelDelimeter, "chkExcelDelimeter" );
			this.chkExcelDelimeter.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.DelimeterDot;
			this.chkExcelDelimeter.Name = "chkExcelDelimeter";
			this.toolTip.SetToolTip( this.chkExcelDelimeter, resources.GetString( "chkExcelDelimeter.ToolTip" ) );
			this.chkExcelDelimeter.UseVisualStyleBackColor = true;
			this.chkExcelDelimeter.CheckedChanged += new System.EventHandler( this.OnExcelDelimeter );
			// 
			// btnSearchMaterial
			// 
			resources.ApplyResources( this.btnSearchMaterial, "btnSearchMaterial" );
			this.btnSearchMaterial.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Preview_32x32;
			this.btnSearchMaterial.Name = "btnSearchMaterial";
			this.toolTip.SetToolTip( this.btnSearchMaterial, resources.GetString( "btnSearchMaterial.ToolTip" ) );
			this.btnSearchMaterial.UseVisualStyleBackColor = true;
			this.btnSearchMaterial.Click += new System.EventHandler( this.OnSearchClic );
			// 
			// btnOverdaraft
			// 
			resources.ApplyResources( this.btnOverdaraft, "btnOverdaraft" );
			this.btnOverdaraft.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Overdraft;
			this.btnOverdaraft.Name = "btnOverdaraft";
			this.toolTip.SetToolTip( this.btnOverdaraft, resources.GetString( "btnOverdaraft.ToolTip" ) );
			this.btnOverdaraft.Click += new System.EventHandler( this.OnOvrdraft );
			// 
			// btnProvider
			// 
			resources.ApplyResources( this.btnProvider, "btnProvider" );
			this.btnProvider.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Provider;
			this.btnProvider.Name = "btnProvider";
			this.toolTip.SetToolTip( this.btnProvider, resources.GetString( "btnProvider.ToolTip" ) );
			this.btnProvider.Click += new System.EventHandler( this.butChangeProvider_click );
			// 
			// chkRecalc
			// 
			resources.ApplyResources( this.chkRecalc, "chkRecalc" );
			this.chkRecalc.Checked = true;
			this.chkRecalc.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRecalc.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Recalc;
			this.chkRecalc.Name = "chkRecalc";
			this.toolTip.SetToolTip( this.chkRecalc, resources.GetString( "chkRecalc.ToolTip" ) );
			this.chkRecalc.UseVisualStyleBackColor = true;
			this.chkRecalc.CheckedChanged += new System.EventHandler( this.RecalcChanged );
			// 
			// butToExcel
			// 
			resources.ApplyResources( this.butToExcel, "butToExcel" );
			this.butToExcel.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.excel_32;
			this.butToExcel.Name = "butToExcel";
			this.toolTip.SetToolTip( this.butToExcel, resources.GetString( "butToExcel.ToolTip" ) );
			this.butToExcel.Click += new System.EventHandler( this.butToExcel_click );
			// 
			// butFromCVS
			// 
			resources.ApplyResources( this.butFromCVS, "butFromCVS" );
			this.butFromCVS.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Folder_x32;
			this.butFromCVS.Name = "butFromCVS";
			this.toolTip.SetToolTip( this.butFromCVS, resources.GetString( "butFromCVS.ToolTip" ) );
			this.butFromCVS.Click += new System.EventHandler( this.butFromCVS_click );
			// 
			// butToCVS
			// 
			resources.ApplyResources( this.butToCVS, "butToCVS" );
			this.butToCVS.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Save_CSV_32x32;
			this.butToCVS.Name = "butToCVS";
			this.toolTip.SetToolTip( this.butToCVS, resources.GetString( "butToCVS.ToolTip" ) );
			this.butToCVS.Click += new System.EventHandler( this.butToCVS_click );
			// 
			// butChangeCur
			// 
			resources.ApplyResources( this.butChangeCur, "butChangeCur" );
			this.butChangeCur.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Rub_Euro;
			this.butChangeCur.Name = "butChangeCur";
			this.toolTip.SetToolTip( this.butChangeCur, resources.GetString( "butChangeCur.ToolTip" ) );
			this.butChangeCur.Click += new System.EventHandler( this.butChangeCur_click );
			// 
			// butSelWrk
			// 
			resources.ApplyResources( this.butSelWrk, "butSelWrk" );
			this.butSelWrk.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Select;
			this.butSelWrk.Name = "butSelWrk";
			this.toolTip.SetToolTip( this.butSelWrk, resources.GetString( "butSelWrk.ToolTip" ) );
			this.butSelWrk.Click += new System.EventHandler( this.butSelWrk_click );
			// 
			// btnComment
			// 
			resources.ApplyResources( this.btnComment, "btnComment" );
			this.btnComment.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Properties_x32;
			this.btnComment.Name = "btnComment";
			this.toolTip.SetToolTip( this.btnComment, resources.GetString( "btnComment.ToolTip" ) );
			this.btnComment.Click += new System.EventHandler( this.OnComment );
			// 
			// TPForm
			// 
			resources.ApplyResources( this, "$this" );
			this.AcceptButton = this.butApply;
			this.CancelButton = this.butCancel;
			this.Controls.Add( this.btnComment );
			this.Controls.Add( this.butCancel );
			this.Controls.Add( this.chkExcelSeparator );
			this.Controls.Add( this.chkExcelDelimeter );
			this.Controls.Add( this.btnSearchMaterial );
			this.Controls.Add( this.btnOverdaraft );
			this.Controls.Add( this.btnProvider );
			this.Controls.Add( this.chkRecalc );
			this.Controls.Add( this.edtPr );
			this.Controls.Add( this.butToExcel );
			this.Controls.Add( this.butFromCVS );
			this.Controls.Add( this.butToCVS );
			this.Controls.Add( this.butChangeCur );
			this.Controls.Add( this.butSelWrk );
			this.Controls.Add( this.butApply );
			this.Controls.Add( this.tabCtrl );
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TPForm";
			this.ShowIcon = false;
			this.toolTip.SetToolTip( this, resources.GetString( "$this.ToolTip" ) );
			this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.TPForm_keyDown );
			this.tabCtrl.ResumeLayout( false );
			this.tabPageMat.ResumeLayout( false );
			this.tabPageBnd.ResumeLayout( false );
			this.tabPageOp.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		
	}
}

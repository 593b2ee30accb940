using System;

using CyteRel;
using CyteRel.UILibrary;


namespace CyteRel.Plugins.Furniture {
	/// <summary>
	/// Summary description for FurReport_MainForm.
	/// </summary>
	public partial class FurReport_MainForm : System.Windows.Forms.Form {
		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FurReport_MainForm));
			this.tabPageKrep = new System.Windows.Forms.TabPage();
			this.edtBndName = new System.Windows.Forms.TextBox();
			this.listViewKrep = new System.Windows.Forms.ListView();
			this.addMenu = new System.Windows.Forms.ContextMenu();
			this.mnuRename = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.mnuAdd = new System.Windows.Forms.MenuItem();
			this.mnuAddFur = new System.Windows.Forms.MenuItem();
			this.mnuFurFromBank = new System.Windows.Forms.MenuItem();
			this.mnuFurAnother = new System.Windows.Forms.MenuItem();
			this.mnuDelete = new System.Windows.Forms.MenuItem();
			this.mnuCount = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.mnuShowFur = new System.Windows.Forms.MenuItem();
			this.mnuSelectFur = new System.Windows.Forms.MenuItem();
			this.mnuDeselectFur = new System.Windows.Forms.MenuItem();
			this.imageListSort = new System.Windows.Forms.ImageList(this.components);
			this.tabPageMat = new System.Windows.Forms.TabPage();
			this.listViewMat = new System.Windows.Forms.ListView();
			this.markMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemShow = new System.Windows.Forms.MenuItem();
			this.menuItemMark = new System.Windows.Forms.MenuItem();
			this.menuItemUnMark = new System.Windows.Forms.MenuItem();
			this.tabPageDet = new System.Windows.Forms.TabPage();
			this.edtName = new System.Windows.Forms.TextBox();
			this.listViewDet = new System.Windows.Forms.ListView();
			this.cMenu = new System.Windows.Forms.ContextMenu();
			this.mnuName = new System.Windows.Forms.MenuItem();
			this.mnuCode = new System.Windows.Forms.MenuItem();
			this.mnuSend = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mnuShow = new System.Windows.Forms.MenuItem();
			this.mnuSelect = new System.Windows.Forms.MenuItem();
			this.mnuDeselect = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuEditPanel = new System.Windows.Forms.MenuItem();
			this.mnuPanelBinding = new System.Windows.Forms.MenuItem();
			this.mnuPanelHole = new System.Windows.Forms.MenuItem();
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.tabPagePlane = new System.Windows.Forms.TabPage();
			this.listViewPlane = new System.Windows.Forms.ListView();
			this.tabPageEdge = new System.Windows.Forms.TabPage();
			this.listViewEdge = new System.Windows.Forms.ListView();
			this.tabPageFur = new System.Windows.Forms.TabPage();
			this.edtFurName = new System.Windows.Forms.TextBox();
			this.listViewFur = new System.Windows.Forms.ListView();
			this.tabPageProf = new System.Windows.Forms.TabPage();
			this.edtNameP = new System.Windows.Forms.TextBox();
			this.listViewProf = new System.Windows.Forms.ListView();
			this.tabPageProfMat = new System.Windows.Forms.TabPage();
			this.listViewProfMat = new System.Windows.Forms.ListView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.cmbSavedMain = new System.Windows.Forms.ComboBox();
			this.chkProcessedEdges = new System.Windows.Forms.CheckBox();
			this.chkBentBoard = new System.Windows.Forms.CheckBox();
			this.chkFigBoard = new System.Windows.Forms.CheckBox();
			this.chkSimpleBoard = new System.Windows.Forms.CheckBox();
			this.chkHoles = new System.Windows.Forms.CheckBox();
			this.chkSawCut = new System.Windows.Forms.CheckBox();
			this.chkMilling = new System.Windows.Forms.CheckBox();
			this.chkDrilling = new System.Windows.Forms.CheckBox();
			this.chkExcelSeparator = new System.Windows.Forms.CheckBox();
			this.chkExcelDelimeter = new System.Windows.Forms.CheckBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnParam = new System.Windows.Forms.Button();
			this.btnSaveCSV = new System.Windows.Forms.Button();
			this.btnSaveText = new System.Windows.Forms.Button();
			this.btnExcel = new System.Windows.Forms.Button();
			this.btnAccess = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.butDBF = new System.Windows.Forms.Button();
			this.tabPageKrep.SuspendLayout();
			this.tabPageMat.SuspendLayout();
			this.tabPageDet.SuspendLayout();
			this.tabCtrl.SuspendLayout();
			this.tabPagePlane.SuspendLayout();
			this.tabPageEdge.SuspendLayout();
			this.tabPageFur.SuspendLayout();
			this.tabPageProf.SuspendLayout();
			this.tabPageProfMat.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPageKrep
			// 
			this.tabPageKrep.Controls.Add(this.edtBndName);
			this.tabPageKrep.Controls.Add(this.listViewKrep);
			resources.ApplyResources(this.tabPageKrep, "tabPageKrep");
			this.tabPageKrep.Name = "tabPageKrep";
			this.tabPageKrep.UseVisualStyleBackColor = true;
			// 
			// edtBndName
			// 
			this.edtBndName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.edtBndName, "edtBndName");
			this.edtBndName.Name = "edtBndName";
			this.edtBndName.TextChanged += new System.EventHandler(this.edtName_textChanged);
			this.edtBndName.Leave += new System.EventHandler(this.edtName_leave);
			this.edtBndName.Enter += new System.EventHandler(this.edit_enter);
			// 
			// listViewKrep
			// 
			resources.ApplyResources(this.listViewKrep, "listViewKrep");
			this.listViewKrep.AutoArrange = false;
			this.listViewKrep.ContextMenu = this.addMenu;
			this.listViewKrep.FullRowSelect = true;
			this.listViewKrep.GridLines = true;
			this.listViewKrep.HideSelection = false;
			this.listViewKrep.LargeImageList = this.imageListSort;
			this.listViewKrep.Name = "listViewKrep";
			this.listViewKrep.SmallImageList = this.imageListSort;
			this.listViewKrep.UseCompatibleStateImageBehavior = false;
			this.listViewKrep.View = System.Windows.Forms.View.Details;
			this.listViewKrep.SelectedIndexChanged += new System.EventHandler(this.listView_enter);
			this.listViewKrep.Enter += new System.EventHandler(this.listView_enter);
			this.listViewKrep.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewKrep_columnClick);
			this.listViewKrep.Click += new System.EventHandler(this.listView_enter);
			// 
			// addMenu
			// 
			this.addMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuRename,
            this.menuItem6,
            this.mnuAdd,
            this.mnuAddFur,
            this.mnuDelete,
            this.mnuCount,
            this.menuItem7,
            this.mnuShowFur,
            this.mnuSelectFur,
            this.mnuDeselectFur});
			this.addMenu.Popup += new System.EventHandler(this.addMenu_popup);
			// 
			// mnuRename
			// 
			this.mnuRename.Index = 0;
			resources.ApplyResources(this.mnuRename, "mnuRename");
			this.mnuRename.Click += new System.EventHandler(this.mnuRename_click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 1;
			resources.ApplyResources(this.menuItem6, "menuItem6");
			// 
			// mnuAdd
			// 
			this.mnuAdd.Index = 2;
			resources.ApplyResources(this.mnuAdd, "mnuAdd");
			this.mnuAdd.Click += new System.EventHandler(this.mnuAdd_click);
			// 
			// mnuAddFur
			// 
			this.mnuAddFur.Index = 3;
			this.mnuAddFur.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFurFromBank,
            this.mnuFurAnother});
			resources.ApplyResources(this.mnuAddFur, "mnuAddFur");
			// 
			// mnuFurFromBank
			// 
			this.mnuFurFromBank.Index = 0;
			resources.ApplyResources(this.mnuFurFromBank, "mnuFurFromBank");
			this.mnuFurFromBank.Click += new System.EventHandler(this.mnuFurFromBank_click);
			// 
			// mnuFurAnother
			// 
			this.mnuFurAnother.Index = 1;
			resources.ApplyResources(this.mnuFurAnother, "mnuFurAnother");
			this.mnuFurAnother.Click += new System.EventHandler(this.mnuAdd_click);
			// 
			// mnuDelete
			// 
			this.mnuDelete.Index = 4;
			resources.ApplyResources(this.mnuDelete, "mnuDelete");
			this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_click);
			// 
			// mnuCount
			// 
			this.mnuCount.Index = 5;
			resources.ApplyResources(this.mnuCount, "mnuCount");
			this.mnuCount.Click += new System.EventHandler(this.mnuCount_click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 6;
			resources.ApplyResources(this.menuItem7, "menuItem7");
			// 
			// mnuShowFur
			// 
			this.mnuShowFur.Index = 7;
			resources.ApplyResources(this.mnuShowFur, "mnuShowFur");
			this.mnuShowFur.Click += new System.EventHandler(this.mnuShow_click);
			// 
			// mnuSelectFur
			// 
			this.mnuSelectFur.Index = 8;
			resources.ApplyResources(this.mnuSelectFur, "mnuSelectFur");
			this.mnuSelectFur.Click += new System.EventHandler(this.mnuSelect_click);
			// 
			// mnuDeselectFur
			// 
			this.mnuDeselectFur.Index = 9;
			resources.ApplyResources(this.mnuDeselectFur, "mnuDeselectFur");
			this.mnuDeselectFur.Click += new System.EventHandler(this.mnuDeselect_click);
			// 
			// imageListSort
			// 
			this.imageListSort.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSort.ImageStream")));
			this.imageListSort.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListSort.Images.SetKeyName(0, "ArrEmpty_5x16.png");
			this.imageListSort.Images.SetKeyName(1, "ArrUp_5x16.png");
			this.imageListSort.Images.SetKeyName(2, "ArrDn_5x16.png");
			// 
			// tabPageMat
			// 
			this.tabPageMat.Controls.Add(this.listViewMat);
			resources.ApplyResources(this.tabPageMat, "tabPageMat");
			this.tabPageMat.Name = "tabPageMat";
			this.tabPageMat.UseVisualStyleBackColor = true;
			// 
			// listViewMat
			// 
			resources.ApplyResources(this.listViewMat, "listViewMat");
			this.listViewMat.AutoArrange = false;
			this.listViewMat.ContextMenu = this.markMenu;
			this.listViewMat.FullRowSelect = true;
			this.listViewMat.GridLines = true;
			this.listViewMat.Name = "listViewMat";
			this.listViewMat.SmallImageList = this.imageListSort;
			this.listViewMat.UseCompatibleStateImageBehavior = false;
			this.listViewMat.View = System.Windows.Forms.View.Details;
			this.listViewMat.SelectedIndexChanged += new System.EventHandler(this.listView_enter);
			this.listViewMat.Enter += new System.EventHandler(this.listView_enter);
			this.listViewMat.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewMat_columnClick);
			this.listViewMat.Click += new System.EventHandler(this.listView_enter);
			// 
			// markMenu
			// 
			this.markMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemShow,
            this.menuItemMark,
            this.menuItemUnMark});
			this.markMenu.Popup += new System.EventHandler(this.markMenu_Popup);
			// 
			// menuItemShow
			// 
			this.menuItemShow.Index = 0;
			resources.ApplyResources(this.menuItemShow, "menuItemShow");
			this.menuItemShow.Click += new System.EventHandler(this.mnuShow_click);
			// 
			// menuItemMark
			// 
			this.menuItemMark.Index = 1;
			resources.ApplyResources(this.menuItemMark, "menuItemMark");
			this.menuItemMark.Click += new System.EventHandler(this.mnuSelect_click);
			// 
			// menuItemUnMark
			// 
			this.menuItemUnMark.Index = 2;
			resources.ApplyResources(this.menuItemUnMark, "menuItemUnMark");
			this.menuItemUnMark.Click += new System.EventHandler(this.mnuDeselect_click);
			// 
			// tabPageDet
			// 
			this.tabPageDet.Controls.Add(this.edtName);
			this.tabPageDet.Controls.Add(this.listViewDet);
			resources.ApplyResources(this.tabPageDet, "tabPageDet");
			this.tabPageDet.Name = "tabPageDet";
			this.tabPageDet.UseVisualStyleBackColor = true;
			// 
			// edtName
			// 
			this.edtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.edtName, "edtName");
			this.edtName.Name = "edtName";
			this.edtName.TextChanged += new System.EventHandler(this.edtName_textChanged);
			this.edtName.Leave += new System.EventHandler(this.edtName_leave);
			this.edtName.Enter += new System.EventHandler(this.edit_enter);
			// 
			// listViewDet
			// 
			resources.ApplyResources(this.listViewDet, "listViewDet");
			this.listViewDet.AutoArrange = false;
			this.listViewDet.ContextMenu = this.cMenu;
			this.listViewDet.FullRowSelect = true;
			this.listViewDet.GridLines = true;
			this.listViewDet.LargeImageList = this.imageListSort;
			this.listViewDet.Name = "listViewDet";
			this.listViewDet.SmallImageList = this.imageListSort;
			this.listViewDet.UseCompatibleStateImageBehavior = false;
			this.listViewDet.View = System.Windows.Forms.View.Details;
			this.listViewDet.SelectedIndexChanged += new System.EventHandler(this.listView_enter);
			this.listViewDet.Enter += new System.EventHandler(this.listView_enter);
			this.listViewDet.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewDet_columnClick);
			this.listViewDet.Click += new System.EventHandler(this.listView_enter);
			// 
			// cMenu
			// 
			this.cMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuName,
            this.mnuCode,
            this.mnuSend,
            this.menuItem2,
            this.mnuShow,
            this.mnuSelect,
            this.mnuDeselect,
            this.menuItem1,
            this.mnuEditPanel,
            this.mnuPanelBinding,
            this.mnuPanelHole});
			this.cMenu.Popup += new System.EventHandler(this.cMenu_popup);
			// 
			// mnuName
			// 
			this.mnuName.Index = 0;
			resources.ApplyResources(this.mnuName, "mnuName");
			this.mnuName.Click += new System.EventHandler(this.mnuName_click);
			// 
			// mnuCode
			// 
			this.mnuCode.Index = 1;
			resources.ApplyResources(this.mnuCode, "mnuCode");
			this.mnuCode.Click += new System.EventHandler(this.mnuCode_click);
			// 
			// mnuSend
			// 
			this.mnuSend.Index = 2;
			resources.ApplyResources(this.mnuSend, "mnuSend");
			this.mnuSend.Click += new System.EventHandler(this.mnuSend_click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			resources.ApplyResources(this.menuItem2, "menuItem2");
			// 
			// mnuShow
			// 
			this.mnuShow.Index = 4;
			resources.ApplyResources(this.mnuShow, "mnuShow");
			this.mnuShow.Click += new System.EventHandler(this.mnuShow_click);
			// 
			// mnuSelect
			// 
			this.mnuSelect.Index = 5;
			resources.ApplyResources(this.mnuSelect, "mnuSelect");
			this.mnuSelect.Click += new System.EventHandler(this.mnuSelect_click);
			// 
			// mnuDeselect
			// 
			this.mnuDeselect.Index = 6;
			resources.ApplyResources(this.mnuDeselect, "mnuDeselect");
			this.mnuDeselect.Click += new System.EventHandler(this.mnuDeselect_click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 7;
			resources.ApplyResources(this.menuItem1, "menuItem1");
			// 
			// mnuEditPanel
			// 
			this.mnuEditPanel.Index = 8;
			resources.ApplyResources(this.mnuEditPanel, "mnuEditPanel");
			this.mnuEditPanel.Click += new System.EventHandler(this.mnuEditPanel_click);
			// 
			// mnuPanelBinding
			// 
			this.mnuPanelBinding.Index = 9;
			resources.ApplyResources(this.mnuPanelBinding, "mnuPanelBinding");
			this.mnuPanelBinding.Click += new System.EventHandler(this.mnuPanelBinding_click);
			// 
			// mnuPanelHole
			// 
			this.mnuPanelHole.Index = 10;
			resources.ApplyResources(this.mnuPanelHole, "mnuPanelHole");
			this.mnuPanelHole.Click += new System.EventHandler(this.mnuPanelHole_click);
			// 
			// tabCtrl
			// 
			resources.ApplyResources(this.tabCtrl, "tabCtrl");
			this.tabCtrl.Controls.Add(this.tabPageDet);
			this.tabCtrl.Controls.Add(this.tabPageMat);
			this.tabCtrl.Controls.Add(this.tabPagePlane);
			this.tabCtrl.Controls.Add(this.tabPageEdge);
			this.tabCtrl.Controls.Add(this.tabPageKrep);
			this.tabCtrl.Controls.Add(this.tabPageFur);
			this.tabCtrl.Controls.Add(this.tabPageProf);
			this.tabCtrl.Controls.Add(this.tabPageProfMat);
			this.tabCtrl.ImageList = this.imageListSort;
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 7;
			this.tabCtrl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OnClearAll);
			this.tabCtrl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewKey);
			this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.OnIndexChanged);
			this.tabCtrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewKey);
			// 
			// tabPagePlane
			// 
			this.tabPagePlane.Controls.Add(this.listViewPlane);
			resources.ApplyResources(this.tabPagePlane, "tabPagePlane");
			this.tabPagePlane.Name = "tabPagePlane";
			this.tabPagePlane.UseVisualStyleBackColor = true;
			// 
			// listViewPlane
			// 
			resources.ApplyResources(this.listViewPlane, "listViewPlane");
			this.listViewPlane.AutoArrange = false;
			this.listViewPlane.ContextMenu = this.markMenu;
			this.listViewPlane.FullRowSelect = true;
			this.listViewPlane.GridLines = true;
			this.listViewPlane.LargeImageList = this.imageListSort;
			this.listViewPlane.Name = "listViewPlane";
			this.listViewPlane.SmallImageList = this.imageListSort;
			this.listViewPlane.UseCompatibleStateImageBehavior = false;
			this.listViewPlane.View = System.Windows.Forms.View.Details;
			this.listViewPlane.SelectedIndexChanged += new System.EventHandler(this.listView_enter);
			this.listViewPlane.Enter += new System.EventHandler(this.listView_enter);
			this.listViewPlane.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewPlane_columnClick);
			this.listViewPlane.Click += new System.EventHandler(this.listView_enter);
			// 
			// tabPageEdge
			// 
			this.tabPageEdge.Controls.Add(this.listViewEdge);
			resources.ApplyResources(this.tabPageEdge, "tabPageEdge");
			this.tabPageEdge.Name = "tabPageEdge";
			this.tabPageEdge.UseVisualStyleBackColor = true;
			// 
			// listViewEdge
			// 
			resources.ApplyResources(this.listViewEdge, "listViewEdge");
			this.listViewEdge.AutoArrange = false;
			this.listViewEdge.ContextMenu = this.markMenu;
			this.listViewEdge.FullRowSelect = true;
			this.listViewEdge.GridLines = true;
			this.listViewEdge.LargeImageList = this.imageListSort;
			this.listViewEdge.Name = "listViewEdge";
			this.listViewEdge.SmallImageList = this.imageListSort;
			this.listViewEdge.UseCompatibleStateImageBehavior = false;
			this.listViewEdge.View = System.Windows.Forms.View.Details;
			this.listViewEdge.SelectedIndexChanged += new System.EventHandler(this.listView_enter);
			this.listViewEdge.Enter += new System.EventHandler(this.listView_enter);
			this.listViewEdge.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewEdge_columnClick);
			this.listViewEdge.Click += new System.EventHandler(this.listView_enter);
			// 
			// tabPageFur
			// 
			this.tabPageFur.Controls.Add(this.edtFurName);
			this.tabPageFur.Controls.Add(this.listViewFur);
			resources.ApplyResources(this.tabPageFur, "tabPageFur");
			this.tabPageFur.Name = "tabPageFur";
			this.tabPageFur.UseVisualStyleBackColor = true;
			// 
			// edtFurName
			// 
			this.edtFurName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.edtFurName, "edtFurName");
			this.edtFurName.Name = "edtFurName";
			this.edtFurName.TextChanged += new System.EventHandler(this.edtName_textChanged);
			this.edtFurName.Leave += new System.EventHandler(this.edtName_leave);
			// 
			// listViewFur
			// 
			resources.ApplyResources(this.listViewFur, "listViewFur");
			this.listViewFur.AutoArrange = false;
			this.listViewFur.ContextMenu = this.addMenu;
			this.listViewFur.FullRowSelect = true;
			this.listViewFur.GridLines = true;
			this.listViewFur.HideSelection = false;
			this.listViewFur.LargeImageList = this.imageListSort;
			this.listViewFur.Name = "listViewFur";
			this.listViewFur.SmallImageList = this.imageListSort;
			this.listViewFur.UseCompatibleStateImageBehavior = false;
			this.listViewFur.View = System.Windows.Forms.View.Details;
			this.listViewFur.SelectedIndexChanged += new System.EventHandler(this.listView_enter);
			this.listViewFur.Enter += new System.EventHandler(this.listView_enter);
			this.listViewFur.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewFur_columnClick);
			this.listViewFur.Click += new System.EventHandler(this.listView_enter);
			// 
			// tabPageProf
			// 
			this.tabPageProf.Controls.Add(this.edtNameP);
			this.tabPageProf.Controls.Add(this.listViewProf);
			resources.ApplyResources(this.tabPageProf, "tabPageProf");
			this.tabPageProf.Name = "tabPageProf";
			this.tabPageProf.UseVisualStyleBackColor = true;
			// 
			// edtNameP
			// 
			this.edtNameP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.edtNameP, "edtNameP");
			this.edtNameP.Name = "edtNameP";
			this.edtNameP.TextChanged += new System.EventHandler(this.edtName_textChanged);
			this.edtNameP.Leave += new System.EventHandler(this.edtName_leave);
			this.edtNameP.Enter += new System.EventHandler(this.edit_enter);
			// 
			// listViewProf
			// 
			resources.ApplyResources(this.listViewProf, "listViewProf");
			this.listViewProf.AutoArrange = false;
			this.listViewProf.ContextMenu = this.cMenu;
			this.listViewProf.FullRowSelect = true;
			this.listViewProf.GridLines = true;
			this.listViewProf.HideSelection = false;
			this.listViewProf.LargeImageList = this.imageListSort;
			this.listViewProf.Name = "listViewProf";
			this.listViewProf.SmallImageList = this.imageListSort;
			this.listViewProf.UseCompatibleStateImageBehavior = false;
			this.listViewProf.View = System.Windows.Forms.View.Details;
			this.listViewProf.SelectedIndexChanged += new System.EventHandler(this.listView_enter);
			this.listViewProf.Enter += new System.EventHandler(this.listView_enter);
			this.listViewProf.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewProf_columnClick);
			this.listViewProf.Click += new System.EventHandler(this.listView_enter);
			// 
			// tabPageProfMat
			// 
			this.tabPageProfMat.Controls.Add(this.listViewProfMat);
			resources.ApplyResources(this.tabPageProfMat, "tabPageProfMat");
			this.tabPageProfMat.Name = "tabPageProfMat";
			this.tabPageProfMat.UseVisualStyleBackColor = true;
			// 
			// listViewProfMat
			// 
			resources.ApplyResources(this.listViewProfMat, "listViewProfMat");
			this.listViewProfMat.AutoArrange = false;
			this.listViewProfMat.ContextMenu = this.markMenu;
			this.listViewProfMat.FullRowSelect = true;
			this.listViewProfMat.GridLines = true;
			this.listViewProfMat.HideSelection = false;
			this.listViewProfMat.LargeImageList = this.imageListSort;
			this.listViewProfMat.Name = "listViewProfMat";
			this.listViewProfMat.SmallImageList = this.imageListSort;
			this.listViewProfMat.UseCompatibleStateImageBehavior = false;
			this.listViewProfMat.View = System.Windows.Forms.View.Details;
			this.listViewProfMat.SelectedIndexChanged += new System.EventHandler(this.listView_enter);
			this.listViewProfMat.Enter += new System.EventHandler(this.listView_enter);
			this.listViewProfMat.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewProfMat_columnClick);
			this.listViewProfMat.Click += new System.EventHandler(this.listView_enter);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			this.imageList.Images.SetKeyName(2, "");
			// 
			// cmbSavedMain
			// 
			resources.ApplyResources(this.cmbSavedMain, "cmbSavedMain");
			this.cmbSavedMain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSavedMain.Name = "cmbSavedMain";
			this.toolTip.SetToolTip(this.cmbSavedMain, resources.GetString("cmbSavedMain.ToolTip"));
			this.cmbSavedMain.SelectedIndexChanged += new System.EventHandler(this.OnSavedChanged);
			// 
			// chkProcessedEdges
			// 
			resources.ApplyResources(this.chkProcessedEdges, "chkProcessedEdges");
			this.chkProcessedEdges.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.ProcessedEdges;
			this.chkProcessedEdges.Name = "chkProcessedEdges";
			this.toolTip.SetToolTip(this.chkProcessedEdges, resources.GetString("chkProcessedEdges.ToolTip"));
			this.chkProcessedEdges.UseVisualStyleBackColor = true;
			this.chkProcessedEdges.CheckedChanged += new System.EventHandler(this.OnEdges);
			// 
			// chkBentBoard
			// 
			resources.ApplyResources(this.chkBentBoard, "chkBentBoard");
			this.chkBentBoard.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.bend_board_x32;
			this.chkBentBoard.Name = "chkBentBoard";
			this.toolTip.SetToolTip(this.chkBentBoard, resources.GetString("chkBentBoard.ToolTip"));
			this.chkBentBoard.UseVisualStyleBackColor = true;
			this.chkBentBoard.CheckedChanged += new System.EventHandler(this.OnBentBoard);
			// 
			// chkFigBoard
			// 
			resources.ApplyResources(this.chkFigBoard, "chkFigBoard");
			this.chkFigBoard.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.fig_board_x32;
			this.chkFigBoard.Name = "chkFigBoard";
			this.toolTip.SetToolTip(this.chkFigBoard, resources.GetString("chkFigBoard.ToolTip"));
			this.chkFigBoard.UseVisualStyleBackColor = true;
			this.chkFigBoard.CheckedChanged += new System.EventHandler(this.OnFigBoard);
			// 
			// chkSimpleBoard
			// 
			resources.ApplyResources(this.chkSimpleBoard, "chkSimpleBoard");
			this.chkSimpleBoard.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.board_x32;
			this.chkSimpleBoard.Name = "chkSimpleBoard";
			this.toolTip.SetToolTip(this.chkSimpleBoard, resources.GetString("chkSimpleBoard.ToolTip"));
			this.chkSimpleBoard.UseVisualStyleBackColor = true;
			this.chkSimpleBoard.CheckedChanged += new System.EventHandler(this.OnSimpleBoard);
			// 
			// chkHoles
			// 
			resources.ApplyResources(this.chkHoles, "chkHoles");
			this.chkHoles.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.boardHole;
			this.chkHoles.Name = "chkHoles";
			this.toolTip.SetToolTip(this.chkHoles, resources.GetString("chkHoles.ToolTip"));
			this.chkHoles.UseVisualStyleBackColor = true;
			this.chkHoles.CheckedChanged += new System.EventHandler(this.OnHoles);
			// 
			// chkSawCut
			// 
			resources.ApplyResources(this.chkSawCut, "chkSawCut");
			this.chkSawCut.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.boardSawCut;
			this.chkSawCut.Name = "chkSawCut";
			this.toolTip.SetToolTip(this.chkSawCut, resources.GetString("chkSawCut.ToolTip"));
			this.chkSawCut.UseVisualStyleBackColor = true;
			this.chkSawCut.CheckedChanged += new System.EventHandler(this.OnSawCut);
			// 
			// chkMilling
			// 
			resources.ApplyResources(this.chkMilling, "chkMilling");
			this.chkMilling.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.boardMilling;
			this.chkMilling.Name = "chkMilling";
			this.toolTip.SetToolTip(this.chkMilling, resources.GetString("chkMilling.ToolTip"));
			this.chkMilling.UseVisualStyleBackColor = true;
			this.chkMilling.CheckedChanged += new System.EventHandler(this.OnMilling);
			// 
			// chkDrilling
			// 
			resources.ApplyResources(this.chkDrilling, "chkDrilling");
			this.chkDrilling.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.boardDrilling;
			this.chkDrilling.Name = "chkDrilling";
			this.chkDrilling.ThreeState = true;
			this.toolTip.SetToolTip(this.chkDrilling, resources.GetString("chkDrilling.ToolTip"));
			this.chkDrilling.UseVisualStyleBackColor = true;
			this.chkDrilling.CheckStateChanged += new System.EventHandler(this.OnDrilling);
			// 
			// chkExcelSeparator
			// 
			resources.ApplyResources(this.chkExcelSeparator, "chkExcelSeparator");
			this.chkExcelSeparator.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.ThousandsSeparator;
			this.chkExcelSeparator.Name = "chkExcelSeparator";
			this.toolTip.SetToolTip(this.chkExcelSeparator, resources.GetString("chkExcelSeparator.ToolTip"));
			this.chkExcelSeparator.UseVisualStyleBackColor = true;
			this.chkExcelSeparator.CheckedChanged += new System.EventHandler(this.OnThousandsSeparator);
			// 
			// chkExcelDelimeter
			// 
			resources.ApplyResources(this.chkExcelDelimeter, "chkExcelDelimeter");
			this.chkExcelDelimeter.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.DelimeterDot;
			this.chkExcelDelimeter.Name = "chkExcelDelimeter";
			this.toolTip.SetToolTip(this.chkExcelDelimeter, resources.GetString("chkExcelDelimeter.ToolTip"));
			this.chkExcelDelimeter.UseVisualStyleBackColor = true;
			this.chkExcelDelimeter.CheckedChanged += new System.EventHandler(this.OnExcelDelimeter);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Log_Out_32x32;
			this.btnClose.Name = "btnClose";
			this.toolTip.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
			this.btnClose.Click += new System.EventHandler(this.butClose_click);
			// 
			// btnInsert
			// 
			resources.ApplyResources(this.btnInsert, "btnInsert");
			this.btnInsert.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Table_x32;
			this.btnInsert.Name = "btnInsert";
			this.toolTip.SetToolTip(this.btnInsert, resources.GetString("btnInsert.ToolTip"));
			this.btnInsert.Click += new System.EventHandler(this.OnInsertTable);
			// 
			// btnParam
			// 
			resources.ApplyResources(this.btnParam, "btnParam");
			this.btnParam.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Settings_32x32;
			this.btnParam.Name = "btnParam";
			this.toolTip.SetToolTip(this.btnParam, resources.GetString("btnParam.ToolTip"));
			this.btnParam.Click += new System.EventHandler(this.butParam_click);
			// 
			// btnSaveCSV
			// 
			resources.ApplyResources(this.btnSaveCSV, "btnSaveCSV");
			this.btnSaveCSV.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Save_CSV_32x32;
			this.btnSaveCSV.Name = "btnSaveCSV";
			this.toolTip.SetToolTip(this.btnSaveCSV, resources.GetString("btnSaveCSV.ToolTip"));
			this.btnSaveCSV.Click += new System.EventHandler(this.butSaveCSV_click);
			// 
			// btnSaveText
			// 
			resources.ApplyResources(this.btnSaveText, "btnSaveText");
			this.btnSaveText.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Save_TXT_32x32;
			this.btnSaveText.Name = "btnSaveText";
			this.toolTip.SetToolTip(this.btnSaveText, resources.GetString("btnSaveText.ToolTip"));
			this.btnSaveText.Click += new System.EventHandler(this.butSaveText_click);
			// 
			// btnExcel
			// 
			resources.ApplyResources(this.btnExcel, "btnExcel");
			this.btnExcel.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.excel_32;
			this.btnExcel.Name = "btnExcel";
			this.toolTip.SetToolTip(this.btnExcel, resources.GetString("btnExcel.ToolTip"));
			this.btnExcel.Click += new System.EventHandler(this.butExcel_click);
			// 
			// btnAccess
			// 
			resources.ApplyResources(this.btnAccess, "btnAccess");
			this.btnAccess.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Access_x32;
			this.btnAccess.Name = "btnAccess";
			this.toolTip.SetToolTip(this.btnAccess, resources.GetString("btnAccess.ToolTip"));
			this.btnAccess.Click += new System.EventHandler(this.butAccess_click);
			// 
			// btnPrint
			// 
			resources.ApplyResources(this.btnPrint, "btnPrint");
			this.btnPrint.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Print_32x32;
			this.btnPrint.Name = "btnPrint";
			this.toolTip.SetToolTip(this.btnPrint, resources.GetString("btnPrint.ToolTip"));
			this.btnPrint.Click += new System.EventHandler(this.butHTML_click);
			// 
			// butDBF
			// 
			resources.ApplyResources(this.butDBF, "butDBF");
			this.butDBF.ImageList = this.imageList;
			this.butDBF.Name = "butDBF";
			this.toolTip.SetToolTip(this.butDBF, resources.GetString("butDBF.ToolTip"));
			this.butDBF.Click += new System.EventHandler(this.butDBF_click);
			// 
			// FurReport_MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.chkProcessedEdges);
			this.Controls.Add(this.chkBentBoard);
			this.Controls.Add(this.chkFigBoard);
			this.Controls.Add(this.chkSimpleBoard);
			this.Controls.Add(this.chkHoles);
			this.Controls.Add(this.chkSawCut);
			this.Controls.Add(this.chkMilling);
			this.Controls.Add(this.chkDrilling);
			this.Controls.Add(this.chkExcelSeparator);
			this.Controls.Add(this.chkExcelDelimeter);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.btnParam);
			this.Controls.Add(this.btnSaveCSV);
			this.Controls.Add(this.btnSaveText);
			this.Controls.Add(this.btnExcel);
			this.Controls.Add(this.btnAccess);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.cmbSavedMain);
			this.Controls.Add(this.butDBF);
			this.Controls.Add(this.tabCtrl);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FurReport_MainForm";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_keyDown);
			this.tabPageKrep.ResumeLayout(false);
			this.tabPageKrep.PerformLayout();
			this.tabPageMat.ResumeLayout(false);
			this.tabPageDet.ResumeLayout(false);
			this.tabPageDet.PerformLayout();
			this.tabCtrl.ResumeLayout(false);
			this.tabPagePlane.ResumeLayout(false);
			this.tabPageEdge.ResumeLayout(false);
			this.tabPageFur.ResumeLayout(false);
			this.tabPageFur.PerformLayout();
			this.tabPageProf.ResumeLayout(false);
			this.tabPageProf.PerformLayout();
			this.tabPageProfMat.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

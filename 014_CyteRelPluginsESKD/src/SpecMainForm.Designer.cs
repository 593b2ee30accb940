namespace CyteRel.Plugins.ESKD {
    using System;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Требуемый класс конструктора.
    /// </summary>
    public partial class SpecMainForm : global::System.Windows.Forms.Form {
        
        /// <summary>
        /// Переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        [global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MainMenu mainMenu;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuFile;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuF_New;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuF_Open;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuF_Save;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuF_SaveAs;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem menuItem8;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuF_Preview;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem menuItem10;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuF_Exit;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuEdit;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuE_Cut;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuE_Copy;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuE_Insert;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuE_Delete;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem menuItem15;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuE_DelEmptyRows;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuE_Sort;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuE_AddNum;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuE_Format;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem menuItem27;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuE_MainInsc;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuE_Option;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuInsert;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuI_ToDraw;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuI_FromDraw;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem menuItem23;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuI_Partition;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuI_Row;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuI_ObjFromDraw;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.MenuItem mnuHelp;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ImageList imageList;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBar toolBar;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butNew;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butOpen;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butSave;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butPreview;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butFrom;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton sep1;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butCut;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butCopy;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butPaste;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butDelete;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton sep2;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butAddPart;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butAddRow;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton sep3;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butDelEmpty;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butSort;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butAddPos;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butGFormat;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butFilInsc;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butAddObj;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton sep4;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butDiam;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butRough;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butPlusMin;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butDegree;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butBackslash;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton butNewline;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal CyteRel.Plugins.ESKD.SpecDataGridControl specGrid;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ComboBox cboFormatCell;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtCell;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ComboBox cboCell;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		private System.Windows.Forms.Button butOK;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		private System.Windows.Forms.Button butCancel;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolBarButton sep5;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		private System.Windows.Forms.ToolTip toolTip;
        
        /// <summary>
        /// Освобождает используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyteRel.Plugins.ESKD.SpecMainForm));
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuF_New = new System.Windows.Forms.MenuItem();
			this.mnuF_Open = new System.Windows.Forms.MenuItem();
			this.mnuF_Save = new System.Windows.Forms.MenuItem();
			this.mnuF_SaveAs = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.mnuF_Preview = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.mnuF_Exit = new System.Windows.Forms.MenuItem();
			this.mnuEdit = new System.Windows.Forms.MenuItem();
			this.mnuE_Cut = new System.Windows.Forms.MenuItem();
			this.mnuE_Copy = new System.Windows.Forms.MenuItem();
			this.mnuE_Insert = new System.Windows.Forms.MenuItem();
			this.mnuE_Delete = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.mnuE_DelEmptyRows = new System.Windows.Forms.MenuItem();
			this.mnuE_Sort = new System.Windows.Forms.MenuItem();
			this.mnuE_AddNum = new System.Windows.Forms.MenuItem();
			this.mnuE_Format = new System.Windows.Forms.MenuItem();
			this.menuItem27 = new System.Windows.Forms.MenuItem();
			this.mnuE_MainInsc = new System.Windows.Forms.MenuItem();
			this.mnuE_Option = new System.Windows.Forms.MenuItem();
			this.mnuInsert = new System.Windows.Forms.MenuItem();
			this.mnuI_ToDraw = new System.Windows.Forms.MenuItem();
			this.mnuI_FromDraw = new System.Windows.Forms.MenuItem();
			this.menuItem23 = new System.Windows.Forms.MenuItem();
			this.mnuI_Partition = new System.Windows.Forms.MenuItem();
			this.mnuI_Row = new System.Windows.Forms.MenuItem();
			this.mnuI_ObjFromDraw = new System.Windows.Forms.MenuItem();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.butNew = new System.Windows.Forms.ToolBarButton();
			this.butOpen = new System.Windows.Forms.ToolBarButton();
			this.butSave = new System.Windows.Forms.ToolBarButton();
			this.butPreview = new System.Windows.Forms.ToolBarButton();
			this.sep1 = new System.Windows.Forms.ToolBarButton();
			this.butFrom = new System.Windows.Forms.ToolBarButton();
			this.butAddObj = new System.Windows.Forms.ToolBarButton();
			this.sep2 = new System.Windows.Forms.ToolBarButton();
			this.butCut = new System.Windows.Forms.ToolBarButton();
			this.butCopy = new System.Windows.Forms.ToolBarButton();
			this.butPaste = new System.Windows.Forms.ToolBarButton();
			this.butDelete = new System.Windows.Forms.ToolBarButton();
			this.sep3 = new System.Windows.Forms.ToolBarButton();
			this.butAddPart = new System.Windows.Forms.ToolBarButton();
			this.butAddRow = new System.Windows.Forms.ToolBarButton();
			this.sep4 = new System.Windows.Forms.ToolBarButton();
			this.butDelEmpty = new System.Windows.Forms.ToolBarButton();
			this.butSort = new System.Windows.Forms.ToolBarButton();
			this.butAddPos = new System.Windows.Forms.ToolBarButton();
			this.butGFormat = new System.Windows.Forms.ToolBarButton();
			this.butFilInsc = new System.Windows.Forms.ToolBarButton();
			this.sep5 = new System.Windows.Forms.ToolBarButton();
			this.butDiam = new System.Windows.Forms.ToolBarButton();
			this.butRough = new System.Windows.Forms.ToolBarButton();
			this.butPlusMin = new System.Windows.Forms.ToolBarButton();
			this.butDegree = new System.Windows.Forms.ToolBarButton();
			this.butBackslash = new System.Windows.Forms.ToolBarButton();
			this.butNewline = new System.Windows.Forms.ToolBarButton();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.specGrid = new CyteRel.Plugins.ESKD.SpecDataGridControl();
			this.cboFormatCell = new System.Windows.Forms.ComboBox();
			this.edtCell = new System.Windows.Forms.TextBox();
			this.cboCell = new System.Windows.Forms.ComboBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.specGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
						this.mnuFile,
						this.mnuEdit,
						this.mnuInsert,
						this.mnuHelp});
			// 
			// mnuFile
			// 
			resources.ApplyResources(this.mnuFile, "mnuFile");
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
						this.mnuF_New,
						this.mnuF_Open,
						this.mnuF_Save,
						this.mnuF_SaveAs,
						this.menuItem8,
						this.mnuF_Preview,
						this.menuItem10,
						this.mnuF_Exit});
			// 
			// mnuF_New
			// 
			resources.ApplyResources(this.mnuF_New, "mnuF_New");
			this.mnuF_New.Index = 0;
			this.mnuF_New.Click += new System.EventHandler(this.mnuF_New_click);
			// 
			// mnuF_Open
			// 
			resources.ApplyResources(this.mnuF_Open, "mnuF_Open");
			this.mnuF_Open.Index = 1;
			this.mnuF_Open.Click += new System.EventHandler(this.mnuF_Open_click);
			// 
			// mnuF_Save
			// 
			resources.ApplyResources(this.mnuF_Save, "mnuF_Save");
			this.mnuF_Save.Index = 2;
			this.mnuF_Save.Click += new System.EventHandler(this.mnuF_Save_click);
			// 
			// mnuF_SaveAs
			// 
			resources.ApplyResources(this.mnuF_SaveAs, "mnuF_SaveAs");
			this.mnuF_SaveAs.Index = 3;
			this.mnuF_SaveAs.Click += new System.EventHandler(this.mnuF_SaveAs_click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 4;
			resources.ApplyResources(this.menuItem8, "menuItem8");
			// 
			// mnuF_Preview
			// 
			resources.ApplyResources(this.mnuF_Preview, "mnuF_Preview");
			this.mnuF_Preview.Index = 5;
			this.mnuF_Preview.Click += new System.EventHandler(this.mnuF_Preview_click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 6;
			resources.ApplyResources(this.menuItem10, "menuItem10");
			// 
			// mnuF_Exit
			// 
			this.mnuF_Exit.Index = 7;
			resources.ApplyResources(this.mnuF_Exit, "mnuF_Exit");
			this.mnuF_Exit.Click += new System.EventHandler(this.mnuF_Exit_click);
			// 
			// mnuEdit
			// 
			this.mnuEdit.Index = 1;
			this.mnuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
						this.mnuE_Cut,
						this.mnuE_Copy,
						this.mnuE_Insert,
						this.mnuE_Delete,
						this.menuItem15,
						this.mnuE_DelEmptyRows,
						this.mnuE_Sort,
						this.mnuE_AddNum,
						this.mnuE_Format,
						this.menuItem27,
						this.mnuE_MainInsc,
						this.mnuE_Option});
			resources.ApplyResources(this.mnuEdit, "mnuEdit");
			// 
			// mnuE_Cut
			// 
			resources.ApplyResources(this.mnuE_Cut, "mnuE_Cut");
			this.mnuE_Cut.Index = 0;
			this.mnuE_Cut.Click += new System.EventHandler(this.mnuE_Cut_click);
			// 
			// mnuE_Copy
			// 
			resources.ApplyResources(this.mnuE_Copy, "mnuE_Copy");
			this.mnuE_Copy.Index = 1;
			this.mnuE_Copy.Click += new System.EventHandler(this.mnuE_Copy_click);
			// 
			// mnuE_Insert
			// 
			resources.ApplyResources(this.mnuE_Insert, "mnuE_Insert");
			this.mnuE_Insert.Index = 2;
			this.mnuE_Insert.Click += new System.EventHandler(this.mnuE_Insert_click);
			// 
			// mnuE_Delete
			// 
			this.mnuE_Delete.Index = 3;
			resources.ApplyResources(this.mnuE_Delete, "mnuE_Delete");
			this.mnuE_Delete.Click += new System.EventHandler(this.mnuE_Delete_click);
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 4;
			resources.ApplyResources(this.menuItem15, "menuItem15");
			// 
			// mnuE_DelEmptyRows
			// 
			this.mnuE_DelEmptyRows.Index = 5;
			resources.ApplyResources(this.mnuE_DelEmptyRows, "mnuE_DelEmptyRows");
			this.mnuE_DelEmptyRows.Click += new System.EventHandler(this.mnuE_DelEmptyRows_click);
			// 
			// mnuE_Sort
			// 
			resources.ApplyResources(this.mnuE_Sort, "mnuE_Sort");
			this.mnuE_Sort.Index = 6;
			this.mnuE_Sort.Click += new System.EventHandler(this.mnuE_Sort_click);
			// 
			// mnuE_AddNum
			// 
			resources.ApplyResources(this.mnuE_AddNum, "mnuE_AddNum");
			this.mnuE_AddNum.Index = 7;
			this.mnuE_AddNum.Click += new System.EventHandler(this.mnuE_AddNum_click);
			// 
			// mnuE_Format
			// 
			this.mnuE_Format.Index = 8;
			resources.ApplyResources(this.mnuE_Format, "mnuE_Format");
			this.mnuE_Format.Click += new System.EventHandler(this.mnuE_Format_click);
			// 
			// menuItem27
			// 
			this.menuItem27.Index = 9;
			resources.ApplyResources(this.menuItem27, "menuItem27");
			// 
			// mnuE_MainInsc
			// 
			this.mnuE_MainInsc.Index = 10;
			resources.ApplyResources(this.mnuE_MainInsc, "mnuE_MainInsc");
			this.mnuE_MainInsc.Click += new System.EventHandler(this.mnuE_MainInsc_click);
			// 
			// mnuE_Option
			// 
			this.mnuE_Option.Index = 11;
			resources.ApplyResources(this.mnuE_Option, "mnuE_Option");
			this.mnuE_Option.Click += new System.EventHandler(this.mnuE_Option_click);
			// 
			// mnuInsert
			// 
			this.mnuInsert.Index = 2;
			this.mnuInsert.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
						this.mnuI_ToDraw,
						this.mnuI_FromDraw,
						this.menuItem23,
						this.mnuI_Partition,
						this.mnuI_Row,
						this.mnuI_ObjFromDraw});
			resources.ApplyResources(this.mnuInsert, "mnuInsert");
			// 
			// mnuI_ToDraw
			// 
			this.mnuI_ToDraw.Index = 0;
			resources.ApplyResources(this.mnuI_ToDraw, "mnuI_ToDraw");
			this.mnuI_ToDraw.Click += new System.EventHandler(this.mnuI_ToDraw_click);
			// 
			// mnuI_FromDraw
			// 
			this.mnuI_FromDraw.Index = 1;
			resources.ApplyResources(this.mnuI_FromDraw, "mnuI_FromDraw");
			this.mnuI_FromDraw.Click += new System.EventHandler(this.mnuI_FromDraw_click);
			// 
			// menuItem23
			// 
			this.menuItem23.Index = 2;
			resources.ApplyResources(this.menuItem23, "menuItem23");
			// 
			// mnuI_Partition
			// 
			this.mnuI_Partition.Index = 3;
			resources.ApplyResources(this.mnuI_Partition, "mnuI_Partition");
			this.mnuI_Partition.Click += new System.EventHandler(this.mnuI_Partition_click);
			// 
			// mnuI_Row
			// 
			this.mnuI_Row.Index = 4;
			resources.ApplyResources(this.mnuI_Row, "mnuI_Row");
			this.mnuI_Row.Click += new System.EventHandler(this.mnuI_Row_click);
			// 
			// mnuI_ObjFromDraw
			// 
			this.mnuI_ObjFromDraw.Index = 5;
			resources.ApplyResources(this.mnuI_ObjFromDraw, "mnuI_ObjFromDraw");
			this.mnuI_ObjFromDraw.Click += new System.EventHandler(this.mnuI_ObjFromDraw_click);
			// 
			// mnuHelp
			// 
			resources.ApplyResources(this.mnuHelp, "mnuHelp");
			this.mnuHelp.Index = 3;
			this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "New_16x16.png");
			this.imageList.Images.SetKeyName(1, "Open_16x16.png");
			this.imageList.Images.SetKeyName(2, "Save_16x16.png");
			this.imageList.Images.SetKeyName(3, "Preview.png");
			this.imageList.Images.SetKeyName(4, "Cut_16x16.png");
			this.imageList.Images.SetKeyName(5, "Copy_16x16.png");
			this.imageList.Images.SetKeyName(6, "Paste_16x16.png");
			this.imageList.Images.SetKeyName(7, "to_bCAD.png");
			this.imageList.Images.SetKeyName(8, "from_bCAD.png");
			this.imageList.Images.SetKeyName(9, "addNum.png");
			this.imageList.Images.SetKeyName(10, "addPartition.png");
			this.imageList.Images.SetKeyName(11, "addRow.png");
			this.imageList.Images.SetKeyName(12, "backslash.png");
			this.imageList.Images.SetKeyName(13, "degres.png");
			this.imageList.Images.SetKeyName(14, "delEmpty.png");
			this.imageList.Images.SetKeyName(15, "DELETE.png");
			this.imageList.Images.SetKeyName(16, "diameter.png");
			this.imageList.Images.SetKeyName(17, "fillinsc.png");
			this.imageList.Images.SetKeyName(18, "getObject.png");
			this.imageList.Images.SetKeyName(19, "GOST.png");
			this.imageList.Images.SetKeyName(20, "newline.png");
			this.imageList.Images.SetKeyName(21, "plusminus.png");
			this.imageList.Images.SetKeyName(22, "roughness.png");
			this.imageList.Images.SetKeyName(23, "sortAZ.png");
			// 
			// toolBar
			// 
			resources.ApplyResources(this.toolBar, "toolBar");
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
						this.butNew,
						this.butOpen,
						this.butSave,
						this.butPreview,
						this.sep1,
						this.butFrom,
						this.butAddObj,
						this.sep2,
						this.butCut,
						this.butCopy,
						this.butPaste,
						this.butDelete,
						this.sep3,
						this.butAddPart,
						this.butAddRow,
						this.sep4,
						this.butDelEmpty,
						this.butSort,
						this.butAddPos,
						this.butGFormat,
						this.butFilInsc,
						this.sep5,
						this.butDiam,
						this.butRough,
						this.butPlusMin,
						this.butDegree,
						this.butBackslash,
						this.butNewline});
			this.toolBar.ImageList = this.imageList;
			this.toolBar.Name = "toolBar";
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_buttonClick);
			// 
			// butNew
			// 
			resources.ApplyResources(this.butNew, "butNew");
			this.butNew.Name = "butNew";
			this.butNew.Tag = "0";
			// 
			// butOpen
			// 
			resources.ApplyResources(this.butOpen, "butOpen");
			this.butOpen.Name = "butOpen";
			this.butOpen.Tag = "1";
			// 
			// butSave
			// 
			resources.ApplyResources(this.butSave, "butSave");
			this.butSave.Name = "butSave";
			this.butSave.Tag = "2";
			// 
			// butPreview
			// 
			resources.ApplyResources(this.butPreview, "butPreview");
			this.butPreview.Name = "butPreview";
			this.butPreview.Tag = "3";
			// 
			// sep1
			// 
			this.sep1.Name = "sep1";
			this.sep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// butFrom
			// 
			resources.ApplyResources(this.butFrom, "butFrom");
			this.butFrom.Name = "butFrom";
			this.butFrom.Tag = "23";
			// 
			// butAddObj
			// 
			resources.ApplyResources(this.butAddObj, "butAddObj");
			this.butAddObj.Name = "butAddObj";
			this.butAddObj.Tag = "11";
			// 
			// sep2
			// 
			this.sep2.Name = "sep2";
			this.sep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// butCut
			// 
			resources.ApplyResources(this.butCut, "butCut");
			this.butCut.Name = "butCut";
			this.butCut.Tag = "4";
			// 
			// butCopy
			// 
			resources.ApplyResources(this.butCopy, "butCopy");
			this.butCopy.Name = "butCopy";
			this.butCopy.Tag = "5";
			// 
			// butPaste
			// 
			resources.ApplyResources(this.butPaste, "butPaste");
			this.butPaste.Name = "butPaste";
			this.butPaste.Tag = "6";
			// 
			// butDelete
			// 
			resources.ApplyResources(this.butDelete, "butDelete");
			this.butDelete.Name = "butDelete";
			this.butDelete.Tag = "13";
			// 
			// sep3
			// 
			this.sep3.Name = "sep3";
			this.sep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// butAddPart
			// 
			resources.ApplyResources(this.butAddPart, "butAddPart");
			this.butAddPart.Name = "butAddPart";
			this.butAddPart.Tag = "15";
			// 
			// butAddRow
			// 
			resources.ApplyResources(this.butAddRow, "butAddRow");
			this.butAddRow.Name = "butAddRow";
			this.butAddRow.Tag = "14";
			// 
			// sep4
			// 
			this.sep4.Name = "sep4";
			this.sep4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// butDelEmpty
			// 
			resources.ApplyResources(this.butDelEmpty, "butDelEmpty");
			this.butDelEmpty.Name = "butDelEmpty";
			this.butDelEmpty.Tag = "7";
			// 
			// butSort
			// 
			resources.ApplyResources(this.butSort, "butSort");
			this.butSort.Name = "butSort";
			this.butSort.Tag = "8";
			// 
			// butAddPos
			// 
			resources.ApplyResources(this.butAddPos, "butAddPos");
			this.butAddPos.Name = "butAddPos";
			this.butAddPos.Tag = "9";
			// 
			// butGFormat
			// 
			resources.ApplyResources(this.butGFormat, "butGFormat");
			this.butGFormat.Name = "butGFormat";
			this.butGFormat.Tag = "12";
			// 
			// butFilInsc
			// 
			resources.ApplyResources(this.butFilInsc, "butFilInsc");
			this.butFilInsc.Name = "butFilInsc";
			this.butFilInsc.Tag = "10";
			// 
			// sep5
			// 
			this.sep5.Name = "sep5";
			this.sep5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// butDiam
			// 
			resources.ApplyResources(this.butDiam, "butDiam");
			this.butDiam.Name = "butDiam";
			this.butDiam.Tag = "17";
			// 
			// butRough
			// 
			resources.ApplyResources(this.butRough, "butRough");
			this.butRough.Name = "butRough";
			this.butRough.Tag = "18";
			// 
			// butPlusMin
			// 
			resources.ApplyResources(this.butPlusMin, "butPlusMin");
			this.butPlusMin.Name = "butPlusMin";
			this.butPlusMin.Tag = "19";
			// 
			// butDegree
			// 
			resources.ApplyResources(this.butDegree, "butDegree");
			this.butDegree.Name = "butDegree";
			this.butDegree.Tag = "20";
			// 
			// butBackslash
			// 
			resources.ApplyResources(this.butBackslash, "butBackslash");
			this.butBackslash.Name = "butBackslash";
			this.butBackslash.Tag = "21";
			// 
			// butNewline
			// 
			resources.ApplyResources(this.butNewline, "butNewline");
			this.butNewline.Name = "butNewline";
			this.butNewline.Tag = "22";
			// 
			// butOK
			// 
			this.butOK.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Check_32x32;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.UseVisualStyleBackColor = true;
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Log_Out_32x32;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			this.butCancel.UseVisualStyleBackColor = true;
			// 
			// specGrid
			// 
			this.specGrid.Controls.Add(this.cboFormatCell);
			this.specGrid.Controls.Add(this.edtCell);
			this.specGrid.Controls.Add(this.cboCell);
			resources.ApplyResources(this.specGrid, "specGrid");
			this.specGrid.Name = "specGrid";
			this.specGrid.NumberSign = "#";
			this.specGrid.CellEditEvent += new CyteRel.Plugins.ESKD.CellEditEventHandler(this.specGrid_cellEditEvent);
			this.specGrid.SpecBufferEvent += new CyteRel.Plugins.ESKD.SpecBufferEventHandler(this.specGrid_specBufferEvent);
			// 
			// cboFormatCell
			// 
			this.cboFormatCell.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cboFormatCell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFormatCell.Items.AddRange(new object[] {
						resources.GetString("cboFormatCell.Items"),
						resources.GetString("cboFormatCell.Items1"),
						resources.GetString("cboFormatCell.Items2"),
						resources.GetString("cboFormatCell.Items3"),
						resources.GetString("cboFormatCell.Items4"),
						resources.GetString("cboFormatCell.Items5"),
						resources.GetString("cboFormatCell.Items6"),
						resources.GetString("cboFormatCell.Items7"),
						resources.GetString("cboFormatCell.Items8"),
						resources.GetString("cboFormatCell.Items9"),
						resources.GetString("cboFormatCell.Items10"),
						resources.GetString("cboFormatCell.Items11"),
						resources.GetString("cboFormatCell.Items12"),
						resources.GetString("cboFormatCell.Items13"),
						resources.GetString("cboFormatCell.Items14"),
						resources.GetString("cboFormatCell.Items15"),
						resources.GetString("cboFormatCell.Items16"),
						resources.GetString("cboFormatCell.Items17"),
						resources.GetString("cboFormatCell.Items18"),
						resources.GetString("cboFormatCell.Items19"),
						resources.GetString("cboFormatCell.Items20"),
						resources.GetString("cboFormatCell.Items21"),
						resources.GetString("cboFormatCell.Items22"),
						resources.GetString("cboFormatCell.Items23"),
						resources.GetString("cboFormatCell.Items24"),
						resources.GetString("cboFormatCell.Items25"),
						resources.GetString("cboFormatCell.Items26")});
			resources.ApplyResources(this.cboFormatCell, "cboFormatCell");
			this.cboFormatCell.Name = "cboFormatCell";
			// 
			// edtCell
			// 
			this.edtCell.AcceptsReturn = true;
			this.edtCell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.edtCell.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.edtCell, "edtCell");
			this.edtCell.Name = "edtCell";
			// 
			// cboCell
			// 
			this.cboCell.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cboCell.Items.AddRange(new object[] {
						CyteRel.Plugins.ESKD.Specification.SpecificationResource.ID_NOTICE_P2,
						resources.GetString("cboCell.Items"),
						resources.GetString("cboCell.Items1"),
						resources.GetString("cboCell.Items2"),
						resources.GetString("cboCell.Items3"),
						resources.GetString("cboCell.Items4"),
						resources.GetString("cboCell.Items5"),
						resources.GetString("cboCell.Items6"),
						resources.GetString("cboCell.Items7"),
						CyteRel.Plugins.ESKD.Specification.SpecificationResource.ID_NOTICE_P2,
						resources.GetString("cboCell.Items8"),
						resources.GetString("cboCell.Items9"),
						resources.GetString("cboCell.Items10"),
						resources.GetString("cboCell.Items11"),
						resources.GetString("cboCell.Items12"),
						resources.GetString("cboCell.Items13"),
						resources.GetString("cboCell.Items14"),
						resources.GetString("cboCell.Items15"),
						CyteRel.Plugins.ESKD.Specification.SpecificationResource.ID_NOTICE_P2,
						resources.GetString("cboCell.Items16"),
						resources.GetString("cboCell.Items17"),
						resources.GetString("cboCell.Items18"),
						resources.GetString("cboCell.Items19"),
						resources.GetString("cboCell.Items20"),
						resources.GetString("cboCell.Items21"),
						resources.GetString("cboCell.Items22"),
						resources.GetString("cboCell.Items23")});
			resources.ApplyResources(this.cboCell, "cboCell");
			this.cboCell.Name = "cboCell";
			// 
			// SpecMainForm
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.specGrid);
			this.Controls.Add(this.toolBar);
			this.MaximizeBox = false;
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Name = "SpecMainForm";
			this.ShowIcon = false;
			resources.ApplyResources(this, "$this");
			this.specGrid.ResumeLayout(false);
			this.specGrid.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}

/*
 * Builds the material editor dialog. InitializeComponent creates the controls, arranges them in
 * split containers on four tabs and attaches their event handlers. The private setup helpers apply
 * each control's localized resource entries and the settings shared by trees, list views, text
 * boxes and combo boxes. Layout stays suspended until every control is configured, and is then
 * resumed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.Properties;

namespace CyteRel.Plugins.Furniture.Forms
{
    public partial class EditMaterial : Form
    {
	//-------Приватные методы------

	// Применить локализованные ресурсы к элементу управления
	private void applyControlResources(ComponentResourceManager resources, Control control, string name) {
		control.AccessibleDescription = null;
		control.AccessibleName = null;
		resources.ApplyResources(control, name);
		// Font and BackgroundImage are cleared after ApplyResources, so any resource values for
		// them are discarded and the control inherits its parent's font.
		control.BackgroundImage = null;
		errorProvider.SetError(control, resources.GetString(name + ".Error"));
		control.Font = null;
		// Unboxing casts: if the IconAlignment or IconPadding entry is missing, GetObject returns
		// null and the cast throws, so every configured name needs both entries.
		errorProvider.SetIconAlignment(control, (ErrorIconAlignment)resources.GetObject(name + ".IconAlignment"));
		errorProvider.SetIconPadding(control, (int)resources.GetObject(name + ".IconPadding"));
		toolTip.SetToolTip(control, resources.GetString(name + ".ToolTip"));
	}

	// Настройка дерева материалов
	private void setupTree(ComponentResourceManager resources, TreeView tree, string name, TreeViewCancelEventHandler beforeSelect) {
		applyControlResources(resources, tree, name);
		tree.HideSelection = false;
		tree.ImageList = imageListTree;
		tree.Name = name;
		// Every tree shares the same expand and collapse handlers, while each tree gets its own
		// select handler.
		tree.BeforeExpand += treeViewMat_beforeExpand;
		tree.BeforeCollapse += treeViewMat_beforeCollapse;
		tree.BeforeSelect += beforeSelect;
	}

	// Настройка списка в виде таблицы
	private void setupListView(ComponentResourceManager resources, ListView list, string name, ColumnHeader[] columns) {
		applyControlResources(resources, list, name);
		list.AutoArrange = false;
		list.Columns.AddRange(columns);
		list.FullRowSelect = true;
		list.GridLines = true;
		list.HeaderStyle = ColumnHeaderStyle.Nonclickable;
		list.HideSelection = false;
		list.MultiSelect = false;
		list.Name = name;
		list.UseCompatibleStateImageBehavior = false;
		list.View = View.Details;
	}

	// Настройка простого элемента управления
	private void setupControl(ComponentResourceManager resources, Control control, string name) {
		applyControlResources(resources, control, name);
		control.Name = name;
	}

	// Настройка поля ввода
	private void setupEdit(ComponentResourceManager resources, TextBox edit, string name) {
		// Set before the resources are applied, so a resource entry for AcceptsReturn still
		// overrides it.
		edit.AcceptsReturn = true;
		setupControl(resources, edit, name);
	}

	// Настройка выпадающего списка
	private void setupCombo(ComponentResourceManager resources, ComboBox combo, string name) {
		applyControlResources(resources, combo, name);
		combo.DropDownStyle = ComboBoxStyle.DropDownList;
		combo.Name = name;
	}

	/// <summary>
	/// treeViewMat is configured inline rather than through setupTree because it also takes the
	/// context menu, AfterSelect and KeyDown handlers.
	/// </summary>
	private void InitializeComponent() {
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(EditMaterial));
		splitContainer3 = new SplitContainer();
		treeViewMainMat = new TreeView();
		imageListTree = new ImageList(components);
		treeViewMatAcc = new TreeView();
		butSetMatAcc = new Button();
		splitContainer2 = new SplitContainer();
		treeViewMatOp = new TreeView();
		lVOp = new ListView();
		columnHeader2 = new ColumnHeader();
		columnHeader5 = new ColumnHeader();
		butDelMatOp = new Button();
		listBoxOp = new ListBox();
		edtCommentOp = new TextBox();
		edtCodeOp = new TextBox();
		lblMeasureTypeOp = new Label();
		lblCodeOp = new Label();
		cboMeasureTypeOp = new ComboBox();
		lblPriceOp = new Label();
		butSetMatOp = new Button();
		edtPriceOp = new TextBox();
		butSortOp = new Button();
		cboCurrencyOp = new ComboBox();
		lblNameOp = new Label();
		butCurrencyOp = new Button();
		butDelOp = new Button();
		lblCommentOp = new Label();
		edtNameOp = new TextBox();
		butRenameOp = new Button();
		butSetOp = new Button();
		splitContainer1 = new SplitContainer();
		treeViewFav = new TreeView();
		treeViewMatToFav = new TreeView();
		butSortFav = new Button();
		butDelFav = new Button();
		butSetFav = new Button();
		butFromDrawFav = new Button();
		butUpFav = new Button();
		butDwFav = new Button();
		splitContainer4 = new SplitContainer();
		treeViewMat = new TreeView();
		contextMenu = new ContextMenu();
		nmuRename = new MenuItem();
		mnuFolder = new MenuItem();
		menuItem2 = new MenuItem();
		mnuCut = new MenuItem();
		mnuCopy = new MenuItem();
		mnuPaste = new MenuItem();
		mnuDelete = new MenuItem();
		menuItem6 = new MenuItem();
		mnuMoveUp = new MenuItem();
		mnuMoveDown = new MenuItem();
		butDelete = new Button();
		butSet = new Button();
		butFolder = new Button();
		butRename = new Button();
		butCopy = new Button();
		butPast = new Button();
		butCut = new Button();
		butSort = new Button();
		btnMoveUp = new Button();
		btnMoveDown = new Button();
		btEdge = new Button();
		btBack = new Button();
		btFace = new Button();
		lblEdge = new Label();
		lblBack = new Label();
		butAddVisual = new Button();
		edtName = new TextBox();
		btTexturePreview = new CheckBox();
		lblName = new Label();
		lblCode = new Label();
		edtCode = new TextBox();
		edtOverD = new TextBox();
		lblProducer = new Label();
		lblOverD = new Label();
		cboProducer = new ComboBox();
		lblDensityM = new Label();
		lblMeasureType = new Label();
		edtDensity = new TextBox();
		cboMeasureType = new ComboBox();
		lblDensity = new Label();
		lblPrice = new Label();
		edtComment = new TextBox();
		edtPrice = new TextBox();
		lblComment = new Label();
		lblLen = new Label();
		chBoxTexture = new CheckBox();
		edtLen = new TextBox();
		butCurEdit = new Button();
		lblWidth = new Label();
		cboCurrency = new ComboBox();
		edtWidth = new TextBox();
		butProdEdit = new Button();
		lblThickness = new Label();
		edtThickness = new TextBox();
		lblLenM = new Label();
		lblWidthM = new Label();
		lblThicknessM = new Label();
		lblCaption = new GroupBox();
		btnFaceEdge = new Button();
		btnFaceBack = new Button();
		label1 = new Label();
		lblFace = new Label();
		tabCtrl = new TabControl();
		tabPage1 = new TabPage();
		tabPage2 = new TabPage();
		lVAcc = new ListView();
		columnHeader1 = new ColumnHeader();
		columnHeader3 = new ColumnHeader();
		columnHeader4 = new ColumnHeader();
		butDelMat = new Button();
		tabPage3 = new TabPage();
		tabPage4 = new TabPage();
		cboSchemaFav = new ComboBox();
		butAddSchemaFav = new Button();
		butDelSchemaFav = new Button();
		butRenameSchemaFav = new Button();
		butExit = new Button();
		edtNorm = new TextBox();
		toolTip = new ToolTip(components);
		errorProvider = new ErrorProvider(components);
		splitContainer3.Panel1.SuspendLayout();
		splitContainer3.Panel2.SuspendLayout();
		splitContainer3.SuspendLayout();
		splitContainer2.Panel1.SuspendLayout();
		splitContainer2.Panel2.SuspendLayout();
		splitContainer2.SuspendLayout();
		splitContainer1.Panel1.SuspendLayout();
		splitContainer1.Panel2.SuspendLayout();
		splitContainer1.SuspendLayout();
		splitContainer4.Panel1.SuspendLayout();
		splitContainer4.Panel2.SuspendLayout();
		splitContainer4.SuspendLayout();
		lblCaption.SuspendLayout();
		tabCtrl.SuspendLayout();
		tabPage1.SuspendLayout();
		tabPage2.SuspendLayout();
		tabPage3.SuspendLayout();
		tabPage4.SuspendLayout();
		((ISupportInitialize)errorProvider).BeginInit();
		SuspendLayout();

		// splitContainer3
		setupControl(resources, splitContainer3, "splitContainer3");
		applyControlResources(resources, splitContainer3.Panel1, "splitContainer3.Panel1");
		splitContainer3.Panel1.Controls.Add(treeViewMainMat);
		applyControlResources(resources, splitContainer3.Panel2, "splitContainer3.Panel2");
		splitContainer3.Panel2.Controls.Add(treeViewMatAcc);
		splitContainer3.Panel2.Controls.Add(butSetMatAcc);
		// treeViewMainMat
		setupTree(resources, treeViewMainMat, "treeViewMainMat", treeViewMainMat_beforeSelect);
		// imageListTree
		imageListTree.ImageStream = (ImageListStreamer)resources.GetObject("imageListTree.ImageStream");
		imageListTree.TransparentColor = Color.Transparent;
		imageListTree.Images.SetKeyName(0, "Collapse.png");
		imageListTree.Images.SetKeyName(1, "Expande.png");
		imageListTree.Images.SetKeyName(2, "");
		imageListTree.Images.SetKeyName(3, "");
		// treeViewMatAcc
		setupTree(resources, treeViewMatAcc, "treeViewMatAcc", treeViewMatAcc_beforeSelect);
		// butSetMatAcc
		setupControl(resources, butSetMatAcc, "butSetMatAcc");
		butSetMatAcc.Click += butSetMatAcc_click;

		// splitContainer2
		setupControl(resources, splitContainer2, "splitContainer2");
		applyControlResources(resources, splitContainer2.Panel1, "splitContainer2.Panel1");
		splitContainer2.Panel1.Controls.AddRange(new Control[] { treeViewMatOp, lVOp, butDelMatOp });
		applyControlResources(resources, splitContainer2.Panel2, "splitContainer2.Panel2");
		splitContainer2.Panel2.Controls.AddRange(new Control[] {
			listBoxOp, edtCommentOp, edtCodeOp, lblMeasureTypeOp, lblCodeOp, cboMeasureTypeOp,
			lblPriceOp, butSetMatOp, edtPriceOp, butSortOp, cboCurrencyOp, lblNameOp,
			butCurrencyOp, butDelOp, lblCommentOp, edtNameOp, butRenameOp, butSetOp });
		// treeViewMatOp
		setupTree(resources, treeViewMatOp, "treeViewMatOp", treeViewMatOp_beforeSelect);
		// lVOp
		setupListView(resources, lVOp, "lVOp", new ColumnHeader[] { columnHeader2, columnHeader5 });
		lVOp.DoubleClick += lVOp_doubleClick;
		lVOp.MouseDown += lVOp_mouseDown;
		lVOp.KeyUp += lVOp_keyUp;
		lVOp.ItemDrag += lVOp_itemDrag;
		lVOp.Click += lVOp_click;
		resources.ApplyResources(columnHeader2, "columnHeader2");
		resources.ApplyResources(columnHeader5, "columnHeader5");
		// butDelMatOp
		setupControl(resources, butDelMatOp, "butDelMatOp");
		butDelMatOp.Image = Resources.Clear;
		butDelMatOp.TabStop = false;
		butDelMatOp.Click += butDelMatOp_click;
		// listBoxOp
		setupControl(resources, listBoxOp, "listBoxOp");
		listBoxOp.SelectedIndexChanged += listBoxOp_selectedIndexChanged;
		// edtCommentOp
		setupEdit(resources, edtCommentOp, "edtCommentOp");
		edtCommentOp.Enter += edit_enter;
		// edtCodeOp
		setupEdit(resources, edtCodeOp, "edtCodeOp");
		edtCodeOp.Leave += edtString_leave;
		edtCodeOp.Enter += edit_enter;
		// lblMeasureTypeOp, lblCodeOp
		setupControl(resources, lblMeasureTypeOp, "lblMeasureTypeOp");
		setupControl(resources, lblCodeOp, "lblCodeOp");
		// cboMeasureTypeOp
		setupCombo(resources, cboMeasureTypeOp, "cboMeasureTypeOp");
		// lblPriceOp
		setupControl(resources, lblPriceOp, "lblPriceOp");
		// butSetMatOp
		setupControl(resources, butSetMatOp, "butSetMatOp");
		butSetMatOp.Click += butSetMatOp_click;
		// edtPriceOp
		setupEdit(resources, edtPriceOp, "edtPriceOp");
		edtPriceOp.TextChanged += edtTextChanged;
		edtPriceOp.Leave += edtPriceOp_leave;
		edtPriceOp.Enter += edit_enter;
		// butSortOp
		setupControl(resources, butSortOp, "butSortOp");
		butSortOp.Click += butSortOp_click;
		// cboCurrencyOp
		setupCombo(resources, cboCurrencyOp, "cboCurrencyOp");
		// lblNameOp
		setupControl(resources, lblNameOp, "lblNameOp");
		// butCurrencyOp
		setupControl(resources, butCurrencyOp, "butCurrencyOp");
		butCurrencyOp.Click += butCurEdit_click;
		// butDelOp
		setupControl(resources, butDelOp, "butDelOp");
		butDelOp.Image = Resources.Delete;
		butDelOp.Click += butDelOp_click;
		// lblCommentOp
		setupControl(resources, lblCommentOp, "lblCommentOp");
		// edtNameOp
		setupEdit(resources, edtNameOp, "edtNameOp");
		edtNameOp.TextChanged += edtTextChanged;
		edtNameOp.Leave += edtString_leave;
		edtNameOp.Enter += edit_enter;
		// butRenameOp
		setupControl(resources, butRenameOp, "butRenameOp");
		butRenameOp.Image = Resources.rename;
		butRenameOp.Click += butRenameOp_click;
		// butSetOp
		setupControl(resources, butSetOp, "butSetOp");
		butSetOp.Image = Resources.@set;
		butSetOp.Click += butSetOp_click;

		// splitContainer1
		setupControl(resources, splitContainer1, "splitContainer1");
		applyControlResources(resources, splitContainer1.Panel1, "splitContainer1.Panel1");
		splitContainer1.Panel1.Controls.Add(treeViewFav);
		applyControlResources(resources, splitContainer1.Panel2, "splitContainer1.Panel2");
		splitContainer1.Panel2.Controls.AddRange(new Control[] {
			treeViewMatToFav, butSortFav, butDelFav, butSetFav, butFromDrawFav, butUpFav, butDwFav });
		// treeViewFav
		setupTree(resources, treeViewFav, "treeViewFav", treeViewFav_beforeSelect);
		// treeViewMatToFav
		setupTree(resources, treeViewMatToFav, "treeViewMatToFav", treeViewMatToFav_beforeSelect);
		// butSortFav
		setupControl(resources, butSortFav, "butSortFav");
		butSortFav.Click += butSortFav_click;
		// butDelFav
		setupControl(resources, butDelFav, "butDelFav");
		butDelFav.Image = Resources.Clear;
		butDelFav.Click += butDelFav_click;
		// butSetFav
		setupControl(resources, butSetFav, "butSetFav");
		butSetFav.Image = Resources.@set;
		butSetFav.Click += butSetFav_click;
		// butFromDrawFav
		setupControl(resources, butFromDrawFav, "butFromDrawFav");
		butFromDrawFav.Image = Resources.Update;
		butFromDrawFav.Click += butFromDrawFav_click;
		// butUpFav
		setupControl(resources, butUpFav, "butUpFav");
		butUpFav.Image = Resources.arr_up;
		butUpFav.Click += butUpFav_click;
		// butDwFav
		setupControl(resources, butDwFav, "butDwFav");
		butDwFav.Image = Resources.arr_down;
		butDwFav.Click += butDwFav_click;

		// splitContainer4
		setupControl(resources, splitContainer4, "splitContainer4");
		applyControlResources(resources, splitContainer4.Panel1, "splitContainer4.Panel1");
		splitContainer4.Panel1.Controls.AddRange(new Control[] {
			treeViewMat, butDelete, butSet, butFolder, butRename, butCopy, butPast, butCut,
			butSort, btnMoveUp, btnMoveDown });
		applyControlResources(resources, splitContainer4.Panel2, "splitContainer4.Panel2");
		splitContainer4.Panel2.Controls.AddRange(new Control[] {
			btEdge, btBack, btFace, lblEdge, lblBack, butAddVisual, edtName, btTexturePreview,
			lblName, lblCode, edtCode, edtOverD, lblProducer, lblOverD, cboProducer, lblDensityM,
			lblMeasureType, edtDensity, cboMeasureType, lblDensity, lblPrice, edtComment, edtPrice,
			lblComment, lblLen, chBoxTexture, edtLen, butCurEdit, lblWidth, cboCurrency, edtWidth,
			butProdEdit, lblThickness, edtThickness, lblLenM, lblWidthM, lblThicknessM, lblCaption });
		// treeViewMat
		applyControlResources(resources, treeViewMat, "treeViewMat");
		treeViewMat.ContextMenu = contextMenu;
		treeViewMat.HideSelection = false;
		treeViewMat.ImageList = imageListTree;
		treeViewMat.Name = "treeViewMat";
		treeViewMat.BeforeExpand += treeViewMat_beforeExpand;
		treeViewMat.BeforeCollapse += treeViewMat_beforeCollapse;
		treeViewMat.AfterSelect += treeViewMat_afterSelect;
		treeViewMat.BeforeSelect += treeViewMat_beforeSelect;
		treeViewMat.KeyDown += treeViewMat_keyDown;
		// contextMenu
		contextMenu.MenuItems.AddRange(new MenuItem[] {
			nmuRename, mnuFolder, menuItem2, mnuCut, mnuCopy, mnuPaste, mnuDelete, menuItem6,
			mnuMoveUp, mnuMoveDown });
		resources.ApplyResources(contextMenu, "contextMenu");
		contextMenu.Popup += contextMenu_popup;
		resources.ApplyResources(nmuRename, "nmuRename");
		nmuRename.Index = 0;
		nmuRename.Click += butRename_click;
		resources.ApplyResources(mnuFolder, "mnuFolder");
		mnuFolder.Index = 1;
		mnuFolder.Click += butFolder_click;
		resources.ApplyResources(menuItem2, "menuItem2");
		menuItem2.Index = 2;
		resources.ApplyResources(mnuCut, "mnuCut");
		mnuCut.Index = 3;
		mnuCut.Click += butCut_click;
		resources.ApplyResources(mnuCopy, "mnuCopy");
		mnuCopy.Index = 4;
		mnuCopy.Click += butCopy_click;
		resources.ApplyResources(mnuPaste, "mnuPaste");
		mnuPaste.Index = 5;
		mnuPaste.Click += butPast_click;
		resources.ApplyResources(mnuDelete, "mnuDelete");
		mnuDelete.Index = 6;
		mnuDelete.Click += butDelete_click;
		resources.ApplyResources(menuItem6, "menuItem6");
		menuItem6.Index = 7;
		resources.ApplyResources(mnuMoveUp, "mnuMoveUp");
		mnuMoveUp.Index = 8;
		mnuMoveUp.Click += mnuMoveUp_click;
		resources.ApplyResources(mnuMoveDown, "mnuMoveDown");
		mnuMoveDown.Index = 9;
		mnuMoveDown.Click += mnuMoveDown_click;
		// butDelete
		setupControl(resources, butDelete, "butDelete");
		butDelete.Image = Resources.Delete;
		butDelete.Click += butDelete_click;
		// butSet
		setupControl(resources, butSet, "butSet");
		butSet.Image = Resources.@set;
		butSet.Click += butSet_click;
		// butFolder
		setupControl(resources, butFolder, "butFolder");
		butFolder.Image = Resources.Collapse;
		butFolder.Click += butFolder_click;
		// butRename
		setupControl(resources, butRename, "butRename");
		butRename.Image = Resources.rename;
		butRename.Click += butRename_click;
		// butCopy
		setupControl(resources, butCopy, "butCopy");
		butCopy.Image = Resources.Copy;
		butCopy.Click += butCopy_click;
		// butPast
		setupControl(resources, butPast, "butPast");
		butPast.Image = Resources.Paste;
		butPast.Click += butPast_click;
		// butCut
		setupControl(resources, butCut, "butCut");
		butCut.Image = Resources.Cut;
		butCut.Click += butCut_click;
		// butSort
		setupControl(resources, butSort, "butSort");
		butSort.Click += butSort_click;
		// btnMoveUp
		setupControl(resources, btnMoveUp, "btnMoveUp");
		btnMoveUp.Image = Resources.arr_up;
		btnMoveUp.Click += mnuMoveUp_click;
		// btnMoveDown
		setupControl(resources, btnMoveDown, "btnMoveDown");
		btnMoveDown.Image = Resources.arr_down;
		btnMoveDown.Click += mnuMoveDown_click;
		// btEdge, btBack, btFace
		setupControl(resources, btEdge, "btEdge");
		btEdge.Click += OnAppirance;
		setupControl(resources, btBack, "btBack");
		btBack.Click += OnAppirance;
		setupControl(resources, btFace, "btFace");
		btFace.Click += OnAppirance;
		// lblEdge, lblBack
		setupControl(resources, lblEdge, "lblEdge");
		setupControl(resources, lblBack, "lblBack");
		// butAddVisual
		setupControl(resources, butAddVisual, "butAddVisual");
		butAddVisual.Click += butAddVisual_click;
		// edtName
		setupEdit(resources, edtName, "edtName");
		edtName.AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;
		edtName.Leave += edtString_leave;
		edtName.Enter += edit_enter;
		// btTexturePreview
		setupControl(resources, btTexturePreview, "btTexturePreview");
		btTexturePreview.Image = Resources.Zoom;
		btTexturePreview.TabStop = false;
		btTexturePreview.CheckedChanged += btTexturePreview_checkedChanged;
		// lblName, lblCode
		setupControl(resources, lblName, "lblName");
		setupControl(resources, lblCode, "lblCode");
		// edtCode
		setupEdit(resources, edtCode, "edtCode");
		edtCode.Leave += edtString_leave;
		edtCode.Enter += edit_enter;
		// edtOverD
		setupEdit(resources, edtOverD, "edtOverD");
		edtOverD.Leave += edt_leave;
		edtOverD.Enter += edit_enter;
		// lblProducer, lblOverD
		setupControl(resources, lblProducer, "lblProducer");
		setupControl(resources, lblOverD, "lblOverD");
		// cboProducer
		setupCombo(resources, cboProducer, "cboProducer");
		// lblDensityM, lblMeasureType
		setupControl(resources, lblDensityM, "lblDensityM");
		setupControl(resources, lblMeasureType, "lblMeasureType");
		// edtDensity
		setupEdit(resources, edtDensity, "edtDensity");
		edtDensity.Leave += edt_leave;
		edtDensity.Enter += edit_enter;
		// cboMeasureType
		setupCombo(resources, cboMeasureType, "cboMeasureType");
		cboMeasureType.Items.AddRange(new object[] {
			resources.GetString("cboMeasureType.Items"),
			resources.GetString("cboMeasureType.Items1") });
		// lblDensity, lblPrice
		setupControl(resources, lblDensity, "lblDensity");
		setupControl(resources, lblPrice, "lblPrice");
		// edtComment
		setupEdit(resources, edtComment, "edtComment");
		edtComment.Enter += edit_enter;
		// edtPrice
		setupEdit(resources, edtPrice, "edtPrice");
		edtPrice.Leave += edt_leave;
		edtPrice.Enter += edit_enter;
		// lblComment, lblLen
		setupControl(resources, lblComment, "lblComment");
		setupControl(resources, lblLen, "lblLen");
		// chBoxTexture
		setupControl(resources, chBoxTexture, "chBoxTexture");
		chBoxTexture.Checked = true;
		chBoxTexture.CheckState = CheckState.Checked;
		// edtLen
		setupEdit(resources, edtLen, "edtLen");
		edtLen.Leave += edt_leave;
		edtLen.Enter += edit_enter;
		// butCurEdit
		setupControl(resources, butCurEdit, "butCurEdit");
		butCurEdit.Click += butCurEdit_click;
		// lblWidth
		setupControl(resources, lblWidth, "lblWidth");
		// cboCurrency
		setupCombo(resources, cboCurrency, "cboCurrency");
		// edtWidth
		setupEdit(resources, edtWidth, "edtWidth");
		edtWidth.Leave += edt_leave;
		edtWidth.Enter += edit_enter;
		// butProdEdit
		setupControl(resources, butProdEdit, "butProdEdit");
		butProdEdit.Click += butProdEdit_click;
		// lblThickness
		setupControl(resources, lblThickness, "lblThickness");
		// edtThickness
		setupEdit(resources, edtThickness, "edtThickness");
		edtThickness.Leave += edt_leave;
		edtThickness.Enter += edit_enter;
		// lblLenM, lblWidthM, lblThicknessM
		setupControl(resources, lblLenM, "lblLenM");
		setupControl(resources, lblWidthM, "lblWidthM");
		setupControl(resources, lblThicknessM, "lblThicknessM");
		// lblCaption
		applyControlResources(resources, lblCaption, "lblCaption");
		lblCaption.Controls.AddRange(new Control[] { btnFaceEdge, btnFaceBack, label1, lblFace });
		lblCaption.Name = "lblCaption";
		lblCaption.TabStop = false;
		// btnFaceEdge
		setupControl(resources, btnFaceEdge, "btnFaceEdge");
		btnFaceEdge.Image = Resources.Down_x16;
		btnFaceEdge.UseVisualStyleBackColor = true;
		btnFaceEdge.Click += AppiranceFromFace;
		// btnFaceBack
		setupControl(resources, btnFaceBack, "btnFaceBack");
		btnFaceBack.Image = Resources.Down_x16;
		btnFaceBack.UseVisualStyleBackColor = true;
		btnFaceBack.Click += AppiranceFromFace;
		// label1, lblFace
		setupControl(resources, label1, "label1");
		setupControl(resources, lblFace, "lblFace");

		// tabCtrl
		applyControlResources(resources, tabCtrl, "tabCtrl");
		tabCtrl.Controls.AddRange(new Control[] { tabPage1, tabPage2, tabPage3, tabPage4 });
		tabCtrl.Name = "tabCtrl";
		tabCtrl.SelectedIndex = 0;
		tabCtrl.SelectedIndexChanged += tabCtrl_selectedIndexChanged;
		// tabPage1
		applyControlResources(resources, tabPage1, "tabPage1");
		tabPage1.Controls.Add(splitContainer4);
		tabPage1.Name = "tabPage1";
		// tabPage2
		applyControlResources(resources, tabPage2, "tabPage2");
		tabPage2.Controls.AddRange(new Control[] { splitContainer3, lVAcc, butDelMat });
		tabPage2.Name = "tabPage2";
		// lVAcc
		setupListView(resources, lVAcc, "lVAcc", new ColumnHeader[] { columnHeader1, columnHeader3, columnHeader4 });
		lVAcc.DoubleClick += lVAcc_doubleClick;
		lVAcc.MouseDown += lVAcc_mouseDown;
		lVAcc.KeyUp += lVAcc_keyUp;
		lVAcc.ItemDrag += lVAcc_itemDrag;
		lVAcc.Click += lVAcc_click;
		resources.ApplyResources(columnHeader1, "columnHeader1");
		resources.ApplyResources(columnHeader3, "columnHeader3");
		resources.ApplyResources(columnHeader4, "columnHeader4");
		// butDelMat
		setupControl(resources, butDelMat, "butDelMat");
		butDelMat.Image = Resources.Clear;
		butDelMat.TabStop = false;
		butDelMat.Click += butDelMat_click;
		// tabPage3
		applyControlResources(resources, tabPage3, "tabPage3");
		tabPage3.Controls.Add(splitContainer2);
		tabPage3.Name = "tabPage3";
		// tabPage4
		applyControlResources(resources, tabPage4, "tabPage4");
		tabPage4.Controls.AddRange(new Control[] {
			splitContainer1, cboSchemaFav, butAddSchemaFav, butDelSchemaFav, butRenameSchemaFav });
		tabPage4.Name = "tabPage4";
		// cboSchemaFav
		setupCombo(resources, cboSchemaFav, "cboSchemaFav");
		cboSchemaFav.SelectedIndexChanged += cboSchemaFav_selectedIndexChanged;
		// butAddSchemaFav
		setupControl(resources, butAddSchemaFav, "butAddSchemaFav");
		butAddSchemaFav.Image = Resources.Plus;
		butAddSchemaFav.Click += butAddSchemaFav_click;
		// butDelSchemaFav
		setupControl(resources, butDelSchemaFav, "butDelSchemaFav");
		butDelSchemaFav.Image = Resources.Delete;
		butDelSchemaFav.Click += butDelSchemaFav_click;
		// butRenameSchemaFav
		setupControl(resources, butRenameSchemaFav, "butRenameSchemaFav");
		butRenameSchemaFav.Image = Resources.rename;
		butRenameSchemaFav.Click += butRenameSchemaFav_click;
		// butExit
		setupControl(resources, butExit, "butExit");
		butExit.Click += butExit_click;
		// edtNorm
		setupEdit(resources, edtNorm, "edtNorm");
		edtNorm.BorderStyle = BorderStyle.FixedSingle;
		edtNorm.Leave += edtNorm_leave;
		// errorProvider
		errorProvider.ContainerControl = this;
		resources.ApplyResources(errorProvider, "errorProvider");

		// EditMaterial
		AccessibleDescription = null;
		AccessibleName = null;
		resources.ApplyResources(this, "$this");
		BackgroundImage = null;
		Controls.Add(edtNorm);
		Controls.Add(tabCtrl);
		Controls.Add(butExit);
		DoubleBuffered = true;
		Icon = null;
		KeyPreview = true;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "EditMaterial";
		ShowIcon = false;
		ShowInTaskbar = false;
		toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
		Move += EditMaterial_move;
		Resize += EditMaterial_move;
		KeyDown += EditMaterial_keyDown;

		splitContainer3.Panel1.ResumeLayout(false);
		splitContainer3.Panel2.ResumeLayout(false);
		splitContainer3.ResumeLayout(false);
		splitContainer2.Panel1.ResumeLayout(false);
		splitContainer2.Panel2.ResumeLayout(false);
		splitContainer2.Panel2.PerformLayout();
		splitContainer2.ResumeLayout(false);
		splitContainer1.Panel1.ResumeLayout(false);
		splitContainer1.Panel2.ResumeLayout(false);
		splitContainer1.ResumeLayout(false);
		splitContainer4.Panel1.ResumeLayout(false);
		splitContainer4.Panel2.ResumeLayout(false);
		splitContainer4.Panel2.PerformLayout();
		splitContainer4.ResumeLayout(false);
		lblCaption.ResumeLayout(false);
		tabCtrl.ResumeLayout(false);
		tabPage1.ResumeLayout(false);
		tabPage2.ResumeLayout(false);
		tabPage3.ResumeLayout(false);
		tabPage4.ResumeLayout(false);
		((ISupportInitialize)errorProvider).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
    }
}

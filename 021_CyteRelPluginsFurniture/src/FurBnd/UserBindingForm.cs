/*
 * Edits the user binding library held in two BindingTreeNode data trees, arbitrary and
 * componentry, through mirrored BndTreeNode view trees; salon mode shows only the componentry one.
 * The view roots move between treeViewBnd on the parameters page and tVOpBnd on the operations
 * page. The caller creates the form and passes the lists and data trees to setData, which builds
 * the views and fills the combos. Selecting a node runs treeViewBnd_beforeSelect, which sets
 * m_treePath, m_curTree and m_userBnd for every edit handler; each structural edit changes the
 * data tree and the view tree in step and raises m_isEdited. usedCount on producers, currencies,
 * blocks and operations rises as bindings are stored or copied and falls as they are deleted, and
 * search and test results are shown as bold view nodes until OnCancelSearch clears them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.Operation;
using CyteRel.Plugins.Furniture.MaterialEditor;
using CyteRel.Plugins.Furniture.FurBinding;

using fo;
using fo.bnd;
using fo.material;

using drarebex.ui;
using drarebex.util;
using drarebex.sys;
using CyteRel.UILibrary;



namespace CyteRel.Plugins.Furniture.FurBnd {
/// <summary>
/// Summary description for UserBindingForm.
/// </summary>
public class UserBindingForm : Form
{
	/// <summary>
	/// Indices into imageListTree. A node's ImageIndex also records its state: beforeExpand and
	/// beforeCollapse switch folders between the two folder images, code elsewhere reads ImageIndex
	/// &lt; ITEM_IDX as "folder", and OPEN_FOLDER_IDX means the folder should be shown expanded.
	/// </summary>
	const int CLOSE_FOLDER_IDX = 0;
	const int OPEN_FOLDER_IDX = 1;
	const int ITEM_IDX = 2;

	/// <summary>
	/// Message texts looked up by index, with msg[0] used as the caption of every error box. The
	/// array is static, so all instances share it, and setLanguage overwrites all thirteen entries
	/// from foStrings; the literals here are only what is shown before that runs.
	/// </summary>
	static private string[] msg = {
		"Ошибка", 									// 0
		"Необходимо ввести обозначение элемента",	// 1
		"Введите число больше или равное 0.00",		// 2
		"Необходимо выбрать блок",					// 3
		"Обозначение папки",						// 4
		"В выбранной папке элемент (папка) с таким обозначением уже существует", 						// 5
		"Вы действительно хотите удалить элемент: ", 									// 6
		"Выбранный крепёж нельзя удалить, так как он используется.", // 7
		"Вы действительно хотите удалить папку: ", 										// 8
		"Выбранную папку нельзя удалить, так как она содержит используемые элементы.", 	// 9
		"Выбранный блок нельзя удалить, так как он используется.", 						// 10
		"Блок с таким именем уже существует, перезаписать?",		//11
		"Сортировать со вложенными ветвями?"		//12
	};

	/// <summary>
	/// Passed with m_noBndImgPath to bndPreview. m_noBndImgPath is also the fallback image whenever
	/// BindingUtil.getImageName finds no image for a block.
	/// </summary>
	string m_urlHTML = string.Empty;		  //Путь к файлу HTML

    string m_noBndImgPath = string.Empty;
    string ROOTNODE = string.Empty;
	/// <summary>
	/// Cleared while setUserBinding fills the controls, so that cboBlock_selectedIndexChanged does
	/// not overwrite the loaded name with the block comment.
	/// </summary>
	bool m_canChange = true;

    /// <summary>
    /// Host editor; it shows the modal search, norm and operation-change dialogs.
    /// </summary>
    CyteRel.bCAD4.bCADEditor _ctxt;

	ListMat m_producerList;
	ListMat m_currencyList;
	ListMat m_blockList;
	/// <summary>
	/// View roots of the arbitrary and componentry trees; m_aViewNode stays null in salon mode.
	/// </summary>
	BndTreeNode m_aViewNode;
	BndTreeNode m_cViewNode;
	/// <summary>
	/// Data roots from setData. m_curTree is whichever of the two holds the selected node, and
	/// every path lookup (getNode, find) runs against it.
	/// </summary>
	BindingTreeNode m_aTree;
	BindingTreeNode m_cTree;
	BindingTreeNode m_curTree;
	BndTreeNodeCreator m_treeCreator;
	/// <summary>
	/// Deep copy of the last cut or copied subtree. Its bindings' references are counted in
	/// usedCount while it is held, and clearClipboard or a new copy releases them.
	/// </summary>
	BindingTreeNode m_clipboard;
	bool m_canPast = false;
	/// <summary>
	/// Names from BindingUtil.getFullNodePath for the selected node's parent. Handlers append the
	/// node's own text to reach a folder with getNode(path), or pass it as-is with the item's name
	/// to find(name, path).
	/// </summary>
	string[] m_treePath;
    RenameForm m_renameForm;

	/// <summary>
	/// Binding under edit. On the parameters page it is a copy of the selected node's binding, so
	/// field edits stay off the tree until butSet_click. On the operations page it is the node's
	/// own object, so operation changes reach the tree at once.
	/// </summary>
	UserBinding m_userBnd;
	/// <summary>
	/// Row of lVBndOp whose norm is being edited; -1 tells edtNorm_leave to discard the text.
	/// </summary>
	int m_selIndOp;
	ListMat m_operationList;
	/// <summary>
	/// Exposed through isEdited so the caller can tell whether anything changed.
	/// </summary>
	bool m_isEdited = false;
	bool m_salonMode;
    /// <summary>
    /// Both name the same block folder in the data bank: bindingDIR is used for existence checks,
    /// PATH for copying, deleting and loading block files.
    /// </summary>
    string bindingDIR = drarebex.sys.baseDir.getDataBankDir() + "block\\";
    string PATH = drarebex.sys.baseDir.getDataBankDir() + "block\\";
    /// <summary>
    /// When true, a block file may carry either the .mcr or the .mcrc extension, and setUserBinding
    /// and CheckNode switch a missing name to the other extension if that file exists.
    /// </summary>
    bool crypto = CyteRel.bCAD4.bCAD.canCrypt();
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.TabPage tabPageOp;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Button butOK;
    private System.Windows.Forms.SplitContainer splitContainerOperations;
	[System.Reflection.Obfuscation(Exclude = true)]
	private System.Windows.Forms.ImageList imageListTree;
	[System.Reflection.Obfuscation(Exclude = true)]
	private System.Windows.Forms.ContextMenu contextMenu;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.ToolTip toolTip;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.MenuItem mnuMoveDown;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.MenuItem mnuMoveUp;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.MenuItem menuItem6;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.MenuItem mnuDelete;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.MenuItem mnuPaste;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.MenuItem mnuCopy;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.MenuItem mnuCut;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.MenuItem menuItem2;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.MenuItem mnuFolder;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.MenuItem nmuRename;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Button butAddFolder;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.TabPage tabPageParam;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.TabControl tabCtrlParam;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.ListView lVBndOp;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.ColumnHeader columnHeader1;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.ColumnHeader columnHeader2;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Button butDelMat;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.TextBox edtNorm;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.ColumnHeader columnHeader3;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.MenuItem mnuSort;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.TreeView tVOpBnd;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.ListBox listBoxOp;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Button butSetOp;
	[System.Reflection.Obfuscation(Exclude = true)]
	private System.Windows.Forms.SplitContainer splitContainerBinding;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Button btnMoveDown;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Button btnMoveUp;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Button butSort;
	[System.Reflection.Obfuscation(Exclude = true)]
	private System.Windows.Forms.Button butDelete;
	[System.Reflection.Obfuscation(Exclude = true)]
	private System.Windows.Forms.Button butFolder;
	[System.Reflection.Obfuscation(Exclude = true)]
	private System.Windows.Forms.Button butRename;
	[System.Reflection.Obfuscation(Exclude = true)]
	private System.Windows.Forms.Button butCut;
	[System.Reflection.Obfuscation(Exclude = true)]
	private System.Windows.Forms.Button butCopy;
	[System.Reflection.Obfuscation(Exclude = true)]
	private System.Windows.Forms.Button butPast;
	[System.Reflection.Obfuscation(Exclude = true)]
	private System.Windows.Forms.Button butSet;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Button btInsBlock;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Button butBlockDel;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Button butBlockEdit;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.ComboBox cboBlock;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Label lblBlock;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.TextBox edtComent;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Label lblComent;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.TreeView treeViewBnd;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.CheckBox chBoxAllowPar;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.RadioButton rButGroupObj;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.RadioButton rButAssemblyObj;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal BndPreview bndPreview;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.RadioButton rButSolidObj;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.CheckBox chBoxOnlyBasePoint;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Label label2;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Label lblExtra;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.TextBox edtExtra;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.TextBox edtCode;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Label lblCode;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.ComboBox cboPrice;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.TextBox edtPrice;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Label lblPrice;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Label lblMesUnitValue;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Label lblMesUnit;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Button butProdEdit;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.ComboBox cboProducer;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Label lblProducer;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.Label lblCaption;
	[System.Reflection.Obfuscation(Exclude = true)]
	internal System.Windows.Forms.TextBox edtName;
	[System.Reflection.Obfuscation(Exclude = true)]
	private Button btnCancelSearch;
	[System.Reflection.Obfuscation(Exclude = true)]
	private Button btnSearchMaterial;
    private System.ComponentModel.IContainer components;
	[System.Reflection.Obfuscation(Exclude = true)]
    private ErrorProvider errorProvider;
    private Button btnChangeOperations;
    private Button testBank;
    private Binding_Form _parent;

	/// <summary>
	/// InitializeComponent has to run before init, because init and setLanguage write to the
	/// controls. The three visibility lines match the first tab's state, which
	/// tabCtrlParam_selectedIndexChanged keeps updated afterwards.
	/// </summary>
	public UserBindingForm(CyteRel.bCAD4.bCADEditor ctxt, Binding_Form parent, bool salonMode)
	{
        InitializeComponent();
        this._ctxt = ctxt;
		m_salonMode = salonMode;
        _parent = parent;
		init();
        butAddFolder.Enabled = this.tabCtrlParam.SelectedIndex == 0;
        testBank.Visible = tabCtrlParam.SelectedIndex == 0;
        btnChangeOperations.Visible = tabCtrlParam.SelectedIndex == 1;
	}
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Replaces the designer texts and the default msg entries with foStrings values; the caption
	/// depends on salon mode.
	/// </summary>
	void setLanguage()
	{
		if (m_salonMode) {
			this.Text = foStrings.ID_UB_SALON_CAPTION;
		} else {
			this.Text = foStrings.ID_UB_CAPTION;
		}
		toolTip.SetToolTip(this.butDelete, foStrings.ID_DELETE_ITEM);
		toolTip.SetToolTip(this.butBlockDel, foStrings.ID_DELETE_ITEM);
		toolTip.SetToolTip(this.butSet, foStrings.ID_SAVE_ITEM);
		toolTip.SetToolTip(this.butRename, foStrings.ID_RENAME_ITEM);
		toolTip.SetToolTip(this.butFolder, foStrings.ID_CREATE_FOLDER);
		toolTip.SetToolTip(this.butCut, foStrings.ID_CUT);
		toolTip.SetToolTip(this.butCopy, foStrings.ID_COPY);
		toolTip.SetToolTip(this.butPast, foStrings.ID_PAST);
		toolTip.SetToolTip(this.btInsBlock, foStrings.ID_LOAD_BLOCK);
		toolTip.SetToolTip(this.butBlockEdit, foStrings.ID_ADD_ITEM);
		toolTip.SetToolTip(this.butProdEdit, foStrings.ID_ADD_ITEM);

		this.mnuCopy.Text = foStrings.ID_COPY;
		this.mnuCut.Text = foStrings.ID_CUT;
		this.mnuDelete.Text = foStrings.ID_DELETE_ITEM;
		this.mnuFolder.Text = foStrings.ID_CREATE_FOLDER;
		this.mnuPaste.Text = foStrings.ID_PAST;
		this.nmuRename.Text = foStrings.ID_RENAME_ITEM;
		this.mnuMoveUp.Text = foStrings.ID_MOVE_UP;
		this.mnuMoveDown.Text = foStrings.ID_MOVE_DOWN;
		this.mnuSort.Text = foStrings.ID_SORT;

		toolTip.SetToolTip(this.butOK, foStrings.ID_ADD_ITEM);
		toolTip.SetToolTip(this.butAddFolder, foStrings.ID_ADD_ITEM);

		this.lblCaption.Text = foStrings.ID_DESIGNATION;
		// Measure unit 4 is the only one this form uses: getUserBinding stores MeasureUnit = 4 on
		// every save, so the label shows that unit's text.
		this.lblMesUnitValue.Text = fo.material.MeasureUnits.getMeasureUnitsText(4);
		this.lblProducer.Text = foStrings.ID_PRODUCER;
		this.lblMesUnit.Text = foStrings.ID_MEASURE_UNIT;
		this.lblPrice.Text = foStrings.ID_PRICE_ONE;
		this.lblComent.Text = foStrings.ID_COMMENTS;
		this.lblBlock.Text = foStrings.ID_BLOCK;
		this.lblCode.Text = foStrings.ID_CODE;
		this.lblExtra.Text = foStrings.ID_EXTRA;
		this.rButSolidObj.Text = foStrings.ID_BND_AS_KIT;
		this.rButAssemblyObj.Text = foStrings.ID_ASSEMBLY;
		this.rButGroupObj.Text = foStrings.ID_GROUP;
		this.chBoxOnlyBasePoint.Text = foStrings.ID_POINT_ON_DRAW;
		this.chBoxAllowPar.Text = foStrings.ID_ALLOW_PAR;
		this.tabPageParam.Text = foStrings.ID_BND_LIST;
		this.tabPageOp.Text = foStrings.ID_ATTENDANT_OP;
		this.lVBndOp.Columns[0].Text = foStrings.ID_ATTENDANT_OP;
		this.lVBndOp.Columns[1].Text = foStrings.ID_NORM;
		this.lVBndOp.Columns[2].Text = foStrings.ID_DIMENSION;
		msg[0] = foStrings.IDS_ERROR;
		msg[1] = foStrings.ID_MESSAGE_1;
		msg[2] = foStrings.ID_MESSAGE_2;
		msg[3] = foStrings.ID_MESSAGE_3;
		msg[4] = foStrings.ID_MESSAGE_4;
		msg[5] = foStrings.ID_MESSAGE_5;
		msg[6] = foStrings.ID_MESSAGE_6;
		msg[7] = foStrings.ID_MESSAGE_7;
		msg[8] = foStrings.ID_MESSAGE_8;
		msg[9] = foStrings.ID_MESSAGE_9;
		msg[10] = foStrings.ID_MESSAGE_10;
		msg[11] = foStrings.ID_MESSAGE_11;
		msg[12] = foStrings.ID_MESSAGE_12;
	}

    /// <summary>
    /// View nodes currently shown in bold by OnMarkBindings. OnCancelSearch restores their font and
    /// empties the list, and btnCancelSearch is enabled only while it holds nodes.
    /// </summary>
    List<TreeNode> _findBindingList;

	/// <summary>
	/// Runs once from the constructor. The lists and the empty UserBinding created here stand in
	/// until setData replaces the lists, and setUserBinding then fills the controls from that empty
	/// binding.
	/// </summary>
	private void init()
	{
		setInitialGabarit();
        
        _findBindingList = new List<TreeNode>();

        MarkFonts();

		setLanguage();

		m_producerList = new ListMat();
		m_currencyList = new ListMat();
		m_blockList = new ListMat();
		m_operationList = new ListMat();

		m_renameForm = null;
		m_userBnd = new UserBinding();
	    m_isEdited = false;
	}

    private Font _markFont, _normFont;

    /// <summary>
    /// Builds a bold copy of the system dialog font at the same size; MarkNode switches nodes
    /// between this font and _normFont.
    /// </summary>
    private void MarkFonts()
    {
        _normFont = SystemFonts.DialogFont;
        var fName = _normFont.FontFamily.Name;
        var size = _normFont.SizeInPoints;

        _markFont = new Font(fName, size, FontStyle.Bold);
    }

	/// <summary>
	/// Restores only width and height from FurBindingSettings; writeInitialGabarit stores those
	/// plus both splitter distances when the form closes.
	/// </summary>
	private void setInitialGabarit()
	{
		this.Width = FurBindingSettings.Default.UserBindingFormW;
		this.Height = FurBindingSettings.Default.UserBindingFormH;
	}

	/// <summary>
	/// Запись габаритов и расположения элементов на ветке Общие 
	/// </summary>
	private void writeInitialGabarit()
	{
		FurBindingSettings.Default.UserBindingFormW = this.Width;
		FurBindingSettings.Default.UserBindingFormH = this.Height;
        FurBindingSettings.Default.OperationSplitterDistance = splitContainerOperations.SplitterDistance;
        FurBindingSettings.Default.BindingSplitterDistance = splitContainerBinding.SplitterDistance;

		FurBindingSettings.Default.Save();
	}
	/// <summary>
	/// Needs m_treeCreator, so it only works after setData. Each call builds new view roots from
	/// the data trees, with the closed-folder and item images.
	/// </summary>
	void createBindingTree()
	{
		if (!m_salonMode)
            m_aViewNode = m_treeCreator.getArbitraryBindingNode(BndConst.STR_ARBITRARY, (int)CLOSE_FOLDER_IDX, (int)ITEM_IDX);
		m_cViewNode = m_treeCreator.getComponentryBindingNode(BndConst.STR_COMPONENTRY, (int)CLOSE_FOLDER_IDX, (int)ITEM_IDX);
	}

	/// <summary>
	/// Rebuilds both views from the data trees and selects the first root. The select handler is
	/// called directly so that m_treePath, m_curTree, m_userBnd and the button states are set for
	/// that root at once.
	/// </summary>
	void setBindingTree()
	{
        createBindingTree();

		treeViewBnd.BeginUpdate();
		treeViewBnd.Nodes.Clear();
		if (!m_salonMode) treeViewBnd.Nodes.Add(m_aViewNode);
		treeViewBnd.Nodes.Add(m_cViewNode);
		treeViewBnd.EndUpdate();

		treeViewBnd.SelectedNode = treeViewBnd.Nodes[0];
		treeViewBnd_beforeSelect(treeViewBnd, new TreeViewCancelEventArgs(treeViewBnd.Nodes[0], false, TreeViewAction.Unknown));
	}

    /// <summary>
    /// Rebuilds only the view tree holding the selected node, since the data side of that tree
    /// changed, and keeps the other view root as it is. Expansion is copied from the old subtree to
    /// the new one by matching node texts, the untouched root is re-expanded from its ImageIndex
    /// marks, and the old selection is found again through BindingUtil.selectNode.
    /// </summary>
    void setBindingTreeAfterSort()
    {
        var node = getBndTreeNode(treeViewBnd.SelectedNode);
        BndTreeNode nodeOld, nodeNew;
        if (BndNodeType.isArbitraryType(node.NodeType))
        {
            nodeOld = m_aViewNode;
            nodeNew = m_aViewNode = m_treeCreator.getArbitraryBindingNode(BndConst.STR_ARBITRARY, (int)CLOSE_FOLDER_IDX, (int)ITEM_IDX);
        }
        else
        {
            nodeOld = m_cViewNode;
            nodeNew = m_cViewNode = m_treeCreator.getComponentryBindingNode(BndConst.STR_COMPONENTRY, (int)CLOSE_FOLDER_IDX, (int)ITEM_IDX);
        }

        treeViewBnd.BeginUpdate();
        treeViewBnd.Nodes.Clear();
        if (!m_salonMode) 
            treeViewBnd.Nodes.Add(m_aViewNode);
        treeViewBnd.Nodes.Add(m_cViewNode);

        expandAfterSort(nodeNew, nodeOld);

        if (!m_salonMode)
        {
            if (nodeNew == m_aViewNode)
                expandTreeNode(m_cViewNode);
            else
                expandTreeNode(m_aViewNode);
        }
        // expandAfterSort covers only the children, so the new root's own expanded state is copied
        // from the old one here.
        if (nodeOld.ImageIndex == OPEN_FOLDER_IDX)
            nodeNew.Expand();

        BindingUtil.selectNode(treeViewBnd, node);

        treeViewBnd.EndUpdate();
    }

    public virtual void setHtmlPathes(string url, string noBndImgPath)
	{
		m_urlHTML = url;
		m_noBndImgPath = noBndImgPath;
		bndPreview.setURL(m_urlHTML, m_noBndImgPath);
	}

	public virtual void setRenameForm(RenameForm form)
	{
		m_renameForm = form;
	}

	/// <summary>
	/// setUserBinding runs first, while the combos are still empty, so the controls show the blank
	/// binding from init. m_treeCreator must exist before setBindingTree. The combos and the
	/// operation list box are filled from these lists in list order, which lets later code use a
	/// combo index as a list index.
	/// </summary>
	public virtual void setData(ListMat producerList,
		ListMat currencyList,
		ListMat blockList,
		ListMat operationList,
		BindingTreeNode aTree,
		BindingTreeNode cTree)
	{
		setUserBinding();
		m_producerList = producerList;
		m_currencyList = currencyList;
		m_blockList = blockList;
		m_operationList = operationList;
		m_aTree = aTree;
		m_cTree = cTree;

		m_treeCreator = new BndTreeNodeCreator(null, m_aTree, m_cTree);

		treeViewBnd.Nodes.Clear();

        ROOTNODE = m_aTree.Name;
		setBindingTree();

		fillBlockCbo();
		updateCbo(cboProducer, m_producerList);
		updateCbo(cboPrice, m_currencyList);
		updateListBox(listBoxOp, m_operationList);
	}
	/// <summary>
	/// Copies expand or collapse state from fromNode's tree onto toNode's, walking both trees
	/// sibling by sibling in parallel. The walk follows toNode's children, so fromNode needs at
	/// least as many children at every level.
	/// </summary>
	void expandTreeNode(TreeNode toNode, TreeNode fromNode)
	{
		if (fromNode.ImageIndex == 10)
			SupportClass.InvokeMethodAsVirtual(toNode, "Expand");
		else
			SupportClass.InvokeMethodAsVirtual(toNode, "Collapse");
		TreeNode toNextNode = toNode.FirstNode;
		TreeNode fromNextNode = fromNode.FirstNode;
		while (toNextNode != null)
		{
			expandTreeNode(toNextNode, fromNextNode);
			toNextNode = toNextNode.NextNode;
			fromNextNode = fromNextNode.NextNode;
		}
	}

    /// <summary>
    /// True until the first activation or setInitialTreeViewState; OnActivated selects the first
    /// root only while it is set.
    /// </summary>
    bool _first = true;

	/// <summary>
	/// Copies expansion from the trees the caller passes onto the new view roots, then selects
	/// selNode in whichever view the current page shows.
	/// </summary>
	public virtual void setInitialTreeViewState(	TreeNode aTreeNode, 
													TreeNode cTreeNode, 
													TreeNode selNode)
	{
		if (m_aViewNode != null)
			expandTreeNode(m_aViewNode, aTreeNode);
		if (m_cViewNode != null)
			expandTreeNode(m_cViewNode, cTreeNode);

		int pageInd = tabCtrlParam.SelectedIndex;
		BindingUtil.selectNode(pageInd == 0 ? treeViewBnd : this.tVOpBnd, selNode);

        _first = false;
	}

	/// <summary>
	/// Gives back the usage counts the clipboard copy holds, through updateVisualParam, before
	/// dropping it.
	/// </summary>
	public virtual void clearClipboard()
	{
		if (m_clipboard != null)
		{
			updateVisualParam(m_clipboard);
			m_clipboard = null;
			m_canPast = false;
		}
	}

	/// <summary>
	/// The previous clipboard's counts are released first; the new tree is stored as given, without
	/// changing its counts.
	/// </summary>
	public virtual void setClipboard(BindingTreeNode clipboard)
	{
		clearClipboard();
		m_canPast = true;
		butPast.Enabled = m_canPast;
		m_clipboard = clipboard;
	}
	public BndTreeNode ArbitraryNode
	{
		get
		{
			return m_aViewNode;
		}
	}
	public BndTreeNode ComponentryNode
	{
		get
		{
			return m_cViewNode;
		}
	}
	/// <summary>
	/// The two pages show the same view roots in different TreeViews, so the selection is read from
	/// the view of the current page.
	/// </summary>
	public TreeNode getSelectedNode
	{
		get
		{
			int pageInd = tabCtrlParam.SelectedIndex;
			return pageInd == 0 ? treeViewBnd.SelectedNode : tVOpBnd.SelectedNode;
		}
	}
	public bool isEdited
	{
		get
		{
			return m_isEdited;
		}
	}
	/// <summary>
	/// Reuses the shared rename dialog under a temporary caption and puts the caption back
	/// afterwards. Returns the entered name, or null when the dialog is not closed with OK.
	/// </summary>
	string getNewBlockName()
	{
		if (m_renameForm == null)
			m_renameForm = new RenameForm();
			
		String lastText = m_renameForm.Text;
		m_renameForm.Text = "Название блока";
		BindingUtil.setModalFormLocation(m_renameForm, this);
		m_renameForm.setNameString("DEFAULT");
		String blockname = null;
		if (m_renameForm.ShowDialog(this) == DialogResult.OK)
		{
			blockname = m_renameForm.NameString;
		}
		m_renameForm.Text = lastText;

		return blockname;
	}
	/// <summary>
	/// Delete and insert make sense only with at least one block in the combo.
	/// </summary>
	void fillBlockCbo()
	{
		updateCbo(cboBlock, m_blockList);
		butBlockDel.Enabled = btInsBlock.Enabled = cboBlock.Items.Count > 0;
	}

	/// <summary>
	/// Mirrors the data subtree under bndTreeNode into treeNode recursively. Every view child gets
	/// mainType as its type, and folders also get the FOLDER bit and the closed-folder image; for
	/// example, with the componentry type, a folder child becomes componentry | FOLDER and an item
	/// child plain componentry.
	/// </summary>
	private void createTree(BndTreeNode treeNode, BindingTreeNode bndTreeNode, int mainType)
	{
		int count = bndTreeNode.getNodeCount();
		if (count == 0)	return;
		
		BindingTreeNode childNode = bndTreeNode.FirstNode;
		for (int i = 0; i < count; i++)
		{	
			BndTreeNode bndchild = new BndTreeNode(childNode.Name);
			bndchild.NodeData = childNode.Data;
			if (childNode.isFolder)
			{
				BindingUtil.setNodeImageIndex(bndchild, (int)CLOSE_FOLDER_IDX);
				bndchild.NodeType = mainType | BndNodeType.FOLDER;
			}
			else
			{
				BindingUtil.setNodeImageIndex(bndchild, (int)ITEM_IDX);
				bndchild.NodeType = mainType;
			}
			
			treeNode.Nodes.Add(bndchild);
			createTree(bndchild, childNode,  mainType);
			childNode = childNode.NextNode;
		}
	}

	/// <summary>
	/// Re-expands every node in the subtree whose image is the open folder. This brings back the
	/// expanded look after the roots are added to a TreeView again.
	/// </summary>
	void expandTreeNode(TreeNode node)
	{
        if (node.ImageIndex == OPEN_FOLDER_IDX)
            SupportClass.InvokeMethodAsVirtual(node, "Expand");

		TreeNode childNode = node.FirstNode;
		while (childNode != null)
		{
			expandTreeNode(childNode);
			childNode = childNode.NextNode;	
		}
	}

	/// <summary>
	/// For each old child it finds the new child with the same text and recurses, then expands the
	/// new one if the old one was open. The match is by text, so it relies on sibling names being
	/// unique, which the duplicate checks in folder creation, rename and paste maintain.
	/// </summary>
	void expandAfterSort(TreeNode nodeNew, TreeNode nodeOld)
	{
		TreeNode node;
		TreeNode child = nodeOld.FirstNode;
		int count = nodeOld.GetNodeCount(false);
		for (int i = 0; i < count; i++)
		{
			node = BindingUtil.findNode(nodeNew, child.Text);
			expandAfterSort(node, child);

			if ( child.ImageIndex == OPEN_FOLDER_IDX )
				SupportClass.InvokeMethodAsVirtual(node, "Expand");
			child = child.NextNode;
		}
	}

	/// <summary>
	/// Returns early when nothing changes, so the check box is not touched needlessly.
	/// </summary>
	void setAssemblyControlsEnabled(bool val)
	{
		if (chBoxAllowPar.Enabled == val)	return;
		chBoxAllowPar.Enabled = val;
	}

	/// <summary>
	/// Turns the price, extra and base-point controls on or off together. For a group binding the
	/// price and extra boxes are also emptied, since a group carries no price of its own.
	/// </summary>
	void setTypeControlsEnabled(bool val)
	{
	    lblMesUnit.Enabled = val;
	    lblMesUnitValue.Enabled = val;
	    lblPrice.Enabled = val;
		setControlEnabled(edtPrice, val);
		setControlEnabled(edtExtra, val);
		
		if (m_userBnd.GroupObject)
		{
			edtPrice.Text = string.Empty;
			edtExtra.Text = string.Empty;
		}

	    setControlEnabled(cboPrice, val);

	    lblExtra.Enabled = val;
	    label2.Enabled = val;
	    chBoxOnlyBasePoint.Enabled = val;	
	}

	/// <summary>
	/// Writes m_userBnd into the controls. m_canChange is false for the whole call, so combo
	/// changes made here do not feed back into the name. Extra is stored as a fraction and shown as
	/// a percent, so 0.15 shows as 15.
	/// </summary>
	void setUserBinding()
	{
		m_canChange = false;
		edtName.Text = m_userBnd.Name;
		edtCode.Text = m_userBnd.Code;
		if (m_userBnd.Producer != null)
			cboProducer.SelectedItem = m_userBnd.Producer.Name;
		
		if (m_userBnd.GroupObject)
		{
			edtPrice.Text = string.Empty;
			edtExtra.Text = string.Empty;
		}
		else
		{
			edtPrice.Text = Round.round(m_userBnd.Price, 2);
			edtExtra.Text = Round.round(m_userBnd.Extra * 100.0, 2);
		}

		if (m_userBnd.CurencyProp != null)
			cboPrice.SelectedItem = m_userBnd.CurencyProp.indication;

		edtComent.Text = m_userBnd.Comment;

		// With crypto on and the block file missing under its stored name, the other extension is
		// tried. For example, if "a.mcrc" is missing but "a.mcr" exists, the binding's block is
		// renamed to "a.mcr" and m_isEdited is set.
		if (m_userBnd.Block != null)
        {
            string s = m_userBnd.Block.Name;
            string origName = s;
            if (crypto)
            {
                string blockPath = Path.Combine(bindingDIR, s);
                if (!File.Exists(blockPath))
                {
                    string nameWithExtCorrect;
                    string extOrig = Path.GetExtension(s).ToLower();
                    switch (extOrig)
                    {
                        case ".mcrc":
                            {
                                nameWithExtCorrect = Path.ChangeExtension(s, ".mcr");
                                blockPath = Path.Combine(bindingDIR, nameWithExtCorrect);
                                if (File.Exists(blockPath))
                                {
                                    s = nameWithExtCorrect;
                                    m_userBnd.Block.Name = s;
                                    m_isEdited = true;
                                }
                            }
                            break;
                        case ".mcr":
                            {
                                nameWithExtCorrect = Path.ChangeExtension(s, ".mcrc");
                                blockPath = Path.Combine(bindingDIR, nameWithExtCorrect);
                                if (File.Exists(blockPath))
                                {
                                    s = nameWithExtCorrect;
                                    m_userBnd.Block.Name = s;
                                    m_isEdited = true;
                                }
                            }
                            break;
                    }
                }

                // FindString matches by prefix. If the corrected name has no entry, the entry
                // found for the original name is replaced by the new name, and the BlockObject in
                // m_blockList is renamed to match.
                int num = cboBlock.FindString(s);
                if (num >= 0)
                {
                    cboBlock.SelectedItem = s;
                }
                else
                {
                    string oldName = origName;
                    num = cboBlock.FindString(oldName);
                    if (num >= 0)
                    {
                        cboBlock.Items.RemoveAt(num);
                        cboBlock.Items.Add(s);
                        cboBlock.SelectedItem = s;
                    }
                    var b = (BlockObject)m_blockList.findObject(oldName);
                    if (b != null)
                        b.Name = s;
                }
            }
            else
			    cboBlock.SelectedItem = m_userBnd.Block.ToString();
        }

		// Setting a radio button raises rButTypeObj_checkedChanged, which writes the type back to
		// m_userBnd and sets the enabled state of the type controls.
		chBoxOnlyBasePoint.Checked = m_userBnd.OnlyBasePoint;
		
		if (m_userBnd.SolidObject)
			rButSolidObj.Checked = true;
		else if (m_userBnd.GroupObject)
			rButGroupObj.Checked = true;
		else
			rButAssemblyObj.Checked = true;

		chBoxAllowPar.Checked = m_userBnd.AllowParentObject;

		m_canChange = true;
	}
	/// <summary>
	/// Takes producer, currency and block by the combos' selected indexes, which match the ListMat
	/// indexes because updateCbo fills each combo from its list in order. Name, price, extra and
	/// the flags are not read here; their own leave and change handlers have already written them.
	/// </summary>
	void getUserBinding()
	{
		m_userBnd.Producer = m_producerList.getItem(cboProducer.SelectedIndex);
		m_userBnd.MeasureUnit = 4;
		m_userBnd.CurencyProp = ((CurrencyProp)m_currencyList.getItem(cboPrice.SelectedIndex));
		m_userBnd.Comment = edtComent.Text;
		m_userBnd.Code = edtCode.Text;
		
		if (cboBlock.SelectedIndex > -1)
			m_userBnd.Block = (BlockObject)m_blockList.getItem(cboBlock.SelectedIndex);
	}

	/// <summary>
	/// Paste follows m_canPast rather than the argument, so a held clipboard can still be pasted
	/// when a root is selected.
	/// </summary>
	void setButtonEnabled(bool en)
	{
		butDelete.Enabled = en;
		butRename.Enabled = en;
		butCut.Enabled = en;
		butCopy.Enabled = en;
		butPast.Enabled = m_canPast;
	}
	/// <summary>
	/// Enables or disables every field of the parameters panel. The price-type controls are enabled
	/// only if en is true and the binding is not a group.
	/// </summary>
	void setControlEnabled(bool en)
	{
		setControlEnabled(edtName, en);
		setControlEnabled(cboProducer, en);
		setControlEnabled(edtPrice, en);
		setControlEnabled(cboPrice, en);
		setControlEnabled(edtComent, en);
		setControlEnabled(cboBlock, en);

	    lblCaption.Enabled = en;
	    lblProducer.Enabled = en;
	    lblMesUnit.Enabled = en;
	    lblMesUnitValue.Enabled = en;
	    lblPrice.Enabled = en;
	    lblComent.Enabled = en;
	    lblBlock.Enabled = en;
	    butProdEdit.Enabled = en;
	    butBlockEdit.Enabled = en;
	    butBlockDel.Enabled = en;

		setTypeControlsEnabled(en & !m_userBnd.GroupObject);

		if (m_userBnd.GroupObject)
		{
			edtPrice.Text = string.Empty;
			edtExtra.Text = string.Empty;
		}
	}
	/// <summary>
	/// Disabled input controls get the Control background, enabled ones the Window background.
	/// </summary>
	void setControlEnabled(Control ctrl, bool en)
	{
		Color color = SystemColors.Control;
		if (en == true)
			color = SystemColors.Window;
  		ctrl.BackColor = color;
		ctrl.Enabled = en;
	}

	/// <summary>
	/// Items are the ToString texts of the list objects in list order, so a combo index equals the
	/// ListMat index. When the earlier selection is not found, the last item is selected; with no
	/// items that index is -1.
	/// </summary>
	void updateCbo(ComboBox cbo, ListMat list)
	{
		if ((list == null) || (list.ItemsCount < 0))	return;
		
		cbo.BeginUpdate();
		cbo.Items.Clear();
		
		object selectedItem = cbo.SelectedItem;
		List<ListObject> objList = list.List;
		for (int i = 0; i < objList.Count; i++) 
		{
		  ListObject objLabel = objList[i];
		  cbo.Items.Add(objLabel.ToString());
		}
		cbo.SelectedItem = selectedItem;
		if ((selectedItem == null) || (cbo.Items.IndexOf(selectedItem) == -1))
			cbo.SelectedIndex = cbo.Items.Count - 1;

		cbo.EndUpdate();
	}

	/// <summary>
	/// Adds one to usedCount (up) or subtracts one from it on the binding's producer, currency,
	/// block and each of its operations; any reference that is null is skipped.
	/// </summary>
	void updateVisualParam(UserBinding bnd, bool up)
	{
		int sign = up ? 1 : -1;
		if (bnd.Producer != null)
			bnd.Producer.usedCount += sign;
		
		if (bnd.CurencyProp != null)
			bnd.CurencyProp.usedCount += sign;
		
		if (bnd.Block != null)
			bnd.Block.usedCount += sign;
		
		for (int i = 0; i < bnd.OperationCount; i++ )
		{
			bnd.getOperation(i).operation.usedCount += sign;
		}
	}
	/// <summary>
	/// For one binding, if no view node still uses its block, queues the block name in delList and
	/// offers to delete the block file and its image. The dialog's Yes means yes to all, Ignore no
	/// to all, and OK this file only. The to-all flags persist over the whole recursive delete and
	/// are reset by butDelete_click.
	/// </summary>
	void DelChild(BindingTreeNode bndTreeNode, List<string> delList)
	{
		if (bndTreeNode == null || bndTreeNode.Data == null)
			return;

		var boundUnit = bndTreeNode.Data as UserBinding;
		if(boundUnit == null)
			return;

		var blockObj = boundUnit.Block;

		if (blockObj == null)
			return; //если в исходном дереве бинда нет блоков

	    string blockObjName = blockObj.Name;

        var lo = m_blockList.findObject(blockObjName);
        var list = CountUsed(lo);
        if (list.Count > 0)
            return;
        if ( !delList.Contains(blockObjName) )
            delList.Add(blockObjName);

		string fullName = PATH + blockObjName;
        if (File.Exists(fullName))
        {
            // Starts as Retry so that when a to-all answer is already set and no dialog is shown,
            // only _yesAll decides.
            DialogResult result = DialogResult.Retry;
            if ( !_yesAll && !_noAll)
            {
                var msgBox = new fo.ui.MessageBoxEx();
                result = msgBox.show(fullName, foStrings.ID_DELETE_BLOCK);
                if (result == DialogResult.Yes)  // Yes to All
                    _yesAll = true;
                else if (result == DialogResult.Ignore) // No to all
                    _noAll = true;
            }
            if (_yesAll || result == DialogResult.OK)
            {
                File.Delete(fullName);
            }
        }

        string imageName = BindingUtil.getImageName(PATH, blockObjName);
        if (File.Exists(imageName))
        {
            DialogResult result = DialogResult.Retry;
            if (!_yesAll && !_noAll)
            {
                var msgBox = new fo.ui.MessageBoxEx();
                result = msgBox.show(imageName, foStrings.ID_DELETE_IMAGE);
                if (result == DialogResult.Yes)  // Yes to All
                    _yesAll = true;
                else if (result == DialogResult.Ignore) // No to all
                    _noAll = true;
            }
            if (_yesAll ||result == DialogResult.OK)
            {
                try
                {
                    // Both the form's preview and the parent's preview are cleared before the
                    // image file goes, and any failure while deleting it is ignored.
                    bndPreview.setImagePath(string.Empty);
                    _parent.ClearPreviewImage();
                    File.SetAttributes(imageName, FileAttributes.Archive);
                    File.Delete(imageName);
                }
                catch (Exception)
                {
                }
            }
        }
	}

    /// <summary>
    /// _yesAll and _noAll hold the to-all answers of the current delete. fromClip is set while a
    /// cut deletes its source, which skips the confirmation and all block file removal.
    /// </summary>
    bool _yesAll, _noAll;
    bool fromClip;

	/// <summary>
	/// Walks folders down to their bindings and calls DelChild for each. It does nothing during a
	/// cut or after a no-to-all answer.
	/// </summary>
	void DelChilds(BindingTreeNode bndTreeNode, List<string> delList)
	{
		if (_noAll || fromClip)
			return;

		if (bndTreeNode.isFolder)
		{
			for (BindingTreeNode child = bndTreeNode.FirstNode; child != null; child = child.NextNode)
			    DelChilds(child, delList);
			return;
		}
		//delete files
		DelChild(bndTreeNode, delList);
	}
	/// <summary>
	/// Releases the usage counts of every binding at or below the node: a leaf node releases its
	/// own, a folder recurses into its children.
	/// </summary>
	void updateVisualParam(BindingTreeNode bndTreeNode)
	{
	    if (bndTreeNode == null) return;
        int count = bndTreeNode.getNodeCount();
        if (count == 0) 
		{ 
			if (!bndTreeNode.isFolder)
				updateVisualParam(bndTreeNode.Data, false);
			return;
		}
	
		for (BindingTreeNode child = bndTreeNode.FirstNode; child != null; child = child.NextNode)
		{
			if (!child.isFolder)
				updateVisualParam(child.Data, false);
			else 
				updateVisualParam(child);
		}
	}
	/// <summary>
	/// Deep-copies the subtree: every binding is copied into a new UserBinding, and the references
	/// of each copy are counted up or down by up. Folders carry no data here; only their children
	/// are copied.
	/// </summary>
	void copyMatTreeNode(BindingTreeNode from, BindingTreeNode to, bool up)
	{
		if (!from.isFolder)
		{
			UserBinding bnd = new UserBinding(from.Data);
			updateVisualParam(bnd, up);
			to.Data = bnd;
		}
		for (BindingTreeNode child = from.FirstNode; child != null; child = child.NextNode)
		{
			BindingTreeNode newNode = new BindingTreeNode(child.Name);
			to.addNode(newNode);
			copyMatTreeNode(child, newNode, up);
		}
	}
	/// <summary>
	/// Sets CountUsed to 0 on every binding in the subtree, so pasted copies start with no recorded
	/// uses.
	/// </summary>
	void resetUsedCount(BindingTreeNode node)
	{
		if (!node.isFolder)
			node.Data.CountUsed= 0;

		for (BindingTreeNode child = node.FirstNode; child != null; child = child.NextNode)
		{
			resetUsedCount(child);
		}
	}
	/// <summary>
	/// Finds the data node of the selection: an item by find(name, m_treePath), a folder by getNode
	/// with its name appended; for example, path {"A","B"} and folder "C" give {"A","B","C"}. The
	/// previous clipboard's counts are released and the new copy's are counted.
	/// </summary>
	void toClipboard()
	{
		TreeNode node = treeViewBnd.SelectedNode;
		string name = node.Text;
		BindingTreeNode bndTreeNode;
		if (node.ImageIndex == ITEM_IDX)
			bndTreeNode = m_curTree.find(name, m_treePath);
		else 
		{
			string[] newPath;
			if (m_treePath != null)
			{
				newPath = new string[m_treePath.Length + 1];
				int k;
				for (k = 0; k < m_treePath.Length; k++) newPath[k] = m_treePath[k];
				newPath[k] = name;
			}
			else
			{
				string[] ss = { name };
				newPath = ss;
			}
			bndTreeNode = m_curTree.getNode(newPath);
		}
		if (m_clipboard != null)
			updateVisualParam(m_clipboard);
		m_clipboard = new BindingTreeNode(bndTreeNode.Name);
		copyMatTreeNode(bndTreeNode, m_clipboard, true);
		m_canPast = true;
		butPast.Enabled = true;
	}

	/// <summary>
	/// Clears the FOLDER bit only if it is set; for example, componentry | FOLDER gives
	/// componentry, and a type without the bit comes back unchanged.
	/// </summary>
	int getMainType(int type)
	{
		if (BndNodeType.containThisType(type, BndNodeType.FOLDER))
		{
			return (type ^ BndNodeType.FOLDER);
		}
		return type;
	}

	/// <summary>
	/// Pastes into the selected folder, or into the parent of the selected item right after it;
	/// with no selection the first root is used. A clipboard folder's path gets its own name as the
	/// last entry so getNode can check for a clash; for example, path {"A"}, folder "B" selected
	/// and clipboard folder "C" give {"A","B","C"}.
	/// </summary>
	bool fromClipboard(BindingTreeNode clipboard)
	{
		BndTreeNode selNode = getBndTreeNode(treeViewBnd.SelectedNode);
		if (selNode == null)	
			selNode = getBndTreeNode(treeViewBnd.Nodes[0]);
		
		int selectedNodeType = selNode.NodeType;
		bool selectedTypeIsFolder = BndNodeType.containThisType(selectedNodeType, BndNodeType.FOLDER);
		
		int selectedInd = 0;

		string[] clippedPath;
		int oldPathLength = 0;
		if (m_treePath != null)
			oldPathLength = m_treePath.Length;
			
		if (selectedTypeIsFolder)
		{
			int i = 0;
			int addLength = clipboard.isFolder ? 2 : 1;
			clippedPath = new string[oldPathLength + addLength];
			for (; i < oldPathLength; i++) 
				clippedPath[i] = m_treePath[i];
			clippedPath[i] = selNode.Text;
		}
		else
		{
			if (clipboard.isFolder)
			{
				clippedPath = new string[oldPathLength + 1];
					
				for (int i = 0; i < oldPathLength; i ++)
					clippedPath[i] = m_treePath[i];
		
			}
			else 
				clippedPath = m_treePath;
		}

		BindingTreeNode bndTreeNode;
		if (clipboard.isFolder)
		{
			clippedPath[clippedPath.Length - 1] = clipboard.Name;
			bndTreeNode = m_curTree.getNode(clippedPath);
		}
		else
			bndTreeNode = m_curTree.find(clipboard.Name, clippedPath);

		// A null result means no clash. For a folder the added last entry is dropped again so
		// clippedPath names the parent; for example, {"A","B","C"} becomes {"A","B"}.
		if (bndTreeNode == null)
		{
			int mainType = getMainType(selectedNodeType);
			if (clipboard.isFolder)
			{
				string[] ss = new string[clippedPath.Length - 1];
				int i;
				for (i = 0; i < ss.Length; i++) ss[i] = clippedPath[i];
				clippedPath = ss;
			}			

			BindingTreeNode parentNode = m_curTree.getNode(clippedPath);
			BindingTreeNode newBindingNode = new BindingTreeNode(clipboard.Name);
			copyMatTreeNode(clipboard, newBindingNode, true);
			// The pasted copy is counted once more in usedCount but starts with a CountUsed of
			// zero.
			resetUsedCount(newBindingNode);

			BndTreeNode newBndNode = new BndTreeNode(clipboard.Name);
			newBndNode.NodeData = newBindingNode.Data;
			if (clipboard.isFolder)
			{
				BindingUtil.setNodeImageIndex(newBndNode, (int)CLOSE_FOLDER_IDX);
				newBndNode.NodeType = mainType | BndNodeType.FOLDER;
			}
			else
			{
				BindingUtil.setNodeImageIndex(newBndNode, (int)ITEM_IDX);
				newBndNode.NodeType = mainType;
			}
				
			createTree(newBndNode, newBindingNode, mainType);

			// A selected folder receives the copy as its last child; a selected item gets it right
			// after itself, with the same index used in the data tree and in the view.
			if (selectedTypeIsFolder)
			{
				parentNode.addNode(newBindingNode);
				selNode.Expand();
				selNode.Nodes.Add(newBndNode);
			}
			else
			{
				selectedInd = selNode.Index + 1;
				parentNode.insertNode(selectedInd, newBindingNode);
				selNode.Parent.Nodes.Insert(selectedInd,newBndNode); 
			}

			treeViewBnd.SelectedNode = newBndNode;
			m_isEdited = true;
			return true;
		}

		// Reached only when the target level already holds an item or folder with the clipboard's
		// name.
		MessageBox.Show(this, msg[5], msg[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);

		return false;			
	}

	/// <summary>
	/// Uses the comment from bCAD.blockComment, or the file name without its extension when that is
	/// empty; for example, "C:\blocks\hinge.mcr" gives "hinge".
	/// </summary>
	string getBlockComment(string blockName)
	{
		string s = bCAD.blockComment(blockName);
					
		if (string.IsNullOrEmpty(s))
		{
			string ext = Path.GetExtension(blockName);
			s = Path.GetFileName(blockName);
			s = s.Substring(0, s.Length - ext.Length);
		}
		return s;
	}

	/// <summary>
	/// Places the shared edtNorm text box over the given column of the selected row and starts
	/// editing there. The list view position is converted to form coordinates through screen
	/// coordinates, and the width is cut back when the column runs past the visible area. Returns
	/// the row index, or -1 when no row is selected.
	/// </summary>
	int showNormEdit(ListView lv, TabPage tp, int column)
	{
		if (lv.SelectedItems.Count < 1)	return -1;
		
		ListViewItem item = lv.SelectedItems[0];
		int ind = item.Index;

		lv.EnsureVisible(ind);
		
		Point point = PointToClient(tp.PointToScreen(lv.Location));
		int left = point.X + 2;
		int top = point.Y + 1;

		int width = 0;
		Rectangle itemRect = lv.GetItemRect(ind, ItemBoundsPortion.Label);
		Rectangle lvRect = lv.DisplayRectangle;
		width = lv.Columns[column].Width;

		if ((itemRect.X + itemRect.Width > 0) && ((itemRect.X + itemRect.Width) < lvRect.Width))
			left += itemRect.X + itemRect.Width;
		top += itemRect.Y - (edtNorm.Height - itemRect.Height) / 2;
		if ((left + width) > lvRect.Width || ((itemRect.X + itemRect.Width + lv.Columns[1].Width) < 0))
			width = lvRect.Width - left + lv.Left;
		else if ((itemRect.X + itemRect.Width) < 0)
			width += (itemRect.X + itemRect.Width);
        
		string normVal = item.SubItems[column].Text;
        edtNorm.Width = width;
        edtNorm.Location = new Point(left, top);
		edtNorm.Text = normVal;
        edtNorm.SelectAll();
		edtNorm.Visible = true;
		edtNorm.Focus();
		return ind;
	}

	/// <summary>
	/// Selects in listBoxOp the operation of the first selected row, but only when the current
	/// binding holds an operation whose text matches that row.
	/// </summary>
	void setSelectedOperation()
	{
		ListViewItem[] item = new ListViewItem[lVBndOp.SelectedItems.Count];
		lVBndOp.SelectedItems.CopyTo(item, 0);
		if (item == null || item.Length == 0)	return;

		for (int i = 0; i < m_userBnd.OperationCount; i++)
		{
			AccOperationProp accOperProp = m_userBnd.getOperation(i);
			if (accOperProp == null || accOperProp.operation == null)	continue; 
			if (string.CompareOrdinal(accOperProp.operation.ToString(), item[0].Text) == 0)
			{
				listBoxOp.SelectedItem = item[0].Text;		
				return;
			}
		}
	}

	/// <summary>
	/// Same as updateCbo, except that an empty list leaves the box as it is.
	/// </summary>
	void updateListBox(ListBox box, ListMat list)
	{
		if ((list == null) || (list.ItemsCount == 0))	return;
		
		box.BeginUpdate();
		box.Items.Clear();
		
		object selectedItem = box.SelectedItem;
		List<ListObject> objList = list.List;
		for (int i = 0; i < objList.Count; i++) 
		{
		  ListObject objLabel = objList[i];
		  box.Items.Add(objLabel.ToString());
		}
		box.SelectedItem = selectedItem;
		if ((selectedItem == null) || (box.Items.IndexOf(selectedItem) == -1))
			box.SelectedIndex = box.Items.Count - 1;

		box.EndUpdate();
	}

	/// <summary>
	/// Refills lVBndOp with the binding's operations in the binding's own sorted order. Nothing is
	/// listed for noOp, a missing binding or a binding without operations.
	/// </summary>
	void setMaterialOp(bool noOp)
	{
		lVBndOp.BeginUpdate();
		lVBndOp.Items.Clear();

		if (noOp || m_userBnd == null || m_userBnd.OperationCount == 0)
		{
			lVBndOp.EndUpdate();
			return;
		}

		m_userBnd.Sort();

		var operList = m_userBnd.List; 
        foreach (var accOperProp in operList) 
		{
			if (accOperProp == null || accOperProp.operation == null)
				continue;
			
			ListViewItem item;
            // The norm is shown with five decimals. The name is inserted as subitem 0 so the
            // columns run name, norm, unit as labelled in setLanguage, and edtNorm_leave writes
            // norms back to subitem 1.
            string[] items = { Round.round(accOperProp.normValue, 5), MeasureUnits.getMeasureUnitsText(accOperProp.operation.measure) };
            item = new ListViewItem(items);
		    item.SubItems.Insert(0, new ListViewItem.ListViewSubItem(item, accOperProp.operation.Name));
			lVBndOp.Items.Add(item);
		}
		lVBndOp.EndUpdate();
	}

	void setNoOperation()
	{
		setMaterialOp(true);
	}

	/// <summary>
	/// Returns null for anything that is not a BndTreeNode, so callers must check.
	/// </summary>
	BndTreeNode getBndTreeNode(TreeNode node)
	{
		if (node is BndTreeNode)
			return (BndTreeNode)node;
		return null;
	}
	/// <summary>
	/// Adds both view roots to tv and re-expands them from their ImageIndex marks. A tree node can
	/// sit in only one TreeView, which is why tabCtrlParam_selectedIndexChanged clears the other
	/// view first.
	/// </summary>
	void setNodesToViews(TreeView tv)
	{
		// Under Mono a dialog shown by this one disables it (EnabledChanged): the nodes are already in this view.
		if (m_cViewNode.TreeView == tv) return;
		tv.BeginUpdate();
		if (!m_salonMode) 
		{
			tv.Nodes.Add(m_aViewNode);
			expandTreeNode(m_aViewNode);
		}
		tv.Nodes.Add(m_cViewNode);
		expandTreeNode(m_cViewNode);
		tv.EndUpdate();
	}
	/// <summary>
	/// Same lookup as toClipboard, except that the folder test uses the FOLDER type bit instead of
	/// ImageIndex.
	/// </summary>
	BindingTreeNode getSelectedBindingTreeNode()
	{
		BndTreeNode node = getBndTreeNode(treeViewBnd.SelectedNode);
		string name = node.Text;
		BindingTreeNode bndTreeNode;
		if (BndNodeType.containThisType(node.NodeType, BndNodeType.FOLDER)) //folder
		{
			string[] newPath;
			if (m_treePath != null)
			{
				newPath = new string[m_treePath.Length + 1];
				int k;
				for (k = 0; k < m_treePath.Length; k++) newPath[k] = m_treePath[k];
				newPath[k] = name;
			}
			else
			{
				string[] ss = { name };
				newPath = ss;
			}
			bndTreeNode = m_curTree.getNode(newPath);
		}
		else
			bndTreeNode = m_curTree.find(name, m_treePath);
		return bndTreeNode;
	}
	/// <summary>
	/// The image swap is what records expansion for expandTreeNode and expandAfterSort.
	/// </summary>
	private void treeViewBnd_beforeCollapse(object source, TreeViewCancelEventArgs e)
	{
		BindingUtil.setNodeImageIndex(e.Node, CLOSE_FOLDER_IDX);
	}
	private void treeViewBnd_beforeExpand(object source, TreeViewCancelEventArgs e)
	{
		BindingUtil.setNodeImageIndex(e.Node, OPEN_FOLDER_IDX);
	}
	/// <summary>
	/// Handles selection in both views. It sets m_treePath and picks the data tree from the node's
	/// type. Roots cannot be deleted, renamed, cut or copied, so those buttons are disabled when
	/// there is no parent.
	/// </summary>
	private void treeViewBnd_beforeSelect(object source, TreeViewCancelEventArgs e)
	{
		BndTreeNode node = getBndTreeNode(e.Node);
		m_treePath = BindingUtil.getFullNodePath(node.Parent);
		
		int pageInd = tabCtrlParam.SelectedIndex;
		int nodeType = node.NodeType;
		m_curTree = BndNodeType.isArbitraryType(nodeType)? m_aTree: m_cTree;
		
		setButtonEnabled(node.Parent != null);
		if (BndNodeType.containThisType(nodeType, BndNodeType.FOLDER))
		{
			if (pageInd == 1) setNoOperation();
		}
		else
		{
			// Parameters page: edits go to a copy until butSet_click saves them. Operations page:
			// the node's own binding is edited directly, and for a group no operations are listed.
			m_userBnd = (UserBinding)node.NodeData;
			if (pageInd == 0)
			{
				m_userBnd = new UserBinding(m_userBnd);
				setUserBinding();
			}
			else
			{
				setMaterialOp(m_userBnd.GroupObject);
				butSetOp.Enabled = listBoxOp.Items.Count > 0 && listBoxOp.SelectedIndex >= 0;
			}
		}
		
		var prev = e.Node.PrevNode;
		var next = e.Node.NextNode;
		int len = m_treePath != null? m_treePath.Length: 0;

		// Moving is offered only below root level and only toward an existing sibling.
		bool canUp = len > 0 && prev != null;
		bool canDown = len > 0 && next != null;
		btnMoveUp.Enabled = canUp;
		btnMoveDown.Enabled = canDown;
	}
	/// <summary>
	/// Asks for confirmation unless a cut is in progress, then finds the data node the same way
	/// toClipboard does. The view node is removed before DelChilds runs, so CountUsed no longer
	/// sees the deleted bindings when it decides which blocks are now unused.
	/// </summary>
	private void butDelete_click(object source, EventArgs e)
	{
	    BndTreeNode node = getBndTreeNode(treeViewBnd.SelectedNode);
		int nodeType = node.NodeType;
		bool isFolder = BndNodeType.containThisType(nodeType, BndNodeType.FOLDER);
	    if (!fromClip)
	    {
	        string tip = isFolder ? msg[8] : msg[6];
	        if (MessageBox.Show(this, tip + node.Text,
	            Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
	            return;
	    }
        BindingTreeNode bndTreeNode;
		if (isFolder)
		{
			string[] newPath;
			if (m_treePath != null)
			{
				newPath = new string[m_treePath.Length + 1];
				int k;
				for (k = 0; k < m_treePath.Length; k++) newPath[k] = m_treePath[k];
				newPath[k] = node.Text;
			}
			else
			{
				string[] ss = { node.Text };
				newPath = ss;
			}
			bndTreeNode = m_curTree.getNode(newPath);
		}
		else
			bndTreeNode = m_curTree.find(node.Text, m_treePath);

		List<ListObject> blockList = m_blockList.List;


		TreeNode nodeParent = node.Parent;
		node.Remove();
		updateVisualParam(bndTreeNode);

	    var delList = new List<string>();
	    DelChilds(bndTreeNode, delList);
	    // Resets the to-all answers so the next delete asks again.
	    _yesAll = _noAll = false;

		bndTreeNode.remove();
		// A folder left empty gets collapsed.
		if (nodeParent.GetNodeCount(false) == 0) 
			SupportClass.InvokeMethodAsVirtual(nodeParent, "Collapse");

	    // Block names queued by DelChild leave both m_blockList and the combo; a combo index is a
	    // list index because fillBlockCbo fills the combo from the list in order.
	    foreach (var blockName in delList)
	    {
            int count = cboBlock.Items.IndexOf(blockName);
	        var lo = m_blockList.getItem(count);
	        blockList.Remove(lo);
            if (count >= 0)
                cboBlock.Items.RemoveAt(count);
	    }

        
        butBlockDel.Enabled = btInsBlock.Enabled = cboBlock.Items.Count > 0;
		m_isEdited = true;
	}

	/// <summary>
	/// Asks for a folder name with the shared rename dialog under a temporary caption. With a
	/// folder selected, the new folder is appended inside it; with an item selected, it is inserted
	/// at that item's index in the same parent. For example, path {"A"}, selected folder "B" and
	/// name "N" give {"A","B","N"}, and the parent {"A","B"}.
	/// </summary>
	private void butFolder_click(object source, EventArgs e)
	{
		if (m_renameForm == null)
		    m_renameForm = new RenameForm();

		string lastText = m_renameForm.Text;
		m_renameForm.Text = msg[4];
		BindingUtil.setModalFormLocation(m_renameForm, this);

		if (m_renameForm.ShowDialog(this) == DialogResult.OK)
		{
			string[] newPath;
			// canceled stays true when an item is selected, and it then selects the insert-beside
			// branch further down.
			bool canceled = true;
			string name = m_renameForm.NameString;
			BndTreeNode node = getBndTreeNode(treeViewBnd.SelectedNode);
			
			int nodeType = node.NodeType;
			if (BndNodeType.containThisType(nodeType, BndNodeType.FOLDER))
			{
				if (m_treePath != null)
				{
					newPath = new string[m_treePath.Length + 2];
					int k;
					for (k = 0; k < m_treePath.Length; k++) newPath[k] = m_treePath[k];
					newPath[k++] = node.Text;
					newPath[k] = name;
				}
				else
				{
					string[] ss = { node.Text, name };
					newPath = ss;
				}
				canceled = false;
			}
			else if (m_treePath != null)
			{
				newPath = new string[m_treePath.Length + 1];
				int k;
				for (k = 0; k < m_treePath.Length; k++) newPath[k] = m_treePath[k];
				newPath[k] = name;
			}
			else
			{
				string[] ss = { name };
				newPath = ss;
			}
		
			BindingTreeNode bndTreeNode = m_curTree.getNode(newPath);
			// Any existing item or folder at that path blocks creation with the duplicate-name
			// warning.
			if (bndTreeNode != null)
			{
				MessageBox.Show(this, msg[5], msg[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);
				m_renameForm.Text = lastText;
				return;
			}
			bndTreeNode = new BindingTreeNode(name);
            BndTreeNode bndNode = new BndTreeNode(name, (int)CLOSE_FOLDER_IDX, (int)CLOSE_FOLDER_IDX);
			
			bndNode.NodeData = bndTreeNode;
			
			
			// Keeps the selected node's main type, arbitrary or componentry, and adds the FOLDER
			// bit.
			bndNode.NodeType = nodeType | BndNodeType.FOLDER;
			
			// Drops the last entry, the new name, to address the parent in the data tree.
			string[] path = new string[newPath.Length - 1];
			for (int i = 0; i < path.Length; i++) path[i] = newPath[i];

			BindingTreeNode parentNode = m_curTree.getNode(path);
			if (canceled)
			{
				int ind = node.Index;
				parentNode.insertNode(ind, bndTreeNode);
				node.Parent.Nodes.Insert(ind, bndNode);
			}
			else
			{
				parentNode.addNode(bndTreeNode);

				node.Nodes.Add(bndNode);
				node.Expand();
			}
			m_isEdited = true;
		}
		m_renameForm.Text = lastText;
	}

	/// <summary>
	/// Renames the selected folder or binding in the data tree and in the view. It first checks
	/// that the new name is free at the same level, then finds the node again by its old name. For
	/// a binding, the name box and m_userBnd get the new name as well.
	/// </summary>
	private void butRename_click(object source, EventArgs e)
	{
		if (m_renameForm == null)
		    m_renameForm = new RenameForm();
		BindingUtil.setModalFormLocation(m_renameForm, this);

		BndTreeNode node = getBndTreeNode(treeViewBnd.SelectedNode);
        int nodeType = node.NodeType;
	    string lastName = node.Text;
		m_renameForm.setNameString(lastName);

		if (m_renameForm.ShowDialog(this) == DialogResult.OK)
		{
			string name = m_renameForm.NameString;
			BindingTreeNode bndTreeNode;
			string[] newPath;
			if (BndNodeType.containThisType(nodeType, BndNodeType.FOLDER))
			{
				if (m_treePath != null)
				{
					newPath = new string[m_treePath.Length + 1];
					int k;
					for (k = 0; k < m_treePath.Length; k++) newPath[k] = m_treePath[k];
					newPath[k] = name;
				}
				else
				{
					string[] ss = { name };
					newPath = ss;
				}
				bndTreeNode = m_curTree.getNode(newPath);
			}
			else
			{
			    // The extra slot is left empty here; the item branch below uses find and never
			    // reads it.
			    newPath = new string[m_treePath.Length + 1];
				for (int i = 0; i < m_treePath.Length; i++) newPath[i] = m_treePath[i];
				bndTreeNode = m_curTree.find(name, m_treePath);
			}
		
			if (bndTreeNode != null)
			{
			    MessageBox.Show(this, msg[5], msg[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
            // ImageIndex below ITEM_IDX marks a folder, reached by its old name in the last path
            // slot.
            if (node.ImageIndex < ITEM_IDX)
            {
                newPath[newPath.Length - 1] = lastName;
                bndTreeNode = m_curTree.getNode(newPath);
            }
            else
                bndTreeNode = m_curTree.find(lastName, m_treePath);
			bndTreeNode.Name = name;
			node.Text = name;
			if (!BndNodeType.containThisType(nodeType, BndNodeType.FOLDER))
			{
				edtName.Text = name;
				m_userBnd.setName(name);
			}

			m_isEdited = true;
		}
	}

	/// <summary>
	/// Copies to the clipboard, then deletes the source with fromClip set, which skips the prompt
	/// and block file removal because the clipboard copy still refers to those blocks. The copy
	/// added one use to each reference and the delete took one away, so the counts come out
	/// unchanged.
	/// </summary>
	private void butCut_click(object source, EventArgs e)
	{
		toClipboard(); 
        fromClip = true;
		butDelete_click(source, e);
        fromClip = false;
		m_isEdited = true;
	}

	private void butCopy_click(object source, EventArgs e)
	{
		toClipboard();
	}

	private void butPast_click(object source, EventArgs e)
	{
		fromClipboard(m_clipboard);
	} 

	/// <summary>
	/// Saves m_userBnd into the tree; a block must be chosen first. The target level is the
	/// selected folder, or the parent of the selected item. If that level has no binding of this
	/// name, a new node is added; otherwise the existing one is overwritten with copyFrom.
	/// </summary>
	private void butSet_click(object source, EventArgs e)
	{
		if (cboBlock.SelectedIndex == -1)
		{
			MessageBox.Show(this, msg[3], msg[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return;
		}
		BndTreeNode node = getBndTreeNode(treeViewBnd.SelectedNode);
		if (node == null) return;

		int nodeType = node.NodeType;
		int selectedInd = 0;
		
		bool selectedTypeIsFolder = BndNodeType.containThisType(nodeType, BndNodeType.FOLDER);
		string[] newPath = m_treePath; 
		if (selectedTypeIsFolder)
		{
			if (m_treePath != null)
			{
				int i = 0;
				newPath = new string[m_treePath.Length + 1];
				for (; i < m_treePath.Length; i++) 
					newPath[i] = m_treePath[i];
				newPath[i] = node.Text;
			}
			else
			{
				string[] ss = { node.Text };
				newPath = ss;
			}
		}
		
		// Which branch runs depends only on whether a binding with this name already exists at the
		// target level.
		BindingTreeNode bndTreeNode  = m_curTree.find(m_userBnd.Name, newPath);
        if (bndTreeNode == null)
        {
            bndTreeNode = m_curTree.getNode(newPath);
            getUserBinding();

            m_userBnd.CountUsed = 0;
            BindingTreeNode bindingNode = new BindingTreeNode(m_userBnd.Name);
            // The edited object itself goes into the tree. Selecting the new node afterwards runs
            // treeViewBnd_beforeSelect, which replaces m_userBnd with a fresh copy, so later edits
            // do not reach the stored binding.
            bindingNode.Data = m_userBnd;

            BndTreeNode newBndNode = new BndTreeNode(m_userBnd.Name, ITEM_IDX, ITEM_IDX);
            newBndNode.NodeData = m_userBnd;
            newBndNode.NodeType = getMainType(nodeType);
            // Tag carries the binding for findInNode, CheckNode and the operation walkers, which
            // read Tag rather than NodeData.
            newBndNode.Tag = m_userBnd;

            if (selectedTypeIsFolder)
            {
                if (bndTreeNode.getNodeCount() == 0)
                    bndTreeNode.addNode(bindingNode);
                else
                    bndTreeNode.insertNode(0, bindingNode);

                node.Expand();
                node.Nodes.Insert(0, newBndNode);
            }
            else
            {
                selectedInd = node.Index;
                // Inserted right after the selected item, or appended when the item is last.
                if (selectedInd + 1 < node.Parent.Nodes.Count)
                {
                    selectedInd++;
                    bndTreeNode.insertNode(selectedInd, bindingNode);
                    node.Parent.Nodes.Insert(selectedInd, newBndNode);
                }
                else
                {
                    bndTreeNode.addNode(bindingNode);
                    node.Parent.Nodes.Add(newBndNode);
                }
            }

            treeViewBnd.SelectedNode = newBndNode;
			if (m_userBnd.Producer != null)
				m_userBnd.Producer.usedCount++;
			if (m_userBnd.CurencyProp != null)
				m_userBnd.CurencyProp.usedCount++;
			if (m_userBnd.Block != null)
				m_userBnd.Block.usedCount++;
		}
		else
		{
			// Before getUserBinding runs, the copy still holds the references it was loaded with.
			// Decrementing first and incrementing afterwards therefore moves one use from the old
			// producer, currency and block to the newly chosen ones.
			selectedInd = node.Index;

			if (m_userBnd.Producer != null)
				m_userBnd.Producer.usedCount--;
			if (m_userBnd.CurencyProp != null)
				m_userBnd.CurencyProp.usedCount--;
			if (m_userBnd.Block != null)
				m_userBnd.Block.usedCount--;
			m_userBnd.setPath(newPath);
			getUserBinding();
			bndTreeNode.Data.copyFrom(m_userBnd);
			if (m_userBnd.Producer != null)
				m_userBnd.Producer.usedCount++;
			if (m_userBnd.CurencyProp != null)
				m_userBnd.CurencyProp.usedCount++;
			if (m_userBnd.Block != null)
				m_userBnd.Block.usedCount++;
			if (selectedTypeIsFolder)
				treeViewBnd.SelectedNode = BindingUtil.findNode(node, m_userBnd.Name);
			else
				treeViewBnd.SelectedNode = node.Parent.Nodes[selectedInd];
		}

		m_isEdited = true;
	}

	/// <summary>
	/// Lets the user pick a block file and copies it and its companion files into the block folder.
	/// An existing block with the same name is replaced only after confirmation and then just
	/// reselected. A new block is added to m_blockList with its comment from getBlockComment,
	/// selected, used as the binding name and shown in the preview. Copy errors are traced, not
	/// raised.
	/// </summary>
	private void butBlockEdit_click(object source, EventArgs e)
	{
		FileSelector selector = new FileSelector(string.Empty, string.Empty, string.Empty, 
			2, true);
		string blockPath = selector.SelectFile();
		this.Activate();
		if (string.IsNullOrEmpty(blockPath))	return;

		string blockName = Path.GetFileName(blockPath);
		string blockDIR = Path.GetDirectoryName(blockPath) + '\\';

		bool has = m_blockList.findObject(blockName) != null;
		if (has && MessageBox.Show(this, msg[11], msg[0],
			MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)	return;

		Directory.CreateDirectory(PATH);
		try
		{
			if (has)
			{
				BindingUtil.deleteBlockFiles(PATH, blockName);
			}
			BindingUtil.copyBlockFiles(blockDIR, blockName, PATH, blockName);
		}
		catch (Exception ex)
		{
			baseDir.traceErrorMessage(ex); 			
		}
		if (has)
		{
			cboBlock.SelectedItem = blockName;
			return;
		}
		
		BlockObject block = new BlockObject(blockName, getBlockComment(blockPath));
		m_blockList.addItem(block);
		fillBlockCbo();
		
		int inds = cboBlock.FindStringExact(blockName);
		if (inds >= 0)
		{
			cboBlock.SelectedIndex = inds;
		}
		edtName.Text = block.comment;
		string image = BindingUtil.getImageName(PATH, blockName);
		if (image == null)
			image = m_noBndImgPath;
		bndPreview.setImagePath(image);
		m_isEdited = true;
	}

	/// <summary>
	/// Looks only at leaf nodes, including empty folders, and collects those whose UserBinding
	/// block name, or CommonBinding name, equals obj.Name. Only nodes present in the view trees are
	/// found.
	/// </summary>
	private void findInNode(TreeNode root, List<TreeNode> nodeList, ListObject obj)
	{
		if (root == null || obj == null) return;
		if (root.FirstNode != null)
		{
			for (TreeNode temp = root.FirstNode; temp != null; temp = temp.NextNode)
				findInNode(temp, nodeList, obj);
			return;
		}
        if (root.Tag == null)
			return;

        var ub = root.Tag as UserBinding;
        if (ub != null && ub.Block != null)
        {
            string name = ub.Block.Name;
            if (name == obj.Name)
            {
                nodeList.Add(root);
                return;
            }
	    }
        else
        {
            var cb = root.Tag as CommonBinding;
            if (cb == null)
                return;
            string name = cb.Name;
            if (name == obj.Name)
            {
			    nodeList.Add(root);
            }
		}
	}

    /// <summary>
    /// Scans both view trees; in salon mode m_aViewNode is null and findInNode returns at once for
    /// it.
    /// </summary>
    private List<TreeNode> CountUsed(ListObject obj)
	{
		List<TreeNode> list = new List<TreeNode>();

	    findInNode(m_aViewNode, list, obj);
	    findInNode(m_cViewNode, list, obj);
        
        return list;
	}

	/// <summary>
	/// Deletes the selected block's files and list entry when no view node uses it. Otherwise it
	/// lists the using paths and, on OK, marks them bold in place of the current marks. The check i
	/// &gt; 5 stops after seven paths; for example, ten users show seven paths and then "...".
	/// </summary>
	private void butBlockDel_click(object source, EventArgs e)
	{
        var blockObj = m_blockList.getItem(cboBlock.SelectedIndex);
        if (blockObj == null)
            return;
        var list = CountUsed(blockObj);

        if (list.Count == 0)
		{
            BindingUtil.deleteBlockFiles(PATH, blockObj.Name);
			m_blockList.removeItem(cboBlock.SelectedIndex);
			fillBlockCbo();
			m_isEdited = true;
			return;
		}
		string msgText = msg[10] + "\r\n\r\n";
	    for (int i = 0; i < list.Count; i++)
	    {
	        var node = list[i];
	        msgText += node.FullPath + "\r\n\r\n";
	        if (i > 5)
	        {
	            msgText += "...\r\n\r\n";
	            break;
	        }
	    }

	    var dialogResult = MessageBox.Show(this,
	        msgText, msg[0], MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
	    if (dialogResult == DialogResult.OK)
	    {
            OnCancelSearch(null, EventArgs.Empty);

            _findBindingList.AddRange(list);

            OnMarkBindings();
	    }
	}

	/// <summary>
	/// Clears the bold marks before closing, so the nodes handed back to the caller carry normal
	/// fonts.
	/// </summary>
	private void butOK_click(object source, EventArgs e)
	{
        OnCancelSearch(null, EventArgs.Empty);
        this.DialogResult = DialogResult.OK;
	}

	/// <summary>
	/// A trimmed, non-empty name is stored in m_userBnd. An empty one keeps focus on the box and
	/// shows the warning, and the binding keeps its previous name.
	/// </summary>
	private void edtName_leave(object source, EventArgs e)
	{
		string val = edtName.Text.Trim();
		if (val.Length > 0)
		{
			m_userBnd.setName(val);
			edtName.Text = val;
			return;
		}
		this.ActiveControl = edtName;
		MessageBox.Show(this, msg[1], msg[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);
	}

	/// <summary>
	/// Parses the text with ArithmeticParser and accepts any result that is a number of zero or
	/// more. Price is stored as entered; extra is entered as a percent and stored as a fraction, so
	/// 12.5 becomes 0.125. A rejected value on the parameters page returns focus with a warning; on
	/// the other page the stored values are put back in the boxes.
	/// </summary>
	private void edtDouble_leave(object source, EventArgs e)
	{
		var edtBox = (TextBox)source;
		string val = edtBox.Text;
		bool isOk = false;
		int tabIndex = tabCtrlParam.SelectedIndex;
		var parser = new ArithmeticParser();
		double d = parser.Parse(val);
		if (!double.IsNaN(d) && (d >= 0.0))
		{
			if (edtBox == edtPrice)
			{
				isOk = true;
				m_userBnd.Price = d;
				edtBox.Text = Round.round(d, 2);
			}
			else if (edtBox == edtExtra)
			{
				isOk = true;
				m_userBnd.Extra = d / 100.0;
				edtBox.Text = Round.round(d, 2);
			}
		}
		if (!isOk)
		{
			if (tabIndex != 0)
			{
				if (m_userBnd.GroupObject)
				{
					edtPrice.Text = string.Empty;
					return;
				}
				edtPrice.Text = Round.round(m_userBnd.Price, 2);
				edtExtra.Text = Round.round(m_userBnd.Extra * 100.0, 2);
			}
			else
			{
				this.ActiveControl = edtBox;
				edtBox.SelectAll();
				MessageBox.Show(this, msg[2], msg[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}

	private void nmuRename_click(object source, EventArgs e)
	{
		butRename_click(source, e);
	}

	private void mnuFolder_click(object source, EventArgs e)
	{
		butFolder_click(source, e);
	}

	private void mnuCut_click(object source, EventArgs e)
	{
		butCut_click(source, e);
	}

	private void mnuCopy_click(object source, EventArgs e)
	{
		butCopy_click(source, e);
	}

	private void mnuPaste_click(object source, EventArgs e)
	{
		butPast_click(source, e);
	}

	private void mnuDelete_click(object source, EventArgs e)
	{
		butDelete_click(source, e);
	}

	/// <summary>
	/// Swaps the selected node with its previous sibling in the view, then swaps the same two
	/// positions in the data parent through changeNodes. The data parent is found from m_treePath:
	/// by getNode when the view parent shows a folder image, otherwise by find on its last entry.
	/// </summary>
	void moveUp()
	{
		TreeNode node = treeViewBnd.SelectedNode;
		if (node.PrevNode == null || node.Parent == null)	return;
			
		int ind = node.Index;
		node = node.Parent;
		TreeNode upperNode = node.Nodes[ind-1];
		node.Nodes[ind-1].Remove();
		node.Nodes.Insert(ind, upperNode);

		BindingTreeNode bndTreeNode;
		if (node.ImageIndex < ITEM_IDX)
			bndTreeNode = m_curTree.getNode(m_treePath);
		else
		{
			string[] newPath = new string[m_treePath.Length - 1];
			for (int i = 0; i < newPath.Length; i++)
				newPath[i] = m_treePath[i];
			bndTreeNode = m_curTree.find(m_treePath[newPath.Length], newPath);

		}
		bndTreeNode.changeNodes(ind, ind - 1);

		// The move buttons are re-evaluated from the selected node's new neighbours.
		node = treeViewBnd.SelectedNode;

		btnMoveUp.Enabled = node.PrevNode != null;
		btnMoveDown.Enabled = node.NextNode != null;
		
		m_isEdited = true;
	}
	private void mnuMoveUp_click(object source, EventArgs e)
	{
		moveUp();
	}

	/// <summary>
	/// Mirror of moveUp, swapping with the next sibling; positions ind and ind + 1 are swapped in
	/// the data parent.
	/// </summary>
	void moveDown()
	{
		TreeNode node = treeViewBnd.SelectedNode;
		if (node.NextNode == null) return;

		int ind = node.Index;
		node = node.Parent;
		TreeNode downNode = node.Nodes[ind+1];
		node.Nodes[ind+1].Remove();
		node.Nodes.Insert(ind, downNode);

		BindingTreeNode bndTreeNode;
		if (node.ImageIndex < ITEM_IDX)
			bndTreeNode = m_curTree.getNode(m_treePath);
		else
		{
			string[] newPath = new string[m_treePath.Length -1];
			for (int i = 0; i < newPath.Length; i++)
				newPath[i] = m_treePath[i];
			bndTreeNode = m_curTree.find(m_treePath[newPath.Length], newPath);

		}
		bndTreeNode.changeNodes(ind, ind + 1);

		node = treeViewBnd.SelectedNode;

		btnMoveUp.Enabled = node.PrevNode != null;
		btnMoveDown.Enabled = node.NextNode != null;
		
		m_isEdited = true;		
	}

	private void mnuMoveDown_click(object source, EventArgs e)
	{		
		moveDown();
	}

	/// <summary>
	/// The menu copies the enabled state of the matching buttons. Move items are allowed only below
	/// root level: up when the node is not first, down when at least one sibling follows it.
	/// </summary>
	private void contextMenu_popup(object source, EventArgs e)
	{
		nmuRename.Enabled = butRename.Enabled;
		mnuFolder.Enabled = butFolder.Enabled;
		mnuCut.Enabled = butCut.Enabled;
		mnuCopy.Enabled = butCopy.Enabled;
		mnuPaste.Enabled = butPast.Enabled;
		mnuDelete.Enabled = butDelete.Enabled;

		bool canUp = false;
		bool canDown = false;

		if (m_treePath != null && m_treePath.Length >= 1)
		{
			TreeNode node = treeViewBnd.SelectedNode;
			int tIndex = node.Index;
			int count = node.Parent.GetNodeCount(false);
			canUp = tIndex > 0;
			canDown = (count - tIndex) > 1;
		}

		mnuMoveUp.Enabled = canUp;
		mnuMoveDown.Enabled = canDown;
	}

	/// <summary>
	/// Preview image and tooltip always follow the chosen block. The binding name is taken from the
	/// block's comment only for a user's choice, not while setUserBinding is filling the form.
	/// </summary>
	private void cboBlock_selectedIndexChanged(object source, EventArgs e)
	{
		string val = cboBlock.SelectedItem.ToString();
        string imageName = BindingUtil.getImageName(PATH, val);
		// Tooltip
		toolTip.SetToolTip(cboBlock, val);
            

		if (imageName == null)
			imageName = m_noBndImgPath;

		bndPreview.setImagePath(imageName);
		
		if (!m_canChange) return;
		string comment = ((BlockObject)m_blockList.findObject(val)).comment;

		edtName.Text = ((BlockObject)m_blockList.findObject(val)).comment;
		m_userBnd.setName(edtName.Text);
	}

	/// <summary>
	/// Opens AddUserBinding for the selected folder, or for the selected item's parent. When it
	/// returns OK, it has already changed the data tree and the block list, so the combo and the
	/// affected view tree are rebuilt from them.
	/// </summary>
	private void butAddFolder_click(object source, EventArgs e)
	{
		if (tabCtrlParam.SelectedIndex == 1)	return;

		AddUserBinding addBnd = new AddUserBinding(_ctxt); 
		addBnd.setCurrencyList(m_currencyList);
		addBnd.BlockList = m_blockList;
		addBnd.setProducerList(m_producerList);
		addBnd.setHtmlPathes(m_urlHTML, m_noBndImgPath);
		BindingTreeNode bndTreeNode = getSelectedBindingTreeNode();
		
		if (bndTreeNode != null && !bndTreeNode.isFolder)
			bndTreeNode = bndTreeNode.Parent;

		addBnd.setParentTreeNode(bndTreeNode);

		if (addBnd.ShowDialog(this) != DialogResult.OK) return;
	
        // перезагрузка списка блоков
	    fillBlockCbo();
        setBindingTreeAfterSort();

		m_isEdited = true;
	}

	/// <summary>
	/// Moves the shared view roots into the TreeView of the newly shown page and reselects the node
	/// that was selected before. The designer also wires this handler to the tab control's
	/// EnabledChanged event.
	/// </summary>
	private void tabCtrlParam_selectedIndexChanged(object source, EventArgs e)
	{
		int pageInd = tabCtrlParam.SelectedIndex;
        TreeNode selectedNode;
		if (pageInd == 0)
		{
			selectedNode = tVOpBnd.SelectedNode;
			tVOpBnd.Nodes.Clear();
			setNodesToViews(treeViewBnd);
			BindingUtil.selectNode(treeViewBnd, selectedNode);

		    btnSearchMaterial.Visible = true;
            btnCancelSearch.Visible = true;
		    btnCancelSearch.Enabled = _findBindingList.Count > 0;
		}
		else
		{
			selectedNode = treeViewBnd.SelectedNode;
			treeViewBnd.Nodes.Clear();
			setNodesToViews(tVOpBnd);
			BindingUtil.selectNode(tVOpBnd, selectedNode);
		}

        butAddFolder.Enabled = pageInd == 0;
        testBank.Visible = pageInd == 0;
        btnChangeOperations.Visible = pageInd == 1;
	}

	/// <summary>
	/// For each selected row, removes the first operation of the binding with that name and gives
	/// back one use of it, then redraws the list.
	/// </summary>
	private void butDelMat_click(object source, EventArgs e)
	{
		if (lVBndOp.SelectedItems == null || lVBndOp.SelectedItems.Count < 1)	return;

		ListViewItem[] item = new ListViewItem[lVBndOp.SelectedItems.Count];
		lVBndOp.SelectedItems.CopyTo(item, 0);
		if (item == null || item.Length == 0)	return;

		for (int i = 0; i < item.Length; i++)
		{
			for (int k = 0; k < m_userBnd.OperationCount; k++)
			{
				AccOperationProp accOperProp = m_userBnd.getOperation(k);
				if (accOperProp == null || accOperProp.operation == null)	continue; 
				if (string.CompareOrdinal(accOperProp.operation.Name, item[i].Text) == 0)
				{
					accOperProp.operation.usedCount--;
					m_userBnd.removeOperation(k);
					break;		
				}
			}
		}
		m_isEdited = true;
		setMaterialOp(false);
	}

	/// <summary>
	/// Gives the operation to every binding below node: children without a binding are descended
	/// into. m_userBnd is reassigned as it goes and ends on the last binding handled.
	/// </summary>
	void setFolderOperation(TreeNode node, OperationProp add, double norm)
	{
		for (TreeNode child = node.FirstNode; child != null; child = child.NextNode)
		{
			BndTreeNode bndNode = getBndTreeNode(child);
			if (bndNode == null)
			{
				setFolderOperation(child, add, norm);
				continue;
			}

			m_userBnd = (UserBinding)bndNode.NodeData;
			if (m_userBnd == null)
			{
				setFolderOperation(child, add, norm);
				continue;
			}
			setBindingOperation(add, norm, false);
		}
	}

	/// <summary>
	/// An operation the binding already holds (same object) is skipped; otherwise it is added with
	/// the given norm and its usedCount is raised. Only single-binding calls redraw the list.
	/// </summary>
	private void setBindingOperation(OperationProp add, double norm, bool update)
	{
		for (int i = 0; i < m_userBnd.OperationCount; i++)
		{
			if (m_userBnd.getOperation(i).operation == add) return;
		}
		AccOperationProp aOperProp = new AccOperationProp(add);
		aOperProp.normValue = norm;
		m_userBnd.addOperation(aOperProp);
		add.usedCount++;
		if (update)	setMaterialOp(false);	
	}

	/// <summary>
	/// A node with children is handled as a folder: the norm is asked once and applied to every
	/// binding below it, and a cancelled dialog changes nothing. A NaN or negative norm falls back
	/// to 1.0. A single binding gets the operation with norm 1.0.
	/// </summary>
	private void butSetOp_click(object source, EventArgs e)
	{
		OperationProp operProp = (OperationProp)m_operationList.getItem(listBoxOp.SelectedIndex);
		TreeNode node = tVOpBnd.SelectedNode;
		if (node != null && node.FirstNode != null)
		{
			SetOperationNorm normForm = new SetOperationNorm(node.Text, operProp.Name, true);

			DialogResult result = _ctxt.ShowModalForm(normForm);
			if (result != DialogResult.OK)	return;

			double norm = normForm.Norm();
			if (double.IsNaN(norm) || norm < 0.0)
				norm = 1.0;	

			setFolderOperation(node, operProp, norm);
		}
		else
			setBindingOperation(operProp, 1.0, true);
		
		m_isEdited = true;
	}

	private void lVBndOp_click(object source, EventArgs e)
	{
		setSelectedOperation();
	}

	/// <summary>
	/// Column 1 holds the norm, the only value edited in place.
	/// </summary>
	private void lVBndOp_doubleClick(object source, EventArgs e)
	{
		m_selIndOp = showNormEdit(lVBndOp, tabPageOp, 1);
	}

	private void lVBndOp_itemDrag(object source, ItemDragEventArgs e)
	{
		setSelectedOperation();
	}

	private void lVBndOp_keyUp(object source, KeyEventArgs e)
	{
		setSelectedOperation();
	}

	private void lVBndOp_mouseDown(object source, MouseEventArgs e)
	{
		setSelectedOperation();
	}

	/// <summary>
	/// Accepts a parsed norm of at least 0.00001; smaller, negative or unparsable text leaves the
	/// old norm. The value is rounded to five decimals and parsed back from that text, so the
	/// stored norm equals what the row shows. The editor is hidden in every case.
	/// </summary>
	private void edtNorm_leave(object source, EventArgs e)
	{
		if (m_selIndOp != -1)
		{
			string val = edtNorm.Text;
			var parser = new ArithmeticParser();
			var d = parser.Parse(val);
			if (!double.IsNaN(d) && d > 0.0 && d >= 0.00001)
			{
				val = Round.round(d, 5);
				d = drarebex.DigitalParser.ParseDouble(val);
				m_userBnd.getOperation(m_selIndOp).normValue = d;
				m_isEdited = true;
				lVBndOp.Items[m_selIndOp].SubItems[1].Text = val;
			}
		}
		edtNorm.Hide();
	}

	/// <summary>
	/// Acts only on the operations page; the form sees keys first because KeyPreview is on. Esc
	/// with the editor open sets m_selIndOp to -1 and moves focus away, so edtNorm_leave discards
	/// the text instead of saving it and the form stays open.
	/// </summary>
	private void UserBinding_Form_keyDown(object source, KeyEventArgs e)
	{
		int pageInd = tabCtrlParam.SelectedIndex;
		if (pageInd != 1)
		{
			// Follow standard scenario for "bind folders" page
			return;
		}
		// Here we process the "path" page only
		// Esc shoud close only the edit box without full form closing
		if (e.KeyData == Keys.Escape)
		{
			if (edtNorm.Visible)
			{
				e.Handled = true;
				m_selIndOp = -1;
				lVBndOp.Focus();
				return;
			}
		}
		// Enter inside the editor commits by moving focus to the list, which runs edtNorm_leave;
		// otherwise it opens the editor on the selected row.
		if (e.KeyData == Keys.Enter)
		{
			if (edtNorm.Focused)
				lVBndOp.Focus();
			else if (lVBndOp.Focus())
				lVBndOp_doubleClick(lVBndOp, EventArgs.Empty);
			e.Handled = true;
		}
	}

	/// <summary>
	/// Sorts the data children of the selected folder, or the whole data tree for a root; for an
	/// item, the node returned by find is sorted. The user chooses whether subfolders are sorted
	/// too, and the affected view tree is then rebuilt from data.
	/// </summary>
	private void butSort_click(object source, EventArgs e)
	{
		BndTreeNode node = getBndTreeNode(treeViewBnd.SelectedNode);
		string name = node.Text;
		int nodeType = node.NodeType;
		
		BindingTreeNode bndTreeNode;
		if (node.Parent == null)
			bndTreeNode = m_curTree;
		else if (BndNodeType.containThisType(nodeType, BndNodeType.FOLDER))
		{
			string[] newPath = null;
			if (m_treePath != null)
			{
				newPath = new string[m_treePath.Length + 1];
				int k;
				for (k = 0; k < m_treePath.Length; k++) newPath[k] = m_treePath[k];
				newPath[k] = name;
			}
			else
			{
				string[] ss = { name };
				newPath = ss;
			}
			bndTreeNode = m_curTree.getNode(newPath);
		}
		else 
			bndTreeNode = m_curTree.find(name, m_treePath);


        bool inSubTree = MessageBox.Show(this, msg[12],
			this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		bndTreeNode.sort(inSubTree);

        setBindingTreeAfterSort();

		m_isEdited = true;
	}

	private void chBoxOnlyBasePoint_checkedChanged(object source, EventArgs e)
	{
		m_userBnd.OnlyBasePoint = chBoxOnlyBasePoint.Checked;
	}

	/// <summary>
	/// Each button raises this handler on being unchecked too, so only the newly checked one is
	/// handled. Price controls are enabled unless the binding is a group, and the allow-parent box
	/// only for an assembly.
	/// </summary>
	private void rButTypeObj_checkedChanged(object source, EventArgs e)
	{
		var rb = (RadioButton)source;
		if (!rb.Checked) return;

		if (rb == rButSolidObj)
		{
			m_userBnd.SolidObject = true;
		}
		else if (rb == rButAssemblyObj)
		{
			m_userBnd.SolidObject = false;
			m_userBnd.GroupObject = false;
		}
		else if (rb == rButGroupObj)
		{
			m_userBnd.GroupObject = true;
		}
		else
		{
			throw new ApplicationException("Unknown object type RadioButton");
		}
		setTypeControlsEnabled(!m_userBnd.GroupObject);
		setAssemblyControlsEnabled(rb == rButAssemblyObj);
	}

	private void chBoxAllowPar_checkedChanged(object source, EventArgs e)
	{
		m_userBnd.AllowParentObject = chBoxAllowPar.Checked;
	}

	private void mnuSort_click(object source, EventArgs e)
	{
		butSort_click(source, e);
	}

	private void edit_enter(object source, EventArgs e)
	{
		var edtBox = source as TextBox;
		if (edtBox != null)
			edtBox.SelectAll();
	}

	/// <summary>
	/// Selecting the first root here runs treeViewBnd_beforeSelect when no initial state was given.
	/// </summary>
	protected override void OnActivated(EventArgs e)
	{
		base.OnActivated(e);
        if (_first)
        {
            treeViewBnd.SelectedNode = treeViewBnd.Nodes[0];
            _first = false;
        }
	}

	/// <summary>
	/// Window size and both splitter positions are saved before the base class handles closing.
	/// </summary>
	protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
	{
		writeInitialGabarit();
		base.OnClosing(e);
	}

	/// <summary>
	/// Two fixed key combinations move the selected node up or down, and the key is marked handled.
	/// </summary>
	private void treeViewBnd_keyDown(object source, KeyEventArgs e)
	{
		if (e.KeyData == (Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift))
		{
			moveUp();
			e.Handled = true;
		}
		else if (e.KeyData == (Keys.Space | Keys.Back | Keys.Shift))
		{
			moveDown();
			e.Handled = true;
		}
	}
	private void butProdEdit_click(object sender, EventArgs e)
	{
	}
	/// <summary>
	/// Loads the block named in the combo from the block folder: origin at zero, scale 1 on each
	/// axis, normal along X, no rotation. It is called between setTformIdentity and setTformByView.
	/// </summary>
	private void btInsBlock_click(object sender, EventArgs e)
	{
		double[] origin = { 0.0, 0.0, 0.0 };
		double[] scale = { 1.0, 1.0, 1.0 };
		double[] normal = { 1.0, 0.0, 0.0 };

		bCAD.setTformIdentity();
		bCAD.loadBlock(PATH + cboBlock.Text, origin, scale, normal, 0.0, true);
		bCAD.fixState(0);
		bCAD.setTformByView();
	}

	private void cboProducer_selectedIndexChanged(object sender, System.EventArgs e)
	{
		toolTip.SetToolTip(cboProducer, cboProducer.Text);
	}

    /// <summary>
    /// Designer layout. Note that butOK is the form's CancelButton, KeyPreview is on for
    /// UserBinding_Form_keyDown, and both tree views share the same expand, collapse and select
    /// handlers.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyteRel.Plugins.Furniture.FurBnd.UserBindingForm));
            this.splitContainerOperations = new System.Windows.Forms.SplitContainer();
            this.tVOpBnd = new System.Windows.Forms.TreeView();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.listBoxOp = new System.Windows.Forms.ListBox();
            this.butSetOp = new System.Windows.Forms.Button();
            this.splitContainerBinding = new System.Windows.Forms.SplitContainer();
            this.treeViewBnd = new System.Windows.Forms.TreeView();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.nmuRename = new System.Windows.Forms.MenuItem();
            this.mnuFolder = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mnuCut = new System.Windows.Forms.MenuItem();
            this.mnuCopy = new System.Windows.Forms.MenuItem();
            this.mnuPaste = new System.Windows.Forms.MenuItem();
            this.mnuDelete = new System.Windows.Forms.MenuItem();
            this.mnuSort = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.mnuMoveUp = new System.Windows.Forms.MenuItem();
            this.mnuMoveDown = new System.Windows.Forms.MenuItem();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.butSort = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.butFolder = new System.Windows.Forms.Button();
            this.butRename = new System.Windows.Forms.Button();
            this.butCut = new System.Windows.Forms.Button();
            this.butCopy = new System.Windows.Forms.Button();
            this.butPast = new System.Windows.Forms.Button();
            this.butSet = new System.Windows.Forms.Button();
            this.chBoxAllowPar = new System.Windows.Forms.CheckBox();
            this.rButGroupObj = new System.Windows.Forms.RadioButton();
            this.rButAssemblyObj = new System.Windows.Forms.RadioButton();
            this.bndPreview = new CyteRel.Plugins.Furniture.FurBnd.BndPreview();
            this.rButSolidObj = new System.Windows.Forms.RadioButton();
            this.chBoxOnlyBasePoint = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblExtra = new System.Windows.Forms.Label();
            this.cboBlock = new System.Windows.Forms.ComboBox();
            this.lblBlock = new System.Windows.Forms.Label();
            this.edtExtra = new System.Windows.Forms.TextBox();
            this.butBlockEdit = new System.Windows.Forms.Button();
            this.edtCode = new System.Windows.Forms.TextBox();
            this.butBlockDel = new System.Windows.Forms.Button();
            this.lblCode = new System.Windows.Forms.Label();
            this.btInsBlock = new System.Windows.Forms.Button();
            this.cboPrice = new System.Windows.Forms.ComboBox();
            this.edtPrice = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblMesUnitValue = new System.Windows.Forms.Label();
            this.lblMesUnit = new System.Windows.Forms.Label();
            this.butProdEdit = new System.Windows.Forms.Button();
            this.cboProducer = new System.Windows.Forms.ComboBox();
            this.lblProducer = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.edtName = new System.Windows.Forms.TextBox();
            this.edtComent = new System.Windows.Forms.TextBox();
            this.lblComent = new System.Windows.Forms.Label();
            this.tabPageOp = new System.Windows.Forms.TabPage();
            this.butDelMat = new System.Windows.Forms.Button();
            this.lVBndOp = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.butOK = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnCancelSearch = new System.Windows.Forms.Button();
            this.btnSearchMaterial = new System.Windows.Forms.Button();
            this.butAddFolder = new System.Windows.Forms.Button();
            this.testBank = new System.Windows.Forms.Button();
            this.btnChangeOperations = new System.Windows.Forms.Button();
            this.tabPageParam = new System.Windows.Forms.TabPage();
            this.tabCtrlParam = new System.Windows.Forms.TabControl();
            this.edtNorm = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.splitContainerOperations.Panel1.SuspendLayout();
            this.splitContainerOperations.Panel2.SuspendLayout();
            this.splitContainerOperations.SuspendLayout();
            this.splitContainerBinding.Panel1.SuspendLayout();
            this.splitContainerBinding.Panel2.SuspendLayout();
            this.splitContainerBinding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bndPreview)).BeginInit();
            this.tabPageOp.SuspendLayout();
            this.tabPageParam.SuspendLayout();
            this.tabCtrlParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerOperations
            // 
            this.splitContainerOperations.AccessibleDescription = null;
            this.splitContainerOperations.AccessibleName = null;
            resources.ApplyResources(this.splitContainerOperations, "splitContainerOperations");
            this.splitContainerOperations.BackgroundImage = null;
            this.errorProvider.SetError(this.splitContainerOperations, resources.GetString("splitContainerOperations.Error"));
            this.splitContainerOperations.Font = null;
            this.errorProvider.SetIconAlignment(this.splitContainerOperations, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainerOperations.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainerOperations, ((int)(resources.GetObject("splitContainerOperations.IconPadding"))));
            this.splitContainerOperations.Name = "splitContainerOperations";
            // 
            // splitContainerOperations.Panel1
            // 
            this.splitContainerOperations.Panel1.AccessibleDescription = null;
            this.splitContainerOperations.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContainerOperations.Panel1, "splitContainerOperations.Panel1");
            this.splitContainerOperations.Panel1.BackgroundImage = null;
            this.splitContainerOperations.Panel1.Controls.Add(this.tVOpBnd);
            this.errorProvider.SetError(this.splitContainerOperations.Panel1, resources.GetString("splitContainerOperations.Panel1.Error"));
            this.splitContainerOperations.Panel1.Font = null;
            this.errorProvider.SetIconAlignment(this.splitContainerOperations.Panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainerOperations.Panel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainerOperations.Panel1, ((int)(resources.GetObject("splitContainerOperations.Panel1.IconPadding"))));
            this.toolTip.SetToolTip(this.splitContainerOperations.Panel1, resources.GetString("splitContainerOperations.Panel1.ToolTip"));
            // 
            // splitContainerOperations.Panel2
            // 
            this.splitContainerOperations.Panel2.AccessibleDescription = null;
            this.splitContainerOperations.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainerOperations.Panel2, "splitContainerOperations.Panel2");
            this.splitContainerOperations.Panel2.BackgroundImage = null;
            this.splitContainerOperations.Panel2.Controls.Add(this.listBoxOp);
            this.splitContainerOperations.Panel2.Controls.Add(this.butSetOp);
            this.errorProvider.SetError(this.splitContainerOperations.Panel2, resources.GetString("splitContainerOperations.Panel2.Error"));
            this.splitContainerOperations.Panel2.Font = null;
            this.errorProvider.SetIconAlignment(this.splitContainerOperations.Panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainerOperations.Panel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainerOperations.Panel2, ((int)(resources.GetObject("splitContainerOperations.Panel2.IconPadding"))));
            this.toolTip.SetToolTip(this.splitContainerOperations.Panel2, resources.GetString("splitContainerOperations.Panel2.ToolTip"));
            this.toolTip.SetToolTip(this.splitContainerOperations, resources.GetString("splitContainerOperations.ToolTip"));
            // 
            // tVOpBnd
            // 
            this.tVOpBnd.AccessibleDescription = null;
            this.tVOpBnd.AccessibleName = null;
            resources.ApplyResources(this.tVOpBnd, "tVOpBnd");
            this.tVOpBnd.BackgroundImage = null;
            this.errorProvider.SetError(this.tVOpBnd, resources.GetString("tVOpBnd.Error"));
            this.tVOpBnd.Font = null;
            this.tVOpBnd.HideSelection = false;
            this.errorProvider.SetIconAlignment(this.tVOpBnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tVOpBnd.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tVOpBnd, ((int)(resources.GetObject("tVOpBnd.IconPadding"))));
            this.tVOpBnd.ImageList = this.imageListTree;
            this.tVOpBnd.Name = "tVOpBnd";
            this.toolTip.SetToolTip(this.tVOpBnd, resources.GetString("tVOpBnd.ToolTip"));
            this.tVOpBnd.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewBnd_beforeExpand);
            this.tVOpBnd.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewBnd_beforeCollapse);
            this.tVOpBnd.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewBnd_beforeSelect);
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "");
            this.imageListTree.Images.SetKeyName(1, "");
            this.imageListTree.Images.SetKeyName(2, "");
            // 
            // listBoxOp
            // 
            this.listBoxOp.AccessibleDescription = null;
            this.listBoxOp.AccessibleName = null;
            resources.ApplyResources(this.listBoxOp, "listBoxOp");
            this.listBoxOp.BackgroundImage = null;
            this.errorProvider.SetError(this.listBoxOp, resources.GetString("listBoxOp.Error"));
            this.listBoxOp.Font = null;
            this.errorProvider.SetIconAlignment(this.listBoxOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("listBoxOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.listBoxOp, ((int)(resources.GetObject("listBoxOp.IconPadding"))));
            this.listBoxOp.Name = "listBoxOp";
            this.toolTip.SetToolTip(this.listBoxOp, resources.GetString("listBoxOp.ToolTip"));
            // 
            // butSetOp
            // 
            this.butSetOp.AccessibleDescription = null;
            this.butSetOp.AccessibleName = null;
            resources.ApplyResources(this.butSetOp, "butSetOp");
            this.butSetOp.BackgroundImage = null;
            this.errorProvider.SetError(this.butSetOp, resources.GetString("butSetOp.Error"));
            this.butSetOp.Font = null;
            this.errorProvider.SetIconAlignment(this.butSetOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSetOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSetOp, ((int)(resources.GetObject("butSetOp.IconPadding"))));
            this.butSetOp.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.@set;
            this.butSetOp.Name = "butSetOp";
            this.toolTip.SetToolTip(this.butSetOp, resources.GetString("butSetOp.ToolTip"));
            this.butSetOp.Click += new System.EventHandler(this.butSetOp_click);
            // 
            // splitContainerBinding
            // 
            this.splitContainerBinding.AccessibleDescription = null;
            this.splitContainerBinding.AccessibleName = null;
            resources.ApplyResources(this.splitContainerBinding, "splitContainerBinding");
            this.splitContainerBinding.BackgroundImage = null;
            this.errorProvider.SetError(this.splitContainerBinding, resources.GetString("splitContainerBinding.Error"));
            this.splitContainerBinding.Font = null;
            this.errorProvider.SetIconAlignment(this.splitContainerBinding, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainerBinding.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainerBinding, ((int)(resources.GetObject("splitContainerBinding.IconPadding"))));
            this.splitContainerBinding.Name = "splitContainerBinding";
            // 
            // splitContainerBinding.Panel1
            // 
            this.splitContainerBinding.Panel1.AccessibleDescription = null;
            this.splitContainerBinding.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContainerBinding.Panel1, "splitContainerBinding.Panel1");
            this.splitContainerBinding.Panel1.BackgroundImage = null;
            this.splitContainerBinding.Panel1.Controls.Add(this.treeViewBnd);
            this.splitContainerBinding.Panel1.Controls.Add(this.btnMoveDown);
            this.splitContainerBinding.Panel1.Controls.Add(this.btnMoveUp);
            this.splitContainerBinding.Panel1.Controls.Add(this.butSort);
            this.splitContainerBinding.Panel1.Controls.Add(this.butDelete);
            this.splitContainerBinding.Panel1.Controls.Add(this.butFolder);
            this.splitContainerBinding.Panel1.Controls.Add(this.butRename);
            this.splitContainerBinding.Panel1.Controls.Add(this.butCut);
            this.splitContainerBinding.Panel1.Controls.Add(this.butCopy);
            this.splitContainerBinding.Panel1.Controls.Add(this.butPast);
            this.splitContainerBinding.Panel1.Controls.Add(this.butSet);
            this.errorProvider.SetError(this.splitContainerBinding.Panel1, resources.GetString("splitContainerBinding.Panel1.Error"));
            this.splitContainerBinding.Panel1.Font = null;
            this.errorProvider.SetIconAlignment(this.splitContainerBinding.Panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainerBinding.Panel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainerBinding.Panel1, ((int)(resources.GetObject("splitContainerBinding.Panel1.IconPadding"))));
            this.toolTip.SetToolTip(this.splitContainerBinding.Panel1, resources.GetString("splitContainerBinding.Panel1.ToolTip"));
            // 
            // splitContainerBinding.Panel2
            // 
            this.splitContainerBinding.Panel2.AccessibleDescription = null;
            this.splitContainerBinding.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainerBinding.Panel2, "splitContainerBinding.Panel2");
            this.splitContainerBinding.Panel2.BackgroundImage = null;
            this.splitContainerBinding.Panel2.Controls.Add(this.chBoxAllowPar);
            this.splitContainerBinding.Panel2.Controls.Add(this.rButGroupObj);
            this.splitContainerBinding.Panel2.Controls.Add(this.rButAssemblyObj);
            this.splitContainerBinding.Panel2.Controls.Add(this.bndPreview);
            this.splitContainerBinding.Panel2.Controls.Add(this.rButSolidObj);
            this.splitContainerBinding.Panel2.Controls.Add(this.chBoxOnlyBasePoint);
            this.splitContainerBinding.Panel2.Controls.Add(this.label2);
            this.splitContainerBinding.Panel2.Controls.Add(this.lblExtra);
            this.splitContainerBinding.Panel2.Controls.Add(this.cboBlock);
            this.splitContainerBinding.Panel2.Controls.Add(this.lblBlock);
            this.splitContainerBinding.Panel2.Controls.Add(this.edtExtra);
            this.splitContainerBinding.Panel2.Controls.Add(this.butBlockEdit);
            this.splitContainerBinding.Panel2.Controls.Add(this.edtCode);
            this.splitContainerBinding.Panel2.Controls.Add(this.butBlockDel);
            this.splitContainerBinding.Panel2.Controls.Add(this.lblCode);
            this.splitContainerBinding.Panel2.Controls.Add(this.btInsBlock);
            this.splitContainerBinding.Panel2.Controls.Add(this.cboPrice);
            this.splitContainerBinding.Panel2.Controls.Add(this.edtPrice);
            this.splitContainerBinding.Panel2.Controls.Add(this.lblPrice);
            this.splitContainerBinding.Panel2.Controls.Add(this.lblMesUnitValue);
            this.splitContainerBinding.Panel2.Controls.Add(this.lblMesUnit);
            this.splitContainerBinding.Panel2.Controls.Add(this.butProdEdit);
            this.splitContainerBinding.Panel2.Controls.Add(this.cboProducer);
            this.splitContainerBinding.Panel2.Controls.Add(this.lblProducer);
            this.splitContainerBinding.Panel2.Controls.Add(this.lblCaption);
            this.splitContainerBinding.Panel2.Controls.Add(this.edtName);
            this.splitContainerBinding.Panel2.Controls.Add(this.edtComent);
            this.splitContainerBinding.Panel2.Controls.Add(this.lblComent);
            this.errorProvider.SetError(this.splitContainerBinding.Panel2, resources.GetString("splitContainerBinding.Panel2.Error"));
            this.splitContainerBinding.Panel2.Font = null;
            this.errorProvider.SetIconAlignment(this.splitContainerBinding.Panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainerBinding.Panel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.splitContainerBinding.Panel2, ((int)(resources.GetObject("splitContainerBinding.Panel2.IconPadding"))));
            this.toolTip.SetToolTip(this.splitContainerBinding.Panel2, resources.GetString("splitContainerBinding.Panel2.ToolTip"));
            this.toolTip.SetToolTip(this.splitContainerBinding, resources.GetString("splitContainerBinding.ToolTip"));
            // 
            // treeViewBnd
            // 
            this.treeViewBnd.AccessibleDescription = null;
            this.treeViewBnd.AccessibleName = null;
            resources.ApplyResources(this.treeViewBnd, "treeViewBnd");
            this.treeViewBnd.BackgroundImage = null;
            this.treeViewBnd.ContextMenu = this.contextMenu;
            this.errorProvider.SetError(this.treeViewBnd, resources.GetString("treeViewBnd.Error"));
            this.treeViewBnd.Font = null;
            this.treeViewBnd.HideSelection = false;
            this.errorProvider.SetIconAlignment(this.treeViewBnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("treeViewBnd.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.treeViewBnd, ((int)(resources.GetObject("treeViewBnd.IconPadding"))));
            this.treeViewBnd.ImageList = this.imageListTree;
            this.treeViewBnd.Name = "treeViewBnd";
            this.toolTip.SetToolTip(this.treeViewBnd, resources.GetString("treeViewBnd.ToolTip"));
            this.treeViewBnd.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewBnd_beforeExpand);
            this.treeViewBnd.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewBnd_beforeCollapse);
            this.treeViewBnd.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewBnd_beforeSelect);
            this.treeViewBnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewBnd_keyDown);
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.nmuRename,
            this.mnuFolder,
            this.menuItem2,
            this.mnuCut,
            this.mnuCopy,
            this.mnuPaste,
            this.mnuDelete,
            this.mnuSort,
            this.menuItem6,
            this.mnuMoveUp,
            this.mnuMoveDown});
            resources.ApplyResources(this.contextMenu, "contextMenu");
            this.contextMenu.Popup += new System.EventHandler(this.contextMenu_popup);
            // 
            // nmuRename
            // 
            resources.ApplyResources(this.nmuRename, "nmuRename");
            this.nmuRename.Index = 0;
            this.nmuRename.Click += new System.EventHandler(this.nmuRename_click);
            // 
            // mnuFolder
            // 
            resources.ApplyResources(this.mnuFolder, "mnuFolder");
            this.mnuFolder.Index = 1;
            this.mnuFolder.Click += new System.EventHandler(this.mnuFolder_click);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.Index = 2;
            // 
            // mnuCut
            // 
            resources.ApplyResources(this.mnuCut, "mnuCut");
            this.mnuCut.Index = 3;
            this.mnuCut.Click += new System.EventHandler(this.mnuCut_click);
            // 
            // mnuCopy
            // 
            resources.ApplyResources(this.mnuCopy, "mnuCopy");
            this.mnuCopy.Index = 4;
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_click);
            // 
            // mnuPaste
            // 
            resources.ApplyResources(this.mnuPaste, "mnuPaste");
            this.mnuPaste.Index = 5;
            this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_click);
            // 
            // mnuDelete
            // 
            resources.ApplyResources(this.mnuDelete, "mnuDelete");
            this.mnuDelete.Index = 6;
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_click);
            // 
            // mnuSort
            // 
            resources.ApplyResources(this.mnuSort, "mnuSort");
            this.mnuSort.Index = 7;
            this.mnuSort.Click += new System.EventHandler(this.mnuSort_click);
            // 
            // menuItem6
            // 
            resources.ApplyResources(this.menuItem6, "menuItem6");
            this.menuItem6.Index = 8;
            // 
            // mnuMoveUp
            // 
            resources.ApplyResources(this.mnuMoveUp, "mnuMoveUp");
            this.mnuMoveUp.Index = 9;
            this.mnuMoveUp.Click += new System.EventHandler(this.mnuMoveUp_click);
            // 
            // mnuMoveDown
            // 
            resources.ApplyResources(this.mnuMoveDown, "mnuMoveDown");
            this.mnuMoveDown.Index = 10;
            this.mnuMoveDown.Click += new System.EventHandler(this.mnuMoveDown_click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.AccessibleDescription = null;
            this.btnMoveDown.AccessibleName = null;
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.BackgroundImage = null;
            this.errorProvider.SetError(this.btnMoveDown, resources.GetString("btnMoveDown.Error"));
            this.btnMoveDown.Font = null;
            this.errorProvider.SetIconAlignment(this.btnMoveDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnMoveDown.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnMoveDown, ((int)(resources.GetObject("btnMoveDown.IconPadding"))));
            this.btnMoveDown.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.down_x16;
            this.btnMoveDown.Name = "btnMoveDown";
            this.toolTip.SetToolTip(this.btnMoveDown, resources.GetString("btnMoveDown.ToolTip"));
            this.btnMoveDown.Click += new System.EventHandler(this.mnuMoveDown_click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.AccessibleDescription = null;
            this.btnMoveUp.AccessibleName = null;
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.BackgroundImage = null;
            this.errorProvider.SetError(this.btnMoveUp, resources.GetString("btnMoveUp.Error"));
            this.btnMoveUp.Font = null;
            this.errorProvider.SetIconAlignment(this.btnMoveUp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnMoveUp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnMoveUp, ((int)(resources.GetObject("btnMoveUp.IconPadding"))));
            this.btnMoveUp.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.up_x16;
            this.btnMoveUp.Name = "btnMoveUp";
            this.toolTip.SetToolTip(this.btnMoveUp, resources.GetString("btnMoveUp.ToolTip"));
            this.btnMoveUp.Click += new System.EventHandler(this.mnuMoveUp_click);
            // 
            // butSort
            // 
            this.butSort.AccessibleDescription = null;
            this.butSort.AccessibleName = null;
            resources.ApplyResources(this.butSort, "butSort");
            this.butSort.BackgroundImage = null;
            this.errorProvider.SetError(this.butSort, resources.GetString("butSort.Error"));
            this.butSort.Font = null;
            this.errorProvider.SetIconAlignment(this.butSort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSort.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSort, ((int)(resources.GetObject("butSort.IconPadding"))));
            this.butSort.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.sortAZ;
            this.butSort.Name = "butSort";
            this.toolTip.SetToolTip(this.butSort, resources.GetString("butSort.ToolTip"));
            this.butSort.Click += new System.EventHandler(this.butSort_click);
            // 
            // butDelete
            // 
            this.butDelete.AccessibleDescription = null;
            this.butDelete.AccessibleName = null;
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.BackgroundImage = null;
            this.errorProvider.SetError(this.butDelete, resources.GetString("butDelete.Error"));
            this.butDelete.Font = null;
            this.errorProvider.SetIconAlignment(this.butDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelete.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butDelete, ((int)(resources.GetObject("butDelete.IconPadding"))));
            this.butDelete.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Delete;
            this.butDelete.Name = "butDelete";
            this.toolTip.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
            this.butDelete.Click += new System.EventHandler(this.butDelete_click);
            // 
            // butFolder
            // 
            this.butFolder.AccessibleDescription = null;
            this.butFolder.AccessibleName = null;
            resources.ApplyResources(this.butFolder, "butFolder");
            this.butFolder.BackgroundImage = null;
            this.errorProvider.SetError(this.butFolder, resources.GetString("butFolder.Error"));
            this.butFolder.Font = null;
            this.errorProvider.SetIconAlignment(this.butFolder, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butFolder.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butFolder, ((int)(resources.GetObject("butFolder.IconPadding"))));
            this.butFolder.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.FolderClosed_x16;
            this.butFolder.Name = "butFolder";
            this.toolTip.SetToolTip(this.butFolder, resources.GetString("butFolder.ToolTip"));
            this.butFolder.Click += new System.EventHandler(this.butFolder_click);
            // 
            // butRename
            // 
            this.butRename.AccessibleDescription = null;
            this.butRename.AccessibleName = null;
            resources.ApplyResources(this.butRename, "butRename");
            this.butRename.BackgroundImage = null;
            this.errorProvider.SetError(this.butRename, resources.GetString("butRename.Error"));
            this.butRename.Font = null;
            this.errorProvider.SetIconAlignment(this.butRename, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butRename.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butRename, ((int)(resources.GetObject("butRename.IconPadding"))));
            this.butRename.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.rename;
            this.butRename.Name = "butRename";
            this.toolTip.SetToolTip(this.butRename, resources.GetString("butRename.ToolTip"));
            this.butRename.Click += new System.EventHandler(this.butRename_click);
            // 
            // butCut
            // 
            this.butCut.AccessibleDescription = null;
            this.butCut.AccessibleName = null;
            resources.ApplyResources(this.butCut, "butCut");
            this.butCut.BackgroundImage = null;
            this.errorProvider.SetError(this.butCut, resources.GetString("butCut.Error"));
            this.butCut.Font = null;
            this.errorProvider.SetIconAlignment(this.butCut, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCut.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butCut, ((int)(resources.GetObject("butCut.IconPadding"))));
            this.butCut.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Cut_16x16;
            this.butCut.Name = "butCut";
            this.toolTip.SetToolTip(this.butCut, resources.GetString("butCut.ToolTip"));
            this.butCut.Click += new System.EventHandler(this.butCut_click);
            // 
            // butCopy
            // 
            this.butCopy.AccessibleDescription = null;
            this.butCopy.AccessibleName = null;
            resources.ApplyResources(this.butCopy, "butCopy");
            this.butCopy.BackgroundImage = null;
            this.errorProvider.SetError(this.butCopy, resources.GetString("butCopy.Error"));
            this.butCopy.Font = null;
            this.errorProvider.SetIconAlignment(this.butCopy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCopy.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butCopy, ((int)(resources.GetObject("butCopy.IconPadding"))));
            this.butCopy.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Copy_16x16;
            this.butCopy.Name = "butCopy";
            this.toolTip.SetToolTip(this.butCopy, resources.GetString("butCopy.ToolTip"));
            this.butCopy.Click += new System.EventHandler(this.butCopy_click);
            // 
            // butPast
            // 
            this.butPast.AccessibleDescription = null;
            this.butPast.AccessibleName = null;
            resources.ApplyResources(this.butPast, "butPast");
            this.butPast.BackgroundImage = null;
            this.errorProvider.SetError(this.butPast, resources.GetString("butPast.Error"));
            this.butPast.Font = null;
            this.errorProvider.SetIconAlignment(this.butPast, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butPast.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butPast, ((int)(resources.GetObject("butPast.IconPadding"))));
            this.butPast.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Paste_16x16;
            this.butPast.Name = "butPast";
            this.toolTip.SetToolTip(this.butPast, resources.GetString("butPast.ToolTip"));
            this.butPast.Click += new System.EventHandler(this.butPast_click);
            // 
            // butSet
            // 
            this.butSet.AccessibleDescription = null;
            this.butSet.AccessibleName = null;
            resources.ApplyResources(this.butSet, "butSet");
            this.butSet.BackgroundImage = null;
            this.errorProvider.SetError(this.butSet, resources.GetString("butSet.Error"));
            this.butSet.Font = null;
            this.errorProvider.SetIconAlignment(this.butSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSet.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butSet, ((int)(resources.GetObject("butSet.IconPadding"))));
            this.butSet.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.@set;
            this.butSet.Name = "butSet";
            this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
            this.butSet.Click += new System.EventHandler(this.butSet_click);
            // 
            // chBoxAllowPar
            // 
            this.chBoxAllowPar.AccessibleDescription = null;
            this.chBoxAllowPar.AccessibleName = null;
            resources.ApplyResources(this.chBoxAllowPar, "chBoxAllowPar");
            this.chBoxAllowPar.BackgroundImage = null;
            this.errorProvider.SetError(this.chBoxAllowPar, resources.GetString("chBoxAllowPar.Error"));
            this.chBoxAllowPar.Font = null;
            this.errorProvider.SetIconAlignment(this.chBoxAllowPar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxAllowPar.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxAllowPar, ((int)(resources.GetObject("chBoxAllowPar.IconPadding"))));
            this.chBoxAllowPar.Name = "chBoxAllowPar";
            this.toolTip.SetToolTip(this.chBoxAllowPar, resources.GetString("chBoxAllowPar.ToolTip"));
            this.chBoxAllowPar.CheckedChanged += new System.EventHandler(this.chBoxAllowPar_checkedChanged);
            // 
            // rButGroupObj
            // 
            this.rButGroupObj.AccessibleDescription = null;
            this.rButGroupObj.AccessibleName = null;
            resources.ApplyResources(this.rButGroupObj, "rButGroupObj");
            this.rButGroupObj.BackgroundImage = null;
            this.errorProvider.SetError(this.rButGroupObj, resources.GetString("rButGroupObj.Error"));
            this.rButGroupObj.Font = null;
            this.errorProvider.SetIconAlignment(this.rButGroupObj, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButGroupObj.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButGroupObj, ((int)(resources.GetObject("rButGroupObj.IconPadding"))));
            this.rButGroupObj.Name = "rButGroupObj";
            this.toolTip.SetToolTip(this.rButGroupObj, resources.GetString("rButGroupObj.ToolTip"));
            this.rButGroupObj.CheckedChanged += new System.EventHandler(this.rButTypeObj_checkedChanged);
            // 
            // rButAssemblyObj
            // 
            this.rButAssemblyObj.AccessibleDescription = null;
            this.rButAssemblyObj.AccessibleName = null;
            resources.ApplyResources(this.rButAssemblyObj, "rButAssemblyObj");
            this.rButAssemblyObj.BackgroundImage = null;
            this.errorProvider.SetError(this.rButAssemblyObj, resources.GetString("rButAssemblyObj.Error"));
            this.rButAssemblyObj.Font = null;
            this.errorProvider.SetIconAlignment(this.rButAssemblyObj, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButAssemblyObj.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButAssemblyObj, ((int)(resources.GetObject("rButAssemblyObj.IconPadding"))));
            this.rButAssemblyObj.Name = "rButAssemblyObj";
            this.toolTip.SetToolTip(this.rButAssemblyObj, resources.GetString("rButAssemblyObj.ToolTip"));
            this.rButAssemblyObj.CheckedChanged += new System.EventHandler(this.rButTypeObj_checkedChanged);
            // 
            // bndPreview
            // 
            this.bndPreview.AccessibleDescription = null;
            this.bndPreview.AccessibleName = null;
            resources.ApplyResources(this.bndPreview, "bndPreview");
            this.bndPreview.BackgroundImage = null;
            this.errorProvider.SetError(this.bndPreview, resources.GetString("bndPreview.Error"));
            this.bndPreview.Font = null;
            this.errorProvider.SetIconAlignment(this.bndPreview, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("bndPreview.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.bndPreview, ((int)(resources.GetObject("bndPreview.IconPadding"))));
            this.bndPreview.ImageLocation = null;
            this.bndPreview.Name = "bndPreview";
            this.bndPreview.TabStop = false;
            this.toolTip.SetToolTip(this.bndPreview, resources.GetString("bndPreview.ToolTip"));
            // 
            // rButSolidObj
            // 
            this.rButSolidObj.AccessibleDescription = null;
            this.rButSolidObj.AccessibleName = null;
            resources.ApplyResources(this.rButSolidObj, "rButSolidObj");
            this.rButSolidObj.BackgroundImage = null;
            this.errorProvider.SetError(this.rButSolidObj, resources.GetString("rButSolidObj.Error"));
            this.rButSolidObj.Font = null;
            this.errorProvider.SetIconAlignment(this.rButSolidObj, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButSolidObj.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButSolidObj, ((int)(resources.GetObject("rButSolidObj.IconPadding"))));
            this.rButSolidObj.Name = "rButSolidObj";
            this.toolTip.SetToolTip(this.rButSolidObj, resources.GetString("rButSolidObj.ToolTip"));
            this.rButSolidObj.CheckedChanged += new System.EventHandler(this.rButTypeObj_checkedChanged);
            // 
            // chBoxOnlyBasePoint
            // 
            this.chBoxOnlyBasePoint.AccessibleDescription = null;
            this.chBoxOnlyBasePoint.AccessibleName = null;
            resources.ApplyResources(this.chBoxOnlyBasePoint, "chBoxOnlyBasePoint");
            this.chBoxOnlyBasePoint.BackgroundImage = null;
            this.errorProvider.SetError(this.chBoxOnlyBasePoint, resources.GetString("chBoxOnlyBasePoint.Error"));
            this.chBoxOnlyBasePoint.Font = null;
            this.errorProvider.SetIconAlignment(this.chBoxOnlyBasePoint, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxOnlyBasePoint.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chBoxOnlyBasePoint, ((int)(resources.GetObject("chBoxOnlyBasePoint.IconPadding"))));
            this.chBoxOnlyBasePoint.Name = "chBoxOnlyBasePoint";
            this.toolTip.SetToolTip(this.chBoxOnlyBasePoint, resources.GetString("chBoxOnlyBasePoint.ToolTip"));
            this.chBoxOnlyBasePoint.CheckedChanged += new System.EventHandler(this.chBoxOnlyBasePoint_checkedChanged);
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
            // lblExtra
            // 
            this.lblExtra.AccessibleDescription = null;
            this.lblExtra.AccessibleName = null;
            resources.ApplyResources(this.lblExtra, "lblExtra");
            this.errorProvider.SetError(this.lblExtra, resources.GetString("lblExtra.Error"));
            this.lblExtra.Font = null;
            this.errorProvider.SetIconAlignment(this.lblExtra, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblExtra.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblExtra, ((int)(resources.GetObject("lblExtra.IconPadding"))));
            this.lblExtra.Name = "lblExtra";
            this.toolTip.SetToolTip(this.lblExtra, resources.GetString("lblExtra.ToolTip"));
            // 
            // cboBlock
            // 
            this.cboBlock.AccessibleDescription = null;
            this.cboBlock.AccessibleName = null;
            resources.ApplyResources(this.cboBlock, "cboBlock");
            this.cboBlock.BackgroundImage = null;
            this.cboBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cboBlock, resources.GetString("cboBlock.Error"));
            this.cboBlock.Font = null;
            this.errorProvider.SetIconAlignment(this.cboBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboBlock.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboBlock, ((int)(resources.GetObject("cboBlock.IconPadding"))));
            this.cboBlock.Name = "cboBlock";
            this.toolTip.SetToolTip(this.cboBlock, resources.GetString("cboBlock.ToolTip"));
            this.cboBlock.SelectedIndexChanged += new System.EventHandler(this.cboBlock_selectedIndexChanged);
            // 
            // lblBlock
            // 
            this.lblBlock.AccessibleDescription = null;
            this.lblBlock.AccessibleName = null;
            resources.ApplyResources(this.lblBlock, "lblBlock");
            this.errorProvider.SetError(this.lblBlock, resources.GetString("lblBlock.Error"));
            this.lblBlock.Font = null;
            this.errorProvider.SetIconAlignment(this.lblBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBlock.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblBlock, ((int)(resources.GetObject("lblBlock.IconPadding"))));
            this.lblBlock.Name = "lblBlock";
            this.toolTip.SetToolTip(this.lblBlock, resources.GetString("lblBlock.ToolTip"));
            // 
            // edtExtra
            // 
            this.edtExtra.AcceptsReturn = true;
            this.edtExtra.AccessibleDescription = null;
            this.edtExtra.AccessibleName = null;
            resources.ApplyResources(this.edtExtra, "edtExtra");
            this.edtExtra.BackgroundImage = null;
            this.errorProvider.SetError(this.edtExtra, resources.GetString("edtExtra.Error"));
            this.edtExtra.Font = null;
            this.errorProvider.SetIconAlignment(this.edtExtra, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtExtra.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtExtra, ((int)(resources.GetObject("edtExtra.IconPadding"))));
            this.edtExtra.Name = "edtExtra";
            this.toolTip.SetToolTip(this.edtExtra, resources.GetString("edtExtra.ToolTip"));
            this.edtExtra.Leave += new System.EventHandler(this.edtDouble_leave);
            this.edtExtra.Enter += new System.EventHandler(this.edit_enter);
            // 
            // butBlockEdit
            // 
            this.butBlockEdit.AccessibleDescription = null;
            this.butBlockEdit.AccessibleName = null;
            resources.ApplyResources(this.butBlockEdit, "butBlockEdit");
            this.butBlockEdit.BackgroundImage = null;
            this.errorProvider.SetError(this.butBlockEdit, resources.GetString("butBlockEdit.Error"));
            this.butBlockEdit.Font = null;
            this.errorProvider.SetIconAlignment(this.butBlockEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butBlockEdit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butBlockEdit, ((int)(resources.GetObject("butBlockEdit.IconPadding"))));
            this.butBlockEdit.Name = "butBlockEdit";
            this.toolTip.SetToolTip(this.butBlockEdit, resources.GetString("butBlockEdit.ToolTip"));
            this.butBlockEdit.Click += new System.EventHandler(this.butBlockEdit_click);
            // 
            // edtCode
            // 
            this.edtCode.AcceptsReturn = true;
            this.edtCode.AccessibleDescription = null;
            this.edtCode.AccessibleName = null;
            resources.ApplyResources(this.edtCode, "edtCode");
            this.edtCode.BackgroundImage = null;
            this.errorProvider.SetError(this.edtCode, resources.GetString("edtCode.Error"));
            this.edtCode.Font = null;
            this.errorProvider.SetIconAlignment(this.edtCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtCode, ((int)(resources.GetObject("edtCode.IconPadding"))));
            this.edtCode.Name = "edtCode";
            this.toolTip.SetToolTip(this.edtCode, resources.GetString("edtCode.ToolTip"));
            this.edtCode.Enter += new System.EventHandler(this.edit_enter);
            // 
            // butBlockDel
            // 
            this.butBlockDel.AccessibleDescription = null;
            this.butBlockDel.AccessibleName = null;
            resources.ApplyResources(this.butBlockDel, "butBlockDel");
            this.butBlockDel.BackgroundImage = null;
            this.errorProvider.SetError(this.butBlockDel, resources.GetString("butBlockDel.Error"));
            this.butBlockDel.Font = null;
            this.errorProvider.SetIconAlignment(this.butBlockDel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butBlockDel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butBlockDel, ((int)(resources.GetObject("butBlockDel.IconPadding"))));
            this.butBlockDel.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Delete;
            this.butBlockDel.Name = "butBlockDel";
            this.toolTip.SetToolTip(this.butBlockDel, resources.GetString("butBlockDel.ToolTip"));
            this.butBlockDel.Click += new System.EventHandler(this.butBlockDel_click);
            // 
            // lblCode
            // 
            this.lblCode.AccessibleDescription = null;
            this.lblCode.AccessibleName = null;
            resources.ApplyResources(this.lblCode, "lblCode");
            this.errorProvider.SetError(this.lblCode, resources.GetString("lblCode.Error"));
            this.lblCode.Font = null;
            this.errorProvider.SetIconAlignment(this.lblCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblCode, ((int)(resources.GetObject("lblCode.IconPadding"))));
            this.lblCode.Name = "lblCode";
            this.toolTip.SetToolTip(this.lblCode, resources.GetString("lblCode.ToolTip"));
            // 
            // btInsBlock
            // 
            this.btInsBlock.AccessibleDescription = null;
            this.btInsBlock.AccessibleName = null;
            resources.ApplyResources(this.btInsBlock, "btInsBlock");
            this.btInsBlock.BackgroundImage = null;
            this.errorProvider.SetError(this.btInsBlock, resources.GetString("btInsBlock.Error"));
            this.btInsBlock.Font = null;
            this.errorProvider.SetIconAlignment(this.btInsBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btInsBlock.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btInsBlock, ((int)(resources.GetObject("btInsBlock.IconPadding"))));
            this.btInsBlock.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.InsertBlock;
            this.btInsBlock.Name = "btInsBlock";
            this.toolTip.SetToolTip(this.btInsBlock, resources.GetString("btInsBlock.ToolTip"));
            this.btInsBlock.Click += new System.EventHandler(this.btInsBlock_click);
            // 
            // cboPrice
            // 
            this.cboPrice.AccessibleDescription = null;
            this.cboPrice.AccessibleName = null;
            resources.ApplyResources(this.cboPrice, "cboPrice");
            this.cboPrice.BackgroundImage = null;
            this.cboPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cboPrice, resources.GetString("cboPrice.Error"));
            this.cboPrice.Font = null;
            this.errorProvider.SetIconAlignment(this.cboPrice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboPrice.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboPrice, ((int)(resources.GetObject("cboPrice.IconPadding"))));
            this.cboPrice.Name = "cboPrice";
            this.toolTip.SetToolTip(this.cboPrice, resources.GetString("cboPrice.ToolTip"));
            // 
            // edtPrice
            // 
            this.edtPrice.AcceptsReturn = true;
            this.edtPrice.AccessibleDescription = null;
            this.edtPrice.AccessibleName = null;
            resources.ApplyResources(this.edtPrice, "edtPrice");
            this.edtPrice.BackgroundImage = null;
            this.errorProvider.SetError(this.edtPrice, resources.GetString("edtPrice.Error"));
            this.edtPrice.Font = null;
            this.errorProvider.SetIconAlignment(this.edtPrice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtPrice.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtPrice, ((int)(resources.GetObject("edtPrice.IconPadding"))));
            this.edtPrice.Name = "edtPrice";
            this.toolTip.SetToolTip(this.edtPrice, resources.GetString("edtPrice.ToolTip"));
            this.edtPrice.Leave += new System.EventHandler(this.edtDouble_leave);
            this.edtPrice.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblPrice
            // 
            this.lblPrice.AccessibleDescription = null;
            this.lblPrice.AccessibleName = null;
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.errorProvider.SetError(this.lblPrice, resources.GetString("lblPrice.Error"));
            this.lblPrice.Font = null;
            this.errorProvider.SetIconAlignment(this.lblPrice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPrice.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblPrice, ((int)(resources.GetObject("lblPrice.IconPadding"))));
            this.lblPrice.Name = "lblPrice";
            this.toolTip.SetToolTip(this.lblPrice, resources.GetString("lblPrice.ToolTip"));
            // 
            // lblMesUnitValue
            // 
            this.lblMesUnitValue.AccessibleDescription = null;
            this.lblMesUnitValue.AccessibleName = null;
            resources.ApplyResources(this.lblMesUnitValue, "lblMesUnitValue");
            this.errorProvider.SetError(this.lblMesUnitValue, resources.GetString("lblMesUnitValue.Error"));
            this.lblMesUnitValue.Font = null;
            this.errorProvider.SetIconAlignment(this.lblMesUnitValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMesUnitValue.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblMesUnitValue, ((int)(resources.GetObject("lblMesUnitValue.IconPadding"))));
            this.lblMesUnitValue.Name = "lblMesUnitValue";
            this.toolTip.SetToolTip(this.lblMesUnitValue, resources.GetString("lblMesUnitValue.ToolTip"));
            // 
            // lblMesUnit
            // 
            this.lblMesUnit.AccessibleDescription = null;
            this.lblMesUnit.AccessibleName = null;
            resources.ApplyResources(this.lblMesUnit, "lblMesUnit");
            this.errorProvider.SetError(this.lblMesUnit, resources.GetString("lblMesUnit.Error"));
            this.lblMesUnit.Font = null;
            this.errorProvider.SetIconAlignment(this.lblMesUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMesUnit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblMesUnit, ((int)(resources.GetObject("lblMesUnit.IconPadding"))));
            this.lblMesUnit.Name = "lblMesUnit";
            this.toolTip.SetToolTip(this.lblMesUnit, resources.GetString("lblMesUnit.ToolTip"));
            // 
            // butProdEdit
            // 
            this.butProdEdit.AccessibleDescription = null;
            this.butProdEdit.AccessibleName = null;
            resources.ApplyResources(this.butProdEdit, "butProdEdit");
            this.butProdEdit.BackgroundImage = null;
            this.errorProvider.SetError(this.butProdEdit, resources.GetString("butProdEdit.Error"));
            this.butProdEdit.Font = null;
            this.errorProvider.SetIconAlignment(this.butProdEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butProdEdit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butProdEdit, ((int)(resources.GetObject("butProdEdit.IconPadding"))));
            this.butProdEdit.Name = "butProdEdit";
            this.toolTip.SetToolTip(this.butProdEdit, resources.GetString("butProdEdit.ToolTip"));
            this.butProdEdit.Click += new System.EventHandler(this.butProdEdit_click);
            // 
            // cboProducer
            // 
            this.cboProducer.AccessibleDescription = null;
            this.cboProducer.AccessibleName = null;
            resources.ApplyResources(this.cboProducer, "cboProducer");
            this.cboProducer.BackgroundImage = null;
            this.cboProducer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cboProducer, resources.GetString("cboProducer.Error"));
            this.cboProducer.Font = null;
            this.errorProvider.SetIconAlignment(this.cboProducer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboProducer.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cboProducer, ((int)(resources.GetObject("cboProducer.IconPadding"))));
            this.cboProducer.Name = "cboProducer";
            this.toolTip.SetToolTip(this.cboProducer, resources.GetString("cboProducer.ToolTip"));
            this.cboProducer.SelectedIndexChanged += new System.EventHandler(this.cboProducer_selectedIndexChanged);
            // 
            // lblProducer
            // 
            this.lblProducer.AccessibleDescription = null;
            this.lblProducer.AccessibleName = null;
            resources.ApplyResources(this.lblProducer, "lblProducer");
            this.errorProvider.SetError(this.lblProducer, resources.GetString("lblProducer.Error"));
            this.lblProducer.Font = null;
            this.errorProvider.SetIconAlignment(this.lblProducer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblProducer.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblProducer, ((int)(resources.GetObject("lblProducer.IconPadding"))));
            this.lblProducer.Name = "lblProducer";
            this.toolTip.SetToolTip(this.lblProducer, resources.GetString("lblProducer.ToolTip"));
            // 
            // lblCaption
            // 
            this.lblCaption.AccessibleDescription = null;
            this.lblCaption.AccessibleName = null;
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.errorProvider.SetError(this.lblCaption, resources.GetString("lblCaption.Error"));
            this.lblCaption.Font = null;
            this.errorProvider.SetIconAlignment(this.lblCaption, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCaption.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblCaption, ((int)(resources.GetObject("lblCaption.IconPadding"))));
            this.lblCaption.Name = "lblCaption";
            this.toolTip.SetToolTip(this.lblCaption, resources.GetString("lblCaption.ToolTip"));
            // 
            // edtName
            // 
            this.edtName.AcceptsReturn = true;
            this.edtName.AccessibleDescription = null;
            this.edtName.AccessibleName = null;
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.BackgroundImage = null;
            this.errorProvider.SetError(this.edtName, resources.GetString("edtName.Error"));
            this.edtName.Font = null;
            this.errorProvider.SetIconAlignment(this.edtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtName, ((int)(resources.GetObject("edtName.IconPadding"))));
            this.edtName.Name = "edtName";
            this.toolTip.SetToolTip(this.edtName, resources.GetString("edtName.ToolTip"));
            this.edtName.Leave += new System.EventHandler(this.edtName_leave);
            this.edtName.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtComent
            // 
            this.edtComent.AcceptsReturn = true;
            this.edtComent.AccessibleDescription = null;
            this.edtComent.AccessibleName = null;
            resources.ApplyResources(this.edtComent, "edtComent");
            this.edtComent.BackgroundImage = null;
            this.errorProvider.SetError(this.edtComent, resources.GetString("edtComent.Error"));
            this.edtComent.Font = null;
            this.errorProvider.SetIconAlignment(this.edtComent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtComent.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtComent, ((int)(resources.GetObject("edtComent.IconPadding"))));
            this.edtComent.Name = "edtComent";
            this.toolTip.SetToolTip(this.edtComent, resources.GetString("edtComent.ToolTip"));
            this.edtComent.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblComent
            // 
            this.lblComent.AccessibleDescription = null;
            this.lblComent.AccessibleName = null;
            resources.ApplyResources(this.lblComent, "lblComent");
            this.errorProvider.SetError(this.lblComent, resources.GetString("lblComent.Error"));
            this.lblComent.Font = null;
            this.errorProvider.SetIconAlignment(this.lblComent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblComent.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblComent, ((int)(resources.GetObject("lblComent.IconPadding"))));
            this.lblComent.Name = "lblComent";
            this.toolTip.SetToolTip(this.lblComent, resources.GetString("lblComent.ToolTip"));
            // 
            // tabPageOp
            // 
            this.tabPageOp.AccessibleDescription = null;
            this.tabPageOp.AccessibleName = null;
            resources.ApplyResources(this.tabPageOp, "tabPageOp");
            this.tabPageOp.BackgroundImage = null;
            this.tabPageOp.Controls.Add(this.splitContainerOperations);
            this.tabPageOp.Controls.Add(this.butDelMat);
            this.tabPageOp.Controls.Add(this.lVBndOp);
            this.tabPageOp.Font = null;
            // Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl
            // refuses (it takes only tab pages): there the tab pages get no error icon.
            if (System.Type.GetType("Mono.Runtime") == null)
            {
                this.errorProvider.SetError(this.tabPageOp, resources.GetString("tabPageOp.Error"));
                this.errorProvider.SetIconAlignment(this.tabPageOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageOp.IconAlignment"))));
                this.errorProvider.SetIconPadding(this.tabPageOp, ((int)(resources.GetObject("tabPageOp.IconPadding"))));
            }
            this.tabPageOp.Name = "tabPageOp";
            this.toolTip.SetToolTip(this.tabPageOp, resources.GetString("tabPageOp.ToolTip"));
            // 
            // butDelMat
            // 
            this.butDelMat.AccessibleDescription = null;
            this.butDelMat.AccessibleName = null;
            resources.ApplyResources(this.butDelMat, "butDelMat");
            this.butDelMat.BackgroundImage = null;
            this.errorProvider.SetError(this.butDelMat, resources.GetString("butDelMat.Error"));
            this.butDelMat.Font = null;
            this.errorProvider.SetIconAlignment(this.butDelMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelMat.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butDelMat, ((int)(resources.GetObject("butDelMat.IconPadding"))));
            this.butDelMat.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Delete;
            this.butDelMat.Name = "butDelMat";
            this.toolTip.SetToolTip(this.butDelMat, resources.GetString("butDelMat.ToolTip"));
            this.butDelMat.Click += new System.EventHandler(this.butDelMat_click);
            // 
            // lVBndOp
            // 
            this.lVBndOp.AccessibleDescription = null;
            this.lVBndOp.AccessibleName = null;
            resources.ApplyResources(this.lVBndOp, "lVBndOp");
            this.lVBndOp.AutoArrange = false;
            this.lVBndOp.BackgroundImage = null;
            this.lVBndOp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.errorProvider.SetError(this.lVBndOp, resources.GetString("lVBndOp.Error"));
            this.lVBndOp.Font = null;
            this.lVBndOp.FullRowSelect = true;
            this.lVBndOp.GridLines = true;
            this.lVBndOp.HideSelection = false;
            this.errorProvider.SetIconAlignment(this.lVBndOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lVBndOp.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lVBndOp, ((int)(resources.GetObject("lVBndOp.IconPadding"))));
            this.lVBndOp.Name = "lVBndOp";
            this.toolTip.SetToolTip(this.lVBndOp, resources.GetString("lVBndOp.ToolTip"));
            this.lVBndOp.UseCompatibleStateImageBehavior = false;
            this.lVBndOp.View = System.Windows.Forms.View.Details;
            this.lVBndOp.DoubleClick += new System.EventHandler(this.lVBndOp_doubleClick);
            this.lVBndOp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lVBndOp_mouseDown);
            this.lVBndOp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lVBndOp_keyUp);
            this.lVBndOp.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lVBndOp_itemDrag);
            this.lVBndOp.Click += new System.EventHandler(this.lVBndOp_click);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
            this.butOK.Font = null;
            this.errorProvider.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
            this.butOK.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Check_32x32;
            this.butOK.Name = "butOK";
            this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
            this.butOK.Click += new System.EventHandler(this.butOK_click);
            // 
            // btnCancelSearch
            // 
            this.btnCancelSearch.AccessibleDescription = null;
            this.btnCancelSearch.AccessibleName = null;
            resources.ApplyResources(this.btnCancelSearch, "btnCancelSearch");
            this.btnCancelSearch.BackgroundImage = null;
            this.errorProvider.SetError(this.btnCancelSearch, resources.GetString("btnCancelSearch.Error"));
            this.btnCancelSearch.Font = null;
            this.errorProvider.SetIconAlignment(this.btnCancelSearch, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancelSearch.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnCancelSearch, ((int)(resources.GetObject("btnCancelSearch.IconPadding"))));
            this.btnCancelSearch.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.ClearFindResults_32x32;
            this.btnCancelSearch.Name = "btnCancelSearch";
            this.toolTip.SetToolTip(this.btnCancelSearch, resources.GetString("btnCancelSearch.ToolTip"));
            this.btnCancelSearch.UseVisualStyleBackColor = true;
            this.btnCancelSearch.Click += new System.EventHandler(this.OnCancelSearch);
            // 
            // btnSearchMaterial
            // 
            this.btnSearchMaterial.AccessibleDescription = null;
            this.btnSearchMaterial.AccessibleName = null;
            resources.ApplyResources(this.btnSearchMaterial, "btnSearchMaterial");
            this.btnSearchMaterial.BackgroundImage = null;
            this.errorProvider.SetError(this.btnSearchMaterial, resources.GetString("btnSearchMaterial.Error"));
            this.btnSearchMaterial.Font = null;
            this.errorProvider.SetIconAlignment(this.btnSearchMaterial, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSearchMaterial.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnSearchMaterial, ((int)(resources.GetObject("btnSearchMaterial.IconPadding"))));
            this.btnSearchMaterial.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Preview_32x32;
            this.btnSearchMaterial.Name = "btnSearchMaterial";
            this.toolTip.SetToolTip(this.btnSearchMaterial, resources.GetString("btnSearchMaterial.ToolTip"));
            this.btnSearchMaterial.UseVisualStyleBackColor = true;
            this.btnSearchMaterial.Click += new System.EventHandler(this.OnSearchBinding);
            // 
            // butAddFolder
            // 
            this.butAddFolder.AccessibleDescription = null;
            this.butAddFolder.AccessibleName = null;
            resources.ApplyResources(this.butAddFolder, "butAddFolder");
            this.butAddFolder.BackgroundImage = null;
            this.errorProvider.SetError(this.butAddFolder, resources.GetString("butAddFolder.Error"));
            this.butAddFolder.Font = null;
            this.errorProvider.SetIconAlignment(this.butAddFolder, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butAddFolder.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butAddFolder, ((int)(resources.GetObject("butAddFolder.IconPadding"))));
            this.butAddFolder.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Folder_32x32;
            this.butAddFolder.Name = "butAddFolder";
            this.toolTip.SetToolTip(this.butAddFolder, resources.GetString("butAddFolder.ToolTip"));
            this.butAddFolder.Click += new System.EventHandler(this.butAddFolder_click);
            // 
            // testBank
            // 
            this.testBank.AccessibleDescription = null;
            this.testBank.AccessibleName = null;
            resources.ApplyResources(this.testBank, "testBank");
            this.testBank.BackgroundImage = null;
            this.errorProvider.SetError(this.testBank, resources.GetString("testBank.Error"));
            this.testBank.Font = null;
            this.errorProvider.SetIconAlignment(this.testBank, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("testBank.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.testBank, ((int)(resources.GetObject("testBank.IconPadding"))));
            this.testBank.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.TestBank;
            this.testBank.Name = "testBank";
            this.toolTip.SetToolTip(this.testBank, resources.GetString("testBank.ToolTip"));
            this.testBank.UseVisualStyleBackColor = true;
            this.testBank.Click += new System.EventHandler(this.OnTestBank);
            // 
            // btnChangeOperations
            // 
            this.btnChangeOperations.AccessibleDescription = null;
            this.btnChangeOperations.AccessibleName = null;
            resources.ApplyResources(this.btnChangeOperations, "btnChangeOperations");
            this.btnChangeOperations.BackgroundImage = null;
            this.errorProvider.SetError(this.btnChangeOperations, resources.GetString("btnChangeOperations.Error"));
            this.btnChangeOperations.Font = null;
            this.errorProvider.SetIconAlignment(this.btnChangeOperations, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnChangeOperations.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnChangeOperations, ((int)(resources.GetObject("btnChangeOperations.IconPadding"))));
            this.btnChangeOperations.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.ChangeOperation_x32;
            this.btnChangeOperations.Name = "btnChangeOperations";
            this.toolTip.SetToolTip(this.btnChangeOperations, resources.GetString("btnChangeOperations.ToolTip"));
            this.btnChangeOperations.Click += new System.EventHandler(this.OnChangeOperations);
            // 
            // tabPageParam
            // 
            this.tabPageParam.AccessibleDescription = null;
            this.tabPageParam.AccessibleName = null;
            resources.ApplyResources(this.tabPageParam, "tabPageParam");
            this.tabPageParam.BackgroundImage = null;
            this.tabPageParam.Controls.Add(this.splitContainerBinding);
            this.tabPageParam.Font = null;
            // Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl
            // refuses (it takes only tab pages): there the tab pages get no error icon.
            if (System.Type.GetType("Mono.Runtime") == null)
            {
                this.errorProvider.SetError(this.tabPageParam, resources.GetString("tabPageParam.Error"));
                this.errorProvider.SetIconAlignment(this.tabPageParam, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageParam.IconAlignment"))));
                this.errorProvider.SetIconPadding(this.tabPageParam, ((int)(resources.GetObject("tabPageParam.IconPadding"))));
            }
            this.tabPageParam.Name = "tabPageParam";
            this.toolTip.SetToolTip(this.tabPageParam, resources.GetString("tabPageParam.ToolTip"));
            // 
            // tabCtrlParam
            // 
            this.tabCtrlParam.AccessibleDescription = null;
            this.tabCtrlParam.AccessibleName = null;
            resources.ApplyResources(this.tabCtrlParam, "tabCtrlParam");
            this.tabCtrlParam.BackgroundImage = null;
            this.tabCtrlParam.Controls.Add(this.tabPageParam);
            this.tabCtrlParam.Controls.Add(this.tabPageOp);
            this.errorProvider.SetError(this.tabCtrlParam, resources.GetString("tabCtrlParam.Error"));
            this.tabCtrlParam.Font = null;
            this.errorProvider.SetIconAlignment(this.tabCtrlParam, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabCtrlParam.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabCtrlParam, ((int)(resources.GetObject("tabCtrlParam.IconPadding"))));
            this.tabCtrlParam.Name = "tabCtrlParam";
            this.tabCtrlParam.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabCtrlParam, resources.GetString("tabCtrlParam.ToolTip"));
            this.tabCtrlParam.EnabledChanged += new System.EventHandler(this.tabCtrlParam_selectedIndexChanged);
            this.tabCtrlParam.SelectedIndexChanged += new System.EventHandler(this.tabCtrlParam_selectedIndexChanged);
            // 
            // edtNorm
            // 
            this.edtNorm.AcceptsReturn = true;
            this.edtNorm.AccessibleDescription = null;
            this.edtNorm.AccessibleName = null;
            resources.ApplyResources(this.edtNorm, "edtNorm");
            this.edtNorm.BackgroundImage = null;
            this.edtNorm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider.SetError(this.edtNorm, resources.GetString("edtNorm.Error"));
            this.edtNorm.Font = null;
            this.errorProvider.SetIconAlignment(this.edtNorm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtNorm.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtNorm, ((int)(resources.GetObject("edtNorm.IconPadding"))));
            this.edtNorm.Name = "edtNorm";
            this.toolTip.SetToolTip(this.edtNorm, resources.GetString("edtNorm.ToolTip"));
            this.edtNorm.Leave += new System.EventHandler(this.edtNorm_leave);
            this.edtNorm.Enter += new System.EventHandler(this.edit_enter);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // UserBindingForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.butOK;
            this.Controls.Add(this.btnChangeOperations);
            this.Controls.Add(this.testBank);
            this.Controls.Add(this.btnCancelSearch);
            this.Controls.Add(this.btnSearchMaterial);
            this.Controls.Add(this.edtNorm);
            this.Controls.Add(this.tabCtrlParam);
            this.Controls.Add(this.butAddFolder);
            this.Controls.Add(this.butOK);
            this.Icon = null;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserBindingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserBinding_Form_keyDown);
            this.splitContainerOperations.Panel1.ResumeLayout(false);
            this.splitContainerOperations.Panel2.ResumeLayout(false);
            this.splitContainerOperations.ResumeLayout(false);
            this.splitContainerBinding.Panel1.ResumeLayout(false);
            this.splitContainerBinding.Panel2.ResumeLayout(false);
            this.splitContainerBinding.Panel2.PerformLayout();
            this.splitContainerBinding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bndPreview)).EndInit();
            this.tabPageOp.ResumeLayout(false);
            this.tabPageParam.ResumeLayout(false);
            this.tabCtrlParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
    }

    /// <summary>
    /// Reads the checked criteria from the search dialog; an unchecked criterion is passed as an
    /// empty string. The search runs under the selected folder, under the selected item's parent,
    /// or under the first root when nothing is selected. Hits replace the previous marks, and the
    /// searched node ends up selected.
    /// </summary>
    private void OnSearchBinding(object sender, EventArgs e)
    {
        var findForm = new fo.ui.SearchBindinglForm(m_producerList);
        var dr = _ctxt.ShowModalForm(findForm);
        if (dr != DialogResult.OK)
            return;
        bool nameChecked = findForm.chkName.Checked;
        bool codeChecked = findForm.chkCode.Checked;
        bool forChecked = findForm.chkComment.Checked;
        bool prodChecked = findForm.chkProduser.Checked;

        var name = nameChecked ? findForm.edtName.Text : string.Empty;
        var code = codeChecked ? findForm.edtCode.Text : string.Empty;
        var comment = forChecked ? findForm.edtComment.Text : string.Empty;
        var prod = prodChecked ? findForm.cmbProduser.Text : string.Empty;
        findForm.Dispose();
        findForm = null;

        var node = treeViewBnd.SelectedNode;
        if (node == null)
        {
            if (treeViewBnd.Nodes.Count == 0)
                return;
            node = treeViewBnd.Nodes[0];
        }
        else if (node.FirstNode == null)
        {
            node = node.Parent;
        }

        var sb = new fo.ui.SearchBinding();
        var list = sb.tryFind(node, name, code, comment, prod);
        if (list.Count > 0)
        {
            OnCancelSearch(null,EventArgs.Empty);

            _findBindingList.AddRange(list);
            
            OnMarkBindings();
        }
	    else
	    {
	        MessageBox.Show(foStrings.ID_nothing_found);
	    }

	    treeViewBnd.SelectedNode = node;

        btnCancelSearch.Enabled = _findBindingList.Count > 0;
    }

    /// <summary>
    /// Reassigning the unchanged Text makes the TreeView lay out the label again with the new font.
    /// Marking also expands all ancestors and scrolls the node into view.
    /// </summary>
    private void MarkNode(TreeNode node, bool mark)
    {
        node.NodeFont = mark ? _markFont : _normFont;

        node.Text = node.Text;

        if(mark)
        {
            TreeNode parentNode = node;
            while((parentNode = parentNode.Parent) != null)
            {
                parentNode.Expand();
            }

            node.EnsureVisible();
        }
    }

    /// <summary>
    /// Collapses the whole tree first, so after marking only the paths to marked nodes are open.
    /// </summary>
    private void OnMarkBindings()
    {
        if (_findBindingList.Count == 0) return;

        var oldCursor = Cursor.Current;
        Cursor = Cursors.WaitCursor;
        treeViewBnd.BeginUpdate();
        treeViewBnd.CollapseAll();
        for (int i = 0; i < _findBindingList.Count; i++)
        {
            var node = _findBindingList[i];
            MarkNode(node, true);
        }
        treeViewBnd.EndUpdate();
        Cursor = oldCursor;
        btnCancelSearch.Enabled = _findBindingList.Count > 0;
    }

    /// <summary>
    /// Restores the normal font on every marked node and empties the list; it is also the handler
    /// of btnCancelSearch.
    /// </summary>
    private void OnCancelSearch(object sender, EventArgs e)
    {
        var oldCursor = Cursor.Current;
        Cursor = Cursors.WaitCursor;
        treeViewBnd.BeginUpdate();
        for (int i = 0; i < _findBindingList.Count; i++)
        {
            var node = _findBindingList[i];
            MarkNode(node, false);
        }

        treeViewBnd.EndUpdate();
        Cursor = oldCursor;
        _findBindingList.Clear();
        btnCancelSearch.Enabled = false;
    }

    /// <summary>
    /// Checks one node's block. The extension must be .mcr, or with crypto on .mcr or .mcrc;
    /// otherwise the node goes into nodeList. A missing file with crypto on is looked for under the
    /// other extension: if found, the block is renamed, the node goes into changedList and
    /// m_isEdited is set; if not, the node goes into nodeList. Each finding is traced.
    /// </summary>
    private void CheckNode(TreeNode root, List<TreeNode> nodeList, List<TreeNode> changedList)
    {
        if (root.Tag == null)
            return;

        var ub = root.Tag as UserBinding;
        if(ub != null)
        {
            if (ub.Block != null)
            {
                BlockObject bo = ub.Block;
                string name = bo.Name;
                string ext = Path.GetExtension(bo.Name).ToLower();
                if (crypto)
                {
                    if (ext != ".mcrc" && ext != ".mcr")
                    {
                        string s171 = foStrings.Block
                            + " <" + bo.Name + "> "
                            + foStrings.IncorrectExtension;
                        bCAD.traceMessage(s171);                       
                        nodeList.Add(root);
                        return;
                    }
                }
                else
                {
                    if (ext != ".mcr")
                    {
                        string s171 = foStrings.Block
                            + " <" + bo.Name + "> "
                            + foStrings.IncorrectExtension;
                        bCAD.traceMessage(s171);
                        nodeList.Add(root);
                        return;
                    }
                }
			    name = Path.Combine(bindingDIR, bo.Name);
                if (!File.Exists(name))
                {
                    if (!crypto)
                    {
                        string s172 = foStrings.Block
                            + " <" + bo.Name + "> "
                            + foStrings.NotFind;
                        bCAD.traceMessage(s172);
                        nodeList.Add(root);
                        return;
                    }
                    if (ext == ".mcrc")
                        ext = ".mcr";
                    else if (ext == ".mcr")
                        ext = ".mcrc";
                    var blockName = Path.ChangeExtension(bo.Name, ext);
                    name = Path.Combine(bindingDIR, blockName);
                    if (File.Exists(name))
                    {
                        string s171 = foStrings.Block
                             + " <" + bo.Name + "> "
                             + foStrings.ChangedTo
                             + " <" + blockName + ">";

                        bCAD.traceMessage(s171);                      
                        ub.Block.Name = blockName;
                        changedList.Add(root);
                        root.Tag = ub;
                        m_isEdited = true;
                        return;
                    }
                    string s173 = foStrings.Block
                            + " <" + bo.Name + "> "
                            + foStrings.NotFind;
                    bCAD.traceMessage(s173);                    
                    nodeList.Add(root);
                }
            }
        }
    }

    /// <summary>
    /// Checks root and then, depth first, every node below it.
    /// </summary>
    private void TestNode(TreeNode root, List<TreeNode> nodeList, List<TreeNode> changedList)
    {
        if (root == null)
            return;

        CheckNode(root, nodeList, changedList);

        for (TreeNode temp = root.FirstNode; temp != null; temp = temp.NextNode)
        {
            TestNode(temp, nodeList, changedList); //рекурсивный вызов
        }
    }

    /// <summary>
    /// Tests every binding under both roots. If any failed, Yes marks them in addition to existing
    /// marks and No clears all marks. Renamed blocks are offered for marking afterwards in a
    /// separate question.
    /// </summary>
    private void OnTestBank(object sender, EventArgs e)
    {
        List<TreeNode> treeNodeList = new List<TreeNode>();
        List<TreeNode> changedList = new List<TreeNode>();
        TreeNode node = treeViewBnd.Nodes[0];
        TestNode(node, treeNodeList, changedList);
        if (treeViewBnd.Nodes.Count > 1)
        {
            node = treeViewBnd.Nodes[1];
            TestNode(node, treeNodeList, changedList);
        }

        if (treeNodeList.Count > 0)
        {
            var result =
                MessageBox.Show(foStrings.TestDataBankMark,
                    foStrings.TestDataBank, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.No)
                OnCancelSearch(null, EventArgs.Empty);
            else
            {
                _findBindingList.AddRange(treeNodeList);
                OnMarkBindings();
            }
        }
        if (changedList.Count > 0)
        {
            var result2 =
                MessageBox.Show(foStrings.TestDataBankChange,
                    foStrings.TestDataBank,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result2 == DialogResult.Yes)
            {
                _findBindingList.AddRange(changedList);
                OnMarkBindings();
            }
        }
    }

    /// <summary>
    /// Попробовать добавить операции
    /// </summary>
    /// <param name="operationList"></param>
    /// <param name="add"></param>
    private void tryAddOperations(List<AccOperationProp> operationList, List<AccOperationProp> add)
    {
        if (add == null)
            return;

        for (int i = 0; i < add.Count; i++)
        {
            var a = add[i];
            bool isExist = false;
            for (int j = 0; j < operationList.Count; j++)
            {
                var op = operationList[j];
                if (op.operation.isEqual(a.operation))
                {
                    isExist = true;
                    break;
                }
            }
            if (!isExist)
                operationList.Add(a);
        }
    }

    /// <summary>
    /// Собрать операции для текущего файла привязок
    /// </summary>
    /// <param name="root"></param>
    /// <param name="operationList"></param>
    private void CheckNodeOperations(TreeNode root, List<AccOperationProp> operationList)
    {
        object tag = root.Tag;
        if (tag == null)
            return;
        UserBinding ub = tag as UserBinding;
        if (ub == null)
            return;

        List<AccOperationProp> list = ub.List;
        if (list == null || list.Count == 0)
            return;

        // собрать операции
        tryAddOperations(operationList, list);
    }

    /// <summary>
    /// For each entry whose operation isEqual a change's old operation: a null new operation
    /// removes the entry; a new operation already in the list also removes it, to avoid listing it
    /// twice; otherwise the entry is replaced at the same index by a copy that keeps its other
    /// values and points at the new operation. i is stepped back after each removal so the next
    /// entry is not skipped.
    /// </summary>
    private void tryChangeOperations(List<AccOperationProp> list, ChangeOperationList changeList)
    {
        if (changeList == null || list==null)
            return;

        var changeListList = changeList.List;
        for (int i = 0; i < list.Count; i++)
        {
            var op = list[i];
            for (int j = 0; j < changeListList.Count; j++)
            {
                ChangeOperation co = changeListList[j];
                if (op.operation.isEqual(co._oldOp))
                {
                    if (co._newOp == null)
                    {
                        list.Remove(op);
                        i--;
                        break;
                    }
                    else
                    {
                        // такой операции нет в списке?
                        bool isExist = false;
                        for (int k = 0; k < list.Count; k++)
                        {
                            var op2 = list[k];
                            if (op2.operation.isEqual(co._newOp))
                            {
                                isExist = true;
                                break;
                            }
                        }
                        if (isExist)
                        {
                            list.Remove(op);
                            i--;
                            break;
                        }

                        // есть операция, нужно заменить в таблице операций
                        AccOperationProp propOrig = new AccOperationProp(op);
                        propOrig.operation = co._newOp;
                        list.Remove(op);
                        list.Insert(i, propOrig);
                    }
                }
            }            
        }
    }
     

    /// <summary>
    /// Изменить операции для текущего файла привязок
    /// </summary>
    /// <param name="root"></param>
    /// <param name="changeList"></param>
    private void CheckNodeOperations(TreeNode root, ChangeOperationList changeList)
    {
        object tag = root.Tag;
        if (tag == null)
            return;
        UserBinding ub = tag as UserBinding;
        if (ub == null)
            return;

        List<AccOperationProp> list = ub.List;
        if (list == null || list.Count == 0)
            return;

        // заменить операции
        tryChangeOperations(list, changeList);
    }

    /// <summary>
    /// Рекурсивный обход всех привязок для сбора всех их операций
    /// </summary>
    /// <param name="root"></param>
    /// <param name="operationList"></param>
    private void CollectNodesOperations(TreeNode root, List<AccOperationProp> operationList)
    {
        for (; root != null; root = root.NextNode)
        {
            CheckNodeOperations(root, operationList);

            for (TreeNode temp = root.FirstNode; temp != null; temp = temp.NextNode)
            {
                CollectNodesOperations(temp, operationList); //рекурсивный вызов
            }
        }
    }

    /// <summary>
    /// Рекурсивный обход всех привязок для изменения операций
    /// </summary>
    /// <param name="root"></param>
    /// <param name="changeList"></param>
    private void ChangeNodesOperations(TreeNode root, ChangeOperationList changeList)
    {
        for (; root != null; root = root.NextNode)
        {
            CheckNodeOperations(root, changeList);

            for (TreeNode temp = root.FirstNode; temp != null; temp = temp.NextNode)
            {
                ChangeNodesOperations(temp, changeList); //рекурсивный вызов
            }
        }
    }

    /// <summary>
    /// Works on the node selected in the operations view and everything below it. It collects every
    /// operation in use, lets ChangeOperationForm map old operations to new ones or to none, and
    /// applies the mapping to each binding. Nothing is changed when no operations exist, the dialog
    /// is cancelled or the mapping is empty. Afterwards the operation list is cleared until the
    /// next selection.
    /// </summary>
    private void OnChangeOperations(object sender, EventArgs e)
    {
        TreeNode root = tVOpBnd.SelectedNode;
        if (root == null)
            return;

        var tempList = new List<AccOperationProp>();
        // 1. Собрать все операции
        CheckNodeOperations(root, tempList);
        TreeNode node;
        for (node = root.FirstNode; node != null; node = node.NextNode)
        {
            CollectNodesOperations(node, tempList);
        }
        if (tempList.Count == 0)
        {
            MessageBox.Show(this, global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.IDS_NoOperations,
                   global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.IDS_Info, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // 2. Показать форму с пар-ми операций
        ChangeOperationForm form = new ChangeOperationForm();
        form.SetOperationList(tempList, m_operationList);

        var result = _ctxt.ShowModalForm(form);

        if (result != DialogResult.OK)
            return;

        // 3. Получить итоговый список
        ChangeOperationList cList = form._finalList;
        if (cList == null || cList.Count == 0)
        {
            MessageBox.Show(this, global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.IDS_NoOperations,
                   global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.IDS_Info, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // 4. Обойти привязки и заменить операции
        CheckNodeOperations(root, cList);
        for (node = root.FirstNode; node != null; node = node.NextNode)
        {
            ChangeNodesOperations(node, cList);
        }  
        setMaterialOp(true);
        m_isEdited = true;
    }
	}
}

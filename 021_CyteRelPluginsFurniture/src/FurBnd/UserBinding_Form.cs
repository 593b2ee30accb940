/*
 * Edits two trees of user bindings in a dialog: an arbitrary tree and a component tree, with only
 * the component tree shown in salon mode. Each model BindingTreeNode tree is mirrored into
 * BndTreeNode view nodes. Selecting a node in treeViewBnd_beforeSelect sets the shared m_treePath,
 * m_curTree and m_userBnd, and every later add, rename, delete, move, copy, paste, sort or save
 * handler uses them to find the matching model node and change model and view in step. Usage
 * counters on producers, currencies, blocks and operations are raised or lowered along the way. A
 * caller must construct the form, then call setData, then optionally setInitialTreeViewState
 * before showing it.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using fo.material;
using fo.bnd;
using drarebex;
using drarebex.sys;
using drarebex.util;
using drarebex.ui;
using CyteRel.Plugins.Furniture.FurBinding;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.MaterialEditor;

namespace CyteRel.Plugins.Furniture.FurBnd
{
	/// <summary>
	/// Modal editor for the binding trees; the left pane edits tree structure and the right pane or
	/// the operations tab edits the selected leaf's UserBinding.
	/// </summary>
	public class UserBinding_Form : Form
	{
		#region конструкторы
        /// <summary>
        /// InitializeComponent must run first because init and setLanguage touch designer controls,
        /// and m_salonMode must be stored before init because setLanguage reads it to pick the
        /// caption.
        /// </summary>
        public UserBinding_Form(bCADEditor ctxt, bool salonMode) : base()
        {
            InitializeComponent();
            this.ctxt = ctxt;
            m_salonMode = salonMode;
            init();
            // The extra add button starts hidden; tabCtrlParam_selectedIndexChanged hides it again
            // on every tab switch.
            butAddFolder.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion

        #region переменные
        /// <summary>
        /// Image index of a closed folder; the tree code also reads image indexes as the record of
        /// whether a folder is expanded.
        /// </summary>
        private const int CLOSE_FOLDER_IDX = 0;
        /// <summary>
        /// Image index of an open folder, set by treeViewBnd_beforeExpand; leaves use image index 2
        /// throughout the form.
        /// </summary>
        private const int OPEN_FOLDER_IDX = 1;
        /// <summary>
        /// Binding shown in the right panel; on the parameters tab it is a copy of the selected
        /// leaf's data, so field edits reach the tree only when butSet_click runs.
        /// </summary>
        private fo.bnd.UserBinding m_userBnd;
        /// <summary>
        /// Row of lVBndOp being edited in edtNorm; -1 means no row was selected or Escape cancelled
        /// the edit, and edtNorm_leave then discards the text.
        /// </summary>
        private int m_selIndOp;

        private ListMat m_operationList;
        private bCADEditor ctxt;

        private ListMat m_producerList;
        private ListMat m_currencyList;
        private ListMat m_blockList;
        /// <summary>
        /// View root of the arbitrary tree; it stays null in salon mode, so code that touches it
        /// checks the mode or null first.
        /// </summary>
        private BndTreeNode m_aViewNode;
        private BndTreeNode m_cViewNode;
        /// <summary>
        /// Model roots; m_curTree below points at whichever of the two holds the current selection.
        /// </summary>
        private fo.bnd.BindingTreeNode m_aTree;
        private fo.bnd.BindingTreeNode m_cTree;
        /// <summary>
        /// Set in treeViewBnd_beforeSelect from the selected node's type; every path lookup in the
        /// handlers searches this tree.
        /// </summary>
        private fo.bnd.BindingTreeNode m_curTree;
        /// <summary>
        /// Raised by any change to the trees, block list or operations, and exposed through
        /// isEdited so the caller knows whether to persist.
        /// </summary>
        private bool m_isEdited;
        private BndTreeNodeCreator m_treeCreator;
        /// <summary>
        /// Deep copy of the last copied or cut subtree; while held it has raised the usage counts
        /// of everything it references, and clearClipboard or a new copy lowers them again.
        /// </summary>
        private fo.bnd.BindingTreeNode m_clipboard;
        /// <summary>
        /// Names of the selected node's ancestors as returned by BindingUtil.getFullNodePath, so it
        /// is the container path; handlers append the node's own name when the selection is a
        /// folder, and a null value is treated as the top level.
        /// </summary>
        private string[] m_treePath;
        private RenameForm m_renameForm;
        private bool m_canPast;
        private string m_urlHTML = String.Empty;
        private string m_noBndImgPath = String.Empty;
        private string ROOTNODE = String.Empty; //Папка корневых элементов Арбитрарии а затем Компонентов.
        private string PATH = String.Empty; //Путь к локальной папке библиотеки блоков.
        private bool m_salonMode;

        /// <summary>
        /// Static and shared by all instances; setLanguage overwrites the texts, and the positions
        /// matter because butDelete_click picks index 6 or 8 and then index+1 (7 or 9) for the
        /// refusal message.
        /// </summary>
        private static string[] msg = new string[] {
            "Ошибка",
            "Необходимо ввести обозначение элемента",
            "Введите число больше или равное 0.00",
            "Необходимо выбрать блок",
            "Обозначение папки",
            "В выбранной папке элемент (папка) с таким обозначением уже существует",
            "Вы действительно хотите удалить элемент: ",
            "Выбранный крепёж нельзя удалить, так как он используется.",
            "Вы действительно хотите удалить папку: ",
            "Выбранную папку нельзя удалить, так как она содержит используемые элементы.",
            "Выбранный блок нельзя удалить, так как он используется.",
            "Блок с таким именем уже существует, перезаписать?",
            "Сортировать со вложенными ветвями?"
        };
        #endregion

        #region переменные для состояния
        /// <summary>
        /// Cleared while setUserBinding fills the controls, so cboBlock_selectedIndexChanged does
        /// not overwrite the stored name with the block's comment.
        /// </summary>
        private bool m_canChange = true;
        #endregion

        #region designer variables
		[Obfuscation(Exclude=true)]
		internal TabPage tabPageOp;
		private System.Windows.Forms.SplitContainer splitContainer1;
        internal TreeView tVOpBnd;
        internal ListBox listBoxOp;
        internal Button butSetOp;
        private System.Windows.Forms.SplitContainer splitContainer2;
		[Obfuscation(Exclude=true)]
		internal Button butOK;
		internal Button btnMoveDown;
		internal Button btnMoveUp;
		internal Button butSort;
		private Button butDelete;
		private Button butFolder;
		private Button butRename;
		private Button butCut;
		private Button butCopy;
		private Button butPast;
		private Button butSet;
		internal Button btInsBlock;
		internal Button butBlockDel;
		internal Button butBlockEdit;
		internal ComboBox cboBlock;
		internal Label lblBlock;
		internal TextBox edtComent;
		internal Label lblComent;
		[Obfuscation(Exclude=true)]
		private ImageList imageListTree;
		internal TreeView treeViewBnd;
		internal CheckBox chBoxAllowPar;
		internal RadioButton rButGroupObj;
		internal RadioButton rButAssemblyObj;
		internal BndPreview bndPreview;
		internal RadioButton rButSolidObj;
		internal CheckBox chBoxOnlyBasePoint;
		internal Label label2;
		internal Label lblExtra;
		internal TextBox edtExtra;
		internal TextBox edtCode;
		internal Label lblCode;
		[Obfuscation(Exclude=true)]
		private ContextMenu contextMenu;
		internal ComboBox cboPrice;
		internal TextBox edtPrice;
		internal Label lblPrice;
		internal Label lblMesUnitValue;
		internal Label lblMesUnit;
		internal Button butProdEdit;
		internal ComboBox cboProducer;
		internal Label lblProducer;
		internal Label lblCaption;
		internal TextBox edtName;
		[Obfuscation(Exclude=true)]
		internal ToolTip toolTip;
		[Obfuscation(Exclude=true)]
		internal MenuItem mnuMoveDown;
		[Obfuscation(Exclude=true)]
		internal MenuItem mnuMoveUp;
		[Obfuscation(Exclude=true)]
		internal MenuItem menuItem6;
		[Obfuscation(Exclude=true)]
		internal MenuItem mnuDelete;
		[Obfuscation(Exclude=true)]
		internal MenuItem mnuPaste;
		[Obfuscation(Exclude=true)]
		internal MenuItem mnuCopy;
		[Obfuscation(Exclude=true)]
		internal MenuItem mnuCut;
		[Obfuscation(Exclude=true)]
		internal MenuItem menuItem2;
		[Obfuscation(Exclude=true)]
		internal MenuItem mnuFolder;
		[Obfuscation(Exclude=true)]
		internal MenuItem nmuRename;
		[Obfuscation(Exclude=true)]
		internal OpenFileDialog openFileDialog;
		[Obfuscation(Exclude=true)]
		internal Button butAddFolder;
		[Obfuscation(Exclude=true)]
		internal TabPage tabPageParam;
		private ErrorProvider errorProvider;
		[Obfuscation(Exclude=true)]
		internal TabControl tabCtrlParam;
		[Obfuscation(Exclude=true)]
		internal ListView lVBndOp;
		[Obfuscation(Exclude=true)]
		internal ColumnHeader columnHeader1;
		[Obfuscation(Exclude=true)]
		internal ColumnHeader columnHeader2;
		[Obfuscation(Exclude=true)]
		internal Button butDelMat;
		[Obfuscation(Exclude=true)]
		internal TextBox edtNorm;
		[Obfuscation(Exclude=true)]
		internal ColumnHeader columnHeader3;
		[Obfuscation(Exclude=true)]
		internal MenuItem mnuSort;
        private IContainer components;
	#endregion

		#region методы
		/// <summary>
		/// Установка локализованных строк для данной формы
		/// </summary>
		private void setLanguage()
		{
            // Salon mode gets its own caption, matching the component-only tree built in
            // createBindingTree.
            if (m_salonMode)
            {
                this.Text = foStrings.ID_UB_SALON_CAPTION;
            }
            else
            {
                this.Text = foStrings.ID_UB_CAPTION;
            }
			toolTip.SetToolTip(butDelete, foStrings.ID_DELETE_ITEM);
			toolTip.SetToolTip(butBlockDel, foStrings.ID_DELETE_ITEM);
			toolTip.SetToolTip(butSet, foStrings.ID_SAVE_ITEM);
			toolTip.SetToolTip(butRename, foStrings.ID_RENAME_ITEM);
			toolTip.SetToolTip(butFolder, foStrings.ID_CREATE_FOLDER);
			toolTip.SetToolTip(butCut, foStrings.ID_CUT);
			toolTip.SetToolTip(butCopy, foStrings.ID_COPY);
			toolTip.SetToolTip(butPast, foStrings.ID_PAST);
			toolTip.SetToolTip(btInsBlock, foStrings.ID_LOAD_BLOCK);
			toolTip.SetToolTip(butBlockEdit, foStrings.ID_ADD_ITEM);
			toolTip.SetToolTip(butProdEdit, foStrings.ID_ADD_ITEM);
			mnuCopy.Text = foStrings.ID_COPY;
			mnuCut.Text = foStrings.ID_CUT;
			mnuDelete.Text = foStrings.ID_DELETE_ITEM;
			mnuFolder.Text = foStrings.ID_CREATE_FOLDER;
			mnuPaste.Text = foStrings.ID_PAST;
			nmuRename.Text = foStrings.ID_RENAME_ITEM;
			mnuMoveUp.Text = foStrings.ID_MOVE_UP;
			mnuMoveDown.Text = foStrings.ID_MOVE_DOWN;
			mnuSort.Text = foStrings.ID_SORT;

			butOK.Text = foStrings.ID_OK;
			butAddFolder.Text = foStrings.ID_ADD_FOLDER;
			lblCaption.Text = foStrings.ID_DESIGNATION;
			// The unit label is fixed to code 4, the same value getUserBinding writes into
			// MeasureUnit.
			lblMesUnitValue.Text = MeasureUnits.getMeasureUnitsText(4);
			lblProducer.Text = foStrings.ID_PRODUCER;
			lblMesUnit.Text = foStrings.ID_MEASURE_UNIT;
			lblPrice.Text = foStrings.ID_PRICE_ONE;
			lblComent.Text = foStrings.ID_COMMENTS;
			lblBlock.Text = foStrings.ID_BLOCK;
			// OpenFileDialog filters alternate description and pattern separated by '|'; each
			// resource string is expected to already hold such a pair.
			openFileDialog.Filter = foStrings.ID_MCR_ALL_CAP + "|" + foStrings.ID_MCRC_CAP + "|" + foStrings.ID_MCR_CAP;
            lblCode.Text = foStrings.ID_CODE;
            lblExtra.Text = foStrings.ID_EXTRA;
            rButSolidObj.Text = foStrings.ID_BND_AS_KIT;
            rButAssemblyObj.Text = foStrings.ID_ASSEMBLY;
            rButGroupObj.Text = foStrings.ID_GROUP;
            chBoxOnlyBasePoint.Text = foStrings.ID_POINT_ON_DRAW;
            chBoxAllowPar.Text = foStrings.ID_ALLOW_PAR;
			tabPageParam.Text = foStrings.ID_BND_LIST;
			tabPageOp.Text = foStrings.ID_ATTENDANT_OP;

			lVBndOp.Columns[0].Text = foStrings.ID_ATTENDANT_OP;
			lVBndOp.Columns[1].Text = foStrings.ID_NORM;
			lVBndOp.Columns[2].Text = foStrings.ID_DIMENSION;

			// Replaces the default message texts with localized ones; since msg is static, this
			// affects every open instance.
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
		/// Инициализация данных для Формы
		/// </summary>
		private void init()
		{
			// Restores the saved size before anything else is laid out; writeInitialGabarit stores
			// it again on closing.
			setInitialGabarit();
			setLanguage();
			m_producerList = new ListMat();
			m_currencyList = new ListMat();
			m_blockList = new ListMat();
			m_operationList = new ListMat();
			m_renameForm = null;
			// Gives the panel an empty binding so setData's first setUserBinding call has
			// something to display before a node is selected.
			m_userBnd = new fo.bnd.UserBinding();
			m_isEdited = false;

			// Local block library folder; it is created on demand in butBlockEdit_click and used
			// by the preview, delete and insert handlers.
			PATH = baseDir.getDataBankDir() + @"block\";
		}

		/// <summary>
		/// Восстановить предыдущие размеры диалога
		/// </summary>
		private void setInitialGabarit()
		{
            this.Width = FurBindingSettings.Default.UserBindingFormW;
            this.Height = FurBindingSettings.Default.UserBindingFormH;
		}

		/// <summary>
		/// Обновить значения последних запомненных размеров для диалога
		/// </summary>
		private void writeInitialGabarit()
		{
            FurBindingSettings.Default.UserBindingFormW = this.Width;
            FurBindingSettings.Default.UserBindingFormH = this.Height;
            FurBindingSettings.Default.Save();
		}

		/// <summary>
		/// Создать дерево
		/// </summary>
		private void createBindingTree()
		{
            // Only the component root is built in salon mode, leaving m_aViewNode null.
            if (!m_salonMode)
            {
                m_aViewNode = m_treeCreator.getArbitraryBindingNode(BndConst.STR_ARBITRARY, 0, 2);
            }
			m_cViewNode = m_treeCreator.getComponentryBindingNode(BndConst.STR_COMPONENTRY, 0, 2);
		}

        /// <summary>
        /// Определить положение в дереве
        /// </summary>
        private void setBindingTree()
        {
            // Rebuilds both view roots from the model and re-adds them; the arbitrary root comes
            // first when present, so Nodes[0] is the arbitrary root normally and the component
            // root in salon mode.
            createBindingTree();

            treeViewBnd.BeginUpdate();
            treeViewBnd.Nodes.Clear();
            if (!m_salonMode)
            {
                treeViewBnd.Nodes.Add(m_aViewNode);
            }
            treeViewBnd.Nodes.Add(m_cViewNode);
            treeViewBnd.EndUpdate();

            treeViewBnd.SelectedNode = treeViewBnd.Nodes[0];
            // Called directly so that m_treePath, m_curTree and the panel are set even if the
            // selection did not change, because no BeforeSelect event fires in that case.
            treeViewBnd_beforeSelect(treeViewBnd, new TreeViewCancelEventArgs(treeViewBnd.Nodes[0], false, TreeViewAction.Unknown));
        }

		/// <summary>
		/// Обновление деревьев после сортировки
		/// </summary>
        private void setBindingTreeAfterSort()
        {
            // Only the tree holding the selection is rebuilt from the model; the other root keeps
            // its existing view node and is re-added as is.
            BndTreeNode bndTreeNode = getBndTreeNode(treeViewBnd.SelectedNode);
            BndTreeNode oldRoot, newRoot;
            if (BndNodeType.isArbitraryType(bndTreeNode.NodeType))
            {
                oldRoot = m_aViewNode;
                newRoot = m_aViewNode = m_treeCreator.getArbitraryBindingNode(BndConst.STR_ARBITRARY, 0, 2);
            }
            else
            {
                oldRoot = m_cViewNode;
                newRoot = m_cViewNode = m_treeCreator.getComponentryBindingNode(BndConst.STR_COMPONENTRY, 0, 2);
            }

            treeViewBnd.BeginUpdate();
            treeViewBnd.Nodes.Clear();
            if (!m_salonMode)
            {
                treeViewBnd.Nodes.Add(m_aViewNode);
            }
            treeViewBnd.Nodes.Add(m_cViewNode);
            // Sorting changes child order, so expansion is copied from the old view tree to the
            // new one by matching names rather than positions.
            expandAfterSort(newRoot, oldRoot);

            // The untouched root was detached by Nodes.Clear, so its expansion is restored from
            // the open-folder images it still carries.
            if (!m_salonMode)
            {
                if (newRoot == m_aViewNode)
                {
                    expandTreeNode(m_cViewNode);
                }
                else
                {
                    expandTreeNode(m_aViewNode);
                }
            }

            // The root itself is not visited by expandAfterSort, which only walks children, so its
            // own state is copied here.
            if (oldRoot.ImageIndex == OPEN_FOLDER_IDX)
            {
                newRoot.Expand();
            }
            // The selected view node object belongs to the discarded tree; selectNode is given it
            // to find and select the counterpart in the rebuilt tree.
            BindingUtil.selectNode(treeViewBnd, bndTreeNode);
            treeViewBnd.EndUpdate();
        }

		/// <summary>
		/// Установить имена html-файлов
		/// </summary>
		/// <param name="url">имя файла описания блока</param>
		/// <param name="noBndImgPath">имя файла, когда рисунка для блока не существует</param>
		public virtual void setHtmlPathes(String url, String noBndImgPath)
		{
			// Passes both file names on to the preview control; m_noBndImgPath is also the
			// fallback image whenever a block has no picture of its own.
			m_urlHTML = url;
			m_noBndImgPath = noBndImgPath;
			bndPreview.setURL(m_urlHTML, m_noBndImgPath);
		}

		/// <summary>
		/// Установить форму для переименования
		/// </summary>
		/// <param name="form">форма для переименования</param>
		public virtual void setRenameForm(RenameForm form)
		{
			m_renameForm = form;
		}

		/// <summary>
		/// Установить информацию для формы
		/// </summary>
		/// <param name="producerList">список производителей</param>
		/// <param name="currencyList">список валют</param>
		/// <param name="blockList">список блоков</param>
		/// <param name="operationList">список операций</param>
		/// <param name="aTree">арбитрарное дерево привязки</param>
		/// <param name="cTree">дерево составных узлов</param>
		public virtual void setData(ListMat producerList, ListMat currencyList, ListMat blockList, ListMat operationList, BindingTreeNode aTree, BindingTreeNode cTree)
		{
			// Fills the panel from the current binding before the lists are replaced, while
			// m_canChange guards the block combo from renaming it.
			setUserBinding();

			m_producerList = producerList;
			m_currencyList = currencyList;
			m_blockList = blockList;
			m_operationList = operationList;
			m_aTree = aTree;
			m_cTree = cTree;

			// The creator builds view trees from the two model roots; createBindingTree and
			// setBindingTreeAfterSort depend on it, so setData must run before any tree operation.
			m_treeCreator = new BndTreeNodeCreator(null, m_aTree, m_cTree);

			treeViewBnd.Nodes.Clear();

			ROOTNODE = m_aTree.Name;
			setBindingTree();

			fillBlockCbo();

			// The combos and the operation list are filled after the tree, from the lists passed
			// in; updateCbo keeps a prior selection if its text still exists.
			this.updateCbo(cboProducer, m_producerList);
			this.updateCbo(cboPrice, m_currencyList);
			this.updateListBox(listBoxOp, m_operationList);
		}

		/// <summary>
		/// Раскрытие уровней дерева в контроле в соответствии с исходным деревом
		/// </summary>
		/// <param name="toNode">узел контрола</param>
		/// <param name="fromNode">узел иcходного дерева</param>
		private void expandTreeNode(TreeNode toNode, TreeNode fromNode)
        {
            // Mirrors expansion from a source tree onto the view node by node, expanding where the
            // source node has image index 10 and collapsing otherwise.
            if (fromNode.ImageIndex == 10)
            {
                SupportClass.InvokeMethodAsVirtual(toNode, "Expand");
            }
            else
            {
                SupportClass.InvokeMethodAsVirtual(toNode, "Collapse");
            }

            // Walks both child lists in parallel, so the source tree must have at least as many
            // children at each level as the view tree.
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
		/// Восстановить состояние контрола с деревом привязок
		/// </summary>
		/// <param name="aTreeNode">соответствующий узел исходного дерева привязок</param>
		/// <param name="cTreeNode">соответствующий узел исходного дерева составных узлов</param>
		/// <param name="selNode">выбранный узел</param>
		public virtual void setInitialTreeViewState(TreeNode aTreeNode, TreeNode cTreeNode, TreeNode selNode)
		{
			// Null checks cover salon mode, where no arbitrary view root exists.
			if (m_aViewNode != null)
			{
				expandTreeNode(m_aViewNode, aTreeNode);
			}
			if (m_cViewNode != null)
			{
				expandTreeNode(m_cViewNode, cTreeNode);
			}

			int tabIndex = tabCtrlParam.SelectedIndex;
			// Selection is restored in whichever TreeView the active tab shows, because the roots
			// live in only one view at a time.
			BindingUtil.selectNode(tabIndex == 0 ? treeViewBnd : tVOpBnd, selNode);
            // Prevents OnActivated from replacing the restored selection with the first root.
            _first = false;
        }

		/// <summary>
		/// Очистить буфер обмена и счетчик использования узлов и листов
		/// </summary>
		public virtual void clearClipboard()
		{
			// Decrements the usage counts raised when the clipboard copy was made, then drops it
			// and disables pasting.
			if (m_clipboard != null)
			{
				updateVisualParam(m_clipboard);
				m_clipboard = null;
				m_canPast = false;
			}
		}

		/// <summary>
		/// Установка информации из буфера обмена
		/// </summary>
		/// <param name="clipboard">узел дерева привязок</param>
		public virtual void setClipboard(fo.bnd.BindingTreeNode clipboard)
		{
			// Any previous clipboard is released first so its counts are lowered before the new
			// node is stored.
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


		public TreeNode getSelectedNode
		{
			get
			{
				// Tab 0 shows treeViewBnd and tab 1 shows tVOpBnd; the roots are moved between
				// them on tab change.
				int tabIndex = tabCtrlParam.SelectedIndex;
				return (tabIndex == 0 ? treeViewBnd.SelectedNode : tVOpBnd.SelectedNode);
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
		/// Получить имя блока для нового блока
		/// </summary>
		/// <returns>
		/// Имя для нового блока
		/// </returns>
		private String getNewBlockName()
		{
			// Reuses the shared rename form, temporarily changing its caption and restoring it
			// afterwards; returns null when the user cancels.
			if (m_renameForm == null)
			{
				m_renameForm = new RenameForm();
			}
			String caption = m_renameForm.Text;
			m_renameForm.Text = "Наименование блока";
			BindingUtil.setModalFormLocation(m_renameForm, this);
			m_renameForm.setNameString("DEFAULT");
			string name = null;
			if (m_renameForm.ShowDialog(this) == DialogResult.OK)
			{
				name = m_renameForm.NameString;
			}
			m_renameForm.Text = caption;
			return name;
		}

		/// <summary>
		/// Заполнить список блоков
		/// </summary>
		private void fillBlockCbo()
		{
			updateCbo(cboBlock, m_blockList);
			// Block deletion is disabled when the combo holds no blocks.
			butBlockDel.Enabled = !(cboBlock.Items.Count == 0);
		}

		/// <summary>
		/// Формирование дерева для контроллера
		/// </summary>
		/// <param name="treeNode">узел нового дерева</param>
		/// <param name="bndTreeNode">узел оригинального дерева</param>
		/// <param name="mainType">тип дерева Арбитрария или Компонент</param>
		private void createTree(BndTreeNode treeNode, BindingTreeNode bndTreeNode, int mainType)
        {
            // Recursively mirrors a model subtree into view nodes; each view node's NodeData is
            // the model node's Data object itself, not a copy, so edits through either reach the
            // same binding.
            int counts = bndTreeNode.getNodeCount();
            if (counts == 0)
            {
                return;
            }
            BindingTreeNode bindNode = bndTreeNode.FirstNode;
            for (int i = 0; i < counts; i++)
            {
                BndTreeNode newNode = new BndTreeNode(bindNode.Name);
                newNode.NodeData = bindNode.Data;
                // Folders get the closed image and the type with bit 2 added, which the rest of
                // the form tests to tell folders from leaves; leaves get image 2 and the plain
                // type.
                if (bindNode.isFolder)
                {
                    BindingUtil.setNodeImageIndex(newNode, CLOSE_FOLDER_IDX);
                    newNode.NodeType = mainType | 2;
                }
                else
                {
                    BindingUtil.setNodeImageIndex(newNode, 2);
                    newNode.NodeType = mainType;
                }
                treeNode.Nodes.Add(newNode);
                createTree(newNode, bindNode, mainType);
                bindNode = bindNode.NextNode;
            }
        }

		/// <summary>
		/// Раскрытие дерева для контроллера
		/// </summary>
		/// <param name="node">узел дерева</param>
		private void expandTreeNode(TreeNode node)
        {
            // Re-expands every node whose image index says open folder; the images survive
            // Nodes.Clear, so this restores expansion after the roots are moved between views.
            int imgIdx = node.ImageIndex;
            if (imgIdx == OPEN_FOLDER_IDX)
            {
                SupportClass.InvokeMethodAsVirtual(node, "Expand");
            }

            for (TreeNode nextTNode = node.FirstNode; nextTNode != null; nextTNode = nextTNode.NextNode)
            {
                expandTreeNode(nextTNode);
            }
		}

		/// <summary>
		/// Раскрытие папок нового дерева в соответствии со старым после сортировки
		/// </summary>
		/// <param name="nodeNew">узел нового дерева</param>
		/// <param name="nodeOld">узел оригинального дерева</param>
        private void expandAfterSort(TreeNode nodeNew, TreeNode nodeOld)
        {
            // Each old child is matched to the new child with the same text; names within one
            // container are kept unique by the folder, rename and paste duplicate checks, so the
            // match is unambiguous.
            TreeNode trNewNode;
            TreeNode trOldNode = nodeOld.FirstNode;
            int counts = nodeOld.GetNodeCount(false);
            for (int i = 0; i < counts; i++)
            {
                trNewNode = BindingUtil.findNode(nodeNew, trOldNode.Text);
                expandAfterSort(trNewNode, trOldNode);
                // Expands after recursing, so deeper levels are already set when this level opens.
                if (trOldNode.ImageIndex == OPEN_FOLDER_IDX) SupportClass.InvokeMethodAsVirtual(trNewNode, "Expand");
                trOldNode = trOldNode.NextNode;
            }
		}

		/// <summary>
		/// Установить состояние контролов в зависимости от типа подключаемого объекта
		/// </summary>
		/// <param name="val">вариант объекта</param>
		private void setAssemblyControlsEnabled(bool val)
		{
			// Skips the assignment when the state is already right; only the allow-parent check
			// box depends on the assembly choice.
			if (chBoxAllowPar.Enabled == val) return;

			chBoxAllowPar.Enabled = val;
		}

		/// <summary>
		/// Установить состояние контролов в зависимости от типа объекта
		/// </summary>
		/// <param name="val">вариант объекта</param>
		private void setTypeControlsEnabled(bool val)
		{
			// lblMesUnit's enabled state serves as the current state of the whole group, so the
			// group is changed only when it differs.
			if (lblMesUnit.Enabled == val) return;

			lblMesUnit.Enabled = val;
			lblMesUnitValue.Enabled = val;
			lblPrice.Enabled = val;
			setControlEnabled(edtPrice, val);
			setControlEnabled(cboPrice, val);
			lblExtra.Enabled = val;
			setControlEnabled(edtExtra, val);
			label2.Enabled = val;
			chBoxOnlyBasePoint.Enabled = val;
		}

		/// <summary>
		/// Установка листов в контролы
		/// </summary>
        private void setUserBinding()
        {
            // Guard lowered so combo change events raised by the assignments below do not write
            // back into m_userBnd.
            m_canChange = false;
            edtName.Text = m_userBnd.Name;
            edtCode.Text = m_userBnd.Code;//код
            if (m_userBnd.Producer != null)
            {
                cboProducer.SelectedItem = m_userBnd.Producer.Name;
            }
            edtPrice.Text = Round.round(m_userBnd.Price, 2);
            // Extra is stored as a fraction and shown as a percent, e.g. 0.15 is displayed as 15.
            edtExtra.Text = Round.round(m_userBnd.Extra * 100, 2);//прибыль
            if (m_userBnd.CurencyProp != null)
            {
                cboPrice.SelectedItem = m_userBnd.CurencyProp.indication;
            }
            edtComent.Text = m_userBnd.Comment;
            if (m_userBnd.Block != null)
            {
                cboBlock.SelectedItem = m_userBnd.Block.ToString();
            }
            chBoxOnlyBasePoint.Checked = m_userBnd.OnlyBasePoint;//точка на чертеже
            // Solid takes priority over group and assembly is the fallback; checking a radio
            // button fires rButTypeObj_checkedChanged, which writes the flags back and toggles the
            // type controls.
            if (m_userBnd.SolidObject)
            {
                rButSolidObj.Checked = true;
            }
            else if (m_userBnd.GroupObject)
            {
                rButGroupObj.Checked = true;
            }
            else
            {
                rButAssemblyObj.Checked = true;
            }
            chBoxAllowPar.Checked = m_userBnd.AllowParentObject;
            m_canChange = true;
        }

		/// <summary>
		/// Установка листов из контролов 
		/// </summary>
		private void getUserBinding()
		{
			// Combo indexes map to list items by position because updateCbo adds items in getArray
			// order; name, price and extra are not read here because their leave handlers already
			// wrote them into m_userBnd.
			m_userBnd.Producer = m_producerList.getItem(cboProducer.SelectedIndex);
			// Always the unit code shown in lblMesUnitValue.
			m_userBnd.MeasureUnit = 4;
			m_userBnd.CurencyProp = (CurrencyProp)m_currencyList.getItem(cboPrice.SelectedIndex);
			m_userBnd.Comment = edtComent.Text;
			m_userBnd.Code = edtCode.Text;
			// Keeps the previous block when nothing is selected in the combo.
			if (cboBlock.SelectedIndex > -1)
				m_userBnd.Block = (BlockObject)m_blockList.getItem(cboBlock.SelectedIndex);
		}

		/// <summary>
		/// Установить состояния кнопок
		/// </summary>
		/// <param name="en">разрешены или нет</param>
		private void setButtonEnabled(bool en)
		{
			// Called with false for the root node, which has no parent and cannot be deleted,
			// renamed, cut or copied; paste follows the clipboard state instead.
			butDelete.Enabled = en;
			butRename.Enabled = en;
			butCut.Enabled = en;
			butCopy.Enabled = en;
			butPast.Enabled = m_canPast;
		}

		/// <summary>
		/// Установить состояние контролов
		/// </summary>
		/// <param name="en">разрешены или нет</param>
		private void setControlEnabled(bool en)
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

			// Price, extra and base-point controls stay disabled for group objects even when the
			// rest of the panel is enabled.
			setTypeControlsEnabled(en && !m_userBnd.GroupObject);
		}

		/// <summary>
		/// Установка состояния контрола 
		/// </summary>
		/// <param name="ctrl">контрол</param>
		/// <param name="en">разрешено или нет</param>
		private void setControlEnabled(Control ctrl, bool en)
		{
			Color color;
			if (en)
			{
				// The background colour mirrors the enabled state so a read-only field looks
				// greyed.
				color = SystemColors.Window;
			}
			else
			{
				color = SystemColors.Control;
			}
			ctrl.BackColor = color;
			ctrl.Enabled = en;
		}

		/// <summary>
		/// Обновление контрола
		/// </summary>
		/// <param name="cbo">контрол</param>
		/// <param name="list">лист</param>
		private void updateCbo(ComboBox cbo, ListMat list)
		{
			// A null or empty list leaves the combo untouched, so its old items remain.
			if (list == null || (list.ItemsCount == 0))
				return;
			cbo.BeginUpdate();
			object sel = cbo.SelectedItem;
			cbo.Items.Clear();
			ListObject[] lo = list.getArray();
			for (int i = 0; i < lo.Length; i++)
			{
				cbo.Items.Add(lo[i].ToString());
			}
			// Restores the selection by text; if it is gone, the last item is selected. For
			// example, with items A, B, C and B selected, a refresh keeps B, but if B was removed
			// then C is selected; changing the index fires the combo's change handler.
			cbo.SelectedItem = sel;
			if (sel == null || cbo.Items.IndexOf(sel) == -1)
			{
				cbo.SelectedIndex = cbo.Items.Count - 1;
			}
			cbo.EndUpdate();
		}

		/// <summary>
		/// Обновление счетчика использования узлов и листов
		/// </summary>
		/// <param name="bnd">лист привязки</param>
		/// <param name="up">вверх или низ по счетчику</param>
		private void updateVisualParam(fo.bnd.UserBinding bnd, bool up)
        {
            // Adds k (+1 or -1) to the usage count of each object the binding references:
            // producer, currency, block and every attached operation.
            int k = up ? 1 : -1;
            if (bnd.Producer != null) bnd.Producer.usedCount += k;
            if (bnd.CurencyProp != null) bnd.CurencyProp.usedCount += k;
            if (bnd.Block != null) bnd.Block.usedCount += k;
            int counts = bnd.OperationCount;
            for (int i = 0; i < counts; i++)
            {
                bnd.getOperation(i).operation.usedCount += k;
            }
        }

		/// <summary>
		/// Обновление счетчика использования узлов и листов
		/// </summary>
		/// <param name="bndTreeNode">узел дерева</param>
		private void updateVisualParam(BindingTreeNode bndTreeNode)
        {
            // Always decrements, releasing the references of every leaf in the subtree; used when
            // the clipboard is dropped and when a node is deleted.
            int counts = bndTreeNode.getNodeCount();
            if (counts == 0)
            {
                if (!bndTreeNode.isFolder) updateVisualParam(bndTreeNode.Data, false);
                return;
            }

            BindingTreeNode childNode;
            for (childNode = bndTreeNode.FirstNode; childNode != null; childNode = childNode.NextNode)
            {
                if (!childNode.isFolder) updateVisualParam(childNode.Data, false);
                else updateVisualParam(childNode);
            }

		}

		/// <summary>
		/// Копирование состояния дерева привязок
		/// </summary>
		/// <param name="from">узел-источник</param>
		/// <param name="to">узел-приёмник</param>
		/// <param name="up">увеличивать или уменьшить счетчик использования узла и листов </param>

        private void copyMatTreeNode(BindingTreeNode from, BindingTreeNode to, bool up)
        {
            // Deep copy: each leaf gets a new UserBinding built from the source data, with its
            // references counted up or down, and folders are recreated by name with their children
            // copied recursively.
            if (!from.isFolder)
            {
                fo.bnd.UserBinding newBnd = new fo.bnd.UserBinding(from.Data);
                updateVisualParam(newBnd, up);
                to.Data = newBnd;
            }

            for (BindingTreeNode nextNode = from.FirstNode; nextNode != null; nextNode = nextNode.NextNode)
            {
                BindingTreeNode newNode = new BindingTreeNode(nextNode.Name);
                to.addNode(newNode);
                copyMatTreeNode(nextNode, newNode, up);
            }
        }

		/// <summary>
		/// Сброс счетчика использования узлов в дереве
		/// </summary>
		/// <param name="node">узел в дереве</param>
        private void resetUsedCount(BindingTreeNode node)
        {
            // Clears CountUsed on every leaf of a pasted copy, since a fresh copy is not yet used
            // anywhere; this differs from the usedCount of list objects, which stays raised.
            if (!node.isFolder)
            {
                node.Data.CountUsed = 0;
            }

            for (BindingTreeNode nextNode = node.FirstNode; nextNode != null; nextNode = nextNode.NextNode)
            {
                resetUsedCount(nextNode);
            }
		}

		/// <summary>
		/// Копирование выбранного узла в буфер обмена
		/// </summary>
		private void toClipboard()
		{
			// Finds the selected model node: image 2 marks a leaf, found by name in the container
			// path; anything else is a folder, reached by appending its name to the path.
			TreeNode node = treeViewBnd.SelectedNode;
			string text = node.Text;
			BindingTreeNode fromBndNode;
			if (node.ImageIndex == 2)
			{
				fromBndNode = m_curTree.find(text, m_treePath);
			}
			else
			{
				string[] newPath;
				if (m_treePath != null)
				{
					newPath = new string[m_treePath.Length + 1];
					int i = 0;
					for ( ; i < m_treePath.Length; i++)
					{
						newPath[i] = m_treePath[i];
					}
					newPath[i] = text;
				}
				else
				{
					newPath = new string[] {text};
				}
				fromBndNode = m_curTree.getNode(newPath);
			}
			// The old clipboard's references are released before it is replaced.
			if (m_clipboard != null)
			{
				updateVisualParam(m_clipboard);
			}
			m_clipboard = new BindingTreeNode(fromBndNode.Name);
			// Copied with counts raised so the clipboard holds its own references, independent of
			// later edits or deletion of the source.
			copyMatTreeNode(fromBndNode, m_clipboard, true);
			m_canPast = true;
			butPast.Enabled = true;
		}

        /// <summary>
        /// Получить тип узла без признака папки
        /// </summary>
        /// <param name="type">тип узла</param>
        /// <returns>основной тип</returns>
		private int getMainType(int type)
		{
			// Removes the folder bit from a node type when present, so a folder's type yields the
			// type its leaf children should get; a type without the bit is returned unchanged.
			if (BndNodeType.containThisType(type, 2))
				return type ^ 2;
			else
				return type;
		}
		/// <summary>
		/// Вставка узла из буфера обмена
		/// </summary>
		/// <param name="clipboard">узел из буфера обмена</param>
		/// <returns>вставлен ли узел</returns>
        private bool fromClipboard(BindingTreeNode clipboard)
		{
            // Falls back to the first root when nothing valid is selected; a selected folder
            // receives the paste inside it, and a selected leaf gets it as the next sibling.
            BndTreeNode node = getBndTreeNode(treeViewBnd.SelectedNode);
            if (node == null)
            {
                node = getBndTreeNode(treeViewBnd.Nodes[0]);
            }

            int mainType = node.NodeType;
            bool isFolderNode = BndNodeType.containThisType(mainType, 2);
            int idx = 0;
            string[] toPath;
			int sz = ((m_treePath != null) ? m_treePath.Length : 0);

			// For a folder target the path gains the folder's name, plus one spare slot when the
			// clipboard is a folder, to test for a duplicate. Example: m_treePath {"A"}, folder
			// "B" selected, folder "C" on the clipboard gives {"A","B","C"}.
			if (isFolderNode)
			{
				int i = 0;
				sz++;
				if (clipboard.isFolder)
				{
					toPath = new string[sz + 1];
				}
				else
				{
					toPath = new string[sz];
				}
				for ( ; i < sz - 1; i++)
				{
					toPath[i] = m_treePath[i];
				}
				toPath[i] = node.Text;
			}
			else if (clipboard.isFolder)
			{
                toPath = new string[sz + 1];
                for (int i = 0; i < sz; i++)
                {
                    toPath[i] = m_treePath[i];
                }
            }
            else
            {
                // A leaf pasted next to a leaf is checked in the same container, so the current
                // path is used as is.
                toPath = m_treePath;
            }

			BindingTreeNode toNode;
			if (clipboard.isFolder)
			{
                toPath[toPath.Length - 1] = clipboard.Name;
				toNode = m_curTree.getNode(toPath);
			}
			else
			{
				toNode =  m_curTree.find(clipboard.Name, toPath);
			}
            // Only pastes when no node with the clipboard's name exists at the target; otherwise
            // the duplicate warning below is shown.
            if (toNode == null)
            {
                int toMainType = getMainType(mainType);
				if (clipboard.isFolder)
				{
					// Drops the spare slot again so getNode returns the container, e.g.
					// {"A","B","C"} becomes {"A","B"}.
					string[] tmpPath = new string[toPath.Length - 1];
					for (int j = 0; j < tmpPath.Length; j++)
					{
						tmpPath[j] = toPath[j];
					}
					toPath = tmpPath;
				}
				toNode =  m_curTree.getNode(toPath);

                BindingTreeNode bindTreeNode = new BindingTreeNode(clipboard.Name);
				// A second copy is made so the same clipboard can be pasted again; its counts are
				// raised and its CountUsed values are cleared.
				copyMatTreeNode(clipboard, bindTreeNode, true);
                resetUsedCount(bindTreeNode);

                BndTreeNode toTreeNode = new BndTreeNode(clipboard.Name);
                toTreeNode.NodeData = bindTreeNode.Data;
                if (clipboard.isFolder)
                {
                    BindingUtil.setNodeImageIndex(toTreeNode, CLOSE_FOLDER_IDX);
                    toTreeNode.NodeType = toMainType | 2;
                }
                else
                {
                    BindingUtil.setNodeImageIndex(toTreeNode, 2);
                    toTreeNode.NodeType = toMainType;
                }

				// The view subtree is built from the new model copy, so view and model share the
				// same binding objects.
				createTree(toTreeNode, bindTreeNode, toMainType);
				if (isFolderNode)
				{
                    toNode.addNode(bindTreeNode);
					node.Expand();
					node.Nodes.Add(toTreeNode);
				}
				else
				{
                    // Inserted right after the selected leaf at the same index in both the model
                    // and the view, keeping their orders aligned.
                    idx = node.Index + 1;
                    toNode.insertNode(idx, bindTreeNode);
					node.Parent.Nodes.Insert(idx, toTreeNode);
				}
				treeViewBnd.SelectedNode = toTreeNode;
                m_isEdited = true;
				return true;
			}
			MessageBox.Show(this, msg[5], msg[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return false;
		}

		/// <summary>
		/// Формирование комментария к блоку
		/// </summary>
		/// <param name="blockName">имя блока</param>
		/// <returns></returns>
		private string getBlockComment(string blockName)
		{
			// Loads the block into the drawing only to read its comment and deletes it afterwards;
			// a result of -1 means the load failed and null is returned.
			int n = bCAD.loadBlock(blockName, new double[3], new double[3], new double[3], 0);
			if (n == -1)
			{
				return null;
			}
			string com = bCAD.getObjectComment(n);
			// With no stored comment, the file name without its extension is used, e.g.
			// "hinge.ext" gives "hinge".
			if (com == null || com.Length == 0)
			{
                string ext = Path.GetExtension(blockName);
				com = Path.GetFileName(blockName);
				com = com.Substring(0, com.Length - ext.Length);
			}
			bCAD.deleteObject(n);
			return com;
		}

		/// <summary>
		/// Показать поле редактирования норматива в списке операций
		/// </summary>
		/// <param name="lv">список операций</param>
		/// <param name="tp">вкладка со списком операций</param>
		/// <param name="column">колонка в списке операций</param>
		/// <returns></returns>
        private int showNormEdit(ListView lv, TabPage tp, int column)
        {
            // Places edtNorm over a cell of the selected row; returns that row's index, or -1 when
            // no row is selected, because selItems[0] then throws and the exception is caught.
            ListViewItem selItem;
            ListViewItem[] selItems = null;
            try
            {
                selItems = new ListViewItem[lv.SelectedItems.Count];
                lv.SelectedItems.CopyTo(selItems, 0);
                selItem = selItems[0];
            }
            catch (System.Exception)
            {
                return -1;
            }

            int sel = selItem.Index;
            lv.EnsureVisible(sel);
            // edtNorm is a child of the form, so the list's position is converted from the tab
            // page to screen to form coordinates.
            Point loc = PointToClient(tp.PointToScreen(lv.Location));
            int leftCorner = loc.X + 2;
            int topLoc = loc.Y + 1;
            int width = 0;
            Rectangle itemRectangle = lv.GetItemRect(sel, ItemBoundsPortion.Label);
            /// показываемая часть списка
            Rectangle sh = lv.DisplayRectangle;
            /// ширина колонки для размещения контрола скалярной величины
            width = lv.Columns[column].Width;
            /// вычислить начало вставки
            if (itemRectangle.X + itemRectangle.Width > 0 && itemRectangle.X + itemRectangle.Width < sh.Width)
            {
                // Starts the editor right after the label part of the row when that edge is
                // visible.
                leftCorner += itemRectangle.X + itemRectangle.Width;
            }
            // Centres the editor vertically on the row; e.g. a row at Y=40, 17 high, with a
            // 21-high editor moves the top by 40-2=38.
            topLoc += itemRectangle.Y - (edtNorm.Height - itemRectangle.Height) / 2;
            /// скорректировать позицию внедрения при неполной показанности в контроле 
            if (leftCorner + width > sh.Width || itemRectangle.X + itemRectangle.Width + lv.Columns[1].Width < 0)
            {
                /// выходит за правую границу
                width = sh.Width - leftCorner + lv.Left;
            }
            else if (itemRectangle.X + itemRectangle.Width < 0)
            {
                /// выходит за левую границу 
                width += itemRectangle.X + itemRectangle.Width;
            }
            /// текст выбранной колонки
            string opColStr = selItem.SubItems[column].Text;
            edtNorm.Width = width;
            edtNorm.Location = new Point(leftCorner, topLoc);
            edtNorm.Text = opColStr;
            edtNorm.SelectAll();
            edtNorm.Visible = true;
            edtNorm.Focus();
            return sel;
        }
		/// <summary>
		/// Установить выбранную операцию в списке операций
		/// </summary>
		private void setSelectedOperation()
        {
            // Selects in listBoxOp the operation clicked in lVBndOp, but only if the current
            // binding has an operation with that text.
            ListViewItem[] items = new ListViewItem[lVBndOp.SelectedItems.Count];
            lVBndOp.SelectedItems.CopyTo(items, 0);
            if (items == null || items.Length == 0)
            {
                return;
            }
            for (int i = 0; i < m_userBnd.OperationCount; i++)
            {
                if (String.CompareOrdinal(m_userBnd.getOperation(i).operation.ToString(), items[0].Text) == 0)
                {
                    listBoxOp.SelectedItem = items[0].Text;
                    return;
                }
            }
        }

		/// <summary>
		/// Обновление списка
		/// </summary>
		/// <param name="box">контрол с операциями</param>
		/// <param name="list">список</param>
        private void updateListBox(ListBox box, ListMat list)
        {
            // Same refresh rules as updateCbo: an empty list changes nothing, and a lost selection
            // falls back to the last item.
            if (list == null || (list.ItemsCount == 0))
                return;
            box.BeginUpdate();
            object sel = box.SelectedItem;
            box.Items.Clear();
            // массив элементов списка
            ListObject[] lo = list.getArray();
            for (int i = 0; i < lo.Length; i++)
            {
                box.Items.Add(lo[i].ToString());
            }
            box.SelectedItem = sel;
            if (sel == null || box.Items.IndexOf(sel) == -1)
            {
                box.SelectedIndex = box.Items.Count - 1;
            }
            box.EndUpdate();
        }

		/// <summary>
		/// Установить операции
		/// </summary>
		/// <param name="noOp">не показывать операции</param>
        private void setMaterialOp(bool noOp)
        {
            lVBndOp.BeginUpdate();
            lVBndOp.Items.Clear();
            // An empty list is shown for folders, group objects or bindings without operations.
            if (noOp || m_userBnd == null || m_userBnd.OperationCount == 0)
            {
                lVBndOp.EndUpdate();
                return;
            }

            for (int i = 0; i < m_userBnd.OperationCount; i++)
            {
                AccOperationProp opProp = m_userBnd.getOperation(i);
                // The row is built as norm and unit and then the name is inserted at position 0,
                // giving columns name, norm and unit to match the headers; norms are shown to 5
                // decimals.
                ListViewItem item = new ListViewItem(new string[] { Round.round(opProp.normValue, 5), MeasureUnits.getMeasureUnitsText(opProp.operation.measure) });
                item.SubItems.Insert(0, new ListViewItem.ListViewSubItem(item, opProp.operation.Name));
                lVBndOp.Items.Add(item);
            }
            lVBndOp.EndUpdate();
        }

		/// <summary>
		/// Запретить добавление операций
		/// </summary>
		private void setNoAddOperation()
		{
			// Used when a folder is selected on the operations tab.
			butSetOp.Enabled = false;
			setMaterialOp(true);
		}

		/// <summary>
		/// Получить узел дерева привязок
		/// </summary>
		/// <param name="node">узел контрола</param>
		/// <returns></returns>
		private BndTreeNode getBndTreeNode(TreeNode node)
		{
            // Returns null for nodes that are not BndTreeNode, which callers such as fromClipboard
            // test for.
            if (node is BndTreeNode)
                return (BndTreeNode)node;
            else
                return null;
		}

		/// <summary>
		/// Установить узлы в представлениях
		/// </summary>
		/// <param name="tv">контрол представления</param>
        private void setNodesToViews(TreeView tv)
        {
            // The same root objects move between the two TreeViews; a TreeNode can belong to only
            // one TreeView, so the caller clears the other view first, and expansion is restored
            // from the node images.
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
		/// Получить узел исходного дерева привязок по выбранной позиции
		/// </summary>
		/// <returns>узел</returns>
        private BindingTreeNode getSelectedBindingTreeNode()
        {
            // Folders are reached by appending their name to m_treePath and leaves by name lookup
            // within m_treePath, the same rule the edit handlers use.
            BndTreeNode node = getBndTreeNode(treeViewBnd.SelectedNode);
            string nodeName = node.Text;
            BindingTreeNode bndNode;
            if (BndNodeType.containThisType(node.NodeType, 2))
            {
                string[] newPath = null;
                if (m_treePath != null)
                {
                    newPath = new string[m_treePath.Length + 1];
                    int i = 0;
                    for (; i < m_treePath.Length; i++)
                    {
                        newPath[i] = m_treePath[i];
                    }
                    newPath[i] = nodeName;
                }
                else
                {
                    newPath = new string[] { nodeName };
                }
                bndNode = m_curTree.getNode(newPath);
            }
            else
            {
                bndNode = m_curTree.find(nodeName, m_treePath);
            }
            return bndNode;
        }
        #endregion

        #region обработчики событий

		/// <summary>
		/// Изменение изображений в дереве операций, папка
		/// </summary>
		private void treeViewBnd_beforeCollapse(Object source, TreeViewCancelEventArgs e)
		{
            // The closed image records the collapsed state that expandTreeNode and expandAfterSort
            // later read.
            BindingUtil.setNodeImageIndex(e.Node, CLOSE_FOLDER_IDX);
		}


		/// <summary>
		/// Изменение изображений в дереве операций, открытие папки
		/// </summary>
		private void treeViewBnd_beforeExpand(Object source, TreeViewCancelEventArgs e)
		{
            BindingUtil.setNodeImageIndex(e.Node, OPEN_FOLDER_IDX);
		}

        /// <summary>
        /// Получить путь к выбранному элементу в дереве операция
        /// </summary>
        private void treeViewBnd_beforeSelect(Object source, TreeViewCancelEventArgs e)
        {
            // Central selection hook, shared by both TreeViews, that sets m_treePath and m_curTree
            // before any edit handler uses them.
            BndTreeNode node = getBndTreeNode(e.Node);
            m_treePath = BindingUtil.getFullNodePath(node);

            int selTabIndex = tabCtrlParam.SelectedIndex;

            int nodeType = node.NodeType;
            m_curTree = BndNodeType.isArbitraryType(nodeType) ? m_aTree : m_cTree;

            setButtonEnabled(node.Parent != null);
            // Bit 2 of the node type marks a folder; folders have no binding, so on the operations
            // tab the list is cleared and adding is disabled.
            if (BndNodeType.containThisType(nodeType, 2))
            {
                if (selTabIndex == 1)
                {
                    setNoAddOperation();
                }
            }
            else
            {
                // On the parameters tab the panel edits a copy, committed only by butSet_click; on
                // the operations tab m_userBnd stays the node's own data, so operation edits apply
                // at once.
                m_userBnd = (fo.bnd.UserBinding)node.NodeData;
                if (selTabIndex == 0)
                {
                    m_userBnd = new fo.bnd.UserBinding(m_userBnd);
                    setUserBinding();
                }
                else
                {
                    setMaterialOp(m_userBnd.GroupObject);
                    // Adding an operation requires a non-group binding and a selected entry in
                    // listBoxOp.
                    butSetOp.Enabled = !m_userBnd.GroupObject && listBoxOp.Items.Count > 0 && listBoxOp.SelectedIndex >= 0 ? true : false;
                }
            }

            TreeNode pr = e.Node.PrevNode;
            TreeNode nx = e.Node.NextNode;
            // Roots have a zero-length or null path and can never be moved; other nodes move only
            // if a sibling exists in that direction.
            int treePathLen = (m_treePath != null ? m_treePath.Length : 0);
            bool up = treePathLen > 0 && pr != null;
            bool down = treePathLen > 0 && nx != null;
            btnMoveUp.Enabled = up;
            btnMoveDown.Enabled = down;
        }
        #endregion
		#region обработчики для контрола Tree View
		/// <summary>
		/// Удалить
		/// </summary>
		private void butDelete_click(System.Object source, System.EventArgs e)
		{
			BndTreeNode tn = getBndTreeNode(treeViewBnd.SelectedNode);

			int mainType = tn.NodeType;
			bool isFolder = BndNodeType.containThisType(mainType, 2);
			// Message 6 confirms deleting an item and message 8 a folder; the following index
			// gives the matching refusal text.
			int idx = isFolder ? 8 : 6;
			string str = msg[idx];
			if (MessageBox.Show(this, str + tn.Text, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			BindingTreeNode bndTreeNode;
			if (isFolder)
			{
				string[] newPath;
				if (m_treePath == null)
				{
					newPath = new string[] {tn.Text};
				}
				else
				{
                    newPath = new string[m_treePath.Length + 1];
					int i = 0;
					for ( ; i < m_treePath.Length; i++)
					{
						newPath[i] = m_treePath[i];
					}
					newPath[i] = tn.Text;
				}
				bndTreeNode = m_curTree.getNode(newPath);
			}
			else
			{
				bndTreeNode = m_curTree.find(tn.Text, m_treePath);
			}
			// Refuses when the subtree contains a binding still in use, e.g. a folder confirm at
			// index 8 leads to the refusal at index 9.
			if (bndTreeNode.isContainsUsableNode())
			{
                idx = idx + 1;
				str = msg[idx];
				MessageBox.Show(this, str, msg[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			idx = tn.Index;
			TreeNode treeNode = tn.Parent;
			// The view node is removed, the subtree's references are released, and then the model
			// node is removed, so the counters match the remaining tree.
			tn.Remove();
			updateVisualParam(bndTreeNode);
			bndTreeNode.remove();
			// Collapses a now empty parent so its image returns to the closed folder.
			if (treeNode.GetNodeCount(false) == 0)
			{
				SupportClass.InvokeMethodAsVirtual(treeNode, "Collapse");
			}
            m_isEdited = true;
        }

		/// <summary>
		/// Добавить папку
		/// </summary>
		private void butFolder_click(System.Object source, System.EventArgs e)
		{
			// Asks for a name through the shared rename form, temporarily changing its caption.
			if (m_renameForm == null)
			{
				m_renameForm = new RenameForm();
			}
			String caption = m_renameForm.Text;

			m_renameForm.Text = msg[4];
			BindingUtil.setModalFormLocation(m_renameForm, this);
			if (m_renameForm.ShowDialog(this) == DialogResult.OK)
			{
				bool isArbitraryNode = true;
				string text = m_renameForm.NameString;
				BndTreeNode tn = getBndTreeNode(treeViewBnd.SelectedNode);
				int mainType = tn.NodeType;
				string[] newPath;
				// With a folder selected, the new folder goes inside it with the path
				// ancestors+folder+name; with a leaf selected, it goes into the leaf's container
				// at the leaf's index, ahead of the leaf.
				if (BndNodeType.containThisType(mainType, 2))
				{
					if (m_treePath != null)
					{
                        newPath = new string[m_treePath.Length + 2];
						int i = 0;
						for ( ; i < m_treePath.Length; i++)
						{
							newPath[i] = m_treePath[i];
						}
						newPath[i++] = tn.Text;
						newPath[i] = text;
					}
					else
					{
						newPath = new string[] { tn.Text, text };
					}
					isArbitraryNode = false;
				}
				else
				{
					if (m_treePath != null)
					{
                        newPath = new string[m_treePath.Length + 1];
						int i = 0;
						for ( ; i < m_treePath.Length; i++)
						{
							newPath[i] = m_treePath[i];
						}
						newPath[i] = text;
					}
					else
					{
						newPath = new string[] { text };
					}
				}
				// A folder or item with the same name at the target path blocks creation.
				BindingTreeNode bndTreeNode = m_curTree.getNode(newPath);
				if (bndTreeNode != null)
				{
					MessageBox.Show(this, msg[5], msg[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);
					m_renameForm.Text = caption;
					return;
				}
				bndTreeNode = new BindingTreeNode(text);
				BndTreeNode newTreeNode = new BndTreeNode(text, 0, 0);
				newTreeNode.NodeData = bndTreeNode;
				newTreeNode.NodeType = mainType | 2;
				// The path minus its last name is the container that receives the new node.
				string[] pathLess = new string[newPath.Length - 1];
				for (int i = 0; i < pathLess.Length; i++)
				{
					pathLess[i] = newPath[i];
				}
				BindingTreeNode toNode = m_curTree.getNode(pathLess);
				if (isArbitraryNode)
				{
					int idx = tn.Index;
					toNode.insertNode(idx, bndTreeNode);
					tn.Parent.Nodes.Insert(idx, newTreeNode);
				}
				else
				{
					toNode.addNode(bndTreeNode);
					tn.Nodes.Add(newTreeNode);
					tn.Expand();
				}
				m_isEdited = true;
			}
			m_renameForm.Text = caption;
		}

        /// <summary>
        /// Переименовать
        /// </summary>
        private void butRename_click(System.Object source, System.EventArgs e)
        {
            // Checks that the new name is free in the same container, then renames both the model
            // node and the view node.
            if (m_renameForm == null)
            {
                m_renameForm = new RenameForm();
            }
            BindingUtil.setModalFormLocation(m_renameForm, this);

            BndTreeNode node = getBndTreeNode(treeViewBnd.SelectedNode);
            int mainType = node.NodeType;
            string str = node.Text;
            m_renameForm.setNameString(str);
            if (m_renameForm.ShowDialog(this) == DialogResult.OK)
            {
                string text = m_renameForm.NameString;
                BindingTreeNode bndTreeNode;
                string[] newPath;
                if (BndNodeType.containThisType(mainType, 2))
                {
                    if (m_treePath != null)
                    {
                        newPath = new string[m_treePath.Length + 1];
                        int i = 0;
                        for (; i < m_treePath.Length; i++)
                        {
                            newPath[i] = m_treePath[i];
                        }
                        newPath[i] = text;
                    }
                    else
                    {
                        newPath = new string[] { text };
                    }
                    bndTreeNode = m_curTree.getNode(newPath);
                }
                else
                {
                    // The spare last slot is filled only for folders further down; leaves are
                    // looked up by name within m_treePath.
                    newPath = new string[m_treePath.Length + 1];
                    for (int i = 0; i < m_treePath.Length; i++)
                    {
                        newPath[i] = m_treePath[i];
                    }
                    bndTreeNode = m_curTree.find(text, m_treePath);
                }
                if (bndTreeNode != null)
                {
                    MessageBox.Show(this, msg[5], msg[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Image indexes below 2 are folder images, so the model node is found again under
                // the old name by path; leaves by name.
                if (node.ImageIndex < 2)
                {
                    newPath[newPath.Length - 1] = str;
                    bndTreeNode = m_curTree.getNode(newPath);
                }
                else
                {
                    bndTreeNode = m_curTree.find(str, m_treePath);
                }

                bndTreeNode.Name = text;
                node.Text = text;
                // A renamed leaf also updates the panel and m_userBnd so a later save matches the
                // new name.
                if (!BndNodeType.containThisType(mainType, 2))
                {
                    edtName.Text = text;
                    m_userBnd.setName(text);
                }
                m_isEdited = true;
            }
        }

		/// <summary>
		/// Вырезать 
		/// </summary>
		private void butCut_click(System.Object source, System.EventArgs e)
		{
			// Copies first, then runs the delete handler with its confirmation; if the user
			// declines or the node is in use, the node stays but the clipboard still holds the
			// copy.
			toClipboard();
			butDelete_click(butDelete, e);
			m_isEdited = true;
		}

		/// <summary>
		/// Копировать 
		/// </summary>
		private void butCopy_click(System.Object source, System.EventArgs e)
		{
			toClipboard();
		}

		/// <summary>
		/// Вставить 
		/// </summary>
		private void butPast_click(System.Object source, System.EventArgs e)
		{
			fromClipboard(m_clipboard);
		}

        /// <summary>
        /// Сохранить 
        /// </summary>
        private void butSet_click(System.Object source, System.EventArgs e)
        {
            // A binding cannot be saved without a block.
            if (cboBlock.SelectedIndex == -1)
            {
                MessageBox.Show(this, msg[3], msg[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            BndTreeNode tn = getBndTreeNode(treeViewBnd.SelectedNode);
            int mainType = tn.NodeType;

            int idx = 0;
            string[] newPath;
            bool isFolderNode = BndNodeType.containThisType(mainType, 2);
            // With a folder selected, the binding is saved inside it; with a leaf selected, it
            // goes into that leaf's container.
            if (isFolderNode)
            {
                if (m_treePath != null)
                {
                    newPath = new string[m_treePath.Length + 1];
                    int i = 0;
                    for (; i < m_treePath.Length; i++)
                    {
                        newPath[i] = m_treePath[i];
                    }
                    newPath[i] = tn.Text;
                }
                else
                {
                    newPath = new string[] { tn.Text };
                }
            }
            else
            {
                newPath = m_treePath;
            }
            // The binding's name decides the case: no node of that name in the container creates a
            // new leaf, and an existing one is overwritten.
            BindingTreeNode existsNode = m_curTree.find(m_userBnd.Name, newPath);
            if (existsNode == null)
            {
                existsNode = m_curTree.getNode(newPath);
                // A new leaf takes the panel's binding object itself as data, shared by the model
                // and view nodes, with CountUsed starting at 0.
                getUserBinding();
                m_userBnd.CountUsed = 0;
                BindingTreeNode btNode = new BindingTreeNode(m_userBnd.Name);
                btNode.Data = m_userBnd;
                BndTreeNode tnNode = new BndTreeNode(m_userBnd.Name, 2, 2);
                tnNode.NodeData = m_userBnd;
                tnNode.NodeType = getMainType(mainType);
                if (isFolderNode)
                {
                    existsNode.addNode(btNode);
                    tn.Expand();
                    tn.Nodes.Add(tnNode);
                }
                else
                {
                    // Inserted after the selected leaf when a later sibling exists; otherwise
                    // appended, so both trees keep the same order.
                    idx = tn.Index;
                    if (idx + 1 < tn.Parent.Nodes.Count)
                    {
                        idx++;
                        existsNode.insertNode(idx, btNode);
                        tn.Parent.Nodes.Insert(idx, tnNode);
                    } 
                    else
                    {
                        existsNode.addNode(btNode);
                        tn.Parent.Nodes.Add(tnNode);
                    }
                }
                treeViewBnd.SelectedNode = tnNode;
                // The new binding's producer, currency and block each gain one use.
                if (m_userBnd.Producer != null) m_userBnd.Producer.usedCount += 1;
                if (m_userBnd.CurencyProp != null) m_userBnd.CurencyProp.usedCount += 1;
                if (m_userBnd.Block != null) m_userBnd.Block.usedCount += 1;
            }
            else
            {
                idx = tn.Index;
                // Releases the references the binding held before the controls are read, then
                // counts the new ones; e.g. changing producer P1 to P2 lowers P1 by one and raises
                // P2 by one.
                if (m_userBnd.Producer != null) m_userBnd.Producer.usedCount--;
                if (m_userBnd.CurencyProp != null) m_userBnd.CurencyProp.usedCount--;
                if (m_userBnd.Block != null) m_userBnd.Block.usedCount--;
                m_userBnd.setPath(newPath);
                getUserBinding();
                // The stored data object keeps its identity and only has its values replaced, so
                // view nodes that refer to it stay valid.
                existsNode.Data.copyFrom(m_userBnd);
                if (m_userBnd.Producer != null) m_userBnd.Producer.usedCount += 1;
                if (m_userBnd.CurencyProp != null) m_userBnd.CurencyProp.usedCount += 1;
                if (m_userBnd.Block != null) m_userBnd.Block.usedCount += 1;
                if (isFolderNode)
                {
                    treeViewBnd.SelectedNode = BindingUtil.findNode(tn, m_userBnd.Name);
                }
                else
                {
                    treeViewBnd.SelectedNode = tn.Parent.Nodes[idx];
                    tn.NodeData = m_userBnd;
                }
            }
            m_isEdited = true;
        }
		#endregion

		#region обработчики событий контролов
		/// <summary>
		/// Обработчик для кнопки добавления блока
		/// </summary>
		private void butBlockEdit_click(System.Object source, System.EventArgs e)
		{
            // The chosen block file is copied into the local library under its own file name; an
            // existing name asks before overwriting.
            CommonDialogMTA dialog = new CommonDialogMTA();
            dialog.Parent = this;
            if (dialog.ShowDialog(openFileDialog) == DialogResult.OK)
			{
				string fileName = openFileDialog.FileName;
				string shortFileName = Path.GetFileName(fileName);
                string dirBlock = Path.GetDirectoryName(fileName) + '\\';
				bool blockExists = (m_blockList.findObject(shortFileName) != null);
				if (blockExists)
				{
					if (MessageBox.Show(this, msg[11], msg[0],
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) 
						return;
				}

                // Creates the library folder on first use; copy failures are traced and do not
                // stop the handler.
                Directory.CreateDirectory(PATH);
                try
                {
                    if (blockExists) BindingUtil.deleteBlockFiles(PATH, shortFileName);
                    BindingUtil.copyBlockFiles(dirBlock, shortFileName, PATH, shortFileName);
                }
                catch (System.Exception ex)
                {
                    baseDir.traceErrorMessage(ex);
                }

                // For an overwritten block the list entry already exists, so only the combo
                // selection changes.
                if (blockExists)
                {
                    cboBlock.SelectedItem = shortFileName;
                    return;
                }

                // New blocks take their comment from the drawing and also fill the name field with
                // it; the preview falls back to the no-image file.
                string com = getBlockComment(fileName);
				BlockObject addBlock = new BlockObject(shortFileName, com);
				m_blockList.addItem(addBlock);
				updateCbo(cboBlock, m_blockList);
                int selIdx = cboBlock.FindStringExact(shortFileName);
                if (selIdx >= 0)
                {
                    cboBlock.SelectedIndex = selIdx;
                }
                edtName.Text = addBlock.comment;
                
                string imageName = BindingUtil.getImageName(PATH, shortFileName);
                if (imageName == null) imageName = m_noBndImgPath;
				bndPreview.setImagePath(imageName);
				m_isEdited = true;							
			}
		}

		/// <summary>
		/// Обработчик для кнопки удаления блока
		/// </summary>
		private void butBlockDel_click(System.Object source, System.EventArgs e)
		{
            // Only blocks with zero uses may be removed; their files are deleted from the library
            // folder along with the list entry.
            ListObject lo = m_blockList.getItem(cboBlock.SelectedIndex);
			if (lo != null && lo.usedCount == 0)
			{
                BindingUtil.deleteBlockFiles(PATH, lo.Name);
				m_blockList.removeItem(cboBlock.SelectedIndex);
				updateCbo(cboBlock, m_blockList);
				m_isEdited = true;
			}
			else
			{
                MessageBox.Show(this, msg[10], msg[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

		/// <summary>
		/// Закрыть диалог
		/// </summary>
		private void butOK_click(System.Object source, System.EventArgs e)
		{
			// The designer gives this button DialogResult Cancel; the click handler replaces it
			// with OK.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Запоминание обозначения
		/// </summary>
		private void edtName_leave(System.Object source, System.EventArgs e)
		{
			// A trimmed non-empty name is stored in the binding; an empty one keeps the old name,
			// refocuses the field and warns.
			string str = this.edtName.Text.Trim();
			int l;
			if ((l = str.Length) > 0)
			{
				m_userBnd.setName(str);
				edtName.Text = str;
			}
			else
			{
				this.ActiveControl = edtName;
				MessageBox.Show(this, msg[1], msg[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Сохранение и проверка ввода в текст
		/// </summary>
		private void edtDouble_leave(System.Object source, System.EventArgs e)
		{
			// Shared by the price and extra fields; negative or unparsable values are rejected.
			TextBox edit = (TextBox)source;
			string txt = edit.Text;
			bool hasNewValue = false;
			int tabIdx = tabCtrlParam.SelectedIndex;
			if (fo.FurUtil.convert(txt, false))
			{
				double val = DigitalParser.ParseDouble(txt);
				if (val >= 0)
				{
					if (( (object) (edit) == (object) (edtPrice) ))
					{
						hasNewValue = true;
						m_userBnd.Price = val;
						edit.Text = Round.round(val, 2);
					}
					else if (( (object) (edit) == (object) (edtExtra) ))
					{
						hasNewValue = true;
						// Extra is typed as a percent and stored as a fraction, e.g. 15 becomes
						// 0.15.
						m_userBnd.Extra = val / 100.0;
						edit.Text = Round.round(val, 2);
					}
				}
			}
			if (!hasNewValue)
			{
				// On the operations tab a bad value is silently reverted from the binding; on the
				// parameters tab focus returns to the field with a warning.
				if (tabIdx != 0)
				{
					edtPrice.Text = Round.round(m_userBnd.Price, 2);
					edtExtra.Text = Round.round(m_userBnd.Extra * 100, 2);
				}
				else
				{
					this.ActiveControl = edit;      //курсор в новое поле
					edit.SelectAll();
					MessageBox.Show(this, msg[2], msg[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

        /// <summary>
        /// Переименование через меню
        /// </summary>
        private void nmuRename_click(System.Object source, System.EventArgs e)
        {
            // Each menu item forwards to the matching button handler, so both paths share one
            // implementation.
            butRename_click(source, e);
        }

        /// <summary>
        /// Создание папки через меню
        /// </summary>
        private void mnuFolder_click(System.Object source, System.EventArgs e)
        {
            butFolder_click(source, e);
        }

		/// <summary>
		/// Вырезать через меню
		/// </summary>
		private void mnuCut_click(System.Object source, System.EventArgs e)
		{
            butCut_click(source, e);
		}


        /// <summary>
        /// Копирование из узла 
        /// </summary>
        private void mnuCopy_click(System.Object source, System.EventArgs e)
        {
            butCopy_click(source, e);
        }

        /// <summary>
        /// Вставить 
        /// </summary>
        private void mnuPaste_click(System.Object source, System.EventArgs e)
        {
            butPast_click(source, e);
        }

        /// <summary>
        /// Удалить из узла
        /// </summary>
        private void mnuDelete_click(System.Object source, System.EventArgs e)
        {
            butDelete_click(source, e);
        }

        /// <summary>
        /// Переместить элемент вверх
        /// </summary>
        private void moveUp()
        {
            // Swaps the selected node with its previous sibling: the sibling is removed and
            // reinserted after it. E.g. selected index 3 moves the node at 2 to 3, and the model
            // swaps 3 and 2.
            TreeNode trNode = treeViewBnd.SelectedNode;
            if (trNode.PrevNode == null || trNode.Parent == null) return;
            int mvToIdx = trNode.Index;
            trNode = trNode.Parent;
            TreeNode nUp = trNode.Nodes[mvToIdx - 1];
            trNode.Nodes[mvToIdx - 1].Remove();
            trNode.Nodes.Insert(mvToIdx, nUp);
            BindingTreeNode bindNode;
            // When the view parent has a folder image, m_treePath is its full path; otherwise the
            // parent is found by its last path name within the rest of the path.
            if (trNode.ImageIndex < 2)
            {
                bindNode = m_curTree.getNode(m_treePath);
            }
            else
            {
                string[] brTrPath = new string[m_treePath.Length - 1];
                for (int i = 0; i < brTrPath.Length; i++) brTrPath[i] = m_treePath[i];
                bindNode = m_curTree.find(m_treePath[brTrPath.Length], brTrPath);
            }
            bindNode.changeNodes(mvToIdx, mvToIdx - 1);
            // The selected node now sits one place higher, so both move buttons are recomputed
            // from its new neighbours.
            trNode = treeViewBnd.SelectedNode;
            btnMoveUp.Enabled = trNode.PrevNode == null ? false : true;
            btnMoveDown.Enabled = trNode.NextNode == null ? false : true;
            m_isEdited = true;
        }

        /// <summary>
        /// Переместить элемент вверх с помощью меню
        /// </summary>
        private void mnuMoveUp_click(System.Object source, System.EventArgs e)
        {
            moveUp();
        }

        /// <summary>
        /// Переместить элемент вниз
        /// </summary>
        private void moveDown()
        {
            // Mirror of moveUp: the next sibling is removed and reinserted at the selected index,
            // and the model swaps the same two positions.
            TreeNode trNode = treeViewBnd.SelectedNode;
            if (trNode.NextNode == null) return;
            int mvToIdx = trNode.Index;
            trNode = trNode.Parent;
            TreeNode nDown = trNode.Nodes[mvToIdx + 1];
            trNode.Nodes[mvToIdx + 1].Remove();
            trNode.Nodes.Insert(mvToIdx, nDown);
            BindingTreeNode bindNode;
            if (trNode.ImageIndex < 2)
            {
                bindNode = m_curTree.getNode(m_treePath);
            }
            else
            {
                string[] brTrPath = new string[m_treePath.Length - 1];
                for (int i = 0; i < brTrPath.Length; i++) brTrPath[i] = m_treePath[i];
                bindNode = m_curTree.find(m_treePath[brTrPath.Length], brTrPath);
            }
            bindNode.changeNodes(mvToIdx, mvToIdx + 1);
            trNode = treeViewBnd.SelectedNode;
            btnMoveUp.Enabled = trNode.PrevNode == null ? false : true;
            btnMoveDown.Enabled = trNode.NextNode == null ? false : true;
            m_isEdited = true;
        }

        /// <summary>
        /// Переместить элемент вниз с помощью меню
        /// </summary>
        private void mnuMoveDown_click(System.Object source, System.EventArgs e)
        {
            moveDown();
        }

		/// <summary>
		/// Контекстное меню
		/// </summary>
		private void contextMenu_popup(System.Object source, System.EventArgs e)
		{
			// Menu items copy the enabled state of their buttons; move items depend on the
			// selected node's position under its parent.
			nmuRename.Enabled = butRename.Enabled;
			mnuFolder.Enabled = butFolder.Enabled;
			mnuCut.Enabled = butCut.Enabled;
			mnuCopy.Enabled = butCopy.Enabled;
			mnuPaste.Enabled = butPast.Enabled;
			mnuDelete.Enabled = butDelete.Enabled;
			bool up = false;
			bool down = false;
			if (m_treePath != null && m_treePath.Length >= 1)
			{
                TreeNode trNode = treeViewBnd.SelectedNode;
                int index = trNode.Index;
                int counst = trNode.Parent.GetNodeCount(false);
                up = index > 0;
                down = (counst - index) > 1;
			}
			mnuMoveUp.Enabled = up;
			mnuMoveDown.Enabled = down;
		}

		/// <summary>
		/// Изменить имя блока
		/// </summary>
		private void cboBlock_selectedIndexChanged(System.Object source, System.EventArgs e)
		{
			// The preview and tooltip always follow the selected block; the name is replaced by
			// the block's comment only when the user made the change.
			string blockName = cboBlock.SelectedItem.ToString();

			string imageFile = BindingUtil.getImageName(PATH, blockName);
			toolTip.SetToolTip(cboBlock, blockName);
			if (imageFile == null) imageFile = m_noBndImgPath;
			bndPreview.setImagePath(imageFile);

			if (!m_canChange) return;

			edtName.Text = ((BlockObject)m_blockList.findObject(blockName)).comment;
            m_userBnd.setName(edtName.Text);
        }

		/// <summary>
		/// Добавить папку 
		/// </summary>
		private void butAddFolder_click(System.Object source, System.EventArgs e)
		{
			// Opens a separate dialog seeded with the lists and the selected folder, or the
			// selected leaf's parent; on OK the block combo and the current tree are rebuilt from
			// the model.
			if (tabCtrlParam.SelectedIndex == 1)
			{
				return;
			}
			AddUserBinding addForm = new AddUserBinding(ctxt);
			addForm.setCurrencyList(m_currencyList);
			addForm.BlockList = m_blockList;
			addForm.setProducerList(m_producerList);
			addForm.setHtmlPathes(m_urlHTML, m_noBndImgPath);
			BindingTreeNode node = getSelectedBindingTreeNode();
			if (node != null && !node.isFolder)
			{
				node = node.Parent;
			}
			addForm.setParentTreeNode(node);
			if (addForm.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			updateCbo(cboBlock, m_blockList);
			setBindingTreeAfterSort();
			m_isEdited = true;
		}

		/// <summary>
		/// Смена вкладки
		/// </summary>
		private void tabCtrlParam_selectedIndexChanged(System.Object source, System.EventArgs e)
		{
			// Moves both roots into the TreeView of the newly shown tab and carries the selection
			// across; also wired to EnabledChanged.
			int tabIndex = tabCtrlParam.SelectedIndex;

			TreeNode toNode;
			if (tabIndex == 0)
			{
				toNode = tVOpBnd.SelectedNode;
				tVOpBnd.Nodes.Clear();
				setNodesToViews(treeViewBnd);

				BindingUtil.selectNode(treeViewBnd, toNode);
			}
			else
			{
				toNode = treeViewBnd.SelectedNode;
				treeViewBnd.Nodes.Clear();
				setNodesToViews(tVOpBnd);

				BindingUtil.selectNode(tVOpBnd, toNode);
			}
			butAddFolder.Visible = false;
		}

		/// <summary>
		/// Удалить операцию из привязки
		/// </summary>
		private void butDelMat_click(System.Object source, System.EventArgs e)
		{
            // Each selected row removes the first operation with that name and releases its use.
            ListViewItem[] items = new ListViewItem[lVBndOp.SelectedItems.Count];
            lVBndOp.SelectedItems.CopyTo(items, 0);
            if (items == null || items.Length == 0)
            {
                return;
            }
            for (int j = 0; j < items.Length; j++)
            {
                for (int i = 0; i < m_userBnd.OperationCount; i++)
                {
                    if (String.CompareOrdinal(m_userBnd.getOperation(i).operation.Name, items[j].Text) == 0)
                    {
                        m_userBnd.getOperation(i).operation.usedCount--;
                        m_userBnd.removeOperation(i);
                        break;
                    }
                }
            }
            m_isEdited = true;
            setMaterialOp(false);
		}

        /// <summary>
        /// Добавление операции в привязку
        /// </summary>
        private void butSetOp_click(System.Object source, System.EventArgs e)
        {
            // An operation already attached, compared by reference, is ignored; otherwise it is
            // added and its use is counted.
            OperationProp opProp = (OperationProp)m_operationList.getItem(listBoxOp.SelectedIndex);
            for (int i = 0; i < m_userBnd.OperationCount; i++)
            {
                if (m_userBnd.getOperation(i).operation == opProp)
                {
                    return;
                }
            }
            m_userBnd.addOperation(new AccOperationProp(opProp));
            opProp.usedCount++;
            setMaterialOp(false);
            m_isEdited = true;
		}

		/// <summary>
		/// Выбор операции в списке для присоединения
		/// </summary>
		private void lVBndOp_click(System.Object source, System.EventArgs e)
		{
			setSelectedOperation();
		}

		/// <summary>
		/// Выбор операции в списке для присоединения - редактирование
		/// </summary>
		private void lVBndOp_doubleClick(System.Object source, System.EventArgs e)
		{
			// Remembers the row being edited for edtNorm_leave; -1 when no row was selected.
			m_selIndOp = showNormEdit(lVBndOp, tabPageOp, 1);
		}

		/// <summary>
		/// Выбор операции в списке для присоединения - за узел
		/// </summary>
		private void lVBndOp_itemDrag(System.Object source, System.Windows.Forms.ItemDragEventArgs e)
		{
			setSelectedOperation();
		}

		private void lVBndOp_keyUp(System.Object source, System.Windows.Forms.KeyEventArgs e)
		{
			setSelectedOperation();
		}

		/// <summary>
		/// Выбор операции в списке для присоединения - вниз
		/// </summary>
		private void lVBndOp_mouseDown(System.Object source, System.Windows.Forms.MouseEventArgs e)
		{
			setSelectedOperation();
		}

		/// <summary>
		/// Норматив в операции - выход из поля ввода
		/// </summary>
		private void edtNorm_leave(System.Object source, System.EventArgs e)
		{
            // Only values of at least 1E-05 are stored, rounded to 5 decimals and parsed back so
            // model and cell agree, e.g. 0.1234567 becomes 0.12346; anything else is discarded.
            if (m_selIndOp != -1) //если редактирование не было отменено
            {
                string txt = edtNorm.Text;
                if (fo.FurUtil.convert(txt, true))
                {
                    double val = DigitalParser.ParseDouble(txt);
                    if (val >= 1E-05)
                    {
                        txt = Round.round(val, 5);
                        val = DigitalParser.ParseDouble(txt);
                        m_userBnd.getOperation(m_selIndOp).normValue = val;
                        m_isEdited = true;
                        lVBndOp.Items[m_selIndOp].SubItems[1].Text = txt;
                    }
                }
            }
			// The editor is hidden in every case, including a cancelled edit.
			edtNorm.Hide();
		}
		#endregion

		/// <summary>
		/// Обработчик клавиатуры, когда операции во вкладке
		/// </summary>
		private void UserBinding_Form_keyDown(System.Object source, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview routes keys here first; only the operations tab is handled.
			int tabIdx = tabCtrlParam.SelectedIndex;
			if (tabIdx != 1)
			{
				return;
			}
			if (e.KeyData == Keys.Escape)
			{
				// Escape marks the edit cancelled before moving focus, so the Leave handler that
				// follows discards the text.
				if (edtNorm.Visible)
				{
					e.Handled = true;
					m_selIndOp = -1;
					lVBndOp.Focus();
				}
			}
			else if (e.KeyData == Keys.Return)
			{
				// Return commits by moving focus away from the editor, or opens the editor on the
				// selected row when the list takes focus.
				if (edtNorm.Focused)
				{
					lVBndOp.Focus();
				}
				else if (lVBndOp.Focus())
				{
					lVBndOp_doubleClick(lVBndOp, EventArgs.Empty);
				}
				e.Handled = true;
			}
		}

		/// <summary>
		/// Отсортировать дерево элементов
		/// </summary>
		private void butSort_click(System.Object source, System.EventArgs e)
		{
			// A root sorts the whole model tree, a folder its own subtree and a leaf its own node,
			// optionally including nested branches, and then the view is rebuilt.
			BndTreeNode node = getBndTreeNode(treeViewBnd.SelectedNode);
			String nodeName = node.Text;
			int mainType = node.NodeType;
			BindingTreeNode bndNode;
			if (node.Parent == null)
			{
				bndNode = m_curTree;
			}
			else
			{
				if (BndNodeType.containThisType(mainType, 2))
				{
					string[] newPath = null;
					if (m_treePath != null)
					{
                        newPath = new string[m_treePath.Length + 1];
						int i = 0;
						for ( ; i < m_treePath.Length; i++)
						{
							newPath[i] = m_treePath[i];
						}
						newPath[i] = nodeName;
					}
					else
					{
						newPath = new string[] { nodeName };
					}
					bndNode = m_curTree.getNode(newPath);
				}
				else
				{
					bndNode = m_curTree.find(nodeName, m_treePath);
				}
			}


			bool subTree = (MessageBox.Show(this, msg[12], this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
			bndNode.sort(subTree);    // с поддеревом

			setBindingTreeAfterSort();
			m_isEdited = true;
		}

		/// <summary>
		/// Что рисовать - точка или условное изображение параметров детали
		/// </summary>
		private void chBoxOnlyBasePoint_checkedChanged(System.Object source, System.EventArgs e)
		{
			// Written straight into m_userBnd, so on the parameters tab it takes effect only after
			// a save.
			m_userBnd.OnlyBasePoint = chBoxOnlyBasePoint.Checked;
		}

        /// <summary>
        /// Выбран ли объект присоединения
        /// </summary>
        private void rButTypeObj_checkedChanged(System.Object source, System.EventArgs e)
        {
            // Each radio button also fires when it is unchecked; only the newly checked one is
            // acted on.
            RadioButton rb = (RadioButton)source;
            if (!rb.Checked) return;
            if ((object)rb == (object)this.rButSolidObj)
            {
                m_userBnd.SolidObject = true;
            }
            else if ((object)rb == (object)this.rButAssemblyObj)
            {
                m_userBnd.SolidObject = false;
                m_userBnd.GroupObject = false;
            }
            else if ((object)rb == (object)this.rButGroupObj)
            {
                m_userBnd.GroupObject = true;
            }
            else
            {
                throw new ApplicationException("Unknown object type RadioButton");
            }
            // Group objects disable the price controls, and the parent option is available only
            // for assemblies.
            setTypeControlsEnabled(!m_userBnd.GroupObject);
            setAssemblyControlsEnabled(rb == this.rButAssemblyObj);
        }

		/// <summary>
		/// Разрешено ли присоединение к родительскому объекту
		/// </summary>
		private void chBoxAllowPar_checkedChanged(System.Object source, System.EventArgs e)
		{
			m_userBnd.AllowParentObject = chBoxAllowPar.Checked;
		}

		/// <summary>
		/// Сортировка с помощью меню
		/// </summary>
		private void mnuSort_click(System.Object source, System.EventArgs e)
		{
            butSort_click(source, e);
		}

		#region дополнительные обработчики
		/// <summary>
		/// Выделить текст
		/// </summary>
		private void edit_enter(System.Object source, System.EventArgs e)
		{
			// Selects the whole text on entry so typing replaces it.
			TextBox edit = source as TextBox;
			if (edit != null)
			{
				edit.SelectAll();
			}
		}
		#endregion

        #region переопределения событий формы
        /// <summary>
        /// True until the first activation or until setInitialTreeViewState has restored a
        /// selection.
        /// </summary>
        private bool _first = true;
        protected override void OnActivated(System.EventArgs e)
        {
            base.OnActivated(e);
            // On first activation the first root is selected unless a selection was restored
            // earlier.
            if (_first)
            {
                this.treeViewBnd.SelectedNode = treeViewBnd.Nodes[0];
                _first = false;
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Saves the current size before closing so setInitialGabarit can restore it next time.
            writeInitialGabarit();
            base.OnClosing(e);
        }

		/// <summary>
		/// Перемещение элементов с клавиатуры
		/// </summary>
		private void treeViewBnd_keyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Shift+Space+Arrow moves the selected node up or down, the same as the move buttons.
			if (e.KeyData == (Keys.Up | Keys.Space | Keys.Shift))
			{
				this.moveUp();
				e.Handled = true;
			}
			else if (e.KeyData == (Keys.Down | Keys.Space | Keys.Shift))
			{
				this.moveDown();
				e.Handled = true;
			}
		}
        #endregion

		/// <summary>
		/// Inserts the selected library block into the drawing at the origin with unit scale,
		/// setting the identity transform before the load and the view transform after it.
		/// </summary>
		private void btInsBlock_click(System.Object sender, System.EventArgs e)
		{
            double[] pos, vect, ang;
			double[] _pos = new double[3];
			pos = _pos;
			vect = new double[] {1, 1, 1};
			double[] _ang = new double[3];
			_ang[0] = 1;
			ang = _ang;
			bCAD.setTformIdentity();
            bCAD.loadBlock(PATH + cboBlock.Text, pos, vect, ang, 0, true);
			bCAD.fixState(0);
			bCAD.setTformByView();
		}

		private void cboProducer_selectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// The tooltip shows the full producer name.
			toolTip.SetToolTip(this.cboProducer, this.cboProducer.Text);
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout; both TreeViews share the expand, collapse and select handlers, and the
        /// move buttons reuse the menu handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserBinding_Form));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tVOpBnd = new System.Windows.Forms.TreeView();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.listBoxOp = new System.Windows.Forms.ListBox();
            this.butSetOp = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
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
            this.bndPreview = new BndPreview();
            this.rButSolidObj = new System.Windows.Forms.RadioButton();
            this.chBoxOnlyBasePoint = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblExtra = new System.Windows.Forms.Label();
            this.edtExtra = new System.Windows.Forms.TextBox();
            this.edtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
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
            this.btInsBlock = new System.Windows.Forms.Button();
            this.butBlockDel = new System.Windows.Forms.Button();
            this.butBlockEdit = new System.Windows.Forms.Button();
            this.cboBlock = new System.Windows.Forms.ComboBox();
            this.lblBlock = new System.Windows.Forms.Label();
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
            this.butAddFolder = new System.Windows.Forms.Button();
            this.tabPageParam = new System.Windows.Forms.TabPage();
            this.tabCtrlParam = new System.Windows.Forms.TabControl();
            this.edtNorm = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bndPreview)).BeginInit();
            this.tabPageOp.SuspendLayout();
            this.tabPageParam.SuspendLayout();
            this.tabCtrlParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tVOpBnd);
            this.splitContainer1.Panel2.Controls.Add(this.listBoxOp);
            this.splitContainer1.Panel2.Controls.Add(this.butSetOp);
            // 
            // tVOpBnd
            // 
            resources.ApplyResources(this.tVOpBnd, "tVOpBnd");
            this.tVOpBnd.HideSelection = false;
            this.tVOpBnd.ImageList = this.imageListTree;
            this.tVOpBnd.Name = "tVOpBnd";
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
            resources.ApplyResources(this.listBoxOp, "listBoxOp");
            this.listBoxOp.Name = "listBoxOp";
            // 
            // butSetOp
            // 
            resources.ApplyResources(this.butSetOp, "butSetOp");
            this.butSetOp.Name = "butSetOp";
            this.butSetOp.Click += new System.EventHandler(this.butSetOp_click);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.treeViewBnd);
            this.splitContainer2.Panel1.Controls.Add(this.btnMoveDown);
            this.splitContainer2.Panel1.Controls.Add(this.btnMoveUp);
            this.splitContainer2.Panel1.Controls.Add(this.butSort);
            this.splitContainer2.Panel1.Controls.Add(this.butDelete);
            this.splitContainer2.Panel1.Controls.Add(this.butFolder);
            this.splitContainer2.Panel1.Controls.Add(this.butRename);
            this.splitContainer2.Panel1.Controls.Add(this.butCut);
            this.splitContainer2.Panel1.Controls.Add(this.butCopy);
            this.splitContainer2.Panel1.Controls.Add(this.butPast);
            this.splitContainer2.Panel1.Controls.Add(this.butSet);
            this.splitContainer2.Panel2.Controls.Add(this.chBoxAllowPar);
            this.splitContainer2.Panel2.Controls.Add(this.rButGroupObj);
            this.splitContainer2.Panel2.Controls.Add(this.rButAssemblyObj);
            this.splitContainer2.Panel2.Controls.Add(this.bndPreview);
            this.splitContainer2.Panel2.Controls.Add(this.rButSolidObj);
            this.splitContainer2.Panel2.Controls.Add(this.chBoxOnlyBasePoint);
            this.splitContainer2.Panel2.Controls.Add(this.label2);
            this.splitContainer2.Panel2.Controls.Add(this.lblExtra);
            this.splitContainer2.Panel2.Controls.Add(this.edtExtra);
            this.splitContainer2.Panel2.Controls.Add(this.edtCode);
            this.splitContainer2.Panel2.Controls.Add(this.lblCode);
            this.splitContainer2.Panel2.Controls.Add(this.cboPrice);
            this.splitContainer2.Panel2.Controls.Add(this.edtPrice);
            this.splitContainer2.Panel2.Controls.Add(this.lblPrice);
            this.splitContainer2.Panel2.Controls.Add(this.lblMesUnitValue);
            this.splitContainer2.Panel2.Controls.Add(this.lblMesUnit);
            this.splitContainer2.Panel2.Controls.Add(this.butProdEdit);
            this.splitContainer2.Panel2.Controls.Add(this.cboProducer);
            this.splitContainer2.Panel2.Controls.Add(this.lblProducer);
            this.splitContainer2.Panel2.Controls.Add(this.lblCaption);
            this.splitContainer2.Panel2.Controls.Add(this.edtName);
            this.splitContainer2.Panel2.Controls.Add(this.btInsBlock);
            this.splitContainer2.Panel2.Controls.Add(this.butBlockDel);
            this.splitContainer2.Panel2.Controls.Add(this.butBlockEdit);
            this.splitContainer2.Panel2.Controls.Add(this.cboBlock);
            this.splitContainer2.Panel2.Controls.Add(this.lblBlock);
            this.splitContainer2.Panel2.Controls.Add(this.edtComent);
            this.splitContainer2.Panel2.Controls.Add(this.lblComent);
            // 
            // treeViewBnd
            // 
            resources.ApplyResources(this.treeViewBnd, "treeViewBnd");
            this.treeViewBnd.ContextMenu = this.contextMenu;
            this.treeViewBnd.HideSelection = false;
            this.treeViewBnd.ImageList = this.imageListTree;
            this.treeViewBnd.Name = "treeViewBnd";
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
            this.contextMenu.Popup += new System.EventHandler(this.contextMenu_popup);
            // 
            // nmuRename
            // 
            this.nmuRename.Index = 0;
            resources.ApplyResources(this.nmuRename, "nmuRename");
            this.nmuRename.Click += new System.EventHandler(this.nmuRename_click);
            // 
            // mnuFolder
            // 
            this.mnuFolder.Index = 1;
            resources.ApplyResources(this.mnuFolder, "mnuFolder");
            this.mnuFolder.Click += new System.EventHandler(this.mnuFolder_click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            resources.ApplyResources(this.menuItem2, "menuItem2");
            // 
            // mnuCut
            // 
            this.mnuCut.Index = 3;
            resources.ApplyResources(this.mnuCut, "mnuCut");
            this.mnuCut.Click += new System.EventHandler(this.mnuCut_click);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Index = 4;
            resources.ApplyResources(this.mnuCopy, "mnuCopy");
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Index = 5;
            resources.ApplyResources(this.mnuPaste, "mnuPaste");
            this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Index = 6;
            resources.ApplyResources(this.mnuDelete, "mnuDelete");
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_click);
            // 
            // mnuSort
            // 
            this.mnuSort.Index = 7;
            resources.ApplyResources(this.mnuSort, "mnuSort");
            this.mnuSort.Click += new System.EventHandler(this.mnuSort_click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 8;
            resources.ApplyResources(this.menuItem6, "menuItem6");
            // 
            // mnuMoveUp
            // 
            this.mnuMoveUp.Index = 9;
            resources.ApplyResources(this.mnuMoveUp, "mnuMoveUp");
            this.mnuMoveUp.Click += new System.EventHandler(this.mnuMoveUp_click);
            // 
            // mnuMoveDown
            // 
            this.mnuMoveDown.Index = 10;
            resources.ApplyResources(this.mnuMoveDown, "mnuMoveDown");
            this.mnuMoveDown.Click += new System.EventHandler(this.mnuMoveDown_click);
            // 
            // btnMoveDown
            // 
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.down_x16;
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Click += new System.EventHandler(this.mnuMoveDown_click);
            // 
            // btnMoveUp
            // 
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.up_x16;
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Click += new System.EventHandler(this.mnuMoveUp_click);
            // 
            // butSort
            // 
            resources.ApplyResources(this.butSort, "butSort");
            this.butSort.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.sortAZ;
            this.butSort.Name = "butSort";
            this.butSort.Click += new System.EventHandler(this.butSort_click);
            // 
            // butDelete
            // 
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Delete;
            this.butDelete.Name = "butDelete";
            this.butDelete.Click += new System.EventHandler(this.butDelete_click);
            // 
            // butFolder
            // 
            resources.ApplyResources(this.butFolder, "butFolder");
            this.butFolder.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.FolderClosed_x16;
            this.butFolder.Name = "butFolder";
            this.butFolder.Click += new System.EventHandler(this.butFolder_click);
            // 
            // butRename
            // 
            resources.ApplyResources(this.butRename, "butRename");
            this.butRename.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.rename;
            this.butRename.Name = "butRename";
            this.butRename.Click += new System.EventHandler(this.butRename_click);
            // 
            // butCut
            // 
            resources.ApplyResources(this.butCut, "butCut");
            this.butCut.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Cut_16x16;
            this.butCut.Name = "butCut";
            this.butCut.Click += new System.EventHandler(this.butCut_click);
            // 
            // butCopy
            // 
            resources.ApplyResources(this.butCopy, "butCopy");
            this.butCopy.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Copy_16x16;
            this.butCopy.Name = "butCopy";
            this.butCopy.Click += new System.EventHandler(this.butCopy_click);
            // 
            // butPast
            // 
            resources.ApplyResources(this.butPast, "butPast");
            this.butPast.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Paste_16x16;
            this.butPast.Name = "butPast";
            this.butPast.Click += new System.EventHandler(this.butPast_click);
            // 
            // butSet
            // 
            resources.ApplyResources(this.butSet, "butSet");
            this.butSet.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.@set;
            this.butSet.Name = "butSet";
            this.butSet.Click += new System.EventHandler(this.butSet_click);
            // 
            // chBoxAllowPar
            // 
            resources.ApplyResources(this.chBoxAllowPar, "chBoxAllowPar");
            this.chBoxAllowPar.Name = "chBoxAllowPar";
            this.chBoxAllowPar.CheckedChanged += new System.EventHandler(this.chBoxAllowPar_checkedChanged);
            // 
            // rButGroupObj
            // 
            resources.ApplyResources(this.rButGroupObj, "rButGroupObj");
            this.rButGroupObj.Name = "rButGroupObj";
            this.rButGroupObj.CheckedChanged += new System.EventHandler(this.rButTypeObj_checkedChanged);
            // 
            // rButAssemblyObj
            // 
            resources.ApplyResources(this.rButAssemblyObj, "rButAssemblyObj");
            this.rButAssemblyObj.Name = "rButAssemblyObj";
            this.rButAssemblyObj.CheckedChanged += new System.EventHandler(this.rButTypeObj_checkedChanged);
            // 
            // bndPreview
            // 
            resources.ApplyResources(this.bndPreview, "bndPreview");
            this.bndPreview.Name = "bndPreview";
            this.bndPreview.TabStop = false;
            // 
            // rButSolidObj
            // 
            resources.ApplyResources(this.rButSolidObj, "rButSolidObj");
            this.rButSolidObj.Name = "rButSolidObj";
            this.rButSolidObj.CheckedChanged += new System.EventHandler(this.rButTypeObj_checkedChanged);
            // 
            // chBoxOnlyBasePoint
            // 
            resources.ApplyResources(this.chBoxOnlyBasePoint, "chBoxOnlyBasePoint");
            this.chBoxOnlyBasePoint.Name = "chBoxOnlyBasePoint";
            this.chBoxOnlyBasePoint.CheckedChanged += new System.EventHandler(this.chBoxOnlyBasePoint_checkedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblExtra
            // 
            resources.ApplyResources(this.lblExtra, "lblExtra");
            this.lblExtra.Name = "lblExtra";
            // 
            // edtExtra
            // 
            this.edtExtra.AcceptsReturn = true;
            resources.ApplyResources(this.edtExtra, "edtExtra");
            this.edtExtra.Name = "edtExtra";
            this.edtExtra.Leave += new System.EventHandler(this.edtDouble_leave);
            this.edtExtra.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtCode
            // 
            this.edtCode.AcceptsReturn = true;
            resources.ApplyResources(this.edtCode, "edtCode");
            this.edtCode.Name = "edtCode";
            this.edtCode.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // cboPrice
            // 
            this.cboPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPrice, "cboPrice");
            this.cboPrice.Name = "cboPrice";
            // 
            // edtPrice
            // 
            this.edtPrice.AcceptsReturn = true;
            resources.ApplyResources(this.edtPrice, "edtPrice");
            this.edtPrice.Name = "edtPrice";
            this.edtPrice.Leave += new System.EventHandler(this.edtDouble_leave);
            this.edtPrice.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblPrice
            // 
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.lblPrice.Name = "lblPrice";
            // 
            // lblMesUnitValue
            // 
            resources.ApplyResources(this.lblMesUnitValue, "lblMesUnitValue");
            this.lblMesUnitValue.Name = "lblMesUnitValue";
            // 
            // lblMesUnit
            // 
            resources.ApplyResources(this.lblMesUnit, "lblMesUnit");
            this.lblMesUnit.Name = "lblMesUnit";
            // 
            // butProdEdit
            // 
            resources.ApplyResources(this.butProdEdit, "butProdEdit");
            this.butProdEdit.Name = "butProdEdit";
            // 
            // cboProducer
            // 
            resources.ApplyResources(this.cboProducer, "cboProducer");
            this.cboProducer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProducer.Name = "cboProducer";
            this.cboProducer.SelectedIndexChanged += new System.EventHandler(this.cboProducer_selectedIndexChanged);
            // 
            // lblProducer
            // 
            resources.ApplyResources(this.lblProducer, "lblProducer");
            this.lblProducer.Name = "lblProducer";
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Name = "lblCaption";
            // 
            // edtName
            // 
            this.edtName.AcceptsReturn = true;
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.Name = "edtName";
            this.edtName.Leave += new System.EventHandler(this.edtName_leave);
            this.edtName.Enter += new System.EventHandler(this.edit_enter);
            // 
            // btInsBlock
            // 
            resources.ApplyResources(this.btInsBlock, "btInsBlock");
            this.btInsBlock.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.InsertBlock;
            this.btInsBlock.Name = "btInsBlock";
            this.btInsBlock.Click += new System.EventHandler(this.btInsBlock_click);
            // 
            // butBlockDel
            // 
            resources.ApplyResources(this.butBlockDel, "butBlockDel");
            this.butBlockDel.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Delete;
            this.butBlockDel.Name = "butBlockDel";
            this.butBlockDel.Click += new System.EventHandler(this.butBlockDel_click);
            // 
            // butBlockEdit
            // 
            resources.ApplyResources(this.butBlockEdit, "butBlockEdit");
            this.butBlockEdit.Name = "butBlockEdit";
            this.butBlockEdit.Click += new System.EventHandler(this.butBlockEdit_click);
            // 
            // cboBlock
            // 
            resources.ApplyResources(this.cboBlock, "cboBlock");
            this.cboBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBlock.Name = "cboBlock";
            this.cboBlock.SelectedIndexChanged += new System.EventHandler(this.cboBlock_selectedIndexChanged);
            // 
            // lblBlock
            // 
            resources.ApplyResources(this.lblBlock, "lblBlock");
            this.lblBlock.Name = "lblBlock";
            // 
            // edtComent
            // 
            this.edtComent.AcceptsReturn = true;
            resources.ApplyResources(this.edtComent, "edtComent");
            this.edtComent.Name = "edtComent";
            this.edtComent.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblComent
            // 
            resources.ApplyResources(this.lblComent, "lblComent");
            this.lblComent.Name = "lblComent";
            // 
            // tabPageOp
            // 
            this.tabPageOp.Controls.Add(this.splitContainer1);
            this.tabPageOp.Controls.Add(this.butDelMat);
            this.tabPageOp.Controls.Add(this.lVBndOp);
            resources.ApplyResources(this.tabPageOp, "tabPageOp");
            this.tabPageOp.Name = "tabPageOp";
            // 
            // butDelMat
            // 
            resources.ApplyResources(this.butDelMat, "butDelMat");
            this.butDelMat.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Delete;
            this.butDelMat.Name = "butDelMat";
            this.butDelMat.Click += new System.EventHandler(this.butDelMat_click);
            // 
            // lVBndOp
            // 
            resources.ApplyResources(this.lVBndOp, "lVBndOp");
            this.lVBndOp.AutoArrange = false;
            this.lVBndOp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lVBndOp.FullRowSelect = true;
            this.lVBndOp.GridLines = true;
            this.lVBndOp.HideSelection = false;
            this.lVBndOp.Name = "lVBndOp";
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
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butOK.Name = "butOK";
            this.butOK.Click += new System.EventHandler(this.butOK_click);
            // 
            // butAddFolder
            // 
            resources.ApplyResources(this.butAddFolder, "butAddFolder");
            this.butAddFolder.Name = "butAddFolder";
            this.butAddFolder.Click += new System.EventHandler(this.butAddFolder_click);
            // 
            // tabPageParam
            // 
            this.tabPageParam.Controls.Add(this.splitContainer2);
            resources.ApplyResources(this.tabPageParam, "tabPageParam");
            this.tabPageParam.Name = "tabPageParam";
            // 
            // tabCtrlParam
            // 
            resources.ApplyResources(this.tabCtrlParam, "tabCtrlParam");
            this.tabCtrlParam.Controls.Add(this.tabPageParam);
            this.tabCtrlParam.Controls.Add(this.tabPageOp);
            this.tabCtrlParam.Name = "tabCtrlParam";
            this.tabCtrlParam.SelectedIndex = 0;
            this.tabCtrlParam.EnabledChanged += new System.EventHandler(this.tabCtrlParam_selectedIndexChanged);
            this.tabCtrlParam.SelectedIndexChanged += new System.EventHandler(this.tabCtrlParam_selectedIndexChanged);
            // 
            // edtNorm
            // 
            this.edtNorm.AcceptsReturn = true;
            this.edtNorm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.edtNorm, "edtNorm");
            this.edtNorm.Name = "edtNorm";
            this.edtNorm.Leave += new System.EventHandler(this.edtNorm_leave);
            this.edtNorm.Enter += new System.EventHandler(this.edit_enter);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // UserBinding_Form
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.butOK;
            this.Controls.Add(this.edtNorm);
            this.Controls.Add(this.tabCtrlParam);
            this.Controls.Add(this.butAddFolder);
            this.Controls.Add(this.butOK);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserBinding_Form";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserBinding_Form_keyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bndPreview)).EndInit();
            this.tabPageOp.ResumeLayout(false);
            this.tabPageParam.ResumeLayout(false);
            this.tabCtrlParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
	}
}

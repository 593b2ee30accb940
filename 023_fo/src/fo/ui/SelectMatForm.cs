/*
 * Modal dialog for picking a material either from the static material bank tree or from the
 * current favourites list, showing the item's data and a preview. A caller gets an instance from
 * create(), configures it with the static setters and the setSelected or setFaceBack methods,
 * shows it, and then reads getSelectedMaterial, getTexture or the face, back and keep-current
 * checks. The tree, the list and the initial selection are built only on first activation, so
 * every setter has to run before the form is shown. Selection events on either page go through
 * setMaterialData, which fills the detail boxes and decides whether OK is enabled. Window size,
 * page and checkbox states are saved per material type when the form closes.
 */
namespace fo.ui
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ContBase;
	using fo.material;
	using fo.util;
	using Microsoft.Win32;
	using drarebex.sys;
	using drarebex.ui;
	using drarebex.util;
	using CyteRel.bCAD4;
	using CyteRel.Plugins;
	using foStrings = CyteRel.Plugins.Furniture.foStrings;
	using foIMG = CyteRel.Plugins.Furniture.foIMG;

	public partial class SelectMatForm : Form
	{
		/// <summary>
		/// Image indexes into imageListTree, which holds four images; setNodeExpanded swaps folder
		/// nodes between the closed and open images.
		/// </summary>
		private const int IMG_CLOSE_FOLDER = 0;

		private const int IMG_OPEN_FOLDER = 1;

		private const int IMG_MATERIAL = 2;

		private const int IMG_DELETE_MAT = 3;

		/// <summary>
		/// Material type this form was created for; it picks the bank and favourites subtree and
		/// suffixes every registry value name.
		/// </summary>
		private int m_nodeIdx;

		/// <summary>
		/// Favourites container currently marked Current; fillFavouriteList reads from it and
		/// addToFavourite writes into it.
		/// </summary>
		private FavTreeContainer m_curFav;

		/// <summary>
		/// Face and back markers; when set, createTree adds matching top-level nodes that share
		/// their Tag, and isFaceSelected or isBackSelected compare against that Tag.
		/// </summary>
		private TreeNode m_faceNode;

		private TreeNode m_backNode;

		/// <summary>
		/// Vertical gap from the bottom of edtComment to the bottom of butNone, measured in init
		/// before any resizing; setShowCreateNewFavList adds it to the comment box height.
		/// </summary>
		private int _deltaCommentH;

		/// <summary>
		/// True until the first OnActivated, which builds the tree and list once.
		/// </summary>
		private bool _firstTimeVis;

		private bool _showTexDir;

		private bool _showQty;

		private bool _newFav;

		private bool _delMatNode = false;

		private bool _keepCur = false;

		private bool _proMode;

		/// <summary>
		/// Requested initial selection, recorded by setSelectedNode and applied by
		/// selectStandartNode, selectNode and selectListItem on first activation.
		/// </summary>
		private bool m_selKeepCur;

		private bool m_selFace;

		private bool m_selBack;

		private TreeNode m_selNode;

		/// <summary>
		/// Form size right after InitializeComponent, used as the default when no size is stored in
		/// the registry.
		/// </summary>
		private int min_h;

		private int min_w;

		internal ViewImgCtrl ctrlPreview;

		internal TextBox edtProduser;

		private Label lblProducer;

		private Label lblPrice;

		private TextBox edtPrice;

		private TextBox edtCode;

		private Label lblCode;

		private TextBox edtCodeW;

		private Label label1;

		private TextBox edtPriceW;

		private Label label2;

		internal TextBox edtProduserW;

		private Label label3;

		private Button btnCancelSearch;

		private Button btnSearchMaterial;

		private ToolTip toolTip;

		/// <summary>
		/// Quantity entered in edtCount; edtCount_leave keeps it above zero, and setQtyToReMaterial
		/// adds it to the chosen material's totals.
		/// </summary>
		private double m_count = 1;

		// Нажали поиск
		private System.Collections.Generic.List<TreeNode> _findMaterialList;

		/// <summary>
		/// Fonts used by MarkNode: bold for search hits, the dialog font to restore them.
		/// </summary>
		private Font _markFont;

		private Font _normFont;

		public string _copyedName = String.Empty;

		public string _copyedCode = string.Empty;

		private CheckBox chkShortName;
		private CheckBox chkShowToolTips;
		private ContextMenuStrip contextMenuFavorits;
		private ToolStripMenuItem toolStripMenuItemDel;

		/// <summary>
		/// Profile section preview window, created on demand by the preview toggle and set back to
		/// null when it closes.
		/// </summary>
		private PreviewProfForm m_previewProf;

		/// <summary>
		/// List index whose tooltip was set last, so FavoriteOnMouseMove leaves the tooltip alone
		/// while the pointer stays over the same item.
		/// </summary>
		private int oldIndex = -1;
		private TextBox txtUnits;
        
		private bCADEditor _ctxt;

		/// <summary>
		/// Private so that instances come only from create(), which validates the arguments and
		/// sets the mode flags after this constructor has run.
		/// </summary>
		private SelectMatForm(int matType, bCADEditor ctxt)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// For material type 7 the favourites page is removed, and init also hides the texture
			// buttons and the add-to-favourites box for it.
			if(matType == 7)
			{
				this.tabCtrl.TabPages.Remove(tPFavSel);
			}
			this.m_nodeIdx = matType;
			_findMaterialList = new System.Collections.Generic.List<TreeNode>();
			init();
			_ctxt = ctxt;
            
			// The search buttons act on the tree, so they are shown only when the tree page is
			// selected; cancelling is enabled only while search hits are marked.
			TabPage tp = this.tabCtrl.SelectedTab;
			btnSearchMaterial.Visible = tp == tPTreeSel;
			btnCancelSearch.Visible = tp == tPTreeSel;
			btnCancelSearch.Enabled = _findMaterialList.Count > 0;
			this.toolStripMenuItemDel.Text = foStrings.ID_DEL_ITEM;
			this.txtUnits.Enabled = false;
		}

		/// <summary>
		/// Throws InvalidEnumArgumentException for an unknown material type or mode. TEXTURE_MODE
		/// shows the texture direction buttons and QTY_MODE the quantity box; delMatNode and
		/// keepCur add the no-material and keep-current nodes at the top of the tree.
		/// </summary>
		public static SelectMatForm create(int matType, int type, bool delMatNode, bool keepCur, bool proMode,
		                                   bCADEditor ctxt)
		{
			if (!MaterialType.valid(matType))
			{
				throw new InvalidEnumArgumentException("Material type", matType, typeof(MaterialType));
			}
			if (!SelMatFormMode.valid(type))
			{
				throw new InvalidEnumArgumentException("Form type", type, typeof(SelMatFormMode));
			}
			SelectMatForm res = new SelectMatForm(matType, ctxt);
			res._showTexDir = (type == SelMatFormMode.TEXTURE_MODE);
			res._showQty = (type == SelMatFormMode.QTY_MODE);
			res._delMatNode = delMatNode;
			res._keepCur = keepCur;
			res._proMode = proMode;
			res.txtUnits.Enabled = false;
			// Selection over all material types uses only the tree page, so both pages are removed
			// and only the tree page is added back.
			if (matType == MaterialType.ALL_TYPE)
			{
				res.tabCtrl.Controls.Clear();
				res.tabCtrl.TabPages.Clear();
				res.tabCtrl.TabPages.AddRange(new TabPage [] {res.tPTreeSel});
				res.tabCtrl.SelectedIndex = 0;
			}
			return res;
		}

		/// <summary>
		/// Shorter overload with proMode always true; the mode is TEXTURE_MODE when showTexDir is
		/// set and otherwise the literal 3.
		/// </summary>
		public static SelectMatForm create(int matType, bool showTexDir, bool delMatNode, bool keepCur, bCADEditor ctxt)
		{
			return create(matType, showTexDir ? SelMatFormMode.TEXTURE_MODE : 3, delMatNode, keepCur, true, ctxt);
		}

		/// <summary>
		/// Dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Clean up any resources being used.
			if(disposing)
				if(components != null)
				{
					components.Dispose();
				}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Sets the bank and favourites shared by all instances; it has to be called before a form
		/// is shown, because tree building and favourite lookup read m_matData. An empty favourites
		/// list receives one default container marked Current, so a current container always exists
		/// afterwards.
		/// </summary>
		public static void setMaterialBankData(MatTreeNode matData, ListMat favList)
		{
			m_matData = matData;
			m_favList = favList;
			if (m_favList == null)
			{
				return;
			}
			if (m_favList.isEmpty)
			{
				FavTreeContainer favTC = new FavTreeContainer();
				favTC.Name = foStrings.STR_DEF_FAV_NAME;
				favTC.Current = true;
				m_favList.addItem(favTC);
			}
		}

		/// <summary>
		/// Changes the registry subkey that every later readSettings and toRegistry call uses.
		/// </summary>
		public static void setApplicationNameForRegistry(string appName)
		{
			SelectMatForm.APP_NAME = appName;
		}

		public static void setPreviewData(string texturePath, string defImg)
		{
			m_texturePath = texturePath;
			m_defImg = defImg;
		}

		public virtual void setCreateNewFavouriteList(bool val)
		{
			_newFav = val;
		}

		public virtual void setFaceBackMaterialNode(TreeNode face, TreeNode back)
		{
			m_faceNode = face;
			m_backNode = back;
		}

		/// <summary>
		/// The keep-current node is recognised as a top-level node with the material image and the
		/// keep-current text. Returns false when the form was not created with keepCur or the
		/// favourites page is active.
		/// </summary>
		public virtual bool isKeepCurrentSelected()
		{
			if (!_keepCur || this.tabCtrl.SelectedTab != tPTreeSel)
			{
				return false;
			}
			TreeNode node = this.tVMat.SelectedNode;
			return node.Parent == null && node.ImageIndex == IMG_MATERIAL && node.Text.Equals(foStrings.STR_KEEP_CUR);
		}

		/// <summary>
		/// True only for a top-level node with the face text whose Tag is the same object as the
		/// face marker's Tag; with markers from setSelectedNode both Tags are null.
		/// </summary>
		public virtual bool isFaceSelected()
		{
			if (m_faceNode == null || this.tabCtrl.SelectedTab != tPTreeSel)
			{
				return false;
			}
			TreeNode node = this.tVMat.SelectedNode;
			if (node.Parent != null)
			{
				return false;
			}
			return node.Text.Equals(foStrings.STR_FACE_MAT) && node.Tag == m_faceNode.Tag;
		}

		public virtual bool isBackSelected()
		{
			if (m_backNode == null || this.tabCtrl.SelectedTab != tPTreeSel)
			{
				return false;
			}
			TreeNode node = this.tVMat.SelectedNode;
			if (node.Parent != null)
			{
				return false;
			}
			return node.Text.Equals(foStrings.STR_BACK_MAT) && node.Tag == m_backNode.Tag;
		}

		/// <summary>
		/// On the tree page it returns a new node carrying the selected node's Text and Tag. On the
		/// favourites page the Tag is the bank node found by the favourite's path and name under
		/// the bank subtree of m_nodeIdx. Returns null when the favourites page has nothing
		/// selected.
		/// </summary>
		public virtual TreeNode getSelectedNode()
		{
			TreeNode res = null;
			if (this.tabCtrl.SelectedTab == tPTreeSel)
			{
				res = new TreeNode();
				res.Text = this.tVMat.SelectedNode.Text;
				res.Tag = this.tVMat.SelectedNode.Tag;
			}
			else if (this.lBFav.SelectedItem != null)
			{
				FavouriteProp fav = (FavouriteProp) this.lBFav.SelectedItem;
				MatTreeNode materialObjProp =
					MatTreeNode.getMaterialTreeNode(fav.MaterialObjectPath, fav.MaterialObjectName,
					                                m_matData.getNode(m_nodeIdx));
				res = new TreeNode();
				res.Tag = materialObjProp;
			}
			return res;
		}

		/// <summary>
		/// Only records the request; the face and back markers are replaced by new untagged nodes,
		/// overriding any earlier setFaceBackMaterialNode call. Nothing is selected until the first
		/// activation builds the tree.
		/// </summary>
		public virtual void setSelectedNode(TreeNode node, bool face, bool back, bool keepCur)
		{
			m_selKeepCur = keepCur;
			m_selFace = face;
			m_selBack = back;
			m_selNode = node;
			m_faceNode = m_selFace ? new TreeNode(foStrings.STR_FACE_MAT) : null;
			m_backNode = m_selBack ? new TreeNode(foStrings.STR_BACK_MAT) : null;
		}

		public virtual void setSelectedNode(TreeNode node)
		{
			setSelectedNode(node, false, false, false);
		}

		/// <summary>
		/// The node's Tag becomes the bank node found by the material's path and name; a null
		/// material gives a node with a null Tag.
		/// </summary>
		public virtual void setSelectedMaterial(FurObjectMat mat, bool face, bool back, bool keepCur)
		{
			TreeNode node = new TreeNode();
			if (mat != null)
			{
				MatTreeNode matNode = MatTreeNode.getMaterialTreeNode(mat.m_path, mat.ToString(), m_matData.getNode(m_nodeIdx));
				node.Tag = matNode;
			}
			setSelectedNode(node, face, back, keepCur);
		}

		public virtual void setSelectedMaterial(FurObjectMat mat)
		{
			setSelectedMaterial(mat, false, false, false);
		}

		/// <summary>
		/// A null Tag marks one of the special top-level nodes: face and back become Material
		/// objects named after them, while no-material and keep-current give null. In quantity mode
		/// a bank material also gets m_count added to its totals on every call, which is why
		/// setContourToPreviewForm turns that mode off around its own call.
		/// </summary>
		public virtual FurObjectMat getSelectedMaterial()
		{
			TreeNode node = getSelectedNode();
			if (node == null)
			{
				return null;
			}

			// Если поверхность или пластина задней стены (нет данных о материале)
			if (node.Tag == null)
			{
				if (isFaceSelected())
				{
					Material matObj = new Material(foStrings.STR_FACE_MAT);
					return matObj;
				}
				if (isBackSelected())
				{
					Material matObj = new Material(foStrings.STR_BACK_MAT);
					return matObj;
				}
				return null;
			}
			MatTreeNode nodeInfo = node.Tag as MatTreeNode;
			if (nodeInfo == null)
			{
				return null;
			}
			FurObjectMat matObject = MaterialUtil.getFurObjectMat(nodeInfo);
			if (matObject != null)
				setQtyToReMaterial(matObject);
			return matObject;
		}

		/// <summary>
		/// Maps TEXTURECROSS to the vertical button and 0 to the horizontal button; any other value
		/// checks the no-texture button.
		/// </summary>
		public virtual void setTexture(double value_Renamed)
		{
			if (value_Renamed == BoardObject.TEXTURECROSS)
			{
				butVert.Checked = true;
			}
			else if (value_Renamed == 0)
			{
				butHoriz.Checked = true;
			}
			else
			{
				butNone.Checked = true;
			}
		}

		/// <summary>
		/// Always TEXTURENONE outside texture mode; if the user has unchecked every button, the
		/// last branch also gives TEXTURENONE.
		/// </summary>
		public virtual double getTexture()
		{
			if (!_showTexDir)
			{
				return BoardObject.TEXTURENONE;
			}
			if (butHoriz.Checked)
			{
				return 0;
			}
			else if (butVert.Checked)
			{
				return BoardObject.TEXTURECROSS;
			}
			else
			{
				return BoardObject.TEXTURENONE;
			}
		}

		private void setLanguage()
		{
			lblT.Text = foStrings.ID_THICKNESS;
			lblSize.Text = foStrings.STR_SIZE;
			lblQty.Text = foStrings.STR_QTY;
			chBoxAddFav.Text = foStrings.STR_ADD_TO_FAV;
		}

		private void init()
		{
			setLanguage();
			_firstTimeVis = true;
			_newFav = true;
			// Taken before the designer layout is changed, because setTextureQtyCtrl and
			// setShowCreateNewFavList later move and resize these controls.
			_deltaCommentH = butNone.Top + butNone.Height - edtComment.Height - edtComment.Top;
			m_faceNode = null;
			m_backNode = null;
			m_selKeepCur = false;
			m_selFace = false;
			m_selBack = false;
			m_selNode = null;
			m_previewProf = null;

			m_count = 1;
			edtCount.Text = Round.round(m_count, 2);

			if ((this.m_nodeIdx == MaterialType.ALL_TYPE) || (this.m_nodeIdx == MaterialType.PROFILE_TYPE))
			{
				this.butPreview.Visible = true;
			}

			// The size is captured before readSettings so the stored width and height fall back to
			// the designer size.
			min_w = Width;
			min_h = Height;
			readSettings();
			bool f = !((m_nodeIdx == MaterialType.EDGE_TYPE) ||
			           (m_nodeIdx == 7));
			butHoriz.Visible = f;
			butVert.Visible = f;
			butNone.Visible = f;
			chBoxAddFav.Visible = !(m_nodeIdx == 7);
			ctrlPreview.ImageBackgroundColor = Color.White;

			MarkFonts();
			chkShortName.Visible = true;
			chkShortName.Checked = SelectMaterialSettings.Default.ShortName;
			chkShowToolTips.Checked = SelectMaterialSettings.Default.ShowToolTips;
			this.chkShowToolTips.Visible = this.chkShortName.Checked;
		}

		/// <summary>
		/// Values are keyed by name plus material type, so type 2 reads values such as PageNum2 and
		/// each type keeps its own page, size and checkbox. The stored page index is clamped to the
		/// last tab: a stored 1 on a form with only the tree page selects page 0. Selecting the
		/// page fires tabCtrl_selectedIndexChanged before the tree exists.
		/// </summary>
		private void readSettings()
		{
			RegistryKey key = reg.getSubMebKey(APP_NAME);
			chBoxAddFav.Checked = reg.getBoolean(key, APP_ADD_TO_WRK + m_nodeIdx, true);
			int tabIndex = reg.getInt(key, APP_PAGE_NUM + m_nodeIdx, 0);
			tabIndex = tabIndex > tabCtrl.TabCount - 1 ? tabCtrl.TabCount - 1 : tabIndex;
			tabCtrl.SelectedIndex = tabIndex;
			Width = reg.getInt(key, APP_WND_W + m_nodeIdx, min_w);
			Height = reg.getInt(key, APP_WND_H + m_nodeIdx, min_h);
		}

		/// <summary>
		/// Mirror of readSettings under the same per-type names; the short-name and tooltip flags
		/// go to application settings instead and are saved here.
		/// </summary>
		private void toRegistry()
		{
			RegistryKey key = reg.getSubMebKey(APP_NAME);
			reg.setBoolean(key, APP_ADD_TO_WRK + m_nodeIdx, chBoxAddFav.Checked);
			reg.setInt(key, APP_PAGE_NUM + m_nodeIdx, tabCtrl.SelectedIndex);
			reg.setInt(key, APP_WND_W + m_nodeIdx, Width);
			reg.setInt(key, APP_WND_H + m_nodeIdx, Height);
			SelectMaterialSettings.Default.ShortName = chkShortName.Checked;
			SelectMaterialSettings.Default.ShowToolTips = chkShowToolTips.Checked;
			SelectMaterialSettings.Default.Save();
		}

		/// <summary>
		/// Adds the entered quantity, divided by the overdraft coefficient, to the running count
		/// and recomputes the total price. Example: m_count 3 with coefficient 1.5 adds 2; a count
		/// of 2 at price 10 gives priceSum 20. The totals are copied onto the returned object as
		/// well.
		/// </summary>
		private void setQtyToReMaterial(FurObjectMat matObj)
		{
			if (!_showQty)
			{
				return;
			}
			if (matObj is Material)
			{
				Material m = (Material) matObj;
				m.m_matProp.countSum += m_count/m.m_matProp.overdraft_koef;
				m.m_matProp.priceSum = m.m_matProp.countSum*m.m_matProp.price;
				matObj.countSum = m.m_matProp.countSum;
				matObj.priceSum = m.m_matProp.priceSum;
			}
			else if (matObj is ProfileAssortment)
			{
				ProfileAssortment m = (ProfileAssortment) matObj;
				Assortment assortment = m.Assortment;
				assortment.countSum += m_count/assortment.OverdraftKoef;
				assortment.priceSum = assortment.countSum*assortment.Price;
				matObj.countSum = assortment.countSum;
				matObj.priceSum = assortment.priceSum;
			}
		}

		/// <summary>
		/// Texture mode keeps the designer layout. In quantity mode the quantity controls replace
		/// the texture buttons. Otherwise the tree is stretched down to the bottom of butNone, with
		/// its bottom mapped from page to form coordinates. Example: butNone ending at 400 and the
		/// tree ending at 340 gives a delta of 60, so the tree grows 60, the favourites list grows
		/// 30 and the combo and button move down 30.
		/// </summary>
		private void setTextureQtyCtrl()
		{
			if (_showTexDir)
			{
				return;
			}
			if (_showQty)
			{
				lblQty.Visible = true;
				edtCount.Visible = true;
				lblMes.Visible = true;
				butHoriz.Visible = false;
				butVert.Visible = false;
				butNone.Visible = false;
			}
			else
			{
				Point p = tVMat.Location;
				p.Y += tVMat.Height;
				int delta = butNone.Top + butNone.Height - PointToClient(tPTreeSel.PointToScreen(p)).Y;
				tVMat.Height += delta;
				lBFav.Height += delta/2;
				cboAddSchemaFav.Top += delta/2;
				butAddSchemaFav.Top += delta/2;
				butHoriz.Visible = false;
				butVert.Visible = false;
				butNone.Visible = false;
			}
		}

		/// <summary>
		/// When new favourite lists may be created nothing changes. Otherwise the combo is widened
		/// to the right edge of the hidden add button: a button at X 300 with width 24 and a combo
		/// at X 100 gives a width of 224. The add-to-favourites box is hidden too, and on the tree
		/// page the comment box takes over its space.
		/// </summary>
		private void setShowCreateNewFavList(bool val)
		{
			if (val)
			{
				return;
			}
			Point btnAddLoc = this.butAddSchemaFav.Location;
			int w = btnAddLoc.X + this.butAddSchemaFav.Width - this.cboAddSchemaFav.Location.X;
			cboAddSchemaFav.Width = w;
			butAddSchemaFav.Visible = false;
			chBoxAddFav.Visible = false;
			if (this.tabCtrl.SelectedTab == tPTreeSel)
			{
				int h = edtComment.Height;
				h += _deltaCommentH;
				edtComment.Height = h;
			}
		}

		/// <summary>
		/// Mirrors the bank subtree recursively. Each tree node's Tag is its bank node, and each
		/// bank node's Expanded flag is reset to false. Nodes whose data is a MaterialProp or an
		/// Assortment get the material image; all others are shown as folders.
		/// </summary>
		private void createTree(TreeNode treeNode, MatTreeNode matNode, int matImg, int folderImg)
		{
			for (MatTreeNode childNode = matNode.FirstNode; childNode != null; childNode = childNode.NextNode)
			{
				childNode.Expanded = false;
				ListObject data = childNode.Data;
				TreeNode treeChildNode = new TreeNode(data.Name);
				treeChildNode.Tag = childNode;
				int imgIdx = folderImg;
				if (data is MaterialProp || data is Assortment)
				{
					imgIdx = matImg;
				}
				treeChildNode.ImageIndex = imgIdx;
				treeChildNode.SelectedImageIndex = imgIdx;
				treeNode.Nodes.Add(treeChildNode);
				createTree(treeChildNode, childNode, matImg, folderImg);
			}
		}

		private TreeNode getNoMatNode()
		{
			TreeNode noMatNode = new TreeNode(foStrings.STR_NO_MAT);
			noMatNode.Tag = null;
			noMatNode.ImageIndex = IMG_DELETE_MAT;
			noMatNode.SelectedImageIndex = IMG_DELETE_MAT;
			return noMatNode;
		}

		private TreeNode getKeepCurNode()
		{
			TreeNode noMatNode = new TreeNode(foStrings.STR_KEEP_CUR);
			noMatNode.Tag = null;
			noMatNode.ImageIndex = IMG_MATERIAL;
			noMatNode.SelectedImageIndex = IMG_MATERIAL;
			return noMatNode;
		}

		private TreeNode getFaceNode()
		{
			if (m_faceNode == null)
			{
				return null;
			}
			TreeNode faceNode = new TreeNode(foStrings.STR_FACE_MAT);
			faceNode.Tag = m_faceNode.Tag;
			faceNode.ImageIndex = IMG_MATERIAL;
			faceNode.SelectedImageIndex = IMG_MATERIAL;
			return faceNode;
		}

		private TreeNode getBackNode()
		{
			if (m_backNode == null)
			{
				return null;
			}
			TreeNode backNode = new TreeNode(foStrings.STR_BACK_MAT);
			backNode.Tag = m_backNode.Tag;
			backNode.ImageIndex = IMG_MATERIAL;
			backNode.SelectedImageIndex = IMG_MATERIAL;
			return backNode;
		}

		/// <summary>
		/// Builds a grouping folder that is not part of the bank; its own new MatTreeNode only
		/// carries the Expanded flag that expandTree reads.
		/// </summary>
		private TreeNode createTreeNodeObj(string name, bool expand)
		{
			MatTreeNode matNode = new MatTreeNode(name);
			matNode.Expanded = expand;
			TreeNode node = new TreeNode(name);
			node.ImageIndex = IMG_CLOSE_FOLDER;
			node.SelectedImageIndex = IMG_CLOSE_FOLDER;
			node.Tag = matNode;
			return node;
		}

		/// <summary>
		/// Only the root keeps the requested Expanded value, since the recursive call resets every
		/// descendant to collapsed.
		/// </summary>
		private TreeNode createTree(int nodeIndex, bool expand)
		{
			MatTreeNode rootNode = m_matData.getNode(nodeIndex);
			rootNode.Expanded = expand;
			TreeNode treeNode = new TreeNode(rootNode.Data.Name);
			treeNode.ImageIndex = IMG_CLOSE_FOLDER;
			treeNode.SelectedImageIndex = IMG_CLOSE_FOLDER;
			treeNode.Tag = rootNode;
			createTree(treeNode, rootNode, IMG_MATERIAL, IMG_CLOSE_FOLDER);
			return treeNode;
		}

		/// <summary>
		/// The top-level order is fixed: no-material, keep-current, face and back first, then the
		/// material roots. selectStandartNode and selectNode depend on this order. For all types
		/// there are two roots, or three in pro mode: the board group (core, plane, edge), the
		/// profile group in pro mode, and the accessory tree last.
		/// </summary>
		private void createTree()
		{
			TreeNode[] treeNodes = null;
			if (this.m_nodeIdx == MaterialType.ALL_TYPE)
			{
				treeNodes = new TreeNode[_proMode ? 3 : 2];
				int idx = 0;

				// Открывающие папки
				treeNodes[idx] = createTreeNodeObj(foStrings.ID_ROOT_BOARD_MAT, true);
				treeNodes[idx].Nodes.Add(createTree(MaterialType.CORE_TYPE, false));
				treeNodes[idx].Nodes.Add(createTree(MaterialType.PLANE_TYPE, false));
				treeNodes[idx].Nodes.Add(createTree(MaterialType.EDGE_TYPE, false));
				idx++;
				if (_proMode)
				{
					treeNodes[idx] = createTreeNodeObj(foStrings.ID_PROFILE_MAT, true);
					treeNodes[idx].Nodes.Add(createTree(MaterialType.PROFILE_TYPE, false));
					treeNodes[idx].Nodes.Add(createTree(MaterialType.PROFILE_COVERING_TYPE, false));
					treeNodes[idx].Nodes.Add(createTree(MaterialType.ASSORTMENT_TYPE, false));
					idx++;
				}

				// Закрывающая папка
				treeNodes[idx] = createTree(MaterialType.ACCESSORY_TYPE, true);
			}
			else
			{
				treeNodes = new TreeNode[] {createTree(this.m_nodeIdx, false)};
			}
			if (_delMatNode)
			{
				this.tVMat.Nodes.Add(getNoMatNode());
			}
			if (_keepCur)
			{
				this.tVMat.Nodes.Add(getKeepCurNode());
			}
			if (m_faceNode != null)
			{
				this.tVMat.Nodes.Add(getFaceNode());
			}
			if (m_backNode != null)
			{
				this.tVMat.Nodes.Add(getBackNode());
			}
			for (int i = 0; i < treeNodes.Length; i++)
			{
				this.tVMat.Nodes.Add(treeNodes[i]);
			}
		}

		/// <summary>
		/// Expands nodes whose bank flag says Expanded and recurses into children; special nodes
		/// without a MatTreeNode Tag stop the recursion. Each Expand raises BeforeExpand, which
		/// switches the node to the open folder image.
		/// </summary>
		private void expandTree(TreeNode treeNode)
		{
			MatTreeNode matNode = treeNode.Tag as MatTreeNode;
			if (matNode != null)
			{
				if (matNode.Expanded)
					treeNode.Expand();
				for (TreeNode childNode = treeNode.FirstNode; childNode != null; childNode = childNode.NextNode)
				{
					expandTree(childNode);
				}
			}
		}

		private void expandTree()
		{
			// With no requested selection, the first top-level node becomes the requested one and
			// is expanded, so selectListItem later matches against it.
			if (m_selNode == null && tVMat.Nodes.Count > 0)
			{
				m_selNode = tVMat.Nodes[0];
				m_selNode.Expand();
			}
			TreeNode[] treeNodes = new TreeNode[tVMat.GetNodeCount(false)];
			this.tVMat.Nodes.CopyTo(treeNodes, 0);
			for (int i = 0; i < treeNodes.Length; i++)
			{
				expandTree(treeNodes[i]);
			}
		}

		private void setNodeExpanded(TreeNode node, bool val)
		{
			MatTreeNode matNode = node.Tag as MatTreeNode;
			if (matNode != null)
			{
				matNode.Expanded = val;
			}
			int idx = val ? IMG_OPEN_FOLDER : IMG_CLOSE_FOLDER;
			node.ImageIndex = idx;
			node.SelectedImageIndex = idx;
		}

		/// <summary>
		/// Walks the special nodes in the order createTree added them. Example: with the
		/// no-material and keep-current nodes, a face marker and m_selFace set, idx starts at 1,
		/// moves past keep-current to 2, and nodes[2] is the face node. Returns false when no
		/// special node was requested.
		/// </summary>
		private bool selectStandartNode(TreeNode[] nodes)
		{
			int idx = _delMatNode ? 1 : 0;
			if (_keepCur)
			{
				if (m_selKeepCur)
				{
					this.tVMat.SelectedNode = nodes[idx];
					return true;
				}
				idx++;
			}
			if (m_faceNode != null)
			{
				if (m_selFace)
				{
					this.tVMat.SelectedNode = nodes[idx];
					return true;
				}
				idx++;
			}
			if (m_backNode != null)
			{
				if (m_selBack)
				{
					this.tVMat.SelectedNode = nodes[idx];
					return true;
				}
				idx++;
			}
			return false;
		}

		/// <summary>
		/// Checks direct children only and returns the first one whose text matches exactly.
		/// </summary>
		private TreeNode findNodeForSelect(TreeNode node, string what)
		{
			for (TreeNode curNode = node.FirstNode; curNode != null; curNode = curNode.NextNode)
			{
				if (curNode.Text.Equals(what))
				{
					return curNode;
				}
			}
			return null;
		}

		/// <summary>
		/// Follows the requested material's folder path down from the given root, then looks for
		/// the material by name; any missing step gives null.
		/// </summary>
		private TreeNode findNodeForSelect(TreeNode node)
		{
			if (m_selNode == null)
			{
				return null;
			}
			MatTreeNode matNodeInfo = m_selNode.Tag as MatTreeNode;
			if (matNodeInfo == null)
			{
				return null;
			}
			string[] path = MaterialUtil.getMaterialObjPath(matNodeInfo);
			string name = matNodeInfo.Data.Name;
			TreeNode curNode = node;
			if (path != null)
			{
				for (int i = 0; i < path.Length; i++)
				{
					curNode = findNodeForSelect(curNode, path[i]);
					if (curNode == null)
					{
						return null;
					}
				}
			}
			curNode = findNodeForSelect(curNode, name);
			return curNode;
		}

		/// <summary>
		/// For all types the first group is expanded and selected. Otherwise the search starts at
		/// the last top-level node, the material root, because special nodes come first; when
		/// nothing is found that root is selected.
		/// </summary>
		private void selectNode()
		{
			TreeNode[] treeNodes = new TreeNode[tVMat.GetNodeCount(false)];
			this.tVMat.Nodes.CopyTo(treeNodes, 0);
			if (selectStandartNode(treeNodes))
			{
				return;
			}
			TreeNode node;
			if (this.m_nodeIdx == MaterialType.ALL_TYPE)
			{
				node = treeNodes[0];
				node.Expand();
			}
			else
			{
				node = findNodeForSelect(treeNodes[treeNodes.Length - 1]);
			}
			if (node == null)
			{
				this.tVMat.SelectedNode = treeNodes[treeNodes.Length - 1];
			}
			else
			{
				this.tVMat.SelectedNode = node;
			}
		}

		/// <summary>
		/// Compares the material's full name, built from path and name, with each list item's
		/// ToString and returns the first match.
		/// </summary>
		private object findListItemForSelect(string name, string[] path)
		{
			string fullName = MaterialUtil.getMaterialFullName(name, path, true, "");
			for (int i = 0; i < this.lBFav.Items.Count; i++)
			{
				object o = this.lBFav.Items[i];
				if (o.ToString().Equals(fullName))
				{
					return o;
				}
			}
			return null;
		}

		/// <summary>
		/// Accepts a requested Tag of either kind, FurObjectMat or bank node. Falls back to the
		/// first item when there is no request or no match, and does nothing on an empty list.
		/// </summary>
		private void selectListItem()
		{
			if (this.lBFav.Items.Count == 0)
			{
				return;
			}
			if (m_selNode == null)
			{
				this.lBFav.SelectedIndex = 0;
				return;
			}
			object refObj = m_selNode.Tag;
			object findObj = null;
			if (refObj == null)
			{
				findObj = null;
			}
			else
			{
				if (refObj is FurObjectMat)
				{
					FurObjectMat mat = (FurObjectMat) refObj;
					findObj = findListItemForSelect(mat.ToString(), mat.m_path);
				}
				else if (refObj is MatTreeNode)
				{
					MatTreeNode matNode = (MatTreeNode) refObj;
					findObj = findListItemForSelect(matNode.Data.Name, MaterialUtil.getMaterialObjPath(matNode));
				}
			}
			if (findObj == null)
			{
				this.lBFav.SelectedIndex = 0;
				return;
			}
			this.lBFav.SelectedItem = findObj;
		}

		/// <summary>
		/// On the tree page the favourites list is also synchronised, so switching pages later
		/// still shows a matching item.
		/// </summary>
		private void selectMaterial()
		{
			if (this.tabCtrl.SelectedTab == tPTreeSel)
			{
				selectNode();
				selectListItem();
			}
			else if (this.tabCtrl.SelectedTab == tPFavSel)
			{
				selectListItem();
			}
			else
			{
				throw new ApplicationException("Unknown page");
			}
		}

		/// <summary>
		/// No property or an accessory shows the default image; a face without a texture shows its
		/// RGB colour, otherwise the texture file is loaded by name. A property without face data
		/// leaves the preview as it was.
		/// </summary>
		private void setPreviewImage(MaterialProp mp)
		{
			if (mp == null || mp._type == MaterialType.ACCESSORY_TYPE)
			{
				ctrlPreview.LoadImage();
				return;
			}
			if (mp != null && mp.face != null)
			{
				if (mp.face.texture == null)
				{
					ctrlPreview.setColorRGB(mp.face.red, mp.face.green, mp.face.blue);
				}
				else
				{
					ctrlPreview.LoadImage(mp.face.texture.Name);
				}
			}
		}

		private void setPreviewImage(Assortment pa)
		{
			if (pa == null)
			{
				ctrlPreview.LoadImage();
				return;
			}
			if (pa.visualProp.texture == null)
			{
				ctrlPreview.setColorRGB(pa.visualProp.red, pa.visualProp.green, pa.visualProp.blue);
			}
			else
			{
				ctrlPreview.LoadImage(pa.visualProp.texture.Name);
			}
		}

		/// <summary>
		/// Data that is neither kind passes -1 to getMainMeasure.
		/// </summary>
		private void setMeassureLabel(object data)
		{
			int meassure = -1;
			if (data is MaterialProp)
				meassure = ((MaterialProp) data).measure;
			if (data is Assortment)
				meassure = ((Assortment) data).Measure;
			this.lblMes.Text = MeasureUnits.getMainMeasure(meassure);
		}

		private void setNullObjData()
		{
			edtT.Text = "-";
			edtSize.Text = "-";
			edtComment.Text = "";
			edtProduser.Text = "";
			edtPrice.Text = "";
			edtCode.Text = "";
			edtCodeW.Text = "";
			edtPriceW.Text = "";
			edtProduserW.Text = "";
			this.txtUnits.Text = "";
			setMeassureLabel(null);
			ctrlPreview.LoadImage();
		}

		/// <summary>
		/// Without bank properties only the object's own thickness is shown. Thickness uses two
		/// decimals and sizes one; a and b are joined with 'x' when the type has both, and a alone
		/// is shown for length-only types. A missing producer shows "--"; a missing currency leaves
		/// the price without a unit and is traced on the tree side.
		/// </summary>
		private void setMaterialObjData(Material obj)
		{
			setPreviewImage(obj.m_matProp);
			setMeassureLabel(obj.m_matProp);
			char delim = Round.delimeter();
			if (obj.m_matProp == null)
			{
				edtT.Text = Round.round(obj.m_thickness, 2, delim, false);
				edtSize.Text = "-";
				edtComment.Text = "";
				edtProduser.Text = "";
				edtPrice.Text = "";
				this.txtUnits.Text = "";
				edtCode.Text = "";
				edtCodeW.Text = "";
				edtPriceW.Text = "";
				edtProduserW.Text = "";
				return;
			}
			if (MaterialUtil.isMaterialHaveThicknessAttr(obj.m_matProp._type))
			{
				edtT.Text = Round.round(obj.m_matProp._t, 2, delim, false);
			}
			else
			{
				edtT.Text = "-";
			}
			if (MaterialUtil.isMaterialHaveA_B(obj.m_matProp._type))
			{
				edtSize.Text = Round.round(obj.m_matProp._a, 1, delim, false) + 'x' +
				               Round.round(obj.m_matProp._b, 1, delim, false);
			}
			else if (MaterialUtil.isMaterialHaveOnlyLen(obj.m_matProp._type))
			{
				edtSize.Text = Round.round(obj.m_matProp._a, 1, delim, false);
			}
			else
			{
				edtSize.Text = "-";
			}
			edtProduser.Text = obj.m_matProp.producer == null ? "--" : obj.m_matProp.producer.Name;
			
            string count = Round.round(obj.m_matProp.price, 2, delim, false);
            if (obj.m_matProp.currency != null)
                count += " " + obj.m_matProp.currency.indication;
            else
                bCAD.traceMessage(foStrings.EmptyCurrencyIndication);
			edtPrice.Text = count;
			this.txtUnits.Text = MeasureUnits.getMainMeasure(obj.m_matProp.measure);
			edtCode.Text = obj.m_matProp.code;
			edtComment.Text = obj.m_matProp.comments;
			edtCodeW.Text = obj.m_matProp.code;
			string priceW = Round.round(obj.m_matProp.price, 2, delim, false);
			if(obj.m_matProp.currency != null)priceW += " " + obj.m_matProp.currency.indication;
			edtPriceW.Text = priceW;
			if (obj.m_matProp.producer == null)
				edtProduserW.Text = "--";
			else
				edtProduserW.Text = obj.m_matProp.producer.Name;
		}

		/// <summary>
		/// Profiles have no thickness. Without bank data every field is cleared; otherwise length,
		/// comment, producer, code and price with currency come from the assortment. The unit comes
		/// from the bank property when present and otherwise from the object's own measure unit.
		/// </summary>
		private void setProfileAssortmentObjData(ProfileAssortment obj)
		{
			setPreviewImage(obj.Assortment);
			setMeassureLabel(obj.Assortment);
			edtT.Text = "-";
			if (!obj.HaveBankData)
			{
				edtSize.Text = "-";
				edtComment.Text = "";
				edtProduser.Text = "";
				edtPrice.Text = "";
				this.txtUnits.Text = "";
				edtCode.Text = "";
				edtCodeW.Text = "";
				edtPriceW.Text = "";
				edtProduserW.Text = "";
				return;
			}
			char delim = Round.delimeter();
			edtSize.Text = Round.round(obj.Assortment.Len, 1, delim, false);
			edtComment.Text = obj.Assortment.Comments;
			edtProduser.Text = obj.Assortment.Producer.Name;
			edtPrice.Text = Round.round(obj.Price, 2, delim, false) + "  " + obj.Assortment.Currency.indication;
			int meassure = obj.m_matProp != null ? obj.m_matProp.measure : obj.MeassureUnit;
			this.txtUnits.Text = MeasureUnits.getMainMeasure(meassure);
			edtCode.Text = obj.Assortment.Code;
			edtCodeW.Text = obj.Assortment.Code;
			edtPriceW.Text = Round.round(obj.Price, 2, delim, false) + "  " + obj.Assortment.Currency.indication;
			edtProduserW.Text = obj.Assortment.Producer.Name;
		}

		private void setMatTreeNodeObjData(MatTreeNode obj)
		{
			ListObject listObject = obj.Data;
			if (listObject is MaterialProp)
			{
				setMaterialObjData(new Material((MaterialProp) listObject, (string[]) null));
			}
			else if (listObject is Assortment)
			{
				setProfileAssortmentObjData(new ProfileAssortment((Assortment) listObject, (string[]) null));
			}
			else
			{
				setNullObjData();
			}
		}

		/// <summary>
		/// OK is disabled first and stays disabled when the event comes from the control of the
		/// inactive page or no tree node is selected. After filling the fields, OK is enabled for a
		/// non-folder bank node, for a favourite that still exists in the bank, and on the tree
		/// page for any other Tag, including the special nodes with a null Tag. The profile preview
		/// is then refreshed.
		/// </summary>
		private void setMaterialData(Control ctrl)
		{
			object o = null;
			butOK.Enabled = false;
			if (ctrl == this.tVMat && this.tabCtrl.SelectedTab == tPTreeSel)
			{
				TreeNode selNode = this.tVMat.SelectedNode;
				if (selNode == null)
				{
					return;
				}
				o = selNode.Tag;
			}
			else if (ctrl == this.lBFav && this.tabCtrl.SelectedTab == tPFavSel)
			{
				o = this.lBFav.SelectedItem;
			}
			else
			{
				return;
			}
			if (o == null)
			{
				setNullObjData();
			}
			else if (o is MatTreeNode)
			{
				setMatTreeNodeObjData((MatTreeNode) o);
			}
			else if (o is Material)
			{
				setMaterialObjData((Material) o);
			}
			else if (o is ProfileAssortment)
			{
				setProfileAssortmentObjData((ProfileAssortment) o);
			}
			else if (o is FavouriteProp)
			{
				FavouriteProp favProp = (FavouriteProp) o;
				if (favProp.isExistInBank())
				{
					MatTreeNode tn = new MatTreeNode(favProp.getMaterialObjectProp());
					setMatTreeNodeObjData(tn);
				}
				else
				{
					setNullObjData();
				}
			}
			if (o is MatTreeNode)
			{
				butOK.Enabled = !((MatTreeNode) o).isFolder();
			}
			else if (o is FavouriteProp)
			{
				butOK.Enabled = ((FavouriteProp) o).isExistInBank();
			}
			else if (this.tabCtrl.SelectedTab == tPFavSel)
			{
				butOK.Enabled = false;
			}
			else
			{
				butOK.Enabled = true;
			}
			setContourToPreviewForm();
		}

		private void fillFavouriteCbo()
		{
			if (m_favList == null)
				return;
			int l = m_favList.ItemsCount;
			for (int i = 0; i < l; i++)
			{
				ListObject container = m_favList.getItem(i);
				this.cboAddSchemaFav.Items.Add(container);
			}
		}

		/// <summary>
		/// Setting SelectedItem raises the combo's selection event, which marks the container
		/// current and fills the favourites list; fillFavouriteCbo must run first so the item is
		/// already in the combo.
		/// </summary>
		private void findCurFavTree()
		{
			if (m_favList == null)
			{
				m_curFav = null;
				return;
			}
			m_curFav = MaterialUtil.getCurrentContainer(m_favList);
			this.cboAddSchemaFav.SelectedItem = m_curFav;
		}

		/// <summary>
		/// Lists the data objects under the current container's subtree for this material type.
		/// Selecting index 0 raises the list's selection event and fills the details; an empty list
		/// clears them and disables OK.
		/// </summary>
		private void fillFavouriteList()
		{
			if (m_curFav == null)
				return;
			this.lBFav.BeginUpdate();
			this.lBFav.Items.Clear();
			MatTreeNode node = m_curFav.getTreeNode().getNode(m_nodeIdx);
			for (MatTreeNode matNode = node.FirstNode; matNode != null; matNode = matNode.NextNode)
			{
				this.lBFav.Items.Add(matNode.Data);
			}
			if (this.lBFav.Items.Count > 0)
			{
				this.lBFav.SelectedIndex = 0;
			}
			else
			{
				setNullObjData();
				butOK.Enabled = false;
			}
			this.lBFav.EndUpdate();
		}

		/// <summary>
		/// Skips the add when the checkbox is off or hidden, the node is not a bank node, or no
		/// container is current. A material already present, compared by object reference, is not
		/// added twice.
		/// </summary>
		private void addToFavourite()
		{
			MatTreeNode tn = this.tVMat.SelectedNode.Tag as MatTreeNode;
			if (!chBoxAddFav.Checked || !chBoxAddFav.Visible || tn == null || m_curFav == null)
			{
				return;
			}
			MatTreeNode matNode = tn;
			FavouriteProp fav = new FavouriteProp(matNode, m_nodeIdx);
			MatTreeNode node = m_curFav.getTreeNode().getNode(m_nodeIdx);
			for (MatTreeNode childNode = node.FirstNode; childNode != null; childNode = childNode.NextNode)
			{
				FavouriteProp f = (FavouriteProp) childNode.Data;
				if (f.getMaterialObjectProp() == fav.getMaterialObjectProp())
				{
					return;
				}
			}
			node.addNode(new MatTreeNode(fav));
		}

		/// <summary>
		/// Returns an empty string when the dialog is cancelled, and the caller then stops.
		/// </summary>
		private string getFavSchemaName(string curName)
		{
			string res = String.Empty;
			DesignationForm designation = new DesignationForm();
			designation.Text = foStrings.STR_ADD_SCH_CAP;
			designation.setDesidnation_Text(foStrings.ID_NAME);
			designation.setErrorCaption_Text(foStrings.IDS_ERROR);
			designation.setErrorText_Text(foStrings.STR_NAME_ERR);
			designation.DataString = curName;
			Utils.setModalFormLocation(designation, this);
			if (designation.ShowDialog(this) == DialogResult.OK)
			{
				res = designation.DataString;
			}
			return res;
		}

		/// <summary>
		/// Compares the lowercased extension with GRAPH_EXT, so "Photo.JPG" matches ".jpg"; a path
		/// without an extension does not match.
		/// </summary>
		private bool isGoodExtension(string path)
		{
			string ext = System.IO.Path.GetExtension(path);
			if(ext == null)return false;
			ext = ext.ToLower();
			for (int i = 0; i < GRAPH_EXT.Length; i++)
			{
				if (ext.Equals(GRAPH_EXT[i]))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Quantity mode is turned off around getSelectedMaterial so a preview refresh does not add
		/// m_count to the totals; finally restores it. Any SystemException, such as a failed cast
		/// when the selection is not a profile assortment, is traced and the preview is cleared.
		/// </summary>
		private void setContourToPreviewForm()
		{
			if (m_previewProf == null)
			{
				return;
			}
			bool showQty = _showQty;
			try
			{
				_showQty = false;
				FurObjectMat m = getSelectedMaterial();
				Contour profContour = null;
				if (m != null)
				{
					profContour = ((ProfileAssortment) m).Assortment.SectionContour;
				}
				m_previewProf.setContour(profContour);
			}
			catch (SystemException exc)
			{
				baseDir.traceErrorMessage(exc);
				m_previewProf.setContour(null);
			}
			finally
			{
				_showQty = showQty;
			}
		}

		private void SelectMatForm_keyDown(object source, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Double-clicks call this directly, so the enabled check blocks choices that OK itself
		/// would refuse. The favourites are written on every OK, including changes made through the
		/// combo and add button.
		/// </summary>
		private void butOK_click(object source, EventArgs e)
		{
			if (!butOK.Enabled)
			{
				return;
			}
			if (this.tabCtrl.SelectedTab == tPTreeSel)
			{
				addToFavourite();
			}
			ReadWriteMaterial.writeFavouriteData(m_favList);
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Wired to Click and identifies the button by its image index: 0 horizontal, 1 vertical, 2
		/// none. Checking one unchecks the other two; unchecking a button leaves all three
		/// unchecked.
		/// </summary>
		private void butTexture_checkedChanged(object source, EventArgs e)
		{
			CheckBox chk = (CheckBox) source;
			if (!chk.Checked)
			{
				return;
			}
			int idx = chk.ImageIndex;
			switch (idx)
			{
				case 0:
					butVert.Checked = false;
					butNone.Checked = false;
					break;
				case 1:
					butHoriz.Checked = false;
					butNone.Checked = false;
					break;
				case 2:
					butHoriz.Checked = false;
					butVert.Checked = false;
					break;
			}
		}

		private void tabCtrl_selectedIndexChanged(object source, EventArgs e)
		{
			TabPage page = this.tabCtrl.SelectedTab;
			// Mono raises this while create() empties the page list (no page selected); Windows does not.
			if (page == null && Type.GetType("Mono.Runtime") != null)
				return;
			selectMaterial();
			this.chkShortName.Checked = SelectMaterialSettings.Default.ShortName;
			this.chkShowToolTips.Checked = SelectMaterialSettings.Default.ShowToolTips;
			this.chkShowToolTips.Visible = this.chkShortName.Checked;
			btnSearchMaterial.Visible = page == tPTreeSel;
			btnCancelSearch.Visible = page == tPTreeSel;
			Control c;
			if (page != tPTreeSel)
			{
				c = lBFav;
			}
			else
			{
				c = tVMat;
			}
			setMaterialData(c);
		}

		private void tVMat_beforeExpand(object source, TreeViewCancelEventArgs e)
		{
			setNodeExpanded(e.Node, true);
		}

		private void tVMat_beforeCollapse(object source, TreeViewCancelEventArgs e)
		{
			setNodeExpanded(e.Node, false);
		}

		private void tVMat_afterSelect(object source, TreeViewEventArgs e)
		{
			setMaterialData(this.tVMat);
		}

		private void lBFav_selectedIndexChanged(object source, EventArgs e)
		{
			setMaterialData(this.lBFav);
		}

		/// <summary>
		/// Keeps the text after the last backslash: "Boards\Oak" becomes "Oak". A backslash in
		/// first position or no backslash at all keeps the full text.
		/// </summary>
		private String ShortName(String full)
		{
			if (!chkShortName.Checked) return full;
			int lastindex = full.LastIndexOf(@"\");
			if (lastindex > 0 && lastindex < full.Length)
			{
				String res = full.Substring(lastindex + 1);
				return res;
			}
			return full;
		}

		/// <summary>
		/// The owner-draw list paints each item itself; favourites no longer in the bank use the
		/// grey text colour, and names are shortened when short names are on.
		/// </summary>
		private void lBFav_drawItem(object source, DrawItemEventArgs e)
		{
			e.DrawBackground();
			e.DrawFocusRectangle();
			if (e.Index < 0)
			{
				return;
			}
			object o = this.lBFav.Items[e.Index];
			if (o is FavouriteProp)
			{
				FavouriteProp f = (FavouriteProp) o;
				if (!f.isExistInBank())
				{
					SupportClass.GraphicsManager.manager.SetTextColor(e.Graphics, SystemColors.GrayText);
				}
			}
			String s = o.ToString();
			String name = s;
			if (chkShortName.Checked)
			{
				name = ShortName(s);
			}
			e.Graphics.DrawString(name, SupportClass.GraphicsManager.manager.GetFont(e.Graphics),
			                      SupportClass.GraphicsManager.manager.GetBrush(e.Graphics), e.Bounds.X + 4, e.Bounds.Y);
		}

		/// <summary>
		/// Exactly one container stays Current: all are cleared before the selected one is set, and
		/// the list is refilled from it.
		/// </summary>
		private void cboAddSchemaFav_selectedIndexChanged(object source, EventArgs e)
		{
			FavTreeContainer t = (FavTreeContainer) cboAddSchemaFav.SelectedItem;
			if (t != null)
			{
				int l = m_favList.ItemsCount;
				for (int i = 0; i < l; i++)
				{
					((FavTreeContainer) m_favList.getItem(i)).Current = false;
				}
				t.Current = true;
				m_curFav = t;
				fillFavouriteList();
			}
			else
			{
				setNullObjData();
				butOK.Enabled = false;
			}
		}

		/// <summary>
		/// Names are trimmed, and an empty name or one already in the favourites is rejected.
		/// Selecting the new container makes it current and shows its empty list.
		/// </summary>
		private void butAddSchemaFav_click(object source, EventArgs e)
		{
			string newName = getFavSchemaName(cboAddSchemaFav.Text).Trim();
			if (String.IsNullOrEmpty(newName))
			{
				return;
			}
			ListObject o = m_favList.findObject(newName);
			if (o != null)
			{
				MessageBox.Show(this, foStrings.STR_SCH_EXIST, foStrings.IDS_ERROR, MessageBoxButtons.OK,
				                MessageBoxIcon.Warning);
				return;
			}
			FavTreeContainer newFav = new FavTreeContainer(newName);
			m_favList.addItem(newFav, false, true);
			cboAddSchemaFav.Items.Add(newFav);
			cboAddSchemaFav.SelectedItem = newFav;
		}

		private void mat_doubleClick(object source, EventArgs e)
		{
			butOK_click(source, e);
		}

		/// <summary>
		/// The text goes through ArithmeticParser. A positive result is stored and written back
		/// rounded to five digits; err ends up true only in that case. Zero, negative or NaN keeps
		/// the previous m_count, returns focus to the box and shows a warning. Closing calls this
		/// too, but does not cancel.
		/// </summary>
		private void edtCount_leave(object source, EventArgs e)
		{
			string s = edtCount.Text;
			bool err = false;
			ArithmeticParser parser = new ArithmeticParser();
			double d = parser.Parse(s);
			if (!Double.IsNaN(d) && d > 0)
			{
				m_count = d;
				this.edtCount.Text = Round.round(m_count, 5);
				err = true;
			}
			if (!err)
			{
				this.ActiveControl = this.edtCount;
				this.edtCount.SelectAll();
				MessageBox.Show(this, foStrings.IDS_ENTER_VALUE_BIGGER + "0.00", foStrings.IDS_ERROR, MessageBoxButtons.OK,
				                MessageBoxIcon.Exclamation);
			}
		}
		private void butPreview_checkedChanged(object source, EventArgs e)
		{
			if (m_previewProf == null)
			{
				// Created on demand and reused while open. Closing it unchecks the toggle button
				// and drops the closed form.
				m_previewProf = new PreviewProfForm();
				m_previewProf.setConstCaptionPart("");
				m_previewProf.Owner = this;
				m_previewProf.Closing += new CancelEventHandler(this.previewPath_closing);
			}
			// Places the preview at this form's top-right corner in screen coordinates, moved back
			// by the frame border and up by the caption height.
			if (this.butPreview.Checked)
			{
				Point p1 = new Point();
				Point myTopRightCorner = new Point();
				myTopRightCorner.X = this.Width;
				myTopRightCorner.Y = 0;

				p1 = this.PointToScreen(myTopRightCorner);
				p1.X = p1.X - new Point(SystemInformation.FixedFrameBorderSize).X;
				p1.Y = p1.Y - (SystemInformation.CaptionHeight + new Point(SystemInformation.FixedFrameBorderSize).Y);

				m_previewProf.Location = p1;
				setContourToPreviewForm();
				m_previewProf.Show();
			}
			else
			{
				m_previewProf.Hide();
			}
		}

		private void previewPath_closing(object source, CancelEventArgs e)
		{
			butPreview.Checked = false;
			m_previewProf = null;
		}

		/// <summary>
		/// The heavy setup runs on the first activation, after the caller's setters. The order
		/// matters: the combo fills before the current favourite is chosen, layout changes come
		/// before the tree is built, and tree creation, expansion and selection run in that
		/// sequence.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			if (!_firstTimeVis)
			{
				return;
			}
			_firstTimeVis = false;
			ctrlPreview.DefaultImagePath = m_texturePath;
			ctrlPreview.DefaultImageFileName = m_defImg;
			fillFavouriteCbo();
			findCurFavTree();
			setTextureQtyCtrl();
			setShowCreateNewFavList(_newFav);
			this.createTree();
			this.expandTree();
			this.selectMaterial();
		}

		/// <summary>
		/// Commits the quantity box, saves settings and closes a visible preview window before the
		/// base close.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			edtCount_leave(null, EventArgs.Empty);
			toRegistry();
			if (m_previewProf != null && m_previewProf.Visible)
			{
				m_previewProf.Close();
			}
			base.OnClosing(e);
		}
		private void edtCount_enter(object source, EventArgs e)
		{
			edtCount.SelectAll();
		}
		// Поиск материла
		void OnSearchMaterial(object sender, EventArgs e)
		{
			SearchMaterialForm form = new SearchMaterialForm(null);
			form._copyedName = this._copyedName;
			form._copyedCode = this._copyedCode;
			DialogResult dres = ((bCAD) this._ctxt).ShowModalForm(form);
			if (dres != DialogResult.OK)
			{
				return;
			}
			bool chkName = form.chkName.Checked;
			bool chkCode = form.chkCode.Checked;
			bool chkProduser = form.chkProduser.Checked;
			bool chkThickness = form.chkThickness.Checked;
			bool chkComment = form.chkComment.Checked;
			bool inFolders = form.chkInFolders.Checked;
			string name = chkName ? form.edtName.Text : String.Empty;
			string code = chkCode ? form.edtCode.Text : String.Empty;
			string comment = chkComment ? form.edtComment.Text : String.Empty;
			string produser = chkProduser ? form.cmbProduser.Text : String.Empty;
			double thickness = chkThickness ? form.Thickness : Double.NaN;
			form.Dispose();
			form = null;
			TreeNode selNode = tVMat.SelectedNode;
			if (selNode == null)
			{
				if (tVMat.Nodes.Count == 0)
				{
					return;
				}
				selNode = tVMat.Nodes[0];
			}
			else if (selNode.FirstNode == null)
			{
				selNode = selNode.Parent;
			}
			SearchMaterial sm = new SearchMaterial();
			System.Collections.Generic.List<TreeNode> find = sm.tryFind(selNode, name, code, comment, produser, thickness, inFolders);
			if (find.Count > 0)
			{
				OnCancelSearch(null, EventArgs.Empty);
				_findMaterialList.AddRange(find);
				OnMarkMaterials();
			}
			else
			{
				MessageBox.Show(foStrings.ID_nothing_found);
			}
			tVMat.SelectedNode = selNode;
			btnCancelSearch.Enabled = _findMaterialList.Count > 0;
		}

		/// <summary>
		/// Collapses the whole tree first, so that only the branches leading to hits end up open.
		/// </summary>
		private void OnMarkMaterials()
		{
			if (_findMaterialList.Count == 0)
			{
				return;
			}
			Cursor oldCur = Cursor.Current;
			this.Cursor = Cursors.WaitCursor;
			tVMat.BeginUpdate();
			tVMat.CollapseAll();
			for (int i = 0; i < _findMaterialList.Count; i++)
			{
				TreeNode node = _findMaterialList[i];
				MarkNode(node, true);
			}
			tVMat.EndUpdate();
			this.Cursor = oldCur;
		}

		/// <summary>
		/// Restores the normal font on every hit and forgets them all.
		/// </summary>
		private void OnCancelSearch(object sender, EventArgs e)
		{
			Cursor oldCur = Cursor.Current;
			this.Cursor = Cursors.WaitCursor;
			tVMat.BeginUpdate();
			for (int i = 0; i < _findMaterialList.Count; i++)
			{
				TreeNode node = _findMaterialList[i];
				MarkNode(node, false);
			}
			tVMat.EndUpdate();
			this.Cursor = oldCur;
			_findMaterialList.Clear();
			btnCancelSearch.Enabled = false;
		}

		/// <summary>
		/// The text is assigned again after the font change so the tree re-measures the node for
		/// the bold font. Marked nodes have all their ancestors expanded and are scrolled into
		/// view.
		/// </summary>
		private void MarkNode(TreeNode node, bool mark)
		{
			node.NodeFont = mark ? _markFont : _normFont;
			node.Text = node.Text;
			if (mark)
			{
				TreeNode parent = node;
				while ((parent = parent.Parent) != null)
				{
					parent.Expand();
				}
				node.EnsureVisible();
			}
		}

		/// <summary>
		/// Bold variant of the system dialog font, with the same family and size.
		/// </summary>
		private void MarkFonts()
		{
			_normFont = SystemFonts.DialogFont;
			string f = _normFont.FontFamily.Name;
			float s = _normFont.SizeInPoints;
			_markFont = new Font(f, s, FontStyle.Bold);
		}

		/// <summary>
		/// Refills the list so it is redrawn with full or short names, and stores both flags in
		/// settings, which toRegistry saves.
		/// </summary>
		private void ShortNameChanged(object sender, EventArgs e)
		{
			fillFavouriteList();
			this.chkShowToolTips.Visible = this.chkShortName.Checked;
			SelectMaterialSettings.Default.ShortName = this.chkShortName.Checked;
			SelectMaterialSettings.Default.ShowToolTips = this.chkShowToolTips.Checked;
			this.chkShortName.Image = this.chkShortName.Checked ? foIMG.layout_x32 : foIMG.layout_content_x32;
		}

		private void ShowToolTips(object sender, EventArgs e)
		{
			this.chkShowToolTips.Image = this.chkShowToolTips.Checked ? foIMG.Properties_32x32 : foIMG.NoProperties_x32;
		}

		/// <summary>
		/// Tooltips appear only when both short names and tooltips are on. They show the full path:
		/// path ["Boards","Chip"] with name "Oak" gives "Boards\Chip\Oak".
		/// </summary>
		private void FavoriteOnMouseMove(object sender, MouseEventArgs e)
		{
			if (!chkShortName.Checked || !chkShowToolTips.Checked)
			{
				toolTip.SetToolTip(lBFav, String.Empty);
				return;
			}

			int index = lBFav.IndexFromPoint(e.X, e.Y);
			if (index < 0 || index == oldIndex)
				return;
			oldIndex = index;
			if (oldIndex == -1)
			{
				toolTip.SetToolTip(lBFav, String.Empty);
				return;
			}

			string name = String.Empty;
			if (index < lBFav.Items.Count)
			{
				object obj = lBFav.Items[index];
				if (obj is FavouriteProp)
				{
					FavouriteProp f = (FavouriteProp) obj;
					string[] path = f.MaterialObjectPath;
					if (path != null)
					{
						for (int i = 0; i < path.Length; i++)
						{
							name = name + path[i] + "\\";
						}
					}
					name += f.MaterialObjectName;
				}
			}
			toolTip.SetToolTip(lBFav, name);
		}

		/// <summary>
		/// Resolves the favourite to its node in the bank subtree for this material type, removes
		/// that bank node after a Yes answer, then drops the list entry and selects the first
		/// remaining item.
		/// </summary>
		private void mnuDel_click(object sender, EventArgs e)
		{
			if (lBFav.SelectedItem == null) return;

			FavouriteProp fav = (FavouriteProp) lBFav.SelectedItem;
			MatTreeNode item = MatTreeNode.getMaterialTreeNode(fav.MaterialObjectPath, fav.MaterialObjectName, m_matData.getNode(m_nodeIdx));
			if (item == null) return;

			if (MessageBox.Show(foStrings.IDS_CONFIRMATION_DEL_MAT + item.Name, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			item.remove();
			int idx = lBFav.SelectedIndex;
			lBFav.Items.RemoveAt(idx);

			if (lBFav.Items.Count > 0) lBFav.SelectedIndex = 0;
		}
	}
}

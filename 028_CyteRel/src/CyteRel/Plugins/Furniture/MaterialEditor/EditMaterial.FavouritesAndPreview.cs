/*
 * Runs the material editor form's lifecycle and its favourites panel. On activation it expands the
 * trees, shows or hides the texture preview, and puts back any edit state that OnAppirance stashed
 * before closing the form with DialogResult.Yes. On closing, and only when m_legal_bCAD is set, it
 * writes bindings, materials, favourites and contours. Favourites live in named containers in
 * _favouriteList, and m_favTree is the current one; each change is applied both to its MatTreeNode
 * data tree and to the matching treeViewFav nodes. Material groups are addressed by a type index
 * from 0 to 7, and m_nodeIndex holds the index of the current selection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using CyteRel.Plugins.Furniture.Properties;
using CyteRel.UILibrary;
using fo.material;

namespace CyteRel.Plugins.Furniture.MaterialEditor
{
  public partial class EditMaterial : Form
  {
    /// <summary>
    /// This runs on every activation, not just the first showing, so tree expansion, preview
    /// visibility and restoring the stashed edit all happen again whenever the form regains focus.
    /// </summary>
    protected override void OnActivated(EventArgs e)
    {
      base.OnActivated(e);
      // GetNodeCount(false) counts only top-level nodes, so just the first level of each tree is
      // expanded here.
      int nodesCount = treeViewMat.GetNodeCount(false);
      for(int i=0; i<nodesCount; i++)
        treeViewMat.Nodes[i].Expand();
      nodesCount = treeViewFav.GetNodeCount(false);
      for(int i=0; i<nodesCount; i++)
        treeViewFav.Nodes[i].Expand();
      // The demo warning appears at most once: m_firstTime is cleared inside the branch and again
      // after it, so it is false after the first activation whether or not a warning was shown.
      if (!m_legal_bCAD && m_firstTime)
      {
        m_firstTime = false;
        MessageBox.Show(this, foStrings.ID_DEMO_MSG, Text,
          MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      m_firstTime = false;
      if (btTexturePreview.Checked)
        PreviewShow();
      else
        PreviewHide();
      // _editNode is set only by OnAppirance; the ancestors are expanded from the nearest parent
      // outward so that EnsureVisible can scroll to a node whose branch was collapsed.
      if (_editNode != null)
      {
        TreeNode parent = _editNode.Parent;
        while(parent != null)
        {
          TreeNode tmp = parent;
          parent = parent.Parent;
          tmp.Expand();
        }
        _editNode.EnsureVisible();
        treeViewMat.SelectedNode = _editNode;
        // The appearance step runs only when both the button that started the edit and _editProp
        // are present.
        if (_editButton != null && _editProp != null)
          OnNewAppirance();
        // The fields stashed by OnAppirance are written after the node is selected and after the
        // appearance step, so they are the last values placed in the text boxes.
        edtName.Text = _edtName;
        edtCode.Text = _edtCode;
        edtPrice.Text = _edtPrice;
        edtComment.Text = _edtComment;
        edtOverD.Text = _edtOverD;
        edtLen.Text = _edtLen;
        edtWidth.Text = _edtWidth;
        edtThickness.Text = _edtThickness;
        edtDensity.Text = _edtDensity;
      }
      // The move handler is called directly, with a null sender, so the form's layout logic runs
      // on activation as well.
      EditMaterial_move(null, EventArgs.Empty);
    }

    /// <summary>
    /// Index 5 is the type that getNodeNameByType maps to ASSORTMENT; for it the section preview
    /// takes the back view's place and is shown but disabled, while the other types show the back
    /// view.
    /// </summary>
    private void PreviewShow()
    {
      faceView.Visible = true;
      if (m_nodeIndex == 5)
      {
        previewSec.Visible = true;
        previewSec.Enabled = false;
        backView.Visible = false;
      }
      else
      {
        backView.Visible = true;
        previewSec.Visible = false;
      }
      edgeView.Visible = true;
    }

    private void PreviewHide()
    {
      faceView.Visible = false;
      previewSec.Visible = false;
      backView.Visible = false;
      edgeView.Visible = false;
    }

    /// <summary>
    /// The save order is: clipboard visual parameters first, then both folders, then the simple
    /// binding, the binding data, the material data, the favourites and the contours. The backup
    /// flag is read once and handed to every writer. Any exception is reported in a message box and
    /// the close still goes ahead. A failure during saving also skips hiding the previews and
    /// writeINI, because those steps are inside the same try.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
      try
      {
        if (m_legal_bCAD)
        {
          if (m_clipboard != null)
            updateVisualParam(m_clipboard);
          bool createBak = drarebex.sys.reg.readCreateBak();
          // CreateDirectory does nothing if the folder already exists, so this only makes sure
          // both targets exist before the writers run.
          Directory.CreateDirectory(PATH);
          Directory.CreateDirectory(BINDINGDIR);
          SimpleBnd.ReadWriteSmpBinding.CreateBakFile = createBak;
          m_rwBnd.writeBinding(_simpleBinding);
          fo.bnd.ReadWriteBinding.CreateBakFile = createBak;
          fo.bnd.ReadWriteBinding.writeBindingData(BINDINGDIR, _producerList,
            _currencyList, m_blockList, _operationList, _bindingTree,
            _componentryTree);
          fo.material.ReadWriteMaterial.setCreateBakFile(createBak);
          fo.material.ReadWriteMaterial.writeMaterialData(PATH, _visualPropList,
            _textureList, _producerList, _currencyList, _operationList,
            m_materialTree);
          fo.material.ReadWriteMaterial.writeFavouriteData(_favouriteList);
          writeContours(createBak);
        }
        if (faceView != null)
          faceView.Visible = false;
        if (backView != null)
          backView.Visible = false;
        if (edgeView != null)
          edgeView.Visible = false;
        if (previewSec != null)
          previewSec.Visible = false;
        writeINI();
      }
      catch(Exception ex)
      {
        MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK,
          MessageBoxIcon.Error);
      }
      base.OnClosing(e);
    }



    private void butSortOp_click(object source, EventArgs e)
    {
      _operationList.sort();
      updateListBox();
    }

    /// <summary>
    /// Yes sorts ascending, No descending and Cancel aborts. With m_nodeIndex at -1, only the first
    /// two root views can be sorted: root 0 sorts types 0 to 2 and root 1 sorts types 3 to 5, the
    /// same grouping as getParentNodeNameByType. Otherwise the selected node's MatTreeNode is
    /// sorted, if it has one. Either way the root index found, 0 to 3, selects which view is
    /// rebuilt, and an unknown root throws.
    /// </summary>
    private void butSort_click(object source, EventArgs e)
    {
      DialogResult res = MessageBox.Show(this, msg[17], Text,
        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
      if (res == DialogResult.Cancel)
        return;
      bool ascend = res == DialogResult.Yes;
      TreeNode node = treeViewMat.SelectedNode;
      int rootIndex;
      if (m_nodeIndex == -1)
      {
        if (node == m_materialView[0])
        {
          rootIndex = 0;
          sortTreeItemsIdx(new int[]{0,1,2}, ascend);
        }
        else if (node == m_materialView[1])
        {
          rootIndex = 1;
          sortTreeItemsIdx(new int[]{3,4,5}, ascend);
        }
        else
          throw new ApplicationException("Illegal root node");
      }
      else
      {
        MatTreeNode curProp = node.Tag as MatTreeNode;
        if (curProp != null)
          curProp.sort(ascend);
        TreeNode parentNode = getRootNode(node);
        if (parentNode == m_materialView[0])
          rootIndex = 0;
        else if (parentNode == m_materialView[1])
          rootIndex = 1;
        else if (parentNode == m_materialView[2])
          rootIndex = 2;
        else if (parentNode == m_materialView[3])
          rootIndex = 3;
        else 
          throw new ApplicationException("Illegal root node");
      }
      setMaterialTreeAfterSort(rootIndex);
    }

    /// <summary>
    /// The contour picker is created once and reused; setContourTree is called only when it is
    /// created. A cast fails unless _data is an Assortment. On OK the picked contour and its path
    /// are stored, the button text is updated, and the contour's parent name becomes the type name
    /// while the contour's own name becomes the dimension type; both are copied into the
    /// Assortment.
    /// </summary>
    private void butSec_click(object source, EventArgs e)
    {
      if (m_selContForm == null)
      {
        m_selContForm = new fo.ui.SelContForm(true);
        m_selContForm.setContourTree(m_contourTree.FirstNode);
      }
      Assortment assort = (Assortment)_data;
      m_selContForm.setSelectedContour(m_aCont, m_aContPath);
      if (m_selContForm.ShowDialog(this) == DialogResult.OK)
      {
        ContBase.ContourTreeNode node = m_selContForm.getSelectedNode();
        m_aContPath = getFullNodePath(node);
        m_aCont = node.Data;
        setButtonText(m_aCtrl.butSec, m_aCont.Name, m_aContPath, foStrings.ID_SECTION_NO);
        var parentContNode = node.Parent;
        m_aCtrl.edtTypeName.Text = parentContNode.Data.Name;
        m_aCtrl.edtDimentionType.Text = m_aCont.Name;
        assort.TypeName = m_aCtrl.edtTypeName.Text;
        assort.DimentionType = m_aCtrl.edtDimentionType.Text;
      }
    }

    /// <summary>
    /// A new picker is built on each click and disposed at the end; the bank and favourites are
    /// handed to it through a static call before it is shown. The picked node's Tag must be a
    /// MatTreeNode whose Data is a MaterialProp. The face button text is changed only when the
    /// material has a face.
    /// </summary>
    private void butProfMat_click(object source, EventArgs e)
    {
      fo.ui.SelectMatForm frm = fo.ui.SelectMatForm.create(3, false, false, false, _ctxt);
      frm.setCreateNewFavouriteList(false);
      frm.Text = PROFILE_CORE_MAT;
      fo.ui.SelectMatForm.setMaterialBankData(m_materialTree, _favouriteList);
      fo.util.Utils.setModalFormLocation(frm, this);
      if (frm.ShowDialog(this) == DialogResult.OK)
      {
        TreeNode selNode = frm.getSelectedNode();
        if (selNode != null)
        {
          MaterialProp selMtrPrp = (MaterialProp)((MatTreeNode)selNode.Tag).Data;
          Assortment assort = (Assortment)_data;
          m_aCtrl.edtMaterialName.Text = selMtrPrp.Name;
          m_aCtrl.edtDensity.Text = Convert.ToString(selMtrPrp.density);
          assort.MaterialName = selMtrPrp.Name;
          if (selMtrPrp.face != null)
            m_aCtrl.btFace.Text = selMtrPrp.face.Name;
        }
      }
      frm.Dispose();
    }

    #region Favourite

    /// <summary>
    /// Delete and move buttons apply only to FavouriteProp items. Down is enabled when a next
    /// sibling exists: with three siblings, index 1 gives 3-1=2&gt;1, so it is enabled, and index 2
    /// gives 1, so it is not. Sort is enabled for any non-root node that has children, whatever its
    /// data.
    /// </summary>
    private void setFavouriteButState(TreeNode node)
    {
      MatTreeNode tn = (MatTreeNode)node.Tag;
      bool state = tn != null && tn.Data is FavouriteProp;
      butDelFav.Enabled = state;
      butUpFav.Enabled = state && !(node.Index == 0);
      if (node.Parent == null || !state)
        butDwFav.Enabled = state;
      else
        butDwFav.Enabled = node.Parent.Nodes.Count - node.Index > 1;
      butSortFav.Enabled = node.Parent != null && node.FirstNode != null;
    }
    
    private fo.material.FavTreeContainer getDefaultContainer()
    {
      return fo.material.MaterialUtil.getCurrentContainer(_favouriteList);
    }

    /// <summary>
    /// An unknown name throws. Otherwise Current is cleared on every container in the list before
    /// the named one is set, so only the named one is marked, and it also becomes m_favTree.
    /// </summary>
    private void setDefaultContainer(string name)
    {
      fo.material.FavTreeContainer ftc = (fo.material.FavTreeContainer)_favouriteList.findObject(name);
      if (ftc == null)
        throw new SystemException("Unknown FavTreeContainer object");
      for (int i = 0; i < _favouriteList.ItemsCount; i++)
        ((fo.material.FavTreeContainer)_favouriteList.getItem(i)).Current = false;
      ftc.Current = true;
      m_favTree = ftc;
    }

    private bool isSchemaExist(string name)
    {
      return _favouriteList.findObject(name) != null;
    }

    /// <summary>
    /// The single RenameForm is reused; a caption passed in replaces its title only for this call
    /// and is restored afterwards. The result is null when the dialog is cancelled.
    /// </summary>
    private string getSchemaName(string caption, string curName)
    {
      string schemaName = null;
      if (m_renameForm == null)
        m_renameForm = new RenameForm();
      string curCaption = m_renameForm.Text;
      if (caption != null)
        m_renameForm.Text = caption;
      m_renameForm.setNameString(curName);
      if (m_renameForm.ShowDialog(this) == DialogResult.OK)
        schemaName = m_renameForm.NameString;
      m_renameForm.Text = curCaption;
      return schemaName;
    }

    /// <summary>
    /// Types 0 to 2 sit under the board root and 3 to 5 under the profile root. Types 6 and 7
    /// return the same names that getNodeNameByType gives them, so their node is a root itself.
    /// </summary>
    private string getParentNodeNameByType(int type)
    {
      switch (type)
      {
        case 0: case 1: case 2:
          return ROOT_BOARD_NAME;
        case 3: case 4: case 5:
          return ROOT_PROFILE_MAT;
        case 6:
          return ACCESSORYMAT;
        case 7:
          return SALON_MAT;
        default:
          throw new ArgumentException("Unknown material type index");
      }
    }

    private string getNodeNameByType(int type)
    {
      switch (type)
      {
        case 0:
          return BOARD_CORE_MAT;
        case 1:
          return BOARD_PLANE_MAT;
        case 2:
          return BOARD_EDGE_MAT;
        case 3:
          return PROFILE_CORE_MAT;
        case 4:
          return PROFILE_COVER_MAT;
        case 5:
          return ASSORTMENT;
        case 6:
          return ACCESSORYMAT;
        case 7:
          return SALON_MAT;
        default:
          throw new ArgumentException("Unknown material type index");
      }
    }

    // тип ~ индекс
    private TreeNode getTreeNodeObjByType(TreeView tv, int type)
    {
      string name = getNodeNameByType(type);
      string parentName = getParentNodeNameByType(type);
      TreeNode[] nodes = new TreeNode[tv.GetNodeCount(false)];
      tv.Nodes.CopyTo(nodes, 0);
      foreach (TreeNode tn in nodes)
      {
        TreeNode child = tn;
        if (child.Text.Equals(parentName))
        {
          if (name.Equals(parentName))
            return tn;
          for (child = tn.FirstNode; child != null; child = child.NextNode)
          {
            if (child.Text.Equals(name))
              return child;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Items whose string already appears under the target are skipped. If the FavouriteProp
    /// constructor throws ArgumentException for the source node, the method recurses into that
    /// node's children instead, so selecting a group adds each item below it that can be turned
    /// into a favourite. The view nodes are all added directly under treeNode, not nested.
    /// </summary>
    private void addFavouriteMat(MatTreeNode to, MatTreeNode from, int type, TreeNode treeNode)
    {
      try
      {
        FavouriteProp fp = new FavouriteProp(from, type);
        if (to.find(fp.ToString()) == null)
        {
          string str = fp.ToString();
          string text = str;
          if (chkShortName.Checked)
            text = drarebex.ui.ShortName.ShortNameString(str);
          TreeNode tn = new TreeNode(text);
          MatTreeNode mn = new MatTreeNode(fp);
          to.addNode(mn);
          tn.Tag = mn;
          setImageIndex(tn, 2);
          treeNode.Nodes.Add(tn);
        }
      }
      catch(ArgumentException)
      {
        for (MatTreeNode mn=from.FirstNode; mn!=null; mn=mn.NextNode)
          addFavouriteMat(to, mn, type, treeNode);
      }
    }

    /// <summary>
    /// The image is 2 when the favourite resolves in m_materialTree and 3 when it does not, the
    /// same pair that updateFavouriteTreeImages uses. A duplicate string leaves both trees
    /// unchanged.
    /// </summary>
    private void addFavouriteMat(FavouriteProp fp, MatTreeNode toMN,
      TreeNode toLN)
    {
      if (toMN.find(fp.ToString()) == null)
      {
        MatTreeNode favMN = new MatTreeNode(fp);
        toMN.addNode(favMN);
        string str = fp.ToString();
        string text = str;
        if (chkShortName.Checked)
          text = drarebex.ui.ShortName.ShortNameString(str);
        TreeNode favLN = new TreeNode(text);
        favLN.Tag = favMN;
        setImageIndex(favLN, fp.findMaterialProp(m_materialTree) ? 2 : 3);
        toLN.Nodes.Add(favLN);
        toLN.Expand();
      }
    }

    /// <summary>
    /// The view subtree is rebuilt from the sorted data, and the selection is restored from the
    /// path taken beforehand. A selected node must exist, because activeLN is read without a null
    /// check. BeginUpdate and EndUpdate stop the tree from repainting in between.
    /// </summary>
    private void setFavMaterialTreeAfterSort(TreeView view, TreeNode pNode, MatTreeNode pMatNode)
    {
      TreeNode activeLN = view.SelectedNode;
      string[] path = getFullNodePath(activeLN, true);
      view.BeginUpdate();
      pNode.Nodes.Clear();
      createTree(pNode, pMatNode);
      selectNode(view, path, activeLN.Text);
      view.EndUpdate();
    }

    /// <summary>
    /// The creator collects board objects, and profile objects only when m_mebelPro is set;
    /// comments, bindings, holes, accessory materials and operations are switched off.
    /// </summary>
    private fo.util.ObjectCreator getMebelMaterialCreator(bool disassembly)
    {
      fo.util.ObjectCreator creator = new fo.util.ObjectCreator(_ctxt);
      creator.Disassembly = disassembly;
      creator.CreateBoardsObjects = true;
      creator.CreateProfilesObjects = m_mebelPro;
      // оптимизация
      creator.CreateCommentObjects = false;
      creator.CreateBindingObjects = false;
      creator.CreateHolesObjects = false;
      creator.FillAccessoryMaterials = false;
      // оптимизация
      creator.FillOperations = false;
      creator.setBankData(m_materialTree);
      return creator;
    }

    /// <summary>
    /// An empty list returns before any lookup. Each material becomes a FavouriteProp built from
    /// its string and m_path under the given type, and the overload skips entries that are already
    /// present.
    /// </summary>
    private void addMaterialsFromDraw(fo.ItemsMaterialsList list, int type)
    {
      if (list.ItemsCount == 0)
        return;
      TreeNode treeNode = getTreeNodeObjByType(treeViewFav, type);
      MatTreeNode root = (MatTreeNode)m_favTree.getTreeNode().getNode(type);
      System.Collections.Generic.List<fo.ItemsMaterial> arr = list.List;
      int count = arr.Count;
      for (int i = 0; i < count; i++)
      {
        fo.Material mat = arr[i]._material;
        FavouriteProp fp = new FavouriteProp(mat.ToString(), mat.m_path, type);
        addFavouriteMat(fp, root, treeNode);
      }
    }

    private void addMaterialsFromDraw(fo.ProfAList list, int type)
    {
      if (list.ItemsCount == 0)
        return;
      fo.ProfileAssortment[] arr = list.getArray();
      TreeNode treeNode = getTreeNodeObjByType(treeViewFav, type);
      MatTreeNode root = (MatTreeNode)m_favTree.getTreeNode().getNode(type);
      for (int i = 0; i < arr.Length; i++)
      {
        FavouriteProp fp = new FavouriteProp(arr[i].ToString(), arr[i].m_path, type);
        addFavouriteMat(fp, root, treeNode);
      }
    }

    /// <summary>
    /// Answering Yes creates the objects with disassembly on. The lists are mapped to type indices
    /// as core 0, plane 1, edge 2, assortments 5, profile 3 and profile cover 4, matching
    /// getNodeNameByType.
    /// </summary>
    private void addMaterialsFromDraw()
    {
      DialogResult res = MessageBox.Show(Strings.IDS_DISASSEMBLY, Strings.IDS_Info,
        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      Cursor = Cursors.WaitCursor;
      treeViewFav.BeginUpdate();
      fo.util.ObjectCreator m_fromObjectList = getMebelMaterialCreator(res == DialogResult.Yes);
      m_fromObjectList.createObjects(1, true);
      fo.ItemsMaterialsList list = m_fromObjectList.CoreMaterialList;
      addMaterialsFromDraw(list, 0);
      list = m_fromObjectList.PlaneMaterialList;
      addMaterialsFromDraw(list, 1);
      list = m_fromObjectList.EdgeMaterialList;
      addMaterialsFromDraw(list, 2);
      fo.ProfAList aList = m_fromObjectList.ProfileAssortmentList;
      addMaterialsFromDraw(aList, 5);
      list = m_fromObjectList.ProfileMaterialList;
      addMaterialsFromDraw(list, 3);
      list = m_fromObjectList.ProfileCoverMaterialList;
      addMaterialsFromDraw(list, 4);
      treeViewFav.EndUpdate();
      Cursor = Cursors.Default;
    }

    /// <summary>
    /// A node that carries a MatTreeNode is not descended into: folders get image 0, and an item
    /// that is not a favourite, or a favourite found in the bank, gets 2, with 3 for a missing
    /// favourite. Untagged nodes pass the work on to their children.
    /// </summary>
    private void updateFavouriteTreeImages(TreeNode node)
    {
      MatTreeNode mnode = ((MatTreeNode)node.Tag);
      if (mnode != null)
      {
        if (mnode.isFolder())
          setImageIndex(node, 0);
        else
        {
          FavouriteProp fp = mnode.Data as FavouriteProp;
          if (fp == null || (fp != null && fp.isExistInBank()))
            setImageIndex(node, 2);
          else
            setImageIndex(node, 3);
        }
      }
      else
        for (TreeNode child = node.FirstNode; child != null; child = child.NextNode)
            updateFavouriteTreeImages(child);
    }

    private void updateFavouriteTreeImages()
    {
      // Favourites are matched against the bank first, so that isExistInBank reflects the current
      // bank when the images are chosen.
      fo.material.MaterialUtil.findFavouritesData(m_favTree, m_materialTree);
      TreeNode[] nodes = new TreeNode[treeViewFav.GetNodeCount(false)];
      treeViewFav.Nodes.CopyTo(nodes, 0);
      for (int i = 0; i < nodes.Length; i++)
        updateFavouriteTreeImages(nodes[i]);
    }

    #endregion

    /// <summary>
    /// m_nodeIndex is recomputed from the selected node, and -1 throws. A node with no Tag adds
    /// that type's whole bank subtree through the recursive overload; a tagged node adds just that
    /// material.
    /// </summary>
    private void butSetFav_click(object source, EventArgs e)
    {
      TreeNode curLN = treeViewMatToFav.SelectedNode;
      setNodeIndex(curLN);
      if (m_nodeIndex == -1)
        throw new SystemException("Bad material node select.");
      TreeNode treeNode = getTreeNodeObjByType(treeViewFav, m_nodeIndex);
      if (curLN.Tag == null) // корневой элемент
        addFavouriteMat(m_favTree.getTreeNode().getNode(m_nodeIndex),
          m_materialTree.getNode(m_nodeIndex),
          m_nodeIndex, treeNode);
      else
        // не корневой элемент - добавить ОДИН материал в избранное
        addFavouriteMat(m_favTree.getTreeNode().getNode(m_nodeIndex),
          (MatTreeNode)curLN.Tag,
          m_nodeIndex, treeNode);
      treeNode.Expand();
    }

    private void butSortFav_click(object source, EventArgs e)
    {
      TreeNode selNode = treeViewFav.SelectedNode;
      if (selNode == null)
        return;
      MatTreeNode curPropNode = selNode.Tag as MatTreeNode;
      if (curPropNode == null)
        return;
      // false is the argument butSort_click passes when the user answers No.
      curPropNode.sort(false);
      setFavMaterialTreeAfterSort(treeViewFav, selNode, curPropNode);
    }

    /// <summary>
    /// Swaps the selection with its previous sibling. With the selection at 2, the node at 1 is
    /// removed, which moves the selection to 1, and the removed node is reinserted at 2.
    /// changeNodes mirrors the swap in the parent's data. Index greater than 0 and a non-null
    /// parent are required; setFavouriteButState enables the button only when the index is above 0.
    /// </summary>
    private void butUpFav_click(object source, EventArgs e)
    {
      TreeNode treeNode = treeViewFav.SelectedNode;
      int index = treeNode.Index;
      treeNode = treeNode.Parent;
      TreeNode node = treeNode.Nodes[index-1];
      treeNode.Nodes[index-1].Remove();
      treeNode.Nodes.Insert(index, node);
      expandNodeByImage(node);
      MatTreeNode mtn = (MatTreeNode)treeNode.Tag;
      mtn.changeNodes(index, index-1);
      setFavouriteButState(treeViewFav.SelectedNode);
    }

    /// <summary>
    /// This mirrors the up move: with the selection at 1, the node at 2 is removed and inserted at
    /// 1, which pushes the selection to 2. A next sibling must exist.
    /// </summary>
    private void butDwFav_click(object source, EventArgs e)
    {
      TreeNode treeNode = treeViewFav.SelectedNode;
      int index = treeNode.Index;
      treeNode = treeNode.Parent;
      TreeNode node = treeNode.Nodes[index+1];
      treeNode.Nodes[index+1].Remove();
      treeNode.Nodes.Insert(index, node);
      expandNodeByImage(node);
      MatTreeNode mtn = (MatTreeNode)treeNode.Tag;
      mtn.changeNodes(index, index+1);
      setFavouriteButState(treeViewFav.SelectedNode);
    }

    private void butFromDrawFav_click(object source, EventArgs e)
    {
      addMaterialsFromDraw();
    }

    private void butDelFav_click(object source, EventArgs e)
    {
      // The Enabled check limits deletion to FavouriteProp items, as decided by
      // setFavouriteButState. After confirmation the data node is removed first and then the view
      // node, and a parent left empty is collapsed.
      if (!butDelFav.Enabled)
        return;
      TreeNode treeNode = treeViewFav.SelectedNode;
      if (MessageBox.Show(this, msg[8]+treeNode.Text, Text,
        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == 
        DialogResult.No)
        return;
      TreeNode node = treeNode.Parent;
      MatTreeNode mnode = (MatTreeNode) treeNode.Tag;
      mnode.remove();
      treeNode.Remove();
      if (node.FirstNode == null)
        node.Collapse();
    }

    /// <summary>
    /// An empty or cancelled name aborts, and an existing name shows a warning. Setting
    /// SelectedItem raises the combo's selection change, and that handler makes the new container
    /// current.
    /// </summary>
    private void butAddSchemaFav_click(object source, EventArgs e)
    {
      string schemaName = getSchemaName(foStrings.ID_WRKSET_NAME, m_favTree.Name);
      if (string.IsNullOrEmpty(schemaName))
        return;
      if (isSchemaExist(schemaName))
      {
        MessageBox.Show(this, msg[20], foStrings.IDS_ERROR, MessageBoxButtons.OK,
          MessageBoxIcon.Warning);
        return;
      }
      fo.material.FavTreeContainer ftc = new fo.material.FavTreeContainer(schemaName);
      _favouriteList.addItem(ftc, false, true);
      cboSchemaFav.Items.Add(ftc);
      cboSchemaFav.SelectedItem = ftc;
    }

    private void butDelSchemaFav_click(object source, EventArgs e)
    {
      // The last remaining schema cannot be deleted.
      if (cboSchemaFav.Items.Count == 1)
      {
        MessageBox.Show(this, msg[21], foStrings.IDS_ERROR, MessageBoxButtons.OK,
          MessageBoxIcon.Warning);
        return;
      }
      if (MessageBox.Show(this, msg[22]+cboSchemaFav.Text, Text,
        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
          return;
      int index = cboSchemaFav.SelectedIndex;
      fo.material.ListObject ftc = (fo.material.ListObject)cboSchemaFav.SelectedItem;
      _favouriteList.removeItem(ftc);
      cboSchemaFav.Items.Remove(ftc);
      // The same position is kept, or the one before it when the last item was removed: with three
      // items and index 2 removed, Count is 2, so index 1 is selected.
      if (cboSchemaFav.Items.Count > index)
          cboSchemaFav.SelectedIndex = index;
        else
          cboSchemaFav.SelectedIndex = index -1;

    }

    private void butRenameSchemaFav_click(object source, EventArgs e)
    {
      string schemaName = getSchemaName(null, m_favTree.Name);
      // Only a cancelled dialog, which gives null, aborts here.
      if (schemaName == null)
        return;
      if (isSchemaExist(schemaName))
      {
        MessageBox.Show(this, msg[20], foStrings.IDS_ERROR,
          MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      m_favTree.Name = schemaName;
      // поменялась сортировка - удалим и добавим текущий объект для обновления view
      cboSchemaFav.Items.Insert(cboSchemaFav.SelectedIndex, m_favTree);
      cboSchemaFav.Items.RemoveAt(cboSchemaFav.SelectedIndex);
      cboSchemaFav.SelectedItem = m_favTree;
    }

    private void cboSchemaFav_selectedIndexChanged(object source, EventArgs e)
    {
      // Reselecting the container that is already current does nothing while the tree is
      // populated. Any other change makes the named container current and rebuilds the view.
      if (cboSchemaFav.SelectedItem == m_favTree && treeViewFav.GetNodeCount(false) > 0)
        return;   
      setDefaultContainer(cboSchemaFav.Text);
      setCurrentFavouriteList();
    }

    private void treeViewFav_beforeSelect(object source, TreeViewCancelEventArgs e)
    {
      // Button states are set before the preview is updated. A MaterialProp fills the face, back
      // and edge views, or marks each as unused. An Assortment shows only its visual property on
      // the face view. Any other favourite data clears all three.
      setFavouriteButState(e.Node);
      MatTreeNode tn = e.Node.Tag as MatTreeNode;
      if (tn == null || tn.Data == null)
        return;
      FavouriteProp fav = tn.Data as FavouriteProp;
      if (fav == null)
        return;
      fo.material.ListObject lo = fav.getMaterialObjectProp();
      MaterialProp mat = lo as MaterialProp;
      if (mat != null)
      {
        if (mat.face != null)
          faceView.setImageVP(mat.face);
        else
          faceView.setUsed(false);

        if (mat.back != null)
          backView.setImageVP(mat.back);
        else
          backView.setUsed(false);

        if (mat.edge != null)
          edgeView.setImageVP(mat.edge);
        else
          edgeView.setUsed(false);
        return;
      }
      Assortment assort = lo as Assortment;
      fo.material.VisualProp visualProp = null;
      if (assort != null)
        visualProp = assort.visualProp;
      if (visualProp != null)
        faceView.setImageVP(visualProp);
      else
        faceView.setUsed(false);
      backView.setUsed(false);
      edgeView.setUsed(false);
    }

    private void treeViewMatToFav_beforeSelect(object source, TreeViewCancelEventArgs e)
    {
      // Adding is enabled for any non-root node, and also for the root m_materialView[2].
      // m_nodeIndex is set here only for non-root nodes; butSetFav_click computes it again anyway.
      bool state = e.Node.Parent != null;
      butSetFav.Enabled = state || e.Node == m_materialView[2];
      if (state)
        setNodeIndex(e.Node);
      changeTreeMaterial(e.Node);
    }

    private void edit_enter(object source, EventArgs e)
    {
      TextBox tb = (TextBox) source;
      tb.SelectAll();
    }

    private void treeViewMat_keyDown(object source, KeyEventArgs e)
    {
      // Shift+Up and Shift+Down reorder items, and setting Handled stops the tree's default
      // arrow-key navigation.
      if (e.KeyData == (Keys.Shift | Keys.Up))
      {
        moveUp();
        e.Handled = true;
      }
      else if (e.KeyData == (Keys.Shift | Keys.Down))
      {
        moveDown();
        e.Handled = true;
      }
    }

    public virtual void updatePrewiewMaterial()
    {
      // For a MaterialProp the section preview is hidden. For an Assortment the face view shows
      // its visual property, the section preview shows m_aCont and replaces the back view, and the
      // edge view is left as it was.
      if (_data is MaterialProp)
      {
        MaterialProp mat = (MaterialProp)_data;
        if (mat.face != null)
          faceView.setImageVP(mat.face);
        if (mat.back != null)
          backView.setImageVP(mat.back);
        else
          backView.setUsed(false);
        if (mat.edge != null)
          edgeView.setImageVP(mat.edge);
        else
          edgeView.setUsed(false);
        if (previewSec.Visible)
          previewSec.Visible = false;
      }
      else if (_data is Assortment)
      {
        fo.material.VisualProp visuaProp = ((Assortment)_data).visualProp;
        if (visuaProp != null)
          faceView.setImageVP(visuaProp);
        previewSec.setContour(m_aCont);
        backView.Visible = false;
        previewSec.Visible = true;
      }
    }

    private void btTexturePreview_checkedChanged(object source, EventArgs e)
    {
      bool texturePreview;
      // Both toggle buttons share this handler, and each copies its state to the other. Setting
      // the other button's Checked may enter this handler again from that button, which only
      // writes back the same value, so the two stay equal.
      if (source == btTexturePreview)
      {
        texturePreview = btTexturePreview.Checked;
        m_aCtrl.btTexturePreview.Checked = texturePreview;
      }
      else
      {
        texturePreview = m_aCtrl.btTexturePreview.Checked;
        btTexturePreview.Checked = texturePreview;
      }
      if (texturePreview)
      {
        setPreviewLocation();
        PreviewShow();
        setMaterial();
      }
      else
      {
        faceView.Visible = false;
        backView.Visible = false;
        edgeView.Visible = false;
        previewSec.Visible = false;
      }
    }

    private void previewMaterial_closing(object source, CancelEventArgs e)
    {
      // Unchecking the toggle records that the preview window was closed.
      btTexturePreview.Checked = false;
    }

    private void AppiranceFromFace(object sender, EventArgs e)
    {
      Button btn = sender as Button;
      if (btn == null)
        return;
      // The face-edge button copies the face to the edge button and any other sender copies it to
      // the back; faceToButton receives true only for the back.
      Button curBtn = btn == btnFaceEdge ? btEdge : btBack;
      faceToButton(curBtn == btBack);
      curBtn.Text = btFace.Text;
    }

    public Button EditButton { get { return _editButton; } }

    private void OnAppirance(object source, EventArgs e)
    {
      // Only a Button sender starts an edit. The selected node, a copy of _data and every text
      // field are stashed so that OnActivated can restore them later. Closing goes through
      // OnClosing, so licensed data is saved before the form hands control back with
      // DialogResult.Yes.
      _editButton = source as Button;
      if (_editButton == null)
        return;
      _editNode = treeViewMat.SelectedNode;
      _editMatNode = _data.Copy();
      _edtName = edtName.Text;
      _edtCode = edtCode.Text;
      _edtPrice = edtPrice.Text;
      _edtComment = edtComment.Text;
      _edtOverD = edtOverD.Text;
      _edtLen = edtLen.Text;
      _edtWidth = edtWidth.Text;
      _edtThickness = edtThickness.Text;
      _edtDensity = edtDensity.Text;
      DialogResult = DialogResult.Yes;
      Close();
    }
  }
}
